/*
 * Mouse-move callback with shift state and X, Y but no button; hidden from COM.
 */
namespace isDigitalLibrary
{
    using System.Runtime.InteropServices;

    [ComVisible(false)]
    public delegate void IiLedRectangleXEvents_OnMouseMoveEventHandler([In] short Shift, [In] int X, [In] int Y);
}
