/*
 * Static helpers shared across the program: a lazily built recorder table and OAuth client,
 * level-filtered logging forwarded to the RecTestSched instance, timer control that accepts null,
 * and conversions that catch exceptions and fall back to defaults. The fallback differs by method.
 * A caller that must tell a failure from a real value has to check the input itself. DiscSpace
 * uses the timer helpers, GetRootMount, IsNullOrBlank and ToDiskSizeString from here.
 */
using System;
using System.IO;
using System.Text;
using System.Threading;
using System.Collections;
using System.Windows.Forms;
using System.Security.Cryptography;
using System.Diagnostics;
using CodingTheTweet;
using Microsoft.VisualBasic;

namespace RecTestSched
{
    public class General
    {
        private static Hashtable myRecorder = null;
        private static oAuthTwitter myTwitterAuth = null;
        internal static bool myExceptionExit = false;

        public static Hashtable GetRecorderTable()
        {
            if(myRecorder == null) { myRecorder = new Hashtable(); }
            return myRecorder;
        }

        public static void DelRecorderTable()
        {
            if(myRecorder != null) {
                myRecorder.Clear();
                myRecorder = null;
            }
        }

        /// <summary>
        /// Iterates a copy of the values, so a recorder's OnExit can change the table without
        /// breaking the loop. Every value must be a RecorderMain, or the cast throws.
        /// </summary>
        public static void OnExit()
        {
            if(myRecorder != null) {
                foreach(RecorderMain _rec in new ArrayList(myRecorder.Values)) {
                    _rec.OnExit();
                }
            }
        }

        /// <summary>
        /// Builds one shared client on first use and sets its consumer key and secret only then;
        /// later calls return the same object.
        /// </summary>
        public static oAuthTwitter GetTwitterAuth()
        {
            if(myTwitterAuth == null) {
                myTwitterAuth = new oAuthTwitter();
                myTwitterAuth.ConsumerKey = "YOUR_CONSUMER_KEY";
                myTwitterAuth.ConsumerSecret = "YOUR_CONSUMER_SECRET";
            }
            return myTwitterAuth;
        }

        public static void OutputString(string _stack, string _str)
        {
        }

        /// <summary>
        /// Levels 0 and 1 always pass. Higher levels pass only when the ScheduleForm instance
        /// exists and its CheckLogLevel returns true. Nothing is written while
        /// RecTestSched.GetInstance returns null.
        /// </summary>
        public static void LogOut(int _level, string _str)
        {
            if(ScheduleForm.GetInstance() != null) {
                if(ScheduleForm.GetInstance().CheckLogLevel() == false && _level > 1) { return; }
            }
            else { if(_level > 1) { return; } }
            if(RecTestSched.GetInstance() != null) { RecTestSched.GetInstance().LogOut(_str); }
        }

        /// <summary>
        /// Ignores a null timer and catches errors such as calling Change on a disposed timer.
        /// </summary>
        public static void TimerChange(System.Threading.Timer _timer, int _due, int _pre)
        {
            try {
                if(_timer != null) { _timer.Change(_due, _pre); }
            }
            catch(Exception _e) { OutputString(_e.StackTrace, _e.Message); }
        }

        public static void TimerPause(System.Threading.Timer _timer)
        {
            TimerChange(_timer, Timeout.Infinite, Timeout.Infinite);
        }

        /// <summary>
        /// Takes the field by ref so the caller's reference becomes null, which makes repeated
        /// calls do nothing.
        /// </summary>
        public static void TimerKill(ref System.Threading.Timer _timer)
        {
            try {
                if(_timer != null) {
                    TimerPause(_timer);
                    _timer.Dispose();
                    _timer = null;
                }
            }
            catch(Exception _e) { OutputString(_e.StackTrace, _e.Message); }
        }

        /// <summary>
        /// Matches exact, case-sensitive names only; any other string, including null, gives
        /// Normal.
        /// </summary>
        public static ProcessPriorityClass ProcessPriority(string _prio)
        {
            switch(_prio)
            {
            case "Idle":        return ProcessPriorityClass.Idle;
            case "High":        return ProcessPriorityClass.High;
            case "RealTime":    return ProcessPriorityClass.RealTime;
            case "Normal":      return ProcessPriorityClass.Normal;
            }
            return ProcessPriorityClass.Normal;
        }

        /// <summary>
        /// Rounds up to the start of the next minute, e.g. 10:15:42.300 and 10:15:59.300 become
        /// 10:16:00.000; a time already on a whole minute moves on a full minute.
        /// </summary>
        public static DateTime PureTime(DateTime _time)
        {
            return _time.AddTicks(TimeSpan.TicksPerMinute - _time.Ticks % TimeSpan.TicksPerMinute);
        }

        /// <summary>
        /// The fallback 0 looks the same as a real zero. Convert.ToInt32 also gives 0 for null and
        /// rounds ties to the nearest even integer.
        /// </summary>
        public static int ToInt32(object _obj)
        {
            int _i32 = 0;
            try {
                _i32 = Convert.ToInt32(_obj);
            }
            catch(Exception _e) {
                _i32 = 0;
                OutputString(_e.StackTrace, _e.Message);
            }
            return _i32;
        }

        /// <summary>
        /// True for null, since Convert.ToInt32 maps null to 0.
        /// </summary>
        public static bool IsInt32(object _obj)
        {
            bool _ret = true;
            try {
                Convert.ToInt32(_obj);
            }
            catch(Exception _e) {
                _ret = false;
                OutputString(_e.StackTrace, _e.Message);
            }
            return _ret;
        }

        /// <summary>
        /// On failure returns five minutes from now. A null input does not fail and gives
        /// DateTime.MinValue.
        /// </summary>
        public static DateTime ToDateTime(object _obj)
        {
            DateTime _dt;
            try {
                _dt = Convert.ToDateTime(_obj);
            }
            catch(Exception _e) {
                _dt = DateTime.Now.AddMinutes(5);
                OutputString(_e.StackTrace, _e.Message);
            }
            return _dt;
        }

        /// <summary>
        /// These three read the cell at the column's index. An empty cell gives "", 0 or the
        /// current time, and a failed conversion gives the same value, so a failed date here is now
        /// rather than five minutes ahead.
        /// </summary>
        public static string ToString(DataGridViewCellCollection _cell, DataGridViewTextBoxColumn _column)
        {
            string _str = "";
            try {
                if(_cell[_column.Index].Value == null) { return ""; }
                _str = Convert.ToString(_cell[_column.Index].Value);
            }
            catch(Exception _e) {
                _str = "";
                OutputString(_e.StackTrace, _e.Message);
            }
            return _str;
        }

        public static int ToInt32(DataGridViewCellCollection _cell, DataGridViewTextBoxColumn _column)
        {
            int _i32 = 0;
            try {
                if(_cell[_column.Index].Value == null) { return 0; }
                _i32 = Convert.ToInt32(_cell[_column.Index].Value);
            }
            catch(Exception _e) {
                _i32 = 0;
                OutputString(_e.StackTrace, _e.Message);
            }
            return _i32;
        }

        public static DateTime ToDateTime(DataGridViewCellCollection _cell, DataGridViewTextBoxColumn _column)
        {
            DateTime _dt = DateTime.Now;
            try {
                if(_cell[_column.Index].Value == null) { return _dt; }
                _dt = Convert.ToDateTime(_cell[_column.Index].Value);
            }
            catch(Exception _e) { OutputString(_e.StackTrace, _e.Message); }
            return _dt;
        }

        /// <summary>
        /// Two lower-case hex digits per byte, e.g. {0x0A, 0xFF} gives "0aff"; a null array ends in
        /// the catch and gives "".
        /// </summary>
        public static string ToString(byte[] _byte)
        {
            string _str = "";
            try {
                StringBuilder _sb = new StringBuilder();
                foreach(byte _b in _byte) { _sb.Append(_b.ToString("x2")); }
                _str = _sb.ToString();
            }
            catch(Exception _e) { OutputString(_e.StackTrace, _e.Message); }
            return _str;
        }

        /// <summary>
        /// Divides by 1024 at most five times, so PB is the largest unit: 1610612736 gives "1.5GB",
        /// 1023 gives "1023B", and negative values stay in bytes. "0.##" keeps up to two decimals
        /// with the current culture's separator.
        /// </summary>
        public static string ToDiskSizeString(long _freesize)
        {
            string _str = "";
            try {
                double _dbl = _freesize;
                int _cnt = 0;
                for(; _dbl >= 1024 && _cnt < 5; _dbl /= 1024, _cnt++);
                string[] _unit = { "B", "KB", "MB", "GB", "TB", "PB" };
                _str = _dbl.ToString("0.##") + _unit[_cnt];
            }
            catch(Exception _e) {
                _str = _freesize.ToString();
                OutputString(_e.StackTrace, _e.Message);
            }
            return _str;
        }

        /// <summary>
        /// Converts half-width characters to full-width using locale 0; on failure the input comes
        /// back unchanged.
        /// </summary>
        public static string ToWideString(string _str)
        {
            string _ret = "";
            try {
                _ret = Strings.StrConv(_str, VbStrConv.Wide, 0);
            }
            catch(Exception _e) {
                _ret = _str;
                OutputString(_e.StackTrace, _e.Message);
            }
            return _ret;
        }

        /// <summary>
        /// Hashes the ASCII bytes, so each non-ASCII character is hashed as '?'. The result is 32
        /// lower-case hex characters, or "" on failure.
        /// </summary>
        public static string ToMd5(string _base)
        {
            try {
                byte[] _bytes = System.Text.Encoding.ASCII.GetBytes(_base);
                MD5 _md5 = MD5.Create();
                byte[] _hash = _md5.ComputeHash(_bytes);
                return ToString(_hash);
            }
            catch(Exception _e) { OutputString(_e.StackTrace, _e.Message); }
            return "";
        }

        /// <summary>
        /// Returns false when the source file is missing or the move throws. When the target
        /// exists, last-access times decide: a later-accessed source overwrites the target,
        /// otherwise the source is just deleted. A leftover source is then deleted, and a failure
        /// of that delete alone still returns true.
        /// </summary>
        public static bool Move(string _old, string _new, string _name)
        {
            try {
                string _itemOld = Path.Combine(_old, _name);
                if(File.Exists(_itemOld)) {
                    string _itemNew = Path.Combine(_new, _name);
                    if(File.Exists(_itemNew)) {
                        DateTime _dtOld = File.GetLastAccessTime(_itemOld);
                        DateTime _dtNew = File.GetLastAccessTime(_itemNew);
                        if(_dtOld > _dtNew) { File.Copy(_itemOld, _itemNew, true); }
                        else { File.Delete(_itemOld); }
                    }
                    else { File.Move(_itemOld, _itemNew); }
                    try { if(File.Exists(_itemOld)) { File.Delete(_itemOld); } }
                    catch(Exception _f) { OutputString(_f.StackTrace, _f.Message); }
                    return true;
                }
            }
            catch(Exception _e) { OutputString(_e.StackTrace, _e.Message); }
            return false;
        }

        /// <summary>
        /// A missing path makes GetAttributes throw and so gives false, as for a file.
        /// </summary>
        public static bool IsFolder(string _path)
        {
            try {
                FileAttributes _attr = File.GetAttributes(_path);
                return ((_attr & FileAttributes.Directory) == FileAttributes.Directory);
            }
            catch(Exception _e) { OutputString(_e.StackTrace, _e.Message); }
            return false;
        }

        /// <summary>
        /// True for null, empty or whitespace-only strings.
        /// </summary>
        public static bool IsNullOrBlank(string _str)
        {
            try {
                if(_str != null && _str.Length > 0 && _str.Trim() != "") { return false; }
            }
            catch(Exception _e) { OutputString(_e.StackTrace, _e.Message); }
            return true;
        }

        /// <summary>
        /// Returns the upper-case drive letter of a path, the root "/" where paths have no drive
        /// letters (Unix), or "" for other paths without a drive letter or on error.
        /// </summary>
        public static string GetRootMount(string _path)
        {
            try {
                // E.g. "d:\rec\a.ts" has root "d:\" and gives "D".
                string _root = Directory.GetDirectoryRoot(_path);
                if(char.IsLetter(_root[0])) {
                    if(_root[0] != '\\' || _root[1] == ':') {
                        return _root.ToUpper().Substring(0,1);
                    }
                }
                if(_root == "/") { return _root; }
            }
            catch(Exception _e) { OutputString(_e.StackTrace, _e.Message); }
            return "";
        }

        /// <summary>
        /// The input must be non-empty. A leading "{...}" part is kept as written, and only the
        /// text after the first '}' is widened, with its first character dropped. Example: "{12}
        /// abc" splits into "{12" and " abc" and gives "{12} " followed by full-width "ABC".
        /// </summary>
        public static string GetStationName(string _station)
        {
            if(_station[0] == '{') {
                string[] _didnid = _station.Split('}');
                return _didnid[0] + "} " + ToWideString(_didnid[1].Substring(1).Trim().ToUpper());
            }
            return ToWideString(_station.Trim().ToUpper());
        }
    }
}
