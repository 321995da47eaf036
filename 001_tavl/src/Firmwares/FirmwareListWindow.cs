/*
 * Shows a read-only grid of firmware records from FirmwareService, lets the user upload a new
 * firmware file and, when the window is opened for a specific object, schedules that object's
 * update to the focused firmware. The initial load and both toolbar actions run between
 * BeginOperation and EndOperation. These disable the buttons and grid and show the status item
 * while the async call runs, then restore them in a finally block. The two-argument constructor
 * reveals the update button and object caption that InitializeComponent hides. Failures show a
 * localized message box and are handed to Program.LogAndShowExeption.
 */
using System;
using System.Data;
using System.Threading.Tasks;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using tavl.Properties;

namespace tavl.Firmwares
{
    public class FirmwareListWindow : XtraForm
    {
        /// <summary>
        /// Set only by the two-argument constructor. With the parameterless constructor it stays 0,
        /// and the update button stays hidden.
        /// </summary>
        private readonly int _objectId;

        private System.ComponentModel.IContainer components;
        private DevExpress.XtraGrid.GridControl mainGridControl;
        private DevExpress.XtraGrid.Views.Grid.GridView mainGridView;
        private DevExpress.XtraLayout.LayoutControl mainLayoutControl;
        private DevExpress.XtraLayout.LayoutControlGroup mainLayoutControlGroup;
        private DevExpress.XtraLayout.LayoutControlItem mainGridLayoutControlItem;
        private DevExpress.XtraGrid.Columns.GridColumn idGridColumn;
        private DevExpress.XtraGrid.Columns.GridColumn clientIdGridColumn;
        private DevExpress.XtraGrid.Columns.GridColumn dateCreatedGridColumn;
        private DevExpress.XtraGrid.Columns.GridColumn moduleTypeIdGridColumn;
        private DevExpress.XtraGrid.Columns.GridColumn modificationGridColumn;
        private DevExpress.XtraGrid.Columns.GridColumn versionGridColumn;
        private DevExpress.XtraBars.BarManager mainBarManager;
        private DevExpress.XtraBars.Bar toolBar;
        private DevExpress.XtraBars.BarButtonItem uploadBarButtonItem;
        private DevExpress.XtraBars.Bar statusBar;
        private DevExpress.XtraBars.BarDockControl barDockControlTop;
        private DevExpress.XtraBars.BarDockControl barDockControlBottom;
        private DevExpress.XtraBars.BarDockControl barDockControlLeft;
        private DevExpress.XtraBars.BarDockControl barDockControlRight;
        private DevExpress.XtraBars.BarStaticItem statusBarStaticItem;
        private DevExpress.XtraBars.BarButtonItem updateDeviceBarButtonItem;
        private DevExpress.XtraBars.BarStaticItem objectNumberBarStaticItem;

        public FirmwareListWindow()
        {
            InitializeComponent();
        }

        /// <summary>
        /// A null or whitespace number falls back to the id, so id 42 gives "#42". That text is
        /// then formatted into the toolbar caption through Resources.ObjectNumberFormat.
        /// </summary>
        public FirmwareListWindow(int objectId, string number)
            : this()
        {
            _objectId = objectId;

            if (string.IsNullOrWhiteSpace(number))
                number = string.Format("#{0}", objectId);

            // Both items start hidden in InitializeComponent, so the update action only exists
            // when an object is bound.
            updateDeviceBarButtonItem.Visibility = DevExpress.XtraBars.BarItemVisibility.Always;
            objectNumberBarStaticItem.Visibility = DevExpress.XtraBars.BarItemVisibility.Always;
            objectNumberBarStaticItem.Caption = string.Format(
                Resources.ObjectNumberFormat,
                number);
        }

        /// <summary>
        /// This is async void because it is the Load event handler. Nothing awaits it, so every
        /// exception has to be caught here.
        /// </summary>
        private async void OnLoad(object sender, EventArgs e)
        {
            BeginOperation();

            try
            {
                await UpdateFirmwareListAsync();
            }
            catch (Exception ex)
            {
                XtraMessageBox.Show(
                    this,
                    Resources.Error_GetFirmwareListFailed,
                    Properties.BrandResources.Application,
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Error);

                Program.LogAndShowExeption(ex);
            }
            finally
            {
                // Runs on success and on failure, so the controls are never left disabled.
                EndOperation();
            }
        }

        private async void OnUploadBarButtonItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            BeginOperation();

            try
            {
                // The list is reloaded even when the dialog was cancelled, because UploadFirmware
                // then returns without uploading.
                await UploadFirmware();
                await UpdateFirmwareListAsync();
            }
            catch (Exception ex)
            {
                XtraMessageBox.Show(
                     this,
                    Resources.Error_FirmwareUploadFailed,
                    Properties.BrandResources.Application,
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Error);

                Program.LogAndShowExeption(ex);
            }
            finally
            {
                EndOperation();
            }
        }

        private async void OnUpdateDeviceBarButtonItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            BeginOperation();

            try
            {
                await ScheduleFirmwareUpdate();
            }
            catch (Exception ex)
            {
                XtraMessageBox.Show(
                    this,
                    Resources.Error_FirmwareUpdateFailed,
                    Properties.BrandResources.Application,
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Error);

                Program.LogAndShowExeption(ex);
            }
            finally
            {
                EndOperation();
            }
        }

        private async Task UpdateFirmwareListAsync()
        {
            UpdateStatus(Resources.LoadingFirmwareListFromServer);
            var table = await FirmwareService.Instance.GetFirmwareList();
            // The grid binds to the member named "Firmwares" of the returned source. Rows appear
            // only if that member exists.
            mainGridControl.DataSource = table;
            mainGridControl.DataMember = "Firmwares";
        }

        private async Task UploadFirmware()
        {
            UpdateStatus(Resources.Uploading);

            // The dialog is disposed whether it returns OK or is cancelled.
            using (var window = new UploadFirmwareDialog())
            {
                if (window.ShowDialog() != DialogResult.OK)
                    return;

                var fileName = window.FileName;
                var version = window.Version;
                await FirmwareService.Instance.UploadFirmwareAsync(fileName, version);
            }
        }

        private async Task ScheduleFirmwareUpdate()
        {
            UpdateStatus(Resources.SchedulingUpdate);

            var firmwareId = GetSelectedFirmwareId();

            // With no focused data row, this returns without calling the service. The status text
            // has already been set.
            if (firmwareId == null)
                return;

            await FirmwareService.Instance.UpdateFirmwareAsync(_objectId, firmwareId.Value);
        }

        /// <summary>
        /// A null argument leaves the current caption unchanged.
        /// </summary>
        private void UpdateStatus(string status = null)
        {
            if (status != null)
                statusBarStaticItem.Caption = status;
        }

        private int? GetSelectedFirmwareId()
        {
            // The as-cast yields null when there is no row at the handle or the row is not a
            // DataRowView.
            var dataRowView = mainGridView.GetRow(mainGridView.FocusedRowHandle) as DataRowView;
            if (dataRowView == null)
                return null;

            // Field<int?> maps a DBNull Id to null, which the caller treats as no selection.
            return dataRowView.Row.Field<int?>("Id");
        }

        /// <summary>
        /// Replaces every cell in these two columns with fixed text, whatever ModuleTypeId or
        /// ModificationId actually holds.
        /// </summary>
        private void OnMainGridViewCustomColumnDisplayText(object sender, DevExpress.XtraGrid.Views.Base.CustomColumnDisplayTextEventArgs e)
        {
            if (e.Column == moduleTypeIdGridColumn)
            {
                e.DisplayText = "AT2000";
            }
            else if (e.Column == modificationGridColumn)
            {
                e.DisplayText = "Base";
            }
        }

        /// <summary>
        /// The status item is visible only while busy, so its caption is seen only during an
        /// operation.
        /// </summary>
        private void CheckControls(bool isBusy)
        {
            if (isBusy)
            {
                uploadBarButtonItem.Enabled = false;
                updateDeviceBarButtonItem.Enabled = false;
                mainGridControl.Enabled = false;
                statusBarStaticItem.Visibility = DevExpress.XtraBars.BarItemVisibility.Always;
            }
            else
            {
                uploadBarButtonItem.Enabled = true;
                // Re-enabled here whatever row is focused. The row check in
                // OnMainGridViewFocusedRowChanged is reapplied only when focus next changes.
                updateDeviceBarButtonItem.Enabled = true;
                mainGridControl.Enabled = true;
                statusBarStaticItem.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            }
        }

        private void BeginOperation()
        {
            CheckControls(true);
        }

        private void EndOperation()
        {
            CheckControls(false);
        }

        private void OnMainGridViewFocusedRowChanged(object sender, DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventArgs e)
        {
            // Data rows have non-negative handles. A negative handle, such as a group row or no
            // focus, disables the update button.
            updateDeviceBarButtonItem.Enabled = e.FocusedRowHandle >= 0;
        }

        /// <summary>
        /// The components container owns mainBarManager, so disposing the container also releases
        /// the bars.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
                components.Dispose();

            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. It binds six read-only columns by FieldName, docks a toolbar and a
        /// status bar through mainBarManager, assigns Ctrl+O to upload and wires the Load, button
        /// and grid-view events.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FirmwareListWindow));
            this.mainGridControl = new DevExpress.XtraGrid.GridControl();
            this.mainGridView = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.idGridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.clientIdGridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.dateCreatedGridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.moduleTypeIdGridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.modificationGridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.versionGridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.mainLayoutControl = new DevExpress.XtraLayout.LayoutControl();
            this.mainLayoutControlGroup = new DevExpress.XtraLayout.LayoutControlGroup();
            this.mainGridLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.mainBarManager = new DevExpress.XtraBars.BarManager(this.components);
            this.toolBar = new DevExpress.XtraBars.Bar();
            this.uploadBarButtonItem = new DevExpress.XtraBars.BarButtonItem();
            this.objectNumberBarStaticItem = new DevExpress.XtraBars.BarStaticItem();
            this.updateDeviceBarButtonItem = new DevExpress.XtraBars.BarButtonItem();
            this.statusBar = new DevExpress.XtraBars.Bar();
            this.statusBarStaticItem = new DevExpress.XtraBars.BarStaticItem();
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            ((System.ComponentModel.ISupportInitialize)(this.mainGridControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mainGridView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mainLayoutControl)).BeginInit();
            this.mainLayoutControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.mainLayoutControlGroup)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mainGridLayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mainBarManager)).BeginInit();
            this.SuspendLayout();
            // 
            // mainGridControl
            // 
            resources.ApplyResources(this.mainGridControl, "mainGridControl");
            this.mainGridControl.MainView = this.mainGridView;
            this.mainGridControl.Name = "mainGridControl";
            this.mainGridControl.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.mainGridView});
            // 
            // mainGridView
            // 
            this.mainGridView.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.idGridColumn,
            this.clientIdGridColumn,
            this.dateCreatedGridColumn,
            this.moduleTypeIdGridColumn,
            this.modificationGridColumn,
            this.versionGridColumn});
            this.mainGridView.GridControl = this.mainGridControl;
            this.mainGridView.Name = "mainGridView";
            this.mainGridView.OptionsBehavior.AllowAddRows = DevExpress.Utils.DefaultBoolean.False;
            this.mainGridView.OptionsBehavior.AllowDeleteRows = DevExpress.Utils.DefaultBoolean.True;
            this.mainGridView.OptionsBehavior.AutoPopulateColumns = false;
            this.mainGridView.OptionsBehavior.Editable = false;
            this.mainGridView.OptionsBehavior.ReadOnly = true;
            this.mainGridView.OptionsLayout.StoreAppearance = true;
            this.mainGridView.OptionsLayout.StoreDataSettings = false;
            this.mainGridView.FocusedRowChanged += new DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventHandler(this.OnMainGridViewFocusedRowChanged);
            this.mainGridView.CustomColumnDisplayText += new DevExpress.XtraGrid.Views.Base.CustomColumnDisplayTextEventHandler(this.OnMainGridViewCustomColumnDisplayText);
            // 
            // idGridColumn
            // 
            resources.ApplyResources(this.idGridColumn, "idGridColumn");
            this.idGridColumn.FieldName = "Id";
            this.idGridColumn.Name = "idGridColumn";
            this.idGridColumn.OptionsColumn.AllowEdit = false;
            this.idGridColumn.OptionsColumn.AllowFocus = false;
            this.idGridColumn.OptionsColumn.AllowShowHide = false;
            this.idGridColumn.OptionsColumn.ReadOnly = true;
            this.idGridColumn.OptionsColumn.ShowInCustomizationForm = false;
            this.idGridColumn.OptionsColumn.ShowInExpressionEditor = false;
            this.idGridColumn.OptionsEditForm.Visible = DevExpress.Utils.DefaultBoolean.False;
            // 
            // clientIdGridColumn
            // 
            resources.ApplyResources(this.clientIdGridColumn, "clientIdGridColumn");
            this.clientIdGridColumn.FieldName = "ClientId";
            this.clientIdGridColumn.Name = "clientIdGridColumn";
            this.clientIdGridColumn.OptionsColumn.AllowEdit = false;
            this.clientIdGridColumn.OptionsColumn.AllowFocus = false;
            this.clientIdGridColumn.OptionsColumn.AllowShowHide = false;
            this.clientIdGridColumn.OptionsColumn.ReadOnly = true;
            this.clientIdGridColumn.OptionsColumn.ShowInCustomizationForm = false;
            this.clientIdGridColumn.OptionsColumn.ShowInExpressionEditor = false;
            this.clientIdGridColumn.OptionsEditForm.Visible = DevExpress.Utils.DefaultBoolean.False;
            // 
            // dateCreatedGridColumn
            // 
            resources.ApplyResources(this.dateCreatedGridColumn, "dateCreatedGridColumn");
            this.dateCreatedGridColumn.DisplayFormat.FormatString = "g";
            this.dateCreatedGridColumn.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.dateCreatedGridColumn.FieldName = "DateCreated";
            this.dateCreatedGridColumn.GroupFormat.FormatString = "d";
            this.dateCreatedGridColumn.GroupFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.dateCreatedGridColumn.Name = "dateCreatedGridColumn";
            this.dateCreatedGridColumn.OptionsColumn.AllowEdit = false;
            this.dateCreatedGridColumn.OptionsColumn.AllowFocus = false;
            this.dateCreatedGridColumn.OptionsColumn.ReadOnly = true;
            // 
            // moduleTypeIdGridColumn
            // 
            this.moduleTypeIdGridColumn.AppearanceCell.Options.UseTextOptions = true;
            this.moduleTypeIdGridColumn.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            resources.ApplyResources(this.moduleTypeIdGridColumn, "moduleTypeIdGridColumn");
            this.moduleTypeIdGridColumn.FieldName = "ModuleTypeId";
            this.moduleTypeIdGridColumn.Name = "moduleTypeIdGridColumn";
            this.moduleTypeIdGridColumn.OptionsColumn.AllowEdit = false;
            this.moduleTypeIdGridColumn.OptionsColumn.AllowFocus = false;
            this.moduleTypeIdGridColumn.OptionsColumn.ReadOnly = true;
            // 
            // modificationGridColumn
            // 
            this.modificationGridColumn.AppearanceCell.Options.UseTextOptions = true;
            this.modificationGridColumn.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            resources.ApplyResources(this.modificationGridColumn, "modificationGridColumn");
            this.modificationGridColumn.FieldName = "ModificationId";
            this.modificationGridColumn.Name = "modificationGridColumn";
            this.modificationGridColumn.OptionsColumn.AllowEdit = false;
            this.modificationGridColumn.OptionsColumn.AllowFocus = false;
            this.modificationGridColumn.OptionsColumn.ReadOnly = true;
            // 
            // versionGridColumn
            // 
            this.versionGridColumn.AppearanceCell.Options.UseTextOptions = true;
            this.versionGridColumn.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.versionGridColumn.AppearanceCell.TextOptions.Trimming = DevExpress.Utils.Trimming.EllipsisCharacter;
            this.versionGridColumn.AppearanceCell.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            resources.ApplyResources(this.versionGridColumn, "versionGridColumn");
            this.versionGridColumn.FieldName = "Version";
            this.versionGridColumn.Name = "versionGridColumn";
            this.versionGridColumn.OptionsColumn.AllowEdit = false;
            this.versionGridColumn.OptionsColumn.AllowFocus = false;
            this.versionGridColumn.OptionsColumn.ReadOnly = true;
            // 
            // mainLayoutControl
            // 
            this.mainLayoutControl.AllowCustomizationMenu = false;
            this.mainLayoutControl.Controls.Add(this.mainGridControl);
            resources.ApplyResources(this.mainLayoutControl, "mainLayoutControl");
            this.mainLayoutControl.Name = "mainLayoutControl";
            this.mainLayoutControl.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(938, 385, 250, 350);
            this.mainLayoutControl.Root = this.mainLayoutControlGroup;
            // 
            // mainLayoutControlGroup
            // 
            resources.ApplyResources(this.mainLayoutControlGroup, "mainLayoutControlGroup");
            this.mainLayoutControlGroup.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.mainLayoutControlGroup.GroupBordersVisible = false;
            this.mainLayoutControlGroup.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.mainGridLayoutControlItem});
            this.mainLayoutControlGroup.Location = new System.Drawing.Point(0, 0);
            this.mainLayoutControlGroup.Name = "mainLayoutControlGroup";
            this.mainLayoutControlGroup.Size = new System.Drawing.Size(768, 528);
            this.mainLayoutControlGroup.TextVisible = false;
            // 
            // mainGridLayoutControlItem
            // 
            this.mainGridLayoutControlItem.Control = this.mainGridControl;
            resources.ApplyResources(this.mainGridLayoutControlItem, "mainGridLayoutControlItem");
            this.mainGridLayoutControlItem.Location = new System.Drawing.Point(0, 0);
            this.mainGridLayoutControlItem.Name = "mainGridLayoutControlItem";
            this.mainGridLayoutControlItem.Size = new System.Drawing.Size(748, 508);
            this.mainGridLayoutControlItem.TextSize = new System.Drawing.Size(0, 0);
            this.mainGridLayoutControlItem.TextToControlDistance = 0;
            this.mainGridLayoutControlItem.TextVisible = false;
            // 
            // mainBarManager
            // 
            this.mainBarManager.AllowCustomization = false;
            this.mainBarManager.AllowMoveBarOnToolbar = false;
            this.mainBarManager.AllowQuickCustomization = false;
            this.mainBarManager.AllowShowToolbarsPopup = false;
            this.mainBarManager.Bars.AddRange(new DevExpress.XtraBars.Bar[] {
            this.toolBar,
            this.statusBar});
            this.mainBarManager.DockControls.Add(this.barDockControlTop);
            this.mainBarManager.DockControls.Add(this.barDockControlBottom);
            this.mainBarManager.DockControls.Add(this.barDockControlLeft);
            this.mainBarManager.DockControls.Add(this.barDockControlRight);
            this.mainBarManager.Form = this;
            this.mainBarManager.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.uploadBarButtonItem,
            this.statusBarStaticItem,
            this.updateDeviceBarButtonItem,
            this.objectNumberBarStaticItem});
            this.mainBarManager.MaxItemId = 10;
            this.mainBarManager.StatusBar = this.statusBar;
            // 
            // toolBar
            // 
            this.toolBar.BarName = "Tools";
            this.toolBar.DockCol = 0;
            this.toolBar.DockRow = 0;
            this.toolBar.DockStyle = DevExpress.XtraBars.BarDockStyle.Top;
            this.toolBar.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.uploadBarButtonItem),
            new DevExpress.XtraBars.LinkPersistInfo(this.objectNumberBarStaticItem),
            new DevExpress.XtraBars.LinkPersistInfo(this.updateDeviceBarButtonItem)});
            this.toolBar.OptionsBar.AllowQuickCustomization = false;
            this.toolBar.OptionsBar.DrawDragBorder = false;
            this.toolBar.OptionsBar.UseWholeRow = true;
            resources.ApplyResources(this.toolBar, "toolBar");
            // 
            // uploadBarButtonItem
            // 
            resources.ApplyResources(this.uploadBarButtonItem, "uploadBarButtonItem");
            this.uploadBarButtonItem.Glyph = ((System.Drawing.Image)(resources.GetObject("uploadBarButtonItem.Glyph")));
            this.uploadBarButtonItem.Id = 0;
            this.uploadBarButtonItem.ItemShortcut = new DevExpress.XtraBars.BarShortcut((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.O));
            this.uploadBarButtonItem.LargeGlyph = ((System.Drawing.Image)(resources.GetObject("uploadBarButtonItem.LargeGlyph")));
            this.uploadBarButtonItem.Name = "uploadBarButtonItem";
            this.uploadBarButtonItem.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
            this.uploadBarButtonItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.OnUploadBarButtonItemClick);
            // 
            // objectNumberBarStaticItem
            // 
            this.objectNumberBarStaticItem.Alignment = DevExpress.XtraBars.BarItemLinkAlignment.Right;
            resources.ApplyResources(this.objectNumberBarStaticItem, "objectNumberBarStaticItem");
            this.objectNumberBarStaticItem.Id = 8;
            this.objectNumberBarStaticItem.Name = "objectNumberBarStaticItem";
            this.objectNumberBarStaticItem.TextAlignment = System.Drawing.StringAlignment.Near;
            this.objectNumberBarStaticItem.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            // 
            // updateDeviceBarButtonItem
            // 
            this.updateDeviceBarButtonItem.Alignment = DevExpress.XtraBars.BarItemLinkAlignment.Right;
            resources.ApplyResources(this.updateDeviceBarButtonItem, "updateDeviceBarButtonItem");
            this.updateDeviceBarButtonItem.Id = 7;
            this.updateDeviceBarButtonItem.Name = "updateDeviceBarButtonItem";
            this.updateDeviceBarButtonItem.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            this.updateDeviceBarButtonItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.OnUpdateDeviceBarButtonItemClick);
            // 
            // statusBar
            // 
            this.statusBar.BarName = "Status bar";
            this.statusBar.CanDockStyle = DevExpress.XtraBars.BarCanDockStyle.Bottom;
            this.statusBar.DockCol = 0;
            this.statusBar.DockRow = 0;
            this.statusBar.DockStyle = DevExpress.XtraBars.BarDockStyle.Bottom;
            this.statusBar.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.statusBarStaticItem)});
            this.statusBar.OptionsBar.AllowQuickCustomization = false;
            this.statusBar.OptionsBar.DrawDragBorder = false;
            this.statusBar.OptionsBar.UseWholeRow = true;
            resources.ApplyResources(this.statusBar, "statusBar");
            // 
            // statusBarStaticItem
            // 
            resources.ApplyResources(this.statusBarStaticItem, "statusBarStaticItem");
            this.statusBarStaticItem.Id = 3;
            this.statusBarStaticItem.Name = "statusBarStaticItem";
            this.statusBarStaticItem.TextAlignment = System.Drawing.StringAlignment.Near;
            // 
            // barDockControlTop
            // 
            this.barDockControlTop.CausesValidation = false;
            resources.ApplyResources(this.barDockControlTop, "barDockControlTop");
            // 
            // barDockControlBottom
            // 
            this.barDockControlBottom.CausesValidation = false;
            resources.ApplyResources(this.barDockControlBottom, "barDockControlBottom");
            // 
            // barDockControlLeft
            // 
            this.barDockControlLeft.CausesValidation = false;
            resources.ApplyResources(this.barDockControlLeft, "barDockControlLeft");
            // 
            // barDockControlRight
            // 
            this.barDockControlRight.CausesValidation = false;
            resources.ApplyResources(this.barDockControlRight, "barDockControlRight");
            // 
            // FirmwareListWindow
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.mainLayoutControl);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.MinimizeBox = false;
            this.Name = "FirmwareListWindow";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Load += new System.EventHandler(this.OnLoad);
            ((System.ComponentModel.ISupportInitialize)(this.mainGridControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mainGridView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mainLayoutControl)).EndInit();
            this.mainLayoutControl.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.mainLayoutControlGroup)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mainGridLayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mainBarManager)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
