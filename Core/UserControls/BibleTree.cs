/*
 * Two tree controls keep the chapter viewed in step with Preferences. BibleTree lists one Bible's
 * books with their chapters, and HistoryTree lists the chapters viewed, newest first. In both, a
 * chapter node's Tag holds its 0-based book and chapter. A user's selection writes those into
 * Preferences before raising the control's event. Selections the code makes itself set a flag, so
 * they write nothing and raise nothing.
 */
using System;
using System.Windows.Forms;
using Core.Common;
using Core.Objects;

namespace Core.UserControls
{
	/// <summary>The books and chapters of the Bible in view; choosing a chapter makes it the one viewed.</summary>
	public class BibleTree : TreeView
	{
		/// <summary>
		/// Starts at -1, so the constructor's first set of Bible counts as a change and fills the
		/// tree.
		/// </summary>
		private int bible = -1;
		/// <summary>
		/// True while the code itself changes the selection, so OnAfterSelect neither updates
		/// Preferences nor raises OnChapterSelected.
		/// </summary>
		private bool forcing;
		public bool DisableEvents;

		public event OnChapterSelectedHandler OnChapterSelected;

		public BibleTree(int bible, int book, int chapter)
		{
			Dock = DockStyle.Fill;
			HideSelection = false;
			Bible = bible;
			ClearAndRefreshStructureForPreferenceChange();
			ForceBookChapter(book, chapter);
		}

		/// <summary>The Bible whose books are listed.</summary>
		public int Bible
		{
			get { return bible; }
			set
			{
				// Setting the same Bible again does nothing.
				if (value == bible) return;
				bible = value;
				Fill();
			}
		}

		private void Fill()
		{
			forcing = true;
			BeginUpdate();
			Nodes.Clear();
			Bible b = BibleCollection.Instance[bible];
			for (int book = 0; book < b.BookNames.Length; book++)
			{
				TreeNode bookNode = Nodes.Add(b.BookNames[book]);
				bookNode.ImageIndex = bookNode.SelectedImageIndex = 0;
				for (int chapter = 0; chapter < b.Books[book].Chapters.Count; chapter++)
				{
					TreeNode node = bookNode.Nodes.Add((chapter + 1).ToString());
					// Book nodes get no Tag, so selecting one is ignored in OnAfterSelect.
					node.Tag = new int[] { book, chapter };
					node.ImageIndex = node.SelectedImageIndex = 1;
				}
			}
			EndUpdate();
			forcing = false;
		}

		/// <summary>Selects that chapter's node without raising OnChapterSelected.</summary>
		public void ForceBookChapter(int book, int chapter)
		{
			// Out-of-range indexes, such as a chapter this Bible lacks, leave the selection as it
			// is.
			if (book < 0 || book >= Nodes.Count || chapter < 0 || chapter >= Nodes[book].Nodes.Count) return;
			forcing = true;
			SelectedNode = Nodes[book].Nodes[chapter];
			SelectedNode.EnsureVisible();
			forcing = false;
		}

		/// <summary>Shows the chapter viewed.</summary>
		public void UpdateMainFormTreeView()
		{
			ForceBookChapter(Preferences.Instance.LastBookViewed, Preferences.Instance.LastChapterViewed);
		}

		public void ClearAndRefreshStructureForPreferenceChange()
		{
			ShowPlusMinus = ShowRootLines = Preferences.Instance.ShowPlusMinusInTreeviews;
			ShowLines = false;
			// Resetting the field to -1 makes the setter see a change, so the nodes are always
			// rebuilt.
			int b = bible;
			bible = -1;
			Bible = b;
			UpdateMainFormTreeView();
		}

		protected override void OnAfterSelect(TreeViewEventArgs e)
		{
			base.OnAfterSelect(e);
			int[] at = e.Node.Tag as int[];
			// The base call runs first, so handlers of AfterSelect see the selection even when
			// this method returns here.
			if (forcing || DisableEvents || at == null) return;
			Preferences.Instance.LastBookViewed = at[0];
			Preferences.Instance.LastChapterViewed = at[1];
			if (OnChapterSelected != null) OnChapterSelected(this, new OnChapterSelectedArgs());
		}
	}

	/// <summary>The chapters viewed, newest first; choosing one views it again.</summary>
	public class HistoryTree : TreeView
	{
		private bool adding;
		public bool DisableEvents;

		public event OnHistorySelectedHandler OnHistorySelected;

		public HistoryTree()
		{
			Dock = DockStyle.Fill;
			HideSelection = false;
			ClearAndRefreshStructureForPreferenceChange();
		}

		/// <summary>Adds the chapter viewed at the top (moving it there when listed already).</summary>
		public void UpdateMainFormTreeView()
		{
			Preferences pref = Preferences.Instance;
			Bible b = BibleCollection.Instance[pref.LastBibleViewed];
			// Entries are matched by this text, e.g. "John 4" for chapter index 3, so each chapter
			// is listed once.
			string text = b.BookNames[pref.LastBookViewed] + " " + (pref.LastChapterViewed + 1);
			adding = true;
			// Only the first match is removed, and the loop breaks at once because removing a node
			// changes the collection.
			foreach (TreeNode old in Nodes)
			{
				if (old.Text == text)
				{
					old.Remove();
					break;
				}
			}
			TreeNode node = new TreeNode(text, 1, 1);
			node.Tag = new int[] { pref.LastBookViewed, pref.LastChapterViewed };
			Nodes.Insert(0, node);
			SelectedNode = node;
			adding = false;
		}

		public void ClearAndRefreshStructureForPreferenceChange()
		{
			ShowPlusMinus = ShowRootLines = Preferences.Instance.ShowPlusMinusInTreeviews;
			ShowLines = false;
		}

		protected override void OnAfterSelect(TreeViewEventArgs e)
		{
			base.OnAfterSelect(e);
			if (adding || DisableEvents) return;
			// Nodes are only added by UpdateMainFormTreeView, each with an int[] Tag.
			int[] at = (int[])e.Node.Tag;
			Preferences.Instance.LastBookViewed = at[0];
			Preferences.Instance.LastChapterViewed = at[1];
			if (OnHistorySelected != null) OnHistorySelected(this, new OnHistorySelectedArgs());
		}
	}
}
