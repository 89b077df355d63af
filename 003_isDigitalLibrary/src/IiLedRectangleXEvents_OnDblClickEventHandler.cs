/*
 * Parameterless double-click callback type, kept out of COM type exports by ComVisible(false).
 */
namespace isDigitalLibrary
{
    using System.Runtime.InteropServices;

    [ComVisible(false)]
    public delegate void IiLedRectangleXEvents_OnDblClickEventHandler();
}
