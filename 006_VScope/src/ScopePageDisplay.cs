/*
 * A settings tab for one scope graph. It builds the title, scale, limit and nested data-processing
 * controls, then keeps their values consistent through event handlers. The constructor attaches
 * the tab to a parent TabControl and reads a graph number from the tab name. It then moves every
 * page of the nested TabControl2 into the options array, so a page shows only once it is added
 * back, which Scaledcheck_CheckedChanged tests with options[7]. Key-press handlers save a box's
 * text into the shared charpressed field, and TextChanged handlers restore it when new text fails
 * to parse. LostFocus handlers clamp paired values so one stays 0.1 or 0.01 from the other.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Runtime.InteropServices;

namespace VScope
{
	/// <summary>
	/// Specialized tab for storing display parameters
	/// </summary>
	///
	[
	    Guid("DF94F4A1-3A29-4bc6-8034-84766B08FAEF")
	]
	internal class ScopePageDisplay : TabPage
	{
		/// <summary>
		/// Every page of TabControl2 in designer order: 0 General, 1 Average, 2 Decimate, 3 RMS, 4
		/// Filter, 5 Frequency Transform, 6 Window, 7 Spectral Analysis, 8 Strip Chart. These
		/// indexes stay fixed even though TabControl2 itself starts empty.
		/// </summary>
		internal TabPage[] options;
		internal System.Windows.Forms.GroupBox GroupBox5;
		internal System.Windows.Forms.TabControl TabControl2;
		internal System.Windows.Forms.TabPage TabPage16;
		internal System.Windows.Forms.TabPage TabPage9;
		internal System.Windows.Forms.Label Label27;
		internal System.Windows.Forms.TextBox txtAverage1;
		internal System.Windows.Forms.Label Label26;
		internal System.Windows.Forms.TabPage TabPage10;
		internal System.Windows.Forms.Label Label31;
		internal System.Windows.Forms.TextBox txtDecimate1;
		internal System.Windows.Forms.Label Label30;
		internal System.Windows.Forms.TabPage TabPage11;
		internal System.Windows.Forms.Label Label36;
		internal System.Windows.Forms.TextBox txtRMS1;
		internal System.Windows.Forms.Label Label35;
		internal System.Windows.Forms.TabPage TabPage12;
		internal System.Windows.Forms.Label Label47;
		internal System.Windows.Forms.ComboBox cmbFilterType1;
		internal System.Windows.Forms.ComboBox cmbFilterMethod1;
		internal System.Windows.Forms.Label Label46;
		internal System.Windows.Forms.TabPage TabPage13;
		internal System.Windows.Forms.ComboBox ComboBox2;
		internal System.Windows.Forms.Label Label53;
		internal System.Windows.Forms.Label Label43;
		internal System.Windows.Forms.ComboBox cmbFFTSize1;
		internal System.Windows.Forms.Label Label42;
		internal System.Windows.Forms.TabPage TabPage14;
		internal System.Windows.Forms.Label Label52;
		internal System.Windows.Forms.TabPage TabPage15;
		internal System.Windows.Forms.Label Label18;
		internal System.Windows.Forms.GroupBox GroupBox11;
		internal System.Windows.Forms.TextBox txtYMax1;
		internal System.Windows.Forms.TextBox txtYMin1;
		internal System.Windows.Forms.Label Label17;
		internal System.Windows.Forms.Label Label16;
		internal System.Windows.Forms.CheckBox chkAutoScale1;
		/// <summary>
		/// Graph number the constructor parses from the tab name.
		/// </summary>
		internal int graph;
		private TabPage tabPage1;
		internal CheckBox checkBox1;
		internal TextBox textBox1;
		internal GroupBox groupBox1;
		internal Label label1;
		internal GroupBox groupBox2;
		internal TextBox textBox2;
		internal Label label2;
		/// <summary>
		/// Text of a box as it stood at the last KeyPress. It is shared by every box wired to
		/// txtYMax1_KeyPress, and the TextChanged validators write it back to reject an edit.
		/// </summary>
		private string charpressed="";
		private VScope.Scope.ScopeModes chart;
		internal System.Windows.Forms.CheckBox UseDaqAvg;
		internal System.Windows.Forms.TextBox UpStoptxt;
		internal System.Windows.Forms.TextBox LowStoptxt;
		internal System.Windows.Forms.TextBox Var1txt;
		internal System.Windows.Forms.TextBox Var2txt;
		internal System.Windows.Forms.TextBox Var3txt;
		internal System.Windows.Forms.Label Var1lbl;
		internal System.Windows.Forms.Label Var2lbl;
		internal System.Windows.Forms.Label Var3lbl;
		internal System.Windows.Forms.Label LowStoplbl;
		internal System.Windows.Forms.Label UpStoplbl;
		internal System.Windows.Forms.ComboBox WindowType;
		internal System.Windows.Forms.ComboBox WindowFunc;
		internal System.Windows.Forms.CheckBox Scaledcheck;
		internal System.Windows.Forms.TextBox ExtraTxt;
		private System.Windows.Forms.Label ExtraLbl;
		internal System.Windows.Forms.CheckBox Power2chk;
		internal System.Windows.Forms.RadioButton radioButton1;
		internal System.Windows.Forms.RadioButton radioButton2;
		private Label label3;
		internal CheckBox UseWindowchk;
		internal CheckBox ShowTitle;
		internal GroupBox groupBox3;
		private GroupBox groupBox4;
		internal TextBox TitleTxt;
		private Label label4;
		private LinkLabel linkLabel1;
		internal Panel TitleColor;
		private ColorDialog colorDialog1;
		internal GroupBox LimitBox;
		internal CheckBox LimitHighChk;
		private Label label5;
		internal TextBox UpLimValtxt;
		internal TextBox LowLimValtxt;
		private Label label6;
		internal CheckBox LowerLimitChk;
		internal Panel LimitColor;
		private LinkLabel linkLabel2;
		internal CheckBox ShowLimitsChk;
		private Label Paramlbl;
		internal TextBox Harmnum;
		internal CheckBox WrapChk;
		internal ComboBox SpecCombo;
		internal CheckBox usepowerwindow;
		internal ComboBox ScalingCombo;
		internal ComboBox UnitsCombo;
		private Label label7;
		private Label label8;
		internal RadioButton UseRealChk;
		private RadioButton radioButton4;
		private Panel panel1;
		private GroupBox groupBox6;
		private GroupBox groupBox7;
		internal ComboBox comboBox1;
		internal ComboBox comboBox3;
		internal GroupBox groupBox8;
		internal GroupBox groupBox9;
		internal TextBox textBox3;
		private Label label9;
		/// <summary>
		/// InitializeComponent never assigns this, so Dispose finds it null unless other code sets
		/// it.
		/// </summary>
		private System.ComponentModel.Container components = null;

		/// <summary>
		/// Name is both the tab caption and the source of graph; overlord receives this page as a
		/// child.
		/// </summary>
		internal ScopePageDisplay(string Name, TabControl overlord, Scope.ScopeModes chart)
		{
			// This call is required by the Windows Form Designer.
			InitializeComponent();
			overlord.Controls.Add(this);
			this.Text=Name;
			// Parses everything from index 8 onward as an integer. A name of 8 characters or
			// fewer, or one with a non-numeric tail, throws during construction.
			graph=int.Parse(Name.Substring(8));
			// Remove the extra pages we don't need
			options=new TabPage[TabControl2.TabPages.Count];
			for(int i=0;i<options.Length;i++)
			{
				options[i]=TabControl2.TabPages[i];
			}
			TabControl2.TabPages.Clear();
			
			this.chart=chart;
			// The five filter-parameter boxes get their LostFocus clamps here. The same handlers
			// also run from cmbFilterMethod1_SelectionChangeCommitted whenever the filter method
			// or pass type changes.
			this.UpStoptxt.LostFocus+=new EventHandler(UpStoptxt_LostFocus);
			this.LowStoptxt.LostFocus+=new EventHandler(LowStoptxt_LostFocus);
			this.Var2txt.LostFocus+=new EventHandler(Var2txt_LostFocus);
			this.Var3txt.LostFocus+=new EventHandler(Var3txt_LostFocus);
			this.Var1txt.LostFocus+=new EventHandler(Var1txt_LostFocus);
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// The designer container is disposed only on explicit disposal; base.Dispose runs in
			// both cases.
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.GroupBox5 = new System.Windows.Forms.GroupBox();
            this.TabControl2 = new System.Windows.Forms.TabControl();
            this.TabPage16 = new System.Windows.Forms.TabPage();
            this.groupBox9 = new System.Windows.Forms.GroupBox();
            this.textBox3 = new System.Windows.Forms.TextBox();
            this.groupBox8 = new System.Windows.Forms.GroupBox();
            this.groupBox6 = new System.Windows.Forms.GroupBox();
            this.comboBox3 = new System.Windows.Forms.ComboBox();
            this.groupBox7 = new System.Windows.Forms.GroupBox();
            this.comboBox1 = new System.Windows.Forms.ComboBox();
            this.TabPage9 = new System.Windows.Forms.TabPage();
            this.UseDaqAvg = new System.Windows.Forms.CheckBox();
            this.Label27 = new System.Windows.Forms.Label();
            this.txtAverage1 = new System.Windows.Forms.TextBox();
            this.Label26 = new System.Windows.Forms.Label();
            this.TabPage10 = new System.Windows.Forms.TabPage();
            this.Label31 = new System.Windows.Forms.Label();
            this.txtDecimate1 = new System.Windows.Forms.TextBox();
            this.Label30 = new System.Windows.Forms.Label();
            this.TabPage11 = new System.Windows.Forms.TabPage();
            this.Label36 = new System.Windows.Forms.Label();
            this.txtRMS1 = new System.Windows.Forms.TextBox();
            this.Label35 = new System.Windows.Forms.Label();
            this.TabPage12 = new System.Windows.Forms.TabPage();
            this.WindowType = new System.Windows.Forms.ComboBox();
            this.UpStoplbl = new System.Windows.Forms.Label();
            this.LowStoplbl = new System.Windows.Forms.Label();
            this.Var3lbl = new System.Windows.Forms.Label();
            this.Var2lbl = new System.Windows.Forms.Label();
            this.Var1lbl = new System.Windows.Forms.Label();
            this.Var3txt = new System.Windows.Forms.TextBox();
            this.Var2txt = new System.Windows.Forms.TextBox();
            this.Var1txt = new System.Windows.Forms.TextBox();
            this.LowStoptxt = new System.Windows.Forms.TextBox();
            this.UpStoptxt = new System.Windows.Forms.TextBox();
            this.Label47 = new System.Windows.Forms.Label();
            this.cmbFilterType1 = new System.Windows.Forms.ComboBox();
            this.cmbFilterMethod1 = new System.Windows.Forms.ComboBox();
            this.Label46 = new System.Windows.Forms.Label();
            this.TabPage13 = new System.Windows.Forms.TabPage();
            this.panel1 = new System.Windows.Forms.Panel();
            this.radioButton4 = new System.Windows.Forms.RadioButton();
            this.UseRealChk = new System.Windows.Forms.RadioButton();
            this.UseWindowchk = new System.Windows.Forms.CheckBox();
            this.label3 = new System.Windows.Forms.Label();
            this.radioButton2 = new System.Windows.Forms.RadioButton();
            this.radioButton1 = new System.Windows.Forms.RadioButton();
            this.ComboBox2 = new System.Windows.Forms.ComboBox();
            this.Label53 = new System.Windows.Forms.Label();
            this.Label43 = new System.Windows.Forms.Label();
            this.Power2chk = new System.Windows.Forms.CheckBox();
            this.cmbFFTSize1 = new System.Windows.Forms.ComboBox();
            this.Label42 = new System.Windows.Forms.Label();
            this.TabPage14 = new System.Windows.Forms.TabPage();
            this.ExtraLbl = new System.Windows.Forms.Label();
            this.ExtraTxt = new System.Windows.Forms.TextBox();
            this.Scaledcheck = new System.Windows.Forms.CheckBox();
            this.WindowFunc = new System.Windows.Forms.ComboBox();
            this.Label52 = new System.Windows.Forms.Label();
            this.TabPage15 = new System.Windows.Forms.TabPage();
            this.label8 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.UnitsCombo = new System.Windows.Forms.ComboBox();
            this.ScalingCombo = new System.Windows.Forms.ComboBox();
            this.usepowerwindow = new System.Windows.Forms.CheckBox();
            this.Paramlbl = new System.Windows.Forms.Label();
            this.Harmnum = new System.Windows.Forms.TextBox();
            this.WrapChk = new System.Windows.Forms.CheckBox();
            this.SpecCombo = new System.Windows.Forms.ComboBox();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.label2 = new System.Windows.Forms.Label();
            this.textBox2 = new System.Windows.Forms.TextBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.label1 = new System.Windows.Forms.Label();
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.checkBox1 = new System.Windows.Forms.CheckBox();
            this.Label18 = new System.Windows.Forms.Label();
            this.GroupBox11 = new System.Windows.Forms.GroupBox();
            this.txtYMax1 = new System.Windows.Forms.TextBox();
            this.txtYMin1 = new System.Windows.Forms.TextBox();
            this.Label17 = new System.Windows.Forms.Label();
            this.Label16 = new System.Windows.Forms.Label();
            this.chkAutoScale1 = new System.Windows.Forms.CheckBox();
            this.ShowTitle = new System.Windows.Forms.CheckBox();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.TitleColor = new System.Windows.Forms.Panel();
            this.linkLabel1 = new System.Windows.Forms.LinkLabel();
            this.label4 = new System.Windows.Forms.Label();
            this.TitleTxt = new System.Windows.Forms.TextBox();
            this.colorDialog1 = new System.Windows.Forms.ColorDialog();
            this.LimitBox = new System.Windows.Forms.GroupBox();
            this.ShowLimitsChk = new System.Windows.Forms.CheckBox();
            this.LowLimValtxt = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.LowerLimitChk = new System.Windows.Forms.CheckBox();
            this.UpLimValtxt = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.LimitHighChk = new System.Windows.Forms.CheckBox();
            this.linkLabel2 = new System.Windows.Forms.LinkLabel();
            this.LimitColor = new System.Windows.Forms.Panel();
            this.label9 = new System.Windows.Forms.Label();
            this.GroupBox5.SuspendLayout();
            this.TabControl2.SuspendLayout();
            this.TabPage16.SuspendLayout();
            this.groupBox9.SuspendLayout();
            this.groupBox8.SuspendLayout();
            this.groupBox6.SuspendLayout();
            this.groupBox7.SuspendLayout();
            this.TabPage9.SuspendLayout();
            this.TabPage10.SuspendLayout();
            this.TabPage11.SuspendLayout();
            this.TabPage12.SuspendLayout();
            this.TabPage13.SuspendLayout();
            this.panel1.SuspendLayout();
            this.TabPage14.SuspendLayout();
            this.TabPage15.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.GroupBox11.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.LimitBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // GroupBox5
            // 
            this.GroupBox5.Controls.Add(this.TabControl2);
            this.GroupBox5.Location = new System.Drawing.Point(16, 208);
            this.GroupBox5.Name = "GroupBox5";
            this.GroupBox5.Size = new System.Drawing.Size(480, 208);
            this.GroupBox5.TabIndex = 11;
            this.GroupBox5.TabStop = false;
            this.GroupBox5.Text = "Data Processing";
            // 
            // TabControl2
            // 
            this.TabControl2.Controls.Add(this.TabPage16);
            this.TabControl2.Controls.Add(this.TabPage9);
            this.TabControl2.Controls.Add(this.TabPage10);
            this.TabControl2.Controls.Add(this.TabPage11);
            this.TabControl2.Controls.Add(this.TabPage12);
            this.TabControl2.Controls.Add(this.TabPage13);
            this.TabControl2.Controls.Add(this.TabPage14);
            this.TabControl2.Controls.Add(this.TabPage15);
            this.TabControl2.Controls.Add(this.tabPage1);
            this.TabControl2.Location = new System.Drawing.Point(8, 16);
            this.TabControl2.Name = "TabControl2";
            this.TabControl2.SelectedIndex = 0;
            this.TabControl2.Size = new System.Drawing.Size(464, 184);
            this.TabControl2.TabIndex = 0;
            // 
            // TabPage16
            // 
            this.TabPage16.Controls.Add(this.groupBox9);
            this.TabPage16.Controls.Add(this.groupBox8);
            this.TabPage16.Location = new System.Drawing.Point(4, 22);
            this.TabPage16.Name = "TabPage16";
            this.TabPage16.Size = new System.Drawing.Size(456, 158);
            this.TabPage16.TabIndex = 7;
            this.TabPage16.Text = "General";
            // 
            // groupBox9
            // 
            this.groupBox9.Controls.Add(this.label9);
            this.groupBox9.Controls.Add(this.textBox3);
            this.groupBox9.Location = new System.Drawing.Point(208, 8);
            this.groupBox9.Name = "groupBox9";
            this.groupBox9.Size = new System.Drawing.Size(224, 56);
            this.groupBox9.TabIndex = 3;
            this.groupBox9.TabStop = false;
            this.groupBox9.Text = "Files";
            // 
            // textBox3
            // 
            this.textBox3.Location = new System.Drawing.Point(104, 24);
            this.textBox3.Name = "textBox3";
            this.textBox3.Size = new System.Drawing.Size(104, 20);
            this.textBox3.TabIndex = 0;
            this.textBox3.Text = "textBox3";
            this.textBox3.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtYMax1_KeyPress);
            this.textBox3.TextChanged += new System.EventHandler(this.txtDecimate2_TextChanged);
            // 
            // groupBox8
            // 
            this.groupBox8.Controls.Add(this.groupBox6);
            this.groupBox8.Controls.Add(this.groupBox7);
            this.groupBox8.Location = new System.Drawing.Point(8, 8);
            this.groupBox8.Name = "groupBox8";
            this.groupBox8.Size = new System.Drawing.Size(168, 136);
            this.groupBox8.TabIndex = 2;
            this.groupBox8.TabStop = false;
            this.groupBox8.Text = "Scale Type";
            // 
            // groupBox6
            // 
            this.groupBox6.Controls.Add(this.comboBox3);
            this.groupBox6.Location = new System.Drawing.Point(8, 24);
            this.groupBox6.Name = "groupBox6";
            this.groupBox6.Size = new System.Drawing.Size(152, 48);
            this.groupBox6.TabIndex = 0;
            this.groupBox6.TabStop = false;
            this.groupBox6.Text = "X-Axis";
            // 
            // comboBox3
            // 
            this.comboBox3.Items.AddRange(new object[] {
            "Linear",
            "Logarithmic"});
            this.comboBox3.Location = new System.Drawing.Point(16, 16);
            this.comboBox3.Name = "comboBox3";
            this.comboBox3.Size = new System.Drawing.Size(121, 21);
            this.comboBox3.TabIndex = 1;
            this.comboBox3.Text = "Linear";
            // 
            // groupBox7
            // 
            this.groupBox7.Controls.Add(this.comboBox1);
            this.groupBox7.Location = new System.Drawing.Point(8, 80);
            this.groupBox7.Name = "groupBox7";
            this.groupBox7.Size = new System.Drawing.Size(152, 48);
            this.groupBox7.TabIndex = 1;
            this.groupBox7.TabStop = false;
            this.groupBox7.Text = "Y-Axis";
            // 
            // comboBox1
            // 
            this.comboBox1.Items.AddRange(new object[] {
            "Linear",
            "Logarithmic"});
            this.comboBox1.Location = new System.Drawing.Point(16, 16);
            this.comboBox1.Name = "comboBox1";
            this.comboBox1.Size = new System.Drawing.Size(121, 21);
            this.comboBox1.TabIndex = 0;
            this.comboBox1.Text = "Linear";
            // 
            // TabPage9
            // 
            this.TabPage9.Controls.Add(this.UseDaqAvg);
            this.TabPage9.Controls.Add(this.Label27);
            this.TabPage9.Controls.Add(this.txtAverage1);
            this.TabPage9.Controls.Add(this.Label26);
            this.TabPage9.Location = new System.Drawing.Point(4, 22);
            this.TabPage9.Name = "TabPage9";
            this.TabPage9.Size = new System.Drawing.Size(456, 158);
            this.TabPage9.TabIndex = 0;
            this.TabPage9.Text = "Average";
            // 
            // UseDaqAvg
            // 
            this.UseDaqAvg.Location = new System.Drawing.Point(16, 16);
            this.UseDaqAvg.Name = "UseDaqAvg";
            this.UseDaqAvg.Size = new System.Drawing.Size(304, 16);
            this.UseDaqAvg.TabIndex = 3;
            this.UseDaqAvg.Text = "Use Averaging Settings From DaqView When Available";
            // 
            // Label27
            // 
            this.Label27.Location = new System.Drawing.Point(168, 40);
            this.Label27.Name = "Label27";
            this.Label27.Size = new System.Drawing.Size(56, 16);
            this.Label27.TabIndex = 2;
            this.Label27.Text = "Samples";
            // 
            // txtAverage1
            // 
            this.txtAverage1.Location = new System.Drawing.Point(96, 40);
            this.txtAverage1.Name = "txtAverage1";
            this.txtAverage1.Size = new System.Drawing.Size(56, 20);
            this.txtAverage1.TabIndex = 1;
            this.txtAverage1.Text = "100";
            this.txtAverage1.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtYMax1_KeyPress);
            this.txtAverage1.TextChanged += new System.EventHandler(this.txtDecimate1_TextChanged);
            // 
            // Label26
            // 
            this.Label26.Location = new System.Drawing.Point(32, 40);
            this.Label26.Name = "Label26";
            this.Label26.Size = new System.Drawing.Size(64, 16);
            this.Label26.TabIndex = 0;
            this.Label26.Text = "Average";
            // 
            // TabPage10
            // 
            this.TabPage10.Controls.Add(this.Label31);
            this.TabPage10.Controls.Add(this.txtDecimate1);
            this.TabPage10.Controls.Add(this.Label30);
            this.TabPage10.Location = new System.Drawing.Point(4, 22);
            this.TabPage10.Name = "TabPage10";
            this.TabPage10.Size = new System.Drawing.Size(456, 158);
            this.TabPage10.TabIndex = 1;
            this.TabPage10.Text = "Decimate";
            // 
            // Label31
            // 
            this.Label31.Location = new System.Drawing.Point(184, 16);
            this.Label31.Name = "Label31";
            this.Label31.Size = new System.Drawing.Size(48, 16);
            this.Label31.TabIndex = 2;
            this.Label31.Text = "Sample";
            // 
            // txtDecimate1
            // 
            this.txtDecimate1.Location = new System.Drawing.Point(104, 16);
            this.txtDecimate1.Name = "txtDecimate1";
            this.txtDecimate1.Size = new System.Drawing.Size(64, 20);
            this.txtDecimate1.TabIndex = 1;
            this.txtDecimate1.Text = "100";
            this.txtDecimate1.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtYMax1_KeyPress);
            this.txtDecimate1.TextChanged += new System.EventHandler(this.txtDecimate1_TextChanged);
            // 
            // Label30
            // 
            this.Label30.Location = new System.Drawing.Point(8, 16);
            this.Label30.Name = "Label30";
            this.Label30.Size = new System.Drawing.Size(80, 16);
            this.Label30.TabIndex = 0;
            this.Label30.Text = "Accept Every ";
            // 
            // TabPage11
            // 
            this.TabPage11.Controls.Add(this.Label36);
            this.TabPage11.Controls.Add(this.txtRMS1);
            this.TabPage11.Controls.Add(this.Label35);
            this.TabPage11.Location = new System.Drawing.Point(4, 22);
            this.TabPage11.Name = "TabPage11";
            this.TabPage11.Size = new System.Drawing.Size(456, 158);
            this.TabPage11.TabIndex = 2;
            this.TabPage11.Text = "RMS";
            // 
            // Label36
            // 
            this.Label36.Location = new System.Drawing.Point(216, 16);
            this.Label36.Name = "Label36";
            this.Label36.Size = new System.Drawing.Size(48, 16);
            this.Label36.TabIndex = 2;
            this.Label36.Text = "Samples";
            // 
            // txtRMS1
            // 
            this.txtRMS1.Location = new System.Drawing.Point(136, 16);
            this.txtRMS1.Name = "txtRMS1";
            this.txtRMS1.Size = new System.Drawing.Size(64, 20);
            this.txtRMS1.TabIndex = 1;
            this.txtRMS1.Text = "100";
            this.txtRMS1.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtYMax1_KeyPress);
            this.txtRMS1.TextChanged += new System.EventHandler(this.txtDecimate1_TextChanged);
            // 
            // Label35
            // 
            this.Label35.Location = new System.Drawing.Point(16, 16);
            this.Label35.Name = "Label35";
            this.Label35.Size = new System.Drawing.Size(112, 16);
            this.Label35.TabIndex = 0;
            this.Label35.Text = "Calculate RMS Over ";
            // 
            // TabPage12
            // 
            this.TabPage12.Controls.Add(this.WindowType);
            this.TabPage12.Controls.Add(this.UpStoplbl);
            this.TabPage12.Controls.Add(this.LowStoplbl);
            this.TabPage12.Controls.Add(this.Var3lbl);
            this.TabPage12.Controls.Add(this.Var2lbl);
            this.TabPage12.Controls.Add(this.Var1lbl);
            this.TabPage12.Controls.Add(this.Var3txt);
            this.TabPage12.Controls.Add(this.Var2txt);
            this.TabPage12.Controls.Add(this.Var1txt);
            this.TabPage12.Controls.Add(this.LowStoptxt);
            this.TabPage12.Controls.Add(this.UpStoptxt);
            this.TabPage12.Controls.Add(this.Label47);
            this.TabPage12.Controls.Add(this.cmbFilterType1);
            this.TabPage12.Controls.Add(this.cmbFilterMethod1);
            this.TabPage12.Controls.Add(this.Label46);
            this.TabPage12.Location = new System.Drawing.Point(4, 22);
            this.TabPage12.Name = "TabPage12";
            this.TabPage12.Size = new System.Drawing.Size(456, 158);
            this.TabPage12.TabIndex = 3;
            this.TabPage12.Text = "Filter";
            // 
            // WindowType
            // 
            this.WindowType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.WindowType.Items.AddRange(new object[] {
            "Blackman",
            "Hamming",
            "Hanning",
            "Rectangular",
            "Triangle"});
            this.WindowType.Location = new System.Drawing.Point(336, 88);
            this.WindowType.Name = "WindowType";
            this.WindowType.Size = new System.Drawing.Size(112, 21);
            this.WindowType.TabIndex = 15;
            // 
            // UpStoplbl
            // 
            this.UpStoplbl.Location = new System.Drawing.Point(8, 88);
            this.UpStoplbl.Name = "UpStoplbl";
            this.UpStoplbl.Size = new System.Drawing.Size(96, 24);
            this.UpStoplbl.TabIndex = 14;
            this.UpStoplbl.Text = "label7";
            // 
            // LowStoplbl
            // 
            this.LowStoplbl.Location = new System.Drawing.Point(8, 120);
            this.LowStoplbl.Name = "LowStoplbl";
            this.LowStoplbl.Size = new System.Drawing.Size(96, 24);
            this.LowStoplbl.TabIndex = 13;
            this.LowStoplbl.Text = "label6";
            // 
            // Var3lbl
            // 
            this.Var3lbl.Location = new System.Drawing.Point(240, 120);
            this.Var3lbl.Name = "Var3lbl";
            this.Var3lbl.Size = new System.Drawing.Size(88, 24);
            this.Var3lbl.TabIndex = 12;
            this.Var3lbl.Text = "label5";
            // 
            // Var2lbl
            // 
            this.Var2lbl.Location = new System.Drawing.Point(240, 88);
            this.Var2lbl.Name = "Var2lbl";
            this.Var2lbl.Size = new System.Drawing.Size(88, 24);
            this.Var2lbl.TabIndex = 11;
            this.Var2lbl.Text = "label4";
            // 
            // Var1lbl
            // 
            this.Var1lbl.Location = new System.Drawing.Point(248, 16);
            this.Var1lbl.Name = "Var1lbl";
            this.Var1lbl.Size = new System.Drawing.Size(88, 24);
            this.Var1lbl.TabIndex = 10;
            this.Var1lbl.Text = "label3";
            // 
            // Var3txt
            // 
            this.Var3txt.Location = new System.Drawing.Point(336, 120);
            this.Var3txt.Name = "Var3txt";
            this.Var3txt.Size = new System.Drawing.Size(112, 20);
            this.Var3txt.TabIndex = 9;
            this.Var3txt.Text = "textBox5";
            this.Var3txt.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtYMax1_KeyPress);
            this.Var3txt.TextChanged += new System.EventHandler(this.txtYMax1_TextChanged);
            // 
            // Var2txt
            // 
            this.Var2txt.Location = new System.Drawing.Point(336, 88);
            this.Var2txt.Name = "Var2txt";
            this.Var2txt.Size = new System.Drawing.Size(112, 20);
            this.Var2txt.TabIndex = 8;
            this.Var2txt.Text = "textBox5";
            this.Var2txt.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtYMax1_KeyPress);
            this.Var2txt.TextChanged += new System.EventHandler(this.txtYMax1_TextChanged);
            // 
            // Var1txt
            // 
            this.Var1txt.Location = new System.Drawing.Point(336, 16);
            this.Var1txt.Name = "Var1txt";
            this.Var1txt.Size = new System.Drawing.Size(112, 20);
            this.Var1txt.TabIndex = 6;
            this.Var1txt.Text = "textBox5";
            this.Var1txt.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtYMax1_KeyPress);
            this.Var1txt.TextChanged += new System.EventHandler(this.txtDecimate1_TextChanged);
            // 
            // LowStoptxt
            // 
            this.LowStoptxt.Location = new System.Drawing.Point(112, 120);
            this.LowStoptxt.Name = "LowStoptxt";
            this.LowStoptxt.Size = new System.Drawing.Size(104, 20);
            this.LowStoptxt.TabIndex = 5;
            this.LowStoptxt.Text = "textBox4";
            this.LowStoptxt.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtYMax1_KeyPress);
            this.LowStoptxt.TextChanged += new System.EventHandler(this.txtYMax1_TextChanged);
            // 
            // UpStoptxt
            // 
            this.UpStoptxt.Location = new System.Drawing.Point(112, 88);
            this.UpStoptxt.Name = "UpStoptxt";
            this.UpStoptxt.Size = new System.Drawing.Size(104, 20);
            this.UpStoptxt.TabIndex = 4;
            this.UpStoptxt.Text = "textBox3";
            this.UpStoptxt.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtYMax1_KeyPress);
            this.UpStoptxt.TextChanged += new System.EventHandler(this.txtYMax1_TextChanged);
            // 
            // Label47
            // 
            this.Label47.Location = new System.Drawing.Point(8, 48);
            this.Label47.Name = "Label47";
            this.Label47.Size = new System.Drawing.Size(64, 16);
            this.Label47.TabIndex = 3;
            this.Label47.Text = "Filter Type";
            // 
            // cmbFilterType1
            // 
            this.cmbFilterType1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbFilterType1.Items.AddRange(new object[] {
            "Band Pass",
            "Band Stop",
            "High Pass",
            "Low Pass"});
            this.cmbFilterType1.Location = new System.Drawing.Point(96, 48);
            this.cmbFilterType1.Name = "cmbFilterType1";
            this.cmbFilterType1.Size = new System.Drawing.Size(128, 21);
            this.cmbFilterType1.TabIndex = 2;
            this.cmbFilterType1.SelectedIndexChanged += new System.EventHandler(this.cmbFilterMethod1_SelectionChangeCommitted);
            // 
            // cmbFilterMethod1
            // 
            this.cmbFilterMethod1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbFilterMethod1.Items.AddRange(new object[] {
            "Bessel",
            "Butterworth",
            "Chebyshev",
            "Elliptic",
            "EquiRipple",
            "Inverse ChebyShev",
            "Kaiser",
            "Windowed FIR"});
            this.cmbFilterMethod1.Location = new System.Drawing.Point(96, 16);
            this.cmbFilterMethod1.Name = "cmbFilterMethod1";
            this.cmbFilterMethod1.Size = new System.Drawing.Size(128, 21);
            this.cmbFilterMethod1.TabIndex = 1;
            this.cmbFilterMethod1.SelectedIndexChanged += new System.EventHandler(this.cmbFilterMethod1_SelectionChangeCommitted);
            // 
            // Label46
            // 
            this.Label46.Location = new System.Drawing.Point(8, 16);
            this.Label46.Name = "Label46";
            this.Label46.Size = new System.Drawing.Size(72, 16);
            this.Label46.TabIndex = 0;
            this.Label46.Text = "Filter Method";
            // 
            // TabPage13
            // 
            this.TabPage13.Controls.Add(this.panel1);
            this.TabPage13.Controls.Add(this.UseWindowchk);
            this.TabPage13.Controls.Add(this.label3);
            this.TabPage13.Controls.Add(this.radioButton2);
            this.TabPage13.Controls.Add(this.radioButton1);
            this.TabPage13.Controls.Add(this.ComboBox2);
            this.TabPage13.Controls.Add(this.Label53);
            this.TabPage13.Controls.Add(this.Label43);
            this.TabPage13.Controls.Add(this.Power2chk);
            this.TabPage13.Controls.Add(this.cmbFFTSize1);
            this.TabPage13.Controls.Add(this.Label42);
            this.TabPage13.Location = new System.Drawing.Point(4, 22);
            this.TabPage13.Name = "TabPage13";
            this.TabPage13.Size = new System.Drawing.Size(456, 158);
            this.TabPage13.TabIndex = 4;
            this.TabPage13.Text = "Frequency Transform";
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.radioButton4);
            this.panel1.Controls.Add(this.UseRealChk);
            this.panel1.Location = new System.Drawing.Point(16, 104);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(192, 48);
            this.panel1.TabIndex = 12;
            // 
            // radioButton4
            // 
            this.radioButton4.Location = new System.Drawing.Point(0, 24);
            this.radioButton4.Name = "radioButton4";
            this.radioButton4.Size = new System.Drawing.Size(176, 16);
            this.radioButton4.TabIndex = 11;
            this.radioButton4.Text = "Use Imaginary Values";
            // 
            // UseRealChk
            // 
            this.UseRealChk.Checked = true;
            this.UseRealChk.Location = new System.Drawing.Point(0, 0);
            this.UseRealChk.Name = "UseRealChk";
            this.UseRealChk.Size = new System.Drawing.Size(176, 16);
            this.UseRealChk.TabIndex = 10;
            this.UseRealChk.TabStop = true;
            this.UseRealChk.Text = "Use Real Values";
            // 
            // UseWindowchk
            // 
            this.UseWindowchk.Location = new System.Drawing.Point(256, 120);
            this.UseWindowchk.Name = "UseWindowchk";
            this.UseWindowchk.Size = new System.Drawing.Size(152, 24);
            this.UseWindowchk.TabIndex = 9;
            this.UseWindowchk.Text = "Use Windowing Function";
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(256, 16);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(176, 32);
            this.label3.TabIndex = 8;
            this.label3.Text = "In case there are more scans than the marked block size?";
            // 
            // radioButton2
            // 
            this.radioButton2.Location = new System.Drawing.Point(256, 80);
            this.radioButton2.Name = "radioButton2";
            this.radioButton2.Size = new System.Drawing.Size(192, 16);
            this.radioButton2.TabIndex = 7;
            this.radioButton2.Text = "Perform FFT on beginning of data";
            // 
            // radioButton1
            // 
            this.radioButton1.Checked = true;
            this.radioButton1.Location = new System.Drawing.Point(256, 56);
            this.radioButton1.Name = "radioButton1";
            this.radioButton1.Size = new System.Drawing.Size(168, 16);
            this.radioButton1.TabIndex = 6;
            this.radioButton1.TabStop = true;
            this.radioButton1.Text = "Perform FFT on end of Data";
            // 
            // ComboBox2
            // 
            this.ComboBox2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ComboBox2.DropDownWidth = 180;
            this.ComboBox2.Items.AddRange(new object[] {
            "Fast Fourier Transform",
            "Fast Hartley",
            "Fast Hilbert",
            "Power Spectrum"});
            this.ComboBox2.Location = new System.Drawing.Point(112, 8);
            this.ComboBox2.Name = "ComboBox2";
            this.ComboBox2.Size = new System.Drawing.Size(136, 21);
            this.ComboBox2.TabIndex = 5;
            this.ComboBox2.SelectedIndexChanged += new System.EventHandler(this.ComboBox2_SelectedIndexChanged);
            // 
            // Label53
            // 
            this.Label53.Location = new System.Drawing.Point(8, 8);
            this.Label53.Name = "Label53";
            this.Label53.Size = new System.Drawing.Size(104, 16);
            this.Label53.TabIndex = 4;
            this.Label53.Text = "Transform Method";
            // 
            // Label43
            // 
            this.Label43.Location = new System.Drawing.Point(168, 80);
            this.Label43.Name = "Label43";
            this.Label43.Size = new System.Drawing.Size(48, 16);
            this.Label43.TabIndex = 3;
            this.Label43.Text = "Samples";
            // 
            // Power2chk
            // 
            this.Power2chk.Location = new System.Drawing.Point(24, 32);
            this.Power2chk.Name = "Power2chk";
            this.Power2chk.Size = new System.Drawing.Size(216, 32);
            this.Power2chk.TabIndex = 2;
            this.Power2chk.Text = "Use Power of 2 number of data points (Will increase performance)";
            this.Power2chk.TextAlign = System.Drawing.ContentAlignment.TopLeft;
            this.Power2chk.CheckedChanged += new System.EventHandler(this.Power2chk_CheckedChanged);
            // 
            // cmbFFTSize1
            // 
            this.cmbFFTSize1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbFFTSize1.Items.AddRange(new object[] {
            "256",
            "512",
            "1024",
            "2048",
            "4096",
            "8192",
            "16384",
            "32768",
            "65536",
            "131072",
            "262144",
            "524288",
            "1048576"});
            this.cmbFFTSize1.Location = new System.Drawing.Point(80, 80);
            this.cmbFFTSize1.Name = "cmbFFTSize1";
            this.cmbFFTSize1.Size = new System.Drawing.Size(80, 21);
            this.cmbFFTSize1.TabIndex = 1;
            // 
            // Label42
            // 
            this.Label42.Location = new System.Drawing.Point(16, 80);
            this.Label42.Name = "Label42";
            this.Label42.Size = new System.Drawing.Size(64, 16);
            this.Label42.TabIndex = 0;
            this.Label42.Text = "Block Size";
            // 
            // TabPage14
            // 
            this.TabPage14.Controls.Add(this.ExtraLbl);
            this.TabPage14.Controls.Add(this.ExtraTxt);
            this.TabPage14.Controls.Add(this.Scaledcheck);
            this.TabPage14.Controls.Add(this.WindowFunc);
            this.TabPage14.Controls.Add(this.Label52);
            this.TabPage14.Location = new System.Drawing.Point(4, 22);
            this.TabPage14.Name = "TabPage14";
            this.TabPage14.Size = new System.Drawing.Size(456, 158);
            this.TabPage14.TabIndex = 5;
            this.TabPage14.Text = "Window";
            // 
            // ExtraLbl
            // 
            this.ExtraLbl.Location = new System.Drawing.Point(120, 96);
            this.ExtraLbl.Name = "ExtraLbl";
            this.ExtraLbl.Size = new System.Drawing.Size(112, 16);
            this.ExtraLbl.TabIndex = 4;
            this.ExtraLbl.Text = "label3";
            // 
            // ExtraTxt
            // 
            this.ExtraTxt.Location = new System.Drawing.Point(240, 88);
            this.ExtraTxt.Name = "ExtraTxt";
            this.ExtraTxt.Size = new System.Drawing.Size(112, 20);
            this.ExtraTxt.TabIndex = 3;
            this.ExtraTxt.Text = "textBox3";
            this.ExtraTxt.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtYMax1_KeyPress);
            this.ExtraTxt.TextChanged += new System.EventHandler(this.txtYMax1_TextChanged);
            // 
            // Scaledcheck
            // 
            this.Scaledcheck.Location = new System.Drawing.Point(168, 64);
            this.Scaledcheck.Name = "Scaledcheck";
            this.Scaledcheck.Size = new System.Drawing.Size(136, 16);
            this.Scaledcheck.TabIndex = 2;
            this.Scaledcheck.Text = "Use Scaled Window";
            this.Scaledcheck.CheckedChanged += new System.EventHandler(this.Scaledcheck_CheckedChanged);
            // 
            // WindowFunc
            // 
            this.WindowFunc.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.WindowFunc.Items.AddRange(new object[] {
            "Blackman",
            "Blackman-Harris",
            "Blackman-Harris 4-Term",
            "Blackman-Harris 7-Term",
            "Exact Blackman",
            "Flat Top",
            "Hamming",
            "Hanning",
            "Low Sidelobe",
            "Rectangular"});
            this.WindowFunc.Location = new System.Drawing.Point(224, 32);
            this.WindowFunc.Name = "WindowFunc";
            this.WindowFunc.Size = new System.Drawing.Size(184, 21);
            this.WindowFunc.TabIndex = 1;
            this.WindowFunc.SelectedIndexChanged += new System.EventHandler(this.WindowFunc_SelectionChangeCommitted);
            // 
            // Label52
            // 
            this.Label52.Location = new System.Drawing.Point(120, 32);
            this.Label52.Name = "Label52";
            this.Label52.Size = new System.Drawing.Size(88, 16);
            this.Label52.TabIndex = 0;
            this.Label52.Text = "Window Type";
            // 
            // TabPage15
            // 
            this.TabPage15.Controls.Add(this.label8);
            this.TabPage15.Controls.Add(this.label7);
            this.TabPage15.Controls.Add(this.UnitsCombo);
            this.TabPage15.Controls.Add(this.ScalingCombo);
            this.TabPage15.Controls.Add(this.usepowerwindow);
            this.TabPage15.Controls.Add(this.Paramlbl);
            this.TabPage15.Controls.Add(this.Harmnum);
            this.TabPage15.Controls.Add(this.WrapChk);
            this.TabPage15.Controls.Add(this.SpecCombo);
            this.TabPage15.Location = new System.Drawing.Point(4, 22);
            this.TabPage15.Name = "TabPage15";
            this.TabPage15.Size = new System.Drawing.Size(456, 158);
            this.TabPage15.TabIndex = 6;
            this.TabPage15.Text = "Spectral Analysis";
            // 
            // label8
            // 
            this.label8.Location = new System.Drawing.Point(200, 88);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(96, 16);
            this.label8.TabIndex = 8;
            this.label8.Text = "Units: ";
            // 
            // label7
            // 
            this.label7.Location = new System.Drawing.Point(200, 56);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(96, 16);
            this.label7.TabIndex = 7;
            this.label7.Text = "Scaling: ";
            // 
            // UnitsCombo
            // 
            this.UnitsCombo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.UnitsCombo.Items.AddRange(new object[] {
            "Volts Rms",
            "Volts Peak",
            "Volts Rms Squared",
            "Volts Peak Squared",
            "Volts Rms Per Root Hz",
            "Volts Peak Per Root Hz",
            "Volts Rms Squared Per Hz",
            "Volts Peak Squared Per Hz"});
            this.UnitsCombo.Location = new System.Drawing.Point(296, 88);
            this.UnitsCombo.Name = "UnitsCombo";
            this.UnitsCombo.Size = new System.Drawing.Size(152, 21);
            this.UnitsCombo.TabIndex = 6;
            // 
            // ScalingCombo
            // 
            this.ScalingCombo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ScalingCombo.Items.AddRange(new object[] {
            "Linear",
            "Db",
            "Dbm"});
            this.ScalingCombo.Location = new System.Drawing.Point(296, 56);
            this.ScalingCombo.Name = "ScalingCombo";
            this.ScalingCombo.Size = new System.Drawing.Size(152, 21);
            this.ScalingCombo.TabIndex = 5;
            // 
            // usepowerwindow
            // 
            this.usepowerwindow.Location = new System.Drawing.Point(16, 56);
            this.usepowerwindow.Name = "usepowerwindow";
            this.usepowerwindow.Size = new System.Drawing.Size(152, 24);
            this.usepowerwindow.TabIndex = 4;
            this.usepowerwindow.Text = "Use Windowing Function";
            // 
            // Paramlbl
            // 
            this.Paramlbl.Location = new System.Drawing.Point(200, 8);
            this.Paramlbl.Name = "Paramlbl";
            this.Paramlbl.Size = new System.Drawing.Size(96, 40);
            this.Paramlbl.TabIndex = 3;
            this.Paramlbl.Text = "Harmonic Frequencies to Graph";
            // 
            // Harmnum
            // 
            this.Harmnum.Location = new System.Drawing.Point(296, 24);
            this.Harmnum.Name = "Harmnum";
            this.Harmnum.Size = new System.Drawing.Size(152, 20);
            this.Harmnum.TabIndex = 2;
            this.Harmnum.Text = "textBox3";
            this.Harmnum.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtYMax1_KeyPress);
            this.Harmnum.TextChanged += new System.EventHandler(this.txtDecimate1_TextChanged);
            // 
            // WrapChk
            // 
            this.WrapChk.Location = new System.Drawing.Point(200, 24);
            this.WrapChk.Name = "WrapChk";
            this.WrapChk.Size = new System.Drawing.Size(120, 24);
            this.WrapChk.TabIndex = 1;
            this.WrapChk.Text = "UnWrap";
            // 
            // SpecCombo
            // 
            this.SpecCombo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.SpecCombo.Items.AddRange(new object[] {
            "Auto Spectrum",
            "Amplitude Spectrum",
            "Phase Spectrum",
            "Harmonic Analyzer"});
            this.SpecCombo.Location = new System.Drawing.Point(16, 24);
            this.SpecCombo.Name = "SpecCombo";
            this.SpecCombo.Size = new System.Drawing.Size(152, 21);
            this.SpecCombo.TabIndex = 0;
            this.SpecCombo.SelectedIndexChanged += new System.EventHandler(this.comboBox1_SelectedIndexChanged);
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.groupBox2);
            this.tabPage1.Controls.Add(this.groupBox1);
            this.tabPage1.Location = new System.Drawing.Point(4, 22);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Size = new System.Drawing.Size(456, 158);
            this.tabPage1.TabIndex = 8;
            this.tabPage1.Text = "Strip Chart";
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.label2);
            this.groupBox2.Controls.Add(this.textBox2);
            this.groupBox2.Location = new System.Drawing.Point(256, 32);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(192, 72);
            this.groupBox2.TabIndex = 3;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "History";
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(8, 24);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(80, 40);
            this.label2.TabIndex = 1;
            this.label2.Text = "Seconds of Data to Save in History";
            // 
            // textBox2
            // 
            this.textBox2.Location = new System.Drawing.Point(96, 32);
            this.textBox2.Name = "textBox2";
            this.textBox2.Size = new System.Drawing.Size(80, 20);
            this.textBox2.TabIndex = 0;
            this.textBox2.Text = "5";
            this.textBox2.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBox2_KeyDown);
            this.textBox2.LostFocus += new System.EventHandler(this.textBox2_TextChanged);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.textBox1);
            this.groupBox1.Controls.Add(this.checkBox1);
            this.groupBox1.Location = new System.Drawing.Point(8, 32);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(208, 72);
            this.groupBox1.TabIndex = 2;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Seconds to Display";
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(136, 40);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(56, 24);
            this.label1.TabIndex = 2;
            this.label1.Text = "Second(s)";
            this.label1.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // textBox1
            // 
            this.textBox1.Location = new System.Drawing.Point(32, 40);
            this.textBox1.Name = "textBox1";
            this.textBox1.Size = new System.Drawing.Size(96, 20);
            this.textBox1.TabIndex = 1;
            this.textBox1.Text = "1";
            this.textBox1.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.textBox1.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBox1_KeyDown);
            this.textBox1.LostFocus += new System.EventHandler(this.textBox1_TextChanged);
            // 
            // checkBox1
            // 
            this.checkBox1.Location = new System.Drawing.Point(16, 16);
            this.checkBox1.Name = "checkBox1";
            this.checkBox1.Size = new System.Drawing.Size(152, 24);
            this.checkBox1.TabIndex = 0;
            this.checkBox1.Text = "Use Acquisition Size";
            this.checkBox1.CheckedChanged += new System.EventHandler(this.checkBox1_CheckedChanged);
            // 
            // Label18
            // 
            this.Label18.Location = new System.Drawing.Point(16, 8);
            this.Label18.Name = "Label18";
            this.Label18.Size = new System.Drawing.Size(224, 16);
            this.Label18.TabIndex = 19;
            this.Label18.Text = "Data Type";
            // 
            // GroupBox11
            // 
            this.GroupBox11.Controls.Add(this.txtYMax1);
            this.GroupBox11.Controls.Add(this.txtYMin1);
            this.GroupBox11.Controls.Add(this.Label17);
            this.GroupBox11.Controls.Add(this.Label16);
            this.GroupBox11.Location = new System.Drawing.Point(8, 32);
            this.GroupBox11.Name = "GroupBox11";
            this.GroupBox11.Size = new System.Drawing.Size(216, 72);
            this.GroupBox11.TabIndex = 14;
            this.GroupBox11.TabStop = false;
            this.GroupBox11.Text = "Manual Scale";
            // 
            // txtYMax1
            // 
            this.txtYMax1.Location = new System.Drawing.Point(104, 16);
            this.txtYMax1.Name = "txtYMax1";
            this.txtYMax1.Size = new System.Drawing.Size(96, 20);
            this.txtYMax1.TabIndex = 3;
            this.txtYMax1.Text = "10";
            this.txtYMax1.LostFocus += new System.EventHandler(this.txtYMax1_LostFocus);
            this.txtYMax1.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtYMax1_KeyPress);
            this.txtYMax1.TextChanged += new System.EventHandler(this.txtYMax1_TextChanged);
            // 
            // txtYMin1
            // 
            this.txtYMin1.Location = new System.Drawing.Point(104, 40);
            this.txtYMin1.Name = "txtYMin1";
            this.txtYMin1.Size = new System.Drawing.Size(96, 20);
            this.txtYMin1.TabIndex = 2;
            this.txtYMin1.Text = "-10";
            this.txtYMin1.LostFocus += new System.EventHandler(this.txtYMin1_LostFocus);
            this.txtYMin1.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtYMax1_KeyPress);
            this.txtYMin1.TextChanged += new System.EventHandler(this.txtYMax1_TextChanged);
            // 
            // Label17
            // 
            this.Label17.Location = new System.Drawing.Point(8, 16);
            this.Label17.Name = "Label17";
            this.Label17.Size = new System.Drawing.Size(80, 16);
            this.Label17.TabIndex = 1;
            this.Label17.Text = "Maximum";
            // 
            // Label16
            // 
            this.Label16.Location = new System.Drawing.Point(8, 40);
            this.Label16.Name = "Label16";
            this.Label16.Size = new System.Drawing.Size(80, 16);
            this.Label16.TabIndex = 0;
            this.Label16.Text = "Minimum ";
            // 
            // chkAutoScale1
            // 
            this.chkAutoScale1.Checked = true;
            this.chkAutoScale1.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkAutoScale1.Location = new System.Drawing.Point(8, 16);
            this.chkAutoScale1.Name = "chkAutoScale1";
            this.chkAutoScale1.Size = new System.Drawing.Size(200, 16);
            this.chkAutoScale1.TabIndex = 13;
            this.chkAutoScale1.Text = "Auto-Scale";
            // 
            // ShowTitle
            // 
            this.ShowTitle.Location = new System.Drawing.Point(16, 16);
            this.ShowTitle.Name = "ShowTitle";
            this.ShowTitle.Size = new System.Drawing.Size(120, 24);
            this.ShowTitle.TabIndex = 20;
            this.ShowTitle.Text = "Show title on graph";
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.GroupBox11);
            this.groupBox3.Controls.Add(this.chkAutoScale1);
            this.groupBox3.Location = new System.Drawing.Point(264, 8);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(232, 112);
            this.groupBox3.TabIndex = 21;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "Scale";
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.TitleColor);
            this.groupBox4.Controls.Add(this.linkLabel1);
            this.groupBox4.Controls.Add(this.label4);
            this.groupBox4.Controls.Add(this.TitleTxt);
            this.groupBox4.Controls.Add(this.ShowTitle);
            this.groupBox4.Location = new System.Drawing.Point(16, 32);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(240, 88);
            this.groupBox4.TabIndex = 22;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "Graph Title";
            // 
            // TitleColor
            // 
            this.TitleColor.Location = new System.Drawing.Point(80, 64);
            this.TitleColor.Name = "TitleColor";
            this.TitleColor.Size = new System.Drawing.Size(32, 16);
            this.TitleColor.TabIndex = 24;
            // 
            // linkLabel1
            // 
            this.linkLabel1.Location = new System.Drawing.Point(16, 64);
            this.linkLabel1.Name = "linkLabel1";
            this.linkLabel1.Size = new System.Drawing.Size(56, 16);
            this.linkLabel1.TabIndex = 23;
            this.linkLabel1.TabStop = true;
            this.linkLabel1.Text = "Title Color";
            this.linkLabel1.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabel1_LinkClicked);
            // 
            // label4
            // 
            this.label4.Location = new System.Drawing.Point(16, 40);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(88, 16);
            this.label4.TabIndex = 22;
            this.label4.Text = "Title to Display: ";
            // 
            // TitleTxt
            // 
            this.TitleTxt.Location = new System.Drawing.Point(104, 40);
            this.TitleTxt.Name = "TitleTxt";
            this.TitleTxt.Size = new System.Drawing.Size(128, 20);
            this.TitleTxt.TabIndex = 21;
            this.TitleTxt.Text = "textBox3";
            // 
            // LimitBox
            // 
            this.LimitBox.Controls.Add(this.ShowLimitsChk);
            this.LimitBox.Controls.Add(this.LowLimValtxt);
            this.LimitBox.Controls.Add(this.label6);
            this.LimitBox.Controls.Add(this.LowerLimitChk);
            this.LimitBox.Controls.Add(this.UpLimValtxt);
            this.LimitBox.Controls.Add(this.label5);
            this.LimitBox.Controls.Add(this.LimitHighChk);
            this.LimitBox.Controls.Add(this.linkLabel2);
            this.LimitBox.Controls.Add(this.LimitColor);
            this.LimitBox.Location = new System.Drawing.Point(16, 128);
            this.LimitBox.Name = "LimitBox";
            this.LimitBox.Size = new System.Drawing.Size(480, 72);
            this.LimitBox.TabIndex = 23;
            this.LimitBox.TabStop = false;
            this.LimitBox.Text = "Limits";
            // 
            // ShowLimitsChk
            // 
            this.ShowLimitsChk.Location = new System.Drawing.Point(376, 16);
            this.ShowLimitsChk.Name = "ShowLimitsChk";
            this.ShowLimitsChk.Size = new System.Drawing.Size(96, 32);
            this.ShowLimitsChk.TabIndex = 27;
            this.ShowLimitsChk.Text = "Show Limits on Graph";
            // 
            // LowLimValtxt
            // 
            this.LowLimValtxt.Location = new System.Drawing.Point(264, 48);
            this.LowLimValtxt.Name = "LowLimValtxt";
            this.LowLimValtxt.Size = new System.Drawing.Size(96, 20);
            this.LowLimValtxt.TabIndex = 5;
            this.LowLimValtxt.Text = "LowLimValtxt";
            this.LowLimValtxt.LostFocus += new System.EventHandler(this.LowLimValtxt_LostFocus);
            this.LowLimValtxt.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtYMax1_KeyPress);
            this.LowLimValtxt.TextChanged += new System.EventHandler(this.txtYMax1_TextChanged);
            // 
            // label6
            // 
            this.label6.Location = new System.Drawing.Point(192, 48);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(72, 16);
            this.label6.TabIndex = 4;
            this.label6.Text = "Lower Limit: ";
            // 
            // LowerLimitChk
            // 
            this.LowerLimitChk.Location = new System.Drawing.Point(192, 16);
            this.LowerLimitChk.Name = "LowerLimitChk";
            this.LowerLimitChk.Size = new System.Drawing.Size(128, 24);
            this.LowerLimitChk.TabIndex = 3;
            this.LowerLimitChk.Text = "Use Lower Limit";
            this.LowerLimitChk.CheckedChanged += new System.EventHandler(this.LowerLimitChk_CheckedChanged);
            // 
            // UpLimValtxt
            // 
            this.UpLimValtxt.Location = new System.Drawing.Point(88, 48);
            this.UpLimValtxt.Name = "UpLimValtxt";
            this.UpLimValtxt.Size = new System.Drawing.Size(96, 20);
            this.UpLimValtxt.TabIndex = 2;
            this.UpLimValtxt.Text = "UpLimValtxt";
            this.UpLimValtxt.LostFocus += new System.EventHandler(this.UpLimValtxt_LostFocus);
            this.UpLimValtxt.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtYMax1_KeyPress);
            this.UpLimValtxt.TextChanged += new System.EventHandler(this.txtYMax1_TextChanged);
            // 
            // label5
            // 
            this.label5.Location = new System.Drawing.Point(16, 48);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(72, 16);
            this.label5.TabIndex = 1;
            this.label5.Text = "Upper Limit: ";
            // 
            // LimitHighChk
            // 
            this.LimitHighChk.Location = new System.Drawing.Point(16, 16);
            this.LimitHighChk.Name = "LimitHighChk";
            this.LimitHighChk.Size = new System.Drawing.Size(128, 24);
            this.LimitHighChk.TabIndex = 0;
            this.LimitHighChk.Text = "Use Upper Limit";
            this.LimitHighChk.CheckedChanged += new System.EventHandler(this.LimitHighChk_CheckedChanged);
            // 
            // linkLabel2
            // 
            this.linkLabel2.Location = new System.Drawing.Point(368, 48);
            this.linkLabel2.Name = "linkLabel2";
            this.linkLabel2.Size = new System.Drawing.Size(64, 16);
            this.linkLabel2.TabIndex = 25;
            this.linkLabel2.TabStop = true;
            this.linkLabel2.Text = "Limit Color";
            this.linkLabel2.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabel2_LinkClicked);
            // 
            // LimitColor
            // 
            this.LimitColor.Location = new System.Drawing.Point(432, 48);
            this.LimitColor.Name = "LimitColor";
            this.LimitColor.Size = new System.Drawing.Size(32, 16);
            this.LimitColor.TabIndex = 26;
            // 
            // label9
            // 
            this.label9.Location = new System.Drawing.Point(8, 24);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(88, 23);
            this.label9.TabIndex = 1;
            this.label9.Text = "Scans per block:";
            // 
            // ScopePageDisplay
            // 
            this.Controls.Add(this.LimitBox);
            this.Controls.Add(this.groupBox4);
            this.Controls.Add(this.groupBox3);
            this.Controls.Add(this.GroupBox5);
            this.Controls.Add(this.Label18);
            this.Name = "ScopePageDisplay";
            this.Size = new System.Drawing.Size(504, 424);
            this.GroupBox5.ResumeLayout(false);
            this.TabControl2.ResumeLayout(false);
            this.TabPage16.ResumeLayout(false);
            this.groupBox9.ResumeLayout(false);
            this.groupBox8.ResumeLayout(false);
            this.groupBox6.ResumeLayout(false);
            this.groupBox7.ResumeLayout(false);
            this.TabPage9.ResumeLayout(false);
            this.TabPage10.ResumeLayout(false);
            this.TabPage11.ResumeLayout(false);
            this.TabPage12.ResumeLayout(false);
            this.TabPage13.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.TabPage14.ResumeLayout(false);
            this.TabPage15.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.GroupBox11.ResumeLayout(false);
            this.groupBox3.ResumeLayout(false);
            this.groupBox4.ResumeLayout(false);
            this.LimitBox.ResumeLayout(false);
            this.ResumeLayout(false);

		}
		#endregion

		private void cmbDisplayMode_SelectedIndexChanged(object sender, System.EventArgs e)
		{
		}

		/// <summary>
		/// While Use Acquisition Size is checked, both strip-chart seconds boxes are disabled.
		/// Unchecking it enables them again.
		/// </summary>
		private void checkBox1_CheckedChanged(object sender, System.EventArgs e)
		{
			textBox1.Enabled=!checkBox1.Checked;
			textBox2.Enabled=!checkBox1.Checked;
		}

		/// <summary>
		/// Runs on LostFocus and Enter, not on every keystroke. It keeps history (textBox2) at
		/// least as long as the display time. With textBox2 visible, display 10 and history 5 raise
		/// history to 10. With textBox2 hidden, history is set to the display value whatever it
		/// held. A parse failure in either box is swallowed and both texts stay as typed.
		/// </summary>
		private void textBox1_TextChanged(object sender, System.EventArgs e)
		{
			try
			{
				int seconds=int.Parse(textBox1.Text);
				if(textBox2.Visible)
				{
					if(seconds>int.Parse(textBox2.Text))
					{
						textBox2.Text=seconds.ToString();
					}
				}
				else
				{
					textBox2.Text=seconds.ToString();
				}
			}
			catch
			{}
		}

		/// <summary>
		/// The reverse check: a history shorter than the display time is replaced by the display
		/// text, so history 3 with display 5 becomes 5. Unparseable text in either box is ignored.
		/// </summary>
		private void textBox2_TextChanged(object sender, System.EventArgs e)
		{
			try
			{
				int seconds=int.Parse(textBox2.Text);
				if(seconds<int.Parse(textBox1.Text))
				{
					textBox2.Text=textBox1.Text;
				}
			}
			catch
			{}
		}

		/// <summary>
		/// Enter runs the same check as leaving the box, so the pair is corrected without moving
		/// focus.
		/// </summary>
		private void textBox1_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			if(e.KeyCode==(System.Windows.Forms.Keys.Return)||e.KeyCode==(System.Windows.Forms.Keys.Enter))
			{
				textBox1_TextChanged(sender,new EventArgs());
			}
		}

		/// <summary>
		/// Enter applies the history check in place, as leaving the box does.
		/// </summary>
		private void textBox2_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			if(e.KeyCode==(System.Windows.Forms.Keys.Return)||e.KeyCode==(System.Windows.Forms.Keys.Enter))
			{
				textBox2_TextChanged(sender,new EventArgs());
			}
		}

		/// <summary>
		/// On leaving the Y-minimum box, keeps min strictly below max: min 10 with max 10 becomes
		/// 9.9. If either text fails to parse, min is rebuilt from max minus 0.1 and focus returns
		/// here. The catch parses max again, so an unparseable max lets that exception leave the
		/// handler.
		/// </summary>
		private void txtYMin1_LostFocus(object sender, System.EventArgs e)
		{
			try
			{
				if(double.Parse(txtYMin1.Text)>=double.Parse(txtYMax1.Text))
				{
					txtYMin1.Text=(double.Parse(txtYMax1.Text)-0.1)+"";
				}
			}
			catch
			{
				txtYMin1.Text=(double.Parse(txtYMax1.Text)-0.1)+"";
				txtYMin1.Focus();
			}
		}

		/// <summary>
		/// Mirror of the minimum check, moving max instead: min 5 with max 4 makes max 5.1. It also
		/// refocuses after a parse failure.
		/// </summary>
		private void txtYMax1_LostFocus(object sender, System.EventArgs e)
		{
			try
			{
				if(double.Parse(txtYMin1.Text)>=double.Parse(txtYMax1.Text))
				{
					txtYMax1.Text=(double.Parse(txtYMin1.Text)+0.1)+"";
				}
			}
			catch
			{
				txtYMax1.Text=(double.Parse(txtYMin1.Text)+0.1)+"";
				txtYMax1.Focus();
			}
		}

		/// <summary>
		/// Shared validator for every real-valued box; sender is the box that changed. Text that
		/// parses as a double is accepted. So are partial entries that can begin a number: empty, a
		/// lone sign, a lone '.' or ',', or a sign plus separator. Anything else is replaced with
		/// charpressed. Example: "12" followed by typing "x" gives "12x", which fails and reverts
		/// to "12".
		/// </summary>
		private void txtYMax1_TextChanged(object sender, System.EventArgs e)
		{
			TextBox txtYMax=(TextBox) sender;
			try
			{
				double.Parse(txtYMax.Text);
			}
			catch
			{
				if(txtYMax.Text!="-."&&txtYMax.Text!="-,"&&txtYMax.Text!=""&&txtYMax.Text!=","&&txtYMax.Text!="."&&txtYMax.Text!="-")
				{
					txtYMax.Focus();
					// Assigning Text raises TextChanged again on the same box, which re-validates
					// the restored text.
					txtYMax.Text=charpressed;
				}
			}
		}

		/// <summary>
		/// KeyPress fires before the character is inserted, so this records the text as it was
		/// before the keystroke.
		/// </summary>
		private void txtYMax1_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			charpressed=((TextBox) sender).Text;
		}

		/// <summary>
		/// Integer validator used by the averaging, decimation, RMS, Var1 and harmonic-count boxes.
		/// Besides whole integers, only empty text, ',' and '-' are let through. A '.' is not, so
		/// typing "10." reverts to "10".
		/// </summary>
		private void txtDecimate1_TextChanged(object sender, System.EventArgs e)
		{
			TextBox txtDecimate=(TextBox) sender;
			try
			{
				int.Parse(txtDecimate.Text);
			}
			catch
			{
				if(txtDecimate.Text!=""&&txtDecimate.Text!=","&&txtDecimate.Text!=","&&txtDecimate.Text!="-")
				{
					txtDecimate.Focus();
					txtDecimate.Text=charpressed;
				}
			}
		}

		/// <summary>
		/// Positive-integer validator for the scans-per-block box. Zero or a negative number
		/// reverts without refocusing. Any non-integer except empty text reverts and refocuses. A
		/// lone '-' fails to parse and reverts, so a negative value cannot be typed.
		/// </summary>
		private void txtDecimate2_TextChanged(object sender, System.EventArgs e)
		{
			TextBox txtDecimate=(TextBox) sender;
			try
			{
				if(int.Parse(txtDecimate.Text)<=0)
				{
					txtDecimate.Text=charpressed;
				}
			}
			catch
			{
				if(txtDecimate.Text!="")
				{
					txtDecimate.Focus();
					txtDecimate.Text=charpressed;
				}
			}
		}

		/// <summary>
		/// Wired to both the filter-method and pass-type combos. The first switch picks labels and
		/// visible parameter fields per method. The second switch then overrides them per pass
		/// type, so it must run after. Both compare SelectedIndex with Scope.FilterTypes and
		/// Scope.PassTypes cast to int, so those enum values must line up with the combo item
		/// order.
		/// </summary>
		private void cmbFilterMethod1_SelectionChangeCommitted(object sender, System.EventArgs e)
		{
			switch(cmbFilterMethod1.SelectedIndex)
			{
				case (int)Scope.FilterTypes.Bessel:
				{
					this.Var1lbl.Text="Order";
					this.UpStoplbl.Text="Upper Cutoff Frequency(hz)";
					this.LowStoplbl.Text="Lower Cutoff Frequency(hz)";
					this.Var2lbl.Visible=false;
					this.Var3lbl.Visible=false;
					this.Var2txt.Visible=false;
					this.Var3txt.Visible=false;
					this.WindowType.Visible=false;
					break;
				}
				case (int)Scope.FilterTypes.Butterworth:
				{
					this.Var1lbl.Text="Order";
					this.UpStoplbl.Text="Upper Cutoff Frequency(hz)";
					this.LowStoplbl.Text="Lower Cutoff Frequency(hz)";
					this.Var2lbl.Visible=false;
					this.Var3lbl.Visible=false;
					this.Var2txt.Visible=false;
					this.Var3txt.Visible=false;
					this.WindowType.Visible=false;
					break;
				}
				case (int)Scope.FilterTypes.ChebyShev:
				{
					this.Var1lbl.Text="Order";
					this.UpStoplbl.Text="Upper Cutoff Frequency(hz)";
					this.LowStoplbl.Text="Lower Cutoff Frequency(hz)";
					this.Var2lbl.Visible=true;
					this.Var2lbl.Text="Stop Band Ripple(db)";
					this.Var3lbl.Visible=false;
					this.Var2txt.Visible=true;
					this.Var3txt.Visible=false;
					this.WindowType.Visible=false;
					break;
				}
				case (int)Scope.FilterTypes.Elliptic:
				{
					this.Var1lbl.Text="Order";
					this.UpStoplbl.Text="Upper Cutoff Frequency(hz)";
					this.LowStoplbl.Text="Lower Cutoff Frequency(hz)";
					this.Var2lbl.Visible=true;
					this.Var3lbl.Visible=true;
					this.Var2lbl.Text="Stop Band Ripple(db)";
					this.Var3lbl.Visible=true;
					this.Var3lbl.Text="Stop Band Attenuation(db)";
					this.Var2txt.Visible=true;
					this.Var3txt.Visible=true;
					this.WindowType.Visible=false;
					break;
				}
				case (int)Scope.FilterTypes.EquiRipple:
				{
					this.Var1lbl.Text="Number of Coefficients";
					this.UpStoplbl.Text="Upper Stop Frequency(hz)";
					this.LowStoplbl.Text="Lower Stop Frequency(hz)";
					this.Var2lbl.Visible=true;
					this.Var3lbl.Visible=true;
					this.Var2lbl.Text="Upper Pass Frequency(hz)";
					this.Var3lbl.Visible=true;
					this.Var3lbl.Text="Lower Pass Frequency(hz)";
					this.Var2txt.Visible=true;
					this.Var3txt.Visible=true;
					this.WindowType.Visible=false;
					break;
				}
				case (int)Scope.FilterTypes.InverseChebyShev:
				{
					this.Var1lbl.Text="Order";
					this.UpStoplbl.Text="Upper Cutoff Frequency(hz)";
					this.LowStoplbl.Text="Lower Cutoff Frequency(hz)";
					this.Var2lbl.Visible=true;
					this.Var2lbl.Text="Stop Band Attenuation(db)";
					this.Var3lbl.Visible=false;
					this.Var2txt.Visible=true;
					this.Var3txt.Visible=false;
					this.WindowType.Visible=false;
					break;
				}
				case (int)Scope.FilterTypes.KaiserWindowed:
				{
					this.Var1lbl.Text="Number of Coefficients";
					this.UpStoplbl.Text="Upper Cutoff Frequency(hz)";
					this.LowStoplbl.Text="Lower Cutoff Frequency(hz)";
					this.Var2lbl.Visible=true;
					this.Var2lbl.Text="Beta";
					this.Var3lbl.Visible=false;
					this.Var2txt.Visible=true;
					this.Var3txt.Visible=false;
					this.WindowType.Visible=false;
					break;
				}
				// Windowed FIR hides Var2txt and shows the WindowType list in its place, keeping
				// Var2lbl as that list's caption.
				case (int)Scope.FilterTypes.Windowed:
				{
					this.Var1lbl.Text="Number of Coefficients";
					this.UpStoplbl.Text="Upper Cutoff Frequency(hz)";
					this.LowStoplbl.Text="Lower Cutoff Frequency(hz)";
					this.Var2lbl.Visible=true;
					this.Var2lbl.Text="Window Type";
					this.Var3lbl.Visible=false;
					this.Var2txt.Visible=false;
					this.Var3txt.Visible=false;
					this.WindowType.Visible=true;
					break;
				}
			}
			// Band pass and band stop show both stop-frequency boxes. High pass keeps only the
			// lower box and low pass only the upper, each relabelled as the single stop frequency.
			switch(cmbFilterType1.SelectedIndex)
			{
				case (int)Scope.PassTypes.Bandpass:
				case (int)Scope.PassTypes.BandStop:
				{
					this.UpStoplbl.Visible=true;
					this.UpStoptxt.Visible=true;
					this.LowStoplbl.Visible=true;
					this.LowStoptxt.Visible=true;
					break;
				}
				case (int)Scope.PassTypes.HighPass:
				{
					this.LowStoplbl.Text="Stop Frequency(hz)";
					this.UpStoplbl.Visible=false;
					this.UpStoptxt.Visible=false;
					this.LowStoplbl.Visible=true;
					this.LowStoptxt.Visible=true;
					// For EquiRipple high pass, Var3 becomes the single pass frequency and Var2 is
					// hidden. The low-pass case below mirrors this using Var2.
					if(cmbFilterMethod1.SelectedIndex==(int)Scope.FilterTypes.EquiRipple)
					{
						this.Var2txt.Visible=false;
						this.Var3lbl.Text="Pass Frequency(hz)";
						this.Var2lbl.Visible=false;
					}
					break;
				}
				case (int)Scope.PassTypes.LowPass:
				{
					this.UpStoplbl.Text="Stop Frequency(hz)";
					this.UpStoplbl.Visible=true;
					this.UpStoptxt.Visible=true;
					this.LowStoplbl.Visible=false;
					this.LowStoptxt.Visible=false;
					if(cmbFilterMethod1.SelectedIndex==(int)Scope.FilterTypes.EquiRipple)
					{
						this.Var3txt.Visible=false;
						this.Var3lbl.Visible=false;
						this.Var2lbl.Text="Pass Frequency(hz)";
					}
					break;
				}
			}
			// Re-clamps the existing values under the new rules. The stop frequencies go first,
			// then Var1 to Var3. Each later clamp reads values an earlier one may have just
			// changed, so reordering these calls changes the result.
			UpStoptxt_LostFocus(this,System.EventArgs.Empty);
			LowStoptxt_LostFocus(this,System.EventArgs.Empty);
			Var1txt_LostFocus(this,System.EventArgs.Empty);
			Var2txt_LostFocus(this,System.EventArgs.Empty);
			Var3txt_LostFocus(this,System.EventArgs.Empty);
		}

		/// <summary>
		/// Scaled and unscaled windows have different lists, so the list is rebuilt and the old
		/// index is kept where it still fits. Options page 7 (Spectral Analysis) being shown drops
		/// "Low Sidelobe" and "Rectangular": removing at 8 twice takes out both. An index out of
		/// range falls back to the last window of the new list.
		/// </summary>
		private void Scaledcheck_CheckedChanged(object sender, System.EventArgs e)
		{
			int i=this.WindowFunc.SelectedIndex;
			WindowFunc.Items.Clear();
			if(Scaledcheck.Checked)
			{
				WindowFunc.Items.AddRange(new object [] {"Blackman","Blackman-Harris","Blackman-Harris 4-Term","Blackman-Harris 7-Term","Exact Blackman","Flat Top","Hamming","Hanning","Low Sidelobe","Rectangular"});
				if(TabControl2.Contains(options[7]))
				{
					WindowFunc.Items.RemoveAt(8);
					WindowFunc.Items.RemoveAt(8);
				}
			}
			else
			{
				WindowFunc.Items.AddRange(new object [] {"Blackman","Blackman-Harris","Cosine Tapered","Exact Blackman","Exponential","Flat Top","Force","Hamming","Hanning","Kaiser","Triangular"});
			}
			try
			{
				// A kept index can name a different window, since index 2 is "Blackman-Harris
				// 4-Term" in the scaled list but "Cosine Tapered" in the unscaled one. Index 10
				// (Triangular) moved to the 8-item scaled list throws, so the catch selects index
				// 7.
				WindowFunc.SelectedIndex=i;
			}
			catch
			{
				WindowFunc.SelectedIndex=WindowFunc.Items.Count-1;
			}
		}

		/// <summary>
		/// Matches by name prefix because the two lists differ. Exponential, Force and Kaiser exist
		/// only in the unscaled list, so with Scaledcheck on, the extra parameter box always hides.
		/// </summary>
		private void WindowFunc_SelectionChangeCommitted(object sender, System.EventArgs e)
		{
			if(((string)WindowFunc.Items[WindowFunc.SelectedIndex]).StartsWith("Exponential"))
			{
				ExtraLbl.Visible=true;
				ExtraLbl.Text="Final Value";
				ExtraTxt.Visible=true;
			}
			else if(((string)WindowFunc.Items[WindowFunc.SelectedIndex]).StartsWith("Force"))
			{
				ExtraLbl.Visible=true;
				ExtraLbl.Text="Duty Cycle(%)";
				ExtraTxt.Visible=true;
			}
			else if(((string)WindowFunc.Items[WindowFunc.SelectedIndex]).StartsWith("Kaiser"))
			{
				ExtraLbl.Visible=true;
				ExtraLbl.Text="Beta";
				ExtraTxt.Visible=true;
			}
			else
			{
				ExtraLbl.Visible=false;
				ExtraTxt.Visible=false;
			}
		}

		/// <summary>
		/// Fast Hartley forces power-of-two sizing on and locks the checkbox. Other methods unlock
		/// it but leave its checked state as it was. The real/imaginary choice appears only for
		/// FFT.
		/// </summary>
		private void ComboBox2_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			if(this.ComboBox2.SelectedIndex==(int)Scope.TransType.FHartley)
			{
				this.Power2chk.Checked=true;
				this.Power2chk.Enabled=false;
			}
			else
			{
				this.Power2chk.Enabled=true;
			}
			if(ComboBox2.SelectedIndex==(int)Scope.TransType.FFT)
			{
				panel1.Visible=true;
			}
			else
			{
				panel1.Visible=false;
			}
		}

		/// <summary>
		/// Block size and its labels are shown only while power-of-two sizing is on. Setting
		/// Checked from ComboBox2_SelectedIndexChanged also runs this when the state actually
		/// changes.
		/// </summary>
		private void Power2chk_CheckedChanged(object sender, System.EventArgs e)
		{
			this.Label42.Visible=Power2chk.Checked;
			this.cmbFFTSize1.Visible=Power2chk.Checked;
			this.Label43.Visible=Power2chk.Checked;
		}

		/// <summary>
		/// Shares colorDialog1 with linkLabel2. The dialog is seeded from the swatch so it opens on
		/// the current colour, and the swatch changes only on OK.
		/// </summary>
		private void linkLabel1_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
		{
			ColorDialog dlg=this.colorDialog1;
			dlg.Color=TitleColor.BackColor;
			if(dlg.ShowDialog()==DialogResult.OK)
			{
				TitleColor.BackColor=dlg.Color;
			}
		}

		/// <summary>
		/// Same pattern for the limit swatch.
		/// </summary>
		private void linkLabel2_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
		{
			ColorDialog dlg=this.colorDialog1;
			dlg.Color=LimitColor.BackColor;
			if(dlg.ShowDialog()==DialogResult.OK)
			{
				LimitColor.BackColor=dlg.Color;
			}
		}

		/// <summary>
		/// Checking Use Lower Limit pushes lower below upper by 0.1 when needed; unchecking changes
		/// nothing. Both texts are parsed outside any try, so non-numeric limit text throws from
		/// this handler.
		/// </summary>
		private void LowerLimitChk_CheckedChanged(object sender, System.EventArgs e)
		{
			if(double.Parse(LowLimValtxt.Text)>=double.Parse(UpLimValtxt.Text)&&LowerLimitChk.Checked)
			{
				LowLimValtxt.Text=(double.Parse(UpLimValtxt.Text)-0.1)+"";
			}
		}

		/// <summary>
		/// Checking Use Upper Limit raises upper above lower: lower 5 with upper 5 makes upper 5.1.
		/// </summary>
		private void LimitHighChk_CheckedChanged(object sender, System.EventArgs e)
		{
			if(double.Parse(LowLimValtxt.Text)>=double.Parse(UpLimValtxt.Text)&&LimitHighChk.Checked)
			{
				UpLimValtxt.Text=(double.Parse(LowLimValtxt.Text)+0.1)+"";
			}
		}

		/// <summary>
		/// The ordering clamp applies only while Use Lower Limit is checked. An unparseable value
		/// is rebuilt from the upper limit whether or not the box is checked.
		/// </summary>
		private void LowLimValtxt_LostFocus(object sender, System.EventArgs e)
		{
			try
			{

				if(double.Parse(LowLimValtxt.Text)>=double.Parse(UpLimValtxt.Text)&&LowerLimitChk.Checked)
				{
					LowLimValtxt.Text=(double.Parse(UpLimValtxt.Text)-0.1)+"";
				}
			}
			catch
			{
				LowLimValtxt.Text=(double.Parse(UpLimValtxt.Text)-0.1)+"";
				LowLimValtxt.Focus();
			}
		}

		/// <summary>
		/// Same as the lower limit, raising upper above lower only while Use Upper Limit is
		/// checked.
		/// </summary>
		private void UpLimValtxt_LostFocus(object sender, System.EventArgs e)
		{
			try
			{
				if(double.Parse(UpLimValtxt.Text)<=double.Parse(LowLimValtxt.Text)&&LimitHighChk.Checked)
				{
					UpLimValtxt.Text=(double.Parse(LowLimValtxt.Text)+0.1)+"";
				}
			}
			catch
			{
				UpLimValtxt.Text=(double.Parse(LowLimValtxt.Text)+0.1)+"";
				UpLimValtxt.Focus();
			}
		}

		/// <summary>
		/// Auto spectrum hides both the harmonic field and UnWrap. Amplitude and phase show UnWrap,
		/// and harmonic analysis shows the harmonic count. Phase alone hides scaling and units;
		/// every other index shows them.
		/// </summary>
		private void comboBox1_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			if(SpecCombo.SelectedIndex==(int)Scope.SpecType.AutoSpec)
			{
				this.Harmnum.Visible=false;
				this.Paramlbl.Visible=false;
				this.WrapChk.Visible=false;
			}
			if(SpecCombo.SelectedIndex==(int)Scope.SpecType.Amplitude||SpecCombo.SelectedIndex==(int)Scope.SpecType.Phase)
			{
				this.Harmnum.Visible=false;
				this.Paramlbl.Visible=false;
				this.WrapChk.Visible=true;
			}
			if(SpecCombo.SelectedIndex==(int)Scope.SpecType.Harmonic)
			{
				this.Harmnum.Visible=true;
				this.Paramlbl.Visible=true;
				this.WrapChk.Visible=false;
			}
			if(SpecCombo.SelectedIndex==(int)Scope.SpecType.Phase)
			{
				this.label7.Visible=false;
				this.label8.Visible=false;
				this.ScalingCombo.Visible=false;
				this.UnitsCombo.Visible=false;
			}
			else
			{
				this.label7.Visible=true;
				this.label8.Visible=true;
				this.ScalingCombo.Visible=true;
				this.UnitsCombo.Visible=true;
			}
		}

		/// <summary>
		/// D stays 0 when the text fails to parse, after the catch has rewritten the box, so later
		/// checks compare 0 rather than the new text. SelectedIndex&lt;1 covers index 0 ("Band
		/// Pass" in the list) and no selection. There, upper stop 100 with lower stop 200 becomes
		/// 200.01. For EquiRipple, band pass keeps upper stop above upper pass (Var2) and band stop
		/// keeps it below.
		/// </summary>
		private void UpStoptxt_LostFocus(object sender, System.EventArgs e)
		{
			double D=0;
			try
			{
				D=double.Parse(UpStoptxt.Text);
			}
			catch
			{
				UpStoptxt.Text=(double.Parse(LowStoptxt.Text)+0.01)+"";
			}
			if((cmbFilterType1.SelectedIndex<1)&&D<double.Parse(LowStoptxt.Text))
			{
				UpStoptxt.Text=(double.Parse(LowStoptxt.Text)+0.01)+"";
			}
			if(cmbFilterMethod1.SelectedIndex==(int)Scope.FilterTypes.EquiRipple)
			{
				if((cmbFilterType1.SelectedIndex==(int)Scope.PassTypes.Bandpass)&&D<double.Parse(Var2txt.Text))
				{
					UpStoptxt.Text=(double.Parse(Var2txt.Text)+0.01)+"";
				}
				if((cmbFilterType1.SelectedIndex==(int)Scope.PassTypes.BandStop)&&D>double.Parse(Var2txt.Text))
				{
					UpStoptxt.Text=(double.Parse(Var2txt.Text)-0.01)+"";
				}

			}
		}

		/// <summary>
		/// Mirror of the upper-stop clamp: lower stays below upper by 0.01. For EquiRipple, band
		/// pass keeps lower stop below lower pass (Var3) and band stop keeps it above.
		/// </summary>
		private void LowStoptxt_LostFocus(object sender, System.EventArgs e)
		{
			double D=0;
			try
			{
				D=double.Parse(LowStoptxt.Text);
			}
			catch
			{
				LowStoptxt.Text=(double.Parse(UpStoptxt.Text)-0.01)+"";
			}
			if((cmbFilterType1.SelectedIndex<1)&&D>double.Parse(UpStoptxt.Text))
			{
				LowStoptxt.Text=(double.Parse(UpStoptxt.Text)-0.01)+"";
			}
			if(cmbFilterMethod1.SelectedIndex==(int)Scope.FilterTypes.EquiRipple)
			{
				if((cmbFilterType1.SelectedIndex==(int)Scope.PassTypes.Bandpass)&&D>double.Parse(Var3txt.Text))
				{
					LowStoptxt.Text=(double.Parse(Var3txt.Text)-0.01)+"";
				}
				if((cmbFilterType1.SelectedIndex==(int)Scope.PassTypes.BandStop)&&D<double.Parse(Var3txt.Text))
				{
					LowStoptxt.Text=(double.Parse(Var3txt.Text)+0.01)+"";
				}

			}
		}

		/// <summary>
		/// For Chebyshev, inverse Chebyshev and elliptic, Var2 is a ripple or attenuation in dB and
		/// must be positive, else it resets to 1. For elliptic it also may not exceed Var3: ripple
		/// 5 with attenuation 3 becomes 2.99. For EquiRipple, Var2 is the upper pass frequency,
		/// kept above Var3. With band pass it must stay below the upper stop, and with band stop
		/// above it.
		/// </summary>
		private void Var2txt_LostFocus(object sender, System.EventArgs e)
		{
			if(cmbFilterMethod1.SelectedIndex==(int)Scope.FilterTypes.ChebyShev||cmbFilterMethod1.SelectedIndex==(int)Scope.FilterTypes.InverseChebyShev)
			{
				try
				{
					if(double.Parse(Var2txt.Text)<=0)
					{
						Var2txt.Text="1";
					}
				}
				catch
				{
					Var2txt.Text="1";
				}
			}
			if(cmbFilterMethod1.SelectedIndex==(int)Scope.FilterTypes.Elliptic)
			{
				try
				{
					if(double.Parse(Var2txt.Text)<=0)
					{
						Var2txt.Text="1";
					}
				}
				catch
				{
					Var2txt.Text="1";
				}
				if(double.Parse(Var2txt.Text)>double.Parse(Var3txt.Text))
				{
					Var2txt.Text=(double.Parse(Var3txt.Text)-0.01)+"";
				}

			}
			if(cmbFilterMethod1.SelectedIndex==(int)Scope.FilterTypes.EquiRipple)
			{
				try
				{
					if(double.Parse(Var2txt.Text)<double.Parse(Var3txt.Text))
					{
						Var2txt.Text=(double.Parse(Var3txt.Text)+0.01)+"";
					}
				}
				catch
				{
					Var2txt.Text=(double.Parse(Var3txt.Text)+0.01)+"";
				}
				if(cmbFilterType1.SelectedIndex==(int)Scope.PassTypes.Bandpass&&double.Parse(Var2txt.Text)>double.Parse(UpStoptxt.Text))
				{
					Var2txt.Text=(double.Parse(UpStoptxt.Text)-0.01)+"";
				}
				if(cmbFilterType1.SelectedIndex==(int)Scope.PassTypes.BandStop&&double.Parse(Var2txt.Text)<double.Parse(UpStoptxt.Text))
				{
					Var2txt.Text=(double.Parse(UpStoptxt.Text)+0.01)+"";
				}
			}
		}

		/// <summary>
		/// For elliptic, attenuation must be positive (else 1) and is lifted to ripple plus 0.01
		/// when below it. For EquiRipple, Var3 is the lower pass frequency, kept below Var2. With
		/// band pass it stays above the lower stop, and with band stop below it.
		/// </summary>
		private void Var3txt_LostFocus(object sender, System.EventArgs e)
		{
			if(cmbFilterMethod1.SelectedIndex==(int)Scope.FilterTypes.Elliptic)
			{
				try
				{
					if(double.Parse(Var3txt.Text)<=0)
					{
						Var3txt.Text="1";
					}
				}
				catch
				{
					Var3txt.Text="1";
				}
				if(double.Parse(Var3txt.Text)<double.Parse(Var2txt.Text))
				{
					Var3txt.Text=(double.Parse(Var2txt.Text)+0.01)+"";
				}
				
			}
			if(cmbFilterMethod1.SelectedIndex==(int)Scope.FilterTypes.EquiRipple)
			{
				try	
				{
					if(double.Parse(Var3txt.Text)>double.Parse(Var2txt.Text))
					{
						Var3txt.Text=(double.Parse(Var2txt.Text)-0.01)+"";
					}
				}
				catch
				{
					Var3txt.Text=(double.Parse(Var2txt.Text)-0.01)+"";
				}
				if(cmbFilterType1.SelectedIndex==(int)Scope.PassTypes.Bandpass&&double.Parse(Var3txt.Text)<double.Parse(LowStoptxt.Text))
				{
					Var3txt.Text=(double.Parse(LowStoptxt.Text)+0.01)+"";
				}
				if(cmbFilterType1.SelectedIndex==(int)Scope.PassTypes.BandStop&&double.Parse(Var3txt.Text)>double.Parse(LowStoptxt.Text))
				{
					Var3txt.Text=(double.Parse(LowStoptxt.Text)-0.01)+"";
				}
			}
		}

		/// <summary>
		/// Order or coefficient count: non-integers and values below 1 become 1. EquiRipple further
		/// clamps to 8..511, so 3 becomes 8 and 600 becomes 511.
		/// </summary>
		private void Var1txt_LostFocus(object sender, System.EventArgs e)
		{
			try
			{

				if(int.Parse(Var1txt.Text)<1)
				{
					Var1txt.Text="1";
				}
			}
			catch
			{
				Var1txt.Text="1";
			}
			if(cmbFilterMethod1.SelectedIndex==(int)Scope.FilterTypes.EquiRipple)
			{
				if(int.Parse(Var1txt.Text)<8)
				{
					Var1txt.Text="8";
				}
				else
				{
					if(int.Parse(Var1txt.Text)>511)
					{
						Var1txt.Text="511";
					}
				}
			}
		}
	}
}
