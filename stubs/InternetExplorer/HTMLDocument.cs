// Stand-in for Internet Explorer's document (mshtml), part of the browser host stand-in: it keeps the
// page's body HTML, shows its text in a text box, and runs the editing commands on it in design mode.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Net;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace mshtml
{
	public interface IHTMLStyleSheetsCollection { int length { get; } }

	public interface IHTMLElement
	{
		string tagName { get; }
		string innerHTML { get; set; }
		string outerHTML { get; }
		string innerText { get; }
		object getAttribute(string strAttributeName, int lFlags);
		void click();
	}

	public interface IHTMLTxtRange { string text { get; } }
	public interface IHTMLSelectionObject { object createRange(); }
	public interface IHTMLElementCollection { int length { get; } object item(object name, object index); }

	public interface IHTMLDocument2
	{
		IHTMLElement body { get; }
		string designMode { get; set; }
		IHTMLSelectionObject selection { get; }
		IHTMLElementCollection links { get; }
		bool execCommand(string cmdID, bool showUI, object value);
		IHTMLElement elementFromPoint(int x, int y);
	}

	public class HTMLDocument : IHTMLDocument2, IHTMLSelectionObject, IHTMLTxtRange, IHTMLElementCollection
	{
		private class Element : IHTMLElement
		{
			public HTMLDocument Doc;
			public string Tag, Href;
			public int Start, End;
			public string tagName { get { return Tag; } }
			public string innerHTML { get { return Doc.html; } set { Doc.Load(value); } }
			/// <summary>
			/// A link's markup is rebuilt from its href and shown text, so its other attributes and
			/// inner tags are lost; IE gives the markup as written.
			/// </summary>
			public string outerHTML { get { return Tag == "BODY" ? "<body>" + Doc.html + "</body>" : "<a href=\"" + Href + "\">" + innerText + "</a>"; } }
			public string innerText { get { return Tag == "BODY" ? Doc.text : Doc.text.Substring(Start, End - Start); } }
			/// <summary>
			/// Only href is read: every other attribute gives null, even one the tag has.
			/// </summary>
			public object getAttribute(string name, int flags) { return name.ToLower() == "href" ? Href : null; }
			public void click() { if (Href != null && Doc.LinkClicked != null) Doc.LinkClicked(this, EventArgs.Empty); }
		}

		private static readonly Regex Token = new Regex(@"<!--.*?-->|<(script|style)\b.*?</\1\s*>|<(/?)([a-zA-Z0-9]+)((?:[^>""']|""[^""]*""|'[^']*')*)>|&#?\w+;|\s+|[^<&\s]+|[<&]", RegexOptions.Singleline | RegexOptions.IgnoreCase);
		private static readonly Regex Attr = new Regex(@"(href|name)\s*=\s*(?:""([^""]*)""|'([^']*)'|([^\s>]+))", RegexOptions.IgnoreCase);
		private static readonly string Blocks = "|p|div|br|tr|li|h1|h2|h3|h4|h5|h6|table|blockquote|ol|ul|hr|dt|dd|pre|";

		private string html = "", text = "", mode = "Off";
		private List<int> starts = new List<int>(), ends = new List<int>();
		private List<Element> linkList = new List<Element>();
		private Dictionary<string, int> anchors = new Dictionary<string, int>();
		private bool showing;
		private Point down;
		private Element bodyElement;

		public readonly TextBox View = new TextBox();
		internal event EventHandler LinkClicked;

		public HTMLDocument()
		{
			bodyElement = new Element { Doc = this, Tag = "BODY" };
			View.Multiline = true;
			View.ReadOnly = true;
			View.ScrollBars = ScrollBars.Vertical;
			View.BackColor = Color.White;
			View.TextChanged += new EventHandler(View_TextChanged);
			View.MouseDown += delegate(object s, MouseEventArgs e) { down = e.Location; };
			View.DoubleClick += new EventHandler(View_DoubleClick);
		}

		internal void Load(string page)
		{
			Match b = Regex.Match(page, @"<body[^>]*>(.*?)(</body\s*>|$)", RegexOptions.Singleline | RegexOptions.IgnoreCase);
			SetBody(b.Success ? b.Groups[1].Value : page);
		}

		internal void ScrollToAnchor(string name)
		{
			int pos;
			if (anchors.TryGetValue(name, out pos))
			{
				View.Select(pos, 0);
				View.ScrollToCaret();
			}
		}

		private void SetBody(string body)
		{
			html = body;
			Render();
			showing = true;
			int caret = Math.Min(View.SelectionStart, text.Length);
			if (View.Text != text) View.Text = text;
			View.Select(caret, 0);
			showing = false;
		}

		/// <summary>Lays the body out as text, keeping where each character stands in the HTML.</summary>
		private void Render()
		{
			StringBuilder sb = new StringBuilder();
			starts.Clear(); ends.Clear(); linkList.Clear(); anchors.Clear();
			Element open = null;
			foreach (Match m in Token.Matches(html))
			{
				string v = m.Value;
				if (m.Groups[3].Success)
				{
					string name = m.Groups[3].Value.ToLower();
					bool closing = m.Groups[2].Value == "/";
					if (Blocks.Contains("|" + name + "|") && (name == "br" || (sb.Length > 0 && sb[sb.Length - 1] != '\n')))
						Add(sb, Environment.NewLine, m.Index, name == "br" ? m.Index + m.Length : m.Index);
					if (name == "td" && closing) Add(sb, "\t", m.Index, m.Index);
					if (name != "a") continue;
					if (closing && open != null)
					{
						open.End = sb.Length;
						linkList.Add(open);
						open = null;
					}
					foreach (Match a in Attr.Matches(m.Groups[4].Value))
					{
						string value = WebUtility.HtmlDecode(a.Groups[2].Value + a.Groups[3].Value + a.Groups[4].Value);
						if (a.Groups[1].Value.ToLower() == "name") anchors[value] = sb.Length;
						else open = new Element { Doc = this, Tag = "A", Href = value, Start = sb.Length };
					}
				}
				else if (v.StartsWith("<!--") || m.Groups[1].Success) continue;
				else if (char.IsWhiteSpace(v[0]))
				{
					if (sb.Length > 0 && sb[sb.Length - 1] != ' ' && sb[sb.Length - 1] != '\n') Add(sb, " ", m.Index, m.Index + v.Length);
				}
				else if (v[0] == '&' && v.Length > 1) Add(sb, WebUtility.HtmlDecode(v), m.Index, m.Index + v.Length);
				else
					for (int i = 0; i < v.Length; i++) Add(sb, v[i].ToString(), m.Index + i, m.Index + i + 1);
			}
			text = sb.ToString();
		}

		private void Add(StringBuilder sb, string s, int start, int end)
		{
			foreach (char c in s)
			{
				sb.Append(c);
				starts.Add(start);
				ends.Add(end);
			}
		}

		// Typing in design mode: the changed stretch of text replaces the same stretch of the HTML.
		private void View_TextChanged(object sender, EventArgs e)
		{
			if (showing || mode != "On") return;
			string now = View.Text;
			int p = 0, q = 0;
			while (p < now.Length && p < text.Length && now[p] == text[p]) p++;
			while (q < now.Length - p && q < text.Length - p && now[now.Length - 1 - q] == text[text.Length - 1 - q]) q++;
			int hs = p < text.Length ? starts[p] : (p > 0 ? ends[p - 1] : html.Length);
			int he = text.Length - q > p ? ends[text.Length - q - 1] : hs;
			string inserted = WebUtility.HtmlEncode(now.Substring(p, now.Length - q - p)).Replace("\r\n", "\n").Replace("\n", "<br>");
			int caret = View.SelectionStart;
			html = html.Substring(0, hs) + inserted + html.Substring(he);
			Render();
			showing = true;
			if (View.Text != text) View.Text = text;
			View.Select(Math.Min(caret, text.Length), 0);
			showing = false;
		}

		// The link under the pointer, not at the start of the word the double-click selects: a link may follow a word.
		private void View_DoubleClick(object sender, EventArgs e)
		{
			Element link = LinkAt(View.GetCharIndexFromPosition(down));
			if (link != null) link.click();
		}

		private Element LinkAt(int index)
		{
			foreach (Element l in linkList)
				if (index >= l.Start && index < l.End) return l;
			return null;
		}

		public IHTMLElement body { get { return bodyElement; } }
		public string designMode { get { return mode; } set { mode = value; View.ReadOnly = value != "On"; } }
		public IHTMLSelectionObject selection { get { return this; } }
		public IHTMLElementCollection links { get { return this; } }
		public object createRange() { return this; }
		string IHTMLTxtRange.text { get { return View.SelectedText; } }
		public int length { get { return linkList.Count; } }
		/// <summary>
		/// Only a number works as name, and it is taken as the index; IE also finds a link by its
		/// name or id, and such a string throws here in Convert.ToInt32.
		/// </summary>
		public object item(object name, object index) { return linkList[Convert.ToInt32(name)]; }

		public IHTMLElement elementFromPoint(int x, int y)
		{
			// Only a link or the body comes back; IE gives the innermost element under the point,
			// such as a paragraph.
			IHTMLElement link = text.Length == 0 ? null : LinkAt(View.GetCharIndexFromPosition(new Point(x, y)));
			return link ?? bodyElement;
		}

		/// <summary>Runs an editing command on the selection (the editing ones in design mode only).</summary>
		public bool execCommand(string cmdID, bool showUI, object value)
		{
			// Mono counts a selection that takes in the last line's end as longer than the text.
			int s = View.SelectionStart, l = Math.Min(View.SelectionLength, text.Length - View.SelectionStart);
			switch (cmdID.ToLower())
			{
				case "selectall": View.SelectAll(); return true;
				case "copy":
					if (l > 0) Clipboard.SetDataObject(View.SelectedText, true);
					return true;
			}
			if (mode != "On" || l <= 0) return false;
			int hs = starts[s], he = ends[s + l - 1];
			switch (cmdID.ToLower())
			{
				// Each command only wraps the selection in more tags, so bold on bold text adds a
				// second pair, whereas IE's commands toggle the formatting off.
				case "bold": return Wrap(hs, he, "<strong>", "</strong>", s, l);
				case "italic": return Wrap(hs, he, "<em>", "</em>", s, l);
				case "underline": return Wrap(hs, he, "<u>", "</u>", s, l);
				case "fontname": return Wrap(hs, he, "<font face=\"" + value + "\">", "</font>", s, l);
				case "fontsize": return Wrap(hs, he, "<font size=\"" + value + "\">", "</font>", s, l);
				case "indent": return Wrap(hs, he, "<blockquote>", "</blockquote>", s, l);
				case "insertorderedlist": return Wrap(hs, he, "<ol><li>", "</li></ol>", s, l);
				case "insertunorderedlist": return Wrap(hs, he, "<ul><li>", "</li></ul>", s, l);
				case "createlink":
					string url = value as string;
					if (showUI) url = AskLink();
					return url != null && Wrap(hs, he, "<a href=\"" + WebUtility.HtmlEncode(url) + "\">", "</a>", s, l);
				case "outdent":
					int open = html.LastIndexOf("<blockquote", hs, StringComparison.OrdinalIgnoreCase);
					int close = html.IndexOf("</blockquote>", he, StringComparison.OrdinalIgnoreCase);
					if (open < 0 || close < 0) return false;
					int openEnd = html.IndexOf('>', open) + 1;
					html = html.Substring(0, open) + html.Substring(openEnd, close - openEnd) + html.Substring(close + "</blockquote>".Length);
					SetBody(html);
					View.Select(s, l);
					return true;
			}
			return false;
		}

		private bool Wrap(int hs, int he, string before, string after, int s, int l)
		{
			SetBody(html.Substring(0, hs) + before + html.Substring(hs, he - hs) + after + html.Substring(he));
			View.Select(s, l);
			return true;
		}

		/// <summary>IE's own link dialog: asks for the address.</summary>
		private static string AskLink()
		{
			using (Form f = new Form())
			{
				TextBox box = new TextBox { Text = "http://", Dock = DockStyle.Top };
				Button ok = new Button { Text = "OK", DialogResult = DialogResult.OK, Dock = DockStyle.Bottom };
				f.Text = "Hyperlink";
				f.ClientSize = new Size(300, 60);
				f.Controls.Add(box);
				f.Controls.Add(ok);
				f.AcceptButton = ok;
				return f.ShowDialog() == DialogResult.OK ? box.Text : null;
			}
		}
	}
}
