/*
 * Searches four sources from one tab strip; the caller sets FormMain and SearchTabToShow before
 * showing the form. Each tab page holds its text box at Controls[0] and its Search button at
 * Controls[1], and the four buttons share one handler that finds its box through the button's
 * parent. A Bible search hands the results to FormMain.UpdateSearch and closes the form. The other
 * searches write their HTML into htResults, and a click on a result link is routed to the main
 * window.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Core.Common;
using Core.Objects;
using Core.Search;
using Core.UserControls;
using Janus.Windows.EditControls;
using Janus.Windows.UI.Tab;

namespace WinUI.Search
{
	/// <summary>
	/// Searches a Bible, the references, the commentaries or Strong's lexicon. Bible results go to
	/// the main window's search pane; the others show here and their links open in the main window.
	/// </summary>
	public class frmSearch : Form
	{
		private UITab tabSearch;
		private UITabPage tpBible;
		private UITabPage tpReference;
		private UITabPage tpCommentary;
		private UITabPage tpStrongs;
		private TextBox txtBible;
		private TextBox txtReference;
		private TextBox txtCommentary;
		private TextBox txtStrongs;
		private UIButton btnBible;
		private UIButton btnReference;
		private UIButton btnCommentary;
		private UIButton btnStrongs;
		/// <summary>
		/// Holds one Results page, added at load; each non-Bible search overwrites its HTML.
		/// </summary>
		private HTMLTab htResults;

		/// <summary>The window the results and followed links go to.</summary>
		public MainForm FormMain;

		/// <summary>The tab shown first: 0 Bible, 1 reference, 2 commentary, 3 Strong's.</summary>
		public int SearchTabToShow;

		private Container components = null;

		public frmSearch()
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
			tabSearch = new UITab();
			tpBible = new UITabPage();
			tpReference = new UITabPage();
			tpCommentary = new UITabPage();
			tpStrongs = new UITabPage();
			txtBible = new TextBox();
			txtReference = new TextBox();
			txtCommentary = new TextBox();
			txtStrongs = new TextBox();
			btnBible = new UIButton();
			btnReference = new UIButton();
			btnCommentary = new UIButton();
			btnStrongs = new UIButton();
			htResults = new HTMLTab();
			tabSearch.SuspendLayout();
			SuspendLayout();
			// tabSearch
			tabSearch.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			tabSearch.Controls.AddRange(new Control[] { tpBible, tpReference, tpCommentary, tpStrongs });
			tabSearch.Location = new Point(8, 8);
			tabSearch.Name = "tabSearch";
			tabSearch.Size = new Size(464, 64);
			tabSearch.TabIndex = 0;
			tabSearch.SelectedTabChanged += tabSearch_SelectedTabChanged;
			// tpBible
			tpBible.Controls.Add(txtBible);
			tpBible.Controls.Add(btnBible);
			tpBible.Name = "tpBible";
			tpBible.Text = "Bible";
			// tpReference
			tpReference.Controls.Add(txtReference);
			tpReference.Controls.Add(btnReference);
			tpReference.Name = "tpReference";
			tpReference.Text = "References";
			// tpCommentary
			tpCommentary.Controls.Add(txtCommentary);
			tpCommentary.Controls.Add(btnCommentary);
			tpCommentary.Name = "tpCommentary";
			tpCommentary.Text = "Commentaries";
			// tpStrongs
			tpStrongs.Controls.Add(txtStrongs);
			tpStrongs.Controls.Add(btnStrongs);
			tpStrongs.Name = "tpStrongs";
			tpStrongs.Text = "Strong's";
			// txtBible
			txtBible.Location = new Point(8, 8);
			txtBible.Name = "txtBible";
			txtBible.Size = new Size(336, 20);
			txtBible.TabIndex = 0;
			// txtReference
			txtReference.Location = new Point(8, 8);
			txtReference.Name = "txtReference";
			txtReference.Size = new Size(336, 20);
			txtReference.TabIndex = 0;
			// txtCommentary
			txtCommentary.Location = new Point(8, 8);
			txtCommentary.Name = "txtCommentary";
			txtCommentary.Size = new Size(336, 20);
			txtCommentary.TabIndex = 0;
			// txtStrongs
			txtStrongs.Location = new Point(8, 8);
			txtStrongs.Name = "txtStrongs";
			txtStrongs.Size = new Size(336, 20);
			txtStrongs.TabIndex = 0;
			// btnBible
			btnBible.Location = new Point(352, 6);
			btnBible.Name = "btnBible";
			btnBible.Size = new Size(96, 23);
			btnBible.TabIndex = 1;
			btnBible.Text = "Search";
			btnBible.Click += btnSearch_Click;
			// btnReference
			btnReference.Location = new Point(352, 6);
			btnReference.Name = "btnReference";
			btnReference.Size = new Size(96, 23);
			btnReference.TabIndex = 1;
			btnReference.Text = "Search";
			btnReference.Click += btnSearch_Click;
			// btnCommentary
			btnCommentary.Location = new Point(352, 6);
			btnCommentary.Name = "btnCommentary";
			btnCommentary.Size = new Size(96, 23);
			btnCommentary.TabIndex = 1;
			btnCommentary.Text = "Search";
			btnCommentary.Click += btnSearch_Click;
			// btnStrongs
			btnStrongs.Location = new Point(352, 6);
			btnStrongs.Name = "btnStrongs";
			btnStrongs.Size = new Size(96, 23);
			btnStrongs.TabIndex = 1;
			btnStrongs.Text = "Search";
			btnStrongs.Click += btnSearch_Click;
			// htResults
			htResults.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			htResults.Location = new Point(8, 80);
			htResults.Name = "htResults";
			htResults.Size = new Size(464, 272);
			htResults.TabIndex = 1;
			htResults.OnClickLink += htResults_OnClickLink;
			// frmSearch
			AcceptButton = btnBible;
			ClientSize = new Size(480, 360);
			Controls.Add(htResults);
			Controls.Add(tabSearch);
			MinimizeBox = false;
			Name = "frmSearch";
			StartPosition = FormStartPosition.CenterParent;
			Text = "Search";
			Load += frmSearch_Load;
			tabSearch.ResumeLayout(false);
			ResumeLayout(false);
		}
		#endregion

		/// <summary>Puts the words in the Bible tab's box.</summary>
		public void SetBibleSearchText(string text)
		{
			// Can be called before the form is shown, since Load does not clear the box.
			txtBible.Text = text;
		}

		private void frmSearch_Load(object sender, System.EventArgs e)
		{
			tabSearch.VisualStyle = Preferences.Instance.TabVisualStyle;
			htResults.VisualStyle = Preferences.Instance.TabVisualStyle;
			// Adds the page that the reference, commentary and Strong's results are written into.
			htResults.HTMLAddTabPage("Results", "Results", HTMLTabPageType.SearchResults, null);
			// Selecting tab 0 may raise no event, since it can already be selected, so the handler
			// is called directly below.
			tabSearch.SelectedIndex = SearchTabToShow;
			tabSearch_SelectedTabChanged(null, null);
		}

		/// <summary>
		/// Controls[1] is the page's Search button, because each page adds its text box first and
		/// its button second.
		/// </summary>
		private void tabSearch_SelectedTabChanged(object sender, System.EventArgs e)
		{
			// Enter searches the tab in view.
			AcceptButton = (IButtonControl)tabSearch.SelectedTab.Controls[1];
		}

		private void btnSearch_Click(object sender, System.EventArgs e)
		{
			// Controls[0] is the text box on the same page as the clicked button.
			TextBox box = (TextBox)((Control)sender).Parent.Controls[0];
			string text = box.Text.Trim();
			// Input that is blank after trimming is stopped before any search runs.
			if (text == "")
			{
				MessageBox.Show(this, "Please enter a phrase or word to search for.", "Enter Phrase", MessageBoxButtons.OK, MessageBoxIcon.Information);
				return;
			}
			SearchHelper srch = new SearchHelper();
			if (sender == btnBible)
			{
				// Searches the Bible last viewed; the main window receives both the phrase and the
				// results, and this form closes.
				FormMain.UpdateSearch(text, srch.SearchBooks(QueryType.SimpleSearch, text, BibleCollection.Instance[Preferences.Instance.LastBibleViewed].BibleID));
				Close();
			}
			else if (sender == btnReference)
				htResults.HTMLCurrentHTMLText = srch.SearchReferences(text);
			else if (sender == btnCommentary)
				htResults.HTMLCurrentHTMLText = srch.SearchCommentaries(text);
			else
			{
				// "430" is taken in the testament in view, "H430" in the Hebrew, "G2316" in the Greek.
				Match m = Regex.Match(text.ToUpper(), @"^([HG]?)\s*(\d+)$");
				// Accepts an optional H or G, optional spaces, then digits only: "h 430" passes
				// once uppercased, while "430a" fails.
				if (!m.Success)
				{
					MessageBox.Show(this, "Please enter a Strong's number, e.g. H430 or G2316.", "Enter Number", MessageBoxButtons.OK, MessageBoxIcon.Information);
					return;
				}
				// With no prefix, a book index below 39 counts as Hebrew, so book index 42 gives
				// Greek.
				bool ot = m.Groups[1].Value == "" ? Preferences.Instance.LastBookViewed < 39 : m.Groups[1].Value == "H";
				htResults.HTMLCurrentHTMLText = srch.SingleStrongHtmlComprehensive(ot ? AncientLanguage.OT : AncientLanguage.NT, int.Parse(m.Groups[2].Value));
			}
		}

		private void htResults_OnClickLink(object source, OnClickHTMLLinkEventArgs e)
		{
			// Reference links pass their TLA and UniqueID to the main window.
			if (e.HTMLTabPageType == HTMLTabPageType.Reference)
			{
				FormMain.HandleRefExternalClickRequestFromSearch(e.TLA, e.UniqueID);
			}
			else if (e.Book > -1 && e.Chapter > -1)
			{
				// A verse link: the main window shows that chapter.
				Preferences.Instance.LastBookViewed = e.Book;
				// Both book and chapter are set before the main window redraws; -1 marks a link
				// that has no verse.
				Preferences.Instance.LastChapterViewed = e.Chapter;
				// The main window redraws from the preferences, and the search form stays open.
				FormMain.RefreshMainFormWithNewPreferences();
			}
		}
	}
}
