// Stand-in for the WPF assembly of the XamSparkline control: each type that the design metadata describes,
// with the properties it names as plain properties, and no drawing.
namespace Infragistics.Controls.Charts
{
    /// <summary>
    /// Every class here derives only from object and declares its properties as untyped
    /// auto-properties. Reflection, such as the host's GetProperties, therefore finds only the
    /// names listed here. The real XamSparkline is a WPF control, so it also exposes all the
    /// properties it inherits.
    /// </summary>
    public class XamSparkline
    {
        public object Brush { get; set; }
        public object NegativeBrush { get; set; }
        public object MarkerBrush { get; set; }
        public object NegativeMarkerBrush { get; set; }
        public object FirstMarkerBrush { get; set; }
        public object LastMarkerBrush { get; set; }
        public object HighMarkerBrush { get; set; }
        public object LowMarkerBrush { get; set; }
        public object TrendLineBrush { get; set; }
        public object NormalRangeFill { get; set; }
        public object MarkerVisibility { get; set; }
        public object NegativeMarkerVisibility { get; set; }
        public object FirstMarkerVisibility { get; set; }
        public object LastMarkerVisibility { get; set; }
        public object LowMarkerVisibility { get; set; }
        public object HighMarkerVisibility { get; set; }
        public object NormalRangeVisibility { get; set; }
        public object MarkerSize { get; set; }
        public object FirstMarkerSize { get; set; }
        public object LastMarkerSize { get; set; }
        public object HighMarkerSize { get; set; }
        public object LowMarkerSize { get; set; }
        public object NegativeMarkerSize { get; set; }
        public object LineThickness { get; set; }
        public object Minimum { get; set; }
        public object Maximum { get; set; }
        public object ItemsSource { get; set; }
        public object ValueMemberPath { get; set; }
        public object ToolTip { get; set; }
        public object TrendLineType { get; set; }
        public object TrendLinePeriod { get; set; }
        public object TrendLineThickness { get; set; }
        public object NormalRangeMinimum { get; set; }
        public object NormalRangeMaximum { get; set; }
        public object DisplayType { get; set; }
        public object UnknownValuePlotting { get; set; }
        public object HorizontalAxisVisibility { get; set; }
        public object VerticalAxisVisibility { get; set; }
        public object LabelMemberPath { get; set; }
        public object ToolTipVisibility { get; set; }
        public object LineMiterLimit { get; set; }
        public object VerticalAxisLabel { get; set; }
        public object HorizontalAxisLabel { get; set; }
        public object DisplayNormalRangeInFront { get; set; }
        public object HorizontalAxisBrush { get; set; }
        public object VerticalAxisBrush { get; set; }
        public object PixelScalingRatio { get; set; }
        public object ActualPixelScalingRatio { get; set; }
    }

    public class XamSparklineView
    {
    }

    public class SparklineConnector
    {
    }

    public class SparklineToolTipContext
    {
        public object High { get; set; }
        public object Low { get; set; }
        public object First { get; set; }
        public object Last { get; set; }
    }

    public class SparklineSRProvider
    {
        public object High { get; set; }
        public object Low { get; set; }
        public object First { get; set; }
        public object Last { get; set; }
    }

    public class HorizontalAxisView
    {
    }

    public class VerticalAxisView
    {
    }
}

namespace Infragistics.Controls.Charts.VisualData
{
    public class SparklineVisualData
    {
        public object Name { get; set; }
        public object HorizontalAxis { get; set; }
        public object VerticalAxis { get; set; }
        public object SparkPath { get; set; }
        public object NegativeSparkPath { get; set; }
        public object TrendLinePath { get; set; }
        public object RangePath { get; set; }
        public object MarkersPath { get; set; }
        public object NegativeMarkersPath { get; set; }
        public object LowMarkersPath { get; set; }
        public object HighMarkersPath { get; set; }
        public object FirstMarkerPath { get; set; }
        public object LastMarkerPath { get; set; }
        public object Viewport { get; set; }
        public object MarginViewport { get; set; }
    }

    public class SparklineAxisVisualData
    {
        public object Name { get; set; }
        public object MinLabel { get; set; }
        public object MaxLabel { get; set; }
        public object AxisLine { get; set; }
    }
}
