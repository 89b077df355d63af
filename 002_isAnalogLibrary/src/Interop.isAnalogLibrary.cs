/*
 * Declares, for the runtime's COM interop layer, the interfaces of an ActiveX control library
 * along with delegate types that mirror its event methods. The dual interfaces (odometer,
 * seven-segment, slider) are called from managed code into the native control, and the runtime
 * supplies every method body because each is marked InternalCall with runtime code type. The
 * dispinterfaces ending in Events go the other way: a host implements them as sinks and the
 * control invokes each member by its DispId. The delegates repeat the sink signatures parameter
 * for parameter, so handlers keep the same arguments and marshaling.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace isAnalogLibrary
{
    /// <summary>
    /// Pure dispinterface for the linear gauge's events, with DispIds 1 through 13 and no gaps.
    /// Since the control reaches each member through IDispatch by DispId, member order here has no
    /// effect, but each DispId must match the control's type library or the event goes to the wrong
    /// method or to none.
    /// </summary>
    [ComImport, InterfaceType(ComInterfaceType.InterfaceIsIDispatch), Guid("C5412DE5-2E2F-11D3-85BF-00105AC8B715"), TypeLibType(TypeLibTypeFlags.FDispatchable)]
    public interface IiLinearGaugeXEvents
    {
        /// <summary>
        /// This and the next seven members carry PreserveSig, while DispIds 9 to 13 do not. Because
        /// all of them return void, the return shape the sink exposes is the same either way.
        /// </summary>
        [DispId(1), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void OnPositionChange();
    [DispId(2), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
    void OnCurrentMaxChange();
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(3)]
    void OnCurrentMinChange();
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(4)]
    void OnClick();
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(5)]
    void OnDblClick();
    [DispId(6), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
    void OnMouseDown([In] short Button, [In] short Shift, [In] int X, [In] int Y);
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(7)]
    void OnMouseMove([In] short Shift, [In] int X, [In] int Y);
    [DispId(8), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
    void OnMouseUp([In] short Button, [In] short Shift, [In] int X, [In] int Y);
    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(9)]
    void OnPositionOverMax();
    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(10)]
    void OnPositionUnderMin();
    [DispId(11), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
    void OnPositionOverLimit([In] int LimitIndex);
    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(12)]
    void OnPositionUnderLimit([In] int LimitIndex);
    [DispId(13), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
    void OnCustomizeTickLabel([In] int Index, [MarshalAs(UnmanagedType.BStr), In, Out] ref string DisplayText);
    }
    /// <summary>
    /// This interface has no InterfaceType attribute, so it defaults to a dual interface, which
    /// its flags also declare as dual and dispatchable. Early-bound calls then go through the
    /// vtable in declaration order. Reordering or inserting members here shifts every later slot
    /// and calls the wrong native method, even with DispIds unchanged.
    /// </summary>
    [ComImport, Guid("C5412E24-2E2F-11D3-85BF-00105AC8B715"), TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    public interface IiOdometerX
    {
    /// <summary>
    /// DispId -552 is the standard OLE stock dispatch ID for AboutBox. Because this member lacks
    /// PreserveSig, the runtime turns a failing HRESULT from the native call into a managed
    /// exception instead of returning it.
    /// </summary>
    [DispId(-552), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
    void AboutBox();
    /// <summary>
    /// DispIds here run 13, 14, 16 and skip 15. That is harmless, because the ID only matters for
    /// late-bound IDispatch calls, while early-bound calls use the vtable slot set by declaration
    /// position.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(13)]
    void ShowPropertyEditor();
    /// <summary>
    /// The value crosses as a plain double. Counting the seven IUnknown and IDispatch slots first,
    /// this is the ninth method slot, zero-based index 9, after AboutBox at 7 and
    /// ShowPropertyEditor at 8.
    /// </summary>
    [DispId(14), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
    void SetValueNoEvent([In] double Value);
    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(16)]
    void RepaintAll();
    /// <summary>
    /// BeginUpdate, EndUpdate, Lock and Unlock are plain void calls. Nothing in these declarations
    /// enforces calling them in pairs or in a particular order; any such rule belongs to the native
    /// control.
    /// </summary>
    [DispId(17), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
    void BeginUpdate();
    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(18)]
    void EndUpdate();
    [DispId(19), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
    void Lock();
    [DispId(20), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
    void Unlock();
    }
    /// <summary>
    /// This is a dispinterface, flagged dispatchable only. The host implements it as an
    /// event sink, and the control calls it by DispId.
    /// </summary>
    [ComImport, InterfaceType(ComInterfaceType.InterfaceIsIDispatch), TypeLibType(TypeLibTypeFlags.FDispatchable), Guid("C5412E26-2E2F-11D3-85BF-00105AC8B715")]
    public interface IiOdometerXEvents
    {
        
    /// <summary>
    /// DispIds 1 to 3 are followed by a jump to 6 for the mouse events. The gap is part of the
    /// control's contract, so renumbering the mouse members to 4 and 5 would leave them never
    /// called.
    /// </summary>
    [DispId(1), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
    void OnChange();
    [DispId(2), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
    void OnClick();
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(3)]
    void OnDblClick();
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(6)]
    void OnMouseDown([In] short Button, [In] short Shift, [In] int X, [In] int Y);
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(7)]
    void OnMouseMove([In] short Shift, [In] int X, [In] int Y);
    [DispId(8), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
    void OnMouseUp([In] short Button, [In] short Shift, [In] int X, [In] int Y);
    }
    /// <summary>
    /// Same members in the same order as IiOdometerX, but under a different GUID and with different
    /// DispIds. The runtime queries for each interface by its GUID, so an object exposing one of
    /// the two cannot be cast to the other.
    /// </summary>
    [ComImport, TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable), Guid("C5412E2F-2E2F-11D3-85BF-00105AC8B715")]
    public interface IiSevenSegmentAnalogX
    {
        
    [DispId(-552), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
    void AboutBox();
    /// <summary>
    /// The hex DispIds work out to 17, 18, then 22 through 26 for RepaintAll, BeginUpdate,
    /// EndUpdate, Lock and Unlock; for example, 0x1a is 1 × 16 + 10 = 26.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x11)]
    void ShowPropertyEditor();
    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x12)]
    void SetValueNoEvent([In] double Value);
    [DispId(0x16), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
    void RepaintAll();
    [DispId(0x17), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
    void BeginUpdate();
    [DispId(0x18), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
    void EndUpdate();
    [DispId(0x19), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
    void Lock();
    [DispId(0x1a), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
    void Unlock();
    }
    /// <summary>
    /// Laid out like the odometer event sink, with OnValueChange taking DispId 1 in place of
    /// OnChange and the mouse events again at 6, 7 and 8.
    /// </summary>
    [TypeLibType(TypeLibTypeFlags.FDispatchable), InterfaceType(ComInterfaceType.InterfaceIsIDispatch), ComImport, Guid("C5412E31-2E2F-11D3-85BF-00105AC8B715")]
    public interface IiSevenSegmentAnalogXEvents
    {
        
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(1)]
    void OnValueChange();
    [DispId(2), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
    void OnClick();
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(3)]
    void OnDblClick();
    [DispId(6), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
    void OnMouseDown([In] short Button, [In] short Shift, [In] int X, [In] int Y);
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(7)]
    void OnMouseMove([In] short Shift, [In] int X, [In] int Y);
    [DispId(8), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
    void OnMouseUp([In] short Button, [In] short Shift, [In] int X, [In] int Y);
    }
    /// <summary>
    /// ResetMinMax is declared first, so it takes vtable index 7, right after the three IUnknown
    /// and four IDispatch methods, even though its DispId 0x1f (31) is lower than only AboutBox's.
    /// Slot position and DispId are independent, and moving this member would shift every later
    /// slot.
    /// </summary>
    [ComImport, Guid("C5412E02-2E2F-11D3-85BF-00105AC8B715"), TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    public interface IiSliderX
    {
        
    [DispId(0x1f), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
    void ResetMinMax();
    [DispId(-552), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
    void AboutBox();
    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x29)]
    void ShowPropertyEditor();
    /// <summary>
    /// 0x2a is 42, one above ShowPropertyEditor's 0x29 (41).
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x2a)]
    void SetPositionNoEvent([In] double Value);
    [DispId(0x2e), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
    void RepaintAll();
    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x30)]
    void BeginUpdate();
    [DispId(0x31), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
    void EndUpdate();
    /// <summary>
    /// DispIds jump from 0x31 (49) to 0x37 (55) and 0x38 (56) for Lock and Unlock. Vtable order
    /// still follows declaration, so these are the last two slots.
    /// </summary>
    [DispId(0x37), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
    void Lock();
    [DispId(0x38), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
    void Unlock();
    }
    /// <summary>
    /// Declaration order here does not follow DispId order: OnPositionUnderMin (1) and
    /// OnPositionOverMax (3) appear after DispIds 2 and 4 through 11. That is fine for a
    /// dispinterface, which is bound only by DispId. Same-named events use other IDs than in the
    /// linear gauge sink, where OnPositionChange is 1 and here it is 4, so one sink implementation
    /// cannot serve both.
    /// </summary>
    [ComImport, InterfaceType(ComInterfaceType.InterfaceIsIDispatch), TypeLibType(TypeLibTypeFlags.FDispatchable), Guid("C5412E04-2E2F-11D3-85BF-00105AC8B715")]
    public interface IiSliderXEvents
    {
        
    /// <summary>
    /// Key is an in-out 16-bit value, so a value the sink writes to it is marshaled back to the
    /// control after the call.
    /// </summary>
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(2)]
    void OnKeyPress([In, Out] ref short Key);
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(4)]
    void OnPositionChange();
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(5)]
    void OnCurrentMaxChange();
    [DispId(6), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
    void OnCurrentMinChange();
    [DispId(7), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
    void OnClick();
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(8)]
    void OnDblClick();
    [DispId(9), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
    void OnMouseDown([In] short Button, [In] short Shift, [In] int X, [In] int Y);
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(10)]
    void OnMouseMove([In] short Shift, [In] int X, [In] int Y);
    [DispId(11), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
    void OnMouseUp([In] short Button, [In] short Shift, [In] int X, [In] int Y);
    [DispId(1), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
    void OnPositionUnderMin();
    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(3)]
    void OnPositionOverMax();
    [DispId(12), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
    void OnCustomizeTickLabel([In] int Index, [MarshalAs(UnmanagedType.BStr), In, Out] ref string DisplayText);
    /// <summary>
    /// DispIds 12 through 18 (0x12) follow with no gaps, ending at OnPositionChangeUser.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(13)]
    void OnPositionChangeFinished();
    /// <summary>
    /// Key is in-out for both OnKeyDown and OnKeyUp, while Shift is input only, so changes to Shift
    /// inside the sink are not seen by the control.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(14)]
    void OnKeyDown([In, Out] ref short Key, [In] short Shift);
    [DispId(15), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
    void OnKeyUp([In, Out] ref short Key, [In] short Shift);
    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x10)]
    void OnPositionOverLimit([In] int LimitIndex);
    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x11)]
    void OnPositionUnderLimit([In] int LimitIndex);
    [DispId(0x12), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
    void OnPositionChangeUser();
    }
    /// <summary>
    /// Delegate types for the event sinks' members, not exposed to COM.
    /// Each signature must match its sink method exactly, including In and Out and BStr marshaling.
    /// </summary>
    [ComVisible(false)]
    public delegate void IiLinearGaugeXEvents_OnClickEventHandler();

    /// <summary>
    /// Each delegate is named after its sink interface and member, with the argument list copied
    /// unchanged. A delegate with no parameters can only be paired with a sink method that also
    /// takes none.
    /// </summary>
    [ComVisible(false)]
    public delegate void IiLinearGaugeXEvents_OnCurrentMaxChangeEventHandler();

    [ComVisible(false)]
    public delegate void IiLinearGaugeXEvents_OnCurrentMinChangeEventHandler();

    /// <summary>
    /// Keeps the ref BSTR parameter from the sink method so that a handler can replace the tick
    /// label text and have the new string travel back through the sink to the control.
    /// </summary>
    [ComVisible(false)]
    public delegate void IiLinearGaugeXEvents_OnCustomizeTickLabelEventHandler([In] int Index, [MarshalAs(UnmanagedType.BStr), In, Out] ref string DisplayText);

    [ComVisible(false)]
    public delegate void IiLinearGaugeXEvents_OnDblClickEventHandler();

    /// <summary>
    /// Parameter types must stay short, short, int, int in this order to line up with the sink's
    /// OnMouseDown; swapping in int for Button would no longer match the sink signature.
    /// </summary>
    [ComVisible(false)]
    public delegate void IiLinearGaugeXEvents_OnMouseDownEventHandler([In] short Button, [In] short Shift, [In] int X, [In] int Y);

    [ComVisible(false)]
    public delegate void IiLinearGaugeXEvents_OnMouseMoveEventHandler([In] short Shift, [In] int X, [In] int Y);

    [ComVisible(false)]
    public delegate void IiLinearGaugeXEvents_OnMouseUpEventHandler([In] short Button, [In] short Shift, [In] int X, [In] int Y);

    [ComVisible(false)]
    public delegate void IiLinearGaugeXEvents_OnPositionChangeEventHandler();

    /// <summary>
    /// Over-limit and under-limit delegates both take the single int LimitIndex that the sink
    /// receives with DispIds 11 and 12.
    /// </summary>
    [ComVisible(false)]
    public delegate void IiLinearGaugeXEvents_OnPositionOverLimitEventHandler([In] int LimitIndex);

    [ComVisible(false)]
    public delegate void IiLinearGaugeXEvents_OnPositionOverMaxEventHandler();

    [ComVisible(false)]
    public delegate void IiLinearGaugeXEvents_OnPositionUnderLimitEventHandler([In] int LimitIndex);

    [ComVisible(false)]
    public delegate void IiLinearGaugeXEvents_OnPositionUnderMinEventHandler();

    /// <summary>
    /// Odometer delegates follow, one per member of IiOdometerXEvents, matching its no-argument
    /// change, click and double-click events and its three mouse events.
    /// </summary>
    [ComVisible(false)]
    public delegate void IiOdometerXEvents_OnChangeEventHandler();

    [ComVisible(false)]
    public delegate void IiOdometerXEvents_OnClickEventHandler();

    [ComVisible(false)]
    public delegate void IiOdometerXEvents_OnDblClickEventHandler();

    [ComVisible(false)]
    public delegate void IiOdometerXEvents_OnMouseDownEventHandler([In] short Button, [In] short Shift, [In] int X, [In] int Y);

    [ComVisible(false)]
    public delegate void IiOdometerXEvents_OnMouseMoveEventHandler([In] short Shift, [In] int X, [In] int Y);

    [ComVisible(false)]
    public delegate void IiOdometerXEvents_OnMouseUpEventHandler([In] short Button, [In] short Shift, [In] int X, [In] int Y);

    /// <summary>
    /// Seven-segment delegates mirror IiSevenSegmentAnalogXEvents in the same way; only the
    /// value-change event name differs from the odometer set.
    /// </summary>
    [ComVisible(false)]
    public delegate void IiSevenSegmentAnalogXEvents_OnClickEventHandler();

    [ComVisible(false)]
    public delegate void IiSevenSegmentAnalogXEvents_OnDblClickEventHandler();

    [ComVisible(false)]
    public delegate void IiSevenSegmentAnalogXEvents_OnMouseDownEventHandler([In] short Button, [In] short Shift, [In] int X, [In] int Y);

    [ComVisible(false)]
    public delegate void IiSevenSegmentAnalogXEvents_OnMouseMoveEventHandler([In] short Shift, [In] int X, [In] int Y);

    [ComVisible(false)]
    public delegate void IiSevenSegmentAnalogXEvents_OnMouseUpEventHandler([In] short Button, [In] short Shift, [In] int X, [In] int Y);

    [ComVisible(false)]
    public delegate void IiSevenSegmentAnalogXEvents_OnValueChangeEventHandler();

    /// <summary>
    /// Slider delegates mirror IiSliderXEvents members. Their names match the linear gauge
    /// delegates, but the two event sinks dispatch under different DispIds, so the delegate types
    /// are not interchangeable between them.
    /// </summary>
    [ComVisible(false)]
    public delegate void IiSliderXEvents_OnClickEventHandler();

    [ComVisible(false)]
    public delegate void IiSliderXEvents_OnCurrentMaxChangeEventHandler();

    /// <summary>
    /// Like the max-change delegate above it, this takes no arguments, matching the sink member
    /// with DispId 6.
    /// </summary>
    [ComVisible(false)]
    public delegate void IiSliderXEvents_OnCurrentMinChangeEventHandler();
}
