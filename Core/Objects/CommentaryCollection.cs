/*
 * Loads each commentary file from Data/Commentaries and renders its notes on a chapter as one
 * page. Each note's heading lists the verses it is attached to, and dated notes also get a morning
 * or evening date.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using Core.Common;
using Core.XMLStructs;

namespace Core.Objects
{
	/// <summary>The commentaries in the data folder (Data/Commentaries/*.bix, by file name).</summary>
	public class CommentaryCollection : IEnumerable<Commentary>
	{
		static CommentaryCollection instance;
		readonly List<Commentary> commentaries;

		public static CommentaryCollection Instance
		{
			get { return instance ?? (instance = new CommentaryCollection()); }
		}

		CommentaryCollection()
		{
			commentaries = Bix.ReadFolder<CommentaryFile>(Path.Combine(Config.CommonAppDataPath, "Commentaries")).Select(f => new Commentary(f)).ToList();
		}

		public int Count
		{
			get { return commentaries.Count; }
		}

		public Commentary this[int index]
		{
			get { return commentaries[index]; }
		}

		public IEnumerator<Commentary> GetEnumerator()
		{
			return commentaries.GetEnumerator();
		}

		IEnumerator IEnumerable.GetEnumerator()
		{
			return GetEnumerator();
		}
	}

	/// <summary>A commentary: notes attached to verses; dated ones (Day, Eve) are morning and evening readings.</summary>
	public class Commentary
	{
		internal EntryFile Data { get; private set; }

		public string TLA
		{
			get { return Data.TLA; }
		}

		public string Name
		{
			get { return Data.Name; }
		}

		internal Commentary(CommentaryFile file)
		{
			// Attach fills each entry's Places first, because At and Heading read only Places.
			Html.Attach(file);
			Data = file;
		}

		/// <summary>The notes on the chapter (0-based book and chapter).</summary>
		public string GetCommentaryHTML(int book, int chapter)
		{
			// Verse 0 asks At for the whole chapter, so a note attached to several verses of that
			// chapter still appears only once.
			string body = String.Concat(Html.At(Data, book, chapter).Select(e => Html.Block(Heading(e), e.Text)));
			return Html.Page(Name + ": " + Html.VerseName(book, chapter, 0), body == "" ? "<p>No notes on this chapter.</p>" : body);
		}

		internal static string Heading(Entry e)
		{
			// Day holds month and day. The leap year 2000 lets "02-29" parse, and "01-05" with Eve
			// false gives "January 5, Morning: ".
			string date = e.Day == "" ? "" : DateTime.ParseExact("2000-" + e.Day, "yyyy-MM-dd", CultureInfo.InvariantCulture)
				.ToString("MMMM d", CultureInfo.InvariantCulture) + (e.Eve ? ", Evening: " : ", Morning: ");
			// Places hold 1-based verses, and VerseLink turns each into the 0-based verse that the
			// link carries.
			return date + String.Join(", ", e.Places.Select(p => Html.VerseLink("Bible", "", p.Book, p.Chapter, p.Verse))) + (e.Title == "" ? "" : " " + Html.Encode(e.Title));
		}
	}
}
