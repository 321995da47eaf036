using System;
using CrystalDecisions.CrystalReports.Engine;
using System.ComponentModel;
using CrystalDecisions.Shared;
using System.Drawing;
using CrystalDecisions.ReportSource;

namespace Telleza.Reporting.Reports
{
	/// <summary>
	/// Summary description for OverSpeedingByObjectDaily.
	/// </summary>
	public class OverSpeedingByObjectDaily : ReportClass
	{
		/// <summary>
		/// The report body comes from the embedded .rpt named below.
		/// </summary>
		public OverSpeedingByObjectDaily()
		{
		}

		public override string ResourceName
		{
			get
			{
				// The setter is a no-op. This must equal the embedded .rpt file name.
				return "OverSpeedingByObjectDaily.rpt";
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
				// This must match the manifest name of the embedded resource exactly, including
				// the doubled "Reports".
				return "Tavl.Reporting.Reports.Reports.OverSpeedingByObjectDaily.rpt";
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
				// Indexes follow section order in the .rpt layout. If the layout changes, renumber
				// them, or the properties return the wrong sections.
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
		public CrystalDecisions.CrystalReports.Engine.Section PageHeaderSection2
		{
			get
			{
				// The second page header is at index 2, ahead of Section3. There are no group
				// sections, unlike OverSpeedingByObject.
				return ((CrystalDecisions.CrystalReports.Engine.Section)(this.ReportDefinition.Sections[2])); 
			}
		}

		
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public CrystalDecisions.CrystalReports.Engine.Section Section3
		{
			get
			{
				return ((CrystalDecisions.CrystalReports.Engine.Section)(this.ReportDefinition.Sections[3])); 
			}
		}

		
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public CrystalDecisions.CrystalReports.Engine.Section Section4
		{
			get
			{
				return ((CrystalDecisions.CrystalReports.Engine.Section)(this.ReportDefinition.Sections[4])); 
			}
		} 
		
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public CrystalDecisions.CrystalReports.Engine.Section Section5
		{
			get
			{
				// Index 5 is the last of six sections.
				return ((CrystalDecisions.CrystalReports.Engine.Section)(this.ReportDefinition.Sections[5])); 
			}
		} 
	}
	/// <summary>
	/// This is a cached wrapper around the report
	/// </summary>
	[ToolboxBitmap(typeof(ExportOptions), "report.bmp")]
	public class CachedOverSpeedingByObjectDaily : System.ComponentModel.Component, ICachedReport
	{
		public CachedOverSpeedingByObjectDaily()
		{

		}
		// tells whether this is cachable or not
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public virtual bool IsCacheable
		{
			get
			{
				// Always cacheable; assigned values are ignored.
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
				// Always false; logon information is not shared.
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
				// Fixed to the shared default timeout regardless of the setter.
				return CachedReportConstants.DEFAULT_TIMEOUT;
			}
			set
			{
				
			}
		}

		// This method creates an instance of the Report that this object is caching
		public virtual CrystalDecisions.CrystalReports.Engine.ReportDocument CreateReport()
		{
			// A new report is created per call, carrying the wrapper's Site.
			OverSpeedingByObjectDaily rpt = new OverSpeedingByObjectDaily();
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
			// Null falls back to the resource name as the key, so each day or vehicle selection
			// maps to the same cache entry.
			string key = null;
			return key;
		}
	} // End of Class CachedOverSpeedingByObjectDaily
} // End of namespace Tavl.Reporting.Reports
