/*
 * Parameterless click callback type, kept hidden from COM by ComVisible(false).
 */
namespace isDigitalLibrary
{
    using System.Runtime.InteropServices;

    [ComVisible(false)]
    public delegate void IiSevenSegmentClockXEvents_OnClickEventHandler();
}
