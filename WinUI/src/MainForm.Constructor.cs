/*
 * Prepares the main window: its fields hold the shared Instance objects for preferences and the
 * Bible, reference and commentary collections, and the constructor creates the splash screen and
 * then builds the controls. Errors in the constructor go to ExceptionPublisher and are not
 * rethrown.
 */
using System;
using System.Resources;
using System.Windows.Forms;
using Core.Common;
using Core.Objects;
using WinUI.Common;
using Core.UserControls.Popup;

namespace WinUI
{
    public partial class MainForm : Form
    {
        #region Declaration...
        Core.Common.Preferences pref = Core.Common.Preferences.Instance;
        Core.Objects.BibleCollection bibleCol = Core.Objects.BibleCollection.Instance;
        Core.Objects.ReferenceCollection refCol = Core.Objects.ReferenceCollection.Instance;
        Core.Objects.CommentaryCollection comCol = Core.Objects.CommentaryCollection.Instance;
        private int highlightColorID = 0;
        MonthCalendar monthCalendar = new MonthCalendar();
        ucPopup popup = new ucPopup();
        #endregion Declaration...

        public MainForm()
        {
            try
            {
                // The splash screen is created before InitializeComponent, so it already exists
                // while the controls are built.
                ss = new SplashScreen(typeof(WinUI.frmSplash), SplashScreenStyles.TopMost);
                InitializeComponent();
                this.Cursor = System.Windows.Forms.Cursors.AppStarting;
            }
            catch (Exception ex)
            {
                ExceptionPublisher.Publish(ex, "MainForm() Constructor");
            }
        }

        protected override void Dispose(bool disposing)
        {
            // Designer components are disposed only on an explicit Dispose, not when called from a
            // finalizer.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
