/*
 * Loads rows of the productAttributes and Product_ProductForFile_Price_History tables into
 * objects, holding each column in a property and a matching shadow value in oldData. Each query
 * method builds a SELECT with a WHERE clause that either the caller passes or the object's key
 * fields supply. It runs the query through GenericDBEngine.SqlEngine, either a new engine on
 * connectionString or the shared sqlEngine, and copies every column, turning DBNull into 0 or
 * null. After the copy, oldData is set to match and ResetChangesFlags clears the change flags, so
 * a freshly loaded object shows no pending edits until a setter raises them again. Each query
 * method returns a bool for success. On an exception it shows a message box when debugMode is set,
 * rethrows when debugExceptionsMode is set, and otherwise returns false.
 */
using System;
using System.Collections;
using System.Data.SqlClient;

public static partial class ClsFenmevik
{
    [Serializable]
    public partial class ClsProductAttributes
    {
        /// <summary>
        /// Backing fields for the three key columns. GetRecord() and GetRecord(out) build their
        /// WHERE clause from these, so they must be set before either is called.
        /// </summary>
        private long df_pa_pl_id;
        private long df_pa_luv_id;
        private long df_pa_title_id;
        /// <summary>
        /// Nullable backing fields for the two non-key columns. Null stands for a DBNull read by
        /// ReadFields.
        /// </summary>
        private int? df_pa_order;
        private int? df_status;
        /// <summary>
        /// Default SELECT over the whole table, read or replaced through BasicQueryString.
        /// </summary>
        private string basicQueryString = "SELECT * FROM [productAttributes]";
        /// <summary>
        /// SQL query strings that DependanciesExist runs in order. The foreach casts each element
        /// to string, so a non-string element throws InvalidCastException, which ends up in that
        /// method's catch.
        /// </summary>
        public ArrayList relationshipChecks = new ArrayList();
        /// <summary>
        /// Change flags are raised by the property setters and cleared by ResetChangesFlags, which
        /// runs at the end of every load through ReadFields.
        /// </summary>
        public bool pa_pl_id_changed = false;
        public bool pa_luv_id_changed = false;
        public bool pa_title_id_changed = false;
        public bool pa_order_changed = false;
        public bool status_changed = false;
        /// <summary>
        /// Shadow copy of the column values. Every setter writes it together with the backing
        /// field, and the pa_order and status setters compare against it to decide whether a change
        /// happened.
        /// </summary>
        private OldData oldData = new OldData();

        public ClsProductAttributes()
        {
        }

        /// <summary>
        /// Assigns through the property setters rather than the fields, so a new object made this
        /// way starts with all three key change flags set.
        /// </summary>
        public ClsProductAttributes(long pa_pl_id, long pa_luv_id, long pa_title_id)
        {
            this.pa_pl_id = pa_pl_id;
            this.pa_luv_id = pa_luv_id;
            this.pa_title_id = pa_title_id;
        }

        /// <summary>
        /// The return value says whether every check query could run; the out value says whether
        /// any of them found rows. With an empty relationshipChecks the loop never runs, so the
        /// method returns true with dependancyExists still at its starting value of true.
        /// </summary>
        public bool DependanciesExist(out bool dependancyExists)
        {
            dependancyExists = true;
            try
            {
                foreach (string checkQuery in relationshipChecks)
                {
                    // DataExists returning false means the query itself failed. The method stops
                    // at once and returns false, and dependancyExists keeps whatever DataExists
                    // wrote.
                    if (sqlEngine.DataExists(checkQuery, out dependancyExists) == false)
                        return false;
                    // The first check that finds rows ends the scan, so the later queries are not
                    // run.
                    if (dependancyExists)
                        return true;
                }
                // Every check ran and none found rows, so dependancyExists holds the false written
                // by the last DataExists call.
                return true;
            }
            catch (Exception ex)
            {
                // Same exception handling as the other query methods: a message box in debugMode,
                // a rethrow in debugExceptionsMode, and otherwise a fall-through to return false.
                if (debugMode) System.Windows.Forms.MessageBox.Show(ex.Message);
                if (debugExceptionsMode == true) throw ex;
            }

            return false;
        }

        /// <summary>
        /// Returns the table name, the same name the queries below select from.
        /// </summary>
        public override string ToString()
        {
            return "productAttributes";
        }

        public string BasicQueryString
        {
            get { return basicQueryString; }
            set { basicQueryString = value; }
        }

        /// <summary>
        /// Unlike pa_order and status, the three key setters always set their flag, even when the
        /// new value equals the old one. For example, assigning 5 to a pa_pl_id that is already 5
        /// still marks it changed.
        /// </summary>
        public long pa_pl_id
        {
            get { return df_pa_pl_id; }
            set
            {
                df_pa_pl_id = value;
                oldData.pa_pl_id = value;
                pa_pl_id_changed = true;
            }
        }

        public long pa_luv_id
        {
            get { return df_pa_luv_id; }
            set
            {
                df_pa_luv_id = value;
                oldData.pa_luv_id = value;
                pa_luv_id_changed = true;
            }
        }

        public long pa_title_id
        {
            get { return df_pa_title_id; }
            set
            {
                df_pa_title_id = value;
                oldData.pa_title_id = value;
                pa_title_id_changed = true;
            }
        }

        /// <summary>
        /// The setter compares against oldData.pa_order, which is updated in the same step, so it
        /// compares with the last assigned or loaded value. For example, after loading 4, assigning
        /// 4 leaves pa_order_changed false, while assigning 6 stores 6 in both places and sets the
        /// flag.
        /// </summary>
        public int? pa_order
        {
            get { return df_pa_order; }
            set
            {
                if (oldData.pa_order != value)
                {
                    df_pa_order = value;
                    oldData.pa_order = value;
                    pa_order_changed = true;
                }
            }
        }

        /// <summary>
        /// Follows the same compare-then-store rule as pa_order. Assigning the current value,
        /// including null when it is already null, does nothing.
        /// </summary>
        public int? status
        {
            get { return df_status; }
            set
            {
                if (oldData.status != value)
                {
                    df_status = value;
                    oldData.status = value;
                    status_changed = true;
                }
            }
        }

        /// <summary>
        /// Clears all five change flags. ReadFields calls this last so that the setter calls made
        /// while loading do not count as edits.
        /// </summary>
        public void ResetChangesFlags()
        {
            pa_pl_id_changed = false;
            pa_luv_id_changed = false;
            pa_title_id_changed = false;
            pa_order_changed = false;
            status_changed = false;
        }

        /// <summary>
        /// Precondition: the reader is already positioned on a row, meaning the caller's Read()
        /// returned true. A missing column name throws, which the caller's catch handles. Each
        /// value is turned into text with ToString and parsed back with Convert, so the parse uses
        /// the current culture.
        /// </summary>
        private static void ReadFields(SqlDataReader reader, ClsProductAttributes target)
        {
            if (Convert.IsDBNull(reader["pa_pl_id"]) == false)
                target.pa_pl_id = Convert.ToInt64(reader["pa_pl_id"].ToString());
            else
                target.pa_pl_id = 0;
            // The key setter has already written oldData. This assignment keeps the shadow value
            // equal to the stored value on every path, including the DBNull-to-0 branch.
            target.oldData.pa_pl_id = target.pa_pl_id;
            if (Convert.IsDBNull(reader["pa_luv_id"]) == false)
                target.pa_luv_id = Convert.ToInt64(reader["pa_luv_id"].ToString());
            else
                target.pa_luv_id = 0;
            target.oldData.pa_luv_id = target.pa_luv_id;
            if (Convert.IsDBNull(reader["pa_title_id"]) == false)
                target.pa_title_id = Convert.ToInt64(reader["pa_title_id"].ToString());
            else
                target.pa_title_id = 0;
            target.oldData.pa_title_id = target.pa_title_id;
            // Assigning through the setter skips the store when the database value equals
            // target.oldData.pa_order. The field then keeps its current value, which is that same
            // value, so the assignment on the following line still leaves the two in step.
            if (Convert.IsDBNull(reader["pa_order"]) == false)
                target.pa_order = Convert.ToInt32(reader["pa_order"].ToString());
            else
                target.pa_order = null;
            target.oldData.pa_order = target.pa_order;
            if (Convert.IsDBNull(reader["status"]) == false)
                target.status = Convert.ToInt32(reader["status"].ToString());
            else
                target.status = null;
            target.oldData.status = target.status;
            // Must come after all the setter calls above, because they raise flags that would
            // otherwise report the fresh load as unsaved changes.
            target.ResetChangesFlags();
        }

        /// <summary>
        /// Reads one row from the caller's reader and advances it by one row. The reader is not
        /// closed, so calling again walks the next row. At the end of the rows it returns true with
        /// a null record.
        /// </summary>
        public bool GetRecord(SqlDataReader dr, out ClsProductAttributes productAttributes)
        {
            // This instance is only kept if a row is read; if there is no row it is replaced by
            // null.
            productAttributes = new ClsProductAttributes();
            try
            {
                if (dr.Read())
                    ReadFields(dr, productAttributes);
                else
                    productAttributes = null;

                return true;
            }
            catch (Exception ex)
            {
                if (debugMode) System.Windows.Forms.MessageBox.Show(ex.Message);
                if (debugExceptionsMode == true) throw ex;
            }

            // The failure path returns null together with false. That separates an error from the
            // true-plus-null result for "no row".
            productAttributes = null;
            return false;
        }

        /// <summary>
        /// The condition text is placed after WHERE exactly as given, for example "pa_order = 2",
        /// so it must be valid SQL for this table. Only the first matching row is loaded, even if
        /// several match.
        /// </summary>
        public bool GetRecord(string condition, out ClsProductAttributes productAttributes)
        {
            string queryString = "SELECT * FROM [productAttributes]";
            queryString += " WHERE " + condition;
            productAttributes = new ClsProductAttributes();
            GenericDBEngine.SqlEngine oSQLE;
            SqlDataReader productAttributesRdr;
            try
            {
                // Opens a new engine on connectionString for each call instead of using the shared
                // sqlEngine.
                oSQLE = new GenericDBEngine.SqlEngine(connectionString);
                if (oSQLE.ReadData(queryString, out productAttributesRdr) == false)
                    throw new Exception("Error in Get function");

                if (productAttributesRdr.Read())
                    ReadFields(productAttributesRdr, productAttributes);
                else
                    productAttributes = null;

                // Closes the reader after the single row has been read; nothing else in this
                // method closes it.
                productAttributesRdr.Close();

                return true;
            }
            catch (Exception ex)
            {
                if (debugMode) System.Windows.Forms.MessageBox.Show(ex.Message);
                if (debugExceptionsMode == true) throw ex;
            }

            productAttributes = null;
            return false;
        }

        /// <summary>
        /// Reloads this object from the database using its own three key fields. Unlike the other
        /// overloads, a missing row makes it return false rather than true with null.
        /// </summary>
        public bool GetRecord()
        {
            string condition, queryString;
            GenericDBEngine.SqlEngine oSQLE;
            SqlDataReader productAttributesRdr;
            try
            {
                condition = " WHERE ";
                // Each key is written as a quoted string literal, so the comparison with the
                // numeric column depends on the server converting the text.
                condition += "pa_pl_id='" + df_pa_pl_id.ToString() + "' AND ";
                condition += "pa_luv_id='" + df_pa_luv_id.ToString() + "' AND ";
                condition += "pa_title_id='" + df_pa_title_id.ToString() + "' AND ";
                // Removes the trailing " AND " (5 characters). For keys 3, 7 and 9 the result is "
                // WHERE pa_pl_id='3' AND pa_luv_id='7' AND pa_title_id='9'".
                condition = condition.Substring(0, condition.Length - 5);
                queryString = "SELECT * FROM [productAttributes]" + condition;
                try
                {
                    oSQLE = new GenericDBEngine.SqlEngine(connectionString);
                    if (oSQLE.ReadData(queryString, out productAttributesRdr) == false)
                        throw new Exception("Error in Get function");

                    if (productAttributesRdr.Read())
                        ReadFields(productAttributesRdr, this);
                    else
                    {
                        productAttributesRdr.Close();
                        // The reader is closed before throwing, because this exception skips the
                        // Close call below. The inner catch turns it into a false return.
                        throw new Exception("Record not found");
                    }

                    productAttributesRdr.Close();

                    return true;
                }
                catch (Exception ex)
                {
                    // When debugExceptionsMode rethrows here, the exception also passes through
                    // the outer catch. With debugMode also on, the message box then appears a
                    // second time before the exception leaves the method.
                    if (debugMode) System.Windows.Forms.MessageBox.Show(ex.Message);
                    if (debugExceptionsMode == true) throw ex;
                }

                // Reached only after the inner catch has handled the exception without rethrowing.
                return false;
            }
            catch (Exception ex)
            {
                // Catches failures while building the condition, as well as exceptions rethrown by
                // the inner catch.
                if (debugMode) System.Windows.Forms.MessageBox.Show(ex.Message);
                if (debugExceptionsMode == true) throw ex;
            }

            return false;
        }

        /// <summary>
        /// Looks up the row matching this object's keys but loads it into a new object, so this
        /// instance's values and flags are left untouched.
        /// </summary>
        public bool GetRecord(out ClsProductAttributes productAttributes)
        {
            string condition = " WHERE ";
            condition += "pa_pl_id='" + df_pa_pl_id.ToString() + "' AND ";
            condition += "pa_luv_id='" + df_pa_luv_id.ToString() + "' AND ";
            condition += "pa_title_id='" + df_pa_title_id.ToString() + "' AND ";
            condition = condition.Substring(0, condition.Length - 5);
            // The key constructor raises the three key change flags. ReadFields clears them when a
            // row is found; if no row is found the object is replaced by null.
            productAttributes = new ClsProductAttributes(df_pa_pl_id, df_pa_luv_id, df_pa_title_id);
            string queryString = "SELECT * FROM [productAttributes]" + condition;
            GenericDBEngine.SqlEngine oSQLE;
            SqlDataReader productAttributesRdr;
            try
            {
                oSQLE = new GenericDBEngine.SqlEngine(connectionString);
                if (oSQLE.ReadData(queryString, out productAttributesRdr) == false)
                    throw new Exception("Error in Get function");

                if (productAttributesRdr.Read())
                    ReadFields(productAttributesRdr, productAttributes);
                else
                    productAttributes = null;

                productAttributesRdr.Close();

                return true;
            }
            catch (Exception ex)
            {
                if (debugMode) System.Windows.Forms.MessageBox.Show(ex.Message);
                if (debugExceptionsMode == true) throw ex;
            }

            productAttributes = null;
            return false;
        }
    }

    public partial class ClsProduct_ProductForFile_Price_History {

        #region Get && Set Methods

        public static partial class Column_Names
        {
            /// <summary>
            /// Column names as string properties, matching the reader keys used by the loaders in
            /// Functions.
            /// </summary>
            public static string pfh_market_location_id { get { return "pfh_market_location_id"; } }
            public static string pfh_discount_price { get { return "pfh_discount_price"; } }
            public static string pfh_status { get { return "pfh_status"; } }
        }
        /// <summary>
        /// Snapshot of the last loaded or assigned values. pfh_id is a non-nullable long that
        /// starts at 0; every other column starts as null.
        /// </summary>
        [Serializable]
        private class OldData
        {
            public Int64 pfh_id = 0;
            public Int32? pfh_p_id = null;
            public Int32? pfh_prf_id = null;
            public Int32? pfh_market_id = null;
            public Decimal? pfh_new_price = null;
            public Decimal? pfh_old_price = null;
            public DateTime? pfh_change_date = null;
            public Int32? pfh_market_location_id = null;
            public Decimal? pfh_discount_price = null;
            public byte? pfh_status = null;
        }
        #endregion Get && Set Methods

        #region Relationship Functions
        /// <summary>
        /// Static loaders for price history rows. As a nested class it can write each record's
        /// private oldData directly.
        /// </summary>
        public static class Functions
        {
            #region Get Functions

            /// <summary>
            /// Loads the first row matching the caller's WHERE text. It returns true with null when
            /// nothing matches, and false with null on an error.
            /// </summary>
            public static bool GetRecord(string condition, out ClsProduct_ProductForFile_Price_History Product_ProductForFile_Price_History)
            {
                Product_ProductForFile_Price_History = new ClsProduct_ProductForFile_Price_History();
                string queryString = "SELECT * FROM [Product_ProductForFile_Price_History]";
                queryString += " WHERE " + condition;

                GenericDBEngine.SqlEngine oSQLE;
                try
                {
                    // Opens a new engine on connectionString for this call. GetRecords and GetAll
                    // use the shared sqlEngine instead.
                    oSQLE = new GenericDBEngine.SqlEngine(connectionString);
                    SqlDataReader _Product_ProductForFile_Price_History_Rdr;


                    if (oSQLE.ReadData(queryString, out _Product_ProductForFile_Price_History_Rdr) == false)
                        throw new Exception("Error in Get function");

                    if (_Product_ProductForFile_Price_History_Rdr.Read())
                    {

                        // Every column follows the same steps: if not DBNull, convert through its
                        // string form; store the value; then copy it into oldData. DBNull becomes
                        // 0 for pfh_id and null for every other column.
                        if (Convert.IsDBNull(_Product_ProductForFile_Price_History_Rdr["pfh_id"]) == false)
                            Product_ProductForFile_Price_History.pfh_id = Convert.ToInt64(_Product_ProductForFile_Price_History_Rdr["pfh_id"].ToString());
                        else
                            Product_ProductForFile_Price_History.pfh_id = 0;
                        Product_ProductForFile_Price_History.oldData.pfh_id = Product_ProductForFile_Price_History.pfh_id;
                        if (Convert.IsDBNull(_Product_ProductForFile_Price_History_Rdr["pfh_p_id"]) == false)
                            Product_ProductForFile_Price_History.pfh_p_id = Convert.ToInt32(_Product_ProductForFile_Price_History_Rdr["pfh_p_id"].ToString());
                        else
                            Product_ProductForFile_Price_History.pfh_p_id = null;
                        Product_ProductForFile_Price_History.oldData.pfh_p_id = Product_ProductForFile_Price_History.pfh_p_id;
                        if (Convert.IsDBNull(_Product_ProductForFile_Price_History_Rdr["pfh_prf_id"]) == false)
                            Product_ProductForFile_Price_History.pfh_prf_id = Convert.ToInt32(_Product_ProductForFile_Price_History_Rdr["pfh_prf_id"].ToString());
                        else
                            Product_ProductForFile_Price_History.pfh_prf_id = null;
                        Product_ProductForFile_Price_History.oldData.pfh_prf_id = Product_ProductForFile_Price_History.pfh_prf_id;
                        if (Convert.IsDBNull(_Product_ProductForFile_Price_History_Rdr["pfh_market_id"]) == false)
                            Product_ProductForFile_Price_History.pfh_market_id = Convert.ToInt32(_Product_ProductForFile_Price_History_Rdr["pfh_market_id"].ToString());
                        else
                            Product_ProductForFile_Price_History.pfh_market_id = null;
                        Product_ProductForFile_Price_History.oldData.pfh_market_id = Product_ProductForFile_Price_History.pfh_market_id;
                        if (Convert.IsDBNull(_Product_ProductForFile_Price_History_Rdr["pfh_new_price"]) == false)
                            Product_ProductForFile_Price_History.pfh_new_price = Convert.ToDecimal(_Product_ProductForFile_Price_History_Rdr["pfh_new_price"].ToString());
                        else
                            Product_ProductForFile_Price_History.pfh_new_price = null;
                        Product_ProductForFile_Price_History.oldData.pfh_new_price = Product_ProductForFile_Price_History.pfh_new_price;
                        if (Convert.IsDBNull(_Product_ProductForFile_Price_History_Rdr["pfh_old_price"]) == false)
                            Product_ProductForFile_Price_History.pfh_old_price = Convert.ToDecimal(_Product_ProductForFile_Price_History_Rdr["pfh_old_price"].ToString());
                        else
                            Product_ProductForFile_Price_History.pfh_old_price = null;
                        Product_ProductForFile_Price_History.oldData.pfh_old_price = Product_ProductForFile_Price_History.pfh_old_price;
                        // Dates go through their string form, so both the ToString and the parse
                        // use the current culture.
                        if (Convert.IsDBNull(_Product_ProductForFile_Price_History_Rdr["pfh_change_date"]) == false)
                            Product_ProductForFile_Price_History.pfh_change_date = Convert.ToDateTime(_Product_ProductForFile_Price_History_Rdr["pfh_change_date"].ToString());
                        else
                            Product_ProductForFile_Price_History.pfh_change_date = null;
                        Product_ProductForFile_Price_History.oldData.pfh_change_date = Product_ProductForFile_Price_History.pfh_change_date;
                        if (Convert.IsDBNull(_Product_ProductForFile_Price_History_Rdr["pfh_market_location_id"]) == false)
                            Product_ProductForFile_Price_History.pfh_market_location_id = Convert.ToInt32(_Product_ProductForFile_Price_History_Rdr["pfh_market_location_id"].ToString());
                        else
                            Product_ProductForFile_Price_History.pfh_market_location_id = null;
                        Product_ProductForFile_Price_History.oldData.pfh_market_location_id = Product_ProductForFile_Price_History.pfh_market_location_id;
                        if (Convert.IsDBNull(_Product_ProductForFile_Price_History_Rdr["pfh_discount_price"]) == false)
                            Product_ProductForFile_Price_History.pfh_discount_price = Convert.ToDecimal(_Product_ProductForFile_Price_History_Rdr["pfh_discount_price"].ToString());
                        else
                            Product_ProductForFile_Price_History.pfh_discount_price = null;
                        Product_ProductForFile_Price_History.oldData.pfh_discount_price = Product_ProductForFile_Price_History.pfh_discount_price;
                        // Convert.ToByte throws OverflowException for text outside 0 to 255, and
                        // the catch below handles it.
                        if (Convert.IsDBNull(_Product_ProductForFile_Price_History_Rdr["pfh_status"]) == false)
                            Product_ProductForFile_Price_History.pfh_status = Convert.ToByte(_Product_ProductForFile_Price_History_Rdr["pfh_status"].ToString());
                        else
                            Product_ProductForFile_Price_History.pfh_status = null;
                        Product_ProductForFile_Price_History.oldData.pfh_status = Product_ProductForFile_Price_History.pfh_status;
                        // Runs after every column has been assigned, so the setter calls made
                        // during the load are not reported as changes.
                        Product_ProductForFile_Price_History.ResetChangesFlags();
                    }
                    else
                        Product_ProductForFile_Price_History = null;

                    // Closed only on the success path, after the first row has been used or found
                    // missing.
                    _Product_ProductForFile_Price_History_Rdr.Close();

                    return true;
                }
                catch (Exception ex)
                {
                    if (debugMode) System.Windows.Forms.MessageBox.Show(ex.Message);
                    if (debugExceptionsMode == true) throw ex;
                }

                // On failure the out record is null and the method returns false.
                Product_ProductForFile_Price_History = null;
                return false;
            }


            /// <summary>
            /// Loads every row matching the WHERE text as one new object per row, in the order the
            /// reader returns them, using the shared sqlEngine. No match gives true with an empty
            /// list.
            /// </summary>
            public static bool GetRecords(string condition, out ArrayList Product_ProductForFile_Price_HistoryRecords)
            {
                Product_ProductForFile_Price_HistoryRecords = new ArrayList();
                ClsProduct_ProductForFile_Price_History productForFile_Price_History;
                string queryString = "SELECT * FROM [Product_ProductForFile_Price_History]";
                queryString += " WHERE " + condition;

                SqlDataReader _Product_ProductForFile_Price_HistoryRdr;

                try
                {

                    // Uses the shared sqlEngine rather than opening a new engine on
                    // connectionString.
                    if (sqlEngine.ReadData(queryString, out _Product_ProductForFile_Price_HistoryRdr) == false)
                        throw new Exception("Error in Get function");

                    while (_Product_ProductForFile_Price_HistoryRdr.Read())
                    {
                        // A new instance for each row, so the list entries never share fields or
                        // oldData.
                        productForFile_Price_History = new ClsProduct_ProductForFile_Price_History();
                        if (Convert.IsDBNull(_Product_ProductForFile_Price_HistoryRdr["pfh_id"]) == false)
                            productForFile_Price_History.pfh_id = Convert.ToInt64(_Product_ProductForFile_Price_HistoryRdr["pfh_id"].ToString());
                        else
                            productForFile_Price_History.pfh_id = 0;
                        productForFile_Price_History.oldData.pfh_id = productForFile_Price_History.pfh_id;
                        if (Convert.IsDBNull(_Product_ProductForFile_Price_HistoryRdr["pfh_p_id"]) == false)
                            productForFile_Price_History.pfh_p_id = Convert.ToInt32(_Product_ProductForFile_Price_HistoryRdr["pfh_p_id"].ToString());
                        else
                            productForFile_Price_History.pfh_p_id = null;
                        productForFile_Price_History.oldData.pfh_p_id = productForFile_Price_History.pfh_p_id;
                        if (Convert.IsDBNull(_Product_ProductForFile_Price_HistoryRdr["pfh_prf_id"]) == false)
                            productForFile_Price_History.pfh_prf_id = Convert.ToInt32(_Product_ProductForFile_Price_HistoryRdr["pfh_prf_id"].ToString());
                        else
                            productForFile_Price_History.pfh_prf_id = null;
                        productForFile_Price_History.oldData.pfh_prf_id = productForFile_Price_History.pfh_prf_id;
                        if (Convert.IsDBNull(_Product_ProductForFile_Price_HistoryRdr["pfh_market_id"]) == false)
                            productForFile_Price_History.pfh_market_id = Convert.ToInt32(_Product_ProductForFile_Price_HistoryRdr["pfh_market_id"].ToString());
                        else
                            productForFile_Price_History.pfh_market_id = null;
                        productForFile_Price_History.oldData.pfh_market_id = productForFile_Price_History.pfh_market_id;
                        if (Convert.IsDBNull(_Product_ProductForFile_Price_HistoryRdr["pfh_new_price"]) == false)
                            productForFile_Price_History.pfh_new_price = Convert.ToDecimal(_Product_ProductForFile_Price_HistoryRdr["pfh_new_price"].ToString());
                        else
                            productForFile_Price_History.pfh_new_price = null;
                        productForFile_Price_History.oldData.pfh_new_price = productForFile_Price_History.pfh_new_price;
                        if (Convert.IsDBNull(_Product_ProductForFile_Price_HistoryRdr["pfh_old_price"]) == false)
                            productForFile_Price_History.pfh_old_price = Convert.ToDecimal(_Product_ProductForFile_Price_HistoryRdr["pfh_old_price"].ToString());
                        else
                            productForFile_Price_History.pfh_old_price = null;
                        productForFile_Price_History.oldData.pfh_old_price = productForFile_Price_History.pfh_old_price;
                        if (Convert.IsDBNull(_Product_ProductForFile_Price_HistoryRdr["pfh_change_date"]) == false)
                            productForFile_Price_History.pfh_change_date = Convert.ToDateTime(_Product_ProductForFile_Price_HistoryRdr["pfh_change_date"].ToString());
                        else
                            productForFile_Price_History.pfh_change_date = null;
                        productForFile_Price_History.oldData.pfh_change_date = productForFile_Price_History.pfh_change_date;
                        if (Convert.IsDBNull(_Product_ProductForFile_Price_HistoryRdr["pfh_market_location_id"]) == false)
                            productForFile_Price_History.pfh_market_location_id = Convert.ToInt32(_Product_ProductForFile_Price_HistoryRdr["pfh_market_location_id"].ToString());
                        else
                            productForFile_Price_History.pfh_market_location_id = null;
                        productForFile_Price_History.oldData.pfh_market_location_id = productForFile_Price_History.pfh_market_location_id;
                        if (Convert.IsDBNull(_Product_ProductForFile_Price_HistoryRdr["pfh_discount_price"]) == false)
                            productForFile_Price_History.pfh_discount_price = Convert.ToDecimal(_Product_ProductForFile_Price_HistoryRdr["pfh_discount_price"].ToString());
                        else
                            productForFile_Price_History.pfh_discount_price = null;
                        productForFile_Price_History.oldData.pfh_discount_price = productForFile_Price_History.pfh_discount_price;
                        if (Convert.IsDBNull(_Product_ProductForFile_Price_HistoryRdr["pfh_status"]) == false)
                            productForFile_Price_History.pfh_status = Convert.ToByte(_Product_ProductForFile_Price_HistoryRdr["pfh_status"].ToString());
                        else
                            productForFile_Price_History.pfh_status = null;
                        productForFile_Price_History.oldData.pfh_status = productForFile_Price_History.pfh_status;
                        // Clears the change flags on each record before it is added, so every
                        // record in the list starts with no pending changes.
                        productForFile_Price_History.ResetChangesFlags();
                        Product_ProductForFile_Price_HistoryRecords.Add(productForFile_Price_History);
                    }

                    // Closed after the last row has been read.
                    _Product_ProductForFile_Price_HistoryRdr.Close();

                    return true;
                }
                catch (Exception ex)
                {
                    if (debugMode) System.Windows.Forms.MessageBox.Show(ex.Message);
                    if (debugExceptionsMode == true) throw ex;
                }

                // On failure the out list is not reset, so it still holds any rows added before
                // the exception. Callers need to check the return value before using it.
                return false;
            }

            /// <summary>
            /// Loads every row of the table with no WHERE clause, through the shared sqlEngine.
            /// Each row is mapped the same way as in GetRecords.
            /// </summary>
            public static bool GetAll(out ArrayList Product_ProductForFile_Price_HistoryRecords)
            {
                Product_ProductForFile_Price_HistoryRecords = new ArrayList();
                ClsProduct_ProductForFile_Price_History productForFile_Price_History;
                string queryString = "SELECT * FROM [Product_ProductForFile_Price_History]";

                SqlDataReader _Product_ProductForFile_Price_HistoryRdr;

                try
                {

                    if (sqlEngine.ReadData(queryString, out _Product_ProductForFile_Price_HistoryRdr) == false)
                        throw new Exception("Error in Get function");

                    while (_Product_ProductForFile_Price_HistoryRdr.Read())
                    {
                        productForFile_Price_History = new ClsProduct_ProductForFile_Price_History();
                        if (Convert.IsDBNull(_Product_ProductForFile_Price_HistoryRdr["pfh_id"]) == false)
                            productForFile_Price_History.pfh_id = Convert.ToInt64(_Product_ProductForFile_Price_HistoryRdr["pfh_id"].ToString());
                        else
                            productForFile_Price_History.pfh_id = 0;
                        productForFile_Price_History.oldData.pfh_id = productForFile_Price_History.pfh_id;
                        if (Convert.IsDBNull(_Product_ProductForFile_Price_HistoryRdr["pfh_p_id"]) == false)
                            productForFile_Price_History.pfh_p_id = Convert.ToInt32(_Product_ProductForFile_Price_HistoryRdr["pfh_p_id"].ToString());
                        else
                            productForFile_Price_History.pfh_p_id = null;
                        productForFile_Price_History.oldData.pfh_p_id = productForFile_Price_History.pfh_p_id;
                        if (Convert.IsDBNull(_Product_ProductForFile_Price_HistoryRdr["pfh_prf_id"]) == false)
                            productForFile_Price_History.pfh_prf_id = Convert.ToInt32(_Product_ProductForFile_Price_HistoryRdr["pfh_prf_id"].ToString());
                        else
                            productForFile_Price_History.pfh_prf_id = null;
                        productForFile_Price_History.oldData.pfh_prf_id = productForFile_Price_History.pfh_prf_id;
                        if (Convert.IsDBNull(_Product_ProductForFile_Price_HistoryRdr["pfh_market_id"]) == false)
                            productForFile_Price_History.pfh_market_id = Convert.ToInt32(_Product_ProductForFile_Price_HistoryRdr["pfh_market_id"].ToString());
                        else
                            productForFile_Price_History.pfh_market_id = null;
                        productForFile_Price_History.oldData.pfh_market_id = productForFile_Price_History.pfh_market_id;
                        if (Convert.IsDBNull(_Product_ProductForFile_Price_HistoryRdr["pfh_new_price"]) == false)
                            productForFile_Price_History.pfh_new_price = Convert.ToDecimal(_Product_ProductForFile_Price_HistoryRdr["pfh_new_price"].ToString());
                        else
                            productForFile_Price_History.pfh_new_price = null;
                        productForFile_Price_History.oldData.pfh_new_price = productForFile_Price_History.pfh_new_price;
                        if (Convert.IsDBNull(_Product_ProductForFile_Price_HistoryRdr["pfh_old_price"]) == false)
                            productForFile_Price_History.pfh_old_price = Convert.ToDecimal(_Product_ProductForFile_Price_HistoryRdr["pfh_old_price"].ToString());
                        else
                            productForFile_Price_History.pfh_old_price = null;
                        productForFile_Price_History.oldData.pfh_old_price = productForFile_Price_History.pfh_old_price;
                        if (Convert.IsDBNull(_Product_ProductForFile_Price_HistoryRdr["pfh_change_date"]) == false)
                            productForFile_Price_History.pfh_change_date = Convert.ToDateTime(_Product_ProductForFile_Price_HistoryRdr["pfh_change_date"].ToString());
                        else
                            productForFile_Price_History.pfh_change_date = null;
                        productForFile_Price_History.oldData.pfh_change_date = productForFile_Price_History.pfh_change_date;
                        if (Convert.IsDBNull(_Product_ProductForFile_Price_HistoryRdr["pfh_market_location_id"]) == false)
                            productForFile_Price_History.pfh_market_location_id = Convert.ToInt32(_Product_ProductForFile_Price_HistoryRdr["pfh_market_location_id"].ToString());
                        else
                            productForFile_Price_History.pfh_market_location_id = null;
                        productForFile_Price_History.oldData.pfh_market_location_id = productForFile_Price_History.pfh_market_location_id;
                        if (Convert.IsDBNull(_Product_ProductForFile_Price_HistoryRdr["pfh_discount_price"]) == false)
                            productForFile_Price_History.pfh_discount_price = Convert.ToDecimal(_Product_ProductForFile_Price_HistoryRdr["pfh_discount_price"].ToString());
                        else
                            productForFile_Price_History.pfh_discount_price = null;
                        productForFile_Price_History.oldData.pfh_discount_price = productForFile_Price_History.pfh_discount_price;
                        if (Convert.IsDBNull(_Product_ProductForFile_Price_HistoryRdr["pfh_status"]) == false)
                            productForFile_Price_History.pfh_status = Convert.ToByte(_Product_ProductForFile_Price_HistoryRdr["pfh_status"].ToString());
                        else
                            productForFile_Price_History.pfh_status = null;
                        productForFile_Price_History.oldData.pfh_status = productForFile_Price_History.pfh_status;
                        productForFile_Price_History.ResetChangesFlags();
                        Product_ProductForFile_Price_HistoryRecords.Add(productForFile_Price_History);
                    }

                    // Closes the reader after the loop has read all rows.
                    _Product_ProductForFile_Price_HistoryRdr.Close();

                    if (Product_ProductForFile_Price_HistoryRecords.Count == 0)
                        productForFile_Price_History = null;
                    // An empty table still returns true, and the out list is empty rather than
                    // null.
                    return true;
                }
                catch (Exception ex)
                {
                    if (debugMode) System.Windows.Forms.MessageBox.Show(ex.Message);
                    if (debugExceptionsMode == true) throw ex;
                }

                // On an exception the out list keeps whatever rows were added before the failure.
                return false;
            }

            #endregion Get Functions

        }
        #endregion Realtionship Functions
    }
}
