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
    /// Summary description for Stops.
    /// </summary>
    public class Stops : ReportClass
    {
        /// <summary>
        /// Typed wrapper for the stops report; the layout comes from the embedded .rpt resource.
        /// </summary>
        public Stops()
        {
        }

        // Update the following property if the report has been
        // moved to a different location in the report catalog tree:
        public override string ResourceName
        {
            get { return "Stops.rpt"; }
            // The setter is empty, so the resource name stays fixed whatever is assigned.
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
                // Must match the manifest name of the embedded file; if the .rpt is moved or
                // renamed without updating this, loading fails.
                return "Tavl.Reporting.Reports.Reports.Stops.rpt";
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
                // Sections are looked up by position, so they depend on the section order in the
                // .rpt file.
                return this.ReportDefinition.Sections[0];
            }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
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
    public class CachedStops : Component, ICachedReport
    {
        /// <summary>
        /// Lets a report viewer create and cache Stops instances.
        /// </summary>
        public CachedStops()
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
                // Always cacheable; the setter discards what it is given.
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
                // Database logon is never shared, whatever is assigned.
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
                // Cached copies use the library's default timeout; it cannot be changed here.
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
            Stops rpt = new Stops();
            // The new report shares this component's Site, so it belongs to the same container.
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

            // Returning null asks for no customized key, so the default cache key is used.
            return key;
        }
    }
}
