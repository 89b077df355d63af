/*
 * Parameterless countdown-complete callback type, hidden from COM.
 */
namespace isDigitalLibrary
{
    using System.Runtime.InteropServices;

    [ComVisible(false)]
    public delegate void IiSevenSegmentClockXEvents_OnCountDownCompleteEventHandler();
}
