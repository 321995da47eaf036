/*
 * Shows a grid whose rows are the objects from the main form's last object messages and whose
 * columns are maintenance service types, with each cell holding the object's service record or
 * DBNull. Data is fetched asynchronously, only when the session's server version is at least the
 * required one; the reply goes through the completed handler, which builds the columns first and
 * then a DataTable bound to the grid. A service id, formatted with the invariant culture, is the
 * shared key: it is both the grid column's FieldName and the DataTable column name, and the
 * column's Tag holds the service model. Cells show only a status colour. The context menu opens
 * dialogs and then patches the columns and rows in place instead of reloading.
 */
namespace tavl.UserControls
{
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Drawing;
    using System.Globalization;
    using System.Linq;
    using System.Windows.Forms;

    using DevExpress.Utils;
    using DevExpress.Utils.Menu;
    using DevExpress.XtraEditors;
    using DevExpress.XtraGrid;
    using DevExpress.XtraGrid.Columns;
    using DevExpress.XtraGrid.Views.Base;
    using DevExpress.XtraGrid.Views.Grid;
    using DevExpress.XtraGrid.Views.Grid.ViewInfo;

    using Properties;
    using MaintenanceServices;
    using Telleza.Common;
    using Telleza.Common.Track;

    using UserControls.DeductionPoints;

    public partial class FrmMaintenanceServiceManagement : XtraForm
    {
        /// <summary>
        /// Set once in the constructor. It decides both whether the completion handler is attached
        /// and whether LoadMaintenanceServices sends any request.
        /// </summary>
        private readonly bool _serviceCallsAllowed;
        private readonly Version _requiredServiceVersion = new Version(3, 2, 0, 84);
        /// <summary>
        /// Queried each time a context menu opens, to enable or disable the editing items.
        /// </summary>
        private readonly UserRights _userRights = UserRights.GetInstance();

        public FrmMaintenanceServiceManagement() {
            this.InitializeComponent();

            this._serviceCallsAllowed = SessionData.Version >= this._requiredServiceVersion;

            if (this._serviceCallsAllowed) {
                // Attached only when calls are allowed, so on older servers the grid is never
                // filled.
                SessionData.Service.GetClientMaintenanceServicesCompleted += this.Service_GetClientMaintenanceServicesCompleted;
            }

            // A client change only empties the grid. A change in the object messages triggers a
            // full reload.
            MainForm.Instance.SelectedClientChanged += this.MainForm_OnSelectedClientChanged;
            MainForm.Instance.ObjectsForm.LastObjectMessagesChanged += this.ObjectsForm_LastObjectMessagesChanged;

            this.gridViewMaintenanceService.OptionsView.ColumnAutoWidth = false;
            this.gridViewMaintenanceService.OptionsView.ShowGroupPanel = false;
            this.gridViewMaintenanceService.OptionsView.ShowIndicator = false;
        }

        #region Event Handlers
        /// <summary>
        /// Empties the grid at once so rows from the previous client stay hidden. No request is
        /// sent from here.
        /// </summary>
        private void MainForm_OnSelectedClientChanged(object sender, EventArgs e) {
            this.CleanGridView();
        }

        /// <summary>
        /// Each change starts a new request. LoadMaintenanceServices empties the grid first, so the
        /// grid stays blank until the reply arrives.
        /// </summary>
        private void ObjectsForm_LastObjectMessagesChanged(object sender, EventArgs e) {
            this.LoadMaintenanceServices();
        }

        private void Service_GetClientMaintenanceServicesCompleted(object sender, WebRef.GetClientMaintenanceServicesCompletedEventArgs e) {
            // A cancelled call is ignored without any message, and the grid stays in the cleared
            // state that LoadMaintenanceServices left.
            if (e.Cancelled)
                return;
            if (e.Error != null) {
                // An error is reported to the user, and nothing is bound.
                XtraMessageBox.Show(this, e.Error.Message);
                return;
            }

            DataSet result = e.Result;
            // The key is set only when the table is present. Setting a primary key throws if any
            // MaintenanceServiceObjectId value repeats.
            if (result.Tables.Contains("MaintenanceServiceObject")) {
                DataColumn primaryKey = result.Tables["MaintenanceServiceObject"].Columns["MaintenanceServiceObjectId"];
                result.Tables["MaintenanceServiceObject"].PrimaryKey = new[] { primaryKey };
            }

            // Reached only on success, with the whole result set.
            this.OnMaintenanceServiceDataSourceChanged(result);
        }
        #endregion

        #region Method
        /// <summary>
        /// The grid is cleared before the guards run, so a blocked call still leaves it empty.
        /// Without object messages, or with a ClientId of 0 or less, no request is made. Otherwise
        /// the result arrives later through Service_GetClientMaintenanceServicesCompleted.
        /// </summary>
        private void LoadMaintenanceServices() {
            this.CleanGridView();

            if (this._serviceCallsAllowed == false)
                return;
            // The object rows for the DataTable come from these messages, so without them there is
            // nothing to build rows from.
            if (MainForm.Instance.ObjectsForm.LastObjectMessages == null)
                return;

            if (TrackData.ClientId > 0)
                SessionData.Service.GetClientMaintenanceServicesAsync(TrackData.ClientId);
        }

        /// <summary>
        /// Clears both the column set and the bound source, because the columns are generated per
        /// client and would otherwise outlive their data.
        /// </summary>
        private void CleanGridView() {
            this.gridViewMaintenanceService.Columns.Clear();
            this.gridControlMaintenanceService.DataSource = null;
        }
        #endregion

        #region Grid view update
        /// <summary>
        /// The columns are built before the data source because each grid column binds by FieldName
        /// to a DataTable column with the same id string. Both steps get the same service list, so
        /// the cell models can be linked to their service type.
        /// </summary>
        private void OnMaintenanceServiceDataSourceChanged(DataSet dataSet) {
            var maintenanceServices = this.GetMaintenanceServices(dataSet);
            this.InitializeMaintentanceServiceGridViewColumns(maintenanceServices);

            var maintenanceServiceObjects = this.GetMaintenanceServiceObjectDictionary(dataSet);
            this.InitializeMaintentanceServiceGridViewDataSource(maintenanceServices, maintenanceServiceObjects);
        }

        /// <summary>
        /// Turns each MaintenanceService row into a model and sorts by Code with the default string
        /// comparer, which sets the left-to-right order of the service columns. Field&lt;int&gt;
        /// and Field&lt;short&gt; throw on a DBNull value.
        /// </summary>
        private List<MaintenanceServiceModel> GetMaintenanceServices(DataSet dataSet) {
            var result = dataSet.Tables["MaintenanceService"].AsEnumerable()
                                .Select(x => {
                                    var model = new MaintenanceServiceModel {
                                        MaintenanceServiceId = x.Field<int>("MaintenanceServiceId"),
                                        ClientId = x.Field<int>("ClientId"),
                                        Type = (MaintenanceServiceType)x.Field<short>("Type"),
                                        Code = x.Field<string>("Code"),
                                        Name = x.Field<string>("Name")
                                    };

                                    return model;
                                })
                                .OrderBy(x => x.Code)
                                .ToList();

            return result;
        }

        /// <summary>
        /// Groups service-object rows by ObjectId. For example, rows (object 7, service 1), (object
        /// 7, service 3) and (object 9, service 1) become {7: [s1, s3], 9: [s1]}. Status is stored
        /// as a byte and cast to the enum.
        /// </summary>
        private Dictionary<int, List<MaintenanceServiceObjectModel>> GetMaintenanceServiceObjectDictionary(DataSet dataSet) {
            var result = dataSet.Tables["MaintenanceServiceObject"].AsEnumerable()
                                .GroupBy(x => x.Field<int>("ObjectId"), r => {
                                    var model = new MaintenanceServiceObjectModel {
                                        MaintenanceServiceObjectId = r.Field<int>("MaintenanceServiceObjectId"),
                                        MaintenanceServiceId = r.Field<int>("MaintenanceServiceId"),
                                        ObjectId = r.Field<int>("ObjectId"),
                                        DateCreated = r.Field<DateTime>("DateCreated"),
                                        DateStatusChanged = r.Field<DateTime>("DateStatusChanged"),
                                        Status = (MaintenanceServiceObjectStatus)r.Field<byte>("Status"),
                                        ExpirationLimit = r.Field<long>("ExpirationLimit"),
                                        AlarmLimit = r.Field<long>("AlarmLimit")
                                    };

                                    return model;
                                 })
                                .OrderBy(x => x.Key)
                                .ToDictionary(x => x.Key, x => x.ToList());

            return result;
        }

        /// <summary>
        /// Adds a 150-wide Number column first, followed by one 50-wide column per service in the
        /// order given. Each service column's Tag carries its model, which the menu and click
        /// handlers read back.
        /// </summary>
        private void InitializeMaintentanceServiceGridViewColumns(IEnumerable<MaintenanceServiceModel> maintenanceServices) {
            this.gridViewMaintenanceService.Columns.Clear();

            GridColumn[] maintenanceServiceGridViewColumns = maintenanceServices.Select(
                x => {
                    var column = new GridColumn {
                        FieldName = x.MaintenanceServiceId.ToString(CultureInfo.InvariantCulture),
                        Caption = x.Code,
                        ToolTip = x.Name,
                        Tag = x,
                        Width = 50,
                        Visible = true
                    };

                    return column;
                })
                .ToArray();

            this.gridViewMaintenanceService.Columns
                .Add(new GridColumn {
                        FieldName = "Number",
                        Caption = Resources.Number,
                        Width = 150,
                        Visible = true
                    });

            this.gridViewMaintenanceService.Columns.AddRange(maintenanceServiceGridViewColumns);
        }

        private void InitializeMaintentanceServiceGridViewDataSource(IEnumerable<MaintenanceServiceModel> maintenanceServices,
                                                                     Dictionary<int, List<MaintenanceServiceObjectModel>> maintenanceServiceObjects) {
            // The table has ObjectId, Number and one column per service typed as
            // MaintenanceServiceObjectModel. A cell with no record stays DBNull, which the style
            // handler paints gray.
            var dataTable = new DataTable("MaintentanceServiceStatus");
            DataColumn objectId = dataTable.Columns.Add("ObjectId", typeof(int));
            dataTable.Columns.Add("Number", typeof(string));

            // A List is not an array, so it is copied here. The copy is searched once per record
            // below.
            var models = maintenanceServices as MaintenanceServiceModel[] ?? maintenanceServices.ToArray();
            foreach (var service in models) {
                DataColumn column = new DataColumn(service.MaintenanceServiceId.ToString(CultureInfo.InvariantCulture),
                                                   typeof(MaintenanceServiceObjectModel));
                dataTable.Columns.Add(column);
            }

            // There is one row per object in the Object table, sorted by Number. Objects with no
            // records still get a row whose service cells are all empty.
            var objects = MainForm.Instance.ObjectsForm.LastObjectMessages.Tables["Object"]
                                  .AsEnumerable()
                                  .Select(x => new { ObjectId = x.Field<int>("ObjectId"), Number = x.Field<string>("Number") })
                                  .OrderBy(x => x.Number).ToArray();

            foreach (var @object in objects) {
                var row = dataTable.NewRow();
                row["ObjectId"] = @object.ObjectId;
                row["Number"] = @object.Number;

                if (maintenanceServiceObjects.ContainsKey(@object.ObjectId)) {
                    var objectMaintenanceServices = maintenanceServiceObjects[@object.ObjectId];
                    foreach (MaintenanceServiceObjectModel objectWithService in objectMaintenanceServices) {
                        // Links each record to its service type. Every record's
                        // MaintenanceServiceId needs a matching service column, because the row
                        // indexer on the next step requires a column with that name.
                        objectWithService.MaintenanceService = models.FirstOrDefault(
                            x => x.MaintenanceServiceId == objectWithService.MaintenanceServiceId);

                        row[objectWithService.MaintenanceServiceId.ToString(CultureInfo.InvariantCulture)] = objectWithService;
                    }
                }

                dataTable.Rows.Add(row);
            }

            // Set after filling the table; a repeated ObjectId would make this throw. The key is
            // what lets Rows.Find locate an object's row in the add, update and remove methods.
            dataTable.PrimaryKey = new[] { objectId };
            this.gridControlMaintenanceService.DataSource = dataTable;
        }

        /// <summary>
        /// Adds the DataTable column and then the matching grid column. Existing rows get DBNull in
        /// the new column, so they appear gray.
        /// </summary>
        private void AddMaintenanceService(MaintenanceServiceModel newMaintenanceServiceModel) {
            var column = new GridColumn {
                Caption = newMaintenanceServiceModel.Code, ToolTip = newMaintenanceServiceModel.Name,
                FieldName = newMaintenanceServiceModel.MaintenanceServiceId.ToString(CultureInfo.InvariantCulture),
                Width = 50, Visible = true, Tag = newMaintenanceServiceModel
            };

            var dataTable = this.gridControlMaintenanceService.DataSource as DataTable;
            dataTable.Columns.Add(newMaintenanceServiceModel.MaintenanceServiceId.ToString(CultureInfo.InvariantCulture),
                                  typeof(MaintenanceServiceObjectModel));

            this.gridViewMaintenanceService.Columns.Add(column);
        }

        private void RemoveMaintenanceService(MaintenanceServiceModel maintenanceServiceModel) {
            // The server delete runs synchronously before the grid changes, so if it throws, the
            // column stays in place.
            SessionData.Service.DeleteMaintenanceService(maintenanceServiceModel.MaintenanceServiceId);

            GridColumn column = this.gridViewMaintenanceService.Columns[maintenanceServiceModel.MaintenanceServiceId.ToString(CultureInfo.InvariantCulture)];
            this.gridViewMaintenanceService.Columns.Remove(column);

            // While the grid is bound, the view exposes a DataView, and its Table is the DataTable
            // built earlier.
            var dataView = this.gridViewMaintenanceService.DataSource as DataView;
            dataView.Table.Columns.Remove(maintenanceServiceModel
                                              .MaintenanceServiceId.ToString(CultureInfo.InvariantCulture));
        }

        /// <summary>
        /// Only the header text, the tooltip and the Tag change. The column is found by the old
        /// model's id, which the FieldName keeps, so no data column needs to change.
        /// </summary>
        private void UpdateMaintenanceService(MaintenanceServiceModel maintenanceServiceModel,
                                              MaintenanceServiceModel updatedMaintenanceServiceModel) {
            var column = this.gridViewMaintenanceService
                             .Columns[maintenanceServiceModel.MaintenanceServiceId.ToString(CultureInfo.InvariantCulture)];

            column.Caption = updatedMaintenanceServiceModel.Code;
            column.ToolTip = updatedMaintenanceServiceModel.Name;
            column.Tag = updatedMaintenanceServiceModel;
        }

        private void AddMaintenanceServiceObject(MaintenanceServiceObjectModel maintenanceServiceObjectModel) {
            var tableView = this.gridViewMaintenanceService.DataSource as DataView;
            // Finds the row through the ObjectId primary key and stores the model in that
            // service's cell. The grid then repaints the cell with its status colour.
            var maintenanceServiceRow = tableView.Table.Rows.Find(maintenanceServiceObjectModel.ObjectId);
            maintenanceServiceRow[maintenanceServiceObjectModel
                .MaintenanceServiceId.ToString(CultureInfo.InvariantCulture)] = maintenanceServiceObjectModel;
        }

        private void UpdateMaintenanceServiceObject(MaintenanceServiceObjectModel maintenanceServiceObjectModel) {
            // Reaches the same table as the DataView-based methods, here through the control's
            // DataSource.
            var dataTable = this.gridControlMaintenanceService.DataSource as DataTable;
            var maintenanceServiceRow = dataTable.Rows.Find(maintenanceServiceObjectModel.ObjectId);
            maintenanceServiceRow[maintenanceServiceObjectModel
                .MaintenanceServiceId.ToString(CultureInfo.InvariantCulture)] = maintenanceServiceObjectModel;
        }

        private void RemoveMaintenanceServiceObject(MaintenanceServiceObjectModel maintenanceServiceObjectModel) {
            var dataView = this.gridViewMaintenanceService.DataSource as DataView;
            var maintenanceServiceRow = dataView.Table.Rows.Find(maintenanceServiceObjectModel.ObjectId);
            // The cell is cleared locally before the server delete is sent, so it turns gray even
            // before the call returns.
            maintenanceServiceRow[maintenanceServiceObjectModel.MaintenanceServiceId.ToString()] = DBNull.Value;

            SessionData.Service.DeleteMaintenanceServiceObject(maintenanceServiceObjectModel.MaintenanceServiceObjectId);
        }
        #endregion

        #region Grid view event handlers
        /// <summary>
        /// The Number column keeps its default look. A DBNull cell converts to an empty string and
        /// is painted gray. Any other cell is cast to the record model and coloured by its status,
        /// with black for any status not listed.
        /// </summary>
        private void gridViewMaintenanceService_RowCellStyle(object sender, RowCellStyleEventArgs e) {
            var view = sender as GridView;
            if (view == null)
                return;

            if (e.Column.FieldName == "Number")
                return;

            var value = view.GetRowCellValue(e.RowHandle, e.Column);
            if (value == null || string.IsNullOrEmpty(value.ToString())) {
                e.Appearance.BackColor = Color.Gray;
                return;
            }

            switch (((MaintenanceServiceObjectModel)value).Status) {
                case MaintenanceServiceObjectStatus.Alarm:
                    e.Appearance.BackColor = Color.Gold;
                    break;

                case MaintenanceServiceObjectStatus.Expired:
                    e.Appearance.BackColor = Color.DarkRed;
                    break;

                case MaintenanceServiceObjectStatus.Confirmed:
                    e.Appearance.BackColor = Color.DarkBlue;
                    break;

                case MaintenanceServiceObjectStatus.Pending:
                    e.Appearance.BackColor = Color.Green;
                    break;

                default:
                    e.Appearance.BackColor = Color.Black;
                    break;
            }
        }

        private void gridViewMaintenanceService_CustomColumnDisplayText(object sender, CustomColumnDisplayTextEventArgs e) {
            if (e.Column.FieldName == "Number")
                return;

            // Blanks the text of every service cell so that only the colour shows. The Number
            // column keeps its text.
            e.DisplayText = string.Empty;
        }

        private void gridViewMaintenanceService_PopupMenuShowing(object sender, PopupMenuShowingEventArgs e) {
            if (e.Menu == null)
                return;

            // The built-in items are discarded and the menu is rebuilt from scratch on every
            // opening.
            e.Menu.Items.Clear();

            // Every editing item is enabled by this right. The Confirm item added further down
            // ignores it.
            bool hasEditingRight = this._userRights.CanEditMaintenanceServices();

            // drill down deduction point edit menu item
            if (e.HitInfo.Column != null && e.HitInfo.Column.FieldName == "Number") {
                // On the Number column only a row menu gets an item. The early return keeps all
                // service items off this column.
                if (e.MenuType == GridMenuType.Row)
                    e.Menu.Items.Add(new DXMenuItem(Resources.FrmMaintenanceSrvManagement_MenuItem_EditDeductionPoint, this.OnEditDeductionPoint_Click) {
                            Tag = e.HitInfo,
                            Enabled = hasEditingRight
                        });
                return;
            }

            var view = sender as GridView;
            // This is null when no column was hit. The Number column has already returned, so any
            // other hit column's Tag is its service model.
            MaintenanceServiceModel selectedServiceType = e.HitInfo.Column == null ? null : view.Columns[e.HitInfo.Column.FieldName].Tag as MaintenanceServiceModel;
            // A header menu always offers a new service type. Edit and remove are added only when
            // a service column was hit.
            if (e.MenuType == GridMenuType.Column) {
                e.Menu.Items.Add(new DXMenuItem(Resources.FrmMaintenanceSrvManagement_MenuItem_CreateServiceType, this.OnCreateMaintenanceService_Click) { Enabled = hasEditingRight });

                if (selectedServiceType != null) {
                    e.Menu.Items.Add(new DXMenuItem(Resources.FrmMaintenanceSrvManagement_MenuItem_EditServiceType, this.OnUpdateMaintenanceService_Click) {
                            Tag = selectedServiceType,
                            Enabled = hasEditingRight
                        });
                    e.Menu.Items.Add(new DXMenuItem(Resources.FrmMaintenanceSrvManagement_MenuItem_RemoveServiceType, this.OnRemoveMaintenanceService_Click) {
                            Tag = selectedServiceType,
                            Enabled = hasEditingRight
                        });
                }
            }

            if (selectedServiceType != null && e.MenuType == GridMenuType.Row) {
                // Reads the cell by the service's id string. DBNull means the object has no record
                // for this service yet.
                var row = (DataRowView)view.GetRow(e.HitInfo.RowHandle);
                var value = row[selectedServiceType.MaintenanceServiceId.ToString(CultureInfo.InvariantCulture)];
                if (value == DBNull.Value) {
                    e.Menu.Items.Add(new DXMenuItem(Resources.FrmMaintenanceSrvManagement_MenuItem_CreateService, this.OnCreateObjectMaintenanceService_Click) {
                            Tag = e.HitInfo,
                            Enabled = hasEditingRight
                        });
                }
                else {
                    e.Menu.Items.Add(new DXMenuItem(Resources.FrmMaintenanceSrvManagement_MenuItem_EditService, this.OnUpdateObjectMaintenanceService_Click) {
                            Tag = value,
                            Enabled = hasEditingRight
                        });
                    e.Menu.Items.Add(new DXMenuItem(Resources.FrmMaintenanceSrvManagement_MenuItem_RemoveService, this.OnRemoveObjectMaintenanceService_Click) {
                            Tag = value,
                            Enabled = hasEditingRight
                        });

                    // Offered only for Expired records. BeginGroup puts a separator before the
                    // item.
                    if (((MaintenanceServiceObjectModel)value).Status == MaintenanceServiceObjectStatus.Expired) {
                        e.Menu.Items.Add(new DXMenuItem(Resources.FrmMaintenanceSrvManagement_MenuItem_Confirm, this.OnMaintenanceServiceObjectConfirm_Click) {
                                Tag = value,
                                BeginGroup = true
                            });
                    }
                }
            }
        }

        private void OnCreateMaintenanceService_Click(object sender, EventArgs e) {
            // The dialog is given the current client id. Only an OK result adds a column, built
            // from the model the dialog returns.
            using (FrmMaintenanceServiceType form = new FrmMaintenanceServiceType(TrackData.ClientId)) {
                form.ShowDialog(this);
                if (form.DialogResult == DialogResult.OK) {
                    var createdMaintenanceServiceModel = form.MaintenanceServiceModel;
                    this.AddMaintenanceService(createdMaintenanceServiceModel);
                }
            }
        }

        private void OnUpdateMaintenanceService_Click(object sender, EventArgs e) {
            DXMenuItem menuItem = sender as DXMenuItem;
            // The Tag is the column's model, set by the menu. Its id locates the column, which
            // UpdateMaintenanceService then relabels.
            MaintenanceServiceModel maintenanceServiceModel = menuItem.Tag as MaintenanceServiceModel;
            using (FrmMaintenanceServiceType form = new FrmMaintenanceServiceType(maintenanceServiceModel)) {
                form.ShowDialog(this);
                if (form.DialogResult == DialogResult.OK) {
                    var updatedMaintenanceServiceModel = form.MaintenanceServiceModel;
                    this.UpdateMaintenanceService(maintenanceServiceModel, updatedMaintenanceServiceModel);
                }
            }
        }

        private void OnRemoveMaintenanceService_Click(object sender, EventArgs e) {
            DXMenuItem menuItem = sender as DXMenuItem;
            MaintenanceServiceModel maintenanceServiceModel = menuItem.Tag as MaintenanceServiceModel;
            // Removes the type immediately, with no prompt.
            this.RemoveMaintenanceService(maintenanceServiceModel);
        }

        private void OnEditDeductionPoint_Click(object sender, EventArgs e) {
            var menuItem = sender as DXMenuItem;
            if (menuItem == null)
                return;
            var hitInfo = menuItem.Tag as GridHitInfo;
            if (hitInfo == null)
                return;
            // The object id comes from the row under the cursor, captured in the hit info when the
            // menu was built. The dialog's result is not used, and the grid is not refreshed.
            var objectId = (int)((DataRowView)this.gridViewMaintenanceService.GetRow(hitInfo.RowHandle))["ObjectId"];
            using (FrmEditDeductionPoints form = new FrmEditDeductionPoints(objectId))
                form.ShowDialog(this);
        }

        private void OnCreateObjectMaintenanceService_Click(object sender, EventArgs e) {
            var menuItem = sender as DXMenuItem;
            if (menuItem == null)
                return;
            var hitInfo = menuItem.Tag as GridHitInfo;
            if (hitInfo == null)
                return;
            var objectId = (int)((DataRowView)this.gridViewMaintenanceService.GetRow(hitInfo.RowHandle))["ObjectId"];
            // The hit column's Tag supplies the service type. Passing null as the third argument
            // sets this call apart from the edit path, which passes the existing record.
            var maintenanceServiceModel = this.gridViewMaintenanceService
                                              .Columns[hitInfo.Column.FieldName].Tag as MaintenanceServiceModel;

            using (var form = FrmMaintenanceServiceObjectFactory.CreateFrmMaintenanceServiceObject(objectId, maintenanceServiceModel, null)) {
                form.ShowDialog(this);
                if (form.DialogResult == DialogResult.OK) {
                    var serviceObjectModel = form.MaintenanceServiceObject;
                    this.AddMaintenanceServiceObject(serviceObjectModel);
                }
            }
        }

        private void OnMaintenanceServiceObjectConfirm_Click(object sender, EventArgs e) {
            var menuItem = sender as DXMenuItem;
            if (menuItem == null)
                return;
            var objectWithMaintenanceService = menuItem.Tag as MaintenanceServiceObjectModel;
            if (objectWithMaintenanceService == null)
                return;

            // Changes the shared model in place and writes it back to its cell, so the grid shows
            // the confirmed colour before the server replies. The async update that follows has no
            // completion handling here.
            objectWithMaintenanceService.Status = MaintenanceServiceObjectStatus.Confirmed;
            this.UpdateMaintenanceServiceObject(objectWithMaintenanceService);

            SessionData.Service.UpdateMaintenanceServiceObjectAsync(
                objectWithMaintenanceService.CreateDataSetForUpdate());
        }

        private void OnUpdateObjectMaintenanceService_Click(object sender, EventArgs e) {
            var menuItem = sender as DXMenuItem;
            if (menuItem == null)
                return;
            var serviceObjectModel = menuItem.Tag as MaintenanceServiceObjectModel;
            if (serviceObjectModel == null)
                return;

            // Looks up the column by the record's service id to get the current type model, which
            // UpdateMaintenanceService may have replaced, and hands both models to the dialog.
            var column = this.gridViewMaintenanceService
                             .Columns[serviceObjectModel.MaintenanceServiceId.ToString(CultureInfo.InvariantCulture)];
            var serviceTypeModel = column.Tag as MaintenanceServiceModel;

            using (FrmMaintenanceServiceObjectBase form = FrmMaintenanceServiceObjectFactory
                       .CreateFrmMaintenanceServiceObject(serviceObjectModel.ObjectId, serviceTypeModel, serviceObjectModel)) {
                form.ShowDialog(this);
                if (form.DialogResult == DialogResult.OK) {
                    var updatedServiceObjectModel = form.MaintenanceServiceObject;
                    this.UpdateMaintenanceServiceObject(updatedServiceObjectModel);
                }
            }
        }

        private void OnRemoveObjectMaintenanceService_Click(object sender, EventArgs e) {
            var menuItem = sender as DXMenuItem;
            if (menuItem == null)
                return;

            var serviceObjectModel = menuItem.Tag as MaintenanceServiceObjectModel;
            if (serviceObjectModel == null)
                return;

            // This delegates to RemoveMaintenanceServiceObject, which clears the cell first and
            // then deletes on the server.
            this.RemoveMaintenanceServiceObject(serviceObjectModel);
        }

        private void gridToolTipController_GetActiveObjectInfo(object sender, ToolTipControllerGetActiveObjectInfoEventArgs e) {
            // Acts only when no other tooltip info is set and the pointer is over the grid. The
            // Number column, cells outside rows and empty cells get no tooltip.
            if (e.Info == null && e.SelectedControl == this.gridControlMaintenanceService) {
                var gridView = this.gridControlMaintenanceService.FocusedView as GridView;
                GridHitInfo hitInfo = gridView.CalcHitInfo(e.ControlMousePosition);

                if (!hitInfo.InRowCell || hitInfo.Column == null || hitInfo.Column.FieldName == "Number")
                    return;

                var value = gridView.GetRowCellValue(hitInfo.RowHandle, hitInfo.Column);
                var maintenanceServiceObjectModel = value as MaintenanceServiceObjectModel;

                if (maintenanceServiceObjectModel == null)
                    return;

                // The id combines the row handle with the column's string form, so each cell
                // counts as its own tooltip object.
                var id = string.Format("{0} - {1}", hitInfo.RowHandle, hitInfo.Column);

                // Initialize a tool tip info object.
                string text = maintenanceServiceObjectModel.PrintLimitInfo();
                e.Info = new ToolTipControlInfo(id, text);
            }
        }

        /// <summary>
        /// Opening the form starts the first fetch, which goes through the same guards as later
        /// reloads.
        /// </summary>
        private void MaintenanceServiceManagementFrm_Load(object sender, EventArgs e) {
            this.LoadMaintenanceServices();
        }
        #endregion
    }
}
