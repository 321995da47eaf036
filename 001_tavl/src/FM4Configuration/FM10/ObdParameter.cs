/*
 * Models each OBD reading as a bindable object whose settings SetObdValue loads from a profile row
 * and RemoveObdValue resets to the constructor defaults. Enabled and ObdLimitReached together
 * decide CanEnable, and each change raises PropertyChanged for the property and for CanEnable;
 * Enabled also raises EnableChanged. Because MainList and SecondaryList are static, these settings
 * persist from one profile to the next until RemoveObdValue clears them.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;

namespace tavl.FM4Configuration.FM10
{
	/// <summary>
	/// One OBD reading the device can send (by its OBD PID), with the priority, levels and event
	/// it is sent with when enabled. The lists hold one shared instance per PID; a row of the
	/// profile's OBD list (Pid, Priority, LowLevel, HighLevel, Event) enables it.
	/// </summary>
	public class ObdParameter : INotifyPropertyChanged
	{
		public static readonly ObdParameter[] MainList =
		{
			new ObdParameter(0x0D, "Vehicle speed", 0, 0, 0, "km/h"),
			new ObdParameter(0x0C, "Engine RPM", 0, 0, 0, "rpm"),
			new ObdParameter(0x11, "Throttle position", 0, 0, 0, "%"),
			new ObdParameter(0x05, "Engine coolant temperature", 0, 0, 0, "°C"),
			new ObdParameter(0x2F, "Fuel level", 0, 0, 0, "%"),
			new ObdParameter(0x21, "Distance traveled with MIL on", 0, 0, 0, "km")
		};

		public static readonly ObdParameter[] SecondaryList =
		{
			new ObdParameter(0x1F, "Run time since engine start", 0, 0, 0, "s"),
			new ObdParameter(0x01, "Number of DTC", 0, 0, 0, string.Empty),
			new ObdParameter(0x04, "Calculated engine load value", 0, 0, 0, "%"),
			new ObdParameter(0x10, "MAF air flow rate", 0, 0, 0, "g/s"),
			new ObdParameter(0x46, "Ambient air temperature", 0, 0, 0, "°C"),
			new ObdParameter(0x5E, "Engine fuel rate", 0, 0, 0, "l/h"),
			new ObdParameter(0x33, "Barometric pressure", 0, 0, 0, "kPa"),
			new ObdParameter(0x06, "Short term fuel trim", 0, 0, 0, "%"),
			new ObdParameter(0x0A, "Fuel pressure", 0, 0, 0, "kPa"),
			new ObdParameter(0x0B, "Intake manifold absolute pressure", 0, 0, 0, "kPa"),
			new ObdParameter(0x0E, "Timing advance", 0, 0, 0, "°"),
			new ObdParameter(0x0F, "Intake air temperature", 0, 0, 0, "°C"),
			new ObdParameter(0x22, "Relative fuel rail pressure", 0, 0, 0, "kPa")
		};

		/// <summary>
		/// Kept so RemoveObdValue can restore what the constructor got; every listed reading passes
		/// 0 for all three.
		/// </summary>
		private readonly int _defaultPriority;
		private readonly int _defaultLowLevel;
		private readonly int _defaultHighLevel;
		private bool _enabled;
		private bool _obdLimitReached;

		public ObdParameter(byte pid, string name, int priority, int lowLevel, int highLevel, string units)
		{
			Pid = pid;
			Name = name;
			Units = units;
			Priority = _defaultPriority = priority;
			LowLevel = _defaultLowLevel = lowLevel;
			HighLevel = _defaultHighLevel = highLevel;
		}

		public static IEnumerable<ObdParameter> AllParameters
		{
			// Main readings come first, and the sequence is built anew on each read.
			get { return MainList.Concat(SecondaryList); }
		}

		public event EventHandler EnableChanged;

		public event PropertyChangedEventHandler PropertyChanged;

		public byte Pid { get; private set; }

		public string Name { get; private set; }

		public string Units { get; private set; }

		public int Priority { get; set; }

		public int LowLevel { get; set; }

		public int HighLevel { get; set; }

		public bool GenerateEvent { get; set; }

		public bool Enabled
		{
			get { return _enabled; }
			set
			{
				// Assigning the same value raises nothing.
				if (_enabled == value) return;
				_enabled = value;
				OnPropertyChanged("Enabled");
				OnPropertyChanged("CanEnable");
				// Raised after PropertyChanged, so its handlers already see the new Enabled and
				// CanEnable.
				if (EnableChanged != null)
					EnableChanged(this, EventArgs.Empty);
			}
		}

		/// <summary>
		/// Set when the device list is full; then only enabled readings can be changed.
		/// </summary>
		public bool ObdLimitReached
		{
			get { return _obdLimitReached; }
			set
			{
				// Unlike Enabled, every assignment raises both notifications, even when the value
				// does not change.
				_obdLimitReached = value;
				OnPropertyChanged("ObdLimitReached");
				OnPropertyChanged("CanEnable");
			}
		}

		public bool CanEnable
		{
			// For example, once the limit is reached, an enabled reading gives true so it can
			// still be switched off, while a disabled one gives false.
			get { return Enabled || !ObdLimitReached; }
		}

		public void SetObdValue(DataRow row)
		{
			// Convert.ToInt32 and Convert.ToBoolean throw on a DBNull cell, so the row needs all
			// four columns filled.
			Priority = Convert.ToInt32(row["Priority"]);
			LowLevel = Convert.ToInt32(row["LowLevel"]);
			HighLevel = Convert.ToInt32(row["HighLevel"]);
			GenerateEvent = Convert.ToBoolean(row["Event"]);
			// A null name tells bound controls that every property changed. Enabled is set last,
			// so its own events fire after the loaded values are in place.
			OnPropertyChanged(null);
			Enabled = true;
		}

		public void RemoveObdValue()
		{
			Priority = _defaultPriority;
			LowLevel = _defaultLowLevel;
			HighLevel = _defaultHighLevel;
			// GenerateEvent has no stored default and always returns to false.
			GenerateEvent = false;
			OnPropertyChanged(null);
			Enabled = false;
		}

		private void OnPropertyChanged(string propertyName)
		{
			if (PropertyChanged != null)
				PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
		}
	}
}
