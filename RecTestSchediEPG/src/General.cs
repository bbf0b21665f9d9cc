/*
 * Static helpers shared by the form. They convert objects and grid cells to int, DateTime or
 * string, turn bytes into MD5 hex, move a file between folders, and check whether a path is a
 * folder. Most helpers catch their own exceptions, pass the stack trace and message to
 * OutputString, and return a fallback value instead of throwing. Callers therefore get a default
 * such as 0, "" or a time near now and never see an exception.
 */
using System;
using System.IO;
using System.Windows.Forms;
using System.Threading;
using System.Text;
using System.Security.Cryptography;

namespace RecTestSchediEPG
{
    // すべての共通リソース扱い
    public class General
    {
        // 標準デバック
        public static void OutputString(string _stack, string _str)
        {
        }

        // タイマーの停止処理
        public static void TimerPause(System.Threading.Timer _timer)
        {
            // A null timer is ignored, so callers can pass a field that has already been cleared.
            if (_timer != null)
            {
                // Infinite for both the due time and the period stops further callbacks without
                // disposing, so the same timer can be restarted later with Change.
                _timer.Change(Timeout.Infinite, Timeout.Infinite);
            }
        }

        // DateTimeの秒数以下を0にする
        public static DateTime PureTime(DateTime _time)
        {
            // Subtracts the ticks past the current minute. For example, 10:15:42.500 has 42.5
            // seconds of extra ticks, which leaves 10:15:00.000.
            return _time.AddTicks(-(_time.Ticks % TimeSpan.TicksPerMinute));
        }

        // int型はObject型付に変換する
        public static int ToInt32(object _obj)
        {
            // A null object converts to 0 without throwing. Decimals and doubles are rounded to
            // the nearest even integer, so 2.5 gives 2. A format, cast or overflow failure also
            // yields 0, so a failed conversion cannot be told apart from a real 0.
            int Result = 0;
            try
            {
                Result = System.Convert.ToInt32(_obj);
            }
            catch (Exception ex)
            {
                Result = 0;
                General.OutputString(ex.StackTrace, ex.Message);
            }
            return Result;
        }

        // int型が変換できるかチェック
        public static bool IsInt32(object _obj)
        {
            bool Result = true;
            try
            {
                // Only the exception matters here. A null object converts to 0 without throwing,
                // so IsInt32(null) is true.
                System.Convert.ToInt32(_obj);
            }
            catch (Exception ex)
            {
                Result = false;
                General.OutputString(ex.StackTrace, ex.Message);
            }
            return Result;
        }

        // DateTime型はObject型付に変換する
        public static DateTime ToDateTime(object _obj)
        {
            // Convert.ToDateTime returns DateTime.MinValue for a null object rather than throwing,
            // so this default of now applies only if the assignment is never reached.
            DateTime Result = DateTime.Now;
            try
            {
                Result = System.Convert.ToDateTime(_obj);
            }
            catch (Exception ex)
            {
                // A value that cannot be converted gives a time five minutes from now, not now.
                Result = DateTime.Now.AddMinutes(5);
                General.OutputString(ex.StackTrace, ex.Message);
            }
            return Result;
        }

        // return DataGridView.Cell[*].Value.ToString();
        public static string ToString(DataGridViewCellCollection _cell, DataGridViewTextBoxColumn _column)
        {
            string Result = "";
            try
            {
                // The cell is located by the column's Index. An index outside the row throws and
                // is caught, giving "".
                if (_cell[_column.Index].Value == null)
                {
                    return "";
                }
                Result = System.Convert.ToString(_cell[_column.Index].Value);
            }
            catch (Exception ex)
            {
                Result = "";
                General.OutputString(ex.StackTrace, ex.Message);
            }
            return Result;
        }

        // return DataGridView.Cell[*].Value.ToInt();
        public static int ToInt32(DataGridViewCellCollection _cell, DataGridViewTextBoxColumn _column)
        {
            int Result = 0;
            try
            {
                if (_cell[_column.Index].Value == null)
                {
                    return 0;
                }
                Result = System.Convert.ToInt32(_cell[_column.Index].Value);
            }
            catch (Exception ex)
            {
                Result = 0;
                General.OutputString(ex.StackTrace, ex.Message);
            }
            return Result;
        }

        // return DataGridView.Cell[*].Value.ToDateTime();
        public static DateTime ToDateTime(DataGridViewCellCollection _cell, DataGridViewTextBoxColumn _column)
        {
            // Both a null cell and a failed conversion return the current time. This differs from
            // the object overload, which returns now plus five minutes on failure.
            DateTime Result = DateTime.Now;
            try
            {
                if (_cell[_column.Index].Value == null)
                {
                    return Result;
                }
                Result = System.Convert.ToDateTime(_cell[_column.Index].Value);
            }
            catch (Exception ex)
            {
                General.OutputString(ex.StackTrace, ex.Message);
            }
            return Result;
        }

        // return MD5の暗号化文字列
        public static string ToString(byte[] _byte)
        {
            string Result = "";
            try
            {
                StringBuilder buffer = new StringBuilder();

                // Each byte becomes two lowercase hex digits, so a 16-byte MD5 hash gives 32
                // characters. A null array throws inside the loop and is caught, giving "".
                foreach (byte b in _byte)
                {
                    buffer.Append(b.ToString("x2"));
                }
                Result = buffer.ToString();
            }
            catch (Exception ex)
            {
                General.OutputString(ex.StackTrace, ex.Message);
            }

            return Result;
        }

        public static string ToMd5(string _base)
        {
            try
            {
                // ASCII encoding turns every non-ASCII character into '?', so strings that differ
                // only in such characters hash the same.
                byte[] bytes = Encoding.ASCII.GetBytes(_base);

                MD5 md5 = MD5.Create();
                byte[] data = md5.ComputeHash(bytes);

                // The hex string comes from the byte overload of ToString above.
                return ToString(data);
            }
            catch (Exception ex)
            {
                General.OutputString(ex.StackTrace, ex.Message);
            }
            // Reached only after an exception, for example a null input, so the caller gets ""
            // instead of a hash.
            return "";
        }

        /// <summary>
        /// フォルダ移動
        /// </summary>
        /// <param name="_old">移動元</param>
        /// <param name="_new">移動先</param>
        /// <param name="_name">ファイル名</param>
        public static bool Move(string _old, string _new, string _name)
        {
            try
            {
                // Returns false when the source file does not exist, or when an exception occurs
                // before the return true.
                string _oldpath = System.IO.Path.Combine(_old, _name);
                if (System.IO.File.Exists(_oldpath))
                {
                    string _newpath = System.IO.Path.Combine(_new, _name);
                    if (System.IO.File.Exists(_newpath))
                    {
                        // Both files exist, so the newer last-access time decides which content
                        // survives. When the times are equal, the destination is kept.
                        DateTime _dtOld = System.IO.File.GetLastAccessTime(_oldpath);
                        DateTime _dtNew = System.IO.File.GetLastAccessTime(_newpath);
                        if (_dtOld > _dtNew)
                        {
                            // Overwrites the destination; the source is removed below.
                            System.IO.File.Copy(_oldpath, _newpath, true);
                        }
                        else
                        {
                            // The destination is the same age or newer, so it stays and only the
                            // source is removed.
                            System.IO.File.Delete(_oldpath);
                        }
                    }
                    else
                    {
                        // When there is no destination file, this is a plain move.
                        System.IO.File.Move(_oldpath, _newpath);
                    }
                    // After every branch the source is deleted if it is still there. A failure
                    // here is only logged, and the method still returns true.
                    try
                    {
                        if (System.IO.File.Exists(_oldpath))
                        {
                            System.IO.File.Delete(_oldpath);
                        }
                    }
                    catch (Exception ex)
                    {
                        General.OutputString(ex.StackTrace, ex.Message);
                    }
                    return true;
                }
            }
            catch (Exception ex)
            {
                General.OutputString(ex.StackTrace, ex.Message);
            }
            return false;
        }

        /// <summary>
        /// フォルダがあるかチェック
        /// </summary>
        /// <param name="_path">チェックするフォルダ</param>
        /// <returns></returns>
        public static bool IsFolder(string _path)
        {
            try
            {
                // GetAttributes throws for a missing path; that is caught and gives false. An
                // existing regular file also gives false because the Directory bit is clear.
                FileAttributes attrs = System.IO.File.GetAttributes(_path);
                if ((attrs & FileAttributes.Directory) == FileAttributes.Directory)
                {
                    return true;
                }
            }
            catch (Exception ex)
            {
                General.OutputString(ex.StackTrace, ex.Message);
            }
            return false;
        }
    }
}
