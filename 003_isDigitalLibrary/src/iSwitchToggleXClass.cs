namespace isDigitalLibrary {
    using System;
    using System.Runtime.InteropServices;
    
    
    /// <summary>
    ///Represents a isDigitalLibrary.iSwitchToggleX class. </summary>
    [System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.None)]
    [System.Runtime.InteropServices.ComSourceInterfacesAttribute("isDigitalLibrary.IiSwitchToggleXEvents\0\0")]
    [System.Runtime.InteropServices.GuidAttribute("0A362397-2E5E-11D3-85BF-00105AC8B715")]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FCanCreate | System.Runtime.InteropServices.TypeLibTypeFlags.FLicensed | System.Runtime.InteropServices.TypeLibTypeFlags.FControl)]
    [System.Runtime.InteropServices.ComImportAttribute()]
    public class iSwitchToggleXClass : isDigitalLibrary.IiSwitchToggleX, isDigitalLibrary.iSwitchToggleX, isDigitalLibrary.IiSwitchToggleXEvents_Event {
        
        /// <summary>
        ///The method iSwitchToggleX.AboutBox takes no parameters.</summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(-552)]
        public virtual extern void AboutBox();
        
        /// <summary>
        ///The method iSwitchToggleX.ShowPropertyEditor takes no parameters.</summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(10)]
        public virtual extern void ShowPropertyEditor();
        
        /// <summary>
        ///The method iSwitchToggleX.SetActiveNoEvent takes the following parameters: Value.</summary>
        /// <param name='Value'>System.Boolean.</param>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(11)]
        public virtual extern void SetActiveNoEvent([System.Runtime.InteropServices.In()] bool Value);
        
        /// <summary>
        ///The method iSwitchToggleX.RepaintAll takes no parameters.</summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(12)]
        public virtual extern void RepaintAll();
        
        /// <summary>
        ///The method iSwitchToggleX.BeginUpdate takes no parameters.</summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(13)]
        public virtual extern void BeginUpdate();
        
        /// <summary>
        ///The method iSwitchToggleX.EndUpdate takes no parameters.</summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(14)]
        public virtual extern void EndUpdate();
        
        /// <summary>
        ///The method iSwitchToggleX.Lock takes no parameters.</summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(15)]
        public virtual extern void Lock();
        
        /// <summary>
        ///The method iSwitchToggleX.Unlock takes no parameters.</summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(16)]
        public virtual extern void Unlock();
    }
}
