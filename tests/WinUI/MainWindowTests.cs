/*
 * Tests the main window of the running program. MainWindowTests shares one start through the
 * Running fixture, whose constructor starts the program and whose Dispose exits it. StartTests
 * starts and stops the program inside each test to check what a start restores. The helpers read a
 * pane's text or HTML on the UI thread, pick a chapter in the navigation tree, and click the first
 * link in a pane whose href matches. Many assertions follow a command directly, relying on
 * App.Command returning once the UI thread has handled the click.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Core.Common;
using Core.UserControls;
using Janus.Windows.UI.CommandBars;
using Xunit;

namespace Tests.WinUITests
{
	/// <summary>One start of the program for the tests of what its main window does.</summary>
	public class Running : IDisposable
	{
		public Running() { App.Start(); }
		public void Dispose() { App.Stop(); }
	}

	public class MainWindowTests : IClassFixture<Running>
	{
		/// <summary>
		/// The program runs in this process, so this is the same Preferences object it uses, and
		/// tests read its state directly.
		/// </summary>
		readonly Preferences pref = Preferences.Instance;

		HTMLTab Pane(string name) { return App.Field<HTMLTab>(name); }
		string Text(string pane) { return App.Do(() => Pane(pane).HTMLCurrentPlainText); }
		string Html(string pane) { return App.Do(() => Pane(pane).HTMLCurrentHTMLText); }

		void GoTo(int book, int chapter)
		{
			// The indices are zero-based: GoTo(42, 2) is John 3 and GoTo(18, 22) is Psalms 23, as
			// the assertions in these tests expect.
			App.Do(() => { BibleTree tree = App.Field<BibleTree>("tvNavigate"); tree.SelectedNode = tree.Nodes[book].Nodes[chapter]; });
		}

		void Follow(string pane, Func<string, bool> href)
		{
			App.Do(() =>
			{
				mshtml.IHTMLDocument2 doc = (mshtml.IHTMLDocument2)((AxSHDocVw.AxWebBrowser)Pane(pane).HTMLCurrentTabPage.HTMLControl.Controls[0]).Document;
				Enumerable.Range(0, doc.links.length).Select(i => (mshtml.IHTMLElement)doc.links.item(i, null))
					.First(l => href((string)l.getAttribute("href", 0))).click();
			});
		}

		[Fact]
		public void TheTreeAndTheBibleTabsChooseWhatTheMainPaneShows()
		{
			GoTo(42, 2);
			Assert.StartsWith("John 3 ", App.Form.Text);
			Assert.Contains("named Nicodemus, a ruler", Text("thMain"));
			Assert.Contains("John 3", Text("thCom"));
			Assert.Equal("John 3", App.Do(() => App.Field<HistoryTree>("tvHistory").Nodes[0].Text));
			// Choosing the second Bible tab records it as LastBibleViewed and shows that Bible's
			// text. The tab is set back to 0 afterwards, so later tests read the first Bible.
			App.Do(() => Pane("thMain").SelectedIndex = 1);
			Assert.Equal(1, pref.LastBibleViewed);
			Assert.Contains("Now there was a man of the Pharisees", Text("thMain"));
			App.Do(() => Pane("thMain").SelectedIndex = 0);
		}

		[Fact]
		public void GoToOpensTheVerseAndResetsABadEntry()
		{
			TextBox chapter = App.Do(() => App.Field<UICommand>("GO_Chapter1").GetTextBox());
			App.Do(() =>
			{
				App.Field<UICommand>("GO_Book1").GetUIComboBox().Text = "Ps";
				chapter.Text = "23";
				App.Field<UICommand>("GO_Verse1").GetTextBox().Text = "2";
			});
			App.Command("GO_GO");
			Assert.StartsWith("Psalms 23 ", App.Form.Text);
			// A non-numeric chapter is reset to 1, and Go then opens chapter 1 of the current
			// book.
			App.Do(() => chapter.Text = "abc");
			App.Command("GO_GO");
			Assert.Equal("1", App.Do(() => chapter.Text));
			Assert.StartsWith("Psalms 1 ", App.Form.Text);
			// An unknown book brings up a message and leaves the chapter on screen unchanged.
			App.Do(() => App.Field<UICommand>("GO_Book1").GetUIComboBox().Text = "Nowhere");
			App.Command("GO_GO");
			Assert.Contains("Unable to determine", App.Answer("OK"));
			Assert.StartsWith("Psalms 1 ", App.Form.Text);
		}

		[Fact]
		public void CompareAndReferenceLinksTurnOnAndOff()
		{
			GoTo(42, 0);
			// Tools_Compare toggles: the first call turns compare mode on, and the second, after
			// the combos are set back to 0 and 1, turns it off.
			App.Command("Tools_Compare");
			Assert.Contains("In the beginning was the Word, and the Word was with God, and the Word was God.", Text("thMain"));
			Assert.Contains("WEB", Text("thMain"));
			// Swapping From and To swaps the column headers, putting WEB before KJV.
			App.Do(() => { App.Field<ComboBox>("cboCompareBibleFrom").SelectedIndex = 1; App.Field<ComboBox>("cboCompareBibleTo").SelectedIndex = 0; });
			Assert.Contains("<th>WEB</th><th>KJV</th>", Html("thMain"));
			App.Do(() => { App.Field<ComboBox>("cboCompareBibleFrom").SelectedIndex = 0; App.Field<ComboBox>("cboCompareBibleTo").SelectedIndex = 1; });
			App.Command("Tools_Compare");
			Assert.False(pref.BibleCompareModeON);
			Assert.DoesNotContain("WEB", Text("thMain"));
			// View_Links toggles the reference links under the verses, and the second call turns
			// them off again.
			App.Command("View_Links");
			Assert.Contains("/Logos\">Logos</a>", Html("thMain"));
			App.Command("View_Links");
			Assert.DoesNotContain("Logos", Html("thMain"));
		}

		[Fact]
		public void FontSizeReachesTheStyleSheet()
		{
			int size = pref.FontSize;
			// The command rewrites the style sheet before App.Command returns, so the file is read
			// without waiting: size + 1 after the increase, and back to size after the decrease.
			App.Command("IncreaseFont");
			Assert.Contains("font-size:" + (size + 1) + "pt", File.ReadAllText(GeneralTools.CSSPath));
			App.Command("DecreaseFont");
			Assert.Contains("font-size:" + size + "pt", File.ReadAllText(GeneralTools.CSSPath));
		}

		[Fact]
		public void ASelectionIsHighlightedInTheChosenColourAndCleared()
		{
			// Starts in single-line mode, so Highlight first asks to switch. OK switches to one
			// verse per row, after which the selection has to be made again.
			pref.ChapterDisplayType = ChapterDisplayType.SingleLineText;
			GoTo(18, 22);
			Action select = () =>
			{
				TextBox view = (TextBox)Pane("thMain").HTMLCurrentTabPage.HTMLControl.Controls[0].Controls[0];
				// "he leadeth me" is 13 characters long, the length passed to Select.
				view.Select(view.Text.IndexOf("he leadeth me"), 13);
			};
			App.Do(select);
			App.Command("Highlight");
			Assert.Contains("Click OK to switch to that mode", App.Answer("OK"));
			Assert.Equal(ChapterDisplayType.OneVersePerRow, pref.ChapterDisplayType);
			App.Do(select);
			App.Command("Highlight3Color");
			App.Command("Highlight");
			Assert.Contains("class=\"h3\"", Html("thMain"));
			App.Command("HighlightClear");
			Assert.DoesNotContain("class=\"h3\"", Html("thMain"));
		}

		[Fact]
		public void SimpleSearchAddsATabAndClearEmptiesThem()
		{
			ComboBox box = App.Do(() => App.Field<UICommand>("cboSearch").GetUIComboBox());
			// A blank phrase is refused with a message and adds no tab, which the tab count taken
			// next relies on.
			App.Do(() => box.Text = " ");
			App.Command("Search_Simple");
			Assert.Contains("Please enter a phrase", App.Answer("OK"));
			int tabs = App.Do(() => Pane("thSearch").TabPages.Count);
			App.Do(() => box.Text = "beginning");
			App.Command("Search_Simple");
			Assert.Equal(tabs + 1, App.Do(() => Pane("thSearch").TabPages.Count));
			Assert.Contains("John 1:1", Text("thSearch"));
			// The href "/42/0/0/" picks the John 1:1 result, which the window title then shows.
			Follow("thSearch", h => h.Contains("/42/0/0/"));
			Assert.StartsWith("John 1 ", App.Form.Text);
			App.Command("Search_Clear");
			// Search_Clear removes every search tab, not only the newest one.
			Assert.Equal(0, App.Do(() => Pane("thSearch").TabPages.Count));
		}

		[Fact]
		public void TheNamesComboAndTheLinksInTheChapterOpenReferenceEntries()
		{
			GoTo(0, 0);
			App.Do(() => { Pane("thRef").SelectedIndex = 1; Pane("thRef").SelectedIndex = 0; });
			App.Do(() => App.Field<UICommand>("cboRef").GetUIComboBox().SelectedIndex = 4);
			Assert.Contains("the care of God for his people", Text("thRef"));
			// The chapter link ending in /430 opens its entry in the reference pane. Links ending
			// in /Creation exist only while View_Links is on, which is turned off again at the
			// end.
			Follow("thMain", h => h.EndsWith("/430"));
			Assert.Contains("'elohiym", Text("thRef"));
			App.Command("View_Links");
			Follow("thMain", h => h.EndsWith("/Creation"));
			Assert.Contains("called into being", Text("thRef"));
			App.Command("View_Links");
		}

		[Fact]
		public void CalendarReadingOpensItsChapterAndNeedsMornEve()
		{
			App.Command("DailyReading_Calendar");
			MonthCalendar calendar = App.Field<MonthCalendar>("monthCalendar");
			// OnDateSelected is protected, so it is called through reflection to simulate picking
			// a day.
			Action<DateTime> choose = day => App.Do(() => typeof(MonthCalendar).GetMethod("OnDateSelected", BindingFlags.NonPublic | BindingFlags.Instance)
				.Invoke(calendar, new object[] { new DateRangeEventArgs(day, day) }));
			choose(new DateTime(DateTime.Now.Year, 1, 1));
			Assert.StartsWith("Joshua 5 ", App.Form.Text);
			Assert.Equal("SME", App.Do(() => Pane("thCom").HTMLCurrentTabPage.Text));
			string mornEve = Path.Combine(Config.CommonAppDataPath, "Commentaries", "MornEve.bix");
			// Moving MornEve.bix aside makes the next reading report it as missing, and the
			// finally block moves it back.
			File.Move(mornEve, mornEve + ".away");
			try
			{
				// BeginInvoke is used instead of Do because the selection shows a modal message,
				// which would block Invoke until answered. The test answers it from its own
				// thread.
				App.Form.BeginInvoke((Action)(() => choose(new DateTime(DateTime.Now.Year, 1, 2))));
				Assert.Contains("is not installed", App.Answer("OK"));
				// After OK, the dialog for adding books opens, and the test closes it.
				Form add = App.Wait<WinUI.AddFromCD.frmAddFromCD>();
				App.Do(() => add.Close());
			}
			finally
			{
				File.Move(mornEve + ".away", mornEve);
			}
		}

		[Fact]
		public void ThePaneIsExportedToAnHtmlFile()
		{
			GoTo(0, 0);
			string file = Path.Combine(TestSetup.Folder, "export.html");
			App.Command("Export_HTML_Chapter");
			// The save dialog is found by its type name. Its file name box and save button are
			// private FileDialog fields reached through reflection.
			Form dialog = App.Wait(f => f.GetType().Name == "DialogForm", "the save dialog");
			dialog.Invoke((Action)(() =>
			{
				BindingFlags nonPublic = BindingFlags.NonPublic | BindingFlags.Instance;
				((ComboBox)typeof(FileDialog).GetField("fileNameComboBox", nonPublic).GetValue(App.Form.saveFileDialog)).Text = file;
				((Button)typeof(FileDialog).GetField("openSaveButton", nonPublic).GetValue(App.Form.saveFileDialog)).PerformClick();
			}));
			App.Until(() => File.Exists(file), "the exported file");
			Assert.Contains("In the beginning", File.ReadAllText(file));
			// Exactly one "<body" means the export holds a single document.
			Assert.Single(System.Text.RegularExpressions.Regex.Matches(File.ReadAllText(file), "<body"));
		}

		[Fact]
		public void EmailWebCopyrightAndWordCommandsReachTheDesktopOpener()
		{
			GoTo(0, 0);
			// Clears the opener log so that only the four requests below are counted.
			App.Opened();
			App.Command("Tools_Email_Chapter");
			App.Command("Help_Facebook");
			App.Command("Help_Copyright");
			App.Command("Export_Word_Chapter");
			// Waits until four lines are logged, one per command, then reads them and deletes the
			// log.
			string[] opened = App.Opened(4);
			// The Word export passes the path of an .rtf file, whose content is checked; the
			// e-mail passes a mailto with the chapter text percent-encoded.
			Assert.Contains(opened, o => o.EndsWith(".rtf") && File.ReadAllText(o).Contains("In the beginning"));
			Assert.Contains(opened, o => o.StartsWith("mailto:") && o.Contains(Uri.EscapeDataString("In the beginning")));
			Assert.Contains("http://www.facebook.com/group.php?gid=000000000000", opened);
			Assert.Contains(Path.Combine(Config.CommonAppDataPath, "Copyright.doc"), opened);
		}

		[Fact]
		public void InterFaithOpensWhenInstalled()
		{
			string folder = Path.Combine(Config.CommonAppDataPath, "InterFaith");
			// Creates the folder for the command to find, and deletes it again afterwards.
			Directory.CreateDirectory(folder);
			try
			{
				App.Command("Tools_InterFaith");
				Form inter = App.Wait<InterFaithCore.frmInterfaith>();
				App.Do(() => inter.Close());
			}
			finally
			{
				Directory.Delete(folder);
			}
		}

		[Fact]
		public void GospelStoriesMarkTheGospelsThatDoNotRecordAStory()
		{
			App.Command("Tools_Gospel");
			WinUI.Stories.frmStories stories = App.Wait<WinUI.Stories.frmStories>();
			TreeView tree = App.Find<TreeView>(stories, "tvStories");
			// Selects the second story in the first group. Its second tab must say the story is
			// not recorded, and its first tab must not.
			App.Do(() => tree.SelectedNode = tree.Nodes[0].Nodes[1]);
			HTMLTab tab = App.Find<HTMLTab>(stories, "tabMain");
			Assert.Contains("Story not recorded", App.Do(() => ((HTMLTabPage)tab.TabPages[1]).HTMLControl.PlainText));
			Assert.DoesNotContain("Story not recorded", App.Do(() => ((HTMLTabPage)tab.TabPages[0]).HTMLControl.PlainText));
			App.Do(() => stories.Close());
		}
	}

	/// <summary>Starting and closing: the first start's dialogs, and the session restored at the next start.</summary>
	public class StartTests
	{
		[Fact]
		public void ClosingSavesTheSessionAndTheNextStartRestoresIt()
		{
			// StartTests has no fixture, so each test starts and stops the program itself, and a
			// start after Stop reads what the previous run saved.
			App.Start();
			App.Do(() => { BibleTree tree = App.Field<BibleTree>("tvNavigate"); tree.SelectedNode = tree.Nodes[42].Nodes[2]; });
			// Sets a normal window 820 pixels wide and widens the navigation group by 30 pixels,
			// so both sizes can be checked after the restart.
			App.Do(() => { App.Form.WindowState = FormWindowState.Normal; App.Form.Width = 820; });
			int width = App.Do(() => App.Field<Janus.Windows.UI.Dock.UIPanelGroup>("pgNavigate").Width + 30);
			App.Do(() => App.Field<Janus.Windows.UI.Dock.UIPanelGroup>("pgNavigate").Width = width);
			App.Stop();
			Assert.True(File.Exists(Config.MyMainFormPrefPath));
			App.Start();
			// On the second start the registration dialog no longer appears, while the trial
			// notice still does.
			Assert.DoesNotContain("frmRegister", App.Answered);
			Assert.Contains("frmTrialPeriod", App.Answered);
			Assert.StartsWith("John 3 ", App.Form.Text);
			Assert.Contains("named Nicodemus", App.Do(() => App.Field<HTMLTab>("thMain").HTMLCurrentPlainText));
			Assert.Equal(820, App.Do(() => App.Form.Width));
			Assert.Equal(width, App.Do(() => App.Field<Janus.Windows.UI.Dock.UIPanelGroup>("pgNavigate").Width));
			App.Stop();
		}

		[Fact]
		public void ASavedChapterThatIsNotThereStartsEveryPaneAtGenesisOne()
		{
			// Chapter 99 of book 42 is not there, so the start falls back to Genesis 1 in the
			// main, reference and commentary panes.
			Preferences.Instance.LastBookViewed = 42;
			Preferences.Instance.LastChapterViewed = 99;
			App.Start();
			Assert.StartsWith("Genesis 1 ", App.Form.Text);
			Assert.Contains("Genesis 1", App.Do(() => App.Field<HTMLTab>("thRef").HTMLCurrentPlainText));
			Assert.Contains("Genesis 1", App.Do(() => App.Field<HTMLTab>("thCom").HTMLCurrentPlainText));
			App.Stop();
		}

		[Fact]
		public void MissingDataFilesEndTheProgramAfterTheMessage()
		{
			TestSetup.Init();
			string stories = Path.Combine(Config.CommonAppDataPath, "Stories.bix");
			File.Move(stories, stories + ".moved");
			try
			{
				// Main is started directly instead of through App.Start, because App.Start waits
				// for a main window that never appears here.
				System.Threading.Thread main = new System.Threading.Thread(() => typeof(WinUI.MainForm).GetMethod("Main", BindingFlags.NonPublic | BindingFlags.Static).Invoke(null, null));
				main.SetApartmentState(System.Threading.ApartmentState.STA);
				main.Start();
				// The missing Stories.bix brings up a message, and after OK, Main must return
				// within ten seconds.
				Assert.Contains("missing folder(s) or files", App.Answer("OK"));
				Assert.True(main.Join(10000));
			}
			finally
			{
				// Puts the data file back even when an assertion fails.
				File.Move(stories + ".moved", stories);
			}
		}
	}
}
