namespace tavl.FM4Configuration.FM2
{
	partial class GeoFenceForm
	{
		System.ComponentModel.IContainer components;
		System.Windows.Forms.ComboBox configurationStatusComboBox;
		System.Windows.Forms.Label label1;
		System.Windows.Forms.Label label2;
		System.Windows.Forms.ComboBox geoFenceComboBox;
		System.Windows.Forms.GroupBox groupBox1;
		System.Windows.Forms.Label label3;
		System.Windows.Forms.NumericUpDown borderWidthNumericUpDown;
		System.Windows.Forms.ComboBox shapeComboBox;
		System.Windows.Forms.Label label4;
		System.Windows.Forms.Label label5;
		System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
		System.Windows.Forms.ComboBox priorityComboBox;
		System.Windows.Forms.Label label6;
		System.Windows.Forms.Label label7;
		System.Windows.Forms.ComboBox enterEventComboBox;
		System.Windows.Forms.ComboBox exitEventComboBox;
		System.Windows.Forms.TableLayoutPanel rectangleTableLayoutPanel;
		System.Windows.Forms.Label label8;
		System.Windows.Forms.Label label9;
		System.Windows.Forms.Label label10;
		System.Windows.Forms.Label label11;
		System.Windows.Forms.TextBox rectangleWestTextBox;
		System.Windows.Forms.TextBox rectangleNorthTextBox;
		System.Windows.Forms.TextBox rectangleEastTextBox;
		System.Windows.Forms.TextBox rectangleSouthTextBox;
		System.Windows.Forms.TableLayoutPanel circleTableLayoutPanel;
		System.Windows.Forms.Label label12;
		System.Windows.Forms.Label label13;
		System.Windows.Forms.Label circleRadiusLabel;
		System.Windows.Forms.TextBox circleCenterLongitudeTextBox;
		System.Windows.Forms.TextBox circleCenterLatitudeTextBox;
		System.Windows.Forms.TextBox circleRadiusTextBox;
		DevExpress.XtraEditors.SimpleButton cancelButton;
		DevExpress.XtraEditors.SimpleButton saveButton;
		DevExpress.XtraEditors.SimpleButton showAllOnMapButton;
		System.Windows.Forms.CheckBox selectOnMapCheckBox;
		System.Windows.Forms.ErrorProvider errorProvider;
		DevExpress.XtraEditors.SimpleButton showOnMapButton;
		System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn1;
		System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn2;

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(GeoFenceForm));
			this.configurationStatusComboBox = new System.Windows.Forms.ComboBox();
			this.label1 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.geoFenceComboBox = new System.Windows.Forms.ComboBox();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.showOnMapButton = new DevExpress.XtraEditors.SimpleButton();
			this.selectOnMapCheckBox = new System.Windows.Forms.CheckBox();
			this.circleTableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
			this.label12 = new System.Windows.Forms.Label();
			this.circleRadiusLabel = new System.Windows.Forms.Label();
			this.circleCenterLongitudeTextBox = new System.Windows.Forms.TextBox();
			this.circleCenterLatitudeTextBox = new System.Windows.Forms.TextBox();
			this.circleRadiusTextBox = new System.Windows.Forms.TextBox();
			this.label13 = new System.Windows.Forms.Label();
			this.rectangleTableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
			this.label8 = new System.Windows.Forms.Label();
			this.label9 = new System.Windows.Forms.Label();
			this.label10 = new System.Windows.Forms.Label();
			this.label11 = new System.Windows.Forms.Label();
			this.rectangleWestTextBox = new System.Windows.Forms.TextBox();
			this.rectangleNorthTextBox = new System.Windows.Forms.TextBox();
			this.rectangleEastTextBox = new System.Windows.Forms.TextBox();
			this.rectangleSouthTextBox = new System.Windows.Forms.TextBox();
			this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
			this.label4 = new System.Windows.Forms.Label();
			this.label5 = new System.Windows.Forms.Label();
			this.shapeComboBox = new System.Windows.Forms.ComboBox();
			this.priorityComboBox = new System.Windows.Forms.ComboBox();
			this.label6 = new System.Windows.Forms.Label();
			this.label7 = new System.Windows.Forms.Label();
			this.enterEventComboBox = new System.Windows.Forms.ComboBox();
			this.exitEventComboBox = new System.Windows.Forms.ComboBox();
			this.label3 = new System.Windows.Forms.Label();
			this.borderWidthNumericUpDown = new System.Windows.Forms.NumericUpDown();
			this.cancelButton = new DevExpress.XtraEditors.SimpleButton();
			this.saveButton = new DevExpress.XtraEditors.SimpleButton();
			this.showAllOnMapButton = new DevExpress.XtraEditors.SimpleButton();
			this.errorProvider = new System.Windows.Forms.ErrorProvider(this.components);
			this.dataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.dataGridViewTextBoxColumn2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.groupBox1.SuspendLayout();
			this.circleTableLayoutPanel.SuspendLayout();
			this.rectangleTableLayoutPanel.SuspendLayout();
			this.tableLayoutPanel1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.borderWidthNumericUpDown)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.errorProvider)).BeginInit();
			this.SuspendLayout();
			// 
			// configurationStatusComboBox
			// 
			this.configurationStatusComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.configurationStatusComboBox.FormattingEnabled = true;
			resources.ApplyResources(this.configurationStatusComboBox, "configurationStatusComboBox");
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
			this.geoFenceComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.geoFenceComboBox.FormattingEnabled = true;
			resources.ApplyResources(this.geoFenceComboBox, "geoFenceComboBox");
			this.geoFenceComboBox.Name = "geoFenceComboBox";
			this.geoFenceComboBox.SelectedIndexChanged += new System.EventHandler(this.geoFenceComboBox_SelectedIndexChanged);
			// 
			// groupBox1
			// 
			resources.ApplyResources(this.groupBox1, "groupBox1");
			this.groupBox1.Controls.Add(this.showOnMapButton);
			this.groupBox1.Controls.Add(this.selectOnMapCheckBox);
			this.groupBox1.Controls.Add(this.circleTableLayoutPanel);
			this.groupBox1.Controls.Add(this.rectangleTableLayoutPanel);
			this.groupBox1.Controls.Add(this.tableLayoutPanel1);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.TabStop = false;
			// 
			// showOnMapButton
			// 
			resources.ApplyResources(this.showOnMapButton, "showOnMapButton");
			this.showOnMapButton.Name = "showOnMapButton";
			this.showOnMapButton.Click += new System.EventHandler(this.showOnMapButton_Click);
			// 
			// selectOnMapCheckBox
			// 
			resources.ApplyResources(this.selectOnMapCheckBox, "selectOnMapCheckBox");
			this.selectOnMapCheckBox.Name = "selectOnMapCheckBox";
			this.selectOnMapCheckBox.UseVisualStyleBackColor = true;
			this.selectOnMapCheckBox.CheckedChanged += new System.EventHandler(this.selectOnMapCheckBox_CheckedChanged);
			// 
			// circleTableLayoutPanel
			// 
			resources.ApplyResources(this.circleTableLayoutPanel, "circleTableLayoutPanel");
			this.circleTableLayoutPanel.Controls.Add(this.label12, 0, 1);
			this.circleTableLayoutPanel.Controls.Add(this.circleRadiusLabel, 0, 2);
			this.circleTableLayoutPanel.Controls.Add(this.circleCenterLongitudeTextBox, 1, 0);
			this.circleTableLayoutPanel.Controls.Add(this.circleCenterLatitudeTextBox, 1, 1);
			this.circleTableLayoutPanel.Controls.Add(this.circleRadiusTextBox, 1, 2);
			this.circleTableLayoutPanel.Controls.Add(this.label13, 0, 0);
			this.circleTableLayoutPanel.Name = "circleTableLayoutPanel";
			// 
			// label12
			// 
			resources.ApplyResources(this.label12, "label12");
			this.label12.Name = "label12";
			// 
			// circleRadiusLabel
			// 
			resources.ApplyResources(this.circleRadiusLabel, "circleRadiusLabel");
			this.circleRadiusLabel.Name = "circleRadiusLabel";
			// 
			// circleCenterLongitudeTextBox
			// 
			resources.ApplyResources(this.circleCenterLongitudeTextBox, "circleCenterLongitudeTextBox");
			this.circleCenterLongitudeTextBox.Name = "circleCenterLongitudeTextBox";
			this.circleCenterLongitudeTextBox.Validating += new System.ComponentModel.CancelEventHandler(this.longitudeTextBox_Validating);
			this.circleCenterLongitudeTextBox.Validated += new System.EventHandler(this.circleCenterLongitudeTextBox_Validated);
			// 
			// circleCenterLatitudeTextBox
			// 
			resources.ApplyResources(this.circleCenterLatitudeTextBox, "circleCenterLatitudeTextBox");
			this.circleCenterLatitudeTextBox.Name = "circleCenterLatitudeTextBox";
			this.circleCenterLatitudeTextBox.Validating += new System.ComponentModel.CancelEventHandler(this.latitudeTextBox_Validating);
			this.circleCenterLatitudeTextBox.Validated += new System.EventHandler(this.circleCenterLatitudeTextBox_Validated);
			// 
			// circleRadiusTextBox
			// 
			resources.ApplyResources(this.circleRadiusTextBox, "circleRadiusTextBox");
			this.circleRadiusTextBox.Name = "circleRadiusTextBox";
			this.circleRadiusTextBox.Validating += new System.ComponentModel.CancelEventHandler(this.circleRadiusTextBox_Validating);
			this.circleRadiusTextBox.Validated += new System.EventHandler(this.circleRadiusTextBox_Validated);
			// 
			// label13
			// 
			resources.ApplyResources(this.label13, "label13");
			this.label13.Name = "label13";
			// 
			// rectangleTableLayoutPanel
			// 
			resources.ApplyResources(this.rectangleTableLayoutPanel, "rectangleTableLayoutPanel");
			this.rectangleTableLayoutPanel.Controls.Add(this.label8, 0, 0);
			this.rectangleTableLayoutPanel.Controls.Add(this.label9, 0, 1);
			this.rectangleTableLayoutPanel.Controls.Add(this.label10, 0, 2);
			this.rectangleTableLayoutPanel.Controls.Add(this.label11, 0, 3);
			this.rectangleTableLayoutPanel.Controls.Add(this.rectangleWestTextBox, 1, 0);
			this.rectangleTableLayoutPanel.Controls.Add(this.rectangleNorthTextBox, 1, 1);
			this.rectangleTableLayoutPanel.Controls.Add(this.rectangleEastTextBox, 1, 2);
			this.rectangleTableLayoutPanel.Controls.Add(this.rectangleSouthTextBox, 1, 3);
			this.rectangleTableLayoutPanel.Name = "rectangleTableLayoutPanel";
			// 
			// label8
			// 
			resources.ApplyResources(this.label8, "label8");
			this.label8.Name = "label8";
			// 
			// label9
			// 
			resources.ApplyResources(this.label9, "label9");
			this.label9.Name = "label9";
			// 
			// label10
			// 
			resources.ApplyResources(this.label10, "label10");
			this.label10.Name = "label10";
			// 
			// label11
			// 
			resources.ApplyResources(this.label11, "label11");
			this.label11.Name = "label11";
			// 
			// rectangleWestTextBox
			// 
			resources.ApplyResources(this.rectangleWestTextBox, "rectangleWestTextBox");
			this.rectangleWestTextBox.Name = "rectangleWestTextBox";
			this.rectangleWestTextBox.Validating += new System.ComponentModel.CancelEventHandler(this.longitudeTextBox_Validating);
			this.rectangleWestTextBox.Validated += new System.EventHandler(this.rectangleWestTextBox_Validated);
			// 
			// rectangleNorthTextBox
			// 
			resources.ApplyResources(this.rectangleNorthTextBox, "rectangleNorthTextBox");
			this.rectangleNorthTextBox.Name = "rectangleNorthTextBox";
			this.rectangleNorthTextBox.Validating += new System.ComponentModel.CancelEventHandler(this.latitudeTextBox_Validating);
			this.rectangleNorthTextBox.Validated += new System.EventHandler(this.rectangleNorthTextBox_Validated);
			// 
			// rectangleEastTextBox
			// 
			resources.ApplyResources(this.rectangleEastTextBox, "rectangleEastTextBox");
			this.rectangleEastTextBox.Name = "rectangleEastTextBox";
			this.rectangleEastTextBox.Validating += new System.ComponentModel.CancelEventHandler(this.longitudeTextBox_Validating);
			this.rectangleEastTextBox.Validated += new System.EventHandler(this.rectangleEastTextBox_Validated);
			// 
			// rectangleSouthTextBox
			// 
			resources.ApplyResources(this.rectangleSouthTextBox, "rectangleSouthTextBox");
			this.rectangleSouthTextBox.Name = "rectangleSouthTextBox";
			this.rectangleSouthTextBox.Validating += new System.ComponentModel.CancelEventHandler(this.latitudeTextBox_Validating);
			this.rectangleSouthTextBox.Validated += new System.EventHandler(this.rectangleSouthTextBox_Validated);
			// 
			// tableLayoutPanel1
			// 
			resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
			this.tableLayoutPanel1.Controls.Add(this.label4, 0, 0);
			this.tableLayoutPanel1.Controls.Add(this.label5, 0, 1);
			this.tableLayoutPanel1.Controls.Add(this.shapeComboBox, 1, 0);
			this.tableLayoutPanel1.Controls.Add(this.priorityComboBox, 1, 1);
			this.tableLayoutPanel1.Controls.Add(this.label6, 0, 2);
			this.tableLayoutPanel1.Controls.Add(this.label7, 0, 3);
			this.tableLayoutPanel1.Controls.Add(this.enterEventComboBox, 1, 2);
			this.tableLayoutPanel1.Controls.Add(this.exitEventComboBox, 1, 3);
			this.tableLayoutPanel1.Name = "tableLayoutPanel1";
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
			// errorProvider
			// 
			this.errorProvider.ContainerControl = this;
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
			// GeoFenceForm
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.saveButton);
			this.Controls.Add(this.showAllOnMapButton);
			this.Controls.Add(this.cancelButton);
			this.Controls.Add(this.borderWidthNumericUpDown);
			this.Controls.Add(this.label3);
			this.Controls.Add(this.groupBox1);
			this.Controls.Add(this.geoFenceComboBox);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.configurationStatusComboBox);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
			this.LookAndFeel.SkinName = "Black";
			this.LookAndFeel.UseDefaultLookAndFeel = false;
			this.Name = "GeoFenceForm";
			this.ShowInTaskbar = false;
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.GeoFenceForm_FormClosing);
			this.Load += new System.EventHandler(this.GeoFenceForm_Load);
			this.groupBox1.ResumeLayout(false);
			this.circleTableLayoutPanel.ResumeLayout(false);
			this.circleTableLayoutPanel.PerformLayout();
			this.rectangleTableLayoutPanel.ResumeLayout(false);
			this.rectangleTableLayoutPanel.PerformLayout();
			this.tableLayoutPanel1.ResumeLayout(false);
			this.tableLayoutPanel1.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.borderWidthNumericUpDown)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
