/*
 * Declares managed views of one COM dual interface under three GUIDs, so .NET code can call a
 * component that exposes colors, a feature list, flags, trial handling, an auth-code setter and
 * order-button settings. None of the interfaces has a managed implementation. ComImport together
 * with InternalCall sends every call through the runtime's COM wrapper, either through the vtable
 * or late-bound through IDispatch with the DispIds. A caller casts the COM object to whichever
 * interface the component reports. No member uses PreserveSig, so a failing HRESULT is thrown as
 * an exception and each declared return type is the out-retval value.
 */
namespace prineRen
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;


    /// <summary>
    /// Each of the three interfaces declares the same members with the same DispIds under a
    /// different GUID. The GUID must match an interface the component answers in QueryInterface, or
    /// casting the COM object to this type throws InvalidCastException. Because the interface is
    /// dual, declaration order fixes the vtable slots. Reordering, inserting or removing a member
    /// breaks early-bound calls even when every DispId stays the same.
    /// </summary>
    [ComImport, Guid("CBBDE59E-E1D1-11D2-8B2E-004033919348"), InterfaceType(ComInterfaceType.InterfaceIsDual), TypeLibType(TypeLibTypeFlags.FHidden)]
    public interface prineRenorization___v0
    {
        /// <summary>
        /// The same DispId is on the property and on both accessors, so the getter and setter bind
        /// as the propget and propput of a single dispatch member; all three must keep the same
        /// value. ComAliasName only records in type information that this uint is an OLE_COLOR. The
        /// value still crosses as a plain 32-bit unsigned integer.
        /// </summary>
        [DispId(0x68030004), ComAliasName("stdole.OLE_COLOR")]
        uint ForeColor { [DispId(0x68030004), MethodImpl(MethodImplOptions.InternalCall)] [return: ComAliasName("stdole.OLE_COLOR")] get; [DispId(0x68030004), MethodImpl(MethodImplOptions.InternalCall)] [param: In, ComAliasName("stdole.OLE_COLOR")] set; }

        [DispId(0x68030003), ComAliasName("stdole.OLE_COLOR")]
        uint BackColor { [DispId(0x68030003), MethodImpl(MethodImplOptions.InternalCall)] [return: ComAliasName("stdole.OLE_COLOR")] get; [DispId(0x68030003), MethodImpl(MethodImplOptions.InternalCall)] [param: In, ComAliasName("stdole.OLE_COLOR")] set; }

        /// <summary>
        /// Read-only. MarshalAs Interface makes the runtime wrap the returned COM interface pointer
        /// in a runtime callable wrapper typed as ListFeatures, so the caller receives an object
        /// rather than a raw pointer.
        /// </summary>
        [DispId(0x68030002)]
        ListFeatures ListFeatures { [DispId(0x68030002), MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }

        [DispId(0x68030001)]
        int AuthorizationFlags { [DispId(0x68030001), MethodImpl(MethodImplOptions.InternalCall)] get; }

        [DispId(0x6003000f), MethodImpl(MethodImplOptions.InternalCall)]
        AuthErrorCodes ApplyCode();
        /// <summary>
        /// nDays is marshaled in both directions, so the component can read the requested count and
        /// also overwrite it. Read the variable again after the call instead of assuming it kept
        /// the value you passed.
        /// </summary>
        [DispId(0x60030010), MethodImpl(MethodImplOptions.InternalCall)]
        AuthErrorCodes EnableTrial([In, Out] ref int nDays);
        [DispId(0x60030016), MethodImpl(MethodImplOptions.InternalCall)]
        AuthTrialStatus TrialPeriodStatus();

        [DispId(0x68030000)]
        int ApplicationID { [DispId(0x68030000), MethodImpl(MethodImplOptions.InternalCall)] get; [DispId(0x68030000), MethodImpl(MethodImplOptions.InternalCall)] [param: In] set; }

        /// <summary>
        /// The string crosses as a BSTR in both directions. On return the ref variable holds
        /// whatever string the component left there, which may differ from the one passed. The bool
        /// result uses the COM interop default for interface methods, a VARIANT_BOOL, so any
        /// nonzero value the component returns reads as true.
        /// </summary>
        [DispId(0x6003002a), MethodImpl(MethodImplOptions.InternalCall)]
        bool SetAuthCode([MarshalAs(UnmanagedType.BStr), In, Out] ref string sAuthCode);

        [DispId(0x6803002c)]
        int TrialDaysRemaining { [DispId(0x6803002c), MethodImpl(MethodImplOptions.InternalCall)] get; }

        [DispId(0x6803002b)]
        int RegisteredFlags { [DispId(0x6803002b), MethodImpl(MethodImplOptions.InternalCall)] get; }

        /// <summary>
        /// Both accessors carry BStr marshaling. A null managed string is sent as a null BSTR, and
        /// a null BSTR from the component comes back as null.
        /// </summary>
        [DispId(0x6803002f)]
        string OrderBtnText { [DispId(0x6803002f), MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.BStr)] get; [DispId(0x6803002f), MethodImpl(MethodImplOptions.InternalCall)] [param: MarshalAs(UnmanagedType.BStr)] [param: In] set; }

        [DispId(0x6803002e)]
        string OrderBtnURL { [DispId(0x6803002e), MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.BStr)] get; [DispId(0x6803002e), MethodImpl(MethodImplOptions.InternalCall)] [param: MarshalAs(UnmanagedType.BStr)] [param: In] set; }

        /// <summary>
        /// A settable bool. Like the other bool members, it is marshaled as a VARIANT_BOOL by
        /// default in COM interop.
        /// </summary>
        [DispId(0x6803002d)]
        bool OrderBtnVisible { [DispId(0x6803002d), MethodImpl(MethodImplOptions.InternalCall)] get; [DispId(0x6803002d), MethodImpl(MethodImplOptions.InternalCall)] [param: In] set; }
    }

    /// <summary>
    /// Layout and DispIds must stay identical to prineRenorization___v0. A change made to one
    /// interface has to be repeated here, in the same position.
    /// </summary>
    [ComImport, Guid("8AC6A40C-44CB-11D3-8B2F-004033919348"), TypeLibType(TypeLibTypeFlags.FHidden), InterfaceType(ComInterfaceType.InterfaceIsDual)]
    public interface prineRenorization___v1
    {
        [DispId(0x68030004), ComAliasName("stdole.OLE_COLOR")]
        uint ForeColor { [DispId(0x68030004), MethodImpl(MethodImplOptions.InternalCall)] [return: ComAliasName("stdole.OLE_COLOR")] get; [DispId(0x68030004), MethodImpl(MethodImplOptions.InternalCall)] [param: In, ComAliasName("stdole.OLE_COLOR")] set; }

        [DispId(0x68030003), ComAliasName("stdole.OLE_COLOR")]
        uint BackColor { [DispId(0x68030003), MethodImpl(MethodImplOptions.InternalCall)] [return: ComAliasName("stdole.OLE_COLOR")] get; [DispId(0x68030003), MethodImpl(MethodImplOptions.InternalCall)] [param: In, ComAliasName("stdole.OLE_COLOR")] set; }

        [DispId(0x68030002)]
        ListFeatures ListFeatures { [DispId(0x68030002), MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }

        [DispId(0x68030001)]
        int AuthorizationFlags { [DispId(0x68030001), MethodImpl(MethodImplOptions.InternalCall)] get; }

        [DispId(0x6003000f), MethodImpl(MethodImplOptions.InternalCall)]
        AuthErrorCodes ApplyCode();
        [DispId(0x60030010), MethodImpl(MethodImplOptions.InternalCall)]
        AuthErrorCodes EnableTrial([In, Out] ref int nDays);
        [DispId(0x60030016), MethodImpl(MethodImplOptions.InternalCall)]
        AuthTrialStatus TrialPeriodStatus();

        [DispId(0x68030000)]
        int ApplicationID { [DispId(0x68030000), MethodImpl(MethodImplOptions.InternalCall)] get; [DispId(0x68030000), MethodImpl(MethodImplOptions.InternalCall)] [param: In] set; }

        /// <summary>
        /// The attributes appear in a different order than in the other two interfaces, but the set
        /// is the same, so the marshaling is identical.
        /// </summary>
        [DispId(0x6003002a), MethodImpl(MethodImplOptions.InternalCall)]
        bool SetAuthCode([Out, MarshalAs(UnmanagedType.BStr), In] ref string sAuthCode);

        [DispId(0x6803002c)]
        int TrialDaysRemaining { [DispId(0x6803002c), MethodImpl(MethodImplOptions.InternalCall)] get; }

        [DispId(0x6803002b)]
        int RegisteredFlags { [DispId(0x6803002b), MethodImpl(MethodImplOptions.InternalCall)] get; }

        [DispId(0x6803002f)]
        string OrderBtnText { [DispId(0x6803002f), MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.BStr)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6803002f)] [param: MarshalAs(UnmanagedType.BStr)] [param: In] set; }

        /// <summary>
        /// Here the setter lists its param attributes before DispId and MethodImpl. Attribute order
        /// has no effect, so only the member's position and its DispId values need to stay aligned
        /// with the other interfaces.
        /// </summary>
        [DispId(0x6803002e)]
        string OrderBtnURL { [DispId(0x6803002e), MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.BStr)] get; [param: MarshalAs(UnmanagedType.BStr)] [param: In] [DispId(0x6803002e), MethodImpl(MethodImplOptions.InternalCall)] set; }

        [DispId(0x6803002d)]
        bool OrderBtnVisible { [DispId(0x6803002d), MethodImpl(MethodImplOptions.InternalCall)] get; [param: In] [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6803002d)] set; }
    }

    /// <summary>
    /// Third GUID for the same member list, with the same rules as the two interfaces above.
    /// Casting to this type succeeds only when the component reports this GUID, and early-bound
    /// calls then use this declaration's slot order.
    /// </summary>
    [ComImport, InterfaceType(ComInterfaceType.InterfaceIsDual), Guid("922B608D-4B27-11D3-81FB-004033A0B239"), TypeLibType(TypeLibTypeFlags.FHidden)]
    public interface prineRenorization___v2
    {
        [DispId(0x68030004), ComAliasName("stdole.OLE_COLOR")]
        uint ForeColor { [DispId(0x68030004), MethodImpl(MethodImplOptions.InternalCall)] [return: ComAliasName("stdole.OLE_COLOR")] get; [DispId(0x68030004), MethodImpl(MethodImplOptions.InternalCall)] [param: In, ComAliasName("stdole.OLE_COLOR")] set; }

        /// <summary>
        /// The return, param and method attributes are reshuffled compared with the matching member
        /// in the other interfaces. The meaning is unchanged: OLE_COLOR alias on the value, In on
        /// the setter argument, one shared DispId.
        /// </summary>
        [DispId(0x68030003), ComAliasName("stdole.OLE_COLOR")]
        uint BackColor { [return: ComAliasName("stdole.OLE_COLOR")] [DispId(0x68030003), MethodImpl(MethodImplOptions.InternalCall)] get; [param: In] [param: ComAliasName("stdole.OLE_COLOR")] [MethodImpl(MethodImplOptions.InternalCall), DispId(0x68030003)] set; }

        [DispId(0x68030002)]
        ListFeatures ListFeatures { [DispId(0x68030002), MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }

        [DispId(0x68030001)]
        int AuthorizationFlags { [DispId(0x68030001), MethodImpl(MethodImplOptions.InternalCall)] get; }

        [DispId(0x6003000f), MethodImpl(MethodImplOptions.InternalCall)]
        AuthErrorCodes ApplyCode();
        [DispId(0x60030010), MethodImpl(MethodImplOptions.InternalCall)]
        AuthErrorCodes EnableTrial([In, Out] ref int nDays);
        [DispId(0x60030016), MethodImpl(MethodImplOptions.InternalCall)]
        AuthTrialStatus TrialPeriodStatus();

        [DispId(0x68030000)]
        int ApplicationID { [DispId(0x68030000), MethodImpl(MethodImplOptions.InternalCall)] get; [DispId(0x68030000), MethodImpl(MethodImplOptions.InternalCall)] [param: In] set; }

        /// <summary>
        /// As in the other interfaces, sAuthCode is a ref BSTR. Pass a variable, not a literal, and
        /// expect the component to be able to replace its contents.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6003002a)]
        bool SetAuthCode([MarshalAs(UnmanagedType.BStr), In, Out] ref string sAuthCode);

        [DispId(0x6803002c)]
        int TrialDaysRemaining { [DispId(0x6803002c), MethodImpl(MethodImplOptions.InternalCall)] get; }

        [DispId(0x6803002b)]
        int RegisteredFlags { [DispId(0x6803002b), MethodImpl(MethodImplOptions.InternalCall)] get; }

        [DispId(0x6803002f)]
        string OrderBtnText { [DispId(0x6803002f), MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.BStr)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6803002f)] [param: MarshalAs(UnmanagedType.BStr)] [param: In] set; }

        [DispId(0x6803002e)]
        string OrderBtnURL { [DispId(0x6803002e), MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.BStr)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6803002e)] [param: MarshalAs(UnmanagedType.BStr)] [param: In] set; }

        /// <summary>
        /// This is the last vtable slot in each interface. Any new member belongs after this one,
        /// in every interface, and only if the component's interface has that member in the same
        /// position, because otherwise early-bound calls land on the wrong slot.
        /// </summary>
        [DispId(0x6803002d)]
        bool OrderBtnVisible { [DispId(0x6803002d), MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6803002d)] [param: In] set; }
    }
}
