using System;
using System.Windows.Forms;

namespace RecTestSched
{
    /// <summary>
    /// The plug-in class the host loads: it starts the scheduler window, polls the schedule on the
    /// window's thread and hands the host's calls on to the window.
    /// </summary>
    public class RecTestSched : magicAnime.Scheduler
    {
        public class RecTestSchedProfile : Profile
        {
            public string Arguments { get; set; } = "";
        }

        private static RecTestSched myInstance = null;
        private Timer myTimer = null;

        public static RecTestSched GetInstance()
        {
            return myInstance;
        }

        public RecTestSched()
        {
            myInstance = this;
        }

        public override void Initialize()
        {
            ScheduleForm.GetInstance().Initialize();

            // OnUpdateRecord starts a booking about 31 seconds ahead, so a 10 second poll is in time.
            myTimer = new Timer();
            myTimer.Interval = 10000;
            myTimer.Tick += delegate { ScheduleForm.GetInstance().OnUpdateRecord(); };
            myTimer.Start();
        }

        public override void MakeReservation(string _title, string _uniqueID, string _station, DateTime _start, int _minutes, string _descript)
        {
            ScheduleForm.GetInstance().OnUpdateSchedule(_title, _uniqueID, _station, _start, _minutes, _descript, "", true);
        }

        public override void CancelReservation(string _title, string _uniqueID)
        {
            ScheduleForm.GetInstance().OnUnloadSchedule(_title, _uniqueID);
        }

        public override bool ExistReservation(string _title, string _uniqueID)
        {
            return ScheduleForm.GetInstance().OnSearchSchedule(_title, _uniqueID);
        }

        public override Profile NewProfile()
        {
            return new RecTestSchedProfile();
        }

        public override ProfilePage CreateProfilePage()
        {
            return new RecTestSchedProfilePage();
        }

        public override void Exit()
        {
            if (myTimer != null)
            {
                myTimer.Stop();
                myTimer.Dispose();
                myTimer = null;
            }
            ScheduleForm.OnExit();
            DiscSpace.OnExit();
            General.OnExit();
        }

        /// <summary>
        /// Milliseconds a notice waits before it is posted.
        /// </summary>
        internal int TweetDelay()
        {
            return 5000;
        }

        internal void LogOut(string _str)
        {
            WriteLog(_str);
        }
    }
}
