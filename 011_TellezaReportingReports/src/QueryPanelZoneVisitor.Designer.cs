namespace Telleza.Reporting.Reports
{
	partial class QueryPanelZoneVisitor
	{
		private System.ComponentModel.IContainer components;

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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(QueryPanelZoneVisitor));
			this.groupBox1.SuspendLayout();
			this.SuspendLayout();
			// 
			// objectCheckBox
			// 
			resources.ApplyResources(this.objectCheckBox, "objectCheckBox");
			// 
			// objectsComboBox
			// 
			resources.ApplyResources(this.objectsComboBox, "objectsComboBox");
			// 
			// groupBox1
			// 
			resources.ApplyResources(this.groupBox1, "groupBox1");
			// 
			// QueryPanelZoneVisitor
			// 
			resources.ApplyResources(this, "$this");
			this.Name = "QueryPanelZoneVisitor";
			this.groupBox1.ResumeLayout(false);
			this.groupBox1.PerformLayout();
			this.ResumeLayout(false);
		}
	}
}
