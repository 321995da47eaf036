using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace tavl
{
    /// <summary>
    /// Base of the windows the object list opens for one object: the object's records of the
    /// last day from the server, newest first, one row per record with the record columns the
    /// window shows and one column per data source it shows.
    /// </summary>
    public abstract class ObjectDataFormBase : XtraForm
    {
        protected const string TimeColumn = "GpsTime";

        private DataGridView _dataGridView;

        protected ObjectDataFormBase(FormVars formVars)
        {
            ObjectId = formVars.ObjectId;
            InitializeComponent();
            Text = formVars.WindowTitle ?? formVars.ObjectName ?? ObjectData.Instance.GetObjectName(ObjectId);
            Load += (sender, e) => RefreshData();
        }

        protected int ObjectId { get; set; }

        /// <summary>
        /// The end of the period read; the period is the day before it.
        /// </summary>
        protected DateTime DateTo { get; set; } = DateTime.Now;

        protected DataGridView DataGridView
        {
            get { return _dataGridView; }
        }

        /// <summary>
        /// Record columns shown besides the time.
        /// </summary>
        protected virtual IEnumerable<string> MessageColumns
        {
            get { return Enumerable.Empty<string>(); }
        }

        /// <summary>
        /// Whether the window shows the data source (a DataSource row with its ClientDataSource
        /// row, which can be null).
        /// </summary>
        protected abstract bool ShowsDataSource(DataRow dataSource, DataRow clientDataSource);

        protected void RefreshData()
        {
            Cursor = Cursors.WaitCursor;
            try
            {
                var dataSet = SessionData.Service.GetObjectMessagesOnly(ObjectId, DateTo.AddDays(-1), DateTo, 0);
                ShowData(CreateDataTable(dataSet));
            }
            finally
            {
                Cursor = Cursors.Default;
            }
        }

        protected virtual void ShowData(DataTable table)
        {
            _dataGridView.DataSource = table;
        }

        private DataTable CreateDataTable(DataSet dataSet)
        {
            var messages = dataSet.Tables["Message"];
            var table = new DataTable("ObjectData");
            var messageColumns = new[] { TimeColumn }.Concat(MessageColumns).Where(messages.Columns.Contains).ToList();
            foreach (var column in messageColumns)
            {
                table.Columns.Add(column, messages.Columns[column].DataType);
            }

            var clientDataSources = dataSet.Tables["ClientDataSource"];
            var dataSources = dataSet.Tables["DataSource"].AsEnumerable()
                .Where(x => ShowsDataSource(x, clientDataSources == null ? null : clientDataSources.AsEnumerable()
                    .FirstOrDefault(c => Equals(c["ClientDataSourceId"], x["ClientDataSourceId"]))))
                .ToDictionary(x => Convert.ToInt32(x["DataSourceId"]), x => Convert.ToString(x["Name"]));
            foreach (var name in dataSources.Values.Distinct())
            {
                table.Columns.Add(name, typeof(double));
            }

            var rowsByMessage = new Dictionary<long, DataRow>();
            foreach (var message in messages.AsEnumerable().OrderByDescending(x => x.Field<DateTime>(TimeColumn)))
            {
                var row = table.NewRow();
                foreach (var column in messageColumns)
                {
                    row[column] = message[column];
                }
                table.Rows.Add(row);
                rowsByMessage[Convert.ToInt64(message["MessageId"])] = row;
            }

            foreach (var data in dataSet.Tables["Data"].AsEnumerable())
            {
                DataRow row;
                string name;
                if (rowsByMessage.TryGetValue(Convert.ToInt64(data["MessageId"]), out row) && dataSources.TryGetValue(Convert.ToInt32(data["DataSourceId"]), out name))
                {
                    row[name] = data["Value"];
                }
            }

            return table;
        }

        private void InitializeComponent()
        {
            _dataGridView = new DataGridView
            {
                Dock = DockStyle.Fill,
                ReadOnly = true,
                AllowUserToAddRows = false,
                AllowUserToDeleteRows = false,
                RowHeadersVisible = false,
                AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.AllCells
            };

            SuspendLayout();
            Controls.Add(_dataGridView);
            ClientSize = new Size(640, 400);
            StartPosition = FormStartPosition.CenterParent;
            ResumeLayout(false);
        }
    }
}
