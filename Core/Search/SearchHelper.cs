using System;
using System.Globalization;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using Core.Common;
using Core.Objects;
using Core.XMLStructs;

namespace Core.Search
{
	public enum QueryType { SimpleSearch }

	/// <summary>OT: the Hebrew numbers (H), NT: the Greek (G).</summary>
	public enum AncientLanguage { OT, NT }

	public class SearchHelper
	{
		/// <summary>The results page: every verse of the Bible holding all the words, linked to its place.</summary>
		public string SearchBooks(QueryType type, string text, int bibleID)
		{
			Bible bible = BibleCollection.Instance[bibleID];
			string[] words = text.Split((char[])null, StringSplitOptions.RemoveEmptyEntries);
			Regex found = new Regex(String.Join("|", words.Select(w => Regex.Escape(Html.Encode(w)))), RegexOptions.IgnoreCase);
			StringBuilder body = new StringBuilder();
			int hits = 0;
			for (int b = 0; b < bible.Books.Count; b++)
				for (int c = 0; c < bible.Books[b].Chapters.Count; c++)
				{
					string[] verses = bible.Books[b].Chapters[c].Verses;
					for (int v = 0; v < verses.Length; v++)
						if (words.Length > 0 && HoldsAll(verses[v], text))
						{
							hits++;
							body.AppendFormat("<p>{0} {1}</p>\n", Html.VerseLink("SearchResults", bible.BibleNameShort, b, c, v + 1), found.Replace(Html.Encode(verses[v]), "<b class=\"f\">$0</b>"));
						}
				}
			string title = String.Format("\"{0}\" in {1}: {2} verse{3}", text, bible.BibleNameShort, hits, hits == 1 ? "" : "s");
			return Html.Page(title, hits == 0 ? "<p>No verses found.</p>" : body.ToString());
		}

		/// <summary>The entries of the installed references whose name or text holds every word, as links to them.</summary>
		public string SearchReferences(string text)
		{
			StringBuilder body = new StringBuilder();
			foreach (Reference r in ReferenceCollection.Instance)
				foreach (Entry e in r.Data.Entries.Where(e => HoldsAll(e.ID + " " + e.Title + " " + e.Text, text)))
					body.AppendFormat("<p>{0}</p>\n", Html.Link(LinkUrl.Make("Reference", r.TLA, -1, -1, -1, e.ID), r.Name + ": " + e.ID));
			return Html.Page("References holding \"" + text + "\"", body.Length == 0 ? "<p>Nothing found.</p>" : body.ToString());
		}

		/// <summary>The notes of the installed commentaries that hold every word.</summary>
		public string SearchCommentaries(string text)
		{
			StringBuilder body = new StringBuilder();
			foreach (Commentary c in CommentaryCollection.Instance)
				foreach (Entry e in c.Data.Entries.Where(e => HoldsAll(e.Title + " " + e.Text, text)))
					body.Append(Html.Block(Html.Encode(c.Name) + ": " + Commentary.Heading(e), e.Text));
			return Html.Page("Commentaries holding \"" + text + "\"", body.Length == 0 ? "<p>Nothing found.</p>" : body.ToString());
		}

		static bool HoldsAll(string text, string words)
		{
			return words.Split((char[])null, StringSplitOptions.RemoveEmptyEntries).All(w => text.IndexOf(w, StringComparison.OrdinalIgnoreCase) >= 0);
		}

		/// <summary>The lexicon's entry for the Hebrew (OT) or Greek (NT) number, with the verses that carry it.</summary>
		public string SingleStrongHtmlComprehensive(AncientLanguage language, int number)
		{
			string id = (language == AncientLanguage.OT ? "H" : "G") + number;
			Reference strongs = ReferenceCollection.Instance.FirstOrDefault(r => r.RefType == Reference.ReferenceType.StrongsRef);
			Entry entry = strongs == null ? null : strongs.Data.Entries.FirstOrDefault(e => e.ID == id);
			if (entry == null)
				return Html.Page("Strong's " + id, "<p>Strong's " + id + " is not in the lexicon.</p>");
			Bible bible = BibleCollection.Instance[Preferences.Instance.LastBibleViewed];
			StringBuilder body = new StringBuilder(Html.Block(Html.Encode(id + " " + entry.Title), entry.Text));
			foreach (VerseParse p in entry.Places)
			{
				string[] verses = bible.Books[p.Book].Chapters[p.Chapter].Verses;
				body.AppendFormat("<p>{0} {1}</p>\n", Html.VerseLink("Bible", "", p.Book, p.Chapter, p.Verse), p.Verse <= verses.Length ? Html.Encode(verses[p.Verse - 1]) : "");
			}
			return Html.Page(strongs.Name + ": " + id, body.ToString());
		}

		/// <summary>The 1-based book and chapter of the date's morning reading (before noon) or evening reading; 0 and 0 when there is none.</summary>
		public void MornEvenBookChapter(DateTime date, out int book, out int chapter)
		{
			book = chapter = 0;
			Commentary readings = CommentaryCollection.Instance.FirstOrDefault(c => c.TLA == "SME");
			string day = date.ToString("MM-dd", CultureInfo.InvariantCulture);
			Entry entry = readings == null ? null : readings.Data.Entries.FirstOrDefault(e => e.Day == day && e.Eve == (date.Hour >= 12) && e.Places.Count > 0);
			if (entry == null) return;
			book = entry.Places[0].Book + 1;
			chapter = entry.Places[0].Chapter + 1;
		}
	}
}
