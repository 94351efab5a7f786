/*
 * Checks the settings of Chart without drawing it: the start, end and period text that
 * UpdateChartPeriod gives, the chart type it reads from the chart name, and what InitializeFilter
 * sets for a segment and measure. Only the nested GoodsFilter class reads the database. It is in
 * the Database collection, so xUnit runs it one at a time with the other tests in that collection.
 */
using System.Linq;
using ISCMS.DataAccess;
using ISCMS.Main;
using Xunit;

namespace ISCMS.Tests
{
    public class ChartSettingsTests
    {
        static Chart ChartNamed(string chartName)
        {
            // Starts every chart as Bar, so a test can see whether UpdateChartPeriod changes the
            // type.
            return new Chart { _chartName = chartName, _charts = PlantSegregation.Charts.Bar };
        }

        [Fact]
        public void MonthlyPeriodRunsFromTheFirstToTheLastDayOfTheMonth()
        {
            Chart chart = ChartNamed("RM_Current_By_Cost_Aggregation_Bar");
            // 2024 is a leap year, so February ends on the 29th.
            chart.UpdateChartPeriod("Monthly", "February", "2", "2024");

            // The dates are M/d/yyyy strings, the form that Plant parses into yyyy-MM-dd days.
            Assert.Equal(new[] { "2/1/2024", "2/29/2024", "February 2024" }, new[] { chart._start_Date, chart._end_Date, chart._period });
        }

        [Fact]
        public void QuarterPeriodAndUnknownPeriod()
        {
            Chart chart = ChartNamed("RM_Current_By_Cost_Aggregation_Bar");
            chart.UpdateChartPeriod("2nd Quarter", "", "", "2024");
            Assert.Equal(new[] { "4/1/2024", "6/30/2024", "2nd Quarter 2024" }, new[] { chart._start_Date, chart._end_Date, chart._period });

            // A period it does not know, such as "Weekly", leaves the dates and period text of the
            // quarter set before.
            chart.UpdateChartPeriod("Weekly", "", "", "2025");
            Assert.Equal(new[] { "4/1/2024", "6/30/2024", "2nd Quarter 2024" }, new[] { chart._start_Date, chart._end_Date, chart._period });
        }

        [Theory]
        [InlineData("RM_Waste_By_Cost_Aggregation_Pie", PlantSegregation.Charts.Pie)]
        [InlineData("RM_Cumulative_Cost_Line_Chart", PlantSegregation.Charts.Line)]
        [InlineData("FG_Sales_Rates", PlantSegregation.Charts.Kagi)]
        [InlineData("FG_Sales_By_Cost_Aggregation_Pareto", PlantSegregation.Charts.Pareto)]
        [InlineData("RM_Waste_By_Cost_Aggregation_Bar", PlantSegregation.Charts.Bar)]
        [InlineData("Pie_Of_Waste", PlantSegregation.Charts.Bar)]
        public void ChartTypeComesFromTheChartName(string chartName, PlantSegregation.Charts charts)
        {
            Chart chart = ChartNamed(chartName);
            // The period is fixed; only the chart name varies, to show that the type comes from
            // the name.
            chart.UpdateChartPeriod("Annual", "", "", "2024");

            Assert.Equal(charts, chart._charts);
        }

        [Fact]
        public void CumulativeProcurementIsForcedToBar()
        {
            Chart chart = new Chart { _plantSegment = PlantSegregation.PlantSegment.Procurement,
                _chartBy = PlantSegregation.ChartBy.Cumulative_Cost, _charts = PlantSegregation.Charts.Pie };
            string chartByFilter, goodsFilter;
            chart.InitializeFilter(out chartByFilter, out goodsFilter);

            Assert.Equal(PlantSegregation.Charts.Bar, chart._charts);
            Assert.Equal(" Is_Raw_Material ", goodsFilter);
            // Only the start of the measure filter is checked: the range on No that opens it.
            Assert.StartsWith(" ( No >= 57 and No <= 63 )", chartByFilter);
        }

        [Theory]
        [InlineData(PlantSegregation.ChartBy.Segregated_Cost, false, true)]
        [InlineData(PlantSegregation.ChartBy.Cumulative_Quantity, true, false)]
        [InlineData(PlantSegregation.ChartBy.Rate, true, true)]
        public void WarehouseMeasureSetsSegregation(PlantSegregation.ChartBy chartBy, bool before, bool after)
        {
            // before is set against after in the first two cases, so each case shows
            // InitializeFilter setting the flag from the measure: true for Segregated_Cost and
            // Rate, false for Cumulative_Quantity.
            Chart chart = new Chart { _plantSegment = PlantSegregation.PlantSegment.Warehouse, _chartBy = chartBy, _is_Segregation = before };
            string chartByFilter, goodsFilter;
            chart.InitializeFilter(out chartByFilter, out goodsFilter);

            Assert.Equal(after, chart._is_Segregation);
        }

        [Collection("Database")]
        public class GoodsFilter
        {
            [Theory]
            [InlineData(PlantSegregation.PlantSegment.Procurement, new[] { "Steel", "Plastic", "Paint" })]
            [InlineData(PlantSegregation.PlantSegment.Work_In_Progress, new[] { "Steel", "Plastic", "Chair", "Table", "Paint" })]
            [InlineData(PlantSegregation.PlantSegment.Warehouse, new[] { "Chair", "Table", "Paint" })]
            public void PicksTheSegmentsGoods(PlantSegregation.PlantSegment segment, string[] names)
            {
                Chart chart = new Chart { _plantSegment = segment, _chartBy = PlantSegregation.ChartBy.Segregated_Cost };
                string chartByFilter, goodsFilter;
                chart.InitializeFilter(out chartByFilter, out goodsFilter);

                // Work_In_Progress keeps all five goods, and Paint is listed under both
                // Procurement and Warehouse.
                Assert.Equal(names, new Goods().GetList().Tables["List"].Select(goodsFilter).Select(r => (string)r["Name"]));
            }
        }
    }
}
