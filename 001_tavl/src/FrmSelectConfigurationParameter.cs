/*
 * Lists configuration parameters from the session's service in a read-only grid that selects one
 * row at a time, and lets the user pick one by double-clicking a row header. The constructor
 * builds the controls, then LoadData binds the grid to the CONFIGURATIONPARAMETER table through a
 * BindingSource. On a header double-click, the binding position moves to that row, subscribers
 * receive the row's fields, and the form closes.
 */
namespace tavl
{
    using System;
    using System.ComponentModel;
    using System.Data;
    using System.Drawing;
    using System.Windows.Forms;

    public class FrmSelectConfigurationParameter : Form
    {
        private BindingSource bindingSource;
        private IContainer components;
        private DataGridView configurationParameterDataGridView;
        private DataGridViewTextBoxColumn ParameterIdColumn;
        private DataGridViewTextBoxColumn IdColumn;
        private DataGridViewTextBoxColumn NameColumn;
        private DataGridViewTextBoxColumn RegexpColumn;
        private DataGridViewTextBoxColumn CommentColumn;

        /// <summary>
        /// Backing delegate for ConfigurationParameterSelected; it stays null until a handler is
        /// added.
        /// </summary>
        private event ConfigurationParameterSelectedEventHandler configurationParameterSelected;

        public FrmSelectConfigurationParameter()
        {
            this.InitializeComponent();
            // Must run after InitializeComponent, since it assigns a DataSource to the grid
            // created there.
            this.LoadData();
        }

        public event ConfigurationParameterSelectedEventHandler ConfigurationParameterSelected
        {
            add
            {
                // Combine appends, so adding the same handler twice makes it run twice per
                // selection.
                this.configurationParameterSelected = (ConfigurationParameterSelectedEventHandler) Delegate.Combine(this.configurationParameterSelected, value);
            }
            remove
            {
                this.configurationParameterSelected = (ConfigurationParameterSelectedEventHandler) Delegate.Remove(this.configurationParameterSelected, value);
            }
        }

        private void configurationParameterDataGridView_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            // The grid's double-click, on a row header: Mono raises no RowHeaderMouseDoubleClick,
            // and its row header click selects the row without making it current.
            DataGridView.HitTestInfo hit = this.configurationParameterDataGridView.HitTest(e.X, e.Y);
            if (hit.Type == DataGridViewHitTestType.RowHeader)
            {
                // Moving Position makes the clicked row Current, which
                // OnConfigurationParameterSelected reads; without this step it would report the
                // previously current row.
                this.bindingSource.Position = hit.RowIndex;
                this.OnConfigurationParameterSelected();
                // The form closes even when no handler is subscribed.
                base.Close();
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmSelectConfigurationParameter));
            this.configurationParameterDataGridView = new System.Windows.Forms.DataGridView();
            this.ParameterIdColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.IdColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.NameColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.RegexpColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.CommentColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.configurationParameterDataGridView)).BeginInit();
            this.SuspendLayout();
            this.configurationParameterDataGridView.AccessibleDescription = null;
            this.configurationParameterDataGridView.AccessibleName = null;
            this.configurationParameterDataGridView.AllowUserToAddRows = false;
            this.configurationParameterDataGridView.AllowUserToDeleteRows = false;
            resources.ApplyResources(this.configurationParameterDataGridView, "configurationParameterDataGridView");
            this.configurationParameterDataGridView.BackgroundImage = null;
            this.configurationParameterDataGridView.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] { this.ParameterIdColumn, this.IdColumn, this.NameColumn, this.RegexpColumn, this.CommentColumn });
            this.configurationParameterDataGridView.Font = null;
            this.configurationParameterDataGridView.MultiSelect = false;
            this.configurationParameterDataGridView.Name = "configurationParameterDataGridView";
            this.configurationParameterDataGridView.ReadOnly = true;
            this.configurationParameterDataGridView.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.configurationParameterDataGridView.ShowEditingIcon = false;
            this.configurationParameterDataGridView.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.configurationParameterDataGridView_MouseDoubleClick);
            this.ParameterIdColumn.DataPropertyName = "ParameterId";
            resources.ApplyResources(this.ParameterIdColumn, "ParameterIdColumn");
            this.ParameterIdColumn.Name = "ParameterIdColumn";
            this.ParameterIdColumn.ReadOnly = true;
            this.IdColumn.DataPropertyName = "ID";
            resources.ApplyResources(this.IdColumn, "IdColumn");
            this.IdColumn.Name = "IdColumn";
            this.IdColumn.ReadOnly = true;
            this.NameColumn.DataPropertyName = "Name";
            resources.ApplyResources(this.NameColumn, "NameColumn");
            this.NameColumn.Name = "NameColumn";
            this.NameColumn.ReadOnly = true;
            this.RegexpColumn.DataPropertyName = "Regexp";
            resources.ApplyResources(this.RegexpColumn, "RegexpColumn");
            this.RegexpColumn.Name = "RegexpColumn";
            this.RegexpColumn.ReadOnly = true;
            this.CommentColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.CommentColumn.DataPropertyName = "Comment";
            resources.ApplyResources(this.CommentColumn, "CommentColumn");
            this.CommentColumn.Name = "CommentColumn";
            this.CommentColumn.ReadOnly = true;
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = null;
            this.Controls.Add(this.configurationParameterDataGridView);
            this.Font = null;
            this.Icon = null;
            this.Name = "FrmSelectConfigurationParameter";
            ((System.ComponentModel.ISupportInitialize)(this.configurationParameterDataGridView)).EndInit();
            this.ResumeLayout(false);
        }

        private void LoadData()
        {
            DataSet configurationParameters = SessionData.Service.GetConfigurationParameters();
            this.bindingSource = new BindingSource(configurationParameters, "CONFIGURATIONPARAMETER");
            // The columns are declared with DataPropertyName, so auto-generation is turned off to
            // avoid duplicate columns.
            this.configurationParameterDataGridView.AutoGenerateColumns = false;
            this.configurationParameterDataGridView.DataSource = this.bindingSource;
        }

        private void OnConfigurationParameterSelected()
        {
            if ((this.configurationParameterSelected != null) && (this.configurationParameterDataGridView.SelectedRows.Count > 0))
            {
                DataRowView current = (DataRowView) this.bindingSource.Current;
                // ParameterId must be boxed as int and ID as short, otherwise the unboxing casts
                // throw InvalidCastException.
                this.configurationParameterSelected((int) current["ParameterId"], current["Name"].ToString(), current["Regexp"].ToString(), (short) current["ID"], current["Comment"].ToString());
            }
        }
    }
}
