namespace Telleza.Reporting.Reports
{
	partial class QueryPanelWithDateTimeAndOptionalObject
	{
		private System.ComponentModel.IContainer components;

		protected System.Windows.Forms.CheckBox objectCheckBox;
		protected System.Windows.Forms.ComboBox objectsComboBox;
		private System.Windows.Forms.Label objectLabel;
		private Telleza.Reporting.VehicleLogbookDaily vehicleLogbookDaily1;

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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(QueryPanelWithDateTimeAndOptionalObject));
			this.objectsComboBox = new System.Windows.Forms.ComboBox();
			this.objectCheckBox = new System.Windows.Forms.CheckBox();
			this.objectLabel = new System.Windows.Forms.Label();
			this.vehicleLogbookDaily1 = new Telleza.Reporting.VehicleLogbookDaily();
			this.groupBox1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.vehicleLogbookDaily1)).BeginInit();
			this.SuspendLayout();
			// 
			// timeTo
			// 
			resources.ApplyResources(this.timeTo, "timeTo");
			// 
			// timeFrom
			// 
			resources.ApplyResources(this.timeFrom, "timeFrom");
			// 
			// label3
			// 
			resources.ApplyResources(this.label3, "label3");
			// 
			// dateTo
			// 
			resources.ApplyResources(this.dateTo, "dateTo");
			// 
			// dateFrom
			// 
			resources.ApplyResources(this.dateFrom, "dateFrom");
			// 
			// groupBox1
			// 
			resources.ApplyResources(this.groupBox1, "groupBox1");
			this.groupBox1.Controls.Add(this.objectLabel);
			this.groupBox1.Controls.Add(this.objectCheckBox);
			this.groupBox1.Controls.Add(this.objectsComboBox);
			this.groupBox1.Controls.SetChildIndex(this.dateTo, 0);
			this.groupBox1.Controls.SetChildIndex(this.dateFrom, 0);
			this.groupBox1.Controls.SetChildIndex(this.label3, 0);
			this.groupBox1.Controls.SetChildIndex(this.timeFrom, 0);
			this.groupBox1.Controls.SetChildIndex(this.objectsComboBox, 0);
			this.groupBox1.Controls.SetChildIndex(this.timeTo, 0);
			this.groupBox1.Controls.SetChildIndex(this.objectCheckBox, 0);
			this.groupBox1.Controls.SetChildIndex(this.objectLabel, 0);
			// 
			// objectsComboBox
			// 
			this.objectsComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.objectsComboBox.FormattingEnabled = true;
			resources.ApplyResources(this.objectsComboBox, "objectsComboBox");
			this.objectsComboBox.Name = "objectsComboBox";
			// 
			// objectCheckBox
			// 
			resources.ApplyResources(this.objectCheckBox, "objectCheckBox");
			this.objectCheckBox.Name = "objectCheckBox";
			this.objectCheckBox.UseVisualStyleBackColor = true;
			this.objectCheckBox.CheckedChanged += new System.EventHandler(this.objectCheckBox_CheckedChanged);
			// 
			// objectLabel
			// 
			resources.ApplyResources(this.objectLabel, "objectLabel");
			this.objectLabel.Name = "objectLabel";
			// 
			// vehicleLogbookDaily1
			// 
			this.vehicleLogbookDaily1.DataSetName = "VehicleLogbookDaily";
			this.vehicleLogbookDaily1.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
			// 
			// QueryPanelWithDateTimeAndOptionalObject
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.MinimumSize = new System.Drawing.Size(729, 45);
			this.Name = "QueryPanelWithDateTimeAndOptionalObject";
			this.groupBox1.ResumeLayout(false);
			this.groupBox1.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.vehicleLogbookDaily1)).EndInit();
			this.ResumeLayout(false);
		}
	}
}
