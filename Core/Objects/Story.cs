using System;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Core.Common;
using Core.Search;
using Core.XMLStructs;

namespace Core.Objects
{
	/// <summary>The gospel stories (Data/Stories.bix): each story's passage in Matthew, Mark, Luke and John.</summary>
	public class Story
	{
		static StoriesFile data;

		static StoriesFile Data
		{
			get { return data ?? (data = Bix.Read<StoriesFile>(Path.Combine(Config.CommonAppDataPath, "Stories.bix"))); }
		}

		/// <summary>Fills the tree: group nodes (Tag "Group ...") holding story nodes (Tag = the story's ID).</summary>
		public void BuildTreeView(TreeView tree)
		{
			tree.BeginUpdate();
			tree.Nodes.Clear();
			foreach (StoryGroup g in Data.Groups)
			{
				TreeNode node = tree.Nodes.Add(g.Name);
				node.Tag = "Group " + g.Name;
				foreach (StoryEntry s in g.Stories)
					node.Nodes.Add(new TreeNode(s.Name) { Tag = s.ID });
			}
			tree.ExpandAll();
			tree.EndUpdate();
		}

		/// <summary>The story's passage in the gospel (1 Matthew .. 4 John) from the Bible last viewed, or a "Story not recorded" page.</summary>
		public string GetStoryHTML(int gospel, int id, string name)
		{
			StoryEntry story = Data.Groups.SelectMany(g => g.Stories).First(s => s.ID == id);
			string passage = new[] { story.Matthew, story.Mark, story.Luke, story.John }[gospel - 1];
			Bible bible = BibleCollection.Instance[Preferences.Instance.LastBibleViewed];
			string gospelName = bible.BookNames[38 + gospel];
			if (passage == "")
				return Html.Page(name, "<p>Story not recorded in " + Html.Encode(gospelName) + ".</p>");
			string[] range = passage.Split('-');
			VerseParse start = new VerseParse(range[0]);
			int last = range.Length > 1 ? int.Parse(range[1]) : start.Verse;
			string[] verses = bible.Books[start.Book].Chapters[start.Chapter].Verses;
			StringBuilder body = new StringBuilder();
			for (int v = start.Verse; v <= Math.Min(last, verses.Length); v++)
				body.AppendFormat("<p><a name=\"{0}\"></a><span class=\"n\">{0}</span> {1}</p>\n", v, Html.Encode(verses[v - 1]));
			if (body.Length == 0)
				body.Append("<p>The text of this passage is not in the sample data.</p>");
			string title = String.Format("{0}: {1} {2}:{3}{4} ({5})", name, bible.BookNames[start.Book], start.Chapter + 1, start.Verse, last > start.Verse ? "-" + last : "", bible.BibleNameShort);
			return Html.Page(title, body.ToString());
		}
	}
}
