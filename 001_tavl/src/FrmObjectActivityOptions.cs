/*
 * Shows a property grid for editing four activity-track line colours, where each property reads
 * and writes AppConfig.Default directly. A nested options class carries the attributes that give
 * each property its display name, category and description keys. A single shared instance of it is
 * bound to the grid on load. Edits reach AppConfig as soon as the grid commits them, and the Close
 * button then saves AppConfig and closes the form.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing;
using Jalterex.Localization;

namespace tavl
{
	internal class FrmObjectActivityOptions : Form
	{
		/// <summary>
		/// Holds no state of its own; every property passes through to AppConfig.Default, so the
		/// grid always shows the current configuration values.
		/// </summary>
		private class ObjectActivityOptions
		{
			public ObjectActivityOptions()
			{
			}

			[SuppressMessage("Microsoft.Design", "CA1000:DoNotDeclareStaticMembersOnGenericTypes", Justification = "Nejaukinam tik savo kode tai ko jiems cia reikia?")]
			public static readonly ObjectActivityOptions Default = new ObjectActivityOptions();

			/// <summary>
			/// The attribute keys are looked up against this nested type, and all four properties
			/// share ObjectActivityTrackCategory, so the grid groups them together.
			/// </summary>
			[ResourceDisplayName("ObjectActivitySpreadingLineColorDisplayName", typeof (FrmObjectActivityOptions.ObjectActivityOptions))]
			[ResourceCategory("ObjectActivityTrackCategory", typeof(FrmObjectActivityOptions.ObjectActivityOptions))]
			[ResourceDescription("ObjectActivitySpreadingLineColorDescription", typeof(FrmObjectActivityOptions.ObjectActivityOptions))]
			public Color ObjectActivitySpreadingLineColor
			{
				get { return AppConfig.Default.SpreadingLineColor; }
				set { AppConfig.Default.SpreadingLineColor = value; }
			}

			[ResourceDisplayName("ObjectActivityShovelingLineColorDisplayName", typeof(FrmObjectActivityOptions.ObjectActivityOptions))]
			[ResourceDescription("ObjectActivityShovelingLineColorDescription", typeof(FrmObjectActivityOptions.ObjectActivityOptions))]
			[ResourceCategory("ObjectActivityTrackCategory", typeof(FrmObjectActivityOptions.ObjectActivityOptions))]
			public Color ObjectActivityShovelingLineColor
			{
				get { return AppConfig.Default.ShovelingLineColor; }
				set { AppConfig.Default.ShovelingLineColor = value; }
			}

			[ResourceDisplayName("ObjectActivityCheckingLineColorDisplayName", typeof(FrmObjectActivityOptions.ObjectActivityOptions))]
			[ResourceCategory("ObjectActivityTrackCategory", typeof(FrmObjectActivityOptions.ObjectActivityOptions))]
			[ResourceDescription("ObjectActivityCheckingLineColorDescription", typeof(FrmObjectActivityOptions.ObjectActivityOptions))]
			public Color ObjectActivityCheckingLineColor
			{
				get { return AppConfig.Default.CheckingLineColor; }
				set { AppConfig.Default.CheckingLineColor = value; }
			}

			[ResourceDisplayName("ObjectActivitySpreadingAndShovelintLineColorDisplayName", typeof(FrmObjectActivityOptions.ObjectActivityOptions))]
			[ResourceCategory("ObjectActivityTrackCategory", typeof(FrmObjectActivityOptions.ObjectActivityOptions))]
			[ResourceDescription("ObjectActivitySpreadingAndShovelingLineColorDescription", typeof(FrmObjectActivityOptions.ObjectActivityOptions))]
			public Color ObjectActivitySpreadingAndShovelingLineColor
			{
				get { return AppConfig.Default.SpreadingAndShovelingLineColor; }
				set { AppConfig.Default.SpreadingAndShovelingLineColor = value; }
			}
		}

		private System.ComponentModel.IContainer components;
		internal System.Windows.Forms.PropertyGrid propertyGrid;
		private System.Windows.Forms.Button btClose;

		public FrmObjectActivityOptions()
		{
			InitializeComponent();
		}

		private void FrmOptions_Load(object sender, EventArgs e)
		{
			propertyGrid.SelectedObject = ObjectActivityOptions.Default;
		}

		private void btClose_Click(object sender, EventArgs e)
		{
			// Only this button saves; edits stay in AppConfig in memory when the form is closed
			// some other way.
			AppConfig.Default.Save();
			Close();
		}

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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmObjectActivityOptions));
			this.propertyGrid = new System.Windows.Forms.PropertyGrid();
			this.btClose = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// propertyGrid
			// 
			this.propertyGrid.AccessibleDescription = null;
			this.propertyGrid.AccessibleName = null;
			resources.ApplyResources(this.propertyGrid, "propertyGrid");
			this.propertyGrid.BackColor = System.Drawing.Color.FromArgb(192, 255, 192);
			this.propertyGrid.BackgroundImage = null;
			this.propertyGrid.CommandsForeColor = System.Drawing.Color.DarkGreen;
			this.propertyGrid.Font = null;
			this.propertyGrid.HelpBackColor = System.Drawing.Color.LemonChiffon;
			this.propertyGrid.HelpForeColor = System.Drawing.Color.DarkOliveGreen;
			this.propertyGrid.Name = "propertyGrid";
			// 
			// btClose
			// 
			this.btClose.AccessibleDescription = null;
			this.btClose.AccessibleName = null;
			resources.ApplyResources(this.btClose, "btClose");
			this.btClose.BackgroundImage = null;
			this.btClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btClose.Font = null;
			this.btClose.Name = "btClose";
			this.btClose.Click += new System.EventHandler(this.btClose_Click);
			// 
			// FrmObjectActivityOptions
			// 
			this.AccessibleDescription = null;
			this.AccessibleName = null;
			resources.ApplyResources(this, "$this");
			this.BackColor = System.Drawing.Color.FromArgb(192, 255, 192);
			this.BackgroundImage = null;
			this.Controls.Add(this.btClose);
			this.Controls.Add(this.propertyGrid);
			this.Font = null;
			this.Icon = null;
			this.Name = "FrmObjectActivityOptions";
			this.Load += new System.EventHandler(this.FrmOptions_Load);
			this.ResumeLayout(false);
		}
	}
}
