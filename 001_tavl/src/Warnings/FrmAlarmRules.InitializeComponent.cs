using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using System.Text.RegularExpressions;
using System.Xaml;


using WeifenLuo.WinFormsUI.Docking;

using DevExpress.XtraGrid.Columns;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraCharts;

using Jalterex.Avl;
using Jalterex.IO;
using Jalterex.Mapping;
using Jalterex.Mapping.GoogleMaps;

using tavl.Controls;

using tavl.Properties;

namespace tavl.Warnings
{
    /// <summary>
    /// Displays Alarm rules management info.
    /// </summary>
    public partial class FrmAlarmRules : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Initializes the fields of a class instance.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            DevExpress.Utils.SuperToolTip superToolTip1 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem1 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.SuperToolTip superToolTip2 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem2 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.SuperToolTip superToolTip3 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem3 = new DevExpress.Utils.ToolTipTitleItem();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmAlarmRules));
            this.recipientsStandaloneBarDockControl = new DevExpress.XtraBars.StandaloneBarDockControl();
            this.objDataGridView = new System.Windows.Forms.DataGridView();
            this.objectsStandaloneBarDockControl = new DevExpress.XtraBars.StandaloneBarDockControl();
            this.recDataGridView = new System.Windows.Forms.DataGridView();
            this.mainLayoutControl = new DevExpress.XtraLayout.LayoutControl();
            this.helpTextLabelControl = new DevExpress.XtraEditors.LabelControl();
            this.eventIncludeAllObjectsCheckEdit = new DevExpress.XtraEditors.CheckEdit();
            this.barManager1 = new DevExpress.XtraBars.BarManager(this.components);
            this.bar1 = new DevExpress.XtraBars.Bar();
            this.addNewBarButtonItem = new DevExpress.XtraBars.BarButtonItem();
            this.deleteBarButtonItem = new DevExpress.XtraBars.BarButtonItem();
            this.saveBarButtonItem = new DevExpress.XtraBars.BarButtonItem();
            this.groupBarStaticItem = new DevExpress.XtraBars.BarStaticItem();
            this.groupBarEditItem = new DevExpress.XtraBars.BarEditItem();
            this.groupRepositoryItemLookUpEdit = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this.objectsBar = new DevExpress.XtraBars.Bar();
            this.objectsBarStaticItem = new DevExpress.XtraBars.BarStaticItem();
            this.selectAllObjectsBarButtonItem = new DevExpress.XtraBars.BarButtonItem();
            this.unselectAllObjectsBarButtonItem = new DevExpress.XtraBars.BarButtonItem();
            this.recipientsBar = new DevExpress.XtraBars.Bar();
            this.recipientsBarStaticItem = new DevExpress.XtraBars.BarStaticItem();
            this.selectAllRecipientsBarButtonItem = new DevExpress.XtraBars.BarButtonItem();
            this.unselectAllRecipientsBarButtonItem = new DevExpress.XtraBars.BarButtonItem();
            this.editRecipientsBarButtonItem = new DevExpress.XtraBars.BarButtonItem();
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            this.eventClientDataSourceComboBoxEdit = new DevExpress.XtraEditors.ComboBoxEdit();
            this.eventSendToConsoleCheckEdit = new DevExpress.XtraEditors.CheckEdit();
            this.eventMessageTextEdit = new DevExpress.XtraEditors.TextEdit();
            this.receiveAlarmCheckEdit = new DevExpress.XtraEditors.CheckEdit();
            this.receiveExpirationCheckEdit = new DevExpress.XtraEditors.CheckEdit();
            this.serviceCheckedListBoxControl = new DevExpress.XtraEditors.CheckedListBoxControl();
            this.workTimeButtonEdit = new DevExpress.XtraEditors.ButtonEdit();
            this.timeZoneLookUpEdit = new DevExpress.XtraEditors.LookUpEdit();
            this.warningRulesCanParameters = new WarningRulesCanParameters();
            this.typeLookUpEdit = new DevExpress.XtraEditors.LookUpEdit();
            this.commentTextBox = new System.Windows.Forms.TextBox();
            this.nameTextBox = new System.Windows.Forms.TextBox();
            this.rulesDataGridView = new System.Windows.Forms.DataGridView();
            this.expirationMessageLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.alarmMessageLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.mainLayoutControlGroup = new DevExpress.XtraLayout.LayoutControlGroup();
            this.rulesDataGridViewLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.splitterItem1 = new DevExpress.XtraLayout.SplitterItem();
            this.propertiesLayoutControlGroup = new DevExpress.XtraLayout.LayoutControlGroup();
            this.nameLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.commentLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.typeLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.timeZoneLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.workTimeLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.servicesLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.receiveAlarmLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.receiveExpirationLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.eventSendConsoleLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.eventClientDataSourcelayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.eventMessageLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.eventIncludeAllObjectsLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.helpTextLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.canSettingsLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.objectsBarLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.objectsListLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.recipientsBarLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.recipientsListLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.splitterItem2 = new DevExpress.XtraLayout.SplitterItem();
            this.bindingSource1 = new System.Windows.Forms.BindingSource(this.components);
            this.barButtonItem1 = new DevExpress.XtraBars.BarButtonItem();
            this.barStaticItem1 = new DevExpress.XtraBars.BarStaticItem();
            this.Root = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            ((System.ComponentModel.ISupportInitialize)(this.objDataGridView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.recDataGridView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mainLayoutControl)).BeginInit();
            this.mainLayoutControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.eventIncludeAllObjectsCheckEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupRepositoryItemLookUpEdit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.eventClientDataSourceComboBoxEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.eventSendToConsoleCheckEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.eventMessageTextEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.receiveAlarmCheckEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.receiveExpirationCheckEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.serviceCheckedListBoxControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.workTimeButtonEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.timeZoneLookUpEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.typeLookUpEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rulesDataGridView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.expirationMessageLayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.alarmMessageLayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mainLayoutControlGroup)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rulesDataGridViewLayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitterItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.propertiesLayoutControlGroup)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nameLayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.commentLayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.typeLayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.timeZoneLayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.workTimeLayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.servicesLayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.receiveAlarmLayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.receiveExpirationLayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.eventSendConsoleLayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.eventClientDataSourcelayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.eventMessageLayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.eventIncludeAllObjectsLayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.helpTextLayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.canSettingsLayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objectsBarLayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objectsListLayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.recipientsBarLayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.recipientsListLayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitterItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).BeginInit();
            this.SuspendLayout();
            // 
            // recipientsStandaloneBarDockControl
            // 
            this.recipientsStandaloneBarDockControl.CausesValidation = false;
            this.recipientsStandaloneBarDockControl.Location = new System.Drawing.Point(180, 619);
            this.recipientsStandaloneBarDockControl.Name = "recipientsStandaloneBarDockControl";
            this.recipientsStandaloneBarDockControl.Size = new System.Drawing.Size(492, 31);
            this.recipientsStandaloneBarDockControl.Text = "standaloneBarDockControl1";
            // 
            // objDataGridView
            // 
            this.objDataGridView.AllowUserToAddRows = false;
            this.objDataGridView.AllowUserToDeleteRows = false;
            this.objDataGridView.AllowUserToResizeRows = false;
            this.objDataGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.objDataGridView.Location = new System.Drawing.Point(180, 528);
            this.objDataGridView.MultiSelect = false;
            this.objDataGridView.Name = "objDataGridView";
            this.objDataGridView.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.objDataGridView.ShowEditingIcon = false;
            this.objDataGridView.Size = new System.Drawing.Size(492, 82);
            this.objDataGridView.TabIndex = 0;
            // 
            // objectsStandaloneBarDockControl
            // 
            this.objectsStandaloneBarDockControl.CausesValidation = false;
            this.objectsStandaloneBarDockControl.Location = new System.Drawing.Point(180, 493);
            this.objectsStandaloneBarDockControl.Name = "objectsStandaloneBarDockControl";
            this.objectsStandaloneBarDockControl.Size = new System.Drawing.Size(492, 31);
            this.objectsStandaloneBarDockControl.Text = "standaloneBarDockControl1";
            // 
            // recDataGridView
            // 
            this.recDataGridView.AllowUserToAddRows = false;
            this.recDataGridView.AllowUserToDeleteRows = false;
            this.recDataGridView.AllowUserToResizeRows = false;
            this.recDataGridView.BackgroundColor = System.Drawing.SystemColors.ControlDarkDark;
            this.recDataGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.recDataGridView.Location = new System.Drawing.Point(180, 654);
            this.recDataGridView.MultiSelect = false;
            this.recDataGridView.Name = "recDataGridView";
            this.recDataGridView.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.recDataGridView.ShowEditingIcon = false;
            this.recDataGridView.Size = new System.Drawing.Size(492, 90);
            this.recDataGridView.TabIndex = 1;
            // 
            // mainLayoutControl
            // 
            this.mainLayoutControl.AllowCustomizationMenu = false;
            this.mainLayoutControl.Controls.Add(this.helpTextLabelControl);
            this.mainLayoutControl.Controls.Add(this.eventIncludeAllObjectsCheckEdit);
            this.mainLayoutControl.Controls.Add(this.eventClientDataSourceComboBoxEdit);
            this.mainLayoutControl.Controls.Add(this.eventSendToConsoleCheckEdit);
            this.mainLayoutControl.Controls.Add(this.eventMessageTextEdit);
            this.mainLayoutControl.Controls.Add(this.receiveAlarmCheckEdit);
            this.mainLayoutControl.Controls.Add(this.receiveExpirationCheckEdit);
            this.mainLayoutControl.Controls.Add(this.serviceCheckedListBoxControl);
            this.mainLayoutControl.Controls.Add(this.workTimeButtonEdit);
            this.mainLayoutControl.Controls.Add(this.timeZoneLookUpEdit);
            this.mainLayoutControl.Controls.Add(this.warningRulesCanParameters);
            this.mainLayoutControl.Controls.Add(this.typeLookUpEdit);
            this.mainLayoutControl.Controls.Add(this.recDataGridView);
            this.mainLayoutControl.Controls.Add(this.commentTextBox);
            this.mainLayoutControl.Controls.Add(this.nameTextBox);
            this.mainLayoutControl.Controls.Add(this.recipientsStandaloneBarDockControl);
            this.mainLayoutControl.Controls.Add(this.objectsStandaloneBarDockControl);
            this.mainLayoutControl.Controls.Add(this.objDataGridView);
            this.mainLayoutControl.Controls.Add(this.rulesDataGridView);
            this.mainLayoutControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mainLayoutControl.HiddenItems.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.expirationMessageLayoutControlItem,
            this.alarmMessageLayoutControlItem});
            this.mainLayoutControl.Location = new System.Drawing.Point(0, 31);
            this.mainLayoutControl.Name = "mainLayoutControl";
            this.mainLayoutControl.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(616, 357, 588, 626);
            this.mainLayoutControl.Root = this.mainLayoutControlGroup;
            this.mainLayoutControl.Size = new System.Drawing.Size(684, 756);
            this.mainLayoutControl.TabIndex = 2;
            this.mainLayoutControl.Text = " ";
            // 
            // helpTextLabelControl
            // 
            this.helpTextLabelControl.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
            this.helpTextLabelControl.Location = new System.Drawing.Point(192, 351);
            this.helpTextLabelControl.Name = "helpTextLabelControl";
            this.helpTextLabelControl.Size = new System.Drawing.Size(468, 13);
            this.helpTextLabelControl.StyleController = this.mainLayoutControl;
            this.helpTextLabelControl.TabIndex = 42;
            // 
            // eventIncludeAllObjectsCheckEdit
            // 
            this.eventIncludeAllObjectsCheckEdit.Location = new System.Drawing.Point(192, 234);
            this.eventIncludeAllObjectsCheckEdit.MenuManager = this.barManager1;
            this.eventIncludeAllObjectsCheckEdit.Name = "eventIncludeAllObjectsCheckEdit";
            this.eventIncludeAllObjectsCheckEdit.Properties.Caption = "Include all objects";
            this.eventIncludeAllObjectsCheckEdit.Size = new System.Drawing.Size(468, 19);
            this.eventIncludeAllObjectsCheckEdit.StyleController = this.mainLayoutControl;
            this.eventIncludeAllObjectsCheckEdit.TabIndex = 39;
            this.eventIncludeAllObjectsCheckEdit.CheckedChanged += new System.EventHandler(this.EventIncludeAllObjectsCheckEditCheckedChanged);
            // 
            // barManager1
            // 
            this.barManager1.AllowCustomization = false;
            this.barManager1.AllowQuickCustomization = false;
            this.barManager1.Bars.AddRange(new DevExpress.XtraBars.Bar[] {
            this.bar1,
            this.objectsBar,
            this.recipientsBar});
            this.barManager1.Categories.AddRange(new DevExpress.XtraBars.BarManagerCategory[] {
            new DevExpress.XtraBars.BarManagerCategory("Group", new System.Guid("4c8ce199-deb2-4173-b148-58488eeba58a"))});
            this.barManager1.DockControls.Add(this.barDockControlTop);
            this.barManager1.DockControls.Add(this.barDockControlBottom);
            this.barManager1.DockControls.Add(this.barDockControlLeft);
            this.barManager1.DockControls.Add(this.barDockControlRight);
            this.barManager1.DockControls.Add(this.recipientsStandaloneBarDockControl);
            this.barManager1.DockControls.Add(this.objectsStandaloneBarDockControl);
            this.barManager1.Form = this;
            this.barManager1.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.addNewBarButtonItem,
            this.deleteBarButtonItem,
            this.saveBarButtonItem,
            this.groupBarEditItem,
            this.groupBarStaticItem,
            this.objectsBarStaticItem,
            this.selectAllObjectsBarButtonItem,
            this.unselectAllObjectsBarButtonItem,
            this.recipientsBarStaticItem,
            this.selectAllRecipientsBarButtonItem,
            this.unselectAllRecipientsBarButtonItem,
            this.editRecipientsBarButtonItem});
            this.barManager1.MaxItemId = 22;
            this.barManager1.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.groupRepositoryItemLookUpEdit});
            // 
            // bar1
            // 
            this.bar1.BarName = "Tools";
            this.bar1.DockCol = 0;
            this.bar1.DockRow = 0;
            this.bar1.DockStyle = DevExpress.XtraBars.BarDockStyle.Top;
            this.bar1.FloatLocation = new System.Drawing.Point(62, 177);
            this.bar1.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.addNewBarButtonItem),
            new DevExpress.XtraBars.LinkPersistInfo(this.deleteBarButtonItem),
            new DevExpress.XtraBars.LinkPersistInfo(this.saveBarButtonItem),
            new DevExpress.XtraBars.LinkPersistInfo(this.groupBarStaticItem, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.groupBarEditItem)});
            this.bar1.OptionsBar.AllowQuickCustomization = false;
            this.bar1.OptionsBar.DisableClose = true;
            this.bar1.OptionsBar.DisableCustomization = true;
            this.bar1.OptionsBar.DrawDragBorder = false;
            this.bar1.OptionsBar.UseWholeRow = true;
            this.bar1.Text = "Tools";
            // 
            // addNewBarButtonItem
            // 
            this.addNewBarButtonItem.Caption = "Add New";
            this.addNewBarButtonItem.Glyph = global::tavl.Properties.Resources.DocumentHS;
            this.addNewBarButtonItem.Id = 1;
            this.addNewBarButtonItem.Name = "addNewBarButtonItem";
            toolTipTitleItem1.Text = "Add New";
            superToolTip1.Items.Add(toolTipTitleItem1);
            this.addNewBarButtonItem.SuperTip = superToolTip1;
            this.addNewBarButtonItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.OnAddNewBarButtonItemClick);
            // 
            // deleteBarButtonItem
            // 
            this.deleteBarButtonItem.Caption = "Delete";
            this.deleteBarButtonItem.Glyph = global::tavl.Properties.Resources.deleteGeoRule;
            this.deleteBarButtonItem.Id = 2;
            this.deleteBarButtonItem.Name = "deleteBarButtonItem";
            toolTipTitleItem2.Text = "Delete";
            superToolTip2.Items.Add(toolTipTitleItem2);
            this.deleteBarButtonItem.SuperTip = superToolTip2;
            this.deleteBarButtonItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.OnDeleteBarButtonItemClick);
            // 
            // saveBarButtonItem
            // 
            this.saveBarButtonItem.Caption = "Save";
            this.saveBarButtonItem.Enabled = false;
            this.saveBarButtonItem.Glyph = global::tavl.Properties.Resources.saveGeoRule;
            this.saveBarButtonItem.Id = 3;
            this.saveBarButtonItem.Name = "saveBarButtonItem";
            toolTipTitleItem3.Text = "Save";
            superToolTip3.Items.Add(toolTipTitleItem3);
            this.saveBarButtonItem.SuperTip = superToolTip3;
            this.saveBarButtonItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.SaveBarButtonItemClick);
            // 
            // groupBarStaticItem
            // 
            this.groupBarStaticItem.Border = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.groupBarStaticItem.Caption = "Group";
            this.groupBarStaticItem.CategoryGuid = new System.Guid("4c8ce199-deb2-4173-b148-58488eeba58a");
            this.groupBarStaticItem.Id = 13;
            this.groupBarStaticItem.Name = "groupBarStaticItem";
            this.groupBarStaticItem.TextAlignment = System.Drawing.StringAlignment.Near;
            // 
            // groupBarEditItem
            // 
            this.groupBarEditItem.Caption = "barEditItem1";
            this.groupBarEditItem.CategoryGuid = new System.Guid("4c8ce199-deb2-4173-b148-58488eeba58a");
            this.groupBarEditItem.Edit = this.groupRepositoryItemLookUpEdit;
            this.groupBarEditItem.Id = 11;
            this.groupBarEditItem.Name = "groupBarEditItem";
            this.groupBarEditItem.Width = 111;
            // 
            // groupRepositoryItemLookUpEdit
            // 
            this.groupRepositoryItemLookUpEdit.BestFitMode = DevExpress.XtraEditors.Controls.BestFitMode.BestFitResizePopup;
            this.groupRepositoryItemLookUpEdit.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.groupRepositoryItemLookUpEdit.Name = "groupRepositoryItemLookUpEdit";
            this.groupRepositoryItemLookUpEdit.ShowFooter = false;
            this.groupRepositoryItemLookUpEdit.ShowHeader = false;
            // 
            // objectsBar
            // 
            this.objectsBar.BarName = "Objects";
            this.objectsBar.DockCol = 0;
            this.objectsBar.DockRow = 0;
            this.objectsBar.DockStyle = DevExpress.XtraBars.BarDockStyle.Standalone;
            this.objectsBar.FloatLocation = new System.Drawing.Point(306, 414);
            this.objectsBar.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.objectsBarStaticItem),
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, this.selectAllObjectsBarButtonItem, DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph),
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, this.unselectAllObjectsBarButtonItem, DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph)});
            this.objectsBar.OptionsBar.AllowQuickCustomization = false;
            this.objectsBar.OptionsBar.DisableClose = true;
            this.objectsBar.OptionsBar.DisableCustomization = true;
            this.objectsBar.OptionsBar.DrawDragBorder = false;
            this.objectsBar.OptionsBar.UseWholeRow = true;
            this.objectsBar.StandaloneBarDockControl = this.objectsStandaloneBarDockControl;
            this.objectsBar.Text = "Objects";
            // 
            // objectsBarStaticItem
            // 
            this.objectsBarStaticItem.Caption = "Objects:";
            this.objectsBarStaticItem.Id = 14;
            this.objectsBarStaticItem.ItemAppearance.Normal.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold);
            this.objectsBarStaticItem.ItemAppearance.Normal.Options.UseFont = true;
            this.objectsBarStaticItem.Name = "objectsBarStaticItem";
            this.objectsBarStaticItem.TextAlignment = System.Drawing.StringAlignment.Near;
            // 
            // selectAllObjectsBarButtonItem
            // 
            this.selectAllObjectsBarButtonItem.Caption = "Select All";
            this.selectAllObjectsBarButtonItem.Glyph = global::tavl.Properties.Resources._checked_16;
            this.selectAllObjectsBarButtonItem.Id = 15;
            this.selectAllObjectsBarButtonItem.Name = "selectAllObjectsBarButtonItem";
            this.selectAllObjectsBarButtonItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.OnSelectAllBarButtonItemClick);
            // 
            // unselectAllObjectsBarButtonItem
            // 
            this.unselectAllObjectsBarButtonItem.Caption = "Unselect All";
            this.unselectAllObjectsBarButtonItem.Glyph = global::tavl.Properties.Resources.uncheck_16;
            this.unselectAllObjectsBarButtonItem.Id = 16;
            this.unselectAllObjectsBarButtonItem.Name = "unselectAllObjectsBarButtonItem";
            this.unselectAllObjectsBarButtonItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.OnUnselectAllObjectsBarButtonItemClick);
            // 
            // recipientsBar
            // 
            this.recipientsBar.BarName = "Recipients";
            this.recipientsBar.DockCol = 0;
            this.recipientsBar.DockRow = 0;
            this.recipientsBar.DockStyle = DevExpress.XtraBars.BarDockStyle.Standalone;
            this.recipientsBar.FloatLocation = new System.Drawing.Point(116, 574);
            this.recipientsBar.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.recipientsBarStaticItem, true),
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, this.selectAllRecipientsBarButtonItem, DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph),
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, this.unselectAllRecipientsBarButtonItem, DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph),
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, this.editRecipientsBarButtonItem, DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph)});
            this.recipientsBar.OptionsBar.AllowQuickCustomization = false;
            this.recipientsBar.OptionsBar.DisableClose = true;
            this.recipientsBar.OptionsBar.DisableCustomization = true;
            this.recipientsBar.OptionsBar.DrawDragBorder = false;
            this.recipientsBar.OptionsBar.UseWholeRow = true;
            this.recipientsBar.StandaloneBarDockControl = this.recipientsStandaloneBarDockControl;
            this.recipientsBar.Text = "Custom 4";
            // 
            // recipientsBarStaticItem
            // 
            this.recipientsBarStaticItem.Caption = "Recipients:";
            this.recipientsBarStaticItem.Id = 17;
            this.recipientsBarStaticItem.ItemAppearance.Normal.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold);
            this.recipientsBarStaticItem.ItemAppearance.Normal.Options.UseFont = true;
            this.recipientsBarStaticItem.Name = "recipientsBarStaticItem";
            this.recipientsBarStaticItem.TextAlignment = System.Drawing.StringAlignment.Near;
            // 
            // selectAllRecipientsBarButtonItem
            // 
            this.selectAllRecipientsBarButtonItem.Caption = "Select All";
            this.selectAllRecipientsBarButtonItem.Glyph = global::tavl.Properties.Resources._checked_16;
            this.selectAllRecipientsBarButtonItem.Id = 19;
            this.selectAllRecipientsBarButtonItem.Name = "selectAllRecipientsBarButtonItem";
            this.selectAllRecipientsBarButtonItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.OnSelectAllRecipientsBarButtonItemClick);
            // 
            // unselectAllRecipientsBarButtonItem
            // 
            this.unselectAllRecipientsBarButtonItem.Caption = "Unselect All";
            this.unselectAllRecipientsBarButtonItem.Glyph = global::tavl.Properties.Resources.uncheck_16;
            this.unselectAllRecipientsBarButtonItem.Id = 20;
            this.unselectAllRecipientsBarButtonItem.Name = "unselectAllRecipientsBarButtonItem";
            this.unselectAllRecipientsBarButtonItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.OnUnselectAllRecipientsBarButtonItemClick);
            // 
            // editRecipientsBarButtonItem
            // 
            this.editRecipientsBarButtonItem.Caption = "Edit Recipients...";
            this.editRecipientsBarButtonItem.Glyph = global::tavl.Properties.Resources.doc_edit_16;
            this.editRecipientsBarButtonItem.Id = 21;
            this.editRecipientsBarButtonItem.Name = "editRecipientsBarButtonItem";
            this.editRecipientsBarButtonItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.OnEditRecipientsBarButtonItemClick);
            // 
            // barDockControlTop
            // 
            this.barDockControlTop.CausesValidation = false;
            this.barDockControlTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.barDockControlTop.Location = new System.Drawing.Point(0, 0);
            this.barDockControlTop.Size = new System.Drawing.Size(684, 31);
            // 
            // barDockControlBottom
            // 
            this.barDockControlBottom.CausesValidation = false;
            this.barDockControlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.barDockControlBottom.Location = new System.Drawing.Point(0, 787);
            this.barDockControlBottom.Size = new System.Drawing.Size(684, 0);
            // 
            // barDockControlLeft
            // 
            this.barDockControlLeft.CausesValidation = false;
            this.barDockControlLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.barDockControlLeft.Location = new System.Drawing.Point(0, 31);
            this.barDockControlLeft.Size = new System.Drawing.Size(0, 756);
            // 
            // barDockControlRight
            // 
            this.barDockControlRight.CausesValidation = false;
            this.barDockControlRight.Dock = System.Windows.Forms.DockStyle.Right;
            this.barDockControlRight.Location = new System.Drawing.Point(684, 31);
            this.barDockControlRight.Size = new System.Drawing.Size(0, 756);
            // 
            // eventClientDataSourceComboBoxEdit
            // 
            this.eventClientDataSourceComboBoxEdit.Location = new System.Drawing.Point(245, 163);
            this.eventClientDataSourceComboBoxEdit.MenuManager = this.barManager1;
            this.eventClientDataSourceComboBoxEdit.Name = "eventClientDataSourceComboBoxEdit";
            this.eventClientDataSourceComboBoxEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.eventClientDataSourceComboBoxEdit.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            this.eventClientDataSourceComboBoxEdit.Size = new System.Drawing.Size(415, 20);
            this.eventClientDataSourceComboBoxEdit.StyleController = this.mainLayoutControl;
            this.eventClientDataSourceComboBoxEdit.TabIndex = 36;
            this.eventClientDataSourceComboBoxEdit.SelectedIndexChanged += new System.EventHandler(this.eventClientDataSourceComboBoxEdit_SelectedIndexChanged);
            // 
            // eventSendToConsoleCheckEdit
            // 
            this.eventSendToConsoleCheckEdit.Location = new System.Drawing.Point(192, 211);
            this.eventSendToConsoleCheckEdit.MenuManager = this.barManager1;
            this.eventSendToConsoleCheckEdit.Name = "eventSendToConsoleCheckEdit";
            this.eventSendToConsoleCheckEdit.Properties.Caption = "Send to console";
            this.eventSendToConsoleCheckEdit.Size = new System.Drawing.Size(468, 19);
            this.eventSendToConsoleCheckEdit.StyleController = this.mainLayoutControl;
            this.eventSendToConsoleCheckEdit.TabIndex = 32;
            this.eventSendToConsoleCheckEdit.CheckedChanged += new System.EventHandler(this.eventSendToConsoleCheckEdit_CheckedChanged);
            // 
            // eventMessageTextEdit
            // 
            this.eventMessageTextEdit.Location = new System.Drawing.Point(245, 187);
            this.eventMessageTextEdit.Name = "eventMessageTextEdit";
            this.eventMessageTextEdit.Size = new System.Drawing.Size(415, 20);
            this.eventMessageTextEdit.StyleController = this.mainLayoutControl;
            this.eventMessageTextEdit.TabIndex = 30;
            this.eventMessageTextEdit.EditValueChanged += new System.EventHandler(this.eventMessageTextEdit_EditValueChanged);
            // 
            // receiveAlarmCheckEdit
            // 
            this.receiveAlarmCheckEdit.Location = new System.Drawing.Point(192, 368);
            this.receiveAlarmCheckEdit.MenuManager = this.barManager1;
            this.receiveAlarmCheckEdit.Name = "receiveAlarmCheckEdit";
            this.receiveAlarmCheckEdit.Properties.Caption = "Receive Alarm Warning";
            this.receiveAlarmCheckEdit.Size = new System.Drawing.Size(468, 19);
            this.receiveAlarmCheckEdit.StyleController = this.mainLayoutControl;
            this.receiveAlarmCheckEdit.TabIndex = 23;
            // 
            // receiveExpirationCheckEdit
            // 
            this.receiveExpirationCheckEdit.Location = new System.Drawing.Point(192, 391);
            this.receiveExpirationCheckEdit.MenuManager = this.barManager1;
            this.receiveExpirationCheckEdit.Name = "receiveExpirationCheckEdit";
            this.receiveExpirationCheckEdit.Properties.Caption = "Receive Expiration Warning";
            this.receiveExpirationCheckEdit.Size = new System.Drawing.Size(468, 19);
            this.receiveExpirationCheckEdit.StyleController = this.mainLayoutControl;
            this.receiveExpirationCheckEdit.TabIndex = 22;
            // 
            // serviceCheckedListBoxControl
            // 
            this.serviceCheckedListBoxControl.CheckOnClick = true;
            this.serviceCheckedListBoxControl.Location = new System.Drawing.Point(192, 273);
            this.serviceCheckedListBoxControl.Name = "serviceCheckedListBoxControl";
            this.serviceCheckedListBoxControl.SelectionMode = System.Windows.Forms.SelectionMode.None;
            this.serviceCheckedListBoxControl.Size = new System.Drawing.Size(468, 74);
            this.serviceCheckedListBoxControl.StyleController = this.mainLayoutControl;
            this.serviceCheckedListBoxControl.TabIndex = 17;
            this.serviceCheckedListBoxControl.ItemCheck += new DevExpress.XtraEditors.Controls.ItemCheckEventHandler(this.serviceCheckedListBoxControl_ItemCheck);
            // 
            // workTimeButtonEdit
            // 
            this.workTimeButtonEdit.Location = new System.Drawing.Point(245, 139);
            this.workTimeButtonEdit.MenuManager = this.barManager1;
            this.workTimeButtonEdit.Name = "workTimeButtonEdit";
            this.workTimeButtonEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.workTimeButtonEdit.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            this.workTimeButtonEdit.Size = new System.Drawing.Size(415, 20);
            this.workTimeButtonEdit.StyleController = this.mainLayoutControl;
            this.workTimeButtonEdit.TabIndex = 14;
            this.workTimeButtonEdit.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.OnWorkTimeButtonEditButtonClick);
            // 
            // timeZoneLookUpEdit
            // 
            this.timeZoneLookUpEdit.Location = new System.Drawing.Point(245, 115);
            this.timeZoneLookUpEdit.MenuManager = this.barManager1;
            this.timeZoneLookUpEdit.Name = "timeZoneLookUpEdit";
            this.timeZoneLookUpEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.timeZoneLookUpEdit.Size = new System.Drawing.Size(415, 20);
            this.timeZoneLookUpEdit.StyleController = this.mainLayoutControl;
            this.timeZoneLookUpEdit.TabIndex = 11;
            this.timeZoneLookUpEdit.EditValueChanged += new System.EventHandler(this.OnTimeZoneLookUpEditValueChanged);
            // 
            // warningRulesCanParameters
            // 
            this.warningRulesCanParameters.Location = new System.Drawing.Point(180, 426);
            this.warningRulesCanParameters.LookAndFeel.SkinName = "Blue";
            this.warningRulesCanParameters.LookAndFeel.UseDefaultLookAndFeel = false;
            this.warningRulesCanParameters.Name = "warningRulesCanParameters";
            this.warningRulesCanParameters.Size = new System.Drawing.Size(492, 63);
            this.warningRulesCanParameters.TabIndex = 8;
            // 
            // typeLookUpEdit
            // 
            this.typeLookUpEdit.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.typeLookUpEdit.Location = new System.Drawing.Point(245, 91);
            this.typeLookUpEdit.MenuManager = this.barManager1;
            this.typeLookUpEdit.Name = "typeLookUpEdit";
            this.typeLookUpEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.typeLookUpEdit.Size = new System.Drawing.Size(415, 20);
            this.typeLookUpEdit.StyleController = this.mainLayoutControl;
            this.typeLookUpEdit.TabIndex = 7;
            // 
            // commentTextBox
            // 
            this.commentTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.commentTextBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.commentTextBox.Location = new System.Drawing.Point(245, 67);
            this.commentTextBox.MaxLength = 200;
            this.commentTextBox.Name = "commentTextBox";
            this.commentTextBox.Size = new System.Drawing.Size(415, 20);
            this.commentTextBox.TabIndex = 2;
            this.commentTextBox.TextChanged += new System.EventHandler(this.OnCommentTextBoxTextChanged);
            // 
            // nameTextBox
            // 
            this.nameTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.nameTextBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.nameTextBox.Location = new System.Drawing.Point(245, 43);
            this.nameTextBox.MaxLength = 200;
            this.nameTextBox.Name = "nameTextBox";
            this.nameTextBox.Size = new System.Drawing.Size(415, 20);
            this.nameTextBox.TabIndex = 1;
            this.nameTextBox.TextChanged += new System.EventHandler(this.OnNameTextBoxTextChanged);
            // 
            // rulesDataGridView
            // 
            this.rulesDataGridView.AllowUserToAddRows = false;
            this.rulesDataGridView.AllowUserToDeleteRows = false;
            this.rulesDataGridView.AllowUserToResizeRows = false;
            this.rulesDataGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.rulesDataGridView.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
            this.rulesDataGridView.Location = new System.Drawing.Point(12, 12);
            this.rulesDataGridView.MultiSelect = false;
            this.rulesDataGridView.Name = "rulesDataGridView";
            this.rulesDataGridView.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.rulesDataGridView.ShowEditingIcon = false;
            this.rulesDataGridView.Size = new System.Drawing.Size(159, 732);
            this.rulesDataGridView.TabIndex = 0;
            this.rulesDataGridView.MouseClick += new System.Windows.Forms.MouseEventHandler(this.OnRulesDataGridViewMouseClick);
            // 
            // expirationMessageLayoutControlItem
            // 
            this.expirationMessageLayoutControlItem.CustomizationFormText = "Expiration message";
            this.expirationMessageLayoutControlItem.Location = new System.Drawing.Point(236, 190);
            this.expirationMessageLayoutControlItem.MinSize = new System.Drawing.Size(1, 1);
            this.expirationMessageLayoutControlItem.Name = "expirationMessageLayoutControlItem";
            this.expirationMessageLayoutControlItem.Size = new System.Drawing.Size(236, 24);
            this.expirationMessageLayoutControlItem.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.expirationMessageLayoutControlItem.Text = "Expiration message";
            this.expirationMessageLayoutControlItem.TextSize = new System.Drawing.Size(93, 13);
            this.expirationMessageLayoutControlItem.TextToControlDistance = 5;
            // 
            // alarmMessageLayoutControlItem
            // 
            this.alarmMessageLayoutControlItem.CustomizationFormText = "Alarm message";
            this.alarmMessageLayoutControlItem.Location = new System.Drawing.Point(236, 166);
            this.alarmMessageLayoutControlItem.MinSize = new System.Drawing.Size(1, 1);
            this.alarmMessageLayoutControlItem.Name = "alarmMessageLayoutControlItem";
            this.alarmMessageLayoutControlItem.Size = new System.Drawing.Size(236, 48);
            this.alarmMessageLayoutControlItem.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.alarmMessageLayoutControlItem.Text = "Alarm message";
            this.alarmMessageLayoutControlItem.TextSize = new System.Drawing.Size(93, 13);
            this.alarmMessageLayoutControlItem.TextToControlDistance = 5;
            // 
            // mainLayoutControlGroup
            // 
            this.mainLayoutControlGroup.CustomizationFormText = "Main";
            this.mainLayoutControlGroup.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.mainLayoutControlGroup.GroupBordersVisible = false;
            this.mainLayoutControlGroup.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.rulesDataGridViewLayoutControlItem,
            this.splitterItem1,
            this.propertiesLayoutControlGroup,
            this.canSettingsLayoutControlItem,
            this.objectsBarLayoutControlItem,
            this.objectsListLayoutControlItem,
            this.recipientsBarLayoutControlItem,
            this.recipientsListLayoutControlItem,
            this.splitterItem2});
            this.mainLayoutControlGroup.Location = new System.Drawing.Point(0, 0);
            this.mainLayoutControlGroup.Name = "Root";
            this.mainLayoutControlGroup.Size = new System.Drawing.Size(684, 756);
            this.mainLayoutControlGroup.Text = "Main";
            this.mainLayoutControlGroup.TextVisible = false;
            // 
            // rulesDataGridViewLayoutControlItem
            // 
            this.rulesDataGridViewLayoutControlItem.Control = this.rulesDataGridView;
            this.rulesDataGridViewLayoutControlItem.CustomizationFormText = "Rules";
            this.rulesDataGridViewLayoutControlItem.Location = new System.Drawing.Point(0, 0);
            this.rulesDataGridViewLayoutControlItem.MinSize = new System.Drawing.Size(104, 24);
            this.rulesDataGridViewLayoutControlItem.Name = "rulesDataGridViewLayoutControlItem";
            this.rulesDataGridViewLayoutControlItem.Size = new System.Drawing.Size(163, 736);
            this.rulesDataGridViewLayoutControlItem.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.rulesDataGridViewLayoutControlItem.Text = "Rules";
            this.rulesDataGridViewLayoutControlItem.TextSize = new System.Drawing.Size(0, 0);
            this.rulesDataGridViewLayoutControlItem.TextToControlDistance = 0;
            this.rulesDataGridViewLayoutControlItem.TextVisible = false;
            // 
            // splitterItem1
            // 
            this.splitterItem1.AllowHotTrack = true;
            this.splitterItem1.CustomizationFormText = "splitterItem1";
            this.splitterItem1.Location = new System.Drawing.Point(163, 0);
            this.splitterItem1.Name = "splitterItem1";
            this.splitterItem1.Size = new System.Drawing.Size(5, 736);
            // 
            // propertiesLayoutControlGroup
            // 
            this.propertiesLayoutControlGroup.CustomizationFormText = "Properties";
            this.propertiesLayoutControlGroup.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.nameLayoutControlItem,
            this.commentLayoutControlItem,
            this.typeLayoutControlItem,
            this.timeZoneLayoutControlItem,
            this.workTimeLayoutControlItem,
            this.servicesLayoutControlItem,
            this.receiveAlarmLayoutControlItem,
            this.receiveExpirationLayoutControlItem,
            this.eventSendConsoleLayoutControlItem,
            this.eventClientDataSourcelayoutControlItem,
            this.eventMessageLayoutControlItem,
            this.eventIncludeAllObjectsLayoutControlItem,
            this.helpTextLayoutControlItem});
            this.propertiesLayoutControlGroup.Location = new System.Drawing.Point(168, 0);
            this.propertiesLayoutControlGroup.Name = "propertiesLayoutControlGroup";
            this.propertiesLayoutControlGroup.Size = new System.Drawing.Size(496, 414);
            this.propertiesLayoutControlGroup.Text = "Properties";
            // 
            // nameLayoutControlItem
            // 
            this.nameLayoutControlItem.Control = this.nameTextBox;
            this.nameLayoutControlItem.CustomizationFormText = "Name";
            this.nameLayoutControlItem.Location = new System.Drawing.Point(0, 0);
            this.nameLayoutControlItem.MaxSize = new System.Drawing.Size(0, 24);
            this.nameLayoutControlItem.MinSize = new System.Drawing.Size(77, 24);
            this.nameLayoutControlItem.Name = "nameLayoutControlItem";
            this.nameLayoutControlItem.Size = new System.Drawing.Size(472, 24);
            this.nameLayoutControlItem.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.nameLayoutControlItem.Text = "Name";
            this.nameLayoutControlItem.TextSize = new System.Drawing.Size(50, 13);
            // 
            // commentLayoutControlItem
            // 
            this.commentLayoutControlItem.Control = this.commentTextBox;
            this.commentLayoutControlItem.CustomizationFormText = "Comment";
            this.commentLayoutControlItem.Location = new System.Drawing.Point(0, 24);
            this.commentLayoutControlItem.MaxSize = new System.Drawing.Size(0, 24);
            this.commentLayoutControlItem.MinSize = new System.Drawing.Size(77, 24);
            this.commentLayoutControlItem.Name = "commentLayoutControlItem";
            this.commentLayoutControlItem.Size = new System.Drawing.Size(472, 24);
            this.commentLayoutControlItem.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.commentLayoutControlItem.Text = "Comment";
            this.commentLayoutControlItem.TextSize = new System.Drawing.Size(50, 13);
            // 
            // typeLayoutControlItem
            // 
            this.typeLayoutControlItem.Control = this.typeLookUpEdit;
            this.typeLayoutControlItem.CustomizationFormText = "Type";
            this.typeLayoutControlItem.Location = new System.Drawing.Point(0, 48);
            this.typeLayoutControlItem.MaxSize = new System.Drawing.Size(0, 24);
            this.typeLayoutControlItem.MinSize = new System.Drawing.Size(107, 24);
            this.typeLayoutControlItem.Name = "typeLayoutControlItem";
            this.typeLayoutControlItem.Size = new System.Drawing.Size(472, 24);
            this.typeLayoutControlItem.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.typeLayoutControlItem.Text = "Type";
            this.typeLayoutControlItem.TextSize = new System.Drawing.Size(50, 13);
            // 
            // timeZoneLayoutControlItem
            // 
            this.timeZoneLayoutControlItem.Control = this.timeZoneLookUpEdit;
            this.timeZoneLayoutControlItem.CustomizationFormText = "Time Zone";
            this.timeZoneLayoutControlItem.Location = new System.Drawing.Point(0, 72);
            this.timeZoneLayoutControlItem.MaxSize = new System.Drawing.Size(0, 24);
            this.timeZoneLayoutControlItem.MinSize = new System.Drawing.Size(107, 24);
            this.timeZoneLayoutControlItem.Name = "timeZoneLayoutControlItem";
            this.timeZoneLayoutControlItem.Size = new System.Drawing.Size(472, 24);
            this.timeZoneLayoutControlItem.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.timeZoneLayoutControlItem.Text = "Time Zone";
            this.timeZoneLayoutControlItem.TextSize = new System.Drawing.Size(50, 13);
            this.timeZoneLayoutControlItem.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            // 
            // workTimeLayoutControlItem
            // 
            this.workTimeLayoutControlItem.Control = this.workTimeButtonEdit;
            this.workTimeLayoutControlItem.CustomizationFormText = "Work Time";
            this.workTimeLayoutControlItem.Location = new System.Drawing.Point(0, 96);
            this.workTimeLayoutControlItem.MaxSize = new System.Drawing.Size(0, 24);
            this.workTimeLayoutControlItem.MinSize = new System.Drawing.Size(107, 24);
            this.workTimeLayoutControlItem.Name = "workTimeLayoutControlItem";
            this.workTimeLayoutControlItem.Size = new System.Drawing.Size(472, 24);
            this.workTimeLayoutControlItem.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.workTimeLayoutControlItem.Text = "Work Time";
            this.workTimeLayoutControlItem.TextSize = new System.Drawing.Size(50, 13);
            this.workTimeLayoutControlItem.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            // 
            // servicesLayoutControlItem
            // 
            this.servicesLayoutControlItem.Control = this.serviceCheckedListBoxControl;
            this.servicesLayoutControlItem.CustomizationFormText = "Services";
            this.servicesLayoutControlItem.Location = new System.Drawing.Point(0, 214);
            this.servicesLayoutControlItem.MaxSize = new System.Drawing.Size(0, 94);
            this.servicesLayoutControlItem.MinSize = new System.Drawing.Size(54, 94);
            this.servicesLayoutControlItem.Name = "servicesLayoutControlItem";
            this.servicesLayoutControlItem.Size = new System.Drawing.Size(472, 94);
            this.servicesLayoutControlItem.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.servicesLayoutControlItem.Text = "Services";
            this.servicesLayoutControlItem.TextLocation = DevExpress.Utils.Locations.Top;
            this.servicesLayoutControlItem.TextSize = new System.Drawing.Size(50, 13);
            this.servicesLayoutControlItem.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            // 
            // receiveAlarmLayoutControlItem
            // 
            this.receiveAlarmLayoutControlItem.Control = this.receiveAlarmCheckEdit;
            this.receiveAlarmLayoutControlItem.CustomizationFormText = "receiveAlarmLayoutControlItem";
            this.receiveAlarmLayoutControlItem.Location = new System.Drawing.Point(0, 325);
            this.receiveAlarmLayoutControlItem.MaxSize = new System.Drawing.Size(0, 23);
            this.receiveAlarmLayoutControlItem.MinSize = new System.Drawing.Size(137, 23);
            this.receiveAlarmLayoutControlItem.Name = "receiveAlarmLayoutControlItem";
            this.receiveAlarmLayoutControlItem.Size = new System.Drawing.Size(472, 23);
            this.receiveAlarmLayoutControlItem.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.receiveAlarmLayoutControlItem.Text = "receiveAlarmLayoutControlItem";
            this.receiveAlarmLayoutControlItem.TextSize = new System.Drawing.Size(0, 0);
            this.receiveAlarmLayoutControlItem.TextToControlDistance = 0;
            this.receiveAlarmLayoutControlItem.TextVisible = false;
            this.receiveAlarmLayoutControlItem.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            // 
            // receiveExpirationLayoutControlItem
            // 
            this.receiveExpirationLayoutControlItem.Control = this.receiveExpirationCheckEdit;
            this.receiveExpirationLayoutControlItem.CustomizationFormText = "receiveExpirationLayoutControlItem";
            this.receiveExpirationLayoutControlItem.Location = new System.Drawing.Point(0, 348);
            this.receiveExpirationLayoutControlItem.MaxSize = new System.Drawing.Size(0, 23);
            this.receiveExpirationLayoutControlItem.MinSize = new System.Drawing.Size(158, 23);
            this.receiveExpirationLayoutControlItem.Name = "receiveExpirationLayoutControlItem";
            this.receiveExpirationLayoutControlItem.Size = new System.Drawing.Size(472, 23);
            this.receiveExpirationLayoutControlItem.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.receiveExpirationLayoutControlItem.Text = "receiveExpirationLayoutControlItem";
            this.receiveExpirationLayoutControlItem.TextSize = new System.Drawing.Size(0, 0);
            this.receiveExpirationLayoutControlItem.TextToControlDistance = 0;
            this.receiveExpirationLayoutControlItem.TextVisible = false;
            this.receiveExpirationLayoutControlItem.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            // 
            // eventSendConsoleLayoutControlItem
            // 
            this.eventSendConsoleLayoutControlItem.Control = this.eventSendToConsoleCheckEdit;
            this.eventSendConsoleLayoutControlItem.CustomizationFormText = "eventSendConsoleLayoutControlItem";
            this.eventSendConsoleLayoutControlItem.Location = new System.Drawing.Point(0, 168);
            this.eventSendConsoleLayoutControlItem.Name = "eventSendConsoleLayoutControlItem";
            this.eventSendConsoleLayoutControlItem.Size = new System.Drawing.Size(472, 23);
            this.eventSendConsoleLayoutControlItem.Text = "eventSendConsoleLayoutControlItem";
            this.eventSendConsoleLayoutControlItem.TextSize = new System.Drawing.Size(0, 0);
            this.eventSendConsoleLayoutControlItem.TextToControlDistance = 0;
            this.eventSendConsoleLayoutControlItem.TextVisible = false;
            this.eventSendConsoleLayoutControlItem.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            // 
            // eventClientDataSourcelayoutControlItem
            // 
            this.eventClientDataSourcelayoutControlItem.Control = this.eventClientDataSourceComboBoxEdit;
            this.eventClientDataSourcelayoutControlItem.CustomizationFormText = "Sources";
            this.eventClientDataSourcelayoutControlItem.Location = new System.Drawing.Point(0, 120);
            this.eventClientDataSourcelayoutControlItem.Name = "eventClientDataSourcelayoutControlItem";
            this.eventClientDataSourcelayoutControlItem.Size = new System.Drawing.Size(472, 24);
            this.eventClientDataSourcelayoutControlItem.Text = "Sources";
            this.eventClientDataSourcelayoutControlItem.TextSize = new System.Drawing.Size(50, 13);
            this.eventClientDataSourcelayoutControlItem.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            // 
            // eventMessageLayoutControlItem
            // 
            this.eventMessageLayoutControlItem.Control = this.eventMessageTextEdit;
            this.eventMessageLayoutControlItem.CustomizationFormText = "Message";
            this.eventMessageLayoutControlItem.Location = new System.Drawing.Point(0, 144);
            this.eventMessageLayoutControlItem.Name = "eventMessageLayoutControlItem";
            this.eventMessageLayoutControlItem.Size = new System.Drawing.Size(472, 24);
            this.eventMessageLayoutControlItem.Text = "Message";
            this.eventMessageLayoutControlItem.TextSize = new System.Drawing.Size(50, 13);
            this.eventMessageLayoutControlItem.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            // 
            // eventIncludeAllObjectsLayoutControlItem
            // 
            this.eventIncludeAllObjectsLayoutControlItem.Control = this.eventIncludeAllObjectsCheckEdit;
            this.eventIncludeAllObjectsLayoutControlItem.CustomizationFormText = "eventIncludeAllObjectsLayoutControlItem";
            this.eventIncludeAllObjectsLayoutControlItem.Location = new System.Drawing.Point(0, 191);
            this.eventIncludeAllObjectsLayoutControlItem.Name = "eventIncludeAllObjectsLayoutControlItem";
            this.eventIncludeAllObjectsLayoutControlItem.Size = new System.Drawing.Size(472, 23);
            this.eventIncludeAllObjectsLayoutControlItem.Text = "eventIncludeAllObjectsLayoutControlItem";
            this.eventIncludeAllObjectsLayoutControlItem.TextSize = new System.Drawing.Size(0, 0);
            this.eventIncludeAllObjectsLayoutControlItem.TextToControlDistance = 0;
            this.eventIncludeAllObjectsLayoutControlItem.TextVisible = false;
            this.eventIncludeAllObjectsLayoutControlItem.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            // 
            // helpTextLayoutControlItem
            // 
            this.helpTextLayoutControlItem.Control = this.helpTextLabelControl;
            this.helpTextLayoutControlItem.CustomizationFormText = "helpTextLayoutControlItem";
            this.helpTextLayoutControlItem.Location = new System.Drawing.Point(0, 308);
            this.helpTextLayoutControlItem.Name = "helpTextLayoutControlItem";
            this.helpTextLayoutControlItem.Size = new System.Drawing.Size(472, 17);
            this.helpTextLayoutControlItem.Text = "helpTextLayoutControlItem";
            this.helpTextLayoutControlItem.TextSize = new System.Drawing.Size(0, 0);
            this.helpTextLayoutControlItem.TextToControlDistance = 0;
            this.helpTextLayoutControlItem.TextVisible = false;
            this.helpTextLayoutControlItem.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            // 
            // canSettingsLayoutControlItem
            // 
            this.canSettingsLayoutControlItem.Control = this.warningRulesCanParameters;
            this.canSettingsLayoutControlItem.CustomizationFormText = "CAN Settings";
            this.canSettingsLayoutControlItem.Location = new System.Drawing.Point(168, 414);
            this.canSettingsLayoutControlItem.MaxSize = new System.Drawing.Size(0, 67);
            this.canSettingsLayoutControlItem.MinSize = new System.Drawing.Size(104, 67);
            this.canSettingsLayoutControlItem.Name = "canSettingsLayoutControlItem";
            this.canSettingsLayoutControlItem.Size = new System.Drawing.Size(496, 67);
            this.canSettingsLayoutControlItem.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.canSettingsLayoutControlItem.Text = "Settings";
            this.canSettingsLayoutControlItem.TextSize = new System.Drawing.Size(0, 0);
            this.canSettingsLayoutControlItem.TextToControlDistance = 0;
            this.canSettingsLayoutControlItem.TextVisible = false;
            this.canSettingsLayoutControlItem.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            // 
            // objectsBarLayoutControlItem
            // 
            this.objectsBarLayoutControlItem.Control = this.objectsStandaloneBarDockControl;
            this.objectsBarLayoutControlItem.CustomizationFormText = "Objects Bar";
            this.objectsBarLayoutControlItem.Location = new System.Drawing.Point(168, 481);
            this.objectsBarLayoutControlItem.Name = "objectsBarLayoutControlItem";
            this.objectsBarLayoutControlItem.Size = new System.Drawing.Size(496, 35);
            this.objectsBarLayoutControlItem.Text = "Objects Bar";
            this.objectsBarLayoutControlItem.TextSize = new System.Drawing.Size(0, 0);
            this.objectsBarLayoutControlItem.TextToControlDistance = 0;
            this.objectsBarLayoutControlItem.TextVisible = false;
            // 
            // objectsListLayoutControlItem
            // 
            this.objectsListLayoutControlItem.Control = this.objDataGridView;
            this.objectsListLayoutControlItem.CustomizationFormText = "Objects List";
            this.objectsListLayoutControlItem.Location = new System.Drawing.Point(168, 516);
            this.objectsListLayoutControlItem.MinSize = new System.Drawing.Size(104, 24);
            this.objectsListLayoutControlItem.Name = "objectsListLayoutControlItem";
            this.objectsListLayoutControlItem.Size = new System.Drawing.Size(496, 86);
            this.objectsListLayoutControlItem.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.objectsListLayoutControlItem.Text = "Objects List";
            this.objectsListLayoutControlItem.TextSize = new System.Drawing.Size(0, 0);
            this.objectsListLayoutControlItem.TextToControlDistance = 0;
            this.objectsListLayoutControlItem.TextVisible = false;
            // 
            // recipientsBarLayoutControlItem
            // 
            this.recipientsBarLayoutControlItem.Control = this.recipientsStandaloneBarDockControl;
            this.recipientsBarLayoutControlItem.CustomizationFormText = "Recipients Bar";
            this.recipientsBarLayoutControlItem.Location = new System.Drawing.Point(168, 607);
            this.recipientsBarLayoutControlItem.Name = "recipientsBarLayoutControlItem";
            this.recipientsBarLayoutControlItem.Size = new System.Drawing.Size(496, 35);
            this.recipientsBarLayoutControlItem.Text = "Recipients Bar";
            this.recipientsBarLayoutControlItem.TextSize = new System.Drawing.Size(0, 0);
            this.recipientsBarLayoutControlItem.TextToControlDistance = 0;
            this.recipientsBarLayoutControlItem.TextVisible = false;
            // 
            // recipientsListLayoutControlItem
            // 
            this.recipientsListLayoutControlItem.Control = this.recDataGridView;
            this.recipientsListLayoutControlItem.CustomizationFormText = "Recipients List";
            this.recipientsListLayoutControlItem.Location = new System.Drawing.Point(168, 642);
            this.recipientsListLayoutControlItem.MinSize = new System.Drawing.Size(104, 24);
            this.recipientsListLayoutControlItem.Name = "recipientsListLayoutControlItem";
            this.recipientsListLayoutControlItem.Size = new System.Drawing.Size(496, 94);
            this.recipientsListLayoutControlItem.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.recipientsListLayoutControlItem.Text = "Recipients List";
            this.recipientsListLayoutControlItem.TextSize = new System.Drawing.Size(0, 0);
            this.recipientsListLayoutControlItem.TextToControlDistance = 0;
            this.recipientsListLayoutControlItem.TextVisible = false;
            // 
            // splitterItem2
            // 
            this.splitterItem2.AllowHotTrack = true;
            this.splitterItem2.CustomizationFormText = "splitterItem2";
            this.splitterItem2.Location = new System.Drawing.Point(168, 602);
            this.splitterItem2.Name = "splitterItem2";
            this.splitterItem2.Size = new System.Drawing.Size(496, 5);
            // 
            // barButtonItem1
            // 
            this.barButtonItem1.Caption = "Select All";
            this.barButtonItem1.Glyph = global::tavl.Properties.Resources._checked_16;
            this.barButtonItem1.Id = 15;
            this.barButtonItem1.Name = "barButtonItem1";
            // 
            // barStaticItem1
            // 
            this.barStaticItem1.Caption = "Recipients:";
            this.barStaticItem1.Id = 17;
            this.barStaticItem1.ItemAppearance.Normal.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold);
            this.barStaticItem1.ItemAppearance.Normal.Options.UseFont = true;
            this.barStaticItem1.Name = "barStaticItem1";
            this.barStaticItem1.TextAlignment = System.Drawing.StringAlignment.Near;
            // 
            // Root
            // 
            this.Root.CustomizationFormText = "Root";
            this.Root.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.Root.GroupBordersVisible = false;
            this.Root.Location = new System.Drawing.Point(0, 0);
            this.Root.Name = "Root";
            this.Root.Size = new System.Drawing.Size(468, 20);
            this.Root.Text = "Root";
            this.Root.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            // 
            // layoutControl1
            // 
            this.layoutControl1.Location = new System.Drawing.Point(192, 187);
            this.layoutControl1.Name = "layoutControl1";
            this.layoutControl1.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(715, 40, 250, 350);
            this.layoutControl1.Root = this.Root;
            this.layoutControl1.Size = new System.Drawing.Size(468, 20);
            this.layoutControl1.TabIndex = 30;
            this.layoutControl1.Text = "layoutControl1";
            // 
            // FrmAlarmRules
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(684, 787);
            this.Controls.Add(this.mainLayoutControl);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.SizableToolWindow;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MinimumSize = new System.Drawing.Size(700, 600);
            this.Name = "FrmAlarmRules";
            this.ShowInTaskbar = false;
            this.Text = "Warning Rules";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmAlarmRules_FormClosing);
            this.Load += new System.EventHandler(this.FrmAlarmRules_Load);
            this.Shown += new System.EventHandler(this.OnShown);
            ((System.ComponentModel.ISupportInitialize)(this.objDataGridView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.recDataGridView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mainLayoutControl)).EndInit();
            this.mainLayoutControl.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.eventIncludeAllObjectsCheckEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupRepositoryItemLookUpEdit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.eventClientDataSourceComboBoxEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.eventSendToConsoleCheckEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.eventMessageTextEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.receiveAlarmCheckEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.receiveExpirationCheckEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.serviceCheckedListBoxControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.workTimeButtonEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.timeZoneLookUpEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.typeLookUpEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rulesDataGridView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.expirationMessageLayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.alarmMessageLayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mainLayoutControlGroup)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rulesDataGridViewLayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitterItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.propertiesLayoutControlGroup)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nameLayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.commentLayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.typeLayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.timeZoneLayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.workTimeLayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.servicesLayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.receiveAlarmLayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.receiveExpirationLayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.eventSendConsoleLayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.eventClientDataSourcelayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.eventMessageLayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.eventIncludeAllObjectsLayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.helpTextLayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.canSettingsLayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objectsBarLayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objectsListLayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.recipientsBarLayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.recipientsListLayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitterItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit();
            this.ResumeLayout(false);

        }
    }
}
