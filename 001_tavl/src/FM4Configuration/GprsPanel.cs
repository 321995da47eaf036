/*
 * Provides the GPRS connection page: an enable check box, APN, user name and password text boxes,
 * a server IP address control and a port number. The constructor builds the controls and then
 * registers all six of them in a ConfigurationSection under parameter IDs 1240 and 1242 to 1246.
 * Each registration names the control property that carries the value. The panel attaches no event
 * handlers of its own.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Telleza.Common;

namespace tavl.FM4Configuration
{
    public class GprsPanel : ConfigurationPanel
    {
        /// <summary>
        /// IDs here run 1240 and 1242 to 1246, with no 1241; each pairs with the name constant that
        /// follows it.
        /// </summary>
        private
            const int
            GPRSENABLE_PROP_ID = 1240;
        private
            const string
            GPRSENABLE_PROP_NAME = "GprsEnable";

        private
            const int
            GPRSAPN_PROP_ID = 1242;
        private
            const string
            GPRSAPN_PROP_NAME = "GprsApn";

        private
            const int
            GPRSUSERNAME_PROP_ID = 1243;
        private
            const string
            GPRSUSERNAME_PROP_NAME = "GprsUserName";

        private
            const int
            GPRSPASS_PROP_ID = 1244;
        private
            const string
            GPRSPASS_PROP_NAME = "GprsPassword";

        private
            const int
            GPRSIP_PROP_ID = 1245;
        private
            const string
            GPRSIP_PROP_NAME = "GprsIP";

        private
            const int
            GPRSPORT_PROP_ID = 1246;
        private
            const string
            GPRSPORT_PROP_NAME = "GprsPort";

        private IContainer components;
        private TextBox userNameTextBox;
        private Label userNameLabel;
        private TextBox apnTextBox;
        private Label apnLabel;
        private CheckBox enabledCheckBox;
        private Label ipLabel;
        private TextBox passwordTextBox;
        private Label passwordLabel;
        private NumericUpDown portNumericUpDown;
        private Label portLabel;
        private IPAddressControlLib.IPAddressControl ipAddressControl;
        private TableLayoutPanel tableLayoutPanel1;

        public GprsPanel()
        {
            // Runs first because SetConfigurationSection dereferences the control fields that it
            // creates.
            InitializeComponent();

            SetConfigurationControlsProperties();
            SetConfigurationSection();
        }

        private void SetConfigurationControlsProperties()
        {
        }

        /// <summary>
        /// Each entry names the control property holding the value: Checked for the check box, Text
        /// for the three text boxes and the IP control, and Value for the port. The port's upper
        /// limit of 65535 comes from the Maximum set in InitializeComponent.
        /// </summary>
        private void SetConfigurationSection()
        {
            ConfigurationSection = new ConfigurationSection(this, new List<ConfigurationParameterObject>
                  {
                      enabledCheckBox.CreateParameterObject(GPRSENABLE_PROP_ID,
                          GPRSENABLE_PROP_NAME, ConfigurationParameterCategory.Data, typeof (int), "Checked"),
                      apnTextBox.CreateParameterObject(GPRSAPN_PROP_ID, GPRSAPN_PROP_NAME,
                          ConfigurationParameterCategory.Data, typeof (string), "Text"),
                      userNameTextBox.CreateParameterObject(GPRSUSERNAME_PROP_ID,
                          GPRSUSERNAME_PROP_NAME, ConfigurationParameterCategory.Data, typeof (string), "Text"),
                      passwordTextBox.CreateParameterObject(GPRSPASS_PROP_ID, GPRSPASS_PROP_NAME,
                          ConfigurationParameterCategory.Data, typeof (string), "Text"),
                      ipAddressControl.CreateParameterObject(GPRSIP_PROP_ID, GPRSIP_PROP_NAME,
                          ConfigurationParameterCategory.Data, typeof (string), "Text"),
                      portNumericUpDown.CreateParameterObject(GPRSPORT_PROP_ID, GPRSPORT_PROP_NAME,
                          ConfigurationParameterCategory.Data, typeof (string), "Value")
                  }, true);
        }

        /// <summary>
        /// Disposes the designer container only on explicit disposal, then lets the base class
        /// release the rest.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates the controls, caps the port at 65535 and gives the IP control a minimum size of
        /// 139 by 21. It places the label/control pairs in table rows 0 to 5: enable, APN, user
        /// name, password, IP and port.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(GprsPanel));
            enabledCheckBox = new CheckBox();
            apnLabel = new Label();
            apnTextBox = new TextBox();
            userNameLabel = new Label();
            userNameTextBox = new TextBox();
            passwordLabel = new Label();
            passwordTextBox = new TextBox();
            ipLabel = new Label();
            ipAddressControl = new IPAddressControlLib.IPAddressControl();
            portLabel = new Label();
            portNumericUpDown = new NumericUpDown();
            tableLayoutPanel1 = new TableLayoutPanel();
            panel.SuspendLayout();
            ((ISupportInitialize)portNumericUpDown).BeginInit();
            tableLayoutPanel1.SuspendLayout();
            SuspendLayout();
            // 
            // panel
            // 
            panel.Controls.Add(tableLayoutPanel1);
            resources.ApplyResources(panel, "panel");
            // 
            // topLabel
            // 
            topLabel.Appearance.Font = (Font)resources.GetObject("topLabel.Appearance.Font");
            resources.ApplyResources(topLabel, "topLabel");
            // 
            // enabledCheckBox
            // 
            resources.ApplyResources(enabledCheckBox, "enabledCheckBox");
            enabledCheckBox.Name = "enabledCheckBox";
            enabledCheckBox.UseVisualStyleBackColor = true;
            // 
            // apnLabel
            // 
            resources.ApplyResources(apnLabel, "apnLabel");
            apnLabel.Name = "apnLabel";
            // 
            // apnTextBox
            // 
            resources.ApplyResources(apnTextBox, "apnTextBox");
            apnTextBox.Name = "apnTextBox";
            // 
            // userNameLabel
            // 
            resources.ApplyResources(userNameLabel, "userNameLabel");
            userNameLabel.Name = "userNameLabel";
            // 
            // userNameTextBox
            // 
            resources.ApplyResources(userNameTextBox, "userNameTextBox");
            userNameTextBox.Name = "userNameTextBox";
            // 
            // passwordLabel
            // 
            resources.ApplyResources(passwordLabel, "passwordLabel");
            passwordLabel.Name = "passwordLabel";
            // 
            // passwordTextBox
            // 
            resources.ApplyResources(passwordTextBox, "passwordTextBox");
            passwordTextBox.Name = "passwordTextBox";
            // 
            // ipLabel
            // 
            resources.ApplyResources(ipLabel, "ipLabel");
            ipLabel.Name = "ipLabel";
            // 
            // ipAddressControl
            // 
            resources.ApplyResources(ipAddressControl, "ipAddressControl");
            ipAddressControl.BackColor = SystemColors.Window;
            ipAddressControl.MinimumSize = new Size(139, 21);
            ipAddressControl.Name = "ipAddressControl";
            ipAddressControl.ReadOnly = false;
            // 
            // portLabel
            // 
            resources.ApplyResources(portLabel, "portLabel");
            portLabel.Name = "portLabel";
            // 
            // portNumericUpDown
            // 
            resources.ApplyResources(portNumericUpDown, "portNumericUpDown");
            portNumericUpDown.Maximum = new decimal(new int[] { 65535, 0, 0, 0 });
            portNumericUpDown.Name = "portNumericUpDown";
            // 
            // tableLayoutPanel1
            // 
            resources.ApplyResources(tableLayoutPanel1, "tableLayoutPanel1");
            tableLayoutPanel1.Controls.Add(enabledCheckBox, 0, 0);
            tableLayoutPanel1.Controls.Add(portLabel, 0, 5);
            tableLayoutPanel1.Controls.Add(portNumericUpDown, 1, 5);
            tableLayoutPanel1.Controls.Add(apnLabel, 0, 1);
            tableLayoutPanel1.Controls.Add(apnTextBox, 1, 1);
            tableLayoutPanel1.Controls.Add(ipLabel, 0, 4);
            tableLayoutPanel1.Controls.Add(ipAddressControl, 1, 4);
            tableLayoutPanel1.Controls.Add(userNameTextBox, 1, 2);
            tableLayoutPanel1.Controls.Add(userNameLabel, 0, 2);
            tableLayoutPanel1.Controls.Add(passwordLabel, 0, 3);
            tableLayoutPanel1.Controls.Add(passwordTextBox, 1, 3);
            tableLayoutPanel1.Name = "tableLayoutPanel1";
            // 
            // GprsPanel
            // 
            resources.ApplyResources(this, "$this");
            Name = "GprsPanel";
            panel.ResumeLayout(false);
            ((ISupportInitialize)portNumericUpDown).EndInit();
            tableLayoutPanel1.ResumeLayout(false);
            tableLayoutPanel1.PerformLayout();
            ResumeLayout(false);
        }
    }
}
