namespace VScope
{
	using System;
	using System.Drawing;
	using System.ComponentModel;
	using System.Windows.Forms;
	
	public class CustomAutoHide : System.Windows.Forms.UserControl
	{
		internal System.Windows.Forms.Button button1;
		private System.Windows.Forms.ImageList imageList1;
		internal System.Windows.Forms.Panel panel2;
		internal System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.Timer timer1;
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.ToolTip toolTip1;
		private long lasttime;
		private int AutoWidth= 20;
		/// <summary>
		/// Fixed open width used in place of auto sizing; Hide overwrites it with the current
		/// width.
		/// </summary>
		private int ShowWidth= 189;		//Getting a weird overlay problem with auto sizing
		private bool showing = true;

		public CustomAutoHide()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
		} // End CustomAutoHide()

		// Dispose(bool disposing) executes in two distinct scenarios.
		// If disposing equals true, the method has been called directly
		// or indirectly by a user's code. Managed and unmanaged resources
		// can be disposed.
		// If disposing equals false, the method has been called by the
		// runtime from inside the finalizer and you should not reference
		// other objects. Only unmanaged resources can be disposed.
		protected override void Dispose( bool disposing )
		{
			// Check to see if Dispose has already been called.
			if(disposing)
			{
				if(components != null)
				{
					components.Dispose();
				} // End if
			} // End if

			// Call Dispose on your base class.
			base.Dispose(disposing);
		} // End Dispose()
		#region Component Designer generated code

		internal void add(System.Windows.Forms.Control toAdd)
		{
			panel1.Controls.Add(toAdd);
		}

		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(CustomAutoHide));
			this.button1 = new System.Windows.Forms.Button();
			this.imageList1 = new System.Windows.Forms.ImageList(this.components);
			this.panel2 = new System.Windows.Forms.Panel();
			this.panel1 = new System.Windows.Forms.Panel();
			this.timer1 = new System.Windows.Forms.Timer(this.components);
			this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
			this.panel2.SuspendLayout();
			this.SuspendLayout();
			// 
			// button1
			// 
			this.button1.Dock = System.Windows.Forms.DockStyle.Right;
			this.button1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.button1.ImageIndex = 0;
			this.button1.ImageList = this.imageList1;
			this.button1.Location = new System.Drawing.Point(134, 0);
			this.button1.Name = "button1";
			this.button1.Size = new System.Drawing.Size(16, 14);
			this.button1.TabIndex = 1;
			this.toolTip1.SetToolTip(this.button1, "Auto Hide");
			this.button1.Click += new System.EventHandler(this.button1_Click);
			this.button1.MouseHover += new System.EventHandler(this.panel2_MouseHover);
			// 
			// imageList1
			// 
			this.imageList1.ImageSize = new System.Drawing.Size(16, 16);
			this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
			this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
			// 
			// panel2
			// 
			this.panel2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.panel2.Controls.Add(this.button1);
			this.panel2.Dock = System.Windows.Forms.DockStyle.Top;
			this.panel2.Location = new System.Drawing.Point(0, 0);
			this.panel2.Name = "panel2";
			this.panel2.Size = new System.Drawing.Size(152, 16);
			this.panel2.TabIndex = 4;
			this.panel2.Paint += new System.Windows.Forms.PaintEventHandler(this.panel2_Paint);
			this.panel2.MouseHover += new System.EventHandler(this.panel2_MouseHover);
			// 
			// panel1
			// 
			this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.panel1.Location = new System.Drawing.Point(0, 16);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(152, 536);
			this.panel1.TabIndex = 5;
			this.panel1.MouseHover += new System.EventHandler(this.panel1_MouseHover);
			// 
			// timer1
			// 
			this.timer1.Interval = 10;
			this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
			// 
			// CustomAutoHide
			// 
			this.Controls.Add(this.panel1);
			this.Controls.Add(this.panel2);
			this.Name = "CustomAutoHide";
			this.Size = new System.Drawing.Size(152, 552);
			this.panel2.ResumeLayout(false);
			this.ResumeLayout(false);

		} // End InitializeComponent()
		#endregion

		private void textBox1_Enter(object sender, System.EventArgs e)
		{
			this.panel2.Focus();
		} // End textBox1_Enter()

		private void panel2_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
		{
			// While the timer runs the panel is still sliding, so the caption stays level until
			// the slide ends.
			using(Font font = new Font(FontFamily.GenericSansSerif, 8))
			if(showing || timer1.Enabled)
			{
				e.Graphics.DrawString("Scan List", font, Brushes.Black, new Rectangle(0, 0, 100, 16));
			} // End if
			else
			{
				// When shut, the caption is drawn turned 90 degrees, so the y offset of -16 keeps
				// it inside the 16-wide strip.
				e.Graphics.RotateTransform(90);
				e.Graphics.DrawString("Scan List", font, Brushes.Black, new Rectangle(0, -16, 100, 16));
			} // End else
		} // End panel2_Paint()

		private void panel2_MouseHover(object sender, System.EventArgs e)
		{
			this.OnMouseHover(e);
		} // End panel2_MouseHover()

		private void timer1_Tick(object sender, System.EventArgs e)
		{
			long time = DateTime.Now.Ticks;
			if(showing)
			{
				// Step size is 10 pixels per 10 ms elapsed since Show or Hide; for example 50 ms
				// gives 50 pixels. Elapsed time is measured from the start, not the last tick, so
				// the step grows each tick.
				if(this.Width < (ShowWidth - (10 * (((time - lasttime)/TimeSpan.TicksPerMillisecond)/10.0))))
				{
					this.Width += (int)(10 * (((time - lasttime)/TimeSpan.TicksPerMillisecond)/10.0));
				} // End if
				else
				{
					// Clamping to ShowWidth ends the slide exactly at the open width and stops the
					// timer.
					this.Width = ShowWidth;
					timer1.Enabled = false;
				} // End else
				panel2.Refresh();
			}
			else
			{
				if(this.Width > (AutoWidth + (10 * (((time - lasttime)/TimeSpan.TicksPerMillisecond)/10.0))))
				{
					this.Width -= (int)(10 * (((time - lasttime)/TimeSpan.TicksPerMillisecond)/10.0));
				} // End if
				else
				{
					// Once shut, the body and button are hidden and the header is made 100 tall so
					// the rotated caption has room.
					this.Width = AutoWidth;
					timer1.Enabled = false;
					panel1.Hide();
					button1.Hide();
					panel2.Height = 100;
				} // End else
				panel2.Refresh();
			} // End else
		} // End timer1_Tick()

		internal new void Show()
		{
			// The slide measures elapsed time from here, so this must be set before the timer
			// starts.
			lasttime = DateTime.Now.Ticks;
			showing = true;
			this.panel1.Show();
			this.button1.Show();
			// Restores the 16-high header that Hide's end step enlarged.
			this.panel2.Height = 16;
			timer1.Enabled = true;
			this.Focus();
		} // End Show()

		internal new void Hide()
		{
			lasttime = DateTime.Now.Ticks;
			showing = false;
			// Image index 0 stores the current width so the next Show slides back to the width the
			// user left it at.
			if(button1.ImageIndex == 0)
			{
				ShowWidth = this.Width;
			} // End if
			timer1.Enabled = true;
		} // End Hide()

		private void panel1_MouseHover(object sender, System.EventArgs e)
		{
			this.OnMouseHover(e);
		} // End panel1_MouseHover()

		private void button1_Click(object sender, System.EventArgs e)
		{
			// The tooltip text is the only state flipped here; its first letter picks which text
			// comes next.
			if(toolTip1.GetToolTip(button1).StartsWith("A"))
			{
				toolTip1.SetToolTip(button1, "UnAuto-Hide");
			} // End if
			else
			{
				toolTip1.SetToolTip(button1, "Auto-Hide");
			} // End else
		} // End button1_Click()
	} // End class CustomAutoHide()
} // End namespace VScope
