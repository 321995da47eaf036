using System;
using CrystalDecisions.CrystalReports.Engine;
using System.ComponentModel;
using CrystalDecisions.Shared;
using System.Drawing;
using CrystalDecisions.ReportSource;

namespace Telleza.Reporting.Reports
{
	/// <summary>
	/// Summary description for GeofenceExtendedDay.
	/// </summary>
	public class GeofenceExtendedDay : ReportClass
	{
		/// <summary>
		/// Nothing to set up here; the layout and its sections are loaded from the embedded .rpt
		/// named below.
		/// </summary>
		public GeofenceExtendedDay()
		{
		}

		public override string ResourceName
		{
			get
			{
				// The setter discards assignments, so this name cannot be changed at run time. It
				// must match the .rpt file name built into the assembly.
				return "GeofenceExtendedDay.rpt";
			}
			set
			{
				// do nothing
			}
		}

		public override bool NewGenerator
		{
			get
			{
				return true;
			}
			set
			{
				// do nothing
			}
		} 
		
		public override string FullResourceName
		{
			get
			{
				// This must match the manifest name of the embedded .rpt exactly. The doubled
				// "Reports.Reports" comes from the resource path, not from this class's namespace.
				// Renaming the class or namespace does not change it.
				return "Tavl.Reporting.Reports.Reports.GeofenceExtendedDay.rpt";
			}
			set
			{
				// do nothing
			}
		} 
		
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public CrystalDecisions.CrystalReports.Engine.Section Section1
		{
			get
			{
				// Sections are taken by position in the .rpt layout, not by name. If sections are
				// added or reordered in the designer, every index below shifts and must be
				// updated, or the property returns the wrong section. An index past the end
				// throws.
				return ((CrystalDecisions.CrystalReports.Engine.Section)(this.ReportDefinition.Sections[0])); 
			}
		}
		
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public CrystalDecisions.CrystalReports.Engine.Section ReportHeaderSection2
		{
			get
			{
				// The header sections occupy positions 1 and 2, between Section1 and Section2. The
				// property names do not follow the index order.
				return ((CrystalDecisions.CrystalReports.Engine.Section)(this.ReportDefinition.Sections[1])); 
			}
		}
		
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public CrystalDecisions.CrystalReports.Engine.Section ReportHeaderSection3
		{
			get
			{
				return ((CrystalDecisions.CrystalReports.Engine.Section)(this.ReportDefinition.Sections[2])); 
			}
		}
		
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public CrystalDecisions.CrystalReports.Engine.Section Section2
		{
			get
			{
				return ((CrystalDecisions.CrystalReports.Engine.Section)(this.ReportDefinition.Sections[3])); 
			}
		}
		
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public CrystalDecisions.CrystalReports.Engine.Section Section3
		{
			get
			{
				return ((CrystalDecisions.CrystalReports.Engine.Section)(this.ReportDefinition.Sections[4])); 
			}
		} 
		
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public CrystalDecisions.CrystalReports.Engine.Section Section4
		{
			get
			{
				return ((CrystalDecisions.CrystalReports.Engine.Section)(this.ReportDefinition.Sections[5])); 
			}
		} 
		
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public CrystalDecisions.CrystalReports.Engine.Section Section5
		{
			get
			{
				// This is the last section, index 6, so the layout is expected to hold seven
				// sections.
				return ((CrystalDecisions.CrystalReports.Engine.Section)(this.ReportDefinition.Sections[6])); 
			}
		} 
		
	}
	/// <summary>
	/// This is a cached wrapper around the report
	/// </summary>
	[ToolboxBitmap(typeof(ExportOptions), "report.bmp")]
	public class CachedGeofenceExtendedDay : System.ComponentModel.Component, ICachedReport
	{
		public CachedGeofenceExtendedDay()
		{

		}
		// tells whether this is cachable or not
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public virtual bool IsCacheable
		{
			get
			{
				// Always cacheable; the setter ignores any assigned value.
				return true;
			}
			set
			{
				
			}
		}
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public virtual bool ShareDBLogonInfo
		{
			get
			{
				// Always false, whatever is assigned, so logon information is not shared through
				// this wrapper.
				return false;
			}
			set
			{
				
			}
		}
		// The cache timeout for the object
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public virtual TimeSpan CacheTimeOut
		{
			get
			{
				// The timeout is fixed to the shared default for every instance. Values assigned
				// through the setter are dropped.
				return CachedReportConstants.DEFAULT_TIMEOUT;
			}
			set
			{
				
			}
		}

		// This method creates an instance of the Report that this object is caching
		public virtual CrystalDecisions.CrystalReports.Engine.ReportDocument CreateReport()
		{
			// A new report object is created on every call; no instance is reused.
			GeofenceExtendedDay rpt = new GeofenceExtendedDay();
			// The wrapper's component Site is passed on, so a report created inside a designer or
			// container sees the same host.
			rpt.Site = this.Site;
			return rpt;
		}

		// This method returns a customized key to be used when caching paging records
		// or any other type of key to be used to cache the report. If the function
		// returns an empty string or NULL, then the default key which is the report's
		// resource name will be used. It is up to the developer to ensure that
		// one report with parameters p1 returns a key A and another report with
		// parameters q1 returns a key B
		public virtual string GetCustomizedCacheKey(RequestContext request)
		{
			// Null means the cache falls back to the resource name. Every request for this report
			// then shares one cache entry, whatever its parameters.
			string key = null;
			return key;
		}
	} // End of Class CachedGeofenceExtendedDay
} // End of namespace Tavl.Reporting.Reports
