/*
 * Exercises the data classes of two databases, ClsFenmevik and ClsValdaren_db1, against a live
 * database reached through TestDatabase. Each test writes rows with the classes' Add and Update,
 * or with raw SQL through TestDatabase.Scalar. It then reads them back with GetRecord, GetRecords
 * or counting queries. Several tests switch the thread's culture to show that dates and fractions
 * reach the server the same way under any culture, and restore it in a finally block. Others set
 * the static replicationActive and debugExceptionsMode flags, which every later call would see, so
 * they reset them in finally too. Tests using the fixed keys 901 to 912 delete those rows at the
 * end.
 */
using System;
using System.Collections;
using System.Globalization;
using System.Linq;
using System.Threading;
using AlnoVex;
using Xunit;

namespace Octopus.Tests
{
    /// <summary>
    /// The data layers' own classes against the SQL Server stand-in (scripts/test starts it with
    /// the databases of db/).
    /// </summary>
    [Collection("database")]
    public class DataLayerTests
    {
        /// <summary>
        /// xUnit creates a new instance for every test, so the connection is set up before each
        /// one. The "database" collection keeps these tests from running in parallel with other
        /// classes in it, which matters because the static flags below are shared.
        /// </summary>
        public DataLayerTests() { TestDatabase.Connect(); }

        [Fact]
        public void FenmevikTableAddGetUpdateDelete()
        {
            // market_id is left unset: Add has to fill it from the row the database creates, which
            // is why the next assertion expects a positive id.
            var market = new ClsFenmevik.ClsMarket { market_name = "سوق الاختبار", market_name_en = "Test market", market_status = 1 };
            Assert.True(market.Add());
            Assert.True(market.market_id > 0);

            // A fresh object built from the key alone, so the values it shows after GetRecord come
            // from the database and not from the object that was added.
            var byKey = new ClsFenmevik.ClsMarket(market.market_id);
            Assert.True(byKey.GetRecord());
            Assert.Equal("سوق الاختبار", byKey.market_name);
            // Functions.GetRecord takes a raw WHERE clause. The N prefix makes the literal
            // Unicode, and the matching row comes back through the out parameter.
            Assert.True(ClsFenmevik.ClsMarket.Functions.GetRecord("market_name_en=N'Test market'", out var byCondition));
            Assert.Equal(market.market_id, byCondition.market_id);
            // Other markets with status 1 may already exist, so the list is only checked to
            // contain this row.
            Assert.True(ClsFenmevik.ClsMarket.Functions.GetRecords("market_status=1", out ArrayList many));
            Assert.Contains(many.Cast<ClsFenmevik.ClsMarket>(), m => m.market_id == market.market_id);

            // Two copies of the row each write only the column they changed.
            var other = new ClsFenmevik.ClsMarket(market.market_id);
            // byKey and other now hold the same loaded row. If Update wrote back every column, the
            // second Update would restore the old market_url. The assertions below show that both
            // changes survive.
            Assert.True(other.GetRecord());
            byKey.market_url = "http://127.0.0.1/market";
            Assert.True(byKey.Update());
            other.market_name_en = "Renamed market";
            Assert.True(other.Update());
            var read = new ClsFenmevik.ClsMarket(market.market_id);
            Assert.True(read.GetRecord());
            Assert.Equal("http://127.0.0.1/market", read.market_url);
            Assert.Equal("Renamed market", read.market_name_en);

            Assert.True(read.Delete());
            // For a key with no row, this static GetRecord still answers true and sets the out
            // value to null. The call succeeded, but nothing matched.
            Assert.True(ClsFenmevik.ClsMarket.Functions.GetRecord("market_id=" + market.market_id, out var gone));
            Assert.Null(gone);
        }

        [Fact]
        public void ValdarenTableAddGetUpdateDelete()
        {
            // Unlike Market, this table's key is supplied by the caller, so the fixed key 901 is
            // chosen here.
            var title = new ClsValdaren_db1.ClsTitles { title_id = 901, title_level = 3, title_name = "Tester" };
            Assert.True(title.Add());

            var byKey = new ClsValdaren_db1.ClsTitles(901);
            Assert.True(byKey.GetRecord());
            Assert.Equal("Tester", byKey.title_name);
            Assert.True(ClsValdaren_db1.ClsTitles.Functions.GetRecord("title_name=N'Tester'", out var byCondition));
            Assert.Equal(3, byCondition.title_level);
            Assert.True(ClsValdaren_db1.ClsTitles.Functions.GetRecords("title_level=3", out ArrayList many));
            // Single with a predicate requires exactly one element of the list to have id 901, so
            // a duplicate row would fail the test.
            Assert.Single(many.Cast<ClsValdaren_db1.ClsTitles>(), t => t.title_id == 901);

            // The same two-copies check as the market test, this time on title_name in one copy
            // and title_level in the other.
            var other = new ClsValdaren_db1.ClsTitles(901);
            Assert.True(other.GetRecord());
            byKey.title_name = "Senior tester";
            Assert.True(byKey.Update());
            other.title_level = 4;
            Assert.True(other.Update());
            var read = new ClsValdaren_db1.ClsTitles(901);
            Assert.True(read.GetRecord());
            Assert.Equal("Senior tester", read.title_name);
            Assert.Equal(4, read.title_level);

            Assert.True(read.Delete());
            // GetRecords on the deleted key still answers true, but with an empty list.
            Assert.True(ClsValdaren_db1.ClsTitles.Functions.GetRecords("title_id=901", out ArrayList none));
            Assert.Empty(none);
        }

        [Fact]
        public void ValdarenUpdateWritesNullAndDateWhateverTheCulture()
        {
            // A day-first culture: DateTime.ToString() would give 05/12/2026, read by the server as 12 May.
            var culture = Thread.CurrentThread.CurrentCulture;
            // The previous culture was saved above and is put back in finally, so later tests on
            // this thread run under their usual culture.
            Thread.CurrentThread.CurrentCulture = new CultureInfo("en-GB");
            try
            {
                // alert_emp starts with a value so that the Update below must turn it into NULL,
                // not just leave it empty.
                var alert = new ClsValdaren_db1.ClsAlert { alert_id = 902, alert_branch = 1, alert_emp = 1, alert_date = new DateTime(2026, 1, 2), alert_type = 1, alert_entity = 1 };
                Assert.True(alert.Add());
                alert.alert_emp = null;
                // Day 5 and month 12 are both valid months, so a swapped reading would be stored
                // without error; only the equality check after reading back catches it. The time
                // part checks that hours and minutes are kept too.
                alert.alert_date = new DateTime(2026, 12, 5, 10, 30, 0);
                Assert.True(alert.Update());

                var read = new ClsValdaren_db1.ClsAlert(902);
                Assert.True(read.GetRecord());
                Assert.Null(read.alert_emp);
                Assert.Equal(new DateTime(2026, 12, 5, 10, 30, 0), read.alert_date);
                Assert.True(read.Delete());

                // ClsTempTrans is read through the instance GetRecord with a WHERE clause and an
                // out object, a different read path from the keyed constructor. Its row is then
                // removed with raw SQL.
                Assert.True(new ClsValdaren_db1.ClsTempTrans { id = 902, date = new DateTime(2026, 12, 5), state = 1 }.Add());
                Assert.True(new ClsValdaren_db1.ClsTempTrans().GetRecord("id=902", out var trans));
                Assert.Equal(new DateTime(2026, 12, 5), trans.date);
                TestDatabase.Scalar("DELETE FROM [tempTrans] WHERE id=902");
            }
            finally { Thread.CurrentThread.CurrentCulture = culture; }
        }

        [Fact]
        public void ValdarenAddAndUpdateWriteAFractionWhateverTheCulture()
        {
            // A comma-decimal culture: double.ToString() would give 12,5, which the server can't convert to FLOAT.
            var culture = Thread.CurrentThread.CurrentCulture;
            // Under de-DE, 12.5 is written as 12,5.
            Thread.CurrentThread.CurrentCulture = new CultureInfo("de-DE");
            try
            {
                // 12.5 and 7.25 are exact binary fractions, so the doubles read back can be
                // compared with plain equality.
                var shipment = new ClsValdaren_db1.ClsShipment { ship_id = 903, ship_date = new DateTime(2026, 12, 5), ship_destination = 1, ship_supplier = 1, ship_cost = 12.5 };
                Assert.True(shipment.Add());
                var read = new ClsValdaren_db1.ClsShipment(903);
                Assert.True(read.GetRecord());
                Assert.Equal(12.5, read.ship_cost);

                read.ship_cost = 7.25;
                Assert.True(read.Update());
                // GetRecord on the same object reloads it from the database. The check therefore
                // only passes if 7.25 was actually stored.
                Assert.True(read.GetRecord());
                Assert.Equal(7.25, read.ship_cost);
                Assert.True(read.Delete());
            }
            finally { Thread.CurrentThread.CurrentCulture = culture; }
        }

        [Fact]
        public void ValdarenUpdateOfAChangedKeyMovesTheLoadedRow()
        {
            // Each row is loaded under key 911, given the free key 912 and updated: the loaded row takes it.
            TestDatabase.Scalar("INSERT INTO [Item_image] (image_id) VALUES (911)");
            TestDatabase.Scalar("INSERT INTO [lookup_titles] (lut_id, lut_status) VALUES (911, 1)");
            TestDatabase.Scalar("INSERT INTO [Account_Guide] (Account_ID, Account_Current_Amount, Account_Status, Account_State) VALUES (911, 0, 1, 1)");
            TestDatabase.Scalar("INSERT INTO [client] (client_id) VALUES (911)");
            TestDatabase.Scalar("INSERT INTO [accounts] (acc_id, acc_Debit_amount, acc_Credit_amount, acc_is_cost_center, acc_date, acc_type, acc_state) VALUES (911, 0, 0, 0, '2026-01-02', 1, 1)");
            TestDatabase.Scalar("INSERT INTO [Attributes] (attribute_id, attribute_status) VALUES (911, 1)");
            TestDatabase.Scalar("INSERT INTO [item_AddRemove] (iar_id, iar_date, iar_amount, iar_cost, iar_emp, iar_branch, iar_adjustOnly) VALUES (911, '2026-01-02T00:00:00', 0, 0, 1, 1, 0)");

            var image = new ClsValdaren_db1.ClsItem_image(911);
            Assert.True(image.GetRecord());
            // The key property is changed after loading. Update has to find the row by the key it
            // was loaded with (911) and write the new key into it, so no row is left at 911 and
            // none is created beside it.
            image.image_id = 912;
            Assert.True(image.Update());
            var title = new ClsValdaren_db1.ClsLookup_titles(911);
            Assert.True(title.GetRecord());
            title.lut_id = 912;
            Assert.True(title.Update());
            var guide = new ClsValdaren_db1.ClsAccount_Guide(911);
            Assert.True(guide.GetRecord());
            guide.Account_ID = 912;
            Assert.True(guide.Update());
            var client = new ClsValdaren_db1.ClsClient(911);
            Assert.True(client.GetRecord());
            client.client_id = 912;
            Assert.True(client.Update());
            var account = new ClsValdaren_db1.ClsAccounts(911);
            Assert.True(account.GetRecord());
            account.acc_id = 912;
            Assert.True(account.Update());
            var attribute = new ClsValdaren_db1.ClsAttributes(911);
            Assert.True(attribute.GetRecord());
            attribute.attribute_id = 912;
            Assert.True(attribute.Update());
            // item_AddRemove is keyed on its date as well: both keys change.
            var addRemove = new ClsValdaren_db1.ClsItem_AddRemove(911, new DateTime(2026, 1, 2));
            Assert.True(addRemove.GetRecord());
            addRemove.iar_id = 912;
            addRemove.iar_date = new DateTime(2026, 1, 3);
            Assert.True(addRemove.Update());
            // The count confirms that the row carries both new key parts, id 912 and 3 January.
            Assert.Equal(1L, Convert.ToInt64(TestDatabase.Scalar("SELECT COUNT(*) FROM [item_AddRemove] WHERE iar_id=912 AND iar_date='2026-01-03T00:00:00'")));

            // For every table, the old key must have no row and the new key exactly one. The row
            // is then deleted; item_AddRemove is cleaned up by iar_id alone.
            foreach (var (table, key) in new[] { ("Item_image", "image_id"), ("lookup_titles", "lut_id"), ("Account_Guide", "Account_ID"), ("client", "client_id"), ("accounts", "acc_id"), ("Attributes", "attribute_id"), ("item_AddRemove", "iar_id") })
            {
                Assert.Equal(0L, Convert.ToInt64(TestDatabase.Scalar($"SELECT COUNT(*) FROM [{table}] WHERE {key}=911")));
                Assert.Equal(1L, Convert.ToInt64(TestDatabase.Scalar($"SELECT COUNT(*) FROM [{table}] WHERE {key}=912")));
                TestDatabase.Scalar($"DELETE FROM [{table}] WHERE {key}=912");
            }
        }

        [Fact]
        public void FenmevikUpdateOfAChangedKeyMovesTheLoadedRow()
        {
            // Both tables have two-part keys; the row is inserted under (911, 1).
            TestDatabase.Scalar("INSERT INTO [temp_Search_word_excel_products] (tse_sw_id, tse_ep_id) VALUES (911, 1)");
            TestDatabase.Scalar("INSERT INTO [lookup_values] (luv_id, luv_title_id, luv_name, luv_status) VALUES (911, 1, N'old', 1)");

            // Only the second key part changes, from 1 to 2, so the row must move within the same
            // tse_sw_id.
            var word = new ClsFenmevik.ClsTemp_Search_word_excel_products(911, 1);
            Assert.True(word.GetRecord());
            word.tse_ep_id = 2;
            Assert.True(word.Update());
            // Here only the first part of the two-part key, luv_id, changes, from 911 to 912.
            var value = new ClsFenmevik.ClsLookup_values(911, 1);
            Assert.True(value.GetRecord());
            value.luv_id = 912;
            Assert.True(value.Update());

            // The two counts are joined as text, so "0,1" means no row under the old key and one
            // under the new.
            Assert.Equal("0,1", TestDatabase.Scalar("SELECT COUNT(*) FROM [temp_Search_word_excel_products] WHERE tse_sw_id=911 AND tse_ep_id=1") + "," + TestDatabase.Scalar("SELECT COUNT(*) FROM [temp_Search_word_excel_products] WHERE tse_sw_id=911 AND tse_ep_id=2"));
            Assert.Equal("0,1", TestDatabase.Scalar("SELECT COUNT(*) FROM [lookup_values] WHERE luv_id=911") + "," + TestDatabase.Scalar("SELECT COUNT(*) FROM [lookup_values] WHERE luv_id=912"));
            TestDatabase.Scalar("DELETE FROM [temp_Search_word_excel_products] WHERE tse_sw_id=911");
            TestDatabase.Scalar("DELETE FROM [lookup_values] WHERE luv_id=912");
        }

        [Fact]
        public void FenmevikAddWithAnImageKeepsTheNewIdentity()
        {
            // diagram_id is not set, so Add must read back the id of the new row even when an
            // image parameter is part of the insert.
            var diagram = new ClsFenmevik.ClsSysdiagrams { name = "test diagram", principal_id = 1, definition = new System.Drawing.Bitmap(1, 1) };
            Assert.True(diagram.Add());
            Assert.True(diagram.diagram_id > 0);
            // Reading the name by the returned id shows that the id belongs to the row just added.
            Assert.Equal("test diagram", TestDatabase.Scalar("SELECT name FROM [sysdiagrams] WHERE diagram_id=" + diagram.diagram_id));
        }

        [Fact]
        public void FenmevikAddAndUpdateWriteDateAndPriceWhateverTheCulture()
        {
            // A day-first, comma-decimal culture: ToString() would give 25.12.2026 and 12,5.
            var culture = Thread.CurrentThread.CurrentCulture;
            Thread.CurrentThread.CurrentCulture = new CultureInfo("de-DE");
            try
            {
                // The key has two parts, product 904 and market 11. Day 25 can't be read as a
                // month, and 2 January swapped would become 1 February, so a date read month-first
                // is rejected or stored wrong.
                var price = new ClsFenmevik.ClsMarket_products_prices { markpr_pr_id = 904, markpr_market_id = 11, markpr_updated_date = new DateTime(2026, 12, 25, 10, 30, 0), markpr_current_price = 12.5m, markpr_expiry_date = new DateTime(2027, 1, 2) };
                Assert.True(price.Add());
                var read = new ClsFenmevik.ClsMarket_products_prices(904, 11);
                Assert.True(read.GetRecord());
                Assert.Equal(new DateTime(2026, 12, 25, 10, 30, 0), read.markpr_updated_date);
                Assert.Equal(12.5m, read.markpr_current_price);
                Assert.Equal(new DateTime(2027, 1, 2), read.markpr_expiry_date);

                // markpr_price_before_disc was not set by Add, so this checks that Update writes a
                // decimal column that starts out empty.
                read.markpr_price_before_disc = 14.25m;
                read.markpr_expiry_date = new DateTime(2027, 3, 4);
                Assert.True(read.Update());
                Assert.True(read.GetRecord());
                Assert.Equal(14.25m, read.markpr_price_before_disc);
                Assert.Equal(new DateTime(2027, 3, 4), read.markpr_expiry_date);
                Assert.True(read.Delete());
            }
            finally { Thread.CurrentThread.CurrentCulture = culture; }
        }

        [Fact]
        public void ValdarenGetRecordOfAMissingKeyReleasesItsConnection()
        {
            // More misses than the connection pool's 100 connections: a reader left open keeps its connection.
            for (int i = 0; i < 101; i++)
                Assert.False(new ClsValdaren_db1.ClsBranch(999).GetRecord());
            // After 101 misses, a hit must still get a connection. If each miss kept its reader
            // open, the pool's 100 connections would all be taken and this call would wait for
            // one.
            Assert.True(new ClsValdaren_db1.ClsBranch(1).GetRecord());
        }

        [Fact]
        public void ChangeIsRecordedForReplicationWithIdFromIdGen()
        {
            // The start_id of this registry row is the next id that will be handed out for
            // transactions of branch 1.
            const string nextTransactionId = "SELECT start_id FROM idregistery WHERE table_name='transactions' AND branch_id=1";
            long before = Convert.ToInt64(ClsFenmevik.sqlEngine.ExecuteScalar(nextTransactionId));
            // While this static flag is true, ClsFenmevik writes are recorded as transactions.
            // Resetting it in finally stops later tests from recording theirs.
            ClsFenmevik.replicationActive = true;
            try
            {
                var market = new ClsFenmevik.ClsMarket { market_name = "سوق منسوخ", market_status = 1 };
                Assert.True(market.Add());
            }
            finally { ClsFenmevik.replicationActive = false; }

            // The trans column holds the statement text, so the row is found by the market name
            // inside it.
            Assert.True(ClsFenmevik.ClsTransactions.Functions.GetRecords("trans LIKE N'%سوق منسوخ%'", out ArrayList rows));
            var recorded = Assert.Single(rows.Cast<ClsFenmevik.ClsTransactions>());
            Assert.StartsWith("INSERT INTO [Market]", recorded.trans);
            // The recorded id equals the start_id read before the Add, and the registry has moved
            // on by one. So the id was taken from the registry and the registry was advanced.
            Assert.Equal(before, recorded.id);
            Assert.Equal(before + 1, Convert.ToInt64(ClsFenmevik.sqlEngine.ExecuteScalar(nextTransactionId)));
        }

        [Fact]
        public void DataClassErrorPath()
        {
            // The data classes answer false, or rethrow in debugExceptionsMode.
            Assert.False(ClsFenmevik.ClsMarket.Functions.GetRecord("no_such_column=1", out _));
            // This is a static flag, so it is reset in finally to keep later tests on the
            // false-answer path.
            ClsFenmevik.debugExceptionsMode = true;
            try { Assert.ThrowsAny<Exception>(() => ClsFenmevik.ClsMarket.Functions.GetRecord("no_such_column=1", out _)); }
            finally { ClsFenmevik.debugExceptionsMode = false; }
        }
    }
}
