using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using System.Xml.Serialization;
using Core.Search;

namespace Core.XMLStructs
{
	/// <summary>Reads a .bix data file into its shape.</summary>
	public static class Bix
	{
		public static T Read<T>(string path)
		{
			using (FileStream fs = File.OpenRead(path))
				return (T)new XmlSerializer(typeof(T)).Deserialize(fs);
		}

		/// <summary>Every .bix file in the folder, by file name; none when the folder is missing.</summary>
		public static List<T> ReadFolder<T>(string dir)
		{
			List<T> all = new List<T>();
			if (Directory.Exists(dir))
				foreach (string file in Directory.GetFiles(dir, "*.bix").OrderBy(f => f, StringComparer.Ordinal))
					all.Add(Read<T>(file));
			return all;
		}
	}

	/// <summary>A Bible: its 66 books, and the sample verses of some chapters.</summary>
	[XmlRoot("Bible")]
	public class BibleFile
	{
		[XmlAttribute] public string TLA;
		[XmlAttribute] public string Name;
		[XmlElement("B")] public List<BookEntry> Books = new List<BookEntry>();
	}

	public class BookEntry
	{
		[XmlAttribute("n")] public string Name;
		[XmlAttribute("c")] public int ChapterCount;
		[XmlElement("C")] public List<ChapterEntry> Chapters = new List<ChapterEntry>();
	}

	/// <summary>Verse texts from verse 1 on; "[H430]" after a word marks its Strong's number.</summary>
	public class ChapterEntry
	{
		[XmlAttribute("n")] public int Number;
		[XmlElement("v")] public List<string> Verses = new List<string>();
	}

	/// <summary>A reference or commentary: its entries, each attached to verses.</summary>
	public class EntryFile
	{
		[XmlAttribute] public string TLA;
		[XmlAttribute] public string Name;
		[XmlAttribute] public string Type = "";
		[XmlElement("E")] public List<Entry> Entries = new List<Entry>();
	}

	[XmlRoot("Reference")] public class ReferenceFile : EntryFile { }
	[XmlRoot("Commentary")] public class CommentaryFile : EntryFile { }

	/// <summary>Text may hold "{Matt 3:6}" verse links. At: "Gen 1:1;John 1:3". Day "MM-dd" and Eve for dated readings.</summary>
	public class Entry
	{
		[XmlAttribute("id")] public string ID = "";
		[XmlAttribute("t")] public string Title = "";
		[XmlAttribute("at")] public string At = "";
		[XmlAttribute("day")] public string Day = "";
		[XmlAttribute("eve")] public bool Eve;
		[XmlText] public string Text = "";
		[XmlIgnore] public List<VerseParse> Places = new List<VerseParse>();
	}

	[XmlRoot("Stories")]
	public class StoriesFile
	{
		[XmlElement("G")] public List<StoryGroup> Groups = new List<StoryGroup>();
	}

	public class StoryGroup
	{
		[XmlAttribute("n")] public string Name;
		[XmlElement("S")] public List<StoryEntry> Stories = new List<StoryEntry>();
	}

	/// <summary>The passage in each gospel, e.g. "Matt 3:1-4"; empty where the gospel doesn't record it.</summary>
	public class StoryEntry
	{
		[XmlAttribute("id")] public int ID;
		[XmlAttribute("n")] public string Name;
		[XmlAttribute("mt")] public string Matthew = "";
		[XmlAttribute("mk")] public string Mark = "";
		[XmlAttribute("lk")] public string Luke = "";
		[XmlAttribute("jn")] public string John = "";
	}
}
