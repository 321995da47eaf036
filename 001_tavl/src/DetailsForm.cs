/*
 * Shows the object currently selected in the objects list (its number and comment) and a text
 * summary of its driver's working state. When the form becomes visible it subscribes to selection
 * changes and to two asynchronous completion events, then requests object info. The object-info
 * completion positions the binding sources on the shared object data set and starts a driver-info
 * request. The driver-info completion formats the driver text. Only one driver request runs at a
 * time. The two id fields and the completion flag hold back a selection that changes mid-request
 * and send it once the running call finishes.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using Telleza.Common;
using Telleza.Common.Track;
using tavl.Properties;
using tavl.WebRef;

namespace tavl
{
  public partial class DetailsForm : XtraForm
  {
    private DataSet _objectDataSet;
    private BindingSource _objectBindingSource;
    private BindingSource _simCardBindingSource;
    private BindingSource _moduleBindingSource;
    /// <summary>
    /// Object id whose driver info was last sent to the service; a result is shown only if this
    /// still equals _lastRequestedObjectId.
    /// </summary>
    private int _lastCompletedObjectId;
    /// <summary>
    /// Latest object id whose object info arrived, i.e. the one the user now wants driver info for.
    /// </summary>
    private int _lastRequestedObjectId;
    /// <summary>
    /// False while a driver-info call is outstanding; blocks a second concurrent request.
    /// </summary>
    private bool _getDriverInfoCompleted;
    private bool _wasVisible;

    public DetailsForm()
    {
      InitializeComponent();

      _wasVisible = false;
      // The two ids start unequal and below any real id, since GetDataAsync ignores ids <= 0.
      _lastCompletedObjectId = -1;
      _lastRequestedObjectId = -2;
      _getDriverInfoCompleted = true;
    }

    /// <summary>
    /// Each completion either re-issues a request for a newer selection or renders the driver text
    /// for the object that was asked for.
    /// </summary>
    private void Service_GetDriverInfoCompleted(object sender, GetDriverInfoCompletedEventArgs e)
    {
      if (e.Error != null)
      {
        // Reset before rethrowing so later selections can still start a driver request.
        _getDriverInfoCompleted = true;
        throw e.Error;
      }
      if (e.Cancelled)
      {
        if (MainForm.Log.IsDebugEnabled)
        {
          MainForm.Log.Debug("Webservice GetObjectInfoAsync request cancelled by user.");
        }
        // do nothing
      }
      else
      {
        _getDriverInfoCompleted = true;
        // Example: a request for object 5 is running and the user selects 8. The object-info
        // completion sets the requested id to 8 but sends nothing, because the flag is false. When
        // 5 returns, 8 != 5, so that result is dropped and 8 is requested instead.
        if (_lastRequestedObjectId != _lastCompletedObjectId) // user changed selected object while async call was executing, then request for the currently selected object
        {
          _lastCompletedObjectId = _lastRequestedObjectId;
          _getDriverInfoCompleted = false;
          SessionData.Service.GetDriverInfoAsync(TrackData.ClientId, _lastRequestedObjectId);
          return;
        }
        var retdata = e.Result;
        // A missing result, a missing Driver table or zero driver rows all show the not-available
        // text.
        if (retdata == null || !retdata.Tables.Contains("Driver") || retdata.Tables["Driver"].Rows.Count == 0)
        {
          driverInfoMemoEdit.Text = Resources.NotAvailable;
          return;
        }
        try
        {
          var sb = new System.Text.StringBuilder();
          sb.AppendFormat("{0} - {1}", Resources.Driver, retdata.Tables["Driver"].Rows[0]["Name"]);
          sb.Append(Environment.NewLine);
          sb.AppendFormat("{0}: {1}", Resources.WorkingState, TypeDescriptor.GetConverter(typeof(TachoDriverWorkingState))
            .ConvertToString((TachoDriverWorkingState) retdata.Tables["WorkingInfo"].Rows[0]["CurrentWorkingState"]));
          sb.Append(Environment.NewLine);
          // The service gives seconds; for example 5400 becomes a TimeSpan that the "c" format
          // prints as 01:30:00.
          var timeToBreak = TimeSpan.FromSeconds((int) retdata.Tables["WorkingInfo"].Rows[0]["TimeToBreak"]);
          sb.AppendFormat("{0}: {1:c}", Resources.DrivingTimeLeftTillBreak, timeToBreak);
          sb.Append(Environment.NewLine);
          var timeToRest = TimeSpan.FromSeconds((int) retdata.Tables["WorkingInfo"].Rows[0]["TimeToDayRest"]);
          sb.AppendFormat("{0}: {1:c}", Resources.DrivingTimeLeftToday, timeToRest);
          driverInfoMemoEdit.Text = sb.ToString();
        }
        catch (Exception)
        {}
      }
    }

    /// <summary>
    /// Passing true subscribes to all three events and fetches data. Passing false unsubscribes,
    /// but only after a true call, so unsubscribing is never attempted for handlers that were never
    /// added.
    /// </summary>
    public void VisibilityChanged(bool visible)
    {
      // This condition is used to avoid multiple subscriptions on VisibleChanged event, because when ObjectsForm is closed, visible variable is always false because that controls are Disposed
      if (visible)
      {
        _wasVisible = true;
        MainForm.Instance.ObjectsForm.SelectedObjectChanged += ObjectsForm_SelectedObjectChanged;
        ObjectData.Instance.GetObjectInfoCompleted += ObjectData_GetObjectInfoCompleted;
        SessionData.Service.GetDriverInfoCompleted += Service_GetDriverInfoCompleted;
        if (!DesignMode)
        {
          // The first fetch on showing passes hard as true; selection changes use the default
          // false.
          GetDataAsync(MainForm.Instance.ObjectsForm.SelectedObjectId, true);
        }
      }
      else if (_wasVisible)
      {
        MainForm.Instance.ObjectsForm.SelectedObjectChanged -= ObjectsForm_SelectedObjectChanged;
        ObjectData.Instance.GetObjectInfoCompleted -= ObjectData_GetObjectInfoCompleted;
        SessionData.Service.GetDriverInfoCompleted -= Service_GetDriverInfoCompleted;
      }
    }

    private void ObjectsForm_SelectedObjectChanged(object sender, EventArgs e)
    {
      GetDataAsync(MainForm.Instance.ObjectsForm.SelectedObjectId);
    }

    /// <summary>
    /// The searching text is set before the id check, so with no selection (id &lt;= 0) it stays.
    /// The async operation registered here is removed again in ObjectData_GetObjectInfoCompleted.
    /// </summary>
    private void GetDataAsync(int objectId, bool hard = false)
    {
      driverInfoMemoEdit.Text = Resources.Searching;
      if (objectId <= 0)
      {
        return;
      }

      Cursor = Cursors.AppStarting;
      var userState = new UserState();
      MainForm.Instance.AddAsyncOperation(userState);
      ObjectData.Instance.GetObjectInfoAsync(objectId, userState, hard);
    }

    /// <summary>
    /// Moves the object, module and SIM card binding sources to the matching records. Module and
    /// SIM card use plain table sources, so their positions are found through the child rows of the
    /// object's relations. When no child row exists, a placeholder row with id -1 is added once and
    /// selected.
    /// </summary>
    private void SetBindingSourcePosition(int objectId)
    {
      // Set current object
      _objectBindingSource.Position = _objectBindingSource.Find("ObjectId", objectId);
      if (_objectBindingSource.Current == null) // Should not happen, but just in case
      {
        return;
      }

      // Set current module
      var currentObjectRowView = (DataRowView) _objectBindingSource.Current;
      DataRow[] rows = currentObjectRowView.Row.GetChildRows("Object_ModuleObject");
      if (rows.Length > 0)
      {
        _moduleBindingSource.Position = _moduleBindingSource.Find("ModuleId", rows[0]["ModuleId"]);
      }
      else // Should not happen, but just in case. Work around BindingSource.AddNew() bug.
      {
        // The check keeps repeated calls from adding a second -1 placeholder row.
        if (_moduleBindingSource.Find("ModuleId", -1) == -1) // Work around BindingSource.AddNew() bug.
        {
          DataRow dr = _objectDataSet.Tables["Module"].NewRow();
          dr["ModuleId"] = -1;
          _objectDataSet.Tables["Module"].Rows.Add(dr);
        }
        _moduleBindingSource.Position = _moduleBindingSource.Find("ModuleId", -1);
      }
      if (_moduleBindingSource.Current == null) // Should not happen, but just in case
      {
        return;
      }

      // Set current SimCard
      var currentModuleRowView = (DataRowView) _moduleBindingSource.Current;
      rows = currentModuleRowView.Row.GetChildRows("Module_SimCardModule");
      if (rows.Length > 0)
      {
        _simCardBindingSource.Position = _simCardBindingSource.Find("SimCardId", rows[0]["SimCardId"]);
      }
      else // Should not happen, but just in case. Work around BindingSource.AddNew() bug.
      {
        if (_simCardBindingSource.Find("SimCardId", -1) == -1) // Work around BindingSource.AddNew() bug.
        {
          DataRow dr = _objectDataSet.Tables["SimCard"].NewRow();
          dr["SimCardId"] = -1;
          _objectDataSet.Tables["SimCard"].Rows.Add(dr);
        }
        _simCardBindingSource.Position = _simCardBindingSource.Find("SimCardId", -1);
      }
    }

    private void AddDataBindings()
    {
      // Created once, when the data set is first obtained; later results reuse these sources and
      // only move their positions.
      _objectBindingSource = new BindingSource(_objectDataSet, "Object");
      _simCardBindingSource = new BindingSource(_objectDataSet, "SimCard"); // Work around AddNew() bug (not using related to master tables)
      _moduleBindingSource = new BindingSource(_objectDataSet, "Module"); // Work around AddNew() bug (not using related to master tables)

      // Object
      objectNumberTextEdit.DataBindings.Add("Text", _objectBindingSource, "Number", false, DataSourceUpdateMode.Never);
      objectCommentTextEdit.DataBindings.Add("Text", _objectBindingSource, "Comment", false, DataSourceUpdateMode.Never);
    }

    private void ObjectData_GetObjectInfoCompleted(object sender, GetObjectInfoCompletedEventArgs e)
    {
      // Cursor and async-operation cleanup run before the error check, so they happen even when
      // the call failed.
      Cursor = Cursors.Default;
      MainForm.Instance.RemoveAsyncOperation(e.UserState);

      if (e.Error != null)
      {
        throw e.Error;
      }
      if (e.Cancelled)
      {
        if (MainForm.Log.IsDebugEnabled)
        {
          MainForm.Log.Debug("Webservice GetObjectInfoAsync request cancelled by user.");
        }
        // do nothing
      }
      else if (e.ObjectRow != null)
      {
        // The data set is taken from ObjectData on the first successful result, because the
        // bindings need it to exist.
        if (_objectDataSet == null)
        {
          _objectDataSet = ObjectData.Instance.ObjectDataSet;
          AddDataBindings();
        }

        var objectId = (int) e.ObjectRow["ObjectId"];
        SetBindingSourcePosition(objectId);

        // The requested id is always recorded. A new driver request starts only when none is
        // outstanding; otherwise Service_GetDriverInfoCompleted picks this id up.
        _lastRequestedObjectId = objectId;
        if (_getDriverInfoCompleted)
        {
          _lastCompletedObjectId = objectId;
          _getDriverInfoCompleted = false;
          _lastCompletedObjectId = objectId;
          SessionData.Service.GetDriverInfoAsync(TrackData.ClientId, (int) e.ObjectRow["ObjectId"]);
        }
      }
    }
  }
}
