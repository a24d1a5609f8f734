/*
 * Starts the application and builds its main window at runtime. Main checks for the JET engine and
 * the data files, and touches the Bible, reference and commentary collection singletons. It then
 * runs MainForm, turning COM, disposal, null-reference and OleDb failures into messages or
 * published reports. MainForm_Load creates the HTML tab panels and trees with layout suspended and
 * events disabled, restores the last viewed position from Preferences (falling back to the first
 * Bible, book and chapter), fills and wires the combo boxes, and only then re-enables events and
 * resumes layout. MainForm_Closing saves window geometry and panel layout and may open one web
 * page.
 */
using System;
using System.IO;
using System.Web;
using System.ComponentModel;
using System.Data.OleDb;
using System.Diagnostics;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System.Drawing.Text;
using System.Globalization;
using System.Threading;
using Janus.Windows.UI;
using Janus.Windows.UI.CommandBars;
using Janus.Windows.UI.Dock;
using Janus.Windows.UI.Tab;
using Janus.Windows.EditControls;
using Core.UserControls;
using Core.UserControls.Popup;
using Core.XMLStructs;
using Core.Common;
using Core.Objects;
using WinUI.NewFeatures;

namespace WinUI
{
	public partial class MainForm : System.Windows.Forms.Form
	{
		#region Construction, Load & Close
		/// <summary>
		/// Windows Forms and the COM-based controls need a single-threaded apartment, which this
		/// attribute gives the main thread.
		/// </summary>
		[STAThread]
		static void Main() 
		{
			// Attached before Application.Run, so exceptions raised while the message loop
			// dispatches events reach Application_ThreadException; exceptions escaping Run itself
			// fall to the catch blocks below.
			Application.ThreadException +=new System.Threading.ThreadExceptionEventHandler(Application_ThreadException);

			Preferences pref = Preferences.Instance;

			// A failed engine check only warns and opens the download page; startup continues, and
			// a later data-access failure is handled by the OleDbException catch.
			if(GeneralTools.HasJET40()==false)
			{
				MessageBox.Show("You are either missing the free Microsoft JET 4.0 Engine -OR- your PC needs a reboot since you've just installed the software.\n\n .\n\nClick OK to download and install JET.", "Missing JET 4.0 or Reboot needed", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
				GeneralTools.InternetRun("http://evbelix.com/default.aspx?UC=JET");
			}

			// Application.Exit does not end Main, so Main returns here when files are missing.
			if(GeneralTools.HasDatabases()==false)
			{
				MessageBox.Show("There are missing folder(s) or files. Please re-install the downloaded or CD version (http://evbelix.com).", "Missing Files", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
				Application.Exit();
				return;
			}
			
			// The locals bc, rc and cc are never read again, so the only effect is the first
			// access to each Instance before the form exists.
			BibleCollection bc = BibleCollection.Instance;
			ReferenceCollection rc = ReferenceCollection.Instance;
			CommentaryCollection cc = CommentaryCollection.Instance;

			// Starts as null so every catch block can pass it to ss.Close even when the
			// constructor itself threw.
			MainForm form = null;
			try
			{
				// Inside the try, so a failure here goes through the same catch chain as form
				// construction.
				GeneralTools.CreateCSS();
				//The form is all setup and will show
				form = new MainForm();
				// Kept hidden until MainForm_Load ends; its finally block sets Visible back to
				// true.
				form.Visible = false;
				// Blocks until the form closes; any exception thrown out of the loop is caught
				// below.
				Application.Run(form);
			}
			catch(System.Runtime.InteropServices.InvalidComObjectException)
			{
				// The invalid-COM-object, COM and disposed-object catches all respond the same
				// way: ss.Close with the form and a restart message, with nothing published.
				WinUI.MainForm.ss.Close(form);
				MessageBox.Show("The software needs to restart, there was a control refresh needed by Windows.", "Reload Requested", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
			}
			catch(System.Runtime.InteropServices.COMException)
			{
				WinUI.MainForm.ss.Close(form);
				MessageBox.Show("The software needs to restart, there was a control refresh needed by Windows.", "Reload Requested", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
			}
			catch(System.ObjectDisposedException)
			{
				WinUI.MainForm.ss.Close(form);
				MessageBox.Show("The software needs to restart, there was a control refresh needed by Windows.", "Reload Requested", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
			}
			catch(System.NullReferenceException nexp)
			{    
				WinUI.MainForm.ss.Close(form);
				// IndexOf returns -1 when the text is absent and a positive index when it appears
				// after other frames; only a positive result skips publishing.
				if(nexp.StackTrace.IndexOf("UnsafeNativeMethods")<=0)
				{//null reference messages from the native methods are squelched
					ExceptionPublisher.Publish(nexp, "Main() [STAThread]");
				}
			}
			catch(OleDbException oleex)
			{
				// Treated as the same engine problem the startup check reports: the message is
				// repeated, a different download page opens, then the exception is published.
				WinUI.MainForm.ss.Close(form);
				MessageBox.Show("You are either missing the free Microsoft JET 4.0 Engine -OR- your PC needs a reboot since you've just installed the software.\n\n .\n\nClick OK to download and install JET.", "Missing JET 4.0 or Reboot needed", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
				GeneralTools.InternetRun("http://evbelix.com/default.aspx?UC=Download");
				ExceptionPublisher.Publish(oleex, "Main() STA[]");
			}
			catch(Exception exp)
			{
				WinUI.MainForm.ss.Close(form);
				ExceptionPublisher.Publish(exp, "Main() [STAThread]");
			}
		}

		/// <summary>
		/// The order is create, suspend layout, disable events, parent, fill, attach handlers, then
		/// re-enable events and resume layout, so no handler runs while the tabs are only partly
		/// built.
		/// </summary>
		private void MainForm_Load(object sender, System.EventArgs e)
		{
			// Restore Last Session
			try
			{
				// Read before the checks below can reset pref, so tvNavigate is built with the
				// stored position even when those checks fall back to 0,0,0.
				int bibleLast		= pref.LastBibleViewed;
				int bookLast		= pref.LastBookViewed;
				int chapterLast		= pref.LastChapterViewed;

				// Main HTML panel
				thMain = new Core.UserControls.HTMLTab();
				// Interlinear HTML panel
				thRef = new Core.UserControls.HTMLTab();
				// Commentary HTML panel
				thCom = new Core.UserControls.HTMLTab();
				// Search HTML panel
				thSearch = new Core.UserControls.HTMLTab();
				tvNavigate = new Core.UserControls.BibleTree(bibleLast, bookLast, chapterLast);
				// History
				this.tvHistory = new Core.UserControls.HistoryTree();
				
				// The form's own ResumeLayout(true) comes last, so after the children resume
				// without layout the whole tree is laid out once.
				thMain.SuspendLayout();
				thRef.SuspendLayout();
				thCom.SuspendLayout();
				thSearch.SuspendLayout();
				tvNavigate.SuspendLayout();
				tvHistory.SuspendLayout();
				// Hidden and moved 500 pixels left of the form's edge before it is parented to the
				// form.
				popup.Visible = false;
				popup.Left = -500;
				popup.SuspendLayout();
				this.SuspendLayout();

				thMain.Dock		= System.Windows.Forms.DockStyle.Fill;
				thRef.Dock		= System.Windows.Forms.DockStyle.Fill;
				thCom.Dock		= System.Windows.Forms.DockStyle.Fill;
				thSearch.Dock	= System.Windows.Forms.DockStyle.Fill;

				tvNavigate.DisableEvents	= true;
				tvHistory.DisableEvents		= true;
				thMain.DisableEvents		= true;
				thCom.DisableEvents			= true;
				thRef.DisableEvents			= true;
				thSearch.DisableEvents		= true;

				// thMain sits directly on the form while the other panels go into their
				// containers; with DockStyle.Fill each fills its parent.
				thMain.Parent		= this;
				thCom.Parent		= this.plComContainer;
				thRef.Parent		= this.plRefContainer;
				thSearch.Parent		= this.plSearchContainer;
				tvNavigate.Parent	= this.plChaptersContainer;
				tvHistory.Parent	= this.plHistoryContainer;
				popup.Parent		= this;

				#region Preferences + User Controls
				// Check preferences
				if(bibleCol.Count < pref.LastBibleViewed)
				{
					pref.LastBibleViewed=0;
					pref.LastBookViewed=0;
					pref.LastChapterViewed=0;
				}
				try
				{
					// CHECK FOR VALID PREF
					bibleCol[pref.LastBibleViewed].Books[pref.LastBookViewed].Chapters[pref.LastChapterViewed].GetChapterHTML();
				}
				catch
				{
					pref.LastBibleViewed=0;
					pref.LastBookViewed=0;
					pref.LastChapterViewed=0;
				}

				// Initialize tree view and image list
				this.tvNavigate.ImageList = this.ilNavigate;
				this.tvHistory.ImageList = this.ilNavigate;

				// Set Initial state of Month Calendar
				this.monthCalendar.Visible = false;
				this.monthCalendar.DateSelected += new System.Windows.Forms.DateRangeEventHandler(this.monthCalendar_DateSelected);
				this.monthCalendar.Parent = this;

				// Setup the Bible view
				foreach(Bible b in bibleCol)
				{
					// One tab per Bible in collection order, so a tab index equals the Bible index
					// kept in LastBibleViewed; references and commentaries below follow the same
					// pattern, using TLA as the tab text.
					HTMLTabPage htp = new HTMLTabPage(b.BibleNameShort, HTMLTabPageType.MainPage);
					htp.ToolTipText = b.BibleNameLong;
					this.thMain.HTMLAddTabPage(htp,this.ctxMainMenu);
				}
				// With 3 tabs Count-1 is 2, so index 2 is selected and 3 is not; if the retry in
				// the catch also throws, the exception leaves this block and only a
				// NullReferenceException is caught by the outer handler.
				try
				{
					// Set the Page Position
					if(thMain.TabPages!=null && thMain.TabPages.Count-1 >= pref.LastBibleViewed)
						thMain.SelectedIndex = pref.LastBibleViewed;
					// Load Last Page Viewed
					thMain.HTMLCurrentHTMLText = bibleCol[pref.LastBibleViewed].Books[pref.LastBookViewed].Chapters[pref.LastChapterViewed].GetChapterHTML();
				}
				catch 
				{
					pref.LastBibleViewed=0;
					pref.LastBookViewed=0;
					pref.LastChapterViewed=0;
					
					if(thMain.TabPages!=null && thMain.TabPages.Count-1 >= pref.LastBibleViewed)
						thMain.SelectedIndex = pref.LastBibleViewed;
					// Load Last Page Viewed
					thMain.HTMLCurrentHTMLText = bibleCol[pref.LastBibleViewed].Books[pref.LastBookViewed].Chapters[pref.LastChapterViewed].GetChapterHTML();
				}

				// Setup the Reference view
				foreach(Reference r in refCol)
				{
					HTMLTabPage htp = new HTMLTabPage(r.TLA, HTMLTabPageType.ReferencePage);
					htp.ToolTipText = r.Name;
					this.thRef.HTMLAddTabPage(htp,this.ctxRefMenu);
				}
				// When LastREFViewed is out of range the tab keeps its current SelectedIndex, and
				// that same index picks the reference whose HTML loads, so tab and content stay
				// matched.
				if(this.thRef.TabPages.Count-1 >= pref.LastREFViewed)
				// Set the Interlinear Page Position
					this.thRef.SelectedIndex = pref.LastREFViewed;
				// Load records for that chapter
				thRef.HTMLCurrentHTMLText = refCol[thRef.SelectedIndex].GetReferenceHTML(pref.LastBookViewed, pref.LastChapterViewed);

				// Load the reference control
				cboRefControl = (UIComboBox)this.cboRef.Control;
				// The first name is selected before SelectedIndexChanged is attached, so this
				// restore does not run cboRefControl_SelectedIndexChanged.
				cboRefControl.DataSource = refCol[thRef.SelectedIndex].Names;
				// Select the first item
				if(cboRefControl.Items.Count>0)
					cboRefControl.SelectedIndex = 0;

				// Events
				this.cboRefControl.SelectedIndexChanged += new EventHandler(cboRefControl_SelectedIndexChanged);
				this.cboRefControl.KeyUp += new System.Windows.Forms.KeyEventHandler(this.cboRefControl_KeyUp);

				// Setup the Commentary view
				foreach(Commentary c in comCol)
				{
					HTMLTabPage htp = new HTMLTabPage(c.TLA, HTMLTabPageType.CommentaryPage);
					htp.ToolTipText = c.Name;
					this.thCom.HTMLAddTabPage(htp,this.ctxComMenu);
				}
				// Same rule as references: an out-of-range LastCOMViewed leaves the current tab,
				// and its index chooses the commentary to load.
				if(thCom.TabPages.Count-1 >= pref.LastCOMViewed)
				// Set the Commentary Page Position
					this.thCom.SelectedIndex = pref.LastCOMViewed;
				// Load records for that chapter
				thCom.HTMLCurrentHTMLText = comCol[thCom.SelectedIndex].GetCommentaryHTML(pref.LastBookViewed, pref.LastChapterViewed);

				// Load Search control
				cboSearchControl = (UIComboBox)cboSearch.Control;
				
				// Load last history
				FillSearchHistoryTabs();

				// Load Go To box
				cboGoControl = (UIComboBox)this.GO_Book1.Control;
				// Both compare combos list bibleCol.BibleTLAs, so a selected index is a Bible
				// index.
				cboCompareBibleFrom = (UIComboBox)this.Tools_Compare_From1.Control;
				cboCompareBibleTo = (UIComboBox)this.Tools_Compare_To1.Control;
				
				cboGoControl.DataSource = Config.ShortBookNames;
				if(cboGoControl.Items.Count>0)
					cboGoControl.SelectedIndex = 0;

				cboCompareBibleFrom.DataSource = bibleCol.BibleTLAs;
				cboCompareBibleTo.DataSource = bibleCol.BibleTLAs;

				//Set Bible compare sources
				if(pref.BibleCompareMainBibleID == pref.BibleCompareMainToBibleID)
				{							
					// When From and To match, To moves: From above 0 sends To to 0, and From 0
					// sends To to the last Bible. With 5 Bibles and both at 0, To becomes 4; with
					// both at 2, To becomes 0; with one Bible both stay 0.
					if(pref.BibleCompareMainBibleID > 0)
						pref.BibleCompareMainToBibleID = 0;
					else
						if(pref.BibleCompareMainBibleID < bibleCol.Count-1)
							pref.BibleCompareMainToBibleID = bibleCol.Count-1;
				}
				// Stored indices are applied only when the list is long enough; otherwise the
				// combo keeps its default selection.
				if(cboCompareBibleFrom.Items.Count-1 >= pref.BibleCompareMainBibleID)
					cboCompareBibleFrom.SelectedIndex = pref.BibleCompareMainBibleID;
				if(cboCompareBibleTo.Items.Count-1 >= pref.BibleCompareMainToBibleID)
					cboCompareBibleTo.SelectedIndex = pref.BibleCompareMainToBibleID;

				// Both combos share one handler, attached after the selections are restored so the
				// restore does not fire it.
				this.cboCompareBibleFrom.SelectedIndexChanged += new EventHandler(this.cboCompareBible_SelectedIndexChanged);
				this.cboCompareBibleTo.SelectedIndexChanged += new EventHandler(this.cboCompareBible_SelectedIndexChanged);

				// Link clicks from all four HTML tabs go to one handler and hovers to OnHover;
				// thSearch gets no tab-change handler here.
				this.thMain.OnSelectedHTMLTabChanged += new OnSelectedHTMLTabChangedHandler(thMain_OnSelectedHTMLTabChanged);
				this.thMain.OnClickLink += new OnClickHTMLLinkEventHandler(this.BibleComRefPage_OnClickHTMLLink);
				
				this.thCom.OnSelectedHTMLTabChanged += new OnSelectedHTMLTabChangedHandler(thCom_OnSelectedHTMLTabChanged);
				this.thCom.OnClickLink += new OnClickHTMLLinkEventHandler(this.BibleComRefPage_OnClickHTMLLink);
				
				this.thRef.OnSelectedHTMLTabChanged += new OnSelectedHTMLTabChangedHandler(thRef_OnSelectedHTMLTabChanged);
				this.thRef.OnClickLink += new OnClickHTMLLinkEventHandler(this.BibleComRefPage_OnClickHTMLLink);

				this.thSearch.OnClickLink += new OnClickHTMLLinkEventHandler(this.BibleComRefPage_OnClickHTMLLink);

				this.cboSearchControl.SelectedIndexChanged += new EventHandler(this.cboSearchControl_SelectedIndexChanged);
				this.cboSearchControl.KeyUp += new KeyEventHandler(this.cboSearchControl_KeyUp);

				this.tvHistory.OnHistorySelected += new OnHistorySelectedHandler(this.tvHistory_OnHistorySelected);
				this.tvNavigate.OnChapterSelected += new OnChapterSelectedHandler(this.tvNavigate_OnChapterSelected);

				this.thMain.OnHover += new OnHoverEventHandler(this.OnHover);
				this.thRef.OnHover += new OnHoverEventHandler(this.OnHover);
				this.thCom.OnHover += new OnHoverEventHandler(this.OnHover);
				this.thSearch.OnHover += new OnHoverEventHandler(this.OnHover);

				this.GO_Book1.GetUIComboBox().KeyDown += new KeyEventHandler(this.cboGoBook_KeyDown);
				this.GO_Chapter1.GetTextBox().KeyDown += new KeyEventHandler(this.GO_Chapter_KeyDown);
				this.GO_Verse1.GetTextBox().KeyDown += new KeyEventHandler(this.GO_Verse1_KeyDown);

				// Set Visual Styles
				this.thMain.VisualStyle		= pref.TabVisualStyle;
				this.thRef.VisualStyle		= pref.TabVisualStyle;
				this.thCom.VisualStyle		= pref.TabVisualStyle;
				this.thSearch.VisualStyle	= pref.TabVisualStyle;
				// Tabs take TabVisualStyle, the panel manager PanelVisualStyle, and the four
				// command managers VisualStyle and DropDownAnimation.
				this.pmMainForm.VisualStyle	= pref.PanelVisualStyle;
				this.cmMainForm.VisualStyle	= pref.VisualStyle;
				this.cmCom.VisualStyle		= pref.VisualStyle;
				this.cmRef.VisualStyle		= pref.VisualStyle;
				this.cmSearch.VisualStyle	= pref.VisualStyle;
				this.cmMainForm.MenuAnimation	= pref.DropDownAnimation;
				this.cmCom.MenuAnimation 	= pref.DropDownAnimation;
				this.cmRef.MenuAnimation 	= pref.DropDownAnimation;
				this.cmSearch.MenuAnimation	= pref.DropDownAnimation;
				#endregion

				// Set Free Version Preferences
				HideMenuItemsBasedOnApplicationFlavour();
				// Set wher the form panels state
				RestoreFormStructure();

				// Re-enabled only after the menu items are hidden and the panel structure is
				// restored, so those steps run with events still off.
				tvNavigate.DisableEvents=false;
				tvHistory.DisableEvents=false;
				thMain.DisableEvents=false;
				thCom.DisableEvents=false;
				thRef.DisableEvents=false;
				thSearch.DisableEvents=false;

				tvNavigate.ResumeLayout(false);
				popup.ResumeLayout(false);
				tvHistory.ResumeLayout(false);
				thMain.ResumeLayout(false);
				thRef.ResumeLayout(false);
				thCom.ResumeLayout(false);
				thSearch.ResumeLayout(false);
				this.ResumeLayout(true);
				this.Text = "EvbeLix.com";
				
				#region Special Registration Routeens
				// Each one-time action is gated on DoneOnce returning false for its own key; the
				// key is only checked when the flavour test before it passes.
				if(Preferences.Instance.AppFlavour==ApplicationFlavour.BibleProStore && GeneralTools.DoneOnce("DoRegoOnStoreVersion")==false)
				{//Register on Store's Version
					GeneralTools.DoRegister();
				}

                //Check Registration
				if(GeneralTools.IsRegistered()==false)
				{
					// ss.Close(this) runs before each modal dialog. Free shows registration while
					// its DoneOnce key reports false, Home whenever IsRegistered is false.
					if(Preferences.Instance.AppFlavour==ApplicationFlavour.Free && GeneralTools.DoneOnce("BibleProCodeRegisterEmail")==false)
					{//Free w/Register
						ss.Close(this);
						frmRegister reg = new frmRegister();
						reg.ShowDialog(this);
					}

					if(Preferences.Instance.AppFlavour==ApplicationFlavour.Home)
					{
						ss.Close(this);
						frmRegister reg = new frmRegister();
						reg.ShowDialog(this);
					}
				}

				//Check Trial Period
				if(GeneralTools.IsRegistered()==false && Preferences.Instance.AppFlavour==ApplicationFlavour.Free)
				{
					// IsRegistered is evaluated again after the dialogs above rather than reused
					// from the earlier check.
					ss.Close(this);
					frmTrialPeriod trial = new frmTrialPeriod();
					trial.ShowDialog(this);
				}

				//New Features
				if(pref.AppFlavour == ApplicationFlavour.Free)
				{
					ss.Close(this);
					// The new-features dialog needs DoneOnce true for the first key, false for the
					// second, and no InterFaith folder under CommonAppDataPath; it opens without
					// an owner.
					if(GeneralTools.DoneOnce("InterFaith1"))
					{
						string path = Path.Combine(Config.CommonAppDataPath,"InterFaith");
						// See if InterFaith is installed
						if(GeneralTools.DoneOnce("InterFaith2")==false && !Directory.Exists(path))
						{
							frmNewFeatures fnf = new frmNewFeatures();
							fnf.ShowDialog();
						}
					}
				}
				#endregion
				if(pref.AppFlavour==ApplicationFlavour.BibleProStore)
				{
					// Each menu item exists twice, with and without the 1 suffix, and both copies
					// are set.
					HELP_DONATE.Visible = InheritableBoolean.False;
					HELP_DONATE1.Visible = InheritableBoolean.False;
					Help_Copyright.Visible = InheritableBoolean.True;
					Help_Copyright1.Visible = InheritableBoolean.True;
					
					Help_GetCD.Visible = InheritableBoolean.False;
					Help_GetCD1.Visible = InheritableBoolean.False;
					Help_WhatOnCD.Visible = InheritableBoolean.False;
					Help_WhatOnCD1.Visible = InheritableBoolean.False;
				}
			}
			catch(NullReferenceException nexp)
			{
				// Only NullReferenceException is caught here; other exceptions pass out after the
				// finally runs.
				ss.Close(this);
				ExceptionPublisher.Publish(nexp, "MainForm_Load");
			}
			finally
			{
				// Runs after success or failure, so the form hidden in Main is shown even if
				// loading stopped part-way.
				MainFormTitleUpdate();
				GeneralTools.CopyAndRegisterFonts();
				ss.Close(this);
				this.Cursor = Cursors.Arrow;
				this.Visible = true;
			}
		}

		/// <summary>
		/// Each step has its own try with an empty catch so one failure does not stop the later
		/// steps; e.Cancel is never set, so closing proceeds.
		/// </summary>
		private void MainForm_Closing(object sender, System.ComponentModel.CancelEventArgs e)
		{
			// Set when a web page is opened; the flavour tests are exclusive in pairs and later
			// blocks check this flag, so at most one page opens per close.
			bool doneOnce = false;

			// Save whether we are maximized
			try
			{
				// A minimized window matches neither branch, so the stored flag and geometry stay
				// as they were.
				if(this.WindowState == FormWindowState.Maximized)
					pref.MainFormWasMaximized = true;
				if(this.WindowState == FormWindowState.Normal)
				{
					pref.MainFormWasMaximized = false;
					// Stored in the order Top, Left, Width, Height, for example "100,50,800,600".
					pref.MainFormTopLeftWidthHeight = String.Format("{0},{1},{2},{3}", this.Top, this.Left, this.Width, this.Height);
				}
				// Set where the panels where
				SaveFormLayoutStructure();
				// Save Changes
				pref.SaveChanges();
			}
			catch
			{//do nothing
			}
			
			try
			{//EMAIL SYSTEM

				// Short-circuiting means DoneOnce("FreeUpdates") is only called for non-store
				// flavours.
				if(Preferences.Instance.AppFlavour!=ApplicationFlavour.BibleProStore && GeneralTools.DoneOnce("FreeUpdates")==false)
				{
					GeneralTools.InternetRun("http://www.evbelix.com/default.aspx?UC=EmailUpdates");
					doneOnce = true;
				}
				if(doneOnce==false)
				{
					// The store flavour takes this branch once the year test passes and its key
					// reports not done.
					if(DateTime.Now.Year>=2006 && Preferences.Instance.AppFlavour==ApplicationFlavour.BibleProStore && GeneralTools.DoneOnce("Just Send")==false)
					{
						GeneralTools.InternetRun("http://www.evbelix.com/default.aspx?UC=EmailUpdates");
						doneOnce = true;
					}
				}
			}
			catch
			{}

			//Delete the Dox OkToDelete folder (was creating that folder at install to handle reinstallation data file conflicts)
			try
			{
				// Deletes recursively; a missing folder throws and is swallowed by the catch.
				Directory.Delete(Path.Combine(Config.CommonAppDataPath,"OkToDelete"),true);
			}
			catch
			{//just in case
			}
			
			try
			{
				if(doneOnce==false)
				{//HELP MANUAL
					// Skipped entirely when an update page was already opened above.
					if(pref.AppFlavour!=ApplicationFlavour.BibleProStore && GeneralTools.DoneOnce("DOX")==false)
					{
						GeneralTools.InternetRun("http://BiblePro.evbelix.com/dox/default.aspx?WELCOME=true");
						doneOnce = true;
					}
					// Both keys are checked left to right, the second only when the first returns
					// false.
					if(DateTime.Now.Year>=2006 && pref.AppFlavour==ApplicationFlavour.BibleProStore && GeneralTools.DoneOnce("DonGardeNo")==false && !GeneralTools.DoneOnce("DonGardeNo2"))
					{
						GeneralTools.InternetRun("http://TheWord.evbelix.com/dox/default.aspx?WELCOME=true");
					}
				}
			}
			catch
			{
				//do nothing;
			}
		}
		/// <summary>
		/// ScreenToJPG runs before the exception is published under the label "Application()".
		/// </summary>
		private static void Application_ThreadException(object sender, System.Threading.ThreadExceptionEventArgs e)
		{
			ScreenToJPG();
			ExceptionPublisher.Publish(e.Exception, "Application()");
		}
		#endregion
	}
}
