namespace tavl.FM4Configuration
{
	partial class GeoFenceForm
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

		#region Windows Form Designer generated code

		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(GeoFenceForm));
			this.configurationStatusComboBox = new System.Windows.Forms.ComboBox();
			this.label1 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.geoFenceComboBox = new System.Windows.Forms.ComboBox();
			this.groupBox1 = new DevExpress.XtraEditors.GroupControl();
			this.tableLayoutPanelGeofence = new System.Windows.Forms.TableLayoutPanel();
			this.rectangleSouthTextBox = new System.Windows.Forms.TextBox();
			this.label11 = new System.Windows.Forms.Label();
			this.rectangleEastTextBox = new System.Windows.Forms.TextBox();
			this.label10 = new System.Windows.Forms.Label();
			this.label9 = new System.Windows.Forms.Label();
			this.rectangleNorthTextBox = new System.Windows.Forms.TextBox();
			this.label8 = new System.Windows.Forms.Label();
			this.circleRadiusTextBox = new System.Windows.Forms.TextBox();
			this.rectangleWestTextBox = new System.Windows.Forms.TextBox();
			this.circleRadiusLabel = new System.Windows.Forms.Label();
			this.label12 = new System.Windows.Forms.Label();
			this.circleCenterLatitudeTextBox = new System.Windows.Forms.TextBox();
			this.label4 = new System.Windows.Forms.Label();
			this.label5 = new System.Windows.Forms.Label();
			this.circleCenterLongitudeTextBox = new System.Windows.Forms.TextBox();
			this.shapeComboBox = new System.Windows.Forms.ComboBox();
			this.priorityComboBox = new System.Windows.Forms.ComboBox();
			this.label6 = new System.Windows.Forms.Label();
			this.label13 = new System.Windows.Forms.Label();
			this.label7 = new System.Windows.Forms.Label();
			this.enterEventComboBox = new System.Windows.Forms.ComboBox();
			this.exitEventComboBox = new System.Windows.Forms.ComboBox();
			this.tableLayoutPanelShowSelectOnMap = new System.Windows.Forms.TableLayoutPanel();
			this.selectOnMapCheckBox = new System.Windows.Forms.CheckBox();
			this.showOnMapButton = new DevExpress.XtraEditors.SimpleButton();
			this.errorProviderFakeLabel = new System.Windows.Forms.Label();
			this.label3 = new System.Windows.Forms.Label();
			this.borderWidthNumericUpDown = new System.Windows.Forms.NumericUpDown();
			this.cancelButton = new DevExpress.XtraEditors.SimpleButton();
			this.saveButton = new DevExpress.XtraEditors.SimpleButton();
			this.showAllOnMapButton = new DevExpress.XtraEditors.SimpleButton();
			this.label15 = new System.Windows.Forms.Label();
			this.profileComboBox = new System.Windows.Forms.ComboBox();
			this.errorProvider = new System.Windows.Forms.ErrorProvider();
			this.tableLayoutPanelHeader = new System.Windows.Forms.TableLayoutPanel();
			this.tableLayoutPanelFooter = new System.Windows.Forms.TableLayoutPanel();
			this.dataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.dataGridViewTextBoxColumn2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.dataGridViewTextBoxColumn3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.dataGridViewTextBoxColumn4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.dataGridViewTextBoxColumn5 = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.dataGridViewTextBoxColumn6 = new System.Windows.Forms.DataGridViewTextBoxColumn();
			((System.ComponentModel.ISupportInitialize)(this.groupBox1)).BeginInit();
			this.groupBox1.SuspendLayout();
			this.tableLayoutPanelGeofence.SuspendLayout();
			this.tableLayoutPanelShowSelectOnMap.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.borderWidthNumericUpDown)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.errorProvider)).BeginInit();
			this.tableLayoutPanelHeader.SuspendLayout();
			this.tableLayoutPanelFooter.SuspendLayout();
			this.SuspendLayout();
			// 
			// configurationStatusComboBox
			// 
			resources.ApplyResources(this.configurationStatusComboBox, "configurationStatusComboBox");
			this.configurationStatusComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.configurationStatusComboBox.FormattingEnabled = true;
			this.configurationStatusComboBox.Name = "configurationStatusComboBox";
			this.configurationStatusComboBox.SelectedIndexChanged += new System.EventHandler(this.configurationStatusComboBox_SelectedIndexChanged);
			// 
			// label1
			// 
			resources.ApplyResources(this.label1, "label1");
			this.label1.Name = "label1";
			// 
			// label2
			// 
			resources.ApplyResources(this.label2, "label2");
			this.label2.Name = "label2";
			// 
			// geoFenceComboBox
			// 
			resources.ApplyResources(this.geoFenceComboBox, "geoFenceComboBox");
			this.geoFenceComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.geoFenceComboBox.FormattingEnabled = true;
			this.geoFenceComboBox.Name = "geoFenceComboBox";
			this.geoFenceComboBox.SelectedIndexChanged += new System.EventHandler(this.geoFenceComboBox_SelectedIndexChanged);
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.Add(this.tableLayoutPanelGeofence);
			this.groupBox1.Controls.Add(this.tableLayoutPanelShowSelectOnMap);
			this.groupBox1.Controls.Add(this.errorProviderFakeLabel);
			resources.ApplyResources(this.groupBox1, "groupBox1");
			this.groupBox1.Name = "groupBox1";
			// 
			// tableLayoutPanelGeofence
			// 
			resources.ApplyResources(this.tableLayoutPanelGeofence, "tableLayoutPanelGeofence");
			this.tableLayoutPanelGeofence.Controls.Add(this.rectangleSouthTextBox, 1, 10);
			this.tableLayoutPanelGeofence.Controls.Add(this.label11, 0, 10);
			this.tableLayoutPanelGeofence.Controls.Add(this.rectangleEastTextBox, 1, 9);
			this.tableLayoutPanelGeofence.Controls.Add(this.label10, 0, 9);
			this.tableLayoutPanelGeofence.Controls.Add(this.label9, 0, 8);
			this.tableLayoutPanelGeofence.Controls.Add(this.rectangleNorthTextBox, 1, 8);
			this.tableLayoutPanelGeofence.Controls.Add(this.label8, 0, 7);
			this.tableLayoutPanelGeofence.Controls.Add(this.circleRadiusTextBox, 1, 6);
			this.tableLayoutPanelGeofence.Controls.Add(this.rectangleWestTextBox, 1, 7);
			this.tableLayoutPanelGeofence.Controls.Add(this.circleRadiusLabel, 0, 6);
			this.tableLayoutPanelGeofence.Controls.Add(this.label12, 0, 5);
			this.tableLayoutPanelGeofence.Controls.Add(this.circleCenterLatitudeTextBox, 1, 5);
			this.tableLayoutPanelGeofence.Controls.Add(this.label4, 0, 0);
			this.tableLayoutPanelGeofence.Controls.Add(this.label5, 0, 1);
			this.tableLayoutPanelGeofence.Controls.Add(this.circleCenterLongitudeTextBox, 1, 4);
			this.tableLayoutPanelGeofence.Controls.Add(this.shapeComboBox, 1, 0);
			this.tableLayoutPanelGeofence.Controls.Add(this.priorityComboBox, 1, 1);
			this.tableLayoutPanelGeofence.Controls.Add(this.label6, 0, 2);
			this.tableLayoutPanelGeofence.Controls.Add(this.label13, 0, 4);
			this.tableLayoutPanelGeofence.Controls.Add(this.label7, 0, 3);
			this.tableLayoutPanelGeofence.Controls.Add(this.enterEventComboBox, 1, 2);
			this.tableLayoutPanelGeofence.Controls.Add(this.exitEventComboBox, 1, 3);
			this.tableLayoutPanelGeofence.Name = "tableLayoutPanelGeofence";
			// 
			// rectangleSouthTextBox
			// 
			resources.ApplyResources(this.rectangleSouthTextBox, "rectangleSouthTextBox");
			this.rectangleSouthTextBox.Name = "rectangleSouthTextBox";
			this.rectangleSouthTextBox.Validating += new System.ComponentModel.CancelEventHandler(this.latitudeTextBox_Validating);
			this.rectangleSouthTextBox.Validated += new System.EventHandler(this.rectangleSouthTextBox_Validated);
			// 
			// label11
			// 
			resources.ApplyResources(this.label11, "label11");
			this.label11.Name = "label11";
			// 
			// rectangleEastTextBox
			// 
			resources.ApplyResources(this.rectangleEastTextBox, "rectangleEastTextBox");
			this.rectangleEastTextBox.Name = "rectangleEastTextBox";
			this.rectangleEastTextBox.Validating += new System.ComponentModel.CancelEventHandler(this.longitudeTextBox_Validating);
			this.rectangleEastTextBox.Validated += new System.EventHandler(this.rectangleEastTextBox_Validated);
			// 
			// label10
			// 
			resources.ApplyResources(this.label10, "label10");
			this.label10.Name = "label10";
			// 
			// label9
			// 
			resources.ApplyResources(this.label9, "label9");
			this.label9.Name = "label9";
			// 
			// rectangleNorthTextBox
			// 
			resources.ApplyResources(this.rectangleNorthTextBox, "rectangleNorthTextBox");
			this.rectangleNorthTextBox.Name = "rectangleNorthTextBox";
			this.rectangleNorthTextBox.Validating += new System.ComponentModel.CancelEventHandler(this.latitudeTextBox_Validating);
			this.rectangleNorthTextBox.Validated += new System.EventHandler(this.rectangleNorthTextBox_Validated);
			// 
			// label8
			// 
			resources.ApplyResources(this.label8, "label8");
			this.label8.Name = "label8";
			// 
			// circleRadiusTextBox
			// 
			resources.ApplyResources(this.circleRadiusTextBox, "circleRadiusTextBox");
			this.circleRadiusTextBox.Name = "circleRadiusTextBox";
			this.circleRadiusTextBox.Validating += new System.ComponentModel.CancelEventHandler(this.circleRadiusTextBox_Validating);
			this.circleRadiusTextBox.Validated += new System.EventHandler(this.circleRadiusTextBox_Validated);
			// 
			// rectangleWestTextBox
			// 
			resources.ApplyResources(this.rectangleWestTextBox, "rectangleWestTextBox");
			this.rectangleWestTextBox.Name = "rectangleWestTextBox";
			this.rectangleWestTextBox.Validating += new System.ComponentModel.CancelEventHandler(this.longitudeTextBox_Validating);
			this.rectangleWestTextBox.Validated += new System.EventHandler(this.rectangleWestTextBox_Validated);
			// 
			// circleRadiusLabel
			// 
			resources.ApplyResources(this.circleRadiusLabel, "circleRadiusLabel");
			this.circleRadiusLabel.Name = "circleRadiusLabel";
			// 
			// label12
			// 
			resources.ApplyResources(this.label12, "label12");
			this.label12.Name = "label12";
			// 
			// circleCenterLatitudeTextBox
			// 
			resources.ApplyResources(this.circleCenterLatitudeTextBox, "circleCenterLatitudeTextBox");
			this.circleCenterLatitudeTextBox.Name = "circleCenterLatitudeTextBox";
			this.circleCenterLatitudeTextBox.Validating += new System.ComponentModel.CancelEventHandler(this.latitudeTextBox_Validating);
			this.circleCenterLatitudeTextBox.Validated += new System.EventHandler(this.circleCenterLatitudeTextBox_Validated);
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
			// circleCenterLongitudeTextBox
			// 
			resources.ApplyResources(this.circleCenterLongitudeTextBox, "circleCenterLongitudeTextBox");
			this.circleCenterLongitudeTextBox.Name = "circleCenterLongitudeTextBox";
			this.circleCenterLongitudeTextBox.Validating += new System.ComponentModel.CancelEventHandler(this.longitudeTextBox_Validating);
			this.circleCenterLongitudeTextBox.Validated += new System.EventHandler(this.circleCenterLongitudeTextBox_Validated);
			// 
			// shapeComboBox
			// 
			resources.ApplyResources(this.shapeComboBox, "shapeComboBox");
			this.shapeComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.shapeComboBox.FormattingEnabled = true;
			this.shapeComboBox.Items.AddRange(new object[] {
            resources.GetString("shapeComboBox.Items"),
            resources.GetString("shapeComboBox.Items1")});
			this.shapeComboBox.Name = "shapeComboBox";
			this.shapeComboBox.SelectedIndexChanged += new System.EventHandler(this.shapeComboBox_SelectedIndexChanged);
			// 
			// priorityComboBox
			// 
			resources.ApplyResources(this.priorityComboBox, "priorityComboBox");
			this.priorityComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.priorityComboBox.FormattingEnabled = true;
			this.priorityComboBox.Name = "priorityComboBox";
			this.priorityComboBox.Validated += new System.EventHandler(this.priorityComboBox_Validated);
			// 
			// label6
			// 
			resources.ApplyResources(this.label6, "label6");
			this.label6.Name = "label6";
			// 
			// label13
			// 
			resources.ApplyResources(this.label13, "label13");
			this.label13.Name = "label13";
			// 
			// label7
			// 
			resources.ApplyResources(this.label7, "label7");
			this.label7.Name = "label7";
			// 
			// enterEventComboBox
			// 
			resources.ApplyResources(this.enterEventComboBox, "enterEventComboBox");
			this.enterEventComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.enterEventComboBox.FormattingEnabled = true;
			this.enterEventComboBox.Items.AddRange(new object[] {
            resources.GetString("enterEventComboBox.Items"),
            resources.GetString("enterEventComboBox.Items1")});
			this.enterEventComboBox.Name = "enterEventComboBox";
			this.enterEventComboBox.Validated += new System.EventHandler(this.enterEventComboBox_Validated);
			// 
			// exitEventComboBox
			// 
			resources.ApplyResources(this.exitEventComboBox, "exitEventComboBox");
			this.exitEventComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.exitEventComboBox.FormattingEnabled = true;
			this.exitEventComboBox.Items.AddRange(new object[] {
            resources.GetString("exitEventComboBox.Items"),
            resources.GetString("exitEventComboBox.Items1")});
			this.exitEventComboBox.Name = "exitEventComboBox";
			this.exitEventComboBox.Validated += new System.EventHandler(this.exitEventComboBox_Validated);
			// 
			// tableLayoutPanelShowSelectOnMap
			// 
			resources.ApplyResources(this.tableLayoutPanelShowSelectOnMap, "tableLayoutPanelShowSelectOnMap");
			this.tableLayoutPanelShowSelectOnMap.Controls.Add(this.selectOnMapCheckBox, 2, 0);
			this.tableLayoutPanelShowSelectOnMap.Controls.Add(this.showOnMapButton, 1, 0);
			this.tableLayoutPanelShowSelectOnMap.Name = "tableLayoutPanelShowSelectOnMap";
			// 
			// selectOnMapCheckBox
			// 
			resources.ApplyResources(this.selectOnMapCheckBox, "selectOnMapCheckBox");
			this.selectOnMapCheckBox.Name = "selectOnMapCheckBox";
			this.selectOnMapCheckBox.UseVisualStyleBackColor = true;
			this.selectOnMapCheckBox.CheckedChanged += new System.EventHandler(this.selectOnMapCheckBox_CheckedChanged);
			// 
			// showOnMapButton
			// 
			resources.ApplyResources(this.showOnMapButton, "showOnMapButton");
			this.showOnMapButton.Name = "showOnMapButton";
			this.showOnMapButton.Click += new System.EventHandler(this.showOnMapButton_Click);
			// 
			// errorProviderFakeLabel
			// 
			resources.ApplyResources(this.errorProviderFakeLabel, "errorProviderFakeLabel");
			this.errorProviderFakeLabel.Name = "errorProviderFakeLabel";
			// 
			// label3
			// 
			resources.ApplyResources(this.label3, "label3");
			this.label3.Name = "label3";
			// 
			// borderWidthNumericUpDown
			// 
			resources.ApplyResources(this.borderWidthNumericUpDown, "borderWidthNumericUpDown");
			this.borderWidthNumericUpDown.Name = "borderWidthNumericUpDown";
			this.borderWidthNumericUpDown.Validated += new System.EventHandler(this.borderWidthNumericUpDown_Validated);
			// 
			// cancelButton
			// 
			resources.ApplyResources(this.cancelButton, "cancelButton");
			this.cancelButton.CausesValidation = false;
			this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.cancelButton.Name = "cancelButton";
			this.cancelButton.Click += new System.EventHandler(this.cancelButton_Click);
			// 
			// saveButton
			// 
			resources.ApplyResources(this.saveButton, "saveButton");
			this.saveButton.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.saveButton.Name = "saveButton";
			this.saveButton.Click += new System.EventHandler(this.saveButton_Click);
			// 
			// showAllOnMapButton
			// 
			resources.ApplyResources(this.showAllOnMapButton, "showAllOnMapButton");
			this.showAllOnMapButton.Name = "showAllOnMapButton";
			this.showAllOnMapButton.Click += new System.EventHandler(this.showAllOnMapButton_Click);
			// 
			// label15
			// 
			resources.ApplyResources(this.label15, "label15");
			this.label15.Name = "label15";
			// 
			// profileComboBox
			// 
			resources.ApplyResources(this.profileComboBox, "profileComboBox");
			this.profileComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.profileComboBox.FormattingEnabled = true;
			this.profileComboBox.Name = "profileComboBox";
			this.profileComboBox.SelectedIndexChanged += new System.EventHandler(this.profileComboBox_SelectedIndexChanged);
			// 
			// errorProvider
			// 
			this.errorProvider.ContainerControl = this;
			// 
			// tableLayoutPanelHeader
			// 
			resources.ApplyResources(this.tableLayoutPanelHeader, "tableLayoutPanelHeader");
			this.tableLayoutPanelHeader.Controls.Add(this.profileComboBox, 3, 0);
			this.tableLayoutPanelHeader.Controls.Add(this.label15, 2, 0);
			this.tableLayoutPanelHeader.Controls.Add(this.geoFenceComboBox, 3, 1);
			this.tableLayoutPanelHeader.Controls.Add(this.label2, 2, 1);
			this.tableLayoutPanelHeader.Controls.Add(this.label3, 0, 1);
			this.tableLayoutPanelHeader.Controls.Add(this.borderWidthNumericUpDown, 1, 1);
			this.tableLayoutPanelHeader.Controls.Add(this.configurationStatusComboBox, 1, 0);
			this.tableLayoutPanelHeader.Controls.Add(this.label1, 0, 0);
			this.tableLayoutPanelHeader.Name = "tableLayoutPanelHeader";
			// 
			// tableLayoutPanelFooter
			// 
			resources.ApplyResources(this.tableLayoutPanelFooter, "tableLayoutPanelFooter");
			this.tableLayoutPanelFooter.Controls.Add(this.showAllOnMapButton, 1, 0);
			this.tableLayoutPanelFooter.Controls.Add(this.saveButton, 2, 0);
			this.tableLayoutPanelFooter.Controls.Add(this.cancelButton, 3, 0);
			this.tableLayoutPanelFooter.Name = "tableLayoutPanelFooter";
			// 
			// dataGridViewTextBoxColumn1
			// 
			this.dataGridViewTextBoxColumn1.DataPropertyName = "Address";
			resources.ApplyResources(this.dataGridViewTextBoxColumn1, "dataGridViewTextBoxColumn1");
			this.dataGridViewTextBoxColumn1.Name = "dataGridViewTextBoxColumn1";
			this.dataGridViewTextBoxColumn1.Resizable = System.Windows.Forms.DataGridViewTriState.True;
			this.dataGridViewTextBoxColumn1.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			// 
			// dataGridViewTextBoxColumn2
			// 
			this.dataGridViewTextBoxColumn2.DataPropertyName = "Message";
			resources.ApplyResources(this.dataGridViewTextBoxColumn2, "dataGridViewTextBoxColumn2");
			this.dataGridViewTextBoxColumn2.Name = "dataGridViewTextBoxColumn2";
			// 
			// dataGridViewTextBoxColumn3
			// 
			this.dataGridViewTextBoxColumn3.DataPropertyName = "Address";
			resources.ApplyResources(this.dataGridViewTextBoxColumn3, "dataGridViewTextBoxColumn3");
			this.dataGridViewTextBoxColumn3.Name = "dataGridViewTextBoxColumn3";
			this.dataGridViewTextBoxColumn3.Resizable = System.Windows.Forms.DataGridViewTriState.True;
			this.dataGridViewTextBoxColumn3.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			// 
			// dataGridViewTextBoxColumn4
			// 
			this.dataGridViewTextBoxColumn4.DataPropertyName = "Message";
			resources.ApplyResources(this.dataGridViewTextBoxColumn4, "dataGridViewTextBoxColumn4");
			this.dataGridViewTextBoxColumn4.Name = "dataGridViewTextBoxColumn4";
			// 
			// dataGridViewTextBoxColumn5
			// 
			this.dataGridViewTextBoxColumn5.DataPropertyName = "Address";
			resources.ApplyResources(this.dataGridViewTextBoxColumn5, "dataGridViewTextBoxColumn5");
			this.dataGridViewTextBoxColumn5.Name = "dataGridViewTextBoxColumn5";
			this.dataGridViewTextBoxColumn5.Resizable = System.Windows.Forms.DataGridViewTriState.True;
			this.dataGridViewTextBoxColumn5.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			// 
			// dataGridViewTextBoxColumn6
			// 
			this.dataGridViewTextBoxColumn6.DataPropertyName = "Message";
			resources.ApplyResources(this.dataGridViewTextBoxColumn6, "dataGridViewTextBoxColumn6");
			this.dataGridViewTextBoxColumn6.Name = "dataGridViewTextBoxColumn6";
			// 
			// GeoFenceForm
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.groupBox1);
			this.Controls.Add(this.tableLayoutPanelFooter);
			this.Controls.Add(this.tableLayoutPanelHeader);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
			this.LookAndFeel.SkinName = "Blue";
			this.LookAndFeel.UseDefaultLookAndFeel = false;
			this.Name = "GeoFenceForm";
			this.ShowInTaskbar = false;
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.GeoFenceForm_FormClosing);
			this.Load += new System.EventHandler(this.GeoFenceForm_Load);
			((System.ComponentModel.ISupportInitialize)(this.groupBox1)).EndInit();
			this.groupBox1.ResumeLayout(false);
			this.groupBox1.PerformLayout();
			this.tableLayoutPanelGeofence.ResumeLayout(false);
			this.tableLayoutPanelGeofence.PerformLayout();
			this.tableLayoutPanelShowSelectOnMap.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.borderWidthNumericUpDown)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit();
			this.tableLayoutPanelHeader.ResumeLayout(false);
			this.tableLayoutPanelHeader.PerformLayout();
			this.tableLayoutPanelFooter.ResumeLayout(false);
			this.ResumeLayout(false);
		}

		#endregion

		private System.Windows.Forms.ComboBox configurationStatusComboBox;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.ComboBox geoFenceComboBox;
		private DevExpress.XtraEditors.GroupControl groupBox1;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.NumericUpDown borderWidthNumericUpDown;
		private System.Windows.Forms.ComboBox shapeComboBox;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.TableLayoutPanel tableLayoutPanelGeofence;
		private System.Windows.Forms.ComboBox priorityComboBox;
		private System.Windows.Forms.Label label6;
		private System.Windows.Forms.Label label7;
		private System.Windows.Forms.ComboBox enterEventComboBox;
		private System.Windows.Forms.ComboBox exitEventComboBox;
		private System.Windows.Forms.Label label8;
		private System.Windows.Forms.Label label9;
		private System.Windows.Forms.Label label10;
		private System.Windows.Forms.Label label11;
		private System.Windows.Forms.TextBox rectangleWestTextBox;
		private System.Windows.Forms.TextBox rectangleNorthTextBox;
		private System.Windows.Forms.TextBox rectangleEastTextBox;
		private System.Windows.Forms.TextBox rectangleSouthTextBox;
		private System.Windows.Forms.Label label12;
		private System.Windows.Forms.Label label13;
		private System.Windows.Forms.Label circleRadiusLabel;
		private System.Windows.Forms.TextBox circleCenterLongitudeTextBox;
		private System.Windows.Forms.TextBox circleCenterLatitudeTextBox;
		private System.Windows.Forms.TextBox circleRadiusTextBox;
		private DevExpress.XtraEditors.SimpleButton cancelButton;
		private DevExpress.XtraEditors.SimpleButton saveButton;
		private DevExpress.XtraEditors.SimpleButton showAllOnMapButton;
		private System.Windows.Forms.CheckBox selectOnMapCheckBox;
		private System.Windows.Forms.Label label15;
		private System.Windows.Forms.ComboBox profileComboBox;
		private System.Windows.Forms.ErrorProvider errorProvider;
		private DevExpress.XtraEditors.SimpleButton showOnMapButton;
		private System.Windows.Forms.Label errorProviderFakeLabel;
		private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn1;
		private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn2;
		private System.Windows.Forms.TableLayoutPanel tableLayoutPanelHeader;
		private System.Windows.Forms.TableLayoutPanel tableLayoutPanelFooter;
		private System.Windows.Forms.TableLayoutPanel tableLayoutPanelShowSelectOnMap;
		private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn3;
		private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn4;
		private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn5;
		private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn6;
	}
}
