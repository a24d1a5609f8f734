/*
 * Exercises the program's dialogs against one running instance shared by the class through the
 * Running fixture. Each test opens a dialog by its main-window command key and fills and presses
 * controls found by name. It then reads a pane, the clipboard or a file, polling where the result
 * may arrive late. All tests share one program and one user folder, so several close their dialog
 * or undo their file changes themselves.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Core.Common;
using Core.UserControls;
using WinUI.AddFromCD;
using WinUI.CopyVerses;
using WinUI.Help;
using WinUI.Maps;
using WinUI.Notes;
using WinUI.Options;
using WinUI.Search;
using Xunit;

namespace Tests.WinUITests
{
	/// <summary>What each dialog does, from the main window's command that opens it.</summary>
	public class DialogTests : IClassFixture<Running>
	{
		private static void Set(Form form, string box, string text)
		{
			Control c = App.Find<Control>(form, box);
			// The text is set through Invoke because the control belongs to the program's UI
			// thread, not to the test thread.
			c.Invoke((Action)(() => c.Text = text));
		}

		private static void Press(Form form, string button)
		{
			// Click only queues the press. Idle then waits until the UI thread has run it, though
			// any work the press starts may still be pending.
			App.Click(App.Find<Control>(form, button));
			App.Idle();
		}

		private static string Pane(string name)
		{
			return App.Do(() => App.Field<HTMLTab>(name).HTMLCurrentHTMLText);
		}

		[Fact]
		public void SearchDialogSendsBibleResultsToTheSearchPane()
		{
			App.Command("Tools_Search");
			frmSearch search = App.Wait<frmSearch>();
			Set(search, "txtBible", "Nicodemus");
			Press(search, "btnBible");
			// App.Until retries for up to 60 seconds, so a result that reaches the pane late still
			// passes.
			App.Until(() => Pane("thSearch").Contains("named <b class=\"f\">Nicodemus</b>"), "the result");
		}

		[Fact]
		public void SearchDialogOpensAReferenceResultInTheReferencePane()
		{
			App.Command("Tools_Search");
			frmSearch search = App.Wait<frmSearch>();
			App.Do(() => App.Find<TabControl>(search, "tabSearch").SelectedIndex = 1);
			Set(search, "txtReference", "Creation");
			Press(search, "btnReference");
			// The first browser in the dialog holds the reference results, and its first link is
			// clicked on the UI thread.
			AxSHDocVw.AxWebBrowser results = App.Find<AxSHDocVw.AxWebBrowser>(search, b => true);
			App.Do(() => ((mshtml.IHTMLElement)((mshtml.IHTMLDocument2)results.Document).links.item(0, null)).click());
			// The pane must show the entry and also have its EBD page selected.
			App.Until(() => Pane("thRef").Contains("Creation") && App.Do(() => App.Field<HTMLTab>("thRef").SelectedTab.Text) == "EBD", "the result");
			App.Do(() => search.Close());
		}

		[Fact]
		public void NoteIsSavedAndShownAgain()
		{
			Func<frmNotes> open = () => { App.Command("View_Notes"); return App.Wait<frmNotes>(); };
			// Saving closes and disposes the dialog, so waiting for IsDisposed shows when the save
			// has finished.
			Action<frmNotes> save = f => { Press(f, "btnSave"); App.Until(() => f.IsDisposed, "the result"); };
			frmNotes notes = open();
			string note = "My note " + Guid.NewGuid().ToString("N");
			App.Do(() => App.Find<TextBox>(notes, t => true).Text = note);
			save(notes);
			notes = open();
			TextBox view = App.Find<TextBox>(notes, t => true);
			Assert.Equal(note, App.Do(() => view.Text).Trim());
			// Selects the word "note" inside "My note …", so Bold wraps only that word, which the
			// saved XML shows as <strong>note</strong>.
			App.Do(() => view.Select(view.Text.IndexOf("note"), 4));
			Press(notes, "btnBold");
			save(notes);
			string file = Path.Combine(Config.UserDataPath, "Notes", notes.BookID + "-" + notes.ChapterID + ".xml");
			string saved = File.ReadAllText(file);
			Assert.Contains("<strong>note</strong>", saved);
			// Opening and saving again without edits must leave the file exactly the same.
			save(open());
			Assert.Equal(saved, File.ReadAllText(file));
		}

		[Fact]
		public void VerseRangeIsCopiedWithItsReference()
		{
			App.Command("Edit_Copy_Range");
			frmCopyVerses copy = App.Wait<frmCopyVerses>();
			App.Do(() =>
			{
				// The book combo is zero-based, but the chapter box is one-based: index 42 with
				// chapter 3 and verses up to 3 gives the heading "John 3:1-3".
				App.Find<ComboBox>(copy, "cboBook").SelectedIndex = 42;
				App.Find<NumericUpDown>(copy, "nudChapter").Value = 3;
				App.Find<NumericUpDown>(copy, "nudTo").Value = 3;
			});
			Press(copy, "btnCopy");
			string[] text = App.Do(() => Clipboard.GetText()).Split('\n');
			Assert.StartsWith("John 3:1-3 (", text[0]);
			// Splitting on newlines gives four parts: the reference line and then verses 1 to 3.
			Assert.Equal(4, text.Length);
			Assert.Contains("Nicodemus", text[1]);
		}

		[Fact]
		public void ChangedOptionShowsInTheMainWindow()
		{
			// Each "<p><a name=" starts a row, so splitting gives one part more than the number of
			// rows; for example, 3 anchors give 4 parts, which means 3 rows.
			Func<int> rows = () => Pane("thMain").Split(new[] { "<p><a name=" }, StringSplitOptions.None).Length - 1;
			Assert.True(rows() > 1);
			App.Command("Tools_Options");
			frmOptions options = App.Wait<frmOptions>();
			App.Do(() => App.Find<ComboBox>(options, "cboChapterDisplay").SelectedIndex = 1);
			Press(options, "btnOK");
			try
			{
				App.Until(() => rows() == 1, "the result");
			}
			finally
			{
				// Restores one verse per row on the UI thread, saves it, and refreshes the window
				// so later tests see rows again.
				App.Do(() =>
				{
					Preferences.Instance.ChapterDisplayType = ChapterDisplayType.OneVersePerRow;
					Preferences.Instance.SaveChanges();
					App.Form.RefreshMainFormWithNewPreferences();
				});
			}
		}

		[Fact]
		public void MapIsListedAndShown()
		{
			App.Command("Tools_Maps");
			frmMaps maps = App.Wait<frmMaps>();
			ListBox list = App.Find<ListBox>(maps, "lbMaps");
			App.Do(() => list.SelectedIndex = list.Items.IndexOf("Paul's Journeys"));
			Assert.NotNull(App.Do(() => App.Find<PictureBox>(maps, "pbMap").Image));
			Assert.Contains("Holy Land", App.Do(() => list.Items.Cast<string>().ToArray()));
			App.Do(() => maps.Close());
		}

		[Fact]
		public void BixFileIsAddedFromAFolder()
		{
			// Builds a folder with a new bix file in a subfolder and a copy of the installed
			// EBD.bix at the top. The message must name only the new file.
			string cd = Directory.CreateDirectory(Path.Combine(TestSetup.Folder, "CD", "Extra")).Parent.FullName;
			File.WriteAllText(Path.Combine(cd, "Extra", "TST.bix"), "<?xml version=\"1.0\"?><Reference TLA=\"TST\" Name=\"Test\"></Reference>");
			File.Copy(Path.Combine(Config.CommonAppDataPath, "References", "EBD.bix"), Path.Combine(cd, "EBD.bix"), true);
			string added = Path.Combine(Config.CommonAppDataPath, "References", "TST.bix");
			try
			{
				App.Command("AddBooks_AddBibles");
				frmAddFromCD add = App.Wait<frmAddFromCD>();
				Set(add, "txtFolder", cd);
				Press(add, "btnAdd");
				string message = App.Answer("OK");
				Assert.Contains("TST.bix", message);
				Assert.DoesNotContain("EBD.bix", message);
				Assert.Contains("restart", message);
				Assert.True(File.Exists(added));
			}
			finally
			{
				// Removes the installed copy even when the dialog or an assertion fails.
				File.Delete(added);
			}
		}

		[Fact]
		public void UpdateCheckOpensTheDownloadPage()
		{
			// Called without a count, Opened just empties the opener log, so the request checked
			// below comes from this test.
			App.Opened();
			App.Command("Help_CheckUpdates");
			frmUpdateCheck update = App.Wait<frmUpdateCheck>();
			Press(update, "btnDownload");
			Assert.Contains("http://www.evbelix.example/default.aspx?UC=Download", App.Opened(1));
		}
	}
}
