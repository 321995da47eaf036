using System;
using CrystalDecisions.CrystalReports.Engine;
using System.ComponentModel;
using CrystalDecisions.Shared;
using System.Drawing;
using CrystalDecisions.ReportSource;

namespace Telleza.Reporting.Reports
{
	/// <summary>
	/// Summary description for OverSpeedingByObject.
	/// </summary>
	public class OverSpeedingByObject : ReportClass
	{
		/// <summary>
		/// Everything is defined in the embedded .rpt. This class only names it and exposes its
		/// sections.
		/// </summary>
		public OverSpeedingByObject()
		{
		}

		public override string ResourceName
		{
			get
			{
				// Assignments are discarded. The value must equal the embedded file name.
				return "OverSpeedingByObject.rpt";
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
				// This must match the embedded resource's manifest name exactly. The
				// "Reports.Reports" part follows the resource path, not the class namespace.
				return "Tavl.Reporting.Reports.Reports.OverSpeedingByObject.rpt";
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
				// Sections are picked by position in the .rpt, so adding or moving a section in
				// the designer shifts every index below.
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
		public CrystalDecisions.CrystalReports.Engine.Section GroupHeaderSection1
		{
			get
			{
				// The group header sits at index 2, and the group footer at index 4 encloses
				// Section3 at index 3. Adding another group level moves all of these.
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
		public CrystalDecisions.CrystalReports.Engine.Section GroupFooterSection1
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
				// Index 6 is the last, for seven sections in total.
				return ((CrystalDecisions.CrystalReports.Engine.Section)(this.ReportDefinition.Sections[6])); 
			}
		} 
	}
	/// <summary>
	/// This is a cached wrapper around the report
	/// </summary>
	[ToolboxBitmap(typeof(ExportOptions), "report.bmp")]
	public class CachedOverSpeedingByObject : System.ComponentModel.Component, ICachedReport
	{
		public CachedOverSpeedingByObject()
		{

		}
		// tells whether this is cachable or not
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public virtual bool IsCacheable
		{
			get
			{
				// Always cacheable; the setter ignores its value.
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
				// The shared default timeout applies, and assignments are ignored.
				return CachedReportConstants.DEFAULT_TIMEOUT;
			}
			set
			{
				
			}
		}

		// This method creates an instance of the Report that this object is caching
		public virtual CrystalDecisions.CrystalReports.Engine.ReportDocument CreateReport()
		{
			// A new instance is created on each call. The Site is copied so a container-hosted
			// wrapper's host reaches the report.
			OverSpeedingByObject rpt = new OverSpeedingByObject();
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
			// Null falls back to the resource name as the key. Runs for different vehicles or date
			// ranges therefore share one cache key.
			string key = null;
			return key;
		}
	} // End of Class CachedOverSpeedingByObject
} // End of namespace Tavl.Reporting.Reports
