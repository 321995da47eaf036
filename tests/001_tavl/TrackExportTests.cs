using System;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using tavl.Filtering;
using tavl.KML;
using tavl.Mapping;
using tavl.UserControls;
using Xunit;

namespace Tests.Track
{
    public class TrackExportTests
    {
        // The track window's KML export (FrmTrack.ExportKml): the positioned rows of the track
        // table go to the KML track; a record without a position fix (speed 255) stays out.
        [Fact]
        public void KmlExportTakesThePositionedTrackRows()
        {
            var table = new DataTable("Track");
            table.Columns.Add("Number", typeof(string));
            table.Columns.Add("DateTime", typeof(DateTime));
            table.Columns.Add("Speed", typeof(int));
            table.Columns.Add("X", typeof(double));
            table.Columns.Add("Y", typeof(double));
            table.Columns.Add("Altitude", typeof(int));
            table.Rows.Add("CAR1", new DateTime(2024, 5, 1, 10, 0, 0), 40, 25.1, 54.1, 100);
            table.Rows.Add("CAR1", new DateTime(2024, 5, 1, 10, 1, 0), 255, 25.9, 54.9, 100);
            table.Rows.Add("CAR1", new DateTime(2024, 5, 1, 10, 2, 0), 50, 25.2, 54.2, 110);

            string path = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".kml");
            try
            {
                var writer = new KMLTrackWriter("CAR1", new DateTime(2024, 5, 1), new DateTime(2024, 5, 2));
                writer.AddObjectInfo(table.FilterForData().ToObjectInfoCollection());
                writer.WriteToFile(path);

                string kml = File.ReadAllText(path);
                Assert.Contains("25.1,54.1,100", kml);
                Assert.Contains("25.2,54.2,110", kml);
                Assert.DoesNotContain("25.9,54.9", kml);
            }
            finally
            {
                File.Delete(path);
            }
        }

        // The track drawn with a highlighted interval (FrmTrack's highlight ranges): a track that
        // starts before the first range still takes each range's colour where it lies inside it,
        // and its part after the last range, or a track given no ranges, keeps the track colour.
        [Fact]
        public void TrackStartingBeforeTheHighlightRangeIsHighlightedInsideIt()
        {
            var table = new DataTable("Track");
            table.Columns.Add("DateTime", typeof(DateTime));
            table.Columns.Add("X", typeof(double));
            table.Columns.Add("Y", typeof(double));
            table.Columns.Add("Altitude", typeof(int));
            foreach (var minute in new[] { 0, 1, 10, 11, 50, 51 })
                table.Rows.Add(new DateTime(2024, 5, 1, 10, minute, 0), 25.1, 54.1, 100);
            var ranges = new[]
            {
                new TrackHighlightColoringMapping.Range(new DateTime(2024, 5, 1, 10, 9, 0), new DateTime(2024, 5, 1, 10, 12, 0), Color.Red),
                new TrackHighlightColoringMapping.Range(new DateTime(2024, 5, 1, 10, 30, 0), new DateTime(2024, 5, 1, 10, 40, 0), Color.Green),
            };

            var segments = table.ToPolyline(ranges).LineSegmentCollection.ToArray();

            Assert.NotEqual(Color.Green, segments[0].Color);
            Assert.Equal(Color.Red, segments[2].Color);
            Assert.Equal(segments[0].Color, segments[4].Color);
            Assert.All(table.ToPolyline(new TrackHighlightColoringMapping.Range[0]).LineSegmentCollection, x => Assert.Equal(segments[0].Color, x.Color));
        }
    }
}
