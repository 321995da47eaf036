/*
 * Provides a base form that shows configuration status rows in a grid beside a detail area, and
 * lets template configurations be renamed inline or deleted. A derived form runs
 * PrepareStatusTable on the status table to add and fill the display columns. It then runs
 * FillConfigurationStatusGridView to filter the rows, localize names and bind the grid, and
 * SetConfigurationStatusGridView to wire the grid's key, click, editor and validation events. The
 * Load handler captures the form's caption and builds the context menu; from then on each change
 * of current row rewrites the title from that caption and the focused row's configuration name.
 * ConfigurationStatusItem3 wraps the focused DataRow with defaulting accessors, and renames and
 * deletions go straight to SessionData.Service.
 */
using System.ComponentModel;
using System.Windows.Forms;
using tavl.FM4Configuration;
using System;
using System.Collections.Generic;
using System.Data;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using System.Globalization;
using Telleza.Common;
using System.Text;
using DevExpress.XtraEditors;
using DevExpress.XtraBars;

namespace tavl
{
    /// <summary>
    /// GlobalTemplateConfigurationMode should be set before the form loads and before the grid is
    /// filled, because the Load handler and the row filter read it when they run.
    /// </summary>
    public class ConfigurationXtraFormBase : XtraForm
    {
        #region Constructor-Destructor-Fields

        public ConfigurationXtraFormBase()
        {
            // Builds the grid, split container and footer; the caption and the context menu are
            // not set up until the Load event runs.
            this.InitializeComponent();
        }

        protected override void Dispose(bool disposing)
        {
            // The designer's component container is released only on explicit disposal, not on the
            // finalizer path.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion Constructor-Destructor-Fields


        #region Fields

        /// <summary>
        /// Form text captured in the Load handler before any row name is appended, so SetFormTitle
        /// rebuilds the title from it each time instead of appending to the previous title.
        /// </summary>
        private string _caption;
        /// <summary>
        /// Recreated on each FillConfigurationStatusGridView call; it carries the row filter,
        /// serves as the grid's data source, and RemoveCurrent on it drops a deleted template from
        /// the grid.
        /// </summary>
        private BindingSource _configurationStatusBindingSource;   
        /// <summary>
        /// Created in the Load handler; it holds a Delete item only outside global template mode
        /// and is otherwise empty.
        /// </summary>
        private ContextMenu _configurationStatusContextMenu;
        private bool _globalTemplateConfigurationMode;
        private System.ComponentModel.IContainer components;
        private DevExpress.XtraGrid.GridControl configurationStatusesGridControl;
        private DevExpress.XtraGrid.Views.Grid.GridView configurationStatusesGridView;
        private DevExpress.XtraGrid.Columns.GridColumn configurationColumn;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit configNameRepositoryItemTextEdit;
        private DevExpress.XtraGrid.Columns.GridColumn dateColumn;
        private DevExpress.XtraGrid.Columns.GridColumn differentialColumn;
        private DevExpress.XtraGrid.Columns.GridColumn statusIdColumn;
        /// <summary>
        /// Protected, so derived forms can reach the footer panel and the split container whose
        /// first panel holds the grid.
        /// </summary>
        protected DevExpress.XtraEditors.PanelControl panelControlFooter;
        protected DevExpress.XtraEditors.SplitContainerControl splitContainerControlConfigurationBase;

        #endregion Fields


        #region Properties

        /// <summary>
        /// When true the grid shows only GlobalTemplate rows, panels are switched to Template mode,
        /// and the Delete key and the Delete menu item are turned off.
        /// </summary>
        public bool GlobalTemplateConfigurationMode
        {
            get { return _globalTemplateConfigurationMode; }
            set { _globalTemplateConfigurationMode = value; }
        }

        /// <summary>
        /// Sends Template mode to every panel when GlobalTemplateConfigurationMode is set, and
        /// Device mode otherwise; panels are not told when the flag changes, so call this again
        /// after changing it.
        /// </summary>
        protected void SetConfigurationMode(IEnumerable<IConfigurationPanel> panels)
        {
            ConfigurationMode configurationMode = GlobalTemplateConfigurationMode ? ConfigurationMode.Template : ConfigurationMode.Device;
            foreach (var item in panels)
            {
                item.SetConfigurationMode(configurationMode);
            }
        }

        protected DevExpress.XtraGrid.Views.Grid.GridView ConfigurationStatusesGridView
        {
            get { return configurationStatusesGridView; }
            set { configurationStatusesGridView = value; }
        }

        /// <summary>
        /// Builds a new wrapper around the focused row on each read, or returns null when the grid
        /// has no rows; the wrapper reads the row live, so later edits show through it.
        /// </summary>
        protected ConfigurationStatusItem3 CurrentConfigStatusItem
        {
            get 
            {
                if (configurationStatusesGridView.RowCount <= 0)
                    return null;

                return new ConfigurationStatusItem3(configurationStatusesGridView.GetFocusedDataRow()); 
            }
        }

        #endregion Properties


        #region Methods

        /// <summary>
        /// Attaches the grid and editor handlers; each call adds another subscription, so a derived
        /// form calls it once, after the constructor has created the controls.
        /// </summary>
        protected void SetConfigurationStatusGridView()
        {
            this.configurationStatusesGridView.KeyUp += new KeyEventHandler(ConfigurationStatusListView_KeyUp);
            this.configurationStatusesGridView.RowClick += new DevExpress.XtraGrid.Views.Grid.RowClickEventHandler(this.configurationStatusesGridView_RowClick);
            this.configurationStatusesGridView.ShowingEditor += new CancelEventHandler(configurationStatusesGridView_ShowingEditor);
            this.configNameRepositoryItemTextEdit.Validating += new CancelEventHandler(configNameRepositoryItemTextEdit_Validating);
        }

        /// <summary>
        /// Cancels in-place editing on rows that are neither user nor global templates, so only
        /// template names in the StatusName column reach the Validating rename.
        /// </summary>
        private void configurationStatusesGridView_ShowingEditor(object sender, CancelEventArgs e)
        {
            if (!IsTemplateConfiguration(CurrentConfigStatusItem))
            {
                e.Cancel = true;
            }
        }

        /// <summary>
        /// Adds StatusName, ToolTipText and DifferentialName when they are missing and sets
        /// StatusName on each row. The table must already hold StatusId, Name and
        /// ConfigurationName. This must run before FillConfigurationStatusGridView, which reads
        /// StatusName and writes ToolTipText.
        /// </summary>
        protected void PrepareStatusTable(DataTable statusDT)
        {
            if (!statusDT.Columns.Contains("StatusName"))
            {
                statusDT.Columns.Add("StatusName", typeof(string));
            }

            if (!statusDT.Columns.Contains("ToolTipText"))
            {
                statusDT.Columns.Add("ToolTipText", typeof(string));
            }

            if (!statusDT.Columns.Contains("DifferentialName"))
            {
                statusDT.Columns.Add("DifferentialName", typeof(string));
            }

            foreach (DataRow row in statusDT.Rows)
            {
                ConfigurationStatus status = (ConfigurationStatus)row["StatusId"];

                if (status == ConfigurationStatus.UserTemplate || status == ConfigurationStatus.GlobalTemplate)
                {
                    // Convert.ToString turns a DBNull into an empty string, so a template whose
                    // ConfigurationName is null or empty shows its Name; for example,
                    // ConfigurationName "Summer" shows "Summer", while an empty one falls back to
                    // Name.
                    string configurationName = Convert.ToString(row["ConfigurationName"], CultureInfo.InvariantCulture);
                    row["StatusName"] = String.IsNullOrEmpty(configurationName) ? row["Name"] : row["ConfigurationName"];
                }
                else
                {
                    row["StatusName"] = row["Name"];
                }
            }
        }

        /// <summary>
        /// Wraps the view in a new binding source, filters it, localizes names, binds it to the
        /// grid and hooks title updates to changes of the current row.
        /// </summary>
        protected void FillConfigurationStatusGridView(DataView statusDv)
        {
            _configurationStatusBindingSource = new BindingSource(statusDv, String.Empty);
            // Clauses are joined with AND. If neither condition applies, the filter stays empty
            // and every row is shown. In global mode with a Type column the result reads "StatusId
            // = n AND Type <> m", where n and m are the numeric GlobalTemplate and Advanced
            // values.
            StringBuilder filter = new StringBuilder();

            if (GlobalTemplateConfigurationMode)
            {
                filter.AppendFormat("StatusId = {0}", (int)ConfigurationStatus.GlobalTemplate);
            }

            if (statusDv.Table.Columns.Contains("Type"))
            {
                if (filter.Length > 0)
                {
                    filter.Append(" AND ");
                }

                filter.AppendFormat("Type <> {0}", (int)ConfigTypeId.Advanced);
            }

            _configurationStatusBindingSource.Filter = filter.ToString();

            // Runs before the grid is bound, so the rows already carry localized names and
            // tooltips when the grid first reads them.
            foreach (DataRowView row in statusDv)
            {
                ApplyConfigurationStatusItemProperties(row);
            }

            configurationStatusesGridView.GridControl.DataSource = _configurationStatusBindingSource;
            // Attached after binding, so it updates the title on later moves of the current row;
            // SetFormTitle can be called directly for the first title.
            _configurationStatusBindingSource.CurrentChanged += new EventHandler(_configurationStatusBindingSource_CurrentChanged);
        }

        /// <summary>
        /// When a row's StatusName still equals its status's enum member name, ignoring case, its
        /// ConfigurationName is replaced with the localized text for that status, and template rows
        /// always get a tooltip. For example, a row with status Active and StatusName "active" gets
        /// Resources.Active as ConfigurationName, which SetFormTitle shows, while the grid column,
        /// bound to StatusName, is unchanged. Derived forms may override the mapping.
        /// </summary>
        protected virtual void ApplyConfigurationStatusItemProperties(DataRowView row)
        {
            switch ((ConfigurationStatus)row["StatusId"])
            {
                case ConfigurationStatus.None:
                    if (row["StatusName"].ToString().Equals(ConfigurationStatus.None.ToString(), StringComparison.InvariantCultureIgnoreCase))
                    {
                        row["ConfigurationName"] = Properties.Resources.None;
                    }
                    break;
                case ConfigurationStatus.Active:
                    if (row["StatusName"].ToString().Equals(ConfigurationStatus.Active.ToString(), StringComparison.InvariantCultureIgnoreCase))
                    {
                        row["ConfigurationName"] = Properties.Resources.Active;
                    }
                    break;
                case ConfigurationStatus.Sync:
                    if (row["StatusName"].ToString().Equals(ConfigurationStatus.Sync.ToString(), StringComparison.InvariantCultureIgnoreCase))
                    {
                        row["ConfigurationName"] = Properties.Resources.Synchronizing;
                    }
                    break;
                case ConfigurationStatus.ToDownload:
                    if (row["StatusName"].ToString().Equals(ConfigurationStatus.ToDownload.ToString(), StringComparison.InvariantCultureIgnoreCase))
                    {
                        row["ConfigurationName"] = Properties.Resources.New;
                    }
                    break;
                case ConfigurationStatus.Failure:
                    if (row["StatusName"].ToString().Equals(ConfigurationStatus.Failure.ToString(), StringComparison.InvariantCultureIgnoreCase))
                    {
                        row["ConfigurationName"] = Properties.Resources.Failure;
                    }
                    break;
                case ConfigurationStatus.UserTemplate:
                    if (row["StatusName"].ToString().Equals(ConfigurationStatus.UserTemplate.ToString(), StringComparison.InvariantCultureIgnoreCase))
                    {
                        row["ConfigurationName"] = Properties.Resources.Template;
                    }
                    row["ToolTipText"] = Properties.Resources.ConfigurationForm_ConfigTemplateTooltip;
                    break;
                case ConfigurationStatus.GlobalTemplate:
                    if (row["StatusName"].ToString().Equals(nameof(ConfigurationStatus.GlobalTemplate), StringComparison.InvariantCultureIgnoreCase))
                    {
                        row["ConfigurationName"] = Properties.Resources.GlobalTemplate;
                    }
                    row["ToolTipText"] = Properties.Resources.ConfigurationForm_ConfigGTemplateTooltip;
                    break;
            }
        }

        /// <summary>
        /// Sets the title to the captured caption, a dash and the focused row's ConfigurationName;
        /// caption "Configuration" and name "Default" give "Configuration - Default". With no rows
        /// the title is left as it is. Relies on the Load handler having set _caption.
        /// </summary>
        protected void SetFormTitle()
        {
            var statusItem = CurrentConfigStatusItem;

            if (statusItem != null)
            {
                this.Text = String.Format(CultureInfo.InvariantCulture, "{0} - {1}", _caption, statusItem.ConfigurationName);
            }
        }

        /// <summary>
        /// Returns one more than the largest EventConfigurationId in the view's underlying table,
        /// or 1 when the table has no rows; for ids 3, 7 and 5 the descending sort puts 7 first,
        /// giving 8. It searches the whole table, so rows hidden by the view's filter still count.
        /// </summary>
        protected int NewEventConfigurationId(DataView eventConfigurationDataView)
        {
            DataRow[] rows = eventConfigurationDataView.Table.Select(String.Empty, "EventConfigurationId DESC");

            if (rows.Length > 0)
            {
                int result = (int)rows[0]["EventConfigurationId"];
                result++;
                return result;
            }
            else return 1;
        }

        #endregion Methods


        #region Event handlers

        /// <summary>
        /// True for user and global templates, the only rows that may be renamed, deleted or given
        /// the context menu.
        /// </summary>
        private bool IsTemplateConfiguration(ConfigurationStatusItem3 item)
        {
            return item.Status == ConfigurationStatus.UserTemplate || item.Status == ConfigurationStatus.GlobalTemplate;
        }

        /// <summary>
        /// Asks for confirmation, then deletes on the server before removing the current row from
        /// the binding source; if the service call throws, the row stays in the grid.
        /// </summary>
        private void DeleteConfigurationTemplate()
        {
            ConfigurationStatusItem3 item = CurrentConfigStatusItem;
            DialogResult result = XtraMessageBox.Show(this, Properties.Resources.ConfigurationForm_ConfirmDelete, String.Empty, MessageBoxButtons.YesNo, MessageBoxIcon.Question);

            if (result == DialogResult.Yes)
            {
                SessionData.Service.DeleteConfigurationTemplate(item.ConfigurationId);
                _configurationStatusBindingSource.RemoveCurrent();
            }
        }

        private void DeleteMenuItemEventHandler(object sender, EventArgs e)
        {
            DeleteConfigurationTemplate();
        }

        /// <summary>
        /// Shows the context menu only for right-clicks on template rows, placed at the click point
        /// relative to the grid control.
        /// </summary>
        private void configurationStatusesGridView_RowClick(object sender, DevExpress.XtraGrid.Views.Grid.RowClickEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                var configStatusItem = CurrentConfigStatusItem;
                if (IsTemplateConfiguration(configStatusItem))
                {
                    _configurationStatusContextMenu.Show(this.configurationStatusesGridView.GridControl, new System.Drawing.Point(e.X, e.Y));
                }
            }
        }

        /// <summary>
        /// The Delete key removes the focused template only outside global template mode;
        /// non-template rows and an empty grid are ignored.
        /// </summary>
        private void ConfigurationStatusListView_KeyUp(object sender, KeyEventArgs e)
        {
            var configStatusItem = CurrentConfigStatusItem;
            if (configStatusItem == null)
                return;

            if ((e.KeyCode == Keys.Delete) && IsTemplateConfiguration(configStatusItem) && !GlobalTemplateConfigurationMode)
            {
                DeleteConfigurationTemplate();
            }
        }

        /// <summary>
        /// Renames the focused template to the trimmed label. A blank label cancels the edit, and a
        /// null label is ignored.
        /// </summary>
        private void ConfigurationStatusListView_AfterLabelEdit(object sender, LabelEditEventArgs e)
        {
            ConfigurationStatusItem3 statusItem = null;

            if (e.Label != null)
            {
                if ((statusItem = CurrentConfigStatusItem) != null)
                {
                    string newName = e.Label.Trim();

                    if (newName.Length == 0)
                    {
                        e.CancelEdit = true;
                        return;
                    }

                    SessionData.Service.RenameConfigurationTemplate(statusItem.ConfigurationId, newName);
                }
            }
        }

        /// <summary>
        /// Commits an in-grid rename by passing the editor's trimmed text to
        /// RenameConfigurationTemplate; an empty or whitespace-only name sets Cancel, which keeps
        /// the editor open and skips the service call.
        /// </summary>
        private void configNameRepositoryItemTextEdit_Validating(object sender, CancelEventArgs e)
        {
            ConfigurationStatusItem3 statusItem = null;

            if (configurationStatusesGridView.ActiveEditor != null)
            {
                if ((statusItem = CurrentConfigStatusItem) != null)
                {
                    string newName = configurationStatusesGridView.ActiveEditor.EditValue.ToString().Trim();

                    if (newName.Length == 0)
                    {
                        e.Cancel = true;
                        return;
                    }

                    SessionData.Service.RenameConfigurationTemplate(statusItem.ConfigurationId, newName);
                }
            }
        }

        private void _configurationStatusBindingSource_CurrentChanged(object sender, EventArgs e)
        {
            SetFormTitle();
        }

        private void ConfigurationFormBase_Load(object sender, EventArgs e)
        {
            // Captured before any title rewrite, so it holds the designer's caption alone.
            _caption = this.Text;
            _configurationStatusContextMenu = new ContextMenu();

            // Leaving out the Delete item in global template mode matches the Delete key check in
            // the KeyUp handler.
            if (!GlobalTemplateConfigurationMode)
            {
                _configurationStatusContextMenu.MenuItems.Add(new MenuItem(Properties.Resources.ConfigurationForm_MenuItem_Delete, new EventHandler(DeleteMenuItemEventHandler)));
            }
        }

        #endregion Event handlers


        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ConfigurationXtraFormBase));
            DevExpress.XtraGrid.StyleFormatCondition styleFormatCondition1 = new DevExpress.XtraGrid.StyleFormatCondition();
            DevExpress.XtraGrid.StyleFormatCondition styleFormatCondition2 = new DevExpress.XtraGrid.StyleFormatCondition();
            this.splitContainerControlConfigurationBase = new DevExpress.XtraEditors.SplitContainerControl();
            this.configurationStatusesGridControl = new DevExpress.XtraGrid.GridControl();
            this.configurationStatusesGridView = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.configurationColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.configNameRepositoryItemTextEdit = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.dateColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.differentialColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.statusIdColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.panelControlFooter = new DevExpress.XtraEditors.PanelControl();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControlConfigurationBase)).BeginInit();
            this.splitContainerControlConfigurationBase.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.configurationStatusesGridControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.configurationStatusesGridView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.configNameRepositoryItemTextEdit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControlFooter)).BeginInit();
            this.SuspendLayout();
            // 
            // splitContainerControlConfigurationBase
            // 
            resources.ApplyResources(this.splitContainerControlConfigurationBase, "splitContainerControlConfigurationBase");
            this.splitContainerControlConfigurationBase.Name = "splitContainerControlConfigurationBase";
            // 
            // splitContainerControlConfigurationBase.Panel1
            // 
            this.splitContainerControlConfigurationBase.Panel1.Controls.Add(this.configurationStatusesGridControl);
            this.splitContainerControlConfigurationBase.Panel1.MinSize = 200;
            resources.ApplyResources(this.splitContainerControlConfigurationBase.Panel1, "splitContainerControlConfigurationBase.Panel1");
            this.splitContainerControlConfigurationBase.Panel2.MinSize = 450;
            resources.ApplyResources(this.splitContainerControlConfigurationBase.Panel2, "splitContainerControlConfigurationBase.Panel2");
            this.splitContainerControlConfigurationBase.SplitterPosition = 270;

            // 
            // configurationStatusesGridControl
            // 
            resources.ApplyResources(this.configurationStatusesGridControl, "configurationStatusesGridControl");
            this.configurationStatusesGridControl.MainView = this.configurationStatusesGridView;
            this.configurationStatusesGridControl.Name = "configurationStatusesGridControl";
            this.configurationStatusesGridControl.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.configNameRepositoryItemTextEdit});
            this.configurationStatusesGridControl.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.configurationStatusesGridView});
            // 
            // configurationStatusesGridView
            // 
            this.configurationStatusesGridView.Appearance.SelectedRow.BackColor = ((System.Drawing.Color)(resources.GetObject("configurationStatusesGridView.Appearance.SelectedRow.BackColor")));
            this.configurationStatusesGridView.Appearance.SelectedRow.Options.UseBackColor = true;
            this.configurationStatusesGridView.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.configurationColumn,
            this.dateColumn,
            this.differentialColumn,
            this.statusIdColumn});
            styleFormatCondition1.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("resource.BackColor")));
            styleFormatCondition1.Appearance.Options.UseBackColor = true;
            styleFormatCondition1.ApplyToRow = true;
            styleFormatCondition1.Column = this.statusIdColumn;
            styleFormatCondition1.Condition = DevExpress.XtraGrid.FormatConditionEnum.Equal;
            styleFormatCondition1.Value1 = 6;
            styleFormatCondition2.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("resource.BackColor1")));
            styleFormatCondition2.Appearance.Options.UseBackColor = true;
            styleFormatCondition2.ApplyToRow = true;
            styleFormatCondition2.Column = this.statusIdColumn;
            styleFormatCondition2.Condition = DevExpress.XtraGrid.FormatConditionEnum.Equal;
            styleFormatCondition2.Value1 = 5;
            this.configurationStatusesGridView.FormatConditions.AddRange(new DevExpress.XtraGrid.StyleFormatCondition[] {
            styleFormatCondition1,
            styleFormatCondition2});
            this.configurationStatusesGridView.GridControl = this.configurationStatusesGridControl;
            this.configurationStatusesGridView.Name = "configurationStatusesGridView";
            this.configurationStatusesGridView.OptionsCustomization.AllowFilter = false;
            this.configurationStatusesGridView.OptionsMenu.EnableColumnMenu = false;
            this.configurationStatusesGridView.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.configurationStatusesGridView.OptionsView.ShowGroupPanel = false;
            this.configurationStatusesGridView.OptionsView.ShowIndicator = false;
            // 
            // configurationColumn
            // 
            resources.ApplyResources(this.configurationColumn, "configurationColumn");
            this.configurationColumn.ColumnEdit = this.configNameRepositoryItemTextEdit;
            this.configurationColumn.FieldName = "StatusName";
            this.configurationColumn.MinWidth = 50;
            this.configurationColumn.Name = "configurationColumn";
            // 
            // configNameRepositoryItemTextEdit
            // 
            resources.ApplyResources(this.configNameRepositoryItemTextEdit, "configNameRepositoryItemTextEdit");
            this.configNameRepositoryItemTextEdit.Name = "configNameRepositoryItemTextEdit";
            // 
            // dateColumn
            // 
            resources.ApplyResources(this.dateColumn, "dateColumn");
            this.dateColumn.DisplayFormat.FormatString = "\"G\"";
            this.dateColumn.FieldName = "ConfigTime";
            this.dateColumn.MinWidth = 90;
            this.dateColumn.Name = "dateColumn";
            this.dateColumn.OptionsColumn.AllowEdit = false;
            this.dateColumn.OptionsColumn.ReadOnly = true;
            // 
            // differentialColumn
            // 
            resources.ApplyResources(this.differentialColumn, "differentialColumn");
            this.differentialColumn.FieldName = "DifferentialName";
            this.differentialColumn.MinWidth = 50;
            this.differentialColumn.Name = "differentialColumn";
            this.differentialColumn.OptionsColumn.AllowEdit = false;
            this.differentialColumn.OptionsColumn.ReadOnly = true;
            // 
            // statusIdColumn
            // 
            this.statusIdColumn.FieldName = "StatusId";
            this.statusIdColumn.Name = "statusIdColumn";
            // 
            // panelControlFooter
            // 
            resources.ApplyResources(this.panelControlFooter, "panelControlFooter");
            this.panelControlFooter.Name = "panelControlFooter";
            // 
            // ConfigurationXtraFormBase
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.splitContainerControlConfigurationBase);
            this.Controls.Add(this.panelControlFooter);
            this.Name = "ConfigurationXtraFormBase";
            this.Load += new System.EventHandler(this.ConfigurationFormBase_Load);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControlConfigurationBase)).EndInit();
            this.splitContainerControlConfigurationBase.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.configurationStatusesGridControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.configurationStatusesGridView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.configNameRepositoryItemTextEdit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControlFooter)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion

    }

    #region ConfigurationStatusItem

    /// <summary>
    /// Represents a single row in configuration status grid view
    /// </summary>
    public sealed class ConfigurationStatusItem3
    {
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="row">Data row belonging to this item</param>
        public ConfigurationStatusItem3(DataRow row)
        {
            // Keeps the row itself rather than its values, so every property reads the row's
            // current contents.
            _row = row;
        }

        /// <summary>
        /// Configuration ID contained in the data row
        /// </summary>
        public int ConfigurationId
        {
            // Returns -1 when there is no row or no ConfigurationId column.
            get { return (_row != null) && _row.Table.Columns.Contains("ConfigurationId") ? Convert.ToInt32(_row["ConfigurationId"]) : -1; }
        }

        /// <summary>
        /// Status ID contained in the data row
        /// </summary>
        public int StatusId
        {
            // Returns -1 when the row or the StatusId column is missing.
            get { return (_row != null) && _row.Table.Columns.Contains("StatusId") ? Convert.ToInt32(_row["StatusId"]) : -1; }
        }

        /// <summary>
        /// Configuration name contained in the data row
        /// </summary>
        public string ConfigurationName
        {
            // Returns an empty string when the row or column is missing; a DBNull value also
            // becomes an empty string through ToString.
            get { return (_row != null) && _row.Table.Columns.Contains("ConfigurationName") ? _row["ConfigurationName"].ToString() : string.Empty; }
        }

        /// <summary>
        /// Configuration status enumeration
        /// </summary>
        public ConfigurationStatus Status
        {
            // Cast straight from StatusId, so a missing row or column yields the value -1 rather
            // than a named status.
            get { return (ConfigurationStatus)StatusId; }
        }

        /// <summary>
        /// Returns the data row associated with this item
        /// </summary>
        public DataRow DataRow
        {
            get { return _row; }
        }

        #region Private

        private DataRow _row;

        #endregion Private
    }

    #endregion ConfigurationStatusItem

}
