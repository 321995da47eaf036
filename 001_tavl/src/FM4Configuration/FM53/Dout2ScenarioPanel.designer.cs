namespace tavl.FM4Configuration.FM53
{
    partial class Dout2ScenarioPanel
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label label12;
        private DevExpress.XtraEditors.SimpleButton ibuttonListSimpleButton;
        private DevExpress.XtraEditors.LookUpEdit usageScenarioLookUpEdit;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        private System.Windows.Forms.Label label31;
        private System.Windows.Forms.Label label32;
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Dout2ScenarioPanel));
            this.label12 = new System.Windows.Forms.Label();
            this.usageScenarioLookUpEdit = new DevExpress.XtraEditors.LookUpEdit();
            this.ibuttonListSimpleButton = new DevExpress.XtraEditors.SimpleButton();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.label31 = new System.Windows.Forms.Label();
            this.label32 = new System.Windows.Forms.Label();
            this.panel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.usageScenarioLookUpEdit.Properties)).BeginInit();
            this.tableLayoutPanel1.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel
            // 
            this.panel.Controls.Add(this.tableLayoutPanel1);
            resources.ApplyResources(this.panel, "panel");
            // 
            // topLabel
            // 
            this.topLabel.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("topLabel.Appearance.Font")));
            resources.ApplyResources(this.topLabel, "topLabel");
            // 
            // label12
            // 
            resources.ApplyResources(this.label12, "label12");
            this.label12.Name = "label12";
            //  
            // usageScenarioLookUpEdit
            //  
            resources.ApplyResources(this.usageScenarioLookUpEdit, "usageScenarioLookUpEdit");
            this.usageScenarioLookUpEdit.Name = "usageScenarioLookUpEdit";
            this.usageScenarioLookUpEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("usageScenarioLookUpEdit.Properties.Buttons"))))});
            this.usageScenarioLookUpEdit.EditValueChanged += new System.EventHandler(this.usageScenarioLookUpEdit_EditValueChanged);
            // 
            // ibuttonListSimpleButton
            // 
            resources.ApplyResources(this.ibuttonListSimpleButton, "ibuttonListSimpleButton");
            this.ibuttonListSimpleButton.Name = "ibuttonListSimpleButton";
            this.ibuttonListSimpleButton.Click += new System.EventHandler(this.ibuttonListButton_Click);
            // 
            // tableLayoutPanel1
            // 
            resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
            this.tableLayoutPanel1.Controls.Add(this.label12, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.ibuttonListSimpleButton, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.usageScenarioLookUpEdit, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.tableLayoutPanel2, 1, 2);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            // 
            // tableLayoutPanel2
            // 
            resources.ApplyResources(this.tableLayoutPanel2, "tableLayoutPanel2");
            this.tableLayoutPanel2.Controls.Add(this.label31, 0, 0);
            this.tableLayoutPanel2.Controls.Add(this.label32, 0, 1);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            // 
            // label31
            // 
            resources.ApplyResources(this.label31, "label31");
            this.label31.Name = "label31";
            // 
            // label32
            // 
            resources.ApplyResources(this.label32, "label32");
            this.label32.Name = "label32";
            // 
            // Dout2ScenarioPanel
            // 
            resources.ApplyResources(this, "$this");
            this.Name = "Dout2ScenarioPanel";
            this.panel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.usageScenarioLookUpEdit.Properties)).EndInit();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.tableLayoutPanel2.ResumeLayout(false);
            this.tableLayoutPanel2.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
