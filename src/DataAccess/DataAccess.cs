/*
 * Client and Goods each read every row of one table over an OleDb connection and return it as the
 * table List in a new DataSet. Each call opens its own connection, stores it and the command in
 * inherited fields, closes it in finally, and turns any failure into an ApplicationException with
 * one fixed message.
 */
using System;
using System.Collections.Generic;
using System.Data;

namespace ISCMS.DataAccess
{
    #region Client Database Access
    internal class Client : Access
    {
        /// <summary>
        /// The table is added under the name List before Load, and Load is told to fill List, so
        /// callers always find the rows at Tables["List"], even when the query returns no rows.
        /// </summary>
        public DataSet GetList()
        {
            DataSet DS = new DataSet();

            con = new System.Data.OleDb.OleDbConnection(connection);
            dsCommand = new System.Data.OleDb.OleDbCommand();
            dsCommand.Connection = con;
            try
            {
                con.Open();
                dsCommand.CommandText = "select * from Client";

                IDataReader _dr = dsCommand.ExecuteReader();

                DS.Tables.Add("List");
                DS.Load(_dr, LoadOption.OverwriteChanges, new string[] { "List" });

                _dr.Close();
            }
            catch
            {
                throw new ApplicationException("Data error.");
            }
            finally
            {
                con.Close();
            }
            return DS;
        }

    }

    #endregion

    #region Goods Database Access
    internal class Goods : Access
    {
        /// <summary>
        /// Same pattern as Client.GetList, over the Goods table.
        /// </summary>
        public DataSet GetList()
        {
            DataSet DS = new DataSet();

            con = new System.Data.OleDb.OleDbConnection(connection);
            dsCommand = new System.Data.OleDb.OleDbCommand();
            dsCommand.Connection = con;
            try
            {
                con.Open();
                dsCommand.CommandText = "select * from Goods";

                IDataReader _dr = dsCommand.ExecuteReader();

                DS.Tables.Add("List");
                DS.Load(_dr, LoadOption.OverwriteChanges, new string[] { "List" });

                _dr.Close();
            }
            catch
            {
                throw new ApplicationException("Data error.");
            }
            finally
            {
                con.Close();
            }
            return DS;
        }

    }

    #endregion
}
