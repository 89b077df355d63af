/*
 * Runs the main window of a multi-display scope viewer: it creates, lays out, prints and deletes
 * graph displays, and hosts them on docked display pages next to a channel tree of scan-list and
 * file channels. Displays live in the slot array Graphs.Item, where empty slots stay null. The
 * same slot index also addresses the display's options tab in FormOptions.ScopeDisplays and its
 * entries in the delete menu ContextMenu4 and the "Move To" submenu of contextMenu8.
 * AddGraphDisplay fills the lowest free slot and every one of those lists, and DeleteGraphDisplay
 * and page_Closing take them down again. Toolbar clicks are routed by tooltip text, and pScope
 * receives start, stop, trigger and file requests. Graphs, DisplayPreference, RawData, Axis and
 * AuthRestrictions are read at load time and when displays are added, so they must be set before
 * the form loads.
 */
using System;
using System.Drawing;
using System.Drawing.Printing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using System.Diagnostics;
using System.Runtime.InteropServices;
using System.Threading;
using System.IO;
using System.Text;
using System.Collections.Generic;
using System.Linq;
using System.Security.Cryptography;
using Microsoft.Win32;

using Microsoft.VisualBasic.Logging;

using Scope=VScope.Scope;
using AxprineRen;
using WeifenLuo.WinFormsUI.Docking;


namespace VScope
{
	/// <summary>
	/// Summary description for Form1.
	/// </summary>
	[GuidAttribute("E9479A1C-8308-4891-80B6-E33C42B490EB")]
	internal class Form1 : System.Windows.Forms.Form
	{
        /// <summary>
        /// Authorization form. Each time it closes, Authform_Closing calls pScope.InitScope again
        /// with a fresh Restrictions whose OptMsk is 32.
        /// </summary>
        internal Form5 Authform;
        /// <summary>
        /// Limits read throughout the window. NumDisplays caps how many displays AddGraphDisplay
        /// allows. OptMsk bits 1, 2, 4 and 8 hide analog processing modes in the menus.
        /// ClipboardCopy hides each display's copy buttons.
        /// </summary>
        internal Restrictions AuthRestrictions;
        internal Form4 ErrorBox;

        /// <summary>
        /// Printing cursor. It counts the pages already printed, and offset counts the empty slots
        /// skipped so far, so PrintPagenum + offset indexes the next slot to look at in
        /// Graphs.Item.
        /// </summary>
        int PrintPagenum;
        int offset = 0;

        /// <summary>
        /// Scope object that start, stop, trigger, record and auto-rearm requests go to, and that
        /// holds the scan-list cache, the channels and the open files used by the channel tree
        /// handlers.
        /// </summary>
        internal Scope pScope;	
        internal Form2 FormOptions;

        internal DCIcons icons;
        internal Scope.ChannelCollection Channels;
        /// <summary>
        /// Display slots. Item may contain nulls after deletions, Count holds the number of live
        /// displays, and Current/CurrentIndex name the display added most recently.
        /// </summary>
        internal Scope.GraphCollection Graphs;
        internal Scope.DataProcessing ProcessData;
        internal Scope.TriggerType Trigger;
        internal Scope.DisplayPreferences DisplayPreference;
        /// <summary>
        /// Acquisition data. TimeLabel titles the options tabs and X axes, Data holds scans
        /// interleaved by channel, and Sim decides whether the Record button is enabled.
        /// </summary>
        internal Scope.DataBuffer RawData;
        internal Scope.ProcessBuffer ProcessDataBuffer;
        internal Scope.YAxis Y;
        internal Scope.XAxis X;
        /// <summary>
        /// Axis labels copied onto the titles of every new display.
        /// </summary>
        internal Scope.XYAxis Axis;
        internal Iocomp.Classes.PlotDataCursorBase CurrentCursor;
        /// <summary>
        /// Whether gridlines are shown. GridlinesForce keeps this field in step with what the plots
        /// display.
        /// </summary>
        internal bool GridOn;
        internal long CurrentChannelIndex;
        internal float [] ChannelAverage;
        internal float [] ChannelMin;
        internal float [] ChannelMax;
        internal float [] ChannelRMS;
        internal Scope.FindModes CurrentFindMode;
        internal Scope.ZoomModes CurrentZoomMode;
        internal bool ShowChannelTree;
        /// <summary>
        /// Stays false until Form1_Load has created the first display; the resize handlers skip
        /// ResizeGraphs until then.
        /// </summary>
        internal bool GraphsInitialized;
        private System.Windows.Forms.ContextMenu contextMenu5;
        private System.Windows.Forms.MenuItem menuItem25;
        private System.Windows.Forms.MenuItem menuItem26;
        private System.Windows.Forms.ContextMenu contextMenu6;
        private System.Windows.Forms.MenuItem menuItem27;
        private System.Windows.Forms.MenuItem menuItem28;
        internal System.Windows.Forms.ContextMenu contextMenu7;
        private System.Windows.Forms.MenuItem menuItem29;
        private ProgressBarPanel statusBarPanel9;
        internal System.Windows.Forms.ContextMenu contextMenu8;
        private System.Windows.Forms.MenuItem menuItem30;
        private System.Windows.Forms.ToolBarButton toolBarButton23;
        public WeifenLuo.WinFormsUI.Docking.DockPanel dockPanel1;
        private WeifenLuo.WinFormsUI.Docking.DockContent ScopeViewer;
        private System.Windows.Forms.Panel panel1;
        internal System.Windows.Forms.ToolBarButton toolBarButton21;
        private System.Windows.Forms.OpenFileDialog openFileDialog1;
        internal System.Windows.Forms.ToolBarButton toolBarButton22;
        internal System.Windows.Forms.ToolBarButton toolBarButton24;
        internal System.Windows.Forms.MenuItem menuItem31;
        internal bool ProcessingScaleChange;
        internal MSTreeView ScanListTreeView;
        private System.Windows.Forms.Splitter splitter1;
        internal CustomAutoHide TreeViewer;
        internal System.Windows.Forms.MenuItem menuItem2;
        private System.Windows.Forms.MenuItem menuItem3;
        private System.Windows.Forms.MenuItem menuItem4;
        private System.Windows.Forms.MenuItem menuItem7;
        internal System.Windows.Forms.MenuItem menuItem8;
        private System.Windows.Forms.MenuItem menuItem9;
        private System.Windows.Forms.MenuItem menuItem10;
        internal System.Windows.Forms.MenuItem menuItem20;
        private System.Windows.Forms.MenuItem menuItem32;
        private System.Windows.Forms.MenuItem menuItem33;
        internal System.Windows.Forms.MenuItem menuItem5302;
        private System.Windows.Forms.MenuItem menuItem34;
        internal System.Windows.Forms.MenuItem menuItem35;
        internal System.Windows.Forms.MenuItem menuItem36;
        internal System.Windows.Forms.MenuItem menuItem37;
        internal System.Windows.Forms.MenuItem menuItem45;
        internal System.Windows.Forms.StatusBarPanel statusBarPanel10;
        private System.Windows.Forms.MenuItem menuItem46;
        private System.Windows.Forms.OpenFileDialog openFileDialog2;
        internal System.Windows.Forms.ContextMenu contextMenu9;
        internal System.Windows.Forms.MenuItem menuItem47;
        internal MenuItem menuItem48;
        private MenuItem menuItem49;
        internal MenuItem menuItem50;
        private MenuItem menuItem51;
        private MenuItem menuItem52;
        private MainMenu mainMenu2;
        private System.ComponentModel.IContainer components;
        internal System.Windows.Forms.MainMenu MainMenu1;
        internal System.Windows.Forms.MenuItem MenuItem1;
        internal System.Windows.Forms.StatusBar StatusBar1;
        internal System.Windows.Forms.ToolBar ToolBar1;
        internal System.Windows.Forms.ToolBarButton ToolBarButton1;
        internal System.Windows.Forms.ToolBarButton ToolBarButton2;
        internal System.Windows.Forms.ToolBarButton ToolBarButton3;
        internal System.Windows.Forms.ToolBarButton ToolBarButton4;
        internal System.Windows.Forms.ToolBarButton ToolBarButton5;
        internal System.Windows.Forms.ToolBarButton ToolBarButton6;
        internal System.Windows.Forms.ImageList ImageList1;
        internal System.Windows.Forms.ToolBarButton ToolBarButton7;
        internal System.Windows.Forms.ToolBarButton ToolBarButton8;
        internal System.Windows.Forms.ToolBarButton ToolBarButton9;
        internal System.Windows.Forms.ToolBarButton ToolBarButton10;
        internal System.Windows.Forms.ToolBarButton ToolBarButton11;
        internal System.Windows.Forms.ImageList ImageList2;
        internal System.Windows.Forms.Timer Timer1;
        internal System.Windows.Forms.StatusBarPanel StatusBarPanel1;
        internal System.Windows.Forms.StatusBarPanel StatusBarPanel2;
        internal System.Windows.Forms.StatusBarPanel StatusBarPanel3;
        internal System.Windows.Forms.MenuItem MenuItem5;
        internal System.Windows.Forms.MenuItem MenuItem6;
        internal System.Windows.Forms.StatusBarPanel StatusBarPanel4;
        internal System.Windows.Forms.StatusBarPanel StatusBarPanel5;
        internal System.Windows.Forms.StatusBarPanel StatusBarPanel6;
        internal System.Windows.Forms.StatusBarPanel StatusBarPanel7;
        internal System.Windows.Forms.StatusBarPanel StatusBarPanel8;
        internal System.Windows.Forms.ToolBarButton ToolBarButton12;
        internal System.Windows.Forms.ToolBarButton ToolBarButton13;
        internal System.Windows.Forms.ToolBarButton ToolBarButton14;
        internal System.Windows.Forms.ContextMenu ContextMenu1;
        internal System.Windows.Forms.MenuItem MenuItem11;
        internal System.Windows.Forms.MenuItem MenuItem12;
        internal System.Windows.Forms.MenuItem MenuItem13;
        internal System.Windows.Forms.MenuItem MenuItem14;
        internal System.Windows.Forms.MenuItem MenuItem15;
        internal System.Windows.Forms.MenuItem MenuItem16;
        internal System.Windows.Forms.ContextMenu ContextMenu2;
        internal System.Windows.Forms.MenuItem MenuItem17;
        internal System.Windows.Forms.MenuItem MenuItem18;
        internal System.Windows.Forms.MenuItem MenuItem19;
        internal System.Windows.Forms.ToolBarButton ToolBarButton15;
        internal System.Windows.Forms.PrintPreviewDialog printPreview;
        internal System.Windows.Forms.ToolBarButton ToolBarButton16;
        internal System.Windows.Forms.ToolBarButton ToolBarButton17;
        internal System.Windows.Forms.ToolBarButton ToolBarButton18;
        internal System.Windows.Forms.MenuItem MenuItem21;
        internal System.Windows.Forms.ContextMenu ContextMenu3;
        internal System.Windows.Forms.MenuItem MenuItem22;
        internal System.Windows.Forms.MenuItem MenuItem23;
        internal System.Windows.Forms.MenuItem MenuItem24;
        internal System.Windows.Forms.SaveFileDialog SaveFileDialog1;
        internal System.Windows.Forms.PageSetupDialog PageSetupDialog1;
        internal System.Windows.Forms.ToolBarButton ToolBarButton19;
        internal System.Windows.Forms.ToolBarButton ToolBarButton20;
        internal System.Windows.Forms.ContextMenu ContextMenu4;
        internal System.Windows.Forms.ContextMenu ContextMenuScopeType;
        internal System.Windows.Forms.MenuItem MenuItem38;
        internal System.Windows.Forms.MenuItem MenuItem39;
        internal System.Windows.Forms.MenuItem MenuItem40;
        internal System.Windows.Forms.MenuItem MenuItem41;
        internal System.Windows.Forms.MenuItem MenuItem42;
        internal System.Windows.Forms.MenuItem MenuItem43;
        internal System.Windows.Forms.MenuItem MenuItem44;
        internal System.WeakReference weakref;


		/// <summary>
		/// Pushes the shared display preferences onto every live display: channel-tree panel
		/// visibility, background colour, the Y range taken from the display's stored axis limits,
		/// and the major and minor gridline pen styles. It ends by reapplying gridline visibility,
		/// so a change to UseGridLinesMinor takes effect here too.
		/// </summary>
		private void OptionsChanged()
		{
			for(int ii = 0; ii < Graphs.Item.Length; ii++)
			{
				if (Graphs.Item[ii]!=null)
				{
					Graphs.Item[ii].Component.PanelTree.Visible=ShowChannelTree;
					Graphs.Item[ii].Component.WaveformGraph1.BackColor = DisplayPreference.BackgroundColor;
					Graphs.Item[ii].Component.ChangeRangeY(Graphs.Item[ii].Axes.Y.Minimum, Graphs.Item[ii].Axes.Y.Maximum);

                    // Maps the preference enum onto the plot's pen styles. Only the first X axis
                    // gets the style, and a value outside these five cases leaves the pen as it
                    // was.
                    switch (DisplayPreference.MajorGridlineStyle)
                    {
                        case Scope.GridlineStyles.Solid:
                            Graphs.Item[ii].Component.WaveformGraph1.XAxes[0].GridLines.Major.Style = Iocomp.Types.PlotPenStyle.Solid;
                            break;
                        case Scope.GridlineStyles.Dots:
                            Graphs.Item[ii].Component.WaveformGraph1.XAxes[0].GridLines.Major.Style = Iocomp.Types.PlotPenStyle.Dot;
                            break;
                        case Scope.GridlineStyles.Dashes:
                            Graphs.Item[ii].Component.WaveformGraph1.XAxes[0].GridLines.Major.Style = Iocomp.Types.PlotPenStyle.Dash;
                            break;
                        case Scope.GridlineStyles.DashDot:
                            Graphs.Item[ii].Component.WaveformGraph1.XAxes[0].GridLines.Major.Style = Iocomp.Types.PlotPenStyle.DashDot;
                            break;
                        case Scope.GridlineStyles.DashDotDot:
                            Graphs.Item[ii].Component.WaveformGraph1.XAxes[0].GridLines.Major.Style = Iocomp.Types.PlotPenStyle.DashDotDot;
                            break;
                    }
                    switch (DisplayPreference.MinorGridlineStyle)
                    {
                        case Scope.GridlineStyles.Solid:
                            Graphs.Item[ii].Component.WaveformGraph1.XAxes[0].GridLines.Minor.Style = Iocomp.Types.PlotPenStyle.Solid;
                            break;
                        case Scope.GridlineStyles.Dots:
                            Graphs.Item[ii].Component.WaveformGraph1.XAxes[0].GridLines.Minor.Style = Iocomp.Types.PlotPenStyle.Dot;
                            break;
                        case Scope.GridlineStyles.Dashes:
                            Graphs.Item[ii].Component.WaveformGraph1.XAxes[0].GridLines.Minor.Style = Iocomp.Types.PlotPenStyle.Dash;
                            break;
                        case Scope.GridlineStyles.DashDot:
                            Graphs.Item[ii].Component.WaveformGraph1.XAxes[0].GridLines.Minor.Style = Iocomp.Types.PlotPenStyle.DashDot;
                            break;
                        case Scope.GridlineStyles.DashDotDot:
                            Graphs.Item[ii].Component.WaveformGraph1.XAxes[0].GridLines.Minor.Style = Iocomp.Types.PlotPenStyle.DashDotDot;
                            break;
                    }

				}
			}
			// Visibility is applied after the styles so that minor gridlines follow both GridOn
			// and UseGridLinesMinor.
			GridlinesForce(GridOn);
		}

        internal bool firstallowed = false;
        internal Scope.ScopeDisplay Display1 = null;
        internal Scope.ScopeDisplay Display2 = null;
        internal Scope.ScopeDisplay Display3 = null;
        internal Scope.ScopeDisplay Display4 = null;
        internal Scope.YAxis Y1 = null;
        internal Scope.XAxis X1 = null;
        internal Scope.YAxis Y2 = null;
        internal Scope.XAxis X2 = null;
        internal Scope.YAxis Y3 = null;
        internal Scope.XAxis X3 = null;
        internal Scope.YAxis Y4 = null;
        internal Scope.XAxis X4 = null;
        internal Scope.DataProcessing ProcessData1 = null;
        internal Scope.DataProcessing ProcessData2 = null;
        internal Scope.DataProcessing ProcessData3 = null;
        internal Scope.DataProcessing ProcessData4 = null;
        internal Iocomp.Classes.PlotDataCursorBase CurrentCursor1 = null;
        internal Iocomp.Classes.PlotDataCursorBase CurrentCursor2 = null;
        /// <summary>
        /// Starts true, but SetDisplayPreferenceDefaults turns it off during load to match
        /// ShowCursors = false.
        /// </summary>
        internal bool CursorsOn = true;
        internal long CurrentCursorIndex = 0;
        internal bool CursorChangeEnabled = false;
        /// <summary>
        /// Slot that the "Delete Scope Display" toolbar button removes next. AddGraphDisplay sets
        /// it to the newest slot, and the delete path clamps it and moves it forward.
        /// </summary>
        internal int currentgraph = 0;
        private int timestimer = 0;
        /// <summary>
        /// Document index of the page being closed. page_Closing records it and page_Closed uses it
        /// to choose which page to activate next.
        /// </summary>
        private int pageclosing = 0;

		/// <summary>
		/// Builds the window for a given scope: designer controls, then the authorization, options
		/// and error forms, the shared icon list, and the tree viewer hookups. The wait cursor
		/// covers the build and is reset before the handlers are wired.
		/// </summary>
		internal Form1(Scope oScope)
		{
            this.Cursor = Cursors.WaitCursor;

			InitializeComponent();

           

            Authform = new Form5();
            Authform.Closing += Authform_Closing;
			FormOptions = new Form2(this);
			GraphsInitialized = false;
			icons = new DCIcons(components);
			// The tree's designer image list is replaced by the shared icon list, which
			// DrawTraceKeys later fills with trace colour swatches.
			ScanListTreeView.ImageList = icons.IconList;
			ProcessingScaleChange = false;
			this.Cursor = Cursors.Default;
            pScope = oScope;
            ErrorBox = new Form4();
            // The scan-list tree is moved into the auto-hide panel, and that panel's pin button
            // toggles it through TreeViewerbutton1_Click.
            TreeViewer.add(ScanListTreeView);
            TreeViewer.button1.Click += new EventHandler(TreeViewerbutton1_Click);
            // Relies on the dock panel already having a pane, which the designer page ScopeViewer
            // provides. Focus on that pane is forwarded to the form.
            dockPanel1.Panes[0].GotFocus += new EventHandler(dockPanel1_GotFocus);
		}
		/// <summary>
		/// Builds a window without a scope. pScope, ErrorBox and Authform stay null and the tree
		/// viewer is not wired, so with a form built this way only paths that avoid those members
		/// can run.
		/// </summary>
		internal Form1()
		{
            this.Cursor = Cursors.WaitCursor;
            
			InitializeComponent();
			FormOptions = new Form2(this);
			GraphsInitialized = false;
			icons = new DCIcons(components);
			ScanListTreeView.ImageList = icons.IconList;
			ProcessingScaleChange = false;
			this.Cursor = Cursors.Default;
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Standard designer disposal: the components container owns the image lists and the
			// timer.
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		[System.Diagnostics.DebuggerStepThrough()]
		private void InitializeComponent()
		{

            components = new System.ComponentModel.Container();
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(Form1));
            this.MainMenu1 = new System.Windows.Forms.MainMenu();
            this.MenuItem1 = new System.Windows.Forms.MenuItem();
            this.menuItem51 = new System.Windows.Forms.MenuItem();
            this.menuItem46 = new System.Windows.Forms.MenuItem();
            this.menuItem50 = new System.Windows.Forms.MenuItem();
            this.menuItem48 = new System.Windows.Forms.MenuItem();
            this.menuItem49 = new System.Windows.Forms.MenuItem();
            this.MenuItem21 = new System.Windows.Forms.MenuItem();
            this.MenuItem5 = new System.Windows.Forms.MenuItem();
            this.MenuItem6 = new System.Windows.Forms.MenuItem();
            this.StatusBar1 = new System.Windows.Forms.StatusBar();
            this.StatusBarPanel1 = new System.Windows.Forms.StatusBarPanel();
            this.statusBarPanel9 = new ProgressBarPanel();
            this.StatusBarPanel2 = new System.Windows.Forms.StatusBarPanel();
            this.StatusBarPanel3 = new System.Windows.Forms.StatusBarPanel();
            this.StatusBarPanel4 = new System.Windows.Forms.StatusBarPanel();
            this.StatusBarPanel5 = new System.Windows.Forms.StatusBarPanel();
            this.StatusBarPanel6 = new System.Windows.Forms.StatusBarPanel();
            this.StatusBarPanel7 = new System.Windows.Forms.StatusBarPanel();
            this.StatusBarPanel8 = new System.Windows.Forms.StatusBarPanel();
            this.statusBarPanel10 = new System.Windows.Forms.StatusBarPanel();
            this.ToolBar1 = new System.Windows.Forms.ToolBar();
            this.ToolBarButton1 = new System.Windows.Forms.ToolBarButton();
            this.ToolBarButton2 = new System.Windows.Forms.ToolBarButton();
            this.ToolBarButton3 = new System.Windows.Forms.ToolBarButton();
            this.ToolBarButton4 = new System.Windows.Forms.ToolBarButton();
            this.toolBarButton24 = new System.Windows.Forms.ToolBarButton();
            this.ToolBarButton5 = new System.Windows.Forms.ToolBarButton();
            this.ToolBarButton6 = new System.Windows.Forms.ToolBarButton();
            this.toolBarButton22 = new System.Windows.Forms.ToolBarButton();
            this.ToolBarButton7 = new System.Windows.Forms.ToolBarButton();
            this.ToolBarButton8 = new System.Windows.Forms.ToolBarButton();
            this.ToolBarButton9 = new System.Windows.Forms.ToolBarButton();
            this.ToolBarButton10 = new System.Windows.Forms.ToolBarButton();
            this.ToolBarButton11 = new System.Windows.Forms.ToolBarButton();
            this.ToolBarButton12 = new System.Windows.Forms.ToolBarButton();
            this.ToolBarButton13 = new System.Windows.Forms.ToolBarButton();
            this.ToolBarButton14 = new System.Windows.Forms.ToolBarButton();
            this.ToolBarButton15 = new System.Windows.Forms.ToolBarButton();
            this.ToolBarButton16 = new System.Windows.Forms.ToolBarButton();
            this.ToolBarButton17 = new System.Windows.Forms.ToolBarButton();
            this.contextMenu5 = new System.Windows.Forms.ContextMenu();
            this.menuItem25 = new System.Windows.Forms.MenuItem();
            this.menuItem26 = new System.Windows.Forms.MenuItem();
            this.ToolBarButton18 = new System.Windows.Forms.ToolBarButton();
            this.ToolBarButton19 = new System.Windows.Forms.ToolBarButton();
            this.ToolBarButton20 = new System.Windows.Forms.ToolBarButton();
            this.toolBarButton23 = new System.Windows.Forms.ToolBarButton();
            this.toolBarButton21 = new System.Windows.Forms.ToolBarButton();
            this.ImageList1 = new System.Windows.Forms.ImageList(this.components);
            this.ImageList2 = new System.Windows.Forms.ImageList(this.components);
            this.contextMenu8 = new System.Windows.Forms.ContextMenu();
            this.menuItem30 = new System.Windows.Forms.MenuItem();
            this.Timer1 = new System.Windows.Forms.Timer(this.components);
            this.ContextMenu1 = new System.Windows.Forms.ContextMenu();
            this.MenuItem11 = new System.Windows.Forms.MenuItem();
            this.MenuItem12 = new System.Windows.Forms.MenuItem();
            this.MenuItem13 = new System.Windows.Forms.MenuItem();
            this.MenuItem14 = new System.Windows.Forms.MenuItem();
            this.MenuItem15 = new System.Windows.Forms.MenuItem();
            this.MenuItem16 = new System.Windows.Forms.MenuItem();
            this.ContextMenu2 = new System.Windows.Forms.ContextMenu();
            this.MenuItem17 = new System.Windows.Forms.MenuItem();
            this.MenuItem18 = new System.Windows.Forms.MenuItem();
            this.MenuItem19 = new System.Windows.Forms.MenuItem();
            this.printPreview = new System.Windows.Forms.PrintPreviewDialog();
            this.ContextMenu3 = new System.Windows.Forms.ContextMenu();
            this.MenuItem22 = new System.Windows.Forms.MenuItem();
            this.MenuItem23 = new System.Windows.Forms.MenuItem();
            this.MenuItem24 = new System.Windows.Forms.MenuItem();
            this.menuItem31 = new System.Windows.Forms.MenuItem();
            this.SaveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
            this.PageSetupDialog1 = new System.Windows.Forms.PageSetupDialog();
            this.ContextMenu4 = new System.Windows.Forms.ContextMenu();
            this.ContextMenuScopeType = new System.Windows.Forms.ContextMenu();
            this.menuItem5302 = new System.Windows.Forms.MenuItem();
            this.MenuItem38 = new System.Windows.Forms.MenuItem();
            this.MenuItem41 = new System.Windows.Forms.MenuItem();
            this.MenuItem42 = new System.Windows.Forms.MenuItem();
            this.MenuItem43 = new System.Windows.Forms.MenuItem();
            this.MenuItem44 = new System.Windows.Forms.MenuItem();
            this.menuItem35 = new System.Windows.Forms.MenuItem();
            this.menuItem36 = new System.Windows.Forms.MenuItem();
            this.menuItem37 = new System.Windows.Forms.MenuItem();
            this.menuItem45 = new System.Windows.Forms.MenuItem();
            this.MenuItem39 = new System.Windows.Forms.MenuItem();
            this.MenuItem40 = new System.Windows.Forms.MenuItem();
            this.menuItem2 = new System.Windows.Forms.MenuItem();
            this.menuItem3 = new System.Windows.Forms.MenuItem();
            this.menuItem4 = new System.Windows.Forms.MenuItem();
            this.menuItem7 = new System.Windows.Forms.MenuItem();
            this.menuItem8 = new System.Windows.Forms.MenuItem();
            this.menuItem9 = new System.Windows.Forms.MenuItem();
            this.menuItem10 = new System.Windows.Forms.MenuItem();
            this.menuItem20 = new System.Windows.Forms.MenuItem();
            this.menuItem32 = new System.Windows.Forms.MenuItem();
            this.menuItem33 = new System.Windows.Forms.MenuItem();
            this.contextMenu6 = new System.Windows.Forms.ContextMenu();
            this.menuItem27 = new System.Windows.Forms.MenuItem();
            this.menuItem28 = new System.Windows.Forms.MenuItem();
            this.contextMenu7 = new System.Windows.Forms.ContextMenu();
            this.menuItem29 = new System.Windows.Forms.MenuItem();
            this.menuItem34 = new System.Windows.Forms.MenuItem();
            this.dockPanel1 = new WeifenLuo.WinFormsUI.Docking.DockPanel();
            this.ScopeViewer = new WeifenLuo.WinFormsUI.Docking.DockContent();
            this.panel1 = new System.Windows.Forms.Panel();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.ScanListTreeView = new VScope.MSTreeView();
            this.splitter1 = new System.Windows.Forms.Splitter();
            this.TreeViewer = new VScope.CustomAutoHide();
            this.openFileDialog2 = new System.Windows.Forms.OpenFileDialog();
            this.contextMenu9 = new System.Windows.Forms.ContextMenu();
            this.menuItem52 = new System.Windows.Forms.MenuItem();
            this.menuItem47 = new System.Windows.Forms.MenuItem();
            this.mainMenu2 = new System.Windows.Forms.MainMenu();
            ((System.ComponentModel.ISupportInitialize)(this.StatusBarPanel1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.statusBarPanel9)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.StatusBarPanel2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.StatusBarPanel3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.StatusBarPanel4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.StatusBarPanel5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.StatusBarPanel6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.StatusBarPanel7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.StatusBarPanel8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.statusBarPanel10)).BeginInit();
            this.ScopeViewer.SuspendLayout();
            this.SuspendLayout();
            // 
            // MainMenu1
            // 
            this.MainMenu1.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.MenuItem1,
            this.MenuItem5});
            // 
            // MenuItem1
            // 
            this.MenuItem1.Index = 0;
            this.MenuItem1.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.menuItem51,
            this.menuItem46,
            this.menuItem50,
            this.menuItem48,
            this.menuItem49,
            this.MenuItem21});
            this.MenuItem1.Text = "File";
            // 
            // menuItem51
            // 
            this.menuItem51.Index = 0;
            this.menuItem51.Text = "New";
            this.menuItem51.Click += new System.EventHandler(this.menuItem51_Click);
            // 
            // menuItem46
            // 
            this.menuItem46.Index = 1;
            this.menuItem46.Text = "Open File...";
            this.menuItem46.Click += new System.EventHandler(this.menuItem46_Click);
            // 
            // menuItem50
            // 
            this.menuItem50.Index = 2;
            this.menuItem50.Text = "-";
            this.menuItem50.Visible = false;
            // 
            // menuItem48
            // 
            this.menuItem48.Index = 3;
            this.menuItem48.Text = "Authorization";
            this.menuItem48.Visible = false;
            this.menuItem48.Click += new System.EventHandler(this.menuItem48_Click);
            // 
            // menuItem49
            // 
            this.menuItem49.Index = 4;
            this.menuItem49.Text = "-";
            // 
            // MenuItem21
            // 
            this.MenuItem21.Index = 5;
            this.MenuItem21.Text = "Exit";
            this.MenuItem21.Click += new System.EventHandler(this.MenuItem21_Click);
            // 
            // MenuItem5
            // 
            this.MenuItem5.Index = 1;
            this.MenuItem5.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.MenuItem6});
            this.MenuItem5.Text = "Edit";
            // 
            // MenuItem6
            // 
            this.MenuItem6.Index = 0;
            this.MenuItem6.Text = "Display";
            this.MenuItem6.Click += new System.EventHandler(this.MenuItem6_Click);
            // 
            // StatusBar1
            // 
            this.StatusBar1.Location = new System.Drawing.Point(0, 625);
            this.StatusBar1.Name = "StatusBar1";
            this.StatusBar1.Panels.AddRange(new System.Windows.Forms.StatusBarPanel[] {
            this.StatusBarPanel1,
            this.statusBarPanel9,
            this.StatusBarPanel2,
            this.StatusBarPanel3,
            this.StatusBarPanel4,
            this.StatusBarPanel5,
            this.StatusBarPanel6,
            this.StatusBarPanel7,
            this.StatusBarPanel8,
            this.statusBarPanel10});
            this.StatusBar1.ShowPanels = true;
            this.StatusBar1.Size = new System.Drawing.Size(968, 16);
            this.StatusBar1.TabIndex = 0;
            this.StatusBar1.Text = "Status";
            // 
            // StatusBarPanel1
            // 
            this.StatusBarPanel1.BorderStyle = System.Windows.Forms.StatusBarPanelBorderStyle.None;
            this.StatusBarPanel1.MinWidth = 50;
            this.StatusBarPanel1.Text = "Idle";
            // 
            // statusBarPanel9
            // 
            this.statusBarPanel9.BorderStyle = System.Windows.Forms.StatusBarPanelBorderStyle.None;
            this.statusBarPanel9.MinWidth = 50;
            this.statusBarPanel9.Style = System.Windows.Forms.StatusBarPanelStyle.OwnerDraw;
            // 
            // StatusBarPanel2
            // 
            this.StatusBarPanel2.MinWidth = 100;
            this.StatusBarPanel2.Text = "Channel";
            this.StatusBarPanel2.ToolTipText = "Channel";
            // 
            // StatusBarPanel3
            // 
            this.StatusBarPanel3.MinWidth = 100;
            this.StatusBarPanel3.Text = "Time";
            this.StatusBarPanel3.ToolTipText = "Time";
            // 
            // StatusBarPanel4
            // 
            this.StatusBarPanel4.MinWidth = 100;
            this.StatusBarPanel4.Text = "Value";
            this.StatusBarPanel4.ToolTipText = "Value";
            // 
            // StatusBarPanel5
            // 
            this.StatusBarPanel5.MinWidth = 100;
            this.StatusBarPanel5.Text = "Average (Mean)";
            this.StatusBarPanel5.ToolTipText = "Average (Mean)";
            // 
            // StatusBarPanel6
            // 
            this.StatusBarPanel6.MinWidth = 110;
            this.StatusBarPanel6.Text = "Min";
            this.StatusBarPanel6.ToolTipText = "Min";
            this.StatusBarPanel6.Width = 110;
            // 
            // StatusBarPanel7
            // 
            this.StatusBarPanel7.MinWidth = 100;
            this.StatusBarPanel7.Text = "Max";
            this.StatusBarPanel7.ToolTipText = "Max";
            // 
            // StatusBarPanel8
            // 
            this.StatusBarPanel8.MinWidth = 100;
            this.StatusBarPanel8.Text = "RMS";
            this.StatusBarPanel8.ToolTipText = "RMS";
            // 
            // statusBarPanel10
            // 
            this.statusBarPanel10.BorderStyle = System.Windows.Forms.StatusBarPanelBorderStyle.None;
            this.statusBarPanel10.MinWidth = 100;
            // 
            // ToolBar1
            // 
            this.ToolBar1.Appearance = System.Windows.Forms.ToolBarAppearance.Flat;
            this.ToolBar1.Buttons.AddRange(new System.Windows.Forms.ToolBarButton[] {
            this.ToolBarButton1,
            this.ToolBarButton2,
            this.ToolBarButton3,
            this.ToolBarButton4,
            this.toolBarButton24,
            this.ToolBarButton5,
            this.ToolBarButton6,
            this.toolBarButton22,
            this.ToolBarButton7,
            this.ToolBarButton8,
            this.ToolBarButton9,
            this.ToolBarButton10,
            this.ToolBarButton11,
            this.ToolBarButton12,
            this.ToolBarButton13,
            this.ToolBarButton14,
            this.ToolBarButton15,
            this.ToolBarButton16,
            this.ToolBarButton17,
            this.ToolBarButton18,
            this.ToolBarButton19,
            this.ToolBarButton20,
            this.toolBarButton23,
            this.toolBarButton21});
            this.ToolBar1.ButtonSize = new System.Drawing.Size(32, 32);
            this.ToolBar1.DropDownArrows = true;
            this.ToolBar1.ImageList = this.ImageList1;
            this.ToolBar1.Location = new System.Drawing.Point(0, 0);
            this.ToolBar1.Name = "ToolBar1";
            this.ToolBar1.ShowToolTips = true;
            this.ToolBar1.Size = new System.Drawing.Size(968, 44);
            this.ToolBar1.TabIndex = 1;
            this.ToolBar1.ButtonClick += new System.Windows.Forms.ToolBarButtonClickEventHandler(this.ToolBar1_ButtonClick);
            // 
            // ToolBarButton1
            // 
            this.ToolBarButton1.ImageIndex = 25;
            this.ToolBarButton1.ToolTipText = "Open";
            this.ToolBarButton1.Visible = false;
            // 
            // ToolBarButton2
            // 
            this.ToolBarButton2.ImageIndex = 24;
            this.ToolBarButton2.ToolTipText = "Save";
            this.ToolBarButton2.Visible = false;
            // 
            // ToolBarButton3
            // 
            this.ToolBarButton3.Style = System.Windows.Forms.ToolBarButtonStyle.Separator;
            this.ToolBarButton3.Visible = false;
            // 
            // ToolBarButton4
            // 
            this.ToolBarButton4.ImageIndex = 42;
            this.ToolBarButton4.ToolTipText = "Start";
            // 
            // toolBarButton24
            // 
            this.toolBarButton24.Enabled = false;
            this.toolBarButton24.ImageIndex = 45;
            this.toolBarButton24.ToolTipText = "Manual Trigger";
            // 
            // ToolBarButton5
            // 
            this.ToolBarButton5.Enabled = false;
            this.ToolBarButton5.ImageIndex = 44;
            this.ToolBarButton5.ToolTipText = "Stop";
            // 
            // ToolBarButton6
            // 
            this.ToolBarButton6.ImageIndex = 43;
            this.ToolBarButton6.Style = System.Windows.Forms.ToolBarButtonStyle.ToggleButton;
            this.ToolBarButton6.ToolTipText = "Auto Rearm";
            // 
            // toolBarButton22
            // 
            this.toolBarButton22.ImageIndex = 46;
            this.toolBarButton22.Style = System.Windows.Forms.ToolBarButtonStyle.ToggleButton;
            this.toolBarButton22.ToolTipText = "Record";
            // 
            // ToolBarButton7
            // 
            this.ToolBarButton7.Style = System.Windows.Forms.ToolBarButtonStyle.Separator;
            // 
            // ToolBarButton8
            // 
            this.ToolBarButton8.ImageIndex = 47;
            this.ToolBarButton8.ToolTipText = "Gridlines On-Off";
            // 
            // ToolBarButton9
            // 
            this.ToolBarButton9.ImageIndex = 51;
            this.ToolBarButton9.Style = System.Windows.Forms.ToolBarButtonStyle.DropDownButton;
            this.ToolBarButton9.ToolTipText = "Cursors";
            // 
            // ToolBarButton10
            // 
            this.ToolBarButton10.ImageIndex = 15;
            this.ToolBarButton10.Style = System.Windows.Forms.ToolBarButtonStyle.DropDownButton;
            this.ToolBarButton10.ToolTipText = "Zoom";
            this.ToolBarButton10.Visible = false;
            // 
            // ToolBarButton11
            // 
            this.ToolBarButton11.ImageIndex = 16;
            this.ToolBarButton11.Style = System.Windows.Forms.ToolBarButtonStyle.Separator;
            this.ToolBarButton11.ToolTipText = "Zoom Out";
            this.ToolBarButton11.Visible = false;
            // 
            // ToolBarButton12
            // 
            this.ToolBarButton12.Style = System.Windows.Forms.ToolBarButtonStyle.Separator;
            this.ToolBarButton12.Visible = false;
            // 
            // ToolBarButton13
            // 
            this.ToolBarButton13.ImageIndex = 19;
            this.ToolBarButton13.Style = System.Windows.Forms.ToolBarButtonStyle.DropDownButton;
            this.ToolBarButton13.ToolTipText = "Find Min Peek";
            this.ToolBarButton13.Visible = false;
            // 
            // ToolBarButton14
            // 
            this.ToolBarButton14.Style = System.Windows.Forms.ToolBarButtonStyle.Separator;
            this.ToolBarButton14.ToolTipText = "Find Max Peek";
            // 
            // ToolBarButton15
            // 
            this.ToolBarButton15.ImageIndex = 22;
            this.ToolBarButton15.Style = System.Windows.Forms.ToolBarButtonStyle.Separator;
            this.ToolBarButton15.ToolTipText = "Show/Hide Channel Tree";
            this.ToolBarButton15.Visible = false;
            // 
            // ToolBarButton16
            // 
            this.ToolBarButton16.ImageIndex = 23;
            this.ToolBarButton16.ToolTipText = "Print";
            this.ToolBarButton16.Visible = false;
            // 
            // ToolBarButton17
            // 
            this.ToolBarButton17.DropDownMenu = this.contextMenu5;
            this.ToolBarButton17.ImageIndex = 23;
            this.ToolBarButton17.ToolTipText = "Print Preview";
            this.ToolBarButton17.Visible = false;
            // 
            // contextMenu5
            // 
            this.contextMenu5.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.menuItem25,
            this.menuItem26});
            // 
            // menuItem25
            // 
            this.menuItem25.Index = 0;
            this.menuItem25.Text = "Current Background";
            this.menuItem25.Click += new System.EventHandler(this.menuItem25_Click);
            // 
            // menuItem26
            // 
            this.menuItem26.Index = 1;
            this.menuItem26.Text = "White Background";
            this.menuItem26.Click += new System.EventHandler(this.menuItem26_Click);
            // 
            // ToolBarButton18
            // 
            this.ToolBarButton18.Style = System.Windows.Forms.ToolBarButtonStyle.Separator;
            this.ToolBarButton18.Visible = false;
            // 
            // ToolBarButton19
            // 
            this.ToolBarButton19.ImageIndex = 49;
            this.ToolBarButton19.Style = System.Windows.Forms.ToolBarButtonStyle.DropDownButton;
            this.ToolBarButton19.ToolTipText = "Add Scope Display";
            // 
            // ToolBarButton20
            // 
            this.ToolBarButton20.ImageIndex = 48;
            this.ToolBarButton20.Style = System.Windows.Forms.ToolBarButtonStyle.DropDownButton;
            this.ToolBarButton20.ToolTipText = "Delete Scope Display";
            // 
            // toolBarButton23
            // 
            this.toolBarButton23.Style = System.Windows.Forms.ToolBarButtonStyle.Separator;
            // 
            // toolBarButton21
            // 
            this.toolBarButton21.ImageIndex = 50;
            this.toolBarButton21.ToolTipText = "Add Display Page";
            // 
            // ImageList1
            // 
            this.ImageList1.ImageSize = new System.Drawing.Size(32, 32);
            this.ImageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("ImageList1.ImageStream")));
            this.ImageList1.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // ImageList2
            // 
            this.ImageList2.ImageSize = new System.Drawing.Size(16, 16);
            this.ImageList2.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("ImageList2.ImageStream")));
            this.ImageList2.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // contextMenu8
            // 
            this.contextMenu8.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.menuItem30});
            this.contextMenu8.Popup += new System.EventHandler(this.contextMenu8_Popup);
            // 
            // menuItem30
            // 
            this.menuItem30.Index = 0;
            this.menuItem30.Text = "Move To";
            // 
            // Timer1
            // 
            this.Timer1.Tick += new System.EventHandler(this.Timer1_Tick);
            // 
            // ContextMenu1
            // 
            this.ContextMenu1.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.MenuItem11,
            this.MenuItem12,
            this.MenuItem13,
            this.MenuItem14,
            this.MenuItem15,
            this.MenuItem16});
            // 
            // MenuItem11
            // 
            this.MenuItem11.Index = 0;
            this.MenuItem11.Text = "Find Min on current channel";
            this.MenuItem11.Click += new System.EventHandler(this.MenuItem11_Click);
            // 
            // MenuItem12
            // 
            this.MenuItem12.Index = 1;
            this.MenuItem12.Text = "Find Max on current channel";
            this.MenuItem12.Click += new System.EventHandler(this.MenuItem12_Click);
            // 
            // MenuItem13
            // 
            this.MenuItem13.Index = 2;
            this.MenuItem13.Text = "Find Min on all channels";
            this.MenuItem13.Click += new System.EventHandler(this.MenuItem13_Click);
            // 
            // MenuItem14
            // 
            this.MenuItem14.Index = 3;
            this.MenuItem14.Text = "Find Max on all channels";
            this.MenuItem14.Click += new System.EventHandler(this.MenuItem14_Click);
            // 
            // MenuItem15
            // 
            this.MenuItem15.Index = 4;
            this.MenuItem15.Text = "Find Time position on current channel";
            // 
            // MenuItem16
            // 
            this.MenuItem16.Index = 5;
            this.MenuItem16.Text = "Find Time position on all channels";
            // 
            // ContextMenu2
            // 
            this.ContextMenu2.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.MenuItem17,
            this.MenuItem18,
            this.MenuItem19});
            this.ContextMenu2.Popup += new System.EventHandler(this.ContextMenu2_Popup);
            // 
            // MenuItem17
            // 
            this.MenuItem17.Index = 0;
            this.MenuItem17.Text = "Zoom In";
            this.MenuItem17.Click += new System.EventHandler(this.MenuItem17_Click);
            // 
            // MenuItem18
            // 
            this.MenuItem18.Index = 1;
            this.MenuItem18.Text = "Undo Last Zoom";
            this.MenuItem18.Click += new System.EventHandler(this.MenuItem18_Click);
            // 
            // MenuItem19
            // 
            this.MenuItem19.Index = 2;
            this.MenuItem19.Text = "Undo All Zooms";
            this.MenuItem19.Click += new System.EventHandler(this.MenuItem19_Click);
            // 
            // printPreview
            // 
            this.printPreview.AutoScrollMargin = new System.Drawing.Size(0, 0);
            this.printPreview.AutoScrollMinSize = new System.Drawing.Size(0, 0);
            this.printPreview.ClientSize = new System.Drawing.Size(400, 300);
            this.printPreview.Enabled = true;
            this.printPreview.Icon = ((System.Drawing.Icon)(resources.GetObject("printPreview.Icon")));
            this.printPreview.Location = new System.Drawing.Point(913, 17);
            this.printPreview.MinimumSize = new System.Drawing.Size(375, 250);
            this.printPreview.Name = "printPreview";
            this.printPreview.TransparencyKey = System.Drawing.Color.Empty;
            this.printPreview.Visible = false;
            // 
            // ContextMenu3
            // 
            this.ContextMenu3.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.MenuItem22,
            this.MenuItem23,
            this.MenuItem24,
            this.menuItem31});
            this.ContextMenu3.Popup += new System.EventHandler(this.ContextMenu3_Popup);
            // 
            // MenuItem22
            // 
            this.MenuItem22.Index = 0;
            this.MenuItem22.Text = "Cursors On/Off";
            this.MenuItem22.Click += new System.EventHandler(this.MenuItem22_Click);
            // 
            // MenuItem23
            // 
            this.MenuItem23.Index = 1;
            this.MenuItem23.Text = "Single Cursor";
            this.MenuItem23.Click += new System.EventHandler(this.MenuItem23_Click);
            // 
            // MenuItem24
            // 
            this.MenuItem24.Index = 2;
            this.MenuItem24.Text = "Dual Cursors";
            this.MenuItem24.Click += new System.EventHandler(this.MenuItem24_Click);
            // 
            // menuItem31
            // 
            this.menuItem31.Index = 3;
            this.menuItem31.Text = "Delta On/Off";
            this.menuItem31.Click += new System.EventHandler(this.menuItem31_Click);
            // 
            // SaveFileDialog1
            // 
            this.SaveFileDialog1.FileName = "DisplayData";
            this.SaveFileDialog1.Filter = "\"Text Files\"|*.txt";
            // 
            // ContextMenuScopeType
            // 
            this.ContextMenuScopeType.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.menuItem5302,
            this.menuItem2,
            this.menuItem8,
            this.menuItem20});
            this.ContextMenuScopeType.Popup += new System.EventHandler(this.ContextMenuScopeType_Popup);
            // 
            // menuItem5302
            // 
            this.menuItem5302.Index = 0;
            this.menuItem5302.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.MenuItem38,
            this.MenuItem39,
            this.MenuItem40});
            this.menuItem5302.Text = "Scope";
            // 
            // MenuItem38
            // 
            this.MenuItem38.Index = 0;
            this.MenuItem38.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.MenuItem41,
            this.MenuItem42,
            this.MenuItem43,
            this.MenuItem44,
            this.menuItem35,
            this.menuItem36,
            this.menuItem37,
            this.menuItem45});
            this.MenuItem38.Text = "Analog";
            this.MenuItem38.Click += new System.EventHandler(this.MenuItem38_Click);
            // 
            // MenuItem41
            // 
            this.MenuItem41.Index = 0;
            this.MenuItem41.Text = "Raw Time";
            this.MenuItem41.Click += new System.EventHandler(this.MenuItem41_Click);
            // 
            // MenuItem42
            // 
            this.MenuItem42.Index = 1;
            this.MenuItem42.Text = "Averaged Time";
            this.MenuItem42.Click += new System.EventHandler(this.MenuItem42_Click);
            // 
            // MenuItem43
            // 
            this.MenuItem43.Index = 2;
            this.MenuItem43.Text = "Decimated Time";
            this.MenuItem43.Click += new System.EventHandler(this.MenuItem43_Click);
            // 
            // MenuItem44
            // 
            this.MenuItem44.Index = 3;
            this.MenuItem44.Text = "RMS Time";
            this.MenuItem44.Click += new System.EventHandler(this.MenuItem44_Click);
            // 
            // menuItem35
            // 
            this.menuItem35.Index = 4;
            this.menuItem35.Text = "Filter";
            this.menuItem35.Click += new System.EventHandler(this.menuItem35_Click);
            // 
            // menuItem36
            // 
            this.menuItem36.Index = 5;
            this.menuItem36.Text = "Windowed Time";
            this.menuItem36.Click += new System.EventHandler(this.menuItem36_Click);
            // 
            // menuItem37
            // 
            this.menuItem37.Index = 6;
            this.menuItem37.Text = "Frequency Transform";
            this.menuItem37.Click += new System.EventHandler(this.menuItem37_Click);
            // 
            // menuItem45
            // 
            this.menuItem45.Index = 7;
            this.menuItem45.Text = "Spectrum Analysis";
            this.menuItem45.Click += new System.EventHandler(this.menuItem38_Click);
            // 
            // MenuItem39
            // 
            this.MenuItem39.Index = 1;
            this.MenuItem39.Text = "Counts";
            this.MenuItem39.Click += new System.EventHandler(this.MenuItem48_Click);
            // 
            // MenuItem40
            // 
            this.MenuItem40.Index = 2;
            this.MenuItem40.Text = "Logic";
            this.MenuItem40.Click += new System.EventHandler(this.MenuItem40_Click);
            // 
            // menuItem2
            // 
            this.menuItem2.Index = 1;
            this.menuItem2.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.menuItem3,
            this.menuItem4,
            this.menuItem7});
            this.menuItem2.Text = "Strip Chart";
            // 
            // menuItem3
            // 
            this.menuItem3.Index = 0;
            this.menuItem3.Text = "Analog";
            this.menuItem3.Click += new System.EventHandler(this.menuItem3_Click);
            // 
            // menuItem4
            // 
            this.menuItem4.Index = 1;
            this.menuItem4.Text = "Counts";
            this.menuItem4.Click += new System.EventHandler(this.menuItem4_Click);
            // 
            // menuItem7
            // 
            this.menuItem7.Index = 2;
            this.menuItem7.Text = "Logic";
            this.menuItem7.Click += new System.EventHandler(this.menuItem7_Click);
            // 
            // menuItem8
            // 
            this.menuItem8.Index = 2;
            this.menuItem8.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.menuItem9,
            this.menuItem10});
            this.menuItem8.Text = "Scrolling Overlay";
            // 
            // menuItem9
            // 
            this.menuItem9.Index = 0;
            this.menuItem9.Text = "Analog";
            this.menuItem9.Click += new System.EventHandler(this.menuItem9_Click);
            // 
            // menuItem10
            // 
            this.menuItem10.Index = 1;
            this.menuItem10.Text = "Counts";
            this.menuItem10.Click += new System.EventHandler(this.menuItem10_Click);
            // 
            // menuItem20
            // 
            this.menuItem20.Index = 3;
            this.menuItem20.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.menuItem32,
            this.menuItem33});
            this.menuItem20.Text = "Scrolling Block Update";
            // 
            // menuItem32
            // 
            this.menuItem32.Index = 0;
            this.menuItem32.Text = "Analog";
            this.menuItem32.Click += new System.EventHandler(this.menuItem32_Click);
            // 
            // menuItem33
            // 
            this.menuItem33.Index = 1;
            this.menuItem33.Text = "Counts";
            this.menuItem33.Click += new System.EventHandler(this.menuItem33_Click);
            // 
            // contextMenu6
            // 
            this.contextMenu6.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.menuItem27,
            this.menuItem28});
            // 
            // menuItem27
            // 
            this.menuItem27.Index = 0;
            this.menuItem27.Text = "Current Background";
            this.menuItem27.Click += new System.EventHandler(this.menuItem27_Click);
            // 
            // menuItem28
            // 
            this.menuItem28.Index = 1;
            this.menuItem28.Text = "White Background";
            this.menuItem28.Click += new System.EventHandler(this.menuItem28_Click);
            // 
            // contextMenu7
            // 
            this.contextMenu7.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.menuItem29,
            this.menuItem34});
            this.contextMenu7.Popup += new System.EventHandler(this.contextMenu7_Popup);
            // 
            // menuItem29
            // 
            this.menuItem29.Index = 0;
            this.menuItem29.Text = "Add New Display Page";
            this.menuItem29.Click += new System.EventHandler(this.menuItem29_Click);
            // 
            // menuItem34
            // 
            this.menuItem34.Index = 1;
            this.menuItem34.Text = "Remove Display Page";
            this.menuItem34.Click += new System.EventHandler(this.menuItem34_Click);
            // 
            // dockPanel1
            // 
            this.dockPanel1.Theme = new PlainTheme();
            this.dockPanel1.ActiveAutoHideContent = null;
            this.dockPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dockPanel1.DockLeftPortion = 0.2D;
            this.dockPanel1.Font = new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.World);
            this.dockPanel1.Location = new System.Drawing.Point(192, 44);
            this.dockPanel1.Name = "dockPanel1";
            this.dockPanel1.Size = new System.Drawing.Size(776, 581);
            this.dockPanel1.TabIndex = 2;
            this.dockPanel1.Tag = "-1";
            // 
            // ScopeViewer
            // 
            this.ScopeViewer.AutoScaleBaseSize = new System.Drawing.Size(5, 14);
            this.ScopeViewer.ClientSize = new System.Drawing.Size(774, 556);
            this.ScopeViewer.CloseButton = false;
            this.ScopeViewer.Controls.Add(this.panel1);
            this.ScopeViewer.DockAreas = WeifenLuo.WinFormsUI.Docking.DockAreas.Document;
            this.ScopeViewer.DockPanel = this.dockPanel1;
            this.ScopeViewer.DockState = WeifenLuo.WinFormsUI.Docking.DockState.Document;
            this.ScopeViewer.FloatPane = null;
            this.ScopeViewer.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.ScopeViewer.IsFloat = false;
            this.ScopeViewer.IsHidden = false;
            this.ScopeViewer.Location = new System.Drawing.Point(0, 23);
            this.ScopeViewer.Name = "ScopeViewer";
            this.ScopeViewer.ShowInTaskbar = false;
            this.ScopeViewer.TabPageContextMenu = this.contextMenu7;
            this.ScopeViewer.Text = "Display Page 1";
            this.ScopeViewer.Visible = false;
            this.ScopeViewer.VisibleState = WeifenLuo.WinFormsUI.Docking.DockState.Document;
            this.ScopeViewer.Closing += new System.ComponentModel.CancelEventHandler(this.page_Closing);
            this.ScopeViewer.Closed += new System.EventHandler(this.page_Closed);
            // 
            // panel1
            // 
            this.panel1.AutoScroll = true;
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(774, 556);
            this.panel1.TabIndex = 1;
            // 
            // openFileDialog1
            // 
            this.openFileDialog1.FileName = "DisplayData";
            this.openFileDialog1.Filter = "\"Text Files\"|*.txt";
            // 
            // ScanListTreeView
            // 
            this.ScanListTreeView.AllowDrop = true;
            this.ScanListTreeView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ScanListTreeView.ImageList = this.ImageList2;
            this.ScanListTreeView.Location = new System.Drawing.Point(0, 176);
            this.ScanListTreeView.Name = "ScanListTreeView";
            this.ScanListTreeView.Size = new System.Drawing.Size(128, 448);
            this.ScanListTreeView.TabIndex = 4;
            this.ScanListTreeView.MouseDown += new System.Windows.Forms.MouseEventHandler(this.ScanListTreeView_MouseDown);
            this.ScanListTreeView.DragDrop += new System.Windows.Forms.DragEventHandler(this.ScanListTreeView_DragDrop);
            this.ScanListTreeView.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.ScanListTreeView_AfterSelect);
            this.ScanListTreeView.BeforeSelect += new System.Windows.Forms.TreeViewCancelEventHandler(this.ScanListTreeView_BeforeSelect);
            this.ScanListTreeView.MouseMove += new System.Windows.Forms.MouseEventHandler(this.ScanListTreeView_MouseMove);
            this.ScanListTreeView.ItemDrag += new System.Windows.Forms.ItemDragEventHandler(this.ScanListTreeView_ItemDrag);
            this.ScanListTreeView.DragEnter += new System.Windows.Forms.DragEventHandler(this.ScanListTreeView_DragEnter);
            // 
            // splitter1
            // 
            this.splitter1.Location = new System.Drawing.Point(189, 44);
            this.splitter1.Name = "splitter1";
            this.splitter1.Size = new System.Drawing.Size(3, 581);
            this.splitter1.TabIndex = 9;
            this.splitter1.TabStop = false;
            this.splitter1.SplitterMoved += new System.Windows.Forms.SplitterEventHandler(this.splitter1_SplitterMoved);
            // 
            // TreeViewer
            // 
            this.TreeViewer.Dock = System.Windows.Forms.DockStyle.Left;
            this.TreeViewer.Location = new System.Drawing.Point(0, 44);
            this.TreeViewer.Name = "TreeViewer";
            this.TreeViewer.Size = new System.Drawing.Size(189, 581);
            this.TreeViewer.TabIndex = 10;
            this.TreeViewer.MouseHover += new System.EventHandler(this.TreeViewer_MouseHover);
            this.TreeViewer.Leave += new System.EventHandler(this.TreeViewer_Leave);
            // 
            // openFileDialog2
            // 
            this.openFileDialog2.Filter = "Cyratec Files | *.DSC; *.DC2; *.io$";
            // 
            // contextMenu9
            // 
            this.contextMenu9.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.menuItem52,
            this.menuItem47});
            this.contextMenu9.Popup += new System.EventHandler(this.contextMenu9_Popup);
            // 
            // menuItem52
            // 
            this.menuItem52.Index = 0;
            this.menuItem52.Text = "Refresh";
            this.menuItem52.Click += new System.EventHandler(this.menuItem52_Click);
            // 
            // menuItem47
            // 
            this.menuItem47.Index = 1;
            this.menuItem47.Text = "Close";
            this.menuItem47.Click += new System.EventHandler(this.menuItem47_Click);
            // 
            // Form1
            // 
            this.AllowDrop = true;
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.ClientSize = new System.Drawing.Size(968, 641);
            this.Controls.Add(this.dockPanel1);
            this.Controls.Add(this.splitter1);
            this.Controls.Add(this.TreeViewer);
            this.Controls.Add(this.ToolBar1);
            this.Controls.Add(this.StatusBar1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Menu = this.MainMenu1;
            this.MinimumSize = new System.Drawing.Size(250, 250);
            this.Name = "Form1";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.Text = "Form1";
            this.Resize += new System.EventHandler(this.Form1_Resize);
            this.SizeChanged += new System.EventHandler(this.Form1_SizeChanged);
            this.GotFocus += new System.EventHandler(this.Form1_GotFocus);
            this.Load += new System.EventHandler(this.Form1_Load_1);
            ((System.ComponentModel.ISupportInitialize)(this.StatusBarPanel1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.statusBarPanel9)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.StatusBarPanel2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.StatusBarPanel3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.StatusBarPanel4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.StatusBarPanel5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.StatusBarPanel6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.StatusBarPanel7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.StatusBarPanel8)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.statusBarPanel10)).EndInit();
            this.ScopeViewer.ResumeLayout(false);
            this.ResumeLayout(false);

        }
		#endregion

		/// <summary>
		/// Copies the plot's current Y range back into the display's stored limits, so a later
		/// OptionsChanged reapplies the range the plot auto-scaled to.
		/// </summary>
		private void AutoScaleY(long Graph)
		{
			Graphs.Item[Graph].Axes.Y.Minimum = Graphs.Item[Graph].Component.WaveformGraph1.YAxes[0].Min;
			Graphs.Item[Graph].Axes.Y.Maximum = Graphs.Item[Graph].Component.WaveformGraph1.YAxes[0].Max;
		}

		/// <summary>
		/// Removes the display whose Name matches. It drops the options tab, takes the control off
		/// its page panel, disposes it and empties the slot, then resizes the displays that remain
		/// and reapplies preferences. The menu entries are removed by the callers before this runs.
		/// The search assumes a display with that name exists.
		/// </summary>
		internal void DeleteGraphDisplay(string Name)
		{
			long ii;
			long jj;
			bool Done = false;
            this.dockPanel1.Focus();

			// With no displays at all, nothing is searched and the user is told.
			if (Graphs.Count < 1)
			{
				ErrorBox.Show("No Graphs To Delete");
				return;
			}
			ii = 0;
			Done = false;
			while(!Done)
			{
				if (Graphs.Item[ii] != null && Graphs.Item[ii].Name == Name)
				{
					Done = true;
					// The options tab shares the slot index, so it is removed and its slot cleared
					// in step with the graph.
					FormOptions.TabControl1.Controls.Remove(FormOptions.ScopeDisplays[ii]);
                    FormOptions.ScopeDisplays[ii] = null;
                    // myPage.Controls[0] is the page's scrolling panel, which menuItem29_Click
                    // adds first, so the display is detached from its page before disposal.
                    Graphs.Item[ii].Component.myPage.Controls[0].Controls.Remove(Graphs.Item[ii].Component);
                    // The shared icon list goes back to the window before the display is released.
                    icons.addto(components);
                    Graphs.Item[ii].Component.Dispose();
					Graphs.Item[ii].FileChannels = null;
					Graphs.Item[ii].Channels = null;
					Graphs.Item[ii].Component = null;
					Graphs.Item[ii].Display = null;

					// Emptying the slot lets AddGraphDisplay reuse this index for the next
					// display.
					Graphs.Item[ii] = null;
				}
				ii++;
			}
			ii = 0;
			for (;ii<Graphs.Item.Length;ii++)
			{
				if (Graphs.Item[ii]!=null)
				{

                    // Each display gets an equal share of the area beside the tree, less 25
                    // pixels, divided by the number of displays on its own page, with a floor of
                    // 232. With a splitter height of 581: one display gets 556, two get 278, and
                    // three get 185, which is raised to 232 and scrolls in the page's AutoScroll
                    // panel.
                    jj = (splitter1.Height - 25) / Graphs.Item[ii].Component.myPage.Controls[0].Controls.Count;
					if (jj < 232)
					{
						jj = 232;
					}
					Graphs.Item[ii].Component.Height = (int)jj;
				}
			}
			// The count drops only after the slot is cleared and the survivors are sized.
			Graphs.Count--;
			OptionsChanged();

		}
		/// <summary>
		/// Applies the same per-page height rule as DeleteGraphDisplay to every live display. It
		/// runs on every resize once GraphsInitialized is set.
		/// </summary>
		private void ResizeGraphs()
		{
			long ii=0;
			long jj=0;
			for (ii=0;ii<Graphs.Item.Length; ii++)
			{
				if (Graphs.Item[ii]!=null)
				{
                    jj = (splitter1.Height - 25) / Graphs.Item[ii].Component.myPage.Controls[0].Controls.Count;
					if (jj < 232)
					{
						jj = 232;
					}
					Graphs.Item[ii].Component.Height = (int)jj;
				}
			}
		}
		/// <summary>
		/// Block-update display, the mode used by the "Scope" entries and the toolbar's add button.
		/// </summary>
		internal void AddGraphDisplay(string Name, Scope.YAxisModes Type)
		{	
			AddGraphDisplay(Name, Type, Scope.ScopeModes.BlockUpdate);
		}
		/// <summary>
		/// Creates a display in the lowest free slot. It adds its options tab, its delete menu
		/// entry and its Move To menu entry, then sets up channels, axes and processing for the
		/// scope mode, sets titles and ranges for the Y mode, and trims menus by authorization. The
		/// Name argument is overwritten, so the label always comes from the slot number and the
		/// modes.
		/// </summary>
		internal void AddGraphDisplay(string Name, Scope.YAxisModes Type, Scope.ScopeModes Mode)
		{	
			int ii=0;
			int jj;
			long kk;
			bool Inited = false;
			// The authorization cap is checked before anything is allocated, so a refused add
			// changes nothing.
			if (Graphs.Count>=AuthRestrictions.NumDisplays)
			{
				ErrorBox.Show("You can only have "+AuthRestrictions.NumDisplays+" Scopes Visible at a time");
				return;
			}
			// When every slot is taken, the graph slots and the options-tab array both grow by
			// five, keeping their lengths equal because one index addresses both. Five full slots
			// become ten, with slots 5 to 9 null.
			if (Graphs.Count>=Graphs.Item.Length)
			{
				Scope.Graph[] newgraph= new Scope.Graph[Graphs.Item.Length+5];
				Graphs.Item.CopyTo(newgraph,0);
				Graphs.Item=newgraph;

				ScopePageDisplay[] newdisplay = new ScopePageDisplay[FormOptions.ScopeDisplays.Length +5];
                FormOptions.ScopeDisplays.CopyTo(newdisplay, 0);
					FormOptions.ScopeDisplays = newdisplay;
				

			}
			jj = 0;
			Inited = false;

			// Claims only the first null slot. Because it is the lowest free one, every slot below
			// ii is occupied, so exactly ii menu entries precede it and inserting at position ii
			// keeps menu order equal to slot order.
			for (; jj < Graphs.Item.Length; jj++)
			{
				if (Graphs.Item[jj] == null && !Inited)
				{
					ii = jj;
					FormOptions.ScopeDisplays[ii] = new ScopePageDisplay("Display " + (ii + 1), FormOptions.TabControl1, Mode);
                    // When more than ii + 2 tabs exist, the tabs from ii + 1 on are moved one
                    // place right and the new display is put at ii + 1, so tab order follows slot
                    // order after tab 0.
                    if (FormOptions.TabControl1.TabPages.Count > ii + 2)
                    {
                        for (int LL = FormOptions.TabControl1.TabPages.Count - 1; LL >= ii + 2; LL--)
                        {
                            FormOptions.TabControl1.TabPages[LL] = FormOptions.TabControl1.TabPages[LL - 1];
                        }
                        FormOptions.TabControl1.TabPages[ii + 1] = FormOptions.ScopeDisplays[ii];
                    }
					Inited = true;
                    try
                    {
                        // Drops the last character of the time label and adds a suffix, so
                        // "Seconds" gives "Second(s)". A null or empty label throws, and the catch
                        // leaves the default captions.
                        FormOptions.ScopeDisplays[ii].label1.Text = RawData.TimeLabel.Substring(0, RawData.TimeLabel.Length - 1) + "(s)";
                        FormOptions.ScopeDisplays[ii].label2.Text = RawData.TimeLabel.Substring(0, RawData.TimeLabel.Length - 1) + "s of Data to Save in History";
                        FormOptions.ScopeDisplays[ii].groupBox1.Text = RawData.TimeLabel.Substring(0, RawData.TimeLabel.Length - 1) + "s to Display";
                    }
                    catch
                    {

                    }
					// Creates the graph and its control for this slot. Bringing it and then every
					// higher occupied slot to the front, in slot order, makes the top-docked
					// displays stack in slot order.
					Graphs.Item[ii] = new Scope.Graph(this, ii);
                    Graphs.Item[ii].Component.BringToFront();
                    Graphs.Item[ii].Component.Dock = DockStyle.Top;

					// Both menus get the entry at position ii, and their later entries shift down,
					// matching slot order. Move To parses the trailing number of its entry's text
					// to find the slot again.
					ContextMenu4.MenuItems.Add(ii, new MenuItem("Display "+(ii+1)));
					ContextMenu4.MenuItems[ii].Click += new EventHandler(DeleteGraph_Click);
					contextMenu8.MenuItems[0].MenuItems.Add(ii,new MenuItem("Display "+(ii+1)));

					contextMenu8.MenuItems[0].Visible=true;

					contextMenu8.MenuItems[0].MenuItems[ii].Click += new EventHandler(MoveTo_Click);

				}
				else if (Graphs.Item[jj] != null)
				{
					if (Inited)
					{
							// Higher slots are brought forward after the new display so they stay
							// below it.
							Graphs.Item[jj].Component.BringToFront();
					}
				}
			}
			// The name always ends with "Display N", where N is the slot index plus one.
			Name = "Display " + (ii + 1);
            currentgraph = ii;

			jj=0;
			for (; jj < Graphs.Item.Length; jj++)
			{
				if (Graphs.Item[jj] != null)
				{
                    // Same height rule as ResizeGraphs, except Convert.ToInt32 rounds where
                    // ResizeGraphs truncates: 556 / 3 = 185.33 gives 185, which the floor raises
                    // to 232.
                    if (Graphs.Item[jj].Component.myPage.Controls[0].Controls != null)
                        kk = Convert.ToInt32(((double)(splitter1.Height - 25) / Graphs.Item[jj].Component.myPage.Controls[0].Controls.Count));
                    else
                        kk = ScopeViewer.Height;
					if (kk < 232)
					{
						kk = 232;
					}
					Graphs.Item[jj].Component.Height = (int)kk;
				}

			}

			// Every display starts with an empty 16-entry channel list and an empty 16-entry
			// file-channel list. Count is zeroed so channels are added from index 0.
			Graphs.Item[ii].ChannelTree = Graphs.Item[ii].Component.TreeView1;
			Graphs.Item[ii].Channels = new Scope.ChannelCollection(16, false);
			Graphs.Item[ii].Channels.Count = 0;
			Graphs.Item[ii].FileChannels = new Scope.ChannelCollection(16, true);
			Graphs.Item[ii].FileChannels.Count = 0;
			Scope.XYAxis myXYAxis = new Scope.XYAxis();
			Scope.XAxis myXAxis = new Scope.XAxis();
			Scope.YAxis myYAxis = new Scope.YAxis();
			myXYAxis.X = myXAxis;
			myXYAxis.Y = myYAxis;
			Graphs.Item[ii].Axes = myXYAxis;
			Graphs.Item[ii].Display = new Scope.ScopeDisplay();
			Graphs.Item[ii].Processing = new Scope.DataProcessing();
            Graphs.Item[ii].Component.Type = Mode;
            // Block update is a one-shot display with its own toolbar button. Every scrolling mode
            // becomes a continuous display with 2 seconds of history and 2 seconds on screen, and
            // swaps which toolbar buttons are visible.
            if (Mode == Scope.ScopeModes.BlockUpdate)
            {
                FormOptions.ScopeDisplays[ii].Text = " Scope " + (ii + 1);
                contextMenu8.MenuItems[0].MenuItems[ii].Text = " Scope " + (ii + 1);
                ContextMenu4.MenuItems[ii].Text = " Scope " + (ii + 1);

                Graphs.Item[ii].Display.Mode = Scope.DisplayModes.OneShotDisplay;
                Graphs.Item[ii].Component.toolBarButton11.Visible = false;
                Graphs.Item[ii].Component.toolBarButton12.Visible = false;
                Graphs.Item[ii].Component.toolBarButton13.Visible = true;
            }
            else
            {
                // The scrolling label replaces " Scope N" in the options tab and in both menus,
                // for example " Strip Chart 3" for slot 2.
                if (Mode == Scope.ScopeModes.ScrollingBlockOverlay)
                {
                    FormOptions.ScopeDisplays[ii].Text = " Block Overlay " + (ii + 1);
                    contextMenu8.MenuItems[0].MenuItems[ii].Text = " Block Overlay " + (ii + 1);
                    ContextMenu4.MenuItems[ii].Text = " Block Overlay " + (ii + 1);
                }

                if (Mode == Scope.ScopeModes.ScrollingBlockUpdate)
                {
                    FormOptions.ScopeDisplays[ii].Text = " Block Update " + (ii + 1);
                    contextMenu8.MenuItems[0].MenuItems[ii].Text = " Block Update " + (ii + 1);
                    ContextMenu4.MenuItems[ii].Text = " Block Update " + (ii + 1);
                }
                if (Mode == Scope.ScopeModes.ScrollingUpdate)
                {
                    FormOptions.ScopeDisplays[ii].Text = " Strip Chart " + (ii + 1);
                    contextMenu8.MenuItems[0].MenuItems[ii].Text = " Strip Chart " + (ii + 1);
                    ContextMenu4.MenuItems[ii].Text = " Strip Chart " + (ii + 1);
                }
                
                Graphs.Item[ii].Display.Mode = Scope.DisplayModes.ContinuousDisplay;
                Graphs.Item[ii].Processing.StripChart.historysize = 2.0;
                Graphs.Item[ii].Processing.StripChart.useacqsettings = false;
                Graphs.Item[ii].Processing.StripChart.displayseconds = 2.0;
                Graphs.Item[ii].Component.toolBarButton11.Visible = true;
                Graphs.Item[ii].Component.toolBarButton12.Visible = true;
                Graphs.Item[ii].Component.toolBarButton13.Visible = false;
            }

			// All 16 channel entries are created up front; the lists were sized for exactly 16.
			for(long cc=0; cc<=15; cc++)
			{
				Graphs.Item[ii].Channels.Item[cc]= new Scope.Channel();
			}
			Graphs.Item[ii].Units = Axis.Y.Label;
			Graphs.Item[ii].Component.WaveformGraph1.YAxes[0].TitleText=Axis.Y.Label;
			Graphs.Item[ii].Component.WaveformGraph1.XAxes[0].TitleText=Axis.X.Label;
			Graphs.Item[ii].Name = FormOptions.ScopeDisplays[ii].Text;

			Graphs.Item[ii].ChannelTree.Nodes.Clear();
			Graphs.Item[ii].ChannelTree.Nodes.Add(FormOptions.ScopeDisplays[ii].Text);
			Graphs.Item[ii].ChannelTree.Nodes[0].SelectedImageIndex = 30;
			Graphs.Item[ii].ChannelTree.Nodes[0].ImageIndex = 30;
			

            Graphs.Item[ii].Channels.Count = 0;
			Graphs.Item[ii].Axes.X.Label = RawData.TimeLabel;
			Graphs.Item[ii].Axes.X.Mode = Scope.XAxisModes.Seconds;
			Graphs.Item[ii].Axes.X.XAxisUpdate = Scope.ScopeModes.BlockUpdate;
			Graphs.Item[ii].Axes.X.ResetInitialValueEveryBlock = false;
			Graphs.Item[ii].Axes.X.InitialValue = 0;
	
			Graphs.Item[ii].Axes.X.Minimum = 0;
			Graphs.Item[ii].Axes.X.Maximum = 10;
			Graphs.Item[ii].Component.WaveformGraph1.XAxes[0].Min = 0;
			// Scrolling displays open showing their display-seconds window (2 seconds); block
			// displays open 10 units wide.
			Graphs.Item[ii].Component.WaveformGraph1.XAxes[0].Span = Mode != Scope.ScopeModes.BlockUpdate ? Graphs.Item[ii].Processing.StripChart.displayseconds : 10;
			Graphs.Item[ii].Axes.Y.Mode = Type;
			Graphs.Item[ii].Processing.Averaging.DataPointsToAverage = 10;
			Graphs.Item[ii].Processing.Decimation.DecimateInterval = 10;
			Graphs.Item[ii].Processing.RMS.DataPointsToRMS = 10;

            // Each Y mode puts its label in front of the display name, the tree root, the options
            // tab and both menu entries, so slot 0 in Analog block mode becomes "Analog Scope 1".
            // The trailing number stays last for MoveTo_Click, and the graph Name equals the menu
            // text for DeleteGraph_Click. CountsFrequency shares the Counts branch, and a mode
            // outside these cases keeps the unprefixed name.
            switch (Graphs.Item[ii].Axes.Y.Mode)
            {
                case Scope.YAxisModes.Analog:
                    Graphs.Item[ii].Name = "Analog" + FormOptions.ScopeDisplays[ii].Text;
                    Graphs.Item[ii].ChannelTree.Nodes[0].Text = "Analog" + FormOptions.ScopeDisplays[ii].Text;
                    FormOptions.ScopeDisplays[ii].Text = "Analog" + FormOptions.ScopeDisplays[ii].Text;
                    contextMenu8.MenuItems[0].MenuItems[ii].Text = "Analog" + contextMenu8.MenuItems[0].MenuItems[ii].Text;
                    ContextMenu4.MenuItems[ii].Text = "Analog" + ContextMenu4.MenuItems[ii].Text;
                    Graphs.Item[ii].Axes.X.Label = "Seconds";
                    Graphs.Item[ii].Axes.Y.Label = "V";
                    Graphs.Item[ii].Axes.Y.AutoScale = true;
                    // The plot is set to run from -10.0001 to 9.9999 (min plus span 20), while the
                    // stored limits read -10 to 10.
                    Graphs.Item[ii].Component.WaveformGraph1.YAxes[0].Min = -10.0001;
                    Graphs.Item[ii].Component.WaveformGraph1.YAxes[0].Span = 20;
                    Graphs.Item[ii].Axes.Y.Minimum = -10;
                    Graphs.Item[ii].Axes.Y.Maximum = 10;
                    Graphs.Item[ii].Processing.Mode = Scope.DataProcessingMode.None;
                    break;
                case Scope.YAxisModes.AnalogAveraged:
                    Graphs.Item[ii].ChannelTree.Nodes[0].Text = "Average Time" + FormOptions.ScopeDisplays[ii].Text;
                    Graphs.Item[ii].Name = "Average Time" + FormOptions.ScopeDisplays[ii].Text;
                    FormOptions.ScopeDisplays[ii].Text = "Average Time" + FormOptions.ScopeDisplays[ii].Text;
                    contextMenu8.MenuItems[0].MenuItems[ii].Text = "Average Time" + contextMenu8.MenuItems[0].MenuItems[ii].Text;
                    ContextMenu4.MenuItems[ii].Text = "Average Time" + ContextMenu4.MenuItems[ii].Text;
                    Graphs.Item[ii].Axes.X.Label = "Seconds";
                    Graphs.Item[ii].Axes.Y.Label = "V";
                    Graphs.Item[ii].Axes.Y.AutoScale = true;
                    Graphs.Item[ii].Component.WaveformGraph1.YAxes[0].Min = -10.0001;
                    Graphs.Item[ii].Component.WaveformGraph1.YAxes[0].Span = 20;
                    Graphs.Item[ii].Axes.Y.Minimum = -10;
                    Graphs.Item[ii].Axes.Y.Maximum = 10;
                    Graphs.Item[ii].Processing.Averaging.DataPointsToAverage = 10;
                    Graphs.Item[ii].Processing.Mode = Scope.DataProcessingMode.Averaging;
                    break;
                case Scope.YAxisModes.AnalogDecimate:
                    Graphs.Item[ii].ChannelTree.Nodes[0].Text = "Decimated Time" + FormOptions.ScopeDisplays[ii].Text;
                    Graphs.Item[ii].Name = "Decimated Time" + FormOptions.ScopeDisplays[ii].Text;
                    FormOptions.ScopeDisplays[ii].Text = "Decimated Time" + FormOptions.ScopeDisplays[ii].Text;
                    contextMenu8.MenuItems[0].MenuItems[ii].Text = "Decimated Time" + contextMenu8.MenuItems[0].MenuItems[ii].Text;
                    ContextMenu4.MenuItems[ii].Text = "Decimated Time" + ContextMenu4.MenuItems[ii].Text;
                    Graphs.Item[ii].Axes.X.Label = "Seconds";
                    Graphs.Item[ii].Axes.Y.Label = "V";
                    Graphs.Item[ii].Axes.Y.AutoScale = true;
                    Graphs.Item[ii].Component.WaveformGraph1.YAxes[0].Min = -10.0001;
                    Graphs.Item[ii].Component.WaveformGraph1.YAxes[0].Span = 20;
                    Graphs.Item[ii].Axes.Y.Minimum = -10;
                    Graphs.Item[ii].Axes.Y.Maximum = 10;
                    Graphs.Item[ii].Processing.Averaging.DataPointsToAverage = 10;
                    Graphs.Item[ii].Processing.Mode = Scope.DataProcessingMode.Decimation;
                    break;
                case Scope.YAxisModes.AnalogRMS:
                    Graphs.Item[ii].ChannelTree.Nodes[0].Text = "RMS Time" + FormOptions.ScopeDisplays[ii].Text;
                    Graphs.Item[ii].Name = "RMS Time" + FormOptions.ScopeDisplays[ii].Text;
                    FormOptions.ScopeDisplays[ii].Text = "RMS Time" + FormOptions.ScopeDisplays[ii].Text;
                    contextMenu8.MenuItems[0].MenuItems[ii].Text = "RMS Time" + contextMenu8.MenuItems[0].MenuItems[ii].Text;
                    ContextMenu4.MenuItems[ii].Text = "RMS Time" + ContextMenu4.MenuItems[ii].Text;
                    Graphs.Item[ii].Axes.X.Label = "Seconds";
                    Graphs.Item[ii].Axes.Y.Label = "V";
                    Graphs.Item[ii].Axes.Y.AutoScale = true;
                    Graphs.Item[ii].Component.WaveformGraph1.YAxes[0].Min = -10.0001;
                    Graphs.Item[ii].Component.WaveformGraph1.YAxes[0].Span = 20;
                    Graphs.Item[ii].Axes.Y.Minimum = -10;
                    Graphs.Item[ii].Axes.Y.Maximum = 10;
                    Graphs.Item[ii].Processing.RMS.DataPointsToRMS = 10;
                    Graphs.Item[ii].Processing.Mode = Scope.DataProcessingMode.RMS;
                    break;
                case Scope.YAxisModes.AnalogWindowedTime:
                    Graphs.Item[ii].ChannelTree.Nodes[0].Text = "Windowed Time" + FormOptions.ScopeDisplays[ii].Text;
                    Graphs.Item[ii].Name = "Windowed Time" + FormOptions.ScopeDisplays[ii].Text;
                    FormOptions.ScopeDisplays[ii].Text = "Windowed Time" + FormOptions.ScopeDisplays[ii].Text;
                    contextMenu8.MenuItems[0].MenuItems[ii].Text = "Windowed Time" + contextMenu8.MenuItems[0].MenuItems[ii].Text;
                    ContextMenu4.MenuItems[ii].Text = "Windowed Time" + ContextMenu4.MenuItems[ii].Text;
                    Graphs.Item[ii].Axes.X.Label = "Seconds";
                    Graphs.Item[ii].Axes.Y.Label = "V";
                    Graphs.Item[ii].Axes.Y.AutoScale = true;
                    Graphs.Item[ii].Component.WaveformGraph1.YAxes[0].Min = -10.0001;
                    Graphs.Item[ii].Component.WaveformGraph1.YAxes[0].Span = 20;
                    Graphs.Item[ii].Axes.Y.Minimum = -10;
                    Graphs.Item[ii].Axes.Y.Maximum = 10;
                    Graphs.Item[ii].Processing.Mode = Scope.DataProcessingMode.Windowing;
                    // For the windowed, spectrum, transform and filter modes the second horizontal
                    // scroll bar is hidden.
                    Graphs.Item[ii].Component.hScrollBar2.Visible = false;
                    break;
                case Scope.YAxisModes.AnalogSpectrum:
                    Graphs.Item[ii].ChannelTree.Nodes[0].Text = "Spectrum" + FormOptions.ScopeDisplays[ii].Text;
                    Graphs.Item[ii].Name = "Spectrum" + FormOptions.ScopeDisplays[ii].Text;
                    FormOptions.ScopeDisplays[ii].Text = "Spectrum" + FormOptions.ScopeDisplays[ii].Text;
                    contextMenu8.MenuItems[0].MenuItems[ii].Text = "Spectrum" + contextMenu8.MenuItems[0].MenuItems[ii].Text;
                    ContextMenu4.MenuItems[ii].Text = "Spectrum" + ContextMenu4.MenuItems[ii].Text;
                    Graphs.Item[ii].Axes.X.Label = "Hz";
                    Graphs.Item[ii].Component.WaveformGraph1.XAxes[0].TitleText = "Hz";
                    Graphs.Item[ii].Axes.Y.Label = "Amplitude";
                    Graphs.Item[ii].Component.WaveformGraph1.YAxes[0].TitleText = "Amplitude";
                    Graphs.Item[ii].Axes.Y.AutoScale = true;
                    Graphs.Item[ii].Component.WaveformGraph1.YAxes[0].Min = -10.0001;
                    Graphs.Item[ii].Component.WaveformGraph1.YAxes[0].Span = 20;
                    Graphs.Item[ii].Axes.Y.Minimum = -10;
                    Graphs.Item[ii].Axes.Y.Maximum = 10;
                    Graphs.Item[ii].Processing.Mode = Scope.DataProcessingMode.FFT;
                    Graphs.Item[ii].Component.hScrollBar2.Visible = false;
                    break;
                case Scope.YAxisModes.AnalogFFT:
                    Graphs.Item[ii].ChannelTree.Nodes[0].Text = "Transform" + FormOptions.ScopeDisplays[ii].Text;
                    Graphs.Item[ii].Name = "Transform" + FormOptions.ScopeDisplays[ii].Text;
                    FormOptions.ScopeDisplays[ii].Text = "Transform" + FormOptions.ScopeDisplays[ii].Text;
                    contextMenu8.MenuItems[0].MenuItems[ii].Text = "Transform" + contextMenu8.MenuItems[0].MenuItems[ii].Text;
                    ContextMenu4.MenuItems[ii].Text = "Transform" + ContextMenu4.MenuItems[ii].Text;
                    Graphs.Item[ii].Axes.X.Label = "Hz";
                    Graphs.Item[ii].Component.WaveformGraph1.XAxes[0].TitleText = "Hz";
                    Graphs.Item[ii].Axes.Y.Label = "Amplitude";
                    Graphs.Item[ii].Component.WaveformGraph1.YAxes[0].TitleText = "Amplitude";
                    Graphs.Item[ii].Axes.Y.AutoScale = true;
                    Graphs.Item[ii].Component.WaveformGraph1.YAxes[0].Min = -10.0001;
                    Graphs.Item[ii].Component.WaveformGraph1.YAxes[0].Span = 20;
                    Graphs.Item[ii].Axes.Y.Minimum = -10;
                    Graphs.Item[ii].Axes.Y.Maximum = 10;
                    Graphs.Item[ii].Processing.Mode = Scope.DataProcessingMode.FFT;
                    Graphs.Item[ii].Component.hScrollBar2.Visible = false;
                    break;
                case Scope.YAxisModes.AnalogFilter:
                    Graphs.Item[ii].ChannelTree.Nodes[0].Text = "Filter" + FormOptions.ScopeDisplays[ii].Text;
                    Graphs.Item[ii].Name = "Filter" + FormOptions.ScopeDisplays[ii].Text;
                    FormOptions.ScopeDisplays[ii].Text = "Filter" + FormOptions.ScopeDisplays[ii].Text;
                    contextMenu8.MenuItems[0].MenuItems[ii].Text = "Filter" + contextMenu8.MenuItems[0].MenuItems[ii].Text;
                    ContextMenu4.MenuItems[ii].Text = "Filter" + ContextMenu4.MenuItems[ii].Text;
                    Graphs.Item[ii].Axes.X.Label = "Seconds";
                    Graphs.Item[ii].Axes.Y.Label = "V";
                    Graphs.Item[ii].Axes.Y.AutoScale = true;
                    Graphs.Item[ii].Component.WaveformGraph1.YAxes[0].Min = -10.0001;
                    Graphs.Item[ii].Component.WaveformGraph1.YAxes[0].Span = 20;
                    Graphs.Item[ii].Axes.Y.Minimum = -10;
                    Graphs.Item[ii].Axes.Y.Maximum = 10;
                    Graphs.Item[ii].Processing.Mode = Scope.DataProcessingMode.Filtering;
                    Graphs.Item[ii].Component.hScrollBar2.Visible = false;
                    break;
                case Scope.YAxisModes.Counts:
                case Scope.YAxisModes.CountsFrequency:
                    Graphs.Item[ii].ChannelTree.Nodes[0].Text = "Counter" + FormOptions.ScopeDisplays[ii].Text;
                    Graphs.Item[ii].Name = "Counter" + FormOptions.ScopeDisplays[ii].Text;
                    FormOptions.ScopeDisplays[ii].Text = "Counter" + FormOptions.ScopeDisplays[ii].Text;
                    contextMenu8.MenuItems[0].MenuItems[ii].Text = "Counter" + contextMenu8.MenuItems[0].MenuItems[ii].Text;
                    ContextMenu4.MenuItems[ii].Text = "Counter" + ContextMenu4.MenuItems[ii].Text;
                    Graphs.Item[ii].Axes.X.Label = "Seconds";
                    Graphs.Item[ii].Axes.Y.Label = "Counts";
                    Graphs.Item[ii].Axes.Y.AutoScale = true;
                    // Counter displays cover the 16-bit count range: stored limits 0 to 65535, and
                    // a plot from -0.0001 to 65534.9999.
                    Graphs.Item[ii].Component.WaveformGraph1.YAxes[0].Min = -0.0001;
                    Graphs.Item[ii].Component.WaveformGraph1.YAxes[0].Span = 65535;
                    Graphs.Item[ii].Axes.Y.Minimum = 0;
                    Graphs.Item[ii].Axes.Y.Maximum = 65535;
                    Graphs.Item[ii].Processing.Mode = Scope.DataProcessingMode.None;
                    break;
                case Scope.YAxisModes.Logic:
                    Graphs.Item[ii].ChannelTree.Nodes[0].Text = "Digital" + FormOptions.ScopeDisplays[ii].Text;
                    Graphs.Item[ii].Name = "Digital" + FormOptions.ScopeDisplays[ii].Text;
                    FormOptions.ScopeDisplays[ii].Text = "Digital" + FormOptions.ScopeDisplays[ii].Text;
                    contextMenu8.MenuItems[0].MenuItems[ii].Text = "Digital" + contextMenu8.MenuItems[0].MenuItems[ii].Text;
                    ContextMenu4.MenuItems[ii].Text = "Digital" + ContextMenu4.MenuItems[ii].Text;
                    Graphs.Item[ii].Axes.X.Label = "Seconds";
                    Graphs.Item[ii].Axes.Y.Label = "Logic";
                    Graphs.Item[ii].Axes.Y.AutoScale = false;
                    Graphs.Item[ii].Component.WaveformGraph1.YAxes[0].ScaleDisplay.Visible = false;
                    Graphs.Item[ii].Axes.Y.Minimum = -0.0001;
                    Graphs.Item[ii].Axes.Y.Maximum = 1;
                    // Logic displays hide the Y scale and switch off auto-scaling. The plot runs
                    // from 0.001 to 1.002, while the stored limits are -0.0001 to 1. The
                    // processing mode ends as DigitalBits, the second assignment.
                    Graphs.Item[ii].Component.WaveformGraph1.YAxes[0].Min = 0.001;
                    Graphs.Item[ii].Component.WaveformGraph1.YAxes[0].Span = 1.001;
                    Graphs.Item[ii].Processing.Mode = Scope.DataProcessingMode.RMS;
                    Graphs.Item[ii].Processing.Mode = Scope.DataProcessingMode.DigitalBits;
                    break;
            }

			Graphs.Item[ii].CurrentChannelIndex = 0;
			Graphs.Item[ii].CurrentCursorIndex = 0;
			Graphs.Current = Graphs.Item[ii];
			Graphs.CurrentIndex = ii;
			Graphs.Item[ii].Component.WaveformGraph1.Labels[0].Visible=false;
			Graphs.Item[ii].Component.WaveformGraph1.Labels[0].Text=Graphs.Item[ii].Name;
			// The window-wide cursor always comes from slot 0, so slot 0 must hold a display when
			// a display is added.
			CurrentCursor = Graphs.Item[0].Component.WaveformGraph1.DataCursors[0];
			CurrentChannelIndex = 0;
			Graphs.Item[ii].ShowChannelTree = true;
			// The count grows only once the slot is fully built.
			Graphs.Count = Graphs.Count+1;

			// The display applies its own preferences once its axes and name are in place.
			Graphs.Item[ii].Component.OptionsChanged();

			/* Intializes the context menu given authorization restrictions */

				if((AuthRestrictions.OptMsk&4) == 0)
					((MenuItem)((MenuItem)Graphs.Item[ii].Component.TreeContextMenu.MenuItems[0]).MenuItems[0]).MenuItems.RemoveAt(3);
				// Entries are removed from the highest index down (3, then 2, then 1), so each
				// RemoveAt still finds its item at the original position. The indexes match bits
				// 4, 2 and 1 of OptMsk.
				if((AuthRestrictions.OptMsk&2) == 0)
					((MenuItem)((MenuItem)Graphs.Item[ii].Component.TreeContextMenu.MenuItems[0]).MenuItems[0]).MenuItems.RemoveAt(2);
				if((AuthRestrictions.OptMsk&1) == 0)
					((MenuItem)((MenuItem)Graphs.Item[ii].Component.TreeContextMenu.MenuItems[0]).MenuItems[0]).MenuItems.RemoveAt(1);	



					if(!AuthRestrictions.ClipboardCopy)
					{
						Graphs.Item[ii].Component.toolBarButton9.Visible=false;
						Graphs.Item[ii].Component.plotToolBarButton17.Visible=false;
					}
			
			// Scrolling displays always end with auto-scaling off, overriding what the Y-mode
			// switch set.
			if(Mode != Scope.ScopeModes.BlockUpdate)
				Graphs.Item[ii].Axes.Y.AutoScale = false;

		}
		/// <summary>
		/// Factory display preferences: 16 trace colours, cursor and gridline looks, and dual
		/// cursors that start hidden. The background is set before DrawTraceKeys because the
		/// swatches use it for their border.
		/// </summary>
		private void SetDisplayPreferenceDefaults()
		{
			DisplayPreference.TraceColors[0] = Color.Lime;
			DisplayPreference.TraceColors[1] = Color.Red;
			DisplayPreference.TraceColors[2] = Color.Yellow;
			DisplayPreference.TraceColors[3] = Color.Turquoise;
			DisplayPreference.TraceColors[4] = Color.DarkViolet;
			DisplayPreference.TraceColors[5] = Color.HotPink;
			DisplayPreference.TraceColors[6] = Color.White;
			DisplayPreference.TraceColors[7] = Color.MediumVioletRed;
			DisplayPreference.TraceColors[8] = Color.PeachPuff;
			DisplayPreference.TraceColors[9] = Color.Coral;
			DisplayPreference.TraceColors[10] = Color.Yellow;
			DisplayPreference.TraceColors[11] = Color.DeepPink;
			DisplayPreference.TraceColors[12] = Color.DarkOliveGreen;
			DisplayPreference.TraceColors[13] = Color.RoyalBlue;
			DisplayPreference.TraceColors[14] = Color.MintCream;
			DisplayPreference.TraceColors[15] = Color.SpringGreen;
            DisplayPreference.CursorColor = Color.Yellow;
            DisplayPreference.CursorasTrace = true;
			DisplayPreference.BackgroundColor = Color.Black;
			DrawTraceKeys();
			DisplayPreference.GridLineColor = Color.Green;
			DisplayPreference.UseGridLinesMinor = true;
			DisplayPreference.MajorGridlineStyle = Scope.GridlineStyles.Solid;
            DisplayPreference.MinorGridlineStyle = Scope.GridlineStyles.Solid;
			DisplayPreference.CursorMode = Scope.CursorModes.DualCursor;
			DisplayPreference.ShowCursors = false;
			CursorsOn = false;
			DisplayPreference.ShowDelta = true;
			DisplayPreference.UseGridLinesMinor = true;
			DisplayPreference.Discard = false;
		}

		/// <summary>
		/// The colour keys beside the channels, icons 32 on, in the trace colours.
		/// </summary>
		internal void DrawTraceKeys()
		{
			// Template swatch: a 16x16 bitmap with a 2-pixel border in the background colour. Only
			// the border pixels are set here; each copy below fills the inner 12x12 square at
			// pixels 2 to 13.
			Bitmap Colors = new Bitmap(16,16);
			for(int ii=0;ii<16;ii++)
			{
				Colors.SetPixel(ii,0,DisplayPreference.BackgroundColor);
				Colors.SetPixel(ii,1,DisplayPreference.BackgroundColor);
				Colors.SetPixel(ii,14,DisplayPreference.BackgroundColor);
				Colors.SetPixel(ii,15,DisplayPreference.BackgroundColor);
			}
			for(int ii=2;ii<14;ii++)
			{
				Colors.SetPixel(0,ii,DisplayPreference.BackgroundColor);
				Colors.SetPixel(1,ii,DisplayPreference.BackgroundColor);
				Colors.SetPixel(14,ii,DisplayPreference.BackgroundColor);
				Colors.SetPixel(15,ii,DisplayPreference.BackgroundColor);
			}
			for(int ii=0;ii<16;ii++)
			{
            
				// A fresh copy for each colour, so each icon-list entry owns its own bitmap.
				Bitmap NewImage = new Bitmap(Colors);
				for(int jj=2;jj<14;jj++)
				{
					for(int kk=2;kk<14;kk++)
					{

						NewImage.SetPixel(jj,kk,DisplayPreference.TraceColors[ii]);
					}

				}
				// Swatches go to the shared icon list in trace order: appended the first time,
				// drawn again in place after that.
				if (icons.IconList.Images.Count > (int)DCIconList.iidTrace1 + ii)
					icons.IconList.Images[(int)DCIconList.iidTrace1 + ii] = NewImage;
				else
					icons.IconList.Images.Add(NewImage);
			}
		}


		/// <summary>
		/// Load-time setup: owner-draw for the progress panel (panel 1 is the ProgressBarPanel),
		/// dropdown menus for the toolbar buttons, default preferences, the first analog display in
		/// slot 0, then a new display page. The last dock content is closed at the end.
		/// </summary>
		internal void Form1_Load(object sender, System.EventArgs e)
		{
            
				// Register progress bar as a delegate to the DrawItem event
				StatusBar1.DrawItem += new StatusBarDrawItemEventHandler(
					((ProgressBarPanel)StatusBar1.Panels[1]).
					ParentDrawItemHandler);

				// Keeps the selected channels highlighted while the tree is not focused, because
				// Move To and Close act on that selection.
				ScanListTreeView.HideSelection = false;

			/* Sets up strip-down popup menus for toolbar buttons */

				ToolBarButton13.DropDownMenu = ContextMenu1;
				ToolBarButton10.DropDownMenu = ContextMenu2;
				ToolBarButton9.DropDownMenu  = ContextMenu3;
				ToolBarButton19.DropDownMenu  = ContextMenuScopeType;
				ToolBarButton20.DropDownMenu = ContextMenu4;
			
			

			// Preferences must exist before AddGraphDisplay, because the new display's
			// OptionsChanged reads them.
			SetDisplayPreferenceDefaults();
			ShowChannelTree = true;
			GridOn = true;
			GridlinesForce(GridOn);
			CurrentChannelIndex = 0;
			FormOptions.Closing += new System.ComponentModel.CancelEventHandler(this.OptionsClosed);
			AddGraphDisplay("Display 1",Scope.YAxisModes.Analog);
			// Set before the page is added, so the resize handlers size the displays from here on.
			GraphsInitialized=true;
            menuItem29_Click(this, new EventArgs());
            ((WeifenLuo.WinFormsUI.Docking.DockContent)dockPanel1.Contents[dockPanel1.Contents.Count - 1]).Close();
		}

		/// <summary>
		/// Runs when the options dialog closes, so edits made there reach every display.
		/// </summary>
		internal void OptionsClosed(object sender, System.ComponentModel.CancelEventArgs e)
		{
			OptionsChanged();
		}
		/// <summary>
		/// Flips ShowChannelTree and applies it to each live display's tree and tree panel.
		/// </summary>
		private void ChannelTreeToggle()
		{
			long ii;

			if (ShowChannelTree)
			{
				ShowChannelTree = false;
				ScanListTreeView.Visible=false;
				ii = 0;
				for(;ii<Graphs.Item.Length;ii++)
				{
					if (Graphs.Item[ii]!=null)
					{
						Graphs.Item[ii].ShowChannelTree=false;
						Graphs.Item[ii].ChannelTree.Visible=false;
						Graphs.Item[ii].Component.PanelTree.Visible=false;
					}
				}
			}
			else
			{
				ShowChannelTree=true;
				ii=0;
				for(;ii<Graphs.Item.Length;ii++)
				{
						if (Graphs.Item[ii]!=null)
					{
						Graphs.Item[ii].ShowChannelTree=true;
						Graphs.Item[ii].ChannelTree.Visible=true;
						Graphs.Item[ii].Component.PanelTree.Visible=true;
					}		
				}
			}
		}

        /// <summary>
        /// Flips whether cursors are shown and applies the result to displays that have something
        /// to measure: raw data, a scrolling mode, or file channels. Dual mode shows the second
        /// cursor and the three delta annotations, which also need ShowDelta. Callers that set
        /// CursorsOn = false before calling this get cursors forced on and reapplied.
        /// </summary>
        internal void CursorToggle()
        {
            if (CursorsOn)
            {
                CursorsOn = false;
                DisplayPreference.ShowCursors = false;
            }
            else
            {
                CursorsOn = true;
                DisplayPreference.ShowCursors = true;
            }
            for (long ii = 0; ii < Graphs.Item.Length; ii++)
            {
                if (Graphs.Item[ii] != null)
                {
                    // Block displays with no raw data and no file channels keep their cursors as
                    // they are.
                    if (Graphs.Item[ii].Processing.Buffer.RawData != null || Graphs.Item[ii].Component.Type != Scope.ScopeModes.BlockUpdate || Graphs.Item[ii].FileChannels.Count > 0)
                    {
                        Graphs.Item[ii].Component.WaveformGraph1.DataCursors[0].Visible = CursorsOn;

                        if (DisplayPreference.CursorMode == Scope.CursorModes.DualCursor)
                        {
                            Graphs.Item[ii].Component.WaveformGraph1.DataCursors[1].Visible = CursorsOn;
                            Graphs.Item[ii].Component.WaveformGraph1.Annotations[0].Visible = DisplayPreference.ShowDelta && CursorsOn;
                            Graphs.Item[ii].Component.WaveformGraph1.Annotations[1].Visible = DisplayPreference.ShowDelta && CursorsOn;
                            Graphs.Item[ii].Component.WaveformGraph1.Annotations[2].Visible = DisplayPreference.ShowDelta && CursorsOn;

                        }
                        else
                        {
                            Graphs.Item[ii].Component.WaveformGraph1.DataCursors[1].Visible = false;
                            Graphs.Item[ii].Component.WaveformGraph1.Annotations[0].Visible = false;
                            Graphs.Item[ii].Component.WaveformGraph1.Annotations[1].Visible = false;
                            Graphs.Item[ii].Component.WaveformGraph1.Annotations[2].Visible = false;

                        }
                    }
                }
            }
        }
		/// <summary>
		/// Sets major gridlines on both axes of every display. Minor gridlines appear only when
		/// TurnOn and UseGridLinesMinor are both true.
		/// </summary>
		private void GridlinesForce(bool TurnOn)
		{
			long ii;
			for(ii=0;ii<Graphs.Item.Length; ii++)
			{
				if (Graphs.Item[ii] != null)
				{
					Graphs.Item[ii].Component.WaveformGraph1.XAxes[0].GridLines.Major.Visible = TurnOn;
					Graphs.Item[ii].Component.WaveformGraph1.YAxes[0].GridLines.Major.Visible = TurnOn;
					Graphs.Item[ii].Component.WaveformGraph1.XAxes[0].GridLines.Minor.Visible = (TurnOn && DisplayPreference.UseGridLinesMinor);
					Graphs.Item[ii].Component.WaveformGraph1.YAxes[0].GridLines.Minor.Visible = (TurnOn && DisplayPreference.UseGridLinesMinor);
				}
			}
			GridOn = TurnOn;
		}
		/// <summary>
		/// Centres the view on cursor 0 and then runs the plot's zoom-in. X is centred on the first
		/// pointer and Y on the second. A cursor at 3.0 on a 10-wide span sets Min to -2, giving -2
		/// to 8. The method does nothing while cursors are off.
		/// </summary>
		private void PerformZoom(long Graph)
		{

			long ii = Graphs.Item[Graph].CurrentCursorIndex;
			long jj = Graphs.Item[Graph].CurrentChannelIndex;
			if (CursorsOn)
			{
				Graphs.Item[Graph].Component.WaveformGraph1.XAxes[0].Min =
					Graphs.Item[Graph].Component.WaveformGraph1.DataCursors[0].Pointer1.Position-0.5*Graphs.Item[Graph].Component.WaveformGraph1.XAxes[0].Span;
				Graphs.Item[Graph].Component.WaveformGraph1.YAxes[0].Min =
					Graphs.Item[Graph].Component.WaveformGraph1.DataCursors[0].Pointer2.Position-0.5*Graphs.Item[Graph].Component.WaveformGraph1.YAxes[0].Span;
				// The first pointer is placed at the middle of the window that was just set.
				Graphs.Item[Graph].Component.WaveformGraph1.DataCursors[0].Pointer1.Position=Graphs.Item[Graph].Component.WaveformGraph1.XAxes[0].Min+0.5*Graphs.Item[Graph].Component.WaveformGraph1.XAxes[0].Span;

				Graphs.Item[Graph].Component.WaveformGraph1.ToolBarAdapter.DoButtonClickZoomIn();
			}
		}
		/// <summary>
		/// Runs the plot's own zoom-out on the given display.
		/// </summary>
		private void UnZoom(long Graph)
		{
			long ii = Graphs.Item[Graph].CurrentCursorIndex;
			long jj = Graphs.Item[Graph].CurrentChannelIndex;
			Graphs.Item[Graph].Component.WaveformGraph1.ToolBarAdapter.DoButtonClickZoomOut();
		}
		/// <summary>
		/// Dispatches to the find routine for the mode last chosen in the find dropdown.
		/// </summary>
		private void FindPeeks(long Graph)
		{
			long ii = Graphs.Item[Graph].CurrentCursorIndex;
			long jj = Graphs.Item[Graph].CurrentChannelIndex;
			switch (CurrentFindMode)
			{
				case Scope.FindModes.FindCurrentChannelMin:
					FindChannelMin();
					break;
				case Scope.FindModes.FindCurrentChannelMax:
					FindChannelMax();
					break;
				case Scope.FindModes.FindAllChannelsMin:
					FindAllMin();
					break;
				case Scope.FindModes.FindAllChannelsMax:
					FindAllMax();
					break;

			}
		}
		/// <summary>
		/// Flips GridOn and applies it.
		/// </summary>
		private void GridlinesToggle()
		{
			if (GridOn)
			{
				GridOn = false;
			}
			else
			{
				GridOn = true;
			}
			GridlinesForce(GridOn);
		}

		/// <summary>
		/// Routes every toolbar click by its tooltip text. Each case string must equal a
		/// ToolTipText set in InitializeComponent; changing either side breaks the connection.
		/// </summary>
		internal void ToolBar1_ButtonClick(object sender, System.Windows.Forms.ToolBarButtonClickEventArgs e)
		{
			switch(e.Button.ToolTipText)
			{
				case "Print":
                    OnPrintClick();
					break;
				case "Print Preview":
                    OnPrintPreviewClick();
					break;
				case "Zoom Out":
					UnZoom(Graphs.CurrentIndex);
					break;
				case "Zoom":
					PerformZoom(Graphs.CurrentIndex);
					break;
				case "Cursors":
					CursorToggle();
					break;
				case "Gridlines On-Off":
					GridlinesToggle();
					break;
				case "Stop":
					// Stop and start are passed to the scope object as events.
					pScope.OnStopPressed(new StopEventArgs());
					break;
                
				case "Start":
                    pScope.OnStartPressed(new StartEventArgs(false));
					// Focus returns to the window unless the start request raised the error box.
					if (!ErrorBox.Visible)
						this.Focus();
					/* All below deals with msg that current ver of scope cannot display more than 10000 scans.*/

					if (pScope.tenkviolated)
					{
						pScope.tenkviolated = false;
						ErrorBox.Show("Since DaqView is currently running in trial mode, the\r\nmaximum number of scans shown is 10,000 per channel.\r\nIf you would like to see more you will need to upgrade\r\nto either DaqView Plus or DaqView Pro.",true);
					}
					break;
				case "Continuous":
					Trigger.AutoRearm = true;
					break;
				case "Find Peek(s)":
					FindPeeks(Graphs.CurrentIndex);
					break;
				case "Save":
					// Writes the tree-root label of each live display as one ASCII line ending in
					// CRLF, in slot order.
					if (DialogResult.OK == SaveFileDialog1.ShowDialog())
					{
						FileStream SaveFile=new FileStream(SaveFileDialog1.FileName, FileMode.Create);
						byte[] ChannelsSaved;
						foreach (Scope.Graph Graph in Graphs.Item)
						{
							if (Graph != null)
							{
								ChannelsSaved=(new System.Text.ASCIIEncoding()).GetBytes(Graph.Component.TreeView1.Nodes[0].Text+"\r\n");
								SaveFile.Write(ChannelsSaved,0,ChannelsSaved.Length);
							}
						}
						SaveFile.Close();

					}
					break;
				case "Open":
					if (DialogResult.OK == openFileDialog1.ShowDialog())
					{
						FileStream OpenFile=new FileStream(openFileDialog1.FileName, FileMode.Open);
						OpenFile.Close();
					}

					break;
				
				case "Add Scope Display":
	
					AddGraphDisplay("",Scope.YAxisModes.Analog);
					break;

				case "Delete Scope Display":
					try
					{
                        // Picks which display to delete. An index past the end is clamped to the
                        // last slot. An empty slot is replaced by the highest occupied slot,
                        // because the loop keeps the last match.
                        if (currentgraph >= Graphs.Item.Length)
                            currentgraph = Graphs.Item.Length - 1;

                        if (Graphs.Item[currentgraph] == null)
                        {
                            for (int ww = 0; ww < Graphs.Item.Length; ww++)
                            {
                                if (Graphs.Item[ww] != null)
                                    currentgraph = ww;
                            }
                        }

                        if (Graphs.Item[currentgraph] != null)
                        {
                            int card = 0;
                            // Counts the live displays before the target to find its menu
                            // position. With slots [A, null, C] and target 2, card is 1.
                            for (int tt = 0; tt < currentgraph; tt++)
                            {
                                if (Graphs.Item[tt] != null)
                                {
                                    card++;
                                }
                            }
                            contextMenu8.MenuItems[0].MenuItems.RemoveAt(card);
                            ContextMenu4.MenuItems.RemoveAt(card);
                            DeleteGraphDisplay(Graphs.Item[currentgraph].Name);
                            // The index moves past the deleted slot. Next time it is clamped or
                            // redirected as above: with [A, null, C], deleting C leaves 3, which
                            // clamps to 2, and slot 2 is now empty, so slot 0 is chosen.
                            currentgraph++;
                        }
					}
					catch(Exception ee)
					{
						ErrorBox.Show(ee.Message+Environment.NewLine+ee.StackTrace);
					}
					break;

                case "Auto Rearm":
                    // Flips auto-rearm on the scope. The Record button is enabled only when the
                    // data is not simulated.
                    pScope.AutoRearm = !pScope.AutoRearm;
                    toolBarButton22.Enabled = !RawData.Sim;
                    break;
                case "Record":
                    pScope.Record = !pScope.Record;
                    break;
                case "Add Display Page":
                    // Uses the same path as the page tab's "Add New Display Page" entry.
                    menuItem29.PerformClick();
                    break;
                case "Manual Trigger":
                    pScope.OnTiggerPressed(new TriggerEventArgs());
                    break;
			}
		}
		private void WaveformGraph1_Click(object sender, System.EventArgs e)
		{
			
		}

		private void ScanListTreeView_AfterSelect(object sender, System.Windows.Forms.TreeViewEventArgs e)
		{

        }

		private void ScanListTreeView_BeforeSelect(object sender, System.Windows.Forms.TreeViewCancelEventArgs e)
		{			
		}
		/// <summary>
		/// Looks depth-first for the focused control and returns the child indexes along the way,
		/// innermost first and separated by spaces. If child 0 of the parent has a focused child at
		/// index 2, the result is "2 0". Returns null when nothing under the parent has focus.
		/// </summary>
		private string checkchildcontrols(Control parent)
		{
			string ret = null;
			foreach(Control child in parent.Controls)
			{
				if(child.Focused)
				{
					return (parent.Controls.IndexOf(child)).ToString();
				}
				else
					if((ret = checkchildcontrols(child))!=null)
				{
					return ret+" "+parent.Controls.IndexOf(child);
				}
			}
			return ret;
		}
		private void Timer1_Tick(object sender, System.EventArgs e)
		{

		}

		/// <summary>
		/// Gives the options dialog the window's shared objects and shows it modally. Changes are
		/// applied when it closes, through OptionsClosed.
		/// </summary>
		private void ChangeOptions()
		{
			FormOptions.Channels = Channels;
			FormOptions.Trigger = Trigger;
			FormOptions.RawData = RawData;
			FormOptions.Graphs = Graphs;
			FormOptions.DisplayPreference = DisplayPreference;
			FormOptions.ShowDialog(this);
		}
		private void MenuItem6_Click(object sender, System.EventArgs e)
		{
			// Each caller first selects the options tab to open on.
			FormOptions.TabControl1.SelectedIndex = 0;
			ChangeOptions();
		}

		private void MenuItem7_Click(object sender, System.EventArgs e)
		{
			FormOptions.TabControl1.SelectedIndex = 1;
			ChangeOptions();
		}

		private void MenuItem8_Click(object sender, System.EventArgs e)
		{
			FormOptions.TabControl1.SelectedIndex = 2;
			ChangeOptions();
		}
		private void MenuItem9_Click(object sender, System.EventArgs e)
		{
			FormOptions.TabControl1.SelectedIndex = 3;
			ChangeOptions();
		}

		private void Form1_GotFocus(object sender, System.EventArgs e)
		{
			
		}


		private void MenuItem2_Click(object sender, System.EventArgs e)
		{
			FormOptions.TabControl1.SelectedIndex = 4;
			ChangeOptions();
		}

		private void MenuItem10_Click(object sender, System.EventArgs e)
		{
			FormOptions.TabControl1.SelectedIndex = 4;
			ChangeOptions();	
		}
		/// <summary>
		/// Tells whether a cursor's X position lies past the value of its index. Cursors 8 to 15
		/// count as 0 to 7. Cursor 10 is compared with 2, so a position of 2.5 returns true. The
		/// cursor itself is still looked up by its raw index.
		/// </summary>
		private bool CursorHigh(long Graph, long CursorIndex)
		{
			bool CursorPastScanPointer;
			long ActualCursorIndex = CursorIndex;
			if (CursorIndex > 7)
				ActualCursorIndex = CursorIndex - 8;

			double CursorPos = Graphs.Item[Graph].Component.WaveformGraph1.DataCursors[Convert.ToInt32(CursorIndex)].Pointer1.Position;
				if ((CursorPos - ActualCursorIndex) > 0.0)
					CursorPastScanPointer = true;
				else
					CursorPastScanPointer = false;

			return CursorPastScanPointer;
		}

		/// <summary>
		/// Converts a cursor's X position to a scan number by dividing by the display's time
		/// between updates. Convert.ToInt32 rounds half to even, so 3.0/2.0 = 1.5 gives 2 and
		/// 5.0/2.0 = 2.5 also gives 2. Results outside the int range throw.
		/// </summary>
		internal long GetScanIndex(int Graph, int TargetChannel, int CursorIndex)
		{
			double CursorPos = Graphs.Item[Graph].Component.WaveformGraph1.DataCursors[CursorIndex].Pointer1.Position;
			long CursorIndexHigh = System.Convert.ToInt32(CursorPos/Graphs.Item[Graph].Display.TimeBetweenUpdates);
	
			return CursorIndexHigh;
		}
		/// <summary>
		/// Reads the display's processed data at [channel, scan] for the cursor's scan. A scan past
		/// the data throws.
		/// </summary>
		internal double GetChannelValue(long Graph, long TargetChannel, long CursorIndex)
		{
			double ReturnValue;
			long ScanIndex =GetScanIndex((int)Graph, (int)TargetChannel, (int)CursorIndex);
            ReturnValue = (Graphs.Item[Graph].Display.Data[TargetChannel, ScanIndex]);
			return ReturnValue;
		}
        /// <summary>
        /// Reads raw interleaved data, where each scan holds one value per scan-list channel. With
        /// 8 channels, scan 3 and channel index 2, the element is 8 * 3 + 2 = 26. The channel is
        /// always the display's first channel.
        /// </summary>
        private long GetAllBitValues(long Graph, long CursorIndex, long ScanIndex)
        {
            long ReturnValue;
            long ChannelIndex = Graphs.Item[Graph].Channels.Item[0].ScanListIndex;
			ReturnValue =Convert.ToInt32(RawData.Data[Convert.ToInt32(Channels.Count*ScanIndex+ChannelIndex)]);
            return ReturnValue;

        }
		private void PerformPlotAreaCalcs()
		{

		}
		private void FindChannelMin()
		{
			
		}
		private void FindChannelMax()
		{
			
		}
		/// <summary>
		/// Each find entry records its mode, so the toolbar's find action repeats the last choice,
		/// and then runs it.
		/// </summary>
		private void MenuItem11_Click(object sender, System.EventArgs e)
		{
			CurrentFindMode = Scope.FindModes.FindCurrentChannelMin;
			FindChannelMin();
		}

		private void MenuItem12_Click(object sender, System.EventArgs e)
		{
			CurrentFindMode = Scope.FindModes.FindCurrentChannelMax;
			FindChannelMax();
		}
		private void FindAllMin()
		{
		}

		private void FindAllMax()
		{

		}
		private void MenuItem13_Click(object sender, System.EventArgs e)
		{
			CurrentFindMode = Scope.FindModes.FindAllChannelsMin;
			FindAllMin();
		}

		private void MenuItem14_Click(object sender, System.EventArgs e)
		{
			CurrentFindMode = Scope.FindModes.FindAllChannelsMax;
			FindAllMax();
		}

		/// <summary>
		/// Same centring zoom as PerformZoom, always applied to slot 0.
		/// </summary>
		private void MenuItem17_Click(object sender, System.EventArgs e)
		{
			if (CursorsOn)
			{
				Graphs.Item[0].Component.WaveformGraph1.XAxes[0].Min =
					Graphs.Item[0].Component.WaveformGraph1.DataCursors[0].Pointer1.Position-0.5*Graphs.Item[0].Component.WaveformGraph1.XAxes[0].Span;
				Graphs.Item[0].Component.WaveformGraph1.YAxes[0].Min =
					Graphs.Item[0].Component.WaveformGraph1.DataCursors[0].Pointer2.Position-0.5*Graphs.Item[0].Component.WaveformGraph1.YAxes[0].Span;
				Graphs.Item[0].Component.WaveformGraph1.DataCursors[0].Pointer1.Position=Graphs.Item[0].Component.WaveformGraph1.XAxes[0].Min+0.5*Graphs.Item[0].Component.WaveformGraph1.XAxes[0].Span;
				Graphs.Item[0].Component.WaveformGraph1.ToolBarAdapter.DoButtonClickZoomIn();
			}

		}

		private void MenuItem18_Click(object sender, System.EventArgs e)
		{
			Graphs.Item[0].Component.WaveformGraph1.ToolBarAdapter.DoButtonClickZoomOut();
		}

		/// <summary>
		/// Fits both axes to the data, then widens Y by a ten-thousandth of its span. Because Min
		/// moves before Span grows, only the bottom edge moves: Min -10 and Span 20 become -10.002
		/// and 20.002, so the top stays at 10.
		/// </summary>
		private void MenuItem19_Click(object sender, System.EventArgs e)
		{
			Graphs.Item[0].Component.WaveformGraph1.XAxes[0].Tracking.ZoomToFitAll();
			Graphs.Item[0].Component.WaveformGraph1.YAxes[0].Tracking.ZoomToFitAll();
			Graphs.Item[0].Component.WaveformGraph1.YAxes[0].Min -= Graphs.Item[0].Component.WaveformGraph1.YAxes[0].Span*0.0001;
			Graphs.Item[0].Component.WaveformGraph1.YAxes[0].Span += Graphs.Item[0].Component.WaveformGraph1.YAxes[0].Span*0.0001;
			CurrentZoomMode = Scope.ZoomModes.ZoomUndoAll;
		}

		/// <summary>
		/// Prints one live display per page, stretched to the full page. The display copies its
		/// picture to the clipboard and the page reads the bitmap back. With slots [A, null, C] and
		/// Count 2, page 1 prints A; page 2 skips the empty slot 1 (offset becomes 1), prints C,
		/// and ends the job because PrintPagenum reaches Count.
		/// </summary>
		private void PrintPageEntireGraph(Object sender, System.Drawing.Printing.PrintPageEventArgs e)
		{
			Graphics gr = e.Graphics;
			Rectangle marginBounds = e.MarginBounds;
		
			bool foundgraph = false;

			while(PrintPagenum+offset < Graphs.Item.Length && !foundgraph)
			{
				if(Graphs.Item[PrintPagenum+offset]!=null)
				{
                    Graphs.Item[PrintPagenum + offset].Component.WaveformGraph1.ToolBarAdapter.DoButtonClickCopyPicture();
				    // Mono's clipboard gives the picture back only under its type.
				    Bitmap b = (Bitmap)(Clipboard.GetDataObject().GetData(DataFormats.Bitmap) ?? Clipboard.GetDataObject().GetData(typeof(Bitmap)));
				    e.Graphics.DrawImage(b,e.PageBounds);
				    b.Dispose();
                    foundgraph=true;
				}
				offset++;
			}
			// Undoes the increment made for the slot that was just printed, so PrintPagenum +
			// offset points at the next slot to examine.
			offset--;
			PrintPagenum++;
			// The job ends when the slots run out or when as many pages as live displays have been
			// printed.
			if (PrintPagenum+offset>=Graphs.Item.Length||PrintPagenum>=Graphs.Count)
				e.HasMorePages=false;
			else
				e.HasMorePages=true;

		}

		/// <summary>
		/// Shows a preview of all displays. Both printing counters are reset first, because the
		/// print handler advances them page by page. Nothing happens without a valid default
		/// printer, and the document is disposed after the modal preview closes.
		/// </summary>
		private void OnPrintPreviewClick()
		{
           
			PrintDocument PrintDoc = new PrintDocument();
			try
			{
				if (PrintDoc.PrinterSettings.IsValid)
				{
                    offset = 0;
					PrintPagenum=0;
					PrintDoc.PrintPage += new PrintPageEventHandler(this.GetPrintPageEventHandler().Invoke); 
					printPreview.Document = PrintDoc;
					printPreview.ShowDialog(this);
				}
			}
			finally
			{
				PrintDoc.Dispose();
			}
            
		}

		/// <summary>
		/// Same as the preview path, but sends the pages straight to the printer.
		/// </summary>
		private void OnPrintClick()
		{

			PrintDocument PrintDoc = new PrintDocument();
			try
			{
				if (PrintDoc.PrinterSettings.IsValid)
				{
                    offset = 0;
					PrintPagenum=0;
					PrintDoc.PrintPage += new PrintPageEventHandler(this.GetPrintPageEventHandler().Invoke); 
					PrintDoc.Print();	
				}
			}
			finally
			{
				PrintDoc.Dispose();
			}
            
		}
		private PrintPageEventHandler GetPrintPageEventHandler()
		{
			return new PrintPageEventHandler(PrintPageEntireGraph);
		}

		private void GetElementsBounds(PrintPageEventArgs e, ref Rectangle plotBounds, 
			ref Rectangle xAxisBounds, ref Rectangle yAxisBounds)
		{
		}

		/// <summary>
		/// Switches to one cursor and uses the forced-on idiom, so cursors show after the switch.
		/// </summary>
		private void MenuItem23_Click(object sender, System.EventArgs e)
		{
          
			DisplayPreference.CursorMode=Scope.CursorModes.SingleCursor;
			CursorsOn=false;
			CursorToggle();
		}

		/// <summary>
		/// Syncs the check marks with the current state each time the menu opens. Delta can be
		/// toggled only in dual-cursor mode.
		/// </summary>
		private void ContextMenu3_Popup(object sender, System.EventArgs e)
		{
			MenuItem22.Checked = CursorsOn;
			MenuItem23.Checked = (Scope.CursorModes.SingleCursor == DisplayPreference.CursorMode);
			MenuItem24.Checked = (Scope.CursorModes.DualCursor == DisplayPreference.CursorMode);
			menuItem31.Enabled = (Scope.CursorModes.DualCursor == DisplayPreference.CursorMode);
			menuItem31.Checked = DisplayPreference.ShowDelta;
		}

		private void MenuItem22_Click(object sender, System.EventArgs e)
		{
			CursorToggle();
		}

		private void MenuItem24_Click(object sender, System.EventArgs e)
		{
			DisplayPreference.CursorMode = Scope.CursorModes.DualCursor;
			CursorsOn = false;
			CursorToggle();
		}

		private void Panel1_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
		{
		}

		/// <summary>
		/// Drags a copy of the whole multi-selection. If the item under the pointer is not
		/// selected, it is put first.
		/// </summary>
		internal void ScanListTreeView_ItemDrag(object sender, System.Windows.Forms.ItemDragEventArgs e)
		{
			ArrayList selnodes = (ArrayList)ScanListTreeView.SelectedNodes.Clone();
            if (!selnodes.Contains(e.Item))
                selnodes.Insert(0, (TreeNode)e.Item);
			DoDragDrop(selnodes, DragDropEffects.Move);
		}

		private void ScanListTreeView_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			if(e.Button == MouseButtons.None) return;
			TreeView s = (TreeView)sender;
			if(e.X >= 0 & e.X < s.Width & e.Y >= 0 & e.Y < s.Height) return;
		}

		private void ContextMenu2_Popup(object sender, System.EventArgs e)
		{
			
		}

		/// <summary>
		/// The sender's position in the delete menu is used to remove the Move To entry at the same
		/// position, which holds because both menus are kept in slot order. The entry text equals
		/// the graph Name, which locates the display.
		/// </summary>
		private void DeleteGraph_Click(object sender, System.EventArgs e)
		{
			contextMenu8.MenuItems[0].MenuItems.RemoveAt(((MenuItem)sender).Index);
			ContextMenu4.MenuItems.Remove((MenuItem)sender);
			DeleteGraphDisplay(((MenuItem)sender).Text);
		}

		/// <summary>
		/// Copies each selected channel node into the chosen display's tree. The display slot comes
		/// from the number after the last space in the entry text: " Scope 3" gives 3, and minus
		/// one gives slot 2. A channel whose name is already in that chart is refused with a
		/// message. Toggling cursors twice at the end leaves their state unchanged but reapplies
		/// them now that the display may have data.
		/// </summary>
		internal void MoveTo_Click(object sender, System.EventArgs e)
		{
            string name = ((MenuItem)sender).Text;
            int index = name.LastIndexOf(@" ");
            index = Int32.Parse(name.Substring(index));
            index--;
			

			
            foreach (TreeNode i in ScanListTreeView.SelectedNodes)
            {
				TreeNode node = (TreeNode)i.Clone();
				node.BackColor = ScanListTreeView.BackColor;
				node.ForeColor = ScanListTreeView.ForeColor;
				bool Wehavetheitem=false;
				foreach(TreeNode s in Graphs.Item[index].Component.TreeView1.Nodes[0].Nodes)
				{
					if(s.Text.Equals( i.Text))
					{
						ErrorBox.Show("A channel with that name is already in this chart", false);
						Wehavetheitem=true;
					}
				}
				if(!Wehavetheitem)
				{
					// A node counts as a scan-list channel only if it sits under the first group's
					// first subgroup and the scan-list cache is not empty. Its tag is then
					// replaced by the cached channel's scan-list index; otherwise the tag already
					// holds the channel number.
					bool scanlist = (ScanListTreeView.Nodes[0].Nodes[0].Nodes[0].Nodes.Contains(i)&&pScope.Cache.Count>0);									
                    long ch;
					if(!scanlist)
                        ch = int.Parse(node.Tag.ToString());
					else
						 ch = pScope.Cache.Item[Convert.ToInt32(node.Tag)].ScanListIndex;
					node.Tag = ch + "";
					Graphs.Item[index].Component.TreeView1.Nodes[0].Nodes.Add(node);
					
					node.EnsureVisible();

                    
                    int newind;

                    // Computes the node's flat index across the tree. Scan-list nodes start at 0
                    // and file nodes start at minus the scope's channel count. The walk then adds
                    // the child counts of every earlier subgroup and finally the node's own index.
                    // Earlier subgroups with 4 and 3 children and the node at index 1 give 8 for a
                    // scan-list node.
                    newind = -pScope.Channels.Count;
                    if (scanlist)
                        newind = 0;
					try
					{
						foreach(TreeNode s1 in ScanListTreeView.Nodes[0].Nodes)
						{
							foreach(TreeNode s2 in s1.Nodes)
							{
								if(s2==i.Parent)
								{
                                    newind += i.Index;
									break;
								}
								newind += s2.Nodes.Count;
							}
							if(s1==i.Parent.Parent)
								break;
						}
					}
					catch(Exception ee)
					{
						ErrorBox.Show(ee.Message+Environment.NewLine+ee.StackTrace);
					}

					// The copied node is removed again if the display rejects the channel.
					if(!Graphs.Item[index].Component.HandleDroppedNode(newind, !scanlist))
						node.Remove();
				}

            }
			CursorToggle();
			CursorToggle();
		}

		/// <summary>
		/// Restores slot 0's name and sets its X axis to block update.
		/// </summary>
		private void MenuItem34_Click(object sender, System.EventArgs e)
		{
			Graphs.Item[0].Name = "Display 1";
			Graphs.Item[0].Axes.X.XAxisUpdate = Scope.ScopeModes.BlockUpdate;
		}

		/// <summary>
		/// "Analog" under the Scope submenu has its own click handler, and its parent click also
		/// adds a raw analog display.
		/// </summary>
		private void MenuItem38_Click(object sender, System.EventArgs e)
		{
			AddGraphDisplay("",Scope.YAxisModes.Analog);
		}

		private void MenuItem39_Click(object sender, System.EventArgs e)
		{
			AddGraphDisplay("",Scope.YAxisModes.Counts);

		}

		private void MenuItem40_Click(object sender, System.EventArgs e)
		{
			AddGraphDisplay("",Scope.YAxisModes.Logic);
		}

		private void MenuItem41_Click(object sender, System.EventArgs e)
		{
			AddGraphDisplay("",Scope.YAxisModes.Analog);
		}

		private void MenuItem42_Click(object sender, System.EventArgs e)
		{
			AddGraphDisplay("",Scope.YAxisModes.AnalogAveraged);
		}

		private void MenuItem43_Click(object sender, System.EventArgs e)
		{
			AddGraphDisplay("",Scope.YAxisModes.AnalogDecimate);
		}

		private void MenuItem44_Click(object sender, System.EventArgs e)
		{
			AddGraphDisplay("",Scope.YAxisModes.AnalogRMS);
		}

		private void UnitsPerDiv1_Click(object sender, System.EventArgs e)
		{
		
		}

		private void MenuItem45_Click(object sender, System.EventArgs e)
		{
			
		}
	
		private void MenuItem46_Click(object sender, System.EventArgs e)
		{
		
		}

		private void MenuItem47_Click(object sender, System.EventArgs e)
		{

		}

        /// <summary>
        /// The Counts entry under the Scope submenu is wired to this handler, so it adds a
        /// block-update counter display.
        /// </summary>
        private void MenuItem48_Click(object sender, EventArgs e)
        {
            AddGraphDisplay("", Scope.YAxisModes.Counts);
        }

        private void MenuItem49_Click(object sender, EventArgs e)
        {
            AddGraphDisplay("", Scope.YAxisModes.CountsFrequency);
        }

        /// <summary>
        /// Both size events resize the displays, but only after the first display exists.
        /// </summary>
        private void Form1_Resize(object sender, EventArgs e)
        {
            if (GraphsInitialized)
                ResizeGraphs();
        }

        private void Form1_SizeChanged(object sender, EventArgs e)
        {
            if (GraphsInitialized)
                ResizeGraphs();
        }

        /// <summary>
        /// Both background entries of this dropdown open the same print preview.
        /// </summary>
        private void menuItem25_Click(object sender, EventArgs e)
        {
            OnPrintPreviewClick();
        }

        private void menuItem26_Click(object sender, EventArgs e)
        {
            OnPrintPreviewClick();
        }

        /// <summary>
        /// Both background entries of this dropdown print straight away.
        /// </summary>
        private void menuItem27_Click(object sender, EventArgs e)
        {
            OnPrintClick();
        }

        private void menuItem28_Click(object sender, EventArgs e)
        {
            OnPrintClick();
        }

        /// <summary>
        /// Removing a page is offered only when the active page shows a close button, and
        /// page_Closed hides that button on the last remaining page.
        /// </summary>
        private void contextMenu7_Popup(object sender, EventArgs e)
        {
            contextMenu7.MenuItems[1].Enabled = dockPanel1.ActiveDocumentPane.ActiveContent.DockHandler.CloseButton;
        }
        /// <summary>
        /// Adds a display page with the smallest unused number: with pages 1 and 3 open, the new
        /// one is "Display Page 2". The number is read from the text after the 13-character
        /// "Display Page " prefix, so every dock content must carry such a title or Int32.Parse
        /// throws. The first document's close button is enabled because at least two pages now
        /// exist.
        /// </summary>
        internal void menuItem29_Click(object sender, EventArgs e)
        {
            dockPanel1.DocumentsToArray()[0].DockHandler.CloseButton = true;
            DockContent d = new DockContent();
            ArrayList names = new ArrayList();
            foreach (DockContent doc in dockPanel1.Contents)
            {
                names.Add(Int32.Parse(doc.Text.Substring(13)));
            }
            int pagenumber = 1;
            while (names.Contains(pagenumber))
            {
                pagenumber++;
            }
            d.Text = "Display Page " + pagenumber;
            // The fill panel must be the page's first control: deletion, page closing and the
            // height rules all reach displays through Controls[0].
            d.Controls.Add(new Panel());
            d.Controls[0].Dock = DockStyle.Fill;
            ((Panel)d.Controls[0]).AutoScroll = true;
            d.Show(dockPanel1, DockState.Document);
            d.DockAreas = DockAreas.Document;
            d.TabPageContextMenu = contextMenu7;
			d.CloseButton=true;
            // Closing a page deletes its displays; once it has closed, the next page is chosen.
            d.Closing += new CancelEventHandler(this.page_Closing);
            d.Closed += new EventHandler(this.page_Closed);
            d.GotFocus+=new EventHandler(this.ScopeViewer_GotFocus);
        }

        /// <summary>
        /// On right-click the node under the pointer is selected and a context menu is chosen by
        /// depth. The root and its direct children get no menu. Nodes two levels down get the file
        /// menu (Refresh, Close) when they are outside the first group, or when there are no scope
        /// channels and the node has children. Deeper nodes get the Move To menu.
        /// </summary>
        private void ScanListTreeView_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                ScanListTreeView.SelectedNode = ScanListTreeView.GetNodeAt(e.X, e.Y);
				if(ScanListTreeView.SelectedNode==null ||
					ScanListTreeView.SelectedNode.Parent ==null ||
					ScanListTreeView.SelectedNode.Parent.Parent==null)
				{
					ScanListTreeView.ContextMenu = null;
				}
				else
                if (ScanListTreeView.SelectedNode.Parent.Parent.Parent == null)
                {
					if(!ScanListTreeView.Nodes[0].Nodes[0].Nodes.Contains(ScanListTreeView.SelectedNode) ||
						(pScope.Channels.Count==0 && ScanListTreeView.SelectedNode.Nodes.Count>0))
					{
						try
						{
							ScanListTreeView.ContextMenu = contextMenu9;
						}
						catch(Exception ee)
						{
							ErrorBox.Show(ee.Message+"\r\n"+ee.StackTrace);
						}
					}
                }
                else
				try
				{
					ScanListTreeView.ContextMenu = contextMenu8;
				}
				catch(Exception ee)
				{
					ErrorBox.Show(ee.Message+"\r\n"+ee.StackTrace);
				}
			}
        }

        private void contextMenu8_Popup(object sender, EventArgs e)
        {
        }

        private void contextMenu9_Popup(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Records which document is closing, then deletes every display hosted on it. A display's
        /// menu position is the number of surviving earlier displays, so index grows only for
        /// displays that stay. With A on page 1 and B and C on the closing page, B is removed at
        /// position 1 and then C also at position 1.
        /// </summary>
        internal void page_Closing(object sender, CancelEventArgs e)
        {
            for (int i = 0; i < dockPanel1.DocumentsCount; i++)
            {
                if (dockPanel1.DocumentsToArray()[i].Equals(sender))
                {
                    pageclosing = i;
                }
            }
            int index = 0;
            for (int jj = 0; jj < Graphs.Item.Length; jj++)
            {
                if (Graphs.Item[jj] != null && ((DockContent)sender).Controls[0].Contains(Graphs.Item[jj].Component))
                {
                    contextMenu8.MenuItems[0].MenuItems.RemoveAt(index);
					ContextMenu4.MenuItems.RemoveAt(index);
                    DeleteGraphDisplay(Graphs.Item[jj].Name);
                }
                else if (Graphs.Item[jj] != null)
                    index++;
            }

        }

        internal void page_Closed(object sender, EventArgs e)
        {
            // The docking library lets go of a closed page only when it is disposed; it is let go
            // here, so that what follows sees the pages that remain.
            ((DockContent)sender).DockPanel = null;
            // With one page left, its close button is hidden, which also disables "Remove Display
            // Page" in contextMenu7.
            if (dockPanel1.DocumentsCount == 1)
            {
                dockPanel1.DocumentsToArray()[0].DockHandler.CloseButton = false;
 
            }
            else if(pageclosing!=0)
            {
				// The page that took the closed page's position is activated, or the last page if
				// the closed one was last. Closing page 0 leaves activation to the docking
				// library.
				if(pageclosing<dockPanel1.DocumentsCount)
                    dockPanel1.DocumentsToArray()[pageclosing].DockHandler.Activate();
                else
					dockPanel1.DocumentsToArray()[dockPanel1.DocumentsCount - 1].DockHandler.Activate();
            }

        }

        /// <summary>
        /// Exit closes the main window.
        /// </summary>
        private void MenuItem21_Click(object sender, EventArgs e)
        {
            
            Close();
        }

        /// <summary>
        /// Flips delta visibility. Flipping CursorsOn before the toggle leaves cursors as they were
        /// while the annotations are reapplied.
        /// </summary>
        private void menuItem31_Click(object sender, EventArgs e)
        {
            DisplayPreference.ShowDelta = !DisplayPreference.ShowDelta;
            CursorsOn = !CursorsOn;
            CursorToggle();
        }

        /// <summary>
        /// Image index 1 marks the tree panel as auto-hidden. Hovering shows it and enables the
        /// splitter until the panel loses focus.
        /// </summary>
        private void TreeViewer_MouseHover(object sender, EventArgs e)
        {
            if (TreeViewer.button1.ImageIndex == 1)
            {
                TreeViewer.Show();
				splitter1.Enabled = true;
            }
        }

        /// <summary>
        /// The pin button switches between pinned open (image 0) and auto-hidden (image 1). The
        /// splitter can be dragged only while the panel is shown.
        /// </summary>
        private void TreeViewerbutton1_Click(object sender, EventArgs e)
        {
            if (TreeViewer.button1.ImageIndex == 1)
            {
                TreeViewer.Show();
				splitter1.Enabled = true;
                TreeViewer.button1.ImageIndex = 0;
            }
            else if (TreeViewer.button1.ImageIndex == 0)
            {
                TreeViewer.Hide();
				splitter1.Enabled = false;
                TreeViewer.button1.ImageIndex = 1;
            }
        }

        /// <summary>
        /// Redraws the tree panel after the splitter changes its width.
        /// </summary>
        private void splitter1_SplitterMoved(object sender, SplitterEventArgs e)
        {
            TreeViewer.panel1.Invalidate();
        }

        /// <summary>
        /// An auto-hidden panel hides again when focus leaves it; a pinned panel stays.
        /// </summary>
        private void TreeViewer_Leave(object sender, EventArgs e)
        {
            if (TreeViewer.button1.ImageIndex == 1)
            {
                TreeViewer.Hide();
                splitter1.Enabled = false;
            }
        }

        /// <summary>
        /// Strip Chart submenu entries create continuously scrolling displays.
        /// </summary>
        private void menuItem3_Click(object sender, EventArgs e)
        {
            AddGraphDisplay("", Scope.YAxisModes.Analog, Scope.ScopeModes.ScrollingUpdate);
        }

        private void menuItem4_Click(object sender, EventArgs e)
        {
            AddGraphDisplay("", Scope.YAxisModes.Counts, Scope.ScopeModes.ScrollingUpdate);
        }

        private void menuItem7_Click(object sender, EventArgs e)
        {
            AddGraphDisplay("", Scope.YAxisModes.Logic, Scope.ScopeModes.ScrollingUpdate);
        }

        /// <summary>
        /// Scrolling Overlay submenu entries create block-overlay scrolling displays.
        /// </summary>
        private void menuItem9_Click(object sender, EventArgs e)
        {
            AddGraphDisplay("", Scope.YAxisModes.Analog, Scope.ScopeModes.ScrollingBlockOverlay);
        }

        private void menuItem10_Click(object sender, EventArgs e)
        {
            AddGraphDisplay("", Scope.YAxisModes.Counts, Scope.ScopeModes.ScrollingBlockOverlay);
        }

        /// <summary>
        /// Scrolling Block Update submenu entries create block-update scrolling displays.
        /// </summary>
        private void menuItem33_Click(object sender, EventArgs e)
        {
            AddGraphDisplay("", Scope.YAxisModes.Counts, Scope.ScopeModes.ScrollingBlockUpdate);
        }

        private void menuItem32_Click(object sender, EventArgs e)
        {
            AddGraphDisplay("", Scope.YAxisModes.Analog, Scope.ScopeModes.ScrollingBlockUpdate);
        }

       


        /// <summary>
        /// Load handler wired by the designer. It adds a display page through the toolbar path,
        /// closes the last document in the dock panel, and then sizes the displays for the window.
        /// </summary>
        private void Form1_Load_1(object sender, EventArgs e)
        {
            ToolBar1_ButtonClick(toolBarButton21, new ToolBarButtonClickEventArgs(toolBarButton21));
            ((WeifenLuo.WinFormsUI.Docking.DockContent)dockPanel1.DocumentsToArray()[dockPanel1.DocumentsCount - 1]).Close();
            ResizeGraphs();
        }

        /// <summary>
        /// Closes the active page, which runs page_Closing and page_Closed for it.
        /// </summary>
        private void menuItem34_Click(object sender, EventArgs e)
        {
            (dockPanel1.ActiveDocumentPane.ActiveContent).DockHandler.Close();
            
        }

        /// <summary>
        /// Focus moving into the dock area is passed to the form.
        /// </summary>
        private void dockPanel1_GotFocus(object sender, EventArgs e)
        {
            this.Focus();
        }

        private void ScopeViewer_GotFocus(object sender, EventArgs e)
        {
            this.Focus();
        }

        /// <summary>
        /// The other analog processing entries each create a block-update display. "Spectrum
        /// Analysis" shares the spectrum handler below.
        /// </summary>
        private void menuItem35_Click(object sender, EventArgs e)
        {
            AddGraphDisplay("", Scope.YAxisModes.AnalogFilter, Scope.ScopeModes.BlockUpdate);
        }

        private void menuItem36_Click(object sender, EventArgs e)
        {
            AddGraphDisplay("", Scope.YAxisModes.AnalogWindowedTime, Scope.ScopeModes.BlockUpdate);
        }

        private void menuItem37_Click(object sender, EventArgs e)
        {
            AddGraphDisplay("", Scope.YAxisModes.AnalogFFT, Scope.ScopeModes.BlockUpdate);
        }

        private void menuItem38_Click(object sender, EventArgs e)
        {
            AddGraphDisplay("", Scope.YAxisModes.AnalogSpectrum, Scope.ScopeModes.BlockUpdate);
        }

        /// <summary>
        /// Each time the menu opens, the analog processing entries are shown according to OptMsk,
        /// so changes to the mask take effect at once. Bit 1 shows Averaged Time, bit 2 Decimated
        /// Time, bit 4 RMS Time, and bit 8 Filter, Windowed Time, Frequency Transform and Spectrum
        /// Analysis. With OptMsk 5, Averaged and RMS show and the rest stay hidden.
        /// </summary>
        private void ContextMenuScopeType_Popup(object sender, EventArgs e)
        {
            if ((AuthRestrictions.OptMsk & 1) == 0)
            {
                ((MenuItem)((MenuItem)ContextMenuScopeType.MenuItems[0]).MenuItems[0]).MenuItems[1].Visible = false;
            }
            else
            {
                ((MenuItem)((MenuItem)ContextMenuScopeType.MenuItems[0]).MenuItems[0]).MenuItems[1].Visible = true;
            }
            if ((AuthRestrictions.OptMsk & 2) == 0)
            {
                ((MenuItem)((MenuItem)ContextMenuScopeType.MenuItems[0]).MenuItems[0]).MenuItems[2].Visible = false;
            }
            else
            {
                ((MenuItem)((MenuItem)ContextMenuScopeType.MenuItems[0]).MenuItems[0]).MenuItems[2].Visible = true;
            }
            if ((AuthRestrictions.OptMsk & 4) == 0)
            {
                ((MenuItem)((MenuItem)ContextMenuScopeType.MenuItems[0]).MenuItems[0]).MenuItems[3].Visible = false;
            }
            else
            {
                ((MenuItem)((MenuItem)ContextMenuScopeType.MenuItems[0]).MenuItems[0]).MenuItems[3].Visible = true;
            }
            if ((AuthRestrictions.OptMsk & 8) == 0)
            {
                ((MenuItem)((MenuItem)ContextMenuScopeType.MenuItems[0]).MenuItems[0]).MenuItems[4].Visible = false;
                ((MenuItem)((MenuItem)ContextMenuScopeType.MenuItems[0]).MenuItems[0]).MenuItems[5].Visible = false;
                ((MenuItem)((MenuItem)ContextMenuScopeType.MenuItems[0]).MenuItems[0]).MenuItems[6].Visible = false;
                ((MenuItem)((MenuItem)ContextMenuScopeType.MenuItems[0]).MenuItems[0]).MenuItems[7].Visible = false;
            }
            else
            {
                ((MenuItem)((MenuItem)ContextMenuScopeType.MenuItems[0]).MenuItems[0]).MenuItems[4].Visible = true;
                ((MenuItem)((MenuItem)ContextMenuScopeType.MenuItems[0]).MenuItems[0]).MenuItems[5].Visible = true;
                ((MenuItem)((MenuItem)ContextMenuScopeType.MenuItems[0]).MenuItems[0]).MenuItems[6].Visible = true;
                ((MenuItem)((MenuItem)ContextMenuScopeType.MenuItems[0]).MenuItems[0]).MenuItems[7].Visible = true;
            }
        }

        /// <summary>
        /// Opens one or more data files. Only names ending in .DSC, .IO$ or .DC2 (matched
        /// case-insensitively) are handed to the scope, together with the part after the last
        /// backslash ("dir\run1.dsc" gives "run1.dsc"). Every display's tree is reset afterwards so
        /// it shows the new channels.
        /// </summary>
        private void menuItem46_Click(object sender, EventArgs e)
        {
            openFileDialog2.Multiselect = true;
            if (DialogResult.OK == openFileDialog2.ShowDialog())
            {
                foreach (string file in openFileDialog2.FileNames)
                {
                    if (file.ToUpper().EndsWith(".DSC") || file.ToUpper().EndsWith(".IO$") || file.ToUpper().EndsWith(".DC2"))
                    {
		                int ind = file.LastIndexOf(@"\");
					    string name = file.Substring(ind+1);
                        pScope.AddFile(file, name);
                    }
                }
				for(int ll=0;ll<Graphs.Item.Length;ll++)
				{
					if(Graphs.Item[ll]!=null)
						Graphs.Item[ll].Component.ResetTreeView();
				}
            }
        }

        /// <summary>
        /// Closes the files behind the selected nodes. The selection is copied first and moved to
        /// the root, because closing a file changes the tree. Each node is matched to a file
        /// channel by acquisition name (parent text) and device name (node text). The first node
        /// without a match ends the loop, skipping the nodes after it.
        /// </summary>
        private void menuItem47_Click(object sender, EventArgs e)
        {
			ArrayList deletelist = (ArrayList)ScanListTreeView.SelectedNodes.Clone();
			ScanListTreeView.SelectedNode = ScanListTreeView.Nodes[0];
			foreach (TreeNode del in deletelist)
			{
				if (!ScanListTreeView.Nodes[0].Nodes[0].Nodes.Contains(del)||(pScope.Channels.Count==0 && del.Nodes.Count>0))
				{
					cvtTurboAccessor f=null;
					for(int ll=0;ll<pScope.FileChannels.Count;ll++)
					{
						if(pScope.FileChannels.Item[(ll)].AcqName == del.Parent.Text && pScope.FileChannels.Item[(ll)].DeviceName == del.Text)
							{
								f = ((FileChannel)pScope.FileChannels.Item[(ll)]).File;
								break;
							}
					}
					if(f==null)
						return;
					pScope.CloseFile(f, del);	
				}
			}
        }

		/// <summary>
		/// Shows the authorization form and reinitializes the scope with mask 32. The local
		/// Restrictions hides the field of the same name, so this window's own restrictions are not
		/// changed here.
		/// </summary>
		private void menuItem48_Click(object sender, EventArgs e)
		{
            Authform.Show();

			Restrictions AuthRestrictions =new Restrictions();
			AuthRestrictions.OptMsk = 32;
			pScope.InitScope(this.Text, AuthRestrictions);
		}

        /// <summary>
        /// Starts a new session after the user confirms. All file channels are closed by selecting
        /// each one and running the Close entry. If a scan-list cache exists, its channels are
        /// copied out, the default settings are reloaded, and the copied list is applied again;
        /// otherwise only the defaults are reloaded.
        /// </summary>
        private void menuItem51_Click(object sender, EventArgs e)
        {
            Trace.WriteLine("MESSAGE-VSCOPE: Entering menuItem51_Click()");
            Form6 window = new Form6();
            if (window.ShowDialog() == DialogResult.Cancel)
                return;

            // With a non-empty cache the first group holds the scan list, so file groups start at
            // index 1.
            int firstFileNode = 0;
            if (pScope.Cache.Count > 0)
                firstFileNode=1;
            while (ScanListTreeView.Nodes[0].Nodes.Count > firstFileNode)
            {
                TreeNode selectednode = ScanListTreeView.Nodes[0].Nodes[firstFileNode]; //selected node becomes the acq node
                while (selectednode.Nodes.Count > 0)//while we still have channels to remove 
                {
                    // Closing the last channel can remove the whole group, so the inner loop stops
                    // once the group is gone.
                    if (!ScanListTreeView.Nodes[0].Nodes.Contains(selectednode))
                        break;
                    TreeNode child = selectednode.Nodes[0];   //Child = first channel in list
                    if (selectednode != ScanListTreeView.Nodes[0].Nodes[0] ||child!=selectednode.Nodes[0] || pScope.Cache.Count==0)
                    {
                        ScanListTreeView.SelectedNode = child;        // selected node = channel

                        menuItem47.PerformClick();
                    }
                }
            }
            if (pScope.Cache.Count > 0)
            {
                // Each cached channel is copied field by field into a new array before the
                // defaults are reloaded, and the copies are then passed to ModifyChannelList.
                Scope.ScanListChannel[] channels = new Scope.ScanListChannel[pScope.Cache.Count];
                for (int i = 0; i < pScope.Cache.Count; i++)
                {
                    channels[i] = new Scope.ScanListChannel();
                    channels[i].AcqName = pScope.Cache.Item[i].AcqName;
                    channels[i].DeviceName = pScope.Cache.Item[i].DeviceName;
                    channels[i].Name = pScope.Cache.Item[i].Name;
                    channels[i].Range = pScope.Cache.Item[i].Range;
                    channels[i].ScanListIndex = pScope.Cache.Item[i].ScanListIndex;
                    channels[i].Status = pScope.Cache.Item[i].Status;
                    channels[i].Tag = pScope.Cache.Item[i].Tag;
                    channels[i].Type = pScope.Cache.Item[i].Type;
                    channels[i].TypeNumber = pScope.Cache.Item[i].TypeNumber;
                    channels[i].Units = pScope.Cache.Item[i].Units;
                }
                pScope.AntiSerialize(pScope.defaultsettings);
                pScope.ModifyChannelList(ref channels);
            }
            else
                pScope.AntiSerialize(pScope.defaultsettings);
			
            Trace.WriteLine("MESSAGE-VSCOPE: Exiting menuItem51_Click()");
        }

        /// <summary>
        /// Refresh passes each qualifying selected node's text to the scope as a file path, and the
        /// part after the last backslash as its name.
        /// </summary>
        private void menuItem52_Click(object sender, EventArgs e)
        {
			ArrayList Refreshlist = (ArrayList)ScanListTreeView.SelectedNodes.Clone();
			foreach (TreeNode refresh in Refreshlist)
			{
				if (!ScanListTreeView.Nodes[0].Nodes[0].Nodes.Contains(refresh)||(pScope.Channels.Count==0 && refresh.Nodes.Count>0))
				{
					string file = refresh.Text;
					int ind = file.LastIndexOf(@"\");
					string name = file.Substring(ind+1);
                    pScope.AddFile(file, name);
				}
			}
        }
        /// <summary>
        /// Opens each dropped file whose name ends in one of the three accepted extensions; other
        /// files are skipped.
        /// </summary>
        private void openfiles(object strings)
        {
            string[] files = ((string[])strings);
            foreach (string file in files)
            {
                if (file.ToUpper().EndsWith(".DSC") || file.ToUpper().EndsWith(".IO$") || file.ToUpper().EndsWith(".DC2"))
                    pScope.OpenFile(file);
            }
        }

		/// <summary>
		/// Handles file drops from outside the window. The file list comes from the file-drop data
		/// format.
		/// </summary>
		private void ScanListTreeView_DragDrop(object sender, System.Windows.Forms.DragEventArgs e)
		{
            string[] strings = (String[])e.Data.GetData(DataFormats.FileDrop);
            openfiles(strings);

		}

		/// <summary>
		/// Only file drops are accepted, so node drags started by ScanListTreeView_ItemDrag show no
		/// drop effect over this tree.
		/// </summary>
		private void ScanListTreeView_DragEnter(object sender, System.Windows.Forms.DragEventArgs e)
		{
			if (e.Data.GetDataPresent(DataFormats.FileDrop))
                e.Effect = DragDropEffects.Move;
            else
                e.Effect = DragDropEffects.None;
		}

        /// <summary>
        /// Reinitializes the scope with mask 32 every time the authorization form closes.
        /// </summary>
        private void Authform_Closing(object sender, CancelEventArgs e)
        {
            Restrictions AuthRestrictions = new Restrictions();
            AuthRestrictions.OptMsk = 32;
            pScope.InitScope(this.Text, AuthRestrictions);
        }
		
    }
}
