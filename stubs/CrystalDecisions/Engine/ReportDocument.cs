// Stand-in for the Crystal Reports engine (CrystalDecisions.CrystalReports.Engine): the real engine
// is a renderer with native parts that is not available here. A report document keeps the DataSet
// and the formula field and text object texts it is given; it does not read .rpt layouts, so it has
// no sections of its own, and its fields and text objects are those asked for by name. Export writes
// the tables of its DataSet to the file and format asked.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using CrystalDecisions.Shared;

namespace CrystalDecisions.CrystalReports.Engine
{
    public class ReportDocument : Component
    {
        private readonly ExportOptions _exportOptions = new ExportOptions();
        private readonly DataDefinition _dataDefinition = new DataDefinition();
        private readonly ReportDefinition _reportDefinition = new ReportDefinition();
        private readonly Subreports _subreports = new Subreports();

        /// <summary>Raised when the report is refreshed, before it is shown again.</summary>
        public event EventHandler RefreshReport;

        public string FileName { get; private set; }

        public bool IsLoaded { get; private set; }

        public bool IsSubreport { get; internal set; }

        public ExportOptions ExportOptions
        {
            get { return _exportOptions; }
        }

        public DataDefinition DataDefinition
        {
            get { return _dataDefinition; }
        }

        public ReportDefinition ReportDefinition
        {
            get { return _reportDefinition; }
        }

        public Subreports Subreports
        {
            get { return _subreports; }
        }

        /// <summary>The data the report shows; null until SetDataSource.</summary>
        internal DataSet DataSource { get; private set; }

        public virtual void Load(string filename)
        {
            FileName = filename;
            IsLoaded = true;
        }

        public virtual void SetDataSource(DataSet dataSet)
        {
            DataSource = dataSet;
        }

        public virtual void Refresh()
        {
            EventHandler handler = RefreshReport;
            if (handler != null)
            {
                handler(this, EventArgs.Empty);
            }
        }

        public virtual void Export()
        {
            Export(_exportOptions);
        }

        public virtual void Export(ExportOptions options)
        {
            var destination = options.DestinationOptions as DiskFileDestinationOptions;
            if (options.ExportDestinationType != ExportDestinationType.DiskFile || destination == null || string.IsNullOrEmpty(destination.DiskFileName))
            {
                throw new InvalidOperationException("Only the export to a disk file is supported.");
            }

            ExportToDisk(options.ExportFormatType, destination.DiskFileName, options.FormatOptions);
        }

        public virtual void ExportToDisk(ExportFormatType formatType, string fileName)
        {
            ExportToDisk(formatType, fileName, null);
        }

        private void ExportToDisk(ExportFormatType formatType, string fileName, object formatOptions)
        {
            TableExport.Write(DataSource ?? new DataSet(), formatType, fileName, formatOptions);
        }

        public virtual void Close()
        {
            DataSource = null;
            IsLoaded = false;
        }
    }

    /// <summary>A report class generated for an embedded .rpt layout.</summary>
    public class ReportClass : ReportDocument
    {
        public virtual string ResourceName { get; set; }

        public virtual bool NewGenerator { get; set; }

        public virtual string FullResourceName { get; set; }
    }

    public class DataDefinition
    {
        private readonly FormulaFieldDefinitions _formulaFields = new FormulaFieldDefinitions();

        public FormulaFieldDefinitions FormulaFields
        {
            get { return _formulaFields; }
        }
    }

    public class FormulaFieldDefinition
    {
        internal FormulaFieldDefinition(string name)
        {
            Name = name;
        }

        public string Name { get; private set; }

        public string FormulaName
        {
            get { return "{@" + Name + "}"; }
        }

        public string Text { get; set; }
    }

    /// <summary>
    /// The formula fields of a report. Without a layout there are none to begin with: a field is
    /// added the first time it is asked for by name and then keeps the text it is given.
    /// </summary>
    public class FormulaFieldDefinitions : IEnumerable
    {
        private readonly List<FormulaFieldDefinition> _fields = new List<FormulaFieldDefinition>();

        public int Count
        {
            get { return _fields.Count; }
        }

        public FormulaFieldDefinition this[int index]
        {
            get { return _fields[index]; }
        }

        public FormulaFieldDefinition this[string name]
        {
            get
            {
                FormulaFieldDefinition field = _fields.Find(f => string.Equals(f.Name, name, StringComparison.OrdinalIgnoreCase));
                if (field == null)
                {
                    field = new FormulaFieldDefinition(name);
                    _fields.Add(field);
                }

                return field;
            }
        }

        public IEnumerator GetEnumerator()
        {
            return _fields.GetEnumerator();
        }
    }

    public class ReportDefinition
    {
        private readonly Sections _sections = new Sections();
        private readonly ReportObjects _reportObjects = new ReportObjects();

        public Sections Sections
        {
            get { return _sections; }
        }

        public ReportObjects ReportObjects
        {
            get { return _reportObjects; }
        }
    }

    public class Section
    {
        public string Name { get; set; }
    }

    public class Sections : IEnumerable
    {
        private readonly List<Section> _sections = new List<Section>();

        public int Count
        {
            get { return _sections.Count; }
        }

        public Section this[int index]
        {
            get { return _sections[index]; }
        }

        public IEnumerator GetEnumerator()
        {
            return _sections.GetEnumerator();
        }
    }

    public abstract class ReportObject
    {
        public string Name { get; set; }
    }

    public class TextObject : ReportObject
    {
        public string Text { get; set; }
    }

    /// <summary>
    /// The objects of the report layout. Without a layout there are none to begin with: a blank text
    /// object is added the first time one is asked for by name and then keeps the text it is given.
    /// </summary>
    public class ReportObjects : IEnumerable
    {
        private readonly List<ReportObject> _objects = new List<ReportObject>();

        public int Count
        {
            get { return _objects.Count; }
        }

        public ReportObject this[int index]
        {
            get { return _objects[index]; }
        }

        public ReportObject this[string name]
        {
            get
            {
                ReportObject reportObject = _objects.Find(o => o.Name == name);
                if (reportObject == null)
                {
                    reportObject = new TextObject { Name = name, Text = string.Empty };
                    _objects.Add(reportObject);
                }

                return reportObject;
            }
        }

        public IEnumerator GetEnumerator()
        {
            return _objects.GetEnumerator();
        }
    }

    public class Subreports : IEnumerable
    {
        private readonly List<ReportDocument> _reports = new List<ReportDocument>();

        public int Count
        {
            get { return _reports.Count; }
        }

        public ReportDocument this[int index]
        {
            get { return _reports[index]; }
        }

        public IEnumerator GetEnumerator()
        {
            return _reports.GetEnumerator();
        }
    }
}
