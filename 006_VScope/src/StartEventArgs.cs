using System;
using System.Runtime.InteropServices;
namespace VScope
{
    /// <summary>
    /// Used to pass information for starting the acquisition.
    /// This is the second level of events of onStartPressed, beginning at StartPressed
    /// </summary>
	[GuidAttribute("AA851F6A-9E2D-4306-82EC-EB152311F863")]
    [ClassInterface(ClassInterfaceType.AutoDual)]    
	public class StartEventArgs : System.EventArgs , IStartEventArgs
	{
        /// <summary>
        /// Record reads and writes this field; there is no separate record flag.
        /// </summary>
        private bool m_Record;

		public StartEventArgs(bool record)
		{
            Record = record;
        }

        public bool Record
        {
            get
            {return m_Record;}
            set
            {m_Record = value;}
        }
    }
}
