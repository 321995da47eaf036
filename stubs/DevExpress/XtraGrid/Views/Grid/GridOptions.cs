// Stands in for DevExpress.XtraGrid.Views.Grid (the option objects, appearances and enums of GridView) of the DevExpress WinForms suite.
using System;
using System.ComponentModel;
using DevExpress.Utils;
using DevExpress.XtraGrid.Views.Base;

namespace DevExpress.XtraGrid.Views.Grid
{
    public enum DrawFocusRectStyle { None, CellFocus, RowFocus, RowFullFocus }
    public enum NewItemRowPosition { None, Top, Bottom }
    [Flags] public enum ScrollStyleFlags { None = 0, LiveVertScroll = 1, LiveHorzScroll = 2 }
    public enum GridMenuType { User, Summary, Column, Group, Row, Footer }
    public enum RowVisibleState { Hidden, Visible, Partially }

    /// <summary>Option settings that tell their view when they change.</summary>
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public abstract class GridViewOptions
    {
        /// <summary>
        /// This event is internal and plain, unlike DevExpress, where option objects derive from
        /// BaseOptions, expose a public Changed event and offer BeginUpdate, EndUpdate and Assign
        /// to batch or copy settings, none of which this stub has.
        /// </summary>
        internal event EventHandler Changed;

        /// <summary>
        /// A write changes the field and raises Changed only when Equals finds the new value
        /// different, so setting ShowIndicator to true while it is already true raises nothing. The
        /// event carries only EventArgs.Empty, unlike DevExpress, whose option change arguments
        /// name the option and give its old and new values.
        /// </summary>
        protected void Set<T>(ref T field, T value)
        {
            if (Equals(field, value)) return;
            field = value;
            var h = Changed;
            if (h != null) h(this, EventArgs.Empty);
        }
    }

    public class GridOptionsView : GridViewOptions
    {
        private bool _showGroupPanel = true, _showIndicator = true, _showColumnHeaders = true, _columnAutoWidth = true;
        private bool _enableAppearanceEvenRow, _enableAppearanceOddRow, _showViewCaption, _showDetailButtons = true;
        private bool _showGroupExpandCollapseButtons = true;
        private int _bestFitMaxRowCount = -1;
        private NewItemRowPosition _newItemRowPosition;
        private ShowButtonModeEnum _showButtonMode;
        private ShowFilterPanelMode _showFilterPanelMode;

        public bool ShowGroupPanel { get { return _showGroupPanel; } set { Set(ref _showGroupPanel, value); } }
        public bool ShowIndicator { get { return _showIndicator; } set { Set(ref _showIndicator, value); } }
        public bool ShowColumnHeaders { get { return _showColumnHeaders; } set { Set(ref _showColumnHeaders, value); } }
        public bool ColumnAutoWidth { get { return _columnAutoWidth; } set { Set(ref _columnAutoWidth, value); } }
        public bool EnableAppearanceEvenRow { get { return _enableAppearanceEvenRow; } set { Set(ref _enableAppearanceEvenRow, value); } }
        public bool EnableAppearanceOddRow { get { return _enableAppearanceOddRow; } set { Set(ref _enableAppearanceOddRow, value); } }
        public bool ShowViewCaption { get { return _showViewCaption; } set { Set(ref _showViewCaption, value); } }
        public bool ShowDetailButtons { get { return _showDetailButtons; } set { Set(ref _showDetailButtons, value); } }
        public bool ShowGroupExpandCollapseButtons { get { return _showGroupExpandCollapseButtons; } set { Set(ref _showGroupExpandCollapseButtons, value); } }
        public int BestFitMaxRowCount { get { return _bestFitMaxRowCount; } set { Set(ref _bestFitMaxRowCount, value); } }
        public NewItemRowPosition NewItemRowPosition { get { return _newItemRowPosition; } set { Set(ref _newItemRowPosition, value); } }
        public ShowButtonModeEnum ShowButtonMode { get { return _showButtonMode; } set { Set(ref _showButtonMode, value); } }
        public ShowFilterPanelMode ShowFilterPanelMode { get { return _showFilterPanelMode; } set { Set(ref _showFilterPanelMode, value); } }
    }

    public class GridOptionsBehavior : GridViewOptions
    {
        private bool _editable = true, _readOnly, _autoPopulateColumns = true, _immediateUpdateRowPosition = true, _autoSelectAllInEditor = true;
        private bool _allowDynamicRowLoading;
        private DefaultBoolean _allowAddRows, _allowDeleteRows, _allowFixedGroups;
        private EditorShowMode _editorShowMode;

        public bool Editable { get { return _editable; } set { Set(ref _editable, value); } }
        public bool ReadOnly { get { return _readOnly; } set { Set(ref _readOnly, value); } }
        public bool AutoPopulateColumns { get { return _autoPopulateColumns; } set { Set(ref _autoPopulateColumns, value); } }
        public bool ImmediateUpdateRowPosition { get { return _immediateUpdateRowPosition; } set { Set(ref _immediateUpdateRowPosition, value); } }
        public bool AutoSelectAllInEditor { get { return _autoSelectAllInEditor; } set { Set(ref _autoSelectAllInEditor, value); } }
        public bool AllowDynamicRowLoading { get { return _allowDynamicRowLoading; } set { Set(ref _allowDynamicRowLoading, value); } }
        public DefaultBoolean AllowAddRows { get { return _allowAddRows; } set { Set(ref _allowAddRows, value); } }
        public DefaultBoolean AllowDeleteRows { get { return _allowDeleteRows; } set { Set(ref _allowDeleteRows, value); } }
        public DefaultBoolean AllowFixedGroups { get { return _allowFixedGroups; } set { Set(ref _allowFixedGroups, value); } }
        public EditorShowMode EditorShowMode { get { return _editorShowMode; } set { Set(ref _editorShowMode, value); } }
    }

    public class GridOptionsCustomization : GridViewOptions
    {
        private bool _allowColumnMoving = true, _allowColumnResizing = true, _allowFilter = true, _allowGroup = true;
        private bool _allowQuickHideColumns = true, _allowSort = true;

        public bool AllowColumnMoving { get { return _allowColumnMoving; } set { Set(ref _allowColumnMoving, value); } }
        public bool AllowColumnResizing { get { return _allowColumnResizing; } set { Set(ref _allowColumnResizing, value); } }
        public bool AllowFilter { get { return _allowFilter; } set { Set(ref _allowFilter, value); } }
        public bool AllowGroup { get { return _allowGroup; } set { Set(ref _allowGroup, value); } }
        public bool AllowQuickHideColumns { get { return _allowQuickHideColumns; } set { Set(ref _allowQuickHideColumns, value); } }
        public bool AllowSort { get { return _allowSort; } set { Set(ref _allowSort, value); } }
    }

    public class GridOptionsMenu : GridViewOptions
    {
        private bool _enableColumnMenu = true, _enableFooterMenu = true, _enableGroupPanelMenu = true;
        private bool _showAutoFilterRowItem = true, _showDateTimeGroupIntervalItems = true, _showGroupSortSummaryItems = true;
        private DefaultBoolean _showAddNewSummaryItem;

        public bool EnableColumnMenu { get { return _enableColumnMenu; } set { Set(ref _enableColumnMenu, value); } }
        public bool EnableFooterMenu { get { return _enableFooterMenu; } set { Set(ref _enableFooterMenu, value); } }
        public bool EnableGroupPanelMenu { get { return _enableGroupPanelMenu; } set { Set(ref _enableGroupPanelMenu, value); } }
        public bool ShowAutoFilterRowItem { get { return _showAutoFilterRowItem; } set { Set(ref _showAutoFilterRowItem, value); } }
        public bool ShowDateTimeGroupIntervalItems { get { return _showDateTimeGroupIntervalItems; } set { Set(ref _showDateTimeGroupIntervalItems, value); } }
        public bool ShowGroupSortSummaryItems { get { return _showGroupSortSummaryItems; } set { Set(ref _showGroupSortSummaryItems, value); } }
        public DefaultBoolean ShowAddNewSummaryItem { get { return _showAddNewSummaryItem; } set { Set(ref _showAddNewSummaryItem, value); } }
    }

    public class GridOptionsSelection : GridViewOptions
    {
        private bool _multiSelect, _enableAppearanceFocusedCell = true, _enableAppearanceFocusedRow = true, _enableAppearanceHideSelection = true;

        public bool MultiSelect { get { return _multiSelect; } set { Set(ref _multiSelect, value); } }
        public bool EnableAppearanceFocusedCell { get { return _enableAppearanceFocusedCell; } set { Set(ref _enableAppearanceFocusedCell, value); } }
        public bool EnableAppearanceFocusedRow { get { return _enableAppearanceFocusedRow; } set { Set(ref _enableAppearanceFocusedRow, value); } }
        public bool EnableAppearanceHideSelection { get { return _enableAppearanceHideSelection; } set { Set(ref _enableAppearanceHideSelection, value); } }
    }

    public class GridOptionsDetail : GridViewOptions
    {
        private bool _allowZoomDetail = true, _enableMasterViewMode = true, _showDetailTabs = true, _smartDetailExpand = true;

        public bool AllowZoomDetail { get { return _allowZoomDetail; } set { Set(ref _allowZoomDetail, value); } }
        public bool EnableMasterViewMode { get { return _enableMasterViewMode; } set { Set(ref _enableMasterViewMode, value); } }
        public bool ShowDetailTabs { get { return _showDetailTabs; } set { Set(ref _showDetailTabs, value); } }
        public bool SmartDetailExpand { get { return _smartDetailExpand; } set { Set(ref _smartDetailExpand, value); } }
    }

    public class GridOptionsFilter : GridViewOptions
    {
        private bool _allowColumnMRUFilterList = true, _allowFilterEditor = true, _allowFilterIncrementalSearch = true;
        private bool _allowMRUFilterList = true, _allowMultiSelectInCheckedFilterPopup = true;

        public bool AllowColumnMRUFilterList { get { return _allowColumnMRUFilterList; } set { Set(ref _allowColumnMRUFilterList, value); } }
        public bool AllowFilterEditor { get { return _allowFilterEditor; } set { Set(ref _allowFilterEditor, value); } }
        public bool AllowFilterIncrementalSearch { get { return _allowFilterIncrementalSearch; } set { Set(ref _allowFilterIncrementalSearch, value); } }
        public bool AllowMRUFilterList { get { return _allowMRUFilterList; } set { Set(ref _allowMRUFilterList, value); } }
        public bool AllowMultiSelectInCheckedFilterPopup { get { return _allowMultiSelectInCheckedFilterPopup; } set { Set(ref _allowMultiSelectInCheckedFilterPopup, value); } }
    }

    public class ColumnViewOptionsFind : GridViewOptions
    {
        private bool _allowFindPanel = true;

        public bool AllowFindPanel { get { return _allowFindPanel; } set { Set(ref _allowFindPanel, value); } }
    }

    public class GridOptionsNavigation : GridViewOptions
    {
        private bool _autoFocusNewRow;

        public bool AutoFocusNewRow { get { return _autoFocusNewRow; } set { Set(ref _autoFocusNewRow, value); } }
    }

    /// <summary>The appearances of a grid view's elements.</summary>
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class GridViewAppearances
    {
        /// <summary>
        /// Each appearance object is created once here and can't be replaced, since the setters are
        /// private. DevExpress's GridViewAppearances has more entries than this stub, such as
        /// ViewCaption and TopNewRow, so code that uses those will not build against it.
        /// </summary>
        public GridViewAppearances()
        {
            ColumnFilterButton = new AppearanceObject();
            ColumnFilterButtonActive = new AppearanceObject();
            Empty = new AppearanceObject();
            EvenRow = new AppearanceObject();
            OddRow = new AppearanceObject();
            FilterCloseButton = new AppearanceObject();
            FilterPanel = new AppearanceObject();
            FixedLine = new AppearanceObject();
            FocusedCell = new AppearanceObject();
            FocusedRow = new AppearanceObject();
            FooterPanel = new AppearanceObject();
            GroupButton = new AppearanceObject();
            GroupFooter = new AppearanceObject();
            GroupPanel = new AppearanceObject();
            GroupRow = new AppearanceObject();
            HeaderPanel = new AppearanceObject();
            HideSelectionRow = new AppearanceObject();
            HorzLine = new AppearanceObject();
            VertLine = new AppearanceObject();
            Preview = new AppearanceObject();
            Row = new AppearanceObject();
            RowSeparator = new AppearanceObject();
            SelectedRow = new AppearanceObject();
        }

        public AppearanceObject ColumnFilterButton { get; private set; }
        public AppearanceObject ColumnFilterButtonActive { get; private set; }
        public AppearanceObject Empty { get; private set; }
        public AppearanceObject EvenRow { get; private set; }
        public AppearanceObject OddRow { get; private set; }
        public AppearanceObject FilterCloseButton { get; private set; }
        public AppearanceObject FilterPanel { get; private set; }
        public AppearanceObject FixedLine { get; private set; }
        public AppearanceObject FocusedCell { get; private set; }
        public AppearanceObject FocusedRow { get; private set; }
        public AppearanceObject FooterPanel { get; private set; }
        public AppearanceObject GroupButton { get; private set; }
        public AppearanceObject GroupFooter { get; private set; }
        public AppearanceObject GroupPanel { get; private set; }
        public AppearanceObject GroupRow { get; private set; }
        public AppearanceObject HeaderPanel { get; private set; }
        public AppearanceObject HideSelectionRow { get; private set; }
        public AppearanceObject HorzLine { get; private set; }
        public AppearanceObject VertLine { get; private set; }
        public AppearanceObject Preview { get; private set; }
        public AppearanceObject Row { get; private set; }
        public AppearanceObject RowSeparator { get; private set; }
        public AppearanceObject SelectedRow { get; private set; }
    }
}
