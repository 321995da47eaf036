// Stands in for DevExpress.XtraGrid.Menu (GridViewMenu, GridViewColumnMenu) of the DevExpress WinForms suite.
using System.Linq;
using DevExpress.Utils.Menu;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Localization;
using DevExpress.XtraGrid.Views.Grid;

namespace DevExpress.XtraGrid.Menu
{
    /// <summary>A popup menu of a grid view; its own items carry their GridStringId in Tag.</summary>
    public class GridViewMenu : DXPopupMenu
    {
        public GridViewMenu(GridView view)
        {
            View = view;
        }

        public GridView View { get; private set; }

        /// <summary>The item made for a string id (the item whose Tag is that id); null if none.</summary>
        public DXMenuItem GetItemByStringId(GridStringId id)
        {
            return Items.FirstOrDefault(item => item.Tag is GridStringId && (GridStringId)item.Tag == id);
        }

        /// <summary>Adds an item with the localized text of an id, tagged with the id.</summary>
        protected DXMenuItem AddItem(GridStringId id, System.EventHandler click, bool beginGroup = false)
        {
            var item = new DXMenuItem(GridLocalizer.Active.GetLocalizedString(id), click) { Tag = id, BeginGroup = beginGroup };
            Items.Add(item);
            return item;
        }
    }

    /// <summary>The menu of a column header: sorting, grouping, column chooser, best fit, filter.</summary>
    public class GridViewColumnMenu : GridViewMenu
    {
        public GridViewColumnMenu(GridView view, GridColumn column)
            : base(view)
        {
            Column = column;
            Init();
        }

        public GridColumn Column { get; private set; }

        /// <summary>
        /// This stub builds its column menu once, in the constructor, and never adds the Group By
        /// Box, Find Panel or Auto Filter Row items that the DevExpress column header menu offers.
        /// </summary>
        private void Init()
        {
            var view = View;
            var column = Column;
            if (column != null && view.CanSortColumn(column))
            {
                AddItem(GridStringId.MenuColumnSortAscending, (s, e) => view.SortByColumnMenu(column, DevExpress.Data.ColumnSortOrder.Ascending));
                AddItem(GridStringId.MenuColumnSortDescending, (s, e) => view.SortByColumnMenu(column, DevExpress.Data.ColumnSortOrder.Descending));
                if (column.SortOrder != DevExpress.Data.ColumnSortOrder.None)
                    AddItem(GridStringId.MenuColumnClearSorting, (s, e) => view.SortByColumnMenu(column, DevExpress.Data.ColumnSortOrder.None));
            }
            if (column != null && view.CanGroupColumn(column))
            {
                if (column.GroupIndex < 0)
                    AddItem(GridStringId.MenuColumnGroup, (s, e) => column.GroupIndex = view.GroupCount, true);
                else
                    AddItem(GridStringId.MenuColumnUnGroup, (s, e) => column.GroupIndex = -1, true);
            }
            if (view.GroupCount > 0)
                AddItem(GridStringId.MenuClearGrouping, (s, e) => view.ClearGrouping());
            if (column != null && view.OptionsCustomization.AllowQuickHideColumns && column.OptionsColumn.AllowShowHide)
                AddItem(GridStringId.MenuColumnRemoveColumn, (s, e) => column.Visible = false, true);
            AddItem(GridStringId.MenuColumnColumnCustomization, (s, e) => view.ShowCustomization(), column == null || !view.OptionsCustomization.AllowQuickHideColumns);
            AddItem(GridStringId.MenuColumnChooseColumn, (s, e) => view.ShowCustomization());
            if (column != null)
                AddItem(GridStringId.MenuColumnBestFit, (s, e) => column.BestFit(), true);
            AddItem(GridStringId.MenuColumnBestFitAllColumns, (s, e) => view.BestFitColumns(), column == null);
            if (view.OptionsCustomization.AllowFilter)
            {
                if (view.IsAnyFilterActive)
                    AddItem(GridStringId.MenuColumnClearFilter, (s, e) => view.ActiveFilterString = string.Empty, true);
                if (view.OptionsFilter.AllowFilterEditor)
                    AddItem(GridStringId.MenuColumnFilterEditor, (s, e) => view.ShowFilterEditor(column), !view.IsAnyFilterActive);
            }
            AddItem(GridStringId.MenuColumnSetAutoWidth, (s, e) => view.OptionsView.ColumnAutoWidth = !view.OptionsView.ColumnAutoWidth, true);
        }
    }
}
