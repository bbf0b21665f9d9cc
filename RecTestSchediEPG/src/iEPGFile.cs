/*
 * Parses the header of a Shift_JIS iEPG file into a station name, a programme title, a start time
 * and a length in minutes. It also keeps the last successfully parsed instance in a static field.
 * The constructor reads key:value lines up to the first blank line and rejects the file if any
 * required field is missing. It then builds the start and end times with ParseExact and takes an
 * end that is not after the start as falling on the next day. Callers construct an instance and
 * read the result through GetInstance, and ClrInstance empties the slot again.
 */
using System;
using System.IO;
using System.Text;

namespace RecTestSchediEPG
{
    internal class iEPGFile : IDisposable
    {
        /// <summary>
        /// Set only at the end of a constructor that parsed without throwing, so GetInstance
        /// returns null until one file has parsed.
        /// </summary>
        public static iEPGFile myiEPG;
        public String myStation;
        public String myTitle;
        public DateTime myDate;
        public int myLength;
        public static iEPGFile GetInstance()
        {
            return iEPGFile.myiEPG;
        }
        /// <summary>
        /// Calls Dispose on the stored instance, then clears the slot so GetInstance returns null
        /// afterwards.
        /// </summary>
        public static void ClrInstance()
        {
            if (iEPGFile.myiEPG != null)
            {
                iEPGFile.myiEPG.Dispose();
                iEPGFile.myiEPG = null;
            }
        }
        public iEPGFile(string _path)
        {
            this.myStation = "";
            this.myTitle = "";
            this.myLength = 0;
            // A missing file throws before anything is read, so myiEPG keeps whatever instance it
            // held before.
            if (!File.Exists(_path))
            {
                throw new Exception("ファイルが見つかりません");
            }
            string Year = "";
            string Month = "";
            string Date = "";
            string StartTime = "";
            string EndTime = "";

            using (StreamReader sr = new StreamReader( _path , Encoding.GetEncoding("Shift_JIS")))
            {
                while (sr.Peek() > -1)
                {
                    string line = sr.ReadLine();
                    // A blank line ends the header, so no line after it is examined, even if it
                    // looks like a key.
                    if (line == "")
                    {
                        break;
                    }
                    // The key is the text before the first colon; keys not listed fall through the
                    // switch and are ignored.
                    switch (line.Split(':')[0]) 
                    {
                        case "version":
                            break;
                        case "station":
                            // station fills the name only while it is still empty, but
                            // station-name always overwrites it, so station-name wins in either
                            // order.
                            if (this.myStation == "")
                            {
                                this.myStation = line.Split(':')[1].Trim();
                            }
                            break;
                        case "station-name":
                            this.myStation = line.Split(':')[1].Trim();
                            break;
                        case "year":
                            Year = line.Split(':')[1].Trim();
                            break;
                        case "month":
                            Month = line.Split(':')[1].Trim();
                            break;
                        case "date":
                            Date = line.Split(':')[1].Trim();
                            break;
                        case "start":
                            // Times contain a colon themselves, so the hour and minute segments
                            // are rejoined: "start: 21:05" gives "2105".
                            StartTime = line.Split(':')[1].Trim() + line.Split(':')[2].Trim();
                            break;
                        case "end":
                            EndTime = line.Split(':')[1].Trim() + line.Split(':')[2].Trim();
                            break;
                        case "program-title":
                            // Everything after the first colon is kept, so a title containing
                            // colons survives, unlike the fields read with Split.
                            this.myTitle = line.Substring(line.IndexOf(':') + 1).Trim();
                            break;
                        case "genre":
                            break;
                        case "subgenre":
                            break;
                    }
                }
                sr.Close();
            }
            if ((this.myStation == "") ||
                (this.myTitle == "") ||
                (Year == "") ||
                (Month == "") ||
                (Date == "") ||
                (StartTime == "") ||
                (EndTime == "")
                )
            {
                throw new Exception("フォーマットが正しくありません");
            }


            string strDateTime;
            strDateTime = Year + Month + Date + StartTime;
            // The format needs exactly twelve digits, so month, date and hours must each have two
            // digits; a one-digit month such as "5" leaves the string too short and ParseExact
            // throws a FormatException.
            this.myDate = DateTime.ParseExact(strDateTime, "yyyyMMddHHmm", null);
            strDateTime = Year + Month + Date + EndTime;
            DateTime dtEnd = DateTime.ParseExact(strDateTime, "yyyyMMddHHmm", null);

            TimeSpan ts = dtEnd - this.myDate;
            // Both times use the same date, so an end at or before the start counts as the next
            // day: 23:30 to 00:30 gives -1380 minutes, plus 1440 is 60, and equal times give 1440.
            if (ts.TotalSeconds < 1)
            {
                this.myLength = Convert.ToInt32(ts.TotalMinutes);
                this.myLength += 1440;
            }
            else
            {
                this.myLength = Convert.ToInt32(ts.TotalMinutes);
            }

            if (iEPGFile.myiEPG != null)
            {
                iEPGFile.myiEPG.Dispose();
            }
            iEPGFile.myiEPG = this;
        }
        ~iEPGFile()
        {
            Release();
        }
        public void Dispose()
        {
        }
        private void Release()
        {
        }

    }
}
