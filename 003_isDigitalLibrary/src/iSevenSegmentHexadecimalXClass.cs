namespace isDigitalLibrary {
    using System;
    using System.Runtime.InteropServices;
    
    
    /// <summary>
    ///Represents a isDigitalLibrary.iSevenSegmentHexadecimalX class. </summary>
    [System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.None)]
    [System.Runtime.InteropServices.ComSourceInterfacesAttribute("isDigitalLibrary.IiSevenSegmentHexadecimalXEvents\0\0")]
    [System.Runtime.InteropServices.GuidAttribute("0A36237A-2E5E-11D3-85BF-00105AC8B715")]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FCanCreate | System.Runtime.InteropServices.TypeLibTypeFlags.FLicensed | System.Runtime.InteropServices.TypeLibTypeFlags.FControl)]
    [System.Runtime.InteropServices.ComImportAttribute()]
    public class iSevenSegmentHexadecimalXClass : isDigitalLibrary.IiSevenSegmentHexadecimalX, isDigitalLibrary.iSevenSegmentHexadecimalX, isDigitalLibrary.IiSevenSegmentHexadecimalXEvents_Event {
        
        /// <summary>
        ///The method iSevenSegmentHexadecimalX.AboutBox takes no parameters.</summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(-552)]
        public virtual extern void AboutBox();
        
        /// <summary>
        ///The method iSevenSegmentHexadecimalX.ShowPropertyEditor takes no parameters.</summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(15)]
        public virtual extern void ShowPropertyEditor();
        
        /// <summary>
        ///The method iSevenSegmentHexadecimalX.SetValueNoEvent takes the following parameters: Value.</summary>
        /// <param name='Value'>System.String.</param>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(16)]
        public virtual extern void SetValueNoEvent([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string Value);
        
        /// <summary>
        ///The method iSevenSegmentHexadecimalX.RepaintAll takes no parameters.</summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(20)]
        public virtual extern void RepaintAll();
        
        /// <summary>
        ///The method iSevenSegmentHexadecimalX.BeginUpdate takes no parameters.</summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(21)]
        public virtual extern void BeginUpdate();
        
        /// <summary>
        ///The method iSevenSegmentHexadecimalX.EndUpdate takes no parameters.</summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(22)]
        public virtual extern void EndUpdate();
        
        /// <summary>
        ///The method iSevenSegmentHexadecimalX.Lock takes no parameters.</summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(23)]
        public virtual extern void Lock();
        
        /// <summary>
        ///The method iSevenSegmentHexadecimalX.Unlock takes no parameters.</summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(24)]
        public virtual extern void Unlock();
    }
}
