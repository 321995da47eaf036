using System;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using tavl.Properties;

namespace tavl
{
    /// <summary>
    /// The planned actions of one object, read from the server into an editable list. The edit
    /// button saves the added and changed rows (each one create or update call); the delete
    /// button deletes the selected action on the server.
    /// </summary>
    public class FrmPlannedActions : XtraForm
    {
        private const string IdColumn = "PlannedActionId";

        private readonly int _objectId;
        private DataTable _plannedActions;
        private DataGridView _plannedActionsDataGridView;

        public FrmPlannedActions(DataRow objectRow)
        {
            _objectId = Convert.ToInt32(objectRow["ObjectId"]);
            InitializeComponent();
            Text = Resources.ObjectsList_PlannedActions + " - " + objectRow["Number"];
            Load += (sender, e) => ReadPlannedActions();
        }

        private void ReadPlannedActions()
        {
            _plannedActions = SessionData.Service.GetPlannedActionsByObject(_objectId).Tables[0];
            if (_plannedActions.Columns.Contains("ObjectId"))
                _plannedActions.Columns["ObjectId"].DefaultValue = _objectId;
            // The list ends in an empty row of the table, a next one added once it is typed into:
            // Mono's grid mixes up its own new row (entering it adds two rows to the table, and the
            // second new row typed into had no row of the list behind it).
            _plannedActions.ColumnChanged += (sender, e) => { if (e.Row == _plannedActions.Rows[_plannedActions.Rows.Count - 1]) _plannedActions.Rows.Add(); };
            _plannedActions.Rows.Add();
            _plannedActionsDataGridView.DataSource = _plannedActions;
            if (_plannedActionsDataGridView.Columns.Contains(IdColumn))
                _plannedActionsDataGridView.Columns[IdColumn].Visible = false;
            if (_plannedActionsDataGridView.Columns.Contains("ObjectId"))
                _plannedActionsDataGridView.Columns["ObjectId"].Visible = false;
        }

        private static DataSet ToDataSet(DataRow row)
        {
            var table = row.Table.Clone();
            table.ImportRow(row);
            return new DataSet { Tables = { table } };
        }

        private void OnEditButtonClick(object sender, EventArgs e)
        {
            // The row being typed into is still pending in the list (and went to the table on the next
            // row change); ended here, so one left empty is dropped now.
            _plannedActionsDataGridView.EndEdit();
            BindingContext[_plannedActions].EndCurrentEdit();
            foreach (var row in _plannedActions.Rows.Cast<DataRow>().ToList())
            {
                // The list's last row, and one left empty (an ended edit leaves ""), is not saved.
                if (row.RowState == DataRowState.Added && _plannedActions.Columns.Cast<DataColumn>().All(c => c.ColumnName == "ObjectId" || Convert.ToString(row[c]) == ""))
                {
                    row.Delete();
                }
                else if (row.RowState == DataRowState.Added)
                {
                    row[IdColumn] = SessionData.Service.CreatePlannedActions(ToDataSet(row));
                }
                else if (row.RowState == DataRowState.Modified)
                {
                    SessionData.Service.UpdatePlannedActions(ToDataSet(row));
                }
            }

            _plannedActions.AcceptChanges();
            _plannedActions.Rows.Add();
        }

        private void OnDeleteButtonClick(object sender, EventArgs e)
        {
            var row = _plannedActionsDataGridView.CurrentRow == null ? null : _plannedActionsDataGridView.CurrentRow.DataBoundItem as DataRowView;
            if (row == null)
            {
                return;
            }

            // A row not saved yet is only dropped from the list.
            if (row.Row.RowState != DataRowState.Added)
            {
                SessionData.Service.DeletePlannedActions(Convert.ToInt32(row[IdColumn]));
            }

            _plannedActions.Rows.Remove(row.Row);
        }

        private void InitializeComponent()
        {
            _plannedActionsDataGridView = new DataGridView
            {
                Dock = DockStyle.Fill,
                AllowUserToAddRows = false,
                AllowUserToDeleteRows = false,
                RowHeadersVisible = false,
                MultiSelect = false,
                SelectionMode = DataGridViewSelectionMode.FullRowSelect,
                AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill
            };

            var editButton = new Button { Text = Resources.PlannedActionsEditButton, AutoSize = true };
            editButton.Click += OnEditButtonClick;
            var deleteButton = new Button { Text = Resources.PlannedActionsDeleteButton, AutoSize = true };
            deleteButton.Click += OnDeleteButtonClick;
            var buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, AutoSize = true };
            buttons.Controls.Add(editButton);
            buttons.Controls.Add(deleteButton);

            SuspendLayout();
            Controls.Add(_plannedActionsDataGridView);
            Controls.Add(buttons);
            ClientSize = new Size(640, 360);
            StartPosition = FormStartPosition.CenterParent;
            ResumeLayout(false);
        }
    }
}
