/*
 * Edits two report timeouts, held as time strings in rows of the shared PARAMETER table, through
 * two time-only pickers. Once the control loads outside the designer, each picker binds to a
 * DataView filtered to its single row, named as the prefix, an underscore and the timeout name.
 * The Format and Parse handlers convert between the stored string and the picker's DateTime. Each
 * value change enforces a 15-minute minimum and commits the row at once. Each row has its own
 * reset button, enabled only while that row carries a ClientId or LoginId, and rechecked whenever
 * the base class reports changed parameters.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Diagnostics.CodeAnalysis;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using Telleza.Common;
using Telleza.Reporting.Reports.Properties;

namespace Telleza.Reporting.Reports
{
	[SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", MessageId = "NoData", Justification = "Class is auto-generated for crystal report.")]
	[SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeCasedCorrectly", MessageId = "NoFix", Justification = "Class is auto-generated for crystal report.")]
	public class NoDataNoFixParameters : ReportParametersBase
	{
		/// <summary>
		/// Matches the Name column exactly and is filled with a name built from ParamNameFormat.
		/// </summary>
		protected const string NameRowFilter = "Name = '{0}'";
		/// <summary>
		/// Joins prefix and suffix: prefix "R" and suffix "MinNoFixTimeout" give
		/// "R_MinNoFixTimeout".
		/// </summary>
		protected const string ParamNameFormat = "{0}_{1}";
		/// <summary>
		/// Per-row reset buttons, each with its Tag set to the suffix of the row it resets; only
		/// the prefixed constructor fills this list.
		/// </summary>
		protected List<DevExpress.XtraEditors.SimpleButton> ResetButtons;
		private readonly string _paramNamePrefix;

		/// <summary>
		/// Minimal time interval which can be choosen: 15 min
		/// </summary>
		private static readonly TimeSpan MinParameter = TimeSpan.FromMinutes(15);

		/// <summary>
		/// Default time interval: 15 min
		/// </summary>
		private static readonly DateTime DefaultParameter = new DateTime(2000, 1, 1, 0, 15, 0);

		/// <summary>
		/// Builds the controls only; the prefixed constructor adds the prefix and all event wiring.
		/// </summary>
		public NoDataNoFixParameters() : base()
		{
			InitializeComponent();
		}

		/// <summary>
		/// Create new parameters control
		/// </summary>
		/// <param name="paramNamePrefix">Name prefix of report-specific parameters</param>
		public NoDataNoFixParameters(string paramNamePrefix) : this()
		{
			_paramNamePrefix = paramNamePrefix;
			// Overrides the true that InitializeComponent sets for ResetButtonVisible.
			ResetButtonVisible = false;
			Load += RouteParameters_Load;
			dateTimePickerMinNoDataTimeout.ValueChanged += Control_ValueChanged;
			dateTimePickerMinNoFixTimeout.ValueChanged += Control_ValueChanged;
			// CheckEnabledResetButtons and EnableResetButtons walk only this list, so a new
			// per-row button needs both an entry here and a Tag naming its row.
			ResetButtons = new List<DevExpress.XtraEditors.SimpleButton>()
			{
				resetButtonMinNoDataTimeout, simpleButtonMinNoFixTimeout
		};
		}

		/// <summary>
		/// After the base class handles the change, each reset button is recomputed from its row's
		/// ClientId and LoginId.
		/// </summary>
		protected override void OnParametersChanged()
		{
			base.OnParametersChanged();
			CheckEnabledResetButtons();
		}

		/// <summary>
		/// Pushes a control's bound value into its row and commits it. Nothing happens when there
		/// is no control, no binding for propertyName, or an empty filtered view, as when no row
		/// has that name. The source is cast to DataView, which matches the bindings made in
		/// AddControlDataBindings.
		/// </summary>
		protected void WriteValueToDataSource(Control control, string propertyName)
		{
			if (control != null)
			{
				if (control.DataBindings[propertyName] != null &&
					control.DataBindings[propertyName].DataSource != null &&
					((DataView)control.DataBindings[propertyName].DataSource).Count > 0)
				{
					control.DataBindings[propertyName].WriteValue();
					// All DataBindings of control have the same DataSource, updated values contains in its own DataView with the row for this control.
					// Commit changes
					((DataView)control.DataBindings[propertyName].DataSource)[0].EndEdit();
					// Commit changes for other DataBindings. Refresh to commit changes.
					ParametersBindingSource.CurrencyManager.Refresh();
				}
			}
		}

		/// <summary>
		/// With prefix "R", tag "MinNoDataTimeout" gives Name = 'R_MinNoDataTimeout'. A null or
		/// empty tag matches the row named by the prefix alone, Name = 'R'.
		/// </summary>
		protected string GetRowFilter(string paramNamePrefix, object tag)
		{
			if (tag != null && !String.IsNullOrEmpty(tag.ToString()))
			{
				return String.Format(CultureInfo.InvariantCulture, NameRowFilter, String.Format(CultureInfo.InvariantCulture, ParamNameFormat, paramNamePrefix, tag));
			}
			else
			{
				return String.Format(CultureInfo.InvariantCulture, NameRowFilter, paramNamePrefix);
			}
		}

		private void RouteParameters_Load(object sender, EventArgs e)
		{
			// In design mode no bindings are made, so the pickers keep the designer's 00:15.
			if (!DesignMode)
			{
				AddControlDataBindings();
			}
		}

		/// <summary>
		/// Passes the first row matching the clicked button's Tag to the base Reset; a click that
		/// finds no row does nothing.
		/// </summary>
		private void resetButton_Click(object sender, EventArgs e)
		{
			Control control = sender as Control;
			if (control != null)
			{
				DataRow[] rows = Parameters.Tables["PARAMETER"].Select(GetRowFilter(_paramNamePrefix, control.Tag));
				if (rows.Length > 0)
				{
					try
					{
						// All reset buttons stay disabled while Reset runs, and the finally block
						// recomputes them from the rows even if Reset throws.
						EnableResetButtons(false);
						Reset(rows[0]);
					}
					finally
					{
						CheckEnabledResetButtons();
					}
				}
			}
		}

		/// <summary>
		/// A picker set to 00:10 is replaced by 00:15, while 00:20 is kept. Assigning Value raises
		/// ValueChanged again, and the nested call sees 00:15, passes the check and commits before
		/// this call commits too.
		/// </summary>
		private void Control_ValueChanged(object sender, EventArgs e)
		{
			DateTimePicker dp = sender as DateTimePicker;
			if (dp != null)
			{
				// The picker uses Time format, so the time of day of its value, such as 00:05, is
				// read as a five-minute span.
				if (dp.Value.TimeOfDay < MinParameter)
				{
					dp.Value = DefaultParameter;
				}
				WriteValueToDataSource(dp, "Value");
			}
			else
			{
				// Senders other than a picker are committed without the minimum check.
				WriteValueToDataSource(sender as Control, "Value");
			}
		}

		/// <summary>
		/// Each picker binds Value to ParamValue of its own one-row view. Formatting is enabled so
		/// that dateTime_Format and dateTime_Parse run, and OnPropertyChanged sends each change to
		/// the row. A picker whose row is missing is disabled, because it has nothing to write to.
		/// </summary>
		private void AddControlDataBindings()
		{
			DataView filteredValues = new DataView(Parameters.Tables["PARAMETER"])
			{
				RowFilter = String.Format(CultureInfo.InvariantCulture, NameRowFilter, String.Format(CultureInfo.InvariantCulture, ParamNameFormat, _paramNamePrefix, "MinNoDataTimeout"))
			};
			Binding controlBinding = new Binding("Value", filteredValues, "ParamValue", true, DataSourceUpdateMode.OnPropertyChanged);
			controlBinding.Parse += dateTime_Parse;
			controlBinding.Format += dateTime_Format;
			dateTimePickerMinNoDataTimeout.DataBindings.Add(controlBinding);
			dateTimePickerMinNoDataTimeout.Enabled = (filteredValues.Count != 0);

			filteredValues = new DataView(Parameters.Tables["PARAMETER"])
			{
				RowFilter = String.Format(CultureInfo.InvariantCulture, NameRowFilter, String.Format(CultureInfo.InvariantCulture, ParamNameFormat, _paramNamePrefix, "MinNoFixTimeout"))
			};
			controlBinding = new Binding("Value", filteredValues, "ParamValue", true, DataSourceUpdateMode.OnPropertyChanged);
			controlBinding.Parse += dateTime_Parse;
			controlBinding.Format += dateTime_Format;
			dateTimePickerMinNoFixTimeout.DataBindings.Add(controlBinding);
			dateTimePickerMinNoFixTimeout.Enabled = (filteredValues.Count != 0);
		}

		/// <summary>
		/// A button is enabled only when a row matches its Tag and that first row has a non-null
		/// ClientId or LoginId; with no matching row it is disabled.
		/// </summary>
		private void CheckEnabledResetButtons()
		{
			foreach (var b in ResetButtons)
			{
				var rows = Parameters.Tables["PARAMETER"].Select(GetRowFilter(_paramNamePrefix, b.Tag));
				if (rows.Length > 0)
				{
					if (rows[0]["ClientId"] != DBNull.Value || rows[0]["LoginId"] != DBNull.Value)
					{
						b.Enabled = true;
					}
					else
					{
						b.Enabled = false;
					}
				}
				else
				{
					b.Enabled = false;
				}
			}
		}

		private void EnableResetButtons(bool enable)
		{
			foreach (var b in ResetButtons)
			{
				b.Enabled = enable;
			}
		}

		/// <summary>
		/// Converts from row to picker: a stored string that parses to 30 minutes becomes today's
		/// date at 00:30. Only strings headed for a DateTime target are converted; other values
		/// pass through unchanged.
		/// </summary>
		private void dateTime_Format(object sender, ConvertEventArgs e)
		{
			TimeSpan time;

			// Get the time part of the binded DateTime value using DateTime.Date
			// Add it to the current date
			if (e.DesiredType == typeof(DateTime) && e.Value is String)
			{
				DateTimeUtils.TryParseTimeSpan(e.Value.ToString(), out time);
				e.Value = DateTime.Now.Date.Add(time);
			}
		}

		/// <summary>
		/// Converts from picker to row, the reverse of dateTime_Format; values of any other type
		/// pass through unchanged.
		/// </summary>
		private void dateTime_Parse(object sender, ConvertEventArgs e)
		{
			// Format to the short time format: 09:00
			if (e.DesiredType == typeof(string) && e.Value is DateTime)
			{
				e.Value = DateTimeUtils.ConvertToShortTime((DateTime)e.Value);
			}
		}

		/// <summary>
		/// Disposes the designer container when one exists, then the base control.
		/// </summary>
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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(NoDataNoFixParameters));
			this.groupBoxTimeouts = new System.Windows.Forms.GroupBox();
			this.tableLayoutPanelNoDataNoFix = new System.Windows.Forms.TableLayoutPanel();
			this.resetButtonMinNoDataTimeout = new DevExpress.XtraEditors.SimpleButton();
			this.dateTimePickerMinNoDataTimeout = new System.Windows.Forms.DateTimePicker();
			this.labelMinNoDataTimeout = new System.Windows.Forms.Label();
			this.simpleButtonMinNoFixTimeout = new DevExpress.XtraEditors.SimpleButton();
			this.dateTimePickerMinNoFixTimeout = new System.Windows.Forms.DateTimePicker();
			this.labelMinNoFixTimeout = new System.Windows.Forms.Label();
			this.groupBoxTimeouts.SuspendLayout();
			this.tableLayoutPanelNoDataNoFix.SuspendLayout();
			this.SuspendLayout();
			// 
			// cancelButton
			// 
			resources.ApplyResources(this.cancelButton, "cancelButton");
			// 
			// okButton
			// 
			resources.ApplyResources(this.okButton, "okButton");
			// 
			// resetButton
			// 
			resources.ApplyResources(this.resetButton, "resetButton");
			// 
			// applyButton
			// 
			resources.ApplyResources(this.applyButton, "applyButton");
			// 
			// groupBoxTimeouts
			// 
			resources.ApplyResources(this.groupBoxTimeouts, "groupBoxTimeouts");
			this.groupBoxTimeouts.Controls.Add(this.tableLayoutPanelNoDataNoFix);
			this.groupBoxTimeouts.Name = "groupBoxTimeouts";
			this.groupBoxTimeouts.TabStop = false;
			// 
			// tableLayoutPanelNoDataNoFix
			// 
			resources.ApplyResources(this.tableLayoutPanelNoDataNoFix, "tableLayoutPanelNoDataNoFix");
			this.tableLayoutPanelNoDataNoFix.Controls.Add(this.resetButtonMinNoDataTimeout, 2, 1);
			this.tableLayoutPanelNoDataNoFix.Controls.Add(this.dateTimePickerMinNoDataTimeout, 1, 1);
			this.tableLayoutPanelNoDataNoFix.Controls.Add(this.labelMinNoDataTimeout, 0, 1);
			this.tableLayoutPanelNoDataNoFix.Controls.Add(this.simpleButtonMinNoFixTimeout, 2, 2);
			this.tableLayoutPanelNoDataNoFix.Controls.Add(this.dateTimePickerMinNoFixTimeout, 1, 2);
			this.tableLayoutPanelNoDataNoFix.Controls.Add(this.labelMinNoFixTimeout, 0, 2);
			this.tableLayoutPanelNoDataNoFix.Name = "tableLayoutPanelNoDataNoFix";
			// 
			// resetButtonMinNoDataTimeout
			// 
			this.resetButtonMinNoDataTimeout.Image = global::Telleza.Reporting.Reports.Properties.Resources.Edit_UndoHS;
			resources.ApplyResources(this.resetButtonMinNoDataTimeout, "resetButtonMinNoDataTimeout");
			this.resetButtonMinNoDataTimeout.Name = "resetButtonMinNoDataTimeout";
			this.resetButtonMinNoDataTimeout.Tag = "MinNoDataTimeout";
			this.resetButtonMinNoDataTimeout.Click += new System.EventHandler(this.resetButton_Click);
			// 
			// dateTimePickerMinNoDataTimeout
			// 
			this.dateTimePickerMinNoDataTimeout.Format = System.Windows.Forms.DateTimePickerFormat.Time;
			resources.ApplyResources(this.dateTimePickerMinNoDataTimeout, "dateTimePickerMinNoDataTimeout");
			this.dateTimePickerMinNoDataTimeout.Name = "dateTimePickerMinNoDataTimeout";
			this.dateTimePickerMinNoDataTimeout.ShowUpDown = true;
			this.dateTimePickerMinNoDataTimeout.Value = new System.DateTime(2000, 1, 1, 0, 15, 0, 0);
			// 
			// labelMinNoDataTimeout
			// 
			resources.ApplyResources(this.labelMinNoDataTimeout, "labelMinNoDataTimeout");
			this.labelMinNoDataTimeout.Name = "labelMinNoDataTimeout";
			// 
			// simpleButtonMinNoFixTimeout
			// 
			this.simpleButtonMinNoFixTimeout.Image = global::Telleza.Reporting.Reports.Properties.Resources.Edit_UndoHS;
			resources.ApplyResources(this.simpleButtonMinNoFixTimeout, "simpleButtonMinNoFixTimeout");
			this.simpleButtonMinNoFixTimeout.Name = "simpleButtonMinNoFixTimeout";
			this.simpleButtonMinNoFixTimeout.Tag = "MinNoFixTimeout";
			this.simpleButtonMinNoFixTimeout.Click += new System.EventHandler(this.resetButton_Click);
			// 
			// dateTimePickerMinNoFixTimeout
			// 
			this.dateTimePickerMinNoFixTimeout.Format = System.Windows.Forms.DateTimePickerFormat.Time;
			resources.ApplyResources(this.dateTimePickerMinNoFixTimeout, "dateTimePickerMinNoFixTimeout");
			this.dateTimePickerMinNoFixTimeout.Name = "dateTimePickerMinNoFixTimeout";
			this.dateTimePickerMinNoFixTimeout.ShowUpDown = true;
			this.dateTimePickerMinNoFixTimeout.Value = new System.DateTime(2000, 1, 1, 0, 15, 0, 0);
			// 
			// labelMinNoFixTimeout
			// 
			resources.ApplyResources(this.labelMinNoFixTimeout, "labelMinNoFixTimeout");
			this.labelMinNoFixTimeout.Name = "labelMinNoFixTimeout";
			// 
			// NoDataNoFixParameters
			// 
			resources.ApplyResources(this, "$this");
			this.Controls.Add(this.groupBoxTimeouts);
			this.Name = "NoDataNoFixParameters";
			this.ResetButtonVisible = true;
			this.Controls.SetChildIndex(this.groupBoxTimeouts, 0);
			this.Controls.SetChildIndex(this.cancelButton, 0);
			this.Controls.SetChildIndex(this.okButton, 0);
			this.Controls.SetChildIndex(this.resetButton, 0);
			this.Controls.SetChildIndex(this.applyButton, 0);
			this.groupBoxTimeouts.ResumeLayout(false);
			this.tableLayoutPanelNoDataNoFix.ResumeLayout(false);
			this.tableLayoutPanelNoDataNoFix.PerformLayout();
			this.ResumeLayout(false);

		}

		#endregion

		private IContainer components;

		protected System.Windows.Forms.GroupBox groupBoxTimeouts;
		protected System.Windows.Forms.TableLayoutPanel tableLayoutPanelNoDataNoFix;
		private System.Windows.Forms.Label labelMinNoDataTimeout;
		/// <summary>
		/// Its Tag "MinNoDataTimeout", set in InitializeComponent, selects the row this button
		/// resets.
		/// </summary>
		private DevExpress.XtraEditors.SimpleButton resetButtonMinNoDataTimeout;
		private System.Windows.Forms.DateTimePicker dateTimePickerMinNoDataTimeout;
		/// <summary>
		/// Its Tag "MinNoFixTimeout" selects the row this button resets.
		/// </summary>
		private DevExpress.XtraEditors.SimpleButton simpleButtonMinNoFixTimeout;
		private System.Windows.Forms.DateTimePicker dateTimePickerMinNoFixTimeout;
		private System.Windows.Forms.Label labelMinNoFixTimeout;
	}
}
