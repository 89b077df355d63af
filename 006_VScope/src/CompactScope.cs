using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using Microsoft.Win32; 
using System.Runtime.InteropServices;
using Microsoft.VisualBasic;

namespace VScope
{
  	/*************************************************************************
	Product      : VirtualScope
	Title        : CompactScope
	Language     : C#
	-------------------------------------------------------------------------
	 Description  : General virtual oscilloscope, that displays any kind of
					data that is passed in.  Create a Scope in your driver
				    that uses this component.  Initialize it with the 
	                initialization file you would have properly built using
	                the VSEditor.
	 *************************************************************************/
	[GuidAttribute("D9473E40-DF61-487e-A831-571E5CCA2084")]
	public enum ChannelTypes 
	{Analog=0, Counter, Digital};
}

internal class SharedTables
{
	/// <summary>
	/// Static and shared by every user in the process; these tables start out null until assigned.
	/// </summary>
	internal static Hashtable FirstTable;
	internal static Hashtable SecondTable;
}
