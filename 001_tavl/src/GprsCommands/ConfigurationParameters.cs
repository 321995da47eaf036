/*
 * Builds and holds the setup of a tracking module as a flat array of typed parameters, serialized
 * to XML under a Configuration root. CreateParameters accepts only FM53. It runs the iterator
 * CreateFM53ConfigParameters to the end and passes the resulting array, with the module type, to
 * the private constructor. Each parameter gets a numeric id, a display name, a default and a group
 * and subgroup through SetGroup, and the array keeps the order in which the iterator yields them.
 * ModuleType can be assigned once only. Profile raises PropertyChanged on each assignment.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Xml.Serialization;
using Telleza.Common;

namespace tavl.GprsCommands
{
	/// <summary>
	/// The public parameterless constructor below is what XmlSerializer needs to rebuild an
	/// instance from the Configuration element.
	/// </summary>
	[XmlRoot("Configuration")]
	public sealed class ConfigurationParameters : INotifyPropertyChanged
	{
		/// <summary>
		/// While unset, the getter returns default(ModuleType) instead of failing. The setter
		/// accepts one assignment, and a second one throws even with the same value. Instances made
		/// by CreateParameters have already used that assignment in the private constructor.
		/// </summary>
		[XmlElement]
		public ModuleType ModuleType
		{
			get
			{
				return this._moduleType.GetValueOrDefault();
			}
			set
			{
				if (this._moduleType == null)
				{
					this._moduleType = new ModuleType?(value);
				}
				else
				{
					throw new Exception("The module type has already been set.");
				}
			}
		}

		/// <summary>
		/// Starts at 1 from the field initializer. Any int is accepted, and "Profile" is raised on
		/// every set, even when the value does not change.
		/// </summary>
		[XmlElement]
		public int Profile
		{
			get
			{
				return this._profile;
			}
			set
			{
				this._profile = value;
				this.RaisePropertyChanged("Profile");
			}
		}

		/// <summary>
		/// Plain auto-property without change notification; it stays null on an instance built with
		/// the public constructor until it is assigned or deserialized.
		/// </summary>
		[XmlElement]
		public ConfigurationParameter[] Parameters { get; set; }

		/// <summary>
		/// Any module type other than FM53 throws an ArgumentException naming moduleType. ToArray
		/// enumerates the iterator once, so later edits land on the objects in that array.
		/// Enumerating the iterator again would build fresh objects holding their defaults.
		/// </summary>
		public static ConfigurationParameters CreateParameters(ModuleType moduleType)
		{
			if (moduleType != ModuleType.FM53)
			{
				throw new ArgumentException("The module type is not supported", "moduleType");
			}
			return new ConfigurationParameters(moduleType, ConfigurationParameters.CreateFM53ConfigParameters().ToArray<ConfigurationParameter>());
		}

		/// <summary>
		/// Lazy iterator that creates a new parameter object at each yield, so every enumeration
		/// returns an independent set. The yield order, not the id order, becomes the order of the
		/// Parameters array.
		/// </summary>
		private static IEnumerable<ConfigurationParameter> CreateFM53ConfigParameters()
		{
			// Default index 0 selects "Disable", so Value starts as "Disable". In a command it is
			// sent as that index, 0.
			EnumConfigurationParameter sleepMode = new EnumConfigurationParameter(0, "Sleep Mode", 0, new string[]
			{
				"Disable",
				"Enable",
				"Deep Sleep"
			});
			sleepMode.SetGroup("SYSTEM", "Sleep Settings");
			yield return sleepMode;
			IntegerConfigurationParameter sleepTimeout = new IntegerConfigurationParameter(1, "Sleep Timeout", 1L, 0L, 9000L);
			sleepTimeout.SetGroup("SYSTEM", "Sleep Settings");
			yield return sleepTimeout;
			EnumConfigurationParameter gprsContext = new EnumConfigurationParameter(240, "GPRS Context Activation", 0, new string[]
			{
				"Disable",
				"Enable"
			});
			gprsContext.SetGroup("GPRS", "GPRS Data Sending Settings");
			yield return gprsContext;
			EnumConfigurationParameter protocol = new EnumConfigurationParameter(247, "Protocol", 0, new string[]
			{
				"TCP",
				"UDP"
			});
			protocol.SetGroup("GPRS", "GPRS Data Sending Settings");
			yield return protocol;
			// MaxLength is set by the object initializer, which runs after the constructor
			// returns.
			StringConfigurationParameter apn = new StringConfigurationParameter(242, "APN")
			{
				MaxLength = 32
			};
			apn.SetGroup("GPRS", "GPRS Data Sending Settings");
			yield return apn;
			StringConfigurationParameter apnUserName = new StringConfigurationParameter(243, "APN user name")
			{
				MaxLength = 30
			};
			apnUserName.SetGroup("GPRS", "GPRS Data Sending Settings");
			yield return apnUserName;
			StringConfigurationParameter apnPassword = new StringConfigurationParameter(244, "APN password")
			{
				MaxLength = 30
			};
			apnPassword.SetGroup("GPRS", "GPRS Data Sending Settings");
			yield return apnPassword;
			StringConfigurationParameter domain = new StringConfigurationParameter(245, "Domain")
			{
				MaxLength = 56
			};
			domain.SetGroup("GPRS", "GPRS Data Sending Settings");
			yield return domain;
			// The bounds 0 and 65535 match the 16-bit port range of TCP and UDP.
			IntegerConfigurationParameter serverPort = new IntegerConfigurationParameter(251, "Target Server Port", 0L, 0L, 65535L);
			serverPort.SetGroup("GPRS", "GPRS Data Sending Settings");
			yield return serverPort;
			IntegerConfigurationParameter maxUploadHome = new IntegerConfigurationParameter(236, "Max Upload in Home", 1000L, 10L, 10000L);
			maxUploadHome.SetGroup("GPRS", "GPRS Data Sending Settings");
			yield return maxUploadHome;
			IntegerConfigurationParameter warningSmsHome = new IntegerConfigurationParameter(238, "Send Warning SMS in Home", 0L, 0L, 10L);
			warningSmsHome.SetGroup("GPRS", "GPRS Data Sending Settings");
			yield return warningSmsHome;
			IntegerConfigurationParameter maxUploadRoaming = new IntegerConfigurationParameter(237, "Max Upload in Romaing", 1000L, 10L, 10000L);
			maxUploadRoaming.SetGroup("GPRS", "GPRS Data Sending Settings");
			yield return maxUploadRoaming;
			IntegerConfigurationParameter warningSmsRoaming = new IntegerConfigurationParameter(239, "Send Warning SMS in Roaming", 0L, 0L, 10L);
			warningSmsRoaming.SetGroup("GPRS", "GPRS Data Sending Settings");
			yield return warningSmsRoaming;
			string[] smsValues = new string[]
			{
				"Disable",
				"Enable"
			};
			// The default is passed as the string smsValues[0], not as an index, which gives the
			// same starting Value as index 0 would.
			EnumConfigurationParameter smsDataSending = new EnumConfigurationParameter(250, "SMS data sending settings", smsValues[0], smsValues);
			smsDataSending.SetGroup("SMS", "SMS Data Sending Settings");
			yield return smsDataSending;
			StringConfigurationParameter smsLogin = new StringConfigurationParameter(252, "SMS Login")
			{
				MaxLength = 5
			};
			smsLogin.SetGroup("SMS", "SMS Data Sending Settings");
			yield return smsLogin;
			StringConfigurationParameter smsPassword = new StringConfigurationParameter(253, "SMS Password")
			{
				MaxLength = 5
			};
			smsPassword.SetGroup("SMS", "SMS Data Sending Settings");
			yield return smsPassword;
			WeekTimeConfigurationParameter smsWeekTime = new WeekTimeConfigurationParameter(273, "SMS Week Time");
			smsWeekTime.SetGroup("SMS", "SMS Data Sending Settings");
			yield return smsWeekTime;
			// For i from 1 to 10 the ids are 260 to 269. The names "01" to "10" come from the D2
			// format, and each number starts as an empty string.
			for (int i = 1; i <= 10; i++)
			{
				StringConfigurationParameter phoneNumber = new StringConfigurationParameter(259 + i, i.ToString("D2"), string.Empty)
				{
					MaxLength = 16
				};
				phoneNumber.SetGroup("SMS", "Authorized Phone Numbers");
				yield return phoneNumber;
			}
			OperatorsConfigurationParameter operators = new OperatorsConfigurationParameter(271, "Operators");
			operators.SetGroup("Operator List", "Preferred Operator List");
			yield return operators;
			IntegerConfigurationParameter minPeriod = new IntegerConfigurationParameter(11, "Min Period", 600L, 0L, 9999999L);
			minPeriod.SetGroup("sMode", "Data Acquisition Modes");
			yield return minPeriod;
			IntegerConfigurationParameter minDistance = new IntegerConfigurationParameter(12, "Min Distance", 0L, 0L, 1000000L);
			minDistance.SetGroup("sMode", "Data Acquisition Modes");
			yield return minDistance;
			IntegerConfigurationParameter minAngle = new IntegerConfigurationParameter(13, "Min Angle", 0L, 0L, 360L);
			minAngle.SetGroup("sMode", "Data Acquisition Modes");
			yield return minAngle;
			IntegerConfigurationParameter minSavedRecords = new IntegerConfigurationParameter(14, "Min Saved Records", 10L, 1L, 25L);
			minSavedRecords.SetGroup("sMode", "Data Acquisition Modes");
			yield return minSavedRecords;
			IntegerConfigurationParameter sendPeriod = new IntegerConfigurationParameter(15, "Send Period", 600L, 0L, 9999999L);
			sendPeriod.SetGroup("sMode", "Data Acquisition Modes");
			yield return sendPeriod;
			EnumConfigurationParameter ecoDriving = new EnumConfigurationParameter(910, "ECO Driving", 0, new string[]
			{
				"Disabled",
				"Enabled"
			});
			ecoDriving.SetGroup("Eco Driving", "Scenarios");
			yield return ecoDriving;
			IntegerConfigurationParameter maxAcceleration = new IntegerConfigurationParameter(912, "Max Acceleration Force", 22L, 0L, 255L);
			maxAcceleration.SetGroup("Eco Driving", "Scenarios");
			yield return maxAcceleration;
			IntegerConfigurationParameter maxBraking = new IntegerConfigurationParameter(913, "Max Braking Force", 25L, 0L, 255L);
			maxBraking.SetGroup("Eco Driving", "Scenarios");
			yield return maxBraking;
			IntegerConfigurationParameter maxCornering = new IntegerConfigurationParameter(914, "Max Cornering Force", 21L, 0L, 255L);
			maxCornering.SetGroup("Eco Driving", "Scenarios");
			yield return maxCornering;
			IntegerConfigurationParameter accelerationDuration = new IntegerConfigurationParameter(918, "Acceleration Active Output Duration", 1L, 0L, 255L);
			accelerationDuration.SetGroup("Eco Driving", "Scenarios");
			yield return accelerationDuration;
			IntegerConfigurationParameter brakingDuration = new IntegerConfigurationParameter(919, "Braking Active Output Duration", 1L, 0L, 255L);
			brakingDuration.SetGroup("Eco Driving", "Scenarios");
			yield return brakingDuration;
			IntegerConfigurationParameter corneringDuration = new IntegerConfigurationParameter(920, "Cornering Active Output Duration", 1L, 0L, 255L);
			corneringDuration.SetGroup("Eco Driving", "Scenarios");
			yield return corneringDuration;
			EnumConfigurationParameter overSpeeding = new EnumConfigurationParameter(922, "OverSpeeding", 0, new string[]
			{
				"Disable",
				"Enable"
			});
			overSpeeding.SetGroup("OverSpeeding", "Scenarios");
			yield return overSpeeding;
			IntegerConfigurationParameter maxAllowedSpeed = new IntegerConfigurationParameter(911, "Max Allowed Speed", 90L, 0L, 350L);
			maxAllowedSpeed.SetGroup("OverSpeeding", "Scenarios");
			yield return maxAllowedSpeed;
			EnumConfigurationParameter output2Scenario = new EnumConfigurationParameter(921, "Output 2 Scenario", 0, new string[]
			{
				"Disabled",
				"Authorized Driving",
				"Immobilizer"
			});
			output2Scenario.SetGroup("Output 2 Scenario", "Scenarios");
			yield return output2Scenario;
			string[] trip_values = new string[]
			{
				"Disabled",
				"Enabled"
			};
			// Default index 1 selects "Enabled", so trip detection starts on. The name is passed
			// as an empty string, as shown.
			EnumConfigurationParameter tripDetection = new EnumConfigurationParameter(280, "", 1, trip_values);
			tripDetection.SetGroup("Trip", "Trip Start Stop Detection");
			yield return tripDetection;
			IntegerConfigurationParameter startSpeed = new IntegerConfigurationParameter(281, "Start Speed", 5L, 0L, 255L);
			startSpeed.SetGroup("Trip", "Trip Start Stop Detection");
			yield return startSpeed;
			IntegerConfigurationParameter ignitionOffTimeout = new IntegerConfigurationParameter(282, "Ignition Off Timeout", 60L, 0L, 65536L);
			ignitionOffTimeout.SetGroup("Trip", "Trip Start Stop Detection");
			yield return ignitionOffTimeout;
			// Twenty zones with subgroups "Zone 01" to "Zone 20". zoneFirstId = 30 + (j - 1) * 10,
			// so zone 1 uses ids 30 to 36 and zone 20 uses 220 to 226. Each block of ten ids only
			// reaches offset +6.
			for (int j = 1; j <= 20; j++)
			{
				int zoneFirstId = 30 + (j - 1) * 10;
				string group = "Geofencing";
				string subgroup = string.Format("Zone {0}", j.ToString("D2"));
				EnumConfigurationParameter shape = new EnumConfigurationParameter(zoneFirstId, "Shape", 0, new string[]
				{
					"Circle",
					"Rectangle"
				});
				shape.SetGroup(group, subgroup);
				yield return shape;
				EnumConfigurationParameter priority = new EnumConfigurationParameter(zoneFirstId + 1, "Priority", 0, new string[]
				{
					"Low",
					"High",
					"Panic",
					"SW21",
					"SW22",
					"SW23",
					"SW24"
				});
				priority.SetGroup(group, subgroup);
				yield return priority;
				EnumConfigurationParameter generateEvent = new EnumConfigurationParameter(zoneFirstId + 2, "Generate Event", 0, new string[]
				{
					"No Event",
					"On Enter",
					"On Exit",
					"On Both"
				});
				generateEvent.SetGroup(group, subgroup);
				yield return generateEvent;
				// Coordinates and radius are decimal values written with the m suffix, so 0.0m
				// keeps one decimal place.
				DecimalConfigurationParameter latitude1 = new DecimalConfigurationParameter(zoneFirstId + 3, "Latitude (X1)", 0.0m, -180m, 180m);
				latitude1.SetGroup(group, subgroup);
				yield return latitude1;
				DecimalConfigurationParameter longitude1 = new DecimalConfigurationParameter(zoneFirstId + 4, "Longitude (Y1)", 0.0m, -180m, 180m);
				longitude1.SetGroup(group, subgroup);
				yield return longitude1;
				DecimalConfigurationParameter latitude2 = new DecimalConfigurationParameter(zoneFirstId + 5, "Latitude (X2)", 0.0m, -180m, 180m);
				latitude2.SetGroup(group, subgroup);
				yield return latitude2;
				DecimalConfigurationParameter longitude2 = new DecimalConfigurationParameter(zoneFirstId + 6, "Longitude (Y2)", 0.0m, -180m, 180m);
				longitude2.SetGroup(group, subgroup);
				yield return longitude2;
				// Radius gets zoneFirstId + 5, the same id as Latitude (X2), so each zone holds two
				// parameters with one id.
				DecimalConfigurationParameter radius = new DecimalConfigurationParameter(zoneFirstId + 5, "Radius", 0.0m, 0.0m, 9999999.99m);
				radius.SetGroup(group, subgroup);
				yield return radius;
			}
			// The AutoGeofencing ids are yielded as 291, 292, 290, 293, 294, 295, so in the array
			// Deactivate By (290) comes after Activate and Activation Timeout.
			EnumConfigurationParameter autoActivate = new EnumConfigurationParameter(291, "Activate", 0, new string[]
			{
				"Disable",
				"Enable"
			});
			autoActivate.SetGroup("Geofencing", "AutoGeofencing");
			yield return autoActivate;
			IntegerConfigurationParameter activationTimeout = new IntegerConfigurationParameter(292, "Activation Timeout", 60L, 0L, 65536L);
			activationTimeout.SetGroup("Geofencing", "AutoGeofencing");
			yield return activationTimeout;
			EnumConfigurationParameter deactivateBy = new EnumConfigurationParameter(290, "Deactivate By", 0, new string[]
			{
				"Ignition",
				"iButton"
			});
			deactivateBy.SetGroup("Geofencing", "AutoGeofencing");
			yield return deactivateBy;
			EnumConfigurationParameter autoPriority = new EnumConfigurationParameter(293, "Priority", 1, new string[]
			{
				"Low",
				"High"
			});
			autoPriority.SetGroup("Geofencing", "AutoGeofencing");
			yield return autoPriority;
			// Default index 2 selects "On Exit". Its zone counterparts default to index 0, "No
			// Event".
			EnumConfigurationParameter autoGenerateEvent = new EnumConfigurationParameter(294, "Generate Event", 2, new string[]
			{
				"No Event",
				"On Enter",
				"On Exit",
				"On Both"
			});
			autoGenerateEvent.SetGroup("Geofencing", "AutoGeofencing");
			yield return autoGenerateEvent;
			IntegerConfigurationParameter autoRadius = new IntegerConfigurationParameter(295, "Radius", 100L, 0L, 9999999L);
			autoRadius.SetGroup("Geofencing", "AutoGeofencing");
			yield return autoRadius;
			// For k from 1 to 50 the ids are 710 to 759 and the names are "01" to "50". Each key
			// starts as sixteen '0' characters, and Expression holds a pattern of sixteen hex
			// digits.
			for (int k = 1; k <= 50; k++)
			{
				StringConfigurationParameter iButton = new StringConfigurationParameter(709 + k, k.ToString("D2"), "0000000000000000")
				{
					Expression = "[a-fA-F0-9]{16}",
					MaxLength = 16
				};
				iButton.SetGroup("iButton", "iButton List");
				yield return iButton;
			}
			// Thirty-six I/O blocks, with ioFirstId = 300 + i * 10. For example, i = 0 uses ids
			// 300 to 305 and i = 35 uses 650 to 655. Each subgroup name comes from
			// IoPropertyNames[i].
			for (int i = 0; i < 36; i++)
			{
				int ioFirstId = 300 + i * 10;
				string ioName = ConfigurationParameters.IoPropertyNames[i];
				EnumConfigurationParameter ioEnabled = new EnumConfigurationParameter(ioFirstId, "Enabled", 0, new string[]
				{
					"Disabled",
					"Enabled"
				});
				ioEnabled.SetGroup("I/O", ioName);
				yield return ioEnabled;
				EnumConfigurationParameter ioPriority = new EnumConfigurationParameter(ioFirstId + 1, "Priority", 0, new string[]
				{
					"Low",
					"High",
					"Panic",
					"SW21",
					"SW22",
					"SW23",
					"SW24"
				});
				ioPriority.SetGroup("I/O", ioName);
				yield return ioPriority;
				IntegerConfigurationParameter highLevel = new IntegerConfigurationParameter(ioFirstId + 2, "High Level", 0L, 0L, 9999999L);
				highLevel.SetGroup("I/O", ioName);
				yield return highLevel;
				IntegerConfigurationParameter lowLevel = new IntegerConfigurationParameter(ioFirstId + 3, "Low Level", 0L, 0L, 9999999L);
				lowLevel.SetGroup("I/O", ioName);
				yield return lowLevel;
				// Default index 3 selects "Monitoring" for every I/O element.
				EnumConfigurationParameter ioGenerateEvent = new EnumConfigurationParameter(ioFirstId + 4, "Generate Event", 3, new string[]
				{
					"Event on exit",
					"Event on entrance",
					"Event on both",
					"Monitoring",
					"Hysteresis",
					"On Change"
				});
				ioGenerateEvent.SetGroup("I/O", ioName);
				yield return ioGenerateEvent;
				IntegerConfigurationParameter averagingConstant = new IntegerConfigurationParameter(ioFirstId + 5, "Averaging Constant", 10L, 1L, 100000L);
				averagingConstant.SetGroup("I/O", ioName);
				yield return averagingConstant;
			}
			// Id 760 comes right after the iButton range, which ends at 759.
			IntegerConfigurationParameter canBaudrate = new IntegerConfigurationParameter(760, "CAN Baudrate", 0L, 0L, 1000L);
			canBaudrate.SetGroup("CAN", "CAN Baudrate");
			yield return canBaudrate;
			// Five inputs, with subgroups "CAN0 Input" to "CAN4 Input". Input 4 uses ids 810 to
			// 813. Enabled is yielded first, even though its id is the highest in the block.
			for (int i = 0; i < 5; i++)
			{
				string group = "CAN";
				string subgroup = string.Format("CAN{0} Input", i);
				// Each CAN input owns a block of ten ids, as in the FM53 CAN panel: input 0 starts at
				// 770, with +0 ID type, +1 output mask, +2 CAN ID and +3 enabled.
				int canFirstId = 770 + i * 10;
				EnumConfigurationParameter canEnabled = new EnumConfigurationParameter(canFirstId + 3, "Enabled", 0, new string[]
				{
					"Disabled",
					"Enabled"
				});
				canEnabled.SetGroup(group, subgroup);
				yield return canEnabled;
				EnumConfigurationParameter canTypeId = new EnumConfigurationParameter(canFirstId, "CAN Type ID", 0, new string[]
				{
					"Standard ID",
					"Extended ID"
				});
				canTypeId.SetGroup(group, subgroup);
				yield return canTypeId;
				IntegerConfigurationParameter outputDataMask = new IntegerConfigurationParameter(canFirstId + 1, "Output Data Mask", 0L, 0L, 255L);
				outputDataMask.SetGroup(group, subgroup);
				yield return outputDataMask;
				// 4294967295 is uint.MaxValue, the largest 32-bit unsigned value. It is written as
				// a long literal because it does not fit in int.
				IntegerConfigurationParameter canId = new IntegerConfigurationParameter(canFirstId + 2, "CAN ID", 0L, 0L, 4294967295L);
				canId.SetGroup(group, subgroup);
				yield return canId;
			}
			yield break;
		}

		public event PropertyChangedEventHandler PropertyChanged;

		/// <summary>
		/// The handler is copied into a local before the null check, so an unsubscribe on another
		/// thread between the check and the call cannot lead to invoking null.
		/// </summary>
		private void RaisePropertyChanged(string propertyName)
		{
			PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
			if (propertyChanged != null)
			{
				propertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}

		/// <summary>
		/// Assigning through the ModuleType property uses up its single allowed assignment, so the
		/// module type of a created instance cannot change afterwards.
		/// </summary>
		private ConfigurationParameters(ModuleType moduleType, ConfigurationParameter[] parameters)
		{
			this.ModuleType = moduleType;
			this.Parameters = parameters;
		}

		/// <summary>
		/// Leaves the module type unset and Parameters null until XmlSerializer or the caller fills
		/// them in.
		/// </summary>
		public ConfigurationParameters()
		{
		}

		private ModuleType? _moduleType;

		private int _profile = 1;

		/// <summary>
		/// Display names for the I/O subgroups, indexed by the loop counter of the I/O loop.
		/// </summary>
		private static readonly string[] IoPropertyNames = new string[]
		{
			" 0 - Digital Input 1",
			" 1 - Digital Input 2",
			" 2 - Digital Input 3",
			" 3 - Digital Input 4",
			" 4 - Analog Input 1 (mV)",
			" 5 - Analog Input 2 (mV)",
			" 6 - Analog Input 3 (mV)",
			" 7 - Analog Input 4 (mV)",
			" 8 - Profile",
			" 9 - Bat Voltage",
			"10 - Bat Current",
			"11 - Fuel level meter 1",
			"12 - Fuel temperature 1",
			"13 - Fuel level meter 2",
			"14 - Fuel temperature 2",
			"15 - GPS PDOP",
			"16 - GPS HDOP",
			"17 - External Voltage (mV)",
			"18 - GNSS Status",
			"19 - Movement",
			"20 - Odometer Value (m)",
			"21 - GSM Operator",
			"22 - Speed (km/h)",
			"23 - iButton ID",
			"24 - GSM Signal",
			"25 - Deep Sleep",
			"26 - Cell ID",
			"27 - Area Code",
			"28 - PCB Temperature",
			"29 - Dallas Temperature 1",
			"30 - Dallas Temperature 2",
			"31 - Dallas Temperature 3",
			"32 - Fuel Counter",
			"33 - RFID ID",
			"34 - Reserved",
			"35 - Reserved",
			"36 - Reserved"
		};
	}
}
