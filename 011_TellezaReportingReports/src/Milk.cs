/*
 * Loads a report layout from an embedded .rpt resource as a typed ReportClass with named accessors
 * for its seven sections, and pairs it with a component that serves the report through the Crystal
 * Reports ICachedReport interface. CachedMilk.CreateReport builds a fresh Milk and gives it the
 * wrapper's Site, so a caching host gets new report instances from the wrapper instead of
 * constructing Milk directly. Neither class keeps state of its own: each property returns a
 * constant or reads the loaded report definition.
 */
using System;
using System.Drawing;
using CrystalDecisions.Shared;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.ReportSource;

namespace Telleza.Reporting.Reports
{
public class Milk : ReportClass
{
  public Milk()
  {
  }
  public override string ResourceName
  {
    get
    {
      return "Milk.rpt";
    }
    // The setter body is empty, so assignments are discarded and the getter keeps returning the
    // fixed value; the same holds for the other setters in this class.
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
      // This namespace-qualified path is the name used to locate the layout among the assembly's
      // embedded resources, so it must change if the .rpt file is moved or renamed.
      return "Telleza.Reporting.Reports.Reports.Milk.rpt";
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
      // Each section accessor indexes ReportDefinition.Sections by position on every call, with
      // nothing cached, so the names rely on the section order stored in the .rpt: the group
      // header is index 2, the group footer is index 4, and Section3 sits between them.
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
}//end of class Milk
}//end of namespace Telleza.Reporting.Reports
namespace Telleza.Reporting.Reports
{
  /// <summary>
  /// Its three settings are constants with ignored setters, so caching is on, database logon info
  /// is not shared, and the timeout is the library's default.
  /// </summary>
  [System.Drawing.ToolboxBitmapAttribute(typeof(CrystalDecisions.Shared.ExportOptions),"report.bmp")]
public class CachedMilk : System.ComponentModel.Component, CrystalDecisions.ReportSource.ICachedReport
{
  public CachedMilk()
  {
  }
  
  [System.ComponentModel.Browsable(false),System.ComponentModel.DesignerSerializationVisibilityAttribute (System.ComponentModel.DesignerSerializationVisibility.Hidden)]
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
  
  [System.ComponentModel.Browsable(false),System.ComponentModel.DesignerSerializationVisibilityAttribute (System.ComponentModel.DesignerSerializationVisibility.Hidden)]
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
  
  [System.ComponentModel.Browsable(false),System.ComponentModel.DesignerSerializationVisibilityAttribute (System.ComponentModel.DesignerSerializationVisibility.Hidden)]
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
    Milk rpt=new Milk();
    // Assigning the component's Site links the new report to the same container as this wrapper;
    // each call returns a separate Milk instance.
    rpt.Site=Site;
    return rpt;
  }
  
  public virtual string GetCustomizedCacheKey(RequestContext request)
  {
    // The RequestContext is never read, and every request gets a null key, so no customized cache
    // key is supplied.
    string key=null;
    return key;
  }
}//end of class CachedMilk
}//end of namespace Telleza.Reporting.Reports
