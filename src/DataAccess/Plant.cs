using System;
using System.Data;
using System.Globalization;

namespace ISCMS.DataAccess
{
    #region Plant Database Access
    /// <summary>
    /// The transactions of one kind of goods (raw material or finished goods), as the charts read them.
    /// Dates arrive as M/d/yyyy strings and the days are stored as yyyy-MM-dd. Cost is Unit x Unit_Cost
    /// of the transaction; status columns are named by type (Incomming_ 1, Outgoing_ 2) and status.
    /// </summary>
    internal class Plant : Access
    {
        protected const string Cost = "t.Unit * t.Unit_Cost";
        protected const string Quantity = "t.Unit";
        static readonly string[] Status = { "Current", "Expected", "InProcess", "Sold", "Finished", "Waste" };

        readonly string _kind;

        protected Plant(string kind)
        {
            _kind = kind;
        }

        /// <summary>
        /// Totals per day, type, status and Is_Raw_Material of all goods' transactions from start to end.
        /// </summary>
        public DataSet TransactionCostQuatityByDay(string start, string end)
        {
            return GetList(ByDay(""), Day(start), Day(end));
        }

        public DataSet TransactionCostQuantityByDayGoods(string start, string end, int goodsId)
        {
            return GetList(ByDay(" and t.Goods_ID = ? "), Day(start), Day(end), goodsId);
        }

        /// <summary>
        /// Every transaction of one goods, by date.
        /// </summary>
        public DataSet GetKagiList(int goodsId)
        {
            return GetList("select Date, Transaction_Type_ID, Transaction_Status_ID, Unit, Unit_Cost from Transactions "
                + "where Goods_ID = ? order by Date", goodsId);
        }

        /// <summary>
        /// One row a day from start to end, each totalling the kind's transactions dated on or before it.
        /// </summary>
        protected DataSet StatusOnDate(string value, string start, string end)
        {
            return GetList(StatusOnDateQuery(value, ""), Day(start), Day(end));
        }

        protected DataSet StatusOnDate(string value, string start, string end, int goodsId)
        {
            return GetList(StatusOnDateQuery(value, " and g.Goods_ID = ? "), Day(start), Day(end), goodsId);
        }

        /// <summary>
        /// One row a goods of the kind, totalling its transactions from start to end.
        /// </summary>
        protected DataSet AggCostOnDate(string start, string end)
        {
            return GetList("select g.Goods_ID, g.Name" + Columns(Cost) + " from Goods g "
                + "left join Transactions t on t.Goods_ID = g.Goods_ID and t.Date between ? and ? "
                + "where " + _kind + " group by g.Goods_ID, g.Name order by g.Goods_ID", Day(start), Day(end));
        }

        static string ByDay(string goods)
        {
            return "select t.Date, t.Transaction_Type_ID, t.Transaction_Status_ID, g.Is_Raw_Material, "
                + "total(t.Unit * t.Unit_Cost) as Cost, total(t.Unit) as Unit, total(t.Unit * g.Unit_Cost) as Current_Cost "
                + "from Transactions t inner join Goods g on g.Goods_ID = t.Goods_ID where t.Date between ? and ? " + goods
                + "group by t.Date, t.Transaction_Type_ID, t.Transaction_Status_ID, g.Is_Raw_Material order by t.Date";
        }

        string StatusOnDateQuery(string value, string goods)
        {
            return "with recursive Days(Date) as (select ? union all select date(Date, '+1 day') from Days where Date < ?) "
                + "select d.Date" + Columns(value) + " from Days d "
                + "left join Transactions t on t.Date <= d.Date and t.Goods_ID in "
                + "(select g.Goods_ID from Goods g where " + _kind + goods + ") "
                + "left join Goods g on g.Goods_ID = t.Goods_ID group by d.Date order by d.Date";
        }

        /// <summary>
        /// A total of the value for each type and status (Incomming_Current ... Outgoing_Waste), and
        /// Gross_Profit: the sales' (type 2, status 4) Unit x (Unit_Cost - the goods' Unit_Cost).
        /// </summary>
        static string Columns(string value)
        {
            string columns = "";
            for (int type = 1; type <= 2; type++)
                for (int status = 1; status <= Status.Length; status++)
                    columns += ", total(case when t.Transaction_Type_ID = " + type + " and t.Transaction_Status_ID = " + status
                        + " then " + value + " end) as " + (type == 1 ? "Incomming_" : "Outgoing_") + Status[status - 1];
            return columns + ", total(case when t.Transaction_Type_ID = 2 and t.Transaction_Status_ID = 4 "
                + "then t.Unit * (t.Unit_Cost - g.Unit_Cost) end) as Gross_Profit";
        }

        static string Day(string date)
        {
            return DateTime.Parse(date, CultureInfo.InvariantCulture).ToString("yyyy-MM-dd", CultureInfo.InvariantCulture);
        }
    }

    #endregion

    #region Procurement Database Access
    /// <summary>
    /// Raw material: the goods marked Is_Raw_Material.
    /// </summary>
    internal class Procurement : Plant
    {
        public Procurement() : base(" g.Is_Raw_Material ")
        {
        }

        public DataSet RawMaterialStatusOnDateCostAll(string start, string end)
        {
            return StatusOnDate(Cost, start, end);
        }

        public DataSet RawMaterialStatusOnDateCostByGoods(string start, string end, int goodsId)
        {
            return StatusOnDate(Cost, start, end, goodsId);
        }

        public DataSet RawMaterialStatusOnDateQuantitytAll(string start, string end)
        {
            return StatusOnDate(Quantity, start, end);
        }

        public DataSet RawMaterialStatusOnDateByRM(string start, string end, int goodsId)
        {
            return StatusOnDate(Quantity, start, end, goodsId);
        }

        public DataSet RMAggCostOnDate(string start, string end)
        {
            return AggCostOnDate(start, end);
        }
    }

    #endregion

    #region Manufacturing Database Access
    internal class Manufacturing : Access
    {
    }

    #endregion

    #region Warehouse Database Access
    /// <summary>
    /// Finished goods: the goods not marked Is_Raw_Material, and the dual ones.
    /// </summary>
    internal class Warehouse : Plant
    {
        public Warehouse() : base(" ( not g.Is_Raw_Material or g.Is_Dual ) ")
        {
        }

        public DataSet FinishedGoodsStatusOnDateCostAll(string start, string end)
        {
            return StatusOnDate(Cost, start, end);
        }

        public DataSet FinishedGoodsStatusOnDateCostByGoods(string start, string end, int goodsId)
        {
            return StatusOnDate(Cost, start, end, goodsId);
        }

        public DataSet FinishedGoodsStatusOnDateQuantitytAll(string start, string end)
        {
            return StatusOnDate(Quantity, start, end);
        }

        public DataSet FinishedGoodsStatusOnDateByRM(string start, string end, int goodsId)
        {
            return StatusOnDate(Quantity, start, end, goodsId);
        }

        public DataSet FGAggCostOnDate(string start, string end)
        {
            return AggCostOnDate(start, end);
        }
    }

    #endregion
}
