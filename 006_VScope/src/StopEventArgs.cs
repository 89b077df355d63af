/*
 * Empty event data exposed to COM, passed with the stop, record, auto-rearm and closing
 * notifications.
 */
using System;
using System.Runtime.InteropServices;
namespace VScope
{

    [ClassInterface(ClassInterfaceType.AutoDual)]
    [GuidAttribute("14C24FBA-80F7-4b7e-AFE4-5875E338386C")]
    public class StopEventArgs : System.EventArgs, IStopEventArgs
    {
        public StopEventArgs()
        {
        }
    }
}
