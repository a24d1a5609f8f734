/*
 * Provides helper functions that the cleaner XSLT stylesheet calls while it rewrites converted
 * HTML. The stylesheet can read a style-resolution flag, lowercase text, test a tag name against a
 * fixed list of allowed elements, and swap an element for a newly built span. The instance holds
 * no state that these functions share, apart from that flag.
 */
using System;
using mshtml;

namespace XHTMLEdit
{
	/// <summary>
	/// Extension object handed to the cleaner stylesheet under "uri:CleanerUtil".
	/// </summary>
	public class CleanerUtil {
		#region Members

		private IHTMLStyleSheetsCollection _styleSheets = null;

		public IHTMLStyleSheetsCollection StyleSheets
		{
			get { return _styleSheets; }
			set	{	_styleSheets = value;	}
		}

			
		/// <summary>
		/// Defaults to false, and ConvertToXhtmlBasic creates its instance without changing it.
		/// </summary>
		public bool ResolveStyles = false;

		/// <summary>
		/// Exposes the flag as a method because an XSLT extension object offers its methods to the
		/// stylesheet, not its fields.
		/// </summary>
		public bool ShouldResolveStyles()
		{
			return this.ResolveStyles;
		}

		#endregion

		// Be sure to have a default constructor
		public CleanerUtil() { }

		#region Methods

		/// <summary>
		/// Uses the current culture's lowercasing, and a null Text throws NullReferenceException.
		/// </summary>
		public string LCase(string Text)
		{
			return Text.ToLower();
		}

		public string GetStyle(string CssClass)
		{
			return String.Empty;
		}

		/// <summary>
		/// The test ignores case, so "TD" returns true and "FONT" returns false because font is not
		/// listed; a null name throws.
		/// </summary>
		public bool IsXhtml(string TagName)
		{
			switch(TagName.ToLower())
			{
				case "body":
				case "head":
				case "html":
				case "title":
				case "abbr":
				case "acronym":
				case "address":
				case "blockquote":
				case "br":
				case "cite":
				case "code":
				case "dfn":
				case "div":
				case "em":
				case "h1":
				case "h2":
				case "h3":
				case "h4":
				case "h5":
				case "h6":
				case "kbd":
				case "p":
				case "pre":
				case "q":
				case "samp":
				case "span":
				case "strong":
				case "var":
				case "a":
				case "dl":
				case "dt":
				case "dd":
				case "ol":
				case "ul":
				case "li":
				case "form":
				case "input":
				case "label":
				case "select":
				case "option":
				case "textarea":
				case "caption":
				case "table":
				case "td":
				case "th":
				case "tr":
				case "img":
				case "object":
				case "meta":
				case "link":
				case "base":
					return true;
				default:
					return false;
			}
		}

		/// <summary>
		/// Builds a single span in a new document and returns a navigator on it; the original's
		/// children and text are not copied. A font element becomes a span with a font-family
		/// style, and any other element becomes, for example, &lt;span id="center"/&gt;.
		/// </summary>
		public System.Xml.XPath.XPathNavigator FixElement(System.Xml.XPath.XPathNavigator Element)
		{
			// XslTransform hands a node over only as a result tree fragment: step from its root to the element.
			if (Element.NodeType == System.Xml.XPath.XPathNodeType.Root) { Element = Element.Clone(); Element.MoveToFirstChild(); }
			System.Xml.XmlDocument document = new System.Xml.XmlDocument();
			System.Xml.XmlElement element = (System.Xml.XmlElement)document.AppendChild(document.CreateElement("span"));
			switch(Element.Name.ToLower())
			{
				case "font":
					System.Xml.XmlAttribute attrib = element.Attributes.Append(document.CreateAttribute("style"));
					// GetAttribute returns an empty string when the attribute is absent, which
					// leaves the style attribute present but empty.
					string face = Element.GetAttribute("face", "");
					if(face != null && face != "")
						attrib.InnerText = string.Format("font-family: {0};", face);
					break;

				default:
					System.Xml.XmlAttribute other = document.CreateAttribute("id");
					other.InnerText = Element.Name;
					element.Attributes.Append(other);
					break;
			}
			return element.CreateNavigator();
		}
		#endregion

	}
}
