/*
 * Lets the user edit thirteen fixed K-Line data elements: a list box names each element, and a
 * grid of editors on the right is data-bound to the selected one. Values come from the current
 * profile through GetCurrentProfileParameterValue, are copied into KLineElement objects and
 * wrapped in a BindingSource. PullData later writes them back with
 * SetCurrentProfileParameterValue. SetDataBindings must run first, because it builds that
 * BindingSource through CreateNewBindingSource, and PullData and the selection handler do nothing
 * while it is null. Changing the selection moves the binding position and swaps the event-mode
 * choices to fit the element.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using Telleza.Common;
using Jalterex.Logging;
using telleza.FM4Configuration.FM53;

namespace tavl.FM4Configuration.FM53
{
    public class KLineDataPanel : ConfigurationPanel
    {
        /// <summary>
        /// Each element owns a block of ten parameter ids starting here, and the five offsets below
        /// pick the ids inside it. For example, Index 8 gives a base of 1080: enable 1080, priority
        /// 1081, high 1082, low 1083, event 1084.
        /// </summary>
        private const int ElementStartPropId = 1000;
        private const int ElementRangeOffset = 10;

        /// <summary>
        /// Used as the list box DisplayMember, so it must match the KLineElement property that
        /// holds the element's name.
        /// </summary>
        private const string ElementNamePropName = "Name";

        private const int ElementEnablePropIdOffset = 0;
        /// <summary>
        /// The *PropName strings are binding data members, so each must match a KLineElement
        /// property name exactly or the binding in SetDataBindings will not resolve.
        /// </summary>
        private const string ElementEnablePropName = "Enabled";

        private const int ElementPriorityPropIdOffset = 1;
        private const string ElementPriorityPropName = "Priority";

        private const int ElementHLevelPropIdOffset = 2;
        private const string ElementHLevelPropName = "HighLevel";

        private const int ElementLLevelPropIdOffset = 3;
        private const string ElementLLevelPropName = "LowLevel";

        private const int ElementOperandPropIdOffset = 4;
        private const string ElementOperandPropName = "GenerateEvent";

        private readonly ILog _log = LogManager.GetLogger(typeof (KLineDataPanel));

        private BindingSource _bindingSource;
        private List<KLineElement> _kLineElementList;

        /// <summary>
        /// Each pair is a localized display text and the integer kept on the element and written to
        /// the profile.
        /// </summary>
        private readonly KeyValuePair<string, int>[] _enableStatus =
        {
            new KeyValuePair<string, int>(Properties.Resources.Disabled, 0),
            new KeyValuePair<string, int>(Properties.Resources.Enabled, 1)
        };

        /// <summary>
        /// Reduced event-mode list for elements without GenerateEventAllModes. Its values 3 and 5
        /// are the same as the matching entries in _operandsFull, so a stored value keeps its
        /// meaning when the list is swapped.
        /// </summary>
        private readonly KeyValuePair<string, int>[] _operands = new[]
        {
            new KeyValuePair<string, int>(Properties.Resources.Monitoring, 3),
            new KeyValuePair<string, int>(Properties.Resources.OnChange, 5)
        };

        /// <summary>
        /// Full six-mode list. In the element list only Speed sets GenerateEventAllModes, so only
        /// Speed is shown these choices.
        /// </summary>
        private readonly KeyValuePair<string, int>[] _operandsFull = new[]
        {
            new KeyValuePair<string, int>(Properties.Resources.EventOnExit, 0),
            new KeyValuePair<string, int>(Properties.Resources.EventOnEntrance, 1),
            new KeyValuePair<string, int>(Properties.Resources.EventOnBoth, 2),
            new KeyValuePair<string, int>(Properties.Resources.Monitoring, 3),
            new KeyValuePair<string, int>(Properties.Resources.Hysteresis, 4),
            new KeyValuePair<string, int>(Properties.Resources.OnChange, 5)
        };

        private readonly KeyValuePair<string, int>[] _priority =
        {
            new KeyValuePair<string, int>(Properties.Resources.Low, 0),
            new KeyValuePair<string, int>(Properties.Resources.High, 1)
        };

        public KLineDataPanel()
        {
            InitializeComponent();
            // Forces the enable lookup's control to be created before it is initialized below.
            if (!propertyInputEnabledLookUpEdit.Created)
            {
                propertyInputEnabledLookUpEdit.CreateControl();
            }

            lowLevelSpinEdit.Numberize(0, 255, 1, 255);
            highLevelSpinEdit.Numberize(0, 255, 1, 255);

            propertyInputEnabledLookUpEdit.Initialize(_enableStatus);
            priorityLookUpEdit.Initialize(_priority);
            generateEventLookUpEdit.Initialize(_operandsFull);

            // The element list and the list box's data source are set up last, after every editor
            // has been initialized.
            CreateKLineElementList();
        }

        public BindingSource BindingSource { get; set; }

        public override void ShowNewParams(bool isNewFirmware)
        {
        }

        /// <summary>
        /// Copies the edited element values back into the profile. It returns early when there is
        /// no table, no rows or no binding source (a failed or missing load).
        /// </summary>
        public override void PullData()
        {
            base.PullData();

            if (_table == null)
            {
                return;
            }

            if (_table.Rows.Count == 0)
            {
                return;
            }

            if (_bindingSource == null)
            {
                return;
            }

            // Commits any pending edit on the current element first, so a value still being edited
            // is included in the writes below.
            _bindingSource.EndEdit();

            foreach (KLineElement element in _kLineElementList)
            {
                int propBase = ElementStartPropId + (element.Index*ElementRangeOffset);
                // All five ids are written for every element. This includes HighLevel and LowLevel
                // for elements without HighLowEnabled, which CreateNewBindingSource never loaded,
                // so they are written with whatever value the element holds.
                SetCurrentProfileParameterValue(propBase + ElementEnablePropIdOffset, element.Enabled,
                    ConfigurationParameterCategory.IO);
                SetCurrentProfileParameterValue(propBase + ElementPriorityPropIdOffset, element.Priority,
                    ConfigurationParameterCategory.IO);
                SetCurrentProfileParameterValue(propBase + ElementHLevelPropIdOffset, element.HighLevel,
                    ConfigurationParameterCategory.IO);
                SetCurrentProfileParameterValue(propBase + ElementLLevelPropIdOffset, element.LowLevel,
                    ConfigurationParameterCategory.IO);
                SetCurrentProfileParameterValue(propBase + ElementOperandPropIdOffset, element.GenerateEvent,
                    ConfigurationParameterCategory.IO);
            }
        }

        /// <summary>
        /// Rebuilds the editor bindings from fresh profile data. The first list item is selected
        /// before the bindings are rebuilt.
        /// </summary>
        protected override void SetDataBindings()
        {
            base.SetDataBindings();

            if (propertyInputListBoxControl.ItemCount > 0)
            {
                propertyInputListBoxControl.SelectedIndex = 0;
            }

            // Existing bindings are cleared first. WinForms throws if a second binding is added
            // for the same control property, so repeated calls would fail without this.
            propertyInputEnabledLookUpEdit.DataBindings.Clear();
            priorityLookUpEdit.DataBindings.Clear();
            highLevelSpinEdit.DataBindings.Clear();
            lowLevelSpinEdit.DataBindings.Clear();
            generateEventLookUpEdit.DataBindings.Clear();

            // The editors are bound only when every needed parameter was found. Otherwise they
            // stay unbound.
            if (CreateNewBindingSource())
            {
                // OnPropertyChanged pushes each edit into the current KLineElement at once rather
                // than on validation.
                Binding enableBinding = new Binding("EditValue", _bindingSource,
                    ElementEnablePropName, true, DataSourceUpdateMode.OnPropertyChanged);
                propertyInputEnabledLookUpEdit.DataBindings.Add(enableBinding);

                Binding priorityBinding = new Binding("EditValue", _bindingSource,
                    ElementPriorityPropName, true, DataSourceUpdateMode.OnPropertyChanged);
                priorityLookUpEdit.DataBindings.Add(priorityBinding);

                // Spin editors bind through Value, while the lookups bind through EditValue.
                Binding hLevelBinding = new Binding("Value", _bindingSource,
                    ElementHLevelPropName, true, DataSourceUpdateMode.OnPropertyChanged);
                highLevelSpinEdit.DataBindings.Add(hLevelBinding);

                Binding lLevelBinding = new Binding("Value", _bindingSource,
                    ElementLLevelPropName, true, DataSourceUpdateMode.OnPropertyChanged);
                lowLevelSpinEdit.DataBindings.Add(lLevelBinding);

                Binding operandBinding = new Binding("EditValue", _bindingSource,
                    ElementOperandPropName, true, DataSourceUpdateMode.OnPropertyChanged);
                generateEventLookUpEdit.DataBindings.Add(operandBinding);
            }
        }

        /// <summary>
        /// Loads every element from the profile and returns true with a new _bindingSource, or
        /// returns false on the first missing parameter. The field is nulled up front, so a false
        /// result always leaves it null, even though elements earlier in the list may already hold
        /// new values. Convert.ToInt32 throws on values it cannot convert, and that exception is
        /// not caught here.
        /// </summary>
        public bool CreateNewBindingSource()
        {
            _bindingSource = null;

            int propBase;
            object value;

            foreach (KLineElement element in _kLineElementList)
            {
                propBase = ElementStartPropId + (element.Index*ElementRangeOffset);

                if ((value =
                    GetCurrentProfileParameterValue(
                        propBase + ElementEnablePropIdOffset, ConfigurationParameterCategory.IO)) == null)
                {
                    return false;
                }
                element.Enabled = Convert.ToInt32(value, CultureInfo.InvariantCulture);

                if ((value =
                    GetCurrentProfileParameterValue(propBase + ElementPriorityPropIdOffset,
                        ConfigurationParameterCategory.IO)) == null)
                {
                    return false;
                }
                element.Priority = Convert.ToInt32(value, CultureInfo.InvariantCulture);

                // Only elements with HighLowEnabled (in the element list, only Speed) read their
                // high and low levels. The others leave both properties untouched.
                if (element.HighLowEnabled)
                {
                    if ((value =
                        GetCurrentProfileParameterValue(propBase + ElementHLevelPropIdOffset,
                            ConfigurationParameterCategory.IO)) == null)
                    {
                        return false;
                    }
                    element.HighLevel = Convert.ToInt32(value, CultureInfo.InvariantCulture);

                    if ((value =
                        GetCurrentProfileParameterValue(
                            propBase + ElementLLevelPropIdOffset, ConfigurationParameterCategory.IO)) == null)
                    {
                        return false;
                    }
                    element.LowLevel = Convert.ToInt32(value, CultureInfo.InvariantCulture);
                }

                if ((value =
                    GetCurrentProfileParameterValue(
                        propBase + ElementOperandPropIdOffset, ConfigurationParameterCategory.IO)) == null)
                {
                    return false;
                }
                element.GenerateEvent = Convert.ToInt32(value, CultureInfo.InvariantCulture);
            }

            // An empty data member binds the list itself, so Current is a KLineElement.
            _bindingSource = new BindingSource(_kLineElementList, string.Empty);

            return true;
        }

        public void ReCreatePropertyEnableBinding()
        {
        }

        /// <summary>
        /// Owner-draws each list row. Enabled elements get an "(Enabled) - " prefix, for example
        /// "(Enabled) - Speed". The selected row is drawn white on royal blue, and other rows black
        /// on white. Setting Handled stops the default drawing.
        /// </summary>
        private void propertyInputListBoxControl_DrawItem(object sender, ListBoxDrawItemEventArgs e)
        {
            List<KLineElement> elementList = propertyInputListBoxControl.DataSource as List<KLineElement>;
            if (elementList == null)
            {
                return;
            }

            try
            {
                KLineElement element = elementList[e.Index];

                // Convert.ToBoolean on the int is true for any nonzero Enabled value, not only for
                // 1.
                string drawString = Convert.ToBoolean(element.Enabled)
                    ? string.Format("({0}) - {1}", Properties.Resources.Enabled, element.Name)
                    : element.Name;

                if ((e.State & DrawItemState.Selected) != 0)
                {
                    e.Cache.FillRectangle(new SolidBrush(Color.RoyalBlue), e.Bounds);
                    e.Cache.DrawString(drawString, e.Appearance.Font, new SolidBrush(Color.White), e.Bounds,
                        e.Appearance.GetStringFormat());
                    e.Handled = true;
                }
                else
                {
                    e.Cache.FillRectangle(new SolidBrush(Color.White), e.Bounds);
                    e.Cache.DrawString(drawString, e.Appearance.Font, new SolidBrush(Color.Black), e.Bounds,
                        e.Appearance.GetStringFormat());
                    e.Handled = true;
                }
            }
            catch (Exception ex)
            {
                _log.Warn(ex);
            }
        }

        /// <summary>
        /// Enables the other editors only when the enable lookup holds a nonzero value. A null
        /// EditValue converts to 0, so the editors are disabled. After that, the level editors are
        /// narrowed further to elements with HighLowEnabled.
        /// </summary>
        private void propertyInputEnabledLookUpEdit_EditValueChanged(object sender, EventArgs e)
        {
            priorityLookUpEdit.Enabled =
                highLevelSpinEdit.Enabled =
                    lowLevelSpinEdit.Enabled =
                        generateEventLookUpEdit.Enabled = !(Convert.ToInt32(propertyInputEnabledLookUpEdit.EditValue) == 0);

            KLineElement element = _bindingSource != null ? _bindingSource.Current as KLineElement : null;
            // With no current element the method returns before Refresh, so the list text is not
            // redrawn in that case.
            if (element == null)
            {
                return;
            }

            highLevelSpinEdit.Enabled &= element.HighLowEnabled;
            lowLevelSpinEdit.Enabled &= element.HighLowEnabled;

            // Redraws the list so the "(Enabled)" prefix follows the new value.
            propertyInputListBoxControl.Refresh();
        }

        /// <summary>
        /// Keeps the bound element in step with the list box selection.
        /// </summary>
        private void propertyInputListBoxControl_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (_bindingSource == null)
            {
                return;
            }

            int index = propertyInputListBoxControl.SelectedIndex;
            // SelectedIndex is -1 when nothing is selected, and the upper bound guards against the
            // list being longer than the binding source.
            if (index < 0 || index >= _bindingSource.Count)
            {
                return;
            }

            generateEventLookUpEdit.DataBindings.DefaultDataSourceUpdateMode = DataSourceUpdateMode.Never;
            // The position is moved before UpdateElementControls so that Current is the newly
            // selected element. The update mode is returned to OnPropertyChanged afterwards.
            _bindingSource.Position = index;
            KLineElement element = (KLineElement) _bindingSource.Current;
            UpdateElementControls(element);
            generateEventLookUpEdit.DataBindings.DefaultDataSourceUpdateMode = DataSourceUpdateMode.OnPropertyChanged;
        }

        /// <summary>
        /// Swaps the event lookup between the full and reduced choice lists, and only when the list
        /// actually has to change. It also sets the level editors to enabled only for a
        /// HighLowEnabled element whose Enabled is nonzero.
        /// </summary>
        private void UpdateElementControls(KLineElement element)
        {
            if (element.GenerateEventAllModes && generateEventLookUpEdit.Properties.DataSource != _operandsFull)
            {
                generateEventLookUpEdit.Properties.DataSource = _operandsFull;
            }
            else if (!element.GenerateEventAllModes && generateEventLookUpEdit.Properties.DataSource == _operandsFull)
            {
                generateEventLookUpEdit.Properties.DataSource = _operands;
            }

            highLevelSpinEdit.Enabled =
                lowLevelSpinEdit.Enabled = (element.HighLowEnabled && element.Enabled != 0);
        }

        /// <summary>
        /// Builds the fixed element list. Indexes run 0 to 10 and then 12 and 13, so no parameters
        /// are read or written in the 1110 to 1119 block. Speed is the only element with level
        /// editing and the full set of event modes.
        /// </summary>
        private void CreateKLineElementList()
        {
            _kLineElementList = new List<KLineElement>
            {
                new KLineElement {Index = 0, Name = "Driver Recognize"},
                new KLineElement {Index = 1, Name = "Driver 1 Working State"},
                new KLineElement {Index = 2, Name = "Driver 2 Working State"},
                new KLineElement {Index = 3, Name = "Overspeed"},
                new KLineElement {Index = 4, Name = "Driver 1 Card"},
                new KLineElement {Index = 5, Name = "Driver 2 Card"},
                new KLineElement {Index = 6, Name = "Driver 1 Time rel state"},
                new KLineElement {Index = 7, Name = "Driver 2 Time rel state"},
                new KLineElement {Index = 8, Name = "Speed", HighLowEnabled = true, GenerateEventAllModes = true},
                new KLineElement {Index = 9, Name = "Odometer"},
                new KLineElement {Index = 10, Name = "Distance of current journey"},
                new KLineElement {Index = 12, Name = "Driver 1 ID"},
                new KLineElement {Index = 13, Name = "Driver 2 ID"}
            };

            propertyInputListBoxControl.DisplayMember = ElementNamePropName;
            propertyInputListBoxControl.DataSource = _kLineElementList;
        }

        #region Component Designer generated code

        /// <summary>
        /// components may still be null here, so it is only disposed when it was created.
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
        /// Places the list box in column 0 of tableLayoutPanel3 and the five label and editor rows
        /// (enable, priority, high, low, event) in tableLayoutPanel4 in column 1. It also wires the
        /// enable-change, selection-change and draw-item handlers that drive the panel.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(KLineDataPanel));
            this.propertyLabel = new System.Windows.Forms.Label();
            this.priorityLabel = new System.Windows.Forms.Label();
            this.hLevelLabel = new System.Windows.Forms.Label();
            this.lowLevelLabel = new System.Windows.Forms.Label();
            this.operandLabel = new System.Windows.Forms.Label();
            this.propertyInputEnabledLookUpEdit = new DevExpress.XtraEditors.LookUpEdit();
            this.lowLevelSpinEdit = new DevExpress.XtraEditors.SpinEdit();
            this.generateEventLookUpEdit = new DevExpress.XtraEditors.LookUpEdit();
            this.highLevelSpinEdit = new DevExpress.XtraEditors.SpinEdit();
            this.priorityLookUpEdit = new DevExpress.XtraEditors.LookUpEdit();
            this.propertyInputListBoxControl = new DevExpress.XtraEditors.ListBoxControl();
            this.tableLayoutPanel4 = new System.Windows.Forms.TableLayoutPanel();
            this.tableLayoutPanel3 = new System.Windows.Forms.TableLayoutPanel();
            this.panel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.propertyInputEnabledLookUpEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lowLevelSpinEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.generateEventLookUpEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.highLevelSpinEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.priorityLookUpEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.propertyInputListBoxControl)).BeginInit();
            this.tableLayoutPanel4.SuspendLayout();
            this.tableLayoutPanel3.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel
            // 
            this.panel.Controls.Add(this.tableLayoutPanel3);
            resources.ApplyResources(this.panel, "panel");
            // 
            // topLabel
            // 
            this.topLabel.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("topLabel.Appearance.Font")));
            resources.ApplyResources(this.topLabel, "topLabel");
            // 
            // propertyLabel
            // 
            resources.ApplyResources(this.propertyLabel, "propertyLabel");
            this.propertyLabel.Name = "propertyLabel";
            // 
            // priorityLabel
            // 
            resources.ApplyResources(this.priorityLabel, "priorityLabel");
            this.priorityLabel.Name = "priorityLabel";
            // 
            // hLevelLabel
            // 
            resources.ApplyResources(this.hLevelLabel, "hLevelLabel");
            this.hLevelLabel.Name = "hLevelLabel";
            // 
            // lowLevelLabel
            // 
            resources.ApplyResources(this.lowLevelLabel, "lowLevelLabel");
            this.lowLevelLabel.Name = "lowLevelLabel";
            // 
            // operandLabel
            // 
            resources.ApplyResources(this.operandLabel, "operandLabel");
            this.operandLabel.Name = "operandLabel";
            // 
            // propertyInputEnabledLookUpEdit
            // 
            resources.ApplyResources(this.propertyInputEnabledLookUpEdit, "propertyInputEnabledLookUpEdit");
            this.propertyInputEnabledLookUpEdit.Name = "propertyInputEnabledLookUpEdit";
            this.propertyInputEnabledLookUpEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("propertyInputEnabledLookUpEdit.Properties.Buttons"))))});
            this.propertyInputEnabledLookUpEdit.EditValueChanged += new System.EventHandler(this.propertyInputEnabledLookUpEdit_EditValueChanged);
            // 
            // lowLevelSpinEdit
            // 
            resources.ApplyResources(this.lowLevelSpinEdit, "lowLevelSpinEdit");
            this.lowLevelSpinEdit.Name = "lowLevelSpinEdit";
            this.lowLevelSpinEdit.Properties.Buttons.Add(new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("lowLevelSpinEdit.Properties.Buttons")))));
            this.lowLevelSpinEdit.Properties.Mask.EditMask = resources.GetString("lowLevelSpinEdit.Properties.Mask.EditMask");
            // 
            // generateEventLookUpEdit
            // 
            resources.ApplyResources(this.generateEventLookUpEdit, "generateEventLookUpEdit");
            this.generateEventLookUpEdit.Name = "generateEventLookUpEdit";
            this.generateEventLookUpEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("generateEventLookUpEdit.Properties.Buttons"))))});
            // 
            // highLevelSpinEdit
            // 
            resources.ApplyResources(this.highLevelSpinEdit, "highLevelSpinEdit");
            this.highLevelSpinEdit.Name = "highLevelSpinEdit";
            this.highLevelSpinEdit.Properties.Buttons.Add(new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("highLevelSpinEdit.Properties.Buttons")))));
            this.highLevelSpinEdit.Properties.Mask.EditMask = resources.GetString("highLevelSpinEdit.Properties.Mask.EditMask");
            // 
            // priorityLookUpEdit
            // 
            resources.ApplyResources(this.priorityLookUpEdit, "priorityLookUpEdit");
            this.priorityLookUpEdit.Name = "priorityLookUpEdit";
            this.priorityLookUpEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("priorityLookUpEdit.Properties.Buttons"))))});
            // 
            // propertyInputListBoxControl
            // 
            resources.ApplyResources(this.propertyInputListBoxControl, "propertyInputListBoxControl");
            this.propertyInputListBoxControl.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("propertyInputListBoxControl.Appearance.Font")));
            this.propertyInputListBoxControl.Appearance.Options.UseFont = true;
            this.propertyInputListBoxControl.Name = "propertyInputListBoxControl";
            this.propertyInputListBoxControl.SelectedIndexChanged += new System.EventHandler(this.propertyInputListBoxControl_SelectedIndexChanged);
            this.propertyInputListBoxControl.DrawItem += new DevExpress.XtraEditors.ListBoxDrawItemEventHandler(this.propertyInputListBoxControl_DrawItem);
            // 
            // tableLayoutPanel4
            // 
            resources.ApplyResources(this.tableLayoutPanel4, "tableLayoutPanel4");
            this.tableLayoutPanel4.Controls.Add(this.propertyInputEnabledLookUpEdit, 1, 0);
            this.tableLayoutPanel4.Controls.Add(this.generateEventLookUpEdit, 1, 4);
            this.tableLayoutPanel4.Controls.Add(this.lowLevelSpinEdit, 1, 3);
            this.tableLayoutPanel4.Controls.Add(this.priorityLabel, 0, 1);
            this.tableLayoutPanel4.Controls.Add(this.propertyLabel, 0, 0);
            this.tableLayoutPanel4.Controls.Add(this.highLevelSpinEdit, 1, 2);
            this.tableLayoutPanel4.Controls.Add(this.operandLabel, 0, 4);
            this.tableLayoutPanel4.Controls.Add(this.priorityLookUpEdit, 1, 1);
            this.tableLayoutPanel4.Controls.Add(this.lowLevelLabel, 0, 3);
            this.tableLayoutPanel4.Controls.Add(this.hLevelLabel, 0, 2);
            this.tableLayoutPanel4.Name = "tableLayoutPanel4";
            // 
            // tableLayoutPanel3
            // 
            resources.ApplyResources(this.tableLayoutPanel3, "tableLayoutPanel3");
            this.tableLayoutPanel3.Controls.Add(this.propertyInputListBoxControl, 0, 0);
            this.tableLayoutPanel3.Controls.Add(this.tableLayoutPanel4, 1, 0);
            this.tableLayoutPanel3.Name = "tableLayoutPanel3";
            // 
            // KLineDataPanel
            // 
            resources.ApplyResources(this, "$this");
            this.Name = "KLineDataPanel";
            this.panel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.propertyInputEnabledLookUpEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lowLevelSpinEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.generateEventLookUpEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.highLevelSpinEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.priorityLookUpEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.propertyInputListBoxControl)).EndInit();
            this.tableLayoutPanel4.ResumeLayout(false);
            this.tableLayoutPanel4.PerformLayout();
            this.tableLayoutPanel3.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private IContainer components;
        private Label propertyLabel;
        private Label hLevelLabel;
        private Label priorityLabel;
        private Label lowLevelLabel;
        private Label operandLabel;
        private SpinEdit lowLevelSpinEdit;
        private LookUpEdit generateEventLookUpEdit;
        private SpinEdit highLevelSpinEdit;
        private LookUpEdit priorityLookUpEdit;
        private LookUpEdit propertyInputEnabledLookUpEdit;
        private ListBoxControl propertyInputListBoxControl;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel3;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel4;
    }
}
