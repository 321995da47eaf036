/*
 * Lists the commands sent to one object in a grid and opens the payload of a selected command. The
 * constructor hooks the shared service's ReadCommandsCompleted event, and Init starts an
 * asynchronous read tagged with this form's own token. The completion handler ignores results
 * carrying any other token and binds the returned Commands table on the UI thread. In the Data
 * column each row gets its own copy of the button editor, carrying the row's Id, and a click
 * fetches that command on a background task and opens it in a CommandData dialog. Localized type,
 * status and caption names are cached in static fields shared by every instance and by the column
 * formatters.
 */
namespace tavl.Commands
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Data;
    using System.Linq;
    using System.Threading.Tasks;
    using System.Windows.Forms;
    using DevExpress.XtraGrid.Columns;
    using DevExpress.XtraGrid.Views.Base;
    using DevExpress.XtraGrid.Views.Grid;
    using DevExpress.XtraEditors.Repository;
    using DevExpress.XtraEditors.Controls;
    using DevExpress.Utils;

    using Jalterex.IO;
    using Jalterex.Logging;
    using Jalterex.Mapping;
    using Jalterex.Windows.Forms;

    using Telleza.Common;

    using tavl.WebRef;
    using tavl.Properties;

    public class CommandListForm : DevExpress.XtraEditors.XtraForm
    {
        private static readonly ILog Log = LogManager.GetLogger(typeof(CommandListForm));

        private readonly int _objectId;
        private readonly string _number;
        /// <summary>
        /// Compared by reference in the completion handler; because the service and its event are
        /// shared, this object is what tells this form's reply apart from replies to other
        /// requests.
        /// </summary>
        private readonly UserState _userState = new UserState();

        private IContainer components;
        private DevExpress.XtraGrid.GridControl gridControlCommands;
        private GridView gridViewCommands;
        private GridColumn Type;
        private GridColumn DateCreated;
        private GridColumn DateCompleted;
        private GridColumn Status;
        private GridColumn DataLength;
        private RepositoryItemButtonEdit repositoryItemButtonEditAction;
        private GridColumn DataAction;

        private enum ButtonType
        {
            None,
            Download,
            Show
        }

        public CommandListForm(int objectId, string number)
        {
            _objectId = objectId;
            _number = number;
            this.InitializeComponent();
            // The handler is attached before Init, because Init issues the read whose completion
            // raises this event.
            SessionData.Service.ReadCommandsCompleted -= Service_ReadCommandsCompleted;
            SessionData.Service.ReadCommandsCompleted += Service_ReadCommandsCompleted;

            this.Init();
        }

        private void Service_ReadCommandsCompleted(object sender, ReadCommandsCompletedEventArgs e)
        {
            if (!ReferenceEquals(e.UserState, _userState))
                return;

            // Errors and cancellations are only logged, and the grid then stays without data.
            if (e.Error != null)
            {
                Log.Error(e.Error);
                return;
            }

            if (e.Cancelled)
            {
                Log.Info("Service_ReadCommandsCompleted canceled");
                return;
            }

            this.SetData(e.Result);
        }

        private void Init()
        {
            // Must run first: it fills the static lists that the Type and Status formatters read
            // when the grid formats its cells.
            this.CheckMemberLocalization();
            gridViewCommands.CustomRowCellEdit += gridViewCommands_CustomRowCellEdit;
            Type.DisplayFormat.Format = new TypeColumnFormatter();
            Status.DisplayFormat.Format = new StatusColumnFormatter();
            DataLength.DisplayFormat.Format = new DataLengthColumnFormatter();
            SessionData.Service.ReadCommandsAsync(_objectId, allUsers: false, userState: _userState);
        }

        private void gridViewCommands_CustomRowCellEdit(object sender, CustomRowCellEditEventArgs e)
        {
            // Only the Data column is customised. The shared editor is copied per row so each
            // row's button can carry its own Id, visibility, image and tooltip without changing
            // the others.
            if (e.Column != DataAction)
                return;
            var item = new RepositoryItemButtonEdit();
            item.Assign(e.RepositoryItem);
            // Id is read from the bound row by field name even though the view has no Id column;
            // the click handler reads it back from the button's Tag.
            var editingId = gridViewCommands.GetRowCellValue(e.RowHandle, "Id");
            var button = item.Buttons[0];            
            button.Tag = editingId;
            var columnType = GetUnboudColumnType(this.gridViewCommands, e.RowHandle);
            
            button.Visible = columnType != ButtonType.None;
            
            button.Image = columnType == ButtonType.Download ? Resources.download_16x16 : Resources.zoomin_16x16;
            button.ToolTip = columnType == ButtonType.Download ? Resources.DownloadData : Resources.ShowLog;
            e.RepositoryItem = item;
            
        }

        private void repositoryItemButtonEditAction_Click(object sender, ButtonPressedEventArgs e)
        {
            // ReadCommand is a blocking service call, so it runs on a worker task to keep the grid
            // responsive.
            var id = (int)e.Button.Tag;
            Task.Factory.StartNew(() => this.GetItem(id));
        }

        private void SetData(DataSet ds)
        {
            try
            {
                this.InvokeAsync(new Action(() =>
                                                {
                                                    // The DataSet must contain a table named Commands.
                                                    // Captions are set after binding, from the static
                                                    // cache.
                                                    this.gridControlCommands.DataSource = new BindingSource(ds, "Commands");
                                                    SetGridColumnCaptions(this.gridViewCommands);
                                                }));
            }
            catch(Exception e)
            {
                Log.Error(e);
            }
        }

        /// <summary>
        /// Reads the full command, whose Data field is a byte array in the first row of the first
        /// table, then takes the type and completion date from the grid's own bound row with the
        /// same Id. Any failure, such as no matching row or a Data value that is not a byte array,
        /// is logged and reported in a message box. The dialog is shown modally over this form
        /// through InvokeAsync.
        /// </summary>
        private void GetItem(int id)
        {
            try
            {
                using (var ds = SessionData.Service.ReadCommand(id))
                {
                    var binaryData = (byte[])ds.Tables[0].Rows[0]["Data"];

                    var row = ((DataSet)((BindingSource)gridControlCommands.DataSource).DataSource).Tables[0].AsEnumerable().First(x => x.Field<int>("Id") == id);

                    var type = (ObjectCommandType)row.Field<int>("Type");
                    var dateCompleted = row.Field<DateTime?>("DateCompleted");

                    var formCommandData = new CommandData(_number, _localizedCommandTypes.First(t => t.Key == type).Value, type, dateCompleted, binaryData)
                    {
                        StartPosition = FormStartPosition.CenterParent
                    };
                    this.InvokeAsync(() => formCommandData.ShowDialog(this));
                }
            }
            catch (Exception ex)
            {
                Log.Error(ex);
                MessageBox.Show(this, tavl.Properties.Resources.Error_OnDecodingSelectedData + Environment.NewLine + tavl.Properties.Resources.Error_DetailedInfoInLog, tavl.Properties.Resources.Error);
            }
        }

        private void CheckMemberLocalization()
        {
            this.Text = string.Format(Resources.CommandsFormTitleFormat, _number);
            // Filled once per process, so later instances reuse these lists even if the UI culture
            // has changed.
            if (_localizedCommandTypes == null)
            {
                _localizedCommandTypes = EnumExtensions.GetLocalizedEnumPairList<ObjectCommandType>(Resources.ResourceManager);
            }
            if (_localizedCommandStatuses == null)
            {
                _localizedCommandStatuses = EnumExtensions.GetLocalizedEnumPairList<CommandStatus>(Resources.ResourceManager);
            }
        }

        /// <summary>
        /// Static, so shared by all instances and read by the nested formatters, which hold no
        /// reference to the form.
        /// </summary>
        private static IList<KeyValuePair<CommandStatus, string>> _localizedCommandStatuses;
        private static IList<KeyValuePair<ObjectCommandType, string>> _localizedCommandTypes;
        private static IDictionary<string, string> _localizedGridColumns;

        private static void SetGridColumnCaptions(ColumnView grid)
        {
            var mgr = Resources.ResourceManager;
            // The dictionary is built from the first grid passed in and then reused, so a later
            // grid with a field name not in it makes the lookup below throw. Distinct keeps
            // ToDictionary from failing when two columns share a field name.
            var values = _localizedGridColumns
                         ??
                         (_localizedGridColumns =
                          grid.Columns.Cast<GridColumn>().Select(x => x.FieldName).Distinct()
                              .ToDictionary(
                                  c => c,
                                  c =>
                                  {
                                      // Lookup order: prefixed key in the current culture, then
                                      // invariant, then the bare field name in both, and finally
                                      // the field name itself. For Status this tries
                                      // ComandsGridColumn_Status before Status.
                                      var key = "ComandsGridColumn_" + c;
                                      return mgr.GetString(key) ??
                                             mgr.GetString(key, System.Globalization.CultureInfo.InvariantCulture) ??
                                             mgr.GetString(c) ??
                                             mgr.GetString(c, System.Globalization.CultureInfo.InvariantCulture) ??
                                             c;
                                  }));

            grid.Columns.Cast<GridColumn>().ForEach(
                c =>
                {
                    c.Caption = values[c.FieldName];
                });
        }

        /// <summary>
        /// Decides the Data button per row: no payload gives None, a pending Log command gives
        /// Show, and otherwise only a completed GPRS command gives Show while everything else gives
        /// None.
        /// </summary>
        private ButtonType GetUnboudColumnType(ColumnView grid, int rowIndex)
        {
            // Data is read from the list source at the source index of the row handle, while
            // Status and Type are read by view row handle.
            var data = grid.GetListSourceRowCellValue(grid.GetDataSourceRowIndex(rowIndex), "Data");
            var isData = data != null && !(data is DBNull);
            if(!isData)
            {
                return ButtonType.None;
            }
            var status = (CommandStatus)grid.GetRowCellValue(rowIndex, this.Status);
            var cmdType = (ObjectCommandType)grid.GetRowCellValue(rowIndex, Type);
            if (status == CommandStatus.Pending && cmdType == ObjectCommandType.Log)
            {
                return ButtonType.Show;
            }

            if (status != CommandStatus.Completed)
            {
                return ButtonType.None;
            }
            switch (cmdType)
                {
                    case ObjectCommandType.GPRS:
                        return ButtonType.Show;
                    default :
                        return ButtonType.None;
                };
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout: the grid sorts by DateCreated descending, and the Data column uses the
        /// read-only button editor whose click opens the payload.
        /// </summary>
        private void InitializeComponent()
        {
            SerializableAppearanceObject serializableAppearanceObject1 = new SerializableAppearanceObject();
            this.gridControlCommands = new DevExpress.XtraGrid.GridControl();
            this.gridViewCommands = new GridView();
            this.Type = new GridColumn();
            this.DateCreated = new GridColumn();
            this.DateCompleted = new GridColumn();
            this.Status = new GridColumn();
            this.DataLength = new GridColumn();
            this.DataAction = new GridColumn();
            this.repositoryItemButtonEditAction = new RepositoryItemButtonEdit();
            ((ISupportInitialize)(this.gridControlCommands)).BeginInit();
            ((ISupportInitialize)(this.gridViewCommands)).BeginInit();
            ((ISupportInitialize)(this.repositoryItemButtonEditAction)).BeginInit();
            this.SuspendLayout();
            // 
            // gridControlCommands
            // 
            this.gridControlCommands.Dock = DockStyle.Fill;
            this.gridControlCommands.Location = new System.Drawing.Point(0, 0);
            this.gridControlCommands.MainView = this.gridViewCommands;
            this.gridControlCommands.Name = "gridControlCommands";
            this.gridControlCommands.RepositoryItems.AddRange(new RepositoryItem[] {
            this.repositoryItemButtonEditAction});
            this.gridControlCommands.Size = new System.Drawing.Size(913, 655);
            this.gridControlCommands.TabIndex = 5;
            this.gridControlCommands.ViewCollection.AddRange(new BaseView[] {
            this.gridViewCommands});
            // 
            // gridViewCommands
            // 
            this.gridViewCommands.Appearance.HeaderPanel.Options.UseTextOptions = true;
            this.gridViewCommands.Appearance.HeaderPanel.TextOptions.HAlignment = HorzAlignment.Center;
            this.gridViewCommands.Columns.AddRange(new GridColumn[] {
            this.Type,
            this.DateCreated,
            this.DateCompleted,
            this.Status,
            this.DataLength,
            this.DataAction});
            this.gridViewCommands.GridControl = this.gridControlCommands;
            this.gridViewCommands.Name = "gridViewCommands";
            this.gridViewCommands.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.gridViewCommands.SortInfo.AddRange(new GridColumnSortInfo[] {
            new GridColumnSortInfo(this.DateCreated, DevExpress.Data.ColumnSortOrder.Descending)});
            // 
            // Type
            // 
            this.Type.AppearanceCell.Options.UseTextOptions = true;
            this.Type.AppearanceCell.TextOptions.HAlignment = HorzAlignment.Near;
            this.Type.Caption = "Type";
            this.Type.DisplayFormat.FormatType = FormatType.Custom;
            this.Type.FieldName = "Type";
            this.Type.Name = "Type";
            this.Type.OptionsColumn.AllowEdit = false;
            this.Type.Visible = true;
            this.Type.VisibleIndex = 0;
            this.Type.Width = 127;
            // 
            // DateCreated
            // 
            this.DateCreated.AppearanceCell.Options.UseTextOptions = true;
            this.DateCreated.AppearanceCell.TextOptions.HAlignment = HorzAlignment.Center;
            this.DateCreated.Caption = "Date Created";
            this.DateCreated.DisplayFormat.FormatString = "g";
            this.DateCreated.DisplayFormat.FormatType = FormatType.DateTime;
            this.DateCreated.FieldName = "DateCreated";
            this.DateCreated.Name = "DateCreated";
            this.DateCreated.OptionsColumn.AllowEdit = false;
            this.DateCreated.Visible = true;
            this.DateCreated.VisibleIndex = 1;
            this.DateCreated.Width = 127;
            // 
            // DateCompleted
            // 
            this.DateCompleted.AppearanceCell.Options.UseTextOptions = true;
            this.DateCompleted.AppearanceCell.TextOptions.HAlignment = HorzAlignment.Center;
            this.DateCompleted.Caption = "Date Completed";
            this.DateCompleted.DisplayFormat.FormatString = "g";
            this.DateCompleted.DisplayFormat.FormatType = FormatType.DateTime;
            this.DateCompleted.FieldName = "DateCompleted";
            this.DateCompleted.Name = "DateCompleted";
            this.DateCompleted.OptionsColumn.AllowEdit = false;
            this.DateCompleted.Visible = true;
            this.DateCompleted.VisibleIndex = 2;
            this.DateCompleted.Width = 127;
            // 
            // Status
            // 
            this.Status.Caption = "Status";
            this.Status.DisplayFormat.FormatType = FormatType.Custom;
            this.Status.FieldName = "Status";
            this.Status.Name = "Status";
            this.Status.OptionsColumn.AllowEdit = false;
            this.Status.Visible = true;
            this.Status.VisibleIndex = 3;
            this.Status.Width = 127;
            // 
            // DataLength
            // 
            this.DataLength.Caption = "Data Length";
            this.DataLength.DisplayFormat.FormatType = FormatType.Custom;
            this.DataLength.FieldName = "DataLength";
            this.DataLength.Name = "DataLength";
            this.DataLength.OptionsColumn.AllowEdit = false;
            this.DataLength.Visible = true;
            this.DataLength.VisibleIndex = 4;
            this.DataLength.Width = 187;
            // 
            // DataAction
            // 
            this.DataAction.Caption = "Data";
            this.DataAction.ColumnEdit = this.repositoryItemButtonEditAction;
            this.DataAction.Name = "DataAction";
            this.DataAction.Visible = true;
            this.DataAction.VisibleIndex = 5;
            // 
            // repositoryItemButtonEditAction
            // 
            this.repositoryItemButtonEditAction.AutoHeight = false;
            this.repositoryItemButtonEditAction.Buttons.AddRange(new EditorButton[] {
            new EditorButton(ButtonPredefines.Glyph, "Show", -1, true, true, false, DevExpress.XtraEditors.ImageLocation.MiddleLeft, Resources.zoomin_16x16, new KeyShortcut(Keys.None), serializableAppearanceObject1, "Show/download data", null, null, true)});
            this.repositoryItemButtonEditAction.Name = "repositoryItemButtonEditAction";
            this.repositoryItemButtonEditAction.ReadOnly = true;
            this.repositoryItemButtonEditAction.TextEditStyle = TextEditStyles.DisableTextEditor;
            this.repositoryItemButtonEditAction.ButtonClick += new ButtonPressedEventHandler(this.repositoryItemButtonEditAction_Click);
            // 
            // CommandListForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(913, 655);
            this.Controls.Add(this.gridControlCommands);
            this.Name = "CommandListForm";
            this.Text = "CommandList";
            ((ISupportInitialize)(this.gridControlCommands)).EndInit();
            ((ISupportInitialize)(this.gridViewCommands)).EndInit();
            ((ISupportInitialize)(this.repositoryItemButtonEditAction)).EndInit();
            this.ResumeLayout(false);
        }


        /// <summary>
        /// GetFormat returns the formatter itself, so the grid calls Format with the raw cell
        /// value.
        /// </summary>
        private class TypeColumnFormatter : IFormatProvider, ICustomFormatter
        {
            public object GetFormat(Type type)
            {
                return this;
            }

            public string Format(string format, object arg, IFormatProvider formatProvider)
            {
                // The value must be numeric text such as "2"; it is mapped to its localized name,
                // and First throws when no entry matches.
                var commandType = int.Parse(arg.ToString());
                return _localizedCommandTypes.First(x => x.Key.Equals((ObjectCommandType)commandType)).Value;
            }
        }


        private class StatusColumnFormatter : IFormatProvider, ICustomFormatter
        {
            public object GetFormat(Type type)
            {
                return this;
            }

            public string Format(string format, object arg, IFormatProvider formatProvider)
            {
                var status = int.Parse(arg.ToString());
                return _localizedCommandStatuses.First(x => x.Key.Equals((CommandStatus)status)).Value;
            }
        }

        private class DataLengthColumnFormatter : IFormatProvider, ICustomFormatter
        {
            public object GetFormat(Type type)
            {
                return this;
            }

            public string Format(string format, object arg, IFormatProvider formatProvider)
            {
                string[] sizes = { "B", "KB", "MB", "GB" };
                var length = double.Parse(arg.ToString());
                int order = 0;
                // Divides by 1024 until the value is below 1024 or the unit is GB, the largest.
                // Example: 1536 becomes 1.5 KB, while 5 × 1024⁴ bytes stops at GB as 5120 GB.
                while (length >= 1024 && order + 1 < sizes.Length)
                {
                    order++;
                    length = length / 1024;
                }

                   // 0.## prints up to two decimals, so 1,000,000 bytes shows as 976.56 KB.
                   return string.Format("{0:0.##} {1}", length, sizes[order]);
            }
        }
    }

}
