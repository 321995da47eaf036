using System;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Runtime.Serialization.Formatters;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.ReportSource;
using CrystalDecisions.Shared;

namespace Telleza.Reporting.Reports
{
    /// <summary>
    /// Summary description for TradeRouteNoZone.
    /// </summary>
    public class TradeRouteNoZone : ReportClass
    {
        /// <summary>
        /// Typed wrapper for the route report without zones; the layout comes from the embedded
        /// .rpt resource.
        /// </summary>
        public TradeRouteNoZone()
        {
        }

        // Update the following property if the report has been
        // moved to a different location in the report catalog tree:
        public override string ResourceName
        {
            get { return "TradeRouteNoZone.rpt"; }
            // The setter is empty, so the resource name cannot be changed from outside.
            set {}
        }

        public override bool NewGenerator
        {
            get
            {
                return true;
            }
            set
            {
            }
        }

        // Update the following property if the report has been
        // moved to a different location in the report catalog tree:
        

        public override string FullResourceName
        {
            get
            {
                // Must match the manifest name of the embedded file, which is the default
                // namespace plus the folder path; a wrong name makes loading the report fail.
                return "Tavl.Reporting.Reports.Reports.TradeRouteNoZone.rpt";
            }
            set
            {
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public Section Section1
        {
            get
            {
                // The section properties index by position, so reordering sections in the .rpt
                // shifts what each property returns.
                return this.ReportDefinition.Sections[0];
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public Section Section2
        {
            get
            {
                return this.ReportDefinition.Sections[1];
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public Section GroupHeaderSection1
        {
            get
            {
                return this.ReportDefinition.Sections[2];
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public Section Section3
        {
            get
            {
                return this.ReportDefinition.Sections[3];
            }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Section GroupFooterSection1
        {
            get
            {
                return this.ReportDefinition.Sections[4];
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public Section Section4
        {
            get
            {
                return this.ReportDefinition.Sections[5];
            }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Section Section5
        {
            get
            {
                return this.ReportDefinition.Sections[6];
            }
        }
    }

    /// <summary>
    /// Provides the interface to insert the Strongly Typed Report Class into a web, windows or Mobile application.
    /// </summary>
    [ToolboxBitmapAttribute(typeof(ExportOptions), "report.bmp")]
    public class CachedTradeRouteNoZone : Component, ICachedReport
    {
        /// <summary>
        /// Lets a report viewer create and cache TradeRouteNoZone instances.
        /// </summary>
        public CachedTradeRouteNoZone()
        {
        }

        /// <summary>
        /// Indicates if the report should be cached on the server
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual bool IsCacheable
        {
            get
            {
                // Always cacheable; assigned values are ignored, as with the other settings here.
                return true;
            }
            set
            {
                ;
            }
        }

        /// <summary>
        /// Indicates if a database logon is shared across different logons. 
        /// If it is set to true and one report logs on to a database 
        /// then other reports are logged on automatically.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual bool ShareDBLogonInfo
        {
            get
            {
                // Database logon is never shared with other reports.
                return false;
            }
            set
            {
                ;
            }
        }

        /// <summary>
        /// Indicates how long a cached version of the report should remain on the server and can be reused
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual TimeSpan CacheTimeOut
        {
            get
            {
                return CachedReportConstants.DEFAULT_TIMEOUT;
            }
            set
            {
                ;
            }
        }

        /// <summary>
        /// Creates a new report. It is called by CrystalReportViewer to retrieve a 
        /// Strongly Typed Report Class.
        /// </summary>
       
        public virtual ReportDocument CreateReport()
        {
            TradeRouteNoZone rpt = new TradeRouteNoZone();
            // Passing the Site on keeps the new report tied to the same design or hosting
            // container.
            rpt.Site = this.Site;
            return rpt;
        }

        /// <summary>
        /// Gets a CacheKey that identifies a cached copy of a report
        /// </summary>
        /// <param name="request">The client RequestContext object holding the information in the request</param>
        /// <returns>CacheKey for the cached copy of the report</returns>
        public virtual String GetCustomizedCacheKey(RequestContext request)
        {
            String key = null;

            // A null key means no custom key, so caching uses only the default key.
            return key;
        }
    }
}
