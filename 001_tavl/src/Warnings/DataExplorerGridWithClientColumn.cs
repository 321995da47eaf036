/*
 * Grid base that, for admin sessions only, adds a "Client" column bound to ClientId and shows
 * client names in it instead of raw ids. Formatting finds the column by the name "Client", so
 * grids built for non-admins skip the translation. A DBNull value shows the not-assigned text, an
 * integer id is looked up in the main form's client table, and any other value is left as it is.
 */
using System;
using System.Data;
using System.Globalization;
using System.Windows.Forms;

using tavl.DataExplorer;
using tavl.Properties;

namespace tavl.Warnings
{
    /// <summary>
    /// Represents a data grid view control that has a column containing names
    /// of clients assigned for objects/notifications displayed in rows.
    /// </summary>
    public class DataExplorerGridWithClientColumn : DataExplorerGridBase
    {
        private System.ComponentModel.IContainer components;

        public DataExplorerGridWithClientColumn()
        {
            InitializeComponent();
        }

        public override void CreateColumns()
        {
            base.CreateColumns();

            if ( SessionData.ClientContext.User.IsAdmin() )
            {
                var col = new DataGridViewTextBoxColumn();
                col.DataPropertyName = "ClientId";
                col.HeaderText = Resources.WarnPolicyClient;
                col.MinimumWidth = 100;
                col.Name = "Client";
                Columns.Add(col);
            }
        }

        protected override void OnCellFormatting(DataGridViewCellFormattingEventArgs e)
        {
            base.OnCellFormatting(e);

            DataGridViewColumn col = Columns["Client"];
            // -1 stands for no client column.
            int clientColIdx = (col == null) ? -1 : col.Index;

            if ( e.ColumnIndex == clientColIdx )
            {
                int clientId = -1;

                if ( e.Value == DBNull.Value )
                {
                    e.Value = Resources.ZoneClientNotAssigned;
                }
                else if ( int.TryParse(e.Value.ToString(), NumberStyles.Integer, CultureInfo.InvariantCulture, out clientId) )
                {
                    e.Value = ClientNameById(clientId);
                }

                // Set even when parsing failed, so the grid shows the value without applying its
                // own formatting.
                e.FormattingApplied = true;
            }
        }

        private static string ClientNameById(int clientId)
        {
            string clientName = string.Empty;

            // For id 7 the filter is "ClientId=7".
            string filter = "ClientId=" + clientId;
            DataRow[] rows = MainForm.Instance.ClientDataTable.Select(filter);

            // The name is used only when exactly one row matches and its Name is not DBNull; no
            // match or duplicate matches give an empty string.
            if ( (rows.Length == 1) && (rows[0]["Name"] != DBNull.Value) )
            {
                clientName = rows[0]["Name"].ToString();
            }

            return clientName;
        }

        protected override void Dispose(bool disposing)
        {
            if ( disposing && (components != null) )
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
        }
    }
}
