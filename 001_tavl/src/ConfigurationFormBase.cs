/*
 * Shared base for configuration forms that list configurations together with their status. A
 * derived form passes in its ListView through SetConfigurationStatusListView, prepares a status
 * DataTable with PrepareStatusTable, and fills the view through FillConfigurationStatusListView.
 * That fill calls OnConfigurationStatusListViewItemCreated for every shown row to localise the
 * text, colour templates and attach a ConfigurationStatusItem as the Tag. The Tag is how
 * CurrentConfigStatusItem, the form title, renaming and deleting find the selected configuration.
 * Template rows can be renamed in place or deleted through the service, and deletion is withheld
 * in global template mode.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Jalterex.Windows.Forms;
using System.Data;
using System.Globalization;
using Telleza.Common;

namespace tavl
{
    public class ConfigurationFormBase : Form
    {
        /// <summary>
        /// Set from Text in the Load handler and used as the prefix of the title, so the title
        /// always starts with the form's original caption.
        /// </summary>
        private string _caption;
        private ListView _configurationStatusListView;
        private ContextMenu _configurationStatusContextMenu;

        /// <summary>
        /// When true, the list shows only global templates, and template deletion is off both in
        /// the context menu and on the Delete key.
        /// </summary>
        private bool _globalTemplateConfigurationMode;

        public ConfigurationFormBase()
        {
            InitializeComponent();
        }

        public bool GlobalTemplateConfigurationMode
        {
            get { return _globalTemplateConfigurationMode; }
            set { _globalTemplateConfigurationMode = value; }
        }

        /// <summary>
        /// Picks one mode from the flag and passes it to each panel in turn.
        /// </summary>
        protected void SetConfigurationMode(IEnumerable<tavl.FM4Configuration.IConfigurationPanel> panels)
        {
            ConfigurationMode configurationMode = GlobalTemplateConfigurationMode ?
                ConfigurationMode.GlobalTemplate :
                ConfigurationMode.Local;

            foreach (tavl.FM4Configuration.IConfigurationPanel panel in panels)
            {
                panel.SetConfigurationMode(configurationMode);
            }
        }

        protected ConfigurationStatusItem CurrentConfigStatusItem
        {
            // Returns the Tag of the first selected item, or null when nothing is selected or the
            // Tag is not a ConfigurationStatusItem. SetConfigurationStatusListView must have run
            // first.
            get
            {
                if (_configurationStatusListView.SelectedItems.Count > 0)
                {
                    return _configurationStatusListView.SelectedItems[0].Tag as ConfigurationStatusItem;
                }
                return null;
            }
        }

        protected void SetConfigurationStatusListView(ListView configurationStatusListView)
        {
            _configurationStatusListView = configurationStatusListView;
            // LabelEdit lets a double-click or the Rename menu open in-place editing, which
            // AfterLabelEdit then accepts or cancels.
            _configurationStatusListView.LabelEdit = true;
            _configurationStatusListView.ShowItemToolTips = true;
            _configurationStatusListView.DoubleClick += new EventHandler(ConfigurationStatusListView_DoubleClick);
            _configurationStatusListView.AfterLabelEdit += new LabelEditEventHandler(ConfigurationStatusListView_AfterLabelEdit);
            _configurationStatusListView.KeyUp += new KeyEventHandler(ConfigurationStatusListView_KeyUp);
            _configurationStatusListView.MouseClick += new MouseEventHandler(ConfigurationStatusListView_MouseClick);
            _configurationStatusListView.SelectedIndexChanged += new EventHandler(ConfigurationStatusListView_SelectedIndexChanged);
        }

        /// <summary>
        /// Adds a StatusName column if it is missing and fills it row by row. Template and global
        /// template rows show ConfigurationName, falling back to Name when that is null, DBNull or
        /// empty, and every other status shows Name. Example: a template row with ConfigurationName
        /// "Winter" gets "Winter", and one with DBNull gets its Name. The table needs StatusId,
        /// Name and ConfigurationName columns.
        /// </summary>
        protected void PrepareStatusTable(DataTable statusDT)
        {
            if (!statusDT.Columns.Contains("StatusName"))
            {
                statusDT.Columns.Add("StatusName", typeof(string));
            }

            foreach (DataRow row in statusDT.Rows)
            {
                ConfigurationStatus configurationStatus = (ConfigurationStatus)row["StatusId"];
                if ((configurationStatus == ConfigurationStatus.Template) ||
                    (configurationStatus == ConfigurationStatus.GlobalTemplate))
                {
                    // Convert.ToString turns DBNull into an empty string, so one IsNullOrEmpty
                    // check covers a missing name.
                    string cfgName = Convert.ToString(row["ConfigurationName"], CultureInfo.InvariantCulture);
                    row["StatusName"] = string.IsNullOrEmpty(cfgName) ? row["Name"] : row["ConfigurationName"];
                }
                else
                {
                    row["StatusName"] = row["Name"];
                }
            }
        }

        /// <summary>
        /// Clears the view and adds one item per row in the DataView's order. In global template
        /// mode, rows of any other status are skipped.
        /// </summary>
        protected void FillConfigurationStatusListView(DataView statusDV)
        {
            _configurationStatusListView.Items.Clear();
            foreach (DataRowView row in statusDV)
            {
                if (GlobalTemplateConfigurationMode == false ||
                    (ConfigurationStatus)row["StatusId"] == ConfigurationStatus.GlobalTemplate)
                {
                    ListViewItem item = new ListViewItem(Convert.ToString(row["StatusName"], CultureInfo.InvariantCulture));
                    OnConfigurationStatusListViewItemCreated(row, item);
                    _configurationStatusListView.Items.Add(item);
                }
            }
        }

        static readonly Color TEMPLATE_BGCOLOR = Color.LemonChiffon;
        static readonly Color GTEMPLATE_BGCOLOR = Color.FromArgb(192, 255, 192);
        /// <summary>
        /// Virtual so derived forms can add columns or styling. An override that skips the base
        /// call leaves the Tag unset, and CurrentConfigStatusItem then returns null for that item.
        /// Each case swaps the text for a localised label only when the text is just the status
        /// name, compared case-insensitively. So an Active row reading "active" gets the localised
        /// word, while a template named "Winter" keeps its name. Statuses without a case keep their
        /// text and default colours.
        /// </summary>
        protected virtual void OnConfigurationStatusListViewItemCreated(DataRowView row, ListViewItem item)
        {
            switch ((ConfigurationStatus)row["StatusId"])
            {
                case ConfigurationStatus.None:
                    if (item.Text.Equals(ConfigurationStatus.None.ToString(), StringComparison.InvariantCultureIgnoreCase))
                    {
                        item.Text = Properties.Resources.None;
                    }
                    break;
                case ConfigurationStatus.Active:
                    if (item.Text.Equals(ConfigurationStatus.Active.ToString(), StringComparison.InvariantCultureIgnoreCase))
                    {
                        item.Text = Properties.Resources.Active;
                    }
                    break;
                case ConfigurationStatus.Synchronizing:
                    if (item.Text.Equals(ConfigurationStatus.Synchronizing.ToString(), StringComparison.InvariantCultureIgnoreCase))
                    {
                        item.Text = Properties.Resources.Synchronizing;
                    }
                    break;
                case ConfigurationStatus.New:
                    if (item.Text.Equals(nameof(ConfigurationStatus.New), StringComparison.InvariantCultureIgnoreCase))
                    {
                        item.Text = Properties.Resources.New;
                    }
                    break;
                case ConfigurationStatus.Failure:
                    if (item.Text.Equals(ConfigurationStatus.Failure.ToString(), StringComparison.InvariantCultureIgnoreCase))
                    {
                        item.Text = Properties.Resources.Failure;
                    }
                    break;
                case ConfigurationStatus.Template:
                    if (item.Text.Equals(nameof(ConfigurationStatus.Template), StringComparison.InvariantCultureIgnoreCase))
                    {
                        item.Text = Properties.Resources.Template;
                    }
                    // Template rows get a coloured background and a tooltip, which shows because
                    // SetConfigurationStatusListView turned ShowItemToolTips on.
                    item.BackColor = TEMPLATE_BGCOLOR;
                    item.ToolTipText = Properties.Resources.ConfigurationForm_ConfigTemplateTooltip;
                    break;
                case ConfigurationStatus.GlobalTemplate:
                    if (item.Text.Equals(nameof(ConfigurationStatus.GlobalTemplate), StringComparison.InvariantCultureIgnoreCase))
                    {
                        item.Text = Properties.Resources.GlobalTemplate;
                    }
                    item.BackColor = GTEMPLATE_BGCOLOR;
                    item.ToolTipText = Properties.Resources.ConfigurationForm_ConfigGTemplateTooltip;
                    break;
            }
            // The Tag carries the ids for later lookups, and ConfigTime is appended as a subitem
            // in invariant formatting.
            item.Tag = new ConfigurationStatusItem(item,
                Convert.ToInt32(row["ConfigurationId"], NumberFormatInfo.InvariantInfo),
                Convert.ToInt32(row["StatusId"], NumberFormatInfo.InvariantInfo));

            item.SubItems.Add(Convert.ToString(row["ConfigTime"], CultureInfo.InvariantCulture));
        }

        /// <summary>
        /// Builds "caption - name" from the selected item's current text. With no selection, the
        /// title is left as it was.
        /// </summary>
        protected void SetFormTitle()
        {
            ConfigurationStatusItem item = CurrentConfigStatusItem;
            if (item != null)
            {
                //show current config name as parameterization form title
                Text = String.Format(CultureInfo.InvariantCulture, "{0} - {1}", _caption, item.ConfigurationName);
            }
        }

        /// <summary>
        /// Returns one more than the largest EventConfigurationId in the view's underlying table,
        /// or 1 when that table is empty. Example: ids 3 and 7 give 8. Reading the table rather
        /// than the view also counts rows the view filters out.
        /// </summary>
        protected int NewEventConfigurationId(System.Data.DataView eventConfigurationDataView)
        {
            System.Data.DataRow[] rowArray = eventConfigurationDataView.Table.Select("", "EventConfigurationId DESC");
            if (rowArray.Length > 0)
            {
                // The direct cast needs the column to hold int values.
                int id = (int)rowArray[0]["EventConfigurationId"];
                id++;
                return id;
            }
            return 1;
        }

        private bool IsTemplateConfiguration(ConfigurationStatusItem item)
        {
            return (item.Status == ConfigurationStatus.Template) ||
                   (item.Status == ConfigurationStatus.GlobalTemplate);
        }

        /// <summary>
        /// Starts in-place editing only for template rows; other rows are ignored.
        /// </summary>
        private void BeginEditConfigurationTemplateName()
        {
            ConfigurationStatusItem item = CurrentConfigStatusItem;
            if ((item != null) && IsTemplateConfiguration(item))
            {
                item.ListViewItem.BeginEdit();
            }
        }

        /// <summary>
        /// Asks for confirmation, then deletes on the service before removing the item, so a
        /// service call that throws leaves the list unchanged. Afterwards the last remaining item
        /// is selected, which also updates the title through SelectedIndexChanged. Callers reach
        /// this with a template selected: the menu opens only over templates, and the key handler
        /// checks first.
        /// </summary>
        private void DeleteConfigurationTemplate()
        {
            ConfigurationStatusItem item = CurrentConfigStatusItem;
            DialogResult result = RtlAwareMessageBox.Show(
                this,
                Properties.Resources.ConfigurationForm_ConfirmDelete,
                String.Empty,
                MessageBoxButtons.YesNo,
                MessageBoxIcon.Question);

            if (result == DialogResult.Yes)
            {
                SessionData.Service.DeleteConfigurationTemplate(item.ConfigurationId);
                _configurationStatusListView.Items.Remove(item.ListViewItem);
                if (_configurationStatusListView.Items.Count > 0)
                {
                    _configurationStatusListView.Items[_configurationStatusListView.Items.Count - 1].Selected = true;
                }
            }
        }

        private void RenameMenuItemEventHandler(object sender, EventArgs e)
        {
            BeginEditConfigurationTemplateName();
        }

        private void DeleteMenuItemEventHandler(object sender, EventArgs e)
        {
            DeleteConfigurationTemplate();
        }

        private void ConfigurationStatusListView_MouseClick(object sender, MouseEventArgs e)
        {
            ListViewItem selectedItem = null;
            // A right click first selects the item under the pointer, so CurrentConfigStatusItem
            // refers to it. The menu then appears only over template rows, and clicks on empty
            // space do nothing.
            if (e.Button == MouseButtons.Right)
            {
                selectedItem = _configurationStatusListView.GetItemAt(e.X, e.Y);
                if (selectedItem != null)
                {
                    selectedItem.Selected = true;
                    ConfigurationStatusItem item = CurrentConfigStatusItem;
                    if (IsTemplateConfiguration(item))
                    {
                        _configurationStatusContextMenu.Show(_configurationStatusListView, new Point(e.X, e.Y));
                    }
                }
            }
        }

        private void ConfigurationStatusListView_KeyUp(object sender, KeyEventArgs e)
        {
            ConfigurationStatusItem item = CurrentConfigStatusItem;
            // The Delete key deletes only a selected template and only outside global template
            // mode, matching the menu built at Load.
            if ((item != null) && (e.KeyCode == Keys.Delete) && IsTemplateConfiguration(item))
            {
                if (GlobalTemplateConfigurationMode == false)
                {
                    DeleteConfigurationTemplate();
                }
            }
        }

        private void ConfigurationStatusListView_DoubleClick(object sender, EventArgs e)
        {
            BeginEditConfigurationTemplateName();
        }

        private void ConfigurationStatusListView_AfterLabelEdit(object sender, LabelEditEventArgs e)
        {
            ConfigurationStatusItem item = null;
            // Label is null when the user cancelled the edit, and nothing is sent then.
            if (e.Label != null)
            {
                item = CurrentConfigStatusItem;
                if (item != null)
                {

                    string name = e.Label.Trim();
                    // A blank name, or a name for a row that is no template, is rejected and the
                    // old text is kept. A non-blank template name is sent to the service trimmed.
                    if ((name.Length == 0) || !IsTemplateConfiguration(item))
                    {
                        e.CancelEdit = true;
                    }
                    else
                    {
                        // The list keeps the new label, so ConfigurationName returns it from then
                        // on. The title changes only on the next selection change.
                        SessionData.Service.RenameConfigurationTemplate(item.ConfigurationId, name);
                    }
                }
            }
        }

        private void ConfigurationStatusListView_SelectedIndexChanged(object sender, EventArgs e)
        {
            SetFormTitle();
        }

        /// <summary>
        /// Captures the caption, then builds the context menu, leaving out Delete in global
        /// template mode. So the mode flag must be set before the form loads.
        /// </summary>
        private void ConfigurationFormBase_Load(object sender, EventArgs e)
        {
            _caption = Text;
            _configurationStatusContextMenu = new ContextMenu();
            EventHandler rename = new EventHandler(RenameMenuItemEventHandler);
            _configurationStatusContextMenu.MenuItems.Add(new MenuItem(Properties.Resources.ConfigurationForm_MenuItem_Rename, rename));
            if (GlobalTemplateConfigurationMode == false)
            {
                EventHandler delete = new EventHandler(DeleteMenuItemEventHandler);
                _configurationStatusContextMenu.MenuItems.Add(new MenuItem(Properties.Resources.ConfigurationForm_MenuItem_Delete, delete));
            }
        }

        private IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            //
            // ConfigurationFormBase
            //
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(292, 273);
            this.Name = "ConfigurationFormBase";
            this.Text = "ConfigurationFormBase";
            this.Load += new EventHandler(this.ConfigurationFormBase_Load);
            this.ResumeLayout(false);
        }
    }

    /// <summary>
    /// Ties a list item to its configuration and status ids. One is created for each item in
    /// OnConfigurationStatusListViewItemCreated and stored in that item's Tag.
    /// </summary>
    public sealed class ConfigurationStatusItem
    {
        private int _configurationId;
        private int _statusId;
        private ListViewItem _listViewItem;

        public ConfigurationStatusItem(ListViewItem listViewItem, int configurationId, int statusId)
        {
            _listViewItem = listViewItem;
            _configurationId = configurationId;
            _statusId = statusId;
        }

        /// <summary>
        /// Gets the list view item.
        /// </summary>
        /// <value>The list view item.</value>
        public ListViewItem ListViewItem
        {
            get { return _listViewItem; }
        }

        /// <summary>
        /// Gets the configuration id.
        /// </summary>
        /// <value>The configuration id.</value>
        public int ConfigurationId
        {
            get { return _configurationId; }
        }

        /// <summary>
        /// Gets the StatusId.
        /// </summary>
        /// <value>The status id.</value>
        public int StatusId
        {
            get { return _statusId; }
        }

        /// <summary>
        /// Gets the name of the configuration.
        /// </summary>
        /// <value>The name of the configuration.</value>
        public string ConfigurationName
        {
            // Reads the item's live text, so it reflects the localised label and any in-place
            // rename.
            get { return ListViewItem.Text; }
        }

        /// <summary>
        /// Gets the Status.
        /// </summary>
        /// <value>The status.</value>
        public ConfigurationStatus Status
        {
            // A plain cast of the stored id, so an id with no matching member still comes back as
            // a numeric ConfigurationStatus.
            get { return (ConfigurationStatus)StatusId; }
        }
    }
}
