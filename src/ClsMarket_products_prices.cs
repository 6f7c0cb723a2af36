/*
 * Loads rows of the market_products_prices table into ClsMarket_products_prices objects. One path
 * takes a caller's SQL condition, two look up the key pair held in df_markpr_pr_id and
 * df_markpr_market_id, two fill an ArrayList with every matching row, and the navigation helpers
 * fetch the next, previous, first or last row by a chosen column. Every read maps the same eleven
 * columns in the same order, copies each value into oldData right after setting it, and calls
 * ResetChangesFlags once the row is complete. The GetRecord variants open their own SqlEngine from
 * connectionString, while GetRecords, GetAll, GetFirst and GetLast go through the shared sqlEngine
 * field. GetNext and GetPrevious only build a condition and hand it to GetRecord(condition, out).
 */
using System;
using System.Data.SqlClient;
using System.Windows.Forms;
using System.Collections;
using GenericDBEngine;

public static partial class ClsFenmevik
{

    public partial class ClsMarket_products_prices
    {

        /// <summary>
        /// Reads the first row matching a raw SQL fragment into a new object. The result is true
        /// with an object for a hit, true with null when no row matches, and false with null when
        /// anything throws and the exception is not rethrown. Callers must check both the return
        /// value and the out value for null.
        /// </summary>
        public bool GetRecord(String condition, out ClsMarket_products_prices market_products_prices)
        {

            // The fragment is placed after WHERE without changes. It may carry its own ORDER BY,
            // as GetNext and GetPrevious use, so the single row read is the first row in that
            // order. For example, condition "markpr_market_id=3" gives "SELECT * FROM
            // [market_products_prices] WHERE markpr_market_id=3".
            String query = "SELECT * FROM [market_products_prices]";
            query += " WHERE " + condition;
            // The object is created before the try so the out parameter is assigned on every path.
            // It is replaced by null when no row is found or an error is caught.
            market_products_prices = new ClsMarket_products_prices();

            SqlEngine engine;
            SqlDataReader dataReader;

            try
            {
                // A new engine is built for each call from connectionString, separate from the
                // sqlEngine field used by the list and navigation methods.
                engine = new SqlEngine(connectionString);
                // A false result from ReadData is turned into an exception, so it takes the same
                // debug and return-false path as a driver error.
                if (!engine.ReadData(query, out dataReader)) throw new Exception("Error in Get function");

                // Read is called once, so only the first row is used and any further matching rows
                // are ignored.
                if (dataReader.Read())
                {
                    // Each column is checked for DBNull, then its value is turned into text and
                    // converted back. A non-null value whose text doesn't convert to the field's
                    // type throws, and the method takes the error path.
                    if (!Convert.IsDBNull(dataReader["markpr_pr_id"]))
                    {
                        // The two key columns land in non-nullable fields: markpr_pr_id as Int64
                        // and markpr_market_id as Int32.
                        market_products_prices.markpr_pr_id = Convert.ToInt64(dataReader["markpr_pr_id"].ToString());
                    }
                    else
                        market_products_prices.markpr_pr_id = 0;

                    // Each oldData entry is set right after its field, so oldData keeps the values
                    // as loaded while the live fields may later be edited.
                    market_products_prices.oldData.markpr_pr_id = market_products_prices.markpr_pr_id;

                    if (!Convert.IsDBNull(dataReader["markpr_market_id"]))
                    {
                        market_products_prices.markpr_market_id = Convert.ToInt32(dataReader["markpr_market_id"].ToString());
                    }
                    else
                        market_products_prices.markpr_market_id = 0;

                    market_products_prices.oldData.markpr_market_id = market_products_prices.markpr_market_id;

                    if (!Convert.IsDBNull(dataReader["markpr_updated_date"]))
                    {
                        // ToString and Convert.ToDateTime both use the current thread culture, so
                        // the text round trip stays consistent within one run. The same holds for
                        // the decimal columns.
                        market_products_prices.markpr_updated_date = Convert.ToDateTime(dataReader["markpr_updated_date"].ToString());
                    }
                    else
                        market_products_prices.markpr_updated_date = null;

                    market_products_prices.oldData.markpr_updated_date = market_products_prices.markpr_updated_date;

                    if (!Convert.IsDBNull(dataReader["markpr_current_price"]))
                    {
                        market_products_prices.markpr_current_price = Convert.ToDecimal(dataReader["markpr_current_price"].ToString());
                    }
                    else
                        market_products_prices.markpr_current_price = null;

                    market_products_prices.oldData.markpr_current_price = market_products_prices.markpr_current_price;

                    if (!Convert.IsDBNull(dataReader["markpr_is_disc"]))
                    {
                        // The text must be an integer from 0 to 255. A larger value makes
                        // Convert.ToByte throw OverflowException, which is caught below.
                        market_products_prices.markpr_is_disc = Convert.ToByte(dataReader["markpr_is_disc"].ToString());
                    }
                    else
                        market_products_prices.markpr_is_disc = null;

                    market_products_prices.oldData.markpr_is_disc = market_products_prices.markpr_is_disc;

                    if (!Convert.IsDBNull(dataReader["markpr_price_before_disc"]))
                    {
                        market_products_prices.markpr_price_before_disc = Convert.ToDecimal(dataReader["markpr_price_before_disc"].ToString());
                    }
                    else
                        market_products_prices.markpr_price_before_disc = null;

                    market_products_prices.oldData.markpr_price_before_disc = market_products_prices.markpr_price_before_disc;

                    if (!Convert.IsDBNull(dataReader["markpr_expiry_date"]))
                    {
                        market_products_prices.markpr_expiry_date = Convert.ToDateTime(dataReader["markpr_expiry_date"].ToString());
                    }
                    else
                        market_products_prices.markpr_expiry_date = null;

                    market_products_prices.oldData.markpr_expiry_date = market_products_prices.markpr_expiry_date;

                    if (!Convert.IsDBNull(dataReader["markpr_status"]))
                    {
                        market_products_prices.markpr_status = Convert.ToByte(dataReader["markpr_status"].ToString());
                    }
                    else
                        market_products_prices.markpr_status = null;

                    market_products_prices.oldData.markpr_status = market_products_prices.markpr_status;

                    if (!Convert.IsDBNull(dataReader["markpr_p_id"]))
                    {
                        // markpr_p_id, markpr_prf_id and markpr_location_id are nullable Int32
                        // fields, unlike the key column markpr_market_id.
                        market_products_prices.markpr_p_id = Convert.ToInt32(dataReader["markpr_p_id"].ToString());
                    }
                    else
                        market_products_prices.markpr_p_id = null;

                    market_products_prices.oldData.markpr_p_id = market_products_prices.markpr_p_id;

                    if (!Convert.IsDBNull(dataReader["markpr_prf_id"]))
                    {
                        market_products_prices.markpr_prf_id = Convert.ToInt32(dataReader["markpr_prf_id"].ToString());
                    }
                    else
                        market_products_prices.markpr_prf_id = null;

                    market_products_prices.oldData.markpr_prf_id = market_products_prices.markpr_prf_id;

                    if (!Convert.IsDBNull(dataReader["markpr_location_id"]))
                    {
                        market_products_prices.markpr_location_id = Convert.ToInt32(dataReader["markpr_location_id"].ToString());
                    }
                    else
                        market_products_prices.markpr_location_id = null;

                    market_products_prices.oldData.markpr_location_id = market_products_prices.markpr_location_id;

                    // Runs only after all eleven fields and their oldData copies have been
                    // assigned, so the flags are reset against the complete loaded row.
                    market_products_prices.ResetChangesFlags();
                }
                else
                    market_products_prices = null;

                // The reader is closed only on this success path.
                dataReader.Close();
                return true;
            }
            catch (Exception ex)
            {
                // With debugMode on, the exception message is shown in a MessageBox before
                // anything else happens.
                if (debugMode)
                    MessageBox.Show(ex.Message);

                // With debugExceptionsMode on, the exception leaves the method instead of falling
                // through to the false return.
                if (debugExceptionsMode)
                    throw ex;
            }

            // Reached only when the exception was swallowed. Any partly filled object is dropped
            // so the caller never gets a half-loaded record.
            market_products_prices = null;
            return false;
        }

        /// <summary>
        /// Reloads this instance from the row whose key matches df_markpr_pr_id and
        /// df_markpr_market_id. Unlike the out overloads, a missing row counts as a failure and
        /// makes the method return false.
        /// </summary>
        public bool GetRecord()
        {

            try
            {
                // The condition is built as " WHERE a='..' AND b='..' AND " and then has its last
                // five characters, " AND ", cut off. For example, with df values 7 and 3 it
                // becomes " WHERE markpr_pr_id='7' AND markpr_market_id='3'".
                String condition = " WHERE ";
                condition += "markpr_pr_id='" + this.df_markpr_pr_id.ToString() + "' AND ";
                condition += "markpr_market_id='" + this.df_markpr_market_id.ToString() + "' AND ";
                condition = condition.Substring(0, condition.Length - 5);
                // The condition already starts with " WHERE ", so the query is a plain
                // concatenation here, unlike the condition overload.
                String query = "SELECT * FROM [market_products_prices]" + condition;

                SqlEngine engine;
                SqlDataReader dataReader;

                try
                {
                    // A new engine is built for this call, as in the condition overload.
                    engine = new SqlEngine(connectionString);
                    if (!engine.ReadData(query, out dataReader)) throw new Exception("Error in Get function");

                    if (dataReader.Read())
                    {
                        // The fields of this are overwritten one at a time. Since nothing is
                        // assigned before Read succeeds, a missing row leaves every field as it
                        // was.
                        if (!Convert.IsDBNull(dataReader["markpr_pr_id"]))
                        {
                            this.markpr_pr_id = Convert.ToInt64(dataReader["markpr_pr_id"].ToString());
                        }
                        else
                            this.markpr_pr_id = 0;

                        oldData.markpr_pr_id = this.markpr_pr_id;

                        if (!Convert.IsDBNull(dataReader["markpr_market_id"]))
                        {
                            this.markpr_market_id = Convert.ToInt32(dataReader["markpr_market_id"].ToString());
                        }
                        else
                            this.markpr_market_id = 0;

                        oldData.markpr_market_id = this.markpr_market_id;

                        if (!Convert.IsDBNull(dataReader["markpr_updated_date"]))
                        {
                            this.markpr_updated_date = Convert.ToDateTime(dataReader["markpr_updated_date"].ToString());
                        }
                        else
                            this.markpr_updated_date = null;

                        oldData.markpr_updated_date = this.markpr_updated_date;

                        if (!Convert.IsDBNull(dataReader["markpr_current_price"]))
                        {
                            this.markpr_current_price = Convert.ToDecimal(dataReader["markpr_current_price"].ToString());
                        }
                        else
                            this.markpr_current_price = null;

                        oldData.markpr_current_price = this.markpr_current_price;

                        if (!Convert.IsDBNull(dataReader["markpr_is_disc"]))
                        {
                            this.markpr_is_disc = Convert.ToByte(dataReader["markpr_is_disc"].ToString());
                        }
                        else
                            this.markpr_is_disc = null;

                        oldData.markpr_is_disc = this.markpr_is_disc;

                        if (!Convert.IsDBNull(dataReader["markpr_price_before_disc"]))
                        {
                            this.markpr_price_before_disc = Convert.ToDecimal(dataReader["markpr_price_before_disc"].ToString());
                        }
                        else
                            this.markpr_price_before_disc = null;

                        oldData.markpr_price_before_disc = this.markpr_price_before_disc;

                        if (!Convert.IsDBNull(dataReader["markpr_expiry_date"]))
                        {
                            this.markpr_expiry_date = Convert.ToDateTime(dataReader["markpr_expiry_date"].ToString());
                        }
                        else
                            this.markpr_expiry_date = null;

                        oldData.markpr_expiry_date = this.markpr_expiry_date;

                        if (!Convert.IsDBNull(dataReader["markpr_status"]))
                        {
                            this.markpr_status = Convert.ToByte(dataReader["markpr_status"].ToString());
                        }
                        else
                            this.markpr_status = null;

                        oldData.markpr_status = this.markpr_status;

                        if (!Convert.IsDBNull(dataReader["markpr_p_id"]))
                        {
                            this.markpr_p_id = Convert.ToInt32(dataReader["markpr_p_id"].ToString());
                        }
                        else
                            this.markpr_p_id = null;

                        oldData.markpr_p_id = this.markpr_p_id;

                        if (!Convert.IsDBNull(dataReader["markpr_prf_id"]))
                        {
                            this.markpr_prf_id = Convert.ToInt32(dataReader["markpr_prf_id"].ToString());
                        }
                        else
                            this.markpr_prf_id = null;

                        oldData.markpr_prf_id = this.markpr_prf_id;

                        if (!Convert.IsDBNull(dataReader["markpr_location_id"]))
                        {
                            this.markpr_location_id = Convert.ToInt32(dataReader["markpr_location_id"].ToString());
                        }
                        else
                            this.markpr_location_id = null;

                        oldData.markpr_location_id = this.markpr_location_id;

                        // The flags are reset only after this holds the complete row and its
                        // oldData copy.
                        this.ResetChangesFlags();
                    }
                    else
                    {
                        // The reader is closed before the throw because the close on the success
                        // path below is never reached.
                        dataReader.Close();
                        // This exception is caught by the inner catch right below, which turns
                        // "not found" into a false return unless debugExceptionsMode is on.
                        throw new Exception("Record not found");
                    }

                    dataReader.Close();
                    return true;
                }
                catch (Exception ex)
                {
                    // The inner catch handles driver errors, a failed ReadData and "Record not
                    // found" alike.
                    if (debugMode)
                        MessageBox.Show(ex.Message);

                    // A rethrow from here lands in the outer catch. That catch shows the message
                    // again when debugMode is on, then rethrows to the caller.
                    if (debugExceptionsMode)
                        throw ex;
                }
            }
            catch (Exception ex)
            {
                // This outer catch receives the exceptions rethrown by the inner handler and
                // applies the same debug rules to them.
                if (debugMode)
                    MessageBox.Show(ex.Message);

                if (debugExceptionsMode)
                    throw ex;
            }

            // Reached on every failure that isn't rethrown. This may then hold values from before
            // the call, or values from a partly read row if a conversion threw.
            return false;
        }

        /// <summary>
        /// Looks up the same key pair as the parameterless overload, but fills a new object instead
        /// of this. It keeps the condition overload's rule: true with null means no row was found.
        /// </summary>
        public bool GetRecord(out ClsMarket_products_prices market_products_prices)
        {
            // Same condition build as above. With df values 7 and 3 the trimmed text is " WHERE
            // markpr_pr_id='7' AND markpr_market_id='3'".
            String condition = " WHERE ";
            condition += "markpr_pr_id='" + this.df_markpr_pr_id.ToString() + "' AND ";
            condition += "markpr_market_id='" + this.df_markpr_market_id.ToString() + "' AND ";
            condition = condition.Substring(0, condition.Length - 5);

            // Created before the try from the two df key values, so the out parameter is set even
            // if the read fails. It is cleared to null on no row or error.
            market_products_prices = new ClsMarket_products_prices(this.df_markpr_pr_id, this.df_markpr_market_id);
            String query = "SELECT * FROM [market_products_prices]" + condition;

            SqlEngine engine;
            SqlDataReader dataReader;

            try
            {
                // Another engine built for this call alone from connectionString.
                engine = new SqlEngine(connectionString);
                if (!engine.ReadData(query, out dataReader)) throw new Exception("Error in Get function");

                if (dataReader.Read())
                {
                    // The mapping matches the other overloads, with the key columns falling back
                    // to 0 and the other columns to null.
                    if (!Convert.IsDBNull(dataReader["markpr_pr_id"]))
                    {
                        market_products_prices.markpr_pr_id = Convert.ToInt64(dataReader["markpr_pr_id"].ToString());
                    }
                    else
                        market_products_prices.markpr_pr_id = 0;

                    market_products_prices.oldData.markpr_pr_id = market_products_prices.markpr_pr_id;

                    if (!Convert.IsDBNull(dataReader["markpr_market_id"]))
                    {
                        market_products_prices.markpr_market_id = Convert.ToInt32(dataReader["markpr_market_id"].ToString());
                    }
                    else
                        market_products_prices.markpr_market_id = 0;

                    market_products_prices.oldData.markpr_market_id = market_products_prices.markpr_market_id;

                    if (!Convert.IsDBNull(dataReader["markpr_updated_date"]))
                    {
                        market_products_prices.markpr_updated_date = Convert.ToDateTime(dataReader["markpr_updated_date"].ToString());
                    }
                    else
                        market_products_prices.markpr_updated_date = null;

                    market_products_prices.oldData.markpr_updated_date = market_products_prices.markpr_updated_date;

                    if (!Convert.IsDBNull(dataReader["markpr_current_price"]))
                    {
                        market_products_prices.markpr_current_price = Convert.ToDecimal(dataReader["markpr_current_price"].ToString());
                    }
                    else
                        market_products_prices.markpr_current_price = null;

                    market_products_prices.oldData.markpr_current_price = market_products_prices.markpr_current_price;

                    if (!Convert.IsDBNull(dataReader["markpr_is_disc"]))
                    {
                        market_products_prices.markpr_is_disc = Convert.ToByte(dataReader["markpr_is_disc"].ToString());
                    }
                    else
                        market_products_prices.markpr_is_disc = null;

                    market_products_prices.oldData.markpr_is_disc = market_products_prices.markpr_is_disc;

                    if (!Convert.IsDBNull(dataReader["markpr_price_before_disc"]))
                    {
                        market_products_prices.markpr_price_before_disc = Convert.ToDecimal(dataReader["markpr_price_before_disc"].ToString());
                    }
                    else
                        market_products_prices.markpr_price_before_disc = null;

                    market_products_prices.oldData.markpr_price_before_disc = market_products_prices.markpr_price_before_disc;

                    if (!Convert.IsDBNull(dataReader["markpr_expiry_date"]))
                    {
                        market_products_prices.markpr_expiry_date = Convert.ToDateTime(dataReader["markpr_expiry_date"].ToString());
                    }
                    else
                        market_products_prices.markpr_expiry_date = null;

                    market_products_prices.oldData.markpr_expiry_date = market_products_prices.markpr_expiry_date;

                    if (!Convert.IsDBNull(dataReader["markpr_status"]))
                    {
                        market_products_prices.markpr_status = Convert.ToByte(dataReader["markpr_status"].ToString());
                    }
                    else
                        market_products_prices.markpr_status = null;

                    market_products_prices.oldData.markpr_status = market_products_prices.markpr_status;

                    if (!Convert.IsDBNull(dataReader["markpr_p_id"]))
                    {
                        market_products_prices.markpr_p_id = Convert.ToInt32(dataReader["markpr_p_id"].ToString());
                    }
                    else
                        market_products_prices.markpr_p_id = null;

                    market_products_prices.oldData.markpr_p_id = market_products_prices.markpr_p_id;

                    if (!Convert.IsDBNull(dataReader["markpr_prf_id"]))
                    {
                        market_products_prices.markpr_prf_id = Convert.ToInt32(dataReader["markpr_prf_id"].ToString());
                    }
                    else
                        market_products_prices.markpr_prf_id = null;

                    market_products_prices.oldData.markpr_prf_id = market_products_prices.markpr_prf_id;

                    if (!Convert.IsDBNull(dataReader["markpr_location_id"]))
                    {
                        market_products_prices.markpr_location_id = Convert.ToInt32(dataReader["markpr_location_id"].ToString());
                    }
                    else
                        market_products_prices.markpr_location_id = null;

                    market_products_prices.oldData.markpr_location_id = market_products_prices.markpr_location_id;

                    // The flags are reset once the new object holds the whole row and its oldData
                    // values.
                    market_products_prices.ResetChangesFlags();
                }
                else
                    market_products_prices = null;

                dataReader.Close();
                return true;
            }
            catch (Exception ex)
            {
                if (debugMode)
                    MessageBox.Show(ex.Message);

                if (debugExceptionsMode)
                    throw ex;
            }

            // Reached only after a swallowed exception. The object built before the try is
            // discarded.
            market_products_prices = null;
            return false;
        }

        /// <summary>
        /// Collects every row matching a raw SQL fragment into an ArrayList of
        /// ClsMarket_products_prices. An empty result gives an empty list and true.
        /// </summary>
        public bool GetRecords(String condition, out ArrayList market_products_pricesRecords)
        {
            // The list is created first and is not cleared in the catch. After a mid-read
            // exception, the caller gets false together with the records already added.
            market_products_pricesRecords = new ArrayList();
            ClsMarket_products_prices record;

            // The condition follows WHERE unchanged, just as in GetRecord(condition, out).
            String query = "SELECT * FROM [market_products_prices]";
            query += " WHERE " + condition;

            SqlDataReader dataReader;

            try
            {
                // Uses the shared sqlEngine field rather than a new engine.
                if (!sqlEngine.ReadData(query, out dataReader)) throw new Exception("Error in Get function");

                // Each row is read into its own object. Later rows never overwrite earlier list
                // items.
                while (dataReader.Read())
                {
                    // A new instance per row, so the entries share no fields and no oldData.
                    record = new ClsMarket_products_prices();
                    if (!Convert.IsDBNull(dataReader["markpr_pr_id"]))
                    {
                        record.markpr_pr_id = Convert.ToInt64(dataReader["markpr_pr_id"].ToString());
                    }
                    else
                        record.markpr_pr_id = 0;

                    record.oldData.markpr_pr_id = record.markpr_pr_id;

                    if (!Convert.IsDBNull(dataReader["markpr_market_id"]))
                    {
                        record.markpr_market_id = Convert.ToInt32(dataReader["markpr_market_id"].ToString());
                    }
                    else
                        record.markpr_market_id = 0;

                    record.oldData.markpr_market_id = record.markpr_market_id;

                    if (!Convert.IsDBNull(dataReader["markpr_updated_date"]))
                    {
                        record.markpr_updated_date = Convert.ToDateTime(dataReader["markpr_updated_date"].ToString());
                    }
                    else
                        record.markpr_updated_date = null;

                    record.oldData.markpr_updated_date = record.markpr_updated_date;

                    if (!Convert.IsDBNull(dataReader["markpr_current_price"]))
                    {
                        record.markpr_current_price = Convert.ToDecimal(dataReader["markpr_current_price"].ToString());
                    }
                    else
                        record.markpr_current_price = null;

                    record.oldData.markpr_current_price = record.markpr_current_price;

                    if (!Convert.IsDBNull(dataReader["markpr_is_disc"]))
                    {
                        record.markpr_is_disc = Convert.ToByte(dataReader["markpr_is_disc"].ToString());
                    }
                    else
                        record.markpr_is_disc = null;

                    record.oldData.markpr_is_disc = record.markpr_is_disc;

                    if (!Convert.IsDBNull(dataReader["markpr_price_before_disc"]))
                    {
                        record.markpr_price_before_disc = Convert.ToDecimal(dataReader["markpr_price_before_disc"].ToString());
                    }
                    else
                        record.markpr_price_before_disc = null;

                    record.oldData.markpr_price_before_disc = record.markpr_price_before_disc;

                    if (!Convert.IsDBNull(dataReader["markpr_expiry_date"]))
                    {
                        record.markpr_expiry_date = Convert.ToDateTime(dataReader["markpr_expiry_date"].ToString());
                    }
                    else
                        record.markpr_expiry_date = null;

                    record.oldData.markpr_expiry_date = record.markpr_expiry_date;

                    if (!Convert.IsDBNull(dataReader["markpr_status"]))
                    {
                        record.markpr_status = Convert.ToByte(dataReader["markpr_status"].ToString());
                    }
                    else
                        record.markpr_status = null;

                    record.oldData.markpr_status = record.markpr_status;

                    if (!Convert.IsDBNull(dataReader["markpr_p_id"]))
                    {
                        record.markpr_p_id = Convert.ToInt32(dataReader["markpr_p_id"].ToString());
                    }
                    else
                        record.markpr_p_id = null;

                    record.oldData.markpr_p_id = record.markpr_p_id;

                    if (!Convert.IsDBNull(dataReader["markpr_prf_id"]))
                    {
                        record.markpr_prf_id = Convert.ToInt32(dataReader["markpr_prf_id"].ToString());
                    }
                    else
                        record.markpr_prf_id = null;

                    record.oldData.markpr_prf_id = record.markpr_prf_id;

                    if (!Convert.IsDBNull(dataReader["markpr_location_id"]))
                    {
                        record.markpr_location_id = Convert.ToInt32(dataReader["markpr_location_id"].ToString());
                    }
                    else
                        record.markpr_location_id = null;

                    record.oldData.markpr_location_id = record.markpr_location_id;

                    // The flags are reset before the record is added, so every item in the list
                    // starts from its loaded state.
                    record.ResetChangesFlags();
                    market_products_pricesRecords.Add(record);
                }

                // A query with no rows still reaches this point, returning true and an empty list.
                dataReader.Close();
                return true;
            }
            catch (Exception ex)
            {
                if (debugMode)
                    MessageBox.Show(ex.Message);

                if (debugExceptionsMode)
                    throw ex;
            }

            // Reached only after a swallowed exception. The list keeps the records added before
            // the failure.
            return false;
        }

        /// <summary>
        /// Loads every row of the table with no WHERE clause into a new ArrayList, mapping each row
        /// the same way as GetRecords.
        /// </summary>
        public bool GetAll(out ArrayList market_products_pricesRecords)
        {
            // As in GetRecords, the list exists before the read and keeps any records already
            // added if an exception is swallowed.
            market_products_pricesRecords = new ArrayList();
            ClsMarket_products_prices record;

            String query = "SELECT * FROM [market_products_prices]";

            SqlDataReader dataReader;

            try
            {
                // Also runs on the shared sqlEngine field.
                if (!sqlEngine.ReadData(query, out dataReader)) throw new Exception("Error in Get function");

                while (dataReader.Read())
                {
                    // A fresh object for each row, filled field by field with its oldData copy.
                    record = new ClsMarket_products_prices();
                    if (!Convert.IsDBNull(dataReader["markpr_pr_id"]))
                    {
                        record.markpr_pr_id = Convert.ToInt64(dataReader["markpr_pr_id"].ToString());
                    }
                    else
                        record.markpr_pr_id = 0;

                    record.oldData.markpr_pr_id = record.markpr_pr_id;

                    if (!Convert.IsDBNull(dataReader["markpr_market_id"]))
                    {
                        record.markpr_market_id = Convert.ToInt32(dataReader["markpr_market_id"].ToString());
                    }
                    else
                        record.markpr_market_id = 0;

                    record.oldData.markpr_market_id = record.markpr_market_id;

                    if (!Convert.IsDBNull(dataReader["markpr_updated_date"]))
                    {
                        record.markpr_updated_date = Convert.ToDateTime(dataReader["markpr_updated_date"].ToString());
                    }
                    else
                        record.markpr_updated_date = null;

                    record.oldData.markpr_updated_date = record.markpr_updated_date;

                    if (!Convert.IsDBNull(dataReader["markpr_current_price"]))
                    {
                        record.markpr_current_price = Convert.ToDecimal(dataReader["markpr_current_price"].ToString());
                    }
                    else
                        record.markpr_current_price = null;

                    record.oldData.markpr_current_price = record.markpr_current_price;

                    if (!Convert.IsDBNull(dataReader["markpr_is_disc"]))
                    {
                        record.markpr_is_disc = Convert.ToByte(dataReader["markpr_is_disc"].ToString());
                    }
                    else
                        record.markpr_is_disc = null;

                    record.oldData.markpr_is_disc = record.markpr_is_disc;

                    if (!Convert.IsDBNull(dataReader["markpr_price_before_disc"]))
                    {
                        record.markpr_price_before_disc = Convert.ToDecimal(dataReader["markpr_price_before_disc"].ToString());
                    }
                    else
                        record.markpr_price_before_disc = null;

                    record.oldData.markpr_price_before_disc = record.markpr_price_before_disc;

                    if (!Convert.IsDBNull(dataReader["markpr_expiry_date"]))
                    {
                        record.markpr_expiry_date = Convert.ToDateTime(dataReader["markpr_expiry_date"].ToString());
                    }
                    else
                        record.markpr_expiry_date = null;

                    record.oldData.markpr_expiry_date = record.markpr_expiry_date;

                    if (!Convert.IsDBNull(dataReader["markpr_status"]))
                    {
                        record.markpr_status = Convert.ToByte(dataReader["markpr_status"].ToString());
                    }
                    else
                        record.markpr_status = null;

                    record.oldData.markpr_status = record.markpr_status;

                    if (!Convert.IsDBNull(dataReader["markpr_p_id"]))
                    {
                        record.markpr_p_id = Convert.ToInt32(dataReader["markpr_p_id"].ToString());
                    }
                    else
                        record.markpr_p_id = null;

                    record.oldData.markpr_p_id = record.markpr_p_id;

                    if (!Convert.IsDBNull(dataReader["markpr_prf_id"]))
                    {
                        record.markpr_prf_id = Convert.ToInt32(dataReader["markpr_prf_id"].ToString());
                    }
                    else
                        record.markpr_prf_id = null;

                    record.oldData.markpr_prf_id = record.markpr_prf_id;

                    if (!Convert.IsDBNull(dataReader["markpr_location_id"]))
                    {
                        record.markpr_location_id = Convert.ToInt32(dataReader["markpr_location_id"].ToString());
                    }
                    else
                        record.markpr_location_id = null;

                    record.oldData.markpr_location_id = record.markpr_location_id;

                    // The flags are reset per row, then the record joins the list.
                    record.ResetChangesFlags();
                    market_products_pricesRecords.Add(record);
                }

                // An empty table returns true with an empty list.
                dataReader.Close();
                return true;
            }
            catch (Exception ex)
            {
                if (debugMode)
                    MessageBox.Show(ex.Message);

                if (debugExceptionsMode)
                    throw ex;
            }

            return false;
        }

        /// <summary>
        /// Fetches the row with the smallest colName value above cmpValue by sorting ascending and
        /// keeping GetRecord's first row. For example, colName "markpr_pr_id" and cmpValue "10"
        /// give "markpr_pr_id&gt;'10' ORDER BY markpr_pr_id". Null becomes an empty string, and
        /// each single quote in cmpValue is doubled, so O'Neil becomes O''Neil. colName itself is
        /// inserted as given.
        /// </summary>
        public bool GetNext(String colName, String cmpValue, out ClsMarket_products_prices nextRecord)
        {
            return GetRecord(colName + ">'" + (cmpValue ?? "").Replace("'", "''") + "' ORDER BY " + colName, out nextRecord);
        }

        /// <summary>
        /// Same as the two-argument GetNext, with sqlCondition appended after AND and no
        /// parentheses around it. A condition containing OR therefore combines under SQL's rule
        /// that AND binds before OR.
        /// </summary>
        public bool GetNext(String colName, String cmpValue, String sqlCondition, out ClsMarket_products_prices nextRecord)
        {
            return GetRecord(colName + ">'" + (cmpValue ?? "").Replace("'", "''") + "' AND " + sqlCondition + " ORDER BY " + colName, out nextRecord);
        }

        /// <summary>
        /// Mirror of GetNext: it uses &lt; and sorts descending, so the row kept is the largest
        /// colName value below cmpValue. For example, cmpValue "10" gives "markpr_pr_id&lt;'10'
        /// ORDER BY markpr_pr_id DESC".
        /// </summary>
        public bool GetPrevious(String colName, String cmpValue, out ClsMarket_products_prices prevRecord)
        {
            return GetRecord(colName + "<'" + (cmpValue ?? "").Replace("'", "''") + "' ORDER BY " + colName + " DESC", out prevRecord);
        }

        /// <summary>
        /// As the two-argument GetPrevious, with sqlCondition joined by AND and no parentheses, so
        /// an OR inside it follows AND-before-OR precedence.
        /// </summary>
        public bool GetPrevious(String colName, String cmpValue, String sqlCondition, out ClsMarket_products_prices prevRecord)
        {
            return GetRecord(colName + "<'" + (cmpValue ?? "").Replace("'", "''") + "' AND " + sqlCondition + " ORDER BY " + colName + " DESC", out prevRecord);
        }

        /// <summary>
        /// Fetches the row that sorts first by colName, using the shared sqlEngine. This method has
        /// no try/catch, so debugMode and debugExceptionsMode have no effect on its exceptions.
        /// </summary>
        public bool GetFirst(String colName, out ClsMarket_products_prices firstRecord)
        {
            // The out value is set before the read, so an early false return leaves it null.
            firstRecord = null;
            SqlDataReader dataReader;

            // A failed ReadData returns false directly here rather than throwing, unlike the
            // GetRecord overloads.
            if (!sqlEngine.ReadData("SELECT * FROM [market_products_prices] ORDER BY " + colName, out dataReader))
                return false;
            else
            {
                // The open reader goes to the GetRecord overload that takes a SqlDataReader. A
                // false result there becomes an exception that reaches this method's caller.
                if (!GetRecord(dataReader, out firstRecord)) throw new Exception("Error in Get function");

                dataReader.Close();
                return true;
            }
        }

        /// <summary>
        /// Same as GetFirst, but sqlCondition is placed after WHERE unchanged, before the ORDER BY.
        /// </summary>
        public bool GetFirst(String colName, String sqlCondition, out ClsMarket_products_prices firstRecord)
        {
            firstRecord = null;
            SqlDataReader dataReader;

            if (!sqlEngine.ReadData("SELECT * FROM [market_products_prices] WHERE " + sqlCondition + " ORDER BY " + colName, out dataReader))
                return false;
            else
            {
                // As in the one-argument GetFirst, a false result from the reader overload becomes
                // an exception for the caller, since nothing here catches it.
                if (!GetRecord(dataReader, out firstRecord)) throw new Exception("Error in Get function");

                dataReader.Close();
                return true;
            }
        }

        /// <summary>
        /// Mirror of GetFirst: sorting by colName DESC makes the first row read the one with the
        /// largest value.
        /// </summary>
        public bool GetLast(String colName, out ClsMarket_products_prices lastRecord)
        {
            lastRecord = null;
            SqlDataReader dataReader;

            // A false ReadData returns false, with lastRecord still null from the line above.
            if (!sqlEngine.ReadData("SELECT * FROM [market_products_prices] ORDER BY " + colName + " DESC", out dataReader))
                return false;
            else
            {
                // An error from the reader overload is thrown straight to the caller, as in
                // GetFirst.
                if (!GetRecord(dataReader, out lastRecord)) throw new Exception("Error in Get function");

                dataReader.Close();
                return true;
            }
        }

        /// <summary>
        /// GetLast with an extra sqlCondition placed after WHERE unchanged, then sorted by colName
        /// DESC.
        /// </summary>
        public bool GetLast(String colName, String sqlCondition, out ClsMarket_products_prices lastRecord)
        {
            lastRecord = null;
            SqlDataReader dataReader;

            if (!sqlEngine.ReadData("SELECT * FROM [market_products_prices] WHERE " + sqlCondition + " ORDER BY " + colName + " DESC", out dataReader))
                return false;
            else
            {
                // A false result from the reader overload is thrown out of the method, since there
                // is no catch here.
                if (!GetRecord(dataReader, out lastRecord)) throw new Exception("Error in Get function");

                dataReader.Close();
                return true;
            }
        }
    }

}
