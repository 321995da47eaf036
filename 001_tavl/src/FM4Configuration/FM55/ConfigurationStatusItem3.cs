/*
 * Presents one DataRow as typed configuration-status values. Each getter reads its named column
 * only when the row is non-null and its table has that column, and otherwise returns -1 or an
 * empty string.
 */
using System;
using System.Data;
using Telleza.Common;

namespace tavl.FM4Configuration.FM55
{
    public sealed class ConfigurationStatusItem3
    {
        #region Fields (1) 

        private readonly DataRow _row;

        #endregion Fields 

        #region Constructors (1) 

        /// <summary>
        /// A null row is accepted, and every getter then returns its fallback value.
        /// </summary>
        public ConfigurationStatusItem3(DataRow row)
        {
            _row = row;
        }

        #endregion Constructors 

        #region Properties (5) 

        public int ConfigurationId
        {
            get
            {
                // Convert.ToInt32 throws on a DBNull cell, so a column that is present must hold a
                // value.
                if (_row != null && _row.Table.Columns.Contains("ConfigurationId"))
                    return Convert.ToInt32(_row["ConfigurationId"]);
                return -1;
            }

        }
        public int StatusId
        {
            get
            {
                if (_row != null && _row.Table.Columns.Contains("StatusId"))
                    return Convert.ToInt32(_row["StatusId"]);
                return -1;
            }
        }
        public string ConfigurationName
        {
            get
            {
                if (_row != null && _row.Table.Columns.Contains("ConfigurationName"))
                    return _row["ConfigurationName"].ToString();
                return string.Empty;
            }
        }
        public ConfigurationStatus Status
        {
            get
            {
                // A missing StatusId column makes this return the enum cast of -1.
                return (ConfigurationStatus)StatusId;
            }
        }
        #region Dep

        public DataRow DataRow
        {
            get
            {
                return _row;
            }
        }

        #endregion Dep

        #endregion Properties 
    }
}
