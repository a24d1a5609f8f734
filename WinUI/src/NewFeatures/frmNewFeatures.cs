/*
 * A fixed-size notice centred on the screen, with a link label that opens the add-on's web page
 * through GeneralTools.InternetRun. The OK button is both the accept and the cancel button, so
 * Enter and Esc close the notice. The form has no load step.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Core.Common;
using Janus.Windows.EditControls;

namespace WinUI.NewFeatures
{
	/// <summary>Tells of the InterFaith add-on, with a link to get it.</summary>
	public class frmNewFeatures : Form
	{
		private Label lblMessage;
		private LinkLabel llGet;
		private UIButton btnOK;

		private Container components = null;

		public frmNewFeatures()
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
			lblMessage = new Label();
			llGet = new LinkLabel();
			btnOK = new UIButton();
			SuspendLayout();
			// lblMessage
			lblMessage.Location = new Point(8, 8);
			lblMessage.Name = "lblMessage";
			lblMessage.Size = new Size(280, 56);
			lblMessage.Text = "New: the InterFaith add-on. Once it is installed, open it from the Tools menu.";
			// llGet
			llGet.Location = new Point(8, 72);
			llGet.Name = "llGet";
			llGet.Size = new Size(180, 20);
			llGet.TabIndex = 1;
			llGet.TabStop = true;
			llGet.Text = "Get InterFaith";
			llGet.LinkClicked += llGet_LinkClicked;
			// btnOK
			btnOK.DialogResult = DialogResult.OK;
			btnOK.Location = new Point(212, 72);
			btnOK.Name = "btnOK";
			btnOK.Size = new Size(76, 23);
			btnOK.TabIndex = 0;
			btnOK.Text = "OK";
			// frmNewFeatures
			AcceptButton = btnOK;
			CancelButton = btnOK;
			ClientSize = new Size(296, 104);
			Controls.AddRange(new Control[] { lblMessage, llGet, btnOK });
			FormBorderStyle = FormBorderStyle.FixedDialog;
			MaximizeBox = false;
			MinimizeBox = false;
			Name = "frmNewFeatures";
			StartPosition = FormStartPosition.CenterScreen;
			Text = "New Features";
			ResumeLayout(false);
		}
		#endregion

		private void llGet_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			// The notice stays open after the page opens; only OK closes it.
			GeneralTools.InternetRun("http://www.evbelix.example/default.aspx?UC=InterFaith");
		}
	}
}
