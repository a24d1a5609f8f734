using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Core.Common;
using Core.XMLStructs;

namespace Core.Objects
{
	/// <summary>The references in the data folder (Data/References/*.bix, by file name).</summary>
	public class ReferenceCollection : IEnumerable<Reference>
	{
		static ReferenceCollection instance;
		readonly List<Reference> references;

		public static ReferenceCollection Instance
		{
			get { return instance ?? (instance = new ReferenceCollection()); }
		}

		ReferenceCollection()
		{
			references = Bix.ReadFolder<ReferenceFile>(Path.Combine(Config.CommonAppDataPath, "References")).Select(f => new Reference(f)).ToList();
		}

		public int Count
		{
			get { return references.Count; }
		}

		public Reference this[int index]
		{
			get { return references[index]; }
		}

		public bool IsInstalled(string tla)
		{
			return references.Any(r => String.Equals(r.TLA, tla, StringComparison.OrdinalIgnoreCase));
		}

		public IEnumerator<Reference> GetEnumerator()
		{
			return references.GetEnumerator();
		}

		IEnumerator IEnumerable.GetEnumerator()
		{
			return GetEnumerator();
		}
	}

	/// <summary>A reference work (a dictionary, or the Strong's lexicon), its entries attached to verses.</summary>
	public class Reference
	{
		public enum ReferenceType { Dictionary, StrongsRef }

		internal EntryFile Data { get; private set; }
		public ReferenceType RefType { get; private set; }
		/// <summary>The entries' names (for Strong's "H430" and the like), each a UniqueID.</summary>
		public string[] Names { get; private set; }

		public string TLA
		{
			get { return Data.TLA; }
		}

		public string Name
		{
			get { return Data.Name; }
		}

		internal Reference(ReferenceFile file)
		{
			Html.Attach(file);
			Data = file;
			RefType = file.Type == "StrongsRef" ? ReferenceType.StrongsRef : ReferenceType.Dictionary;
			Names = file.Entries.Select(e => e.ID).ToArray();
		}

		/// <summary>The entries on the chapter (0-based book and chapter).</summary>
		public string GetReferenceHTML(int book, int chapter)
		{
			return Page(Html.VerseName(book, chapter, 0), Html.At(Data, book, chapter));
		}

		/// <summary>The entries on one verse (0-based, as links carry it; -1 for the whole chapter).</summary>
		public string GetReferenceHTML(int book, int chapter, int verse)
		{
			return Page(Html.VerseName(book, chapter, verse + 1), Html.At(Data, book, chapter, verse + 1));
		}

		/// <summary>"STRONGS": the index page of all entries; otherwise the named entry.</summary>
		public string GetReferenceHTML(string page)
		{
			return page == "STRONGS" ? Page("Index", Data.Entries) : GetReferenceHTMLByUniqueID(page);
		}

		/// <summary>The entry with that name (or the first starting with it); a plain Strong's number is taken in the testament in view.</summary>
		public string GetReferenceHTMLByUniqueID(string id)
		{
			Entry entry = Find(id);
			return entry == null ? Html.Page(Name, "<p>No entry \"" + Html.Encode(id) + "\" in " + Html.Encode(Name) + ".</p>") : Page(entry.ID, new[] { entry });
		}

		internal Entry Find(string id)
		{
			if (RefType == ReferenceType.StrongsRef && GeneralTools.IsNumeric(id))
				id = (Preferences.Instance.LastBookViewed < 39 ? "H" : "G") + id;
			return Data.Entries.FirstOrDefault(e => String.Equals(e.ID, id, StringComparison.OrdinalIgnoreCase))
				?? Data.Entries.FirstOrDefault(e => e.ID.StartsWith(id, StringComparison.OrdinalIgnoreCase));
		}

		string Page(string title, IEnumerable<Entry> entries)
		{
			string body = String.Concat(entries.Select(EntryHtml));
			return Html.Page(Name + ": " + title, body == "" ? "<p>No entries.</p>" : body);
		}

		internal string EntryHtml(Entry e)
		{
			string places = String.Join(", ", e.Places.Select(p => Html.VerseLink("Bible", "", p.Book, p.Chapter, p.Verse)));
			return Html.Block(Html.Encode((e.ID + " " + e.Title).Trim()), e.Text) + (places == "" ? "" : "<p class=\"rl\">See " + places + "</p>\n");
		}
	}
}
