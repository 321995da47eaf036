/*
 * Captures and restores the order, visibility and column widths of a DevExpress BandedGridView.
 * Reading turns the grid's bands, and each band's columns, into a GridBandLayout. Applying first
 * reads the grid's live layout and merges the given layout over it, so bands and columns the grid
 * has but the given layout lacks are kept. It then walks the merged result, moving, showing or
 * hiding each band and column by position. GetFieldName supplies the column key for both reading
 * and applying, so the keys always agree.
 */
using System.Collections.Generic;
using System.Linq;
using DevExpress.XtraGrid.Views.BandedGrid;

namespace Jalterex.DevExpressExtensions.Layout.Extensions
{
    public static class BandedGridViewLayoutExtensions
    {
        /// <summary>
        /// Nuskaito layout'ą iš <see cref="BandedGridView"/>
        /// </summary>
        /// <param name="bandedGridView">
        /// Grid, kurio layout'o informacijos reikia nuskaityti
        /// </param>
        /// <returns>
        /// <see cref="BandedGridViewLayout"/> - nuskaitytas layout'as
        /// </returns>
        public static BandedGridViewLayout ReadLayout(this BandedGridView bandedGridView)
        {
            // Visible bands come first, each part in its current Index order, so the saved list
            // order is the display order with hidden bands at the end.
            GridBandLayout gridBandLayout = new GridBandLayout(
                bandedGridView.Bands.OfType<GridBand>().OrderByDescending(x => x.Visible).ThenBy(x => x.Index)
                    .Select(
                        x => new GridBandLayoutItem
                             {
                                 Name = x.Name,
                                 Visible = x.Visible,
                                 GridBandColumnLayout = ReadLayout(x),
                             }));

            return new BandedGridViewLayout { GridBandLayout = gridBandLayout };
        }

        /// <summary>
        /// Nuskaito stulpelių juostos <see cref="GridBand"/> stulpelių layout'ą
        /// </summary>
        /// <param name="gridBand">
        /// Stulpelių juosta iš kurios nuskaitomas layout
        /// </param>
        /// <returns>
        /// <see cref="GridBandColumnLayout"/> - nuskaitytas layout'as
        /// </returns>
        static GridBandColumnLayout ReadLayout(this GridBand gridBand)
        {
            // Columns are sorted visible first, then by visual index, then by caption. Grouping by
            // the computed key collapses columns that share a key into one entry, preferring a
            // visible one. GroupBy keeps groups in first-appearance order, so the sort survives.
            // Example: a hidden and a visible column both keyed "Total" give a single visible
            // "Total" item.
            GridBandColumnLayout columnLayout = new GridBandColumnLayout(
                from column in gridBand.Columns.OfType<BandedGridColumn>().OrderByDescending(x => x.Visible).ThenBy(x => x.ColVIndex).ThenBy(x => x.Caption)
                select new GridBandColumnLayoutItem
                       {
                           FieldName = GetFieldName(column),
                           Visible = column.Visible,
                           Width = column.Width,
                       } into x
                group x by x.FieldName
                into @group
                select @group.OrderByDescending(y => y.Visible).FirstOrDefault());
            return columnLayout;
        }

        static string GetFieldName(BandedGridColumn column)
        {
            var fieldName = column.FieldName;
            // A column whose Tag equals this marker string is keyed by its Caption instead of its
            // FieldName; any other Tag, or no Tag, keeps FieldName.
            if (column.Tag is string)
            {
                var tag = column.Tag as string;
                if (!string.IsNullOrEmpty(tag) && tag == "_$$dynamic")
                {
                    fieldName = column.Caption;
                }
            }

            return fieldName;
        }

        /// <summary>
        /// Pritaiko nurodytą layout'ą <see cref="BandedGridView"/>
        /// </summary>
        /// <param name="bandedGridView">
        /// Layout'o paskirties gridas
        /// </param>
        /// <param name="layout">
        /// Layout'as
        /// </param>
        public static void ApplyLayout(this BandedGridView bandedGridView, BandedGridViewLayout layout)
        {
            // The given layout is the base of the merge and the live layout is added to it, so
            // bands the stored layout lacks are appended rather than lost, while stored bands the
            // grid no longer has drop out in the name join.
            BandedGridViewLayout read = bandedGridView.ReadLayout();
            BandedGridViewLayout merged = layout.MergeLayout(read);

            ApplyLayout(bandedGridView.Bands, merged.GridBandLayout);
        }

        /// <summary>
        /// Pritaiko nurodytą layout'ą stulpelių juostai <see cref="GridBand"/>
        /// </summary>
        /// <param name="gridBandCollection">
        /// Stulpelių juostos prapskirtis
        /// </param>
        /// <param name="layout">
        /// Layout'as
        /// </param>
        static void ApplyLayout(this GridBandCollection gridBandCollection, IEnumerable<GridBandLayoutItem> layout)
        {
            IEnumerable<GridBand> gridBands = gridBandCollection.OfType<GridBand>();
            // The join keeps the layout's order and skips layout bands with no same-named band in
            // the grid, so i counts matched bands only.
            var layoutGridBands = (from band in layout
                                   join gridBand in gridBands on band.Name equals gridBand.Name
                                   select new
                                          {
                                              band.Visible,
                                              GridBand = gridBand,
                                              LayoutBand = band
                                          }).ToArray();

            for (int i = 0; i < layoutGridBands.Length; i++)
            {
                // Moving each matched band to slot i in turn puts them at the front in layout
                // order; the band is then read back through index i, which relies on MoveTo having
                // placed it there.
                gridBandCollection.MoveTo(i, layoutGridBands[i].GridBand);
                layoutGridBands[i].GridBand.Visible = layoutGridBands[i].Visible;
                gridBandCollection[i].Columns.ApplyLayout(layoutGridBands[i].LayoutBand.GridBandColumnLayout);
            }
        }

        /// <summary>
        /// Pritaiko nurodytą layout'ą konkrečios stulpelių juostos stulpeliams
        /// </summary>
        /// <param name="gridBandColumns">
        /// Konkrečios stulpelių juostos stulpelių kolekcija
        /// </param>
        /// <param name="layout">
        /// Layout'as
        /// </param>
        static void ApplyLayout(this GridBandColumnCollection gridBandColumns, IEnumerable<GridBandColumnLayoutItem> layout)
        {
            if (gridBandColumns.Count == 0)
            {
                return;
            }

            // Distinct compares items by FieldName only, so a repeated key keeps its first entry
            // before the join with the grid's columns.
            layout = layout.Distinct().ToArray();
            var layoutGridColumns = (from col in layout
                                     join gridCol in gridBandColumns.OfType<BandedGridColumn>() on col.FieldName equals
                                         GetFieldName(gridCol)
                                     select new
                                            {
                                                BandedGridColumn = gridCol,
                                                Layout = col
                                            }).ToArray();

            // Width and visibility are set before each move, and moving to slot i in layout order
            // leaves the matched columns first.
            for (var i = 0; i < layoutGridColumns.Length; i++)
            {
                layoutGridColumns[i].BandedGridColumn.Width = layoutGridColumns[i].Layout.Width;
                layoutGridColumns[i].BandedGridColumn.Visible = layoutGridColumns[i].Layout.Visible;
                gridBandColumns.MoveTo(i, layoutGridColumns[i].BandedGridColumn);
            }
        }
    }
}
