/*
 * Handles the main window's menu commands, tab switches, link clicks, hover popups and keyboard
 * input for the Bible, commentary, reference and search panes. Navigation state lives in pref
 * (LastBibleViewed, LastBookViewed, LastChapterViewed and the last reference and commentary tabs),
 * and most handlers update it and then call UpdateBibleComRefWithNavigationChange. That method
 * redraws the three content panes, syncs the navigation tree and ends in MainFormTitleUpdate.
 * Searches run through SimpleSearch into UpdateSearch, which records the query and result in
 * history and rebuilds the search tabs through FillSearchHistoryTabs. The DisableEvents flags on
 * thRef and thSearch are raised around changes the code makes itself, so handlers that check them
 * skip that work.
 */
#region Using Directives

using System;
using System.Data;


using System.Windows.Forms;


using Janus.Windows.UI;
using WinUI.AddFromCD;
using Core.UserControls;
using Core.Search;

using Core.Common;
using Core.Objects;

using Janus.Windows.UI.Tab;
using Janus.Windows.UI.CommandBars;
using WinUI.Notes;

#endregion

namespace WinUI
{
    public partial class MainForm : Form
    {
        #region Menu

        private void cbRef_CommandClick(object sender, CommandEventArgs e)
        {
            // Command keys are compared upper-cased, so the case used for keys in the menu
            // definition does not matter.
            switch (e.Command.Key.ToUpper())
            {
                case "REF_EMAIL":
                    // EmailHelper is told which pane's text to send; the commentary and search
                    // menus pass their own TextType.
                    EmailHelper(TextType.Reference);
                    break;

                case "REF_SEARCH":
                    // Opens the search dialog modally on tab index 1; the commentary menu uses 2
                    // and the Strong's command uses 3.
                    WinUI.Search.frmSearch frmR = new WinUI.Search.frmSearch();
                    frmR.SearchTabToShow = 1;
                    frmR.FormMain = this;
                    frmR.ShowDialog(this);
                    break;
                case "REF_STRONGSEARCH":
                    // Strong's search needs the reference with code "STR" installed; otherwise a
                    // message chosen by application flavour is shown and the dialog never opens.
                    if (!ReferenceCollection.Instance.IsInstalled("STR"))
                    {
                        if (pref.AppFlavour == ApplicationFlavour.Free)
                        {
                            if (System.Windows.Forms.MessageBox.Show(                                "Strong's Reference is available only on the $2.99 CD. Click OK to get your copy of the CD.", "Not Installed", MessageBoxButtons.OKCancel, MessageBoxIcon.Information) == DialogResult.OK)
                            {
                                // Runs only when the user clicks OK; Cancel just closes the
                                // message.
                                Core.Common.GeneralTools.InternetRun("http://cd-store.example/default.aspx?UC=FREECD");
                            }
                        }
                        else
                        {
                            System.Windows.Forms.MessageBox.Show(                                "Strong's Reference is not installed.\n\nClick the 'Add Bibles' menu item to add it from your CD.", "Not Installed", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        }
                        return;
                    }
                    WinUI.Search.frmSearch frmRStrong = new WinUI.Search.frmSearch();
                    frmRStrong.SearchTabToShow = 3;
                    frmRStrong.FormMain = this;
                    frmRStrong.ShowDialog(this);
                    break;
                case "REF_PRINT":
                    // Print and copy act on whichever reference tab is currently shown.
                    thRef.HTMLCurrentTabPage.HTMLPrint();
                    break;

                case "REF_COPY":
                    // HTMLPlainTextCopy copies the text without markup, while REF_COPY_FORMATTED
                    // uses HTMLCopy; both pass false.
                    thRef.HTMLCurrentTabPage.HTMLPlainTextCopy(false);
                    break;

                case "REF_COPY_FORMATTED":
                    thRef.HTMLCurrentTabPage.HTMLCopy(false);
                    break;

                case "REF_YELLOW":
                    // The hover-popup setting is a single preference; the reference, commentary
                    // and search menus all toggle the same value, which OnHover reads.
                    pref.ShowYellowHoverPopups = !pref.ShowYellowHoverPopups;
                    break;

                case "REF_ADDREFERENCES":
                    // The free flavour shows an information message and then calls InternetRun
                    // with the store page without offering a choice; other flavours open the
                    // add-from-CD window modelessly.
                    if (pref.AppFlavour == ApplicationFlavour.Free)
                    {
                        System.Windows.Forms.MessageBox.Show("Get 1,000,000 Bible References on the Free BiblePro CD (Just pay postage).", 
                            "Get the $2.99 CD", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        Core.Common.GeneralTools.InternetRun("http://cd-store.example/default.aspx?UC=FREECD");
                    }
                    else
                    {
                        WinUI.AddFromCD.frmAddFromCD frm = new WinUI.AddFromCD.frmAddFromCD();
                        frm.Show();
                    }
                    break;
            }
        }

        private void cbCom_CommandClick(object sender, CommandEventArgs e)
        {
            switch (e.Command.Key.ToUpper())
            {
                case "COM_NOTES":
                    // The notes window opens modelessly on the book and chapter taken from pref at
                    // the moment of the click.
                    frmNotes frm = new frmNotes();
                    frm.BookID = pref.LastBookViewed;
                    frm.ChapterID = pref.LastChapterViewed;
                    frm.FormMain = this;
                    frm.Show();
                    break;

                case "COM_EMAIL":
                    EmailHelper(TextType.Commentary);
                    break;

                case "COM_SEARCH":
                    WinUI.Search.frmSearch frmR = new WinUI.Search.frmSearch();
                    frmR.SearchTabToShow = 2;
                    frmR.FormMain = this;
                    frmR.ShowDialog(this);
                    break;

                case "COM_PRINT":
                    thCom.HTMLCurrentTabPage.HTMLPrint();
                    break;

                case "COM_YELLOW":
                    pref.ShowYellowHoverPopups = !pref.ShowYellowHoverPopups;
                    break;

                case "COM_COPY":
                    thCom.HTMLCurrentTabPage.HTMLPlainTextCopy(false);
                    break;

                case "COM_COPY_FORMATTED":
                    thCom.HTMLCurrentTabPage.HTMLCopy(false);
                    break;

                case "COM_ADDCOMMENTARIES":
                    if (pref.AppFlavour == ApplicationFlavour.Free)
                    {
                        System.Windows.Forms.MessageBox.Show("Get 150,000 Bible Commentaries on the Free BiblePro CD (Just pay postage).",
                                "Get the $2.99 CD", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        Core.Common.GeneralTools.InternetRun("http://cd-store.example/default.aspx?UC=FREECD");
                    }
                    else
                    {
                        WinUI.AddFromCD.frmAddFromCD frmAdd = new WinUI.AddFromCD.frmAddFromCD();
                        frmAdd.Show();
                    }
                    break;
            }
        }

        private void cbSearch_CommandClick(object sender, CommandEventArgs e)
        {
            switch (e.Command.Key.ToUpper())
            {
                case "SEARCH_SIMPLE":
                    // The trimmed text is written back into the combo so the query stored in
                    // history has no surrounding spaces.
                    cboSearchControl.Text = cboSearchControl.Text.Trim();
                    if (cboSearchControl.Text == "")
                    {
                        System.Windows.Forms.MessageBox.Show("Please enter a phrase or word to search for.", "Enter Phrase", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        return;
                    }
                    // While thSearch events are suppressed, for instance during another search or
                    // a history rebuild, the click is ignored; the flag is lowered again after
                    // SimpleSearch returns.
                    if (thSearch.DisableEvents == true) return;
                    if (cboSearchControl.Text != "")
                    {
                        thSearch.DisableEvents = true;
                        SimpleSearch();
                        thSearch.DisableEvents = false;

                    }
                    else
                    {
                        WinUI.Search.frmSearch frm = new WinUI.Search.frmSearch();
                        frm.FormMain = this;
                        frm.ShowDialog(this);
                    }

                    break;

                case "SEARCH_POWER":
                    // Power search opens modelessly and, when the combo holds text, pre-fills its
                    // Bible search with that text.
                    WinUI.Search.frmSearch frmR = new WinUI.Search.frmSearch();
                    frmR.FormMain = this;
                    if (cboSearchControl.Text.Trim() != "")
                        frmR.SetBibleSearchText(cboSearchControl.Text);
                    frmR.Show();
                    break;

                case "SEARCH_PRINT":
                    // There may be no current search tab when history is empty, so print and copy
                    // return early in that case.
                    if (thSearch.HTMLCurrentTabPage == null) return;
                    thSearch.HTMLCurrentTabPage.HTMLPrint();
                    break;

                case "SEARCH_YELLOW":
                    pref.ShowYellowHoverPopups = !pref.ShowYellowHoverPopups;
                    break;

                case "SEARCH_COPY":
                    if (thSearch.HTMLCurrentTabPage == null) return;
                    thSearch.HTMLCurrentTabPage.HTMLCopy(false);
                    break;

                case "SEARCH_EMAIL":
                    EmailHelper(TextType.Search);
                    break;

                case "SEARCH_CLEAR":
                    // Clearing history and then rebuilding removes every search tab and empties
                    // the search combo.
                    pref.ClearMySearchHistory();
                    FillSearchHistoryTabs();
                    break;
            }

        }

        private void monthCalendar_DateSelected(object sender, DateRangeEventArgs e)
        {
            // The calendar is hidden before DoMornEveHelper runs, and the helper receives only the
            // first day of the selected range.
            monthCalendar.Hide();
            DoMornEveHelper(e.Start);
        }

        #endregion

        #region thMain_OnSelectedHTMLTabChanged

        private void thMain_OnSelectedHTMLTabChanged(object source, OnSelectedHTMLTabChangedArgs e)
        {
            // The selected main tab index doubles as the Bible index into bibleCol, which
            // UpdateBibleComRefWithNavigationChange and MainFormTitleUpdate read later through
            // pref.
            pref.LastBibleViewed = thMain.SelectedIndex;

            // The compare combo is synced only when it has an item at that index; index 3 needs at
            // least 4 items.
            if (cboCompareBibleFrom.Items.Count > pref.LastBibleViewed)
                cboCompareBibleFrom.SelectedIndex = pref.LastBibleViewed;

            // The compare source follows the current tab even when the combo could not be updated.
            pref.BibleCompareMainBibleID = pref.LastBibleViewed;

            UpdateBibleComRefWithNavigationChange();
        }

        #endregion

        #region thRef_OnSelectedHTMLTabChanged

        private void thRef_OnSelectedHTMLTabChanged(object source, OnSelectedHTMLTabChangedArgs e)
        {
            try
            {
                // Suppressing events stops cboRefControl_SelectedIndexChanged from loading an
                // entry while the combo is cleared and rebound below.
                thRef.DisableEvents = true;

                // The reference tab index is used directly as the index into refCol.
                Reference thisRef = refCol[thRef.SelectedIndex];
                
                // Unbinding first lets Text be cleared and the new name list be bound fresh.
                cboRefControl.DataSource = null;
                cboRefControl.Text = "";

                // A Strong's reference renders a fixed "STRONGS" page rather than one keyed to the
                // current position; every other reference follows pref's book and chapter.
                if (thisRef.RefType == Reference.ReferenceType.StrongsRef)
                {
                    thRef.HTMLCurrentHTMLText = thisRef.GetReferenceHTML("STRONGS");
                }
                else
                {
                    thRef.HTMLCurrentHTMLText = refCol[thRef.SelectedIndex].GetReferenceHTML(pref.LastBookViewed, pref.LastChapterViewed);
                }
                
                cboRefControl.DataSource = thisRef.Names;
                // The first name is selected when there is one, while events are still suppressed
                // so this selection does not reload the pane.
                if (cboRefControl.Items.Count > 0) cboRefControl.SelectedIndex = 0;
            }
            finally
            {
                // In finally, so the flag is lowered and LastREFViewed stored even if loading
                // throws; cboRefControl_KeyUp later reads LastREFViewed to pick the reference.
                thRef.DisableEvents = false;
                pref.LastREFViewed = thRef.SelectedIndex;
            }
        }

        #endregion

        #region thCom_OnSelectedHTMLTabChanged

        private void thCom_OnSelectedHTMLTabChanged(object source, OnSelectedHTMLTabChangedArgs e)
        {
            //show commentary here
            thCom.HTMLCurrentHTMLText = comCol[thCom.SelectedIndex].GetCommentaryHTML(pref.LastBookViewed, pref.LastChapterViewed);
            // The commentary HTML follows pref's book and chapter, and the tab index is kept in
            // pref for later use.
            pref.LastCOMViewed = thCom.SelectedIndex;
        }

        #endregion
    
        #region tvHistory_OnHistorySelected

        private void tvHistory_OnHistorySelected(object source, OnHistorySelectedArgs e)
        {
            // Redraws all panes from the position held in pref.
            UpdateBibleComRefWithNavigationChange();
        }

        #endregion

        #region tvNavigate_OnChapterSelected

        private void tvNavigate_OnChapterSelected(object source, OnChapterSelectedArgs e)
        {
            UpdateBibleComRefWithNavigationChange();
            // The history tree is updated only after the panes have been redrawn.
            tvHistory.UpdateMainFormTreeView();
            tvNavigate.Focus(); //this is for the arrow keys to work
        }

        #endregion

        #region OnHover

        private void OnHover(object source, OnHoverEventArgs e)
        {
            // An empty hover text always hides the popup, whatever the hover-popup preference.
            if (e.Text == "")
            {
                popup.Visible = false;
                return;
            }

            // When popups are turned off, a non-empty hover leaves the popup as it is.
            if (pref.ShowYellowHoverPopups == true)
            {
                // Maximized: screen mouse coordinates are used as they are, with the popup's
                // bottom 50 pixels above the cursor and no clamping.
                if (this.WindowState == FormWindowState.Maximized)
                {
                    popup.Left = System.Windows.Forms.Control.MousePosition.X;
                    popup.Top = System.Windows.Forms.Control.MousePosition.Y - popup.Height - 50;
                }

                if (this.WindowState == FormWindowState.Normal)
                {
                    // In a normal window the form's screen location is subtracted to get
                    // form-relative coordinates, then Left is clamped to between 0 and Width -
                    // popup.Width - 20; a form 800 wide with a popup 300 wide caps Left at 480. A
                    // minimized window keeps the previous position.
                    popup.Left = System.Windows.Forms.Control.MousePosition.X - this.Location.X;
                    popup.Top = System.Windows.Forms.Control.MousePosition.Y - popup.Height - 50 - this.Location.Y;

                    if (popup.Left < 0) popup.Left = 0;
                    if (popup.Left > this.Width - popup.Width - 20) popup.Left = this.Width - popup.Width - 20;
                }

                popup.BringToFront();
                popup.Visible = true;
                // The popup is shown before GetVerse loads the hovered text into it.
                popup.GetVerse(e.Text);
            }
        }

        #endregion

        #region cboRefControl_SelectedIndexChanged


        private void cboRefControl_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            // Skips selection changes made while thRef rebuilds the combo, in the tab-change
            // handler or a reference link click.
            if (thRef.DisableEvents == true) return;
            // The combo text is used as a unique ID within the reference of the selected tab.
            thRef.HTMLCurrentHTMLText = refCol[thRef.SelectedIndex].GetReferenceHTMLByUniqueID(cboRefControl.Text);
            // Focus goes back to the combo so keyboard input continues there.
            cboRefControl.Select();
        }

        private void cboRefControl_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            // Only while the user is in the combo; each key release re-renders using the current
            // text as the unique ID.
            if (cboRefControl.Focused)
            {
                // Uses LastREFViewed, which thRef_OnSelectedHTMLTabChanged sets in its finally
                // block.
                thRef.HTMLCurrentHTMLText = refCol[pref.LastREFViewed].GetReferenceHTMLByUniqueID(cboRefControl.Text);
            }
        }

        #endregion

        #region cboSearchControl_SelectedIndexChanged / KeyUp | cboCompareBible_SelectedIndexChanged

        private void cboSearchControl_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            // Requires focus so changes the code makes to the combo's items or text do not start a
            // search; only a pick by the user does.
            if (cboSearchControl.Focused == false) return;
            if (thSearch.DisableEvents == true) return;
            thSearch.DisableEvents = true;
            SimpleSearch();
            thSearch.DisableEvents = false;
        }

        private void cboSearchControl_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            //auto search if enter pressed.
            if (e.KeyCode == Keys.Return || e.KeyCode == Keys.Enter)
            {
                // With text, the search runs with the combo disabled until it returns; with empty
                // text the full search dialog opens modally instead.
                if (cboSearchControl.Text != "")
                {
                    if (thSearch.DisableEvents == true) return;
                    thSearch.DisableEvents = true;
                    cboSearchControl.Enabled = false;
                    SimpleSearch();
                    thSearch.DisableEvents = false;
                    cboSearchControl.Enabled = true;
                }
                else
                {
                    WinUI.Search.frmSearch frm = new WinUI.Search.frmSearch();
                    frm.FormMain = this;
                    frm.ShowDialog(this);
                }
            }
        }

        private void cboCompareBible_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            // Changes that arrive while thMain has focus are ignored; any other change of either
            // combo stores both indices and turns compare mode on.
            if (thMain.Focused) return;
            pref.BibleCompareMainBibleID = cboCompareBibleFrom.SelectedIndex;
            pref.BibleCompareMainToBibleID = cboCompareBibleTo.SelectedIndex;
            // Compare mode is only ever switched on in this handler, never off.
            pref.BibleCompareModeON = true;
            UpdateBibleComRefWithNavigationChange();
        }

        #endregion

        #region GO_Book / GO_Chapter / GO_Verse

        private void cboGoBook_KeyDown(object sender, KeyEventArgs e)
        {
            // Return jumps to the typed position; Tab moves focus to the chapter box's inner
            // textbox explicitly.
            switch (e.KeyCode)
            {
                case Keys.Return:
                    GoJumpToVerse();
                    break;

                case Keys.Tab:
                    GO_Chapter1.GetTextBox().Focus();
                    break;
            }
        }

        private void GO_Chapter_KeyDown(object sender, KeyEventArgs e)
        {
            switch (e.KeyCode)
            {
                case Keys.Return:
                    GoJumpToVerse();
                    break;

                case Keys.Tab:
                    GO_Verse1.GetTextBox().Focus();
                    break;
            }
        }

        /// <summary>
        /// In the last box Tab jumps as well as Return, since there is no further box to move to.
        /// </summary>
        private void GO_Verse1_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Tab || e.KeyCode == Keys.Return)
            {
                GoJumpToVerse(); //if we are in a tb.
            }
        }

        #endregion

        #region BibleComRefPage_OnClickHTMLLink
        
        private void BibleComRefPage_OnClickHTMLLink(object source, OnClickHTMLLinkEventArgs e)
        {
            // htmlData stays empty if no branch sets it, for example a Strong's link with no
            // unique ID and a negative book or chapter, and that empty page is still navigated to.
            string htmlData = "";
            string shortVerse = "";
            switch (e.HTMLTabPageType)
            {
                // Bible and search-result links act the same: they set the position in pref and
                // load that chapter of the current Bible into the main tab, scrolled to the verse;
                // the commentary and reference panes are not redrawn here.
                case HTMLTabPageType.Bible:
                    pref.LastBookViewed = e.Book;
                    pref.LastChapterViewed = e.Chapter;
                    htmlData = bibleCol[pref.LastBibleViewed].Books[pref.LastBookViewed].Chapters[pref.LastChapterViewed].GetChapterHTML();
                    // The link's verse is zero-based while the anchor is one-based: e.Verse 4
                    // gives anchor "5".
                    shortVerse = (e.Verse + 1).ToString();
                    GeneralTools.CreateHTMLFileAndNavigateToIt(thMain.HTMLCurrentTabPage.HTMLControl, htmlData, shortVerse);
                    MainFormTitleUpdate();
                    break;

                case HTMLTabPageType.SearchResults:
                    pref.LastBookViewed = e.Book;
                    pref.LastChapterViewed = e.Chapter;
                    htmlData = bibleCol[pref.LastBibleViewed].Books[pref.LastBookViewed].Chapters[pref.LastChapterViewed].GetChapterHTML();
                    shortVerse = (e.Verse + 1).ToString();
                    GeneralTools.CreateHTMLFileAndNavigateToIt(thMain.HTMLCurrentTabPage.HTMLControl, htmlData, shortVerse);
                    MainFormTitleUpdate();
                    break;

                case HTMLTabPageType.Reference:
                    // Raised while the tab named by the link's code is selected and the combo is
                    // reset, and lowered at the end of this case.
                    thRef.DisableEvents = true;
                    thRef.HTMLSetTabPage(e.TLA);

                    if (e.TLA == "STR")
                    {
                        cboRefControl.DataSource = null;
                        cboRefControl.Text = "";

                        SearchHelper srch = new SearchHelper();
                        
                        if (e.UniqueID != "")
                        {
                            // Decided by pref's current book, not the link's book: indices below
                            // 39 use AncientLanguage.OT and all others NT, so 38 gives OT and 39
                            // gives NT; the unique ID is parsed as the Strong's number.
                            if (pref.LastBookViewed < 39)
                            {
                                htmlData = srch.SingleStrongHtmlComprehensive(AncientLanguage.OT, int.Parse(e.UniqueID));
                            }
                            else
                            {
                                htmlData = srch.SingleStrongHtmlComprehensive(AncientLanguage.NT, int.Parse(e.UniqueID));
                            }
                        }
                        else if (e.Book > -1 && e.Chapter > -1)
                        {
                            // With no ID, a book and chapter both at least 0 load the reference
                            // entry for that verse.
                            htmlData = refCol[thRef.SelectedIndex].GetReferenceHTML(e.Book, e.Chapter, e.Verse);
                        }
                        // The unique ID doubles as the anchor to scroll to.
                        GeneralTools.CreateHTMLFileAndNavigateToIt(thRef.HTMLCurrentTabPage.HTMLControl, htmlData, e.UniqueID);
                    }
                    else //NOT strongs
                    {
                        // Any non-empty ID loads the entry by unique ID; an empty ID falls back to
                        // book and chapter.
                        if (GeneralTools.IsNumeric(e.UniqueID) || e.UniqueID != "")
                        {
                            thRef.HTMLCurrentHTMLText = refCol[thRef.SelectedIndex].GetReferenceHTMLByUniqueID(e.UniqueID);
                        }
                        else if (e.UniqueID == "")
                        {
                            thRef.HTMLCurrentHTMLText = refCol[thRef.SelectedIndex].GetReferenceHTML(e.Book, e.Chapter);
                        }
                        else
                        {
                            System.Windows.Forms.MessageBox.Show("Unknown Link: " + e.URL, "Report to support@cd-store.example");
                        }
                    }

                    thRef.DisableEvents = false;
                    break;

                case HTMLTabPageType.Commentary:
                    // HTMLSetTabPage returning false is treated as the commentary not being
                    // installed.
                    if (thCom.HTMLSetTabPage(e.TLA) == true)
                    {
                        // Switching tabs alone reloads nothing; content loads only when the link
                        // carries a book and chapter.
                        if (e.Book > -1 && e.Chapter > -1)
                            thCom.HTMLCurrentHTMLText = comCol[thCom.SelectedIndex].GetCommentaryHTML(e.Book, e.Chapter);
                    }
                    else
                    {
                        if (pref.AppFlavour == ApplicationFlavour.Free)
                        {
                            // Free flavour: Yes calls InternetRun with the store site. Other
                            // flavours: OK opens the add-from-CD window modally, unlike the menu
                            // commands, which open it modelessly.
                            if (System.Windows.Forms.MessageBox.Show(this, "That tool is not installed.\n\nClick YES to get the $2.99 CD which contains it.",
                                "Not Installed", MessageBoxButtons.YesNo, MessageBoxIcon.Information) == DialogResult.Yes)
                            {
                                 Core.Common.GeneralTools.InternetRun("http://cd-store.example");   
                            }
                        }
                        else
                        {
                            if (System.Windows.Forms.MessageBox.Show(this, "That tool is not installed.\n\nClick OK to add it from your CD.",
                                "Not Installed", MessageBoxButtons.OKCancel, MessageBoxIcon.Information) == DialogResult.OK)
                            {
                                WinUI.AddFromCD.frmAddFromCD frm = new WinUI.AddFromCD.frmAddFromCD();
                                frm.ShowDialog();
                            }
                        }
                    }
                    break;
            }
        }

        #endregion

        #region UpdateBibleComRefWithNavigationChange

        private void UpdateBibleComRefWithNavigationChange()
        {
            // -1 means there is no verse to scroll to.
            UpdateBibleComRefWithNavigationChange(-1);
        }

        private void UpdateBibleComRefWithNavigationChange(int OptionalVerse)
        {
            // Negative positions are clamped to 0 before they are used as indices.
            if (pref.LastBookViewed < 0) pref.LastBookViewed = 0;
            if (pref.LastChapterViewed < 0) pref.LastChapterViewed = 0;

            try
            {
                // Tab indices beyond the collections' counts are reset to the first tab; index 5
                // with 3 commentaries becomes 0.
                if (thCom.SelectedIndex > comCol.Count - 1)
                {
                    thCom.SelectedIndex = 0;
                }

                if (thRef.SelectedIndex > refCol.Count - 1)
                {
                    thRef.SelectedIndex = 0;
                }

                // With a verse, the chapter is written to a file and navigated with the verse as
                // anchor; otherwise the HTML is set directly with no scrolling.
                if (OptionalVerse > -1)
                {
                    GeneralTools.CreateHTMLFileAndNavigateToIt(thMain.HTMLCurrentTabPage.HTMLControl, bibleCol[pref.LastBibleViewed].Books[pref.LastBookViewed].Chapters[pref.LastChapterViewed].GetChapterHTML(), OptionalVerse.ToString());
                }
                else
                {
                    thMain.HTMLCurrentHTMLText = bibleCol[pref.LastBibleViewed].Books[pref.LastBookViewed].Chapters[pref.LastChapterViewed].GetChapterHTML();
                }
                thCom.HTMLCurrentHTMLText = comCol[thCom.SelectedIndex].GetCommentaryHTML(pref.LastBookViewed, pref.LastChapterViewed);
                
                
                
                Reference thisRef = refCol[thRef.SelectedIndex];
                // Same Strong's rule as in thRef_OnSelectedHTMLTabChanged.
                if (thisRef.RefType == Reference.ReferenceType.StrongsRef)
                {
                    thRef.HTMLCurrentHTMLText = thisRef.GetReferenceHTML("STRONGS");
                }
                else
                {
                    thRef.HTMLCurrentHTMLText = refCol[thRef.SelectedIndex].GetReferenceHTML(pref.LastBookViewed, pref.LastChapterViewed);
                }
                // The navigation tree is synced to book, chapter and Bible after the panes load.
                tvNavigate.ForceBookChapter(pref.LastBookViewed, pref.LastChapterViewed);
                tvNavigate.Bible = pref.LastBibleViewed;
                tvNavigate.UpdateMainFormTreeView();
            }
            catch (ArgumentOutOfRangeException)
            {
                // An out-of-range index from any lookup above lands here; the message replaces the
                // main pane, and the other panes and tree keep whatever they held at that point.
                thMain.HTMLCurrentHTMLText = "Unable to retrieve text. Please try again.";
            }

            // Runs whether or not the lookups failed.
            MainFormTitleUpdate();
        }

        #endregion

        #region RefreshMainFormWithNewPreferences

        public void RefreshMainFormWithNewPreferences()
        {
            // CSS is refreshed and the Bible cache cleared before the tab hosts drop their CSS, so
            // the final redraw builds HTML under the new preferences.
            Core.Common.GeneralTools.RefreshCSS();

            BibleCollection.ClearCache();

            thMain.HTMLClearCSS();
            thRef.HTMLClearCSS();
            thCom.HTMLClearCSS();
            thSearch.HTMLClearCSS();
            
            thMain.VisualStyle = pref.TabVisualStyle;
            thRef.VisualStyle = pref.TabVisualStyle;
            thCom.VisualStyle = pref.TabVisualStyle;
            thSearch.VisualStyle = pref.TabVisualStyle;

            pmMainForm.VisualStyle = pref.PanelVisualStyle;

            cmMainForm.VisualStyle = pref.VisualStyle;
            cmCom.VisualStyle = pref.VisualStyle;
            cmRef.VisualStyle = pref.VisualStyle;
            cmSearch.VisualStyle = pref.VisualStyle;

            cmMainForm.MenuAnimation = pref.DropDownAnimation;
            cmCom.MenuAnimation = pref.DropDownAnimation;
            cmRef.MenuAnimation = pref.DropDownAnimation;
            cmSearch.MenuAnimation = pref.DropDownAnimation;

            // Search tabs are rebuilt so their pages are recreated after the style change.
            FillSearchHistoryTabs();

            tvNavigate.ClearAndRefreshStructureForPreferenceChange();
            tvHistory.ClearAndRefreshStructureForPreferenceChange();

            //update all fonts.
            UpdateBibleComRefWithNavigationChange();
            MainFormTitleUpdate();
        }

        #endregion

        #region UpdateSearch

        public void UpdateSearch(string query, string html)
        {
            thSearch.DisableEvents = true;
            // History stores both the query and its result HTML, and FillSearchHistoryTabs builds
            // one tab per entry.
            pref.AddMySearchHistory(query, html);
            FillSearchHistoryTabs();
            // The combo is cleared and refilled with queries only after FillSearchHistoryTabs' own
            // fill, and Text is set last so the query just run is shown.
            cboSearchControl.Items.Clear();

            foreach (SearchHistory sh in pref.MySearchHistory)
            {
                cboSearchControl.Items.Add(sh.Query);
            }

            cboSearchControl.Text = query;
            thSearch.DisableEvents = false;
        }

        /// <summary>
        /// Rebuilds the tabs without adding a history entry.
        /// </summary>
        public void UpdateSearch()
        {
            FillSearchHistoryTabs();
        }

        #endregion

        #region SimpleSearch

        /// <summary>
        /// Peforms the simple Bible search and updates UI
        /// </summary>
        private void SimpleSearch()
        {
            try
            {
                // The button and combo are disabled during the search; finally re-enables them
                // even when the search throws.
                Search_Simple1.Enabled = Janus.Windows.UI.InheritableBoolean.False;
                cboSearchControl.Enabled = false;

                // Searches the Bible in the selected main tab, which
                // thMain_OnSelectedHTMLTabChanged also stores as LastBibleViewed.
                Bible selectedBible = bibleCol[thMain.SelectedIndex];

                SearchHelper srch = new SearchHelper();
                string html = srch.SearchBooks(QueryType.SimpleSearch, cboSearchControl.Text.Trim(), selectedBible.BibleID);

                UpdateSearch(cboSearchControl.Text.Trim(), html);

                cboSearchControl.Enabled = true;
                cboSearchControl.Focus();
            }
            finally
            {
                Search_Simple1.Enabled = Janus.Windows.UI.InheritableBoolean.True;
                cboSearchControl.Enabled = true;
            }
        }

        #endregion

        #region Fill Search History Tabs

        private void FillSearchHistoryTabs()
        {
            //populate the search tabs from the search history
            try
            {
                // All tabs and combo items are dropped first; the whole set is rebuilt from
                // history on every call.
                thSearch.TabPages.Clear();
               
                if (cboSearchControl.Items != null) cboSearchControl.Items.Clear();

                thSearch.DisableEvents = true;

                foreach (SearchHistory sh in Core.Common.Preferences.Instance.MySearchHistory)
                {
                    // An ArgumentOutOfRangeException drops only that entry, for example from the
                    // bibleCol lookup, and the loop continues with the next.
                    try
                    {
                        
                        string shortname = sh.Query;
                        // Queries longer than 8 characters become 7 characters plus "...":
                        // "faithfulness" becomes "faithfu..."; an 8-character query stays whole.
                        if (shortname.Length > 8) shortname = shortname.Substring(0, 7) + "...";
                        
                        HTMLTabPage page = new HTMLTabPage(shortname, HTMLTabPageType.SearchResults);
                        page.Text = shortname;
                        // The tooltip names the Bible in the currently selected main tab, not a
                        // Bible recorded with the search.
                        page.ToolTipText = bibleCol[thMain.SelectedIndex].BibleNameShort + ": " + sh.Query;
                        thSearch.HTMLAddTabPage(page, ctxSearchMenu);
                        // Each tab loads its saved result HTML with anchor "#00".
                        GeneralTools.CreateHTMLFileAndNavigateToIt(page.HTMLControl, sh.Html, "#00");
                        cboSearchControl.Items.Add(sh.Query, sh.Query);
                    }
                    catch (ArgumentOutOfRangeException)
                    {
                    }
                }
                // Lowered here on success; the outer catch lowers it too and swallows the error if
                // anything else throws.
                thSearch.DisableEvents = false;
            }
            catch { thSearch.DisableEvents = false; }
        }

        #endregion

        #region MainFormTitleUpdate

        public void MainFormTitleUpdate()
        {
            try
            {
                // Book and chapter are zero-based, and the title shows chapter + 1: book 0 and
                // chapter 2 give BookNames[0], then 3, then the long Bible name in brackets.
                int book = pref.LastBookViewed;
                int chapter = pref.LastChapterViewed;
                Bible selectedBible = bibleCol[pref.LastBibleViewed];
                this.Text = string.Format("{0} {1}      ({2})", selectedBible.BookNames[book], (chapter + 1), selectedBible.BibleNameLong);
            }
            catch (Exception)
            {
                // Any failure, such as an out-of-range index, falls back to a generic title.
                this.Text = "Bible Software";
            }
        }

        #endregion
    }
}
