/*
 * Tests the text features against the loaded test Bibles: verse parsing, chapter pages under each
 * display preference, compare mode and reference links, highlights, simple search, Strong's
 * entries, morning and evening readings and story pages. Every test that changes a setting on the
 * shared Preferences instance saves the old value first and restores it in a finally block, so a
 * failing assertion cannot leave another test running under changed settings. Expected links are
 * built with LinkUrl.Make, so they follow whatever format it produces.
 */
using System;
using System.Linq;
using System.Text.RegularExpressions;
using Core.Common;
using Core.Objects;
using Core.Search;
using Xunit;

public class TextTests
{
	readonly Preferences pref;

	public TextTests()
	{
		TestSetup.Init();
		pref = Preferences.Instance;
	}

	/// <summary>
	/// Bible, book and chapter are zero-based indexes into the collection, so Chapter(0, 42, 2) is
	/// the first Bible's 43rd book, chapter 3.
	/// </summary>
	static Chapter Chapter(int bible, int book, int chapter)
	{
		return BibleCollection.Instance[bible].Books[book].Chapters[chapter];
	}

	static string Href(string type, string tla, int book, int chapter, int verse, string id)
	{
		return "href=\"" + LinkUrl.Make(type, tla, book, chapter, verse, id) + "\"";
	}

	/// <summary>
	/// Book and chapter come back zero-based but the verse as written: "John+3:16" gives book 42,
	/// chapter 2, verse 16, and a reference without a verse gives verse 1.
	/// </summary>
	[Theory]
	[InlineData("John+3:16", 42, 2, 16)]
	[InlineData("1 John 2:3", 61, 1, 3)]
	[InlineData("Song of Solomon+1", 21, 0, 1)]
	public void VerseParseReadsShortAndFullBookNames(string text, int book, int chapter, int verse)
	{
		VerseParse vp = new VerseParse(text);
		Assert.True(vp.Successful);
		Assert.Equal(new[] { book, chapter, verse }, new[] { vp.Book, vp.Chapter, vp.Verse });
	}

	[Theory]
	[InlineData("Hezekiah+1:1")]
	[InlineData("John+0:1")]
	[InlineData("John+3:0")]
	[InlineData("John+x:1")]
	public void VerseParseRefusesUnknownBooksAndBadNumbers(string text)
	{
		Assert.False(new VerseParse(text).Successful);
	}

	[Fact]
	public void ChapterPageShowsOneVersePerRowOrOneParagraph()
	{
		ChapterDisplayType saved = pref.ChapterDisplayType;
		try
		{
			pref.ChapterDisplayType = ChapterDisplayType.OneVersePerRow;
			string rows = Chapter(0, 0, 0).GetChapterHTML();
			Assert.Contains("href=\"" + new Uri(GeneralTools.CSSPath).AbsoluteUri + "\"", rows);
			// In row mode each verse opens its own paragraph with its anchor, so the anchors must
			// read 1 to 5 in order.
			Assert.Equal(new[] { "1", "2", "3", "4", "5" }, Regex.Matches(rows, "<p><a name=\"(\\d+)\"></a>").Cast<Match>().Select(m => m.Groups[1].Value));
			Assert.Contains("God<a class=\"s\" " + Href("Reference", "STR", 0, 0, 0, "430") + ">H430</a> created", rows);

			pref.ChapterDisplayType = ChapterDisplayType.SingleLineText;
			string paragraph = Chapter(0, 0, 0).GetChapterHTML();
			// In paragraph mode all five anchors sit inside one paragraph.
			Assert.Single(Regex.Matches(paragraph, "<p>").Cast<Match>());
			Assert.Equal(5, Regex.Matches(paragraph, "<a name=\"\\d\"></a>").Count);
		}
		finally
		{
			pref.ChapterDisplayType = saved;
		}
	}

	[Fact]
	public void ChapterPageAddsTheCompareBibleAndTheReferenceLinks()
	{
		bool compare = pref.BibleCompareModeON, links = pref.ShowReferenceLinksUnderVerses;
		int to = pref.BibleCompareMainToBibleID;
		try
		{
			pref.BibleCompareModeON = true;
			pref.BibleCompareMainToBibleID = 1;
			string html = Chapter(0, 42, 2).GetChapterHTML();
			Assert.Contains("<th>KJV</th><th>WEB</th>", html);
			// The row must hold the verse from both Bibles side by side, each in its own cell on
			// one line.
			Assert.Matches("<tr><td><a name=\"3\"></a>[^\n]*born again[^\n]*</td><td>[^\n]*born anew", html);

			pref.BibleCompareModeON = false;
			pref.ShowReferenceLinksUnderVerses = true;
			html = Chapter(0, 0, 0).GetChapterHTML();
			// Only the text between the anchors of verses 1 and 2 is searched, so each link is
			// proved to sit under verse 1 and not elsewhere.
			string verse1 = html.Substring(html.IndexOf("<a name=\"1\">"), html.IndexOf("<a name=\"2\">") - html.IndexOf("<a name=\"1\">"));
			Assert.Contains(Href("Reference", "EBD", 0, 0, 0, "Creation") + ">Creation</a>", verse1);
			Assert.Contains(Href("Reference", "STR", 0, 0, 0, "7225") + ">H7225</a>", verse1);
			Assert.Contains(Href("Commentary", "MHC", 0, 0, -1, "") + ">MHC</a>", verse1);
			// The Creation link must not repeat under any later verse.
			Assert.DoesNotContain("Creation", html.Substring(html.IndexOf("<a name=\"2\">")));
		}
		finally
		{
			pref.BibleCompareModeON = compare;
			pref.BibleCompareMainToBibleID = to;
			pref.ShowReferenceLinksUnderVerses = links;
		}
	}

	[Fact]
	public void HighlightMarksTheSelectedVersesUntilCleared()
	{
		Chapter kjv = Chapter(0, 0, 0);
		// The selected text runs from the end of verse 2 into verse 3, so both verses, and exactly
		// those two, get the highlight class with style 4.
		kjv.SetHighlight("God H430 moved upon the face of the waters.\r\n3 And God said", 4);
		string html = kjv.GetChapterHTML();
		Assert.Contains("<span class=\"n\">2</span> <span class=\"h4\">And the earth", html);
		Assert.Contains("<span class=\"n\">3</span> <span class=\"h4\">And God said", html);
		Assert.Equal(2, Regex.Matches(html, "class=\"h4\"").Count);
		// The highlight belongs to this Bible only; the same chapter in the second Bible stays
		// plain.
		Assert.DoesNotContain("class=\"h4\"", Chapter(1, 0, 0).GetChapterHTML());
		Assert.Contains("KJV 0 0 2 4", System.IO.File.ReadAllText(System.IO.Path.Combine(Config.UserDataPath, "Highlights.txt")));

		kjv.ClearHighlight();
		Assert.DoesNotContain("class=\"h4\"", kjv.GetChapterHTML());
	}

	[Fact]
	public void SimpleSearchListsTheVersesHoldingAllWordsOrNone()
	{
		SearchHelper search = new SearchHelper();
		// All words must occur in a verse: Genesis 1:3 has light but not darkness, so it is left
		// out of the three hits. Link verses are zero-based, so Genesis 1:4 is verse 3.
		string html = search.SearchBooks(QueryType.SimpleSearch, "Light darkness", 0);
		Assert.Contains("3 verses", html);
		Assert.Contains(Href("SearchResults", "KJV", 0, 0, 3, "") + ">Genesis 1:4</a>", html);
		Assert.Contains(Href("SearchResults", "KJV", 42, 0, 4, "") + ">John 1:5</a> And the <b class=\"f\">light</b> shineth", html);
		Assert.DoesNotContain(">Genesis 1:3<", html);

		html = search.SearchBooks(QueryType.SimpleSearch, "leviathan", 0);
		Assert.Contains("0 verses", html);
		Assert.DoesNotContain("SearchResults", html);
	}

	[Fact]
	public void StrongsEntriesComeFromTheirTestament()
	{
		SearchHelper search = new SearchHelper();
		// Each testament has its own lexicon, so number 430 is found in the Old Testament but not
		// in the New.
		string ot = search.SingleStrongHtmlComprehensive(AncientLanguage.OT, 430);
		Assert.Contains("H430 &#39;elohiym", ot);
		Assert.Contains(">Genesis 1:1</a> In the beginning God created", ot);
		string nt = search.SingleStrongHtmlComprehensive(AncientLanguage.NT, 2316);
		Assert.Contains("G2316 theos", nt);
		Assert.Contains(Href("Bible", "", 42, 0, 0, "") + ">John 1:1</a>", nt);
		Assert.Contains("not in the lexicon", search.SingleStrongHtmlComprehensive(AncientLanguage.NT, 430));
	}

	[Theory]
	[InlineData(1, 8, 6, 5)]
	[InlineData(1, 20, 22, 1)]
	[InlineData(2, 20, 0, 0)]
	public void MornEvenBookChapterGivesTheReadingOfTheMorningOrEvening(int day, int hour, int book, int chapter)
	{
		int b, c;
		// Hours 8 and 20 on the same day give different readings, so the hour picks morning or
		// evening.
		new SearchHelper().MornEvenBookChapter(new DateTime(2023, 1, day, hour, 1, 1), out b, out c);
		Assert.Equal(new[] { book, chapter }, new[] { b, c });
	}

	[Fact]
	public void StoryPagesSayWhereAGospelDoesNotRecordIt()
	{
		Story story = new Story();
		Assert.True(story.GetStoryHTML(2, 2, "The Nativity").IndexOf("Story not recorded") > 0);
		string matthew = story.GetStoryHTML(1, 3, "John prepares the way");
		Assert.Contains("Repent ye", matthew);
		Assert.True(matthew.IndexOf("Story not recorded") < 0);
	}
}
