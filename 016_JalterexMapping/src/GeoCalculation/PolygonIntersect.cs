/*
 * Computes the area that two closed polygons of longitude/latitude points share. Inter scales both
 * polygons onto one integer grid spanning their joint bounding box. It then lets Cross add
 * partial-edge terms for every pair of edges that properly cross. Next, Inness adds each polygon's
 * edges weighted by how many times the other polygon winds around them. All terms go through
 * CntRib into ssss, and the sum is divided by the squared scale to get back to degree units.
 */
using System;
using System.Linq;
using Jalterex.Gps;

namespace Jalterex.Mapping.GeoCalculation
{
    public class PolygonIntersect
    {
        /// <summary>
        /// Grid width per axis; after subtracting mid, coordinates run from about -250000000 to
        /// 250000000, so they fit an int and the product of two of them fits a long.
        /// </summary>
        private const double gamut = 500000000;
        private const double mid = gamut * 0.5f;

        /// <summary>
        /// Running sum of trapezoid terms in grid units, shared by Cross, Inness and CntRib; the
        /// public methods zero it before Inter.
        /// </summary>
        private long ssss;
        private double sclx;

        private double scly;

        public double IntersectionArea(IGpsLocation[] a, IGpsLocation[] b)
        {
            ssss = 0;

            return Inter(a, b);
        }

        /// <summary>
        /// Any nonzero area, however small, counts as intersecting.
        /// </summary>
        public bool IsAreasIntersecting(IGpsLocation[] a, IGpsLocation[] b)
        {
            ssss = 0;
            if (Inter(a, b) == 0)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Widens bbox to cover the first c points, with x as longitude and y as latitude.
        /// </summary>
        private static void Range(IGpsLocation[] points, int c, Box bbox)
        {
            while (c-- > 0)
            {
                bbox.min.x = Math.Min(bbox.min.x, points[c].Long);
                bbox.min.y = Math.Min(bbox.min.y, points[c].Lat);

                bbox.max.x = Math.Max(bbox.max.x, points[c].Long);
                bbox.max.y = Math.Max(bbox.max.y, points[c].Lat);
            }
        }

        /// <summary>
        /// Twice the signed area of triangle a, p, q, i.e. the cross product (p - a) × (q - a)
        /// taken in long; it is positive when a→p→q turns counterclockwise.
        /// </summary>
        private static long Area(IPoint a, IPoint p, IPoint q)
        {
            return ((long)p.x) * ((long)q.y) - ((long)p.y) * ((long)q.x) +
                   ((long)a.x) * ((long)(p.y - q.y)) + ((long)a.y) * ((long)(q.x - p.x));
        }

        /// <summary>
        /// Open-interval overlap: ranges that only share an endpoint do not overlap.
        /// </summary>
        private static bool Ovl(Rng p, Rng q)
        {
            return p.mn < q.mx && q.mn < p.mx;
        }

        /// <summary>
        /// Adds w times the trapezoid term (t_x - f_x)(t_y + f_y)/2 of a directed edge; summed
        /// round a closed loop, these terms give the loop's signed area. Each term is truncated by
        /// integer division.
        /// </summary>
        private void CntRib(int f_x, int f_y, int t_x, int t_y, int w)
        {
            ssss += ((long)w) * ((long)(t_x - f_x)) * ((t_y + f_y)) / 2;
        }

        /// <summary>
        /// Needs sclx and scly already set; ix must hold cx + 1 slots.
        /// </summary>
        private Vertex[] Fit(IGpsLocation[] x, int cx, Vertex[] ix, int fudge, Box B)
        {
            int z = cx;
            while (z-- > 0)
            {
                ix[z] = new Vertex();
                ix[z].ip = new IPoint();

                // Box minimum maps to -mid and box maximum to +mid. Clearing the low three bits
                // and OR-ing in fudge (0 for a, 2 for b) keeps every coordinate of one polygon
                // different from every coordinate of the other, so the strict comparisons never
                // tie. Bit 0 of x follows the vertex index's parity.
                ix[z].ip.x = ((int)((x[z].Long - B.min.x) * sclx - mid) & ~7) | fudge | (z & 1);
                ix[z].ip.y = ((int)((x[z].Lat - B.min.y) * scly - mid) & ~7) | fudge;
            }
            ix[0].ip.y += (cx & 1);
            // Slot cx repeats vertex 0, so that edge z can read vertex z + 1 for every z below cx.
            ix[cx] = ix[0];
            z = cx;
            while (z-- > 0)
            {
                // Sorted x and y ranges of each edge let Ovl and Inness skip edges cheaply; In
                // starts at zero for Cross to adjust.
                ix[z].rx = ix[z].ip.x < ix[z + 1].ip.x
                               ? new Rng(ix[z].ip.x, ix[z + 1].ip.x)
                               : new Rng(ix[z + 1].ip.x, ix[z].ip.x);
                ix[z].ry = ix[z].ip.y < ix[z + 1].ip.y
                               ? new Rng(ix[z].ip.y, ix[z + 1].ip.y)
                               : new Rng(ix[z + 1].ip.y, ix[z].ip.y);
                ix[z].In = 0;
            }
            return ix;
        }

        private void Cross(Vertex a, Vertex b, Vertex c, Vertex d, double a1, double a2, double a3, double a4)
        {
            // a1..a4 are same-signed cross products proportional to each edge end's distance from
            // the other edge's line, so a12 is the fraction of a→b that lies before the crossing.
            // Example: a1 = 1, a2 = 3 gives 0.25.
            double a12 = a1 / (a1 + a2);
            double a34 = a3 / (a3 + a4);
            // Adds the part of a→b after the crossing and subtracts the part of c→d after it, by
            // walking that part backwards.
            CntRib((int)(a.ip.x + a12 * (b.ip.x - a.ip.x)), (int)(a.ip.y + a12 * (b.ip.y - a.ip.y)), b.ip.x, b.ip.y, 1);
            CntRib(d.ip.x, d.ip.y, (int)(c.ip.x + a34 * (d.ip.x - c.ip.x)), (int)(c.ip.y + a34 * (d.ip.y - c.ip.y)), 1);
            // Inness adds In to the winding after counting a whole edge, so edges after a count
            // one higher and edges after c one lower, matching the partial terms above.
            a.In += 1;
            c.In -= 1;
        }

        /// <summary>
        /// Finds the winding number of P's first vertex in Q by testing Q's edges whose x range
        /// strictly contains it, then counts each P edge with the current winding j, which In
        /// updates at crossings.
        /// </summary>
        private void Inness(Vertex[] P, int cP, Vertex[] Q, int cQ)
        {
            int j = 0, k = cQ;
            IPoint s = P[0].ip;
            while (k-- > 0)
            {
                if (Q[k].rx.mn < s.x && s.x < Q[k].rx.mx)
                {
                    bool below = 0 < (Area(s, Q[k].ip, Q[k + 1].ip));
                    j += (below != Q[k].ip.x < Q[k + 1].ip.x) ? 0 : (below ? -1 : + 1);
                }
            }
            for (int i = 0; i < cP; i++)
            {
                if (j != 0)
                {
                    CntRib(P[i].ip.x, P[i].ip.y, P[i + 1].ip.x, P[i + 1].ip.y, j);
                }
                j += P[i].In;

            }
        }

        /// <summary>
        /// Returns 0 when either polygon has fewer than three points.
        /// </summary>
        private double Inter(IGpsLocation[] a, IGpsLocation[] b)
        {
            int ca = a.Length;
            int cb = b.Length;
            var ca1 = new Vertex[ca + 1];
            var cb1 = new Vertex[cb + 1];
            var box = new Box(new Point(double.MaxValue, double.MaxValue), new Point(double.MinValue, double.MinValue));
            if (ca < 3 || cb < 3)
            {
                return 0;
            }
            Range(a, ca, box);
            Range(b, cb, box);
            double wx = box.max.x - box.min.x;
            sclx = gamut / wx;
            double wy = box.max.y - box.min.y;
            scly = gamut / wy;
            double ss_gl = sclx * scly; // Square of scale.
            ca1 = Fit(a, ca, ca1, 0, box);
            cb1 = Fit(b, cb, cb1, 2, box);
            for (int i = 0; i < ca; i++)
            {
                for (int j = 0; j < cb; j++)
                {
                    if (Ovl(ca1[i].rx, cb1[j].rx) && Ovl(ca1[i].ry, cb1[j].ry))
                    {
                        // The two values share a sign only when a's edge ends lie on opposite
                        // sides of b's edge line, because one value is negated. The next test
                        // checks b's ends against a's edge line, so Cross runs only for edges that
                        // properly cross.
                        long cross_pa_ab_follow = -Area(ca1[i].ip, cb1[j].ip, cb1[j + 1].ip);
                        long cross_pa1_ab_follow = Area(ca1[i + 1].ip, cb1[j].ip, cb1[j + 1].ip);
                        bool ab_follows_a = cross_pa_ab_follow < 0;
                        if (ab_follows_a == (cross_pa1_ab_follow < 0))
                        {
                            long cross_ab_pa_follow = Area(cb1[j].ip, ca1[i].ip, ca1[i + 1].ip);
                            long cross_ab1_pa_follow = -Area(cb1[j + 1].ip, ca1[i].ip, ca1[i + 1].ip);
                            bool pa_follows_ab = (cross_ab_pa_follow < 0) == (cross_ab1_pa_follow < 0);
                            if (pa_follows_ab)
                            {
                                if (ab_follows_a)
                                {
                                    Cross(ca1[i], ca1[i + 1], cb1[j], cb1[j + 1], cross_pa_ab_follow, cross_pa1_ab_follow,
                                           cross_ab_pa_follow, cross_ab1_pa_follow);
                                }
                                else
                                {
                                    Cross(cb1[j], cb1[j + 1], ca1[i], ca1[i + 1], cross_ab_pa_follow, cross_ab1_pa_follow,
                                          cross_pa_ab_follow, cross_pa1_ab_follow);
                                }

                            }
                        }
                    }
                }
            }
            // Both orders are needed: a's edges inside b and b's edges inside a together bound the
            // overlap.
            Inness(ca1, ca, cb1, cb);

            Inness(cb1, cb, ca1, ca);
            // Converts grid units to longitude degrees times latitude degrees. Example: a 2° by 1°
            // box gives sclx = 2.5e8, scly = 5e8 and a divisor of 1.25e17.
            return ssss / ss_gl;
        }
    }
}
