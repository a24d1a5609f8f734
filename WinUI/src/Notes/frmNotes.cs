/*
 * Edits the user's note on one chapter. The caller sets BookID and ChapterID before showing the
 * form, and NotePath is derived from them on every read. Load titles the window and, if a note
 * file exists, puts its saved body into the editor. All the format buttons share one handler that
 * picks the editor command by sender. Save converts the editor's body to basic XHTML, writes it to
 * NotePath and closes the form.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using System.Xml;
using System.Xml.XPath;
using Core.Common;
using Core.Objects;
using Janus.Windows.EditControls;

namespace WinUI.Notes
{
	/// <summary>
	/// The user's note on a chapter, edited in XHTMLEditControl and kept as cleaned XHTML in the
	/// per-user folder (Notes/book-chapter.xml, 0-based).
	/// </summary>
	public class frmNotes : Form
	{
		private XHTMLEdit.XHTMLEditControl xhtmlEdit;
		private FlowLayoutPanel pnlButtons;
		private UIButton btnBold;
		private UIButton btnItalics;
		private UIButton btnUnderline;
		private UIButton btnOrderedList;
		private UIButton btnUnorderedList;
		private UIButton btnIndent;
		private UIButton btnOutdent;
		private UIButton btnLink;
		private UIButton btnSave;

		/// <summary>The chapter the note is on (0-based).</summary>
		public int BookID;
		/// <summary>
		/// 0-based like BookID; the window title adds 1 to it.
		/// </summary>
		public int ChapterID;
		public MainForm FormMain;

		private Container components = null;

		public frmNotes()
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
			xhtmlEdit = new XHTMLEdit.XHTMLEditControl();
			pnlButtons = new FlowLayoutPanel();
			btnBold = new UIButton();
			btnItalics = new UIButton();
			btnUnderline = new UIButton();
			btnOrderedList = new UIButton();
			btnUnorderedList = new UIButton();
			btnIndent = new UIButton();
			btnOutdent = new UIButton();
			btnLink = new UIButton();
			btnSave = new UIButton();
			pnlButtons.SuspendLayout();
			SuspendLayout();
			// xhtmlEdit
			xhtmlEdit.Dock = DockStyle.Fill;
			xhtmlEdit.Name = "xhtmlEdit";
			xhtmlEdit.TabIndex = 0;
			// pnlButtons
			pnlButtons.Controls.AddRange(new Control[] { btnBold, btnItalics, btnUnderline, btnOrderedList, btnUnorderedList, btnIndent, btnOutdent, btnLink, btnSave });
			pnlButtons.Dock = DockStyle.Top;
			pnlButtons.Name = "pnlButtons";
			pnlButtons.Size = new Size(640, 30);
			pnlButtons.TabIndex = 1;
			// btnBold
			btnBold.Name = "btnBold";
			btnBold.Size = new Size(64, 23);
			btnBold.Text = "Bold";
			btnBold.Click += btnFormat_Click;
			// btnItalics
			btnItalics.Name = "btnItalics";
			btnItalics.Size = new Size(64, 23);
			btnItalics.Text = "Italic";
			btnItalics.Click += btnFormat_Click;
			// btnUnderline
			btnUnderline.Name = "btnUnderline";
			btnUnderline.Size = new Size(64, 23);
			btnUnderline.Text = "Underline";
			btnUnderline.Click += btnFormat_Click;
			// btnOrderedList
			btnOrderedList.Name = "btnOrderedList";
			btnOrderedList.Size = new Size(64, 23);
			btnOrderedList.Text = "1. List";
			btnOrderedList.Click += btnFormat_Click;
			// btnUnorderedList
			btnUnorderedList.Name = "btnUnorderedList";
			btnUnorderedList.Size = new Size(64, 23);
			btnUnorderedList.Text = "- List";
			btnUnorderedList.Click += btnFormat_Click;
			// btnIndent
			btnIndent.Name = "btnIndent";
			btnIndent.Size = new Size(64, 23);
			btnIndent.Text = "Indent";
			btnIndent.Click += btnFormat_Click;
			// btnOutdent
			btnOutdent.Name = "btnOutdent";
			btnOutdent.Size = new Size(64, 23);
			btnOutdent.Text = "Outdent";
			btnOutdent.Click += btnFormat_Click;
			// btnLink
			btnLink.Name = "btnLink";
			btnLink.Size = new Size(64, 23);
			btnLink.Text = "Link";
			btnLink.Click += btnFormat_Click;
			// btnSave
			btnSave.Name = "btnSave";
			btnSave.Size = new Size(64, 23);
			btnSave.Text = "Save";
			btnSave.Click += btnSave_Click;
			// frmNotes
			ClientSize = new Size(640, 400);
			Controls.Add(xhtmlEdit);
			Controls.Add(pnlButtons);
			Name = "frmNotes";
			StartPosition = FormStartPosition.CenterParent;
			Text = "Notes";
			Load += frmNotes_Load;
			pnlButtons.ResumeLayout(false);
			ResumeLayout(false);
		}
		#endregion

		private string NotePath
		{
			// Book 42, chapter 2 gives "42-2.xml" in the Notes folder under UserDataPath.
			get { return Path.Combine(Path.Combine(Config.UserDataPath, "Notes"), BookID + "-" + ChapterID + ".xml"); }
		}

		private void frmNotes_Load(object sender, System.EventArgs e)
		{
			// The book name comes from the Bible last viewed.
			Text = "Notes on " + BibleCollection.Instance[Preferences.Instance.LastBibleViewed].BookNames[BookID] + " " + (ChapterID + 1);
			// With no saved file, the editor opens empty.
			if (File.Exists(NotePath))
			{
				// The saved body, as BodyXml gave it.
				XmlDocument note = new XmlDocument();
				note.Load(NotePath);
				// The root element's markup is handed back exactly as it was saved.
				xhtmlEdit.BodyXml = note.DocumentElement.OuterXml;
			}
		}

		private void btnFormat_Click(object sender, System.EventArgs e)
		{
			// Anything not matched falls through to CreateLink, which is where the Link button
			// lands.
			if (sender == btnBold) xhtmlEdit.Bold();
			else if (sender == btnItalics) xhtmlEdit.Italics();
			else if (sender == btnUnderline) xhtmlEdit.Underline();
			else if (sender == btnOrderedList) xhtmlEdit.OrderedList();
			else if (sender == btnUnorderedList) xhtmlEdit.UnorderedList();
			else if (sender == btnIndent) xhtmlEdit.Indent();
			else if (sender == btnOutdent) xhtmlEdit.Outdent();
			else xhtmlEdit.CreateLink();
		}

		private void btnSave_Click(object sender, System.EventArgs e)
		{
			// Parses BodyXml into an XPath document to get the navigator the converter takes, so
			// the body must be well-formed XML.
			XPathNavigator body = new XPathDocument(new StringReader(xhtmlEdit.BodyXml)).CreateNavigator();
			// Creates the Notes folder on first save; this does nothing when it already exists.
			Directory.CreateDirectory(Path.GetDirectoryName(NotePath));
			// Overwrites any earlier note for the chapter.
			File.WriteAllText(NotePath, xhtmlEdit.ConvertToXhtmlBasic(body).OuterXml);
			Close();
		}
	}
}
