#region Using Directives
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using Telleza.Common;
using tavl.Properties;
using tavl.FM4Configuration;
using tavl;

#endregion

namespace telleza.FM4Configuration.FM53 {
    public class GlobalTachoPanel : ConfigurationPanel {
        private static readonly KeyValuePair<string, int>[] Baudrates = {
            new KeyValuePair<string, int>(Resources.Baudrate_250, FM53Constants.CanBaudrate250),
            new KeyValuePair<string, int>(Resources.Baudrate_500, FM53Constants.CanBaudrate500)
        };

        private static readonly KeyValuePair<string, int>[] TachoIgnitionSource = {
            new KeyValuePair<string, int>("1", 1),
            new KeyValuePair<string, int>("2", 2),
            new KeyValuePair<string, int>("3", 3),
            new KeyValuePair<string, int>("4", 4)
        };

        #region Windows Form Designer generated code

        public GlobalTachoPanel() {
            InitializeComponent();
            SetConfigurationControlsProperties();
            SetConfigurationSection();
            topLabel.Text = Resources.Tachograph;
        }

        private void SetConfigurationSection() {
            ConfigurationSection = new ConfigurationSection(this, new List<ConfigurationParameterObject> {
                new ConfigurationParameterObject {
                    Id = ParameterId.Fm5302CanBBaudrate,
                    Name = "CAN B Baudrate",
                    Type = typeof (int),
                    Control = canbBaudrateLookUpEdit,
                    ControlPropertyName = "EditValue",
                    Category = ConfigurationParameterCategory.Other
                },
                new ConfigurationParameterObject {
                    Id = ParameterId.TachoIgnitionSourceId,
                    Name = "Tacho Ignition Source Selection",
                    Type = typeof (int),
                    Control = tachoIgnitionSourceLookUpEdit,
                    ControlPropertyName = "EditValue",
                    Category = ConfigurationParameterCategory.Other
                }
            }, false);
        }

        private void SetConfigurationControlsProperties() {
            canbBaudrateLookUpEdit.Initialize(Baudrates);
            tachoIgnitionSourceLookUpEdit.Initialize(TachoIgnitionSource);
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing) {
            if (disposing) {
                if (components != null) {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent() {
            var resources = new System.ComponentModel.ComponentResourceManager(typeof(GlobalTachoPanel));
            this.groupBox5 = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel10 = new System.Windows.Forms.TableLayoutPanel();
            this.label21 = new System.Windows.Forms.Label();
            this.canbBaudrateLookUpEdit = new DevExpress.XtraEditors.LookUpEdit();
            this.label19 = new System.Windows.Forms.Label();
            this.tachoIgnitionSourceLookUpEdit = new DevExpress.XtraEditors.LookUpEdit();
            this.panel.SuspendLayout();
            this.groupBox5.SuspendLayout();
            this.tableLayoutPanel10.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.canbBaudrateLookUpEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tachoIgnitionSourceLookUpEdit.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // panel
            // 
            this.panel.Controls.Add(this.groupBox5);
            resources.ApplyResources(this.panel, "panel");
            // 
            // topLabel
            // 
            this.topLabel.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("topLabel.Appearance.Font")));
            resources.ApplyResources(this.topLabel, "topLabel");
            this.groupBox5.Controls.Add(this.tableLayoutPanel10);
            resources.ApplyResources(this.groupBox5, "groupBox5");
            this.groupBox5.Name = "groupBox5";
            this.groupBox5.TabStop = false;
            resources.ApplyResources(this.tableLayoutPanel10, "tableLayoutPanel10");
            this.tableLayoutPanel10.Controls.Add(this.label21, 0, 0);
            this.tableLayoutPanel10.Controls.Add(this.canbBaudrateLookUpEdit, 1, 0);
            this.tableLayoutPanel10.Controls.Add(this.label19, 0, 2);
            this.tableLayoutPanel10.Controls.Add(this.tachoIgnitionSourceLookUpEdit, 1, 2);
            this.tableLayoutPanel10.Name = "tableLayoutPanel10";
            resources.ApplyResources(this.label21, "label21");
            this.label21.Name = "label21";
            resources.ApplyResources(this.canbBaudrateLookUpEdit, "canbBaudrateLookUpEdit");
            this.canbBaudrateLookUpEdit.Name = "canbBaudrateLookUpEdit";
            this.canbBaudrateLookUpEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("canbBaudrateLookUpEdit.Properties.Buttons"))))});
            resources.ApplyResources(this.label19, "label19");
            this.label19.Name = "label19";
            resources.ApplyResources(this.tachoIgnitionSourceLookUpEdit, "tachoIgnitionSourceLookUpEdit");
            this.tachoIgnitionSourceLookUpEdit.Name = "tachoIgnitionSourceLookUpEdit";
            this.tachoIgnitionSourceLookUpEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("tachoIgnitionSourceLookUpEdit.Properties.Buttons"))))});
            // 
            // $this
            // 
            resources.ApplyResources(this, "$this");
            this.Name = "GlobalTachoPanel";
            this.panel.ResumeLayout(false);
            this.groupBox5.ResumeLayout(false);
            this.tableLayoutPanel10.ResumeLayout(false);
            this.tableLayoutPanel10.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.canbBaudrateLookUpEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tachoIgnitionSourceLookUpEdit.Properties)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        #region VarStorage

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.GroupBox groupBox5;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel10;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.Label label21;
        private LookUpEdit tachoIgnitionSourceLookUpEdit;
        private LookUpEdit canbBaudrateLookUpEdit;

        #endregion
    }
}
