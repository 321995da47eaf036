/*
 * Shows a dialog that sends device commands to a set of object ids through SessionData.Service. It
 * works in two ways: one command picked from a list, or a batch of configuration parameters. The
 * constructor builds one label and value control per configuration parameter, nested as group box,
 * table, sub-group box and table, and binds them to a shared ConfigurationParameters model. Load
 * and Save move that model to and from XML files. Send either posts the chosen command or starts a
 * background worker that sends each enabled parameter. The command list arrives later from an
 * async service call and gets a placeholder row at index 0.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.IO;
using System.Linq;
using System.Net;
using System.Windows.Forms;
using System.Xml.Serialization;
using DevExpress.XtraEditors;
using DevExpress.XtraTab;
using Telleza.Common;
using tavl.WebRef;
using Jalterex.Windows.Forms;
using tavl.Properties;
using System.Drawing;
namespace tavl.GprsCommands
{
    public class FrmGprsConfiguration : XtraForm
    {
        /// <summary>
        /// Command id used for every configuration parameter in
        /// sendConfigurationBackgroundWorker_DoWork. The commands tab instead sends the id chosen
        /// in comboBoxCommands.
        /// </summary>
        private const int SetConfigCommandId = 48;
        /// <summary>
        /// Shared by the Save and Load dialogs. The double extension only matches because both
        /// dialogs set SupportMultiDottedExtensions.
        /// </summary>
        private const string ConfigFileFilter = "Configuration file (*.cfg.xml)|*.cfg.xml|All Files (*.*)|*.*";
        /// <summary>
        /// Holds the label of the first parameter built by CreateControl; isFirstLabelControl turns
        /// false after that single assignment.
        /// </summary>
        private Control firstLabelControl;
        private bool isFirstLabelControl = true;
        /// <summary>
        /// The one model behind the configuration tab: generated controls bind to it, Save
        /// serializes it, Load copies values into it and the worker reads its enabled parameters.
        /// </summary>
        private readonly ConfigurationParameters _parameters;
        /// <summary>
        /// Stays null until the first successful GetGprsCommands result, and both
        /// FillCommandDataSet and the completed handler skip their work once it is set.
        /// </summary>
        private DataSet commandsDataSet;
        /// <summary>
        /// Every send loops over these ids, so N ids mean N service calls per command or parameter.
        /// </summary>
        private readonly int[] _objectIds = new int[]{};
        private readonly ModuleType _moduleType = ModuleType.Jalterex;
        private System.ComponentModel.IContainer components;
        private XtraTabControl mainTabControl;
        private XtraTabPage smsCommandsTabPage;
        private XtraTabPage configurationTabPage;
        private Label profilesLabel;
        private ComboBox profilesComboBox;
        private SimpleButton btnClose;
        private SimpleButton btnSend;
        private SimpleButton btnSave;
        private SimpleButton btnLoad;
        private TableLayoutPanel groupsLayoutPanel;
        private BackgroundWorker sendConfigurationBackgroundWorker;
        private Label operationLabel;
        private Label moduleTypeLabel;
        private ComboBox comboBoxCommands;
        private Panel panelControl;
        private Label labelCommand;
        private SimpleButton buttonBack;
        /// <summary>
        /// The order matters: _parameters must exist before the profile binding and
        /// InitializeConfiguration use it. The binding is added before InitializeConfiguration sets
        /// the combo's DataSource, so SelectedValue is pushed into Profile once the list exists.
        /// </summary>
        public FrmGprsConfiguration(ModuleType moduleType, int[] objectIds, bool showBackButton)
        {
            InitializeComponent();
            _parameters = ConfigurationParameters.CreateParameters(moduleType);
            _moduleType = moduleType;
            _objectIds = objectIds;
            moduleTypeLabel.Text = _moduleType.ToString();
            //Binding for profiles
            profilesComboBox.DataBindings.Add("SelectedValue", _parameters, "Profile");
            InitializeConfiguration();
            // Starts the async fetch only; comboBoxCommands stays empty until
            // Service_GetGprsCommandsCompleted runs.
            FillCommandDataSet();
            buttonBack.Visible = showBackButton;
            // Under Mono a close validates every child, those of the other tab too, and a
            // configuration value left unmatched (StringConfigurationParameter) kept Close and
            // Back from closing the window; Windows validates only the active control.
            FormClosing += (s, e) => e.Cancel = false;
        }
        #region Load/Save/Send methods

        /// <summary>
        /// Builds the whole configuration tab with layout suspended, so adding many rows does not
        /// lay out after each one. The finally block resumes layout even if a control fails to
        /// build.
        /// </summary>
        private void InitializeConfiguration()
        {
            SuspendLayout();
            try
            {
                if (_moduleType == ModuleType.Jalterex)
                {

                    // The Jalterex profile list holds keys 1 to 4; SendConfiguration accepts only a
                    // selected value in that same range, so both must change together.
                    profilesComboBox.DataSource =
                        Enumerable.Range(1, 4)
                            .Select(x => new KeyValuePair<int, string>(x, string.Format("{0} {1}", Resources.Profile, x)))
                            .ToList();
                    profilesComboBox.ValueMember = "Key";
                    profilesComboBox.DisplayMember = "Value";
                    profilesComboBox.SelectedIndex = 0;

                }
                // Controls appear in the order of _parameters.Parameters; groups and sub-groups
                // are created the first time a parameter names them.
                foreach (var parameter in _parameters.Parameters)
                {
                    CreateControl(parameter);
                }
            }
            finally
            {
                // Each group and sub-group container was SuspendLayout-ed when created in the Get*
                // methods, so they are resumed here, innermost first, before the form itself.
                ResumeLayout(groupsLayoutPanel.Controls.OfType<Control>());
                ResumeLayout();
            }
        }

        /// <summary>
        /// Adds the label in column 0 and the value in column 1 of the sub-group table, using the
        /// current RowCount as the new row index. For example, the first parameter of a sub-group
        /// lands in row 0 and RowCount becomes 1, so the next goes to row 1.
        /// </summary>
        private void CreateControl(ConfigurationParameter parameter)
        {
            var subGroupLayout = GetSubGroupLayout(parameter.Group, parameter.SubGroup) as TableLayoutPanel;
            var labelControl = parameter.GetLabelControl();
            var valueControl = parameter.GetValueControl();
            // Mono starts a control's bindings (and a drop-down's list) only when its BindingContext
            // changes, which it does not tell a control added to a parent not yet created.
            labelControl.BindingContext = valueControl.BindingContext = BindingContext;

            subGroupLayout.Controls.Add(labelControl, 0, subGroupLayout.RowCount);
            subGroupLayout.Controls.Add(valueControl, 1, subGroupLayout.RowCount);
            subGroupLayout.RowCount++;
            subGroupLayout.RowStyles.Add(new RowStyle(SizeType.AutoSize));

            if (isFirstLabelControl)
            {
                firstLabelControl = labelControl;
                isFirstLabelControl = false;
            }
        }

        /// <summary>
        /// Resumes layout depth first: each control's descendants are resumed before the control
        /// itself, so a parent lays out with children that are already settled.
        /// </summary>
        public void ResumeLayout(IEnumerable<Control> controls)
        {
            foreach (Control control in controls)
            {
                System.Windows.Forms.Control.ControlCollection ctrls = control.Controls;
                if (ctrls.Count != 0)
                {
                    ResumeLayout(ctrls.OfType<Control>());
                }
                control.ResumeLayout();
            }
        }

        /// <summary>
        /// Find-or-create keyed by the name "{group}_GroupControl", so every parameter with the
        /// same group shares one box. New boxes stack one per row of groupsLayoutPanel in order of
        /// first use.
        /// </summary>
        private Control GetGroupControl(string group)
        {
            string name = string.Format("{0}_GroupControl", group);

            GroupBox control = groupsLayoutPanel.Controls[name] as GroupBox;
            if (control == null)
            {
                control = new GroupBox();
                control.SuspendLayout();
                // Post-increment: the box goes into the row equal to the old count, and the count
                // grows by one.
                groupsLayoutPanel.Controls.Add(control, 0, groupsLayoutPanel.RowCount++);
                groupsLayoutPanel.RowStyles.Add(new RowStyle(SizeType.AutoSize));
                control.Name = name;
                control.Text = group;
                control.AutoSize = true;
                control.AutoSizeMode = AutoSizeMode.GrowOnly;
                // Starts at the panel width minus padding with height 100; AutoSize with GrowOnly
                // then enlarges it to fit its contents but never shrinks it.
                control.Size = new Size(groupsLayoutPanel.Width - control.Padding.Horizontal, 100);
                control.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
                // This handler and the similar ones on the nested containers send a click on empty
                // space to groupsLayoutPanel, moving focus off the value editors.
                control.Click += groupsLayoutPanel_Click;
            }
            return control;
        }

        /// <summary>
        /// One table per group box holds that group's sub-group boxes; it is looked up by name
        /// inside the box returned by GetGroupControl.
        /// </summary>
        private Control GetGroupLayout(string group)
        {
            string name = string.Format("{0}_GroupLayout", group);

            Control groupControl = GetGroupControl(group);
            TableLayoutPanel control = groupControl.Controls[name] as TableLayoutPanel;
            if (control == null)
            {
                control = new TableLayoutPanel();
                control.SuspendLayout();
                groupControl.Controls.Add(control);
                // Docked at the top, not filling: Mono sizes an AutoSize group box from a filling
                // child's bounds plus its own padding, so each layout grew the box (and the child
                // with it) by 13 px, and showing the tab took 15 s of layouts that lost clicks.
                control.Dock = DockStyle.Top;
                control.Name = name;
                control.AutoSize = true;
                control.AutoSizeMode = AutoSizeMode.GrowOnly;
                control.Click += groupsLayoutPanel_Click;
            }
            return control;
        }

        /// <summary>
        /// The name includes the group, so the same sub-group name under two groups yields two
        /// separate boxes.
        /// </summary>
        public Control GetSubGroupControl(string group, string subgroup)
        {
            string name = string.Format("{0}_{1}_SubGroupControl", group, subgroup);

            Control groupLayout = GetGroupLayout(group);
            GroupBox control = groupLayout.Controls[name] as GroupBox;
            if (control == null)
            {
                control = new GroupBox();
                control.SuspendLayout();
                groupLayout.Controls.Add(control);
                control.Name = name;
                control.Text = subgroup;
                control.AutoSize = true;
                control.AutoSizeMode = AutoSizeMode.GrowOnly;
                control.Width = groupLayout.Width - control.Padding.Horizontal;
                control.Anchor = AnchorStyles.Left | AnchorStyles.Right;
                control.Click += groupsLayoutPanel_Click;
            }
            return control;
        }

        /// <summary>
        /// The innermost container: a two-column table whose rows are added by CreateControl. The
        /// two equal percent weights split the width evenly.
        /// </summary>
        public Control GetSubGroupLayout(string group, string subgroup)
        {
            string name = string.Format("{0}_{1}_SubGroupLayout", group, subgroup);

            Control subGroupControl = GetSubGroupControl(group, subgroup);
            TableLayoutPanel control = subGroupControl.Controls[name] as TableLayoutPanel;
            if (control == null)
            {
                control = new TableLayoutPanel();
                control.SuspendLayout();
                subGroupControl.Controls.Add(control);
                control.Name = name;
                // At the top, as the group layout (GetGroupLayout).
                control.Dock = DockStyle.Top;
                control.ColumnCount = 2;
                control.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 0.5f));
                control.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 0.5f));
                // Starts at zero so the first CreateControl row index is 0.
                control.RowCount = 0;
                control.AutoSize = true;
                control.AutoSizeMode = AutoSizeMode.GrowOnly;
                control.Click += groupsLayoutPanel_Click;
            }
            return control;
        }

        #endregion

        #region Event handlers

        /// <summary>
        /// Writes the whole _parameters model as XML. FileMode.Create truncates an existing file,
        /// after the dialog's overwrite prompt. Any error is shown in a message box and not
        /// rethrown.
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            using (var dialog = new SaveFileDialog
            {
                SupportMultiDottedExtensions = true,
                Filter = ConfigFileFilter,
                AddExtension = true,
                OverwritePrompt = true,
            })
            {
                if (dialog.ShowDialog() != DialogResult.OK)
                {
                    return;
                }
                try
                {
                    // FromTypes returns one serializer per type passed; the single entry is for
                    // ConfigurationParameters.
                    XmlSerializer serializer = XmlSerializer.FromTypes(new[] { typeof(ConfigurationParameters) }).First();
                    using (var stream = File.Open(dialog.FileName, FileMode.Create, FileAccess.ReadWrite, FileShare.None))
                    {
                        serializer.Serialize(stream, _parameters);
                    }
                }
                catch (Exception ex)
                {
                    MessageBox.Show("Error serializing: " + ex, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }

        /// <summary>
        /// Reads a saved model and merges it into _parameters instead of replacing it, so the
        /// existing bindings keep their source. Files for another module type are rejected before
        /// anything changes. The profile is copied first, then values are copied only for
        /// parameters that match by Id and are enabled in the file. Parameters missing from the
        /// file keep their current values, and extra ones in the file are ignored.
        /// </summary>
        private void btnLoad_Click(object sender, EventArgs e)
        {
            using (var dialog = new OpenFileDialog
            {
                SupportMultiDottedExtensions = true,
                Filter = ConfigFileFilter,
                AddExtension = true,
            })
            {
                if (dialog.ShowDialog() != DialogResult.OK)
                {
                    return;
                }
                try
                {
                    XmlSerializer serializer = XmlSerializer.FromTypes(new[] { typeof(ConfigurationParameters) }).First();
                    using (var stream = File.Open(dialog.FileName, FileMode.Open, FileAccess.Read, FileShare.Read))
                    {
                        var parameters = serializer.Deserialize(stream) as ConfigurationParameters;
                        if (parameters == null)
                        {
                            MessageBox.Show("Failed to load settings from file", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            return;
                        }
                        if (parameters.ModuleType != _parameters.ModuleType)
                        {
                            MessageBox.Show(string.Format("The selected file is not supported for {0} modules.\n It is for {1} modules.", _parameters.ModuleType, parameters.ModuleType),
                                "Error: Module type mismatch",
                                MessageBoxButtons.OK,
                                MessageBoxIcon.Error
                                );
                            return;
                        }
                        _parameters.Profile = parameters.Profile;
                        foreach (var parameter in _parameters.Parameters)
                        {
                            // If the file holds the same Id twice, the first occurrence wins.
                            var loaded = parameters.Parameters.FirstOrDefault(x => x.Id == parameter.Id);
                            if (loaded != null && loaded.IsEnabled)
                            {
                                parameter.SetValue(loaded);
                            }
                        }
                        configurationTabPage.Invalidate(true);
                        // SetValue changes the model only; re-reading every binding is what makes
                        // the controls show the loaded values.
                        ReloadConfigurationBindings();
                    }
                }
                catch (Exception ex)
                {
                    MessageBox.Show("Error serializing: " + ex, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }

        /// <summary>
        /// Walks every control under the configuration tab, the tab included, and pulls each
        /// binding's current source value into its control.
        /// </summary>
        private void ReloadConfigurationBindings()
        {
            var controls = GetControls(configurationTabPage);
            foreach (var control in controls)
            {
                foreach (var binding in control.DataBindings.OfType<Binding>())
                {
                    binding.ReadValue();
                }
            }
        }

        /// <summary>
        /// Returns descendants before the control itself (post-order); self is a one-item sequence
        /// so it can be concatenated.
        /// </summary>
        private IEnumerable<Control> GetControls(Control control)
        {
            var self = Enumerable.Range(0, 1).Select(_ => control);
            return control.Controls.OfType<Control>().SelectMany(GetControls).Concat(self);
        }

        private void mainTabControl_Selected(object sender, TabPageEventArgs e)
        {
            EnableDisableButtons();
        }

        private void EnableDisableButtons()
        {
            // Index 0 is the commands tab and index 1 the configuration tab, matching the order
            // they are added in InitializeComponent. This method shows Load/Save on index 1, and
            // the Load handler hides them at start.
            if (mainTabControl.SelectedTabPageIndex == 0)
            {
                btnLoad.Enabled = false;
                btnLoad.Visible = false;
                btnSave.Enabled = false;
                btnSave.Visible = false;
            }
            else if (mainTabControl.SelectedTabPageIndex == 1)
            {
                btnLoad.Enabled = true;
                btnLoad.Visible = true;
                btnSave.Enabled = true;
                btnSave.Visible = true;
            }

        }

        /// <summary>
        /// Returns OK to the caller; buttonBack returns Retry, so the caller can tell the two
        /// apart.
        /// </summary>
        private void btnClose_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.OK;
            Close();
        }

        /// <summary>
        /// Dispatches by the active tab. Errors in the commands path are logged and shown here. The
        /// configuration path only starts the worker, and BackgroundWorker hands exceptions raised
        /// in DoWork to RunWorkerCompleted rather than to this catch.
        /// </summary>
        private void btnSend_Click(object sender, EventArgs e)
        {
            try
            {
                if (mainTabControl.SelectedTabPage == configurationTabPage)
                {
                    SendConfiguration();
                }
                else if (mainTabControl.SelectedTabPage == smsCommandsTabPage)
                {
                    SendCommands();
                }
            }
            catch (Exception ex)
            {
                MainForm.Log.Error(ex);
                MessageBox.Show(this, "Error while sending GPRS command", "Exception", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// The profile starts at -1 meaning "none". A null selection or a value that cannot be cast
        /// to int leaves it at -1, which falls outside 1–4 and shows the "profile not selected"
        /// message. For example, a SelectedValue of 3 starts the worker, while null shows the
        /// message.
        /// </summary>
        private void SendConfiguration()
        {
            var profile = -1;
            if (profilesComboBox.SelectedValue != null)
            {
                try
                {
                    profile = (int)profilesComboBox.SelectedValue;
                }
                catch (Exception)
                {
                }
            }
            if (1 <= profile && profile <= 4)
            {
                sendConfigurationBackgroundWorker.RunWorkerAsync();
                return;
            }

            RtlAwareMessageBox.Show(this, Resources.GprsCommandsProfileNotSelected, Resources.Error, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
        }

        #region Send commands

        /// <summary>
        /// Ids above zero exclude the placeholder row (-1) inserted at index 0. The parameter text
        /// is built once and sent to every object id. One success message follows all the sends,
        /// and an exception stops the remaining ids and goes to LogAndShowExeption. The operation
        /// label is hidden afterwards either way.
        /// </summary>
        private void SendCommands()
        {
            if ((int)comboBoxCommands.SelectedValue > 0)
            {
                operationLabel.Text = Resources.GprsCommandsSendingCommandLabel;
                operationLabel.Visible = true;
                // The control found here is the one CreateUserControl put into panelControl for
                // the selected command; with none present nothing is sent.
                GprsCommandXtraControl control = panelControl.FindControl<GprsCommandXtraControl>();
                if (control != null)
                {
                    if (!control.ValidateAll())
                    {
                        XtraMessageBox.Show(this, Resources.GprsCommandsValidationErrorsPrompt, Resources.Error);
                    }
                    else
                    {
                        var text = control.GetParameters();
                        try
                        {
                            foreach (var id in _objectIds)
                            {
                                SessionData.Service.SendGprsCommand(
                                    id,
                                    (int)comboBoxCommands.SelectedValue,
                                    text);
                            }

                            XtraMessageBox.Show(Resources.GprsCommandSent_SuccessMessage, "SUCCESS");
                        }
                        catch (Exception ex)
                        {
                            Program.LogAndShowExeption(ex);
                        }
                    }
                }
                operationLabel.Visible = false;
            }
        }


        #endregion
        /// <summary>
        /// Runs on the worker thread. The enabled parameters are captured first, and UI changes go
        /// through Invoke, which blocks until the UI thread has applied them. Calls are
        /// parameter-major: 3 enabled parameters and 2 object ids give 6 calls, p1 to both ids,
        /// then p2 and so on. With no enabled parameters it returns after disabling the UI, and the
        /// completed handler still closes the form.
        /// </summary>
        private void sendConfigurationBackgroundWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            var args = _parameters.Parameters.Where(x => x.IsEnabled).ToArray();

            this.Invoke(
                () =>
                {
                    mainTabControl.Enabled = false;
                    btnSave.Enabled = false;
                    btnLoad.Enabled = false;
                    btnSend.Enabled = false;
                    btnClose.Enabled = false;

                    operationLabel.Text = Resources.GprsCommandsSendingConfigurationLabel;
                    operationLabel.Visible = true;
                });

            if (args.Length == 0)
                return;
            foreach (var arg in args)
            {
                // Uses the Profile held in the model (bound to profilesComboBox), built once per
                // parameter and reused for every object id.
                var parameter = arg.GetCommandParameter(_parameters.Profile);

                foreach (var id in _objectIds)
                {
                    SessionData.Service.SendGprsCommand(
                            id,
                            SetConfigCommandId,
                            parameter);
                }
            }
        }

        /// <summary>
        /// Closes the dialog with OK once the worker ends; the handler does not read e.Error or
        /// e.Cancelled.
        /// </summary>
        private void sendConfigurationBackgroundWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            this.Invoke(() =>
                {
                    DialogResult = DialogResult.OK;
                    Close();
                });
        }

        #endregion

        /// <summary>
        /// Hides Load and Save at start because the commands tab (index 0) is selected first;
        /// EnableDisableButtons shows them on the configuration tab.
        /// </summary>
        private void FrmGprsConfiguration_Load(object sender, EventArgs e)
        {
            btnLoad.Enabled = false;
            btnLoad.Visible = false;
            btnSave.Enabled = false;
            btnSave.Visible = false;
        }

        #region CommandDataset
        /// <summary>
        /// Always removes the pending operation registered by FillCommandDataSet, then acts only if
        /// no data set was kept yet. An error is rethrown and a cancellation is only logged.
        /// Otherwise it drops a fixed set of commands from the table, adds the placeholder row and
        /// binds the list.
        /// </summary>
        private void Service_GetGprsCommandsCompleted(object sender, GetGprsCommandsCompletedEventArgs e)
        {
            MainForm.Instance.RemoveAsyncOperation(e.UserState);

            if (commandsDataSet == null)
            {
                if (e.Error != null)
                {
                    throw e.Error;
                }

                if (e.Cancelled)
                {
                    if (MainForm.Log.IsDebugEnabled)
                    {
                        MainForm.Log.Debug("Webservice request Service_GetGprsCommandsCompleted cancelled by user.");
                    }
                }
                else if (e.Result != null && e.Result.Tables.Contains("GPRSCOMMAND"))
                {
                    DataTable dt = e.Result.Tables["GPRSCOMMAND"];
                    // The index advances only when a row is kept, because RemoveAt shifts the next
                    // row into slot i. Rows [FLUSH, X]: i=0 removes FLUSH, X moves to 0, the
                    // default branch keeps it and i becomes 1, ending the loop.
                    for (var i = 0; i < dt.Rows.Count;)
                    {
                        // Upper-casing with the invariant culture makes the match ignore letter
                        // case in the stored command name.
                        string s = (dt.Rows[i]["Command"] ?? string.Empty).ToString().ToUpperInvariant();
                        switch (s)
                        {

                            case "ACTLOG":
                            case "READLB1":
                            case "READLB2":
                            case "READNMEA":
                            case "NMEASTOP":
                            case "FLUSH":
                            case "LOG2SRV":
                            case "READTAC":
                                {
                                    e.Result.Tables["GPRSCOMMAND"].Rows.RemoveAt(i);
                                }
                                break;
                            default:
                                {
                                    i++;
                                }
                                break;
                        }
                    }
                    commandsDataSet = e.Result;
                    // Placeholder at index 0 with id -1, so the initial selection shows an empty
                    // entry. SendCommands and comboBoxCommands_SelectedIndexChanged ignore ids
                    // that are not positive.
                    DataRow dr = commandsDataSet.Tables["GPRSCOMMAND"].NewRow();
                    dr["GprsCommandId"] = -1;
                    dr["ModuleTypeId"] = (int)ModuleType.Jalterex;
                    dr["Command"] = "";
                    dr["Description"] = "";
                    dr["HasAnswer"] = false;
                    dr["NeedsValue"] = false;
                    commandsDataSet.Tables["GPRSCOMMAND"].Rows.InsertAt(dr, 0);
                    // Marks the table, the placeholder included, as unchanged.
                    commandsDataSet.AcceptChanges();
                    // The designer sets DisplayMember to Command and ValueMember to GprsCommandId,
                    // so SelectedValue is the id sent to the service.
                    comboBoxCommands.DataSource = commandsDataSet.Tables["GPRSCOMMAND"].DefaultView;
                    comboBoxCommands.SelectedIndex = 0;
                }
            }
        }

        /// <summary>
        /// Subscribes to the completed event and starts the async fetch, registering the UserState
        /// with MainForm so the handler can remove it. A WebException is logged and swallowed,
        /// leaving the list empty; any other exception is logged and rethrown to the constructor.
        /// </summary>
        private void FillCommandDataSet()
        {
            try
            {
                if (commandsDataSet == null)
                {
                    SessionData.Service.GetGprsCommandsCompleted +=
                        Service_GetGprsCommandsCompleted;
                    var userState = new UserState();
                    SessionData.Service.GetGprsCommandsAsync(userState);
                    MainForm.Instance.AddAsyncOperation(userState);
                }
            }
            catch (WebException ex)
            {
                if (MainForm.Log.IsErrorEnabled)
                {
                    MainForm.Log.Error("FillCommandDataSet() " + ex);
                }
            }
            catch (Exception ex)
            {
                if (MainForm.Log.IsErrorEnabled)
                {
                    MainForm.Log.Error("FillCommandDataSet() " + ex);
                }
                throw;
            }
        }
        #endregion

        /// <summary>
        /// The panel is cleared on every change; a new editor is created only for a positive id, so
        /// the placeholder leaves it empty.
        /// </summary>
        private void comboBoxCommands_SelectedIndexChanged(object sender, EventArgs e)
        {
            panelControl.Controls.Clear();
            if ((int)comboBoxCommands.SelectedValue > 0)
            {
                CreateUserControl(comboBoxCommands.GetItemText(comboBoxCommands.SelectedItem));
            }
        }

        /// <summary>
        /// For Jalterex the editor gets the same four profile labels as profilesComboBox; other
        /// module types get an empty list.
        /// </summary>
        private void CreateUserControl(string commandName)
        {
            string[] profiles;
            switch (_moduleType)
            {
                case ModuleType.Jalterex:
                    profiles = Enumerable.Range(1, 4).Select(x => string.Format("{0} {1}", Resources.Profile, x)).ToArray();
                    break;
                default:
                    profiles = new string[0];
                    break;
            }
            // The displayed command text, not the id, is what the editor receives.
            var control = new GprsCommandXtraControl(commandName, profiles);
            panelControl.Controls.Add(control);
            control.Dock = DockStyle.Fill;
        }

        /// <summary>
        /// Retry tells the caller to go back rather than finish; the button is visible only when
        /// the constructor was asked to show it.
        /// </summary>
        private void buttonBack_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Retry;
            Close();
        }

        private void groupsLayoutPanel_Click(object sender, EventArgs e)
        {
            groupsLayoutPanel.Select();
        }

        #region Generated control code

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        /// <summary>
        /// Designer layout. The tab pages are added commands first, then configuration, which fixes
        /// the indexes EnableDisableButtons tests. btnSend is the AcceptButton, so Enter sends, and
        /// btnClose is the CancelButton.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmGprsConfiguration));
            this.mainTabControl = new DevExpress.XtraTab.XtraTabControl();
            this.smsCommandsTabPage = new DevExpress.XtraTab.XtraTabPage();
            this.labelCommand = new System.Windows.Forms.Label();
            this.comboBoxCommands = new System.Windows.Forms.ComboBox();
            this.panelControl = new System.Windows.Forms.Panel();
            this.configurationTabPage = new DevExpress.XtraTab.XtraTabPage();
            this.groupsLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.profilesComboBox = new System.Windows.Forms.ComboBox();
            this.profilesLabel = new System.Windows.Forms.Label();
            this.btnClose = new DevExpress.XtraEditors.SimpleButton();
            this.btnSend = new DevExpress.XtraEditors.SimpleButton();
            this.btnSave = new DevExpress.XtraEditors.SimpleButton();
            this.btnLoad = new DevExpress.XtraEditors.SimpleButton();
            this.sendConfigurationBackgroundWorker = new System.ComponentModel.BackgroundWorker();
            this.operationLabel = new System.Windows.Forms.Label();
            this.moduleTypeLabel = new System.Windows.Forms.Label();
            this.buttonBack = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.mainTabControl)).BeginInit();
            this.mainTabControl.SuspendLayout();
            this.smsCommandsTabPage.SuspendLayout();
            this.configurationTabPage.SuspendLayout();
            this.SuspendLayout();
            // 
            // mainTabControl
            // 
            resources.ApplyResources(this.mainTabControl, "mainTabControl");
            this.mainTabControl.Name = "mainTabControl";
            this.mainTabControl.SelectedTabPage = this.smsCommandsTabPage;
            this.mainTabControl.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.smsCommandsTabPage,
            this.configurationTabPage});
            this.mainTabControl.Selected += new DevExpress.XtraTab.TabPageEventHandler(this.mainTabControl_Selected);
            // 
            // smsCommandsTabPage
            // 
            resources.ApplyResources(this.smsCommandsTabPage, "smsCommandsTabPage");
            this.smsCommandsTabPage.Controls.Add(this.labelCommand);
            this.smsCommandsTabPage.Controls.Add(this.comboBoxCommands);
            this.smsCommandsTabPage.Controls.Add(this.panelControl);
            this.smsCommandsTabPage.Name = "smsCommandsTabPage";
            this.smsCommandsTabPage.Tooltip = global::tavl.Properties.Resources.AppConfigMinSatellitesInTrackDescription;
            this.smsCommandsTabPage.TooltipTitle = global::tavl.Properties.Resources.AppConfigMinSatellitesInTrackDescription;
            // 
            // labelCommand
            // 
            resources.ApplyResources(this.labelCommand, "labelCommand");
            this.labelCommand.ImageKey = global::tavl.Properties.Resources.AppConfigMinSatellitesInTrackDescription;
            this.labelCommand.Name = "labelCommand";
            // 
            // comboBoxCommands
            // 
            resources.ApplyResources(this.comboBoxCommands, "comboBoxCommands");
            this.comboBoxCommands.DisplayMember = "Command";
            this.comboBoxCommands.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxCommands.FormattingEnabled = true;
            this.comboBoxCommands.Name = "comboBoxCommands";
            this.comboBoxCommands.ValueMember = "GprsCommandId";
            this.comboBoxCommands.SelectedIndexChanged += new System.EventHandler(this.comboBoxCommands_SelectedIndexChanged);
            // 
            // panelControl
            // 
            resources.ApplyResources(this.panelControl, "panelControl");
            this.panelControl.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panelControl.Name = "panelControl";
            // 
            // configurationTabPage
            // 
            resources.ApplyResources(this.configurationTabPage, "configurationTabPage");
            this.configurationTabPage.Controls.Add(this.groupsLayoutPanel);
            this.configurationTabPage.Controls.Add(this.profilesComboBox);
            this.configurationTabPage.Controls.Add(this.profilesLabel);
            this.configurationTabPage.Name = "configurationTabPage";
            this.configurationTabPage.Tooltip = global::tavl.Properties.Resources.AppConfigMinSatellitesInTrackDescription;
            this.configurationTabPage.TooltipTitle = global::tavl.Properties.Resources.AppConfigMinSatellitesInTrackDescription;
            // 
            // groupsLayoutPanel
            // 
            resources.ApplyResources(this.groupsLayoutPanel, "groupsLayoutPanel");
            this.groupsLayoutPanel.Name = "groupsLayoutPanel";
            this.groupsLayoutPanel.Click += new System.EventHandler(this.groupsLayoutPanel_Click);
            // 
            // profilesComboBox
            // 
            resources.ApplyResources(this.profilesComboBox, "profilesComboBox");
            this.profilesComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.profilesComboBox.FormattingEnabled = true;
            this.profilesComboBox.Name = "profilesComboBox";
            // 
            // profilesLabel
            // 
            resources.ApplyResources(this.profilesLabel, "profilesLabel");
            this.profilesLabel.ImageKey = global::tavl.Properties.Resources.AppConfigMinSatellitesInTrackDescription;
            this.profilesLabel.Name = "profilesLabel";
            // 
            // btnClose
            // 
            resources.ApplyResources(this.btnClose, "btnClose");
            this.btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnClose.Name = "btnClose";
            this.btnClose.ToolTip = global::tavl.Properties.Resources.AppConfigMinSatellitesInTrackDescription;
            this.btnClose.ToolTipTitle = global::tavl.Properties.Resources.AppConfigMinSatellitesInTrackDescription;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // btnSend
            // 
            resources.ApplyResources(this.btnSend, "btnSend");
            this.btnSend.Name = "btnSend";
            this.btnSend.ToolTip = global::tavl.Properties.Resources.AppConfigMinSatellitesInTrackDescription;
            this.btnSend.ToolTipTitle = global::tavl.Properties.Resources.AppConfigMinSatellitesInTrackDescription;
            this.btnSend.Click += new System.EventHandler(this.btnSend_Click);
            // 
            // btnSave
            // 
            resources.ApplyResources(this.btnSave, "btnSave");
            this.btnSave.Name = "btnSave";
            this.btnSave.ToolTip = global::tavl.Properties.Resources.AppConfigMinSatellitesInTrackDescription;
            this.btnSave.ToolTipTitle = global::tavl.Properties.Resources.AppConfigMinSatellitesInTrackDescription;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnLoad
            // 
            resources.ApplyResources(this.btnLoad, "btnLoad");
            this.btnLoad.Name = "btnLoad";
            this.btnLoad.ToolTip = global::tavl.Properties.Resources.AppConfigMinSatellitesInTrackDescription;
            this.btnLoad.ToolTipTitle = global::tavl.Properties.Resources.AppConfigMinSatellitesInTrackDescription;
            this.btnLoad.Click += new System.EventHandler(this.btnLoad_Click);
            // 
            // sendConfigurationBackgroundWorker
            // 
            this.sendConfigurationBackgroundWorker.WorkerReportsProgress = true;
            this.sendConfigurationBackgroundWorker.WorkerSupportsCancellation = true;
            this.sendConfigurationBackgroundWorker.DoWork += new System.ComponentModel.DoWorkEventHandler(this.sendConfigurationBackgroundWorker_DoWork);
            this.sendConfigurationBackgroundWorker.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.sendConfigurationBackgroundWorker_RunWorkerCompleted);
            // 
            // operationLabel
            // 
            resources.ApplyResources(this.operationLabel, "operationLabel");
            this.operationLabel.ImageKey = global::tavl.Properties.Resources.AppConfigMinSatellitesInTrackDescription;
            this.operationLabel.Name = "operationLabel";
            // 
            // moduleTypeLabel
            // 
            resources.ApplyResources(this.moduleTypeLabel, "moduleTypeLabel");
            this.moduleTypeLabel.ImageKey = global::tavl.Properties.Resources.AppConfigMinSatellitesInTrackDescription;
            this.moduleTypeLabel.Name = "moduleTypeLabel";
            // 
            // buttonBack
            // 
            resources.ApplyResources(this.buttonBack, "buttonBack");
            this.buttonBack.Name = "buttonBack";
            this.buttonBack.ToolTip = global::tavl.Properties.Resources.AppConfigMinSatellitesInTrackDescription;
            this.buttonBack.ToolTipTitle = global::tavl.Properties.Resources.AppConfigMinSatellitesInTrackDescription;
            this.buttonBack.Click += new System.EventHandler(this.buttonBack_Click);
            // 
            // FrmGprsConfiguration
            // 
            this.AcceptButton = this.btnSend;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnClose;
            this.Controls.Add(this.buttonBack);
            this.Controls.Add(this.moduleTypeLabel);
            this.Controls.Add(this.operationLabel);
            this.Controls.Add(this.btnLoad);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.btnSend);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.mainTabControl);
            this.LookAndFeel.SkinName = "Blue";
            this.LookAndFeel.UseDefaultLookAndFeel = false;
            this.MinimizeBox = false;
            this.Name = "FrmGprsConfiguration";
            this.ShowInTaskbar = false;
            this.Load += new System.EventHandler(this.FrmGprsConfiguration_Load);
            ((System.ComponentModel.ISupportInitialize)(this.mainTabControl)).EndInit();
            this.mainTabControl.ResumeLayout(false);
            this.smsCommandsTabPage.ResumeLayout(false);
            this.smsCommandsTabPage.PerformLayout();
            this.configurationTabPage.ResumeLayout(false);
            this.configurationTabPage.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
