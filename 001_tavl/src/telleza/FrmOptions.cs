/*
 * Builds the options dialog that edits AppConfig.Default. The constructor fills a property grid
 * with category rows, each holding editor rows for AppConfig properties picked by lambda
 * expressions. Captions and tooltips come from each property's attributes, and category titles
 * come from the resources of the assembly that defines AppConfig. On load, the grid is pointed at
 * AppConfig.Default and, when the session data holds a ClientDataSource table, a combo box is
 * bound to the ObjectSymbolClientDataSourceType setting. The close button saves the settings
 * before closing.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.Linq;
using System.Linq.Expressions;
using System.Reflection;
using System.Resources;
using System.Windows.Forms;
using DevExpress.XtraVerticalGrid;
using DevExpress.XtraVerticalGrid.Rows;
using Telleza.Common;
using Jalterex.Localization;
using AppConfig = tavl.AppConfig;
using tavl;
using Properties = tavl.Properties;

namespace telleza
{
	internal sealed partial class FrmOptions : DevExpress.XtraEditors.XtraForm
	{
		/// <summary>
		/// Filled on first use by the Resources getter and reused afterwards.
		/// </summary>
		private ResourceManager _resources;

		public FrmOptions()
		{
			InitializeComponent();

			InitializeGrid();

			System.Drawing.Icon brandingIcon = Properties.BrandResources.Icon;
			if (brandingIcon != null)
			{
				Icon = brandingIcon;
			}
		}

		/// <summary>
		/// BeginUpdate and EndUpdate batch all row additions into one grid refresh. The designer
		/// sets PropertySort to NoSort, so the order of these calls is the order shown.
		/// </summary>
		private void InitializeGrid()
		{
			propertyGrid.BeginUpdate();

			Category("Objects", x => x.ObjectStatusTimeoutTimeSpan, x => x.ShowObjectsOnMap, x => x.ShowLastKnownLocation);
			Category("Events", x => x.TraceEvents, x => x.TraceEventsInterval, x => x.TraceEventsWindowOnTop,
				x => x.SoundAlertOnNewEvent, x => x.NewEventSoundFileName);
			Category("Geofencing", x => x.GeofencingAlwaysShow, x => x.ShowZoneNames);
			Category("Map", x => x.RouteLineColor, x => x.GraphHighlightColor, x => x.MapZoneFillColor,
				x => x.MapSymbolSize, x => x.ShowObjectsNumbersInMap,
				x => x.OptimizedMapCentering, x => x.ShowCoordinatesOnMap, x => x.ShowAddressOnMap,
				x => x.ShowIntermediateStops, x => x.ShowInfoForAllStops, x => x.ShowAddressOnMapForStops,
				x => x.UseServerForRevGeocoding, x => x.ShowCameraPhotosOnMap);
			Category("Track", x => x.ShowTrackGeoZoneEntires, x => x.FillTrackEmptyFields,
				x => x.MinStopTimeToShowStopPoint, x => x.EnableCameraImages);
			Category("MapColoring", x => x.TrackColoringType,
				x => x.MapLineColor, x => x.MapLineWidth,
				x => x.RewindLineColor, x => x.RewindLineWidth,
				x => x.SpreadingLineColor, x => x.SpreadingLineWidth,
				x => x.ShovelingLineColor, x => x.ShovelingLineWidth,
				x => x.CheckingLineColor, x => x.CheckingLineWidth,
				x => x.SpreadingAndShovelingLineColor, x => x.SpreadingAndShovelingLineWidth);
			Category("Misc", x => x.AutoRefreshInterval, x => x.AlarmEventRefreshEnabled,
				x => x.AlarmEventRefreshInterval);
			Category("DriverInfo", x => x.ShowIButton, x => x.ShowRFID, x => x.ShowTachographData,
				x => x.ShowTrailers);
			Category("DataRepresentation", x => x.MeasurementSystem, x => x.StopSpeed);
			Category("UserInterface", x => x.RememberWindowsLayout,
				x => x.RememberToolBarLayout, x => x.RememberLastReportPeriod, x => x.Theme);

			propertyGrid.EndUpdate();
		}

		private ResourceManager Resources
		{
			get
			{
				// The manager's name is the assembly name plus ".Properties.Resources", so an
				// assembly named X gives "X.Properties.Resources".
				ResourceManager result = _resources;
				if (result == null)
				{
					var assembly = Assembly.GetAssembly(typeof(AppConfig));
					var assemblyName = assembly.GetName().Name;
					var name = assemblyName + ".Properties.Resources";
					result = new ResourceManager(name, assembly);
					_resources = result;
				}
				return result;
			}
		}

		private void OnLoad(object sender, EventArgs e)
		{
			SetObject(AppConfig.Default);

			if (SessionData.ClientContext.Generic != null &&
				SessionData.ClientContext.Generic.Tables.Contains("ClientDataSource"))
			{
				// Clone copies the schema without rows, so the Type column's data type can still
				// be changed here.
				var dt = SessionData.ClientContext.Generic.Tables["ClientDataSource"].Clone();
				// The server's Type is a short, the setting bound below an int: Mono's combo box
				// matches SelectedValue by Equals (an int never equals a short) and wrote DBNull back.
				dt.Columns["Type"].DataType = typeof(int);
				// The NotUsed entry is added first and fills the cloned columns by position.
				dt.Rows.Add(0, 0, Properties.Resources.NotUsed, 0);
				// A source row is imported only when no row with its Type exists yet. For example,
				// source Types 0, 2 and 2 yield the NotUsed row and a single Type 2 row.
				foreach (DataRow dr in SessionData.ClientContext.Generic.Tables["ClientDataSource"].Rows)
				{
					var filteredOut =
						dt.Select(string.Format(System.Globalization.CultureInfo.InvariantCulture, "Type = {0}",
							dr["Type"])).Length == 0;
					if (filteredOut)
						dt.ImportRow(dr);
				}
				// The combo box lists the table through its DefaultView, so items appear in
				// ascending Type order.
				dt.DefaultView.Sort = "Type";
				objectSymbolClientDSTypeComboBox.DataSource = dt;
				objectSymbolClientDSTypeComboBox.DisplayMember = "Name";
				objectSymbolClientDSTypeComboBox.ValueMember = "Type";
				// The binding is added after DataSource and ValueMember so that SelectedValue can
				// be matched against the Type column.
				objectSymbolClientDSTypeComboBox.DataBindings.Add("SelectedValue",
					AppConfig.Default, "ObjectSymbolClientDataSourceType");
			}

			// Runs after SelectedObject is set so the column widths fit the loaded values.
			propertyGrid.BestFit();
		}

		private void SetObject(object value)
		{
			propertyGrid.SelectedObject = value;
		}

		private void OnCloseButtonClick(object sender, EventArgs e)
		{
			// Saves before closing. The designer also gives this button DialogResult Cancel.
			AppConfig.Default.Save();
			this.Close();
		}

		private void OnObjectSymbolClientDataSourceTypeComboBoxSelectedIndexChanged(object sender, EventArgs e)
		{
			MainForm.Instance.ObjectsForm.ClearLastMsgCache();
		}

		/// <summary>
		/// With no resource name, the key is derived from the name: "Map" gives
		/// "AppConfigMapCategory" and the row name "category_Map". The lookup uses the current UI
		/// culture.
		/// </summary>
		private CategoryRow CreateCategoryRow(string name, string resourceName)
		{
			if (string.IsNullOrWhiteSpace(resourceName))
			{
				resourceName = "AppConfig" + name + "Category";
			}

			return new CategoryRow(Resources.GetString(resourceName, System.Threading.Thread.CurrentThread.CurrentUICulture))
				{
					Name = "category_" + name
				};
		}

		private void Category(string name, params Expression<Func<AppConfig, object>>[] properties)
		{
			// Passes a null resource name, so the category title key is always derived from the
			// name.
			Category(name, null, properties.Select(Property).Cast<BaseRow>().ToArray());
		}

		private void Category(string name, string resourceName, BaseRow[] propertyRows)
		{
			CategoryRow row = CreateCategoryRow(name, resourceName);
			row.ChildRows.AddRange(propertyRows);
			propertyGrid.Rows.Add(row);
		}

		/// <summary>
		/// The row's field name is the property name, which binds it to that property of the grid's
		/// selected object. The caption and tooltip are read straight from the ResourceDisplayName
		/// and Description attributes.
		/// </summary>
		private static PGridEditorRow Property(Expression<Func<AppConfig, object>> expression)
		{
			PropertyInfo property = expression.GetPropertyInfo();
			string propertyName = property.Name;
			DescriptionAttribute propertyDescription = property.GetAttribute<DescriptionAttribute>();
			ResourceDisplayNameAttribute displayName = property.GetAttribute<ResourceDisplayNameAttribute>();
			PGridEditorRow result = new PGridEditorRow(propertyName);
			result.Properties.Caption = displayName.DisplayName;
			result.Properties.ToolTip = propertyDescription.Description;
			return result;
		}

		/// <summary>
		/// Only compiled into DEBUG builds. It checks that the grid rows and the browsable
		/// AppConfig properties name the same set, compared case-insensitively.
		/// </summary>
		[Conditional("DEBUG")]
		private void Verify()
		{
			var properties = TypeDescriptor
				.GetProperties(typeof(AppConfig))
				.Cast<PropertyDescriptor>()
				.Where(x => x.IsBrowsable)
				.Select(x => x.Name)
				.ToHashSet(StringComparer.OrdinalIgnoreCase);
			// After this call, only names found on one side remain. A browsable property with no
			// row, or a row naming a non-browsable property, each leaves one name behind.
			properties
				.SymmetricExceptWith(
					propertyGrid.Rows
						.Cast<CategoryRow>()
						.SelectMany(x => x.ChildRows.Cast<PGridEditorRow>())
						.Select(x => x.Properties.FieldName));
			var count = properties.Count;
			if (count == 0)
			{
				return;
			}

			var message = "Incorrectly mapped properties: \n\t" + String.Join(", ", properties);

			// With a debugger attached, execution breaks instead of throwing, and the message is
			// used only by the exception.
			if (Debugger.IsAttached)
			{
				Debugger.Break();
			}
			else
			{
				throw new ApplicationException(message);
			}
		}
	}
}
