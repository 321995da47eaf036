/*
 * Edits the DOUT2 scenario through a single lookup bound to parameter id 601. The chosen key picks
 * a size from Dout2ScenarioSizes for GetUsedByteCount. Key 1 also makes a button visible, and
 * clicking it asks the base panel to switch to the iButton list panel. The visibility is refreshed
 * after data bindings are set and on every edit-value change.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using DevExpress.XtraEditors.Repository;
using IButtonListPanel = tavl.FM4Configuration.FM11.IButtonListPanel;

namespace tavl.FM4Configuration.FM12
{
    public class Dout2ScenarioPanel : ConfigurationPanel
    {
        /// <summary>
        /// Indexed by the scenario key: 0 (none) uses 0, while 1 (authorized driving) and 2
        /// (immobilizer) both use 2.
        /// </summary>
        private static readonly int[] Dout2ScenarioSizes = 
        {
            0,
            2,
            2
        };

        private IContainer components;
        private DevExpress.XtraEditors.SimpleButton ibuttonListButton;
        private Label label12;
        private DevExpress.XtraEditors.LookUpEdit dout2LookUpEdit;
        private TableLayoutPanel tableLayoutPanel1;
 
        /// <summary>
        /// The controls are created and filled before ConfigurationSection binds
        /// dout2LookUpEdit.EditValue.
        /// </summary>
        public Dout2ScenarioPanel()
        {
            InitializeComponent();

            SetConfigurationControlsProperties();

            ConfigurationSection = new ConfigurationSection(this, new List<ConfigurationParameterObject>()
            {
                new ConfigurationParameterObject()
                {
                    Id = 601,
                    Category = Telleza.Common.ConfigurationParameterCategory.Other,
                    Name = "DOUT2 Scenario",
                    Type = typeof (int),
                    Control = dout2LookUpEdit,
                    ControlPropertyName = "EditValue"
                }
            }, false);
        }

        private void SetConfigurationControlsProperties()
        {
            dout2LookUpEdit.Properties.ShowHeader = false;
            // With ValueMember set to "Key", EditValue holds the int key that indexes
            // Dout2ScenarioSizes and is stored under id 601.
            dout2LookUpEdit.Properties.ValueMember = "Key";
            dout2LookUpEdit.Properties.DisplayMember = "Value";
            dout2LookUpEdit.Properties.DataSource = new[]
            {
                new KeyValuePair<int, string>(0, Properties.Resources.None),
                new KeyValuePair<int, string>(1, Properties.Resources.AuthorizedDriving),
                new KeyValuePair<int, string>(2, Properties.Resources.Imobilizer),
            };
        }

        /// <summary>
        /// A null selection is written back as 0, which raises EditValueChanged and hides the
        /// button. The result is then 0. The (int) unbox expects a boxed int key, so key 2, for
        /// example, returns 2.
        /// </summary>
        public override int GetUsedByteCount()
        {

            //Check if editvalue is null
            if (dout2LookUpEdit.EditValue == null)
                dout2LookUpEdit.EditValue = 0;

            return Dout2ScenarioSizes[(int)dout2LookUpEdit.EditValue];
        }

        protected override void SetDataBindings()
        {
            // The base bindings come first so the visibility reflects the loaded value.
            base.SetDataBindings();

            OnUsageScenarioChanged();
        }

        private void OnUsageScenarioChanged()
        {
            int value = Convert.ToInt32(dout2LookUpEdit.EditValue);
            // Only key 1 shows the button. Null converts to 0 and hides it, and so does key 2.
            ibuttonListButton.Visible = value == 1;
        }

        private void ibuttonListButton_Click(object sender, EventArgs e)
        {
            // The type comes from the FM11 namespace through the alias at the top of the file.
            OnSelectConfigurationPanel(typeof(IButtonListPanel));
        }

        private void lookUpEdit1_EditValueChanged(object sender, EventArgs e)
        {
            OnUsageScenarioChanged();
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

        #region Designer
        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Dout2ScenarioPanel));
            ibuttonListButton = new DevExpress.XtraEditors.SimpleButton();
            label12 = new System.Windows.Forms.Label();
            dout2LookUpEdit = new DevExpress.XtraEditors.LookUpEdit();
            tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            panel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(dout2LookUpEdit.Properties)).BeginInit();
            tableLayoutPanel1.SuspendLayout();
            SuspendLayout();
            // 
            // panel
            // 
            panel.Controls.Add(tableLayoutPanel1);
            resources.ApplyResources(panel, "panel");
            // 
            // topLabel
            // 
            topLabel.Appearance.Font = (System.Drawing.Font)resources.GetObject("topLabel.Appearance.Font");
            resources.ApplyResources(topLabel, "topLabel");
            // 
            // ibuttonListButton
            // 
            resources.ApplyResources(ibuttonListButton, "ibuttonListButton");
            ibuttonListButton.Name = "ibuttonListButton";
            ibuttonListButton.Click += ibuttonListButton_Click;
            // 
            // label12
            // 
            resources.ApplyResources(label12, "label12");
            label12.Name = "label12";
            // 
            // dout2LookUpEdit
            // 
            resources.ApplyResources(dout2LookUpEdit, "dout2LookUpEdit");
            dout2LookUpEdit.Name = "dout2LookUpEdit";
            dout2LookUpEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton((DevExpress.XtraEditors.Controls.ButtonPredefines)resources.GetObject("dout2ComboBox.Properties.Buttons"))});
            dout2LookUpEdit.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo(resources.GetString("dout2ComboBox.Properties.Columns"), resources.GetString("dout2ComboBox.Properties.Columns1"))});
            dout2LookUpEdit.EditValueChanged += lookUpEdit1_EditValueChanged;
            // 
            // tableLayoutPanel1
            // 
            resources.ApplyResources(tableLayoutPanel1, "tableLayoutPanel1");
            tableLayoutPanel1.Controls.Add(label12, 0, 0);
            tableLayoutPanel1.Controls.Add(ibuttonListButton, 1, 1);
            tableLayoutPanel1.Controls.Add(dout2LookUpEdit, 1, 0);
            tableLayoutPanel1.Name = "tableLayoutPanel1";
            // 
            // $this
            // 
            resources.ApplyResources(this, "$this");
            Name = "Dout2ScenarioPanel";
            panel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(dout2LookUpEdit.Properties)).EndInit();
            tableLayoutPanel1.ResumeLayout(false);
            tableLayoutPanel1.PerformLayout();
            ResumeLayout(false);

        }

        #endregion
        #endregion

    }
}
