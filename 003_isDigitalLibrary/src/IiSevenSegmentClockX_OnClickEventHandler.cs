namespace isDigitalLibrary
{
    using System.Runtime.InteropServices;

    [TypeLibType(TypeLibTypeFlags.FHidden), ComVisible(false)]
    public delegate void IiSevenSegmentClockXEvents_OnClickEventHandler();
}
