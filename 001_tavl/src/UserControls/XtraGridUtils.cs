/*
 * Returns the first item of a grid popup menu whose Tag equals the given GridStringId, or null
 * when none matches.
 */
using System.Linq;
using DevExpress.Utils.Menu;
using DevExpress.XtraGrid.Localization;

namespace tavl.UserControls
{
	#region XtraGridUtils
	internal static class XtraGridUtils
	{
		public static DXMenuItem GetItemByStringId(DXPopupMenu menu, GridStringId id)
		{
            return ((DXSubMenuItem)menu).Items.Cast<DXMenuItem>().FirstOrDefault(item => (GridStringId)item.Tag == id);
		}
	}
	#endregion
}
