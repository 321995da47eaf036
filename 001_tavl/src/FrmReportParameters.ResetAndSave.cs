/*
 * Loads the report parameter rows from the session service into a shared DataSet, binds them to
 * the form, and lets the user edit, apply, save or reset them. On load, readData fetches the rows
 * and keys them by ParameterId, setData binds the Parameter table, and OnParametersChanged sets
 * the Apply, Reset and per-field reset buttons. Saving first runs BeforeSaveParameters, which
 * turns edited rows that have no ClientId into new rows owned by this client and login, then sends
 * the set to the service if anything is pending. Resetting deletes a client- or login-specific row
 * on the server, drops it locally and merges the server's rows back in.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Windows.Forms;
using tavl.Properties;
using Telleza.Common.Track;
using Jalterex.Mapping.Properties;
using System.Linq;

namespace tavl
{
    /// <summary>
    /// Base form to be used when creating report parameter editor forms.
    /// </summary>
    public partial class FrmReportParameters : Form
    {
        #region Data binding

        /// <summary>
        /// Enable or disable shift time triggers
        /// </summary>
        private void EnableShiftTimers()
        {
            // Nothing changes when the combo has no selection or its value is not an integer.
            int trip;
            if ((this.cmb_RP_GL_TRIPSTOP.SelectedValue!=null) &&
                (int.TryParse(this.cmb_RP_GL_TRIPSTOP.SelectedValue.ToString(), out trip)))
            {
                switch (trip)
                {
                    // Case 0 enables the speed-time and max-stop-speed fields and disables engine
                    // time; case 1 does the reverse; cases 2 and 3 enable all three; any other
                    // integer disables all three.
                    case 0:
                        this.dtp_RP_GL_MINSPEEDTIME.Enabled = true;
                        this.cmb_RP_GL_MAXSTOPSPEED.Enabled = true;
                        this.dtp_RP_GL_MINENGINETIME.Enabled = false;
                        break;
                    case 1:
                        this.dtp_RP_GL_MINENGINETIME.Enabled = true;
                        this.dtp_RP_GL_MINSPEEDTIME.Enabled = false;
                        this.cmb_RP_GL_MAXSTOPSPEED.Enabled = false;
                        break;
                    case 2:
                        this.dtp_RP_GL_MINSPEEDTIME.Enabled = true;
                        this.cmb_RP_GL_MAXSTOPSPEED.Enabled = true;
                        this.dtp_RP_GL_MINENGINETIME.Enabled = true;
                        break;
                    case 3:
                        this.dtp_RP_GL_MINSPEEDTIME.Enabled = true;
                        this.cmb_RP_GL_MAXSTOPSPEED.Enabled = true;
                        this.dtp_RP_GL_MINENGINETIME.Enabled = true;
                        break;
                    default:
                        this.dtp_RP_GL_MINSPEEDTIME.Enabled = false;
                        this.cmb_RP_GL_MAXSTOPSPEED.Enabled = false;
                        this.dtp_RP_GL_MINENGINETIME.Enabled = false;
                        break;
                }
            }
        }

        #endregion

        #region Generic Methods

        /// <summary>
        /// Each field's reset button carries a Tag that GetRowFilter turns into a row filter; only
        /// the first matching row is reset.
        /// </summary>
        private void resetButton_Click(object sender, EventArgs e)
        {
            var btn = sender as Control;
            if (btn != null)
            {
                var rows = parameters.Tables["PARAMETER"].Select(GetRowFilter(PARAMPREFIX, btn.Tag));
                if (rows.Length > 0)
                {
                    try
                    {
                        // The reset buttons are disabled while Reset runs, and the finally block
                        // sets them again even if Reset throws.
                        enableResetButtons(false);
                        Reset(rows[0]);
                    }
                    finally
                    {
                        checkEnabledResetButtons();
                    }                    
                }
            }
        }

        /// <summary>
        /// Resets every parameter on the selected tab that has a row for this client, where that
        /// row has no login or the current user's login.
        /// </summary>
        private void resetBaseButton_Click(object sender, EventArgs e)
        {
            // Layout is suspended and a wait cursor shown while the rows are reset, and both are
            // restored in finally.
            SuspendLayout();
            Cursor = Cursors.WaitCursor;
            try
            {
                var tabParamNames = GetActiveTabParamNames(tabControlReportParams.SelectedTab, new List<string>());
                if (tabParamNames.Count > 0)
                {
                    // With ClientId 7 and user 42 this gives "ClientId=7 AND (LoginId IS NULL OR
                    // LoginId=42)".
                    var strFilter = string.Format("ClientId={0} AND (LoginId IS NULL OR LoginId={1})",
                                                  TrackData.ClientId,
                                                  SessionData.ClientContext.User.Id);
                    foreach (var row in parameters.Tables["PARAMETER"].Select(strFilter))
                    {
                        // A row is reset only if its Name matches a name gathered from the tab's
                        // reset buttons.
                        if (tabParamNames.Contains(((string)row["Name"])))
                        {
                            try
                            {
                                enableResetButtons(false);
                                Reset(row);
                            }
                            finally
                            {
                                checkEnabledResetButtons();
                            }  
                        }
                    }
                }
            }
            finally
            {
                Cursor = Cursors.Default;
                ResumeLayout();
            }
        }

        /// <summary>
        /// Walks the control tree depth first, checking only controls that have no children. Each
        /// reset button adds the name built from PARAMFORMAT, PARAMPREFIX and its Tag, and each
        /// child's list is appended to the caller's list.
        /// </summary>
        private List<string> GetActiveTabParamNames(Control c, List<string> tags)
        {
            if (c.HasChildren)
            {
                foreach (Control control in c.Controls)
                {
                    tags.AddRange(GetActiveTabParamNames(control, new List<string>()));
                }
            }
            else if (c is Button && c.Name.StartsWith("resetButton"))
            {
                tags.Add(string.Format(PARAMFORMAT, PARAMPREFIX, c.Tag));
            }

            return tags;
        }

        /// <summary>
        /// Reset specified parameter.
        /// </summary>
        /// <param name="row">parameter row.</param>
        public void Reset(DataRow row)
        {
            if ((this.parameters != null) && (row != null))
            {
                // Rows with neither ClientId nor LoginId are left unchanged, so only client- or
                // login-specific rows are removed.
                if ((row["ClientId"] != DBNull.Value) || (row["LoginId"] != DBNull.Value))
                {
                    // Clone copies only the schema, so the change set holds just the imported row,
                    // which Delete marks as a deletion for save to send.
                    var changes = this.parameters.Clone();
                    changes.Tables["PARAMETER"].ImportRow(row);
                    changes.Tables["PARAMETER"].Rows[0].Delete();

                    save(changes);

                    // The row is removed rather than deleted, so it does not linger as a pending
                    // change. Merging with preserveChanges true then reloads the server's rows,
                    // such as the base row that now applies, while keeping local unsaved edits.
                    parameters.Tables["PARAMETER"].Rows.Remove(row);
                    parameters.Merge(this.readData(), true);
                    this.OnParametersChanged();
                }
            }
        }
        #endregion

        #region Protected methods

        /// <summary>
        /// Acquire report parameters.
        /// </summary>
        /// <returns>parameters for report.</returns>
        protected DataSet ReadParameters()
        {
            // Every read passes the current client id, 1 and "REPORT.GLOBALPARAMETER" to the
            // service.
            return SessionData.Service.GetParameters(TrackData.ClientId, 1, "REPORT.GLOBALPARAMETER");
        }

        /// <summary>
        /// Apply relations.
        /// </summary>
        /// <param name="parameters">parameters to apply relations.</param>
        protected virtual void ApplyRelations(ref DataSet parameters)
        {
            if (parameters.Tables.Contains("PARAMETER"))
            {
                // With ParameterId as primary key, Merge matches incoming rows to existing ones
                // instead of appending duplicates.
                parameters.Tables["PARAMETER"].PrimaryKey = new DataColumn[] { parameters.Tables["PARAMETER"].Columns["ParameterId"] };
            }
        }

        /// <summary>
        /// An edited row with no ClientId gets this client and login, and is copied into a new row
        /// with the next free id. The original row is removed so that it is not sent as modified.
        /// </summary>
        protected virtual void BeforeSaveParameters(ref DataSet parameters)
        {
            for (int i = 0; i < parameters.Tables["Parameter"].Rows.Count; i++)
            {
                var dr = parameters.Tables["Parameter"].Rows[i];
                if (dr.RowState == DataRowState.Modified && dr["ClientId"] == DBNull.Value)
                {
                    dr["ClientId"] = TrackData.ClientId;
                    dr["LoginId"] = SessionData.ClientContext.User.Id;
                    var repatedparameter = dr.ItemArray;
                    // For example, with ids 1 to 10, editing base row 3 adds a copy with id 11 and
                    // removes row 3.
                    repatedparameter[parameters.Tables["Parameter"].Columns.IndexOf("ParameterId")] = getNextId(parameters.Tables["PARAMETER"], "ParameterId");
                    // With no existing row keyed 11 and acceptChanges false, LoadDataRow adds the
                    // copy in the Added state, so the loop does not handle it again when it
                    // reaches the end of the table.
                    parameters.Tables["Parameter"].LoadDataRow(repatedparameter, false);
                    parameters.Tables["PARAMETER"].Rows.Remove(dr);
                    // Removing the current row shifts the later rows down one place, so the index
                    // steps back to avoid skipping a row.
                    i--;
                }
            }
        }

        /// <summary>
        /// Refreshes the Reset, Apply and per-field reset button states; derived forms may extend
        /// it.
        /// </summary>
        protected virtual void OnParametersChanged()
        {
            checkIfResetEnabled();
            checkIfApplyEnabled();
            checkEnabledResetButtons();
        }

        #endregion

        #region Helper methods

        private DataSet readData()
        {
            DataSet d = ReadParameters();
            ApplyRelations(ref d);
            return d;
        }

        private void setData(DataSet parameters)
        {
            parametersBindingSource = new BindingSource(parameters, "Parameter");
            // The handler re-evaluates the Reset and Apply buttons whenever the user edits or
            // moves to another row.
            parametersBindingSource.CurrentItemChanged += new EventHandler(parametersBindingSource_CurrentItemChanged);
        }

        /// <summary>
        /// Save parameters
        /// </summary>
        /// <param name="parameters">parameters to save</param>
        private void save(DataSet parameters)
        {
            // BeforeSaveParameters runs first so that the rows it converts count as changes;
            // GetChanges returns null when nothing is pending, and then the service is not called.
            BeforeSaveParameters(ref parameters);
            DataSet changes = parameters.GetChanges();
            if (changes != null)
            {
                SessionData.Service.SaveParameters(TrackData.ClientId, parameters);
            }
        }

        private void checkIfResetEnabled()
        {
            if ((parametersBindingSource != null) && (parametersBindingSource.Current != null))
            {
                // Reset is enabled only when the current row has a ClientId or LoginId, meaning it
                // overrides a base value.
                if ((((DataRowView)parametersBindingSource.Current)["ClientId"] != DBNull.Value) ||
                    (((DataRowView)parametersBindingSource.Current)["LoginId"] != DBNull.Value))
                {
                    resetBaseButton.Enabled = true;
                }
                else
                {
                    resetBaseButton.Enabled = false;
                }
            }
            else
            {
                resetBaseButton.Enabled = false;
            }
        }

        private void checkIfApplyEnabled()
        {
            // Apply is enabled only while the DataSet holds uncommitted changes.
            if ((parameters != null) && (parameters.HasChanges()))
            {
                applyButton.Enabled = true;
            }
            else
            {
                applyButton.Enabled = false;
            }
        }

        private int getNextId(DataTable dataTable, string idColumnName)
        {
            // Sorting by id in descending order puts the largest id first. For example, a maximum
            // of 10 gives 11, and an empty table or a null top id gives 1.
            DataRow[] rowsColl = dataTable.Select(string.Empty, string.Format(CultureInfo.InvariantCulture, "{0} DESC", idColumnName));
            if ((rowsColl.Length > 0) && (rowsColl[0][idColumnName] != DBNull.Value))
            {
                return (int)rowsColl[0][idColumnName] + 1;
            }
            else
            {
                return 1;
            }
        }
        #endregion

        #region Event handling
        private void ReportParametersBase_Load(object sender, EventArgs e)
        {
            // The guard keeps the form designer from calling the service.
            if (!DesignMode)
            {
                parameters = readData();
                setData(parameters);
                OnParametersChanged();
            }
        }

        private void saveButton_Click(object sender, EventArgs e)
        {
            // The form closes right after saving, with no AcceptChanges or reload.
            save(parameters);
            Close();
        }

        private void cancelButton_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void parametersBindingSource_CurrentItemChanged(object sender, EventArgs e)
        {
            checkIfResetEnabled();
            checkIfApplyEnabled();
        }

        private void applyButton_Click(object sender, EventArgs e)
        {
            // After saving, the Added rows, such as the copies made by BeforeSaveParameters, are
            // dropped. Calling Delete on an Added row removes it from the collection, which is why
            // the index steps back. AcceptChanges then commits the remaining edits, and Merge
            // reloads the server's rows, bringing the saved copies back under their stored ids.
            save(parameters);

            for (int i = 0; i < parameters.Tables["PARAMETER"].Rows.Count; i++)
            {
                var dr = parameters.Tables["PARAMETER"].Rows[i];
                if (dr.RowState == DataRowState.Added)
                {
                    dr.Delete();
                    i--;
                }
            }

            parameters.AcceptChanges();
            parameters.Merge(readData());

            OnParametersChanged();
            // Reset is enabled here whatever the current row holds.
            resetBaseButton.Enabled = true;
        }
        #endregion

        #region Help tooltips

        private void Help_Click(object sender, EventArgs e)
        {
            // The picture box's Tag is used as a key into the project resources. A non-empty
            // string is shown in an information box, and lookup errors are logged instead of
            // shown.
            if (((PictureBox)sender).Tag!=null)
            {
                System.Resources.ResourceManager rm = new System.Resources.ResourceManager("tavl.Properties.Resources", typeof(tavl.Properties.Resources).Assembly);
                try
                {
                    var tooltip = rm.GetString(((PictureBox)sender).Tag.ToString());
                    if (!string.IsNullOrEmpty(tooltip))
                    {
                        MessageBox.Show(tooltip, "INFO", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                }
                catch (Exception ex)
                {
                    MainForm.Log.Error(ex);
                }
            }
        }

        #endregion

        /// <summary>
        /// Set Visibility for Hide controls
        /// </summary>
        private void HideControls()
        {
            // Non-admin users do not see the map-name and three geo-info format fields, nor their
            // labels, help icons and reset buttons.
            if (!SessionData.ClientContext.User.IsAdmin())
            {
                labelMapName.Visible = false;
                pictureBox22.Visible = false;
                txt_RP_GL_MAPNAME.Visible = false;
                resetButton22.Visible = false;
                labelGeoinfoformat.Visible = false;
                pictureBox23.Visible = false;
                txt_RP_GL_GEOINFOFORMAT.Visible = false;
                resetButton23.Visible = false;
                labelGeoinfoformatForPlace.Visible = false;
                pictureBox28.Visible = false;
                txt_RP_GL_GEOINFOFORMATPLACE.Visible = false;
                resetButton29.Visible = false;
                labelGeoinfoformatForAddress.Visible = false;
                pictureBox30.Visible = false;
                txt_RP_GL_GEOINFOFORMATADDRESS.Visible = false;
                resetButton30.Visible = false;
            }
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // The components container is disposed only on an explicit Dispose call, not during
            // finalization.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
