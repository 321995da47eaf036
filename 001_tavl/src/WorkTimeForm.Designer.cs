namespace tavl
{
    partial class WorkTimeForm
    {
        private System.ComponentModel.IContainer components;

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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(WorkTimeForm));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            this.workGroupBox = new System.Windows.Forms.GroupBox();
            this.label1 = new System.Windows.Forms.Label();
            this.weekDaysCheckedListBox = new System.Windows.Forms.CheckedListBox();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.startHourNumericUpDown = new System.Windows.Forms.NumericUpDown();
            this.label2 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.startMinNumericUpDown = new System.Windows.Forms.NumericUpDown();
            this.label3 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.endHourNumericUpDown = new System.Windows.Forms.NumericUpDown();
            this.label6 = new System.Windows.Forms.Label();
            this.endMinNumericUpDown = new System.Windows.Forms.NumericUpDown();
            this.label7 = new System.Windows.Forms.Label();
            this.tabControl1 = new DevExpress.XtraTab.XtraTabControl();
            this.tabPage1 = new DevExpress.XtraTab.XtraTabPage();
            this.holidaysDataGridView = new System.Windows.Forms.DataGridView();
            this.holidaysBindingNavigator = new System.Windows.Forms.BindingNavigator(this.components);
            this.bindingNavigatorAddNewItem = new System.Windows.Forms.ToolStripButton();
            this.bindingNavigatorDeleteItem = new System.Windows.Forms.ToolStripButton();
            this.tabPage2 = new DevExpress.XtraTab.XtraTabPage();
            this.exceptiveDaysDataGridView = new System.Windows.Forms.DataGridView();
            this.exceptiveDaysBindingNavigator = new System.Windows.Forms.BindingNavigator(this.components);
            this.bindingNavigatorAddNewItem1 = new System.Windows.Forms.ToolStripButton();
            this.bindingNavigatorDeleteItem1 = new System.Windows.Forms.ToolStripButton();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.closeButton = new DevExpress.XtraEditors.SimpleButton();
            this.saveButton = new DevExpress.XtraEditors.SimpleButton();
            this.dataGridViewNumericUpDownColumn1 = new Jalterex.Windows.Forms.DataGridViewNumericUpDownColumn();
            this.dataGridViewCalendarColumn1 = new Jalterex.Windows.Forms.DataGridViewCalendarColumn();
            this.dataGridViewNumericUpDownColumn2 = new Jalterex.Windows.Forms.DataGridViewNumericUpDownColumn();
            this.dataGridViewNumericUpDownColumn3 = new Jalterex.Windows.Forms.DataGridViewNumericUpDownColumn();
            this.dataGridViewNumericUpDownColumn4 = new Jalterex.Windows.Forms.DataGridViewNumericUpDownColumn();
            this.dataGridViewNumericUpDownColumn5 = new Jalterex.Windows.Forms.DataGridViewNumericUpDownColumn();
            this.dataGridViewNumericUpDownColumn6 = new Jalterex.Windows.Forms.DataGridViewNumericUpDownColumn();
            this.dataGridViewCalendarColumn2 = new Jalterex.Windows.Forms.DataGridViewCalendarColumn();
            this.dataGridViewNumericUpDownColumn7 = new Jalterex.Windows.Forms.DataGridViewNumericUpDownColumn();
            this.dataGridViewNumericUpDownColumn8 = new Jalterex.Windows.Forms.DataGridViewNumericUpDownColumn();
            this.dataGridViewNumericUpDownColumn9 = new Jalterex.Windows.Forms.DataGridViewNumericUpDownColumn();
            this.dataGridViewNumericUpDownColumn10 = new Jalterex.Windows.Forms.DataGridViewNumericUpDownColumn();
            this.dataGridViewNumericUpDownColumn11 = new Jalterex.Windows.Forms.DataGridViewNumericUpDownColumn();
            this.dataGridViewCalendarColumn3 = new Jalterex.Windows.Forms.DataGridViewCalendarColumn();
            this.dataGridViewNumericUpDownColumn12 = new Jalterex.Windows.Forms.DataGridViewNumericUpDownColumn();
            this.dataGridViewNumericUpDownColumn13 = new Jalterex.Windows.Forms.DataGridViewNumericUpDownColumn();
            this.dataGridViewNumericUpDownColumn14 = new Jalterex.Windows.Forms.DataGridViewNumericUpDownColumn();
            this.dataGridViewNumericUpDownColumn15 = new Jalterex.Windows.Forms.DataGridViewNumericUpDownColumn();
            this.dataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.timeZoneGroupBox = new System.Windows.Forms.GroupBox();
            this.timeZoneComboBox = new System.Windows.Forms.ComboBox();
            this.label8 = new System.Windows.Forms.Label();
            this.workGroupBox.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.startHourNumericUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.startMinNumericUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.endHourNumericUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.endMinNumericUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tabControl1)).BeginInit();
            this.tabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.holidaysDataGridView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.holidaysBindingNavigator)).BeginInit();
            this.holidaysBindingNavigator.SuspendLayout();
            this.tabPage2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.exceptiveDaysDataGridView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.exceptiveDaysBindingNavigator)).BeginInit();
            this.exceptiveDaysBindingNavigator.SuspendLayout();
            this.timeZoneGroupBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // workGroupBox
            // 
            resources.ApplyResources(this.workGroupBox, "workGroupBox");
            this.workGroupBox.Controls.Add(this.label1);
            this.workGroupBox.Controls.Add(this.weekDaysCheckedListBox);
            this.workGroupBox.Controls.Add(this.tableLayoutPanel1);
            this.workGroupBox.Name = "workGroupBox";
            this.workGroupBox.TabStop = false;
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // weekDaysCheckedListBox
            // 
            resources.ApplyResources(this.weekDaysCheckedListBox, "weekDaysCheckedListBox");
            this.weekDaysCheckedListBox.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(221)))), ((int)(((byte)(236)))), ((int)(((byte)(254)))));
            this.weekDaysCheckedListBox.CheckOnClick = true;
            this.weekDaysCheckedListBox.FormattingEnabled = true;
            this.weekDaysCheckedListBox.MultiColumn = true;
            this.weekDaysCheckedListBox.Name = "weekDaysCheckedListBox";
            this.weekDaysCheckedListBox.ItemCheck += new System.Windows.Forms.ItemCheckEventHandler(this.weekDaysCheckedListBox_ItemCheck);
            // 
            // tableLayoutPanel1
            // 
            resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
            this.tableLayoutPanel1.Controls.Add(this.startHourNumericUpDown, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.label2, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.label4, 2, 0);
            this.tableLayoutPanel1.Controls.Add(this.startMinNumericUpDown, 3, 0);
            this.tableLayoutPanel1.Controls.Add(this.label3, 5, 0);
            this.tableLayoutPanel1.Controls.Add(this.label5, 4, 0);
            this.tableLayoutPanel1.Controls.Add(this.endHourNumericUpDown, 6, 0);
            this.tableLayoutPanel1.Controls.Add(this.label6, 7, 0);
            this.tableLayoutPanel1.Controls.Add(this.endMinNumericUpDown, 8, 0);
            this.tableLayoutPanel1.Controls.Add(this.label7, 9, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            // 
            // startHourNumericUpDown
            // 
            resources.ApplyResources(this.startHourNumericUpDown, "startHourNumericUpDown");
            this.startHourNumericUpDown.Maximum = new decimal(new int[] {
            23,
            0,
            0,
            0});
            this.startHourNumericUpDown.Name = "startHourNumericUpDown";
            this.startHourNumericUpDown.ValueChanged += new System.EventHandler(this.startHourNumericUpDown_ValueChanged);
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.Name = "label4";
            // 
            // startMinNumericUpDown
            // 
            resources.ApplyResources(this.startMinNumericUpDown, "startMinNumericUpDown");
            this.startMinNumericUpDown.Maximum = new decimal(new int[] {
            59,
            0,
            0,
            0});
            this.startMinNumericUpDown.Name = "startMinNumericUpDown";
            this.startMinNumericUpDown.ValueChanged += new System.EventHandler(this.startMinNumericUpDown_ValueChanged);
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // label5
            // 
            resources.ApplyResources(this.label5, "label5");
            this.label5.Name = "label5";
            // 
            // endHourNumericUpDown
            // 
            resources.ApplyResources(this.endHourNumericUpDown, "endHourNumericUpDown");
            this.endHourNumericUpDown.Maximum = new decimal(new int[] {
            23,
            0,
            0,
            0});
            this.endHourNumericUpDown.Name = "endHourNumericUpDown";
            this.endHourNumericUpDown.ValueChanged += new System.EventHandler(this.endHourNumericUpDown_ValueChanged);
            // 
            // label6
            // 
            resources.ApplyResources(this.label6, "label6");
            this.label6.Name = "label6";
            // 
            // endMinNumericUpDown
            // 
            resources.ApplyResources(this.endMinNumericUpDown, "endMinNumericUpDown");
            this.endMinNumericUpDown.Maximum = new decimal(new int[] {
            59,
            0,
            0,
            0});
            this.endMinNumericUpDown.Name = "endMinNumericUpDown";
            this.endMinNumericUpDown.ValueChanged += new System.EventHandler(this.endMinNumericUpDown_ValueChanged);
            // 
            // label7
            // 
            resources.ApplyResources(this.label7, "label7");
            this.label7.Name = "label7";
            // 
            // tabControl1
            // 
            resources.ApplyResources(this.tabControl1, "tabControl1");
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedTabPage = this.tabPage1;
            this.tabControl1.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.tabPage1,
            this.tabPage2});
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.holidaysDataGridView);
            this.tabPage1.Controls.Add(this.holidaysBindingNavigator);
            this.tabPage1.Name = "tabPage1";
            resources.ApplyResources(this.tabPage1, "tabPage1");
            // 
            // holidaysDataGridView
            // 
            this.holidaysDataGridView.AllowUserToAddRows = false;
            this.holidaysDataGridView.AllowUserToResizeRows = false;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.White;
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            this.holidaysDataGridView.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.holidaysDataGridView.BackgroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(221)))), ((int)(((byte)(236)))), ((int)(((byte)(254)))));
            this.holidaysDataGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(231)))), ((int)(((byte)(242)))), ((int)(((byte)(254)))));
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Tahoma", 8.25F);
            dataGridViewCellStyle2.ForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.holidaysDataGridView.DefaultCellStyle = dataGridViewCellStyle2;
            resources.ApplyResources(this.holidaysDataGridView, "holidaysDataGridView");
            this.holidaysDataGridView.Name = "holidaysDataGridView";
            this.holidaysDataGridView.RowHeadersVisible = false;
            dataGridViewCellStyle3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(231)))), ((int)(((byte)(242)))), ((int)(((byte)(254)))));
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            this.holidaysDataGridView.RowsDefaultCellStyle = dataGridViewCellStyle3;
            this.holidaysDataGridView.RowTemplate.Height = 24;
            // 
            // holidaysBindingNavigator
            // 
            this.holidaysBindingNavigator.AddNewItem = this.bindingNavigatorAddNewItem;
            this.holidaysBindingNavigator.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(221)))), ((int)(((byte)(236)))), ((int)(((byte)(254)))));
            this.holidaysBindingNavigator.CountItem = null;
            this.holidaysBindingNavigator.DeleteItem = this.bindingNavigatorDeleteItem;
            this.holidaysBindingNavigator.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.holidaysBindingNavigator.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.bindingNavigatorAddNewItem,
            this.bindingNavigatorDeleteItem});
            resources.ApplyResources(this.holidaysBindingNavigator, "holidaysBindingNavigator");
            this.holidaysBindingNavigator.MoveFirstItem = null;
            this.holidaysBindingNavigator.MoveLastItem = null;
            this.holidaysBindingNavigator.MoveNextItem = null;
            this.holidaysBindingNavigator.MovePreviousItem = null;
            this.holidaysBindingNavigator.Name = "holidaysBindingNavigator";
            this.holidaysBindingNavigator.PositionItem = null;
            // 
            // bindingNavigatorAddNewItem
            // 
            this.bindingNavigatorAddNewItem.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.bindingNavigatorAddNewItem, "bindingNavigatorAddNewItem");
            this.bindingNavigatorAddNewItem.Name = "bindingNavigatorAddNewItem";
            this.bindingNavigatorAddNewItem.Click += new System.EventHandler(this.bindingNavigatorAddNewItem_Click);
            // 
            // bindingNavigatorDeleteItem
            // 
            this.bindingNavigatorDeleteItem.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.bindingNavigatorDeleteItem, "bindingNavigatorDeleteItem");
            this.bindingNavigatorDeleteItem.Name = "bindingNavigatorDeleteItem";
            this.bindingNavigatorDeleteItem.Click += new System.EventHandler(this.bindingNavigatorDeleteItem_Click);
            // 
            // tabPage2
            // 
            this.tabPage2.Controls.Add(this.exceptiveDaysDataGridView);
            this.tabPage2.Controls.Add(this.exceptiveDaysBindingNavigator);
            this.tabPage2.Name = "tabPage2";
            resources.ApplyResources(this.tabPage2, "tabPage2");
            // 
            // exceptiveDaysDataGridView
            // 
            this.exceptiveDaysDataGridView.AllowUserToAddRows = false;
            dataGridViewCellStyle4.BackColor = System.Drawing.Color.White;
            dataGridViewCellStyle4.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle4.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle4.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            this.exceptiveDaysDataGridView.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle4;
            this.exceptiveDaysDataGridView.BackgroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(221)))), ((int)(((byte)(236)))), ((int)(((byte)(254)))));
            this.exceptiveDaysDataGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle5.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(231)))), ((int)(((byte)(242)))), ((int)(((byte)(254)))));
            dataGridViewCellStyle5.Font = new System.Drawing.Font("Tahoma", 8.25F);
            dataGridViewCellStyle5.ForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle5.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle5.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle5.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.exceptiveDaysDataGridView.DefaultCellStyle = dataGridViewCellStyle5;
            resources.ApplyResources(this.exceptiveDaysDataGridView, "exceptiveDaysDataGridView");
            this.exceptiveDaysDataGridView.Name = "exceptiveDaysDataGridView";
            dataGridViewCellStyle6.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(231)))), ((int)(((byte)(242)))), ((int)(((byte)(254)))));
            dataGridViewCellStyle6.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle6.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle6.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            this.exceptiveDaysDataGridView.RowsDefaultCellStyle = dataGridViewCellStyle6;
            // 
            // exceptiveDaysBindingNavigator
            // 
            this.exceptiveDaysBindingNavigator.AddNewItem = this.bindingNavigatorAddNewItem1;
            this.exceptiveDaysBindingNavigator.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(221)))), ((int)(((byte)(236)))), ((int)(((byte)(254)))));
            this.exceptiveDaysBindingNavigator.CountItem = null;
            this.exceptiveDaysBindingNavigator.DeleteItem = this.bindingNavigatorDeleteItem1;
            this.exceptiveDaysBindingNavigator.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.exceptiveDaysBindingNavigator.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.bindingNavigatorAddNewItem1,
            this.bindingNavigatorDeleteItem1});
            resources.ApplyResources(this.exceptiveDaysBindingNavigator, "exceptiveDaysBindingNavigator");
            this.exceptiveDaysBindingNavigator.MoveFirstItem = null;
            this.exceptiveDaysBindingNavigator.MoveLastItem = null;
            this.exceptiveDaysBindingNavigator.MoveNextItem = null;
            this.exceptiveDaysBindingNavigator.MovePreviousItem = null;
            this.exceptiveDaysBindingNavigator.Name = "exceptiveDaysBindingNavigator";
            this.exceptiveDaysBindingNavigator.PositionItem = null;
            // 
            // bindingNavigatorAddNewItem1
            // 
            this.bindingNavigatorAddNewItem1.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.bindingNavigatorAddNewItem1, "bindingNavigatorAddNewItem1");
            this.bindingNavigatorAddNewItem1.Name = "bindingNavigatorAddNewItem1";
            this.bindingNavigatorAddNewItem1.Click += new System.EventHandler(this.bindingNavigatorAddNewItem_Click);
            // 
            // bindingNavigatorDeleteItem1
            // 
            this.bindingNavigatorDeleteItem1.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.bindingNavigatorDeleteItem1, "bindingNavigatorDeleteItem1");
            this.bindingNavigatorDeleteItem1.Name = "bindingNavigatorDeleteItem1";
            this.bindingNavigatorDeleteItem1.Click += new System.EventHandler(this.bindingNavigatorDeleteItem_Click);
            // 
            // statusStrip1
            // 
            this.statusStrip1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(221)))), ((int)(((byte)(236)))), ((int)(((byte)(254)))));
            resources.ApplyResources(this.statusStrip1, "statusStrip1");
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.RenderMode = System.Windows.Forms.ToolStripRenderMode.Professional;
            // 
            // closeButton
            // 
            resources.ApplyResources(this.closeButton, "closeButton");
            this.closeButton.Name = "closeButton";
            this.closeButton.Click += new System.EventHandler(this.closeButton_Click);
            // 
            // saveButton
            // 
            resources.ApplyResources(this.saveButton, "saveButton");
            this.saveButton.Name = "saveButton";
            this.saveButton.Click += new System.EventHandler(this.saveButton_Click);
            // 
            // dataGridViewNumericUpDownColumn1
            // 
            resources.ApplyResources(this.dataGridViewNumericUpDownColumn1, "dataGridViewNumericUpDownColumn1");
            this.dataGridViewNumericUpDownColumn1.InitialValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.dataGridViewNumericUpDownColumn1.MaxValue = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this.dataGridViewNumericUpDownColumn1.MinValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.dataGridViewNumericUpDownColumn1.Name = "dataGridViewNumericUpDownColumn1";
            // 
            // dataGridViewCalendarColumn1
            // 
            resources.ApplyResources(this.dataGridViewCalendarColumn1, "dataGridViewCalendarColumn1");
            this.dataGridViewCalendarColumn1.Name = "dataGridViewCalendarColumn1";
            // 
            // dataGridViewNumericUpDownColumn2
            // 
            resources.ApplyResources(this.dataGridViewNumericUpDownColumn2, "dataGridViewNumericUpDownColumn2");
            this.dataGridViewNumericUpDownColumn2.InitialValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.dataGridViewNumericUpDownColumn2.MaxValue = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this.dataGridViewNumericUpDownColumn2.MinValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.dataGridViewNumericUpDownColumn2.Name = "dataGridViewNumericUpDownColumn2";
            // 
            // dataGridViewNumericUpDownColumn3
            // 
            resources.ApplyResources(this.dataGridViewNumericUpDownColumn3, "dataGridViewNumericUpDownColumn3");
            this.dataGridViewNumericUpDownColumn3.InitialValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.dataGridViewNumericUpDownColumn3.MaxValue = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this.dataGridViewNumericUpDownColumn3.MinValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.dataGridViewNumericUpDownColumn3.Name = "dataGridViewNumericUpDownColumn3";
            // 
            // dataGridViewNumericUpDownColumn4
            // 
            resources.ApplyResources(this.dataGridViewNumericUpDownColumn4, "dataGridViewNumericUpDownColumn4");
            this.dataGridViewNumericUpDownColumn4.InitialValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.dataGridViewNumericUpDownColumn4.MaxValue = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this.dataGridViewNumericUpDownColumn4.MinValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.dataGridViewNumericUpDownColumn4.Name = "dataGridViewNumericUpDownColumn4";
            // 
            // dataGridViewNumericUpDownColumn5
            // 
            resources.ApplyResources(this.dataGridViewNumericUpDownColumn5, "dataGridViewNumericUpDownColumn5");
            this.dataGridViewNumericUpDownColumn5.InitialValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.dataGridViewNumericUpDownColumn5.MaxValue = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this.dataGridViewNumericUpDownColumn5.MinValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.dataGridViewNumericUpDownColumn5.Name = "dataGridViewNumericUpDownColumn5";
            // 
            // dataGridViewNumericUpDownColumn6
            // 
            resources.ApplyResources(this.dataGridViewNumericUpDownColumn6, "dataGridViewNumericUpDownColumn6");
            this.dataGridViewNumericUpDownColumn6.InitialValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.dataGridViewNumericUpDownColumn6.MaxValue = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this.dataGridViewNumericUpDownColumn6.MinValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.dataGridViewNumericUpDownColumn6.Name = "dataGridViewNumericUpDownColumn6";
            // 
            // dataGridViewCalendarColumn2
            // 
            resources.ApplyResources(this.dataGridViewCalendarColumn2, "dataGridViewCalendarColumn2");
            this.dataGridViewCalendarColumn2.Name = "dataGridViewCalendarColumn2";
            // 
            // dataGridViewNumericUpDownColumn7
            // 
            resources.ApplyResources(this.dataGridViewNumericUpDownColumn7, "dataGridViewNumericUpDownColumn7");
            this.dataGridViewNumericUpDownColumn7.InitialValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.dataGridViewNumericUpDownColumn7.MaxValue = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this.dataGridViewNumericUpDownColumn7.MinValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.dataGridViewNumericUpDownColumn7.Name = "dataGridViewNumericUpDownColumn7";
            // 
            // dataGridViewNumericUpDownColumn8
            // 
            resources.ApplyResources(this.dataGridViewNumericUpDownColumn8, "dataGridViewNumericUpDownColumn8");
            this.dataGridViewNumericUpDownColumn8.InitialValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.dataGridViewNumericUpDownColumn8.MaxValue = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this.dataGridViewNumericUpDownColumn8.MinValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.dataGridViewNumericUpDownColumn8.Name = "dataGridViewNumericUpDownColumn8";
            // 
            // dataGridViewNumericUpDownColumn9
            // 
            resources.ApplyResources(this.dataGridViewNumericUpDownColumn9, "dataGridViewNumericUpDownColumn9");
            this.dataGridViewNumericUpDownColumn9.InitialValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.dataGridViewNumericUpDownColumn9.MaxValue = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this.dataGridViewNumericUpDownColumn9.MinValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.dataGridViewNumericUpDownColumn9.Name = "dataGridViewNumericUpDownColumn9";
            // 
            // dataGridViewNumericUpDownColumn10
            // 
            resources.ApplyResources(this.dataGridViewNumericUpDownColumn10, "dataGridViewNumericUpDownColumn10");
            this.dataGridViewNumericUpDownColumn10.InitialValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.dataGridViewNumericUpDownColumn10.MaxValue = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this.dataGridViewNumericUpDownColumn10.MinValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.dataGridViewNumericUpDownColumn10.Name = "dataGridViewNumericUpDownColumn10";
            // 
            // dataGridViewNumericUpDownColumn11
            // 
            resources.ApplyResources(this.dataGridViewNumericUpDownColumn11, "dataGridViewNumericUpDownColumn11");
            this.dataGridViewNumericUpDownColumn11.InitialValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.dataGridViewNumericUpDownColumn11.MaxValue = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this.dataGridViewNumericUpDownColumn11.MinValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.dataGridViewNumericUpDownColumn11.Name = "dataGridViewNumericUpDownColumn11";
            // 
            // dataGridViewCalendarColumn3
            // 
            resources.ApplyResources(this.dataGridViewCalendarColumn3, "dataGridViewCalendarColumn3");
            this.dataGridViewCalendarColumn3.Name = "dataGridViewCalendarColumn3";
            // 
            // dataGridViewNumericUpDownColumn12
            // 
            resources.ApplyResources(this.dataGridViewNumericUpDownColumn12, "dataGridViewNumericUpDownColumn12");
            this.dataGridViewNumericUpDownColumn12.InitialValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.dataGridViewNumericUpDownColumn12.MaxValue = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this.dataGridViewNumericUpDownColumn12.MinValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.dataGridViewNumericUpDownColumn12.Name = "dataGridViewNumericUpDownColumn12";
            // 
            // dataGridViewNumericUpDownColumn13
            // 
            resources.ApplyResources(this.dataGridViewNumericUpDownColumn13, "dataGridViewNumericUpDownColumn13");
            this.dataGridViewNumericUpDownColumn13.InitialValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.dataGridViewNumericUpDownColumn13.MaxValue = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this.dataGridViewNumericUpDownColumn13.MinValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.dataGridViewNumericUpDownColumn13.Name = "dataGridViewNumericUpDownColumn13";
            // 
            // dataGridViewNumericUpDownColumn14
            // 
            resources.ApplyResources(this.dataGridViewNumericUpDownColumn14, "dataGridViewNumericUpDownColumn14");
            this.dataGridViewNumericUpDownColumn14.InitialValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.dataGridViewNumericUpDownColumn14.MaxValue = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this.dataGridViewNumericUpDownColumn14.MinValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.dataGridViewNumericUpDownColumn14.Name = "dataGridViewNumericUpDownColumn14";
            // 
            // dataGridViewNumericUpDownColumn15
            // 
            resources.ApplyResources(this.dataGridViewNumericUpDownColumn15, "dataGridViewNumericUpDownColumn15");
            this.dataGridViewNumericUpDownColumn15.InitialValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.dataGridViewNumericUpDownColumn15.MaxValue = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this.dataGridViewNumericUpDownColumn15.MinValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.dataGridViewNumericUpDownColumn15.Name = "dataGridViewNumericUpDownColumn15";
            // 
            // dataGridViewTextBoxColumn1
            // 
            this.dataGridViewTextBoxColumn1.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            resources.ApplyResources(this.dataGridViewTextBoxColumn1, "dataGridViewTextBoxColumn1");
            this.dataGridViewTextBoxColumn1.Name = "dataGridViewTextBoxColumn1";
            // 
            // timeZoneGroupBox
            // 
            resources.ApplyResources(this.timeZoneGroupBox, "timeZoneGroupBox");
            this.timeZoneGroupBox.Controls.Add(this.timeZoneComboBox);
            this.timeZoneGroupBox.Controls.Add(this.label8);
            this.timeZoneGroupBox.Name = "timeZoneGroupBox";
            this.timeZoneGroupBox.TabStop = false;
            // 
            // timeZoneComboBox
            // 
            resources.ApplyResources(this.timeZoneComboBox, "timeZoneComboBox");
            this.timeZoneComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.timeZoneComboBox.FormattingEnabled = true;
            this.timeZoneComboBox.Name = "timeZoneComboBox";
            // 
            // label8
            // 
            resources.ApplyResources(this.label8, "label8");
            this.label8.Name = "label8";
            // 
            // WorkTimeForm
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.timeZoneGroupBox);
            this.Controls.Add(this.saveButton);
            this.Controls.Add(this.closeButton);
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.tabControl1);
            this.Controls.Add(this.workGroupBox);
            this.LookAndFeel.SkinName = "Blue";
            this.LookAndFeel.UseDefaultLookAndFeel = false;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "WorkTimeForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.WorkTimeForm_FormClosed);
            this.Load += new System.EventHandler(this.WorkTimeForm_Load);
            this.Shown += new System.EventHandler(this.WorkTimeForm_Shown);
            this.workGroupBox.ResumeLayout(false);
            this.workGroupBox.PerformLayout();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.startHourNumericUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.startMinNumericUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.endHourNumericUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.endMinNumericUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tabControl1)).EndInit();
            this.tabControl1.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.tabPage1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.holidaysDataGridView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.holidaysBindingNavigator)).EndInit();
            this.holidaysBindingNavigator.ResumeLayout(false);
            this.holidaysBindingNavigator.PerformLayout();
            this.tabPage2.ResumeLayout(false);
            this.tabPage2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.exceptiveDaysDataGridView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.exceptiveDaysBindingNavigator)).EndInit();
            this.exceptiveDaysBindingNavigator.ResumeLayout(false);
            this.exceptiveDaysBindingNavigator.PerformLayout();
            this.timeZoneGroupBox.ResumeLayout(false);
            this.timeZoneGroupBox.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.GroupBox workGroupBox;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private DevExpress.XtraTab.XtraTabControl tabControl1;
        private DevExpress.XtraTab.XtraTabPage tabPage1;
        private DevExpress.XtraTab.XtraTabPage tabPage2;
        private System.Windows.Forms.DataGridView holidaysDataGridView;
        private System.Windows.Forms.BindingNavigator holidaysBindingNavigator;
        private System.Windows.Forms.ToolStripButton bindingNavigatorAddNewItem;
        private System.Windows.Forms.ToolStripButton bindingNavigatorDeleteItem;
        private Jalterex.Windows.Forms.DataGridViewNumericUpDownColumn dataGridViewNumericUpDownColumn1;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn1;
        private System.Windows.Forms.BindingNavigator exceptiveDaysBindingNavigator;
        private System.Windows.Forms.ToolStripButton bindingNavigatorAddNewItem1;
        private System.Windows.Forms.ToolStripButton bindingNavigatorDeleteItem1;
        private System.Windows.Forms.StatusStrip statusStrip1;
        private System.Windows.Forms.DataGridView exceptiveDaysDataGridView;
        private DevExpress.XtraEditors.SimpleButton closeButton;
        private DevExpress.XtraEditors.SimpleButton saveButton;
        private Jalterex.Windows.Forms.DataGridViewCalendarColumn dataGridViewCalendarColumn1;
        private Jalterex.Windows.Forms.DataGridViewNumericUpDownColumn dataGridViewNumericUpDownColumn2;
        private Jalterex.Windows.Forms.DataGridViewNumericUpDownColumn dataGridViewNumericUpDownColumn3;
        private Jalterex.Windows.Forms.DataGridViewNumericUpDownColumn dataGridViewNumericUpDownColumn4;
        private Jalterex.Windows.Forms.DataGridViewNumericUpDownColumn dataGridViewNumericUpDownColumn5;
        private Jalterex.Windows.Forms.DataGridViewNumericUpDownColumn dataGridViewNumericUpDownColumn6;
        private Jalterex.Windows.Forms.DataGridViewCalendarColumn dataGridViewCalendarColumn2;
        private Jalterex.Windows.Forms.DataGridViewNumericUpDownColumn dataGridViewNumericUpDownColumn7;
        private Jalterex.Windows.Forms.DataGridViewNumericUpDownColumn dataGridViewNumericUpDownColumn8;
        private Jalterex.Windows.Forms.DataGridViewNumericUpDownColumn dataGridViewNumericUpDownColumn9;
        private Jalterex.Windows.Forms.DataGridViewNumericUpDownColumn dataGridViewNumericUpDownColumn10;
        private Jalterex.Windows.Forms.DataGridViewNumericUpDownColumn dataGridViewNumericUpDownColumn11;
        private Jalterex.Windows.Forms.DataGridViewCalendarColumn dataGridViewCalendarColumn3;
        private Jalterex.Windows.Forms.DataGridViewNumericUpDownColumn dataGridViewNumericUpDownColumn12;
        private Jalterex.Windows.Forms.DataGridViewNumericUpDownColumn dataGridViewNumericUpDownColumn13;
        private Jalterex.Windows.Forms.DataGridViewNumericUpDownColumn dataGridViewNumericUpDownColumn14;
        private Jalterex.Windows.Forms.DataGridViewNumericUpDownColumn dataGridViewNumericUpDownColumn15;
        private System.Windows.Forms.CheckedListBox weekDaysCheckedListBox;
        private System.Windows.Forms.NumericUpDown startHourNumericUpDown;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.NumericUpDown startMinNumericUpDown;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.NumericUpDown endHourNumericUpDown;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.NumericUpDown endMinNumericUpDown;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.GroupBox timeZoneGroupBox;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.ComboBox timeZoneComboBox;
    }
}
