namespace WaveInterfaceLib
{
	using System;
	using System.Runtime.InteropServices;

	/// <summary>
	///SinkHelper Class
	///</summary>
	[
		TypeLibType(TypeLibTypeFlags.FHidden),
		ClassInterface(ClassInterfaceType.None)
	]
	public sealed class _DWaveOutEvents_SinkHelper:_DWaveOutEvents
	{
	/// <summary>
	///OnOpenDelegate
	///</summary>
	public _DWaveOutEvents_OnOpenEventHandler m_OnOpenDelegate;

	/// <summary>
	///OnCloseDelegate
	///</summary>
	public _DWaveOutEvents_OnCloseEventHandler m_OnCloseDelegate;

	/// <summary>
	///OnDoneDelegate
	///</summary>
	public _DWaveOutEvents_OnDoneEventHandler m_OnDoneDelegate;

	/// <summary>
	///OnBusyFlagChangeDelegate
	///</summary>
	public _DWaveOutEvents_OnBusyFlagChangeEventHandler m_OnBusyFlagChangeDelegate;

	/// <summary>
	///OnPausedFlagChangeDelegate
	///</summary>
	public _DWaveOutEvents_OnPausedFlagChangeEventHandler m_OnPausedFlagChangeDelegate;

	/// <summary>
	///dwCookie
	///</summary>
	public int m_dwCookie;

	/// <summary>
	///OnOpen method
	///</summary>
	public void OnOpen()
	{
		// Each helper is created for one delegate only. The other four callbacks find their
		// delegates null and return without effect.
		if (m_OnOpenDelegate != null) m_OnOpenDelegate();
		return;
	}

		/// <summary>
		///OnClose method
		///</summary>
		public void OnClose()
		{
			if (m_OnCloseDelegate != null) m_OnCloseDelegate();
			return;
		}

		/// <summary>
		///OnDone method
		///</summary>
		public void OnDone(short BufferIndex, bool bStopped)
		{
			// Both arguments reach the handler unchanged.
			if (m_OnDoneDelegate != null) m_OnDoneDelegate(BufferIndex, bStopped);
			return;
		}

		/// <summary>
		///OnBusyFlagChange method
		///</summary>
		public void OnBusyFlagChange()
		{
			if (m_OnBusyFlagChangeDelegate != null) m_OnBusyFlagChangeDelegate();
			return;
		}

		/// <summary>
		///OnPausedFlagChange method
		///</summary>
		public void OnPausedFlagChange()
		{
			if (m_OnPausedFlagChangeDelegate != null) m_OnPausedFlagChangeDelegate();
			return;
		}


		#region Constructor

		/// <summary>
		///SinkHelper Constructor
		///</summary>
		internal _DWaveOutEvents_SinkHelper()
		{
			// The cookie stays 0 until the provider stores the value returned by Advise. Remove
			// later hands it to Unadvise.
			m_dwCookie = 0;
			m_OnOpenDelegate = null;
			m_OnCloseDelegate = null;
			m_OnDoneDelegate = null;
			m_OnBusyFlagChangeDelegate = null;
			m_OnPausedFlagChangeDelegate = null;
		}

		#endregion
	}


	/// <summary>
	///_DWaveOutEvents_EventProvider interface implementation
	///</summary>
	sealed class _DWaveOutEvents_EventProvider : _DWaveOutEvents_Event, IDisposable 
	{
	// member variables
	private System.Runtime.InteropServices.ComTypes.IConnectionPointContainer m_ConnectionPointContainer;
	/// <summary>
	/// Holds one helper per subscription across all five event types. Its count decides when the
	/// connection point is released.
	/// </summary>
	private System.Collections.ArrayList m_aEventSinkHelpers;
	/// <summary>
	/// Null until the first add and again after the last remove. Add methods test this field,
	/// remove methods test the list.
	/// </summary>
	private System.Runtime.InteropServices.ComTypes.IConnectionPoint m_ConnectionPoint;

	/// <summary>
	///_DWaveOutEvents_EventProvider Init method
	///</summary>
	private void Init()
	{
		// Advise hands over sinks implementing _DWaveOutEvents, so the point is found by that
		// same source interface's IID.
		Guid IID_Event = typeof(_DWaveOutEvents).GUID;

		// FindConnectionPoint throws if the container has no point for this IID. That leaves
		// m_ConnectionPoint null, so the next add attempts Init again.
		m_ConnectionPointContainer.FindConnectionPoint(ref IID_Event, out m_ConnectionPoint);

		// The list is created only here, right after the connection point is found, so a non-null
		// list means a connection point is held.
		m_aEventSinkHelpers = new System.Collections.ArrayList();
	}

	/// <summary>
	///add OnOpen event
	///</summary>
	public void add_OnOpen(WaveInterfaceLib._DWaveOutEvents_OnOpenEventHandler  h)
	{
		// Adds and removes lock this instance, so the shared list and connection point are changed
		// by one thread at a time.
		lock (this)
		{
			// Init runs lazily on the first add, and again after the last remove has released the
			// connection point.
			if (m_ConnectionPoint == null)
			Init();

			_DWaveOutEvents_SinkHelper helper = new _DWaveOutEvents_SinkHelper();
			// Each subscription gets its own sink and cookie, so n handlers mean n separate Advise
			// connections on one connection point.
			m_ConnectionPoint.Advise(helper, out helper.m_dwCookie);
			// The delegate is set only after Advise returns, so an event delivered in between
			// finds it null and the sink drops it. If Advise throws, the helper is never stored.
			helper.m_OnOpenDelegate = h;
			m_aEventSinkHelpers.Add(helper);
		}
	}

	/// <summary>
	///remove OnOpen event
	///</summary>
	public void remove_OnOpen(WaveInterfaceLib._DWaveOutEvents_OnOpenEventHandler h)
	{
		lock (this)
		{
			// The list is null before the first add and after the last remove, so removing a
			// handler with no subscriptions does nothing.
			if (m_aEventSinkHelpers == null)
				return;

			int nCount = m_aEventSinkHelpers.Count;
			for (int i = 0; i < nCount; i++)
			{
				_DWaveOutEvents_SinkHelper helper = (_DWaveOutEvents_SinkHelper)m_aEventSinkHelpers[i];
				// Only the first helper whose delegate equals h is removed, so a handler added
				// twice needs two removes. A null h matches no helper and nothing happens.
				if (helper.m_OnOpenDelegate != null && helper.m_OnOpenDelegate.Equals(h))
				{
					// The loop returns right after this removal, so the shifted indices and the
					// stale nCount are never used again.
					m_aEventSinkHelpers.RemoveAt(i);
					m_ConnectionPoint.Unadvise(helper.m_dwCookie);

					// nCount was read before RemoveAt, so it still includes the removed helper. A
					// value above 1 means other helpers of any event type remain on this shared
					// connection point, so it must stay open.
					if (nCount > 1)
						return;

					// This is reached only when the removed helper was the last one. Releasing the
					// connection point and nulling both fields makes the next add call Init again.
					Marshal.ReleaseComObject(m_ConnectionPoint);
					m_ConnectionPoint = null;
					m_aEventSinkHelpers = null;

					return;
				}
			}
		}
	}

	/// <summary>
	///add OnClose event
	///</summary>
	public void add_OnClose(WaveInterfaceLib._DWaveOutEvents_OnCloseEventHandler  h)
	{
		lock (this)
		{
			if (m_ConnectionPoint == null)
			Init();

			_DWaveOutEvents_SinkHelper helper = new _DWaveOutEvents_SinkHelper();
			m_ConnectionPoint.Advise(helper, out helper.m_dwCookie);
			// The delegate is set after Advise, as in add_OnOpen.
			helper.m_OnCloseDelegate = h;
			m_aEventSinkHelpers.Add(helper);
		}
	}

	/// <summary>
	///remove OnClose event
	///</summary>
	public void remove_OnClose(WaveInterfaceLib._DWaveOutEvents_OnCloseEventHandler h)
	{
		lock (this)
		{
			if (m_aEventSinkHelpers == null)
				return;

			int nCount = m_aEventSinkHelpers.Count;
			for (int i = 0; i < nCount; i++)
			{
				_DWaveOutEvents_SinkHelper helper = (_DWaveOutEvents_SinkHelper)m_aEventSinkHelpers[i];
				if (helper.m_OnCloseDelegate != null && helper.m_OnCloseDelegate.Equals(h))
				{
					m_aEventSinkHelpers.RemoveAt(i);
					m_ConnectionPoint.Unadvise(helper.m_dwCookie);

					// Same rule as for OnOpen: other helpers of any type still use the connection
					// point.
					if (nCount > 1)
						return;

					// Reached only when no helper of any type is left.
					Marshal.ReleaseComObject(m_ConnectionPoint);
					m_ConnectionPoint = null;
					m_aEventSinkHelpers = null;

					return;
				}
			}
		}
	}

	/// <summary>
	///add OnDone event
	///</summary>
	public void add_OnDone(WaveInterfaceLib._DWaveOutEvents_OnDoneEventHandler  h)
	{
		lock (this)
		{
			if (m_ConnectionPoint == null)
			Init();

			_DWaveOutEvents_SinkHelper helper = new _DWaveOutEvents_SinkHelper();
			m_ConnectionPoint.Advise(helper, out helper.m_dwCookie);
			// The delegate is set after Advise, as in add_OnOpen.
			helper.m_OnDoneDelegate = h;
			m_aEventSinkHelpers.Add(helper);
		}
	}

	/// <summary>
	///remove OnDone event
	///</summary>
	public void remove_OnDone(WaveInterfaceLib._DWaveOutEvents_OnDoneEventHandler h)
	{
		lock (this)
		{
			if (m_aEventSinkHelpers == null)
				return;

			int nCount = m_aEventSinkHelpers.Count;
			for (int i = 0; i < nCount; i++)
			{
				_DWaveOutEvents_SinkHelper helper = (_DWaveOutEvents_SinkHelper)m_aEventSinkHelpers[i];
				if (helper.m_OnDoneDelegate != null && helper.m_OnDoneDelegate.Equals(h))
				{
					m_aEventSinkHelpers.RemoveAt(i);
					m_ConnectionPoint.Unadvise(helper.m_dwCookie);

					// Same rule as for OnOpen: the point is kept while any other helper remains.
					if (nCount > 1)
						return;

					Marshal.ReleaseComObject(m_ConnectionPoint);
					m_ConnectionPoint = null;
					m_aEventSinkHelpers = null;

					return;
				}
			}
		}
	}

	/// <summary>
	///add OnBusyFlagChange event
	///</summary>
	public void add_OnBusyFlagChange(WaveInterfaceLib._DWaveOutEvents_OnBusyFlagChangeEventHandler  h)
	{
		lock (this)
		{
			if (m_ConnectionPoint == null)
			Init();

			_DWaveOutEvents_SinkHelper helper = new _DWaveOutEvents_SinkHelper();
			m_ConnectionPoint.Advise(helper, out helper.m_dwCookie);
			helper.m_OnBusyFlagChangeDelegate = h;
			m_aEventSinkHelpers.Add(helper);
		}
	}

	/// <summary>
	///remove OnBusyFlagChange event
	///</summary>
	public void remove_OnBusyFlagChange(WaveInterfaceLib._DWaveOutEvents_OnBusyFlagChangeEventHandler h)
	{
		lock (this)
		{
			if (m_aEventSinkHelpers == null)
				return;

			int nCount = m_aEventSinkHelpers.Count;
			for (int i = 0; i < nCount; i++)
			{
				_DWaveOutEvents_SinkHelper helper = (_DWaveOutEvents_SinkHelper)m_aEventSinkHelpers[i];
				if (helper.m_OnBusyFlagChangeDelegate != null && helper.m_OnBusyFlagChangeDelegate.Equals(h))
				{
					m_aEventSinkHelpers.RemoveAt(i);
					m_ConnectionPoint.Unadvise(helper.m_dwCookie);

					// Same rule as for OnOpen: the point is kept while any other helper remains.
					if (nCount > 1)
						return;

					Marshal.ReleaseComObject(m_ConnectionPoint);
					m_ConnectionPoint = null;
					m_aEventSinkHelpers = null;

					return;
				}
			}
		}
	}

	/// <summary>
	///add OnPausedFlagChange event
	///</summary>
	public void add_OnPausedFlagChange(WaveInterfaceLib._DWaveOutEvents_OnPausedFlagChangeEventHandler  h)
	{
		lock (this)
		{
			if (m_ConnectionPoint == null)
			Init();

			_DWaveOutEvents_SinkHelper helper = new _DWaveOutEvents_SinkHelper();
			m_ConnectionPoint.Advise(helper, out helper.m_dwCookie);
			helper.m_OnPausedFlagChangeDelegate = h;
			m_aEventSinkHelpers.Add(helper);
		}
	}

	/// <summary>
	///remove OnPausedFlagChange event
	///</summary>
	public void remove_OnPausedFlagChange(WaveInterfaceLib._DWaveOutEvents_OnPausedFlagChangeEventHandler h)
	{
		lock (this)
		{
			if (m_aEventSinkHelpers == null)
				return;

			int nCount = m_aEventSinkHelpers.Count;
			for (int i = 0; i < nCount; i++)
			{
				_DWaveOutEvents_SinkHelper helper = (_DWaveOutEvents_SinkHelper)m_aEventSinkHelpers[i];
				if (helper.m_OnPausedFlagChangeDelegate != null && helper.m_OnPausedFlagChangeDelegate.Equals(h))
				{
					m_aEventSinkHelpers.RemoveAt(i);
					m_ConnectionPoint.Unadvise(helper.m_dwCookie);

					// Same rule as for OnOpen: the point is kept while any other helper remains.
					if (nCount > 1)
						return;

					Marshal.ReleaseComObject(m_ConnectionPoint);
					m_ConnectionPoint = null;
					m_aEventSinkHelpers = null;

					return;
				}
			}
		}
	}

	// _DWaveOutEvents_Event events, handed on to the add_ and remove_ methods above
	event _DWaveOutEvents_OnOpenEventHandler _DWaveOutEvents_Event.OnOpen { add { add_OnOpen(value); } remove { remove_OnOpen(value); } }
	event _DWaveOutEvents_OnCloseEventHandler _DWaveOutEvents_Event.OnClose { add { add_OnClose(value); } remove { remove_OnClose(value); } }
	event _DWaveOutEvents_OnDoneEventHandler _DWaveOutEvents_Event.OnDone { add { add_OnDone(value); } remove { remove_OnDone(value); } }
	event _DWaveOutEvents_OnBusyFlagChangeEventHandler _DWaveOutEvents_Event.OnBusyFlagChange { add { add_OnBusyFlagChange(value); } remove { remove_OnBusyFlagChange(value); } }
	event _DWaveOutEvents_OnPausedFlagChangeEventHandler _DWaveOutEvents_Event.OnPausedFlagChange { add { add_OnPausedFlagChange(value); } remove { remove_OnPausedFlagChange(value); } }

	/// <summary>
	///Unadvises every helper still in the list and releases the connection point
	///</summary>
	private void ReleaseConnectionPoint()
	{
		lock (this)
		{
			// Runs from Dispose, so a failing Unadvise or release is swallowed.
			try
			{
				if (m_ConnectionPoint != null)
				{
					foreach (_DWaveOutEvents_SinkHelper helper in m_aEventSinkHelpers)
						m_ConnectionPoint.Unadvise(helper.m_dwCookie);

					Marshal.ReleaseComObject(m_ConnectionPoint);
				}
			}
			catch (System.Exception)
			{
			}
		}
	}

	// constructor
	public _DWaveOutEvents_EventProvider(object CPC)
	{
		// Only the container is stored, and no COM call happens until a handler is added. The cast
		// throws InvalidCastException if CPC is not an IConnectionPointContainer.
		m_ConnectionPointContainer = (System.Runtime.InteropServices.ComTypes.IConnectionPointContainer) CPC;
	}

	public void Dispose()
	{
		this.ReleaseConnectionPoint();
		GC.SuppressFinalize(this);
	}
	}


	/// <summary>
	///BitsPerSampleConstants enum
	///</summary>
	[
	Guid("D5E643E3-E5D8-11D2-AEFE-9CFFC6BA1375")
	]
	public enum BitsPerSampleConstants
	{

	/// <summary>/// wifBPS8Bit/// </summary>
	wifBPS8Bit = 8,

	/// <summary>/// wifBPS16Bit/// </summary>
	wifBPS16Bit = 16
		
	};


	/// <summary>
	///SinkHelper Class
	///</summary>
	[
		TypeLibType(TypeLibTypeFlags.FHidden),
		ClassInterface(ClassInterfaceType.None)
	]
	public sealed class _DWaveInEvents_SinkHelper:_DWaveInEvents
	{
	/// <summary>
	///OnCloseDelegate
	///</summary>
	public _DWaveInEvents_OnCloseEventHandler m_OnCloseDelegate;

	/// <summary>
	///OnOpenDelegate
	///</summary>
	public _DWaveInEvents_OnOpenEventHandler m_OnOpenDelegate;

	/// <summary>
	///OnDoneDelegate
	///</summary>
	public _DWaveInEvents_OnDoneEventHandler m_OnDoneDelegate;

	/// <summary>
	///OnBusyFlagChangeDelegate
	///</summary>
	public _DWaveInEvents_OnBusyFlagChangeEventHandler m_OnBusyFlagChangeDelegate;

	/// <summary>
	///OnPausedFlagChangeDelegate
	///</summary>
	public _DWaveInEvents_OnPausedFlagChangeEventHandler m_OnPausedFlagChangeDelegate;

	/// <summary>
	///dwCookie
	///</summary>
	public int m_dwCookie;

	/// <summary>
	///OnClose method
	///</summary>
	public void OnClose()
	{
		// Only the delegate this helper was created for is set. The others are null and ignored.
		if (m_OnCloseDelegate != null) m_OnCloseDelegate();
		return;
	}

		/// <summary>
		///OnOpen method
		///</summary>
		public void OnOpen()
		{
			if (m_OnOpenDelegate != null) m_OnOpenDelegate();
			return;
		}

		/// <summary>
		///OnDone method
		///</summary>
		public void OnDone(short BufferIndex, int BytesRecorded, bool bStopped)
		{
			// The input OnDone carries three arguments instead of two, all passed through
			// unchanged.
			if (m_OnDoneDelegate != null) m_OnDoneDelegate(BufferIndex, BytesRecorded, bStopped);
			return;
		}

		/// <summary>
		///OnBusyFlagChange method
		///</summary>
		public void OnBusyFlagChange()
		{
			if (m_OnBusyFlagChangeDelegate != null) m_OnBusyFlagChangeDelegate();
			return;
		}

		/// <summary>
		///OnPausedFlagChange method
		///</summary>
		public void OnPausedFlagChange()
		{
			if (m_OnPausedFlagChangeDelegate != null) m_OnPausedFlagChangeDelegate();
			return;
		}


		#region Constructor

		/// <summary>
		///SinkHelper Constructor
		///</summary>
		internal _DWaveInEvents_SinkHelper()
		{
			// The cookie stays 0 until the provider stores the value from Advise.
			m_dwCookie = 0;
			m_OnCloseDelegate = null;
			m_OnOpenDelegate = null;
			m_OnDoneDelegate = null;
			m_OnBusyFlagChangeDelegate = null;
			m_OnPausedFlagChangeDelegate = null;
		}

		#endregion
	}


	/// <summary>
	///_DWaveInEvents_EventProvider interface implementation
	///</summary>
	sealed class _DWaveInEvents_EventProvider : _DWaveInEvents_Event, IDisposable 
	{
	// member variables
	private System.Runtime.InteropServices.ComTypes.IConnectionPointContainer m_ConnectionPointContainer;
	/// <summary>
	/// One helper per subscription across all input event types. Its count governs release.
	/// </summary>
	private System.Collections.ArrayList m_aEventSinkHelpers;
	/// <summary>
	/// Null before the first add and after the last remove.
	/// </summary>
	private System.Runtime.InteropServices.ComTypes.IConnectionPoint m_ConnectionPoint;

	/// <summary>
	///_DWaveInEvents_EventProvider Init method
	///</summary>
	private void Init()
	{
		// The input provider uses its own IID: that of the interface _DWaveInEvents_SinkHelper
		// implements, not the output one.
		Guid IID_Event = typeof(_DWaveInEvents).GUID;

		// Throws if no matching connection point exists, leaving m_ConnectionPoint null.
		m_ConnectionPointContainer.FindConnectionPoint(ref IID_Event, out m_ConnectionPoint);

		// The list exists only while a connection point is held.
		m_aEventSinkHelpers = new System.Collections.ArrayList();
	}

	/// <summary>
	///add OnClose event
	///</summary>
	public void add_OnClose(WaveInterfaceLib._DWaveInEvents_OnCloseEventHandler  h)
	{
		// Locking this instance serializes changes to the shared list and connection point.
		lock (this)
		{
			// Same lazy Init as the output provider. It runs on the first add or after the last
			// remove.
			if (m_ConnectionPoint == null)
			Init();

			_DWaveInEvents_SinkHelper helper = new _DWaveInEvents_SinkHelper();
			// One Advise connection and cookie per handler, as for output events.
			m_ConnectionPoint.Advise(helper, out helper.m_dwCookie);
			// The delegate is assigned after Advise, so an event arriving first is dropped by the
			// null check.
			helper.m_OnCloseDelegate = h;
			m_aEventSinkHelpers.Add(helper);
		}
	}

	/// <summary>
	///remove OnClose event
	///</summary>
	public void remove_OnClose(WaveInterfaceLib._DWaveInEvents_OnCloseEventHandler h)
	{
		lock (this)
		{
			// A null list means nothing is subscribed, so the remove is a no-op.
			if (m_aEventSinkHelpers == null)
				return;

			int nCount = m_aEventSinkHelpers.Count;
			for (int i = 0; i < nCount; i++)
			{
				_DWaveInEvents_SinkHelper helper = (_DWaveInEvents_SinkHelper)m_aEventSinkHelpers[i];
				// Only the first matching helper is removed. A null h matches none.
				if (helper.m_OnCloseDelegate != null && helper.m_OnCloseDelegate.Equals(h))
				{
					// Returning right after removal keeps the stale nCount and shifted indices
					// unused.
					m_aEventSinkHelpers.RemoveAt(i);
					m_ConnectionPoint.Unadvise(helper.m_dwCookie);

					// nCount still includes the removed helper, so above 1 means other helpers
					// keep the point in use.
					if (nCount > 1)
						return;

					// Only the last helper's removal releases the point and resets both fields for
					// a later Init.
					Marshal.ReleaseComObject(m_ConnectionPoint);
					m_ConnectionPoint = null;
					m_aEventSinkHelpers = null;

					return;
				}
			}
		}
	}

	/// <summary>
	///add OnOpen event
	///</summary>
	public void add_OnOpen(WaveInterfaceLib._DWaveInEvents_OnOpenEventHandler  h)
	{
		lock (this)
		{
			if (m_ConnectionPoint == null)
			Init();

			_DWaveInEvents_SinkHelper helper = new _DWaveInEvents_SinkHelper();
			m_ConnectionPoint.Advise(helper, out helper.m_dwCookie);
			helper.m_OnOpenDelegate = h;
			m_aEventSinkHelpers.Add(helper);
		}
	}

	/// <summary>
	///remove OnOpen event
	///</summary>
	public void remove_OnOpen(WaveInterfaceLib._DWaveInEvents_OnOpenEventHandler h)
	{
		lock (this)
		{
			if (m_aEventSinkHelpers == null)
				return;

			int nCount = m_aEventSinkHelpers.Count;
			for (int i = 0; i < nCount; i++)
			{
				_DWaveInEvents_SinkHelper helper = (_DWaveInEvents_SinkHelper)m_aEventSinkHelpers[i];
				if (helper.m_OnOpenDelegate != null && helper.m_OnOpenDelegate.Equals(h))
				{
					m_aEventSinkHelpers.RemoveAt(i);
					m_ConnectionPoint.Unadvise(helper.m_dwCookie);

					// Other helpers of any type still share the connection point.
					if (nCount > 1)
						return;

					Marshal.ReleaseComObject(m_ConnectionPoint);
					m_ConnectionPoint = null;
					m_aEventSinkHelpers = null;

					return;
				}
			}
		}
	}

	/// <summary>
	///add OnDone event
	///</summary>
	public void add_OnDone(WaveInterfaceLib._DWaveInEvents_OnDoneEventHandler  h)
	{
		lock (this)
		{
			if (m_ConnectionPoint == null)
			Init();

			_DWaveInEvents_SinkHelper helper = new _DWaveInEvents_SinkHelper();
			m_ConnectionPoint.Advise(helper, out helper.m_dwCookie);
			helper.m_OnDoneDelegate = h;
			m_aEventSinkHelpers.Add(helper);
		}
	}

	/// <summary>
	///remove OnDone event
	///</summary>
	public void remove_OnDone(WaveInterfaceLib._DWaveInEvents_OnDoneEventHandler h)
	{
		lock (this)
		{
			if (m_aEventSinkHelpers == null)
				return;

			int nCount = m_aEventSinkHelpers.Count;
			for (int i = 0; i < nCount; i++)
			{
				_DWaveInEvents_SinkHelper helper = (_DWaveInEvents_SinkHelper)m_aEventSinkHelpers[i];
				if (helper.m_OnDoneDelegate != null && helper.m_OnDoneDelegate.Equals(h))
				{
					m_aEventSinkHelpers.RemoveAt(i);
					m_ConnectionPoint.Unadvise(helper.m_dwCookie);

					// Other helpers of any type still share the connection point.
					if (nCount > 1)
						return;

					Marshal.ReleaseComObject(m_ConnectionPoint);
					m_ConnectionPoint = null;
					m_aEventSinkHelpers = null;

					return;
				}
			}
		}
	}

	/// <summary>
	///add OnBusyFlagChange event
	///</summary>
	public void add_OnBusyFlagChange(WaveInterfaceLib._DWaveInEvents_OnBusyFlagChangeEventHandler  h)
	{
		lock (this)
		{
			if (m_ConnectionPoint == null)
			Init();

			_DWaveInEvents_SinkHelper helper = new _DWaveInEvents_SinkHelper();
			m_ConnectionPoint.Advise(helper, out helper.m_dwCookie);
			helper.m_OnBusyFlagChangeDelegate = h;
			m_aEventSinkHelpers.Add(helper);
		}
	}

	/// <summary>
	///remove OnBusyFlagChange event
	///</summary>
	public void remove_OnBusyFlagChange(WaveInterfaceLib._DWaveInEvents_OnBusyFlagChangeEventHandler h)
	{
		lock (this)
		{
			if (m_aEventSinkHelpers == null)
				return;

			int nCount = m_aEventSinkHelpers.Count;
			for (int i = 0; i < nCount; i++)
			{
				_DWaveInEvents_SinkHelper helper = (_DWaveInEvents_SinkHelper)m_aEventSinkHelpers[i];
				if (helper.m_OnBusyFlagChangeDelegate != null && helper.m_OnBusyFlagChangeDelegate.Equals(h))
				{
					m_aEventSinkHelpers.RemoveAt(i);
					m_ConnectionPoint.Unadvise(helper.m_dwCookie);

					// Other helpers of any type still share the connection point.
					if (nCount > 1)
						return;

					Marshal.ReleaseComObject(m_ConnectionPoint);
					m_ConnectionPoint = null;
					m_aEventSinkHelpers = null;

					return;
				}
			}
		}
	}

	/// <summary>
	///add OnPausedFlagChange event
	///</summary>
	public void add_OnPausedFlagChange(WaveInterfaceLib._DWaveInEvents_OnPausedFlagChangeEventHandler  h)
	{
		lock (this)
		{
			if (m_ConnectionPoint == null)
			Init();

			_DWaveInEvents_SinkHelper helper = new _DWaveInEvents_SinkHelper();
			m_ConnectionPoint.Advise(helper, out helper.m_dwCookie);
			helper.m_OnPausedFlagChangeDelegate = h;
			m_aEventSinkHelpers.Add(helper);
		}
	}

	/// <summary>
	///remove OnPausedFlagChange event
	///</summary>
	public void remove_OnPausedFlagChange(WaveInterfaceLib._DWaveInEvents_OnPausedFlagChangeEventHandler h)
	{
		lock (this)
		{
			if (m_aEventSinkHelpers == null)
				return;

			int nCount = m_aEventSinkHelpers.Count;
			for (int i = 0; i < nCount; i++)
			{
				_DWaveInEvents_SinkHelper helper = (_DWaveInEvents_SinkHelper)m_aEventSinkHelpers[i];
				if (helper.m_OnPausedFlagChangeDelegate != null && helper.m_OnPausedFlagChangeDelegate.Equals(h))
				{
					m_aEventSinkHelpers.RemoveAt(i);
					m_ConnectionPoint.Unadvise(helper.m_dwCookie);

					// Other helpers of any type still share the connection point.
					if (nCount > 1)
						return;

					Marshal.ReleaseComObject(m_ConnectionPoint);
					m_ConnectionPoint = null;
					m_aEventSinkHelpers = null;

					return;
				}
			}
		}
	}

	// _DWaveInEvents_Event events, handed on to the add_ and remove_ methods above
	event _DWaveInEvents_OnCloseEventHandler _DWaveInEvents_Event.OnClose { add { add_OnClose(value); } remove { remove_OnClose(value); } }
	event _DWaveInEvents_OnOpenEventHandler _DWaveInEvents_Event.OnOpen { add { add_OnOpen(value); } remove { remove_OnOpen(value); } }
	event _DWaveInEvents_OnDoneEventHandler _DWaveInEvents_Event.OnDone { add { add_OnDone(value); } remove { remove_OnDone(value); } }
	event _DWaveInEvents_OnBusyFlagChangeEventHandler _DWaveInEvents_Event.OnBusyFlagChange { add { add_OnBusyFlagChange(value); } remove { remove_OnBusyFlagChange(value); } }
	event _DWaveInEvents_OnPausedFlagChangeEventHandler _DWaveInEvents_Event.OnPausedFlagChange { add { add_OnPausedFlagChange(value); } remove { remove_OnPausedFlagChange(value); } }

	/// <summary>
	///Unadvises every helper still in the list and releases the connection point
	///</summary>
	private void ReleaseConnectionPoint()
	{
		lock (this)
		{
			// Runs from Dispose, so a failing Unadvise or release is swallowed.
			try
			{
				if (m_ConnectionPoint != null)
				{
					foreach (_DWaveInEvents_SinkHelper helper in m_aEventSinkHelpers)
						m_ConnectionPoint.Unadvise(helper.m_dwCookie);

					Marshal.ReleaseComObject(m_ConnectionPoint);
				}
			}
			catch (System.Exception)
			{
			}
		}
	}

	// constructor
	public _DWaveInEvents_EventProvider(object CPC)
	{
		// No COM call happens here. The cast throws if CPC lacks IConnectionPointContainer.
		m_ConnectionPointContainer = (System.Runtime.InteropServices.ComTypes.IConnectionPointContainer) CPC;
	}

	public void Dispose()
	{
		this.ReleaseConnectionPoint();
		GC.SuppressFinalize(this);
	}
	}


	/// <summary>
	///ErrorConstants enum
	///</summary>
	[
	Guid("D5E643E5-E5D8-11D2-AEFE-9CFFC6BA1375")
	]
	public enum ErrorConstants
	{

	/// <summary>/// wifErrDeviceAlreadyOpen/// </summary>
	wifErrDeviceAlreadyOpen = 10001,

		/// <summary>/// wifErrCannotOpenDevice/// </summary>
		wifErrCannotOpenDevice = 10002,

		/// <summary>/// wifErrDeviceMustBeOpen/// </summary>
		wifErrDeviceMustBeOpen = 10003,

		/// <summary>/// wifErrSetNotPermittedIfOpen/// </summary>
		wifErrSetNotPermittedIfOpen = 10004,

		/// <summary>/// wifErrDeviceMustNotBeOpen/// </summary>
		wifErrDeviceMustNotBeOpen = 10005,

		/// <summary>/// wifErrInvalidBufferIndex/// </summary>
		wifErrInvalidBufferIndex = 10006,

		/// <summary>/// wifErrBufferIsBusy/// </summary>
		wifErrBufferIsBusy = 10007,

		/// <summary>/// wifErrNoBuffer/// </summary>
		wifErrNoBuffer = 10008,

		/// <summary>/// wifErrDeviceMustBeBusy/// </summary>
		wifErrDeviceMustBeBusy = 10009,

		/// <summary>/// wifErrSetNotPermittedIfBusy/// </summary>
		wifErrSetNotPermittedIfBusy = 10010,

		/// <summary>/// wifErrDeviceMustNotBeBusy/// </summary>
		wifErrDeviceMustNotBeBusy = 10011,

		/// <summary>/// wifErrNotSupported/// </summary>
		wifErrNotSupported = 10012,

		/// <summary>/// wifErrDeviceNotInstalled/// </summary>
		wifErrDeviceNotInstalled = 10013,

		/// <summary>/// wifErrMMSysError/// </summary>
		wifErrMMSysError = 10014,

		/// <summary>/// wifErrArrayMustNotBeNull/// </summary>
		wifErrArrayMustNotBeNull = 10015,

		/// <summary>/// wifErrInvalidArgument/// </summary>
		wifErrInvalidArgument = 10016
	};

	/// <summary>
	///ChannelsConstants enum
	///</summary>
	[
	Guid("D5E643E2-E5D8-11D2-AEFE-9CFFC6BA1375")
	]
	public enum ChannelsConstants
	{

	/// <summary>/// wifMono/// </summary>
	wifMono = 1,

	/// <summary>/// wifStereo/// </summary>
	wifStereo = 2
		
	};


	/// <summary>
	///DeviceIDConstants enum
	///</summary>
	[
	Guid("D5E643E0-E5D8-11D2-AEFE-9CFFC6BA1375")
	]
	public enum DeviceIDConstants
	{

	/// <summary>/// wifWaveMapper/// </summary>
	wifWaveMapper = -1
		
	};


	/// <summary>
	///MMSystemErrorConstants enum
	///</summary>
	[
	Guid("D5E643E6-E5D8-11D2-AEFE-9CFFC6BA1375")
	]
	public enum MMSystemErrorConstants
	{

	/// <summary>/// wifMMSysErrNoError/// </summary>
	wifMMSysErrNoError = 0,

		/// <summary>/// wifMMSysErrError/// </summary>
		wifMMSysErrError = 1,

		/// <summary>/// wifMMSysErrBadDeviceID/// </summary>
		wifMMSysErrBadDeviceID = 2,

		/// <summary>/// wifMMSysErrNotEnabled/// </summary>
		wifMMSysErrNotEnabled = 3,

		/// <summary>/// wifMMSysErrAllocated/// </summary>
		wifMMSysErrAllocated = 4,

		/// <summary>/// wifMMSysErrInvalidHandle/// </summary>
		wifMMSysErrInvalidHandle = 5,

		/// <summary>/// wifMMSysErrNoDriver/// </summary>
		wifMMSysErrNoDriver = 6,

		/// <summary>/// wifMMSysErrNoMem/// </summary>
		wifMMSysErrNoMem = 7,

		/// <summary>/// wifMMSysErrNotSupported/// </summary>
		wifMMSysErrNotSupported = 8,

		/// <summary>/// wifMMSysErrBadErrNum/// </summary>
		wifMMSysErrBadErrNum = 9,

		/// <summary>/// wifMMSysErrInvalFlag/// </summary>
		wifMMSysErrInvalFlag = 10,

		/// <summary>/// wifMMSysErrInvalParam/// </summary>
		wifMMSysErrInvalParam = 11,

		/// <summary>/// wifMMSysErrHandleBusy/// </summary>
		wifMMSysErrHandleBusy = 12,

		/// <summary>/// wifMMSysErrInvalidAlias/// </summary>
		wifMMSysErrInvalidAlias = 13,

		/// <summary>/// wifMMSysErrBadDB/// </summary>
		wifMMSysErrBadDB = 14,

		/// <summary>/// wifMMSysErrKeyNotFound/// </summary>
		wifMMSysErrKeyNotFound = 15,

		/// <summary>/// wifMMSysErrReadError/// </summary>
		wifMMSysErrReadError = 16,

		/// <summary>/// wifMMSysErrWriteError/// </summary>
		wifMMSysErrWriteError = 17,

		/// <summary>/// wifMMSysErrDeleteError/// </summary>
		wifMMSysErrDeleteError = 18,

		/// <summary>/// wifMMSysErrValNotFound/// </summary>
		wifMMSysErrValNotFound = 19,

		/// <summary>/// wifMMSysErrNoDriverCB/// </summary>
		wifMMSysErrNoDriverCB = 20
	};

	/// <summary>
	///SamplesPerSecConstants enum
	///</summary>
	[
	Guid("D5E643E4-E5D8-11D2-AEFE-9CFFC6BA1375")
	]
	public enum SamplesPerSecConstants
	{

	/// <summary>/// wifSPS8kHz/// </summary>
	wifSPS8kHz = 8000,

		/// <summary>/// wifSPS11kHz/// </summary>
		wifSPS11kHz = 11025,

		/// <summary>/// wifSPS16kHz/// </summary>
		wifSPS16kHz = 16000,

		/// <summary>/// wifSPS22kHz/// </summary>
		wifSPS22kHz = 22050,

		/// <summary>/// wifSPS32kHz/// </summary>
		wifSPS32kHz = 32000,

		/// <summary>/// wifSPS44kHz/// </summary>
		wifSPS44kHz = 44100,

		/// <summary>/// wifSPS48kHz/// </summary>
		wifSPS48kHz = 48000,

		/// <summary>/// wifSPS96kHz/// </summary>
		wifSPS96kHz = 96000,

		/// <summary>/// wifSPS192kHz/// </summary>
		wifSPS192kHz = 192000,

		/// <summary>/// wifSPS384kHz/// </summary>
		wifSPS384kHz = 384000
	};

	/// <summary>
	///TimeFormatConstants enum
	///</summary>
	[
	Guid("D5E643E1-E5D8-11D2-AEFE-9CFFC6BA1375")
	]
	public enum TimeFormatConstants
	{

	/// <summary>/// wifTimeMilliseconds/// </summary>
	wifTimeMilliseconds = 1,

		/// <summary>/// wifTimeSamples/// </summary>
		wifTimeSamples = 2,

		/// <summary>/// wifTimeBytes/// </summary>
		wifTimeBytes = 4
	};
}
