/*
 * Builds a web chart image control from settings held in public fields. A caller fills fields such
 * as _chartName, _plantSegment, _chartBy, _title and _serial_Color. It can call UpdateChartPeriod
 * to set the date range, label and chart kind, and InitializeFilter to get filter strings, and
 * then calls GetChart. GetChart dispatches on _charts to one of five builders. Each builder
 * replaces the shared chart field with a styled chart from SetChart, creates a PlantSegregation
 * with this instance, takes rows from Process and a value per row from ProcessItem, and adds one
 * series.
 */
using System;
using System.Data;
using System.Drawing;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Web.UI.DataVisualization.Charting;

namespace ISCMS.Main
{
    /// <summary>
    /// Settings live in public fields that the builders read and that UpdateChartPeriod and
    /// InitializeFilter may overwrite; the instance itself is handed to every PlantSegregation it
    /// creates.
    /// </summary>
    public class Chart
    {
        /// <summary>
        /// Range bounds as month/day/year text, filled by UpdateChartPeriod; they stay empty until
        /// it runs.
        /// </summary>
        public string _start_Date = "";
        public string _end_Date = "";
        public string _title = "";
        public bool _is_Raw_Material = false;
        public bool _is_Segregation = false;
        public string _chartName;
        public int _goods_ID;
        public string _goods_Name;
        /// <summary>
        /// Colour for the line and column series; the other chart kinds use fixed colours.
        /// </summary>
        public Color _serial_Color;
        public string _period;
        /// <summary>
        /// Rows from the latest PlantSegregation.Process call; each builder walks it by index in
        /// step with ProcessItem.
        /// </summary>
        public DataRow[] rows;
        public string _yLabelStyle;
        public string _xLabelStyle;
        int angle = 0;
        public PlantSegregation.PlantSegment _plantSegment;
        /// <summary>
        /// Chart kind that InitChart switches on; UpdateChartPeriod and InitializeFilter may change
        /// it, so they must run before GetChart for their choice to take effect.
        /// </summary>
        public PlantSegregation.Charts _charts;
        public PlantSegregation.ChartBy _chartBy;

        #region Get Chart
        /// <summary>
        /// Shared target of all builders; each one replaces it through SetChart, and GetChart
        /// returns whatever instance is left.
        /// </summary>
        System.Web.UI.DataVisualization.Charting.Chart chart;
        /// <summary>
        /// Get Chart
        /// </summary>
        public System.Web.UI.DataVisualization.Charting.Chart GetChart()
        {
            // This instance survives only if _charts matches none of the five cases in InitChart,
            // because every builder assigns a new chart from SetChart.
            chart = new System.Web.UI.DataVisualization.Charting.Chart();
            InitChart();
            // Render type and the fixed 975 by 415 pixel size are set after the builder has
            // replaced the chart, so they land on the returned instance.
            chart.RenderType = RenderType.ImageTag;
            chart.Width = Unit.Pixel(975);
            chart.Height = Unit.Pixel(415);
            return chart;
        }

        void InitChart()
        {
            // Any other value leaves the bare chart from GetChart, with no area, legend or series.
            switch (_charts)
            {
                case PlantSegregation.Charts.Bar:
                    InitializeBarColumn();
                    break;
                case PlantSegregation.Charts.Kagi:
                    InitializeKagiChart();
                    break;
                case PlantSegregation.Charts.Line:
                    InitializeLineCurvesChart();
                    break;
                case PlantSegregation.Charts.Pie:
                    InitializePieCollection();
                    break;
                case PlantSegregation.Charts.Pareto:
                    InitializeParetoChart();
                    break;
            }
        }

        #region Set Chart Area
        /// <summary>
        /// Charts Area
        /// </summary>
        ChartArea SetChartArea()
        {
            // The area is named Default, the name the line, bar, Kagi and Pareto series bind to
            // through Series.ChartArea; renaming it breaks those bindings.
            ChartArea _chartArea = new ChartArea();
            _chartArea.Area3DStyle.Inclination = 15;
            _chartArea.Area3DStyle.IsClustered = true;
            _chartArea.Area3DStyle.IsRightAngleAxes = false;
            _chartArea.Area3DStyle.LightStyle = LightStyle.Realistic;
            _chartArea.Area3DStyle.Perspective = 7;
            _chartArea.Area3DStyle.Rotation = 20;
            _chartArea.Area3DStyle.WallWidth = 10;
            _chartArea.AxisX.LabelStyle.Font = new Font("Trebuchet MS", 8.25F, FontStyle.Bold);
            _chartArea.AxisX.LineColor = Color.Teal;
            _chartArea.AxisX.MajorGrid.LineColor = Color.Teal;
            _chartArea.AxisY.LabelStyle.Font = new Font("Trebuchet MS", 8.25F, FontStyle.Bold);
            _chartArea.AxisY.LineColor = Color.FromArgb(64, 64, 64, 64);
            _chartArea.AxisY.MajorGrid.LineColor = Color.Teal;
            _chartArea.BackColor = Color.Gainsboro;
            _chartArea.BackGradientStyle = GradientStyle.TopBottom;
            _chartArea.BackSecondaryColor = Color.Silver;
            _chartArea.BorderColor = Color.Teal;
            _chartArea.BorderDashStyle = ChartDashStyle.Solid;
            _chartArea.Name = "Default";
            _chartArea.ShadowColor = Color.Transparent;
            return _chartArea;
        }

        #region Pie Chart Area
        /// <summary>
        /// Pie Charts Area
        /// </summary>
        ChartArea SetPieChartArea()
        {
            // Named Area1 because the pie series binds to that name; grids and tick marks are
            // turned off on both X and both Y axes.
            ChartArea _chartArea = new ChartArea();
            _chartArea.Area3DStyle.IsClustered = true;
            _chartArea.Area3DStyle.IsRightAngleAxes = false;
            _chartArea.Area3DStyle.PointGapDepth = 900;
            _chartArea.Area3DStyle.Rotation = 162;
            _chartArea.Area3DStyle.WallWidth = 25;
            _chartArea.AxisX.LabelStyle.Font = new Font("Trebuchet MS", 8.25F, FontStyle.Bold);
            _chartArea.AxisX.LineColor = Color.Teal;
            _chartArea.AxisX.MajorGrid.Enabled = false;
            _chartArea.AxisX.MajorGrid.LineColor = Color.Teal;
            _chartArea.AxisX.MajorTickMark.Enabled = false;
            _chartArea.AxisX2.MajorGrid.Enabled = false;
            _chartArea.AxisX2.MajorTickMark.Enabled = false;
            _chartArea.AxisY.LabelStyle.Font = new Font("Trebuchet MS", 8.25F, FontStyle.Bold);
            _chartArea.AxisY.LineColor = Color.FromArgb(64, 64, 64, 64);
            _chartArea.AxisY.MajorGrid.Enabled = false;
            _chartArea.AxisY.MajorGrid.LineColor = Color.Teal;
            _chartArea.AxisY.MajorTickMark.Enabled = false;
            _chartArea.AxisY2.MajorGrid.Enabled = false;
            _chartArea.AxisY2.MajorTickMark.Enabled = false;
            _chartArea.BackColor = Color.Transparent;
            _chartArea.BackGradientStyle = GradientStyle.TopBottom;
            _chartArea.BackSecondaryColor = Color.Transparent;
            _chartArea.BorderColor = Color.Teal;

            _chartArea.Name = "Area1";
            _chartArea.ShadowColor = Color.Gainsboro;
            return _chartArea;
        }
        #endregion
        #endregion

        #region Set Charts
        System.Web.UI.DataVisualization.Charting.Chart SetChart()
        {
            // Builds the frame shared by every chart kind and picks the pie area only when _charts
            // is Pie at this moment, so _charts must already hold its final value.
            chart = new System.Web.UI.DataVisualization.Charting.Chart();
            chart.BackColor = Color.Gainsboro;
            chart.BackGradientStyle = GradientStyle.TopBottom;
            chart.BackSecondaryColor = Color.Silver;
            chart.BorderlineColor = Color.Silver;
            chart.BorderlineDashStyle = ChartDashStyle.Solid;
            chart.BorderlineWidth = 3;
            chart.BorderSkin.SkinStyle = BorderSkinStyle.None;
            if (_charts == PlantSegregation.Charts.Pie)
            {
                chart.ChartAreas.Add(SetPieChartArea());
            }
            else
                chart.ChartAreas.Add(SetChartArea());
            // The legend is named Default to match each series' Legend property and starts
            // disabled; only the pie builder turns it on.
            chart.Legends.Add(SetLegend());
            chart.TabIndex = 0;
            return chart;
        }
        #endregion

        #region Set Legend
        /// <summary>
        /// Set Chart Legend
        /// </summary>
        Legend SetLegend()
        {
            Legend _legend = new Legend();
            _legend.BackColor = Color.Transparent;
            _legend.Enabled = false;
            _legend.Font = new Font("Trebuchet MS", 8.25F, FontStyle.Bold);
            _legend.IsTextAutoFit = false;
            _legend.Name = "Default";
            return _legend;
        }
        #endregion

        #region Set Title
        /// <summary>
        /// Set Title
        /// </summary>
        Title SetTitle()
        {
            // Reads _title at build time, so it must be set before GetChart.
            Title title = new Title();
            title.Font = new Font("Trebuchet MS", 14.25F, FontStyle.Bold);
            title.ForeColor = Color.Teal;
            title.Name = "Title1";
            title.ShadowColor = Color.Gainsboro;
            title.ShadowOffset = 3;
            title.Text = _title;
            return title;
        }
        #endregion

        #region Update Chart Time Period
        /// <summary>
        /// Update Charts Time Period
        /// </summary>
        public void UpdateChartPeriod(string period, string month, string numericMonth, string year)
        {
            // Monthly builds the range from numericMonth and year, while month only feeds the
            // label. DaysInMonth gives the last day, so numericMonth 2 yields end day 29 in a leap
            // year and 28 otherwise; a non-numeric month or year makes int.Parse throw.
            if (period == "Monthly")
            {
                _period = month + " " + year;
                _start_Date = numericMonth + "/1/" + year;
                _end_Date = numericMonth + "/" +
                    System.DateTime.DaysInMonth(int.Parse(year), int.Parse(numericMonth)).ToString().Trim() + "/" + year;
            }
            else
                switch (period)
                {
                    // Period text must match these labels exactly, including case; any other text
                    // leaves _start_Date, _end_Date and _period unchanged.
                    case "1st Quarter":
                        _start_Date = "1/1/" + year;
                        _end_Date = "3/31/" + year;
                        _period = "1st Quarter " + year;
                        break;
                    case "2nd Quarter":
                        _start_Date = "4/1/" + year;
                        _end_Date = "6/30/" + year;
                        _period = "2nd Quarter " + year;
                        break;
                    case "3rd Quarter":
                        _start_Date = "7/1/" + year;
                        _end_Date = "9/30/" + year;
                        _period = "3rd Quarter " + year;
                        break;
                    case "4th Quarter":
                        _start_Date = "10/1/" + year;
                        _end_Date = "12/31/" + year;
                        _period = "4th Quarter " + year;
                        break;
                    case "Annual":
                        _start_Date = "1/1/" + year;
                        _end_Date = "12/31/" + year;
                        _period = "Annual " + year;
                        break;
                    case "1st Semi Annual":
                        _start_Date = "1/1/" + year;
                        _end_Date = "6/30/" + year;
                        _period = "1st Semi Annual " + year;
                        break;
                    case "2nd Semi Annual":
                        _start_Date = "7/1/" + year;
                        _end_Date = "12/31/" + year;
                        _period = "2nd Semi Annual " + year;
                        break;

                }

            // The chart kind comes from words inside _chartName, tested in this order so the first
            // match wins. IndexOf > 0 ignores a match at position 0, so a name beginning with Pie
            // is not taken as a pie chart. When no word matches, _charts keeps its value; a null
            // _chartName throws.
            if (_chartName.IndexOf("Pie") > 0)
                _charts = PlantSegregation.Charts.Pie;
            else if (_chartName.IndexOf("Line") > 0)
                _charts = PlantSegregation.Charts.Line;
            else if (_chartName.IndexOf("Rates") > 0)
                _charts = PlantSegregation.Charts.Kagi;
            else if (_chartName.IndexOf("Pareto") > 0)
                _charts = PlantSegregation.Charts.Pareto;
        }
        #endregion

        #region Initialize Filter
        /// <summary>
        /// Initialize Filter
        /// </summary>
        public void InitializeFilter(out string chartByFilter, out string goodsFilter)
        {
            // Both outputs start empty, which is what an unmatched segment or ChartBy returns. The
            // strings are boolean expressions over a No column and goods flag columns; each range
            // is inclusive, so No >= 127 and No <= 129 keeps three values.
            chartByFilter = ""; goodsFilter = "";

            switch (_plantSegment)
            {
                case PlantSegregation.PlantSegment.Procurement:
                    goodsFilter = " Is_Raw_Material ";

                    // In Procurement both cumulative choices also force _charts to Bar, overriding
                    // a kind chosen by UpdateChartPeriod, so the order of the two calls decides
                    // the chart kind.
                    switch (_chartBy)
                    {
                        case PlantSegregation.ChartBy.Cumulative_Cost:
                            chartByFilter = " ( No >= 57 and No <= 63 ) or ( No >= 71 and No <= 77 ) or ( No >= 85 and No <= 91 ) or ( No >= 113 and No <= 119 ) ";
                            _charts = PlantSegregation.Charts.Bar;
                            break;
                        case PlantSegregation.ChartBy.Cumulative_Quantity:
                            chartByFilter = " ( No >= 64 and No <= 70 ) or ( No >= 78 and No <= 84 ) or ( No >= 92 and No <= 98 ) or ( No >= 120 and No <= 126 ) ";
                            _charts = PlantSegregation.Charts.Bar;
                            break;
                        case PlantSegregation.ChartBy.Segregated_Cost:
                            chartByFilter = " ( No >= 43 and No <= 49 ) or ( No >= 99 and No <= 105) ";
                            break;
                        case PlantSegregation.ChartBy.Segregated_Quantity:
                            chartByFilter = " ( No >= 50 and No <= 56 ) or ( No >= 106 and No <= 112 ) ";
                            break;
                        case PlantSegregation.ChartBy.Rate:
                            chartByFilter = "  No >= 127 and No <= 129  ";
                            break;
                    }
                    break;
                case PlantSegregation.PlantSegment.Work_In_Progress:
                    // Work_In_Progress returns a single space rather than empty text for
                    // goodsFilter, and also for chartByFilter with Rate.
                    goodsFilter = " ";

                    switch (_chartBy)
                    {
                        case PlantSegregation.ChartBy.Cumulative_Cost:
                            chartByFilter = " ( No >= 97 and No <= 101 ) or ( No >= 107 and No <= 111) or ( No >= 120 and No <= 124)";
                            break;
                        case PlantSegregation.ChartBy.Cumulative_Quantity:
                            chartByFilter = " ( No >= 102 and No <= 106) or ( No >= 112 and No <= 116) ";
                            break;
                        case PlantSegregation.ChartBy.Segregated_Cost:
                            chartByFilter = " ( No >= 87 and No <= 91 ) or ( No >= 117  and No <= 119 ) ";
                            break;
                        case PlantSegregation.ChartBy.Segregated_Quantity:
                            chartByFilter = " ( No >= 92 and No <= 96) ";
                            break;
                        case PlantSegregation.ChartBy.Rate:
                            chartByFilter = " ";
                            break;
                    }
                    break;
                case PlantSegregation.PlantSegment.Warehouse:
                    // Warehouse is the only segment that sets _is_Segregation: true for the
                    // segregated choices and false for the cumulative ones, while Rate leaves it
                    // as it was. The flag reaches PlantSegregation when a builder constructs it.
                    goodsFilter = " Is_Raw_Material = false or Is_Dual ";

                    switch (_chartBy)
                    {
                        case PlantSegregation.ChartBy.Cumulative_Cost:
                            chartByFilter = " ( No >= 219 and No <= 229 ) or ( No >= 239 and No <= 249) or ( No >= 259 and No <= 269) " +
                                "or ( No >= 299 and No <= 309) ";
                            _is_Segregation = false;
                            break;
                        case PlantSegregation.ChartBy.Cumulative_Quantity:
                            chartByFilter = " ( No >= 230 and No <= 238 ) or ( No >= 250 and No <= 258 ) or ( No >= 270 and No <= 278 ) " +
                                "or ( No >= 310 and No <= 318 ) ";
                            _is_Segregation = false;
                            break;
                        case PlantSegregation.ChartBy.Segregated_Cost:
                            chartByFilter = " ( No >= 199 and No <= 209) or ( No >= 279 and No <= 289 ) ";
                            _is_Segregation = true;
                            break;
                        case PlantSegregation.ChartBy.Segregated_Quantity:
                            chartByFilter = " ( No >= 210 and No <= 218) or ( No >= 290 and No <= 298 ) ";
                            _is_Segregation = true;
                            break;
                        case PlantSegregation.ChartBy.Rate:
                            chartByFilter = " ( No >= 319 and No <= 322) ";
                            break;
                    }
                    break;
            }



        }
        #endregion

        #region Initialize Line Chart
        /// <summary>
        /// Pareto Chart 
        /// </summary>
        void InitializeParetoChart()
        {
            chart = SetChart();
            // Interval 1 asks for a label on every category, and LabelsAngleStep90 is added to the
            // auto-fit styles so crowded labels may turn in 90 degree steps.
            chart.ChartAreas[0].AxisX.Interval = 1;
            chart.ChartAreas[0].AxisX.IntervalType = DateTimeIntervalType.Days;
            chart.ChartAreas[0].AxisX.IntervalOffset = 1;
            chart.ChartAreas[0].AxisX.IntervalOffsetType = DateTimeIntervalType.Days;
            chart.ChartAreas[0].AxisX.LabelAutoFitStyle |= LabelAutoFitStyles.LabelsAngleStep90;
            chart.ChartAreas[0].AxisY2.IsLabelAutoFit = false;
            ParetoChartTypeLoad();
        }

        /// <summary>
        /// Sorts the source series in descending order, uses the sum of its values as the primary Y
        /// maximum, and adds destSeriesName as a cumulative percentage line on the secondary axis
        /// of the same area. Example: values 50, 30 and 20 give a total of 100 and line points 50,
        /// 80 and 100.
        /// </summary>
        void MakeParetoChart(System.Web.UI.DataVisualization.Charting.Chart chart, string srcSeriesName, string destSeriesName)
        {
            string chartAreaName = chart.Series[srcSeriesName].ChartArea;

            chart.Series[srcSeriesName].ChartType = SeriesChartType.Column;
            // Sorting must come before the running sum so the cumulative line climbs fastest at
            // the left and ends at 100.
            chart.DataManipulator.Sort(PointSortOrder.Descending, srcSeriesName);

            double totalValue = 0;

            foreach (DataPoint point in chart.Series[srcSeriesName].Points)
            {
                totalValue += point.YValues[0];
            }

            // The primary axis tops out at the total, so a column as tall as the whole total would
            // reach the same height as 100 on the percentage axis.
            chart.ChartAreas[chartAreaName].AxisY.Maximum = totalValue;

            Series pareto = new Series(destSeriesName);
            chart.Series.Add(pareto);
            pareto.ChartType = SeriesChartType.Line;
            pareto.BorderWidth = 3;
            pareto.ChartArea = chart.Series[srcSeriesName].ChartArea;
            pareto.YAxisType = AxisType.Secondary;

            // The secondary axis caps at 100. The line values are already multiplied by 100, so the
            // labels only append a percent sign.
            chart.ChartAreas[chartAreaName].AxisY2.Maximum = 100;
            chart.ChartAreas[chartAreaName].AxisY2.LabelStyle.Format = "0'%'";
            chart.ChartAreas[chartAreaName].AxisX.LabelStyle.IsEndLabelVisible = false;

            double currentValue = 0;

            foreach (DataPoint point in chart.Series[srcSeriesName].Points)
            {
                // Each step adds the point's share of the total as a percentage; only the stored
                // value is rounded, so the running sum keeps full precision.
                currentValue += (point.YValues[0] / totalValue) * 100;
                pareto.Points.Add(System.Math.Round(currentValue, 2));
            }

        }

        void ParetoChartTypeLoad()
        {
            // Rows and per-row values come from PlantSegregation, which receives this instance
            // along with the current segment, chart kind, grouping and segregation flag.
            PlantSegregation LoadChart = new PlantSegregation(_plantSegment, _charts, _chartBy, _is_Segregation, this);

            rows = LoadChart.Process();
            chart.Titles.Add(SetTitle());

            Series s = new Series();
            s.BorderColor = Color.FromArgb(180, 26, 59, 105);
            s.ChartArea = "Default";
            s.Legend = "Default";
            s.Name = "Default";
            chart.Series.Add(s);

            s.Points.Clear();
            int point = 0;

            for (int items = 0; items < rows.Length; items++)
            {
                point = LoadChart.ProcessItem(items);

                // Zero values are skipped, so they neither become columns nor count toward the
                // total. X is the row's Name text, which makes the axis categorical.
                if (point == 0) continue;
                s.Points.AddXY(rows[items]["Name"].ToString(), point);
            }

            if (chart.Series.Count > 1)
                chart.Series.RemoveAt(1);

            // MakeParetoChart needs the source series already named Default and filled; it adds
            // the Pareto series, which the following lines then style.
            MakeParetoChart(chart, "Default", "Pareto");

            chart.Series["Pareto"].ChartType = SeriesChartType.Line;
            chart.Series["Pareto"].Color = Color.FromArgb(252, 180, 65);
            chart.Series["Pareto"].IsValueShownAsLabel = false;
            chart.Series["Pareto"].MarkerColor = Color.Red;
            chart.Series["Pareto"].MarkerStyle = MarkerStyle.None;
            chart.Series["Pareto"].MarkerBorderColor = Color.MidnightBlue;
            chart.Series["Pareto"].MarkerSize = 8;
            chart.Series["Pareto"].LabelFormat = "0.#";
        }


        void InitializeLineCurvesChart()
        {
            chart = SetChart();
            // The chart returned is the same object passed in, so this assignment leaves chart
            // unchanged.
            chart = LineCurvesChartTypeLoad(chart);
        }

        private System.Web.UI.DataVisualization.Charting.Chart LineCurvesChartTypeLoad(System.Web.UI.DataVisualization.Charting.Chart chart)
        {
            PlantSegregation LoadChart = new PlantSegregation(_plantSegment, _charts, _chartBy, _is_Segregation, this);

            rows = LoadChart.Process();
            chart.Titles.Add(SetTitle());

            Series s = new Series();
            s.BorderColor = Color.Transparent;
            s.BorderWidth = 3;
            s.ChartArea = "Default";
            s.ChartType = SeriesChartType.Area;
            s.Color = _serial_Color;
            s.Legend = "Default";
            s.MarkerSize = 4;
            s.MarkerStyle = MarkerStyle.Circle;
            s.Name = "series";
            s.ShadowColor = Color.Gainsboro;
            s.ShadowOffset = 2;
            s.XValueType = ChartValueType.Date;
            s.YValueType = ChartValueType.Double;
            s.BorderColor = Color.Transparent;

            // X values are whole days counted from 30 December 1899, the base of the chart's date
            // values, taken from each row's Date column. Example: 1 January 1900 gives 2. The time
            // of day is dropped.
            TimeSpan baseTime;

            // A point is added for the first row, the last row, and each row whose value differs
            // from the last plotted value, so flat runs collapse. Example: values 5, 5, 7, 7, 7
            // plot rows 0, 2 and 4.
            int point = 0, prev_point = 0, items = 0;

            for (; items < rows.Length; items++)
            {
                point = LoadChart.ProcessItem(items);
                baseTime = DateTime.Parse(rows[items]["Date"].ToString()) - new DateTime(1899, 12, 30);

                // prev_point is still zero on the first row, so this branch always takes row 0,
                // and a one-row result is plotted here alone.
                if (prev_point == 0 && items == 0)
                {
                    s.Points.AddXY(baseTime.Days, point);
                    prev_point = point;
                }
                else if (items == rows.Length - 1)
                {
                    // The last row is plotted even when its value repeats, so the line reaches the
                    // end of the range; prev_point needs no update because the loop ends.
                    s.Points.AddXY(baseTime.Days, point);
                }
                else
                    if (!(prev_point == point))
                {
                    s.Points.AddXY(baseTime.Days, point);
                    prev_point = point;
                }
            }


            // Line replaces the Area type set when the series was built; the series joins the
            // chart only after all its points exist.
            s.ChartType = SeriesChartType.Line;
            s.IsValueShownAsLabel = true;
            chart.ChartAreas["Default"].Area3DStyle.Enable3D = true;
            chart.Series.Add(s);
            return chart;
        }
        #endregion

        #region Initialize Pie Chart
        void InitializePieCollection()
        {
            chart = SetChart();
            // The pie is the only chart kind that shows its legend, with one entry per point taken
            // from LegendText.
            chart.Legends[0].Enabled = true;
            chart.Legends[0].IsEquallySpacedItems = true;
            PieChartTypeLoad();
        }

        void PieChartTypeLoad()
        {
            PlantSegregation LoadChart = new PlantSegregation(_plantSegment, _charts, _chartBy, _is_Segregation, this);

            rows = LoadChart.Process();
            chart.Titles.Add(SetTitle());

            Series s = new Series();
            s.BorderColor = Color.FromArgb(64, 64, 64, 64);
            s.ChartArea = "Area1";
            s.ChartType = SeriesChartType.Pie;
            s.Color = Color.FromArgb(180, 65, 140, 240);
            // Names the gathered slice Other; together with CollectedThreshold below, small slices
            // are merged into that single slice.
            s.CustomProperties = "DoughnutRadius=15, PieDrawingStyle=Concave, CollectedLabel=Other, MinimumRelativePieSize=10";
            s.Font = new Font("Trebuchet MS", 8.25F, FontStyle.Bold);
            s.Label = "#PERCENT{P1}";
            s.Legend = "Default";
            s.MarkerStyle = MarkerStyle.Circle;
            s.Name = "Default";
            s.XValueType = ChartValueType.Double;
            s.YValueType = ChartValueType.Double;

            DataPoint p;

            int point = 0;

            // Unlike the Pareto chart, every row becomes a slice, including zero values, each with
            // X value 0; OriginalPointIndex keeps the row index on each point.
            for (int items = 0; items < rows.Length; items++)
            {
                point = LoadChart.ProcessItem(items);
                p = new DataPoint(0.0, point);
                p.CustomProperties = "OriginalPointIndex=" + items.ToString();
                p.IsValueShownAsLabel = false;
                p.LegendText = rows[items]["Name"].ToString();
                p.Label = rows[items]["Name"].ToString();

                s.Points.Add(p);
            }

            chart.Series.Add(s);

            // Series[0] and Series["Default"] are the same series here, because it is the only one
            // added to the chart from SetChart.
            chart.Series[0].Font = new Font("Trebuchet MS", 8, FontStyle.Bold);
            chart.Series[0]["CollectedToolTip"] = "Other";
            chart.Series["Default"]["PieLabelStyle"] = "Outside";
            // CollectedThreshold 8 sets the size below which slices are gathered into Other.
            chart.Series["Default"]["CollectedThreshold"] = "8";

            if (chart.Series.Count > 1)
            {
                chart.Series.RemoveAt(1);
                chart.ChartAreas.RemoveAt(1);
                chart.ChartAreas["Default"].Position.Auto = true;
            }
        }
        #endregion

        #region Initialize Bar Or Column Chart
        void InitializeBarColumn()
        {
            chart = SetChart();
            BarColumnChartTypeLoad();
        }

        void BarColumnChartTypeLoad()
        {
            PlantSegregation LoadChart = new PlantSegregation(_plantSegment, _charts, _chartBy, _is_Segregation, this);

            rows = LoadChart.Process();
            chart.Titles.Add(SetTitle());

            Series s = new Series();
            s.ChartArea = "Default";
            s.Legend = "Default";
            s.Name = "series";
            s.XValueType = ChartValueType.DateTime;
            s.ChartType = SeriesChartType.Column;

            // Clearing first keeps the new column series as the only series on the chart.
            chart.Series.Clear();
            chart.Series.Add(s);

            TimeSpan sp;


            // Every row is plotted, including zero values. The X value is days since 30 December
            // 1899, the same as the line chart.
            for (int point = 0, items = 0; items < rows.Length; items++)
            {
                point = LoadChart.ProcessItem(items);
                sp = DateTime.Parse(rows[items]["Date"].ToString()) - new DateTime(1899, 12, 30);
                s.Points.AddXY(sp.Days, point);
            }


            s.Color = _serial_Color;
            s.BorderColor = Color.Transparent;

            chart.ChartAreas["Default"].Area3DStyle.Enable3D = true;

            // Axis labels start one day past the axis origin and then appear every second day.
            chart.ChartAreas[0].AxisX.LabelStyle.IntervalOffset = 1;
            chart.ChartAreas[0].AxisX.LabelStyle.IntervalOffsetType = DateTimeIntervalType.Days;
            chart.ChartAreas[0].AxisX.LabelStyle.Interval = 2;
            chart.ChartAreas[0].AxisX.LabelStyle.IntervalType = DateTimeIntervalType.Days;
        }

        #endregion

        #region Initialize Kagi Chart
        void InitializeKagiChart()
        {
            chart = SetChart();
            KagiChartTypeLoad();
        }

        void KagiChartTypeLoad()
        {
            PlantSegregation LoadChart = new PlantSegregation(_plantSegment, _charts, _chartBy, _is_Segregation, this);

            // Rows are merged into a fresh DataSet so that Select can query them by date; Merge
            // places them in a table of their own, read back as Tables[0].
            rows = LoadChart.Process();
            DataSet DS = new DataSet();
            DS.Merge(rows);

            Series s = new Series();

            s.BorderColor = Color.Teal;
            s.BorderWidth = 3;
            s.ChartArea = "Default";
            s.ChartType = SeriesChartType.Kagi;
            s.Color = Color.Tomato;
            // PriceUpColor colours the rising segments of the Kagi line.
            s.CustomProperties = "PriceUpColor=SkyBlue";
            // IsXValueIndexed spaces points by their order instead of by day value, so gaps
            // between dates do not widen the chart.
            s.IsXValueIndexed = true;
            s.Legend = "Default";
            s.Name = "Default";
            s.ShadowColor = Color.Gainsboro;
            s.ShadowOffset = 2;
            s.XValueType = ChartValueType.Date;
            s.YValueType = ChartValueType.Double;

            chart.Titles.Add(SetTitle());

            s.Points.Clear();
            double prev_Cost = 0;

            TimeSpan sp;
            // Unlike the other builders, values come straight from each row's Unit_Cost column
            // rather than from ProcessItem.
            for (int items = 0; items < rows.Length; items++)
            {
                sp = DateTime.Parse(rows[items]["Date"].ToString()) - new DateTime(1899, 12, 30);

                // When the merged copy holds a row with this row's date, its Unit_Cost is plotted
                // and remembered; otherwise the previous cost is repeated so each date still gets
                // a point. prev_Cost starts at 0, so a first row with no match plots 0.
                if (DS.Tables[0].Select(" Date = #" + DateTime.Parse(rows[items]["Date"].ToString()).ToShortDateString() + "#").Length > 0)
                { s.Points.AddXY(sp.Days, Convert.ToDouble(rows[items]["Unit_Cost"])); prev_Cost = Convert.ToDouble(rows[items]["Unit_Cost"]); }
                else s.Points.AddXY(sp.Days, prev_Cost);

            }

            chart.ChartAreas["Default"].Area3DStyle.Enable3D = true;
            chart.Series.Add(s);
        }
        #endregion

        #endregion
    }
}
