/*
 * Turns a verse name into indexes. A regex splits the text into book name, chapter and optional
 * verse, and the book name is looked up in a table built once, on first use, from the short names
 * and every loaded Bible's names. When either step fails, every property stays 0.
 */
using System.Collections.Generic;
using System.Text.RegularExpressions;
using Core.Common;
using Core.Objects;

namespace Core.Search
{
	/// <summary>Reads a verse's name, e.g. "John+3:16" or "1 John 2:3" (short or full book names): Book and Chapter 0-based, Verse 1-based (1 when absent).</summary>
	public class VerseParse
	{
		static Dictionary<string, int> books;

		public bool Successful { get; private set; }
		public int Book { get; private set; }
		public int Chapter { get; private set; }
		public int Verse { get; private set; }

		public VerseParse(string text)
		{
			// '+' becomes a space, so "John+3:16" reads as "John", "3", "16". The lazy group must
			// hold a letter, which keeps "1 John" whole as the book.
			Match m = Regex.Match((text ?? "").Replace('+', ' ').Trim(), @"^(.*?[A-Za-z].*?)\s*(\d{1,3})(?:\s*:\s*(\d{1,3}))?$");
			int book;
			if (!m.Success || !Books.TryGetValue(Key(m.Groups[1].Value), out book)) return;
			Book = book;
			Chapter = int.Parse(m.Groups[2].Value) - 1;
			Verse = m.Groups[3].Success ? int.Parse(m.Groups[3].Value) : 1;
			Successful = Chapter >= 0 && Verse >= 1;
		}

		static string Key(string name)
		{
			// Spaces and dots are dropped and case is lowered, so "1 John", "1John" and "1 john."
			// share the key "1john".
			return Regex.Replace(name, @"[\s.]", "").ToLowerInvariant();
		}

		static Dictionary<string, int> Books
		{
			get
			{
				if (books == null)
				{
					books = new Dictionary<string, int>();
					for (int i = 0; i < Config.ShortBookNames.Length; i++)
						books[Key(Config.ShortBookNames[i])] = i;
					foreach (Bible bible in BibleCollection.Instance)
						for (int i = 0; i < bible.BookNames.Length; i++)
							books[Key(bible.BookNames[i])] = i;
				}
				return books;
			}
		}
	}
}
