/*
 * Lets managed code attach delegates to events raised by a COM object by registering sink objects
 * at one of that object's connection points. The constructor keeps the object as a connection
 * point container, and the first add of any event finds the connection point in Init. Every add
 * then advises its own sink helper and stores it, with its cookie, in one shared list. A remove
 * unadvises the first helper holding an equal delegate for that event and, once the list empties,
 * releases the connection point so that a later add starts over.
 */
using System;
using System.Collections;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;

namespace MapPoint
{
	internal sealed partial class _IMappointCtrlEvents_EventProvider : _IMappointCtrlEvents_Event, IDisposable
	{
		/// <summary>
		/// Kept for the provider's whole life, so Init can look up the connection point again after
		/// ReleaseIfLast has dropped it.
		/// </summary>
		private IConnectionPointContainer m_ConnectionPointContainer;

		/// <summary>
		/// Holds one sink helper per successful add, across all event kinds. It is null before the
		/// first add and after the last remove.
		/// </summary>
		private ArrayList m_aEventSinkHelpers;

		/// <summary>
		/// A null value here means the provider is not connected, and the next add runs Init.
		/// </summary>
		private IConnectionPoint m_ConnectionPoint;

		/// <summary>
		/// Resolves the event connection point by its interface ID and starts a new, empty helper
		/// list. Both fields are set together, which keeps the null checks in add and remove
		/// consistent.
		/// </summary>
		private void Init()
		{
			IConnectionPoint connectionPoint = null;
			Guid riid = new Guid(new byte[]
			{
				102, 39, 38, 157, 233, 90, 185, 74,
				131, 164, 38, 230, 7, 249, 167, 195
			});
			// If the container has no connection point for this ID, the call fails and neither
			// field is assigned.
			m_ConnectionPointContainer.FindConnectionPoint(ref riid, out connectionPoint);
			m_ConnectionPoint = connectionPoint;
			m_aEventSinkHelpers = new ArrayList();
		}

		/// <summary>
		/// Receives the list size from before the RemoveAt, so a value of 1 means the helper just
		/// removed was the last one. For example, with one helper, count is 1, the list is now
		/// empty, and the connection point is released and both fields are cleared.
		/// </summary>
		private void ReleaseIfLast(int count)
		{
			if (count <= 1)
			{
				Marshal.ReleaseComObject(m_ConnectionPoint);
				m_ConnectionPoint = null;
				m_aEventSinkHelpers = null;
			}
		}

		/// <summary>
		/// Each add creates a new sink, even when the same delegate is added twice. Adding it twice
		/// gives two advises, and removing it fully then takes two removes.
		/// </summary>
		public void add_AfterViewChange(_IMappointCtrlEvents_AfterViewChangeEventHandler value)
		{
			lock (this)
			{
				// Init runs lazily, so no connection is made until a handler is actually attached.
				if (m_ConnectionPoint == null)
				{
					Init();
				}
				// A helper carries the delegate for only one event; its other delegate fields stay
				// null, and the remove methods skip over them.
				_IMappointCtrlEvents_SinkHelper sinkObject = new _IMappointCtrlEvents_SinkHelper();
				int pdwCookie = 0;
				// Advise can fail before the helper is stored in the list. In that case nothing is
				// added, and a remove has nothing to find.
				m_ConnectionPoint.Advise(sinkObject, out pdwCookie);
				// The cookie from Advise is the only handle for Unadvise later, so it is stored on
				// the helper.
				sinkObject.m_dwCookie = pdwCookie;
				sinkObject.m_AfterViewChangeDelegate = value;
				m_aEventSinkHelpers.Add(sinkObject);
			}
		}

		/// <summary>
		/// Removes at most one registration: the first helper, in order of adding, whose delegate
		/// for this event equals the given value. A value that was never added leaves everything
		/// unchanged.
		/// </summary>
		public void remove_AfterViewChange(_IMappointCtrlEvents_AfterViewChangeEventHandler value)
		{
			lock (this)
			{
				// A null list means no handler is attached, either because none was ever added or
				// because the last one was already removed, so there is nothing to unadvise.
				if (m_aEventSinkHelpers == null)
				{
					return;
				}
				// The count is read once, before the loop. The break after RemoveAt keeps the loop
				// from stepping past the end of the shortened list.
				int count = m_aEventSinkHelpers.Count;
				for (int i = 0; i < count; i++)
				{
					_IMappointCtrlEvents_SinkHelper sinkHelper = (_IMappointCtrlEvents_SinkHelper)m_aEventSinkHelpers[i];
					// Delegate Equals compares both target and method, so the exact delegate that
					// was added must be passed to remove it.
					if (sinkHelper.m_AfterViewChangeDelegate != null && sinkHelper.m_AfterViewChangeDelegate.Equals(value))
					{
						// The helper is taken out of the list before Unadvise. If Unadvise throws,
						// the list no longer references that sink.
						m_aEventSinkHelpers.RemoveAt(i);
						m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
						// This has to come after Unadvise, because a release here sets the
						// connection point to null.
						ReleaseIfLast(count);
						break;
					}
				}
			}
		}

		/// <summary>
		/// The same advise-and-store pattern as the other adds, with the delegate stored in the
		/// redraw field of a new helper.
		/// </summary>
		public void add_AfterRedraw(_IMappointCtrlEvents_AfterRedrawEventHandler value)
		{
			lock (this)
			{
				if (m_ConnectionPoint == null)
				{
					Init();
				}
				_IMappointCtrlEvents_SinkHelper sinkObject = new _IMappointCtrlEvents_SinkHelper();
				int pdwCookie = 0;
				m_ConnectionPoint.Advise(sinkObject, out pdwCookie);
				sinkObject.m_dwCookie = pdwCookie;
				sinkObject.m_AfterRedrawDelegate = value;
				m_aEventSinkHelpers.Add(sinkObject);
			}
		}

		/// <summary>
		/// The same first-match removal; it looks only at helpers whose redraw delegate is set.
		/// </summary>
		public void remove_AfterRedraw(_IMappointCtrlEvents_AfterRedrawEventHandler value)
		{
			lock (this)
			{
				if (m_aEventSinkHelpers == null)
				{
					return;
				}
				int count = m_aEventSinkHelpers.Count;
				for (int i = 0; i < count; i++)
				{
					_IMappointCtrlEvents_SinkHelper sinkHelper = (_IMappointCtrlEvents_SinkHelper)m_aEventSinkHelpers[i];
					if (sinkHelper.m_AfterRedrawDelegate != null && sinkHelper.m_AfterRedrawDelegate.Equals(value))
					{
						m_aEventSinkHelpers.RemoveAt(i);
						m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
						ReleaseIfLast(count);
						break;
					}
				}
			}
		}

		/// <summary>
		/// A route-calculation handler gets its own sink and cookie, separate from handlers for any
		/// other event.
		/// </summary>
		public void add_RouteAfterCalculate(_IMappointCtrlEvents_RouteAfterCalculateEventHandler value)
		{
			lock (this)
			{
				if (m_ConnectionPoint == null)
				{
					Init();
				}
				_IMappointCtrlEvents_SinkHelper sinkObject = new _IMappointCtrlEvents_SinkHelper();
				int pdwCookie = 0;
				m_ConnectionPoint.Advise(sinkObject, out pdwCookie);
				sinkObject.m_dwCookie = pdwCookie;
				sinkObject.m_RouteAfterCalculateDelegate = value;
				m_aEventSinkHelpers.Add(sinkObject);
			}
		}

		/// <summary>
		/// A route-calculation handler is matched only against helpers whose route-calculation
		/// delegate is set.
		/// </summary>
		public void remove_RouteAfterCalculate(_IMappointCtrlEvents_RouteAfterCalculateEventHandler value)
		{
			lock (this)
			{
				if (m_aEventSinkHelpers == null)
				{
					return;
				}
				int count = m_aEventSinkHelpers.Count;
				for (int i = 0; i < count; i++)
				{
					_IMappointCtrlEvents_SinkHelper sinkHelper = (_IMappointCtrlEvents_SinkHelper)m_aEventSinkHelpers[i];
					if (sinkHelper.m_RouteAfterCalculateDelegate != null && sinkHelper.m_RouteAfterCalculateDelegate.Equals(value))
					{
						m_aEventSinkHelpers.RemoveAt(i);
						m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
						ReleaseIfLast(count);
						break;
					}
				}
			}
		}

		/// <summary>
		/// The handler is stored on a fresh helper after the advise succeeds, as with every other
		/// event.
		/// </summary>
		public void add_RouteAfterOptimize(_IMappointCtrlEvents_RouteAfterOptimizeEventHandler value)
		{
			lock (this)
			{
				if (m_ConnectionPoint == null)
				{
					Init();
				}
				_IMappointCtrlEvents_SinkHelper sinkObject = new _IMappointCtrlEvents_SinkHelper();
				int pdwCookie = 0;
				m_ConnectionPoint.Advise(sinkObject, out pdwCookie);
				sinkObject.m_dwCookie = pdwCookie;
				sinkObject.m_RouteAfterOptimizeDelegate = value;
				m_aEventSinkHelpers.Add(sinkObject);
			}
		}

		/// <summary>
		/// Only the first equal route-optimize delegate is unadvised, even if the same delegate was
		/// added more than once.
		/// </summary>
		public void remove_RouteAfterOptimize(_IMappointCtrlEvents_RouteAfterOptimizeEventHandler value)
		{
			lock (this)
			{
				if (m_aEventSinkHelpers == null)
				{
					return;
				}
				int count = m_aEventSinkHelpers.Count;
				for (int i = 0; i < count; i++)
				{
					_IMappointCtrlEvents_SinkHelper sinkHelper = (_IMappointCtrlEvents_SinkHelper)m_aEventSinkHelpers[i];
					if (sinkHelper.m_RouteAfterOptimizeDelegate != null && sinkHelper.m_RouteAfterOptimizeDelegate.Equals(value))
					{
						m_aEventSinkHelpers.RemoveAt(i);
						m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
						ReleaseIfLast(count);
						break;
					}
				}
			}
		}

		/// <summary>
		/// Init is shared by every event here: whichever event is added first sets up the one
		/// connection point that all of them use.
		/// </summary>
		public void add_NewDataSet(_IMappointCtrlEvents_NewDataSetEventHandler value)
		{
			lock (this)
			{
				if (m_ConnectionPoint == null)
				{
					Init();
				}
				_IMappointCtrlEvents_SinkHelper sinkObject = new _IMappointCtrlEvents_SinkHelper();
				int pdwCookie = 0;
				m_ConnectionPoint.Advise(sinkObject, out pdwCookie);
				sinkObject.m_dwCookie = pdwCookie;
				sinkObject.m_NewDataSetDelegate = value;
				m_aEventSinkHelpers.Add(sinkObject);
			}
		}

		/// <summary>
		/// An early return on a null list covers calls made after every handler of any event has
		/// been removed.
		/// </summary>
		public void remove_NewDataSet(_IMappointCtrlEvents_NewDataSetEventHandler value)
		{
			lock (this)
			{
				if (m_aEventSinkHelpers == null)
				{
					return;
				}
				int count = m_aEventSinkHelpers.Count;
				for (int i = 0; i < count; i++)
				{
					_IMappointCtrlEvents_SinkHelper sinkHelper = (_IMappointCtrlEvents_SinkHelper)m_aEventSinkHelpers[i];
					if (sinkHelper.m_NewDataSetDelegate != null && sinkHelper.m_NewDataSetDelegate.Equals(value))
					{
						m_aEventSinkHelpers.RemoveAt(i);
						m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
						ReleaseIfLast(count);
						break;
					}
				}
			}
		}

		/// <summary>
		/// One helper per call, so N adds of data-map handlers mean N advised sinks at the
		/// connection point.
		/// </summary>
		public void add_DataMapChange(_IMappointCtrlEvents_DataMapChangeEventHandler value)
		{
			lock (this)
			{
				if (m_ConnectionPoint == null)
				{
					Init();
				}
				_IMappointCtrlEvents_SinkHelper sinkObject = new _IMappointCtrlEvents_SinkHelper();
				int pdwCookie = 0;
				m_ConnectionPoint.Advise(sinkObject, out pdwCookie);
				sinkObject.m_dwCookie = pdwCookie;
				sinkObject.m_DataMapChangeDelegate = value;
				m_aEventSinkHelpers.Add(sinkObject);
			}
		}

		/// <summary>
		/// The count passed to ReleaseIfLast covers helpers of every event, so the connection point
		/// stays open while any handler of any kind is still attached.
		/// </summary>
		public void remove_DataMapChange(_IMappointCtrlEvents_DataMapChangeEventHandler value)
		{
			lock (this)
			{
				if (m_aEventSinkHelpers == null)
				{
					return;
				}
				int count = m_aEventSinkHelpers.Count;
				for (int i = 0; i < count; i++)
				{
					_IMappointCtrlEvents_SinkHelper sinkHelper = (_IMappointCtrlEvents_SinkHelper)m_aEventSinkHelpers[i];
					if (sinkHelper.m_DataMapChangeDelegate != null && sinkHelper.m_DataMapChangeDelegate.Equals(value))
					{
						m_aEventSinkHelpers.RemoveAt(i);
						m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
						ReleaseIfLast(count);
						break;
					}
				}
			}
		}

		/// <summary>
		/// The lock makes the null check and Init atomic, so two threads that add at once cannot
		/// both initialize.
		/// </summary>
		public void add_SelectionChange(_IMappointCtrlEvents_SelectionChangeEventHandler value)
		{
			lock (this)
			{
				if (m_ConnectionPoint == null)
				{
					Init();
				}
				_IMappointCtrlEvents_SinkHelper sinkObject = new _IMappointCtrlEvents_SinkHelper();
				int pdwCookie = 0;
				m_ConnectionPoint.Advise(sinkObject, out pdwCookie);
				sinkObject.m_dwCookie = pdwCookie;
				sinkObject.m_SelectionChangeDelegate = value;
				m_aEventSinkHelpers.Add(sinkObject);
			}
		}

		/// <summary>
		/// The lock also stops a concurrent add from touching the list while this loop indexes it.
		/// </summary>
		public void remove_SelectionChange(_IMappointCtrlEvents_SelectionChangeEventHandler value)
		{
			lock (this)
			{
				if (m_aEventSinkHelpers == null)
				{
					return;
				}
				int count = m_aEventSinkHelpers.Count;
				for (int i = 0; i < count; i++)
				{
					_IMappointCtrlEvents_SinkHelper sinkHelper = (_IMappointCtrlEvents_SinkHelper)m_aEventSinkHelpers[i];
					if (sinkHelper.m_SelectionChangeDelegate != null && sinkHelper.m_SelectionChangeDelegate.Equals(value))
					{
						m_aEventSinkHelpers.RemoveAt(i);
						m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
						ReleaseIfLast(count);
						break;
					}
				}
			}
		}

		/// <summary>
		/// The handler is stored in the double-click field of a fresh helper.
		/// </summary>
		public void add_BeforeDblClick(_IMappointCtrlEvents_BeforeDblClickEventHandler value)
		{
			lock (this)
			{
				if (m_ConnectionPoint == null)
				{
					Init();
				}
				_IMappointCtrlEvents_SinkHelper sinkObject = new _IMappointCtrlEvents_SinkHelper();
				int pdwCookie = 0;
				m_ConnectionPoint.Advise(sinkObject, out pdwCookie);
				sinkObject.m_dwCookie = pdwCookie;
				sinkObject.m_BeforeDblClickDelegate = value;
				m_aEventSinkHelpers.Add(sinkObject);
			}
		}

		/// <summary>
		/// A double-click handler is matched only against helpers whose double-click field is set.
		/// </summary>
		public void remove_BeforeDblClick(_IMappointCtrlEvents_BeforeDblClickEventHandler value)
		{
			lock (this)
			{
				if (m_aEventSinkHelpers == null)
				{
					return;
				}
				int count = m_aEventSinkHelpers.Count;
				for (int i = 0; i < count; i++)
				{
					_IMappointCtrlEvents_SinkHelper sinkHelper = (_IMappointCtrlEvents_SinkHelper)m_aEventSinkHelpers[i];
					if (sinkHelper.m_BeforeDblClickDelegate != null && sinkHelper.m_BeforeDblClickDelegate.Equals(value))
					{
						m_aEventSinkHelpers.RemoveAt(i);
						m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
						ReleaseIfLast(count);
						break;
					}
				}
			}
		}

		/// <summary>
		/// The handler is stored in the click field of a fresh helper.
		/// </summary>
		public void add_BeforeClick(_IMappointCtrlEvents_BeforeClickEventHandler value)
		{
			lock (this)
			{
				if (m_ConnectionPoint == null)
				{
					Init();
				}
				_IMappointCtrlEvents_SinkHelper sinkObject = new _IMappointCtrlEvents_SinkHelper();
				int pdwCookie = 0;
				m_ConnectionPoint.Advise(sinkObject, out pdwCookie);
				sinkObject.m_dwCookie = pdwCookie;
				sinkObject.m_BeforeClickDelegate = value;
				m_aEventSinkHelpers.Add(sinkObject);
			}
		}

		/// <summary>
		/// A click handler is matched only against helpers whose click field is set.
		/// </summary>
		public void remove_BeforeClick(_IMappointCtrlEvents_BeforeClickEventHandler value)
		{
			lock (this)
			{
				if (m_aEventSinkHelpers == null)
				{
					return;
				}
				int count = m_aEventSinkHelpers.Count;
				for (int i = 0; i < count; i++)
				{
					_IMappointCtrlEvents_SinkHelper sinkHelper = (_IMappointCtrlEvents_SinkHelper)m_aEventSinkHelpers[i];
					if (sinkHelper.m_BeforeClickDelegate != null && sinkHelper.m_BeforeClickDelegate.Equals(value))
					{
						m_aEventSinkHelpers.RemoveAt(i);
						m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
						ReleaseIfLast(count);
						break;
					}
				}
			}
		}

		/// <summary>
		/// Each mouse event has its own delegate field, so mouse-down handlers are tracked apart
		/// from mouse-move and mouse-up handlers.
		/// </summary>
		public void add_MouseDown(_IMappointCtrlEvents_MouseDownEventHandler value)
		{
			lock (this)
			{
				if (m_ConnectionPoint == null)
				{
					Init();
				}
				_IMappointCtrlEvents_SinkHelper sinkObject = new _IMappointCtrlEvents_SinkHelper();
				int pdwCookie = 0;
				m_ConnectionPoint.Advise(sinkObject, out pdwCookie);
				sinkObject.m_dwCookie = pdwCookie;
				sinkObject.m_MouseDownDelegate = value;
				m_aEventSinkHelpers.Add(sinkObject);
			}
		}

		/// <summary>
		/// A mouse-down handler is matched only against helpers whose mouse-down field is set.
		/// </summary>
		public void remove_MouseDown(_IMappointCtrlEvents_MouseDownEventHandler value)
		{
			lock (this)
			{
				if (m_aEventSinkHelpers == null)
				{
					return;
				}
				int count = m_aEventSinkHelpers.Count;
				for (int i = 0; i < count; i++)
				{
					_IMappointCtrlEvents_SinkHelper sinkHelper = (_IMappointCtrlEvents_SinkHelper)m_aEventSinkHelpers[i];
					if (sinkHelper.m_MouseDownDelegate != null && sinkHelper.m_MouseDownDelegate.Equals(value))
					{
						m_aEventSinkHelpers.RemoveAt(i);
						m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
						ReleaseIfLast(count);
						break;
					}
				}
			}
		}

		/// <summary>
		/// A handler added here gets its own advised sink, separate from any other handler.
		/// </summary>
		public void add_MouseMove(_IMappointCtrlEvents_MouseMoveEventHandler value)
		{
			lock (this)
			{
				if (m_ConnectionPoint == null)
				{
					Init();
				}
				_IMappointCtrlEvents_SinkHelper sinkObject = new _IMappointCtrlEvents_SinkHelper();
				int pdwCookie = 0;
				m_ConnectionPoint.Advise(sinkObject, out pdwCookie);
				sinkObject.m_dwCookie = pdwCookie;
				sinkObject.m_MouseMoveDelegate = value;
				m_aEventSinkHelpers.Add(sinkObject);
			}
		}

		/// <summary>
		/// A mouse-move handler is matched only against helpers whose mouse-move field is set.
		/// </summary>
		public void remove_MouseMove(_IMappointCtrlEvents_MouseMoveEventHandler value)
		{
			lock (this)
			{
				if (m_aEventSinkHelpers == null)
				{
					return;
				}
				int count = m_aEventSinkHelpers.Count;
				for (int i = 0; i < count; i++)
				{
					_IMappointCtrlEvents_SinkHelper sinkHelper = (_IMappointCtrlEvents_SinkHelper)m_aEventSinkHelpers[i];
					if (sinkHelper.m_MouseMoveDelegate != null && sinkHelper.m_MouseMoveDelegate.Equals(value))
					{
						m_aEventSinkHelpers.RemoveAt(i);
						m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
						ReleaseIfLast(count);
						break;
					}
				}
			}
		}

		/// <summary>
		/// The handler is stored in the mouse-up field of a fresh helper.
		/// </summary>
		public void add_MouseUp(_IMappointCtrlEvents_MouseUpEventHandler value)
		{
			lock (this)
			{
				if (m_ConnectionPoint == null)
				{
					Init();
				}
				_IMappointCtrlEvents_SinkHelper sinkObject = new _IMappointCtrlEvents_SinkHelper();
				int pdwCookie = 0;
				m_ConnectionPoint.Advise(sinkObject, out pdwCookie);
				sinkObject.m_dwCookie = pdwCookie;
				sinkObject.m_MouseUpDelegate = value;
				m_aEventSinkHelpers.Add(sinkObject);
			}
		}

		/// <summary>
		/// A mouse-up handler is matched only against helpers whose mouse-up field is set.
		/// </summary>
		public void remove_MouseUp(_IMappointCtrlEvents_MouseUpEventHandler value)
		{
			lock (this)
			{
				if (m_aEventSinkHelpers == null)
				{
					return;
				}
				int count = m_aEventSinkHelpers.Count;
				for (int i = 0; i < count; i++)
				{
					_IMappointCtrlEvents_SinkHelper sinkHelper = (_IMappointCtrlEvents_SinkHelper)m_aEventSinkHelpers[i];
					if (sinkHelper.m_MouseUpDelegate != null && sinkHelper.m_MouseUpDelegate.Equals(value))
					{
						m_aEventSinkHelpers.RemoveAt(i);
						m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
						ReleaseIfLast(count);
						break;
					}
				}
			}
		}

		/// <summary>
		/// This is the last of the add methods. All of them follow the same lazy-init, advise, then
		/// store order.
		/// </summary>
		public void add_ReadyStateChange(_IMappointCtrlEvents_ReadyStateChangeEventHandler value)
		{
			lock (this)
			{
				if (m_ConnectionPoint == null)
				{
					Init();
				}
				_IMappointCtrlEvents_SinkHelper sinkObject = new _IMappointCtrlEvents_SinkHelper();
				int pdwCookie = 0;
				m_ConnectionPoint.Advise(sinkObject, out pdwCookie);
				sinkObject.m_dwCookie = pdwCookie;
				sinkObject.m_ReadyStateChangeDelegate = value;
				m_aEventSinkHelpers.Add(sinkObject);
			}
		}

		/// <summary>
		/// A ready-state handler is matched only against helpers whose ready-state field is set.
		/// </summary>
		public void remove_ReadyStateChange(_IMappointCtrlEvents_ReadyStateChangeEventHandler value)
		{
			lock (this)
			{
				if (m_aEventSinkHelpers == null)
				{
					return;
				}
				int count = m_aEventSinkHelpers.Count;
				for (int i = 0; i < count; i++)
				{
					_IMappointCtrlEvents_SinkHelper sinkHelper = (_IMappointCtrlEvents_SinkHelper)m_aEventSinkHelpers[i];
					if (sinkHelper.m_ReadyStateChangeDelegate != null && sinkHelper.m_ReadyStateChangeDelegate.Equals(value))
					{
						m_aEventSinkHelpers.RemoveAt(i);
						m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
						ReleaseIfLast(count);
						break;
					}
				}
			}
		}

		/// <summary>
		/// The cast throws InvalidCastException if the object does not support connection points.
		/// No connection is made until the first add.
		/// </summary>
		public _IMappointCtrlEvents_EventProvider(object container)
		{
			m_ConnectionPointContainer = (IConnectionPointContainer)container;
		}

		/// <summary>
		/// Runs the finalization cleanup right away, then tells the garbage collector not to run
		/// the finalizer again later for this instance.
		/// </summary>
		public void Dispose()
		{
			Finalize();
			GC.SuppressFinalize(this);
		}
	}
}
