/*
 * Dialog that lists settings pages for one object in a grid and shows the focused page's control
 * in the side panel. The constructor builds the page list from user rights and module type, binds
 * it to the grid, and, when at least one page exists, starts an async read of the object's
 * settings. A successful read raises SettingsReceived with the data sources and parsed settings.
 * OK writes the settings as XML into a copy of the loaded ObjectSettings table and sends it to the
 * service before closing, and Cancel just closes.
 */
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Base;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using Telleza.Common;
using Telleza.Common.ObjectSettings;
using Jalterex.Logging;
using tavl.ObjectSettings.EcoDriving;
using tavl.ObjectSettings.Requests;

namespace tavl.ObjectSettings
{
    /// <summary>
    /// Object setting form
    /// </summary>
    public sealed partial class ObjectSettingForm : XtraForm
    {
        private static readonly ILog Log = LogManager.GetLogger(typeof (ObjectSettingForm));

        public event EventHandler<ObjectSettingEventArgs> SettingsReceived;

        /// <summary>
        /// Caption and control for each page, in grid row order; the focused row handle is used
        /// directly as an index into this list.
        /// </summary>
        private readonly List<KeyValuePair<string, Control>> _objectSettingList = new List<KeyValuePair<string, Control>>();
        private IList<ObjectDataSource> _dataSources;
        private Settings _settings;
        /// <summary>
        /// The DataSet from the last ReadObjectSettings call; OK copies its ObjectSettings table.
        /// </summary>
        private DataSet _dataSet;
        private readonly int _objectId;
        private readonly string _number;
        private readonly ModuleType _moduleType;


        /// <summary>
        /// Creates a new instance of <see cref="ObjectSettingForm"/>.
        /// </summary>
        public ObjectSettingForm()
        {
            InitializeComponent();
            okSimpleButton.ToolTip = tavl.Properties.Resources.SaveDataToolTip;
            okSimpleButton.ToolTipTitle = tavl.Properties.Resources.SaveData;
        }

        /// <summary>
        /// Creates a new instance executing additional actions.
        /// </summary>
        /// <param name="number">Vehicle's number.</param>
        /// <param name="objectId">Object ID.</param>
        /// <param name="moduleType">Vehicle's hardware type.</param>
        public ObjectSettingForm(string number, int objectId, ModuleType moduleType) : this()
        {
            _number = number;
            _objectId = objectId;
            _moduleType = moduleType;
            // GetControls is an iterator, so AddRange enumerates it once here and each page
            // control is created only at this point.
            var settingList = GetControls(_moduleType);
            _objectSettingList.AddRange(settingList);

            gridControlSettingList.DataSource = _objectSettingList;
            Text = string.Format(tavl.Properties.Resources.ObjectSettingsFormTitleFormat, _number);
            // LoadSettingsAsync is async void, so the constructor returns before the server
            // replies.
            GetInitialData();
        }

        private IEnumerable<KeyValuePair<string, Control>> GetControls(ModuleType moduleType)
        {
            var user = UserRights.GetInstance();
            // With neither right, or a non-T100 module without the eco-driving right, the list is
            // empty and no settings are loaded.
            if (user.CanUseEcoDriving())
            {
                var control = new EcoDrivingSettingsControl(this);
                yield return new KeyValuePair<string, Control>(tavl.Properties.Resources.EcoDriving, control);
            }

            if (moduleType == ModuleType.T100 && user.CanModifyObject())
            {
                var control = new RequestsSettingsControl(this);
                yield return new KeyValuePair<string, Control>(tavl.Properties.Resources.Requests, control);
            }
        }

        private void OnObjectSettingsReceived()
        {
            // Copying the delegate first means an unsubscribe between the null check and the call
            // cannot cause a null invocation.
            var handler = SettingsReceived;
            if (handler != null)
            {
                var e = new ObjectSettingEventArgs
                {
                    ObjectId = _objectId,
                    Number = _number,
                    ModuleType = _moduleType,
                    DataSources = _dataSources,
                    Settings = _settings
                };
                handler(this, e);
            }
        }

        private void ObjectSettingForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            _objectSettingList.Clear();
        }

        private void OnGridViewSettingListFocusedRowChanged(object sender, FocusedRowChangedEventArgs e)
        {
            // A negative handle means no row has focus.
            if (e.FocusedRowHandle < 0)
            {
                // do not handle if focus lost.
                return;
            }

            gridViewSettingList.SelectRow(e.FocusedRowHandle);
            var control = _objectSettingList[e.FocusedRowHandle].Value;
            // Find compares Control.Name with the type name among direct children only; on a match
            // the panel keeps its current page.
            if ((control == null) || (panelObjectSetting.Controls.Find(control.GetType().Name, false).Any()))
            {
                // do not change if control is null or already contained in the list.
                return;
            }

            // Clear removes the old page without disposing it; it stays in the list and can be
            // shown again later.
            panelObjectSetting.Controls.Clear();
            control.Dock = DockStyle.Fill;
            panelObjectSetting.Controls.Add(control);
        }

        /// <summary>
        /// Executes data finishing tasks.
        /// </summary>
        private void GetInitialData()
        {
            if (_objectSettingList.Any())
            {
                // load initial object's setting data.
                LoadSettingsAsync();
            }
        }
        
        private async void LoadSettingsAsync()
        {
            try
            {
                // Fields are assigned in order, so if Create or Extract throws, _dataSet is
                // already replaced while the other fields keep earlier values; the error is logged
                // and SettingsReceived is not raised.
                var data = await SessionData.Service.InvokeAsync<DataSet>("ReadObjectSettings", _objectId);
                var objectDataSources = data.Tables["DataSource"];
                var dataSourceTable = GetClientDataSourceTable();
                _dataSet = data;
                _dataSources = ObjectDataSource.Create(objectDataSources, dataSourceTable);
                _settings = Settings.Extract(data.Tables["ObjectSettings"], _dataSources);
                OnObjectSettingsReceived();
            }
            catch (Exception ex)
            {
                // log
                Log.Error(ex);
            }
        }

        /// <summary>
        /// Client-side data source table from the session context, paired with the server's
        /// DataSource table in ObjectDataSource.Create.
        /// </summary>
        private static DataTable GetClientDataSourceTable()
        {
            var c = SessionData.ClientContext;
            return c.Generic.Tables["ClientDataSource"];
        }
        

        private async void OnOkSimpleButtonClick(object sender, EventArgs e)
        {
            try
            {
                // Copy is needed because a DataTable can belong to only one DataSet, and the
                // static Update adds it to a new one; the loaded set stays untouched.
                await Update(_objectId, _dataSet.Tables["ObjectSettings"].Copy());
                // Reached only when Update completes. The static Update logs and rethrows its
                // errors, so the form stays open if the server call failed.
                Close();
            }
            catch (Exception ex)
            {
                Log.Error(ex);
            }
        }

        private void OnCancelSimpleButtonClick(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Passes the current _settings to the static overload.
        /// </summary>
        private Task Update(int objectId, DataTable table)
        {
            return Update(_settings, objectId, table);
        }

        private static async Task Update(Settings settings, int objectId, DataTable table)
        {
            try
            {
                var xmlSettings = settings.ToXml();
                // An existing row gets its Value overwritten; with no rows, a new row holding
                // ObjectId and Value is added.
                if (table.Rows.Count > 0)
                {
                    // just should be one setting row
                    table.Rows[0].SetField("Value", xmlSettings);
                }
                else
                {
                    var row = table.NewRow();
                    row.SetField("ObjectId", objectId);
                    row.SetField("Value", xmlSettings);
                    table.Rows.Add(row);
                }

                // Invariant culture keeps the sent DataSet's formatting independent of the user's
                // locale.
                var data = new DataSet
                {
                    Locale = System.Globalization.CultureInfo.InvariantCulture
                };
                data.Tables.Add(table);
                // The integer result from the service is not used.
                await SessionData.Service.InvokeAsync<int>("UpdateObjectSettings", data);
            }
            catch (Exception ex)
            {
                // log
                Log.Error(ex);
                // Plain throw keeps the original stack trace for the caller.
                throw;
            }
        }
    }
}
