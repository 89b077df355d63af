/*
 * Empty event data exposed to COM through an auto-dual class interface and passed when the trigger
 * event is raised.
 */
using System;
using System.Runtime.InteropServices;
namespace VScope
{

    [ClassInterface(ClassInterfaceType.AutoDual)]
    [GuidAttribute("9311A6F6-ED3F-40d0-9FEA-AC7F199A6602")]
    public class TriggerEventArgs : System.EventArgs, ITriggerEventArgs 
    {
        public TriggerEventArgs()
        {
        }
    }
}
