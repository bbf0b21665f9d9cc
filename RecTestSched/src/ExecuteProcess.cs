using System;
using System.Diagnostics;

namespace RecTestSched
{
	/// <summary>
	/// Runs one outside program: the recorder at a booking's time, or the start and end programs of
	/// the options tab.
	/// </summary>
	class ExecuteProcess : IDisposable
	{
		string myExec;
		string myDir;
		string myCmd;
		string myPrio;
		Process myProcess;

		public ExecuteProcess(string _exec, string _dir, string _cmd, string _prio)
		{
			myExec = _exec;
			myDir = _dir;
			myCmd = _cmd;
			myPrio = _prio;
		}

		public void Dispose()
		{
			if (myProcess != null) {
				myProcess.Dispose();
				myProcess = null;
			}
		}

		/// <summary>
		/// Starts the program; _exited, when given, is called once it ends. True when it started.
		/// </summary>
		public bool Execute(EventHandler _exited)
		{
			try {
				Process process = new Process();
				process.StartInfo.FileName = myExec;
				process.StartInfo.Arguments = myCmd;
				// The settings folder ends in a backslash, which a working folder outside Windows can't take.
				process.StartInfo.WorkingDirectory = myDir.Replace('\\', System.IO.Path.DirectorySeparatorChar);
				process.StartInfo.UseShellExecute = false;
				if (_exited != null) {
					process.EnableRaisingEvents = true;
					process.Exited += _exited;
				}
				if (!process.Start()) {
					return false;
				}
				myProcess = process;
				try {
					process.PriorityClass = General.ProcessPriority(myPrio);
				}
				catch (Exception e) {
					General.OutputString(e.StackTrace, e.Message);
				}
				return true;
			}
			catch (Exception e) {
				General.LogOut(0, myExec + " を起動できませんでした");
				General.OutputString(e.StackTrace, e.Message);
			}
			return false;
		}
	}
}
