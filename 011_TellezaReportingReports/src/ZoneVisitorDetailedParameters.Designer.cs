namespace Telleza.Reporting.Reports
{
    partial class ZoneVisitorDetailedParameters
    {
        private System.ComponentModel.IContainer components;

        protected System.Windows.Forms.GroupBox groupBox1;
        protected System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        protected System.Windows.Forms.ToolTip toolTip;
        private System.Windows.Forms.ComboBox zoneGroup2ComboBox;
        private System.Windows.Forms.Label zoneGroup2Label;
        private System.Windows.Forms.Label zoneGroup1Label;
        private System.Windows.Forms.ComboBox zoneGroup1ComboBox;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ZoneVisitorDetailedParameters));
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.zoneGroup2ComboBox = new System.Windows.Forms.ComboBox();
            this.zoneGroup2Label = new System.Windows.Forms.Label();
            this.zoneGroup1Label = new System.Windows.Forms.Label();
            this.zoneGroup1ComboBox = new System.Windows.Forms.ComboBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.toolTip = new System.Windows.Forms.ToolTip(this.components);
            this.tableLayoutPanel1.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // cancelButton
            // 
            resources.ApplyResources(this.cancelButton, "cancelButton");
            // 
            // okButton
            // 
            resources.ApplyResources(this.okButton, "okButton");
            // 
            // resetButton
            // 
            resources.ApplyResources(this.resetButton, "resetButton");
            // 
            // applyButton
            // 
            resources.ApplyResources(this.applyButton, "applyButton");
            // 
            // tableLayoutPanel1
            // 
            resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
            this.tableLayoutPanel1.Controls.Add(this.zoneGroup2ComboBox, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.zoneGroup2Label, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.zoneGroup1Label, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.zoneGroup1ComboBox, 1, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            // 
            // zoneGroup2ComboBox
            // 
            resources.ApplyResources(this.zoneGroup2ComboBox, "zoneGroup2ComboBox");
            this.zoneGroup2ComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.zoneGroup2ComboBox.FormattingEnabled = true;
            this.zoneGroup2ComboBox.Name = "zoneGroup2ComboBox";
            // 
            // zoneGroup2Label
            // 
            resources.ApplyResources(this.zoneGroup2Label, "zoneGroup2Label");
            this.zoneGroup2Label.Name = "zoneGroup2Label";
            // 
            // zoneGroup1Label
            // 
            resources.ApplyResources(this.zoneGroup1Label, "zoneGroup1Label");
            this.zoneGroup1Label.Name = "zoneGroup1Label";
            // 
            // zoneGroup1ComboBox
            // 
            resources.ApplyResources(this.zoneGroup1ComboBox, "zoneGroup1ComboBox");
            this.zoneGroup1ComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.zoneGroup1ComboBox.FormattingEnabled = true;
            this.zoneGroup1ComboBox.Name = "zoneGroup1ComboBox";
            // 
            // groupBox1
            // 
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Controls.Add(this.tableLayoutPanel1);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            // 
            // ZoneVisitorDetailedParameters
            // 
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.groupBox1);
            this.Name = "ZoneVisitorDetailedParameters";
            this.ResetButtonVisible = true;
            this.Controls.SetChildIndex(this.cancelButton, 0);
            this.Controls.SetChildIndex(this.okButton, 0);
            this.Controls.SetChildIndex(this.resetButton, 0);
            this.Controls.SetChildIndex(this.applyButton, 0);
            this.Controls.SetChildIndex(this.groupBox1, 0);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
