/*
 * Code-behind that exposes the OBD settings to WPF binding through INotifyPropertyChanged. The
 * constructor builds a table of known parameters keyed by Pid and subscribes to each parameter's
 * enable changes. SetDataBindings uses the first row of the OBD table for the fuel settings and
 * loads each row of the list table into its matching parameter. Enabling or disabling a parameter
 * recounts the enabled ones against a limit of 20. EndEdit rewrites the list table with the
 * enabled parameters, padded to 20 rows with placeholders.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Runtime.CompilerServices;
using tavl.Properties;

namespace tavl.FM4Configuration.FM10
{
	public sealed partial class ObdControl : INotifyPropertyChanged
	{
		/// <summary>
		/// Each byte key is the value stored in FuelMethod, paired with its localized display text.
		/// </summary>
		private readonly KeyValuePair<byte, string>[] _fuelConsumptionCalculationMethods = new[]
		{
			new KeyValuePair<byte, string>(0, Properties.Resources.Disabled),
			new KeyValuePair<byte, string>(1, Properties.Resources.Auto),
			new KeyValuePair<byte, string>(2, Properties.Resources.PidIfAvailable),
			new KeyValuePair<byte, string>(3, Properties.Resources.CalculateByObdData),
			new KeyValuePair<byte, string>(4, Properties.Resources.CalculateByNormValue)
		};

		private readonly KeyValuePair<byte, string>[] _fuelTypes = new[]
		{
			new KeyValuePair<byte, string>(0, Properties.Resources.Gasoline),
			new KeyValuePair<byte, string>(1, Properties.Resources.Diesel),
			new KeyValuePair<byte, string>(2, Properties.Resources.Lpg),
		};

		private int _elementsUsed;
		private List<ObdParameter> _mainObdParameters;
		private DataRowView _obdRowView;
		private DataTable _obdListTable;
		private List<ObdParameter> _secondaryObdParamaters;

		public ObdControl()
		{
			InitializeComponent();
			InitializeObdParameters();
		}

		public IEnumerable<KeyValuePair<byte, string>> FuelConsumptionCalculationMethods
		{
			get { return _fuelConsumptionCalculationMethods; }
		}

		public DataRowView ObdRowView
		{
			get { return _obdRowView; }
			set
			{
				if (Equals(value, _obdRowView)) return;
				_obdRowView = value;
				OnPropertyChanged("ObdRowView");
			}
		}

		public IEnumerable<KeyValuePair<byte, string>> FuelTypes
		{
			get { return _fuelTypes; }
		}

		public byte FuelCalculationMethod
		{
			// Reads 0 when no row is bound; Convert.ToByte accepts any numeric type the column
			// stores.
			get { return ObdRowView != null ? Convert.ToByte(ObdRowView["FuelMethod"]) : (byte) 0; }
			set
			{
				// The title and units are derived from this value, so they are notified here too.
				ObdRowView["FuelMethod"] = value;
				OnPropertyChanged("FuelCalculationMethod");
				OnPropertyChanged("CoefficientTitle");
				OnPropertyChanged("CoefficientUnits");
			}
		}

		public string CoefficientTitle
		{
			// Method 4 switches the coefficient field to a norm value in 1/100 km; every other
			// method shows a correction with no units.
			get { return FuelCalculationMethod != 4 ? Properties.Resources.Correction : Properties.Resources.NormValue; }
		}

		public string CoefficientUnits
		{
			get { return FuelCalculationMethod != 4 ? String.Empty : "1/100 km"; }
		}

		private Dictionary<byte, ObdParameter> ObdParameters { get; set; }

		public List<ObdParameter> MainObdParameters
		{
			get { return _mainObdParameters; }
			set
			{
				if (Equals(value, _mainObdParameters)) return;
				_mainObdParameters = value;
				OnPropertyChanged("MainObdParameters");
			}
		}

		public List<ObdParameter> SecondaryObdParamaters
		{
			get { return _secondaryObdParamaters; }
			set
			{
				if (Equals(value, _secondaryObdParamaters)) return;
				_secondaryObdParamaters = value;
				OnPropertyChanged("SecondaryObdParamaters");
			}
		}

		private int ElementsUsed
		{
			get { return _elementsUsed; }
			// ElementsAvailable is derived from this count, so both names are notified together.
			set
			{
				if (Equals(value, _elementsUsed)) return;
				_elementsUsed = value;
				OnPropertyChanged("ElementsUsed");
				OnPropertyChanged("ElementsAvailable");
			}
		}

		public int ElementsAvailable
		{
			// There are 20 slots in total: 17 enabled parameters leave 3.
			get { return 20 - ElementsUsed; }
		}

		public void EndEdit()
		{
			// Nothing is written back until SetDataBindings has supplied both tables.
			if (ObdRowView == null || _obdListTable == null) return;
			var obdParameters = GetObdList();
			FillProfileObdList(obdParameters);
		}

		public void SetDataBindings(DataTable obdTable, DataTable obdListTable)
		{
			ObdRowView = obdTable.DefaultView[0];
			_obdListTable = obdListTable;
			SetObdParameters();
			// These values changed with the new row without going through their own setters, so
			// the notifications are raised here.
			OnPropertyChanged("SetDataBindings");
			OnPropertyChanged("FuelCalculationMethod");
			OnPropertyChanged("CoefficientTitle");
			OnPropertyChanged("CoefficientUnits");
		}

		public void ClearDataBindings()
		{
			ObdRowView = null;
			_obdListTable = null;
			foreach (ObdParameter obdParameter in ObdParameters.Values) obdParameter.RemoveObdValue();
		}

		private void InitializeObdParameters()
		{
			MainObdParameters = ObdParameter.MainList.ToList();
			SecondaryObdParamaters = ObdParameter.SecondaryList.ToList();
			// Pid must be unique across AllParameters, because ToDictionary rejects duplicate
			// keys.
			ObdParameters = ObdParameter.AllParameters.ToDictionary(x => x.Pid, x => x);

			foreach (ObdParameter obdParameter in ObdParameters.Values)
				obdParameter.EnableChanged += OnObdParameterEnableChanged;
		}

		private void OnObdParameterEnableChanged(object sender, EventArgs e)
		{
			ElementsUsed = ObdParameters.Values.Count(x => x.Enabled);
			// The limit counts as reached once 20 or more parameters are enabled, and the flag is
			// copied to every parameter.
			bool limitReached = ElementsAvailable < 1;
			foreach (ObdParameter obdParameter in ObdParameters.Values) obdParameter.ObdLimitReached = limitReached;
		}

		private void SetObdParameters()
		{
			foreach (DataRow row in _obdListTable.Rows)
			{
				byte pid = Convert.ToByte(row["Pid"]);
				ObdParameter obdParameter;
				// Rows whose Pid matches no known parameter are ignored.
				if (ObdParameters.TryGetValue(pid, out obdParameter))
					obdParameter.SetObdValue(row);
			}
		}

		private void FillProfileObdList(IList<ObdParameter> obdParameters)
		{
			// Clearing first leaves the table with exactly one row per list entry, which is 20
			// when the list comes from GetObdList.
			_obdListTable.Clear();
			for (int i = 0; i < obdParameters.Count(); i++)
			{
				var obdparameter = obdParameters[i];
				DataRow row = _obdListTable.NewRow();
				row["Pid"] = obdparameter.Pid;
				row["Priority"] = obdparameter.Priority;
				row["LowLevel"] = obdparameter.LowLevel;
				row["HighLevel"] = obdparameter.HighLevel;
				row["Event"] = obdparameter.GenerateEvent;
				_obdListTable.Rows.Add(row);
			}
		}

		private IList<ObdParameter> GetObdList()
		{
			// At most 20 enabled parameters are kept, in the dictionary's enumeration order. With
			// 5 enabled, the loop below adds 15 placeholders with Pid 255.
			var obdParameters = ObdParameters.Values.Where(x => x.Enabled).Take(20).ToList();

			int count = obdParameters.Count();
			for (int i = 0; i < 20 - count; i++)
				obdParameters.Add(new ObdParameter(255, string.Empty, 0, 0, 0, string.Empty));
			return obdParameters;
		}


		public event PropertyChangedEventHandler PropertyChanged;

		/// <summary>
		/// CallerMemberName supplies the caller's name when no argument is given; every call in
		/// this class passes an explicit name.
		/// </summary>
		private void OnPropertyChanged([CallerMemberName] string propertyName = null)
		{
			var handler = PropertyChanged;
			if (handler != null)
				handler(this, new PropertyChangedEventArgs(propertyName));
		}
	}
}
