/*
 * Edits the proxy settings held in AppConfig.Default in a fixed-size dialog. The constructor
 * builds a two-column table of captions and editors, loads the current values into the editors and
 * wires the check boxes so that fields are enabled only when they apply. Pressing OK writes every
 * editor back to the config and saves it, including disabled fields; Cancel leaves the config
 * untouched.
 */
using System;
using System.Windows.Forms;

namespace tavl
{
    /// <summary>
    /// The connection settings of the login dialog: the custom proxy server the login, the reports
    /// and the map browser go through (AppConfig.UseCustomProxyServer and the settings beside it).
    /// </summary>
    internal sealed class ProxySettingsForm : Form
    {
        private readonly CheckBox _useProxyCheckBox = new CheckBox { Text = "Use proxy server", AutoSize = true };
        private readonly TextBox _addressTextBox = new TextBox { Width = 200 };
        private readonly NumericUpDown _portUpDown = new NumericUpDown { Minimum = 0, Maximum = 65535, Width = 80 };
        private readonly CheckBox _reqAuthCheckBox = new CheckBox { Text = "Proxy requires authentication", AutoSize = true };
        private readonly TextBox _userNameTextBox = new TextBox { Width = 200 };
        private readonly TextBox _passwordTextBox = new TextBox { Width = 200, UseSystemPasswordChar = true };

        public ProxySettingsForm()
        {
            Text = "Connection settings";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = MinimizeBox = false;
            StartPosition = FormStartPosition.CenterParent;
            AutoSize = true;
            AutoSizeMode = AutoSizeMode.GrowAndShrink;

            // DialogResult on the buttons closes the dialog; the OK Click handler runs before
            // ShowDialog returns, so the config is saved by the time the caller sees OK.
            var okButton = new Button { Text = "OK", DialogResult = DialogResult.OK };
            var cancelButton = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel };
            AcceptButton = okButton;
            CancelButton = cancelButton;

            var table = new TableLayoutPanel { ColumnCount = 2, AutoSize = true, Padding = new Padding(8) };
            table.Controls.Add(_useProxyCheckBox, 0, 0);
            table.SetColumnSpan(_useProxyCheckBox, 2);
            AddRow(table, 1, "Address:", _addressTextBox);
            AddRow(table, 2, "Port:", _portUpDown);
            table.Controls.Add(_reqAuthCheckBox, 0, 3);
            table.SetColumnSpan(_reqAuthCheckBox, 2);
            AddRow(table, 4, "User name:", _userNameTextBox);
            AddRow(table, 5, "Password:", _passwordTextBox);
            var buttons = new FlowLayoutPanel { AutoSize = true, FlowDirection = FlowDirection.RightToLeft, Dock = DockStyle.Fill };
            buttons.Controls.Add(cancelButton);
            buttons.Controls.Add(okButton);
            table.Controls.Add(buttons, 0, 6);
            table.SetColumnSpan(buttons, 2);
            Controls.Add(table);

            var config = AppConfig.Default;
            _useProxyCheckBox.Checked = config.UseCustomProxyServer;
            _addressTextBox.Text = config.CustomProxyServerAddress;
            // NumericUpDown.Value throws ArgumentOutOfRangeException outside 0..65535, so the
            // stored port is clamped first; a stored 70000 shows as 65535 and is saved as 65535 on
            // OK.
            _portUpDown.Value = Math.Max(0, Math.Min(65535, config.CustomProxyServerPort));
            _reqAuthCheckBox.Checked = config.CustomProxyServerReqAuth;
            _userNameTextBox.Text = config.CustomProxyServerUserName;
            _passwordTextBox.Text = config.CustomProxyServerPassword;

            _useProxyCheckBox.CheckedChanged += (s, e) => UpdateEnabled();
            _reqAuthCheckBox.CheckedChanged += (s, e) => UpdateEnabled();
            okButton.Click += OnOkButtonClick;
            // Runs once after loading, so the initial enabled state matches the stored check box
            // values and not just later toggles.
            UpdateEnabled();
        }

        /// <summary>
        /// Places the caption in column 0 and the editor in column 1 of the given row.
        /// </summary>
        private static void AddRow(TableLayoutPanel table, int row, string caption, Control editor)
        {
            table.Controls.Add(new Label { Text = caption, AutoSize = true, Anchor = AnchorStyles.Left }, 0, row);
            table.Controls.Add(editor, 1, row);
        }

        /// <summary>
        /// Address, port and the auth check box follow the proxy check box; the credentials need
        /// both boxes checked, so proxy on with auth off disables only user name and password.
        /// </summary>
        private void UpdateEnabled()
        {
            _addressTextBox.Enabled = _portUpDown.Enabled = _reqAuthCheckBox.Enabled = _useProxyCheckBox.Checked;
            _userNameTextBox.Enabled = _passwordTextBox.Enabled = _useProxyCheckBox.Checked && _reqAuthCheckBox.Checked;
        }

        private void OnOkButtonClick(object sender, EventArgs e)
        {
            var config = AppConfig.Default;
            config.UseCustomProxyServer = _useProxyCheckBox.Checked;
            // Only the address is trimmed; user name and password are stored exactly as typed.
            config.CustomProxyServerAddress = _addressTextBox.Text.Trim();
            config.CustomProxyServerPort = (int)_portUpDown.Value;
            config.CustomProxyServerReqAuth = _reqAuthCheckBox.Checked;
            config.CustomProxyServerUserName = _userNameTextBox.Text;
            config.CustomProxyServerPassword = _passwordTextBox.Text;
            config.Save();
        }
    }
}
