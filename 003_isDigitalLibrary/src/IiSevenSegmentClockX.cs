/*
 * Declares a dual COM interface for setting a time value in two forms and resetting it to zero,
 * alongside about-box, property-editor, repaint, update and lock calls.
 */
namespace isDigitalLibrary
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [ComImport, TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable), Guid("0A36236C-2E5E-11D3-85BF-00105AC8B715")]
    public interface IiSevenSegmentClockX
    {
        [DispId(-552), MethodImpl(MethodImplOptions.InternalCall)]
        void AboutBox();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x10)]
        void ShowPropertyEditor();
        /// <summary>
        /// This setter takes a double, while SetTimeInSeconds takes an int, so the two are not
        /// interchangeable.
        /// </summary>
        [DispId(0x11), MethodImpl(MethodImplOptions.InternalCall)]
        void SetTimeNoEvent([In] double Value);
        /// <summary>
        /// 0x17 is 23 and 0x18 is 24; no member here uses ids 18 to 22.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x17)]
        void ResetToZero();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x18)]
        void SetTimeInSeconds([In] int Value);
        /// <summary>
        /// 0x1c is 28, so RepaintAll through Unlock take ids 28 to 32.
        /// </summary>
        [DispId(0x1c), MethodImpl(MethodImplOptions.InternalCall)]
        void RepaintAll();
        [DispId(0x1d), MethodImpl(MethodImplOptions.InternalCall)]
        void BeginUpdate();
        [DispId(30), MethodImpl(MethodImplOptions.InternalCall)]
        void EndUpdate();
        [DispId(0x1f), MethodImpl(MethodImplOptions.InternalCall)]
        void Lock();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x20)]
        void Unlock();
    }
}
