/*
 * Wraps the embedded Crystal Reports layout "WorkTime.rpt" as a typed report class and pairs it
 * with a component that builds that report on demand. WorkTime fixes its resource names and
 * exposes the layout's seven sections by position, including one group header and one group
 * footer. CachedWorkTime implements ICachedReport, returning fixed cache settings and new WorkTime
 * instances. Setters on the fixed properties ignore the values they are given.
 */
namespace Telleza.Reporting.Reports {
    using System;
    
    
    [global::System.Serializable()]
    [global::System.ComponentModel.ToolboxItem(false)]
    [global::System.Drawing.ToolboxBitmapAttribute(typeof(CrystalDecisions.Shared.ExportOptions), "report.bmp")]
    [global::System.Runtime.InteropServices.ComVisibleAttribute(false)]
    [global::System.ComponentModel.DesignTimeVisibleAttribute(false)]
    public class WorkTime : CrystalDecisions.CrystalReports.Engine.ReportClass {
        
        public WorkTime() {
        }
        
        /// <summary>
        /// Short layout name; assignments are ignored, so the report always loads this layout.
        /// </summary>
        public override string ResourceName {
            get {
                return "WorkTime.rpt";
            }
            set {
                // Do nothing
            }
        }
        
        /// <summary>
        /// Always true; the setter has no effect.
        /// </summary>
        public override bool NewGenerator {
            get {
                return true;
            }
            set {
                // Do nothing
            }
        }
        
        /// <summary>
        /// Manifest resource name the layout must be embedded under in the assembly for the report
        /// to find it.
        /// </summary>
        public override string FullResourceName {
            get {
                return "Tavl.Reporting.Reports.Reports.WorkTime.rpt";
            }
            set {
                // Do nothing
            }
        }
        
        /// <summary>
        /// Sections are fetched by index in the layout's own order, from 0 here to 6 for Section5,
        /// so the names only hold while the .rpt keeps that order.
        /// </summary>
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.CrystalReports.Engine.Section Section1 {
            get {
                return base.ReportDefinition.Sections[0];
            }
        }
        
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.CrystalReports.Engine.Section Section2 {
            get {
                return base.ReportDefinition.Sections[1];
            }
        }
        
        /// <summary>
        /// Index 2: the group header sits between the second and third plain sections.
        /// </summary>
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.CrystalReports.Engine.Section GroupHeaderSection1 {
            get {
                return base.ReportDefinition.Sections[2];
            }
        }
        
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.CrystalReports.Engine.Section Section3 {
            get {
                return base.ReportDefinition.Sections[3];
            }
        }
        
        /// <summary>
        /// Index 4, the group footer that closes the group opened at index 2.
        /// </summary>
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.CrystalReports.Engine.Section GroupFooterSection1 {
            get {
                return base.ReportDefinition.Sections[4];
            }
        }
        
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.CrystalReports.Engine.Section Section4 {
            get {
                return base.ReportDefinition.Sections[5];
            }
        }
        
        /// <summary>
        /// Index 6, the last section; a layout with fewer than seven sections makes this lookup
        /// fail.
        /// </summary>
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.CrystalReports.Engine.Section Section5 {
            get {
                return base.ReportDefinition.Sections[6];
            }
        }
    }
    /// <summary>
    /// ICachedReport component for WorkTime: caching is always on, database logon info is never
    /// shared, and the timeout is the library default, none of which can be changed through the
    /// setters.
    /// </summary>
    [global::System.Serializable()]
    [global::System.ComponentModel.DesignerCategoryAttribute("Code")]
    [global::System.ComponentModel.ToolboxItem(false)]
    [global::System.Runtime.InteropServices.ComVisibleAttribute(false)]
    [global::System.Drawing.ToolboxBitmap(typeof(CrystalDecisions.Shared.ExportOptions), "report.bmp")]
    public class CachedWorkTime : System.ComponentModel.Component, CrystalDecisions.ReportSource.ICachedReport {
        
        public CachedWorkTime() {
        }
        
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public virtual bool IsCacheable {
            get {
                return true;
            }
            set {
                // Do nothing
            }
        }
        
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public virtual bool ShareDBLogonInfo {
            get {
                return false;
            }
            set {
                // Do nothing
            }
        }
        
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public virtual System.TimeSpan CacheTimeOut {
            get {
                return CrystalDecisions.ReportSource.CachedReportConstants.DEFAULT_TIMEOUT;
            }
            set {
                // Do nothing
            }
        }
        
        /// <summary>
        /// Returns a new WorkTime on every call, carrying this component's Site into the report.
        /// </summary>
        public virtual CrystalDecisions.CrystalReports.Engine.ReportDocument CreateReport() {
            WorkTime rpt = new WorkTime();
            rpt.Site = this.Site;
            return rpt;
        }
        
        /// <summary>
        /// Always returns null, so no request-specific key is added for this report.
        /// </summary>
        public virtual string GetCustomizedCacheKey(CrystalDecisions.Shared.RequestContext request) {
            string key = null;
            return key;
        }
    }
}
