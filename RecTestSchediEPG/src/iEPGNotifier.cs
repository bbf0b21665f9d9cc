/*
 * Watches a folder for iEPG files and keeps a list that maps iEPG station names to recorder
 * station names with start and length values. It also loads and saves that list as XML under the
 * user's local application data. When a matching file is created or changed, Watcher parses it
 * with iEPGFile, deletes it and calls iEPGRegist on the iEPGForm instance. Config is a lazily
 * created singleton: its constructor sets the data folder and the file named on the command line,
 * FindScheduleWindow records a window handle, and Check needs both. Import fills the static
 * Channel list through Channel.Update, and Export writes that list back out.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.IO;
using System.Security.Cryptography;
using System.Xml;
using System.Runtime.InteropServices;

namespace RecTestSchediEPG
{
    #region ファイル監視
    internal class Watcher : IDisposable
    {
        /// <summary>
        /// Static and shared by every Watcher, so registWatcher does nothing once it is set, and
        /// Release on any instance disposes it and sets it to null.
        /// </summary>
        internal static FileSystemWatcher myWatcher;

        #region 外部

        #endregion
        #region 定義
        public Watcher(string _strPath , System.ComponentModel.ISynchronizeInvoke _this)
        {
            this.registWatcher(_strPath, _this);
        }
        ~Watcher()
        {
            this.Release();
        }
        public void Dispose()
        {
            this.Release();
        }
        #endregion
        #region private
        private void Release()
        {
            this.unregistWatcher();
        }
        private void registWatcher(string _strPath, System.ComponentModel.ISynchronizeInvoke _this)
        {
            if (Watcher.myWatcher != null)
            {
                return;
            }
            Watcher.myWatcher = new FileSystemWatcher();
            Watcher.myWatcher.Path = _strPath;
            Watcher.myWatcher.NotifyFilter = ( NotifyFilters.FileName
                                            | NotifyFilters.DirectoryName
                                            | NotifyFilters.LastWrite
                                            | NotifyFilters.LastAccess );
            // Matches names containing ".tvp", such as files ending in .tvp or .tvpi.
            Watcher.myWatcher.Filter = "*.tvp*";
            // Events are raised on the thread that owns _this, which lets the handler call into
            // the form.
            Watcher.myWatcher.SynchronizingObject = _this;   //これが無いと System.NotSupportedException が出る。
            // Changed and Created share one handler, so one saved file can raise it more than
            // once; after the first call has deleted the file, later calls throw in the iEPGFile
            // constructor and the catch swallows the exception.
            Watcher.myWatcher.Changed += new FileSystemEventHandler( this.watcherChanged );
            Watcher.myWatcher.Created += new FileSystemEventHandler( this.watcherChanged );
            Watcher.myWatcher.EnableRaisingEvents = true;
        }
        private void unregistWatcher()
        {
            if (Watcher.myWatcher != null)
            {
                Watcher.myWatcher.EnableRaisingEvents = false;
                Watcher.myWatcher.Dispose();
                Watcher.myWatcher = null;
            }
        }

        private void watcherChanged(object source, FileSystemEventArgs e)
        {
            try
            {
                // The order matters: the file is deleted only if it parsed, and iEPGRegist runs
                // only after parsing and deletion both succeeded.
                new iEPGFile(e.FullPath);
                File.Delete(e.FullPath);
                iEPGForm.GetInstance().iEPGRegist();
            }
            catch
            {
            }
        }
        #endregion
    }
    #endregion
    #region iEPG設定
    internal class Config
    {
        #region 外部
        [DllImport("User32.dll", EntryPoint = "FindWindow")]
        public static extern IntPtr FindWindow(
            string lpClassName , //クラス名(クラスを知らなければnull)
            string lpWindowName   //タイトル名
          );
        #endregion

        private static Config myThis;
        /// <summary>
        /// Static fields are set by the constructor, so GetInstance must run before AppPath,
        /// OpenPath, Import or Export give useful values.
        /// </summary>
        internal static string myAppPath;
        internal static string myOpenFile;
        internal static IntPtr myWindowHandle;
        #region 公開
        public static Config GetInstance()
        {
            if (myThis == null)
            {
                myThis = new Config();
            }
            return myThis;
        }
        #endregion

        #region 定義
        public Config()
        {
            try
            {
                myWindowHandle = IntPtr.Zero;

                string strAssemblyFolder = Path.GetDirectoryName(System.Diagnostics.Process.GetCurrentProcess().MainModule.FileName);
                // The data folder sits under LocalApplicationData, its name includes General.ToMd5
                // of the exe folder, and the path ends with a backslash so the constructor can
                // append to it.
                myAppPath = Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData) + @"\magicAnime\RecTestSched_" + General.ToMd5(strAssemblyFolder) + @"\";
                try
                {
                    // refer.txt, which names the exe folder, is written only when the folder is
                    // first created.
                    if (!Directory.Exists(myAppPath))
                    {
                        Directory.CreateDirectory(myAppPath);
                        string strText = ";The following exe file refers to this directory. " + Environment.NewLine + strAssemblyFolder + Environment.NewLine;
                        File.WriteAllText(Path.Combine(myAppPath, "refer.txt"), strText);
                    }
                    // Runs on every construction; a failure here or in the folder setup is logged
                    // and construction goes on to read the arguments.
                    General.Move(strAssemblyFolder , myAppPath , "iEPGSchedConfig.xml");
                }
                catch (Exception ex)
                {
                    General.OutputString(ex.StackTrace, ex.Message);
                }

                myOpenFile = "";
                string[] arrArgs = Environment.GetCommandLineArgs();
                foreach (string strArg in arrArgs)
                {
                    // Arguments equal to the program path are skipped, and the rest are joined
                    // with single spaces: arguments "a" and "b.tvpi" give "a b.tvpi".
                    if (strArg == arrArgs[0])
                    {
                        continue;
                    }

                    if (myOpenFile != "")
                    {
                        myOpenFile += " ";
                    }
                    myOpenFile += strArg;
                }
            }
            catch (Exception ex)
            {
                General.OutputString(ex.StackTrace, ex.Message);
            }

        }
        ~Config()
        {
        }
        internal bool FindScheduleWindow()
        {
            IntPtr hWnd;

            System.Reflection.AssemblyName an = System.Reflection.Assembly.GetExecutingAssembly().GetName(); 
            {
                // Minor and Build are joined without a dot, so version 1.2.3 gives "Ver.1.23".
                string strTarget = "RecTest Scheduler for mAgicAnime.NET  Ver." + an.Version.Major + "." + an.Version.Minor + an.Version.Build; 
                hWnd = FindWindow(null , strTarget);
                if (hWnd != IntPtr.Zero)
                {
                    myWindowHandle = hWnd;
                    return true;
                }
            }

            // If the exact title is not found, two fixed class names are tried in order, and the
            // first window found is stored in myWindowHandle.
            hWnd = FindWindow("WindowsForms10.Window.8.app.0.218f99c", null);
            if (hWnd != IntPtr.Zero)
            {
                myWindowHandle = hWnd;
                return true;
            }
            hWnd = FindWindow("WindowsForms10.Window.8.app.0.33c0d9d", null);
            if (hWnd != IntPtr.Zero)
            {
                myWindowHandle = hWnd;
                return true;
            }

            return false;
        }
        /// <summary>
        /// Returns true only when a file argument was given and FindScheduleWindow has already
        /// stored a handle; before that call the handle is IntPtr.Zero and this returns false.
        /// </summary>
        internal bool Check()
        {
            if (myOpenFile == "")
            {
                return false;
            }
            if (myWindowHandle == IntPtr.Zero)
            {
                return false;
            }
            return true;
        }
        internal String AppPath()
        {
            return myAppPath;
        }
        internal String OpenPath()
        {
            return myOpenFile;
        }

        /// <summary>
        /// Returns false when the file cannot be opened or read, or when any Channel element has no
        /// closing tag; channels read before such a failure stay in the list.
        /// </summary>
        internal bool Import()
        {
            bool boolResult = false;

            try
            {
                using (XmlReader rdr = new XmlTextReader(Path.Combine(myAppPath, "iEPGSchedConfig.xml")))
                {
                    boolResult = true;
                    while (rdr.Read())
                    {
                        switch (rdr.NodeType)
                        {
                            case XmlNodeType.Element:      //Node is Element
                                if (!this.ImportConfigElement(rdr))
                                {
                                    boolResult = false;
                                }
                                break;
                        }
                    }
                    rdr.Close();
                }
            }
            catch (Exception ex)
            {
                boolResult = false;
                General.OutputString(ex.StackTrace, ex.Message);
            }
            return boolResult;

        }
        private bool ImportConfigElement(XmlReader _xml)
        {
            // Elements other than Channel, such as the Config root, are skipped and count as
            // success.
            switch (_xml.Name)
            {
                case "Channel":
                {
                    // An empty list is written as <Channel />, which has no end tag to wait for.
                    if (_xml.IsEmptyElement || this.ImportConfigChannel(_xml))
                    {
                        return true;
                    }
                    return false;
                }
                default:
                    break;
            }
            return true;
        }
        /// <summary>
        /// Reads on until &lt;/Channel&gt; and returns true there; false means the input ended
        /// first.
        /// </summary>
        private bool ImportConfigChannel(XmlReader _xml)
        {
            string strIEPG = "";
            string strStation = "";
            string strStart = "";
            string strLength = "";
            while (_xml.Read())
            {
                switch (_xml.NodeType)
                {
                    case XmlNodeType.Element:      //Node is Element
                        switch (_xml.LocalName)
                        {
                            case "iEPG":
                                strIEPG = _xml.ReadString();
                                break;
                            case "Station":
                                strStation = _xml.ReadString();
                                break;
                            case "Start":
                                strStart = _xml.ReadString();
                                break;
                            case "Length":
                                strLength = _xml.ReadString();
                                break;
                            default:
                                break;
                        }
                        break;
                    case XmlNodeType.EndElement:
                        switch (_xml.LocalName)
                        {
                            case "Entry":
                                // An Entry is stored only when both its iEPG and Station text are
                                // non-empty; Start and Length are converted with General.ToInt32.
                                if (strIEPG != "" && strStation != "")
                                {
                                    Channel.Update(strIEPG, strStation , General.ToInt32(strStart) , General.ToInt32(strLength) );
                                }
                                break;
                            case "Channel":
                                return true;
                            default:
                                break;
                        }
                        break;
                }
            }
            return false;
        }
        /// <summary>
        /// Overwrites iEPGSchedConfig.xml in the data folder, writing a Config root around the
        /// current channel list; errors are logged and not thrown.
        /// </summary>
        internal void Export()
        {
            try
            {
                using (XmlTextWriter xw = new XmlTextWriter(Path.Combine(myAppPath, "iEPGSchedConfig.xml"), Encoding.UTF8))
                {
                    xw.Formatting = System.Xml.Formatting.Indented;
                    xw.WriteStartDocument(true);

                    xw.WriteStartElement("Config");

                    this.ExportConfigWrite(xw);

                    xw.WriteEndElement();

                    xw.WriteEndDocument();

                    xw.Close();
                }
            }
            catch (Exception ex)
            {
                General.OutputString(ex.StackTrace, ex.Message);
            }
        }
        /// <summary>
        /// Writes the layout that ImportConfigChannel reads: one Channel element holding one Entry
        /// per channel with iEPG, Station, Start and Length children, or &lt;Channel /&gt; when the
        /// list is empty.
        /// </summary>
        private void ExportConfigWrite(XmlTextWriter _xml)
        {
            _xml.WriteStartElement("Channel"); //開始要素
            foreach (Channel chanIEPG in Channel.List())
            {
                _xml.WriteStartElement("Entry"); //開始要素
                _xml.WriteElementString("iEPG", chanIEPG.myiEPGStation);
                _xml.WriteElementString("Station", chanIEPG.myRecStation);
                _xml.WriteElementString("Start", chanIEPG.myAddStart.ToString());
                _xml.WriteElementString("Length", chanIEPG.myAddLength.ToString());
                _xml.WriteEndElement();
            }
            _xml.WriteEndElement();

        }
        #endregion
        #region private

        #endregion

    }
    internal class Channel : IDisposable
    {
        /// <summary>
        /// Created lazily by List and set to null by DelInstance; the constructor adds to it
        /// directly, so List must have run first or Add throws a NullReferenceException.
        /// </summary>
        private static List<Channel> myChannel;
        internal string myiEPGStation;
        internal string myRecStation;
        internal int myAddStart;
        internal int myAddLength;

        public static List<Channel> List()
        {
            if (myChannel == null)
            {
                myChannel = new List<Channel>();
            }
            return myChannel;
        }
        /// <summary>
        /// After this call, the next call to List starts a new empty list.
        /// </summary>
        public static void DelInstance()
        {
            if (myChannel != null)
            {
                myChannel.Clear();
                myChannel = null;
            }
        }
        /// <summary>
        /// Matches on the iEPG station name: the first match is updated in place, otherwise a new
        /// Channel adds itself. The foreach calls List, so the list exists before the constructor
        /// adds to it.
        /// </summary>
        public static void Update(string _iEPG, string _station , int _addStart , int _addLength)
        {
            foreach (Channel chanIEPG in Channel.List())
            {
                if (chanIEPG.myiEPGStation == _iEPG)
                {
                    chanIEPG.myRecStation = _station;
                    chanIEPG.myAddStart = _addStart;
                    chanIEPG.myAddLength = _addLength;
                    return;
                }
            }
            try
            {
                new Channel(_iEPG, _station , _addStart , _addLength );
            }
            catch (Exception ex)
            {
                General.OutputString(ex.StackTrace, ex.Message);
            }
        }
        public Channel(string _iEPG , string _station , int _addStart , int _addLength )
        {
            myiEPGStation = _iEPG;
            myRecStation = _station;
            myAddStart = _addStart;
            myAddLength = _addLength;
            Channel.myChannel.Add(this);
        }
        ~Channel()
        {
            this.Release();
        }
        public void Dispose()
        {
            this.Release();
        }
        private void Release()
        {
        }
    }
    #endregion
}
