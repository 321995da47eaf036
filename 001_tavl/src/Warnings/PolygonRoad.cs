/*
 * Builds a polygon around a route given as an ordered collection of GPS points, with longitude as
 * x and latitude as y throughout. Each point is shifted to the left and to the right of the
 * direction of travel, by diameter in latitude and twice diameter in longitude. At interior points
 * the shifted lines of the incoming and outgoing segments are intersected, using GetKIndex and the
 * GetIntersection helpers, so that the two sides meet at the turn. Left-side points fill one array
 * from the front and right-side points fill another from the back. IsValid then drops unwritten
 * slots and the two arrays are joined, so the outline runs out along one side and back along the
 * other.
 */
using System;
using System.Collections.Generic;
using Jalterex.Mapping;
using Jalterex.Gps;
using System.Linq;
namespace tavl.Warnings {
    /// <summary>
    /// Holds only static members, so nothing is shared between calls.
    /// </summary>
    public sealed class PolygonRoad
    {
        /// <summary>
        /// Needs at least two points, because the first point reads collect[1]; a single point
        /// throws IndexOutOfRangeException, while an empty collection returns an empty array. The
        /// result has at most 2·Count points: left-side points in route order, followed by
        /// right-side points from the last route point back to the first. diameter is applied as is
        /// to latitude and doubled for longitude, in the same units as the coordinates.
        /// </summary>
        public static GpsLocation[] GetPolygonRoad(ICollection<IGpsLocation> oldCollect, double diameter)
        {
           
            // A working copy used only for the nudge below. When two consecutive points differ by
            // less than 0.000001 in latitude or longitude, the later one is moved by 0.000001, so
            // their difference is no longer zero. collect is copied from oldCollect, not from this
            // list, so the nudged values are seen below only if the list and oldCollect hold the
            // same location objects.
            List<IGpsLocation> list=new List<IGpsLocation>(oldCollect);

            // Runs forward, so each point is compared with its predecessor after that predecessor
            // may itself have been nudged. Example: latitudes 45.0 and 45.0000005 differ by
            // 0.0000005, so the second becomes 45.0000015.
            for (int i = 1; i < list.Count; i++)
            {
               if(Math.Abs(list[i-1].Lat-list[i].Lat)<0.000001)
                   list[i].Lat = list[i].Lat + 0.000001;
                if(Math.Abs(list[i-1].Long-list[i].Long)<0.000001)
                 list[i].Long = list[i].Long + 0.000001;
            }

            // The geometry below reads points by index, so that each step can see the previous,
            // current and next point.
            IGpsLocation[] collect = new IGpsLocation[oldCollect.Count];
            oldCollect.CopyTo(collect, 0);

            // ind1 is the next free slot of result1 and counts up from 0. ind2 is one past the
            // next free slot of result2 and counts down from Count through result2[ind2-- - 1].
            // With three points that all write, result2 is filled at indexes 2, 1 and 0 in that
            // order, so it lists the right side from the last point back to the first.
            int ind1 = 0;
            int ind2 = oldCollect.Count;
            // Each array has one slot per route point. A point that matches none of the cases
            // below leaves its slot unwritten, and IsValid removes such slots at the end.
            GpsLocation[] result1 = new GpsLocation[oldCollect.Count];
            GpsLocation[] result2 = new GpsLocation[oldCollect.Count];


            // With at least two points, exactly one of three blocks runs for each index: the
            // first-point block, the interior block or the last-point block.
            for (int i = 0; i < collect.Length; i++)
            {
                // GpsLocation is built as (latitude, longitude), so every new point below gives
                // the y value first and the x value second.
                double x2 = collect[i].Long;
                double y2 = collect[i].Lat;


                // The first point has no incoming segment, so its side points come straight from
                // the quadrant of the step to the next point. In every case here result1 gets the
                // point left of travel and result2 the point on the right. Heading north-east from
                // (lat 1, long 1) with diameter 0.1 gives left (1.1, 0.8) and right (0.9, 1.2).
                if (i == 0)
                {
                    
                    double x3 = collect[i + 1].Long;
                    double y3 = collect[i + 1].Lat;
                        // If the first two points are equal, both differences are zero, no case
                        // matches, and the first point adds nothing to either side.
                        if (x3 - x2 > 0 && y3 - y2 > 0)
                        {
                            result1[ind1++] = new GpsLocation(y2 + diameter, x2 - diameter * 2); // left part
                            result2[ind2-- - 1] = new GpsLocation(y2 - diameter, x2 + diameter * 2);
                         
                        }
                        else if (x3 - x2 < 0 && y3 - y2 < 0)
                        {
                            result1[ind1++] = new GpsLocation(y2 - diameter, x2 + diameter * 2);
                            result2[ind2-- - 1] = new GpsLocation(y2 + diameter, x2 - diameter * 2);
                        }
                        else if (x3 - x2 < 0 && y3 - y2 > 0)
                        {
                            result1[ind1++] = new GpsLocation(y2 - diameter, x2 - diameter * 2);
                            result2[ind2-- - 1] = new GpsLocation(y2 + diameter, x2 + diameter * 2);
                          

                        }
                        else if (x3 - x2 > 0 && y3 - y2 < 0)
                        {
                            result1[ind1++] = new GpsLocation(y2 + diameter, x2 + diameter * 2);
                            result2[ind2-- - 1] = new GpsLocation(y2 - diameter, x2 - diameter * 2);
                        }
                        else if (x3 - x2 == 0 && y3 - y2 > 0)
                        {
                            result1[ind1++] = new GpsLocation(y2, x2 - diameter * 2);
                            result2[ind2-- - 1] = new GpsLocation(y2, x2 + diameter * 2);
                        }
                        else if (x3 - x2 == 0 && y3 - y2 < 0)
                        {
                            result1[ind1++] = new GpsLocation(y2, x2 + diameter * 2);
                            result2[ind2-- - 1] = new GpsLocation(y2, x2 - diameter * 2);
                        }
                        else if (x3 - x2 < 0 && y3 - y2 == 0)
                        {
                            result1[ind1++] = new GpsLocation(y2 - diameter, x2);
                            result2[ind2-- - 1] = new GpsLocation(y2 + diameter, x2);
                        }
                        else if (x3 - x2 > 0 && y3 - y2 == 0)
                        {
                            result1[ind1++] = new GpsLocation(y2 + diameter, x2);
                            result2[ind2-- - 1] = new GpsLocation(y2 - diameter, x2);
                        }
                }
                // For an interior point, k1 is the slope of the incoming segment and k2 the slope
                // of the outgoing one. For each side, a line of that slope is drawn through the
                // current point shifted to that side of its segment, and the side point is where
                // the two shifted lines meet. The branches differ only in which diagonal shift
                // each segment uses and in the helper that finds the meeting point:
                // GetIntersectionNorm for two sloped lines, GetIntersectionHor when one segment is
                // horizontal, and GetIntersectionVer when the incoming segment is vertical.
                if (i > 0 && i + 1 != collect.Length)
                {
                    double x1 = collect[i - 1].Long;
                    double y1 = collect[i - 1].Lat;
                    x2 = collect[i].Long;
                    y2 = collect[i].Lat;
                    double x3 = collect[i + 1].Long;
                    double y3 = collect[i + 1].Lat;


                    // With equal x, GetKIndex divides by zero and returns an infinity, which would
                    // also pass k1 > 0 or k1 < 0; that is why those branches exclude infinity
                    // explicitly. Two equal points give NaN, which matches no k1 branch, so such a
                    // point adds nothing to either side.
                    double k1 = GetKIndex(x1, y1, x2, y2);
                    double k2 = GetKIndex(x2, y2, x3, y3);

                    // A positive finite k1 means the incoming segment runs north-east or
                    // south-west. Each b is an intercept, b = y − k·x, for the line of slope k
                    // through a shifted point. For example, y2 + diameter − k1·(x2 − diameter·2)
                    // is the line of slope k1 through (x2 − 2·diameter, y2 + diameter).
                    if (k1 > 0 && !double.IsInfinity(k1))
                    {
                      
                        // A positive k2 means the outgoing segment runs north-east or south-west.
                        if (k2 > 0)
                        {
                            
                            if (x3 - x2 > 0 && y3 - y2 > 0)
                            {
                                // A south-west step followed by a north-east step is a reversal.
                                // Here the left line of the incoming segment is shifted south-east
                                // to (x2 + 2·diameter, y2 − diameter), and the left line of the
                                // outgoing segment is shifted north-west. The two lines pass
                                // through different points, so their intersection is needed.
                                if (x2 - x1 < 0 && y2 - y1 < 0)
                                {
                                    double b1 = y2 - diameter - k1 * (x2 + diameter * 2);
                                    double b2 = y2 + diameter - k2 * (x2 - diameter * 2);

                                    result1[ind1++] = GetIntersectionNorm(k1, b1, k2, b2);

                                    // On the right side the shifts swap: north-west for the
                                    // south-west incoming segment and south-east for the
                                    // north-east outgoing segment.
                                    b1 = y2 + diameter - k1 * (x2 - diameter*2);
                                b2 = y2 - diameter - k2 * (x2 + diameter *2);
                                result2[ind2-- -1] = GetIntersectionNorm(k1, b1, k2, b2);
                                }

                                else
                                {
                                    // Both segments run north-east, so both left lines pass
                                    // through the same shifted point (x2 − 2·diameter, y2 +
                                    // diameter), and their intersection is that point. Example:
                                    // route (0,0)→(1,1)→(3,2) with diameter 0.1 gives k1 = 1, k2 =
                                    // 0.5, b1 = 0.3 and b2 = 0.7, so x = 0.4 / 0.5 = 0.8 and y =
                                    // 1.1.
                                    double b1 = y2 + diameter - k1 * (x2 - diameter * 2);
                                
                                    double b2 = y2 + diameter - k2 * (x2 - diameter * 2);
                                    // When k1 equals k2 the two lines coincide and
                                    // GetIntersectionNorm would divide by zero, so the ternary
                                    // returns the shifted point directly.
                                    result1[ind1++] = k1 == k2 ? new GpsLocation(y2 + diameter, x2 - diameter * 2) : GetIntersectionNorm(k1, b1, k2, b2);

                            
                                    // The right side uses the opposite shift (x2 + 2·diameter, y2
                                    // − diameter), which gives (lat 0.9, long 1.2) in the example
                                    // above.
                                    b1 = y2 - (diameter) - k1 * (x2 + (diameter * 2));
                                    b2 = y2  - (diameter) - k2 * (x2  + (diameter*2));


                                    result2[ind2-- - 1] = k1 == k2 ? new GpsLocation(y2 - diameter, x2 + diameter * 2) : GetIntersectionNorm(k1, b1, k2, b2);



                                    
                                }
                                 
                            }
                            else if (x3 - x2 < 0 && y3 - y2 < 0)
                            {

                                // Both segments run south-west, the mirror of the case above: both
                                // left lines pass through (x2 + 2·diameter, y2 − diameter), and
                                // equal slopes return that point directly.
                                if (x2 - x1 < 0 && y2 - y1 < 0)
                                {
                                    double b1 = y2 - diameter - k1 * (x2 + diameter * 2);
                                    double b2 = y2 - diameter - k2 * (x2 + diameter * 2);
                                    result1[ind1++] = k1 == k2 ? new GpsLocation(y2 - diameter, x2 + diameter * 2) : GetIntersectionNorm(k1, b1, k2, b2);

                                    b1 = y2 + diameter - k1 * (x2 - diameter * 2);
                                    b2 = y2 + diameter - k2 * (x2 - diameter * 2);
                                    result2[ind2-- -1] = k1 == k2 ? new GpsLocation(y2 + diameter, x2 - diameter * 2) : GetIntersectionNorm(k1, b1, k2, b2);
                                }

                                else
                                {
                                    // A north-east step followed by a south-west step is a
                                    // reversal. The two left lines go through opposite diagonal
                                    // shifts of the point, so the result is a true intersection of
                                    // two different lines.
                                    double b1 = y2 + diameter - k1 * (x2 - diameter * 2);
                                    double b2 = y2 - diameter - k2 * (x2 + diameter * 2);
                                    result1[ind1++] = GetIntersectionNorm(k1, b1, k2, b2);


                                    b1 = y2 - (diameter) - k1 * (x2 + (diameter * 2));
                                    b2 = y2 + (diameter) - k2 * (x2 - (diameter * 2));


                                    result2[ind2-- - 1] = GetIntersectionNorm(k1, b1, k2, b2);




                                }
                             
                            }

                        }

                        else if (k2 < 0)
                        {
                            // The outgoing segment runs north-west, so its left line is shifted
                            // south-west to (x2 − 2·diameter, y2 − diameter) and its right line
                            // north-east.
                            if (x3 - x2 < 0 && y3 - y2 > 0)
                            {
                                if (x2 - x1 < 0 && y2 - y1 < 0)
                                {
                                    // A south-west incoming segment has its left line shifted
                                    // south-east, while the north-west outgoing segment has its
                                    // left line shifted south-west.
                                    double b1 = y2 - diameter - k1 * (x2 + diameter * 2);
                                    double b2 = y2 - diameter - k2 * (x2 - diameter * 2);
                                    result1[ind1++] = GetIntersectionNorm(k1, b1, k2, b2);

                                    b1 = y2 + diameter - k1 * (x2 - diameter * 2);
                                    b2 = y2 + diameter - k2 * (x2 + diameter * 2);
                                    result2[ind2-- - 1] = GetIntersectionNorm(k1, b1, k2, b2);
                                }
                                else
                                {
                                    // Example: route (0,0)→(1,1)→(0,2) with diameter 0.1 gives k1
                                    // = 1 and k2 = −1. The left lines y = x + 0.3 and y = −x + 1.7
                                    // meet at (long 0.7, lat 1.0). The right lines y = x − 0.3 and
                                    // y = −x + 2.3 meet at (long 1.3, lat 1.0). So on this left
                                    // turn the left point lies inside the turn and the right point
                                    // outside it.
                                    double b1 = y2 + diameter - k1 * (x2 - diameter * 2);
                                    double b2 = y2 - diameter - k2 * (x2 - diameter * 2);
                                    result1[ind1++] = GetIntersectionNorm(k1, b1, k2, b2);


                                    b1 = y2 - (diameter) - k1 * (x2 + (diameter * 2));
                                    b2 = y2 + (diameter) - k2 * (x2 + (diameter * 2));


                                    result2[ind2-- - 1] = GetIntersectionNorm(k1, b1, k2, b2);
                                }

                            }

                            else if (x3 - x2 > 0 && y3 - y2 < 0)
                            {

                                // The outgoing segment runs south-east, so its left line is
                                // shifted north-east to (x2 + 2·diameter, y2 + diameter) and its
                                // right line south-west.
                                if (x2 - x1 < 0 && y2 - y1 < 0)
                                {
                                    double b1 = y2 - diameter - k1 * (x2 + diameter * 2);
                                    double b2 = y2 + diameter - k2 * (x2 + diameter * 2);
                                    result1[ind1++] = GetIntersectionNorm(k1, b1, k2, b2);

                                    b1 = y2 + diameter - k1 * (x2 - diameter * 2);
                                    b2 = y2 - diameter - k2 * (x2 - diameter * 2);
                                    result2[ind2-- - 1] = GetIntersectionNorm(k1, b1, k2, b2);
                                }
                                else
                                {
                                    double b1 = y2 + diameter - k1 * (x2 - diameter * 2);
                                    double b2 = y2 + diameter - k2 * (x2 + diameter * 2);
                                    result1[ind1++] = GetIntersectionNorm(k1, b1, k2, b2);


                                    b1 = y2 - (diameter) - k1 * (x2 + (diameter * 2));
                                    b2 = y2 - (diameter) - k2 * (x2 - (diameter * 2));


                                    result2[ind2-- - 1] = GetIntersectionNorm(k1, b1, k2, b2);

                                }
                            }
                        }
                        else if (k2 == 0) //Y2==Y3
                        {
                          
                            // With k2 zero, the outgoing segment keeps its latitude, so its left
                            // line is the horizontal y2 + diameter when heading east and y2 −
                            // diameter when heading west. GetIntersectionHor finds where the
                            // incoming shifted line crosses that horizontal.
                            if (x3 - x2 > 0)
                            {
                                // Example: route (0,0)→(1,1)→(2,1) with diameter 0.1 gives b1 =
                                // 1.1 − 0.8 = 0.3, and y = 1.1 gives x = 0.8, the same north-west
                                // shifted point.
                                if (x2 - x1 > 0 && y2 - y1 > 0)
                                {
                                    double b1 = y2 + diameter - k1 * (x2 - diameter * 2);
                                    result1[ind1++] = GetIntersectionHor(y2 + diameter, k1, b1);
                                    b1 = y2 - diameter - k1 * (x2 + diameter * 2);
                                    result2[ind2-- - 1] = GetIntersectionHor(y2 - diameter, k1, b1);
                                }
                                else if (x2 - x1 < 0 && y2 - y1<0)
                                {
                                    double b1 = y2 - diameter - k1 * (x2 + diameter * 2);
                                    result1[ind1++] = GetIntersectionHor(y2 + diameter, k1, b1);

                                    b1 = y2 + diameter - k1 * (x2 - diameter * 2);
                                    result2[ind2-- - 1] = GetIntersectionHor(y2 - diameter, k1, b1);
                                }
                            }
                           

                            else
                            {
                                // When the route heads west after a north-east step, the left line
                                // is the horizontal y2 − diameter. With the numbers above, y = 0.9
                                // on y = x + 0.3 gives x = 0.6.
                                if (x2 - x1 > 0 && y2 - y1 > 0)
                                {
                                    double b1 = y2 + diameter - k1 * (x2 - diameter * 2);
                                    result1[ind1++] = GetIntersectionHor(y2 - diameter, k1, b1);
                                    b1 = y2 - diameter - k1 * (x2 + diameter * 2);
                                    result2[ind2-- - 1] = GetIntersectionHor(y2+diameter, k1, b1);
                                }

                                else if (x2 - x1 < 0 && y2 - y1 < 0)
                                {
                                    double b1 = y2 - diameter - k1 * (x2 + diameter * 2);
                                    result1[ind1++] = GetIntersectionHor(y2 - diameter, k1, b1);

                                    b1 = y2 + diameter - k1 * (x2 - diameter * 2);
                                    result2[ind2-- - 1] = GetIntersectionHor(y2 + diameter, k1, b1);
                                }
                                
                             }
                         }

                    }
                    else if (k1 < 0 && !double.IsInfinity(k1))
                    {
                        // A negative finite k1 means the incoming segment runs north-west or
                        // south-east. The same construction applies: the left line of a north-west
                        // segment is shifted south-west, and the left line of a south-east segment
                        // is shifted north-east.
                        if (k2 > 0)
                        {
                            if (x3 - x2 > 0 && y3 - y2 > 0)
                            {
                                
                                // A south-east step followed by a north-east step: the incoming
                                // left line goes through (x2 + 2·diameter, y2 + diameter) and the
                                // outgoing left line through (x2 − 2·diameter, y2 + diameter).
                                if (x2 - x1 > 0 && y2 - y1 < 0)
                                {
                                    double b1 = y2 + diameter - k1 * (x2 + diameter * 2);
                                    double b2 = y2 + diameter - k2 * (x2 - diameter * 2);
                                    result1[ind1++] = GetIntersectionNorm(k1, b1, k2, b2);

                                    b1 = y2 - diameter - k1 * (x2 - diameter * 2);
                                    b2 = y2 - diameter - k2 * (x2 + diameter * 2);
                                    result2[ind2-- - 1] = GetIntersectionNorm(k1, b1, k2, b2);
                                }

                                else
                                {
                                    // A north-west step followed by a north-east step: the
                                    // incoming left line goes through (x2 − 2·diameter, y2 −
                                    // diameter), which differs from the outgoing shift, so the
                                    // lines are intersected.
                                    double b1 = y2 - diameter - k1 * (x2 - diameter * 2);
                                    double b2 = y2 + diameter - k2 * (x2 - diameter * 2);
                                    result1[ind1++] = GetIntersectionNorm(k1, b1, k2, b2);


                                    b1 = y2 + diameter - k1 * (x2 + diameter * 2);
                                    b2 = y2 - diameter - k2 * (x2 + diameter * 2);


                                    result2[ind2-- - 1] = GetIntersectionNorm(k1, b1, k2, b2);
                                }
                            }
                            else if (x3 - x2 < 0 && y3 - y2 < 0)
                            {
                                if (x2 - x1 > 0 && y2 - y1 < 0)
                                {
                                    double b1 = y2 + diameter - k1 * (x2 + diameter * 2);
                                    double b2 = y2 - diameter - k2 * (x2 + diameter * 2);
                                    result1[ind1++] = GetIntersectionNorm(k1, b1, k2, b2);

                                    b1 = y2 - diameter - k1 * (x2 - diameter * 2);
                                    b2 = y2 + diameter - k2 * (x2 - diameter * 2);
                                    result2[ind2-- - 1] = GetIntersectionNorm(k1, b1, k2, b2);
                                }
                                else
                                {
                                    double b1 = y2 - diameter - k1 * (x2 - diameter * 2);
                                    double b2 = y2 - diameter - k2 * (x2 + diameter * 2);
                                    result1[ind1++] = GetIntersectionNorm(k1, b1, k2, b2);


                                    b1 = y2 + diameter - k1 * (x2 + diameter * 2);
                                    b2 = y2 + diameter - k2 * (x2 - diameter * 2);


                                    result2[ind2-- - 1] = GetIntersectionNorm(k1, b1, k2, b2);
                                }
                            }
                        }
                        else if (k2 < 0)
                        {
                            if (x3 - x2 < 0 && y3 - y2 > 0)
                            {


                                if (x2 - x1 > 0 && y2 - y1 < 0)
                                {
                                    double b1 = y2 + diameter - k1 * (x2 + diameter * 2);
                                    double b2 = y2 - diameter - k2 * (x2 - diameter * 2);
                                    result1[ind1++] = GetIntersectionNorm(k1, b1, k2, b2);

                                    b1 = y2 - diameter - k1 * (x2 - diameter * 2);
                                    b2 = y2 + diameter - k2 * (x2 + diameter * 2);
                                    result2[ind2-- - 1] = GetIntersectionNorm(k1, b1, k2, b2);
                                }
                                else
                                {
                                    // Both segments run north-west, so both left lines pass
                                    // through (x2 − 2·diameter, y2 − diameter), and the ternary
                                    // returns that point when the slopes are equal.
                                    double b1 = y2 - diameter - k1 * (x2 - diameter * 2);
                                    double b2 = y2 - diameter - k2 * (x2 - diameter * 2);
                                    result1[ind1++] = k1 == k2 ? new GpsLocation(y2 - diameter, x2 - diameter * 2) : GetIntersectionNorm(k1, b1, k2, b2);


                                    b1 = y2 + diameter - k1 * (x2 + diameter * 2);
                                    b2 = y2 + diameter - k2 * (x2 + diameter * 2);


                                    result2[ind2-- - 1] = k1 == k2 ? new GpsLocation(y2 + diameter, x2 + diameter * 2) : GetIntersectionNorm(k1, b1, k2, b2);
                                }
                            }
                            else if (x3 - x2 > 0 && y3 - y2 < 0)
                            {
                                if (x2 - x1 > 0 && y2 - y1 < 0)
                                {
                                    // Both segments run south-east, so both left lines pass
                                    // through (x2 + 2·diameter, y2 + diameter), and both right
                                    // lines pass through the opposite shift.
                                    double b1 = y2 + diameter - k1 * (x2 + diameter * 2);
                                    double b2 = y2 + diameter - k2 * (x2 + diameter * 2);
                                    result1[ind1++] = k1 == k2 ? new GpsLocation(y2 + diameter, x2 + diameter * 2) : GetIntersectionNorm(k1, b1, k2, b2);

                                    b1 = y2 - diameter - k1 * (x2 - diameter * 2);
                                    b2 = y2 - diameter - k2 * (x2 - diameter * 2);
                                    result2[ind2-- - 1] = k1 == k2 ? new GpsLocation(y2 - diameter, x2 - diameter * 2) : GetIntersectionNorm(k1, b1, k2, b2);
                                }
                                else
                                {
                                    double b1 = y2 - diameter - k1 * (x2 - diameter * 2);
                                    double b2 = y2 + diameter - k2 * (x2 + diameter * 2);
                                    result1[ind1++] = GetIntersectionNorm(k1, b1, k2, b2);


                                    b1 = y2 + diameter - k1 * (x2 + diameter * 2);
                                    b2 = y2 - diameter - k2 * (x2 - diameter * 2);


                                    result2[ind2-- - 1] = GetIntersectionNorm(k1, b1, k2, b2);
                                }
                            }
                        }
                        else if (k2 == 0)
                        {
                           
                            // An outgoing horizontal step after a north-west or south-east
                            // incoming segment: the same horizontal construction applies, using
                            // the north-west or south-east shift for the incoming line.
                            if (x3 - x2 > 0)
                            {
                                if (x2 - x1 > 0 && y2 - y1 < 0)
                                {
                                    double b1 = y2 + diameter - k1 * (x2 + diameter * 2);
                                    result1[ind1++] = GetIntersectionHor(y2 + diameter, k1, b1);

                                    b1 = y2 - diameter - k1 * (x2 - diameter * 2);
                                    result2[ind2-- - 1] = GetIntersectionHor(y2 - diameter, k1, b1);
                                }
                                else if(x2 - x1 < 0 && y2 - y1 > 0)
                                {
                                    double b1 = y2 - diameter - k1 * (x2 - diameter * 2);
                                    result1[ind1++] = GetIntersectionHor(y2 + diameter, k1, b1);

                                    b1 = y2 + diameter - k1 * (x2 + diameter * 2);
                                    result2[ind2-- - 1] = GetIntersectionHor(y2 - diameter, k1, b1);
                                }
                            }

                            else
                            {
                                if (x2 - x1 > 0 && y2 - y1 < 0)
                                {
                                    double b1 = y2 + diameter - k1 * (x2 + diameter * 2);
                                    result1[ind1++] = GetIntersectionHor(y2 - diameter, k1, b1);

                                    b1 = y2 - diameter - k1 * (x2 - diameter * 2);
                                    result2[ind2-- - 1] = GetIntersectionHor(y2 + diameter, k1, b1);
                                }
                                

                                else if(x2 - x1 < 0 && y2 - y1 > 0)
                                {
                                    double b1 = y2 - diameter - k1 * (x2 - diameter * 2);
                                    result1[ind1++] = GetIntersectionHor(y2 - diameter, k1, b1);

                                    b1 = y2 + diameter - k1 * (x2 + diameter * 2);
                                    result2[ind2-- - 1] = GetIntersectionHor(y2 + diameter, k1, b1);
                                }
                              }
                          }
                    }
                    else if (k1==0 && !double.IsInfinity(k1))
                    {
                        // With k1 zero, the incoming segment is horizontal. Its left line is y2 +
                        // diameter when heading east and y2 − diameter otherwise. The outgoing
                        // shifted line is then intersected with it through GetIntersectionHor,
                        // using k2 and b2. A zero slope needs x1 ≠ x2, so the else branch below
                        // means heading west.
                        if (x2-x1 > 0)
                        {
                            if (k2 > 0 && !double.IsInfinity(k2))
                            {
                                if (x3 - x2 > 0 && y3 - y2 > 0)
                                {
                                    double b2 = y2 + diameter - k2 * (x2 - diameter * 2);
                                    result1[ind1++] = GetIntersectionHor(y2 + diameter, k2, b2);

                                    b2 = y2 - diameter - k2 * (x2 + diameter * 2);
                                    result2[ind2-- - 1] = GetIntersectionHor(y2 - diameter, k2, b2);
                                }
                                else if (x3 - x2 < 0 && y3 - y2 < 0)
                                {
                                    double b2 = y2 - diameter - k2 * (x2 + diameter * 2);
                                    result1[ind1++] = GetIntersectionHor(y2 + diameter, k2, b2);

                                    b2 = y2 + diameter - k2 * (x2 - diameter * 2);
                                    result2[ind2-- - 1] = GetIntersectionHor(y2 - diameter, k2, b2);
                                }

                            }
                            else if (k2 < 0 && !double.IsInfinity(k2))
                            {
                                if (x3 - x2 > 0 && y3 - y2 < 0)
                                {
                                    double b2 = y2 + diameter - k2 * (x2 + diameter * 2);
                                    result1[ind1++] = GetIntersectionHor(y2 + diameter, k2, b2);

                                    b2 = y2 - diameter - k2 * (x2 - diameter * 2);
                                    result2[ind2-- - 1] = GetIntersectionHor(y2 - diameter, k2, b2);
                                }
                                else if (x3 - x2 < 0 && y3 - y2 > 0)
                                {
                                    double b2 = y2 - diameter - k2 * (x2 - diameter * 2);
                                    result1[ind1++] = GetIntersectionHor(y2 + diameter, k2, b2);

                                    b2 = y2 + diameter - k2 * (x2 + diameter * 2);
                                    result2[ind2-- - 1] = GetIntersectionHor(y2 - diameter, k2, b2);
                                }

                            }
                            else if (k2 == 0 && !double.IsInfinity(k2))
                            {
                                // The route runs straight east through the point, so no
                                // intersection is needed: the sides lie directly north and south
                                // at diameter.
                                result1[ind1++] = new GpsLocation(y2 + diameter,x2);
                                result2[ind2-- - 1] = new GpsLocation(y2-diameter,x2);

                            }
                            else if (double.IsInfinity(k2))
                            {
                                // An eastward step followed by a vertical step: the side point is
                                // the corner where the horizontal y2 ± diameter meets the vertical
                                // x2 ± 2·diameter. Turning south puts the left point at the
                                // north-east corner; turning north puts it at the north-west
                                // corner.
                                if (y3 - y2 < 0)
                                {
                                    result1[ind1++] = new GpsLocation((y2 + diameter), x2 + (diameter * 2));
                                    result2[ind2-- - 1] = new GpsLocation((y2 - diameter), x2 - (diameter * 2));
                                }
                                else
                                {
                                    result1[ind1++] = new GpsLocation(y2 + diameter,x2 - diameter*2);
                                    result2[ind2-- - 1] = new GpsLocation(y2 - diameter,x2 + diameter*2);
                                }
                            }

                        }
                        else
                        {
                            // Heading west, the incoming left line is y2 − diameter and the right
                            // line is y2 + diameter.
                            if (k2 > 0 && !double.IsInfinity(k2))
                            {
                                if (x3 - x2 > 0 && y3 - y2 > 0)
                                {
                                    double b2 = y2 + diameter - k2 * (x2 - diameter * 2);
                                    result1[ind1++] = GetIntersectionHor(y2 - diameter, k2, b2);

                                    b2 = y2 - diameter - k2 * (x2 + diameter * 2);
                                    result2[ind2-- - 1] = GetIntersectionHor(y2 + diameter, k2, b2);
                                }
                                else if (x3 - x2 < 0 && y3 - y2 < 0)
                                {
                                    double b2 = y2 - diameter - k2 * (x2 + diameter * 2);
                                    result1[ind1++] = GetIntersectionHor(y2 - diameter, k2, b2);

                                    b2 = y2 + diameter - k2 * (x2 - diameter * 2);
                                    result2[ind2-- - 1] = GetIntersectionHor(y2 + diameter, k2, b2);
                                }

                            }
                            else if (k2 < 0 && !double.IsInfinity(k2))
                            {
                                if (x3 - x2 < 0 && y3 - y2 > 0)
                                {
                                    double b2 = y2 - diameter - k2 * (x2 - diameter * 2);
                                    result1[ind1++] = GetIntersectionHor(y2 - diameter, k2, b2);

                                    b2 = y2 + diameter - k2 * (x2 + diameter * 2);
                                    result2[ind2-- - 1] = GetIntersectionHor(y2 + diameter, k2, b2);
                                }
                                else if (x3 - x2 > 0 && y3 - y2 < 0)
                                {
                                    double b2 = y2 + diameter - k2 * (x2 + diameter * 2);
                                    result1[ind1++] = GetIntersectionHor(y2 - diameter, k2, b2);

                                    b2 = y2 - diameter - k2 * (x2 - diameter * 2);
                                    result2[ind2-- - 1] = GetIntersectionHor(y2 + diameter, k2, b2);
                                }
                            } 
                            else if (k2 == 0 && !double.IsInfinity(k2))
                            {
                                // The route runs straight west through the point, so the left side
                                // is directly south and the right side directly north.
                                result1[ind1++] = new GpsLocation(y2 - diameter, x2);
                                result2[ind2-- - 1] = new GpsLocation(y2 + diameter, x2);

                            }
                        }

                    }
                    else if (double.IsInfinity(k1)) //∞
                    {

                        // With k1 infinite, the incoming segment is vertical. Heading south, its
                        // left line is x = x2 + 2·diameter; heading north, it is x = x2 −
                        // 2·diameter. GetIntersectionVer evaluates the outgoing shifted line at
                        // that x. For a vertical outgoing step x3 − x2 is zero, so the sign tests
                        // inside k2 > 0 and k2 < 0 fail and only the IsInfinity block writes.
                        if (y2 - y1 < 0)
                        {
                            
                                
                                if (k2 > 0)
                                {
                                    if (x3 - x2 < 0 && y3 - y2 < 0)
                                    {
                                      
                                            // A southward step followed by a south-west step: the
                                            // outgoing left line passes through (x2 + 2·diameter,
                                            // y2 − diameter), so at x = x2 + 2·diameter it gives
                                            // y2 − diameter, which is that shifted corner.
                                            double b2 = y2 - diameter - k2 * (x2 + diameter * 2);
                                            result1[ind1++] = GetIntersectionVer(x2 + diameter * 2, k2, b2);


                                            b2 = y2 + diameter - k2 * (x2 - diameter * 2);
                                            result2[ind2-- - 1] = GetIntersectionVer(x2 - diameter * 2, k2, b2);
                                    }

                                    else if (x3 - x2 > 0 && y3 - y2 > 0)
                                    {

                                        double b2 = y2 + diameter - k2 * (x2 - diameter * 2);
                                        result1[ind1++] = GetIntersectionVer(x2 + diameter * 2, k2, b2);


                                        b2 = y2 - diameter - k2 * (x2 + diameter * 2);
                                        result2[ind2-- - 1] = GetIntersectionVer(x2 - diameter * 2, k2, b2);
                                    }

                                }

                                if (k2 < 0)
                                {
                                    if (x3 - x2 > 0 && y3 - y2 < 0)
                                    {
                                       
                                            double b2 = y2 + diameter - k2 * (x2 + diameter * 2);
                                            result1[ind1++] = GetIntersectionVer(x2 + diameter * 2, k2, b2);



                                            b2 = y2 - diameter - k2 * (x2 - diameter * 2);
                                            result2[ind2-- - 1] = GetIntersectionVer(x2 - diameter * 2, k2, b2);
                                    }
                                    else if (x3 - x2 < 0 && y3 - y2 > 0)
                                    {
                                      
                                            // A southward step followed by a north-west step: the
                                            // outgoing left line goes through (x2 − 2·diameter, y2
                                            // − diameter), so at x = x2 + 2·diameter its y is y2 −
                                            // diameter + 4·diameter·k2.
                                            double b2 = y2 - diameter - k2 * (x2 - diameter * 2);
                                            result1[ind1++] = GetIntersectionVer(x2 + diameter * 2, k2, b2);


                                            b2 = y2 + diameter - k2 * (x2 + diameter * 2);
                                            result2[ind2-- - 1] = GetIntersectionVer(x2 - diameter * 2, k2, b2);
                                    }
                                }

                                // The route runs straight north or south through the point, so the
                                // sides lie due east and west at 2·diameter, with no latitude
                                // shift.
                                if (double.IsInfinity(k2))
                                {
                                    if (y3 - y2 < 0)
                                    {
                                        result1[ind1++] = new GpsLocation(y2, x2 + diameter * 2);
                                        result2[ind2-- - 1] = new GpsLocation(y2, x2 - diameter * 2);
                                    }
                                    else
                                    {
                                        result1[ind1++] = new GpsLocation(y2, x2 - diameter * 2);
                                        result2[ind2-- - 1] = new GpsLocation(y2, x2 + diameter * 2);
                                    }
                                }




                            
                          
                        }
                        else
                          if (y2 - y1 > 0)
                        {
                                // Heading north is the mirror of the southward block: the left
                                // line is x = x2 − 2·diameter and the right line is x = x2 +
                                // 2·diameter.
                                if (k2 > 0)
                                {
                                    if (x3 - x2 < 0 && y3 - y2 < 0)
                                    {
                                       
                                            double b2 = y2 - diameter - k2 * (x2 + diameter * 2);
                                            result1[ind1++] = GetIntersectionVer(x2 - diameter * 2, k2, b2);


                                            b2 = y2 + diameter - k2 * (x2 - diameter * 2);
                                            result2[ind2-- - 1] = GetIntersectionVer(x2 + diameter * 2, k2, b2);
                                    }

                                    else if (x3 - x2 > 0 && y3 - y2 > 0)
                                    {
                                            

                                            double b2 = y2 + diameter - k2 * (x2 - diameter * 2);
                                            result1[ind1++] = GetIntersectionVer(x2 - diameter * 2, k2, b2);


                                            b2 = y2 - diameter - k2 * (x2 + diameter * 2);
                                            result2[ind2-- - 1] = GetIntersectionVer(x2 + diameter * 2, k2, b2);
                                    }

                                }

                                if (k2 < 0)
                                {
                                    if (x3 - x2 > 0 && y3 - y2 < 0)
                                    {
                                           
                                            double b2 = y2 + diameter - k2 * (x2 + diameter * 2);
                                            result1[ind1++] = GetIntersectionVer(x2 - diameter * 2, k2, b2);


                                            b2 = y2 - diameter - k2 * (x2 - diameter * 2);
                                            result2[ind2-- - 1] = GetIntersectionVer(x2 + diameter * 2, k2, b2);
                                    }
                                    else if (x3 - x2 < 0 && y3 - y2 > 0)
                                    {
                                           
                                            double b2 = y2 - diameter - k2 * (x2 - diameter * 2);
                                            result1[ind1++] = GetIntersectionVer(x2 - diameter * 2, k2, b2);


                                            b2 = y2 + diameter - k2 * (x2 + diameter * 2);
                                            result2[ind2-- - 1] = GetIntersectionVer(x2 + diameter * 2, k2, b2);
                                    }
                                }

                                // Two vertical segments in a row place the side points due west
                                // and east, and which one is left follows the direction of the
                                // outgoing step.
                                if (double.IsInfinity(k2))
                                {
                                    if (y3 - y2 < 0)
                                    {
                                        result1[ind1++] = new GpsLocation(y2, x2 + diameter * 2);
                                        result2[ind2-- - 1] = new GpsLocation(y2, x2 - diameter * 2);
                                    }
                                    else
                                    {
                                        result1[ind1++] = new GpsLocation(y2, x2 - diameter * 2);
                                        result2[ind2-- - 1] = new GpsLocation(y2, x2 + diameter * 2);
                                    }
                                }
                               
                            
                             
                        }
                        
                    }  
                }

                // The last point has no outgoing segment, so its side points come from the
                // quadrant of the step from the previous point, mirroring the first-point cases.
                // This is the last write into result2, at the lowest index reached, so after
                // joining, this point's right point directly follows its left point.
                if (i + 1 == collect.Length)
                {

                    double x1 = collect[i - 1].Long;
                    double y1 = collect[i - 1].Lat;
                    x2 = collect[i].Long;
                    y2 = collect[i].Lat;

                    if (x2 - x1 > 0 && y2 - y1 > 0)
                    {
                        result1[ind1++] = new GpsLocation(y2 + diameter, x2 - diameter * 2); // left part
                        result2[ind2-- - 1] = new GpsLocation(y2 - diameter, x2 + diameter * 2);

                    }
                    else if (x2 - x1 < 0 && y2 - y1 < 0)
                    {
                        result1[ind1++] = new GpsLocation(y2 - diameter, x2 + diameter * 2);
                        result2[ind2-- - 1] = new GpsLocation(y2 + diameter, x2 - diameter * 2);
                    }
                    else if (x2 - x1 < 0 && y2 - y1 > 0)
                    {
                        result1[ind1++] = new GpsLocation(y2 - diameter, x2 - diameter * 2);
                        result2[ind2-- - 1] = new GpsLocation(y2 + diameter, x2 + diameter * 2);
                    }
                    else if (x2 - x1 > 0 && y2 - y1 < 0)
                    {
                        result1[ind1++] = new GpsLocation(y2 + diameter, x2 + diameter * 2);
                        result2[ind2-- - 1] = new GpsLocation(y2 - diameter, x2 - diameter * 2);
                    }
                    else if (x2 - x1 == 0 && y2 - y1 > 0)
                    {
                        result1[ind1++] = new GpsLocation(y2, x2 - diameter * 2);
                        result2[ind2-- - 1] = new GpsLocation(y2, x2 + diameter * 2);
                    }
                    else if (x2 - x1 == 0 && y2 - y1 < 0)
                    {
                        result1[ind1++] = new GpsLocation(y2 + diameter, x2 + diameter * 2);
                        result2[ind2-- - 1] = new GpsLocation(y2 + diameter, x2 - diameter * 2);
                    }
                    else if (x2 - x1 < 0 && y2 - y1 == 0)
                    {
                        result1[ind1++] = new GpsLocation(y2 - diameter, x2);
                        result2[ind2-- - 1] = new GpsLocation(y2 + diameter, x2);
                    }
                    else if (x2 - x1 > 0 && y2 - y1 == 0)
                    {
                        result1[ind1++] = new GpsLocation(y2 + diameter, x2);
                        result2[ind2-- - 1] = new GpsLocation(y2 - diameter, x2);
                    }
                }
            }

            
            // Keeps only written slots. IsValid treats any location at latitude 0 and longitude 0
            // as empty, so a real side point exactly there would also be dropped.
            GpsLocation[] result11 = result1.Where(IsValid).ToArray();
            GpsLocation[] result22 = result2.Where(IsValid).ToArray();

            // Sized to the number of kept left-side points plus the number of kept right-side
            // points.
            GpsLocation[] result = new GpsLocation[result11.Count() + result22.Count()];

            // The left side comes first in route order, then the right side. Because result2 was
            // filled from the back, the right side runs from the last route point to the first,
            // and the array does not repeat its first point at the end.
            result1.Where(IsValid).ToArray().CopyTo(result, 0);
            result2.Where(IsValid).ToArray().CopyTo(result, result11.Count());

            return result;

        }
        /// <summary>
        /// A location counts as written when either of its coordinates is nonzero.
        /// </summary>
        private static bool IsValid(GpsLocation loc)
        {
            return loc.Lat != 0 || loc.Long != 0;
        }
        /// <summary>
        /// Slope dy/dx of the line through two points. Argument order does not change the result,
        /// because both differences flip sign together. Example: (0,0) and (2,1) give (0−1)/(0−2) =
        /// 0.5. With equal x the denominator is positive zero, so the slope is positive infinity
        /// when y1 &gt; y2 and negative infinity when y1 &lt; y2; equal points give NaN.
        /// </summary>
        static double GetKIndex(double x1, double y1, double x2, double y2)
        {
            return (y1 - y2) / (x1 - x2);
        }
        /// <summary>
        /// Meeting point of y = k1·x + b1 and y = k2·x + b2, found by setting them equal, which
        /// gives x = (b2 − b1)/(k1 − k2). Example: k1 = 1, b1 = 0, k2 = −1 and b2 = 2 give x = 1
        /// and y = 1. Equal slopes give a zero denominator, so parallel lines yield an infinite or
        /// NaN coordinate rather than an exception.
        /// </summary>
        private static GpsLocation GetIntersectionNorm(double k1, double b1, double k2, double b2)
        {
            double x = (b2 - b1) / (k1 - k2);
            double y = k1 * x + b1;
            return new GpsLocation(y, x, 0, null);
        }
        private static GpsLocation GetIntersectionHor(double y, double k2, double b2)//finds if (y2-y3 y1-y2==0) x
        {
            // Solves y = k2·x + b2 for x at the given latitude, so a zero k2 gives an infinite or
            // NaN longitude. Example: y = 1.1, k2 = 1 and b2 = 0.3 give x = 0.8.
            double x = (y - b2) / k2;
            return new GpsLocation(y, x, 0, null);
        }
        /// <summary>
        /// Evaluates y = k2·x + b2 at the given longitude, which works for any finite k2. Example:
        /// x = 1.2, k2 = 1 and b2 = −0.3 give y = 0.9. It builds the result with the two-argument
        /// GpsLocation constructor, while the other two helpers use the four-argument one.
        /// </summary>
        private static GpsLocation GetIntersectionVer(double x, double k2, double b2)//finds if (y2-y3 y1-y2==+-∞) y
        {
            double y = k2 * x + b2;
            return new GpsLocation(y,x);
        }
       
    }
}
