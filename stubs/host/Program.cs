// Stand-in for the host program: it loads the scheduler plug-in by reflection, starts it, runs the
// message loop, and takes the host's calls as lines on standard input:
//   reserve|UID|TITLE|STATION|START|MINUTES   (START as "yyyy/MM/dd HH:mm" or "+N" or "-N" minutes from now)
//   cancel|UID|TITLE      exists|UID|TITLE      profile      exit
using System;
using System.IO;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;

namespace magicAnime
{
    static class Program
    {
        static Scheduler myPlugin;
        static Scheduler.Profile myProfile;

        [STAThread]
        static int Main(string[] _args)
        {
            string dll = _args.Length > 0 ? _args[0]
                : Path.Combine(Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location), "RecTestSched.dll");
            Type type = null;
            foreach (Type t in Assembly.LoadFrom(dll).GetTypes())
            {
                if (t.IsSubclassOf(typeof(Scheduler)) && !t.IsAbstract) { type = t; }
            }
            if (type == null)
            {
                Console.Error.WriteLine("no scheduler plug-in in " + dll);
                return 1;
            }

            Application.EnableVisualStyles();
            // As Windows' default does, an error in a plug-in's window is reported and the host goes on
            // (Mono's default ends the program).
            Application.ThreadException += delegate(object _s, ThreadExceptionEventArgs _e)
            {
                Console.WriteLine("error: " + _e.Exception.Message);
            };
            myPlugin = (Scheduler)Activator.CreateInstance(type);
            myPlugin.Initialize();
            myProfile = myPlugin.NewProfile();

            SynchronizationContext ui = SynchronizationContext.Current ?? new WindowsFormsSynchronizationContext();
            Thread input = new Thread(delegate()
            {
                string line;
                while ((line = Console.ReadLine()) != null && line.Trim() != "exit")
                {
                    string cmd = line;
                    ui.Send(delegate { Command(cmd.Split('|')); }, null);
                }
                ui.Send(delegate { myPlugin.Exit(); Application.ExitThread(); }, null);
            });
            input.IsBackground = true;
            input.Start();

            Application.Run();
            return 0;
        }

        static void Command(string[] _cmd)
        {
            try
            {
                switch (_cmd[0].Trim())
                {
                case "reserve":
                    DateTime start = (_cmd[4].StartsWith("+") || _cmd[4].StartsWith("-"))
                        ? DateTime.Now.AddMinutes(int.Parse(_cmd[4]))
                        : DateTime.Parse(_cmd[4]);
                    start = start.AddTicks(-(start.Ticks % TimeSpan.TicksPerMinute));
                    myPlugin.MakeReservation(_cmd[2], _cmd[1], _cmd[3], start, int.Parse(_cmd[5]), _cmd[2]);
                    break;
                case "cancel":
                    myPlugin.CancelReservation(_cmd[2], _cmd[1]);
                    break;
                case "exists":
                    Console.WriteLine("reserved " + _cmd[1] + ": " + myPlugin.ExistReservation(_cmd[2], _cmd[1]));
                    break;
                case "profile":
                    ShowProfile();
                    break;
                default:
                    Console.WriteLine("unknown command: " + _cmd[0]);
                    break;
                }
            }
            catch (Exception e)
            {
                Console.WriteLine("error: " + e.Message);
            }
        }

        /// <summary>Shows the plug-in's profile page as the host's dialog; its OK saves the page into the profile.</summary>
        static void ShowProfile()
        {
            using (Scheduler.ProfilePage page = myPlugin.CreateProfilePage())
            {
                Button ok = new Button();
                ok.Text = "OK";
                ok.DialogResult = DialogResult.OK;
                ok.Dock = DockStyle.Bottom;
                page.Controls.Add(ok);
                page.AcceptButton = ok;
                page.Text = "Profile";
                page.StartPosition = FormStartPosition.CenterScreen;
                page.Load(myProfile);
                if (page.ShowDialog() == DialogResult.OK)
                {
                    page.Save(myProfile);
                    foreach (PropertyInfo p in myProfile.GetType().GetProperties())
                    {
                        Console.WriteLine("profile " + p.Name + ": " + p.GetValue(myProfile, null));
                    }
                }
            }
        }
    }
}
