/*
 * Adds a group selector to a data explorer's tool bar and limits the explorer's list to rows of
 * the chosen group. On load, the group table is copied from the session data, an optional "no
 * group" row is added, and the table is bound to a combo box. Each selection change becomes a
 * GroupId filter on the main binding source and raises SelectedGroupChanged. New rows take the
 * selected group. A save keeps the edited row in view by switching the combo to that row's group
 * when the current filter would hide it.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using tavl.DataExplorer;
using tavl.Properties;
using Telleza.Common;

namespace tavl.Warnings
{
    public class GroupedDataExplorerBase : DataExplorerBase
    {
        /// <summary>
        /// Set only by SetGroupData, so it stays null until OnLoad runs with grouping enabled.
        /// </summary>
        protected DataSet GroupDataSet;
        /// <summary>
        /// The combo box shares this source, so its Position is the selected group.
        /// </summary>
        protected BindingSource GroupBindingSource;
        private readonly ToolStripLabel _groupToolStripLabel;
        private readonly ToolStripComboBox _groupToolStripComboBox;
        private event EventHandler<SelectedGroupChangedEventArgs> selectedGroupChanged;
        /// <summary>
        /// True only while BeforeSave runs the base save, so that BeforeAddNew refuses new rows
        /// during it.
        /// </summary>
        private volatile bool _suspendAddNew;
        private IContainer components;

        public GroupedDataExplorerBase()
        {
            InitializeComponent();
            // In the designer the method returns here, so the group fields and the combo stay
            // null.
            if(ControlExtensions.IsInDesignMode(this))
                return;

            GroupBindingSource = new BindingSource { DataMember = "Group" };
            // The group choice stays on the tool bar (under Mono a combo box in the overflow shows no list).
            _groupToolStripLabel = new ToolStripLabel(Resources.GroupToolStripLabelText) { Overflow = ToolStripItemOverflow.Never };
            _groupToolStripComboBox = new ToolStripComboBox
            {
                ToolTipText = Resources.GroupToolStripLabelText,
                Overflow = ToolStripItemOverflow.Never,
            };

            // Without a hosted ComboBox the combo is left unbound and no selection handler is
            // attached.
            if(_groupToolStripComboBox.ComboBox == null)
                return;
            _groupToolStripComboBox.ComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
            _groupToolStripComboBox.ComboBox.DisplayMember = "Name";
            _groupToolStripComboBox.ComboBox.ValueMember = "GroupId";
            _groupToolStripComboBox.ComboBox.DataSource = GroupBindingSource;
            _groupToolStripComboBox.ComboBox.SelectedIndexChanged += GroupComboBox_SelectedIndexChanged;
        }

        public int? SelectedGroupId
        {
            // The "no group" row holds DBNull, so "as int?" yields null for it, and also when
            // nothing is selected.
            get { return _groupToolStripComboBox.ComboBox.SelectedValue as int?; }
            set { _groupToolStripComboBox.ComboBox.SelectedValue = value; }
        }

        public event EventHandler<SelectedGroupChangedEventArgs> SelectedGroupChanged
        {
            add { selectedGroupChanged += value; }
            remove { selectedGroupChanged -= value; }
        }

        protected override void OnDataSourceChanged()
        {
            base.OnDataSourceChanged();
            // Re-applies the current group filter to the new data source, which would otherwise
            // show unfiltered rows.
            OnSelectedGroupChanged(new SelectedGroupChangedEventArgs(_groupToolStripComboBox.ComboBox.SelectedValue as int?));
        }

        protected virtual void OnSelectedGroupChanged(SelectedGroupChangedEventArgs e)
        {
            // With grouping disabled, neither the filter nor the event happens.
            if (UserRights.GetInstance().GroupingEnabled())
            {
                // Only tables that have a GroupId column are filtered. For example, group 5 gives
                // "GroupId = 5".
                if (DataSource != null && ((DataSet)DataSource.BindingSource.DataSource).Tables[DataSource.BindingSource.DataMember].Columns.Contains("GroupId"))
                {
                    // A value of -1 is treated like null and selects rows that have no group.
                    if (e.SelectedGroupId != null && e.SelectedGroupId != -1)
                        DataSource.BindingSource.Filter = string.Format(CultureInfo.InvariantCulture, "GroupId = {0}", e.SelectedGroupId.Value);
                    else
                        DataSource.BindingSource.Filter = "GroupId IS NULL";
                }
                if(selectedGroupChanged != null)
                    selectedGroupChanged(this, e);
            }
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            if(ControlExtensions.IsInDesignMode(this))
                return;

            if (UserRights.GetInstance().GroupingEnabled())
            {
                bindingNavigator.Items.Add(new ToolStripSeparator());
                bindingNavigator.Items.Add(_groupToolStripLabel);
                bindingNavigator.Items.Add(_groupToolStripComboBox);
            }

            if (UserRights.GetInstance().GroupingEnabled())
            {
                // Copy keeps the primary key and the added "no group" row out of the shared
                // session table.
                var gd = SessionData.ClientContext.Generic.Tables[@"Group"].Copy();
                var dd = new DataSet(@"Group");
                dd.Tables.Add(gd);
                SetGroupData(dd);
            }
        }

        protected override void OnAddNew(DataOperationEventArgs e)
        {
            base.OnAddNew(e);
            // Gives the new row the selected group, or DBNull for "no group", so the row passes
            // the current filter and stays visible.
            if (e.RowView.Row.Table.Columns.Contains("GroupId"))
            {
                e.RowView["GroupId"] = SelectedGroupId.HasValue ? (object) SelectedGroupId.GetValueOrDefault() : DBNull.Value;
            }
        }

        protected override void OnSelectedTabPageChanged()
        {
            base.OnSelectedTabPageChanged();
            // The group can be changed only on the list page, not while a single record is being
            // edited.
            _groupToolStripComboBox.Enabled = ReferenceEquals(tabControl.SelectedTabPage, listTabPage);
        }

        /// <summary>
        /// Returns an independent, sorted group list, so another control can bind to groups without
        /// moving the tool bar selection. GroupDataSet must already be set.
        /// </summary>
        protected BindingSource CreateGroupBindingSourceCopy()
        {
            DataTable groupDataTable = GroupDataSet.Tables[@"Group"].Clone();
            // The key must accept null before the merge, or the "no group" row could not be
            // copied.
            groupDataTable.Columns[@"GroupId"].AllowDBNull = true;
            groupDataTable.PrimaryKey = new[] { groupDataTable.Columns[@"GroupId"] };
            groupDataTable.Merge(GroupDataSet.Tables[@"Group"]);

            var bindingSource = new BindingSource(groupDataTable, string.Empty)
            {
                Sort = @"GroupId"
            };
            return bindingSource;
        }

        protected override void BeforeSave(System.ComponentModel.CancelEventArgs e)
        {
            // The current row is captured before the save, because the save can change the list.
            var currentRow = DataSource.BindingSource.Current as DataRowView;
            _suspendAddNew = true;
            base.BeforeSave(e);
            var pkName = ((DataSet)DataSource.BindingSource.DataSource).Tables[DataSource.BindingSource.DataMember].PrimaryKey[0].ColumnName;
            // If the saved row is no longer in the filtered list, for example because its GroupId
            // was edited, the combo moves to that row's group and the filter changes with it.
            if (DataSource.BindingSource.Find(pkName, currentRow[pkName]) == -1)
                GroupBindingSource.Position = GroupBindingSource.Find(@"GroupId", currentRow[@"GroupId"]);
            // After any filter change, the row is located again and made current.
            if (DataSource.BindingSource.Find(pkName, currentRow[pkName]) != -1)
                DataSource.BindingSource.Position = DataSource.BindingSource.Find(pkName, currentRow[pkName]);
            _suspendAddNew = false;
        }

        protected override void BeforeAddNew(CancelEventArgs e)
        {
            if (_suspendAddNew)
            {
                e.Cancel = true;
            }
            // The base method still runs and sees the cancel flag.
            base.BeforeAddNew(e);
        }

        private void SetGroupData(DataSet groupDataSet)
        {
            // A user with no groups who may not see ungrouped objects gets a read-only explorer
            // and no group controls.
            if (UserRights.GetInstance().GroupingEnabled())
                if (groupDataSet.Tables[@"Group"].Rows.Count == 0 && !UserRights.GetInstance().CanAccessObjectsWithOutGroups())
                {
                    ReadOnly = true;
                    _groupToolStripLabel.Visible = false;
                    _groupToolStripComboBox.Visible = false;
                }
            GroupDataSet = groupDataSet;
            groupDataSet.Tables[@"Group"].PrimaryKey = new[] { groupDataSet.Tables[@"Group"].Columns[@"GroupId"] };
            groupDataSet.Tables[@"Group"].Columns[@"GroupId"].AllowDBNull = true;
            if (UserRights.GetInstance().CanAccessObjectsWithOutGroups())
            {
                // The "no group" entry has a DBNull key, which filters to "GroupId IS NULL".
                var groupRow = groupDataSet.Tables[@"Group"].NewRow();
                groupRow["GroupId"] = DBNull.Value;
                groupRow["ClientId"] = SessionData.ClientContext.User.Client;
                groupRow["Name"] = Resources.NoGroupAssignedOption;
                groupDataSet.Tables[@"Group"].Rows.Add(groupRow);
            }
            // Marks the added row as unchanged, so it is not treated as a pending insert.
            groupDataSet.AcceptChanges();
            GroupBindingSource.DataSource = groupDataSet.Tables[@"Group"];
            GroupBindingSource.Sort = @"GroupId";
            var bs = MainForm.Instance.ObjectGroupBindingSource;
            if (bs != null && bs.Current != null)
            {
                var currentGroupRow = bs.Current as DataRowView;
                var posISet = GroupBindingSource.Find("GroupId", currentGroupRow["GroupId"]);
                // The selection moves to the group that is current in the main form, without
                // raising list-change events.
                GroupBindingSource.RaiseListChangedEvents = false;
                GroupBindingSource.Position = posISet;
                GroupBindingSource.RaiseListChangedEvents = true;
            }
            // Applies the filter for the starting selection explicitly, since the position change
            // above may not reach the combo's handler.
            OnSelectedGroupChanged(new SelectedGroupChangedEventArgs(_groupToolStripComboBox.ComboBox.SelectedValue as int?));
        }

        private void GroupComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            OnSelectedGroupChanged(new SelectedGroupChangedEventArgs(_groupToolStripComboBox.ComboBox.SelectedValue as int?));
        }

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout: sizes, page colours and the Blue skin. It runs before the constructor's
        /// design-mode check, so the designer sees it too.
        /// </summary>
        private void InitializeComponent()
        {
            ((ISupportInitialize)(this.tabControl)).BeginInit();
            this.tabControl.SuspendLayout();
            this.toolStripContainer.ContentPanel.SuspendLayout();
            this.toolStripContainer.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabControl
            // 
            this.tabControl.Size = new System.Drawing.Size(510, 301);
            // 
            // listTabPage
            // 
            this.listTabPage.Appearance.PageClient.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(221)))), ((int)(((byte)(236)))), ((int)(((byte)(254)))));
            this.listTabPage.Appearance.PageClient.Options.UseBackColor = true;
            this.listTabPage.Size = new System.Drawing.Size(505, 275);
            // 
            // toolStripContainer
            // 
            this.toolStripContainer.BottomToolStripPanelVisible = true;
            // 
            // toolStripContainer.ContentPanel
            // 
            this.toolStripContainer.ContentPanel.Size = new System.Drawing.Size(510, 301);
            this.toolStripContainer.LeftToolStripPanelVisible = true;
            this.toolStripContainer.RightToolStripPanelVisible = true;
            this.toolStripContainer.Size = new System.Drawing.Size(510, 376);
            this.toolStripContainer.TopToolStripPanelVisible = true;
            // 
            // detailsTabPage
            // 
            this.detailsTabPage.Appearance.PageClient.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(221)))), ((int)(((byte)(236)))), ((int)(((byte)(254)))));
            this.detailsTabPage.Appearance.PageClient.Options.UseBackColor = true;
            this.detailsTabPage.Size = new System.Drawing.Size(422, 267);
            // 
            // GroupedDataExplorerBase
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(510, 376);
            this.LookAndFeel.SkinName = "Blue";
            this.LookAndFeel.UseDefaultLookAndFeel = false;
            this.Name = "GroupedDataExplorerBase";
            ((System.ComponentModel.ISupportInitialize)(this.tabControl)).EndInit();
            this.tabControl.ResumeLayout(false);
            this.toolStripContainer.ContentPanel.ResumeLayout(false);
            this.toolStripContainer.ResumeLayout(false);
            this.toolStripContainer.PerformLayout();
            this.ResumeLayout(false);

        }
    }
}
