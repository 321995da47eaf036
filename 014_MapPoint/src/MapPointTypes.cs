/*
 * Declares the MapPoint object model as plain .NET interfaces, enumerations and delegates. Control
 * flows from IMappointCtrl.ActiveMap to a Map, which makes Location objects from coordinates or
 * pixels. Pushpins, shapes and symbols are built on those locations, and pixel positions can be
 * read back from them. Events run the other way: the control calls a _IMappointCtrlEvents sink, a
 * _IMappointCtrlEvents_SinkHelper forwards each call to the delegate it holds, and the event
 * provider keeps every helper with its cookie so that Finalize can unadvise them all at the end.
 */
using System;
using System.Collections;
using System.Runtime.InteropServices;

// Declarations of the MapPoint control's type library that the project uses (its interfaces,
// enumerations and event delegates), beside the two generated pieces AddIns.cs and
// _IMappointCtrlEvents_EventProvider.cs.
namespace MapPoint
{
	/// <summary>
	/// Declares no members, so code can hold a reference of this type but can call nothing through
	/// it.
	/// </summary>
	public interface Application
	{
	}

	/// <summary>
	/// The MapPoint control.
	/// </summary>
	public interface IMappointCtrl
	{
		int BorderStyle { get; set; }
		bool TabStop { get; set; }
		GeoPointer MousePointer { get; set; }
		short Appearance { get; set; }
		/// <summary>
		/// Reports one of the five tagREADYSTATE members, READYSTATE_UNINITIALIZED (0) through
		/// READYSTATE_COMPLETE (4).
		/// </summary>
		tagREADYSTATE ReadyState { get; }
		string FullMapName { get; }
		/// <summary>
		/// Every map operation below starts from this Map: locations, pushpins, shapes, data sets
		/// and printing.
		/// </summary>
		Map ActiveMap { get; }
		GeoPaneState PaneState { get; set; }
		GeoUnits Units { get; set; }
		string Build { get; }
		string Version { get; }
		string ActivePrinter { get; set; }
		bool ItineraryVisible { get; set; }
		Toolbars Toolbars { get; }
		GeoMapRegion Region { get; }
		/// <summary>
		/// The template goes in as an untyped object, so the compiler checks nothing about what is
		/// passed.
		/// </summary>
		Map NewMap(object template);
		Map OpenMap(string fileName);
		void SaveMap();
		void SaveMapAs(string fileName);
		void CloseMap();
	}

	public interface Map
	{
		int Width { get; }
		int Height { get; }
		bool Saved { get; set; }
		DataSets DataSets { get; }
		Shapes Shapes { get; }
		Symbols Symbols { get; }
		/// <summary>
		/// Latitude comes before longitude here, while CircleInfo passes the longitude first to
		/// GpsUtil.DestinationPoint, so check the order when coordinates move between the two.
		/// </summary>
		Location GetLocation(double latitude, double longitude, double altitude);
		/// <summary>
		/// XYToLocation turns a pixel into a Location, and LocationToX and LocationToY turn it
		/// back. A pixel position therefore takes two separate calls, one per axis.
		/// </summary>
		Location XYToLocation(int x, int y);
		int LocationToX(Location location);
		int LocationToY(Location location);
		double Distance(Location startLocation, Location endLocation);
		/// <summary>
		/// The locations go in as one object, an array of Location passed as object, so the element
		/// type is not checked at compile time; AddPolyline takes its points the same way.
		/// </summary>
		Location Union(object arrayOfLocations);
		Pushpin AddPushpin(Location atLocation, string name);
		/// <summary>
		/// Pushpins are looked up by the same name string that AddPushpin was given.
		/// </summary>
		Pushpin FindPushpin(string name);
		/// <summary>
		/// The result is only enumerable, so callers loop over it and test each item's type.
		/// </summary>
		FindResults ObjectsFromPoint(int x, int y);
		/// <summary>
		/// Ten positional arguments; the three enums and four flags are easy to swap, since several
		/// of them share a type.
		/// </summary>
		void PrintOut(string outputFileName, string title, int copies, GeoPrintArea printArea, GeoPrintQuality printQuality, GeoPrintOrientation printOrientation, bool collate, bool includeLegend, bool includeOverview, bool includeDirections);
	}

	public interface Location
	{
		double Latitude { get; }
		double Longitude { get; }
		void GoTo();
	}

	public interface Pushpin
	{
		string Name { get; set; }
		string Note { get; set; }
		/// <summary>
		/// Takes the short ID that Symbols.Add returns through Symbol.ID; that is how a symbol
		/// loaded from a file is put on a pushpin.
		/// </summary>
		short Symbol { get; set; }
		GeoBalloonState BalloonState { get; set; }
		void Select();
		void Delete();
	}

	public interface Shapes
	{
		Shape AddPolyline(object arrayOfLocations);
		/// <summary>
		/// Width and height are both given; for geoShapeRadius, CircleInfo passes the diameter as
		/// each of them.
		/// </summary>
		Shape AddShape(GeoAutoShapeType type, Location center, double width, double height);
	}

	public interface Shape
	{
		string Name { get; set; }
		/// <summary>
		/// The outline colour and thickness of the shape are set through this LineFormat.
		/// </summary>
		LineFormat Line { get; }
		void Delete();
	}

	public interface LineFormat
	{
		int ForeColor { get; set; }
		int Weight { get; set; }
	}

	/// <summary>
	/// Adds nothing to IEnumerable, so the items come out as object and callers cast each one to
	/// DataSet.
	/// </summary>
	public interface DataSets : IEnumerable
	{
	}

	public interface DataSet
	{
		GeoDataMapType DataMapType { get; }
		void ZoomTo();
		void Delete();
	}

	public interface Symbols
	{
		Symbol Add(string fileName);
	}

	public interface Symbol
	{
		short ID { get; }
	}

	/// <summary>
	/// The objects found at a point of the map: pushpins, shapes, locations.
	/// </summary>
	public interface FindResults : IEnumerable
	{
	}

	public interface Toolbars
	{
		/// <summary>
		/// The indexed property is declared as its accessor method. Because the index is a ref
		/// object, the caller must first put it in an object variable; a literal cannot be passed.
		/// </summary>
		Toolbar get_Item(ref object index);
	}

	public interface Toolbar
	{
		bool Visible { get; set; }
	}

	public interface Route
	{
	}

	/// <summary>
	/// The control's outgoing events, in the order of the type library.
	/// </summary>
	public interface _IMappointCtrlEvents
	{
		/// <summary>
		/// The first twelve events only inform the handler. BeforeDblClick and BeforeClick also
		/// take a cancel flag by reference, through which the handler can hand a value back.
		/// </summary>
		void AfterViewChange();
		void AfterRedraw();
		void RouteAfterCalculate(Route pRoute);
		void RouteAfterOptimize(Route pRoute);
		void NewDataSet(DataSet pDataSet);
		void DataMapChange(DataSet pDataSet);
		void SelectionChange(object pNewSelection, object pOldSelection);
		void BeforeDblClick(int button, int shift, int x, int y, ref bool cancel);
		void BeforeClick(int button, int shift, int x, int y, ref bool cancel);
		void MouseDown(int button, int shift, int x, int y);
		void MouseMove(int button, int shift, int x, int y);
		void MouseUp(int button, int shift, int x, int y);
		void ReadyStateChange();
	}

	/// <summary>
	/// The events of _IMappointCtrlEvents as .NET events, given by their add and remove methods.
	/// </summary>
	public interface _IMappointCtrlEvents_Event
	{
		void add_AfterViewChange(_IMappointCtrlEvents_AfterViewChangeEventHandler value);
		void remove_AfterViewChange(_IMappointCtrlEvents_AfterViewChangeEventHandler value);
		void add_AfterRedraw(_IMappointCtrlEvents_AfterRedrawEventHandler value);
		void remove_AfterRedraw(_IMappointCtrlEvents_AfterRedrawEventHandler value);
		void add_RouteAfterCalculate(_IMappointCtrlEvents_RouteAfterCalculateEventHandler value);
		void remove_RouteAfterCalculate(_IMappointCtrlEvents_RouteAfterCalculateEventHandler value);
		void add_RouteAfterOptimize(_IMappointCtrlEvents_RouteAfterOptimizeEventHandler value);
		void remove_RouteAfterOptimize(_IMappointCtrlEvents_RouteAfterOptimizeEventHandler value);
		void add_NewDataSet(_IMappointCtrlEvents_NewDataSetEventHandler value);
		void remove_NewDataSet(_IMappointCtrlEvents_NewDataSetEventHandler value);
		void add_DataMapChange(_IMappointCtrlEvents_DataMapChangeEventHandler value);
		void remove_DataMapChange(_IMappointCtrlEvents_DataMapChangeEventHandler value);
		void add_SelectionChange(_IMappointCtrlEvents_SelectionChangeEventHandler value);
		void remove_SelectionChange(_IMappointCtrlEvents_SelectionChangeEventHandler value);
		void add_BeforeDblClick(_IMappointCtrlEvents_BeforeDblClickEventHandler value);
		void remove_BeforeDblClick(_IMappointCtrlEvents_BeforeDblClickEventHandler value);
		void add_BeforeClick(_IMappointCtrlEvents_BeforeClickEventHandler value);
		void remove_BeforeClick(_IMappointCtrlEvents_BeforeClickEventHandler value);
		void add_MouseDown(_IMappointCtrlEvents_MouseDownEventHandler value);
		void remove_MouseDown(_IMappointCtrlEvents_MouseDownEventHandler value);
		void add_MouseMove(_IMappointCtrlEvents_MouseMoveEventHandler value);
		void remove_MouseMove(_IMappointCtrlEvents_MouseMoveEventHandler value);
		void add_MouseUp(_IMappointCtrlEvents_MouseUpEventHandler value);
		void remove_MouseUp(_IMappointCtrlEvents_MouseUpEventHandler value);
		void add_ReadyStateChange(_IMappointCtrlEvents_ReadyStateChangeEventHandler value);
		void remove_ReadyStateChange(_IMappointCtrlEvents_ReadyStateChangeEventHandler value);
	}

	/// <summary>
	/// Each delegate has the same parameters as its event method, so the sink helper passes the
	/// arguments straight through, including the ref cancel flag.
	/// </summary>
	public delegate void _IMappointCtrlEvents_AfterViewChangeEventHandler();
	public delegate void _IMappointCtrlEvents_AfterRedrawEventHandler();
	public delegate void _IMappointCtrlEvents_RouteAfterCalculateEventHandler(Route pRoute);
	public delegate void _IMappointCtrlEvents_RouteAfterOptimizeEventHandler(Route pRoute);
	public delegate void _IMappointCtrlEvents_NewDataSetEventHandler(DataSet pDataSet);
	public delegate void _IMappointCtrlEvents_DataMapChangeEventHandler(DataSet pDataSet);
	public delegate void _IMappointCtrlEvents_SelectionChangeEventHandler(object pNewSelection, object pOldSelection);
	public delegate void _IMappointCtrlEvents_BeforeDblClickEventHandler(int button, int shift, int x, int y, ref bool cancel);
	public delegate void _IMappointCtrlEvents_BeforeClickEventHandler(int button, int shift, int x, int y, ref bool cancel);
	public delegate void _IMappointCtrlEvents_MouseDownEventHandler(int button, int shift, int x, int y);
	public delegate void _IMappointCtrlEvents_MouseMoveEventHandler(int button, int shift, int x, int y);
	public delegate void _IMappointCtrlEvents_MouseUpEventHandler(int button, int shift, int x, int y);
	public delegate void _IMappointCtrlEvents_ReadyStateChangeEventHandler();

	/// <summary>
	/// The sink that one subscription advises: it calls the one delegate it was made for.
	/// </summary>
	[ClassInterface(ClassInterfaceType.None)]
	internal sealed class _IMappointCtrlEvents_SinkHelper : _IMappointCtrlEvents
	{
		/// <summary>
		/// The cookie returned when this helper was advised; Finalize hands it back to Unadvise.
		/// </summary>
		public int m_dwCookie;
		/// <summary>
		/// Each helper fills only one of these fields; the others stay null.
		/// </summary>
		public _IMappointCtrlEvents_AfterViewChangeEventHandler m_AfterViewChangeDelegate;
		public _IMappointCtrlEvents_AfterRedrawEventHandler m_AfterRedrawDelegate;
		public _IMappointCtrlEvents_RouteAfterCalculateEventHandler m_RouteAfterCalculateDelegate;
		public _IMappointCtrlEvents_RouteAfterOptimizeEventHandler m_RouteAfterOptimizeDelegate;
		public _IMappointCtrlEvents_NewDataSetEventHandler m_NewDataSetDelegate;
		public _IMappointCtrlEvents_DataMapChangeEventHandler m_DataMapChangeDelegate;
		public _IMappointCtrlEvents_SelectionChangeEventHandler m_SelectionChangeDelegate;
		public _IMappointCtrlEvents_BeforeDblClickEventHandler m_BeforeDblClickDelegate;
		public _IMappointCtrlEvents_BeforeClickEventHandler m_BeforeClickDelegate;
		public _IMappointCtrlEvents_MouseDownEventHandler m_MouseDownDelegate;
		public _IMappointCtrlEvents_MouseMoveEventHandler m_MouseMoveDelegate;
		public _IMappointCtrlEvents_MouseUpEventHandler m_MouseUpDelegate;
		public _IMappointCtrlEvents_ReadyStateChangeEventHandler m_ReadyStateChangeDelegate;

		/// <summary>
		/// A null delegate makes the call return at once, so events this helper was not made for
		/// are ignored.
		/// </summary>
		public void AfterViewChange() { if (m_AfterViewChangeDelegate != null) m_AfterViewChangeDelegate(); }
		public void AfterRedraw() { if (m_AfterRedrawDelegate != null) m_AfterRedrawDelegate(); }
		public void RouteAfterCalculate(Route pRoute) { if (m_RouteAfterCalculateDelegate != null) m_RouteAfterCalculateDelegate(pRoute); }
		public void RouteAfterOptimize(Route pRoute) { if (m_RouteAfterOptimizeDelegate != null) m_RouteAfterOptimizeDelegate(pRoute); }
		public void NewDataSet(DataSet pDataSet) { if (m_NewDataSetDelegate != null) m_NewDataSetDelegate(pDataSet); }
		public void DataMapChange(DataSet pDataSet) { if (m_DataMapChangeDelegate != null) m_DataMapChangeDelegate(pDataSet); }
		public void SelectionChange(object pNewSelection, object pOldSelection) { if (m_SelectionChangeDelegate != null) m_SelectionChangeDelegate(pNewSelection, pOldSelection); }
		/// <summary>
		/// The cancel flag goes by reference, so a value the handler sets reaches the control.
		/// </summary>
		public void BeforeDblClick(int button, int shift, int x, int y, ref bool cancel) { if (m_BeforeDblClickDelegate != null) m_BeforeDblClickDelegate(button, shift, x, y, ref cancel); }
		public void BeforeClick(int button, int shift, int x, int y, ref bool cancel) { if (m_BeforeClickDelegate != null) m_BeforeClickDelegate(button, shift, x, y, ref cancel); }
		public void MouseDown(int button, int shift, int x, int y) { if (m_MouseDownDelegate != null) m_MouseDownDelegate(button, shift, x, y); }
		public void MouseMove(int button, int shift, int x, int y) { if (m_MouseMoveDelegate != null) m_MouseMoveDelegate(button, shift, x, y); }
		public void MouseUp(int button, int shift, int x, int y) { if (m_MouseUpDelegate != null) m_MouseUpDelegate(button, shift, x, y); }
		public void ReadyStateChange() { if (m_ReadyStateChangeDelegate != null) m_ReadyStateChangeDelegate(); }
	}

	internal sealed partial class _IMappointCtrlEvents_EventProvider
	{
		/// <summary>
		/// Unadvises every sink and releases the connection point; Dispose calls it.
		/// </summary>
		private void Finalize()
		{
			// Locking the provider keeps two concurrent calls from both getting past the null
			// check and unadvising the same cookies twice.
			lock (this)
			{
				// A null connection point means cleanup has already run or nothing was connected,
				// so a second call does nothing.
				if (m_ConnectionPoint == null)
				{
					return;
				}
				foreach (_IMappointCtrlEvents_SinkHelper sinkHelper in m_aEventSinkHelpers)
				{
					// Each helper is unadvised with its own cookie before the connection point is
					// released, because Unadvise is called on that connection point.
					m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
				}
				m_aEventSinkHelpers = null;
				Marshal.ReleaseComObject(m_ConnectionPoint);
				// Setting the field to null is what lets the check above stop any later call.
				m_ConnectionPoint = null;
			}
		}
	}

	/// <summary>
	/// These enums set no values, so their members are numbered 0, 1, 2 and so on in the order
	/// written, and that number is what the interfaces pass. Reordering or inserting a member
	/// changes what the control receives.
	/// </summary>
	public enum GeoPointer { geoPointerDefault, geoPointerArrow, geoPointerHand, geoPointerCrosshair, geoPointerWait }

	public enum tagREADYSTATE { READYSTATE_UNINITIALIZED, READYSTATE_LOADING, READYSTATE_LOADED, READYSTATE_INTERACTIVE, READYSTATE_COMPLETE }

	public enum GeoPaneState { geoPaneNone, geoPaneLegend, geoPaneRoutePlanner, geoPaneTerritory, geoPaneNearbyPlaces }

	/// <summary>
	/// geoMiles is 0 and geoKm is 1.
	/// </summary>
	public enum GeoUnits { geoMiles, geoKm }

	public enum GeoMapRegion { geoMapNorthAmerica, geoMapEurope }

	public enum GeoPrintArea { geoPrintMap, geoPrintDirections, geoPrintTurnByTurn, geoPrintStripMaps, geoPrintHighlightedPlaces }

	public enum GeoPrintQuality { geoPrintQualityNormal, geoPrintQualityDraft, geoPrintQualityPresentation }

	public enum GeoPrintOrientation { geoPrintPortrait, geoPrintLandscape, geoPrintAuto }

	public enum GeoDataMapType { geoDataMapTypeDefault, geoDataMapTypePushpin, geoDataMapTypeShadedArea, geoDataMapTypeShadedCircle, geoDataMapTypeSizedCircle }

	/// <summary>
	/// geoShapeRadius is 2; CircleInfo uses it to draw its circles.
	/// </summary>
	public enum GeoAutoShapeType { msoShapeRectangle, msoShapeOval, geoShapeRadius }

	public enum GeoBalloonState { geoDisplayNone, geoDisplayName, geoDisplayBalloon }
}
