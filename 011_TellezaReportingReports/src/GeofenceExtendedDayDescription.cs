using System;
using CrystalDecisions.CrystalReports.Engine;
using System.ComponentModel;
using CrystalDecisions.Shared;
using System.Drawing;
using CrystalDecisions.ReportSource;

namespace Telleza.Reporting.Reports
{
	/// <summary>
	/// Summary description for GeofenceExtendedDayDescription.
	/// </summary>
	public class GeofenceExtendedDayDescription : ReportClass
	{
		/// <summary>
		/// Layout and sections come from the embedded .rpt named below.
		/// </summary>
		public GeofenceExtendedDayDescription()
		{
		}

		public override string ResourceName
		{
			get
			{
				// Assignments are ignored. The value must equal the embedded .rpt file name.
				return "GeofenceExtendedDayDescription.rpt";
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
				// This must match the manifest resource name of the embedded .rpt, including the
				// doubled "Reports" segment from the resource path.
				return "Tavl.Reporting.Reports.Reports.GeofenceExtendedDayDescription.rpt";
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
				// Indexes are positions in the .rpt layout. This report has five sections (0 to 4)
				// and no named header or group sections. Editing the layout shifts these indexes.
				return ((CrystalDecisions.CrystalReports.Engine.Section)(this.ReportDefinition.Sections[0])); 
			}
		} 
		
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public CrystalDecisions.CrystalReports.Engine.Section Section2
		{
			get
			{
				return ((CrystalDecisions.CrystalReports.Engine.Section)(this.ReportDefinition.Sections[1])); 
			}
		}
		
		
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public CrystalDecisions.CrystalReports.Engine.Section Section3
		{
			get
			{
				return ((CrystalDecisions.CrystalReports.Engine.Section)(this.ReportDefinition.Sections[2])); 
			}
		} 

		
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public CrystalDecisions.CrystalReports.Engine.Section Section4
		{
			get
			{
				return ((CrystalDecisions.CrystalReports.Engine.Section)(this.ReportDefinition.Sections[3])); 
			}
		} 
		
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public CrystalDecisions.CrystalReports.Engine.Section Section5
		{
			get
			{
				// This is the last section; a higher index would throw.
				return ((CrystalDecisions.CrystalReports.Engine.Section)(this.ReportDefinition.Sections[4])); 
			}
		} 
	}
	/// <summary>
	/// This is a cached wrapper around the report
	/// </summary>
	[ToolboxBitmap(typeof(ExportOptions), "report.bmp")]
	public class CachedGeofenceExtendedDayDescription : System.ComponentModel.Component, ICachedReport
	{
		public CachedGeofenceExtendedDayDescription()
		{

		}
		// tells whether this is cachable or not
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public virtual bool IsCacheable
		{
			get
			{
				// Always cacheable; setting has no effect.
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
				// Fixed to false, so database logon information is not shared.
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
				// Every instance uses the shared default timeout, and the setter does nothing.
				return CachedReportConstants.DEFAULT_TIMEOUT;
			}
			set
			{
				
			}
		}

		// This method creates an instance of the Report that this object is caching
		public virtual CrystalDecisions.CrystalReports.Engine.ReportDocument CreateReport()
		{
			// A fresh report is created each call, with the wrapper's Site copied onto it.
			GeofenceExtendedDayDescription rpt = new GeofenceExtendedDayDescription();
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
			// Null falls back to the resource name as the key. Differently parameterised runs of
			// this report therefore hit the same cache entry.
			string key = null;
			return key;
		}
	} // End of Class CachedGeofenceExtendedDayDescription
} // End of namespace Tavl.Reporting.Reports
