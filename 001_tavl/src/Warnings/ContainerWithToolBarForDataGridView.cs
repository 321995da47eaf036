/*
 * Hosts a data grid beside a toolbar with add and delete buttons, both working on one
 * BindingSource, and reports added and deleted rows through events. The grid and the binding
 * source can be assigned in either order, and whichever arrives second connects the grid's
 * DataSource. Delete asks for confirmation, raises Deleting with the current row and then removes
 * it. Add creates a row through the binding source and raises NewRowNeeded with it.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using tavl.DataExplorer;
using tavl.Properties;
using Jalterex.Windows.Forms;

namespace tavl.Warnings
{
    public class ContainerWithToolBarForDataGridView : UserControl
    {
        #region Class members
        DataExplorerGridBase dataGridView;
        BindingSource bindingSource;
        #endregion

        #region Class property  wrappers
        /// <summary>
        /// A new grid is docked into the second panel and builds its columns before any data is
        /// attached. Setting null leaves the panel as it is.
        /// </summary>
        public DataExplorerGridBase DataGridView
        {
            get { return dataGridView; }
            set
            {
                dataGridView = value;
                if (dataGridView != null)
                {
                    splitContainer.Panel2.Controls.Add(dataGridView);
                    dataGridView.Dock = DockStyle.Fill;
                    dataGridView.CreateColumns();
                    if (bindingSource != null) dataGridView.DataSource = bindingSource;
                }
            }
        }
        public BindingSource BindingSource
        {
            get { return bindingSource; }
            set
            {
                bindingSource = value;
                if (bindingSource != null && dataGridView != null)
                {
                    dataGridView.DataSource = bindingSource;
                }
            }
        }
        #endregion

        #region Class events
        /// <summary>
        /// Each event carries the affected DataRowView. Deleting is raised before the row leaves
        /// the binding source, so handlers can still read it.
        /// </summary>
        public event EventHandler<DataOperationEventArgs> Deleting;
        public event EventHandler<DataOperationEventArgs> Updating;
        public event EventHandler<DataOperationEventArgs> NewRowNeeded;
        #endregion

        #region Class event invokers
        protected virtual void OnDeleting(DataOperationEventArgs e)
        {
            if (Deleting != null) Deleting(this, e);
        }
        protected virtual void OnUpdating(DataOperationEventArgs e)
        {
            if (Updating != null) Updating(this, e);
        }
        protected virtual void OnNewRowNeeded(DataOperationEventArgs e)
        {
            if (NewRowNeeded != null) NewRowNeeded(this, e);
        }
        #endregion

        public ContainerWithToolBarForDataGridView()
        {
            InitializeComponent();
        }
        #region Event handlers
        /// <summary>
        /// Does nothing unless the current item is a DataRowView, so an empty source or a list of
        /// other item types leaves the button without effect.
        /// </summary>
        private void bindingNavigatorDeleteItem_Click(object sender, EventArgs e)
        {
            if (bindingSource != null && bindingSource.Current != null && bindingSource.Current is DataRowView)
            {
                // Button2 is No, so pressing Enter does not delete.
                DialogResult result = RtlAwareMessageBox.Show(this, Resources.DataExplorerBaseDoYouWantToDeleteSelectedItems,
                    Resources.DataExplorerBaseDeleteConfirm, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);
                if (result == DialogResult.Yes)
                {
                    OnDeleting(new DataOperationEventArgs((DataRowView)bindingSource.Current));
                    bindingSource.RemoveCurrent();
                }
            }
        }
        private void bindingNavigatorAddNewItem_Click(object sender, EventArgs e)
        {
            if (bindingSource != null)
            {
                // AddNew adds the row and makes it current. The cast expects the bound list to
                // yield DataRowView items and throws otherwise.
                var args = new DataOperationEventArgs((DataRowView)bindingSource.AddNew());
                OnNewRowNeeded(args);
            }
        }
        #endregion
        /// <summary>
        /// Disposing components also disposes the binding navigator, which was created inside that
        /// container.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private System.ComponentModel.IContainer components;

        private ToolStripButton bindingNavigatorAddNewItem;
        private ToolStripButton bindingNavigatorDeleteItem;

        protected System.Windows.Forms.BindingNavigator bindingNavigator;
        protected System.Windows.Forms.SplitContainer splitContainer;
        #endregion

        /// <summary>
        /// The navigator's built-in add, delete, count, position and move items are set to null.
        /// The two buttons therefore run only the click handlers above.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            var resources = new ComponentResourceManager(typeof (ContainerWithToolBarForDataGridView));
            splitContainer = new System.Windows.Forms.SplitContainer();
            bindingNavigator = new System.Windows.Forms.BindingNavigator(components);
            bindingNavigatorAddNewItem = new System.Windows.Forms.ToolStripButton();
            bindingNavigatorDeleteItem = new System.Windows.Forms.ToolStripButton();
            splitContainer.Panel1.SuspendLayout();
            splitContainer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(bindingNavigator)).BeginInit();
            bindingNavigator.SuspendLayout();
            SuspendLayout();
            // 
            // splitContainer
            // 
            resources.ApplyResources(splitContainer, "splitContainer");
            splitContainer.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            splitContainer.Name = "splitContainer";
            // 
            // splitContainer.Panel1
            // 
            splitContainer.Panel1.Controls.Add(bindingNavigator);
           
            // 
            // bindingNavigator
            // 
            bindingNavigator.AddNewItem = null;
            bindingNavigator.CountItem = null;
            bindingNavigator.DeleteItem = null;
            bindingNavigator.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            bindingNavigator.Items.AddRange(new ToolStripItem[] {
            bindingNavigatorAddNewItem,
            bindingNavigatorDeleteItem});
            resources.ApplyResources(bindingNavigator, "bindingNavigator");
            bindingNavigator.MoveFirstItem = null;
            bindingNavigator.MoveLastItem = null;
            bindingNavigator.MoveNextItem = null;
            bindingNavigator.MovePreviousItem = null;
            bindingNavigator.Name = "bindingNavigator";
            bindingNavigator.PositionItem = null;
            // 
            // bindingNavigatorAddNewItem
            // 
            bindingNavigatorAddNewItem.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            bindingNavigatorAddNewItem.Image = Resources.DocumentHS;
            bindingNavigatorAddNewItem.Name = "bindingNavigatorAddNewItem";
            resources.ApplyResources(bindingNavigatorAddNewItem, "bindingNavigatorAddNewItem");
            bindingNavigatorAddNewItem.Click += bindingNavigatorAddNewItem_Click;
            // 
            // bindingNavigatorDeleteItem
            // 
            bindingNavigatorDeleteItem.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(bindingNavigatorDeleteItem, "bindingNavigatorDeleteItem");
            bindingNavigatorDeleteItem.Name = "bindingNavigatorDeleteItem";
            bindingNavigatorDeleteItem.Click += bindingNavigatorDeleteItem_Click;

            resources.ApplyResources(this, "$this");
            AutoScaleMode = AutoScaleMode.Font;
            Controls.Add(splitContainer);
            Name = "ContainerWithToolBarForDataGridView";
            splitContainer.Panel1.ResumeLayout(false);
            splitContainer.Panel1.PerformLayout();
            splitContainer.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(bindingNavigator)).EndInit();
            bindingNavigator.ResumeLayout(false);
            bindingNavigator.PerformLayout();
            ResumeLayout(false);
        }
    }

    public class DataChangedEventArgs : EventArgs
    {
        public DataChangedEventArgs()
        {
        }
    }
}
