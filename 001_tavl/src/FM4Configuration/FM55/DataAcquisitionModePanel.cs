/*
 * Edits a device's data acquisition settings through five spin editors and a button. The
 * constructor builds the designer controls first, then applies numeric setup to each editor, then
 * registers the editors as parameters 11 to 15 of a ConfigurationSection on the base panel. Both
 * later steps need the editors to exist already. Parameter 16 has no editor: the button reads it
 * from the current profile, lets the user edit it in a WeekDayMinutes dialog and writes the result
 * back.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using Telleza.Common;

namespace tavl.FM4Configuration.FM55
{
    /// <summary>
    /// FM4xxx data acquisition mode panel.
    /// </summary>
    public class DataAcquisitionModePanel : ConfigurationPanel
    {
        #region Components (15) 

        private System.ComponentModel.IContainer components;

        #region Dependent To Designer (14) 

        private DevExpress.XtraEditors.SpinEdit minPeriodSpinEdit;
        private DevExpress.XtraEditors.SpinEdit minDistanceSpinEdit;
        private DevExpress.XtraEditors.SpinEdit minAngleSpinEdit;
        private DevExpress.XtraEditors.SpinEdit minSavedRecordsSpinEdit;
        private DevExpress.XtraEditors.SpinEdit sendPeriodSpinEdit;
        private DevExpress.XtraEditors.SimpleButton sendWeekTimeSimpleButton;
        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private DevExpress.XtraLayout.LayoutControlItem minPeriodLayoutControlItem;
        private DevExpress.XtraLayout.LayoutControlItem minDistanceLayoutControlItem;
        private DevExpress.XtraLayout.LayoutControlItem minAngleLayoutControlItem;
        private DevExpress.XtraLayout.LayoutControlItem minRecordsLayoutControlItem;
        private DevExpress.XtraLayout.LayoutControlItem sendPeriodLayoutControlItem;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        #endregion Dependent To Designer

        #endregion Components 

        #region Constructors (1) 

        public DataAcquisitionModePanel()
        {
            InitializeComponent();
            SetConfigurationControlsProperties();
            SetConfigurationSection();
        }

        #endregion Constructors 

        #region Methods (5) 

        private void SetConfigurationControlsProperties()
        {
            minPeriodSpinEdit.Numberize((decimal)0.0, 9999999, (decimal)1, 600);
            minDistanceSpinEdit.Numberize((decimal)0.0, 10000000, (decimal)1, 0);
            minAngleSpinEdit.Numberize((decimal)0.0, 360, (decimal)1, 0);
            minSavedRecordsSpinEdit.Numberize((decimal)0.0, 25, (decimal)1, 10);
            sendPeriodSpinEdit.Numberize((decimal)0.0, 9999999, (decimal)1, 600);
        }
        private void SetConfigurationSection()
        {
            // Pairs each editor with a parameter number and a label; parameter 16 is left out and
            // handled by the button instead.
            ConfigurationSection = new ConfigurationSection(this, new List<ConfigurationParameterObject>
            {
                minPeriodSpinEdit.CreateParameterObject(11, "Period"),
                minDistanceSpinEdit.CreateParameterObject(12, "Distance"),
                minAngleSpinEdit.CreateParameterObject(13, "Angle"),
                minSavedRecordsSpinEdit.CreateParameterObject(14, "Saved Records"),
                sendPeriodSpinEdit.CreateParameterObject(15, "Send period")
            }, true);
        }
        private void OnSendWeekTimeSimpleButtonClick(object sender, EventArgs e)
        {
            // With no value to start from, the dialog is not shown at all.
            var value = GetCurrentProfileParameterValue(16, ConfigurationParameterCategory.ConfigurationParameters);
            if (value == null)
                return;
            using (var sendWeekTime = new WeekDayMinutes(value.ToString(), ""))
            {
                // Cancelling leaves parameter 16 unchanged, and the using block disposes the
                // dialog on either path.
                if (sendWeekTime.ShowDialog(this) != DialogResult.OK)
                    return;
                var val = sendWeekTime.GetRowParameterValue();
                SetCurrentProfileParameterValue(16, val, ConfigurationParameterCategory.ConfigurationParameters);
            }
        }

        protected override void Dispose(bool disposing)
        {
            // components is disposed only on the explicit Dispose path, not from a finalizer.
            if (disposing && components != null)
                components.Dispose();
            base.Dispose(disposing);
        }

        /// <summary>
        /// Five editor rows stack at y 0, 24, 48, 72 and 96 in a 304-pixel column. The button sits
        /// in a 125-pixel column to their right at x 304, capped by MaxSize at 125 by 50.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DataAcquisitionModePanel));
            this.minPeriodSpinEdit = new DevExpress.XtraEditors.SpinEdit();
            this.minDistanceSpinEdit = new DevExpress.XtraEditors.SpinEdit();
            this.sendPeriodSpinEdit = new DevExpress.XtraEditors.SpinEdit();
            this.minAngleSpinEdit = new DevExpress.XtraEditors.SpinEdit();
            this.minSavedRecordsSpinEdit = new DevExpress.XtraEditors.SpinEdit();
            this.sendWeekTimeSimpleButton = new DevExpress.XtraEditors.SimpleButton();
            this.layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.minPeriodLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.minDistanceLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.minAngleLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.minRecordsLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.sendPeriodLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.panel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.minPeriodSpinEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.minDistanceSpinEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.sendPeriodSpinEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.minAngleSpinEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.minSavedRecordsSpinEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).BeginInit();
            this.layoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.minPeriodLayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.minDistanceLayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.minAngleLayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.minRecordsLayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.sendPeriodLayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
            this.SuspendLayout();
            // 
            // panel
            // 
            this.panel.Controls.Add(this.layoutControl1);
            resources.ApplyResources(this.panel, "panel");
            // 
            // topLabel
            // 
            this.topLabel.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("topLabel.Appearance.Font")));
            resources.ApplyResources(this.topLabel, "topLabel");
            // 
            // minPeriodSpinEdit
            // 
            resources.ApplyResources(this.minPeriodSpinEdit, "minPeriodSpinEdit");
            this.minPeriodSpinEdit.Name = "minPeriodSpinEdit";
            this.minPeriodSpinEdit.Properties.Appearance.Options.UseTextOptions = true;
            this.minPeriodSpinEdit.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.minPeriodSpinEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.minPeriodSpinEdit.Properties.DisplayFormat.FormatString = "######0 s";
            this.minPeriodSpinEdit.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.minPeriodSpinEdit.Properties.IsFloatValue = false;
            this.minPeriodSpinEdit.Properties.Mask.EditMask = resources.GetString("minPeriodSpinEdit.Properties.Mask.EditMask");
            this.minPeriodSpinEdit.Properties.MaxValue = new decimal(new int[] {
            2592000,
            0,
            0,
            0});
            this.minPeriodSpinEdit.StyleController = this.layoutControl1;
            // 
            // minDistanceSpinEdit
            // 
            resources.ApplyResources(this.minDistanceSpinEdit, "minDistanceSpinEdit");
            this.minDistanceSpinEdit.Name = "minDistanceSpinEdit";
            this.minDistanceSpinEdit.Properties.Appearance.Options.UseTextOptions = true;
            this.minDistanceSpinEdit.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.minDistanceSpinEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.minDistanceSpinEdit.Properties.DisplayFormat.FormatString = "######0 m";
            this.minDistanceSpinEdit.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.minDistanceSpinEdit.Properties.IsFloatValue = false;
            this.minDistanceSpinEdit.Properties.Mask.EditMask = resources.GetString("minDistanceSpinEdit.Properties.Mask.EditMask");
            this.minDistanceSpinEdit.Properties.MaxValue = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.minDistanceSpinEdit.StyleController = this.layoutControl1;
            // 
            // sendPeriodSpinEdit
            // 
            resources.ApplyResources(this.sendPeriodSpinEdit, "sendPeriodSpinEdit");
            this.sendPeriodSpinEdit.Name = "sendPeriodSpinEdit";
            this.sendPeriodSpinEdit.Properties.Appearance.Options.UseTextOptions = true;
            this.sendPeriodSpinEdit.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.sendPeriodSpinEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.sendPeriodSpinEdit.Properties.DisplayFormat.FormatString = "######0 s";
            this.sendPeriodSpinEdit.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.sendPeriodSpinEdit.Properties.EditFormat.FormatString = "######0";
            this.sendPeriodSpinEdit.Properties.IsFloatValue = false;
            this.sendPeriodSpinEdit.Properties.Mask.EditMask = resources.GetString("sendPeriodSpinEdit.Properties.Mask.EditMask");
            this.sendPeriodSpinEdit.Properties.MaxValue = new decimal(new int[] {
            2592000,
            0,
            0,
            0});
            this.sendPeriodSpinEdit.StyleController = this.layoutControl1;
            // 
            // minAngleSpinEdit
            // 
            resources.ApplyResources(this.minAngleSpinEdit, "minAngleSpinEdit");
            this.minAngleSpinEdit.Name = "minAngleSpinEdit";
            this.minAngleSpinEdit.Properties.Appearance.Options.UseTextOptions = true;
            this.minAngleSpinEdit.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.minAngleSpinEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.minAngleSpinEdit.Properties.DisplayFormat.FormatString = "##0 deg\\.";
            this.minAngleSpinEdit.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.minAngleSpinEdit.Properties.IsFloatValue = false;
            this.minAngleSpinEdit.Properties.Mask.EditMask = resources.GetString("minAngleSpinEdit.Properties.Mask.EditMask");
            this.minAngleSpinEdit.Properties.MaxValue = new decimal(new int[] {
            180,
            0,
            0,
            0});
            this.minAngleSpinEdit.StyleController = this.layoutControl1;
            // 
            // minSavedRecordsSpinEdit
            // 
            resources.ApplyResources(this.minSavedRecordsSpinEdit, "minSavedRecordsSpinEdit");
            this.minSavedRecordsSpinEdit.Name = "minSavedRecordsSpinEdit";
            this.minSavedRecordsSpinEdit.Properties.Appearance.Options.UseTextOptions = true;
            this.minSavedRecordsSpinEdit.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.minSavedRecordsSpinEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.minSavedRecordsSpinEdit.Properties.IsFloatValue = false;
            this.minSavedRecordsSpinEdit.Properties.Mask.EditMask = resources.GetString("minSavedRecordsSpinEdit.Properties.Mask.EditMask");
            this.minSavedRecordsSpinEdit.Properties.MaxValue = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.minSavedRecordsSpinEdit.Properties.MinValue = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.minSavedRecordsSpinEdit.StyleController = this.layoutControl1;
            // 
            // sendWeekTimeSimpleButton
            // 
            this.sendWeekTimeSimpleButton.Appearance.Options.UseTextOptions = true;
            this.sendWeekTimeSimpleButton.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
            resources.ApplyResources(this.sendWeekTimeSimpleButton, "sendWeekTimeSimpleButton");
            this.sendWeekTimeSimpleButton.Name = "sendWeekTimeSimpleButton";
            this.sendWeekTimeSimpleButton.StyleController = this.layoutControl1;
            this.sendWeekTimeSimpleButton.Click += new System.EventHandler(this.OnSendWeekTimeSimpleButtonClick);
            // 
            // layoutControl1
            // 
            this.layoutControl1.Controls.Add(this.sendWeekTimeSimpleButton);
            this.layoutControl1.Controls.Add(this.sendPeriodSpinEdit);
            this.layoutControl1.Controls.Add(this.minDistanceSpinEdit);
            this.layoutControl1.Controls.Add(this.minSavedRecordsSpinEdit);
            this.layoutControl1.Controls.Add(this.minAngleSpinEdit);
            this.layoutControl1.Controls.Add(this.minPeriodSpinEdit);
            resources.ApplyResources(this.layoutControl1, "layoutControl1");
            this.layoutControl1.Name = "layoutControl1";
            this.layoutControl1.Root = this.layoutControlGroup1;
            // 
            // layoutControlGroup1
            // 
            resources.ApplyResources(this.layoutControlGroup1, "layoutControlGroup1");
            this.layoutControlGroup1.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroup1.GroupBordersVisible = false;
            this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.minPeriodLayoutControlItem,
            this.minDistanceLayoutControlItem,
            this.minAngleLayoutControlItem,
            this.minRecordsLayoutControlItem,
            this.sendPeriodLayoutControlItem,
            this.layoutControlItem1});
            this.layoutControlGroup1.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup1.Name = "Root";
            this.layoutControlGroup1.Size = new System.Drawing.Size(449, 216);
            this.layoutControlGroup1.TextVisible = false;
            // 
            // minPeriodLayoutControlItem
            // 
            this.minPeriodLayoutControlItem.Control = this.minPeriodSpinEdit;
            resources.ApplyResources(this.minPeriodLayoutControlItem, "minPeriodLayoutControlItem");
            this.minPeriodLayoutControlItem.Location = new System.Drawing.Point(0, 0);
            this.minPeriodLayoutControlItem.Name = "minPeriodLayoutControlItem";
            this.minPeriodLayoutControlItem.Size = new System.Drawing.Size(304, 24);
            this.minPeriodLayoutControlItem.TextSize = new System.Drawing.Size(95, 13);
            // 
            // minDistanceLayoutControlItem
            // 
            this.minDistanceLayoutControlItem.Control = this.minDistanceSpinEdit;
            resources.ApplyResources(this.minDistanceLayoutControlItem, "minDistanceLayoutControlItem");
            this.minDistanceLayoutControlItem.Location = new System.Drawing.Point(0, 24);
            this.minDistanceLayoutControlItem.Name = "minDistanceLayoutControlItem";
            this.minDistanceLayoutControlItem.Size = new System.Drawing.Size(304, 24);
            this.minDistanceLayoutControlItem.TextSize = new System.Drawing.Size(95, 13);
            // 
            // minAngleLayoutControlItem
            // 
            this.minAngleLayoutControlItem.Control = this.minAngleSpinEdit;
            resources.ApplyResources(this.minAngleLayoutControlItem, "minAngleLayoutControlItem");
            this.minAngleLayoutControlItem.Location = new System.Drawing.Point(0, 48);
            this.minAngleLayoutControlItem.Name = "minAngleLayoutControlItem";
            this.minAngleLayoutControlItem.Size = new System.Drawing.Size(304, 24);
            this.minAngleLayoutControlItem.TextSize = new System.Drawing.Size(95, 13);
            // 
            // minRecordsLayoutControlItem
            // 
            this.minRecordsLayoutControlItem.Control = this.minSavedRecordsSpinEdit;
            resources.ApplyResources(this.minRecordsLayoutControlItem, "minRecordsLayoutControlItem");
            this.minRecordsLayoutControlItem.Location = new System.Drawing.Point(0, 72);
            this.minRecordsLayoutControlItem.Name = "minRecordsLayoutControlItem";
            this.minRecordsLayoutControlItem.Size = new System.Drawing.Size(304, 24);
            this.minRecordsLayoutControlItem.TextSize = new System.Drawing.Size(95, 13);
            // 
            // sendPeriodLayoutControlItem
            // 
            this.sendPeriodLayoutControlItem.Control = this.sendPeriodSpinEdit;
            resources.ApplyResources(this.sendPeriodLayoutControlItem, "sendPeriodLayoutControlItem");
            this.sendPeriodLayoutControlItem.Location = new System.Drawing.Point(0, 96);
            this.sendPeriodLayoutControlItem.Name = "sendPeriodLayoutControlItem";
            this.sendPeriodLayoutControlItem.Size = new System.Drawing.Size(304, 100);
            this.sendPeriodLayoutControlItem.TextSize = new System.Drawing.Size(95, 13);
            // 
            // layoutControlItem1
            // 
            this.layoutControlItem1.Control = this.sendWeekTimeSimpleButton;
            resources.ApplyResources(this.layoutControlItem1, "layoutControlItem1");
            this.layoutControlItem1.Location = new System.Drawing.Point(304, 0);
            this.layoutControlItem1.MaxSize = new System.Drawing.Size(125, 50);
            this.layoutControlItem1.MinSize = new System.Drawing.Size(94, 26);
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.Size = new System.Drawing.Size(125, 196);
            this.layoutControlItem1.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem1.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem1.TextToControlDistance = 0;
            this.layoutControlItem1.TextVisible = false;
            // 
            // DataAcquisitionModePanel
            // 
            resources.ApplyResources(this, "$this");
            this.Name = "DataAcquisitionModePanel";
            this.panel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.minPeriodSpinEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.minDistanceSpinEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.sendPeriodSpinEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.minAngleSpinEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.minSavedRecordsSpinEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit();
            this.layoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.minPeriodLayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.minDistanceLayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.minAngleLayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.minRecordsLayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.sendPeriodLayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion Methods
    }
}
