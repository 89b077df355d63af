/*
 * Each time the dialog becomes visible, it loads the options from the shared settings, and it
 * writes them back whenever it closes, by any route. Showing copies DisplayPreference's trace
 * colours and styles into private arrays, which the trace combo and its swatch then edit. It also
 * fills the fixed controls and calls ShowDisplay for each slot that has both a ScopeDisplays tab
 * and a Graphs.Item graph. Closing copies the arrays back and calls KeepDisplay for the same
 * slots. It then redraws the parent's trace keys and cursors and calls OptionsChanged on every
 * graph. DisplayPreference and Graphs must be set before showing; with DisplayPreference null,
 * neither direction runs.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace VScope
{
	/// <summary>
	/// The options dialog: tab 0 holds the display preferences, then one ScopePageDisplay tab per
	/// display, in the slots of ScopeDisplays (the same slots as the window's Graphs.Item). Opening
	/// it shows the current settings; closing it writes what was changed back to them and redraws
	/// every display.
	/// </summary>
	internal class Form2 : System.Windows.Forms.Form
	{
		internal System.Windows.Forms.TabControl TabControl1;
		private System.Windows.Forms.TabPage tabPage1;
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.Label label1;
		internal System.Windows.Forms.ComboBox cmbTrace;
		private System.Windows.Forms.LinkLabel linkLabel1;
		internal System.Windows.Forms.Panel TraceColor;
		private System.Windows.Forms.Label label2;
		internal System.Windows.Forms.ComboBox cmbTraceStyle;
		private System.Windows.Forms.GroupBox groupBox2;
		private System.Windows.Forms.LinkLabel linkLabel2;
		internal System.Windows.Forms.Panel BackgroundColor;
		private System.Windows.Forms.LinkLabel linkLabel3;
		internal System.Windows.Forms.Panel GridLineColor;
		private System.Windows.Forms.Label label3;
		internal System.Windows.Forms.ComboBox cmbMajorStyle;
		private System.Windows.Forms.Label label4;
		internal System.Windows.Forms.ComboBox cmbMinorStyle;
		internal System.Windows.Forms.CheckBox chkMinor;
		private System.Windows.Forms.GroupBox groupBox3;
		private System.Windows.Forms.Label label5;
		internal System.Windows.Forms.ComboBox cmbCursorMode;
		private System.Windows.Forms.LinkLabel linkLabel4;
		internal System.Windows.Forms.Panel CursorColor;
		internal System.Windows.Forms.CheckBox chkCursorTrace;
		internal System.Windows.Forms.CheckBox chkShowCursors;
		internal System.Windows.Forms.CheckBox chkShowDelta;
		internal System.Windows.Forms.Button button1;
		private System.Windows.Forms.ColorDialog colorDialog1;
		/// <summary>
		/// Tab slot ii edits Graphs.Item[ii], and null slots are skipped. Graphs.Item must have at
		/// least five entries, because both loops index it by this array's length.
		/// </summary>
		internal ScopePageDisplay[] ScopeDisplays = new ScopePageDisplay[5];
		internal Scope.ChannelCollection Channels;
		internal Scope.TriggerType Trigger;
		/// <summary>
		/// Used only on closing, where its TimeBetweenUpdates sizes the ring buffers of traces that
		/// have no sweep interval.
		/// </summary>
		internal Scope.DataBuffer RawData;
		internal Scope.GraphCollection Graphs;
		/// <summary>
		/// One settings object for all displays; when it is null, both the show and close handlers
		/// return at once.
		/// </summary>
		internal Scope.DisplayPreferences DisplayPreference;
		/// <summary>
		/// The owning window, used on closing for DrawTraceKeys, CursorsOn and CursorToggle.
		/// </summary>
		private Form1 PForm;
		// The sixteen trace colours and styles being edited; they reach DisplayPreference on close.
		private Color[] traceColors = new Color[16];
		/// <summary>
		/// Style values are used directly as cmbTraceStyle indices, so their numbering must follow
		/// that combo's item order, from Solid through Dash Dot Dot.
		/// </summary>
		private Iocomp.Types.PlotPenStyle[] traceStyles = new Iocomp.Types.PlotPenStyle[16];
		// Option pages (ScopePageDisplay.options) per YAxisModes value: 0 General (scans per file
		// block), 1 Average, 2 Decimate, 3 RMS, 4 Filter, 5 Frequency Transform, 6 Window, 7 Spectral
		// Analysis. Scrolling displays also get 8, Strip Chart.
		private static readonly int[][] pages = { new int[0], new[] { 1 }, new[] { 2 }, new[] { 3 }, new[] { 0, 6 }, new[] { 0, 4 }, new[] { 0, 5, 6 }, new[] { 0, 6, 7 }, new int[0], new int[0], new int[0] };

		internal Form2(Form1 ParentForm)
		{
			PForm = ParentForm;
			InitializeComponent();
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Only tab 0 and the OK button are built here. Only TraceColor has a BackColorChanged
		/// handler, so the background, grid and cursor swatches are read just once, on closing.
		/// </summary>
		private void InitializeComponent()
		{
			this.TabControl1 = new System.Windows.Forms.TabControl();
			this.tabPage1 = new System.Windows.Forms.TabPage();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.label1 = new System.Windows.Forms.Label();
			this.cmbTrace = new System.Windows.Forms.ComboBox();
			this.linkLabel1 = new System.Windows.Forms.LinkLabel();
			this.TraceColor = new System.Windows.Forms.Panel();
			this.label2 = new System.Windows.Forms.Label();
			this.cmbTraceStyle = new System.Windows.Forms.ComboBox();
			this.groupBox2 = new System.Windows.Forms.GroupBox();
			this.linkLabel2 = new System.Windows.Forms.LinkLabel();
			this.BackgroundColor = new System.Windows.Forms.Panel();
			this.linkLabel3 = new System.Windows.Forms.LinkLabel();
			this.GridLineColor = new System.Windows.Forms.Panel();
			this.label3 = new System.Windows.Forms.Label();
			this.cmbMajorStyle = new System.Windows.Forms.ComboBox();
			this.label4 = new System.Windows.Forms.Label();
			this.cmbMinorStyle = new System.Windows.Forms.ComboBox();
			this.chkMinor = new System.Windows.Forms.CheckBox();
			this.groupBox3 = new System.Windows.Forms.GroupBox();
			this.label5 = new System.Windows.Forms.Label();
			this.cmbCursorMode = new System.Windows.Forms.ComboBox();
			this.linkLabel4 = new System.Windows.Forms.LinkLabel();
			this.CursorColor = new System.Windows.Forms.Panel();
			this.chkCursorTrace = new System.Windows.Forms.CheckBox();
			this.chkShowCursors = new System.Windows.Forms.CheckBox();
			this.chkShowDelta = new System.Windows.Forms.CheckBox();
			this.button1 = new System.Windows.Forms.Button();
			this.colorDialog1 = new System.Windows.Forms.ColorDialog();
			this.TabControl1.SuspendLayout();
			this.tabPage1.SuspendLayout();
			this.groupBox1.SuspendLayout();
			this.groupBox2.SuspendLayout();
			this.groupBox3.SuspendLayout();
			this.SuspendLayout();
			// 
			// TabControl1
			// 
			this.TabControl1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
			this.TabControl1.Controls.Add(this.tabPage1);
			this.TabControl1.Location = new System.Drawing.Point(0, 0);
			this.TabControl1.Name = "TabControl1";
			this.TabControl1.SelectedIndex = 0;
			this.TabControl1.Size = new System.Drawing.Size(560, 460);
			this.TabControl1.TabIndex = 0;
			// 
			// tabPage1
			// 
			this.tabPage1.Controls.Add(this.groupBox1);
			this.tabPage1.Controls.Add(this.groupBox2);
			this.tabPage1.Controls.Add(this.groupBox3);
			this.tabPage1.Location = new System.Drawing.Point(4, 22);
			this.tabPage1.Name = "tabPage1";
			this.tabPage1.Size = new System.Drawing.Size(552, 434);
			this.tabPage1.TabIndex = 0;
			this.tabPage1.Text = "Display Preferences";
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.Add(this.label1);
			this.groupBox1.Controls.Add(this.cmbTrace);
			this.groupBox1.Controls.Add(this.linkLabel1);
			this.groupBox1.Controls.Add(this.TraceColor);
			this.groupBox1.Controls.Add(this.label2);
			this.groupBox1.Controls.Add(this.cmbTraceStyle);
			this.groupBox1.Location = new System.Drawing.Point(8, 8);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(256, 120);
			this.groupBox1.TabIndex = 0;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "Traces";
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(16, 24);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(80, 16);
			this.label1.TabIndex = 0;
			this.label1.Text = "Trace";
			// 
			// cmbTrace
			// 
			this.cmbTrace.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbTrace.Items.AddRange(new object[] {
			"1", "2", "3", "4", "5", "6", "7", "8", "9", "10", "11", "12", "13", "14", "15", "16"});
			this.cmbTrace.Location = new System.Drawing.Point(104, 20);
			this.cmbTrace.Name = "cmbTrace";
			this.cmbTrace.Size = new System.Drawing.Size(64, 21);
			this.cmbTrace.TabIndex = 1;
			this.cmbTrace.SelectedIndexChanged += new System.EventHandler(this.cmbTrace_SelectedIndexChanged);
			// 
			// linkLabel1
			// 
			this.linkLabel1.Location = new System.Drawing.Point(16, 56);
			this.linkLabel1.Name = "linkLabel1";
			this.linkLabel1.Size = new System.Drawing.Size(80, 16);
			this.linkLabel1.TabIndex = 2;
			this.linkLabel1.TabStop = true;
			this.linkLabel1.Text = "Trace Color";
			this.linkLabel1.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabel_LinkClicked);
			// 
			// TraceColor
			// 
			this.TraceColor.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.TraceColor.Location = new System.Drawing.Point(104, 54);
			this.TraceColor.Name = "TraceColor";
			this.TraceColor.Size = new System.Drawing.Size(32, 16);
			this.TraceColor.TabIndex = 3;
			this.TraceColor.BackColorChanged += new System.EventHandler(this.TraceColor_BackColorChanged);
			// 
			// label2
			// 
			this.label2.Location = new System.Drawing.Point(16, 88);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(80, 16);
			this.label2.TabIndex = 4;
			this.label2.Text = "Trace Style";
			// 
			// cmbTraceStyle
			// 
			this.cmbTraceStyle.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbTraceStyle.Items.AddRange(new object[] {
			"Solid",
			"Dash",
			"Dot",
			"Dash Dot",
			"Dash Dot Dot"});
			this.cmbTraceStyle.Location = new System.Drawing.Point(104, 84);
			this.cmbTraceStyle.Name = "cmbTraceStyle";
			this.cmbTraceStyle.Size = new System.Drawing.Size(136, 21);
			this.cmbTraceStyle.TabIndex = 5;
			this.cmbTraceStyle.SelectedIndexChanged += new System.EventHandler(this.cmbTraceStyle_SelectedIndexChanged);
			// 
			// groupBox2
			// 
			this.groupBox2.Controls.Add(this.linkLabel2);
			this.groupBox2.Controls.Add(this.BackgroundColor);
			this.groupBox2.Controls.Add(this.linkLabel3);
			this.groupBox2.Controls.Add(this.GridLineColor);
			this.groupBox2.Controls.Add(this.label3);
			this.groupBox2.Controls.Add(this.cmbMajorStyle);
			this.groupBox2.Controls.Add(this.label4);
			this.groupBox2.Controls.Add(this.cmbMinorStyle);
			this.groupBox2.Controls.Add(this.chkMinor);
			this.groupBox2.Location = new System.Drawing.Point(280, 8);
			this.groupBox2.Name = "groupBox2";
			this.groupBox2.Size = new System.Drawing.Size(264, 176);
			this.groupBox2.TabIndex = 1;
			this.groupBox2.TabStop = false;
			this.groupBox2.Text = "Graph";
			// 
			// linkLabel2
			// 
			this.linkLabel2.Location = new System.Drawing.Point(16, 24);
			this.linkLabel2.Name = "linkLabel2";
			this.linkLabel2.Size = new System.Drawing.Size(104, 16);
			this.linkLabel2.TabIndex = 0;
			this.linkLabel2.TabStop = true;
			this.linkLabel2.Text = "Background Color";
			this.linkLabel2.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabel_LinkClicked);
			// 
			// BackgroundColor
			// 
			this.BackgroundColor.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.BackgroundColor.Location = new System.Drawing.Point(128, 22);
			this.BackgroundColor.Name = "BackgroundColor";
			this.BackgroundColor.Size = new System.Drawing.Size(32, 16);
			this.BackgroundColor.TabIndex = 1;
			// 
			// linkLabel3
			// 
			this.linkLabel3.Location = new System.Drawing.Point(16, 52);
			this.linkLabel3.Name = "linkLabel3";
			this.linkLabel3.Size = new System.Drawing.Size(104, 16);
			this.linkLabel3.TabIndex = 2;
			this.linkLabel3.TabStop = true;
			this.linkLabel3.Text = "Grid Line Color";
			this.linkLabel3.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabel_LinkClicked);
			// 
			// GridLineColor
			// 
			this.GridLineColor.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.GridLineColor.Location = new System.Drawing.Point(128, 50);
			this.GridLineColor.Name = "GridLineColor";
			this.GridLineColor.Size = new System.Drawing.Size(32, 16);
			this.GridLineColor.TabIndex = 3;
			// 
			// label3
			// 
			this.label3.Location = new System.Drawing.Point(16, 84);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(104, 16);
			this.label3.TabIndex = 4;
			this.label3.Text = "Major Grid Lines";
			// 
			// cmbMajorStyle
			// 
			this.cmbMajorStyle.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbMajorStyle.Items.AddRange(new object[] {
			"Solid",
			"Dots",
			"Dashes",
			"Dash Dot",
			"Dash Dot Dot"});
			this.cmbMajorStyle.Location = new System.Drawing.Point(128, 80);
			this.cmbMajorStyle.Name = "cmbMajorStyle";
			this.cmbMajorStyle.Size = new System.Drawing.Size(120, 21);
			this.cmbMajorStyle.TabIndex = 5;
			// 
			// label4
			// 
			this.label4.Location = new System.Drawing.Point(16, 116);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(104, 16);
			this.label4.TabIndex = 6;
			this.label4.Text = "Minor Grid Lines";
			// 
			// cmbMinorStyle
			// 
			this.cmbMinorStyle.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbMinorStyle.Items.AddRange(new object[] {
			"Solid",
			"Dots",
			"Dashes",
			"Dash Dot",
			"Dash Dot Dot"});
			this.cmbMinorStyle.Location = new System.Drawing.Point(128, 112);
			this.cmbMinorStyle.Name = "cmbMinorStyle";
			this.cmbMinorStyle.Size = new System.Drawing.Size(120, 21);
			this.cmbMinorStyle.TabIndex = 7;
			// 
			// chkMinor
			// 
			this.chkMinor.Location = new System.Drawing.Point(16, 144);
			this.chkMinor.Name = "chkMinor";
			this.chkMinor.Size = new System.Drawing.Size(232, 24);
			this.chkMinor.TabIndex = 8;
			this.chkMinor.Text = "Show Minor Grid Lines";
			// 
			// groupBox3
			// 
			this.groupBox3.Controls.Add(this.label5);
			this.groupBox3.Controls.Add(this.cmbCursorMode);
			this.groupBox3.Controls.Add(this.linkLabel4);
			this.groupBox3.Controls.Add(this.CursorColor);
			this.groupBox3.Controls.Add(this.chkCursorTrace);
			this.groupBox3.Controls.Add(this.chkShowCursors);
			this.groupBox3.Controls.Add(this.chkShowDelta);
			this.groupBox3.Location = new System.Drawing.Point(8, 136);
			this.groupBox3.Name = "groupBox3";
			this.groupBox3.Size = new System.Drawing.Size(256, 176);
			this.groupBox3.TabIndex = 2;
			this.groupBox3.TabStop = false;
			this.groupBox3.Text = "Cursors";
			// 
			// label5
			// 
			this.label5.Location = new System.Drawing.Point(16, 24);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(80, 16);
			this.label5.TabIndex = 0;
			this.label5.Text = "Cursor Mode";
			// 
			// cmbCursorMode
			// 
			this.cmbCursorMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbCursorMode.Items.AddRange(new object[] {
			"Single Cursor",
			"Dual Cursor"});
			this.cmbCursorMode.Location = new System.Drawing.Point(104, 20);
			this.cmbCursorMode.Name = "cmbCursorMode";
			this.cmbCursorMode.Size = new System.Drawing.Size(136, 21);
			this.cmbCursorMode.TabIndex = 1;
			// 
			// linkLabel4
			// 
			this.linkLabel4.Location = new System.Drawing.Point(16, 56);
			this.linkLabel4.Name = "linkLabel4";
			this.linkLabel4.Size = new System.Drawing.Size(80, 16);
			this.linkLabel4.TabIndex = 2;
			this.linkLabel4.TabStop = true;
			this.linkLabel4.Text = "Cursor Color";
			this.linkLabel4.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabel_LinkClicked);
			// 
			// CursorColor
			// 
			this.CursorColor.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.CursorColor.Location = new System.Drawing.Point(104, 54);
			this.CursorColor.Name = "CursorColor";
			this.CursorColor.Size = new System.Drawing.Size(32, 16);
			this.CursorColor.TabIndex = 3;
			// 
			// chkCursorTrace
			// 
			this.chkCursorTrace.Location = new System.Drawing.Point(16, 80);
			this.chkCursorTrace.Name = "chkCursorTrace";
			this.chkCursorTrace.Size = new System.Drawing.Size(232, 24);
			this.chkCursorTrace.TabIndex = 4;
			this.chkCursorTrace.Text = "Cursor Takes the Color of Its Trace";
			// 
			// chkShowCursors
			// 
			this.chkShowCursors.Location = new System.Drawing.Point(16, 112);
			this.chkShowCursors.Name = "chkShowCursors";
			this.chkShowCursors.Size = new System.Drawing.Size(232, 24);
			this.chkShowCursors.TabIndex = 5;
			this.chkShowCursors.Text = "Show Cursors";
			// 
			// chkShowDelta
			// 
			this.chkShowDelta.Location = new System.Drawing.Point(16, 144);
			this.chkShowDelta.Name = "chkShowDelta";
			this.chkShowDelta.Size = new System.Drawing.Size(232, 24);
			this.chkShowDelta.TabIndex = 6;
			this.chkShowDelta.Text = "Show Delta Between Cursors";
			// 
			// button1
			// 
			this.button1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.button1.Location = new System.Drawing.Point(477, 466);
			this.button1.Name = "button1";
			this.button1.Size = new System.Drawing.Size(75, 23);
			this.button1.TabIndex = 1;
			this.button1.Text = "OK";
			this.button1.Click += new System.EventHandler(this.button1_Click);
			// 
			// Form2
			// 
			this.ClientSize = new System.Drawing.Size(560, 497);
			this.Controls.Add(this.TabControl1);
			this.Controls.Add(this.button1);
			this.Name = "Form2";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Options";
			this.Closing += new System.ComponentModel.CancelEventHandler(this.Form2_Closing);
			this.VisibleChanged += new System.EventHandler(this.Form2_VisibleChanged);
			this.TabControl1.ResumeLayout(false);
			this.tabPage1.ResumeLayout(false);
			this.groupBox1.ResumeLayout(false);
			this.groupBox2.ResumeLayout(false);
			this.groupBox3.ResumeLayout(false);
			this.ResumeLayout(false);
		}
		#endregion

		/// <summary>
		/// All saving happens in Form2_Closing, so OK and the window's close box both keep the
		/// changes.
		/// </summary>
		private void button1_Click(object sender, System.EventArgs e)
		{
			Close();
		}

		/// <summary>
		/// Setting the swatch and the style combo raises their own handlers, which write the same
		/// values back into the arrays. Switching traces therefore changes nothing that is stored.
		/// </summary>
		private void cmbTrace_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			TraceColor.BackColor = traceColors[cmbTrace.SelectedIndex];
			cmbTraceStyle.SelectedIndex = (int)traceStyles[cmbTrace.SelectedIndex];
		}

		/// <summary>
		/// Writes into the slot of the trace selected in cmbTrace, so a style edit affects only
		/// that trace until another trace is chosen.
		/// </summary>
		private void cmbTraceStyle_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			traceStyles[cmbTrace.SelectedIndex] = (Iocomp.Types.PlotPenStyle)cmbTraceStyle.SelectedIndex;
		}

		/// <summary>
		/// The guard skips storing when cmbTrace has no selection yet, since an index of -1 has no
		/// slot in traceColors.
		/// </summary>
		private void TraceColor_BackColorChanged(object sender, System.EventArgs e)
		{
			if (cmbTrace.SelectedIndex >= 0)
				traceColors[cmbTrace.SelectedIndex] = TraceColor.BackColor;
		}

		/// <summary>
		/// One ColorDialog serves the four colour links, seeded with the link's swatch so Cancel
		/// keeps it.
		/// </summary>
		private void linkLabel_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
		{
			// Any sender other than the first three links falls through to the cursor swatch.
			Panel swatch = sender == linkLabel1 ? TraceColor : sender == linkLabel2 ? BackgroundColor : sender == linkLabel3 ? GridLineColor : CursorColor;
			colorDialog1.Color = swatch.BackColor;
			if (colorDialog1.ShowDialog() == DialogResult.OK)
			{
				// For the trace swatch, this raises TraceColor_BackColorChanged, which stores the
				// colour for the selected trace. The other swatches are only read on closing.
				swatch.BackColor = colorDialog1.Color;
			}
		}

		/// <summary>
		/// Shows the current settings each time the dialog opens (the caller sets
		/// DisplayPreference and Graphs first).
		/// </summary>
		private void Form2_VisibleChanged(object sender, System.EventArgs e)
		{
			// VisibleChanged also fires on hiding, when nothing must be reloaded.
			if (!Visible || DisplayPreference == null)
				return;
			Scope.DisplayPreferences p = DisplayPreference;
			// CopyTo into the 16-slot arrays throws if DisplayPreference holds more than 16
			// entries. On closing, the reverse copy needs at least 16, so both arrays must hold
			// exactly 16.
			p.TraceColors.CopyTo(traceColors, 0);
			p.TraceStyles.CopyTo(traceStyles, 0);
			cmbTrace.SelectedIndex = 0;
			// Called directly because setting SelectedIndex to 0 when it is already 0 raises no
			// event. On a second opening, that would leave the swatch and style from the previous
			// session.
			cmbTrace_SelectedIndexChanged(this, System.EventArgs.Empty);
			BackgroundColor.BackColor = p.BackgroundColor;
			GridLineColor.BackColor = p.GridLineColor;
			CursorColor.BackColor = p.CursorColor;
			// Enum values become combo indices directly, so each must lie within its combo's
			// items, or ComboBox throws ArgumentOutOfRangeException.
			cmbMajorStyle.SelectedIndex = (int)p.MajorGridlineStyle;
			cmbMinorStyle.SelectedIndex = (int)p.MinorGridlineStyle;
			chkMinor.Checked = p.UseGridLinesMinor;
			cmbCursorMode.SelectedIndex = (int)p.CursorMode;
			chkCursorTrace.Checked = p.CursorasTrace;
			chkShowCursors.Checked = p.ShowCursors;
			chkShowDelta.Checked = p.ShowDelta;
			for (int ii = 0; ii < ScopeDisplays.Length; ii++)
			{
				// A slot is shown only when it has both a tab and a graph.
				if (ScopeDisplays[ii] != null && Graphs.Item[ii] != null)
					ShowDisplay(ScopeDisplays[ii], Graphs.Item[ii]);
			}
		}

		/// <summary>
		/// Puts the option pages of the display's type on its tab and fills them. Text boxes are
		/// filled before the combo boxes and check boxes, whose handlers check those texts.
		/// </summary>
		private void ShowDisplay(ScopePageDisplay s, Scope.Graph g)
		{
			Scope.DataProcessing p = g.Processing;
			// The option pages are shared objects from s.options, so they are cleared and re-added
			// on every opening. For example, Y mode 6 gives pages 0, 5 and 6, and a non-block
			// display adds page 8.
			s.TabControl2.TabPages.Clear();
			// The mode value indexes pages directly, so it must be below that table's eleven
			// entries.
			foreach (int i in pages[(int)g.Axes.Y.Mode])
				s.TabControl2.TabPages.Add(s.options[i]);
			if (g.Component.Type != Scope.ScopeModes.BlockUpdate)
				s.TabControl2.TabPages.Add(s.options[8]);
			s.txtYMin1.Text = g.Axes.Y.Minimum.ToString();
			s.txtYMax1.Text = g.Axes.Y.Maximum.ToString();
			s.chkAutoScale1.Checked = g.Axes.Y.AutoScale;
			// The title is the plot's label, drawn in the plot's fore colour.
			s.TitleTxt.Text = g.Component.WaveformGraph1.Labels[0].Text;
			s.ShowTitle.Checked = g.Component.WaveformGraph1.Labels[0].Visible;
			s.TitleColor.BackColor = g.Component.WaveformGraph1.ForeColor;
			s.UpLimValtxt.Text = p.Limits.UpperLim.ToString();
			s.LowLimValtxt.Text = p.Limits.LowerLim.ToString();
			s.LimitHighChk.Checked = p.Limits.UseUpper;
			s.LowerLimitChk.Checked = p.Limits.UseLower;
			s.textBox3.Text = p.blocksize.ToString();
			s.txtAverage1.Text = p.Averaging.DataPointsToAverage.ToString();
			s.UseDaqAvg.Checked = p.Averaging.HostAvg;
			s.txtDecimate1.Text = p.Decimation.DecimateInterval.ToString();
			s.txtRMS1.Text = p.RMS.DataPointsToRMS.ToString();
			s.Var1txt.Text = p.Filter.var1.ToString();
			s.Var2txt.Text = p.Filter.var2.ToString();
			s.Var3txt.Text = p.Filter.var3.ToString();
			s.LowStoptxt.Text = p.Filter.Lowerstopfreq.ToString();
			s.UpStoptxt.Text = p.Filter.Upperstopfreq.ToString();
			s.WindowType.SelectedIndex = (int)p.Filter.Window.windowtype;
			s.cmbFilterType1.SelectedIndex = (int)p.Filter.Pass;
			s.cmbFilterMethod1.SelectedIndex = (int)p.Filter.Filter;
			// Toggled twice so the handler sets the block size's visibility on the first opening
			// too; Fast Hartley then forces a power of 2.
			s.Power2chk.Checked = !p.FFT.power2;
			s.Power2chk.Checked = p.FFT.power2;
			s.ComboBox2.SelectedIndex = (int)p.FFT.Type;
			// IndexOf gives -1 when the stored size is not one of the listed items, which leaves
			// the combo with no selection.
			s.cmbFFTSize1.SelectedIndex = s.cmbFFTSize1.Items.IndexOf(p.FFT.DataPoints.ToString());
			s.radioButton1.Checked = p.FFT.end;
			s.radioButton2.Checked = !p.FFT.end;
			// Every control under UseRealChk's parent is cast to RadioButton, so that container
			// must hold only radio buttons. UseRealChk is ticked when userealvals is true, and its
			// siblings are ticked otherwise.
			foreach (RadioButton r in s.UseRealChk.Parent.Controls)
				r.Checked = (r == s.UseRealChk) == p.FFT.userealvals;
			s.UseWindowchk.Checked = p.FFT.usewindow;
			// The window list is rebuilt for scaled or unscaled windows (toggled twice, as above),
			// keeping a valid selection, before the stored window is selected.
			s.ExtraTxt.Text = p.Window.ExtraParam.ToString();
			s.WindowFunc.SelectedIndex = 0;
			s.Scaledcheck.Checked = !p.Window.Scaled;
			s.Scaledcheck.Checked = p.Window.Scaled;
			// Min clamps a stored index that lies beyond the rebuilt list: with 8 items, a stored
			// 10 selects index 7.
			s.WindowFunc.SelectedIndex = Math.Min(p.Window.windowtype, s.WindowFunc.Items.Count - 1);
			s.Harmnum.Text = p.PowerSpectrum.numHarmonics.ToString();
			s.WrapChk.Checked = p.PowerSpectrum.unWrap;
			s.ScalingCombo.SelectedIndex = (int)p.PowerSpectrum.Scaling;
			s.UnitsCombo.SelectedIndex = (int)p.PowerSpectrum.Units;
			// Only whether a window is used is shown here; which window it is gets taken from the
			// Window page on closing.
			s.usepowerwindow.Checked = p.PowerSpectrum.PowerWindow != NationalInstruments.Analysis.SpectralMeasurements.WindowType.None;
			s.SpecCombo.SelectedIndex = (int)p.PowerSpectrum.Type;
			s.textBox1.Text = p.StripChart.displayseconds.ToString();
			s.textBox2.Text = p.StripChart.historysize.ToString();
			s.checkBox1.Checked = p.StripChart.useacqsettings;
		}

		/// <summary>
		/// Writes the dialog back into the settings, then redraws every display with them. Runs
		/// before the window's own OptionsClosed.
		/// </summary>
		private void Form2_Closing(object sender, System.ComponentModel.CancelEventArgs e)
		{
			// The same null guard as when showing, so nothing is written when no settings were
			// given.
			if (DisplayPreference == null)
				return;
			// Moving the focus runs the LostFocus checks of the box last edited.
			TabControl1.Focus();
			Scope.DisplayPreferences p = DisplayPreference;
			traceColors.CopyTo(p.TraceColors, 0);
			traceStyles.CopyTo(p.TraceStyles, 0);
			p.BackgroundColor = BackgroundColor.BackColor;
			p.GridLineColor = GridLineColor.BackColor;
			p.CursorColor = CursorColor.BackColor;
			PForm.DrawTraceKeys();
			p.MajorGridlineStyle = (Scope.GridlineStyles)cmbMajorStyle.SelectedIndex;
			p.MinorGridlineStyle = (Scope.GridlineStyles)cmbMinorStyle.SelectedIndex;
			p.UseGridLinesMinor = chkMinor.Checked;
			p.CursorMode = (Scope.CursorModes)cmbCursorMode.SelectedIndex;
			p.CursorasTrace = chkCursorTrace.Checked;
			p.ShowDelta = chkShowDelta.Checked;
			for (int ii = 0; ii < ScopeDisplays.Length; ii++)
			{
				if (ScopeDisplays[ii] != null && Graphs.Item[ii] != null)
					KeepDisplay(ScopeDisplays[ii], Graphs.Item[ii]);
			}
			// The toggle flips CursorsOn, so starting from the opposite leaves ShowCursors as
			// ticked and shows cursors, cursor mode and delta on every display.
			PForm.CursorsOn = !chkShowCursors.Checked;
			PForm.CursorToggle();
			// Every non-null graph is refreshed, including any that had no tab in ScopeDisplays.
			for (int ii = 0; ii < Graphs.Item.Length; ii++)
			{
				if (Graphs.Item[ii] != null)
					Graphs.Item[ii].Component.OptionsChanged();
			}
		}

		/// <summary>
		/// A box left empty or unparsable keeps the old value; counts must also be positive.
		/// </summary>
		private static double Number(string text, double old)
		{
			// Parsing uses the current culture, so a decimal separator other than the culture's
			// own fails and keeps the old value, as an empty box also does.
			double value;
			return double.TryParse(text, out value) ? value : old;
		}

		/// <summary>
		/// Rejects zero and negatives as well: "0" or "-3" keep old, "12" gives 12, and "1.5" fails
		/// int parsing and keeps old.
		/// </summary>
		private static int Count(string text, int old)
		{
			int value;
			return int.TryParse(text, out value) && value > 0 ? value : old;
		}

		/// <summary>
		/// Mirrors ShowDisplay, reading each control back into the graph's settings through Number
		/// and Count, so boxes that cannot be parsed leave the stored values as they were.
		/// </summary>
		private void KeepDisplay(ScopePageDisplay s, Scope.Graph g)
		{
			Scope.DataProcessing p = g.Processing;
			Iocomp.Instrumentation.Plotting.Plot plot = g.Component.WaveformGraph1;
			// Set before the range call and the check below, both of which read it.
			g.Axes.Y.AutoScale = s.chkAutoScale1.Checked;
			// ChangeRangeY refuses a minimum that is not below the maximum. A manual scale is
			// shown at once; auto-scaling fits the next capture.
			g.Component.ChangeRangeY(Number(s.txtYMin1.Text, g.Axes.Y.Minimum), Number(s.txtYMax1.Text, g.Axes.Y.Maximum));
			// Uses the axis values as they stand after ChangeRangeY, so a refused range redraws
			// the previous one. For example, min 0 and max 10 give Min 0 and Span 10.
			if (!g.Axes.Y.AutoScale)
			{
				plot.YAxes[0].Min = g.Axes.Y.Minimum;
				plot.YAxes[0].Span = g.Axes.Y.Maximum - g.Axes.Y.Minimum;
			}
			plot.Labels[0].Text = s.TitleTxt.Text;
			plot.Labels[0].Visible = s.ShowTitle.Checked;
			plot.ForeColor = s.TitleColor.BackColor;
			p.Limits.UpperLim = Number(s.UpLimValtxt.Text, p.Limits.UpperLim);
			p.Limits.LowerLim = Number(s.LowLimValtxt.Text, p.Limits.LowerLim);
			p.Limits.UseUpper = s.LimitHighChk.Checked;
			p.Limits.UseLower = s.LowerLimitChk.Checked;
			p.blocksize = Count(s.textBox3.Text, p.blocksize);
			p.Averaging.DataPointsToAverage = Count(s.txtAverage1.Text, p.Averaging.DataPointsToAverage);
			p.Averaging.HostAvg = s.UseDaqAvg.Checked;
			p.Decimation.DecimateInterval = Count(s.txtDecimate1.Text, p.Decimation.DecimateInterval);
			p.RMS.DataPointsToRMS = Count(s.txtRMS1.Text, p.RMS.DataPointsToRMS);
			p.Filter.Filter = (Scope.FilterTypes)s.cmbFilterMethod1.SelectedIndex;
			p.Filter.Pass = (Scope.PassTypes)s.cmbFilterType1.SelectedIndex;
			p.Filter.var1 = Number(s.Var1txt.Text, p.Filter.var1);
			p.Filter.var2 = Number(s.Var2txt.Text, p.Filter.var2);
			p.Filter.var3 = Number(s.Var3txt.Text, p.Filter.var3);
			p.Filter.Lowerstopfreq = Number(s.LowStoptxt.Text, p.Filter.Lowerstopfreq);
			p.Filter.Upperstopfreq = Number(s.UpStoptxt.Text, p.Filter.Upperstopfreq);
			p.Filter.Window.windowtype = (NationalInstruments.Analysis.Dsp.Filters.FirWindow)s.WindowType.SelectedIndex;
			p.FFT.Type = (Scope.TransType)s.ComboBox2.SelectedIndex;
			p.FFT.power2 = s.Power2chk.Checked;
			// The FFT size is parsed from the combo's text; a blank or non-positive size keeps the
			// stored one.
			p.FFT.DataPoints = Count(s.cmbFFTSize1.Text, p.FFT.DataPoints);
			p.FFT.end = s.radioButton1.Checked;
			// Only UseRealChk is read; its sibling radio buttons carry no separate setting.
			p.FFT.userealvals = s.UseRealChk.Checked;
			p.FFT.usewindow = s.UseWindowchk.Checked;
			p.Window.Scaled = s.Scaledcheck.Checked;
			// The raw list index is stored, and it is what the PowerWindow mapping below adds 1
			// to.
			p.Window.windowtype = s.WindowFunc.SelectedIndex;
			p.Window.ExtraParam = Number(s.ExtraTxt.Text, p.Window.ExtraParam);
			p.PowerSpectrum.Type = (Scope.SpecType)s.SpecCombo.SelectedIndex;
			p.PowerSpectrum.Scaling = (NationalInstruments.Analysis.SpectralMeasurements.SpectrumScaling)s.ScalingCombo.SelectedIndex;
			p.PowerSpectrum.Units = (NationalInstruments.Analysis.SpectralMeasurements.SpectrumUnits)s.UnitsCombo.SelectedIndex;
			p.PowerSpectrum.unWrap = s.WrapChk.Checked;
			p.PowerSpectrum.numHarmonics = Count(s.Harmnum.Text, p.PowerSpectrum.numHarmonics);
			// The spectrum's window is the Window page's, whose scaled list is WindowType less
			// None (WindowType = list index + 1).
			p.PowerSpectrum.PowerWindow = s.usepowerwindow.Checked ? (NationalInstruments.Analysis.SpectralMeasurements.WindowType)(p.Window.windowtype + 1) : NationalInstruments.Analysis.SpectralMeasurements.WindowType.None;
			p.StripChart.useacqsettings = s.checkBox1.Checked;
			// A scrolling display given other seconds shows that many from now on (as its Auto-Scale
			// X-Axis button does) and keeps the new history on its traces, sized as when they were
			// put on it.
			double seconds = Number(s.textBox1.Text, p.StripChart.displayseconds);
			double history = Number(s.textBox2.Text, p.StripChart.historysize);
			// The parsed values are compared against the ones still stored, which are overwritten
			// only at the end. Storing them first would make every comparison equal, and nothing
			// would ever be resized.
			if (g.Component.Type == Scope.ScopeModes.ScrollingUpdate && seconds != p.StripChart.displayseconds)
				plot.XAxes[0].Span = seconds;
			if (g.Component.Type != Scope.ScopeModes.BlockUpdate && history != p.StripChart.historysize)
			{
				foreach (Iocomp.Classes.PlotChannelBase c in plot.Channels)
				{
					Iocomp.Classes.PlotChannelSweepInterval sweep = c as Iocomp.Classes.PlotChannelSweepInterval;
					// The counts come from truncating division. Sixty seconds of history at a
					// SweepXInterval of 0.5 gives 120 sweeps, and 10 at 0.3 gives 33. Without a
					// sweep, 60 seconds at a TimeBetweenUpdates of 0.1 gives 600 points.
					if (sweep != null)
						sweep.SweepCount = (int)(history / sweep.SweepXInterval);
					else
						c.RingBufferCount = (int)(history / RawData.TimeBetweenUpdates);
				}
			}
			// Stored last, so the comparisons above saw the old values.
			p.StripChart.displayseconds = seconds;
			p.StripChart.historysize = history;
		}
	}
}
