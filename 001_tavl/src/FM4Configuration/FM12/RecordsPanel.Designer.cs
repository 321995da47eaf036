using tavl.Properties;
namespace tavl.FM4Configuration.FM12
{
    partial class RecordsPanel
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RecordsPanel));
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.sortingComboBox = new DevExpress.XtraEditors.LookUpEdit();
            this.activeDataLinkTimeoutNumericUpDown = new DevExpress.XtraEditors.SpinEdit();
            this.serverResponseTimeoutNumericUpDown = new DevExpress.XtraEditors.SpinEdit();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.panel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.sortingComboBox.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.activeDataLinkTimeoutNumericUpDown.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.serverResponseTimeoutNumericUpDown.Properties)).BeginInit();
            this.tableLayoutPanel1.SuspendLayout();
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
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // label7
            // 
            resources.ApplyResources(this.label7, "label7");
            this.label7.Name = "label7";
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.Name = "label4";
            // 
            // sortingComboBox
            // 
            resources.ApplyResources(this.sortingComboBox, "sortingComboBox");
            this.sortingComboBox.Name = "sortingComboBox";
            this.sortingComboBox.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("sortingComboBox.Properties.Buttons"))))});
            this.sortingComboBox.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo(((string)(resources.GetObject("sortingComboBox.Properties.Columns"))), ((string)(resources.GetObject("sortingComboBox.Properties.Columns1"))))});
            this.sortingComboBox.Properties.PopupFormMinSize = new System.Drawing.Size(121, 0);
            // 
            // activeDataLinkTimeoutNumericUpDown
            // 
            resources.ApplyResources(this.activeDataLinkTimeoutNumericUpDown, "activeDataLinkTimeoutNumericUpDown");
            this.activeDataLinkTimeoutNumericUpDown.Name = "activeDataLinkTimeoutNumericUpDown";
            this.activeDataLinkTimeoutNumericUpDown.Properties.Appearance.Options.UseTextOptions = true;
            this.activeDataLinkTimeoutNumericUpDown.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.activeDataLinkTimeoutNumericUpDown.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.activeDataLinkTimeoutNumericUpDown.Properties.IsFloatValue = false;
            this.activeDataLinkTimeoutNumericUpDown.Properties.Mask.EditMask = resources.GetString("activeDataLinkTimeoutNumericUpDown.Properties.Mask.EditMask");
            this.activeDataLinkTimeoutNumericUpDown.Properties.MaxValue = new decimal(new int[] {
            259200,
            0,
            0,
            0});
            // 
            // serverResponseTimeoutNumericUpDown
            // 
            resources.ApplyResources(this.serverResponseTimeoutNumericUpDown, "serverResponseTimeoutNumericUpDown");
            this.serverResponseTimeoutNumericUpDown.Name = "serverResponseTimeoutNumericUpDown";
            this.serverResponseTimeoutNumericUpDown.Properties.Appearance.Options.UseTextOptions = true;
            this.serverResponseTimeoutNumericUpDown.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.serverResponseTimeoutNumericUpDown.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.serverResponseTimeoutNumericUpDown.Properties.IsFloatValue = false;
            this.serverResponseTimeoutNumericUpDown.Properties.Mask.EditMask = resources.GetString("serverResponseTimeoutNumericUpDown.Properties.Mask.EditMask");
            this.serverResponseTimeoutNumericUpDown.Properties.MaxValue = new decimal(new int[] {
            300,
            0,
            0,
            0});
            // 
            // tableLayoutPanel1
            // 
            resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
            this.tableLayoutPanel1.Controls.Add(this.label2, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.label7, 2, 2);
            this.tableLayoutPanel1.Controls.Add(this.serverResponseTimeoutNumericUpDown, 1, 2);
            this.tableLayoutPanel1.Controls.Add(this.sortingComboBox, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.activeDataLinkTimeoutNumericUpDown, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.label4, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.label3, 0, 1);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            // 
            // RecordsPanel
            // 
            resources.ApplyResources(this, "$this");
            this.Name = "RecordsPanel";
            this.panel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.sortingComboBox.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.activeDataLinkTimeoutNumericUpDown.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.serverResponseTimeoutNumericUpDown.Properties)).EndInit();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label4;
       
        private DevExpress.XtraEditors.LookUpEdit sortingComboBox;
        private DevExpress.XtraEditors.SpinEdit activeDataLinkTimeoutNumericUpDown;
        private DevExpress.XtraEditors.SpinEdit serverResponseTimeoutNumericUpDown;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;

    }
}
