#pragma warning disable 1591

namespace telleza
{
	partial class FrmOptions
	{
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;
		private DevExpress.XtraEditors.SimpleButton btClose;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.ComboBox objectSymbolClientDSTypeComboBox;
		private System.Windows.Forms.Label label2;
		private DevExpress.XtraVerticalGrid.PropertyGridControl propertyGrid;
		private DevExpress.LookAndFeel.DefaultLookAndFeel defaultLookAndFeel1;
		private DevExpress.XtraVerticalGrid.PropertyDescriptionControl propertyDescriptionControl1;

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
			components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmOptions));
			propertyGrid = new DevExpress.XtraVerticalGrid.PropertyGridControl();
			btClose = new DevExpress.XtraEditors.SimpleButton();
			label1 = new System.Windows.Forms.Label();
			objectSymbolClientDSTypeComboBox = new System.Windows.Forms.ComboBox();
			label2 = new System.Windows.Forms.Label();
			defaultLookAndFeel1 = new DevExpress.LookAndFeel.DefaultLookAndFeel(components);
			propertyDescriptionControl1 = new DevExpress.XtraVerticalGrid.PropertyDescriptionControl();
			((System.ComponentModel.ISupportInitialize)(propertyGrid)).BeginInit();
			SuspendLayout();
			// 
			// propertyGrid
			// 
			resources.ApplyResources(propertyGrid, "propertyGrid");
			propertyGrid.Name = "propertyGrid";
			propertyGrid.OptionsBehavior.AllowDynamicRowLoading = false;
			propertyGrid.OptionsBehavior.AutoSelectAllInEditor = false;
			propertyGrid.OptionsBehavior.PropertySort = DevExpress.XtraVerticalGrid.PropertySort.NoSort;
			// 
			// btClose
			// 
			resources.ApplyResources(btClose, "btClose");
			btClose.Appearance.ForeColor = ((System.Drawing.Color)(resources.GetObject("btClose.Appearance.ForeColor")));
			btClose.Appearance.Options.UseForeColor = true;
			btClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			btClose.Name = "btClose";
			btClose.Click += OnCloseButtonClick;
			// 
			// label1
			// 
			resources.ApplyResources(label1, "label1");
			label1.Name = "label1";
			// 
			// objectSymbolClientDSTypeComboBox
			// 
			resources.ApplyResources(objectSymbolClientDSTypeComboBox, "objectSymbolClientDSTypeComboBox");
			objectSymbolClientDSTypeComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			objectSymbolClientDSTypeComboBox.FormattingEnabled = true;
			objectSymbolClientDSTypeComboBox.Name = "objectSymbolClientDSTypeComboBox";
			objectSymbolClientDSTypeComboBox.SelectedIndexChanged += OnObjectSymbolClientDataSourceTypeComboBoxSelectedIndexChanged;
			// 
			// label2
			// 
			resources.ApplyResources(label2, "label2");
			label2.Name = "label2";
			// 
			// defaultLookAndFeel1
			// 
			defaultLookAndFeel1.LookAndFeel.SkinName = "Blue";
			// 
			// propertyDescriptionControl1
			// 
			resources.ApplyResources(propertyDescriptionControl1, "propertyDescriptionControl1");
			propertyDescriptionControl1.Name = "propertyDescriptionControl1";
			propertyDescriptionControl1.PropertyGrid = propertyGrid;
			propertyDescriptionControl1.TabStop = false;
			// 
			// $this
			// 
			resources.ApplyResources(this, "$this");
			Controls.Add(propertyDescriptionControl1);
			Controls.Add(label2);
			Controls.Add(objectSymbolClientDSTypeComboBox);
			Controls.Add(label1);
			Controls.Add(btClose);
			Controls.Add(propertyGrid);
			Name = "FrmOptions";
			Load += OnLoad;
			((System.ComponentModel.ISupportInitialize)(propertyGrid)).EndInit();
			ResumeLayout(false);
			PerformLayout();
		}
		#endregion
	}
}
#pragma warning restore 1591
