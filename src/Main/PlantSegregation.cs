/*
 * Builds chart data for three plant segments: it picks a query by segment, chart kind,
 * cost-or-quantity measure, segregation flag and chart name, then returns the matching DataRows.
 * The constructor fixes the four selectors and keeps one Chart object. The class reads that
 * object's name, dates, goods ID, goods name, period and rows, and writes title, axis format,
 * series colour and a raw-material flag back into it. Process runs the query and returns rows.
 * ProcessItem takes the same dispatch path to a sibling Item method, which reads one row of
 * _chart.rows by index and returns the int value plotted for it. Names that match no case fall
 * through to an empty array or a fixed int.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Data;
using System.Linq;
using System.Linq.Expressions;
using System.Drawing;

namespace ISCMS.Main {
    /// <summary>
    /// An instance holds no data of its own beyond the four constructor selectors, the shared chart
    /// and three data-access references. The selectors are assigned only in the constructor, so
    /// every Process and ProcessItem call on one instance follows the same branch path. A different
    /// chart configuration needs a new instance.
    /// </summary>
    public class PlantSegregation {
        /// <summary>
        /// This is the top-level switch value in both Process and ProcessItem. A value cast from an
        /// int outside 1 to 3 is still a legal enum value in C#; it reaches the default cases,
        /// which give an empty row array or 0.
        /// </summary>
        public enum PlantSegment {
            Procurement = 1,
            Work_In_Progress = 2,
            Warehouse = 3
        }

        /// <summary>
        /// Kagi is dispatched without looking at the measure. Pareto has cases only under
        /// Procurement and Warehouse. A Work_In_Progress request with Pareto therefore gets an
        /// empty array from Process and 0 for every point from ProcessItem.
        /// </summary>
        public enum Charts {
            Bar = 1,
            Line = 2,
            Pie = 3,
            Kagi = 4,
            Pareto = 5
        }

        /// <summary>
        /// Only Segregated_Cost and Cumulative_Cost are tested by name; every other member, Rate
        /// included, takes the quantity branch. The measure does not choose between segregated and
        /// aggregated charts; that choice comes from the separate is_Segregation flag together with
        /// _chart._chartName. Example: Segregated_Cost with is_Segregation false on a Bar chart
        /// reaches the Aggregation_Bar names in RM_BarCost.
        /// </summary>
        public enum ChartBy {
            Segregated_Cost = 1,
            Segregated_Quantity = 2,
            Cumulative_Cost = 3,
            Cumulative_Quantity = 4,
            Rate = 5
        }

        /// <summary>
        /// These four selectors are the whole dispatch key, together with the chart name read from
        /// _chart. No setter changes them after construction.
        /// </summary>
        PlantSegment _plantSegment;
        Charts _charts;
        ChartBy _chartBy;
        bool _is_Segregation;
        /// <summary>
        /// This shared exchange object is both input and output. Members read here: _chartName,
        /// _start_Date, _end_Date, _goods_ID, _goods_Name, _period and rows. Members written:
        /// _title, _yLabelStyle, _serial_Color and _is_Raw_Material. Because it is written in
        /// place, the caller sees the new title and colour through its own reference after Process
        /// returns.
        /// </summary>
        Chart _chart;

        /// <summary>
        /// The arguments are stored without checks. A null chart is accepted here, but the first
        /// member access in Process or ProcessItem would then throw a NullReferenceException.
        /// </summary>
        public PlantSegregation( PlantSegment plantSegment, Charts charts, ChartBy chartBy,
           bool is_Segregation, Chart chart
        ) {
            this._plantSegment = plantSegment;
            this._charts = charts;
            this._chartBy = chartBy;
            this._is_Segregation = is_Segregation;
            this._chart = chart;
        }

        /// <summary>
        /// These references are assigned inside Process, not in the constructor. The Item methods
        /// read only _chart.rows, so ProcessItem never creates them or queries through them; all
        /// data-layer traffic happens during Process.
        /// </summary>
        ISCMS.DataAccess.Procurement pr;
        ISCMS.DataAccess.Manufacturing man;
        ISCMS.DataAccess.Warehouse war;

        /// <summary>
        /// Each call creates new data-access objects and reruns the query, so nothing is cached
        /// between calls. No path in this class returns null. Every matched case returns a
        /// DataTable.Select result, which is an array even when no row matches, and every unmatched
        /// case returns a new zero-length array.
        /// </summary>
        public System.Data.DataRow[] Process() {
            // pr is created before the switch so that every segment branch can use it. The
            // Work_In_Progress row methods below also query through pr, so removing this line
            // would leave them with a null reference.
            pr = new ISCMS.DataAccess.Procurement();
            switch ( _plantSegment ) {
                case PlantSegment.Procurement:
                pr = new ISCMS.DataAccess.Procurement();
                // The raw-material flag is written only on this branch. The Work_In_Progress and
                // Warehouse paths leave whatever value the chart object already held.
                _chart._is_Raw_Material = true;
                return Procurement();

                case PlantSegment.Work_In_Progress:
                man = new ISCMS.DataAccess.Manufacturing();
                return WIP();

                // war is assigned only in this case. Every FG_ row method queries through it, so
                // those methods rely on being reached from here.
                case PlantSegment.Warehouse:
                war = new ISCMS.DataAccess.Warehouse();
                return Warehouse();

                // This case is reachable only with an undefined enum value, because all three
                // declared members have their own cases.
                default:
                return new DataRow[0];
            }
        }

        /// <summary>
        /// The method never queries: it indexes _chart.rows and reads named columns. Each Item
        /// method matches _chartName again, so the name that chose the rows during Process must
        /// still be in place here. Otherwise a different column is read, or the fallback value
        /// comes back. The returned int is the value for the point at that index.
        /// </summary>
        public int ProcessItem( int index ) {
            switch ( _plantSegment ) {
                case PlantSegment.Procurement:
                return ProcurementItem( index );

                case PlantSegment.Work_In_Progress:
                return WIPItem( index );

                case PlantSegment.Warehouse:
                return WarehouseItem( index );

                // This mirrors Process's empty result for an undefined segment: each point becomes
                // 0.
                default:
                return 0;
            }
        }

        #region INDIVIDUAL

        /// <summary>
        /// The choice has two levels, chart kind first and then cost or quantity. Example:
        /// Charts.Pie with ChartBy.Cumulative_Quantity fails both cost tests and reaches
        /// RM_PieQuantity. Charts.Line with ChartBy.Rate likewise reaches RM_LineQuantity.
        /// </summary>
        System.Data.DataRow[] Procurement() {
            switch ( _charts ) {
                case Charts.Bar:
                // The two cost members are compared in a different order here than in the other
                // branches. The test is an OR, so the order has no effect on the result.
                if ( ChartBy.Segregated_Cost == _chartBy || ChartBy.Cumulative_Cost == _chartBy )
                    return RM_BarCost();

                else
                    return RM_BarQuantity();

                // Kagi ignores _chartBy entirely. RM_Kagi always applies currency formatting
                // whatever measure was requested.
                case Charts.Kagi:
                return RM_Kagi();

                case Charts.Line:
                if ( ChartBy.Cumulative_Cost == _chartBy || ChartBy.Segregated_Cost == _chartBy )
                    return RM_LineCost();

                else
                    return RM_LineQuantity();

                case Charts.Pie:
                if ( ChartBy.Cumulative_Cost == _chartBy || ChartBy.Segregated_Cost == _chartBy )
                    return RM_PieCost();

                else
                    return RM_PieQuantity();

                case Charts.Pareto:
                if ( ChartBy.Cumulative_Cost == _chartBy || ChartBy.Segregated_Cost == _chartBy )
                    return RM_ParetoCost();

                else
                    return RM_ParetoQuantity();

                // This is reached only for a Charts value outside the five declared members.
                default:
                return new DataRow[0];
            }
        }

        /// <summary>
        /// This switch mirrors Procurement branch for branch, so rows built by an RM_ row method
        /// are always read back by its sibling Item method. A chart kind or measure added to one
        /// switch must also be added to the other, or its points fall to 0.
        /// </summary>
        int ProcurementItem( int index ) {
            switch ( _charts ) {
                case Charts.Bar:
                if ( ChartBy.Cumulative_Cost == _chartBy || ChartBy.Segregated_Cost == _chartBy )
                    return RM_BarCostItem( index );

                else
                    return RM_BarQuantityItem( index );

                // RM_KagiItem returns 0 on every path, whatever the name.
                case Charts.Kagi:
                return RM_KagiItem( index );

                case Charts.Line:
                if ( ChartBy.Cumulative_Cost == _chartBy || ChartBy.Segregated_Cost == _chartBy )
                    return RM_LineCostItem( index );

                else
                    return RM_LineQuantityItem( index );

                case Charts.Pie:
                if ( ChartBy.Cumulative_Cost == _chartBy || ChartBy.Segregated_Cost == _chartBy )
                    return RM_PieCostItem( index );

                else
                    return RM_PieQuantityItem( index );

                case Charts.Pareto:
                if ( ChartBy.Cumulative_Cost == _chartBy || ChartBy.Segregated_Cost == _chartBy )
                    return RM_ParetoCostItem( index );

                else
                    return RM_ParetoQuantityItem( index );

                // An undefined Charts value plots 0 per point, matching the empty array from
                // Procurement.
                default:
                return 0;
            }
        }

        /// <summary>
        /// Every matched name reads the same Cost column; the names differ only in the series
        /// colour they set. The split by type and status has already happened in RM_BarCost's
        /// Select filters, so each row here belongs to one status. The segregated names end in
        /// _Segregation and the aggregated ones end in _Aggregation_Bar, the same spellings
        /// RM_BarCost recognises.
        /// </summary>
        int RM_BarCostItem( int index ) {
            if ( _is_Segregation ) {
                switch ( _chart._chartName ) {
                    // The colour is written on every point read. Because the name never changes
                    // between points, each call writes the same value again.
                    case "RM_Waste_By_Cost_Segregation":
                    _chart._serial_Color = System.Drawing.Color.Red;
                    // Convert.ToInt32 rounds a fractional value to the nearest integer, with ties
                    // going to the even neighbour: 12.5 becomes 12 and 13.5 becomes 14. It throws
                    // InvalidCastException for DBNull and OverflowException for values beyond the
                    // int range.
                    return Convert.ToInt32( _chart.rows[index]["Cost"] );

                    case "RM_WIP_By_Cost_Segregation":
                    _chart._serial_Color = System.Drawing.Color.Yellow;
                    return Convert.ToInt32( _chart.rows[index]["Cost"] );

                    case "RM_Consumed_By_Cost_Segregation":
                    _chart._serial_Color = System.Drawing.Color.Black;
                    return Convert.ToInt32( _chart.rows[index]["Cost"] );

                    case "RM_In_Transit_By_Cost_Segregation":
                    _chart._serial_Color = System.Drawing.Color.Orange;
                    return Convert.ToInt32( _chart.rows[index]["Cost"] );

                    case "RM_Current_By_Cost_Segregation":
                    _chart._serial_Color = System.Drawing.Color.Green;
                    return Convert.ToInt32( _chart.rows[index]["Cost"] );

                    case "RM_Current_Minus_Reserved_By_Cost_Segregation":
                    _chart._serial_Color = System.Drawing.Color.GreenYellow;
                    return Convert.ToInt32( _chart.rows[index]["Cost"] );

                    case "RM_Reserved_By_Cost_Segregation":
                    _chart._serial_Color = System.Drawing.Color.DarkBlue;
                    return Convert.ToInt32( _chart.rows[index]["Cost"] );
                }

            } else {
                // The aggregated names carry an _Aggregation_Bar suffix. A segregated name sent
                // while _is_Segregation is false matches nothing here and plots 0.
                switch ( _chart._chartName ) {
                    case "RM_Waste_By_Cost_Aggregation_Bar":
                    _chart._serial_Color = System.Drawing.Color.Red;
                    return Convert.ToInt32( _chart.rows[index]["Cost"] );

                    case "RM_WIP_By_Cost_Aggregation_Bar":
                    _chart._serial_Color = System.Drawing.Color.Yellow;
                    return Convert.ToInt32( _chart.rows[index]["Cost"] );

                    case "RM_Consumed_By_Cost_Aggregation_Bar":
                    _chart._serial_Color = System.Drawing.Color.Black;
                    return Convert.ToInt32( _chart.rows[index]["Cost"] );

                    case "RM_In_Transit_By_Cost_Aggregation_Bar":
                    _chart._serial_Color = System.Drawing.Color.Orange;
                    return Convert.ToInt32( _chart.rows[index]["Cost"] );

                    case "RM_Current_By_Cost_Aggregation_Bar":
                    _chart._serial_Color = System.Drawing.Color.Green;
                    return Convert.ToInt32( _chart.rows[index]["Cost"] );

                    case "RM_Current_Minus_Reserved_By_Cost_Aggregation_Bar":
                    _chart._serial_Color = System.Drawing.Color.GreenYellow;
                    return Convert.ToInt32( _chart.rows[index]["Cost"] );

                    case "RM_Reserved_By_Cost_Aggregation_Bar":
                    _chart._serial_Color = System.Drawing.Color.DarkBlue;
                    return Convert.ToInt32( _chart.rows[index]["Cost"] );
                }
            }

            // Unmatched names plot 0 and leave the colour as it was, including cost names sent
            // with a quantity measure or line names sent to a bar chart.
            return 0;
        }

        /// <summary>
        /// This has the same shape as RM_BarCostItem but reads the Unit column for every name. The
        /// colour per status matches the cost version, so cost and quantity bars for one status
        /// share a colour.
        /// </summary>
        int RM_BarQuantityItem( int index ) {
            if ( _is_Segregation ) {
                switch ( _chart._chartName ) {
                    case "RM_Waste_By_Quantity_Segregation":
                    _chart._serial_Color = System.Drawing.Color.Red;
                    // Unit goes through the same Convert.ToInt32 rounding as Cost, so a quantity
                    // of 7.5 plots as 8 and 6.5 plots as 6.
                    return Convert.ToInt32( _chart.rows[index]["Unit"] );

                    case "RM_WIP_By_Quantity_Segregation":
                    _chart._serial_Color = System.Drawing.Color.Yellow;
                    return Convert.ToInt32( _chart.rows[index]["Unit"] );

                    case "RM_Consumed_By_Quantity_Segregation":
                    _chart._serial_Color = System.Drawing.Color.Black;
                    return Convert.ToInt32( _chart.rows[index]["Unit"] );

                    case "RM_In_Transit_By_Quantity_Segregation":
                    _chart._serial_Color = System.Drawing.Color.Orange;
                    return Convert.ToInt32( _chart.rows[index]["Unit"] );

                    case "RM_Current_By_Quantity_Segregation":
                    _chart._serial_Color = System.Drawing.Color.Green;
                    return Convert.ToInt32( _chart.rows[index]["Unit"] );

                    case "RM_Current_Minus_Reserved_By_Quantity_Segregation":
                    _chart._serial_Color = System.Drawing.Color.GreenYellow;
                    return Convert.ToInt32( _chart.rows[index]["Unit"] );

                    case "RM_Reserved_By_Quantity_Segregation":
                    _chart._serial_Color = System.Drawing.Color.DarkBlue;
                    return Convert.ToInt32( _chart.rows[index]["Unit"] );
                }

            } else {
                // The aggregated quantity names end in _Aggregation_Bar, matching RM_BarQuantity's
                // second switch.
                switch ( _chart._chartName ) {
                    case "RM_Waste_By_Quantity_Aggregation_Bar":
                    _chart._serial_Color = System.Drawing.Color.Red;
                    return Convert.ToInt32( _chart.rows[index]["Unit"] );

                    case "RM_WIP_By_Quantity_Aggregation_Bar":
                    _chart._serial_Color = System.Drawing.Color.Yellow;
                    return Convert.ToInt32( _chart.rows[index]["Unit"] );

                    case "RM_Consumed_By_Quantity_Aggregation_Bar":
                    _chart._serial_Color = System.Drawing.Color.Black;
                    return Convert.ToInt32( _chart.rows[index]["Unit"] );

                    case "RM_In_Transit_By_Quantity_Aggregation_Bar":
                    _chart._serial_Color = System.Drawing.Color.Orange;
                    return Convert.ToInt32( _chart.rows[index]["Unit"] );

                    case "RM_Current_By_Quantity_Aggregation_Bar":
                    _chart._serial_Color = System.Drawing.Color.Green;
                    return Convert.ToInt32( _chart.rows[index]["Unit"] );

                    case "RM_Current_Minus_Reserved_By_Quantity_Aggregation_Bar":
                    _chart._serial_Color = System.Drawing.Color.GreenYellow;
                    return Convert.ToInt32( _chart.rows[index]["Unit"] );

                    case "RM_Reserved_By_Quantity_Aggregation_Bar":
                    _chart._serial_Color = System.Drawing.Color.DarkBlue;
                    return Convert.ToInt32( _chart.rows[index]["Unit"] );
                }
            }

            // Names outside both lists, such as a cost name under a quantity measure, give 0.
            return 0;
        }

        /// <summary>
        /// Line rows come unfiltered from the RawMaterialStatusOnDateCost queries in RM_LineCost.
        /// Each row carries all status columns at once, and the chart name picks one column or a
        /// difference of columns to plot. Every column is converted to int separately before any
        /// subtraction.
        /// </summary>
        int RM_LineCostItem( int index ) {
            if ( _is_Segregation ) {
                switch ( _chart._chartName ) {
                    case "RM_Waste_By_Cost_Segregation_Line":
                    _chart._serial_Color = System.Drawing.Color.Red;
                    // Single-column cases return that column's value for the row. The value is
                    // rounded to an int, and a negative value is plotted as is.
                    return Convert.ToInt32( _chart.rows[index]["Outgoing_Waste"] );

                    case "RM_WIP_By_Cost_Segregation_Line":
                    _chart._serial_Color = System.Drawing.Color.Yellow;
                    return Convert.ToInt32( _chart.rows[index]["Outgoing_InProcess"] );

                    case "RM_Consumed_By_Cost_Segregation_Line":
                    _chart._serial_Color = System.Drawing.Color.Black;
                    // Consumed is derived as Outgoing_Finished minus Outgoing_InProcess; for
                    // example, 300 minus 80 gives 220. Each operand is rounded before subtracting,
                    // so 11.5 and 2.5 become 12 and 2 and give 10, where the unrounded difference
                    // is 9.
                    return Convert.ToInt32( _chart.rows[index]["Outgoing_Finished"] )
                              - Convert.ToInt32( _chart.rows[index]["Outgoing_InProcess"] );

                    case "RM_In_Transit_By_Cost_Segregation_Line":
                    _chart._serial_Color = System.Drawing.Color.Orange;
                    return Convert.ToInt32( _chart.rows[index]["Incomming_Expected"] );

                    case "RM_Current_By_Cost_Segregation_Line":
                    _chart._serial_Color = System.Drawing.Color.Green;
                    // Current is Incomming_Current less Outgoing_Waste and Outgoing_InProcess; for
                    // example, 500 - 20 - 80 = 400. When the deductions exceed the incoming value,
                    // the result is negative and is plotted below zero.
                    return Convert.ToInt32( _chart.rows[index]["Incomming_Current"] )
                        - Convert.ToInt32( _chart.rows[index]["Outgoing_Waste"] )
                        - Convert.ToInt32( _chart.rows[index]["Outgoing_InProcess"] );

                    case "RM_Current_Minus_Reserved_By_Cost_Segregation_Line":
                    _chart._serial_Color = System.Drawing.Color.GreenYellow;
                    // Outgoing_Expected is added to the deductions. With the numbers above and 50
                    // expected, 500 - 20 - 80 - 50 = 350.
                    return Convert.ToInt32( _chart.rows[index]["Incomming_Current"] )
                        - Convert.ToInt32( _chart.rows[index]["Outgoing_Waste"] )
                        - Convert.ToInt32( _chart.rows[index]["Outgoing_InProcess"] )
                        - Convert.ToInt32( _chart.rows[index]["Outgoing_Expected"] );

                    case "RM_Reserved_By_Cost_Segregation_Line":
                    _chart._serial_Color = System.Drawing.Color.DarkBlue;
                    // Reserved is the Outgoing_Expected column alone, which is also the extra term
                    // that separates the two stock formulas above.
                    return Convert.ToInt32( _chart.rows[index]["Outgoing_Expected"] );
                }

            } else {
                // Only the first name in this branch sets a colour. The other aggregated names
                // leave _serial_Color as RM_LineCost assigned it for the same name during Process.
                switch ( _chart._chartName ) {
                    case "RM_Cumulative_Cost_Line_Chart":
                    _chart._serial_Color = System.Drawing.Color.Red;
                    // The cumulative cost line plots the Outgoing_InProcess column of each row.
                    return Convert.ToInt32( _chart.rows[index]["Outgoing_InProcess"] );

                    case "RM_Waste_By_Cost_Aggregation_Line":
                    return Convert.ToInt32( _chart.rows[index]["Outgoing_Waste"] );

                    case "RM_WIP_By_Cost_Aggregation_Line":
                    return Convert.ToInt32( _chart.rows[index]["Outgoing_InProcess"] );

                    case "RM_Consumed_By_Cost_Aggregation_Line":
                    return Convert.ToInt32( _chart.rows[index]["Outgoing_Finished"] );


                    case "RM_In_Transit_By_Cost_Aggregation_Line":
                    return Convert.ToInt32( _chart.rows[index]["Incomming_Expected"] );

                    case "RM_Current_By_Cost_Aggregation_Line":
                    // The formula matches the segregated Current case; for example,
                    // Incomming_Current 1,000, Outgoing_Waste 100 and Outgoing_InProcess 300 give
                    // 600.
                    return Convert.ToInt32( _chart.rows[index]["Incomming_Current"] )
                         - Convert.ToInt32( _chart.rows[index]["Outgoing_Waste"] )
                         - Convert.ToInt32( _chart.rows[index]["Outgoing_InProcess"] );

                    case "RM_Current_Minus_Reserved_By_Cost_Aggregation_Line":
                    return Convert.ToInt32( _chart.rows[index]["Incomming_Current"] )
                         - Convert.ToInt32( _chart.rows[index]["Outgoing_Waste"] )
                         - Convert.ToInt32( _chart.rows[index]["Outgoing_InProcess"] )
                         - Convert.ToInt32( _chart.rows[index]["Outgoing_Expected"] );

                    case "RM_Reserved_By_Cost_Aggregation_Line":
                    return Convert.ToInt32( _chart.rows[index]["Outgoing_Expected"] );
                }
            }

            // Names that match neither branch plot 0.
            return 0;
        }

        /// <summary>
        /// This applies the line formulas to the quantity rows from RawMaterialStatusOnDateByRM or
        /// RawMaterialStatusOnDateQuantitytAll. Here Consumed reads Outgoing_Finished alone in both
        /// branches, with no subtraction.
        /// </summary>
        int RM_LineQuantityItem( int index ) {
            if ( _is_Segregation ) {
                switch ( _chart._chartName ) {
                    case "RM_Waste_By_Quantity_Segregation_Line":
                    _chart._serial_Color = System.Drawing.Color.Red;
                    return Convert.ToInt32( _chart.rows[index]["Outgoing_Waste"] );

                    case "RM_WIP_By_Quantity_Segregation_Line":
                    _chart._serial_Color = System.Drawing.Color.Yellow;
                    return Convert.ToInt32( _chart.rows[index]["Outgoing_InProcess"] );

                    case "RM_Consumed_By_Quantity_Segregation_Line":
                    _chart._serial_Color = System.Drawing.Color.Black;
                    return Convert.ToInt32( _chart.rows[index]["Outgoing_Finished"] );

                    case "RM_In_Transit_By_Quantity_Segregation_Line":
                    _chart._serial_Color = System.Drawing.Color.Orange;
                    return Convert.ToInt32( _chart.rows[index]["Incomming_Expected"] );

                    case "RM_Current_By_Quantity_Segregation_Line":
                    _chart._serial_Color = System.Drawing.Color.Green;
                    // With Incomming_Current 40, Outgoing_Waste 5 and Outgoing_InProcess 10, the
                    // point is 40 - 5 - 10 = 25.
                    return Convert.ToInt32( _chart.rows[index]["Incomming_Current"] )
                          - Convert.ToInt32( _chart.rows[index]["Outgoing_Waste"] )
                          - Convert.ToInt32( _chart.rows[index]["Outgoing_InProcess"] );

                    case "RM_Current_Minus_Reserved_By_Quantity_Segregation_Line":
                    _chart._serial_Color = System.Drawing.Color.GreenYellow;
                    // With Outgoing_Expected 8 added to the deductions of the previous example,
                    // the point is 25 - 8 = 17.
                    return Convert.ToInt32( _chart.rows[index]["Incomming_Current"] )
                          - Convert.ToInt32( _chart.rows[index]["Outgoing_Waste"] )
                          - Convert.ToInt32( _chart.rows[index]["Outgoing_InProcess"] )
                          - Convert.ToInt32( _chart.rows[index]["Outgoing_Expected"] );

                    case "RM_Reserved_By_Quantity_Segregation_Line":
                    _chart._serial_Color = System.Drawing.Color.DarkBlue;
                    return Convert.ToInt32( _chart.rows[index]["Outgoing_Expected"] );
                }

            } else {
                // As in the cost line, only the cumulative name sets a colour here; the rest keep
                // the colour RM_LineQuantity set.
                switch ( _chart._chartName ) {
                    case "RM_Cumulative_Quantity_Line_Chart":
                    _chart._serial_Color = System.Drawing.Color.Red;
                    // The cumulative quantity line plots the Outgoing_Waste column.
                    return Convert.ToInt32( _chart.rows[index]["Outgoing_Waste"] );

                    case "RM_Waste_By_Quantity_Aggregation_Line":
                    return Convert.ToInt32( _chart.rows[index]["Outgoing_Waste"] );

                    case "RM_WIP_By_Quantity_Aggregation_Line":
                    return Convert.ToInt32( _chart.rows[index]["Outgoing_InProcess"] );


                    case "RM_Consumed_By_Quantity_Aggregation_Line":
                    return Convert.ToInt32( _chart.rows[index]["Outgoing_Finished"] );

                    case "RM_In_Transit_By_Quantity_Aggregation_Line":
                    return Convert.ToInt32( _chart.rows[index]["Incomming_Expected"] );

                    case "RM_Current_By_Quantity_Aggregation_Line":
                    return Convert.ToInt32( _chart.rows[index]["Incomming_Current"] )
                          - Convert.ToInt32( _chart.rows[index]["Outgoing_Waste"] )
                          - Convert.ToInt32( _chart.rows[index]["Outgoing_InProcess"] );

                    case "RM_Current_Minus_Reserved_By_Quantity_Aggregation_Line":
                    return Convert.ToInt32( _chart.rows[index]["Incomming_Current"] )
                          - Convert.ToInt32( _chart.rows[index]["Outgoing_Waste"] )
                          - Convert.ToInt32( _chart.rows[index]["Outgoing_InProcess"] )
                          - Convert.ToInt32( _chart.rows[index]["Outgoing_Expected"] );

                    case "RM_Reserved_By_Quantity_Aggregation_Line":
                    return Convert.ToInt32( _chart.rows[index]["Outgoing_Expected"] );
                }
            }

            // Unmatched names plot 0.
            return 0;
        }

        /// <summary>
        /// The segregation block is empty, so with _is_Segregation set, every point falls to the
        /// final return of 40. Unmatched aggregated names also give 40 rather than 0. The rows come
        /// from RMAggCostOnDate, and the same column names are read as in the line methods.
        /// </summary>
        int RM_PieCostItem( int index ) {
            if ( _is_Segregation ) {
            } else {
                switch ( _chart._chartName ) {

                    // The first four names return a column and leave the colour untouched. The
                    // three stock names below set Green, GreenYellow and DarkBlue.
                    case "RM_Waste_By_Cost_Aggregation_Pie":
                    return Convert.ToInt32( _chart.rows[index]["Outgoing_Waste"] );

                    case "RM_WIP_By_Cost_Aggregation_Pie":
                    return Convert.ToInt32( _chart.rows[index]["Outgoing_InProcess"] );

                    case "RM_Consumed_By_Cost_Aggregation_Pie":
                    return Convert.ToInt32( _chart.rows[index]["Outgoing_Finished"] );

                    case "RM_In_Transit_By_Cost_Aggregation_Pie":
                    return Convert.ToInt32( _chart.rows[index]["Incomming_Expected"] );

                    case "RM_Current_By_Cost_Aggregation_Pie":
                    _chart._serial_Color = System.Drawing.Color.Green;
                    // For example, Incomming_Current 2,000, Outgoing_Waste 200 and
                    // Outgoing_InProcess 500 give a slice of 1,300.
                    return Convert.ToInt32( _chart.rows[index]["Incomming_Current"] )
                          - Convert.ToInt32( _chart.rows[index]["Outgoing_Waste"] )
                          - Convert.ToInt32( _chart.rows[index]["Outgoing_InProcess"] );

                    case "RM_Current_Minus_Reserved_By_Cost_Aggregation_Pie":
                    _chart._serial_Color = System.Drawing.Color.GreenYellow;
                    // With Outgoing_Expected 300 also deducted, the previous example gives 1,000.
                    return Convert.ToInt32( _chart.rows[index]["Incomming_Current"] )
                          - Convert.ToInt32( _chart.rows[index]["Outgoing_Waste"] )
                          - Convert.ToInt32( _chart.rows[index]["Outgoing_InProcess"] )
                          - Convert.ToInt32( _chart.rows[index]["Outgoing_Expected"] );

                    case "RM_Reserved_By_Cost_Aggregation_Pie":
                    _chart._serial_Color = System.Drawing.Color.DarkBlue;
                    return Convert.ToInt32( _chart.rows[index]["Outgoing_Expected"] );
                }
            }

            // 40 is the value returned for every path that matches no name, including all
            // segregated requests.
            return 40;
        }

        /// <summary>
        /// This uses the same columns and formulas as RM_PieCostItem under the _Quantity_ names.
        /// Only the fallback differs: 100 rather than 40. RM_PieQuantity fetches the rows from the
        /// same RMAggCostOnDate query as the cost pie.
        /// </summary>
        int RM_PieQuantityItem( int index ) {
            if ( _is_Segregation ) {
            } else {
                switch ( _chart._chartName ) {

                    case "RM_Waste_By_Quantity_Aggregation_Pie":
                    return Convert.ToInt32( _chart.rows[index]["Outgoing_Waste"] );

                    case "RM_WIP_By_Quantity_Aggregation_Pie":
                    return Convert.ToInt32( _chart.rows[index]["Outgoing_InProcess"] );

                    case "RM_Consumed_By_Quantity_Aggregation_Pie":
                    return Convert.ToInt32( _chart.rows[index]["Outgoing_Finished"] );

                    case "RM_In_Transit_By_Quantity_Aggregation_Pie":
                    return Convert.ToInt32( _chart.rows[index]["Incomming_Expected"] );

                    case "RM_Current_By_Quantity_Aggregation_Pie":
                    _chart._serial_Color = System.Drawing.Color.Green;
                    // For example, 90 - 10 - 20 = 60 units for the slice.
                    return Convert.ToInt32( _chart.rows[index]["Incomming_Current"] )
                          - Convert.ToInt32( _chart.rows[index]["Outgoing_Waste"] )
                          - Convert.ToInt32( _chart.rows[index]["Outgoing_InProcess"] );

                    case "RM_Current_Minus_Reserved_By_Quantity_Aggregation_Pie":
                    _chart._serial_Color = System.Drawing.Color.GreenYellow;
                    return Convert.ToInt32( _chart.rows[index]["Incomming_Current"] )
                          - Convert.ToInt32( _chart.rows[index]["Outgoing_Waste"] )
                          - Convert.ToInt32( _chart.rows[index]["Outgoing_InProcess"] )
                          - Convert.ToInt32( _chart.rows[index]["Outgoing_Expected"] );

                    case "RM_Reserved_By_Quantity_Aggregation_Pie":
                    _chart._serial_Color = System.Drawing.Color.DarkBlue;
                    return Convert.ToInt32( _chart.rows[index]["Outgoing_Expected"] );
                }
            }

            // Any unmatched or segregated request yields 100 for each point.
            return 100;
        }

        /// <summary>
        /// The column choices are identical to RM_PieCostItem under the _Pareto names, including
        /// the fallback of 40. A Pareto chart and a pie over the same rows therefore get the same
        /// value per row.
        /// </summary>
        int RM_ParetoCostItem( int index ) {
            if ( _is_Segregation ) {
            } else {
                switch ( _chart._chartName ) {

                    case "RM_Waste_By_Cost_Aggregation_Pareto":
                    return Convert.ToInt32( _chart.rows[index]["Outgoing_Waste"] );

                    case "RM_WIP_By_Cost_Aggregation_Pareto":
                    return Convert.ToInt32( _chart.rows[index]["Outgoing_InProcess"] );

                    case "RM_Consumed_By_Cost_Aggregation_Pareto":
                    return Convert.ToInt32( _chart.rows[index]["Outgoing_Finished"] );

                    case "RM_In_Transit_By_Cost_Aggregation_Pareto":
                    return Convert.ToInt32( _chart.rows[index]["Incomming_Expected"] );

                    case "RM_Current_By_Cost_Aggregation_Pareto":
                    _chart._serial_Color = System.Drawing.Color.Green;
                    // For example, 1,000 - 150 - 250 = 600.
                    return Convert.ToInt32( _chart.rows[index]["Incomming_Current"] )
                          - Convert.ToInt32( _chart.rows[index]["Outgoing_Waste"] )
                          - Convert.ToInt32( _chart.rows[index]["Outgoing_InProcess"] );

                    case "RM_Current_Minus_Reserved_By_Cost_Aggregation_Pareto":
                    _chart._serial_Color = System.Drawing.Color.GreenYellow;
                    // Deducting Outgoing_Expected 100 from the previous example gives 500.
                    return Convert.ToInt32( _chart.rows[index]["Incomming_Current"] )
                          - Convert.ToInt32( _chart.rows[index]["Outgoing_Waste"] )
                          - Convert.ToInt32( _chart.rows[index]["Outgoing_InProcess"] )
                          - Convert.ToInt32( _chart.rows[index]["Outgoing_Expected"] );

                    case "RM_Reserved_By_Cost_Aggregation_Pareto":
                    _chart._serial_Color = System.Drawing.Color.DarkBlue;
                    return Convert.ToInt32( _chart.rows[index]["Outgoing_Expected"] );
                }
            }

            // As in the cost pie, 40 is returned when no name matches.
            return 40;
        }

        /// <summary>
        /// This is the quantity counterpart of RM_ParetoCostItem, with the same columns and
        /// formulas and a fallback of 100.
        /// </summary>
        int RM_ParetoQuantityItem( int index ) {
            if ( _is_Segregation ) {
            } else {
                switch ( _chart._chartName ) {

                    case "RM_Waste_By_Quantity_Aggregation_Pareto":
                    return Convert.ToInt32( _chart.rows[index]["Outgoing_Waste"] );

                    case "RM_WIP_By_Quantity_Aggregation_Pareto":
                    return Convert.ToInt32( _chart.rows[index]["Outgoing_InProcess"] );

                    case "RM_Consumed_By_Quantity_Aggregation_Pareto":
                    return Convert.ToInt32( _chart.rows[index]["Outgoing_Finished"] );

                    case "RM_In_Transit_By_Quantity_Aggregation_Pareto":
                    return Convert.ToInt32( _chart.rows[index]["Incomming_Expected"] );

                    case "RM_Current_By_Quantity_Aggregation_Pareto":
                    _chart._serial_Color = System.Drawing.Color.Green;
                    // For example, 75 - 5 - 20 = 50.
                    return Convert.ToInt32( _chart.rows[index]["Incomming_Current"] )
                          - Convert.ToInt32( _chart.rows[index]["Outgoing_Waste"] )
                          - Convert.ToInt32( _chart.rows[index]["Outgoing_InProcess"] );

                    case "RM_Current_Minus_Reserved_By_Quantity_Aggregation_Pareto":
                    _chart._serial_Color = System.Drawing.Color.GreenYellow;
                    return Convert.ToInt32( _chart.rows[index]["Incomming_Current"] )
                          - Convert.ToInt32( _chart.rows[index]["Outgoing_Waste"] )
                          - Convert.ToInt32( _chart.rows[index]["Outgoing_InProcess"] )
                          - Convert.ToInt32( _chart.rows[index]["Outgoing_Expected"] );

                    case "RM_Reserved_By_Quantity_Aggregation_Pareto":
                    _chart._serial_Color = System.Drawing.Color.DarkBlue;
                    return Convert.ToInt32( _chart.rows[index]["Outgoing_Expected"] );
                }
            }

            // Any request that matches no case gets 100.
            return 100;
        }

        /// <summary>
        /// Every path returns 0. The switch only recognises the three rate names, and each of those
        /// also yields 0, so the row index is never read.
        /// </summary>
        int RM_KagiItem( int index ) {
            switch ( _chart._chartName ) {
                case "RM_Waste_Rates":
                return 0;

                case "RM_WIP_Rates":
                return 0;

                case "RM_Current_Rates":
                return 0;
            }

            return 0;
        }

        #region Bar
        /// <summary>
        /// The Y-axis format is set before any name is tested, so it changes even when no case
        /// matches. Segregated names query one goods item through TransactionCostQuantityByDayGoods
        /// with _goods_ID. Aggregated names query TransactionCostQuatityByDay over the date range
        /// only. Either way, the first table is filtered with a DataTable.Select expression and the
        /// matching rows are returned.
        /// </summary>
        System.Data.DataRow[] RM_BarCost() {
            // "C0" is the standard .NET currency format with no decimal places; under the en-US
            // culture, 1234 shows as $1,234.
            _chart._yLabelStyle = "C0";

            // The query runs inside each case, so only a matched name touches the data layer. An
            // unknown name returns an empty array without any query.
            if ( _is_Segregation ) {
                switch ( _chart._chartName ) {
                    case "RM_Waste_By_Cost_Segregation":
                    _chart._title = _chart._goods_Name + " Raw Material waste by cost " + _chart._period;
                    // Select keeps rows whose Transaction_Type_ID and Transaction_Status_ID equal
                    // the two literals. The bare Is_Raw_Material term keeps only rows where that
                    // boolean column is true. Each case repeats the full query, so every chart
                    // request costs one round trip.
                    return pr.TransactionCostQuantityByDayGoods( _chart._start_Date, _chart._end_Date, _chart._goods_ID ).Tables[0].Select( " Transaction_Type_ID = 2 and Transaction_Status_ID = 6 and Is_Raw_Material " );

                    case "RM_WIP_By_Cost_Segregation":
                    _chart._title = _chart._goods_Name + " Raw Material in Manufacturing Phase by cost " + _chart._period;
                    return pr.TransactionCostQuantityByDayGoods( _chart._start_Date, _chart._end_Date, _chart._goods_ID ).Tables[0].Select( " Transaction_Type_ID = 2 and Transaction_Status_ID = 3 and Is_Raw_Material " );

                    case "RM_Consumed_By_Cost_Segregation":
                    // This title is built from the two dates joined by " to ", rather than from
                    // _period as the neighbouring titles are.
                    _chart._title = _chart._goods_Name + " a consumed Raw Material to produce goods by cost b/w " + _chart._start_Date + " to " + _chart._end_Date;
                    return pr.TransactionCostQuantityByDayGoods( _chart._start_Date, _chart._end_Date, _chart._goods_ID ).Tables[0].Select( " Transaction_Type_ID = 2 and Transaction_Status_ID = 5 and Is_Raw_Material " );

                    case "RM_In_Transit_By_Cost_Segregation":
                    _chart._title = _chart._goods_Name + " Raw Material In-Transit by cost b/w " + _chart._period;
                    return pr.TransactionCostQuantityByDayGoods( _chart._start_Date, _chart._end_Date, _chart._goods_ID ).Tables[0].Select( " Transaction_Type_ID = 1 and Transaction_Status_ID = 2 and Is_Raw_Material " );

                    case "RM_Current_By_Cost_Segregation":
                    _chart._title = _chart._goods_Name + " Raw Material current stock by cost " + _chart._period;
                    return pr.TransactionCostQuantityByDayGoods( _chart._start_Date, _chart._end_Date, _chart._goods_ID ).Tables[0].Select( " Transaction_Type_ID = 1 and Transaction_Status_ID = 1 and Is_Raw_Material " );

                    case "RM_Current_Minus_Reserved_By_Cost_Segregation":
                    _chart._title = _chart._goods_Name + " Raw Material current - Reserve by cost " + _chart._period;
                    // The filter is shared with the Current case above; the two cases differ only
                    // in their title.
                    return pr.TransactionCostQuantityByDayGoods( _chart._start_Date, _chart._end_Date, _chart._goods_ID ).Tables[0].Select( " Transaction_Type_ID = 1 and Transaction_Status_ID = 1 and Is_Raw_Material " );

                    case "RM_Reserved_By_Cost_Segregation":
                    _chart._title = _chart._goods_Name + " Raw Material Reserve by cost " + _chart._period;
                    return pr.TransactionCostQuantityByDayGoods( _chart._start_Date, _chart._end_Date, _chart._goods_ID ).Tables[0].Select( " Transaction_Type_ID = 2 and Transaction_Status_ID = 2 and Is_Raw_Material " );
                }

            } else {
                // Aggregated names call the query without a goods ID, and their titles leave out
                // the goods name.
                switch ( _chart._chartName ) {
                    case "RM_Waste_By_Cost_Aggregation_Bar":
                    _chart._title = "Raw Material Waste by cost " + _chart._period;
                    // The method name in this query differs from the segregated one and is used
                    // exactly as the data layer spells it.
                    return pr.TransactionCostQuatityByDay( _chart._start_Date, _chart._end_Date ).Tables[0].Select( " Transaction_Type_ID = 2 and Transaction_Status_ID = 6 and Is_Raw_Material " );

                    case "RM_WIP_By_Cost_Aggregation_Bar":
                    _chart._title = "Raw Material in Manufacturing phase by cost " + _chart._period;
                    return pr.TransactionCostQuatityByDay( _chart._start_Date, _chart._end_Date ).Tables[0].Select( " Transaction_Type_ID = 2 and Transaction_Status_ID = 3 and Is_Raw_Material " );

                    case "RM_Consumed_By_Cost_Aggregation_Bar":
                    _chart._title = "Raw Material Consumed to produce goods by cost " + _chart._period;
                    return pr.TransactionCostQuatityByDay( _chart._start_Date, _chart._end_Date ).Tables[0].Select( " Transaction_Type_ID = 2 and Transaction_Status_ID = 5 and Is_Raw_Material " );

                    case "RM_In_Transit_By_Cost_Aggregation_Bar":
                    _chart._title = "Raw Material In-Transit by cost " + _chart._period;
                    return pr.TransactionCostQuatityByDay( _chart._start_Date, _chart._end_Date ).Tables[0].Select( " Transaction_Type_ID = 1 and Transaction_Status_ID = 2 and Is_Raw_Material " );

                    case "RM_Current_By_Cost_Aggregation_Bar":
                    _chart._title = "Raw Material Current by cost " + _chart._period;
                    return pr.TransactionCostQuatityByDay( _chart._start_Date, _chart._end_Date ).Tables[0].Select( " Transaction_Type_ID = 1 and Transaction_Status_ID = 1 and Is_Raw_Material " );

                    case "RM_Current_Minus_Reserved_By_Cost_Aggregation_Bar":
                    _chart._title = "Raw Material Current - Reserve  by cost " + _chart._period;
                    return pr.TransactionCostQuatityByDay( _chart._start_Date, _chart._end_Date ).Tables[0].Select( " Transaction_Type_ID = 1 and Transaction_Status_ID = 1 and Is_Raw_Material " );

                    case "RM_Reserved_By_Cost_Aggregation_Bar":
                    _chart._title = "Raw Material Reserve by cost " + _chart._period;
                    return pr.TransactionCostQuatityByDay( _chart._start_Date, _chart._end_Date ).Tables[0].Select( " Transaction_Type_ID = 2 and Transaction_Status_ID = 2 and Is_Raw_Material " );
                }
            }

            // This is reached by names not listed here, for example a _Segregation_Line name sent
            // with a Bar chart. The caller then has no rows to plot.
            return new DataRow[0];
        }

        /// <summary>
        /// This mirrors RM_BarCost with the same queries and filters, so cost and quantity bars
        /// draw from identical rows. Only the axis format and titles differ; RM_BarQuantityItem
        /// then reads Unit instead of Cost.
        /// </summary>
        System.Data.DataRow[] RM_BarQuantity() {
            // "N0" is the standard number format with group separators and no decimals; under
            // en-US, 12345 shows as 12,345.
            _chart._yLabelStyle = "N0";

            if ( _is_Segregation ) {
                switch ( _chart._chartName ) {
                    // Segregated quantity names use the same per-goods query and type-and-status
                    // filter as their cost counterparts.
                    case "RM_Waste_By_Quantity_Segregation":
                    _chart._title = _chart._goods_Name + " Raw Material waste by Quantity " + _chart._period;
                    return pr.TransactionCostQuantityByDayGoods( _chart._start_Date, _chart._end_Date, _chart._goods_ID ).Tables[0].Select( " Transaction_Type_ID = 2 and Transaction_Status_ID = 6 and Is_Raw_Material " );

                    case "RM_WIP_By_Quantity_Segregation":
                    _chart._title = _chart._goods_Name + " Raw Material in Manufacturing Phase by Quantity " + _chart._period;
                    return pr.TransactionCostQuantityByDayGoods( _chart._start_Date, _chart._end_Date, _chart._goods_ID ).Tables[0].Select( " Transaction_Type_ID = 2 and Transaction_Status_ID = 3 and Is_Raw_Material " );

                    case "RM_Consumed_By_Quantity_Segregation":
                    _chart._title = _chart._goods_Name + " Raw Material Consumed during Manufacturing Phase by Quantity " + _chart._period;
                    return pr.TransactionCostQuantityByDayGoods( _chart._start_Date, _chart._end_Date, _chart._goods_ID ).Tables[0].Select( " Transaction_Type_ID = 2 and Transaction_Status_ID = 5 and Is_Raw_Material " );

                    case "RM_In_Transit_By_Quantity_Segregation":
                    _chart._title = _chart._goods_Name + " Raw Material In-Transit by Quantity " + _chart._period;
                    return pr.TransactionCostQuantityByDayGoods( _chart._start_Date, _chart._end_Date, _chart._goods_ID ).Tables[0].Select( " Transaction_Type_ID = 1 and Transaction_Status_ID = 2 and Is_Raw_Material " );

                    case "RM_Current_By_Quantity_Segregation":
                    _chart._title = _chart._goods_Name + " Raw Material current stock by Quantity " + _chart._period;
                    return pr.TransactionCostQuantityByDayGoods( _chart._start_Date, _chart._end_Date, _chart._goods_ID ).Tables[0].Select( " Transaction_Type_ID = 1 and Transaction_Status_ID = 1 and Is_Raw_Material " );

                    // The filter is shared with the Current quantity case; only the title differs.
                    case "RM_Current_Minus_Reserved_By_Quantity_Segregation":
                    _chart._title = _chart._goods_Name + " Raw Material current - Reserve by Quantity " + _chart._period;
                    return pr.TransactionCostQuantityByDayGoods( _chart._start_Date, _chart._end_Date, _chart._goods_ID ).Tables[0].Select( " Transaction_Type_ID = 1 and Transaction_Status_ID = 1 and Is_Raw_Material " );

                    case "RM_Reserved_By_Quantity_Segregation":
                    _chart._title = _chart._goods_Name + " Raw Material Reserve by Quantity " + _chart._period;
                    return pr.TransactionCostQuantityByDayGoods( _chart._start_Date, _chart._end_Date, _chart._goods_ID ).Tables[0].Select( " Transaction_Type_ID = 2 and Transaction_Status_ID = 2 and Is_Raw_Material " );
                }

            } else {
                // Aggregated quantity names span all goods through the two-date query.
                switch ( _chart._chartName ) {
                    case "RM_Waste_By_Quantity_Aggregation_Bar":
                    _chart._title = "Raw Material Waste by Quantity " + _chart._period;
                    return pr.TransactionCostQuatityByDay( _chart._start_Date, _chart._end_Date ).Tables[0].Select( " Transaction_Type_ID = 2 and Transaction_Status_ID = 6 and Is_Raw_Material " );

                    case "RM_WIP_By_Quantity_Aggregation_Bar":
                    _chart._title = "Raw Material in Manufacturing Phase by Quantity " + _chart._period;
                    return pr.TransactionCostQuatityByDay( _chart._start_Date, _chart._end_Date ).Tables[0].Select( " Transaction_Type_ID = 2 and Transaction_Status_ID = 3 and Is_Raw_Material " );

                    case "RM_Consumed_By_Quantity_Aggregation_Bar":
                    _chart._title = "Raw Material Consumed to produce goods by Quantity " + _chart._period;
                    return pr.TransactionCostQuatityByDay( _chart._start_Date, _chart._end_Date ).Tables[0].Select( " Transaction_Type_ID = 2 and Transaction_Status_ID = 5 and Is_Raw_Material " );

                    case "RM_In_Transit_By_Quantity_Aggregation_Bar":
                    _chart._title = "Raw Material In Transit by Quantity " + _chart._period;
                    return pr.TransactionCostQuatityByDay( _chart._start_Date, _chart._end_Date ).Tables[0].Select( " Transaction_Type_ID = 1 and Transaction_Status_ID = 2 and Is_Raw_Material " );

                    case "RM_Current_By_Quantity_Aggregation_Bar":
                    _chart._title = "Raw Material Current by Quantity " + _chart._period;
                    return pr.TransactionCostQuatityByDay( _chart._start_Date, _chart._end_Date ).Tables[0].Select( " Transaction_Type_ID = 1 and Transaction_Status_ID = 1 and Is_Raw_Material " );

                    case "RM_Current_Minus_Reserved_By_Quantity_Aggregation_Bar":
                    _chart._title = "Raw Material Current - Reserve  by Quantity " + _chart._period;
                    return pr.TransactionCostQuatityByDay( _chart._start_Date, _chart._end_Date ).Tables[0].Select( " Transaction_Type_ID = 1 and Transaction_Status_ID = 1 and Is_Raw_Material " );

                    case "RM_Reserved_By_Quantity_Aggregation_Bar":
                    _chart._title = "Raw Material Reserve by Quantity " + _chart._period;
                    return pr.TransactionCostQuatityByDay( _chart._start_Date, _chart._end_Date ).Tables[0].Select( " Transaction_Type_ID = 2 and Transaction_Status_ID = 2 and Is_Raw_Material " );
                }
            }

            // Unmatched names, including cost names sent under a quantity measure, get an empty
            // array.
            return new DataRow[0];
        }
        #endregion

        #region Line
        /// <summary>
        /// No filter is applied here. Select() with no argument returns every row of the first
        /// table, and RM_LineCostItem derives each status from columns. Segregated names pass
        /// _goods_ID to RawMaterialStatusOnDateCostByGoods, and aggregated names use
        /// RawMaterialStatusOnDateCostAll. The series colour is set here during Process as well as
        /// in the Item method.
        /// </summary>
        System.Data.DataRow[] RM_LineCost() {
            _chart._yLabelStyle = "C0";
            if ( _is_Segregation ) {
                // All seven segregated names run the same query and differ in colour and title.
                // The column that is plotted depends on the name, and RM_LineCostItem decides it.
                switch ( _chart._chartName ) {
                    case "RM_Waste_By_Cost_Segregation_Line":
                    _chart._serial_Color = System.Drawing.Color.Red;
                    _chart._title = _chart._goods_Name + " Raw Material Waste cost " + _chart._period;
                    // Select() returns the rows in their table order. The line's x order therefore
                    // follows whatever order the data layer produced.
                    return pr.RawMaterialStatusOnDateCostByGoods( _chart._start_Date, _chart._end_Date, _chart._goods_ID ).Tables[0].Select();

                    case "RM_WIP_By_Cost_Segregation_Line":
                    _chart._serial_Color = System.Drawing.Color.Yellow;
                    _chart._title = _chart._goods_Name + " Raw Material In Process cost " + _chart._period;
                    return pr.RawMaterialStatusOnDateCostByGoods( _chart._start_Date, _chart._end_Date, _chart._goods_ID ).Tables[0].Select();

                    case "RM_Consumed_By_Cost_Segregation_Line":
                    _chart._serial_Color = System.Drawing.Color.Black;
                    _chart._title = _chart._goods_Name + " Raw Material Consumed cost " + _chart._period;
                    return pr.RawMaterialStatusOnDateCostByGoods( _chart._start_Date, _chart._end_Date, _chart._goods_ID ).Tables[0].Select();

                    case "RM_In_Transit_By_Cost_Segregation_Line":
                    _chart._serial_Color = System.Drawing.Color.Orange;
                    _chart._title = _chart._goods_Name + " Raw Material In-Transit cost " + _chart._period;
                    return pr.RawMaterialStatusOnDateCostByGoods( _chart._start_Date, _chart._end_Date, _chart._goods_ID ).Tables[0].Select();

                    case "RM_Current_By_Cost_Segregation_Line":
                    _chart._serial_Color = System.Drawing.Color.Green;
                    _chart._title = _chart._goods_Name + " Raw Material Current cost " + _chart._period;
                    return pr.RawMaterialStatusOnDateCostByGoods( _chart._start_Date, _chart._end_Date, _chart._goods_ID ).Tables[0].Select();

                    case "RM_Current_Minus_Reserved_By_Cost_Segregation_Line":
                    _chart._serial_Color = System.Drawing.Color.GreenYellow;
                    _chart._title = _chart._goods_Name + " Raw Material current - Reserved cost " + _chart._period;
                    return pr.RawMaterialStatusOnDateCostByGoods( _chart._start_Date, _chart._end_Date, _chart._goods_ID ).Tables[0].Select();

                    case "RM_Reserved_By_Cost_Segregation_Line":
                    _chart._serial_Color = System.Drawing.Color.DarkBlue;
                    _chart._title = _chart._goods_Name + " Raw Material Reserve cost " + _chart._period;
                    return pr.RawMaterialStatusOnDateCostByGoods( _chart._start_Date, _chart._end_Date, _chart._goods_ID ).Tables[0].Select();
                }

            } else {
                switch ( _chart._chartName ) {
                    // The cumulative name uses the same all-goods query as the other aggregated
                    // names. RM_LineCostItem chooses its value column.
                    case "RM_Cumulative_Cost_Line_Chart":
                    _chart._serial_Color = System.Drawing.Color.Green;
                    _chart._title = "Raw Material inventory cost " + _chart._period;
                    return pr.RawMaterialStatusOnDateCostAll( _chart._start_Date, _chart._end_Date ).Tables[0].Select();

                    case "RM_Waste_By_Cost_Aggregation_Line":
                    _chart._serial_Color = System.Drawing.Color.Red;
                    _chart._title = " Raw Material Waste cost " + _chart._period;
                    return pr.RawMaterialStatusOnDateCostAll( _chart._start_Date, _chart._end_Date ).Tables[0].Select();

                    case "RM_WIP_By_Cost_Aggregation_Line":
                    _chart._serial_Color = System.Drawing.Color.Yellow;
                    _chart._title = " Raw Material In Process cost " + _chart._period;
                    return pr.RawMaterialStatusOnDateCostAll( _chart._start_Date, _chart._end_Date ).Tables[0].Select();

                    case "RM_Consumed_By_Cost_Aggregation_Line":
                    _chart._serial_Color = System.Drawing.Color.Black;
                    _chart._title = " Raw Material Consumed cost " + _chart._period;
                    return pr.RawMaterialStatusOnDateCostAll( _chart._start_Date, _chart._end_Date ).Tables[0].Select();

                    case "RM_In_Transit_By_Cost_Aggregation_Line":
                    _chart._serial_Color = System.Drawing.Color.Orange;
                    _chart._title = " Raw Material In-Transit cost " + _chart._period;
                    return pr.RawMaterialStatusOnDateCostAll( _chart._start_Date, _chart._end_Date ).Tables[0].Select();

                    case "RM_Current_By_Cost_Aggregation_Line":
                    _chart._serial_Color = System.Drawing.Color.Green;
                    _chart._title = " Raw Material Current cost " + _chart._period;
                    return pr.RawMaterialStatusOnDateCostAll( _chart._start_Date, _chart._end_Date ).Tables[0].Select();

                    case "RM_Current_Minus_Reserved_By_Cost_Aggregation_Line":
                    _chart._serial_Color = System.Drawing.Color.GreenYellow;
                    _chart._title = " Raw Material current - Reserved cost " + _chart._period;
                    return pr.RawMaterialStatusOnDateCostAll( _chart._start_Date, _chart._end_Date ).Tables[0].Select();

                    case "RM_Reserved_By_Cost_Aggregation_Line":
                    _chart._serial_Color = System.Drawing.Color.DarkBlue;
                    _chart._title = " Raw Material Reserve cost " + _chart._period;
                    return pr.RawMaterialStatusOnDateCostAll( _chart._start_Date, _chart._end_Date ).Tables[0].Select();
                }
            }

            // Names outside both switches return no rows, with the axis format already set to
            // currency.
            return new DataRow[0];
        }

        /// <summary>
        /// Segregated names call RawMaterialStatusOnDateByRM with _goods_ID, and aggregated names
        /// call RawMaterialStatusOnDateQuantitytAll. All rows are returned and RM_LineQuantityItem
        /// derives each point. Colours match the cost line for each status.
        /// </summary>
        System.Data.DataRow[] RM_LineQuantity() {
            _chart._yLabelStyle = "N0";
            if ( _is_Segregation ) {
                switch ( _chart._chartName ) {
                    case "RM_Waste_By_Quantity_Segregation_Line":
                    _chart._serial_Color = System.Drawing.Color.Red;
                    _chart._title = _chart._goods_Name + " Raw Material Waste Quantity " + _chart._period;
                    // As with the cost line, every segregated name runs the same per-goods query;
                    // only colour and title change.
                    return pr.RawMaterialStatusOnDateByRM( _chart._start_Date, _chart._end_Date, _chart._goods_ID ).Tables[0].Select();

                    case "RM_WIP_By_Quantity_Segregation_Line":
                    _chart._serial_Color = System.Drawing.Color.Yellow;
                    _chart._title = _chart._goods_Name + " Raw Material In Process Quantity " + _chart._period;
                    return pr.RawMaterialStatusOnDateByRM( _chart._start_Date, _chart._end_Date, _chart._goods_ID ).Tables[0].Select();

                    case "RM_Consumed_By_Quantity_Segregation_Line":
                    _chart._serial_Color = System.Drawing.Color.Black;
                    _chart._title = _chart._goods_Name + " Raw Material Consumed Quantity " + _chart._period;
                    return pr.RawMaterialStatusOnDateByRM( _chart._start_Date, _chart._end_Date, _chart._goods_ID ).Tables[0].Select();

                    case "RM_In_Transit_By_Quantity_Segregation_Line":
                    _chart._serial_Color = System.Drawing.Color.Orange;
                    _chart._title = _chart._goods_Name + " Raw Material In-Transit Quantity " + _chart._period;
                    return pr.RawMaterialStatusOnDateByRM( _chart._start_Date, _chart._end_Date, _chart._goods_ID ).Tables[0].Select();

                    case "RM_Current_By_Quantity_Segregation_Line":
                    _chart._serial_Color = System.Drawing.Color.Green;
                    _chart._title = _chart._goods_Name + " Raw Material Current Quantity " + _chart._period;
                    return pr.RawMaterialStatusOnDateByRM( _chart._start_Date, _chart._end_Date, _chart._goods_ID ).Tables[0].Select();

                    case "RM_Current_Minus_Reserved_By_Quantity_Segregation_Line":
                    _chart._serial_Color = System.Drawing.Color.GreenYellow;
                    _chart._title = _chart._goods_Name + " Raw Material current - Reserved Quantity " + _chart._period;
                    return pr.RawMaterialStatusOnDateByRM( _chart._start_Date, _chart._end_Date, _chart._goods_ID ).Tables[0].Select();

                    case "RM_Reserved_By_Quantity_Segregation_Line":
                    _chart._serial_Color = System.Drawing.Color.DarkBlue;
                    _chart._title = _chart._goods_Name + " Raw Material Reserve Quantity " + _chart._period;
                    return pr.RawMaterialStatusOnDateByRM( _chart._start_Date, _chart._end_Date, _chart._goods_ID ).Tables[0].Select();
                }

            } else {
                switch ( _chart._chartName ) {
                    // The cumulative quantity line sets Green here. RM_LineQuantityItem then sets
                    // the colour for this name again as each point is read.
                    case "RM_Cumulative_Quantity_Line_Chart":
                    _chart._serial_Color = System.Drawing.Color.Green;
                    _chart._title = "Raw Material inventory Quantity " + _chart._period;
                    return pr.RawMaterialStatusOnDateQuantitytAll( _chart._start_Date, _chart._end_Date ).Tables[0].Select();

                    case "RM_Waste_By_Quantity_Aggregation_Line":
                    _chart._serial_Color = System.Drawing.Color.Red;
                    _chart._title = _chart._goods_Name + " Raw Material Waste Quantity " + _chart._period;
                    return pr.RawMaterialStatusOnDateQuantitytAll( _chart._start_Date, _chart._end_Date ).Tables[0].Select();

                    case "RM_WIP_By_Quantity_Aggregation_Line":
                    _chart._serial_Color = System.Drawing.Color.Yellow;
                    _chart._title = _chart._goods_Name + " Raw Material In Process Quantity " + _chart._period;
                    return pr.RawMaterialStatusOnDateQuantitytAll( _chart._start_Date, _chart._end_Date ).Tables[0].Select();

                    case "RM_Consumed_By_Quantity_Aggregation_Line":
                    _chart._serial_Color = System.Drawing.Color.Black;
                    _chart._title = _chart._goods_Name + " Raw Material Consumed Quantity " + _chart._period;
                    return pr.RawMaterialStatusOnDateQuantitytAll( _chart._start_Date, _chart._end_Date ).Tables[0].Select();

                    case "RM_In_Transit_By_Quantity_Aggregation_Line":
                    _chart._serial_Color = System.Drawing.Color.Orange;
                    _chart._title = _chart._goods_Name + " Raw Material In-Transit Quantity " + _chart._period;
                    return pr.RawMaterialStatusOnDateQuantitytAll( _chart._start_Date, _chart._end_Date ).Tables[0].Select();

                    case "RM_Current_By_Quantity_Aggregation_Line":
                    _chart._serial_Color = System.Drawing.Color.Green;
                    _chart._title = _chart._goods_Name + " Raw Material Current Quantity " + _chart._period;
                    return pr.RawMaterialStatusOnDateQuantitytAll( _chart._start_Date, _chart._end_Date ).Tables[0].Select();

                    case "RM_Current_Minus_Reserved_By_Quantity_Aggregation_Line":
                    _chart._serial_Color = System.Drawing.Color.GreenYellow;
                    _chart._title = _chart._goods_Name + " Raw Material current - Reserved Quantity " + _chart._period;
                    return pr.RawMaterialStatusOnDateQuantitytAll( _chart._start_Date, _chart._end_Date ).Tables[0].Select();

                    case "RM_Reserved_By_Quantity_Aggregation_Line":
                    _chart._serial_Color = System.Drawing.Color.DarkBlue;
                    _chart._title = _chart._goods_Name + " Raw Material Reserve Quantity " + _chart._period;
                    return pr.RawMaterialStatusOnDateQuantitytAll( _chart._start_Date, _chart._end_Date ).Tables[0].Select();
                }
            }

            // Unmatched names get no rows, with the axis format left at "N0".
            return new DataRow[0];
        }
        #endregion

        #region Pie
        /// <summary>
        /// No _yLabelStyle is written for pies, so the chart keeps whatever format it already held.
        /// Every aggregated name runs RMAggCostOnDate over the date range and returns all rows.
        /// Only the title changes by name; RM_PieCostItem picks the column. With _is_Segregation
        /// set, the empty block falls through to the empty array.
        /// </summary>
        System.Data.DataRow[] RM_PieCost() {
            if ( _is_Segregation ) {
            } else {
                switch ( _chart._chartName ) {

                    case "RM_Waste_By_Cost_Aggregation_Pie":
                    _chart._title = " Raw Material waste by cost " + _chart._period;
                    // The whole result is returned without a filter, so one row becomes one slice,
                    // and the slice value comes from the column named for the chart.
                    return pr.RMAggCostOnDate( _chart._start_Date, _chart._end_Date ).Tables[0].Select();

                    case "RM_WIP_By_Cost_Aggregation_Pie":
                    _chart._title = " Raw Material in Manufacturing Phae by cost " + _chart._period;
                    return pr.RMAggCostOnDate( _chart._start_Date, _chart._end_Date ).Tables[0].Select();

                    case "RM_Consumed_By_Cost_Aggregation_Pie":
                    _chart._title = " Raw Material Consumed to produce goods by cost " + _chart._period;
                    return pr.RMAggCostOnDate( _chart._start_Date, _chart._end_Date ).Tables[0].Select();

                    case "RM_In_Transit_By_Cost_Aggregation_Pie":
                    _chart._title = " Raw Material In-Transit by cost " + _chart._period;
                    return pr.RMAggCostOnDate( _chart._start_Date, _chart._end_Date ).Tables[0].Select();

                    case "RM_Current_By_Cost_Aggregation_Pie":
                    _chart._title = " Raw Material Current by cost " + _chart._period;
                    return pr.RMAggCostOnDate( _chart._start_Date, _chart._end_Date ).Tables[0].Select();

                    case "RM_Current_Minus_Reserved_By_Cost_Aggregation_Pie":
                    _chart._title = " Raw Material current - Reserved by cost " + _chart._period;
                    return pr.RMAggCostOnDate( _chart._start_Date, _chart._end_Date ).Tables[0].Select();

                    case "RM_Reserved_By_Cost_Aggregation_Pie":
                    _chart._title = " Raw Material Reserve by cost " + _chart._period;
                    return pr.RMAggCostOnDate( _chart._start_Date, _chart._end_Date ).Tables[0].Select();
                }
            }

            // This is reached for every segregated request and for unknown aggregated names.
            return new DataRow[0];
        }

        /// <summary>
        /// This calls the same RMAggCostOnDate query as the cost pie, so quantity and cost pies
        /// read from one kind of result. RM_PieQuantityItem matches the _Quantity_ names to
        /// columns.
        /// </summary>
        System.Data.DataRow[] RM_PieQuantity() {
            if ( _is_Segregation ) {
            } else {
                switch ( _chart._chartName ) {

                    case "RM_Waste_By_Quantity_Aggregation_Pie":
                    _chart._title = " Raw Material waste by Quantity " + _chart._period;
                    // As in the cost pie, every name returns all rows unfiltered, and the title is
                    // the only thing set.
                    return pr.RMAggCostOnDate( _chart._start_Date, _chart._end_Date ).Tables[0].Select();

                    case "RM_WIP_By_Quantity_Aggregation_Pie":
                    _chart._title = " Raw Material in Manufacturing Phae by Quantity " + _chart._period;
                    return pr.RMAggCostOnDate( _chart._start_Date, _chart._end_Date ).Tables[0].Select();

                    case "RM_Consumed_By_Quantity_Aggregation_Pie":
                    _chart._title = " Raw Material Consumed to produce goods by Quantity " + _chart._period;
                    return pr.RMAggCostOnDate( _chart._start_Date, _chart._end_Date ).Tables[0].Select();

                    case "RM_In_Transit_By_Quantity_Aggregation_Pie":
                    _chart._title = " Raw Material In-Transit by Quantity " + _chart._period;
                    return pr.RMAggCostOnDate( _chart._start_Date, _chart._end_Date ).Tables[0].Select();

                    case "RM_Current_By_Quantity_Aggregation_Pie":
                    _chart._title = " Raw Material Current by cost " + _chart._period;
                    return pr.RMAggCostOnDate( _chart._start_Date, _chart._end_Date ).Tables[0].Select();

                    case "RM_Current_Minus_Reserved_By_Quantity_Aggregation_Pie":
                    _chart._title = " Raw Material current - Reserved by cost " + _chart._period;
                    return pr.RMAggCostOnDate( _chart._start_Date, _chart._end_Date ).Tables[0].Select();

                    case "RM_Reserved_By_Quantity_Aggregation_Pie":
                    _chart._title = " Raw Material Reserve by cost " + _chart._period;
                    return pr.RMAggCostOnDate( _chart._start_Date, _chart._end_Date ).Tables[0].Select();
                }
            }

            // Segregated or unknown requests end here with no rows.
            return new DataRow[0];
        }
        #endregion

        #region Pareto
        /// <summary>
        /// The query and title scheme are the same as RM_PieCost under the _Pareto names. No
        /// sorting is applied here: rows are returned in the order Select() gives them.
        /// </summary>
        System.Data.DataRow[] RM_ParetoCost() {
            if ( _is_Segregation ) {
            } else {
                switch ( _chart._chartName ) {

                    case "RM_Waste_By_Cost_Aggregation_Pareto":
                    _chart._title = " Raw Material waste by cost " + _chart._period;
                    // All rows of the aggregate query are returned; RM_ParetoCostItem later
                    // chooses the column per name.
                    return pr.RMAggCostOnDate( _chart._start_Date, _chart._end_Date ).Tables[0].Select();

                    case "RM_WIP_By_Cost_Aggregation_Pareto":
                    _chart._title = " Raw Material in Manufacturing Phae by cost " + _chart._period;
                    return pr.RMAggCostOnDate( _chart._start_Date, _chart._end_Date ).Tables[0].Select();

                    case "RM_Consumed_By_Cost_Aggregation_Pareto":
                    _chart._title = " Raw Material Consumed to produce goods by cost " + _chart._period;
                    return pr.RMAggCostOnDate( _chart._start_Date, _chart._end_Date ).Tables[0].Select();

                    case "RM_In_Transit_By_Cost_Aggregation_Pareto":
                    _chart._title = " Raw Material In-Transit by cost " + _chart._period;
                    return pr.RMAggCostOnDate( _chart._start_Date, _chart._end_Date ).Tables[0].Select();

                    case "RM_Current_By_Cost_Aggregation_Pareto":
                    _chart._title = " Raw Material Current by cost " + _chart._period;
                    return pr.RMAggCostOnDate( _chart._start_Date, _chart._end_Date ).Tables[0].Select();

                    case "RM_Current_Minus_Reserved_By_Cost_Aggregation_Pareto":
                    _chart._title = " Raw Material current - Reserved by cost " + _chart._period;
                    return pr.RMAggCostOnDate( _chart._start_Date, _chart._end_Date ).Tables[0].Select();

                    case "RM_Reserved_By_Cost_Aggregation_Pareto":
                    _chart._title = " Raw Material Reserve by cost " + _chart._period;
                    return pr.RMAggCostOnDate( _chart._start_Date, _chart._end_Date ).Tables[0].Select();
                }
            }

            // Segregated or unmatched requests return no rows.
            return new DataRow[0];
        }

        /// <summary>
        /// Quantity Pareto names also run RMAggCostOnDate. RM_ParetoQuantityItem picks the columns,
        /// and the fallback there is 100.
        /// </summary>
        System.Data.DataRow[] RM_ParetoQuantity() {
            if ( _is_Segregation ) {
            } else {
                switch ( _chart._chartName ) {

                    case "RM_Waste_By_Quantity_Aggregation_Pareto":
                    _chart._title = " Raw Material waste by Quantity " + _chart._period;
                    // The rows come unfiltered from the aggregate query, as in the other Pareto
                    // and pie methods.
                    return pr.RMAggCostOnDate( _chart._start_Date, _chart._end_Date ).Tables[0].Select();

                    case "RM_WIP_By_Quantity_Aggregation_Pareto":
                    _chart._title = " Raw Material in Manufacturing Phae by Quantity " + _chart._period;
                    return pr.RMAggCostOnDate( _chart._start_Date, _chart._end_Date ).Tables[0].Select();

                    case "RM_Consumed_By_Quantity_Aggregation_Pareto":
                    _chart._title = " Raw Material Consumed to produce goods by Quantity " + _chart._period;
                    return pr.RMAggCostOnDate( _chart._start_Date, _chart._end_Date ).Tables[0].Select();

                    case "RM_In_Transit_By_Quantity_Aggregation_Pareto":
                    _chart._title = " Raw Material In-Transit by Quantity " + _chart._period;
                    return pr.RMAggCostOnDate( _chart._start_Date, _chart._end_Date ).Tables[0].Select();

                    case "RM_Current_By_Quantity_Aggregation_Pareto":
                    _chart._title = " Raw Material Current by cost " + _chart._period;
                    return pr.RMAggCostOnDate( _chart._start_Date, _chart._end_Date ).Tables[0].Select();

                    case "RM_Current_Minus_Reserved_By_Quantity_Aggregation_Pareto":
                    _chart._title = " Raw Material current - Reserved by cost " + _chart._period;
                    return pr.RMAggCostOnDate( _chart._start_Date, _chart._end_Date ).Tables[0].Select();

                    case "RM_Reserved_By_Quantity_Aggregation_Pareto":
                    _chart._title = " Raw Material Reserve by cost " + _chart._period;
                    return pr.RMAggCostOnDate( _chart._start_Date, _chart._end_Date ).Tables[0].Select();
                }
            }

            // Any request outside the aggregated list returns an empty array.
            return new DataRow[0];
        }
        #endregion

        #region Kagi
        /// <summary>
        /// The rows come from GetKagiList by goods ID only, so _start_Date and _end_Date play no
        /// part in what is returned. A Select filter keeps one status-and-type pair per name. The
        /// titles carry no period text.
        /// </summary>
        System.Data.DataRow[] RM_Kagi() {
            _chart._yLabelStyle = "C0";
            switch ( _chart._chartName ) {
                case "RM_Waste_Rates":
                _chart._title = _chart._goods_Name + " Raw Material Waste cost ";
                // The filter lists status before type. An AND in a DataTable expression gives the
                // same rows in either order.
                return pr.GetKagiList( _chart._goods_ID ).Tables[0].Select( " Transaction_Status_ID = 6 and Transaction_Type_ID = 2 " );

                case "RM_WIP_Rates":
                _chart._title = _chart._goods_Name + " Raw Material WIP cost ";
                return pr.GetKagiList( _chart._goods_ID ).Tables[0].Select( " Transaction_Status_ID = 3 and Transaction_Type_ID = 2 " );

                case "RM_Current_Rates":
                _chart._title = _chart._goods_Name + " Raw Material Received cost ";
                return pr.GetKagiList( _chart._goods_ID ).Tables[0].Select( " Transaction_Status_ID = 1 and Transaction_Type_ID = 1 " );
            }

            // Names other than the three rate names return no rows, with the axis format already
            // set to currency.
            return new DataRow[0];
        }

        #endregion
        #endregion

        #region WIP

        /// <summary>
        /// The cost-or-quantity test is the same as in Procurement, but there is no Pareto case, so
        /// a Pareto request falls to the default and returns no rows.
        /// </summary>
        DataRow[] WIP() {
            switch ( _charts ) {
                case Charts.Bar:

                if ( ChartBy.Cumulative_Cost == _chartBy || ChartBy.Segregated_Cost == _chartBy )
                    return WIP_BarCost();

                else
                    return WIP_BarQuantity();

                case Charts.Kagi:
                // As in the other segments, Kagi ignores _chartBy.
                return WIP_Kagi();

                case Charts.Line:
                if ( ChartBy.Cumulative_Cost == _chartBy || ChartBy.Segregated_Cost == _chartBy )
                    return WIP_LineCost();

                else
                    return WIP_LineQuantity();

                case Charts.Pie:
                if ( ChartBy.Cumulative_Cost == _chartBy || ChartBy.Segregated_Cost == _chartBy )
                    return WIP_PieCost();

                else
                    return WIP_PieQuantity();

                default:
                return new DataRow[0];
            }
        }

        /// <summary>
        /// This matches WIP branch for branch, so the row builder and the Item reader for any
        /// configuration are always siblings.
        /// </summary>
        int WIPItem( int index ) {
            switch ( _charts ) {
                case Charts.Bar:

                if ( ChartBy.Cumulative_Cost == _chartBy || ChartBy.Segregated_Cost == _chartBy )
                    return WIP_BarCostItem( index );

                else
                    return WIP_BarQuantityItem( index );

                case Charts.Kagi:
                return WIP_KagiItem( index );

                case Charts.Line:
                if ( ChartBy.Cumulative_Cost == _chartBy || ChartBy.Segregated_Cost == _chartBy )
                    return WIP_LineCostItem( index );

                else
                    return WIP_LineQuantityItem( index );

                case Charts.Pie:
                if ( ChartBy.Cumulative_Cost == _chartBy || ChartBy.Segregated_Cost == _chartBy )
                    return WIP_PieCostItem( index );

                else
                    return WIP_PieQuantityItem( index );

                default:
                // An undefined chart kind, or Pareto, plots 0 for each point.
                return 0;
            }
        }

        #region Bar
        /// <summary>
        /// These bars read status columns (Outgoing_Waste, Outgoing_InProcess, Outgoing_Finished,
        /// Incomming_Expected) rather than Cost. That matches the unfiltered status rows from
        /// WIP_BarCost. Each branch handles four names, each with its own colour.
        /// </summary>
        int WIP_BarCostItem( int index ) {
            if ( _is_Segregation ) {
                switch ( _chart._chartName ) {
                    case "WIP_Waste_By_Cost_Segregation":
                    _chart._serial_Color = System.Drawing.Color.Red;
                    // One status column is read per point and rounded to int by Convert.ToInt32.
                    return Convert.ToInt32( _chart.rows[index]["Outgoing_Waste"] );

                    case "WIP_WIP_By_Cost_Segregation":
                    _chart._serial_Color = System.Drawing.Color.Yellow;
                    return Convert.ToInt32( _chart.rows[index]["Outgoing_InProcess"] );

                    case "WIP_Consumed_By_Cost_Segregation":
                    _chart._serial_Color = System.Drawing.Color.Black;
                    return Convert.ToInt32( _chart.rows[index]["Outgoing_Finished"] );


                    case "WIP_In_Transit_By_Cost_Segregation":
                    _chart._serial_Color = System.Drawing.Color.Orange;
                    return Convert.ToInt32( _chart.rows[index]["Incomming_Expected"] );

                }

            } else {
                // The aggregated names carry the _Aggregation_Bar suffix that WIP_BarCost also
                // recognises.
                switch ( _chart._chartName ) {
                    case "WIP_Waste_By_Cost_Aggregation_Bar":
                    _chart._serial_Color = System.Drawing.Color.Red;
                    return Convert.ToInt32( _chart.rows[index]["Outgoing_Waste"] );

                    case "WIP_WIP_By_Cost_Aggregation_Bar":
                    _chart._serial_Color = System.Drawing.Color.Yellow;
                    return Convert.ToInt32( _chart.rows[index]["Outgoing_InProcess"] );

                    case "WIP_Consumed_By_Cost_Aggregation_Bar":
                    _chart._serial_Color = System.Drawing.Color.Black;
                    return Convert.ToInt32( _chart.rows[index]["Outgoing_Finished"] );


                    case "WIP_In_Transit_By_Cost_Aggregation_Bar":
                    _chart._serial_Color = System.Drawing.Color.Orange;
                    return Convert.ToInt32( _chart.rows[index]["Incomming_Expected"] );

                }
            }

            // Names outside the four per branch plot 0.
            return 0;
        }

        /// <summary>
        /// This reads the same columns as WIP_BarCostItem under the _Quantity_ names, over rows
        /// from the same status queries that WIP_BarCost uses.
        /// </summary>
        int WIP_BarQuantityItem( int index ) {
            if ( _is_Segregation ) {
                switch ( _chart._chartName ) {
                    case "WIP_Waste_By_Quantity_Segregation":
                    _chart._serial_Color = System.Drawing.Color.Red;
                    return Convert.ToInt32( _chart.rows[index]["Outgoing_Waste"] );

                    case "WIP_WIP_By_Quantity_Segregation":
                    _chart._serial_Color = System.Drawing.Color.Yellow;
                    return Convert.ToInt32( _chart.rows[index]["Outgoing_InProcess"] );

                    case "WIP_Consumed_By_Quantity_Segregation":
                    _chart._serial_Color = System.Drawing.Color.Black;
                    return Convert.ToInt32( _chart.rows[index]["Outgoing_Finished"] );


                    case "WIP_In_Transit_By_Quantity_Segregation":
                    _chart._serial_Color = System.Drawing.Color.Orange;
                    return Convert.ToInt32( _chart.rows[index]["Incomming_Expected"] );

                }

            } else {
                switch ( _chart._chartName ) {
                    case "WIP_Waste_By_Quantity_Aggregation_Bar":
                    _chart._serial_Color = System.Drawing.Color.Red;
                    return Convert.ToInt32( _chart.rows[index]["Outgoing_Waste"] );

                    case "WIP_WIP_By_Quantity_Aggregation_Bar":
                    _chart._serial_Color = System.Drawing.Color.Yellow;
                    return Convert.ToInt32( _chart.rows[index]["Outgoing_InProcess"] );

                    case "WIP_Consumed_By_Quantity_Aggregation_Bar":
                    _chart._serial_Color = System.Drawing.Color.Black;
                    return Convert.ToInt32( _chart.rows[index]["Outgoing_Finished"] );


                    case "WIP_In_Transit_By_Quantity_Aggregation_Bar":
                    _chart._serial_Color = System.Drawing.Color.Orange;
                    return Convert.ToInt32( _chart.rows[index]["Incomming_Expected"] );

                }
            }

            // Unmatched names plot 0.
            return 0;
        }
        #endregion

        #region Line
        /// <summary>
        /// Both branches compute the same quantity: Incomming_Current minus Outgoing_Waste and
        /// Outgoing_InProcess. For example, 900 - 30 - 120 = 750. Only one name per branch is
        /// recognised; any other name plots 0.
        /// </summary>
        int WIP_LineCostItem( int index ) {
            if ( _is_Segregation ) {
                switch ( _chart._chartName ) {
                    case "WIP_Segregated_Cost_Line_Chart":
                    _chart._serial_Color = System.Drawing.Color.Red;
                    // Each operand is rounded separately, so 100.5, 10.5 and 20 become 100, 10 and
                    // 20, giving 70.
                    return Convert.ToInt32( _chart.rows[index]["Incomming_Current"] )
                          - Convert.ToInt32( _chart.rows[index]["Outgoing_Waste"] )
                          - Convert.ToInt32( _chart.rows[index]["Outgoing_InProcess"] );

                }

            } else {
                switch ( _chart._chartName ) {
                    case "WIP_Cumulative_Cost_Line_Chart":
                    _chart._serial_Color = System.Drawing.Color.Red;
                    return Convert.ToInt32( _chart.rows[index]["Incomming_Current"] )
                          - Convert.ToInt32( _chart.rows[index]["Outgoing_Waste"] )
                          - Convert.ToInt32( _chart.rows[index]["Outgoing_InProcess"] );

                }
            }

            return 0;
        }

        /// <summary>
        /// WIP_LineQuantity answers the same names from the same rows as WIP_LineCost, so the points
        /// are the same.
        /// </summary>
        int WIP_LineQuantityItem( int index ) {
            return WIP_LineCostItem( index );
        }
        #endregion

        #region Pie
        /// <summary>
        /// The segregation block has no cases, so every segregated point is 0. The fallback here is
        /// 0, not the 40 used by the raw-material pie. Each matched name also sets a colour.
        /// </summary>
        int WIP_PieCostItem( int index ) {
            if ( _is_Segregation ) {
            } else {
                switch ( _chart._chartName ) {

                    case "WIP_Waste_By_Cost_Aggregation_Pie":
                    _chart._serial_Color = System.Drawing.Color.Red;
                    // Reading a column missing from the RMAggCostOnDate rows throws from the
                    // DataRow indexer, so these names depend on that result carrying the status
                    // columns.
                    return Convert.ToInt32( _chart.rows[index]["Outgoing_Waste"] );

                    case "WIP_WIP_By_Cost_Aggregation_Pie":
                    _chart._serial_Color = System.Drawing.Color.Yellow;
                    return Convert.ToInt32( _chart.rows[index]["Outgoing_InProcess"] );

                    case "WIP_Consumed_By_Cost_Aggregation_Pie":
                    _chart._serial_Color = System.Drawing.Color.Black;
                    return Convert.ToInt32( _chart.rows[index]["Outgoing_Finished"] );


                    case "WIP_In_Transit_By_Cost_Aggregation_Pie":
                    _chart._serial_Color = System.Drawing.Color.Orange;
                    return Convert.ToInt32( _chart.rows[index]["Incomming_Expected"] );
                }
            }

            // Unmatched or segregated requests plot 0.
            return 0;
        }

        /// <summary>
        /// Quantity counterpart of WIP_PieCostItem, over the same rows and columns.
        /// </summary>
        int WIP_PieQuantityItem( int index ) {
            // Like its cost twin, this falls back to 0, and names must use the _Quantity_ spelling
            // to match.
            if ( _is_Segregation ) {
            } else {
                switch ( _chart._chartName ) {

                    case "WIP_Waste_By_Quantity_Aggregation_Pie":
                    _chart._serial_Color = System.Drawing.Color.Red;
                    return Convert.ToInt32( _chart.rows[index]["Outgoing_Waste"] );

                    case "WIP_WIP_By_Quantity_Aggregation_Pie":
                    _chart._serial_Color = System.Drawing.Color.Yellow;
                    return Convert.ToInt32( _chart.rows[index]["Outgoing_InProcess"] );

                    case "WIP_Consumed_By_Quantity_Aggregation_Pie":
                    _chart._serial_Color = System.Drawing.Color.Black;
                    return Convert.ToInt32( _chart.rows[index]["Outgoing_Finished"] );


                    case "WIP_In_Transit_By_Quantity_Aggregation_Pie":
                    _chart._serial_Color = System.Drawing.Color.Orange;
                    return Convert.ToInt32( _chart.rows[index]["Incomming_Expected"] );
                }
            }

            // Every request outside the four aggregated names plots 0.
            return 0;
        }
        #endregion

        #region Kagi

        /// <summary>
        /// Both branches are empty, so every point is 0 whatever the name and index.
        /// </summary>
        int WIP_KagiItem( int index ) {
            if ( _is_Segregation ) {
            } else {
            }

            return 0;
        }
        #endregion

        #region Bar
        /// <summary>
        /// Queries go through pr, which Process created before branching, so it is set on the
        /// Work_In_Progress path too. Segregated names fetch one goods item's status rows, and
        /// aggregated names fetch all rows. No Select filter is applied; WIP_BarCostItem does the
        /// status split per column. No axis format is written, and titles spell out both dates
        /// joined by " to ".
        /// </summary>
        DataRow[] WIP_BarCost() {
            if ( _is_Segregation ) {
                switch ( _chart._chartName ) {
                    case "WIP_Waste_By_Cost_Segregation":
                    _chart._title = _chart._goods_Name + " Raw Material waste by cost b/w " + _chart._start_Date + " to " + _chart._end_Date;
                    // Every segregated name runs the same per-goods query; only the title differs
                    // between cases.
                    return pr.RawMaterialStatusOnDateCostByGoods( _chart._start_Date, _chart._end_Date, _chart._goods_ID ).Tables[0].Select();

                    case "WIP_WIP_By_Cost_Segregation":
                    _chart._title = _chart._goods_Name + " Raw Material in Manufacturing Phase by cost b/w " + _chart._start_Date + " to " + _chart._end_Date;
                    return pr.RawMaterialStatusOnDateCostByGoods( _chart._start_Date, _chart._end_Date, _chart._goods_ID ).Tables[0].Select();

                    case "WIP_Consumed_By_Cost_Segregation":
                    _chart._title = _chart._goods_Name + " a consumed Raw Material to produce goods by cost b/w " + _chart._start_Date + " to " + _chart._end_Date;
                    return pr.RawMaterialStatusOnDateCostByGoods( _chart._start_Date, _chart._end_Date, _chart._goods_ID ).Tables[0].Select();

                    case "WIP_In_Transit_By_Cost_Segregation":
                    _chart._title = _chart._goods_Name + " Raw Material In-Transit by cost b/w " + _chart._start_Date + " to " + _chart._end_Date;
                    return pr.RawMaterialStatusOnDateCostByGoods( _chart._start_Date, _chart._end_Date, _chart._goods_ID ).Tables[0].Select();

                }

            } else {
                // Aggregated names use RawMaterialStatusOnDateCostAll with the two dates and no
                // goods ID.
                switch ( _chart._chartName ) {
                    case "WIP_Waste_By_Cost_Aggregation_Bar":
                    _chart._title = "Raw Material Waste by cost b/w " + _chart._start_Date + " to " + _chart._end_Date;
                    return pr.RawMaterialStatusOnDateCostAll( _chart._start_Date, _chart._end_Date ).Tables[0].Select();

                    case "WIP_WIP_By_Cost_Aggregation_Bar":
                    _chart._title = "Raw Material in Manufacturing phase by cost b/w " + _chart._start_Date + " to " + _chart._end_Date;
                    return pr.RawMaterialStatusOnDateCostAll( _chart._start_Date, _chart._end_Date ).Tables[0].Select();

                    case "WIP_Consumed_By_Cost_Aggregation_Bar":
                    _chart._title = "Raw Material Consumed to produce goods by cost b/w " + _chart._start_Date + " to " + _chart._end_Date;
                    return pr.RawMaterialStatusOnDateCostAll( _chart._start_Date, _chart._end_Date ).Tables[0].Select();

                    case "WIP_In_Transit_By_Cost_Aggregation_Bar":
                    _chart._title = "Raw Material In-Transit by cost b/w " + _chart._start_Date + " to " + _chart._end_Date;
                    return pr.RawMaterialStatusOnDateCostAll( _chart._start_Date, _chart._end_Date ).Tables[0].Select();
                }
            }

            // Unmatched names return no rows.
            return new DataRow[0];
        }

        /// <summary>
        /// The same cost status queries as WIP_BarCost are used here; only the titles name
        /// quantity. WIP_BarQuantityItem reads the same columns from them.
        /// </summary>
        DataRow[] WIP_BarQuantity() {
            if ( _is_Segregation ) {
                switch ( _chart._chartName ) {
                    case "WIP_Waste_By_Quantity_Segregation":
                    _chart._title = _chart._goods_Name + " Raw Material waste by Quantity b/w " + _chart._start_Date + " to " + _chart._end_Date;
                    return pr.RawMaterialStatusOnDateCostByGoods( _chart._start_Date, _chart._end_Date, _chart._goods_ID ).Tables[0].Select();

                    case "WIP_WIP_By_Quantity_Segregation":
                    _chart._title = _chart._goods_Name + " Raw Material in Manufacturing Phase by Quantity b/w " + _chart._start_Date + " to " + _chart._end_Date;
                    return pr.RawMaterialStatusOnDateCostByGoods( _chart._start_Date, _chart._end_Date, _chart._goods_ID ).Tables[0].Select();

                    case "WIP_Consumed_By_Quantity_Segregation":
                    _chart._title = _chart._goods_Name + " Raw Material Consumed during Manufacturing Phase by Quantity b/w " + _chart._start_Date + " to " + _chart._end_Date;
                    return pr.RawMaterialStatusOnDateCostByGoods( _chart._start_Date, _chart._end_Date, _chart._goods_ID ).Tables[0].Select();

                    case "WIP_In_Transit_By_Quantity_Segregation":
                    _chart._title = _chart._goods_Name + " Raw Material In-Transit by Quantity b/w " + _chart._start_Date + " to " + _chart._end_Date;
                    return pr.RawMaterialStatusOnDateCostByGoods( _chart._start_Date, _chart._end_Date, _chart._goods_ID ).Tables[0].Select();

                }

            } else {
                // Aggregated quantity names also query RawMaterialStatusOnDateCostAll.
                switch ( _chart._chartName ) {
                    case "WIP_Waste_By_Quantity_Aggregation_Bar":
                    _chart._title = "Raw Material Waste by Quantity b/w " + _chart._start_Date + " to " + _chart._end_Date;
                    return pr.RawMaterialStatusOnDateCostAll( _chart._start_Date, _chart._end_Date ).Tables[0].Select();

                    case "WIP_WIP_By_Quantity_Aggregation_Bar":
                    _chart._title = "Raw Material in Manufacturing Phase by Quantity b/w " + _chart._start_Date + " to " + _chart._end_Date;
                    return pr.RawMaterialStatusOnDateCostAll( _chart._start_Date, _chart._end_Date ).Tables[0].Select();

                    case "WIP_Consumed_By_Quantity_Aggregation_Bar":
                    _chart._title = "Raw Material Consumed to produce goods by Quantity b/w " + _chart._start_Date + " to " + _chart._end_Date;
                    return pr.RawMaterialStatusOnDateCostAll( _chart._start_Date, _chart._end_Date ).Tables[0].Select();

                    case "WIP_In_Transit_By_Quantity_Aggregation_Bar":
                    _chart._title = "Raw Material In Transit by Quantity b/w " + _chart._start_Date + " to " + _chart._end_Date;
                    return pr.RawMaterialStatusOnDateCostAll( _chart._start_Date, _chart._end_Date ).Tables[0].Select();
                }
            }

            // Names outside the four per branch get an empty array.
            return new DataRow[0];
        }
        #endregion

        #region Line
        /// <summary>
        /// There is one name per branch. Each sets Green and a title over the date range, then
        /// returns all rows unfiltered for WIP_LineCostItem to compute current stock from.
        /// </summary>
        DataRow[] WIP_LineCost() {
            if ( _is_Segregation ) {
                switch ( _chart._chartName ) {
                    case "WIP_Segregated_Cost_Line_Chart":
                    _chart._serial_Color = System.Drawing.Color.Green;
                    _chart._title = _chart._goods_Name + " Raw Material inventory cost b/w " + _chart._start_Date + " to " + _chart._end_Date;
                    return pr.RawMaterialStatusOnDateCostByGoods( _chart._start_Date, _chart._end_Date, _chart._goods_ID ).Tables[0].Select();

                }

            } else {
                switch ( _chart._chartName ) {
                    case "WIP_Cumulative_Cost_Line_Chart":
                    _chart._serial_Color = System.Drawing.Color.Green;
                    _chart._title = "Raw Material inventory cost b/w " + _chart._start_Date + " to " + _chart._end_Date;
                    return pr.RawMaterialStatusOnDateCostAll( _chart._start_Date, _chart._end_Date ).Tables[0].Select();

                }
            }

            // Any other name returns no rows.
            return new DataRow[0];
        }

        /// <summary>
        /// This recognises the same cost names and runs the same queries as WIP_LineCost. A
        /// quantity line request therefore needs _chartName set to WIP_Segregated_Cost_Line_Chart
        /// or WIP_Cumulative_Cost_Line_Chart to get any rows.
        /// </summary>
        DataRow[] WIP_LineQuantity() {
            if ( _is_Segregation ) {
                switch ( _chart._chartName ) {
                    case "WIP_Segregated_Cost_Line_Chart":
                    _chart._serial_Color = System.Drawing.Color.Green;
                    _chart._title = _chart._goods_Name + " Raw Material inventory cost b/w " + _chart._start_Date + " to " + _chart._end_Date;
                    return pr.RawMaterialStatusOnDateCostByGoods( _chart._start_Date, _chart._end_Date, _chart._goods_ID ).Tables[0].Select();

                }

            } else {
                switch ( _chart._chartName ) {
                    case "WIP_Cumulative_Cost_Line_Chart":
                    _chart._serial_Color = System.Drawing.Color.Green;
                    _chart._title = "Raw Material inventory cost b/w " + _chart._start_Date + " to " + _chart._end_Date;
                    return pr.RawMaterialStatusOnDateCostAll( _chart._start_Date, _chart._end_Date ).Tables[0].Select();

                }
            }

            // Quantity-named line charts reach this empty result.
            return new DataRow[0];
        }
        #endregion

        #region Pie
        /// <summary>
        /// Every aggregated name runs RMAggCostOnDate over both dates and returns all rows. The
        /// titles end with " at " and the start date alone. A segregated request falls through to
        /// the empty array.
        /// </summary>
        DataRow[] WIP_PieCost() {
            if ( _is_Segregation ) {
            } else {
                switch ( _chart._chartName ) {

                    case "WIP_Waste_By_Cost_Aggregation_Pie":
                    _chart._title = " Raw Material waste by cost at " + _chart._start_Date;
                    return pr.RMAggCostOnDate( _chart._start_Date, _chart._end_Date ).Tables[0].Select();

                    case "WIP_WIP_By_Cost_Aggregation_Pie":
                    _chart._title = " Raw Material in Manufacturing Phae by cost at " + _chart._start_Date;
                    return pr.RMAggCostOnDate( _chart._start_Date, _chart._end_Date ).Tables[0].Select();

                    case "WIP_Consumed_By_Cost_Aggregation_Pie":
                    _chart._title = " Raw Material Consumed to produce goods by cost at " + _chart._start_Date;
                    return pr.RMAggCostOnDate( _chart._start_Date, _chart._end_Date ).Tables[0].Select();

                    case "WIP_In_Transit_By_Cost_Aggregation_Pie":
                    _chart._title = " Raw Material In-Transit by cost at " + _chart._start_Date;
                    return pr.RMAggCostOnDate( _chart._start_Date, _chart._end_Date ).Tables[0].Select();
                }
            }

            // Segregated and unmatched requests return no rows.
            return new DataRow[0];
        }

        /// <summary>
        /// This is the quantity counterpart with the same query and the same date-only title form.
        /// </summary>
        DataRow[] WIP_PieQuantity() {
            if ( _is_Segregation ) {
            } else {
                switch ( _chart._chartName ) {

                    case "WIP_Waste_By_Quantity_Aggregation_Pie":
                    _chart._title = " Raw Material waste by Quantity at " + _chart._start_Date;
                    return pr.RMAggCostOnDate( _chart._start_Date, _chart._end_Date ).Tables[0].Select();

                    case "WIP_WIP_By_Quantity_Aggregation_Pie":
                    _chart._title = " Raw Material in Manufacturing Phae by Quantity at " + _chart._start_Date;
                    return pr.RMAggCostOnDate( _chart._start_Date, _chart._end_Date ).Tables[0].Select();

                    case "WIP_Consumed_By_Quantity_Aggregation_Pie":
                    _chart._title = " Raw Material Consumed to produce goods by Quantity at " + _chart._start_Date;
                    return pr.RMAggCostOnDate( _chart._start_Date, _chart._end_Date ).Tables[0].Select();

                    case "WIP_In_Transit_By_Quantity_Aggregation_Pie":
                    _chart._title = " Raw Material In-Transit by Quantity at " + _chart._start_Date;
                    return pr.RMAggCostOnDate( _chart._start_Date, _chart._end_Date ).Tables[0].Select();
                }
            }

            // Segregated and unmatched requests return no rows.
            return new DataRow[0];
        }
        #endregion

        #region Kagi
        /// <summary>
        /// Unlike RM_Kagi, the Kagi list is returned unfiltered: every row of the first table for
        /// the goods ID. No axis format is set here.
        /// </summary>
        DataRow[] WIP_Kagi() {
            switch ( _chart._chartName ) {
                case "WIP_Rates":
                _chart._title = _chart._goods_Name + " Raw Material inventory cost b/w " + _chart._start_Date + " to " + _chart._end_Date;
                return pr.GetKagiList( _chart._goods_ID ).Tables[0].Select();
            }

            // Any name except WIP_Rates returns no rows.
            return new DataRow[0];
        }
        #endregion


        #endregion

        #region WAREHOUSE

        /// <summary>
        /// This uses the same two-level dispatch as Procurement, including Pareto. Every FG_ row
        /// method below reaches the data layer through war, which Process creates in this branch
        /// just before the call.
        /// </summary>
        DataRow[] Warehouse() {
            switch ( _charts ) {
                case Charts.Bar:

                if ( ChartBy.Segregated_Cost == _chartBy || ChartBy.Cumulative_Cost == _chartBy )
                    return FG_BarCost();

                else
                    return FG_BarQuantity();

                case Charts.Kagi:
                return FG_Kagi();

                case Charts.Line:
                if ( ChartBy.Cumulative_Cost == _chartBy || ChartBy.Segregated_Cost == _chartBy )
                    return FG_LineCost();

                else
                    return FG_LineQuantity();

                case Charts.Pie:
                if ( ChartBy.Cumulative_Cost == _chartBy || ChartBy.Segregated_Cost == _chartBy )
                    return FG_PieCost();

                else
                    return FG_PieQuantity();

                // Pareto exists here and under Procurement, so finished goods and raw materials
                // support the same five chart kinds.
                case Charts.Pareto:
                if ( ChartBy.Cumulative_Cost == _chartBy || ChartBy.Segregated_Cost == _chartBy )
                    return FG_ParetoCost();

                else
                    return FG_ParetoQuantity();

                default:
                return new DataRow[0];
            }
        }

        /// <summary>
        /// This matches Warehouse branch for branch, so each FG_ row builder is paired with the FG_
        /// Item reader of the same chart kind and measure.
        /// </summary>
        int WarehouseItem( int index ) {
            switch ( _charts ) {
                case Charts.Bar:

                if ( ChartBy.Cumulative_Cost == _chartBy || ChartBy.Segregated_Cost == _chartBy )
                    return FG_BarCostItem( index );

                else
                    return FG_BarQuantityItem( index );

                case Charts.Kagi:
                return FG_KagiItem( index );

                case Charts.Line:
                if ( ChartBy.Cumulative_Cost == _chartBy || ChartBy.Segregated_Cost == _chartBy )
                    return FG_LineCostItem( index );

                else
                    return FG_LineQuantityItem( index );

                case Charts.Pie:
                if ( ChartBy.Cumulative_Cost == _chartBy || ChartBy.Segregated_Cost == _chartBy )
                    return FG_PieCostItem( index );

                else
                    return FG_PieQuantityItem( index );

                case Charts.Pareto:
                if ( ChartBy.Cumulative_Cost == _chartBy || ChartBy.Segregated_Cost == _chartBy )
                    return FG_ParetoCostItem( index );

                else
                    return FG_ParetoQuantityItem( index );

                default:
                return 0;
            }
        }

        #region Bar
        /// <summary>
        /// Segregated names all read Cost as is. The two aggregated profit names instead return
        /// Cost minus Current_Cost from the same row. Those rows come from FG_BarCost's sales
        /// filter, so Current_Cost must be a column of that query's result, or the indexer throws.
        /// </summary>
        int FG_BarCostItem( int index ) {
            if ( _is_Segregation ) {
                switch ( _chart._chartName ) {
                    case "FG_Waste_By_Cost_Segregation":
                    _chart._serial_Color = System.Drawing.Color.Red;
                    return Convert.ToInt32( _chart.rows[index]["Cost"] );

                    case "FG_WIP_By_Cost_Segregation":
                    _chart._serial_Color = System.Drawing.Color.Yellow;
                    return Convert.ToInt32( _chart.rows[index]["Cost"] );

                    case "FG_Consumed_By_Cost_Segregation":
                    _chart._serial_Color = System.Drawing.Color.Black;
                    return Convert.ToInt32( _chart.rows[index]["Cost"] );


                    case "FG_In_Transit_By_Cost_Segregation":
                    _chart._serial_Color = System.Drawing.Color.Orange;
                    return Convert.ToInt32( _chart.rows[index]["Cost"] );

                    case "FG_Current_By_Cost_Segregation":
                    _chart._serial_Color = System.Drawing.Color.Green;
                    return Convert.ToInt32( _chart.rows[index]["Cost"] );

                    case "FG_Current_Minus_Reserved_By_Cost_Segregation":
                    _chart._serial_Color = System.Drawing.Color.GreenYellow;
                    return Convert.ToInt32( _chart.rows[index]["Cost"] );

                    case "FG_Reserved_By_Cost_Segregation":
                    _chart._serial_Color = System.Drawing.Color.DarkBlue;
                    return Convert.ToInt32( _chart.rows[index]["Cost"] );

                    // From here down, every name uses DarkBlue, so these series share the reserved
                    // series' colour.
                    case "FG_Sales_Return_By_Cost_Segregation":
                    _chart._serial_Color = System.Drawing.Color.DarkBlue;
                    return Convert.ToInt32( _chart.rows[index]["Cost"] );

                    case "FG_Sales_By_Cost_Segregation":
                    _chart._serial_Color = System.Drawing.Color.DarkBlue;
                    return Convert.ToInt32( _chart.rows[index]["Cost"] );

                    case "FG_Gross_Profit_Segregation":
                    _chart._serial_Color = System.Drawing.Color.DarkBlue;
                    return Convert.ToInt32( _chart.rows[index]["Cost"] );

                    case "FG_Net_Profit_Segregation":
                    _chart._serial_Color = System.Drawing.Color.DarkBlue;
                    return Convert.ToInt32( _chart.rows[index]["Cost"] );

                }

            } else {
                switch ( _chart._chartName ) {
                    case "FG_Waste_By_Cost_Aggregation_Bar":
                    _chart._serial_Color = System.Drawing.Color.Red;
                    return Convert.ToInt32( _chart.rows[index]["Cost"] );

                    case "FG_WIP_By_Cost_Aggregation_Bar":
                    _chart._serial_Color = System.Drawing.Color.Yellow;
                    return Convert.ToInt32( _chart.rows[index]["Cost"] );

                    case "FG_Consumed_By_Cost_Aggregation_Bar":
                    _chart._serial_Color = System.Drawing.Color.Black;
                    return Convert.ToInt32( _chart.rows[index]["Cost"] );


                    case "FG_In_Transit_By_Cost_Aggregation_Bar":
                    _chart._serial_Color = System.Drawing.Color.Orange;
                    return Convert.ToInt32( _chart.rows[index]["Cost"] );

                    case "FG_Current_By_Cost_Aggregation_Bar":
                    _chart._serial_Color = System.Drawing.Color.Green;
                    return Convert.ToInt32( _chart.rows[index]["Cost"] );

                    case "FG_Current_Minus_Reserved_By_Cost_Aggregation_Bar":
                    _chart._serial_Color = System.Drawing.Color.GreenYellow;
                    return Convert.ToInt32( _chart.rows[index]["Cost"] );

                    case "FG_Reserved_By_Cost_Aggregation_Bar":
                    _chart._serial_Color = System.Drawing.Color.DarkBlue;
                    return Convert.ToInt32( _chart.rows[index]["Cost"] );

                    case "FG_Sales_Return_By_Cost_Aggregation_Bar":
                    _chart._serial_Color = System.Drawing.Color.DarkBlue;
                    return Convert.ToInt32( _chart.rows[index]["Cost"] );

                    case "FG_Sales_By_Cost_Aggregation_Bar":
                    _chart._serial_Color = System.Drawing.Color.DarkBlue;
                    return Convert.ToInt32( _chart.rows[index]["Cost"] );

                    case "FG_Gross_Profit_Aggregation_Bar":
                    _chart._serial_Color = System.Drawing.Color.DarkBlue;
                    // Each operand is rounded, then subtracted; for example, Cost 1,200 and
                    // Current_Cost 900 plot a bar of 300, and a Current_Cost above Cost plots
                    // below zero.
                    return Convert.ToInt32( _chart.rows[index]["Cost"] ) - Convert.ToInt32( _chart.rows[index]["Current_Cost"] );

                    case "FG_Net_Profit_Aggregation_Bar":
                    _chart._serial_Color = System.Drawing.Color.DarkBlue;
                    // The formula is identical to the gross profit case above, so both aggregated
                    // profit charts plot the same values for the same rows.
                    return Convert.ToInt32( _chart.rows[index]["Cost"] ) - Convert.ToInt32( _chart.rows[index]["Current_Cost"] );

                }
            }

            // Unmatched names plot 0.
            return 0;
        }

        /// <summary>
        /// This reads Unit for every name. There are no profit names, so a profit chart requested
        /// under a quantity measure plots 0 for each bar.
        /// </summary>
        int FG_BarQuantityItem( int index ) {
            if ( _is_Segregation ) {
                switch ( _chart._chartName ) {
                    case "FG_Waste_By_Quantity_Segregation":
                    _chart._serial_Color = System.Drawing.Color.Red;
                    return Convert.ToInt32( _chart.rows[index]["Unit"] );

                    case "FG_WIP_By_Quantity_Segregation":
                    _chart._serial_Color = System.Drawing.Color.Yellow;
                    return Convert.ToInt32( _chart.rows[index]["Unit"] );

                    case "FG_Consumed_By_Quantity_Segregation":
                    _chart._serial_Color = System.Drawing.Color.Black;
                    return Convert.ToInt32( _chart.rows[index]["Unit"] );

                    case "FG_In_Transit_By_Quantity_Segregation":
                    _chart._serial_Color = System.Drawing.Color.Orange;
                    return Convert.ToInt32( _chart.rows[index]["Unit"] );

                    case "FG_Current_By_Quantity_Segregation":
                    _chart._serial_Color = System.Drawing.Color.Green;
                    return Convert.ToInt32( _chart.rows[index]["Unit"] );

                    case "FG_Current_Minus_Reserved_By_Quantity_Segregation":
                    _chart._serial_Color = System.Drawing.Color.GreenYellow;
                    return Convert.ToInt32( _chart.rows[index]["Unit"] );

                    case "FG_Reserved_By_Quantity_Segregation":
                    _chart._serial_Color = System.Drawing.Color.DarkBlue;
                    return Convert.ToInt32( _chart.rows[index]["Unit"] );

                    case "FG_Sales_Return_By_Quantity_Segregation":
                    _chart._serial_Color = System.Drawing.Color.DarkBlue;
                    return Convert.ToInt32( _chart.rows[index]["Unit"] );

                    case "FG_Sales_By_Quantity_Segregation":
                    _chart._serial_Color = System.Drawing.Color.DarkBlue;
                    return Convert.ToInt32( _chart.rows[index]["Unit"] );
                }

            } else {
                switch ( _chart._chartName ) {
                    case "FG_Waste_By_Quantity_Aggregation_Bar":
                    _chart._serial_Color = System.Drawing.Color.Red;
                    return Convert.ToInt32( _chart.rows[index]["Unit"] );

                    case "FG_WIP_By_Quantity_Aggregation_Bar":
                    _chart._serial_Color = System.Drawing.Color.Yellow;
                    return Convert.ToInt32( _chart.rows[index]["Unit"] );

                    case "FG_Consumed_By_Quantity_Aggregation_Bar":
                    _chart._serial_Color = System.Drawing.Color.Black;
                    return Convert.ToInt32( _chart.rows[index]["Unit"] );

                    case "FG_In_Transit_By_Quantity_Aggregation_Bar":
                    _chart._serial_Color = System.Drawing.Color.Orange;
                    return Convert.ToInt32( _chart.rows[index]["Unit"] );

                    case "FG_Current_By_Quantity_Aggregation_Bar":
                    _chart._serial_Color = System.Drawing.Color.Green;
                    return Convert.ToInt32( _chart.rows[index]["Unit"] );

                    case "FG_Current_Minus_Reserved_By_Quantity_Aggregation_Bar":
                    _chart._serial_Color = System.Drawing.Color.GreenYellow;
                    return Convert.ToInt32( _chart.rows[index]["Unit"] );

                    case "FG_Reserved_By_Quantity_Aggregation_Bar":
                    _chart._serial_Color = System.Drawing.Color.DarkBlue;
                    return Convert.ToInt32( _chart.rows[index]["Unit"] );

                    case "FG_Sales_Return_By_Quantity_Aggregation_Bar":
                    _chart._serial_Color = System.Drawing.Color.DarkBlue;
                    return Convert.ToInt32( _chart.rows[index]["Unit"] );

                    case "FG_Sales_By_Quantity_Aggregation_Bar":
                    _chart._serial_Color = System.Drawing.Color.DarkBlue;
                    return Convert.ToInt32( _chart.rows[index]["Unit"] );
                }
            }

            // Names outside both lists, including profit names, plot 0.
            return 0;
        }
        #endregion

        #region Line
        /// <summary>
        /// The raw-material line formulas are extended with Incomming_Sold, Outgoing_Sold and
        /// Gross_Profit columns from the finished-goods status rows. Both profit names read
        /// Gross_Profit directly, so that value comes from the data layer rather than being
        /// computed here.
        /// </summary>
        int FG_LineCostItem( int index ) {
            if ( _is_Segregation ) {
                switch ( _chart._chartName ) {
                    case "FG_Waste_By_Cost_Segregation_Line":
                    _chart._serial_Color = System.Drawing.Color.Red;
                    return Convert.ToInt32( _chart.rows[index]["Outgoing_Waste"] );

                    case "FG_WIP_By_Cost_Segregation_Line":
                    _chart._serial_Color = System.Drawing.Color.Yellow;
                    return Convert.ToInt32( _chart.rows[index]["Outgoing_Finished"] );

                    case "FG_Consumed_By_Cost_Segregation_Line":
                    _chart._serial_Color = System.Drawing.Color.Black;
                    // For example, Outgoing_Finished 60 and Outgoing_InProcess 15 give 45.
                    return Convert.ToInt32( _chart.rows[index]["Outgoing_Finished"] )
                            - Convert.ToInt32( _chart.rows[index]["Outgoing_InProcess"] );

                    case "FG_In_Transit_By_Cost_Segregation_Line":
                    _chart._serial_Color = System.Drawing.Color.Orange;
                    return Convert.ToInt32( _chart.rows[index]["Incomming_Expected"] );

                    case "FG_Current_By_Cost_Segregation_Line":
                    _chart._serial_Color = System.Drawing.Color.Green;
                    // For example, 500 - 25 - 75 = 400.
                    return Convert.ToInt32( _chart.rows[index]["Incomming_Current"] )
                        - Convert.ToInt32( _chart.rows[index]["Outgoing_Waste"] )
                        - Convert.ToInt32( _chart.rows[index]["Outgoing_InProcess"] );

                    case "FG_Current_Minus_Reserved_By_Cost_Segregation_Line":
                    _chart._serial_Color = System.Drawing.Color.GreenYellow;
                    // Deducting Outgoing_Expected 40 from the previous example gives 360.
                    return Convert.ToInt32( _chart.rows[index]["Incomming_Current"] )
                        - Convert.ToInt32( _chart.rows[index]["Outgoing_Waste"] )
                        - Convert.ToInt32( _chart.rows[index]["Outgoing_InProcess"] )
                        - Convert.ToInt32( _chart.rows[index]["Outgoing_Expected"] );

                    case "FG_Reserved_By_Cost_Segregation_Line":
                    _chart._serial_Color = System.Drawing.Color.DarkBlue;
                    return Convert.ToInt32( _chart.rows[index]["Outgoing_Expected"] );

                    case "FG_Sales_Return_By_Cost_Segregation_Line":
                    _chart._serial_Color = System.Drawing.Color.DarkBlue;
                    // Sales return is read from the incoming side and sales from the outgoing
                    // side, using Incomming_Sold and Outgoing_Sold respectively.
                    return Convert.ToInt32( _chart.rows[index]["Incomming_Sold"] );

                    case "FG_Sales_By_Cost_Segregation_Line":
                    _chart._serial_Color = System.Drawing.Color.DarkBlue;
                    return Convert.ToInt32( _chart.rows[index]["Outgoing_Sold"] );

                    case "FG_Gross_Profit_Segregation_Line":
                    _chart._serial_Color = System.Drawing.Color.DarkBlue;
                    return Convert.ToInt32( _chart.rows[index]["Gross_Profit"] );

                    case "FG_Net_Profit_Segregation_Line":
                    _chart._serial_Color = System.Drawing.Color.DarkBlue;
                    // This returns the same column as the gross profit case, so the two segregated
                    // profit lines coincide for the same rows.
                    return Convert.ToInt32( _chart.rows[index]["Gross_Profit"] );

                }

            } else {
                // Only the cumulative name sets a colour in this branch; the rest keep the colour
                // FG_LineCost assigned during Process.
                switch ( _chart._chartName ) {
                    case "FG_Cumulative_Cost_Line_Chart":
                    _chart._serial_Color = System.Drawing.Color.Red;
                    return Convert.ToInt32( _chart.rows[index]["Outgoing_Waste"] );

                    case "FG_Waste_By_Cost_Aggregation_Line":
                    return Convert.ToInt32( _chart.rows[index]["Outgoing_Waste"] );

                    case "FG_WIP_By_Cost_Aggregation_Line":
                    // In this branch, the WIP and Consumed names share one formula:
                    // Outgoing_Finished minus Outgoing_InProcess.
                    return Convert.ToInt32( _chart.rows[index]["Outgoing_Finished"] )
                           - Convert.ToInt32( _chart.rows[index]["Outgoing_InProcess"] );

                    case "FG_Consumed_By_Cost_Aggregation_Line":
                    return Convert.ToInt32( _chart.rows[index]["Outgoing_Finished"] )
                            - Convert.ToInt32( _chart.rows[index]["Outgoing_InProcess"] );

                    case "FG_In_Transit_By_Cost_Aggregation_Line":
                    return Convert.ToInt32( _chart.rows[index]["Incomming_Expected"] );

                    case "FG_Current_By_Cost_Aggregation_Line":
                    return Convert.ToInt32( _chart.rows[index]["Incomming_Current"] )
                         - Convert.ToInt32( _chart.rows[index]["Outgoing_Waste"] )
                         - Convert.ToInt32( _chart.rows[index]["Outgoing_InProcess"] );

                    case "FG_Current_Minus_Reserved_By_Cost_Aggregation_Line":
                    return Convert.ToInt32( _chart.rows[index]["Incomming_Current"] )
                         - Convert.ToInt32( _chart.rows[index]["Outgoing_Waste"] )
                         - Convert.ToInt32( _chart.rows[index]["Outgoing_InProcess"] )
                         - Convert.ToInt32( _chart.rows[index]["Outgoing_Expected"] );

                    case "FG_Reserved_By_Cost_Aggregation_Line":
                    return Convert.ToInt32( _chart.rows[index]["Outgoing_Expected"] );

                    case "FG_Sales_Return_By_Cost_Aggregation_Line":
                    return Convert.ToInt32( _chart.rows[index]["Incomming_Sold"] );

                    case "FG_Sales_By_Cost_Aggregation_Line":
                    return Convert.ToInt32( _chart.rows[index]["Outgoing_Sold"] );

                    case "FG_Gross_Profit_Aggregation_Line":
                    return Convert.ToInt32( _chart.rows[index]["Gross_Profit"] );

                    case "FG_Net_Profit_Aggregation_Line":
                    return Convert.ToInt32( _chart.rows[index]["Gross_Profit"] );
                }
            }

            // Unmatched names plot 0.
            return 0;
        }

        /// <summary>
        /// Quantity lines follow FG_LineCostItem.
        /// </summary>
        int FG_LineQuantityItem( int index ) {
            // There are no profit names, so those fall to 0. The other formulas match
            // FG_LineCostItem; for example, Current gives 40 - 4 - 6 = 30 from Incomming_Current
            // 40, Outgoing_Waste 4 and Outgoing_InProcess 6.
            if ( _is_Segregation ) {
                switch ( _chart._chartName ) {
                    case "FG_Waste_By_Quantity_Segregation_Line":
                    _chart._serial_Color = System.Drawing.Color.Red;
                    return Convert.ToInt32( _chart.rows[index]["Outgoing_Waste"] );

                    case "FG_WIP_By_Quantity_Segregation_Line":
                    _chart._serial_Color = System.Drawing.Color.Yellow;
                    return Convert.ToInt32( _chart.rows[index]["Outgoing_Finished"] );

                    case "FG_Consumed_By_Quantity_Segregation_Line":
                    _chart._serial_Color = System.Drawing.Color.Black;
                    return Convert.ToInt32( _chart.rows[index]["Outgoing_Finished"] )
                           - Convert.ToInt32( _chart.rows[index]["Outgoing_InProcess"] );

                    case "FG_In_Transit_By_Quantity_Segregation_Line":
                    _chart._serial_Color = System.Drawing.Color.Orange;
                    return Convert.ToInt32( _chart.rows[index]["Incomming_Expected"] );

                    case "FG_Current_By_Quantity_Segregation_Line":
                    _chart._serial_Color = System.Drawing.Color.Green;
                    return Convert.ToInt32( _chart.rows[index]["Incomming_Current"] )
                         - Convert.ToInt32( _chart.rows[index]["Outgoing_Waste"] )
                         - Convert.ToInt32( _chart.rows[index]["Outgoing_InProcess"] );

                    case "FG_Current_Minus_Reserved_By_Quantity_Segregation_Line":
                    _chart._serial_Color = System.Drawing.Color.GreenYellow;
                    return Convert.ToInt32( _chart.rows[index]["Incomming_Current"] )
                         - Convert.ToInt32( _chart.rows[index]["Outgoing_Waste"] )
                         - Convert.ToInt32( _chart.rows[index]["Outgoing_InProcess"] )
                         - Convert.ToInt32( _chart.rows[index]["Outgoing_Expected"] );

                    case "FG_Reserved_By_Quantity_Segregation_Line":
                    _chart._serial_Color = System.Drawing.Color.DarkBlue;
                    return Convert.ToInt32( _chart.rows[index]["Outgoing_Expected"] );

                    case "FG_Sales_Return_By_Quantity_Segregation_Line":
                    _chart._serial_Color = System.Drawing.Color.DarkBlue;
                    return Convert.ToInt32( _chart.rows[index]["Incomming_Sold"] );

                    case "FG_Sales_By_Quantity_Segregation_Line":
                    _chart._serial_Color = System.Drawing.Color.DarkBlue;
                    return Convert.ToInt32( _chart.rows[index]["Outgoing_Sold"] );
                }

            } else {
                switch ( _chart._chartName ) {
                    case "FG_Cumulative_Quantity_Line_Chart":
                    _chart._serial_Color = System.Drawing.Color.Red;
                    return Convert.ToInt32( _chart.rows[index]["Outgoing_Waste"] );

                    case "FG_Waste_By_Quantity_Aggregation_Line":
                    return Convert.ToInt32( _chart.rows[index]["Outgoing_Waste"] );

                    case "FG_WIP_By_Quantity_Aggregation_Line":
                    return Convert.ToInt32( _chart.rows[index]["Outgoing_Finished"] )
                          - Convert.ToInt32( _chart.rows[index]["Outgoing_InProcess"] );

                    case "FG_Consumed_By_Quantity_Aggregation_Line":
                    return Convert.ToInt32( _chart.rows[index]["Outgoing_Finished"] )
                            - Convert.ToInt32( _chart.rows[index]["Outgoing_InProcess"] );

                    case "FG_In_Transit_By_Quantity_Aggregation_Line":
                    return Convert.ToInt32( _chart.rows[index]["Incomming_Expected"] );

                    case "FG_Current_By_Quantity_Aggregation_Line":
                    return Convert.ToInt32( _chart.rows[index]["Incomming_Current"] )
                         - Convert.ToInt32( _chart.rows[index]["Outgoing_Waste"] )
                         - Convert.ToInt32( _chart.rows[index]["Outgoing_InProcess"] );

                    case "FG_Current_Minus_Reserved_By_Quantity_Aggregation_Line":
                    return Convert.ToInt32( _chart.rows[index]["Incomming_Current"] )
                         - Convert.ToInt32( _chart.rows[index]["Outgoing_Waste"] )
                         - Convert.ToInt32( _chart.rows[index]["Outgoing_InProcess"] )
                         - Convert.ToInt32( _chart.rows[index]["Outgoing_Expected"] );

                    case "FG_Reserved_By_Quantity_Aggregation_Line":
                    return Convert.ToInt32( _chart.rows[index]["Outgoing_Expected"] );

                    case "FG_Sales_Return_By_Quantity_Aggregation_Line":
                    return Convert.ToInt32( _chart.rows[index]["Incomming_Sold"] );

                    case "FG_Sales_By_Quantity_Aggregation_Line":
                    return Convert.ToInt32( _chart.rows[index]["Outgoing_Sold"] );
                }
            }

            // Unmatched names, profit names included, plot 0.
            return 0;
        }
        #endregion

        #region Pie
        /// <summary>
        /// Finished-goods cost pies read Incomming_InProcess where the line methods read
        /// Outgoing_InProcess, both for the WIP slice and inside the stock formulas. Segregated
        /// requests and unmatched names return 40.
        /// </summary>
        int FG_PieCostItem( int index ) {
            if ( _is_Segregation ) {
            } else {
                switch ( _chart._chartName ) {

                    case "FG_Waste_By_Cost_Aggregation_Pie":
                    return Convert.ToInt32( _chart.rows[index]["Outgoing_Waste"] );

                    case "FG_WIP_By_Cost_Aggregation_Pie":
                    return Convert.ToInt32( _chart.rows[index]["Incomming_InProcess"] );

                    case "FG_Consumed_By_Cost_Aggregation_Pie":
                    return Convert.ToInt32( _chart.rows[index]["Outgoing_Finished"] );

                    case "FG_In_Transit_By_Cost_Aggregation_Pie":
                    return Convert.ToInt32( _chart.rows[index]["Incomming_Expected"] );

                    case "FG_Current_By_Cost_Aggregation_Pie":
                    _chart._serial_Color = System.Drawing.Color.Green;
                    // For example, Incomming_Current 800, Outgoing_Waste 50 and
                    // Incomming_InProcess 100 give 650.
                    return Convert.ToInt32( _chart.rows[index]["Incomming_Current"] )
                         - Convert.ToInt32( _chart.rows[index]["Outgoing_Waste"] )
                         - Convert.ToInt32( _chart.rows[index]["Incomming_InProcess"] );

                    case "FG_Current_Minus_Reserved_By_Cost_Aggregation_Pie":
                    _chart._serial_Color = System.Drawing.Color.GreenYellow;
                    // Deducting Outgoing_Expected 150 from the previous example gives 500.
                    return Convert.ToInt32( _chart.rows[index]["Incomming_Current"] )
                         - Convert.ToInt32( _chart.rows[index]["Outgoing_Waste"] )
                         - Convert.ToInt32( _chart.rows[index]["Incomming_InProcess"] )
                         - Convert.ToInt32( _chart.rows[index]["Outgoing_Expected"] );

                    case "FG_Reserved_By_Cost_Aggregation_Pie":
                    _chart._serial_Color = System.Drawing.Color.DarkBlue;
                    return Convert.ToInt32( _chart.rows[index]["Outgoing_Expected"] );

                    case "FG_Sales_Return_By_Cost_Aggregation_Pie":
                    _chart._serial_Color = System.Drawing.Color.DarkBlue;
                    // Sales return and sales read the same two sold columns as the line methods.
                    return Convert.ToInt32( _chart.rows[index]["Incomming_Sold"] );

                    case "FG_Sales_By_Cost_Aggregation_Pie":
                    _chart._serial_Color = System.Drawing.Color.DarkBlue;
                    return Convert.ToInt32( _chart.rows[index]["Outgoing_Sold"] );

                    case "FG_Gross_Profit_Aggregation_Pie":
                    _chart._serial_Color = System.Drawing.Color.DarkBlue;
                    return Convert.ToInt32( _chart.rows[index]["Gross_Profit"] );

                    case "FG_Net_Profit_Aggregation_Pie":
                    _chart._serial_Color = System.Drawing.Color.DarkBlue;
                    return Convert.ToInt32( _chart.rows[index]["Gross_Profit"] );
                }
            }

            // 40 is returned for every segregated request and every unmatched name.
            return 40;
        }

        /// <summary>
        /// The stock formulas here use Outgoing_InProcess, where FG_PieCostItem uses
        /// Incomming_InProcess, so the cost and quantity pies do not read the same columns. The
        /// fallback is 100.
        /// </summary>
        int FG_PieQuantityItem( int index ) {
            if ( _is_Segregation ) {
            } else {
                switch ( _chart._chartName ) {

                    case "FG_Waste_By_Quantity_Aggregation_Pie":
                    return Convert.ToInt32( _chart.rows[index]["Outgoing_Waste"] );

                    case "FG_WIP_By_Quantity_Aggregation_Pie":
                    return Convert.ToInt32( _chart.rows[index]["Outgoing_InProcess"] );

                    case "FG_Consumed_By_Quantity_Aggregation_Pie":
                    return Convert.ToInt32( _chart.rows[index]["Outgoing_Finished"] );

                    case "FG_In_Transit_By_Quantity_Aggregation_Pie":
                    return Convert.ToInt32( _chart.rows[index]["Incomming_Expected"] );

                    case "FG_Current_By_Quantity_Aggregation_Pie":
                    _chart._serial_Color = System.Drawing.Color.Green;
                    // For example, 120 - 10 - 30 = 80 units.
                    return Convert.ToInt32( _chart.rows[index]["Incomming_Current"] )
                         - Convert.ToInt32( _chart.rows[index]["Outgoing_Waste"] )
                         - Convert.ToInt32( _chart.rows[index]["Outgoing_InProcess"] );

                    case "FG_Current_Minus_Reserved_By_Quantity_Aggregation_Pie":
                    _chart._serial_Color = System.Drawing.Color.GreenYellow;
                    return Convert.ToInt32( _chart.rows[index]["Incomming_Current"] )
                         - Convert.ToInt32( _chart.rows[index]["Outgoing_Waste"] )
                         - Convert.ToInt32( _chart.rows[index]["Outgoing_InProcess"] )
                         - Convert.ToInt32( _chart.rows[index]["Outgoing_Expected"] );

                    case "FG_Reserved_By_Quantity_Aggregation_Pie":
                    _chart._serial_Color = System.Drawing.Color.DarkBlue;
                    return Convert.ToInt32( _chart.rows[index]["Outgoing_Expected"] );

                    case "FG_Sales_Return_By_Quantity_Aggregation_Pie":
                    _chart._serial_Color = System.Drawing.Color.DarkBlue;
                    return Convert.ToInt32( _chart.rows[index]["Outgoing_Expected"] );

                    case "FG_Sales_By_Quantity_Aggregation_Pie":
                    _chart._serial_Color = System.Drawing.Color.DarkBlue;
                    return Convert.ToInt32( _chart.rows[index]["Outgoing_Expected"] );
                }
            }

            // Unmatched and segregated requests plot 100.
            return 100;
        }
        #endregion

        #region Pareto
        /// <summary>
        /// The columns match FG_PieCostItem, including Incomming_InProcess, and so does the
        /// fallback of 40.
        /// </summary>
        int FG_ParetoCostItem( int index ) {
            if ( _is_Segregation ) {
            } else {
                switch ( _chart._chartName ) {

                    case "FG_Waste_By_Cost_Aggregation_Pareto":
                    return Convert.ToInt32( _chart.rows[index]["Outgoing_Waste"] );

                    case "FG_WIP_By_Cost_Aggregation_Pareto":
                    return Convert.ToInt32( _chart.rows[index]["Incomming_InProcess"] );

                    case "FG_Consumed_By_Cost_Aggregation_Pareto":
                    return Convert.ToInt32( _chart.rows[index]["Outgoing_Finished"] );

                    case "FG_In_Transit_By_Cost_Aggregation_Pareto":
                    return Convert.ToInt32( _chart.rows[index]["Incomming_Expected"] );

                    case "FG_Current_By_Cost_Aggregation_Pareto":
                    _chart._serial_Color = System.Drawing.Color.Green;
                    // For example, 800 - 50 - 100 = 650, as in the cost pie.
                    return Convert.ToInt32( _chart.rows[index]["Incomming_Current"] )
                         - Convert.ToInt32( _chart.rows[index]["Outgoing_Waste"] )
                         - Convert.ToInt32( _chart.rows[index]["Incomming_InProcess"] );

                    case "FG_Current_Minus_Reserved_By_Cost_Aggregation_Pareto":
                    _chart._serial_Color = System.Drawing.Color.GreenYellow;
                    return Convert.ToInt32( _chart.rows[index]["Incomming_Current"] )
                         - Convert.ToInt32( _chart.rows[index]["Outgoing_Waste"] )
                         - Convert.ToInt32( _chart.rows[index]["Incomming_InProcess"] )
                         - Convert.ToInt32( _chart.rows[index]["Outgoing_Expected"] );

                    case "FG_Reserved_By_Cost_Aggregation_Pareto":
                    _chart._serial_Color = System.Drawing.Color.DarkBlue;
                    return Convert.ToInt32( _chart.rows[index]["Outgoing_Expected"] );

                    case "FG_Sales_Return_By_Cost_Aggregation_Pareto":
                    _chart._serial_Color = System.Drawing.Color.DarkBlue;
                    return Convert.ToInt32( _chart.rows[index]["Incomming_Sold"] );

                    case "FG_Sales_By_Cost_Aggregation_Pareto":
                    _chart._serial_Color = System.Drawing.Color.DarkBlue;
                    return Convert.ToInt32( _chart.rows[index]["Outgoing_Sold"] );

                    case "FG_Gross_Profit_Aggregation_Pareto":
                    _chart._serial_Color = System.Drawing.Color.DarkBlue;
                    return Convert.ToInt32( _chart.rows[index]["Gross_Profit"] );

                    case "FG_Net_Profit_Aggregation_Pareto":
                    _chart._serial_Color = System.Drawing.Color.DarkBlue;
                    return Convert.ToInt32( _chart.rows[index]["Gross_Profit"] );
                }
            }

            // 40 is returned when no aggregated Pareto name matches.
            return 40;
        }

        /// <summary>
        /// The columns match FG_PieQuantityItem under the _Pareto names, and the fallback is 100.
        /// </summary>
        int FG_ParetoQuantityItem( int index ) {
            if ( _is_Segregation ) {
            } else {
                switch ( _chart._chartName ) {

                    case "FG_Waste_By_Quantity_Aggregation_Pareto":
                    return Convert.ToInt32( _chart.rows[index]["Outgoing_Waste"] );

                    case "FG_WIP_By_Quantity_Aggregation_Pareto":
                    return Convert.ToInt32( _chart.rows[index]["Outgoing_InProcess"] );

                    case "FG_Consumed_By_Quantity_Aggregation_Pareto":
                    return Convert.ToInt32( _chart.rows[index]["Outgoing_Finished"] );

                    case "FG_In_Transit_By_Quantity_Aggregation_Pareto":
                    return Convert.ToInt32( _chart.rows[index]["Incomming_Expected"] );

                    case "FG_Current_By_Quantity_Aggregation_Pareto":
                    _chart._serial_Color = System.Drawing.Color.Green;
                    // For example, 120 - 10 - 30 = 80.
                    return Convert.ToInt32( _chart.rows[index]["Incomming_Current"] )
                         - Convert.ToInt32( _chart.rows[index]["Outgoing_Waste"] )
                         - Convert.ToInt32( _chart.rows[index]["Outgoing_InProcess"] );

                    case "FG_Current_Minus_Reserved_By_Quantity_Aggregation_Pareto":
                    _chart._serial_Color = System.Drawing.Color.GreenYellow;
                    return Convert.ToInt32( _chart.rows[index]["Incomming_Current"] )
                         - Convert.ToInt32( _chart.rows[index]["Outgoing_Waste"] )
                         - Convert.ToInt32( _chart.rows[index]["Outgoing_InProcess"] )
                         - Convert.ToInt32( _chart.rows[index]["Outgoing_Expected"] );

                    case "FG_Reserved_By_Quantity_Aggregation_Pareto":
                    _chart._serial_Color = System.Drawing.Color.DarkBlue;
                    return Convert.ToInt32( _chart.rows[index]["Outgoing_Expected"] );

                    case "FG_Sales_Return_By_Quantity_Aggregation_Pareto":
                    _chart._serial_Color = System.Drawing.Color.DarkBlue;
                    return Convert.ToInt32( _chart.rows[index]["Outgoing_Expected"] );

                    case "FG_Sales_By_Quantity_Aggregation_Pareto":
                    _chart._serial_Color = System.Drawing.Color.DarkBlue;
                    return Convert.ToInt32( _chart.rows[index]["Outgoing_Expected"] );
                }
            }

            // Unmatched and segregated requests plot 100.
            return 100;
        }
        #endregion

        #region Kagi
        /// <summary>
        /// Both branches are empty, so every point is 0 whatever the name.
        /// </summary>
        int FG_KagiItem( int index ) {
            if ( _is_Segregation ) {
            } else {
            }

            return 0;
        }
        #endregion

        #region Bar
        /// <summary>
        /// Queries go through war. Segregated filters test only the type and status IDs, with no
        /// Is_Raw_Material term. Aggregated filters add Is_Raw_Material = false. The profit names
        /// reuse the sales filter and differ only in title; FG_BarCostItem then subtracts
        /// Current_Cost for the aggregated profit names.
        /// </summary>
        DataRow[] FG_BarCost() {
            // The currency axis format is set before the name is tested, so it applies even when
            // no rows are returned.
            _chart._yLabelStyle = "C0";

            if ( _is_Segregation ) {
                switch ( _chart._chartName ) {
                    case "FG_Waste_By_Cost_Segregation":
                    _chart._title = _chart._goods_Name + " Finished Goods waste by cost " + _chart._period;
                    // Every segregated case reruns the per-goods query, and Select keeps rows
                    // matching the type and status literals.
                    return war.TransactionCostQuantityByDayGoods( _chart._start_Date, _chart._end_Date, _chart._goods_ID ).Tables[0].Select( " Transaction_Type_ID = 2 and Transaction_Status_ID = 6 " );

                    case "FG_WIP_By_Cost_Segregation":
                    _chart._title = _chart._goods_Name + " Finished Goods in Manufacturing Phase by cost " + _chart._period;
                    return war.TransactionCostQuantityByDayGoods( _chart._start_Date, _chart._end_Date, _chart._goods_ID ).Tables[0].Select( " Transaction_Type_ID = 1 and Transaction_Status_ID = 3 " );

                    case "FG_Consumed_By_Cost_Segregation":
                    _chart._title = _chart._goods_Name + " a consumed Finished Goods to produce goods by cost " + _chart._period;
                    return war.TransactionCostQuantityByDayGoods( _chart._start_Date, _chart._end_Date, _chart._goods_ID ).Tables[0].Select( " Transaction_Type_ID = 1 and Transaction_Status_ID = 2 " );

                    case "FG_In_Transit_By_Cost_Segregation":
                    _chart._title = _chart._goods_Name + " Finished Goods In-Transit by cost " + _chart._period;
                    return war.TransactionCostQuantityByDayGoods( _chart._start_Date, _chart._end_Date, _chart._goods_ID ).Tables[0].Select( " Transaction_Type_ID = 1 and Transaction_Status_ID = 2 " );

                    case "FG_Current_By_Cost_Segregation":
                    _chart._title = _chart._goods_Name + " Finished Goods current stock by cost " + _chart._period;
                    return war.TransactionCostQuantityByDayGoods( _chart._start_Date, _chart._end_Date, _chart._goods_ID ).Tables[0].Select( " Transaction_Type_ID = 1 and Transaction_Status_ID = 1 " );

                    case "FG_Current_Minus_Reserved_By_Cost_Segregation":
                    _chart._title = _chart._goods_Name + " Finished Goods current - Reserve by cost " + _chart._period;
                    return war.TransactionCostQuantityByDayGoods( _chart._start_Date, _chart._end_Date, _chart._goods_ID ).Tables[0].Select( " Transaction_Type_ID = 1 and Transaction_Status_ID = 1 " );

                    case "FG_Reserved_By_Cost_Segregation":
                    _chart._title = _chart._goods_Name + " Finished Goods Reserve by cost " + _chart._period;
                    return war.TransactionCostQuantityByDayGoods( _chart._start_Date, _chart._end_Date, _chart._goods_ID ).Tables[0].Select( " Transaction_Type_ID = 2 and Transaction_Status_ID = 2 " );

                    case "FG_Sales_Return_By_Cost_Segregation":
                    _chart._title = _chart._goods_Name + " Finished Goods sales Return by cost " + _chart._period;
                    return war.TransactionCostQuantityByDayGoods( _chart._start_Date, _chart._end_Date, _chart._goods_ID ).Tables[0].Select( " Transaction_Type_ID = 1 and Transaction_Status_ID = 4 " );

                    case "FG_Sales_By_Cost_Segregation":
                    _chart._title = _chart._goods_Name + " Finished Goods sales by cost " + _chart._period;
                    return war.TransactionCostQuantityByDayGoods( _chart._start_Date, _chart._end_Date, _chart._goods_ID ).Tables[0].Select( " Transaction_Type_ID = 2 and Transaction_Status_ID = 4 " );

                    case "FG_Gross_Profit_Segregation":
                    _chart._title = _chart._goods_Name + " Finished Goods sales by cost " + _chart._period;
                    // Both profit names use the sales filter and title, so their rows equal the
                    // sales rows.
                    return war.TransactionCostQuantityByDayGoods( _chart._start_Date, _chart._end_Date, _chart._goods_ID ).Tables[0].Select( " Transaction_Type_ID = 2 and Transaction_Status_ID = 4 " );

                    case "FG_Net_Profit_Segregation":
                    _chart._title = _chart._goods_Name + " Finished Goods sales by cost " + _chart._period;
                    return war.TransactionCostQuantityByDayGoods( _chart._start_Date, _chart._end_Date, _chart._goods_ID ).Tables[0].Select( " Transaction_Type_ID = 2 and Transaction_Status_ID = 4 " );

                }

            } else {
                switch ( _chart._chartName ) {
                    case "FG_Waste_By_Cost_Aggregation_Bar":
                    _chart._title = "Finished Goods Waste by cost " + _chart._period;
                    // = false keeps only rows whose Is_Raw_Material column holds false, so rows
                    // flagged true are excluded from every finished-goods aggregate.
                    return war.TransactionCostQuatityByDay( _chart._start_Date, _chart._end_Date ).Tables[0].Select( " Transaction_Type_ID = 2 and Transaction_Status_ID = 6 and Is_Raw_Material = false " );

                    case "FG_WIP_By_Cost_Aggregation_Bar":
                    _chart._title = "Finished Goods in Manufacturing phase by cost " + _chart._period;
                    return war.TransactionCostQuatityByDay( _chart._start_Date, _chart._end_Date ).Tables[0].Select( " Transaction_Type_ID = 1 and Transaction_Status_ID = 3 and Is_Raw_Material = false" );

                    case "FG_Consumed_By_Cost_Aggregation_Bar":
                    _chart._title = "Finished Goods Consumed to produce goods by cost " + _chart._period;
                    return war.TransactionCostQuatityByDay( _chart._start_Date, _chart._end_Date ).Tables[0].Select( " Transaction_Type_ID = 1 and Transaction_Status_ID = 2 and Is_Raw_Material = false" );

                    case "FG_In_Transit_By_Cost_Aggregation_Bar":
                    _chart._title = "Finished Goods In-Transit by cost " + _chart._period;
                    return war.TransactionCostQuatityByDay( _chart._start_Date, _chart._end_Date ).Tables[0].Select( " Transaction_Type_ID = 1 and Transaction_Status_ID = 2 and Is_Raw_Material = false" );

                    case "FG_Current_By_Cost_Aggregation_Bar":
                    _chart._title = "Finished Goods Current by cost " + _chart._period;
                    return war.TransactionCostQuatityByDay( _chart._start_Date, _chart._end_Date ).Tables[0].Select( " Transaction_Type_ID = 1 and Transaction_Status_ID = 1 and Is_Raw_Material = false" );

                    case "FG_Current_Minus_Reserved_By_Cost_Aggregation_Bar":
                    _chart._title = "Finished Goods Current - Reserve  by cost " + _chart._period;
                    return war.TransactionCostQuatityByDay( _chart._start_Date, _chart._end_Date ).Tables[0].Select( " Transaction_Type_ID = 1 and Transaction_Status_ID = 1 and Is_Raw_Material = false" );

                    case "FG_Reserved_By_Cost_Aggregation_Bar":
                    _chart._title = "Finished Goods Reserve by cost " + _chart._period;
                    return war.TransactionCostQuatityByDay( _chart._start_Date, _chart._end_Date ).Tables[0].Select( " Transaction_Type_ID = 2 and Transaction_Status_ID = 2 and Is_Raw_Material = false" );

                    case "FG_Sales_Return_By_Cost_Aggregation_Bar":
                    _chart._title = "Finished Goods Sales Return by cost " + _chart._period;
                    return war.TransactionCostQuatityByDay( _chart._start_Date, _chart._end_Date ).Tables[0].Select( " Transaction_Type_ID = 1 and Transaction_Status_ID = 4 and Is_Raw_Material = false" );

                    case "FG_Sales_By_Cost_Aggregation_Bar":
                    _chart._title = "Finished Goods Sales by cost " + _chart._period;
                    return war.TransactionCostQuatityByDay( _chart._start_Date, _chart._end_Date ).Tables[0].Select( " Transaction_Type_ID = 2 and Transaction_Status_ID = 4 and Is_Raw_Material = false" );

                    case "FG_Gross_Profit_Aggregation_Bar":
                    _chart._title = "Finished Goods Gross Profit " + _chart._period;
                    // The profit bars use the same rows as the sales bars; the difference appears
                    // only in FG_BarCostItem's Cost minus Current_Cost.
                    return war.TransactionCostQuatityByDay( _chart._start_Date, _chart._end_Date ).Tables[0].Select( " Transaction_Type_ID = 2 and Transaction_Status_ID = 4 and Is_Raw_Material = false" );

                    case "FG_Net_Profit_Aggregation_Bar":
                    _chart._title = "Finished Goods Net Profit " + _chart._period;
                    return war.TransactionCostQuatityByDay( _chart._start_Date, _chart._end_Date ).Tables[0].Select( " Transaction_Type_ID = 2 and Transaction_Status_ID = 4 and Is_Raw_Material = false" );
                }
            }

            // Unmatched names return no rows.
            return new DataRow[0];
        }

        /// <summary>
        /// Is_Raw_Material = false appears in both branches here, including the segregated filters,
        /// which FG_BarCost leaves without it. There are no profit names, so those requests reach
        /// the empty array.
        /// </summary>
        DataRow[] FG_BarQuantity() {
            _chart._yLabelStyle = "N0";

            if ( _is_Segregation ) {
                switch ( _chart._chartName ) {
                    case "FG_Waste_By_Quantity_Segregation":
                    _chart._title = _chart._goods_Name + " Finished Goods waste by Quantity " + _chart._period;
                    // Segregated quantity rows for one goods item are fetched and filtered with
                    // the raw-material exclusion.
                    return war.TransactionCostQuantityByDayGoods( _chart._start_Date, _chart._end_Date, _chart._goods_ID ).Tables[0].Select( " Transaction_Type_ID = 2 and Transaction_Status_ID = 6 and Is_Raw_Material = false" );

                    case "FG_WIP_By_Quantity_Segregation":
                    _chart._title = _chart._goods_Name + " Finished Goods in Manufacturing Phase by Quantity " + _chart._period;
                    return war.TransactionCostQuantityByDayGoods( _chart._start_Date, _chart._end_Date, _chart._goods_ID ).Tables[0].Select( " Transaction_Type_ID = 1 and Transaction_Status_ID = 3 and Is_Raw_Material = false" );

                    case "FG_Consumed_By_Quantity_Segregation":
                    _chart._title = _chart._goods_Name + " Finished Goods Consumed during Manufacturing Phase by Quantity " + _chart._period;
                    return war.TransactionCostQuantityByDayGoods( _chart._start_Date, _chart._end_Date, _chart._goods_ID ).Tables[0].Select( " Transaction_Type_ID = 1 and Transaction_Status_ID = 2 and Is_Raw_Material = false" );

                    case "FG_In_Transit_By_Quantity_Segregation":
                    _chart._title = _chart._goods_Name + " Finished Goods In-Transit by Quantity " + _chart._period;
                    return war.TransactionCostQuantityByDayGoods( _chart._start_Date, _chart._end_Date, _chart._goods_ID ).Tables[0].Select( " Transaction_Type_ID = 1 and Transaction_Status_ID = 2 and Is_Raw_Material = false" );

                    case "FG_Current_By_Quantity_Segregation":
                    _chart._title = _chart._goods_Name + " Finished Goods current stock by Quantity " + _chart._period;
                    return war.TransactionCostQuantityByDayGoods( _chart._start_Date, _chart._end_Date, _chart._goods_ID ).Tables[0].Select( " Transaction_Type_ID = 1 and Transaction_Status_ID = 1 and Is_Raw_Material = false " );

                    case "FG_Current_Minus_Reserved_By_Quantity_Segregation":
                    _chart._title = _chart._goods_Name + " Finished Goods current - Reserve by Quantity " + _chart._period;
                    return war.TransactionCostQuantityByDayGoods( _chart._start_Date, _chart._end_Date, _chart._goods_ID ).Tables[0].Select( " Transaction_Type_ID = 1 and Transaction_Status_ID = 1 and Is_Raw_Material = false" );

                    case "FG_Reserved_By_Quantity_Segregation":
                    _chart._title = _chart._goods_Name + " Finished Goods Reserve by Quantity " + _chart._period;
                    return war.TransactionCostQuantityByDayGoods( _chart._start_Date, _chart._end_Date, _chart._goods_ID ).Tables[0].Select( " Transaction_Type_ID = 2 and Transaction_Status_ID = 2 and Is_Raw_Material = false" );

                    case "FG_Sales_Return_By_Quantity_Segregation":
                    _chart._title = _chart._goods_Name + " Finished Goods Sales Return by Quantity " + _chart._period;
                    return war.TransactionCostQuantityByDayGoods( _chart._start_Date, _chart._end_Date, _chart._goods_ID ).Tables[0].Select( " Transaction_Type_ID = 1 and Transaction_Status_ID = 4 and Is_Raw_Material = false" );

                    case "FG_Sales_By_Quantity_Segregation":
                    _chart._title = _chart._goods_Name + " Finished Goods Sales by Quantity " + _chart._period;
                    return war.TransactionCostQuantityByDayGoods( _chart._start_Date, _chart._end_Date, _chart._goods_ID ).Tables[0].Select( " Transaction_Type_ID = 2 and Transaction_Status_ID = 4 and Is_Raw_Material = false" );
                }

            } else {
                // Aggregated quantity names span all goods through the two-date query.
                switch ( _chart._chartName ) {
                    case "FG_Waste_By_Quantity_Aggregation_Bar":
                    _chart._title = "Finished Goods Waste by Quantity " + _chart._period;
                    return war.TransactionCostQuatityByDay( _chart._start_Date, _chart._end_Date ).Tables[0].Select( " Transaction_Type_ID = 2 and Transaction_Status_ID = 6 and Is_Raw_Material = false" );

                    case "FG_WIP_By_Quantity_Aggregation_Bar":
                    _chart._title = "Finished Goods in Manufacturing Phase by Quantity " + _chart._period;
                    return war.TransactionCostQuatityByDay( _chart._start_Date, _chart._end_Date ).Tables[0].Select( " Transaction_Type_ID = 1 and Transaction_Status_ID = 3 and Is_Raw_Material = false" );

                    case "FG_Consumed_By_Quantity_Aggregation_Bar":
                    _chart._title = "Finished Goods Consumed to produce goods by Quantity " + _chart._period;
                    return war.TransactionCostQuatityByDay( _chart._start_Date, _chart._end_Date ).Tables[0].Select( " Transaction_Type_ID = 1 and Transaction_Status_ID = 2 and Is_Raw_Material = false" );

                    case "FG_In_Transit_By_Quantity_Aggregation_Bar":
                    _chart._title = "Finished Goods In Transit by Quantity " + _chart._period;
                    return war.TransactionCostQuatityByDay( _chart._start_Date, _chart._end_Date ).Tables[0].Select( " Transaction_Type_ID = 1 and Transaction_Status_ID = 2 and Is_Raw_Material = false" );

                    case "FG_Current_By_Quantity_Aggregation_Bar":
                    _chart._title = "Finished Goods Current by Quantity " + _chart._period;
                    return war.TransactionCostQuatityByDay( _chart._start_Date, _chart._end_Date ).Tables[0].Select( " Transaction_Type_ID = 1 and Transaction_Status_ID = 1 and Is_Raw_Material = false" );

                    case "FG_Current_Minus_Reserved_By_Quantity_Aggregation_Bar":
                    _chart._title = "Finished Goods Current - Reserve  by Quantity " + _chart._period;
                    return war.TransactionCostQuatityByDay( _chart._start_Date, _chart._end_Date ).Tables[0].Select( " Transaction_Type_ID = 1 and Transaction_Status_ID = 1 and Is_Raw_Material = false" );

                    case "FG_Reserved_By_Quantity_Aggregation_Bar":
                    _chart._title = "Finished Goods Reserve by Quantity " + _chart._period;
                    return war.TransactionCostQuatityByDay( _chart._start_Date, _chart._end_Date ).Tables[0].Select( " Transaction_Type_ID = 2 and Transaction_Status_ID = 2 and Is_Raw_Material = false " );

                    case "FG_Sales_Return_By_Quantity_Aggregation_Bar":
                    _chart._title = "Finished Goods Sales Return by Quantity " + _chart._period;
                    return war.TransactionCostQuatityByDay( _chart._start_Date, _chart._end_Date ).Tables[0].Select( " Transaction_Type_ID = 1 and Transaction_Status_ID = 4 and Is_Raw_Material = false " );

                    case "FG_Sales_By_Quantity_Aggregation_Bar":
                    _chart._title = "Finished Goods Sales by Quantity " + _chart._period;
                    return war.TransactionCostQuatityByDay( _chart._start_Date, _chart._end_Date ).Tables[0].Select( " Transaction_Type_ID = 2 and Transaction_Status_ID = 4 and Is_Raw_Material = false " );
                }
            }

            // Unmatched names, profit names included, return no rows.
            return new DataRow[0];
        }
        #endregion

        #region Line
        /// <summary>
        /// All rows come back from FinishedGoodsStatusOnDateCostByGoods for one goods item, or from
        /// FinishedGoodsStatusOnDateCostAll for all goods. The status, sales and profit values are
        /// computed per row in FG_LineCostItem. Every name sets a colour and a title.
        /// </summary>
        DataRow[] FG_LineCost() {
            _chart._yLabelStyle = "C0";
            if ( _is_Segregation ) {
                switch ( _chart._chartName ) {
                    case "FG_Waste_By_Cost_Segregation_Line":
                    _chart._serial_Color = System.Drawing.Color.Red;
                    _chart._title = _chart._goods_Name + " Finished Goods Waste cost " + _chart._period;
                    // Each segregated name runs the same per-goods query unfiltered; the name
                    // decides only colour, title and the column read later.
                    return war.FinishedGoodsStatusOnDateCostByGoods( _chart._start_Date, _chart._end_Date, _chart._goods_ID ).Tables[0].Select();

                    case "FG_WIP_By_Cost_Segregation_Line":
                    _chart._serial_Color = System.Drawing.Color.Yellow;
                    _chart._title = _chart._goods_Name + " Finished Goods In Process cost " + _chart._period;
                    return war.FinishedGoodsStatusOnDateCostByGoods( _chart._start_Date, _chart._end_Date, _chart._goods_ID ).Tables[0].Select();

                    case "FG_Consumed_By_Cost_Segregation_Line":
                    _chart._serial_Color = System.Drawing.Color.Black;
                    _chart._title = _chart._goods_Name + " Finished Goods Consumed cost " + _chart._period;
                    return war.FinishedGoodsStatusOnDateCostByGoods( _chart._start_Date, _chart._end_Date, _chart._goods_ID ).Tables[0].Select();

                    case "FG_In_Transit_By_Cost_Segregation_Line":
                    _chart._serial_Color = System.Drawing.Color.Orange;
                    _chart._title = _chart._goods_Name + " Finished Goods In-Transit cost " + _chart._period;
                    return war.FinishedGoodsStatusOnDateCostByGoods( _chart._start_Date, _chart._end_Date, _chart._goods_ID ).Tables[0].Select();

                    case "FG_Current_By_Cost_Segregation_Line":
                    _chart._serial_Color = System.Drawing.Color.Green;
                    _chart._title = _chart._goods_Name + " Finished Goods Current cost " + _chart._period;
                    return war.FinishedGoodsStatusOnDateCostByGoods( _chart._start_Date, _chart._end_Date, _chart._goods_ID ).Tables[0].Select();

                    case "FG_Current_Minus_Reserved_By_Cost_Segregation_Line":
                    _chart._serial_Color = System.Drawing.Color.GreenYellow;
                    _chart._title = _chart._goods_Name + " Finished Goods current - Reserved cost " + _chart._period;
                    return war.FinishedGoodsStatusOnDateCostByGoods( _chart._start_Date, _chart._end_Date, _chart._goods_ID ).Tables[0].Select();

                    case "FG_Reserved_By_Cost_Segregation_Line":
                    _chart._serial_Color = System.Drawing.Color.DarkBlue;
                    _chart._title = _chart._goods_Name + " Finished Goods Reserve cost " + _chart._period;
                    return war.FinishedGoodsStatusOnDateCostByGoods( _chart._start_Date, _chart._end_Date, _chart._goods_ID ).Tables[0].Select();

                    case "FG_Sales_Return_By_Cost_Segregation_Line":
                    _chart._serial_Color = System.Drawing.Color.DarkBlue;
                    _chart._title = _chart._goods_Name + " Finished Goods Sales Return cost " + _chart._period;
                    return war.FinishedGoodsStatusOnDateCostByGoods( _chart._start_Date, _chart._end_Date, _chart._goods_ID ).Tables[0].Select();

                    case "FG_Sales_By_Cost_Segregation_Line":
                    _chart._serial_Color = System.Drawing.Color.DarkBlue;
                    _chart._title = _chart._goods_Name + " Finished Goods Sales cost " + _chart._period;
                    return war.FinishedGoodsStatusOnDateCostByGoods( _chart._start_Date, _chart._end_Date, _chart._goods_ID ).Tables[0].Select();

                    case "FG_Gross_Profit_Segregation_Line":
                    _chart._serial_Color = System.Drawing.Color.DarkBlue;
                    _chart._title = _chart._goods_Name + " Finished Goods Gross Profit " + _chart._period;
                    return war.FinishedGoodsStatusOnDateCostByGoods( _chart._start_Date, _chart._end_Date, _chart._goods_ID ).Tables[0].Select();

                    case "FG_Net_Profit_Segregation_Line":
                    _chart._serial_Color = System.Drawing.Color.DarkBlue;
                    _chart._title = _chart._goods_Name + " Finished Goods Net Profit " + _chart._period;
                    return war.FinishedGoodsStatusOnDateCostByGoods( _chart._start_Date, _chart._end_Date, _chart._goods_ID ).Tables[0].Select();
                }

            } else {
                switch ( _chart._chartName ) {
                    // The cumulative name shares the all-goods query; its plotted column is chosen
                    // in FG_LineCostItem.
                    case "FG_Cumulative_Cost_Line_Chart":
                    _chart._serial_Color = System.Drawing.Color.Green;
                    _chart._title = "Finished Goods inventory cost " + _chart._period;
                    return war.FinishedGoodsStatusOnDateCostAll( _chart._start_Date, _chart._end_Date ).Tables[0].Select();

                    case "FG_Waste_By_Cost_Aggregation_Line":
                    _chart._serial_Color = System.Drawing.Color.Red;
                    _chart._title = _chart._goods_Name + " Finished Goods Waste cost " + _chart._period;
                    return war.FinishedGoodsStatusOnDateCostAll( _chart._start_Date, _chart._end_Date ).Tables[0].Select();

                    case "FG_WIP_By_Cost_Aggregation_Line":
                    _chart._serial_Color = System.Drawing.Color.Yellow;
                    _chart._title = _chart._goods_Name + " Finished Goods In Process cost " + _chart._period;
                    return war.FinishedGoodsStatusOnDateCostAll( _chart._start_Date, _chart._end_Date ).Tables[0].Select();

                    case "FG_Consumed_By_Cost_Aggregation_Line":
                    _chart._serial_Color = System.Drawing.Color.Black;
                    _chart._title = _chart._goods_Name + " Finished Goods Consumed cost " + _chart._period;
                    return war.FinishedGoodsStatusOnDateCostAll( _chart._start_Date, _chart._end_Date ).Tables[0].Select();

                    case "FG_In_Transit_By_Cost_Aggregation_Line":
                    _chart._serial_Color = System.Drawing.Color.Orange;
                    _chart._title = _chart._goods_Name + " Finished Goods In-Transit cost " + _chart._period;
                    return war.FinishedGoodsStatusOnDateCostAll( _chart._start_Date, _chart._end_Date ).Tables[0].Select();

                    case "FG_Current_By_Cost_Aggregation_Line":
                    _chart._serial_Color = System.Drawing.Color.Green;
                    _chart._title = _chart._goods_Name + " Finished Goods Current cost " + _chart._period;
                    return war.FinishedGoodsStatusOnDateCostAll( _chart._start_Date, _chart._end_Date ).Tables[0].Select();

                    case "FG_Current_Minus_Reserved_By_Cost_Aggregation_Line":
                    _chart._serial_Color = System.Drawing.Color.GreenYellow;
                    _chart._title = _chart._goods_Name + " Finished Goods current - Reserved cost " + _chart._period;
                    return war.FinishedGoodsStatusOnDateCostAll( _chart._start_Date, _chart._end_Date ).Tables[0].Select();

                    case "FG_Reserved_By_Cost_Aggregation_Line":
                    _chart._serial_Color = System.Drawing.Color.DarkBlue;
                    _chart._title = _chart._goods_Name + " Finished Goods Reserve cost " + _chart._period;
                    return war.FinishedGoodsStatusOnDateCostAll( _chart._start_Date, _chart._end_Date ).Tables[0].Select();

                    case "FG_Sales_Return_By_Cost_Aggregation_Line":
                    _chart._serial_Color = System.Drawing.Color.DarkBlue;
                    _chart._title = _chart._goods_Name + " Finished Goods Sales Return cost " + _chart._period;
                    return war.FinishedGoodsStatusOnDateCostAll( _chart._start_Date, _chart._end_Date ).Tables[0].Select();

                    case "FG_Sales_By_Cost_Aggregation_Line":
                    _chart._serial_Color = System.Drawing.Color.DarkBlue;
                    _chart._title = _chart._goods_Name + " Finished Goods Sales cost " + _chart._period;
                    return war.FinishedGoodsStatusOnDateCostAll( _chart._start_Date, _chart._end_Date ).Tables[0].Select();

                    case "FG_Gross_Profit_Aggregation_Line":
                    _chart._serial_Color = System.Drawing.Color.DarkBlue;
                    _chart._title = _chart._goods_Name + " Finished Goods Gross Profit " + _chart._period;
                    return war.FinishedGoodsStatusOnDateCostAll( _chart._start_Date, _chart._end_Date ).Tables[0].Select();

                    case "FG_Net_Profit_Aggregation_Line":
                    _chart._serial_Color = System.Drawing.Color.DarkBlue;
                    _chart._title = _chart._goods_Name + " Finished Goods Net Profit " + _chart._period;
                    return war.FinishedGoodsStatusOnDateCostAll( _chart._start_Date, _chart._end_Date ).Tables[0].Select();
                }
            }

            // Unmatched names return no rows, with the currency format already set.
            return new DataRow[0];
        }

        /// <summary>
        /// Quantity rows come from FinishedGoodsStatusOnDateByRM with the goods ID, or from
        /// FinishedGoodsStatusOnDateQuantitytAll. There are no profit names, so those return the
        /// empty array.
        /// </summary>
        DataRow[] FG_LineQuantity() {
            _chart._yLabelStyle = "N0";
            if ( _is_Segregation ) {
                switch ( _chart._chartName ) {
                    case "FG_Waste_By_Quantity_Segregation_Line":
                    _chart._serial_Color = System.Drawing.Color.Red;
                    _chart._title = _chart._goods_Name + " Finished Goods Waste Quantity " + _chart._period;
                    // Every segregated quantity name runs the same per-goods query and differs
                    // only in colour and title.
                    return war.FinishedGoodsStatusOnDateByRM( _chart._start_Date, _chart._end_Date, _chart._goods_ID ).Tables[0].Select();

                    case "FG_WIP_By_Quantity_Segregation_Line":
                    _chart._serial_Color = System.Drawing.Color.Yellow;
                    _chart._title = _chart._goods_Name + " Finished Goods In Process Quantity " + _chart._period;
                    return war.FinishedGoodsStatusOnDateByRM( _chart._start_Date, _chart._end_Date, _chart._goods_ID ).Tables[0].Select();

                    case "FG_Consumed_By_Quantity_Segregation_Line":
                    _chart._serial_Color = System.Drawing.Color.Black;
                    _chart._title = _chart._goods_Name + " Finished Goods Consumed Quantity " + _chart._period;
                    return war.FinishedGoodsStatusOnDateByRM( _chart._start_Date, _chart._end_Date, _chart._goods_ID ).Tables[0].Select();

                    case "FG_In_Transit_By_Quantity_Segregation_Line":
                    _chart._serial_Color = System.Drawing.Color.Orange;
                    _chart._title = _chart._goods_Name + " Finished Goods In-Transit Quantity " + _chart._period;
                    return war.FinishedGoodsStatusOnDateByRM( _chart._start_Date, _chart._end_Date, _chart._goods_ID ).Tables[0].Select();

                    case "FG_Current_By_Quantity_Segregation_Line":
                    _chart._serial_Color = System.Drawing.Color.Green;
                    _chart._title = _chart._goods_Name + " Finished Goods Current Quantity " + _chart._period;
                    return war.FinishedGoodsStatusOnDateByRM( _chart._start_Date, _chart._end_Date, _chart._goods_ID ).Tables[0].Select();

                    case "FG_Current_Minus_Reserved_By_Quantity_Segregation_Line":
                    _chart._serial_Color = System.Drawing.Color.GreenYellow;
                    _chart._title = _chart._goods_Name + " Finished Goods current - Reserved Quantity " + _chart._period;
                    return war.FinishedGoodsStatusOnDateByRM( _chart._start_Date, _chart._end_Date, _chart._goods_ID ).Tables[0].Select();

                    case "FG_Reserved_By_Quantity_Segregation_Line":
                    _chart._serial_Color = System.Drawing.Color.DarkBlue;
                    _chart._title = _chart._goods_Name + " Finished Goods Reserve Quantity " + _chart._period;
                    return war.FinishedGoodsStatusOnDateByRM( _chart._start_Date, _chart._end_Date, _chart._goods_ID ).Tables[0].Select();

                    case "FG_Sales_Return_By_Quantity_Segregation_Line":
                    _chart._serial_Color = System.Drawing.Color.DarkBlue;
                    _chart._title = _chart._goods_Name + " Finished Goods Sales Return Quantity " + _chart._period;
                    return war.FinishedGoodsStatusOnDateByRM( _chart._start_Date, _chart._end_Date, _chart._goods_ID ).Tables[0].Select();

                    case "FG_Sales_By_Quantity_Segregation_Line":
                    _chart._serial_Color = System.Drawing.Color.DarkBlue;
                    _chart._title = _chart._goods_Name + " Finished Goods Sales Quantity " + _chart._period;
                    return war.FinishedGoodsStatusOnDateByRM( _chart._start_Date, _chart._end_Date, _chart._goods_ID ).Tables[0].Select();
                }

            } else {
                switch ( _chart._chartName ) {
                    // The cumulative quantity line sets Green here; FG_LineQuantityItem sets the
                    // colour for this name again when points are read.
                    case "FG_Cumulative_Quantity_Line_Chart":
                    _chart._serial_Color = System.Drawing.Color.Green;
                    _chart._title = "Finished Goods inventory Quantity " + _chart._period;
                    return war.FinishedGoodsStatusOnDateQuantitytAll( _chart._start_Date, _chart._end_Date ).Tables[0].Select();

                    case "FG_Waste_By_Quantity_Aggregation_Line":
                    _chart._serial_Color = System.Drawing.Color.Red;
                    _chart._title = _chart._goods_Name + " Finished Goods Waste Quantity " + _chart._period;
                    return war.FinishedGoodsStatusOnDateQuantitytAll( _chart._start_Date, _chart._end_Date ).Tables[0].Select();

                    case "FG_WIP_By_Quantity_Aggregation_Line":
                    _chart._serial_Color = System.Drawing.Color.Yellow;
                    _chart._title = _chart._goods_Name + " Finished Goods In Process Quantity " + _chart._period;
                    return war.FinishedGoodsStatusOnDateQuantitytAll( _chart._start_Date, _chart._end_Date ).Tables[0].Select();

                    case "FG_Consumed_By_Quantity_Aggregation_Line":
                    _chart._serial_Color = System.Drawing.Color.Black;
                    _chart._title = _chart._goods_Name + " Finished Goods Consumed Quantity " + _chart._period;
                    return war.FinishedGoodsStatusOnDateQuantitytAll( _chart._start_Date, _chart._end_Date ).Tables[0].Select();

                    case "FG_In_Transit_By_Quantity_Aggregation_Line":
                    _chart._serial_Color = System.Drawing.Color.Orange;
                    _chart._title = _chart._goods_Name + " Finished Goods In-Transit Quantity " + _chart._period;
                    return war.FinishedGoodsStatusOnDateQuantitytAll( _chart._start_Date, _chart._end_Date ).Tables[0].Select();

                    case "FG_Current_By_Quantity_Aggregation_Line":
                    _chart._serial_Color = System.Drawing.Color.Green;
                    _chart._title = _chart._goods_Name + " Finished Goods Current Quantity " + _chart._period;
                    return war.FinishedGoodsStatusOnDateQuantitytAll( _chart._start_Date, _chart._end_Date ).Tables[0].Select();

                    case "FG_Current_Minus_Reserved_By_Quantity_Aggregation_Line":
                    _chart._serial_Color = System.Drawing.Color.GreenYellow;
                    _chart._title = _chart._goods_Name + " Finished Goods current - Reserved Quantity " + _chart._period;
                    return war.FinishedGoodsStatusOnDateQuantitytAll( _chart._start_Date, _chart._end_Date ).Tables[0].Select();

                    case "FG_Reserved_By_Quantity_Aggregation_Line":
                    _chart._serial_Color = System.Drawing.Color.DarkBlue;
                    _chart._title = _chart._goods_Name + " Finished Goods Reserve Quantity " + _chart._period;
                    return war.FinishedGoodsStatusOnDateQuantitytAll( _chart._start_Date, _chart._end_Date ).Tables[0].Select();

                    case "FG_Sales_Return_By_Quantity_Aggregation_Line":
                    _chart._serial_Color = System.Drawing.Color.DarkBlue;
                    _chart._title = _chart._goods_Name + " Finished Goods Sales Return Quantity " + _chart._period;
                    return war.FinishedGoodsStatusOnDateQuantitytAll( _chart._start_Date, _chart._end_Date ).Tables[0].Select();

                    case "FG_Sales_By_Quantity_Aggregation_Line":
                    _chart._serial_Color = System.Drawing.Color.DarkBlue;
                    _chart._title = _chart._goods_Name + " Finished Goods Sales Quantity " + _chart._period;
                    return war.FinishedGoodsStatusOnDateQuantitytAll( _chart._start_Date, _chart._end_Date ).Tables[0].Select();

                }
            }

            // Unmatched names return no rows, with the axis format left at "N0".
            return new DataRow[0];
        }
        #endregion

        #region Pie
        /// <summary>
        /// All names run FGAggCostOnDate over the date range and return every row, and no axis
        /// format is set. Segregated requests return the empty array. FG_PieCostItem picks the
        /// slice column by name.
        /// </summary>
        DataRow[] FG_PieCost() {
            if ( _is_Segregation ) {
            } else {
                switch ( _chart._chartName ) {

                    case "FG_Waste_By_Cost_Aggregation_Pie":
                    _chart._title = " Finished Goods waste by cost " + _chart._period;
                    // The rows are not filtered; one row gives one slice.
                    return war.FGAggCostOnDate( _chart._start_Date, _chart._end_Date ).Tables[0].Select();

                    case "FG_WIP_By_Cost_Aggregation_Pie":
                    _chart._title = " Finished Goods in Manufacturing Phae by cost " + _chart._period;
                    return war.FGAggCostOnDate( _chart._start_Date, _chart._end_Date ).Tables[0].Select();

                    case "FG_Consumed_By_Cost_Aggregation_Pie":
                    _chart._title = " Finished Goods Consumed to produce goods by cost " + _chart._period;
                    return war.FGAggCostOnDate( _chart._start_Date, _chart._end_Date ).Tables[0].Select();

                    case "FG_In_Transit_By_Cost_Aggregation_Pie":
                    _chart._title = " Finished Goods In-Transit by cost " + _chart._period;
                    return war.FGAggCostOnDate( _chart._start_Date, _chart._end_Date ).Tables[0].Select();

                    case "FG_Current_By_Cost_Aggregation_Pie":
                    _chart._title = " Finished Goods Current by cost " + _chart._period;
                    return war.FGAggCostOnDate( _chart._start_Date, _chart._end_Date ).Tables[0].Select();

                    case "FG_Current_Minus_Reserved_By_Cost_Aggregation_Pie":
                    _chart._title = " Finished Goods current - Reserved by cost " + _chart._period;
                    return war.FGAggCostOnDate( _chart._start_Date, _chart._end_Date ).Tables[0].Select();

                    case "FG_Reserved_By_Cost_Aggregation_Pie":
                    _chart._title = " Finished Goods Reserve by cost " + _chart._period;
                    return war.FGAggCostOnDate( _chart._start_Date, _chart._end_Date ).Tables[0].Select();

                    case "FG_Sales_Return_By_Cost_Aggregation_Pie":
                    _chart._title = " Finished Goods Sales Return by cost " + _chart._period;
                    return war.FGAggCostOnDate( _chart._start_Date, _chart._end_Date ).Tables[0].Select();

                    case "FG_Sales_By_Cost_Aggregation_Pie":
                    _chart._title = " Finished Goods Sales by cost at " + _chart._start_Date;
                    return war.FGAggCostOnDate( _chart._start_Date, _chart._end_Date ).Tables[0].Select();

                    case "FG_Gross_Profit_Aggregation_Pie":
                    _chart._title = " Finished Goods Gross Profit " + _chart._period;
                    return war.FGAggCostOnDate( _chart._start_Date, _chart._end_Date ).Tables[0].Select();

                    case "FG_Net_Profit_Aggregation_Pie":
                    _chart._title = " Finished Goods Sales by cost " + _chart._period;
                    return war.FGAggCostOnDate( _chart._start_Date, _chart._end_Date ).Tables[0].Select();
                }
            }

            // Segregated and unmatched requests return no rows.
            return new DataRow[0];
        }

        /// <summary>
        /// This runs the same FGAggCostOnDate query as the cost pie; FG_PieQuantityItem picks the
        /// quantity columns by name.
        /// </summary>
        DataRow[] FG_PieQuantity() {
            if ( _is_Segregation ) {
            } else {
                switch ( _chart._chartName ) {

                    case "FG_Waste_By_Quantity_Aggregation_Pie":
                    _chart._title = " Finished Goods waste by Quantity " + _chart._period;
                    return war.FGAggCostOnDate( _chart._start_Date, _chart._end_Date ).Tables[0].Select();

                    case "FG_WIP_By_Quantity_Aggregation_Pie":
                    _chart._title = " Finished Goods in Manufacturing Phae by Quantity " + _chart._period;
                    return war.FGAggCostOnDate( _chart._start_Date, _chart._end_Date ).Tables[0].Select();

                    case "FG_Consumed_By_Quantity_Aggregation_Pie":
                    _chart._title = " Finished Goods Consumed to produce goods by Quantity " + _chart._period;
                    return war.FGAggCostOnDate( _chart._start_Date, _chart._end_Date ).Tables[0].Select();

                    case "FG_In_Transit_By_Quantity_Aggregation_Pie":
                    _chart._title = " Finished Goods In-Transit by Quantity " + _chart._period;
                    return war.FGAggCostOnDate( _chart._start_Date, _chart._end_Date ).Tables[0].Select();

                    case "FG_Current_By_Quantity_Aggregation_Pie":
                    _chart._title = " Finished Goods Current by cost " + _chart._period;
                    return war.FGAggCostOnDate( _chart._start_Date, _chart._end_Date ).Tables[0].Select();

                    case "FG_Current_Minus_Reserved_By_Quantity_Aggregation_Pie":
                    _chart._title = " Finished Goods current - Reserved by cost " + _chart._period;
                    return war.FGAggCostOnDate( _chart._start_Date, _chart._end_Date ).Tables[0].Select();

                    case "FG_Reserved_By_Quantity_Aggregation_Pie":
                    _chart._title = " Finished Goods Reserve by cost at " + _chart._start_Date;
                    return war.FGAggCostOnDate( _chart._start_Date, _chart._end_Date ).Tables[0].Select();

                    case "FG_Sales_Return_By_Quantity_Aggregation_Pie":
                    _chart._title = " Finished Goods Sales Return by cost " + _chart._period;
                    return war.FGAggCostOnDate( _chart._start_Date, _chart._end_Date ).Tables[0].Select();

                    case "FG_Sales_By_Quantity_Aggregation_Pie":
                    _chart._title = " Finished Goods Sales by cost " + _chart._period;
                    return war.FGAggCostOnDate( _chart._start_Date, _chart._end_Date ).Tables[0].Select();
                }
            }

            // Segregated and unmatched requests return no rows.
            return new DataRow[0];
        }
        #endregion

        #region Pareto
        /// <summary>
        /// The query and titles follow FG_PieCost under the _Pareto names. No sorting is applied;
        /// rows are returned in the order Select() gives them.
        /// </summary>
        DataRow[] FG_ParetoCost() {
            if ( _is_Segregation ) {
            } else {
                switch ( _chart._chartName ) {

                    case "FG_Waste_By_Cost_Aggregation_Pareto":
                    _chart._title = " Finished Goods waste by cost " + _chart._period;
                    return war.FGAggCostOnDate( _chart._start_Date, _chart._end_Date ).Tables[0].Select();

                    case "FG_WIP_By_Cost_Aggregation_Pareto":
                    _chart._title = " Finished Goods in Manufacturing Phae by cost " + _chart._period;
                    return war.FGAggCostOnDate( _chart._start_Date, _chart._end_Date ).Tables[0].Select();

                    case "FG_Consumed_By_Cost_Aggregation_Pareto":
                    _chart._title = " Finished Goods Consumed to produce goods by cost " + _chart._period;
                    return war.FGAggCostOnDate( _chart._start_Date, _chart._end_Date ).Tables[0].Select();

                    case "FG_In_Transit_By_Cost_Aggregation_Pareto":
                    _chart._title = " Finished Goods In-Transit by cost " + _chart._period;
                    return war.FGAggCostOnDate( _chart._start_Date, _chart._end_Date ).Tables[0].Select();

                    case "FG_Current_By_Cost_Aggregation_Pareto":
                    _chart._title = " Finished Goods Current by cost " + _chart._period;
                    return war.FGAggCostOnDate( _chart._start_Date, _chart._end_Date ).Tables[0].Select();

                    case "FG_Current_Minus_Reserved_By_Cost_Aggregation_Pareto":
                    _chart._title = " Finished Goods current - Reserved by cost " + _chart._period;
                    return war.FGAggCostOnDate( _chart._start_Date, _chart._end_Date ).Tables[0].Select();

                    case "FG_Reserved_By_Cost_Aggregation_Pareto":
                    _chart._title = " Finished Goods Reserve by cost " + _chart._period;
                    return war.FGAggCostOnDate( _chart._start_Date, _chart._end_Date ).Tables[0].Select();

                    case "FG_Sales_Return_By_Cost_Aggregation_Pareto":
                    _chart._title = " Finished Goods Sales Return by cost " + _chart._period;
                    return war.FGAggCostOnDate( _chart._start_Date, _chart._end_Date ).Tables[0].Select();

                    case "FG_Sales_By_Cost_Aggregation_Pareto":
                    _chart._title = " Finished Goods Sales by cost at " + _chart._start_Date;
                    return war.FGAggCostOnDate( _chart._start_Date, _chart._end_Date ).Tables[0].Select();

                    case "FG_Gross_Profit_Aggregation_Pareto":
                    _chart._title = " Finished Goods Gross Profit " + _chart._period;
                    return war.FGAggCostOnDate( _chart._start_Date, _chart._end_Date ).Tables[0].Select();

                    case "FG_Net_Profit_Aggregation_Pareto":
                    _chart._title = " Finished Goods Sales by cost " + _chart._period;
                    return war.FGAggCostOnDate( _chart._start_Date, _chart._end_Date ).Tables[0].Select();
                }
            }

            // Segregated and unmatched requests return no rows.
            return new DataRow[0];
        }

        /// <summary>
        /// This is the quantity counterpart on the same FGAggCostOnDate rows; FG_ParetoQuantityItem
        /// selects the columns.
        /// </summary>
        DataRow[] FG_ParetoQuantity() {
            if ( _is_Segregation ) {
            } else {
                switch ( _chart._chartName ) {

                    case "FG_Waste_By_Quantity_Aggregation_Pareto":
                    _chart._title = " Finished Goods waste by Quantity " + _chart._period;
                    return war.FGAggCostOnDate( _chart._start_Date, _chart._end_Date ).Tables[0].Select();

                    case "FG_WIP_By_Quantity_Aggregation_Pareto":
                    _chart._title = " Finished Goods in Manufacturing Phae by Quantity " + _chart._period;
                    return war.FGAggCostOnDate( _chart._start_Date, _chart._end_Date ).Tables[0].Select();

                    case "FG_Consumed_By_Quantity_Aggregation_Pareto":
                    _chart._title = " Finished Goods Consumed to produce goods by Quantity " + _chart._period;
                    return war.FGAggCostOnDate( _chart._start_Date, _chart._end_Date ).Tables[0].Select();

                    case "FG_In_Transit_By_Quantity_Aggregation_Pareto":
                    _chart._title = " Finished Goods In-Transit by Quantity " + _chart._period;
                    return war.FGAggCostOnDate( _chart._start_Date, _chart._end_Date ).Tables[0].Select();

                    case "FG_Current_By_Quantity_Aggregation_Pareto":
                    _chart._title = " Finished Goods Current by cost " + _chart._period;
                    return war.FGAggCostOnDate( _chart._start_Date, _chart._end_Date ).Tables[0].Select();

                    case "FG_Current_Minus_Reserved_By_Quantity_Aggregation_Pareto":
                    _chart._title = " Finished Goods current - Reserved by cost " + _chart._period;
                    return war.FGAggCostOnDate( _chart._start_Date, _chart._end_Date ).Tables[0].Select();

                    case "FG_Reserved_By_Quantity_Aggregation_Pareto":
                    _chart._title = " Finished Goods Reserve by cost at " + _chart._start_Date;
                    return war.FGAggCostOnDate( _chart._start_Date, _chart._end_Date ).Tables[0].Select();

                    case "FG_Sales_Return_By_Quantity_Aggregation_Pareto":
                    _chart._title = " Finished Goods Sales Return by cost " + _chart._period;
                    return war.FGAggCostOnDate( _chart._start_Date, _chart._end_Date ).Tables[0].Select();

                    case "FG_Sales_By_Quantity_Aggregation_Pareto":
                    _chart._title = " Finished Goods Sales by cost " + _chart._period;
                    return war.FGAggCostOnDate( _chart._start_Date, _chart._end_Date ).Tables[0].Select();
                }
            }

            // Segregated and unmatched requests return no rows.
            return new DataRow[0];
        }
        #endregion

        #region Kagi
        /// <summary>
        /// As in RM_Kagi, rows come from GetKagiList by goods ID only, here through war, with one
        /// status-and-type filter per name. These titles append _period, although the dates are not
        /// passed to the query.
        /// </summary>
        DataRow[] FG_Kagi() {
            _chart._yLabelStyle = "C0";
            switch ( _chart._chartName ) {
                case "FG_Waste_Rates":
                _chart._title = _chart._goods_Name + " Finished Goods Waste cost " + _chart._period;
                // The filter keeps rows matching both literals, and the AND order does not affect
                // which rows are returned.
                return war.GetKagiList( _chart._goods_ID ).Tables[0].Select( " Transaction_Status_ID = 6 and Transaction_Type_ID = 2 " );

                case "FG_WIP_Rates":
                _chart._title = _chart._goods_Name + " Finished Goods WIP cost " + _chart._period;
                return war.GetKagiList( _chart._goods_ID ).Tables[0].Select( " Transaction_Status_ID = 3 and Transaction_Type_ID = 1 " );

                case "FG_Current_Rates":
                _chart._title = _chart._goods_Name + " Finished Goods Received cost " + _chart._period;
                return war.GetKagiList( _chart._goods_ID ).Tables[0].Select( " Transaction_Status_ID = 1 and Transaction_Type_ID = 1 " );

                case "FG_Sales_Rates":
                _chart._title = _chart._goods_Name + " Finished Goods Sales cost " + _chart._period;
                return war.GetKagiList( _chart._goods_ID ).Tables[0].Select( " Transaction_Status_ID = 4 and Transaction_Type_ID = 2 " );


            }

            // Names other than the four rate names return no rows, with the axis format already
            // set to currency.
            return new DataRow[0];
        }
        #endregion

        #endregion
    }
}
