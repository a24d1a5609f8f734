/*
 * A fixed-size dialog that states the version in use, read from Config.VersionNumber at load. The
 * Download button opens the download page through GeneralTools.InternetRun and then closes the
 * form. Enter triggers Download and Esc triggers Close.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Core.Common;
using Janus.Windows.EditControls;

namespace WinUI.Help
{
	/// <summary>Shows the version in use and, on request, opens the site's download page.</summary>
	public class frmUpdateCheck : Form
	{
		private Label lblVersion;
		private UIButton btnDownload;
		private UIButton btnClose;

		private Container components = null;

		public frmUpdateCheck()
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
			lblVersion = new Label();
			btnDownload = new UIButton();
			btnClose = new UIButton();
			SuspendLayout();
			// lblVersion
			lblVersion.Location = new Point(8, 16);
			lblVersion.Name = "lblVersion";
			lblVersion.Size = new Size(280, 40);
			lblVersion.Text = "You are using version";
			// btnDownload
			btnDownload.Location = new Point(8, 64);
			btnDownload.Name = "btnDownload";
			btnDownload.Size = new Size(192, 23);
			btnDownload.TabIndex = 0;
			btnDownload.Text = "Get the latest version";
			btnDownload.ToolTipText = "Opens the download page";
			btnDownload.Click += btnDownload_Click;
			// btnClose
			btnClose.DialogResult = DialogResult.Cancel;
			btnClose.Location = new Point(212, 64);
			btnClose.Name = "btnClose";
			btnClose.Size = new Size(76, 23);
			btnClose.TabIndex = 1;
			btnClose.Text = "Close";
			// frmUpdateCheck
			AcceptButton = btnDownload;
			CancelButton = btnClose;
			ClientSize = new Size(296, 96);
			Controls.AddRange(new Control[] { lblVersion, btnDownload, btnClose });
			FormBorderStyle = FormBorderStyle.FixedDialog;
			MaximizeBox = false;
			MinimizeBox = false;
			Name = "frmUpdateCheck";
			StartPosition = FormStartPosition.CenterParent;
			Text = "Check for Updates";
			Load += frmUpdateCheck_Load;
			ResumeLayout(false);
		}
		#endregion

		private void frmUpdateCheck_Load(object sender, System.EventArgs e)
		{
			// The "\n" splits the text over two lines, and the 40-pixel label height fits both.
			lblVersion.Text = "You are using version " + Config.VersionNumber + ".\nThe download page has the latest version.";
		}

		private void btnDownload_Click(object sender, System.EventArgs e)
		{
			GeneralTools.InternetRun("http://www.evbelix.example/default.aspx?UC=Download");
			// Closes once the page has been handed off.
			Close();
		}
	}
}
