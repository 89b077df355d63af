/*
 * Parameterless value-change callback type, hidden from COM.
 */
namespace isDigitalLibrary
{
    using System.Runtime.InteropServices;

    [ComVisible(false)]
    public delegate void IiSevenSegmentBinaryXEvents_OnValueChangeEventHandler();
}
