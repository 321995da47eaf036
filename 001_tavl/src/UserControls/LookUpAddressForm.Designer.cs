namespace tavl.UserControls
{
  partial class LookUpAddressForm
  {
    private System.ComponentModel.IContainer components = null;

    protected override void Dispose(bool disposing)
    {
      if (disposing && (components != null))
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    #region Windows Form Designer generated code

    private void InitializeComponent()
    {
      this.components = new System.ComponentModel.Container();
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LookUpAddressForm));
      this.layoutControl = new DevExpress.XtraLayout.LayoutControl();
      this.placesGroupControl = new DevExpress.XtraEditors.GroupControl();
      this.locationsTileControl = new DevExpress.XtraEditors.TileControl();
      this.defaultLocationsTileGroup = new DevExpress.XtraEditors.TileGroup();
      this.placesListBoxControl = new DevExpress.XtraEditors.ListBoxControl();
      this.queryTextEdit = new DevExpress.XtraEditors.TextEdit();
      this.searchButton = new DevExpress.XtraEditors.SimpleButton();
      this.layoutControlGroup = new DevExpress.XtraLayout.LayoutControlGroup();
      this.placesListLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
      this.splitterItem1 = new DevExpress.XtraLayout.SplitterItem();
      this.searchLayoutControlGroup = new DevExpress.XtraLayout.LayoutControlGroup();
      this.queryLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
      this.searchButtonLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
      this.myPlacesLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
      this.nameGridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
      this.tileItemPopupMenu = new DevExpress.XtraBars.PopupMenu(this.components);
      ((System.ComponentModel.ISupportInitialize)(this.layoutControl)).BeginInit();
      this.layoutControl.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.placesGroupControl)).BeginInit();
      this.placesGroupControl.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.placesListBoxControl)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.queryTextEdit.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.placesListLayoutControlItem)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.splitterItem1)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.searchLayoutControlGroup)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.queryLayoutControlItem)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.searchButtonLayoutControlItem)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.myPlacesLayoutControlItem)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.tileItemPopupMenu)).BeginInit();
      this.SuspendLayout();
      // 
      // layoutControl
      // 
      this.layoutControl.AllowCustomizationMenu = false;
      this.layoutControl.Controls.Add(this.placesGroupControl);
      this.layoutControl.Controls.Add(this.placesListBoxControl);
      this.layoutControl.Controls.Add(this.queryTextEdit);
      this.layoutControl.Controls.Add(this.searchButton);
      resources.ApplyResources(this.layoutControl, "layoutControl");
      this.layoutControl.Name = "layoutControl";
      this.layoutControl.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(876, 259, 399, 548);
      this.layoutControl.Root = this.layoutControlGroup;
      // 
      // placesGroupControl
      // 
      this.placesGroupControl.Controls.Add(this.locationsTileControl);
      resources.ApplyResources(this.placesGroupControl, "placesGroupControl");
      this.placesGroupControl.Name = "placesGroupControl";
      // 
      // locationsTileControl
      // 
      this.locationsTileControl.AllowDrop = true;
      resources.ApplyResources(this.locationsTileControl, "locationsTileControl");
      this.locationsTileControl.Groups.Add(this.defaultLocationsTileGroup);
      this.locationsTileControl.HorizontalContentAlignment = DevExpress.Utils.HorzAlignment.Near;
      this.locationsTileControl.ItemSize = 60;
      this.locationsTileControl.MaxId = 41;
      this.locationsTileControl.Name = "locationsTileControl";
      this.locationsTileControl.ScrollMode = DevExpress.XtraEditors.TileControlScrollMode.ScrollBar;
      this.locationsTileControl.VerticalContentAlignment = DevExpress.Utils.VertAlignment.Top;
      // 
      // defaultLocationsTileGroup
      // 
      this.defaultLocationsTileGroup.Name = "defaultLocationsTileGroup";
      this.defaultLocationsTileGroup.Text = "Default";
      // 
      // placesListBoxControl
      // 
      resources.ApplyResources(this.placesListBoxControl, "placesListBoxControl");
      this.placesListBoxControl.Name = "placesListBoxControl";
      this.placesListBoxControl.StyleController = this.layoutControl;
      this.placesListBoxControl.SelectedIndexChanged += new System.EventHandler(this.OnPlacesListBoxControlSelectedIndexChanged);
      // 
      // queryTextEdit
      // 
      resources.ApplyResources(this.queryTextEdit, "queryTextEdit");
      this.queryTextEdit.Name = "queryTextEdit";
      this.queryTextEdit.StyleController = this.layoutControl;
      // 
      // searchButton
      // 
      this.searchButton.AutoWidthInLayoutControl = true;
      resources.ApplyResources(this.searchButton, "searchButton");
      this.searchButton.Name = "searchButton";
      this.searchButton.StyleController = this.layoutControl;
      this.searchButton.Click += new System.EventHandler(this.OnSearchButtonClick);
      // 
      // layoutControlGroup
      // 
      resources.ApplyResources(this.layoutControlGroup, "layoutControlGroup");
      this.layoutControlGroup.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
      this.layoutControlGroup.GroupBordersVisible = false;
      this.layoutControlGroup.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.placesListLayoutControlItem,
            this.splitterItem1,
            this.searchLayoutControlGroup,
            this.myPlacesLayoutControlItem});
      this.layoutControlGroup.Location = new System.Drawing.Point(0, 0);
      this.layoutControlGroup.Name = "Root";
      this.layoutControlGroup.Size = new System.Drawing.Size(652, 184);
      this.layoutControlGroup.TextVisible = false;
      // 
      // placesListLayoutControlItem
      // 
      this.placesListLayoutControlItem.Control = this.placesListBoxControl;
      resources.ApplyResources(this.placesListLayoutControlItem, "placesListLayoutControlItem");
      this.placesListLayoutControlItem.Location = new System.Drawing.Point(0, 32);
      this.placesListLayoutControlItem.MinSize = new System.Drawing.Size(54, 4);
      this.placesListLayoutControlItem.Name = "placesListLayoutControlItem";
      this.placesListLayoutControlItem.Size = new System.Drawing.Size(184, 132);
      this.placesListLayoutControlItem.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
      this.placesListLayoutControlItem.TextSize = new System.Drawing.Size(0, 0);
      this.placesListLayoutControlItem.TextToControlDistance = 0;
      this.placesListLayoutControlItem.TextVisible = false;
      this.placesListLayoutControlItem.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
      // 
      // splitterItem1
      // 
      this.splitterItem1.AllowHotTrack = true;
      resources.ApplyResources(this.splitterItem1, "splitterItem1");
      this.splitterItem1.Location = new System.Drawing.Point(184, 0);
      this.splitterItem1.Name = "splitterItem1";
      this.splitterItem1.Size = new System.Drawing.Size(5, 164);
      // 
      // searchLayoutControlGroup
      // 
      resources.ApplyResources(this.searchLayoutControlGroup, "searchLayoutControlGroup");
      this.searchLayoutControlGroup.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.queryLayoutControlItem,
            this.searchButtonLayoutControlItem});
      this.searchLayoutControlGroup.Location = new System.Drawing.Point(0, 0);
      this.searchLayoutControlGroup.Name = "searchLayoutControlGroup";
      this.searchLayoutControlGroup.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
      this.searchLayoutControlGroup.Size = new System.Drawing.Size(184, 32);
      this.searchLayoutControlGroup.TextVisible = false;
      // 
      // queryLayoutControlItem
      // 
      this.queryLayoutControlItem.Control = this.queryTextEdit;
      resources.ApplyResources(this.queryLayoutControlItem, "queryLayoutControlItem");
      this.queryLayoutControlItem.Location = new System.Drawing.Point(0, 0);
      this.queryLayoutControlItem.MaxSize = new System.Drawing.Size(0, 26);
      this.queryLayoutControlItem.MinSize = new System.Drawing.Size(54, 26);
      this.queryLayoutControlItem.Name = "queryLayoutControlItem";
      this.queryLayoutControlItem.Size = new System.Drawing.Size(125, 26);
      this.queryLayoutControlItem.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
      this.queryLayoutControlItem.TextSize = new System.Drawing.Size(0, 0);
      this.queryLayoutControlItem.TextToControlDistance = 0;
      this.queryLayoutControlItem.TextVisible = false;
      // 
      // searchButtonLayoutControlItem
      // 
      this.searchButtonLayoutControlItem.Control = this.searchButton;
      resources.ApplyResources(this.searchButtonLayoutControlItem, "searchButtonLayoutControlItem");
      this.searchButtonLayoutControlItem.Location = new System.Drawing.Point(125, 0);
      this.searchButtonLayoutControlItem.MaxSize = new System.Drawing.Size(53, 26);
      this.searchButtonLayoutControlItem.MinSize = new System.Drawing.Size(53, 26);
      this.searchButtonLayoutControlItem.Name = "searchButtonLayoutControlItem";
      this.searchButtonLayoutControlItem.Size = new System.Drawing.Size(53, 26);
      this.searchButtonLayoutControlItem.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
      this.searchButtonLayoutControlItem.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
      this.searchButtonLayoutControlItem.TextSize = new System.Drawing.Size(0, 0);
      this.searchButtonLayoutControlItem.TextToControlDistance = 0;
      this.searchButtonLayoutControlItem.TextVisible = false;
      // 
      // myPlacesLayoutControlItem
      // 
      this.myPlacesLayoutControlItem.Control = this.placesGroupControl;
      resources.ApplyResources(this.myPlacesLayoutControlItem, "myPlacesLayoutControlItem");
      this.myPlacesLayoutControlItem.Location = new System.Drawing.Point(189, 0);
      this.myPlacesLayoutControlItem.Name = "myPlacesLayoutControlItem";
      this.myPlacesLayoutControlItem.Size = new System.Drawing.Size(443, 164);
      this.myPlacesLayoutControlItem.TextSize = new System.Drawing.Size(0, 0);
      this.myPlacesLayoutControlItem.TextToControlDistance = 0;
      this.myPlacesLayoutControlItem.TextVisible = false;
      // 
      // nameGridColumn
      // 
      resources.ApplyResources(this.nameGridColumn, "nameGridColumn");
      this.nameGridColumn.FieldName = "DisplayName";
      this.nameGridColumn.Name = "nameGridColumn";
      // 
      // tileItemPopupMenu
      // 
      this.tileItemPopupMenu.Name = "tileItemPopupMenu";
      // 
      // LookUpAddressForm
      // 
      this.AcceptButton = this.searchButton;
      resources.ApplyResources(this, "$this");
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.Controls.Add(this.layoutControl);
      this.Name = "LookUpAddressForm";
      this.ShowIcon = false;
      this.ShowInTaskbar = false;
      this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.OnFormClosed);
      this.Load += new System.EventHandler(this.OnLookUpAddressFormLoad);
      ((System.ComponentModel.ISupportInitialize)(this.layoutControl)).EndInit();
      this.layoutControl.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.placesGroupControl)).EndInit();
      this.placesGroupControl.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.placesListBoxControl)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.queryTextEdit.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.placesListLayoutControlItem)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.splitterItem1)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.searchLayoutControlGroup)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.queryLayoutControlItem)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.searchButtonLayoutControlItem)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.myPlacesLayoutControlItem)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.tileItemPopupMenu)).EndInit();
      this.ResumeLayout(false);
    }

    #endregion

    private DevExpress.XtraLayout.LayoutControl layoutControl;
    private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup;
    private DevExpress.XtraEditors.SimpleButton searchButton;
    private DevExpress.XtraEditors.TextEdit queryTextEdit;
    private DevExpress.XtraLayout.LayoutControlItem queryLayoutControlItem;
    private DevExpress.XtraLayout.LayoutControlItem searchButtonLayoutControlItem;
    private DevExpress.XtraEditors.ListBoxControl placesListBoxControl;
    private DevExpress.XtraLayout.LayoutControlItem placesListLayoutControlItem;
    private DevExpress.XtraGrid.Columns.GridColumn nameGridColumn;
    private DevExpress.XtraBars.PopupMenu tileItemPopupMenu;
    private DevExpress.XtraEditors.GroupControl placesGroupControl;
    private DevExpress.XtraEditors.TileControl locationsTileControl;
    private DevExpress.XtraEditors.TileGroup defaultLocationsTileGroup;
    private DevExpress.XtraLayout.SplitterItem splitterItem1;
    private DevExpress.XtraLayout.LayoutControlGroup searchLayoutControlGroup;
    private DevExpress.XtraLayout.LayoutControlItem myPlacesLayoutControlItem;
  }
}
