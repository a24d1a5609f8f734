/*
 * Lets the user pick a book, chapter and verse range of the Bible last viewed, then copies those
 * verses as text to the clipboard. Load reads the last Bible, book and chapter from Preferences
 * and fills the book list. Picking a book resets the chapter range and then the verse range, in
 * that order. The Verses property is read afresh from the current book and chapter each time, so
 * both controls must stay within the chosen Bible's bounds.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using Core.Common;
using Core.Objects;
using Janus.Windows.EditControls;

namespace WinUI.CopyVerses
{
	/// <summary>Copies a range of verses of the Bible in view to the clipboard as text, under its reference.</summary>
	public class frmCopyVerses : Form
	{
		private Label lblBook;
		private Label lblChapter;
		private Label lblVerses;
		private UIComboBox cboBook;
		private NumericUpDown nudChapter;
		private NumericUpDown nudFrom;
		private NumericUpDown nudTo;
		private UIButton btnCopy;
		private UIButton btnClose;

		/// <summary>
		/// Set first thing in Load, because binding the book list fires the book handler, which
		/// reads it.
		/// </summary>
		private Bible bible;

		private Container components = null;

		public frmCopyVerses()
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
			lblBook = new Label();
			lblChapter = new Label();
			lblVerses = new Label();
			cboBook = new UIComboBox();
			nudChapter = new NumericUpDown();
			nudFrom = new NumericUpDown();
			nudTo = new NumericUpDown();
			btnCopy = new UIButton();
			btnClose = new UIButton();
			SuspendLayout();
			// lblBook
			lblBook.Location = new Point(8, 12);
			lblBook.Name = "lblBook";
			lblBook.Size = new Size(64, 20);
			lblBook.Text = "Book:";
			// lblChapter
			lblChapter.Location = new Point(8, 40);
			lblChapter.Name = "lblChapter";
			lblChapter.Size = new Size(64, 20);
			lblChapter.Text = "Chapter:";
			// lblVerses
			lblVerses.Location = new Point(8, 68);
			lblVerses.Name = "lblVerses";
			lblVerses.Size = new Size(64, 20);
			lblVerses.Text = "Verses:";
			// cboBook
			cboBook.DropDownStyle = ComboBoxStyle.DropDownList;
			cboBook.Location = new Point(80, 8);
			cboBook.Name = "cboBook";
			cboBook.Size = new Size(160, 21);
			cboBook.TabIndex = 0;
			cboBook.SelectedIndexChanged += cboBook_SelectedIndexChanged;
			// nudChapter
			nudChapter.Location = new Point(80, 36);
			nudChapter.Minimum = 1;
			nudChapter.Name = "nudChapter";
			nudChapter.Size = new Size(64, 20);
			nudChapter.TabIndex = 1;
			nudChapter.ValueChanged += nudChapter_ValueChanged;
			// nudFrom
			nudFrom.Location = new Point(80, 64);
			nudFrom.Minimum = 1;
			nudFrom.Name = "nudFrom";
			nudFrom.Size = new Size(64, 20);
			nudFrom.TabIndex = 2;
			// nudTo
			nudTo.Location = new Point(160, 64);
			nudTo.Minimum = 1;
			nudTo.Name = "nudTo";
			nudTo.Size = new Size(64, 20);
			nudTo.TabIndex = 3;
			// btnCopy
			btnCopy.Location = new Point(80, 96);
			btnCopy.Name = "btnCopy";
			btnCopy.Size = new Size(76, 23);
			btnCopy.TabIndex = 4;
			btnCopy.Text = "Copy";
			btnCopy.Click += btnCopy_Click;
			// btnClose
			btnClose.DialogResult = DialogResult.Cancel;
			btnClose.Location = new Point(164, 96);
			btnClose.Name = "btnClose";
			btnClose.Size = new Size(76, 23);
			btnClose.TabIndex = 5;
			btnClose.Text = "Close";
			btnClose.Click += btnClose_Click;
			// frmCopyVerses
			AcceptButton = btnCopy;
			CancelButton = btnClose;
			ClientSize = new Size(250, 128);
			Controls.AddRange(new Control[] { lblBook, lblChapter, lblVerses, cboBook, nudChapter, nudFrom, nudTo, btnCopy, btnClose });
			FormBorderStyle = FormBorderStyle.FixedDialog;
			MaximizeBox = false;
			MinimizeBox = false;
			Name = "frmCopyVerses";
			StartPosition = FormStartPosition.CenterParent;
			Text = "Copy Verses";
			Load += frmCopyVerses_Load;
			ResumeLayout(false);
		}
		#endregion

		private void frmCopyVerses_Load(object sender, System.EventArgs e)
		{
			// Opens on the chapter in view.
			bible = BibleCollection.Instance[Preferences.Instance.LastBibleViewed];
			Text = "Copy Verses (" + bible.BibleNameShort + ")";
			cboBook.DataSource = bible.BookNames;
			// Setting the index fires the book handler, which resets the chapter to 1, so the
			// stored chapter is applied only after this line.
			cboBook.SelectedIndex = Preferences.Instance.LastBookViewed;
			// The stored chapter is 0-based and the control is 1-based, so a stored 2 shows
			// chapter 3.
			nudChapter.Value = Preferences.Instance.LastChapterViewed + 1;
		}

		private void cboBook_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// Value drops to 1 before Maximum shrinks, so it never sits above the new book's
			// chapter count.
			nudChapter.Value = 1;
			nudChapter.Maximum = bible.Books[cboBook.SelectedIndex].Chapters.Count;
			// Called directly because ValueChanged does not fire when the chapter was already 1.
			nudChapter_ValueChanged(null, null);
		}

		private void nudChapter_ValueChanged(object sender, System.EventArgs e)
		{
			// A chapter with no verses still gets a range of 1 to 1, since the controls' minimum
			// is 1; Copy then reports the empty chapter.
			int count = Math.Max(1, Verses.Length);
			// Both values drop to 1 before the maxima change, and To then goes to the last verse,
			// so a 16-verse chapter defaults to 1 to 16.
			nudFrom.Value = nudTo.Value = 1;
			nudFrom.Maximum = nudTo.Maximum = count;
			nudTo.Value = count;
		}

		private string[] Verses
		{
			// The chapter control is 1-based and the list is 0-based, hence the minus 1.
			get { return bible.Books[cboBook.SelectedIndex].Chapters[(int)nudChapter.Value - 1].Verses; }
		}

		private void btnCopy_Click(object sender, System.EventArgs e)
		{
			// A To below From is raised to From, so From 5 To 3 copies only verse 5.
			int from = (int)nudFrom.Value, to = Math.Max(from, (int)nudTo.Value);
			if (Verses.Length == 0)
			{
				MessageBox.Show(this, "The text of this chapter is not in this Bible.", "No Verses", MessageBoxButtons.OK, MessageBoxIcon.Information);
				return;
			}
			// e.g. "John 3:1-3 (KJV)", then a line a verse.
			StringBuilder text = new StringBuilder();
			// When From equals To no range is written, so verse 16 alone gives "3:16".
			text.AppendFormat("{0} {1}:{2}{3} ({4})", bible.BookNames[cboBook.SelectedIndex], nudChapter.Value, from, to > from ? "-" + to : "", bible.BibleNameShort);
			for (int v = from; v <= to; v++)
				text.Append(Environment.NewLine).Append(v).Append(' ').Append(Verses[v - 1]);
			// Passing true asks the clipboard to keep the text after the program exits.
			Clipboard.SetDataObject(text.ToString(), true);
			Close();
		}

		private void btnClose_Click(object sender, System.EventArgs e)
		{
			Close();
		}
	}
}
