/*
 * Hosts the WebBrowser ActiveX control as an HTML editor and moves content between its live
 * document and XML. The constructor navigates to a blank page, and the first ProgressChange that
 * reaches its maximum calls InitializeEditor. That call captures the document, switches it to
 * design mode and seeds the body. BodyXml and every formatting command work through that captured
 * document, so they need InitializeEditor to have run first. ConvertToXml normalizes HTML through
 * SgmlReader, and ConvertToXhtmlBasic runs the embedded cleaner stylesheet with a CleanerUtil
 * extension object.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Resources;
using Sgml;
using System.Xml;
using System.Xml.XPath;
using System.Xml.Xsl;
using System.IO;
using System.Reflection;

using mshtml;

namespace XHTMLEdit
{
	public class XHTMLEditControl : System.Windows.Forms.UserControl
	{
		/// <summary>
		/// Stays null until InitializeEditor runs; before then, calling any execCommand wrapper
		/// throws NullReferenceException.
		/// </summary>
		private mshtml.IHTMLDocument2 doc;
		/// <summary>
		/// Holds the last value given to the BodyXml setter, including one that arrives before the
		/// browser reaches the complete state.
		/// </summary>
		private string _bodyXml;

		private AxSHDocVw.AxWebBrowser axBrowser;
		private System.ComponentModel.IContainer components;
	
		#region Constructor

		public XHTMLEditControl()
		{
			InitializeComponent();

			this.axBrowser.Anchor = AnchorStyles.Top;
			this.axBrowser.Top = 0;
			this.axBrowser.Left = 0;
			this.axBrowser.Width = this.Width;

			object missing = System.Reflection.Missing.Value;
			// Missing.Value fills the optional COM parameters, and loading about:blank raises the
			// ProgressChange events that start the editor.
			this.axBrowser.Navigate("about:blank", 
				ref missing,
				ref missing,
				ref missing, 
				ref missing);
		}

		#endregion
		
	
		
		#region Dispose

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#endregion


		#region Initialization

		#region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{ 
			this.components = new System.ComponentModel.Container();
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(XHTMLEditControl));
			this.axBrowser = new AxSHDocVw.AxWebBrowser();

			axBrowser.BeginInit();
			this.SuspendLayout();

			// axBrowser
			//
			this.axBrowser.Enabled = true;
			this.axBrowser.Location = new System.Drawing.Point(0, 40);
			this.axBrowser.OcxState = ((System.Windows.Forms.AxHost.State)(resources.GetObject("axBrowser.OcxState")));
			this.axBrowser.Size = new System.Drawing.Size(304, 152);
			this.axBrowser.TabIndex = 0;
			this.axBrowser.ProgressChange += new AxSHDocVw.DWebBrowserEvents2_ProgressChangeEventHandler(this.axBrowser_ProgressChange);

			// XHTMLEditControl
			//
			this.CausesValidation = false;
			this.Controls.AddRange(new System.Windows.Forms.Control[] {this.axBrowser});
			this.Name = "XHTMLEditControl";
			this.Size = new System.Drawing.Size(480, 256);
			this.Resize += new System.EventHandler(this.XHTMLEditControl_Resize);
			this.Load += new System.EventHandler(this.XHTMLEditControl_Load);
			axBrowser.EndInit();
			this.ResumeLayout(false);
		}


		#endregion

		private void XHTMLEditControl_Load(object sender, System.EventArgs e)
		{
		}

		#endregion	
	
		#region Properties

		public string BodyXml
		{
			get
			{
				if(doc != null)
				{
					// outerHTML includes the body tag itself, so the XML returned contains the
					// body element and not only its content.
					return ConvertToXml(this.doc.body.outerHTML);
				}
				return String.Empty;
			}
			set
			{
				// While doc is null, an assigned value is discarded and not stored.
				if(doc != null)
				{
					_bodyXml = value;
					// When the page is not yet complete, the value is only stored.
					if(this.axBrowser.ReadyState == SHDocVw.tagREADYSTATE.READYSTATE_COMPLETE)
					{
						// A parse failure writes the <error> element text into the body.
						this.doc.body.innerHTML = ConvertToXml(this._bodyXml);
					}
				}
			}
		}
		#endregion
	
		#region Methods	

		public void InitializeEditor()
		{
			doc = (mshtml.IHTMLDocument2)this.axBrowser.Document;
			this.doc.designMode = "On";
			// This seed is applied only if ReadyState is already complete at this point.
			this.BodyXml = @"<p>&nbsp;</p>";
		}

		#endregion
		
		#region Methods	

		/// <summary>
		/// Never throws on bad markup and returns an &lt;error&gt; element instead. The replacement
		/// touches only the exact "&lt;br&gt;&lt;/br&gt;" spelling, so other empty-element forms
		/// pass through unchanged.
		/// </summary>
		public string ConvertToXml(string HtmlText)
		{
			try 
			{
				SgmlReader sgmlReader = new SgmlReader();
				sgmlReader.DocType = "HTML";
				sgmlReader.InputStream = new StringReader(HtmlText);
				
				XmlDocument doc = new XmlDocument();
				doc.Load(sgmlReader);

				// Fix Xhtml spec syntax
				string xml = doc.OuterXml.Replace("<br></br>", "<br/>");

				return xml;
			}
			catch (Exception e) 
			{
				string message = e.Message;
				if(e.InnerException != null)
					message = e.InnerException.Message;

				// Escaping keeps characters such as < or & in the message from breaking the
				// returned XML.
				return "<error method=\"ConvertToXml()\">" + System.Security.SecurityElement.Escape(message) + "</error>";
			}
		}

		public System.Xml.XPath.XPathNavigator ConvertToXhtmlBasic(System.Xml.XPath.XPathNavigator XmlToConvert)
		{			
			// Retrieve style sheet from embedded assembly resources
			// Strip the name of the assembly off the string
			string assemblyName = this.GetType().Assembly.FullName;
			// The assembly's FullName begins with "Name, Version=…", so the text before the first
			// comma plus ".Xslt" gives a base name such as "XHTMLEdit.Xslt".
			string resourceNamespace = assemblyName.Substring(0, assemblyName.IndexOf(",")) + ".Xslt";
			ResourceManager m = new ResourceManager(resourceNamespace, this.GetType().Assembly);
			m.IgnoreCase = true;
			string xsltText = m.GetString("CleanerXslt");
			StringReader reader = new StringReader(xsltText);

			// Create an XslTransform and load 
			// the stylesheet.
			XslTransform transform = new XslTransform();
			transform.Load(new XmlTextReader(reader));

			// The XsltArgumentList class supports XSLT extension objects
			XsltArgumentList args = new XsltArgumentList();
			
			CleanerUtil util = new CleanerUtil();
			
			args.AddExtensionObject("uri:CleanerUtil", util);

			// Flush is needed so buffered output reaches the stream before it is rewound and
			// reparsed; output that is not well-formed makes XPathDocument throw.
			Stream stream = new MemoryStream();
			StreamWriter writer = new StreamWriter(stream);
			transform.Transform(XmlToConvert, args, writer);
			writer.Flush();
			stream.Position = 0;

			XPathDocument xPDoc = new XPathDocument(stream);
			return xPDoc.CreateNavigator();
		}
		#endregion

		#region Methods

		public void CreateLink()
		{
			object txtRange = doc.selection.createRange();
			// Passing true asks the browser to show its own link dialog for the current selection.
			doc.execCommand("CreateLink", true, txtRange);
		}

		public void SetFont(string FontName)
		{
			doc.execCommand("FontName", false, FontName);
		}

		public void SetFontSize(int FontSize)
		{
			// Accepts only 1 to 7, so 0 or 8 throws before the document is touched.
			if(FontSize > 0 && FontSize < 8)
				doc.execCommand("FontSize", false, FontSize);
			else
				throw new Exception("Font size must be between 1 and 7.");
		}

		public void Indent()
		{
			this.doc.execCommand("Indent", false, null);
		}

		public void Outdent()
		{
			this.doc.execCommand("Outdent", false, null);
		}

		public void Bold()
		{
			this.doc.execCommand("Bold", false, null);
		}

		public void Italics()
		{
			this.doc.execCommand("Italic", false, null);
		}

		public void Underline()
		{
			this.doc.execCommand("Underline", false, null);
		}

		public void OrderedList()
		{
			this.OrderedList(null);
		}

		public void OrderedList(string id)
		{
			// The id is passed as the command value, and it is null when the parameterless
			// overload is used.
			this.doc.execCommand("InsertOrderedList", false, id);
		}

		public void UnorderedList()
		{
			this.UnorderedList(null);
		}

		public void UnorderedList(string id)
		{
			this.doc.execCommand("InsertUnorderedList", false, id);
		}

		#endregion

		#region Event handlers

		private void axBrowser_ProgressChange(object sender, AxSHDocVw.DWebBrowserEvents2_ProgressChangeEvent e)
		{
			// Runs when progress first reaches its maximum; later loads (an inserted image) keep
			// the body.
			if (e.progress == e.progressMax && doc == null)
			    this.InitializeEditor();	
		}
		
		private void XHTMLEditControl_Resize(object sender, System.EventArgs e)
		{
			this.axBrowser.Top = 0;
			this.axBrowser.Left = 0;
			this.axBrowser.Width = this.Width;
			// Top is 0, so the browser fills the control's full height.
			this.axBrowser.Height = this.Height - this.axBrowser.Top;
		}
		private void XHTMLEditControl_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			this.axBrowser.Focus();
			this.axBrowser.Select();
			e.Handled = true;
		}

		#endregion
	}
}
