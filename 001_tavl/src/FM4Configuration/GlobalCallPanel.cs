/*
 * Shows the voice and call settings of a configuration page: microphone and speaker levels on
 * trackbars, a call number text box and a call trigger drop-down. The constructor first builds the
 * controls, then registers four of them in a ConfigurationSection assigned to the inherited
 * property. Each is registered with its parameter ID, name and the name of the property that holds
 * its value. Moving a trackbar rewrites the value label beside it, and a key filter keeps the call
 * number to an optional leading plus followed by digits.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Telleza.Common;
using System.Globalization;
using tavl.Properties;

namespace tavl.FM4Configuration
{
    public class GlobalCallPanel : ConfigurationPanel
    {
        /// <summary>
        /// Four ID/name pairs, 101 to 104, each tie one control to its configuration parameter in
        /// SetConfigurationSection.
        /// </summary>
        private
            const int
            MIC_LEVEL_PROP_ID = 101;
        
            const string
        MIC_LEVEL_PROP_NAME = "MicrophoneLevel";

        private
            const int
            SPEAKER_LEVEL_PROP_ID = 102;
        private
            const string
            SPEAKER_LEVEL_PROP_NAME = "SpeakerLevel";

        private
            const int
            CALL_NO_PROP_ID = 103;
        private
            const string
        CALL_NO_PROP_NAME = "CallNumber";

        private
            const int
            CALL_TRG_PROP_ID = 104;
        private
            const string
        CALL_TRG_PROP_NAME = "CallTrigger";

        private IContainer components;
        private GroupBox voiceSettingsGroupBox;
        private TrackBar microphoneTrackBar;
        private Label label2;
        private GroupBox callSettingsGroupBox;
        private Label speakerValueLabel;
        private TrackBar speakerTrackBar;
        private Label label3;
        private Label microphoneValueLabel;
        private Label label5;
        private TextBox callNoTextBox;
        private Label label4;
        private ComboBox callTriggerComboBox;
        private TableLayoutPanel tableLayoutPanel1;
        private TableLayoutPanel tableLayoutPanel2;

        public GlobalCallPanel()
        {
            // Must run before SetConfigurationSection, which reads the control fields; in the
            // reverse order those fields would still be null.
            InitializeComponent();

            SetConfigurationControlsProperties();
            SetConfigurationSection();
        }

        private void SetConfigurationControlsProperties()
        {
        }

        private void SetConfigurationSection()
        {
            // SelectedIndex is registered as an int, so the trigger value is the position among
            // the five combo items (0 to 4), and reordering the items changes what a stored value
            // means. The trackbar Maximum values set in InitializeComponent are 14 for the
            // microphone and 100 for the speaker.
            ConfigurationSection = new ConfigurationSection(this, new List<ConfigurationParameterObject>
            {
                microphoneTrackBar.CreateParameterObject(MIC_LEVEL_PROP_ID, MIC_LEVEL_PROP_NAME, ConfigurationParameterCategory.IO,
                    typeof (int), "Value"),
                speakerTrackBar.CreateParameterObject(SPEAKER_LEVEL_PROP_ID, SPEAKER_LEVEL_PROP_NAME, ConfigurationParameterCategory.IO,
                    typeof (int), "Value"),
                callNoTextBox.CreateParameterObject(CALL_NO_PROP_ID, CALL_NO_PROP_NAME, ConfigurationParameterCategory.IO,
                    typeof (string), "Text"),
                callTriggerComboBox.CreateParameterObject(CALL_TRG_PROP_ID, CALL_TRG_PROP_NAME, ConfigurationParameterCategory.IO,
                    typeof (int), "SelectedIndex")
            }, false);
        }

        private void microphoneTrackBar_ValueChanged(object sender, EventArgs e)
        {
            // Fills the label from a format resource with the current level. For example, a value
            // of 7 is inserted wherever the resource places its first argument.
            microphoneValueLabel.Text = string.Format(CultureInfo.InvariantCulture, Resources.FM4_GlobalCall_MicLevel, microphoneTrackBar.Value);
        }

        private void speakerTrackBar_ValueChanged(object sender, EventArgs e)
        {
            speakerValueLabel.Text = string.Format(CultureInfo.InvariantCulture, Resources.FM4_GlobalCall_SpeakerLevel, speakerTrackBar.Value);
        }

        /// <summary>
        /// Filters typed characters so the call number can start with '+' or a digit and continue
        /// with digits only; setting Handled discards the key.
        /// </summary>
        private void callNoTextBox_KeyPress(object sender, KeyPressEventArgs e)
        {
            byte b = (byte)e.KeyChar;

            // Control keys such as Backspace (8) and space (32) fall below 33 and pass through
            // unfiltered.
            if (b < 33)
                return;

            // The check uses the text length, not the caret position. Typing '+', '3', '7' gives
            // "+37", but once any text exists a '+' is dropped, even at the start.
            if (callNoTextBox.Text.Length == 0)
            {
                if(e.KeyChar != '+' && !char.IsDigit(e.KeyChar))
                    e.Handled = true;
            }
            else
            {
                if(!char.IsDigit(e.KeyChar)) e.Handled = true;
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the controls from the form's resources and attaches the trackbar and key-press
        /// handlers. Layout is suspended during setup and resumed at the end so positioning runs
        /// once.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(GlobalCallPanel));
            voiceSettingsGroupBox = new GroupBox();
            speakerValueLabel = new Label();
            speakerTrackBar = new TrackBar();
            label3 = new Label();
            microphoneValueLabel = new Label();
            microphoneTrackBar = new TrackBar();
            label2 = new Label();
            callSettingsGroupBox = new GroupBox();
            callTriggerComboBox = new ComboBox();
            label5 = new Label();
            callNoTextBox = new TextBox();
            label4 = new Label();
            tableLayoutPanel1 = new TableLayoutPanel();
            tableLayoutPanel2 = new TableLayoutPanel();
            panel.SuspendLayout();
            voiceSettingsGroupBox.SuspendLayout();
            ((ISupportInitialize)speakerTrackBar).BeginInit();
            ((ISupportInitialize)microphoneTrackBar).BeginInit();
            callSettingsGroupBox.SuspendLayout();
            tableLayoutPanel1.SuspendLayout();
            tableLayoutPanel2.SuspendLayout();
            SuspendLayout();
            // 
            // panel
            // 
            panel.Controls.Add(callSettingsGroupBox);
            panel.Controls.Add(voiceSettingsGroupBox);
            resources.ApplyResources(panel, "panel");
            // 
            // topLabel
            // 
            topLabel.Appearance.Font = (Font)resources.GetObject("topLabel.Appearance.Font");
            resources.ApplyResources(topLabel, "topLabel");
            // 
            // voiceSettingsGroupBox
            // 
            voiceSettingsGroupBox.Controls.Add(tableLayoutPanel2);
            resources.ApplyResources(voiceSettingsGroupBox, "voiceSettingsGroupBox");
            voiceSettingsGroupBox.Name = "voiceSettingsGroupBox";
            voiceSettingsGroupBox.TabStop = false;
            // 
            // speakerValueLabel
            // 
            resources.ApplyResources(speakerValueLabel, "speakerValueLabel");
            speakerValueLabel.Name = "speakerValueLabel";
            // 
            // speakerTrackBar
            // 
            resources.ApplyResources(speakerTrackBar, "speakerTrackBar");
            speakerTrackBar.Maximum = 100;
            speakerTrackBar.Name = "speakerTrackBar";
            speakerTrackBar.TickStyle = TickStyle.None;
            speakerTrackBar.ValueChanged += new EventHandler(speakerTrackBar_ValueChanged);
            // 
            // label3
            // 
            resources.ApplyResources(label3, "label3");
            label3.Name = "label3";
            // 
            // microphoneValueLabel
            // 
            resources.ApplyResources(microphoneValueLabel, "microphoneValueLabel");
            microphoneValueLabel.Name = "microphoneValueLabel";
            // 
            // microphoneTrackBar
            // 
            resources.ApplyResources(microphoneTrackBar, "microphoneTrackBar");
            microphoneTrackBar.Maximum = 14;
            microphoneTrackBar.Name = "microphoneTrackBar";
            microphoneTrackBar.TickStyle = TickStyle.None;
            microphoneTrackBar.ValueChanged += new EventHandler(microphoneTrackBar_ValueChanged);
            // 
            // label2
            // 
            resources.ApplyResources(label2, "label2");
            label2.Name = "label2";
            // 
            // callSettingsGroupBox
            // 
            callSettingsGroupBox.Controls.Add(tableLayoutPanel1);
            resources.ApplyResources(callSettingsGroupBox, "callSettingsGroupBox");
            callSettingsGroupBox.Name = "callSettingsGroupBox";
            callSettingsGroupBox.TabStop = false;
            // 
            // callTriggerComboBox
            // 
            resources.ApplyResources(callTriggerComboBox, "callTriggerComboBox");
            callTriggerComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
            callTriggerComboBox.FormattingEnabled = true;
            callTriggerComboBox.Items.AddRange(new object[]
            {
                resources.GetString("callTriggerComboBox.Items"),
                resources.GetString("callTriggerComboBox.Items1"),
                resources.GetString("callTriggerComboBox.Items2"),
                resources.GetString("callTriggerComboBox.Items3"),
                resources.GetString("callTriggerComboBox.Items4")
            });
            callTriggerComboBox.Name = "callTriggerComboBox";
            // 
            // label5
            // 
            resources.ApplyResources(label5, "label5");
            label5.Name = "label5";
            // 
            // callNoTextBox
            // 
            resources.ApplyResources(callNoTextBox, "callNoTextBox");
            callNoTextBox.Name = "callNoTextBox";
            callNoTextBox.KeyPress += new KeyPressEventHandler(callNoTextBox_KeyPress);
            // 
            // label4
            // 
            resources.ApplyResources(label4, "label4");
            label4.Name = "label4";
            // 
            // tableLayoutPanel1
            // 
            resources.ApplyResources(tableLayoutPanel1, "tableLayoutPanel1");
            tableLayoutPanel1.Controls.Add(label5, 0, 1);
            tableLayoutPanel1.Controls.Add(callTriggerComboBox, 1, 1);
            tableLayoutPanel1.Controls.Add(label4, 0, 0);
            tableLayoutPanel1.Controls.Add(callNoTextBox, 1, 0);
            tableLayoutPanel1.Name = "tableLayoutPanel1";
            // 
            // tableLayoutPanel2
            // 
            resources.ApplyResources(tableLayoutPanel2, "tableLayoutPanel2");
            tableLayoutPanel2.Controls.Add(label2, 0, 0);
            tableLayoutPanel2.Controls.Add(speakerValueLabel, 2, 1);
            tableLayoutPanel2.Controls.Add(microphoneTrackBar, 1, 0);
            tableLayoutPanel2.Controls.Add(speakerTrackBar, 1, 1);
            tableLayoutPanel2.Controls.Add(microphoneValueLabel, 2, 0);
            tableLayoutPanel2.Controls.Add(label3, 0, 1);
            tableLayoutPanel2.Name = "tableLayoutPanel2";
            // 
            // GlobalCallPanel
            // 
            resources.ApplyResources(this, "$this");
            Name = "GlobalCallPanel";
            panel.ResumeLayout(false);
            voiceSettingsGroupBox.ResumeLayout(false);
            ((ISupportInitialize)speakerTrackBar).EndInit();
            ((ISupportInitialize)microphoneTrackBar).EndInit();
            callSettingsGroupBox.ResumeLayout(false);
            tableLayoutPanel1.ResumeLayout(false);
            tableLayoutPanel1.PerformLayout();
            tableLayoutPanel2.ResumeLayout(false);
            tableLayoutPanel2.PerformLayout();
            ResumeLayout(false);
        }
    }
}
