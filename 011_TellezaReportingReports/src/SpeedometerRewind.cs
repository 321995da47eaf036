using System;
using CrystalDecisions.CrystalReports.Engine;
using System.ComponentModel;
using CrystalDecisions.Shared;
using System.Drawing;
using CrystalDecisions.ReportSource;

namespace Telleza.Reporting.Reports
{
	/// <summary>
	/// Summary description for SpeedometerRewind.
	/// </summary>
	public class SpeedometerRewind : ReportClass
	{
		/// <summary>
		/// The layout lives in the embedded .rpt. This class exposes its eight sections by
		/// position.
		/// </summary>
		public SpeedometerRewind()
		{
		}

		public override string ResourceName
		{
			get
			{
				// Assignments are ignored. This must equal the embedded .rpt file name.
				return "SpeedometerRewind.rpt";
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
				// This must match the embedded resource's manifest name exactly. The doubled
				// "Reports" comes from the resource folder path.
				return "Tavl.Reporting.Reports.Reports.SpeedometerRewind.rpt";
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
				// Positions are fixed by the .rpt layout. Inserting or removing a section in the
				// designer shifts every index below.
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
				// Two group headers are nested at indexes 2 and 3, but only one group footer is
				// exposed, at index 5. The names GroupHeaderSection1 and 3 do not follow the index
				// order.
				return ((CrystalDecisions.CrystalReports.Engine.Section)(this.ReportDefinition.Sections[2])); 
			}
		}

		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public CrystalDecisions.CrystalReports.Engine.Section GroupHeaderSection3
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
				// Section3, the details section, lies between the group headers and the footer, at
				// index 4.
				return ((CrystalDecisions.CrystalReports.Engine.Section)(this.ReportDefinition.Sections[4])); 
			}
		}
		
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public CrystalDecisions.CrystalReports.Engine.Section GroupFooterSection1
		{
			get
			{
				return ((CrystalDecisions.CrystalReports.Engine.Section)(this.ReportDefinition.Sections[5])); 
			}
		} 

		
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public CrystalDecisions.CrystalReports.Engine.Section Section4
		{
			get
			{
				return ((CrystalDecisions.CrystalReports.Engine.Section)(this.ReportDefinition.Sections[6])); 
			}
		} 
		
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public CrystalDecisions.CrystalReports.Engine.Section Section5
		{
			get
			{
				// Index 7 is the last, so the layout must keep eight sections.
				return ((CrystalDecisions.CrystalReports.Engine.Section)(this.ReportDefinition.Sections[7])); 
			}
		} 
	}
	/// <summary>
	/// This is a cached wrapper around the report
	/// </summary>
	[ToolboxBitmap(typeof(ExportOptions), "report.bmp")]
	public class CachedSpeedometerRewind : System.ComponentModel.Component, ICachedReport
	{
		public CachedSpeedometerRewind()
		{

		}
		// tells whether this is cachable or not
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public virtual bool IsCacheable
		{
			get
			{
				// Always cacheable; the setter has no effect.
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
				// The shared default timeout applies to every instance, and set values are
				// dropped.
				return CachedReportConstants.DEFAULT_TIMEOUT;
			}
			set
			{
				
			}
		}

		// This method creates an instance of the Report that this object is caching
		public virtual CrystalDecisions.CrystalReports.Engine.ReportDocument CreateReport()
		{
			// A fresh report is built each call, and the wrapper's Site is passed to it.
			SpeedometerRewind rpt = new SpeedometerRewind();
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
			// Null falls back to the resource name as the key. All runs share one cache entry
			// regardless of vehicle or period.
			string key = null;
			return key;
		}
	} // End of Class CachedSpeedometerRewind
} // End of namespace Tavl.Reporting.Reports
