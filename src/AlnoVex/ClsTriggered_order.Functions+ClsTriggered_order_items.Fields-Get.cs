/*
 * Loads rows of the triggered_order and triggered_order_items tables into in-memory objects and
 * tracks which columns have been assigned since loading. Each loader gets a SqlDataReader in one
 * of three ways: it runs a SELECT through the shared sqlEngine, through a fresh SqlEngine, or it
 * takes an open reader from the caller. It then converts every column from its text form, maps
 * DBNull to 0 or null, copies each value into the object's oldData, and clears the change flags
 * last, so a freshly read object shows no pending edits. The item class's property setters raise a
 * per-column changed flag and keep oldData in step with the current value; three of them do so
 * only when the value differs. Errors become a false return, and the debugMode and
 * debugExceptionsMode switches can show them in a message box or rethrow them.
 */
using System;
using System.Collections;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using GenericDBEngine;

namespace AlnoVex
{
    /// <summary>
    /// Summary description for clsValdaren_db1.
    /// </summary>
    public static partial class ClsValdaren_db1
    {
        #region Tables  

        #region triggered_order - Table Class

        public partial class ClsTriggered_order
        {

            public static partial class Functions
            {
                #region GetALL()
                /// <summary>
                /// Reads every row of triggered_order into a new ClsTriggered_order per row and
                /// returns them in triggered_orderRecords. The bool reports success. It is true
                /// once the reader is exhausted, including when the table is empty and the list
                /// stays empty. It is false when the read fails or a conversion throws, and in that
                /// case the list keeps any objects added before the failure.
                /// </summary>
                public static bool GetAll(out ArrayList triggered_orderRecords)
                {
                    // The list is created before the try so the out parameter is assigned on every
                    // path, including the failing ones.
                    triggered_orderRecords = new ArrayList();
                    ClsTriggered_order triggered_order;
                    // There is no WHERE clause, so the whole table is loaded in one pass.
                    string queryString = "SELECT * FROM [triggered_order]";
                    SqlDataReader sqlReader;

                    try
                    {
                        // ReadData reports failure through its return value rather than an
                        // exception. Throwing here sends that case into the same catch as
                        // conversion errors.
                        if (!sqlEngine.ReadData(queryString, out sqlReader))
                        {
                            throw (new Exception("Error in Get function"));
                        }
                        else
                        {

                            // Each Read advances to the next row and the loop ends when the result
                            // set is exhausted, so zero rows simply produce an empty list.
                            while (sqlReader.Read())
                            {
                                // A fresh object is created per row, so each list entry is
                                // independent of the others.
                                triggered_order = new ClsTriggered_order();
                                // Each column is read by name, turned into text and parsed back,
                                // so a stored 42 becomes "42" and then 42L. A DBNull falls through
                                // to the else branch and is stored as 0. If a column name is
                                // missing from the result, the reader's indexer throws and the
                                // call ends in the catch below.
                                if (!Convert.IsDBNull(sqlReader["order_id"])) { triggered_order.order_id = Convert.ToInt64(sqlReader["order_id"].ToString()); }
                                else triggered_order.order_id = 0;

                                // After each column is set, the same value is copied into oldData
                                // so the object remembers what it held when read.
                                triggered_order.oldData.order_id = triggered_order.order_id;
                                if (!Convert.IsDBNull(sqlReader["order_branch"])) { triggered_order.order_branch = Convert.ToInt64(sqlReader["order_branch"].ToString()); }
                                else triggered_order.order_branch = 0;

                                triggered_order.oldData.order_branch = triggered_order.order_branch;
                                if (!Convert.IsDBNull(sqlReader["order_sequential"])) { triggered_order.order_sequential = Convert.ToInt64(sqlReader["order_sequential"].ToString()); }
                                else triggered_order.order_sequential = 0;

                                triggered_order.oldData.order_sequential = triggered_order.order_sequential;
                                if (!Convert.IsDBNull(sqlReader["order_client"])) { triggered_order.order_client = Convert.ToInt64(sqlReader["order_client"].ToString()); }
                                else triggered_order.order_client = 0;

                                triggered_order.oldData.order_client = triggered_order.order_client;
                                // order_status is parsed into a 16-bit integer, so a stored value
                                // outside the short range makes Convert.ToInt16 throw an
                                // OverflowException and the whole call returns false.
                                if (!Convert.IsDBNull(sqlReader["order_status"])) { triggered_order.order_status = Convert.ToInt16(sqlReader["order_status"].ToString()); }
                                else triggered_order.order_status = 0;

                                triggered_order.oldData.order_status = triggered_order.order_status;
                                // The date is parsed from its text form in the current culture. A
                                // DBNull date becomes Convert.ToDateTime(null), which is
                                // DateTime.MinValue.
                                if (!Convert.IsDBNull(sqlReader["order_date"])) { triggered_order.order_date = Convert.ToDateTime(sqlReader["order_date"].ToString()); }
                                else triggered_order.order_date = Convert.ToDateTime(null);

                                triggered_order.oldData.order_date = triggered_order.order_date;
                                // Doubles also make a round trip through text. DBNull becomes 0
                                // here, so a missing discount and a zero discount end up holding
                                // the same value.
                                if (!Convert.IsDBNull(sqlReader["order_discount"])) { triggered_order.order_discount = Convert.ToDouble(sqlReader["order_discount"].ToString()); }
                                else triggered_order.order_discount = 0;

                                triggered_order.oldData.order_discount = triggered_order.order_discount;
                                if (!Convert.IsDBNull(sqlReader["order_price"])) { triggered_order.order_price = Convert.ToDouble(sqlReader["order_price"].ToString()); }
                                else triggered_order.order_price = 0;

                                triggered_order.oldData.order_price = triggered_order.order_price;
                                // Modified_Rows is the one column kept as text. Its DBNull value
                                // becomes null rather than 0 or an empty string.
                                if (!Convert.IsDBNull(sqlReader["Modified_Rows"])) { triggered_order.Modified_Rows = Convert.ToString(sqlReader["Modified_Rows"].ToString()); }
                                else triggered_order.Modified_Rows = null;

                                triggered_order.oldData.Modified_Rows = triggered_order.Modified_Rows;


                                // Clears the change flags only after all assignments, so the row
                                // starts out with no columns marked as edited.
                                triggered_order.ResetChangesFlags();
                                triggered_orderRecords.Add(triggered_order);
                            }

                            // The reader is closed once the last row has been turned into an
                            // object, and true follows.
                            sqlReader.Close();
                            return true;
                        }

                    }

                    catch (Exception getException)
                    {
                        // With debugMode on, the error text is shown in a message box; either way
                        // execution continues to the rethrow check.
                        if (debugMode) MessageBox.Show(getException.Message);
                        // With debugExceptionsMode on, the exception propagates to the caller
                        // instead of becoming a false return.
                        if (ClsValdaren_db1.debugExceptionsMode) throw getException;
                    }

                    // Reached only from the catch, when the exception was not rethrown.
                    return false;
                }
                #endregion

            }


        }

        #endregion

        #region triggered_order_items - Table Class

        public partial class ClsTriggered_order_items
        {

            #region Public Variables - Including Change tracking flags and Related Table Delete Checks
            /// <summary>
            /// Holds SQL query strings that DependanciesExist runs in list order. It starts empty,
            /// and each entry is passed unchanged to sqlEngine.DataExists.
            /// </summary>
            public ArrayList relationshipChecks = new ArrayList();

            /// <summary>
            /// Backing fields for the column properties below; the getters return these directly.
            /// Discount and cost are Nullable&lt;double&gt; because the loaders keep their DBNull
            /// values as null rather than 0.
            /// </summary>
            private Int64 df_ori_order_id;
            private Int64 df_ori_item_id;
            private Int64 df_ori_Sequential;
            private Int32 df_ori_item_count;
            private double df_ori_item_price;
            /// <summary>
            /// Nullable so a DBNull discount can stay null; the setter compares it with lifted
            /// nullable inequality.
            /// </summary>
            private Nullable<double> df_ori_item_discount;
            private Nullable<double> df_ori_item_cost;
            private Int16 df_Returned_Item;
            private Int64 df_ori_Branch_Id;

            /// <summary>
            /// One flag per column. Each is raised by that column's property setter and all are
            /// cleared together by ResetChangesFlags, so a true flag means the column was assigned
            /// since the last reset.
            /// </summary>
            bool ori_order_id_changed = false;
            bool ori_item_id_changed = false;
            bool ori_Sequential_changed = false;
            bool ori_item_count_changed = false;
            bool ori_item_price_changed = false;
            bool ori_item_discount_changed = false;
            bool ori_item_cost_changed = false;
            bool Returned_Item_changed = false;
            bool ori_Branch_Id_changed = false;
            /// <summary>
            /// Initial value of BasicQueryString: a select of every column of triggered_order_items
            /// with no filter.
            /// </summary>
            private string basicQueryString = "SELECT * FROM [triggered_order_items]";

            //audit declaration
            bool audit_ori_order_id = false;
            /// <summary>
            /// One switch per column, matching the changed flags above, all set to false when the
            /// object is created.
            /// </summary>
            bool audit_ori_item_id = false;
            bool audit_ori_Sequential = false;
            bool audit_ori_item_count = false;
            bool audit_ori_item_price = false;
            bool audit_ori_item_discount = false;
            bool audit_ori_item_cost = false;
            bool audit_Returned_Item = false;
            bool audit_ori_Branch_Id = false;
            #endregion

            #region Constructors - Empty and Parameterized
            /// <summary>
            /// Leaves every backing field at its type default (0, or null for the two nullable
            /// doubles) and every flag false.
            /// </summary>
            public ClsTriggered_order_items()
            {
            }

            /// <summary>
            /// Sets the four columns that GetRecord() and GetRecord(out ...) use as the lookup key.
            /// The values pass through the property setters, so their changed flags are raised and
            /// oldData is updated. ori_order_id and the other columns stay at their defaults.
            /// </summary>
            public ClsTriggered_order_items(Int64 ori_item_id, Int64 ori_Sequential, Int16 Returned_Item, Int64 ori_Branch_Id)
            {
                this.ori_item_id = ori_item_id;
                this.ori_Sequential = ori_Sequential;
                this.Returned_Item = Returned_Item;
                this.ori_Branch_Id = ori_Branch_Id;
            }

            #endregion
            /// <summary>
            /// Copy of the column values, written by every setter and again by every loader. The
            /// price, discount and cost setters compare against it to decide whether a new value
            /// counts as a change.
            /// </summary>
            private ClsTriggered_order_items.OldData oldData = new OldData();
            #region Dependancy check function
            /// <summary>
            /// Runs each query in relationshipChecks until one finds data. The return value says
            /// whether the checks could be run, and dependancyExists says whether related data was
            /// found. For example, with two checks where the first finds nothing and the second
            /// finds rows, the method returns true with dependancyExists true after the second
            /// query.
            /// </summary>
            public bool DependanciesExist(out bool dependancyExists)
            {
                // Starts true. With an empty relationshipChecks the loop never runs, so the method
                // returns true with this value still true.
                dependancyExists = true;
                try
                {
                    foreach (string queryString in relationshipChecks)
                    {
                        // A failed DataExists call stops the checks and reports false;
                        // dependancyExists then holds whatever DataExists left in it.
                        if (!sqlEngine.DataExists(queryString, out dependancyExists))
                        { return false; }
                        // The first check that finds data is enough, and later queries are not
                        // run.
                        if (dependancyExists) { return true; }

                    }


                    // Reached only when every check ran and found nothing, so dependancyExists is
                    // false here unless the list was empty.
                    return true;
                }
                catch (Exception e)
                {
                    if (debugMode) MessageBox.Show(e.Message);
                    if (ClsValdaren_db1.debugExceptionsMode) throw e;
                    return false;
                }

            }
            #endregion

            #region ToString method for display in grids or listboxes
            /// <summary>
            /// Returns the fixed table name for every instance, so lists and grids show the same
            /// text for every row.
            /// </summary>
            public override string ToString()
            {
                return "triggered_order_items";
            }
            #endregion

            #region Properties

            /// <summary>
            /// Use this property to alter the basic data retrieval SQL
            /// This is only required if a custom query must be used to 
            /// retrieve on specfic joins, filtering, etc.
            /// Results are retrieved by actual column names, therefore
            /// code doesn't have to change just because the query string
            /// has changed.
            /// </summary>
            public string BasicQueryString
            {
                // Plain get and set over basicQueryString with no validation; the getter returns
                // whatever text was last assigned.
                get
                {

                    return basicQueryString;
                }
                set
                {
                    basicQueryString = value;
                }
            }

            /// <summary>
            /// This setter and the other integer-typed ones store the value, copy it into oldData
            /// and raise the column's changed flag unconditionally. Assigning the same value again
            /// therefore still counts as a change.
            /// </summary>
            public Int64 ori_order_id { get { return df_ori_order_id; } set { df_ori_order_id = value; oldData.ori_order_id = value; ori_order_id_changed = true; } }

            public Int64 ori_item_id { get { return df_ori_item_id; } set { df_ori_item_id = value; oldData.ori_item_id = value; ori_item_id_changed = true; } }

            public Int64 ori_Sequential { get { return df_ori_Sequential; } set { df_ori_Sequential = value; oldData.ori_Sequential = value; ori_Sequential_changed = true; } }

            public Int32 ori_item_count { get { return df_ori_item_count; } set { df_ori_item_count = value; oldData.ori_item_count = value; ori_item_count_changed = true; } }

            /// <summary>
            /// Unlike the integer columns, this setter acts only when the value differs from
            /// oldData's copy. Because the setter itself keeps oldData equal to the last stored
            /// value, assigning 9.5 twice raises the flag on the first call and leaves everything
            /// untouched on the second.
            /// </summary>
            public double ori_item_price { get { return df_ori_item_price; } set { if (oldData.ori_item_price != value) { df_ori_item_price = value; oldData.ori_item_price = value; ori_item_price_changed = true; } } }

            /// <summary>
            /// Same compare-before-store rule, using Nullable&lt;double&gt; inequality: null
            /// against 2.0 counts as a change, while null against null and 2.0 against 2.0 do not.
            /// </summary>
            public Nullable<double> ori_item_discount { get { return df_ori_item_discount; } set { if (oldData.ori_item_discount != value) { df_ori_item_discount = value; oldData.ori_item_discount = value; ori_item_discount_changed = true; } } }

            public Nullable<double> ori_item_cost { get { return df_ori_item_cost; } set { if (oldData.ori_item_cost != value) { df_ori_item_cost = value; oldData.ori_item_cost = value; ori_item_cost_changed = true; } } }

            public Int16 Returned_Item { get { return df_Returned_Item; } set { df_Returned_Item = value; oldData.Returned_Item = value; Returned_Item_changed = true; } }

            public Int64 ori_Branch_Id { get { return df_ori_Branch_Id; } set { df_ori_Branch_Id = value; oldData.ori_Branch_Id = value; ori_Branch_Id_changed = true; } }

            #endregion
            /// <summary>
            /// Clears all nine changed flags at once and leaves the values and oldData as they are.
            /// The loaders call it last, after every column has been assigned through its setter.
            /// </summary>
            public void ResetChangesFlags()
            {
                ori_order_id_changed = false;
                ori_item_id_changed = false;
                ori_Sequential_changed = false;
                ori_item_count_changed = false;
                ori_item_price_changed = false;
                ori_item_discount_changed = false;
                ori_item_cost_changed = false;
                Returned_Item_changed = false;
                ori_Branch_Id_changed = false;
            }

            #region GetRecord Functions
            /// <summary>
            /// Gets the next row from the sqlDataReader and uses the values to populate a single class,
            /// Returns this class.  Note that the reader can be manipulated as desired prior to calling this function
            /// - can be used in conjunction with advanced queries and joins.  
            /// </summary>
            /// <param name="dr"></param>
            /// <param name="triggered_order_items"></param>
            /// <returns></returns>
            public bool GetRecord(SqlDataReader dr, out ClsTriggered_order_items triggered_order_items)
            {
                // Reads at most one row from a reader the caller already opened, into a new
                // instance; this instance is not modified. A row gives a populated object and
                // true, and no further row gives null and true. An exception gives null and false
                // unless it is rethrown. The reader is left open for the caller to close.
                triggered_order_items = new ClsTriggered_order_items();
                try
                {
                    // Read advances the caller's reader, so calling this method repeatedly walks
                    // through the result set one row per call.
                    if (dr.Read())
                    {
                        // Columns are read by name, so the query behind the reader must return
                        // columns with these exact names; any extra columns are ignored.
                        if (!Convert.IsDBNull(dr["ori_order_id"])) { triggered_order_items.ori_order_id = Convert.ToInt64(dr["ori_order_id"].ToString()); }
                        else triggered_order_items.ori_order_id = 0;

                        triggered_order_items.oldData.ori_order_id = triggered_order_items.ori_order_id;
                        if (!Convert.IsDBNull(dr["ori_item_id"])) { triggered_order_items.ori_item_id = Convert.ToInt64(dr["ori_item_id"].ToString()); }
                        else triggered_order_items.ori_item_id = 0;

                        triggered_order_items.oldData.ori_item_id = triggered_order_items.ori_item_id;
                        if (!Convert.IsDBNull(dr["ori_Sequential"])) { triggered_order_items.ori_Sequential = Convert.ToInt64(dr["ori_Sequential"].ToString()); }
                        else triggered_order_items.ori_Sequential = 0;

                        triggered_order_items.oldData.ori_Sequential = triggered_order_items.ori_Sequential;
                        if (!Convert.IsDBNull(dr["ori_item_count"])) { triggered_order_items.ori_item_count = Convert.ToInt32(dr["ori_item_count"].ToString()); }
                        else triggered_order_items.ori_item_count = 0;

                        triggered_order_items.oldData.ori_item_count = triggered_order_items.ori_item_count;
                        if (!Convert.IsDBNull(dr["ori_item_price"])) { triggered_order_items.ori_item_price = Convert.ToDouble(dr["ori_item_price"].ToString()); }
                        else triggered_order_items.ori_item_price = 0;

                        triggered_order_items.oldData.ori_item_price = triggered_order_items.ori_item_price;
                        // The two nullable columns keep DBNull as null rather than 0, so a missing
                        // discount stays distinguishable from a zero discount.
                        if (!Convert.IsDBNull(dr["ori_item_discount"])) { triggered_order_items.ori_item_discount = Convert.ToDouble(dr["ori_item_discount"].ToString()); }
                        else triggered_order_items.ori_item_discount = null;

                        triggered_order_items.oldData.ori_item_discount = triggered_order_items.ori_item_discount;
                        if (!Convert.IsDBNull(dr["ori_item_cost"])) { triggered_order_items.ori_item_cost = Convert.ToDouble(dr["ori_item_cost"].ToString()); }
                        else triggered_order_items.ori_item_cost = null;

                        triggered_order_items.oldData.ori_item_cost = triggered_order_items.ori_item_cost;
                        // Returned_Item is parsed as a 16-bit integer, so a value outside the
                        // short range throws and ends in the catch.
                        if (!Convert.IsDBNull(dr["Returned_Item"])) { triggered_order_items.Returned_Item = Convert.ToInt16(dr["Returned_Item"].ToString()); }
                        else triggered_order_items.Returned_Item = 0;

                        triggered_order_items.oldData.Returned_Item = triggered_order_items.Returned_Item;
                        if (!Convert.IsDBNull(dr["ori_Branch_Id"])) { triggered_order_items.ori_Branch_Id = Convert.ToInt64(dr["ori_Branch_Id"].ToString()); }
                        else triggered_order_items.ori_Branch_Id = 0;

                        triggered_order_items.oldData.ori_Branch_Id = triggered_order_items.ori_Branch_Id;


                        // Clearing the flags last undoes the flags raised by the property
                        // assignments above, so the new object reports no pending changes.
                        triggered_order_items.ResetChangesFlags();
                    }
                    else triggered_order_items = null;
                    // Reached both when a row was read and when there was none; only the out value
                    // tells the two apart.
                    return true;
                }
                catch (Exception getException)
                {
                    if (debugMode) MessageBox.Show(getException.Message);
                    if (ClsValdaren_db1.debugExceptionsMode) throw getException;
                }
                // Reached only when the exception was not rethrown. The partly filled object from
                // the try is discarded in favour of null.
                triggered_order_items = null;
                return false;
            }

            /// <summary>
            /// Creates the connection, executes the prepared query, reads daa via a SQLDataReader object,
            /// uses the reader to populate a single class instance.
            /// Returns the populated or instantiated but unpolulated class object. 
            /// Returns success or failure - success includes the case where no rows matching
            /// the conditions were found.
            /// </summary>
            /// <param name="condition"></param>
            /// <param name="triggered_order_items"></param>
            /// <returns></returns>
            public bool GetRecord(string condition, out ClsTriggered_order_items triggered_order_items)
            {
                // Fetches the first row matching condition into a new instance. The column reading
                // matches GetRecord(SqlDataReader, ...), except that this method opens its own
                // reader and closes it.
                string queryString = "SELECT * FROM [triggered_order_items]";
                // condition is appended as-is after WHERE, so it must be a complete SQL boolean
                // expression. For example, "ori_item_id=5" gives SELECT * FROM
                // [triggered_order_items] WHERE ori_item_id=5.
                queryString = queryString + " WHERE " + condition;
                triggered_order_items = new ClsTriggered_order_items();
                try
                {
                    // A new SqlEngine is built from connectionString for this call instead of
                    // using the shared sqlEngine that GetRecords uses.
                    SqlEngine dbEngine = new SqlEngine(connectionString);
                    SqlDataReader sqlReader;
                    if (!dbEngine.ReadData(queryString, out sqlReader))
                    {
                        throw (new Exception("Error in Get function"));
                    }
                    // Only the first row is read; if the condition matches several rows, the rest
                    // are not looked at.
                    if (sqlReader.Read())
                    {
                        if (!Convert.IsDBNull(sqlReader["ori_order_id"])) { triggered_order_items.ori_order_id = Convert.ToInt64(sqlReader["ori_order_id"].ToString()); }
                        else triggered_order_items.ori_order_id = 0;

                        triggered_order_items.oldData.ori_order_id = triggered_order_items.ori_order_id;
                        if (!Convert.IsDBNull(sqlReader["ori_item_id"])) { triggered_order_items.ori_item_id = Convert.ToInt64(sqlReader["ori_item_id"].ToString()); }
                        else triggered_order_items.ori_item_id = 0;

                        triggered_order_items.oldData.ori_item_id = triggered_order_items.ori_item_id;
                        if (!Convert.IsDBNull(sqlReader["ori_Sequential"])) { triggered_order_items.ori_Sequential = Convert.ToInt64(sqlReader["ori_Sequential"].ToString()); }
                        else triggered_order_items.ori_Sequential = 0;

                        triggered_order_items.oldData.ori_Sequential = triggered_order_items.ori_Sequential;
                        if (!Convert.IsDBNull(sqlReader["ori_item_count"])) { triggered_order_items.ori_item_count = Convert.ToInt32(sqlReader["ori_item_count"].ToString()); }
                        else triggered_order_items.ori_item_count = 0;

                        triggered_order_items.oldData.ori_item_count = triggered_order_items.ori_item_count;
                        if (!Convert.IsDBNull(sqlReader["ori_item_price"])) { triggered_order_items.ori_item_price = Convert.ToDouble(sqlReader["ori_item_price"].ToString()); }
                        else triggered_order_items.ori_item_price = 0;

                        triggered_order_items.oldData.ori_item_price = triggered_order_items.ori_item_price;
                        if (!Convert.IsDBNull(sqlReader["ori_item_discount"])) { triggered_order_items.ori_item_discount = Convert.ToDouble(sqlReader["ori_item_discount"].ToString()); }
                        else triggered_order_items.ori_item_discount = null;

                        triggered_order_items.oldData.ori_item_discount = triggered_order_items.ori_item_discount;
                        if (!Convert.IsDBNull(sqlReader["ori_item_cost"])) { triggered_order_items.ori_item_cost = Convert.ToDouble(sqlReader["ori_item_cost"].ToString()); }
                        else triggered_order_items.ori_item_cost = null;

                        triggered_order_items.oldData.ori_item_cost = triggered_order_items.ori_item_cost;
                        if (!Convert.IsDBNull(sqlReader["Returned_Item"])) { triggered_order_items.Returned_Item = Convert.ToInt16(sqlReader["Returned_Item"].ToString()); }
                        else triggered_order_items.Returned_Item = 0;

                        triggered_order_items.oldData.Returned_Item = triggered_order_items.Returned_Item;
                        if (!Convert.IsDBNull(sqlReader["ori_Branch_Id"])) { triggered_order_items.ori_Branch_Id = Convert.ToInt64(sqlReader["ori_Branch_Id"].ToString()); }
                        else triggered_order_items.ori_Branch_Id = 0;

                        triggered_order_items.oldData.ori_Branch_Id = triggered_order_items.ori_Branch_Id;


                        triggered_order_items.ResetChangesFlags();
                    }
                    else triggered_order_items = null;
                    // Closed on both the found and not-found paths before true is returned.
                    sqlReader.Close();
                    return true;
                }

                catch (Exception getException)
                {
                    if (debugMode) MessageBox.Show(getException.Message);
                    if (ClsValdaren_db1.debugExceptionsMode) throw getException;
                }
                triggered_order_items = null;
                return false;
            }

            /// <summary>
            /// This version of the function as generated for tables with a primary key.
            /// This version always uses that key - there is no condition paramter.
            /// Creates the connection, executes the prepared query, reads daa via a SQLDataReader object,
            /// uses the reader to populate this class instance.
            /// Returns success or failure - failure includes the case where no row matching
            /// the key was found.
            /// </summary>
            public bool GetRecord()
            {
                // Reloads this instance from the row whose four key columns match its current
                // ori_item_id, ori_Sequential, Returned_Item and ori_Branch_Id. Unlike the other
                // overloads, a missing row is a failure: the method returns false or, in
                // debugExceptionsMode, throws.
                try
                {
                    // Builds the key condition by appending each key column, taken from the
                    // backing fields, as a quoted literal followed by " AND ". With keys 5, 2, 0
                    // and 1 the text becomes " WHERE ori_item_id='5' AND ori_Sequential='2' AND
                    // Returned_Item='0' AND ori_Branch_Id='1' AND ".
                    string strPrimaryKeyCondition = " WHERE ";
                    strPrimaryKeyCondition = strPrimaryKeyCondition + "ori_item_id='" + df_ori_item_id + "' AND ";
                    strPrimaryKeyCondition = strPrimaryKeyCondition + "ori_Sequential='" + df_ori_Sequential + "' AND ";
                    strPrimaryKeyCondition = strPrimaryKeyCondition + "Returned_Item='" + df_Returned_Item + "' AND ";
                    strPrimaryKeyCondition = strPrimaryKeyCondition + "ori_Branch_Id='" + df_ori_Branch_Id + "' AND ";
                    // Cuts the last five characters, exactly the trailing " AND ", so the example
                    // condition now ends in ori_Branch_Id='1'.
                    strPrimaryKeyCondition = strPrimaryKeyCondition.Substring(0, strPrimaryKeyCondition.Length - 5);

                    string queryString = "SELECT * FROM [triggered_order_items]" + strPrimaryKeyCondition;

                    // The inner try handles read and conversion errors, and the outer one covers
                    // the key building. An exception rethrown from the inner catch in
                    // debugExceptionsMode also passes through the outer catch, so with debugMode
                    // on its message is shown a second time.
                    try
                    {
                        SqlEngine dbEngine = new SqlEngine(connectionString);
                        SqlDataReader sqlReader;
                        if (!dbEngine.ReadData(queryString, out sqlReader))
                        {
                            throw (new Exception("Error in Get function"));
                        }
                        if (sqlReader.Read())
                        {
                            // Values are assigned through this instance's own properties, so the
                            // key fields are overwritten with the row's values and oldData follows
                            // each assignment.
                            if (!Convert.IsDBNull(sqlReader["ori_order_id"])) { ori_order_id = Convert.ToInt64(sqlReader["ori_order_id"].ToString()); }
                            else ori_order_id = 0;

                            oldData.ori_order_id = ori_order_id;
                            if (!Convert.IsDBNull(sqlReader["ori_item_id"])) { ori_item_id = Convert.ToInt64(sqlReader["ori_item_id"].ToString()); }
                            else ori_item_id = 0;

                            oldData.ori_item_id = ori_item_id;
                            if (!Convert.IsDBNull(sqlReader["ori_Sequential"])) { ori_Sequential = Convert.ToInt64(sqlReader["ori_Sequential"].ToString()); }
                            else ori_Sequential = 0;

                            oldData.ori_Sequential = ori_Sequential;
                            if (!Convert.IsDBNull(sqlReader["ori_item_count"])) { ori_item_count = Convert.ToInt32(sqlReader["ori_item_count"].ToString()); }
                            else ori_item_count = 0;

                            oldData.ori_item_count = ori_item_count;
                            if (!Convert.IsDBNull(sqlReader["ori_item_price"])) { ori_item_price = Convert.ToDouble(sqlReader["ori_item_price"].ToString()); }
                            else ori_item_price = 0;

                            oldData.ori_item_price = ori_item_price;
                            if (!Convert.IsDBNull(sqlReader["ori_item_discount"])) { ori_item_discount = Convert.ToDouble(sqlReader["ori_item_discount"].ToString()); }
                            else ori_item_discount = null;

                            oldData.ori_item_discount = ori_item_discount;
                            if (!Convert.IsDBNull(sqlReader["ori_item_cost"])) { ori_item_cost = Convert.ToDouble(sqlReader["ori_item_cost"].ToString()); }
                            else ori_item_cost = null;

                            oldData.ori_item_cost = ori_item_cost;
                            if (!Convert.IsDBNull(sqlReader["Returned_Item"])) { Returned_Item = Convert.ToInt16(sqlReader["Returned_Item"].ToString()); }
                            else Returned_Item = 0;

                            oldData.Returned_Item = Returned_Item;
                            if (!Convert.IsDBNull(sqlReader["ori_Branch_Id"])) { ori_Branch_Id = Convert.ToInt64(sqlReader["ori_Branch_Id"].ToString()); }
                            else ori_Branch_Id = 0;

                            oldData.ori_Branch_Id = ori_Branch_Id;


                            ResetChangesFlags();
                        }
                        else
                        {
                            // The reader is closed before throwing, so the not-found case reaches
                            // the inner catch with no open reader.
                            sqlReader.Close();
                            // This message is what debugMode shows when no row has the key.
                            throw new Exception("Record not found");
                        }
                        // Reached only after a row was found and loaded.
                        sqlReader.Close();
                        return true;
                    }

                    catch (Exception getException)
                    {
                        if (debugMode) MessageBox.Show(getException.Message);
                        if (ClsValdaren_db1.debugExceptionsMode) throw getException;
                    }
                    // Reached when the inner catch handled the exception without rethrowing.
                    return false;
                }
                catch (Exception e)
                {
                    if (debugMode) MessageBox.Show(e.Message);
                    if (ClsValdaren_db1.debugExceptionsMode) throw e;
                    return false;
                }
            }
            /// <summary>
            /// This version of the function as generated for tables with a primary key.
            /// This version always uses that key - there is no condition paramter.
            /// Creates the connection, executes the prepared query, reads daa via a SQLDataReader object,
            /// uses the reader to populate a single class instance.
            /// Returns success or failure - success includes the case where no rows matching
            /// the conditions were found.
            /// </summary>
            /// <param name="triggered_order_items"></param>  
            public bool GetRecord(out ClsTriggered_order_items triggered_order_items)
            {
                // Looks up the row with this instance's key, using the same condition as
                // GetRecord(), but loads it into a new instance and leaves this one unchanged. A
                // missing row gives null and true, whereas GetRecord() treats it as a failure.
                string strPrimaryKeyCondition = " WHERE ";
                strPrimaryKeyCondition = strPrimaryKeyCondition + "ori_item_id='" + df_ori_item_id + "' AND ";
                strPrimaryKeyCondition = strPrimaryKeyCondition + "ori_Sequential='" + df_ori_Sequential + "' AND ";
                strPrimaryKeyCondition = strPrimaryKeyCondition + "Returned_Item='" + df_Returned_Item + "' AND ";
                strPrimaryKeyCondition = strPrimaryKeyCondition + "ori_Branch_Id='" + df_ori_Branch_Id + "' AND ";
                strPrimaryKeyCondition = strPrimaryKeyCondition.Substring(0, strPrimaryKeyCondition.Length - 5);

                // The new instance starts with the same four key values, passed through the
                // constructor. That raises their change flags until ResetChangesFlags runs after a
                // successful read.
                triggered_order_items = new ClsTriggered_order_items(ori_item_id, ori_Sequential, Returned_Item, ori_Branch_Id);
                // With keys 5, 2, 0 and 1 the query ends in WHERE ori_item_id='5' AND
                // ori_Sequential='2' AND Returned_Item='0' AND ori_Branch_Id='1'.
                string queryString = "SELECT * FROM [triggered_order_items]" + strPrimaryKeyCondition;
                try
                {
                    SqlEngine dbEngine = new SqlEngine(connectionString);
                    SqlDataReader sqlReader;
                    if (!dbEngine.ReadData(queryString, out sqlReader))
                    {
                        throw (new Exception("Error in Get function"));
                    }
                    // If no row matches, the else below sets the out value to null and the method
                    // still returns true, so callers must test for null as well as the bool.
                    if (sqlReader.Read())
                    {
                        if (!Convert.IsDBNull(sqlReader["ori_order_id"])) { triggered_order_items.ori_order_id = Convert.ToInt64(sqlReader["ori_order_id"].ToString()); }
                        else triggered_order_items.ori_order_id = 0;

                        triggered_order_items.oldData.ori_order_id = triggered_order_items.ori_order_id;
                        if (!Convert.IsDBNull(sqlReader["ori_item_id"])) { triggered_order_items.ori_item_id = Convert.ToInt64(sqlReader["ori_item_id"].ToString()); }
                        else triggered_order_items.ori_item_id = 0;

                        triggered_order_items.oldData.ori_item_id = triggered_order_items.ori_item_id;
                        if (!Convert.IsDBNull(sqlReader["ori_Sequential"])) { triggered_order_items.ori_Sequential = Convert.ToInt64(sqlReader["ori_Sequential"].ToString()); }
                        else triggered_order_items.ori_Sequential = 0;

                        triggered_order_items.oldData.ori_Sequential = triggered_order_items.ori_Sequential;
                        if (!Convert.IsDBNull(sqlReader["ori_item_count"])) { triggered_order_items.ori_item_count = Convert.ToInt32(sqlReader["ori_item_count"].ToString()); }
                        else triggered_order_items.ori_item_count = 0;

                        triggered_order_items.oldData.ori_item_count = triggered_order_items.ori_item_count;
                        if (!Convert.IsDBNull(sqlReader["ori_item_price"])) { triggered_order_items.ori_item_price = Convert.ToDouble(sqlReader["ori_item_price"].ToString()); }
                        else triggered_order_items.ori_item_price = 0;

                        triggered_order_items.oldData.ori_item_price = triggered_order_items.ori_item_price;
                        if (!Convert.IsDBNull(sqlReader["ori_item_discount"])) { triggered_order_items.ori_item_discount = Convert.ToDouble(sqlReader["ori_item_discount"].ToString()); }
                        else triggered_order_items.ori_item_discount = null;

                        triggered_order_items.oldData.ori_item_discount = triggered_order_items.ori_item_discount;
                        if (!Convert.IsDBNull(sqlReader["ori_item_cost"])) { triggered_order_items.ori_item_cost = Convert.ToDouble(sqlReader["ori_item_cost"].ToString()); }
                        else triggered_order_items.ori_item_cost = null;

                        triggered_order_items.oldData.ori_item_cost = triggered_order_items.ori_item_cost;
                        if (!Convert.IsDBNull(sqlReader["Returned_Item"])) { triggered_order_items.Returned_Item = Convert.ToInt16(sqlReader["Returned_Item"].ToString()); }
                        else triggered_order_items.Returned_Item = 0;

                        triggered_order_items.oldData.Returned_Item = triggered_order_items.Returned_Item;
                        if (!Convert.IsDBNull(sqlReader["ori_Branch_Id"])) { triggered_order_items.ori_Branch_Id = Convert.ToInt64(sqlReader["ori_Branch_Id"].ToString()); }
                        else triggered_order_items.ori_Branch_Id = 0;

                        triggered_order_items.oldData.ori_Branch_Id = triggered_order_items.ori_Branch_Id;


                        triggered_order_items.ResetChangesFlags();
                    }
                    else triggered_order_items = null;
                    sqlReader.Close();
                    return true;
                }

                catch (Exception getException)
                {
                    if (debugMode) MessageBox.Show(getException.Message);
                    if (ClsValdaren_db1.debugExceptionsMode) throw getException;
                }
                triggered_order_items = null;
                return false;
            }
            /// <summary>
            /// Creates the connection, executes the prepared query, reads daa via a SQLDataReader object,
            /// uses the reader to populate a collection of class instances.
            /// Returns the populated or empty collection. 
            /// Returns success or failure - success includes the case where no rows matching
            /// the conditions were found.
            /// </summary>
            /// <param name="condition"></param>
            /// <param name="triggered_order_itemsRecords"></param>
            /// <returns></returns>
            public bool GetRecords(string condition, out ArrayList triggered_order_itemsRecords)
            {
                // Loads every row matching condition into a list of new instances. Zero matches
                // give an empty list and true. On failure the method returns false, and the list
                // holds any rows added before the error.
                triggered_order_itemsRecords = new ArrayList();
                ClsTriggered_order_items triggered_order_items;
                string queryString = "SELECT * FROM [triggered_order_items]";
                // condition is placed after WHERE unchanged, as in GetRecord(string, ...), so it
                // must be a complete SQL boolean expression.
                queryString = queryString + " WHERE " + condition;
                SqlDataReader sqlReader;

                try
                {
                    // Uses the shared sqlEngine rather than a per-call SqlEngine. A false from
                    // ReadData is turned into an exception so it reaches the catch below.
                    if (!sqlEngine.ReadData(queryString, out sqlReader))
                    {
                        throw (new Exception("Error in Get function"));

                    }
                    else
                    {
                        // One new instance per row; each gets its own oldData values and cleared
                        // flags before it is added.
                        while (sqlReader.Read())
                        {
                            triggered_order_items = new ClsTriggered_order_items();
                            if (!Convert.IsDBNull(sqlReader["ori_order_id"])) { triggered_order_items.ori_order_id = Convert.ToInt64(sqlReader["ori_order_id"].ToString()); }
                            else triggered_order_items.ori_order_id = 0;

                            triggered_order_items.oldData.ori_order_id = triggered_order_items.ori_order_id;
                            if (!Convert.IsDBNull(sqlReader["ori_item_id"])) { triggered_order_items.ori_item_id = Convert.ToInt64(sqlReader["ori_item_id"].ToString()); }
                            else triggered_order_items.ori_item_id = 0;

                            triggered_order_items.oldData.ori_item_id = triggered_order_items.ori_item_id;
                            if (!Convert.IsDBNull(sqlReader["ori_Sequential"])) { triggered_order_items.ori_Sequential = Convert.ToInt64(sqlReader["ori_Sequential"].ToString()); }
                            else triggered_order_items.ori_Sequential = 0;

                            triggered_order_items.oldData.ori_Sequential = triggered_order_items.ori_Sequential;
                            if (!Convert.IsDBNull(sqlReader["ori_item_count"])) { triggered_order_items.ori_item_count = Convert.ToInt32(sqlReader["ori_item_count"].ToString()); }
                            else triggered_order_items.ori_item_count = 0;

                            triggered_order_items.oldData.ori_item_count = triggered_order_items.ori_item_count;
                            if (!Convert.IsDBNull(sqlReader["ori_item_price"])) { triggered_order_items.ori_item_price = Convert.ToDouble(sqlReader["ori_item_price"].ToString()); }
                            else triggered_order_items.ori_item_price = 0;

                            triggered_order_items.oldData.ori_item_price = triggered_order_items.ori_item_price;
                            if (!Convert.IsDBNull(sqlReader["ori_item_discount"])) { triggered_order_items.ori_item_discount = Convert.ToDouble(sqlReader["ori_item_discount"].ToString()); }
                            else triggered_order_items.ori_item_discount = null;

                            triggered_order_items.oldData.ori_item_discount = triggered_order_items.ori_item_discount;
                            if (!Convert.IsDBNull(sqlReader["ori_item_cost"])) { triggered_order_items.ori_item_cost = Convert.ToDouble(sqlReader["ori_item_cost"].ToString()); }
                            else triggered_order_items.ori_item_cost = null;

                            triggered_order_items.oldData.ori_item_cost = triggered_order_items.ori_item_cost;
                            if (!Convert.IsDBNull(sqlReader["Returned_Item"])) { triggered_order_items.Returned_Item = Convert.ToInt16(sqlReader["Returned_Item"].ToString()); }
                            else triggered_order_items.Returned_Item = 0;

                            triggered_order_items.oldData.Returned_Item = triggered_order_items.Returned_Item;
                            if (!Convert.IsDBNull(sqlReader["ori_Branch_Id"])) { triggered_order_items.ori_Branch_Id = Convert.ToInt64(sqlReader["ori_Branch_Id"].ToString()); }
                            else triggered_order_items.ori_Branch_Id = 0;

                            triggered_order_items.oldData.ori_Branch_Id = triggered_order_items.ori_Branch_Id;


                            // Flags are cleared before the object is added, so every list entry
                            // starts with no pending changes.
                            triggered_order_items.ResetChangesFlags();
                            triggered_order_itemsRecords.Add(triggered_order_items);
                        }

                        // The reader is closed once all rows are read, and true is returned even
                        // for an empty list.
                        sqlReader.Close();
                        return true;
                    }

                }

                catch (Exception getException)
                {
                    if (debugMode) MessageBox.Show(getException.Message);
                    if (ClsValdaren_db1.debugExceptionsMode) throw getException;
                }
                // Reached only when the catch did not rethrow.
                return false;
            }
            #endregion
        }
        #endregion
        #endregion
    }
}
