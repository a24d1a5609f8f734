/*
 * Helper routines for the main form move text out of the four HTML tab hosts (main, comment,
 * reference, search) to export, print, email or highlight it. They also jump to a typed passage,
 * open a dated reading, and save or restore the window bounds and docking layout. The navigating
 * helpers set the preference fields for the last book and chapter viewed before calling
 * UpdateBibleComRefWithNavigationChange, so those fields must be set first. Most errors are caught
 * and either shown in message boxes or dropped.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

using System.IO;
using System.Runtime.InteropServices;
using ICSharpCode.SharpZipLib.Zip;

using WinUI.AddFromCD;

using Core.Common;
using Core.UserControls;
using Core.Objects;
using Core.Search;

namespace WinUI
{
	public partial class MainForm : System.Windows.Forms.Form
	{
		/// <summary>
		/// Reads the HTML and plain text of the current tab page of the host chosen by type, then
		/// sends it to dest. The wrapped HTML is used only by the HTML file export and the plain
		/// text only by the Word destination. The PDF route ignores both and prints the tab page
		/// itself.
		/// </summary>
		private void ExportHelper(Core.Common.TextType type, Core.Common.TextDestinationType dest)
		{
			#region for saving
			// Both stay empty if type matches no case, so an HTML export would then write an empty
			// file.
			string html = "";
			string plaintext = "";
			switch (type)
			{
				case Core.Common.TextType.Main:
					html = "<html><body>" + thMain.HTMLCurrentHTMLText + "</body></html>";
					plaintext = thMain.HTMLCurrentPlainText;
					break;
				case Core.Common.TextType.Comment:
					html = "<html><body>" + thCom.HTMLCurrentHTMLText + "</body></html>";
					plaintext = thCom.HTMLCurrentPlainText;
					break;
				case Core.Common.TextType.Reference:
					html = "<html><body>" + thRef.HTMLCurrentHTMLText + "</body></html>";
					plaintext = thRef.HTMLCurrentPlainText;
					break;
				case Core.Common.TextType.Search:
					html = "<html><body>" + thSearch.HTMLCurrentHTMLText + "</body></html>";
					plaintext = thSearch.HTMLCurrentPlainText;
					break;
			}

			#endregion


			switch (dest)
			{
				case Core.Common.TextDestinationType.Word:
					Core.Common.GeneralTools.OpenInWord(plaintext);
					break;
				case Core.Common.TextDestinationType.PDF:
					// When DoneOnce returns false for the PDF key, the user is offered the printer
					// download. Yes opens the download and returns without printing, while No
					// falls through and prints anyway.
					if (!Core.Common.GeneralTools.DoneOnce("PDF"))
					{
						DialogResult result = MessageBox.Show(this, "In order to create a PDF, you need the FREE PDF printer installed. \n\nWould you like to download it now?",
							"Install PDF Printer?", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
						if (result == DialogResult.Yes)
						{
							Core.Common.GeneralTools.InternetRun(@"http://prdownloads.sourceforge.net/pdfcreator/PDFCreator-0_8_0_AFPLGhostscript.exe?download");
							return;
						}
					}
				
					// Only the search host is checked for a null current tab page before printing;
					// the other hosts are printed without that check.
					switch (type)
					{
						case Core.Common.TextType.Main:
							thMain.HTMLCurrentTabPage.HTMLPrint();
							break;
						case Core.Common.TextType.Comment:
							thCom.HTMLCurrentTabPage.HTMLPrint();
							break;
						case Core.Common.TextType.Reference:
							thRef.HTMLCurrentTabPage.HTMLPrint();
							break;
						case Core.Common.TextType.Search:
							if (thSearch.HTMLCurrentTabPage != null)
								thSearch.HTMLCurrentTabPage.HTMLPrint();
							break;
					}
					break;
				case Core.Common.TextDestinationType.HTML:
					saveFileDialog.DefaultExt = ".html";
					saveFileDialog.Title = @"Export to HTML";
					saveFileDialog.InitialDirectory = @"c:\";
					saveFileDialog.Filter = @"HTML|*.html";
					// Cancelling the dialog writes nothing, and choosing an existing file
					// overwrites it, because CreateText truncates.
					DialogResult result1 = saveFileDialog.ShowDialog();
					if (result1 == DialogResult.OK)
					{
						StreamWriter writer = System.IO.File.CreateText(saveFileDialog.FileName);
						writer.Write(html);
						writer.Close();
					}
					break;
			}
		}


		/// <summary>
		/// Opens the reading for dt in the comment host after checking that the reading module is
		/// installed. If it is not, the add-from-CD dialog is shown modally and the method returns
		/// without navigating, so the user must run it again.
		/// </summary>
		private void DoMornEveHelper(DateTime dt)
		{
			if (!Core.Common.GeneralTools.IsInstalled(Core.Common.IsInstalledType.SpurgeonsMorningAndEveningReading))
			{
				MessageBox.Show(this, "Spurgeon's Morning And Eve Reading (MornEve.bix) is not installed.\n\nClick OK to add it from your CD.",
												"Not Installed", MessageBoxButtons.OK, MessageBoxIcon.Information);
				frmAddFromCD frmAddBook = new frmAddFromCD();
				frmAddBook.ShowDialog();
				return;
			}

			int book = 0;
			int chapter = 0;
			Core.Search.SearchHelper searchHelper = new SearchHelper();
			// The out values are one-based, and zero in either means no entry for the date; for
			// example, book 1 chapter 3 becomes indices 0 and 2 below.
			searchHelper.MornEvenBookChapter(dt, out book, out chapter);

			// The SME tab is selected even when no reading is found, so the comment host switches
			// before the not-found message appears.
			thCom.HTMLSetTabPage("SME");
			if (book > 0 && chapter > 0)
			{
				pref.LastBookViewed = book - 1; //our book/chapters are zero based, so we need to subtract 1
				pref.LastChapterViewed = chapter - 1;
				UpdateBibleComRefWithNavigationChange();
				return;
			}
			else
				MessageBox.Show(this, "Morning and Evening reading not found for this date", "Not Found", MessageBoxButtons.OK, MessageBoxIcon.Information);
		}

		#region Highlighter
		/// <summary>
		/// Highlights the selected text in the main host's current page by copying the browser
		/// selection through the clipboard and reading it back as text. That text goes with
		/// highlightColorID to the current chapter's SetHighlight, and the views are then redrawn.
		/// Highlighting is allowed only in single-Bible, one-verse-per-row mode without reference
		/// links. Otherwise the preferences are switched to that mode, the chapter is cleared to
		/// force a rebuild, and the user must run the tool again.
		/// </summary>
		private void HighlightHelper()
		{
			try
			{
				Bible currentBible = bibleCol[this.thMain.SelectedIndex];

				if (pref.BibleCompareModeON || pref.ChapterDisplayType == Core.Common.ChapterDisplayType.SingleLineText || pref.ShowReferenceLinksUnderVerses)
				{
					MessageBox.Show("The Highlighter Tool can only be used with a single Bible in 1 row per verse mode.\n\nClick OK to switch to that mode.",
						"Compare Not Allowed", MessageBoxButtons.OK, MessageBoxIcon.Information);
					pref.BibleCompareModeON = false;
					pref.ShowReferenceLinksUnderVerses = false;
					pref.ChapterDisplayType = Core.Common.ChapterDisplayType.OneVersePerRow;
					currentBible.Books[this.pref.LastBookViewed].Chapters[this.pref.LastChapterViewed].Clear(); //force re-read 
					UpdateBibleComRefWithNavigationChange();
					return;
				}

				// A single space goes on the clipboard first so that a copy capturing nothing
				// leaves known content; that space trims to empty and produces the select-text
				// prompt.
				Clipboard.SetDataObject(" ");	//make sure not null
				Core.UserControls.WebBrowserUI.HtmlControl currentBrowser = thMain.HTMLCurrentTabPage.HTMLControl; 
				
				// The selection reaches this code only through the clipboard, so the user's
				// clipboard contents are replaced.
				currentBrowser.Copy(false);
				IDataObject d = Clipboard.GetDataObject();
				string strSelectedText = "";
				if (d != null)
				{
					if (d.GetDataPresent(System.Windows.Forms.DataFormats.Text))
					{
						strSelectedText = (string)d.GetData(System.Windows.Forms.DataFormats.Text);
						if (strSelectedText.Trim() == "")
						{
							MessageBox.Show("Please select text first.");
						}
						else
						{
							currentBible.Books[pref.LastBookViewed].Chapters[pref.LastChapterViewed].SetHighlight(strSelectedText, highlightColorID);
							this.UpdateBibleComRefWithNavigationChange();
						}
					}
					else //not text
					{
						MessageBox.Show("Please select text first.");
					}
				}
				else //null
				{
					MessageBox.Show("Please select text first.");
				}
			}
			catch (Exception exp)
			{
				// Any exception in the lookup, copy or highlight steps is reported with its
				// message instead of propagating.
				MessageBox.Show("Please try again, there was a momentary problem.\n" + exp.Message, "Try Again", MessageBoxButtons.OK, MessageBoxIcon.Information);
			}
		}

		#endregion Highlighter

		#region Email Helper
		///Email Helper for Text
		public void EmailHelper(Core.Common.TextType type)
		{
			// Only the search case can send an empty body: when the search host has no tab pages,
			// the empty string is emailed. The other hosts are read without that check.
			string currentTextSearch = "";
			switch (type)
			{
				case Core.Common.TextType.Main:
					Core.Common.GeneralTools.Email(thMain.HTMLCurrentHTMLText);
					break;
				case Core.Common.TextType.Comment:
					Core.Common.GeneralTools.Email(thCom.HTMLCurrentHTMLText);
					break;
				case Core.Common.TextType.Reference:
					Core.Common.GeneralTools.Email(thRef.HTMLCurrentHTMLText);
					break;
				case Core.Common.TextType.Search:
					if (thSearch.TabPages != null && thSearch.TabPages.Count > 0)
						currentTextSearch = thSearch.HTMLCurrentHTMLText;
					Core.Common.GeneralTools.Email(currentTextSearch);
					break;
			}
		}
		#endregion
		#region External override
		/// <summary>
		/// Selecting the ReferenceTLA tab first is what makes thRef.SelectedIndex point at the
		/// matching module in refCol, so these two steps must stay in this order before the entry
		/// with UniqueID is looked up.
		/// </summary>
		public void HandleRefExternalClickRequestFromSearch(string ReferenceTLA, string UniqueID)
		{
			thRef.HTMLSetTabPage(ReferenceTLA);
			Core.Objects.Reference reference = refCol[this.thRef.SelectedIndex];
			string html = reference.GetReferenceHTMLByUniqueID(UniqueID);
			Core.Common.GeneralTools.CreateHTMLFileAndNavigateToIt(thRef.HTMLCurrentTabPage.HTMLControl, html, "");
		}
		#endregion

		#region Other Misc Helpers

		private void HideMenuItemsBasedOnApplicationFlavour()
		{
			if (this.pref.AppFlavour == Core.Common.ApplicationFlavour.ForPC)
			{
				this.Help_WhatOnCD.Visible = Janus.Windows.UI.InheritableBoolean.False;
				this.Help_WhatOnCD1.Visible = Janus.Windows.UI.InheritableBoolean.False;
				this.Help_GetCD.Visible = Janus.Windows.UI.InheritableBoolean.False;
				this.Help_GetCD1.Visible = Janus.Windows.UI.InheritableBoolean.False;
				this.AddBooks_FreeCD1.Visible = Janus.Windows.UI.InheritableBoolean.False;
				this.AddBooks_FreeCD.Visible = Janus.Windows.UI.InheritableBoolean.False;
				this.Help_Copyright.Visible = Janus.Windows.UI.InheritableBoolean.True;
				this.Help_Copyright1.Visible = Janus.Windows.UI.InheritableBoolean.True;
			}
		}

		/// <summary>
		/// Restores either the maximized state or the saved bounds, then loads the docking layout
		/// if its file exists. The bounds string holds top, left, width and height separated by
		/// commas; for example, "10,20,800,600" gives Top 10, Left 20, Width 800 and Height 600. A
		/// missing part or a non-number throws, and that is not caught in this method.
		/// </summary>
		private void RestoreFormStructure()
		{
			if (pref.MainFormWasMaximized)
				this.WindowState = FormWindowState.Maximized;
			else
			{
				this.WindowState = FormWindowState.Normal;

				this.Top = int.Parse(Core.Common.Preferences.Instance.MainFormTopLeftWidthHeight.Split(',')[0]);
				this.Left = int.Parse(Core.Common.Preferences.Instance.MainFormTopLeftWidthHeight.Split(',')[1]);
				this.Width = int.Parse(Core.Common.Preferences.Instance.MainFormTopLeftWidthHeight.Split(',')[2]);
				this.Height = int.Parse(Core.Common.Preferences.Instance.MainFormTopLeftWidthHeight.Split(',')[3]);
			}

			Stream st = null;
			try
			{
				FileInfo fi = new FileInfo(Core.Common.Config.MyMainFormPrefPath);
				if (fi.Exists)
				{
					string s = Core.Common.Config.MyMainFormPrefPath;
					// Any failure while opening or loading the layout is swallowed, and the stream
					// is closed first if it was opened.
					st = new FileStream(s, FileMode.Open);
					this.pmMainForm.LoadLayoutFile(st);
					st.Close();
					st = null;
				}
			}
			catch { if (st != null) st.Close(); }
		}

		/// <summary>
		/// Writes the docking layout in PanelCollection mode to the same path RestoreFormStructure
		/// reads, replacing any existing file; errors are ignored.
		/// </summary>
		private void SaveFormLayoutStructure()
		{
			try
			{
				string s = Core.Common.Config.MyMainFormPrefPath;
				
				Stream st = new FileStream(s, FileMode.Create);
				this.pmMainForm.SaveLayoutFile(st, Janus.Windows.UI.Dock.PersistMode.PanelCollection);
				st.Close();
				st = null;
			}
			catch { }
		}

		/// <summary>
		/// Builds a "book+chapter:verse" string from the Go toolbar fields and parses it. A chapter
		/// or verse that is empty, non-numeric or longer than three characters is reset to 1 in
		/// both the text box and the string; for example, John, "abc" and "5" give "John+1:5".
		/// </summary>
		private void GoJumpToVerse()
		{
			System.Windows.Forms.TextBox txtGoChapter = (System.Windows.Forms.TextBox)(this.GO_Chapter1.Control);
			System.Windows.Forms.TextBox txtGoVerse = (System.Windows.Forms.TextBox)(this.GO_Verse1.Control);
			string book = cboGoControl.Text;
			string chapter = txtGoChapter.Text;
			string verse = txtGoVerse.Text;
			if (chapter == "" || GeneralTools.IsNumeric(chapter) == false || chapter.Length > 3)
			{
				txtGoChapter.Text = "1";
				chapter = "1";
			}
			if (verse == "" || GeneralTools.IsNumeric(verse) == false || verse.Length > 3)
			{
				txtGoVerse.Text = "1";
				verse = "1";
			}
			string bookChapterVerse = String.Format("{0}+{1}:{2}", book, chapter, verse);
			VerseParse verseParse = new VerseParse(bookChapterVerse);
			if (verseParse.Successful == false)
				MessageBox.Show("Unable to determine what Book/Chapter/Verse you wish to see.\n\nYou Entered: " + bookChapterVerse,
					"Try Again", MessageBoxButtons.OK, MessageBoxIcon.Information);
			else
			{
				try
				{
					// Fetching the chapter HTML first acts as a range check: an out-of-range book
					// or chapter throws here before the preferences change, and the catch resets
					// both fields to 1.
					bibleCol[pref.LastBibleViewed].Books[verseParse.Book].Chapters[verseParse.Chapter].GetChapterHTML();
					pref.LastBookViewed = verseParse.Book;
					pref.LastChapterViewed = verseParse.Chapter;
					// Unlike the other helpers, this call passes the parsed verse along with the
					// navigation update.
					this.UpdateBibleComRefWithNavigationChange(verseParse.Verse);
				}
				catch
				{
					txtGoChapter.Text = "1";
					txtGoVerse.Text = "1";
					MessageBox.Show("Unable to determine what Book/Chapter/Verse you wish to see.\n\nYou Entered: " + bookChapterVerse,
						"Try Again", MessageBoxButtons.OK, MessageBoxIcon.Information);
				}
			}

		}


		/// <summary>
		/// Captures the primary monitor into a bitmap by copying from a display device context. It
		/// saves the bitmap as a JPEG at a fixed path and returns that path, or returns an empty
		/// string if anything fails.
		/// </summary>
		public static string ScreenToJPG()
		{
			try
			{
				IntPtr displayDC = CreateDC("DISPLAY", null, null, IntPtr.Zero);
				Graphics desktopGr = Graphics.FromHdc(displayDC);
				Bitmap BmpScreenshot = new Bitmap(System.Windows.Forms.SystemInformation.PrimaryMonitorSize.Width,
				System.Windows.Forms.SystemInformation.PrimaryMonitorSize.Height, desktopGr);
				Graphics memoryGr = Graphics.FromImage(BmpScreenshot);
				IntPtr desktopHdc = desktopGr.GetHdc();
				IntPtr memoryHdc = memoryGr.GetHdc();
				// SourceCopy copies pixels unchanged from origin 0,0 across the full primary
				// monitor size, so other monitors are not captured.
				BitBlt(memoryHdc, 0, 0, System.Windows.Forms.SystemInformation.PrimaryMonitorSize.Width, System.Windows.Forms.SystemInformation.PrimaryMonitorSize.Height, desktopHdc, 0, 0, (int)CopyPixelOperation.SourceCopy);
				desktopGr.ReleaseHdc(desktopHdc);
				memoryGr.ReleaseHdc(memoryHdc);
				memoryGr.Dispose();
				desktopGr.Dispose();
				DeleteDC(displayDC);
				string s = "c:\\ErrorScreenShot.jpg";
				// The delete has its own try, so a missing file or a failed delete still lets the
				// save be attempted.
				try
				{
					System.IO.File.Delete(s);
				}
				catch { }
				BmpScreenshot.Save(s, System.Drawing.Imaging.ImageFormat.Jpeg);
				BmpScreenshot.Dispose();
				return s;
			}
			catch { }
			return "";
		}
		#endregion
	}
}
