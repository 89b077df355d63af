using System.Drawing;
using System.ComponentModel;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace VScope
{
	[System.Runtime.InteropServices.GuidAttribute("8315A63E-EFD3-4e28-83A6-084E9B31E5F6")]
	internal class DCIcons : System.ComponentModel.Component
	{
		internal System.Windows.Forms.ImageList IconList;
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components;

		internal DCIcons(IContainer container)
		{
			// Adding to the container first lets it dispose this component with its owner.
			container.Add(this);
			InitializeComponent();
		}

		internal DCIcons() { InitializeComponent(); }

		/// <summary>
		/// Registers an instance built with the parameterless constructor with a container
		/// afterwards.
		/// </summary>
		internal void addto(IContainer container) { container.Add(this); }

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Managed children such as the image list are released only on an explicit Dispose,
			// not from a finalizer.
			if( disposing )
			{
				if(components != null)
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
			this.components = new System.ComponentModel.Container();
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(DCIcons));
			this.IconList = new System.Windows.Forms.ImageList(this.components);
			// 
			// IconList
			// 
			this.IconList.ImageSize = new System.Drawing.Size(16, 16);
			this.IconList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("IconList.ImageStream")));
			this.IconList.TransparentColor = System.Drawing.Color.Transparent;
		}
		#endregion
	}
}
