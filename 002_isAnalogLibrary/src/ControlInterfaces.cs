namespace isAnalogLibrary
{
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>
    /// The class interface of iAnalogDisplayXClass, with the members the coclass implements (its IID is not in the type library files here).
    /// </summary>
    public interface IiAnalogDisplayX
    {
        [DispId(-512), MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        [return: ComAliasName("stdole.IFontDisp")]
        stdole.IFontDisp get_Font();
        [DispId(-512), MethodImpl(MethodImplOptions.InternalCall)]
        void let_Font([In, MarshalAs(UnmanagedType.Interface), ComAliasName("stdole.IFontDisp")] stdole.IFontDisp Value);
        [DispId(-512), MethodImpl(MethodImplOptions.InternalCall)]
        void set_Font([In, MarshalAs(UnmanagedType.Interface), ComAliasName("stdole.IFontDisp")] ref stdole.IFontDisp Value);
        [DispId(-552), MethodImpl(MethodImplOptions.InternalCall)]
        void AboutBox();
        [DispId(9), MethodImpl(MethodImplOptions.InternalCall)]
        void ShowPropertyEditor();
        [DispId(10), MethodImpl(MethodImplOptions.InternalCall)]
        void SetValueNoEvent([In] double Value);
        [DispId(11), MethodImpl(MethodImplOptions.InternalCall)]
        void RepaintAll();
        [DispId(12), MethodImpl(MethodImplOptions.InternalCall)]
        void BeginUpdate();
        [DispId(13), MethodImpl(MethodImplOptions.InternalCall)]
        void EndUpdate();
        [DispId(14), MethodImpl(MethodImplOptions.InternalCall)]
        void Lock();
        [DispId(15), MethodImpl(MethodImplOptions.InternalCall)]
        void Unlock();
    }

    public interface iAnalogDisplayX : IiAnalogDisplayX, IiAnalogDisplayXEvents_Event
    {
    }

    /// <summary>
    /// Empty: the coclass implements no events, so the event interface holds none.
    /// </summary>
    [ComVisible(false)]
    public interface IiAnalogDisplayXEvents_Event
    {
    }

    /// <summary>
    /// The class interface of iAnalogOutputXClass, with the members the coclass implements (its IID is not in the type library files here).
    /// </summary>
    public interface IiAnalogOutputX
    {
        [DispId(-512), MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        [return: ComAliasName("stdole.IFontDisp")]
        stdole.IFontDisp get_Font();
        [DispId(-512), MethodImpl(MethodImplOptions.InternalCall)]
        void let_Font([In, MarshalAs(UnmanagedType.Interface), ComAliasName("stdole.IFontDisp")] stdole.IFontDisp Value);
        [DispId(-512), MethodImpl(MethodImplOptions.InternalCall)]
        void set_Font([In, MarshalAs(UnmanagedType.Interface), ComAliasName("stdole.IFontDisp")] ref stdole.IFontDisp Value);
        [DispId(-552), MethodImpl(MethodImplOptions.InternalCall)]
        void AboutBox();
        [DispId(8), MethodImpl(MethodImplOptions.InternalCall)]
        void ShowPropertyEditor();
        [DispId(9), MethodImpl(MethodImplOptions.InternalCall)]
        void SetValueNoEvent([In] double Value);
        [DispId(10), MethodImpl(MethodImplOptions.InternalCall)]
        void Clear();
        [DispId(11), MethodImpl(MethodImplOptions.InternalCall)]
        void ClearSelection();
        [DispId(12), MethodImpl(MethodImplOptions.InternalCall)]
        void CopyToClipboard();
        [DispId(13), MethodImpl(MethodImplOptions.InternalCall)]
        void CutToClipboard();
        [DispId(15), MethodImpl(MethodImplOptions.InternalCall)]
        void PasteFromClipboard();
        [DispId(16), MethodImpl(MethodImplOptions.InternalCall)]
        void Undo();
        [DispId(17), MethodImpl(MethodImplOptions.InternalCall)]
        void ClearUndo();
        [DispId(19), MethodImpl(MethodImplOptions.InternalCall)]
        void SelectAll();
        [DispId(26), MethodImpl(MethodImplOptions.InternalCall)]
        void Lock();
        [DispId(27), MethodImpl(MethodImplOptions.InternalCall)]
        void Unlock();
    }

    public interface iAnalogOutputX : IiAnalogOutputX, IiAnalogOutputXEvents_Event
    {
    }

    /// <summary>
    /// Empty: the coclass implements no events, so the event interface holds none.
    /// </summary>
    [ComVisible(false)]
    public interface IiAnalogOutputXEvents_Event
    {
    }

    /// <summary>
    /// The class interface of iAngularGaugeXClass, with the members the coclass implements (its IID is not in the type library files here).
    /// </summary>
    public interface IiAngularGaugeX
    {
        [DispId(-552), MethodImpl(MethodImplOptions.InternalCall)]
        void AboutBox();
        [DispId(61), MethodImpl(MethodImplOptions.InternalCall)]
        void ResetMinMax();
        [DispId(70), MethodImpl(MethodImplOptions.InternalCall)]
        void ShowPropertyEditor();
        [DispId(71), MethodImpl(MethodImplOptions.InternalCall)]
        void SetPositionNoEvent([In] double Value);
        [DispId(82), MethodImpl(MethodImplOptions.InternalCall)]
        void RepaintAll();
        [DispId(83), MethodImpl(MethodImplOptions.InternalCall)]
        void BeginUpdate();
        [DispId(84), MethodImpl(MethodImplOptions.InternalCall)]
        void EndUpdate();
        [DispId(85), MethodImpl(MethodImplOptions.InternalCall)]
        void AddLimit([In] int PointerSize, [In] int PointerMargin, [In] bool DrawScaleSide, [In] double UpperValue, [In] double LowerValue, [In, ComAliasName("stdole.OLE_COLOR")] uint UpperPointerColor, [In, ComAliasName("stdole.OLE_COLOR")] uint LowerPointerColor);
        [DispId(86), MethodImpl(MethodImplOptions.InternalCall)]
        void RemoveLimit([In] int Index);
        [DispId(87), MethodImpl(MethodImplOptions.InternalCall)]
        void RemoveAllLimits();
        [DispId(89), MethodImpl(MethodImplOptions.InternalCall)]
        double GetLimitUpperValue([In] int Index);
        [DispId(90), MethodImpl(MethodImplOptions.InternalCall)]
        double GetLimitLowerValue([In] int Index);
        [DispId(91), MethodImpl(MethodImplOptions.InternalCall)]
        int GetLimitPointerSize([In] int Index);
        [DispId(92), MethodImpl(MethodImplOptions.InternalCall)]
        int GetLimitPointerMargin([In] int Index);
        [DispId(93), MethodImpl(MethodImplOptions.InternalCall)]
        [return: ComAliasName("stdole.OLE_COLOR")]
        uint GetLimitUpperPointerColor([In] int Index);
        [DispId(94), MethodImpl(MethodImplOptions.InternalCall)]
        [return: ComAliasName("stdole.OLE_COLOR")]
        uint GetLimitLowerPointerColor([In] int Index);
        [DispId(95), MethodImpl(MethodImplOptions.InternalCall)]
        bool GetLimitShowUpperPointer([In] int Index);
        [DispId(96), MethodImpl(MethodImplOptions.InternalCall)]
        bool GetLimitShowLowerPointer([In] int Index);
        [DispId(97), MethodImpl(MethodImplOptions.InternalCall)]
        bool GetLimitDrawScaleSide([In] int Index);
        [DispId(101), MethodImpl(MethodImplOptions.InternalCall)]
        void SetLimitUpperValue([In] int Index, [In] double Value);
        [DispId(102), MethodImpl(MethodImplOptions.InternalCall)]
        void SetLimitLowerValue([In] int Index, [In] double Value);
        [DispId(103), MethodImpl(MethodImplOptions.InternalCall)]
        void SetLimitPointerSize([In] int Index, [In] int Value);
        [DispId(104), MethodImpl(MethodImplOptions.InternalCall)]
        void SetLimitPointerMargin([In] int Index, [In] int Value);
        [DispId(105), MethodImpl(MethodImplOptions.InternalCall)]
        void SetLimitUpperPointerColor([In] int Index, [In, ComAliasName("stdole.OLE_COLOR")] uint Value);
        [DispId(106), MethodImpl(MethodImplOptions.InternalCall)]
        void SetLimitLowerPointerColor([In] int Index, [In, ComAliasName("stdole.OLE_COLOR")] uint Value);
        [DispId(107), MethodImpl(MethodImplOptions.InternalCall)]
        void SetLimitShowUpperPointer([In] int Index, [In] bool Value);
        [DispId(108), MethodImpl(MethodImplOptions.InternalCall)]
        void SetLimitShowLowerPointer([In] int Index, [In] bool Value);
        [DispId(109), MethodImpl(MethodImplOptions.InternalCall)]
        void SetLimitDrawScaleSide([In] int Index, [In] bool Value);
        [DispId(110), MethodImpl(MethodImplOptions.InternalCall)]
        void Lock();
        [DispId(111), MethodImpl(MethodImplOptions.InternalCall)]
        void Unlock();
    }

    public interface iAngularGaugeX : IiAngularGaugeX, IiAngularGaugeXEvents_Event
    {
    }

    /// <summary>
    /// Empty: the coclass implements no events, so the event interface holds none.
    /// </summary>
    [ComVisible(false)]
    public interface IiAngularGaugeXEvents_Event
    {
    }

    /// <summary>
    /// The class interface of iGradientXClass, with the members the coclass implements (its IID is not in the type library files here).
    /// </summary>
    public interface IiGradientX
    {
        [DispId(-552), MethodImpl(MethodImplOptions.InternalCall)]
        void AboutBox();
        [DispId(1), MethodImpl(MethodImplOptions.InternalCall)]
        void ShowPropertyEditor();
        [DispId(7), MethodImpl(MethodImplOptions.InternalCall)]
        void RepaintAll();
        [DispId(8), MethodImpl(MethodImplOptions.InternalCall)]
        void BeginUpdate();
        [DispId(9), MethodImpl(MethodImplOptions.InternalCall)]
        void EndUpdate();
        [DispId(10), MethodImpl(MethodImplOptions.InternalCall)]
        void Lock();
        [DispId(11), MethodImpl(MethodImplOptions.InternalCall)]
        void Unlock();
    }

    public interface iGradientX : IiGradientX, IiGradientXEvents_Event
    {
    }

    /// <summary>
    /// Empty: the coclass implements no events, so the event interface holds none.
    /// </summary>
    [ComVisible(false)]
    public interface IiGradientXEvents_Event
    {
    }

    /// <summary>
    /// The class interface of iKnobXClass, with the members the coclass implements (its IID is not in the type library files here).
    /// </summary>
    public interface IiKnobX
    {
        [DispId(-552), MethodImpl(MethodImplOptions.InternalCall)]
        void AboutBox();
        [DispId(35), MethodImpl(MethodImplOptions.InternalCall)]
        void ResetMinMax();
        [DispId(45), MethodImpl(MethodImplOptions.InternalCall)]
        void ShowPropertyEditor();
        [DispId(46), MethodImpl(MethodImplOptions.InternalCall)]
        void SetPositionNoEvent([In] double Value);
        [DispId(50), MethodImpl(MethodImplOptions.InternalCall)]
        void RepaintAll();
        [DispId(51), MethodImpl(MethodImplOptions.InternalCall)]
        void BeginUpdate();
        [DispId(52), MethodImpl(MethodImplOptions.InternalCall)]
        void EndUpdate();
        [DispId(55), MethodImpl(MethodImplOptions.InternalCall)]
        void Lock();
        [DispId(58), MethodImpl(MethodImplOptions.InternalCall)]
        void Unlock();
    }

    public interface iKnobX : IiKnobX, IiKnobXEvents_Event
    {
    }

    /// <summary>
    /// Empty: the coclass implements no events, so the event interface holds none.
    /// </summary>
    [ComVisible(false)]
    public interface IiKnobXEvents_Event
    {
    }

    /// <summary>
    /// The class interface of iLabelXClass, with the members the coclass implements (its IID is not in the type library files here).
    /// </summary>
    public interface IiLabelX
    {
        [DispId(-512), MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        [return: ComAliasName("stdole.IFontDisp")]
        stdole.IFontDisp get_Font();
        [DispId(-512), MethodImpl(MethodImplOptions.InternalCall)]
        void let_Font([In, MarshalAs(UnmanagedType.Interface), ComAliasName("stdole.IFontDisp")] stdole.IFontDisp Value);
        [DispId(-512), MethodImpl(MethodImplOptions.InternalCall)]
        void set_Font([In, MarshalAs(UnmanagedType.Interface), ComAliasName("stdole.IFontDisp")] ref stdole.IFontDisp Value);
        [DispId(-552), MethodImpl(MethodImplOptions.InternalCall)]
        void AboutBox();
        [DispId(40), MethodImpl(MethodImplOptions.InternalCall)]
        void RepaintAll();
        [DispId(41), MethodImpl(MethodImplOptions.InternalCall)]
        void BeginUpdate();
        [DispId(42), MethodImpl(MethodImplOptions.InternalCall)]
        void EndUpdate();
        [DispId(43), MethodImpl(MethodImplOptions.InternalCall)]
        void Lock();
        [DispId(44), MethodImpl(MethodImplOptions.InternalCall)]
        void Unlock();
        [DispId(15), MethodImpl(MethodImplOptions.InternalCall)]
        void ShowPropertyEditor();
    }

    public interface iLabelX : IiLabelX, IiLabelXEvents_Event
    {
    }

    /// <summary>
    /// Empty: the coclass implements no events, so the event interface holds none.
    /// </summary>
    [ComVisible(false)]
    public interface IiLabelXEvents_Event
    {
    }

    /// <summary>
    /// The class interface of iLedBarXClass, with the members the coclass implements (its IID is not in the type library files here).
    /// </summary>
    public interface IiLedBarX
    {
        [DispId(-552), MethodImpl(MethodImplOptions.InternalCall)]
        void AboutBox();
        [DispId(15), MethodImpl(MethodImplOptions.InternalCall)]
        void ResetMinMax();
        [DispId(23), MethodImpl(MethodImplOptions.InternalCall)]
        void ShowPropertyEditor();
        [DispId(24), MethodImpl(MethodImplOptions.InternalCall)]
        void SetPositionNoEvent([In] double Value);
        [DispId(27), MethodImpl(MethodImplOptions.InternalCall)]
        void RepaintAll();
        [DispId(28), MethodImpl(MethodImplOptions.InternalCall)]
        void BeginUpdate();
        [DispId(29), MethodImpl(MethodImplOptions.InternalCall)]
        void EndUpdate();
        [DispId(30), MethodImpl(MethodImplOptions.InternalCall)]
        void Lock();
        [DispId(31), MethodImpl(MethodImplOptions.InternalCall)]
        void Unlock();
    }

    public interface iLedBarX : IiLedBarX, IiLedBarXEvents_Event
    {
    }

    /// <summary>
    /// Empty: the coclass implements no events, so the event interface holds none.
    /// </summary>
    [ComVisible(false)]
    public interface IiLedBarXEvents_Event
    {
    }
}

namespace stdole
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// The OLE font interface, which the reference assemblies do not hold.
    /// </summary>
    [ComImport, Guid("BEF6E003-A874-101A-8BBA-00AA00300CAB"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IFontDisp
    {
    }
}
