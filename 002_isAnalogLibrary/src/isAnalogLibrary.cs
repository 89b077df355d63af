/*
 * Declares runtime-callable wrappers for seven ActiveX controls: an analog display, an analog
 * output, an angular gauge, a gradient, a knob, a label and an LED bar. Each class is a ComImport
 * coclass whose Guid is the control's CLSID, so creating one creates that COM object. Each extern
 * method has no C# body; the runtime forwards the call to the control through the dispatch ID on
 * the method. The classes share no state and call nothing among themselves; they only link the
 * caller to the control. Events come from the source interface named in ComSourceInterfaces and
 * reach .NET code through the matching _Event interface each class implements.
 */
namespace isAnalogLibrary
{
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;


#pragma warning disable 1591

    /// <summary>
    /// ClassInterfaceType.None means no class interface is made for this type, so callers reach it
    /// only through the interfaces it lists. The type library flags mark it as creatable, licensed
    /// and a control. The ComSourceInterfaces string is a null-separated list of event interfaces,
    /// ended by a double null.
    /// </summary>
    [ComImport, Guid("C5412DAA-2E2F-11D3-85BF-00105AC8B715"), ComSourceInterfaces("isAnalogLibrary.IiAnalogDisplayXEvents\0\0"), ClassInterface(ClassInterfaceType.None), TypeLibType(TypeLibTypeFlags.FCanCreate | TypeLibTypeFlags.FLicensed | TypeLibTypeFlags.FControl)]
    public class iAnalogDisplayXClass : IiAnalogDisplayX, iAnalogDisplayX, IiAnalogDisplayXEvents_Event
    {
        /// <summary>
        /// DispId -512 is the standard OLE font property, and the three Font accessors below share
        /// it. SpecialName marks them as property accessors, not plain methods.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [SpecialName]
        [DispId(-512)]
        [return: MarshalAs(UnmanagedType.Interface)]
        [return: ComAliasName("stdole.IFontDisp")]
        public extern virtual stdole.IFontDisp get_Font();

        /// <summary>
        /// let_Font is the property-put form: the font object is passed by value to the control
        /// under the same dispatch ID as get_Font.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [SpecialName]
        [DispId(-512)]
        public extern virtual void let_Font([In, MarshalAs(UnmanagedType.Interface), ComAliasName("stdole.IFontDisp")] stdole.IFontDisp Value);

        /// <summary>
        /// set_Font is the put-by-reference form of the same property. The parameter is ref but
        /// marked [In], so it is marshalled only toward the control.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [SpecialName]
        [DispId(-512)]
        public extern virtual void set_Font([In, MarshalAs(UnmanagedType.Interface), ComAliasName("stdole.IFontDisp")] ref stdole.IFontDisp Value);

        /// <summary>
        /// DispId -552 is the standard OLE about-box method ID, and every class in this namespace
        /// uses it for AboutBox.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(-552)]
        public extern virtual void AboutBox();

        /// <summary>
        /// Only the DispId ties this method to the control, not its name. The same method name has
        /// a different ID in each class: ShowPropertyEditor is 9 here, 8 in the output class and 70
        /// in the gauge. So IDs can't be copied from one class to another.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(9)]
        public extern virtual void ShowPropertyEditor();

        /// <summary>
        /// The double is passed straight through as a COM double. Nothing in this class checks its
        /// range, so any limits are up to the control.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(10)]
        public extern virtual void SetValueNoEvent([In] double Value);

        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(11)]
        public extern virtual void RepaintAll();

        /// <summary>
        /// BeginUpdate and EndUpdate are separate, independent COM calls. Nothing in this class
        /// pairs them or counts nesting, so keeping them balanced is the caller's job.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(12)]
        public extern virtual void BeginUpdate();

        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(13)]
        public extern virtual void EndUpdate();

        /// <summary>
        /// Lock and Unlock, like the update pair, are unrelated calls at this layer. Their dispatch
        /// IDs (14 and 15 here) are all that link them to the control.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(14)]
        public extern virtual void Lock();

        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(15)]
        public extern virtual void Unlock();
    }

    /// <summary>
    /// Same wrapper pattern as the display class, with its own CLSID and event interface. Its
    /// methods use a separate dispatch ID numbering, so SetValueNoEvent here is 9, not 10.
    /// </summary>
    [ComImport, Guid("C5412DB8-2E2F-11D3-85BF-00105AC8B715"), ComSourceInterfaces("isAnalogLibrary.IiAnalogOutputXEvents\0\0"), ClassInterface(ClassInterfaceType.None), TypeLibType(TypeLibTypeFlags.FCanCreate | TypeLibTypeFlags.FLicensed | TypeLibTypeFlags.FControl)]
    public class iAnalogOutputXClass : IiAnalogOutputX, iAnalogOutputX, IiAnalogOutputXEvents_Event
    {
        /// <summary>
        /// The Font trio again shares DispId -512, matching the display and label classes. Only
        /// these three classes expose Font accessors.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [SpecialName]
        [DispId(-512)]
        [return: MarshalAs(UnmanagedType.Interface)]
        [return: ComAliasName("stdole.IFontDisp")]
        public extern virtual stdole.IFontDisp get_Font();

        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [SpecialName]
        [DispId(-512)]
        public extern virtual void let_Font([In, MarshalAs(UnmanagedType.Interface), ComAliasName("stdole.IFontDisp")] stdole.IFontDisp Value);

        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [SpecialName]
        [DispId(-512)]
        public extern virtual void set_Font([In, MarshalAs(UnmanagedType.Interface), ComAliasName("stdole.IFontDisp")] ref stdole.IFontDisp Value);

        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(-552)]
        public extern virtual void AboutBox();

        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(8)]
        public extern virtual void ShowPropertyEditor();

        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(9)]
        public extern virtual void SetValueNoEvent([In] double Value);

        /// <summary>
        /// Clear through SelectAll take no arguments and return nothing. Any result, including
        /// failure, comes back only as a COM error raised by the runtime.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(10)]
        public extern virtual void Clear();

        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(11)]
        public extern virtual void ClearSelection();

        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(12)]
        public extern virtual void CopyToClipboard();

        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(13)]
        public extern virtual void CutToClipboard();

        /// <summary>
        /// The IDs here skip from 13 to 15 and from 17 to 19. Each number must still match the
        /// control's own table, so fill no gaps and renumber nothing.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(15)]
        public extern virtual void PasteFromClipboard();

        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(16)]
        public extern virtual void Undo();

        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(17)]
        public extern virtual void ClearUndo();

        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(19)]
        public extern virtual void SelectAll();

        /// <summary>
        /// Lock and Unlock sit at 26 and 27 in this class, far from the 14 and 15 used by the
        /// display class.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(26)]
        public extern virtual void Lock();

        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(27)]
        public extern virtual void Unlock();
    }

    /// <summary>
    /// The gauge wrapper has no Font accessors. Most of its members manage a set of limits, each
    /// addressed by an int Index, plus the common about, editor, repaint, update and lock calls.
    /// </summary>
    [ComImport, Guid("C5412DD5-2E2F-11D3-85BF-00105AC8B715"), ComSourceInterfaces("isAnalogLibrary.IiAngularGaugeXEvents\0\0"), ClassInterface(ClassInterfaceType.None), TypeLibType(TypeLibTypeFlags.FCanCreate | TypeLibTypeFlags.FLicensed | TypeLibTypeFlags.FControl)]
    public class iAngularGaugeXClass : IiAngularGaugeX, iAngularGaugeX, IiAngularGaugeXEvents_Event
    {
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(-552)]
        public extern virtual void AboutBox();

        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(61)]
        public extern virtual void ResetMinMax();

        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(70)]
        public extern virtual void ShowPropertyEditor();

        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(71)]
        public extern virtual void SetPositionNoEvent([In] double Value);

        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(82)]
        public extern virtual void RepaintAll();

        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(83)]
        public extern virtual void BeginUpdate();

        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(84)]
        public extern virtual void EndUpdate();

        /// <summary>
        /// Colors are stdole.OLE_COLOR values held as uint. In plain RGB form an OLE_COLOR is
        /// 0x00BBGGRR, so pure red is 0x000000FF and pure blue 0x00FF0000. The bool is marshalled
        /// as a COM VARIANT_BOOL.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(85)]
        public extern virtual void AddLimit([In] int PointerSize, [In] int PointerMargin, [In] bool DrawScaleSide, [In] double UpperValue, [In] double LowerValue, [In, ComAliasName("stdole.OLE_COLOR")] uint UpperPointerColor, [In, ComAliasName("stdole.OLE_COLOR")] uint LowerPointerColor);

        /// <summary>
        /// Index is passed as-is with no check here. What counts as a valid index, and what happens
        /// outside it, is decided by the control and shows up as a COM error.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(86)]
        public extern virtual void RemoveLimit([In] int Index);

        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(87)]
        public extern virtual void RemoveAllLimits();

        /// <summary>
        /// Each GetLimit method reads one field of the limit at Index, and each SetLimit method
        /// from DispId 101 writes it. The getters run from 89 to 97 and the setters from 101 to
        /// 109.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(89)]
        public extern virtual double GetLimitUpperValue([In] int Index);

        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(90)]
        public extern virtual double GetLimitLowerValue([In] int Index);

        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(91)]
        public extern virtual int GetLimitPointerSize([In] int Index);

        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(92)]
        public extern virtual int GetLimitPointerMargin([In] int Index);

        /// <summary>
        /// The return value is an OLE_COLOR carried as uint. Decode it as 0x00BBGGRR: a result of
        /// 0x0000FF00 is pure green.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: ComAliasName("stdole.OLE_COLOR")]
        [DispId(93)]
        public extern virtual uint GetLimitUpperPointerColor([In] int Index);

        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: ComAliasName("stdole.OLE_COLOR")]
        [DispId(94)]
        public extern virtual uint GetLimitLowerPointerColor([In] int Index);

        /// <summary>
        /// A bool return comes back from a VARIANT_BOOL, so any nonzero value from the control
        /// reads as true.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(95)]
        public extern virtual bool GetLimitShowUpperPointer([In] int Index);

        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(96)]
        public extern virtual bool GetLimitShowLowerPointer([In] int Index);

        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(97)]
        public extern virtual bool GetLimitDrawScaleSide([In] int Index);

        /// <summary>
        /// The setters take the limit's Index first and then the new value. Swapping the two ints
        /// in SetLimitPointerSize or SetLimitPointerMargin still compiles but changes a different
        /// limit.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(101)]
        public extern virtual void SetLimitUpperValue([In] int Index, [In] double Value);

        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(102)]
        public extern virtual void SetLimitLowerValue([In] int Index, [In] double Value);

        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(103)]
        public extern virtual void SetLimitPointerSize([In] int Index, [In] int Value);

        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(104)]
        public extern virtual void SetLimitPointerMargin([In] int Index, [In] int Value);

        /// <summary>
        /// For example, passing Index 0 and 0x000000FF sets the first limit's upper pointer to red,
        /// if the control counts indexes from zero.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(105)]
        public extern virtual void SetLimitUpperPointerColor([In] int Index, [In, ComAliasName("stdole.OLE_COLOR")] uint Value);

        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(106)]
        public extern virtual void SetLimitLowerPointerColor([In] int Index, [In, ComAliasName("stdole.OLE_COLOR")] uint Value);

        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(107)]
        public extern virtual void SetLimitShowUpperPointer([In] int Index, [In] bool Value);

        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(108)]
        public extern virtual void SetLimitShowLowerPointer([In] int Index, [In] bool Value);

        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(109)]
        public extern virtual void SetLimitDrawScaleSide([In] int Index, [In] bool Value);

        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(110)]
        public extern virtual void Lock();

        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(111)]
        public extern virtual void Unlock();
    }

    /// <summary>
    /// The gradient wrapper has the smallest surface here: about box, property editor, repaint,
    /// update pair and lock pair, with IDs 1 and 7 through 11.
    /// </summary>
    [ComImport, Guid("6F367B64-2E71-11D3-85BF-00105AC8B715"), ComSourceInterfaces("isAnalogLibrary.IiGradientXEvents\0\0"), ClassInterface(ClassInterfaceType.None), TypeLibType(TypeLibTypeFlags.FCanCreate | TypeLibTypeFlags.FLicensed | TypeLibTypeFlags.FControl)]
    public class iGradientXClass : IiGradientX, iGradientX, IiGradientXEvents_Event
    {
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(-552)]
        public extern virtual void AboutBox();

        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(1)]
        public extern virtual void ShowPropertyEditor();

        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(7)]
        public extern virtual void RepaintAll();

        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(8)]
        public extern virtual void BeginUpdate();

        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(9)]
        public extern virtual void EndUpdate();

        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(10)]
        public extern virtual void Lock();

        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(11)]
        public extern virtual void Unlock();
    }

    /// <summary>
    /// The knob wrapper has the same members as the LED bar and most of the gauge's non-limit ones.
    /// Its IDs are 35, 45, 46, 50 to 52, 55 and 58.
    /// </summary>
    [ComImport, Guid("C5412DC7-2E2F-11D3-85BF-00105AC8B715"), ComSourceInterfaces("isAnalogLibrary.IiKnobXEvents\0\0"), ClassInterface(ClassInterfaceType.None), TypeLibType(TypeLibTypeFlags.FCanCreate | TypeLibTypeFlags.FLicensed | TypeLibTypeFlags.FControl)]
    public class iKnobXClass : IiKnobX, iKnobX, IiKnobXEvents_Event
    {
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(-552)]
        public extern virtual void AboutBox();

        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(35)]
        public extern virtual void ResetMinMax();

        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(45)]
        public extern virtual void ShowPropertyEditor();

        /// <summary>
        /// SetPositionNoEvent takes a double like the display's SetValueNoEvent, but under its own
        /// name and ID, so the two are not interchangeable across classes.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(46)]
        public extern virtual void SetPositionNoEvent([In] double Value);

        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(50)]
        public extern virtual void RepaintAll();

        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(51)]
        public extern virtual void BeginUpdate();

        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(52)]
        public extern virtual void EndUpdate();

        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(55)]
        public extern virtual void Lock();

        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(58)]
        public extern virtual void Unlock();
    }

    /// <summary>
    /// The label wrapper has the Font accessors and the common calls. Its CLSID doesn't follow the
    /// C5412… pattern the other controls share, so take care copying attributes from a neighbouring
    /// class.
    /// </summary>
    [ComImport, Guid("EBF31E97-980B-4C2B-9645-8FEBD518356B"), ComSourceInterfaces("isAnalogLibrary.IiLabelXEvents\0\0"), ClassInterface(ClassInterfaceType.None), TypeLibType(TypeLibTypeFlags.FCanCreate | TypeLibTypeFlags.FLicensed | TypeLibTypeFlags.FControl)]
    public class iLabelXClass : IiLabelX, iLabelX, IiLabelXEvents_Event
    {
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [SpecialName]
        [DispId(-512)]
        [return: MarshalAs(UnmanagedType.Interface)]
        [return: ComAliasName("stdole.IFontDisp")]
        public extern virtual stdole.IFontDisp get_Font();

        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [SpecialName]
        [DispId(-512)]
        public extern virtual void let_Font([In, MarshalAs(UnmanagedType.Interface), ComAliasName("stdole.IFontDisp")] stdole.IFontDisp Value);

        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [SpecialName]
        [DispId(-512)]
        public extern virtual void set_Font([In, MarshalAs(UnmanagedType.Interface), ComAliasName("stdole.IFontDisp")] ref stdole.IFontDisp Value);

        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(-552)]
        public extern virtual void AboutBox();

        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(40)]
        public extern virtual void RepaintAll();

        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(41)]
        public extern virtual void BeginUpdate();

        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(42)]
        public extern virtual void EndUpdate();

        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(43)]
        public extern virtual void Lock();

        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(44)]
        public extern virtual void Unlock();

        /// <summary>
        /// ShowPropertyEditor is declared last here, with ID 15, lower than the members above it.
        /// With no class interface, the order of declarations in this class sets no vtable layout.
        /// Dispatch goes by the ID.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(15)]
        public extern virtual void ShowPropertyEditor();
    }

    /// <summary>
    /// The LED bar wrapper mirrors the knob's member set but with IDs 15 through 31. Each ID must
    /// match this control's own numbering.
    /// </summary>
    [ComImport, Guid("C5412E14-2E2F-11D3-85BF-00105AC8B715"), ComSourceInterfaces("isAnalogLibrary.IiLedBarXEvents\0\0"), ClassInterface(ClassInterfaceType.None), TypeLibType(TypeLibTypeFlags.FCanCreate | TypeLibTypeFlags.FLicensed | TypeLibTypeFlags.FControl)]
    public class iLedBarXClass : IiLedBarX, iLedBarX, IiLedBarXEvents_Event
    {
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(-552)]
        public extern virtual void AboutBox();

        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(15)]
        public extern virtual void ResetMinMax();

        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(23)]
        public extern virtual void ShowPropertyEditor();

        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(24)]
        public extern virtual void SetPositionNoEvent([In] double Value);

        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(27)]
        public extern virtual void RepaintAll();

        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(28)]
        public extern virtual void BeginUpdate();

        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(29)]
        public extern virtual void EndUpdate();

        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(30)]
        public extern virtual void Lock();

        /// <summary>
        /// Unlock at 31 closes this class. As elsewhere, nothing here checks that Lock was called
        /// first.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(31)]
        public extern virtual void Unlock();
    }
}
