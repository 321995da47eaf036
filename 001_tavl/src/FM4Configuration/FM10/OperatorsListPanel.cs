/*
 * Edits one device configuration parameter that stores a list of mobile operator codes, with the
 * first entry kept as the home operator and the rest edited in a separate dialog. PushData fills
 * the lookup with operators from the MOBILEOPERATOR table, SetDataBindings loads the first code
 * into a one-row table bound to that lookup, and PullData writes the chosen code back into
 * position zero. The button handler takes off the first code, lets MobileOperatorsForm edit the
 * rest, then puts the first code back in front before saving.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors.Controls;
using Telleza.Common;
using tavl.Properties;

namespace tavl.FM4Configuration.FM10
{
    public class OperatorsListPanel : ConfigurationPanel
    {
        /// <summary>
        /// Parameter read and written in the Device category; its string is split and joined only
        /// through MobileOperatorsForm.ExtractMobileOpList and CompactMobileOpList.
        /// </summary>
        private const int OperatorsId = 1271;
        private const string HomeOperatorCode = "HomeOperatorCode";
        /// <summary>
        /// Holds exactly one row after SetDataBindings, whose HomeOperatorCode column is the
        /// lookup's bound value.
        /// </summary>
        readonly DataTable _dataTable;
        /// <summary>
        /// Stays null until SetDataBindings runs; PullData treats null as nothing bound yet and
        /// skips.
        /// </summary>
        private BindingSource _bindingSource;


        private IContainer components = null;

        public OperatorsListPanel()
        {
            InitializeComponent();
            _dataTable = new DataTable { Locale = CultureInfo.InvariantCulture };
            _dataTable.Columns.Add(HomeOperatorCode, typeof(string));
        }

        public override void PullData()
        {
            base.PullData();
            // Also returns before SetDataBindings has run, so there is no row zero to read.
            if (_table == null || (_table != null && _table.Rows.Count == 0) || _bindingSource == null) return;
            // Commits a pending lookup edit into the row before its value is read below.
            _bindingSource.EndEdit();

            //gauna pradini parametro reiksme
            string val = GetCurrentStatusParameterValue(OperatorsId, ConfigurationParameterCategory.Device) as string;
            // With no stored parameter there is no list to patch, so nothing is written.
            if (val == null) return;

            // Only the first entry is replaced; the other codes are kept. For example, [A, B, C]
            // with B picked in the lookup becomes [B, B, C]. An empty list gets the code as its
            // only entry.
            List<string> ls = MobileOperatorsForm.ExtractMobileOpList(val);
            if (ls.Count == 0)
                ls.Add(Convert.ToString(_dataTable.Rows[0][HomeOperatorCode]));
            else
                ls[0] = Convert.ToString(_dataTable.Rows[0][HomeOperatorCode]);

            val = MobileOperatorsForm.CompactMobileOpList(ls);
            //Nauja reiksme sudedameinval parametrą
            SetCurrentStatusParameterValue(OperatorsId, val, ConfigurationParameterCategory.Device);
        }

        public override void PushData(DataTable dataTable, int profileId, int profileNum, int configurationStatus, int configurationId)
        {
            //sukuriam combo box duomenis

            if (dataTable.DataSet.Tables.Contains("MOBILEOPERATOR"))
            {
                // Key is the operator code and Value is the text shown, such as "Name (Comment) -
                // Code".
                List<KeyValuePair<string, string>> ls = new List<KeyValuePair<string, string>>();

                ls.AddRange(dataTable.DataSet.Tables["MOBILEOPERATOR"].Rows.Cast<DataRow>()
                    .Select(x => KeyValuePair.Create(Convert.ToString(x["Code"]), (string)x["Name"] + " (" + x["Comment"] + ") - " + Convert.ToString(x["Code"]))));
                ls.Sort((a, b) => StringComparer.CurrentCulture.Compare(a.Value, b.Value));
                // Inserted after sorting so the "0" none entry always stays at the top.
                ls.Insert(0, new KeyValuePair<string, string>("0", Resources.ConfigurationStatus_None));

                homeOperatorComboBox.Properties.ValueMember = "Key";
                homeOperatorComboBox.Properties.DisplayMember = "Value";
                homeOperatorComboBox.Properties.DataSource = ls;
                homeOperatorComboBox.Properties.ShowHeader = false;
            }
            else //jei nera mobilemirator, tai myglam gaudyti
            {
                // Without the operator table there is nothing to choose from, so both editors are
                // turned off.
                homeOperatorComboBox.Properties.Enabled = false;
                roamingOperatorListButton.Enabled = false;
            }



            base.PushData(dataTable, profileId, profileNum, configurationStatus, configurationId);
        }

        protected override void SetDataBindings()
        {
            base.SetDataBindings();

            //nusetinam lenteles duomenis
            _dataTable.Clear();
            DataRow row = _dataTable.NewRow();
            //gauna reiksmes is profilio
            string val = GetCurrentStatusParameterValue(OperatorsId, ConfigurationParameterCategory.Device) as string;

            // A missing parameter leaves the row's code as DBNull, and the button is disabled
            // because there is no list to edit.
            if (val != null)
            {
                //skaido stringa, ir gauna pirmaji home operatoriaus koda
                List<string> ls = MobileOperatorsForm.ExtractMobileOpList(val);
                if (ls.Count > 0)
                    row[HomeOperatorCode] = ls[0];
                else
                    row[HomeOperatorCode] = "";

                roamingOperatorListButton.Enabled = true;
            }
            else
                roamingOperatorListButton.Enabled = false;

            // A new BindingSource is made on each call and old bindings are cleared first. This
            // stops the lookup from being bound twice to the same property.
            _dataTable.Rows.Add(row);

            //suriskam bindingsource isnauja
            _bindingSource = new BindingSource(_dataTable, string.Empty);
            homeOperatorComboBox.DataBindings.Clear();
            homeOperatorComboBox.DataBindings.Add("EditValue", _bindingSource, HomeOperatorCode, false,
                 DataSourceUpdateMode.OnPropertyChanged);
        }

        private void button1_Click(object sender, EventArgs e)
        {
            //gauna reiksme koda
            string origOperString = (string)GetCurrentStatusParameterValue(OperatorsId, ConfigurationParameterCategory.Device);
            List<string> ls = MobileOperatorsForm.ExtractMobileOpList(origOperString);
            // Position zero always belongs to the home code, so it is removed here and put back on
            // save. An empty list puts "" back in front.
            string hmOp = "";
            if (ls.Count > 0)
            {
                hmOp = ls[0];
                ls.RemoveAt(0);
            }

            // The dialog only sees the codes after the first one. For example, [A, B, C] passes
            // [B, C], and if the dialog returns [D], the stored list becomes [A, D].
            string val = MobileOperatorsForm.CompactMobileOpList(ls);

            var mobile = new MobileOperatorsForm(49);
            using (mobile)
            {
                mobile.LoadData(_profileId, _table.DataSet.Tables["PROFILEMOBILEOP"], _table.DataSet.Tables["MOBILEOPERATOR"], val);
                mobile.ShowDialog(this);
                // If the dialog is cancelled, the stored parameter stays unchanged.
                if (mobile.DialogResult == DialogResult.OK)
                {
                    val = mobile.MobileOpCodes;
                    ls = MobileOperatorsForm.ExtractMobileOpList(val);
                    ls.Insert(0, hmOp);
                    val = MobileOperatorsForm.CompactMobileOpList(ls);

                    SetCurrentStatusParameterValue(OperatorsId, val, ConfigurationParameterCategory.Device);
                }

            }
        }

        #region Nuo mašinos sugeneruoti skriptai


        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // components stays null unless the designer adds container-owned components, so it is
            // checked before disposing.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            var resources = new System.ComponentModel.ComponentResourceManager(typeof(OperatorsListPanel));
            this.roamingOperatorListButton = new DevExpress.XtraEditors.SimpleButton();
            this.homeOperatorComboBox = new DevExpress.XtraEditors.LookUpEdit();
            this.mainLayoutControl = new DevExpress.XtraLayout.LayoutControl();
            this.mainLayoutControlGroup = new DevExpress.XtraLayout.LayoutControlGroup();
            this.homeOperatorCodeLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.roamingOperatorListLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem1 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.emptySpaceItem2 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.panel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.homeOperatorComboBox.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mainLayoutControl)).BeginInit();
            this.mainLayoutControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.mainLayoutControlGroup)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.homeOperatorCodeLayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.roamingOperatorListLayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem2)).BeginInit();
            this.SuspendLayout();
            // 
            // panel
            // 
            this.panel.Controls.Add(this.mainLayoutControl);
            resources.ApplyResources(this.panel, "panel");
            // 
            // topLabel
            // 
            this.topLabel.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("topLabel.Appearance.Font")));
            resources.ApplyResources(this.topLabel, "topLabel");
            // 
            // roamingOperatorListButton
            // 
            resources.ApplyResources(this.roamingOperatorListButton, "roamingOperatorListButton");
            this.roamingOperatorListButton.Name = "roamingOperatorListButton";
            this.roamingOperatorListButton.StyleController = this.mainLayoutControl;
            this.roamingOperatorListButton.Click += new System.EventHandler(this.button1_Click);
            // 
            // homeOperatorComboBox
            // 
            resources.ApplyResources(this.homeOperatorComboBox, "homeOperatorComboBox");
            this.homeOperatorComboBox.Name = "homeOperatorComboBox";
            this.homeOperatorComboBox.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("homeOperatorComboBox.Properties.Buttons"))))});
            this.homeOperatorComboBox.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo(resources.GetString("homeOperatorComboBox.Properties.Columns"), resources.GetString("homeOperatorComboBox.Properties.Columns1"))});
            this.homeOperatorComboBox.Properties.PopupFormMinSize = new System.Drawing.Size(177, 0);
            this.homeOperatorComboBox.StyleController = this.mainLayoutControl;
            // 
            // mainLayoutControl
            // 
            this.mainLayoutControl.Controls.Add(this.roamingOperatorListButton);
            this.mainLayoutControl.Controls.Add(this.homeOperatorComboBox);
            resources.ApplyResources(this.mainLayoutControl, "mainLayoutControl");
            this.mainLayoutControl.Name = "mainLayoutControl";
            this.mainLayoutControl.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(1050, 300, 250, 350);
            this.mainLayoutControl.Root = this.mainLayoutControlGroup;
            // 
            // mainLayoutControlGroup
            // 
            resources.ApplyResources(this.mainLayoutControlGroup, "mainLayoutControlGroup");
            this.mainLayoutControlGroup.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.mainLayoutControlGroup.GroupBordersVisible = false;
            this.mainLayoutControlGroup.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.homeOperatorCodeLayoutControlItem,
            this.roamingOperatorListLayoutControlItem,
            this.emptySpaceItem1,
            this.emptySpaceItem2});
            this.mainLayoutControlGroup.Location = new System.Drawing.Point(0, 0);
            this.mainLayoutControlGroup.Name = "Root";
            this.mainLayoutControlGroup.Size = new System.Drawing.Size(678, 392);
            this.mainLayoutControlGroup.TextVisible = false;
            // 
            // homeOperatorCodeLayoutControlItem
            // 
            this.homeOperatorCodeLayoutControlItem.Control = this.homeOperatorComboBox;
            resources.ApplyResources(this.homeOperatorCodeLayoutControlItem, "homeOperatorCodeLayoutControlItem");
            this.homeOperatorCodeLayoutControlItem.Location = new System.Drawing.Point(0, 0);
            this.homeOperatorCodeLayoutControlItem.Name = "homeOperatorCodeLayoutControlItem";
            this.homeOperatorCodeLayoutControlItem.Size = new System.Drawing.Size(658, 24);
            this.homeOperatorCodeLayoutControlItem.TextSize = new System.Drawing.Size(106, 13);
            // 
            // roamingOperatorListLayoutControlItem
            // 
            this.roamingOperatorListLayoutControlItem.Control = this.roamingOperatorListButton;
            resources.ApplyResources(this.roamingOperatorListLayoutControlItem, "roamingOperatorListLayoutControlItem");
            this.roamingOperatorListLayoutControlItem.Location = new System.Drawing.Point(0, 24);
            this.roamingOperatorListLayoutControlItem.MaxSize = new System.Drawing.Size(329, 26);
            this.roamingOperatorListLayoutControlItem.MinSize = new System.Drawing.Size(329, 26);
            this.roamingOperatorListLayoutControlItem.Name = "roamingOperatorListLayoutControlItem";
            this.roamingOperatorListLayoutControlItem.Size = new System.Drawing.Size(329, 26);
            this.roamingOperatorListLayoutControlItem.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.roamingOperatorListLayoutControlItem.TextSize = new System.Drawing.Size(106, 13);
            // 
            // emptySpaceItem1
            // 
            this.emptySpaceItem1.AllowHotTrack = false;
            resources.ApplyResources(this.emptySpaceItem1, "emptySpaceItem1");
            this.emptySpaceItem1.Location = new System.Drawing.Point(0, 50);
            this.emptySpaceItem1.Name = "emptySpaceItem1";
            this.emptySpaceItem1.Size = new System.Drawing.Size(658, 322);
            this.emptySpaceItem1.TextSize = new System.Drawing.Size(0, 0);
            // 
            // emptySpaceItem2
            // 
            this.emptySpaceItem2.AllowHotTrack = false;
            resources.ApplyResources(this.emptySpaceItem2, "emptySpaceItem2");
            this.emptySpaceItem2.Location = new System.Drawing.Point(329, 24);
            this.emptySpaceItem2.Name = "emptySpaceItem2";
            this.emptySpaceItem2.Size = new System.Drawing.Size(329, 26);
            this.emptySpaceItem2.TextSize = new System.Drawing.Size(0, 0);
            // 
            // OperatorsListPanel
            // 
            resources.ApplyResources(this, "$this");
            this.Name = "OperatorsListPanel";
            this.panel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.homeOperatorComboBox.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mainLayoutControl)).EndInit();
            this.mainLayoutControl.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.mainLayoutControlGroup)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.homeOperatorCodeLayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.roamingOperatorListLayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem2)).EndInit();
            this.ResumeLayout(false);

        }

        private DevExpress.XtraEditors.SimpleButton roamingOperatorListButton;
        private DevExpress.XtraEditors.LookUpEdit homeOperatorComboBox;
        private DevExpress.XtraLayout.LayoutControl mainLayoutControl;
        private DevExpress.XtraLayout.LayoutControlGroup mainLayoutControlGroup;
        private DevExpress.XtraLayout.LayoutControlItem homeOperatorCodeLayoutControlItem;
        private DevExpress.XtraLayout.LayoutControlItem roamingOperatorListLayoutControlItem;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem1;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem2;

        #endregion
    }
}
