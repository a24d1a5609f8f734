/*
 * Checks the per-user state kept by the core library: the once-only flags file, preferences saved
 * and loaded again, the search history, the font size written into the style sheet, and the
 * hand-off of an e-mail to the desktop opener. Each test calls TestSetup.Init first, so every file
 * lands in the run's temporary folder. Tests that change the shared Preferences.Instance put the
 * old values back in a finally block, so later tests see them unchanged.
 */
using System;
using System.IO;
using System.Linq;
using System.Threading;
using Core.Common;
using Xunit;

public class UserTests
{
	readonly Preferences pref;

	public UserTests()
	{
		TestSetup.Init();
		pref = Preferences.Instance;
	}

	[Fact]
	public void DoneOnceIsFalseOnlyTheFirstTime()
	{
		// A fresh GUID makes the key new on every run, so the first DoneOnce call really is the
		// first one for this key.
		string key = "Test" + Guid.NewGuid();
		Assert.False(GeneralTools.DoneOnce(key));
		Assert.True(GeneralTools.DoneOnce(key));
		Assert.False(GeneralTools.DoneOnce(key + "2"));
		Assert.Contains(key, File.ReadAllText(Path.Combine(Config.UserDataPath, "DoneOnce.txt")));
	}

	[Fact]
	public void PreferencesAreSavedInTheUserFolderAndReadBack()
	{
		// Confirms that Config.UserDataPath follows the XDG_CONFIG_HOME set by TestSetup, so the
		// save below writes into the run's folder.
		Assert.StartsWith(TestSetup.Folder, Config.UserDataPath);
		int book = pref.LastBookViewed;
		string place = pref.MainFormTopLeftWidthHeight;
		try
		{
			pref.LastBookViewed = 42;
			pref.MainFormTopLeftWidthHeight = "1,2,3,4";
			pref.SaveChanges();
			Preferences read = Preferences.Load();
			Assert.Equal(42, read.LastBookViewed);
			Assert.Equal("1,2,3,4", read.MainFormTopLeftWidthHeight);
			Assert.Equal(ApplicationFlavour.Free, read.AppFlavour);
		}
		finally
		{
			pref.LastBookViewed = book;
			pref.MainFormTopLeftWidthHeight = place;
			pref.SaveChanges();
		}
	}

	[Fact]
	public void SearchHistoryKeepsEachQueryOnceNewestFirstUntilCleared()
	{
		var saved = pref.MySearchHistory.ToList();
		try
		{
			pref.ClearMySearchHistory();
			pref.AddMySearchHistory("light", "<p>1</p>");
			pref.AddMySearchHistory("dark", "<p>2</p>");
			// Only the case differs from the first query, yet the expected list holds two entries:
			// LIGHT replaces light and moves to the front, ahead of dark.
			pref.AddMySearchHistory("LIGHT", "<p>3</p>");
			Assert.Equal(new[] { "LIGHT|<p>3</p>", "dark|<p>2</p>" }, pref.MySearchHistory.Select(h => h.Query + "|" + h.Html));
			pref.ClearMySearchHistory();
			Assert.Empty(pref.MySearchHistory);
		}
		finally
		{
			pref.MySearchHistory = saved;
		}
	}

	[Fact]
	public void FontSizeReachesTheStyleSheet()
	{
		int size = pref.FontSize;
		try
		{
			pref.FontSizeIncrease();
			GeneralTools.RefreshCSS();
			Assert.Contains("font-size:" + (size + 1) + "pt", File.ReadAllText(GeneralTools.CSSPath));
			pref.FontSizeDecrease();
			// Two decreases from size + 1 end one below the start; for example 10 becomes 11, then
			// 10, then 9.
			pref.FontSizeDecrease();
			GeneralTools.RefreshCSS();
			Assert.Contains("font-size:" + (size - 1) + "pt", File.ReadAllText(GeneralTools.CSSPath));
		}
		finally
		{
			pref.FontSize = size;
			GeneralTools.RefreshCSS();
		}
	}

	[Fact]
	public void EmailHandsThePageTextToTheDesktopMailer()
	{
		GeneralTools.Email("<h2>John 1</h2><p>In the <b>beginning</b> &amp; the Word</p>");
		string log = "";
		// The loop polls up to 50 times with 100 ms pauses, about five seconds, because the log
		// may appear some time after Email returns.
		for (int i = 0; i < 50 && !log.Contains("mailto:"); i++, Thread.Sleep(100))
			log = File.Exists(TestSetup.XdgOpenLog) ? File.ReadAllText(TestSetup.XdgOpenLog) : "";
		// The expected body is the page's plain text: tags are dropped, the heading and the
		// paragraph are on separate lines (%0A), and &amp; is decoded to & and then
		// percent-encoded as %26.
		Assert.Contains("body=John%201%0AIn%20the%20beginning%20%26%20the%20Word", log);
	}
}
