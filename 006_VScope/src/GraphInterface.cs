/*
 * Builds a docked scope view that pairs a plot with a tree panel, toolbars and scroll bars. The
 * constructor first runs the designer setup. It then empties the plot's annotation, channel, axis,
 * data-cursor, data-view and legend collections and refills them with three hidden annotations,
 * two data cursors, one data view and one green X and one green Y axis. Next it takes the icon
 * list from the parent form, stores the parent, page and graph references, and hooks
 * property-change handlers onto both cursors' first pointers and both axis ranges. Errors in
 * either setup stage are shown in the parent form's error box instead of being thrown, and Dispose
 * releases the designer container before the base control.
 */
namespace VScope {
using System;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Iocomp.Classes;
using Iocomp.Delegates;
	[Guid("113E1218-2A25-4b89-9466-FC8E6256CFEF")]
	internal partial class GraphInterface: System.Windows.Forms.UserControl
	{
		int pretrigger;
		/// <summary>
		/// Set to BlockUpdate in the constructor; any other mode has to be assigned after
		/// construction.
		/// </summary>
		internal Scope.ScopeModes Type;
		Form1 PForm;
		/// <summary>
		/// Dock page passed to the constructor as the host of this control.
		/// </summary>
		internal WeifenLuo.WinFormsUI.Docking.DockContent myPage;
		/// <summary>
		/// Graph number given to the constructor; the matching Scope.Graph object is kept
		/// separately in myGraph.
		/// </summary>
		internal int Graph;
		Scope.Graph myGraph;
		/// <summary>
		/// Created in the constructor with 16 entries, all starting at zero.
		/// </summary>
		internal int[] map;
		private bool displaying = false;
		private int blockstart = 0;
		double MinVal = 0, MaxVal = 0;
		double secondsassumptionerr = 1.0;
		int[,] highs = null;
		int currentfactor;

		int mindisp, maxdisp;
		private bool addingdata = false;

		internal DCIcons Iconlist;
		internal MSTreeView TreeView1;
		internal System.Windows.Forms.ImageList ImageList1;
		internal System.Windows.Forms.Panel PanelTree;
		internal System.Windows.Forms.Panel PanelG1;
		internal System.Windows.Forms.ContextMenu TreeContextMenu;
		internal System.Windows.Forms.MenuItem MenuItem29;
		internal System.Windows.Forms.MenuItem MenuItem30;
		internal System.Windows.Forms.MenuItem MenuItem31;
		internal System.Windows.Forms.MenuItem MenuItem32;
		internal System.Windows.Forms.MenuItem MenuItem38;
		private System.Windows.Forms.ContextMenu contextMenu1;
		private System.Windows.Forms.ContextMenu contextMenu2;
		private System.Windows.Forms.MenuItem menuItem1;
		private System.Windows.Forms.MenuItem menuItem2;
		private System.Windows.Forms.ToolTip toolTip1;
		private System.Windows.Forms.ToolTip toolTip2;
		private Iocomp.Instrumentation.Plotting.PlotToolBarStandard plotToolBarStandard1;
		private System.Windows.Forms.ImageList imageList2;
		private Iocomp.Classes.PlotToolBarButton plotToolBarButton1;
		private Iocomp.Classes.PlotToolBarButton plotToolBarButton2;
		private Iocomp.Classes.PlotToolBarButton plotToolBarButton3;
		private Iocomp.Classes.PlotToolBarButton plotToolBarButton4;
		private Iocomp.Classes.PlotToolBarButton plotToolBarButton5;
		private Iocomp.Classes.PlotToolBarButton plotToolBarButton6;
		private Iocomp.Classes.PlotToolBarButton plotToolBarButton7;
		private Iocomp.Classes.PlotToolBarButton plotToolBarButton8;
		private Iocomp.Classes.PlotToolBarButton plotToolBarButton9;
		private Iocomp.Classes.PlotToolBarButton plotToolBarButton10;
		private Iocomp.Classes.PlotToolBarButton plotToolBarButton11;
		private Iocomp.Classes.PlotToolBarButton plotToolBarButton12;
		private Iocomp.Classes.PlotToolBarButton plotToolBarButton13;
		private Iocomp.Classes.PlotToolBarButton plotToolBarButton14;
		private Iocomp.Classes.PlotToolBarButton plotToolBarButton15;
		internal Iocomp.Classes.PlotToolBarButton plotToolBarButton16;
		internal Iocomp.Classes.PlotToolBarButton plotToolBarButton17;
		private Iocomp.Classes.PlotToolBarButton plotToolBarButton18;
		private Iocomp.Classes.PlotToolBarButton plotToolBarButton19;
		private Iocomp.Classes.PlotToolBarButton plotToolBarButton20;
		private System.Windows.Forms.ToolBarButton toolBarButton1;
		private System.Windows.Forms.ToolBarButton toolBarButton2;
		private System.Windows.Forms.ImageList imageList3;
		private System.Windows.Forms.ToolBarButton toolBarButton3;
		private System.Windows.Forms.ToolBarButton toolBarButton4;
		internal System.Windows.Forms.ToolBarButton toolBarButton5;
		private System.Windows.Forms.ToolBarButton toolBarButton6;
		private System.Windows.Forms.ToolBarButton toolBarButton7;
		private System.Windows.Forms.ToolBarButton toolBarButton8;
		private System.Windows.Forms.MenuItem menuItem3;
		private System.Windows.Forms.MenuItem menuItem4;
		private System.Windows.Forms.MenuItem menuItem5;
		private System.Windows.Forms.MenuItem menuItem6;
		internal System.Windows.Forms.ToolBarButton toolBarButton9;
		private System.Windows.Forms.ToolBarButton toolBarButton10;
		internal System.Windows.Forms.ToolBarButton toolBarButton11;
		internal System.Windows.Forms.ToolBarButton toolBarButton12;
		internal System.Windows.Forms.ToolBarButton toolBarButton13;
		internal Iocomp.Instrumentation.Plotting.Plot WaveformGraph1;
		private System.Windows.Forms.Splitter splitter1;
		internal System.Windows.Forms.ToolBarButton toolBarButton14;
		private System.Windows.Forms.MenuItem menuItem7;
		private System.Windows.Forms.MenuItem menuItem8;
		private System.Windows.Forms.MenuItem menuItem9;
		private System.Windows.Forms.MenuItem menuItem10;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.TextBox textBox1;
		private System.Windows.Forms.HScrollBar hScrollBar1;
		internal System.Windows.Forms.HScrollBar hScrollBar2;
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components;
		private int selectedcursor=0;
		private bool DontMove = false;
		private string charpressed="";

		/// <summary>
		/// Two separate try blocks run in sequence. If InitializeComponent fails, the error is
		/// shown with an InitComps prefix and construction still goes on into the plot rebuild,
		/// whose own failure is shown with only its message and stack trace. Neither block
		/// rethrows, so the caller always gets an instance back, even after an error.
		/// </summary>
		internal GraphInterface(Form1 ParentForm, WeifenLuo.WinFormsUI.Docking.DockContent mypage,int Graph,Scope.Graph myGraph)
		{
			try
			{
			//
			// Required for Windows Form Designer support
			//
				InitializeComponent();
			}
			catch(Exception e){ParentForm.ErrorBox.Show("InitComps: "+e.Message +Environment.NewLine+ e.StackTrace);}

			try
			{
				// The replacement plot parts are created first and attached only after the Clear
				// calls below, so the finished plot holds exactly these objects.
				PlotAnnotationLine plotAnnotationLine1 = new Iocomp.Classes.PlotAnnotationLine();
				PlotAnnotationText plotAnnotationText1 = new Iocomp.Classes.PlotAnnotationText();
				PlotAnnotationRectangle plotAnnotationRectangle1 = new Iocomp.Classes.PlotAnnotationRectangle();
				Iocomp.Classes.PlotDataCursorChannel plotDataCursorChannel1 = new Iocomp.Classes.PlotDataCursorChannel();
				Iocomp.Classes.PlotDataCursorChannel plotDataCursorChannel2 = new Iocomp.Classes.PlotDataCursorChannel();
				PlotDataView plotDataView1 = new Iocomp.Classes.PlotDataView();
				PlotXAxis plotXAxis1 = new Iocomp.Classes.PlotXAxis();
				PlotYAxis plotYAxis1 = new Iocomp.Classes.PlotYAxis();
				// Clearing removes whatever InitializeComponent put in the plot, so index 0 and 1
				// later on refer to the cursors and axes added here. Legends are cleared and none
				// is added back.
				this.WaveformGraph1.Annotations.Clear();
				this.WaveformGraph1.Channels.Clear();
				this.WaveformGraph1.XAxes.Clear();
				this.WaveformGraph1.YAxes.Clear();
				this.WaveformGraph1.DataCursors.Clear();
				this.WaveformGraph1.DataViews.Clear();
				this.WaveformGraph1.Legends.Clear();
				// 
				// plotAnnotationLine1
				// 
				plotAnnotationLine1.Height = -100F;
				plotAnnotationLine1.Layer = 102;
				plotAnnotationLine1.Name = "Annotation 1";
				plotAnnotationLine1.TitleText = "Annotation 1";
				plotAnnotationLine1.UserCanEdit = false;
				// All three annotations start hidden and locked against user editing; nothing in
				// this constructor makes them visible.
				plotAnnotationLine1.Visible = false;
				plotAnnotationLine1.Width = -100F;
				// 
				// plotAnnotationText1
				// 
				plotAnnotationText1.FixedSize = true;
				plotAnnotationText1.ForeColor = System.Drawing.SystemColors.InfoText;
				plotAnnotationText1.Height = 12F;
				plotAnnotationText1.Layer = 103;
				plotAnnotationText1.Name = "Annotation 2";
				plotAnnotationText1.TitleText = "Annotation 2";
				plotAnnotationText1.UserCanEdit = false;
				plotAnnotationText1.Visible = false;
				plotAnnotationText1.Width = 20F;
				// 
				// plotAnnotationRectangle1
				// 
				plotAnnotationRectangle1.Fill.Brush.SolidColor = System.Drawing.SystemColors.Info;
				plotAnnotationRectangle1.Fill.Pen.Color = System.Drawing.Color.Black;
				plotAnnotationRectangle1.Layer = 102;
				plotAnnotationRectangle1.Name = "Annotation 3";
				plotAnnotationRectangle1.TitleText = "Annotation 3";
				plotAnnotationRectangle1.UserCanEdit = false;
				plotAnnotationRectangle1.Visible = false;
				// 
				// WaveformGraph1
				// 
				this.WaveformGraph1.Annotations.Add(plotAnnotationLine1);
				this.WaveformGraph1.Annotations.Add(plotAnnotationText1);
				this.WaveformGraph1.Annotations.Add(plotAnnotationRectangle1);
				// The plot's built-in context menus are switched off, and copying to the clipboard
				// produces a bitmap.
				this.WaveformGraph1.ContextMenusEnabled = false;
				this.WaveformGraph1.CopyToClipboardFormat = Iocomp.Types.PlotCopyToClipboardFormat.BITMAP;
				// 
				// plotDataCursorChannel1
				// 
				plotDataCursorChannel1.ContextMenuEnabled = false;
				plotDataCursorChannel1.Hint.Fill.Pen.Color = System.Drawing.SystemColors.InfoText;
				plotDataCursorChannel1.Name = "Data-Cursor 1";
				plotDataCursorChannel1.TitleText = "Data-Cursor 1";
				plotDataCursorChannel1.UserCanEdit = false;
				// 
				// plotDataCursorChannel2
				// 
				plotDataCursorChannel2.ContextMenuEnabled = false;
				plotDataCursorChannel2.Hint.Fill.Pen.Color = System.Drawing.SystemColors.InfoText;
				plotDataCursorChannel2.Name = "Data-Cursor 2";
				plotDataCursorChannel2.TitleText = "Data-Cursor 2";
				plotDataCursorChannel2.UserCanEdit = false;
				// The order of these Add calls fixes the indices: Data-Cursor 1 becomes
				// DataCursors[0] and Data-Cursor 2 becomes DataCursors[1], which the handler
				// wiring and hiding below rely on.
				this.WaveformGraph1.DataCursors.Add(plotDataCursorChannel1);
				this.WaveformGraph1.DataCursors.Add(plotDataCursorChannel2);
				plotDataView1.DockOrder = 0;
				plotDataView1.Name = "Data-View 1";
				plotDataView1.TitleText = "Data-View 1";
				this.WaveformGraph1.DataViews.Add(plotDataView1);
				// Docking to the top makes the plot's width follow the control, while its 172
				// pixel height is kept.
				this.WaveformGraph1.Dock = System.Windows.Forms.DockStyle.Top;
				this.WaveformGraph1.ForeColor = System.Drawing.Color.Green;
				this.WaveformGraph1.Location = new System.Drawing.Point(0, 28);
				this.WaveformGraph1.Name = "WaveformGraph1";
				this.WaveformGraph1.Size = new System.Drawing.Size(752, 172);
				this.WaveformGraph1.TabIndex = 15;
				plotXAxis1.Color = System.Drawing.Color.Green;
				plotXAxis1.DockOrder = 0;
				plotXAxis1.Layer = 105;
				plotXAxis1.Name = "X-Axis 1";
				plotXAxis1.ScaleDisplay.GeneratorAuto.MinorCount = 1;
				plotXAxis1.ScaleDisplay.GeneratorFixed.MajorCount = 4;
				plotXAxis1.ScaleDisplay.GeneratorFixed.MinorCount = 1;
				plotXAxis1.ScaleDisplay.LineInnerVisible = false;
				plotXAxis1.ScaleDisplay.Margin = 0;
				// Tick labels on this axis show seven significant figures.
				plotXAxis1.ScaleDisplay.TextFormatting.Precision = 7;
				plotXAxis1.ScaleDisplay.TextFormatting.PrecisionStyle = Iocomp.Types.PrecisionStyle.SIGFIG;
				plotXAxis1.ScaleDisplay.TextWidthMinAuto = true;
				plotXAxis1.ScaleDisplay.TickMajor.TextMargin = 4;
				plotXAxis1.Title.MarginSpacing = 0.0005;
				plotXAxis1.Title.Text = "X-Axis 1";
				plotXAxis1.Title.Visible = true;
				plotXAxis1.UserCanEdit = false;
				// With the lower span limit enabled, the X scale range cannot be narrowed to a
				// span below 2.0E-05.
				plotXAxis1.ScaleRange.LimitSpanLowerValue = 2.0E-05;
				plotXAxis1.ScaleRange.LimitSpanLowerEnabled = true;
				this.WaveformGraph1.XAxes.Add(plotXAxis1);
				plotYAxis1.Color = System.Drawing.Color.Green;
				plotYAxis1.DockOrder = 0;
				plotYAxis1.Layer = 105;
				plotYAxis1.Name = "Y-Axis 1";
				plotYAxis1.ScaleDisplay.GeneratorAuto.MinorCount = 1;
				plotYAxis1.ScaleDisplay.GeneratorFixed.MajorCount = 4;
				plotYAxis1.ScaleDisplay.GeneratorFixed.MinorCount = 1;
				plotYAxis1.ScaleDisplay.LineInnerVisible = false;
				plotYAxis1.ScaleDisplay.Margin = 0;
				plotYAxis1.ScaleDisplay.TextFormatting.Precision = 7;
				plotYAxis1.ScaleDisplay.TextFormatting.PrecisionStyle = Iocomp.Types.PrecisionStyle.SIGFIG;
				// The Y axis gets the same 2.0E-05 minimum span. Unlike the X axis, it does not
				// set an automatic minimum text width.
				plotYAxis1.ScaleRange.LimitSpanLowerValue = 2.0E-05;
				plotYAxis1.ScaleRange.LimitSpanLowerEnabled = true;
				plotYAxis1.Title.MarginSpacing = 0;
				plotYAxis1.Title.Text = "Y-Axis 1";
				plotYAxis1.Title.TextLayout.AlignmentHorizontal.Margin = 0;
				plotYAxis1.Title.TextLayout.AlignmentVertical.Margin = 0.1;
				plotYAxis1.Title.Visible = true;
				this.WaveformGraph1.YAxes.Add(plotYAxis1);




				// The icon list comes from the parent form instead of being built here; it is
				// given this control's components container, and the tree view uses its image
				// list.
				Iconlist=ParentForm.icons;
				Iconlist.addto(components);
				TreeView1.ImageList = Iconlist.IconList;
				TreeView1.MouseDown +=new MouseEventHandler(TreeView1_MouseDown);
				// These assignments share the try block with the plot setup, so an exception above
				// leaves PForm, Graph, myGraph, map, myPage and Type unset.
				PForm = ParentForm;
				this.Graph = Graph;
				this.myGraph = myGraph;
				map = new int[16];
				myPage = mypage;
				this.Type = Scope.ScopeModes.BlockUpdate;
				// Each cursor's first pointer gets two subscribers: the shared
				// Pointer1_PropertyChanged and one handler for that cursor alone, Pointer10 for
				// cursor 1 and Pointer11 for cursor 2. The Y axis range also feeds the shared
				// handler, while the X axis range has a handler of its own.
				WaveformGraph1.DataCursors[0].Pointer1.PropertyChanged += new PropertyChangeEventHandler(Pointer1_PropertyChanged);
				WaveformGraph1.DataCursors[0].Pointer1.PropertyChanged += new PropertyChangeEventHandler(Pointer10_PropertyChanged);
				WaveformGraph1.DataCursors[1].Pointer1.PropertyChanged += new PropertyChangeEventHandler(Pointer1_PropertyChanged);
				WaveformGraph1.DataCursors[1].Pointer1.PropertyChanged += new PropertyChangeEventHandler(Pointer11_PropertyChanged);
				WaveformGraph1.XAxes[0].ScaleRange.PropertyChanged += new PropertyChangeEventHandler(ScaleRange_PropertyChanged);
				WaveformGraph1.YAxes[0].ScaleRange.PropertyChanged += new PropertyChangeEventHandler(Pointer1_PropertyChanged);
				// Runs the toolbar's data-cursor button action, and both cursors are hidden right
				// after, so the view starts with no cursor shown.
				WaveformGraph1.ToolBarAdapter.DoButtonClickDataCursor();
				WaveformGraph1.DataCursors[0].Visible=false;
				WaveformGraph1.DataCursors[1].Visible=false;
			}

			catch(Exception e) {ParentForm.ErrorBox.Show(e.Message + Environment.NewLine+ e.StackTrace);}
		}
		
		/// <summary>
		/// Managed components are released only when disposing is true; the base control is
		/// disposed in both cases, after the container.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
	}
}
