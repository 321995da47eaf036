/*
 * Turns each event of the MapPoint ActiveX control into a .NET event on AxMappointControl. The
 * control calls a method of AxMappointControlEventMulticaster. That method wraps the arguments in
 * one of the event classes here, or uses System.EventArgs.Empty when the event carries none, and
 * calls the matching RaiseOn method of its parent with the parent as sender. The argument classes
 * hold only public fields. The two click classes also carry cancel: the multicaster reads it back
 * after the handlers have run and returns it to the control through a ref parameter, so a handler
 * must set it before returning.
 */
namespace AxMapPoint
{
    /// <summary>
    /// The arguments and handlers of the control's events as AxMappointControl raises them, and the
    /// sink that receives the control's events and hands them to AxMappointControl.
    /// </summary>
    public delegate void _IMappointCtrlEvents_RouteAfterCalculateEventHandler(object sender, _IMappointCtrlEvents_RouteAfterCalculateEvent e);
    /// <summary>
    /// Every handler type takes a sender and one of the argument classes below, and the sink always
    /// passes the AxMappointControl as the sender, not itself.
    /// </summary>
    public delegate void _IMappointCtrlEvents_RouteAfterOptimizeEventHandler(object sender, _IMappointCtrlEvents_RouteAfterOptimizeEvent e);
    public delegate void _IMappointCtrlEvents_NewDataSetEventHandler(object sender, _IMappointCtrlEvents_NewDataSetEvent e);
    public delegate void _IMappointCtrlEvents_DataMapChangeEventHandler(object sender, _IMappointCtrlEvents_DataMapChangeEvent e);
    public delegate void _IMappointCtrlEvents_SelectionChangeEventHandler(object sender, _IMappointCtrlEvents_SelectionChangeEvent e);
    public delegate void _IMappointCtrlEvents_BeforeDblClickEventHandler(object sender, _IMappointCtrlEvents_BeforeDblClickEvent e);
    public delegate void _IMappointCtrlEvents_BeforeClickEventHandler(object sender, _IMappointCtrlEvents_BeforeClickEvent e);
    public delegate void _IMappointCtrlEvents_MouseDownEventHandler(object sender, _IMappointCtrlEvents_MouseDownEvent e);
    public delegate void _IMappointCtrlEvents_MouseMoveEventHandler(object sender, _IMappointCtrlEvents_MouseMoveEvent e);
    public delegate void _IMappointCtrlEvents_MouseUpEventHandler(object sender, _IMappointCtrlEvents_MouseUpEvent e);

    /// <summary>
    /// Holds the route the control passed to RouteAfterCalculate. The field is public and writable,
    /// but nothing reads it back after the handlers run, unlike cancel in the click classes.
    /// </summary>
    public class _IMappointCtrlEvents_RouteAfterCalculateEvent
    {
        public MapPoint.Route pRoute;

        public _IMappointCtrlEvents_RouteAfterCalculateEvent(MapPoint.Route pRoute)
        {
            this.pRoute = pRoute;
        }
    }

    /// <summary>
    /// Same shape as the calculate arguments, raised from RouteAfterOptimize instead.
    /// </summary>
    public class _IMappointCtrlEvents_RouteAfterOptimizeEvent
    {
        public MapPoint.Route pRoute;

        public _IMappointCtrlEvents_RouteAfterOptimizeEvent(MapPoint.Route pRoute)
        {
            this.pRoute = pRoute;
        }
    }

    /// <summary>
    /// NewDataSet and DataMapChange both carry only a data set, in separate classes so that each
    /// event keeps its own handler type.
    /// </summary>
    public class _IMappointCtrlEvents_NewDataSetEvent
    {
        public MapPoint.DataSet pDataSet;

        public _IMappointCtrlEvents_NewDataSetEvent(MapPoint.DataSet pDataSet)
        {
            this.pDataSet = pDataSet;
        }
    }

    public class _IMappointCtrlEvents_DataMapChangeEvent
    {
        public MapPoint.DataSet pDataSet;

        public _IMappointCtrlEvents_DataMapChangeEvent(MapPoint.DataSet pDataSet)
        {
            this.pDataSet = pDataSet;
        }
    }

    /// <summary>
    /// Both selections are typed object, as the control's SelectionChange passes them, so a handler
    /// must test or cast them to the kind of item it expects.
    /// </summary>
    public class _IMappointCtrlEvents_SelectionChangeEvent
    {
        public object pNewSelection;
        public object pOldSelection;

        public _IMappointCtrlEvents_SelectionChangeEvent(object pNewSelection, object pOldSelection)
        {
            this.pNewSelection = pNewSelection;
            this.pOldSelection = pOldSelection;
        }
    }

    /// <summary>
    /// Setting cancel stops the control's own handling of the click.
    /// </summary>
    public class _IMappointCtrlEvents_BeforeDblClickEvent
    {
        public int button;
        public int shift;
        public int x;
        public int y;
        /// <summary>
        /// Starts as the value the control passed in, so a handler that leaves it alone returns
        /// that same value to the control.
        /// </summary>
        public bool cancel;

        public _IMappointCtrlEvents_BeforeDblClickEvent(int button, int shift, int x, int y, bool cancel)
        {
            this.button = button;
            this.shift = shift;
            this.x = x;
            this.y = y;
            this.cancel = cancel;
        }
    }

    /// <summary>
    /// Same fields as the double-click arguments; here cancel is returned from BeforeClick.
    /// </summary>
    public class _IMappointCtrlEvents_BeforeClickEvent
    {
        public int button;
        public int shift;
        public int x;
        public int y;
        public bool cancel;

        public _IMappointCtrlEvents_BeforeClickEvent(int button, int shift, int x, int y, bool cancel)
        {
            this.button = button;
            this.shift = shift;
            this.x = x;
            this.y = y;
            this.cancel = cancel;
        }
    }

    /// <summary>
    /// The mouse argument classes have no cancel, and the sink drops them after raising, so writing
    /// to their fields has no effect on the control.
    /// </summary>
    public class _IMappointCtrlEvents_MouseDownEvent
    {
        public int button;
        public int shift;
        public int x;
        public int y;

        public _IMappointCtrlEvents_MouseDownEvent(int button, int shift, int x, int y)
        {
            this.button = button;
            this.shift = shift;
            this.x = x;
            this.y = y;
        }
    }

    public class _IMappointCtrlEvents_MouseMoveEvent
    {
        public int button;
        public int shift;
        public int x;
        public int y;

        public _IMappointCtrlEvents_MouseMoveEvent(int button, int shift, int x, int y)
        {
            this.button = button;
            this.shift = shift;
            this.x = x;
            this.y = y;
        }
    }

    public class _IMappointCtrlEvents_MouseUpEvent
    {
        public int button;
        public int shift;
        public int x;
        public int y;

        public _IMappointCtrlEvents_MouseUpEvent(int button, int shift, int x, int y)
        {
            this.button = button;
            this.shift = shift;
            this.x = x;
            this.y = y;
        }
    }

    /// <summary>
    /// Receives the control's events and raises them on the host with the host as sender; a cancel
    /// set by a handler goes back to the control.
    /// </summary>
    public class AxMappointControlEventMulticaster : MapPoint._IMappointCtrlEvents
    {
        /// <summary>
        /// Set once by the constructor. Every callback dereferences it, so a null parent makes each
        /// event throw NullReferenceException out of the callback.
        /// </summary>
        private AxMappointControl parent;

        public AxMappointControlEventMulticaster(AxMappointControl parent)
        {
            this.parent = parent;
        }

        /// <summary>
        /// Events without arguments are raised with the shared System.EventArgs.Empty, so no object
        /// is allocated for each of them.
        /// </summary>
        public virtual void AfterViewChange()
        {
            this.parent.RaiseOnAfterViewChange(this.parent, System.EventArgs.Empty);
        }

        public virtual void AfterRedraw()
        {
            this.parent.RaiseOnAfterRedraw(this.parent, System.EventArgs.Empty);
        }

        public virtual void RouteAfterCalculate(MapPoint.Route pRoute)
        {
            this.parent.RaiseOnRouteAfterCalculate(this.parent, new _IMappointCtrlEvents_RouteAfterCalculateEvent(pRoute));
        }

        public virtual void RouteAfterOptimize(MapPoint.Route pRoute)
        {
            this.parent.RaiseOnRouteAfterOptimize(this.parent, new _IMappointCtrlEvents_RouteAfterOptimizeEvent(pRoute));
        }

        public virtual void NewDataSet(MapPoint.DataSet pDataSet)
        {
            this.parent.RaiseOnNewDataSet(this.parent, new _IMappointCtrlEvents_NewDataSetEvent(pDataSet));
        }

        public virtual void DataMapChange(MapPoint.DataSet pDataSet)
        {
            this.parent.RaiseOnDataMapChange(this.parent, new _IMappointCtrlEvents_DataMapChangeEvent(pDataSet));
        }

        public virtual void SelectionChange(object pNewSelection, object pOldSelection)
        {
            this.parent.RaiseOnSelectionChange(this.parent, new _IMappointCtrlEvents_SelectionChangeEvent(pNewSelection, pOldSelection));
        }

        /// <summary>
        /// The order matters. The argument object is built from the incoming cancel, the handlers
        /// run inside RaiseOnBeforeDblClick, and only then is e.cancel copied to the ref parameter.
        /// For example, if the control passes false and a handler sets e.cancel to true, the
        /// control receives true.
        /// </summary>
        public virtual void BeforeDblClick(int button, int shift, int x, int y, ref bool cancel)
        {
            var e = new _IMappointCtrlEvents_BeforeDblClickEvent(button, shift, x, y, cancel);
            this.parent.RaiseOnBeforeDblClick(this.parent, e);
            cancel = e.cancel;
        }

        /// <summary>
        /// Same round trip as BeforeDblClick, for a single click.
        /// </summary>
        public virtual void BeforeClick(int button, int shift, int x, int y, ref bool cancel)
        {
            var e = new _IMappointCtrlEvents_BeforeClickEvent(button, shift, x, y, cancel);
            this.parent.RaiseOnBeforeClick(this.parent, e);
            cancel = e.cancel;
        }

        public virtual void MouseDown(int button, int shift, int x, int y)
        {
            this.parent.RaiseOnMouseDownEvent(this.parent, new _IMappointCtrlEvents_MouseDownEvent(button, shift, x, y));
        }

        /// <summary>
        /// Runs for every mouse movement and allocates a new argument object each time, so a
        /// handler that keeps a reference keeps the values of that one move.
        /// </summary>
        public virtual void MouseMove(int button, int shift, int x, int y)
        {
            this.parent.RaiseOnMouseMoveEvent(this.parent, new _IMappointCtrlEvents_MouseMoveEvent(button, shift, x, y));
        }

        public virtual void MouseUp(int button, int shift, int x, int y)
        {
            this.parent.RaiseOnMouseUpEvent(this.parent, new _IMappointCtrlEvents_MouseUpEvent(button, shift, x, y));
        }

        public virtual void ReadyStateChange()
        {
            this.parent.RaiseOnReadyStateChange(this.parent, System.EventArgs.Empty);
        }
    }
}
