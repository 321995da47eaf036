namespace tavl
{
    using System.Windows.Forms;

    using DataExplorer;

    using tavl.Properties;

    /// <summary>
    /// Explorer of the points of sale of one zone: the list shows their names and the details
    /// page edits the name of the current one. The data source (a TradePointItemDataSource for
    /// the zone) reads, creates, updates and deletes them on the server.
    /// </summary>
    public class FrmTradePointItemExplorer : DataExplorerBase
    {
        private readonly TradePointItemExplorerGrid tradePointItemExplorerGrid;
        private readonly TextBox nameTextBox;

        public FrmTradePointItemExplorer()
        {
            tradePointItemExplorerGrid = new TradePointItemExplorerGrid { Dock = DockStyle.Fill };
            listTabPage.Controls.Add(tradePointItemExplorerGrid);

            var layout = new TableLayoutPanel { Dock = DockStyle.Top, ColumnCount = 2, AutoSize = true };
            layout.ColumnStyles.Add(new ColumnStyle(SizeType.AutoSize));
            layout.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100));
            nameTextBox = new TextBox { Dock = DockStyle.Fill };
            layout.Controls.Add(new Label { Text = Resources.Name, AutoSize = true, Anchor = AnchorStyles.Left });
            layout.Controls.Add(nameTextBox);
            detailsTabPage.Controls.Add(layout);

            ListDataGridView = tradePointItemExplorerGrid;
        }

        protected override void AddDetailsDataBindings()
        {
            base.AddDetailsDataBindings();

            nameTextBox.DataBindings.Add("Text", DataSource.BindingSource, "Name");
        }

        /// <summary>
        /// A point of sale needs a name.
        /// </summary>
        protected override bool ValidateControls()
        {
            return nameTextBox.Text.Trim().Length > 0;
        }

        private class TradePointItemExplorerGrid : DataExplorerGridBase
        {
            public TradePointItemExplorerGrid()
            {
                AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            }

            public override void CreateColumns()
            {
                base.CreateColumns();

                var colName = new DataGridViewTextBoxColumn();
                colName.DataPropertyName = "Name";
                colName.HeaderText = Resources.Name;
                colName.Name = "Name";
                Columns.Add(colName);
            }
        }
    }
}
