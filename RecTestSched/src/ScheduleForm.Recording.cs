/*
 * Decides whether and how a scheduled recording can start, then launches it and manages the
 * related rows and paths. CheckRecording turns a schedule row into a recording length, or -1 once
 * the slot has passed. SearchFromDriver or SearchFromChannel then picks a driver row with spare
 * capacity and hands it to ReadyRecording, which works out the start time and duration, fills the
 * argument templates and constructs a RecorderMain. Per-driver process counts are kept in the
 * shared myProcess map and compared against each driver row's ColumnProcess capacity. Bit flags in
 * the ColumnLog cell carry state between calls, so one late start or one busy-driver message is
 * recorded only once.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Windows.Forms;

namespace RecTestSched {
	public partial class ScheduleForm : Form {
		//
		// メソッド
		//

		/// <summary>
		/// 録画中かチェックする
		/// </summary>
		/// <param name="_cell"></param>
		/// <returns>録画時間(分)。時間切れ遅延録画の場合は経過時間を引いた時間。時間切れの場合は-1</returns>
		int CheckRecording(DataGridViewCellCollection _cell) {
			// End time is start plus length. Example: start 20:00, length 30, now 20:10 gives end
			// 20:30, so the slot is still live but late.
			int minute = General.ToInt32(_cell, ColumnLength);
			DateTime start = General.ToDateTime(_cell, ColumnDate);
			DateTime end = start.AddMinutes(minute);

			// 録画時間切れ
			if (end < DateTime.Now) {
				// The whole slot is already over, so the row is marked as failed and -1 tells the
				// caller not to record.
				_cell[ColumnStatus.Index].Value = "録画失敗";
				String str = General.ToString(_cell, ColumnTitle) + "の録画に失敗しました。" +
					"時間経過 (" + start.ToString() + " < " + DateTime.Now.ToString() + ")";
				General.LogOut(0, str);
				return -1;
			}

			// 遅延録画
			if (start < DateTime.Now) {
				// Late start: only the time left until the original end is recorded. In the
				// 20:00/30/20:10 example this is 20 minutes.
				TimeSpan ts = end - DateTime.Now;
				minute = General.ToInt32(ts.TotalMinutes);
				// With less than one minute left, recording is treated as failed, like an expired
				// slot.
				if (minute < 1) {
					_cell[ColumnStatus.Index].Value = "録画失敗";
					String str = General.ToString(_cell, ColumnTitle) + "の録画に失敗しました。" +
						"時間経過 (" + start.ToString() + " < " + DateTime.Now.ToString() + ") " +
						"残り" + minute.ToString() + "分";
					General.LogOut(0, str);
					return -1;
				}

				int log = General.ToInt32(_cell, ColumnLog);
				// LOG_IDF_LAGGED marks a late start; ReadyRecording reads it to add the delay note to
				// its log.
				_cell[ColumnLog.Index].Value = log | LOG_IDF_LAGGED;

				RequestTwitterLagged(_cell);
			}

			// Returns the full ColumnLength when the start is not yet past, otherwise the
			// remaining minutes.
			return minute;
		}

		/// <summary>
		/// ドライバで起動しているプロセス数を確認
		/// </summary>
		/// <param name="_driver">ドライバ</param>
		/// <returns>起動しているプロセス数</returns>
		int CheckProcessCount(string _driver) {
			// Makes sure the driver has an entry of at least 1 and returns it. This writes into
			// myProcess even when the driver was idle or unknown. On an exception the value
			// reached so far (possibly 0) is returned.
			int process = 0;

			try {
				if (myProcess.ContainsKey(_driver)) {
					process = General.ToInt32(myProcess[_driver]);
					if (process < 1) {
						process = 1;
						myProcess[_driver] = process;
					}
				} else {
					process = 1;
					myProcess.Add(_driver, process);
				}
			} catch (Exception e) {
				General.OutputString(e.StackTrace, e.Message);
			}

			return process;
		}

		/// <summary>
		/// 起動しているプロセス数(連番)の削除
		/// </summary>
		/// <param name="_driver">ドライバ</param>
		/// <returns>起動しているプロセス数・エラーの場合は-1</returns>
		int SubProcessCount(string _driver) {
			// Decrements only while the count is above 0, so it never goes negative. Returns -1 if
			// the driver has no entry or an exception occurs, and 0 if it was already 0.
			int process = -1;

			try {
				if (myProcess.ContainsKey(_driver)) {
					process = General.ToInt32(myProcess[_driver]);
					if (process > 0) {
						process--;
						myProcess[_driver] = process;
					}
				}
			} catch (Exception e) {
				General.OutputString(e.StackTrace, e.Message);
			}
			return process;
		}

		/// <summary>
		/// 起動プロセス数を増やす(連番)
		/// </summary>
		/// <param name="_driver">ドライバ</param>
		/// <returns>起動しているプロセス数</returns>
		int AddProcessCount(string _driver) {
			// Increments the driver's count. An unknown driver starts at 1.
			int process = 0;

			try {
				if (myProcess.ContainsKey(_driver)) {
					process = General.ToInt32(myProcess[_driver]) + 1;
					myProcess[_driver] = process;
				} else {
					process = 1;
					myProcess.Add(_driver, process);
				}
			} catch (Exception e) {
				General.OutputString(e.StackTrace, e.Message);
			}

			return process;
		}

		/// <summary>
		/// ドライバで起動しているプロセス数を返す
		/// </summary>
		/// <param name="_driver"></param>
		/// <returns>起動しているプロセス数</returns>
		int GetProcessCount(string _driver) {
			// Returns 0 for a driver with no entry and -1 only when reading the map throws.
			// Callers compare this against the capacity column.
			try {
				if (myProcess.ContainsKey(_driver)) {
					return Convert.ToInt32(myProcess[_driver]);
				} else {
					return 0;
				}
			} catch(Exception e) {
				General.OutputString(e.StackTrace, e.Message);
			}

			return -1;
		}

		
		/// <summary>
		/// ドライバ名から検索する
		/// </summary>
		/// <param name="_cell">スケジュールのセルコレクション</param>
		/// <param name="_driver">ドライバ名</param>
		/// <param name="_ch">放送局名</param>
		/// <param name="_minute">録画時間(分)</param>
		/// <returns>見つかったらtrue</returns>
		bool SearchFromDriver(DataGridViewCellCollection _cell, string _driver, string _ch, int _minute) {
			// ドライバの検索
			foreach (DataGridViewRow drv in dataGridViewDriver.Rows) {
				// Only driver rows whose name equals the requested driver are considered.
				if (General.ToString(drv.Cells, ColumnName) != _driver) {
					continue;
				}

				// チャンネルの検索
				foreach (DataGridViewRow ch in dataGridViewChannel.Rows) {
					// A channel row must match both the station name and the driver it is assigned
					// to (its ColumnIndex).
					if (General.ToString(ch.Cells, ColumnChName) != _ch || General.ToString(ch.Cells, ColumnIndex) != _driver) {
						continue;
					}

					// 利用可能かチェック
					int colDrv = General.ToInt32(drv.Cells, ColumnProcess);
					// Capacity check. Example: ColumnProcess 2 with 1 running process allows
					// another start, and 2 running does not.
					int proDrv = GetProcessCount(_driver);

					// 利用出来る場合、録画開始
					if (proDrv < colDrv) {
						// If ReadyRecording fails, the search goes on to the next matching channel
						// row instead of giving up.
						if (ReadyRecording(drv.Cells, ch.Cells, _cell, _minute)) {
							return true;
						}
					}
				}
			}

			// 録画できず
			int log = General.ToInt32(_cell, ColumnLog);
			// LOG_IDF_DRIVER is set on every failed search, but the message is logged only the first
			// time, so repeated polling does not flood the log.
			_cell[ColumnLog.Index].Value = log | LOG_IDF_DRIVER;
			// The flag is tested on the value read before it was set, so the busy message is
			// logged only on the first failed attempt for this row.
			if ((log & LOG_IDF_DRIVER) == 0) {
				string str = "ドライバが使用中です(" + _driver + "[" + GetProcessCount(_driver) + "]) " +
					General.ToString(_cell, ColumnTitle) + "の録画を開始できません...";
				General.LogOut(0, str);
			}
			return false;
		}

		/// <summary>
		/// 放送局名から検索する
		/// </summary>
		/// <param name="_cell"></param>
		/// <param name="_ch">放送局名</param>
		/// <returns></returns>
		bool SearchFromChannel(DataGridViewCellCollection _cell, string _ch, int _minute) {
			// Remembers the busy-but-available driver with the fewest running processes, used as a
			// fallback after the first pass.
			DataGridViewCellCollection cellMinDrv = null;
			DataGridViewCellCollection cellMinCh = null;
			int minCount = int.MaxValue;

			// チャンネルの検索
			foreach (DataGridViewRow ch in dataGridViewChannel.Rows) {
				if (General.ToString(ch.Cells, ColumnChName) != _ch) {
					continue;
				}
				// The channel's ColumnIndex names the driver row that can tune it.
				String strDriver = General.ToString(ch.Cells, ColumnIndex);

				// 対応するドライバを検索
				foreach (DataGridViewRow drv in dataGridViewDriver.Rows) {
					if (General.ToString(drv.Cells, ColumnName) != strDriver) {
						continue;
					}

					// ドライバが利用できるかチェック
					int colDrv = General.ToInt32(drv.Cells, ColumnProcess);
					int proDrv = GetProcessCount(strDriver);
					// Idle drivers (count 0), or any available driver when checkBoxRec is off, are
					// tried at once. Busy drivers are only candidates for the fallback.
					if (proDrv < colDrv) {
						// 複数起動の有効か
						if (proDrv > 0 && checkBoxRec.Checked) {
							// 使用率で分散させる
							if (proDrv < minCount) {
								cellMinDrv = drv.Cells;
								cellMinCh = ch.Cells;
								minCount = proDrv;
							}
							continue;
						}

						// 録画開始
						if (ReadyRecording(drv.Cells, ch.Cells, _cell, _minute)) {
							return true;
						}
					}
				}
			}

			// ドライバの召還に失敗した時
			if (cellMinDrv != null && cellMinCh != null) {
				// Capacity is re-read right before the fallback start rather than trusting the
				// count stored during the scan.
				int colDrv = General.ToInt32(cellMinDrv, ColumnProcess);
				int proDrv = GetProcessCount(General.ToString(cellMinDrv, ColumnIndex));
				if (proDrv < colDrv && ReadyRecording(cellMinDrv, cellMinCh, _cell, _minute)) {
					return true;
				}
			}

			// Reached when neither an idle driver nor the fallback could start. The row is flagged
			// and logged once, as in SearchFromDriver.
			int log = General.ToInt32(_cell, ColumnLog);
			// Same once-only logging rule as in SearchFromDriver, using LOG_IDF_DRIVER.
			_cell[ColumnLog.Index].Value = log | LOG_IDF_DRIVER;
			if ((log & LOG_IDF_DRIVER) == 0) {
				string str = "利用可能なドライバが見つかりませんでした(" + _ch + ") " +
					General.ToString(_cell, ColumnTitle) + "の録画を開始できません...";
				General.LogOut(0, str);
			}
			return false;
		}

		/// <summary>
		/// 録画開始
		/// </summary>
		/// <param name="_cellDrv">ドライバの設定</param>
		/// <param name="_cellChl">チャンネルの設定</param>
		/// <param name="_cellSch">予約録画の設定</param>
		/// <param name="_minute">録画時間(分)。通常は予約録画の時間と同じだが遅延録画の場合は残り時間</param>
		/// <returns>成功した場合true</returns>
		bool ReadyRecording(DataGridViewCellCollection _cellDrv,
			DataGridViewCellCollection _cellChl,
			DataGridViewCellCollection _cellSch, int _minute) {

			try {
				// The status is set and the driver count incremented before anything else, so the
				// slot is reserved while arguments are built.
				_cellSch[ColumnStatus.Index].Value = "準備中";

				// ドライブの使用中カウントを増やす
				AddProcessCount(General.ToString(_cellDrv, ColumnIndex));

				DateTime startTime = General.ToDateTime(_cellSch, ColumnDate);
				// 変換用に利用される前加算時間
				int startAhead = General.ToInt32(_cellDrv, ColumnAhead);
				// The driver's ColumnAhead is in seconds and moves the start earlier. myAddStart
				// moves it later, and the shift from RecordingShiftTime moves it further.
				startTime = startTime.AddSeconds(-startAhead);
				// 予約録画追加開始時刻
				startTime = startTime.AddSeconds(myAddStart);
				// 統合ずれ調整
				int recShift = RecordingShiftTime(startTime);
				startTime = startTime.AddSeconds(recShift);

				// 録画時間
				int second = _minute * 60 + startAhead - myAddStart + myAddLength - recShift;
				int minute = second / 60;
				// 引数は等宇宙は調整したものを渡す
				int delay = -recShift;
				string strArgv = General.ToString(_cellDrv, ColumnArgument);
				// When the driver template has a {delay} placeholder, the shift is added back to
				// second (1812 back to 1815 in the example). The shift then appears only through
				// {delay}. minute was computed earlier and keeps the shortened value.
				if (strArgv.Contains("{delay}")) {
					second += recShift;
				}

				// 引数作成
				strArgv = ReplaceArgumentText(General.ToString(_cellDrv, ColumnArgument),
					Path.GetFileName(General.ToString(_cellDrv, ColumnDriver)),
					General.ToString(_cellChl, ColumnTuning),
					General.ToString(_cellChl, ColumnRemoconID),
					General.ToString(_cellChl, ColumnChannelID),
					General.ToString(_cellChl, ColumnSID),
					General.ToString(_cellChl, ColumnNID),
					General.ToString(_cellChl, ColumnTSID),
					General.ToString(_cellChl, ColumnChName),
					minute.ToString(),
					second.ToString(),
					delay.ToString(),
					General.ToString(_cellSch, ColumnUID),
					SafeFileName(General.ToString(_cellSch, ColumnTitle)),
					General.ToString(_cellDrv, ColumnName),
					General.ToDateTime(_cellSch, ColumnDate), myThumPath);

				// 開始時引数
				string strArgvStart = ReplaceArgumentText(myStartArgv,
					Path.GetFileName(General.ToString(_cellDrv, ColumnDriver)),
					General.ToString(_cellChl, ColumnTuning),
					General.ToString(_cellChl, ColumnRemoconID),
					General.ToString(_cellChl, ColumnChannelID),
					General.ToString(_cellChl, ColumnSID),
					General.ToString(_cellChl, ColumnNID),
					General.ToString(_cellChl, ColumnTSID),
					General.ToString(_cellChl, ColumnChName),
					minute.ToString(),
					second.ToString(),
					delay.ToString(),
					General.ToString(_cellSch, ColumnUID),
					SafeFileName(General.ToString(_cellSch, ColumnTitle)),
					General.ToString(_cellDrv, ColumnName),
					General.ToDateTime(_cellSch, ColumnDate), myThumPath);

				// 終了時引数
				string strArgvEnd = ReplaceArgumentText(myEndArgv,
					Path.GetFileName(General.ToString(_cellDrv, ColumnDriver)),
					General.ToString(_cellChl, ColumnTuning),
					General.ToString(_cellChl, ColumnRemoconID),
					General.ToString(_cellChl, ColumnChannelID),
					General.ToString(_cellChl, ColumnSID),
					General.ToString(_cellChl, ColumnNID),
					General.ToString(_cellChl, ColumnTSID),
					General.ToString(_cellChl, ColumnChName),
					minute.ToString(),
					second.ToString(),
					delay.ToString(),
					General.ToString(_cellSch, ColumnUID),
					SafeFileName(General.ToString(_cellSch, ColumnTitle)),
					General.ToString(_cellDrv, ColumnName),
					General.ToDateTime(_cellSch, ColumnDate), myThumPath);

				// 録画開始準備
				try {
					// All recording parameters go to the RecorderMain constructor. If it throws,
					// the status is cleared and the count reserved above is given back, so the row
					// can be retried.
					new RecorderMain(General.ToString(_cellSch, ColumnUID),
						startTime, myRecExecPath,
						Path.GetDirectoryName(General.ToString(_cellDrv, ColumnDriver)), strArgv,
						General.ToString(_cellDrv, ColumnName), myPriority, mySpinup, mySpinupKill,
						myStartPath, myAppPath, strArgvStart, myStartPrio,
						myEndPath, myAppPath, strArgvEnd, myEndPrio);
				} catch (Exception e) {
					_cellSch[ColumnStatus.Index].Value = null;
					SubProcessCount(General.ToString(_cellDrv, ColumnIndex));
					General.OutputString(e.StackTrace, e.Message);
					return false;
				}

				// ログ
				string strU = General.ToString(_cellSch, ColumnTitle) + "の録画を" +
					General.ToString(_cellDrv, ColumnName) + "で準備しています";
				int log = General.ToInt32(_cellSch, ColumnLog);
				// LOG_IDF_LAGGED was set by CheckRecording, so late starts add the scheduled time,
				// the current time and the remaining minutes to the log line.
				if ((log & LOG_IDF_LAGGED) != 0) {
					strU += "★遅延しています。" +
						"時間経過 (" + General.ToString(_cellSch, ColumnDate) + " < " +
						DateTime.Now.ToString() + ") " + "残り" + _minute.ToString() + "分";
				}
				General.LogOut(2, strU);

				return true;
			} catch (Exception e) {
				General.OutputString(e.StackTrace, e.Message);
			}

			// 無事に録画できませんでとさ
			return false;
		}

		/// <summary>
		/// 統合ずれ調整
		/// </summary>
		/// <param name="_date"></param>
		/// <returns></returns>
		int RecordingShiftTime(DateTime _date) {
			// A shift of 0 disables the adjustment.
			if (myShiftTime == 0) {
				return 0;
			}

			int shift = 0;
			int sec = Math.Abs(myShiftTime);
			bool retry = true;
			// Keeps moving the date by myShiftTime while any existing recorder starts within
			// |myShiftTime| seconds (exclusive) of it. The scan restarts after every move.
			// Example: shift 10, recorder at 20:00:00, date 20:00:05: delta 5 conflicts, so the
			// date moves to 20:00:15; delta 15 does not conflict, so 10 is returned.
			while (retry) {
				// retry is cleared before each scan, so an exception during enumeration ends the
				// loop with the shift gathered so far.
				retry = false;
				try {
					// 全てのエンコードテーブル
					foreach (DictionaryEntry pair in General.GetRecorderTable()) {
						RecorderMain rm = (RecorderMain)pair.Value;
						TimeSpan delta = _date - rm.ToDateTime();

						// 規定の差があるか
						if (delta.TotalSeconds > -sec && delta.TotalSeconds < sec) {
							// 統合ずれ調整
							shift += myShiftTime;
							_date = _date.AddSeconds(myShiftTime);
							retry = true;
							break;
						}
					}
				} catch (Exception e) {
					General.OutputString(e.StackTrace, e.Message);
				}
			}

			return shift;
		}

		/// <summary>
		/// ファイル名に使用できない文字を変換
		/// </summary>
		/// <param name="_file">ファイル名</param>
		/// <returns></returns>
		string SafeFileName(string _file) {
			try {
				// 変換可能文字列
				string strChange = "";
				// Collects every character not allowed in file names and converts the whole string
				// to wide (full-width) forms. Backslash is then mapped to a full-width slash
				// explicitly.
				char[] charChange = System.IO.Path.GetInvalidFileNameChars();
				foreach (char ch in charChange) {
					strChange += ch;
				}
				strChange = Microsoft.VisualBasic.Strings.StrConv(strChange, Microsoft.VisualBasic.VbStrConv.Wide, 0x0411);
				strChange = strChange.Replace('\\', '／');

				// 利用できる文字に変換
				for (int i = 0; i < charChange.Length; ++i) {
					// Each invalid character is replaced by the character at the same index of the
					// wide string. This pairing depends on the conversion keeping the string
					// length.
					_file = _file.Replace(charChange[i], strChange[i]);
				}

				// 意味不明な文字列は_で代行
				foreach (char ch in charChange) {
					// Characters that had no wide form are still invalid after the first pass and
					// become '_'.
					_file = _file.Replace(ch, '_');
				}

				return _file;
			} catch (Exception e) {
				General.OutputString(e.StackTrace, e.Message);
			}

			// Any exception yields a fixed placeholder name rather than the unsafe input.
			return "_NAME_ERROR_";
		}

		/// <summary>
		/// 番組名からUIDを削除
		/// </summary>
		string RemoveUIDText(string _title) {
			try {
				// Removes every run of letters followed by digits, '_', digits, '_'. Example:
				// "abc12_34_Show" becomes "Show".
				System.Text.RegularExpressions.Regex re =
					new System.Text.RegularExpressions.Regex(@"[A-z]*[0-9]+_[0-9]+_",
					System.Text.RegularExpressions.RegexOptions.Singleline);

				return re.Replace(_title, "");
			} catch (Exception e) {
				General.OutputString(e.StackTrace, e.Message);
			}

			return _title;
		}
		string RemoveTvTitle(string _title) {
			try {
				// Removes a bracket pair holding at most one character. Example: "[N]Show" becomes
				// "Show", while "[ab]Show" is left as it is.
				System.Text.RegularExpressions.Regex re =
					new System.Text.RegularExpressions.Regex(@"\[.?\]",
					System.Text.RegularExpressions.RegexOptions.Singleline);

				return re.Replace(_title, "");
			} catch (Exception e) {
				General.OutputString(e.StackTrace, e.Message);
			}

			return _title;
		}
		/// <summary>
		/// ファイルを指定したディレクトリに移動
		/// </summary>
		/// <param name="_path"></param>
		void RecMoveTitle(string _uid, string _path, string _title) {
			try {
				// An empty move path turns moving off.
				if (myMovePath == "") {
					return;
				}
				// Only UIDs of exactly 11 characters starting with "rec" or "iepg" are moved.
				// NewScheduleItem produces "rec" plus 8 characters, which passes.
				if (_uid.Length != 11 || _uid.Substring(0, 3) != "rec") {
					if (_uid.Length != 11 || _uid.Substring(0, 4) != "iepg") {
						return;
					}
				}
				if (File.Exists(_path) == false) {
					return;
				}

				// 移動先のファイル名
				string strMovePath = myMovePath;
				// Adds a trailing backslash so the title is appended as a file inside the folder.
				if (strMovePath.Substring(strMovePath.Length - 1) != "\\") {
					strMovePath += '\\';
				}
				strMovePath += SafeFileName(RemoveUIDText(_title));

				// 移動先のファイルの存在確認
				string strExt = Path.GetExtension(_path);
				// Name clashes are resolved by numbering. Example: if Show.ts and Show(1).ts
				// exist, the target becomes Show(2).ts.
				if (File.Exists(strMovePath + strExt)) {
					int count = 1;
					string str = strMovePath + "(" + count.ToString() + ")" + strExt;
					while (File.Exists(str)) {
						count++;
						str = strMovePath + "(" + count.ToString() + ")" + strExt;
					}
					strMovePath = str;
				} else {
					strMovePath += strExt;
				}

				// 移動
				File.Move(_path, strMovePath);
				
			} catch(Exception e) {
				// Failures, including the move itself, are only logged. The recorded file stays
				// where it was.
				General.OutputString(e.StackTrace, e.Message);
			}
		}

		/// <summary>
		/// 新規予約録画の追加
		/// </summary>
		void NewScheduleItem() {
			ScheduleFormItem frmItem = SchFormItemWindow();
			// The UID is "rec" plus the first 8 characters of a random file name, 11 characters in
			// all, which matches the format RecMoveTitle accepts.
			string rnd = "rec" + Path.GetRandomFileName().Split('.')[0].Substring(0, 8);
			// New items default to starting 5 minutes from now, with a length of 30 minutes.
			frmItem.UpdateItems(rnd, "", "", General.PureTime(DateTime.Now.AddMinutes(5)), 30);
		}

		/// <summary>
		/// 予約録画の編集
		/// </summary>
		void EditScheduleItem() {
			// Edits only the first selected row.
			if (dataGridViewSchedule.SelectedRows.Count < 1) {
				return;
			}

			DataGridViewCellCollection cell = dataGridViewSchedule.SelectedRows[0].Cells;
			ScheduleFormItem frmItem = SchFormItemWindow();
			frmItem.UpdateItems(General.ToString(cell, ColumnUID),
				General.ToString(cell, ColumnRecChannel),
				General.ToString(cell, ColumnTitle),
				General.ToDateTime(cell, ColumnDate),
				General.ToInt32(cell, ColumnLength));
		}

		/// <summary>
		/// 予約録画の削除
		/// </summary>
		void DeleteScheduleItem() {
			// Indexes are copied before deleting, then processed from highest to lowest. If each
			// call removes a row, the lower indexes still to be deleted stay valid.
			List<int> indexes = new List<int>();

			// 先に保管
			foreach (DataGridViewRow cell in dataGridViewSchedule.SelectedRows) {
				indexes.Add(cell.Index);
			}

			// 並び替え
			indexes.Sort();
			indexes.Reverse();

			// 一つずつ削除
			foreach (int i in indexes) {
				DelScheduleUpdate(i);
			}
		}

		/// <summary>
		/// デフォルトの引数
		/// </summary>
		/// <returns></returns>
		string DefaultArgvText() {
			return "/d \"{driver}\" /chspace {chsp} /sid {sid} /nid {nid} " +
				"/tsid {tsid} /rec /silent /recexit /recduration {second}";
		}

		/// <summary>
		/// 新規チューナー付加の追加
		/// </summary>
		void NewScheduleDriver() {
			ScheduleFormDriver frmDriver = SchFormDriverWindow();
			// -1 marks a new driver. 1 is the default process capacity and 5 the default
			// start-ahead in seconds, matching the argument order used in EditScheduleDriver.
			frmDriver.UpdateItems(-1, "", "", 1, 5, "", DefaultArgvText(),
				Path.GetDirectoryName(textBoxRecPath.Text));
		}

		/// <summary>
		/// 選択しているチューナーの付加
		/// </summary>
		void EditScheduleDriver() {
			if (dataGridViewDriver.SelectedRows.Count < 1) {
				return;
			}

			DataGridViewCellCollection cell = dataGridViewDriver.SelectedRows[0].Cells;
			ScheduleFormDriver frmDriver = SchFormDriverWindow();
			frmDriver.UpdateItems(dataGridViewDriver.SelectedRows[0].Index,
				General.ToString(cell, ColumnName),
				General.ToString(cell, ColumnDriver),
				General.ToInt32(cell, ColumnProcess),
				General.ToInt32(cell, ColumnAhead),
				General.ToString(cell, ColumnChannel),
				General.ToString(cell, ColumnArgument),
				Path.GetDirectoryName(textBoxRecPath.Text));
		}

		/// <summary>
		/// チューナー付加の削除
		/// </summary>
		void DeleteScheduleDriver() {
			// Same collect-then-descending deletion as DeleteScheduleItem.
			List<int> indexes = new List<int>();

			// 先に保管
			foreach (DataGridViewRow cell in dataGridViewDriver.SelectedRows) {
				indexes.Add(cell.Index);
			}

			// 並び替え
			indexes.Sort();
			indexes.Reverse();

			// 一つずつ削除
			foreach (int i in indexes) {
				DelDriverUpdate(i);
			}
		}

		/// <summary>
		/// パブリックメソッド
		/// </summary>
		/// <returns></returns>
		public static ScheduleForm GetInstance() {
			// Lazily creates the single form. Show creates the window and Visible = false hides it
			// right away.
			if (mySchForm == null) {
				mySchForm = new ScheduleForm();
				mySchForm.Show();
				mySchForm.Visible = false;
			}
			return mySchForm;
		}
		/// <summary>
		/// Hides, closes and disposes the form, then clears the field so the next GetInstance
		/// builds a new one.
		/// </summary>
		public static void DelInstance() {
			if (mySchForm == null) {
				return;
			}
			mySchForm.Visible = false;
			mySchForm.Close();
			mySchForm.Dispose();
			mySchForm = null;
		}

		internal void Initialize() {
			string execDir = Path.GetDirectoryName(
				System.Diagnostics.Process.GetCurrentProcess().MainModule.FileName);
			string localpath = Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData);


			// アプリケーションのパス
			myAppPath = Path.Combine(localpath, "magicAnime");
			// The data folder name includes an MD5 of the executable's folder, so copies installed
			// in different folders keep separate settings.
			myAppPath = Path.Combine(myAppPath, "RecTestSched_" + General.ToMd5(execDir));
			myAppPath += "\\";

			// サムネイル保存先のパス
			string exeName = Path.Combine(execDir, "mAgicAnime.exe");
			myThumPath = Path.Combine(localpath, "magicAnime");
			// The thumbnail folder is derived the same way, from an MD5 of the uppercased path of
			// an executable expected in the same folder.
			myThumPath = Path.Combine(myThumPath, "mAgicAnime_data_" + General.ToMd5(exeName.ToUpper())); ;
			myThumPath = Path.Combine(myThumPath, "Thumbnails");
			myThumPath += "\\";

			// フォームの名前
			AssemblyName asmName = Assembly.GetExecutingAssembly().GetName();
			this.Text = "RecTest Scheduler for mAgicAnime.NET  Ver." +
				asmName.Version.Major + "." + asmName.Version.Minor + asmName.Version.Build;

			// バージョンタグ
			labelVersion.Text = "Version " +
				asmName.Version.Major + "." + asmName.Version.Minor + asmName.Version.Build;
			labelVersion.AutoSize = true;
			// AutoSize is set first so Width reflects the text before the label is centred in the
			// tab page.
			labelVersion.Left = (tabPageVersion.Width - labelVersion.Width) / 2;

			// トレイ
			notifyIconRec.Text = "RecTest Scheduler for mAgicAnime.NET";

			// 初期化
			ConvertVersion(execDir, myAppPath);
			dataGridViewDriver.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
			dataGridViewChannel.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
			dataGridViewSchedule.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
			DefaultOption();
			DefaultComboBox();

			// 読み込み
			if (LoadingConfig()) {
				this.Visible = false;
				base.Show();
				this.Visible = false;
				this.Close();
				return;
			}
		}
		/// <summary>
		/// Saves config and schedule before closing the other windows.
		/// </summary>
		void Release() {
			ExportConfig();
			ExportSchedule();

			OnCloseAllWindow();
		}

		/// <summary>
		/// メジャーバージョンアップ用の処理
		/// </summary>
		/// <param name="_execDir">実行ディレクトリ</param>
		/// <param name="_appDir">アプリデータディレクトリ</param>
		void ConvertVersion(string _execDir, string _appDir) {
			try {
				//パスを作成する
				if (Directory.Exists(_appDir) == false) {
					Directory.CreateDirectory(_appDir);

					// 再作成
					string str = ";The following exe file refers to this directory. " + Environment.NewLine +
						_execDir + Environment.NewLine;
					File.WriteAllText(Path.Combine(_appDir, "refer.txt"), str);
				}

				// Moves the config and schedule files and their .bak copies from the executable
				// folder into the data folder.
				General.Move(_execDir, _appDir, @"RecTestConfig.xml");
				General.Move(_execDir, _appDir, @"RecTestSchedule.xml");
				General.Move(_execDir, _appDir, @"RecTestConfig.xml.bak");
				General.Move(_execDir, _appDir, @"RecTestSchedule.xml.bak");
			} catch (Exception e) {
				General.OutputString(e.StackTrace, e.Message);
			}
		}

		/// <summary>
		/// 使用中のリソースをすべてクリーンアップします。
		/// </summary>
		/// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
		protected override void Dispose(bool disposing) {
			// Standard designer pattern: the component container is disposed only on explicit
			// disposal.
			if (disposing && (components != null)) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}
	}
}
