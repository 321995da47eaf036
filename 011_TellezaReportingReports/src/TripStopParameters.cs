/*
 * Edits trip and stop report parameters held as rows of a "PARAMETER" table, where each row is
 * found by a Name built from a prefix plus an optional suffix. The constructors choose which
 * editor rows are visible from the flags they receive. On Load, each combo box and numeric box is
 * bound to a DataView filtered down to its own row's ParamValue column. Change handlers push every
 * edit straight back into that row. Reset buttons carry their suffix in Tag, so the same filter
 * finds the row to reset, and after any parameter change a button is enabled only if its row has a
 * ClientId or LoginId.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using Telleza.Common;
using Telleza.Reporting.Reports.Properties;
using DevExpress.XtraEditors;
using Jalterex.Globalization;

namespace Telleza.Reporting.Reports
{
	public class TripStopParameters : ReportParametersBase
	{
		/// <summary>
		/// DataView RowFilter expression that picks a row by its Name column; the name is placed
		/// between single quotes.
		/// </summary>
		protected const string NameRowFilter = "Name = '{0}'";
		/// <summary>
		/// Joins prefix and suffix with an underscore, so prefix "P" and suffix "SPEEDMAX" give
		/// "P_SPEEDMAX".
		/// </summary>
		protected const string ParamNameFormat = "{0}_{1}";

		private readonly string _paramNamePrefix;
		/// <summary>
		/// When set, parameters are read through the report data source for this id instead of the
		/// base class.
		/// </summary>
		private readonly string _reportId;
		/// <summary>
		/// Only the three-argument constructor sets this, so with the other constructors it keeps
		/// its default and the SOURCENAMEID list is never bound.
		/// </summary>
		private readonly ReportParametersFlags _parameterFlags;

		/// <summary>
		/// The enum values are read once per type; AddControlDataBindings later filters them by
		/// user rights.
		/// </summary>
		private static readonly RevGeocodingSource[] RevGeocodingSources =
			Enum.GetValues(typeof(RevGeocodingSource)).Cast<RevGeocodingSource>().ToArray();
		
		/// <summary>
		/// Builds the controls and rewrites the speed label through the configured measurement
		/// system; this constructor subscribes no Load handler, so no data bindings are ever added.
		/// </summary>
		public TripStopParameters()
		{
			InitializeComponent();

			var displayUnitsConverter = new DisplayUnitsConverter(ReportConfig.Default.MeasurementSystem);
			maximalStopSpeedLabel.Text = displayUnitsConverter.FormatSpeedUnits(maximalStopSpeedLabel.Text);
		}

		/// <summary>
		/// Subscribes change handlers so every edit is written to its parameter row at once, then
		/// hides the driver ID and minimal stop duration rows, which later constructors may show
		/// again.
		/// </summary>
		public TripStopParameters(string paramNamePrefix) : this()
		{
			_paramNamePrefix = paramNamePrefix;
			ResetButtonVisible = false;

			Load += TripStopParameters_Load;
			RP_TRIPSTOPComboBox.SelectedValueChanged += OnControlSelectedValueChanged;
			RP_TRIPSTOP_SOURCENAMEID_Cmb.SelectedValueChanged += OnControlSelectedValueChanged;
			RP_TRIPSTOP_COLLUMNSComboBox.SelectedValueChanged += OnControlSelectedValueChanged;
			RP_TRIPSTOP_RGEODATASOURCEComboBox.SelectedValueChanged += OnControlSelectedValueChanged;
			RP_TRIPSTOP_ENGINTIMENumericUpDown.ValueChanged += OnControlValueChanged;
			RP_TRIPSTOP_SPEEDTIMENumericUpDown.ValueChanged += OnControlValueChanged;
			RP_TRIPSTOP_SPEEDMAXNumericUpDown.ValueChanged += OnControlValueChanged;
			RP_TRIPSTOP_DRIVERIDTYPEComboBox.SelectedValueChanged += OnControlSelectedValueChanged;
			RP_TRIPSTOP_DISTANCESOURCEComboBox.SelectedValueChanged += OnControlSelectedValueChanged;
			minimalStopDurationNumericUpDown.ValueChanged += OnControlValueChanged;

			driverIdSourceLabel.Visible = false;
			RP_TRIPSTOP_DRIVERIDTYPEComboBox.Visible = false;
			resetButton8.Visible = false;
			minimalStopDurationLabel.Visible = false;
			minimalStopDurationNumericUpDown.Visible = false;
			resetButton7.Visible = false;
		}

		public TripStopParameters(string paramNamePrefix, ReportParametersFlags paramFlags) : this(paramNamePrefix)
		{
			// Tests the flags as a bit mask, so the row is shown whenever
			// UseDriverIdentificationSource is among the flags.
			bool driverIdentificationSourceSelectable = ((paramFlags & ReportParametersFlags.UseDriverIdentificationSource) != 0);

			driverIdSourceLabel.Visible = driverIdentificationSourceSelectable;
			RP_TRIPSTOP_DRIVERIDTYPEComboBox.Visible = driverIdentificationSourceSelectable;
			resetButton8.Visible = driverIdentificationSourceSelectable;
		}

        public TripStopParameters(string paramNamePrefix, string reportId, ReportParametersFlags paramFlags) : this(paramNamePrefix)
		{
			_reportId = reportId;
			_parameterFlags = paramFlags;

            // This path always hides the distance source row, whatever the flags.
            distanceSourceLabel.Visible = false;
            RP_TRIPSTOP_DISTANCESOURCEComboBox.Visible = false;
            resetButton9.Visible = false;

			// Matches the flags by exact value, so a combination of flags falls to the default
			// branch.
			switch (paramFlags) {
				case ReportParametersFlags.Din:
					{
						// Chained assignment sets all three controls to the same value.
						lblDinSource.Visible =
						RP_TRIPSTOP_SOURCENAMEID_Cmb.Visible =
						resetButton0.Visible =
						true;

						// In Din mode the speed time and maximal speed rows (table rows 5 and 6)
						// are hidden and the labels are reworded.
						label5.Visible =
						RP_TRIPSTOP_SPEEDTIMENumericUpDown.Visible =
						resetButton5.Visible =
						maximalStopSpeedLabel.Visible =
						RP_TRIPSTOP_SPEEDMAXNumericUpDown.Visible =
						resetButton6.Visible =
						false;

						label1.Text = Properties.Resources.DetectStopsBasedOn;
						label4.Text = Properties.Resources.MinimalDinSourceStateShiftTime;
					}
					break;

				case ReportParametersFlags.MinStopTime:
					minimalStopDurationLabel.Visible = 
					minimalStopDurationNumericUpDown.Visible =
					resetButton7.Visible = true;
					break;
				
				default:
					label4.Text = Properties.Resources.MinimalEngineStateShiftTime;
					break;
			}
		}

		protected string ParamNamePrefix
		{
			get { return _paramNamePrefix; }
		}

		protected override DataSet ReadParameters()
		{
			return string.IsNullOrEmpty(_reportId) ? base.ReadParameters() : Report.IReportDataSource.GetReportParameters(_reportId);
		}

		/// <summary>
		/// Each button's Tag holds the suffix of the row it resets; derived classes can yield more
		/// buttons.
		/// </summary>
		protected virtual IEnumerable<SimpleButton> GetResetButtons()
		{
			yield return resetButton0;
			yield return resetButton1;
			yield return resetButton2;
			yield return resetButton3;
			yield return resetButton4;
			yield return resetButton5;
			yield return resetButton6;
			yield return resetButton7;
			yield return resetButton8;
			yield return resetButton9;
		}

		protected override void OnParametersChanged()
		{
			// Base handling runs first, so reset button states are computed against the refreshed
			// parameters.
			base.OnParametersChanged();
			CheckEnabledResetButtons();
		}

		protected void WriteValueToDataSource(Control control, string propertyName)
		{
			// Skips the write when the sender is not a Control, when the property is not bound, or
			// when the filtered view has no row, for example when the parameter row is missing.
			if ((control == null ||
				control.DataBindings[propertyName] == null ||
				control.DataBindings[propertyName].DataSource == null ||
				(((DataView)control.DataBindings[propertyName].DataSource).Count <= 0))) return;
			
			// WriteValue copies the control's value into the row, EndEdit commits the pending edit
			// on the first row, and Refresh updates the other bound controls.
			control.DataBindings[propertyName].WriteValue();
			((DataView)control.DataBindings[propertyName].DataSource)[0].EndEdit();
			ParametersBindingSource.CurrencyManager.Refresh();
		}

		protected string GetRowFilter(object parameter)
		{
			return GetRowFilter(ParamNamePrefix, parameter);
		}

		/// <summary>
		/// A null or empty parameter filters by prefix alone, e.g. "Name = 'P'"; otherwise
		/// "COLLUMNS" gives "Name = 'P_COLLUMNS'". resetButton1's empty Tag therefore selects the
		/// prefix row.
		/// </summary>
		protected string GetRowFilter(string paramNamePrefix, object parameter)
		{
			return (parameter == null || string.IsNullOrEmpty(parameter.ToString()))
				? string.Format(CultureInfo.InvariantCulture, NameRowFilter, paramNamePrefix)
				: string.Format(CultureInfo.InvariantCulture, NameRowFilter,
					string.Format(CultureInfo.InvariantCulture, ParamNameFormat, paramNamePrefix, parameter)); 
		}

		protected DataView FilterParameters(object parameter)
		{
			// Each call builds a new view over the shared table.
			return new DataView(Parameters.Tables["PARAMETER"]) { RowFilter = GetRowFilter(parameter) };
		}

		protected DataView FilterParameters(string paramNamePrefix, object parameter)
		{
			return new DataView(Parameters.Tables["PARAMETER"]){ RowFilter = GetRowFilter(paramNamePrefix, parameter) };
		}

		private void TripStopParameters_Load(object sender, EventArgs e)
		{
			// Bindings are added only at run time, not while the control is hosted in the
			// designer.
			if (!DesignMode) {
				AddControlDataBindings();
			}
		}

		private string GetParameterName(string paramNameFormat, string parameter)
		{
			// The format receives the prefix then the parameter, so "{0}_COLLUMNS_{1}" with "P"
			// and "2" yields "P_COLLUMNS_2".
			return string.Format(CultureInfo.InvariantCulture, paramNameFormat, ParamNamePrefix, parameter);
		}

		protected KeyValuePair<string, string> GetFormattedParameter(string parameter)
		{
			return GetFormattedParameter(ParamNameFormat, parameter);
		}

		protected KeyValuePair<string, string> GetFormattedParameter(string paramNameFormat, string parameter)
		{
			// The parameter serves both as the stored key and as the last part of the resource
			// name.
			return GetFormattedParameter(parameter, paramNameFormat, parameter);
		}

		protected KeyValuePair<string, string> GetFormattedParameter<TKey>(TKey key, string paramNameFormat, string parameter)
		{
			// The key text becomes the value stored in ParamValue, and the resource string is the
			// displayed text; ResourceManager.GetString returns null when no resource has that
			// name.
			if (key == null)
				throw new ArgumentNullException("key");

			var value = Resources.ResourceManager.GetString(GetParameterName(paramNameFormat, parameter));
			return KeyValuePair.Create(key.ToString(), value);
		}

		private void AddControlDataBindings()
		{
			// Exact comparison: the SOURCENAMEID list is bound only when the flags were exactly
			// Din.
			if(_parameterFlags == ReportParametersFlags.Din)
			{
				// Keys "1" to "4" are the values stored in ParamValue for the chosen source.
				var sourceNameIDParams = new List<KeyValuePair<string, string>>
				{
					KeyValuePair.Create("1", "Din 1"),
					KeyValuePair.Create("2", "Din 2"),
					KeyValuePair.Create("3", "Din 3"),
					KeyValuePair.Create("4", "Din 4")
				};

				RP_TRIPSTOP_SOURCENAMEID_Cmb.DisplayMember = "Value";
				RP_TRIPSTOP_SOURCENAMEID_Cmb.ValueMember = "Key";
				RP_TRIPSTOP_SOURCENAMEID_Cmb.DataSource = sourceNameIDParams;

				// Builds the same filter GetRowFilter("SOURCENAMEID") would give, e.g. "Name =
				// 'P_SOURCENAMEID'".
				var rowFilter = string.Format(CultureInfo.InvariantCulture, NameRowFilter, string.Format(CultureInfo.InvariantCulture, ParamNameFormat, _paramNamePrefix, "SOURCENAMEID"));
				var paramView = new DataView(Parameters.Tables["PARAMETER"]) { RowFilter = rowFilter };

				RP_TRIPSTOP_SOURCENAMEID_Cmb.DataBindings.Add("SelectedValue", paramView, "ParamValue", false, DataSourceUpdateMode.OnPropertyChanged);
				// The combo is disabled when the row does not exist, since an edit would have
				// nowhere to go.
				RP_TRIPSTOP_SOURCENAMEID_Cmb.Enabled = paramView.Count != 0;
			}
			
			// Stored keys are "0", "1", "3" and "4"; display texts come from resources named
			// "P_0", "P_1" and so on.
			var tripStopTypeParams = new List<KeyValuePair<string, string>>
			{
				GetFormattedParameter("0"),
				GetFormattedParameter("1"),
				GetFormattedParameter("3"),
				GetFormattedParameter("4")
			};

			// Filters by prefix alone, the same filter GetRowFilter gives for an empty parameter.
			AddDataBindings(RP_TRIPSTOPComboBox, tripStopTypeParams, string.Format(CultureInfo.InvariantCulture, NameRowFilter, ParamNamePrefix));

			var columnsParams = new List<KeyValuePair<string, string>>
			{
				GetFormattedParameter("{0}_COLLUMNS_{1}", "0"),
				GetFormattedParameter("{0}_COLLUMNS_{1}", "1"),
				GetFormattedParameter("{0}_COLLUMNS_{1}", "2")
			};
			AddDataBindings(RP_TRIPSTOP_COLLUMNSComboBox, columnsParams, GetRowFilter("COLLUMNS"));

            var revGeocodingSourceParams = new List<KeyValuePair<string, string>>();

            foreach (RevGeocodingSource source in RevGeocodingSources)
            {
                // Reads the attributes declared on the enum field for this source.
                var extraFeatureAttributes = typeof(RevGeocodingSource).GetField(source.ToString())
                    .GetCustomAttributes(typeof(AssociatedExtraFeatureAttribute), true)
                    .Cast<AssociatedExtraFeatureAttribute>().ToArray();
                
                // A source with no attribute is always listed; one with attributes needs rights to
                // every listed feature.
                bool hasRights = extraFeatureAttributes.Length == 0;
                if (!hasRights)
                {
                    var userRights = UserRights.GetInstance();
                    hasRights = extraFeatureAttributes.All(x => UserRights.HasRightsToExtraFeature(userRights, x.ExtraFeature));
                }

                if (hasRights)
                    revGeocodingSourceParams.Add(GetFormattedParameter("{0}_RGEODATASOURCE_{1}", ((int)source).ToString("D")));
            }

            AddDataBindings(RP_TRIPSTOP_RGEODATASOURCEComboBox, revGeocodingSourceParams, GetRowFilter("RGEODATASOURCE"));
			// Numeric boxes get Parse and Format handlers that convert between the stored string
			// and decimal.
			AddDataBindings(RP_TRIPSTOP_ENGINTIMENumericUpDown, GetRowFilter("ENGINTIME"));
			AddDataBindings(RP_TRIPSTOP_SPEEDTIMENumericUpDown, GetRowFilter("SPEEDTIME"));
			AddDataBindings(RP_TRIPSTOP_SPEEDMAXNumericUpDown, GetRowFilter("SPEEDMAX"));
			AddDataBindings(minimalStopDurationNumericUpDown, GetRowFilter("MINSTOPTIME"));
            // Keys are the enum integers as strings; Tachograph's text comes from resources, and
            // the others show the enum member name.
            var driverIdentificationType = new KeyValuePair<string, string>[]
            {
                KeyValuePair.Create(((int)DriverIdentificationType.VehicleTachograph).ToString("D"), Resources.Tachograph),
                KeyValuePair.Create(((int)DriverIdentificationType.CanBluetooth).ToString("D"),    DriverIdentificationType.CanBluetooth.ToString()),
                KeyValuePair.Create(((int)DriverIdentificationType.Ibutton).ToString("D"),          DriverIdentificationType.Ibutton.ToString())
            };
            AddDataBindings(RP_TRIPSTOP_DRIVERIDTYPEComboBox, driverIdentificationType, GetRowFilter("DRIVERIDTYPE"));
            var distanceSourceParams = new[]
            {
                KeyValuePair.Create(((int)DistanceSource.Auto).ToString("D"),       Resources.Auto),
                KeyValuePair.Create(((int)DistanceSource.Gps).ToString("D"),        Resources.GPS),
                KeyValuePair.Create(((int)DistanceSource.CanDistance).ToString("D"),Resources.CAN_Distance),
                KeyValuePair.Create(((int)DistanceSource.Odometer).ToString("D"),   Resources.Odometer )
            };
            AddDataBindings(RP_TRIPSTOP_DISTANCESOURCEComboBox, distanceSourceParams, GetRowFilter("DISTANCESOURCE"));
		}
		
		/// <summary>
		/// DisplayMember and ValueMember are set before DataSource so the list shows Value text and
		/// yields Key values.
		/// </summary>
		protected void AddDataBindings(ComboBox comboBox, IList<KeyValuePair<string, string>> dataSource, string rowFilter)
		{
			comboBox.DisplayMember = "Value";
			comboBox.ValueMember = "Key";
			comboBox.DataSource = dataSource;

			var paramView = new DataView(Parameters.Tables["PARAMETER"]) { RowFilter = rowFilter };
			// Binding without formatting; OnPropertyChanged writes the SelectedValue as soon as it
			// changes.
			comboBox.DataBindings.Add("SelectedValue", paramView, "ParamValue", false, DataSourceUpdateMode.OnPropertyChanged);
			comboBox.Enabled = paramView.Count != 0;
		}

		protected void AddDataBindings(NumericUpDown numericUpDown, string rowFilter)
		{
			var data = new DataView(Parameters.Tables["PARAMETER"]) { RowFilter = rowFilter };
			// Formatting is enabled here, which is what makes the Parse and Format events fire.
			var binding = new Binding("Value", data, "ParamValue", true, DataSourceUpdateMode.OnPropertyChanged);
			binding.Parse += OnDecimalParse;
			binding.Format += OnDecimalFormat;
			numericUpDown.DataBindings.Add(binding);
			numericUpDown.Enabled = data.Count != 0;
		}

		private void CheckEnabledResetButtons()
		{
			foreach (var button in GetResetButtons())
			{
				// Uses the first row matching the button's Tag; when no row matches,
				// FirstOrDefault gives false and the button stays disabled.
				button.Enabled = Parameters.Tables["PARAMETER"].Select(GetRowFilter(button.Tag))
					.Select(x => !x.IsNull("ClientId") || !x.IsNull("LoginId")).FirstOrDefault();
			}
		}

		private void EnableResetButtons(bool enable)
		{
			foreach (var button in GetResetButtons())
			{
				button.Enabled = enable;
			}
		}

		protected static void OnDecimalFormat(object sender, ConvertEventArgs e)
		{
			if (e.DesiredType != typeof(decimal))
				return;

			decimal value;
			// The stored text is parsed with invariant culture, so "12.5" becomes 12.5m on any UI
			// culture; text that does not parse is left unchanged.
			if (decimal.TryParse(e.Value.ToString(), NumberStyles.Number, CultureInfo.InvariantCulture, out value))
				e.Value = value;
		}

		protected static void OnDecimalParse(object sender, ConvertEventArgs e)
		{
			// Writes decimals back in invariant form, so 12.5m is stored as "12.5".
			if ((e.DesiredType == typeof (string) && e.Value is decimal))
				e.Value = ((decimal)e.Value).ToString(CultureInfo.InvariantCulture);
		}

		protected static void OnDateTimeFormat(object sender, ConvertEventArgs e)
		{
			if (e.DesiredType != typeof (DateTime))
				return;

			TimeSpan value;
			DateTimeUtils.TryParseTimeSpan(e.Value.ToString(), out value);
			// Adds the parsed time span to today's midnight so a date-time control can show it as
			// a time of day.
			e.Value = DateTime.Now.Date.AddTicks(value.Ticks);
		}

		protected static void OnDateTimeParse(object sender, ConvertEventArgs e)
		{
			if (e.DesiredType == typeof (string) && e.Value is DateTime)
				e.Value = ((DateTime) e.Value).TimeOfDay.TotalMinutes.ToString(CultureInfo.InvariantCulture);
		}

		protected void OnBoolFormat(object sender, ConvertEventArgs e)
		{
			if (e.DesiredType != typeof (bool))
				return;

			bool value;
			// Text that does not parse as a bool is left unchanged.
			if (bool.TryParse(e.Value.ToString(), out value))
				e.Value = value;
		}

		protected void OnBoolParse(object sender, ConvertEventArgs e)
		{
			if (e.DesiredType == typeof (string) && e.Value is bool)
				e.Value = ((bool) e.Value).ToString(CultureInfo.InvariantCulture);
		}

		protected void OnControlSelectedValueChanged(object sender, EventArgs e)
		{
			WriteValueToDataSource(sender as Control, "SelectedValue");
		}

		protected void OnControlValueChanged(object sender, EventArgs e)
		{
			WriteValueToDataSource(sender as Control, "Value");
		}

		protected void OnControlCheckedChanged(object sender, EventArgs e)
		{
			WriteValueToDataSource(sender as Control, "Checked");
		}

		protected void OnResetButtonClick(object sender, EventArgs e)
		{
			// Only Control senders have a Tag to look up, so anything else is ignored.
			var control = sender as Control;
			if (control == null)
				return;

			// The button's Tag selects the row; with no matching row there is nothing to reset.
			var paramRow = Parameters.Tables["PARAMETER"].Select(GetRowFilter(control.Tag)).FirstOrDefault();
			if (paramRow == null)
				return;

			try
			{
				// All reset buttons stay disabled while Reset runs; the finally block recomputes
				// their states even if Reset throws.
				EnableResetButtons(false);
				Reset(paramRow);
			}
			finally
			{
				CheckEnabledResetButtons();
			}
		}

		#region Designer

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Lays out a table with labels in column 0, editors in column 1 and reset buttons in
		/// column 2 across rows 0 to 9; each reset button's Tag names the suffix of its row, and
		/// the minimal stop duration box allows at most 1440.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TripStopParameters));
			this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
			this.distanceSourceLabel = new System.Windows.Forms.Label();
			this.resetButton8 = new DevExpress.XtraEditors.SimpleButton();
			this.RP_TRIPSTOP_DRIVERIDTYPEComboBox = new System.Windows.Forms.ComboBox();
			this.driverIdSourceLabel = new System.Windows.Forms.Label();
			this.resetButton6 = new DevExpress.XtraEditors.SimpleButton();
			this.RP_TRIPSTOPComboBox = new System.Windows.Forms.ComboBox();
			this.label1 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.label3 = new System.Windows.Forms.Label();
			this.label4 = new System.Windows.Forms.Label();
			this.label5 = new System.Windows.Forms.Label();
			this.maximalStopSpeedLabel = new System.Windows.Forms.Label();
			this.RP_TRIPSTOP_COLLUMNSComboBox = new System.Windows.Forms.ComboBox();
			this.RP_TRIPSTOP_RGEODATASOURCEComboBox = new System.Windows.Forms.ComboBox();
			this.RP_TRIPSTOP_SPEEDMAXNumericUpDown = new System.Windows.Forms.NumericUpDown();
			this.resetButton1 = new DevExpress.XtraEditors.SimpleButton();
			this.resetButton2 = new DevExpress.XtraEditors.SimpleButton();
			this.resetButton3 = new DevExpress.XtraEditors.SimpleButton();
			this.resetButton4 = new DevExpress.XtraEditors.SimpleButton();
			this.resetButton5 = new DevExpress.XtraEditors.SimpleButton();
			this.RP_TRIPSTOP_ENGINTIMENumericUpDown = new System.Windows.Forms.NumericUpDown();
			this.RP_TRIPSTOP_SPEEDTIMENumericUpDown = new System.Windows.Forms.NumericUpDown();
			this.RP_TRIPSTOP_DISTANCESOURCEComboBox = new System.Windows.Forms.ComboBox();
			this.resetButton9 = new DevExpress.XtraEditors.SimpleButton();
			this.lblDinSource = new System.Windows.Forms.Label();
			this.RP_TRIPSTOP_SOURCENAMEID_Cmb = new System.Windows.Forms.ComboBox();
			this.resetButton0 = new DevExpress.XtraEditors.SimpleButton();
			this.minimalStopDurationLabel = new System.Windows.Forms.Label();
			this.minimalStopDurationNumericUpDown = new System.Windows.Forms.NumericUpDown();
			this.resetButton7 = new DevExpress.XtraEditors.SimpleButton();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.toolTip = new System.Windows.Forms.ToolTip(this.components);
			this.tableLayoutPanel1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.RP_TRIPSTOP_SPEEDMAXNumericUpDown)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.RP_TRIPSTOP_ENGINTIMENumericUpDown)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.RP_TRIPSTOP_SPEEDTIMENumericUpDown)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.minimalStopDurationNumericUpDown)).BeginInit();
			this.groupBox1.SuspendLayout();
			this.SuspendLayout();
			// 
			// cancelButton
			// 
			resources.ApplyResources(this.cancelButton, "cancelButton");
			// 
			// okButton
			// 
			resources.ApplyResources(this.okButton, "okButton");
			// 
			// resetButton
			// 
			resources.ApplyResources(this.resetButton, "resetButton");
			// 
			// applyButton
			// 
			resources.ApplyResources(this.applyButton, "applyButton");
			// 
			// tableLayoutPanel1
			// 
			resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
			this.tableLayoutPanel1.Controls.Add(this.distanceSourceLabel, 0, 9);
			this.tableLayoutPanel1.Controls.Add(this.resetButton8, 2, 8);
			this.tableLayoutPanel1.Controls.Add(this.RP_TRIPSTOP_DRIVERIDTYPEComboBox, 1, 8);
			this.tableLayoutPanel1.Controls.Add(this.driverIdSourceLabel, 0, 8);
			this.tableLayoutPanel1.Controls.Add(this.resetButton6, 2, 6);
			this.tableLayoutPanel1.Controls.Add(this.RP_TRIPSTOPComboBox, 1, 1);
			this.tableLayoutPanel1.Controls.Add(this.label1, 0, 1);
			this.tableLayoutPanel1.Controls.Add(this.label2, 0, 2);
			this.tableLayoutPanel1.Controls.Add(this.label3, 0, 3);
			this.tableLayoutPanel1.Controls.Add(this.label4, 0, 4);
			this.tableLayoutPanel1.Controls.Add(this.label5, 0, 5);
			this.tableLayoutPanel1.Controls.Add(this.maximalStopSpeedLabel, 0, 6);
			this.tableLayoutPanel1.Controls.Add(this.RP_TRIPSTOP_COLLUMNSComboBox, 1, 2);
			this.tableLayoutPanel1.Controls.Add(this.RP_TRIPSTOP_RGEODATASOURCEComboBox, 1, 3);
			this.tableLayoutPanel1.Controls.Add(this.RP_TRIPSTOP_SPEEDMAXNumericUpDown, 1, 6);
			this.tableLayoutPanel1.Controls.Add(this.resetButton1, 2, 1);
			this.tableLayoutPanel1.Controls.Add(this.resetButton2, 2, 2);
			this.tableLayoutPanel1.Controls.Add(this.resetButton3, 2, 3);
			this.tableLayoutPanel1.Controls.Add(this.resetButton4, 2, 4);
			this.tableLayoutPanel1.Controls.Add(this.resetButton5, 2, 5);
			this.tableLayoutPanel1.Controls.Add(this.RP_TRIPSTOP_ENGINTIMENumericUpDown, 1, 4);
			this.tableLayoutPanel1.Controls.Add(this.RP_TRIPSTOP_SPEEDTIMENumericUpDown, 1, 5);
			this.tableLayoutPanel1.Controls.Add(this.RP_TRIPSTOP_DISTANCESOURCEComboBox, 1, 9);
			this.tableLayoutPanel1.Controls.Add(this.resetButton9, 2, 9);
			this.tableLayoutPanel1.Controls.Add(this.lblDinSource, 0, 0);
			this.tableLayoutPanel1.Controls.Add(this.RP_TRIPSTOP_SOURCENAMEID_Cmb, 1, 0);
			this.tableLayoutPanel1.Controls.Add(this.resetButton0, 2, 0);
			this.tableLayoutPanel1.Controls.Add(this.minimalStopDurationLabel, 0, 7);
			this.tableLayoutPanel1.Controls.Add(this.minimalStopDurationNumericUpDown, 1, 7);
			this.tableLayoutPanel1.Controls.Add(this.resetButton7, 2, 7);
			this.tableLayoutPanel1.Name = "tableLayoutPanel1";
			// 
			// distanceSourceLabel
			// 
			resources.ApplyResources(this.distanceSourceLabel, "distanceSourceLabel");
			this.distanceSourceLabel.Name = "distanceSourceLabel";
			// 
			// resetButton8
			// 
			resources.ApplyResources(this.resetButton8, "resetButton8");
			this.resetButton8.Image = global::Telleza.Reporting.Reports.Properties.Resources.Edit_UndoHS;
			this.resetButton8.Name = "resetButton8";
			this.resetButton8.Tag = "DRIVERIDTYPE";
			this.toolTip.SetToolTip(this.resetButton8, resources.GetString("resetButton8.ToolTip1"));
			this.resetButton8.Click += new System.EventHandler(this.OnResetButtonClick);
			// 
			// RP_TRIPSTOP_DRIVERIDTYPEComboBox
			// 
			resources.ApplyResources(this.RP_TRIPSTOP_DRIVERIDTYPEComboBox, "RP_TRIPSTOP_DRIVERIDTYPEComboBox");
			this.RP_TRIPSTOP_DRIVERIDTYPEComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.RP_TRIPSTOP_DRIVERIDTYPEComboBox.FormattingEnabled = true;
			this.RP_TRIPSTOP_DRIVERIDTYPEComboBox.Name = "RP_TRIPSTOP_DRIVERIDTYPEComboBox";
			// 
			// driverIdSourceLabel
			// 
			resources.ApplyResources(this.driverIdSourceLabel, "driverIdSourceLabel");
			this.driverIdSourceLabel.Name = "driverIdSourceLabel";
			// 
			// resetButton6
			// 
			resources.ApplyResources(this.resetButton6, "resetButton6");
			this.resetButton6.Image = global::Telleza.Reporting.Reports.Properties.Resources.Edit_UndoHS;
			this.resetButton6.Name = "resetButton6";
			this.resetButton6.Tag = "SPEEDMAX";
			this.toolTip.SetToolTip(this.resetButton6, resources.GetString("resetButton6.ToolTip1"));
			this.resetButton6.Click += new System.EventHandler(this.OnResetButtonClick);
			// 
			// RP_TRIPSTOPComboBox
			// 
			resources.ApplyResources(this.RP_TRIPSTOPComboBox, "RP_TRIPSTOPComboBox");
			this.RP_TRIPSTOPComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.RP_TRIPSTOPComboBox.FormattingEnabled = true;
			this.RP_TRIPSTOPComboBox.Name = "RP_TRIPSTOPComboBox";
			// 
			// label1
			// 
			resources.ApplyResources(this.label1, "label1");
			this.label1.Name = "label1";
			// 
			// label2
			// 
			resources.ApplyResources(this.label2, "label2");
			this.label2.Name = "label2";
			// 
			// label3
			// 
			resources.ApplyResources(this.label3, "label3");
			this.label3.Name = "label3";
			// 
			// label4
			// 
			resources.ApplyResources(this.label4, "label4");
			this.label4.Name = "label4";
			// 
			// label5
			// 
			resources.ApplyResources(this.label5, "label5");
			this.label5.Name = "label5";
			// 
			// maximalStopSpeedLabel
			// 
			resources.ApplyResources(this.maximalStopSpeedLabel, "maximalStopSpeedLabel");
			this.maximalStopSpeedLabel.Name = "maximalStopSpeedLabel";
			// 
			// RP_TRIPSTOP_COLLUMNSComboBox
			// 
			resources.ApplyResources(this.RP_TRIPSTOP_COLLUMNSComboBox, "RP_TRIPSTOP_COLLUMNSComboBox");
			this.RP_TRIPSTOP_COLLUMNSComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.RP_TRIPSTOP_COLLUMNSComboBox.FormattingEnabled = true;
			this.RP_TRIPSTOP_COLLUMNSComboBox.Name = "RP_TRIPSTOP_COLLUMNSComboBox";
			// 
			// RP_TRIPSTOP_RGEODATASOURCEComboBox
			// 
			resources.ApplyResources(this.RP_TRIPSTOP_RGEODATASOURCEComboBox, "RP_TRIPSTOP_RGEODATASOURCEComboBox");
			this.RP_TRIPSTOP_RGEODATASOURCEComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.RP_TRIPSTOP_RGEODATASOURCEComboBox.FormattingEnabled = true;
			this.RP_TRIPSTOP_RGEODATASOURCEComboBox.Name = "RP_TRIPSTOP_RGEODATASOURCEComboBox";
			// 
			// RP_TRIPSTOP_SPEEDMAXNumericUpDown
			// 
			resources.ApplyResources(this.RP_TRIPSTOP_SPEEDMAXNumericUpDown, "RP_TRIPSTOP_SPEEDMAXNumericUpDown");
			this.RP_TRIPSTOP_SPEEDMAXNumericUpDown.Name = "RP_TRIPSTOP_SPEEDMAXNumericUpDown";
			this.toolTip.SetToolTip(this.RP_TRIPSTOP_SPEEDMAXNumericUpDown, resources.GetString("RP_TRIPSTOP_SPEEDMAXNumericUpDown.ToolTip"));
			// 
			// resetButton1
			// 
			resources.ApplyResources(this.resetButton1, "resetButton1");
			this.resetButton1.Image = global::Telleza.Reporting.Reports.Properties.Resources.Edit_UndoHS;
			this.resetButton1.Name = "resetButton1";
			this.resetButton1.Tag = "";
			this.toolTip.SetToolTip(this.resetButton1, resources.GetString("resetButton1.ToolTip1"));
			this.resetButton1.Click += new System.EventHandler(this.OnResetButtonClick);
			// 
			// resetButton2
			// 
			resources.ApplyResources(this.resetButton2, "resetButton2");
			this.resetButton2.Image = global::Telleza.Reporting.Reports.Properties.Resources.Edit_UndoHS;
			this.resetButton2.Name = "resetButton2";
			this.resetButton2.Tag = "COLLUMNS";
			this.toolTip.SetToolTip(this.resetButton2, resources.GetString("resetButton2.ToolTip1"));
			this.resetButton2.Click += new System.EventHandler(this.OnResetButtonClick);
			// 
			// resetButton3
			// 
			resources.ApplyResources(this.resetButton3, "resetButton3");
			this.resetButton3.Image = global::Telleza.Reporting.Reports.Properties.Resources.Edit_UndoHS;
			this.resetButton3.Name = "resetButton3";
			this.resetButton3.Tag = "RGEODATASOURCE";
			this.toolTip.SetToolTip(this.resetButton3, resources.GetString("resetButton3.ToolTip1"));
			this.resetButton3.Click += new System.EventHandler(this.OnResetButtonClick);
			// 
			// resetButton4
			// 
			resources.ApplyResources(this.resetButton4, "resetButton4");
			this.resetButton4.Image = global::Telleza.Reporting.Reports.Properties.Resources.Edit_UndoHS;
			this.resetButton4.Name = "resetButton4";
			this.resetButton4.Tag = "ENGINTIME";
			this.toolTip.SetToolTip(this.resetButton4, resources.GetString("resetButton4.ToolTip1"));
			this.resetButton4.Click += new System.EventHandler(this.OnResetButtonClick);
			// 
			// resetButton5
			// 
			resources.ApplyResources(this.resetButton5, "resetButton5");
			this.resetButton5.Image = global::Telleza.Reporting.Reports.Properties.Resources.Edit_UndoHS;
			this.resetButton5.Name = "resetButton5";
			this.resetButton5.Tag = "SPEEDTIME";
			this.toolTip.SetToolTip(this.resetButton5, resources.GetString("resetButton5.ToolTip1"));
			this.resetButton5.Click += new System.EventHandler(this.OnResetButtonClick);
			// 
			// RP_TRIPSTOP_ENGINTIMENumericUpDown
			// 
			resources.ApplyResources(this.RP_TRIPSTOP_ENGINTIMENumericUpDown, "RP_TRIPSTOP_ENGINTIMENumericUpDown");
			this.RP_TRIPSTOP_ENGINTIMENumericUpDown.Name = "RP_TRIPSTOP_ENGINTIMENumericUpDown";
			this.toolTip.SetToolTip(this.RP_TRIPSTOP_ENGINTIMENumericUpDown, resources.GetString("RP_TRIPSTOP_ENGINTIMENumericUpDown.ToolTip"));
			// 
			// RP_TRIPSTOP_SPEEDTIMENumericUpDown
			// 
			resources.ApplyResources(this.RP_TRIPSTOP_SPEEDTIMENumericUpDown, "RP_TRIPSTOP_SPEEDTIMENumericUpDown");
			this.RP_TRIPSTOP_SPEEDTIMENumericUpDown.Name = "RP_TRIPSTOP_SPEEDTIMENumericUpDown";
			this.toolTip.SetToolTip(this.RP_TRIPSTOP_SPEEDTIMENumericUpDown, resources.GetString("RP_TRIPSTOP_SPEEDTIMENumericUpDown.ToolTip"));
			// 
			// RP_TRIPSTOP_DISTANCESOURCEComboBox
			// 
			resources.ApplyResources(this.RP_TRIPSTOP_DISTANCESOURCEComboBox, "RP_TRIPSTOP_DISTANCESOURCEComboBox");
			this.RP_TRIPSTOP_DISTANCESOURCEComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.RP_TRIPSTOP_DISTANCESOURCEComboBox.FormattingEnabled = true;
			this.RP_TRIPSTOP_DISTANCESOURCEComboBox.Name = "RP_TRIPSTOP_DISTANCESOURCEComboBox";
			// 
			// resetButton9
			// 
			resources.ApplyResources(this.resetButton9, "resetButton9");
			this.resetButton9.Image = global::Telleza.Reporting.Reports.Properties.Resources.Edit_UndoHS;
			this.resetButton9.Name = "resetButton9";
			this.resetButton9.Tag = "DISTANCESOURCE";
			this.toolTip.SetToolTip(this.resetButton9, resources.GetString("resetButton9.ToolTip1"));
			this.resetButton9.Click += new System.EventHandler(this.OnResetButtonClick);
			// 
			// lblDinSource
			// 
			resources.ApplyResources(this.lblDinSource, "lblDinSource");
			this.lblDinSource.Name = "lblDinSource";
			// 
			// RP_TRIPSTOP_SOURCENAMEID_Cmb
			// 
			resources.ApplyResources(this.RP_TRIPSTOP_SOURCENAMEID_Cmb, "RP_TRIPSTOP_SOURCENAMEID_Cmb");
			this.RP_TRIPSTOP_SOURCENAMEID_Cmb.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.RP_TRIPSTOP_SOURCENAMEID_Cmb.FormattingEnabled = true;
			this.RP_TRIPSTOP_SOURCENAMEID_Cmb.Name = "RP_TRIPSTOP_SOURCENAMEID_Cmb";
			// 
			// resetButton0
			// 
			resources.ApplyResources(this.resetButton0, "resetButton0");
			this.resetButton0.Image = global::Telleza.Reporting.Reports.Properties.Resources.Edit_UndoHS;
			this.resetButton0.Name = "resetButton0";
			this.resetButton0.Tag = "SOURCENAMEID";
			this.toolTip.SetToolTip(this.resetButton0, resources.GetString("resetButton0.ToolTip1"));
			this.resetButton0.Click += new System.EventHandler(this.OnResetButtonClick);
			// 
			// minimalStopDurationLabel
			// 
			resources.ApplyResources(this.minimalStopDurationLabel, "minimalStopDurationLabel");
			this.minimalStopDurationLabel.Name = "minimalStopDurationLabel";
			// 
			// minimalStopDurationNumericUpDown
			// 
			resources.ApplyResources(this.minimalStopDurationNumericUpDown, "minimalStopDurationNumericUpDown");
			this.minimalStopDurationNumericUpDown.Maximum = new decimal(new int[] {
            1440,
            0,
            0,
            0});
			this.minimalStopDurationNumericUpDown.Name = "minimalStopDurationNumericUpDown";
			this.toolTip.SetToolTip(this.minimalStopDurationNumericUpDown, resources.GetString("minimalStopDurationNumericUpDown.ToolTip"));
			// 
			// resetButton7
			// 
			resources.ApplyResources(this.resetButton7, "resetButton7");
			this.resetButton7.Image = global::Telleza.Reporting.Reports.Properties.Resources.Edit_UndoHS;
			this.resetButton7.Name = "resetButton7";
			this.resetButton7.Tag = "MINSTOPTIME";
			this.toolTip.SetToolTip(this.resetButton7, resources.GetString("resetButton7.ToolTip"));
			this.resetButton7.Click += new System.EventHandler(this.OnResetButtonClick);
			// 
			// groupBox1
			// 
			resources.ApplyResources(this.groupBox1, "groupBox1");
			this.groupBox1.Controls.Add(this.tableLayoutPanel1);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.TabStop = false;
			// 
			// $this
			// 
			resources.ApplyResources(this, "$this");
			this.Controls.Add(this.groupBox1);
			this.Name = "TripStopParameters";
			this.ResetButtonVisible = true;
			this.Controls.SetChildIndex(this.cancelButton, 0);
			this.Controls.SetChildIndex(this.okButton, 0);
			this.Controls.SetChildIndex(this.resetButton, 0);
			this.Controls.SetChildIndex(this.applyButton, 0);
			this.Controls.SetChildIndex(this.groupBox1, 0);
			this.tableLayoutPanel1.ResumeLayout(false);
			this.tableLayoutPanel1.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.RP_TRIPSTOP_SPEEDMAXNumericUpDown)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.RP_TRIPSTOP_ENGINTIMENumericUpDown)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.RP_TRIPSTOP_SPEEDTIMENumericUpDown)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.minimalStopDurationNumericUpDown)).EndInit();
			this.groupBox1.ResumeLayout(false);
			this.ResumeLayout(false);
		}

		private System.ComponentModel.IContainer components;
		protected System.Windows.Forms.GroupBox groupBox1;
		protected System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
		private System.Windows.Forms.ComboBox RP_TRIPSTOPComboBox;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.Label maximalStopSpeedLabel;
		private System.Windows.Forms.ComboBox RP_TRIPSTOP_COLLUMNSComboBox;
		private System.Windows.Forms.ComboBox RP_TRIPSTOP_RGEODATASOURCEComboBox;
		private System.Windows.Forms.NumericUpDown RP_TRIPSTOP_SPEEDMAXNumericUpDown;
		/// <summary>
		/// The digit in each reset button's name matches its table row, from resetButton0 in row 0
		/// to resetButton9 in row 9.
		/// </summary>
		private SimpleButton resetButton0;
		private SimpleButton resetButton1;
		private SimpleButton resetButton6;
		private SimpleButton resetButton2;
		private SimpleButton resetButton3;
		private SimpleButton resetButton4;
		private SimpleButton resetButton5;
		private SimpleButton resetButton7;
		private SimpleButton resetButton8;
		private SimpleButton resetButton9;
		private System.Windows.Forms.NumericUpDown RP_TRIPSTOP_ENGINTIMENumericUpDown;
		private System.Windows.Forms.NumericUpDown RP_TRIPSTOP_SPEEDTIMENumericUpDown;
		protected System.Windows.Forms.ToolTip toolTip;
		private System.Windows.Forms.ComboBox RP_TRIPSTOP_DRIVERIDTYPEComboBox;
		private System.Windows.Forms.Label driverIdSourceLabel;
		private System.Windows.Forms.Label distanceSourceLabel;
		private System.Windows.Forms.ComboBox RP_TRIPSTOP_DISTANCESOURCEComboBox;
		private System.Windows.Forms.Label lblDinSource;
		private System.Windows.Forms.ComboBox RP_TRIPSTOP_SOURCENAMEID_Cmb;
		private System.Windows.Forms.Label minimalStopDurationLabel;
		private System.Windows.Forms.NumericUpDown minimalStopDurationNumericUpDown;
		#endregion
	}
}
