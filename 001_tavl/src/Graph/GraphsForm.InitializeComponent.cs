/*
 * Builds the graphs window: a tab control with a DevExpress compare chart page and three ZedGraph
 * chart pages. On the compare page a RangeControl has the chart as its client, and two handlers
 * keep them in step: the chart's visible X range is pushed into the selector, and selector moves
 * are pushed back into that range. Layout, captions and sizes come from the form's resource file
 * through ApplyResources.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Reactive.Linq;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraCharts;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.Utils;
using Jalterex.Logging;
using ZedGraph;
using Telleza.Common;
using Telleza.Reporting;
using System.ComponentModel;
using DevExpress.XtraLayout;

namespace tavl.Graph
{
    internal partial class GraphsForm
         : XtraForm
    {
        /// <summary>
        /// One logger shared by all instances of the form.
        /// </summary>
        private static readonly ILog Log = LogManager.GetLogger(typeof(GraphsForm));

        /// <summary>
        /// Copies the chart's visible X range into the range selector.
        /// </summary>
        private void OnCompareGraphChanged(object sender)
        {
            // Detach the handler first: setting SelectedRange below raises RangeChanged, which
            // would write the axis range back and loop between the chart and the selector.
            compareGraphRangeControl.RangeChanged -= compareGraphRangeControl_RangeChanged;
            SwiftPlotDiagramAxisX daX = compareGraphDiagram.AxisX;
            // Both casts assume a DateTime X axis; a numeric or qualitative axis would throw here.
            DateTime min = (DateTime)daX.VisualRange.MinValue; DateTime max = (DateTime)daX.VisualRange.MaxValue;
            compareGraphRangeControl.SelectedRange = new RangeControlRange { Minimum = min, Maximum = max };
            // Reattach only after SelectedRange is set, so this sync never triggers a handler call
            // of its own.
            compareGraphRangeControl.RangeChanged += compareGraphRangeControl_RangeChanged;
        }

        /// <summary>
        /// Maps the selector's range, read as indexes into the client's data, onto dates for the
        /// chart's visible X range.
        /// </summary>
        private void compareGraphRangeControl_RangeChanged(object sender, RangeControlRangeEventArgs range)
        {
            CustomRangeClient client = compareGraphRangeControl.Client as CustomRangeClient;
            // Guards the Maximum index against running past the data; Minimum is not checked and
            // must not be negative. When the client is not a CustomRangeClient, the axis range is
            // left unchanged.
            if (client != null && client.Data.Count > (int)range.Range.Maximum)
            {
                // Range values are truncated to int indexes: a range of 10.7 to 25.2 sets the axis
                // from the dates of points 10 and 25; a Maximum at or past Data.Count skips the
                // update.
                compareGraphDiagram.AxisX.VisualRange.MinValue = client.Data[(int)range.Range.Minimum].DateTimeArgument;
                compareGraphDiagram.AxisX.VisualRange.MaxValue = client.Data[(int)range.Range.Maximum].DateTimeArgument;
            }
            // workaround for RefreshData
            compareGraphDiagram.AxisX.Visible = false;
            // The hide-and-show pair must stay together and in this order so the axis ends up
            // visible.
            compareGraphDiagram.AxisX.Visible = true;
        }

        protected override void Dispose(bool disposing)
        {
            // components may be null when the designer registered no components.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(GraphsForm));
            DevExpress.XtraCharts.PointSeriesLabel pointSeriesLabel1 = new DevExpress.XtraCharts.PointSeriesLabel();
            DevExpress.XtraCharts.SplineSeriesView splineSeriesView2 = new DevExpress.XtraCharts.SplineSeriesView();
            DevExpress.XtraLayout.LayoutControlGroup mainLayoutControlGroup;
            this.compareGraphChartControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.compareGraphDiagram = new DevExpress.XtraCharts.SwiftPlotDiagram();
            this.compareGraphChartControl = new DevExpress.XtraCharts.ChartControl();
            this.legendControlGroup = new DevExpress.XtraLayout.LayoutControlGroup();
            this.chartLegedEmptySpaceItem = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.showInformationCheckEdit = new DevExpress.XtraEditors.CheckEdit();
            this.layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            this.compareGraphRangeControl = new DevExpress.XtraEditors.RangeControl();
            this.updateTrackCheckEdit = new DevExpress.XtraEditors.CheckEdit();
            this.layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            this.rangeControlLayoutControlGroup = new DevExpress.XtraLayout.LayoutControlGroup();
            this.compareGraphRangeLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.tabControl = new System.Windows.Forms.TabControl();
            this.compareGraphTabPage = new System.Windows.Forms.TabPage();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.speedGraph = new ZedGraph.ZedGraphControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.altitudesGraph = new ZedGraph.ZedGraphControl();
            this.tabPage3 = new System.Windows.Forms.TabPage();
            this.workTimeGraph = new ZedGraph.ZedGraphControl();
            mainLayoutControlGroup = new DevExpress.XtraLayout.LayoutControlGroup();
            ((System.ComponentModel.ISupportInitialize)(mainLayoutControlGroup)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.compareGraphChartControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.compareGraphChartControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.compareGraphDiagram)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(pointSeriesLabel1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(splineSeriesView2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.legendControlGroup)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chartLegedEmptySpaceItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.showInformationCheckEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).BeginInit();
            this.layoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.updateTrackCheckEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rangeControlLayoutControlGroup)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.compareGraphRangeLayoutControlItem)).BeginInit();
            this.tabControl.SuspendLayout();
            this.compareGraphTabPage.SuspendLayout();
            this.tabPage2.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.tabPage3.SuspendLayout();
            this.SuspendLayout();
            // 
            // mainLayoutControlGroup
            // 
            resources.ApplyResources(mainLayoutControlGroup, "mainLayoutControlGroup");
            mainLayoutControlGroup.DefaultLayoutType = DevExpress.XtraLayout.Utils.LayoutType.Horizontal;
            mainLayoutControlGroup.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            mainLayoutControlGroup.GroupBordersVisible = false;
            mainLayoutControlGroup.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.compareGraphChartControlItem,
            this.legendControlGroup,
            this.layoutControlItem1,
            this.layoutControlItem2,
            this.rangeControlLayoutControlGroup});
            mainLayoutControlGroup.Location = new System.Drawing.Point(0, 0);
            mainLayoutControlGroup.Name = "Root";
            mainLayoutControlGroup.ShowInCustomizationForm = false;
            mainLayoutControlGroup.Size = new System.Drawing.Size(678, 433);
            mainLayoutControlGroup.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.OnlyInRuntime;
            // 
            // compareGraphChartControlItem
            // 
            this.compareGraphChartControlItem.Control = this.compareGraphChartControl;
            resources.ApplyResources(this.compareGraphChartControlItem, "compareGraphChartControlItem");
            this.compareGraphChartControlItem.Location = new System.Drawing.Point(0, 89);
            this.compareGraphChartControlItem.Name = "compareGraphChartControlItem";
            this.compareGraphChartControlItem.Size = new System.Drawing.Size(431, 324);
            this.compareGraphChartControlItem.TextSize = new System.Drawing.Size(0, 0);
            this.compareGraphChartControlItem.TextToControlDistance = 0;
            this.compareGraphChartControlItem.TextVisible = false;
            // 
            // compareGraphChartControl
            // 
            this.compareGraphChartControl.CacheToMemory = true;
            this.compareGraphChartControl.CrosshairEnabled = DevExpress.Utils.DefaultBoolean.True;
            this.compareGraphChartControl.Legend.AlignmentHorizontal = ((DevExpress.XtraCharts.LegendAlignmentHorizontal)(resources.GetObject("compareGraphChartControl.Legend.AlignmentHorizontal")));
            this.compareGraphChartControl.Legend.Visible = false;
            resources.ApplyResources(this.compareGraphChartControl, "compareGraphChartControl");
            this.compareGraphChartControl.Name = "compareGraphChartControl";
            this.compareGraphChartControl.RefreshDataOnRepaint = false;
            this.compareGraphChartControl.RuntimeHitTesting = true;
            this.compareGraphChartControl.RuntimeSelection = true;
            this.compareGraphChartControl.RuntimeSeriesSelectionMode = DevExpress.XtraCharts.SeriesSelectionMode.Point;
            this.compareGraphChartControl.SeriesSerializable = new DevExpress.XtraCharts.Series[0];
            this.compareGraphChartControl.Diagram = this.compareGraphDiagram;
            this.compareGraphChartControl.MouseClick += OnCompareGraphChartControlMouseClick;
            pointSeriesLabel1.LineVisible = true;
            this.compareGraphChartControl.SeriesTemplate.Label = pointSeriesLabel1;
            this.compareGraphChartControl.SeriesTemplate.View = splineSeriesView2;
            // 
            // legendControlGroup
            // 
            resources.ApplyResources(this.legendControlGroup, "legendControlGroup");
            this.legendControlGroup.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.chartLegedEmptySpaceItem});
            this.legendControlGroup.Location = new System.Drawing.Point(431, 0);
            this.legendControlGroup.Name = "legendControlGroup";
            this.legendControlGroup.ShowInCustomizationForm = false;
            this.legendControlGroup.Size = new System.Drawing.Size(227, 390);
            this.legendControlGroup.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.OnlyInRuntime;
            // 
            // chartLegedEmptySpaceItem
            // 
            this.chartLegedEmptySpaceItem.AllowHotTrack = false;
            resources.ApplyResources(this.chartLegedEmptySpaceItem, "chartLegedEmptySpaceItem");
            this.chartLegedEmptySpaceItem.Location = new System.Drawing.Point(0, 0);
            this.chartLegedEmptySpaceItem.MinSize = new System.Drawing.Size(104, 24);
            this.chartLegedEmptySpaceItem.Name = "chartLegedEmptySpaceItem";
            this.chartLegedEmptySpaceItem.Size = new System.Drawing.Size(203, 347);
            this.chartLegedEmptySpaceItem.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.chartLegedEmptySpaceItem.TextSize = new System.Drawing.Size(0, 0);
            // 
            // layoutControlItem1
            // 
            this.layoutControlItem1.Control = this.showInformationCheckEdit;
            resources.ApplyResources(this.layoutControlItem1, "layoutControlItem1");
            this.layoutControlItem1.Location = new System.Drawing.Point(431, 390);
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.Size = new System.Drawing.Size(118, 23);
            this.layoutControlItem1.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem1.TextToControlDistance = 0;
            this.layoutControlItem1.TextVisible = false;
            // 
            // showInformationCheckEdit
            // 
            resources.ApplyResources(this.showInformationCheckEdit, "showInformationCheckEdit");
            this.showInformationCheckEdit.Name = "showInformationCheckEdit";
            this.showInformationCheckEdit.Properties.Caption = resources.GetString("showInformationCheckEdit.Properties.Caption");
            this.showInformationCheckEdit.StyleController = this.layoutControl1;
            this.showInformationCheckEdit.CheckedChanged += OnShowInformationChanged;
            // 
            // layoutControl1
            // 
            this.layoutControl1.AllowCustomizationMenu = false;
            this.layoutControl1.Controls.Add(this.compareGraphRangeControl);
            this.layoutControl1.Controls.Add(this.updateTrackCheckEdit);
            this.layoutControl1.Controls.Add(this.showInformationCheckEdit);
            this.layoutControl1.Controls.Add(this.compareGraphChartControl);
            resources.ApplyResources(this.layoutControl1, "layoutControl1");
            this.layoutControl1.Name = "layoutControl1";
            this.layoutControl1.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(933, 261, 380, 350);
            this.layoutControl1.Root = mainLayoutControlGroup;
            // 
            // compareGraphRangeControl
            // 
            this.compareGraphRangeControl.Client = this.compareGraphChartControl;
            resources.ApplyResources(this.compareGraphRangeControl, "compareGraphRangeControl");
            this.compareGraphRangeControl.MaximumSize = new System.Drawing.Size(0, 60);
            this.compareGraphRangeControl.MinimumSize = new System.Drawing.Size(0, 60);
            this.compareGraphRangeControl.Name = "compareGraphRangeControl";
            this.compareGraphRangeControl.StyleController = this.layoutControl1;
            // 
            // updateTrackCheckEdit
            // 
            resources.ApplyResources(this.updateTrackCheckEdit, "updateTrackCheckEdit");
            this.updateTrackCheckEdit.Name = "updateTrackCheckEdit";
            this.updateTrackCheckEdit.Properties.Caption = resources.GetString("updateTrackCheckEdit.Properties.Caption");
            this.updateTrackCheckEdit.StyleController = this.layoutControl1;
            this.updateTrackCheckEdit.CheckedChanged += OnUpdateTrackChanged;
            // 
            // layoutControlItem2
            // 
            this.layoutControlItem2.Control = this.updateTrackCheckEdit;
            resources.ApplyResources(this.layoutControlItem2, "layoutControlItem2");
            this.layoutControlItem2.Location = new System.Drawing.Point(549, 390);
            this.layoutControlItem2.Name = "layoutControlItem2";
            this.layoutControlItem2.Size = new System.Drawing.Size(109, 23);
            this.layoutControlItem2.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem2.TextToControlDistance = 0;
            this.layoutControlItem2.TextVisible = false;
            // 
            // rangeControlLayoutControlGroup
            // 
            resources.ApplyResources(this.rangeControlLayoutControlGroup, "rangeControlLayoutControlGroup");
            this.rangeControlLayoutControlGroup.ExpandButtonVisible = true;
            this.rangeControlLayoutControlGroup.ExpandOnDoubleClick = true;
            this.rangeControlLayoutControlGroup.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.compareGraphRangeLayoutControlItem});
            this.rangeControlLayoutControlGroup.Location = new System.Drawing.Point(0, 0);
            this.rangeControlLayoutControlGroup.Name = "rangeControlLayoutControlGroup";
            this.rangeControlLayoutControlGroup.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.rangeControlLayoutControlGroup.ShowInCustomizationForm = false;
            this.rangeControlLayoutControlGroup.Size = new System.Drawing.Size(431, 89);
            this.rangeControlLayoutControlGroup.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.OnlyInRuntime;
            // 
            // compareGraphRangeLayoutControlItem
            // 
            this.compareGraphRangeLayoutControlItem.Control = this.compareGraphRangeControl;
            resources.ApplyResources(this.compareGraphRangeLayoutControlItem, "compareGraphRangeLayoutControlItem");
            this.compareGraphRangeLayoutControlItem.Location = new System.Drawing.Point(0, 0);
            this.compareGraphRangeLayoutControlItem.Name = "compareGraphRangeLayoutControlItem";
            this.compareGraphRangeLayoutControlItem.Size = new System.Drawing.Size(425, 64);
            this.compareGraphRangeLayoutControlItem.TextSize = new System.Drawing.Size(0, 0);
            this.compareGraphRangeLayoutControlItem.TextToControlDistance = 0;
            this.compareGraphRangeLayoutControlItem.TextVisible = false;
            // 
            // tabControl
            // 
            resources.ApplyResources(this.tabControl, "tabControl");
            this.tabControl.Controls.Add(this.compareGraphTabPage);
            this.tabControl.Controls.Add(this.tabPage2);
            this.tabControl.Controls.Add(this.tabPage1);
            this.tabControl.Controls.Add(this.tabPage3);
            this.tabControl.Name = "tabControl";
            this.tabControl.SelectedIndex = 0;
            this.tabControl.SelectedIndexChanged += new System.EventHandler(this.tabControl_SelectedIndexChanged);
            // 
            // compareGraphTabPage
            // 
            this.compareGraphTabPage.Controls.Add(this.layoutControl1);
            resources.ApplyResources(this.compareGraphTabPage, "compareGraphTabPage");
            this.compareGraphTabPage.Name = "compareGraphTabPage";
            this.compareGraphTabPage.UseVisualStyleBackColor = true;
            // 
            // tabPage2
            // 
            this.tabPage2.Controls.Add(this.speedGraph);
            resources.ApplyResources(this.tabPage2, "tabPage2");
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.UseVisualStyleBackColor = true;
            // 
            // speedGraph
            // 
            resources.ApplyResources(this.speedGraph, "speedGraph");
            this.speedGraph.IsShowPointValues = true;
            this.speedGraph.Name = "speedGraph";
            this.speedGraph.ScrollGrace = 0;
            this.speedGraph.ScrollMaxX = 0;
            this.speedGraph.ScrollMaxY = 0;
            this.speedGraph.ScrollMaxY2 = 0;
            this.speedGraph.ScrollMinX = 0;
            this.speedGraph.ScrollMinY = 0;
            this.speedGraph.ScrollMinY2 = 0;
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.altitudesGraph);
            resources.ApplyResources(this.tabPage1, "tabPage1");
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // altitudesGraph
            // 
            resources.ApplyResources(this.altitudesGraph, "altitudesGraph");
            this.altitudesGraph.IsShowPointValues = true;
            this.altitudesGraph.Name = "altitudesGraph";
            this.altitudesGraph.ScrollGrace = 0;
            this.altitudesGraph.ScrollMaxX = 0;
            this.altitudesGraph.ScrollMaxY = 0;
            this.altitudesGraph.ScrollMaxY2 = 0;
            this.altitudesGraph.ScrollMinX = 0;
            this.altitudesGraph.ScrollMinY = 0;
            this.altitudesGraph.ScrollMinY2 = 0;
            // 
            // tabPage3
            // 
            this.tabPage3.Controls.Add(this.workTimeGraph);
            resources.ApplyResources(this.tabPage3, "tabPage3");
            this.tabPage3.Name = "tabPage3";
            this.tabPage3.UseVisualStyleBackColor = true;
            // 
            // workTimeGraph
            // 
            resources.ApplyResources(this.workTimeGraph, "workTimeGraph");
            this.workTimeGraph.IsShowPointValues = true;
            this.workTimeGraph.Name = "workTimeGraph";
            this.workTimeGraph.ScrollGrace = 0;
            this.workTimeGraph.ScrollMaxX = 0;
            this.workTimeGraph.ScrollMaxY = 0;
            this.workTimeGraph.ScrollMaxY2 = 0;
            this.workTimeGraph.ScrollMinX = 0;
            this.workTimeGraph.ScrollMinY = 0;
            this.workTimeGraph.ScrollMinY2 = 0;
            // 
            // GraphsForm
            // 
            this.Appearance.ForeColor = ((System.Drawing.Color)(resources.GetObject("GraphsForm.Appearance.ForeColor")));
            this.Appearance.Options.UseForeColor = true;
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.tabControl);
            this.KeyPreview = true;
            this.Name = "GraphsForm";
            ((System.ComponentModel.ISupportInitialize)(mainLayoutControlGroup)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.compareGraphChartControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(pointSeriesLabel1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(splineSeriesView2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.compareGraphDiagram)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.compareGraphChartControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.legendControlGroup)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chartLegedEmptySpaceItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.showInformationCheckEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit();
            this.layoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.updateTrackCheckEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rangeControlLayoutControlGroup)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.compareGraphRangeLayoutControlItem)).EndInit();
            this.tabControl.ResumeLayout(false);
            this.compareGraphTabPage.ResumeLayout(false);
            this.tabPage2.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.tabPage3.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion

        /// <summary>
        /// InitializeComponent never assigns this, so it stays null and Dispose passes over it.
        /// </summary>
        private System.ComponentModel.IContainer components;

        private TabPage tabPage1;
        private TabPage tabPage2;
        private ZedGraphControl altitudesGraph;
        private ZedGraphControl speedGraph;
        private TabPage tabPage3;
        private TabControl tabControl;
        private ZedGraphControl workTimeGraph;
        private TabPage compareGraphTabPage;
        private LayoutControl layoutControl1;
        private ChartControl compareGraphChartControl;
        /// <summary>
        /// Diagram of the compare chart; both range handlers read or write its AxisX.VisualRange.
        /// </summary>
        private SwiftPlotDiagram compareGraphDiagram;
        private LayoutControlItem compareGraphChartControlItem;
        private EmptySpaceItem chartLegedEmptySpaceItem;

        private LayoutControlGroup legendControlGroup;
        private LayoutControlItem layoutControlItem1;
        private CheckEdit showInformationCheckEdit;
        private CheckEdit updateTrackCheckEdit;
        private LayoutControlItem layoutControlItem2;
        /// <summary>
        /// Its Client starts as the compare chart; RangeChanged moves the axis only while Client is
        /// a CustomRangeClient.
        /// </summary>
        private RangeControl compareGraphRangeControl;
        private LayoutControlItem compareGraphRangeLayoutControlItem;
        private LayoutControlGroup rangeControlLayoutControlGroup;
    }

}
