/*
 * A settings panel for the second serial port: it builds lookups for baud rate, mode and parity,
 * spin edits for the binary timeout, three prefix bytes and two sets of six coefficients, and maps
 * each control to a numbered configuration parameter through a ConfigurationSection. The
 * constructor fills the controls, builds the parameter list, hides the coefficient boxes and runs
 * the COM1/COM2 mode check once. Changing the mode re-runs that check against the COM1 mode held
 * by ConfigurationForm.Instance, reverts to the stored Com2Mode on conflict, forces a baud rate
 * for some modes and enables or locks the prefix and parity fields. The panel's Enter and
 * VisibleChanged events repeat the check so the button state follows COM1 changes.
 */
using DevExpress.XtraEditors;
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Telleza.Common;
using tavl.Properties;

namespace tavl.FM4Configuration.FM53
{
    public partial class GlobalCOM2Panel : ConfigurationPanel
    {
        /// <summary>
        /// Display text paired with the numeric baud rate; the number is what the baud lookup's
        /// EditValue holds and what ChangeBaudRate assigns.
        /// </summary>
        static readonly KeyValuePair<string, int>[] Com2Baudrate =
        {
            new KeyValuePair<string, int>(Resources.Baudrate_9600, 9600),
            new KeyValuePair<string, int>(Resources.Baudrate_10400, 10400),
            new KeyValuePair<string, int>(Resources.Baudrate_19200, 19200),
            new KeyValuePair<string, int>(Resources.Baudrate_56000, 56000),
            new KeyValuePair<string, int>(Resources.Baudrate_57600, 57600),
            new KeyValuePair<string, int>(Resources.Baudrate_115200, 115200),
        };

        /// <summary>
        /// Mode codes as stored in parameter 8124; ComModesCompatibility and the mode handler
        /// compare against these numbers (97, 98, 99, 100, 101, 161, 177) rather than against list
        /// positions.
        /// </summary>
        static readonly KeyValuePair<string, int>[] Com2Mode =
        {
            new KeyValuePair<string, int>(Resources.Mode_Silent_Mode, 5),
            new KeyValuePair<string, int>(Resources.Mode_FM_Log_Mode, 13),
            new KeyValuePair<string, int>(Resources.Mode_NMEA_Log_Mode, 15),
            new KeyValuePair<string, int>(Resources.Mode_LLS_Mode, 97),
            new KeyValuePair<string, int>(Resources.Mode_LCD_Mode, 98),
            new KeyValuePair<string, int>(Resources.Mode_RFID_Mode, 99),
            new KeyValuePair<string, int>(Resources.Mode_RFID_MF7_Mode, 100),
            new KeyValuePair<string, int>(Resources.Mode_Garmin_Mode, 101),
            new KeyValuePair<string, int>(Resources.Mode_TCP_Link_Mode, 161),
            new KeyValuePair<string, int>(Resources.Mode_TCP_Link_Mode_Binary, 177),
        };

        /// <summary>
        /// Each value equals its position in the table, so ItemIndex 1 and value 1 both mean the
        /// Even entry.
        /// </summary>
        static readonly KeyValuePair<string, int>[] Parity =
        {
            new KeyValuePair<string, int>(Resources.None, 0),
            new KeyValuePair<string, int>(Resources.Even, 1),
            new KeyValuePair<string, int>(Resources.Odd, 2),
        };

        /// <summary>
        /// The parity index chosen outside modes 99 and 100, restored when the mode leaves those
        /// two.
        /// </summary>
        private int _prevParity;

        /// <summary>
        /// Tracks whether both coefficient group boxes are shown; the button click toggles it and a
        /// failed LLS pairing resets it to false.
        /// </summary>
        private bool _isLlsAdvancedConfigVisible;

        /// <summary>
        /// Read once in the constructor; only SetConfigurationSection uses it.
        /// </summary>
        private readonly Fm53Modification _moduleTypeModification;

        public GlobalCOM2Panel()
        {
            // Must run first, since every later step touches designer-created controls.
            InitializeComponent();

            // Captured before SetConfigurationSection, whose switch depends on it.
            _moduleTypeModification = ConfigurationForm.Instance.ModuleTypeModification;

            // Controls get their item lists and ranges before the section maps parameters onto
            // them.
            SetConfigurationControlsProperties();
            SetConfigurationSection();

            // The coefficient boxes start hidden; only the advanced button can show them.
            polynomsForLLS1groupBox.Visible = polynomsForLLS2groupBox.Visible = false;
            topLabel.Text = Resources.COM2;

            // Sets the advanced button's enabled state for the starting COM1 and COM2 modes; the
            // result is ignored here.
            ComModesCompatibility();
        }

        /// <summary>
        /// Forces a baud rate for modes 97 to 102 and leaves it unchanged for any other mode.
        /// Example: picking mode 98 sets 57600, while mode 5 keeps whatever baud was selected. The
        /// checks are independent ifs, but the values are distinct so at most one matches.
        /// </summary>
        void ChangeBaudRate(LookUpEdit cb)
        {
            // Always the port's own baud lookup, whatever editor is passed in.
            var cbBaudrate = com2BaudrateLookUpEdit;

            short modeValue = Convert.ToInt16(cb.EditValue);

            if (modeValue == 0x61) // Mode 97
            {
                cbBaudrate.EditValue = 19200;
            }

            if (modeValue == 0x62) // Mode 98
            {
                cbBaudrate.EditValue = 57600;
            }

            if (modeValue == 0x63) // Mode 99
            {
                cbBaudrate.EditValue = 57600;
            }

            if (modeValue == 0x64) // Mode 100
            {
                cbBaudrate.EditValue = 9600;
            }

            if (modeValue == 0x65) // Mode 101
            {
                cbBaudrate.EditValue = 9600;
            }

            if (modeValue == 0x66) // Mode 102
            {
                cbBaudrate.EditValue = 10400;
            }
        }

        /// <summary>
        /// Returns false when the COM2 mode clashes with the COM1 mode, and, as a side effect,
        /// enables the advanced button only when both ports are in mode 97. Example: COM1 at 99
        /// with COM2 at 100 returns false; COM1 at 97 with COM2 at 97 enables the button and
        /// returns true.
        /// </summary>
        bool ComModesCompatibility()
        {
            int com1Mode = ConfigurationForm.Instance.Com1Mode;

            // With no COM2 value yet or COM1 reported as -1, nothing is checked and the button
            // state is left as it was.
            if (com2ModeLookUpEdit.EditValue == null || com1Mode == -1)
            {
                return true;
            }

            if (com1Mode == 97 && Convert.ToInt32(com2ModeLookUpEdit.EditValue) == 97)
            {
                advLLSSetupSimpleButton.Enabled = true;
            }
            else
            {
                // Any other pairing also collapses the coefficient boxes and clears the flag, so
                // the next click starts from hidden.
                advLLSSetupSimpleButton.Enabled = false;
                polynomsForLLS1groupBox.Visible = polynomsForLLS2groupBox.Visible = false;
                _isLlsAdvancedConfigVisible = false;
            }

            int com2Mode = Convert.ToInt16(com2ModeLookUpEdit.EditValue);

            // Conflict table: each listed COM1 mode excludes the COM2 modes named in its case;
            // COM1 modes without a case accept any COM2 mode.
            switch (com1Mode)
            {
                case 98:
                    {
                        if (com2Mode == 98)
                            return false;
                    }
                    break;
                case 99:
                    {
                        if (com2Mode == 99 || com2Mode == 100)
                            return false;
                    }
                    break;
                case 101:
                    {
                        if (com2Mode == 101)
                            return false;
                    }
                    break;
                case 161:
                    {
                        if (com2Mode == 161 || com2Mode == 177)
                            return false;
                    }
                    break;
            }

            return true;
        }

        /// <summary>
        /// Builds the parameter list and hands it to a new ConfigurationSection owned by this
        /// panel.
        /// </summary>
        void SetConfigurationSection()
        {
            var parameters = new List<ConfigurationParameterObject>();

            parameters.AddRange(GetCom2ConfigurationParameterObjects());

            switch (_moduleTypeModification)
            {
                // Europe modification: the advanced button is hidden and the twelve coefficient
                // parameters are left out of the section, so their spin edits are not mapped.
                case Fm53Modification.Europe:
                    advLLSSetupSimpleButton.Visible = false;
                    break;

                default:
                    parameters.AddRange(GetLlsConfigurationParameterObjects());
                    break;
            }

            ConfigurationSection = new ConfigurationSection(this, parameters, false);
        }

        /// <summary>
        /// Seven COM2 parameters, ids 8122 to 8129 without 8125, yielded in screen order rather
        /// than id order. Lookups map through EditValue, spin edits through Value, all typed int.
        /// </summary>
        IEnumerable<ConfigurationParameterObject> GetCom2ConfigurationParameterObjects()
        {
            yield return new ConfigurationParameterObject
            {
                Id = 8122,
                Name = "COM2 Baudrate",
                Type = typeof(int),
                Control = com2BaudrateLookUpEdit,
                ControlPropertyName = "EditValue",
                Category = ConfigurationParameterCategory.Cfg
            };

            yield return new ConfigurationParameterObject
            {
                Id = 8124,
                Name = "COM2 Mode",
                Type = typeof(int),
                Control = com2ModeLookUpEdit,
                ControlPropertyName = "EditValue",
                Category = ConfigurationParameterCategory.Cfg
            };

            yield return new ConfigurationParameterObject
            {
                Id = 8123,
                Name = "COM2 Parity",
                Type = typeof(int),
                Control = com2ParityLookUpEdit,
                ControlPropertyName = "EditValue",
                Category = ConfigurationParameterCategory.Cfg
            };

            yield return new ConfigurationParameterObject
            {
                Id = 8126,
                Name = "Binary Timeout",
                Type = typeof(int),
                Control = com2BinaryTimeoutSpinEdit,
                ControlPropertyName = "Value",
                Category = ConfigurationParameterCategory.Cfg
            };

            yield return new ConfigurationParameterObject
            {
                Id = 8127,
                Name = "COM2 Prefix 1",
                Type = typeof(int),
                Control = com2Prefix1SpinEdit,
                ControlPropertyName = "Value",
                Category = ConfigurationParameterCategory.Cfg
            };

            yield return new ConfigurationParameterObject
            {
                Id = 8128,
                Name = "COM2 Prefix 2",
                Type = typeof(int),
                Control = com2Prefix2SpinEdit,
                ControlPropertyName = "Value",
                Category = ConfigurationParameterCategory.Cfg
            };

            yield return new ConfigurationParameterObject
            {
                Id = 8129,
                Name = "COM2 Prefix 3",
                Type = typeof(int),
                Control = com2Prefix3SpinEdit,
                ControlPropertyName = "Value",
                Category = ConfigurationParameterCategory.Cfg
            };
        }

        /// <summary>
        /// Twelve decimal coefficients: ids 8143 to 8148 feed the LLS1 spin edits a0 to a5, and
        /// 8149 to 8154 the LLS2 ones, in the same order.
        /// </summary>
        IEnumerable<ConfigurationParameterObject> GetLlsConfigurationParameterObjects()
        {
            yield return new ConfigurationParameterObject
            {
                Id = 8143,
                Name = "LLS1 a0",
                Type = typeof(decimal),
                Control = a0LLS1SpinEdit,
                ControlPropertyName = "Value",
                Category = ConfigurationParameterCategory.Cfg
            };

            yield return new ConfigurationParameterObject
            {
                Id = 8144,
                Name = "LLS1 a1",
                Type = typeof(decimal),
                Control = a1LLS1SpinEdit,
                ControlPropertyName = "Value",
                Category = ConfigurationParameterCategory.Cfg
            };

            yield return new ConfigurationParameterObject
            {
                Id = 8145,
                Name = "LLS1 a2",
                Type = typeof(decimal),
                Control = a2LLS1SpinEdit,
                ControlPropertyName = "Value",
                Category = ConfigurationParameterCategory.Cfg
            };

            yield return new ConfigurationParameterObject
            {
                Id = 8146,
                Name = "LLS1 a3",
                Type = typeof(decimal),
                Control = a3LLS1SpinEdit,
                ControlPropertyName = "Value",
                Category = ConfigurationParameterCategory.Cfg
            };

            yield return new ConfigurationParameterObject
            {
                Id = 8147,
                Name = "LLS1 a4",
                Type = typeof(decimal),
                Control = a4LLS1SpinEdit,
                ControlPropertyName = "Value",
                Category = ConfigurationParameterCategory.Cfg
            };

            yield return new ConfigurationParameterObject
            {
                Id = 8148,
                Name = "LLS1 a5",
                Type = typeof(decimal),
                Control = a5LLS1SpinEdit,
                ControlPropertyName = "Value",
                Category = ConfigurationParameterCategory.Cfg
            };

            yield return new ConfigurationParameterObject
            {
                Id = 8149,
                Name = "LLS2 a0",
                Type = typeof(decimal),
                Control = a0LLS2SpinEdit,
                ControlPropertyName = "Value",
                Category = ConfigurationParameterCategory.Cfg
            };

            yield return new ConfigurationParameterObject
            {
                Id = 8150,
                Name = "LLS2 a1",
                Type = typeof(decimal),
                Control = a1LLS2SpinEdit,
                ControlPropertyName = "Value",
                Category = ConfigurationParameterCategory.Cfg
            };

            yield return new ConfigurationParameterObject
            {
                Id = 8151,
                Name = "LLS2 a2",
                Type = typeof(decimal),
                Control = a2LLS2SpinEdit,
                ControlPropertyName = "Value",
                Category = ConfigurationParameterCategory.Cfg
            };

            yield return new ConfigurationParameterObject
            {
                Id = 8152,
                Name = "LLS2 a3",
                Type = typeof(decimal),
                Control = a3LLS2SpinEdit,
                ControlPropertyName = "Value",
                Category = ConfigurationParameterCategory.Cfg
            };

            yield return new ConfigurationParameterObject
            {
                Id = 8153,
                Name = "LLS2 a4",
                Type = typeof(decimal),
                Control = a4LLS2SpinEdit,
                ControlPropertyName = "Value",
                Category = ConfigurationParameterCategory.Cfg
            };

            yield return new ConfigurationParameterObject
            {
                Id = 8154,
                Name = "LLS2 a5",
                Type = typeof(decimal),
                Control = a5LLS2SpinEdit,
                ControlPropertyName = "Value",
                Category = ConfigurationParameterCategory.Cfg
            };
        }

        /// <summary>
        /// The binary timeout and prefix spin edits get integer steps of 1; every coefficient edit
        /// gets the same symmetric bounds and a step of 0.00000001, matching the eight-decimal
        /// display format.
        /// </summary>
        void SetConfigurationControlsProperties()
        {
            com2BaudrateLookUpEdit.Initialize(Com2Baudrate, Convert.ToInt16(9600));
            com2ModeLookUpEdit.Initialize(Com2Mode, Convert.ToInt16(5));
            // Parity gets null where baud and mode get a number.
            com2ParityLookUpEdit.Initialize(Parity, null);

            com2BinaryTimeoutSpinEdit.Numberize(1, 200, 1, 10);

            com2Prefix1SpinEdit.Numberize(0, 255, 1, 0);
            com2Prefix2SpinEdit.Numberize(0, 255, 1, 0);
            com2Prefix3SpinEdit.Numberize(0, 255, 1, 0);

            a0LLS1SpinEdit.Numberize(-9000000, 9000000, 0.00000001m, 0.00000000m);
            // a1 is the only coefficient per set given 1 where the others get 0; the LLS2 set
            // repeats this.
            a1LLS1SpinEdit.Numberize(-9000000, 9000000, 0.00000001m, 1.00000000m);
            a2LLS1SpinEdit.Numberize(-9000000, 9000000, 0.00000001m, 0.00000000m);
            a3LLS1SpinEdit.Numberize(-9000000, 9000000, 0.00000001m, 0.00000000m);
            a4LLS1SpinEdit.Numberize(-9000000, 9000000, 0.00000001m, 0.00000000m);
            a5LLS1SpinEdit.Numberize(-9000000, 9000000, 0.00000001m, 0.00000000m);

            a0LLS2SpinEdit.Numberize(-9000000, 9000000, 0.00000001m, 0.00000000m);
            a1LLS2SpinEdit.Numberize(-9000000, 9000000, 0.00000001m, 1.00000000m);
            a2LLS2SpinEdit.Numberize(-9000000, 9000000, 0.00000001m, 0.00000000m);
            a3LLS2SpinEdit.Numberize(-9000000, 9000000, 0.00000001m, 0.00000000m);
            a4LLS2SpinEdit.Numberize(-9000000, 9000000, 0.00000001m, 0.00000000m);
            a5LLS2SpinEdit.Numberize(-9000000, 9000000, 0.00000001m, 0.00000000m);
        }

        /// <summary>
        /// Validates a new COM2 mode, then derives baud, prefix and parity state from it.
        /// </summary>
        void com2ModeLookUpEdit_EditValueChanged(object sender, EventArgs e)
        {
            if (!ComModesCompatibility())
            {
                // On conflict the user is warned and the lookup is put back to the last mode
                // stored on the form.
                MessageBox.Show(Resources.Com2ModeCompatibilityWarning, "", MessageBoxButtons.OK,
                                MessageBoxIcon.Warning);

                com2ModeLookUpEdit.EditValue = ConfigurationForm.Instance.Com2Mode;
            }

            // Stores the accepted mode, which becomes the revert target for the next failed check.
            ConfigurationForm.Instance.Com2Mode = Convert.ToInt16(com2ModeLookUpEdit.EditValue);

            ChangeBaudRate((LookUpEdit)sender);

            ChangeBaudRate((LookUpEdit)sender);

            #region slikta
            // Prefixes and parity are editable only in modes 161 and 177; every other mode locks
            // them.
            if (com2ModeLookUpEdit.EditValue.ToString() == "161" || com2ModeLookUpEdit.EditValue.ToString() == "177")
            {
                com2Prefix1SpinEdit.Enabled = true;
                com2Prefix2SpinEdit.Enabled = true;
                com2Prefix3SpinEdit.Enabled = true;
                com2ParityLookUpEdit.Enabled = true;
            }
            else
            {
                com2Prefix1SpinEdit.Enabled = false;
                com2Prefix2SpinEdit.Enabled = false;
                com2Prefix3SpinEdit.Enabled = false;
                com2ParityLookUpEdit.Enabled = false;
            }

            // Modes 99 and 100 force the Even entry; any other mode restores the remembered index.
            if (com2ModeLookUpEdit.EditValue.ToString() == "99" || com2ModeLookUpEdit.EditValue.ToString() == "100")
            {
                com2ParityLookUpEdit.ItemIndex = 1;
            }
            else if (Parity.Length > 0)
            {
                com2ParityLookUpEdit.ItemIndex = _prevParity;
            }

            // The remembered parity is refreshed only outside modes 99 and 100, so a forced Even
            // never replaces the user's own choice.
            if (com2ModeLookUpEdit.EditValue.ToString() != "99" && com2ModeLookUpEdit.EditValue.ToString() != "100")
            {
                _prevParity = com2ParityLookUpEdit.ItemIndex;
            }

            #endregion
        }

        /// <summary>
        /// Records user parity changes, with the same 99/100 guard so the forced Even set by the
        /// mode handler is not remembered.
        /// </summary>
        void com2ParityLookUpEdit_EditValueChanged(object sender, EventArgs e)
        {
            if (com2ModeLookUpEdit.EditValue.ToString() != "99" && com2ModeLookUpEdit.EditValue.ToString() != "100")
            {
                _prevParity = com2ParityLookUpEdit.ItemIndex;
            }
        }

        /// <summary>
        /// One click shows both coefficient boxes, the next hides both; the flag and both Visible
        /// properties are assigned the same value in one chain.
        /// </summary>
        void simpleButton1_Click(object sender, EventArgs e)
        {
            _isLlsAdvancedConfigVisible = polynomsForLLS1groupBox.Visible = polynomsForLLS2groupBox.Visible = !_isLlsAdvancedConfigVisible;
        }

        /// <summary>
        /// COM1 may change while this panel is hidden, so showing the panel rechecks and updates
        /// the advanced button.
        /// </summary>
        private void GlobalCOM2Panel_VisibleChanged(object sender, EventArgs e)
        {
            ComModesCompatibility();
        }

        /// <summary>
        /// Same recheck on focus entry; only the button side effect matters here, and the return
        /// value is dropped.
        /// </summary>
        private void GlobalCOM2Panel_Enter(object sender, EventArgs e)
        {
            ComModesCompatibility();
        }
    }
}
