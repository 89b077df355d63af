namespace isDigitalLibrary
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>
    /// The flags mark the interface as dual and dispatchable. The GUID has to match the
    /// registered control, or the cast from the COM object fails.
    /// </summary>
    [ComImport, TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable), Guid("0A36234F-2E5E-11D3-85BF-00105AC8B715")]
    public interface IiLedRoundX
    {
        /// <summary>
        /// DispId -552 is the standard dispatch ID for AboutBox, so containers can invoke it
        /// without knowing this interface.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(-552)]
        void AboutBox();
        [DispId(7), MethodImpl(MethodImplOptions.InternalCall)]
        void ShowPropertyEditor();
        /// <summary>
        /// Sets the active state without raising OnChange, so code that handles OnChange can update
        /// the lamp without calling itself again.
        /// </summary>
        [DispId(8), MethodImpl(MethodImplOptions.InternalCall)]
        void SetActiveNoEvent([In] bool Value);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(13)]
        void RepaintAll();
        /// <summary>
        /// BeginUpdate and EndUpdate are meant to be called in pairs around a batch of changes.
        /// Call EndUpdate in a finally block so a thrown exception does not leave the pair open.
        /// </summary>
        [DispId(14), MethodImpl(MethodImplOptions.InternalCall)]
        void BeginUpdate();
        [DispId(15), MethodImpl(MethodImplOptions.InternalCall)]
        void EndUpdate();
        /// <summary>
        /// Lock must be balanced by Unlock. A Lock with no matching Unlock stays in force.
        /// </summary>
        [DispId(0x10), MethodImpl(MethodImplOptions.InternalCall)]
        void Lock();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x11)]
        void Unlock();
    }
}
