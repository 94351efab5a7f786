// Stand-in for Microsoft's ASP.NET Chart Controls (assembly System.Web.DataVisualization, namespace
// System.Web.UI.DataVisualization.Charting): a renderer that Mono does not have and no registry serves.
// It holds only the types and members that ISCMS.Main.Chart uses. It keeps what a chart is given (areas,
// legends, titles, series and their points) and draws nothing: the chart renders as plain HTML, its titles
// and, for each series, a table of its points.
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Drawing;
using System.Linq;
using System.Web.UI.WebControls;

namespace System.Web.UI.DataVisualization.Charting
{
    /// <summary>
    /// These enums hold only the members the charts use, numbered from 0 in the order shown; the
    /// library's enums have more members and other numbers (its SeriesChartType.Column, for one, is
    /// not 0), so only the names carry over.
    /// </summary>
    public enum RenderType { ImageTag }
    public enum GradientStyle { None, TopBottom }
    public enum ChartDashStyle { NotSet, Solid }
    public enum BorderSkinStyle { None }
    public enum LightStyle { None, Realistic }
    public enum DateTimeIntervalType { Auto, Days }
    [Flags]
    public enum LabelAutoFitStyles { None = 0, LabelsAngleStep90 = 16 }
    public enum PointSortOrder { Ascending, Descending }
    public enum SeriesChartType { Column, Line, Area, Pie, Kagi }
    public enum AxisType { Primary, Secondary }
    public enum MarkerStyle { None, Circle }
    public enum ChartValueType { Auto, Double, Date, DateTime }

    /// <summary>
    /// A chart part that its collection finds by name.
    /// </summary>
    public abstract class NamedElement
    {
        public string Name { get; set; }
    }

    /// <summary>
    /// Chart areas, legends, titles and series: found by index or by name, counted, cleared and removed.
    /// </summary>
    public class NamedCollection<T> : Collection<T> where T : NamedElement
    {
        public T this[string name]
        {
            get
            {
                T element = this.FirstOrDefault(e => e.Name == name);
                if (element == null)
                    throw new ArgumentException("No chart element named '" + name + "'.");
                return element;
            }
        }
    }

    public class Chart : WebControl
    {
        public RenderType RenderType { get; set; }
        public GradientStyle BackGradientStyle { get; set; }
        public Color BackSecondaryColor { get; set; }
        public Color BorderlineColor { get; set; }
        public ChartDashStyle BorderlineDashStyle { get; set; }
        public int BorderlineWidth { get; set; }
        public BorderSkin BorderSkin { get; } = new BorderSkin();
        public NamedCollection<ChartArea> ChartAreas { get; } = new NamedCollection<ChartArea>();
        public NamedCollection<Legend> Legends { get; } = new NamedCollection<Legend>();
        public NamedCollection<Title> Titles { get; } = new NamedCollection<Title>();
        public NamedCollection<Series> Series { get; } = new NamedCollection<Series>();
        public DataManipulator DataManipulator { get { return new DataManipulator(this); } }

        /// <summary>
        /// Writes the titles, then one table a series: a row a point with its label (or X value, read as a
        /// day count from 30 December 1899 where the series' X values are dates) and Y value.
        /// </summary>
        protected override void Render(HtmlTextWriter writer)
        {
            // Reads nothing but the titles and the series' names, points and X value type: chart
            // type, areas, axes, legends, colours and fonts change nothing here, whereas the
            // library draws them into the image it renders.
            writer.Write("<div class=\"chart\">");
            foreach (Title title in Titles)
                writer.Write("<h3>" + HttpUtility.HtmlEncode(title.Text) + "</h3>");
            foreach (Series series in Series)
            {
                writer.Write("<table border=\"1\"><caption>" + HttpUtility.HtmlEncode(series.Name) + "</caption>");
                foreach (DataPoint point in series.Points)
                    writer.Write("<tr><td>" + HttpUtility.HtmlEncode(point.AxisLabel ?? point.Label ?? (series.XValueType == ChartValueType.Date
                        || series.XValueType == ChartValueType.DateTime ? DateTime.FromOADate(point.XValue).ToShortDateString() : point.XValue.ToString()))
                        + "</td><td>" + string.Join(", ", point.YValues) + "</td></tr>");
                writer.Write("</table>");
            }
            writer.Write("</div>");
        }
    }

    public class BorderSkin
    {
        public BorderSkinStyle SkinStyle { get; set; }
    }

    /// <summary>
    /// Reorders a series' points by their first Y value.
    /// </summary>
    public class DataManipulator
    {
        Chart _chart;

        internal DataManipulator(Chart chart)
        {
            _chart = chart;
        }

        public void Sort(PointSortOrder pointSortOrder, string seriesName)
        {
            DataPointCollection points = _chart.Series[seriesName].Points;
            List<DataPoint> sorted = pointSortOrder == PointSortOrder.Descending
                ? points.OrderByDescending(p => p.YValues[0]).ToList()
                : points.OrderBy(p => p.YValues[0]).ToList();
            points.Clear();
            foreach (DataPoint point in sorted)
                points.Add(point);
        }
    }

    public class ChartArea : NamedElement
    {
        public Area3DStyle Area3DStyle { get; } = new Area3DStyle();
        public Axis AxisX { get; } = new Axis();
        public Axis AxisY { get; } = new Axis();
        public Axis AxisX2 { get; } = new Axis();
        public Axis AxisY2 { get; } = new Axis();
        public ElementPosition Position { get; } = new ElementPosition();
        public Color BackColor { get; set; }
        public GradientStyle BackGradientStyle { get; set; }
        public Color BackSecondaryColor { get; set; }
        public Color BorderColor { get; set; }
        public ChartDashStyle BorderDashStyle { get; set; }
        public Color ShadowColor { get; set; }
    }

    public class Area3DStyle
    {
        public bool Enable3D { get; set; }
        public int Inclination { get; set; }
        public bool IsClustered { get; set; }
        public bool IsRightAngleAxes { get; set; }
        public LightStyle LightStyle { get; set; }
        public int Perspective { get; set; }
        public int PointGapDepth { get; set; }
        public int Rotation { get; set; }
        public int WallWidth { get; set; }
    }

    public class ElementPosition
    {
        public bool Auto { get; set; }
    }

    public class Axis
    {
        public LabelStyle LabelStyle { get; } = new LabelStyle();
        public Grid MajorGrid { get; } = new Grid();
        public TickMark MajorTickMark { get; } = new TickMark();
        public Color LineColor { get; set; }
        public double Interval { get; set; }
        public DateTimeIntervalType IntervalType { get; set; }
        public double IntervalOffset { get; set; }
        public DateTimeIntervalType IntervalOffsetType { get; set; }
        public LabelAutoFitStyles LabelAutoFitStyle { get; set; }
        public bool IsLabelAutoFit { get; set; }
        public double Maximum { get; set; }
    }

    public class LabelStyle
    {
        public Font Font { get; set; }
        public string Format { get; set; }
        public bool IsEndLabelVisible { get; set; }
        public double Interval { get; set; }
        public DateTimeIntervalType IntervalType { get; set; }
        public double IntervalOffset { get; set; }
        public DateTimeIntervalType IntervalOffsetType { get; set; }
    }

    public class Grid
    {
        public bool Enabled { get; set; }
        public Color LineColor { get; set; }
    }

    public class TickMark : Grid
    {
    }

    public class Legend : NamedElement
    {
        public bool Enabled { get; set; }
        public Color BackColor { get; set; }
        public Font Font { get; set; }
        public bool IsTextAutoFit { get; set; }
        public bool IsEquallySpacedItems { get; set; }
    }

    public class Title : NamedElement
    {
        public string Text { get; set; }
        public Font Font { get; set; }
        public Color ForeColor { get; set; }
        public Color ShadowColor { get; set; }
        public int ShadowOffset { get; set; }
    }

    public class Series : NamedElement
    {
        Dictionary<string, string> _customProperties = new Dictionary<string, string>();

        public Series()
        {
        }

        public Series(string name)
        {
            Name = name;
        }

        /// <summary>
        /// A custom property of the series, by name; null where it was never set.
        /// </summary>
        public string this[string name]
        {
            get
            {
                string value;
                _customProperties.TryGetValue(name, out value);
                return value;
            }
            set { _customProperties[name] = value; }
        }

        public DataPointCollection Points { get; } = new DataPointCollection();
        public string ChartArea { get; set; }
        public string Legend { get; set; }
        public SeriesChartType ChartType { get; set; }
        public AxisType YAxisType { get; set; }
        public ChartValueType XValueType { get; set; }
        public ChartValueType YValueType { get; set; }
        public bool IsXValueIndexed { get; set; }
        public bool IsValueShownAsLabel { get; set; }
        public string CustomProperties { get; set; }
        public string Label { get; set; }
        public string LabelFormat { get; set; }
        public Font Font { get; set; }
        public Color Color { get; set; }
        public Color BorderColor { get; set; }
        public int BorderWidth { get; set; }
        public Color ShadowColor { get; set; }
        public int ShadowOffset { get; set; }
        public MarkerStyle MarkerStyle { get; set; }
        public int MarkerSize { get; set; }
        public Color MarkerColor { get; set; }
        public Color MarkerBorderColor { get; set; }
    }

    public class DataPointCollection : Collection<DataPoint>
    {
        /// <summary>
        /// Adds a point with these Y values and X value 0.
        /// </summary>
        public DataPoint Add(params double[] y)
        {
            DataPoint point = new DataPoint { YValues = y };
            Add(point);
            return point;
        }

        /// <summary>
        /// Adds a point: a string X value becomes its axis label, any other its X value. Returns its index.
        /// </summary>
        public int AddXY(object xValue, params object[] yValue)
        {
            DataPoint point = new DataPoint { YValues = yValue.Select(y => Convert.ToDouble(y)).ToArray() };
            if (xValue is string)
                point.AxisLabel = (string)xValue;
            else
                point.XValue = Convert.ToDouble(xValue);
            Add(point);
            return Count - 1;
        }
    }

    public class DataPoint
    {
        public DataPoint()
        {
        }

        public DataPoint(double xValue, double yValue)
        {
            XValue = xValue;
            YValues = new double[] { yValue };
        }

        public double XValue { get; set; }
        public double[] YValues { get; set; } = new double[] { 0 };
        public string AxisLabel { get; set; }
        public string Label { get; set; }
        public string LegendText { get; set; }
        public string CustomProperties { get; set; }
        public bool IsValueShownAsLabel { get; set; }
    }
}
