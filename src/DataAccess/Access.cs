using System;
using System.Configuration;
using System.Data;

namespace ISCMS.DataAccess
{
    #region Database Access
    /// <summary>
    /// Base of the data access classes: the connection string named "ISCMS" in the configuration
    /// (Web.config for the site, App.config for the tests), and the connection and command of the
    /// current call.
    /// </summary>
    internal class Access
    {
        protected System.Data.OleDb.OleDbConnection con;
        protected System.Data.OleDb.OleDbCommand dsCommand;
        protected string connection = ConfigurationManager.ConnectionStrings["ISCMS"].ConnectionString;

        /// <summary>
        /// Same pattern as Client.GetList, over any query: the values are bound in order to its "?"
        /// markers, and the result is one table named "List".
        /// </summary>
        protected DataSet GetList(string query, params object[] values)
        {
            DataSet DS = new DataSet();

            con = new System.Data.OleDb.OleDbConnection(connection);
            dsCommand = new System.Data.OleDb.OleDbCommand();
            dsCommand.Connection = con;
            try
            {
                con.Open();
                dsCommand.CommandText = query;
                foreach (object value in values)
                    dsCommand.Parameters.AddWithValue("?", value);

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
