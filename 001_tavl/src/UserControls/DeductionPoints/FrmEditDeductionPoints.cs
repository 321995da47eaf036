/*
 * Edits, for one object, the DateCreated value of each of its maintenance service assignments,
 * which the grid shows as the deduction point. On load it takes the client's assignment rows for
 * that object, adds a read-only service name and binds them to a grid. Save sends only the
 * modified rows to the server as a MaintenanceServiceObject table.
 */
using System;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using Telleza.Common.Track;
using tavl.Properties;

namespace tavl.UserControls.DeductionPoints
{
    /// <summary>
    /// The deduction points of one object: for each maintenance service assigned to it, the time
    /// from which the service is counted (DateCreated of the assignment). Save sends the changed
    /// assignments to the server.
    /// </summary>
    public class FrmEditDeductionPoints : XtraForm
    {
        private const string ServiceColumn = "Service";
        private const string DeductionPointColumn = "DateCreated";

        /// <summary>
        /// The object whose assignments are shown; it is fixed for the form's lifetime.
        /// </summary>
        private readonly int _objectId;
        /// <summary>
        /// A local copy of the object's assignment rows plus the display-only Service column.
        /// </summary>
        private DataTable _assignments;
        private DataGridView _deductionPointsDataGridView;

        public FrmEditDeductionPoints(int objectId)
        {
            _objectId = objectId;
            InitializeComponent();
            Text = Resources.FrmMaintenanceSrvManagement_MenuItem_EditDeductionPoint + " - " + ObjectData.Instance.GetObjectName(objectId);
            // Reading waits for Load, so the grid built in InitializeComponent exists before it is
            // filled.
            Load += (sender, e) => ReadDeductionPoints();
        }

        private void ReadDeductionPoints()
        {
            var dataSet = SessionData.Service.GetClientMaintenanceServices(TrackData.ClientId);
            var services = dataSet.Tables["MaintenanceService"];

            // Clone copies only the schema; the matching rows are imported next.
            _assignments = dataSet.Tables["MaintenanceServiceObject"].Clone();
            // Convert.ToInt32 lets ObjectId be compared whatever numeric type the server column
            // uses.
            foreach (var row in dataSet.Tables["MaintenanceServiceObject"].AsEnumerable().Where(x => Convert.ToInt32(x["ObjectId"]) == _objectId))
            {
                _assignments.ImportRow(row);
            }

            _assignments.Columns.Add(ServiceColumn, typeof(string));
            foreach (DataRow row in _assignments.Rows)
            {
                var service = services.AsEnumerable().FirstOrDefault(x => Equals(x["MaintenanceServiceId"], row["MaintenanceServiceId"]));
                row[ServiceColumn] = service == null ? null : service["Name"];
            }

            // Filling the Service column marks rows Modified; accepting here makes only later user
            // edits count as changes on save.
            _assignments.AcceptChanges();
            _deductionPointsDataGridView.DataSource = _assignments;
        }

        private void OnSaveButtonClick(object sender, EventArgs e)
        {
            // Commits a cell still being edited, so its value is in the table before changes are
            // collected.
            _deductionPointsDataGridView.EndEdit();
            // GetChanges returns null when nothing was modified, which skips the server call.
            var changes = _assignments.GetChanges(DataRowState.Modified);
            if (changes != null)
            {
                // The Service column exists only for display, and the table takes the name the
                // server's dataset uses.
                changes.Columns.Remove(ServiceColumn);
                changes.TableName = "MaintenanceServiceObject";
                SessionData.Service.UpdateMaintenanceServiceObject(new DataSet { Tables = { changes } });
                // Marks the sent rows unchanged, so a second save does not resend them.
                _assignments.AcceptChanges();
            }

            DialogResult = DialogResult.OK;
        }

        private void InitializeComponent()
        {
            _deductionPointsDataGridView = new DataGridView
            {
                Dock = DockStyle.Fill,
                AutoGenerateColumns = false,
                AllowUserToAddRows = false,
                AllowUserToDeleteRows = false,
                RowHeadersVisible = false,
                AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill
            };
            _deductionPointsDataGridView.Columns.Add(new DataGridViewTextBoxColumn { DataPropertyName = ServiceColumn, HeaderText = Resources.Name, ReadOnly = true });
            _deductionPointsDataGridView.Columns.Add(new DataGridViewTextBoxColumn { DataPropertyName = DeductionPointColumn, HeaderText = Resources.FrmMaintenanceSrvObjIgnition_DeductionPoint });

            var saveButton = new Button { Text = Resources.Save, Dock = DockStyle.Bottom };
            saveButton.Click += OnSaveButtonClick;

            SuspendLayout();
            Controls.Add(_deductionPointsDataGridView);
            Controls.Add(saveButton);
            ClientSize = new Size(420, 300);
            StartPosition = FormStartPosition.CenterParent;
            ResumeLayout(false);
        }
    }
}
