/*
 * Rebuilds a SQLite database file for the tests and fills it with fixed rows. The constructor
 * deletes any old file, runs schema.sql, then inserts one client, five goods and fourteen
 * transactions. Every statement goes through Execute, which opens its own connection and binds the
 * given values to the ? placeholders in order. DatabaseCollection makes xUnit create one Database
 * for the collection, so the constructor runs once before the first test in it.
 */
using System;
using System.IO;
using Mono.Data.Sqlite;
using Xunit;

namespace ISCMS.Tests
{
    /// <summary>
    /// Builds the test database (the App.config's ISCMS.Tests.db) from the shipped schema, with goods and
    /// transactions around February 2024. The tests that read it share it, one at a time.
    /// </summary>
    public class Database
    {
        /// <summary>
        /// The file sits in the test output directory beside schema.sql.
        /// </summary>
        static readonly string Path = System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "ISCMS.Tests.db");

        public Database()
        {
            // File.Delete does nothing when the file is absent, and removing it stops rows from an
            // earlier run piling up.
            File.Delete(Path);
            Execute(File.ReadAllText(System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "schema.sql")));
            Execute("insert into Client (Name) values (?)", "Acme");
            // Goods_ID, Name, Is_Raw_Material, Is_Dual, Unit_Cost
            foreach (object[] goods in new[] {
                new object[] { 1, "Steel", true, false, 10 },
                new object[] { 2, "Plastic", true, false, 4 },
                new object[] { 3, "Chair", false, false, 50 },
                new object[] { 4, "Table", false, false, 80 },
                new object[] { 5, "Paint", true, true, 6 } })
                Execute("insert into Goods values (?, ?, ?, ?, ?)", goods);
            // Goods_ID, Transaction_Type_ID, Transaction_Status_ID, Date, Unit, Unit_Cost
            foreach (object[] transaction in new[] {
                new object[] { 1, 1, 1, "2024-01-20", 10, 10 },
                new object[] { 3, 1, 1, "2024-02-01", 8, 45 },
                new object[] { 1, 1, 1, "2024-02-02", 5, 12 },
                new object[] { 2, 1, 1, "2024-02-02", 10, 4 },
                new object[] { 1, 2, 3, "2024-02-03", 4, 10 },
                new object[] { 1, 1, 1, "2024-02-05", 2, 11 },
                new object[] { 2, 2, 3, "2024-02-06", 5, 4 },
                new object[] { 1, 2, 6, "2024-02-06", 1, 10 },
                new object[] { 3, 2, 4, "2024-02-10", 3, 70 },
                new object[] { 3, 2, 4, "2024-02-12", 2, 75 },
                new object[] { 4, 2, 4, "2024-02-12", 5, 100 },
                new object[] { 3, 1, 4, "2024-02-15", 1, 70 },
                new object[] { 5, 2, 4, "2024-02-12", 2, 9 },
                new object[] { 1, 1, 1, "2024-03-01", 100, 10 } })
                Execute("insert into Transactions (Goods_ID, Transaction_Type_ID, Transaction_Status_ID, Date, Unit, Unit_Cost) "
                    + "values (?, ?, ?, ?, ?, ?)", transaction);
        }

        /// <summary>
        /// A new connection is opened and disposed on each call, so none stays open between
        /// statements; parameters are unnamed and match the placeholders by position.
        /// </summary>
        public static void Execute(string sql, params object[] values)
        {
            using (SqliteConnection connection = new SqliteConnection("Data Source=" + Path))
            {
                connection.Open();
                SqliteCommand command = new SqliteCommand(sql, connection);
                foreach (object value in values)
                    command.Parameters.Add(new SqliteParameter { Value = value });
                command.ExecuteNonQuery();
            }
        }
    }

    /// <summary>
    /// The name must equal the one in each test class's Collection attribute, and
    /// ICollectionFixture makes xUnit share a single Database instance across that collection.
    /// </summary>
    [CollectionDefinition("Database")]
    public class DatabaseCollection : ICollectionFixture<Database>
    {
    }
}
