/*
 * Publishes the map control's user actions as .NET events, each raised with the wrapped
 * UserControl as sender. Every Raise method copies its event's delegate to a local, returns
 * quietly when nothing is subscribed, and otherwise builds the matching event args from raw
 * coordinates, HTML or location data passed in. The four geofencing Raise methods (circle,
 * rectangle, polygon, road) share the single GeofencingZoneSelected event and differ only in how
 * they build its args.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Jalterex.Gps;
using Jalterex.Mapping;

namespace Jalterex.Mapping.OpenLayers
{
  public sealed class EventService
  {
    /// <summary>
    /// Used as the sender of every raised event, so subscribers see the map control as the source
    /// rather than this service.
    /// </summary>
    private readonly UserControl _control;

    public EventService( UserControl control )
    {
      // Rejecting null here guarantees that no event is ever raised with a null sender.
      if( control == null )
      {
        throw new ArgumentNullException( "control" );
      }

      _control = control;
    }

    public event EventHandler< MapContextMenuItemClickEventArgs > MapContextMenuItemClick;

    public void RaiseContextMenuItemClick( GpsLocation location, Point point )
    {
      // Copying the delegate to a local before the null check means a handler removed on another
      // thread between the check and the call cannot cause a null invocation.
      var handler = MapContextMenuItemClick;
      if( handler != null )
      {
        // The menu item text is always an empty string here; only the location and screen point
        // are carried.
        handler( _control, new MapContextMenuItemClickEventArgs( string.Empty, location, point ) );
      }
    }

    public event OperationProgressHandler OperationProgressEvent;

    public void RaiseOperationProgress( int percent, string message )
    {
      var handler = OperationProgressEvent;
      if( handler != null )
      {
        handler( _control, new OperationProgressEventArgs( percent, message ) );
      }
    }

    public event MapClickEventHandler MapClick;

    public event MapClickEventHandler MapDoubleClick;

    public event EventHandler< GeoFenceZoneSelectedEventArgs > GeofencingZoneSelected;

    public event EventHandler< PopupBalloonShownEventArgs > PopupBalloonShown;

    public event EventHandler< AddPushpinToMyLocationEventArgs > AddToMyLocationPushPinMouseDown;

    public event EventHandler< ImagePreviewMouseDownEventArgs > ImagePreviewMouseDown;
    public event EventHandler< LocationEventArgs > SavingMyPlace;
    public event EventHandler< LocationEventArgs > AppendingToRoute;
    public event EventHandler< GeoFenceZoneDirectCreateEventArgs > GeofencingZoneDirectCreate;

    public void RaiseSavingMyPlace( double latitude, double longitude, string address )
    {
      var handler = SavingMyPlace;
      if( handler != null )
      {
        handler( _control, new LocationEventArgs( latitude, longitude, address ) );
      }
    }

    public void RaiseAppendingToRoute( double latitude, double longitude, string address )
    {
      var handler = AppendingToRoute;
      if( handler != null )
      {
        handler( _control, new LocationEventArgs( latitude, longitude, address ) );
      }
    }

    public void RaiseMapClick( int x, int y, double longitude, double latitude, bool shiftKey, bool ctrlKey )
    {
      var handler = MapClick;
      if( handler != null )
      {
        // The click arrives as plain coordinates, so a left-button, single-click MouseEventArgs at
        // (x, y) with zero wheel delta is built to carry the pixel position; the args take
        // longitude before latitude.
        handler( _control, new MapClickEventArgs( longitude, latitude, new MouseEventArgs( MouseButtons.Left, 1, x, y, 0 ), shiftKey, ctrlKey ) );
      }
    }

    public void RaiseMapDoubleClick( int x, int y, double longitude, double latitude, bool shiftKey, bool ctrlKey )
    {
      var handler = MapDoubleClick;
      if( handler != null )
      {
        // The args are built exactly as for a single click, including a click count of 1.
        handler( _control, new MapClickEventArgs( longitude, latitude, new MouseEventArgs( MouseButtons.Left, 1, x, y, 0 ), shiftKey, ctrlKey ) );
      }
    }

    public void RaiseAddToMyLocationClick( string html, GpsLocation location, Point point )
    {
      var handler = AddToMyLocationPushPinMouseDown;
      if( handler != null )
      {
        handler( _control, new AddPushpinToMyLocationEventArgs( html, location, point ) );
      }
    }

    public void RaiseBallonShown( string popupId, string html, double lon, double lat )
    {
      var handler = PopupBalloonShown;
      if( handler != null )
      {
        // The args take the coordinates before the HTML, unlike this method's parameter order.
        handler( _control, new PopupBalloonShownEventArgs( popupId, lon, lat, html ) );
      }
    }

    public void RaiseImagePreviewMouseDown( ImagePreview image )
    {
      var handler = ImagePreviewMouseDown;
      if( handler != null )
      {
        handler( _control, new ImagePreviewMouseDownEventArgs { ImagePreview = image } );
      }
    }

    public void RaiseCircleSelected( double x, double y, double radius )
    {
      var handler = GeofencingZoneSelected;
      if( handler != null )
      {
        // x is the longitude and y the latitude, so they are passed swapped into GpsLocation: x =
        // 24.1, y = 56.9 gives latitude 56.9, longitude 24.1.
        handler( _control, new GeoFenceZoneSelectedEventArgs( new GpsLocation( y, x ), radius ) );
      }
    }

    public void RaiseRectangleSelected( double x1, double y1, double x2, double y2 )
    {
      var handler = GeofencingZoneSelected;
      if( handler != null )
      {
        // Corners are normalised so the first location is always the minimum latitude and
        // longitude and the second the maximum, whatever order they were given in: (x 10, y 50)
        // and (x 8, y 52) become (lat 50, lon 8) and (lat 52, lon 10).
        double lon1 = Math.Min( x1, x2 ), lat1 = Math.Min( y1, y2 );
        double lon2 = Math.Max( x1, x2 ), lat2 = Math.Max( y1, y2 );
        handler( _control, new GeoFenceZoneSelectedEventArgs( new GpsLocation( lat1, lon1 ), new GpsLocation( lat2, lon2 ) ) );
      }
    }

    public void RaisePolygonSelected( IEnumerable< IGpsLocation > polygon )
    {
      var handler = GeofencingZoneSelected;
      if( handler != null )
      {
        // The sequence is passed on without being enumerated here; only the zone type separates a
        // polygon from a road.
        handler( _control, new GeoFenceZoneSelectedEventArgs( polygon, GeoFenceZoneType.Polygon ) );
      }
    }

    public void RaiseRoadSelected( IEnumerable< IGpsLocation > locations )
    {
      var handler = GeofencingZoneSelected;
      if( handler != null )
      {
        handler( _control, new GeoFenceZoneSelectedEventArgs( locations, GeoFenceZoneType.Road ) );
      }
    }

    public void RaiseZoneCreated( IGpsLocation center, double radius, string name )
    {
      var handler = GeofencingZoneDirectCreate;
      if( handler != null )
      {
        handler( _control, new GeoFenceZoneDirectCreateEventArgs( center, radius, name ) );
      }
    }
  }
}
