/*
 * Shows one integer configuration parameter, id 113, as a dropdown whose items map the keys 0, 1
 * and 2 to localized labels. The constructor builds the designer controls, fills the dropdown,
 * then registers the parameter against the dropdown's EditValue, so the stored integer is
 * whichever key is selected.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Telleza.Common;

namespace tavl.FM4Configuration.Fm42_112
{
	public class GlobalSpeedSourcePanel : ConfigurationPanel
	{
		private System.ComponentModel.IContainer components;
		private DevExpress.XtraEditors.LookUpEdit speedSourceLookUpEdit;

		public GlobalSpeedSourcePanel()
		{
			// Creates speedSourceLookUpEdit, which both following calls use, so this call must run
			// first.
			InitializeComponent();

			SetConfigurationControlsProperties();
			SetConfigurationSection();

			topLabel.Text = Properties.Resources.SpeedSource;
		}

		private void SetConfigurationSection()
		{
			this.ConfigurationSection = new ConfigurationSection(this,
				new List<ConfigurationParameterObject>
				{
					new ConfigurationParameterObject
					{
						// The int read through EditValue is the key of the selected item, taken
						// from the list filled in SetConfigurationControlsProperties.
						Id = 113, Name = "Speed Source",  Type = typeof(int), Control = this.speedSourceLookUpEdit, ControlPropertyName = "EditValue",
						Category = ConfigurationParameterCategory.Miscellaneous
					},
				},
				false
			);
		}

		private void SetConfigurationControlsProperties()
		{
			speedSourceLookUpEdit.Initialize(new[]
			{
				new KeyValuePair<int, string>(0, Properties.Resources.Can),
				new KeyValuePair<int, string>(1, Properties.Resources.Kline),
				new KeyValuePair<int, string>(2, Properties.Resources.GPSLabel),
			});
		}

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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(GlobalSpeedSourcePanel));
			this.speedSourceLookUpEdit = new DevExpress.XtraEditors.LookUpEdit();
			this.panel.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.speedSourceLookUpEdit.Properties)).BeginInit();
			this.SuspendLayout();
			// 
			// panel
			// 
			this.panel.Controls.Add(this.speedSourceLookUpEdit);
			// 
			// topLabel
			// 
			this.topLabel.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("topLabel.Appearance.Font")));
			// 
			// speedSourceLookUpEdit
			// 
			resources.ApplyResources(this.speedSourceLookUpEdit, "speedSourceLookUpEdit");
			this.speedSourceLookUpEdit.Name = "speedSourceLookUpEdit";
			this.speedSourceLookUpEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
				new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("speedSourceLookUpEdit.Properties.Buttons"))))});
			// 
			// GlobalSpeedSourcePanel
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Name = "GlobalSpeedSourcePanel";
			this.panel.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.speedSourceLookUpEdit.Properties)).EndInit();
			this.ResumeLayout(false);
		}
	}
}
