/*
 * Maps driver identifiers to driver names: tachograph ids as strings, iButton and RFID numbers as
 * Int64. The maps are rebuilt from the Driver table of the client context's generic DataSet at
 * construction and again whenever that DataSet changes. The getters return null for an empty or
 * zero id, the mapped name when one is known, and otherwise the id itself, with numbers shown as
 * 16 hex digits.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using Telleza.Common.ObjectSettings.EcoDriving;

namespace Telleza.Common
{
    public sealed class DriversService
    {
        /// <summary>
        /// Unlike the two numeric maps, this one has no initial value and stays null until SetData
        /// receives a non-null DataSet.
        /// </summary>
        private IDictionary<String, String> _tachoDriverNames;
        private IDictionary<Int64, String> _iButtonDriverNames = new Dictionary<Int64, String>();
        private IDictionary<Int64, String> _rfidDriverNames = new Dictionary<Int64, String>();

        /// <summary>
        /// Shared instance; constructing it subscribes to ClientContext.Default.GenericChanged for
        /// the life of the process.
        /// </summary>
        public static readonly DriversService Default = new DriversService();

        public DriversService()
        {
            ClientContext.Default.GenericChanged += OnGenericChanged;
            SetData(ClientContext.Default.Generic);
        }

        private void OnGenericChanged(object sender, EventArgs e)
        {
            SetData(ClientContext.Default.Generic);
        }

        private void SetData(DataSet dataSet)
        {
            // A null DataSet leaves the previous maps in place rather than clearing them.
            if (dataSet == null)
            {
                return;
            }

            // Rows missing an id or a name are dropped. Grouping before ToDictionary keeps the
            // first row's name for duplicate ids, where ToDictionary alone would throw; the
            // comparison ignores case, so "ab12" and "AB12" count as one driver.
            _tachoDriverNames = dataSet.GetTable("Driver")
                .Select(x => new
                             {
                                 DriverId = x.Field<String>("TachoDriverId"),
                                 Name = x.Field<String>("Name")
                             })
                .Where(x => !String.IsNullOrEmpty(x.DriverId))
                .Where(x => !String.IsNullOrEmpty(x.Name))
                .GroupBy(x => x.DriverId, StringComparer.InvariantCultureIgnoreCase)
                .ToDictionary(x => x.Key, x => x.First().Name, StringComparer.InvariantCultureIgnoreCase);

            // Same pattern for iButton numbers; nulls are already filtered out, so
            // GetValueOrDefault only unwraps the value.
            _iButtonDriverNames = dataSet.GetTable("Driver")
                .Select(x => new
                             {
                                 DriverId = x.Field<Int64?>("iButtonId"),
                                 Name = x.Field<String>("Name")
                             })
                .Where(x => x.DriverId != null)
                .Where(x => !String.IsNullOrEmpty(x.Name))
                .GroupBy(x => x.DriverId.GetValueOrDefault())
                .ToDictionary(x => x.Key, x => x.First().Name);

            _rfidDriverNames = dataSet.GetTable("Driver")
                .Select(x => new
                             {
                                 DriverId = x.Field<Int64?>("RFID"),
                                 Name = x.Field<String>("Name")
                             })
                .Where(x => x.DriverId != null)
                .Where(x => !String.IsNullOrEmpty(x.Name))
                .GroupBy(x => x.DriverId.GetValueOrDefault())
                .ToDictionary(x => x.Key, x => x.First().Name);
        }

        public String GetTachoDriverName(String tachoDriverId)
        {
            if (String.IsNullOrEmpty(tachoDriverId))
            {
                return null;
            }
            return _tachoDriverNames.GetValue(tachoDriverId) ?? tachoDriverId;
        }

        public String GetIButtonDriverName(Int64 iButtonId)
        {
            if (iButtonId == 0)
            {
                return null;
            }
            // Example: an unknown id 255 returns "00000000000000FF"; a negative id prints its
            // two's-complement bits, so -1 gives "FFFFFFFFFFFFFFFF".
            return _iButtonDriverNames.GetValue(iButtonId) ?? iButtonId.ToString("X16");
        }

        public String GetIButtonDriverName(UInt64 iButtonId)
        {
            // In the default unchecked context the cast keeps the bit pattern, so values above
            // Int64.MaxValue become negative keys while the hex text matches the unsigned value.
            return GetIButtonDriverName((Int64)iButtonId);
        }

        public String GetRfidDriverName(Int64 rfid)
        {
            if (rfid == 0)
            {
                return null;
            }
            return _rfidDriverNames.GetValue(rfid) ?? rfid.ToString("X16");
        }

        public String GetRfidDriverName(UInt64 rfid)
        {
            return GetRfidDriverName((Int64)rfid);
        }
    }
}
