using System;

namespace Core.Common
{
	/// <summary>
	/// The one URL form of the links in generated pages: bp:Type/TLA/Book/Chapter/Verse/UniqueID,
	/// Type one of Bible, Reference, Commentary, SearchResults; Book, Chapter and Verse 0-based,
	/// -1 and "" where the link has none. HTMLTab turns it back into OnClickHTMLLinkEventArgs.
	/// </summary>
	public class LinkUrl
	{
		public const string Scheme = "bp:";

		public static string Make(string type, string tla, int book, int chapter, int verse, string uniqueID)
		{
			return String.Format("{0}{1}/{2}/{3}/{4}/{5}/{6}", Scheme, type, tla, book, chapter, verse, Uri.EscapeDataString(uniqueID));
		}

		/// <summary>The parts of a link, or null when the URL is not in this form.</summary>
		public static string[] Split(string url)
		{
			if (url == null) return null;
			int at = url.IndexOf(Scheme, StringComparison.OrdinalIgnoreCase);
			if (at < 0) return null;
			string[] parts = url.Substring(at + Scheme.Length).Split('/');
			if (parts.Length != 6) return null;
			parts[5] = Uri.UnescapeDataString(parts[5]);
			return parts;
		}
	}
}
