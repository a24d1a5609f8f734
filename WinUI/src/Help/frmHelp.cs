/*
 * Builds one link label from a table of help pages. Load writes each title on its own line and
 * lays a link over each title's character span, carrying that page's web address. A click passes
 * the address to GeneralTools.InternetRun.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Core.Common;
using Janus.Windows.EditControls;

namespace WinUI.Help
{
	/// <summary>The help pages on the web site, as links.</summary>
	public class frmHelp : Form
	{
		private LinkLabel llPages;

		/// <summary>The pages: their titles and the help page each opens.</summary>
		private static readonly string[,] pages = {
			{ "Getting started", "WELCOME=true" },
			{ "Reading and going to a verse", "HELP=Navigate" },
			{ "Searching", "HELP=Search" },
			{ "Notes and highlights", "HELP=Notes" },
			{ "Copying, printing and e-mailing", "HELP=Copy" },
			{ "Adding Bibles and books from a CD", "HELP=AddFromCD" } };

		private Container components = null;

		public frmHelp()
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
			llPages = new LinkLabel();
			SuspendLayout();
			// llPages
			llPages.Location = new Point(8, 8);
			llPages.Name = "llPages";
			llPages.Size = new Size(264, 112);
			llPages.TabIndex = 0;
			llPages.LinkClicked += llPages_LinkClicked;
			// frmHelp
			ClientSize = new Size(280, 128);
			Controls.Add(llPages);
			MaximizeBox = false;
			MinimizeBox = false;
			Name = "frmHelp";
			StartPosition = FormStartPosition.CenterParent;
			Text = "Help";
			Load += frmHelp_Load;
			ResumeLayout(false);
		}
		#endregion

		private void frmHelp_Load(object sender, System.EventArgs e)
		{
			// A line a page, each line a link.
			string text = "";
			for (int i = 0; i < pages.GetLength(0); i++)
			{
				text += pages[i, 0] + "\n";
			}
			llPages.Text = text;
			// Removes any link the label already holds, so that only the title spans added below
			// are links.
			llPages.Links.Clear();
			// The offset advances by each title's length plus 1 for its "\n", so "Getting started"
			// (15 characters) spans 0 to 14 and the next title starts at 16.
			for (int i = 0, at = 0; i < pages.GetLength(0); at += pages[i, 0].Length + 1, i++)
			{
				llPages.Links.Add(at, pages[i, 0].Length, "http://BiblePro.evbelix.example/dox/default.aspx?" + pages[i, 1]);
			}
		}

		private void llPages_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			// LinkData is the address string stored with the link when Load built it.
			GeneralTools.InternetRun((string)e.Link.LinkData);
		}
	}
}
