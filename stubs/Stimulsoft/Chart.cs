// Stand-in for Stimulsoft Reports.Net (see StiReport.cs): the chart component and its parts. The
// parts built from many constructor values keep them in Values, in order, so the .mrt records them.
using System.Collections;
using System.Drawing;
using Stimulsoft.Base.Drawing;
using Stimulsoft.Report.Components;

namespace Stimulsoft.Report.Chart
{
    public enum StiArrowStyle { None, Triangle, Lines, Circle, Arc, ArcAndCircle }
    public enum StiMarkerAlignment { Left, Center, Right }
    public enum StiLabelsPlacement { None, OneLine, TwoLines, AutoRotation }
    public enum StiShowXAxis { Bottom, Center, Both }
    public enum StiShowYAxis { Left, Center, Both }
    public enum StiChartTitleDock { Top, Right, Bottom, Left }
    public enum StiSeriesLabelsValueType { Value, SeriesTitle, Argument, ValueArgument, ArgumentValue }

    // A chart part given by its constructor values.
    public class StiChartValues
    {
        /// <summary>
        /// Constructor values are kept untyped and unchecked here; in Stimulsoft each part takes
        /// typed constructor arguments and keeps them as named properties.
        /// </summary>
        public ArrayList Values = new ArrayList();
        public StiChartValues(object[] values) { Values.AddRange(values); }
    }

    public class StiAxisLabels : StiChartValues { public StiAxisLabels(params object[] values) : base(values) { } }
    public class StiAxisRange : StiChartValues { public StiAxisRange(params object[] values) : base(values) { } }
    public class StiAxisTitle : StiChartValues { public StiAxisTitle(params object[] values) : base(values) { } }
    public class StiAxisTicks : StiChartValues { public StiAxisTicks(params object[] values) : base(values) { } }
    public class StiGridLinesHor : StiChartValues { public StiGridLinesHor(params object[] values) : base(values) { } }
    public class StiGridLinesVert : StiChartValues { public StiGridLinesVert(params object[] values) : base(values) { } }
    public class StiInterlacingHor : StiChartValues { public StiInterlacingHor(params object[] values) : base(values) { } }
    public class StiInterlacingVert : StiChartValues { public StiInterlacingVert(params object[] values) : base(values) { } }
    public class StiChartTitle : StiChartValues { public StiChartTitle(params object[] values) : base(values) { } }
    public class StiXAxis : StiChartValues { public StiXAxis(object[] values) : base(values) { } }
    public class StiYAxis : StiChartValues { public StiYAxis(object[] values) : base(values) { } }
    public class StiXBottomAxis : StiXAxis { public StiXBottomAxis(params object[] values) : base(values) { } }
    public class StiXTopAxis : StiXAxis { public StiXTopAxis(params object[] values) : base(values) { } }
    public class StiYLeftAxis : StiYAxis { public StiYLeftAxis(params object[] values) : base(values) { } }
    public class StiYRightAxis : StiYAxis { public StiYRightAxis(params object[] values) : base(values) { } }

    public class StiChart : StiComponent
    {
        public string DataSourceName = "";
        public object Style;
        public StiArea Area;
        public StiSeriesLabels SeriesLabels;
        public StiLegend Legend;
        public StiChartTitle Title;
        public ArrayList Series = new ArrayList();
    }

    public class StiChartPart
    {
        public StiChart Chart;
        public Color BorderColor;
        public StiBrush Brush;
    }

    public class StiArea : StiChartPart { }

    public class StiAxisArea : StiArea
    {
        public StiGridLinesHor GridLinesHor, GridLinesHorRight;
        public StiGridLinesVert GridLinesVert;
        public StiInterlacingHor InterlacingHor;
        public StiInterlacingVert InterlacingVert;
        public StiXAxis XAxis, XTopAxis;
        public StiYAxis YAxis, YRightAxis;
    }

    public class StiClusteredColumnArea : StiAxisArea { }
    public class StiSplineArea : StiAxisArea { }
    public class StiScatterArea : StiAxisArea { }
    public class StiPieArea : StiArea { }
    public class StiDoughnutArea : StiPieArea { }

    public class StiSeries : StiChartPart
    {
        public string ArgumentDataColumn = "", ValueDataColumn = "";
        public StiArgumentExpression Argument;
        public StiExpression Value;
        public StiTitleExpression Title;
        public bool ShowShadow;
    }

    public class StiClusteredColumnSeries : StiSeries { }
    public class StiSplineSeries : StiSeries { }
    public class StiScatterSeries : StiSeries { }
    public class StiPieSeries : StiSeries { }
    public class StiDoughnutSeries : StiPieSeries { }

    public class StiSeriesLabels : StiChartPart
    {
        public Color LabelColor;
        public Size MarkerSize;
        public Font Font;
        public StiSeriesLabelsValueType ValueType, LegendValueType;
    }

    public class StiInsideEndAxisLabels : StiSeriesLabels { }
    public class StiCenterAxisLabels : StiSeriesLabels { }
    public class StiCenterPieLabels : StiSeriesLabels { public bool ShowInPercent; }

    public class StiChartStyle { }
    public class StiStyle01 : StiChartStyle { }

    public class StiLegend : StiChartPart
    {
        public Color LabelsColor, TitleColor;
        public Size MarkerSize;
        public Font Font, TitleFont;
    }

    public class StiArgumentExpression : StiExpression { public StiArgumentExpression(string value) : base(value) { } }
    public class StiTitleExpression : StiExpression { public StiTitleExpression(string value) : base(value) { } }
}
