/*
 * Maps rows of the cart_list_products SQL Server table to ClsCart_list_products objects, and
 * inserts new rows built from such objects. Each property setter stores its value in a df_ field
 * and in oldData, and raises a per-column changed flag. The read methods fill objects through
 * those setters, copy each value into oldData again, then call ResetChangesFlags, so a freshly
 * loaded object counts as unchanged. Add builds an INSERT from only the flagged columns, then
 * syncs oldData, clears the flags and may replicate the statement. GetNext and GetPrevious build a
 * condition for the condition overload of GetRecord, while GetFirst and GetLast pass an open
 * reader to the reader overload. Failures are caught: debugMode shows the message,
 * debugExceptionsMode rethrows it, and otherwise the method returns false.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using GenericDBEngine;

public static partial class ClsFenmevik {

    public partial class ClsCart_list_products {

        /// <summary>
        /// Returns the SQL query string for this table
        /// </summary>
        public string BasicQueryString {
            // Plain accessor over the basicQueryString field; none of the query methods in this
            // class read it, since they build their SELECT text themselves.
            get {
                return basicQueryString;
            }
            set {
                basicQueryString = value;
            }
        }

        /// <summary>
        /// Key column setter: it writes the value to both df_cartpr_pr_id and oldData and raises
        /// the changed flag on every assignment, even when the new value equals the old one.
        /// Because of that flag, Add will include this column whenever the setter has run since the
        /// last reset.
        /// </summary>
        public Int64 cartpr_pr_id {
            get {
                return df_cartpr_pr_id;
            }
            set {
                df_cartpr_pr_id = value;
                oldData.cartpr_pr_id = value;
                cartpr_pr_id_changed = true;
            }
        }
        /// <summary>
        /// Same unconditional pattern as cartpr_pr_id: any assignment marks the column changed, so
        /// Add includes it in the INSERT column list.
        /// </summary>
        public int cartpr_market_id {
            get {
                return df_cartpr_market_id;
            }
            set {
                df_cartpr_market_id = value;
                oldData.cartpr_market_id = value;
                cartpr_market_id_changed = true;
            }
        }
        /// <summary>
        /// Third key column; the GetRecord overloads that take no condition put df_cartpr_ucartl_id
        /// in their WHERE clause together with the other two key fields.
        /// </summary>
        public Int64 cartpr_ucartl_id {
            get {
                return df_cartpr_ucartl_id;
            }
            set {
                df_cartpr_ucartl_id = value;
                oldData.cartpr_ucartl_id = value;
                cartpr_ucartl_id_changed = true;
            }
        }
        /// <summary>
        /// Unlike the key setters, this one compares against oldData first and does nothing when
        /// the value is the same. The lifted decimal? equality treats null == null as true, so
        /// assigning null over a stored null leaves the flag clear. Example: a loaded row with
        /// price 12.50 assigned 12.50 again stays unflagged and Add leaves the column out.
        /// </summary>
        public decimal? cartpr_price_on_add {
            get {
                return df_cartpr_price_on_add;
            }
            set {
                if (!(oldData.cartpr_price_on_add == value)) {
                    df_cartpr_price_on_add = value;
                    oldData.cartpr_price_on_add = value;
                    cartpr_price_on_add_changed = true;
                }
            }
        }
        /// <summary>
        /// Unconditional setter: it writes the quantity to df_cartpr_qty and oldData and flags the
        /// column on every assignment.
        /// </summary>
        public Int16 cartpr_qty {
            get {
                return df_cartpr_qty;
            }
            set {
                df_cartpr_qty = value;
                oldData.cartpr_qty = value;
                cartpr_qty_changed = true;
            }
        }
        /// <summary>
        /// Guarded setter like cartpr_price_on_add: the byte? value is stored and flagged only when
        /// it differs from oldData, and null compared with null counts as equal.
        /// </summary>
        public byte? cartpr_status {
            get {
                return df_cartpr_status;
            }
            set {
                if (!(oldData.cartpr_status == value)) {
                    df_cartpr_status = value;
                    oldData.cartpr_status = value;
                    cartpr_status_changed = true;
                }
            }
        }
        /// <summary>
        /// Guarded setter: after a load that read false, assigning false again leaves
        /// cartpr_is_Sold_changed clear, so Add would omit the column; assigning true flags it.
        /// </summary>
        public bool cartpr_is_Sold {
            get {
                return df_cartpr_is_Sold;
            }
            set {
                if (!(oldData.cartpr_is_Sold == value)) {
                    df_cartpr_is_Sold = value;
                    oldData.cartpr_is_Sold = value;
                    cartpr_is_Sold_changed = true;
                }
            }
        }
        
        // Resets the record changes flags
        public void ResetChangesFlags() {
            // Clears all seven flags. The read methods call it after filling an object, because
            // the setters raised flags while loading. Add calls it after a successful INSERT, so
            // the next Add only sees columns assigned since then.
            this.cartpr_pr_id_changed = false;
            this.cartpr_market_id_changed = false;
            this.cartpr_ucartl_id_changed = false;
            this.cartpr_price_on_add_changed = false;
            this.cartpr_qty_changed = false;
            this.cartpr_status_changed = false;
            this.cartpr_is_Sold_changed = false;
        } // ResetChangesFlags

        /// <summary>
        /// Fills in data members from a data reader
        /// </summary>
        /// <param name="dr">Sql data reader</param>
        /// <param name="cart_list_products">returns: The record read as ClsCart_list_products</param>
        /// <returns>boolean: True if the operation succeeded otherwise false</returns>
        public bool GetRecord(System.Data.SqlClient.SqlDataReader dr, out ClsCart_list_products cart_list_products) {
            // The out parameter must be assigned before any return, so a blank object is created
            // first; it is replaced by null when no row is read or an error is caught.
            cart_list_products = new ClsCart_list_products();
            try {
                // Reads exactly one row from a reader the caller has already opened, and leaves
                // the reader open so the caller can close it, as GetFirst and GetLast do.
                if (dr.Read()) {
                    // A DBNull value maps to a default: 0 for the id, market, ucartl and quantity
                    // columns, null for price and status, and false for cartpr_is_Sold. Each
                    // non-null value is turned into a string and parsed back, so a value that does
                    // not fit the target type (for example a quantity above 32767 for Int16)
                    // throws and ends in the catch block.
                    if (!Convert.IsDBNull(dr["cartpr_pr_id"]))
                        cart_list_products.cartpr_pr_id = Convert.ToInt64(dr["cartpr_pr_id"].ToString());
                    else
                        cart_list_products.cartpr_pr_id = 0;
                    // Keeps oldData equal to the loaded value so that later guarded setters
                    // compare against the database state rather than against an earlier value.
                    cart_list_products.oldData.cartpr_pr_id = cart_list_products.cartpr_pr_id;

                    if (!Convert.IsDBNull(dr["cartpr_market_id"]))
                        cart_list_products.cartpr_market_id = Convert.ToInt32(dr["cartpr_market_id"].ToString());
                    else
                        cart_list_products.cartpr_market_id = 0;
                    cart_list_products.oldData.cartpr_market_id = cart_list_products.cartpr_market_id;

                    if (!Convert.IsDBNull(dr["cartpr_ucartl_id"]))
                        cart_list_products.cartpr_ucartl_id = Convert.ToInt64(dr["cartpr_ucartl_id"].ToString());
                    else
                        cart_list_products.cartpr_ucartl_id = 0;
                    cart_list_products.oldData.cartpr_ucartl_id = cart_list_products.cartpr_ucartl_id;

                    if (!Convert.IsDBNull(dr["cartpr_price_on_add"]))
                        cart_list_products.cartpr_price_on_add = Convert.ToDecimal(dr["cartpr_price_on_add"].ToString());
                    else
                        cart_list_products.cartpr_price_on_add = null;
                    cart_list_products.oldData.cartpr_price_on_add = cart_list_products.cartpr_price_on_add;

                    if (!Convert.IsDBNull(dr["cartpr_qty"]))
                        cart_list_products.cartpr_qty = Convert.ToInt16(dr["cartpr_qty"].ToString());
                    else
                        cart_list_products.cartpr_qty = 0;
                    cart_list_products.oldData.cartpr_qty = cart_list_products.cartpr_qty;

                    if (!Convert.IsDBNull(dr["cartpr_status"]))
                        cart_list_products.cartpr_status = Convert.ToByte(dr["cartpr_status"].ToString());
                    else
                        cart_list_products.cartpr_status = null;
                    cart_list_products.oldData.cartpr_status = cart_list_products.cartpr_status;

                    // Convert.ToBoolean on a string accepts "True" or "False", which is what a bit
                    // column's bool value yields from ToString.
                    if (!Convert.IsDBNull(dr["cartpr_is_Sold"]))
                        cart_list_products.cartpr_is_Sold = Convert.ToBoolean(dr["cartpr_is_Sold"].ToString());
                    else
                        cart_list_products.cartpr_is_Sold = false;
                    cart_list_products.oldData.cartpr_is_Sold = cart_list_products.cartpr_is_Sold;

                    // Without this reset every loaded column would look changed, and a later Add
                    // on this object would send all of them.
                    cart_list_products.ResetChangesFlags();
                }
                else    // return null
                    cart_list_products = null;

                // Success is reported even when no row was available; callers tell the two cases
                // apart by checking whether the out object is null.
                return true;
            }
            catch(Exception e) {
                // In debug mode the message is shown to the user first; with exception mode on,
                // the error is rethrown instead of returning false.
                if (debugMode)
                    MessageBox.Show(e.Message);
                if (debugExceptionsMode)
                    throw (e);
            }
            // Reached only after a caught error with rethrow disabled; the caller receives null
            // and false.
            cart_list_products = null;
            return false;
        } // GetRecord

        // Overload #1
        public bool GetRecord(string condition, out ClsCart_list_products cart_list_products) {
            // The condition text is appended after WHERE unchanged, so it must be a valid SQL
            // predicate and may carry a trailing ORDER BY clause, which GetNext and GetPrevious
            // rely on.
            string sql_command = "SELECT * FROM [cart_list_products]";
            sql_command += " WHERE " + condition;

            // Pre-assigned so the out parameter is set on every path; it becomes null when nothing
            // matches.
            cart_list_products = new ClsCart_list_products();
            try {
                // This overload opens its own SqlEngine from connectionString for each call, while
                // GetRecords, GetAll, GetFirst, GetLast and Add use the shared sqlEngine field.
                SqlEngine _sqlEngine = new SqlEngine(connectionString);

                System.Data.SqlClient.SqlDataReader dr;

                // A false result from ReadData is turned into an exception so that it goes through
                // the same catch handling as other failures.
                if (!_sqlEngine.ReadData(sql_command, out dr))
                    throw (new System.Exception("Error in Get function"));

                // Only the first matching row is loaded; any further rows the condition matches
                // are ignored, which is why callers that need a specific row add an ORDER BY.
                if (dr.Read()) {
                    if (!Convert.IsDBNull(dr["cartpr_pr_id"]))
                        cart_list_products.cartpr_pr_id = Convert.ToInt64(dr["cartpr_pr_id"].ToString());
                    else
                        cart_list_products.cartpr_pr_id = 0;
                    cart_list_products.oldData.cartpr_pr_id = cart_list_products.cartpr_pr_id;

                    if (!Convert.IsDBNull(dr["cartpr_market_id"]))
                        cart_list_products.cartpr_market_id = Convert.ToInt32(dr["cartpr_market_id"].ToString());
                    else
                        cart_list_products.cartpr_market_id = 0;
                    cart_list_products.oldData.cartpr_market_id = cart_list_products.cartpr_market_id;

                    if (!Convert.IsDBNull(dr["cartpr_ucartl_id"]))
                        cart_list_products.cartpr_ucartl_id = Convert.ToInt64(dr["cartpr_ucartl_id"].ToString());
                    else
                        cart_list_products.cartpr_ucartl_id = 0;
                    cart_list_products.oldData.cartpr_ucartl_id = cart_list_products.cartpr_ucartl_id;

                    if (!Convert.IsDBNull(dr["cartpr_price_on_add"]))
                        cart_list_products.cartpr_price_on_add = Convert.ToDecimal(dr["cartpr_price_on_add"].ToString());
                    else
                        cart_list_products.cartpr_price_on_add = null;
                    cart_list_products.oldData.cartpr_price_on_add = cart_list_products.cartpr_price_on_add;

                    if (!Convert.IsDBNull(dr["cartpr_qty"]))
                        cart_list_products.cartpr_qty = Convert.ToInt16(dr["cartpr_qty"].ToString());
                    else
                        cart_list_products.cartpr_qty = 0;
                    cart_list_products.oldData.cartpr_qty = cart_list_products.cartpr_qty;

                    if (!Convert.IsDBNull(dr["cartpr_status"]))
                        cart_list_products.cartpr_status = Convert.ToByte(dr["cartpr_status"].ToString());
                    else
                        cart_list_products.cartpr_status = null;
                    cart_list_products.oldData.cartpr_status = cart_list_products.cartpr_status;

                    if (!Convert.IsDBNull(dr["cartpr_is_Sold"]))
                        cart_list_products.cartpr_is_Sold = Convert.ToBoolean(dr["cartpr_is_Sold"].ToString());
                    else
                        cart_list_products.cartpr_is_Sold = false;
                    cart_list_products.oldData.cartpr_is_Sold = cart_list_products.cartpr_is_Sold;

                    // Clears the flags raised by the setters above, so the returned object starts
                    // out unchanged.
                    cart_list_products.ResetChangesFlags();
                }
                else    // return null
                    cart_list_products = null;

                // The reader is closed here before returning true, whether or not a row was found.
                dr.Close();
                return true;
                
            }
            catch(Exception e) {
                if (debugMode)
                    MessageBox.Show(e.Message);
                if (debugExceptionsMode)
                    throw(e);
            }
            cart_list_products = null;
            // Error path: null output with false, unlike the no-match path, which gives null with
            // true.
            return false;
        } // GetRecord

        // Overload #2
        public bool GetRecord() {
            try {
                // Builds the WHERE clause from the three key fields of this object, read directly
                // from the df_ fields rather than through the properties.
                string condition = " WHERE ";
                condition += "cartpr_pr_id='" + this.df_cartpr_pr_id.ToString() + "' AND ";
                condition += "cartpr_market_id='" + this.df_cartpr_market_id.ToString() + "' AND ";
                condition += "cartpr_ucartl_id='" + this.df_cartpr_ucartl_id.ToString() + "' AND ";
                // Drops the trailing five characters " AND ". Example: for keys 5, 2 and 9 the
                // text " WHERE cartpr_pr_id='5' AND cartpr_market_id='2' AND cartpr_ucartl_id='9'
                // AND " becomes " WHERE cartpr_pr_id='5' AND cartpr_market_id='2' AND
                // cartpr_ucartl_id='9'".
                condition = condition.Substring(0, condition.Length - 5);
                string sql_command = "SELECT * FROM [cart_list_products]" + condition;

                // The inner try handles database errors, while the outer try around it also covers
                // building the condition text.
                try {
                    SqlEngine _sqlEngine = new SqlEngine(connectionString);

                    System.Data.SqlClient.SqlDataReader dr;

                    if (!_sqlEngine.ReadData(sql_command, out dr))
                        throw (new System.Exception("Error in Get function"));

                    // This overload loads the row into the current object itself, through its own
                    // setters, instead of returning a new instance.
                    if (dr.Read()) {
                        if (!Convert.IsDBNull(dr["cartpr_pr_id"]))
                            this.cartpr_pr_id = Convert.ToInt64(dr["cartpr_pr_id"].ToString());
                        else
                            this.cartpr_pr_id = 0;
                        this.oldData.cartpr_pr_id = this.cartpr_pr_id;

                        if (!Convert.IsDBNull(dr["cartpr_market_id"]))
                            this.cartpr_market_id = Convert.ToInt32(dr["cartpr_market_id"].ToString());
                        else
                            this.cartpr_market_id = 0;
                        this.oldData.cartpr_market_id = this.cartpr_market_id;

                        if (!Convert.IsDBNull(dr["cartpr_ucartl_id"]))
                            this.cartpr_ucartl_id = Convert.ToInt64(dr["cartpr_ucartl_id"].ToString());
                        else
                            this.cartpr_ucartl_id = 0;
                        this.oldData.cartpr_ucartl_id = this.cartpr_ucartl_id;

                        if (!Convert.IsDBNull(dr["cartpr_price_on_add"]))
                            this.cartpr_price_on_add = Convert.ToDecimal(dr["cartpr_price_on_add"].ToString());
                        else
                            this.cartpr_price_on_add = null;
                        this.oldData.cartpr_price_on_add = this.cartpr_price_on_add;

                        if (!Convert.IsDBNull(dr["cartpr_qty"]))
                            this.cartpr_qty = Convert.ToInt16(dr["cartpr_qty"].ToString());
                        else
                            this.cartpr_qty = 0;
                        this.oldData.cartpr_qty = this.cartpr_qty;

                        if (!Convert.IsDBNull(dr["cartpr_status"]))
                            this.cartpr_status = Convert.ToByte(dr["cartpr_status"].ToString());
                        else
                            this.cartpr_status = null;
                        this.oldData.cartpr_status = this.cartpr_status;

                        if (!Convert.IsDBNull(dr["cartpr_is_Sold"]))
                            this.cartpr_is_Sold = Convert.ToBoolean(dr["cartpr_is_Sold"].ToString());
                        else
                            this.cartpr_is_Sold = false;
                        this.oldData.cartpr_is_Sold = this.cartpr_is_Sold;

                        // Flags raised on this object during the load are cleared, so only values
                        // assigned by the caller after this point reach Add.
                        this.ResetChangesFlags();
                    }
                    else {
                        // The reader is closed before throwing so that the not-found path does not
                        // leave it open.
                        dr.Close();
                        // A missing row is reported as an error: the inner catch turns it into a
                        // false result, or rethrows it when debugExceptionsMode is set.
                        throw (new System.Exception("Record not found"));
                    }
                    dr.Close();
                    return true;
                }
                catch(Exception e) {
                    if (debugMode)
                        MessageBox.Show(e.Message);
                    if (debugExceptionsMode)
                        throw (e);
                }
                // Returned after the inner catch handles a failure without rethrowing.
                return false;
            }
            catch(Exception e) {
                if (debugMode)
                    MessageBox.Show(e.Message);
                if (debugExceptionsMode)
                    throw (e);
            }
            return false;
        } // GetRecord

        /// <summary>
        /// Returns a record based on primary keys given in current object (The object calling the function).
        /// </summary>
        /// <param name="cart_list_products">returns: The record returned as ClsCart_list_products</param>
        /// <returns>boolean: True if the operation succeeded otherwise false</returns>
        public bool GetRecord(out ClsCart_list_products cart_list_products) {
            // Same key condition as the parameterless overload; the last five characters " AND "
            // are removed in the following step.
            string condition = " WHERE ";
            condition += "cartpr_pr_id='" + this.df_cartpr_pr_id.ToString() + "' AND ";
            condition += "cartpr_market_id='" + this.df_cartpr_market_id.ToString() + "' AND ";
            condition += "cartpr_ucartl_id='" + this.df_cartpr_ucartl_id.ToString() + "' AND ";
            condition = condition.Substring(0, condition.Length - 5);
            // The output object is created from the three key fields of this object, and the
            // current object itself is not modified by this overload.
            cart_list_products = new ClsCart_list_products(this.df_cartpr_pr_id, this.df_cartpr_market_id, this.df_cartpr_ucartl_id);
            string sql_command = "SELECT * FROM [cart_list_products]" + condition;

            try {
                SqlEngine _sqlEngine = new SqlEngine(connectionString);

                System.Data.SqlClient.SqlDataReader dr;

                if (!_sqlEngine.ReadData(sql_command, out dr))
                    throw (new System.Exception("Error in Get function"));

                // When a row matches, every column of the new object is overwritten with the
                // stored values; when none matches, the output becomes null while the method still
                // returns true.
                if (dr.Read()) {
                    if (!Convert.IsDBNull(dr["cartpr_pr_id"]))
                        cart_list_products.cartpr_pr_id = Convert.ToInt64(dr["cartpr_pr_id"].ToString());
                    else
                        cart_list_products.cartpr_pr_id = 0;
                    cart_list_products.oldData.cartpr_pr_id = cart_list_products.cartpr_pr_id;

                    if (!Convert.IsDBNull(dr["cartpr_market_id"]))
                        cart_list_products.cartpr_market_id = Convert.ToInt32(dr["cartpr_market_id"].ToString());
                    else
                        cart_list_products.cartpr_market_id = 0;
                    cart_list_products.oldData.cartpr_market_id = cart_list_products.cartpr_market_id;

                    if (!Convert.IsDBNull(dr["cartpr_ucartl_id"]))
                        cart_list_products.cartpr_ucartl_id = Convert.ToInt64(dr["cartpr_ucartl_id"].ToString());
                    else
                        cart_list_products.cartpr_ucartl_id = 0;
                    cart_list_products.oldData.cartpr_ucartl_id = cart_list_products.cartpr_ucartl_id;

                    if (!Convert.IsDBNull(dr["cartpr_price_on_add"]))
                        cart_list_products.cartpr_price_on_add = Convert.ToDecimal(dr["cartpr_price_on_add"].ToString());
                    else
                        cart_list_products.cartpr_price_on_add = null;
                    cart_list_products.oldData.cartpr_price_on_add = cart_list_products.cartpr_price_on_add;

                    if (!Convert.IsDBNull(dr["cartpr_qty"]))
                        cart_list_products.cartpr_qty = Convert.ToInt16(dr["cartpr_qty"].ToString());
                    else
                        cart_list_products.cartpr_qty = 0;
                    cart_list_products.oldData.cartpr_qty = cart_list_products.cartpr_qty;

                    if (!Convert.IsDBNull(dr["cartpr_status"]))
                        cart_list_products.cartpr_status = Convert.ToByte(dr["cartpr_status"].ToString());
                    else
                        cart_list_products.cartpr_status = null;
                    cart_list_products.oldData.cartpr_status = cart_list_products.cartpr_status;

                    if (!Convert.IsDBNull(dr["cartpr_is_Sold"]))
                        cart_list_products.cartpr_is_Sold = Convert.ToBoolean(dr["cartpr_is_Sold"].ToString());
                    else
                        cart_list_products.cartpr_is_Sold = false;
                    cart_list_products.oldData.cartpr_is_Sold = cart_list_products.cartpr_is_Sold;

                    // Leaves the returned object with no changed flags, ready for the caller to
                    // edit.
                    cart_list_products.ResetChangesFlags();
                }
                else    // return null
                    cart_list_products = null;

                // The reader is closed on both the match and no-match paths before returning true.
                dr.Close();

                return true;
        
            }
            catch(Exception e) {
                if (debugMode)
                    MessageBox.Show(e.Message);
                if (debugExceptionsMode)
                    throw (e);
            }
            cart_list_products = null;
            return false;
        } // GetRecord

        /// <summary>
        /// Returns the records in the database for this table based on a given condition.
        /// </summary>
        /// <param name="cart_list_productsRecords">A list of records as ArrayList</param>
        /// <returns>boolean: True if the operation succeeded otherwise false</returns>
        /// <remarks>
        /// The ArrayList contains a list of ClsCart_list_products.
        /// </remarks>
        public bool GetRecords(string condition, out ArrayList cart_list_productsRecords) {
            // The list exists before the query runs, so the caller always gets a list: it is empty
            // when no row matches, and after a caught error it holds the rows added before the
            // failure.
            cart_list_productsRecords = new ArrayList();
            ClsCart_list_products cart_list_products;

            // The condition follows WHERE as given, so it must be a complete SQL predicate; an
            // ORDER BY inside it sets the order of the returned list.
            string sql_command = "SELECT * FROM [cart_list_products]";
            sql_command += " WHERE " + condition;

            try {
                System.Data.SqlClient.SqlDataReader dr;

                // Uses the shared sqlEngine field rather than a new engine per call.
                if (!sqlEngine.ReadData(sql_command, out dr))
                    throw (new System.Exception("Error in Get function"));

                // Each row gets a fresh object, so the list entries are independent instances and
                // never share state.
                while (dr.Read()) {
                    cart_list_products = new ClsCart_list_products();

                    if (!Convert.IsDBNull(dr["cartpr_pr_id"]))
                        cart_list_products.cartpr_pr_id = Convert.ToInt64(dr["cartpr_pr_id"].ToString());
                    else
                        cart_list_products.cartpr_pr_id = 0;
                    cart_list_products.oldData.cartpr_pr_id = cart_list_products.cartpr_pr_id;

                    if (!Convert.IsDBNull(dr["cartpr_market_id"]))
                        cart_list_products.cartpr_market_id = Convert.ToInt32(dr["cartpr_market_id"].ToString());
                    else
                        cart_list_products.cartpr_market_id = 0;
                    cart_list_products.oldData.cartpr_market_id = cart_list_products.cartpr_market_id;

                    if (!Convert.IsDBNull(dr["cartpr_ucartl_id"]))
                        cart_list_products.cartpr_ucartl_id = Convert.ToInt64(dr["cartpr_ucartl_id"].ToString());
                    else
                        cart_list_products.cartpr_ucartl_id = 0;
                    cart_list_products.oldData.cartpr_ucartl_id = cart_list_products.cartpr_ucartl_id;

                    if (!Convert.IsDBNull(dr["cartpr_price_on_add"]))
                        cart_list_products.cartpr_price_on_add = Convert.ToDecimal(dr["cartpr_price_on_add"].ToString());
                    else
                        cart_list_products.cartpr_price_on_add = null;
                    cart_list_products.oldData.cartpr_price_on_add = cart_list_products.cartpr_price_on_add;

                    if (!Convert.IsDBNull(dr["cartpr_qty"]))
                        cart_list_products.cartpr_qty = Convert.ToInt16(dr["cartpr_qty"].ToString());
                    else
                        cart_list_products.cartpr_qty = 0;
                    cart_list_products.oldData.cartpr_qty = cart_list_products.cartpr_qty;

                    if (!Convert.IsDBNull(dr["cartpr_status"]))
                        cart_list_products.cartpr_status = Convert.ToByte(dr["cartpr_status"].ToString());
                    else
                        cart_list_products.cartpr_status = null;
                    cart_list_products.oldData.cartpr_status = cart_list_products.cartpr_status;

                    if (!Convert.IsDBNull(dr["cartpr_is_Sold"]))
                        cart_list_products.cartpr_is_Sold = Convert.ToBoolean(dr["cartpr_is_Sold"].ToString());
                    else
                        cart_list_products.cartpr_is_Sold = false;
                    cart_list_products.oldData.cartpr_is_Sold = cart_list_products.cartpr_is_Sold;

                    // The flags raised while loading this row are cleared before the object is
                    // stored in the list.
                    cart_list_products.ResetChangesFlags();

                    // Rows are added in the order the reader returns them.
                    cart_list_productsRecords.Add(cart_list_products);
                }
                dr.Close();
                return true;
            }
            catch(Exception e) {
                if (debugMode)
                    MessageBox.Show(e.Message);
                if (debugExceptionsMode)
                    throw (e);
            }
            return false;
        } // GetRecords

        /// <summary>
        /// Returns all the records in the database for this table.
        /// </summary>
        /// <param name="cart_list_productsRecords">A list of records as ArrayList</param>
        /// <returns>boolean: True if the operation succeeded otherwise false</returns>
        /// <remarks>
        /// The ArrayList contains a list of ClsCart_list_products.
        /// </remarks>
        public bool GetAll(out ArrayList cart_list_productsRecords) {
            // The list is created up front, so an empty table gives an empty list and a true
            // result.
            cart_list_productsRecords = new ArrayList();
            ClsCart_list_products cart_list_products;

            // No WHERE clause: every row of the table is read and materialized in memory.
            string sql_command = "SELECT * FROM [cart_list_products]";

            try {
                System.Data.SqlClient.SqlDataReader dr;

                if (!sqlEngine.ReadData(sql_command, out dr))
                    throw (new System.Exception("Error in Get function"));

                // Same per-row load as GetRecords, with one new object per row and flags cleared
                // before it is added.
                while (dr.Read()) {
                    cart_list_products = new ClsCart_list_products();

                    if (!Convert.IsDBNull(dr["cartpr_pr_id"]))
                        cart_list_products.cartpr_pr_id = Convert.ToInt64(dr["cartpr_pr_id"].ToString());
                    else
                        cart_list_products.cartpr_pr_id = 0;
                    cart_list_products.oldData.cartpr_pr_id = cart_list_products.cartpr_pr_id;

                    if (!Convert.IsDBNull(dr["cartpr_market_id"]))
                        cart_list_products.cartpr_market_id = Convert.ToInt32(dr["cartpr_market_id"].ToString());
                    else
                        cart_list_products.cartpr_market_id = 0;
                    cart_list_products.oldData.cartpr_market_id = cart_list_products.cartpr_market_id;

                    if (!Convert.IsDBNull(dr["cartpr_ucartl_id"]))
                        cart_list_products.cartpr_ucartl_id = Convert.ToInt64(dr["cartpr_ucartl_id"].ToString());
                    else
                        cart_list_products.cartpr_ucartl_id = 0;
                    cart_list_products.oldData.cartpr_ucartl_id = cart_list_products.cartpr_ucartl_id;

                    if (!Convert.IsDBNull(dr["cartpr_price_on_add"]))
                        cart_list_products.cartpr_price_on_add = Convert.ToDecimal(dr["cartpr_price_on_add"].ToString());
                    else
                        cart_list_products.cartpr_price_on_add = null;
                    cart_list_products.oldData.cartpr_price_on_add = cart_list_products.cartpr_price_on_add;

                    if (!Convert.IsDBNull(dr["cartpr_qty"]))
                        cart_list_products.cartpr_qty = Convert.ToInt16(dr["cartpr_qty"].ToString());
                    else
                        cart_list_products.cartpr_qty = 0;
                    cart_list_products.oldData.cartpr_qty = cart_list_products.cartpr_qty;

                    if (!Convert.IsDBNull(dr["cartpr_status"]))
                        cart_list_products.cartpr_status = Convert.ToByte(dr["cartpr_status"].ToString());
                    else
                        cart_list_products.cartpr_status = null;
                    cart_list_products.oldData.cartpr_status = cart_list_products.cartpr_status;

                    if (!Convert.IsDBNull(dr["cartpr_is_Sold"]))
                        cart_list_products.cartpr_is_Sold = Convert.ToBoolean(dr["cartpr_is_Sold"].ToString());
                    else
                        cart_list_products.cartpr_is_Sold = false;
                    cart_list_products.oldData.cartpr_is_Sold = cart_list_products.cartpr_is_Sold;

                    cart_list_products.ResetChangesFlags();

                    cart_list_productsRecords.Add(cart_list_products);
                }
                // The reader is closed after the last row is consumed and before the method
                // reports success.
                dr.Close();
                if (cart_list_productsRecords.Count == 0)
                    cart_list_products = null;

                return true;
        
            }
            catch(Exception e) {
                if (debugMode)
                    MessageBox.Show(e.Message);
                if (debugExceptionsMode)
                    throw (e);
            }
            // Reached only when an error was caught and not rethrown; the out list may already
            // hold some rows.
            return false;
        } // GetAll

        /// <summary>
        /// Returns the next record given a column name and a current value (NextRecord > CurrentValue)
        /// </summary>
        /// <param name="colName">Column name</param>
        /// <param name="cmpValue">Value against to compare</param>
        /// <param name="nextRecord">The next record as ClsCart_list_products</param>
        public bool GetNext(string colName, string cmpValue, out ClsCart_list_products nextRecord) {
            // Delegates to the condition overload of GetRecord, which takes only the first row.
            // Single quotes in cmpValue are doubled and a null cmpValue becomes an empty string.
            // Example: colName "cartpr_qty" and cmpValue "3" give the condition "cartpr_qty>'3'
            // ORDER BY cartpr_qty", so the row with the smallest quantity above 3 is returned; the
            // output is null when no larger value exists.
            return GetRecord(colName + ">'" + (cmpValue ?? "").Replace("'", "''") + "' ORDER BY " + colName, out nextRecord);
        }

        /// <summary>
        /// Returns the next record given a column name and a current value (NextRecord > CurrentValue) and a string SQL boolean expression.
        /// </summary>
        /// <param name="colName">Column name</param>
        /// <param name="cmpValue">Value against to compare</param>
        /// <param name="sqlCondition">A string sql condition e.g: age>12</param>
        /// <param name="nextRecord">The next record as ClsCart_list_products</param>
        public bool GetNext(string colName, string cmpValue, string sqlCondition, out ClsCart_list_products nextRecord) {
            // The extra sqlCondition is joined with AND after the comparison and before ORDER BY.
            // Example: colName "cartpr_qty", cmpValue "3" and sqlCondition "cartpr_is_Sold=0" give
            // "cartpr_qty>'3' AND cartpr_is_Sold=0 ORDER BY cartpr_qty". Only cmpValue has its
            // quotes doubled; colName and sqlCondition are inserted as they are.
            return GetRecord(colName + ">'" + (cmpValue ?? "").Replace("'", "''") + "' AND " + sqlCondition + " ORDER BY " + colName, out nextRecord);
        }

        /// <summary>
        /// Returns the previous record given a column name and a current value (PreviousRecord < CurrentValue)
        /// </summary>
        /// <param name="colName">Column name</param>
        /// <param name="cmpValue">Value against to compare</param>
        /// <param name="prevRecord">The previous record as ClsCart_list_products</param>
        public bool GetPrevious(string colName, string cmpValue, out ClsCart_list_products prevRecord) {
            // Mirror of GetNext: the comparison is < and the order is descending, so the first row
            // read is the largest value below cmpValue. Example: cmpValue "3" on cartpr_qty with
            // stored quantities 1, 2 and 5 returns the row with quantity 2.
            return GetRecord(colName + "<'" + (cmpValue ?? "").Replace("'", "''") + "' ORDER BY " + colName + " DESC", out prevRecord);
        }

        /// <summary>
        /// Returns the previous record given a column name and a current value (PreviousRecord < CurrentValue) and a string SQL boolean expression.
        /// </summary>
        /// <param name="colName">Column name</param>
        /// <param name="cmpValue">Value against to compare</param>
        /// <param name="sqlCondition">A string sql condition e.g: age>12</param>
        /// <param name="prevRecord">The previous record as ClsCart_list_products</param>
        public bool GetPrevious(string colName, string cmpValue, string sqlCondition, out ClsCart_list_products prevRecord) {
            // Descending variant with an extra AND condition; as in GetNext, the row returned is
            // the first one in DESC order that passes both tests.
            return GetRecord(colName + "<'" + (cmpValue ?? "").Replace("'", "''") + "' AND " + sqlCondition + " ORDER BY " + colName + " DESC", out prevRecord);
        }

        /// <summary>
        /// Returns the first record based on a given column name.
        /// </summary>
        /// <param name="colName">Column name</param>
        /// <param name="firstRecord">The first record as ClsCart_list_products</param>
        public bool GetFirst(string colName, out ClsCart_list_products firstRecord) {
            // Set to null first so that the early return after a failed ReadData still assigns the
            // out parameter.
            firstRecord = null;
            System.Data.SqlClient.SqlDataReader dr;
            // A failed query returns false directly, without the debug message or exception
            // handling used by the GetRecord overloads.
            if (!sqlEngine.ReadData("SELECT * FROM [cart_list_products] ORDER BY " + colName, out dr))
                return false;

            // The reader overload consumes only the first row of the ordered result. On an empty
            // table it returns true with a null record; its false result is turned into an
            // exception that this method does not catch.
            if (!GetRecord(dr, out firstRecord))
                throw (new System.Exception("Error in Get function"));
            
            // The reader is closed here because the reader overload of GetRecord leaves it open.
            dr.Close();
            return true;
        }
        
        /// <summary>
        /// Returns the first record based on a given column name and given condition.
        /// </summary>
        /// <param name="colName">Column name</param>
        /// <param name="sqlCondition">A string sql condition e.g: age>12</param>
        /// <param name="firstRecord">The first record as ClsCart_list_products</param>
        public bool GetFirst(string colName, string sqlCondition, out ClsCart_list_products firstRecord) {
            firstRecord = null;
            System.Data.SqlClient.SqlDataReader dr;
            // The sqlCondition is placed between WHERE and ORDER BY, so it must be a plain
            // predicate without its own ORDER BY clause.
            if (!sqlEngine.ReadData("SELECT * FROM [cart_list_products] WHERE " + sqlCondition + " ORDER BY " + colName, out dr))
                return false;

            if (!GetRecord(dr, out firstRecord))
                throw (new System.Exception("Error in Get function"));
            
            dr.Close();
            return true;
        }

        /// <summary>
        /// Returns the last record based on a given column name.
        /// </summary>
        /// <param name="colName">Column name</param>
        /// <param name="lastRecord">The last record as ClsCart_list_products</param>
        public bool GetLast(string colName, out ClsCart_list_products lastRecord) {
            lastRecord = null;
            System.Data.SqlClient.SqlDataReader dr;
            // Sorting by colName in descending order makes the first row read the one with the
            // largest value in that column.
            if (!sqlEngine.ReadData("SELECT * FROM [cart_list_products] ORDER BY " + colName + " DESC", out dr))
                return false;

            if (!GetRecord(dr, out lastRecord))
                throw (new System.Exception("Error in Get function"));
            
            dr.Close();
            return true;
        }
        
        /// <summary>
        /// Returns the last record based on a given column name and a given condition.
        /// </summary>
        /// <param name="colName">Column name</param>
        /// <param name="sqlCondition">A string sql condition e.g: age>12</param>
        /// <param name="lastRecord">The last record as ClsCart_list_products</param>
        public bool GetLast(string colName, string sqlCondition, out ClsCart_list_products lastRecord) {
            lastRecord = null;
            System.Data.SqlClient.SqlDataReader dr;
            // Filtered descending variant; the record is null when no row satisfies sqlCondition,
            // and the result is still true.
            if (!sqlEngine.ReadData("SELECT * FROM [cart_list_products] WHERE " + sqlCondition + " ORDER BY " + colName + " DESC", out dr))
                return false;

            if (!GetRecord(dr, out lastRecord))
                throw (new System.Exception("Error in Get function"));
            
            dr.Close();
            return true;
        }

        /// <summary>
        /// Adds a new record for this table.
        /// </summary>
        public bool Add() {
            // Builds a column list and a value list from only the columns whose changed flag is
            // set, so columns never assigned are left for the database to fill with its defaults.
            string sql_str;
            string cols_list = "";
            string vals_list = "";

            ArrayList paramsList = new ArrayList();

            try {
                // Each flagged column appends "name," to cols_list and a quoted literal plus a
                // comma to vals_list, which keeps the two lists aligned position by position.
                if (cartpr_pr_id_changed) {
                    cols_list += "cartpr_pr_id,";
                    // Values are written as N'...' Unicode string literals even for numeric
                    // columns, so SQL Server converts the text to the column type when it runs the
                    // INSERT.
                    vals_list +=  "N'" + this.cartpr_pr_id.ToString() + "',";
                }

                if (cartpr_market_id_changed) {
                    cols_list += "cartpr_market_id,";
                    vals_list +=  "N'" + this.cartpr_market_id.ToString() + "',";
                }

                if (cartpr_ucartl_id_changed) {
                    cols_list += "cartpr_ucartl_id,";
                    vals_list +=  "N'" + this.cartpr_ucartl_id.ToString() + "',";
                }

                if (cartpr_price_on_add_changed) {
                    cols_list += "cartpr_price_on_add,";
                    // A null price is written as SQL NULL. A value is formatted with the invariant
                    // culture, so 12.5 becomes N'12.5' with a dot whatever the machine's locale
                    // is.
                    vals_list +=  this.cartpr_price_on_add.HasValue ? "N'" + this.cartpr_price_on_add.Value.ToString(System.Globalization.CultureInfo.InvariantCulture) + "'," : "NULL,";
                }

                if (cartpr_qty_changed) {
                    cols_list += "cartpr_qty,";
                    vals_list +=  "N'" + this.cartpr_qty.ToString() + "',";
                }

                if (cartpr_status_changed) {
                    cols_list += "cartpr_status,";
                    vals_list +=  "N'" + this.cartpr_status.ToString() + "',";
                }

                if (cartpr_is_Sold_changed) {
                    cols_list += "cartpr_is_Sold,";
                    // The bool is written as 1 or 0 for the bit column: true gives N'1' and false
                    // gives N'0'.
                    vals_list +=  "N'" + (this.cartpr_is_Sold == true ? 1 : 0).ToString() + "',";
                }

                
                // When no setter has run since the last reset, no INSERT is issued and the method
                // still reports success.
                if (cols_list == "")
                    return true;

                // Remove lst comma
                cols_list = cols_list.Substring(0, cols_list.Length - 1);
                // Removes the trailing comma from the value list, as the line before does for the
                // column list. Example: "N'5',N'3'," becomes "N'5',N'3'".
                vals_list = vals_list.Substring(0, vals_list.Length - 1);
                // Example: with only cartpr_pr_id = 5 and cartpr_qty = 3 flagged, the statement is
                // INSERT INTO [cart_list_products] (cartpr_pr_id,cartpr_qty) VALUES (N'5',N'3').
                sql_str = "INSERT INTO [cart_list_products] (" + cols_list + ") VALUES (" + vals_list + ")";
                // Chooses the NonQueryCommand overload by whether paramsList holds any entries; a
                // false result from either overload becomes an exception that is handled by the
                // catch below.
                if (paramsList.Count == 0) {
                    // Execute using raw data
                    if (!sqlEngine.NonQueryCommand(sql_str))
                        throw(new Exception("Error in Add function, can not execute sql statement"));
                }
                else {
                    // Excecute using parameterized queries (some data are included in @Param inside sql_str)
                    if (!sqlEngine.NonQueryCommand(sql_str, paramsList))
                        throw(new Exception("Error in Add function, can not execute sql statement"));
                }

                // After a successful insert, oldData is brought in line with every current value,
                // so the guarded setters compare against what was just written.
                oldData.cartpr_pr_id = this.cartpr_pr_id;
                oldData.cartpr_market_id = this.cartpr_market_id;
                oldData.cartpr_ucartl_id = this.cartpr_ucartl_id;
                oldData.cartpr_price_on_add = this.cartpr_price_on_add;
                oldData.cartpr_qty = this.cartpr_qty;
                oldData.cartpr_status = this.cartpr_status;
                oldData.cartpr_is_Sold = this.cartpr_is_Sold;
                // The flags are cleared only after the insert has succeeded, so a failed Add keeps
                // them set and a retry sends the same columns again.
                this.ResetChangesFlags();

                // Replicate to second db
                if (ClsFenmevik.replicationActive && ClsCart_list_products.replicationActive) {
                    if (paramsList.Count == 0)
                        Replicate(sql_str);
                    else
                        Replicate(sql_str, paramsList);
                }
                // True means the insert and any replication call returned without an exception.
                return true;
            }
            catch(Exception e) {
                if (debugMode)
                    MessageBox.Show(e.Message);
                if (debugExceptionsMode)
                    throw(e);
            }
            // Returned after a caught failure when rethrowing is off; the changed flags and
            // oldData are left as they were before the call.
            return false;
        } // Add
    } // ClsCart_list_products
} // ClsFenmevik
