/*
 * Fetches driving directions from the Google Maps Directions web service in XML form and turns
 * them into step lists, point arrays or a visiting order. GetDirections builds a request URL from
 * origin, destination and optional waypoints, downloads it and passes the text to
 * ParseDirectionResults, which fills a DirectionSteps with one DirectionStep per step across every
 * leg. GetCoordinates builds on GetDirections. GetOptimizedRouteOrder sends its own request with
 * optimize:true and reads back waypoint_index values instead of steps. Coordinates go out through
 * NormCoordinate and come back through CoordToDouble, so the decimal point matches the service
 * whatever the current culture.
 */
using System;
using System.Globalization;
using System.Net;
using System.Windows.Forms;
using System.Xml;
using Jalterex.Gps;
using Jalterex.Mapping.GoogleMaps.Properties;
using System.Collections.Generic;


namespace Jalterex.Mapping.GoogleMaps
{
    /// <summary>
    /// One instruction of a route, read from a single step element. Distance and Duration hold the
    /// service's human-readable text, not numeric values.
    /// </summary>
    public class DirectionStep
    {
        public int Index { get; set; }
        public string Description { get; set; }
        public string Distance { get; set; }
        public string Duration { get; set; }
        public IGpsLocation StartPosition { get; set; }
        public IGpsLocation EndPosition { get; set; }
    }


    /// <summary>
    /// Result of one directions request. Answer is set from the response status when a status
    /// element is present. Steps and the overview fields are filled only when that status is OK;
    /// for other answers Steps is an empty list and the overview strings stay null.
    /// </summary>
    public class DirectionSteps
    {
        /// <summary>
        /// Encoded polyline text of the whole route, taken from overview_polyline/points.
        /// </summary>
        public string OverviewPoints { get; set; }
        /// <summary>
        /// Taken from overview_polyline/levels, or the fixed value BBB when the response has no
        /// levels element.
        /// </summary>
        public string OverviewLevels { get; set; }
        public DirectionAnswer Answer { get; set; }
        public List<DirectionStep> Steps { get; set; }
    }

    public static class GoogleDirection
    {
        /// <summary>
        /// Returns null on any failure, because every exception from the download or the parsing is
        /// swallowed. A non-null result may still carry a non-OK Answer. waypoints may be null or
        /// empty, in which case no waypoints parameter is sent.
        /// </summary>
        public static DirectionSteps GetDirections(IGpsLocation origin, IGpsLocation destination, IGpsLocation[] waypoints)
        {
            string request = string.Format("http://maps.google.com/maps/api/directions/xml?origin={0},{1}&destination={2},{3}", NormCoordinate(origin.Lat), NormCoordinate(origin.Long), NormCoordinate(destination.Lat), NormCoordinate(destination.Long));
            if (waypoints != null && waypoints.Length > 0)
            {
                // Waypoints are joined with '|' and get no trailing separator; two points give
                // &waypoints=1.5,2.5|3.5,4.5.
                string strWayPoints = string.Format("&waypoints=");
                for (int i = 0; i < waypoints.Length; i++)
                {
                    strWayPoints += string.Format("{0},{1}", NormCoordinate(waypoints[i].Lat), NormCoordinate(waypoints[i].Long));
                    if (i != waypoints.Length - 1)
                        strWayPoints += '|';
                }
                request += strWayPoints;
                
            }
            request += "&sensor=false";
            
            // Network errors, malformed XML and missing elements inside an OK response all end
            // here and lead to null. A missing element makes SelectSingleNode return null, so the
            // next InnerText throws.
            try
            {
                WebClient webClient = new WebClient();
                string result = webClient.DownloadString(request);
                DirectionSteps directions = ParseDirectionResults(result);
                return directions;
            }
            catch
            {
            }

            return null;
        }

        /// <summary>
        /// Builds a point list from the start of every step plus the end of the last one, so three
        /// steps give four points. A null from GetDirections and a non-OK answer both give an empty
        /// array, because in the second case Steps is empty.
        /// </summary>
        public static IGpsLocation[] GetCoordinates(IGpsLocation origin, IGpsLocation destination, IGpsLocation[] waypoints)
        {
            DirectionSteps directions = GetDirections(origin, destination, waypoints);
            List<IGpsLocation> coordinates = new List< IGpsLocation >();
            if (directions != null)
            {
                for (int i = 0; i < directions.Steps.Count; i++)
                {
                    coordinates.Add(directions.Steps[i].StartPosition);
                    if (i == directions.Steps.Count - 1)
                        coordinates.Add(directions.Steps[i].EndPosition);
                }
            }
            return coordinates.ToArray();
        }

        /// <summary>
        /// Expects a DirectionsResponse root with a status child. Without either, the returned
        /// object has no Answer set and an empty step list. Text that is not well-formed XML makes
        /// this method throw.
        /// </summary>
        static DirectionSteps ParseDirectionResults(string result)
        {
            DirectionSteps directions = new DirectionSteps();
            directions.Steps = new List<DirectionStep>();
            XmlDocument doc = new XmlDocument();
            // With the resolver cleared, the parser does not fetch external resources that the
            // document references.
            doc.XmlResolver = null;
            doc.InnerXml = result;

            if (doc.HasChildNodes)
            {
                XmlNode directionResponse = doc.SelectSingleNode("DirectionsResponse");
                if (directionResponse != null)
                {
                    XmlNode status = directionResponse.SelectSingleNode("status");
                    if (status != null)
                    {
                        switch (status.InnerText)
                        {
                            case "OK":
                                directions.Answer = DirectionAnswer.OK;
                                // Steps of all legs are appended in order to one flat list, so leg
                                // boundaries are lost.
                                XmlNodeList legs = directionResponse.SelectNodes("route/leg");
                                foreach (XmlNode leg in legs)
                                {
                                    XmlNodeList steps = leg.SelectNodes("step");
                                    foreach (XmlNode step in steps)
                                    {
                                        DirectionStep directionStep = new DirectionStep();
                                        directionStep.Distance = step.SelectSingleNode("distance/text").InnerText;
                                        directionStep.Duration = step.SelectSingleNode("duration/text").InnerText;
                                        // Removes anything shaped like a tag, so "Turn
                                        // <b>left</b>" becomes "Turn left".
                                        directionStep.Description = System.Text.RegularExpressions.Regex.Replace(step.SelectSingleNode("html_instructions").InnerText, "<[^<]+?>", "");
                                        XmlNode startLocation = step.SelectSingleNode("start_location");
                                        directionStep.StartPosition = new GpsLocation( CoordToDouble(startLocation.SelectSingleNode("lat").InnerText), CoordToDouble(startLocation.SelectSingleNode("lng").InnerText));
                                        XmlNode endLocation = step.SelectSingleNode("end_location");
                                        directionStep.EndPosition = new GpsLocation( CoordToDouble(endLocation.SelectSingleNode("lat").InnerText), CoordToDouble(endLocation.SelectSingleNode("lng").InnerText));
                                        directions.Steps.Add(directionStep);
                                    }
                                }
                                // Only the first route's overview is read. The points element is
                                // required here: if it is missing, this code throws and
                                // GetDirections returns null.
                                XmlNode route = directionResponse.SelectSingleNode("route/overview_polyline");
                                directions.OverviewPoints = route.SelectSingleNode("points").InnerText;
                                XmlNode pathLevel = route.SelectSingleNode("levels");
                                if (pathLevel != null)
                                    directions.OverviewLevels = route.SelectSingleNode("levels").InnerText;
                                else
                                    directions.OverviewLevels = "BBB";
                            break;
                            case "NOT_FOUND":
                                directions.Answer = DirectionAnswer.NOT_FOUND;
                            break;
                            case "ZERO_RESULTS":
                                directions.Answer = DirectionAnswer.ZERO_RESULTS;
                            break;
                            case "MAX_WAYPOINTS_EXCEEDED":
                                directions.Answer = DirectionAnswer.MAX_WAYPOINTS_EXCEEDED;
                            break;
                            case "INVALID_REQUEST":
                                directions.Answer = DirectionAnswer.INVALID_REQUEST;
                            break;
                            case "OVER_QUERY_LIMIT":
                                directions.Answer = DirectionAnswer.OVER_QUERY_LIMIT;
                            break;
                            case "REQUEST_DENIED":
                                directions.Answer = DirectionAnswer.REQUEST_DENIED;
                            break;
                            case "UNKNOWN_ERROR":
                                directions.Answer = DirectionAnswer.UNKNOWN_ERROR;
                            break;
                            // Any status not listed above is also recorded as UNKNOWN_ERROR.
                            default:
                                directions.Answer = DirectionAnswer.UNKNOWN_ERROR;
                            break;
                        } 
                    }                        
                }               
            }
            return directions;
        }
        /// <summary>
        /// Formats with the current culture, then swaps a decimal comma for a dot, so 52,5 under a
        /// comma culture becomes 52.5 in the URL.
        /// </summary>
        static string NormCoordinate(double input)
        {
            string output = Convert.ToString(input);
            return output.Replace(',','.');
        }

        /// <summary>
        /// Parses service text with the invariant culture, where the dot is the decimal separator.
        /// </summary>
        static double CoordToDouble(string input)
        {
            return Convert.ToDouble(input, CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Asks the service to reorder the intermediate locations and returns the visiting order as
        /// indexes into locations, with the first and last kept as origin and destination. An empty
        /// array throws at the indexing, before the try. Exceptions inside the try give null.
        /// </summary>
        internal static int[] GetOptimizedRouteOrder(IGpsLocation[] locations)
        {
            string request = string.Format("http://maps.google.com/maps/api/directions/xml?origin={0},{1}&destination={2},{3}",
                NormCoordinate(locations[0].Lat), NormCoordinate(locations[0].Long),
                NormCoordinate(locations[locations.Length-1].Lat), NormCoordinate(locations[locations.Length - 1].Long));
            string strWayPoints = string.Format("&waypoints=optimize:true|");
            // The loop covers indexes 1 to Length-2. With only two locations it adds nothing, and
            // the parameter ends with the separator after the optimize flag.
            for (int i = 1; i < locations.Length - 1; i++)
            {
                strWayPoints += string.Format("{0},{1}", NormCoordinate(locations[i].Lat), NormCoordinate(locations[i].Long));
                if (i != locations.Length - 2)
                    strWayPoints += '|';
            }
            request += strWayPoints;

            request += "&sensor=false";

            try
            {
                WebClient webClient = new WebClient();
                string result = webClient.DownloadString(request);
                
                List<int> newRouteOrder = new List<int>();

                // Origin index 0 comes first in every non-null result.
                newRouteOrder.Add(0);
                XmlDocument doc = new XmlDocument();
                doc.XmlResolver = null;
                doc.InnerXml = result;

                if (doc.HasChildNodes)
                {
                    XmlNode directionResponse = doc.SelectSingleNode("DirectionsResponse");
                    if (directionResponse != null)
                    {
                        XmlNode status = directionResponse.SelectSingleNode("status");
                        if (status != null)
                        {
                            switch (status.InnerText)
                            {
                                case "OK":
                                    XmlNodeList sortingOrder = directionResponse.SelectNodes("route/waypoint_index");
                                    foreach (XmlNode order in sortingOrder)
                                    {
                                        // Adding 1 shifts each returned waypoint index past the
                                        // origin at position 0. For four locations and
                                        // waypoint_index 1 then 0, the result is 0,2,1,3.
                                        newRouteOrder.Add(Convert.ToInt32(order.InnerText)+1);
                                    }
                                    break;
                                // For non-OK statuses a message box is shown and no indexes are
                                // added, so the result holds only the first and last index.
                                case "NOT_FOUND":
                                    MessageBox.Show(Resources.DirectionApiResponceNotFound);
                                    break;
                                case "ZERO_RESULTS":
                                    MessageBox.Show(Resources.DirectionApiResponceZeroResult);
                                    break;
                                case "MAX_WAYPOINTS_EXCEEDED":
                                    MessageBox.Show(Resources.DirectionApiResponceToManyWaypoint);
                                    break;
                                case "OVER_QUERY_LIMIT":
                                    MessageBox.Show(Resources.DirectionApiResponceToManyRequests);
                                    break;
                                default:
                                    MessageBox.Show(Resources.DirectionApiResponceError);
                                    break;
                            }
                        }
                    }
                }
                // The destination index closes the order on every path that reaches here,
                // including failed statuses.
                newRouteOrder.Add(locations.Length - 1);
                return newRouteOrder.ToArray();
            }
            catch
            {
                return null;
            }
        }
    }
}
