/*
 * Lets the user edit a copy of one object row, its number and comment, and, when allowed, pick one
 * key per key description in a grid. The constructor copies the row into a private one-row table
 * and binds the text boxes to it. It also builds a selection table from the session's key
 * descriptions and the object's current keys. Saving first sends the edited row through
 * ObjectUpdate, then raises DataSavedEvent. It then turns the grid's differences from the current
 * keys into a change table for ObjectKeySave.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using Telleza.Common;
using Jalterex.Windows.Forms;

namespace tavl
{
    /// <summary>
    /// Edit dialog; the public constructor that takes the source row is the only way to create it.
    /// </summary>
    public class ObjectEdit : XtraForm
    {
        #region Event declaration

        /// <summary>
        /// Raised after ObjectUpdate succeeds and before the key changes are sent, so listeners run
        /// even if the key save later throws.
        /// </summary>
        public event EventHandler DataSavedEvent;

        #endregion

        /// <summary>
        /// Schema copy of the source row's table holding exactly one row, the copy being edited.
        /// </summary>
        internal DataTable ObjectTable;

        private System.ComponentModel.IContainer components;
        private DevExpress.XtraTab.XtraTabControl tabControl;
        private DevExpress.XtraTab.XtraTabPage objectTabPage;
        private DevExpress.XtraTab.XtraTabPage keysTabPage;
        private SimpleButton cancelButton;
        private SimpleButton saveButton;
        private TextBox numberTextBox;
        private Label label1;
        private Label label2;
        private TextBox commentTextBox;
        private DataGridView keysDataGridView;
        private ErrorProviderFix errorProvider;
        private DataGridViewTextBoxColumn KeyDescriptionColumn;
        private DataGridViewComboBoxColumn KeyColumn;

        private ObjectEdit()
        {
            InitializeComponent();
            KeyColumn.CellTemplate = new ValueComboBoxCell();

            cancelButton.DialogResult = DialogResult.Cancel;
            saveButton.DialogResult = DialogResult.OK;
        }

        public ObjectEdit(DataRow objectRow)
            : this()
        {
            // Clone copies only the schema, so the values are copied column by column below.
            ObjectTable = objectRow.Table.Clone();

            // Copy values for editing. No CopyFrom in row class. Have to use Table class.
            var dataRow = ObjectTable.NewRow();
            foreach (DataColumn dc in ObjectTable.Columns) dataRow[dc.ColumnName] = objectRow[dc.ColumnName];
            ObjectTable.Rows.Add(dataRow);

            // Marks the copy Unchanged, so edits through the bindings make it Modified with the
            // original values kept as its original version.
            ObjectTable.AcceptChanges();

            numberTextBox.DataBindings.Add("Text", ObjectTable, "Number");
            commentTextBox.DataBindings.Add("Text", ObjectTable, "Comment");
            // Mono's binding sets Cancel of the box's Validating to its own result, so the check of
            // the number runs after it.
            numberTextBox.Validating -= numberTextBox_Validating;
            // Removing first keeps the handler attached once, since InitializeComponent already
            // attached it, and re-adding places it after the binding's own handler.
            numberTextBox.Validating += numberTextBox_Validating;

            // Populate the Keys grid
            if (SessionData.ClientContext.Generic != null &&
                SessionData.ClientContext.Generic.Tables.Contains("KeyDescription") &&
                SessionData.ClientContext.Generic.Tables.Contains("Key") &&
                (SessionData.ClientContext.Generic.Tables["KeyDescription"].Rows.Count > 0) &&
                (SessionData.ClientContext.Generic.Tables["Key"].Rows.Count > 0) && (UserRights.GetInstance().CanModifyFilterKeys()))
            {
                // Setup keys related controls ...
                keysDataGridView.AutoGenerateColumns = false;

                // set up event handling to deal with problems in 'keysDataGridView'
                keysDataGridView.DataError += keysDataGridView_DataError;
                keysDataGridView.CellFormatting += keysDataGridView_CellFormatting;

                // Build the DataTable that will drive 'keysDataGridView'
                _selectionTable = new DataTable { Locale = System.Globalization.CultureInfo.InvariantCulture };
                // One row per key description: its id, its display name and the chosen KeyId,
                // where 0 means no key.
                _selectionTable.Columns.Add("KeyDescriptionId", typeof(int));
                _selectionTable.Columns.Add("KeyDescriptionName", typeof(string));
                _selectionTable.Columns.Add("KeyId", typeof(int));

                // Populate it with the values in the 'KeyDescription' table in 'SessionData.ClientContext.Generic'
                foreach (DataRow keyDescriptionRow in SessionData.ClientContext.Generic.Tables["KeyDescription"].Rows)
                {
                    var newRow = _selectionTable.NewRow();
                    newRow["KeyDescriptionId"] = keyDescriptionRow["KeyDescriptionId"];
                    newRow["KeyDescriptionName"] = keyDescriptionRow["Name"];
                    newRow["KeyId"] = 0;

                    // Looks up the object's keys among the last loaded ObjectKey rows and keeps
                    // one whose Key row belongs to this description; with several matches the last
                    // one wins, while GetOldKeyIdFromKeyDescription stops at the first.
                    var objectKeyInformation = MainForm.Instance.ObjectsForm.LastObjectMessages.Tables["ObjectKey"].Select(string.Format(System.Globalization.CultureInfo.InvariantCulture, "ObjectId = {0}", objectRow["ObjectId"]));
                    if (objectKeyInformation.Length > 0)
                    {
                        foreach (var objectKeyRow in objectKeyInformation)
                        {
                            var keyInformation = SessionData.ClientContext.Generic.Tables["Key"].Select(string.Format(System.Globalization.CultureInfo.InvariantCulture, "KeyDescriptionId = {0} AND KeyId = {1}", keyDescriptionRow["KeyDescriptionId"], objectKeyRow["KeyId"]));
                            if (keyInformation.Length > 0)
                            {
                                // We found an object key information for this key description
                                newRow["KeyId"] = objectKeyRow["KeyId"];
                            }
                        }
                    }

                    _selectionTable.Rows.Add(newRow);
                }
                // Accepting changes leaves the rows Unchanged; save compares them against the
                // current keys rather than using row states.
                _selectionTable.AcceptChanges();

                _selectionTableBindingSource = new BindingSource(_selectionTable, "");
                keysDataGridView.DataSource = _selectionTableBindingSource;

                KeyDescriptionColumn.DataPropertyName = "KeyDescriptionName";

                //'_keyDataView' will be used in the 'keysDataGridView_CellFormatting' event handler.
                _keyDataView = new DataView(SessionData.ClientContext.Generic.Tables["Key"]);
                
                // The combo column shows Name and stores KeyId, matching the two properties of
                // KeyItem added to each cell.
                KeyColumn.DataPropertyName = "KeyId";
                KeyColumn.DisplayMember = "Name";
                KeyColumn.ValueMember = "KeyId";
            }
            else
                // If we shouldn't show the 'Keys' grid, just remove the tab-page from the 'TabControl'.
                tabControl.TabPages.Remove(keysTabPage);

            var user = SessionData.ClientContext.User;
            // Users who are neither admin nor power user can edit only the comment and keys, not
            // the number.
            if (!user.IsAdminOrPowerUser())
            {
                numberTextBox.ReadOnly = true;
            }
        }

        /// <summary>
        /// These three are set only in the keys branch of the constructor and are null when the
        /// keys tab was removed.
        /// </summary>
        private readonly DataView _keyDataView;
        private readonly BindingSource _selectionTableBindingSource;
        private readonly DataTable _selectionTable;

        /// <summary>
        /// Called for formatting grid cells.
        /// </summary>
        private void keysDataGridView_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            if (_selectionTableBindingSource != null)
            {
                // Each row's dropdown is filled once, on its first formatting, with " " (id 0)
                // followed by the keys of that row's description; for KeyDescriptionId 3 the
                // filter is "KeyDescriptionId = 3".
                var cmbCell = (DataGridViewComboBoxCell)keysDataGridView["KeyColumn", e.RowIndex];
                if (cmbCell.Items.Count == 0)
                {
                    cmbCell.Items.Add(new KeyItem(" ", 0));    // Display an empty value as the first value in the dropdown list
                    _keyDataView.RowFilter = string.Format(System.Globalization.CultureInfo.InvariantCulture, "KeyDescriptionId = {0}", ((DataRowView)_selectionTableBindingSource[e.RowIndex])["KeyDescriptionId"]);
                    foreach (DataRowView rowView in _keyDataView)
                    {
                        cmbCell.Items.Add(new KeyItem(rowView["Name"].ToString(), (int)rowView["KeyId"]));
                    }
                }
            }
        }
        /// <summary>
        /// The empty handler receives the grid's data errors, so no default error dialog appears.
        /// </summary>
        private void keysDataGridView_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {
        }

        private void saveButton_Click(object sender, EventArgs e)
        {
            try
            {
                saveButton.Enabled = false;

                // Pushes any pending text box edit into the row before the table is sent.
                BindingContext[ObjectTable].EndCurrentEdit();
                var ds = new DataSet { Locale = System.Globalization.CultureInfo.InvariantCulture };
                ds.Tables.Add(ObjectTable);

                SessionData.Service.ObjectUpdate(ds);
                if (DataSavedEvent != null) DataSavedEvent(this, e);

                if (_selectionTableBindingSource != null)
                {
                    // Schema copy of ObjectKey whose row states carry the changes: a new key
                    // becomes an Added row, a cleared key becomes a Deleted row holding the old
                    // id, and a replaced key becomes a Modified row.
                    var dt = MainForm.Instance.ObjectsForm.LastObjectMessages.Tables["ObjectKey"].Clone();
                    dt.Locale = System.Globalization.CultureInfo.InvariantCulture;
                    foreach (DataRow row in _selectionTable.Rows)
                    {
                        var oldKeyId = this.GetOldKeyIdFromKeyDescription((int)row["KeyDescriptionId"]);

                        // Descriptions left empty or left on their current key produce no row.
                        if (oldKeyId == 0 && (int)row["KeyId"] == 0) continue;
                        if (oldKeyId != 0 && oldKeyId == (int)row["KeyId"]) continue;

                        var newRow = dt.NewRow();
                        newRow["ObjectId"] = ObjectTable.Rows[0]["ObjectId"];

                        if (oldKeyId != 0 && (int)row["KeyId"] != 0)
                        {
                            // Changed from an existing value to another existing value.
                            newRow["KeyId"] = oldKeyId; //  Old value. This is the key we want to delete below.
                            dt.Rows.Add(newRow);
                            // Example: old key 5, new key 7; the row is added with 5, accepted to
                            // Unchanged, then set to 7, so it is Modified with original 5 and
                            // current 7.
                            newRow.AcceptChanges();
                            newRow["KeyId"] = row["KeyId"];  // This is the new value. We want to add this one.
                        }
                        else if (oldKeyId == 0 && (int)row["KeyId"] != 0)
                        {
                            // Changed from a non existing value -> existing value. Only to be added
                            newRow["KeyId"] = row["KeyId"];
                            dt.Rows.Add(newRow);
                        }
                        else if (oldKeyId != 0 && (int)row["KeyId"] == 0)
                        {
                            // Changed from an existing vallie -> empty. Only to be deleted
                            newRow["KeyId"] = oldKeyId; //  Old value. This is the key we want to delete below.
                            dt.Rows.Add(newRow);
                            // Delete on an Added row would drop it from the table, so the row is
                            // accepted first and Delete then marks it Deleted with KeyId still set
                            // to the old id.
                            newRow.AcceptChanges();
                            newRow.Delete();
                        }
                    }

                    ds = new DataSet { Locale = System.Globalization.CultureInfo.InvariantCulture };
                    ds.Tables.Add(dt);
                    SessionData.Service.ObjectKeySave(ds);
                }
            }
            finally
            {
                // Runs even when a service call throws; the exception still propagates after the
                // button is re-enabled.
                saveButton.Enabled = true;
            }
        }

        /// <summary>
        /// Returns the first KeyId among the object's last loaded ObjectKey rows whose Key row has
        /// the given description, or 0 when none matches.
        /// </summary>
        private int GetOldKeyIdFromKeyDescription(int keyDescriptionId)
        {
            int result = 0;
            var objectKeyInformation = MainForm.Instance.ObjectsForm.LastObjectMessages.Tables["ObjectKey"].Select(string.Format(System.Globalization.CultureInfo.InvariantCulture, "ObjectId = {0}", ObjectTable.Rows[0]["ObjectId"]));
            if (objectKeyInformation.Length > 0)
            {
                foreach (var objectKeyRow in objectKeyInformation)
                {
                    var keyInformation = SessionData.ClientContext.Generic.Tables["Key"].Select(string.Format(System.Globalization.CultureInfo.InvariantCulture, "KeyDescriptionId = {0} AND KeyId = {1}", keyDescriptionId, objectKeyRow["KeyId"]));
                    if (keyInformation.Length > 0)
                    {
                        // We found an object key information for this key description
                        result = (int) objectKeyRow["KeyId"];
                        break;
                    }
                }
            }

            return result;
        }

        /// <summary>
        /// An empty number shows the error and cancels validation, keeping focus in the box; the
        /// cancel button has CausesValidation off, so it still works.
        /// </summary>
        private void numberTextBox_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            if (numberTextBox.Text.Length == 0)
            {
                errorProvider.SetError(numberTextBox, Properties.Resources.NumberCantBeEmpty);
                e.Cancel = true;
                return;
            }
            errorProvider.SetError(numberTextBox, "");
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates and lays out the controls and applies resources; the handlers for the number's
        /// validation and for the save click are attached here.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            var resources = new System.ComponentModel.ComponentResourceManager(typeof(ObjectEdit));
            var cellStyle = new DataGridViewCellStyle();
            tabControl = new DevExpress.XtraTab.XtraTabControl();
            objectTabPage = new DevExpress.XtraTab.XtraTabPage();
            commentTextBox = new TextBox();
            label2 = new Label();
            numberTextBox = new TextBox();
            label1 = new Label();
            keysTabPage = new DevExpress.XtraTab.XtraTabPage();
            keysDataGridView = new DataGridView();
            KeyDescriptionColumn = new DataGridViewTextBoxColumn();
            KeyColumn = new DataGridViewComboBoxColumn();
            cancelButton = new SimpleButton();
            saveButton = new SimpleButton();
            errorProvider = new ErrorProviderFix(components);
            ((System.ComponentModel.ISupportInitialize)tabControl).BeginInit();
            tabControl.SuspendLayout();
            objectTabPage.SuspendLayout();
            keysTabPage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)keysDataGridView).BeginInit();
            ((System.ComponentModel.ISupportInitialize)errorProvider).BeginInit();
            SuspendLayout();
            // 
            // tabControl
            // 
            resources.ApplyResources(tabControl, "tabControl");
            tabControl.Name = "tabControl";
            tabControl.SelectedTabPage = objectTabPage;
            tabControl.TabPages.AddRange(new[] { objectTabPage, keysTabPage });
            // 
            // objectTabPage
            // 
            objectTabPage.Controls.Add(commentTextBox);
            objectTabPage.Controls.Add(label2);
            objectTabPage.Controls.Add(numberTextBox);
            objectTabPage.Controls.Add(label1);
            objectTabPage.Name = "objectTabPage";
            resources.ApplyResources(objectTabPage, "objectTabPage");
            // 
            // commentTextBox
            // 
            resources.ApplyResources(commentTextBox, "commentTextBox");
            commentTextBox.Name = "commentTextBox";
            // 
            // label2
            // 
            resources.ApplyResources(label2, "label2");
            label2.Name = "label2";
            // 
            // numberTextBox
            // 
            resources.ApplyResources(numberTextBox, "numberTextBox");
            numberTextBox.Name = "numberTextBox";
            numberTextBox.Validating += numberTextBox_Validating;
            // 
            // label1
            // 
            resources.ApplyResources(label1, "label1");
            label1.Name = "label1";
            // 
            // keysTabPage
            // 
            keysTabPage.Controls.Add(keysDataGridView);
            keysTabPage.Name = "keysTabPage";
            resources.ApplyResources(keysTabPage, "keysTabPage");
            // 
            // keysDataGridView
            // 
            keysDataGridView.AllowUserToAddRows = false;
            keysDataGridView.AllowUserToDeleteRows = false;
            keysDataGridView.AllowUserToResizeRows = false;
            keysDataGridView.BackgroundColor = Color.FromArgb(221, 236, 254);
            keysDataGridView.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            keysDataGridView.Columns.AddRange(new DataGridViewColumn[] { KeyDescriptionColumn, KeyColumn });
            cellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            cellStyle.BackColor = SystemColors.Window;
            cellStyle.Font = new Font("Tahoma", 8.25f);
            cellStyle.ForeColor = Color.Black;
            cellStyle.SelectionBackColor = SystemColors.Highlight;
            cellStyle.SelectionForeColor = SystemColors.HighlightText;
            cellStyle.WrapMode = DataGridViewTriState.False;
            keysDataGridView.DefaultCellStyle = cellStyle;
            resources.ApplyResources(keysDataGridView, "keysDataGridView");
            keysDataGridView.Name = "keysDataGridView";
            keysDataGridView.RowHeadersVisible = false;
            keysDataGridView.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            // 
            // KeyDescriptionColumn
            // 
            KeyDescriptionColumn.Frozen = true;
            resources.ApplyResources(KeyDescriptionColumn, "KeyDescriptionColumn");
            KeyDescriptionColumn.Name = "KeyDescriptionColumn";
            KeyDescriptionColumn.ReadOnly = true;
            // 
            // KeyColumn
            // 
            KeyColumn.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            resources.ApplyResources(KeyColumn, "KeyColumn");
            KeyColumn.Name = "KeyColumn";
            // 
            // cancelButton
            // 
            resources.ApplyResources(cancelButton, "cancelButton");
            cancelButton.CausesValidation = false;
            cancelButton.DialogResult = DialogResult.Cancel;
            cancelButton.Name = "cancelButton";
            // 
            // saveButton
            // 
            resources.ApplyResources(saveButton, "saveButton");
            saveButton.Name = "saveButton";
            saveButton.Click += saveButton_Click;
            // 
            // errorProvider
            // 
            errorProvider.ContainerControl = this;
            // 
            // ObjectEdit
            // 
            AcceptButton = saveButton;
            resources.ApplyResources(this, "$this");
            AutoScaleMode = AutoScaleMode.Font;
            CancelButton = cancelButton;
            ControlBox = false;
            Controls.Add(saveButton);
            Controls.Add(cancelButton);
            Controls.Add(tabControl);
            LookAndFeel.SkinName = "Blue";
            LookAndFeel.UseDefaultLookAndFeel = false;
            Name = "ObjectEdit";
            ShowInTaskbar = false;
            ((System.ComponentModel.ISupportInitialize)tabControl).EndInit();
            tabControl.ResumeLayout(false);
            objectTabPage.ResumeLayout(false);
            objectTabPage.PerformLayout();
            keysTabPage.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)keysDataGridView).EndInit();
            ((System.ComponentModel.ISupportInitialize)errorProvider).EndInit();
            ResumeLayout(false);
        }

        /// <summary>
        /// Item type placed in each combo cell; Name is shown and KeyId is the stored value.
        /// </summary>
        private class KeyItem
        {
            public KeyItem(string name, int keyId)
            {
                Name = name;
                KeyId = keyId;
            }
            public int KeyId { get; set; }
            public string Name { get; set; }
        }
    }
}
