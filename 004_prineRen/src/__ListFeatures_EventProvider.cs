/*
 * Exposes the ItmAdd and ItmRemove events of a COM object to .NET handlers through its connection
 * point. The constructor keeps the object as a connection point container, and the first add looks
 * up the connection point and creates the sink list. Each add registers a new sink helper with
 * Advise and keeps it along with its cookie. Each remove finds the helper holding an equal
 * delegate and Unadvises it, and the connection point is released once the last helper of either
 * event is gone. Add and remove lock on the provider.
 */
namespace prineRen
{
	using System;
	using System.Runtime.InteropServices;
	using System.Collections;
	using System.Reflection;

	[ClassInterface(ClassInterfaceType.None)]
	internal sealed partial class __ListFeatures_EventProvider : __ListFeatures_Event, IDisposable
	{
		/// <summary>
		/// Cast once in the constructor; Init queries it again whenever the connection point has
		/// been released and is needed anew.
		/// </summary>
		private UCOMIConnectionPointContainer m_ConnectionPointContainer;
		/// <summary>
		/// Helpers for both events share this one list; it is null before the first add and after
		/// the last remove.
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
			Guid guid = new Guid(new Byte[] {11, 164, 198, 138, 203, 68, 211, 17, 139, 47, 0, 64, 51, 145, 147, 72});

			//
			// Find the matching Connection Point.
			//
			m_ConnectionPointContainer.FindConnectionPoint(ref guid, out m_ConnectionPoint);
			// Created together with the connection point, so the two are either both set or both
			// null.
			m_aEventSinkHelpers = new ArrayList();
		}

		//*************************************************************************
		//	Advises the ConnectionPoint that we want to get events and starts
		//	listening.
		//*************************************************************************
		public void add_ItmRemove(__ListFeatures_ItmRemoveEventHandler handler)
		{
			lock (this)
			{
				// Acquires the connection point lazily, including after a remove has released it.
				if (m_ConnectionPoint == null)
					Init();

				// One helper per handler, so each handler gets its own cookie and can be unadvised
				// alone.
				__ListFeatures_SinkHelper aEventSinkHelper = new __ListFeatures_SinkHelper();
                
				//
				// Start listening.
				//
				m_ConnectionPoint.Advise(aEventSinkHelper, out aEventSinkHelper.m_dwCookie);
				// The delegate is stored only after Advise returns; if Advise throws, the helper
				// never reaches the list.
				aEventSinkHelper.m_ItmRemoveDelegate = handler;
				m_aEventSinkHelpers.Add(aEventSinkHelper);
			}
		}

		//*************************************************************************
		//	Stops the listening on the ConnectionPoint.
		//*************************************************************************
		public void remove_ItmRemove(__ListFeatures_ItmRemoveEventHandler handler)
		{
			lock (this)
			{
				// The count is taken before any removal, so nIndex is the list size on entry; a
				// null list skips the loop.
				int nIndex = m_aEventSinkHelpers == null ? 0 : m_aEventSinkHelpers.Count;
				int nCur   = 0;	
				for (; nCur < nIndex; nCur++)
				{
					__ListFeatures_SinkHelper  aEventSinkHelper = (__ListFeatures_SinkHelper)m_aEventSinkHelpers[nCur];

					// Helpers created for ItmAdd have no ItmRemove delegate and are skipped; a
					// handler added twice loses one registration per call, first match first.
					if (aEventSinkHelper.m_ItmRemoveDelegate != null && aEventSinkHelper.m_ItmRemoveDelegate.Equals(handler))
					{
						m_aEventSinkHelpers.RemoveAt(nCur);
						m_ConnectionPoint.Unadvise(aEventSinkHelper.m_dwCookie);
						// nIndex 1 means this was the only helper of either event; with one ItmAdd
						// and one ItmRemove handler, nIndex is 2 and the connection point is kept.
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
						// Stopping here also keeps the loop from indexing past the shortened list.
						break;
					}
				}
			}
		}
	
		//*************************************************************************
		//	Advises the ConnectionPoint that we want to get events and starts
		//	listening.
		//*************************************************************************
		public void add_ItmAdd(__ListFeatures_ItmAddEventHandler handler)
		{
			lock (this)
			{
				if (m_ConnectionPoint == null)
					Init();

				__ListFeatures_SinkHelper aEventSinkHelper = new __ListFeatures_SinkHelper();
                
				//
				// Start listening.
				//
				m_ConnectionPoint.Advise(aEventSinkHelper, out aEventSinkHelper.m_dwCookie);
				aEventSinkHelper.m_ItmAddDelegate = handler;
				m_aEventSinkHelpers.Add(aEventSinkHelper);
			}
		}

		//*************************************************************************
		//	Stops the listening on the ConnectionPoint.
		//*************************************************************************
		public void remove_ItmAdd(__ListFeatures_ItmAddEventHandler handler)
		{
			lock (this)
			{
				int nIndex = m_aEventSinkHelpers == null ? 0 : m_aEventSinkHelpers.Count;
				int nCur   = 0;	
				for (; nCur < nIndex; nCur++)
				{
					__ListFeatures_SinkHelper  aEventSinkHelper = (__ListFeatures_SinkHelper)m_aEventSinkHelpers[nCur];

					if (aEventSinkHelper.m_ItmAddDelegate != null && aEventSinkHelper.m_ItmAddDelegate.Equals(handler))
					{
						m_aEventSinkHelpers.RemoveAt(nCur);
						m_ConnectionPoint.Unadvise(aEventSinkHelper.m_dwCookie);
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
						break;
					}
				}
			}
		}
	
		/// <summary>
		/// The cast throws InvalidCastException if the object lacks the connection point container
		/// interface.
		/// </summary>
		public __ListFeatures_EventProvider(Object ConnectionPointContainer)
		{
			m_ConnectionPointContainer = (UCOMIConnectionPointContainer)ConnectionPointContainer;
		}

		public void Dispose()
		{
			// Looks up Finalize by reflection and runs it directly, then suppresses finalization
			// so the garbage collector does not run it a second time.
			GetType().GetMethod("Finalize", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(this, null);
			GC.SuppressFinalize(this);
		}
	}
}
