using System.ComponentModel;
using System.Windows.Forms;
using Telleza.Reporting.Reports.Properties;

namespace Telleza.Reporting.Reports
{
    partial class LogbookParameters
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private IContainer components = null;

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

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(LogbookParameters));
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.cmb_RP_SPEEDDATASOURCE = new System.Windows.Forms.ComboBox();
            this.resetButton2 = new System.Windows.Forms.Button();
            this.resetButton3 = new System.Windows.Forms.Button();
            this.cmb_RP_DISTANCEDATASOURCE = new System.Windows.Forms.ComboBox();
            this.resetButton4 = new System.Windows.Forms.Button();
            this.cmb_RP_MOVEMENTSOURCE = new System.Windows.Forms.ComboBox();
            this.cmb_RP_LOCATIONSOURCE = new System.Windows.Forms.ComboBox();
            this.resetButton8 = new System.Windows.Forms.Button();
            this.label4 = new System.Windows.Forms.Label();
            this.minimalMovementTimeLabel = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.labelMinMovementSpeed = new System.Windows.Forms.Label();
            this.resetButton7 = new System.Windows.Forms.Button();
            this.label5 = new System.Windows.Forms.Label();
            this.cmb_RP_MINMOVEMENTSPEED = new System.Windows.Forms.ComboBox();
            groupBox1.SuspendLayout();
            tableLayoutPanel1.SuspendLayout();
            SuspendLayout();
            // 
            // cancelButton
            // 
            resources.ApplyResources(cancelButton, "cancelButton");
            // 
            // okButton
            // 
            resources.ApplyResources(okButton, "okButton");
            // 
            // resetButton
            // 
            resources.ApplyResources(resetButton, "resetButton");
            // 
            // applyButton
            // 
            resources.ApplyResources(applyButton, "applyButton");
            // 
            // groupBox1
            // 
            resources.ApplyResources(groupBox1, "groupBox1");
            groupBox1.Controls.Add(tableLayoutPanel1);
            groupBox1.Name = "groupBox1";
            groupBox1.TabStop = false;
            // 
            // tableLayoutPanel1
            // 
            resources.ApplyResources(tableLayoutPanel1, "tableLayoutPanel1");
            tableLayoutPanel1.Controls.Add(cmb_RP_SPEEDDATASOURCE, 1, 0);
            tableLayoutPanel1.Controls.Add(resetButton2, 2, 0);
            tableLayoutPanel1.Controls.Add(resetButton3, 2, 1);
            tableLayoutPanel1.Controls.Add(cmb_RP_DISTANCEDATASOURCE, 1, 1);
            tableLayoutPanel1.Controls.Add(resetButton4, 2, 2);
            tableLayoutPanel1.Controls.Add(cmb_RP_MOVEMENTSOURCE, 1, 2);
            tableLayoutPanel1.Controls.Add(cmb_RP_LOCATIONSOURCE, 1, 6);
            tableLayoutPanel1.Controls.Add(resetButton8, 2, 6);
            tableLayoutPanel1.Controls.Add(label4, 0, 0);
            tableLayoutPanel1.Controls.Add(minimalMovementTimeLabel, 0, 1);
            tableLayoutPanel1.Controls.Add(label2, 0, 2);
            tableLayoutPanel1.Controls.Add(labelMinMovementSpeed, 0, 6);
            tableLayoutPanel1.Controls.Add(resetButton7, 2, 4);
            tableLayoutPanel1.Controls.Add(label5, 0, 4);
            tableLayoutPanel1.Controls.Add(cmb_RP_MINMOVEMENTSPEED, 1, 4);
            tableLayoutPanel1.Name = "tableLayoutPanel1";
            // 
            // cmb_RP_SPEEDDATASOURCE
            // 
            resources.ApplyResources(cmb_RP_SPEEDDATASOURCE, "cmb_RP_SPEEDDATASOURCE");
            cmb_RP_SPEEDDATASOURCE.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            cmb_RP_SPEEDDATASOURCE.FormattingEnabled = true;
            cmb_RP_SPEEDDATASOURCE.Name = "cmb_RP_SPEEDDATASOURCE";
            // 
            // resetButton2
            // 
            resources.ApplyResources(resetButton2, "resetButton2");
            resetButton2.Image = Resources.Edit_UndoHS;
            resetButton2.Name = "resetButton2";
            resetButton2.Tag = "SPEEDDATASOURCE";
            resetButton2.UseVisualStyleBackColor = true;
            // 
            // resetButton3
            // 
            resources.ApplyResources(resetButton3, "resetButton3");
            resetButton3.Image = Resources.Edit_UndoHS;
            resetButton3.Name = "resetButton3";
            resetButton3.Tag = "DISTANCEDATASOURCE";
            resetButton3.UseVisualStyleBackColor = true;
            // 
            // cmb_RP_DISTANCEDATASOURCE
            // 
            resources.ApplyResources(cmb_RP_DISTANCEDATASOURCE, "cmb_RP_DISTANCEDATASOURCE");
            cmb_RP_DISTANCEDATASOURCE.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            cmb_RP_DISTANCEDATASOURCE.FormattingEnabled = true;
            cmb_RP_DISTANCEDATASOURCE.Name = "cmb_RP_DISTANCEDATASOURCE";
            // 
            // resetButton4
            // 
            resources.ApplyResources(resetButton4, "resetButton4");
            resetButton4.Image = Resources.Edit_UndoHS;
            resetButton4.Name = "resetButton4";
            resetButton4.Tag = "MOVEMENTSOURCE";
            resetButton4.UseVisualStyleBackColor = true;
            // 
            // cmb_RP_MOVEMENTSOURCE
            // 
            resources.ApplyResources(cmb_RP_MOVEMENTSOURCE, "cmb_RP_MOVEMENTSOURCE");
            cmb_RP_MOVEMENTSOURCE.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            cmb_RP_MOVEMENTSOURCE.FormattingEnabled = true;
            cmb_RP_MOVEMENTSOURCE.Name = "cmb_RP_MOVEMENTSOURCE";
            // 
            // cmb_RP_LOCATIONSOURCE
            // 
            resources.ApplyResources(cmb_RP_LOCATIONSOURCE, "cmb_RP_LOCATIONSOURCE");
            cmb_RP_LOCATIONSOURCE.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            cmb_RP_LOCATIONSOURCE.FormattingEnabled = true;
            cmb_RP_LOCATIONSOURCE.Name = "cmb_RP_LOCATIONSOURCE";
            cmb_RP_LOCATIONSOURCE.SelectedIndexChanged += new System.EventHandler(this.cmb_RP_LOCATIONSOURCE_SelectedIndexChanged);
            // 
            // resetButton8
            // 
            resources.ApplyResources(resetButton8, "resetButton8");
            resetButton8.Image = Resources.Edit_UndoHS;
            resetButton8.Name = "resetButton8";
            resetButton8.Tag = "RGEODATASOURCE";
            resetButton8.UseVisualStyleBackColor = true;
            // 
            // label4
            // 
            resources.ApplyResources(label4, "label4");
            label4.Name = "label4";
            // 
            // minimalMovementTimeLabel
            // 
            resources.ApplyResources(minimalMovementTimeLabel, "minimalMovementTimeLabel");
            minimalMovementTimeLabel.Name = "minimalMovementTimeLabel";
            // 
            // label2
            // 
            resources.ApplyResources(label2, "label2");
            label2.Name = "label2";
            // 
            // labelMinMovementSpeed
            // 
            resources.ApplyResources(labelMinMovementSpeed, "labelMinMovementSpeed");
            labelMinMovementSpeed.Name = "labelMinMovementSpeed";
            // 
            // resetButton7
            // 
            resources.ApplyResources(resetButton7, "resetButton7");
            resetButton7.Image = Resources.Edit_UndoHS;
            resetButton7.Name = "resetButton7";
            resetButton7.Tag = "MINMOVEMENTSPEED";
            resetButton7.UseVisualStyleBackColor = true;
            // 
            // label5
            // 
            resources.ApplyResources(label5, "label5");
            label5.Name = "label5";
            // 
            // cmb_RP_MINMOVEMENTSPEED
            // 
            resources.ApplyResources(cmb_RP_MINMOVEMENTSPEED, "cmb_RP_MINMOVEMENTSPEED");
            cmb_RP_MINMOVEMENTSPEED.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            cmb_RP_MINMOVEMENTSPEED.FormattingEnabled = true;
            cmb_RP_MINMOVEMENTSPEED.Name = "cmb_RP_MINMOVEMENTSPEED";
            // 
            // LogbookParameters
            // 
            resources.ApplyResources(this, "$this");
            Controls.Add(groupBox1);
            FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            Name = "LogbookParameters";
            ResetButtonVisible = true;
            Controls.SetChildIndex(groupBox1, 0);
            Controls.SetChildIndex(cancelButton, 0);
            Controls.SetChildIndex(okButton, 0);
            Controls.SetChildIndex(resetButton, 0);
            Controls.SetChildIndex(applyButton, 0);
            groupBox1.ResumeLayout(false);
            tableLayoutPanel1.ResumeLayout(false);
            tableLayoutPanel1.PerformLayout();
            ResumeLayout(false);
        }

        #endregion

        private GroupBox groupBox1;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private Button resetButton2;
        private Label label4;
        private Label minimalMovementTimeLabel;
        private ComboBox cmb_RP_SPEEDDATASOURCE;
        private Button resetButton3;
        private Button resetButton4;
        private Label label2;
        private Label label5;
        private Button resetButton7;
        private ComboBox cmb_RP_MOVEMENTSOURCE;
        private ComboBox cmb_RP_DISTANCEDATASOURCE;
        private Label labelMinMovementSpeed;
        private Button resetButton8;
        private ComboBox cmb_RP_LOCATIONSOURCE;
        private ComboBox cmb_RP_MINMOVEMENTSPEED;
    }
}
