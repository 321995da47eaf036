namespace tavl.FM4Configuration.FM42_101
{
	partial class GeoFenceForm
	{
		private System.ComponentModel.IContainer components = null;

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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(GeoFenceForm));
			this.configurationStatusComboBox = new System.Windows.Forms.ComboBox();
			this.label1 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.geoFenceComboBox = new System.Windows.Forms.ComboBox();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.polygonTableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
			this.polygonLatitude7TextBox = new System.Windows.Forms.TextBox();
			this.polygonLongitude7TextBox = new System.Windows.Forms.TextBox();
			this.polygonLatitude6TextBox = new System.Windows.Forms.TextBox();
			this.polygonLongitude6TextBox = new System.Windows.Forms.TextBox();
			this.polygonLatitude5TextBox = new System.Windows.Forms.TextBox();
			this.polygonLongitude5TextBox = new System.Windows.Forms.TextBox();
			this.polygonLatitude4TextBox = new System.Windows.Forms.TextBox();
			this.polygonLongitude4TextBox = new System.Windows.Forms.TextBox();
			this.polygonLatitude3TextBox = new System.Windows.Forms.TextBox();
			this.polygonLongitude3TextBox = new System.Windows.Forms.TextBox();
			this.polygonLatitude2TextBox = new System.Windows.Forms.TextBox();
			this.polygonLongitude2TextBox = new System.Windows.Forms.TextBox();
			this.polygonLatitude1TextBox = new System.Windows.Forms.TextBox();
			this.polygonLongitude1TextBox = new System.Windows.Forms.TextBox();
			this.polygonLatitudeLabel = new System.Windows.Forms.Label();
			this.polygonLongitudeLabel = new System.Windows.Forms.Label();
			this.errorProviderFakeLabel = new System.Windows.Forms.Label();
			this.showOnMapButton = new DevExpress.XtraEditors.SimpleButton();
			this.SelectOnMapCheckBox = new System.Windows.Forms.CheckBox();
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
			this.rectangleWestTextBox = new System.Windows.Forms.TextBox();
			this.rectangleNorthTextBox = new System.Windows.Forms.TextBox();
			this.rectangleEastTextBox = new System.Windows.Forms.TextBox();
			this.label11 = new System.Windows.Forms.Label();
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
			this.label15 = new System.Windows.Forms.Label();
			this.profileComboBox = new System.Windows.Forms.ComboBox();
			this.errorProvider = new System.Windows.Forms.ErrorProvider();
			this.dataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.dataGridViewTextBoxColumn2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.groupBox1.SuspendLayout();
			this.polygonTableLayoutPanel.SuspendLayout();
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
			this.configurationStatusComboBox.SelectedIndexChanged += new System.EventHandler(this.ConfigurationStatusComboBox_SelectedIndexChanged);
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
			this.geoFenceComboBox.SelectedIndexChanged += new System.EventHandler(this.GeoFenceComboBox_SelectedIndexChanged);
			// 
			// groupBox1
			// 
			resources.ApplyResources(this.groupBox1, "groupBox1");
			this.groupBox1.Controls.Add(this.polygonTableLayoutPanel);
			this.groupBox1.Controls.Add(this.errorProviderFakeLabel);
			this.groupBox1.Controls.Add(this.showOnMapButton);
			this.groupBox1.Controls.Add(this.SelectOnMapCheckBox);
			this.groupBox1.Controls.Add(this.circleTableLayoutPanel);
			this.groupBox1.Controls.Add(this.rectangleTableLayoutPanel);
			this.groupBox1.Controls.Add(this.tableLayoutPanel1);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.TabStop = false;
			// 
			// polygonTableLayoutPanel
			// 
			resources.ApplyResources(this.polygonTableLayoutPanel, "polygonTableLayoutPanel");
			this.polygonTableLayoutPanel.Controls.Add(this.polygonLatitude7TextBox, 1, 7);
			this.polygonTableLayoutPanel.Controls.Add(this.polygonLongitude7TextBox, 0, 7);
			this.polygonTableLayoutPanel.Controls.Add(this.polygonLatitude6TextBox, 1, 6);
			this.polygonTableLayoutPanel.Controls.Add(this.polygonLongitude6TextBox, 0, 6);
			this.polygonTableLayoutPanel.Controls.Add(this.polygonLatitude5TextBox, 1, 5);
			this.polygonTableLayoutPanel.Controls.Add(this.polygonLongitude5TextBox, 0, 5);
			this.polygonTableLayoutPanel.Controls.Add(this.polygonLatitude4TextBox, 1, 4);
			this.polygonTableLayoutPanel.Controls.Add(this.polygonLongitude4TextBox, 0, 4);
			this.polygonTableLayoutPanel.Controls.Add(this.polygonLatitude3TextBox, 1, 3);
			this.polygonTableLayoutPanel.Controls.Add(this.polygonLongitude3TextBox, 0, 3);
			this.polygonTableLayoutPanel.Controls.Add(this.polygonLatitude2TextBox, 1, 2);
			this.polygonTableLayoutPanel.Controls.Add(this.polygonLongitude2TextBox, 0, 2);
			this.polygonTableLayoutPanel.Controls.Add(this.polygonLatitude1TextBox, 1, 1);
			this.polygonTableLayoutPanel.Controls.Add(this.polygonLongitude1TextBox, 0, 1);
			this.polygonTableLayoutPanel.Controls.Add(this.polygonLatitudeLabel, 1, 0);
			this.polygonTableLayoutPanel.Controls.Add(this.polygonLongitudeLabel, 0, 0);
			this.polygonTableLayoutPanel.Name = "polygonTableLayoutPanel";
			// 
			// polygonLatitude7TextBox
			// 
			resources.ApplyResources(this.polygonLatitude7TextBox, "polygonLatitude7TextBox");
			this.polygonLatitude7TextBox.Name = "polygonLatitude7TextBox";
			this.polygonLatitude7TextBox.Validating += new System.ComponentModel.CancelEventHandler(this.LatitudeTextBox_Validating);
			this.polygonLatitude7TextBox.Validated += new System.EventHandler(this.PolygonLatitudeTextBox_Validated);
			// 
			// polygonLongitude7TextBox
			// 
			resources.ApplyResources(this.polygonLongitude7TextBox, "polygonLongitude7TextBox");
			this.polygonLongitude7TextBox.Name = "polygonLongitude7TextBox";
			this.polygonLongitude7TextBox.Validating += new System.ComponentModel.CancelEventHandler(this.LongitudeTextBox_Validating);
			this.polygonLongitude7TextBox.Validated += new System.EventHandler(this.PolygonLongitudeTextBox_Validated);
			// 
			// polygonLatitude6TextBox
			// 
			resources.ApplyResources(this.polygonLatitude6TextBox, "polygonLatitude6TextBox");
			this.polygonLatitude6TextBox.Name = "polygonLatitude6TextBox";
			this.polygonLatitude6TextBox.Validating += new System.ComponentModel.CancelEventHandler(this.LatitudeTextBox_Validating);
			this.polygonLatitude6TextBox.Validated += new System.EventHandler(this.PolygonLatitudeTextBox_Validated);
			// 
			// polygonLongitude6TextBox
			// 
			resources.ApplyResources(this.polygonLongitude6TextBox, "polygonLongitude6TextBox");
			this.polygonLongitude6TextBox.Name = "polygonLongitude6TextBox";
			this.polygonLongitude6TextBox.Validating += new System.ComponentModel.CancelEventHandler(this.LongitudeTextBox_Validating);
			this.polygonLongitude6TextBox.Validated += new System.EventHandler(this.PolygonLongitudeTextBox_Validated);
			// 
			// polygonLatitude5TextBox
			// 
			resources.ApplyResources(this.polygonLatitude5TextBox, "polygonLatitude5TextBox");
			this.polygonLatitude5TextBox.Name = "polygonLatitude5TextBox";
			this.polygonLatitude5TextBox.Validating += new System.ComponentModel.CancelEventHandler(this.LatitudeTextBox_Validating);
			this.polygonLatitude5TextBox.Validated += new System.EventHandler(this.PolygonLatitudeTextBox_Validated);
			// 
			// polygonLongitude5TextBox
			// 
			resources.ApplyResources(this.polygonLongitude5TextBox, "polygonLongitude5TextBox");
			this.polygonLongitude5TextBox.Name = "polygonLongitude5TextBox";
			this.polygonLongitude5TextBox.Validating += new System.ComponentModel.CancelEventHandler(this.LongitudeTextBox_Validating);
			this.polygonLongitude5TextBox.Validated += new System.EventHandler(this.PolygonLongitudeTextBox_Validated);
			// 
			// polygonLatitude4TextBox
			// 
			resources.ApplyResources(this.polygonLatitude4TextBox, "polygonLatitude4TextBox");
			this.polygonLatitude4TextBox.Name = "polygonLatitude4TextBox";
			this.polygonLatitude4TextBox.Validating += new System.ComponentModel.CancelEventHandler(this.LatitudeTextBox_Validating);
			this.polygonLatitude4TextBox.Validated += new System.EventHandler(this.PolygonLatitudeTextBox_Validated);
			// 
			// polygonLongitude4TextBox
			// 
			resources.ApplyResources(this.polygonLongitude4TextBox, "polygonLongitude4TextBox");
			this.polygonLongitude4TextBox.Name = "polygonLongitude4TextBox";
			this.polygonLongitude4TextBox.Validating += new System.ComponentModel.CancelEventHandler(this.LongitudeTextBox_Validating);
			this.polygonLongitude4TextBox.Validated += new System.EventHandler(this.PolygonLongitudeTextBox_Validated);
			// 
			// polygonLatitude3TextBox
			// 
			resources.ApplyResources(this.polygonLatitude3TextBox, "polygonLatitude3TextBox");
			this.polygonLatitude3TextBox.Name = "polygonLatitude3TextBox";
			this.polygonLatitude3TextBox.Validating += new System.ComponentModel.CancelEventHandler(this.LatitudeTextBox_Validating);
			this.polygonLatitude3TextBox.Validated += new System.EventHandler(this.PolygonLatitudeTextBox_Validated);
			// 
			// polygonLongitude3TextBox
			// 
			resources.ApplyResources(this.polygonLongitude3TextBox, "polygonLongitude3TextBox");
			this.polygonLongitude3TextBox.Name = "polygonLongitude3TextBox";
			this.polygonLongitude3TextBox.Validating += new System.ComponentModel.CancelEventHandler(this.LongitudeTextBox_Validating);
			this.polygonLongitude3TextBox.Validated += new System.EventHandler(this.PolygonLongitudeTextBox_Validated);
			// 
			// polygonLatitude2TextBox
			// 
			resources.ApplyResources(this.polygonLatitude2TextBox, "polygonLatitude2TextBox");
			this.polygonLatitude2TextBox.Name = "polygonLatitude2TextBox";
			this.polygonLatitude2TextBox.Validating += new System.ComponentModel.CancelEventHandler(this.LatitudeTextBox_Validating);
			this.polygonLatitude2TextBox.Validated += new System.EventHandler(this.PolygonLatitudeTextBox_Validated);
			// 
			// polygonLongitude2TextBox
			// 
			resources.ApplyResources(this.polygonLongitude2TextBox, "polygonLongitude2TextBox");
			this.polygonLongitude2TextBox.Name = "polygonLongitude2TextBox";
			this.polygonLongitude2TextBox.Validating += new System.ComponentModel.CancelEventHandler(this.LongitudeTextBox_Validating);
			this.polygonLongitude2TextBox.Validated += new System.EventHandler(this.PolygonLongitudeTextBox_Validated);
			// 
			// polygonLatitude1TextBox
			// 
			resources.ApplyResources(this.polygonLatitude1TextBox, "polygonLatitude1TextBox");
			this.polygonLatitude1TextBox.Name = "polygonLatitude1TextBox";
			this.polygonLatitude1TextBox.Validating += new System.ComponentModel.CancelEventHandler(this.LatitudeTextBox_Validating);
			this.polygonLatitude1TextBox.Validated += new System.EventHandler(this.PolygonLatitudeTextBox_Validated);
			// 
			// polygonLongitude1TextBox
			// 
			resources.ApplyResources(this.polygonLongitude1TextBox, "polygonLongitude1TextBox");
			this.polygonLongitude1TextBox.Name = "polygonLongitude1TextBox";
			this.polygonLongitude1TextBox.Validating += new System.ComponentModel.CancelEventHandler(this.LongitudeTextBox_Validating);
			this.polygonLongitude1TextBox.Validated += new System.EventHandler(this.PolygonLongitudeTextBox_Validated);
			// 
			// polygonLatitudeLabel
			// 
			resources.ApplyResources(this.polygonLatitudeLabel, "polygonLatitudeLabel");
			this.polygonLatitudeLabel.Name = "polygonLatitudeLabel";
			// 
			// polygonLongitudeLabel
			// 
			resources.ApplyResources(this.polygonLongitudeLabel, "polygonLongitudeLabel");
			this.polygonLongitudeLabel.Name = "polygonLongitudeLabel";
			// 
			// errorProviderFakeLabel
			// 
			resources.ApplyResources(this.errorProviderFakeLabel, "errorProviderFakeLabel");
			this.errorProviderFakeLabel.Name = "errorProviderFakeLabel";
			// 
			// showOnMapButton
			// 
			resources.ApplyResources(this.showOnMapButton, "showOnMapButton");
			this.showOnMapButton.Name = "showOnMapButton";
			this.showOnMapButton.Click += new System.EventHandler(this.ShowOnMapButton_Click);
			// 
			// SelectOnMapCheckBox
			// 
			resources.ApplyResources(this.SelectOnMapCheckBox, "SelectOnMapCheckBox");
			this.SelectOnMapCheckBox.Name = "SelectOnMapCheckBox";
			this.SelectOnMapCheckBox.UseVisualStyleBackColor = true;
			this.SelectOnMapCheckBox.CheckedChanged += new System.EventHandler(this.SelectOnMapCheckBox_CheckedChanged);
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
			this.circleCenterLongitudeTextBox.Validating += new System.ComponentModel.CancelEventHandler(this.LongitudeTextBox_Validating);
			this.circleCenterLongitudeTextBox.Validated += new System.EventHandler(this.CircleCenterLongitudeTextBox_Validated);
			// 
			// circleCenterLatitudeTextBox
			// 
			resources.ApplyResources(this.circleCenterLatitudeTextBox, "circleCenterLatitudeTextBox");
			this.circleCenterLatitudeTextBox.Name = "circleCenterLatitudeTextBox";
			this.circleCenterLatitudeTextBox.Validating += new System.ComponentModel.CancelEventHandler(this.LatitudeTextBox_Validating);
			this.circleCenterLatitudeTextBox.Validated += new System.EventHandler(this.CircleCenterLatitudeTextBox_Validated);
			// 
			// circleRadiusTextBox
			// 
			resources.ApplyResources(this.circleRadiusTextBox, "circleRadiusTextBox");
			this.circleRadiusTextBox.Name = "circleRadiusTextBox";
			this.circleRadiusTextBox.Validating += new System.ComponentModel.CancelEventHandler(this.CircleRadiusTextBox_Validating);
			this.circleRadiusTextBox.Validated += new System.EventHandler(this.CircleRadiusTextBox_Validated);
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
			this.rectangleTableLayoutPanel.Controls.Add(this.rectangleWestTextBox, 1, 0);
			this.rectangleTableLayoutPanel.Controls.Add(this.rectangleNorthTextBox, 1, 1);
			this.rectangleTableLayoutPanel.Controls.Add(this.rectangleEastTextBox, 1, 2);
			this.rectangleTableLayoutPanel.Controls.Add(this.label11, 0, 3);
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
			// rectangleWestTextBox
			// 
			resources.ApplyResources(this.rectangleWestTextBox, "rectangleWestTextBox");
			this.rectangleWestTextBox.Name = "rectangleWestTextBox";
			this.rectangleWestTextBox.Validating += new System.ComponentModel.CancelEventHandler(this.LongitudeTextBox_Validating);
			this.rectangleWestTextBox.Validated += new System.EventHandler(this.RectangleWestTextBox_Validated);
			// 
			// rectangleNorthTextBox
			// 
			resources.ApplyResources(this.rectangleNorthTextBox, "rectangleNorthTextBox");
			this.rectangleNorthTextBox.Name = "rectangleNorthTextBox";
			this.rectangleNorthTextBox.Validating += new System.ComponentModel.CancelEventHandler(this.LatitudeTextBox_Validating);
			this.rectangleNorthTextBox.Validated += new System.EventHandler(this.RectangleNorthTextBox_Validated);
			// 
			// rectangleEastTextBox
			// 
			resources.ApplyResources(this.rectangleEastTextBox, "rectangleEastTextBox");
			this.rectangleEastTextBox.Name = "rectangleEastTextBox";
			this.rectangleEastTextBox.Validating += new System.ComponentModel.CancelEventHandler(this.LongitudeTextBox_Validating);
			this.rectangleEastTextBox.Validated += new System.EventHandler(this.RectangleEastTextBox_Validated);
			// 
			// label11
			// 
			resources.ApplyResources(this.label11, "label11");
			this.label11.Name = "label11";
			// 
			// rectangleSouthTextBox
			// 
			resources.ApplyResources(this.rectangleSouthTextBox, "rectangleSouthTextBox");
			this.rectangleSouthTextBox.Name = "rectangleSouthTextBox";
			this.rectangleSouthTextBox.Validating += new System.ComponentModel.CancelEventHandler(this.LatitudeTextBox_Validating);
			this.rectangleSouthTextBox.Validated += new System.EventHandler(this.RectangleSouthTextBox_Validated);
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
			resources.GetString("shapeComboBox.Items1"),
			resources.GetString("shapeComboBox.Items2")});
			this.shapeComboBox.Name = "shapeComboBox";
			this.shapeComboBox.SelectedIndexChanged += new System.EventHandler(this.ShapeComboBox_SelectedIndexChanged);
			// 
			// priorityComboBox
			// 
			resources.ApplyResources(this.priorityComboBox, "priorityComboBox");
			this.priorityComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.priorityComboBox.FormattingEnabled = true;
			this.priorityComboBox.Name = "priorityComboBox";
			this.priorityComboBox.Validated += new System.EventHandler(this.PriorityComboBox_Validated);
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
			this.enterEventComboBox.Validated += new System.EventHandler(this.EnterEventComboBox_Validated);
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
			this.exitEventComboBox.Validated += new System.EventHandler(this.ExitEventComboBox_Validated);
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
			this.borderWidthNumericUpDown.Validated += new System.EventHandler(this.BorderWidthNumericUpDown_Validated);
			// 
			// cancelButton
			// 
			resources.ApplyResources(this.cancelButton, "cancelButton");
			this.cancelButton.CausesValidation = false;
			this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.cancelButton.Name = "cancelButton";
			this.cancelButton.Click += new System.EventHandler(this.CancelButton_Click);
			// 
			// saveButton
			// 
			resources.ApplyResources(this.saveButton, "saveButton");
			this.saveButton.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.saveButton.Name = "saveButton";
			this.saveButton.Click += new System.EventHandler(this.SaveButton_Click);
			// 
			// showAllOnMapButton
			// 
			resources.ApplyResources(this.showAllOnMapButton, "showAllOnMapButton");
			this.showAllOnMapButton.Name = "showAllOnMapButton";
			this.showAllOnMapButton.Click += new System.EventHandler(this.ShowAllOnMapButton_Click);
			// 
			// label15
			// 
			resources.ApplyResources(this.label15, "label15");
			this.label15.Name = "label15";
			// 
			// profileComboBox
			// 
			this.profileComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.profileComboBox.FormattingEnabled = true;
			resources.ApplyResources(this.profileComboBox, "profileComboBox");
			this.profileComboBox.Name = "profileComboBox";
			this.profileComboBox.SelectedIndexChanged += new System.EventHandler(this.ProfileComboBox_SelectedIndexChanged);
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
			this.Controls.Add(this.profileComboBox);
			this.Controls.Add(this.label15);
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
			this.LookAndFeel.SkinName = "Blue";
			this.LookAndFeel.UseDefaultLookAndFeel = false;
			this.Name = "GeoFenceForm";
			this.ShowInTaskbar = false;
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.GeoFenceForm_FormClosing);
			this.Load += new System.EventHandler(this.GeoFenceForm_Load);
			this.groupBox1.ResumeLayout(false);
			this.groupBox1.PerformLayout();
			this.polygonTableLayoutPanel.ResumeLayout(false);
			this.polygonTableLayoutPanel.PerformLayout();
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

		private System.Windows.Forms.ComboBox configurationStatusComboBox;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.ComboBox geoFenceComboBox;
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.NumericUpDown borderWidthNumericUpDown;
		private System.Windows.Forms.ComboBox shapeComboBox;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
		private System.Windows.Forms.ComboBox priorityComboBox;
		private System.Windows.Forms.Label label6;
		private System.Windows.Forms.Label label7;
		private System.Windows.Forms.ComboBox enterEventComboBox;
		private System.Windows.Forms.ComboBox exitEventComboBox;
		private System.Windows.Forms.TableLayoutPanel rectangleTableLayoutPanel;
		private System.Windows.Forms.Label label8;
		private System.Windows.Forms.Label label9;
		private System.Windows.Forms.Label label10;
		private System.Windows.Forms.Label label11;
		private System.Windows.Forms.TextBox rectangleWestTextBox;
		private System.Windows.Forms.TextBox rectangleNorthTextBox;
		private System.Windows.Forms.TextBox rectangleEastTextBox;
		private System.Windows.Forms.TextBox rectangleSouthTextBox;
		private System.Windows.Forms.TableLayoutPanel circleTableLayoutPanel;
		private System.Windows.Forms.Label label12;
		private System.Windows.Forms.Label label13;
		private System.Windows.Forms.Label circleRadiusLabel;
		private System.Windows.Forms.TextBox circleCenterLongitudeTextBox;
		private System.Windows.Forms.TextBox circleCenterLatitudeTextBox;
		private System.Windows.Forms.TextBox circleRadiusTextBox;
		private DevExpress.XtraEditors.SimpleButton cancelButton;
		private DevExpress.XtraEditors.SimpleButton saveButton;
		private DevExpress.XtraEditors.SimpleButton showAllOnMapButton;
		private System.Windows.Forms.CheckBox SelectOnMapCheckBox;
		private System.Windows.Forms.Label label15;
		private System.Windows.Forms.ComboBox profileComboBox;
		private System.Windows.Forms.ErrorProvider errorProvider;
		private DevExpress.XtraEditors.SimpleButton showOnMapButton;
		private System.Windows.Forms.Label errorProviderFakeLabel;
		private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn1;
		private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn2;
		private System.Windows.Forms.TableLayoutPanel polygonTableLayoutPanel;
		private System.Windows.Forms.TextBox polygonLatitude7TextBox;
		private System.Windows.Forms.TextBox polygonLongitude7TextBox;
		private System.Windows.Forms.TextBox polygonLatitude6TextBox;
		private System.Windows.Forms.TextBox polygonLongitude6TextBox;
		private System.Windows.Forms.TextBox polygonLatitude5TextBox;
		private System.Windows.Forms.TextBox polygonLongitude5TextBox;
		private System.Windows.Forms.TextBox polygonLatitude4TextBox;
		private System.Windows.Forms.TextBox polygonLongitude4TextBox;
		private System.Windows.Forms.TextBox polygonLongitude3TextBox;
		private System.Windows.Forms.TextBox polygonLatitude2TextBox;
		private System.Windows.Forms.TextBox polygonLongitude2TextBox;
		private System.Windows.Forms.TextBox polygonLatitude1TextBox;
		private System.Windows.Forms.TextBox polygonLongitude1TextBox;
		private System.Windows.Forms.Label polygonLatitudeLabel;
		private System.Windows.Forms.Label polygonLongitudeLabel;
		private System.Windows.Forms.TextBox polygonLatitude3TextBox;
	}
}
