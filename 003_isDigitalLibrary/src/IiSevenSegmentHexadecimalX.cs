/*
 * Declares a dual COM interface that takes a string value and offers about-box, property-editor,
 * repaint, update and lock calls.
 */
namespace isDigitalLibrary
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>
    /// Its DispIds match IiSevenSegmentBinaryX exactly (15, 0x10, then 20 to 24), but the GUID is
    /// different.
    /// </summary>
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable), Guid("0A362376-2E5E-11D3-85BF-00105AC8B715"), ComImport]
    public interface IiSevenSegmentHexadecimalX
    {
        [DispId(-552), MethodImpl(MethodImplOptions.InternalCall)]
        void AboutBox();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(15)]
        void ShowPropertyEditor();
        /// <summary>
        /// The string is marshaled as a BSTR.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x10)]
        void SetValueNoEvent([In, MarshalAs(UnmanagedType.BStr)] string Value);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(20)]
        void RepaintAll();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x15)]
        void BeginUpdate();
        [DispId(0x16), MethodImpl(MethodImplOptions.InternalCall)]
        void EndUpdate();
        [DispId(0x17), MethodImpl(MethodImplOptions.InternalCall)]
        void Lock();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x18)]
        void Unlock();
    }
}
