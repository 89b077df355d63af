/*
 * Declares an IDispatch-only event interface carrying only click, double-click and mouse
 * notifications, with no change event.
 */
namespace isDigitalLibrary
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [ComImport, Guid("0A362364-2E5E-11D3-85BF-00105AC8B715"), TypeLibType(TypeLibTypeFlags.FDispatchable), InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IiSevenSegmentCharacterXEvents
    {
        /// <summary>
        /// Here click is id 1 and double-click id 2, one lower than in the other event interfaces.
        /// A sink written for one of those interfaces cannot reuse these ids.
        /// </summary>
        [DispId(1), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void OnClick();
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(2)]
        void OnDblClick();
        [DispId(6), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void OnMouseDown([In] short Button, [In] short Shift, [In] int X, [In] int Y);
        [DispId(7), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void OnMouseMove([In] short Shift, [In] int X, [In] int Y);
        [DispId(8), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void OnMouseUp([In] short Button, [In] short Shift, [In] int X, [In] int Y);
    }
}
