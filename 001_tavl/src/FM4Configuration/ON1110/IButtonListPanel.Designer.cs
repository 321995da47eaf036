using System.Windows.Forms;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;

namespace tavl.FM4Configuration.ON1110
{
    partial class IButtonListPanel
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(IButtonListPanel));
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.iButtonListGridControl = new DevExpress.XtraGrid.GridControl();
            this.iButtonListGridView = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.iButtonGridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.iButtonRepositoryItemTextEdit = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.panel.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.iButtonListGridControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.iButtonListGridView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.iButtonRepositoryItemTextEdit)).BeginInit();
            this.tableLayoutPanel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel
            // 
            this.panel.Controls.Add(this.tableLayoutPanel2);
            resources.ApplyResources(this.panel, "panel");
            // 
            // topLabel
            // 
            this.topLabel.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("topLabel.Appearance.Font")));
            resources.ApplyResources(this.topLabel, "topLabel");
            // 
            // tableLayoutPanel1
            // 
            resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
            this.tableLayoutPanel1.Controls.Add(this.label2, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.label3, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.label4, 2, 0);
            this.tableLayoutPanel1.Controls.Add(this.label5, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.label6, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.label7, 2, 1);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.Name = "label4";
            // 
            // label5
            // 
            resources.ApplyResources(this.label5, "label5");
            this.label5.Name = "label5";
            // 
            // label6
            // 
            resources.ApplyResources(this.label6, "label6");
            this.label6.Name = "label6";
            // 
            // label7
            // 
            resources.ApplyResources(this.label7, "label7");
            this.label7.Name = "label7";
            // 
            // label8
            // 
            resources.ApplyResources(this.label8, "label8");
            this.label8.Name = "label8";
            // 
            // iButtonListGridControl
            // 
            resources.ApplyResources(this.iButtonListGridControl, "iButtonListGridControl");
            this.iButtonListGridControl.MainView = this.iButtonListGridView;
            this.iButtonListGridControl.Name = "iButtonListGridControl";
            this.iButtonListGridControl.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.iButtonRepositoryItemTextEdit});
            this.iButtonListGridControl.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.iButtonListGridView});
            // 
            // iButtonListGridView
            // 
            this.iButtonListGridView.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.iButtonGridColumn});
            this.iButtonListGridView.GridControl = this.iButtonListGridControl;
            this.iButtonListGridView.Name = "iButtonListGridView";
            this.iButtonListGridView.OptionsBehavior.AllowAddRows = DevExpress.Utils.DefaultBoolean.False;
            this.iButtonListGridView.OptionsBehavior.AllowDeleteRows = DevExpress.Utils.DefaultBoolean.False;
            this.iButtonListGridView.OptionsBehavior.AutoPopulateColumns = false;
            this.iButtonListGridView.OptionsCustomization.AllowColumnMoving = false;
            this.iButtonListGridView.OptionsCustomization.AllowFilter = false;
            this.iButtonListGridView.OptionsCustomization.AllowGroup = false;
            this.iButtonListGridView.OptionsCustomization.AllowQuickHideColumns = false;
            this.iButtonListGridView.OptionsCustomization.AllowSort = false;
            this.iButtonListGridView.OptionsMenu.EnableColumnMenu = false;
            this.iButtonListGridView.OptionsView.ShowGroupPanel = false;
            this.iButtonListGridView.CustomDrawRowIndicator += new DevExpress.XtraGrid.Views.Grid.RowIndicatorCustomDrawEventHandler(this.iButtonListGridView_CustomDrawRowIndicator);
            this.iButtonListGridView.ValidatingEditor += new DevExpress.XtraEditors.Controls.BaseContainerValidateEditorEventHandler(this.iButtonListGridView_ValidatingEditor);
            // 
            // iButtonGridColumn
            // 
            resources.ApplyResources(this.iButtonGridColumn, "iButtonGridColumn");
            this.iButtonGridColumn.ColumnEdit = this.iButtonRepositoryItemTextEdit;
            this.iButtonGridColumn.Name = "iButtonGridColumn";
            // 
            // iButtonRepositoryItemTextEdit
            // 
            resources.ApplyResources(this.iButtonRepositoryItemTextEdit, "iButtonRepositoryItemTextEdit");
            this.iButtonRepositoryItemTextEdit.MaxLength = 16;
            this.iButtonRepositoryItemTextEdit.Name = "iButtonRepositoryItemTextEdit";
            // 
            // tableLayoutPanel2
            // 
            resources.ApplyResources(this.tableLayoutPanel2, "tableLayoutPanel2");
            this.tableLayoutPanel2.Controls.Add(this.label8, 0, 0);
            this.tableLayoutPanel2.Controls.Add(this.tableLayoutPanel1, 0, 2);
            this.tableLayoutPanel2.Controls.Add(this.iButtonListGridControl, 0, 1);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            // 
            // IButtonListPanel
            // 
            resources.ApplyResources(this, "$this");
            this.Name = "IButtonListPanel";
            this.panel.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.iButtonListGridControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.iButtonListGridView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.iButtonRepositoryItemTextEdit)).EndInit();
            this.tableLayoutPanel2.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label8;
        private DevExpress.XtraGrid.GridControl iButtonListGridControl;
        private DevExpress.XtraGrid.Views.Grid.GridView iButtonListGridView;
        private DevExpress.XtraGrid.Columns.GridColumn iButtonGridColumn;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit iButtonRepositoryItemTextEdit;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
    }
}
