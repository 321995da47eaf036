/*
 * Lets the user pick one object of a single module type from the current client's objects, shown
 * as radio buttons. On load the form starts an asynchronous service request. Its completion
 * handler stores the returned DataSet and calls BindForm, which fills the module type lookup,
 * joins the MODULE, MODULEOBJECT and OBJECT tables into a RadioObject array sorted by Number, and
 * passes it to AddRadioObjects to build the buttons. The search box changes the Visible flags of
 * that same array and rebuilds the buttons. A checked button writes its object id to ObjectId and
 * enables Next, which closes the form with OK.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Linq;
using System.Net;
using System.Windows.Forms;

using DevExpress.XtraEditors;

namespace tavl
{
	/// <summary>
	/// Holds the text, control name, tag and search visibility of one radio button, so the list can
	/// be rebuilt after each search without querying the DataSet again.
	/// </summary>
	public struct RadioObject
	{
		public RadioObject(string text, string name, string tag, bool visible)
		{
			Text = text;
			Name = name;
			Tag = tag;
			Visible = visible;
		}
		public string Text;
		public string Name;
		public string Tag;
		public bool Visible;
	}

	public partial class FrmGprsObj : XtraForm
	{
		#region Fields

		/// <summary>
		/// The object id is appended to this prefix to name each button, as in
		/// RadioButtonObject_57, so BindForm can find a button by its id.
		/// </summary>
		private const string Namestart = "RadioButtonObject_";
		private DataSet _objectDataSet;
		private int _moduleType = -1;
		private int _objectId = -1;
		/// <summary>
		/// Every object of the selected module type, in Number order. Searches only toggle Visible,
		/// so entries are never dropped.
		/// </summary>
		private RadioObject[] _radioObjects;
		/// <summary>
		/// Kept so that FormClosed can remove the pending request from MainForm's list of async
		/// operations.
		/// </summary>
		private UserState _objectsState;

		#endregion

		#region Constructors

		public FrmGprsObj()
		{
			// The handler is attached to the shared service and is detached again when this form
			// closes, so later GetClientObjectsExt completions do not reach a closed form.
			SessionData.Service.GetClientObjectsExtCompleted += Service_GetClientObjectsExtCompleted;
			FormClosed += (s, args) =>
			{
				SessionData.Service.GetClientObjectsExtCompleted -= Service_GetClientObjectsExtCompleted;
				// A load still pending is no longer waited for.
				MainForm.Instance.RemoveAsyncOperation(_objectsState);
			};
			InitializeComponent();
			panel2.AutoScroll = true; // Add scrolling.

			var cubeIcon = Properties.BrandResources.Icon;
			if (cubeIcon != null)
			{
				Icon = cubeIcon; // must be called after InitializeComponents();
			}
		}

		#endregion

		#region Properties

		/// <summary>
		/// Holds the selected module type id, or -1 when none is selected. BindForm writes a
		/// positive value back into the lookup.
		/// </summary>
		public int ModuleType
		{
			get { return _moduleType; }
			set
			{
				_moduleType = value;
				object index = moduleTypeLookUpEdit.EditValue;
				if (index == null || !Equals(index, value))
				{
					moduleTypeLookUpEdit.EditValue = index;
				}
			}
		}

		#endregion

		#region Public Properties
		public int ObjectId
		{
			set { _objectId = value; }
			get { return _objectId; }
		}
		#endregion

		#region Form methods

		/// <summary>
		/// Without a positive client id, no request is made and the form closes at once.
		/// </summary>
		private void FrmGprsObj_Load(object sender, EventArgs e)
		{
			if (Telleza.Common.Track.TrackData.ClientId > 0)
			{
				GetFullObjectDataSet();
			}
			else
			{
				Close();
			}
		}

		private void FrmGprsObj_FormClosing(object sender, FormClosingEventArgs e)
		{

		}

		/// <summary>
		/// Used to fetch all objects from database
		/// </summary>
		private void GetFullObjectDataSet()
		{
			// A WebException is logged and swallowed, which leaves the object list empty. Any
			// other exception is logged and rethrown. The state is registered with MainForm only
			// if starting the async call did not throw.
			try
			{
				var state = new UserState();
				SessionData.Service.GetClientObjectsExtAsync(Telleza.Common.Track.TrackData.ClientId, true, state);
				MainForm.Instance.AddAsyncOperation(state);
				_objectsState = state;
			}
			catch (WebException wex)
			{
				if (MainForm.Log.IsErrorEnabled)
				{
					MainForm.Log.Error("GetObjectDataSet. " + wex);
				}
			}
			catch (Exception ex)
			{
				if (MainForm.Log.IsErrorEnabled)
				{
					MainForm.Log.Error("GetObjectDataSet. " + ex);
				}
				throw;
			}
		}

		private void Service_GetClientObjectsExtCompleted(object sender, WebRef.GetClientObjectsExtCompletedEventArgs e)
		{
			// The operation is removed before the error check, so a failed request does not stay
			// registered.
			MainForm.Instance.RemoveAsyncOperation(e.UserState);
			if (e.Error != null)
			{
				throw e.Error;
			}
			if (e.Cancelled)
			{
				if (MainForm.Log.IsDebugEnabled)
				{
					MainForm.Log.Debug("Webservice request GetClientObjectsExtCompleted cancelled by user.");
				}
				return;
			}
			// A result with no tables leaves the form unbound and the list empty.
			if (e.Result != null && e.Result.Tables.Count > 0)
			{
				_objectDataSet = e.Result;
				BindForm();
			}
		}

		private void BindForm()
		{
			// Module types are bound only once. If there is no MODULETYPE table, or no row passes
			// its filter, EditValue stays null and no objects are listed.
			if (moduleTypeLookUpEdit.EditValue == null)
			{
				BindModuleTypes();
			}
			if (moduleTypeLookUpEdit.EditValue == null)
			{
				return;
			}

			// Only objects linked through MODULEOBJECT to a module of the selected type are kept.
			// An object linked to two such modules appears twice.
			var objects = from m in _objectDataSet.Tables["MODULE"].AsEnumerable()
									join mo in _objectDataSet.Tables["MODULEOBJECT"].AsEnumerable() on m.Field<int>("ModuleId") equals mo.Field<int>("ModuleId")
									join o in _objectDataSet.Tables["OBJECT"].AsEnumerable() on mo.Field<int>("ObjectId") equals o.Field<int>("ObjectId")
									where m.Field<int>("ModuleTypeId") == (int) moduleTypeLookUpEdit.EditValue
									orderby o.Field<string>("Number")
									select new { ObjectId = o.Field<int>("ObjectId"), Number = o.Field<string>("Number") };
			_radioObjects = new RadioObject[0];
			int n = 0;
			foreach (var item in objects)
			{
				// The array grows by one per row, so its length matches the query's row count.
				// With no rows it stays empty and AddRadioObjects shows nothing.
				Array.Resize(ref _radioObjects, n + 1);
				_radioObjects[n].Text = item.Number;
				_radioObjects[n].Name = Namestart + item.ObjectId.ToString(CultureInfo.InvariantCulture);
				_radioObjects[n].Tag = item.ObjectId.ToString(CultureInfo.InvariantCulture);
				_radioObjects[n].Visible = true;
				n++;
			}
			AddRadioObjects(_radioObjects);
			if (ModuleType > 0)
			{
				moduleTypeLookUpEdit.EditValue = ModuleType;
				textBoxSearch.Focus();
			}
			// AddRadioObjects has already reset _objectId to -1 when no button carries this id, so
			// a positive id here names a button that was just added.
			if (ObjectId > 0)
			{
				var radioButton = (RadioButton)panelObjects.Controls.Find(Namestart + ObjectId.ToString(CultureInfo.InvariantCulture), true)[0];
				if (radioButton != null)
				{
					if (!radioButton.Checked)
					{
						radioButton.Checked = true;
					}
				}
			}
		}

		private void AddRadioObjects(IEnumerable<RadioObject> radioObjects)
		{
			// Next stays disabled until a button is checked, either below or by the user, through
			// RadioButton_CheckedChanged.
			buttonNext.Enabled = false;
			panelObjects.Controls.Clear();
			panelObjects.Size = new System.Drawing.Size(panelObjects.Width, 0);
			var foundObject = false;
			int n = 0;
			foreach (var radioObject in radioObjects.Where(x => x.Visible))
			{
				var radioButton = new RadioButton
				{
					Text = radioObject.Text,
					Name = radioObject.Name,
					Tag = radioObject.Tag,
					Location = new System.Drawing.Point(20, n)
				};
				// Buttons sit 22 pixels apart and the panel grows by 22 per button. For example,
				// three buttons at y 0, 22 and 44 give a panel height of 66, which panel2 scrolls.
				if (n >= panelObjects.Height - 22)
				{
					panelObjects.Size = new System.Drawing.Size(panelObjects.Width, panelObjects.Height + 22);
				}
				// The handler is attached before Checked is set below, so preselecting the current
				// object also records its id and enables Next.
				radioButton.CheckedChanged += RadioButton_CheckedChanged;
				panelObjects.Controls.Add(radioButton);
				n += 22;
				if (radioObject.Tag == _objectId.ToString(CultureInfo.InvariantCulture))
				{
					radioButton.Checked = true;
					foundObject = true;
				}
			}
			// If the selected object is filtered out or absent, the selection is cleared so that a
			// hidden object cannot be returned.
			if (!foundObject)
			{
				_objectId = -1;
			}
		}

		private void RadioButton_CheckedChanged(object sender, EventArgs e)
		{
			if (!((RadioButton)sender).Checked)
			{
				return;
			}
			// Tags hold the object id as an invariant-culture string, so this parse recovers the
			// id written in BindForm.
			_objectId = int.Parse(((RadioButton)sender).Tag.ToString());
			buttonNext.Enabled = true;
		}
		#endregion

		#region Private methods

		private void BindModuleTypes()
		{
			if (_objectDataSet == null || !_objectDataSet.Tables.Contains("MODULETYPE"))
			{
				return;
			}
			moduleTypeLookUpEdit.Properties.ValueMember = "ModuleTypeId";
			moduleTypeLookUpEdit.Properties.DisplayMember = "Name";
			moduleTypeLookUpEdit.Properties.ShowHeader = false;
			moduleTypeLookUpEdit.Properties.Columns.Clear();
			moduleTypeLookUpEdit.Properties.Columns.AddRange(new[]
			{
				new DevExpress.XtraEditors.Controls.LookUpColumnInfo("ModuleTypeId", "Module Type", 0, DevExpress.Utils.FormatType.None, null, false, DevExpress.Utils.HorzAlignment.Default),
				new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Name", "Name")
			});

			var dv = new DataView(_objectDataSet.Tables["MODULETYPE"]);
			// The lookup offers only the module type whose id passes this filter. The first
			// remaining row is selected and copied to ModuleType.
			dv.RowFilter = "ModuleTypeId = 8";
			moduleTypeLookUpEdit.Properties.DataSource = dv;

			if (dv.ToTable().Rows.Count > 0)
			{
				moduleTypeLookUpEdit.ItemIndex = 0; // set GPRS command request type
				if (moduleTypeLookUpEdit.EditValue != null)
				{
					ModuleType = (int)moduleTypeLookUpEdit.EditValue;
				}
			}
		}

		private void buttonNext_Click(object sender, EventArgs e)
		{
			DialogResult = DialogResult.OK;
			Close();
		}

		private void textBoxSearch_TextChanged(object sender, EventArgs e)
		{
			if (_radioObjects == null)
			{
				return;
			}
			var search = textBoxSearch.Text;
			if (string.IsNullOrEmpty(search))
			{
				for (int n = 0; n < _radioObjects.Length; n++)
				{
					_radioObjects[n].Visible = true;
				}
				AddRadioObjects(_radioObjects);
				textBoxSearch.Focus();
				return;
			}
			search = search.ToLower();
			for (int n = 0; n < _radioObjects.Length; n++)
			{
				// Indexing the array changes the stored structs, whereas a foreach would change
				// only copies. The match is a lowercase substring test, so the search "tr" keeps
				// "Truck 12".
				_radioObjects[n].Visible = _radioObjects[n].Text.ToLower().Contains(search);
			}
			AddRadioObjects(_radioObjects);
			textBoxSearch.Focus();
		}

		private void buttonCancel_Click(object sender, EventArgs e)
		{
			DialogResult = DialogResult.Cancel;
			// Reset so that a caller reading ObjectId and ModuleType after a cancel sees -1.
			ObjectId = -1;
			ModuleType = -1;
		}


		private void moduleTypeLookUpEdit_EditValueChanged(object sender, EventArgs e)
		{
			object index = moduleTypeLookUpEdit.EditValue;
			if (index != null)
			{
				// Keeps ModuleType in step with the user's choice in the lookup.
				ModuleType = (int)index;
			}
		}
		#endregion
	}
}
