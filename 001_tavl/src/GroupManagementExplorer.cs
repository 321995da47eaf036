namespace tavl
{
    using System.Windows.Forms;

    using DataExplorer;

    using tavl.Properties;

    /// <summary>
    /// Explorer of the client's object groups: the list shows their names and the details page
    /// edits the name of the current one. The data source (a GroupManagementDataSource) reads,
    /// creates, updates and deletes them on the server.
    /// </summary>
    public class GroupManagementExplorer : DataExplorerBase
    {
        private readonly GroupManagementExplorerGrid groupManagementExplorerGrid;
        private readonly TextBox nameTextBox;

        public GroupManagementExplorer()
        {
            groupManagementExplorerGrid = new GroupManagementExplorerGrid { Dock = DockStyle.Fill };
            listTabPage.Controls.Add(groupManagementExplorerGrid);

            var layout = new TableLayoutPanel { Dock = DockStyle.Top, ColumnCount = 2, AutoSize = true };
            layout.ColumnStyles.Add(new ColumnStyle(SizeType.AutoSize));
            layout.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100));
            nameTextBox = new TextBox { Dock = DockStyle.Fill };
            layout.Controls.Add(new Label { Text = Resources.GroupManagementColumnName, AutoSize = true, Anchor = AnchorStyles.Left });
            layout.Controls.Add(nameTextBox);
            detailsTabPage.Controls.Add(layout);

            Name = "GroupManagementExplorer";
            ListDataGridView = groupManagementExplorerGrid;
            // The main window gives the data source before it shows the explorer, and the base
            // class marshals its toolbar updates to this form's handle.
            CreateHandle();
        }

        protected override void AddDetailsDataBindings()
        {
            base.AddDetailsDataBindings();

            nameTextBox.DataBindings.Add("Text", DataSource.BindingSource, "Name");
        }

        /// <summary>
        /// A group needs a name.
        /// </summary>
        protected override bool ValidateControls()
        {
            return nameTextBox.Text.Trim().Length > 0;
        }

        private class GroupManagementExplorerGrid : DataExplorerGridBase
        {
            public GroupManagementExplorerGrid()
            {
                AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            }

            public override void CreateColumns()
            {
                base.CreateColumns();

                var colName = new DataGridViewTextBoxColumn();
                colName.DataPropertyName = "Name";
                colName.HeaderText = Resources.GroupManagementColumnName;
                colName.Name = "Name";
                Columns.Add(colName);
            }
        }
    }
}
