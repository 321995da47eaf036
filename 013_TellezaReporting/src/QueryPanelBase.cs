/*
 * Builds a WinForms base panel that collects report request parameters, asks subscribers for the
 * data that fills its controls, and fills and localizes the Crystal Reports document of the
 * attached Report. On Load the panel either requests query data at once and raises InitReport, or,
 * when RequireData is set, requests it on a thread-pool thread and marshals SetData and report
 * generation back to the UI thread. GetQuery rebuilds RequestParameters through the overridable
 * SetRequestParameters, records and clamps the date range, and serializes every parameter into a
 * Query dataset that travels with the GenerateReport event. When the report document refreshes,
 * formula fields are filled from the current request parameters, localized resource strings and
 * the report's Dictionary table, so they reflect whatever the last GetQuery built. Setting Report
 * also copies localized property values onto report objects by reflection.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Resources;
using System.Threading;
using System.Windows.Forms;
using System.Xml;
using CrystalDecisions.CrystalReports.Engine;
using Telleza.Common;
using Telleza.Common.Reporting.DataSets;
using Jalterex.Globalization;
using Jalterex.Logging;
using Telleza.Reporting.Properties;

namespace Telleza.Reporting
{
    /// <summary>
    /// Base user control for query panels; SetData, SetRequestParameters, IsDateParametersOnAir and
    /// the date setters are empty or minimal here and are the points a derived panel can override,
    /// while hosts talk to it through the four events.
    /// </summary>
    public class QueryPanelBase : UserControl
    {
        #region Private variables

        /// <summary>
        /// Marker looked for in a formula field's text; when found, the Dictionary value replaces
        /// just the marker instead of the whole text being overwritten.
        /// </summary>
        private const string FormulaFieldParameterPlaceHolder = "000000";
        /// <summary>
        /// Second marker, tried only when the six-zero marker was not found, so a template holding
        /// both gets only the six-zero one replaced.
        /// </summary>
        private const string FormulaFieldTimeSpanParameterPlaceHolder = "00:00:00";

        /// <summary>
        /// Backing delegate for EnableOperationsHandler, raised from the ReportState setter.
        /// </summary>
        private EventHandler<EnableOperationsEventArgs> _enableOperationsHandler;
        /// <summary>
        /// Data returned by the last QueryDataRequired handler; SetData and RefreshQueryPanel reuse
        /// it, and it stays null until some handler has returned a value.
        /// </summary>
        protected DataSet QueryData;

        /// <summary>
        /// Dataset built by the most recent GetQuery; LastQueryByDriverId inspects it to choose
        /// between the driver and object-number labels.
        /// </summary>
        protected DataSet Query;
        /// <summary>
        /// Parameters keyed by name; SetRequestParameters replaces the whole dictionary on each
        /// GetQuery, and InsertOrUpdateRequestParameter adds or overwrites entries by name.
        /// </summary>
        protected Dictionary<string, IParameter> RequestParameters = new Dictionary<string, IParameter>();

        /// <summary>
        /// Backing value for RequireData; while it is false InitData does nothing, so no background
        /// data request is started.
        /// </summary>
        protected bool requireData;
        protected bool requireInitialQueryData;

        private Report _report;
        private QueryDataRequiredHandler _queryDataRequiredHandler;
        private GenerateReportHandler _generateReportHandler;

        private EventHandler _initReport;

        private ReportState _reportState;
        /// <summary>
        /// Original texts of formula fields that held a placeholder, keyed by field name, so later
        /// refreshes rebuild from the template after the placeholder in the live text has been
        /// overwritten.
        /// </summary>
        private readonly Dictionary<string, string> _reportFormulaFields = new Dictionary<string, string>();

        /// <summary>
        /// GetCurrentMethod runs in this class's field initializer, so the logger is always named
        /// after QueryPanelBase, also for derived panels.
        /// </summary>
        protected readonly ILog Logger = LogManager.GetLogger(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);

        private IContainer components;
        protected GroupBox groupBox1;

        #endregion

        #region Public properties

        /// <summary>
        /// Fallback client name, used for the ClientName formula fields only when
        /// ClientContext.Default.ClientName is null or empty.
        /// </summary>
        public string ClientName { get; set; }

        #region Events

        public event EventHandler<EnableOperationsEventArgs> EnableOperationsHandler
        {
            add
            {
                EventHandler<EnableOperationsEventArgs> handler = _enableOperationsHandler;

                // Lock-free subscribe: read the delegate, build the combined one, and publish it
                // with CompareExchange only if the field still holds what was read; if another
                // thread changed it meanwhile, CompareExchange returns the newer delegate and the
                // loop retries with that.
                EventHandler<EnableOperationsEventArgs> assumed;
                do
                {
                    assumed = handler;
                    EventHandler<EnableOperationsEventArgs> combined = (EventHandler<EnableOperationsEventArgs>)Delegate.Combine(assumed, value);
                    handler = Interlocked.CompareExchange(ref _enableOperationsHandler, combined, assumed);
                } while (handler != assumed);
            }
            remove
            {
                EventHandler<EnableOperationsEventArgs> handler = _enableOperationsHandler;

                // Removal uses the same retry loop; Delegate.Remove yields null once the last
                // handler is gone, which the null checks before raising rely on.
                EventHandler<EnableOperationsEventArgs> assumed;
                do
                {
                    assumed = handler;
                    EventHandler<EnableOperationsEventArgs> removed = (EventHandler<EnableOperationsEventArgs>)Delegate.Remove(assumed, value);
                    handler = Interlocked.CompareExchange(ref _enableOperationsHandler, removed, assumed);
                } while (handler != assumed);
            }
        }

        #endregion

        #endregion

        #region Constructors

        public QueryPanelBase()
        {
            InitializeComponent();
        }

        #endregion

        #region Query panel members

        /// <summary>
        /// Assigning a report hooks its document refresh and localizes the document for the current
        /// UI culture.
        /// </summary>
        public Report Report
        {
            get { return _report; }
            set
            {
                _report = value;

                if (_report != null)
                {
                    // Each refresh of the document refills its formula fields through
                    // SetReportDocumentFields.
                    _report.ReportDocument.RefreshReport += ReportDocument_RefreshReport;
                }

                // Localization errors are logged and swallowed so that assigning a Report is not
                // aborted by a missing or bad resource.
                try
                {
                    ApplyResources(CultureInfo.CurrentUICulture);
                }
                catch (Exception exc)
                {
                    Logger.Error("In ApplyResources", exc);
                }
            }
        }

        public bool RequireData
        {
            get { return requireData; }
        }

        public bool RequireInitialQueryData
        {
            get { return requireInitialQueryData; }
        }

        public event QueryDataRequiredHandler QueryDataRequired
        {
            add
            {
                QueryDataRequiredHandler handler = _queryDataRequiredHandler;

                // Same compare-and-swap subscription loop as EnableOperationsHandler, applied to
                // the data-request delegate.
                QueryDataRequiredHandler assumed;
                do
                {
                    assumed = handler;
                    QueryDataRequiredHandler combined = (QueryDataRequiredHandler)Delegate.Combine(assumed, value);
                    handler = Interlocked.CompareExchange(ref _queryDataRequiredHandler, combined, assumed);
                } while (handler != assumed);
            }
            remove
            {
                QueryDataRequiredHandler handler = _queryDataRequiredHandler;

                QueryDataRequiredHandler assumed;
                do
                {
                    assumed = handler;
                    QueryDataRequiredHandler removed = (QueryDataRequiredHandler)Delegate.Remove(assumed, value);
                    handler = Interlocked.CompareExchange(ref _queryDataRequiredHandler, removed, assumed);
                } while (handler != assumed);
            }
        }

        public event GenerateReportHandler GenerateReport
        {
            add
            {
                GenerateReportHandler handler = _generateReportHandler;

                // Same compare-and-swap loop, for the delegate that receives the built query.
                GenerateReportHandler assumed;
                do
                {
                    assumed = handler;
                    GenerateReportHandler combined = (GenerateReportHandler)Delegate.Combine(assumed, value);
                    handler = Interlocked.CompareExchange(ref _generateReportHandler, combined, assumed);
                } while (handler != assumed);
            }
            remove
            {
                GenerateReportHandler handler = _generateReportHandler;

                GenerateReportHandler assumed;
                do
                {
                    assumed = handler;
                    GenerateReportHandler removed = (GenerateReportHandler)Delegate.Remove(assumed, value);
                    handler = Interlocked.CompareExchange(ref _generateReportHandler, removed, assumed);
                } while (handler != assumed);
            }
        }

        public event EventHandler InitReport
        {
            add
            {
                EventHandler handler = _initReport;

                // Same compare-and-swap loop, for InitReport.
                EventHandler assumed;
                do
                {
                    assumed = handler;
                    EventHandler combined = (EventHandler)Delegate.Combine(assumed, value);
                    handler = Interlocked.CompareExchange(ref _initReport, combined, assumed);
                } while (handler != assumed);
            }
            remove
            {
                EventHandler handler = _initReport;

                EventHandler assumed;
                do
                {
                    assumed = handler;
                    EventHandler removed = (EventHandler)Delegate.Remove(assumed, value);
                    handler = Interlocked.CompareExchange(ref _initReport, removed, assumed);
                } while (handler != assumed);
            }
        }

        protected virtual void OnInitReport()
        {
            // Raised from a local copy so an unsubscribe on another thread between the null check
            // and the call cannot lead to invoking null.
            EventHandler handler = _initReport;

            if (handler != null)
            {
                handler(this,EventArgs.Empty);
            }
        }


        /// <summary>
        /// Empty here; called with QueryData on load and from SetDataThreadSafe, which can pass
        /// null when no QueryDataRequired handler has supplied data.
        /// </summary>
        public virtual void SetData(DataSet data)
        {
        }

        /// <summary>
        /// Order matters: parameters are rebuilt, the period is remembered, DateTo is clamped, and
        /// only then are the values serialized, so the returned dataset always carries the clamped
        /// DateTo.
        /// </summary>
        public virtual DataSet GetQuery()
        {
            SetRequestParameters();

            // Runs before validation, so a DateTo later than now is remembered as entered rather
            // than as clamped.
            RememberSelectedParameters();

            ValidateRequestParameters();

            // Each parameter becomes one row of the typed Query table holding its name and its
            // value in XML string form.
            var query = new Query();
            foreach (var p in RequestParameters)
            {
                query.Tables["Query"].Rows.Add(new object[] {p.Key, p.Value.ValueXmlString});
            }

            Query = query;
            return Query;
        }

        /// <summary>
        /// Stores the chosen period in ReportManager only when RememberLastReportPeriod is on; a
        /// missing DateFrom or DateTo leaves the stored value unchanged.
        /// </summary>
        private void RememberSelectedParameters()
        {
            if (!ReportManager.RememberLastReportPeriod)
            {
                return;
            }

            if (RequestParameters.ContainsKey("DateFrom"))
            {
                // The casts expect DateTime values; any other value type under these keys throws
                // InvalidCastException out of GetQuery.
                ReportManager.LastDateFrom = (DateTime) RequestParameters["DateFrom"].Value;
            }

            if (RequestParameters.ContainsKey("DateTo"))
            {
                ReportManager.LastDateTo = (DateTime) RequestParameters["DateTo"].Value;
            }
        }

        /// <summary>
        /// Keeps DateTo from lying in the future; earlier or equal values and a missing DateTo are
        /// left alone.
        /// </summary>
        private void ValidateRequestParameters()
        {
            if (!RequestParameters.ContainsKey("DateTo"))
            {
                return;
            }

            var dateTo = (DateTime) RequestParameters["DateTo"].Value;
            var now = DateTime.Now;

            if (dateTo > now)
            {
                // Rebuilt from its parts to drop sub-second precision: if now is 14:05:37.842,
                // DateTo becomes 14:05:37.000 of today.
                RequestParameters["DateTo"].Value = new DateTime(now.Year, now.Month, now.Day, now.Hour, now.Minute, now.Second);
            }
        }

        /// <summary>
        /// Base parameter set holds only the local time zone id; an override that replaces the
        /// dictionary without calling this drops TimeZoneId from the query.
        /// </summary>
        protected virtual void SetRequestParameters()
        {
            RequestParameters = new Dictionary<string, IParameter>()
            {
                {"TimeZoneId", new Parameter("TimeZoneId", typeof (System.TimeZoneInfo), ParameterType.TimeZoneId, System.TimeZoneInfo.Local.Id)}
            };
        }

        /// <summary>
        /// Reapplies cached QueryData without asking subscribers again, which also triggers
        /// GenerateReport; with no cached data nothing happens.
        /// </summary>
        public virtual void RefreshQueryPanel()
        {
            if (QueryData != null)
            {
                SetDataThreadSafe(QueryData);
            }
        }

        /// <summary>
        /// Default panels report no live date parameters, and the two date setters below do nothing
        /// here.
        /// </summary>
        public virtual bool IsDateParametersOnAir()
        {
            return false;
        }

        public virtual void SetDateTimeFrom(DateTime fromValue)
        {
        }

        public virtual void SetDateTimeRange(DateTime fromValue, DateTime toValue)
        {
        }

        #endregion

        #region Query panel window members

        /// <summary>
        /// Setting the state notifies EnableOperationsHandler subscribers with the new value;
        /// without subscribers only the state is stored.
        /// </summary>
        public ReportState ReportState
        {
            get { return _reportState; }
            set
            {
                _reportState = value;

                if (_enableOperationsHandler == null)
                {
                    return;
                }

                var args = new EnableOperationsEventArgs(_reportState);

                _enableOperationsHandler(this, args);
            }
        }

        /// <summary>
        /// Pulls query data from the subscriber; with several subscribers only the last handler's
        /// return value is kept, as for any multicast delegate with a result. With none, QueryData
        /// keeps its earlier value. Report must be set, since its ReportId goes into the arguments.
        /// </summary>
        protected void OnQueryDataRequired()
        {
            var handler = _queryDataRequiredHandler;

            if (handler != null)
            {
                QueryData = handler(this, new QueryDataRequiredEventArgs(_report.ReportDescription.ReportId));
            }
        }

        protected void OnGenerateReport()
        {
            var handler = _generateReportHandler;

            if (handler != null)
            {
                // GetQuery runs only when someone listens, so parameters are rebuilt and the
                // period remembered only on an actual generate request.
                handler(this, new GenerateReportEventArgs(_report.ReportDescription.ReportId, GetQuery()));
            }
        }

        protected void InsertOrUpdateRequestParameters(IEnumerable<IParameter> parameters)
        {
            foreach (var p in parameters)
            {
                InsertOrUpdateRequestParameter(p);
            }
        }

        /// <summary>
        /// A second parameter with the same Name replaces the first instead of throwing a
        /// duplicate-key error.
        /// </summary>
        protected void InsertOrUpdateRequestParameter(IParameter parameter)
        {
            if (RequestParameters.ContainsKey(parameter.Name))
            {
                RequestParameters[parameter.Name] = parameter;
            }
            else
            {
                RequestParameters.Add(parameter.Name, parameter);
            }
        }

        #endregion

        #region Report document fields methods

        /// <summary>
        /// Sets the text of each field whose name has a non-blank value in the dictionary; fields
        /// with no entry or a whitespace value keep their current text.
        /// </summary>
        protected virtual void SetReportFormulaFields(FormulaFieldDefinitions fields, IDictionary<string, string> values)
        {
            foreach (FormulaFieldDefinition field in fields)
            {
                var name = field.Name;

                string value;

                if (values.TryGetValue(name, out value) && !string.IsNullOrWhiteSpace(value))
                {
                    field.Text = value;
                }
            }
        }

        /// <summary>
        /// Yields the given document first, then recursively each of its subreports, lazily as the
        /// caller enumerates.
        /// </summary>
        protected IEnumerable<ReportDocument> GetReportDocuments(ReportDocument report)
        {
            yield return report;

            // A subreport yields only itself, so the walk goes no deeper than one level below a
            // document that is not a subreport.
            if (!report.IsSubreport)
            {
                var subreports = report.Subreports.Cast<ReportDocument>().SelectMany(GetReportDocuments);

                foreach (var subReport in subreports)
                {
                    yield return subReport;
                }
            }
        }

        /// <summary>
        /// Sets all the main and subreports formula fields
        /// </summary>
        protected virtual void SetReportDocumentFields()
        {
            // Built from the current RequestParameters, so date fields reflect the last GetQuery,
            // and applied to every document before the Dictionary pass below.
            var formulaFields = GetForumulaFields();

            foreach (var report in GetReportDocuments(Report.ReportDocument))
            {
                SetReportFormulaFields(report.DataDefinition.FormulaFields, formulaFields);
            }

            // The Dictionary pass touches only the main report's formula fields, and only keys
            // defined there; other keys are skipped without error.
            if (Report.ReportData != null && Report.ReportData.Tables.Contains("Dictionary"))
            {
                var definedFormulaFields = new List<string>();

                foreach (FormulaFieldDefinition formulaField in Report.ReportDocument.DataDefinition.FormulaFields)
                {
                    if (formulaField != null)
                    {
                        definedFormulaFields.Add(formulaField.Name);
                    }
                }

                foreach (DataRow row in Report.ReportData.Tables["Dictionary"].Rows)
                {
                    // Declared outside the try so the catch blocks can name the field that failed.
                    var key = "";

                    try
                    {
                        key = row["Key"].ToString();

                        if (!definedFormulaFields.Contains(key))
                        {
                            continue;
                        }

                        // Dictionary values arrive culture-neutral with a type name and are
                        // rendered in the current culture before insertion.
                        var value = localFromNeutral(row["Value"].ToString(), row["Type"].ToString());

                        var text = Report.ReportDocument.DataDefinition.FormulaFields[key].Text;

                        var placeHolderReplaced = false;

                        if (!string.IsNullOrEmpty(text))
                        {
                            // The cached template is checked as well because after the first
                            // refresh the live text no longer holds the marker: a text ending in
                            // 000000 with value 12 is cached, set to end in 12, and on the next
                            // refresh rebuilt from the cache with the new value.
                            if (text.Contains(FormulaFieldParameterPlaceHolder)||
                                _reportFormulaFields.ContainsKey(key) && _reportFormulaFields[key].Contains(FormulaFieldParameterPlaceHolder))
                            {
                                if (_reportFormulaFields.ContainsKey(key))
                                {
                                    text = _reportFormulaFields[key].Replace(FormulaFieldParameterPlaceHolder, value);
                                }
                                else
                                {
                                    // First sighting of the marker: the untouched template is
                                    // cached before it is overwritten.
                                    _reportFormulaFields[key] = text;
                                    text = text.Replace(FormulaFieldParameterPlaceHolder, value);
                                }

                                placeHolderReplaced = true;
                            }
                        }

                        if (!placeHolderReplaced && !string.IsNullOrEmpty(text))
                        {
                            if (text.Contains(FormulaFieldTimeSpanParameterPlaceHolder) ||
                                _reportFormulaFields.ContainsKey(key) && _reportFormulaFields[key].Contains(FormulaFieldTimeSpanParameterPlaceHolder))
                            {
                                if (_reportFormulaFields.ContainsKey(key))
                                {
                                    text = _reportFormulaFields[key].Replace(FormulaFieldTimeSpanParameterPlaceHolder, value);
                                }
                                else
                                {
                                    _reportFormulaFields[key] = text;
                                    text = text.Replace(FormulaFieldTimeSpanParameterPlaceHolder, value);
                                }

                                placeHolderReplaced = true;
                            }
                        }

                        // Without any marker the whole field becomes a quoted string literal with
                        // inner quotes doubled, so value Ab"c gives "Ab""c".
                        if (!placeHolderReplaced)
                        {
                            text = string.Format(CultureInfo.InvariantCulture, "\"{0}\"", EscapeFormulaText(value));
                        }

                        Report.ReportDocument.DataDefinition.FormulaFields[key].Text = text;
                    }
                    catch (System.Runtime.InteropServices.COMException exc)
                    {
                        // Errors with this COM code are dropped silently; every other failure is
                        // logged with its key, and processing moves on to the next row.
                        if (exc.ErrorCode != -2147352565) // -2147352565 index from collection does not exist error
                            Logger.Error(string.Format(CultureInfo.InvariantCulture, "Setting ReportDocument Field \"{0}\" FAILED", key), exc);
                    }
                    catch (Exception exc)
                    {
                        Logger.Error(string.Format(CultureInfo.InvariantCulture, "Setting ReportDocument Field \"{0}\" FAILED", key), exc);
                    }
                }
            }
        }

        #endregion

        #region Localization methods

        /// <summary>
        /// Localizes the attached report for the current UI culture.
        /// </summary>
        protected virtual void ApplyResources()
        {
            ApplyResources(CultureInfo.CurrentUICulture);
        }

        protected virtual void ApplyResources(CultureInfo culture)
        {
            // Report must be set here; with no ResourceBaseName the report stays unlocalized and
            // only a debug message is written.
            var baseName = Report.ReportDescription.ResourceBaseName;

            if (!string.IsNullOrEmpty(baseName))
            {
                Logger.InfoFormat(CultureInfo.InvariantCulture, "Setting report resources from baseName: {0}, Culture: {1}", baseName, culture.Name);

                // Resources come from the assembly of the runtime type, so a derived panel in
                // another assembly supplies its own resource files.
                var assembly = Assembly.GetAssembly(GetType());

                var reader = new ResourceManager(baseName, assembly);
                ApplyResources(_report.ReportDocument, reader, culture);
            }
            else
            {
                Logger.Debug("ResourceBaseName not set for report. Report will not be localized.");
            }
        }

        /// <summary>
        /// Visits report objects and formula fields of the main document and of each direct
        /// subreport, using the object or field name as the resource key prefix.
        /// </summary>
        private void ApplyResources(ReportDocument reportDocument, ResourceManager resourceManager, CultureInfo culture)
        {
            foreach (ReportObject reportObject in reportDocument.ReportDefinition.ReportObjects)
            {
                ApplyProperties(reportObject, reportObject.Name, resourceManager, culture);
            }

            foreach (FormulaFieldDefinition formulaField in reportDocument.DataDefinition.FormulaFields)
            {
                ApplyProperties(formulaField, formulaField.Name, resourceManager, culture);
            }

            for (var i = 0; i < reportDocument.Subreports.Count; i++)
            {
                // update labels
                foreach (ReportObject reportObject in reportDocument.Subreports[i].ReportDefinition.ReportObjects)
                {
                    ApplyProperties(reportObject, reportObject.Name, resourceManager, culture);
                }
                // update fields
                foreach (FormulaFieldDefinition formulaField in reportDocument.Subreports[i].DataDefinition.FormulaFields)
                {
                    ApplyProperties(formulaField, formulaField.Name, resourceManager, culture);
                }
            }
        }

        /// <summary>
        /// For every public property it looks up a resource named prefix.Property, e.g. Text1.Text
        /// for property Text of object Text1, and assigns it when found and writable.
        /// </summary>
        private void ApplyProperties(object value, string parentPrefix, ResourceManager resourceManager, CultureInfo culture)
        {
            var type = value.GetType();

            foreach (var propertyInfo in type.GetProperties())
            {
                var name = propertyInfo.Name;

                if (!string.IsNullOrEmpty(parentPrefix))
                {
                    name = parentPrefix + "." + name;
                }

                var resourceValue = resourceManager.GetObject(name, culture);

                if (resourceValue != null)
                {
                    // needs to be handled as font, because .SetValue() introduces errors with font size (1em = new value) when it is used more than once
                    if (propertyInfo.Name.Equals("Font", StringComparison.Ordinal) && resourceValue is System.Drawing.Font)
                    {
                        // If the type has no public ApplyFont(Font) method, the font resource is
                        // ignored rather than falling back to SetValue.
                        var applyFontMethod = type.GetMethod("ApplyFont", new[] { typeof(System.Drawing.Font) });
                        if (applyFontMethod != null)
                        {
                            applyFontMethod.Invoke(value, new[] { resourceValue });
                        }
                    }
                    else if (propertyInfo.CanWrite)
                    {
                        propertyInfo.SetValue(value, resourceValue, null);
                    }
                }

                // Unit formats are looked up for every property whether or not a plain resource
                // was found, e.g. under the key Text1.Text.Format.Volume.
                FormatUnits(value, resourceManager, culture, name, propertyInfo, ".Format.Volume", _report.CurrentDisplayUnitsConverter.VolumeUnits);
                FormatUnits(value, resourceManager, culture, name, propertyInfo, ".Format.Speed", _report.CurrentDisplayUnitsConverter.SpeedUnits);
                FormatUnits(value, resourceManager, culture, name, propertyInfo, ".Format.Distance", _report.CurrentDisplayUnitsConverter.DistanceUnits);
                FormatUnits(value, resourceManager, culture, name, propertyInfo, ".Format.FuelEfficiency", _report.CurrentDisplayUnitsConverter.FuelEfficiencyUnits);

                // Recurses only into reference-type properties from namespaces not starting with
                // System, so strings and fonts are not walked while nested report objects are,
                // with the prefix extended, e.g. Box1.Border.
                if (propertyInfo.PropertyType.Namespace != null && (!propertyInfo.PropertyType.IsPrimitive && !propertyInfo.PropertyType.IsValueType && !propertyInfo.PropertyType.Namespace.StartsWith("System")))
                {
                    var child = propertyInfo.GetValue(value, null);
                    if (child != null)
                    {
                        ApplyProperties(child, string.IsNullOrEmpty(parentPrefix) ? propertyInfo.Name : parentPrefix + "." + propertyInfo.Name, resourceManager, culture);
                    }
                }
            }
        }

        /// <summary>
        /// Writes a unit-bearing string into the property when a matching format resource exists,
        /// so labels follow the current display units.
        /// </summary>
        private static void FormatUnits(object value, ResourceManager resourceManager, CultureInfo culture,
                                 string resourceName, PropertyInfo propertyInfo, string formatType, string unitsString)
        {
            var stringFormatName = resourceName + formatType;

            var stringFormat = resourceManager.GetString(stringFormatName, culture);

            if (!string.IsNullOrEmpty(stringFormat) && propertyInfo.CanWrite)
            {
                // Only one argument is supplied, so the format must use {0} and no {1}; "Fuel
                // ({0})" with units l gives "Fuel (l)".
                if (stringFormat.Contains("{0}") && !stringFormat.Contains("{1}"))
                {
                    propertyInfo.SetValue(value,
                        string.Format(CultureInfo.CurrentCulture, stringFormat, unitsString), null);
                }
            }
        }

        #endregion

        #region Events

        /// <summary>
        /// Entry point of the data flow, hooked to Load in InitializeComponent.
        /// </summary>
        private void QueryPanel_Load(object sender, EventArgs e)
        {
            if (_report != null)
            {
                if (_report.FirstLoad)
                {
                    // FirstLoad is cleared before the work, so a later Load of the same report
                    // takes the other branch.
                    _report.FirstLoad = false;

                    OnQueryDataRequired();
                    SetData(QueryData);
                    OnInitReport();
                }
                else
                {
                    // These four report ids reload their query data synchronously on every load,
                    // like a first load; any other report goes through InitData.
                    switch (_report.ReportDescription.ReportId)
                    {
                        case "REPORT.DRIVENDISTANCE":
                        case "REPORT.WORKHOURS":
                        case "REPORT.TACHOACTIVITY":
                        case "REPORT.TACHOWORKTIMESUMMARY":
                            OnQueryDataRequired();
                            SetData(QueryData);
                            OnInitReport();
                            break;
                        default:
                            InitData();
                            break;
                    }
                }
            }
            else
            {
                InitData();
            }
        }

        /// <summary>
        /// Starts a background data request only when RequireData is true; the result is applied
        /// later on the UI thread.
        /// </summary>
        private void InitData()
        {
            if (RequireData)
            {
                ThreadPool.QueueUserWorkItem(delegate(object state)
                {
                    try
                    {
                        // The caller's UI culture is passed as the work-item state and set on the
                        // pool thread so resource lookups during the request use the same
                        // language.
                        Thread.CurrentThread.CurrentUICulture = state as CultureInfo;

                        OnQueryDataRequired();

                        SetDataThreadSafe(QueryData);
                    }
                    catch (Exception exc)
                    {
                        // Exceptions are logged here because an unhandled exception on a
                        // thread-pool thread ends the process.
                        Logger.Error(exc);
                    }
                }, CultureInfo.CurrentUICulture);
            }
        }

        /// <summary>
        /// Crystal refresh hook: formula fields are refilled each time the document refreshes, so
        /// they follow the latest parameters.
        /// </summary>
        private void ReportDocument_RefreshReport(object sender, EventArgs e)
        {
            SetReportDocumentFields();
        }

        #endregion

        #region Private helpers

        /// <summary>
        /// True when the last built Query holds a DriverId0 key; selects the Driver caption over
        /// ObjectNumber.
        /// </summary>
        private bool LastQueryByDriverId()
        {
            if (Query != null && Query.Tables.Contains("Query"))
            {
                return Query.Tables["Query"].Rows.Cast<DataRow>().Any(row => row["Key"].ToString() == "DriverId0");
            }

            return false;
        }

        /// <summary>
        /// Turns an XML-neutral value into current-culture text by its type name; in de-DE,
        /// System.Double 1234.5 gives 1234,50, and System.TimeSpan PT1H30M gives 01:30:00. Unknown
        /// types are returned unchanged.
        /// </summary>
        private string localFromNeutral(string neutralValue, string typeName)
        {
            var local = CultureInfo.CurrentCulture;

            if (typeName == typeof(double).ToString())
            {
                var number = XmlConvert.ToDouble(neutralValue);
                return number.ToString("F", local);
            }
            if (typeName == typeof(int).ToString())
            {
                var number = XmlConvert.ToInt32(neutralValue);
                return number.ToString(local);
            }
            if (typeName == typeof(DateTime).ToString())
            {
                var date = XmlConvert.ToDateTime(neutralValue, XmlDateTimeSerializationMode.Local);
                return date.ToString(local);
            }
            if (typeName == typeof(TimeSpan).ToString())
            {
                var t = XmlConvert.ToTimeSpan(neutralValue);
                return t.ToString();
            }

            return neutralValue;
        }

        /// <summary>
        /// Doubles quotes for use inside a Crystal double-quoted literal; null passes through
        /// unchanged.
        /// </summary>
        private static string EscapeFormulaText(string value)
        {
            return value == null ? value : value.Replace("\"", "\"\"");
        }

        // delegate for method call from background thread BeginInvoke
        delegate void SetDataThreadSafeHandler(DataSet data);

        /// <summary>
        /// Marshals to the UI thread when needed, then fills the controls and requests report
        /// generation in that order.
        /// </summary>
        private void SetDataThreadSafe(DataSet data)
        {
            if (InvokeRequired)
            {
                // BeginInvoke returns at once; this method runs again on the UI thread, where
                // InvokeRequired is false and the else branch does the work.
                BeginInvoke(new SetDataThreadSafeHandler(SetDataThreadSafe), new object[] { data });
            }
            else
            {
                SetData(data);
                OnGenerateReport();
            }
        }

        /// <summary>
        /// Collects formula-field texts keyed by field name, later matched against every document's
        /// formula fields.
        /// </summary>
        private Dictionary<string, string> GetForumulaFields()
        {
            var formulaFields = new Dictionary<string, string>();

            if (RequestParameters.ContainsKey("DateFrom"))
            {
                var dateFrom = (DateTime)RequestParameters["DateFrom"].Value;

                // Invariant numbers form a Crystal date-time literal: 09:05:07 gives
                // DateTime(year, month, day, 9, 5, 7) with no leading zeros.
                formulaFields.Add("DateTimeFrom", string.Format(CultureInfo.InvariantCulture, "DateTime({0}, {1}, {2}, {3}, {4}, {5})",
                    dateFrom.Year, dateFrom.Month, dateFrom.Day, dateFrom.Hour, dateFrom.Minute, dateFrom.Second));

                // DATE TEXT
                formulaFields.AddText("DATEFROM_TEXT", "{0} {1}",
                    dateFrom.ToShortDateString(), dateFrom.ToShortTimeString());
            }

            if (RequestParameters.ContainsKey("DateTo"))
            {
                var dateTo = (DateTime)RequestParameters["DateTo"].Value;

                formulaFields.Add("DateTimeTo", string.Format(CultureInfo.InvariantCulture, "DateTime({0}, {1}, {2}, {3}, {4}, {5})",
                    dateTo.Year, dateTo.Month, dateTo.Day, dateTo.Hour, dateTo.Minute, dateTo.Second));

                // DATE TEXT
                formulaFields.AddText("DATETO_TEXT", "{0} {1}",
                    dateTo.ToShortDateString(), dateTo.ToShortTimeString());
            }

            formulaFields.AddText("MEASUREMENT_SYSTEM", _report.IReportDataSource.MeasurementSystem);

            // The client context's name wins; the ClientName property is used only when that is
            // null or empty.
            var clientName = string.IsNullOrEmpty(ClientContext.Default.ClientName)
                                   ? ClientName
                                   : ClientContext.Default.ClientName;

            // Quotes in the client name are doubled so the ToText literal stays intact.
            formulaFields.Add("ClientName", string.Format(CultureInfo.InvariantCulture, "ToText(\"{0}\")", EscapeFormulaText(clientName)));
            formulaFields.AddText("CLIENT_NAME_TEXT", clientName);

            // Print time is taken when the fields are built, formatted with the current culture's
            // general pattern.
            formulaFields.AddText("PRINTDATE_TEXT", DateTime.Now.ToString("G"));
            formulaFields.AddText("TOTAL_TEXT", Resources.Total);
            formulaFields.AddText("GRAND_TOTAL_TEXT", Resources.GrandTotal);
            formulaFields.AddText("AVERAGE_TEXT", Resources.Average);
            formulaFields.AddText("MAX_TEXT", Resources.Max);
            formulaFields.AddText("OPTIMAL_TEXT", Resources.Optimal);
            formulaFields.AddText("NUMBER_TEXT", Resources.Number);
            formulaFields.AddText("COMMENT_TEXT", Resources.Comment);
            formulaFields.AddText("DEVICE_TEXT", Resources.Device);
            formulaFields.AddText("OVERALL_TEXT", Resources.Overall);

            // Unit-bearing captions pair a localized label with the current display units from the
            // report's converter.
            formulaFields.AddText("TANKAGE_FOR_START_TEXT", "{0} ({1})", Resources.TankageForStart, _report.CurrentDisplayUnitsConverter.VolumeUnits);
            formulaFields.AddText("DISTANCE_TEXT", "{0} ({1})", Resources.Distance, _report.CurrentDisplayUnitsConverter.DistanceUnits);
            formulaFields.AddText("SPEED_UNITS_TEXT", _report.CurrentDisplayUnitsConverter.SpeedUnits);
            formulaFields.AddText("SPEED_TEXT", Resources.Speed);
            formulaFields.AddText("FOR_END_TEXT", "{0} ({1})", Resources.ForEnd, _report.CurrentDisplayUnitsConverter.VolumeUnits);
            formulaFields.AddText("FUEL_USED_FOR_TEXT", "{0} ({1})", Resources.FuelUsed, _report.CurrentDisplayUnitsConverter.FuelEfficiencyUnits);
            formulaFields.AddText("FUEL_EFFICIENCY_UNITS_TEXT", _report.CurrentDisplayUnitsConverter.FuelEfficiencyUnits);
            formulaFields.AddText("FUEL_USED_TEXT", "{0} ({1})", Resources.FuelUsed, _report.CurrentDisplayUnitsConverter.VolumeUnits);
            formulaFields.AddText("FUEL_UNITS_TEXT", _report.CurrentDisplayUnitsConverter.VolumeUnits);
            formulaFields.AddText("FUEL_USED_WHILE_IDLE_TEXT", Resources.FuelUsedWhileIdle);
            formulaFields.AddText("LOCATION_TEXT", Resources.Location);
            formulaFields.AddText("ZONE_TEXT", Resources.Zone);
            formulaFields.AddText("STOPPED_TEXT", Resources.Stopped);         
            formulaFields.AddText("STOP_DURATION_TEXT", Resources.StopDuration);
            formulaFields.AddText("DRIVING_DURATION_TEXT", Resources.DrivingDuration);
            formulaFields.AddText("WHILE_DRIVING_TEXT", Resources.WhileDriving);
            formulaFields.AddText("DRIVER_TEXT", Resources.Driver);
            formulaFields.AddText("PERIOD_TEXT", Resources.Period);
            // Caption depends on the previous Query, so it is correct only after GetQuery has run
            // for this request.
            formulaFields.AddText("OBJECT_NUMBER_DRIVER_TEXT", LastQueryByDriverId() ? Resources.Driver : Resources.ObjectNumber);
            formulaFields.AddText("DEVICE_ON_TEXT", Resources.On);
            formulaFields.AddText("DEVICE_OFF_TEXT",Resources.Off);
            formulaFields.AddText("ENTERED_TEXT", Resources.ZoneEntered);
            formulaFields.AddText("EXITED_TEXT", Resources.ZoneLeft);

            return formulaFields;
        }

        #endregion

        #region Dispose

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // Designer components are released only on explicit disposal; base disposal runs in
            // both cases.
            if (disposing && components != null)
                components.Dispose();
            base.Dispose(disposing);
        }
        #endregion

        #region Component Designer generated code

        /// <summary>
        /// Designer setup: applies localized layout, adds the group box, sets a 300 by 44 minimum
        /// size and hooks Load to QueryPanel_Load.
        /// </summary>
        private void InitializeComponent()
        {
            var resources = new ComponentResourceManager(typeof(QueryPanelBase));
            this.groupBox1 = new GroupBox();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            // 
            // QueryPanelBase
            // 
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.groupBox1);
            this.MinimumSize = new System.Drawing.Size(300, 44);
            this.Name = "QueryPanelBase";
            this.Load += new EventHandler(this.QueryPanel_Load);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
