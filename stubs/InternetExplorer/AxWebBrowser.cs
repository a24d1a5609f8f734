// Stand-in for the Internet Explorer browser host (AxSHDocVw/SHDocVw), a renderer that can't run here:
// it keeps the loaded document (mshtml.HTMLDocument), shows its text, and raises IE's events.
using System;
using System.ComponentModel;
using System.IO;
using System.Windows.Forms;

namespace SHDocVw
{
	public enum tagREADYSTATE { READYSTATE_UNINITIALIZED = 0, READYSTATE_LOADING = 1, READYSTATE_LOADED = 2, READYSTATE_INTERACTIVE = 3, READYSTATE_COMPLETE = 4 }
}

namespace AxSHDocVw
{
	public class DWebBrowserEvents2_ProgressChangeEvent
	{
		public int progress;
		public int progressMax;
		public DWebBrowserEvents2_ProgressChangeEvent(int progress, int progressMax) { this.progress = progress; this.progressMax = progressMax; }
	}

	public delegate void DWebBrowserEvents2_ProgressChangeEventHandler(object sender, DWebBrowserEvents2_ProgressChangeEvent e);

	public class DWebBrowserEvents2_BeforeNavigate2Event
	{
		public object URL;
		public bool cancel;
		public DWebBrowserEvents2_BeforeNavigate2Event(object URL) { this.URL = URL; }
	}

	public delegate void DWebBrowserEvents2_BeforeNavigate2EventHandler(object sender, DWebBrowserEvents2_BeforeNavigate2Event e);

	public class AxWebBrowser : Control, ISupportInitialize
	{
		private mshtml.HTMLDocument document;
		private SHDocVw.tagREADYSTATE readyState = SHDocVw.tagREADYSTATE.READYSTATE_UNINITIALIZED;

		public event DWebBrowserEvents2_ProgressChangeEventHandler ProgressChange;
		public event DWebBrowserEvents2_BeforeNavigate2EventHandler BeforeNavigate2;

		public AxWebBrowser()
		{
			document = new mshtml.HTMLDocument();
			document.LinkClicked += new EventHandler(document_LinkClicked);
			TextBox view = document.View;
			view.MouseMove += delegate(object s, MouseEventArgs e) { OnMouseMove(e); };
			view.MouseUp += delegate(object s, MouseEventArgs e) { OnMouseUp(e); };
			view.MouseLeave += delegate(object s, EventArgs e) { OnMouseLeave(e); };
			Controls.Add(view);
		}

		// Bounds, not Dock: Mono's TextBox takes back its last explicitly set height when its handle is made
		// (a page in a tab shown later), so the height is always set explicitly.
		protected override void OnLayout(LayoutEventArgs e)
		{
			base.OnLayout(e);
			document.View.Bounds = ClientRectangle;
		}

		public AxHost.State OcxState { get { return null; } set { } }
		public object Document { get { return document; } }
		public SHDocVw.tagREADYSTATE ReadyState { get { return readyState; } }
		public string LocationURL { get; private set; }

		public void BeginInit() { }
		public void EndInit() { }

		public void Navigate(string URL)
		{
			object missing = null;
			Navigate(URL, ref missing, ref missing, ref missing, ref missing);
		}

		/// <summary>Loads a file (or about:blank) at once; "#name" scrolls to that anchor.</summary>
		public void Navigate(string URL, ref object Flags, ref object TargetFrameName, ref object PostData, ref object Headers)
		{
			// Flags, TargetFrameName, PostData and Headers are ignored, and the page is loaded
			// before the call returns; IE navigates asynchronously and reaches READYSTATE_COMPLETE
			// only later.
			readyState = SHDocVw.tagREADYSTATE.READYSTATE_LOADING;
			LocationURL = URL;
			string path = URL, anchor = null;
			int hash = URL.LastIndexOf('#');
			if (hash >= 0)
			{
				path = URL.Substring(0, hash);
				anchor = URL.Substring(hash + 1);
			}
			if (path.StartsWith("file://", StringComparison.OrdinalIgnoreCase))
				path = new Uri(path).LocalPath;
			string html;
			// Only local files are read; any other address, http included, is not fetched and
			// shows as its own text.
			if (path == "about:blank" || path == "")
				html = "<html><body></body></html>";
			else if (File.Exists(path))
				html = File.ReadAllText(path);
			else
				html = "<html><body><p>" + System.Net.WebUtility.HtmlEncode(URL) + "</p></body></html>";
			document.Load(html);
			readyState = SHDocVw.tagREADYSTATE.READYSTATE_COMPLETE;
			if (ProgressChange != null)
				ProgressChange(this, new DWebBrowserEvents2_ProgressChangeEvent(100, 100));
			if (anchor != null)
				document.ScrollToAnchor(anchor);
		}

		private void document_LinkClicked(object sender, EventArgs e)
		{
			string href = ((mshtml.IHTMLElement)sender).getAttribute("href", 0) as string;
			// BeforeNavigate2 is raised here only for a clicked link, not for Navigate calls,
			// which IE also reports through it.
			DWebBrowserEvents2_BeforeNavigate2Event args = new DWebBrowserEvents2_BeforeNavigate2Event(href);
			if (BeforeNavigate2 != null)
				BeforeNavigate2(this, args);
			if (!args.cancel)
				Navigate(href);
		}
	}
}
