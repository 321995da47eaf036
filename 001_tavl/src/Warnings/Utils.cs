/*
 * Static helpers for the warning screens: a client lookup table that starts with a "not assigned"
 * entry, and the localized display name of a notification type.
 */
using System;
using System.Data;
using System.Globalization;
using Telleza.Common;

namespace tavl.Warnings
{
    /// <summary>
    /// The private constructor prevents instances; only the static members are used.
    /// </summary>
    internal class Utils
    {
        private Utils() {}

        /// <summary>
        /// Gets data table with client information with the first row indicating no client assigned
        /// </summary>
        public static DataTable ClientDataTableWithFirstEmptyRow
        {
            get
            {
                // Clone copies only the schema. The primary key is removed and ClientId allows
                // null, so a DBNull row can be added.
                DataTable dt = MainForm.Instance.ClientDataTable.Clone();
                dt.PrimaryKey = null;
                dt.Columns["ClientId"].AllowDBNull = true;
                dt.Locale = CultureInfo.InvariantCulture;
                DataRow emptyRow = dt.NewRow();
                emptyRow["ClientId"] = DBNull.Value;
                emptyRow["Name"] = tavl.Properties.Resources.ZoneClientNotAssigned;
                emptyRow["Address"] = string.Empty;
                emptyRow["Contact"] = string.Empty;
                emptyRow["Code"] = string.Empty;
                // The placeholder row is added before the imports, so it comes first, ahead of all
                // clients.
                dt.Rows.Add(emptyRow);

                foreach (DataRow row in MainForm.Instance.ClientDataTable.Rows)
                {
                    // ImportRow copies each client row into the clone, leaving the main table
                    // unchanged.
                    dt.ImportRow(row);
                }

                return dt;
            }
        }

        /// <summary>
        /// Gets warning notification type name by type
        /// </summary>
        /// <param name="warnNotifyType">warning type id</param>
        public static string WarningNotificationTypeName(WarningNotificationType warnNotifyType)
        {
            // Types other than Email and SMS return an empty string.
            string type = string.Empty;
            switch (warnNotifyType)
            {
                case WarningNotificationType.Email:
                    type = tavl.Properties.Resources.WarnNotifyTypeEmail;
                    break;
                case WarningNotificationType.SMS:
                    type = tavl.Properties.Resources.WarnNotifyTypeSms;
                    break;
            }

            return type;
        }
    }
}
