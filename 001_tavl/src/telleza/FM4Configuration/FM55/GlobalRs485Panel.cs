/*
 * Builds the RS485 settings panel. It fills three lookup editors (active, baud rate, mode) from
 * static tables and binds them to parameters 10158–10160 in the Global category through a
 * ConfigurationSection. A mode change is written into the shared ConfigurationForm.Instance state
 * and checked against the COM1 and COM2 modes. If the check fails, the change is rolled back with
 * a warning, and some modes then force a fixed baud rate. The active editor enables or disables
 * the group that holds the other two editors.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using Telleza.Common;
using tavl.Properties;
using tavl.FM4Configuration;
using tavl;
using ConfigurationForm = tavl.FM4Configuration.FM55.ConfigurationForm;

namespace telleza.FM4Configuration.FM55
{
    public class GlobalRs485Panel : ConfigurationPanel
    {
        /// <summary>
        /// Display text paired with the value the editor holds; here the text and the number match.
        /// </summary>
        private static readonly KeyValuePair<string, int>[] Rs485Baudrate =
        {
            new KeyValuePair<string, int>("9600", 9600),
            new KeyValuePair<string, int>("10400", 10400),
            new KeyValuePair<string, int>("19200", 19200),
            new KeyValuePair<string, int>("56000", 56000),
            new KeyValuePair<string, int>("57600", 57600),
            new KeyValuePair<string, int>("115200", 115200)
        };

        /// <summary>
        /// The mode codes are not contiguous and are what the editor holds. ChangeBaudRate and
        /// ModesCompatibility test the raw numbers 97 and 100–102, so renumbering here must be
        /// matched there.
        /// </summary>
        private static readonly KeyValuePair<string, int>[] Rs485Mode =
        {
            new KeyValuePair<string, int>(Resources.Mode_Silent_Mode, 5),
            new KeyValuePair<string, int>(Resources.Mode_FM_Log_Mode, 13),
            new KeyValuePair<string, int>(Resources.Mode_NMEA_Log_Mode, 15),
            new KeyValuePair<string, int>(Resources.Mode_LLS_Mode, 97),
            new KeyValuePair<string, int>(Resources.Mode_TCP_Link_Mode, 161),
            new KeyValuePair<string, int>(Resources.Mode_TCP_Link_Mode_Binary, 171),
            new KeyValuePair<string, int>(Resources.Mode_SelfTest_Mode, 200),
            new KeyValuePair<string, int>(Resources.Mode_Reserved1, 100),
            new KeyValuePair<string, int>(Resources.Mode_Reserved2, 101),
            new KeyValuePair<string, int>(Resources.Mode_Reserved3, 102),
            new KeyValuePair<string, int>(Resources.Mode_Reserved4, 103)
        };

        /// <summary>
        /// OnActiveLookUpEditEditValueChanged treats any nonzero value as enabled.
        /// </summary>
        private static readonly KeyValuePair<string, int>[] Rs485Activation =
        {
            new KeyValuePair<string, int>(Resources.Disable, 0),
            new KeyValuePair<string, int>(Resources.Enable, 1)
        };

        #region Constructor

        public GlobalRs485Panel()
        {
            // The editors are created here, so this must run before the two setup calls that use
            // them.
            InitializeComponent();
            SetConfigurationControlsProperties();
            SetConfigurationSection();
            topLabel.Text = @"RS485";
        }

        #endregion

        #region ConfigurationPanel

        private void SetConfigurationControlsProperties()
        {
            baudrateLookUpEdit.Initialize(Rs485Baudrate);
            modeLookUpEdit.Initialize(Rs485Mode);
            activeLookUpEdit.Initialize(Rs485Activation);
        }

        private void SetConfigurationSection()
        {
            // Each editor is tied to a numeric parameter ID and a name. Changing an ID changes
            // which stored setting the editor maps to.
            ConfigurationSection = new ConfigurationSection(this,
                new List<ConfigurationParameterObject>
                {
                    activeLookUpEdit.CreateParameterObject(10158, "RS485Active", ConfigurationParameterCategory.Global, null, null),
                    baudrateLookUpEdit.CreateParameterObject(10159, "RS485Baudrate", ConfigurationParameterCategory.Global, null, null),
                    modeLookUpEdit.CreateParameterObject(10160, "RS485Mode", ConfigurationParameterCategory.Global, null, null)
                }, false);
        }

        #endregion

        private void OnModeLookUpEditEditValueChanged(object sender, EventArgs e)
        {
            // Keeps the previous mode so an incompatible choice can be restored.
            var val = ConfigurationForm.Instance.Rs485Mode;
            // The new mode is written to shared state before the check, because ModesCompatibility
            // reads it from there and not from the editor.
            ConfigurationForm.Instance.Rs485Mode = Convert.ToInt32(modeLookUpEdit.EditValue);

            if (!ModesCompatibility())
            {
                XtraMessageBox.Show(Resources.RS485LlsModeCompatibilityWarning, "", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                ConfigurationForm.Instance.Rs485Mode = val;
                // Setting EditValue back raises EditValueChanged again, so this handler re-enters
                // with the old value before the outer call finishes.
                modeLookUpEdit.EditValue = val;
            }

            // Runs after any rollback, so the baud rate follows the mode the editor finally shows.
            ChangeBaudRate((LookUpEdit) sender);
        }

        private void ChangeBaudRate(LookUpEdit cb)
        {
            var baudrate = baudrateLookUpEdit;

            var mode = Convert.ToInt16(cb.EditValue);

            // Example: choosing mode 97 sets the baud editor to 19200, one of the values in
            // Rs485Baudrate.
            if (mode == 97)
            {
                baudrate.EditValue = 19200;
            }

            // 100 and 101 force 9600 and 102 forces 10400. Modes with no matching branch, such as
            // 5 or 161, leave the user's baud rate unchanged.
            switch (mode)
            {
                case 98:
                    baudrate.EditValue = 57600;
                    break;
                case 99:
                    baudrate.EditValue = 57600;
                    break;
                case 100:
                    baudrate.EditValue = 9600;
                    break;
                case 101:
                    baudrate.EditValue = 9600;
                    break;
                case 102:
                    baudrate.EditValue = 10400;
                    break;
            }
        }


        /// <summary>
        /// Returns false only when RS485 and at least one COM port both use mode 97. For example,
        /// RS485 = 97 with COM1 = 97 fails, while RS485 = 97 with both COM ports at other codes
        /// passes.
        /// </summary>
        private bool ModesCompatibility()
        {
            if (ConfigurationForm.Instance.Rs485Mode == 97 &&
                (ConfigurationForm.Instance.Com1Mode == 97 ||
                 ConfigurationForm.Instance.Com2Mode == 97))
            {
                return false;
            }

            return true;
        }

        private void OnActiveLookUpEditEditValueChanged(object sender, EventArgs e)
        {
            // Disabling parametersLayoutControlGroup greys out the baud rate and mode editors
            // together, since both sit inside it.
            parametersLayoutControlGroup.Enabled = Convert.ToInt32(activeLookUpEdit.EditValue) != 0;
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(GlobalRs485Panel));
            this.modeLookUpEdit = new DevExpress.XtraEditors.LookUpEdit();
            this.layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            this.baudrateLookUpEdit = new DevExpress.XtraEditors.LookUpEdit();
            this.activeLookUpEdit = new DevExpress.XtraEditors.LookUpEdit();
            this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.activeLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.baudrateLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.modeLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlGroup2 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.parametersLayoutControlGroup = new DevExpress.XtraLayout.LayoutControlGroup();
            this.panel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.modeLookUpEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).BeginInit();
            this.layoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.baudrateLookUpEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.activeLookUpEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.activeLayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.baudrateLayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.modeLayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.parametersLayoutControlGroup)).BeginInit();
            this.SuspendLayout();
            // 
            // panel
            // 
            this.panel.Controls.Add(this.layoutControl1);
            this.topLabel.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("topLabel.Appearance.Font")));
            resources.ApplyResources(this.topLabel, "topLabel");
            // 
            // modeLookUpEdit
            // 
            resources.ApplyResources(this.modeLookUpEdit, "modeLookUpEdit");
            this.modeLookUpEdit.Name = "modeLookUpEdit";
            this.modeLookUpEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("modeLookUpEdit.Properties.Buttons"))))});
            this.modeLookUpEdit.StyleController = this.layoutControl1;
            this.modeLookUpEdit.EditValueChanged += new System.EventHandler(this.OnModeLookUpEditEditValueChanged);
            // 
            // layoutControl1
            // 
            this.layoutControl1.Controls.Add(this.modeLookUpEdit);
            this.layoutControl1.Controls.Add(this.baudrateLookUpEdit);
            this.layoutControl1.Controls.Add(this.activeLookUpEdit);
            resources.ApplyResources(this.layoutControl1, "layoutControl1");
            this.layoutControl1.Name = "layoutControl1";
            this.layoutControl1.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(601, 237, 250, 350);
            this.layoutControl1.Root = this.layoutControlGroup1;
            // 
            // baudrateLookUpEdit
            // 
            resources.ApplyResources(this.baudrateLookUpEdit, "baudrateLookUpEdit");
            this.baudrateLookUpEdit.Name = "baudrateLookUpEdit";
            this.baudrateLookUpEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("baudrateLookUpEdit.Properties.Buttons"))))});
            this.baudrateLookUpEdit.StyleController = this.layoutControl1;
            // 
            // activeLookUpEdit
            // 
            resources.ApplyResources(this.activeLookUpEdit, "activeLookUpEdit");
            this.activeLookUpEdit.Name = "activeLookUpEdit";
            this.activeLookUpEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("activeLookUpEdit.Properties.Buttons"))))});
            this.activeLookUpEdit.StyleController = this.layoutControl1;
            this.activeLookUpEdit.EditValueChanged += new System.EventHandler(this.OnActiveLookUpEditEditValueChanged);
            // 
            // layoutControlGroup1
            // 
            resources.ApplyResources(this.layoutControlGroup1, "layoutControlGroup1");
            this.layoutControlGroup1.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.False;
            this.layoutControlGroup1.GroupBordersVisible = false;
            this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlGroup2});
            this.layoutControlGroup1.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup1.Name = "layoutControlGroup1";
            this.layoutControlGroup1.Size = new System.Drawing.Size(488, 267);
            this.layoutControlGroup1.TextVisible = false;
            // 
            // activeLayoutControlItem
            // 
            this.activeLayoutControlItem.Control = this.activeLookUpEdit;
            resources.ApplyResources(this.activeLayoutControlItem, "activeLayoutControlItem");
            this.activeLayoutControlItem.Location = new System.Drawing.Point(0, 0);
            this.activeLayoutControlItem.Name = "activeLayoutControlItem";
            this.activeLayoutControlItem.Size = new System.Drawing.Size(444, 24);
            this.activeLayoutControlItem.TextSize = new System.Drawing.Size(44, 13);
            // 
            // baudrateLayoutControlItem
            // 
            this.baudrateLayoutControlItem.Control = this.baudrateLookUpEdit;
            resources.ApplyResources(this.baudrateLayoutControlItem, "baudrateLayoutControlItem");
            this.baudrateLayoutControlItem.Location = new System.Drawing.Point(0, 0);
            this.baudrateLayoutControlItem.Name = "baudrateLayoutControlItem";
            this.baudrateLayoutControlItem.Size = new System.Drawing.Size(442, 24);
            this.baudrateLayoutControlItem.TextSize = new System.Drawing.Size(44, 13);
            // 
            // modeLayoutControlItem
            // 
            this.modeLayoutControlItem.Control = this.modeLookUpEdit;
            resources.ApplyResources(this.modeLayoutControlItem, "modeLayoutControlItem");
            this.modeLayoutControlItem.Location = new System.Drawing.Point(0, 24);
            this.modeLayoutControlItem.Name = "modeLayoutControlItem";
            this.modeLayoutControlItem.Size = new System.Drawing.Size(442, 154);
            this.modeLayoutControlItem.TextSize = new System.Drawing.Size(44, 13);
            // 
            // layoutControlGroup2
            // 
            resources.ApplyResources(this.layoutControlGroup2, "layoutControlGroup2");
            this.layoutControlGroup2.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.activeLayoutControlItem,
            this.parametersLayoutControlGroup});
            this.layoutControlGroup2.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup2.Name = "layoutControlGroup2";
            this.layoutControlGroup2.Size = new System.Drawing.Size(468, 247);
            // 
            // parametersLayoutControlGroup
            // 
            resources.ApplyResources(this.parametersLayoutControlGroup, "parametersLayoutControlGroup");
            this.parametersLayoutControlGroup.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.baudrateLayoutControlItem,
            this.modeLayoutControlItem});
            this.parametersLayoutControlGroup.Location = new System.Drawing.Point(0, 24);
            this.parametersLayoutControlGroup.Name = "parametersLayoutControlGroup";
            this.parametersLayoutControlGroup.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.parametersLayoutControlGroup.Size = new System.Drawing.Size(444, 180);
            this.parametersLayoutControlGroup.Spacing = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.parametersLayoutControlGroup.TextVisible = false;
            // 
            // GlobalRs485Panel
            // 
            resources.ApplyResources(this, "$this");
            this.Name = "GlobalRs485Panel";
            this.panel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.modeLookUpEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit();
            this.layoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.baudrateLookUpEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.activeLookUpEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.activeLayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.baudrateLayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.modeLayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.parametersLayoutControlGroup)).EndInit();
            this.ResumeLayout(false);

        }
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// These three editors are the ones bound to parameters in SetConfigurationSection.
        /// Renaming or removing one must be matched there and in the event wiring above.
        /// </summary>
        private DevExpress.XtraEditors.LookUpEdit modeLookUpEdit;
        private DevExpress.XtraEditors.LookUpEdit baudrateLookUpEdit;
        private DevExpress.XtraEditors.LookUpEdit activeLookUpEdit;
        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private DevExpress.XtraLayout.LayoutControlItem activeLayoutControlItem;
        private DevExpress.XtraLayout.LayoutControlItem baudrateLayoutControlItem;
        private DevExpress.XtraLayout.LayoutControlItem modeLayoutControlItem;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup2;
        private DevExpress.XtraLayout.LayoutControlGroup parametersLayoutControlGroup;

        #endregion
    }
}
