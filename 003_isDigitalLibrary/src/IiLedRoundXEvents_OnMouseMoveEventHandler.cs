/*
 * Mouse-move callback receiving Shift, X and Y, without Button; hidden from COM.
 */
namespace isDigitalLibrary
{
    using System.Runtime.InteropServices;

    [ComVisible(false)]
    public delegate void IiLedRoundXEvents_OnMouseMoveEventHandler([In] short Shift, [In] int X, [In] int Y);
}
