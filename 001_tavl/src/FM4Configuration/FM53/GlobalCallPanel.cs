/*
 * Edits six call settings: microphone and speaker levels on track bars, the call number, the
 * trigger input, the ring tone and the auto-answer count. The constructor first creates the
 * controls, then fills the two lookups and sets up the spin edit. Last, it registers each control
 * with its parameter id and bound property in one ConfigurationSection, so the lookups already
 * hold their options when they are bound. Moving either track bar rewrites the label beside it
 * with the new level, formatted the same way on every locale.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using tavl.Properties;
using Telleza.Common;

namespace tavl.FM4Configuration.FM53
{
    public partial class GlobalCallPanel : ConfigurationPanel
    {
        #region ConfigurationParams

        /// <summary>
        /// Trigger codes for the lookup, with the value first and the text second. There is no
        /// entry for code 1, so the choices are Off (0) and the inputs numbered 2 to 4.
        /// </summary>
        private static readonly KeyValuePair<int, string>[] callTriggers = new[]
                                                                               {
                                                                                   new KeyValuePair<int, string>(0,Resources.Off ),
                                                                                   new KeyValuePair<int, string>(2,Resources.DIN2 ),
                                                                                   new KeyValuePair<int, string>(3,Resources.DIN3 ),
                                                                                   new KeyValuePair<int, string>(4,Resources.DIN4 )
                                                                               };
        #endregion


        public GlobalCallPanel()
        {
            InitializeComponent();
            // Both calls use controls that InitializeComponent has just created, and the lookups
            // are filled before SetConfigurationSection binds them.
            SetConfigurationControlsProperties();
            SetConfigurationSection();
        }

        private void SetConfigurationSection()
        {
            // All six parameters share the GlobalConnections category. The call number is the only
            // string and is read from Text; the rest are ints read from Value or EditValue. The
            // ids are not consecutive: 8101 to 8104, then 8110 and 8130.
            ConfigurationSection = new ConfigurationSection(this,
                                                            new List<ConfigurationParameterObject>
                                                                {
                                                                    new ConfigurationParameterObject
                                                                        {
                                                                            // The microphone level is read straight from the
                                                                            // track bar, whose designer Maximum is 14. The
                                                                            // speaker bar registered next goes up to 100.
                                                                            Id = 8101,
                                                                            Name = "Microphone Level",
                                                                            Type = typeof (int),
                                                                            Control = microphoneTrackBar,
                                                                            ControlPropertyName = "Value",
                                                                            Category = ConfigurationParameterCategory.GlobalConnections
                                                                        },
                                                                    new ConfigurationParameterObject
                                                                        {
                                                                            Id = 8102,
                                                                            Name = "Speaker Level",
                                                                            Type = typeof (int),
                                                                            Control = speakerTrackBar,
                                                                            ControlPropertyName = "Value",
                                                                            Category = ConfigurationParameterCategory.GlobalConnections
                                                                        },
                                                                    new ConfigurationParameterObject
                                                                        {
                                                                            Id = 8103,
                                                                            Name = "Call Number",
                                                                            Type = typeof (string),
                                                                            Control = callNumberTextEdit,
                                                                            ControlPropertyName = "Text",
                                                                            Category = ConfigurationParameterCategory.GlobalConnections
                                                                        },
                                                                    new ConfigurationParameterObject
                                                                        {
                                                                            Id = 8104,
                                                                            Name = "Call Triger",
                                                                            Type = typeof (int),
                                                                            Control = callTriggerLookUpEdit,
                                                                            ControlPropertyName = "EditValue",
                                                                            Category = ConfigurationParameterCategory.GlobalConnections
                                                                        },
                                                                    new ConfigurationParameterObject
                                                                        {
                                                                            Id = 8110,
                                                                            Name = "Call Ring Tone",
                                                                            Type = typeof (int),
                                                                            Control = voiceRingtoneLookUpEdit,
                                                                            ControlPropertyName = "EditValue",
                                                                            Category = ConfigurationParameterCategory.GlobalConnections
                                                                        },
                                                                    new ConfigurationParameterObject
                                                                        {
                                                                            Id = 8130,
                                                                            Name = "Autoanswer Count",
                                                                            Type = typeof (int),
                                                                            Control = autoAnswerSpinEdit,
                                                                            ControlPropertyName = "Value",
                                                                            Category = ConfigurationParameterCategory.GlobalConnections
                                                                        }
                                                                }, false);
        }

        private void SetConfigurationControlsProperties()
        {
            // Ring tones use text-first pairs, the reverse of callTriggers, which puts the value
            // first.
            var ringtones = new List<KeyValuePair<string, int>>();
            // Runs for i = 1 through 10, giving ten tones numbered 1 to 10 and no tone 0.
            for (int i = 1; i < 11; i++)
            {
                // Each label is the ringtone resource format with i as its argument, so i = 4
                // yields that text filled in with 4.
                ringtones.Add(new KeyValuePair<string, int>(String.Format(Resources.ringtone, i), i));
            }

            callTriggerLookUpEdit.Initialize(callTriggers);
            // The extra argument 1 equals the lowest tone number the loop produces.
            voiceRingtoneLookUpEdit.Initialize(ringtones, 1);
            autoAnswerSpinEdit.Numberize(0, 10, 1, 3);
        }

        private void microphoneTrackBar_ValueChanged(object sender, EventArgs e)
        {
            // Invariant culture keeps the formatted level the same on every locale. The label
            // follows every change of Value, whether it comes from the user or from code.
            microphoneValueLabel.Text = String.Format(CultureInfo.InvariantCulture,Resources.FM4_GlobalCall_MicLevel, microphoneTrackBar.Value);
        }

        private void speakerTrackBar_ValueChanged(object sender, EventArgs e)
        {
            // Same pattern as the microphone label, for a level that can reach 100.
            speakerValueLabel.Text = String.Format(CultureInfo.InvariantCulture, Resources.FM4_GlobalCall_SpeakerLevel, speakerTrackBar.Value);
        }
    }
}
