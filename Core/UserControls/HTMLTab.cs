/*
 * A tab page wraps one HtmlControl, and the tab control forwards that control's events.
 * HTMLAddTabPage subscribes to each page's link and hover events. A clicked link's URL is split
 * into the fields of OnClickHTMLLinkEventArgs, and hovers pass through unchanged. DisableEvents
 * silences the tab-change, link and hover events alike. Setting the current HTML writes it to a
 * file and navigates the selected page there.
 */
using System;
using System.Net;
using System.Windows.Forms;
using Core.Common;
using Core.UserControls.WebBrowserUI;
using Janus.Windows.UI.CommandBars;
using Janus.Windows.UI.Tab;

namespace Core.UserControls
{
	/// <summary>A tab page holding the browser its HTML shows in.</summary>
	public class HTMLTabPage : UITabPage
	{
		private HtmlControl htmlControl = new HtmlControl();

		public HTMLTabPage(string text, HTMLTabPageType type) : base(text)
		{
			PageType = type;
			htmlControl.Dock = DockStyle.Fill;
			Controls.Add(htmlControl);
		}

		public HTMLTabPageType PageType { get; private set; }
		public HtmlControl HTMLControl { get { return htmlControl; } }
		/// <summary>
		/// Gives "" instead of null, so callers can concatenate the result.
		/// </summary>
		public string HTML { get { return htmlControl.HTML ?? ""; } }

		public void HTMLPrint() { htmlControl.Print(); }
		public void HTMLPrintPreview() { htmlControl.PrintPreview(); }
		public void HTMLPrintPageSetup() { htmlControl.PrintPageSetup(); }
		public void HTMLPlainTextCopy(bool all) { htmlControl.Copy(all); }

		/// <summary>Copies the selection, or the whole page, as HTML and as text.</summary>
		public void HTMLCopy(bool all)
		{
			// With nothing selected, or an empty page, nothing is copied and the clipboard keeps
			// its contents.
			string text = all ? htmlControl.PlainText : htmlControl.SelectedText;
			if (text == "") return;
			DataObject data = new DataObject();
			// The whole page goes out as its stored HTML, but a selection only as encoded plain
			// text wrapped in a bare page.
			data.SetData(DataFormats.Html, all ? HTML : "<html><body>" + WebUtility.HtmlEncode(text) + "</body></html>");
			data.SetData(DataFormats.Text, text);
			// true keeps the data on the clipboard after the program exits.
			Clipboard.SetDataObject(data, true);
		}
	}

	/// <summary>A tab control of HTMLTabPages, handing on their link clicks and hovers.</summary>
	public class HTMLTab : UITab
	{
		public bool DisableEvents;

		public event OnSelectedHTMLTabChangedHandler OnSelectedHTMLTabChanged;
		public event OnClickHTMLLinkEventHandler OnClickLink;
		public event OnHoverEventHandler OnHover;

		public void HTMLAddTabPage(HTMLTabPage page, UIContextMenu contextMenu)
		{
			// Only pages added through this method have their clicks and hovers forwarded. A page
			// put straight into TabPages raises none of them here.
			page.HTMLControl.CommandMenu = contextMenu;
			page.HTMLControl.OnLinkClick += new OnLinkClickEventHandler(page_OnLinkClick);
			page.HTMLControl.OnHover += new OnHoverEventHandler(page_OnHover);
			TabPages.Add(page);
		}

		public void HTMLAddTabPage(string key, string text, HTMLTabPageType type, UIContextMenu contextMenu)
		{
			HTMLTabPage page = new HTMLTabPage(text, type);
			page.Name = key;
			HTMLAddTabPage(page, contextMenu);
		}

		public HTMLTabPage HTMLCurrentTabPage
		{
			get { return SelectedTab as HTMLTabPage; }
			// Null is ignored, so this setter never clears the selection.
			set { if (value != null) SelectedTab = value; }
		}

		/// <summary>The current page's body HTML; setting it shows the new page (a whole page) at once.</summary>
		public string HTMLCurrentHTMLText
		{
			get { return HTMLCurrentTabPage == null ? "" : HTMLCurrentTabPage.HTMLControl.BodyHTML; }
			// With no page selected, the new HTML is dropped.
			set { if (HTMLCurrentTabPage != null) GeneralTools.CreateHTMLFileAndNavigateToIt(HTMLCurrentTabPage.HTMLControl, value, ""); }
		}

		public string HTMLCurrentPlainText
		{
			get { return HTMLCurrentTabPage == null ? "" : HTMLCurrentTabPage.HTMLControl.PlainText; }
		}

		/// <summary>Selects the page whose text is the TLA; false when no page has it.</summary>
		public bool HTMLSetTabPage(string TLA)
		{
			for (int i = 0; i < TabPages.Count; i++)
			{
				// Compares the page's Text, not the Name key it was added with, and the first
				// match wins.
				if (TabPages[i].Text == TLA)
				{
					SelectedIndex = i;
					return true;
				}
			}
			return false;
		}

		/// <summary>Shows every page again, so a changed style sheet takes effect.</summary>
		public void HTMLClearCSS()
		{
			// The foreach casts each page to HTMLTabPage.
			foreach (HTMLTabPage page in TabPages)
				page.HTMLControl.Reload();
		}

		protected override void OnSelectedTabChanged(EventArgs e)
		{
			base.OnSelectedTabChanged(e);
			if (!DisableEvents && OnSelectedHTMLTabChanged != null)
				OnSelectedHTMLTabChanged(this, new OnSelectedHTMLTabChangedArgs());
		}

		private void page_OnLinkClick(object source, string url)
		{
			if (DisableEvents || OnClickLink == null) return;
			// Parts in order: page kind, TLA, book, chapter, verse, unique ID. Enum.Parse accepts
			// the alias names, so a kind of "Bible" becomes MainPage.
			string[] parts = LinkUrl.Split(url);
			OnClickHTMLLinkEventArgs args = new OnClickHTMLLinkEventArgs();
			args.HTMLTabPageType = (HTMLTabPageType)Enum.Parse(typeof(HTMLTabPageType), parts[0]);
			args.TLA = parts[1];
			args.Book = int.Parse(parts[2]);
			args.Chapter = int.Parse(parts[3]);
			args.Verse = int.Parse(parts[4]);
			args.UniqueID = parts[5];
			args.URL = url;
			OnClickLink(this, args);
		}

		private void page_OnHover(object source, OnHoverEventArgs e)
		{
			if (!DisableEvents && OnHover != null) OnHover(this, e);
		}
	}
}
