/*
 * Builds a parameter-entry panel for one GPRS device command and turns what the user enters into
 * the parameter text sent after that command. The constructor stores the command and numbers the
 * profile names from 1, builds the layout, then Initialize picks the editors and a composite
 * format string for the command. Each Add* helper appends a layout item with its editor to one
 * group. Editors given an error function are kept in a map that refreshes error-provider icons as
 * values change. GetParameters refuses to run while any editor reports an error, converts each
 * value to its sent form and fills the format in editor order.
 */
#region Using Directives

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Net;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.DXErrorProvider;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraLayout;
using tavl.Properties;

#endregion

namespace tavl.GprsCommands
{
   /// <summary>
   /// No field holds the created editors; they live only as controls of layoutControlGroup items,
   /// so GetParameters reaches them through the group and ValidateAll through the validation map.
   /// </summary>
   public class GprsCommandXtraControl : XtraUserControl
   {
      #region Fields

      /// <summary>
      /// Display text maps to the value sent: newest first sends 0, oldest first sends 1. The
      /// values are boxed ints, so the validator compares them with Equals.
      /// </summary>
      private readonly IDictionary<string, object> _dataOrderValues = new Dictionary<string, object>
                                                                      {
                                                                         {
                                                                            Resources.DataOrderFromNewest,
                                                                            0
                                                                            },
                                                                         {
                                                                            Resources.DataOrderFromOldest,
                                                                            1
                                                                            }
                                                                      };

      /// <summary>
      /// Filled in the constructor: keys are the one-based indexes shown to the user, values the
      /// zero-based indexes that are sent.
      /// </summary>
      private readonly IDictionary<string, object> _iButtonIndexes;

      /// <summary>
      /// The user picks a range label; the range number 1 to 3 is what readops sends, e.g. "[21 -
      /// 40]" sends "2".
      /// </summary>
      private readonly IDictionary<string, object> _readOperatorsRanges = new Dictionary<string, object>
                                                                          {
                                                                             {
                                                                                "[1 - 20]",
                                                                                1
                                                                                },
                                                                             {
                                                                                "[21 - 40]",
                                                                                2
                                                                                },
                                                                             {
                                                                                "[41 - 50]",
                                                                                3
                                                                                }
                                                                          };

      /// <summary>
      /// Key and value are equal, so the module name shown is sent unchanged.
      /// </summary>
      private readonly IDictionary<string, object> _resetModuleTypes = new Dictionary<string, object>
                                                                       {{"FM5X", "FM5X"}, {"GPS", "GPS"}};

      // Validation functions of the editors.
      private readonly IDictionary<BaseEdit, Func<object, string>> _editorValidationMap =
         new Dictionary<BaseEdit, Func<object, string>>();

      /// <summary>
      /// Profile name to one-based profile number, in the order the names reach the constructor.
      /// </summary>
      private readonly IDictionary<string, int> _profiles = new Dictionary<string, int>();

      private readonly string _command;
      /// <summary>
      /// Set by Initialize; left null for commands without parameters, which makes GetParameters
      /// return an empty string.
      /// </summary>
      private string _paramFormat;
      private IContainer components;
      private LayoutControl layoutControl;
      private LayoutControlGroup layoutControlGroup;
      private DXErrorProvider dxErrorProvider;
      private DXValidationProvider dxValidationProvider1;

      #endregion

      /// <summary>
      /// For profiles ("A", "B") the map becomes A=1, B=2; a repeated name makes Dictionary.Add
      /// throw ArgumentException.
      /// </summary>
      public GprsCommandXtraControl(string command, params string[] profiles)
      {
         _command = command;
         if (_profiles != null)
         {
            for (var i = 0; i < profiles.Length; i++)
               _profiles.Add(profiles[i], i + 1);
         }

         // Keys "1" to "50" and values 0 to 49, so choosing "1" sends 0.
         _iButtonIndexes = Enumerable.Range(0, 50).ToDictionary(x => (x + 1).ToString(CultureInfo.InvariantCulture), x => (object) x);

         // InitializeComponent must run first, because Initialize adds items to
         // layoutControlGroup, which it creates.
         InitializeComponent();
         Initialize();
      }

      public string Command
      {
         get { return _command; }
      }

      /// <summary>
      /// Throws InvalidOperationException when any editor fails DoValidate or carries a non-empty
      /// ErrorText; otherwise returns the command's parameter text.
      /// </summary>
      public string GetParameters()
      {
         bool hasErrors =
            layoutControlGroup.Items.OfType<LayoutControlItem>().Select(x => x.Control).OfType<BaseEdit>().Any(
               x => !x.DoValidate() || !string.IsNullOrEmpty(x.ErrorText));
         if (hasErrors)
            throw new InvalidOperationException("There are errors.");

         // Only items whose control is a BaseEdit contribute, so caption-only label items add no
         // argument.
         object[] args =
            layoutControlGroup.Items.OfType<LayoutControlItem>().Select(x => x.Control).OfType<BaseEdit>().Select(
               x =>
               {
                  object value = x.EditValue;

                  // Format values.
                  if (value is bool)
                     return ((bool) value) == false ? (object) "0" : "1";
                  // A TimeSpan is sent as whole seconds, truncated: 00:01:30.7 gives 90.
                  if (value is TimeSpan)
                  {
                     var time = (TimeSpan) value;
                     return (int) time.TotalSeconds;
                  }
                  // After editing, a TimeEdit can hold a DateTime; only its time of day counts, so
                  // 00:02:00 on any date gives 120. A DateTime in any other editor falls through
                  // unchanged.
                  if (value is DateTime)
                  {
                     var time = (DateTime) value;
                     if (x is TimeEdit)
                        return (int) time.TimeOfDay.TotalSeconds;
                  }

                  return x.EditValue;
               }).ToArray();
         // Each editor fills the next placeholder in the order it was added to the group, so the
         // Add* calls in Initialize must match the {n} order of the format. A null format, as for
         // the commands with no case, yields an empty string, whatever was entered.
         return string.Format(CultureInfo.InvariantCulture, _paramFormat ?? string.Empty, args);
      }

      #region Initialization

      /// <summary>
      /// Sets up editors and _paramFormat for _command. For "#SET ROAMING" with profile 2, operator
      /// index 3 and operator "24601", GetParameters returns "2=3,24601".
      /// </summary>
      private void Initialize()
      {
         // A command matching no case gets no editors and no format, so its parameters are always
         // empty.
         switch (_command)
         {
            // SET DATAORDER
            case "#SET DATAORDER":
               // Equals compares the boxed selection with boxed ints, so only int 0 or 1 passes.
               AddComboBox(Resources.DataOrderValueLabel, _dataOrderValues,
                           x =>
                           !Equals(x, 0) && !Equals(x, 1) ? Resources.ValidateDataOrderValueInvalid : string.Empty);
               _paramFormat = "={0}";
               break;

            // SET RECTO
            case "#SET RECTO":
               // Default 5, and the spin editor keeps entries within 0 to 259200.
               AddSpinControl(Resources.RecordRefreshTimeoutLabel, 5, 0, 259200);
               _paramFormat = "={0}";
               break;

            // GET RECTO
            // GET DATAORDER
            // GET VERSION
            // GET NETWORK
            // GET IMSI
            // GET OUT
            // DO REPORT
            // GET EXTERR
            case "#GET RECTO":
            case "#GET DATAORDER":
            case "#GET VERSION":
            case "#GET NETWORK":
            case "#GET IMSI":
            case "#GET OUT":
            case "#DO REPORT":
            case "#GET EXTERR":
            case "getstatus":
            case "getweektime":
            case "getops":
            case "getnmeainfo":
            case "getcfgtime":
            case "getgps":
            case "getgnss":
            case "getinfo":
            case "getver":
            case "cpureset":
            case "resetallprof":
            case "deleterecords":
            case "getio":
            case "banlist":
            case "crashlog":
            case "getlog":
            case "delete_all_sms":
            case "braminfo":
            case "getacc":
            case "setacc":
               // Only a caption is shown; the format stays null, so the parameter text is empty.
               AddLabel(Resources.NoParametersLabel);
               break;

            // READ OPERATORS IN RANGES
            case "readops":
               // readops sends the bare range number with no '=', e.g. "2".
               AddComboBox(Resources.ReadOperatorsLabel, _readOperatorsRanges,
                           x => !_readOperatorsRanges.Values.Contains(x) ? Resources.GprsValidateNoValue : string.Empty);
               _paramFormat = "{0}";
               break;

            // SOFTWARE MODULE RESET
            case "#DO RESET":
               AddComboBox(Resources.DoResetModuleLabel, _resetModuleTypes,
                           x =>
                           !_resetModuleTypes.Values.Contains(x) ? Resources.ValidateDoResetModuleInvalid : string.Empty);
               _paramFormat = "={0}";
               break;

            // GET ROAMING
            case "#GET ROAMING":
               // Profile comes first, then operator index 0 to 49, e.g. profile 1 and index 0 give
               // "1=0".
               AddProfileControl();
               AddSpinControl(Resources.OperatorIndexLabel, 0, 0, 49);
               _paramFormat = "{0}={1}";
               break;

            // GET REMIP
            // GET AUP
            // GET SENDPERIOD
            // GET REPRT
            // GET REPDIST
            // GET REPANG
            // GET REPMR
            // loadprofile
            case "#GET REMIP":
            case "#GET AUP":
            case "#GET SENDPERIOD":
            case "#GET REPRT":
            case "#GET REPDIST":
            case "#GET REPANG":
            case "#GET REPMR":
            case "loadprofile":
               AddProfileControl();
               _paramFormat = "{0}";
               break;

            // SET ROAMING
            case "#SET ROAMING":
               AddProfileControl();
               AddSpinControl(Resources.OperatorIndexLabel, 0, 0, 49);
               AddTextControl(Resources.OperatorNoLabel, OnValidateOperator);
               _paramFormat = "{0}={1},{2}";
               break;

            // SET REMIP
            case "#SET REMIP":
               AddProfileControl();
               AddTextControl(Resources.InternetAddressLabel, OnValidateAddress);
               _paramFormat = "{0}={1}";
               break;

            // SET AUP
            case "#SET AUP":
               AddProfileControl();
               // APN accepts up to 31 characters, login and password up to 30, and all three may
               // be empty: profile 1, "internet", blank, blank gives "1=internet,,".
               AddTextControl(Resources.ApnLabel,
                                 x =>
                                 !string.IsNullOrEmpty(x) && x.Length >= 32
                                    ? Resources.ValidateApnInvalid
                                    : string.Empty);
               AddTextControl(Resources.LoginLabel, 
                                 x =>
                                 !string.IsNullOrEmpty(x) && x.Length > 30
                                    ? Resources.ValdiateLoginInvalid
                                    : string.Empty);
               AddTextControl(Resources.PasswordLabel,
                                 x =>
                                 !string.IsNullOrEmpty(x) && x.Length > 30
                                    ? Resources.ValidatePasswordInvalid
                                    : string.Empty);
               _paramFormat = "{0}={1},{2},{3}";
               break;

            // SET REPRT
            case "#SET REPRT":
               AddProfileControl();
               AddSpinControl(Resources.MinPeriodLabel, 600, 0, 9999999);
               _paramFormat = "{0}={1}";
               break;

            // SET REPDIST
            case "#SET REPDIST":
               AddProfileControl();
               AddSpinControl(Resources.MinDistanceLabel, 0, 0, 1000000);
               _paramFormat = "{0}={1}";
               break;

            // SET REPANG
            case "#SET REPANG":
               AddProfileControl();
               AddSpinControl(Resources.MinAngleLabel, 0, 0, 180);
               _paramFormat = "{0}={1}";
               break;

            // SET SENDPERIOD
            case "#SET SENDPERIOD":
               AddProfileControl();
               AddSpinControl(Resources.SendPeriodLabel, 600, 0, 9999999);
               _paramFormat = "{0}={1}";
               break;

            // SET REPMR
            case "#SET REPMR":
               AddProfileControl();
               // Default 10 records, range 1 to 25.
               AddSpinControl(Resources.MinRecordsLabel, 10, 1, 25);
               _paramFormat = "{0}={1}";
               break;

            // GET IBTN
            case "#GET IBTN":
               AddProfileControl();
               // Profile 2 with index "5" selected sends "2=4", since the index map is zero-based.
               AddComboBox(Resources.IButtonIndexLabel, _iButtonIndexes,
                           x => !_iButtonIndexes.Values.Contains(x) ? Resources.InvalidIButtonIndex : string.Empty);
               _paramFormat = "{0}={1}";
               break;

            // SET IBTN
            case "#SET IBTN":
               AddProfileControl();
               AddComboBox(Resources.IButtonIndexLabel, _iButtonIndexes,
                           x => !_iButtonIndexes.Values.Contains(x) ? Resources.InvalidIButtonIndex : string.Empty);
               // The key must be exactly 16 hex digits, checked by OnValidateIButton.
               AddTextControl(Resources.GprsCommandsIButtonLabel, OnValidateIButton);
               _paramFormat = "{0}={1},{2}";
               break;

            // SET EXTERR
            case "#SET EXTERR":
               // Starts checked, so by default "=1" is sent.
               AddCheckBox(Resources.EnableErrorsLabel, true);
               _paramFormat = "={0}";
               break;

            // SETDIGOUT
            case "setdigout":
               {
                  // Four output flags are concatenated, then four timer values in seconds: outputs
                  // 1 and 3 on with timer 1 at 00:01:30 give " 1010 90 0 0 0".
                  CheckEdit dout1 = AddCheckBox(Resources.Dout1Label, false);
                  CheckEdit dout2 = AddCheckBox(Resources.Dout2Label, false);
                  CheckEdit dout3 = AddCheckBox(Resources.Dout3Label, false);
                  CheckEdit dout4 = AddCheckBox(Resources.Dout4Label, false);
                  TimeEdit timer1 = AddTimeEdit(Resources.Dout1TimerLabel, TimeSpan.Zero, TimeSpan.MinValue,
                                                TimeSpan.MaxValue);
                  TimeEdit timer2 = AddTimeEdit(Resources.Dout2TimerLabel, TimeSpan.Zero, TimeSpan.MinValue,
                                                TimeSpan.MaxValue);
                  TimeEdit timer3 = AddTimeEdit(Resources.Dout3TimerLabel, TimeSpan.Zero, TimeSpan.MinValue,
                                                TimeSpan.MaxValue);
                  TimeEdit timer4 = AddTimeEdit(Resources.Dout4TimerLabel, TimeSpan.Zero, TimeSpan.MinValue,
                                                TimeSpan.MaxValue);

                  // Each timer is enabled only while its output is checked; a disabled timer's
                  // value is still sent.
                  timer1.DataBindings.Add("Enabled", dout1, "Checked");
                  timer2.DataBindings.Add("Enabled", dout2, "Checked");
                  timer3.DataBindings.Add("Enabled", dout3, "Checked");
                  timer4.DataBindings.Add("Enabled", dout4, "Checked");
                  _paramFormat = " {0}{1}{2}{3} {4} {5} {6} {7}";
               }
               break;

            // READIO
            case "readio":
               AddSpinControl(Resources.IoElementIdLabel, 0, 0, 255);
               _paramFormat = " {0}";
               break;

            // GETPARAM
            case "getparam":
               AddSpinControl(Resources.ParameterIdLabel, 0, 0, 50000);
               _paramFormat = " {0}";
               break;

            // SETPARAM
            case "setparam":
               // Parameter ID defaults to 1 and the value must not be empty: ID 1 with "abc" gives
               // " 1 abc".
               AddSpinControl(Resources.ParameterIdLabel, 1, 0, 50000);
               AddTextControl(Resources.ParameterValueLabel,
                              ValidateNotBlank(Resources.GprsValidateNoValue));
               _paramFormat = " {0} {1}";
               break;

            // EXEC
            case "exec":
               // The command text is sent after a space.
               AddTextControl(Resources.CommandLabel, ValidateNotBlank(Resources.ValidateExecBlank));
               _paramFormat = " {0}";
               break;

            // SN
            case "sn":
               // Sends " 1" when checked, " 0" otherwise.
               AddCheckBox(Resources.EnabledLabel, false);
               _paramFormat = " {0}";
               break;

            // These commands get no editors, not even the no-parameters label.
            case "actlog":
            case "readlb1":
            case "readlb2":
            case "readnmea":
            case "nmeastop":
               break;
         }
      }

      #endregion

      #region Editor Creation

      /// <summary>
      /// The Validating handler converts EditValue to DateTime and cancels when its time of day
      /// falls outside min..max, keeping focus in the editor. With TimeSpan.MinValue and MaxValue,
      /// as setdigout passes, every time passes. It is not added to the validation map, so it never
      /// shows an error icon.
      /// </summary>
      private TimeEdit AddTimeEdit(string caption, TimeSpan value, TimeSpan min, TimeSpan max)
      {
         LayoutControlItem item = layoutControlGroup.AddItem(caption);
         var editor = new TimeEdit {EditValue = value};
         editor.Validating += (o, e) =>
                              {
                                 TimeSpan time = Convert.ToDateTime(editor.EditValue).TimeOfDay;
                                 if (time < min || time > max)
                                    e.Cancel = true;
                              };
         item.Control = editor;

         return editor;
      }

      /// <summary>
      /// The editor's own text is cleared so the layout caption alone labels the box; no validation
      /// is attached.
      /// </summary>
      private CheckEdit AddCheckBox(string caption, bool value)
      {
         LayoutControlItem item = layoutControlGroup.AddItem(caption);
         var editor = new CheckEdit {Checked = value, Text = string.Empty};
         item.Control = editor;
         item.TextVisible = true;

         return editor;
      }

      /// <summary>
      /// The error function receives EditValue converted with the invariant culture; a null value
      /// converts to an empty string, so blank checks see "".
      /// </summary>
      private TextEdit AddTextControl(string caption, Func<string, string> getError = null)
      {
         LayoutControlItem item = layoutControlGroup.AddItem(caption);
         var editor = new TextEdit();
         if (getError != null)
            RegisterEditControlForValidation(editor,
                                             value => getError(Convert.ToString(value, CultureInfo.InvariantCulture)));
         item.Control = editor;

         return editor;
      }

      /// <summary>
      /// The data source is an array of KeyValuePair items: Key is shown, Value becomes EditValue.
      /// EditValue starts at 0, and registration validates at once, so a selection that 0 does not
      /// satisfy shows its error immediately.
      /// </summary>
      private LookUpEdit AddComboBox(string caption, IDictionary<string, object> values,
                                     Func<object, string> getError = null)
      {
         LayoutControlItem item = layoutControlGroup.AddItem(caption);
         var editor = new LookUpEdit();
         editor.Properties.DataSource = values.ToArray();
         editor.Properties.DisplayMember = "Key";
         editor.Properties.ValueMember = "Value";
         editor.Properties.Columns.Add(new LookUpColumnInfo("Key") {Visible = true});
         editor.Properties.Columns.Add(new LookUpColumnInfo("Value") {Visible = false});
         editor.Properties.ShowHeader = false;
         editor.Properties.SortColumnIndex = 2;
         editor.EditValue = 0;
         if (getError != null)
            RegisterEditControlForValidation(editor, getError);

         item.Control = editor;

         return editor;
      }

      /// <summary>
      /// The mask allows integer input of up to ten digits. Min and max are set before the value,
      /// so the default lands inside the range; no error function is registered.
      /// </summary>
      private SpinEdit AddSpinControl(string caption, int value, int min, int max)
      {
         LayoutControlItem item = layoutControlGroup.AddItem(caption);
         var editor = new SpinEdit {Text = string.Empty};
         editor.Properties.MinValue = min;
         editor.Properties.MaxValue = max;
         editor.Properties.EditMask = "#########0";
         editor.EditValue = value;
         item.Control = editor;

         return editor;
      }

      /// <summary>
      /// Copies the profile map with boxed values for the lookup. Since EditValue starts at 0,
      /// which GetProfileError rejects, the profile editor shows an error until a profile is
      /// chosen.
      /// </summary>
      private LookUpEdit AddProfileControl()
      {
         IDictionary<string, object> profiles = _profiles.ToDictionary(x => x.Key, x => (object) x.Value);
         LookUpEdit editor = AddComboBox(Resources.ProfileLabel, profiles,
                                         x => GetProfileError(Convert.ToInt32(x)));

         return editor;
      }

      /// <summary>
      /// The item has a caption but no control, so it adds nothing to GetParameters; the caption is
      /// centred both ways.
      /// </summary>
      private void AddLabel(string label)
      {
         LayoutControlItem item = layoutControlGroup.AddItem(label);
         item.AppearanceItemCaption.TextOptions.HAlignment = HorzAlignment.Center;
         item.AppearanceItemCaption.TextOptions.VAlignment = VertAlignment.Center;
         item.AppearanceItemCaption.Options.UseTextOptions = true;
      }

      /// <summary>
      /// Validation runs on Validating, on every value change and once right away. Registering the
      /// same editor again replaces its function but attaches the handlers a second time.
      /// </summary>
      private void RegisterEditControlForValidation(BaseEdit editControl, Func<object, string> getError)
      {
         _editorValidationMap[editControl] = getError;
         editControl.Validating += (o, e) => ValidateEditor(editControl);
         editControl.EditValueChanged += (o, e) => ValidateEditor(editControl);
         ValidateEditor(editControl);
      }

      #endregion

      #region Validation Functions

      /// <summary>
      /// All stops at the first failing editor, so editors after it keep their previous error
      /// state. With no registered editors it returns true.
      /// </summary>
      public bool ValidateAll()
      {
         return _editorValidationMap.All(x => ValidateEditor(x.Key));
      }

      /// <summary>
      /// Editors without a registered function always count as valid. An empty error clears the
      /// icon; any other text is shown as critical and returns false.
      /// </summary>
      private bool ValidateEditor(BaseEdit editControl)
      {
         Func<object, string> getError;
         if (!_editorValidationMap.TryGetValue(editControl, out getError))
            return true;

         string error = getError(editControl.EditValue);
         if (string.IsNullOrEmpty(error))
         {
            dxErrorProvider.SetError(editControl, string.Empty, ErrorType.Default);
            return true;
         }
         else
         {
            dxErrorProvider.SetError(editControl, error, ErrorType.Critical);
            return false;
         }
      }

      #region Profile

      /// <summary>
      /// With two profiles, 1 and 2 are valid while 0 and 3 are rejected.
      /// </summary>
      private string GetProfileError(int index)
      {
         return index == 0 || index > _profiles.Count ? Resources.ValidateProfileInvalid : string.Empty;
      }

      #endregion

      #region OnValidateNotBlank

      private string OnValidateNotBlank(string text)
      {
         return string.IsNullOrEmpty(text) ? Resources.GprsValidateNoValue : string.Empty;
      }

      /// <summary>
      /// Returns a closure reporting the given message for null or empty text; whitespace-only text
      /// counts as filled, e.g. ValidateNotBlank(Resources.ValidateExecBlank) for exec.
      /// </summary>
      public Func<string, string> ValidateNotBlank(string error)
      {
         return x => !string.IsNullOrEmpty(x) ? string.Empty : error;
      }

      #endregion

      #region OnValidateIP

      /// <summary>
      /// Blank text and text IPAddress.TryParse rejects get different messages.
      /// </summary>
      private string OnValidateIP(string text)
      {
         if (string.IsNullOrEmpty(text))
            return Resources.ValidateAddressBlank;

         IPAddress ip;
         if (!IPAddress.TryParse(text, out ip))
            return Resources.ValidateIpInvalid;

         return string.Empty;
      }

      #endregion

      #region OnValidateIbutton

      /// <summary>
      /// The text must parse as a hex ulong and be exactly 16 characters: "0123456789ABCDEF"
      /// passes, "ABC" gets the wrong-length message, and 17 hex digits overflow the parse and get
      /// the invalid message.
      /// </summary>
      private string OnValidateIButton(string text)
      {
         ulong value;
         if (string.IsNullOrEmpty(text) || !ulong.TryParse(text, NumberStyles.HexNumber, CultureInfo.InvariantCulture, out value))
            return Resources.ValidateIButtonInvalid;

         if (text.Length != 16)
            return Resources.ValidateIButtonWrongLength;

         return string.Empty;
      }

      #endregion

      #region OnValidateAddress

      private string OnValidateAddress(string text)
      {
         if (string.IsNullOrEmpty(text))
            return Resources.ValidateAddressBlank;

         string[] splitText = text.Split(':');
         if (splitText.Length > 2)
            return Resources.ValidateAddressInvalidFormat;

         IPAddress ip;
         string ipAddr = splitText[0];
         if (!IPAddress.TryParse(ipAddr, out ip))
            return Resources.ValidateIpInvalid;

         if (splitText.Length == 1)
            return string.Empty;

         ushort port;
         string portStr = splitText[1];
         if (!ushort.TryParse(portStr, NumberStyles.Integer, CultureInfo.InvariantCulture, out port))
            return Resources.ValidatePortInvalid;

         return string.Empty;
      }

      #endregion

      #region OnValidateOperator

      /// <summary>
      /// The operator code must be 5 to 7 characters and parse as a long: "24601" passes, "1234" is
      /// too short and "12345678" is too long. The limits are passed to the message formats.
      /// </summary>
      private string OnValidateOperator(string value)
      {
         if (string.IsNullOrEmpty(value))
            return Resources.ValidateOperatorBlank;

         if (value.Length < 5)
            return string.Format(Resources.ValidateOperatorTooShort, 5);

         if (value.Length > 7)
            return string.Format(Resources.ValidateOperatorTooLong, 7);

         long operatorCode;
         if (!long.TryParse(value, NumberStyles.Integer, CultureInfo.InvariantCulture, out operatorCode))
            return string.Format(Resources.ValidateOperatorInvalid, value);

         return string.Empty;
      }
      #endregion

      #endregion

      #region Component Designer

      /// <summary>
      /// The components container owns the error and validation providers, so disposing it releases
      /// them.
      /// </summary>
      protected override void Dispose(bool disposing)
      {
         if (disposing && components != null)
            components.Dispose();
         base.Dispose(disposing);
      }

      /// <summary>
      /// Creates the layout control with layoutControlGroup as its root and attaches the error
      /// provider to this control. Sizes and texts come from the resource manager.
      /// </summary>
      private void InitializeComponent()
      {
         components = new Container();
         var resources = new ComponentResourceManager(typeof (GprsCommandXtraControl));
         layoutControl = new LayoutControl();
         layoutControlGroup = new LayoutControlGroup();
         dxErrorProvider = new DXErrorProvider(components);
         dxValidationProvider1 = new DXValidationProvider(components);
         ((ISupportInitialize) layoutControl).BeginInit();
         ((ISupportInitialize) layoutControlGroup).BeginInit();
         ((ISupportInitialize) dxErrorProvider).BeginInit();
         ((ISupportInitialize) dxValidationProvider1).BeginInit();
         SuspendLayout();
         // 
         // layoutControl
         // 
         resources.ApplyResources(layoutControl, "layoutControl");
         layoutControl.Name = "layoutControl";
         layoutControl.Root = layoutControlGroup;
         // 
         // layoutControlGroup
         // 
         resources.ApplyResources(layoutControlGroup, "layoutControlGroup");
         layoutControlGroup.EnableIndentsWithoutBorders = DefaultBoolean.True;
         layoutControlGroup.GroupBordersVisible = false;
         layoutControlGroup.Location = new Point(0, 0);
         layoutControlGroup.Name = "Root";
         layoutControlGroup.Size = new Size(519, 335);
         layoutControlGroup.TextVisible = false;
         // 
         // dxErrorProvider
         // 
         dxErrorProvider.ContainerControl = this;
         // 
         // GprsCommandXtraControl
         // 
         resources.ApplyResources(this, "$this");
         AutoScaleMode = AutoScaleMode.Font;
         Controls.Add(layoutControl);
         Name = "GprsCommandXtraControl";
         ((ISupportInitialize) layoutControl).EndInit();
         ((ISupportInitialize) layoutControlGroup).EndInit();
         ((ISupportInitialize) dxErrorProvider).EndInit();
         ((ISupportInitialize) dxValidationProvider1).EndInit();
         ResumeLayout(false);
      }

      #endregion
   }
}
