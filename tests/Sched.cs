/*
 * Holds the one RecTestSched plug-in that every test shares, and the ScheduleForm it creates.
 * Start initializes the plug-in on the UI thread once and notes whether the setup wizard opened.
 * Configure calls Start and then runs that wizard once, on fresh recording and move folders, and
 * snapshots the results. Later calls to either return at once, so the settings persist for the
 * rest of the run. Rows, Booking, Control and Call read the form's grids and private members on
 * the UI thread.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using RecTestSched;

namespace Tests
{
    /// <summary>The plug-in, started once as the host starts it, and set up once through its wizard.</summary>
    static class Sched
    {
        /// <summary>
        /// Null until Start runs, which is what makes Start run only once.
        /// </summary>
        public static global::RecTestSched.RecTestSched Plugin;
        public static bool WizardOpenedAtStart;
        public static string AppPath;
        public static string RecFolder;
        public static string MoveFolder;
        /// <summary>The settings file and channel tab as the wizard left them.</summary>
        public static string ConfigAfterWizard;
        public static List<Dictionary<string, object>> ChannelsAfterWizard;
        static bool myConfigured;

        /// <summary>
        /// Fetched through GetInstance on each use rather than cached here.
        /// </summary>
        public static ScheduleForm Form { get { return ScheduleForm.GetInstance(); } }

        public static void Start()
        {
            if (Plugin != null) { return; }
            Ui.Run(delegate
            {
                Plugin = new global::RecTestSched.RecTestSched();
                Plugin.Initialize();
                // Checked right after Initialize, before anything else can close the wizard.
                WizardOpenedAtStart = Application.OpenForms.OfType<SetupWizard>().Any();
                // The form's own folder, where the settings file read below and the schedule file
                // checked by HostCallTests are kept.
                AppPath = (string)Priv.Get(Form, "myAppPath");
            });
        }

        /// <summary>Runs the setup wizard that the start opened, on the recorder stand-in's folder.</summary>
        public static void Configure()
        {
            // Start runs first because the wizard used below is the one Start opened.
            Start();
            if (myConfigured) { return; }
            RecFolder = Repo.NewFolder();
            MoveFolder = Repo.NewFolder();
            Ui.Run(delegate
            {
                // First throws if the wizard is no longer open.
                SetupWizard wizard = Application.OpenForms.OfType<SetupWizard>().First();
                Action next = delegate { ((Button)Priv.Get(wizard, "buttonNext")).PerformClick(); };
                // All three step-one boxes must be ticked before the first Next passes, as
                // WizardStopsAtEachMissingStep shows.
                foreach (string box in new[] { "checkBoxStep1TvTest", "checkBoxStep1Folder", "checkBoxStep1NameID" })
                {
                    ((CheckBox)Priv.Get(wizard, box)).Checked = true;
                }
                next();
                ((TextBox)Priv.Get(wizard, "textBoxRecPath")).Text = Path.Combine(Repo.Output("stubs/recorder"), "recorder.exe");
                ((TextBox)Priv.Get(wizard, "textBoxSavePath")).Text = RecFolder;
                // Two Next clicks accept the following page with its defaults.
                next();
                next();
                ((TextBox)Priv.Get(wizard, "textBoxRecMove")).Text = MoveFolder;
                next();
                ((CheckBox)Priv.Get(wizard, "checkBoxStep4Check")).Checked = true;
                next();
            });
            // Snapshots the settings file and channel tab right after the wizard, so changes made
            // by later tests do not affect the setup checks.
            ConfigAfterWizard = File.ReadAllText(Path.Combine(AppPath, "RecTestConfig.xml"));
            ChannelsAfterWizard = Rows("dataGridViewChannel");
            myConfigured = true;
        }

        public static T Control<T>(string _name)
        {
            return (T)Priv.Get(Form, _name);
        }

        public static object Call(string _name, params object[] _args)
        {
            return Ui.Run(() => Priv.Call(Form, _name, _args));
        }

        /// <summary>Cell values of a grid's rows, by column name.</summary>
        public static List<Dictionary<string, object>> Rows(string _grid)
        {
            // Copies values into plain dictionaries on the UI thread, so callers can read them
            // without touching the grid.
            return Ui.Run(delegate
            {
                List<Dictionary<string, object>> rows = new List<Dictionary<string, object>>();
                foreach (DataGridViewRow row in Control<DataGridView>(_grid).Rows)
                {
                    Dictionary<string, object> cells = new Dictionary<string, object>();
                    foreach (DataGridViewCell cell in row.Cells) { cells[cell.OwningColumn.Name] = cell.Value; }
                    rows.Add(cells);
                }
                return rows;
            });
        }

        /// <summary>
        /// Returns the cells of the first row whose ColumnUID matches, or null when no row matches.
        /// </summary>
        public static DataGridViewCellCollection Booking(string _uid)
        {
            return Ui.Run(delegate
            {
                foreach (DataGridViewRow row in Control<DataGridView>("dataGridViewSchedule").Rows)
                {
                    if ((string)row.Cells["ColumnUID"].Value == _uid) { return row.Cells; }
                }
                return null;
            });
        }
    }
}
