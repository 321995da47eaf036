/*
 * Per-object settings that hold eco-driving entries and a Requests part, stored as one XML string
 * in the Value column of a table row. Extract and Parse read the XML back, falling back to empty
 * settings when the row is missing, the value is empty or deserialization fails, and then fill in
 * each entry's sensor and validator names from the data sources. ToDataSet writes the XML into the
 * first row, or into a new row, and wraps the table in a DataSet.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Globalization;
using System.Linq;
using System.Xml.Serialization;
using Telleza.Common.ObjectSettings.EcoDriving;
using Jalterex.Logging;

namespace Telleza.Common.ObjectSettings
{
    [Serializable]
    public class Settings : ICloneable<Settings>
    {
        public static readonly ILog Log = LogManager.GetLogger(typeof(Settings));
        private BindingList<EcoDrivingEntry> _ecoDrivingRows;

        [XmlArray("EcoDriving"), XmlArrayItem("Entry")]
        public BindingList<EcoDrivingEntry> EcoDrivingEntries
        {
            get
            {
                // Created on first read, so the getter never returns null.
                return _ecoDrivingRows ?? (_ecoDrivingRows = new BindingList<EcoDrivingEntry>());
            }
            set
            {
                _ecoDrivingRows = value;
            }
        }

        private Requests _requests;

        [XmlElement("AT2000")]
        public Requests Requests
        {
            get
            {
                return _requests ?? (_requests = new Requests());
            }
            set
            {
                _requests = value;
            }
        }

        public static Settings Extract(DataTable table, IList<ObjectDataSource> dataSources)
        {
            // A DBNull or non-string Value becomes null through "as", so it yields default
            // Settings just like an empty table.
            if (table.Rows.Count != 0 && !String.IsNullOrEmpty(table.Rows[0]["Value"] as String))
            {
                return Parse(table.Rows[0]["Value"].ToString(), dataSources);
            }
            return new Settings();
        }

        public Settings Clone()
        {
            // A new BindingList is built, so the copy never shares the list instance with this
            // object.
            return new Settings
                   {
                       EcoDrivingEntries = new BindingList<EcoDrivingEntry>(EcoDrivingEntries.Clone().ToList()),
                       Requests = Requests.Clone(),
                   };
        }

        object ICloneable.Clone()
        {
            return Clone();
        }

        public DataSet ToDataSet(Int32 objectId, DataTable table)
        {
            String xmlString = ToXml();

            if (table.Rows.Count > 0)
            {
                // Only the first row is rewritten, and objectId is used only for a new row, so an
                // existing row keeps its ObjectId.
                table.Rows[0]["Value"] = xmlString;
            }
            else
            {
                DataRow newRow = table.NewRow();
                newRow["ObjectId"] = objectId;
                newRow["Value"] = xmlString;
                table.Rows.Add(newRow);
            }

            // Adding the table throws if it already belongs to another DataSet.
            return new DataSet
                   {
                       Locale = CultureInfo.InvariantCulture,
                       Tables = { table }
                   };
        }

        public static Settings Parse(String xml, IEnumerable<ObjectDataSource> dataSources = null)
        {
            Settings result;

            try
            {
                result = GenericXmlSerializer.Deserialize<Settings>(xml);
            }
            catch (Exception exc)
            {
                Log.Error(exc);
                result = new Settings();
            }

            if (dataSources != null)
            {
                // The lookup tolerates duplicate ids, and the first match supplies the name. An id
                // with no matching source gets an empty name; for example, Sensor 0 with no source
                // 0 ends up with SensorName "".
                var dataSourcesByDataSourceId = dataSources.ToLookup(x => x.DataSourceId);

                foreach (EcoDrivingEntry ecoDrivingRow in result.EcoDrivingEntries)
                {
                    ObjectDataSource sensor = dataSourcesByDataSourceId[ecoDrivingRow.Sensor].FirstOrDefault();
                    ecoDrivingRow.SensorName = sensor != null ? sensor.Name : String.Empty;
                    ObjectDataSource validator = dataSourcesByDataSourceId[ecoDrivingRow.Validator].FirstOrDefault();
                    ecoDrivingRow.ValidatorName = validator != null ? validator.Name : String.Empty;
                }
            }

            return result;
        }
        
        public String ToXml()
        {
            return GenericXmlSerializer.Serialize(this);
        }
    }
}
