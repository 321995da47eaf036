/*
 * Defines the ZoneVisitor report as a ReportClass bound to an embedded .rpt layout and gives typed
 * access to its seven sections by position. CachedZoneVisitor implements ICachedReport around it,
 * reporting fixed cache settings and creating a new ZoneVisitor for each CreateReport call, with
 * the wrapper's Site passed on. Callers that go through the cache never build the report
 * themselves; they ask the wrapper, which holds no fields and derives everything from constants or
 * the loaded definition.
 */
using System;
using System.Drawing;
using CrystalDecisions.Shared;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.ReportSource;

namespace Telleza.Reporting.Reports
{
public class ZoneVisitor : ReportClass
{
  public ZoneVisitor()
  {
  }
  public override string ResourceName
  {
    get
    {
      return "ZoneVisitor.rpt";
    }
    // Assignments are silently dropped because the setter is empty, which keeps the resource name
    // fixed; NewGenerator and FullResourceName behave the same way.
    set
    {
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
    }
  }
  
  public override string FullResourceName
  {
    get
    {
      // The full name has to match the resource path of the embedded ZoneVisitor.rpt, since it is
      // what the report is looked up by when it loads.
      return "Telleza.Reporting.Reports.Reports.ZoneVisitor.rpt";
    }
    set
    {
    }
  }
  
  [System.ComponentModel.DesignerSerializationVisibilityAttribute (System.ComponentModel.DesignerSerializationVisibility.Hidden),System.ComponentModel.Browsable(false)]
  public Section Section1
  {
    get
    {
      // Sections are fetched by index from the live report definition, so renaming an accessor
      // changes nothing but reordering sections in the .rpt shifts which section each name
      // returns; indices run from 0 to 6.
      return ReportDefinition.Sections[0];
    }
  }
  
  [System.ComponentModel.DesignerSerializationVisibilityAttribute (System.ComponentModel.DesignerSerializationVisibility.Hidden),System.ComponentModel.Browsable(false)]
  public Section Section2
  {
    get
    {
      return ReportDefinition.Sections[1];
    }
  }
  
  [System.ComponentModel.DesignerSerializationVisibilityAttribute (System.ComponentModel.DesignerSerializationVisibility.Hidden),System.ComponentModel.Browsable(false)]
  public Section GroupHeaderSection1
  {
    get
    {
      return ReportDefinition.Sections[2];
    }
  }
  
  [System.ComponentModel.DesignerSerializationVisibilityAttribute (System.ComponentModel.DesignerSerializationVisibility.Hidden),System.ComponentModel.Browsable(false)]
  public Section Section3
  {
    get
    {
      return ReportDefinition.Sections[3];
    }
  }
  
  [System.ComponentModel.DesignerSerializationVisibilityAttribute (System.ComponentModel.DesignerSerializationVisibility.Hidden),System.ComponentModel.Browsable(false)]
  public Section GroupFooterSection1
  {
    get
    {
      return ReportDefinition.Sections[4];
    }
  }
  
  [System.ComponentModel.DesignerSerializationVisibilityAttribute (System.ComponentModel.DesignerSerializationVisibility.Hidden),System.ComponentModel.Browsable(false)]
  public Section Section4
  {
    get
    {
      return ReportDefinition.Sections[5];
    }
  }
  
  [System.ComponentModel.DesignerSerializationVisibilityAttribute (System.ComponentModel.DesignerSerializationVisibility.Hidden),System.ComponentModel.Browsable(false)]
  public Section Section5
  {
    get
    {
      return ReportDefinition.Sections[6];
    }
  }
}//end of class ZoneVisitor
}//end of namespace Telleza.Reporting.Reports
namespace Telleza.Reporting.Reports
{
  /// <summary>
  /// All settings are hard-coded with empty setters: IsCacheable stays true, ShareDBLogonInfo stays
  /// false and CacheTimeOut uses the library's default constant.
  /// </summary>
  [System.Drawing.ToolboxBitmapAttribute(typeof(CrystalDecisions.Shared.ExportOptions),"report.bmp")]
public class CachedZoneVisitor : System.ComponentModel.Component, CrystalDecisions.ReportSource.ICachedReport
{
  public CachedZoneVisitor()
  {
  }
  
  [System.ComponentModel.DesignerSerializationVisibilityAttribute (System.ComponentModel.DesignerSerializationVisibility.Hidden),System.ComponentModel.Browsable(false)]
  public virtual bool IsCacheable
  {
    get
    {
      return true;
    }
    set
    {
    }
  }
  
  [System.ComponentModel.DesignerSerializationVisibilityAttribute (System.ComponentModel.DesignerSerializationVisibility.Hidden),System.ComponentModel.Browsable(false)]
  public virtual bool ShareDBLogonInfo
  {
    get
    {
      return false;
    }
    set
    {
    }
  }
  
  [System.ComponentModel.DesignerSerializationVisibilityAttribute (System.ComponentModel.DesignerSerializationVisibility.Hidden),System.ComponentModel.Browsable(false)]
  public virtual System.TimeSpan CacheTimeOut
  {
    get
    {
      return CachedReportConstants.DEFAULT_TIMEOUT;
    }
    set
    {
    }
  }
  
  public virtual ReportDocument CreateReport()
  {
    ZoneVisitor rpt=new ZoneVisitor();
    // Giving the report the wrapper's Site places it in the same container; the caller owns the
    // returned instance, which is new on every call.
    rpt.Site=Site;
    return rpt;
  }
  
  public virtual string GetCustomizedCacheKey(RequestContext request)
  {
    // The request argument is ignored and the key is always null, so no request-specific cache key
    // is added.
    string key=null;
    return key;
  }
}//end of class CachedZoneVisitor
}//end of namespace Telleza.Reporting.Reports
