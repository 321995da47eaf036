// The map page of Jalterex.Mapping.OpenLayers (OpenLayers 2). The host calls the functions below;
// the page calls the host back through window.external. Coordinates come in degrees (x = longitude,
// y = latitude), radii in kilometres; every drawn item gets an id the host uses to remove it.

var map, zonesLayer, linesLayer, pinsLayer, photosLayer, captureControl;
var AddressString = '', LoadingString = '';
var items = {}, nextId = 1, polygonPoints = [], ringPoints = [], roadRings = [];
var geographic = new OpenLayers.Projection('EPSG:4326');

function host() { return window.external; }

function toMap(lon, lat) { return new OpenLayers.LonLat(lon, lat).transform(geographic, map.getProjectionObject()); }

function toGeo(lonLat) { return lonLat.clone().transform(map.getProjectionObject(), geographic); }

function point(lon, lat) { var p = toMap(lon, lat); return new OpenLayers.Geometry.Point(p.lon, p.lat); }

function ring(points) { return new OpenLayers.Geometry.LinearRing(points.map(function (p) { return point(p.x, p.y); })); }

function style(color, width, fillColor, fillOpacity, name) {
  return { strokeColor: color, strokeWidth: width, fillColor: fillColor || color,
           fillOpacity: fillColor ? parseFloat(fillOpacity || 0.5) : 0, label: name || '' };
}

function addFeature(layer, kind, geometry, featureStyle, zoom) {
  var feature = new OpenLayers.Feature.Vector(geometry, null, featureStyle);
  layer.addFeatures([feature]);
  var id = nextId++;
  items[id] = { kind: kind, layer: layer, feature: feature };
  if (zoom) map.zoomToExtent(geometry.getBounds());
  return id;
}

function remove(id) {
  var item = items[id];
  if (!item) return;
  if (item.feature) item.layer.removeFeatures([item.feature]);
  if (item.marker) item.layer.removeMarker(item.marker);
  if (item.popup) map.removePopup(item.popup);
  delete items[id];
}

function removeAll(kind) { for (var id in items) if (!kind || items[id].kind === kind) remove(id); }

function mapEvent(name, e) {
  var lonLat = toGeo(map.getLonLatFromPixel(e.xy));
  host()[name](e.xy.x, e.xy.y, lonLat.lon, lonLat.lat, e.button, e.shiftKey, e.ctrlKey);
}

function Load(globalEval, mapOptions, layers, language) {
  if (globalEval) (0, eval)(globalEval);
  var options = eval('(' + mapOptions + ')');
  map = new OpenLayers.Map('map', options);
  map.addLayers(eval('(' + layers + ')'));
  zonesLayer = new OpenLayers.Layer.Vector(options.ZonesLayerTitle);
  linesLayer = new OpenLayers.Layer.Vector(options.PolylinesLayerTitle);
  pinsLayer = new OpenLayers.Layer.Markers(options.PushpinsLayerTitle);
  photosLayer = new OpenLayers.Layer.Markers(options.PhotoLayerTitle);
  map.addLayers([zonesLayer, linesLayer, pinsLayer, photosLayer]);
  map.addControl(new OpenLayers.Control.LayerSwitcher());
  map.zoomToMaxExtent();
  map.events.register('click', map, function (e) { mapEvent('OnMapClick', e); });
  map.events.register('dblclick', map, function (e) { mapEvent('OnMapDoubleClick', e); });
  map.div.oncontextmenu = function (e) {
    var xy = map.events.getMousePosition(e), lonLat = toGeo(map.getLonLatFromPixel(xy));
    host().OnContextMenuItemClick(lonLat.lat, lonLat.lon, xy.x, xy.y);
    return false;
  };
  host().OnMapLoadCompleted();
}

function EvalCommonVars(name, value) { window[name] = value; }

// Pushpins

function AddPushpin(width, height, lat, lon, iconUrl, title, details, center, show, showWithClose,
                    showWithAnimation, optimizedCentering, optimizedMargin, showInfoForAllStops, showAddress) {
  var lonLat = toMap(lon, lat);
  var size = new OpenLayers.Size(width, height);
  var marker = new OpenLayers.Marker(lonLat, new OpenLayers.Icon(iconUrl, size, new OpenLayers.Pixel(-width / 2, -height)));
  var popup = new OpenLayers.Popup.FramedCloud(null, lonLat, null, '<b>' + title + '</b><br/>' + details, null, true);
  var id = nextId++;
  items[id] = { kind: 'pushpin', layer: pinsLayer, marker: marker, popup: popup };
  pinsLayer.addMarker(marker);
  marker.events.register('click', marker, function () {
    map.addPopup(popup);
    host().OnBalloonShown(String(id), details, lon, lat);
  });
  if (show || showWithClose || showWithAnimation || showInfoForAllStops) map.addPopup(popup);
  if (center) {
    var px = map.getPixelFromLonLat(lonLat), mapSize = map.getSize();
    var inside = px.x >= optimizedMargin && px.y >= optimizedMargin &&
                 px.x <= mapSize.w - optimizedMargin && px.y <= mapSize.h - optimizedMargin;
    if (!optimizedCentering || !inside) map.setCenter(lonLat);
  }
  return id;
}

function GetPushpinLocation(id) {
  var item = items[id];
  if (!item || !item.marker) return '0;0';
  var px = map.getPixelFromLonLat(item.marker.lonlat);
  return Math.round(px.x) + ';' + Math.round(px.y);
}

function DeletePushpin(id) { remove(id); }

function DeleteAllPushpins() { removeAll('pushpin'); }

function ShowAllPushpins() { if (pinsLayer.markers.length) map.zoomToExtent(pinsLayer.getDataExtent()); }

function AppendBalloonText(id, text) {
  var item = items[id];
  if (item && item.popup) item.popup.setContentHTML(item.popup.contentHTML + text);
}

// A found place (ShowPlaceBaloon with its controls): its balloon saves it to my places, appends it to the
// route or makes a circle zone of the radius typed (in metres) around it; pressing its pushpin offers it
// for my locations.
var place = {};

function placeControls(o) {
  return '<br/><button onclick="host().SaveMyPlace(place.lat, place.lon, place.address)">' + o.SaveMyPlaceTitle + '</button> ' +
    '<button onclick="host().AppendToRoute(place.lat, place.lon, place.address)">' + o.AppendToRouteTitle + '</button><br/>' +
    '<input id="placeRadius" size="6" value="500" title="' + o.PlacePushpinLabelRadiusTextBoxTitle + '"/> m ' +
    '<button title="' + o.PlacePushpinLabelButtonCreateZoneTitle + '" onclick="host().DirectCreateCircleZone(place.lat, place.lon, ' +
    'parseFloat(document.getElementById(\'placeRadius\').value), place.address)">' + o.PlacePushpinLabelButtonCreateZoneName + '</button>';
}

function ShowPlaceBaloon(lat, lon, details, title, showAddress) {
  var html = '<b>' + title + '</b><br/>' + details + (showAddress ? placeControls(searchControlOptions) : '');
  var popup = new OpenLayers.Popup.FramedCloud(null, toMap(lon, lat), null, html, null, true);
  map.addPopup(popup, true);
  if (!showAddress) return;
  place = { lat: lat, lon: lon, address: details };
  removeAll('place');
  var marker = new OpenLayers.Marker(toMap(lon, lat));
  items[nextId++] = { kind: 'place', layer: pinsLayer, marker: marker };
  pinsLayer.addMarker(marker);
  marker.events.register('mousedown', marker, function (e) {
    var xy = map.events.getMousePosition(e);
    host().OnAddToMyLocationPushPinMouseDown(popup.id, details, lon, lat, xy.x, xy.y);
  });
}

// Polylines: [{ color: '#RRGGBB', width: 2, points: [{ x: lon, y: lat }, ...] }, ...]

function AddPolylineWithSegments(segments, zoom) {
  var parts = eval('(' + segments + ')');
  var features = parts.map(function (part) {
    var line = new OpenLayers.Geometry.LineString(part.points.map(function (p) { return point(p.x, p.y); }));
    return new OpenLayers.Feature.Vector(line, null, style(part.color, part.width));
  });
  linesLayer.addFeatures(features);
  var id = nextId++;
  items[id] = { kind: 'polyline', layer: linesLayer, features: features };
  if (zoom && features.length) map.zoomToExtent(linesLayer.getDataExtent());
  return id;
}

function DeletePolyline(id) { var item = items[id]; if (item) { linesLayer.removeFeatures(item.features); delete items[id]; } }

function DeleteAllPolylines() { for (var id in items) if (items[id].kind === 'polyline') DeletePolyline(id); }

// Zones

function circle(lat, lon, radius) {
  var scale = 1 / Math.cos(lat * Math.PI / 180);
  return OpenLayers.Geometry.Polygon.createRegularPolygon(point(lon, lat), radius * 1000 * scale, 40);
}

function AddCircle(lat, lon, radius, zoom, color, width) { return addFeature(zonesLayer, 'circle', circle(lat, lon, radius), style(color, width), zoom); }
function AddCircle2(lat, lon, radius, zoom, color, fill, opacity, width) { return addFeature(zonesLayer, 'circle', circle(lat, lon, radius), style(color, width, fill, opacity), zoom); }
function AddCircle3(lat, lon, radius, zoom, color, fill, opacity, width, name) { return addFeature(zonesLayer, 'circle', circle(lat, lon, radius), style(color, width, fill, opacity, name), zoom); }
function DeleteCircle(id) { remove(id); }
function DeleteAllCircles() { removeAll('circle'); }

function rectangle(x1, y1, x2, y2) {
  return new OpenLayers.Geometry.Polygon([ring([{ x: x1, y: y1 }, { x: x2, y: y1 }, { x: x2, y: y2 }, { x: x1, y: y2 }])]);
}

function AddRectangle(x1, y1, x2, y2, zoom, color, width) { return addFeature(zonesLayer, 'rectangle', rectangle(x1, y1, x2, y2), style(color, width), zoom); }
function AddRectangle2(x1, y1, x2, y2, zoom, color, fill, opacity, width) { return addFeature(zonesLayer, 'rectangle', rectangle(x1, y1, x2, y2), style(color, width, fill, opacity), zoom); }
function AddRectangle3(x1, y1, x2, y2, zoom, color, fill, opacity, width, name) { return addFeature(zonesLayer, 'rectangle', rectangle(x1, y1, x2, y2), style(color, width, fill, opacity, name), zoom); }
function DeleteRectangle(id) { remove(id); }
function DeleteAllRectangles() { removeAll('rectangle'); }

function AddPolygonPoint(lat, lon) { polygonPoints.push({ x: lon, y: lat }); }

function stagedPolygon() {
  var geometry = new OpenLayers.Geometry.Polygon([ring(polygonPoints)]);
  polygonPoints = [];
  return geometry;
}

function AddPolygon(zoom, color, width) { return addFeature(zonesLayer, 'polygon', stagedPolygon(), style(color, width), zoom); }
function AddPolygon2(zoom, color, fill, opacity, width) { return addFeature(zonesLayer, 'polygon', stagedPolygon(), style(color, width, fill, opacity), zoom); }
function AddPolygon3(zoom, color, fill, opacity, width, name, centerLat, centerLon) { return addFeature(zonesLayer, 'polygon', stagedPolygon(), style(color, width, fill, opacity, name), zoom); }

function polygonOf(points) { return new OpenLayers.Geometry.Polygon([ring(eval('(' + points + ')'))]); }

function AddPolygonWithPoints(points, zoom, color, width) { return addFeature(zonesLayer, 'polygon', polygonOf(points), style(color, width), zoom); }
function AddPolygonWithPoints2(points, zoom, color, fill, opacity, width) { return addFeature(zonesLayer, 'polygon', polygonOf(points), style(color, width, fill, opacity), zoom); }
function AddPolygonWithPoints3(points, zoom, color, fill, opacity, width, name) { return addFeature(zonesLayer, 'polygon', polygonOf(points), style(color, width, fill, opacity, name), zoom); }
function DeletePolygon(id) { remove(id); }
function DeleteAllPolygons() { removeAll('polygon'); }

function AddLinearRingPoint(lat, lon) { ringPoints.push({ x: lon, y: lat }); }
function AddRoadPolygonLinearRing() { roadRings.push(ring(ringPoints)); ringPoints = []; }

function AddRoadPolygon(zoom, color, fill, opacity, width, name) {
  var geometry = new OpenLayers.Geometry.Polygon(roadRings);
  roadRings = [];
  return addFeature(zonesLayer, 'road', geometry, style(color, width, fill, opacity, name), zoom);
}

function AddRoadPolygonWithPoints(rings, zoom, color, fill, opacity, width, name) {
  var geometry = new OpenLayers.Geometry.Polygon(eval('(' + rings + ')').map(ring));
  return addFeature(zonesLayer, 'road', geometry, style(color, width, fill, opacity, name), zoom);
}

function DeleteRoadPolygon(id) { remove(id); }
function DeleteAllRoadPolygons() { removeAll('road'); }

function ZoomToAllZones() { if (zonesLayer.features.length) map.zoomToExtent(zonesLayer.getDataExtent()); }

function DeleteAll() { removeAll(); }

// Drawing a zone: GeoFenceZoneType Square 0, Circle 1, Polygon 2, Road 3.

function EnterGeofenceCaptureMode(zoneType, color, width) {
  ExitGeofenceCaptureMode();
  var handler = zoneType === 2 ? OpenLayers.Handler.Polygon : zoneType === 3 ? OpenLayers.Handler.Path : OpenLayers.Handler.RegularPolygon;
  var handlerOptions = zoneType === 0 ? { sides: 4, irregular: true } : zoneType === 1 ? { sides: 40 } : {};
  handlerOptions.style = style(color, width);
  captureControl = new OpenLayers.Control.DrawFeature(zonesLayer, handler, { handlerOptions: handlerOptions });
  captureControl.events.register('featureadded', null, function (e) {
    var geometry = e.feature.geometry;
    zonesLayer.removeFeatures([e.feature]);
    var bounds = geometry.getBounds().clone().transform(map.getProjectionObject(), geographic);
    if (zoneType === 0) {
      host().OnRectangleZoneSelected(bounds.left, bounds.bottom, bounds.right, bounds.top);
    } else if (zoneType === 1) {
      var center = bounds.getCenterLonLat();
      var radius = OpenLayers.Util.distVincenty(center, new OpenLayers.LonLat(bounds.right, center.lat));
      host().OnCircleZoneSelected(center.lon, center.lat, radius);
    } else {
      var vertices = geometry.getVertices();
      vertices.forEach(function (v) {
        var p = toGeo(new OpenLayers.LonLat(v.x, v.y));
        if (zoneType === 2) host().OnPolygonZonePointAdded(p.lon, p.lat); else host().OnRoadZonePointAdded(p.lon, p.lat);
      });
      if (zoneType === 2) host().OnPolygonZoneSelected(); else host().OnRoadZoneSelected();
    }
  });
  map.addControl(captureControl);
  captureControl.activate();
}

function ExitGeofenceCaptureMode() {
  if (!captureControl) return;
  captureControl.deactivate();
  map.removeControl(captureControl);
  captureControl = null;
}

// Photos: [{ Latitude, Longitude, ... }] as JSON; answers their ids, comma-separated.

function AddImages(json) {
  return JSON.parse(json).map(function (image) {
    var marker = new OpenLayers.Marker(toMap(image.Longitude, image.Latitude));
    var id = nextId++;
    items[id] = { kind: 'image', layer: photosLayer, marker: marker };
    marker.events.register('click', marker, function () { host().ShowImage(JSON.stringify(image)); });
    photosLayer.addMarker(marker);
    return id;
  }).join(',');
}

function DeleteAllImages() { removeAll('image'); }

// View

function CenterAt(lat, lon) { map.setCenter(toMap(lon, lat)); }

function CenterAt2(lat, lon, zoom) { map.setCenter(toMap(lon, lat), zoom); }

function ZoomToRectangle(lat1, lon1, lat2, lon2) {
  var a = toMap(lon1, lat1), b = toMap(lon2, lat2);
  map.zoomToExtent(new OpenLayers.Bounds(Math.min(a.lon, b.lon), Math.min(a.lat, b.lat), Math.max(a.lon, b.lon), Math.max(a.lat, b.lat)));
}

function GetCenter() { var c = toGeo(map.getCenter()); return c.lon + ';' + c.lat; }

function GetZoomLevel() { return map.getZoom(); }

function PixelToGps(x, y) { var p = toGeo(map.getLonLatFromPixel(new OpenLayers.Pixel(x, y))); return p.lat + ';' + p.lon; }

function GpsToPixel(lat, lon) { var px = map.getPixelFromLonLat(toMap(lon, lat)); return Math.round(px.x) + ';' + Math.round(px.y); }
