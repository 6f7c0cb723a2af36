/*
 * Builds and runs the SQL that inserts, deletes and updates cart_list_products rows from one
 * in-memory object, and reads rows back into such objects. Column values are concatenated straight
 * into the SQL text, and each *_changed flag decides whether a column appears in an INSERT or
 * UPDATE, so only columns assigned since the last ResetChangesFlags are written. The methods
 * ending in SqlCommands execute nothing: they append the query text to transactions and a matching
 * parameter list to parameters, keeping both lists index-aligned for the caller to run as a batch.
 * Delete and Update execute at once through the shared ClsFenmevik.sqlEngine. After a successful
 * write or queue, Update and both Add/Update queue methods copy current values into oldData and
 * clear the flags, then replicate only when both replicationActive switches are true.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using System.Data;
using System.Data.SqlClient;

public static partial class ClsFenmevik
{
    public partial class ClsCart_list_products
    {
        /// <summary>
        /// Per-class replication switch that is ANDed with ClsFenmevik.replicationActive, so
        /// replication of this table can be turned off without touching the global switch; being
        /// static, it applies to every instance at once.
        /// </summary>
        public static bool replicationActive = true;

        #region Methods

        #region Non-Transactional Methods
        /// <summary>
        /// Queues an INSERT for the changed columns instead of running it. Each changed column adds
        /// a name and a value, each with a trailing comma; if only cartpr_qty (5) and
        /// cartpr_is_Sold (true) changed, colNames becomes "cartpr_qty,cartpr_is_Sold," and values
        /// "N'5',N'1',", and after trimming the query is INSERT INTO [cart_list_products]
        /// (cartpr_qty,cartpr_is_Sold) VALUES (N'5',N'1'). Returns false, or rethrows in
        /// debugExceptionsMode, on an exception.
        /// </summary>
        public bool AddSqlCommands(ref ArrayList transactions,ref ArrayList parameters)
        {
            string queryString = "";
            string values = "";
            string colNames = "";
            try
            {
                if (cartpr_pr_id_changed)
                {
                    colNames += "cartpr_pr_id,";
                    values +=  "N'" + cartpr_pr_id.ToString() + "',";
                }
                if (cartpr_market_id_changed)
                {
                    colNames += "cartpr_market_id,";
                    values +=  "N'" + cartpr_market_id.ToString() + "',";
                }
                if (cartpr_ucartl_id_changed)
                {
                    colNames += "cartpr_ucartl_id,";
                    values +=  "N'" + cartpr_ucartl_id.ToString() + "',";
                }
                if (cartpr_price_on_add_changed)
                {
                    colNames += "cartpr_price_on_add,";
                    // The decimal is formatted with the invariant culture so the separator is
                    // always '.' whatever the thread culture; a null price becomes an unquoted SQL
                    // NULL rather than a quoted string.
                    values +=  cartpr_price_on_add.HasValue ? "N'" + cartpr_price_on_add.Value.ToString(System.Globalization.CultureInfo.InvariantCulture) + "'," : "NULL,";
                }
                if (cartpr_qty_changed)
                {
                    colNames += "cartpr_qty,";
                    values +=  "N'" + cartpr_qty.ToString() + "',";
                }
                if (cartpr_status_changed)
                {
                    colNames += "cartpr_status,";
                    values +=  "N'" + cartpr_status.ToString() + "',";
                }
                if (cartpr_is_Sold_changed)
                {
                    colNames += "cartpr_is_Sold,";
                    // Booleans are written as the text 1 or 0 inside the quotes.
                    values +=  "N'" + (cartpr_is_Sold ? 1 : 0).ToString() + "',";
                }
                
                // No changed columns means there is nothing to insert; returning true here leaves
                // transactions, parameters, oldData and the flags untouched.
                if (colNames == "")
                    return true;
                // Every fragment ends with exactly one comma, so removing the last character of
                // each string closes both lists.
                colNames = colNames.Substring(0, colNames.Length - 1);
                values = values.Substring(0, values.Length - 1);
                
                queryString = "INSERT INTO [cart_list_products] (" + colNames + ") VALUES (" + values + ")";
                transactions.Add(queryString);
                // An empty parameter list is still added so that parameters holds an entry at the
                // same index as this query in transactions.
                ArrayList updateParameters = new ArrayList();
                parameters.Add(updateParameters);
                // oldData is synced and the flags cleared as soon as the command is queued, before
                // the caller runs the batch, so from here on the object reports no pending
                // changes.
                oldData.cartpr_pr_id = cartpr_pr_id;
                oldData.cartpr_market_id = cartpr_market_id;
                oldData.cartpr_ucartl_id = cartpr_ucartl_id;
                oldData.cartpr_price_on_add = cartpr_price_on_add;
                oldData.cartpr_qty = cartpr_qty;
                oldData.cartpr_status = cartpr_status;
                oldData.cartpr_is_Sold = cartpr_is_Sold;
                this.ResetChangesFlags();                
                // The replication call is handed the query text together with the same
                // transactions and parameters lists by reference.
                if (replicationActive && ClsFenmevik.replicationActive) 
                    if(updateParameters.Count == 0)
                        ClsFenmevik.ReplicateSqlCommands(queryString, ref transactions, ref parameters);
                    else
                        ClsFenmevik.ReplicateSqlCommands(queryString, updateParameters, ref transactions, ref parameters);
                return true;
            }
            catch (Exception ex)
            {
                // Error handling used by every method here: debugMode shows the message in a
                // dialog, debugExceptionsMode rethrows, and otherwise the failure is reported only
                // through the false return.
                if (ClsFenmevik.debugMode) MessageBox.Show(ex.Message);
                if (ClsFenmevik.debugExceptionsMode) throw ex;
                else
                    return false;
            }
        }
        /// <summary>
        /// Deletes the row matched by the three key columns at their current values and runs
        /// immediately on the shared sqlEngine.
        /// </summary>
        public bool Delete()
        {
            string queryString = "DELETE FROM [cart_list_products] WHERE cartpr_pr_id='" + cartpr_pr_id.ToString() + "' AND cartpr_market_id='" + cartpr_market_id.ToString() + "' AND cartpr_ucartl_id='" + cartpr_ucartl_id.ToString() + "' AND ";
            // Removes the trailing " AND " (5 characters) left by the last key condition;
            // "...cartpr_ucartl_id='7' AND " ends as "...cartpr_ucartl_id='7'".
            queryString = queryString.Substring(0, queryString.Length - 5);
            try
            {
                // A false result from NonQueryCommand is turned into an exception so it goes
                // through the common catch block; flags are reset and replication runs only after
                // success.
                if (!ClsFenmevik.sqlEngine.NonQueryCommand(queryString))
                    throw new Exception("Error in Delete function");
                // Only the change flags are cleared; field values and oldData are left as they
                // were.
                this.ResetChangesFlags();
                if (replicationActive && ClsFenmevik.replicationActive) ClsFenmevik.Replicate(queryString);
                return true;
            }
            catch (Exception ex)
            {
                if (ClsFenmevik.debugMode) MessageBox.Show(ex.Message);
                if (ClsFenmevik.debugExceptionsMode) throw ex;
                else
                    return false;
            }
        }
        /// <summary>
        /// Queued form of Delete: the same WHERE text is added to transactions with an empty
        /// parameter list at the matching index in parameters. Nothing is executed and, unlike
        /// Delete, the change flags are not reset.
        /// </summary>
        public bool DeleteSqlCommands(ref ArrayList transactions, ref ArrayList parameters)
        {
            string queryString = "DELETE FROM [cart_list_products] WHERE cartpr_pr_id='" + cartpr_pr_id.ToString() + "' AND cartpr_market_id='" + cartpr_market_id.ToString() + "' AND cartpr_ucartl_id='" + cartpr_ucartl_id.ToString() + "' AND ";
            queryString = queryString.Substring(0, queryString.Length - 5);
            try
            {
                transactions.Add(queryString);
                parameters.Add(new ArrayList());
                if (replicationActive && ClsFenmevik.replicationActive) ClsFenmevik.ReplicateSqlCommands(queryString, ref transactions, ref parameters);
                return true;
            }
            catch (Exception ex)
            {
                if (ClsFenmevik.debugMode) MessageBox.Show(ex.Message);
                if (ClsFenmevik.debugExceptionsMode) throw ex;
                else
                    return false;
            }
        }
        /// <summary>
        /// Runs an UPDATE at once for the changed columns. SET values come from the df_ backing
        /// fields, and the WHERE clause matches the three key columns on those same df_ values.
        /// With only cartpr_qty changed to 3 and keys 10, 2 and 7, the query is UPDATE
        /// [cart_list_products] SET cartpr_qty=N'3' WHERE cartpr_pr_id='10' AND
        /// cartpr_market_id='2' AND cartpr_ucartl_id='7'.
        /// </summary>
        public bool Update()
        {
            string queryString = "UPDATE [cart_list_products] SET ";
            string colNames = "";
            ArrayList updateParameters = new ArrayList();
            try
            {                
                colNames = "";
                if (cartpr_pr_id_changed)
                {
                    colNames += "cartpr_pr_id=N'" + df_cartpr_pr_id.ToString() + "',";
                }
                if (cartpr_market_id_changed)
                {
                    colNames += "cartpr_market_id=N'" + df_cartpr_market_id.ToString() + "',";
                }
                if (cartpr_ucartl_id_changed)
                {
                    colNames += "cartpr_ucartl_id=N'" + df_cartpr_ucartl_id.ToString() + "',";
                }
                if (cartpr_price_on_add_changed)
                {
                    // A null price writes the SQL literal null; otherwise the invariant-culture
                    // string keeps '.' as the decimal separator.
                    if (df_cartpr_price_on_add == null)
                        colNames += "cartpr_price_on_add=null,";
                    else
                        colNames += "cartpr_price_on_add=N'" + df_cartpr_price_on_add.Value.ToString(System.Globalization.CultureInfo.InvariantCulture) + "',";
                }
                if (cartpr_qty_changed)
                {
                    colNames += "cartpr_qty=N'" + df_cartpr_qty.ToString() + "',";
                }
                if (cartpr_status_changed)
                {
                    if (df_cartpr_status == null)
                        colNames += "cartpr_status=null,";
                    else
                        colNames += "cartpr_status=N'" + df_cartpr_status.ToString() + "',";
                }
                if (cartpr_is_Sold_changed)
                {
                    colNames += "cartpr_is_Sold=N'" + (df_cartpr_is_Sold ? 1 : 0).ToString() + "',";
                }

                // Nothing changed: returns true without touching the database, oldData, the flags
                // or replication.
                if (colNames == "")
                    return true;
                queryString += colNames;
                // Every SET fragment ends with a comma, so the final one is stripped before the
                // WHERE clause is appended.
                if (queryString[queryString.Length - 1] == ',')
                    queryString = queryString.Substring(0, queryString.Length - 1);

                string conditionStr = " WHERE ";
                conditionStr += "cartpr_pr_id='" + df_cartpr_pr_id.ToString() + "' AND ";
                conditionStr += "cartpr_market_id='" + df_cartpr_market_id.ToString() + "' AND ";
                conditionStr += "cartpr_ucartl_id='" + df_cartpr_ucartl_id.ToString() + "' AND ";
                // Same trailing " AND " trim as in Delete, leaving the three key conditions joined
                // by AND.
                conditionStr = conditionStr.Substring(0, conditionStr.Length - 5);
                queryString += conditionStr;

                // The NonQueryCommand overload that takes a parameter list is used only when
                // updateParameters has entries.
                if (updateParameters.Count == 0)
                {
                    if (!ClsFenmevik.sqlEngine.NonQueryCommand(queryString))
                        throw new Exception("Error in Update function");
                }
                else
                {
                    if (!ClsFenmevik.sqlEngine.NonQueryCommand(queryString, updateParameters))
                        throw new Exception("Error in Update function");
                }
                // Reached only after the UPDATE reported success, so if the command fails and
                // false is returned, oldData and the flags still describe the pending changes.
                oldData.cartpr_pr_id = cartpr_pr_id;
                oldData.cartpr_market_id = cartpr_market_id;
                oldData.cartpr_ucartl_id = cartpr_ucartl_id;
                oldData.cartpr_price_on_add = cartpr_price_on_add;
                oldData.cartpr_qty = cartpr_qty;
                oldData.cartpr_status = cartpr_status;
                oldData.cartpr_is_Sold = cartpr_is_Sold;
                this.ResetChangesFlags();
                if (replicationActive && ClsFenmevik.replicationActive) 
                    if(updateParameters.Count == 0)
                        ClsFenmevik.Replicate(queryString);
                    else
                        ClsFenmevik.Replicate(queryString, updateParameters);
                return true;
            }
            catch (Exception ex)
            {
                if (ClsFenmevik.debugMode) MessageBox.Show(ex.Message);
                if (ClsFenmevik.debugExceptionsMode) throw ex;
                else
                    return false;
            }
        }
        /// <summary>
        /// Builds the same UPDATE text as Update but appends it to transactions, with
        /// updateParameters at the matching index in parameters, instead of running it. As in
        /// AddSqlCommands, oldData is synced and the flags cleared once the command is queued, and
        /// an object with no changes adds nothing and returns true.
        /// </summary>
        public bool UpdateSqlCommands(ref ArrayList transactions,ref ArrayList parameters)
        {
            string queryString = "UPDATE [cart_list_products] SET ";
            string colNames = "";
            ArrayList updateParameters = new ArrayList();
            try
            {                
                colNames = "";
                if (cartpr_pr_id_changed)
                {
                    colNames += "cartpr_pr_id=N'" + df_cartpr_pr_id.ToString() + "',";
                }
                if (cartpr_market_id_changed)
                {
                    colNames += "cartpr_market_id=N'" + df_cartpr_market_id.ToString() + "',";
                }
                if (cartpr_ucartl_id_changed)
                {
                    colNames += "cartpr_ucartl_id=N'" + df_cartpr_ucartl_id.ToString() + "',";
                }
                if (cartpr_price_on_add_changed)
                {
                    if (df_cartpr_price_on_add == null)
                        colNames += "cartpr_price_on_add=null,";
                    else
                        colNames += "cartpr_price_on_add=N'" + df_cartpr_price_on_add.Value.ToString(System.Globalization.CultureInfo.InvariantCulture) + "',";
                }
                if (cartpr_qty_changed)
                {
                    colNames += "cartpr_qty=N'" + df_cartpr_qty.ToString() + "',";
                }
                if (cartpr_status_changed)
                {
                    if (df_cartpr_status == null)
                        colNames += "cartpr_status=null,";
                    else
                        colNames += "cartpr_status=N'" + df_cartpr_status.ToString() + "',";
                }
                if (cartpr_is_Sold_changed)
                {
                    colNames += "cartpr_is_Sold=N'" + (df_cartpr_is_Sold ? 1 : 0).ToString() + "',";
                }

                if (colNames == "")
                    return true;
                queryString += colNames;
                if (queryString[queryString.Length - 1] == ',')
                    queryString = queryString.Substring(0, queryString.Length - 1);

                string conditionStr = " WHERE ";
                conditionStr += "cartpr_pr_id='" + df_cartpr_pr_id.ToString() + "' AND ";
                conditionStr += "cartpr_market_id='" + df_cartpr_market_id.ToString() + "' AND ";
                conditionStr += "cartpr_ucartl_id='" + df_cartpr_ucartl_id.ToString() + "' AND ";
                conditionStr = conditionStr.Substring(0, conditionStr.Length - 5);
                queryString += conditionStr;

                transactions.Add(queryString);
                parameters.Add(updateParameters);
                oldData.cartpr_pr_id = cartpr_pr_id;
                oldData.cartpr_market_id = cartpr_market_id;
                oldData.cartpr_ucartl_id = cartpr_ucartl_id;
                oldData.cartpr_price_on_add = cartpr_price_on_add;
                oldData.cartpr_qty = cartpr_qty;
                oldData.cartpr_status = cartpr_status;
                oldData.cartpr_is_Sold = cartpr_is_Sold;
                this.ResetChangesFlags();
                if (replicationActive && ClsFenmevik.replicationActive) 
                    if(updateParameters.Count == 0)
                        ClsFenmevik.ReplicateSqlCommands(queryString, ref transactions, ref parameters);
                    else
                        ClsFenmevik.ReplicateSqlCommands(queryString, updateParameters, ref transactions, ref parameters);
                return true;
            }
            catch (Exception ex)
            {
                if (ClsFenmevik.debugMode) MessageBox.Show(ex.Message);
                if (ClsFenmevik.debugExceptionsMode) throw ex;
                else
                    return false;
            }
        }

        #endregion


        /// <summary>
        /// Snapshot of the column values kept beside the live fields; the write methods copy the
        /// current values into it after a successful write or queue, and the Functions readers fill
        /// it with each loaded value.
        /// </summary>
        [Serializable]        
        private class OldData
        {
            public long cartpr_pr_id = 0;
            public int cartpr_market_id = 0;
            public long cartpr_ucartl_id = 0;
            public decimal? cartpr_price_on_add = null;
            public short cartpr_qty = 0;
            public byte? cartpr_status = null;
            public bool cartpr_is_Sold = false;
        }
        #endregion

        #region Functions Class
        public static class Functions
        {
            /// <summary>
            /// Reads the first row matching the caller's condition, which is inserted verbatim
            /// after " WHERE ". Returns true with the out object set to null when no row matches,
            /// so callers must check both the return value and null. Uses its own SqlEngine built
            /// from ClsFenmevik.connectionString rather than the shared ClsFenmevik.sqlEngine.
            /// </summary>
            public static bool GetRecord(string condition, out ClsCart_list_products cart_list_products)
            {
                cart_list_products = new ClsCart_list_products();
                string queryStr = "SELECT * FROM [cart_list_products]";
                queryStr += " WHERE " + condition;
                try
                {
                    GenericDBEngine.SqlEngine sqlEngine = new GenericDBEngine.SqlEngine(ClsFenmevik.connectionString);
                    SqlDataReader sqlReader;
                    if (!sqlEngine.ReadData(queryStr, out sqlReader))
                        throw new Exception("Error in Get function");
                    if (sqlReader.Read())
                    {
                        // Each column is read the same way: DBNull maps to 0, false or null
                        // depending on the type, otherwise the value is converted from its string
                        // form, and oldData gets the same value at once so a freshly loaded object
                        // starts in sync.
                        if (!Convert.IsDBNull(sqlReader["cartpr_pr_id"]))
                        {
                            cart_list_products.cartpr_pr_id = Convert.ToInt64(sqlReader["cartpr_pr_id"].ToString());
                        }
                        else
                            cart_list_products.cartpr_pr_id = 0;
                        cart_list_products.oldData.cartpr_pr_id = cart_list_products.cartpr_pr_id;
                        if (!Convert.IsDBNull(sqlReader["cartpr_market_id"]))
                        {
                            cart_list_products.cartpr_market_id = Convert.ToInt32(sqlReader["cartpr_market_id"].ToString());
                        }
                        else
                            cart_list_products.cartpr_market_id = 0;
                        cart_list_products.oldData.cartpr_market_id = cart_list_products.cartpr_market_id;
                        if (!Convert.IsDBNull(sqlReader["cartpr_ucartl_id"]))
                        {
                            cart_list_products.cartpr_ucartl_id = Convert.ToInt64(sqlReader["cartpr_ucartl_id"].ToString());
                        }
                        else
                            cart_list_products.cartpr_ucartl_id = 0;
                        cart_list_products.oldData.cartpr_ucartl_id = cart_list_products.cartpr_ucartl_id;
                        if (!Convert.IsDBNull(sqlReader["cartpr_price_on_add"]))
                        {
                            cart_list_products.cartpr_price_on_add = Convert.ToDecimal(sqlReader["cartpr_price_on_add"].ToString());
                        }
                        else
                            cart_list_products.cartpr_price_on_add = null;
                        cart_list_products.oldData.cartpr_price_on_add = cart_list_products.cartpr_price_on_add;
                        if (!Convert.IsDBNull(sqlReader["cartpr_qty"]))
                        {
                            cart_list_products.cartpr_qty = Convert.ToInt16(sqlReader["cartpr_qty"].ToString());
                        }
                        else
                            cart_list_products.cartpr_qty = 0;
                        cart_list_products.oldData.cartpr_qty = cart_list_products.cartpr_qty;
                        if (!Convert.IsDBNull(sqlReader["cartpr_status"]))
                        {
                            cart_list_products.cartpr_status = Convert.ToByte(sqlReader["cartpr_status"].ToString());
                        }
                        else
                            cart_list_products.cartpr_status = null;
                        cart_list_products.oldData.cartpr_status = cart_list_products.cartpr_status;
                        if (!Convert.IsDBNull(sqlReader["cartpr_is_Sold"]))
                        {
                            cart_list_products.cartpr_is_Sold = Convert.ToBoolean(sqlReader["cartpr_is_Sold"].ToString());
                        }
                        else
                            cart_list_products.cartpr_is_Sold = false;
                        cart_list_products.oldData.cartpr_is_Sold = cart_list_products.cartpr_is_Sold;
                   
                        // Clears the flags after loading so the object starts with no pending
                        // changes to write.
                        cart_list_products.ResetChangesFlags();
                    }
                    else
                        cart_list_products = null;
                    sqlReader.Close();
                    return true;
                }
                catch (Exception ex)
                {
                    if (ClsFenmevik.debugMode) MessageBox.Show(ex.Message);
                    if (ClsFenmevik.debugExceptionsMode) throw ex;
                    else
                    {
                        // On a handled failure the out object is nulled and false returned, which
                        // tells it apart from the no-row case that returns true.
                        cart_list_products = null;
                        return false;
                    }
                }
            }

            /// <summary>
            /// Reads every row matching the condition into a list of loaded objects, each with
            /// oldData synced and flags cleared, using the shared ClsFenmevik.sqlEngine. No
            /// matching rows gives an empty list and true; on a handled failure false is returned
            /// and the list keeps any rows read before the error.
            /// </summary>
            public static bool GetRecords(string condition, out ArrayList cart_list_productsRecords)
            {
                cart_list_productsRecords = new ArrayList();
                ClsCart_list_products cart_list_products;
                string queryStr = "SELECT * FROM [cart_list_products]";
                queryStr += " WHERE " + condition;
                try
                {
                    SqlDataReader sqlReader;
                    if (!ClsFenmevik.sqlEngine.ReadData(queryStr, out sqlReader))
                        throw new Exception("Error in Get function");
                    while (sqlReader.Read())
                    {
                        cart_list_products = new ClsCart_list_products();
                        if (!Convert.IsDBNull(sqlReader["cartpr_pr_id"]))
                        {
                            cart_list_products.cartpr_pr_id = Convert.ToInt64(sqlReader["cartpr_pr_id"].ToString());
                        }
                        else
                            cart_list_products.cartpr_pr_id = 0;
                        cart_list_products.oldData.cartpr_pr_id = cart_list_products.cartpr_pr_id;
                        if (!Convert.IsDBNull(sqlReader["cartpr_market_id"]))
                        {
                            cart_list_products.cartpr_market_id = Convert.ToInt32(sqlReader["cartpr_market_id"].ToString());
                        }
                        else
                            cart_list_products.cartpr_market_id = 0;
                        cart_list_products.oldData.cartpr_market_id = cart_list_products.cartpr_market_id;
                        if (!Convert.IsDBNull(sqlReader["cartpr_ucartl_id"]))
                        {
                            cart_list_products.cartpr_ucartl_id = Convert.ToInt64(sqlReader["cartpr_ucartl_id"].ToString());
                        }
                        else
                            cart_list_products.cartpr_ucartl_id = 0;
                        cart_list_products.oldData.cartpr_ucartl_id = cart_list_products.cartpr_ucartl_id;
                        if (!Convert.IsDBNull(sqlReader["cartpr_price_on_add"]))
                        {
                            cart_list_products.cartpr_price_on_add = Convert.ToDecimal(sqlReader["cartpr_price_on_add"].ToString());
                        }
                        else
                            cart_list_products.cartpr_price_on_add = null;
                        cart_list_products.oldData.cartpr_price_on_add = cart_list_products.cartpr_price_on_add;
                        if (!Convert.IsDBNull(sqlReader["cartpr_qty"]))
                        {
                            cart_list_products.cartpr_qty = Convert.ToInt16(sqlReader["cartpr_qty"].ToString());
                        }
                        else
                            cart_list_products.cartpr_qty = 0;
                        cart_list_products.oldData.cartpr_qty = cart_list_products.cartpr_qty;
                        if (!Convert.IsDBNull(sqlReader["cartpr_status"]))
                        {
                            cart_list_products.cartpr_status = Convert.ToByte(sqlReader["cartpr_status"].ToString());
                        }
                        else
                            cart_list_products.cartpr_status = null;
                        cart_list_products.oldData.cartpr_status = cart_list_products.cartpr_status;
                        if (!Convert.IsDBNull(sqlReader["cartpr_is_Sold"]))
                        {
                            cart_list_products.cartpr_is_Sold = Convert.ToBoolean(sqlReader["cartpr_is_Sold"].ToString());
                        }
                        else
                            cart_list_products.cartpr_is_Sold = false;
                        cart_list_products.oldData.cartpr_is_Sold = cart_list_products.cartpr_is_Sold;
                    
                        cart_list_products.ResetChangesFlags();
                        cart_list_productsRecords.Add(cart_list_products);
                    }
                    sqlReader.Close();
                    return true;
                }
                catch (Exception ex)
                {
                    if (ClsFenmevik.debugMode) MessageBox.Show(ex.Message);
                    if (ClsFenmevik.debugExceptionsMode) throw ex;
                    else
                        return false;
                }
            }
   
            /// <summary>
            /// Same loading loop as GetRecords but with no WHERE clause, so the whole table is read
            /// into the list.
            /// </summary>
            public static bool GetAll(out ArrayList cart_list_productsRecords)
            {
                cart_list_productsRecords = new ArrayList();
                ClsCart_list_products cart_list_products;
                string queryStr = "SELECT * FROM [cart_list_products]";
                try
                {
                    System.Data.SqlClient.SqlDataReader sqlReader;
                    if (!ClsFenmevik.sqlEngine.ReadData(queryStr, out sqlReader))
                        throw new Exception("Error in Get function");
                    while (sqlReader.Read())
                    {
                        cart_list_products = new ClsCart_list_products();
                        if (!Convert.IsDBNull(sqlReader["cartpr_pr_id"]))
                        {
                            cart_list_products.cartpr_pr_id = Convert.ToInt64(sqlReader["cartpr_pr_id"].ToString());
                        }
                        else
                            cart_list_products.cartpr_pr_id = 0;
                        cart_list_products.oldData.cartpr_pr_id = cart_list_products.cartpr_pr_id;
                        if (!Convert.IsDBNull(sqlReader["cartpr_market_id"]))
                        {
                            cart_list_products.cartpr_market_id = Convert.ToInt32(sqlReader["cartpr_market_id"].ToString());
                        }
                        else
                            cart_list_products.cartpr_market_id = 0;
                        cart_list_products.oldData.cartpr_market_id = cart_list_products.cartpr_market_id;
                        if (!Convert.IsDBNull(sqlReader["cartpr_ucartl_id"]))
                        {
                            cart_list_products.cartpr_ucartl_id = Convert.ToInt64(sqlReader["cartpr_ucartl_id"].ToString());
                        }
                        else
                            cart_list_products.cartpr_ucartl_id = 0;
                        cart_list_products.oldData.cartpr_ucartl_id = cart_list_products.cartpr_ucartl_id;
                        if (!Convert.IsDBNull(sqlReader["cartpr_price_on_add"]))
                        {
                            cart_list_products.cartpr_price_on_add = Convert.ToDecimal(sqlReader["cartpr_price_on_add"].ToString());
                        }
                        else
                            cart_list_products.cartpr_price_on_add = null;
                        cart_list_products.oldData.cartpr_price_on_add = cart_list_products.cartpr_price_on_add;
                        if (!Convert.IsDBNull(sqlReader["cartpr_qty"]))
                        {
                            cart_list_products.cartpr_qty = Convert.ToInt16(sqlReader["cartpr_qty"].ToString());
                        }
                        else
                            cart_list_products.cartpr_qty = 0;
                        cart_list_products.oldData.cartpr_qty = cart_list_products.cartpr_qty;
                        if (!Convert.IsDBNull(sqlReader["cartpr_status"]))
                        {
                            cart_list_products.cartpr_status = Convert.ToByte(sqlReader["cartpr_status"].ToString());
                        }
                        else
                            cart_list_products.cartpr_status = null;
                        cart_list_products.oldData.cartpr_status = cart_list_products.cartpr_status;
                        if (!Convert.IsDBNull(sqlReader["cartpr_is_Sold"]))
                        {
                            cart_list_products.cartpr_is_Sold = Convert.ToBoolean(sqlReader["cartpr_is_Sold"].ToString());
                        }
                        else
                            cart_list_products.cartpr_is_Sold = false;
                        cart_list_products.oldData.cartpr_is_Sold = cart_list_products.cartpr_is_Sold;
                    
                        cart_list_products.ResetChangesFlags();
                        cart_list_productsRecords.Add(cart_list_products);
                    }
                    sqlReader.Close();
                    return true;
                }
                catch (Exception ex)
                {
                    if (ClsFenmevik.debugMode) MessageBox.Show(ex.Message);
                    if (ClsFenmevik.debugExceptionsMode) throw ex;
                    else
                        return false;
                }
            }
        }
        #endregion
        
        #region Column Names
        /// <summary>
        /// Each property returns the matching column name as text, which can be used when composing
        /// the condition strings passed to GetRecord and GetRecords.
        /// </summary>
        public static class Column_Names
        {
            public static string cartpr_pr_id
            {
                get { return "cartpr_pr_id"; }
            }
            public static string cartpr_market_id
            {
                get { return "cartpr_market_id"; }
            }
            public static string cartpr_ucartl_id
            {
                get { return "cartpr_ucartl_id"; }
            }
            public static string cartpr_price_on_add
            {
                get { return "cartpr_price_on_add"; }
            }
            public static string cartpr_qty
            {
                get { return "cartpr_qty"; }
            }
            public static string cartpr_status
            {
                get { return "cartpr_status"; }
            }
            public static string cartpr_is_Sold
            {
                get { return "cartpr_is_Sold"; }
            }
        }
        #endregion
    }
}
