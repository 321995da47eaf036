/*
 * Read-only dialog that shows one object's record, its module, the module type and up to two SIM
 * cards from a dataset shared with a singleton data provider. On load, and whenever the objects
 * list selection changes, it starts an asynchronous info request. The completion handler binds the
 * editors once, on the first result that carries a row, and then moves each binding source to the
 * rows related to the returned object. The constructor subscribes to two long-lived singletons,
 * and the close handler unsubscribes from both. The previous and next buttons only ask the objects
 * form to change its selection; the dialog itself refreshes only through its selection-changed
 * subscription.
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace tavl
{
    public partial class FrmObjectInfo : DevExpress.XtraEditors.XtraForm
    {
        public FrmObjectInfo()
        {
            this.InitializeComponent();
            this.Load += FrmObjectInfo_Load;
            // Both events belong to objects that outlive this form, so the subscriptions hold a
            // reference to it until they are removed in FrmObjectInfo_FormClosed.
            tavl.MainForm.Instance.ObjectsForm.SelectedObjectChanged += ObjectsForm_SelectedObjectChanged;
            tavl.ObjectData.Instance.GetObjectInfoCompleted += ObjectData_GetObjectInfoCompleted;
        }

        /// <summary>
        /// Needs objectDataSet to be assigned first. It creates one binding source per table and
        /// binds every editor with DataSourceUpdateMode.Never, so nothing typed into the controls
        /// is written back to the dataset.
        /// </summary>
        private void AddDataBindings()
        {
            this.objectBindingSource = new BindingSource(objectDataSet, "Object");
            simCardBindingSource = new BindingSource(objectDataSet, "SimCard");
            simCard2BindingSource = new BindingSource(objectDataSet, "SimCard2");
            moduleBindingSource = new BindingSource(objectDataSet, "Module");
            moduleTypeBindingSource = new BindingSource(objectDataSet, "ModuleType");

            objectNumberTextBox.DataBindings.Add("Text", objectBindingSource, "Number", false, DataSourceUpdateMode.Never);
            objectCommentTextBox.DataBindings.Add("Text", objectBindingSource, "Comment", false, DataSourceUpdateMode.Never);
            gsmNumberTextBox.DataBindings.Add("Text", simCardBindingSource, "GsmNumber", false, DataSourceUpdateMode.Never);
            ipAddressTextBox.DataBindings.Add("Text", simCardBindingSource, "IpAddress", false, DataSourceUpdateMode.Never);
            gsmNumber2TextEdit.DataBindings.Add("Text", simCard2BindingSource, "GsmNumber", false, DataSourceUpdateMode.Never);
            ipAddress2TextEdit.DataBindings.Add("Text", simCard2BindingSource, "IpAddress", false, DataSourceUpdateMode.Never);
            imletVersionTextBox.DataBindings.Add("Text", moduleBindingSource, "ImletVersion", false, DataSourceUpdateMode.Never);
            serialNumberTextBox.DataBindings.Add("Text", moduleBindingSource, "SerialNumber", false, DataSourceUpdateMode.Never);
            imeiTextBox.DataBindings.Add("Text", moduleBindingSource, "Imei", false, DataSourceUpdateMode.Never);
            hardwareVersionTextEdit.DataBindings.Add("Text", moduleBindingSource, "ModuleHwVersion", false, DataSourceUpdateMode.Never);
            moduleTypeTextEdit.DataBindings.Add("Text", moduleTypeBindingSource, "Name", false, DataSourceUpdateMode.Never);
        }

        /// <summary>
        /// Walks the relations in order: the object by ObjectId, then the first module child, then
        /// the first SIM card child of that module for each SIM table, then the parent module type.
        /// Where a relation yields no row, the matching table gets a placeholder row with id -1.
        /// That placeholder is selected, so the editors go blank instead of keeping the previous
        /// object's values.
        /// </summary>
        private void SetBindingSourcePosition(int objectId)
        {
            objectBindingSource.Position = objectBindingSource.Find("ObjectId", objectId);

            // With no current object row, none of the dependent sources are moved, so they keep
            // whatever they showed before.
            if (objectBindingSource.Current == null)
                return;

            var objectRow = (DataRowView)objectBindingSource.Current;
            var moduleRows = objectRow.Row.GetChildRows("Object_ModuleObject");

            if (moduleRows.Length > 0)
                moduleBindingSource.Position = moduleBindingSource.Find("ModuleId", moduleRows[0]["ModuleId"]);
            else
            {
                // The placeholder is added only when none exists yet. For example, the first
                // object without a module adds Module row -1, and later modules-less objects find
                // and reuse it.
                if (moduleBindingSource.Find("ModuleId", -1) == -1)
                {
                    DataRow newModuleRow = objectDataSet.Tables["Module"].NewRow();
                    newModuleRow["ModuleId"] = -1;
                    objectDataSet.Tables["Module"].Rows.Add(newModuleRow);
                }
                moduleBindingSource.Position = moduleBindingSource.Find("ModuleId", -1);
            }

            // The second SIM group is hidden before returning, because there is no module row to
            // decide its visibility.
            if (moduleBindingSource.Current == null)
            {
                simCard2GroupControl.Visible = false; 
                return;
            }

            var moduleRow = (DataRowView)moduleBindingSource.Current;
            // A placeholder module has a null ModuleTypeId, so this call hides the second SIM
            // group for objects without a module.
            CheckSimCard2Visibility(moduleRow);

            var simCardRows = moduleRow.Row.GetChildRows("Module_SimCardModule");
            if (simCardRows.Length > 0)
                simCardBindingSource.Position = simCardBindingSource.Find("SimCardId", simCardRows[0]["SimCardId"]);
            else
            {
                if (simCardBindingSource.Find("SimCardId", -1) == -1)
                {
                    DataRow newSimCardRow = objectDataSet.Tables["SimCard"].NewRow();
                    newSimCardRow["SimCardId"] = -1;
                    objectDataSet.Tables["SimCard"].Rows.Add(newSimCardRow);
                }
                simCardBindingSource.Position = simCardBindingSource.Find("SimCardId", -1);
            }
            
            var simCard2Rows = moduleRow.Row.GetChildRows("Module_SimCard2Module");
            if (simCard2Rows.Length > 0)
                simCard2BindingSource.Position = simCard2BindingSource.Find("SimCardId", simCard2Rows[0]["SimCardId"]);
            else
            {
                if (simCard2BindingSource.Find("SimCardId", -1) == -1)
                {
                    DataRow newSimCard2Row = objectDataSet.Tables["SimCard2"].NewRow();
                    newSimCard2Row["SimCardId"] = -1;
                    objectDataSet.Tables["SimCard2"].Rows.Add(newSimCard2Row);
                }
                simCard2BindingSource.Position = simCard2BindingSource.Find("SimCardId", -1);
            }
            
            
            var moduleTypeRows = moduleRow.Row.GetParentRows("ModuleType_Module");
            
            if (moduleTypeRows.Length > 0)
                moduleTypeBindingSource.Position = moduleTypeBindingSource.Find("ModuleTypeId", moduleTypeRows[0]["ModuleTypeId"]);
            else
            {
                if (moduleTypeBindingSource.Find("ModuleTypeId", -1) == -1)
                {
                    DataRow newModuleTypeRow = objectDataSet.Tables["ModuleType"].NewRow();
                    newModuleTypeRow["ModuleTypeId"] = -1;
                    objectDataSet.Tables["ModuleType"].Rows.Add(newModuleTypeRow);
                }
                moduleTypeBindingSource.Position = moduleTypeBindingSource.Find("ModuleTypeId", -1);
            }
        }

        /// <summary>
        /// Pro4 always shows the second SIM group. GhostMk3 and Fp3 show it only with modification
        /// id 1; for example, an Fp3 with modification 2 hides it. All other types hide it, and so
        /// does a missing type or modification.
        /// </summary>
        private void CheckSimCard2Visibility(DataRowView moduleRow)
        {
            if (moduleRow == null || moduleRow["ModuleTypeId"].Equals(DBNull.Value) || moduleRow["ModuleTypeModificationId"].Equals(DBNull.Value))
            {
                simCard2GroupControl.Visible = false;
                return;
            }

            // These unboxing casts succeed only if the column values are boxed ints, which is the
            // enum's underlying type.
            var type = (Telleza.Common.ModuleType)moduleRow["ModuleTypeId"];
            var modificationId = (int)moduleRow["ModuleTypeModificationId"];

            switch (type)
            {
                case Telleza.Common.ModuleType.GhostMk3:
                    simCard2GroupControl.Visible = (1 == modificationId);
                    break;
                case Telleza.Common.ModuleType.Fp3:
                    simCard2GroupControl.Visible = (1 == modificationId);
                    break;
                case Telleza.Common.ModuleType.Pro4:
                    simCard2GroupControl.Visible = true;
                    break;
                default:
                    simCard2GroupControl.Visible = false;
                    break;
            }
        }

        /// <summary>
        /// An id of zero or less means nothing is selected, and no request is made. The UserState
        /// is registered with the main form before the call, so the request counts as pending until
        /// the completion handler removes it.
        /// </summary>
        private void GetDataAsync(int objectId, bool hard = false)
        {
            if (objectId <= 0)
                return;

            Cursor = Cursors.AppStarting;
            var userState = new UserState();
            MainForm.Instance.AddAsyncOperation(userState);
            tavl.ObjectData.Instance.GetObjectInfoAsync(objectId, userState, hard);
        }

        private void ObjectData_GetObjectInfoCompleted(object sender, GetObjectInfoCompletedEventArgs e)
        {
            // The cursor is reset and the operation removed before the error check, so a failed
            // request still clears both before its exception is rethrown here.
            Cursor = Cursors.Default;
            MainForm.Instance.RemoveAsyncOperation(e.UserState);

            if (e.Error != null)
                throw e.Error;

            if (e.Cancelled)
            {
                if (MainForm.Log.IsDebugEnabled)
                    MainForm.Log.Debug("Webservice GetObjectInfoAsync request cancelled by user.");
            }
            else if (e.ObjectRow != null)
            {
                // The shared dataset is taken from the provider only once, together with the
                // bindings. Later results reuse the same sources and only change their positions.
                if (this.objectDataSet == null)
                {
                    this.objectDataSet = tavl.ObjectData.Instance.ObjectDataSet;
                    AddDataBindings();
                }
                // The position comes from the ObjectId of the returned row, not from the id that
                // was requested.
                SetBindingSourcePosition((int)e.ObjectRow["ObjectId"]);
            }
        }

        private void FrmObjectInfo_Load(object sender, EventArgs e)
        {
            // The designer host skips the request; at runtime the first fetch passes hard as true,
            // while later selection changes use the default false.
            if (!DesignMode)
                GetDataAsync(tavl.MainForm.Instance.ObjectsForm.SelectedObjectId, hard: true);
        }

        private void ObjectsForm_SelectedObjectChanged(object sender, EventArgs e)
        {
            GetDataAsync(tavl.MainForm.Instance.ObjectsForm.SelectedObjectId);
        }

        private void FrmObjectInfo_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Removing both handlers here stops a closed form from reacting to later selection
            // changes or completed requests.
            tavl.MainForm.Instance.ObjectsForm.SelectedObjectChanged -= ObjectsForm_SelectedObjectChanged;
            tavl.ObjectData.Instance.GetObjectInfoCompleted -= ObjectData_GetObjectInfoCompleted;
        }

        /// <summary>
        /// This only changes the selection in the objects form; the dialog's data is refreshed
        /// through the selection-changed subscription.
        /// </summary>
        private async void previousButton_Click(object sender, EventArgs e)
        {
            await MainForm.Instance.ObjectsForm.SelectPreviousObject();
        }

        private async void nextButton_Click(object sender, EventArgs e)
        {
            await MainForm.Instance.ObjectsForm.SelectNextObject();
        }

        private void closeButton_Click(object sender, EventArgs e)
        {
            // The button also has DialogResult OK set, and this explicit Close ends the dialog
            // even when it is shown modeless.
            Close();
        }
    }
}
