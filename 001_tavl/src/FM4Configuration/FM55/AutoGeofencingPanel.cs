/*
 * Edits six numbered device parameters (ids 290 to 295) through DevExpress lookup and spin
 * editors. The constructor builds the controls, fills the lookup lists and numeric ranges, and
 * then registers each editor with its parameter id in a ConfigurationSection. Changing the
 * activation lookup enables or disables the group holding the other editors and calls
 * UpdateBytesUsed. Changing the deactivation source toggles the button that opens the IButton list
 * panel.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using tavl.Properties;

namespace tavl.FM4Configuration.FM55
{
	public class AutoGeofencingPanel : ConfigurationPanel
	{
		#region Properties

		/// <summary>
		/// Used only to navigate to IButtonListPanel when the button is clicked.
		/// </summary>
		private readonly ConfigurationForm _parentForm;

		#endregion

		#region KeyValuePairs

		/// <summary>
		/// The integer keys are the codes the lookups hold as EditValue, and the handlers compare
		/// against them. Here key 1 (Enabled) turns on the editor group and the byte count.
		/// </summary>
		private static readonly KeyValuePair<int, string>[] AutoGeofencingActivation = {
                new KeyValuePair<int, string>(0, Resources.Disabled),
                new KeyValuePair<int, string>(1, Resources.Enabled)
            };

		/// <summary>
		/// Key 1 (IButton) is the only choice that enables the IButton list button.
		/// </summary>
		private static readonly KeyValuePair<int, string>[] DeactyvateBy = {
                new KeyValuePair<int, string>(0, Resources.ignition),
                new KeyValuePair<int, string>(1, Resources.IButton)
			};

		private static readonly KeyValuePair<int, string>[] Priority = {
                new KeyValuePair<int, string>(0, Resources.Low),
                new KeyValuePair<int, string>(1, Resources.High),
                new KeyValuePair<int, string>(2, Resources.Panic),
                new KeyValuePair<int, string>(3, Resources.SW21),
                new KeyValuePair<int, string>(4, Resources.SW22),
                new KeyValuePair<int, string>(5, Resources.SW23),
                new KeyValuePair<int, string>(6, Resources.SW24)
            };

		private static readonly KeyValuePair<int, string>[] GenerateEvent = {
                new KeyValuePair<int, string>(0, Resources.no_events),
                new KeyValuePair<int, string>(1, Resources.on_enter),
                new KeyValuePair<int, string>(2, Resources.on_exit),
                new KeyValuePair<int, string>(3, Resources.on_both)           
            };

		#endregion

		#region Constructor

		public AutoGeofencingPanel(ConfigurationForm parentForm)
		{
			InitializeComponent();
			_parentForm = parentForm;

			// Lookup lists and ranges are set before the parameter objects are created from these
			// same editors.
			SetConfigurationControlsProperties();
			SetConfigurationSection();
		}

		private void SetConfigurationSection()
		{
			// Each editor is tied to one parameter id and a property name, so the ids must stay
			// distinct and match the order the device expects.
			this.ConfigurationSection = new ConfigurationSection(
				this,
				new List<ConfigurationParameterObject>
				{
					deactyvateByLookUpEdit.CreateParameterObject(
						id: 290,
						propertyName: "Deactivate"),
					activateLookUpEdit.CreateParameterObject(
						id: 291,
						propertyName: "Activate"),
					activationTimeoutSpinEdit.CreateParameterObject(
						id: 292,
						propertyName: "Timeout"),
					priorityLookUpEdit.CreateParameterObject(
						id: 293,
						propertyName: "Priority"),
					generateEventLookUpEdit.CreateParameterObject(
						id: 294,
						propertyName: "Event"),
					radiusSpinEdit.CreateParameterObject(
						id: 295,
						propertyName: "Radius")
				},
				true);
		}

		private void SetConfigurationControlsProperties()
		{
			activateLookUpEdit.Initialize(AutoGeofencingActivation);
			deactyvateByLookUpEdit.Initialize(DeactyvateBy);
			priorityLookUpEdit.Initialize(Priority);
			generateEventLookUpEdit.Initialize(GenerateEvent);
			// The 65535 upper bound matches the timeout MaxValue set in InitializeComponent and
			// fits an unsigned 16-bit value.
			activationTimeoutSpinEdit.Numberize(0, 65535, 1, 60);
			radiusSpinEdit.Numberize(0, 9999999, 1, 100);
		}

		#endregion

		#region Event Handlers

		private void CheckIButtonListButtonEnabled()
		{
			// Convert.ToInt32 turns a null EditValue into 0, so with no selection the button stays
			// disabled.
			iButtonSimpleButton.Enabled = Convert.ToInt32(deactyvateByLookUpEdit.EditValue) == 1;
		}

		private void ibuttonsButton_Click(object sender, EventArgs e)
		{
			_parentForm.GoToPanel(typeof(IButtonListPanel));
		}

		private void OnAutoGeofencingActivationLookUpEditEditValueChanged(object sender, EventArgs e)
		{
			// Any value other than 1, including null (converted to 0), disables every editor in
			// activeLayoutControlGroup.
			activeLayoutControlGroup.Enabled = Convert.ToInt16(activateLookUpEdit.EditValue) == 1;
			UpdateBytesUsed();
		}

		private void OnDeactyvateByLookUpEditEditValueChanged(object sender, EventArgs e)
		{
			CheckIButtonListButtonEnabled();
		}

		#endregion

		public override int GetUsedByteCount()
		{
			// Usage depends only on activation. For example, Enabled (1) gives 2 bytes and
			// Disabled (0) gives 0, whatever the other editors hold.
			return Convert.ToInt16(activateLookUpEdit.EditValue) > 0 ? 2 : 0;
		}
		#region Partial Code

		private System.ComponentModel.IContainer components;
		private DevExpress.XtraEditors.SpinEdit activationTimeoutSpinEdit;
		private DevExpress.XtraEditors.LookUpEdit activateLookUpEdit;
		private DevExpress.XtraEditors.LookUpEdit generateEventLookUpEdit;
		private DevExpress.XtraEditors.SpinEdit radiusSpinEdit;
		private DevExpress.XtraEditors.LookUpEdit priorityLookUpEdit;
		private DevExpress.XtraEditors.LookUpEdit deactyvateByLookUpEdit;
		private DevExpress.XtraEditors.SimpleButton iButtonSimpleButton;
		private DevExpress.XtraLayout.LayoutControl layoutControl1;
		private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
		private DevExpress.XtraLayout.LayoutControlItem autoGeofencingActivationLayoutControlItem;
		private DevExpress.XtraLayout.LayoutControlItem activationTimeoutLayoutControlItem;
		private DevExpress.XtraLayout.LayoutControlItem deactyvateByLayoutControlItem;
		private DevExpress.XtraLayout.LayoutControlItem priorityLayoutControlItem;
		private DevExpress.XtraLayout.LayoutControlItem generateEventLayoutControlItem;
		private DevExpress.XtraLayout.LayoutControlItem radiusLayoutControlItem;
		private DevExpress.XtraLayout.LayoutControlItem iButtonLayoutControlItem;
		private DevExpress.XtraLayout.LayoutControlGroup activeLayoutControlGroup;

		/// <summary>
		/// Releases designer components before the base panel disposes its own resources.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Places the activation item above activeLayoutControlGroup, which holds the other editors
		/// and the button, so that disabling the group covers all of them. It also wires the two
		/// EditValueChanged handlers and the button Click.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AutoGeofencingPanel));
			this.activationTimeoutSpinEdit = new DevExpress.XtraEditors.SpinEdit();
			this.layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
			this.radiusSpinEdit = new DevExpress.XtraEditors.SpinEdit();
			this.generateEventLookUpEdit = new DevExpress.XtraEditors.LookUpEdit();
			this.activateLookUpEdit = new DevExpress.XtraEditors.LookUpEdit();
			this.iButtonSimpleButton = new DevExpress.XtraEditors.SimpleButton();
			this.deactyvateByLookUpEdit = new DevExpress.XtraEditors.LookUpEdit();
			this.priorityLookUpEdit = new DevExpress.XtraEditors.LookUpEdit();
			this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
			this.autoGeofencingActivationLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
			this.activeLayoutControlGroup = new DevExpress.XtraLayout.LayoutControlGroup();
			this.activationTimeoutLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
			this.deactyvateByLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
			this.priorityLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
			this.generateEventLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
			this.radiusLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
			this.iButtonLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
			this.panel.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.activationTimeoutSpinEdit.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).BeginInit();
			this.layoutControl1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.radiusSpinEdit.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.generateEventLookUpEdit.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.activateLookUpEdit.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.deactyvateByLookUpEdit.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.priorityLookUpEdit.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.autoGeofencingActivationLayoutControlItem)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.activeLayoutControlGroup)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.activationTimeoutLayoutControlItem)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.deactyvateByLayoutControlItem)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.priorityLayoutControlItem)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.generateEventLayoutControlItem)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.radiusLayoutControlItem)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.iButtonLayoutControlItem)).BeginInit();
			this.SuspendLayout();
			// 
			// panel
			// 
			this.panel.Controls.Add(this.layoutControl1);
			resources.ApplyResources(this.panel, "panel");
			// 
			// topLabel
			// 
			this.topLabel.Appearance.Font = ((Font)(resources.GetObject("topLabel.Appearance.Font")));
			resources.ApplyResources(this.topLabel, "topLabel");
			// 
			// activationTimeoutSpinEdit
			// 
			resources.ApplyResources(this.activationTimeoutSpinEdit, "activationTimeoutSpinEdit");
			this.activationTimeoutSpinEdit.Name = "activationTimeoutSpinEdit";
			this.activationTimeoutSpinEdit.Properties.Appearance.Options.UseTextOptions = true;
			this.activationTimeoutSpinEdit.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
			this.activationTimeoutSpinEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
				new DevExpress.XtraEditors.Controls.EditorButton()});
			this.activationTimeoutSpinEdit.Properties.DisplayFormat.FormatString = "####0 s";
			this.activationTimeoutSpinEdit.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
			this.activationTimeoutSpinEdit.Properties.IsFloatValue = false;
			this.activationTimeoutSpinEdit.Properties.Mask.EditMask = resources.GetString("activationTimeoutSpinEdit.Properties.Mask.EditMask");
			this.activationTimeoutSpinEdit.Properties.MaxValue = new decimal(new int[] {
				65535,
				0,
				0,
				0});
			this.activationTimeoutSpinEdit.StyleController = this.layoutControl1;
			// 
			// layoutControl1
			// 
			this.layoutControl1.Controls.Add(this.activationTimeoutSpinEdit);
			this.layoutControl1.Controls.Add(this.radiusSpinEdit);
			this.layoutControl1.Controls.Add(this.generateEventLookUpEdit);
			this.layoutControl1.Controls.Add(this.activateLookUpEdit);
			this.layoutControl1.Controls.Add(this.iButtonSimpleButton);
			this.layoutControl1.Controls.Add(this.deactyvateByLookUpEdit);
			this.layoutControl1.Controls.Add(this.priorityLookUpEdit);
			resources.ApplyResources(this.layoutControl1, "layoutControl1");
			this.layoutControl1.Name = "layoutControl1";
			this.layoutControl1.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new Rectangle(400, 369, 250, 350);
			this.layoutControl1.Root = this.layoutControlGroup1;
			// 
			// radiusSpinEdit
			// 
			resources.ApplyResources(this.radiusSpinEdit, "radiusSpinEdit");
			this.radiusSpinEdit.Name = "radiusSpinEdit";
			this.radiusSpinEdit.Properties.Appearance.Options.UseTextOptions = true;
			this.radiusSpinEdit.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
			this.radiusSpinEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
				new DevExpress.XtraEditors.Controls.EditorButton()});
			this.radiusSpinEdit.Properties.DisplayFormat.FormatString = "######0 m";
			this.radiusSpinEdit.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
			this.radiusSpinEdit.Properties.IsFloatValue = false;
			this.radiusSpinEdit.Properties.Mask.EditMask = resources.GetString("radiusSpinEdit.Properties.Mask.EditMask");
			this.radiusSpinEdit.Properties.MaxValue = new decimal(new int[] {
				1000000,
				0,
				0,
				0});
			this.radiusSpinEdit.StyleController = this.layoutControl1;
			// 
			// generateEventLookUpEdit
			// 
			resources.ApplyResources(this.generateEventLookUpEdit, "generateEventLookUpEdit");
			this.generateEventLookUpEdit.Name = "generateEventLookUpEdit";
			this.generateEventLookUpEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
				new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("generateEventLookUpEdit.Properties.Buttons"))))});
			this.generateEventLookUpEdit.Properties.ShowHeader = false;
			this.generateEventLookUpEdit.StyleController = this.layoutControl1;
			// 
			// activateLookUpEdit
			// 
			resources.ApplyResources(this.activateLookUpEdit, "activateLookUpEdit");
			this.activateLookUpEdit.Name = "activateLookUpEdit";
			this.activateLookUpEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
				new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("activateLookUpEdit.Properties.Buttons"))))});
			this.activateLookUpEdit.Properties.ShowHeader = false;
			this.activateLookUpEdit.StyleController = this.layoutControl1;
			this.activateLookUpEdit.EditValueChanged += new EventHandler(this.OnAutoGeofencingActivationLookUpEditEditValueChanged);
			// 
			// iButtonSimpleButton
			// 
			resources.ApplyResources(this.iButtonSimpleButton, "iButtonSimpleButton");
			this.iButtonSimpleButton.Name = "iButtonSimpleButton";
			this.iButtonSimpleButton.StyleController = this.layoutControl1;
			this.iButtonSimpleButton.Click += new EventHandler(this.ibuttonsButton_Click);
			// 
			// deactyvateByLookUpEdit
			// 
			resources.ApplyResources(this.deactyvateByLookUpEdit, "deactyvateByLookUpEdit");
			this.deactyvateByLookUpEdit.Name = "deactyvateByLookUpEdit";
			this.deactyvateByLookUpEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
				new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("deactyvateByLookUpEdit.Properties.Buttons"))))});
			this.deactyvateByLookUpEdit.Properties.ShowHeader = false;
			this.deactyvateByLookUpEdit.StyleController = this.layoutControl1;
			this.deactyvateByLookUpEdit.EditValueChanged += new EventHandler(this.OnDeactyvateByLookUpEditEditValueChanged);
			// 
			// priorityLookUpEdit
			// 
			resources.ApplyResources(this.priorityLookUpEdit, "priorityLookUpEdit");
			this.priorityLookUpEdit.Name = "priorityLookUpEdit";
			this.priorityLookUpEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
				new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("priorityLookUpEdit.Properties.Buttons"))))});
			this.priorityLookUpEdit.Properties.ShowHeader = false;
			this.priorityLookUpEdit.StyleController = this.layoutControl1;
			// 
			// layoutControlGroup1
			// 
			resources.ApplyResources(this.layoutControlGroup1, "layoutControlGroup1");
			this.layoutControlGroup1.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
			this.layoutControlGroup1.GroupBordersVisible = false;
			this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
				this.autoGeofencingActivationLayoutControlItem,
				this.activeLayoutControlGroup});
			this.layoutControlGroup1.Location = new Point(0, 0);
			this.layoutControlGroup1.Name = "Root";
			this.layoutControlGroup1.Size = new Size(697, 582);
			this.layoutControlGroup1.TextVisible = false;
			// 
			// autoGeofencingActivationLayoutControlItem
			// 
			this.autoGeofencingActivationLayoutControlItem.Control = this.activateLookUpEdit;
			resources.ApplyResources(this.autoGeofencingActivationLayoutControlItem, "autoGeofencingActivationLayoutControlItem");
			this.autoGeofencingActivationLayoutControlItem.Location = new Point(0, 0);
			this.autoGeofencingActivationLayoutControlItem.MaxSize = new Size(403, 24);
			this.autoGeofencingActivationLayoutControlItem.MinSize = new Size(403, 24);
			this.autoGeofencingActivationLayoutControlItem.Name = "autoGeofencingActivationLayoutControlItem";
			this.autoGeofencingActivationLayoutControlItem.Size = new Size(677, 24);
			this.autoGeofencingActivationLayoutControlItem.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
			this.autoGeofencingActivationLayoutControlItem.TextSize = new Size(131, 13);
			// 
			// activeLayoutControlGroup
			// 
			resources.ApplyResources(this.activeLayoutControlGroup, "activeLayoutControlGroup");
			this.activeLayoutControlGroup.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
				this.activationTimeoutLayoutControlItem,
				this.deactyvateByLayoutControlItem,
				this.priorityLayoutControlItem,
				this.generateEventLayoutControlItem,
				this.radiusLayoutControlItem,
				this.iButtonLayoutControlItem});
			this.activeLayoutControlGroup.Location = new Point(0, 24);
			this.activeLayoutControlGroup.Name = "activeLayoutControlGroup";
			this.activeLayoutControlGroup.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
			this.activeLayoutControlGroup.Size = new Size(677, 538);
			this.activeLayoutControlGroup.Spacing = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
			this.activeLayoutControlGroup.TextVisible = false;
			// 
			// activationTimeoutLayoutControlItem
			// 
			this.activationTimeoutLayoutControlItem.Control = this.activationTimeoutSpinEdit;
			resources.ApplyResources(this.activationTimeoutLayoutControlItem, "activationTimeoutLayoutControlItem");
			this.activationTimeoutLayoutControlItem.Location = new Point(0, 0);
			this.activationTimeoutLayoutControlItem.MaxSize = new Size(403, 24);
			this.activationTimeoutLayoutControlItem.MinSize = new Size(403, 24);
			this.activationTimeoutLayoutControlItem.Name = "activationTimeoutLayoutControlItem";
			this.activationTimeoutLayoutControlItem.Size = new Size(675, 24);
			this.activationTimeoutLayoutControlItem.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
			this.activationTimeoutLayoutControlItem.TextSize = new Size(131, 13);
			// 
			// deactyvateByLayoutControlItem
			// 
			this.deactyvateByLayoutControlItem.Control = this.deactyvateByLookUpEdit;
			resources.ApplyResources(this.deactyvateByLayoutControlItem, "deactyvateByLayoutControlItem");
			this.deactyvateByLayoutControlItem.Location = new Point(0, 24);
			this.deactyvateByLayoutControlItem.MaxSize = new Size(403, 24);
			this.deactyvateByLayoutControlItem.MinSize = new Size(403, 24);
			this.deactyvateByLayoutControlItem.Name = "deactyvateByLayoutControlItem";
			this.deactyvateByLayoutControlItem.Size = new Size(675, 24);
			this.deactyvateByLayoutControlItem.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
			this.deactyvateByLayoutControlItem.TextSize = new Size(131, 13);
			// 
			// priorityLayoutControlItem
			// 
			this.priorityLayoutControlItem.Control = this.priorityLookUpEdit;
			resources.ApplyResources(this.priorityLayoutControlItem, "priorityLayoutControlItem");
			this.priorityLayoutControlItem.Location = new Point(0, 74);
			this.priorityLayoutControlItem.MaxSize = new Size(403, 24);
			this.priorityLayoutControlItem.MinSize = new Size(403, 24);
			this.priorityLayoutControlItem.Name = "priorityLayoutControlItem";
			this.priorityLayoutControlItem.Size = new Size(675, 24);
			this.priorityLayoutControlItem.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
			this.priorityLayoutControlItem.TextSize = new Size(131, 13);
			// 
			// generateEventLayoutControlItem
			// 
			this.generateEventLayoutControlItem.Control = this.generateEventLookUpEdit;
			resources.ApplyResources(this.generateEventLayoutControlItem, "generateEventLayoutControlItem");
			this.generateEventLayoutControlItem.Location = new Point(0, 98);
			this.generateEventLayoutControlItem.MaxSize = new Size(403, 24);
			this.generateEventLayoutControlItem.MinSize = new Size(403, 24);
			this.generateEventLayoutControlItem.Name = "generateEventLayoutControlItem";
			this.generateEventLayoutControlItem.Size = new Size(675, 24);
			this.generateEventLayoutControlItem.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
			this.generateEventLayoutControlItem.TextSize = new Size(131, 13);
			// 
			// radiusLayoutControlItem
			// 
			this.radiusLayoutControlItem.Control = this.radiusSpinEdit;
			resources.ApplyResources(this.radiusLayoutControlItem, "radiusLayoutControlItem");
			this.radiusLayoutControlItem.Location = new Point(0, 122);
			this.radiusLayoutControlItem.MaxSize = new Size(403, 24);
			this.radiusLayoutControlItem.MinSize = new Size(403, 24);
			this.radiusLayoutControlItem.Name = "radiusLayoutControlItem";
			this.radiusLayoutControlItem.Size = new Size(675, 414);
			this.radiusLayoutControlItem.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
			this.radiusLayoutControlItem.TextSize = new Size(131, 13);
			// 
			// iButtonLayoutControlItem
			// 
			this.iButtonLayoutControlItem.Control = this.iButtonSimpleButton;
			resources.ApplyResources(this.iButtonLayoutControlItem, "iButtonLayoutControlItem");
			this.iButtonLayoutControlItem.Location = new Point(0, 48);
			this.iButtonLayoutControlItem.MaxSize = new Size(403, 26);
			this.iButtonLayoutControlItem.MinSize = new Size(403, 26);
			this.iButtonLayoutControlItem.Name = "iButtonLayoutControlItem";
			this.iButtonLayoutControlItem.Size = new Size(675, 26);
			this.iButtonLayoutControlItem.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
			this.iButtonLayoutControlItem.TextSize = new Size(131, 13);
			// 
			// AutoGeofencingPanel
			// 
			resources.ApplyResources(this, "$this");
			this.Name = "AutoGeofencingPanel";
			this.panel.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.activationTimeoutSpinEdit.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit();
			this.layoutControl1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.radiusSpinEdit.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.generateEventLookUpEdit.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.activateLookUpEdit.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.deactyvateByLookUpEdit.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.priorityLookUpEdit.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.autoGeofencingActivationLayoutControlItem)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.activeLayoutControlGroup)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.activationTimeoutLayoutControlItem)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.deactyvateByLayoutControlItem)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.priorityLayoutControlItem)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.generateEventLayoutControlItem)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.radiusLayoutControlItem)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.iButtonLayoutControlItem)).EndInit();
			this.ResumeLayout(false);
		}

		#endregion

	}
}
