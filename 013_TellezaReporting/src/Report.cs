/*
 * Loads a Crystal Reports document from the application's Reports folder and binds DataSets to it.
 * The data source and the query source are created by reflection from type names held in a
 * ReportDescription. The query panel from the query source drives the flow through events:
 * InitReport binds an empty typed DataSet, GenerateReport starts an asynchronous fetch, and
 * QueryDataRequired returns data for the panel itself. Every DataSet is run through PrepareData
 * before SetDataSource; depending on the report id it adds a logo table, placeholder rows,
 * localized text or drawn tachograph charts. A Guid in CurrentAsyncUserState ties each
 * asynchronous request to its completion, and the export completion also writes an Excel file to
 * disk.
 */
namespace Telleza.Reporting
{
	using System;
	using System.ComponentModel;
	using System.Data;
	using System.Diagnostics.CodeAnalysis;
	using System.Drawing;
	using System.Globalization;
	using System.IO;
	using System.Linq;
	using System.Reflection;
	using System.Resources;
	using System.Windows.Forms;
	using CrystalDecisions.CrystalReports.Engine;
	using CrystalDecisions.Shared;
	using Telleza.Common;
	using Jalterex.Globalization;
	using Jalterex.Logging;

	/// <summary>
	/// Reporting engine.
	/// </summary>
	public class Report
	{
		/// <summary>
		/// Logger.
		/// </summary>
		private static readonly ILog Logger = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

		/// <summary>
		/// Empty array.
		/// </summary>
		private static readonly object[] EmptyArray = new object[0];

		/// <summary>
		/// Empty types.
		/// </summary>
		private static readonly Type[] EmptyTypes = new Type[0];

		/// <summary>
		/// The report describer.
		/// </summary>
		private readonly ReportDescription _reportDescription;

		/// <summary>
		/// The report document.
		/// </summary>
		private readonly CrystalDecisions.CrystalReports.Engine.ReportDocument _reportDocument;

		/// <summary>
		/// The report's data source.
		/// </summary>
		private IReportDataSource _reportDataSource;

		/// <summary>
		/// The current DisplayUnits converter
		/// </summary>
		private DisplayUnitsConverter _currentDisplayUnitsConverter;

		/// <summary>
		/// Flag, set if the logo was loaded.
		/// </summary>
		private bool _logoImageLoaded;

		/// <summary>
		/// Occurs when the report document is changed.
		/// </summary>
		public event EventHandler ReportDocumentChanged = delegate { };

		/// <summary>
		/// Occurs when the report data is changed.
		/// </summary>
		public event EventHandler ReportDataChanged = delegate { };

		/// <summary>
		/// Initializes a new instance of the <see cref="Report"/> class.
		/// </summary>
		/// <param name="reportDescription">The report description.</param>
		public Report(ReportDescription reportDescription)
		{
			FirstLoad = true;
			_reportDescription = reportDescription;
			// ReportDataSource must name a creatable type that implements IReportDataSource.
			// Otherwise CreateInstance returns null and the subscriptions on the next lines throw
			// a NullReferenceException from the constructor.
			_reportDataSource = CreateReportDataSource();
			_reportDataSource.GetReportDataCompleted += reportDataSource_GetReportDataCompleted;
			_reportDataSource.GetReportDataForExportCompleted +=
				reportDataSource_GetReportDataForExportCompleted;

			// The document is loaded last, after both completion handlers are attached. If the
			// report file is missing, Load throws and no Report instance is produced.
			_reportDocument = LoadReportDocument();
		}

		/// <summary>
		/// Gets the report description.
		/// </summary>
		public ReportDescription ReportDescription
		{
			get
			{
				return _reportDescription;
			}
		}

		public bool CancelToken { get; set; }
		
		/// <summary>
		/// Gets the report source.
		/// </summary>
		/// <value>The report source.</value>
		public IReportDataSource IReportDataSource
		{
			get
			{
				return _reportDataSource;
			}

			// Swapping sources moves both completion subscriptions from the old source to the new
			// one, so only the current source can update this report. Assigning null leaves no
			// source attached.
			set
			{
				// Without this detach, a completion from the replaced source would still reach the
				// handlers and overwrite ReportData and the document's data source.
				if (_reportDataSource != null)
				{
					_reportDataSource.GetReportDataCompleted -= reportDataSource_GetReportDataCompleted;
					_reportDataSource.GetReportDataForExportCompleted -=
						reportDataSource_GetReportDataForExportCompleted;
				}

				_reportDataSource = value;

				if (_reportDataSource != null)
				{
					_reportDataSource.GetReportDataCompleted += reportDataSource_GetReportDataCompleted;
					_reportDataSource.GetReportDataForExportCompleted +=
						reportDataSource_GetReportDataForExportCompleted;
				}

				// Clearing the cache makes the next read of CurrentDisplayUnitsConverter build a
				// converter from the new source's MeasurementSystem.
				_currentDisplayUnitsConverter = null;
			}
		}

		/// <summary>
		/// Set by CreateQueryPanel on every call, which replaces any previous query source with a
		/// fresh instance.
		/// </summary>
		public IReportSource IReportSource { get; set; }

		/// <summary>
		/// Gets or sets the initial query.
		/// </summary>
		/// <value>The initial query.</value>
		public InitialQueryData InitialQueryData { get; set; }

		/// <summary>
		/// Replaced on every load path (synchronous, asynchronous, export and InitReport), always
		/// before PrepareData runs on the same DataSet.
		/// </summary>
		public DataSet ReportData { get; private set; }
		
		/// <summary>
		/// Gets a value indicating whether this report has query.
		/// </summary>
		/// <value><c>true</c> if this report has query; otherwise, <c>false</c>.</value>
		public bool HasQuery
		{
			get
			{
				// Tests only that a type name is configured. CreateReportSource can still return
				// null when that name cannot be resolved or instantiated.
				return !string.IsNullOrEmpty(ReportDescription.ReportSource);
			}
		}

		public CrystalDecisions.CrystalReports.Engine.ReportDocument ReportDocument
		{
			get
			{
				return _reportDocument;
			}
		}

		/// <summary>
		/// Gets the current client display units converter
		/// </summary>
		public DisplayUnitsConverter CurrentDisplayUnitsConverter
		{
			// Built lazily on first read and cached until the data source is replaced. Reading it
			// while IReportDataSource is null throws.
			get { return _currentDisplayUnitsConverter ?? (_currentDisplayUnitsConverter = new DisplayUnitsConverter(IReportDataSource.MeasurementSystem)); }
		}

		/// <summary>
		/// Gets or sets a value indicating whether [first load].
		/// </summary>
		/// <value><c>true</c> if [first load]; otherwise, <c>false</c>.</value>
		public bool FirstLoad { get; set; }

		/// <summary>
		/// Creates the query panel.
		/// </summary>
		/// <returns>The query panel.</returns>
		[SuppressMessage("Microsoft.Reliability", "CA2000:DisposeObjectsBeforeLosingScope", Justification = "Must be disposed from outside.")]
		public QueryPanelBase CreateQueryPanel()
		{
			QueryPanelBase panel = null;
			// A new query source is created on each call, so calling this twice yields two panels
			// wired to this report, each with its own subscriptions.
			IReportSource = CreateReportSource(ReportDescription);

			if (IReportSource != null)
			{
				// The result is null when the query source cannot be created or supplies no panel
				// for this report id.
				panel = IReportSource.GetQueryPanel(_reportDescription.ReportId);

				if (panel != null)
				{
					panel.Report = this;

					// QueryDataRequired is wired only for panels that ask for data. GenerateReport
					// and InitReport are wired for every panel returned.
					if (panel.RequireData)
					{
						panel.QueryDataRequired += panel_QueryDataRequired;
					}

					panel.GenerateReport += panel_GenerateReport;
					panel.InitReport += panel_InitReport;
				}
			}

			return panel;
		}

		/// <summary>
		/// Called when [report document changed].
		/// </summary>
		protected void OnReportDocumentChanged()
		{
			// Both events start with an empty delegate, so raising them needs no null check even
			// with no subscribers.
			ReportDocumentChanged(this, EventArgs.Empty);
		}

		protected void OnReportDataChanged()
		{
			ReportDataChanged(this, EventArgs.Empty);
		}

		/// <summary>
		/// Loads the report document.
		/// </summary>
		/// <returns>A crystal report document.</returns>
		[SuppressMessage("Microsoft.Reliability", "CA2000:DisposeObjectsBeforeLosingScope", Justification = "The reference is returned.")]
		private CrystalDecisions.CrystalReports.Engine.ReportDocument LoadReportDocument()
		{
			var document = new CrystalDecisions.CrystalReports.Engine.ReportDocument();

			// Resolved against the executable's startup folder rather than the current directory,
			// so ReportFile is a name relative to its Reports subfolder.
			string path = Path.Combine(Application.StartupPath, "Reports", _reportDescription.ReportFile);
			Logger.DebugFormat("Loading report document: {0}", path);
			document.Load(path);
			return document;
		}

		/// <summary>
		/// Gets the report source.
		/// </summary>
		/// <returns>The report source.</returns>
		private IReportDataSource CreateReportDataSource()
		{
			// Returns null on any resolution failure; CreateInstance logs the cause.
			return CreateInstance<IReportDataSource>(_reportDescription.ReportDataSource);
		}

		/// <summary>
		/// Handles the QueryDataRequired event of the panel control.
		/// </summary>
		/// <param name="sender">The source of the event.</param>
		/// <param name="e">The <see cref="QueryDataRequiredEventArgs"/> instance containing the event data.</param>
		/// <returns>
		/// An instance of <see cref="DataSet"/> with the query data.
		/// </returns>
		private DataSet panel_QueryDataRequired(object sender, QueryDataRequiredEventArgs e)
		{
			// Reading the field once means the null check and the call below use the same source
			// even if the property is swapped meanwhile.
			IReportDataSource source = _reportDataSource;

			if (source == null)
			{
				return null;
			}

			// The panel's own query data comes from the data source, keyed by the report id
			// carried in the event arguments.
			DataSet queryData = source.GetQueryData(e.ReportId);

			var queryPanel = sender as QueryPanelBase;
			if (queryPanel != null && queryPanel.RequireInitialQueryData)
			{
				// InitialQueryData must be set before a panel that requires it raises this event.
				// A DataTable can belong to only one DataSet, so adding a table that already sits
				// in another DataSet throws ArgumentException.
				queryData.Tables.Add(InitialQueryData.Table);
				// Marks every row, including those of the added table, as Unchanged before the
				// panel receives the set.
				queryData.AcceptChanges();
			}

			return queryData;
		}

		/// <summary>
		/// Handles the GenerateReport event of the panel control.
		/// </summary>
		/// <param name="sender">The object sender.</param>
		/// <param name="e">The <see cref="GenerateReportEventArgs"/> instance containing the event data.</param>
		private void panel_GenerateReport(object sender, GenerateReportEventArgs e)
		{
			// Generation always takes the asynchronous path. The result arrives through
			// reportDataSource_GetReportDataCompleted, not here.
			GetReportDataAsync(e.Query);
		}

		/// <summary>
		/// Gets the report data.
		/// </summary>
		/// <param name="query">The query.</param>
		public void GetReportData(DataSet query)
		{
			// Synchronous load: blocks until the source returns, then prepares and binds the data.
			// Unlike the asynchronous path, it raises no ReportDataChanged and does not check
			// IsLoaded.
			ReportData = _reportDataSource.GetReportData(ReportDescription.ReportId, query);
			PrepareData(ReportData);
			_reportDocument.SetDataSource(ReportData);
		}

		/// <summary>
		/// Token of the most recent asynchronous request. Completion handlers clear it, and
		/// CancelAsyncOperations uses it to name the request to cancel.
		/// </summary>
		internal object CurrentAsyncUserState;

		/// <summary>
		/// Gets the report data asynchronously.
		/// </summary>
		/// <param name="query">The query.</param>
		public void GetReportDataAsync(DataSet query)
		{
			// Each call stores a new boxed Guid, so only the latest request can be cancelled
			// through CancelAsyncOperations.
			CurrentAsyncUserState = Guid.NewGuid();
			_reportDataSource.GetReportDataAsync(ReportDescription.ReportId, query, CurrentAsyncUserState);
		}

		public void GetReportDataForExportAsync(DataSet query)
		{
			CurrentAsyncUserState = Guid.NewGuid();
			_reportDataSource.GetReportDataAsync(ReportDescription.ReportId, query, CurrentAsyncUserState);
		}

		public void CancelAsyncOperations()
		{
			// Does nothing when no request is pending. Clearing the token afterwards keeps a
			// second call from cancelling again.
			if (CurrentAsyncUserState != null)
			{
				// Goes through the IReportDataSource property, so it cancels on whatever source is
				// current, which may not be the one that received the request.
				IReportDataSource.CancelAsyncOperation(CurrentAsyncUserState);
				CurrentAsyncUserState = null;
			}
		}

		/// <summary>
		/// Creates the report source.
		/// </summary>
		/// <param name="reportDescription">The report description.</param>
		/// <returns>An instance of the report source.</returns>
		public static IReportSource CreateReportSource(ReportDescription reportDescription)
		{
			// Static, so a query source can be created from a description without a Report
			// instance. Returns null on failure.
			return CreateInstance<IReportSource>(reportDescription.ReportSource);
		}

		/// <summary>
		/// Creates an instance of the named type.
		/// </summary>
		/// <typeparam name="T">The return type.</typeparam>
		/// <param name="typeName">The name of the type.</param>
		/// <returns>The new instance, or null if it cannot be created.</returns>
		private static T CreateInstance<T>(string typeName) where T : class
		{
			// Each failure below is logged and answered with null instead of an exception, so
			// callers must test the result for null.
			if (string.IsNullOrEmpty(typeName))
			{
				Logger.Error("The type name is null or empty.");
				return default(T);
			}

			// Lookup does not throw and ignores case. A type outside mscorlib and the calling
			// assembly needs an assembly-qualified name to be found.
			Type type = Type.GetType(typeName, false, true);

			if (type == null)
			{
				Logger.ErrorFormat("The type \"{0}\" cannot be found.", typeName);
				return default(T);
			}

			// GetConstructor with an empty type array finds only a public parameterless
			// constructor. Types that have only constructors with parameters are rejected here.
			ConstructorInfo constructor = type.GetConstructor(EmptyTypes);

			if (constructor == null)
			{
				Logger.ErrorFormat("The type \"{0}\" does not contain parameterless constructor.", type.FullName);
				return default(T);
			}

			// An exception inside the constructor is not caught here and surfaces as a
			// TargetInvocationException.
			object instance = constructor.Invoke(EmptyArray);

			if (instance == null)
			{
				Logger.ErrorFormat("The type \"{0}\" constructor returned null.", type.FullName);
				return default(T);
			}

			// The as-cast turns an instance of the wrong type into null, which the next check logs
			// with both type names.
			var typed = instance as T;

			if (typed == null)
			{
				Logger.ErrorFormat("The type \"{0}\" cannot be cast to \"{1}\"", type.FullName, typeof(T).FullName);
				return default(T);
			}

			return typed;
		}

		/// <summary>
		/// Handles the GetReportDataCompleted event of the reportDataSource control.
		/// </summary>
		/// <param name="sender">The source of the event.</param>
		/// <param name="e">The <see cref="GetReportDataCompletedEventArgs"/> instance containing the event data.</param>
		private void reportDataSource_GetReportDataCompleted(object sender, GetReportDataCompletedEventArgs e)
		{
			// The comparison uses object ==, so the token is cleared only when the source hands
			// back the same boxed Guid it was given. A completion for an older request leaves a
			// newer pending token in place.
			if (CurrentAsyncUserState == e.UserState)
			{
				CurrentAsyncUserState = null;
			}

			// ReportDataChanged is raised before the stored error is rethrown on the thread that
			// runs this handler, so listeners are notified even on failure.
			if (e.Error != null)
			{
				OnReportDataChanged();
				throw e.Error;
			}

			// A cancelled request still raises ReportDataChanged, but it keeps the previous
			// ReportData and binding.
			if (e.Cancelled)
			{
				Logger.Debug("Webservice request cancelled by user.");
				OnReportDataChanged();
				return;
			}

			// Data that arrives while the document is not loaded is dropped, and no event is
			// raised.
			if (_reportDocument.IsLoaded)
			{
				ReportData = e.ReportData;
				PrepareData(ReportData);
				_reportDocument.SetDataSource(ReportData);
				OnReportDataChanged();
			}
		}

		/// <summary>
		/// Repeats the token, error and cancel handling of the normal completion handler. It then
		/// binds the data without checking IsLoaded and exports the document to an Excel file.
		/// </summary>
		private void reportDataSource_GetReportDataForExportCompleted(object sender, GetReportDataCompletedEventArgs e)
		{
			if (CurrentAsyncUserState == e.UserState)
			{
				CurrentAsyncUserState = null;
			}

			if (e.Error != null)
			{
				OnReportDataChanged();
				throw e.Error;
			}

			if (e.Cancelled)
			{
				Logger.Debug("Webservice request cancelled by user.");
				OnReportDataChanged();
				return;
			}

			ReportData = e.ReportData;
			PrepareData(ReportData);
			_reportDocument.SetDataSource(ReportData);

			// A relative path, so the folder is resolved against the process's current working
			// directory and created when absent.
			string dataDirectory = "Data directory";
			if (!System.IO.Directory.Exists(dataDirectory)) System.IO.Directory.CreateDirectory(dataDirectory);
			
			// Starting value for the file name; it falls back to an empty string when the client
			// context has no name.
			var clientName = ClientContext.Default.ClientName ?? "";
			  // Default range: midnight on 1 January of the current year through midnight at the
			  // start of today. Values from the Dictionary table override these defaults.
			  var dateFrom = DateTime.Now;

                var dtFrom = new DateTime(dateFrom.Year, 1, 1, 0, 0, 0);
                var dtTo = new DateTime(dateFrom.Year, dateFrom.Month, dateFrom.Day, 0, 0, 0);

                // Requires a table named Dictionary with string Key and Value columns. Only the
                // three keys below are used, and a repeated key keeps the last row's value.
                using (var dctTable = ReportData.Tables["Dictionary"])
                    foreach (var row in dctTable.Rows.Cast<DataRow>())
                        switch ((string)row["Key"])
                        {
                            case "ClientName":
                                clientName = ((string)row["Value"]);
                                break;
                            case "DateFrom":
                                // DateTime.Parse uses the current culture, so the Value text must
                                // match the local date format. Text that cannot be parsed throws
                                // FormatException from this handler.
                                dtFrom = DateTime.Parse(((string)row["Value"]));
                                break;
                            case "DateTo":
                                dtTo = DateTime.Parse(((string)row["Value"]));
                                break;
                        }

                // Writes a Crystal formula literal using the invariant culture so digits are never
                // localized. For a dtFrom at midnight on 1 January of year Y the text becomes
                // DateTime(Y, 1, 1, 0, 0, 0).
                _reportDocument.DataDefinition.FormulaFields["DateTimeFrom"].Text = string.Format(
                    CultureInfo.InvariantCulture, "DateTime({0}, {1}, {2}, {3}, {4}, {5})",
                    dtFrom.Year, dtFrom.Month, dtFrom.Day, dtFrom.Hour, dtFrom.Minute, dtFrom.Second);

                _reportDocument.DataDefinition.FormulaFields["DateTimeTo"].Text = string.Format(
                    CultureInfo.InvariantCulture, "DateTime({0}, {1}, {2}, {3}, {4}, {5})",
                    dtTo.Year, dtTo.Month, dtTo.Day, dtTo.Hour, dtTo.Minute, dtTo.Second);

			// The client name is inserted into the file name unchanged. For a client named North
			// the target is Data directory\Driven_Distance_North.xls.
			dataDirectory = Path.Combine(dataDirectory, "Driven_Distance_" + clientName + ".xls");

			// Sets up a disk-file export in record-style Excel format: detail section only, a
			// constant column width of 200, no object formatting, page header and footer included.
			ExportOptions crConsolidateExportOptions = _reportDocument.ExportOptions;
			crConsolidateExportOptions.ExportDestinationType = ExportDestinationType.DiskFile;
			DiskFileDestinationOptions crConsolidateDiskFileOpts = new DiskFileDestinationOptions();
			crConsolidateDiskFileOpts.DiskFileName = dataDirectory;
			crConsolidateExportOptions.DestinationOptions = crConsolidateDiskFileOpts;

			ExcelDataOnlyFormatOptions crConsolidateExcelOpts = new ExcelDataOnlyFormatOptions();
			crConsolidateExcelOpts.ExcelUseConstantColumnWidth = true;
			crConsolidateExcelOpts.ExcelConstantColumnWidth = 200;
			crConsolidateExcelOpts.ExportObjectFormatting = false;
			crConsolidateExcelOpts.ExportPageHeaderAndPageFooter = true;
			crConsolidateExcelOpts.ExcelAreaType = AreaSectionKind.Detail;
			crConsolidateExportOptions.ExportFormatType = ExportFormatType.ExcelRecord;
			crConsolidateExportOptions.ExportFormatOptions = crConsolidateExcelOpts;

            // Replace rewrites every occurrence of .xls, not only the extension.
            // Driven_Distance_North.xls becomes Driven_Distance_North_Old.xls.
            string dataDirectoryOld = dataDirectory.Replace(".xls", "_Old.xls");
			try
			{
                // Rotates a previous export: an existing _Old copy is deleted, then the current
                // file is renamed to it, so at most one earlier copy is kept.
                if (System.IO.File.Exists(dataDirectory) == true)
				{
                    
                    if (System.IO.File.Exists(dataDirectoryOld) == true)
					{
						System.IO.File.Delete(dataDirectoryOld);
					}
					System.IO.File.Move(dataDirectory, dataDirectory.Replace(".xls", "_Old.xls"));
				}
				
				_reportDocument.Export(crConsolidateExportOptions);

			}
			catch (System.IO.IOException ex)
			{
				// File-system failures during rotation or export are logged and rethrown to the
				// caller.
				Logger.Error("Error on AutoSaveToExcel()", ex);
				throw;
			}
			catch (Exception ex)
			{
				// Any other failure, for example inside the Crystal export, is only logged, so the
				// handler returns normally without an export file.
				Logger.Error("Error on AutoSaveToExcel()", ex);
			}
		}

		/// <summary>
		/// Prepares the data.
		/// </summary>
		/// <param name="reportData">The report data.</param>
		[SuppressMessage("Microsoft.Globalization", "CA1303:DoNotPassLiteralsAsLocalizedParameters", MessageId = "System.Data.DataSet.Tables.Remove(System.String)", Justification = "Important. These are DataTable names.")]
		[SuppressMessage("Microsoft.Globalization", "CA1303:DoNotPassLiteralsAsLocalizedParameters", MessageId = "System.Data.DataSet.Tables.Add(System.Data.DataTable)", Justification = "Important. These are DataTable names.")]
		[SuppressMessage("Microsoft.Globalization", "CA1303:DoNotPassLiteralsAsLocalizedParameters", MessageId = "System.Data.DataTable.Columns.Add(System.String,System.Type)", Justification = "Important. These are DataColumn names.")]
		[SuppressMessage("Microsoft.Globalization", "CA1303:DoNotPassLiteralsAsLocalizedParameters", MessageId = "System.Data.DataSet.Tables.Item[System.String]", Justification = "Important. These are DataTable names.")]
		private void PrepareData(DataSet reportData)
		{
			// logo
			if (reportData.Tables.Contains("Resources"))
			{
				// Dropping an existing Resources table lets PrepareData run again on the same
				// DataSet. Adding a second table with that name would throw
				// DuplicateNameException.
				reportData.Tables.Remove("Resources");
			}

			// One-row table holding the logo bytes from LogoImageBytes; it is added for every
			// report id before the per-report step.
			var resourceTable = new DataTable("Resources");
			resourceTable.Columns.Add("Logo", typeof(byte[]));
			reportData.Tables.Add(resourceTable);
			DataRow resourceRow = resourceTable.NewRow();
			resourceRow["Logo"] = LogoImageBytes;
			resourceTable.Rows.Add(resourceRow);

			// Per-report step. Most cases make sure each listed table has at least one row, adding
			// a placeholder keyed 0 or -1 to an empty table. Child placeholders copy the ObjectId
			// of the first parent row so they link to it.
			switch (ReportDescription.ReportId)
			{
				case "REPORT.SPEEDOMETERREWIND":
					// These three cases check that each table exists first. Most later cases index
					// tables directly, which throws if the typed set lacks them.
					if (reportData.Tables.Contains("OBJECT") && reportData.Tables["OBJECT"].Rows.Count == 0)
					{
						DataRow objectRow = reportData.Tables["OBJECT"].NewRow();
						objectRow["ObjectId"] = 0;
						reportData.Tables["OBJECT"].Rows.Add(objectRow);
					}

					if (reportData.Tables.Contains("SPEEDOMETERREWIND") && reportData.Tables["SPEEDOMETERREWIND"].Rows.Count == 0)
					{
						DataRow speedometerRewindRow = reportData.Tables["SPEEDOMETERREWIND"].NewRow();
						speedometerRewindRow["ObjectId"] = 0;
						reportData.Tables["SPEEDOMETERREWIND"].Rows.Add(speedometerRewindRow);
					}

					break;
				case "REPORT.DISTANCEDAILY":
					if (reportData.Tables.Contains("OBJECT") && reportData.Tables["OBJECT"].Rows.Count == 0)
					{
						DataRow objectRow = reportData.Tables["OBJECT"].NewRow();
						objectRow["ObjectId"] = 0;
						reportData.Tables["OBJECT"].Rows.Add(objectRow);
					}

					if (reportData.Tables.Contains("DistanceDaily") && reportData.Tables["DistanceDaily"].Rows.Count == 0)
					{
						DataRow distancedailyRow = reportData.Tables["DistanceDaily"].NewRow();
						distancedailyRow["ObjectId"] = 0;
						reportData.Tables["DistanceDaily"].Rows.Add(distancedailyRow);
					}

					break;
				case "REPORT.DRIVENDISTANCE":
					if (reportData.Tables.Contains("OBJECT") && reportData.Tables["OBJECT"].Rows.Count == 0)
					{
						DataRow objectRow = reportData.Tables["OBJECT"].NewRow();
						objectRow["ObjectId"] = 0;
						reportData.Tables["OBJECT"].Rows.Add(objectRow);
					}

					if (reportData.Tables.Contains("DAILYDISTANCE") && reportData.Tables["DAILYDISTANCE"].Rows.Count == 0)
					{
						DataRow dailyDistanceRow = reportData.Tables["DAILYDISTANCE"].NewRow();
						dailyDistanceRow["ObjectId"] = 0;
						reportData.Tables["DAILYDISTANCE"].Rows.Add(dailyDistanceRow);
					}

					break;
				case "REPORT.ACTIVITYBYGEOZONE":
					// The placeholder activity is dated now, with zero activity and an empty zone.
					if (reportData.Tables["ACTIVITY"].Rows.Count == 0)
					{
						DataRow activityRow = reportData.Tables["ACTIVITY"].NewRow();
						activityRow["Day"] = DateTime.Now;
						activityRow["Activity"] = 0;
						activityRow["Zone"] = string.Empty;
						reportData.Tables["ACTIVITY"].Rows.Add(activityRow);
					}

					break;
				case "REPORT.GEOFENCING":
					// object
					if (reportData.Tables["OBJECT"].Rows.Count == 0)
					{
						DataRow objectRow = reportData.Tables["OBJECT"].NewRow();
						objectRow["ObjectId"] = 0;
						objectRow["Number"] = string.Empty;
						reportData.Tables["OBJECT"].Rows.Add(objectRow);
					}

					// zone
					if (reportData.Tables["ZONE"].Rows.Count == 0)
					{
						DataRow zoneRow = reportData.Tables["ZONE"].NewRow();
						zoneRow["ZoneId"] = 0;
						zoneRow["Name"] = string.Empty;
						reportData.Tables["ZONE"].Rows.Add(zoneRow);
					}

					if (reportData.Tables["GEOFENCECROSSING"].Rows.Count == 0)
					{
						DataRow geofenceCrossingRow = reportData.Tables["GEOFENCECROSSING"].NewRow();
						// Takes the first OBJECT row's id, which is either a real object or the 0
						// placeholder added above.
						geofenceCrossingRow["ObjectId"] = reportData.Tables["OBJECT"].Rows[0]["ObjectId"];
						reportData.Tables["GEOFENCECROSSING"].Rows.Add(geofenceCrossingRow);
					}

					break;
				case "REPORT.FUELGROUP":
					if (reportData.Tables["FuelGroup"].Rows.Count == 0)
					{
						DataRow dataRow = reportData.Tables["FuelGroup"].NewRow();
						// This table's placeholder uses -1 rather than 0 as its ObjectId.
						dataRow["ObjectId"] = -1;
						reportData.Tables["FuelGroup"].Rows.Add(dataRow);
					}

					break;
				case "REPORT.MOTOHOURSDAILY":
					// object
					foreach (DataRow row in reportData.Tables["OBJECT"].Rows)
					{
						if (row["WorkTime"] is DBNull)
						{
							row["WorkTime"] = "0:00";
						}

						if (row["AverageFuelRate"] is DBNull)
						{
							row["AverageFuelRate"] = 0d;
						}
					}

					foreach (DataRow row in reportData.Tables["MOTOHOURSDAILY"].Rows)
					{
						if (row["WorkTime"] is DBNull)
						{
							row["WorkTime"] = "0:00";
						}

						if (row["FuelRate"] is DBNull)
						{
							row["FuelRate"] = 0d;
						}
					}

					foreach (DataRow row in reportData.Tables["TOTAL"].Rows)
					{
						if (row["WorkTime"] is DBNull)
						{
							row["WorkTime"] = "0:00";
						}

						if (row["AverageFuelRate"] is DBNull)
						{
							row["AverageFuelRate"] = 0d;
						}
					}

					break;
				case "REPORT.OBJECTDETAILSDAILY":
					if (reportData.Tables["OBJECT"].Rows.Count == 0)
					{
						DataRow objectRow = reportData.Tables["OBJECT"].NewRow();
						objectRow["ObjectId"] = 0;
						objectRow["Number"] = string.Empty;
						reportData.Tables["OBJECT"].Rows.Add(objectRow);
					}

					if (reportData.Tables["OBJECTDETAILSDAILY"].Rows.Count == 0)
					{
						DataRow objectDayDetailsRow = reportData.Tables["OBJECTDETAILSDAILY"].NewRow();
						objectDayDetailsRow["ObjectId"] = reportData.Tables["OBJECT"].Rows[0]["ObjectId"];
						objectDayDetailsRow["Day"] = DateTime.MinValue;
						reportData.Tables["OBJECTDETAILSDAILY"].Rows.Add(objectDayDetailsRow);
					}

					break;
				case "REPORT.TANKFILLING":
					if (reportData.Tables["TANKFILLING"].Rows.Count == 0)
					{
						DataRow tankFillingRow = reportData.Tables["TANKFILLING"].NewRow();
						tankFillingRow["DateTime"] = DateTime.Now;
						tankFillingRow["Filling"] = 0;
						tankFillingRow["Pouring"] = 0;
						reportData.Tables["TANKFILLING"].Rows.Add(tankFillingRow);
					}

					break;
				case "REPORT.TANKFILLINGMULTIOBJECT":
					// Removes object rows whose six measures are all zero. Field<double> throws if
					// any of those cells is DBNull. Delete removes newly added rows at once and
					// marks other rows as Deleted.
					reportData.Tables["OBJECT"].AsEnumerable()
						.Where(
							r =>
							r.Field<double>("Distance").Equals(0d) &&
							r.Field<double>("FuelUsed").Equals(0d) &&
							r.Field<double>("TankageForStart").Equals(0d) &&
							r.Field<double>("TankageForEnd").Equals(0d) && r.Field<double>("TotalFilling").Equals(0d)
							&& r.Field<double>("TotalPouring").Equals(0d))
						.ForEach(row => row.Delete()); 

					// Select() skips rows marked Deleted, whereas Rows.Count would still count
					// them, so this test sees the table after the removal above.
					if (reportData.Tables["OBJECT"].Select().Length == 0)
					{
						DataRow objectRow = reportData.Tables["OBJECT"].NewRow();
						objectRow["ObjectId"] = 0;
						reportData.Tables["OBJECT"].Rows.Add(objectRow);
					}

					if (reportData.Tables["TANKFILLING"].Rows.Count == 0)
					{
						DataRow tankFillingRow = reportData.Tables["TANKFILLING"].NewRow();

						// AutoId is filled only when the typed table has that column, so the same
						// code serves schemas with and without it.
						if (reportData.Tables["TANKFILLING"].Columns.Contains("AutoId"))
						{
							tankFillingRow["AutoId"] = 1;
						}

						tankFillingRow["ObjectId"] = 0;
						reportData.Tables["TANKFILLING"].Rows.Add(tankFillingRow);
					}

					break;
				case "REPORT.FUELTANKCAR":
					if (reportData.Tables["OBJECT"].Rows.Count == 0)
					{
						DataRow objectRow = reportData.Tables["OBJECT"].NewRow();
						objectRow["ObjectId"] = 0;
						objectRow["Number"] = string.Empty;
						reportData.Tables["OBJECT"].Rows.Add(objectRow);
					}

					// When FUELAMOUNT is empty, the first OBJECT row, placeholder or returned,
					// gets an empty Number and Comment. A zero-amount row is then linked to that
					// object and the whole set is accepted.
					if (reportData.Tables["FUELAMOUNT"].Rows.Count == 0)
					{
						reportData.Tables["OBJECT"].Rows[0]["Number"] = "";
						reportData.Tables["OBJECT"].Rows[0]["Comment"] = "";
						DataRow fuelAmountRow = reportData.Tables["FUELAMOUNT"].NewRow();
						fuelAmountRow["ObjectId"] = reportData.Tables["OBJECT"].Rows[0]["ObjectId"];
						fuelAmountRow["Amount"] = 0;
						reportData.Tables["FUELAMOUNT"].Rows.Add(fuelAmountRow);
						reportData.AcceptChanges();
					}

					break;
				case "REPORT.TRIPSTOP":
				case "REPORT.TRIPSTOPDRIVERS":
				case "REPORT.TRIPSTOPBYSOURCENAME":
				case "REPORT.TRIPSTOPWORKTIME":
					// Four report ids share one OBJECT and TRIPSTOP layout. The TRIPSTOP
					// placeholder links to the first OBJECT row with message id 0.
					if (reportData.Tables["OBJECT"].Rows.Count == 0)
					{
						DataRow objectRow = reportData.Tables["OBJECT"].NewRow();
						objectRow["ObjectId"] = 0;
						objectRow["Number"] = string.Empty;
						reportData.Tables["OBJECT"].Rows.Add(objectRow);
					}

					if (reportData.Tables["TRIPSTOP"].Rows.Count == 0)
					{
						DataRow tripStopRow = reportData.Tables["TRIPSTOP"].NewRow();
						tripStopRow["ObjectId"] = reportData.Tables["OBJECT"].Rows[0]["ObjectId"];
						tripStopRow["MessageId"] = 0;
						reportData.Tables["TRIPSTOP"].Rows.Add(tripStopRow);
					}

					break;
				case "REPORT.TRIPSTOPDAILY":
				case "REPORT.TRIPSTOPDAILYNOGEO":
				case "REPORT.TRIPSTOPDAILYDETAILED":
					if (reportData.Tables["OBJECT"].Rows.Count == 0)
					{
						DataRow objectRow = reportData.Tables["OBJECT"].NewRow();
						objectRow["ObjectId"] = 0;
						objectRow["Number"] = string.Empty;
						reportData.Tables["OBJECT"].Rows.Add(objectRow);
					}

					// The DAYTOTALS placeholder is dated now; the TRIPSTOP placeholder below
					// copies that date from Rows[0], so this step must come first.
					if (reportData.Tables["DAYTOTALS"].Rows.Count == 0)
					{
						DataRow dayTotalsRow = reportData.Tables["DAYTOTALS"].NewRow();
						dayTotalsRow["ObjectId"] = reportData.Tables["OBJECT"].Rows[0]["ObjectId"];
						dayTotalsRow["Date"] = DateTime.Now;
						reportData.Tables["DAYTOTALS"].Rows.Add(dayTotalsRow);
					}

					if (reportData.Tables["TRIPSTOP"].Rows.Count == 0)
					{
						DataRow tripStopRow = reportData.Tables["TRIPSTOP"].NewRow();
						tripStopRow["ObjectId"] = reportData.Tables["OBJECT"].Rows[0]["ObjectId"];
						tripStopRow["Date"] = reportData.Tables["DAYTOTALS"].Rows[0]["Date"];
						tripStopRow["MessageId"] = 0;
						reportData.Tables["TRIPSTOP"].Rows.Add(tripStopRow);
					}

					break;
				case "REPORT.WORKTIME":
				case "REPORT.WORKTIMEDRIVERS":
				case "REPORT.WORKTIMEDETAILED":
					// Builds a chain: WORKTIMEBYDAY copies its ObjectId from the first WORKTIME
					// row, and WORKTIMEDETAILED, when present, copies ObjectId and Day from the
					// first WORKTIMEBYDAY row. Each step relies on the one before it.
					if (reportData.Tables["WORKTIME"].Rows.Count == 0)
					{
						DataRow defaultRow = reportData.Tables["WORKTIME"].NewRow();
						defaultRow["ObjectId"] = 0;
						defaultRow["Number"] = string.Empty;
						reportData.Tables["WORKTIME"].Rows.Add(defaultRow);
					}

					if (reportData.Tables["WORKTIMEBYDAY"].Rows.Count == 0)
					{
						DataRow defaultRow = reportData.Tables["WORKTIMEBYDAY"].NewRow();
						defaultRow["ObjectId"] = reportData.Tables["WORKTIME"].Rows[0]["ObjectId"];
						defaultRow["Day"] = DateTime.Now;
						reportData.Tables["WORKTIMEBYDAY"].Rows.Add(defaultRow);
					}

					if (reportData.Tables.Contains("WORKTIMEDETAILED") && reportData.Tables["WORKTIMEDETAILED"].Rows.Count == 0)
					{
						DataRow defaultRow = reportData.Tables["WORKTIMEDETAILED"].NewRow();
						defaultRow["ObjectId"] = reportData.Tables["WORKTIMEBYDAY"].Rows[0]["ObjectId"];
						defaultRow["Day"] = reportData.Tables["WORKTIMEBYDAY"].Rows[0]["Day"];
						reportData.Tables["WORKTIMEDETAILED"].Rows.Add(defaultRow);
					}

					break;
				case "REPORT.WORKTIMEDETAILEDEXTENDED":
					if (reportData.Tables["OBJECT"].Rows.Count == 0)
					{
						DataRow defaultRow = reportData.Tables["WORKTIME"].NewRow();
						defaultRow["ObjectId"] = 0;
						defaultRow["Number"] = string.Empty;
						defaultRow["Comment"] = string.Empty;
						reportData.Tables["WORKTIME"].Rows.Add(defaultRow);
					}

					break;
				case "REPORT.DIN2WORKTIMEDAILY":
				case "REPORT.DIN2WORKTIMEGEO":
					// DAY gets its dated placeholder only when OBJECTS was empty too. With real
					// objects and no days, DAY stays empty.
					if (reportData.Tables["OBJECTS"].Rows.Count == 0)
					{
						DataRow defaultObjectsRow = reportData.Tables["OBJECTS"].NewRow();
						defaultObjectsRow["ObjectId"] = 0;
						defaultObjectsRow["Number"] = string.Empty;
						reportData.Tables["OBJECTS"].Rows.Add(defaultObjectsRow);

						if (reportData.Tables["DAY"].Rows.Count == 0)
						{
							DataRow defaultDayRow = reportData.Tables["DAY"].NewRow();
							defaultDayRow["ObjectId"] = 0;
							defaultDayRow["Date"] = DateTime.Now.Date;
							reportData.Tables["DAY"].Rows.Add(defaultDayRow);
						}
					}

					break;
				case "REPORT.DRIVINGRQUALITY":
					if (reportData.Tables["Object"].Rows.Count == 0)
					{
						DataRow objectRow = reportData.Tables["Object"].NewRow();
						objectRow["ObjectId"] = 0;
						objectRow["Number"] = string.Empty;
						reportData.Tables["Object"].Rows.Add(objectRow);
					}

					if (reportData.Tables["Driver"].Rows.Count == 0)
					{
						DataRow driverRow = reportData.Tables["Driver"].NewRow();
						driverRow["DriverId"] = 0;
						driverRow["Name"] = string.Empty;
						reportData.Tables["Driver"].Rows.Add(driverRow);
					}
					
					break;
				case "REPORT.WORKHOURS":
					// LastStopAddress values that match a resource key are replaced by that
					// resource's text. GetString returns null for an unknown key, so those
					// addresses stay as they are.
					if (reportData.Tables["DailyWorkHours"].Rows.Count > 0)
					{
						foreach (DataRow drow in reportData.Tables["DailyWorkHours"].Rows)
						{
							if (drow["LastStopAddress"] != DBNull.Value && !string.IsNullOrEmpty(drow["LastStopAddress"].ToString()))
							{
								String keywork = global::Telleza.Reporting.Properties.Resources.ResourceManager.GetString(drow["LastStopAddress"].ToString());

								if (!string.IsNullOrEmpty(keywork))
								{
									drow["LastStopAddress"] = keywork;
								}
							}
						}
					}
					break;
				case "REPORT.ROUTEBYOBJECT":
					// Merge route data from common dataset.
					reportData.Merge(new Common.Reporting.DataSets.RouteByObject(), false, MissingSchemaAction.AddWithKey);
					LocalizeLocation(reportData, "RouteData", "Country");
					LocalizeLocation(reportData, "RouteDataSummary", "Country");
					break;
				case "REPORT.ROUTEBYDRIVER":
					// Merge route data from common dataset.
					reportData.Merge(new Common.Reporting.DataSets.RouteByDriver(), false, MissingSchemaAction.AddWithKey);
					LocalizeLocation(reportData, "RouteData", "Country");
					LocalizeLocation(reportData, "RouteDataSummary", "Country");
					break;

				case "REPORT.TACHOACTIVITY":
					// Chart branch: runs only when Activity has rows. Eleven embedded bitmaps are
					// re-encoded as JPEG byte arrays for the image cells filled below.
					if (reportData.Tables.Contains("Activity") && reportData.Tables["Activity"].Rows.Count > 0)
					{
						var memoryStream = new MemoryStream();
						Properties.Resources.Tachograph_Unknown_32px.Save(memoryStream, System.Drawing.Imaging.ImageFormat.Jpeg);
						// The array is sized from the stream length and filled from ToArray, so it
						// holds the same bytes ToArray returns.
						var tachoUnknownLogo = new byte[memoryStream.Length];
						memoryStream.ToArray().CopyTo(tachoUnknownLogo, 0);
						memoryStream.Close();

						memoryStream = new MemoryStream();
						Properties.Resources.Drive64.Save(memoryStream, System.Drawing.Imaging.ImageFormat.Jpeg);
						var driveLogo = new byte[memoryStream.Length];
						memoryStream.ToArray().CopyTo(driveLogo, 0);
						memoryStream.Close();

						memoryStream = new MemoryStream();
						Properties.Resources.DriveTooltip64.Save(memoryStream, System.Drawing.Imaging.ImageFormat.Jpeg);
						var driveTooltipLogo = new byte[memoryStream.Length];
						memoryStream.ToArray().CopyTo(driveTooltipLogo, 0);
						memoryStream.Close();

						memoryStream = new MemoryStream();
						Properties.Resources.Work64.Save(memoryStream, System.Drawing.Imaging.ImageFormat.Jpeg);
						var workLogo = new byte[memoryStream.Length];
						memoryStream.ToArray().CopyTo(workLogo, 0);
						memoryStream.Close();

						memoryStream = new MemoryStream();
						Properties.Resources.WorkTooltip64.Save(memoryStream, System.Drawing.Imaging.ImageFormat.Jpeg);
						var workTooltipLogo = new byte[memoryStream.Length];
						memoryStream.ToArray().CopyTo(workTooltipLogo, 0);
						memoryStream.Close();

						memoryStream = new MemoryStream();
						Properties.Resources.Rest64.Save(memoryStream, System.Drawing.Imaging.ImageFormat.Jpeg);
						var restLogo = new byte[memoryStream.Length];
						memoryStream.ToArray().CopyTo(restLogo, 0);
						memoryStream.Close();

						memoryStream = new MemoryStream();
						Properties.Resources.RestTooltip64.Save(memoryStream, System.Drawing.Imaging.ImageFormat.Jpeg);
						var restTooltipLogo = new byte[memoryStream.Length];
						memoryStream.ToArray().CopyTo(restTooltipLogo, 0);
						memoryStream.Close();

						memoryStream = new MemoryStream();
						Properties.Resources.Availability64.Save(memoryStream, System.Drawing.Imaging.ImageFormat.Jpeg);
						var availabilityLogo = new byte[memoryStream.Length];
						memoryStream.ToArray().CopyTo(availabilityLogo, 0);
						memoryStream.Close();

						memoryStream = new MemoryStream();
						Properties.Resources.AvailabilityTooltip64.Save(memoryStream, System.Drawing.Imaging.ImageFormat.Jpeg);
						var availabilityTooltipLogo = new byte[memoryStream.Length];
						memoryStream.ToArray().CopyTo(availabilityTooltipLogo, 0);
						memoryStream.Close();

						memoryStream = new MemoryStream();
						Properties.Resources.GroupTooltip.Save(memoryStream, System.Drawing.Imaging.ImageFormat.Jpeg);
						var groupTooltipLogo = new byte[memoryStream.Length];
						memoryStream.ToArray().CopyTo(groupTooltipLogo, 0);
						memoryStream.Close();

						memoryStream = new MemoryStream();
						Properties.Resources.check.Save(memoryStream, System.Drawing.Imaging.ImageFormat.Jpeg);
						var groupCharLogo = new byte[memoryStream.Length];
						memoryStream.ToArray().CopyTo(groupCharLogo, 0);
						memoryStream.Close();

						// Converts working-state values to display names, which are written to
						// WorkingStateName for each drawn activity.
						var converter = TypeDescriptor.GetConverter(typeof(TachoDriverWorkingState));

						foreach (DataRow dailyActivity in reportData.Tables["DailyActivity"].Rows)
						{
							// The table's DefaultView is shared across iterations. Resetting
							// RowFilter limits it to the activities of the current daily row, and
							// the id cell must hold an Int32 for the cast.
							var activities = reportData.Tables["Activity"].DefaultView;
							activities.RowFilter = string.Format("DailyActivityId={0}", (int)dailyActivity["DailyActivityId"]);

							// One 2400 by 200 pixel chart per day. The time axis lies at y = 140
							// (200 minus 60) and runs from x = 50 to 2350.
							var graph = new Bitmap(2400, 200);

							var g = Graphics.FromImage(graph);

							var font = new Font("Arial", 36, FontStyle.Regular);
							var hourPen = new Pen(Color.Black, 4);
							var hourFont = Brushes.Black;

							g.FillRectangle(Brushes.White, new Rectangle(0, 0, 2400, 200));
							g.DrawLine(hourPen, new PointF(50, graph.Height - 60), new PointF(graph.Width - 50, graph.Height - 60));
							// The 2300 pixels of axis are divided into 24 hours, about 95.83
							// pixels per hour.
							var hourWidth = (graph.Width - 100) / 24f;
							float hourXCoord = 50;

							var sf = new StringFormat { Alignment = StringAlignment.Center };
							// Draws 25 hour ticks, 0 through 24, so the last falls at the right
							// end of the axis. Even hours get a centred label, giving 0:00, 2:00
							// and so on up to 24:00.
							for (int i = 0; i < 25; i++)
							{
								g.DrawLine(hourPen, new PointF(hourXCoord, graph.Height - 60), new PointF(hourXCoord, graph.Height - 60 + 12));
								if (i % 2 == 0) g.DrawString(string.Format("{0}:00", i), font, hourFont, new PointF(hourXCoord, graph.Height - 60 + 5), sf);
								hourXCoord += hourWidth;
							}

							// Short ticks near each half hour: 24 marks starting two pixels right
							// of x = 50 plus half an hour's width.
							var hourNotesCoord = 52 + (hourWidth / 2);

							for (int i = 0; i < 24; i++)
							{
								g.DrawLine(hourPen, new PointF(hourNotesCoord, graph.Height - 60), new PointF(hourNotesCoord, graph.Height - 60 + 6));
								hourNotesCoord += hourWidth;
							}

							foreach (DataRowView activity in activities)
							{
								// WorkingState is read as a byte. Rows holding 255 are skipped, so
								// they get no name, logo or bar.
								var workingStateVal = (byte)activity["WorkingState"];
								if (workingStateVal == 255) continue;
								var workingState = (TachoDriverWorkingState)workingStateVal;
								activity["WorkingStateName"] = converter.ConvertToString(workingState);

								Brush brush;
								float height;
								// Each state gets its own colour, bar height and logo; any other
								// value falls to the default. Bars rise from four pixels above the
								// axis, so a Drive bar of height 75 spans y = 61 to 136.
								switch (workingState)
								{
									case TachoDriverWorkingState.Drive:
										brush = Brushes.Crimson;
										height = 75;
										activity["WorkStateLogo"] = driveLogo;
										break;
									case TachoDriverWorkingState.Work:
										brush = Brushes.SaddleBrown;
										height = 60;
										activity["WorkStateLogo"] = workLogo;
										break;
									case TachoDriverWorkingState.Rest:
										brush = Brushes.ForestGreen;
										height = 45;
										activity["WorkStateLogo"] = restLogo;
										break;
									case TachoDriverWorkingState.Available:
										brush = Brushes.RoyalBlue;
										height = 55;
										activity["WorkStateLogo"] = availabilityLogo;
										break;
									default:
										brush = Brushes.Goldenrod;
										height = 65;
										activity["WorkStateLogo"] = tachoUnknownLogo;
										break;
								}
								// The factor 0.026620371 equals 2300 pixels over 86400 seconds, so
								// one day fills the axis. The cast truncates TotalSeconds before
								// scaling: a start at 12:00 is 43200 seconds, giving x = 50 + 1150
								// = 1200. Duration is scaled the same way, so it must be in
								// seconds to line up.
								g.FillRectangle(brush,
									new RectangleF(50 + ((int)((DateTime)activity["StartTime"]).TimeOfDay.TotalSeconds * 0.026620371f),
										graph.Height - height - 60 - 4, (int)activity["Duration"] * 0.026620371f, height));

								// Activities flagged GroupDriver get a check logo and a black 20
								// pixel strip along the bottom of their bar, at y = 116 to 136.
								if ((bool)activity["GroupDriver"])
								{
									activity["GroupLogo"] = groupCharLogo;
									g.FillRectangle(Brushes.Black, new RectangleF(50 + ((int)((DateTime)activity["StartTime"]).TimeOfDay.TotalSeconds * 0.026620371f),
										graph.Height - 20 - 60 - 4, (int)activity["Duration"] * 0.026620371f, 20));
								}
							}

							// The chart is stored as JPEG bytes in GraphicReport, and each daily
							// row also receives the tooltip images.
							var stream = new MemoryStream();

							try
							{
								graph.Save(stream, System.Drawing.Imaging.ImageFormat.Jpeg);
								var buffer = stream.ToArray();
								dailyActivity["GraphicReport"] = buffer;
								dailyActivity["DriverTimeGraphic"] = driveTooltipLogo;
								dailyActivity["WorkTimeGraphic"] = workTooltipLogo;
								dailyActivity["RestTimeGraphic"] = restTooltipLogo;
								dailyActivity["AvailabilityTimeGraphic"] = availabilityTooltipLogo;
								dailyActivity["GroupGraphics"] = groupTooltipLogo;
							}
							finally
							{
								if (stream != null) stream.Dispose();
							}
						}
					}
					else if (
						reportData.Tables.Contains("Driver") &&
						reportData.Tables["Driver"].Rows.Count == 0 &&
						reportData.Tables.Contains("Object") &&
						reportData.Tables["Object"].Rows.Count == 0 &&
						reportData.Tables.Contains("DailyActivity") &&
						reportData.Tables["DailyActivity"].Rows.Count == 0 &&
						reportData.Tables.Contains("Activity") &&
						reportData.Tables["Activity"].Rows.Count == 0)
					{
						// Used only when Driver, Object, DailyActivity and Activity all exist and
						// are empty. One placeholder row is added to each, linked through the id
						// -1.
						var drivers = reportData.Tables["Driver"];
						var driver = drivers.NewRow();
						driver["DriverId"] = -1;
						driver["Name"] = string.Empty;
						drivers.Rows.Add(driver);

						var vehicles = reportData.Tables["Object"];
						var vehicle = vehicles.NewRow();
						vehicle["ObjectId"] = -1;
						vehicle["Number"] = string.Empty;
						vehicle["Comment"] = string.Empty;
						vehicles.Rows.Add(vehicle);

						var daiActivities = reportData.Tables["DailyActivity"];
						var dailyActivity = daiActivities.NewRow();
						dailyActivity["DailyActivityId"] = -1;
						daiActivities.Rows.Add(dailyActivity);

						var activities = reportData.Tables["Activity"];
						var activity = activities.NewRow();
						activity["DailyActivityId"] = -1;
						activity["DriverId"] = -1;
						activity["ObjectId"] = -1;
						activities.Rows.Add(activity);
					}
					break;

				case "REPORT.TACHOWORKTIMESUMMARY":
					// An empty Driver table gets a -1 driver and a matching WorkTime row, so the
					// summary has one linked pair.
					if (reportData.Tables.Contains("Driver") && reportData.Tables["Driver"].Rows.Count == 0)
					{
						var drivers = reportData.Tables["Driver"];
						var driver = drivers.NewRow();
						driver["DriverId"] = -1;
						driver["Name"] = string.Empty;
						drivers.Rows.Add(driver);

						var workTimes = reportData.Tables["WorkTime"];
						var driversList = workTimes.NewRow();
						driversList["DriverId"] = -1;
						workTimes.Rows.Add(driversList);
					}
					break;

				case "REPORT.TACHOVIOLATION":
					var violationConverter = TypeDescriptor.GetConverter(typeof(TachographViolation));

					// An empty ViolationType table is filled with one row per enum value, using
					// the display name as both Name and Description. Existing rows are instead
					// renamed from their ids.
					if (reportData.Tables["ViolationType"].Rows.Count == 0)
					{
						foreach (var violation in Enum.GetValues(typeof(TachographViolation)))
						{
							var violationType = reportData.Tables["ViolationType"].NewRow();
							violationType["ViolationTypeId"] = (int)violation;
							violationType["Name"] = violationConverter.ConvertToString(violation);
							violationType["Description"] = violationConverter.ConvertToString(violation);
							reportData.Tables["ViolationType"].Rows.Add(violationType);
						}
					}
					else
					{
						foreach (DataRow violation in reportData.Tables["ViolationType"].Rows)
						{
							// ViolationTypeId must be stored as a byte for this unboxing cast to
							// succeed.
							violation["Name"] = violationConverter.ConvertToString((TachographViolation)(byte)violation["ViolationTypeId"]);
							violation["Description"] = violationConverter.ConvertToString((TachographViolation)(byte)violation["ViolationTypeId"]);
						}
					}

					if (reportData.Tables["DriverViolation"].Rows.Count > 0)
					{
						// Templates are read from the resources of the assembly that defines
						// TachographViolation, keyed by TachographViolationView_ plus the enum
						// name of the row's type.
						Assembly res = Assembly.GetAssembly(typeof(TachographViolation));

						ResourceManager rm = new ResourceManager("Telleza.Common.Properties.Resources", res);

						foreach (DataRow violationRow in reportData.Tables["DriverViolation"].Rows)
						{
							string resourceName = string.Format("TachographViolationView_{0}", Enum.GetName(typeof(TachographViolation), violationRow["ViolationTypeId"]));

							string violationText = violationRow["Volation"].ToString();

							string template = rm.GetString(resourceName);

							if (!string.IsNullOrEmpty(template))
							{
								// The template receives the row's Volation text as its single
								// argument, or a single space when that text is empty. Rows with
								// no template keep their text.
								violationRow["Volation"] = string.Format(template, (string.IsNullOrEmpty(violationText) ? " " : violationRow["Volation"].ToString()));
							}
						}
					}

					// With no drivers, a -1 driver gets one DriverViolation row of type 0. It also
					// gets one DriverViolationCount row per ViolationType row, which the earlier
					// step has already filled.
					if (reportData.Tables["Driver"].Rows.Count == 0)
					{
						var drivers = reportData.Tables["Driver"];
						var driver = drivers.NewRow();
						driver["DriverId"] = -1;
						driver["Name"] = string.Empty;
						drivers.Rows.Add(driver);

						var violationTypes = reportData.Tables["DriverViolation"];
						var violationType = violationTypes.NewRow();
						violationType["DriverId"] = -1;
						violationType["ViolationTypeId"] = 0;
						violationTypes.Rows.Add(violationType);

						foreach (DataRow violation in reportData.Tables["ViolationType"].Rows)
						{
							var violationTypeCount = reportData.Tables["DriverViolationCount"].NewRow();
							violationTypeCount["DriverId"] = -1;
							violationTypeCount["ViolationTypeId"] = violation["ViolationTypeId"];
							reportData.Tables["DriverViolationCount"].Rows.Add(violationTypeCount);
						}
					}
					break;

				case "REPORT.WARNINGSBYDRIVER":
				case "REPORT.WARNINGSBYOBJECT":
					// Type is converted to Int16 and checked against four codes, each selecting a
					// localized TypeText. A row whose Type cannot be converted throws inside the
					// try and is skipped without change.
					foreach (DataRow row in reportData.Tables["Alarm"].Rows)
					{
						try
						{
							if (Convert.ToInt16(row["Type"]) == 14)
							{
								row["TypeText"] = global::Telleza.Reporting.Properties.Resources.Warnings_PouringOff;
							}
							
							if (Convert.ToInt16(row["Type"]) == (short)WarningType.NoGpsInfoWarning)
							{
								row["TypeText"] = global::Telleza.Reporting.Properties.Resources.Warnings_NoGPSInfo;
							}

							if (Convert.ToInt16(row["Type"]) == (short)WarningType.CAN_DISABLED_MANUALLY)
							{
								row["TypeText"] = global::Telleza.Reporting.Properties.Resources.Warnings_CANDistanceDisabledManually;
							}

							if (Convert.ToInt16(row["Type"]) == 17)
							{
								row["TypeText"] = global::Telleza.Reporting.Properties.Resources.Warnings_CANDistanceManuallyIncreased;
							}
						}
						catch (Exception)
						{
						}
					}

					break;
			}

			// These checks run after the switch for every report, each guarded by its own report
			// id. An UNSUPPORTED temperature, in any case, is replaced by localized text.
			if (_reportDescription.ReportId == "REPORT.ROUTE" && reportData.Tables.Contains("Object"))
			{
				foreach (DataRow row in reportData.Tables["Object"].Rows)
				{
					if (row["AvgOfAvgTripTemperature"].ToString().Equals("UNSUPPORTED", StringComparison.InvariantCultureIgnoreCase))
					{
						row["AvgOfAvgTripTemperature"] = global::Telleza.Reporting.Properties.Resources.TemperatureSensorUnsupported;
					}
				}
			}

			// Adds an empty purposeOfTrip column when the returned TripStop table lacks one.
			if (_reportDescription.ReportId == "REPORT.DRIVERLOGBOOK" && reportData.Tables.Contains("TripStop") && !reportData.Tables["TripStop"].Columns.Contains("purposeOfTrip"))
			{
				reportData.Tables["TripStop"].Columns.Add("purposeOfTrip");
			}

			if (_reportDescription.ReportId == "REPORT.PROBLEMS" && reportData.Tables.Contains("Problems"))
			{
				// Reads ReportData rather than the parameter. Each caller assigns ReportData to
				// the same DataSet before calling PrepareData, so both name the same object.
				foreach (DataRow row in ReportData.Tables["Problems"].Rows)
				{
					// ProblemType must hold a string. 1 and 2 become localized labels, and any
					// other value, the empty string included, becomes NotAvailable.
					switch ((string) row["ProblemType"])
					{
						case "1":
							row["ProblemType"] = global::Telleza.Reporting.Properties.Resources.NoGps;
						   	break;
						case "2":
							row["ProblemType"] =  global::Telleza.Reporting.Properties.Resources.NoData;
							break;
						default:
							row["ProblemType"] = global::Telleza.Reporting.Properties.Resources.NotAvailable;
							break;
					}
				}
			}

			if (_reportDescription.ReportId == "REPORT.ESWS" && reportData.Tables.Contains("WarningSummary") && ReportData.Tables["WarningSummary"].Columns.Contains("WarningType"))
			{
				foreach (DataRow row in ReportData.Tables["WarningSummary"].Rows)
				{
					// WarningType must be an Int32. Each code from 7 to 12 gets its localized name
					// and a colour: the warning type's default when RowColor is empty, otherwise
					// the named colour converted. Other codes get white, as 255;255;255;.
					var warningType = (int)row["WarningType"];

					switch (warningType)
					{
						case 8:
							row["WarningName"] = global::Telleza.Reporting.Properties.Resources.StopInsideGeozone;
							if (row["RowColor"].ToString().Length == 0)
								row["RowColor"] = WarningTypeColor.WarningForeColorRGB(WarningType.StopInsideGeozone);
							else
								row["RowColor"] = WarningTypeColor.ColorNameToRGB(row["RowColor"].ToString());
							break;

						case 7:
							row["WarningName"] = global::Telleza.Reporting.Properties.Resources.StopOutsideGeozone;
							if (row["RowColor"].ToString().Length == 0)
								row["RowColor"] = WarningTypeColor.WarningForeColorRGB(WarningType.StopOutsideGeozone);
							else
								row["RowColor"] = WarningTypeColor.ColorNameToRGB(row["RowColor"].ToString());
							break;

						case 9:
							row["WarningName"] = global::Telleza.Reporting.Properties.Resources.Alarm;
							if (row["RowColor"].ToString().Length == 0)
								row["RowColor"] = WarningTypeColor.WarningForeColorRGB(WarningType.Alarm);
							else
								row["RowColor"] = WarningTypeColor.ColorNameToRGB(row["RowColor"].ToString());
							break;

						case 10:
							row["WarningName"] = global::Telleza.Reporting.Properties.Resources.Voltage;
							if (row["RowColor"].ToString().Length == 0)
								row["RowColor"] = WarningTypeColor.WarningForeColorRGB(WarningType.Voltage);
							else
								row["RowColor"] = WarningTypeColor.ColorNameToRGB(row["RowColor"].ToString());
							break;

						case 11:
							row["WarningName"] = global::Telleza.Reporting.Properties.Resources.DoorWhileMoving;
							if (row["RowColor"].ToString().Length == 0)
								row["RowColor"] = WarningTypeColor.WarningForeColorRGB(WarningType.DoorWhileMoving);
							else
								row["RowColor"] = WarningTypeColor.ColorNameToRGB(row["RowColor"].ToString());
							break;

						case 12:
							row["WarningName"] = global::Telleza.Reporting.Properties.Resources.DoorWhileStanding;
							if (row["RowColor"].ToString().Length == 0)
								row["RowColor"] = WarningTypeColor.WarningForeColorRGB(WarningType.DoorWhileStanding);
							else
								row["RowColor"] = WarningTypeColor.ColorNameToRGB(row["RowColor"].ToString());
							break;

						default:
							row["RowColor"] = "255;255;255;";
							break;
					}
				}
			}

			if(_reportDescription.ReportId == "REPORT.SPECIALUNIT" && reportData.Tables.Contains("SpecialUnit"))
			{
				// The two text columns are added when missing, and the set is accepted before rows
				// are filled in.
				if (!ReportData.Tables["SpecialUnit"].Columns.Contains("DistanceSourceType"))
				{
					ReportData.Tables["SpecialUnit"].Columns.Add(new DataColumn("DistanceSourceType", typeof(string)));
				}

				if (!ReportData.Tables["SpecialUnit"].Columns.Contains("FuelSourceType"))
				{
					ReportData.Tables["SpecialUnit"].Columns.Add(new DataColumn("FuelSourceType", typeof(string)));
				}

				ReportData.AcceptChanges();

				// Both id columns must exist to translate per row. If either is missing, every row
				// gets the localized not-available text in both columns.
				if(ReportData.Tables["SpecialUnit"].Columns.Contains("DistanceDataSourceTypeId") && ReportData.Tables["SpecialUnit"].Columns.Contains("FuelDataSourceTypeId"))
				{
					foreach (DataRow row in ReportData.Tables["SpecialUnit"].Rows)
					{
						// The ids are unboxed as Int32; the bool selects the fuel wording for the
						// second column.
						row["DistanceSourceType"] = DataSourceTypeIdToLocalizedString((int)row["DistanceDataSourceTypeId"],false);
						row["FuelSourceType"] = DataSourceTypeIdToLocalizedString((int)row["FuelDataSourceTypeId"],true);
					}
				}
				else
				{
					var unavailableStr = global::Telleza.Reporting.Properties.Resources.SourceNotAvailable;

					foreach (DataRow row in ReportData.Tables["SpecialUnit"].Rows)
					{
						row["DistanceSourceType"] = unavailableStr;
						row["FuelSourceType"] = unavailableStr;
					}
				}
			}
			 // Final acceptance marks every placeholder and edit from this method as Unchanged
			 // before the set is bound.
			 reportData.AcceptChanges();
		}

		private string DataSourceTypeIdToLocalizedString(int typeId,bool fuel)
		{
			// Id 1 gives Counter for fuel and GPS for distance, 2 gives CAN for both, and 3 gives
			// Level for fuel and Odometer for distance. Any other id returns the literal N/A,
			// which is not localized.
			switch (typeId)
			{
				case 1:
					return fuel ? global::Telleza.Reporting.Properties.Resources.Counter : global::Telleza.Reporting.Properties.Resources.GPS;
				case 2:
					return global::Telleza.Reporting.Properties.Resources.CAN;
				case 3:
					return fuel ? global::Telleza.Reporting.Properties.Resources.Level : global::Telleza.Reporting.Properties.Resources.Odometer;
				default:
					return "N/A";
			}
		}

		/// <summary>
		/// Gets the logo image bytes.
		/// </summary>
		/// <value>The logo image bytes.</value>
		private byte[] LogoImageBytes
		{
			get
			{
				// Once the flag is set, the cached Logo is returned, even when it was left null.
				if (_logoImageLoaded)
				{
					return Logo;
				}

				// The branding assembly is looked for in the application base directory, which
				// decides between the branding logo and the embedded default.
				string logoPath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Brand.dll");

				if (File.Exists(logoPath))
				{
					Assembly brandResourceAssembly = null;

					try
					{
						// A load failure is logged at debug level only, and the method goes on
						// with no branding logo.
						brandResourceAssembly = Assembly.LoadFile(logoPath);
					}
					catch (Exception exception)
					{
						if (Logger.IsDebugEnabled)
						{
							Logger.Debug("Unable to load branding resource assembly", exception);
						}
					}

					if (brandResourceAssembly != null)
					{
						// The logo is read from the Brand resource set under Report_Logo in the
						// culture of the embedded resources. It is saved in its own raw format,
						// not converted to JPEG.
						var rm = new ResourceManager("Brand", brandResourceAssembly);
						var logo = rm.GetObject("Report_Logo", Properties.Resources.Culture) as Bitmap;

						if (logo != null)
						{
							try
							{
								using (var imageBuffer = new MemoryStream())
								{
									logo.Save(imageBuffer, logo.RawFormat);
									Logo = imageBuffer.ToArray();
								}
							}
							catch (Exception exception)
							{
								if (Logger.IsWarnEnabled)
								{
									Logger.Warn("Unable to set logo.", exception);
								}
							}
						}
					}

					// The flag is set whenever the branding file exists, whether or not a logo was
					// extracted, so later calls return that cached result, possibly null.
					_logoImageLoaded = true;
				}
				else
				{
					// The flag is not set on this branch, so each call re-encodes the embedded
					// logo as JPEG and replaces Logo.
					var logo = Properties.Resources.Logo_Jalterex_jpg;

					using (var imageBuffer = new MemoryStream())
					{
						logo.Save(imageBuffer, System.Drawing.Imaging.ImageFormat.Jpeg);
						Logo = imageBuffer.ToArray();
					}
				}

				return Logo;
			}
		}

		private static void LocalizeLocation(DataSet dataSet, string table, string column)
		{
			// Returns quietly when the table or column is missing, so callers can pass optional
			// tables.
			if (!dataSet.Tables.Contains(table))
			{
				return;
			}

			if (!dataSet.Tables[table].Columns.Contains(column))
			{
				return;
			}

			foreach (DataRow row in dataSet.Tables[table].Rows)
			{
				// DBNull and empty cells are skipped. Other values are used as resource keys, and
				// a key with no resource leaves the cell unchanged.
				string value = row[column] != DBNull.Value ? row[column].ToString() : String.Empty;

				if (!String.IsNullOrEmpty(value))
				{
					string location = global::Telleza.Reporting.Properties.Resources.ResourceManager.GetString(value);

					if (!String.IsNullOrEmpty(location))
					{
						row[column] = location;
					}
				}
			}
		}

		/// <summary>
		/// Gets or sets the logo.
		/// </summary>
		/// <value>The logo.</value>
		public byte[] Logo { get; private set; }
		
		/// <summary>
		/// Handles the InitReport event of the panel control.
		/// </summary>
		/// <param name="sender">The source of the event.</param>
		/// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
		private void panel_InitReport(object sender, EventArgs e)
		{
			// Shows the report without fetching data. An empty typed set gets its logo table and
			// placeholders, is bound to the document and announced through ReportDataChanged.
			DataSet dataSet = CreateReportDataSet();
			ReportData = dataSet;
			PrepareData(dataSet);
			_reportDocument.SetDataSource(dataSet);
			OnReportDataChanged();
		}

		/// <summary>
		/// Creates the report data set.
		/// </summary>
		/// <returns>Data set defining report data structure.</returns>
		private DataSet CreateReportDataSet()
		{
			// The common assembly is loaded by simple name. It is needed only for the default case
			// below, which resolves a type inside it.
			var assembly = Assembly.Load("Telleza.Common");

			switch(ReportDescription.ReportId)
			{
				 // These ids name their typed set directly, because their ResourceBaseName would
				 // not map to it.
				 case "REPORT.GEOFENCEEXTENDED": 
					return new Common.Reporting.DataSets.Geofence.ExtendedGeofencing();
				
                case "REPORT.GeofencingGlobal":
                    return new Common.Reporting.DataSets.Geofence.GeofencingGlobal();
			
				case "REPORT.TRIPSTOPDRIVERS":
                case "REPORT.TRIPSTOPWORKTIME":
                    return new Common.Reporting.DataSets.TripStop();
				
				case "REPORT.DRIVINGQUALITYBYOBJECT":
                    return new Common.Reporting.DataSets.DrivingQuality();

				case "REPORT.DRIVINGQUALITYBYOBJECTADV":
                    return new Common.Reporting.DataSets.DrivingQuality();

			default: 
				// Every occurrence of the prefix is removed. A base name made of that prefix plus
				// .Route gives the DataSets namespace plus .Route.
				var suffix = ReportDescription.ResourceBaseName.Replace("Telleza.Reporting.Reports", string.Empty);
				var typeName = "Telleza.Common.Reporting.DataSets" + suffix;
				// The lookup is case-sensitive and returns null for an unknown name.
				// Activator.CreateInstance then throws ArgumentNullException, and a type that is
				// not a DataSet fails the cast.
				Type type = assembly.GetType(typeName);
				object dataSet = Activator.CreateInstance(type);
				return (DataSet)dataSet;
			}
		}
	}
}
