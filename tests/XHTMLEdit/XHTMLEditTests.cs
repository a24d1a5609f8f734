/*
 * xUnit tests for XHTMLEditControl. Some call its conversion methods directly on a new control.
 * Others load body XML, select text in the view's TextBox and run an editing command, then compare
 * BodyXml with exact markup. Each command acts on whatever is selected at the moment it is called.
 */
using System;
using System.IO;
using System.Reflection;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using System.Xml.XPath;
using XHTMLEdit;
using Xunit;

namespace Tests.XHTMLEditTests
{
	public class XHTMLEditTests
	{
		private static XHTMLEditControl Editor(string bodyXml)
		{
			XHTMLEditControl editor = new XHTMLEditControl();
			editor.BodyXml = bodyXml;
			return editor;
		}

		private static void SelectText(XHTMLEditControl editor, string text)
		{
			// This cast expects the control's first child to hold a TextBox as its own first
			// child.
			TextBox view = (TextBox)editor.Controls[0].Controls[0];
			// IndexOf finds the first match; if the text is absent it returns -1, and Select
			// throws ArgumentOutOfRangeException.
			view.Select(view.Text.IndexOf(text), text.Length);
		}

		[Fact]
		public void ConvertToXmlMakesSloppyHtmlWellFormed()
		{
			XHTMLEditControl editor = new XHTMLEditControl();
			// In the expected output, tags are lowercased, br is self-closed, the unclosed b is
			// closed before </p>, and &amp; stays escaped. &nbsp; becomes the U+00A0 character.
			Assert.Equal("<p>Hello<br/>World&amp;more<b>bold</b></p>", editor.ConvertToXml("<P>Hello<br>World&amp;more<b>bold</P>"));
			Assert.Equal("<p>\u00a0</p>", editor.ConvertToXml("<p>&nbsp;</p>"));
		}

		[Fact]
		public void ConvertToXmlGivesAnErrorElementWhenItCannotParse()
		{
			Assert.StartsWith("<error method=\"ConvertToXml()\">", new XHTMLEditControl().ConvertToXml("no element at all"));
			Assert.StartsWith("<error method=\"ConvertToXml()\">", new XHTMLEditControl().ConvertToXml(null));
		}

		[Fact]
		public void ConvertToXhtmlBasicReplacesWhatIsNotXhtml()
		{
			XPathNavigator input = new XPathDocument(new StringReader(
				"<body><font face=\"Arial\">x</font><center>c<strong>s</strong></center><P class=\"k\">keep</P></body>")).CreateNavigator();
			XPathNavigator result = new XHTMLEditControl().ConvertToXhtmlBasic(input);
			// Whitespace between tags is stripped, so the output's indentation doesn't affect the
			// comparison.
			Assert.Equal("<body><span style=\"font-family: Arial;\">x</span><span id=\"center\">c<strong>s</strong></span><p class=\"k\">keep</p></body>", Regex.Replace(result.OuterXml, @">\s+<", "><"));
		}

		[Fact]
		public void EditingCommandsChangeTheSelectedText()
		{
			XHTMLEditControl editor = Editor("<div><p>Hello big World</p><div>Second line</div></div>");
			SelectText(editor, "World");
			editor.Bold();
			SelectText(editor, "Hello");
			editor.SetFont("Arial");
			SelectText(editor, "Second");
			editor.UnorderedList();
			Assert.Equal("<body><div><p><font face=\"Arial\">Hello</font> big <strong>World</strong></p><div><ul><li>Second</li></ul> line</div></div></body>", editor.BodyXml);

			// A later load in the page (an inserted image) completes its progress again: the edits stay.
			string edited = editor.BodyXml;
			// Reflection reads the browser's private ProgressChange delegate and invokes it with
			// progress 100 of 100. This fakes a completed load without a real page event.
			AxSHDocVw.AxWebBrowser browser = (AxSHDocVw.AxWebBrowser)editor.Controls[0];
			((Delegate)typeof(AxSHDocVw.AxWebBrowser).GetField("ProgressChange", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(browser))
				.DynamicInvoke(browser, new AxSHDocVw.DWebBrowserEvents2_ProgressChangeEvent(100, 100));
			Assert.Equal(edited, editor.BodyXml);
		}

		[Fact]
		public void TheLastWordWithItsLineEndCanBeFormatted()
		{
			XHTMLEditControl editor = Editor("<p>Hello big World</p>");
			TextBox view = (TextBox)editor.Controls[0].Controls[0];
			// A length of 6 covers "World" plus the character after it, which is the line end in
			// the view.
			view.Select(view.Text.IndexOf("World"), 6);
			editor.Italics();
			Assert.Equal("<body><p>Hello big <em>World</em></p></body>", editor.BodyXml);
		}

		[Fact]
		public void TextTypedAfterALineEndAtTheEndComesAfterIt()
		{
			XHTMLEditControl editor = new XHTMLEditControl();
			TextBox view = (TextBox)editor.Controls[0].Controls[0];
			foreach (string typed in new[] { "alpha", "\n", "beta" })
			{
				// Moving the caret to the end before each insert makes every piece append.
				view.Select(view.Text.Length, 0);
				view.SelectedText = typed;
			}
			Assert.Equal("<body><p>\u00a0</p>alpha<br/>beta</body>", editor.BodyXml);
		}

		[Fact]
		public void SetFontSizeTakesOneToSeven()
		{
			XHTMLEditControl editor = Editor("<p>Big text</p>");
			SelectText(editor, "Big");
			// Sizes 8 and 0 are outside 1 to 7 and throw. The next assert shows that the rejected
			// calls left the body unchanged.
			Assert.Throws<Exception>(() => editor.SetFontSize(8));
			Assert.Throws<Exception>(() => editor.SetFontSize(0));
			Assert.Equal("<body><p>Big text</p></body>", editor.BodyXml);
			editor.SetFontSize(7);
			Assert.Equal("<body><p><font size=\"7\">Big</font> text</p></body>", editor.BodyXml);
		}
	}
}
