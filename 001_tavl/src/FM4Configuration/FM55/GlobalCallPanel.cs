/*
 * Builds the call settings panel: microphone and speaker level sliders, a call number field, a
 * call trigger picker, a ringtone picker and an auto-answer count. The constructor first runs the
 * designer layout, then fills the pickers and the spin editor, then wraps the same six editors as
 * numbered parameters in one ConfigurationSection. Slider change handlers rewrite the label beside
 * each slider.
 */
using System.Collections.Generic;
using System.Globalization;
using DevExpress.XtraEditors.Controls;
using Telleza.Common;
using Jalterex.Mapping;
using tavl.Properties;

namespace tavl.FM4Configuration.FM55
{
    public partial class GlobalCallPanel : ConfigurationPanel
    {
        /// <summary>
        /// The keys are the stored trigger values, and key 1 is skipped. The saved value is
        /// therefore 0, 2, 3 or 4, not the row index.
        /// </summary>
        private static readonly KeyValuePair<int, string>[] CallTriggers =
        {
            new KeyValuePair<int, string>(0, Resources.Off),
            new KeyValuePair<int, string>(2, Resources.DIN2),
            new KeyValuePair<int, string>(3, Resources.DIN3),
            new KeyValuePair<int, string>(4, Resources.DIN4)
        };

        public GlobalCallPanel()
        {
            InitializeComponent();

            // The picker lists and the spin editor are set up here, before the same controls are
            // wrapped as parameters on the next line.
            SetConfigurationControlsProperties();
            SetConfigurationSection();
        }

        private void SetConfigurationSection()
        {
            ConfigurationSection = new ConfigurationSection(this, new List<ConfigurationParameterObject>
            {
                microphoneLevelTrackBarControl.CreateParameterObject(10101, "Microphone Level", ConfigurationParameterCategory.EventsPriority),
                speakerLevelTrackBarControl.CreateParameterObject(10102, "Speaker Level", ConfigurationParameterCategory.EventsPriority),
                callNumberTextEdit.CreateParameterObject<string>(10103, "Call Number", ConfigurationParameterCategory.EventsPriority, "Text"),
                callTriggerLookUpEdit.CreateParameterObject(10104, "Call Triger", ConfigurationParameterCategory.EventsPriority),
                voiceRingtoneLookUpEdit.CreateParameterObject(10110, "Call Ring Tone", ConfigurationParameterCategory.EventsPriority),
                autoAnswerSpinEdit.CreateParameterObject(10130, "Autoanswer Count", ConfigurationParameterCategory.EventsPriority)
            }, false);
        }

        private void SetConfigurationControlsProperties()
        {
            var comboBoxRingtoneItems = new List<KeyValuePair<string, int>>();
            // The loop runs for i = 1 through 10 and adds ten entries. Each entry's value equals
            // its number; for example, i = 3 gives the ring tone format text with 3 and the value
            // 3.
            for (var i = 1; i < 11; i++)
            {
                comboBoxRingtoneItems.Add(new KeyValuePair<string, int>(string.Format(Resources.ringtone, i), i));
            }

            callTriggerLookUpEdit.Initialize(CallTriggers);
            voiceRingtoneLookUpEdit.Initialize(comboBoxRingtoneItems, 1);

            autoAnswerSpinEdit.Numberize(1, 10, 1, 3);
        }

        private void OnMicrophoneLevelTrackBarControlEditValueChanged(object sender, System.EventArgs e)
        {
            // The value is formatted with the invariant culture. The designer caps this slider at
            // 14, while the speaker slider goes up to 100.
            microphoneLevelSimpleLabelItem.Text = string.Format(CultureInfo.InvariantCulture, Resources.FM4_GlobalCall_MicLevel,
                                                                microphoneLevelTrackBarControl.EditValue);
        }

        private void OnSpeakerLevelTrackBarControlEditValueChanged(object sender, System.EventArgs e)
        {
            speakerLevelSimpleLabelItem.Text = string.Format(CultureInfo.InvariantCulture, Resources.FM4_GlobalCall_SpeakerLevel,
                                                             speakerLevelTrackBarControl.EditValue);
        }
    }
}
