using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using Microsoft.Win32; 
using System.Runtime.InteropServices;

namespace VScope
{
    /*
     * This example shows how to add Windows XP-style progress bars in the StatusBar control.
     */
    [GuidAttribute("F2B94D2F-250F-4255-A7FC-6A4C4CFF9658")]
	internal class ProgressBarPanel : System.Windows.Forms.StatusBarPanel
	{
		private System.Windows.Forms.ProgressBar progressBar;
		/// <summary>
		/// Set once the progress bar has been added to the parent status bar's controls.
		/// </summary>
		private bool isAdded = false;	 // helper for the first Draw item

		// Constructor
		internal ProgressBarPanel()
		{
			InitializeComponent();
		}

		// The StatusPanel class has an event handler called DrawItemEventHandler 
		// that will handle the drawing of the panel and background.
		internal void ParentDrawItemHandler(Object sender, StatusBarDrawItemEventArgs sbdevent)
		{
			// The progress bar is added to the parent status bar on the first owner-draw call,
			// because Parent is only known once the panel sits in a status bar; the flag stops it
			// being added again on later redraws.
			if (!isAdded) 
			{
				((StatusBar)Parent).Controls.Add(progressBar);
				isAdded = true; 
			}
			// The status bar raises this event for every owner-drawn panel, so only bounds meant
			// for this panel move the bar.
			if (sbdevent.Panel == this) 
			{
				// The bar is a separate child control laid over the panel, so it has to follow the
				// panel's bounds on every redraw.
				progressBar.Bounds = sbdevent.Bounds;
			}
		}

		// Make sure that the components are disposed properly if 
		// the code forgets to.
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

		[System.ComponentModel.CategoryAttribute("Progress")]
		internal ProgressBar ProgressBar
		{
			get{return progressBar;}
		}

		private void InitializeComponent()
		{
			progressBar = new System.Windows.Forms.ProgressBar();
			((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
			// 
			// progressBar1
			//
			this.progressBar.Location = new System.Drawing.Point(17, 17);
			this.progressBar.Name = "progressBar1";
			this.progressBar.TabIndex = 0;
			// 
			// ProgressBarPanel  This is the panel you will add to the statusbar
			// 
			((System.ComponentModel.ISupportInitialize)(this)).EndInit();
		}

		private System.ComponentModel.Container components = null;
	}
}
