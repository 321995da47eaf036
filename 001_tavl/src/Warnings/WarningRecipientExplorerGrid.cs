/*
 * Configures a data explorer grid for warning recipients. It builds bound text columns for name,
 * type, address, valid-hour range and comment, plus a hidden service-code column for admin users.
 * It also shows the numeric Type value as a readable notification-type name. CreateColumns runs
 * after the base class has made its own columns, and OnCellFormatting finds the Type column by
 * name each time, so the two are linked through the name "Type".
 */
using System;
using System.ComponentModel;
using System.Globalization;
using System.Windows.Forms;
using DevExpress.XtraBars;

using Telleza.Common;

namespace tavl.Warnings
{
    public class WarningRecipientExplorerGrid : DataExplorerGridWithClientColumn
    {
        private IContainer components = null;

        public WarningRecipientExplorerGrid()
        {
            InitializeComponent();
            // Fill stretches the columns across the grid width, and each column's MinimumWidth
            // from CreateColumns is its floor when the grid is narrow.
            AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
        }

        public override void CreateColumns()
        {
            base.CreateColumns();

            // The admin check runs on each call, so the ServiceCode column is removed again if a
            // non-admin session rebuilds the columns, and the Contains test stops an admin from
            // getting it twice.
            if (SessionData.ClientContext.User.IsAdmin() && !Columns.Contains("ServiceCode"))
            {
                DataGridViewColumn dataGridViewColumn = new DataGridViewTextBoxColumn();
                // The column is named ServiceCode but bound to the Code data property, so lookups
                // by name must use ServiceCode.
                dataGridViewColumn.DataPropertyName = "Code";
                dataGridViewColumn.HeaderText = Properties.Resources.WarnRecipientServiceCode;
                dataGridViewColumn.MinimumWidth = 100;
                dataGridViewColumn.Name = "ServiceCode";
                // It is added hidden, so it takes no width in the Fill layout until it is made
                // visible.
                dataGridViewColumn.Visible = false;
                Columns.Add(dataGridViewColumn);
            }
            else if (!SessionData.ClientContext.User.IsAdmin() && Columns.Contains("ServiceCode"))
            {
                Columns.Remove("ServiceCode");
            }

            DataGridViewColumn dataGridViewColumn0 = new DataGridViewTextBoxColumn();
            dataGridViewColumn0.DataPropertyName = "Name";
            dataGridViewColumn0.HeaderText = Properties.Resources.WarnRecipientName;
            dataGridViewColumn0.MinimumWidth = 150;
            dataGridViewColumn0.Name = "Name";
            Columns.Add(dataGridViewColumn0);

            DataGridViewColumn dataGridViewColumn1 = new DataGridViewTextBoxColumn();
            // This column holds a raw number, which OnCellFormatting turns into a display name.
            dataGridViewColumn1.DataPropertyName = "Type";
            dataGridViewColumn1.HeaderText = Properties.Resources.WarnRecipientType;
            dataGridViewColumn1.MinimumWidth = 72;
            dataGridViewColumn1.Name = "Type";
            Columns.Add(dataGridViewColumn1);

            DataGridViewColumn dataGridViewColumn2 = new DataGridViewTextBoxColumn();
            dataGridViewColumn2.DataPropertyName = "Address";
            dataGridViewColumn2.HeaderText = Properties.Resources.WarnRecipientAddress;
            dataGridViewColumn2.MinimumWidth = 150;
            dataGridViewColumn2.Name = "Address";
            Columns.Add(dataGridViewColumn2);

            DataGridViewColumn dataGridViewColumn3 = new DataGridViewTextBoxColumn();
            dataGridViewColumn3.DataPropertyName = "ValidHourFrom";
            dataGridViewColumn3.HeaderText = Properties.Resources.WarnRecipientValidHourFrom;
            dataGridViewColumn3.MinimumWidth = 115;
            dataGridViewColumn3.Name = "ValidHourFrom";
            Columns.Add(dataGridViewColumn3);

            DataGridViewColumn dataGridViewColumn4 = new DataGridViewTextBoxColumn();
            dataGridViewColumn4.DataPropertyName = "ValidHourTo";
            dataGridViewColumn4.HeaderText = Properties.Resources.WarnRecipientValidHourTo;
            dataGridViewColumn4.MinimumWidth = 115;
            dataGridViewColumn4.Name = "ValidHourTo";
            Columns.Add(dataGridViewColumn4);

            DataGridViewColumn dataGridViewColumn5 = new DataGridViewTextBoxColumn();
            dataGridViewColumn5.DataPropertyName = "Comment";
            dataGridViewColumn5.HeaderText = Properties.Resources.WarnRecipientComment;
            dataGridViewColumn5.MinimumWidth = 150;
            dataGridViewColumn5.Name = "Comment";
            Columns.Add(dataGridViewColumn5);
        }

        protected override void OnCellFormatting(DataGridViewCellFormattingEventArgs e)
        {
            base.OnCellFormatting(e);

            DataGridViewColumn numberColumn = Columns["Type"];
            // This is -1 when there is no Type column, so no cell index matches and no formatting
            // is done.
            int numCol = numberColumn == null ? -1 : numberColumn.Index;

            if (e.ColumnIndex == numCol)
            {
                int wnt = -1;
                // The value is parsed from its string form with the invariant culture, so both a
                // bound int and a numeric string work. For example, 2 becomes the enum value whose
                // underlying number is 2.
                if (e.Value != null && int.TryParse(e.Value.ToString(), NumberStyles.Integer, CultureInfo.InvariantCulture, out wnt)) {
                    // Enum.ToObject does not check that the number is a defined member, so an
                    // unknown code is passed to Utils.WarningNotificationTypeName as it is.
                    WarningNotificationType wnType = (WarningNotificationType)Enum.ToObject(typeof(WarningNotificationType), wnt);
                    e.Value = Utils.WarningNotificationTypeName(wnType);
                }
                // This is set even when the value was null or not a number, so the grid shows the
                // raw value and applies no formatting of its own to it.
                e.FormattingApplied = true;
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
        }

        #endregion
    }
}
