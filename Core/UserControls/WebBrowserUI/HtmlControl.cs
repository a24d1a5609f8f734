using System;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using System.Windows.Forms;
using Core.Common;

namespace Core.UserControls.WebBrowserUI
{
	public delegate void OnLinkClickEventHandler(object source, string url);

	/// <summary>
	/// The browser a page shows in: a followed link of the program's form is handed on as
	/// OnLinkClick, and the mouse over a verse link as OnHover with the link's text.
	/// </summary>
	public class HtmlControl : UserControl
	{
		private AxSHDocVw.AxWebBrowser browser = new AxSHDocVw.AxWebBrowser();
		private PrintDocument printDocument = new PrintDocument();
		private string hoverText = "", url = "", printText;
		private int printAt;

		public event OnLinkClickEventHandler OnLinkClick;
		public event OnHoverEventHandler OnHover;

		/// <summary>The context menu shown on a right click.</summary>
		public Janus.Windows.UI.CommandBars.UIContextMenu CommandMenu;

		public HtmlControl()
		{
			browser.Dock = DockStyle.Fill;
			browser.BeforeNavigate2 += new AxSHDocVw.DWebBrowserEvents2_BeforeNavigate2EventHandler(browser_BeforeNavigate2);
			browser.MouseMove += new MouseEventHandler(browser_MouseMove);
			browser.MouseLeave += delegate { Hover(""); };
			browser.MouseUp += new MouseEventHandler(browser_MouseUp);
			printDocument.PrintPage += new PrintPageEventHandler(printDocument_PrintPage);
			Controls.Add(browser);
		}

		private mshtml.IHTMLDocument2 Document { get { return (mshtml.IHTMLDocument2)browser.Document; } }

		/// <summary>The HTML of the page shown.</summary>
		public string HTML { get; private set; }

		public string PlainText { get { return Document.body.innerText; } }

		/// <summary>The HTML of the page's body, as the browser's document gives it.</summary>
		public string BodyHTML { get { return Document.body.innerHTML; } }

		/// <summary>Shows the file at url; a "#anchor" at its end scrolls to that anchor.</summary>
		public void Navigate(string url)
		{
			this.url = url;
			string path = url.Split('#')[0];
			HTML = File.Exists(path) ? File.ReadAllText(path) : "";
			browser.Navigate(url);
		}

		/// <summary>Shows the page again, with the style sheet read anew.</summary>
		public void Reload()
		{
			if (url != "") Navigate(url);
		}

		/// <summary>Copies the selection, or the whole page, to the clipboard as text.</summary>
		public void Copy(bool all)
		{
			if (all) Document.execCommand("SelectAll", false, null);
			Document.execCommand("Copy", false, null);
		}

		public string SelectedText { get { return ((mshtml.IHTMLTxtRange)Document.selection.createRange()).text; } }

		public void Print()
		{
			using (PrintDialog dialog = new PrintDialog())
			{
				dialog.Document = printDocument;
				if (dialog.ShowDialog() == DialogResult.OK) printDocument.Print();
			}
		}

		public void PrintPreview()
		{
			using (PrintPreviewDialog dialog = new PrintPreviewDialog())
			{
				dialog.Document = printDocument;
				dialog.ShowDialog();
			}
		}

		public void PrintPageSetup()
		{
			using (PageSetupDialog dialog = new PageSetupDialog())
			{
				dialog.Document = printDocument;
				dialog.ShowDialog();
			}
		}

		// The page's text, as many lines a sheet as fit.
		private void printDocument_PrintPage(object sender, PrintPageEventArgs e)
		{
			if (printText == null)
			{
				printText = PlainText;
				printAt = 0;
			}
			int chars, lines;
			e.Graphics.MeasureString(printText.Substring(printAt), Font, e.MarginBounds.Size, StringFormat.GenericTypographic, out chars, out lines);
			e.Graphics.DrawString(printText.Substring(printAt, chars), Font, Brushes.Black, e.MarginBounds, StringFormat.GenericTypographic);
			printAt += chars;
			e.HasMorePages = chars > 0 && printAt < printText.Length;
			if (!e.HasMorePages) printText = null;
		}

		private void browser_BeforeNavigate2(object sender, AxSHDocVw.DWebBrowserEvents2_BeforeNavigate2Event e)
		{
			string target = e.URL as string;
			if (LinkUrl.Split(target) == null) return;
			e.cancel = true;
			if (OnLinkClick != null) OnLinkClick(this, target);
		}

		private void browser_MouseMove(object sender, MouseEventArgs e)
		{
			mshtml.IHTMLElement element = Document.elementFromPoint(e.X, e.Y);
			string[] link = element.tagName == "A" ? LinkUrl.Split(element.getAttribute("href", 0) as string) : null;
			Hover(link != null && (link[0] == "Bible" || link[0] == "SearchResults") ? element.innerText : "");
		}

		private void Hover(string text)
		{
			if (text == hoverText) return;
			hoverText = text;
			if (OnHover != null) OnHover(this, new OnHoverEventArgs(text));
		}

		private void browser_MouseUp(object sender, MouseEventArgs e)
		{
			if (e.Button == MouseButtons.Right && CommandMenu != null)
				CommandMenu.Show(this, e.Location);
		}
	}
}
