using System;
using System.Data;
using System.Linq;
using ObjectSettings = Telleza.Common.ObjectSettings.Settings;
using Telleza.Common.ObjectSettings.EcoDriving;
using Telleza.Common.Track;
using Telleza.Common.Track.Filters;
using Xunit;

namespace Tests.TellezaCommon
{
    public class TrackTests
    {
        // Time-ordered fixes (minutes from the start, X); Y is 10 throughout. Returns the X values after the jump filter.
        private static double[] FilterJumps(params double[] minutesAndX)
        {
            var table = new DataTable();
            table.Columns.Add("X", typeof(double));
            table.Columns.Add("Y", typeof(double));
            table.Columns.Add("GpsTime", typeof(DateTime));
            table.Columns.Add("VectorSpeed", typeof(short));
            for (int i = 0; i < minutesAndX.Length; i += 2)
                table.Rows.Add(minutesAndX[i + 1], 10d, new DateTime(2024, 5, 1).AddMinutes(minutesAndX[i]), (short)0);
            new GpsJumpFilter().FilterGpsJumps(table);
            return table.AsEnumerable().Select(r => r.Field<double>("X")).ToArray();
        }

        [Fact]
        public void GpsJumpFilterKeepsAMoveAfterALongGapAndMendsAWrongFirstFix()
        {
            // Five hours without signal, then the vehicle is elsewhere: not a jump.
            Assert.Equal(new[] { 10d, 10.1, 30, 30.1 }, FilterJumps(0, 10, 10, 10.1, 300, 30, 310, 30.1));
            // The first fix is far from the three close ones after it: it takes the second's place.
            Assert.Equal(new[] { 10d, 10, 10.1, 10.2 }, FilterJumps(0, 50, 1, 10, 2, 10.1, 3, 10.2));
        }

        [Fact]
        public void ACompressedTrackPacketKeepsEachMessagesSatellites()
        {
            var packet = new TrackMessagePacket
            {
                Messages = new[] { 6, 9, 9 }.Select((satellites, i) => new TMessage { Id = i, Altitude = 100, X = 25 + i, VisibleSatelites = satellites }).ToArray()
            };
            packet.Compress();
            packet.Decompress();

            Assert.Equal(new[] { 6, 9, 9 }, packet.Messages.Select(x => x.VisibleSatelites).ToArray());
        }

        [Fact]
        public void AnEcoDrivingEntrysMaximumOfOneIsReadBack()
        {
            var settings = new ObjectSettings();
            settings.EcoDrivingEntries.Add(new EcoDrivingEntry { Name = "Idle", Max = 1 });

            Assert.Equal(1d, ObjectSettings.Parse(settings.ToXml()).EcoDrivingEntries.Single().Max);
        }
    }
}
