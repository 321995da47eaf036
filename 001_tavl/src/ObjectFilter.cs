/*
 * Shows a dialog that loads the current client's objects from the service into a check-mark grid
 * and lets the user choose which of them to show. The constructor builds the columns and then
 * calls ShowObjectList, which fills the grid and checks the objects already listed in
 * AppConfig.Default.ShowedObjects, or every object when that list is empty. The outcome is stored
 * in success, and the Load handler closes the dialog if loading failed. On OK the checked ids are
 * saved back to ShowedObjects in a compact form, and the main form's objects view is asked to
 * refresh.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Linq;
using DevExpress.LookAndFeel;
using DevExpress.Utils.Menu;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Localization;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using Telleza.Common.Track;
using tavl.UserControls;

namespace tavl
{
    internal class ObjectFilter : XtraForm
    {
        /// <summary>
        /// Backing list bound to the grid; each entry is one row of the service table, kept in
        /// table order.
        /// </summary>
        private readonly BindingList<FilterObject> filterObjects;

        private readonly MainForm frmMain;

        private readonly GridCheckMarksSelection checkMarkGrid;

        /// <summary>
        /// Result of ShowObjectList, taken in the constructor; ObjectFilter_Load reads it because
        /// the form cannot close itself before it has been loaded.
        /// </summary>
        private readonly bool success;

        /// <summary>
        /// Kept after loading so okButton_Click can compare the checked count with the total row
        /// count.
        /// </summary>
        private DataTable allObjectsTable;

        private IContainer components;

        private SimpleButton okButton;

        private SimpleButton cancelButton;

        private DefaultLookAndFeel defaultLookAndFeel1;

        private GridControl objectGridControl;

        private GridView objectGridView;

        private RepositoryItemCheckEdit objectRepositoryItemCheckEdit;

        public ObjectFilter(MainForm mainForm)
        {
            InitializeComponent();
            frmMain = mainForm;
            filterObjects = new BindingList<FilterObject>();

            // The helper adds its own check column to objectGridView; it is pinned first with a
            // fixed 35-pixel width so it cannot be resized.
            checkMarkGrid = new GridCheckMarksSelection(objectGridView);
            checkMarkGrid.CheckMarkColumn.VisibleIndex = 0;
            checkMarkGrid.CheckMarkColumn.MinWidth = 35;
            checkMarkGrid.CheckMarkColumn.MaxWidth = 35;
            checkMarkGrid.CheckMarkColumn.Visible = true;
            checkMarkGrid.CheckMarkColumn.OptionsColumn.AllowSize = false;

            // Columns.Add returns the new column's index, which is used to make the column
            // read-only; FieldName binds it to the FilterObject property of the same name.
            var numberColumnIndex = checkMarkGrid.View.Columns.Add(new DevExpress.XtraGrid.Columns.GridColumn()
            {
                Name = "Number",
                FieldName = "Number",
                Visible = true,
                MinWidth = 70,
                Caption = Properties.Resources.Number
            });
            checkMarkGrid.View.Columns[numberColumnIndex].OptionsColumn.AllowEdit = false;


            var commentColumnIndex = checkMarkGrid.View.Columns.Add(new DevExpress.XtraGrid.Columns.GridColumn()
            {
                Name = "Comment",
                FieldName = "Comment",
                Visible = true,
                Caption = Properties.Resources.Comment
            });
            checkMarkGrid.View.Columns[commentColumnIndex].OptionsColumn.AllowEdit = false;

            success = ShowObjectList();
        }

        /// <summary>
        /// Returns false when the objects view has no binding source or the service call throws; in
        /// both cases nothing is bound to the grid.
        /// </summary>
        private bool ShowObjectList()
        {
            if (MainForm.Instance.ObjectsForm.ObjectsBindingSource == null)
                return false;

            if (MainForm.Log.IsDebugEnabled)
                MainForm.Log.Debug("Found: " + MainForm.Instance.ObjectsForm.ObjectsBindingSource.Count.ToString(System.Globalization.CultureInfo.InvariantCulture));

            try
            {
                // Any exception from the service call is reported to the user with a message box
                // rather than rethrown.
                allObjectsTable = SessionData.Service.GetObjects(TrackData.ClientId).Tables[0];
            }
            catch
            {
                Jalterex.Windows.Forms.RtlAwareMessageBox.Show(Properties.Resources.WebRequestError, Properties.Resources.WebError);
                allObjectsTable = null;
                return false;
            }

            if (allObjectsTable == null)
            {
                cancelButton_Click(null, null);
            }

            // Columns are read by position: 0 is the id and must hold a boxed int, or the cast
            // throws; 1 is the number; 2 is the comment. A DBNull in 1 or 2 becomes an empty
            // string through ToString.
            foreach (DataRow dataRow in allObjectsTable.Rows)
            {
                var filterObject = new FilterObject
                {
                    ObjectId = (int) dataRow[0],
                    Number = dataRow[1].ToString(),
                    Comment = dataRow[2].ToString()
                };
                filterObjects.Add(filterObject);
            }

            checkMarkGrid.View.GridControl.DataSource = filterObjects;

            // The join keeps only saved ids that still exist for this client. For example, objects
            // 5, 7 and 9 with saved ids {7, 12} give {7}; the stale 12 is dropped.
            var selectedObjectNumbersFromObjectsTool = filterObjects
                .Join(AppConfig.Default.ShowedObjects, o => o.ObjectId, so => so, (o, so) => o.ObjectId)
                .ToArray();

            // Starts from no checks so only the matched ids end up checked.
            checkMarkGrid.ClearSelection();

            // Walks the grid rows by row handle and checks each row whose ObjectId was matched
            // above.
            for (int i = 0; i < objectGridView.RowCount; i++)
            {
                var row = ((FilterObject) objectGridView.GetRow(i));
                if (selectedObjectNumbersFromObjectsTool.Contains(row.ObjectId))
                {
                    checkMarkGrid.SelectRow(i, true);
                }
            }
            // An empty saved list means no filter has been chosen, so every row starts checked.
            if (AppConfig.Default.ShowedObjects.Length == 0)
            {
                ChangeAllItemsChecking(true);
            }
            return true;
        }

        /// <summary>
        /// Shared by the select-all and deselect-all handlers and by the empty-filter case in
        /// ShowObjectList.
        /// </summary>
        private void ChangeAllItemsChecking(bool select)
        {
            if (select)
            {
                checkMarkGrid.SelectAll();
            }
            else
            {
                checkMarkGrid.ClearSelection();
            }
        }

        private void cancelButton_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void okButton_Click(object sender, EventArgs e)
        {
            // The selection is stored in three forms. No rows checked gives {-1}, which keeps it
            // apart from an empty array, since ShowObjectList treats an empty array as "check
            // all". All rows checked gives null. Otherwise the checked ids are kept; for example,
            // 2 of 4 rows checked gives their two ids.
            AppConfig.Default.ShowedObjects = checkMarkGrid.GetSelectedRows<FilterObject>().Select(o => o.ObjectId).ToArray();
            
            if (AppConfig.Default.ShowedObjects.Length == 0)
                AppConfig.Default.ShowedObjects = new[] {-1};
            else if (AppConfig.Default.ShowedObjects.Length == allObjectsTable.Rows.Count)
                AppConfig.Default.ShowedObjects = null;

            AppConfig.Default.LastFilteredClient = TrackData.ClientId;
            // The dialog is hidden before the main form refreshes its objects and is closed only
            // after the refresh returns.
            Hide();
            frmMain.ObjectsForm.RefreshObjects(false);
            Close();
        }

        private void selectAllButton_Click(object sender, EventArgs e)
        {
            ChangeAllItemsChecking(true);
        }

        private void deselectAllButton_Click(object sender, EventArgs e)
        {
            ChangeAllItemsChecking(false);
        }

        private void ObjectFilter_Load(object sender, EventArgs e)
        {
            if (!success)
                Close();
        }

        /// <summary>
        /// Hides the filter and grouping commands from the column header menu, which agrees with
        /// filtering and grouping being turned off for the view; the auto-filter-row item gets a
        /// separator above it.
        /// </summary>
        private void objectGridView_PopupMenuShowing(object sender, DevExpress.XtraGrid.Views.Grid.PopupMenuShowingEventArgs e)
        {
            if (e.Menu == null)
                return;

            var equalFilterMenuItem = e.Menu.GetItemByStringId(GridStringId.MenuColumnEqualsFilter);
            if (equalFilterMenuItem != null)
                equalFilterMenuItem.Visible = false;

            var inFilterMenuItem = e.Menu.GetItemByStringId(GridStringId.MenuColumnInFilterEditor);
            if (inFilterMenuItem != null)
                inFilterMenuItem.Visible = false;

            var clearFilterMenuItem = e.Menu.GetItemByStringId(GridStringId.MenuColumnClearFilter);
            if (clearFilterMenuItem != null)
                clearFilterMenuItem.Visible = false;

            var groupByThisColumn = e.Menu.GetItemByStringId(GridStringId.MenuColumnGroup);
            if (groupByThisColumn != null)
                groupByThisColumn.Visible = false;

            DXMenuItem autoFilterRowMenuItem = e.Menu.GetItemByStringId(GridStringId.MenuColumnAutoFilterRow);
            if (autoFilterRowMenuItem != null)
                autoFilterRowMenuItem.BeginGroup = true;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
                components.Dispose();
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            components = new Container();
            var resources = new ComponentResourceManager(typeof(ObjectFilter));
            okButton = new SimpleButton();
            cancelButton = new SimpleButton();
            defaultLookAndFeel1 = new DefaultLookAndFeel(components);
            objectGridControl = new GridControl();
            objectGridView = new GridView();
            objectRepositoryItemCheckEdit = new RepositoryItemCheckEdit();
            ((ISupportInitialize) objectGridControl).BeginInit();
            ((ISupportInitialize) objectGridView).BeginInit();
            ((ISupportInitialize) objectRepositoryItemCheckEdit).BeginInit();
            SuspendLayout();

            resources.ApplyResources(okButton, "okButton");
            okButton.DialogResult = System.Windows.Forms.DialogResult.OK;
            okButton.Name = "okButton";
            okButton.Click += okButton_Click;

            resources.ApplyResources(cancelButton, "cancelButton");
            cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            cancelButton.Name = "cancelButton";
            cancelButton.Click += cancelButton_Click;

            defaultLookAndFeel1.LookAndFeel.SkinName = "Blue";

            resources.ApplyResources(objectGridControl, "objectGridControl");
            objectGridControl.MainView = objectGridView;
            objectGridControl.Name = "objectGridControl";
            objectGridControl.RepositoryItems.AddRange(new RepositoryItem[] {objectRepositoryItemCheckEdit});
            objectGridControl.ViewCollection.AddRange(new BaseView[] {objectGridView});

            objectGridView.FocusRectStyle = DrawFocusRectStyle.RowFocus;
            objectGridView.GridControl = objectGridControl;
            objectGridView.Name = "objectGridView";
            objectGridView.OptionsCustomization.AllowColumnMoving = false;
            objectGridView.OptionsCustomization.AllowFilter = false;
            objectGridView.OptionsCustomization.AllowGroup = false;
            objectGridView.OptionsCustomization.AllowQuickHideColumns = false;
            objectGridView.OptionsMenu.EnableGroupPanelMenu = false;
            objectGridView.OptionsSelection.EnableAppearanceFocusedCell = false;
            objectGridView.OptionsView.ShowGroupPanel = false;
            objectGridView.OptionsView.ShowIndicator = false;
            objectGridView.PopupMenuShowing += objectGridView_PopupMenuShowing;

            resources.ApplyResources(objectRepositoryItemCheckEdit, "objectRepositoryItemCheckEdit");
            objectRepositoryItemCheckEdit.Name = "objectRepositoryItemCheckEdit";

            resources.ApplyResources(this, "$this");
            Controls.Add(objectGridControl);
            Controls.Add(cancelButton);
            Controls.Add(okButton);
            Name = "ObjectFilter";
            ShowInTaskbar = false;
            Load += ObjectFilter_Load;
            ((ISupportInitialize) objectGridControl).EndInit();
            ((ISupportInitialize) objectGridView).EndInit();
            ((ISupportInitialize) objectRepositoryItemCheckEdit).EndInit();
            ResumeLayout(false);
        }

        #region Nested type: FilterObject

        /// <summary>
        /// Row model for the grid. Number and Comment are shown as columns, and ObjectId is used
        /// only for matching and saving the selection.
        /// </summary>
        private class FilterObject
        {
            private string comment;

            private int objectId;

            private string number;

            public FilterObject()
            {
            }

            public int ObjectId
            {
                get { return objectId; }
                set { objectId = value; }
            }

            public string Number
            {
                get { return number; }
                set { number = value; }
            }

            public string Comment
            {
                get { return comment; }
                set { comment = value; }
            }
        }

        #endregion
    }
}
