namespace tavl.FM4Configuration
{
    using System.Windows.Forms;
    partial class GsmPanel
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(GsmPanel));
            this.autoAnswerLabel = new System.Windows.Forms.Label();
            this.autoAnswerNumericUpDown = new System.Windows.Forms.NumericUpDown();
            this.ringsLabel = new System.Windows.Forms.Label();
            this.protoLabel = new System.Windows.Forms.Label();
            this.minSavedRecLabel = new System.Windows.Forms.Label();
            this.minSavedRecordsNumericUpDown = new System.Windows.Forms.NumericUpDown();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.protocolLookUpEdit = new DevExpress.XtraEditors.LookUpEdit();
            this.panel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.autoAnswerNumericUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.minSavedRecordsNumericUpDown)).BeginInit();
            this.tableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.protocolLookUpEdit.Properties)).BeginInit();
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
            // autoAnswerLabel
            // 
            resources.ApplyResources(this.autoAnswerLabel, "autoAnswerLabel");
            this.autoAnswerLabel.Name = "autoAnswerLabel";
            // 
            // autoAnswerNumericUpDown
            // 
            resources.ApplyResources(this.autoAnswerNumericUpDown, "autoAnswerNumericUpDown");
            this.autoAnswerNumericUpDown.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.autoAnswerNumericUpDown.Name = "autoAnswerNumericUpDown";
            // 
            // ringsLabel
            // 
            resources.ApplyResources(this.ringsLabel, "ringsLabel");
            this.ringsLabel.Name = "ringsLabel";
            // 
            // protoLabel
            // 
            resources.ApplyResources(this.protoLabel, "protoLabel");
            this.protoLabel.Name = "protoLabel";
            // 
            // minSavedRecLabel
            // 
            resources.ApplyResources(this.minSavedRecLabel, "minSavedRecLabel");
            this.minSavedRecLabel.Name = "minSavedRecLabel";
            // 
            // minSavedRecordsNumericUpDown
            // 
            resources.ApplyResources(this.minSavedRecordsNumericUpDown, "minSavedRecordsNumericUpDown");
            this.minSavedRecordsNumericUpDown.Maximum = new decimal(new int[] {
            25,
            0,
            0,
            0});
            this.minSavedRecordsNumericUpDown.Name = "minSavedRecordsNumericUpDown";
            // 
            // tableLayoutPanel1
            // 
            resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
            this.tableLayoutPanel1.Controls.Add(this.ringsLabel, 2, 0);
            this.tableLayoutPanel1.Controls.Add(this.minSavedRecordsNumericUpDown, 1, 2);
            this.tableLayoutPanel1.Controls.Add(this.autoAnswerNumericUpDown, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.minSavedRecLabel, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.autoAnswerLabel, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.protoLabel, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.protocolLookUpEdit, 1, 1);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            // 
            // protocolLookUpEdit
            // 
            resources.ApplyResources(this.protocolLookUpEdit, "protocolLookUpEdit");
            this.protocolLookUpEdit.Name = "protocolLookUpEdit";
            this.protocolLookUpEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("lookUpEdit1.Properties.Buttons"))))});
            // 
            // GsmPanel
            // 
            resources.ApplyResources(this, "$this");
            this.Name = "GsmPanel";
            this.panel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.autoAnswerNumericUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.minSavedRecordsNumericUpDown)).EndInit();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.protocolLookUpEdit.Properties)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Label ringsLabel;
        private System.Windows.Forms.NumericUpDown autoAnswerNumericUpDown;
        private System.Windows.Forms.Label autoAnswerLabel;
        private System.Windows.Forms.NumericUpDown minSavedRecordsNumericUpDown;
        private System.Windows.Forms.Label minSavedRecLabel;
        private System.Windows.Forms.Label protoLabel;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private DevExpress.XtraEditors.LookUpEdit protocolLookUpEdit;
    }
}
