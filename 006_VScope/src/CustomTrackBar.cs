using System.ComponentModel;
using System.Windows.Forms;

namespace VScope
{
	/// <summary>
	/// Summary description for CustomTrackBar.
	/// </summary>
	public class CustomTrackBar : System.Windows.Forms.TrackBar
	{
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		/// <summary>
		/// Adds no behavior to TrackBar beyond the designer container disposed with the control.
		/// </summary>
		public CustomTrackBar()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
		}

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// The container is only created in InitializeComponent, so it is checked for null
			// before disposal.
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
			components = new System.ComponentModel.Container();
		} // End InitializeComponent()
		#endregion

	} // End class CustomTrackBar()
} // End namespace VScope
