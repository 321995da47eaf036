/*
 * A settings panel for the first serial port (COM1) with two lookup editors, one for baud rate and
 * one for port mode. The constructor builds the controls, fills both lookups with their tables and
 * defaults, and registers them as a configuration section under parameter ids 0x2787 and 0x2788.
 * When the mode changes, the handler checks it against the COM2 and RS485 modes held on the shared
 * ConfigurationForm.Instance. If a check fails, it reverts to the last accepted COM1 mode. It then
 * stores the result back on that shared instance and may preset the baud rate for the chosen mode.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using Telleza.Common;
using tavl.Properties;

namespace tavl.FM4Configuration.FM55
{
    public class GlobalCOM1Panel : ConfigurationPanel
    {
        #region Initialization

        /// <summary>
        /// Each key is the numeric value the baud rate editor holds, and each string is the display
        /// text taken from resources.
        /// </summary>
        private static readonly KeyValuePair<int, string>[] Com1Baudrate = new[]
        {
            new KeyValuePair<int, string>(9600, Resources.Baudrate_9600),
            new KeyValuePair<int, string>(10400, Resources.Baudrate_10400),
            new KeyValuePair<int, string>(19200, Resources.Baudrate_19200),
            new KeyValuePair<int, string>(56000, Resources.Baudrate_56000),
            new KeyValuePair<int, string>(57600, Resources.Baudrate_57600),
            new KeyValuePair<int, string>(115200, Resources.Baudrate_115200)
        };

        /// <summary>
        /// Each key is the numeric mode code the mode editor holds. ChangeBaudRate and the
        /// compatibility checks compare against these codes.
        /// </summary>
        private static readonly KeyValuePair<int, string>[] Com1Mode = new[]
        {
            new KeyValuePair<int, string>(5, Resources.Mode_Silent_Mode),
            new KeyValuePair<int, string>(13, Resources.Mode_FM_Log_Mode),
            new KeyValuePair<int, string>(97, Resources.Mode_LLS_Mode),
            new KeyValuePair<int, string>(98, Resources.Mode_LCD_Mode),
            new KeyValuePair<int, string>(99, Resources.Mode_RFID_Mode),
            new KeyValuePair<int, string>(100, Resources.Mode_RFID_MF7_Mode),
            new KeyValuePair<int, string>(101, Resources.Mode_Garmin_Mode),
            new KeyValuePair<int, string>(161, Resources.Mode_TCP_Link_Mode),
            new KeyValuePair<int, string>(177, Resources.Mode_TCP_Link_Mode_Binary)
        };

        /// <summary>
        /// InitializeComponent must run first, because the lookup fields are null until it creates
        /// them.
        /// </summary>
        public GlobalCOM1Panel()
        {
            InitializeComponent();

            SetConfigurationControlsProperties();

            SetConfigurationSection();

            topLabel.Text = Resources.COM1;
        }

        #endregion

        #region Methods

        /// <summary>
        /// Presets the baud rate from the selected mode code. For example, mode 98 sets 57600 and
        /// mode 100 sets 9600. Any code not matched here, including 5, 13, 161 and 177, leaves the
        /// current baud rate unchanged.
        /// </summary>
        private void ChangeBaudRate(LookUpEdit cb)
        {
            var lookUpEdit = com1BaudrateLookUpEdit;
            // A null EditValue converts to 0, which matches no branch.
            var comboMode = Convert.ToInt16(cb.EditValue);

            if (comboMode == 97)
            {
                lookUpEdit.EditValue = 19200;
            }
            if (comboMode == 98)
            {
                lookUpEdit.EditValue = 57600;
            }
            if (comboMode == 99)
            {
                lookUpEdit.EditValue = 57600;
            }
            if (comboMode == 100)
            {
                lookUpEdit.EditValue = 9600;
            }
            if (comboMode == 101)
            {
                lookUpEdit.EditValue = 9600;
            }
            if (comboMode == 102)
            {
                lookUpEdit.EditValue = 10400;
            }
        }

        /// <summary>
        /// Returns false only for the listed ordered pairs of COM1 and COM2 modes. With COM1 at 99
        /// and COM2 at 100 it returns false, while COM1 at 100 and COM2 at 99 passes this check.
        /// </summary>
        private bool ComModesCompatibility()
        {
            var comModeForBInEdit = ConfigurationForm.Instance.Com2Mode;
            // A null COM1 value or a COM2 mode of -1 skips every pair check.
            if (com1ModeLookUpEdit.EditValue == null ||
                comModeForBInEdit == -1)
            {
                return true;
            }
            var comModeAInEdit = Convert.ToInt16(com1ModeLookUpEdit.EditValue);
            var comModeBInEdit = comModeForBInEdit;

            if (comModeAInEdit == 98 && comModeBInEdit == 98) // LCD and LCD
            {
                return false;
            }
            if (comModeAInEdit == 99 && comModeBInEdit == 99) // RFID and RFID
            {
                return false;
            }
            if (comModeAInEdit == 99 && comModeBInEdit == 100)
                // RFID and RFID7
            {
                return false;
            }
            if (comModeAInEdit == 101 && comModeBInEdit == 101) // Garmin and Garmin
            {
                return false;
            }
            if (comModeAInEdit == 161 && comModeBInEdit == 161) // TCP and TCP
            {
                return false;
            }
            if (comModeAInEdit == 161 && comModeBInEdit == 177) // TCP Text and TCP Binary
            {
                return false;
            }
            return true;
        }

        private void SetConfigurationSection()
        {
            // Binds each editor to its parameter id and label so that the section covers exactly
            // these two settings.
            ConfigurationSection = new ConfigurationSection(this, new List<ConfigurationParameterObject>
                                                                      {
                                                                          com1BaudrateLookUpEdit.CreateParameterObject(0x2787, "COM1 Baudrate"),
                                                                          com1ModeLookUpEdit.CreateParameterObject(0x2788, "COM1 Mode")
                                                                      });
        }

        private void SetConfigurationControlsProperties()
        {
            // Defaults are 9600 baud and mode 5. Both are keys present in the tables above.
            com1BaudrateLookUpEdit.Initialize(Com1Baudrate, Convert.ToInt16(9600));
            com1ModeLookUpEdit.Initialize(Com1Mode, Convert.ToInt16(5));
        }

        /// <summary>
        /// Because &amp;&amp; binds tighter than ||, this returns false only when the RS485 mode is
        /// 97 and either COM1 or COM2 is also 97. For example, with RS485 at 97, COM1 at 97 and
        /// COM2 at 5, the result is false.
        /// </summary>
        private bool CompatibleWithRs485()
        {
            var rs485Mode = ConfigurationForm.Instance.Rs485Mode;
            if (rs485Mode != 97 || 
                Convert.ToInt32(com1ModeLookUpEdit.EditValue) != 97 && 
                ConfigurationForm.Instance.Com2Mode != 97)
            {
                return true;
            }
            return false;
        }

        #endregion

        /// <summary>
        /// The checks run in order. If either fails, the edit reverts to
        /// ConfigurationForm.Instance.Com1Mode, which holds the value accepted on the previous
        /// change.
        /// </summary>
        private void com1ModeLookUpEdit_EditValueChanged(object sender, EventArgs e)
        {
            if (!ComModesCompatibility())
            {
                XtraMessageBox.Show(Resources.Com1ModeCompatibilityWarning, "", MessageBoxButtons.OK,
                                    MessageBoxIcon.Exclamation);
                com1ModeLookUpEdit.EditValue = ConfigurationForm.Instance.Com1Mode;
            }
            if (!CompatibleWithRs485())
            {
                XtraMessageBox.Show(string.Format(Resources.ComAndRs485CompatibilityWarning, 1), "",
                                    MessageBoxButtons.OK,
                                    MessageBoxIcon.Exclamation);

                com1ModeLookUpEdit.EditValue = ConfigurationForm.Instance.Com1Mode;
            }

            // Stored after any revert, so the shared instance only ever receives the mode left in
            // the editor.
            ConfigurationForm.Instance.Com1Mode = Convert.ToInt32(com1ModeLookUpEdit.EditValue);

            // Runs last, so the baud rate preset follows the final mode rather than a rejected
            // one.
            ChangeBaudRate((LookUpEdit)sender);
        }

        #region Private members

        /// <summary>
        /// Container that owns the error provider and is disposed in Dispose.
        /// </summary>
        private IContainer components;
        private ErrorProvider pinErrorProvider;
        private LookUpEdit com1BaudrateLookUpEdit;
        /// <summary>
        /// Its EditValueChanged event is wired to com1ModeLookUpEdit_EditValueChanged in
        /// InitializeComponent.
        /// </summary>
        private LookUpEdit com1ModeLookUpEdit;
        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private DevExpress.XtraLayout.LayoutControlItem baudrateLayoutControlItem;
        private DevExpress.XtraLayout.LayoutControlItem moduleLayoutControlItem;

        #endregion

        #region IDisposable Members

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // Components are released only on an explicit dispose, not during finalization, and
            // before the base class cleans up.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(GlobalCOM1Panel));
            this.pinErrorProvider = new System.Windows.Forms.ErrorProvider(this.components);
            this.com1BaudrateLookUpEdit = new DevExpress.XtraEditors.LookUpEdit();
            this.com1ModeLookUpEdit = new DevExpress.XtraEditors.LookUpEdit();
            this.layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.baudrateLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.moduleLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.panel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pinErrorProvider)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.com1BaudrateLookUpEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.com1ModeLookUpEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).BeginInit();
            this.layoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.baudrateLayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.moduleLayoutControlItem)).BeginInit();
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
            // pinErrorProvider
            // 
            this.pinErrorProvider.ContainerControl = this;
            // 
            // com1BaudrateLookUpEdit
            // 
            resources.ApplyResources(this.com1BaudrateLookUpEdit, "com1BaudrateLookUpEdit");
            this.com1BaudrateLookUpEdit.Name = "com1BaudrateLookUpEdit";
            this.com1BaudrateLookUpEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("com1BaudrateLookUpEdit.Properties.Buttons"))))});
            this.com1BaudrateLookUpEdit.StyleController = this.layoutControl1;
            // 
            // com1ModeLookUpEdit
            // 
            resources.ApplyResources(this.com1ModeLookUpEdit, "com1ModeLookUpEdit");
            this.com1ModeLookUpEdit.Name = "com1ModeLookUpEdit";
            this.com1ModeLookUpEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("com1ModeLookUpEdit.Properties.Buttons"))))});
            this.com1ModeLookUpEdit.StyleController = this.layoutControl1;
            this.com1ModeLookUpEdit.EditValueChanged += new System.EventHandler(this.com1ModeLookUpEdit_EditValueChanged);
            // 
            // layoutControl1
            // 
            this.layoutControl1.Controls.Add(this.com1BaudrateLookUpEdit);
            this.layoutControl1.Controls.Add(this.com1ModeLookUpEdit);
            resources.ApplyResources(this.layoutControl1, "layoutControl1");
            this.layoutControl1.Name = "layoutControl1";
            this.layoutControl1.Root = this.layoutControlGroup1;
            // 
            // layoutControlGroup1
            // 
            resources.ApplyResources(this.layoutControlGroup1, "layoutControlGroup1");
            this.layoutControlGroup1.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.False;
            this.layoutControlGroup1.GroupBordersVisible = false;
            this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.baudrateLayoutControlItem,
            this.moduleLayoutControlItem});
            this.layoutControlGroup1.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup1.Name = "layoutControlGroup1";
            this.layoutControlGroup1.Size = new System.Drawing.Size(475, 283);
            this.layoutControlGroup1.TextVisible = false;
            // 
            // baudrateLayoutControlItem
            // 
            this.baudrateLayoutControlItem.Control = this.com1BaudrateLookUpEdit;
            resources.ApplyResources(this.baudrateLayoutControlItem, "baudrateLayoutControlItem");
            this.baudrateLayoutControlItem.Location = new System.Drawing.Point(0, 0);
            this.baudrateLayoutControlItem.Name = "baudrateLayoutControlItem";
            this.baudrateLayoutControlItem.Size = new System.Drawing.Size(455, 24);
            this.baudrateLayoutControlItem.TextSize = new System.Drawing.Size(44, 13);
            // 
            // moduleLayoutControlItem
            // 
            this.moduleLayoutControlItem.Control = this.com1ModeLookUpEdit;
            resources.ApplyResources(this.moduleLayoutControlItem, "moduleLayoutControlItem");
            this.moduleLayoutControlItem.Location = new System.Drawing.Point(0, 24);
            this.moduleLayoutControlItem.Name = "moduleLayoutControlItem";
            this.moduleLayoutControlItem.Size = new System.Drawing.Size(455, 239);
            this.moduleLayoutControlItem.TextSize = new System.Drawing.Size(44, 13);
            // 
            // GlobalCOM1Panel
            // 
            resources.ApplyResources(this, "$this");
            this.Name = "GlobalCOM1Panel";
            this.panel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pinErrorProvider)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.com1BaudrateLookUpEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.com1ModeLookUpEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit();
            this.layoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.baudrateLayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.moduleLayoutControlItem)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
