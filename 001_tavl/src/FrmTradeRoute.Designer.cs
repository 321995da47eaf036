using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace tavl
{
    partial class FrmTradeRoute
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose( bool disposing )
        {
            if( disposing && ( components != null ) )
            {
                components.Dispose();
            }
            base.Dispose( disposing );
        }
        
        private ComboBox cmbAgent;
        private GroupBox groupBox1;
        private Label label2;
        private Label lblAgent;
        private ComboBox cmbDayOfWeek;
        private GroupBox groupBox2;
        private DevExpress.XtraEditors.SimpleButton btnRemoveZone;
        private DevExpress.XtraEditors.SimpleButton btnAddZone;
        private Label label3;
        private TextBox textBox1;
        private DevExpress.XtraEditors.SimpleButton btnCancel;
        private DevExpress.XtraEditors.SimpleButton btnSave;
        private DevExpress.XtraEditors.SimpleButton btnShowZone;
        private DevExpress.XtraEditors.SimpleButton btnDown;
        private DevExpress.XtraEditors.SimpleButton btnUp;
        private GroupBox groupBox3;
        private DataGridView dgwZones;
        private DataGridView dgwRoute;
        private DevExpress.XtraEditors.SimpleButton button2;
        private bool dgwZonesSelected = true;
        /// <summary>
        /// Atnaujinus marsruta, rodykle bus priskirta paskitine atnaujinta tasko eilute
        /// </summary> 
        private int selectedItemInRoute = -1;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn2;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn3;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn4;
        private DevExpress.XtraEditors.SimpleButton button1;
        private DataGridViewTextBoxColumn ZoneName;
        private DataGridViewTextBoxColumn Comment;
        private DataGridViewComboBoxColumn TradePointColumn;
        private DataGridViewImageColumn EditTradePointColumn;
        private ProgressBar progressBar1;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn1;
        private DataGridViewTextBoxColumn AssignedTradePointColumn;

        #region Windows Form Designer generated code

        /// <summary>
        /// To store resource in designer
        /// </summary>
        private System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmTradeRoute));
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager( typeof( FrmTradeRoute ) );
            DataGridViewCellStyle dataGridViewCellStyle2 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle3 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle4 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle5 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle6 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle1 = new DataGridViewCellStyle();
            this.cmbAgent = new System.Windows.Forms.ComboBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.button1 = new DevExpress.XtraEditors.SimpleButton();
            this.cmbDayOfWeek = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.lblAgent = new System.Windows.Forms.Label();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.dgwZones = new System.Windows.Forms.DataGridView();
            this.ZoneName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Comment = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.TradePointColumn = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.EditTradePointColumn = new System.Windows.Forms.DataGridViewImageColumn();
            this.dgwRoute = new System.Windows.Forms.DataGridView();
            this.dataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.AssignedTradePointColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.btnDown = new DevExpress.XtraEditors.SimpleButton();
            this.btnUp = new DevExpress.XtraEditors.SimpleButton();
            this.btnShowZone = new DevExpress.XtraEditors.SimpleButton();
            this.btnRemoveZone = new DevExpress.XtraEditors.SimpleButton();
            this.btnAddZone = new DevExpress.XtraEditors.SimpleButton();
            this.label3 = new System.Windows.Forms.Label();
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.btnCancel = new DevExpress.XtraEditors.SimpleButton();
            this.btnSave = new DevExpress.XtraEditors.SimpleButton();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.button2 = new DevExpress.XtraEditors.SimpleButton();
            this.dataGridViewTextBoxColumn2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.progressBar1 = new System.Windows.Forms.ProgressBar();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)( this.dgwZones ) ).BeginInit();
            ( (System.ComponentModel.ISupportInitialize)( this.dgwRoute ) ).BeginInit();
            this.groupBox3.SuspendLayout();
            this.SuspendLayout();
            // 
            // cmbAgent
            // 
            this.cmbAgent.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbAgent.FormattingEnabled = true;
            resources.ApplyResources( this.cmbAgent, "cmbAgent" );
            this.cmbAgent.Name = "cmbAgent";
            this.cmbAgent.SelectedIndexChanged += new System.EventHandler( this.cmbAgent_SelectedIndexChanged );
            // 
            // groupBox1
            // 
            resources.ApplyResources( this.groupBox1, "groupBox1" );
            this.groupBox1.Controls.Add( this.button1 );
            this.groupBox1.Controls.Add( this.cmbDayOfWeek );
            this.groupBox1.Controls.Add( this.label2 );
            this.groupBox1.Controls.Add( this.lblAgent );
            this.groupBox1.Controls.Add( this.cmbAgent );
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            // 
            // button1
            // 
            resources.ApplyResources( this.button1, "button1" );
            this.button1.Name = "button1";
            this.button1.Click += new System.EventHandler( this.button1_Click );
            // 
            // cmbDayOfWeek
            // 
            this.cmbDayOfWeek.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbDayOfWeek.FormattingEnabled = true;
            resources.ApplyResources( this.cmbDayOfWeek, "cmbDayOfWeek" );
            this.cmbDayOfWeek.Name = "cmbDayOfWeek";
            this.cmbDayOfWeek.SelectedIndexChanged += new System.EventHandler( this.cmbDayOfWeek_SelectedIndexChanged );
            // 
            // label2
            // 
            resources.ApplyResources( this.label2, "label2" );
            this.label2.Name = "label2";
            // 
            // lblAgent
            // 
            resources.ApplyResources( this.lblAgent, "lblAgent" );
            this.lblAgent.Name = "lblAgent";
            // 
            // groupBox2
            // 
            resources.ApplyResources( this.groupBox2, "groupBox2" );
            this.groupBox2.Controls.Add( this.dgwZones );
            this.groupBox2.Controls.Add( this.dgwRoute );
            this.groupBox2.Controls.Add( this.btnDown );
            this.groupBox2.Controls.Add( this.btnUp );
            this.groupBox2.Controls.Add( this.btnShowZone );
            this.groupBox2.Controls.Add( this.btnRemoveZone );
            this.groupBox2.Controls.Add( this.btnAddZone );
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.TabStop = false;
            // 
            // dgwZones
            // 
            this.dgwZones.AllowUserToAddRows = false;
            this.dgwZones.AllowUserToDeleteRows = false;
            this.dgwZones.AllowUserToResizeRows = false;
            dataGridViewCellStyle2.BackColor = System.Drawing.Color.White;
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            this.dgwZones.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle2;
            resources.ApplyResources( this.dgwZones, "dgwZones" );
            this.dgwZones.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgwZones.Columns.AddRange( new System.Windows.Forms.DataGridViewColumn[] {
            this.ZoneName,
            this.Comment,
            this.TradePointColumn,
            this.EditTradePointColumn} );
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle3.Font = new System.Drawing.Font( "Tahoma", 8.25F );
            dataGridViewCellStyle3.ForeColor = System.Drawing.Color.FromArgb( ( (int)( ( (byte)( 32 ) ) ) ), ( (int)( ( (byte)( 31 ) ) ) ), ( (int)( ( (byte)( 53 ) ) ) ) );
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgwZones.DefaultCellStyle = dataGridViewCellStyle3;
            this.dgwZones.MultiSelect = false;
            this.dgwZones.Name = "dgwZones";
            this.dgwZones.RowHeadersVisible = false;
            dataGridViewCellStyle4.BackColor = System.Drawing.Color.FromArgb( ( (int)( ( (byte)( 231 ) ) ) ), ( (int)( ( (byte)( 242 ) ) ) ), ( (int)( ( (byte)( 254 ) ) ) ) );
            dataGridViewCellStyle4.ForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle4.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle4.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            this.dgwZones.RowsDefaultCellStyle = dataGridViewCellStyle4;
            this.dgwZones.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgwZones.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler( this.dgwZones_CellClick );
            this.dgwZones.DataBindingComplete += new System.Windows.Forms.DataGridViewBindingCompleteEventHandler( this.dgwZones_DataBindingComplete );
            this.dgwZones.Enter += new System.EventHandler( this.dgwZones_Enter );
            // 
            // ZoneName
            // 
            this.ZoneName.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.ZoneName.DataPropertyName = "Name";
            resources.ApplyResources( this.ZoneName, "ZoneName" );
            this.ZoneName.Name = "ZoneName";
            this.ZoneName.ReadOnly = true;
            // 
            // Comment
            // 
            this.Comment.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.Comment.DataPropertyName = "Comment";
            resources.ApplyResources( this.Comment, "Comment" );
            this.Comment.Name = "Comment";
            this.Comment.ReadOnly = true;
            // 
            // TradePointColumn
            // 
            this.TradePointColumn.AutoComplete = false;
            this.TradePointColumn.DropDownWidth = 100;
            resources.ApplyResources( this.TradePointColumn, "TradePointColumn" );
            this.TradePointColumn.MaxDropDownItems = 100;
            this.TradePointColumn.Name = "TradePointColumn";
            // 
            // EditTradePointColumn
            // 
            this.EditTradePointColumn.FillWeight = 30F;
            resources.ApplyResources( this.EditTradePointColumn, "EditTradePointColumn" );
            this.EditTradePointColumn.Image = global::tavl.Properties.Resources.grid_edit;
            this.EditTradePointColumn.Name = "EditTradePointColumn";
            this.EditTradePointColumn.ReadOnly = true;
            this.EditTradePointColumn.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            // 
            // dgwRoute
            // 
            this.dgwRoute.AllowUserToAddRows = false;
            this.dgwRoute.AllowUserToDeleteRows = false;
            this.dgwRoute.AllowUserToResizeRows = false;
            dataGridViewCellStyle5.BackColor = System.Drawing.Color.White;
            dataGridViewCellStyle5.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle5.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle5.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            this.dgwRoute.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle5;
            resources.ApplyResources( this.dgwRoute, "dgwRoute" );
            this.dgwRoute.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgwRoute.Columns.AddRange( new System.Windows.Forms.DataGridViewColumn[] {
            this.dataGridViewTextBoxColumn1,
            this.AssignedTradePointColumn} );
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle6.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle6.Font = new System.Drawing.Font( "Tahoma", 8.25F );
            dataGridViewCellStyle6.ForeColor = System.Drawing.Color.FromArgb( ( (int)( ( (byte)( 32 ) ) ) ), ( (int)( ( (byte)( 31 ) ) ) ), ( (int)( ( (byte)( 53 ) ) ) ) );
            dataGridViewCellStyle6.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle6.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle6.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgwRoute.DefaultCellStyle = dataGridViewCellStyle6;
            this.dgwRoute.MultiSelect = false;
            this.dgwRoute.Name = "dgwRoute";
            this.dgwRoute.ReadOnly = true;
            this.dgwRoute.RowHeadersVisible = false;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.FromArgb( ( (int)( ( (byte)( 231 ) ) ) ), ( (int)( ( (byte)( 242 ) ) ) ), ( (int)( ( (byte)( 254 ) ) ) ) );
            dataGridViewCellStyle1.ForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            this.dgwRoute.RowsDefaultCellStyle = dataGridViewCellStyle1;
            this.dgwRoute.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgwRoute.Enter += new System.EventHandler( this.dgwRoute_Enter );
            // 
            // dataGridViewTextBoxColumn1
            // 
            this.dataGridViewTextBoxColumn1.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.dataGridViewTextBoxColumn1.DataPropertyName = "Name";
            resources.ApplyResources( this.dataGridViewTextBoxColumn1, "dataGridViewTextBoxColumn1" );
            this.dataGridViewTextBoxColumn1.Name = "dataGridViewTextBoxColumn1";
            this.dataGridViewTextBoxColumn1.ReadOnly = true;
            // 
            // AssignedTradePointColumn
            // 
            this.AssignedTradePointColumn.DataPropertyName = "TradePointItemName";
            resources.ApplyResources( this.AssignedTradePointColumn, "AssignedTradePointColumn" );
            this.AssignedTradePointColumn.Name = "AssignedTradePointColumn";
            this.AssignedTradePointColumn.ReadOnly = true;
            // 
            // btnDown
            // 
            resources.ApplyResources( this.btnDown, "btnDown" );
            this.btnDown.Name = "btnDown";
            this.btnDown.Click += new System.EventHandler( this.btnDown_Click );
            // 
            // btnUp
            // 
            resources.ApplyResources( this.btnUp, "btnUp" );
            this.btnUp.Name = "btnUp";
            this.btnUp.Click += new System.EventHandler( this.btnUp_Click );
            // 
            // btnShowZone
            // 
            resources.ApplyResources( this.btnShowZone, "btnShowZone" );
            this.btnShowZone.Name = "btnShowZone";
            this.btnShowZone.Click += new System.EventHandler( this.btnShowZone_Click );
            // 
            // btnRemoveZone
            // 
            resources.ApplyResources( this.btnRemoveZone, "btnRemoveZone" );
            this.btnRemoveZone.Name = "btnRemoveZone";
            this.btnRemoveZone.Click += new System.EventHandler( this.btnRemoveZone_Click );
            // 
            // btnAddZone
            // 
            resources.ApplyResources( this.btnAddZone, "btnAddZone" );
            this.btnAddZone.Name = "btnAddZone";
            this.btnAddZone.Click += new System.EventHandler( this.btnAddZone_Click );
            // 
            // label3
            // 
            resources.ApplyResources( this.label3, "label3" );
            this.label3.Name = "label3";
            // 
            // textBox1
            // 
            resources.ApplyResources( this.textBox1, "textBox1" );
            this.textBox1.Name = "textBox1";
            // 
            // btnCancel
            // 
            resources.ApplyResources( this.btnCancel, "btnCancel" );
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Click += new System.EventHandler( this.btnCancel_Click );
            // 
            // btnSave
            // 
            resources.ApplyResources( this.btnSave, "btnSave" );
            this.btnSave.Name = "btnSave";
            this.btnSave.Click += new System.EventHandler( this.btnSave_Click );
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add( this.button2 );
            this.groupBox3.Controls.Add( this.label3 );
            this.groupBox3.Controls.Add( this.btnSave );
            this.groupBox3.Controls.Add( this.textBox1 );
            resources.ApplyResources( this.groupBox3, "groupBox3" );
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.TabStop = false;
            // 
            // button2
            // 
            resources.ApplyResources( this.button2, "button2" );
            this.button2.Name = "button2";
            this.button2.Click += new System.EventHandler( this.button2_Click );
            // 
            // dataGridViewTextBoxColumn2
            // 
            this.dataGridViewTextBoxColumn2.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.dataGridViewTextBoxColumn2.DataPropertyName = "Comment";
            resources.ApplyResources( this.dataGridViewTextBoxColumn2, "dataGridViewTextBoxColumn2" );
            this.dataGridViewTextBoxColumn2.Name = "dataGridViewTextBoxColumn2";
            this.dataGridViewTextBoxColumn2.ReadOnly = true;
            // 
            // dataGridViewTextBoxColumn3
            // 
            this.dataGridViewTextBoxColumn3.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.dataGridViewTextBoxColumn3.DataPropertyName = "Name";
            resources.ApplyResources( this.dataGridViewTextBoxColumn3, "dataGridViewTextBoxColumn3" );
            this.dataGridViewTextBoxColumn3.Name = "dataGridViewTextBoxColumn3";
            this.dataGridViewTextBoxColumn3.ReadOnly = true;
            // 
            // dataGridViewTextBoxColumn4
            // 
            this.dataGridViewTextBoxColumn4.DataPropertyName = "TradePointItemName";
            resources.ApplyResources( this.dataGridViewTextBoxColumn4, "dataGridViewTextBoxColumn4" );
            this.dataGridViewTextBoxColumn4.Name = "dataGridViewTextBoxColumn4";
            this.dataGridViewTextBoxColumn4.ReadOnly = true;
            // 
            // progressBar1
            // 
            resources.ApplyResources( this.progressBar1, "progressBar1" );
            this.progressBar1.Name = "progressBar1";
            this.progressBar1.Style = System.Windows.Forms.ProgressBarStyle.Marquee;
            // 
            // FrmTradeRoute
            // 
            resources.ApplyResources( this, "$this" );
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add( this.progressBar1 );
            this.Controls.Add( this.groupBox3 );
            this.Controls.Add( this.btnCancel );
            this.Controls.Add( this.groupBox2 );
            this.Controls.Add( this.groupBox1 );
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.SizableToolWindow;
            this.LookAndFeel.SkinName = "Blue";
            this.LookAndFeel.UseDefaultLookAndFeel = false;
            this.Name = "FrmTradeRoute";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler( this.FrmTradeRoute_FormClosing );
            this.groupBox1.ResumeLayout( false );
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout( false );
            ( (System.ComponentModel.ISupportInitialize)( this.dgwZones ) ).EndInit();
            ( (System.ComponentModel.ISupportInitialize)( this.dgwRoute ) ).EndInit();
            this.groupBox3.ResumeLayout( false );
            this.groupBox3.PerformLayout();
            this.ResumeLayout( false );

        }
        #endregion

    }
}
