/*
 * Copies parameter values from a loaded AT1000 profile set into the configuration rows of a
 * DataSet. Both import entry points load the profile set for the given version and pass it to
 * ParseData. ParseData first fills global values from each table other than the profile table,
 * then, if a PROFILE table exists, fills per-profile values from the profile table.
 * Column-to-parameter mappings come from ConfigurationID attributes, found by reflection on the
 * type returned as key of the first ConfigurationParameters attribute lookup. Target rows are
 * located with DataTable.Select filters, only their ParameterValue is overwritten, and values with
 * no unique match are skipped.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Data;
using System.Reflection;
using System.IO;

using Jalterex.ModuleConfiguration;
using Jalterex.ModuleConfiguration.AT1000;
using Jalterex.Utils;

namespace Telleza.Common.ModuleConfiguration
{
    public sealed class AT1000ConfigurationUtil
    {
        /// <summary>
        /// Parameter IDs whose profile value is a comma-separated list of numbers, re-encoded as a
        /// hex string before it is stored; see the profile loop in ParseData.
        /// </summary>
        private static readonly int[] _WEEKDAY_PARAM_IDS = new int[]
        {
            0x00CC,
            0x012F
        };

        private AT1000ConfigurationUtil()
        {
        }

        public static void ImportFromStream(Stream importFromFilePath, Version version, int configurationId, DataSet configurationDataSet)
        {
            var profile = ProfileSetLoader.LoadFromStream(importFromFilePath, version);
            ParseData(profile, configurationId, configurationDataSet);
        }

        public static void ImportFromFile(string importFromFilePath, Version version, int configurationId, DataSet configurationDataSet)
        {
            var profile = ProfileSetLoader.LoadFromFile(importFromFilePath, version);
            ParseData(profile, configurationId, configurationDataSet);
        }

        /// <summary>
        /// Writes into configurationDataSet in place. Once a mapped value is looked up, the DataSet
        /// must hold the CONFIGURATIONPARAMETER and CONFIGURATIONVALUE tables, because the lookups
        /// index them by name.
        /// </summary>
        private static void ParseData(IProfileSet profileSet, int configurationId, DataSet configurationDataSet)
        {
            if (profileSet == null)
                throw new InvalidOperationException("ProfileSet not loaded");

            // Convert
            foreach (DataTable dataTable in profileSet.Tables)
            {
                // The profile table is handled separately below, because its rows are keyed by
                // profile number rather than by row position.
                if(dataTable != profileSet.ProfileData)
                {
                    var itrConfigParamAttrTypes =
                        AttributeUtils.GetCustomAttributeTypes<ConfigurationParametersAttribute>(dataTable.GetType(), true);
                    var configParamAttrTypesEnumerator = itrConfigParamAttrTypes.GetEnumerator();
                    // Only the first attribute type found is used; a table with none is skipped.
                    if (configParamAttrTypesEnumerator.MoveNext())
                    {
                        Type configParamAttrType = configParamAttrTypesEnumerator.Current.Key;
                        var configurationProperties = ReadTableConfigurationProperties(configParamAttrType, dataTable);

                        if (configurationProperties.Count == 0 || dataTable.Rows.Count == 0)
                            continue;

                        for(int rowNum = 0; rowNum < dataTable.Rows.Count; rowNum++)
                        {
                            foreach(DataColumn dataColumn in configurationProperties.Keys)
                            {
                                // Each row gets its own block of IDs, as wide as the mapped-column
                                // count plus one. Example: with 3 mapped columns, a column with ID
                                // 10 in row 2 gives 10 + 4 * 2 = 18.
                                int confId = configurationProperties[dataColumn] + (configurationProperties.Count + 1) * rowNum;
                                var globalConfValRow = FindGlobalConfigurationValueRow(configurationId, confId, configurationDataSet);
                                // A value with no single matching parameter and value row is
                                // dropped without error.
                                if (globalConfValRow != null)
                                {
                                    object valueFromProfile = dataTable.Rows[rowNum][dataColumn];
                                    globalConfValRow["ParameterValue"] = valueFromProfile;
                                }
                            }
                        }
                    }
                }
            }

            // Without a PROFILE table no profile number can be resolved, so no per-profile values
            // are imported.
            if (!configurationDataSet.Tables.Contains("PROFILE"))
                return;

            var itrProfileConfigParamAttrTypes =
                        AttributeUtils.GetCustomAttributeTypes<ConfigurationParametersAttribute>(profileSet.ProfileData.GetType(), true);

            {
                var itrProfileConfigParamAttrTypesEnumerator = itrProfileConfigParamAttrTypes.GetEnumerator();
                if (!itrProfileConfigParamAttrTypesEnumerator.MoveNext())
                    return;

                Type configParamAttrType = itrProfileConfigParamAttrTypesEnumerator.Current.Key;

                var configurationProperties = ReadTableConfigurationProperties(configParamAttrType, profileSet.ProfileData as DataTable);

                if (configurationProperties.Count == 0 || profileSet.ProfileData.Count == 0)
                    return;

                // The cast requires every row of ProfileData to be a ProfileDataRow.
                foreach (Jalterex.ModuleConfiguration.AT1000.ProfileSet.ProfileDataRow profileDataRow in (profileSet.ProfileData as DataTable).Rows)
                {
                    int profileNum = profileDataRow.Id;
                    // The row's Id is a profile number. It is translated to the ProfileId used in
                    // CONFIGURATIONVALUE, and rows whose number is absent or ambiguous are
                    // skipped.
                    int profileID = FindProfileID(profileNum, configurationDataSet);
                    if (profileID < 0)
                        continue;

                    foreach (DataColumn dataColumn in configurationProperties.Keys)
                    {
                        int parameterId = configurationProperties[dataColumn];
                        var profileConfValRow = FindProfileConfigurationValueRow(configurationId, profileID, parameterId, configurationDataSet);
                        if (profileConfValRow != null)
                        {
                            object valueFromProfile = profileDataRow[dataColumn];
                            if (Array.IndexOf(_WEEKDAY_PARAM_IDS, configurationProperties[dataColumn]) != -1)
                            {
                                // Example: "1,255,x,16" splits into four entries; "x" fails to
                                // parse as a byte and is dropped, giving "01FF10". At most the
                                // first 19 entries are read.
                                var weeks = valueFromProfile.ToString().Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries);
                                StringBuilder resultValue = new StringBuilder();
                                for (int weekNum = 0; weekNum < weeks.Length && weekNum < 19; weekNum++)
                                {
                                    byte weekVal = 0;
                                    if (byte.TryParse(weeks[weekNum], out weekVal))
                                    {
                                        resultValue.AppendFormat("{0:X2}", weekVal);
                                    }
                                }
                                valueFromProfile = resultValue.ToString();
                            }
                            profileConfValRow["ParameterValue"] = valueFromProfile;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Maps each public instance property of iType that is typed DataColumn and carries a
        /// ConfigurationID attribute to that attribute's ID. The column object is read from t, so t
        /// must be an instance exposing those properties. If two properties yield the same column,
        /// the later one wins.
        /// </summary>
        private static Dictionary<DataColumn, int> ReadTableConfigurationProperties(Type iType, DataTable t)
        {
            var retVal = new Dictionary<DataColumn, int>();
            foreach (PropertyInfo p in iType.GetProperties(BindingFlags.Instance | BindingFlags.Public))
            {
                if (p.PropertyType == typeof(DataColumn))
                {
                    var attrs = p.GetCustomAttributes(typeof(ConfigurationIDAttribute), true);
                    if (attrs != null && attrs.Length > 0)
                    {
                        var configIDattr = (ConfigurationIDAttribute)attrs[0];
                        retVal[(DataColumn)p.GetValue(t)] = configIDattr.ID;
                    }
                }
            }
            return retVal;
        }

        private static DataRow FindGlobalConfigurationValueRow(int configurationId, int id, DataSet configurationDataSet)
        {
            // Global parameters occupy ParameterId 5000 to 5999. The caller's computed id is
            // matched against the ID column, not ParameterId, and anything other than exactly one
            // hit returns null.
            var paramRows = configurationDataSet.Tables["CONFIGURATIONPARAMETER"].Select("ParameterId >= 5000 and ParameterId < 6000 and ID=" + id);
            if (paramRows.Length != 1)
                return null;

            int paramNumId = (int)paramRows[0]["ParameterId"];

            // The value row is then found by the resolved ParameterId within the given
            // configuration, again requiring a unique match.
            var valRows = configurationDataSet.Tables["CONFIGURATIONVALUE"].Select("ConfigurationId=" + configurationId + " and ParameterId=" + paramNumId);
            if (valRows.Length != 1)
                return null;

            return valRows[0];
        }

        private static DataRow FindProfileConfigurationValueRow(int configurationId, int profileId, int id, DataSet configurationDataSet)
        {
            // Same two-step lookup as the global variant, but in the 6000 to 6999 range and also
            // filtered by ProfileId, so each profile has its own value row.
            var paramRows = configurationDataSet.Tables["CONFIGURATIONPARAMETER"].Select("ParameterId >= 6000 and ParameterId < 7000 and ID=" + id);
            if (paramRows.Length != 1)
                return null;

            int paramNumId = (int)paramRows[0]["ParameterId"];

            var valRows = configurationDataSet.Tables["CONFIGURATIONVALUE"].Select("ConfigurationId=" + configurationId + " and ProfileId = " + profileId + " and ParameterId=" + paramNumId);
            if (valRows.Length != 1)
                return null;

            return valRows[0];
        }

        private static int FindProfileID(int profileNum, DataSet configurationDataSet)
        {
            // Returns -1 unless exactly one PROFILE row has this ProfileNum; the cast expects
            // ProfileId to be stored as int.
            var profileRows = configurationDataSet.Tables["PROFILE"].Select("ProfileNum=" + profileNum);
            if (profileRows.Length != 1)
                return -1;

            return (int)profileRows[0]["ProfileId"];
        }
    }
}
