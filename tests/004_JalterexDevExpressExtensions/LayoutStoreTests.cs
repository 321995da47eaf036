/*
 * Tests banded grid layouts two ways: a round trip through a file, and merging a stored layout
 * with a grid's current one. The first test saves through LayoutFileStore and reads through
 * LayoutFileReader, and both resolve paths through one LayoutFileNameService. The second test
 * merges in memory and touches no files.
 */
using System;
using System.IO;
using System.Linq;
using Jalterex.DevExpressExtensions.Layout;
using Jalterex.DevExpressExtensions.Layout.Reader;
using Jalterex.DevExpressExtensions.Layout.Services;
using Jalterex.DevExpressExtensions.Layout.Store;
using Xunit;

namespace Tests.DevExpressExtensions
{
    public class LayoutStoreTests
    {
        /// <summary>
        /// A minimal key whose Value becomes the file name, as the Track.layout check below shows.
        /// </summary>
        private class Key : ILayoutKey
        {
            public string Value { get; set; }
        }

        [Fact]
        public void ALayoutSavedToAFileIsReadBackUnderItsKey()
        {
            // A unique temporary folder with a sub folder under it, so the store has two missing
            // levels to create. The cleanup can then delete the unique parent and everything in
            // it.
            var root = Path.Combine(Path.GetTempPath(), "layouts-" + Guid.NewGuid().ToString("N"), "sub");
            var names = new LayoutFileNameService(root);
            var layout = new BandedGridViewLayout();
            var band = layout.GridBandLayout.AddItem("Object");
            band.GridBandColumnLayout.AddItem("Number", 58);
            // The optional last argument sets visibility, and the asserts below read it back as
            // false for this column and for the Hidden band.
            band.GridBandColumnLayout.AddItem("Altitude", 88, false);
            layout.GridBandLayout.AddItem("Hidden", false);
            try
            {
                // The store creates the missing folder.
                new LayoutFileStore<BandedGridViewLayout>(names).SaveLayout(layout, new Key { Value = "Track" });
                var reader = new LayoutFileReader<BandedGridViewLayout>(names);
                var read = reader.LoadLayout(new Key { Value = "Track" });

                Assert.True(File.Exists(Path.Combine(root, "Track.layout")));
                Assert.Equal(new[] { "Object", "Hidden" }, read.GridBandLayout.Select(x => x.Name));
                Assert.False(read.GridBandLayout[1].Visible);
                var columns = read.GridBandLayout[0].GridBandColumnLayout;
                Assert.Equal(new[] { "Number", "Altitude" }, columns.Select(x => x.FieldName));
                Assert.Equal(88, columns[1].Width);
                Assert.False(columns[1].Visible);
                // A key with no saved file gives null rather than throwing.
                Assert.Null(reader.LoadLayout(new Key { Value = "Other" }));
            }
            finally
            {
                // Deleting the parent of root removes the whole unique layouts folder, not just
                // sub.
                Directory.Delete(Path.GetDirectoryName(root), true);
            }
        }

        [Fact]
        public void TheStoredOrderWinsAndNewBandsAndColumnsAreFittedIn()
        {
            // The stored layout has Object visible with Speed before Number, and Driver hidden.
            var stored = new BandedGridViewLayout();
            var storedBand = stored.GridBandLayout.AddItem("Object");
            storedBand.GridBandColumnLayout.AddItem("Speed", 50);
            storedBand.GridBandColumnLayout.AddItem("Number", 60);
            stored.GridBandLayout.AddItem("Driver", false);

            // The grid lists Driver first, orders Number before Speed, and adds a column Course
            // and a band Tacho that the stored layout lacks.
            var grid = new BandedGridViewLayout();
            grid.GridBandLayout.AddItem("Driver");
            var gridBand = grid.GridBandLayout.AddItem("Object");
            gridBand.GridBandColumnLayout.AddItem("Number", 10);
            gridBand.GridBandColumnLayout.AddItem("Speed", 10);
            gridBand.GridBandColumnLayout.AddItem("Course", 10);
            grid.GridBandLayout.AddItem("Tacho");

            var merged = stored.MergeLayout(grid);

            // Visible bands first, hidden after; a band only the grid has comes after the known
            // visible ones.
            Assert.Equal(new[] { "Object", "Tacho", "Driver" }, merged.GridBandLayout.Select(x => x.Name));
            // A column added since the save follows the stored column it came after, and shows.
            var columns = merged.GridBandLayout[0].GridBandColumnLayout;
            Assert.Equal(new[] { "Speed", "Course", "Number" }, columns.Select(x => x.FieldName));
            // The width is the stored 50, not the grid's 10, so the stored sizes win as well as
            // the stored order.
            Assert.Equal(50, columns[0].Width);
            Assert.True(columns[1].Visible);
        }
    }
}
