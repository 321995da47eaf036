/*
 * Holds one eco-driving rule as XML elements: a criterion, sensor and validator ids with their
 * display names, value, duration and speed limits, a penalty and a timestamp. Most setters go
 * through SettingsPart.RaiseAndSetIfChanged, so changing and changed events fire only when a value
 * really differs; MinDuration and MaxDuration assign directly and raise nothing. Update copies
 * another entry's values through these setters, and Clone builds a fresh entry from them. Columns
 * lazily maps each property to its browsable flag and a localized caption, and the nested
 * Converter lets property grids expand an entry without Browsable filtering.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Xml.Serialization;
using Telleza.Common.Properties;

namespace Telleza.Common.ObjectSettings.EcoDriving
{
    [TypeConverter(typeof(Converter))]
    [XmlType("EcoDrivingEntry")]
    public sealed class EcoDrivingEntry : SettingsPart, ICloneable<EcoDrivingEntry>
    {
        private EcoDrivingCriterion _criterion;

        [XmlElement]
        [DefaultValue(EcoDrivingCriterion.Custom)]
        public EcoDrivingCriterion Criterion
        {
            get
            {
                return _criterion;
            }
            set
            {
                RaiseAndSetIfChanged(ref _criterion, value);
            }
        }

        private string _name;

        [XmlElement]
        public string Name
        {
            get
            {
                return _name;
            }
            set
            {
                RaiseAndSetIfChanged(ref _name, value);
            }
        }

        private int _sensor;

        /// <summary>
        /// XmlSerializer leaves an element out when the value equals its DefaultValue; for example,
        /// Sensor 0 writes no Sensor element, and reading it back keeps the field's initial 0.
        /// </summary>
        [XmlElement]
        [DefaultValue(0)]
        public int Sensor
        {
            get
            {
                return _sensor;
            }
            set
            {
                RaiseAndSetIfChanged(ref _sensor, value);
            }
        }

        private string _sensorName;

        [XmlElement]
        [DefaultValue(null)]
        public string SensorName
        {
            get
            {
                return _sensorName;
            }
            set
            {
                RaiseAndSetIfChanged(ref _sensorName, value);
            }
        }

        private double _min;

        [XmlElement]
        [DefaultValue(0d)]
        public double Min
        {
            get
            {
                return _min;
            }
            set
            {
                RaiseAndSetIfChanged(ref _min, value);
            }
        }

        private double _max;

        [XmlElement]
        public double Max
        {
            get
            {
                return _max;
            }
            set
            {
                RaiseAndSetIfChanged(ref _max, value);
            }
        }

        private int _penalty;

        [XmlElement]
        [DefaultValue(0)]
        public int Penalty
        {
            get
            {
                return _penalty;
            }
            set
            {
                RaiseAndSetIfChanged(ref _penalty, value);
            }
        }

        private int _validator;

        [XmlElement]
        [DefaultValue(0)]
        public int Validator
        {
            get
            {
                return _validator;
            }
            set
            {
                RaiseAndSetIfChanged(ref _validator, value);
            }
        }

        private string _validatorName;

        [XmlElement]
        [DefaultValue(null)]
        public string ValidatorName
        {
            get
            {
                return _validatorName;
            }
            set
            {
                RaiseAndSetIfChanged(ref _validatorName, value);
            }
        }

        private bool _multiplier;

        [DefaultValue(false)]
        [XmlElement]
        public bool Multiplier
        {
            get
            {
                return _multiplier;
            }
            set
            {
                RaiseAndSetIfChanged(ref _multiplier, value);
            }
        }

        private int _minDuration;

        [XmlElement]
        [DefaultValue(0)]
        public int MinDuration
        {
            get
            {
                return _minDuration;
            }
            set
            {
                // Assigned directly, so changing MinDuration raises neither PropertyChanging nor
                // PropertyChanged; MaxDuration behaves the same way.
                _minDuration = value;
            }
        }

        private int _maxDuration;

        [DefaultValue(0)]
        [XmlElement]
        public int MaxDuration
        {
            get
            {
                return _maxDuration;
            }
            set
            {
                _maxDuration = value;
            }
        }

        private int _minSpeed;

        [DefaultValue(0)]
        [XmlElement]
        public int MinSpeed
        {
            get
            {
                return _minSpeed;
            }
            set
            {
                RaiseAndSetIfChanged(ref _minSpeed, value);
            }
        }

        private int _maxSpeed;

        [XmlElement]
        [DefaultValue(0)]
        public int MaxSpeed
        {
            get
            {
                return _maxSpeed;
            }
            set
            {
                RaiseAndSetIfChanged(ref _maxSpeed, value);
            }
        }

        private byte[] _timeStamp;

        [DefaultValue(null)]
        [XmlElement]
        public byte[] TimeStamp
        {
            get
            {
                return _timeStamp;
            }
            set
            {
                // Arrays are compared by reference here, so a different array holding the same
                // bytes still counts as a change and raises both events.
                RaiseAndSetIfChanged(ref _timeStamp, value);
            }
        }

        /// <summary>
        /// Each assignment raises events only for values that differ, except MinDuration and
        /// MaxDuration, which raise none. The TimeStamp array instance is shared with entry, and
        /// entry must not be null.
        /// </summary>
        public void Update(EcoDrivingEntry entry)
        {
            Criterion = entry.Criterion;
            Name = entry.Name;
            Sensor = entry.Sensor;
            SensorName = entry.SensorName;
            Min = entry.Min;
            Max = entry.Max;
            Penalty = entry.Penalty;
            Validator = entry.Validator;
            ValidatorName = entry.ValidatorName;
            Multiplier = entry.Multiplier;
            MinDuration = entry.MinDuration;
            MaxDuration = entry.MaxDuration;
            MinSpeed = entry.MinSpeed;
            MaxSpeed = entry.MaxSpeed;
            TimeStamp = entry.TimeStamp;
        }

        /// <summary>
        /// The new entry starts with no event subscribers, and TimeStamp refers to the same array
        /// as this entry.
        /// </summary>
        public EcoDrivingEntry Clone()
        {
            return new EcoDrivingEntry
                   {
                       Criterion = Criterion,
                       Name = Name,
                       Sensor = Sensor,
                       SensorName = SensorName,
                       Min = Min,
                       Max = Max,
                       Penalty = Penalty,
                       Validator = Validator,
                       ValidatorName = ValidatorName,
                       Multiplier = Multiplier,
                       MinDuration = MinDuration,
                       MaxDuration = MaxDuration,
                       MinSpeed = MinSpeed,
                       MaxSpeed = MaxSpeed,
                       TimeStamp = TimeStamp
                   };
        }

        /// <summary>
        /// Explicit non-generic form that forwards to the typed Clone.
        /// </summary>
        object ICloneable.Clone()
        {
            return Clone();
        }

        /// <summary>
        /// Built once, on the first read of Columns, and reused after that.
        /// </summary>
        private static Dictionary<string, KeyValuePair<bool, string>> _columnDictionary;

        public static Dictionary<string, KeyValuePair<bool, string>> Columns
        {
            get
            {
                return _columnDictionary ?? (_columnDictionary = CreateColumnDictionary());
            }
        }

        /// <summary>
        /// Keys are the property names TypeDescriptor reports. Each value pairs IsBrowsable with
        /// the resource string named after the property, falling back to DisplayName when no
        /// resource is found; for example, the Min property falls back to "Min" unless a
        /// DisplayName attribute says otherwise.
        /// </summary>
        private static Dictionary<string, KeyValuePair<bool, string>> CreateColumnDictionary()
        {
            var resourceManager = Resources.ResourceManager;

            return TypeDescriptor
                .GetProperties(typeof(EcoDrivingEntry)).Cast<PropertyDescriptor>()
                .ToDictionary(x => x.Name, x => KeyValuePair.Create(x.IsBrowsable, resourceManager.GetString(x.Name) ?? x.DisplayName));
        }

        #region Nested type: Converter

        /// <summary>
        /// Removes any BrowsableAttribute from the requested filter before listing properties, so
        /// an expanded entry shows its properties whatever their Browsable setting.
        /// </summary>
        private sealed class Converter : ExpandableObjectConverter
        {
            public override PropertyDescriptorCollection GetProperties(ITypeDescriptorContext context, object value, Attribute[] attributes)
            {
                if (attributes.OfType<BrowsableAttribute>().Any())
                {
                    attributes = attributes.Where(x => !(x is BrowsableAttribute)).ToArray();
                }

                return base.GetProperties(context, value, attributes);
            }
        }

        #endregion
    }
}
