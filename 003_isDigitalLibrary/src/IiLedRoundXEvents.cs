/*
 * Declares an IDispatch-only event interface for change, click, double-click and mouse-down,
 * mouse-move and mouse-up notifications. A managed sink implements it and receives each event as a
 * dispatch call.
 */
namespace isDigitalLibrary
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>
    /// Because this is IDispatch-only, each event arrives through Invoke by DispId. The ids must
    /// match what the control fires; member names and declaration order do not.
    /// </summary>
    [ComImport, TypeLibType(TypeLibTypeFlags.FDispatchable), InterfaceType(ComInterfaceType.InterfaceIsIDispatch), Guid("0A362351-2E5E-11D3-85BF-00105AC8B715")]
    public interface IiLedRoundXEvents
    {
        [DispId(1), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void OnChange();
        [DispId(2), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void OnClick();
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(3)]
        void OnDblClick();
        /// <summary>
        /// No member here uses DispIds 4 or 5, so the mouse events start at 6.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(6)]
        void OnMouseDown([In] short Button, [In] short Shift, [In] int X, [In] int Y);
        [DispId(7), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void OnMouseMove([In] short Shift, [In] int X, [In] int Y);
        [DispId(8), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void OnMouseUp([In] short Button, [In] short Shift, [In] int X, [In] int Y);
    }
}
