/*
 * Builds the COM1 settings page, whose layout and parameter set depend on the module modification
 * read from the shared ConfigurationForm at construction. For Fm53014 and Fm53120 only the mode
 * parameter (8120) is offered, using its own four-entry list, and the baud rate row is hidden;
 * every other modification offers both baud rate (8119) and mode (8120). When the mode changes,
 * the handler checks it against the COM2 mode held on ConfigurationForm, falls back to the last
 * accepted COM1 mode on a clash, stores the result on ConfigurationForm, and then presets the baud
 * rate for certain modes.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Telleza.Common;

namespace tavl.FM4Configuration.FM53
{
  public partial class GlobalCOM1Panel : ConfigurationPanel
  {
    /// <summary>
    /// Read once in the constructor and never changed; both setup methods branch on it.
    /// </summary>
    readonly Fm53Modification _moduleTypeModification;

    /// <summary>
    /// Keys are the baud rates saved as parameter 8119; values are the localized labels shown in
    /// the list.
    /// </summary>
    static readonly KeyValuePair<int, string>[] Com1Baudrate =
    {
      new KeyValuePair<int, string>(9600, Properties.Resources.Baudrate_9600),
      new KeyValuePair<int, string>(10400, Properties.Resources.Baudrate_10400),
      new KeyValuePair<int, string>(19200, Properties.Resources.Baudrate_19200),
      new KeyValuePair<int, string>(56000, Properties.Resources.Baudrate_56000),
      new KeyValuePair<int, string>(57600, Properties.Resources.Baudrate_57600),
      new KeyValuePair<int, string>(115200, Properties.Resources.Baudrate_115200)
    };

    /// <summary>
    /// Mode codes for parameter 8120 on modifications other than Fm53014 and Fm53120; the
    /// compatibility check and the baud presets below test these same codes.
    /// </summary>
    static readonly KeyValuePair<int, string>[] Com1Mode =
    {
      new KeyValuePair<int, string>(5, Properties.Resources.Mode_Silent_Mode),
      new KeyValuePair<int, string>(13, Properties.Resources.Mode_FM_Log_Mode),
      new KeyValuePair<int, string>(15, Properties.Resources.Mode_NMEA_Log_Mode),
      new KeyValuePair<int, string>(97, Properties.Resources.Mode_LLS_Mode),
      new KeyValuePair<int, string>(98, Properties.Resources.Mode_LCD_Mode),
      new KeyValuePair<int, string>(99, Properties.Resources.Mode_RFID_Mode),
      new KeyValuePair<int, string>(100, Properties.Resources.Mode_RFID_MF7_Mode),
      new KeyValuePair<int, string>(101, Properties.Resources.Mode_Garmin_Mode),
      new KeyValuePair<int, string>(161, Properties.Resources.Mode_TCP_Link_Mode),
      new KeyValuePair<int, string>(177, Properties.Resources.Mode_TCP_Link_Mode_Binary)
    };

    /// <summary>
    /// Used in place of Com1Mode for Fm53014 and Fm53120, where the baud row is hidden and only the
    /// mode is saved.
    /// </summary>
    static readonly KeyValuePair<int, string>[] Com1Mode5302 =
    {
      new KeyValuePair<int, string>(0, Properties.Resources.Disabled),
      new KeyValuePair<int, string>(1, "DTCO 1381"),
      new KeyValuePair<int, string>(2, "SE 5000"),
      new KeyValuePair<int, string>(3, "CAN")
    };

    public GlobalCOM1Panel()
    {
      InitializeComponent();

      // Must be assigned before SetConfigurationControlsProperties and SetConfigurationSection,
      // because both switch on this value.
      _moduleTypeModification = ConfigurationForm.Instance.ModuleTypeModification;

      SetConfigurationControlsProperties();
      SetConfigurationSection();

      topLabel.Text = Properties.Resources.COM1;

      // The two modifications that use Com1Mode5302 get different captions for the group and the
      // mode row, to match that list.
      if (_moduleTypeModification == Fm53Modification.Fm53014 ||
          _moduleTypeModification == Fm53Modification.Fm53120)
      {
        groupBox6.Text = Properties.Resources.VehicleDataSettings;
        label2.Text = Properties.Resources.VehicleDataSource;
      }
    }

    /// <summary>
    /// Presets the baud list from the mode code in cb: 97 gives 19200, 98 and 99 give 57600, 100
    /// and 101 give 9600, and 102 gives 10400. Any other code, including every Com1Mode5302 code,
    /// leaves the baud selection unchanged. It always writes com1BaudrateLookUpEdit, whichever
    /// control is passed in.
    /// </summary>
    void ChangeBaudRate(DevExpress.XtraEditors.LookUpEdit cb)
    {
      var lookup = com1BaudrateLookUpEdit;
      // Convert.ToInt16 turns a null EditValue into 0, which matches none of the cases below.
      var item = Convert.ToInt16(cb.EditValue);

      if (item == 97)
      {
        lookup.EditValue = 19200;
      }

      if (item == 98)
      {
        lookup.EditValue = 57600;
      }

      if (item == 99)
      {
        lookup.EditValue = 57600;
      }

      if (item == 100)
      {
        lookup.EditValue = 9600;
      }

      if (item == 101)
      {
        lookup.EditValue = 9600;
      }

      if (item == 102)
      {
        lookup.EditValue = 10400;
      }
    }

    /// <summary>
    /// Returns false when the selected COM1 mode and the COM2 mode stored on ConfigurationForm form
    /// one of these pairs: 98/98, 99/99, 99/100, 101/101, 161/161 or 161/177. Only that order is
    /// tested, so COM1 99 with COM2 100 is rejected, while COM1 100 with COM2 99 passes.
    /// </summary>
    bool ComModesCompatibility()
    {
      int com2Mode = ConfigurationForm.Instance.Com2Mode;

      // An empty COM1 selection, or a COM2 mode of -1, counts as compatible, so pairs are only
      // compared once both sides have a value.
      if ((com1ModeLookUpEdit.EditValue == null) || (com2Mode == -1))
      {
        return true;
      }

      var com1Mode = Convert.ToInt16(com1ModeLookUpEdit.EditValue);

      if ((com1Mode == 98) && (com2Mode == 98))
      {
        return false;
      }

      if ((com1Mode == 99) && (com2Mode == 99))
      {
        return false;
      }

      if ((com1Mode == 99) && (com2Mode == 100))
      {
        return false;
      }

      if ((com1Mode == 101) && (com2Mode == 101))
      {
        return false;
      }

      if ((com1Mode == 161) && (com2Mode == 161))
      {
        return false;
      }

      if ((com1Mode == 161) && (com2Mode == 177))
      {
        return false;
      }

      return true;
    }

    /// <summary>
    /// Registers the parameters this panel saves, each bound to a control's EditValue. For Fm53014
    /// and Fm53120 only 8120 is registered, so the hidden baud control is not part of their
    /// section.
    /// </summary>
    void SetConfigurationSection()
    {
      switch (_moduleTypeModification)
      {
        case Fm53Modification.Fm53014:
        case Fm53Modification.Fm53120:

          ConfigurationSection = new ConfigurationSection(this, new List<ConfigurationParameterObject>()
            {
              new ConfigurationParameterObject
              {
                Id = 8120, Name = "COM1 Mode", Type = typeof (Int32), Control = com1ModeLookUpEdit, ControlPropertyName = "EditValue",
                Category = ConfigurationParameterCategory.SerialConnection
              }
            }, false);
          break;

        default:
          ConfigurationSection = new ConfigurationSection(this, new List<ConfigurationParameterObject>()
            {
              new ConfigurationParameterObject
              {
                Id = 8119, Name = "COM1 Baudrate", Type = typeof (Int32), Control = com1BaudrateLookUpEdit, ControlPropertyName = "EditValue",
                Category = ConfigurationParameterCategory.SerialConnection
              },
              new ConfigurationParameterObject
              {
                Id = 8120, Name = "COM1 Mode", Type = typeof (Int32), Control = com1ModeLookUpEdit, ControlPropertyName = "EditValue",
                Category = ConfigurationParameterCategory.SerialConnection
              }
            }, false);
          break;
      }
    }

    /// <summary>
    /// Chooses which list the mode control gets, and hides the baud control and its label for
    /// Fm53014 and Fm53120.
    /// </summary>
    void SetConfigurationControlsProperties()
    {
      switch (_moduleTypeModification)
      {
        case Fm53Modification.Fm53014:
        case Fm53Modification.Fm53120:

          com1BaudrateLookUpEdit.Visible = false;
          label18.Visible = false;
          com1ModeLookUpEdit.Initialize(Com1Mode5302, Convert.ToInt16(0));
          break;

        default:

          com1BaudrateLookUpEdit.Initialize(Com1Baudrate, Convert.ToInt16(9600));
          com1ModeLookUpEdit.Initialize(Com1Mode, Convert.ToInt16(5));
          break;
      }
    }

    void com1ModeLookUpEdit_EditValueChanged(object sender, EventArgs e)
    {
      // On a rejected pair the control is put back to ConfigurationForm.Instance.Com1Mode. That
      // value is still the previous accepted mode, because it is only overwritten after this
      // block.
      if (!ComModesCompatibility())
      {
        MessageBox.Show(Properties.Resources.Com1ModeCompatibilityWarning, "", MessageBoxButtons.OK, MessageBoxIcon.Warning);
        com1ModeLookUpEdit.EditValue = ConfigurationForm.Instance.Com1Mode;
      }

      // Stores the accepted or restored mode, so the next check and any later fallback use it.
      ConfigurationForm.Instance.Com1Mode = Convert.ToInt32(com1ModeLookUpEdit.EditValue);

      // The baud preset runs last, so it follows the final mode rather than a rejected one.
      ChangeBaudRate((DevExpress.XtraEditors.LookUpEdit)sender);
    }
  }
}
