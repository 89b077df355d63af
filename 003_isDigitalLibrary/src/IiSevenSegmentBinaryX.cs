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
    /// A ComImport interface without an InterfaceType attribute is treated as dual. Early-bound
    /// calls then go by vtable slot, so these declarations must keep their order.
    /// </summary>
    [ComImport, TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable), Guid("0A362358-2E5E-11D3-85BF-00105AC8B715")]
    public interface IiSevenSegmentBinaryX
    {
        [DispId(-552), MethodImpl(MethodImplOptions.InternalCall)]
        void AboutBox();
        [DispId(15), MethodImpl(MethodImplOptions.InternalCall)]
        void ShowPropertyEditor();
        /// <summary>
        /// The managed string crosses to the control as a BSTR.
        /// </summary>
        [DispId(0x10), MethodImpl(MethodImplOptions.InternalCall)]
        void SetValueNoEvent([MarshalAs(UnmanagedType.BStr), In] string Value);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(20)]
        void RepaintAll();
        /// <summary>
        /// 0x15 is 21, so RepaintAll through Unlock take ids 20 to 24 in a row.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x15)]
        void BeginUpdate();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x16)]
        void EndUpdate();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x17)]
        void Lock();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x18)]
        void Unlock();
    }
}
