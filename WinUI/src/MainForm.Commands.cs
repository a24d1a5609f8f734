/*
 * Routes each command-bar click on the main form to the action for its key. The actions include
 * printing, copying, exporting and emailing the HTML of the chapter, reference and commentary
 * tabs, toggling view preferences, choosing highlight colours, opening tool and help windows, and
 * launching web pages or add-on programs. The key is upper-cased and matched in one switch, so
 * each case runs on its own and most simply forward to a tab's current page, a GeneralTools call
 * or a new form. The reading position comes from the shared pref object (last Bible, book and
 * chapter viewed), while the chosen highlight colour is kept in this.highlightColorID.
 * ShowBookAddon serves three cases by starting an installed add-on program or offering a download
 * page.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Runtime.InteropServices;
using System.Resources;
using System.Windows.Forms;
using System.Xml.Serialization;

using System.Management;

using Janus.Windows.UI.CommandBars;
using Janus.Windows.UI.Dock;
using Janus.Windows.UI.Tab;
using Janus.Windows.UI.StatusBar;

using Core.Objects;
using Core.Common;
using Core.UserControls;

using ICSharpCode.SharpZipLib.Zip;


namespace WinUI
{
    public partial class MainForm : System.Windows.Forms.Form
    {
        /// <summary>
        /// Handles clicks from cbMainForm by dispatching on e.Command.Key; a key that matches no
        /// case does nothing.
        /// </summary>
        private void cbMainForm_CommandClick(object sender, Janus.Windows.UI.CommandBars.CommandEventArgs e)
        {
            // Only COMException is turned into the "try again" message here; any other exception
            // leaves this handler unless its case has its own catch.
            try
            {
                // Upper-casing makes the match ignore the key's letter case, so "file_exit" and
                // "FILE_EXIT" both close the form.
                string strKey = e.Command.Key.ToUpper();
                switch (strKey)
                {
                    case "FILE_PRINT_PAGE_SETUP":
                        // Page setup always acts on the main tab's page, while the print and
                        // preview cases below pick thMain, thRef or thCom by the key's suffix.
                        thMain.HTMLCurrentTabPage.HTMLPrintPageSetup();
                        break;

                    case "FILE_PRINTPREVIEW_CHAPTER":
                        thMain.HTMLCurrentTabPage.HTMLPrintPreview();
                        break;

                    case "FILE_PRINTPREVIEW_REFERENCE":
                        thRef.HTMLCurrentTabPage.HTMLPrintPreview();
                        break;

                    case "FILE_PRINTPREVIEW_COMMENTARY":
                        thCom.HTMLCurrentTabPage.HTMLPrintPreview();
                        break;

                    case "FILE_PRINT_CHAPTER":
                        thMain.HTMLCurrentTabPage.HTMLPrint();
                        break;

                    case "FILE_PRINT_REFERENCE":
                        thRef.HTMLCurrentTabPage.HTMLPrint();
                        break;

                    case "FILE_PRINT_COMMENTARY":
                        thCom.HTMLCurrentTabPage.HTMLPrint();
                        break;

                    case "FILE_EXIT":
                        // Closing goes through the normal form close path, so the form's closing
                        // events run as they would for the window's close button.
                        this.Close();
                        break;

                    case "EDIT_COPY":
                        // Plain-text copy and formatted copy both act on the main tab's current
                        // page only.
                        thMain.HTMLCurrentTabPage.HTMLPlainTextCopy(false);
                        break;

                    case "EDIT_COPY_FORMATTED":
                        thMain.HTMLCurrentTabPage.HTMLCopy(false);
                        break;

                    case "EDIT_COPY_RANGE":
                        // The copy window is modeless, so each click opens another instance.
                        WinUI.CopyVerses.frmCopyVerses fcv = new WinUI.CopyVerses.frmCopyVerses();
                        fcv.Show();
                        break;

                    case "VIEW_LINKS":
                        // The new value is the negation of the setting read from
                        // Preferences.Instance, and it is stored into pref.
                        pref.ShowReferenceLinksUnderVerses = !Preferences.Instance.ShowReferenceLinksUnderVerses;
                        // The cache is cleared before the chapter HTML is requested again below,
                        // so the rebuilt page is not taken from earlier cached output.
                        BibleCollection.ClearCache();
                        try
                        {
                            // Negative stored positions are clamped to 0 before indexing; for
                            // example, book -1 and chapter -1 show the first chapter of the first
                            // book. Any failure while rebuilding is swallowed by the empty catch,
                            // and the page stays as it was.
                            if (pref.LastBookViewed < 0)
                            {
                                pref.LastBookViewed = 0;
                            }
                            if (pref.LastChapterViewed < 0)
                            {
                                pref.LastChapterViewed = 0;
                            }
                            // The Bible is picked by pref.LastBibleViewed here, whereas
                            // HIGHLIGHTCLEAR picks it by the main tab's selected index.
                            thMain.HTMLCurrentHTMLText = bibleCol[pref.LastBibleViewed].Books[pref.LastBookViewed].Chapters[pref.LastChapterViewed].GetChapterHTML();
                        }
                        catch
                        { }
                        break;

                    case "VIEW_NOTES":
                        WinUI.Notes.frmNotes frmN = new WinUI.Notes.frmNotes();
                        // The notes window receives the current book and chapter indexes and a
                        // reference back to this form.
                        frmN.BookID = pref.LastBookViewed;
                        frmN.ChapterID = pref.LastChapterViewed;
                        frmN.FormMain = this;
                        frmN.Show();
                        break;

                    case "TOOLS_SEARCH":
                        WinUI.Search.frmSearch fs = new WinUI.Search.frmSearch();
                        fs.FormMain = this;
                        fs.Show();
                        break;

                    case "TOOLS_LISTEN":
                        // Holds 66 upper-case book codes in canonical order, indexed by the
                        // zero-based book number in pref.LastBookViewed.
                        string[] listenBookCodes = "GEN,EXOD,LEV,NUM,DEUT,JOSH,JUDG,RUTH,1SAM,2SAM,1KGS,2KGS,1CHRON,2CHRON,EZRA,NEH,ESTH,JOB,PS,PROV,ECC,SONG,ISA,JER,LAM,EZEK,DAN,HOSE,JOEL,AMOS,OBAD,JONAH,MICAH,NAHUM,HAB,ZEPH,HAG,ZECH,MAL,MATT,MARK,LUKE,JOHN,ACTS,ROM,1COR,2COR,GAL,EPH,PHIL,COL,1THES,2THES,1TIM,2TIM,TIT,PHILEM,HEB,JAS,1PET,2PET,1JOHN,2JOHN,3JOHN,JUDE,REV".Split(',');
                        // The chapter is made one-based for the query, so book 0 with chapter 2
                        // yields the passage value "GEN+3". A book index outside 0–65 throws from
                        // this array, and that exception is not a COMException.
                        GeneralTools.InternetRun(string.Format("{0}{1}+{2}", "http://bible.gospelcom.net/bgaudio/english/KJV/Paul%20Mims/RA/hurl?passage=", listenBookCodes[pref.LastBookViewed], pref.LastChapterViewed + 1));
                        break;

                    case "TOOLS_MAPS":
                        WinUI.Maps.frmMaps fm = new WinUI.Maps.frmMaps();
                        fm.Show();
                        break;

                    case "TOOLS_GOSPEL":
                        WinUI.Stories.frmStories fSto = new WinUI.Stories.frmStories();
                        fSto.Show();
                        break;

                    case "INCREASEFONT":
                        // The preference changes first, then RefreshMainFormWithNewPreferences
                        // applies the preferences to the form again.
                        pref.FontSizeIncrease();
                        RefreshMainFormWithNewPreferences();
                        break;

                    case "DECREASEFONT":
                        pref.FontSizeDecrease();
                        RefreshMainFormWithNewPreferences();
                        break;

                    case "TOOLS_COMPARE":
                        // Toggles compare mode; on entry only, it records the selected main tab as
                        // the main Bible for the comparison.
                        pref.BibleCompareModeON = !pref.BibleCompareModeON;
                        if (pref.BibleCompareModeON)
                        {
                            pref.BibleCompareMainBibleID = thMain.SelectedIndex;
                        }
                        // The cache is cleared and the panes refreshed on both entry and exit, so
                        // the display follows the new mode.
                        BibleCollection.ClearCache();
                        UpdateBibleComRefWithNavigationChange();
                        break;

                    case "HIGHLIGHT":
                    // The toolbar button and its context-menu counterpart share one action.
                    case "HIGHLIGHONCONTEXTMENU":
                        HighlightHelper();
                        break;

                    case "HIGHLIGHT0COLOR":
                        // Each colour case sets the same 0–9 value on the toolbar icon, the
                        // context-menu icon and highlightColorID, keeping all three in step.
                        Highlight.ImageIndex = 0;
                        HighlighOnContextMenu.ImageIndex = 0;
                        this.highlightColorID = 0;
                        break;

                    case "HIGHLIGHT1COLOR":
                        Highlight.ImageIndex = 1;
                        HighlighOnContextMenu.ImageIndex = 1;
                        this.highlightColorID = 1;
                        break;

                    case "HIGHLIGHT2COLOR":
                        Highlight.ImageIndex = 2;
                        this.highlightColorID = 2;
                        HighlighOnContextMenu.ImageIndex = 2;
                        break;

                    case "HIGHLIGHT3COLOR":
                        Highlight.ImageIndex = 3;
                        this.highlightColorID = 3;
                        HighlighOnContextMenu.ImageIndex = 3;
                        break;

                    case "HIGHLIGHT4COLOR":
                        Highlight.ImageIndex = 4;
                        this.highlightColorID = 4;
                        HighlighOnContextMenu.ImageIndex = 4;
                        break;

                    case "HIGHLIGHT5COLOR":
                        Highlight.ImageIndex = 5;
                        this.highlightColorID = 5;
                        HighlighOnContextMenu.ImageIndex = 5;
                        break;

                    case "HIGHLIGHT6COLOR":
                        Highlight.ImageIndex = 6;
                        this.highlightColorID = 6;
                        HighlighOnContextMenu.ImageIndex = 6;
                        break;

                    case "HIGHLIGHT7COLOR":
                        Highlight.ImageIndex = 7;
                        this.highlightColorID = 7;
                        HighlighOnContextMenu.ImageIndex = 7;
                        break;

                    case "HIGHLIGHT8COLOR":
                        Highlight.ImageIndex = 8;
                        this.highlightColorID = 8;
                        HighlighOnContextMenu.ImageIndex = 8;
                        break;

                    case "HIGHLIGHT9COLOR":
                        Highlight.ImageIndex = 9;
                        this.highlightColorID = 9;
                        HighlighOnContextMenu.ImageIndex = 9;
                        break;

                    case "HIGHLIGHTCLEAR":
                        try
                        {
                            // The Bible comes from the selected main tab and the chapter from
                            // pref's last book and chapter; any failure while clearing is ignored.
                            Bible selectedBible = bibleCol[thMain.SelectedIndex];
                            selectedBible.Books[pref.LastBookViewed].Chapters[pref.LastChapterViewed].ClearHighlight();
                        }
                        catch
                        {
                        }
                        // The refresh runs whether or not the clearing succeeded.
                        UpdateBibleComRefWithNavigationChange();
                        break;

                    case "GO_GO":
                        GoJumpToVerse();
                        break;

                    case "BOOK_LIBRARY":
                        // BOOK_LIBRARY, MEDIA and MAPS each start an installed add-on or offer to
                        // fetch it, as described at ShowBookAddon.
                        ShowBookAddon(CDAddon.BooksLibrary);
                        break;

                    case "MEDIA":
                        ShowBookAddon(CDAddon.Media);
                        break;

                    case "MAPS":
                        ShowBookAddon(CDAddon.Maps);
                        break;

                    case "TOOLS_INTERFAITH":
                        // If the tool is not installed, nothing happens and no message is shown.
                        if (GeneralTools.IsInstalled(IsInstalledType.Interfaith))
                        {
                            InterFaithCore.frmInterfaith inter = new InterFaithCore.frmInterfaith();
                            inter.WindowState = FormWindowState.Maximized;
                            inter.Show();
                        }
                        break;

                    case "TOOLS_EMAIL_CHAPTER":
                        // Sends the chapter tab's current HTML; the reference and commentary cases
                        // differ only in which tab they read.
                        GeneralTools.Email(thMain.HTMLCurrentHTMLText);
                        break;

                    case "TOOLS_EMAIL_REFERENCE":
                        GeneralTools.Email(thRef.HTMLCurrentHTMLText);
                        break;

                    case "TOOLS_EMAIL_COMMENTARY":
                        GeneralTools.Email(thCom.HTMLCurrentHTMLText);
                        break;

                    case "TOOLS_EMAIL_ALL":
                        // Joins the three panes' HTML in the order chapter, reference, commentary,
                        // with a paragraph break and a horizontal rule between each.
                        GeneralTools.Email(thMain.HTMLCurrentHTMLText + "<p/><hr>" + thRef.HTMLCurrentHTMLText + "<p/><hr>" + thCom.HTMLCurrentHTMLText);
                        break;

                    case "TOOLS_OPTIONS":
                        WinUI.Options.frmOptions fo = new WinUI.Options.frmOptions();
                        fo.ParentFormToControl = this;
                        // The options window is modal, and this form is passed in so it can act on
                        // the main form while open.
                        fo.ShowDialog();
                        break;

                    case "EXPORT_WORD_CHAPTER":
                        // Each EXPORT key pairs a text source (chapter, reference, commentary or
                        // search result) with a destination, and the HTML keys map to the
                        // clipboard destination.
                        ExportHelper(TextType.Chapter, TextDestinationType.ToWord);
                        break;

                    case "EXPORT_HTML_CHAPTER":
                        ExportHelper(TextType.Chapter, TextDestinationType.ToClipboard);
                        break;

                    case "EXPORT_PDF_CHAPTER":
                        ExportHelper(TextType.Chapter, TextDestinationType.ToPDF);
                        break;

                    case "EXPORT_WORD_REFERENCE":
                        ExportHelper(TextType.Reference, TextDestinationType.ToWord);
                        break;

                    case "EXPORT_HTML_REFERENCE":
                        ExportHelper(TextType.Reference, TextDestinationType.ToClipboard);
                        break;

                    case "EXPORT_PDF_REFERENCE":
                        ExportHelper(TextType.Reference, TextDestinationType.ToPDF);
                        break;

                    case "EXPORT_WORD_COMMENTARY":
                        ExportHelper(TextType.Commentary, TextDestinationType.ToWord);
                        break;

                    case "EXPORT_HTML_COMMENTARY":
                        ExportHelper(TextType.Commentary, TextDestinationType.ToClipboard);
                        break;

                    case "EXPORT_PDF_COMMENTARY":
                        ExportHelper(TextType.Commentary, TextDestinationType.ToPDF);
                        break;

                    case "EXPORT_WORD_SEARCHRESULT":
                        ExportHelper(TextType.SearchResult, TextDestinationType.ToWord);
                        break;

                    case "EXPORT_HTML_SEARCHRESULT":
                        ExportHelper(TextType.SearchResult, TextDestinationType.ToClipboard);
                        break;

                    case "EXPORT_PDF_SEARCHRESULT":
                        // Only the PDF export of search results checks for an open search tab
                        // first; the Word and HTML search exports call ExportHelper directly.
                        if (thSearch.HTMLCurrentTabPage != null)
                        {
                            ExportHelper(TextType.SearchResult, TextDestinationType.ToPDF);
                        }
                        else
                        {
                            MessageBox.Show("There is no Search Result to print to PDF.", "No Search Results", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        }
                        break;

                    case "DAILYREADING_MORNING":
                        // Today's date is formatted with a fixed time of 01:01:01 and parsed back,
                        // giving today at that time; the evening case uses 20:01:01 instead. Both
                        // formatting and parsing use the current culture, and a parse failure
                        // shows the message instead.
                        try
                        { DoMornEveHelper(DateTime.Parse(DateTime.Now.ToString("dd-MMM-yyyy 01:01:01"))); }
                        catch
                        { MessageBox.Show("There was a problem reading the date. Plesae try again."); }
                        break;

                    case "DAILYREADING_EVENING":
                        try
                        { DoMornEveHelper(DateTime.Parse(DateTime.Now.ToString("dd-MMM-yyyy 20:01:01"))); }
                        catch
                        { MessageBox.Show("There was a problem reading the date. Plesae try again."); }
                        break;

                    case "DAILYREADING_CALENDAR":
                        monthCalendar.ShowToday = true;
                        monthCalendar.Visible = true;
                        // The calendar is placed at the mouse position converted to form client
                        // coordinates, so it appears where the command was clicked.
                        monthCalendar.Left = this.PointToClient(Control.MousePosition).X;
                        monthCalendar.Top = this.PointToClient(Control.MousePosition).Y;
                        monthCalendar.BackColor = System.Drawing.Color.FromArgb(255, 255, 128);
                        monthCalendar.ShowTodayCircle = false;
                        monthCalendar.ShowWeekNumbers = true;
                        monthCalendar.BringToFront();
                        break;

                    case "ADDBOOKS_ADDBIBLES":
                        WinUI.AddFromCD.frmAddFromCD faf = new WinUI.AddFromCD.frmAddFromCD();
                        faf.Show();
                        break;

                    case "ADDBOOKS_NIV":
                        GeneralTools.InternetRun("http://evbelix.example/default.aspx?UC=PremiumResources");
                        break;

                    case "ADDBOOKS_MAPS":
                        string CDBase = "";
                        try
                        {
                            // WMI DriveType 5 selects CD-ROM drives, and the first one found
                            // supplies the drive name, for example "D:".
                            ManagementObjectSearcher ms = new ManagementObjectSearcher("SELECT * From Win32_LogicalDisk  where DriveType=5");
                            ManagementObjectCollection drives = ms.Get();
                            foreach (ManagementObject drive in drives)
                            {
                                // For each returned drive, this repeats the query's DriveType
                                // filter before the Name is taken.
                                if (int.Parse(drive["DriveType"].ToString()) == 5)
                                {
                                    CDBase = drive["Name"].ToString();
                                    break;
                                }
                            }
                        }
                        catch
                        {
                            // If WMI fails, drive D: is assumed; if WMI succeeds but finds no CD
                            // drive, CDBase stays empty.
                            CDBase = "d:\\";
                        }
                        if (CDBase == "")
                        {
                            System.Windows.Forms.MessageBox.Show(this, "You have no CD Drives on your PC.");
                            // This return leaves the whole handler, not just this case.
                            return;
                        }
                        // The prompt only waits for OK, and the disc check runs after it is
                        // dismissed.
                        System.Windows.Forms.MessageBox.Show("Please insert your Bible CD.", "Insert CD", MessageBoxButtons.OK, MessageBoxIcon.Information);

                        try
                        {
                            // With Name "D:" this lists "D:\maps", and fewer than two files there
                            // counts as no disc. A missing folder or a drive that is not ready
                            // raises an IOException subclass, which is handled below.
                            if (System.IO.Directory.GetFiles(CDBase + "\\maps").Length < 2)
                            {
                                System.Windows.Forms.MessageBox.Show("No Bible CD in the CD Drive. Please try again. \n\n OR just copy the maps from the CD maps folder to the maps folder in the main program's folder.", "Insert CD", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                return;
                            }
                        }
                        catch (System.IO.IOException)
                        {
                            System.Windows.Forms.MessageBox.Show("Please insert your Bible CD then try again.", "Insert CD", MessageBoxButtons.OK, MessageBoxIcon.Information);
                            return;
                        }

                        // The AppStarting cursor shows the copy is in progress.
                        this.Cursor = System.Windows.Forms.Cursors.AppStarting;
                        try
                        {
                            foreach (string _file in System.IO.Directory.GetFiles(CDBase + "\\maps"))
                            {
                                // The destination keeps the source file name under the maps folder
                                // of Config.CommonAppDataPath.
                                string destfile = Config.CommonAppDataPath + "\\maps\\" + System.IO.Path.GetFileName(_file);
                                // Files already present at the destination are skipped, so
                                // existing maps are never overwritten even though Copy is allowed
                                // to overwrite.
                                if (System.IO.File.Exists(_file) && !System.IO.File.Exists(destfile))
                                {
                                    System.IO.File.Copy(_file, destfile, true);
                                }
                            }
                            // "Complete" is shown after the loop even when every file was skipped.
                            System.Windows.Forms.MessageBox.Show("Complete", "Complete", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        }
                        catch (System.IO.IOException)
                        {
                            // Any IOException while copying, including one at the destination, is
                            // reported as a missing disc.
                            System.Windows.Forms.MessageBox.Show("Please insert your Bible CD then try again.", "Insert CD", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        }
                        catch (UnauthorizedAccessException)
                        {
                            // This catch handles a destination file that cannot be written because
                            // of access rights.
                            System.Windows.Forms.MessageBox.Show("The Maps folder on your PC has locked files. Please delete all the files in the maps folder and try again.", "Locked folder", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        }

                        // The cursor is reset even when a catch above reported an error. It is
                        // not reset if an exception other than those two escapes.
                        this.Cursor = System.Windows.Forms.Cursors.Arrow;
                        break;

                    case "ADDBOOKS_FREECD":
                        GeneralTools.InternetRun("http://www.evbelix.example/default.aspx?UC=FreeCD");
                        break;

                    case "HELP_ABOUT":
                        WinUI.Help.frmAbout about = new WinUI.Help.frmAbout();
                        about.ShowDialog();
                        break;

                    case "HELP_REPORT":
                        // ScreenToJPG returns the saved image path, which is shown both in the
                        // message text and as its caption.
                        string screenjpg = ScreenToJPG();
                        System.Windows.Forms.MessageBox.Show("A picture of your screen has been taken and saved as " + screenjpg + "\nPlease send this as well as the following message", screenjpg, MessageBoxButtons.OK, MessageBoxIcon.Information);
                        // Opens a mail message whose subject holds the product name and version,
                        // with spaces encoded as %20.
                        GeneralTools.InternetRun("mailto:support@evbelix.example?subject=Error%20Report%20For%20" + Application.ProductName.Replace(" ", "%20") + "%20" + Application.ProductVersion.Replace(" ", "%20"));
                        break;

                    case "HELP_SCREENJPG":
                        // The screenshot path is passed to InternetRun, so the saved file is
                        // opened rather than a web page.
                        GeneralTools.InternetRun(ScreenToJPG());
                        break;

                    case "HELP_WEBSITE":
                        // A flavour not listed leaves the command doing nothing, and the two
                        // BiblePRO flavours open the same page. The next three help cases follow
                        // the same pattern.
                        switch (pref.AppFlavour)
                        {
                            case ApplicationFlavour.BiblePRO:
                                GeneralTools.InternetRun("http://www.evbelix.example");
                                break;

                            case ApplicationFlavour.BetaBiblePRO:
                                GeneralTools.InternetRun("http://www.evbelix.example");
                                break;

                            case ApplicationFlavour.TheWord:
                                GeneralTools.InternetRun("http://www.GardeNo.example");
                                break;
                        }
                        break;

                    case "HELP_WEBVERSION":
                        switch (pref.AppFlavour)
                        {
                            case ApplicationFlavour.BiblePRO:
                                GeneralTools.InternetRun("http://BiblePro.EvbeLix.example");
                                break;

                            case ApplicationFlavour.BetaBiblePRO:
                                GeneralTools.InternetRun("http://BiblePro.EvbeLix.example");
                                break;

                            case ApplicationFlavour.TheWord:
                                GeneralTools.InternetRun("http://TheWord.EvbeLix.example");
                                break;
                        }
                        break;

                    case "HELP_CHECKUPDATES":
                        WinUI.Help.frmUpdateCheck frmCU = new WinUI.Help.frmUpdateCheck();
                        // The update check is modal, with this form as its owner.
                        frmCU.ShowDialog(this);
                        break;

                    case "HELP_WHATONCD":
                        switch (pref.AppFlavour)
                        {
                            case ApplicationFlavour.BiblePRO:
                                GeneralTools.InternetRun("http://www.evbelix.example/default.aspx?UC=Contents");
                                break;

                            case ApplicationFlavour.BetaBiblePRO:
                                GeneralTools.InternetRun("http://www.evbelix.example/default.aspx?UC=Contents");
                                break;

                            case ApplicationFlavour.TheWord:
                                GeneralTools.InternetRun("http://www.GardeNo.example");
                                break;
                        }
                        break;

                    case "HELP_GETCD":
                        switch (pref.AppFlavour)
                        {
                            case ApplicationFlavour.BiblePRO:
                                GeneralTools.InternetRun("http://www.evbelix.example/default.aspx?UC=FreeCD");
                                break;

                            case ApplicationFlavour.BetaBiblePRO:
                                GeneralTools.InternetRun("http://www.evbelix.example/default.aspx?UC=FreeCD");
                                break;

                            case ApplicationFlavour.TheWord:
                                GeneralTools.InternetRun("http://www.GardeNo.example");
                                break;
                        }
                        break;

                    case "HELP_COPYRIGHT":
                        try
                        {
                            string file = System.IO.Path.Combine(Config.CommonAppDataPath, "Copyright.doc");
                            // The embedded document is written out once to the common application
                            // data folder, and later clicks reuse the file already there.
                            if (!System.IO.File.Exists(file))
                            {
                                System.Reflection.Assembly thisExe = System.Reflection.Assembly.GetExecutingAssembly();
                                // GetManifestResourceStream returns null when the named resource
                                // is absent; the exception that follows is swallowed by the empty
                                // catch, as is any other failure in this case.
                                using (System.IO.Stream file2 = thisExe.GetManifestResourceStream("WinUI.Resources.copyright.doc"))
                                using (System.IO.FileStream fileOnDisk = new FileStream(file, FileMode.CreateNew, FileAccess.Write, FileShare.Write))
                                {
                                    // Copies in 32 KB blocks until Read returns 0 at end of
                                    // stream; each Write uses byteCount, so the last, shorter
                                    // block is written without stale buffer bytes.
                                    byte[] buffer = new byte[32768];
                                    int byteCount;
                                    while ((byteCount = file2.Read(buffer, 0, buffer.Length)) > 0)
                                    {
                                        fileOnDisk.Write(buffer, 0, byteCount);
                                    }
                                }
                            }
                            // The file is opened through InternetRun whether it was just written
                            // or already existed.
                            GeneralTools.InternetRun(file);
                        }
                        catch
                        { }
                        break;

                    case "HELP_VIDEOS":
                        WinUI.Help.frmHelp frmH = new WinUI.Help.frmHelp();
                        frmH.Show();
                        break;

                    case "HELP_DONATE":
                        GeneralTools.InternetRun("http://evbelix.example/default.aspx?UC=Donate");
                        break;

                    case "HELP_FACEBOOK":
                        GeneralTools.InternetRun("http://www.facebook.com/group.php?gid=000000000000");
                        break;

                    case "HELP_IPHONE":
                        GeneralTools.InternetRun("http://SolroVex.example/iPhone?sourceBP");
                        break;

                    case "HELP_ANDROID":
                        GeneralTools.InternetRun("http://SolroVex.example/iPhone?sourceBP");
                        break;
                }
            }
            catch (COMException)
            {
                // This message is shown for a COM failure raised in any case of the switch above.
                MessageBox.Show("Unable to execute command. Please try again.", "Try Again", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        /// <summary>
        /// Starts the add-on program for addon if its executable exists under Program Files, and
        /// otherwise asks whether to open a download page. An addon value outside the three cases
        /// leaves appFolder empty, so addonPath is the Program Files folder itself. File.Exists
        /// returns false for a directory, so the prompt is then shown with empty text.
        /// </summary>
        private void ShowBookAddon(CDAddon addon)
        {
            // The folder is whatever SpecialFolder.ProgramFiles resolves to for the running
            // process.
            string programFiles = System.Environment.GetFolderPath(System.Environment.SpecialFolder.ProgramFiles);
            string appFolder = "";
            string warning = "";
            switch (addon)
            {
                case CDAddon.BooksLibrary:
                    appFolder = "BibleProBookReader\\Bible.BibleProBookReader.exe";
                    warning = "45 Christian Books!\n\nThe Book Library is not yet installed, would you like to get it?";
                    break;

                case CDAddon.Media:
                    appFolder = "BibleProBibleStudyMedia\\Bible.BibleProMedia.exe";
                    warning = "1000+ Bible Study Images!\n\nThe Bible Study Media tool is not yet installed, would you like to get it?";
                    break;

                case CDAddon.Maps:
                    appFolder = "BibleProMaps\\Bible.Maps.exe";
                    warning = "Thousands of Bible Maps!\n\nThe Bible Maps tool is not yet installed, would you like to get it?";
                    break;
            }
            // For example, Maps gives the Program Files folder followed by
            // "BibleProMaps\Bible.Maps.exe".
            string addonPath = System.IO.Path.Combine(programFiles, appFolder);
            bool canFindAddon = System.IO.File.Exists(addonPath);
            if (canFindAddon)
            {
                Process addonProcess = new System.Diagnostics.Process();
                addonProcess.StartInfo = new System.Diagnostics.ProcessStartInfo(addonPath);
                addonProcess.Start();
                // Dispose releases only this Process object, and the started program keeps
                // running.
                addonProcess.Dispose();
            }
            else
            {
                DialogResult dr = MessageBox.Show(warning, "Get the BiblePro Add on", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                if (dr == DialogResult.Yes)
                {
                    // The same page is opened whichever add-on was requested.
                    string addonPage = "http://evbelix.example/default.aspx?UC=BookLibraryCD";
                    GeneralTools.InternetRun(addonPage);
                }
            }
        }

    }
}
