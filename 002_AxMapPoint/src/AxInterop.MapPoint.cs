/*
 * Wraps a COM map control in a Windows Forms host so .NET code can use it like an ordinary
 * control. Once the host has created the control, AttachInterfaces casts it to its typed interface
 * and keeps it in the ocx field. Every property and method then forwards to that interface,
 * throwing InvalidActiveXStateException while ocx is null. Events flow the other way: CreateSink
 * registers a sink object with the control's connection point, the RaiseOn methods pass each
 * notification to the delegates stored in the per-event fields, and DetachSink ends the connection
 * through the saved cookie.
 */
namespace AxMapPoint
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Runtime.InteropServices;
    using System.Threading;
    using System.Windows.Forms;

    /// <summary>
    /// The class id in this attribute and the string passed to the base constructor below name the
    /// same COM class, so a change to one must be made to the other. DesignTimeVisible(true) lets
    /// the control appear in the designer's component surfaces.
    /// </summary>
    [AxHost.ClsidAttribute("{8f78d7fc-bae4-46a4-a79a-052356ab3dd4}")]
    [DesignTimeVisibleAttribute(true)]
    public class AxMappointControl : AxHost
    {
        /// <summary>
        /// Typed reference to the hosted control, assigned only in AttachInterfaces. It stays null
        /// before that call and also when the cast there fails, and every member of this class
        /// checks it before use.
        /// </summary>
        private MapPoint.IMappointCtrl ocx;
        /// <summary>
        /// Sink object created in CreateSink with a reference back to this control and handed to
        /// the connection point as the receiver of the control's event calls.
        /// </summary>
        private AxMappointControlEventMulticaster eventMulticaster;
        /// <summary>
        /// Handle for the event connection made in CreateSink and ended in DetachSink. If
        /// CreateSink failed before assigning it, it is still null, and the Disconnect call in
        /// DetachSink throws an exception that its catch block swallows.
        /// </summary>
        private ConnectionPointCookie cookie;
        /// <summary>
        /// Backing delegate fields, one per public event declared below. The add and remove
        /// accessors replace them through Interlocked.CompareExchange, and the RaiseOn methods read
        /// and invoke them; a null field means no subscribers.
        /// </summary>
        private EventHandler AfterViewChangeEvent;
        private EventHandler AfterRedrawEvent;
        private _IMappointCtrlEvents_RouteAfterCalculateEventHandler RouteAfterCalculateEvent;
        private _IMappointCtrlEvents_RouteAfterOptimizeEventHandler RouteAfterOptimizeEvent;
        private _IMappointCtrlEvents_NewDataSetEventHandler NewDataSetEvent;
        private _IMappointCtrlEvents_DataMapChangeEventHandler DataMapChangeEvent;
        private _IMappointCtrlEvents_SelectionChangeEventHandler SelectionChangeEvent;
        private _IMappointCtrlEvents_BeforeDblClickEventHandler BeforeDblClickEvent;
        private _IMappointCtrlEvents_BeforeClickEventHandler BeforeClickEvent;
        /// <summary>
        /// The three mouse fields back the events named MouseDownEvent, MouseMoveEvent and
        /// MouseUpEvent, which is why each field name ends in Event twice.
        /// </summary>
        private _IMappointCtrlEvents_MouseDownEventHandler MouseDownEventEvent;
        private _IMappointCtrlEvents_MouseMoveEventHandler MouseMoveEventEvent;
        private _IMappointCtrlEvents_MouseUpEventHandler MouseUpEventEvent;
        /// <summary>
        /// Backs ReadyStateChange; like AfterViewChange and AfterRedraw it uses the plain
        /// EventHandler type instead of a control-specific delegate.
        /// </summary>
        private EventHandler ReadyStateChangeEvent;
        
        /// <summary>
        /// AxHost uses the class id string to create the COM object later in the control's
        /// lifecycle, not here. Nothing else is set up, so ocx is still null when construction
        /// finishes.
        /// </summary>
        public AxMappointControl() : 
                base("8f78d7fc-bae4-46a4-a79a-052356ab3dd4")
        {
        }
        
        /// <summary>
        /// DispId ties this property to the dispatch member id the COM control uses for it. Hidden
        /// serialization keeps the designer from writing the value into generated form code, so it
        /// must be set at run time after the control exists.
        /// </summary>
        [DispId(-504)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual int BorderStyle
        {
            get
            {
                // Guard shared by every member of this class: with no control attached, the call
                // fails with InvalidActiveXStateException naming the member and the kind of access
                // (get, set or method call) instead of a NullReferenceException.
                if ((this.ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("BorderStyle", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                // The value comes straight from the COM control; nothing is cached on the .NET
                // side, so each read crosses into the control.
                return this.ocx.BorderStyle;
            }
            set
            {
                if ((this.ocx == null))
                {
                    // The setter names PropertySet in its exception so the caller can tell a
                    // failed write from a failed read.
                    throw new AxHost.InvalidActiveXStateException("BorderStyle", AxHost.ActiveXInvokeKind.PropertySet);
                }
                // Any range or validity check on the value is left to the COM control; this
                // wrapper passes it through unchanged.
                this.ocx.BorderStyle = value;
            }
        }
        
        /// <summary>
        /// Browsable(true) keeps TabStop in the property grid even though its value is not
        /// serialized by the designer.
        /// </summary>
        [DispId(-516)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(true)]
        public virtual bool TabStop
        {
            get
            {
                if ((this.ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("TabStop", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                // Reads the control's own tab-stop setting, which is separate from any focus state
                // the Windows Forms host keeps.
                return this.ocx.TabStop;
            }
            set
            {
                if ((this.ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("TabStop", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.TabStop = value;
            }
        }
        
        /// <summary>
        /// Cursor shape shown over the control, typed with the control's own GeoPointer enumeration
        /// instead of a Windows Forms Cursor.
        /// </summary>
        [DispId(-521)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual MapPoint.GeoPointer MousePointer
        {
            get
            {
                if ((this.ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("MousePointer", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.MousePointer;
            }
            set
            {
                if ((this.ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("MousePointer", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.MousePointer = value;
            }
        }
        
        /// <summary>
        /// Appearance is a short as the COM interface defines it; the wrapper does no conversion to
        /// a .NET enumeration.
        /// </summary>
        [DispId(-520)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual short Appearance
        {
            get
            {
                if ((this.ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("Appearance", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.Appearance;
            }
            set
            {
                if ((this.ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("Appearance", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.Appearance = value;
            }
        }
        
        /// <summary>
        /// Read-only: there is no setter, so the ready state can only change inside the control,
        /// which reports changes through the ReadyStateChange event.
        /// </summary>
        [DispId(-525)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual MapPoint.tagREADYSTATE ReadyState
        {
            get
            {
                if ((this.ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("ReadyState", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.ReadyState;
            }
        }
        
        /// <summary>
        /// Read-only name of the open map. Browsable(false) hides it from the property grid, while
        /// Bindable(Yes) still allows data binding to it.
        /// </summary>
        [DispId(2)]
        [Browsable(false)]
        [Bindable(BindableSupport.Yes)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual string FullMapName
        {
            get
            {
                if ((this.ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("FullMapName", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.FullMapName;
            }
        }
        
        /// <summary>
        /// Returns the control's current map object, the entry point for most map work. Because the
        /// getter is guarded, it throws rather than returning null when no control is attached.
        /// </summary>
        [DispId(1)]
        [Browsable(false)]
        [Bindable(BindableSupport.Yes)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual MapPoint.Map ActiveMap
        {
            get
            {
                if ((this.ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("ActiveMap", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.ActiveMap;
            }
        }
        
        /// <summary>
        /// Read-write pane layout, typed with the control's GeoPaneState enumeration and passed
        /// through without translation.
        /// </summary>
        [DispId(3)]
        [Bindable(BindableSupport.Yes)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual MapPoint.GeoPaneState PaneState
        {
            get
            {
                if ((this.ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("PaneState", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.PaneState;
            }
            set
            {
                if ((this.ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("PaneState", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.PaneState = value;
            }
        }
        
        /// <summary>
        /// Distance units the control uses, read and written directly on the COM control.
        /// </summary>
        [DispId(4)]
        [Bindable(BindableSupport.Yes)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual MapPoint.GeoUnits Units
        {
            get
            {
                if ((this.ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("Units", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.Units;
            }
            set
            {
                if ((this.ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("Units", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.Units = value;
            }
        }
        
        /// <summary>
        /// Build and Version are read-only strings reported by the control itself.
        /// </summary>
        [DispId(5)]
        [Bindable(BindableSupport.Yes)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual string Build
        {
            get
            {
                if ((this.ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("Build", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.Build;
            }
        }
        
        [DispId(6)]
        [Bindable(BindableSupport.Yes)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual string Version
        {
            get
            {
                if ((this.ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("Version", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.Version;
            }
        }
        
        /// <summary>
        /// Printer name string held by the control; any check on the value is left to the control.
        /// </summary>
        [DispId(7)]
        [Browsable(false)]
        [Bindable(BindableSupport.Yes)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual string ActivePrinter
        {
            get
            {
                if ((this.ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("ActivePrinter", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.ActivePrinter;
            }
            set
            {
                if ((this.ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("ActivePrinter", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.ActivePrinter = value;
            }
        }
        
        /// <summary>
        /// Shows or hides the control's itinerary view; hidden from the property grid and not
        /// serialized, so it is set in code.
        /// </summary>
        [DispId(8)]
        [Bindable(BindableSupport.Yes)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public virtual bool ItineraryVisible
        {
            get
            {
                if ((this.ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("ItineraryVisible", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.ItineraryVisible;
            }
            set
            {
                if ((this.ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("ItineraryVisible", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.ItineraryVisible = value;
            }
        }
        
        /// <summary>
        /// Read-only collection object of the control's toolbars, returned as given by the control.
        /// </summary>
        [DispId(9)]
        [Bindable(BindableSupport.Yes)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public virtual MapPoint.Toolbars Toolbars
        {
            get
            {
                if ((this.ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("Toolbars", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.Toolbars;
            }
        }
        
        /// <summary>
        /// Exposed as CtlRegion but reads the COM control's Region member; it returns a
        /// GeoMapRegion, not the Windows Forms Control.Region shape of the host window.
        /// </summary>
        [DispId(10)]
        [Browsable(false)]
        [Bindable(BindableSupport.Yes)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual MapPoint.GeoMapRegion CtlRegion
        {
            get
            {
                if ((this.ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("CtlRegion", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.Region;
            }
        }
        
        /// <summary>
        /// Subscriptions are updated without a lock. Each accessor builds a new delegate from a
        /// snapshot and publishes it only if the field still holds that snapshot, so concurrent add
        /// and remove calls never overwrite each other.
        /// </summary>
        public event EventHandler AfterViewChange
        {
            add
            {
                // Snapshot of the current invocation list; it may be null when nobody is
                // subscribed yet.
                EventHandler handler = this.AfterViewChangeEvent;
                EventHandler prevHandler;
                do
                {
                    prevHandler = handler;
                    // Delegate.Combine returns a new list and leaves prevHandler untouched;
                    // combining with null returns the other operand, so the first subscriber
                    // becomes the list itself.
                    EventHandler newHandler = ((EventHandler)(System.Delegate.Combine(prevHandler, value)));
                    // CompareExchange stores newHandler only if the field still equals prevHandler
                    // and returns whatever the field held. Example: this thread snapshots null
                    // while another thread adds h2 first, so the call returns h2, which differs
                    // from null, and the loop runs again and combines h2 with this value.
                    handler = Interlocked.CompareExchange(ref this.AfterViewChangeEvent, newHandler, prevHandler);
                }
                while ((handler != prevHandler));
            }
            remove
            {
                EventHandler handler = this.AfterViewChangeEvent;
                EventHandler prevHandler;
                do
                {
                    prevHandler = handler;
                    // Delegate.Remove drops the last occurrence of value. If value was never
                    // added, the same list comes back and the exchange changes nothing; removing
                    // the only subscriber yields null.
                    EventHandler newHandler = ((EventHandler)(System.Delegate.Remove(prevHandler, value)));
                    handler = Interlocked.CompareExchange(ref this.AfterViewChangeEvent, newHandler, prevHandler);
                }
                while ((handler != prevHandler));
            }
        }
        
        /// <summary>
        /// Same lock-free add and remove scheme as AfterViewChange, applied to the AfterRedrawEvent
        /// field.
        /// </summary>
        public event EventHandler AfterRedraw
        {
            add
            {
                EventHandler handler = this.AfterRedrawEvent;
                EventHandler prevHandler;
                do
                {
                    prevHandler = handler;
                    EventHandler newHandler = ((EventHandler)(System.Delegate.Combine(prevHandler, value)));
                    handler = Interlocked.CompareExchange(ref this.AfterRedrawEvent, newHandler, prevHandler);
                }
                while ((handler != prevHandler));
            }
            remove
            {
                EventHandler handler = this.AfterRedrawEvent;
                EventHandler prevHandler;
                do
                {
                    prevHandler = handler;
                    EventHandler newHandler = ((EventHandler)(System.Delegate.Remove(prevHandler, value)));
                    handler = Interlocked.CompareExchange(ref this.AfterRedrawEvent, newHandler, prevHandler);
                }
                while ((handler != prevHandler));
            }
        }
        
        /// <summary>
        /// Route calculation notification; the control-specific delegate type carries an argument
        /// object defined with the interop event types.
        /// </summary>
        public event _IMappointCtrlEvents_RouteAfterCalculateEventHandler RouteAfterCalculate
        {
            add
            {
                _IMappointCtrlEvents_RouteAfterCalculateEventHandler handler = this.RouteAfterCalculateEvent;
                _IMappointCtrlEvents_RouteAfterCalculateEventHandler prevHandler;
                do
                {
                    prevHandler = handler;
                    _IMappointCtrlEvents_RouteAfterCalculateEventHandler newHandler = ((_IMappointCtrlEvents_RouteAfterCalculateEventHandler)(System.Delegate.Combine(prevHandler, value)));
                    handler = Interlocked.CompareExchange(ref this.RouteAfterCalculateEvent, newHandler, prevHandler);
                }
                while ((handler != prevHandler));
            }
            remove
            {
                _IMappointCtrlEvents_RouteAfterCalculateEventHandler handler = this.RouteAfterCalculateEvent;
                _IMappointCtrlEvents_RouteAfterCalculateEventHandler prevHandler;
                do
                {
                    prevHandler = handler;
                    _IMappointCtrlEvents_RouteAfterCalculateEventHandler newHandler = ((_IMappointCtrlEvents_RouteAfterCalculateEventHandler)(System.Delegate.Remove(prevHandler, value)));
                    handler = Interlocked.CompareExchange(ref this.RouteAfterCalculateEvent, newHandler, prevHandler);
                }
                while ((handler != prevHandler));
            }
        }
        
        /// <summary>
        /// Route optimisation notification, stored and updated with the same compare-and-swap loop.
        /// </summary>
        public event _IMappointCtrlEvents_RouteAfterOptimizeEventHandler RouteAfterOptimize
        {
            add
            {
                _IMappointCtrlEvents_RouteAfterOptimizeEventHandler handler = this.RouteAfterOptimizeEvent;
                _IMappointCtrlEvents_RouteAfterOptimizeEventHandler prevHandler;
                do
                {
                    prevHandler = handler;
                    _IMappointCtrlEvents_RouteAfterOptimizeEventHandler newHandler = ((_IMappointCtrlEvents_RouteAfterOptimizeEventHandler)(System.Delegate.Combine(prevHandler, value)));
                    handler = Interlocked.CompareExchange(ref this.RouteAfterOptimizeEvent, newHandler, prevHandler);
                }
                while ((handler != prevHandler));
            }
            remove
            {
                _IMappointCtrlEvents_RouteAfterOptimizeEventHandler handler = this.RouteAfterOptimizeEvent;
                _IMappointCtrlEvents_RouteAfterOptimizeEventHandler prevHandler;
                do
                {
                    prevHandler = handler;
                    _IMappointCtrlEvents_RouteAfterOptimizeEventHandler newHandler = ((_IMappointCtrlEvents_RouteAfterOptimizeEventHandler)(System.Delegate.Remove(prevHandler, value)));
                    handler = Interlocked.CompareExchange(ref this.RouteAfterOptimizeEvent, newHandler, prevHandler);
                }
                while ((handler != prevHandler));
            }
        }
        
        /// <summary>
        /// Notification for a new data set, using its own delegate and argument types.
        /// </summary>
        public event _IMappointCtrlEvents_NewDataSetEventHandler NewDataSet
        {
            add
            {
                _IMappointCtrlEvents_NewDataSetEventHandler handler = this.NewDataSetEvent;
                _IMappointCtrlEvents_NewDataSetEventHandler prevHandler;
                do
                {
                    prevHandler = handler;
                    _IMappointCtrlEvents_NewDataSetEventHandler newHandler = ((_IMappointCtrlEvents_NewDataSetEventHandler)(System.Delegate.Combine(prevHandler, value)));
                    handler = Interlocked.CompareExchange(ref this.NewDataSetEvent, newHandler, prevHandler);
                }
                while ((handler != prevHandler));
            }
            remove
            {
                _IMappointCtrlEvents_NewDataSetEventHandler handler = this.NewDataSetEvent;
                _IMappointCtrlEvents_NewDataSetEventHandler prevHandler;
                do
                {
                    prevHandler = handler;
                    _IMappointCtrlEvents_NewDataSetEventHandler newHandler = ((_IMappointCtrlEvents_NewDataSetEventHandler)(System.Delegate.Remove(prevHandler, value)));
                    handler = Interlocked.CompareExchange(ref this.NewDataSetEvent, newHandler, prevHandler);
                }
                while ((handler != prevHandler));
            }
        }
        
        /// <summary>
        /// Data map change notification; add and remove follow the same retry loop on
        /// DataMapChangeEvent.
        /// </summary>
        public event _IMappointCtrlEvents_DataMapChangeEventHandler DataMapChange
        {
            add
            {
                _IMappointCtrlEvents_DataMapChangeEventHandler handler = this.DataMapChangeEvent;
                _IMappointCtrlEvents_DataMapChangeEventHandler prevHandler;
                do
                {
                    prevHandler = handler;
                    _IMappointCtrlEvents_DataMapChangeEventHandler newHandler = ((_IMappointCtrlEvents_DataMapChangeEventHandler)(System.Delegate.Combine(prevHandler, value)));
                    handler = Interlocked.CompareExchange(ref this.DataMapChangeEvent, newHandler, prevHandler);
                }
                while ((handler != prevHandler));
            }
            remove
            {
                _IMappointCtrlEvents_DataMapChangeEventHandler handler = this.DataMapChangeEvent;
                _IMappointCtrlEvents_DataMapChangeEventHandler prevHandler;
                do
                {
                    prevHandler = handler;
                    _IMappointCtrlEvents_DataMapChangeEventHandler newHandler = ((_IMappointCtrlEvents_DataMapChangeEventHandler)(System.Delegate.Remove(prevHandler, value)));
                    handler = Interlocked.CompareExchange(ref this.DataMapChangeEvent, newHandler, prevHandler);
                }
                while ((handler != prevHandler));
            }
        }
        
        /// <summary>
        /// Selection change notification backed by SelectionChangeEvent.
        /// </summary>
        public event _IMappointCtrlEvents_SelectionChangeEventHandler SelectionChange
        {
            add
            {
                _IMappointCtrlEvents_SelectionChangeEventHandler handler = this.SelectionChangeEvent;
                _IMappointCtrlEvents_SelectionChangeEventHandler prevHandler;
                do
                {
                    prevHandler = handler;
                    _IMappointCtrlEvents_SelectionChangeEventHandler newHandler = ((_IMappointCtrlEvents_SelectionChangeEventHandler)(System.Delegate.Combine(prevHandler, value)));
                    handler = Interlocked.CompareExchange(ref this.SelectionChangeEvent, newHandler, prevHandler);
                }
                while ((handler != prevHandler));
            }
            remove
            {
                _IMappointCtrlEvents_SelectionChangeEventHandler handler = this.SelectionChangeEvent;
                _IMappointCtrlEvents_SelectionChangeEventHandler prevHandler;
                do
                {
                    prevHandler = handler;
                    _IMappointCtrlEvents_SelectionChangeEventHandler newHandler = ((_IMappointCtrlEvents_SelectionChangeEventHandler)(System.Delegate.Remove(prevHandler, value)));
                    handler = Interlocked.CompareExchange(ref this.SelectionChangeEvent, newHandler, prevHandler);
                }
                while ((handler != prevHandler));
            }
        }
        
        /// <summary>
        /// Double-click notification sent before the control acts on the double-click.
        /// </summary>
        public event _IMappointCtrlEvents_BeforeDblClickEventHandler BeforeDblClick
        {
            add
            {
                _IMappointCtrlEvents_BeforeDblClickEventHandler handler = this.BeforeDblClickEvent;
                _IMappointCtrlEvents_BeforeDblClickEventHandler prevHandler;
                do
                {
                    prevHandler = handler;
                    _IMappointCtrlEvents_BeforeDblClickEventHandler newHandler = ((_IMappointCtrlEvents_BeforeDblClickEventHandler)(System.Delegate.Combine(prevHandler, value)));
                    handler = Interlocked.CompareExchange(ref this.BeforeDblClickEvent, newHandler, prevHandler);
                }
                while ((handler != prevHandler));
            }
            remove
            {
                _IMappointCtrlEvents_BeforeDblClickEventHandler handler = this.BeforeDblClickEvent;
                _IMappointCtrlEvents_BeforeDblClickEventHandler prevHandler;
                do
                {
                    prevHandler = handler;
                    _IMappointCtrlEvents_BeforeDblClickEventHandler newHandler = ((_IMappointCtrlEvents_BeforeDblClickEventHandler)(System.Delegate.Remove(prevHandler, value)));
                    handler = Interlocked.CompareExchange(ref this.BeforeDblClickEvent, newHandler, prevHandler);
                }
                while ((handler != prevHandler));
            }
        }
        
        /// <summary>
        /// Click notification sent before the control acts on the click; stored in
        /// BeforeClickEvent.
        /// </summary>
        public event _IMappointCtrlEvents_BeforeClickEventHandler BeforeClick
        {
            add
            {
                _IMappointCtrlEvents_BeforeClickEventHandler handler = this.BeforeClickEvent;
                _IMappointCtrlEvents_BeforeClickEventHandler prevHandler;
                do
                {
                    prevHandler = handler;
                    _IMappointCtrlEvents_BeforeClickEventHandler newHandler = ((_IMappointCtrlEvents_BeforeClickEventHandler)(System.Delegate.Combine(prevHandler, value)));
                    handler = Interlocked.CompareExchange(ref this.BeforeClickEvent, newHandler, prevHandler);
                }
                while ((handler != prevHandler));
            }
            remove
            {
                _IMappointCtrlEvents_BeforeClickEventHandler handler = this.BeforeClickEvent;
                _IMappointCtrlEvents_BeforeClickEventHandler prevHandler;
                do
                {
                    prevHandler = handler;
                    _IMappointCtrlEvents_BeforeClickEventHandler newHandler = ((_IMappointCtrlEvents_BeforeClickEventHandler)(System.Delegate.Remove(prevHandler, value)));
                    handler = Interlocked.CompareExchange(ref this.BeforeClickEvent, newHandler, prevHandler);
                }
                while ((handler != prevHandler));
            }
        }
        
        /// <summary>
        /// Mouse button press from the control. It is named MouseDownEvent and uses a
        /// control-specific argument type, so it sits beside, not in place of, the host's inherited
        /// MouseDown event.
        /// </summary>
        public event _IMappointCtrlEvents_MouseDownEventHandler MouseDownEvent
        {
            add
            {
                _IMappointCtrlEvents_MouseDownEventHandler handler = this.MouseDownEventEvent;
                _IMappointCtrlEvents_MouseDownEventHandler prevHandler;
                do
                {
                    prevHandler = handler;
                    _IMappointCtrlEvents_MouseDownEventHandler newHandler = ((_IMappointCtrlEvents_MouseDownEventHandler)(System.Delegate.Combine(prevHandler, value)));
                    handler = Interlocked.CompareExchange(ref this.MouseDownEventEvent, newHandler, prevHandler);
                }
                while ((handler != prevHandler));
            }
            remove
            {
                _IMappointCtrlEvents_MouseDownEventHandler handler = this.MouseDownEventEvent;
                _IMappointCtrlEvents_MouseDownEventHandler prevHandler;
                do
                {
                    prevHandler = handler;
                    _IMappointCtrlEvents_MouseDownEventHandler newHandler = ((_IMappointCtrlEvents_MouseDownEventHandler)(System.Delegate.Remove(prevHandler, value)));
                    handler = Interlocked.CompareExchange(ref this.MouseDownEventEvent, newHandler, prevHandler);
                }
                while ((handler != prevHandler));
            }
        }
        
        /// <summary>
        /// Mouse movement from the control, backed by MouseMoveEventEvent with the same update
        /// loop.
        /// </summary>
        public event _IMappointCtrlEvents_MouseMoveEventHandler MouseMoveEvent
        {
            add
            {
                _IMappointCtrlEvents_MouseMoveEventHandler handler = this.MouseMoveEventEvent;
                _IMappointCtrlEvents_MouseMoveEventHandler prevHandler;
                do
                {
                    prevHandler = handler;
                    _IMappointCtrlEvents_MouseMoveEventHandler newHandler = ((_IMappointCtrlEvents_MouseMoveEventHandler)(System.Delegate.Combine(prevHandler, value)));
                    handler = Interlocked.CompareExchange(ref this.MouseMoveEventEvent, newHandler, prevHandler);
                }
                while ((handler != prevHandler));
            }
            remove
            {
                _IMappointCtrlEvents_MouseMoveEventHandler handler = this.MouseMoveEventEvent;
                _IMappointCtrlEvents_MouseMoveEventHandler prevHandler;
                do
                {
                    prevHandler = handler;
                    _IMappointCtrlEvents_MouseMoveEventHandler newHandler = ((_IMappointCtrlEvents_MouseMoveEventHandler)(System.Delegate.Remove(prevHandler, value)));
                    handler = Interlocked.CompareExchange(ref this.MouseMoveEventEvent, newHandler, prevHandler);
                }
                while ((handler != prevHandler));
            }
        }
        
        /// <summary>
        /// Mouse button release from the control, backed by MouseUpEventEvent.
        /// </summary>
        public event _IMappointCtrlEvents_MouseUpEventHandler MouseUpEvent
        {
            add
            {
                _IMappointCtrlEvents_MouseUpEventHandler handler = this.MouseUpEventEvent;
                _IMappointCtrlEvents_MouseUpEventHandler prevHandler;
                do
                {
                    prevHandler = handler;
                    _IMappointCtrlEvents_MouseUpEventHandler newHandler = ((_IMappointCtrlEvents_MouseUpEventHandler)(System.Delegate.Combine(prevHandler, value)));
                    handler = Interlocked.CompareExchange(ref this.MouseUpEventEvent, newHandler, prevHandler);
                }
                while ((handler != prevHandler));
            }
            remove
            {
                _IMappointCtrlEvents_MouseUpEventHandler handler = this.MouseUpEventEvent;
                _IMappointCtrlEvents_MouseUpEventHandler prevHandler;
                do
                {
                    prevHandler = handler;
                    _IMappointCtrlEvents_MouseUpEventHandler newHandler = ((_IMappointCtrlEvents_MouseUpEventHandler)(System.Delegate.Remove(prevHandler, value)));
                    handler = Interlocked.CompareExchange(ref this.MouseUpEventEvent, newHandler, prevHandler);
                }
                while ((handler != prevHandler));
            }
        }
        
        /// <summary>
        /// Ready-state change notification; subscribers can read the ReadyState property to see the
        /// new state.
        /// </summary>
        public event EventHandler ReadyStateChange
        {
            add
            {
                EventHandler handler = this.ReadyStateChangeEvent;
                EventHandler prevHandler;
                do
                {
                    prevHandler = handler;
                    EventHandler newHandler = ((EventHandler)(System.Delegate.Combine(prevHandler, value)));
                    handler = Interlocked.CompareExchange(ref this.ReadyStateChangeEvent, newHandler, prevHandler);
                }
                while ((handler != prevHandler));
            }
            remove
            {
                EventHandler handler = this.ReadyStateChangeEvent;
                EventHandler prevHandler;
                do
                {
                    prevHandler = handler;
                    EventHandler newHandler = ((EventHandler)(System.Delegate.Remove(prevHandler, value)));
                    handler = Interlocked.CompareExchange(ref this.ReadyStateChangeEvent, newHandler, prevHandler);
                }
                while ((handler != prevHandler));
            }
        }
        
        /// <summary>
        /// Creates a map in the control and returns it. The template object is handed over
        /// untouched, so its accepted forms and any default are decided by the COM control.
        /// </summary>
        public virtual MapPoint.Map NewMap(object template)
        {
            if ((this.ocx == null))
            {
                throw new AxHost.InvalidActiveXStateException("NewMap", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            MapPoint.Map retVal = this.ocx.NewMap(template);
            return retVal;
        }
        
        /// <summary>
        /// Opens the named file in the control and returns the resulting map; failures from the
        /// control surface as exceptions from this call.
        /// </summary>
        public virtual MapPoint.Map OpenMap(string fileName)
        {
            if ((this.ocx == null))
            {
                throw new AxHost.InvalidActiveXStateException("OpenMap", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            MapPoint.Map retVal = this.ocx.OpenMap(fileName);
            return retVal;
        }
        
        /// <summary>
        /// Saves the current map through the control; any target-file rules belong to the control.
        /// </summary>
        public virtual void SaveMap()
        {
            if ((this.ocx == null))
            {
                throw new AxHost.InvalidActiveXStateException("SaveMap", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.SaveMap();
        }
        
        /// <summary>
        /// Saves the current map under the given file name, passed through unchanged.
        /// </summary>
        public virtual void SaveMapAs(string fileName)
        {
            if ((this.ocx == null))
            {
                throw new AxHost.InvalidActiveXStateException("SaveMapAs", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.SaveMapAs(fileName);
        }
        
        /// <summary>
        /// Closes the open map in the control; later calls that need a map depend on the control's
        /// own state after this.
        /// </summary>
        public virtual void CloseMap()
        {
            if ((this.ocx == null))
            {
                throw new AxHost.InvalidActiveXStateException("CloseMap", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.CloseMap();
        }
        
        /// <summary>
        /// Host override that connects the control's event interface to this wrapper. It passes ocx
        /// to the connection, so it depends on AttachInterfaces having already set that field.
        /// </summary>
        protected override void CreateSink()
        {
            try
            {
                // The sink gets a reference to this control so incoming COM events can reach the
                // subscribers held here.
                this.eventMulticaster = new AxMappointControlEventMulticaster(this);
                // Advises the connection point for the _IMappointCtrlEvents interface with the
                // sink and keeps the returned cookie for later disconnection.
                this.cookie = new AxHost.ConnectionPointCookie(this.ocx, this.eventMulticaster, typeof(MapPoint._IMappointCtrlEvents));
            }
            catch (System.Exception)
            {
            }
        }
        
        /// <summary>
        /// Host override that ends the event connection made in CreateSink so the control stops
        /// calling into the sink.
        /// </summary>
        protected override void DetachSink()
        {
            try
            {
                // If CreateSink never assigned cookie, this throws and the catch below absorbs it,
                // so teardown continues either way.
                this.cookie.Disconnect();
            }
            catch (System.Exception)
            {
            }
        }
        
        /// <summary>
        /// Host override that captures the typed interface of the newly created control; all
        /// guarded members depend on the field set here.
        /// </summary>
        protected override void AttachInterfaces()
        {
            try
            {
                // GetOcx returns the underlying COM object, and the cast obtains the IMappointCtrl
                // interface. If the cast throws, the exception is swallowed and ocx stays null, so
                // every later member call throws InvalidActiveXStateException.
                this.ocx = ((MapPoint.IMappointCtrl)(this.GetOcx()));
            }
            catch (System.Exception)
            {
            }
        }
        
        /// <summary>
        /// Invokes the AfterViewChange subscribers with the given sender and arguments and does
        /// nothing when none are attached. Like all the RaiseOn methods it is internal, so only
        /// code in this assembly can fire the event.
        /// </summary>
        internal void RaiseOnAfterViewChange(object sender, System.EventArgs e)
        {
            if ((this.AfterViewChangeEvent != null))
            {
                this.AfterViewChangeEvent(sender, e);
            }
        }
        
        /// <summary>
        /// Invokes AfterRedraw subscribers, if any, with the arguments unchanged.
        /// </summary>
        internal void RaiseOnAfterRedraw(object sender, System.EventArgs e)
        {
            if ((this.AfterRedrawEvent != null))
            {
                this.AfterRedrawEvent(sender, e);
            }
        }
        
        /// <summary>
        /// Forwards the route-calculation argument object to every RouteAfterCalculate subscriber
        /// unchanged.
        /// </summary>
        internal void RaiseOnRouteAfterCalculate(object sender, _IMappointCtrlEvents_RouteAfterCalculateEvent e)
        {
            if ((this.RouteAfterCalculateEvent != null))
            {
                this.RouteAfterCalculateEvent(sender, e);
            }
        }
        
        /// <summary>
        /// Forwards route-optimisation arguments to RouteAfterOptimize subscribers; does nothing
        /// without them.
        /// </summary>
        internal void RaiseOnRouteAfterOptimize(object sender, _IMappointCtrlEvents_RouteAfterOptimizeEvent e)
        {
            if ((this.RouteAfterOptimizeEvent != null))
            {
                this.RouteAfterOptimizeEvent(sender, e);
            }
        }
        
        /// <summary>
        /// Passes NewDataSet arguments through to subscribers when the list is not null.
        /// </summary>
        internal void RaiseOnNewDataSet(object sender, _IMappointCtrlEvents_NewDataSetEvent e)
        {
            if ((this.NewDataSetEvent != null))
            {
                this.NewDataSetEvent(sender, e);
            }
        }
        
        /// <summary>
        /// Passes DataMapChange arguments through to subscribers when any exist.
        /// </summary>
        internal void RaiseOnDataMapChange(object sender, _IMappointCtrlEvents_DataMapChangeEvent e)
        {
            if ((this.DataMapChangeEvent != null))
            {
                this.DataMapChangeEvent(sender, e);
            }
        }
        
        /// <summary>
        /// Passes SelectionChange arguments through to subscribers when any exist.
        /// </summary>
        internal void RaiseOnSelectionChange(object sender, _IMappointCtrlEvents_SelectionChangeEvent e)
        {
            if ((this.SelectionChangeEvent != null))
            {
                this.SelectionChangeEvent(sender, e);
            }
        }
        
        /// <summary>
        /// Runs BeforeDblClick subscribers; because the same argument object reaches each one in
        /// turn, a change one handler makes to it is visible to the next.
        /// </summary>
        internal void RaiseOnBeforeDblClick(object sender, _IMappointCtrlEvents_BeforeDblClickEvent e)
        {
            if ((this.BeforeDblClickEvent != null))
            {
                this.BeforeDblClickEvent(sender, e);
            }
        }
        
        /// <summary>
        /// Runs BeforeClick subscribers with the shared argument object, in subscription order.
        /// </summary>
        internal void RaiseOnBeforeClick(object sender, _IMappointCtrlEvents_BeforeClickEvent e)
        {
            if ((this.BeforeClickEvent != null))
            {
                this.BeforeClickEvent(sender, e);
            }
        }
        
        /// <summary>
        /// Forwards the control's mouse-down arguments to MouseDownEvent subscribers.
        /// </summary>
        internal void RaiseOnMouseDownEvent(object sender, _IMappointCtrlEvents_MouseDownEvent e)
        {
            if ((this.MouseDownEventEvent != null))
            {
                this.MouseDownEventEvent(sender, e);
            }
        }
        
        /// <summary>
        /// Forwards mouse-move arguments to MouseMoveEvent subscribers.
        /// </summary>
        internal void RaiseOnMouseMoveEvent(object sender, _IMappointCtrlEvents_MouseMoveEvent e)
        {
            if ((this.MouseMoveEventEvent != null))
            {
                this.MouseMoveEventEvent(sender, e);
            }
        }
        
        /// <summary>
        /// Forwards mouse-up arguments to MouseUpEvent subscribers.
        /// </summary>
        internal void RaiseOnMouseUpEvent(object sender, _IMappointCtrlEvents_MouseUpEvent e)
        {
            if ((this.MouseUpEventEvent != null))
            {
                this.MouseUpEventEvent(sender, e);
            }
        }
        
        /// <summary>
        /// Invokes ReadyStateChange subscribers; with none attached the call is a no-op.
        /// </summary>
        internal void RaiseOnReadyStateChange(object sender, System.EventArgs e)
        {
            if ((this.ReadyStateChangeEvent != null))
            {
                this.ReadyStateChangeEvent(sender, e);
            }
        }
    }
}
