/*
 * Builds a settings panel with five editors for auto-geofencing (an activate switch, an activation
 * timeout, a priority, an event choice and a radius) and ties each editor to a numbered
 * configuration parameter. The constructor runs in a fixed order. The designer code creates and
 * lays out the controls, then the editors receive their choice arrays and numeric limits, and only
 * then are they wrapped into parameter objects for the ConfigurationSection, so each step works on
 * controls that already exist. The activate editor drives the rest: its change handler enables the
 * other four editors only when it holds 1, and GetUsedByteCount reads the same value back through
 * the section by name.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using Telleza.Common;
using tavl.Properties;

namespace tavl.FM4Configuration.FM34
{
	/// <summary>
	/// Derives from ConfigurationPanel, which supplies panel, topLabel, the ConfigurationSection
	/// property and the GetUsedByteCount and Dispose override points. None of these are declared in
	/// this class, so the designer code below relies on the base class having created panel and
	/// topLabel.
	/// </summary>
	public class AutoGeofencingPanel : ConfigurationPanel
	{
		#region Constructors

		/// <summary>
		/// The order of the calls here matters, because each step uses what the step before it
		/// produced. Swapping them would make the later calls touch fields that are still null.
		/// </summary>
		public AutoGeofencingPanel()
		{
			// Must run first: it assigns every editor and layout field. Both setup methods below
			// dereference those fields and would throw NullReferenceException if called before it.
			InitializeComponent();

			// Gives the editors their choice lists and numeric limits before
			// SetConfigurationSection builds parameter objects from those same editors.
			SetConfigurationControlsProperties();
			SetConfigurationSection();

			// Control.CreateControl forces creation of this panel and its visible child controls
			// now rather than when the panel is first shown.
			CreateControl();
		}

		#endregion

		#region Methods

		/// <summary>
		/// Maps each editor to a parameter identifier and a name. The identifiers run consecutively
		/// from 1101 to 1105 in the order the editors appear on screen. The names are keys:
		/// GetUsedByteCount reads "Activate" back through the section's indexer, so renaming that
		/// entry here without changing the lookup there would break the byte count.
		/// </summary>
		private void SetConfigurationSection()
		{
			ConfigurationSection = new ConfigurationSection(this, new List<ConfigurationParameterObject>
			                                                      	{
			                                                      		activateLookUpEdit.CreateParameterObject(
			                                                      			1101, "Activate"),
			                                                      		activationTimeoutSpinEdit.CreateParameterObject(
			                                                      			1102, "Timeout"),
			                                                      		priorityLookUpEdit.CreateParameterObject(
			                                                      			1103, "Priority"),
			                                                      		generateEventLookUpEdit.CreateParameterObject(
			                                                      			1104, "Event"),
			                                                      		radiusSpinEdit.CreateParameterObject(1105, "Radius"),
			                                                      	});
		}

		/// <summary>
		/// Hands the three lookup editors their value/text arrays and the two spin editors their
		/// numeric bounds. The static arrays are already filled at this point, because static field
		/// initializers run before any instance constructor.
		/// </summary>
		private void SetConfigurationControlsProperties()
		{
			// The activate editor receives the two-entry array whose keys are 0 and 1.
			// OnEnableLookUpEditValueChanged compares the editor's value against 1, so these keys
			// and that comparison must stay in step.
			activateLookUpEdit.Initialize(AutoGeofencingActivation);
			// Forces creation of the layout control and then the activate editor, each only if it
			// has not been created yet. This happens after the activate editor is initialized and
			// before the priority and event editors are.
			if (!mainLayoutControl.Created)
			{
				mainLayoutControl.CreateControl();
			}
			if (!activateLookUpEdit.Created)
			{
				activateLookUpEdit.CreateControl();
			}
			// Priority takes keys 0 and 1, and the event editor takes keys 0 through 3, from the
			// arrays declared below.
			priorityLookUpEdit.Initialize(Priority);
			generateEventLookUpEdit.Initialize(GenerateEvent);

			// The first two arguments, 0 and 65535, match the MaxValue that InitializeComponent
			// sets on this spin editor, and the radius call's 0 and 1000000 match its MaxValue
			// too. A change to either limit should be made in both places.
			activationTimeoutSpinEdit.Numberize(0, 65535, 1, 60);
			radiusSpinEdit.Numberize(0, 1000000, 1, 100);
		}

		/// <summary>
		/// Converts the "Activate" parameter's value to an integer and doubles it. With the
		/// activation keys 0 and 1, the result is 0 when the feature is disabled and 2 when it is
		/// enabled. A null value gives 0, since Convert.ToInt32 returns 0 for null. A value that
		/// cannot be converted makes Convert.ToInt32 throw.
		/// </summary>
		public override int GetUsedByteCount()
		{
			int parameterCount = Convert.ToInt32(ConfigurationSection["Activate"]);
			return parameterCount * 2;
		}

		#endregion

		#region Event Handlers

		/// <summary>
		/// Value/text pairs for the activate editor. The integer key is the stored value and the
		/// text comes from the project's localized resources. The handler below treats key 1 as the
		/// enabled state.
		/// </summary>
		private static readonly KeyValuePair<int, string>[] AutoGeofencingActivation = new[]
                                                                                  	{
                                                                                  		new KeyValuePair<int, string>(0, tavl.Properties.Resources.Disabled),
                                                                                  		new KeyValuePair<int, string>(1, tavl.Properties.Resources.Enabled),
                                                                                  	};

		/// <summary>
		/// Two priority levels, keyed 0 and 1, with their display text taken from resources.
		/// </summary>
		private static readonly KeyValuePair<int, string>[] Priority = new[]
                                                                  		{
                                                                  			new KeyValuePair<int, string>(0, tavl.Properties.Resources.Low),
                                                                  			new KeyValuePair<int, string>(1, tavl.Properties.Resources.High),
                                                                  		};

		/// <summary>
		/// Four event choices keyed 0 to 3. The key, not the position in the list, is the value the
		/// editor holds, so reordering entries while keeping their keys leaves stored values
		/// unchanged.
		/// </summary>
		private static readonly KeyValuePair<int, string>[] GenerateEvent = new[]
                                                                       {
                                                                       	new KeyValuePair<int, string>(0, tavl.Properties.Resources.no_events),
                                                                       	new KeyValuePair<int, string>(1, tavl.Properties.Resources.on_enter),
                                                                       	new KeyValuePair<int, string>(2, tavl.Properties.Resources.on_exit),
                                                                       	new KeyValuePair<int, string>(3, tavl.Properties.Resources.on_both),
                                                                       };

		/// <summary>
		/// Wired to the activate editor's EditValueChanged event in InitializeComponent. It runs
		/// every time that editor's value changes, including changes made from code.
		/// </summary>
		private void OnEnableLookUpEditValueChanged(object sender, EventArgs e)
		{
			// Convert.ToInt32 turns a null EditValue into 0, so an empty editor counts as
			// disabled. A value that cannot be converted to an integer would throw here.
			int value = Convert.ToInt32(activateLookUpEdit.EditValue);
			// Only exactly 1 enables the other editors. For example, 0 gives false and 1 gives
			// true, and any other number, such as 2, also gives false.
			bool enableControls = value == 1;
			// The chained assignment sets all four dependent editors to the same Enabled state in
			// one statement. The activate editor itself is never disabled, so the user can always
			// switch the feature back on.
			activationTimeoutSpinEdit.Enabled = priorityLookUpEdit.Enabled = generateEventLookUpEdit.Enabled = radiusSpinEdit.Enabled = enableControls;
		}

		#endregion

		#region Resources

		/// <summary>
		/// Follows the standard disposing pattern. The designer container is released only on an
		/// explicit Dispose call, and the base class always gets to release its own resources
		/// afterwards.
		/// </summary>
		protected override void Dispose (bool disposing)
		{
			// When disposing is false, the call comes from a finalizer, and other managed objects
			// must not be touched then, so only the base call runs.
			if (disposing && (components != null))
			{
				components.Dispose ();
			}
			base.Dispose (disposing);
		}

		/// <summary>
		/// Builds the editors, their layout items and their appearance. Sizes, texts, masks and
		/// buttons come largely from the resource file for this type, so localized builds can
		/// change them without code changes.
		/// </summary>
		private void InitializeComponent ()
		{
            // Reads resources keyed by control name for AutoGeofencingPanel. Each ApplyResources
            // and GetObject call below looks up entries under that control's name plus a property
            // path.
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AutoGeofencingPanel));
            this.mainLayoutControl = new DevExpress.XtraLayout.LayoutControl();
            this.radiusSpinEdit = new DevExpress.XtraEditors.SpinEdit();
            this.generateEventLookUpEdit = new DevExpress.XtraEditors.LookUpEdit();
            this.priorityLookUpEdit = new DevExpress.XtraEditors.LookUpEdit();
            this.activationTimeoutSpinEdit = new DevExpress.XtraEditors.SpinEdit();
            this.activateLookUpEdit = new DevExpress.XtraEditors.LookUpEdit();
            this.mainLayoutControlGroup = new DevExpress.XtraLayout.LayoutControlGroup();
            this.activateLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.activationTimeoutLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.priorityLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.generateEventLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.radiusLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem1 = new DevExpress.XtraLayout.EmptySpaceItem();
            // SuspendLayout and BeginInit pause layout and property validation while many
            // properties are set. Each of these calls is matched by a ResumeLayout or EndInit at
            // the end of the method, in the same order.
            this.panel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.mainLayoutControl)).BeginInit();
            this.mainLayoutControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radiusSpinEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.generateEventLookUpEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.priorityLookUpEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.activationTimeoutSpinEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.activateLookUpEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mainLayoutControlGroup)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.activateLayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.activationTimeoutLayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.priorityLayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.generateEventLayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radiusLayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).BeginInit();
            // The panel's own layout is suspended last and resumed last, so child changes settle
            // before the panel lays itself out.
            this.SuspendLayout();
            // 
            // panel
            // 
            this.panel.Controls.Add(this.mainLayoutControl);
            // panel comes from the base class, and the layout control holding all five editors is
            // placed inside it.
            resources.ApplyResources(this.panel, "panel");
            // 
            // topLabel
            // 
            this.topLabel.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("topLabel.Appearance.Font")));
            // The label's font is read from resources first, then the remaining label properties
            // are applied from the same resource set.
            resources.ApplyResources(this.topLabel, "topLabel");
            // 
            // mainLayoutControl
            // 
            this.mainLayoutControl.Controls.Add(this.radiusSpinEdit);
            this.mainLayoutControl.Controls.Add(this.generateEventLookUpEdit);
            this.mainLayoutControl.Controls.Add(this.priorityLookUpEdit);
            this.mainLayoutControl.Controls.Add(this.activationTimeoutSpinEdit);
            this.mainLayoutControl.Controls.Add(this.activateLookUpEdit);
            resources.ApplyResources(this.mainLayoutControl, "mainLayoutControl");
            this.mainLayoutControl.Name = "mainLayoutControl";
            // This rectangle only places the designer's customization window at design time and
            // does not affect the running layout.
            this.mainLayoutControl.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(574, 227, 250, 350);
            // The root group holds the five editor items plus the empty space item that fills the
            // remaining height.
            this.mainLayoutControl.Root = this.mainLayoutControlGroup;
            // 
            // radiusSpinEdit
            // 
            resources.ApplyResources(this.radiusSpinEdit, "radiusSpinEdit");
            this.radiusSpinEdit.Name = "radiusSpinEdit";
            // The spin button type is stored in resources as a ButtonPredefines value and cast
            // back when the button is built.
            this.radiusSpinEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("radiusSpinEdit.Properties.Buttons"))))});
            this.radiusSpinEdit.Properties.Mask.EditMask = resources.GetString("radiusSpinEdit.Properties.Mask.EditMask");
            this.radiusSpinEdit.Properties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("radiusSpinEdit.Properties.Mask.UseMaskAsDisplayFormat")));
            // The decimal constructor taking four ints reads them as the low, middle and high 32
            // bits followed by a flags word. With 1000000, 0, 0, 0 the result is 1000000 with no
            // decimal places. This matches the upper bound passed to Numberize.
            this.radiusSpinEdit.Properties.MaxValue = new decimal(new int[] {
            1000000,
            0,
            0,
            0});
            this.radiusSpinEdit.StyleController = this.mainLayoutControl;
            // 
            // generateEventLookUpEdit
            // 
            resources.ApplyResources(this.generateEventLookUpEdit, "generateEventLookUpEdit");
            this.generateEventLookUpEdit.Name = "generateEventLookUpEdit";
            this.generateEventLookUpEdit.Properties.Appearance.Options.UseTextOptions = true;
            this.generateEventLookUpEdit.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.generateEventLookUpEdit.Properties.AppearanceDisabled.Options.UseTextOptions = true;
            this.generateEventLookUpEdit.Properties.AppearanceDisabled.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.generateEventLookUpEdit.Properties.AppearanceDropDown.Options.UseTextOptions = true;
            this.generateEventLookUpEdit.Properties.AppearanceDropDown.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.generateEventLookUpEdit.Properties.AppearanceDropDownHeader.Options.UseTextOptions = true;
            this.generateEventLookUpEdit.Properties.AppearanceDropDownHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.generateEventLookUpEdit.Properties.AppearanceFocused.Options.UseTextOptions = true;
            this.generateEventLookUpEdit.Properties.AppearanceFocused.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.generateEventLookUpEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("generateEventLookUpEdit.Properties.Buttons"))))});
            // NullText is the text shown while the editor holds no value, and it too is localized
            // through resources.
            this.generateEventLookUpEdit.Properties.NullText = resources.GetString("generateEventLookUpEdit.Properties.NullText");
            this.generateEventLookUpEdit.StyleController = this.mainLayoutControl;
            // 
            // priorityLookUpEdit
            // 
            resources.ApplyResources(this.priorityLookUpEdit, "priorityLookUpEdit");
            this.priorityLookUpEdit.Name = "priorityLookUpEdit";
            // The three lookup editors share the same alignment settings: text is centered in the
            // box, including when disabled or focused, while drop-down rows are aligned near. Each
            // setting takes effect only because the matching UseTextOptions flag is set to true.
            this.priorityLookUpEdit.Properties.Appearance.Options.UseTextOptions = true;
            this.priorityLookUpEdit.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.priorityLookUpEdit.Properties.AppearanceDisabled.Options.UseTextOptions = true;
            this.priorityLookUpEdit.Properties.AppearanceDisabled.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.priorityLookUpEdit.Properties.AppearanceDropDown.Options.UseTextOptions = true;
            this.priorityLookUpEdit.Properties.AppearanceDropDown.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.priorityLookUpEdit.Properties.AppearanceDropDownHeader.Options.UseTextOptions = true;
            this.priorityLookUpEdit.Properties.AppearanceDropDownHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.priorityLookUpEdit.Properties.AppearanceFocused.Options.UseTextOptions = true;
            this.priorityLookUpEdit.Properties.AppearanceFocused.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.priorityLookUpEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("priorityLookUpEdit.Properties.Buttons"))))});
            this.priorityLookUpEdit.Properties.NullText = resources.GetString("priorityLookUpEdit.Properties.NullText");
            this.priorityLookUpEdit.StyleController = this.mainLayoutControl;
            // 
            // activationTimeoutSpinEdit
            // 
            resources.ApplyResources(this.activationTimeoutSpinEdit, "activationTimeoutSpinEdit");
            this.activationTimeoutSpinEdit.Name = "activationTimeoutSpinEdit";
            this.activationTimeoutSpinEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("activationTimeoutSpinEdit.Properties.Buttons"))))});
            this.activationTimeoutSpinEdit.Properties.Mask.EditMask = resources.GetString("activationTimeoutSpinEdit.Properties.Mask.EditMask");
            this.activationTimeoutSpinEdit.Properties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("activationTimeoutSpinEdit.Properties.Mask.UseMaskAsDisplayFormat")));
            // Sets this editor's upper limit to 65535, the same bound as the Numberize call for
            // the timeout.
            this.activationTimeoutSpinEdit.Properties.MaxValue = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.activationTimeoutSpinEdit.StyleController = this.mainLayoutControl;
            // 
            // activateLookUpEdit
            // 
            resources.ApplyResources(this.activateLookUpEdit, "activateLookUpEdit");
            this.activateLookUpEdit.Name = "activateLookUpEdit";
            this.activateLookUpEdit.Properties.Appearance.Options.UseTextOptions = true;
            this.activateLookUpEdit.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.activateLookUpEdit.Properties.AppearanceDisabled.Options.UseTextOptions = true;
            this.activateLookUpEdit.Properties.AppearanceDisabled.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.activateLookUpEdit.Properties.AppearanceDropDown.Options.UseTextOptions = true;
            this.activateLookUpEdit.Properties.AppearanceDropDown.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.activateLookUpEdit.Properties.AppearanceDropDownHeader.Options.UseTextOptions = true;
            this.activateLookUpEdit.Properties.AppearanceDropDownHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.activateLookUpEdit.Properties.AppearanceFocused.Options.UseTextOptions = true;
            this.activateLookUpEdit.Properties.AppearanceFocused.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.activateLookUpEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("activateLookUpEdit.Properties.Buttons"))))});
            this.activateLookUpEdit.Properties.NullText = resources.GetString("activateLookUpEdit.Properties.NullText");
            this.activateLookUpEdit.StyleController = this.mainLayoutControl;
            // This editor is the only one with a change handler, and that handler controls whether
            // the other four editors are enabled.
            this.activateLookUpEdit.EditValueChanged += new System.EventHandler(this.OnEnableLookUpEditValueChanged);
            // 
            // mainLayoutControlGroup
            // 
            resources.ApplyResources(this.mainLayoutControlGroup, "mainLayoutControlGroup");
            // Hides the root group's border and caption so the items fill the panel without a
            // frame.
            this.mainLayoutControlGroup.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.False;
            this.mainLayoutControlGroup.GroupBordersVisible = false;
            // The order of this array does not set screen order, because each item's Location
            // below fixes its position.
            this.mainLayoutControlGroup.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.activateLayoutControlItem,
            this.activationTimeoutLayoutControlItem,
            this.priorityLayoutControlItem,
            this.generateEventLayoutControlItem,
            this.radiusLayoutControlItem,
            this.emptySpaceItem1});
            this.mainLayoutControlGroup.Location = new System.Drawing.Point(0, 0);
            this.mainLayoutControlGroup.Name = "Root";
            // The root is 546 by 417. Each item is 526 wide, and the items stack to 397 high,
            // since 120 plus the empty item's 277 is 397. That leaves 20 pixels of margin in each
            // direction.
            this.mainLayoutControlGroup.Size = new System.Drawing.Size(546, 417);
            this.mainLayoutControlGroup.TextVisible = false;
            // 
            // activateLayoutControlItem
            // 
            this.activateLayoutControlItem.Control = this.activateLookUpEdit;
            resources.ApplyResources(this.activateLayoutControlItem, "activateLayoutControlItem");
            // Each editor row is 24 high and starts 24 below the previous one: activate at 0,
            // timeout at 24, priority at 48, event at 72 and radius at 96. A new row would need
            // the rows below it moved down by 24.
            this.activateLayoutControlItem.Location = new System.Drawing.Point(0, 0);
            this.activateLayoutControlItem.Name = "activateLayoutControlItem";
            this.activateLayoutControlItem.Size = new System.Drawing.Size(526, 24);
            // All five captions share a 93 by 13 text area, so the editors line up in one column.
            this.activateLayoutControlItem.TextSize = new System.Drawing.Size(93, 13);
            // 
            // activationTimeoutLayoutControlItem
            // 
            this.activationTimeoutLayoutControlItem.Control = this.activationTimeoutSpinEdit;
            resources.ApplyResources(this.activationTimeoutLayoutControlItem, "activationTimeoutLayoutControlItem");
            this.activationTimeoutLayoutControlItem.Location = new System.Drawing.Point(0, 24);
            this.activationTimeoutLayoutControlItem.Name = "activationTimeoutLayoutControlItem";
            this.activationTimeoutLayoutControlItem.Size = new System.Drawing.Size(526, 24);
            this.activationTimeoutLayoutControlItem.TextSize = new System.Drawing.Size(93, 13);
            // 
            // priorityLayoutControlItem
            // 
            this.priorityLayoutControlItem.Control = this.priorityLookUpEdit;
            resources.ApplyResources(this.priorityLayoutControlItem, "priorityLayoutControlItem");
            this.priorityLayoutControlItem.Location = new System.Drawing.Point(0, 48);
            this.priorityLayoutControlItem.Name = "priorityLayoutControlItem";
            this.priorityLayoutControlItem.Size = new System.Drawing.Size(526, 24);
            this.priorityLayoutControlItem.TextSize = new System.Drawing.Size(93, 13);
            // 
            // generateEventLayoutControlItem
            // 
            this.generateEventLayoutControlItem.Control = this.generateEventLookUpEdit;
            resources.ApplyResources(this.generateEventLayoutControlItem, "generateEventLayoutControlItem");
            this.generateEventLayoutControlItem.Location = new System.Drawing.Point(0, 72);
            this.generateEventLayoutControlItem.Name = "generateEventLayoutControlItem";
            this.generateEventLayoutControlItem.Size = new System.Drawing.Size(526, 24);
            this.generateEventLayoutControlItem.TextSize = new System.Drawing.Size(93, 13);
            // 
            // radiusLayoutControlItem
            // 
            this.radiusLayoutControlItem.Control = this.radiusSpinEdit;
            resources.ApplyResources(this.radiusLayoutControlItem, "radiusLayoutControlItem");
            this.radiusLayoutControlItem.Location = new System.Drawing.Point(0, 96);
            this.radiusLayoutControlItem.Name = "radiusLayoutControlItem";
            this.radiusLayoutControlItem.Size = new System.Drawing.Size(526, 24);
            this.radiusLayoutControlItem.TextSize = new System.Drawing.Size(93, 13);
            // 
            // emptySpaceItem1
            // 
            this.emptySpaceItem1.AllowHotTrack = false;
            resources.ApplyResources(this.emptySpaceItem1, "emptySpaceItem1");
            // The empty item starts right after the radius row, at 96 plus 24, which is 120. It
            // absorbs the leftover height so the rows stay packed at the top.
            this.emptySpaceItem1.Location = new System.Drawing.Point(0, 120);
            this.emptySpaceItem1.Name = "emptySpaceItem1";
            this.emptySpaceItem1.Size = new System.Drawing.Size(526, 277);
            // A zero text size keeps the empty item from reserving caption space.
            this.emptySpaceItem1.TextSize = new System.Drawing.Size(0, 0);
            // 
            // $this
            // 
            resources.ApplyResources(this, "$this");
            this.Name = "AutoGeofencingPanel";
            // Resuming with false restores layout without forcing an immediate layout pass, which
            // then happens on the final ResumeLayout or when the panel is shown.
            this.panel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.mainLayoutControl)).EndInit();
            this.mainLayoutControl.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.radiusSpinEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.generateEventLookUpEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.priorityLookUpEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.activationTimeoutSpinEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.activateLookUpEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mainLayoutControlGroup)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.activateLayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.activationTimeoutLayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.priorityLayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.generateEventLayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radiusLayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).EndInit();
            // Matches the SuspendLayout on the panel itself and ends the batched setup.
            this.ResumeLayout(false);
            
        }

        /// <summary>
        /// Checked for null in Dispose before its components are released.
        /// </summary>
        private IContainer components;
        /// <summary>
        /// Hosts all five editors and, through the StyleController setting on each one, supplies
        /// their common style. It is created explicitly in SetConfigurationControlsProperties if it
        /// does not exist yet.
        /// </summary>
        private DevExpress.XtraLayout.LayoutControl mainLayoutControl;
        private DevExpress.XtraLayout.LayoutControlGroup mainLayoutControlGroup;
        /// <summary>
        /// The five editor fields are the controls wrapped into configuration parameters. Each is
        /// first assigned in InitializeComponent, so they are null until that method has run.
        /// </summary>
        private DevExpress.XtraEditors.SpinEdit radiusSpinEdit;
        private DevExpress.XtraEditors.LookUpEdit generateEventLookUpEdit;
        private DevExpress.XtraEditors.LookUpEdit priorityLookUpEdit;
        private DevExpress.XtraEditors.SpinEdit activationTimeoutSpinEdit;
        private DevExpress.XtraEditors.LookUpEdit activateLookUpEdit;
        private DevExpress.XtraLayout.LayoutControlItem activateLayoutControlItem;
        private DevExpress.XtraLayout.LayoutControlItem activationTimeoutLayoutControlItem;
        private DevExpress.XtraLayout.LayoutControlItem priorityLayoutControlItem;
        private DevExpress.XtraLayout.LayoutControlItem generateEventLayoutControlItem;
        private DevExpress.XtraLayout.LayoutControlItem radiusLayoutControlItem;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem1;

		#endregion
	}
}
