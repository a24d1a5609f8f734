using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Runtime.CompilerServices;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using System.Xml.Serialization;
using Core.UserControls.WebBrowserUI;
using Core.XMLStructs;

[assembly: InternalsVisibleTo("Tests")]

namespace Core.Common
{
	public static class GeneralTools
	{
		static readonly ConditionalWeakTable<HtmlControl, string> pageFiles = new ConditionalWeakTable<HtmlControl, string>();
		static int pageCount;

		static string UserFile(string name)
		{
			return Path.Combine(Config.UserDataPath, name);
		}

		static string DataFile(string name)
		{
			return Path.Combine(Config.CommonAppDataPath, name);
		}

		static bool IsWindows
		{
			get { return Environment.OSVersion.Platform == PlatformID.Win32NT; }
		}

		/// <summary>Whether the data engine is there: the XML serializer the data files are read with.</summary>
		public static bool HasJET40()
		{
			try
			{
				return new XmlSerializer(typeof(BibleFile)) != null;
			}
			catch
			{
				return false;
			}
		}

		/// <summary>Whether the data folder holds its Bibles, references, commentaries and stories.</summary>
		public static bool HasDatabases()
		{
			return Directory.Exists(DataFile("Bibles")) && Directory.GetFiles(DataFile("Bibles"), "*.bix").Length > 0
				&& Directory.Exists(DataFile("References")) && Directory.Exists(DataFile("Commentaries")) && File.Exists(DataFile("Stories.bix"));
		}

		/// <summary>The style sheet every generated page links.</summary>
		public static string CSSPath
		{
			get { return UserFile("BibleReader.css"); }
		}

		/// <summary>Writes the style sheet with the preferred font size.</summary>
		public static void CreateCSS()
		{
			// Yellow, Green, Cyan, Magenta, Orange, Pink, Lavender, Grey, Light Green, Light Orange, as the highlight menu names them.
			string[] colours = { "#ffff66", "#88ee88", "#99ffff", "#ff88ff", "#ffaa44", "#ffb6c1", "#ccbbff", "#dddddd", "#ccffcc", "#ffdda0" };
			StringBuilder css = new StringBuilder();
			css.AppendFormat("body{{font-family:Verdana,Arial,sans-serif;font-size:{0}pt}}\n", Preferences.Instance.FontSize);
			css.Append("h2{font-size:1.3em} h3{font-size:1.1em;margin-bottom:0} .n{color:#800000;font-weight:bold} .s{font-size:.7em;vertical-align:super}\n");
			css.Append(".rl{font-size:.8em;color:#555} table.c td{vertical-align:top;width:50%} b.f{background:#ffff99}\n");
			for (int i = 0; i < colours.Length; i++)
				css.AppendFormat(".h{0}{{background:{1}}}\n", i, colours[i]);
			File.WriteAllText(CSSPath, css.ToString());
		}

		/// <summary>Rewrites the style sheet after the preferences changed.</summary>
		public static void RefreshCSS()
		{
			CreateCSS();
		}

		/// <summary>False the first time it is asked for a key (and remembers it), true after.</summary>
		public static bool DoneOnce(string key)
		{
			string file = UserFile("DoneOnce.txt");
			if (File.Exists(file) && File.ReadAllLines(file).Contains(key))
				return true;
			File.AppendAllText(file, key + Environment.NewLine);
			return false;
		}

		static string RegistrationFile
		{
			get { return UserFile("Registration.txt"); }
		}

		public static bool IsRegistered()
		{
			return File.Exists(RegistrationFile) && File.ReadAllText(RegistrationFile).StartsWith("Registered");
		}

		/// <summary>Records that this user registered.</summary>
		public static void DoRegister()
		{
			File.WriteAllText(RegistrationFile, String.Format("Registered {0:u} {1}", DateTime.Now, Environment.UserName));
		}

		/// <summary>Copies the fonts shipped in the data folder's Fonts folder, if any, into the user's fonts.</summary>
		public static void CopyAndRegisterFonts()
		{
			string source = DataFile("Fonts");
			if (!Directory.Exists(source)) return;
			string local = Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData);
			string target = Directory.CreateDirectory(Path.Combine(local, IsWindows ? @"Microsoft\Windows\Fonts" : "fonts")).FullName;
			foreach (string font in Directory.GetFiles(source, "*.ttf"))
			{
				string dest = Path.Combine(target, Path.GetFileName(font));
				if (File.Exists(dest)) continue;
				File.Copy(font, dest);
				if (IsWindows)
					Microsoft.Win32.Registry.SetValue(@"HKEY_CURRENT_USER\Software\Microsoft\Windows NT\CurrentVersion\Fonts",
						Path.GetFileNameWithoutExtension(font) + " (TrueType)", dest);
			}
		}

		/// <summary>The text of a page: tags dropped, entities decoded.</summary>
		internal static string HtmlToText(string html)
		{
			string text = Regex.Replace(html, @"<(br|/p|/tr|/h\d|/div)\b[^>]*>", "\n", RegexOptions.IgnoreCase);
			text = Regex.Replace(text, "<[^>]*>", "");
			return WebUtility.HtmlDecode(Regex.Replace(text, @"[ \t\r]*\n\s*", "\n")).Trim();
		}

		/// <summary>Starts a new e-mail holding the page's text.</summary>
		public static void Email(string html)
		{
			InternetRun("mailto:?subject=" + Uri.EscapeDataString("From the Bible Reader") + "&body=" + Uri.EscapeDataString(HtmlToText(html)));
		}

		/// <summary>Writes the text as a document in the per-user folder and opens it.</summary>
		public static void OpenInWord(string text)
		{
			StringBuilder rtf = new StringBuilder(@"{\rtf1\ansi\deff0{\fonttbl{\f0 Times New Roman;}}\f0\fs24 ");
			foreach (char c in text.Replace("\r", ""))
			{
				if (c == '\\' || c == '{' || c == '}') rtf.Append('\\').Append(c);
				else if (c == '\n') rtf.Append("\\par\n");
				else if (c > 127) rtf.AppendFormat("\\u{0}?", (short)c);
				else rtf.Append(c);
			}
			string file = UserFile("Document.rtf");
			File.WriteAllText(file, rtf.Append('}').ToString());
			InternetRun(file);
		}

		/// <summary>Opens a web address, mailto: or file the way the desktop does.</summary>
		public static void InternetRun(string target)
		{
			if (IsWindows)
				Process.Start(new ProcessStartInfo(target) { UseShellExecute = true });
			else
				Process.Start(new ProcessStartInfo("xdg-open", "\"" + target.Replace("\"", "\\\"") + "\"") { UseShellExecute = false });
		}

		public static bool IsInstalled(IsInstalledType type)
		{
			if (type == IsInstalledType.Interfaith)
				return Directory.Exists(DataFile("InterFaith"));
			return File.Exists(Path.Combine(DataFile("Commentaries"), "MornEve.bix"));
		}

		/// <summary>Whether the text is a whole number of digits only.</summary>
		public static bool IsNumeric(string s)
		{
			return !String.IsNullOrEmpty(s) && s.All(c => c >= '0' && c <= '9');
		}

		/// <summary>Writes the page to this control's own file in the per-user folder and shows it at the anchor.</summary>
		public static void CreateHTMLFileAndNavigateToIt(HtmlControl control, string html, string anchor)
		{
			string file = pageFiles.GetValue(control, c => UserFile("Page" + Interlocked.Increment(ref pageCount) + ".html"));
			File.WriteAllText(file, html, Encoding.UTF8);
			anchor = (anchor ?? "").TrimStart('#');
			control.Navigate(anchor == "" ? file : file + "#" + anchor);
		}
	}
}
