/*
 * Extension methods for banded grid views: one makes a band's columns visible, the other turns off
 * the view caption and turns on band headers.
 */
namespace Jalterex.DevExpressExtensions.ControlExtensions {
	using DevExpress.XtraGrid.Columns;
	using DevExpress.XtraGrid.Views.BandedGrid;

	public static class BandedGridViewExtensions {
		public static void ForceBandColumnsVisibility(this BandedGridView view, GridBand band) {

			foreach (var column in band.Columns) {
				// Entries that are not GridColumn instances come back null here and are skipped.
				var c = column as GridColumn;
				if (c != null) {
					c.Visible = true;
				}
			}
		}

		public static void HideViewCaptionShowBands(this BandedGridView view) {
			view.OptionsView.ShowViewCaption = false;
			view.OptionsView.ShowBands = true;
		}
	}
}
