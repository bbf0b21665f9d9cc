/*
 * Shared plumbing for the tests. Ui owns one background STA thread that runs a message loop, and
 * it marshals every window operation onto that thread. Priv reaches private fields and methods by
 * reflection, and Repo finds the solution folder and makes temp folders. The assembly attribute
 * runs the tests one at a time, because they share that one thread and the static state of the
 * program under test.
 */
using System;
using System.IO;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Tests
{
    /// <summary>One thread that runs the message loop for every window the tests open.</summary>
    static class Ui
    {
        /// <summary>
        /// Its handle lives on the loop thread, so Invoke and BeginInvoke on it run work there. It
        /// is set once, under the lock.
        /// </summary>
        static Control myControl;

        /// <summary>Starts the thread on first use; the thread touches no static of this class.</summary>
        static Control Window()
        {
            // The lock keeps two first callers from starting two loop threads.
            lock (typeof(Ui))
            {
                if (myControl == null)
                {
                    // The array carries the control out of the thread delegate. The event holds
                    // the caller until the handle exists, since Invoke needs a created handle.
                    Control[] made = new Control[1];
                    ManualResetEvent ready = new ManualResetEvent(false);
                    Thread thread = new Thread(delegate()
                    {
                        made[0] = new Control();
                        made[0].CreateControl();
                        // Reading Handle forces the window handle to be created on this thread,
                        // which binds the control to this thread's message loop.
                        IntPtr handle = made[0].Handle;
                        ready.Set();
                        // Application.Run with no form pumps messages until the process ends;
                        // IsBackground lets the process exit anyway.
                        Application.Run();
                    });
                    thread.IsBackground = true;
                    thread.SetApartmentState(ApartmentState.STA);
                    thread.Start();
                    ready.WaitOne();
                    myControl = made[0];
                }
                return myControl;
            }
        }

        public static T Run<T>(Func<T> _work)
        {
            // Invoke blocks until the work returns on the loop thread and rethrows anything it
            // threw, so asserts inside Run fail the calling test.
            return (T)Window().Invoke(_work);
        }

        public static void Run(Action _work)
        {
            Window().Invoke(_work);
        }

        public static void Post(Action _work)
        {
            // BeginInvoke returns at once; this suits work that opens a modal dialog, which would
            // keep Run from returning.
            Window().BeginInvoke(_work);
        }

        /// <summary>Waits while the message loop runs until the check, made on the window thread, holds.</summary>
        public static bool WaitFor(Func<bool> _check, int _seconds)
        {
            // The check runs on the loop thread through Run, and the Sleep is on the caller's
            // thread, so the loop keeps pumping between checks. A 20-second limit gives about 100
            // checks, 200 ms apart.
            DateTime end = DateTime.Now.AddSeconds(_seconds);
            while (DateTime.Now < end)
            {
                if (Run(_check)) { return true; }
                Thread.Sleep(200);
            }
            return false;
        }

        /// <summary>Clicks the named button of the next message box that opens, and returns its text.</summary>
        public static Func<string> Answer(string _button)
        {
            // A separate thread polls Application.OpenForms every 100 ms, up to 100 times, for a
            // form whose type name is MessageBoxForm. It reads the box's text and button array
            // from private fields and clicks the matching button on the box's own thread. If no
            // box appears, text stays null.
            string text = null;
            Thread thread = new Thread(delegate()
            {
                for (int i = 0; i < 100 && text == null; i++)
                {
                    Thread.Sleep(100);
                    foreach (Form form in Application.OpenForms)
                    {
                        if (form.GetType().Name != "MessageBoxForm") { continue; }
                        Form box = form;
                        box.Invoke((Action)delegate
                        {
                            text = (string)Priv.Get(box, "msgbox_text");
                            foreach (Button b in (Button[])Priv.Get(box, "buttons"))
                            {
                                if (b != null && b.Text == _button) { b.PerformClick(); }
                            }
                        });
                        // Only the first message box found is handled.
                        break;
                    }
                }
            });
            thread.IsBackground = true;
            thread.Start();
            return delegate { thread.Join(); return text; };
        }
    }

    static class Priv
    {
        const BindingFlags ALL = BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic;

        public static object Get(object _obj, string _name)
        {
            // Walks the base types because GetField does not return private fields declared on a
            // base class. Set and Call look only at the runtime type itself.
            for (Type t = _obj.GetType(); t != null; t = t.BaseType)
            {
                FieldInfo f = t.GetField(_name, ALL);
                if (f != null) { return f.GetValue(_obj); }
            }
            throw new MissingFieldException(_name);
        }

        public static void Set(object _obj, string _name, object _value)
        {
            _obj.GetType().GetField(_name, ALL).SetValue(_obj, _value);
        }

        public static object Call(object _obj, string _name, params object[] _args)
        {
            return _obj.GetType().GetMethod(_name, ALL).Invoke(_obj, _args);
        }
    }

    static class Repo
    {
        public static string Root
        {
            get
            {
                string dir = Path.GetDirectoryName(typeof(Repo).Assembly.Location);
                // Climbs from the test assembly's folder until a folder holding RecTestSched.slnx
                // is found.
                while (!File.Exists(Path.Combine(dir, "RecTestSched.slnx"))) { dir = Path.GetDirectoryName(dir); }
                return dir;
            }
        }

        public static string Output(string _project)
        {
            return Path.Combine(Root, _project, "bin", "Debug", "net48");
        }

        public static string NewFolder()
        {
            // A GUID makes each folder name unique; this code does not delete the folders.
            string dir = Path.Combine(Path.GetTempPath(), "rectest-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            return dir;
        }
    }
}
