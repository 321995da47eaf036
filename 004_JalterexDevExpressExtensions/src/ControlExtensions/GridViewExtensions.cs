/*
 * Hides all columns or all bands of a banded grid view by clearing each one's Visible flag.
 */
namespace Jalterex.DevExpressExtensions.ControlExtensions {
	using System.Linq;

	using DevExpress.XtraGrid.Views.BandedGrid;

	public static class GridViewExtensions {
		public static void HideAllColumns(this BandedGridView gridView) {
			// Cast throws on any column that is not a BandedGridColumn, and ToList makes that
			// happen before any column is hidden.
			var columns = gridView.Columns.Cast<BandedGridColumn>().ToList();

			foreach (var column in columns)
				column.Visible = false;
		}

		public static void HideAllBands(this BandedGridView gridView) {
			var bands = gridView.Bands.Cast<GridBand>();

			foreach (var gridBand in bands)
				gridBand.Visible = false;
		}
	}
}
