using System;

namespace Core.UserControls
{
	/// <summary>The kind of a tab page, and (under its link names) the kind of page a link leads to.</summary>
	public enum HTMLTabPageType
	{
		MainPage, ReferencePage, CommentaryPage, SearchResults, BasicBrowser,
		Bible = MainPage, Reference = ReferencePage, Commentary = CommentaryPage
	}

	/// <summary>A followed link: -1 and "" where the link has none.</summary>
	public class OnClickHTMLLinkEventArgs : EventArgs
	{
		public HTMLTabPageType HTMLTabPageType;
		public int Book = -1, Chapter = -1, Verse = -1;
		public string TLA = "", UniqueID = "", URL = "";
	}

	public class OnHoverEventArgs : EventArgs
	{
		public string Text;
		public OnHoverEventArgs(string text) { Text = text; }
	}

	public class OnSelectedHTMLTabChangedArgs : EventArgs { }
	public class OnChapterSelectedArgs : EventArgs { }
	public class OnHistorySelectedArgs : EventArgs { }

	public delegate void OnClickHTMLLinkEventHandler(object source, OnClickHTMLLinkEventArgs e);
	public delegate void OnHoverEventHandler(object source, OnHoverEventArgs e);
	public delegate void OnSelectedHTMLTabChangedHandler(object source, OnSelectedHTMLTabChangedArgs e);
	public delegate void OnChapterSelectedHandler(object source, OnChapterSelectedArgs e);
	public delegate void OnHistorySelectedHandler(object source, OnHistorySelectedArgs e);
}
