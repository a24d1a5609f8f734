/*
 * Drives the core library's WinForms controls directly, without the main program: the tabbed HTML
 * view, the Bible and history trees, and the verse popup. Each test builds a control and loads
 * generated chapter or search HTML into it. It then clicks the links through the browser document,
 * or feeds mouse input to the text view through reflection, and records what the control's events
 * report. The constructor takes a snapshot of the preferences that the tests change. Dispose,
 * which xUnit calls after each test, writes those values back.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Core.Common;
using Core.Objects;
using Core.Search;
using Core.UserControls;
using Core.UserControls.Popup;
using Xunit;

public class UserControlsTests : IDisposable
{
	readonly Preferences pref;
	/// <summary>
	/// The tree tests write these preferences when they select nodes, so they are restored in
	/// Dispose.
	/// </summary>
	readonly int book, chapter;
	readonly bool links;

	public UserControlsTests()
	{
		TestSetup.Init();
		pref = Preferences.Instance;
		book = pref.LastBookViewed;
		chapter = pref.LastChapterViewed;
		links = pref.ShowReferenceLinksUnderVerses;
	}

	public void Dispose()
	{
		pref.LastBookViewed = book;
		pref.LastChapterViewed = chapter;
		pref.ShowReferenceLinksUnderVerses = links;
	}

	static HTMLTab Tab(string html, params string[] pages)
	{
		HTMLTab tab = new HTMLTab();
		// CreateControl forces the handle to exist even though most tests never put the tab on a
		// shown form.
		tab.CreateControl();
		foreach (string text in pages)
			tab.HTMLAddTabPage(text, text, HTMLTabPageType.MainPage, null);
		tab.HTMLCurrentHTMLText = html;
		return tab;
	}

	static mshtml.IHTMLDocument2 Document(HTMLTab tab)
	{
		// Reaches the browser as the first child of the page's HTML control and casts its document
		// to the MSHTML interface, so this depends on that child layout.
		return (mshtml.IHTMLDocument2)((AxSHDocVw.AxWebBrowser)tab.HTMLCurrentTabPage.HTMLControl.Controls[0]).Document;
	}

	/// <summary>Clicks every link of the page and returns what reached OnClickLink.</summary>
	static List<OnClickHTMLLinkEventArgs> FollowLinks(HTMLTab tab)
	{
		List<OnClickHTMLLinkEventArgs> clicked = new List<OnClickHTMLLinkEventArgs>();
		// The handler stays attached for the life of the tab, so calling FollowLinks twice on one
		// tab sends the second call's clicks to both lists.
		tab.OnClickLink += (s, e) => clicked.Add(e);
		mshtml.IHTMLDocument2 doc = Document(tab);
		for (int i = 0; i < doc.links.length; i++)
			((mshtml.IHTMLElement)doc.links.item(i, null)).click();
		return clicked;
	}

	[Fact]
	public void FollowedLinksReachOnClickLinkWithTheirFields()
	{
		pref.ShowReferenceLinksUnderVerses = true;
		// Clears the cached chapters so that the chapter below is built again with the option just
		// set.
		BibleCollection.ClearCache();
		List<OnClickHTMLLinkEventArgs> clicked = FollowLinks(Tab(BibleCollection.Instance[0].Books[42].Chapters[0].GetChapterHTML(), "KJV"));
		// First throws if no link carried this id, which fails the test.
		OnClickHTMLLinkEventArgs strongs = clicked.First(e => e.UniqueID == "2316");
		Assert.Equal(new object[] { HTMLTabPageType.Reference, "STR" }, new object[] { strongs.HTMLTabPageType, strongs.TLA });
		OnClickHTMLLinkEventArgs commentary = clicked.First(e => e.HTMLTabPageType == HTMLTabPageType.Commentary);
		Assert.Equal(new object[] { "MHC", 42, 0 }, new object[] { commentary.TLA, commentary.Book, commentary.Chapter });
		Assert.Contains(clicked, e => e.HTMLTabPageType == HTMLTabPageType.Reference && e.TLA == "EBD" && e.UniqueID != "");

		// Single requires exactly one link on the search page, so the phrase must match exactly
		// one verse.
		OnClickHTMLLinkEventArgs verse = FollowLinks(Tab(new SearchHelper().SearchBooks(QueryType.SimpleSearch, "Word was God", 0), "Search")).Single();
		Assert.Equal(HTMLTabPageType.SearchResults, verse.HTMLTabPageType);
		Assert.Equal(new[] { 42, 0, 0 }, new[] { verse.Book, verse.Chapter, verse.Verse });
		Assert.StartsWith(LinkUrl.Scheme, verse.URL);
	}

	[Fact]
	public void DisableEventsSilencesTheTab()
	{
		HTMLTab tab = Tab(new SearchHelper().SearchBooks(QueryType.SimpleSearch, "beginning", 0), "One", "Two");
		int changes = 0;
		tab.OnSelectedHTMLTabChanged += (s, e) => changes++;
		// With events disabled, link clicks and tab changes raise nothing, yet HTMLSetTabPage
		// still switches pages and returns true.
		tab.DisableEvents = true;
		Assert.Empty(FollowLinks(tab));
		Assert.True(tab.HTMLSetTabPage("Two"));
		Assert.Equal(0, changes);
		tab.DisableEvents = false;
		Assert.True(tab.HTMLSetTabPage("One"));
		Assert.Equal(1, changes);
		// A page text that isn't there returns false and leaves the selection as it was.
		Assert.False(tab.HTMLSetTabPage("Three"));
		Assert.Equal("One", tab.HTMLCurrentTabPage.Text);
	}

	[Fact]
	public void HoverOverAVerseLinkGivesItsTextAndLeavingGivesNothing()
	{
		using (Form form = new Form())
		{
			HTMLTab tab = Tab(new SearchHelper().SearchBooks(QueryType.SimpleSearch, "Word was God", 0), "Search");
			tab.Dock = DockStyle.Fill;
			form.Controls.Add(tab);
			form.Show();
			List<string> hovered = new List<string>();
			tab.OnHover += (s, e) => hovered.Add(e.Text);
			TextBox view = (TextBox)tab.HTMLCurrentTabPage.HTMLControl.Controls[0].Controls[0];
			// OnMouseMove is protected, so it is called through reflection to feed synthetic moves
			// without a real pointer.
			MethodInfo move = typeof(Control).GetMethod("OnMouseMove", BindingFlags.NonPublic | BindingFlags.Instance);
			// The first point is two characters into the link text "John 1:1"; the second is the
			// start of "Word" in the verse body, away from the link. The expected hover texts are
			// therefore the reference, then an empty string.
			foreach (int at in new[] { view.Text.IndexOf("John 1:1") + 2, view.Text.IndexOf("Word") })
			{
				System.Drawing.Point p = view.GetPositionFromCharIndex(at);
				// Adding 1 and 2 pixels moves the point inside the character cell instead of onto
				// its top-left corner.
				move.Invoke(view, new object[] { new MouseEventArgs(MouseButtons.None, 0, p.X + 1, p.Y + 2, 0) });
			}
			Assert.Equal(new[] { "John 1:1", "" }, hovered);
		}
	}

	[Fact]
	public void APageMadeBehindTheSelectedOneFillsItsTabWhenShown()
	{
		using (Form form = new Form())
		{
			HTMLTab tab = Tab("<p>One</p>", "One");
			tab.Dock = DockStyle.Fill;
			form.Controls.Add(tab);
			form.Show();
			// The second page is added after the form is shown and is then selected. DoEvents lets
			// layout run before the inner view's size is compared with the page's client area.
			tab.HTMLAddTabPage("Two", "Two", HTMLTabPageType.MainPage, null);
			tab.SelectedIndex = 1;
			Application.DoEvents();
			Assert.Equal(tab.HTMLCurrentTabPage.ClientSize, tab.HTMLCurrentTabPage.HTMLControl.Controls[0].Controls[0].Size);
		}
	}

	[Fact]
	public void DoubleClickOnALinkRightAfterAWordFollowsThatLink()
	{
		using (Form form = new Form())
		{
			HTMLTab tab = Tab(BibleCollection.Instance[0].Books[0].Chapters[0].GetChapterHTML(), "KJV");
			tab.Dock = DockStyle.Fill;
			form.Controls.Add(tab);
			form.Show();
			List<OnClickHTMLLinkEventArgs> clicked = new List<OnClickHTMLLinkEventArgs>();
			tab.OnClickLink += (s, e) => clicked.Add(e);
			TextBox view = (TextBox)tab.HTMLCurrentTabPage.HTMLControl.Controls[0].Controls[0];
			// "beginning" has 9 letters, so word + 11 falls on the third character of the link
			// text H7225 right after it. Select(word, 14) covers the 9 letters plus those 5
			// characters.
			int word = view.Text.IndexOf("beginningH7225");
			System.Drawing.Point p = view.GetPositionFromCharIndex(word + 11);
			BindingFlags nonPublic = BindingFlags.NonPublic | BindingFlags.Instance;
			// A left press with a click count of 2 at the link position comes before the
			// double-click, so the link under the pointer wins over the selected word.
			typeof(Control).GetMethod("OnMouseDown", nonPublic).Invoke(view, new object[] { new MouseEventArgs(MouseButtons.Left, 2, p.X + 1, p.Y + 2, 0) });
			view.Select(word, 14);
			typeof(Control).GetMethod("OnDoubleClick", nonPublic).Invoke(view, new object[] { EventArgs.Empty });
			Assert.Equal("7225", clicked.Single().UniqueID);
		}
	}

	[Fact]
	public void ChoosingAChapterInTheBibleTreeMakesItTheOneViewed()
	{
		BibleTree tree = new BibleTree(0, 0, 0);
		tree.CreateControl();
		int selected = 0;
		tree.OnChapterSelected += (s, e) => selected++;
		Assert.Equal(66, tree.Nodes.Count);
		Assert.Equal(50, tree.Nodes[0].Nodes.Count);
		// ForceBookChapter moves the tree without raising OnChapterSelected. Setting SelectedNode
		// raises it once and stores the chapter in the preferences.
		tree.ForceBookChapter(18, 22);
		Assert.Equal(0, selected);
		tree.SelectedNode = tree.Nodes[42].Nodes[2];
		Assert.Equal(1, selected);
		Assert.Equal(new[] { 42, 2 }, new[] { pref.LastBookViewed, pref.LastChapterViewed });
	}

	[Fact]
	public void HistoryTreeRecordsChaptersNewestFirstAndReopensThem()
	{
		HistoryTree history = new HistoryTree();
		history.CreateControl();
		int selected = 0;
		history.OnHistorySelected += (s, e) => selected++;
		// There are three visits: 0/0, then 18/22, then 0/22 by changing only the book. The tree
		// lists them newest first as Genesis 23, Psalms 23, Genesis 1.
		pref.LastBookViewed = 0; pref.LastChapterViewed = 0;
		history.UpdateMainFormTreeView();
		pref.LastBookViewed = 18; pref.LastChapterViewed = 22;
		history.UpdateMainFormTreeView();
		pref.LastBookViewed = 0;
		history.UpdateMainFormTreeView();
		Assert.Equal(new[] { "Genesis 23", "Psalms 23", "Genesis 1" }, history.Nodes.Cast<TreeNode>().Select(n => n.Text));
		Assert.Equal(0, selected);
		// Selecting the middle entry reopens Psalms 23 and writes its indices back into the
		// preferences.
		history.SelectedNode = history.Nodes[1];
		Assert.Equal(1, selected);
		Assert.Equal(new[] { 18, 22 }, new[] { pref.LastBookViewed, pref.LastChapterViewed });
	}

	[Fact]
	public void PopupShowsTheVerseALinkNames()
	{
		ucPopup popup = new ucPopup();
		popup.GetVerse("John 1:1");
		Assert.Contains("In the beginning was the Word", popup.Controls[0].Text);
		// A reference whose book isn't known leaves the popup showing the reference text itself.
		popup.GetVerse("Nowhere 1:1");
		Assert.Equal("Nowhere 1:1", popup.Controls[0].Text);
	}
}
