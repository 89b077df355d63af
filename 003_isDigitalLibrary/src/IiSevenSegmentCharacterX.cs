/*
 * Declares a dual COM interface with two integer size queries plus about-box, property-editor,
 * repaint, update and lock calls.
 */
namespace isDigitalLibrary
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable), Guid("0A362362-2E5E-11D3-85BF-00105AC8B715"), ComImport]
    public interface IiSevenSegmentCharacterX
    {
        /// <summary>
        /// Both size queries return plain ints through the vtable, with no marshaling attributes.
        /// </summary>
        [DispId(2), MethodImpl(MethodImplOptions.InternalCall)]
        int GetCharacterWidth();
        [DispId(3), MethodImpl(MethodImplOptions.InternalCall)]
        int GetCharacterHeight();
        [DispId(-552), MethodImpl(MethodImplOptions.InternalCall)]
        void AboutBox();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x18)]
        void ShowPropertyEditor();
        /// <summary>
        /// 0x1c is 28, so RepaintAll through Unlock take ids 28 to 32 in a row.
        /// </summary>
        [DispId(0x1c), MethodImpl(MethodImplOptions.InternalCall)]
        void RepaintAll();
        [DispId(0x1d), MethodImpl(MethodImplOptions.InternalCall)]
        void BeginUpdate();
        [DispId(30), MethodImpl(MethodImplOptions.InternalCall)]
        void EndUpdate();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x1f)]
        void Lock();
        [DispId(0x20), MethodImpl(MethodImplOptions.InternalCall)]
        void Unlock();
    }
}
