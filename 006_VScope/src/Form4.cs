using System;
using System.Drawing;
using System.Windows.Forms;

namespace VScope
{
	/// <summary>
	/// The error box: shows one message at a time without stopping the window behind it.
	/// </summary>
	internal class Form4 : System.Windows.Forms.Form
	{
		internal System.Windows.Forms.TextBox textBox1;
		private System.Windows.Forms.Button button1;

		internal Form4()
		{
			InitializeComponent();
		}

		/// <summary>
		/// Shows an error.
		/// </summary>
		internal void Show(string message)
		{
			Show(message, false);
		}

		/// <summary>
		/// Notice is true for a message that tells the user something rather than reporting an
		/// error; it only changes the caption.
		/// </summary>
		internal void Show(string message, bool notice)
		{
			this.Text = notice ? "Information" : "Error";
			textBox1.Text = message;
			if (!Visible)
				Show();
			Activate();
		}

		#region Windows Form Designer generated code
		private void InitializeComponent()
		{
			this.textBox1 = new System.Windows.Forms.TextBox();
			this.button1 = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// textBox1
			// 
			this.textBox1.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.textBox1.Location = new System.Drawing.Point(12, 12);
			this.textBox1.Multiline = true;
			this.textBox1.Name = "textBox1";
			this.textBox1.ReadOnly = true;
			this.textBox1.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			this.textBox1.Size = new System.Drawing.Size(376, 100);
			this.textBox1.TabIndex = 1;
			this.textBox1.TabStop = false;
			// 
			// button1
			// 
			this.button1.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.button1.Location = new System.Drawing.Point(313, 120);
			this.button1.Name = "button1";
			this.button1.Size = new System.Drawing.Size(75, 23);
			this.button1.TabIndex = 0;
			this.button1.Text = "OK";
			this.button1.Click += new System.EventHandler(this.button1_Click);
			// 
			// Form4
			// 
			this.AcceptButton = this.button1;
			this.ClientSize = new System.Drawing.Size(400, 155);
			this.Controls.Add(this.textBox1);
			this.Controls.Add(this.button1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "Form4";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Error";
			this.TopMost = true;
			this.Closing += new System.ComponentModel.CancelEventHandler(this.Form4_Closing);
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		#endregion

		private void button1_Click(object sender, EventArgs e)
		{
			Hide();
		}

		/// <summary>
		/// The box is kept for the next message: closing only hides it.
		/// </summary>
		private void Form4_Closing(object sender, System.ComponentModel.CancelEventArgs e)
		{
			e.Cancel = true;
			Hide();
		}
	}
}
