/*
 * Tracks free space on the drives that hold recordings and posts messages about it through
 * ScheduleForm. Add and GetTweetMessage map a path to its root mount, read its free bytes and
 * store them in a synchronized table keyed by mount. A thread-pool timer then re-reads every
 * stored mount every three minutes and reports large drops under 1 GiB and crossings of 4 GiB
 * steps under 20 GiB. One shared instance comes from GetInstance. Initialize creates the table and
 * starts the timer; until it runs, Add and GetTweetMessage store nothing.
 */
using System;
using System.IO;
using System.Threading;
using System.Collections;

namespace RecTestSched
{
    internal class DiscSpace : IDisposable
    {
        /// <summary>
        /// 60000 × 3 = 180000 ms, used as both the timer's first delay and its period.
        /// </summary>
        private const int TIMER_CHECK_UPDATE = 60000 * 3;   //3minute
        Timer myTimer = null;
        Hashtable myDrive = null;

        private static DiscSpace mySpace = null;

        public static DiscSpace GetInstance()
        {
            if(mySpace == null) { mySpace = new DiscSpace(); }
            return mySpace;
        }

        /// <summary>
        /// Disposes and drops the shared instance, so the next GetInstance builds a fresh one that
        /// needs Initialize again; OnExit releases the instance but keeps it.
        /// </summary>
        public static void DelInstance()
        {
            if(mySpace != null) {
                mySpace.Dispose();
                mySpace = null;
            }
        }

        public static void OnExit()
        {
            if(mySpace != null) { mySpace.Release(); }
        }

        public DiscSpace()
        {
        }

        ~DiscSpace()
        {
            Release();
        }

        public void Dispose()
        {
            Release();
        }

        internal void Initialize()
        {
            if(myDrive == null) { myDrive = Hashtable.Synchronized(new Hashtable()); }
            if(myTimer == null) {
                TimerCallback _cb = new TimerCallback(this.TimerProc);
                myTimer = new Timer(_cb, null, TIMER_CHECK_UPDATE, TIMER_CHECK_UPDATE);
            }
        }

        /// <summary>
        /// Runs from Dispose, OnExit and the finalizer. A second run finds both fields null and
        /// does nothing, because TimerKill clears the field through ref.
        /// </summary>
        private void Release()
        {
            General.TimerKill(ref myTimer);
            try {
                if(myDrive != null) {
                    myDrive.Clear();
                    myDrive = null;
                }
            }
            catch(Exception _e) { General.OutputString(_e.StackTrace, _e.Message); }
        }

        /// <summary>
        /// Returns -1 when DriveInfo rejects the name or the drive cannot be read.
        /// </summary>
        internal long GetFreeSpaceFromDrive(string _drive)
        {
            try {
                DriveInfo _info = new DriveInfo(_drive);
                return _info.AvailableFreeSpace;
            }
            catch(Exception _e) { General.OutputString(_e.StackTrace, _e.Message); }
            return -1;
        }

        /// <summary>
        /// Both a path with no mount and a failed read give 0 instead of -1.
        /// </summary>
        internal long GetFreeSpaceFromPath(string _path)
        {
            string _mnt = General.GetRootMount(_path);
            if(General.IsNullOrBlank(_mnt)) { return 0; }
            long _free = GetFreeSpaceFromDrive(_mnt);
            if(_free < 0) { return 0; }
            return _free;
        }

        /// <summary>
        /// Also stores the current free space as the baseline the timer compares against. If
        /// storing fails, the message is still returned. Example: mount "D" with 1610612736 bytes
        /// free gives a message naming "D:" and "1.5GB".
        /// </summary>
        internal string GetTweetMessage(string _path)
        {
            string _mnt = General.GetRootMount(_path);
            if(General.IsNullOrBlank(_mnt)) { return ""; }
            long _free = GetFreeSpaceFromDrive(_mnt);
            if(_free < 0) { return ""; }
            try {
                if(!myDrive.ContainsKey(_mnt)) { myDrive.Add(_mnt, _free); }
                else { myDrive[_mnt] = _free; }
            }
            catch(Exception _e) { General.OutputString(_e.StackTrace, _e.Message); }
            return "録画HDD(" + _mnt + ":)の残り" + General.ToDiskSizeString(_free) +"です";
        }

        /// <summary>
        /// Logs at level 2. It stores and posts only for a new mount, or when the value moved by
        /// more than 104857600 bytes (100 MiB) either way. Example: stored 10 GiB and now 9.95 GiB
        /// differ by about 51 MiB, so nothing is stored or posted.
        /// </summary>
        internal void Add(string _path)
        {
            string _mnt = General.GetRootMount(_path); if(General.IsNullOrBlank(_mnt)) { return; }
            long _free = GetFreeSpaceFromDrive(_mnt); if(_free < 0) { return; }
            try {
                string _tw = "録画HDD(" + _mnt + ":)の残り" + General.ToDiskSizeString(_free) +"です";
                General.LogOut(2, _tw);
                if(!myDrive.ContainsKey(_mnt)) { myDrive.Add(_mnt, _free); }
                else {
                    long _diff = Math.Abs((long)myDrive[_mnt] - _free);
                    if(_diff > 104857600) { myDrive[_mnt] = _free; }
                    else { return; }
                }
                ScheduleForm.GetInstance().OnUpdateDiscSpaceTweet(_tw);
            }
            catch(Exception _e) { General.OutputString(_e.StackTrace, _e.Message); }
        }

        /// <summary>
        /// Pauses the timer for the whole scan so callbacks cannot overlap, then restarts it with
        /// the full period.
        /// </summary>
        private void TimerProc(object param)
        {
            General.TimerPause(myTimer);
            Hashtable _full = new Hashtable();
            // Add and GetTweetMessage write on other threads, so the keys are copied under the
            // table's lock.
            ArrayList _keys;
            lock(myDrive.SyncRoot) { _keys = new ArrayList(myDrive.Keys); }
            foreach(string _drv in _keys) {
                long _free = GetFreeSpaceFromDrive(_drv);
                if(_free < 0) { continue; }
                // Under 1 GiB, a drop of more than 200 MiB from the stored value posts the warning
                // and skips the step check for this drive.
                if(_free < 1 * 1024 * 1024 * 1024) {
                    long _diff = (long)myDrive[_drv] - _free;
                    if(_diff > (long)1024 * 1024 * 200) {
                        _full.Add(_drv, _free);
                        string _tw = "【警告】録画HDD(" + _drv + ":)の容量が不足しています！ 残り" + General.ToDiskSizeString(_free);
                        General.LogOut(0, _tw);
                        ScheduleForm.GetInstance().OnUpdateDiscSpaceTweet(_tw);
                        continue;
                    }
                }
                long _unit = 20*1024*1024*1024L;      //20GB
                if(_free < _unit) {
                    // Lowers the step by 4 GiB until it no longer exceeds the free space; with 9
                    // GiB free it goes 20, 16, 12, 8.
                    for(; _free < _unit; _unit-=4 * 1024 * 1024 * 1024L);
                    // Posts only when the stored value lies above the next step up. With 9 GiB
                    // free the threshold is 8 + 4 = 12 GiB, so a stored 13 GiB posts and a stored
                    // 11 GiB does not. Each 4 GiB boundary crossed therefore posts once.
                    long _diff = (long)myDrive[_drv] - (_unit + 4 * 1024 * 1024 * 1024L);
                    if(_diff > 0) {
                        _full.Add(_drv, _free);
                        string _tw = "録画HDD(" + _drv + ":)の容量が少なくなりました。残り" + General.ToDiskSizeString(_free);
                        General.LogOut(0, _tw);
                        ScheduleForm.GetInstance().OnUpdateDiscSpaceTweet(_tw);
                    }
                }
            }
            // Only drives that posted get a new stored value, and it is always lower than the old
            // one. Slow declines are therefore measured from the last report, and the timer never
            // records rises.
            foreach(string _drv in _full.Keys) { myDrive[_drv] = _full[_drv]; }
            _full.Clear();
            General.TimerChange(myTimer, TIMER_CHECK_UPDATE, TIMER_CHECK_UPDATE);
        }
    }
}
