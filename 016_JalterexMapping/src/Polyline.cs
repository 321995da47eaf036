/*
 * Keeps a drawable line in two forms at once: a list of points and a list of the segments between
 * them. Setting either form rebuilds both through SetLineSegmentCollection. Segments built from
 * points take the Color and Width current at that moment. GetLength sums the segments' lengths.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using Jalterex.Gps;

namespace Jalterex.Mapping {
    public sealed class Polyline {
        private readonly List<IGpsLocation> _points = new List<IGpsLocation>();

        private readonly List<LineSegment> _lineSegmentList = new List<LineSegment>();

        public Polyline() { }

        /// <summary>
        /// Color and Width are set before Points so that the segments built from the points carry
        /// them.
        /// </summary>
        public Polyline(ICollection<IGpsLocation> points, Color color, int width) {
            Color = color;
            Width = width;
            Points = points;
        }

        public Polyline(IEnumerable<LineSegment> lineSegmentCollection, Color color, int width) {
            Color = color;
            Width = width;
            SetLineSegmentCollection(lineSegmentCollection);
        }

        /// <summary>
        /// The getter returns the internal list, so editing it does not update
        /// LineSegmentCollection.
        /// </summary>
        public ICollection<IGpsLocation> Points {
            get { return _points; }
            set { SetPoints(value); }
        }

        /// <summary>
        /// Changing Color or Width later does not restyle segments already built.
        /// </summary>
        public Color Color { get; set; }

        public int Width { get; set; }

        public ICollection<LineSegment> LineSegmentCollection {
            get {
                return _lineSegmentList;
            }
            set {
                SetLineSegmentCollection(value);
            }
        }

        /// <summary>
        /// Points become each segment's start plus the last segment's end, which assumes the
        /// segments join end to start. Example: A→B, B→C gives A, B, C, and no segments give no
        /// points.
        /// </summary>
        private void SetLineSegmentCollection(IEnumerable<LineSegment> lineSegments) {
            _lineSegmentList.Clear();
            _lineSegmentList.AddRange(lineSegments);

            _points.Clear();
            for (int i = 0; i < _lineSegmentList.Count; i++) {
                IGpsLocation point = _lineSegmentList[i].LocationFrom;
                _points.Add(point);
                if (i == _lineSegmentList.Count - 1) {
                    point = _lineSegmentList[i].LocationTo;
                    _points.Add(point);
                }
            }
        }

        /// <summary>
        /// Copying to an array before the lists are cleared lets Points be assigned its own value.
        /// Fewer than two points build no segments, so one point in leaves Points empty.
        /// </summary>
        private void SetPoints(ICollection<IGpsLocation> points) {
            var lineSegments = new List<LineSegment>();
            var arrayPoints = new IGpsLocation[points.Count];
            points.CopyTo(arrayPoints, 0);
            for (int i = 1; i < arrayPoints.Length; i++) {
                var segment = new LineSegment(arrayPoints[i - 1], arrayPoints[i], Color, Width);
                lineSegments.Add(segment);
            }
            SetLineSegmentCollection(lineSegments);
        }

        public double GetLength() {
            return _lineSegmentList.Sum(lineSegment => lineSegment.GetLength());
        }
    }
}
