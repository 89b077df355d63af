/*
 * Connects .NET handlers for a COM object's CodeStatusChange event to that object's connection
 * point, with one sink helper and Advise cookie per handler. The connection point is found on the
 * first add and released when the last handler is removed. Adds and removes lock on the provider.
 */
namespace prineRen
{
	using System;
	using System.Runtime.InteropServices;
	using System.Collections;
	using System.Reflection;

	[ClassInterface(ClassInterfaceType.None)]
	internal sealed partial class __prineRenorization_EventProvider : __prineRenorization_Event, IDisposable
	{
		/// <summary>
		/// Cast once in the constructor; Init queries it each time the connection point is needed
		/// after a release.
		/// </summary>
		private UCOMIConnectionPointContainer m_ConnectionPointContainer;
		/// <summary>
		/// Null before the first add and after the last remove.
		/// </summary>
		private ArrayList m_aEventSinkHelpers;

		//*************************************************************************
		//	The ConnectionPoint of the server that the events will be sourced from.
		//*************************************************************************
		private UCOMIConnectionPoint m_ConnectionPoint;

		//*************************************************************************
		//	Initializes the underlying IConnectionPoint.
		//*************************************************************************
		private void Init()
		{
			// Identifies the event interface whose connection point is requested.
			Guid guid = new Guid(new Byte[] {175, 35, 31, 68, 62, 229, 211, 17, 130, 7, 0, 64, 51, 160, 178, 57});

			//
			// Find the matching Connection Point.
			//
			m_ConnectionPointContainer.FindConnectionPoint(ref guid, out m_ConnectionPoint);
			m_aEventSinkHelpers = new ArrayList();
		}

		//*************************************************************************
		//	Advises the ConnectionPoint that we want to get events and starts
		//	listening.
		//*************************************************************************
		public void add_CodeStatusChange(__prineRenorization_CodeStatusChangeEventHandler handler)
		{
			lock (this)
			{
				if (m_ConnectionPoint == null)
					Init();

				// A separate helper per handler lets each one be unadvised by its own cookie.
				__prineRenorization_SinkHelper aEventSinkHelper = new __prineRenorization_SinkHelper();
                
				//
				// Start listening.
				//
				m_ConnectionPoint.Advise(aEventSinkHelper, out aEventSinkHelper.m_dwCookie);
				// Set after Advise fills the cookie; if Advise throws, nothing is added.
				aEventSinkHelper.m_CodeStatusChangeDelegate = handler;
				m_aEventSinkHelpers.Add(aEventSinkHelper);
			}
		}

		//*************************************************************************
		//	Stops the listening on the ConnectionPoint.
		//*************************************************************************
		public void remove_CodeStatusChange(__prineRenorization_CodeStatusChangeEventHandler handler)
		{
			lock (this)
			{
				// The count is taken before removal; a null list means no handlers, and the loop
				// is skipped.
				int nIndex = m_aEventSinkHelpers == null ? 0 : m_aEventSinkHelpers.Count;
				int nCur   = 0;	
				for (; nCur < nIndex; nCur++)
				{
					__prineRenorization_SinkHelper  aEventSinkHelper = (__prineRenorization_SinkHelper)m_aEventSinkHelpers[nCur];

					if (aEventSinkHelper.m_CodeStatusChangeDelegate != null && aEventSinkHelper.m_CodeStatusChangeDelegate.Equals(handler))
					{
						m_aEventSinkHelpers.RemoveAt(nCur);
						m_ConnectionPoint.Unadvise(aEventSinkHelper.m_dwCookie);
						// nIndex 1 means the list held only this helper, so nothing still needs
						// the connection point.
						if (nIndex <= 1)
						{
							//
							// The ConnectionPoint is no longer needed, so get
							// rid of it.
							//
							Marshal.ReleaseComObject(m_ConnectionPoint);
							m_ConnectionPoint = null;
							m_aEventSinkHelpers = null;
						}
						// Removes only the first equal handler and avoids indexing past the
						// shortened list.
						break;
					}
				}
			}
		}
	
		public __prineRenorization_EventProvider(Object ConnectionPointContainer)
		{
			m_ConnectionPointContainer = (UCOMIConnectionPointContainer)ConnectionPointContainer;
		}

		public void Dispose()
		{
			// Runs Finalize through reflection, then suppresses finalization so it does not run
			// again.
			GetType().GetMethod("Finalize", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(this, null);
			GC.SuppressFinalize(this);
		}
	}
}
