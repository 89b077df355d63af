/*
 * Parameterless change-event callback type, hidden from COM.
 */
namespace isDigitalLibrary
{
    using System.Runtime.InteropServices;

    [ComVisible(false)]
    public delegate void IiLedRoundXEvents_OnChangeEventHandler();
}
