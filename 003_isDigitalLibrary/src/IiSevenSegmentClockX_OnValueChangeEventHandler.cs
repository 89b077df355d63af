namespace isDigitalLibrary
{
    using System.Runtime.InteropServices;

    [ComVisible(false), TypeLibType(TypeLibTypeFlags.FHidden)]
    public delegate void IiSevenSegmentClockXEvents_OnValueChangeEventHandler();
}
