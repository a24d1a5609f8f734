using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Text;
using System.Text.RegularExpressions;
using Core.Common;
using Core.Search;
using Core.XMLStructs;

namespace Core.Objects
{
	/// <summary>The pieces of the generated pages.</summary>
	internal static class Html
	{
		public static string Page(string title, string body)
		{
			return String.Format("<html><head><meta http-equiv=\"Content-Type\" content=\"text/html; charset=utf-8\">"
				+ "<link rel=\"stylesheet\" type=\"text/css\" href=\"{0}\"></head><body><a name=\"00\"></a><h2>{1}</h2>\n{2}</body></html>",
				new Uri(GeneralTools.CSSPath).AbsoluteUri, Encode(title), body);
		}

		public static string Encode(string text)
		{
			return WebUtility.HtmlEncode(text);
		}

		public static string Link(string url, string text, string cssClass = null)
		{
			return String.Format("<a{0} href=\"{1}\">{2}</a>", cssClass == null ? "" : " class=\"" + cssClass + "\"", url, Encode(text));
		}

		/// <summary>"John 3:16" (verse 1-based, 0 for the whole chapter), as VerseParse reads it.</summary>
		public static string VerseName(int book, int chapter, int verse)
		{
			return BibleCollection.Instance[0].BookNames[book] + " " + (chapter + 1) + (verse > 0 ? ":" + verse : "");
		}

		public static string VerseLink(string type, string tla, int book, int chapter, int verse)
		{
			return Link(LinkUrl.Make(type, tla, book, chapter, verse - 1, ""), VerseName(book, chapter, verse));
		}

		/// <summary>Entry text with its "{Matt 3:6}" marks turned into links to the verses.</summary>
		public static string Markup(string text)
		{
			return Regex.Replace(Encode(text.Trim()), @"\{([^}]+)\}", m =>
			{
				VerseParse vp = new VerseParse(WebUtility.HtmlDecode(m.Groups[1].Value));
				return vp.Successful ? VerseLink("Bible", "", vp.Book, vp.Chapter, vp.Verse) : m.Value;
			});
		}

		public static string Block(string heading, string text)
		{
			return "<h3>" + heading + "</h3><p>" + Markup(text) + "</p>\n";
		}

		/// <summary>Parses each entry's At into its Places.</summary>
		public static void Attach(EntryFile file)
		{
			foreach (Entry e in file.Entries)
				e.Places = e.At.Split(new[] { ';' }, StringSplitOptions.RemoveEmptyEntries).Select(a => new VerseParse(a)).Where(p => p.Successful).ToList();
		}

		/// <summary>The entries attached to the chapter, or to one verse (1-based) of it.</summary>
		public static IEnumerable<Entry> At(EntryFile file, int book, int chapter, int verse = 0)
		{
			return file.Entries.Where(e => e.Places.Any(p => p.Book == book && p.Chapter == chapter && (verse == 0 || p.Verse == verse)));
		}
	}
}
