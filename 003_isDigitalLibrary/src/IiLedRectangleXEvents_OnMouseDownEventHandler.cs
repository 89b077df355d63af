/*
 * Mouse-down callback receiving button, shift state and X, Y; hidden from COM.
 */
namespace isDigitalLibrary
{
    using System.Runtime.InteropServices;

    [ComVisible(false)]
    public delegate void IiLedRectangleXEvents_OnMouseDownEventHandler([In] short Button, [In] short Shift, [In] int X, [In] int Y);
}
