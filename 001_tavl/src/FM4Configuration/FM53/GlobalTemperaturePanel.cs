/*
 * Sets up a settings panel with three drop-down editors, one for each temperature sensor slot, and
 * binds each editor's EditValue to a global configuration parameter. The constructor first builds
 * the controls. It then fills each drop-down from one shared static table of three sensor entries,
 * and finally registers the three parameters with a ConfigurationSection. This order is required
 * because both later steps refer to editors that only exist after InitializeComponent has run.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using Telleza.Common;
using tavl.Properties;

namespace tavl.FM4Configuration.FM53
{
    public class GlobalTemperaturePanel : ConfigurationPanel
    {
        #region Fields

        /// <summary>
        /// Each entry pairs a display text, made by formatting Resources.Dallas_X with the index,
        /// with a value string holding that index zero-padded to sixteen digits. For example, index
        /// 1 gives the value "0000000000000001".
        /// </summary>
        private static readonly KeyValuePair<string, string>[] SensorValues = {
                                                                                  new KeyValuePair<string, string>
                                                                                      (
                                                                                       String.Format(
                                                                                                     Resources.Dallas_X,
                                                                                                     0),
                                                                                       String.Format(
                                                                                                     "{0:0000000000000000}",
                                                                                                     0)),
                                                                                  new KeyValuePair<string, string>
                                                                                      (
                                                                                       String.Format(
                                                                                                     Resources.Dallas_X,
                                                                                                     1),
                                                                                       String.Format(
                                                                                                     "{0:0000000000000000}",
                                                                                                     1)),
                                                                                  new KeyValuePair<string, string>
                                                                                      (
                                                                                       String.Format(
                                                                                                     Resources.Dallas_X,
                                                                                                     2),
                                                                                       String.Format(
                                                                                                     "{0:0000000000000000}",
                                                                                                     2))
                                                                              };


        /// <summary>
        /// This container owns pinErrorProvider and is released in Dispose.
        /// </summary>
        private IContainer components;
        private ErrorProvider pinErrorProvider;
        private GroupBox groupBox2;
        private TableLayoutPanel tableLayoutPanel7;
        private Label tsensor2;
        private Label tsensor3;
        private Label tsensor1;
        private DevExpress.XtraEditors.LookUpEdit tSensor3LookUpEdit;
        private DevExpress.XtraEditors.LookUpEdit tSensor2LookUpEdit;
        private DevExpress.XtraEditors.LookUpEdit tSensor1LookUpEdit;

        #endregion

        #region Constructors

        public GlobalTemperaturePanel()
        {
            // This must come first, because SetConfigurationControlsProperties and
            // SetConfigurationSection both use the lookup editors created here.
            InitializeComponent();

            SetConfigurationControlsProperties();
            SetConfigurationSection();

            // This is set after InitializeComponent, which also applies resources to topLabel, so
            // this text replaces any title that came from the resource file.
            topLabel.Text = Resources.Temperature;
        }

        #endregion

        private void SetConfigurationControlsProperties()
        {
            // The first editor gets the static array itself, while the other two get Clone copies.
            // Because KeyValuePair is a struct, each copy holds its own elements and not shared
            // references.
            tSensor1LookUpEdit.Initialize(SensorValues, "Value", "Key");

            tSensor2LookUpEdit.Initialize((KeyValuePair<string, string>[])SensorValues.Clone(), "Value", "Key");

            tSensor3LookUpEdit.Initialize((KeyValuePair<string, string>[])SensorValues.Clone(), "Value", "Key");
        }

        #region Methods

        private void SetConfigurationSection()
        {
            // Each parameter links an Id to the EditValue property of one lookup editor and is
            // marked as an int in the System category. The ConfigurationSection gets this panel as
            // its first argument.
            ConfigurationSection = new ConfigurationSection(this, new System.Collections.Generic.List<ConfigurationParameterObject>
            {
                new ConfigurationParameterObject
                {
                    // The three slots take the consecutive global Ids 8140 to 8142.
                    Id = 8140,
                    Name = "Temperature Sensor 1",
                    Type = typeof(int),
                    Control = tSensor1LookUpEdit,
                    ControlPropertyName = "EditValue",
                    Category = ConfigurationParameterCategory.System
                },
                new ConfigurationParameterObject
                {
                    Id = 8141,
                    Name = "Temperature Sensor 2",
                    Type = typeof(int),
                    Control = tSensor2LookUpEdit,
                    ControlPropertyName = "EditValue",
                    Category = ConfigurationParameterCategory.System
                },
                new ConfigurationParameterObject
                {
                    Id = 8142,
                    Name = "Temperature Sensor 3",
                    Type = typeof(int),
                    Control = tSensor3LookUpEdit,
                    ControlPropertyName = "EditValue",
                    Category = ConfigurationParameterCategory.System
                }
            }, false);
        }

        protected override void Dispose(bool disposing)
        {
            // The container is released only on an explicit Dispose call (disposing true), and
            // only if InitializeComponent has created it. The base call then disposes the rest of
            // the control.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds a group box that holds a two-column table, with labels in column 0 and lookup
        /// editors in column 1. Rows 0 to 2 hold sensors 1 to 3. Text, fonts, sizes and button
        /// kinds are read from the form's resource file. Layout is suspended and BeginInit is
        /// called on each editor's Properties, so all settings apply in one batch. They are resumed
        /// with ResumeLayout and EndInit at the end.
        /// </summary>
        private void InitializeComponent()
        {this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(tavl.FM4Configuration.FM53.GlobalTemperaturePanel));
            this.pinErrorProvider = new System.Windows.Forms.ErrorProvider(this.components);
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel7 = new System.Windows.Forms.TableLayoutPanel();
            this.tSensor3LookUpEdit = new DevExpress.XtraEditors.LookUpEdit();
            this.tsensor2 = new System.Windows.Forms.Label();
            this.tsensor3 = new System.Windows.Forms.Label();
            this.tsensor1 = new System.Windows.Forms.Label();
            this.tSensor2LookUpEdit = new DevExpress.XtraEditors.LookUpEdit();
            this.tSensor1LookUpEdit = new DevExpress.XtraEditors.LookUpEdit();
            this.panel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pinErrorProvider)).BeginInit();
            this.groupBox2.SuspendLayout();
            this.tableLayoutPanel7.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tSensor3LookUpEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tSensor2LookUpEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tSensor1LookUpEdit.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // panel
            // 
            this.panel.Controls.Add(this.groupBox2);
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
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.tableLayoutPanel7);
            resources.ApplyResources(this.groupBox2, "groupBox2");
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.TabStop = false;
            // 
            // tableLayoutPanel7
            // 
            resources.ApplyResources(this.tableLayoutPanel7, "tableLayoutPanel7");
            this.tableLayoutPanel7.Controls.Add(this.tSensor3LookUpEdit, 1, 2);
            this.tableLayoutPanel7.Controls.Add(this.tsensor2, 0, 1);
            this.tableLayoutPanel7.Controls.Add(this.tsensor3, 0, 2);
            this.tableLayoutPanel7.Controls.Add(this.tsensor1, 0, 0);
            this.tableLayoutPanel7.Controls.Add(this.tSensor2LookUpEdit, 1, 1);
            this.tableLayoutPanel7.Controls.Add(this.tSensor1LookUpEdit, 1, 0);
            this.tableLayoutPanel7.Name = "tableLayoutPanel7";
            // 
            // tSensor3LookUpEdit
            // 
            resources.ApplyResources(this.tSensor3LookUpEdit, "tSensor3LookUpEdit");
            this.tSensor3LookUpEdit.Name = "tSensor3LookUpEdit";
            this.tSensor3LookUpEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("tSensor3LookUpEdit.Properties.Buttons"))))});
            // 
            // tsensor2
            // 
            resources.ApplyResources(this.tsensor2, "tsensor2");
            this.tsensor2.Name = "tsensor2";
            // 
            // tsensor3
            // 
            resources.ApplyResources(this.tsensor3, "tsensor3");
            this.tsensor3.Name = "tsensor3";
            // 
            // tsensor1
            // 
            resources.ApplyResources(this.tsensor1, "tsensor1");
            this.tsensor1.Name = "tsensor1";
            // 
            // tSensor2LookUpEdit
            // 
            resources.ApplyResources(this.tSensor2LookUpEdit, "tSensor2LookUpEdit");
            this.tSensor2LookUpEdit.Name = "tSensor2LookUpEdit";
            this.tSensor2LookUpEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("tSensor2LookUpEdit.Properties.Buttons"))))});
            // 
            // tSensor1LookUpEdit
            // 
            resources.ApplyResources(this.tSensor1LookUpEdit, "tSensor1LookUpEdit");
            this.tSensor1LookUpEdit.Name = "tSensor1LookUpEdit";
            this.tSensor1LookUpEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("tSensor1LookUpEdit.Properties.Buttons"))))});
            // 
            // $this
            // 
            resources.ApplyResources(this, "$this");
            this.Name = "GlobalTemperaturePanel";
            this.panel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pinErrorProvider)).EndInit();
            this.groupBox2.ResumeLayout(false);
            this.tableLayoutPanel7.ResumeLayout(false);
            this.tableLayoutPanel7.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tSensor3LookUpEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tSensor2LookUpEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tSensor1LookUpEdit.Properties)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
