/*
 * Maps six profile parameters, ids 100 to 105, onto DevExpress editors through a
 * ConfigurationSection, which matches each id to an editor property. The constructor fills the
 * lookup editors with key/text lists before that mapping is built. The activation editor's value
 * drives the panel: 1 enables the six dependent editors and anything else disables them. The check
 * runs after binding and on every change of that value. The same value sets the byte count
 * reported by GetUsedByteCount. The iButton button asks the base panel to switch to
 * IButtonListPanel.
 */
namespace tavl.FM4Configuration.FM11 {
  using System;
  using System.Collections.Generic;
  using System.Windows.Forms;
  using DevExpress.XtraEditors.Controls;

  public class AutoGeofencingPanel : ConfigurationPanel {
    /// <summary>
    /// These are the editors whose Enabled state follows the activation value. The activation
    /// editor is left out so it can always be changed.
    /// </summary>
    private readonly List<Control> _autoGeofencingActivationDependentControls = null;

    private System.ComponentModel.IContainer components;
    private DevExpress.XtraEditors.SimpleButton ibuttonsButton;
    private Label label5;
    private Label label4;
    private Label label3;
    private Label label2;
    private Label label9;
    private Label label8;
    private Label label7;
    private Label label6;
    private DevExpress.XtraEditors.SpinEdit radiusSpinEdit;
    private DevExpress.XtraEditors.SpinEdit activationTimeoutSpinEdit;
    private DevExpress.XtraEditors.LookUpEdit generateEventLookUpEdit;
    private DevExpress.XtraEditors.LookUpEdit priorityLookUpEdit;
    private DevExpress.XtraEditors.LookUpEdit autoGeofencingActivationLookUpEdit;
    private DevExpress.XtraEditors.LookUpEdit deactyvateByLookUpEdit;
    private TableLayoutPanel tableLayoutPanel1;

    public AutoGeofencingPanel() {
      this.InitializeComponent();
      this.SetConfigurationControlsProperties();

      // This is built after InitializeComponent, so every listed field is already non-null.
      this._autoGeofencingActivationDependentControls = new List<Control>() {
        this.activationTimeoutSpinEdit, this.deactyvateByLookUpEdit, this.ibuttonsButton, this.priorityLookUpEdit, this.generateEventLookUpEdit, this.radiusSpinEdit,
      };
      // Lookup editors are tied through EditValue and spin editors through Value, so the stored
      // ints are the lookup keys or the spin numbers.
      this.ConfigurationSection = new ConfigurationSection(this, new List<ConfigurationParameterObject>() {
        new ConfigurationParameterObject { Id = 100, Name = "Auto-geofence deactivate", Type = typeof(int), Control = this.deactyvateByLookUpEdit, ControlPropertyName = "EditValue", Category = Telleza.Common.ConfigurationParameterCategory.Common },
        new ConfigurationParameterObject { Id = 101, Name = "Auto-geofence activate", Type = typeof(int), Control = this.autoGeofencingActivationLookUpEdit, ControlPropertyName = "EditValue", Category = Telleza.Common.ConfigurationParameterCategory.Common },
        new ConfigurationParameterObject { Id = 102, Name = "Auto-geofence activation timeout", Type = typeof(int), Control = this.activationTimeoutSpinEdit, ControlPropertyName = "Value", Category = Telleza.Common.ConfigurationParameterCategory.Common },
        new ConfigurationParameterObject { Id = 103, Name = "Auto-geofence priority", Type = typeof(int), Control = this.priorityLookUpEdit, ControlPropertyName = "EditValue", Category = Telleza.Common.ConfigurationParameterCategory.Common },
        new ConfigurationParameterObject { Id = 104, Name = "Auto-geofence event", Type = typeof(int), Control = this.generateEventLookUpEdit, ControlPropertyName = "EditValue", Category = Telleza.Common.ConfigurationParameterCategory.Common },
        new ConfigurationParameterObject { Id = 105, Name = "Auto-geofence radius", Type = typeof(int), Control = this.radiusSpinEdit, ControlPropertyName = "Value", Category = Telleza.Common.ConfigurationParameterCategory.Common },
      }, false);
    }

    private void SetConfigurationControlsProperties() {
      this.autoGeofencingActivationLookUpEdit.Properties.ValueMember = "Key";
      this.autoGeofencingActivationLookUpEdit.Properties.DisplayMember = "Value";
      this.autoGeofencingActivationLookUpEdit.Properties.Columns.Add(new LookUpColumnInfo("Value"));
      this.autoGeofencingActivationLookUpEdit.Properties.DataSource = new[] {
        new KeyValuePair<int, string>(0, tavl.Properties.Resources.Disable),
        new KeyValuePair<int, string>(1, tavl.Properties.Resources.Enable),
      };

      // Only the activation editor is created here, when it has not been created yet.
      if (!this.autoGeofencingActivationLookUpEdit.Created) {
        this.autoGeofencingActivationLookUpEdit.CreateControl();
      }

      this.deactyvateByLookUpEdit.Properties.ValueMember = "Key";
      this.deactyvateByLookUpEdit.Properties.DisplayMember = "Value";
      this.deactyvateByLookUpEdit.Properties.Columns.Add(new LookUpColumnInfo("Value"));
      // Key 0 maps to ignition and key 1 to iButton. The iButton choice relates to the button that
      // opens IButtonListPanel.
      this.deactyvateByLookUpEdit.Properties.DataSource = new[] {
        new KeyValuePair<int, string>(0, tavl.Properties.Resources.ignition),
        new KeyValuePair<int, string>(1, tavl.Properties.Resources.IButton),
      };

      this.priorityLookUpEdit.Properties.ValueMember = "Key";
      this.priorityLookUpEdit.Properties.DisplayMember = "Value";
      this.priorityLookUpEdit.Properties.Columns.Add(new LookUpColumnInfo("Value"));
      this.priorityLookUpEdit.Properties.DataSource = new[] {
        new KeyValuePair<int, string>(0, tavl.Properties.Resources.Low),
        new KeyValuePair<int, string>(1, tavl.Properties.Resources.High),
      };

      this.generateEventLookUpEdit.Properties.ValueMember = "Key";
      this.generateEventLookUpEdit.Properties.DisplayMember = "Value";
      this.generateEventLookUpEdit.Properties.Columns.Add(new LookUpColumnInfo("Value"));
      // The keys 0 to 3 run from no events, through enter and exit alone, to both.
      this.generateEventLookUpEdit.Properties.DataSource = new[] {
        new KeyValuePair<int, string>(0, tavl.Properties.Resources.no_events),
        new KeyValuePair<int, string>(1, tavl.Properties.Resources.on_enter),
        new KeyValuePair<int, string>(2, tavl.Properties.Resources.on_exit),
        new KeyValuePair<int, string>(3, tavl.Properties.Resources.on_both),
      };
    }

    override public int GetUsedByteCount() {
      // A disabled value of 0 gives 0 bytes and an enabled value of 1 gives 2 bytes. The unboxing
      // cast requires EditValue to hold a boxed int.
      int usedBytes = (int)this.autoGeofencingActivationLookUpEdit.EditValue * 2;

      return usedBytes;
    }

    override protected void SetDataBindings() {
      base.SetDataBindings();

      // This re-evaluates the dependent editors against the value that the base binding has just
      // loaded.
      this.CheckAutoGeofencingEnabled();
    }

    private void CheckAutoGeofencingEnabled() {
      // Convert.ToInt32 maps null to 0, so an unset editor disables the dependents. Only a value
      // of exactly 1 enables them.
      bool autoGeofencingAvl = Convert.ToInt32(this.autoGeofencingActivationLookUpEdit.EditValue) == 1;
      this._autoGeofencingActivationDependentControls.ForEach((c) => { c.Enabled = autoGeofencingAvl; });
    }

    private void ibuttonsButton_Click(object sender, EventArgs e) {
      this.OnSelectConfigurationPanel(typeof(IButtonListPanel));
    }

    /// <summary>
    /// InitializeComponent attaches this handler to the activation editor's EditValueChanged, so
    /// the dependents follow every change of that value.
    /// </summary>
    private void enableComboBox_SelectedIndexChanged(object sender, EventArgs e) {
      this.CheckAutoGeofencingEnabled();
    }

    override protected void Dispose(bool disposing) {
      if (disposing && this.components != null) {
        this.components.Dispose();
      }
      base.Dispose(disposing);
    }

    /// <summary>
    /// Texts, positions and sizes come from the resource file. The radius is capped at 1000000 and
    /// the timeout at 65535, with no fractional values. The controls sit in a grid with labels in
    /// column 0, editors in column 1 and unit labels in column 2.
    /// </summary>
    private void InitializeComponent() {
      var resources = new System.ComponentModel.ComponentResourceManager(typeof(AutoGeofencingPanel));
      this.label2 = new Label();
      this.label3 = new Label();
      this.label4 = new Label();
      this.label5 = new Label();
      this.ibuttonsButton = new DevExpress.XtraEditors.SimpleButton();
      this.label6 = new Label();
      this.label7 = new Label();
      this.label8 = new Label();
      this.label9 = new Label();
      this.radiusSpinEdit = new DevExpress.XtraEditors.SpinEdit();
      this.activationTimeoutSpinEdit = new DevExpress.XtraEditors.SpinEdit();
      this.generateEventLookUpEdit = new DevExpress.XtraEditors.LookUpEdit();
      this.priorityLookUpEdit = new DevExpress.XtraEditors.LookUpEdit();
      this.autoGeofencingActivationLookUpEdit = new DevExpress.XtraEditors.LookUpEdit();
      this.deactyvateByLookUpEdit = new DevExpress.XtraEditors.LookUpEdit();
      this.tableLayoutPanel1 = new TableLayoutPanel();
      this.panel.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)this.radiusSpinEdit.Properties).BeginInit();
      ((System.ComponentModel.ISupportInitialize)this.activationTimeoutSpinEdit.Properties).BeginInit();
      ((System.ComponentModel.ISupportInitialize)this.generateEventLookUpEdit.Properties).BeginInit();
      ((System.ComponentModel.ISupportInitialize)this.priorityLookUpEdit.Properties).BeginInit();
      ((System.ComponentModel.ISupportInitialize)this.autoGeofencingActivationLookUpEdit.Properties).BeginInit();
      ((System.ComponentModel.ISupportInitialize)this.deactyvateByLookUpEdit.Properties).BeginInit();
      this.tableLayoutPanel1.SuspendLayout();
      this.SuspendLayout();
      //
      // panel
      //
      this.panel.Controls.Add(this.tableLayoutPanel1);
      resources.ApplyResources(this.panel, "panel");
      //
      // topLabel
      //
      this.topLabel.Appearance.Font = (System.Drawing.Font)resources.GetObject("topLabel.Appearance.Font");
      resources.ApplyResources(this.topLabel, "topLabel");
      //
      // label2
      //
      resources.ApplyResources(this.label2, "label2");
      this.label2.Name = "label2";
      //
      // label3
      //
      resources.ApplyResources(this.label3, "label3");
      this.label3.Name = "label3";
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
      // ibuttonsButton
      //
      resources.ApplyResources(this.ibuttonsButton, "ibuttonsButton");
      this.ibuttonsButton.Name = "ibuttonsButton";
      this.ibuttonsButton.Click += new EventHandler(this.ibuttonsButton_Click);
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
      // radiusSpinEdit
      //
      resources.ApplyResources(this.radiusSpinEdit, "radiusSpinEdit");
      this.radiusSpinEdit.Name = "radiusSpinEdit";
      this.radiusSpinEdit.Properties.Appearance.Options.UseTextOptions = true;
      this.radiusSpinEdit.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
      this.radiusSpinEdit.Properties.Buttons.AddRange(new EditorButton[] { new EditorButton() });
      this.radiusSpinEdit.Properties.IsFloatValue = false;
      this.radiusSpinEdit.Properties.Mask.EditMask = resources.GetString("radiusSpinEdit.Properties.Mask.EditMask");
      this.radiusSpinEdit.Properties.MaxValue = new decimal(new int[] { 1000000, 0, 0, 0 });
      //
      // activationTimeoutSpinEdit
      //
      resources.ApplyResources(this.activationTimeoutSpinEdit, "activationTimeoutSpinEdit");
      this.activationTimeoutSpinEdit.Name = "activationTimeoutSpinEdit";
      this.activationTimeoutSpinEdit.Properties.Appearance.Options.UseTextOptions = true;
      this.activationTimeoutSpinEdit.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
      this.activationTimeoutSpinEdit.Properties.Buttons.AddRange(new EditorButton[] { new EditorButton() });
      this.activationTimeoutSpinEdit.Properties.IsFloatValue = false;
      this.activationTimeoutSpinEdit.Properties.Mask.EditMask = resources.GetString("activationTimeoutSpinEdit.Properties.Mask.EditMask");
      this.activationTimeoutSpinEdit.Properties.MaxValue = new decimal(new int[] { 65535, 0, 0, 0 });
      //
      // generateEventLookUpEdit
      //
      resources.ApplyResources(this.generateEventLookUpEdit, "generateEventLookUpEdit");
      this.generateEventLookUpEdit.Name = "generateEventLookUpEdit";
      this.generateEventLookUpEdit.Properties.Buttons.AddRange(new EditorButton[] {
        new EditorButton((ButtonPredefines)resources.GetObject("generateEventLookUpEdit.Properties.Buttons")) });
      this.generateEventLookUpEdit.Properties.ShowHeader = false;
      //
      // priorityLookUpEdit
      //
      resources.ApplyResources(this.priorityLookUpEdit, "priorityLookUpEdit");
      this.priorityLookUpEdit.Name = "priorityLookUpEdit";
      this.priorityLookUpEdit.Properties.Buttons.AddRange(new EditorButton[] {
        new EditorButton((ButtonPredefines)resources.GetObject("priorityLookUpEdit.Properties.Buttons")) });
      this.priorityLookUpEdit.Properties.ShowHeader = false;
      //
      // autoGeofencingActivationLookUpEdit
      //
      resources.ApplyResources(this.autoGeofencingActivationLookUpEdit, "autoGeofencingActivationLookUpEdit");
      this.autoGeofencingActivationLookUpEdit.Name = "autoGeofencingActivationLookUpEdit";
      this.autoGeofencingActivationLookUpEdit.Properties.Buttons.AddRange(new EditorButton[] {
        new EditorButton((ButtonPredefines)resources.GetObject("autoGeofencingActivationLookUpEdit.Properties.Buttons")) });
      this.autoGeofencingActivationLookUpEdit.Properties.ShowHeader = false;
      this.autoGeofencingActivationLookUpEdit.EditValueChanged += new EventHandler(this.enableComboBox_SelectedIndexChanged);
      //
      // deactyvateByLookUpEdit
      //
      resources.ApplyResources(this.deactyvateByLookUpEdit, "deactyvateByLookUpEdit");
      this.deactyvateByLookUpEdit.Name = "deactyvateByLookUpEdit";
      this.deactyvateByLookUpEdit.Properties.Buttons.AddRange(new EditorButton[] {
        new EditorButton((ButtonPredefines)resources.GetObject("deactyvateByLookUpEdit.Properties.Buttons")) });
      this.deactyvateByLookUpEdit.Properties.ShowHeader = false;
      //
      // tableLayoutPanel1
      //
      resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
      this.tableLayoutPanel1.Controls.Add(this.activationTimeoutSpinEdit, 1, 1);
      this.tableLayoutPanel1.Controls.Add(this.autoGeofencingActivationLookUpEdit, 1, 0);
      this.tableLayoutPanel1.Controls.Add(this.label9, 2, 6);
      this.tableLayoutPanel1.Controls.Add(this.generateEventLookUpEdit, 1, 5);
      this.tableLayoutPanel1.Controls.Add(this.radiusSpinEdit, 1, 6);
      this.tableLayoutPanel1.Controls.Add(this.label8, 0, 6);
      this.tableLayoutPanel1.Controls.Add(this.priorityLookUpEdit, 1, 4);
      this.tableLayoutPanel1.Controls.Add(this.deactyvateByLookUpEdit, 1, 2);
      this.tableLayoutPanel1.Controls.Add(this.label2, 0, 0);
      this.tableLayoutPanel1.Controls.Add(this.label7, 0, 5);
      this.tableLayoutPanel1.Controls.Add(this.label3, 0, 1);
      this.tableLayoutPanel1.Controls.Add(this.label6, 0, 4);
      this.tableLayoutPanel1.Controls.Add(this.label5, 0, 2);
      this.tableLayoutPanel1.Controls.Add(this.ibuttonsButton, 1, 3);
      this.tableLayoutPanel1.Controls.Add(this.label4, 2, 1);
      this.tableLayoutPanel1.Name = "tableLayoutPanel1";
      //
      // AutoGeofencingPanel
      //
      resources.ApplyResources(this, "$this");
      this.Name = "AutoGeofencingPanel";
      this.panel.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)this.radiusSpinEdit.Properties).EndInit();
      ((System.ComponentModel.ISupportInitialize)this.activationTimeoutSpinEdit.Properties).EndInit();
      ((System.ComponentModel.ISupportInitialize)this.generateEventLookUpEdit.Properties).EndInit();
      ((System.ComponentModel.ISupportInitialize)this.priorityLookUpEdit.Properties).EndInit();
      ((System.ComponentModel.ISupportInitialize)this.autoGeofencingActivationLookUpEdit.Properties).EndInit();
      ((System.ComponentModel.ISupportInitialize)this.deactyvateByLookUpEdit.Properties).EndInit();
      this.tableLayoutPanel1.ResumeLayout(false);
      this.tableLayoutPanel1.PerformLayout();
      this.ResumeLayout(false);
    }
  }
}
