using System;
using System.Drawing;
using System.Windows.Forms;
using AxprineRen;

namespace VScope
{
	/// <summary>
	/// The authorization form. It holds the authorization control; where no ActiveX control can be
	/// created the control cannot join the form, every call to it refuses and the scope keeps the
	/// rights its host gave it.
	/// </summary>
	internal class Form5 : System.Windows.Forms.Form
	{
		internal AxprineRenorization axprineRenorization1;
		private System.Windows.Forms.Label label1;

		internal Form5()
		{
			InitializeComponent();
		}

		#region Windows Form Designer generated code
		private void InitializeComponent()
		{
			this.axprineRenorization1 = new AxprineRenorization();
			this.label1 = new System.Windows.Forms.Label();
			((System.ComponentModel.ISupportInitialize)(this.axprineRenorization1)).BeginInit();
			this.SuspendLayout();
			// 
			// axprineRenorization1
			// 
			this.axprineRenorization1.Location = new System.Drawing.Point(0, 0);
			this.axprineRenorization1.Name = "axprineRenorization1";
			this.axprineRenorization1.Size = new System.Drawing.Size(400, 260);
			this.axprineRenorization1.TabIndex = 0;
			// 
			// label1
			// 
			this.label1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.label1.Name = "label1";
			this.label1.TabIndex = 1;
			this.label1.Text = "The authorization control is not available.";
			this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// Form5
			// 
			this.ClientSize = new System.Drawing.Size(400, 260);
			this.Controls.Add(this.label1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.Name = "Form5";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Authorization";
			this.Shown += new System.EventHandler(this.Form5_Shown);
			((System.ComponentModel.ISupportInitialize)(this.axprineRenorization1)).EndInit();
			this.ResumeLayout(false);
		}
		#endregion

		/// <summary>
		/// The control joins the form once the form is shown; when no control can be created the
		/// form stays as it is, with its note.
		/// </summary>
		private void Form5_Shown(object sender, EventArgs e)
		{
			try
			{
				Controls.Add(axprineRenorization1);
				axprineRenorization1.BringToFront();
			}
			catch (NotSupportedException)
			{
			}
		}
	}
}
