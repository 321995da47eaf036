/*
 * A query panel that lets the user pick either objects or drivers from checked combo boxes and set
 * a maximum time gap and a minimum fuel value. SetData fills both combo boxes from the OBJECT and
 * DRIVER tables of the supplied data set and re-checks objects named in INITQUERYDATA.
 * SetRequestParameters turns the checked selection and the two numbers into request parameters,
 * and SetReportDocumentFields writes the chosen objects into the report's ObjectNumber formula.
 * Each check box enables or disables its own combo box through its Tag.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors.Controls;
using Telleza.Common;
using Telleza.Reporting.Reports;
using DevExpress.XtraEditors;
using System.Globalization;

namespace Telleza.Reporting.Reports
{
	public partial class QueryPanelFuelTankCar : QueryPanelWithTimeRange
	{
		#region Variables

		private string _reportId;

		#endregion

		public QueryPanelFuelTankCar()
		{
			InitializeComponent();
			
			requireData = true;
			requireInitialQueryData = true;
			requireInitialQueryData = true;
			// Wires each check box to its combo box before any defaults are set.
			InitRadioButtons();
            // These defaults reach the request as RP_FUELTANKCAR_MAXTIMEGAP and
            // RP_FUELTANKCAR_MINFUEL.
            maxTimeGapNumericUpDown.Value = 60;
            minFuelNumericUpDown.Value = 0;
		}

		public QueryPanelFuelTankCar(string reportId)
			: this()
		{
			_reportId = reportId;
		}

		public QueryPanelFuelTankCar(QueryPanelFlags queryPanelFlags)
			: this()
		{
			//set enable control visible
            bool objects = (queryPanelFlags & QueryPanelFlags.Objects) != 0;
            // Visibility follows the flags; for example, Objects alone hides both driver controls.
            objectsCheckEdit.Visible = objectsComboBox.Visible = objects;
            bool drivers = (queryPanelFlags & QueryPanelFlags.Drivers) != 0;
            driversCheckEdit.Visible = driversComboBoxEdit.Visible = drivers;

			// When both are shown, they share RadioGroupIndex 0 from the designer, so checking one
			// unchecks the other. With only one shown, a standard check box lets the user turn it
			// off.
			if (objects && drivers)
			{
                objectsCheckEdit.Properties.CheckStyle = driversCheckEdit.Properties.CheckStyle = CheckStyles.Radio;
			}
			else
			{
                objectsCheckEdit.Properties.CheckStyle = driversCheckEdit.Properties.CheckStyle = CheckStyles.Standard;
			}

            //Version 3.2.0 do not have this data type
            if (!SessionData.IsValidServiceVersion(3, 2, 0, 19))
            {
                // If the service version check fails, drivers cannot be chosen, so only objects
                // remain selectable.
                driversCheckEdit.Enabled = false;
            }

		}

		#region Methods

		private void InitRadioButtons()
		{
            objectsCheckEdit.CheckedChanged += OnRadioButtonCheckedChanged;
            // The Tag holds the combo box that OnRadioButtonCheckedChanged enables.
            objectsCheckEdit.Tag = objectsComboBox;

            driversCheckEdit.CheckedChanged += OnRadioButtonCheckedChanged;
            driversCheckEdit.Tag = driversComboBoxEdit;
		}

		public override void SetData(DataSet queryDatas)
		{
			QueryData = queryDatas;
            // add object items
            if (QueryData != null)
            {
                if (QueryData.Tables.Contains("OBJECT"))
                {
                    // Sorting the view before ToTable gives the list in Number order. Key and
                    // Value match the KeyValuePair properties, so the box shows the number and
                    // yields the ObjectId.
                    QueryData.Tables["OBJECT"].DefaultView.Sort = "Number";
                    objectsComboBox.Properties.DisplayMember = "Key";
                    objectsComboBox.Properties.ValueMember = "Value";
                    objectsComboBox.Properties.DataSource = GetObjectList(QueryData.Tables["OBJECT"].DefaultView.ToTable());
                }

                if (QueryData.Tables.Contains("DRIVER"))
                {
                    QueryData.Tables["DRIVER"].DefaultView.Sort = "Name";
                    driversComboBoxEdit.Properties.DisplayMember = "Key";
                    driversComboBoxEdit.Properties.ValueMember = "Value";
                    driversComboBoxEdit.Properties.DataSource = GetDriverList(QueryData.Tables["DRIVER"].DefaultView.ToTable());
                }

                // A missing table yields null here. Rows whose first column starts with "ObjectId"
                // (ObjectId0, ObjectId1…) hold earlier selections in column 1. Contains compares
                // boxed values with Equals, so equal ints match.
                var initData = QueryData.Tables["INITQUERYDATA"];
                if (initData != null)
                {
                    var prevObjects = (from DataRow r in initData.Rows where r[0].ToString().StartsWith("ObjectId") select r[1]).ToList();
                    if (prevObjects.Count > 0)
                    {
                        foreach (var item in objectsComboBox.Properties.GetItems().Cast<CheckedListBoxItem>().Where(item => prevObjects.Contains(item.Value)))
                        {
                            item.CheckState = CheckState.Checked;
                        }
                    }
                }
            }
		}

		protected override void SetRequestParameters()
		{
			base.SetRequestParameters();

			List<IParameter> requestParameters = new List<IParameter>();
			
			// Objects take precedence, so driver ids are sent only when the objects box is
			// unchecked. Names are numbered from zero: three checked objects give ObjectId0,
			// ObjectId1 and ObjectId2.
			if (objectsComboBox.EditValue != null && objectsCheckEdit.Checked)
			{
                int i = 0;
                foreach (var v in objectsComboBox.Properties.Items.GetCheckedValues())
                {
                    requestParameters.Add(new Parameter(String.Format("ObjectId{0}", i++), typeof(int), ParameterType.Normal, v));
				}
			}
            else if (driversComboBoxEdit.EditValue != null && driversCheckEdit.Checked)
            {
                int i = 0;
                foreach (var d in driversComboBoxEdit.Properties.Items.GetCheckedValues())
                {
                    requestParameters.Add(new Parameter(String.Format("DriverId{0}", i++), typeof(int), ParameterType.Normal, (int)d));
                }
            }


            requestParameters.Add(new Parameter("RP_FUELTANKCAR_MAXTIMEGAP", typeof(double), ParameterType.Normal, maxTimeGapNumericUpDown.Value));
            requestParameters.Add(new Parameter("RP_FUELTANKCAR_MINFUEL", typeof(double), ParameterType.Normal, minFuelNumericUpDown.Value));

			// Adds or updates this list after the base parameters are set.
			InsertOrUpdateRequestParameters(requestParameters);
		}

		protected override void SetReportDocumentFields()
		{
			base.SetReportDocumentFields();

			try
			{
                if (objectsComboBox.EditValue != null)
				{
					// Produces a quoted report string with single quotes doubled: a display text
					// of O'Brien becomes 'O''Brien'. When objects is not checked, the result is
					// ''. Any exception, such as a missing formula field, is swallowed so the
					// report still runs.
					Report.ReportDocument.DataDefinition.FormulaFields["ObjectNumber"].Text = String.Format(CultureInfo.InvariantCulture, "'{0}'", ((objectsCheckEdit.Checked ? objectsComboBox.Properties.GetDisplayText(objectsComboBox.EditValue) : null) ?? String.Empty).Replace("'", "''"));
				}
			}
			catch
			{
			}
		}

		private static KeyValuePair<string, int>[] GetObjectList(DataTable objectTable)
		{
			return objectTable.Rows.Cast<DataRow>()
								   .Select(row => new KeyValuePair<string, int>(row["Number"].ToString(), (int)row["ObjectId"]))
								   .ToArray();
		}

		KeyValuePair<string, int>[] GetDriverList(DataTable driverTable)
		{
			return driverTable.Rows.Cast<DataRow>()
								   .Select(row => new KeyValuePair<string, int>(row["Name"].ToString(), (int)row["DriverId"]))
								   .ToArray();
		}

		void OnRadioButtonCheckedChanged(object sender, EventArgs e)
		{
			var radioButton = (CheckEdit)sender;
			((Control)radioButton.Tag).Enabled = radioButton.Checked;
		}
		#endregion
	}
}
