/*
 * Lists and edits either customers or points of interest, and ties the current record to a shared
 * map. Two static factories hand out one live form per kind and build a new one when the cached
 * form is null, disposed or hidden. The constructor adds the map toolbar buttons, fills the enum
 * combo boxes and subscribes to map click and double-click events. For points of interest it also
 * strips the grid and details layout down to name and coordinates. While the details tab is
 * editable, a checked select button turns on capture mode, so map clicks write coordinates into
 * the current record through the data source and redraw it.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Configuration;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using Telleza.Common;
using Jalterex.Mapping;
using tavl.DataExplorer;
using tavl.Mapping;
using tavl.Properties;

namespace tavl.CustomerRouting
{
    public sealed class POIExplorer : DataExplorerBase
    {
        /// <summary>
        /// Cached form per kind, one for customers and one for points; each is reused by its
        /// factory only while it is still visible and not disposed.
        /// </summary>
        private static POIExplorer _customersInstance;
        private static POIExplorer _pointsInstance;

        /// <summary>
        /// Fixed at construction; it picks the grid and details layout and which field gets focus
        /// on the details tab.
        /// </summary>
        private readonly POIType _type;
        /// <summary>
        /// Its Checked state is capture mode, which PlacemarkCaptureMode reads;
        /// OnSelectedTabPageChanged enables it only on an editable details tab.
        /// </summary>
        private readonly ToolStripButton _selectOnMapToolStripButton;

        private IContainer components;
        private POIExplorerGrid pointsExplorerGrid;
        private GroupBox groupBox1;
        private TableLayoutPanel tableLayoutPanel1;
        private Label depotLabel;
        private Label cityLabel;
        private Label customerNoLabel;
        private Label nameLabel;
        private Label contactPersonLabel;
        private Label contactNumberLabel;
        private Label statusIdLabel;
        private Label segmentLabel;
        private Label yLabel;
        private Label xLabel;
        private TextBox depotTextBox;
        private TextBox cityTextBox;
        private TextBox customerNoTextBox;
        private TextBox nameTextBox;
        private TextBox contactPersonTextBox;
        private TextBox contactNumberTextBox;
        private ComboBox statusIdComboBox;
        private ComboBox segmentIdComboBox;
        private TextBox yTextBox;
        private TextBox xTextBox;
        private RequiredFieldValidator nameRequiredFieldValidator;
        private RequiredFieldValidator yRequiredFieldValidator;
        private RequiredFieldValidator xRequiredFieldValidator;
        private Label commentLabel;
        private TextBox commentTextBox;

        /// <summary>
        /// Reads the tooltip strings for the toolbar buttons.
        /// </summary>
        readonly ComponentResourceManager _resources = new ComponentResourceManager(typeof(POIExplorer));

        private POIExplorer(POIType type)
        {
            _type = type;
            InitializeComponent();

            // When a close goes ahead, the handler clears everything this form drew on the map.
            FormClosing += CustomerExplorer_FormClosing;

            var showOnMapToolStripButton =
                new ToolStripButton(Resources.ShowOnMapToolStripButtonText, Resources.Map)
                {
                    ToolTipText = _resources.GetString("Tooltip_ShowOnMap"),
                    DisplayStyle = ToolStripItemDisplayStyle.Image
                };
            showOnMapToolStripButton.Click += showOnMapToolStripButton_Click;
            bindingNavigator.Items.Add(showOnMapToolStripButton);

            var deleteFromMapToolStripButton =
                new ToolStripButton(Resources.DeleteZonesFromMap, Resources.ClearMap)
                {
                    ToolTipText = _resources.GetString("Tooltip_DeleteAllFromMap"),
                    DisplayStyle = ToolStripItemDisplayStyle.Image
                };
            deleteFromMapToolStripButton.Click += deleteFromMapToolStripButton_Click;
            bindingNavigator.Items.Add(deleteFromMapToolStripButton);

            bindingNavigator.Items.Add(new ToolStripSeparator());

            // CheckOnClick makes each click toggle capture mode; the button starts disabled until
            // the details tab is shown in edit mode.
            _selectOnMapToolStripButton =
                new ToolStripButton(Resources.ZoneSelectOnMap, Resources.select)
                {
                    ToolTipText = _resources.GetString("Tooltip_SelectPointOnMap"),
                    DisplayStyle = ToolStripItemDisplayStyle.Image,
                    CheckOnClick = true,
                    Enabled = false
                };
            _selectOnMapToolStripButton.CheckedChanged += selectOnMapToolStripButton_CheckedChanged;
            bindingNavigator.Items.Add(_selectOnMapToolStripButton);

            ListDataGridView = pointsExplorerGrid;
            // Shows the details tab while grid rows are selected and hides it otherwise.
            ListDataGridView.SelectionChanged += OnListDataGridViewSelectionChanged;

            // Each combo shows the enum entry's Key and stores its Value; AddDetailsDataBindings
            // binds SelectedValue to StatusId and SegmentId.
            statusIdComboBox.DisplayMember = "Key";
            statusIdComboBox.ValueMember = "Value";
            statusIdComboBox.DataSource = new EnumBindingList<CustomerStatus>();

            segmentIdComboBox.DisplayMember = "Key";
            segmentIdComboBox.ValueMember = "Value";
            segmentIdComboBox.DataSource = new EnumBindingList<CustomerSegment>();

            // These handlers are attached to the shared MapsManager.Default and are detached
            // in Dispose, so the map does not keep disposed instances alive.
            MapsManager.Default.ClickEvent += Default_ClickEvent;
            MapsManager.Default.DoubleClickEvent += Default_DoubleClickEvent;

            switch (type)
            {
                case POIType.PointOfInterest:
                    // Walks from the last column down to index 1, so column 0 is never checked or
                    // removed, and each removal leaves the not-yet-visited lower indices
                    // unchanged. For example, with five columns it visits 4, 3, 2 and 1 and keeps
                    // column 0 whatever its DataPropertyName is. The comparison is
                    // case-insensitive, so "Name" survives.
                    for (int i = pointsExplorerGrid.Columns.Count - 1; i != 0; i--)
                    {
                        var col = pointsExplorerGrid.Columns[i];
                        if (col.DataPropertyName.ToUpperInvariant() != "NAME")
                        {
                            pointsExplorerGrid.Columns.Remove(col);
                        }
                    }

                    // Customer-only fields are both hidden and disabled; their data bindings are
                    // still added in AddDetailsDataBindings.
                    depotLabel.Enabled = false;
                    depotLabel.Visible = false;
                    cityLabel.Enabled = false;
                    cityLabel.Visible = false;
                    customerNoLabel.Enabled = false;
                    customerNoLabel.Visible = false;
                    contactPersonLabel.Enabled = false;
                    contactPersonLabel.Visible = false;
                    contactNumberLabel.Enabled = false;
                    contactNumberLabel.Visible = false;
                    statusIdLabel.Enabled = false;
                    statusIdLabel.Visible = false;
                    segmentLabel.Enabled = false;
                    segmentLabel.Visible = false;

                    depotTextBox.Enabled = false;
                    depotTextBox.Visible = false;
                    cityTextBox.Enabled = false;
                    cityTextBox.Visible = false;
                    customerNoTextBox.Enabled = false;
                    customerNoTextBox.Visible = false;
                    contactPersonTextBox.Enabled = false;
                    contactPersonTextBox.Visible = false;
                    contactNumberTextBox.Enabled = false;
                    contactNumberTextBox.Visible = false;
                    statusIdComboBox.Enabled = false;
                    statusIdComboBox.Visible = false;
                    segmentIdComboBox.Enabled = false;
                    segmentIdComboBox.Visible = false;
                    commentLabel.Enabled = false;
                    commentLabel.Visible = false;
                    commentTextBox.Enabled = false;
                    commentTextBox.Visible = false;

                    // InitializeComponent puts name in row 3 and Y and X in rows 9 and 10, so the
                    // remaining fields are moved to rows 0 to 2 to close the gap above them.
                    tableLayoutPanel1.SetRow(nameLabel, 0);
                    tableLayoutPanel1.SetRow(yLabel, 1);
                    tableLayoutPanel1.SetRow(xLabel, 2);
                    tableLayoutPanel1.SetRow(nameTextBox, 0);
                    tableLayoutPanel1.SetRow(yTextBox, 1);
                    tableLayoutPanel1.SetRow(xTextBox, 2);

                    Text = Resources.PointsOfInterestExplorerTitle;
                    break;
                case POIType.Customer:
                    Text = Resources.CustomersExplorerTitle;
                    break;
            }
        }

        private POIExplorer(POIType type, IDataSource dataSource)
            : this(type)
        {
            // Assigned after the base setup in this(type) has run.
            DataSource = dataSource;
        }

        private POIExplorer(CustomerDataSource dataSource)
            : this(POIType.Customer, dataSource)
        {
        }

        private POIExplorer(POIDataSource dataSource)
            : this(POIType.PointOfInterest, dataSource)
        {
        }

        public POIType PointType
        {
            get { return _type; }
        }

        /// <summary>
        /// A hidden form that is not disposed is replaced by a new form with a fresh
        /// CustomerDataSource rather than shown again.
        /// </summary>
        public static POIExplorer GetCustomerExplorer()
        {
            if (_customersInstance == null || _customersInstance.IsDisposed || !_customersInstance.Visible)
                _customersInstance = new POIExplorer(new CustomerDataSource());
            return _customersInstance;
        }

        public static POIExplorer GetPointsExplorer()
        {
            if (_pointsInstance == null || _pointsInstance.IsDisposed || !_pointsInstance.Visible)
                _pointsInstance = new POIExplorer(new POIDataSource());
            return _pointsInstance;
        }

        /// <summary>
        /// Null when DataSource is not a BasePOIDataSource; the handlers below use it without a
        /// null check.
        /// </summary>
        private BasePOIDataSource PointDataSource
        {
            get { return DataSource as BasePOIDataSource; }
        }

        /// <summary>
        /// Binds all fields for both kinds, including hidden ones; each third argument is a column
        /// name in the binding source.
        /// </summary>
        protected override void AddDetailsDataBindings()
        {
            base.AddDetailsDataBindings();

            depotTextBox.DataBindings.Add("Text", DataSource.BindingSource, "Depot");
            cityTextBox.DataBindings.Add("Text", DataSource.BindingSource, "City");
            customerNoTextBox.DataBindings.Add("Text", DataSource.BindingSource, "CustomerNo");
            nameTextBox.DataBindings.Add("Text", DataSource.BindingSource, "Name");
            contactPersonTextBox.DataBindings.Add("Text", DataSource.BindingSource, "ContactPerson");
            contactNumberTextBox.DataBindings.Add("Text", DataSource.BindingSource, "ContactNumber");
            commentTextBox.DataBindings.Add("Text", DataSource.BindingSource, "Comment");
            statusIdComboBox.DataBindings.Add("SelectedValue", DataSource.BindingSource, "StatusId");
            segmentIdComboBox.DataBindings.Add("SelectedValue", DataSource.BindingSource, "SegmentId");
            yTextBox.DataBindings.Add("Text", DataSource.BindingSource, "Y");
            xTextBox.DataBindings.Add("Text", DataSource.BindingSource, "X");
        }

        protected override void OnSelectedTabPageChanged()
        {
            base.OnSelectedTabPageChanged();

            // Capture mode is only available while editing on the details tab. Leaving that tab,
            // or being read-only, unchecks the button so later map clicks no longer move the
            // record.
            if (tabControl.SelectedTabPage == detailsTabPage && !ReadOnly)
            {
                if (_type == POIType.Customer)
                    depotTextBox.Focus();
                else
                    nameTextBox.Focus();
                _selectOnMapToolStripButton.Enabled = true;
            }
            else
            {
                _selectOnMapToolStripButton.Checked = false;
                _selectOnMapToolStripButton.Enabled = false;
            }
        }

        protected override void OnExitingEditMode(CancelEventArgs e)
        {
            base.OnExitingEditMode(e);

            if (!e.Cancel)
            {
                // After a successful exit from edit mode, every validator registered in components
                // is reset.
                foreach (var validator in components.Components.OfType<BaseValidator>())
                {
                    validator.Clear();
                }
            }
        }

        protected override bool ValidateControls()
        {
            // The non-short-circuit & reads IsValid on every validator even after one has failed.
            // The base check runs after that, and the result is true only if both the validators
            // and the base check pass.
            bool isValid = components.Components.OfType<BaseValidator>().Aggregate(true, (current, v) => current & v.IsValid);

            if (base.ValidateControls())
                return isValid;
            else
                return false;
        }

        /// <summary>
        /// The order matters: AddNew creates the record, OnSelectedTabPageChanged is called
        /// directly to set focus and the capture button, then the given location is written into
        /// the new record. It is drawn with false, where the double-click and toolbar paths pass
        /// true.
        /// </summary>
        public async Task InitiateNew(double latitude, double longitude)
        {
            AddNew();
            OnSelectedTabPageChanged();

            PointDataSource.UpdateCurrentCustomerLocation(latitude, longitude);
            await PointDataSource.ShowOnMap(false);
        }

        private void ExitPlacemarkCaptureMode()
        {
            _selectOnMapToolStripButton.Checked = false;
        }

        private bool PlacemarkCaptureMode
        {
            get { return _selectOnMapToolStripButton.Checked; }
        }

        async void Default_ClickEvent(object sender, MapClickEventArgs e)
        {
            // Single clicks keep updating the location as long as capture stays on; only a
            // double-click ends it.
            if (PlacemarkCaptureMode)
            {
                PointDataSource.UpdateCurrentCustomerLocation(e.Latitude, e.Longitude);
                await PointDataSource.ShowOnMap(false);
            }
        }

        /// <summary>
        /// A double-click updates the current record's location only while capture mode is on,
        /// then leaves capture mode.
        /// </summary>
        async void Default_DoubleClickEvent(object sender, MapClickEventArgs e)
        {
            if (PlacemarkCaptureMode)
            {
                PointDataSource.UpdateCurrentCustomerLocation(e.Latitude, e.Longitude);
                await PointDataSource.ShowOnMap(true);
                // Unchecked only after the redraw has been awaited.
                ExitPlacemarkCaptureMode();
            }
        }

        private async void showOnMapToolStripButton_Click(object sender, EventArgs e)
        {
            // On the details tab the current record is shown; otherwise the selected grid rows are
            // shown together.
            if (tabControl.SelectedTabPage == detailsTabPage)
            {
                await PointDataSource.ShowOnMap(true);
            }
            else
            {
                if (ListDataGridView.SelectedRows.Count == 0)
                    return;

                var ids = new List<int>();
                foreach (DataGridViewRow row in ListDataGridView.SelectedRows)
                {
                    // A grid row is mapped to the binding-source item with the same index, and
                    // PointID is read as an int. For example, selected rows 0, 2 and 5 yield the
                    // PointIDs of items 0, 2 and 5, in the order SelectedRows enumerates them.
                    var data = DataSource.BindingSource[ListDataGridView.Rows.IndexOf(row)] as DataRowView;
                    ids.Add((int)data["PointID"]);
                }

                await PointDataSource.ShowOnMap(ids, true);
            }
        }

        private void deleteFromMapToolStripButton_Click(object sender, EventArgs e)
        {
            // Removes everything this form's data source has drawn, whichever tab is active.
            PointDataSource.ClearAllFromMap();
        }

        private void selectOnMapToolStripButton_CheckedChanged(object sender, EventArgs e)
        {
        }

        void CustomerExplorer_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Skips clearing when an earlier FormClosing handler has already cancelled the close.
            if (!e.Cancel)
            {
                PointDataSource.ClearAllFromMap();
            }
        }

        private void OnListDataGridViewSelectionChanged(object sender, EventArgs e)
        {
            DataGridViewSelectedRowCollection selection = ListDataGridView.SelectedRows;
            if (selection.Count > 0)
                detailsTabPage.Show();
            else
                detailsTabPage.Hide();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // Detaches from the shared MapsManager.Default before the components are disposed,
                // so map clicks no longer reach this form.
                MapsManager.Default.ClickEvent -= Default_ClickEvent;
                MapsManager.Default.DoubleClickEvent -= Default_DoubleClickEvent;
            }
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The three RequiredFieldValidators are created with components, which is how
        /// ValidateControls and OnExitingEditMode find them through components.Components. The grid
        /// saves its layout under the settings key "CustomerExplorerGrid" for both kinds.
        /// </summary>
        private void InitializeComponent()
        {
            components = new Container();
            var resources = new ComponentResourceManager(typeof(POIExplorer));
            pointsExplorerGrid = new POIExplorerGrid(components);
            groupBox1 = new GroupBox();
            tableLayoutPanel1 = new TableLayoutPanel();
            depotLabel = new Label();
            cityLabel = new Label();
            customerNoLabel = new Label();
            nameLabel = new Label();
            contactPersonLabel = new Label();
            contactNumberLabel = new Label();
            statusIdLabel = new Label();
            segmentLabel = new Label();
            yLabel = new Label();
            xLabel = new Label();
            depotTextBox = new TextBox();
            cityTextBox = new TextBox();
            customerNoTextBox = new TextBox();
            nameTextBox = new TextBox();
            contactPersonTextBox = new TextBox();
            contactNumberTextBox = new TextBox();
            statusIdComboBox = new ComboBox();
            segmentIdComboBox = new ComboBox();
            yTextBox = new TextBox();
            xTextBox = new TextBox();
            commentLabel = new Label();
            commentTextBox = new TextBox();
            nameRequiredFieldValidator = new RequiredFieldValidator(components);
            yRequiredFieldValidator = new RequiredFieldValidator(components);
            xRequiredFieldValidator = new RequiredFieldValidator(components);
            ((ISupportInitialize)tabControl).BeginInit();
            tabControl.SuspendLayout();
            listTabPage.SuspendLayout();
            toolStripContainer.ContentPanel.SuspendLayout();
            toolStripContainer.SuspendLayout();
            detailsTabPage.SuspendLayout();
            ((ISupportInitialize)pointsExplorerGrid).BeginInit();
            groupBox1.SuspendLayout();
            tableLayoutPanel1.SuspendLayout();
            SuspendLayout();
            // 
            // tabControl
            // 
            resources.ApplyResources(tabControl, "tabControl");
            // 
            // listTabPage
            // 
            listTabPage.Appearance.PageClient.BackColor = (Color)resources.GetObject("listTabPage.Appearance.PageClient.BackColor");
            listTabPage.Appearance.PageClient.Options.UseBackColor = true;
            listTabPage.Controls.Add(pointsExplorerGrid);
            resources.ApplyResources(listTabPage, "listTabPage");
            // 
            // toolStripContainer.ContentPanel
            // 
            resources.ApplyResources(toolStripContainer.ContentPanel, "toolStripContainer.ContentPanel");
            // 
            // toolStripContainer
            // 
            resources.ApplyResources(toolStripContainer, "toolStripContainer");
            // 
            // detailsTabPage
            // 
            detailsTabPage.Appearance.PageClient.BackColor = (Color)resources.GetObject("detailsTabPage.Appearance.PageClient.BackColor");
            detailsTabPage.Appearance.PageClient.Options.UseBackColor = true;
            detailsTabPage.Controls.Add(groupBox1);
            resources.ApplyResources(detailsTabPage, "detailsTabPage");
            // 
            // pointsExplorerGrid
            // 
            pointsExplorerGrid.AllowUserToAddRows = false;
            pointsExplorerGrid.AllowUserToEditColumns = false;
            pointsExplorerGrid.AllowUserToResizeRows = false;
            pointsExplorerGrid.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            resources.ApplyResources(pointsExplorerGrid, "pointsExplorerGrid");
            pointsExplorerGrid.Name = "pointsExplorerGrid";
            pointsExplorerGrid.ReadOnly = true;
            pointsExplorerGrid.RowHeadersVisible = false;
            pointsExplorerGrid.SaveSettings = true;
            pointsExplorerGrid.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            pointsExplorerGrid.SettingsKey = "CustomerExplorerGrid";
            pointsExplorerGrid.Source = null;
            // 
            // groupBox1
            // 
            resources.ApplyResources(groupBox1, "groupBox1");
            groupBox1.Controls.Add(tableLayoutPanel1);
            groupBox1.Name = "groupBox1";
            groupBox1.TabStop = false;
            // 
            // tableLayoutPanel1
            // 
            resources.ApplyResources(tableLayoutPanel1, "tableLayoutPanel1");
            tableLayoutPanel1.Controls.Add(depotLabel, 0, 0);
            tableLayoutPanel1.Controls.Add(cityLabel, 0, 1);
            tableLayoutPanel1.Controls.Add(customerNoLabel, 0, 2);
            tableLayoutPanel1.Controls.Add(nameLabel, 0, 3);
            tableLayoutPanel1.Controls.Add(contactPersonLabel, 0, 4);
            tableLayoutPanel1.Controls.Add(contactNumberLabel, 0, 5);
            tableLayoutPanel1.Controls.Add(statusIdLabel, 0, 7);
            tableLayoutPanel1.Controls.Add(segmentLabel, 0, 8);
            tableLayoutPanel1.Controls.Add(yLabel, 0, 9);
            tableLayoutPanel1.Controls.Add(xLabel, 0, 10);
            tableLayoutPanel1.Controls.Add(depotTextBox, 1, 0);
            tableLayoutPanel1.Controls.Add(cityTextBox, 1, 1);
            tableLayoutPanel1.Controls.Add(customerNoTextBox, 1, 2);
            tableLayoutPanel1.Controls.Add(nameTextBox, 1, 3);
            tableLayoutPanel1.Controls.Add(contactPersonTextBox, 1, 4);
            tableLayoutPanel1.Controls.Add(contactNumberTextBox, 1, 5);
            tableLayoutPanel1.Controls.Add(statusIdComboBox, 1, 7);
            tableLayoutPanel1.Controls.Add(segmentIdComboBox, 1, 8);
            tableLayoutPanel1.Controls.Add(yTextBox, 1, 9);
            tableLayoutPanel1.Controls.Add(xTextBox, 1, 10);
            tableLayoutPanel1.Controls.Add(commentLabel, 0, 6);
            tableLayoutPanel1.Controls.Add(commentTextBox, 1, 6);
            tableLayoutPanel1.Name = "tableLayoutPanel1";
            // 
            // depotLabel
            // 
            resources.ApplyResources(depotLabel, "depotLabel");
            depotLabel.Name = "depotLabel";
            // 
            // cityLabel
            // 
            resources.ApplyResources(cityLabel, "cityLabel");
            cityLabel.Name = "cityLabel";
            // 
            // customerNoLabel
            // 
            resources.ApplyResources(customerNoLabel, "customerNoLabel");
            customerNoLabel.Name = "customerNoLabel";
            // 
            // nameLabel
            // 
            resources.ApplyResources(nameLabel, "nameLabel");
            nameLabel.Name = "nameLabel";
            // 
            // contactPersonLabel
            // 
            resources.ApplyResources(contactPersonLabel, "contactPersonLabel");
            contactPersonLabel.Name = "contactPersonLabel";
            // 
            // contactNumberLabel
            // 
            resources.ApplyResources(contactNumberLabel, "contactNumberLabel");
            contactNumberLabel.Name = "contactNumberLabel";
            // 
            // statusIdLabel
            // 
            resources.ApplyResources(statusIdLabel, "statusIdLabel");
            statusIdLabel.Name = "statusIdLabel";
            // 
            // segmentLabel
            // 
            resources.ApplyResources(segmentLabel, "segmentLabel");
            segmentLabel.Name = "segmentLabel";
            // 
            // yLabel
            // 
            resources.ApplyResources(yLabel, "yLabel");
            yLabel.Name = "yLabel";
            // 
            // xLabel
            // 
            resources.ApplyResources(xLabel, "xLabel");
            xLabel.Name = "xLabel";
            // 
            // depotTextBox
            // 
            resources.ApplyResources(depotTextBox, "depotTextBox");
            depotTextBox.Name = "depotTextBox";
            // 
            // cityTextBox
            // 
            resources.ApplyResources(cityTextBox, "cityTextBox");
            cityTextBox.Name = "cityTextBox";
            // 
            // customerNoTextBox
            // 
            resources.ApplyResources(customerNoTextBox, "customerNoTextBox");
            customerNoTextBox.Name = "customerNoTextBox";
            // 
            // nameTextBox
            // 
            resources.ApplyResources(nameTextBox, "nameTextBox");
            nameTextBox.Name = "nameTextBox";
            // 
            // contactPersonTextBox
            // 
            resources.ApplyResources(contactPersonTextBox, "contactPersonTextBox");
            contactPersonTextBox.Name = "contactPersonTextBox";
            // 
            // contactNumberTextBox
            // 
            resources.ApplyResources(contactNumberTextBox, "contactNumberTextBox");
            contactNumberTextBox.Name = "contactNumberTextBox";
            // 
            // statusIdComboBox
            // 
            resources.ApplyResources(statusIdComboBox, "statusIdComboBox");
            statusIdComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
            statusIdComboBox.FormattingEnabled = true;
            statusIdComboBox.Name = "statusIdComboBox";
            // 
            // segmentIdComboBox
            // 
            resources.ApplyResources(segmentIdComboBox, "segmentIdComboBox");
            segmentIdComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
            segmentIdComboBox.FormattingEnabled = true;
            segmentIdComboBox.Name = "segmentIdComboBox";
            // 
            // yTextBox
            // 
            resources.ApplyResources(yTextBox, "yTextBox");
            yTextBox.Name = "yTextBox";
            // 
            // xTextBox
            // 
            resources.ApplyResources(xTextBox, "xTextBox");
            xTextBox.Name = "xTextBox";
            // 
            // commentLabel
            // 
            resources.ApplyResources(commentLabel, "commentLabel");
            commentLabel.Name = "commentLabel";
            // 
            // commentTextBox
            // 
            resources.ApplyResources(commentTextBox, "commentTextBox");
            commentTextBox.Name = "commentTextBox";
            // 
            // nameRequiredFieldValidator
            // 
            nameRequiredFieldValidator.ControlToValidate = nameTextBox;
            resources.ApplyResources(nameRequiredFieldValidator, "nameRequiredFieldValidator");
            // 
            // yRequiredFieldValidator
            // 
            yRequiredFieldValidator.ControlToValidate = yTextBox;
            resources.ApplyResources(yRequiredFieldValidator, "yRequiredFieldValidator");
            // 
            // xRequiredFieldValidator
            // 
            xRequiredFieldValidator.ControlToValidate = xTextBox;
            resources.ApplyResources(xRequiredFieldValidator, "xRequiredFieldValidator");
            // 
            // POIExplorer
            // 
            resources.ApplyResources(this, "$this");
            AutoScaleMode = AutoScaleMode.Font;
            LookAndFeel.SkinName = "Blue";
            LookAndFeel.UseDefaultLookAndFeel = false;
            Name = "POIExplorer";
            ((ISupportInitialize)tabControl).EndInit();
            tabControl.ResumeLayout(false);
            listTabPage.ResumeLayout(false);
            toolStripContainer.ContentPanel.ResumeLayout(false);
            toolStripContainer.ResumeLayout(false);
            toolStripContainer.PerformLayout();
            detailsTabPage.ResumeLayout(false);
            ((IPersistComponentSettings)pointsExplorerGrid).LoadComponentSettings();
            ((ISupportInitialize)pointsExplorerGrid).EndInit();
            groupBox1.ResumeLayout(false);
            tableLayoutPanel1.ResumeLayout(false);
            tableLayoutPanel1.PerformLayout();
            ResumeLayout(false);
        }
    }
}
