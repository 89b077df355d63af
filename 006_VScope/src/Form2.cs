using System;
using System.Drawing;
using System.Windows.Forms;

namespace VScope
{
	/// <summary>
	/// The options dialog: tab 0 holds the display preferences, then one ScopePageDisplay tab per
	/// display, in the slots of ScopeDisplays (the same slots as the window's Graphs.Item).
	/// </summary>
	internal class Form2 : System.Windows.Forms.Form
	{
		internal System.Windows.Forms.TabControl TabControl1;
		private System.Windows.Forms.TabPage tabPage1;
		internal ScopePageDisplay[] ScopeDisplays = new ScopePageDisplay[5];
		internal Scope.ChannelCollection Channels;
		internal Scope.TriggerType Trigger;
		internal Scope.DataBuffer RawData;
		internal Scope.GraphCollection Graphs;
		internal Scope.DisplayPreferences DisplayPreference;
		private Form1 PForm;

		internal Form2(Form1 ParentForm)
		{
			PForm = ParentForm;
			InitializeComponent();
		}

		#region Windows Form Designer generated code
		private void InitializeComponent()
		{
			this.TabControl1 = new System.Windows.Forms.TabControl();
			this.tabPage1 = new System.Windows.Forms.TabPage();
			this.TabControl1.SuspendLayout();
			this.SuspendLayout();
			// 
			// TabControl1
			// 
			this.TabControl1.Controls.Add(this.tabPage1);
			this.TabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.TabControl1.Location = new System.Drawing.Point(0, 0);
			this.TabControl1.Name = "TabControl1";
			this.TabControl1.SelectedIndex = 0;
			this.TabControl1.Size = new System.Drawing.Size(560, 460);
			this.TabControl1.TabIndex = 0;
			// 
			// tabPage1
			// 
			this.tabPage1.Location = new System.Drawing.Point(4, 22);
			this.tabPage1.Name = "tabPage1";
			this.tabPage1.Size = new System.Drawing.Size(552, 434);
			this.tabPage1.TabIndex = 0;
			this.tabPage1.Text = "Display Preferences";
			// 
			// Form2
			// 
			this.ClientSize = new System.Drawing.Size(560, 460);
			this.Controls.Add(this.TabControl1);
			this.Name = "Form2";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Options";
			this.TabControl1.ResumeLayout(false);
			this.ResumeLayout(false);
		}
		#endregion
	}
}
