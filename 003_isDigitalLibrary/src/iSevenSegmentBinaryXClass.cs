namespace isDigitalLibrary {
    using System;
    using System.Runtime.InteropServices;
    
    
    /// <summary>
    ///Represents a isDigitalLibrary.iSevenSegmentBinaryX class. </summary>
    [System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.None)]
    [System.Runtime.InteropServices.ComSourceInterfacesAttribute("isDigitalLibrary.IiSevenSegmentBinaryXEvents\0\0")]
    [System.Runtime.InteropServices.GuidAttribute("0A36235C-2E5E-11D3-85BF-00105AC8B715")]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FCanCreate | System.Runtime.InteropServices.TypeLibTypeFlags.FLicensed | System.Runtime.InteropServices.TypeLibTypeFlags.FControl)]
    [System.Runtime.InteropServices.ComImportAttribute()]
    public class iSevenSegmentBinaryXClass : isDigitalLibrary.IiSevenSegmentBinaryX, isDigitalLibrary.iSevenSegmentBinaryX, isDigitalLibrary.IiSevenSegmentBinaryXEvents_Event {
        
        /// <summary>
        ///The method iSevenSegmentBinaryX.AboutBox takes no parameters.</summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(-552)]
        public virtual extern void AboutBox();
        
        /// <summary>
        ///The method iSevenSegmentBinaryX.ShowPropertyEditor takes no parameters.</summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(15)]
        public virtual extern void ShowPropertyEditor();
        
        /// <summary>
        ///The method iSevenSegmentBinaryX.SetValueNoEvent takes the following parameters: Value.</summary>
        /// <param name='Value'>System.String.</param>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(16)]
        public virtual extern void SetValueNoEvent([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string Value);
        
        /// <summary>
        ///The method iSevenSegmentBinaryX.RepaintAll takes no parameters.</summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(20)]
        public virtual extern void RepaintAll();
        
        /// <summary>
        ///The method iSevenSegmentBinaryX.BeginUpdate takes no parameters.</summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(21)]
        public virtual extern void BeginUpdate();
        
        /// <summary>
        ///The method iSevenSegmentBinaryX.EndUpdate takes no parameters.</summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(22)]
        public virtual extern void EndUpdate();
        
        /// <summary>
        ///The method iSevenSegmentBinaryX.Lock takes no parameters.</summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(23)]
        public virtual extern void Lock();
        
        /// <summary>
        ///The method iSevenSegmentBinaryX.Unlock takes no parameters.</summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(24)]
        public virtual extern void Unlock();
    }
}
