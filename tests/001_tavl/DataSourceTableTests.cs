/*
 * Tests how a typed table is built from source items and shown. Each column is configured once
 * through a callback, then filled from the items by its value selector. Cells are read back by
 * column name, or as display text through a typed formatter. The filled table is then attached to
 * a grid view before the grid is bound, so the grid columns take their visibility and text from
 * it.
 */
using System;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using tavl.Formatting;
using Xunit;

namespace Tests.ObjectList
{
    /// <summary>
    /// The table behind the object list: each column is configured once, filled from the source
    /// items by its value selector, and shown through its display formatter.
    /// </summary>
    public class DataSourceTableTests
    {
        /// <summary>
        /// Source row type; the columns read its fields through their selectors.
        /// </summary>
        public sealed class Item
        {
            public int Id;
            public string Name;
        }

        [Fact]
        public void FillTakesEachColumnValueFromItsSelector()
        {
            var table = new DataSourceTable<Item>("Objects");
            table.Column<int>("Id", c => c.Value(x => x.Id));
            // A constant rather than a selector, so every row gets "Client A".
            table.Column<string>("Client", c => c.Value("Client A"));
            // No value selector, so the cells hold DBNull.
            table.Column<string>("Comment", c => c.Hidden());

            table.Fill(new[] { new Item { Id = 7, Name = "A" }, new Item { Id = 9 } });

            Assert.Equal(2, table.Rows.Count);
            // Rows keep the order of the items, so Rows[1] is the second item, with Id 9.
            Assert.Equal(9, table.Rows[1]["Id"]);
            Assert.Equal("Client A", table.Rows[0]["Client"]);
            Assert.Equal(DBNull.Value, table.Rows[0]["Comment"]);
        }

        [Fact]
        public void DisplayTextUsesTheTypedFormatterAndShowsBlankAsDash()
        {
            var table = new DataSourceTable<Item>();
            // The formatter receives the row and the typed value: 255 becomes "n/a", while 40
            // becomes "40 km/h".
            var speed = table.Column<int>("Speed", c => c.Value(x => x.Id)
                                                         .Display<int>((row, v) => v == 255 ? "n/a" : v + " km/h"));
            var name = table.Column<string>("Name", c => c.Value(x => x.Name));

            // A name of only whitespace counts as blank and is shown as "-".
            table.Fill(new[] { new Item { Id = 255, Name = " " }, new Item { Id = 40, Name = "A" } });

            Assert.Equal("n/a", table.GetDisplayText(speed, table.Rows[0]));
            Assert.Equal("40 km/h", table.GetDisplayText(speed, table.Rows[1]));
            Assert.Equal("-", table.GetDisplayText(name, table.Rows[0]));
            Assert.Equal("A", table.GetDisplayText(name, table.Rows[1]));
        }

        [Fact]
        public void TheGridShowsTheColumnsThatHoldDataThroughTheirDisplayTexts()
        {
            var table = new DataSourceTable<Item>("Objects");
            table.Column<int>("Id", c => c.Value(x => x.Id).Display<int>((row, v) => "#" + v));
            table.Column<string>("Comment", c => c.Value(x => x.Name));
            table.Fill(new[] { new Item { Id = 7 } });

            using (var grid = new GridControl())
            {
                var view = new GridView();
                grid.MainView = view;
                DataSourceTable.SetDataSourceView(view, table);
                grid.DataSource = new tavl.SafeBindingSource(table, "");

                // A column with no value in any row stays hidden, yet can be shown by the user.
                Assert.True(view.Columns.ColumnByFieldName("Id").Visible);
                // The only item has a null Name, so no row holds a value and the column starts
                // hidden.
                Assert.False(view.Columns.ColumnByFieldName("Comment").Visible);
                Assert.Equal("#7", view.GetRowCellDisplayText(0, "Id"));
            }
        }

        [Fact]
        public void ADataSourceValueInLitresIsShownInGallonsWithTheirName()
        {
            var converter = new global::Jalterex.Globalization.DisplayUnitsConverter(global::Jalterex.Globalization.MeasurementSystem.Imperial);
            var fuel = new tavl.Formatting.Common.DataSource(1, 11, 1, "Fuel", "l", "0.0", 0, 100, "Fuel", Telleza.Common.InputType.Undefined, false, new tavl.Formatting.Common.Interpretation[0]);
            // The imperial converter turns 10 litres into about 2.2 gallons, written with the
            // "0.0" format and the converter's volume unit name. The expected text uses the
            // current culture, so the decimal separator matches.
            Assert.Equal(2.2.ToString("0.0") + " " + converter.VolumeUnits, fuel.FormatValue(10, converter));
        }

        [Fact]
        public void AValueSelectorCannotBeSetTwice()
        {
            var table = new DataSourceTable<Item>();

            // A second Value call on the same column throws while the column is being configured.
            Assert.Throws<InvalidOperationException>(
                () => table.Column<int>("Id", c => c.Value(x => x.Id).Value(x => 0)));
        }
    }
}
