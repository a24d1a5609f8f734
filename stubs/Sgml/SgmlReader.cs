// Replacement for Sgml.SgmlReader (not served): an XmlReader over HTML; the parsing is handed on to
// the served package HtmlAgilityPack, and its well-formed output is read as XML.
using System;
using System.IO;
using System.Net;
using System.Text.RegularExpressions;
using System.Xml;

namespace Sgml
{
	public class SgmlReader : XmlReader
	{
		private XmlReader inner;

		public string DocType { get; set; }
		public TextReader InputStream { get; set; }

		private XmlReader Inner
		{
			get
			{
				if (inner == null)
				{
					HtmlAgilityPack.HtmlDocument html = new HtmlAgilityPack.HtmlDocument();
					html.OptionOutputAsXml = true;
					html.OptionFixNestedTags = true;
					html.OptionAutoCloseOnEnd = true;
					// Character entities become characters, as HtmlAgilityPack would escape their '&'; an end tag of the
					// empty "br" is dropped, as HtmlAgilityPack would read it as one more "br".
					string text = Regex.Replace(InputStream.ReadToEnd(), @"</br\s*>", "", RegexOptions.IgnoreCase);
					html.LoadHtml(Regex.Replace(text, @"&(?!(amp|lt|gt|quot|apos);)#?\w+;", m => WebUtility.HtmlDecode(m.Value)));
					StringWriter xml = new StringWriter();
					html.Save(xml);
					XmlReaderSettings settings = new XmlReaderSettings { DtdProcessing = DtdProcessing.Ignore };
					// Elements come back with an end tag each, "<br></br>", as an SGML reader gives them.
					string full = Regex.Replace(Regex.Replace(xml.ToString(), @"^<\?xml[^>]*\?>", ""), @"<([\w:-]+)((?:[^<>""]|""[^""]*"")*?)\s*/>", "<$1$2></$1>");
					inner = XmlReader.Create(new StringReader(full), settings);
				}
				return inner;
			}
		}

		public override bool Read() { return Inner.Read(); }
		public override int AttributeCount { get { return Inner.AttributeCount; } }
		public override string BaseURI { get { return Inner.BaseURI; } }
		public override int Depth { get { return Inner.Depth; } }
		public override bool EOF { get { return Inner.EOF; } }
		public override bool IsEmptyElement { get { return Inner.IsEmptyElement; } }
		public override string LocalName { get { return Inner.LocalName; } }
		public override string NamespaceURI { get { return Inner.NamespaceURI; } }
		public override XmlNameTable NameTable { get { return Inner.NameTable; } }
		public override XmlNodeType NodeType { get { return Inner.NodeType; } }
		public override string Prefix { get { return Inner.Prefix; } }
		public override ReadState ReadState { get { return inner == null ? ReadState.Initial : inner.ReadState; } }
		public override string Value { get { return Inner.Value; } }
		public override string GetAttribute(int i) { return Inner.GetAttribute(i); }
		public override string GetAttribute(string name) { return Inner.GetAttribute(name); }
		public override string GetAttribute(string name, string ns) { return Inner.GetAttribute(name, ns); }
		public override string LookupNamespace(string prefix) { return Inner.LookupNamespace(prefix); }
		public override bool MoveToAttribute(string name) { return Inner.MoveToAttribute(name); }
		public override bool MoveToAttribute(string name, string ns) { return Inner.MoveToAttribute(name, ns); }
		public override bool MoveToElement() { return Inner.MoveToElement(); }
		public override bool MoveToFirstAttribute() { return Inner.MoveToFirstAttribute(); }
		public override bool MoveToNextAttribute() { return Inner.MoveToNextAttribute(); }
		public override bool ReadAttributeValue() { return Inner.ReadAttributeValue(); }
		public override void ResolveEntity() { Inner.ResolveEntity(); }
	}
}
