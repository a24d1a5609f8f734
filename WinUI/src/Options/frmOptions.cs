/*
 * Edits the display preferences held in Preferences.Instance. Load fills the four style lists and
 * sets every control from the stored values. OK writes the values back, saves them, asks the main
 * window to redraw, then closes the form; Cancel closes it without writing anything. Each combo
 * index is cast straight to or from its enum, so the list order must match the enum values.
 * ParentFormToControl must be set before OK is pressed.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Core.Common;
using Janus.Windows.EditControls;
using Janus.Windows.UI;
using Janus.Windows.UI.Dock;
using Janus.Windows.UI.Tab;

namespace WinUI.Options
{
	/// <summary>The preferences the main window reads; OK saves them and refreshes the main window.</summary>
	public class frmOptions : Form
	{
		private Label lblChapterDisplay;
		private Label lblTabStyle;
		private Label lblPanelStyle;
		private Label lblBarStyle;
		private Label lblFontSize;
		private UIComboBox cboChapterDisplay;
		private UIComboBox cboTabStyle;
		private UIComboBox cboPanelStyle;
		private UIComboBox cboBarStyle;
		private NumericUpDown nudFontSize;
		private CheckBox chkPlusMinus;
		private CheckBox chkHoverPopups;
		private UIButton btnOK;
		private UIButton btnCancel;

		/// <summary>The main window, refreshed after the preferences are saved.</summary>
		public MainForm ParentFormToControl;

		private Container components = null;

		public frmOptions()
		{
			InitializeComponent();
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
				components.Dispose();
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code

		private void InitializeComponent()
		{
			lblChapterDisplay = new Label();
			lblTabStyle = new Label();
			lblPanelStyle = new Label();
			lblBarStyle = new Label();
			lblFontSize = new Label();
			cboChapterDisplay = new UIComboBox();
			cboTabStyle = new UIComboBox();
			cboPanelStyle = new UIComboBox();
			cboBarStyle = new UIComboBox();
			nudFontSize = new NumericUpDown();
			chkPlusMinus = new CheckBox();
			chkHoverPopups = new CheckBox();
			btnOK = new UIButton();
			btnCancel = new UIButton();
			SuspendLayout();
			// lblChapterDisplay
			lblChapterDisplay.Location = new Point(8, 24);
			lblChapterDisplay.Name = "lblChapterDisplay";
			lblChapterDisplay.Size = new Size(120, 20);
			lblChapterDisplay.Text = "Show chapters as:";
			// cboChapterDisplay
			cboChapterDisplay.DropDownStyle = ComboBoxStyle.DropDownList;
			cboChapterDisplay.Location = new Point(136, 20);
			cboChapterDisplay.Name = "cboChapterDisplay";
			cboChapterDisplay.Size = new Size(168, 21);
			cboChapterDisplay.TabIndex = 0;
			// lblFontSize
			lblFontSize.Location = new Point(8, 52);
			lblFontSize.Name = "lblFontSize";
			lblFontSize.Size = new Size(120, 20);
			lblFontSize.Text = "Text size (points):";
			// nudFontSize
			nudFontSize.Location = new Point(136, 48);
			nudFontSize.Maximum = 40;
			nudFontSize.Minimum = 6;
			nudFontSize.Name = "nudFontSize";
			nudFontSize.Size = new Size(64, 20);
			nudFontSize.TabIndex = 1;
			nudFontSize.Value = 12;
			// chkPlusMinus
			chkPlusMinus.Location = new Point(8, 76);
			chkPlusMinus.Name = "chkPlusMinus";
			chkPlusMinus.Size = new Size(296, 20);
			chkPlusMinus.TabIndex = 2;
			chkPlusMinus.Text = "Show plus/minus signs in the trees";
			// chkHoverPopups
			chkHoverPopups.Location = new Point(8, 100);
			chkHoverPopups.Name = "chkHoverPopups";
			chkHoverPopups.Size = new Size(296, 20);
			chkHoverPopups.TabIndex = 3;
			chkHoverPopups.Text = "Show yellow pop-ups over verse links";
			// lblTabStyle
			lblTabStyle.Location = new Point(8, 132);
			lblTabStyle.Name = "lblTabStyle";
			lblTabStyle.Size = new Size(120, 20);
			lblTabStyle.Text = "Tab style:";
			// cboTabStyle
			cboTabStyle.DropDownStyle = ComboBoxStyle.DropDownList;
			cboTabStyle.Location = new Point(136, 128);
			cboTabStyle.Name = "cboTabStyle";
			cboTabStyle.Size = new Size(168, 21);
			cboTabStyle.TabIndex = 4;
			// lblPanelStyle
			lblPanelStyle.Location = new Point(8, 160);
			lblPanelStyle.Name = "lblPanelStyle";
			lblPanelStyle.Size = new Size(120, 20);
			lblPanelStyle.Text = "Panel style:";
			// cboPanelStyle
			cboPanelStyle.DropDownStyle = ComboBoxStyle.DropDownList;
			cboPanelStyle.Location = new Point(136, 156);
			cboPanelStyle.Name = "cboPanelStyle";
			cboPanelStyle.Size = new Size(168, 21);
			cboPanelStyle.TabIndex = 5;
			// lblBarStyle
			lblBarStyle.Location = new Point(8, 188);
			lblBarStyle.Name = "lblBarStyle";
			lblBarStyle.Size = new Size(120, 20);
			lblBarStyle.Text = "Menu style:";
			// cboBarStyle
			cboBarStyle.DropDownStyle = ComboBoxStyle.DropDownList;
			cboBarStyle.Location = new Point(136, 184);
			cboBarStyle.Name = "cboBarStyle";
			cboBarStyle.Size = new Size(168, 21);
			cboBarStyle.TabIndex = 6;
			// btnOK
			btnOK.Location = new Point(168, 216);
			btnOK.Name = "btnOK";
			btnOK.Size = new Size(76, 23);
			btnOK.TabIndex = 1;
			btnOK.Text = "OK";
			btnOK.Click += btnOK_Click;
			// btnCancel
			btnCancel.DialogResult = DialogResult.Cancel;
			btnCancel.Location = new Point(252, 216);
			btnCancel.Name = "btnCancel";
			btnCancel.Size = new Size(76, 23);
			btnCancel.TabIndex = 2;
			btnCancel.Text = "Cancel";
			// frmOptions
			AcceptButton = btnOK;
			CancelButton = btnCancel;
			ClientSize = new Size(336, 248);
			Controls.AddRange(new Control[] { lblChapterDisplay, cboChapterDisplay, lblFontSize, nudFontSize, chkPlusMinus, chkHoverPopups, lblTabStyle, cboTabStyle, lblPanelStyle, cboPanelStyle, lblBarStyle, cboBarStyle, btnOK, btnCancel });
			FormBorderStyle = FormBorderStyle.FixedDialog;
			MaximizeBox = false;
			MinimizeBox = false;
			Name = "frmOptions";
			StartPosition = FormStartPosition.CenterParent;
			Text = "Options";
			Load += frmOptions_Load;
			ResumeLayout(false);
		}
		#endregion

		private void frmOptions_Load(object sender, System.EventArgs e)
		{
			Preferences pref = Preferences.Instance;
			// Added in this order so index 0 and 1 map to these two values; OK casts the index
			// back.
			cboChapterDisplay.Items.Add(ChapterDisplayType.OneVersePerRow, "One verse a line");
			cboChapterDisplay.Items.Add(ChapterDisplayType.SingleLineText, "One paragraph");
			cboTabStyle.DataSource = Enum.GetValues(typeof(TabVisualStyle));
			cboPanelStyle.DataSource = Enum.GetValues(typeof(PanelVisualStyle));
			cboBarStyle.DataSource = Enum.GetValues(typeof(VisualStyle));
			// Each list holds its enum's values in order, so an index is a value.
			cboChapterDisplay.SelectedIndex = (int)pref.ChapterDisplayType;
			cboTabStyle.SelectedIndex = (int)pref.TabVisualStyle;
			cboPanelStyle.SelectedIndex = (int)pref.PanelVisualStyle;
			cboBarStyle.SelectedIndex = (int)pref.VisualStyle;
			// The control accepts only 6 to 40, so a stored size outside that range cannot be set
			// here.
			nudFontSize.Value = pref.FontSize;
			chkPlusMinus.Checked = pref.ShowPlusMinusInTreeviews;
			chkHoverPopups.Checked = pref.ShowYellowHoverPopups;
		}

		private void btnOK_Click(object sender, System.EventArgs e)
		{
			Preferences pref = Preferences.Instance;
			pref.ChapterDisplayType = (ChapterDisplayType)cboChapterDisplay.SelectedIndex;
			pref.TabVisualStyle = (TabVisualStyle)cboTabStyle.SelectedIndex;
			pref.PanelVisualStyle = (PanelVisualStyle)cboPanelStyle.SelectedIndex;
			pref.VisualStyle = (VisualStyle)cboBarStyle.SelectedIndex;
			// The control holds a decimal, and the stored size is an int.
			pref.FontSize = (int)nudFontSize.Value;
			pref.ShowPlusMinusInTreeviews = chkPlusMinus.Checked;
			pref.ShowYellowHoverPopups = chkHoverPopups.Checked;
			// Saved first, then the main window is refreshed.
			pref.SaveChanges();
			ParentFormToControl.RefreshMainFormWithNewPreferences();
			Close();
		}
	}
}
