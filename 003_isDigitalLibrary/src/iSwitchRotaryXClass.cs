namespace isDigitalLibrary {
    using System;
    using System.Runtime.InteropServices;
    
    
    /// <summary>
    ///Represents a isDigitalLibrary.iSwitchRotaryX class. </summary>
    [System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.None)]
    [System.Runtime.InteropServices.ComSourceInterfacesAttribute("isDigitalLibrary.IiSwitchRotaryXEvents\0\0")]
    [System.Runtime.InteropServices.GuidAttribute("46B4AAA4-2E6B-11D3-85BF-00105AC8B715")]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FCanCreate | System.Runtime.InteropServices.TypeLibTypeFlags.FLicensed | System.Runtime.InteropServices.TypeLibTypeFlags.FControl)]
    [System.Runtime.InteropServices.ComImportAttribute()]
    public class iSwitchRotaryXClass : isDigitalLibrary.IiSwitchRotaryX, isDigitalLibrary.iSwitchRotaryX, isDigitalLibrary.IiSwitchRotaryXEvents_Event {
        
        /// <summary>
        ///The method iSwitchRotaryX.AboutBox takes no parameters.</summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(-552)]
        public virtual extern void AboutBox();
        
        /// <summary>
        ///The method iSwitchRotaryX.GetPositionLabel takes the following parameters: Index.</summary>
        /// <param name='Index'>System.Int32.</param>
        /// <returns>System.String.</returns>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(55)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
        public virtual extern string GetPositionLabel([System.Runtime.InteropServices.InAttribute()] int Index);
        
        /// <summary>
        ///The method iSwitchRotaryX.ShowPropertyEditor takes no parameters.</summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(27)]
        public virtual extern void ShowPropertyEditor();
        
        /// <summary>
        ///The method iSwitchRotaryX.SetPositionNoEvent takes the following parameters: Value.</summary>
        /// <param name='Value'>System.Int32.</param>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(28)]
        public virtual extern void SetPositionNoEvent([System.Runtime.InteropServices.In()] int Value);
        
        /// <summary>
        ///The method iSwitchRotaryX.RepaintAll takes no parameters.</summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(30)]
        public virtual extern void RepaintAll();
        
        /// <summary>
        ///The method iSwitchRotaryX.BeginUpdate takes no parameters.</summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(31)]
        public virtual extern void BeginUpdate();
        
        /// <summary>
        ///The method iSwitchRotaryX.EndUpdate takes no parameters.</summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(32)]
        public virtual extern void EndUpdate();
        
        /// <summary>
        ///The method iSwitchRotaryX.Lock takes no parameters.</summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(33)]
        public virtual extern void Lock();
        
        /// <summary>
        ///The method iSwitchRotaryX.Unlock takes no parameters.</summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(34)]
        public virtual extern void Unlock();
    }
}
