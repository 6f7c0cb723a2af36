/*
 * Drives Sellelor.SQLDataAdapter.FullUpdate against the shared database, then checks both what it
 * saved and what it logged. The FullUpdate helper prepares two outside inputs: a boot.stt file
 * beside the running program and the transactions counter under HKLM\Software\Tiffany. It then
 * passes in a SqlDataAdapter whose commands the test builds itself. Each test draws its row ids
 * and counter from random numbers, so its rows and logged transaction ids stay apart from those of
 * other runs. The tables and the logs are then read back with plain queries.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Microsoft.Win32;
using Xunit;

namespace Octopus.Tests
{
    /// <summary>
    /// Sellelor.SQLDataAdapter.FullUpdate: the added, deleted and changed rows of a table are saved,
    /// and each is logged as a statement in transactions and Replicated_Transactions under the next
    /// id of the registry counter, with a row for every other active branch.
    /// </summary>
    [Collection("database")]
    public class SQLDataAdapterTests
    {
        public SQLDataAdapterTests() { TestDatabase.Connect(); }

        /// <summary>
        /// Fills a fresh DataTable using CGlobal's connection string, and the adapter opens and
        /// closes the connection itself. For a batch of several statements, only the first result
        /// set ends up in the table.
        /// </summary>
        static DataTable Query(string sql)
        {
            var table = new DataTable();
            new SqlDataAdapter(sql, CGlobal.ConnectionString).Fill(table);
            return table;
        }

        /// <summary>
        /// Runs FullUpdate as branch 1 of several, with the next transaction id the registry counter plus 1.
        /// boot.stt, beside the program that runs (here the test runner), holds each character's code doubled.
        /// </summary>
        static void FullUpdate(SqlDataAdapter adapter, DataTable table, long counter)
        {
            string boot = Path.Combine(Application.StartupPath, "boot.stt");
            // Every character in this text has a code below 128, so doubling it still fits in a
            // byte without wrapping.
            File.WriteAllBytes(boot, "multi\n1\n\n\n\n\n1,1,999999999999999".Select(c => (byte)(c * 2)).ToArray());
            // The counter is written as decimal text. After the update it is expected to have
            // risen by one for each logged statement.
            using (var key = Registry.LocalMachine.CreateSubKey(@"Software\Tiffany"))
                key.SetValue("transactions", counter.ToString());
            try
            {
                new Sellelor.SQLDataAdapter(adapter).FullUpdate(table);
            }
            finally
            {
                // The boot file is removed even when FullUpdate throws, while the registry value
                // stays as set.
                File.Delete(boot);
            }
        }

        [Fact]
        public void FullUpdateSavesAndLogsAddedDeletedAndChangedRows()
        {
            var random = new Random();
            // With n from 1 to 999999 the counter runs from 900000000010 to 909999990000 in steps
            // of 10. Two runs with different n therefore never share the ids counter+1 to
            // counter+3.
            long counter = 900000000000L + random.Next(1, 1000000) * 10L;
            // Stepping by 3 keeps each run's triple of ids apart from any other run's. For a draw
            // of 5, the ids are 100015, 100016 and 100017.
            int added = 100000 + random.Next(1, 1000000) * 3, deleted = added + 1, changed = added + 2;
            long branchId = 5000 + random.Next(1, 900000);
            // A new active branch gets its own rows in the branch tables, which the test can later
            // count by branchId.
            Assert.True(new ClsFenmevik.ClsBranch(branchId) { br_name = "فرع " + branchId, br_reposit = 0, br_active = 1, br_Seed = 1 }.Add());
            var connection = new SqlConnection(CGlobal.ConnectionString);
            connection.Open();
            // Only the rows to delete and to change exist beforehand; the added id reaches the
            // table through FullUpdate.
            new SqlCommand("INSERT INTO titles (title_id, title_level, title_name) VALUES (" + deleted + ", 4, N'مؤقت'), (" + changed + ", 4, N'كاشير')", connection).ExecuteNonQuery();
            connection.Close();

            // The adapter shares the closed connection, and SqlDataAdapter opens and closes it
            // around Fill and around each command it runs.
            var adapter = new SqlDataAdapter("SELECT title_id, title_level, title_name FROM titles WHERE title_id IN (" + deleted + ", " + changed + ")", connection);
            adapter.InsertCommand = new SqlCommand("INSERT INTO titles (title_id, title_level, title_name) VALUES (@title_id, @title_level, @title_name)", connection);
            adapter.InsertCommand.Parameters.Add("@title_id", SqlDbType.Int, 0, "title_id");
            adapter.InsertCommand.Parameters.Add("@title_level", SqlDbType.Int, 0, "title_level");
            adapter.InsertCommand.Parameters.Add("@title_name", SqlDbType.NVarChar, 0, "title_name");
            adapter.UpdateCommand = new SqlCommand("UPDATE titles SET title_name = @title_name WHERE title_id = @title_id", connection);
            adapter.UpdateCommand.Parameters.Add("@title_name", SqlDbType.NVarChar, 0, "title_name");
            adapter.UpdateCommand.Parameters.Add("@title_id", SqlDbType.Int, 0, "title_id");
            adapter.DeleteCommand = new SqlCommand("DELETE FROM titles WHERE title_id = @title_id", connection);
            // A deleted row has no current version, so the key must come from its original values.
            adapter.DeleteCommand.Parameters.Add("@title_id", SqlDbType.Int, 0, "title_id").SourceVersion = DataRowVersion.Original;
            var table = new DataTable("titles");
            adapter.Fill(table);
            // Setting the key after Fill lets Rows.Find locate the rows to delete and to change.
            table.PrimaryKey = new[] { table.Columns["title_id"] };
            // The apostrophe checks that the logged INSERT doubles it inside the quoted literal,
            // as the expected 'O''Brien' shows.
            table.Rows.Add(added, 4, "O'Brien");
            table.Rows.Find(deleted).Delete();
            table.Rows.Find(changed)["title_name"] = "كاشير أول";
            FullUpdate(adapter, table, counter);

            // No pending changes remain, so every row was saved and then accepted.
            Assert.Null(table.GetChanges());
            var titles = Query("SELECT title_id, title_name FROM titles WHERE title_id IN (" + added + ", " + deleted + ", " + changed + ") ORDER BY title_id").Rows;
            Assert.Equal(new object[] { added, "O'Brien" }, titles[0].ItemArray);
            Assert.Equal(new object[] { changed, "كاشير أول" }, titles[1].ItemArray);
            Assert.Equal(2, titles.Count);

            // Added rows are logged first, then deleted, then changed ones.
            string[] statements = {
                "INSERT INTO [titles] (title_id,title_level,title_name) VALUES (" + added + ",4,'O''Brien')",
                "DELETE FROM [titles] WHERE title_id=" + deleted,
                "UPDATE [titles] SET title_name='كاشير أول' WHERE title_id=" + changed };
            // The three statements take the next three ids after the counter, in the order added,
            // deleted, changed.
            string ids = (counter + 1) + ", " + (counter + 2) + ", " + (counter + 3);
            foreach (string log in new[] { "transactions", "Replicated_Transactions" })
                Assert.Equal(statements, Query("SELECT trans FROM " + log + " WHERE id IN (" + ids + ") ORDER BY id").Rows.Cast<DataRow>().Select(r => (string)r[0]));
            // Each statement gets one row for the new branch in each of the two branch tables.
            Assert.Equal(3, Query("SELECT transid FROM BranchesTransactions WHERE branchid = " + branchId + " AND transid IN (" + ids + ")").Rows.Count);
            Assert.Equal(3, Query("SELECT Transaction_Id FROM Replicated_Branches_Transactions WHERE Branch_Id = " + branchId + " AND Transaction_Id IN (" + ids + ")").Rows.Count);
            // The counter ends at the last id used, three above where it started.
            using (var key = Registry.LocalMachine.OpenSubKey(@"Software\Tiffany"))
                Assert.Equal((counter + 3).ToString(), key.GetValue("transactions"));
        }

        [Fact]
        public void AChangedImageIsLoggedWithItsColumnAndBytes()
        {
            // The counter range starts at 950000000000, so it stays clear of the other test's
            // range.
            long counter = 950000000000L + new Random().Next(1, 1000000) * 10L, typeId = 700000 + new Random().Next(1, 1000000);
            var connection = new SqlConnection(CGlobal.ConnectionString);
            connection.Open();
            var insert = new SqlCommand("INSERT INTO Item_Type (type_id, type, type_image) VALUES (" + typeId + ", N'صور', @image)", connection);
            // The stored image starts as a single byte, so the changed value is easy to tell
            // apart.
            insert.Parameters.Add("@image", SqlDbType.Image).Value = new byte[] { 1 };
            insert.ExecuteNonQuery();
            connection.Close();
            var adapter = new SqlDataAdapter("SELECT type_id, type_image FROM Item_Type WHERE type_id = " + typeId, connection);
            adapter.UpdateCommand = new SqlCommand("UPDATE Item_Type SET type_image = @type_image WHERE type_id = @type_id", connection);
            adapter.UpdateCommand.Parameters.Add("@type_image", SqlDbType.Image, 0, "type_image");
            adapter.UpdateCommand.Parameters.Add("@type_id", SqlDbType.BigInt, 0, "type_id");
            var table = new DataTable("Item_Type");
            adapter.Fill(table);
            table.PrimaryKey = new[] { table.Columns["type_id"] };
            // The update logs the new byte array as a hexadecimal literal: the bytes 0xAB and 0xCD
            // become 0xABCD.
            table.Rows[0]["type_image"] = new byte[] { 0xAB, 0xCD };
            FullUpdate(adapter, table, counter);

            // The row goes again, so the item type images job does not meet bytes that are no picture.
            object image = Query("SELECT type_image FROM Item_Type WHERE type_id = " + typeId + "; DELETE FROM Item_Type WHERE type_id = " + typeId).Rows[0][0];
            Assert.Equal(new byte[] { 0xAB, 0xCD }, image);
            Assert.Equal("UPDATE [Item_Type] SET type_image=0xABCD WHERE type_id=" + typeId, Query("SELECT trans FROM transactions WHERE id = " + (counter + 1)).Rows[0][0]);
        }
    }
}
