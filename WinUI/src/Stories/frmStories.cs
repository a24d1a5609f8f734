/*
 * Lets the user pick a story from a tree and shows that story as each gospel gives it, one HTML
 * tab per gospel, with a toolbar to print, open in Word, email or copy the tab on view. Load adds
 * the tabs, has Story build the tree, clears the loading flag and then selects the first story.
 * AfterSelect passes story nodes to DoStory, which fills every tab from Story.GetStoryHTML and
 * picks each tab's icon. The loading flag is the only state that Load and AfterSelect share.
 * Toolbar clicks all go through cbToolbar_CommandClick, which works on whichever tab is showing.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Reflection;
using System.Windows.Forms;
using Core.Common;
using Core.Objects;

namespace WinUI.Stories
{
	/// <summary>
	/// Shows one story from the tree in four tabs, one per gospel. Each tab is marked with a green
	/// check or a red cross depending on whether that gospel records the story.
	/// </summary>
	public class frmStories : System.Windows.Forms.Form
	{
		/// <summary>
		/// Boolean to control whether events should be fired
		/// </summary>
		private bool loading = true;

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Filled by Story.BuildTreeView in Load. The Tag of each node decides in AfterSelect
		/// whether that node opens a story.
		/// </summary>
		private System.Windows.Forms.TreeView tvStories;

        /// <summary>
        /// Images are 16 by 16 with silver drawn as transparent, loaded from the form's resources,
        /// and serve as cmMain's ImageList.
        /// </summary>
        internal System.Windows.Forms.ImageList ilStandard;

        private System.Windows.Forms.OpenFileDialog openFileDialog;
        private Janus.Windows.UI.Dock.UIPanelManager pmMain;
        private Janus.Windows.UI.Dock.UIPanel pnlNavigate;
        private Janus.Windows.UI.Dock.UIPanelInnerContainer pnlNavigateContainer;
        private Janus.Windows.UI.CommandBars.UICommandManager cmMain;
        private Janus.Windows.UI.CommandBars.UIRebar BottomRebar1;
        private Janus.Windows.UI.CommandBars.UIRebar TopRebar1;
        private Janus.Windows.UI.CommandBars.UIRebar LeftRebar1;
        private Janus.Windows.UI.CommandBars.UIRebar RightRebar1;
        private Janus.Windows.UI.CommandBars.UICommand Print;
        private Janus.Windows.UI.CommandBars.UICommand Word;
        private Janus.Windows.UI.CommandBars.UICommand Email;
        private Janus.Windows.UI.CommandBars.UICommand Copy;
        private Janus.Windows.UI.CommandBars.UICommandBar cbToolbar;
        /// <summary>
        /// The commands registered with cmMain carry the images and tooltips, and the toolbar
        /// entries Print1 to Copy1 use the same Key values, so a click reaches the same switch case
        /// in the click handler.
        /// </summary>
        private Janus.Windows.UI.CommandBars.UICommand Print2;
        private Janus.Windows.UI.CommandBars.UICommand Word2;
        private Janus.Windows.UI.CommandBars.UICommand Email2;
        private Janus.Windows.UI.CommandBars.UICommand Copy2;
        private Janus.Windows.UI.CommandBars.UICommand Print1;
        private Janus.Windows.UI.CommandBars.UICommand Word1;
        private Janus.Windows.UI.CommandBars.UICommand Email1;
        private Janus.Windows.UI.CommandBars.UICommand Copy1;
        private Janus.Windows.UI.CommandBars.UICommand Separator1;
        /// <summary>
        /// Its first four pages are added in Load and read by position in DoStory, so no other page
        /// may be inserted ahead of them.
        /// </summary>
        private Core.UserControls.HTMLTab tabMain;
        private Janus.Windows.UI.StatusBar.UIStatusBar uiStatusBar1;



		/// <summary>
		/// Only builds the controls. Tabs, tree and the first story are set up later, in Load.
		/// </summary>
		public frmStories()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// The image list, panel manager and command manager were built with components as
			// their container, so disposing it releases them as well.
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code


        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(frmStories));
            this.ilStandard = new System.Windows.Forms.ImageList(this.components);
            this.openFileDialog = new System.Windows.Forms.OpenFileDialog();
            this.tvStories = new System.Windows.Forms.TreeView();
            this.pmMain = new Janus.Windows.UI.Dock.UIPanelManager(this.components);
            this.pnlNavigate = new Janus.Windows.UI.Dock.UIPanel();
            this.pnlNavigateContainer = new Janus.Windows.UI.Dock.UIPanelInnerContainer();
            this.cmMain = new Janus.Windows.UI.CommandBars.UICommandManager(this.components);
            this.BottomRebar1 = new Janus.Windows.UI.CommandBars.UIRebar();
            this.cbToolbar = new Janus.Windows.UI.CommandBars.UICommandBar();
            this.Print1 = new Janus.Windows.UI.CommandBars.UICommand("Print");
            this.Word1 = new Janus.Windows.UI.CommandBars.UICommand("Word");
            this.Email1 = new Janus.Windows.UI.CommandBars.UICommand("Email");
            this.Separator1 = new Janus.Windows.UI.CommandBars.UICommand("Separator");
            this.Copy1 = new Janus.Windows.UI.CommandBars.UICommand("Copy");
            this.Print2 = new Janus.Windows.UI.CommandBars.UICommand("Print");
            this.Word2 = new Janus.Windows.UI.CommandBars.UICommand("Word");
            this.Email2 = new Janus.Windows.UI.CommandBars.UICommand("Email");
            this.Copy2 = new Janus.Windows.UI.CommandBars.UICommand("Copy");
            this.LeftRebar1 = new Janus.Windows.UI.CommandBars.UIRebar();
            this.RightRebar1 = new Janus.Windows.UI.CommandBars.UIRebar();
            this.TopRebar1 = new Janus.Windows.UI.CommandBars.UIRebar();
            this.Print = new Janus.Windows.UI.CommandBars.UICommand("Print");
            this.Word = new Janus.Windows.UI.CommandBars.UICommand("Word");
            this.Email = new Janus.Windows.UI.CommandBars.UICommand("Email");
            this.Copy = new Janus.Windows.UI.CommandBars.UICommand("Copy");
            this.tabMain = new Core.UserControls.HTMLTab();
            this.uiStatusBar1 = new Janus.Windows.UI.StatusBar.UIStatusBar();
            ((System.ComponentModel.ISupportInitialize)(this.pmMain)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pnlNavigate)).BeginInit();
            this.pnlNavigate.SuspendLayout();
            this.pnlNavigateContainer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cmMain)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.BottomRebar1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbToolbar)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.LeftRebar1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.RightRebar1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TopRebar1)).BeginInit();
            this.TopRebar1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tabMain)).BeginInit();
            this.SuspendLayout();
            // 
            // ilStandard
            // 
            this.ilStandard.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
            this.ilStandard.ImageSize = new System.Drawing.Size(16, 16);
            this.ilStandard.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("ilStandard.ImageStream")));
            this.ilStandard.TransparentColor = System.Drawing.Color.Silver;
            // 
            // openFileDialog
            // 
            this.openFileDialog.Filter = "Text Files|*.txt";
            this.openFileDialog.Title = "Select Text File to Insert";
            // 
            // tvStories
            // 
            this.tvStories.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.tvStories.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tvStories.FullRowSelect = true;
            this.tvStories.ImageIndex = -1;
            this.tvStories.Location = new System.Drawing.Point(0, 0);
            this.tvStories.Name = "tvStories";
            this.tvStories.SelectedImageIndex = -1;
            this.tvStories.ShowLines = false;
            this.tvStories.ShowPlusMinus = false;
            this.tvStories.ShowRootLines = false;
            this.tvStories.Size = new System.Drawing.Size(268, 391);
            this.tvStories.TabIndex = 0;
            this.tvStories.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.tvStories_AfterSelect);
            // 
            // pmMain
            // 
            this.pmMain.ContainerControl = this;
            this.pnlNavigate.Id = new System.Guid("be47fd70-ecec-47ac-bb8c-2cf2c3b419d2");
            this.pmMain.Panels.Add(this.pnlNavigate);
            this.pmMain.BeginPanelInfo();
            this.pmMain.AddDockPanelInfo(new System.Guid("be47fd70-ecec-47ac-bb8c-2cf2c3b419d2"), Janus.Windows.UI.Dock.PanelDockStyle.Left, new System.Drawing.Size(274, 415), true);
            this.pmMain.AddFloatingPanelInfo(new System.Guid("be47fd70-ecec-47ac-bb8c-2cf2c3b419d2"), new System.Drawing.Point(-1, -1), new System.Drawing.Size(-1, -1), false);
            this.pmMain.EndPanelInfo();
            // 
            // pnlNavigate
            // 
            this.pnlNavigate.CloseButtonVisible = Janus.Windows.UI.InheritableBoolean.False;
            this.pnlNavigate.InnerContainer = this.pnlNavigateContainer;
            this.pnlNavigate.Location = new System.Drawing.Point(3, 29);
            this.pnlNavigate.Name = "pnlNavigate";
            this.pnlNavigate.Size = new System.Drawing.Size(274, 415);
            this.pnlNavigate.TabIndex = 4;
            this.pnlNavigate.Text = "Navigate";
            // 
            // pnlNavigateContainer
            // 
            this.pnlNavigateContainer.Controls.Add(this.tvStories);
            this.pnlNavigateContainer.Location = new System.Drawing.Point(1, 23);
            this.pnlNavigateContainer.Name = "pnlNavigateContainer";
            this.pnlNavigateContainer.Size = new System.Drawing.Size(268, 391);
            this.pnlNavigateContainer.TabIndex = 0;
            // 
            // cmMain
            // 
            this.cmMain.BottomRebar = this.BottomRebar1;
            this.cmMain.CommandBars.AddRange(new Janus.Windows.UI.CommandBars.UICommandBar[] {
            this.cbToolbar});
            this.cmMain.Commands.AddRange(new Janus.Windows.UI.CommandBars.UICommand[] {
            this.Print2,
            this.Word2,
            this.Email2,
            this.Copy2});
            this.cmMain.ContainerControl = this;
            this.cmMain.Id = new System.Guid("7f5a415d-93d4-4fed-8e85-253542a84603");
            this.cmMain.ImageList = this.ilStandard;
            this.cmMain.LeftRebar = this.LeftRebar1;
            this.cmMain.RightRebar = this.RightRebar1;
            this.cmMain.TopRebar = this.TopRebar1;
            // 
            // BottomRebar1
            // 
            this.BottomRebar1.CommandManager = this.cmMain;
            this.BottomRebar1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.BottomRebar1.Location = new System.Drawing.Point(0, 0);
            this.BottomRebar1.Name = "BottomRebar1";
            this.BottomRebar1.TabIndex = 0;
            // 
            // cbToolbar
            // 
            this.cbToolbar.CommandManager = this.cmMain;
            this.cbToolbar.Commands.AddRange(new Janus.Windows.UI.CommandBars.UICommand[] {
            this.Print1,
            this.Word1,
            this.Email1,
            this.Separator1,
            this.Copy1});
            this.cbToolbar.CommandsStyle = Janus.Windows.UI.CommandBars.CommandStyle.ImageOnly;
            this.cbToolbar.Key = "Toolbar";
            this.cbToolbar.Location = new System.Drawing.Point(0, 0);
            this.cbToolbar.Name = "cbToolbar";
            this.cbToolbar.RowIndex = 0;
            this.cbToolbar.Size = new System.Drawing.Size(117, 26);
            this.cbToolbar.TabIndex = 0;
            this.cbToolbar.Text = "Toolbar";
            this.cbToolbar.CommandClick += new Janus.Windows.UI.CommandBars.CommandEventHandler(this.cbToolbar_CommandClick);
            // 
            // Print1
            // 
            this.Print1.Key = "Print";
            this.Print1.Name = "Print1";
            // 
            // Word1
            // 
            this.Word1.Key = "Word";
            this.Word1.Name = "Word1";
            // 
            // Email1
            // 
            this.Email1.Key = "Email";
            this.Email1.Name = "Email1";
            // 
            // Separator1
            // 
            this.Separator1.CommandType = Janus.Windows.UI.CommandBars.CommandType.Separator;
            this.Separator1.Key = "Separator";
            this.Separator1.Name = "Separator1";
            // 
            // Copy1
            // 
            this.Copy1.Key = "Copy";
            this.Copy1.Name = "Copy1";
            // 
            // Print2
            // 
            this.Print2.Image = ((System.Drawing.Image)(resources.GetObject("Print2.Image")));
            this.Print2.Key = "Print";
            this.Print2.Name = "Print2";
            this.Print2.Text = "Print";
            this.Print2.ToolTipText = "Print";
            // 
            // Word2
            // 
            this.Word2.Image = ((System.Drawing.Image)(resources.GetObject("Word2.Image")));
            this.Word2.Key = "Word";
            this.Word2.Name = "Word2";
            this.Word2.Text = "Word";
            this.Word2.ToolTipText = "View in Microsoft Word";
            // 
            // Email2
            // 
            this.Email2.Image = ((System.Drawing.Image)(resources.GetObject("Email2.Image")));
            this.Email2.Key = "Email";
            this.Email2.Name = "Email2";
            this.Email2.Text = "Email";
            this.Email2.ToolTipText = "Email";
            // 
            // Copy2
            // 
            this.Copy2.Image = ((System.Drawing.Image)(resources.GetObject("Copy2.Image")));
            this.Copy2.Key = "Copy";
            this.Copy2.Name = "Copy2";
            this.Copy2.Text = "Copy";
            this.Copy2.ToolTipText = "Copy";
            // 
            // LeftRebar1
            // 
            this.LeftRebar1.CommandManager = this.cmMain;
            this.LeftRebar1.Dock = System.Windows.Forms.DockStyle.Left;
            this.LeftRebar1.Location = new System.Drawing.Point(0, 0);
            this.LeftRebar1.Name = "LeftRebar1";
            this.LeftRebar1.TabIndex = 0;
            // 
            // RightRebar1
            // 
            this.RightRebar1.CommandManager = this.cmMain;
            this.RightRebar1.Dock = System.Windows.Forms.DockStyle.Right;
            this.RightRebar1.Location = new System.Drawing.Point(0, 0);
            this.RightRebar1.Name = "RightRebar1";
            this.RightRebar1.TabIndex = 0;
            // 
            // TopRebar1
            // 
            this.TopRebar1.CommandBars.AddRange(new Janus.Windows.UI.CommandBars.UICommandBar[] {
            this.cbToolbar});
            this.TopRebar1.CommandManager = this.cmMain;
            this.TopRebar1.Controls.Add(this.cbToolbar);
            this.TopRebar1.Dock = System.Windows.Forms.DockStyle.Top;
            this.TopRebar1.Location = new System.Drawing.Point(0, 0);
            this.TopRebar1.Name = "TopRebar1";
            this.TopRebar1.Size = new System.Drawing.Size(864, 26);
            this.TopRebar1.TabIndex = 8;
            // 
            // Print
            // 
            this.Print.Key = "Print";
            this.Print.Name = "Print";
            this.Print.Text = "Print";
            // 
            // Word
            // 
            this.Word.Key = "Word";
            this.Word.Name = "Word";
            this.Word.Text = "Word";
            // 
            // Email
            // 
            this.Email.Key = "Email";
            this.Email.Name = "Email";
            this.Email.Text = "Email";
            // 
            // Copy
            // 
            this.Copy.Key = "Copy";
            this.Copy.Name = "Copy";
            this.Copy.Text = "Copy";
            // 
            // tabMain
            // 
            this.tabMain.DisableEvents = false;
            this.tabMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabMain.HTMLCurrentHTMLText = "";
            this.tabMain.HTMLCurrentTabPage = null;
            this.tabMain.Location = new System.Drawing.Point(277, 29);
            this.tabMain.Name = "tabMain";
            this.tabMain.Size = new System.Drawing.Size(584, 415);
            this.tabMain.TabIndex = 9;
            // 
            // uiStatusBar1
            // 
            this.uiStatusBar1.Location = new System.Drawing.Point(0, 447);
            this.uiStatusBar1.Name = "uiStatusBar1";
            this.uiStatusBar1.PanelsBorderColor = System.Drawing.SystemColors.ControlDark;
            this.uiStatusBar1.Size = new System.Drawing.Size(864, 23);
            this.uiStatusBar1.TabIndex = 10;
            // 
            // frmStories
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.ClientSize = new System.Drawing.Size(864, 470);
            this.Controls.Add(this.tabMain);
            this.Controls.Add(this.pnlNavigate);
            this.Controls.Add(this.uiStatusBar1);
            this.Controls.Add(this.TopRebar1);
            this.HelpButton = true;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "frmStories";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Show;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Gospel Story Comparison Tool";
            this.Closing += new System.ComponentModel.CancelEventHandler(this.frmStories_Closing);
            this.Load += new System.EventHandler(this.frmStories_Load);
            this.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.frmStories_HelpRequested);
            ((System.ComponentModel.ISupportInitialize)(this.pmMain)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pnlNavigate)).EndInit();
            this.pnlNavigate.ResumeLayout(false);
            this.pnlNavigateContainer.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.cmMain)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.BottomRebar1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbToolbar)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.LeftRebar1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.RightRebar1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TopRebar1)).EndInit();
            this.TopRebar1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.tabMain)).EndInit();
            this.ResumeLayout(false);

        }
		#endregion

		private void frmStories_Load(object sender, System.EventArgs e)
		{
            // The title names the Bible from the last-viewed preference. The lookup runs before
            // any tab exists, so a bad preference fails here, outside DoStory's catch.
            this.Text = this.Text + "    (" + BibleCollection.Instance[Preferences.Instance.LastBibleViewed].BibleNameLong + ")";
            // Tab style comes from user preferences and is set before any page is added.
            this.tabMain.VisualStyle = Preferences.Instance.TabVisualStyle;

            // Keep the tabs in this order. DoStory takes tabs 0 to 3 by index and passes index + 1
            // as the gospel number, so Matthew is 1 and John is 4.
            tabMain.HTMLAddTabPage("Matthew", "Matthew", Core.UserControls.HTMLTabPageType.BasicBrowser, null);
            tabMain.HTMLAddTabPage("Mark", "Mark", Core.UserControls.HTMLTabPageType.BasicBrowser, null);
            tabMain.HTMLAddTabPage("Luke", "Luke", Core.UserControls.HTMLTabPageType.BasicBrowser, null);
            tabMain.HTMLAddTabPage("John", "John", Core.UserControls.HTMLTabPageType.BasicBrowser, null);

			Story story = new Story();

			// Building the tree can raise AfterSelect. Because loading is still true here, those
			// events load no story.
			story.BuildTreeView(tvStories);

			// Cleared before the first selection so that the selection below loads a story into
			// all four tabs.
			loading = false;

            // Assumes the tree has a root with at least one child. An empty tree throws here.
            this.tvStories.SelectedNode = this.tvStories.Nodes[0].Nodes[0];

            // Applied after the first selection. In both branches ShowLines stays off, and only
            // the plus/minus and root lines follow the preference.
            if (Core.Common.Preferences.Instance.ShowPlusMinusInTreeviews)
            {
                this.tvStories.ShowLines = false;
                this.tvStories.ShowPlusMinus = true;
                this.tvStories.ShowRootLines = true;
            }
            else
            {
                this.tvStories.ShowLines = false;
                this.tvStories.ShowPlusMinus = false;
                this.tvStories.ShowRootLines = false;
            }

            // Gives the tree focus when the form opens, so the keyboard works in it at once.
            this.tvStories.Select();
		}

		private void frmStories_Closing(object sender, System.ComponentModel.CancelEventArgs e)
		{

		}

		private void tvStories_AfterSelect(object sender, System.Windows.Forms.TreeViewEventArgs e)
		{
			// Group nodes carry a Tag string starting with "Group". Every other node's Tag must be
			// a boxed int, or the cast below throws. A null Tag throws on ToString.
			if (!loading && !e.Node.Tag.ToString().StartsWith("Group"))
			{
				// The node's Text goes in as the story name. For example, a story node whose Tag
				// is 12 calls DoStory(12, its text) and reloads all four pages.
				DoStory((int) e.Node.Tag, e.Node.Text);
                // Keeps keyboard focus in the tree after the four pages reload, so the arrow keys
                // keep stepping through stories.
                this.tvStories.Focus();
			}
		}

		/// <summary>
		/// Fills the four gospel pages for one story. For each page it builds the HTML, shows it in
		/// the page's control and sets the tab icon to match.
		/// </summary>
		private void DoStory(int ID, string NAME)
		{
			try
			{
				// A new Story on each call, so this form keeps no story state between selections.
				Story story = new Story();

				Assembly assembly = Assembly.GetExecutingAssembly();

				// Always exactly four pages. This relies on the four tabs added in Load being the
				// first TabPages.
				for (int PageNumber = 0;PageNumber<4;PageNumber++)
				{
                    Core.UserControls.HTMLTabPage Page = (Core.UserControls.HTMLTabPage)tabMain.TabPages[PageNumber];

					// PageNumber runs from 0 to 3, so the gospel numbers passed are 1 for Matthew
					// up to 4 for John.
					string HTML = story.GetStoryHTML(PageNumber + 1, ID, NAME);
					
					string iconResource = "WinUI.Resources.GreenCheck.gif";

					// The tab icon comes only from this marker text in the generated HTML.
					if (HTML.IndexOf("Story not recorded") > 0)
					{
						iconResource = "WinUI.Resources.RedCross.gif";
					}

                    Core.Common.GeneralTools.CreateHTMLFileAndNavigateToIt(Page.HTMLControl, HTML, "");
					
					// These names must match the embedded resource names. A wrong name gives a
					// null stream, Image.FromStream then throws, and the catch below handles it.
					System.IO.Stream stream = assembly.GetManifestResourceStream(iconResource);
                    // Image.FromStream needs its stream to stay open for the image's lifetime.
                    // Copying it into a new Bitmap lets the stream be closed on the next line.
                    Page.Image = new Bitmap(Image.FromStream(stream));
					stream.Close();
					
				}
			
			}
			catch 
			{
   				// One failure on any page stops the loop. Pages already filled keep the new story,
   				// and later pages keep the previous one.
   				MessageBox.Show("There was a temporary difficulty getting that Story. Please try again.",
					"Try Again",
					MessageBoxButtons.OK,
					MessageBoxIcon.Information);
			}

		}

		private void frmStories_HelpRequested(object sender, System.Windows.Forms.HelpEventArgs hlpevent)
		{
			
		}

        /// <summary>
        /// Every toolbar click comes here. The command's Key, not its name or text, picks the
        /// action.
        /// </summary>
        private void cbToolbar_CommandClick(object sender, Janus.Windows.UI.CommandBars.CommandEventArgs e)
        {
            // Upper-casing makes the match ignore case. Keys with no case, such as Separator, do
            // nothing.
            string Command = e.Command.Key.ToUpper();

            // Every command acts on the tab showing at the time of the click.
            this.tabMain.HTMLCurrentTabPage.Focus();
            switch (Command)
            {
                case "PRINT":
                    // Prints the page in the current tab's HTML control.
                    this.tabMain.HTMLCurrentTabPage.HTMLControl.Print();
                    break;

                case "WORD":
                    // Word receives plain text, while Email below receives the page's HTML.
                    Core.Common.GeneralTools.OpenInWord(this.tabMain.HTMLCurrentTabPage.HTMLControl.PlainText);
                    break;

                // Sends the page's HTML through the shared helper, not the plain text that Word
                // gets.
                case "EMAIL":
                    Core.Common.GeneralTools.Email(this.tabMain.HTMLCurrentTabPage.HTML);
                    break;

                case "COPY":
                    this.tabMain.HTMLCurrentTabPage.HTMLPlainTextCopy(true);
                    break;
            }
        }
	}
}
