namespace isDigitalLibrary {
    using System;
    using System.Runtime.InteropServices;
    
    
    /// <summary>
    ///Represents a isDigitalLibrary.iSwitchSliderX class. </summary>
    [System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.None)]
    [System.Runtime.InteropServices.ComSourceInterfacesAttribute("isDigitalLibrary.IiSwitchSliderXEvents\0\0")]
    [System.Runtime.InteropServices.GuidAttribute("46B4AAB4-2E6B-11D3-85BF-00105AC8B715")]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FCanCreate | System.Runtime.InteropServices.TypeLibTypeFlags.FLicensed | System.Runtime.InteropServices.TypeLibTypeFlags.FControl)]
    [System.Runtime.InteropServices.ComImportAttribute()]
    public class iSwitchSliderXClass : isDigitalLibrary.IiSwitchSliderX, isDigitalLibrary.iSwitchSliderX, isDigitalLibrary.IiSwitchSliderXEvents_Event {
        
        /// <summary>
        ///The method iSwitchSliderX.AboutBox takes no parameters.</summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(-552)]
        public virtual extern void AboutBox();
        
        /// <summary>
        ///The method iSwitchSliderX.GetPositionLabel takes the following parameters: Index.</summary>
        /// <param name='Index'>System.Int32.</param>
        /// <returns>System.String.</returns>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(58)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
        public virtual extern string GetPositionLabel([System.Runtime.InteropServices.InAttribute()] int Index);
        
        /// <summary>
        ///The method iSwitchSliderX.ShowPropertyEditor takes no parameters.</summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(30)]
        public virtual extern void ShowPropertyEditor();
        
        /// <summary>
        ///The method iSwitchSliderX.SetPositionNoEvent takes the following parameters: Value.</summary>
        /// <param name='Value'>System.Int32.</param>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(32)]
        public virtual extern void SetPositionNoEvent([System.Runtime.InteropServices.In()] int Value);
        
        /// <summary>
        ///The method iSwitchSliderX.RepaintAll takes no parameters.</summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(34)]
        public virtual extern void RepaintAll();
        
        /// <summary>
        ///The method iSwitchSliderX.BeginUpdate takes no parameters.</summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(35)]
        public virtual extern void BeginUpdate();
        
        /// <summary>
        ///The method iSwitchSliderX.EndUpdate takes no parameters.</summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(36)]
        public virtual extern void EndUpdate();
        
        /// <summary>
        ///The method iSwitchSliderX.Lock takes no parameters.</summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(37)]
        public virtual extern void Lock();
        
        /// <summary>
        ///The method iSwitchSliderX.Unlock takes no parameters.</summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(38)]
        public virtual extern void Unlock();
    }
}
