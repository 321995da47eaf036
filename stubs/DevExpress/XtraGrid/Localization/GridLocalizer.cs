// Stands in for DevExpress.XtraGrid.Localization (GridLocalizer, GridStringId) of the DevExpress WinForms suite.
using System.Collections.Generic;

namespace DevExpress.XtraGrid.Localization
{
    /// <summary>Ids of the grid's own texts (menu items, check box texts, customization form).</summary>
    public enum GridStringId
    {
        /// <summary>
        /// Only these ids exist in this stub, while DevExpress's GridStringId has many more, so
        /// code that names any other id will not compile against it.
        /// </summary>
        MenuColumnSortAscending,
        MenuColumnSortDescending,
        MenuColumnClearSorting,
        MenuColumnGroup,
        MenuColumnUnGroup,
        MenuGroupByThisColumn,
        MenuColumnRemoveColumn,
        MenuColumnColumnCustomization,
        MenuColumnCustomizationText,
        MenuColumnChooseColumn,
        MenuColumnBestFit,
        MenuColumnBestFitAllColumns,
        MenuColumnSetAutoWidth,
        MenuColumnFilterEditor,
        MenuColumnAutoFilterEditor,
        MenuColumnClearFilter,
        MenuClearFilter,
        MenuColumnEqualsFilter,
        MenuColumnInFilterEditor,
        MenuColumnAutoFilterRow,
        MenuClearGrouping,
        MenuGroupPanelColumns,
        MenuGroupPanelClearGrouping,
        MenuArrangeByGroup,
        MenuArrangeByShowGroupsInCustomization,
        ColumnViewAddNewCard,
        RepositoryItemCheckEditTrue,
        RepositoryItemCheckEditFalse,
        CheckBoxFormatStringChecked,
        CheckBoxFormatStringUnchecked,
        CustomizationCaption,
        FilterEditorCaption,
        FilterEditorInvalid,
    }

    /// <summary>Gives the grid's texts; a subclass set as <see cref="Active"/> translates them.</summary>
    public class GridLocalizer
    {
        private static readonly Dictionary<GridStringId, string> Defaults = new Dictionary<GridStringId, string>
        {
            { GridStringId.MenuColumnSortAscending, "Sort Ascending" },
            { GridStringId.MenuColumnSortDescending, "Sort Descending" },
            { GridStringId.MenuColumnClearSorting, "Clear Sorting" },
            { GridStringId.MenuColumnGroup, "Group By This Column" },
            { GridStringId.MenuColumnUnGroup, "UnGroup" },
            { GridStringId.MenuGroupByThisColumn, "Group By This Column" },
            { GridStringId.MenuColumnRemoveColumn, "Remove This Column" },
            { GridStringId.MenuColumnColumnCustomization, "Column Chooser" },
            { GridStringId.MenuColumnCustomizationText, "Column Chooser" },
            { GridStringId.MenuColumnChooseColumn, "Choose Columns" },
            { GridStringId.MenuColumnBestFit, "Best Fit" },
            { GridStringId.MenuColumnBestFitAllColumns, "Best Fit (all columns)" },
            { GridStringId.MenuColumnSetAutoWidth, "Auto Width" },
            { GridStringId.MenuColumnFilterEditor, "Filter Editor..." },
            { GridStringId.MenuColumnAutoFilterEditor, "Filter Editor..." },
            { GridStringId.MenuColumnClearFilter, "Clear Filter" },
            { GridStringId.MenuClearFilter, "Clear Filter" },
            { GridStringId.MenuColumnEqualsFilter, "Filter By This Value" },
            { GridStringId.MenuColumnInFilterEditor, "In Filter Editor" },
            { GridStringId.MenuColumnAutoFilterRow, "Show Auto Filter Row" },
            { GridStringId.MenuClearGrouping, "Clear Grouping" },
            { GridStringId.MenuGroupPanelColumns, "Columns" },
            { GridStringId.MenuGroupPanelClearGrouping, "Clear Grouping" },
            { GridStringId.MenuArrangeByGroup, "Group" },
            { GridStringId.MenuArrangeByShowGroupsInCustomization, "Show Groups" },
            { GridStringId.ColumnViewAddNewCard, "New" },
            { GridStringId.RepositoryItemCheckEditTrue, "Checked" },
            { GridStringId.RepositoryItemCheckEditFalse, "Unchecked" },
            { GridStringId.CheckBoxFormatStringChecked, "Checked" },
            { GridStringId.CheckBoxFormatStringUnchecked, "Unchecked" },
            { GridStringId.CustomizationCaption, "Customization" },
            { GridStringId.FilterEditorCaption, "Filter Editor" },
            { GridStringId.FilterEditorInvalid, "The filter is not valid." },
        };

        private static GridLocalizer _active;

        /// <summary>The localizer the grids ask for their texts.</summary>
        public static GridLocalizer Active
        {
            get { return _active ?? (_active = new GridLocalizer()); }
            set { _active = value; }
        }

        public virtual string GetLocalizedString(GridStringId id)
        {
            string text;
            return Defaults.TryGetValue(id, out text) ? text : id.ToString();
        }
    }
}
