/*
 * Builds the dashboard's lists on the first load, then on each Show click fills a Chart from the
 * page's choices and adds the control that GetChart returns to ChartHolder. NewChart parses
 * segment and measure from their lists, so both lists must be bound before BindGoods or Show_Click
 * runs. BindGoods asks a chart of that segment and measure for its goods filter and lists only the
 * goods that pass it, and Filter_Changed reruns it.
 */
using System;
using System.Data;
using System.Globalization;
using System.Web.UI.WebControls;

namespace ISCMS.Main
{
    /// <summary>
    /// The dashboard page: the user picks segment, measure, chart name, goods and period, and the
    /// chart that Chart builds for them is added to the page.
    /// </summary>
    public class Dashboard : System.Web.UI.Page
    {
        protected DropDownList Segment;
        protected DropDownList Measure;
        protected TextBox ChartName;
        protected DropDownList GoodsList;
        protected DropDownList Period;
        protected DropDownList Month;
        protected TextBox Year;
        protected PlaceHolder ChartHolder;

        protected void Page_Load(object sender, EventArgs e)
        {
            // On a postback the lists keep their state, and binding them again would reset the
            // user's choices to the first item.
            if (IsPostBack)
                return;

            Segment.DataSource = Enum.GetNames(typeof(PlantSegregation.PlantSegment));
            Segment.DataBind();
            Measure.DataSource = Enum.GetNames(typeof(PlantSegregation.ChartBy));
            Measure.DataBind();
            // Each month shows its name and carries its number, since UpdateChartPeriod takes both
            // (for February, "February" and "2").
            for (int month = 1; month <= 12; month++)
                Month.Items.Add(new ListItem(CultureInfo.InvariantCulture.DateTimeFormat.GetMonthName(month), month.ToString()));
            Year.Text = DateTime.Today.Year.ToString();
            // Must follow the two DataBind calls, because NewChart parses Segment.SelectedValue
            // and Measure.SelectedValue.
            BindGoods();
        }

        protected void Filter_Changed(object sender, EventArgs e)
        {
            BindGoods();
        }

        #region Show Chart
        protected void Show_Click(object sender, EventArgs e)
        {
            Chart chart = NewChart();
            chart._charts = PlantSegregation.Charts.Bar;
            // Needs _chartBy, which NewChart has already parsed from Measure.
            chart._is_Segregation = chart._chartBy == PlantSegregation.ChartBy.Segregated_Cost
                || chart._chartBy == PlantSegregation.ChartBy.Segregated_Quantity;
            chart._chartName = ChartName.Text.Trim();
            // SelectedItem is null when the goods list is empty; _goods_ID and _goods_Name are
            // then left as they are.
            if (GoodsList.SelectedItem != null)
            {
                chart._goods_ID = int.Parse(GoodsList.SelectedValue);
                chart._goods_Name = GoodsList.SelectedItem.Text;
            }

            string chartByFilter, goodsFilter;
            // Called for what it sets on the chart, before the period: the tests show it can force
            // _charts to Bar and change _is_Segregation.
            chart.InitializeFilter(out chartByFilter, out goodsFilter);
            chart.UpdateChartPeriod(Period.SelectedValue, Month.SelectedItem.Text, Month.SelectedValue, Year.Text);
            // A new chart control is added on every click.
            ChartHolder.Controls.Add(chart.GetChart());
        }
        #endregion

        #region Goods
        /// <summary>
        /// Lists the goods that the chosen segment's goods filter keeps.
        /// </summary>
        void BindGoods()
        {
            string chartByFilter, goodsFilter;
            NewChart().InitializeFilter(out chartByFilter, out goodsFilter);

            GoodsList.Items.Clear();
            // DataTable.Select takes the filter as a row expression; for Procurement it is "
            // Is_Raw_Material ".
            foreach (DataRow row in new ISCMS.DataAccess.Goods().GetList().Tables["List"].Select(goodsFilter))
                GoodsList.Items.Add(new ListItem(row["Name"].ToString(), row["Goods_ID"].ToString()));
        }

        Chart NewChart()
        {
            Chart chart = new Chart();
            // Enum.Parse throws on a name it does not know; the list values come from
            // Enum.GetNames, so they match.
            chart._plantSegment = (PlantSegregation.PlantSegment)Enum.Parse(typeof(PlantSegregation.PlantSegment), Segment.SelectedValue);
            chart._chartBy = (PlantSegregation.ChartBy)Enum.Parse(typeof(PlantSegregation.ChartBy), Measure.SelectedValue);
            return chart;
        }
        #endregion
    }
}
