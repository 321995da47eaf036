using System;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using ZedGraph;

namespace tavl
{
    /// <summary>
    /// The object's temperature and fuel data: the records of the day up to the chosen time in
    /// the list and one curve per sensor in the graph. With the object list as DataSource, the
    /// previous and next buttons move to the neighbouring object and open its data through
    /// OpenObjectForm.
    /// </summary>
    public class ObjectCustomDataForm : ObjectDataFormBase
    {
        private ZedGraphControl _graphControl;

        public ObjectCustomDataForm(FormVars formVars)
            : base(formVars)
        {
            InitializeComponent();
        }

        /// <summary>
        /// The object list the previous and next buttons move through.
        /// </summary>
        public BindingSource DataSource { get; set; }

        /// <summary>
        /// Opens the data of the object with the given id.
        /// </summary>
        public Action<int> OpenObjectForm { get; set; }

        public void FindObjectAndShowGraph(string objectId, DateTime dateTime)
        {
            ObjectId = int.Parse(objectId, CultureInfo.InvariantCulture);
            DateTo = dateTime;
            if (DataSource != null)
            {
                var position = DataSource.Find("ObjectId", ObjectId);
                if (position >= 0)
                {
                    DataSource.Position = position;
                }
            }

            if (IsHandleCreated)
            {
                RefreshData();
            }
        }

        protected override bool ShowsDataSource(DataRow dataSource, DataRow clientDataSource)
        {
            if (clientDataSource == null)
            {
                return false;
            }

            var inputType = ((Telleza.Common.InputType)Convert.ToInt32(clientDataSource["Type"], CultureInfo.InvariantCulture)).ToString();
            return inputType.StartsWith("Temperature", StringComparison.Ordinal) || inputType.IndexOf("Fuel", StringComparison.Ordinal) >= 0;
        }

        protected override void ShowData(DataTable table)
        {
            base.ShowData(table);

            var pane = _graphControl.GraphPane;
            pane.CurveList.Clear();
            pane.Title.Text = Text;
            pane.XAxis.Type = AxisType.Date;
            var colors = new[] { Color.Red, Color.Blue, Color.Green, Color.Orange, Color.Purple, Color.Brown };
            var columns = table.Columns.Cast<DataColumn>().Where(x => x.DataType == typeof(double)).ToList();
            for (var i = 0; i < columns.Count; i++)
            {
                var points = new PointPairList();
                foreach (var row in table.AsEnumerable().Where(x => !x.IsNull(columns[i])).OrderBy(x => x.Field<DateTime>(TimeColumn)))
                {
                    points.Add(new XDate(row.Field<DateTime>(TimeColumn)), row.Field<double>(columns[i]));
                }
                pane.AddCurve(columns[i].ColumnName, points, colors[i % colors.Length], SymbolType.None);
            }

            _graphControl.AxisChange();
            _graphControl.Invalidate();
        }

        private void OnMoveButtonClick(int step)
        {
            if (DataSource == null || DataSource.Count == 0)
            {
                return;
            }

            DataSource.Position = (DataSource.Position + step + DataSource.Count) % DataSource.Count;
            var objectId = Convert.ToInt32(((DataRowView)DataSource.Current)["ObjectId"], CultureInfo.InvariantCulture);
            if (OpenObjectForm != null)
            {
                OpenObjectForm(objectId);
            }
            else
            {
                FindObjectAndShowGraph(objectId.ToString(CultureInfo.InvariantCulture), DateTime.Now);
            }
        }

        private void InitializeComponent()
        {
            _graphControl = new ZedGraphControl { Dock = DockStyle.Bottom, Height = 240 };
            var previousButton = new Button { Text = "<", AutoSize = true };
            previousButton.Click += (sender, e) => OnMoveButtonClick(-1);
            var nextButton = new Button { Text = ">", AutoSize = true };
            nextButton.Click += (sender, e) => OnMoveButtonClick(1);
            var buttons = new FlowLayoutPanel { Dock = DockStyle.Top, AutoSize = true };
            buttons.Controls.Add(previousButton);
            buttons.Controls.Add(nextButton);

            SuspendLayout();
            Controls.Add(_graphControl);
            Controls.Add(buttons);
            ClientSize = new Size(720, 600);
            ResumeLayout(false);
        }
    }
}
