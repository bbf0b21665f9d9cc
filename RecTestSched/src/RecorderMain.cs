/*
 * Runs one recording booking. The recorder registers itself by UID in the shared recorder table,
 * takes the output path from the /recfile switch of the command, and may spin up a disk and
 * register that path for free-space checks. A one-second timer then tries the start event and
 * keeps the disk awake until the booked time passes. It then launches the recording process once.
 * When that process exits, the end event runs and Release stops the timer, drops the table entry
 * and disposes every helper process.
 */
using System;
using System.Threading;
using System.Diagnostics;

namespace RecTestSched
{
	class RecorderMain:IDisposable
	{
		/// <summary>
		/// Set on the first launch so that later timer ticks cannot start a second recording
		/// process.
		/// </summary>
		bool myRecording;
		string myUID;
		DateTime myDate;
		string myDriver;
		string myPath;
		/// <summary>
		/// Stays null unless spin-up was requested and DiscSpinup built without throwing.
		/// </summary>
		DiscSpinup myHddSpin;
		Timer myTimer;
		ExecuteProcess myExec;
		ExecuteProcess myStartExec;
		ExecuteProcess myEndExec;

		/// <summary>
		/// コンストラクタ
		/// </summary>
		public RecorderMain(string _uid,DateTime _date,string _exec,string _dir,string _cmd,string _driver,string _prio,
							bool _spinup,bool _hddkill,
							string _start_exec,string _start_dir,string _start_cmd,string _start_prio,
							string _end_exec,string _end_dir,string _end_cmd,string _end_prio)
		{
			// The UID must be assigned before CheckMe, which looks up the table by myUID.
			myRecording=false;
			myUID=_uid;
			myDate=_date;
			myDriver=_driver;

			// CheckMe adds this instance to the table only when the UID is absent; a live entry
			// with the same UID makes construction fail before any process objects exist.
			if(!this.CheckMe()){
				throw new Exception("同じ録画予約が存在します");
			}

			myPath=RecPath(_cmd);

			//録画実行
			myExec=new ExecuteProcess(_exec,_dir,_cmd,_prio);
			//開始イベント
			if(_start_exec!=""){
				myStartExec=new ExecuteProcess(_start_exec,_start_dir,_start_cmd,_start_prio);
			}
			//終了イベント
			if(_end_exec!=""){
				myEndExec=new ExecuteProcess(_end_exec,_end_dir,_end_cmd,_end_prio);
			}
			//HDDスピンアップ
			if(_spinup){
				Spinup(myPath,_hddkill);
			}

			//空き容量チェック
			SpaceCheck(myPath);

			//タイマー設定
			try{
				TimerCallback cb=new TimerCallback(TimerProc);
				// A due time of 0 makes the first tick run at once, so a booking whose time has
				// already passed starts recording straight away. The timer starts only once the
				// field holds it, so the first tick can pause it and ticks never overlap.
				myTimer=new Timer(cb,null,Timeout.Infinite,1000);
				myTimer.Change(0,1000);
			}
			catch(Exception e){
				this.Release();
				General.LogOut(0,"内部プロセスの起動に失敗しました "+_uid);
				General.OutputString(e.StackTrace,e.Message);
			}
		}

		/// <summary>
		/// ファイナライザ
		/// </summary>
		~RecorderMain()
		{
			this.Release();
		}

		//IDisposableメンバ
		public void Dispose()
		{
			this.Release();
			GC.SuppressFinalize(this);
		}

		//解放処理
		private void Release()
		{
			// The timer is stopped first so that no tick can run Recording or Suspend while the
			// helpers are being disposed.
			this.TimerStop();
			try{
				// Removing the entry lets the same UID be booked again; another recorder's entry
				// under the same UID stays.
				if(General.GetRecorderTable()[myUID]==this){
					General.GetRecorderTable().Remove(myUID);
				}
			}
			catch(Exception e){
				General.OutputString(e.StackTrace,e.Message);
			}
		
			#region Disposable Objects
			if(myHddSpin!=null){
				myHddSpin.Dispose();
				myHddSpin=null;
			}
			if(myStartExec!=null){
				myStartExec.Dispose();
				myStartExec=null;
			}
			if(myEndExec!=null){
				myEndExec.Dispose();
				myEndExec=null;
			}
			if(myExec!=null){
				myExec.Dispose();
				myExec=null;
			}
			#endregion
		}
		internal void OnExit()
		{
			this.Release();
		}

		// UIDを返す
		public string ToUID()
		{
			return myUID;
		}
		//予約日時を返す
		public DateTime ToDateTime()
		{
			return myDate;
		}

		// 重複チェック
		private bool CheckMe()
		{
			if(General.GetRecorderTable().ContainsKey(myUID)){
				bool st=false;
				try{
					RecorderMain exec=(RecorderMain)General.GetRecorderTable()[myUID];
					if(exec.ToUID()==myUID){
						st=true;//録画中
					}
				}
				catch(Exception e){
					General.OutputString(e.StackTrace,e.Message);
				}
				if(st){
					return false;
				}
			}
			else{
				General.GetRecorderTable().Add(myUID,this);
			}
			return true;
		}
		//録画ファイル名の切り出し
		private string RecPath(string _cmd)
		{
			string st="";
			try{
				// Example: for `x /recfile "D:\a b.ts" /y`, Substring(ix+8) skips the eight
				// characters of "/recfile", Trim leaves `"D:\a b.ts" /y`, and the quoted branch
				// yields `D:\a b.ts`; an unquoted `/recfile D:\a.ts /y` cuts at the next space and
				// yields `D:\a.ts`.
				int ix=_cmd.IndexOf("/recfile");
				if(ix>=0){
					st=_cmd.Substring(ix+8);
					st=st.Trim();
					// If nothing follows the switch, st is empty, st[0] throws, and the catch
					// returns "".
					if(st[0]=='"'){
						int ei=st.IndexOf('"',1);
						if(ei>0){
							st=st.Substring(1,ei-1);
						}
					}
					else{
						int ei=st.IndexOf(' ',1);
						if(ei>0){
							st=st.Substring(0,ei);
						}
					}
					return st;
				}
			}
			catch(Exception e){
				General.OutputString(e.StackTrace,e.Message);
			}
			return "";
		}
		/// <summary>
		/// HDDスピンアップ
		/// </summary>
		private void Spinup(string _path,bool _hddkill)
		{
			try{
				myHddSpin=new DiscSpinup(_path,_hddkill);
			}
			catch(Exception e){
				General.OutputString(e.StackTrace,e.Message);
			}
		}
		/// <summary>
		/// 空き容量チェック
		/// </summary>
		private void SpaceCheck(string _path)
		{
			try{
				DiscSpace.GetInstance().Add(_path);
			}
			catch(Exception e){
				General.OutputString(e.StackTrace,e.Message);
			}
		}



/////////////////////////////////////////////////////////////////////////////////
//			Timer
/////////////////////////////////////////////////////////////////////////////////
		private void TimerStop()
		{
			General.TimerKill(ref myTimer);
		}

		/// <summary>
		/// タイマーイベント
		/// </summary>
		private void TimerProc(object param)
		{
			// The timer stays paused while this tick works, and only the waiting branch below
			// calls Change to resume ticking.
			General.TimerPause(myTimer);
			if(myStartExec!=null){
				// The start event is retried on each tick until Execute reports success, then
				// disposed so it never runs again.
				if(myStartExec.Execute(null)){
					myStartExec.Dispose();
					myStartExec=null;
				}
			}
			DateTime dt=DateTime.Now;
			if(myDate<dt){//録画
				Recording();
			}
			else{
				Suspend();
				if(this.myTimer!=null){
					myTimer.Change(1000,1000);
				}
			}
		}

		/// <summary>
		/// 録画実行
		/// </summary>
		private void Recording()
		{
			if(myRecording){
				return;
			}
			myRecording=true;
			ScheduleForm.GetInstance().OnUpdateRecording(myUID,myDriver,myPath);
			// OnProcessExited is handed to the process so that end handling starts when the
			// recorder exits.
			myExec.Execute(new EventHandler(OnProcessExited));
		}
		/// <summary>
		/// 定期処理
		/// </summary>
		private void Suspend()
		{
			if(myHddSpin!=null){
				myHddSpin.Update();
			}
		}
/////////////////////////////////////////////////////////////////////////////////
//			Event
/////////////////////////////////////////////////////////////////////////////////
		//録画終了処理
		internal void OnProcessExited(object sender,EventArgs e)
		{
			// Dispose releases the timer, the table entry and all helpers, so the same UID can be
			// booked again.
			ScheduleForm.GetInstance().OnUpdateRecorded(myUID,myDriver,myPath);
			if(myEndExec!=null){
				myEndExec.Execute(null);
				myEndExec.Dispose();
				myEndExec=null;
			}
			Dispose();
			GC.Collect();
		}
	}
}
