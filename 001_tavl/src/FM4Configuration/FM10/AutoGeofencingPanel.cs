/*
 * Builds a WinForms panel of five editors for automatic geofencing and exposes them as one
 * configuration section. The constructor first creates the controls, then binds the three lookups
 * to fixed key/text tables and sets numeric limits on the two spin edits, and only then wraps all
 * five editors as parameter objects with ids 1101 to 1105, so every referenced control already
 * exists. The activate lookup enables or disables the other four editors whenever its value
 * changes. The byte count reported to the caller is derived from the activate value alone.
 */
namespace tavl.FM4Configuration.FM10
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Windows.Forms;

    using DevExpress.XtraEditors;
    using DevExpress.XtraLayout;

    using Telleza.Common;

    using Properties;

    /// <summary>
    /// Class that represents FM10 geofencing panel.
    /// </summary>
    public class AutoGeofencingPanel : ConfigurationPanel
    {
        #region Fields

        /// <summary>
        /// Never assigned here, so Dispose only releases it if other code sets it.
        /// </summary>
        private IContainer components;
        private LayoutControl mainLayoutControl;
        private LayoutControlGroup mainLayoutControlGroup;
        private SpinEdit radiusSpinEdit;
        private LookUpEdit generateEventLookUpEdit;
        private LookUpEdit priorityLookUpEdit;
        private SpinEdit activationTimeoutSpinEdit;
        private LookUpEdit activateLookUpEdit;
        private LayoutControlItem activateLayoutControlItem;
        private LayoutControlItem activationTimeoutLayoutControlItem;
        private LayoutControlItem priorityLayoutControlItem;
        private LayoutControlItem generateEventLayoutControlItem;
        private LayoutControlItem radiusLayoutControlItem;
        private EmptySpaceItem emptySpaceItem1;
        /// <summary>
        /// Shared by all instances. The integer keys are what the lookup stores as its value,
        /// through the ValueMember "Key" set by SetDataSource; the texts are only shown.
        /// </summary>
        private static readonly KeyValuePair<int, string>[] AutoGeofencingActivation = new[]
        {
            new KeyValuePair<int, string>(0, Resources.Disabled), 
            new KeyValuePair<int, string>(1, Resources.Enabled)
        };
        /// <summary>
        /// Key 0 is low priority and key 1 is high; the key, not the text, is the value read back.
        /// </summary>
        private static readonly KeyValuePair<int, string>[] Priority = new[] 
        {
            new KeyValuePair<int, string>(0, Resources.Low),
            new KeyValuePair<int, string>(1, Resources.High)
        };
        /// <summary>
        /// Four choices keyed 0 to 3, stored in the same way as the other tables.
        /// </summary>
        private static readonly KeyValuePair<int, string>[] GenerateEvent = new[] 
        {
            new KeyValuePair<int, string>(0, Resources.no_events),
            new KeyValuePair<int, string>(1, Resources.on_enter),
            new KeyValuePair<int, string>(2, Resources.on_exit),
            new KeyValuePair<int, string>(3, Resources.on_both)
        };
        #endregion

        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="AutoGeofencingPanel"/> class.
        /// </summary>
        public AutoGeofencingPanel()
        {
            // Must run first, because every later step reads the editor fields it assigns.
            this.InitializeComponent();
            this.SetConfigurationControlsProperties();
            this.SetConfigurationSection();
            this.CreateControl();
        }

        #endregion

        #region Methods

        /// <summary>
        /// Sets the configuration section.
        /// </summary>
        private void SetConfigurationSection()
        {
            // No type is passed, so each parameter gets int as its type and "EditValue" as its
            // bound property, because every editor here is a BaseEdit.
            ConfigurationSection = new ConfigurationSection(
                this,
                new List<ConfigurationParameterObject>
                {
                    this.activateLookUpEdit.CreateParameterObject(1101, "Activate", ConfigurationParameterCategory.GeofencingConfiguration),
                    this.activationTimeoutSpinEdit.CreateParameterObject( 1102, "Timeout", ConfigurationParameterCategory.GeofencingConfiguration),
                    this.priorityLookUpEdit.CreateParameterObject( 1103, "Priority", ConfigurationParameterCategory.GeofencingConfiguration),
                    this.generateEventLookUpEdit.CreateParameterObject( 1104, "Event", ConfigurationParameterCategory.GeofencingConfiguration),
                    this.radiusSpinEdit.CreateParameterObject( 1105, "Radius", ConfigurationParameterCategory.GeofencingConfiguration),
                },
                false);
        }

        /// <summary>
        /// Sets the configuration controls properties.
        /// </summary>
        private void SetConfigurationControlsProperties()
        {
            this.activateLookUpEdit.Initialize(AutoGeofencingActivation);
            // Handle creation is forced for the layout control and the activate editor right after
            // the activate table is bound, before the remaining editors are set up.
            if (!this.mainLayoutControl.Created)
            {
                this.mainLayoutControl.CreateControl();
            }
            if (!this.activateLookUpEdit.Created)
            {
                this.activateLookUpEdit.CreateControl();
            }
            this.priorityLookUpEdit.Initialize(Priority);
            this.generateEventLookUpEdit.Initialize(GenerateEvent);
            // The first two arguments match the MaxValue of 65535 given to this editor in
            // InitializeComponent.
            this.activationTimeoutSpinEdit.Numberize(0, 65535, 1, 60);
            // The first two arguments match the MaxValue of 1000000 given to the radius editor in
            // InitializeComponent.
            this.radiusSpinEdit.Numberize(0, 1000000, 1, 100);
        }

        /// <summary>
        /// Calculates sum of bytes delimited by used configurations.
        /// </summary>
        /// <returns>
        /// Byte count.
        /// </returns>
        public override int GetUsedByteCount()
        {
            // Convert.ToInt32 turns a null value into 0, so an unset activate counts as disabled.
            int count = Convert.ToInt32(this.ConfigurationSection["Activate"]);
            // Disabled (0) gives 0 bytes and Enabled (1) gives 2 bytes.
            return count * 2;
        }

        /// <summary>
        /// Called when enable look up edit value changed.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        private void OnEnableLookUpEditValueChanged(object sender, EventArgs e)
        {
            // A null EditValue converts to 0, so only a selected key of exactly 1 turns the
            // dependent editors on.
            if (Convert.ToInt32(this.activateLookUpEdit.EditValue) == 1)
            {
                // The chained assignment gives the same flag to all four dependent editors in one
                // step.
                this.activationTimeoutSpinEdit.Enabled = this.priorityLookUpEdit.Enabled = this.generateEventLookUpEdit.Enabled = this.radiusSpinEdit.Enabled = true;
            }
            else
            {
                this.activationTimeoutSpinEdit.Enabled = this.priorityLookUpEdit.Enabled = this.generateEventLookUpEdit.Enabled = this.radiusSpinEdit.Enabled = false;
            }
        }

        #endregion

        #region Designer Methods

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">if set to <c>true</c> [disposing].</param>
        protected override void Dispose(Boolean disposing)
        {
            if (disposing && (this.components != null))
                this.components.Dispose();
            // Runs whether or not disposing is true, so the base panel always gets its own
            // cleanup.
            base.Dispose(disposing);
        }

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            var resources = new System.ComponentModel.ComponentResourceManager(typeof(AutoGeofencingPanel));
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
            this.SuspendLayout();
            // 
            // panel
            // 
            this.panel.Controls.Add(this.mainLayoutControl);
            resources.ApplyResources(this.panel, "panel");
            // 
            // topLabel
            // 
            this.topLabel.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("topLabel.Appearance.Font")));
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
            this.mainLayoutControl.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(574, 227, 250, 350);
            this.mainLayoutControl.Root = this.mainLayoutControlGroup;
            // 
            // radiusSpinEdit
            // 
            resources.ApplyResources(this.radiusSpinEdit, "radiusSpinEdit");
            this.radiusSpinEdit.Name = "radiusSpinEdit";
            this.radiusSpinEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("radiusSpinEdit.Properties.Buttons"))))});
            this.radiusSpinEdit.Properties.Mask.EditMask = resources.GetString("radiusSpinEdit.Properties.Mask.EditMask");
            this.radiusSpinEdit.Properties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("radiusSpinEdit.Properties.Mask.UseMaskAsDisplayFormat")));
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
            this.generateEventLookUpEdit.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.generateEventLookUpEdit.Properties.AppearanceDisabled.Options.UseTextOptions = true;
            this.generateEventLookUpEdit.Properties.AppearanceDisabled.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.generateEventLookUpEdit.Properties.AppearanceDropDown.Options.UseTextOptions = true;
            this.generateEventLookUpEdit.Properties.AppearanceDropDown.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.generateEventLookUpEdit.Properties.AppearanceDropDownHeader.Options.UseTextOptions = true;
            this.generateEventLookUpEdit.Properties.AppearanceDropDownHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.generateEventLookUpEdit.Properties.AppearanceFocused.Options.UseTextOptions = true;
            this.generateEventLookUpEdit.Properties.AppearanceFocused.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.generateEventLookUpEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("generateEventLookUpEdit.Properties.Buttons"))))});
            this.generateEventLookUpEdit.Properties.NullText = resources.GetString("generateEventLookUpEdit.Properties.NullText");
            this.generateEventLookUpEdit.StyleController = this.mainLayoutControl;
            // 
            // priorityLookUpEdit
            // 
            resources.ApplyResources(this.priorityLookUpEdit, "priorityLookUpEdit");
            this.priorityLookUpEdit.Name = "priorityLookUpEdit";
            this.priorityLookUpEdit.Properties.Appearance.Options.UseTextOptions = true;
            this.priorityLookUpEdit.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.priorityLookUpEdit.Properties.AppearanceDisabled.Options.UseTextOptions = true;
            this.priorityLookUpEdit.Properties.AppearanceDisabled.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.priorityLookUpEdit.Properties.AppearanceDropDown.Options.UseTextOptions = true;
            this.priorityLookUpEdit.Properties.AppearanceDropDown.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.priorityLookUpEdit.Properties.AppearanceDropDownHeader.Options.UseTextOptions = true;
            this.priorityLookUpEdit.Properties.AppearanceDropDownHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.priorityLookUpEdit.Properties.AppearanceFocused.Options.UseTextOptions = true;
            this.priorityLookUpEdit.Properties.AppearanceFocused.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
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
            this.activateLookUpEdit.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.activateLookUpEdit.Properties.AppearanceDisabled.Options.UseTextOptions = true;
            this.activateLookUpEdit.Properties.AppearanceDisabled.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.activateLookUpEdit.Properties.AppearanceDropDown.Options.UseTextOptions = true;
            this.activateLookUpEdit.Properties.AppearanceDropDown.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.activateLookUpEdit.Properties.AppearanceDropDownHeader.Options.UseTextOptions = true;
            this.activateLookUpEdit.Properties.AppearanceDropDownHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.activateLookUpEdit.Properties.AppearanceFocused.Options.UseTextOptions = true;
            this.activateLookUpEdit.Properties.AppearanceFocused.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.activateLookUpEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("activateLookUpEdit.Properties.Buttons"))))});
            this.activateLookUpEdit.Properties.NullText = resources.GetString("activateLookUpEdit.Properties.NullText");
            this.activateLookUpEdit.StyleController = this.mainLayoutControl;
            this.activateLookUpEdit.EditValueChanged += new System.EventHandler(this.OnEnableLookUpEditValueChanged);
            // 
            // mainLayoutControlGroup
            // 
            resources.ApplyResources(this.mainLayoutControlGroup, "mainLayoutControlGroup");
            this.mainLayoutControlGroup.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.mainLayoutControlGroup.GroupBordersVisible = false;
            this.mainLayoutControlGroup.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.activateLayoutControlItem,
            this.activationTimeoutLayoutControlItem,
            this.priorityLayoutControlItem,
            this.generateEventLayoutControlItem,
            this.radiusLayoutControlItem,
            this.emptySpaceItem1});
            this.mainLayoutControlGroup.Location = new System.Drawing.Point(0, 0);
            this.mainLayoutControlGroup.Name = "Root";
            this.mainLayoutControlGroup.Size = new System.Drawing.Size(546, 417);
            this.mainLayoutControlGroup.TextVisible = false;
            // 
            // activateLayoutControlItem
            // 
            this.activateLayoutControlItem.Control = this.activateLookUpEdit;
            resources.ApplyResources(this.activateLayoutControlItem, "activateLayoutControlItem");
            this.activateLayoutControlItem.Location = new System.Drawing.Point(0, 0);
            this.activateLayoutControlItem.Name = "activateLayoutControlItem";
            this.activateLayoutControlItem.Size = new System.Drawing.Size(526, 24);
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
            this.emptySpaceItem1.Location = new System.Drawing.Point(0, 120);
            this.emptySpaceItem1.Name = "emptySpaceItem1";
            this.emptySpaceItem1.Size = new System.Drawing.Size(526, 277);
            this.emptySpaceItem1.TextSize = new System.Drawing.Size(0, 0);
            // 
            // AutoGeofencingPanel
            // 
            resources.ApplyResources(this, "$this");
            this.Name = "AutoGeofencingPanel";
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
            this.ResumeLayout(false);

        }

        #endregion
    }
}
