/*
 * Draws each kind of chart the way Show_Click does, for February 2024, and checks the titles and
 * the X and Y of the points against the rows in the database. X values are the days as OLE
 * Automation dates, which is how the bar, line and Kagi series store dates. Pie and Pareto points
 * are checked by label and Y value instead. All the tests are in the Database collection, so xUnit
 * runs them one at a time with the other database tests.
 */
using System;
using System.Linq;
using ISCMS.Main;
using Xunit;
using Charting = System.Web.UI.DataVisualization.Charting;

namespace ISCMS.Tests
{
    /// <summary>
    /// Each chart drawn as the dashboard page draws it, for February 2024 of the test database.
    /// </summary>
    [Collection("Database")]
    public class ChartTests
    {
        static Charting.Chart Draw(PlantSegregation.PlantSegment segment, PlantSegregation.ChartBy chartBy, string chartName,
            int goodsId = 0, string goodsName = null)
        {
            Chart chart = new Chart();
            chart._plantSegment = segment;
            chart._chartBy = chartBy;
            chart._charts = PlantSegregation.Charts.Bar;
            // The same rule as on the dashboard: only the two segregated measures start with
            // segregation on.
            chart._is_Segregation = chartBy == PlantSegregation.ChartBy.Segregated_Cost || chartBy == PlantSegregation.ChartBy.Segregated_Quantity;
            chart._chartName = chartName;
            chart._goods_ID = goodsId;
            chart._goods_Name = goodsName;
            string chartByFilter, goodsFilter;
            // Must run before UpdateChartPeriod, as on the page, so the period is applied to the
            // settings the filter leaves.
            chart.InitializeFilter(out chartByFilter, out goodsFilter);
            chart.UpdateChartPeriod("Monthly", "February", "2", "2024");
            return chart.GetChart();
        }

        // X of the bar, line and Kagi charts: the day as the chart reads a date value.
        static double Day(int month, int day)
        {
            // ToOADate counts days from 30 December 1899, so Day(2, 1) and a point's XValue for 1
            // February 2024 are the same number.
            return new DateTime(2024, month, day).ToOADate();
        }

        static double[][] Points(Charting.Series series)
        {
            // Keeps the X and the first Y value of each point only.
            return series.Points.Select(p => new[] { p.XValue, p.YValues[0] }).ToArray();
        }

        [Fact]
        public void BarGivesEachDaysTotal()
        {
            Charting.Chart chart = Draw(PlantSegregation.PlantSegment.Procurement, PlantSegregation.ChartBy.Cumulative_Cost,
                "RM_Current_By_Cost_Aggregation_Bar");

            Assert.Equal("Raw Material Current by cost February 2024", chart.Titles[0].Text);
            // A bar only for days with transactions: the two on 2 February total 60 + 40 = 100,
            // and 5 February gives 22.
            Assert.Equal(new[] { new[] { Day(2, 2), 60 + 40.0 }, new[] { Day(2, 5), 22.0 } }, Points(chart.Series["series"]));
        }

        [Fact]
        public void WorkInProgressBarGivesTheGoodsRawMaterialStatusEachDay()
        {
            Charting.Chart chart = Draw(PlantSegregation.PlantSegment.Work_In_Progress, PlantSegregation.ChartBy.Segregated_Cost,
                "WIP_WIP_By_Cost_Segregation", 1, "Steel");

            double[] values = chart.Series["series"].Points.Select(p => p.YValues[0]).ToArray();
            // One value for each day of the month, 1 to 29, because the status query builds every
            // day between start and end; Steel's cost is 0 on the 1st and 2nd and 40 from the 3rd
            // on.
            Assert.Equal(29, values.Length);
            Assert.Equal(new[] { 0, 0, 40.0 }, values.Take(3));
            Assert.All(values.Skip(2), v => Assert.Equal(40, v));
        }

        [Fact]
        public void LineGivesRunningTotalsFromBeforeThePeriod()
        {
            Charting.Chart chart = Draw(PlantSegregation.PlantSegment.Procurement, PlantSegregation.ChartBy.Cumulative_Quantity,
                "RM_Current_By_Quantity_Aggregation_Line");

            // The 10 on 1 February comes from transactions before the period. Days whose total
            // matches the day before (4 February, and 7 to 28 February) have no point, but the
            // last day of the period does.
            Assert.Equal(new[] {
                new[] { Day(2, 1), 10.0 }, new[] { Day(2, 2), 25.0 }, new[] { Day(2, 3), 21.0 },
                new[] { Day(2, 5), 23.0 }, new[] { Day(2, 6), 17.0 }, new[] { Day(2, 29), 17.0 } }, Points(chart.Series["series"]));
        }

        [Fact]
        public void WarehouseNetProfitLineGivesTheGoodsGrossProfit()
        {
            Charting.Chart chart = Draw(PlantSegregation.PlantSegment.Warehouse, PlantSegregation.ChartBy.Segregated_Cost,
                "FG_Net_Profit_Segregation_Line", 3, "Chair");

            Assert.Equal("Chair Finished Goods Net Profit February 2024", chart.Titles[0].Text);
            // Gross profit is sold units times (sale unit cost minus the goods' unit cost): 3 x
            // (70 - 50) = 60 on the 10th, plus 2 x (75 - 50) = 50 on the 12th, which gives 110.
            Assert.Equal(new[] {
                new[] { Day(2, 1), 0.0 }, new[] { Day(2, 10), 3 * (70 - 50.0) },
                new[] { Day(2, 12), 60 + 2 * (75 - 50.0) }, new[] { Day(2, 29), 110.0 } }, Points(chart.Series["series"]));
        }

        [Fact]
        public void WarehouseAggregatedCurrentLineTotalsEveryGoods()
        {
            Charting.Chart chart = Draw(PlantSegregation.PlantSegment.Warehouse, PlantSegregation.ChartBy.Cumulative_Cost,
                "FG_Current_By_Cost_Aggregation_Line", 4, "Table");

            // Goods 4 is chosen, but the aggregated line totals every finished goods: 8 x 45 = 360
            // on both the first and the last day.
            Assert.Equal(new[] { new[] { Day(2, 1), 8 * 45.0 }, new[] { Day(2, 29), 8 * 45.0 } }, Points(chart.Series["series"]));
        }

        [Fact]
        public void WarehouseSalesQuantityLinesGiveTheSoldAndReturnedUnits()
        {
            Charting.Chart sales = Draw(PlantSegregation.PlantSegment.Warehouse, PlantSegregation.ChartBy.Segregated_Quantity,
                "FG_Sales_By_Quantity_Segregation_Line", 3, "Chair");
            Charting.Chart returns = Draw(PlantSegregation.PlantSegment.Warehouse, PlantSegregation.ChartBy.Cumulative_Quantity,
                "FG_Sales_Return_By_Quantity_Aggregation_Line");

            // Sales count up to 3 on the 10th and to 5 on the 12th; the return line shows one unit
            // from the 15th on.
            Assert.Equal(new[] { new[] { Day(2, 1), 0.0 }, new[] { Day(2, 10), 3.0 }, new[] { Day(2, 12), 5.0 }, new[] { Day(2, 29), 5.0 } },
                Points(sales.Series["series"]));
            Assert.Equal(new[] { new[] { Day(2, 1), 0.0 }, new[] { Day(2, 15), 1.0 }, new[] { Day(2, 29), 1.0 } }, Points(returns.Series["series"]));
        }

        [Fact]
        public void WorkInProgressQuantityLineGivesTheRawMaterialStock()
        {
            Charting.Chart chart = Draw(PlantSegregation.PlantSegment.Work_In_Progress, PlantSegregation.ChartBy.Cumulative_Quantity,
                "WIP_Cumulative_Cost_Line_Chart");

            // Runs from 100 on the 1st to 152 from the 6th, with points on the same days as the
            // raw material line above.
            Assert.Equal(new[] {
                new[] { Day(2, 1), 100.0 }, new[] { Day(2, 2), 200.0 }, new[] { Day(2, 3), 160.0 },
                new[] { Day(2, 5), 182.0 }, new[] { Day(2, 6), 152.0 }, new[] { Day(2, 29), 152.0 } }, Points(chart.Series["series"]));
        }

        [Fact]
        public void PieGivesASliceForEachGoods()
        {
            Charting.Chart chart = Draw(PlantSegregation.PlantSegment.Work_In_Progress, PlantSegregation.ChartBy.Cumulative_Quantity,
                "WIP_WIP_By_Quantity_Aggregation_Pie");

            Charting.Series slices = chart.Series["Default"];
            // Paint, with no quantity, still gets a slice of 0, and each slice is named by its
            // Label.
            Assert.Equal(new[] { "Steel", "Plastic", "Paint" }, slices.Points.Select(p => p.Label));
            Assert.Equal(new[] { 40.0, 20.0, 0.0 }, slices.Points.Select(p => p.YValues[0]));
        }

        [Fact]
        public void ParetoSortsTheGoodsAndItsShareEndsAt100()
        {
            Charting.Chart chart = Draw(PlantSegregation.PlantSegment.Warehouse, PlantSegregation.ChartBy.Cumulative_Cost,
                "FG_Sales_By_Cost_Aggregation_Pareto");

            Charting.Series bars = chart.Series["Default"];
            // Points are sorted by cost, largest first; the total is 500 + 360 + 18 = 878.
            Assert.Equal(new[] { "Table", "Chair", "Paint" }, bars.Points.Select(p => p.AxisLabel));
            Assert.Equal(new[] { 500.0, 210 + 150.0, 18.0 }, bars.Points.Select(p => p.YValues[0]));
            // The running share rounded to two places: 500 / 878 = 56.95%, then 860 / 878 =
            // 97.95%, and 100% at the end.
            Assert.Equal(new[] { 56.95, 97.95, 100.0 }, chart.Series["Pareto"].Points.Select(p => p.YValues[0]));
            // The secondary axis format turns 100 into "100%", so the Pareto values are
            // percentages, not fractions.
            Assert.Equal("100%", 100.0.ToString(chart.ChartAreas["Default"].AxisY2.LabelStyle.Format));
        }

        [Fact]
        public void KagiGivesTheUnitCostOfEachTransaction()
        {
            Charting.Chart chart = Draw(PlantSegregation.PlantSegment.Procurement, PlantSegregation.ChartBy.Rate,
                "RM_Current_Rates", 1, "Steel");

            // The Kagi series takes every transaction of the goods, on 20 January and 1 March too,
            // since GetKagiList has no date range; Y is the unit cost.
            Assert.Equal(new[] {
                new[] { Day(1, 20), 10.0 }, new[] { Day(2, 2), 12.0 }, new[] { Day(2, 5), 11.0 }, new[] { Day(3, 1), 10.0 } },
                Points(chart.Series["Default"]));
        }

        [Fact]
        public void WarehouseSalesRatesGiveTheSalesUnitCosts()
        {
            Charting.Chart chart = Draw(PlantSegregation.PlantSegment.Warehouse, PlantSegregation.ChartBy.Rate,
                "FG_Sales_Rates", 3, "Chair");

            // Only Chair's two sales appear, at unit costs 70 and 75.
            Assert.Equal(new[] { new[] { Day(2, 10), 70.0 }, new[] { Day(2, 12), 75.0 } }, Points(chart.Series["Default"]));
        }

        [Fact]
        public void WarehouseNetProfitSegregatedBarGivesTheSalesCost()
        {
            Charting.Chart chart = Draw(PlantSegregation.PlantSegment.Warehouse, PlantSegregation.ChartBy.Segregated_Cost,
                "FG_Net_Profit_Segregation", 3, "Chair");

            // One bar for each sale day, worth units times sale unit cost: 3 x 70 on the 10th and
            // 2 x 75 on the 12th.
            Assert.Equal(new[] { new[] { Day(2, 10), 3 * 70.0 }, new[] { Day(2, 12), 2 * 75.0 } }, Points(chart.Series["series"]));
        }
    }
}
