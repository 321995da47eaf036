/*
 * Wraps the embedded Crystal Reports layout "TankFilling.rpt" as a typed report class and pairs it
 * with a component that builds that report on demand. TankFilling fixes its resource names and
 * exposes the layout's six sections by position. CachedTankFilling implements ICachedReport, so a
 * report source can ask it for new TankFilling instances. Its cache settings are constants, and
 * every setter in both classes discards the value it is given.
 */
namespace Telleza.Reporting.Reports {
    using System;
    
    
    [global::System.Serializable()]
    [global::System.ComponentModel.ToolboxItem(false)]
    [global::System.Drawing.ToolboxBitmapAttribute(typeof(CrystalDecisions.Shared.ExportOptions), "report.bmp")]
    [global::System.Runtime.InteropServices.ComVisibleAttribute(false)]
    [global::System.ComponentModel.DesignTimeVisibleAttribute(false)]
    public class TankFilling : CrystalDecisions.CrystalReports.Engine.ReportClass {
        
        public TankFilling() {
        }
        
        /// <summary>
        /// Short resource name of the layout; the setter ignores assignments, so the name cannot be
        /// changed at run time.
        /// </summary>
        public override string ResourceName {
            get {
                return "TankFilling.rpt";
            }
            set {
                // Do nothing
            }
        }
        
        /// <summary>
        /// Always reports true; writes are ignored.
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
        /// Fully qualified manifest resource name of the layout in the assembly; it has to match
        /// the name the .rpt is embedded under for the layout to be found.
        /// </summary>
        public override string FullResourceName {
            get {
                return "Tavl.Reporting.Reports.Reports.TankFilling.rpt";
            }
            set {
                // Do nothing
            }
        }
        
        /// <summary>
        /// Sections are fetched by position in the loaded layout, so these properties follow the
        /// .rpt file's section order: index 0 here, up to index 5 for Section5. If sections in the
        /// layout are reordered, each property returns a different section than its name suggests.
        /// </summary>
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.CrystalReports.Engine.Section Section1 {
            get {
                return base.ReportDefinition.Sections[0];
            }
        }
        
        /// <summary>
        /// Second section in layout order (index 1).
        /// </summary>
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.CrystalReports.Engine.Section PageHeaderSection2 {
            get {
                return base.ReportDefinition.Sections[1];
            }
        }
        
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.CrystalReports.Engine.Section Section2 {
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
        
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.CrystalReports.Engine.Section Section4 {
            get {
                return base.ReportDefinition.Sections[4];
            }
        }
        
        /// <summary>
        /// Index 5, the last of the six positions this class exposes; a layout with fewer sections
        /// makes this lookup fail.
        /// </summary>
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.CrystalReports.Engine.Section Section5 {
            get {
                return base.ReportDefinition.Sections[5];
            }
        }
    }
    /// <summary>
    /// Component that hands out TankFilling reports through ICachedReport: caching is always on,
    /// database logon info is never shared, and the timeout is the library's default constant.
    /// </summary>
    [global::System.Serializable()]
    [global::System.ComponentModel.DesignerCategoryAttribute("Code")]
    [global::System.ComponentModel.ToolboxItem(false)]
    [global::System.Runtime.InteropServices.ComVisibleAttribute(false)]
    [global::System.Drawing.ToolboxBitmap(typeof(CrystalDecisions.Shared.ExportOptions), "report.bmp")]
    public class CachedTankFilling : System.ComponentModel.Component, CrystalDecisions.ReportSource.ICachedReport {
        
        public CachedTankFilling() {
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
        /// Creates a fresh TankFilling on every call and passes on this component's Site, so the
        /// report sees the same hosting container as the component.
        /// </summary>
        public virtual CrystalDecisions.CrystalReports.Engine.ReportDocument CreateReport() {
            TankFilling rpt = new TankFilling();
            rpt.Site = this.Site;
            return rpt;
        }
        
        /// <summary>
        /// Always returns null, so this class supplies no request-specific cache key.
        /// </summary>
        public virtual string GetCustomizedCacheKey(CrystalDecisions.Shared.RequestContext request) {
            string key = null;
            return key;
        }
    }
}
