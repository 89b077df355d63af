namespace isDigitalLibrary
{
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    public interface iSevenSegmentBinaryX : IiSevenSegmentBinaryX, IiSevenSegmentBinaryXEvents_Event
    {
    }

    /// <summary>
    /// Empty: the coclass implements no events, so the event interface holds none.
    /// </summary>
    [ComVisible(false)]
    public interface IiSevenSegmentBinaryXEvents_Event
    {
    }

    public interface iSevenSegmentCharacterX : IiSevenSegmentCharacterX, IiSevenSegmentCharacterXEvents_Event
    {
    }

    /// <summary>
    /// Empty: the coclass implements no events, so the event interface holds none.
    /// </summary>
    [ComVisible(false)]
    public interface IiSevenSegmentCharacterXEvents_Event
    {
    }

    public interface iSevenSegmentClockX : IiSevenSegmentClockX, IiSevenSegmentClockXEvents_Event
    {
    }

    /// <summary>
    /// Empty: the coclass implements no events, so the event interface holds none.
    /// </summary>
    [ComVisible(false)]
    public interface IiSevenSegmentClockXEvents_Event
    {
    }

    public interface iSevenSegmentHexadecimalX : IiSevenSegmentHexadecimalX, IiSevenSegmentHexadecimalXEvents_Event
    {
    }

    /// <summary>
    /// Empty: the coclass implements no events, so the event interface holds none.
    /// </summary>
    [ComVisible(false)]
    public interface IiSevenSegmentHexadecimalXEvents_Event
    {
    }

    /// <summary>
    /// The class interface of iSevenSegmentIntegerXClass, with the members the coclass implements (its IID is not in the type library files here).
    /// </summary>
    public interface IiSevenSegmentIntegerX
    {
        [DispId(-552), MethodImpl(MethodImplOptions.InternalCall)]
        void AboutBox();
        [DispId(16), MethodImpl(MethodImplOptions.InternalCall)]
        void ShowPropertyEditor();
        [DispId(17), MethodImpl(MethodImplOptions.InternalCall)]
        void SetValueNoEvent([System.Runtime.InteropServices.In()] int Value);
        [DispId(21), MethodImpl(MethodImplOptions.InternalCall)]
        void RepaintAll();
        [DispId(22), MethodImpl(MethodImplOptions.InternalCall)]
        void BeginUpdate();
        [DispId(23), MethodImpl(MethodImplOptions.InternalCall)]
        void EndUpdate();
        [DispId(24), MethodImpl(MethodImplOptions.InternalCall)]
        void Lock();
        [DispId(25), MethodImpl(MethodImplOptions.InternalCall)]
        void Unlock();
    }

    public interface iSevenSegmentIntegerX : IiSevenSegmentIntegerX, IiSevenSegmentIntegerXEvents_Event
    {
    }

    /// <summary>
    /// Empty: the coclass implements no events, so the event interface holds none.
    /// </summary>
    [ComVisible(false)]
    public interface IiSevenSegmentIntegerXEvents_Event
    {
    }

    /// <summary>
    /// The class interface of iSwitchLedXClass, with the members the coclass implements (its IID is not in the type library files here).
    /// </summary>
    public interface IiSwitchLedX
    {
        [DispId(-552), MethodImpl(MethodImplOptions.InternalCall)]
        void AboutBox();
        [DispId(13), MethodImpl(MethodImplOptions.InternalCall)]
        void ShowPropertyEditor();
        [DispId(14), MethodImpl(MethodImplOptions.InternalCall)]
        void SetActiveNoEvent([System.Runtime.InteropServices.In()] bool Value);
        [DispId(16), MethodImpl(MethodImplOptions.InternalCall)]
        void RepaintAll();
        [DispId(17), MethodImpl(MethodImplOptions.InternalCall)]
        void BeginUpdate();
        [DispId(18), MethodImpl(MethodImplOptions.InternalCall)]
        void EndUpdate();
        [DispId(19), MethodImpl(MethodImplOptions.InternalCall)]
        void Lock();
        [DispId(20), MethodImpl(MethodImplOptions.InternalCall)]
        void Unlock();
    }

    public interface iSwitchLedX : IiSwitchLedX, IiSwitchLedXEvents_Event
    {
    }

    /// <summary>
    /// Empty: the coclass implements no events, so the event interface holds none.
    /// </summary>
    [ComVisible(false)]
    public interface IiSwitchLedXEvents_Event
    {
    }

    /// <summary>
    /// The class interface of iSwitchRotaryXClass, with the members the coclass implements (its IID is not in the type library files here).
    /// </summary>
    public interface IiSwitchRotaryX
    {
        [DispId(-552), MethodImpl(MethodImplOptions.InternalCall)]
        void AboutBox();
        [DispId(55), MethodImpl(MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
        string GetPositionLabel([System.Runtime.InteropServices.InAttribute()] int Index);
        [DispId(27), MethodImpl(MethodImplOptions.InternalCall)]
        void ShowPropertyEditor();
        [DispId(28), MethodImpl(MethodImplOptions.InternalCall)]
        void SetPositionNoEvent([System.Runtime.InteropServices.In()] int Value);
        [DispId(30), MethodImpl(MethodImplOptions.InternalCall)]
        void RepaintAll();
        [DispId(31), MethodImpl(MethodImplOptions.InternalCall)]
        void BeginUpdate();
        [DispId(32), MethodImpl(MethodImplOptions.InternalCall)]
        void EndUpdate();
        [DispId(33), MethodImpl(MethodImplOptions.InternalCall)]
        void Lock();
        [DispId(34), MethodImpl(MethodImplOptions.InternalCall)]
        void Unlock();
    }

    public interface iSwitchRotaryX : IiSwitchRotaryX, IiSwitchRotaryXEvents_Event
    {
    }

    /// <summary>
    /// Empty: the coclass implements no events, so the event interface holds none.
    /// </summary>
    [ComVisible(false)]
    public interface IiSwitchRotaryXEvents_Event
    {
    }

    /// <summary>
    /// The class interface of iSwitchSliderXClass, with the members the coclass implements (its IID is not in the type library files here).
    /// </summary>
    public interface IiSwitchSliderX
    {
        [DispId(-552), MethodImpl(MethodImplOptions.InternalCall)]
        void AboutBox();
        [DispId(58), MethodImpl(MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
        string GetPositionLabel([System.Runtime.InteropServices.InAttribute()] int Index);
        [DispId(30), MethodImpl(MethodImplOptions.InternalCall)]
        void ShowPropertyEditor();
        [DispId(32), MethodImpl(MethodImplOptions.InternalCall)]
        void SetPositionNoEvent([System.Runtime.InteropServices.In()] int Value);
        [DispId(34), MethodImpl(MethodImplOptions.InternalCall)]
        void RepaintAll();
        [DispId(35), MethodImpl(MethodImplOptions.InternalCall)]
        void BeginUpdate();
        [DispId(36), MethodImpl(MethodImplOptions.InternalCall)]
        void EndUpdate();
        [DispId(37), MethodImpl(MethodImplOptions.InternalCall)]
        void Lock();
        [DispId(38), MethodImpl(MethodImplOptions.InternalCall)]
        void Unlock();
    }

    public interface iSwitchSliderX : IiSwitchSliderX, IiSwitchSliderXEvents_Event
    {
    }

    /// <summary>
    /// Empty: the coclass implements no events, so the event interface holds none.
    /// </summary>
    [ComVisible(false)]
    public interface IiSwitchSliderXEvents_Event
    {
    }

    /// <summary>
    /// The class interface of iSwitchToggleXClass, with the members the coclass implements (its IID is not in the type library files here).
    /// </summary>
    public interface IiSwitchToggleX
    {
        [DispId(-552), MethodImpl(MethodImplOptions.InternalCall)]
        void AboutBox();
        [DispId(10), MethodImpl(MethodImplOptions.InternalCall)]
        void ShowPropertyEditor();
        [DispId(11), MethodImpl(MethodImplOptions.InternalCall)]
        void SetActiveNoEvent([System.Runtime.InteropServices.In()] bool Value);
        [DispId(12), MethodImpl(MethodImplOptions.InternalCall)]
        void RepaintAll();
        [DispId(13), MethodImpl(MethodImplOptions.InternalCall)]
        void BeginUpdate();
        [DispId(14), MethodImpl(MethodImplOptions.InternalCall)]
        void EndUpdate();
        [DispId(15), MethodImpl(MethodImplOptions.InternalCall)]
        void Lock();
        [DispId(16), MethodImpl(MethodImplOptions.InternalCall)]
        void Unlock();
    }

    public interface iSwitchToggleX : IiSwitchToggleX, IiSwitchToggleXEvents_Event
    {
    }

    /// <summary>
    /// Empty: the coclass implements no events, so the event interface holds none.
    /// </summary>
    [ComVisible(false)]
    public interface IiSwitchToggleXEvents_Event
    {
    }
}
