namespace VScope {
	internal partial class GraphInterface
	{
		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// The toolbar sits on top, the channel tree with its splitter on the left, and the plot
		/// fills the rest above the X scroll bar and the file block panel. The constructor builds
		/// the plot's axes, cursors and annotations after this returns.
		/// </summary>
		[System.Diagnostics.DebuggerStepThrough()]
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(GraphInterface));
			this.plotToolBarStandard1 = new Iocomp.Instrumentation.Plotting.PlotToolBarStandard();
			this.plotToolBarButton1 = new Iocomp.Classes.PlotToolBarButton();
			this.plotToolBarButton2 = new Iocomp.Classes.PlotToolBarButton();
			this.plotToolBarButton3 = new Iocomp.Classes.PlotToolBarButton();
			this.plotToolBarButton4 = new Iocomp.Classes.PlotToolBarButton();
			this.plotToolBarButton5 = new Iocomp.Classes.PlotToolBarButton();
			this.plotToolBarButton6 = new Iocomp.Classes.PlotToolBarButton();
			this.plotToolBarButton7 = new Iocomp.Classes.PlotToolBarButton();
			this.plotToolBarButton8 = new Iocomp.Classes.PlotToolBarButton();
			this.plotToolBarButton9 = new Iocomp.Classes.PlotToolBarButton();
			this.plotToolBarButton10 = new Iocomp.Classes.PlotToolBarButton();
			this.plotToolBarButton11 = new Iocomp.Classes.PlotToolBarButton();
			this.plotToolBarButton12 = new Iocomp.Classes.PlotToolBarButton();
			this.plotToolBarButton13 = new Iocomp.Classes.PlotToolBarButton();
			this.plotToolBarButton14 = new Iocomp.Classes.PlotToolBarButton();
			this.plotToolBarButton15 = new Iocomp.Classes.PlotToolBarButton();
			this.plotToolBarButton16 = new Iocomp.Classes.PlotToolBarButton();
			this.plotToolBarButton17 = new Iocomp.Classes.PlotToolBarButton();
			this.plotToolBarButton18 = new Iocomp.Classes.PlotToolBarButton();
			this.plotToolBarButton19 = new Iocomp.Classes.PlotToolBarButton();
			this.plotToolBarButton20 = new Iocomp.Classes.PlotToolBarButton();
			this.toolBarButton1 = new System.Windows.Forms.ToolBarButton();
			this.toolBarButton2 = new System.Windows.Forms.ToolBarButton();
			this.toolBarButton3 = new System.Windows.Forms.ToolBarButton();
			this.toolBarButton4 = new System.Windows.Forms.ToolBarButton();
			this.toolBarButton5 = new System.Windows.Forms.ToolBarButton();
			this.toolBarButton6 = new System.Windows.Forms.ToolBarButton();
			this.toolBarButton7 = new System.Windows.Forms.ToolBarButton();
			this.toolBarButton8 = new System.Windows.Forms.ToolBarButton();
			this.toolBarButton9 = new System.Windows.Forms.ToolBarButton();
			this.toolBarButton10 = new System.Windows.Forms.ToolBarButton();
			this.toolBarButton11 = new System.Windows.Forms.ToolBarButton();
			this.toolBarButton12 = new System.Windows.Forms.ToolBarButton();
			this.toolBarButton13 = new System.Windows.Forms.ToolBarButton();
			this.toolBarButton14 = new System.Windows.Forms.ToolBarButton();
			this.contextMenu1 = new System.Windows.Forms.ContextMenu();
			this.menuItem1 = new System.Windows.Forms.MenuItem();
			this.menuItem2 = new System.Windows.Forms.MenuItem();
			this.imageList3 = new System.Windows.Forms.ImageList(this.components);
			this.PanelTree = new System.Windows.Forms.Panel();
			this.TreeView1 = new VScope.MSTreeView();
			this.TreeContextMenu = new System.Windows.Forms.ContextMenu();
			this.MenuItem29 = new System.Windows.Forms.MenuItem();
			this.MenuItem30 = new System.Windows.Forms.MenuItem();
			this.menuItem3 = new System.Windows.Forms.MenuItem();
			this.menuItem4 = new System.Windows.Forms.MenuItem();
			this.menuItem5 = new System.Windows.Forms.MenuItem();
			this.menuItem6 = new System.Windows.Forms.MenuItem();
			this.menuItem7 = new System.Windows.Forms.MenuItem();
			this.menuItem8 = new System.Windows.Forms.MenuItem();
			this.menuItem9 = new System.Windows.Forms.MenuItem();
			this.menuItem10 = new System.Windows.Forms.MenuItem();
			this.menuItem11 = new System.Windows.Forms.MenuItem();
			this.MenuItem31 = new System.Windows.Forms.MenuItem();
			this.MenuItem32 = new System.Windows.Forms.MenuItem();
			this.contextMenu2 = new System.Windows.Forms.ContextMenu();
			this.MenuItem38 = new System.Windows.Forms.MenuItem();
			this.splitter1 = new System.Windows.Forms.Splitter();
			this.PanelG1 = new System.Windows.Forms.Panel();
			this.WaveformGraph1 = new Iocomp.Instrumentation.Plotting.Plot();
			this.hScrollBar2 = new System.Windows.Forms.HScrollBar();
			this.panel1 = new System.Windows.Forms.Panel();
			this.hScrollBar1 = new System.Windows.Forms.HScrollBar();
			this.label1 = new System.Windows.Forms.Label();
			this.textBox1 = new System.Windows.Forms.TextBox();
			this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
			this.toolTip2 = new System.Windows.Forms.ToolTip(this.components);
			this.PanelTree.SuspendLayout();
			this.PanelG1.SuspendLayout();
			this.panel1.SuspendLayout();
			this.SuspendLayout();
			// 
			// plotToolBarStandard1
			// 
			// The plot's own buttons stay hidden: the graph's buttons below stand in for them
			// and copy back the Pushed state of 10 (Zoom-Box) and 11 (Data-Cursor).
			this.plotToolBarStandard1.Appearance = System.Windows.Forms.ToolBarAppearance.Flat;
			this.plotToolBarStandard1.Buttons.AddRange(new System.Windows.Forms.ToolBarButton[] {
			this.plotToolBarButton1,
			this.plotToolBarButton2,
			this.plotToolBarButton3,
			this.plotToolBarButton4,
			this.plotToolBarButton5,
			this.plotToolBarButton6,
			this.plotToolBarButton7,
			this.plotToolBarButton8,
			this.plotToolBarButton9,
			this.plotToolBarButton10,
			this.plotToolBarButton11,
			this.plotToolBarButton12,
			this.plotToolBarButton13,
			this.plotToolBarButton14,
			this.plotToolBarButton15,
			this.plotToolBarButton16,
			this.plotToolBarButton17,
			this.plotToolBarButton18,
			this.plotToolBarButton19,
			this.plotToolBarButton20,
			this.toolBarButton1,
			this.toolBarButton2,
			this.toolBarButton3,
			this.toolBarButton4,
			this.toolBarButton5,
			this.toolBarButton6,
			this.toolBarButton7,
			this.toolBarButton8,
			this.toolBarButton13,
			this.toolBarButton11,
			this.toolBarButton12,
			this.toolBarButton9,
			this.toolBarButton10,
			this.toolBarButton14});
			this.plotToolBarStandard1.DropDownArrows = true;
			this.plotToolBarStandard1.ImageList = this.imageList3;
			this.plotToolBarStandard1.Location = new System.Drawing.Point(0, 0);
			this.plotToolBarStandard1.Name = "plotToolBarStandard1";
			this.plotToolBarStandard1.Plot = this.WaveformGraph1;
			this.plotToolBarStandard1.ShowToolTips = true;
			this.plotToolBarStandard1.Size = new System.Drawing.Size(752, 28);
			this.plotToolBarStandard1.TabIndex = 0;
			this.plotToolBarStandard1.ButtonClick += new System.Windows.Forms.ToolBarButtonClickEventHandler(this.HandleGButtons);
			// 
			// plotToolBarButton1 .. plotToolBarButton20
			// 
			this.plotToolBarButton1.Visible = false;
			this.plotToolBarButton2.Visible = false;
			this.plotToolBarButton3.Visible = false;
			this.plotToolBarButton4.Visible = false;
			this.plotToolBarButton5.Visible = false;
			this.plotToolBarButton6.Visible = false;
			this.plotToolBarButton7.Visible = false;
			this.plotToolBarButton8.Visible = false;
			this.plotToolBarButton9.Command = Iocomp.Types.PlotToolBarCommandStyle.Select;
			this.plotToolBarButton9.Visible = false;
			this.plotToolBarButton10.Command = Iocomp.Types.PlotToolBarCommandStyle.ZoomBox;
			this.plotToolBarButton10.Visible = false;
			this.plotToolBarButton11.Command = Iocomp.Types.PlotToolBarCommandStyle.DataCursor;
			this.plotToolBarButton11.Visible = false;
			this.plotToolBarButton12.Command = Iocomp.Types.PlotToolBarCommandStyle.ZoomIn;
			this.plotToolBarButton12.Visible = false;
			this.plotToolBarButton13.Command = Iocomp.Types.PlotToolBarCommandStyle.ZoomOut;
			this.plotToolBarButton13.Visible = false;
			this.plotToolBarButton14.Visible = false;
			this.plotToolBarButton15.Visible = false;
			this.plotToolBarButton16.Visible = false;
			this.plotToolBarButton17.Command = Iocomp.Types.PlotToolBarCommandStyle.CopyPicture;
			this.plotToolBarButton17.Visible = false;
			this.plotToolBarButton18.Command = Iocomp.Types.PlotToolBarCommandStyle.Print;
			this.plotToolBarButton18.Visible = false;
			this.plotToolBarButton19.Command = Iocomp.Types.PlotToolBarCommandStyle.PrintPreview;
			this.plotToolBarButton19.Visible = false;
			this.plotToolBarButton20.Visible = false;
			// 
			// toolBarButton1
			// 
			// HandleGButtons picks the action by ToolTipText.
			this.toolBarButton1.ImageIndex = 0;
			this.toolBarButton1.ToolTipText = "Edit Display";
			// 
			// toolBarButton2
			// 
			this.toolBarButton2.Style = System.Windows.Forms.ToolBarButtonStyle.Separator;
			// 
			// toolBarButton3
			// 
			this.toolBarButton3.ImageIndex = 2;
			this.toolBarButton3.Style = System.Windows.Forms.ToolBarButtonStyle.ToggleButton;
			this.toolBarButton3.Pushed = true;
			this.toolBarButton3.ToolTipText = "Select";
			// 
			// toolBarButton4
			// 
			this.toolBarButton4.ImageIndex = 3;
			this.toolBarButton4.Style = System.Windows.Forms.ToolBarButtonStyle.ToggleButton;
			this.toolBarButton4.ToolTipText = "Zoom-Box";
			// 
			// toolBarButton5
			// 
			this.toolBarButton5.ImageIndex = 4;
			this.toolBarButton5.Style = System.Windows.Forms.ToolBarButtonStyle.ToggleButton;
			this.toolBarButton5.ToolTipText = "Zoom In on Cursor";
			// 
			// toolBarButton6
			// 
			this.toolBarButton6.ImageIndex = 5;
			this.toolBarButton6.ToolTipText = "Zoom-In";
			// 
			// toolBarButton7
			// 
			this.toolBarButton7.ImageIndex = 6;
			this.toolBarButton7.ToolTipText = "Auto-Scale X-Axis";
			// 
			// toolBarButton8
			// 
			this.toolBarButton8.ImageIndex = 7;
			this.toolBarButton8.ToolTipText = "Auto-Scale Y-Axis";
			// 
			// toolBarButton13
			// 
			// Pushed, a new block capture keeps the present zoom (block displays only).
			this.toolBarButton13.ImageIndex = 12;
			this.toolBarButton13.Style = System.Windows.Forms.ToolBarButtonStyle.ToggleButton;
			this.toolBarButton13.ToolTipText = "Keep Zoom";
			// 
			// toolBarButton11
			// 
			// Resume starts disabled: addforchart draws only while it is.
			this.toolBarButton11.Enabled = false;
			this.toolBarButton11.ImageIndex = 10;
			this.toolBarButton11.ToolTipText = "Resume";
			// 
			// toolBarButton12
			// 
			this.toolBarButton12.ImageIndex = 11;
			this.toolBarButton12.ToolTipText = "Pause";
			// 
			// toolBarButton9
			// 
			this.toolBarButton9.DropDownMenu = this.contextMenu1;
			this.toolBarButton9.ImageIndex = 8;
			this.toolBarButton9.Style = System.Windows.Forms.ToolBarButtonStyle.DropDownButton;
			this.toolBarButton9.ToolTipText = "Copy to Clipboard";
			// 
			// toolBarButton10
			// 
			this.toolBarButton10.ImageIndex = 9;
			this.toolBarButton10.ToolTipText = "Preview";
			// 
			// toolBarButton14
			// 
			this.toolBarButton14.ImageIndex = 13;
			this.toolBarButton14.ToolTipText = "Print";
			// 
			// contextMenu1
			// 
			this.contextMenu1.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
			this.menuItem1,
			this.menuItem2});
			// 
			// menuItem1
			// 
			this.menuItem1.Index = 0;
			this.menuItem1.Text = "Copy Data";
			this.menuItem1.Click += new System.EventHandler(this.menuItem1_Click);
			// 
			// menuItem2
			// 
			this.menuItem2.Index = 1;
			this.menuItem2.Text = "Copy Picture";
			this.menuItem2.Click += new System.EventHandler(this.menuItem2_Click);
			// 
			// imageList3
			// 
			// Sixteen blank placeholders; the buttons use 0 to 13.
			this.imageList3.ImageSize = new System.Drawing.Size(16, 16);
			this.imageList3.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList3.ImageStream")));
			this.imageList3.TransparentColor = System.Drawing.Color.Transparent;
			// 
			// PanelTree
			// 
			this.PanelTree.ContextMenu = this.TreeContextMenu;
			this.PanelTree.Controls.Add(this.TreeView1);
			this.PanelTree.Dock = System.Windows.Forms.DockStyle.Left;
			this.PanelTree.Location = new System.Drawing.Point(0, 28);
			this.PanelTree.Name = "PanelTree";
			this.PanelTree.Size = new System.Drawing.Size(144, 204);
			this.PanelTree.TabIndex = 1;
			// 
			// TreeView1
			// 
			// ResetTreeView builds a new TreeView1 with these settings and handlers; the
			// constructor adds its image list and MouseDown.
			this.TreeView1.AllowDrop = true;
			this.TreeView1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.TreeView1.ImageIndex = -1;
			this.TreeView1.Location = new System.Drawing.Point(0, 0);
			this.TreeView1.Name = "TreeView1";
			this.TreeView1.SelectedImageIndex = -1;
			this.TreeView1.Size = new System.Drawing.Size(144, 204);
			this.TreeView1.TabIndex = 13;
			this.TreeView1.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TreeView1_KeyDown);
			this.TreeView1.DragOver += new System.Windows.Forms.DragEventHandler(this.TreeView1_DragOver);
			this.TreeView1.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.TreeView1_AfterSelect_1);
			this.TreeView1.DragEnter += new System.Windows.Forms.DragEventHandler(this.TreeView1_DragEnter);
			this.TreeView1.DragDrop += new System.Windows.Forms.DragEventHandler(this.TreeView1_DragDrop);
			// 
			// TreeContextMenu
			// 
			// Form1 removes items 3, 2 and 1 (RMS, Decimated, Averaged) of the Analog submenu when
			// the licence lacks them. TreeContextMenu_Popup then shows only the present mode.
			this.TreeContextMenu.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
			this.MenuItem29});
			this.TreeContextMenu.Popup += new System.EventHandler(this.TreeContextMenu_Popup);
			// 
			// MenuItem29
			// 
			this.MenuItem29.Index = 0;
			this.MenuItem29.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
			this.MenuItem30,
			this.MenuItem31,
			this.MenuItem32,
			this.menuItem8});
			this.MenuItem29.Text = "Display Type";
			// 
			// MenuItem30
			// 
			this.MenuItem30.Index = 0;
			this.MenuItem30.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
			this.menuItem3,
			this.menuItem4,
			this.menuItem5,
			this.menuItem6,
			this.menuItem7,
			this.menuItem11,
			this.menuItem9,
			this.menuItem10});
			this.MenuItem30.Text = "Analog";
			this.MenuItem30.Click += new System.EventHandler(this.MenuItem30_Click);
			// 
			// menuItem3
			// 
			this.menuItem3.Index = 0;
			this.menuItem3.Text = "Raw Time";
			this.menuItem3.Click += new System.EventHandler(this.menuItem3_Click);
			// 
			// menuItem4
			// 
			this.menuItem4.Index = 1;
			this.menuItem4.Text = "Averaged Time";
			this.menuItem4.Click += new System.EventHandler(this.menuItem4_Click);
			// 
			// menuItem5
			// 
			this.menuItem5.Index = 2;
			this.menuItem5.Text = "Decimated Time";
			this.menuItem5.Click += new System.EventHandler(this.menuItem5_Click);
			// 
			// menuItem6
			// 
			this.menuItem6.Index = 3;
			this.menuItem6.Text = "RMS Time";
			this.menuItem6.Click += new System.EventHandler(this.menuItem6_Click);
			// 
			// menuItem7
			// 
			// Items 7, 11, 9 and 10 only show the present mode. menuItem7_Click (Counts) is left
			// unwired: MenuItem31 does the same.
			this.menuItem7.Index = 4;
			this.menuItem7.Text = "Filter";
			// 
			// menuItem11
			// 
			this.menuItem11.Index = 5;
			this.menuItem11.Text = "Windowed Time";
			// 
			// menuItem9
			// 
			this.menuItem9.Index = 6;
			this.menuItem9.Text = "Frequency Transform";
			// 
			// menuItem10
			// 
			this.menuItem10.Index = 7;
			this.menuItem10.Text = "Spectrum Analysis";
			// 
			// MenuItem31
			// 
			this.MenuItem31.Index = 1;
			this.MenuItem31.Text = "Counts";
			this.MenuItem31.Click += new System.EventHandler(this.MenuItem31_Click);
			// 
			// MenuItem32
			// 
			this.MenuItem32.Index = 2;
			this.MenuItem32.Text = "Logic";
			this.MenuItem32.Click += new System.EventHandler(this.MenuItem32_Click);
			// 
			// menuItem8
			// 
			this.menuItem8.Index = 3;
			this.menuItem8.Text = "Counts Frequency";
			this.menuItem8.Click += new System.EventHandler(this.menuItem8_Click);
			// 
			// contextMenu2
			// 
			// The channel node menu; TreeView1_MouseDown gives it to channel nodes that may be
			// removed.
			this.contextMenu2.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
			this.MenuItem38});
			// 
			// MenuItem38
			// 
			this.MenuItem38.Index = 0;
			this.MenuItem38.Text = "Remove Channel";
			this.MenuItem38.Click += new System.EventHandler(this.MenuItem38_Click);
			// 
			// splitter1
			// 
			this.splitter1.Location = new System.Drawing.Point(144, 28);
			this.splitter1.Name = "splitter1";
			this.splitter1.Size = new System.Drawing.Size(3, 204);
			this.splitter1.TabIndex = 2;
			this.splitter1.TabStop = false;
			// 
			// PanelG1
			// 
			this.PanelG1.Controls.Add(this.WaveformGraph1);
			this.PanelG1.Controls.Add(this.hScrollBar2);
			this.PanelG1.Controls.Add(this.panel1);
			this.PanelG1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.PanelG1.Location = new System.Drawing.Point(147, 28);
			this.PanelG1.Name = "PanelG1";
			this.PanelG1.Size = new System.Drawing.Size(605, 204);
			this.PanelG1.TabIndex = 3;
			// 
			// WaveformGraph1
			// 
			this.WaveformGraph1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.WaveformGraph1.Location = new System.Drawing.Point(0, 0);
			this.WaveformGraph1.Name = "WaveformGraph1";
			this.WaveformGraph1.Size = new System.Drawing.Size(605, 167);
			this.WaveformGraph1.TabIndex = 15;
			this.WaveformGraph1.MouseMove += new System.Windows.Forms.MouseEventHandler(this.WaveformGraph1_PlotAreaMouseMove);
			this.WaveformGraph1.MouseDown += new System.Windows.Forms.MouseEventHandler(this.WaveformGraph1_PlotAreaMouseDown);
			this.WaveformGraph1.MouseUp += new System.Windows.Forms.MouseEventHandler(this.WaveformGraph1_PlotAreaMouseUp);
			// 
			// hScrollBar2
			// 
			// The value is the X-axis Min as a percentage of MinVal..MaxVal, 0 to 100.
			this.hScrollBar2.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.hScrollBar2.Location = new System.Drawing.Point(0, 167);
			this.hScrollBar2.Maximum = 109;
			this.hScrollBar2.Name = "hScrollBar2";
			this.hScrollBar2.Size = new System.Drawing.Size(605, 17);
			this.hScrollBar2.TabIndex = 16;
			this.toolTip2.SetToolTip(this.hScrollBar2, "Scroll the X-Axis");
			this.hScrollBar2.Scroll += new System.Windows.Forms.ScrollEventHandler(this.hScrollBar2_Scroll);
			// 
			// panel1
			// 
			// Shown only while a file display has more than one block.
			this.panel1.Controls.Add(this.hScrollBar1);
			this.panel1.Controls.Add(this.label1);
			this.panel1.Controls.Add(this.textBox1);
			this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.panel1.Location = new System.Drawing.Point(0, 184);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(605, 20);
			this.panel1.TabIndex = 17;
			this.panel1.Visible = false;
			// 
			// hScrollBar1
			// 
			// The value is the 1-based block number.
			this.hScrollBar1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.hScrollBar1.LargeChange = 1;
			this.hScrollBar1.Location = new System.Drawing.Point(130, 0);
			this.hScrollBar1.Maximum = 1;
			this.hScrollBar1.Minimum = 1;
			this.hScrollBar1.Name = "hScrollBar1";
			this.hScrollBar1.Size = new System.Drawing.Size(475, 20);
			this.hScrollBar1.TabIndex = 2;
			this.hScrollBar1.Value = 1;
			this.toolTip1.SetToolTip(this.hScrollBar1, "Block");
			this.hScrollBar1.ValueChanged += new System.EventHandler(this.hScrollBar1_ValueChanged);
			// 
			// label1
			// 
			this.label1.Dock = System.Windows.Forms.DockStyle.Left;
			this.label1.Location = new System.Drawing.Point(40, 0);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(90, 20);
			this.label1.TabIndex = 1;
			this.label1.Text = "of 1 blocks";
			this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// textBox1
			// 
			this.textBox1.Dock = System.Windows.Forms.DockStyle.Left;
			this.textBox1.Location = new System.Drawing.Point(0, 0);
			this.textBox1.Name = "textBox1";
			this.textBox1.Size = new System.Drawing.Size(40, 20);
			this.textBox1.TabIndex = 0;
			this.textBox1.Text = "1";
			this.toolTip1.SetToolTip(this.textBox1, "Block");
			this.textBox1.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox1_KeyPress);
			this.textBox1.TextChanged += new System.EventHandler(this.textBox1_TextChanged);
			// 
			// GraphInterface
			// 
			this.Controls.Add(this.PanelG1);
			this.Controls.Add(this.splitter1);
			this.Controls.Add(this.PanelTree);
			this.Controls.Add(this.plotToolBarStandard1);
			this.Name = "GraphInterface";
			this.Size = new System.Drawing.Size(752, 232);
			this.PanelTree.ResumeLayout(false);
			this.PanelG1.ResumeLayout(false);
			this.panel1.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion
		// The type menu's Windowed Time item, shown by TreeContextMenu_Popup.
		private System.Windows.Forms.MenuItem menuItem11;
	}
}
