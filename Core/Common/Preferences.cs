/*
 * Holds the user's settings as one object that Instance loads on first use from Preferences.xml in
 * the per-user folder, or builds from the property defaults when that file is absent. The rest of
 * the program reads and changes that single object, and nothing reaches the disk until SaveChanges
 * writes the whole object back. The search history holds at most ten queries with their result
 * pages, newest first.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Xml.Serialization;
using Janus.Windows.UI;
using Janus.Windows.UI.Dock;
using Janus.Windows.UI.Tab;

namespace Core.Common
{
	/// <summary>A past search: its query and its results page.</summary>
	public class SearchHistory
	{
		public string Query;
		public string Html;
	}

	/// <summary>The user's preferences, read from the per-user folder at first use and written by SaveChanges().</summary>
	public class Preferences
	{
		static Preferences instance;
		const int MaxSearchHistory = 10;

		public static Preferences Instance
		{
			get { return instance ?? (instance = Load()); }
		}

		static string FilePath
		{
			get { return Path.Combine(Config.UserDataPath, "Preferences.xml"); }
		}

		internal static Preferences Load()
		{
			return File.Exists(FilePath) ? Core.XMLStructs.Bix.Read<Preferences>(FilePath) : new Preferences();
		}

		public void SaveChanges()
		{
			// File.Create truncates any existing file, so the saved object replaces the old one
			// entirely.
			using (FileStream fs = File.Create(FilePath))
				new XmlSerializer(typeof(Preferences)).Serialize(fs, this);
		}

		/// <summary>The edition is fixed for the build.</summary>
		public ApplicationFlavour AppFlavour
		{
			// XmlSerializer leaves out a property that has only a getter, so this value is never
			// read from the file or written to it.
			get { return ApplicationFlavour.Free; }
		}

		public int LastBibleViewed { get; set; }
		/// <summary>
		/// Reference.Find reads this value: an index below 39 turns a bare Strong's number into a
		/// Hebrew one (H), and any other index into a Greek one (G).
		/// </summary>
		public int LastBookViewed { get; set; }
		public int LastChapterViewed { get; set; }
		public int LastREFViewed { get; set; }
		public int LastCOMViewed { get; set; }
		public bool BibleCompareModeON { get; set; }
		public int BibleCompareMainBibleID { get; set; }
		/// <summary>
		/// This is the Bible for the second column in compare mode; Chapter.Build uses it only
		/// while it is below the number of Bibles.
		/// </summary>
		public int BibleCompareMainToBibleID { get; set; } = 1;
		public bool ShowReferenceLinksUnderVerses { get; set; }
		public bool ShowYellowHoverPopups { get; set; } = true;
		public bool ShowPlusMinusInTreeviews { get; set; } = true;
		public ChapterDisplayType ChapterDisplayType { get; set; }
		public bool MainFormWasMaximized { get; set; }
		/// <summary>"top,left,width,height"</summary>
		public string MainFormTopLeftWidthHeight { get; set; } = "50,50,900,650";
		public TabVisualStyle TabVisualStyle { get; set; } = TabVisualStyle.Office2003;
		public PanelVisualStyle PanelVisualStyle { get; set; } = PanelVisualStyle.Office2003;
		public VisualStyle VisualStyle { get; set; } = VisualStyle.Office2003;
		public DropDownAnimation DropDownAnimation { get; set; }
		/// <summary>The text size (points) the style sheet uses.</summary>
		public int FontSize { get; set; } = 12;
		public List<SearchHistory> MySearchHistory { get; set; } = new List<SearchHistory>();

		public void FontSizeIncrease()
		{
			// The size stops at 40 points, and the page shows it only after the style sheet is
			// rewritten.
			FontSize = Math.Min(FontSize + 1, 40);
		}

		public void FontSizeDecrease()
		{
			FontSize = Math.Max(FontSize - 1, 6);
		}

		/// <summary>Puts the search first in the history (once), keeping the last ten.</summary>
		public void AddMySearchHistory(string query, string html)
		{
			// The match ignores case, so searching "Love" after "love" moves the query to the
			// front instead of listing it twice.
			MySearchHistory.RemoveAll(h => String.Equals(h.Query, query, StringComparison.OrdinalIgnoreCase));
			MySearchHistory.Insert(0, new SearchHistory { Query = query, Html = html });
			// When ten entries are kept, an eleventh new query makes the count 11, and
			// RemoveRange(10, 1) drops the oldest.
			if (MySearchHistory.Count > MaxSearchHistory)
				MySearchHistory.RemoveRange(MaxSearchHistory, MySearchHistory.Count - MaxSearchHistory);
		}

		public void ClearMySearchHistory()
		{
			MySearchHistory.Clear();
		}
	}
}
