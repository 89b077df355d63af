namespace prineRen
{
	using System;
	using System.Runtime.InteropServices;

	/// <summary>
	/// Result of ApplyCode and EnableTrial. The type library's member list is not part of these
	/// files and nothing here names a member, so none is declared.
	/// </summary>
	public enum AuthErrorCodes
	{
	}

	/// <summary>
	/// Result of TrialPeriodStatus; as with AuthErrorCodes, no member is named by the callers.
	/// </summary>
	public enum AuthTrialStatus
	{
	}

	/// <summary>
	/// The class interface of the control: the members are those of the binary-compatible
	/// versions declared in prineRen.cs, so it takes them from the newest one.
	/// </summary>
	public interface _prineRenorization : prineRenorization___v2
	{
	}

	/// <summary>
	/// The control's event (source) interface. The IID is the one the event provider asks the
	/// connection point container for.
	/// </summary>
	[ComImport, Guid("441F23AF-E53E-11D3-8207-004033A0B239"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch), TypeLibType(TypeLibTypeFlags.FHidden | TypeLibTypeFlags.FDispatchable)]
	public interface __prineRenorization
	{
		[DispId(1)]
		void CodeStatusChange([In, Out] ref bool bCodeReady);
	}

	public delegate void __prineRenorization_CodeStatusChangeEventHandler(ref bool bCodeReady);

	/// <summary>
	/// Implemented by the event provider through its add_ and remove_ methods.
	/// </summary>
	[ComVisible(false)]
	public interface __prineRenorization_Event
	{
		void add_CodeStatusChange(__prineRenorization_CodeStatusChangeEventHandler handler);
		void remove_CodeStatusChange(__prineRenorization_CodeStatusChangeEventHandler handler);
	}

	/// <summary>
	/// The sink advised on the connection point: each call from the control goes to the handler it
	/// was created for.
	/// </summary>
	[ClassInterface(ClassInterfaceType.None)]
	public sealed class __prineRenorization_SinkHelper : __prineRenorization
	{
		public int m_dwCookie;
		public __prineRenorization_CodeStatusChangeEventHandler m_CodeStatusChangeDelegate;

		internal __prineRenorization_SinkHelper()
		{
			m_dwCookie = 0;
			m_CodeStatusChangeDelegate = null;
		}

		public void CodeStatusChange(ref bool bCodeReady)
		{
			if (m_CodeStatusChangeDelegate != null)
				m_CodeStatusChangeDelegate(ref bCodeReady);
		}
	}

	/// <summary>
	/// The feature list of the control, with the item events of its source interface.
	/// </summary>
	public interface ListFeatures : __ListFeatures_Event
	{
	}

	public delegate void __ListFeatures_ItmAddEventHandler();

	public delegate void __ListFeatures_ItmRemoveEventHandler();

	[ComVisible(false)]
	public interface __ListFeatures_Event
	{
		void add_ItmAdd(__ListFeatures_ItmAddEventHandler handler);
		void remove_ItmAdd(__ListFeatures_ItmAddEventHandler handler);
		void add_ItmRemove(__ListFeatures_ItmRemoveEventHandler handler);
		void remove_ItmRemove(__ListFeatures_ItmRemoveEventHandler handler);
	}

	[ClassInterface(ClassInterfaceType.None)]
	public sealed class __ListFeatures_SinkHelper
	{
		public int m_dwCookie;
		public __ListFeatures_ItmAddEventHandler m_ItmAddDelegate;
		public __ListFeatures_ItmRemoveEventHandler m_ItmRemoveDelegate;

		internal __ListFeatures_SinkHelper()
		{
			m_dwCookie = 0;
			m_ItmAddDelegate = null;
			m_ItmRemoveDelegate = null;
		}

		public void ItmAdd()
		{
			if (m_ItmAddDelegate != null)
				m_ItmAddDelegate();
		}

		public void ItmRemove()
		{
			if (m_ItmRemoveDelegate != null)
				m_ItmRemoveDelegate();
		}
	}
}
