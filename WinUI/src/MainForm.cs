/*
 * Declares the state of the application's main window. The state covers four HTMLTab views, a
 * BibleTree and a HistoryTree, Janus command managers with their command bars, rebars and context
 * menus, and a Janus panel manager with its panels, groups and inner containers. It also holds one
 * shared SaveFileDialog and GDI imports for creating, copying and deleting device contexts. The
 * class is partial and holds only fields and extern method declarations, so it defines no
 * behaviour of its own. None of the instance fields has an initializer, so each holds null until
 * it is assigned. The using aliases settle name clashes between WinForms and Janus: Button maps to
 * the Janus UIButton, while FormStartPosition and ToolTip stay the WinForms types.
 */
using System;
using System.ComponentModel;
using System.Drawing.Imaging;
using System.IO;
using System.Management;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System.Xml.Serialization;
using Core;
using Core.UserControls;
using InterFaithCore;
using Janus.Windows.UI.CommandBars;
using Janus.Windows.UI.Dock;
using Button = Janus.Windows.EditControls.UIButton;
using ComboBox = Janus.Windows.EditControls.UIComboBox;
using FormStartPosition = System.Windows.Forms.FormStartPosition;
using ImageList = System.Windows.Forms.ImageList;
using ToolTip = System.Windows.Forms.ToolTip;


namespace WinUI
{
    /// <summary>
    /// Summary description for MainForm.
    /// </summary>
    public partial class MainForm : System.Windows.Forms.Form
    {
        /// <summary>
        /// Being static, it is reachable without a MainForm instance and is shared by every
        /// MainForm in the application domain. It stays null until something assigns it.
        /// </summary>
        public static WinUI.Common.SplashScreen ss;
        /// <summary>
        /// The four HTMLTab fields share suffixes with other groups. Main matches cmMainForm and
        /// ctxMainMenu. Com, Ref and Search match the panels plCom, plRef and plSearch, the
        /// managers cmCom, cmRef and cmSearch, and the bars cbCom, cbRef and cbSearch. The
        /// declarations themselves join none of these objects together.
        /// </summary>
        private HTMLTab thMain;
        private HTMLTab thCom;
        private HTMLTab thRef;
        private HTMLTab thSearch;
        /// <summary>
        /// tvNavigate and tvHistory are typed as BibleTree and HistoryTree rather than as one
        /// shared tree type, so code that reaches either one through these fields sees the members
        /// of that class.
        /// </summary>
        private BibleTree tvNavigate;
        private HistoryTree tvHistory;
        /// <summary>
        /// Command fields mostly come in families: a base name plus copies ending in 1, 2 or 3,
        /// such as Tools_Compare, Tools_Compare1, Tools_Compare2 and Tools_Compare3. Each is a
        /// separate field, so changing a property through one field reaches another only if both
        /// refer to the same object.
        /// </summary>
        private UICommand Help_ScreenJPG;
        private UICommand Help_ScreenJPG1;
        /// <summary>
        /// Tools_Compare_From and Tools_Compare_To share their From and To endings with the combo
        /// boxes cboCompareBibleFrom and cboCompareBibleTo further down. Nothing in these
        /// declarations ties a command to a combo box.
        /// </summary>
        private UICommand Tools_Compare_From;
        private UICommand Tools_Compare_From1;
        private UICommand Tools_Compare_To;
        private UICommand Tools_Compare_To1;
        /// <summary>
        /// ComboBox resolves to the Janus UIComboBox through the alias at the top of the file.
        /// These fields therefore expose the Janus API, not the WinForms ComboBox members.
        /// </summary>
        private ComboBox cboGoControl;
        /// <summary>
        /// Separator10 is a UICommand like the commands around it. The Separator fields run from 1
        /// to 11, and each is declared once, with no numbered copy.
        /// </summary>
        private UICommand Separator10;
        private UICommand Tools_InterFaith;
        private UICommand Tools_InterFaith1;
        private UICommand Search_Print2;
        /// <summary>
        /// cboGoControl, cboRefControl and cboSearchControl are the three combo box fields whose
        /// names end in Control.
        /// </summary>
        private ComboBox cboRefControl;
        private ComboBox cboSearchControl;

        /// <summary>
        /// From set 4 through set 75 the rebars come in Top, Left and Right triples, 216 fields in
        /// all, with no Bottom member. They are spread over several runs between other fields, and
        /// the numbers follow on without a gap. Sets 1 to 3, declared further down, each also have
        /// a BottomRebar.
        /// </summary>
        private UIRebar TopRebar4;
        private UIRebar LeftRebar4;
        private UIRebar RightRebar4;
        private UIRebar TopRebar5;
        private UIRebar LeftRebar5;
        private UIRebar RightRebar5;
        private UIRebar TopRebar6;
        private UIRebar LeftRebar6;
        private UIRebar RightRebar6;
        private UIRebar TopRebar7;
        private UIRebar LeftRebar7;
        private UIRebar RightRebar7;
        private UIRebar TopRebar8;
        private UIRebar LeftRebar8;
        private UIRebar RightRebar8;
        private UIRebar TopRebar9;
        private UIRebar LeftRebar9;
        private UIRebar RightRebar9;
        private UIRebar TopRebar10;
        private UIRebar LeftRebar10;
        private UIRebar RightRebar10;
        private UIRebar TopRebar11;
        private UIRebar LeftRebar11;
        private UIRebar RightRebar11;
        private UIRebar TopRebar12;
        private UIRebar LeftRebar12;
        private UIRebar RightRebar12;
        private UIRebar TopRebar13;
        private UIRebar LeftRebar13;
        private UIRebar RightRebar13;
        private UIRebar TopRebar14;
        private UIRebar LeftRebar14;
        private UIRebar RightRebar14;
        private UIRebar TopRebar15;
        private UIRebar LeftRebar15;
        private UIRebar RightRebar15;
        private UIRebar TopRebar16;
        private UIRebar LeftRebar16;
        private UIRebar RightRebar16;
        private UIRebar TopRebar17;
        private UIRebar LeftRebar17;
        private UIRebar RightRebar17;
        private UIRebar TopRebar18;
        private UIRebar LeftRebar18;
        private UIRebar RightRebar18;
        private UIRebar TopRebar19;
        private UIRebar LeftRebar19;
        private UIRebar RightRebar19;
        private UIRebar TopRebar20;
        private UIRebar LeftRebar20;
        private UIRebar RightRebar20;
        private UIRebar TopRebar21;
        private UIRebar LeftRebar21;
        private UIRebar RightRebar21;
        private UIRebar TopRebar22;
        private UIRebar LeftRebar22;
        private UIRebar RightRebar22;
        private UIRebar TopRebar23;
        private UIRebar LeftRebar23;
        private UIRebar RightRebar23;
        private UIRebar TopRebar24;
        private UIRebar LeftRebar24;
        private UIRebar RightRebar24;
        /// <summary>
        /// Edit_Copy_Range has the copies Edit_Copy_Range1 here and Edit_Copy_Range2 below.
        /// Edit_Copy_Range2 sits next to Edit_Copy_Formatted2, whose base Edit_Copy_Formatted and
        /// first copy Edit_Copy_Formatted1 are declared beside the components field.
        /// </summary>
        private UICommand Edit_Copy_Range;
        private UICommand Edit_Copy_Range1;
        private UIRebar TopRebar25;
        private UIRebar LeftRebar25;
        private UIRebar RightRebar25;
        private UIRebar TopRebar26;
        private UIRebar LeftRebar26;
        private UIRebar RightRebar26;
        private UIRebar TopRebar27;
        private UIRebar LeftRebar27;
        private UIRebar RightRebar27;
        private UIRebar TopRebar28;
        private UIRebar LeftRebar28;
        private UIRebar RightRebar28;
        private UIRebar TopRebar29;
        private UIRebar LeftRebar29;
        private UIRebar RightRebar29;
        private UIRebar TopRebar30;
        private UIRebar LeftRebar30;
        private UIRebar RightRebar30;
        private UIRebar TopRebar31;
        private UIRebar LeftRebar31;
        private UIRebar RightRebar31;
        private UIRebar TopRebar32;
        private UIRebar LeftRebar32;
        private UIRebar RightRebar32;
        private UIRebar TopRebar33;
        private UIRebar LeftRebar33;
        private UIRebar RightRebar33;
        private UIRebar TopRebar34;
        private UIRebar LeftRebar34;
        private UIRebar RightRebar34;
        private UIRebar TopRebar35;
        private UIRebar LeftRebar35;
        private UIRebar RightRebar35;
        private UIRebar TopRebar36;
        private UIRebar LeftRebar36;
        private UIRebar RightRebar36;
        private UIRebar TopRebar37;
        private UIRebar LeftRebar37;
        private UIRebar RightRebar37;
        private UIRebar TopRebar38;
        private UIRebar LeftRebar38;
        private UIRebar RightRebar38;
        private UIRebar TopRebar39;
        private UIRebar LeftRebar39;
        private UIRebar RightRebar39;
        private UICommand Edit_Copy_Range2;
        private UICommand Edit_Copy_Formatted2;
        private UICommand Separator11;
        private UIRebar TopRebar40;
        private UIRebar LeftRebar40;
        private UIRebar RightRebar40;
        private UIRebar TopRebar41;
        private UIRebar LeftRebar41;
        private UIRebar RightRebar41;
        private UIRebar TopRebar42;
        private UIRebar LeftRebar42;
        private UIRebar RightRebar42;
        private UIRebar TopRebar43;
        private UIRebar LeftRebar43;
        private UIRebar RightRebar43;
        private UIRebar TopRebar44;
        private UIRebar LeftRebar44;
        private UIRebar RightRebar44;
        private UIRebar TopRebar45;
        private UIRebar LeftRebar45;
        private UIRebar RightRebar45;
        /// <summary>
        /// cbGotoVerse is declared among the rebars, apart from cbMainFormToolBar and
        /// cbMainFormToolMenu. The six UICommandBar fields are these three plus cbCom, cbRef and
        /// cbSearch, and these declarations do not state which UICommandManager holds each one.
        /// </summary>
        private UICommandBar cbGotoVerse;
        private UIRebar TopRebar46;
        private UIRebar LeftRebar46;
        private UIRebar RightRebar46;
        private UIRebar TopRebar47;
        private UIRebar LeftRebar47;
        private UIRebar RightRebar47;
        private UIRebar TopRebar48;
        private UIRebar LeftRebar48;
        private UIRebar RightRebar48;
        private UIRebar TopRebar49;
        private UIRebar LeftRebar49;
        private UIRebar RightRebar49;
        private UIRebar TopRebar50;
        private UIRebar LeftRebar50;
        private UIRebar RightRebar50;
        private UIRebar TopRebar51;
        private UIRebar LeftRebar51;
        private UIRebar RightRebar51;
        private UICommand Separator5;
        /// <summary>
        /// The ten highlight colour commands are numbered 0 to 9. Fields cannot be indexed, so code
        /// that turns a colour number into one of these commands needs an explicit switch, an array
        /// built from them, or reflection.
        /// </summary>
        private UICommand Highlight0Color;
        private UICommand Highlight1Color;
        private UICommand Highlight2Color;
        private UICommand Highlight3Color;
        private UICommand Highlight4Color;
        private UICommand Highlight5Color;
        private UICommand Highlight6Color;
        private UICommand Highlight7Color;
        private UICommand Highlight8Color;
        private UICommand Highlight9Color;
        /// <summary>
        /// ImageList here is the WinForms type, fixed by the alias at the top of the file, so it is
        /// not resolved against the Janus namespaces imported above.
        /// </summary>
        private ImageList ilMainToolBar;
        private UIRebar TopRebar52;
        private UIRebar LeftRebar52;
        private UIRebar RightRebar52;
        private UIRebar TopRebar53;
        private UIRebar LeftRebar53;
        private UIRebar RightRebar53;
        private UIRebar TopRebar54;
        private UIRebar LeftRebar54;
        private UIRebar RightRebar54;
        private UIRebar TopRebar55;
        private UIRebar LeftRebar55;
        private UIRebar RightRebar55;
        private UIRebar TopRebar56;
        private UIRebar LeftRebar56;
        private UIRebar RightRebar56;
        private UIRebar TopRebar57;
        private UIRebar LeftRebar57;
        private UIRebar RightRebar57;
        /// <summary>
        /// This second set of highlight commands ends in 1 and holds nine fields, with no
        /// Highlight8Color1. Code that walks both sets by the same index therefore finds no match
        /// in this set for 8.
        /// </summary>
        private UICommand Highlight0Color1;
        private UICommand Highlight1Color1;
        private UICommand Highlight2Color1;
        private UICommand Highlight3Color1;
        private UICommand Highlight4Color1;
        private UICommand Highlight5Color1;
        private UICommand Highlight6Color1;
        private UICommand Highlight7Color1;
        private UICommand Highlight9Color1;
        private UICommand HighlighOnContextMenu;
        private UICommand HighlighOnContextMenu1;
        private UIRebar TopRebar58;
        private UIRebar LeftRebar58;
        private UIRebar RightRebar58;
        private UIRebar TopRebar59;
        private UIRebar LeftRebar59;
        private UIRebar RightRebar59;
        private UIRebar TopRebar60;
        private UIRebar LeftRebar60;
        private UIRebar RightRebar60;
        private UIRebar TopRebar61;
        private UIRebar LeftRebar61;
        private UIRebar RightRebar61;
        private UIRebar TopRebar62;
        private UIRebar LeftRebar62;
        private UIRebar RightRebar62;
        private UIRebar TopRebar63;
        private UIRebar LeftRebar63;
        private UIRebar RightRebar63;
        /// <summary>
        /// Ref_Copy_FORMATTED and Com_Copy_FORMATTED each have one numbered copy. C# names are case
        /// sensitive, so FORMATTED and the Formatted in Edit_Copy_Formatted are different
        /// spellings, and a text search must cover both.
        /// </summary>
        private UICommand Ref_Copy_FORMATTED;
        private UICommand Ref_Copy_FORMATTED1;
        private UICommand Com_Copy_FORMATTED;
        private UICommand Com_Copy_FORMATTED1;
        private UIRebar TopRebar64;
        private UIRebar LeftRebar64;
        private UIRebar RightRebar64;
        private UIRebar TopRebar65;
        private UIRebar LeftRebar65;
        private UIRebar RightRebar65;
        private UIRebar TopRebar66;
        private UIRebar LeftRebar66;
        private UIRebar RightRebar66;
        private UIRebar TopRebar67;
        private UIRebar LeftRebar67;
        private UIRebar RightRebar67;
        private UIRebar TopRebar68;
        private UIRebar LeftRebar68;
        private UIRebar RightRebar68;
        private UIRebar TopRebar69;
        private UIRebar LeftRebar69;
        private UIRebar RightRebar69;
        private UIRebar TopRebar70;
        private UIRebar LeftRebar70;
        private UIRebar RightRebar70;
        private UIRebar TopRebar71;
        private UIRebar LeftRebar71;
        private UIRebar RightRebar71;
        private UIRebar TopRebar72;
        private UIRebar LeftRebar72;
        private UIRebar RightRebar72;
        private UIRebar TopRebar73;
        private UIRebar LeftRebar73;
        private UIRebar RightRebar73;
        private UIRebar TopRebar74;
        private UIRebar LeftRebar74;
        private UIRebar RightRebar74;
        private UIRebar TopRebar75;
        private UIRebar LeftRebar75;
        private UIRebar RightRebar75;

        private UICommand AddBooks_NIV;
        private UICommand AddBooks_NIV1;
        private UICommand Help_WebVersion;
        private UICommand Help_WebVersion1;
        private UICommand Book_Library;
        private UICommand Book_Library1;
        private UICommand Book_Library2;
        private UICommand Media;
        private UICommand Media1;
        private UICommand Maps;
        private UICommand Maps1;
        /// <summary>
        /// Help_ScreenJPG2 sits among the Help_Facebook fields. Its base and first copy,
        /// Help_ScreenJPG and Help_ScreenJPG1, are declared near the top of the class.
        /// </summary>
        private UICommand Help_Facebook;
        private UICommand Help_ScreenJPG2;
        private UICommand Help_Facebook1;
        private UICommand Help_Facebook2;
        private UICommand Help_IPhone;
        private UICommand Help_IPhone1;
        private UICommand Help_IPhone2;
        private UICommand Help_Android;
        private UICommand Help_Android1;
        /// <summary>
        /// These are also Janus UIComboBox controls, through the same alias.
        /// </summary>
        private ComboBox cboCompareBibleFrom;
        private ComboBox cboCompareBibleTo;
        /// <summary>
        /// Four UICommandManager fields are declared: cmMainForm here, and cmCom, cmRef and
        /// cmSearch below. pmMainForm is the only UIPanelManager field.
        /// </summary>
        private UICommandManager cmMainForm;
        private UIPanelManager pmMainForm;
        /// <summary>
        /// cbMainFormToolBar and cbMainFormToolMenu are two separate command bars declared right
        /// after the main managers.
        /// </summary>
        private UICommandBar cbMainFormToolBar;
        private UICommandBar cbMainFormToolMenu;
        /// <summary>
        /// Each UIPanel is paired with a UIPanelInnerContainer. Controls shown in the panel belong
        /// in that inner container, not directly in the panel.
        /// </summary>
        private UIPanel plNavigate;
        private UIPanelInnerContainer plNavigateContainer;
        private UIPanel plCom;
        private UIPanelInnerContainer plComContainer;
        private UIPanel plRef;
        private UIPanelInnerContainer plRefContainer;
        /// <summary>
        /// pgNavigate and pgRefCom are the two UIPanelGroup fields. The six UIPanel fields are
        /// plNavigate, plCom, plRef, plChapters, plHistory and plSearch, and each has its own inner
        /// container field.
        /// </summary>
        private UIPanelGroup pgNavigate;
        private UIPanel plChapters;
        private UIPanelInnerContainer plChaptersContainer;
        private UIPanel plHistory;
        private UIPanelInnerContainer plHistoryContainer;
        /// <summary>
        /// rbBottom, rbLeft, rbRight and rbTop give one rebar per form edge. They are named by a
        /// prefix rather than by the TopRebarN pattern used for the other rebars.
        /// </summary>
        private UIRebar rbBottom;
        private UIRebar rbLeft;
        private UIRebar rbRight;
        private UIRebar rbTop;
        private UICommand File;
        private UICommand File_Exit;
        /// <summary>
        /// ilNavigate is the second WinForms ImageList, kept apart from ilMainToolBar. An image
        /// index only has meaning against the list it was taken from, so indexes from one list do
        /// not carry over to the other.
        /// </summary>
        private ImageList ilNavigate;
        /// <summary>
        /// cmCom, cmRef and cmSearch are each declared next to a command bar with the same suffix,
        /// followed by the rebars numbered 1 to 3.
        /// </summary>
        private UICommandManager cmCom;
        private UICommandBar cbCom;
        private UIRebar TopRebar1;
        private UICommandManager cmRef;
        private UICommandBar cbRef;
        private UIRebar TopRebar2;
        private UICommandManager cmSearch;
        private UICommandBar cbSearch;
        private UIRebar BottomRebar1;
        private UIRebar LeftRebar1;
        private UIRebar RightRebar1;
        private UIRebar BottomRebar2;
        private UIRebar LeftRebar2;
        private UIRebar RightRebar2;
        private UIRebar TopRebar3;
        private UIRebar BottomRebar3;
        private UIRebar LeftRebar3;
        private UIRebar RightRebar3;
        /// <summary>
        /// Print, print preview, e-mail and the three export formats are all split by the same
        /// targets: Chapter, Commentary and Reference. File_Print also has Page_Setup, Tools_Email
        /// adds All, and each export format adds SearchResult near the end of the class.
        /// </summary>
        private UICommand File_Print_Page_Setup;
        private UICommand File_Print;
        private UICommand File_Print_Page_Setup1;
        private UICommand File_Print1;
        private UICommand File_Print_Chapter;
        private UICommand File_Print_Chapter1;
        private UICommand File_Print_Commentary;
        private UICommand File_Print_Reference;
        private UICommand File_Print_Commentary1;
        private UICommand File_Print_Reference1;
        private UICommand File1;
        private UICommand File_PrintPreview;
        private UICommand File_PrintPreview_Chapter;
        private UICommand File_PrintPreview_Commentary;
        private UICommand File_PrintPreview_Reference;
        private UICommand File_PrintPreview_Chapter1;
        private UICommand File_PrintPreview_Commentary1;
        private UICommand File_PrintPreview_Reference1;
        private UICommand Separator1;
        private UICommand File_Exit1;
        private UICommand File_PrintPreview1;
        private UICommand uiCommand1;
        private UICommand uiCommand2;
        private UICommand Edit_Copy;
        private UICommand Edit_Copy1;
        private UICommand View;
        private UICommand View_Links;
        private UICommand View_Notes;
        private UICommand View_Links1;
        private UICommand View_Notes1;
        private UICommand View1;
        private UICommand Tools;
        private UICommand Tools1;
        private UICommand Tools_Search;
        private UICommand Tools_Search1;
        private UICommand Tools_Listen;
        private UICommand Tools_Listen1;
        private UICommand Tools_Maps;
        private UICommand Tools_Maps1;
        private UICommand Tools_Gospel;
        private UICommand Tools_Gospel1;
        private UICommand Tools_Compare;
        private UICommand Tools_Compare1;
        private UICommand Tools_Email;
        private UICommand Tools_Email1;
        private UICommand Tools_Email_Chapter;
        private UICommand Tools_Email_Chapter1;
        private UICommand Tools_Email_Commentary;
        private UICommand Tools_Email_Commentary1;
        private UICommand Tools_Email_Reference;
        private UICommand Tools_Email_Reference1;
        private UICommand Tools_Email_All;
        private UICommand Tools_Email_All1;
        private UICommand Separator2;
        private UICommand Tools_Options;
        private UICommand Tools_Options1;
        /// <summary>
        /// Export nests three formats, Word, PDF and HTML, each with four targets. That gives
        /// twelve leaf export commands, and each is declared with a copy ending in 1.
        /// </summary>
        private UICommand Export;
        private UICommand Export1;
        private UICommand Export_Word;
        private UICommand Export_Word1;
        private UICommand Export_PDF;
        private UICommand Export_HTML;
        private UICommand Export_PDF1;
        private UICommand Export_HTML1;
        private UICommand Export_Word_Chapter;
        private UICommand Export_Word_Chapter1;
        private UICommand Export_Word_Commentary;
        private UICommand Export_Word_Commentary1;
        private UICommand Export_Word_Reference;
        private UICommand Export_Word_Reference1;
        private UICommand Export_PDF_Chapter;
        private UICommand Export_PDF_Chapter1;
        private UICommand Export_PDF_Commentary;
        private UICommand Export_PDF_Commentary1;
        private UICommand Export_PDF_Reference;
        private UICommand Export_PDF_Reference1;
        private UICommand Export_HTML_Chapter;
        private UICommand Export_HTML_Chapter1;
        private UICommand Export_HTML_Commentary;
        private UICommand Export_HTML_Commentary1;
        private UICommand Export_HTML_Reference;
        private UICommand Export_HTML_Reference1;
        /// <summary>
        /// DailyReading has three children, Morning, Evening and Calendar, and each has one
        /// numbered copy.
        /// </summary>
        private UICommand DailyReading;
        private UICommand DailyReading1;
        private UICommand DailyReading_Morning;
        private UICommand DailyReading_Morning1;
        private UICommand DailyReading_Evening;
        private UICommand DailyReading_Evening1;
        private UICommand DailyReading_Calendar;
        private UICommand DailyReading_Calendar1;
        /// <summary>
        /// The AddBooks children are AddBibles, Maps and FreeCD here, plus AddBooks_NIV near the
        /// top of the class; each has a copy ending in 1.
        /// </summary>
        private UICommand AddBooks;
        private UICommand AddBooks1;
        private UICommand AddBooks_AddBibles;
        private UICommand AddBooks_AddBibles1;
        private UICommand AddBooks_Maps;
        private UICommand AddBooks_Maps1;
        private UICommand AddBooks_FreeCD;
        private UICommand AddBooks_FreeCD1;
        private UICommand Help;
        private UICommand Help1;
        private UICommand Help_About;
        private UICommand Help_About1;
        private UICommand Help_Report;
        private UICommand Help_Report1;
        private UICommand Help_WebSite;
        private UICommand Help_WebSite1;
        private UICommand Help_CheckUpdates;
        private UICommand Help_CheckUpdates1;
        private UICommand Help_WhatOnCD;
        private UICommand Help_WhatOnCD1;
        private UICommand Help_GetCD;
        private UICommand Help_GetCD1;
        private UICommand Help_Copyright;
        private UICommand Help_Copyright1;
        private UICommand Help_Videos;
        private UICommand Help_Videos1;
        private UICommand Separator3;
        private UICommand Tools_Search2;
        private UICommand Edit_Copy2;
        private UICommand View_Notes2;
        private UICommand Tools_Email_Chapter2;
        private UICommand Tools_Listen2;
        private UICommand Tools_Maps2;
        private UICommand Separator4;
        private UICommand Tools_Compare2;
        private UICommand Tools_Gospel2;
        private UICommand View_Links2;
        private UICommand Separator6;
        /// <summary>
        /// Highlight, IncreaseFont and DecreaseFont each have one copy ending in 1. Highlight is a
        /// separate field from the numbered HighlightNColor commands and from HighlightClear.
        /// </summary>
        private UICommand Highlight;
        private UICommand IncreaseFont;
        private UICommand DecreaseFont;
        private UICommand Highlight1;
        private UICommand IncreaseFont1;
        private UICommand DecreaseFont1;
        private UICommand Tools_Options2;
        private UICommand Separator7;
        private UICommand Help_Videos2;
        /// <summary>
        /// Search_Text and Ref_Text have no numbered copy. Search_Simple, Search_Power, Ref_Email,
        /// Ref_Search, Ref_Print and Ref_StrongSearch each have copies ending in 1 and 2.
        /// </summary>
        private UICommand Search_Text;
        private UICommand Search_Simple;
        private UICommand Search_Power;
        private UICommand Search_Simple1;
        private UICommand Search_Power1;
        private UICommand Ref_Text;
        private UICommand Ref_Email;
        private UICommand Ref_Search;
        private UICommand Ref_Print;
        private UICommand Ref_StrongSearch;
        private UICommand Ref_Email1;
        private UICommand Ref_Search1;
        private UICommand Ref_StrongSearch1;
        private UICommand Ref_Print1;
        /// <summary>
        /// Notes, Search, Print and Email under the Com_ prefix each have copies ending in 1 and 2.
        /// Com_Print2 is declared beside the context menus.
        /// </summary>
        private UICommand Com_Notes;
        private UICommand Com_Search;
        private UICommand Com_Print;
        private UICommand Com_Notes1;
        private UICommand Com_Search1;
        private UICommand Com_Print1;
        private UICommand Com_Email;
        private UICommand Com_Email1;
        /// <summary>
        /// Components added through the designer are registered in this container, so the form can
        /// dispose of them together when it is disposed.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private UICommand Edit_Copy_Formatted;
        private UICommand Edit_Copy_Formatted1;
        /// <summary>
        /// Despite the cbo prefix, these two are UICommand objects, not combo boxes. The combo box
        /// controls themselves are cboRefControl and cboSearchControl.
        /// </summary>
        private UICommand cboRef;
        private UICommand cboSearch;
        private UIPanelGroup pgRefCom;
        private UIPanel plSearch;
        private UIPanelInnerContainer plSearchContainer;
        /// <summary>
        /// Public, so code outside this form can use the same dialog. Because it is a single
        /// instance, FileName and the chosen filter carry over from one ShowDialog call to the next
        /// unless they are reset first.
        /// </summary>
        public System.Windows.Forms.SaveFileDialog saveFileDialog;

        /// <summary>
        /// Returns false when the copy fails. SetLastError is not set on this import, so
        /// Marshal.GetLastWin32Error does not report the cause of a failure. Both device contexts
        /// must stay valid for the whole call. The dwRop code decides how source pixels combine
        /// with the destination.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("gdi32.dll")]
        private static extern bool BitBlt(IntPtr hdcDest,     // handle to destination DC 
                                   int nXDest,      // x-coord of destination upper-left corner
                                   int nYDest,      // y-coord of destination upper-left corner 
                                   int nWidth,      // width of destination rectangle 
                                   int nHeight,     // height of destination rectangle 
                                   IntPtr hdcSrc,      // handle to source DC 
                                   int nXSrc,       // x-coordinate of source upper-left corner 
                                   int nYSrc,       // y-coordinate of source upper-left corner 
                                   int dwRop        // raster operation code
                                   );
        /// <summary>
        /// No CharSet is given, so the strings are marshalled as ANSI and the runtime binds to
        /// CreateDCA. The call returns IntPtr.Zero on failure. Otherwise the handle is created
        /// rather than borrowed, and it has to be released with DeleteDC, not ReleaseDC.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("gdi32.dll", EntryPoint = "CreateDC")]
        static extern System.IntPtr CreateDC(String lpszDriver, String lpszDevice, String lpszOutput, System.IntPtr lpInitData);
        /// <summary>
        /// Releases a device context made by CreateDC. The bool return uses default marshalling as
        /// a four-byte Win32 BOOL, where any nonzero value reads as true, and BitBlt's return is
        /// marshalled the same way. After a successful call the IntPtr still holds the old value,
        /// so a caller that keeps it should clear it to IntPtr.Zero before any later check. With no
        /// access modifier, this method and CreateDC are private, like BitBlt.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("gdi32.dll")]
        static extern bool DeleteDC(System.IntPtr hdc);
        /// <summary>
        /// Four UIContextMenu fields are declared, one for each suffix Main, Com, Ref and Search,
        /// matching the HTMLTab names. Which control shows which menu is not set in these
        /// declarations.
        /// </summary>
        private UIContextMenu ctxRefMenu;
        private UIContextMenu ctxMainMenu;
        private UIContextMenu ctxComMenu;
        private UICommand Com_Print2;
        private UIContextMenu ctxSearchMenu;
        private UICommand Search_Simple2;
        /// <summary>
        /// Copy and Yellow, along with Com_Copy, Com_Yellow, Search_Copy and Search_Yellow, each
        /// have one copy ending in 1. Copy is a separate field from Edit_Copy and its three
        /// numbered copies.
        /// </summary>
        private UICommand Copy;
        private UICommand Copy1;
        private UICommand Ref_Search2;
        private UICommand Ref_Print2;
        private UICommand Ref_Email2;
        private UICommand Ref_StrongSearch2;
        private UICommand Yellow;
        private UICommand Yellow1;
        private UICommand Com_Search2;
        private UICommand Com_Email2;
        private UICommand Com_Copy;
        private UICommand Com_Copy1;
        private UICommand Com_Yellow;
        private UICommand Com_Yellow1;
        private UICommand Com_Notes2;
        private UICommand Search_Power2;
        private UICommand Search_Print;
        private UICommand Search_Email;
        private UICommand Search_Yellow;
        private UICommand Search_Print1;
        private UICommand Search_Email1;
        private UICommand Search_Yellow1;
        private UICommand Search_Copy;
        private UICommand Search_Copy1;
        /// <summary>
        /// Edit_Copy3, Tools_Search3, File_Print_Chapter2, Tools_Compare3, View_Links3 and
        /// Tools_Listen3 are the highest-numbered copies of their commands.
        /// </summary>
        private UICommand Edit_Copy3;
        private UICommand Tools_Search3;
        private UICommand File_Print_Chapter2;
        private UICommand Tools_Compare3;
        private UICommand View_Links3;
        private UICommand Tools_Listen3;
        private UICommand HighlightClear;
        private UICommand HighlightClear1;
        private UICommand Search_Clear;
        private UICommand Search_Clear1;
        /// <summary>
        /// A copy-style name need not match its base exactly. There is no AddReferences1; the
        /// nearby name with a 1 is Ref_AddReferences1, so appending a digit to AddReferences does
        /// not find it. Com_AddCommentaries and Com_AddCommentaries1 do match.
        /// </summary>
        private UICommand AddReferences;
        private UICommand Separator8;
        private UICommand Ref_AddReferences1;
        private UICommand Com_AddCommentaries;
        private UICommand Separator9;
        private UICommand Com_AddCommentaries1;
        /// <summary>
        /// GO_Book, GO_Chapter and GO_Verse each have one copy ending in 1. GO_GO's copy, GO_GO1,
        /// is the last field in the class.
        /// </summary>
        private UICommand GO_Book;
        private UICommand GO_Book1;
        private UICommand GO_Chapter;
        private UICommand GO_Chapter1;
        private UICommand GO_Verse;
        private UICommand GO_Verse1;
        private UICommand GO_GO;
        /// <summary>
        /// HELP_DONATE is spelled in upper case, unlike the Help_ commands. Identifiers are case
        /// sensitive, so a search for Help_ does not find it.
        /// </summary>
        private UICommand HELP_DONATE;
        private UICommand HELP_DONATE1;
        private UICommand Export_Word_SearchResult;
        private UICommand Export_PDF_SearchResult;
        private UICommand Export_HTML_SearchResult;
        private UICommand Export_Word_SearchResult1;
        private UICommand Export_PDF_SearchResult1;
        private UICommand Export_HTML_SearchResult1;
        /// <summary>
        /// Field declaration order matters in C# only for initializers, and none of these fields
        /// has one. Moving GO_GO1 next to GO_GO would therefore change nothing at run time.
        /// </summary>
        private UICommand GO_GO1;
    }
}
