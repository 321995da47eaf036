/*
 * Shows the current client's machinists in a grid bound to the MACHINIST table of a DataSet, which
 * is read from the web service asynchronously. The constructor subscribes to the read-completed
 * event, starts the read and registers it with the main form. The completion handler stores the
 * result and binds it to the grid. New rows get the next free id locally, and deletes go to the
 * service at once. Other edits stay in the DataSet until closing, when the user may send all
 * changes in one update call.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;
using DevExpress.XtraEditors;
using System.Reflection;

using tavl.WebRef;


namespace tavl
{
    public partial class FrmMachinist : DevExpress.XtraEditors.XtraForm
    {
        internal static readonly Jalterex.Logging.ILog logger = Jalterex.Logging.LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);
        private DataSet machinistsDs = null;
        private ComponentResourceManager resources = new ComponentResourceManager(typeof(FrmMachinist));

        public FrmMachinist()
        {
            InitializeComponent();
            // The object column shows each object's Number but stores its ObjectId, taking its
            // choices from the objects form's binding source.
            this.machinistObject.CellTemplate = new ValueComboBoxCell();

            this.machinistObject.DisplayMember = "Number";
            this.machinistObject.ValueMember = "ObjectId";
            this.machinistObject.DataSource = MainForm.Instance.ObjectsForm.ObjectsBindingSource;

            // Only the designer's columns are shown, so the grid adds no extra columns for the
            // other fields of the table.
            this.dgvMachinist.AutoGenerateColumns = false;
            tavl.SessionData.Service.ReadClientMachinistsCompleted += new ReadClientMachinistsCompletedEventHandler(machinist_ReadClientMachinistCompleted);
            // Detaching on dispose keeps a completion that arrives later from reaching a disposed
            // form.
            this.Disposed += delegate
            {
                tavl.SessionData.Service.ReadClientMachinistsCompleted -= new ReadClientMachinistsCompletedEventHandler(machinist_ReadClientMachinistCompleted);
            };

            if (machinistsDs == null)
            {
                // The same UserState comes back as e.UserState, so the main form can match it and
                // remove the pending operation.
                UserState state = new UserState("ReadClientMachinistsAsync", Telleza.Common.Track.TrackData.ClientId);
                tavl.SessionData.Service.ReadClientMachinistsAsync(Telleza.Common.Track.TrackData.ClientId, state);
                MainForm.Instance.AddAsyncOperation(state);
                // A read still pending when the form goes is no longer waited for.
                this.Disposed += delegate { MainForm.Instance.RemoveAsyncOperation(state); };
            }
        }

        private void machinist_ReadClientMachinistCompleted(object sender, ReadClientMachinistsCompletedEventArgs e)
        {
            // Unregistering first means the operation is cleared even when the call failed or was
            // cancelled.
            MainForm.Instance.RemoveAsyncOperation(e.UserState);

            if (e.Error != null)
            {
                throw e.Error;
            }

            if (e.Cancelled == true)
            {
                logger.Debug("Webservice request cancelled by user.");
            }
            else
            {
                machinistsDs = e.Result;
                dataBind();
            }
        }

        private void dataBind()
        {
            // The binding is set only once; later calls only repaint the grid.
            if (this.machinistsDs != null && this.dgvMachinist.DataSource == null)
            {
                this.dgvMachinist.DataSource = new BindingSource(machinistsDs, "MACHINIST");
            }
            this.dgvMachinist.Refresh();
        }

        private void btnNew_Click(object sender, EventArgs e)
        {
            if (machinistsDs == null)
            {
                return;
            }

            // Sorting by MachinistId puts the highest id last, so ids 3, 7, 5 give 8 for the new
            // row, and an empty table starts at 1.
            DataView dv = machinistsDs.Tables["MACHINIST"].DefaultView;
            dv.Sort = "MachinistId";
            int i = 1;
            if (dv.Count > 0)
            {
                i = (int)dv[dv.Count - 1]["MachinistId"] + 1;
            }

            DataRow dr = machinistsDs.Tables["MACHINIST"].NewRow();
            // Only the id and client are set; the other columns keep their defaults until edited
            // in the grid.
            dr["MachinistId"] = i;
            dr["ClientId"] = Telleza.Common.Track.TrackData.ClientId;
            this.machinistsDs.Tables["MACHINIST"].Rows.Add(dr);
        }

        private void btnEdit_Click(object sender, EventArgs e)
        {
            this.dgvMachinist.BeginEdit(false);
        }

        private void btnDelete_Click(object sender, EventArgs e)
        {
            if (this.dgvMachinist.SelectedRows.Count > 0)
            {
                // MultiSelect is off, so at most one row is selected.
                DataRowView selRow
                  = (DataRowView)this.dgvMachinist.SelectedRows[0].DataBoundItem;

                int mId = (int)selRow["MachinistId"];
                // The delete is sent without waiting for its result. The row is then removed from
                // the table instead of being marked deleted, so GetChanges at close does not
                // include it.
                tavl.SessionData.Service.DeleteMachinistAsync(mId);

                this.machinistsDs.Tables["MACHINIST"].Rows.Remove(selRow.Row);
            }
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            string msg = resources.GetString("msgSave.Text", System.Globalization.CultureInfo.CurrentUICulture);
            string header = resources.GetString("msgHeader.Text", System.Globalization.CultureInfo.CurrentUICulture);

            // The prompt appears only once data is loaded and has pending changes. Yes sends the
            // whole DataSet and closes without waiting for the reply, and Cancel keeps the form
            // open.
            if (this.machinistsDs is DataSet && this.machinistsDs.GetChanges() != null)
            {
                DialogResult rez = MessageBox.Show(this, msg, header, MessageBoxButtons.YesNoCancel);

                if (rez.Equals(DialogResult.Yes))
                {
                    tavl.SessionData.Service.UpdateMachinistDatasetAsync(this.machinistsDs);
                    this.Close();
                }
                else if (rez.Equals(DialogResult.No))
                {
                    this.Close();
                }
                else if (rez.Equals(DialogResult.Cancel))
                {
                    return;
                }
            }
            else
            {
                this.Close();
            }
        }

        /// <summary>
        /// Nothing runs here, because loading starts in the constructor.
        /// </summary>
        private void FrmMachinist_Load(object sender, EventArgs e)
        {
        }
    }
}
