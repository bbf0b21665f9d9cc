// Stand-in for the host program's plug-in interface: the part of the host that a scheduler
// plug-in derives from. Only the members that the plug-in overrides and the host calls are here.
using System;
using System.Windows.Forms;

namespace magicAnime
{
    public abstract class Scheduler
    {
        /// <summary>Per-program settings that the host keeps and hands to the plug-in.</summary>
        public abstract class Profile
        {
        }

        /// <summary>The plug-in's page for editing a profile; the host shows it in its own dialog.</summary>
        public class ProfilePage : Form
        {
            public new virtual void Load(Profile _profile) { }
            public virtual void Save(Profile _profile) { }
        }

        public abstract void Initialize();
        public abstract void MakeReservation(string _title, string _uniqueID, string _station, DateTime _start, int _minutes, string _descript);
        public abstract void CancelReservation(string _title, string _uniqueID);
        public abstract bool ExistReservation(string _title, string _uniqueID);
        public abstract Profile NewProfile();
        public abstract ProfilePage CreateProfilePage();
        public abstract void Exit();

        /// <summary>The host's log: each line is printed with the time.</summary>
        protected void WriteLog(string _text)
        {
            Console.WriteLine(DateTime.Now.ToString("HH:mm:ss") + " " + _text);
        }
    }
}
