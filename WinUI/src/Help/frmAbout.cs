/*
 * A fixed-size dialog that shows the program's name and a version line, which Load builds from
 * Config.VersionNumber. Its one button is both the accept and the cancel button, so Enter and Esc
 * both close it.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Core.Common;
using Janus.Windows.EditControls;

namespace WinUI.Help
{
	/// <summary>The program's name and version.</summary>
	public class frmAbout : Form
	{
		private Label lblName;
		private Label lblVersion;
		private UIButton btnOK;

		private Container components = null;

		public frmAbout()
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
			lblName = new Label();
			lblVersion = new Label();
			btnOK = new UIButton();
			SuspendLayout();
			// lblName
			lblName.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Bold);
			lblName.Location = new Point(8, 16);
			lblName.Name = "lblName";
			lblName.Size = new Size(248, 24);
			lblName.Text = "BiblePro Bible Software";
			// lblVersion
			lblVersion.Location = new Point(8, 48);
			lblVersion.Name = "lblVersion";
			lblVersion.Size = new Size(248, 20);
			lblVersion.Text = "Version";
			// btnOK
			btnOK.DialogResult = DialogResult.OK;
			btnOK.Location = new Point(180, 80);
			btnOK.Name = "btnOK";
			btnOK.Size = new Size(76, 23);
			btnOK.TabIndex = 0;
			btnOK.Text = "OK";
			// frmAbout
			AcceptButton = btnOK;
			CancelButton = btnOK;
			ClientSize = new Size(264, 112);
			Controls.AddRange(new Control[] { lblName, lblVersion, btnOK });
			FormBorderStyle = FormBorderStyle.FixedDialog;
			MaximizeBox = false;
			MinimizeBox = false;
			Name = "frmAbout";
			StartPosition = FormStartPosition.CenterParent;
			Text = "About";
			Load += frmAbout_Load;
			ResumeLayout(false);
		}
		#endregion

		private void frmAbout_Load(object sender, System.EventArgs e)
		{
			// Replaces the designer's placeholder text.
			lblVersion.Text = "Version " + Config.VersionNumber;
		}
	}
}
