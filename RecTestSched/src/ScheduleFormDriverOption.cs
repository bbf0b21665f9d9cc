/*
 * Edits one driver argument line in a single text box. On load the box is filled either from a
 * stored switch and its options or from a line passed in. On OK, the form either hands the trimmed
 * line to the profile page or splits it into switches and sends each one to the driver form
 * through UpdateArgs. Context menu items put switch templates or macro placeholders at the caret
 * through insertInText. Which OK path runs depends on the constructor, because only the
 * profile-page constructor sets myProfilePage.
 */
using System;
using System.Windows.Forms;

namespace RecTestSched {
	public partial class ScheduleFormDriverOption : Form
	{
		/// <summary>
		/// When this is null, myProfilePage must be set, because Load then centers on the page's
		/// top-level control instead.
		/// </summary>
		private ScheduleFormDriver myDriverForm;
		/// <summary>
		/// After OK sends the first switch, this becomes -1, so only that first switch is sent with
		/// the index passed in.
		/// </summary>
		private int myDriverIndex;
		private string myArgv;
		private string myOpts;
		private RecTestSchedProfilePage myProfilePage;
		/// <summary>
		/// Starts empty, so the driver-form constructor shows a blank box when no switch is stored.
		/// </summary>
		private string myLine = "";

		public ScheduleFormDriverOption(ScheduleFormDriver _parent, int _index, string _argv, string _opts)
		{
			myDriverForm = _parent;
			myDriverIndex = _index;

			myArgv = _argv;
			myOpts = _opts;

			// UIを設定する
			this.InitializeComponent();
			// Mono's text box carries a menu of its own that would hide the switch and macro menu.
			this.textBoxArgv.ContextMenu = null;
		}

		/// <summary>
		/// Opened from the profile page: it shows the page's whole argument line and hands the edited
		/// line back to the page.
		/// </summary>
		public ScheduleFormDriverOption(ScheduleFormDriver _parent, RecTestSchedProfilePage _page, Form _unused, int _index, string _argv, string _opts, string _line)
			: this(_parent, _index, _argv, _opts)
		{
			myProfilePage = _page;
			myLine = _line;
		}

		private void ScheduleFormDriverOption_Load(object sender, EventArgs e)
		{
			// ドライバフォームの中央座標へ移動する
			Control tmpOwner = (myDriverForm != null) ? (Control)myDriverForm : myProfilePage.TopLevelControl;
			// Centering uses integer division. For example, with an owner Top of 100, an owner
			// Height of 400 and a Height of 100, Top = 100 + (400 - 100) / 2 = 250. An owner
			// smaller than this form gives a position above or left of the owner.
			this.Top = tmpOwner.Top + ((tmpOwner.Height - this.Height) / 2);
			this.Left = tmpOwner.Left + ((tmpOwner.Width - this.Width) / 2);

			if (myArgv != "") {
				// The stored switch and its options are shown as one "/switch options" line. When
				// the switch is empty, the box shows the line handed in, blank from the driver form.
				textBoxArgv.Text = "/" + myArgv + " " + myOpts;
			}
			else {
				textBoxArgv.Text = myLine;
			}
		}

		private void buttonCancel_Click(object sender, EventArgs e)
		{
			// 画面を閉じる
			this.Close();
		}

		private void buttonOK_Click(object sender, EventArgs e)
		{
			// On the profile-page path the whole line goes back unsplit, and the driver form is
			// never called.
			if (myProfilePage != null) {
				myProfilePage.OnUpdateArgs(this.textBoxArgv.Text.Trim());
				this.Close();
				return;
			}

			// Splitting on each '/' that starts a switch yields one piece per switch plus a
			// leading empty piece. For example, "/ch 5 /rec" becomes "", "ch 5", "rec".
			string[] args = System.Text.RegularExpressions.Regex.Split(this.textBoxArgv.Text.Trim(), @"(?:^|\s)/");

			foreach (string arg in args) {
				// Splitting on single spaces leaves empty pieces where spaces repeat. For example,
				// "ch  5" gives "ch", "", "5", and the loop below rebuilds "  5", which trims to
				// "5".
				string[] argOpts = arg.Trim().Split(' ');

				if (argOpts.Length >= 1) {
					string tmpArg = argOpts[0].Trim();

					// A piece is sent on only when General.IsNullOrBlank returns false for its
					// switch name.
					if (!General.IsNullOrBlank(tmpArg)) {
						string tmpOpt = "";

						// Each remaining piece is re-joined with one space, so spacing inside the
						// options survives and only the ends are trimmed.
						for(int i = 1; i < argOpts.Length; i++) {
							tmpOpt = tmpOpt + " " + argOpts[i];
						}

						myDriverForm.UpdateArgs(myDriverIndex, tmpArg, tmpOpt.Trim());
						myDriverIndex = -1;
					}
				}
			}

			// 画面を閉じる
			this.Close();
		}

		#region 文字列チェック

		private void buttonArgCheck_Click(object sender, EventArgs e)
		{
			// The text is checked untrimmed, exactly as typed.
			ScheduleForm.GetInstance().OnCheckArgumentText(this.textBoxArgv.Text, "[ドライバ]", "[ドライバ名]");
		}
		#endregion

		#region コンテキストメニュー

		/// <summary>
		/// This inserts at the caret. When General.IsNullOrBlank returns true for the current text,
		/// the whole text is replaced instead.
		/// </summary>
		private void insertInText(string _text, bool _argv) {
			// A blank box gets the text as it is, with no leading or trailing space added.
			if (General.IsNullOrBlank(this.textBoxArgv.Text)) {
				this.textBoxArgv.Text = _text;
			}
			else {
				int selectionStart = this.textBoxArgv.SelectionStart;

				// Only switches get a separating space before them, and only when the caret is not
				// at the start and the preceding character is not a space. Macros attach directly
				// to the text before them.
				if (_argv && selectionStart != 0) {
					if (this.textBoxArgv.Text[selectionStart - 1] != ' ') {
						_text = " " + _text;
					}
				}

				// A trailing space is always added. For example, with the text "/rec", the caret
				// at 4 and "/ch {ch}" inserted, the text becomes "/rec /ch {ch} ", and the caret
				// moves to 4 + 10 = 14.
				_text = _text + " ";

				string tmp = "";
				if (selectionStart != 0) {
					tmp = this.textBoxArgv.Text.Substring(0, selectionStart);
				}
				tmp = tmp + _text;
				if (selectionStart < this.textBoxArgv.Text.Length) {
					tmp = tmp + this.textBoxArgv.Text.Substring(selectionStart);
				}
				this.textBoxArgv.Text = tmp;
				// The caret lands after the trailing space, so the next insertion continues from
				// there.
				this.textBoxArgv.SelectionStart = selectionStart + _text.Length;
			}
		}

		private void dToolStripMenuItem_Click(object sender, EventArgs e) {
			// Unlike the other templates, the driver placeholder is wrapped in double quotes.
			insertInText("/d \"{driver}\"", true);
		}

		private void chToolStripMenuItem_Click(object sender, EventArgs e)
		{
			insertInText("/ch {ch}", true);
		}

		private void chspaceToolStripMenuItem_Click(object sender, EventArgs e)
		{
			insertInText("/chspace {chsp}", true);
		}

		private void rchToolStripMenuItem_Click(object sender, EventArgs e) {
			insertInText("/rch {rch}", true);
		}
		
		private void sidToolStripMenuItem_Click(object sender, EventArgs e)
		{
			insertInText("/sid {sid}", true);
		}

		private void nidToolStripMenuItem_Click(object sender, EventArgs e)
		{
			insertInText("/nid {nid}", true);
		}

		private void tsidToolStripMenuItem_Click(object sender, EventArgs e)
		{
			insertInText("/tsid {tsid}", true);
		}

		private void recToolStripMenuItem_Click(object sender, EventArgs e)
		{
			insertInText("/rec", true);
		}

		private void recdelayToolStripMenuItem_Click(object sender, EventArgs e)
		{
			// The delay switch takes the {delay} macro.
			insertInText("/recdelay {delay}", true);
		}

		private void recdurationToolStripMenuItem_Click(object sender, EventArgs e)
		{
			// The duration switch takes the seconds macro, not {minutes}.
			insertInText("/recduration {second}", true);
		}

		private void rec1segToolStripMenuItem_Click(object sender, EventArgs e)
		{
			insertInText("/rec1seg", true);
		}

		private void reccurserviceToolStripMenuItem_Click(object sender, EventArgs e)
		{
			insertInText("/reccurservice", true);
		}

		private void recexitToolStripMenuItem_Click(object sender, EventArgs e)
		{
			insertInText("/recexit", true);
		}

		private void noviewToolStripMenuItem_Click(object sender, EventArgs e) {
			insertInText("/noview", true);
		}

		private void muteToolStripMenuItem_Click(object sender, EventArgs e) {
			insertInText("/mute", true);
		}

		private void nodshowToolStripMenuItem_Click(object sender, EventArgs e)
		{
			insertInText("/nodshow", true);
		}

		private void trayToolStripMenuItem_Click(object sender, EventArgs e) {
			insertInText("/tray", true);
		}

		private void minToolStripMenuItem_Click(object sender, EventArgs e)
		{
			insertInText("/min", true);
		}

		private void silentToolStripMenuItem_Click(object sender, EventArgs e)
		{
			insertInText("/silent", true);
		}

		private void logToolStripMenuItem_Click(object sender, EventArgs e)
		{
			insertInText("/log", true);
		}

		// マクロ

		private void driverArgvOptToolStripMenuItem_Click(object sender, EventArgs e)
		{
			// Macro items pass false, so no space is added before the placeholder, only after it.
			insertInText("{driver}", false);
		}

		private void chspArgvOptToolStripMenuItem_Click(object sender, EventArgs e)
		{
			insertInText("{chsp}", false);
		}

		private void rchArgvOptToolStripMenuItem_Click(object sender, EventArgs e) {
			insertInText("{rch}", false);
		}

		/// <summary>
		/// The designer wires the channel macro item to this handler name.
		/// </summary>
		private void chArgvOptToolStripMenuItem_Click_1(object sender, EventArgs e) {
			insertInText("{ch}", false);
		}

		private void sidArgvOptToolStripMenuItem_Click(object sender, EventArgs e)
		{
			insertInText("{sid}", false);
		}

		private void nidArgvOptToolStripMenuItem_Click(object sender, EventArgs e)
		{
			insertInText("{nid}", false);
		}

		private void tsidArgvOptToolStripMenuItem_Click(object sender, EventArgs e)
		{
			insertInText("{tsid}", false);
		}

		private void stationArgvOptToolStripMenuItem_Click(object sender, EventArgs e)
		{
			insertInText("{station}", false);
		}

		private void secondArgvOptToolStripMenuItem_Click(object sender, EventArgs e)
		{
			insertInText("{second}", false);
		}

		private void minutesArgvOptToolStripMenuItem_Click(object sender, EventArgs e)
		{
			insertInText("{minutes}", false);
		}

		private void delayArgvOptToolStripMenuItem_Click(object sender, EventArgs e)
		{
			insertInText("{delay}", false);
		}

		private void uidArgvOptToolStripMenuItem_Click(object sender, EventArgs e)
		{
			insertInText("{uid}", false);
		}

		private void titleArgvOptToolStripMenuItem_Click(object sender, EventArgs e)
		{
			insertInText("{title}", false);
		}

		private void didArgvOptToolStripMenuItem_Click(object sender, EventArgs e)
		{
			insertInText("{did}", false);
		}

		private void dateArgvOptToolStripMenuItem_Click(object sender, EventArgs e) {
			insertInText("{date}", false);
		}

		private void timeArgvOptToolStripMenuItem_Click(object sender, EventArgs e) {
			insertInText("{time}", false);
		}

		private void thumbArgvOptToolStripMenuItem_Click(object sender, EventArgs e) {
			// Like every macro item, this inserts the bare placeholder followed by a single space.
			insertInText("{thumb}", false);
		}
		#endregion

	}
}
