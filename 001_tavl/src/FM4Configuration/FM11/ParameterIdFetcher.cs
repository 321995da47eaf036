/*
 * Translates each Parameter value into the integer that one FM11 device variant uses for it, with
 * one table per group of Fm11Modification values. The IdDictionary getter picks a table the first
 * time it is read, keeps it in a field, and returns that same instance on every later read. GetId
 * reads through that getter and throws when the table has no entry for the parameter. Besides
 * parameter numbers, the tables also hold per-variant sizes such as SmsEventCount and
 * MaxBytesAvailable, which are fetched the same way. The modification is fixed at construction, so
 * one fetcher always answers for one variant.
 */
using System;
using System.Collections.Generic;
using Telleza.Common;

namespace tavl.FM4Configuration.FM11
{
    public class ParameterIdFetcher
    {
        /// <summary>
        /// Fixed at construction; it decides which table IdDictionary builds.
        /// </summary>
        private readonly Fm11Modification _modification;
        /// <summary>
        /// Null until IdDictionary is first read, then the chosen table for the rest of this
        /// object's life.
        /// </summary>
        private Dictionary<Parameter, int> _idDictionary;

        public ParameterIdFetcher(Fm11Modification modification)
        {
            _modification = modification;
        }

        /// <summary>
        /// Builds the table for _modification on first use. The same dictionary object is returned
        /// each time, so entries a caller adds or overwrites stay in place for later GetId calls on
        /// this fetcher.
        /// </summary>
        public Dictionary<Parameter, int> IdDictionary
        {
            get
            {
                // Every branch of the switch below assigns a new non-null dictionary, so the
                // switch runs only on the first read.
                if (_idDictionary != null)
                    return _idDictionary;

                switch (_modification)
                {
                    case Fm11Modification.Standard:
                    case Fm11Modification.Lw:
                    // Because default shares this branch, any modification value not named in
                    // another case gets the base table rather than an exception.
                    default:
                        {
                            _idDictionary = CreateBaseDictionary();
                            break;
                        }
                    case Fm11Modification.CanAdapter:
                    case Fm11Modification.Lv:
                    case Fm11Modification.Lw2010:
                    case Fm11Modification.Lx:
                    case Fm11Modification.L0Aqua:
                    case Fm11Modification.L1:
                    case Fm11Modification.L2:
                    case Fm11Modification.Ly:
                        {
                            // These eight variants share the lower-numbered table, so GprsEnable
                            // resolves to 110 here but to 240 in the base table.
                            _idDictionary = CreateFm11yxDictionary();
                            // Ly differs from the shared table only in two sizes: SmsEventCount
                            // goes from 40 to 49 and MaxBytesAvailable from 128 to 256. The table
                            // is built fresh on each call, so these writes do not reach the other
                            // variants' results.
                            if (_modification == Fm11Modification.Ly)
                            {
                                _idDictionary[Parameter.SmsEventCount] = 49;
                                _idDictionary[Parameter.MaxBytesAvailable] = 256;
                            }

                            break;
                        }

                    case Fm11Modification.FmBmw:
                        {
                            // FmBmw is the only variant whose table has serial-port and LLS
                            // entries; asking any other variant for Rs232Mode, for example, makes
                            // GetId throw.
                            _idDictionary = CreateFm1125Dictionary();
                            break;
                        }
                    case Fm11Modification.L0:
                        {
                            // L0 is the only variant whose table has IoCount and IoStart2 entries.
                            _idDictionary = CreateFm11_0114xxDictionary();
                            break;
                        }
                }

                return _idDictionary;
            }
        }

        /// <summary>
        /// Lower-numbered layout: each group starts on a multiple of ten (GPRS 110, SMS 120, secure
        /// numbers 130 to 139, trip 150), with IoStart at 160.
        /// </summary>
        private Dictionary<Parameter, int> CreateFm11yxDictionary()
        {
            Dictionary<Parameter, int> tempDictionary = new Dictionary<Parameter, int>
                {
                    {Parameter.GprsEnable, 110},
                    {Parameter.GprsApn, 112},
                    {Parameter.GprsUser, 113},
                    {Parameter.GprsPassword, 114},
                    {Parameter.GprsDomain, 115},
                    {Parameter.GprsPort, 116},
                    {Parameter.GprsProtocol, 117},

                    {Parameter.SmsEnable, 120},
                    {Parameter.SmsTimeout, 121},
                    {Parameter.SmsLogin, 122},
                    {Parameter.SmsPassword, 123},

                    {Parameter.SecureNumber0, 130},
                    {Parameter.SecureNumber1, 131},
                    {Parameter.SecureNumber2, 132},
                    {Parameter.SecureNumber3, 133},
                    {Parameter.SecureNumber4, 134},
                    {Parameter.SecureNumber5, 135},
                    {Parameter.SecureNumber6, 136},
                    {Parameter.SecureNumber7, 137},
                    {Parameter.SecureNumber8, 138},
                    {Parameter.SecureNumber9, 139},

                    {Parameter.OperatorCode, 141},

                    {Parameter.SmsWeekTime, 143},

                    {Parameter.TripEnable, 150},
                    {Parameter.TripStartStopSpeed, 151},
                    {Parameter.TripIgnitionOffTimeout, 152},
                    {Parameter.TripContinuousOdometer, 153},

                    {Parameter.IoStart, 160},
                    {Parameter.SmsEventCount, 40},
                    {Parameter.MaxBytesAvailable, 128}
                };
            return tempDictionary;
        }

        /// <summary>
        /// Same keys as CreateFm11yxDictionary, with every id except IoStart exactly 130 higher
        /// (GprsApn 112 becomes 242, OperatorCode 141 becomes 271) and IoStart at 300 instead of
        /// 160.
        /// </summary>
        private Dictionary<Parameter, int> CreateBaseDictionary()
        {
            Dictionary<Parameter, int> tempDictionary = new Dictionary<Parameter, int>
                {
                    {Parameter.GprsEnable, 240},
                    {Parameter.GprsApn, 242},
                    {Parameter.GprsUser, 243},
                    {Parameter.GprsPassword, 244},
                    {Parameter.GprsDomain, 245},
                    {Parameter.GprsPort, 246},
                    {Parameter.GprsProtocol, 247},
                    
                    {Parameter.SmsEnable, 250},
                    {Parameter.SmsTimeout, 251},
                    {Parameter.SmsLogin, 252},
                    {Parameter.SmsPassword, 253},
                    
                    {Parameter.SecureNumber0, 260},
                    {Parameter.SecureNumber1, 261},
                    {Parameter.SecureNumber2, 262},
                    {Parameter.SecureNumber3, 263},
                    {Parameter.SecureNumber4, 264},
                    {Parameter.SecureNumber5, 265},
                    {Parameter.SecureNumber6, 266},
                    {Parameter.SecureNumber7, 267},
                    {Parameter.SecureNumber8, 268},
                    {Parameter.SecureNumber9, 269},
                    
                    {Parameter.OperatorCode, 271},
                    
                    {Parameter.SmsWeekTime, 273},
                    
                    {Parameter.TripEnable, 280},
                    {Parameter.TripStartStopSpeed, 281},
                    {Parameter.TripIgnitionOffTimeout, 282},
                    {Parameter.TripContinuousOdometer, 283},
                    
                    {Parameter.IoStart, 300},
                    {Parameter.SmsEventCount, 40},
                    {Parameter.MaxBytesAvailable, 128}
                };
            return tempDictionary;
        }

        /// <summary>
        /// Reuses the lower-numbered ids from 110 to 153, adds RS232 (450 to 457), RS485 (480 and
        /// 481) and five LLS addresses (490 to 494), and sets IoStart to 9000, SmsEventCount to 99
        /// and MaxBytesAvailable to 256.
        /// </summary>
        private Dictionary<Parameter, int> CreateFm1125Dictionary()
        {
            Dictionary<Parameter, int> tempDictionary = new Dictionary<Parameter, int>
                {
                    {Parameter.GprsEnable, 110},
                    {Parameter.GprsApn, 112},
                    {Parameter.GprsUser, 113},
                    {Parameter.GprsPassword, 114},
                    {Parameter.GprsDomain, 115},
                    {Parameter.GprsPort, 116},
                    {Parameter.GprsProtocol, 117},

                    {Parameter.SmsEnable, 120},
                    {Parameter.SmsTimeout, 121},
                    {Parameter.SmsLogin, 122},
                    {Parameter.SmsPassword, 123},

                    {Parameter.SecureNumber0, 130},
                    {Parameter.SecureNumber1, 131},
                    {Parameter.SecureNumber2, 132},
                    {Parameter.SecureNumber3, 133},
                    {Parameter.SecureNumber4, 134},
                    {Parameter.SecureNumber5, 135},
                    {Parameter.SecureNumber6, 136},
                    {Parameter.SecureNumber7, 137},
                    {Parameter.SecureNumber8, 138},
                    {Parameter.SecureNumber9, 139},

                    {Parameter.OperatorCode, 141},

                    {Parameter.SmsWeekTime, 143},

                    {Parameter.TripEnable, 150},
                    {Parameter.TripStartStopSpeed, 151},
                    {Parameter.TripIgnitionOffTimeout, 152},
                    {Parameter.TripContinuousOdometer, 153},

                    {Parameter.Rs232Mode, 450},
                    {Parameter.Rs232Baudrate, 451},
                    {Parameter.Rs232Parity, 452},
                    {Parameter.Rs232Prefix1, 453},
                    {Parameter.Rs232Prefix2, 454},
                    {Parameter.Rs232Prefix3, 455},
                    {Parameter.Rs232GarminPingFilter, 456},
                    {Parameter.Rs232GarminUnicodeFIlter, 457},

                    {Parameter.Rs485Mode, 480},
                    {Parameter.Rs485Baudrate, 481},

                    {Parameter.Lls1Address, 490},
                    {Parameter.Lls2Address, 491},
                    {Parameter.Lls3Address, 492},
                    {Parameter.Lls4Address, 493},
                    {Parameter.Lls5Address, 494},

                    {Parameter.IoStart, 9000},
                    {Parameter.SmsEventCount, 99},
                    {Parameter.MaxBytesAvailable, 256}
                };
            return tempDictionary;
        }

        /// <summary>
        /// Base-table ids from 240 to 300, plus IoCount 24 and IoStart2 at 110; SmsEventCount 48
        /// and MaxBytesAvailable 256 replace the base sizes of 40 and 128.
        /// </summary>
        private Dictionary<Parameter, int> CreateFm11_0114xxDictionary()
        {
            Dictionary<Parameter, int> tempDictionary = new Dictionary<Parameter, int>
                {
                    {Parameter.GprsEnable, 240},
                    {Parameter.GprsApn, 242},
                    {Parameter.GprsUser, 243},
                    {Parameter.GprsPassword, 244},
                    {Parameter.GprsDomain, 245},
                    {Parameter.GprsPort, 246},
                    {Parameter.GprsProtocol, 247},

                    {Parameter.SmsEnable, 250},
                    {Parameter.SmsTimeout, 251},
                    {Parameter.SmsLogin, 252},
                    {Parameter.SmsPassword, 253},

                    {Parameter.SecureNumber0, 260},
                    {Parameter.SecureNumber1, 261},
                    {Parameter.SecureNumber2, 262},
                    {Parameter.SecureNumber3, 263},
                    {Parameter.SecureNumber4, 264},
                    {Parameter.SecureNumber5, 265},
                    {Parameter.SecureNumber6, 266},
                    {Parameter.SecureNumber7, 267},
                    {Parameter.SecureNumber8, 268},
                    {Parameter.SecureNumber9, 269},

                    {Parameter.OperatorCode, 271},

                    {Parameter.SmsWeekTime, 273},

                    {Parameter.TripEnable, 280},
                    {Parameter.TripStartStopSpeed, 281},
                    {Parameter.TripIgnitionOffTimeout, 282},
                    {Parameter.TripContinuousOdometer, 283},

                    {Parameter.IoStart, 300},
                    {Parameter.IoCount, 24},
                    {Parameter.IoStart2, 110},
                    {Parameter.SmsEventCount, 48},
                    {Parameter.MaxBytesAvailable, 256}
                };
            return tempDictionary;
        }

        /// <summary>
        /// Reading IdDictionary here builds the table on the first call. For example, GprsPort
        /// gives 116 for Lx and 246 for Standard.
        /// </summary>
        public int GetId(Parameter parameter)
        {
            int idValue;

            if (IdDictionary.TryGetValue(parameter, out idValue))
                return idValue;

            // A missing key raises a plain Exception naming the parameter instead of returning a
            // default, so callers must either ask only for parameters in the current variant's
            // table or catch the exception.
            throw new Exception(string.Format("Parameter {0} not implemented", parameter));
        }
    }
}
