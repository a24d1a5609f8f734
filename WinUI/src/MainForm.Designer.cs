#pragma warning disable 1591

using Janus.Windows.UI.CommandBars;
using Janus.Windows.UI.Dock;

namespace WinUI
{
	partial class MainForm
	{
		// Commands MainForm.cs doesn't declare: the Edit menu (Edit, placed as Edit1 on the menu bar) and Highlight8Color's place in Highlight's sub-menu.
		private UICommand Edit;
		private UICommand Edit1;
		private UICommand Highlight8Color1;

		#region Windows Form Designer generated code

		/// <summary>
		/// Builds the main window: the menu, tool bar and Go-to bar, the panes' bars and context menus, the docking panels.
		/// The panes' HTMLTabs and trees are added in MainForm_Load.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(MainForm));
			this.ilMainToolBar = new System.Windows.Forms.ImageList(this.components);
			this.ilNavigate = new System.Windows.Forms.ImageList(this.components);
			this.saveFileDialog = new System.Windows.Forms.SaveFileDialog();
			this.cmMainForm = new UICommandManager(this.components);
			this.rbTop = new UIRebar();
			this.cbMainFormToolMenu = new UICommandBar();
			this.File1 = new UICommand("File");
			this.Edit1 = new UICommand("Edit");
			this.View1 = new UICommand("View");
			this.Tools1 = new UICommand("Tools");
			this.Export1 = new UICommand("Export");
			this.DailyReading1 = new UICommand("DailyReading");
			this.AddBooks1 = new UICommand("AddBooks");
			this.Help1 = new UICommand("Help");
			this.cbMainFormToolBar = new UICommandBar();
			this.Tools_Search2 = new UICommand("Tools_Search");
			this.Edit_Copy2 = new UICommand("Edit_Copy");
			this.View_Notes2 = new UICommand("View_Notes");
			this.Tools_Email_Chapter2 = new UICommand("Tools_Email_Chapter");
			this.Tools_Listen2 = new UICommand("Tools_Listen");
			this.Tools_Maps2 = new UICommand("Tools_Maps");
			this.Separator4 = new UICommand("Separator");
			this.Tools_Compare2 = new UICommand("Tools_Compare");
			this.Tools_Gospel2 = new UICommand("Tools_Gospel");
			this.View_Links2 = new UICommand("View_Links");
			this.Separator6 = new UICommand("Separator");
			this.Highlight1 = new UICommand("Highlight");
			this.IncreaseFont1 = new UICommand("IncreaseFont");
			this.DecreaseFont1 = new UICommand("DecreaseFont");
			this.Tools_Options2 = new UICommand("Tools_Options");
			this.Separator7 = new UICommand("Separator");
			this.Help_Videos2 = new UICommand("Help_Videos");
			this.Help_ScreenJPG2 = new UICommand("Help_ScreenJPG");
			this.Help_Facebook2 = new UICommand("Help_Facebook");
			this.Help_IPhone2 = new UICommand("Help_IPhone");
			this.Book_Library2 = new UICommand("Book_Library");
			this.cbGotoVerse = new UICommandBar();
			this.GO_Book1 = new UICommand("GO_Book");
			this.GO_Chapter1 = new UICommand("GO_Chapter");
			this.GO_Verse1 = new UICommand("GO_Verse");
			this.GO_GO1 = new UICommand("GO_GO");
			this.Separator10 = new UICommand("Separator");
			this.Tools_Compare_From1 = new UICommand("Tools_Compare_From");
			this.Tools_Compare_To1 = new UICommand("Tools_Compare_To");
			this.ctxMainMenu = new UIContextMenu();
			this.Edit_Copy3 = new UICommand("Edit_Copy");
			this.Edit_Copy_Formatted2 = new UICommand("Edit_Copy_Formatted");
			this.Edit_Copy_Range2 = new UICommand("Edit_Copy_Range");
			this.Separator11 = new UICommand("Separator");
			this.HighlighOnContextMenu1 = new UICommand("HighlighOnContextMenu");
			this.Tools_Search3 = new UICommand("Tools_Search");
			this.File_Print_Chapter2 = new UICommand("File_Print_Chapter");
			this.Tools_Compare3 = new UICommand("Tools_Compare");
			this.View_Links3 = new UICommand("View_Links");
			this.Tools_Listen3 = new UICommand("Tools_Listen");
			this.File = new UICommand("File");
			this.File_Print1 = new UICommand("File_Print");
			this.File_PrintPreview1 = new UICommand("File_PrintPreview");
			this.File_Print_Page_Setup1 = new UICommand("File_Print_Page_Setup");
			this.Separator1 = new UICommand("Separator");
			this.File_Exit1 = new UICommand("File_Exit");
			this.File_Print = new UICommand("File_Print");
			this.File_Print_Chapter1 = new UICommand("File_Print_Chapter");
			this.File_Print_Reference1 = new UICommand("File_Print_Reference");
			this.File_Print_Commentary1 = new UICommand("File_Print_Commentary");
			this.File_Print_Chapter = new UICommand("File_Print_Chapter");
			this.File_Print_Reference = new UICommand("File_Print_Reference");
			this.File_Print_Commentary = new UICommand("File_Print_Commentary");
			this.File_PrintPreview = new UICommand("File_PrintPreview");
			this.File_PrintPreview_Chapter1 = new UICommand("File_PrintPreview_Chapter");
			this.File_PrintPreview_Reference1 = new UICommand("File_PrintPreview_Reference");
			this.File_PrintPreview_Commentary1 = new UICommand("File_PrintPreview_Commentary");
			this.File_PrintPreview_Chapter = new UICommand("File_PrintPreview_Chapter");
			this.File_PrintPreview_Reference = new UICommand("File_PrintPreview_Reference");
			this.File_PrintPreview_Commentary = new UICommand("File_PrintPreview_Commentary");
			this.File_Print_Page_Setup = new UICommand("File_Print_Page_Setup");
			this.File_Exit = new UICommand("File_Exit");
			this.Edit = new UICommand("Edit");
			this.Edit_Copy1 = new UICommand("Edit_Copy");
			this.Edit_Copy_Formatted1 = new UICommand("Edit_Copy_Formatted");
			this.Edit_Copy_Range1 = new UICommand("Edit_Copy_Range");
			this.Edit_Copy = new UICommand("Edit_Copy");
			this.Edit_Copy_Formatted = new UICommand("Edit_Copy_Formatted");
			this.Edit_Copy_Range = new UICommand("Edit_Copy_Range");
			this.View = new UICommand("View");
			this.View_Links1 = new UICommand("View_Links");
			this.View_Notes1 = new UICommand("View_Notes");
			this.View_Links = new UICommand("View_Links");
			this.View_Notes = new UICommand("View_Notes");
			this.Tools = new UICommand("Tools");
			this.Tools_Search1 = new UICommand("Tools_Search");
			this.Tools_Listen1 = new UICommand("Tools_Listen");
			this.Tools_Maps1 = new UICommand("Tools_Maps");
			this.Tools_Gospel1 = new UICommand("Tools_Gospel");
			this.Tools_Compare1 = new UICommand("Tools_Compare");
			this.Tools_Email1 = new UICommand("Tools_Email");
			this.Tools_InterFaith1 = new UICommand("Tools_InterFaith");
			this.Separator2 = new UICommand("Separator");
			this.Tools_Options1 = new UICommand("Tools_Options");
			this.Tools_Search = new UICommand("Tools_Search");
			this.Tools_Listen = new UICommand("Tools_Listen");
			this.Tools_Maps = new UICommand("Tools_Maps");
			this.Tools_Gospel = new UICommand("Tools_Gospel");
			this.Tools_Compare = new UICommand("Tools_Compare");
			this.Tools_Compare_From = new UICommand("Tools_Compare_From");
			this.Tools_Compare_To = new UICommand("Tools_Compare_To");
			this.Tools_Email = new UICommand("Tools_Email");
			this.Tools_Email_Chapter1 = new UICommand("Tools_Email_Chapter");
			this.Tools_Email_Reference1 = new UICommand("Tools_Email_Reference");
			this.Tools_Email_Commentary1 = new UICommand("Tools_Email_Commentary");
			this.Tools_Email_All1 = new UICommand("Tools_Email_All");
			this.Tools_Email_Chapter = new UICommand("Tools_Email_Chapter");
			this.Tools_Email_Reference = new UICommand("Tools_Email_Reference");
			this.Tools_Email_Commentary = new UICommand("Tools_Email_Commentary");
			this.Tools_Email_All = new UICommand("Tools_Email_All");
			this.Tools_InterFaith = new UICommand("Tools_InterFaith");
			this.Tools_Options = new UICommand("Tools_Options");
			this.Export = new UICommand("Export");
			this.Export_Word1 = new UICommand("Export_Word");
			this.Export_PDF1 = new UICommand("Export_PDF");
			this.Export_HTML1 = new UICommand("Export_HTML");
			this.Export_Word = new UICommand("Export_Word");
			this.Export_Word_Chapter1 = new UICommand("Export_Word_Chapter");
			this.Export_Word_Reference1 = new UICommand("Export_Word_Reference");
			this.Export_Word_Commentary1 = new UICommand("Export_Word_Commentary");
			this.Export_Word_SearchResult1 = new UICommand("Export_Word_SearchResult");
			this.Export_Word_Chapter = new UICommand("Export_Word_Chapter");
			this.Export_Word_Reference = new UICommand("Export_Word_Reference");
			this.Export_Word_Commentary = new UICommand("Export_Word_Commentary");
			this.Export_Word_SearchResult = new UICommand("Export_Word_SearchResult");
			this.Export_PDF = new UICommand("Export_PDF");
			this.Export_PDF_Chapter1 = new UICommand("Export_PDF_Chapter");
			this.Export_PDF_Reference1 = new UICommand("Export_PDF_Reference");
			this.Export_PDF_Commentary1 = new UICommand("Export_PDF_Commentary");
			this.Export_PDF_SearchResult1 = new UICommand("Export_PDF_SearchResult");
			this.Export_PDF_Chapter = new UICommand("Export_PDF_Chapter");
			this.Export_PDF_Reference = new UICommand("Export_PDF_Reference");
			this.Export_PDF_Commentary = new UICommand("Export_PDF_Commentary");
			this.Export_PDF_SearchResult = new UICommand("Export_PDF_SearchResult");
			this.Export_HTML = new UICommand("Export_HTML");
			this.Export_HTML_Chapter1 = new UICommand("Export_HTML_Chapter");
			this.Export_HTML_Reference1 = new UICommand("Export_HTML_Reference");
			this.Export_HTML_Commentary1 = new UICommand("Export_HTML_Commentary");
			this.Export_HTML_SearchResult1 = new UICommand("Export_HTML_SearchResult");
			this.Export_HTML_Chapter = new UICommand("Export_HTML_Chapter");
			this.Export_HTML_Reference = new UICommand("Export_HTML_Reference");
			this.Export_HTML_Commentary = new UICommand("Export_HTML_Commentary");
			this.Export_HTML_SearchResult = new UICommand("Export_HTML_SearchResult");
			this.DailyReading = new UICommand("DailyReading");
			this.DailyReading_Morning1 = new UICommand("DailyReading_Morning");
			this.DailyReading_Evening1 = new UICommand("DailyReading_Evening");
			this.DailyReading_Calendar1 = new UICommand("DailyReading_Calendar");
			this.DailyReading_Morning = new UICommand("DailyReading_Morning");
			this.DailyReading_Evening = new UICommand("DailyReading_Evening");
			this.DailyReading_Calendar = new UICommand("DailyReading_Calendar");
			this.AddBooks = new UICommand("AddBooks");
			this.AddBooks_AddBibles1 = new UICommand("AddBooks_AddBibles");
			this.AddBooks_NIV1 = new UICommand("AddBooks_NIV");
			this.AddBooks_Maps1 = new UICommand("AddBooks_Maps");
			this.AddBooks_FreeCD1 = new UICommand("AddBooks_FreeCD");
			this.Book_Library1 = new UICommand("Book_Library");
			this.Media1 = new UICommand("Media");
			this.Maps1 = new UICommand("Maps");
			this.AddBooks_AddBibles = new UICommand("AddBooks_AddBibles");
			this.AddBooks_NIV = new UICommand("AddBooks_NIV");
			this.AddBooks_Maps = new UICommand("AddBooks_Maps");
			this.AddBooks_FreeCD = new UICommand("AddBooks_FreeCD");
			this.Book_Library = new UICommand("Book_Library");
			this.Media = new UICommand("Media");
			this.Maps = new UICommand("Maps");
			this.Help = new UICommand("Help");
			this.Help_About1 = new UICommand("Help_About");
			this.Help_Report1 = new UICommand("Help_Report");
			this.Help_ScreenJPG1 = new UICommand("Help_ScreenJPG");
			this.Help_CheckUpdates1 = new UICommand("Help_CheckUpdates");
			this.Separator3 = new UICommand("Separator");
			this.Help_WebSite1 = new UICommand("Help_WebSite");
			this.Help_WebVersion1 = new UICommand("Help_WebVersion");
			this.Help_WhatOnCD1 = new UICommand("Help_WhatOnCD");
			this.Help_GetCD1 = new UICommand("Help_GetCD");
			this.Help_Copyright1 = new UICommand("Help_Copyright");
			this.Help_Videos1 = new UICommand("Help_Videos");
			this.HELP_DONATE1 = new UICommand("HELP_DONATE");
			this.Help_Facebook1 = new UICommand("Help_Facebook");
			this.Help_IPhone1 = new UICommand("Help_IPhone");
			this.Help_Android1 = new UICommand("Help_Android");
			this.Help_About = new UICommand("Help_About");
			this.Help_Report = new UICommand("Help_Report");
			this.Help_ScreenJPG = new UICommand("Help_ScreenJPG");
			this.Help_CheckUpdates = new UICommand("Help_CheckUpdates");
			this.Help_WebSite = new UICommand("Help_WebSite");
			this.Help_WebVersion = new UICommand("Help_WebVersion");
			this.Help_WhatOnCD = new UICommand("Help_WhatOnCD");
			this.Help_GetCD = new UICommand("Help_GetCD");
			this.Help_Copyright = new UICommand("Help_Copyright");
			this.Help_Videos = new UICommand("Help_Videos");
			this.HELP_DONATE = new UICommand("HELP_DONATE");
			this.Help_Facebook = new UICommand("Help_Facebook");
			this.Help_IPhone = new UICommand("Help_IPhone");
			this.Help_Android = new UICommand("Help_Android");
			this.Highlight = new UICommand("Highlight");
			this.Highlight0Color1 = new UICommand("Highlight0Color");
			this.Highlight1Color1 = new UICommand("Highlight1Color");
			this.Highlight2Color1 = new UICommand("Highlight2Color");
			this.Highlight3Color1 = new UICommand("Highlight3Color");
			this.Highlight4Color1 = new UICommand("Highlight4Color");
			this.Highlight5Color1 = new UICommand("Highlight5Color");
			this.Highlight6Color1 = new UICommand("Highlight6Color");
			this.Highlight7Color1 = new UICommand("Highlight7Color");
			this.Highlight8Color1 = new UICommand("Highlight8Color");
			this.Highlight9Color1 = new UICommand("Highlight9Color");
			this.Separator5 = new UICommand("Separator");
			this.HighlightClear1 = new UICommand("HighlightClear");
			this.Highlight0Color = new UICommand("Highlight0Color");
			this.Highlight1Color = new UICommand("Highlight1Color");
			this.Highlight2Color = new UICommand("Highlight2Color");
			this.Highlight3Color = new UICommand("Highlight3Color");
			this.Highlight4Color = new UICommand("Highlight4Color");
			this.Highlight5Color = new UICommand("Highlight5Color");
			this.Highlight6Color = new UICommand("Highlight6Color");
			this.Highlight7Color = new UICommand("Highlight7Color");
			this.Highlight8Color = new UICommand("Highlight8Color");
			this.Highlight9Color = new UICommand("Highlight9Color");
			this.HighlightClear = new UICommand("HighlightClear");
			this.HighlighOnContextMenu = new UICommand("HighlighOnContextMenu");
			this.IncreaseFont = new UICommand("IncreaseFont");
			this.DecreaseFont = new UICommand("DecreaseFont");
			this.GO_Book = new UICommand("GO_Book");
			this.GO_Chapter = new UICommand("GO_Chapter");
			this.GO_Verse = new UICommand("GO_Verse");
			this.GO_GO = new UICommand("GO_GO");
			this.cmRef = new UICommandManager(this.components);
			this.TopRebar2 = new UIRebar();
			this.cbRef = new UICommandBar();
			this.cboRef = new UICommand("Ref_Text");
			this.Ref_Search1 = new UICommand("Ref_Search");
			this.Ref_StrongSearch1 = new UICommand("Ref_StrongSearch");
			this.Ref_Print1 = new UICommand("Ref_Print");
			this.Ref_Email1 = new UICommand("Ref_Email");
			this.ctxRefMenu = new UIContextMenu();
			this.Copy1 = new UICommand("Ref_Copy");
			this.Ref_Copy_FORMATTED1 = new UICommand("Ref_Copy_FORMATTED");
			this.Ref_Search2 = new UICommand("Ref_Search");
			this.Ref_StrongSearch2 = new UICommand("Ref_StrongSearch");
			this.Ref_Print2 = new UICommand("Ref_Print");
			this.Ref_Email2 = new UICommand("Ref_Email");
			this.Yellow1 = new UICommand("Ref_Yellow");
			this.Separator8 = new UICommand("Separator");
			this.Ref_AddReferences1 = new UICommand("Ref_AddReferences");
			this.Ref_Text = new UICommand("Ref_Text");
			this.Ref_Search = new UICommand("Ref_Search");
			this.Ref_StrongSearch = new UICommand("Ref_StrongSearch");
			this.Ref_Print = new UICommand("Ref_Print");
			this.Ref_Email = new UICommand("Ref_Email");
			this.Copy = new UICommand("Ref_Copy");
			this.Ref_Copy_FORMATTED = new UICommand("Ref_Copy_FORMATTED");
			this.Yellow = new UICommand("Ref_Yellow");
			this.AddReferences = new UICommand("Ref_AddReferences");
			this.cmCom = new UICommandManager(this.components);
			this.TopRebar1 = new UIRebar();
			this.cbCom = new UICommandBar();
			this.Com_Notes1 = new UICommand("Com_Notes");
			this.Com_Search1 = new UICommand("Com_Search");
			this.Com_Print1 = new UICommand("Com_Print");
			this.Com_Email1 = new UICommand("Com_Email");
			this.ctxComMenu = new UIContextMenu();
			this.Com_Copy1 = new UICommand("Com_Copy");
			this.Com_Copy_FORMATTED1 = new UICommand("Com_Copy_FORMATTED");
			this.Com_Notes2 = new UICommand("Com_Notes");
			this.Com_Search2 = new UICommand("Com_Search");
			this.Com_Print2 = new UICommand("Com_Print");
			this.Com_Email2 = new UICommand("Com_Email");
			this.Com_Yellow1 = new UICommand("Com_Yellow");
			this.Separator9 = new UICommand("Separator");
			this.Com_AddCommentaries1 = new UICommand("Com_AddCommentaries");
			this.Com_Notes = new UICommand("Com_Notes");
			this.Com_Search = new UICommand("Com_Search");
			this.Com_Print = new UICommand("Com_Print");
			this.Com_Email = new UICommand("Com_Email");
			this.Com_Copy = new UICommand("Com_Copy");
			this.Com_Copy_FORMATTED = new UICommand("Com_Copy_FORMATTED");
			this.Com_Yellow = new UICommand("Com_Yellow");
			this.Com_AddCommentaries = new UICommand("Com_AddCommentaries");
			this.cmSearch = new UICommandManager(this.components);
			this.TopRebar3 = new UIRebar();
			this.cbSearch = new UICommandBar();
			this.cboSearch = new UICommand("Search_Text");
			this.Search_Simple1 = new UICommand("Search_Simple");
			this.Search_Power1 = new UICommand("Search_Power");
			this.Search_Print1 = new UICommand("Search_Print");
			this.Search_Email1 = new UICommand("Search_Email");
			this.Search_Clear1 = new UICommand("Search_Clear");
			this.ctxSearchMenu = new UIContextMenu();
			this.Search_Copy1 = new UICommand("Search_Copy");
			this.Search_Print2 = new UICommand("Search_Print");
			this.Search_Simple2 = new UICommand("Search_Simple");
			this.Search_Power2 = new UICommand("Search_Power");
			this.Search_Yellow1 = new UICommand("Search_Yellow");
			this.Search_Text = new UICommand("Search_Text");
			this.Search_Simple = new UICommand("Search_Simple");
			this.Search_Power = new UICommand("Search_Power");
			this.Search_Print = new UICommand("Search_Print");
			this.Search_Email = new UICommand("Search_Email");
			this.Search_Copy = new UICommand("Search_Copy");
			this.Search_Yellow = new UICommand("Search_Yellow");
			this.Search_Clear = new UICommand("Search_Clear");
			this.pmMainForm = new UIPanelManager(this.components);
			this.pgNavigate = new UIPanelGroup();
			this.plChapters = new UIPanel();
			this.plChaptersContainer = new UIPanelInnerContainer();
			this.plHistory = new UIPanel();
			this.plHistoryContainer = new UIPanelInnerContainer();
			this.pgRefCom = new UIPanelGroup();
			this.plRef = new UIPanel();
			this.plRefContainer = new UIPanelInnerContainer();
			this.plCom = new UIPanel();
			this.plComContainer = new UIPanelInnerContainer();
			this.plSearch = new UIPanel();
			this.plSearchContainer = new UIPanelInnerContainer();
			((System.ComponentModel.ISupportInitialize)(this.cmMainForm)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.rbTop)).BeginInit();
			this.rbTop.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.cbMainFormToolMenu)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.cbMainFormToolBar)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.cbGotoVerse)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ctxMainMenu)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.cmRef)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.TopRebar2)).BeginInit();
			this.TopRebar2.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.cbRef)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ctxRefMenu)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.cmCom)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.TopRebar1)).BeginInit();
			this.TopRebar1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.cbCom)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ctxComMenu)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.cmSearch)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.TopRebar3)).BeginInit();
			this.TopRebar3.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.cbSearch)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ctxSearchMenu)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pmMainForm)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pgNavigate)).BeginInit();
			this.pgNavigate.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.plChapters)).BeginInit();
			this.plChapters.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.plHistory)).BeginInit();
			this.plHistory.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.pgRefCom)).BeginInit();
			this.pgRefCom.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.plRef)).BeginInit();
			this.plRef.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.plCom)).BeginInit();
			this.plCom.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.plSearch)).BeginInit();
			this.plSearch.SuspendLayout();
			this.plChaptersContainer.SuspendLayout();
			this.plHistoryContainer.SuspendLayout();
			this.plRefContainer.SuspendLayout();
			this.plComContainer.SuspendLayout();
			this.plSearchContainer.SuspendLayout();
			this.SuspendLayout();
			// 
			// ilMainToolBar
			// 
			this.ilMainToolBar.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
			this.ilMainToolBar.ImageSize = new System.Drawing.Size(16, 16);
			this.ilMainToolBar.Images.AddRange(new System.Drawing.Image[] {
			((System.Drawing.Image)(resources.GetObject("Highlight0Color.Image"))),
			((System.Drawing.Image)(resources.GetObject("Highlight1Color.Image"))),
			((System.Drawing.Image)(resources.GetObject("Highlight2Color.Image"))),
			((System.Drawing.Image)(resources.GetObject("Highlight3Color.Image"))),
			((System.Drawing.Image)(resources.GetObject("Highlight4Color.Image"))),
			((System.Drawing.Image)(resources.GetObject("Highlight5Color.Image"))),
			((System.Drawing.Image)(resources.GetObject("Highlight6Color.Image"))),
			((System.Drawing.Image)(resources.GetObject("Highlight7Color.Image"))),
			((System.Drawing.Image)(resources.GetObject("Highlight8Color.Image"))),
			((System.Drawing.Image)(resources.GetObject("Highlight9Color.Image")))});
			// 
			// ilNavigate
			// 
			this.ilNavigate.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
			this.ilNavigate.ImageSize = new System.Drawing.Size(16, 16);
			this.ilNavigate.Images.AddRange(new System.Drawing.Image[] {
			((System.Drawing.Image)(resources.GetObject("ilNavigate.Book"))),
			((System.Drawing.Image)(resources.GetObject("ilNavigate.Chapter")))});
			// 
			// cmMainForm
			// 
			this.cmMainForm.CommandBars.AddRange(new UICommandBar[] {
			this.cbMainFormToolMenu,
			this.cbMainFormToolBar,
			this.cbGotoVerse});
			this.cmMainForm.Commands.AddRange(new UICommand[] {
			this.File,
			this.File_Print,
			this.File_Print_Chapter,
			this.File_Print_Reference,
			this.File_Print_Commentary,
			this.File_PrintPreview,
			this.File_PrintPreview_Chapter,
			this.File_PrintPreview_Reference,
			this.File_PrintPreview_Commentary,
			this.File_Print_Page_Setup,
			this.File_Exit,
			this.Edit,
			this.Edit_Copy,
			this.Edit_Copy_Formatted,
			this.Edit_Copy_Range,
			this.View,
			this.View_Links,
			this.View_Notes,
			this.Tools,
			this.Tools_Search,
			this.Tools_Listen,
			this.Tools_Maps,
			this.Tools_Gospel,
			this.Tools_Compare,
			this.Tools_Compare_From,
			this.Tools_Compare_To,
			this.Tools_Email,
			this.Tools_Email_Chapter,
			this.Tools_Email_Reference,
			this.Tools_Email_Commentary,
			this.Tools_Email_All,
			this.Tools_InterFaith,
			this.Tools_Options,
			this.Export,
			this.Export_Word,
			this.Export_Word_Chapter,
			this.Export_Word_Reference,
			this.Export_Word_Commentary,
			this.Export_Word_SearchResult,
			this.Export_PDF,
			this.Export_PDF_Chapter,
			this.Export_PDF_Reference,
			this.Export_PDF_Commentary,
			this.Export_PDF_SearchResult,
			this.Export_HTML,
			this.Export_HTML_Chapter,
			this.Export_HTML_Reference,
			this.Export_HTML_Commentary,
			this.Export_HTML_SearchResult,
			this.DailyReading,
			this.DailyReading_Morning,
			this.DailyReading_Evening,
			this.DailyReading_Calendar,
			this.AddBooks,
			this.AddBooks_AddBibles,
			this.AddBooks_NIV,
			this.AddBooks_Maps,
			this.AddBooks_FreeCD,
			this.Book_Library,
			this.Media,
			this.Maps,
			this.Help,
			this.Help_About,
			this.Help_Report,
			this.Help_ScreenJPG,
			this.Help_CheckUpdates,
			this.Help_WebSite,
			this.Help_WebVersion,
			this.Help_WhatOnCD,
			this.Help_GetCD,
			this.Help_Copyright,
			this.Help_Videos,
			this.HELP_DONATE,
			this.Help_Facebook,
			this.Help_IPhone,
			this.Help_Android,
			this.Highlight,
			this.Highlight0Color,
			this.Highlight1Color,
			this.Highlight2Color,
			this.Highlight3Color,
			this.Highlight4Color,
			this.Highlight5Color,
			this.Highlight6Color,
			this.Highlight7Color,
			this.Highlight8Color,
			this.Highlight9Color,
			this.HighlightClear,
			this.HighlighOnContextMenu,
			this.IncreaseFont,
			this.DecreaseFont,
			this.GO_Book,
			this.GO_Chapter,
			this.GO_Verse,
			this.GO_GO});
			this.cmMainForm.ContainerControl = this;
			this.cmMainForm.ContextMenus.AddRange(new UIContextMenu[] {
			this.ctxMainMenu});
			this.cmMainForm.Id = new System.Guid("5d1e0b7c-2f43-4a8e-9c61-0e4f6a7b8c01");
			this.cmMainForm.ImageList = this.ilMainToolBar;
			this.cmMainForm.TopRebar = this.rbTop;
			this.cmMainForm.CommandClick += new CommandEventHandler(this.cbMainForm_CommandClick);
			// 
			// rbTop
			// 
			this.rbTop.CommandBars.AddRange(new UICommandBar[] {
			this.cbMainFormToolMenu,
			this.cbMainFormToolBar,
			this.cbGotoVerse});
			this.rbTop.CommandManager = this.cmMainForm;
			this.rbTop.Dock = System.Windows.Forms.DockStyle.Top;
			this.rbTop.Name = "rbTop";
			// 
			// cbMainFormToolMenu
			// 
			this.cbMainFormToolMenu.CommandBarType = CommandBarType.Menu;
			this.cbMainFormToolMenu.CommandManager = this.cmMainForm;
			this.cbMainFormToolMenu.Commands.AddRange(new UICommand[] {
			this.File1,
			this.Edit1,
			this.View1,
			this.Tools1,
			this.Export1,
			this.DailyReading1,
			this.AddBooks1,
			this.Help1});
			this.cbMainFormToolMenu.Key = "MainMenu";
			this.cbMainFormToolMenu.Name = "cbMainFormToolMenu";
			this.cbMainFormToolMenu.RowIndex = 0;
			this.cbMainFormToolMenu.Text = "Menu";
			// 
			// cbMainFormToolBar
			// 
			this.cbMainFormToolBar.CommandManager = this.cmMainForm;
			this.cbMainFormToolBar.Commands.AddRange(new UICommand[] {
			this.Tools_Search2,
			this.Edit_Copy2,
			this.View_Notes2,
			this.Tools_Email_Chapter2,
			this.Tools_Listen2,
			this.Tools_Maps2,
			this.Separator4,
			this.Tools_Compare2,
			this.Tools_Gospel2,
			this.View_Links2,
			this.Separator6,
			this.Highlight1,
			this.IncreaseFont1,
			this.DecreaseFont1,
			this.Tools_Options2,
			this.Separator7,
			this.Help_Videos2,
			this.Help_ScreenJPG2,
			this.Help_Facebook2,
			this.Help_IPhone2,
			this.Book_Library2});
			this.cbMainFormToolBar.Key = "MainToolBar";
			this.cbMainFormToolBar.Name = "cbMainFormToolBar";
			this.cbMainFormToolBar.RowIndex = 1;
			this.cbMainFormToolBar.Text = "Tool Bar";
			// 
			// cbGotoVerse
			// 
			this.cbGotoVerse.CommandManager = this.cmMainForm;
			this.cbGotoVerse.Commands.AddRange(new UICommand[] {
			this.GO_Book1,
			this.GO_Chapter1,
			this.GO_Verse1,
			this.GO_GO1,
			this.Separator10,
			this.Tools_Compare_From1,
			this.Tools_Compare_To1});
			this.cbGotoVerse.Key = "GotoVerse";
			this.cbGotoVerse.Name = "cbGotoVerse";
			this.cbGotoVerse.RowIndex = 2;
			this.cbGotoVerse.Text = "Go To";
			// 
			// ctxMainMenu
			// 
			this.ctxMainMenu.Commands.AddRange(new UICommand[] {
			this.Edit_Copy3,
			this.Edit_Copy_Formatted2,
			this.Edit_Copy_Range2,
			this.Separator11,
			this.HighlighOnContextMenu1,
			this.Tools_Search3,
			this.File_Print_Chapter2,
			this.Tools_Compare3,
			this.View_Links3,
			this.Tools_Listen3});
			this.ctxMainMenu.Key = "ctxMainMenu";
			// 
			// File
			// 
			this.File.Commands.AddRange(new UICommand[] {
			this.File_Print1,
			this.File_PrintPreview1,
			this.File_Print_Page_Setup1,
			this.Separator1,
			this.File_Exit1});
			this.File.Name = "File";
			this.File.Text = "File";
			// 
			// File_Print
			// 
			this.File_Print.Commands.AddRange(new UICommand[] {
			this.File_Print_Chapter1,
			this.File_Print_Reference1,
			this.File_Print_Commentary1});
			this.File_Print.Name = "File_Print";
			this.File_Print.Text = "Print";
			// 
			// File_Print_Chapter
			// 
			this.File_Print_Chapter.Name = "File_Print_Chapter";
			this.File_Print_Chapter.Text = "Chapter";
			this.File_Print_Chapter.ToolTipText = "Print the chapter";
			// 
			// File_Print_Reference
			// 
			this.File_Print_Reference.Name = "File_Print_Reference";
			this.File_Print_Reference.Text = "Reference";
			this.File_Print_Reference.ToolTipText = "Print the reference";
			// 
			// File_Print_Commentary
			// 
			this.File_Print_Commentary.Name = "File_Print_Commentary";
			this.File_Print_Commentary.Text = "Commentary";
			this.File_Print_Commentary.ToolTipText = "Print the commentary";
			// 
			// File_PrintPreview
			// 
			this.File_PrintPreview.Commands.AddRange(new UICommand[] {
			this.File_PrintPreview_Chapter1,
			this.File_PrintPreview_Reference1,
			this.File_PrintPreview_Commentary1});
			this.File_PrintPreview.Name = "File_PrintPreview";
			this.File_PrintPreview.Text = "Print Preview";
			// 
			// File_PrintPreview_Chapter
			// 
			this.File_PrintPreview_Chapter.Name = "File_PrintPreview_Chapter";
			this.File_PrintPreview_Chapter.Text = "Chapter";
			// 
			// File_PrintPreview_Reference
			// 
			this.File_PrintPreview_Reference.Name = "File_PrintPreview_Reference";
			this.File_PrintPreview_Reference.Text = "Reference";
			// 
			// File_PrintPreview_Commentary
			// 
			this.File_PrintPreview_Commentary.Name = "File_PrintPreview_Commentary";
			this.File_PrintPreview_Commentary.Text = "Commentary";
			// 
			// File_Print_Page_Setup
			// 
			this.File_Print_Page_Setup.Name = "File_Print_Page_Setup";
			this.File_Print_Page_Setup.Text = "Page Setup...";
			// 
			// File_Exit
			// 
			this.File_Exit.Name = "File_Exit";
			this.File_Exit.Text = "Exit";
			// 
			// Edit
			// 
			this.Edit.Commands.AddRange(new UICommand[] {
			this.Edit_Copy1,
			this.Edit_Copy_Formatted1,
			this.Edit_Copy_Range1});
			this.Edit.Name = "Edit";
			this.Edit.Text = "Edit";
			// 
			// Edit_Copy
			// 
			this.Edit_Copy.Name = "Edit_Copy";
			this.Edit_Copy.Text = "Copy";
			this.Edit_Copy.ToolTipText = "Copy the selected text";
			// 
			// Edit_Copy_Formatted
			// 
			this.Edit_Copy_Formatted.Name = "Edit_Copy_Formatted";
			this.Edit_Copy_Formatted.Text = "Copy Formatted";
			this.Edit_Copy_Formatted.ToolTipText = "Copy the selected text with its formatting";
			// 
			// Edit_Copy_Range
			// 
			this.Edit_Copy_Range.Name = "Edit_Copy_Range";
			this.Edit_Copy_Range.Text = "Copy Verses...";
			this.Edit_Copy_Range.ToolTipText = "Copy a range of verses";
			// 
			// View
			// 
			this.View.Commands.AddRange(new UICommand[] {
			this.View_Links1,
			this.View_Notes1});
			this.View.Name = "View";
			this.View.Text = "View";
			// 
			// View_Links
			// 
			this.View_Links.Name = "View_Links";
			this.View_Links.Text = "Reference Links";
			this.View_Links.ToolTipText = "Show or hide the reference links under the verses";
			// 
			// View_Notes
			// 
			this.View_Notes.Name = "View_Notes";
			this.View_Notes.Text = "Notes";
			this.View_Notes.ToolTipText = "Your notes on this chapter";
			// 
			// Tools
			// 
			this.Tools.Commands.AddRange(new UICommand[] {
			this.Tools_Search1,
			this.Tools_Listen1,
			this.Tools_Maps1,
			this.Tools_Gospel1,
			this.Tools_Compare1,
			this.Tools_Email1,
			this.Tools_InterFaith1,
			this.Separator2,
			this.Tools_Options1});
			this.Tools.Name = "Tools";
			this.Tools.Text = "Tools";
			// 
			// Tools_Search
			// 
			this.Tools_Search.Name = "Tools_Search";
			this.Tools_Search.Text = "Search";
			this.Tools_Search.ToolTipText = "Search the Bibles, references and commentaries";
			// 
			// Tools_Listen
			// 
			this.Tools_Listen.Name = "Tools_Listen";
			this.Tools_Listen.Text = "Listen";
			this.Tools_Listen.ToolTipText = "Listen to this chapter";
			// 
			// Tools_Maps
			// 
			this.Tools_Maps.Name = "Tools_Maps";
			this.Tools_Maps.Text = "Maps";
			this.Tools_Maps.ToolTipText = "Bible maps";
			// 
			// Tools_Gospel
			// 
			this.Tools_Gospel.Name = "Tools_Gospel";
			this.Tools_Gospel.Text = "Gospel Stories";
			this.Tools_Gospel.ToolTipText = "Compare a story in the four gospels";
			// 
			// Tools_Compare
			// 
			this.Tools_Compare.Name = "Tools_Compare";
			this.Tools_Compare.Text = "Compare";
			this.Tools_Compare.ToolTipText = "Compare two Bibles side by side (on/off)";
			// 
			// Tools_Compare_From
			// 
			this.Tools_Compare_From.CommandType = CommandType.ComboBoxCommand;
			this.Tools_Compare_From.ControlWidth = 70;
			this.Tools_Compare_From.Name = "Tools_Compare_From";
			this.Tools_Compare_From.Text = "Compare";
			this.Tools_Compare_From.ToolTipText = "Compare this Bible...";
			// 
			// Tools_Compare_To
			// 
			this.Tools_Compare_To.CommandType = CommandType.ComboBoxCommand;
			this.Tools_Compare_To.ControlWidth = 70;
			this.Tools_Compare_To.Name = "Tools_Compare_To";
			this.Tools_Compare_To.Text = "With";
			this.Tools_Compare_To.ToolTipText = "...with this Bible";
			// 
			// Tools_Email
			// 
			this.Tools_Email.Commands.AddRange(new UICommand[] {
			this.Tools_Email_Chapter1,
			this.Tools_Email_Reference1,
			this.Tools_Email_Commentary1,
			this.Tools_Email_All1});
			this.Tools_Email.Name = "Tools_Email";
			this.Tools_Email.Text = "Email";
			// 
			// Tools_Email_Chapter
			// 
			this.Tools_Email_Chapter.Name = "Tools_Email_Chapter";
			this.Tools_Email_Chapter.Text = "Chapter";
			this.Tools_Email_Chapter.ToolTipText = "Email the chapter";
			// 
			// Tools_Email_Reference
			// 
			this.Tools_Email_Reference.Name = "Tools_Email_Reference";
			this.Tools_Email_Reference.Text = "Reference";
			this.Tools_Email_Reference.ToolTipText = "Email the reference";
			// 
			// Tools_Email_Commentary
			// 
			this.Tools_Email_Commentary.Name = "Tools_Email_Commentary";
			this.Tools_Email_Commentary.Text = "Commentary";
			this.Tools_Email_Commentary.ToolTipText = "Email the commentary";
			// 
			// Tools_Email_All
			// 
			this.Tools_Email_All.Name = "Tools_Email_All";
			this.Tools_Email_All.Text = "All Three";
			this.Tools_Email_All.ToolTipText = "Email the chapter, reference and commentary";
			// 
			// Tools_InterFaith
			// 
			this.Tools_InterFaith.Name = "Tools_InterFaith";
			this.Tools_InterFaith.Text = "InterFaith";
			// 
			// Tools_Options
			// 
			this.Tools_Options.Name = "Tools_Options";
			this.Tools_Options.Text = "Options...";
			this.Tools_Options.ToolTipText = "Options";
			// 
			// Export
			// 
			this.Export.Commands.AddRange(new UICommand[] {
			this.Export_Word1,
			this.Export_PDF1,
			this.Export_HTML1});
			this.Export.Name = "Export";
			this.Export.Text = "Export";
			// 
			// Export_Word
			// 
			this.Export_Word.Commands.AddRange(new UICommand[] {
			this.Export_Word_Chapter1,
			this.Export_Word_Reference1,
			this.Export_Word_Commentary1,
			this.Export_Word_SearchResult1});
			this.Export_Word.Name = "Export_Word";
			this.Export_Word.Text = "To Word";
			// 
			// Export_Word_Chapter
			// 
			this.Export_Word_Chapter.Name = "Export_Word_Chapter";
			this.Export_Word_Chapter.Text = "Chapter";
			// 
			// Export_Word_Reference
			// 
			this.Export_Word_Reference.Name = "Export_Word_Reference";
			this.Export_Word_Reference.Text = "Reference";
			// 
			// Export_Word_Commentary
			// 
			this.Export_Word_Commentary.Name = "Export_Word_Commentary";
			this.Export_Word_Commentary.Text = "Commentary";
			// 
			// Export_Word_SearchResult
			// 
			this.Export_Word_SearchResult.Name = "Export_Word_SearchResult";
			this.Export_Word_SearchResult.Text = "Search Result";
			// 
			// Export_PDF
			// 
			this.Export_PDF.Commands.AddRange(new UICommand[] {
			this.Export_PDF_Chapter1,
			this.Export_PDF_Reference1,
			this.Export_PDF_Commentary1,
			this.Export_PDF_SearchResult1});
			this.Export_PDF.Name = "Export_PDF";
			this.Export_PDF.Text = "To PDF";
			// 
			// Export_PDF_Chapter
			// 
			this.Export_PDF_Chapter.Name = "Export_PDF_Chapter";
			this.Export_PDF_Chapter.Text = "Chapter";
			// 
			// Export_PDF_Reference
			// 
			this.Export_PDF_Reference.Name = "Export_PDF_Reference";
			this.Export_PDF_Reference.Text = "Reference";
			// 
			// Export_PDF_Commentary
			// 
			this.Export_PDF_Commentary.Name = "Export_PDF_Commentary";
			this.Export_PDF_Commentary.Text = "Commentary";
			// 
			// Export_PDF_SearchResult
			// 
			this.Export_PDF_SearchResult.Name = "Export_PDF_SearchResult";
			this.Export_PDF_SearchResult.Text = "Search Result";
			// 
			// Export_HTML
			// 
			this.Export_HTML.Commands.AddRange(new UICommand[] {
			this.Export_HTML_Chapter1,
			this.Export_HTML_Reference1,
			this.Export_HTML_Commentary1,
			this.Export_HTML_SearchResult1});
			this.Export_HTML.Name = "Export_HTML";
			this.Export_HTML.Text = "To HTML File";
			// 
			// Export_HTML_Chapter
			// 
			this.Export_HTML_Chapter.Name = "Export_HTML_Chapter";
			this.Export_HTML_Chapter.Text = "Chapter";
			// 
			// Export_HTML_Reference
			// 
			this.Export_HTML_Reference.Name = "Export_HTML_Reference";
			this.Export_HTML_Reference.Text = "Reference";
			// 
			// Export_HTML_Commentary
			// 
			this.Export_HTML_Commentary.Name = "Export_HTML_Commentary";
			this.Export_HTML_Commentary.Text = "Commentary";
			// 
			// Export_HTML_SearchResult
			// 
			this.Export_HTML_SearchResult.Name = "Export_HTML_SearchResult";
			this.Export_HTML_SearchResult.Text = "Search Result";
			// 
			// DailyReading
			// 
			this.DailyReading.Commands.AddRange(new UICommand[] {
			this.DailyReading_Morning1,
			this.DailyReading_Evening1,
			this.DailyReading_Calendar1});
			this.DailyReading.Name = "DailyReading";
			this.DailyReading.Text = "Daily Reading";
			// 
			// DailyReading_Morning
			// 
			this.DailyReading_Morning.Name = "DailyReading_Morning";
			this.DailyReading_Morning.Text = "Morning Reading";
			this.DailyReading_Morning.ToolTipText = "Today's morning reading";
			// 
			// DailyReading_Evening
			// 
			this.DailyReading_Evening.Name = "DailyReading_Evening";
			this.DailyReading_Evening.Text = "Evening Reading";
			this.DailyReading_Evening.ToolTipText = "Today's evening reading";
			// 
			// DailyReading_Calendar
			// 
			this.DailyReading_Calendar.Name = "DailyReading_Calendar";
			this.DailyReading_Calendar.Text = "Choose a Date...";
			this.DailyReading_Calendar.ToolTipText = "The reading of another day";
			// 
			// AddBooks
			// 
			this.AddBooks.Commands.AddRange(new UICommand[] {
			this.AddBooks_AddBibles1,
			this.AddBooks_NIV1,
			this.AddBooks_Maps1,
			this.AddBooks_FreeCD1,
			this.Book_Library1,
			this.Media1,
			this.Maps1});
			this.AddBooks.Name = "AddBooks";
			this.AddBooks.Text = "Add Books";
			// 
			// AddBooks_AddBibles
			// 
			this.AddBooks_AddBibles.Name = "AddBooks_AddBibles";
			this.AddBooks_AddBibles.Text = "Add Bibles and Books from CD...";
			// 
			// AddBooks_NIV
			// 
			this.AddBooks_NIV.Name = "AddBooks_NIV";
			this.AddBooks_NIV.Text = "Premium Resources";
			// 
			// AddBooks_Maps
			// 
			this.AddBooks_Maps.Name = "AddBooks_Maps";
			this.AddBooks_Maps.Text = "Add Maps from CD";
			// 
			// AddBooks_FreeCD
			// 
			this.AddBooks_FreeCD.Name = "AddBooks_FreeCD";
			this.AddBooks_FreeCD.Text = "Get the Free CD";
			// 
			// Book_Library
			// 
			this.Book_Library.Name = "Book_Library";
			this.Book_Library.Text = "Book Library";
			this.Book_Library.ToolTipText = "45 Christian books";
			// 
			// Media
			// 
			this.Media.Name = "Media";
			this.Media.Text = "Bible Study Media";
			// 
			// Maps
			// 
			this.Maps.Name = "Maps";
			this.Maps.Text = "Bible Maps";
			// 
			// Help
			// 
			this.Help.Commands.AddRange(new UICommand[] {
			this.Help_About1,
			this.Help_Report1,
			this.Help_ScreenJPG1,
			this.Help_CheckUpdates1,
			this.Separator3,
			this.Help_WebSite1,
			this.Help_WebVersion1,
			this.Help_WhatOnCD1,
			this.Help_GetCD1,
			this.Help_Copyright1,
			this.Help_Videos1,
			this.HELP_DONATE1,
			this.Help_Facebook1,
			this.Help_IPhone1,
			this.Help_Android1});
			this.Help.Name = "Help";
			this.Help.Text = "Help";
			// 
			// Help_About
			// 
			this.Help_About.Name = "Help_About";
			this.Help_About.Text = "About";
			// 
			// Help_Report
			// 
			this.Help_Report.Name = "Help_Report";
			this.Help_Report.Text = "Report a Problem";
			this.Help_Report.ToolTipText = "Take a picture of the screen and e-mail support";
			// 
			// Help_ScreenJPG
			// 
			this.Help_ScreenJPG.Name = "Help_ScreenJPG";
			this.Help_ScreenJPG.Text = "Screen Picture";
			this.Help_ScreenJPG.ToolTipText = "Save a picture of the screen and open it";
			// 
			// Help_CheckUpdates
			// 
			this.Help_CheckUpdates.Name = "Help_CheckUpdates";
			this.Help_CheckUpdates.Text = "Check for Updates...";
			// 
			// Help_WebSite
			// 
			this.Help_WebSite.Name = "Help_WebSite";
			this.Help_WebSite.Text = "Web Site";
			// 
			// Help_WebVersion
			// 
			this.Help_WebVersion.Name = "Help_WebVersion";
			this.Help_WebVersion.Text = "Web Version";
			// 
			// Help_WhatOnCD
			// 
			this.Help_WhatOnCD.Name = "Help_WhatOnCD";
			this.Help_WhatOnCD.Text = "What's on the CD";
			// 
			// Help_GetCD
			// 
			this.Help_GetCD.Name = "Help_GetCD";
			this.Help_GetCD.Text = "Get the CD";
			// 
			// Help_Copyright
			// 
			this.Help_Copyright.Name = "Help_Copyright";
			this.Help_Copyright.Text = "Copyright";
			// 
			// Help_Videos
			// 
			this.Help_Videos.Name = "Help_Videos";
			this.Help_Videos.Text = "Help Videos";
			// 
			// HELP_DONATE
			// 
			this.HELP_DONATE.Name = "HELP_DONATE";
			this.HELP_DONATE.Text = "Donate";
			// 
			// Help_Facebook
			// 
			this.Help_Facebook.Name = "Help_Facebook";
			this.Help_Facebook.Text = "Facebook";
			// 
			// Help_IPhone
			// 
			this.Help_IPhone.Name = "Help_IPhone";
			this.Help_IPhone.Text = "iPhone";
			// 
			// Help_Android
			// 
			this.Help_Android.Name = "Help_Android";
			this.Help_Android.Text = "Android";
			// 
			// Highlight
			// 
			this.Highlight.Commands.AddRange(new UICommand[] {
			this.Highlight0Color1,
			this.Highlight1Color1,
			this.Highlight2Color1,
			this.Highlight3Color1,
			this.Highlight4Color1,
			this.Highlight5Color1,
			this.Highlight6Color1,
			this.Highlight7Color1,
			this.Highlight8Color1,
			this.Highlight9Color1,
			this.Separator5,
			this.HighlightClear1});
			this.Highlight.ImageIndex = 0;
			this.Highlight.Name = "Highlight";
			this.Highlight.Text = "Highlight";
			this.Highlight.ToolTipText = "Highlight the selected text (the arrow chooses the colour)";
			// 
			// Highlight0Color
			// 
			this.Highlight0Color.ImageIndex = 0;
			this.Highlight0Color.Name = "Highlight0Color";
			this.Highlight0Color.Text = "Yellow";
			// 
			// Highlight1Color
			// 
			this.Highlight1Color.ImageIndex = 1;
			this.Highlight1Color.Name = "Highlight1Color";
			this.Highlight1Color.Text = "Green";
			// 
			// Highlight2Color
			// 
			this.Highlight2Color.ImageIndex = 2;
			this.Highlight2Color.Name = "Highlight2Color";
			this.Highlight2Color.Text = "Cyan";
			// 
			// Highlight3Color
			// 
			this.Highlight3Color.ImageIndex = 3;
			this.Highlight3Color.Name = "Highlight3Color";
			this.Highlight3Color.Text = "Magenta";
			// 
			// Highlight4Color
			// 
			this.Highlight4Color.ImageIndex = 4;
			this.Highlight4Color.Name = "Highlight4Color";
			this.Highlight4Color.Text = "Orange";
			// 
			// Highlight5Color
			// 
			this.Highlight5Color.ImageIndex = 5;
			this.Highlight5Color.Name = "Highlight5Color";
			this.Highlight5Color.Text = "Pink";
			// 
			// Highlight6Color
			// 
			this.Highlight6Color.ImageIndex = 6;
			this.Highlight6Color.Name = "Highlight6Color";
			this.Highlight6Color.Text = "Lavender";
			// 
			// Highlight7Color
			// 
			this.Highlight7Color.ImageIndex = 7;
			this.Highlight7Color.Name = "Highlight7Color";
			this.Highlight7Color.Text = "Grey";
			// 
			// Highlight8Color
			// 
			this.Highlight8Color.ImageIndex = 8;
			this.Highlight8Color.Name = "Highlight8Color";
			this.Highlight8Color.Text = "Light Green";
			// 
			// Highlight9Color
			// 
			this.Highlight9Color.ImageIndex = 9;
			this.Highlight9Color.Name = "Highlight9Color";
			this.Highlight9Color.Text = "Light Orange";
			// 
			// HighlightClear
			// 
			this.HighlightClear.Name = "HighlightClear";
			this.HighlightClear.Text = "Clear Highlights";
			this.HighlightClear.ToolTipText = "Clear the highlights in this chapter";
			// 
			// HighlighOnContextMenu
			// 
			this.HighlighOnContextMenu.ImageIndex = 0;
			this.HighlighOnContextMenu.Name = "HighlighOnContextMenu";
			this.HighlighOnContextMenu.Text = "Highlight";
			this.HighlighOnContextMenu.ToolTipText = "Highlight the selected text";
			// 
			// IncreaseFont
			// 
			this.IncreaseFont.Name = "IncreaseFont";
			this.IncreaseFont.Text = "Larger Font";
			// 
			// DecreaseFont
			// 
			this.DecreaseFont.Name = "DecreaseFont";
			this.DecreaseFont.Text = "Smaller Font";
			// 
			// GO_Book
			// 
			this.GO_Book.CommandType = CommandType.ComboBoxCommand;
			this.GO_Book.ControlWidth = 110;
			this.GO_Book.Name = "GO_Book";
			this.GO_Book.Text = "Book";
			this.GO_Book.ToolTipText = "Book";
			// 
			// GO_Chapter
			// 
			this.GO_Chapter.CommandType = CommandType.TextBoxCommand;
			this.GO_Chapter.ControlWidth = 35;
			this.GO_Chapter.Name = "GO_Chapter";
			this.GO_Chapter.Text = "Chapter";
			this.GO_Chapter.ToolTipText = "Chapter";
			// 
			// GO_Verse
			// 
			this.GO_Verse.CommandType = CommandType.TextBoxCommand;
			this.GO_Verse.ControlWidth = 35;
			this.GO_Verse.Name = "GO_Verse";
			this.GO_Verse.Text = "Verse";
			this.GO_Verse.ToolTipText = "Verse";
			// 
			// GO_GO
			// 
			this.GO_GO.Name = "GO_GO";
			this.GO_GO.Text = "Go";
			this.GO_GO.ToolTipText = "Go to this book, chapter and verse";
			// 
			// cmRef
			// 
			this.cmRef.CommandBars.AddRange(new UICommandBar[] {
			this.cbRef});
			this.cmRef.Commands.AddRange(new UICommand[] {
			this.Ref_Text,
			this.Ref_Search,
			this.Ref_StrongSearch,
			this.Ref_Print,
			this.Ref_Email,
			this.Copy,
			this.Ref_Copy_FORMATTED,
			this.Yellow,
			this.AddReferences});
			this.cmRef.ContainerControl = this.plRefContainer;
			this.cmRef.ContextMenus.AddRange(new UIContextMenu[] {
			this.ctxRefMenu});
			this.cmRef.Id = new System.Guid("5d1e0b7c-2f43-4a8e-9c61-0e4f6a7b8c02");
			this.cmRef.TopRebar = this.TopRebar2;
			this.cmRef.CommandClick += new CommandEventHandler(this.cbRef_CommandClick);
			// 
			// TopRebar2
			// 
			this.TopRebar2.CommandBars.AddRange(new UICommandBar[] {
			this.cbRef});
			this.TopRebar2.CommandManager = this.cmRef;
			this.TopRebar2.Dock = System.Windows.Forms.DockStyle.Top;
			this.TopRebar2.Name = "TopRebar2";
			// 
			// cbRef
			// 
			this.cbRef.CommandManager = this.cmRef;
			this.cbRef.Commands.AddRange(new UICommand[] {
			this.cboRef,
			this.Ref_Search1,
			this.Ref_StrongSearch1,
			this.Ref_Print1,
			this.Ref_Email1});
			this.cbRef.Key = "Ref";
			this.cbRef.Name = "cbRef";
			this.cbRef.RowIndex = 0;
			this.cbRef.Text = "References";
			// 
			// ctxRefMenu
			// 
			this.ctxRefMenu.Commands.AddRange(new UICommand[] {
			this.Copy1,
			this.Ref_Copy_FORMATTED1,
			this.Ref_Search2,
			this.Ref_StrongSearch2,
			this.Ref_Print2,
			this.Ref_Email2,
			this.Yellow1,
			this.Separator8,
			this.Ref_AddReferences1});
			this.ctxRefMenu.Key = "ctxRefMenu";
			// 
			// Ref_Text
			// 
			this.Ref_Text.CommandType = CommandType.ComboBoxCommand;
			this.Ref_Text.ControlWidth = 110;
			this.Ref_Text.Name = "Ref_Text";
			this.Ref_Text.Text = "Names";
			this.Ref_Text.ToolTipText = "The names in this reference";
			// 
			// Ref_Search
			// 
			this.Ref_Search.Name = "Ref_Search";
			this.Ref_Search.Text = "Search";
			this.Ref_Search.ToolTipText = "Search the references";
			// 
			// Ref_StrongSearch
			// 
			this.Ref_StrongSearch.Name = "Ref_StrongSearch";
			this.Ref_StrongSearch.Text = "Strong's";
			this.Ref_StrongSearch.ToolTipText = "Search Strong's";
			// 
			// Ref_Print
			// 
			this.Ref_Print.Name = "Ref_Print";
			this.Ref_Print.Text = "Print";
			// 
			// Ref_Email
			// 
			this.Ref_Email.Name = "Ref_Email";
			this.Ref_Email.Text = "Email";
			// 
			// Copy
			// 
			this.Copy.Name = "Copy";
			this.Copy.Text = "Copy";
			// 
			// Ref_Copy_FORMATTED
			// 
			this.Ref_Copy_FORMATTED.Name = "Ref_Copy_FORMATTED";
			this.Ref_Copy_FORMATTED.Text = "Copy Formatted";
			// 
			// Yellow
			// 
			this.Yellow.Name = "Yellow";
			this.Yellow.Text = "Verse Pop-ups";
			this.Yellow.ToolTipText = "Show a verse in a yellow pop-up (on/off)";
			// 
			// AddReferences
			// 
			this.AddReferences.Name = "AddReferences";
			this.AddReferences.Text = "Add References...";
			// 
			// cmCom
			// 
			this.cmCom.CommandBars.AddRange(new UICommandBar[] {
			this.cbCom});
			this.cmCom.Commands.AddRange(new UICommand[] {
			this.Com_Notes,
			this.Com_Search,
			this.Com_Print,
			this.Com_Email,
			this.Com_Copy,
			this.Com_Copy_FORMATTED,
			this.Com_Yellow,
			this.Com_AddCommentaries});
			this.cmCom.ContainerControl = this.plComContainer;
			this.cmCom.ContextMenus.AddRange(new UIContextMenu[] {
			this.ctxComMenu});
			this.cmCom.Id = new System.Guid("5d1e0b7c-2f43-4a8e-9c61-0e4f6a7b8c03");
			this.cmCom.TopRebar = this.TopRebar1;
			this.cmCom.CommandClick += new CommandEventHandler(this.cbCom_CommandClick);
			// 
			// TopRebar1
			// 
			this.TopRebar1.CommandBars.AddRange(new UICommandBar[] {
			this.cbCom});
			this.TopRebar1.CommandManager = this.cmCom;
			this.TopRebar1.Dock = System.Windows.Forms.DockStyle.Top;
			this.TopRebar1.Name = "TopRebar1";
			// 
			// cbCom
			// 
			this.cbCom.CommandManager = this.cmCom;
			this.cbCom.Commands.AddRange(new UICommand[] {
			this.Com_Notes1,
			this.Com_Search1,
			this.Com_Print1,
			this.Com_Email1});
			this.cbCom.Key = "Com";
			this.cbCom.Name = "cbCom";
			this.cbCom.RowIndex = 0;
			this.cbCom.Text = "Commentaries";
			// 
			// ctxComMenu
			// 
			this.ctxComMenu.Commands.AddRange(new UICommand[] {
			this.Com_Copy1,
			this.Com_Copy_FORMATTED1,
			this.Com_Notes2,
			this.Com_Search2,
			this.Com_Print2,
			this.Com_Email2,
			this.Com_Yellow1,
			this.Separator9,
			this.Com_AddCommentaries1});
			this.ctxComMenu.Key = "ctxComMenu";
			// 
			// Com_Notes
			// 
			this.Com_Notes.Name = "Com_Notes";
			this.Com_Notes.Text = "Notes";
			this.Com_Notes.ToolTipText = "Your notes on this chapter";
			// 
			// Com_Search
			// 
			this.Com_Search.Name = "Com_Search";
			this.Com_Search.Text = "Search";
			this.Com_Search.ToolTipText = "Search the commentaries";
			// 
			// Com_Print
			// 
			this.Com_Print.Name = "Com_Print";
			this.Com_Print.Text = "Print";
			// 
			// Com_Email
			// 
			this.Com_Email.Name = "Com_Email";
			this.Com_Email.Text = "Email";
			// 
			// Com_Copy
			// 
			this.Com_Copy.Name = "Com_Copy";
			this.Com_Copy.Text = "Copy";
			// 
			// Com_Copy_FORMATTED
			// 
			this.Com_Copy_FORMATTED.Name = "Com_Copy_FORMATTED";
			this.Com_Copy_FORMATTED.Text = "Copy Formatted";
			// 
			// Com_Yellow
			// 
			this.Com_Yellow.Name = "Com_Yellow";
			this.Com_Yellow.Text = "Verse Pop-ups";
			this.Com_Yellow.ToolTipText = "Show a verse in a yellow pop-up (on/off)";
			// 
			// Com_AddCommentaries
			// 
			this.Com_AddCommentaries.Name = "Com_AddCommentaries";
			this.Com_AddCommentaries.Text = "Add Commentaries...";
			// 
			// cmSearch
			// 
			this.cmSearch.CommandBars.AddRange(new UICommandBar[] {
			this.cbSearch});
			this.cmSearch.Commands.AddRange(new UICommand[] {
			this.Search_Text,
			this.Search_Simple,
			this.Search_Power,
			this.Search_Print,
			this.Search_Email,
			this.Search_Copy,
			this.Search_Yellow,
			this.Search_Clear});
			this.cmSearch.ContainerControl = this.plSearchContainer;
			this.cmSearch.ContextMenus.AddRange(new UIContextMenu[] {
			this.ctxSearchMenu});
			this.cmSearch.Id = new System.Guid("5d1e0b7c-2f43-4a8e-9c61-0e4f6a7b8c04");
			this.cmSearch.TopRebar = this.TopRebar3;
			this.cmSearch.CommandClick += new CommandEventHandler(this.cbSearch_CommandClick);
			// 
			// TopRebar3
			// 
			this.TopRebar3.CommandBars.AddRange(new UICommandBar[] {
			this.cbSearch});
			this.TopRebar3.CommandManager = this.cmSearch;
			this.TopRebar3.Dock = System.Windows.Forms.DockStyle.Top;
			this.TopRebar3.Name = "TopRebar3";
			// 
			// cbSearch
			// 
			this.cbSearch.CommandManager = this.cmSearch;
			this.cbSearch.Commands.AddRange(new UICommand[] {
			this.cboSearch,
			this.Search_Simple1,
			this.Search_Power1,
			this.Search_Print1,
			this.Search_Email1,
			this.Search_Clear1});
			this.cbSearch.Key = "Search";
			this.cbSearch.Name = "cbSearch";
			this.cbSearch.RowIndex = 0;
			this.cbSearch.Text = "Search";
			// 
			// ctxSearchMenu
			// 
			this.ctxSearchMenu.Commands.AddRange(new UICommand[] {
			this.Search_Copy1,
			this.Search_Print2,
			this.Search_Simple2,
			this.Search_Power2,
			this.Search_Yellow1});
			this.ctxSearchMenu.Key = "ctxSearchMenu";
			// 
			// Search_Text
			// 
			this.Search_Text.CommandType = CommandType.ComboBoxCommand;
			this.Search_Text.ControlWidth = 200;
			this.Search_Text.Name = "Search_Text";
			this.Search_Text.Text = "Search for";
			this.Search_Text.ToolTipText = "Words to search for";
			// 
			// Search_Simple
			// 
			this.Search_Simple.Name = "Search_Simple";
			this.Search_Simple.Text = "Search";
			this.Search_Simple.ToolTipText = "Search the Bible for these words";
			// 
			// Search_Power
			// 
			this.Search_Power.Name = "Search_Power";
			this.Search_Power.Text = "Power Search...";
			// 
			// Search_Print
			// 
			this.Search_Print.Name = "Search_Print";
			this.Search_Print.Text = "Print";
			// 
			// Search_Email
			// 
			this.Search_Email.Name = "Search_Email";
			this.Search_Email.Text = "Email";
			// 
			// Search_Copy
			// 
			this.Search_Copy.Name = "Search_Copy";
			this.Search_Copy.Text = "Copy";
			// 
			// Search_Yellow
			// 
			this.Search_Yellow.Name = "Search_Yellow";
			this.Search_Yellow.Text = "Verse Pop-ups";
			this.Search_Yellow.ToolTipText = "Show a verse in a yellow pop-up (on/off)";
			// 
			// Search_Clear
			// 
			this.Search_Clear.Name = "Search_Clear";
			this.Search_Clear.Text = "Clear History";
			this.Search_Clear.ToolTipText = "Clear the search history";
			// 
			// File_Print1
			// 
			this.File_Print1.Name = "File_Print1";
			// 
			// File_PrintPreview1
			// 
			this.File_PrintPreview1.Name = "File_PrintPreview1";
			// 
			// File_Print_Page_Setup1
			// 
			this.File_Print_Page_Setup1.Name = "File_Print_Page_Setup1";
			// 
			// Separator1
			// 
			this.Separator1.CommandType = CommandType.Separator;
			this.Separator1.Name = "Separator1";
			// 
			// File_Exit1
			// 
			this.File_Exit1.Name = "File_Exit1";
			// 
			// File_Print_Chapter1
			// 
			this.File_Print_Chapter1.Name = "File_Print_Chapter1";
			// 
			// File_Print_Reference1
			// 
			this.File_Print_Reference1.Name = "File_Print_Reference1";
			// 
			// File_Print_Commentary1
			// 
			this.File_Print_Commentary1.Name = "File_Print_Commentary1";
			// 
			// File_PrintPreview_Chapter1
			// 
			this.File_PrintPreview_Chapter1.Name = "File_PrintPreview_Chapter1";
			// 
			// File_PrintPreview_Reference1
			// 
			this.File_PrintPreview_Reference1.Name = "File_PrintPreview_Reference1";
			// 
			// File_PrintPreview_Commentary1
			// 
			this.File_PrintPreview_Commentary1.Name = "File_PrintPreview_Commentary1";
			// 
			// Edit_Copy1
			// 
			this.Edit_Copy1.Name = "Edit_Copy1";
			// 
			// Edit_Copy_Formatted1
			// 
			this.Edit_Copy_Formatted1.Name = "Edit_Copy_Formatted1";
			// 
			// Edit_Copy_Range1
			// 
			this.Edit_Copy_Range1.Name = "Edit_Copy_Range1";
			// 
			// View_Links1
			// 
			this.View_Links1.Name = "View_Links1";
			// 
			// View_Notes1
			// 
			this.View_Notes1.Name = "View_Notes1";
			// 
			// Tools_Search1
			// 
			this.Tools_Search1.Name = "Tools_Search1";
			// 
			// Tools_Listen1
			// 
			this.Tools_Listen1.Name = "Tools_Listen1";
			// 
			// Tools_Maps1
			// 
			this.Tools_Maps1.Name = "Tools_Maps1";
			// 
			// Tools_Gospel1
			// 
			this.Tools_Gospel1.Name = "Tools_Gospel1";
			// 
			// Tools_Compare1
			// 
			this.Tools_Compare1.Name = "Tools_Compare1";
			// 
			// Tools_Email1
			// 
			this.Tools_Email1.Name = "Tools_Email1";
			// 
			// Tools_InterFaith1
			// 
			this.Tools_InterFaith1.Name = "Tools_InterFaith1";
			// 
			// Separator2
			// 
			this.Separator2.CommandType = CommandType.Separator;
			this.Separator2.Name = "Separator2";
			// 
			// Tools_Options1
			// 
			this.Tools_Options1.Name = "Tools_Options1";
			// 
			// Tools_Email_Chapter1
			// 
			this.Tools_Email_Chapter1.Name = "Tools_Email_Chapter1";
			// 
			// Tools_Email_Reference1
			// 
			this.Tools_Email_Reference1.Name = "Tools_Email_Reference1";
			// 
			// Tools_Email_Commentary1
			// 
			this.Tools_Email_Commentary1.Name = "Tools_Email_Commentary1";
			// 
			// Tools_Email_All1
			// 
			this.Tools_Email_All1.Name = "Tools_Email_All1";
			// 
			// Export_Word1
			// 
			this.Export_Word1.Name = "Export_Word1";
			// 
			// Export_PDF1
			// 
			this.Export_PDF1.Name = "Export_PDF1";
			// 
			// Export_HTML1
			// 
			this.Export_HTML1.Name = "Export_HTML1";
			// 
			// Export_Word_Chapter1
			// 
			this.Export_Word_Chapter1.Name = "Export_Word_Chapter1";
			// 
			// Export_Word_Reference1
			// 
			this.Export_Word_Reference1.Name = "Export_Word_Reference1";
			// 
			// Export_Word_Commentary1
			// 
			this.Export_Word_Commentary1.Name = "Export_Word_Commentary1";
			// 
			// Export_Word_SearchResult1
			// 
			this.Export_Word_SearchResult1.Name = "Export_Word_SearchResult1";
			// 
			// Export_PDF_Chapter1
			// 
			this.Export_PDF_Chapter1.Name = "Export_PDF_Chapter1";
			// 
			// Export_PDF_Reference1
			// 
			this.Export_PDF_Reference1.Name = "Export_PDF_Reference1";
			// 
			// Export_PDF_Commentary1
			// 
			this.Export_PDF_Commentary1.Name = "Export_PDF_Commentary1";
			// 
			// Export_PDF_SearchResult1
			// 
			this.Export_PDF_SearchResult1.Name = "Export_PDF_SearchResult1";
			// 
			// Export_HTML_Chapter1
			// 
			this.Export_HTML_Chapter1.Name = "Export_HTML_Chapter1";
			// 
			// Export_HTML_Reference1
			// 
			this.Export_HTML_Reference1.Name = "Export_HTML_Reference1";
			// 
			// Export_HTML_Commentary1
			// 
			this.Export_HTML_Commentary1.Name = "Export_HTML_Commentary1";
			// 
			// Export_HTML_SearchResult1
			// 
			this.Export_HTML_SearchResult1.Name = "Export_HTML_SearchResult1";
			// 
			// DailyReading_Morning1
			// 
			this.DailyReading_Morning1.Name = "DailyReading_Morning1";
			// 
			// DailyReading_Evening1
			// 
			this.DailyReading_Evening1.Name = "DailyReading_Evening1";
			// 
			// DailyReading_Calendar1
			// 
			this.DailyReading_Calendar1.Name = "DailyReading_Calendar1";
			// 
			// AddBooks_AddBibles1
			// 
			this.AddBooks_AddBibles1.Name = "AddBooks_AddBibles1";
			// 
			// AddBooks_NIV1
			// 
			this.AddBooks_NIV1.Name = "AddBooks_NIV1";
			// 
			// AddBooks_Maps1
			// 
			this.AddBooks_Maps1.Name = "AddBooks_Maps1";
			// 
			// AddBooks_FreeCD1
			// 
			this.AddBooks_FreeCD1.Name = "AddBooks_FreeCD1";
			// 
			// Book_Library1
			// 
			this.Book_Library1.Name = "Book_Library1";
			// 
			// Media1
			// 
			this.Media1.Name = "Media1";
			// 
			// Maps1
			// 
			this.Maps1.Name = "Maps1";
			// 
			// Help_About1
			// 
			this.Help_About1.Name = "Help_About1";
			// 
			// Help_Report1
			// 
			this.Help_Report1.Name = "Help_Report1";
			// 
			// Help_ScreenJPG1
			// 
			this.Help_ScreenJPG1.Name = "Help_ScreenJPG1";
			// 
			// Help_CheckUpdates1
			// 
			this.Help_CheckUpdates1.Name = "Help_CheckUpdates1";
			// 
			// Separator3
			// 
			this.Separator3.CommandType = CommandType.Separator;
			this.Separator3.Name = "Separator3";
			// 
			// Help_WebSite1
			// 
			this.Help_WebSite1.Name = "Help_WebSite1";
			// 
			// Help_WebVersion1
			// 
			this.Help_WebVersion1.Name = "Help_WebVersion1";
			// 
			// Help_WhatOnCD1
			// 
			this.Help_WhatOnCD1.Name = "Help_WhatOnCD1";
			// 
			// Help_GetCD1
			// 
			this.Help_GetCD1.Name = "Help_GetCD1";
			// 
			// Help_Copyright1
			// 
			this.Help_Copyright1.Name = "Help_Copyright1";
			// 
			// Help_Videos1
			// 
			this.Help_Videos1.Name = "Help_Videos1";
			// 
			// HELP_DONATE1
			// 
			this.HELP_DONATE1.Name = "HELP_DONATE1";
			// 
			// Help_Facebook1
			// 
			this.Help_Facebook1.Name = "Help_Facebook1";
			// 
			// Help_IPhone1
			// 
			this.Help_IPhone1.Name = "Help_IPhone1";
			// 
			// Help_Android1
			// 
			this.Help_Android1.Name = "Help_Android1";
			// 
			// Highlight0Color1
			// 
			this.Highlight0Color1.Name = "Highlight0Color1";
			// 
			// Highlight1Color1
			// 
			this.Highlight1Color1.Name = "Highlight1Color1";
			// 
			// Highlight2Color1
			// 
			this.Highlight2Color1.Name = "Highlight2Color1";
			// 
			// Highlight3Color1
			// 
			this.Highlight3Color1.Name = "Highlight3Color1";
			// 
			// Highlight4Color1
			// 
			this.Highlight4Color1.Name = "Highlight4Color1";
			// 
			// Highlight5Color1
			// 
			this.Highlight5Color1.Name = "Highlight5Color1";
			// 
			// Highlight6Color1
			// 
			this.Highlight6Color1.Name = "Highlight6Color1";
			// 
			// Highlight7Color1
			// 
			this.Highlight7Color1.Name = "Highlight7Color1";
			// 
			// Highlight8Color1
			// 
			this.Highlight8Color1.Name = "Highlight8Color1";
			// 
			// Highlight9Color1
			// 
			this.Highlight9Color1.Name = "Highlight9Color1";
			// 
			// Separator5
			// 
			this.Separator5.CommandType = CommandType.Separator;
			this.Separator5.Name = "Separator5";
			// 
			// HighlightClear1
			// 
			this.HighlightClear1.Name = "HighlightClear1";
			// 
			// File1
			// 
			this.File1.Name = "File1";
			// 
			// Edit1
			// 
			this.Edit1.Name = "Edit1";
			// 
			// View1
			// 
			this.View1.Name = "View1";
			// 
			// Tools1
			// 
			this.Tools1.Name = "Tools1";
			// 
			// Export1
			// 
			this.Export1.Name = "Export1";
			// 
			// DailyReading1
			// 
			this.DailyReading1.Name = "DailyReading1";
			// 
			// AddBooks1
			// 
			this.AddBooks1.Name = "AddBooks1";
			// 
			// Help1
			// 
			this.Help1.Name = "Help1";
			// 
			// Tools_Search2
			// 
			this.Tools_Search2.Name = "Tools_Search2";
			// 
			// Edit_Copy2
			// 
			this.Edit_Copy2.Name = "Edit_Copy2";
			// 
			// View_Notes2
			// 
			this.View_Notes2.Name = "View_Notes2";
			// 
			// Tools_Email_Chapter2
			// 
			this.Tools_Email_Chapter2.Name = "Tools_Email_Chapter2";
			this.Tools_Email_Chapter2.Text = "Email";
			// 
			// Tools_Listen2
			// 
			this.Tools_Listen2.Name = "Tools_Listen2";
			// 
			// Tools_Maps2
			// 
			this.Tools_Maps2.Name = "Tools_Maps2";
			// 
			// Separator4
			// 
			this.Separator4.CommandType = CommandType.Separator;
			this.Separator4.Name = "Separator4";
			// 
			// Tools_Compare2
			// 
			this.Tools_Compare2.Name = "Tools_Compare2";
			// 
			// Tools_Gospel2
			// 
			this.Tools_Gospel2.Name = "Tools_Gospel2";
			// 
			// View_Links2
			// 
			this.View_Links2.Name = "View_Links2";
			// 
			// Separator6
			// 
			this.Separator6.CommandType = CommandType.Separator;
			this.Separator6.Name = "Separator6";
			// 
			// Highlight1
			// 
			this.Highlight1.Name = "Highlight1";
			// 
			// IncreaseFont1
			// 
			this.IncreaseFont1.Name = "IncreaseFont1";
			// 
			// DecreaseFont1
			// 
			this.DecreaseFont1.Name = "DecreaseFont1";
			// 
			// Tools_Options2
			// 
			this.Tools_Options2.Name = "Tools_Options2";
			// 
			// Separator7
			// 
			this.Separator7.CommandType = CommandType.Separator;
			this.Separator7.Name = "Separator7";
			// 
			// Help_Videos2
			// 
			this.Help_Videos2.Name = "Help_Videos2";
			// 
			// Help_ScreenJPG2
			// 
			this.Help_ScreenJPG2.Name = "Help_ScreenJPG2";
			// 
			// Help_Facebook2
			// 
			this.Help_Facebook2.Name = "Help_Facebook2";
			// 
			// Help_IPhone2
			// 
			this.Help_IPhone2.Name = "Help_IPhone2";
			// 
			// Book_Library2
			// 
			this.Book_Library2.Name = "Book_Library2";
			// 
			// GO_Book1
			// 
			this.GO_Book1.Name = "GO_Book1";
			// 
			// GO_Chapter1
			// 
			this.GO_Chapter1.Name = "GO_Chapter1";
			// 
			// GO_Verse1
			// 
			this.GO_Verse1.Name = "GO_Verse1";
			// 
			// GO_GO1
			// 
			this.GO_GO1.Name = "GO_GO1";
			// 
			// Separator10
			// 
			this.Separator10.CommandType = CommandType.Separator;
			this.Separator10.Name = "Separator10";
			// 
			// Tools_Compare_From1
			// 
			this.Tools_Compare_From1.Name = "Tools_Compare_From1";
			// 
			// Tools_Compare_To1
			// 
			this.Tools_Compare_To1.Name = "Tools_Compare_To1";
			// 
			// cboRef
			// 
			this.cboRef.Name = "cboRef";
			// 
			// Ref_Search1
			// 
			this.Ref_Search1.Name = "Ref_Search1";
			// 
			// Ref_StrongSearch1
			// 
			this.Ref_StrongSearch1.Name = "Ref_StrongSearch1";
			// 
			// Ref_Print1
			// 
			this.Ref_Print1.Name = "Ref_Print1";
			// 
			// Ref_Email1
			// 
			this.Ref_Email1.Name = "Ref_Email1";
			// 
			// Com_Notes1
			// 
			this.Com_Notes1.Name = "Com_Notes1";
			// 
			// Com_Search1
			// 
			this.Com_Search1.Name = "Com_Search1";
			// 
			// Com_Print1
			// 
			this.Com_Print1.Name = "Com_Print1";
			// 
			// Com_Email1
			// 
			this.Com_Email1.Name = "Com_Email1";
			// 
			// cboSearch
			// 
			this.cboSearch.Name = "cboSearch";
			// 
			// Search_Simple1
			// 
			this.Search_Simple1.Name = "Search_Simple1";
			// 
			// Search_Power1
			// 
			this.Search_Power1.Name = "Search_Power1";
			// 
			// Search_Print1
			// 
			this.Search_Print1.Name = "Search_Print1";
			// 
			// Search_Email1
			// 
			this.Search_Email1.Name = "Search_Email1";
			// 
			// Search_Clear1
			// 
			this.Search_Clear1.Name = "Search_Clear1";
			// 
			// Edit_Copy3
			// 
			this.Edit_Copy3.Name = "Edit_Copy3";
			// 
			// Edit_Copy_Formatted2
			// 
			this.Edit_Copy_Formatted2.Name = "Edit_Copy_Formatted2";
			// 
			// Edit_Copy_Range2
			// 
			this.Edit_Copy_Range2.Name = "Edit_Copy_Range2";
			// 
			// Separator11
			// 
			this.Separator11.CommandType = CommandType.Separator;
			this.Separator11.Name = "Separator11";
			// 
			// HighlighOnContextMenu1
			// 
			this.HighlighOnContextMenu1.Name = "HighlighOnContextMenu1";
			// 
			// Tools_Search3
			// 
			this.Tools_Search3.Name = "Tools_Search3";
			// 
			// File_Print_Chapter2
			// 
			this.File_Print_Chapter2.Name = "File_Print_Chapter2";
			this.File_Print_Chapter2.Text = "Print";
			// 
			// Tools_Compare3
			// 
			this.Tools_Compare3.Name = "Tools_Compare3";
			// 
			// View_Links3
			// 
			this.View_Links3.Name = "View_Links3";
			// 
			// Tools_Listen3
			// 
			this.Tools_Listen3.Name = "Tools_Listen3";
			// 
			// Copy1
			// 
			this.Copy1.Name = "Copy1";
			// 
			// Ref_Copy_FORMATTED1
			// 
			this.Ref_Copy_FORMATTED1.Name = "Ref_Copy_FORMATTED1";
			// 
			// Ref_Search2
			// 
			this.Ref_Search2.Name = "Ref_Search2";
			// 
			// Ref_StrongSearch2
			// 
			this.Ref_StrongSearch2.Name = "Ref_StrongSearch2";
			// 
			// Ref_Print2
			// 
			this.Ref_Print2.Name = "Ref_Print2";
			// 
			// Ref_Email2
			// 
			this.Ref_Email2.Name = "Ref_Email2";
			// 
			// Yellow1
			// 
			this.Yellow1.Name = "Yellow1";
			// 
			// Separator8
			// 
			this.Separator8.CommandType = CommandType.Separator;
			this.Separator8.Name = "Separator8";
			// 
			// Ref_AddReferences1
			// 
			this.Ref_AddReferences1.Name = "Ref_AddReferences1";
			// 
			// Com_Copy1
			// 
			this.Com_Copy1.Name = "Com_Copy1";
			// 
			// Com_Copy_FORMATTED1
			// 
			this.Com_Copy_FORMATTED1.Name = "Com_Copy_FORMATTED1";
			// 
			// Com_Notes2
			// 
			this.Com_Notes2.Name = "Com_Notes2";
			// 
			// Com_Search2
			// 
			this.Com_Search2.Name = "Com_Search2";
			// 
			// Com_Print2
			// 
			this.Com_Print2.Name = "Com_Print2";
			// 
			// Com_Email2
			// 
			this.Com_Email2.Name = "Com_Email2";
			// 
			// Com_Yellow1
			// 
			this.Com_Yellow1.Name = "Com_Yellow1";
			// 
			// Separator9
			// 
			this.Separator9.CommandType = CommandType.Separator;
			this.Separator9.Name = "Separator9";
			// 
			// Com_AddCommentaries1
			// 
			this.Com_AddCommentaries1.Name = "Com_AddCommentaries1";
			// 
			// Search_Copy1
			// 
			this.Search_Copy1.Name = "Search_Copy1";
			// 
			// Search_Print2
			// 
			this.Search_Print2.Name = "Search_Print2";
			// 
			// Search_Simple2
			// 
			this.Search_Simple2.Name = "Search_Simple2";
			// 
			// Search_Power2
			// 
			this.Search_Power2.Name = "Search_Power2";
			// 
			// Search_Yellow1
			// 
			this.Search_Yellow1.Name = "Search_Yellow1";
			// 
			// pmMainForm
			// 
			this.pmMainForm.ContainerControl = this;
			this.pgNavigate.Id = new System.Guid("b2c4e6f8-1a3c-4e5f-8a7b-9c0d1e2f3a01");
			this.pmMainForm.Panels.Add(this.pgNavigate);
			this.plChapters.Id = new System.Guid("b2c4e6f8-1a3c-4e5f-8a7b-9c0d1e2f3a02");
			this.plHistory.Id = new System.Guid("b2c4e6f8-1a3c-4e5f-8a7b-9c0d1e2f3a03");
			this.pgNavigate.Panels.AddRange(new UIPanelBase[] {
			this.plChapters,
			this.plHistory});
			this.pgRefCom.Id = new System.Guid("b2c4e6f8-1a3c-4e5f-8a7b-9c0d1e2f3a04");
			this.pmMainForm.Panels.Add(this.pgRefCom);
			this.plRef.Id = new System.Guid("b2c4e6f8-1a3c-4e5f-8a7b-9c0d1e2f3a05");
			this.plCom.Id = new System.Guid("b2c4e6f8-1a3c-4e5f-8a7b-9c0d1e2f3a06");
			this.pgRefCom.Panels.AddRange(new UIPanelBase[] {
			this.plRef,
			this.plCom});
			this.plSearch.Id = new System.Guid("b2c4e6f8-1a3c-4e5f-8a7b-9c0d1e2f3a07");
			this.pmMainForm.Panels.Add(this.plSearch);
			this.pmMainForm.BeginPanelInfo();
			this.pmMainForm.AddDockPanelInfo(new System.Guid("b2c4e6f8-1a3c-4e5f-8a7b-9c0d1e2f3a01"), PanelDockStyle.Left, new System.Drawing.Size(190, 460), true);
			this.pmMainForm.AddDockPanelInfo(new System.Guid("b2c4e6f8-1a3c-4e5f-8a7b-9c0d1e2f3a04"), PanelDockStyle.Right, new System.Drawing.Size(280, 460), true);
			this.pmMainForm.AddDockPanelInfo(new System.Guid("b2c4e6f8-1a3c-4e5f-8a7b-9c0d1e2f3a07"), PanelDockStyle.Bottom, new System.Drawing.Size(900, 170), true);
			this.pmMainForm.EndPanelInfo();
			// 
			// pgNavigate
			// 
			this.pgNavigate.Name = "pgNavigate";
			this.pgNavigate.Text = "Navigate";
			// 
			// plChapters
			// 
			this.plChapters.InnerContainer = this.plChaptersContainer;
			this.plChapters.Name = "plChapters";
			this.plChapters.Text = "Chapters";
			// 
			// plChaptersContainer
			// 
			this.plChaptersContainer.Name = "plChaptersContainer";
			// 
			// plHistory
			// 
			this.plHistory.InnerContainer = this.plHistoryContainer;
			this.plHistory.Name = "plHistory";
			this.plHistory.Text = "History";
			// 
			// plHistoryContainer
			// 
			this.plHistoryContainer.Name = "plHistoryContainer";
			// 
			// pgRefCom
			// 
			this.pgRefCom.Name = "pgRefCom";
			this.pgRefCom.Text = "References and Commentaries";
			// 
			// plRef
			// 
			this.plRef.InnerContainer = this.plRefContainer;
			this.plRef.Name = "plRef";
			this.plRef.Text = "References";
			// 
			// plRefContainer
			// 
			this.plRefContainer.Controls.Add(this.TopRebar2);
			this.plRefContainer.Name = "plRefContainer";
			// 
			// plCom
			// 
			this.plCom.InnerContainer = this.plComContainer;
			this.plCom.Name = "plCom";
			this.plCom.Text = "Commentaries";
			// 
			// plComContainer
			// 
			this.plComContainer.Controls.Add(this.TopRebar1);
			this.plComContainer.Name = "plComContainer";
			// 
			// plSearch
			// 
			this.plSearch.InnerContainer = this.plSearchContainer;
			this.plSearch.Name = "plSearch";
			this.plSearch.Text = "Search";
			// 
			// plSearchContainer
			// 
			this.plSearchContainer.Controls.Add(this.TopRebar3);
			this.plSearchContainer.Name = "plSearchContainer";
			// 
			// MainForm
			// 
			this.ClientSize = new System.Drawing.Size(900, 650);
			this.Controls.Add(this.pgNavigate);
			this.Controls.Add(this.pgRefCom);
			this.Controls.Add(this.plSearch);
			this.Controls.Add(this.rbTop);
			this.Name = "MainForm";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Bible Software";
			this.Closing += new System.ComponentModel.CancelEventHandler(this.MainForm_Closing);
			this.Load += new System.EventHandler(this.MainForm_Load);
			((System.ComponentModel.ISupportInitialize)(this.cmMainForm)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.rbTop)).EndInit();
			this.rbTop.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.cbMainFormToolMenu)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.cbMainFormToolBar)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.cbGotoVerse)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ctxMainMenu)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.cmRef)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.TopRebar2)).EndInit();
			this.TopRebar2.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.cbRef)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ctxRefMenu)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.cmCom)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.TopRebar1)).EndInit();
			this.TopRebar1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.cbCom)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ctxComMenu)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.cmSearch)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.TopRebar3)).EndInit();
			this.TopRebar3.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.cbSearch)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ctxSearchMenu)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pmMainForm)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pgNavigate)).EndInit();
			this.pgNavigate.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.plChapters)).EndInit();
			this.plChapters.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.plHistory)).EndInit();
			this.plHistory.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.pgRefCom)).EndInit();
			this.pgRefCom.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.plRef)).EndInit();
			this.plRef.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.plCom)).EndInit();
			this.plCom.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.plSearch)).EndInit();
			this.plSearch.ResumeLayout(false);
			this.plChaptersContainer.ResumeLayout(false);
			this.plHistoryContainer.ResumeLayout(false);
			this.plRefContainer.ResumeLayout(false);
			this.plComContainer.ResumeLayout(false);
			this.plSearchContainer.ResumeLayout(false);
			this.ResumeLayout(false);
		}

		#endregion
	}
}

#pragma warning restore 1591
