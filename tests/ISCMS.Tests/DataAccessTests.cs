/*
 * Verifies the data access lists against the seeded database and checks that a broken query
 * surfaces as an application error.
 */
using System;
using System.Data;
using System.Linq;
using ISCMS.DataAccess;
using Xunit;

namespace ISCMS.Tests
{
    /// <summary>
    /// Joining this collection gives the class the shared database fixture and stops its tests
    /// running in parallel with others in the collection.
    /// </summary>
    [Collection("Database")]
    public class DataAccessTests
    {
        [Fact]
        public void ClientAndGoodsListsGiveTheWholeTableUnderList()
        {
            DataTable clients = new Client().GetList().Tables["List"];
            Assert.Equal(new object[] { "Acme" }, clients.Rows.Cast<DataRow>().Select(r => r["Name"]));

            DataTable goods = new Goods().GetList().Tables["List"];
            // Assert.Equal compares sequences in order, so this expects the goods in the order
            // they are inserted.
            Assert.Equal(new object[] { "Steel", "Plastic", "Chair", "Table", "Paint" }, goods.Rows.Cast<DataRow>().Select(r => r["Name"]));
        }

        [Fact]
        public void AFailedReadIsADataError()
        {
            // Renaming the table makes any query on Client fail.
            Database.Execute("alter table Client rename to Client_Moved");
            try
            {
                ApplicationException error = Assert.Throws<ApplicationException>(() => new Client().GetList());
                Assert.Equal("Data error.", error.Message);
            }
            finally
            {
                // Restoring the name in finally keeps the shared table usable for later tests,
                // even when an assertion above fails.
                Database.Execute("alter table Client_Moved rename to Client");
            }
        }
    }
}
