/*
 * Builds the Bibles in memory from the files in Data/Bibles. Each file becomes a Bible whose ID is
 * its position in the list, and it holds its Books and Chapters in the file's order. A Chapter
 * turns its verses into an HTML page shaped by the preferences, with Strong's marks as links, the
 * user's highlights and optional links to reference and commentary entries. It keeps that page
 * until its cache key changes, until ClearCache raises the generation, or until Clear drops it.
 * Highlights is one dictionary shared by every chapter and is rewritten to Highlights.txt after
 * each change.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using Core.Common;
using Core.XMLStructs;

namespace Core.Objects
{
	/// <summary>The Bibles in the data folder (Data/Bibles/*.bix, by file name); BibleID is the index.</summary>
	public class BibleCollection : IEnumerable<Bible>
	{
		static BibleCollection instance;
		readonly List<Bible> bibles = new List<Bible>();

		public static BibleCollection Instance
		{
			get { return instance ?? (instance = new BibleCollection()); }
		}

		/// <summary>Counted up by ClearCache: chapter pages made before are stale.</summary>
		internal static int Generation { get; private set; }

		BibleCollection()
		{
			// Each Bible takes the current count as its ID, so IDs run 0, 1, 2 in the order
			// ReadFolder returns the files.
			foreach (BibleFile file in Bix.ReadFolder<BibleFile>(Path.Combine(Config.CommonAppDataPath, "Bibles")))
				bibles.Add(new Bible(bibles.Count, file));
		}

		public int Count
		{
			get { return bibles.Count; }
		}

		public Bible this[int index]
		{
			get { return bibles[index]; }
		}

		public string[] BibleTLAs
		{
			get { return bibles.Select(b => b.BibleNameShort).ToArray(); }
		}

		/// <summary>Drops every cached chapter page.</summary>
		public static void ClearCache()
		{
			// No page is freed here. Each chapter compares the generation stored in its cache key
			// on its next GetChapterHTML call and rebuilds the page then.
			Generation++;
		}

		public IEnumerator<Bible> GetEnumerator()
		{
			return bibles.GetEnumerator();
		}

		IEnumerator IEnumerable.GetEnumerator()
		{
			return GetEnumerator();
		}
	}

	public class Bible
	{
		public int BibleID { get; private set; }
		public string BibleNameShort { get; private set; }
		public string BibleNameLong { get; private set; }
		public string[] BookNames { get; private set; }
		public List<Book> Books { get; private set; }

		internal Bible(int id, BibleFile file)
		{
			BibleID = id;
			BibleNameShort = file.TLA;
			BibleNameLong = file.Name;
			BookNames = file.Books.Select(b => b.Name).ToArray();
			Books = file.Books.Select((b, i) => new Book(this, i, b)).ToList();
		}
	}

	public class Book
	{
		public List<Chapter> Chapters { get; private set; }

		internal Book(Bible bible, int index, BookEntry book)
		{
			// The file numbers chapters from 1 and the list counts from 0, so index c takes the
			// first entry numbered c + 1. With ChapterCount 3 and only entries 1 and 3, index 1
			// gets null and shows the note that the text is missing.
			Chapters = Enumerable.Range(0, book.ChapterCount).Select(c => new Chapter(bible, index, c, book.Chapters.FirstOrDefault(s => s.Number == c + 1))).ToList();
		}
	}

	public class Chapter
	{
		static readonly Regex StrongsMark = new Regex(@"\[([HG])(\d+)\]");
		readonly Bible bible;
		readonly int book, chapter;
		/// <summary>
		/// marked keeps the Strong's marks for building the page. Verses holds the same text
		/// without them and is used for the compare columns and for matching highlights.
		/// </summary>
		readonly string[] marked;
		string page, pageKey;

		/// <summary>The verse texts, index 0 = verse 1; empty where the sample data has none.</summary>
		public string[] Verses { get; private set; }

		internal Chapter(Bible bible, int book, int chapter, ChapterEntry entry)
		{
			this.bible = bible;
			this.book = book;
			this.chapter = chapter;
			marked = entry == null ? new string[0] : entry.Verses.ToArray();
			Verses = marked.Select(v => StrongsMark.Replace(v, "")).ToArray();
		}

		/// <summary>The chapter's page as the preferences show it; cached.</summary>
		public string GetChapterHTML()
		{
			Preferences p = Preferences.Instance;
			// In compare mode the first column is the From Bible's.
			BibleCollection bibles = BibleCollection.Instance;
			// When the From Bible is a different Bible, this returns that Bible's page for the
			// same book and chapter, so the columns come out the same whichever Bible was asked.
			// An ID past the end falls through to this Bible.
			if (p.BibleCompareModeON && p.BibleCompareMainBibleID != bible.BibleID && p.BibleCompareMainBibleID < bibles.Count)
				return bibles[p.BibleCompareMainBibleID].Books[book].Chapters[chapter].GetChapterHTML();
			// The key holds every preference Build reads, plus the generation. Highlights are not
			// part of the key, which is why SetHighlight and ClearHighlight call Clear.
			string key = String.Join(",", BibleCollection.Generation, p.BibleCompareModeON, p.BibleCompareMainToBibleID, p.ShowReferenceLinksUnderVerses, p.ChapterDisplayType);
			if (page == null || key != pageKey)
			{
				page = Build(p);
				pageKey = key;
			}
			return page;
		}

		string Build(Preferences p)
		{
			BibleCollection bibles = BibleCollection.Instance;
			Bible other = p.BibleCompareModeON && p.BibleCompareMainToBibleID < bibles.Count ? bibles[p.BibleCompareMainToBibleID] : null;
			bool rows = p.ChapterDisplayType == ChapterDisplayType.OneVersePerRow;
			StringBuilder sb = new StringBuilder();
			// There are three layouts: a two-column table in compare mode, one paragraph per
			// verse, or the whole chapter as one paragraph. An empty chapter gets only the note,
			// and the guard below adds no closing tag for it.
			if (marked.Length == 0)
				sb.Append("<p>The text of this chapter is not in the sample data.</p>");
			else if (other != null)
				sb.AppendFormat("<table class=\"c\"><tr><th>{0}</th><th>{1}</th></tr>\n", bible.BibleNameShort, other.BibleNameShort);
			else if (!rows)
				sb.Append("<p>");
			for (int i = 0; i < marked.Length; i++)
			{
				string verse = VerseHtml(i) + (p.ShowReferenceLinksUnderVerses ? LinksUnder(i + 1, rows || other != null) : "");
				if (other != null)
				{
					string[] others = other.Books[book].Chapters[chapter].Verses;
					// Where the other Bible has fewer verses, its cell stays empty. Its extra
					// verses are never shown, because the loop runs over this chapter's verses
					// only.
					sb.AppendFormat("<tr><td>{0}</td><td>{1}</td></tr>\n", verse, i < others.Length ? Html.Encode(others[i]) : "");
				}
				else
					sb.Append(rows ? "<p>" + verse + "</p>\n" : verse + " ");
			}
			if (marked.Length > 0 && (other != null || !rows))
				sb.Append(other != null ? "</table>" : "</p>");
			return Html.Page(bible.BookNames[book] + " " + (chapter + 1) + " (" + bible.BibleNameShort + ")", sb.ToString());
		}

		string VerseHtml(int i)
		{
			// Encoding runs first and leaves brackets, letters and digits unchanged, so the marks
			// still match afterwards. In verse index 4, [H430] becomes a superscript link
			// bp:Reference/STR/book/chapter/4/430 whose text is H430. The link drops the letter,
			// and Reference.Find adds H or G back from the book in view.
			string text = StrongsMark.Replace(Html.Encode(marked[i]),
				m => Html.Link(LinkUrl.Make("Reference", "STR", book, chapter, i, m.Groups[2].Value), m.Groups[1].Value + m.Groups[2].Value, "s"));
			int colour;
			if (Highlights.Marks.TryGetValue(Key(i + 1), out colour))
				text = "<span class=\"h" + colour + "\">" + text + "</span>";
			// The anchor name is the 1-based verse number, so a link ending in #16 scrolls to
			// verse 16.
			return String.Format("<a name=\"{0}\"></a><span class=\"n\">{0}</span> {1}", i + 1, text);
		}

		/// <summary>Links to the reference entries and commentaries on the verse (1-based).</summary>
		string LinksUnder(int verse, bool newLine)
		{
			List<string> links = new List<string>();
			foreach (Reference r in ReferenceCollection.Instance)
			{
				// At takes verse 1-based, and the link gets verse minus one. Strong's IDs lose
				// their first letter (H430 becomes 430), which matches the links made from the
				// marks.
				List<string> entries = Html.At(r.Data, book, chapter, verse).Select(e => Html.Link(LinkUrl.Make("Reference", r.TLA, book, chapter, verse - 1,
					r.RefType == Reference.ReferenceType.StrongsRef ? e.ID.Substring(1) : e.ID), e.ID)).ToList();
				if (entries.Count > 0) links.Add(r.TLA + ": " + String.Join(", ", entries));
			}
			foreach (Commentary c in CommentaryCollection.Instance)
				if (Html.At(c.Data, book, chapter, verse).Any())
					links.Add(Html.Link(LinkUrl.Make("Commentary", c.TLA, book, chapter, -1, ""), c.TLA));
			return links.Count == 0 ? "" : (newLine ? "<br>" : " ") + "<span class=\"rl\">[" + String.Join(" | ", links) + "]</span>";
		}

		string Key(int verse)
		{
			// Book and chapter are 0-based and verse is 1-based, so the first verse of the first
			// book in a Bible named ABC has the key "ABC 0 0 1".
			return String.Join(" ", bible.BibleNameShort, book, chapter, verse);
		}

		/// <summary>Marks in the colour (0..9) the verses the selected text belongs to.</summary>
		public void SetHighlight(string text, int colourID)
		{
			// This drops whole numbers and Strong's-like tokens such as 16 or H430, collapses
			// whitespace and lowercases, for both the verses and the selection. That way verse
			// numbers and mark texts copied from the page do not stop the match.
			Func<string, string> plain = s => Regex.Replace(Regex.Replace(s, @"\b[HG]?\d+\b", " "), @"\s+", " ").Trim().ToLowerInvariant();
			StringBuilder all = new StringBuilder();
			int[] starts = new int[Verses.Length + 1];
			for (int i = 0; i < Verses.Length; i++)
			{
				starts[i] = all.Length;
				all.Append(plain(Verses[i])).Append(' ');
			}
			// starts[i] is where verse i begins in the joined text. The extra last slot holds the
			// end of the text, so starts[i + 1] also works for the last verse.
			starts[Verses.Length] = all.Length;
			string selected = plain(text);
			int at = all.ToString().IndexOf(selected, StringComparison.Ordinal);
			// IndexOf finds an empty string at position 0, so the empty case has to be caught
			// here. A selection that is not found changes nothing.
			if (selected == "" || at < 0) return;
			// Every verse whose span overlaps the first match gets marked. With verses "a b" and
			// "c d", the joined text is "a b c d " with starts 0, 4 and 8. Selecting "b c" gives
			// at = 2 and an end of 5, so both spans overlap and both verses are marked.
			for (int i = 0; i < Verses.Length; i++)
				if (starts[i] < at + selected.Length && starts[i + 1] > at)
					Highlights.Marks[Key(i + 1)] = colourID;
			Highlights.Save();
			Clear();
		}

		/// <summary>Removes this chapter's highlights.</summary>
		public void ClearHighlight()
		{
			// The trailing space keeps chapter 1 from matching the keys of chapters 10 and up.
			string prefix = String.Join(" ", bible.BibleNameShort, book, chapter) + " ";
			// The keys are copied to a list first, because removing from a dictionary while
			// enumerating its keys throws.
			foreach (string key in Highlights.Marks.Keys.Where(k => k.StartsWith(prefix)).ToList())
				Highlights.Marks.Remove(key);
			Highlights.Save();
			Clear();
		}

		/// <summary>Drops the cached page, so the next GetChapterHTML builds it anew.</summary>
		public void Clear()
		{
			page = null;
		}
	}

	/// <summary>The user's highlights: "TLA book chapter verse" to colour, kept in Highlights.txt in the per-user folder.</summary>
	internal static class Highlights
	{
		static Dictionary<string, int> marks;

		static string FilePath
		{
			get { return Path.Combine(Config.UserDataPath, "Highlights.txt"); }
		}

		public static Dictionary<string, int> Marks
		{
			get
			{
				if (marks == null)
				{
					marks = new Dictionary<string, int>();
					if (File.Exists(FilePath))
						foreach (string line in File.ReadAllLines(FilePath))
							marks[line.Substring(0, line.LastIndexOf(' '))] = int.Parse(line.Substring(line.LastIndexOf(' ') + 1));
				}
				return marks;
			}
		}

		public static void Save()
		{
			File.WriteAllLines(FilePath, Marks.Select(m => m.Key + " " + m.Value));
		}
	}
}
