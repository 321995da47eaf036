/*
 * Grid form on the parameter dialog that shows the PARAMETER rows with localized names,
 * descriptions and units. The base form's Load handler is attached first, so the BindingSource
 * already exists when this form's Load handler binds the grid to it. Cell text is replaced in
 * CustomColumnDisplayText, using strings from two resource managers and Report's current display
 * units converter. When no replacement is found, a cell keeps its stored text.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Globalization;
using System.Linq;
using System.Resources;
using System.Windows.Forms;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using Telleza.Reporting.Properties;
using Jalterex.Globalization;

namespace Telleza.Reporting
{
	public partial class ReportParametersGrid : ReportParametersBase
	{
		private const string ResourceNameFormat = "{0}_{1}";

		private ResourceManager[] _resourceManagers;

		public ReportParametersGrid()
		{
			InitializeComponent();
			Load += OnLoad;
			parametersGridView.CustomColumnDisplayText += OnParametersGridViewCustomColumnDisplayText;

			ResetButtonVisible = true;
		}

		private IEnumerable<ResourceManager> EnumerateResourceManagers()
		{
			// Created on first use, and the first manager listed is searched first.
			return _resourceManagers ?? (_resourceManagers = new[] { Resources.ResourceManager, Telleza.Common.Properties.ReportResources.ResourceManager });
		}

		private static string FormatResourceName(string prefix, string name)
		{
			// Builds keys such as "Tank_Level_Name" from "Tank.Level" and "Name", with dots turned
			// into underscores.
			return string.Format(CultureInfo.InvariantCulture, ResourceNameFormat, prefix, name).Replace('.', '_');
		}

		private string GetResourceString(string name)
		{
			// Returns the first non-blank string across the managers, or null when none of them
			// has the key.
			return EnumerateResourceManagers().Select(x => x.GetString(name)).FirstOrDefault(x => !string.IsNullOrWhiteSpace(x));
		}

		private string GetResourceString(string suffix, string name)
		{
			return GetResourceString(FormatResourceName(suffix, name));
		}

		protected virtual string GetLocalizedParameterName(string parameterName)
		{
			return GetResourceString(parameterName, "Name");
		}

		protected virtual string GetLocalizedParameterUnits(string parameterName)
		{
			return GetResourceString(parameterName, "Units");
		}

		protected virtual string GetLocalizedParameterDescription(string parameterName)
		{
			// Users whose role is 1 see the LimitedDescription text when one exists. Everyone
			// else, and role 1 users without that text, get Description.
			if (Common.UserRights.GetInstance().Role == 1)
			{
				string localizedString = GetResourceString(parameterName, "LimitedDescription");
				if (localizedString != null)
				{
					return localizedString;
				}
			}

			return GetResourceString(parameterName, "Description");
		}

		private void SetData(DataSet parameters)
		{
			parametersGridControl.DataSource = ParametersBindingSource;
			parametersGridView.BestFitColumns();
		}

		private void OnLoad(object sender, EventArgs e)
		{
			if (!DesignMode)
			{
				SetData(Parameters);
			}
		}

		private void OnParametersGridViewCustomColumnDisplayText(object sender, CustomColumnDisplayTextEventArgs e)
		{
			if (e.Value == null)
			{
				return;
			}

			if (e.Value == DBNull.Value)
			{
				return;
			}

			if (e.Column == nameGridColumn)
			{
				var name = GetLocalizedParameterName(GetRowString(e.RowHandle, "Name"));
				if (!string.IsNullOrEmpty(name))
				{
					e.DisplayText = name;
					return;
				}
			}
			else if (e.Column == descriptionGridColumn)
			{
				var description = GetLocalizedParameterDescription(GetRowString(e.RowHandle, "Name"));
				if (!string.IsNullOrEmpty(description))
				{
					e.DisplayText = description;
					return;
				}
			}
			else if (e.Column == typeGridColumn)
			{
				// A Type that parses as units is shown as the converter's destination units.
				// Otherwise a localized unit string for the parameter name is tried.
				var typeString = (string)e.Value;
				Units units = default(Units);
				if (UnitsConverter.TryParseUnits(typeString, ref units))
				{
					var destinationUnit = Converter.UnitsConverter.FindDestinationUnits(units);
					if (destinationUnit != Units.None)
					{
						e.DisplayText = Converter.LocalizedUnitsStringFromUnits(destinationUnit);
						return;
					}
				}

				var unit = GetLocalizedParameterUnits(GetRowString(e.RowHandle, "Name"));
				if (!string.IsNullOrEmpty(unit))
				{
					e.DisplayText = unit;
					return;
				}
			}
			else if (e.Column == valueGridColumn)
			{
				var valueString = (string)e.Value;
				double value;
				// Values are stored in invariant format. They are converted using the row's Type
				// and shown with at most one decimal in the user's culture, so a converted 12.34
				// shows as 12,3 where a decimal comma is used.
				if (double.TryParse(valueString, NumberStyles.Float, CultureInfo.InvariantCulture, out value))
				{
					var type = GetRowString(e.RowHandle, "Type");
					e.DisplayText = Converter.DisplayUnitsFrom(type, value).ToString("0.#", CultureInfo.CurrentCulture);
					return;
				}
			}
		}

		private string GetRowString(int rowHandle, string columnName)
		{
			var row = this.parametersGridView.GetDataRow(rowHandle);
			return (string)row[columnName];
		}

		private DisplayUnitsConverter Converter
		{
			get
			{
				return Report.CurrentDisplayUnitsConverter;
			}
		}
	}
}
