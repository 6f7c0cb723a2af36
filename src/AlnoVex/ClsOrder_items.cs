/*
 * Reads rows of the order_items table into ClsOrder_items objects and writes changes back, with
 * optional per-column audit logging and replication. The static loaders in Functions take a
 * caller-supplied WHERE condition and fill each column field. They copy each value into oldData
 * and then clear the change flags, so a freshly loaded object has nothing pending. Update runs an
 * UPDATE at once for the columns whose changed flag is set. UpdateSqlCommands and
 * DeleteSqlCommands run nothing; they append SQL text to a caller's parallel transactions and
 * parameters lists, which the caller executes as one batch. Every write path builds its audit log
 * objects before the statement and writes or queues them after the statement and its replication
 * commands.
 */
using System;
using System.Data;
using System.Data.OleDb;
using System.Data.SqlClient;
using System.Collections;
using System.Windows.Forms;
using System.Net.Mail;
using System.Net.Mime;
using System.Diagnostics;
using GenericDBEngine;

namespace AlnoVex
{
    public static partial class ClsValdaren_db1
    {
        /// <summary>
        /// Summary description for Class ClsOrder_items.
        /// </summary>
        public partial class ClsOrder_items
        {
            /// <summary>
            /// Table-level audit switch. A column change or delete is logged only when the shared
            /// audit flag, this flag and that column's own audit_ori_* flag are all true. Being
            /// static, it affects every ClsOrder_items instance at once; the replicationActive
            /// field below works the same way for replication.
            /// </summary>
            public static bool audit_order_items = true;
            // Replication 
            public static bool replicationActive = true;
        
            
            /// <summary>
            /// Holds the order_items column names as fixed strings, so callers can build the
            /// condition text for GetRecord and GetRecords without typing names by hand. Each
            /// property returns exactly the name that the readers and writers below use.
            /// </summary>
            public static class Column_Names
            {
                public static string ori_order_id
                {
                    get { return "ori_order_id"; }
                }
                public static string ori_item_id
                {
                    get { return "ori_item_id"; }
                }
                public static string ori_item_count
                {
                    get { return "ori_item_count"; }
                }
                public static string ori_item_price
                {
                    get { return "ori_item_price"; }
                }
                public static string ori_item_discount
                {
                    get { return "ori_item_discount"; }
                }
                public static string ori_item_cost
                {
                    get { return "ori_item_cost"; }
                }
            }
    
            public static partial class Functions
            {
                /// <summary>
                /// Loads the first row matching condition into a new object. Returns true with
                /// order_items set when a row matches, and true with order_items null when no row
                /// matches. Returns false with order_items null when the query or a conversion
                /// fails and the exception is not rethrown. Callers must check both the result and
                /// the out value.
                /// </summary>
                public static bool GetRecord(string condition, out ClsOrder_items order_items)
                {	
                    // Build the query
                    order_items = new ClsOrder_items();
                    // The query uses SELECT *, and the fill code fetches each field by column
                    // name, so the order of columns in the table does not matter.
                    string command;
                    command = "SELECT * FROM [order_items]";
                    // The condition is pasted verbatim after WHERE, so it must be a complete SQL
                    // predicate such as ori_order_id=7 AND ori_item_id=3. An empty condition
                    // leaves a bare WHERE that the server rejects; the catch below then turns that
                    // into a false result.
                    command += " WHERE " + condition;
                    
                    try
                    {
                        // This method opens its own SqlEngine on connectionString, while
                        // GetRecords uses the shared sqlEngine field, so the two loaders do not
                        // share an engine.
                        SqlEngine sqlEngine = new SqlEngine(connectionString);
                        
                        // Execute the Query
                        SqlDataReader sqlDataReader;
                        // A false return from ReadData is turned into an exception so it follows
                        // the same catch path, and gives the same result, as any other failure.
                        if (!sqlEngine.ReadData(command, out sqlDataReader))
                            throw new Exception("Error in Get function");
                        
                        // Fill the class
                        if (sqlDataReader.Read())
                        {
                            // Every column is read the same way: a database NULL maps to a
                            // default, and any other value is converted through its string form,
                            // so parsing follows the current culture's number format. The ids,
                            // count and price default to 0; discount and cost default to null, so
                            // a NULL there stays distinct from a stored zero.
                            if (!Convert.IsDBNull(sqlDataReader["ori_order_id"]))
                            {
                                // The ToString then ToInt64 round trip accepts any column type
                                // whose text form is a whole number. Text such as 7.5 throws
                                // FormatException, and the whole load then ends in the catch.
                                order_items.ori_order_id = Convert.ToInt64(sqlDataReader["ori_order_id"].ToString());
                            }
                            else
                                order_items.ori_order_id = 0;
                            // oldData keeps the value as loaded. Update and UpdateSqlCommands read
                            // it when they choose an audit action type; for example, an oldData
                            // value of 0 turns a later change of that column into an Insert entry.
                            order_items.oldData.ori_order_id = order_items.ori_order_id;
                            if (!Convert.IsDBNull(sqlDataReader["ori_item_id"]))
                            {
                                // The item id takes the same 64-bit path as the order id. Together
                                // the two form the key that Update and DeleteSqlCommands match on.
                                order_items.ori_item_id = Convert.ToInt64(sqlDataReader["ori_item_id"].ToString());
                            }
                            else
                                order_items.ori_item_id = 0;
                            order_items.oldData.ori_item_id = order_items.ori_item_id;
                            if (!Convert.IsDBNull(sqlDataReader["ori_item_count"]))
                            {
                                // The count is read as a 32-bit value. A stored count above
                                // 2147483647 throws OverflowException, and the load returns false
                                // instead of a record.
                                order_items.ori_item_count = Convert.ToInt32(sqlDataReader["ori_item_count"].ToString());
                            }
                            else
                                order_items.ori_item_count = 0;
                            order_items.oldData.ori_item_count = order_items.ori_item_count;
                            if (!Convert.IsDBNull(sqlDataReader["ori_item_price"]))
                            {
                                // Price becomes a double through text, so a stored 9.50 arrives as
                                // 9.5. A NULL price reads as 0 and cannot be told apart from a
                                // real zero price.
                                order_items.ori_item_price = Convert.ToDouble(sqlDataReader["ori_item_price"].ToString());
                            }
                            else
                                order_items.ori_item_price = 0;
                            order_items.oldData.ori_item_price = order_items.ori_item_price;
                            if (!Convert.IsDBNull(sqlDataReader["ori_item_discount"]))
                            {
                                // Unlike price, a NULL discount stays null rather than becoming 0,
                                // so code that uses this field has to handle the missing case.
                                order_items.ori_item_discount = Convert.ToDouble(sqlDataReader["ori_item_discount"].ToString());
                            }
                            else
                                order_items.ori_item_discount = null;
                            // The copy into oldData also keeps null. In the audit decision the
                            // text form of a null value is not "0", so such a column is not
                            // treated as zero.
                            order_items.oldData.ori_item_discount = order_items.ori_item_discount;
                            if (!Convert.IsDBNull(sqlDataReader["ori_item_cost"]))
                            {
                                // Cost follows the discount rule: a NULL maps to null, and any
                                // other value is converted through its text form to a double.
                                order_items.ori_item_cost = Convert.ToDouble(sqlDataReader["ori_item_cost"].ToString());
                            }
                            else
                                order_items.ori_item_cost = null;
                            order_items.oldData.ori_item_cost = order_items.ori_item_cost;
                            // Clears the change flags only after the fields and oldData are
                            // filled, so a freshly loaded object has nothing pending. An Update
                            // that follows with no edits returns true without touching the
                            // database.
                            order_items.ResetChangesFlags();
                        }
                        else
                            order_items = null;
                        
                        // Close the Data Reader
                        sqlDataReader.Close();
                    
                        // True means the query ran, not that a row was found. Only the first row
                        // is read; any further matching rows are ignored.
                        return true;
                    }
                    catch(Exception ex)
                    {
                        // Debug Info
                        if (debugMode)
                            MessageBox.Show(ex.Message);
                        
                        // In debug-exceptions mode the exception escapes to the caller, after the
                        // message box if debugMode is also on. Otherwise control falls through to
                        // the failure result below.
                        if (debugExceptionsMode)
                            throw ex;
                    }
    
                    // Reached only after a caught exception. The partly filled object is dropped,
                    // so the caller never receives half-loaded data.
                    order_items = null;
                    return false;
                }
        
                /// <summary>
                /// Loads every row matching condition into a new ArrayList of ClsOrder_items, in
                /// the order the reader returns them; the condition rules are the same as for
                /// GetRecord. On success the list is empty when nothing matches. On a caught
                /// failure the result is false, and the list still holds the rows added before the
                /// error, because it is not cleared.
                /// </summary>
                public static bool GetRecords(string condition, out ArrayList order_itemsRecords)
                {	
                    // Build the query
                    order_itemsRecords = new ArrayList();
                    // Declared once and reassigned per row.
                    ClsOrder_items order_items;
                    string command;
                    command = "SELECT * FROM [order_items]";
                    // Same verbatim WHERE concatenation as in GetRecord; the condition text
                    // becomes part of the SQL command.
                    command += " WHERE " + condition;
                    
                    try
                    {
                        // Execute the Query
                        SqlDataReader sqlDataReader;
                        // Uses the shared sqlEngine field, unlike GetRecord, which builds its own
                        // engine from connectionString.
                        if (!sqlEngine.ReadData(command, out sqlDataReader))
                            throw new Exception("Error in Get function");
                        
                        // Fill the class
                        while (sqlDataReader.Read())
                        {
                            // A fresh object is created for every row, so each list entry is a
                            // separate instance with its own oldData and flags.
                            order_items = new ClsOrder_items();
                            
                            // Same NULL-to-default mapping as GetRecord: zero for the ids, count
                            // and price, and null for discount and cost.
                            if (!Convert.IsDBNull(sqlDataReader["ori_order_id"]))
                            {
                                order_items.ori_order_id = Convert.ToInt64(sqlDataReader["ori_order_id"].ToString());
                            }
                            else
                                order_items.ori_order_id = 0;
                            order_items.oldData.ori_order_id = order_items.ori_order_id;
                            if (!Convert.IsDBNull(sqlDataReader["ori_item_id"]))
                            {
                                order_items.ori_item_id = Convert.ToInt64(sqlDataReader["ori_item_id"].ToString());
                            }
                            else
                                order_items.ori_item_id = 0;
                            order_items.oldData.ori_item_id = order_items.ori_item_id;
                            if (!Convert.IsDBNull(sqlDataReader["ori_item_count"]))
                            {
                                // A count beyond the 32-bit range throws OverflowException here.
                                // The loop stops, and the rows already in the list are kept.
                                order_items.ori_item_count = Convert.ToInt32(sqlDataReader["ori_item_count"].ToString());
                            }
                            else
                                order_items.ori_item_count = 0;
                            order_items.oldData.ori_item_count = order_items.ori_item_count;
                            if (!Convert.IsDBNull(sqlDataReader["ori_item_price"]))
                            {
                                order_items.ori_item_price = Convert.ToDouble(sqlDataReader["ori_item_price"].ToString());
                            }
                            else
                                order_items.ori_item_price = 0;
                            order_items.oldData.ori_item_price = order_items.ori_item_price;
                            if (!Convert.IsDBNull(sqlDataReader["ori_item_discount"]))
                            {
                                order_items.ori_item_discount = Convert.ToDouble(sqlDataReader["ori_item_discount"].ToString());
                            }
                            else
                                order_items.ori_item_discount = null;
                            order_items.oldData.ori_item_discount = order_items.ori_item_discount;
                            if (!Convert.IsDBNull(sqlDataReader["ori_item_cost"]))
                            {
                                order_items.ori_item_cost = Convert.ToDouble(sqlDataReader["ori_item_cost"].ToString());
                            }
                            else
                                order_items.ori_item_cost = null;
                            order_items.oldData.ori_item_cost = order_items.ori_item_cost;
                            // Each row is marked as unchanged before it joins the list, so a later
                            // Update on any entry writes only the columns edited after loading.
                            order_items.ResetChangesFlags();
                            
                            // ArrayList is untyped, so callers must cast each entry back to
                            // ClsOrder_items.
                            order_itemsRecords.Add(order_items);
                        }
                        
                        // Close the Data Reader
                        sqlDataReader.Close();
                    
                        // Returns true even when the list is empty; an empty list is the normal
                        // result for a condition that matches nothing.
                        return true;
                    }
                    catch(Exception ex)
                    {
                        // Debug Info
                        if (debugMode)
                            MessageBox.Show(ex.Message);
                        
                        // Same error policy as GetRecord: rethrow only in debug-exceptions mode,
                        // otherwise report false.
                        if (debugExceptionsMode)
                            throw ex;
                    }
                    
                    // The out list is not replaced or cleared here, so on a false result it may
                    // still hold some records.
                    return false;
                }
            }
        
            
            /// <summary>
            /// Queues the DELETE for this row, plus its replication commands and audit log inserts,
            /// onto the caller's lists without running anything. transactions and parameters are
            /// parallel lists: entry i of parameters is the parameter list for entry i of
            /// transactions. The row is matched by ori_order_id and ori_item_id together. Returns
            /// false when a caught error happens while queuing, and entries already appended stay
            /// in the lists.
            /// </summary>
            public bool DeleteSqlCommands(ref ArrayList transactions, ref ArrayList parameters)
            {
                // Reused for each column block below; each block loads its own audit action and
                // builds its own log entry.
                ClsAudit_actions audit_action;
                ClsAudit_logs audit_log;
                
                // Every audit entry for this delete uses ori_order_id alone as log_rec_id, so
                // ori_item_id is not part of the logged record id.
                Int64 log_rec_id = 0;
                // Audit Log
                ArrayList audit_logs = new ArrayList();
                
                log_rec_id = ori_order_id;
                // One audit entry per column, each built only when the shared audit flag,
                // audit_order_items and that column's flag are all on. With all of them on, six
                // Delete entries are produced. These blocks run before the try, so an exception
                // while looking up an audit action is not handled by this method's catch.
                if (audit)
                {
                    if (audit_order_items)
                    {
                        if (audit_ori_order_id)
                        {
                            audit_action = new ClsAudit_actions();
                            // GetRecord is called on a throwaway instance, and its out argument
                            // replaces that instance. audit_action ends up as whatever GetRecord
                            // returns for this table and column pair, and its act_key links the
                            // log entry to that action.
                            audit_action.GetRecord("act_table_name='order_items' AND act_column_name='ori_order_id'", 
                                out audit_action);
                            
                            audit_log = new ClsAudit_logs();
                            
                            audit_log.log_act_key = audit_action.act_key;
                    	    audit_log.log_act_type = ClsAudit_actions.Action_Types.Delete;
                    	    audit_log.log_user_id = auditUserId;
                    	    // A deleted row has no new value, so an empty string is stored. The
                    	    // value being removed is not recorded in the entry.
                    	    audit_log.log_new_value = "";
                    	    // Each entry reads DateTime.Now on its own, so entries from one delete
                    	    // can differ slightly in time.
                    	    audit_log.log_time = DateTime.Now;
                    	    audit_log.log_rec_id = log_rec_id;
                   		    audit_logs.Add(audit_log);
                        }
                    }
                }
                // Second column block, for ori_item_id. It is gated by audit_ori_item_id and uses
                // the same log_rec_id as the first.
                if (audit)
                {
                    if (audit_order_items)
                    {
                        if (audit_ori_item_id)
                        {
                            audit_action = new ClsAudit_actions();
                            audit_action.GetRecord("act_table_name='order_items' AND act_column_name='ori_item_id'", 
                                out audit_action);
                            
                            audit_log = new ClsAudit_logs();
                            
                            audit_log.log_act_key = audit_action.act_key;
                    	    audit_log.log_act_type = ClsAudit_actions.Action_Types.Delete;
                    	    audit_log.log_user_id = auditUserId;
                    	    audit_log.log_new_value = "";
                    	    audit_log.log_time = DateTime.Now;
                    	    audit_log.log_rec_id = log_rec_id;
                   		    audit_logs.Add(audit_log);
                        }
                    }
                }
                // Count block. It is built the same way as the key blocks and gated by
                // audit_ori_item_count.
                if (audit)
                {
                    if (audit_order_items)
                    {
                        if (audit_ori_item_count)
                        {
                            audit_action = new ClsAudit_actions();
                            audit_action.GetRecord("act_table_name='order_items' AND act_column_name='ori_item_count'", 
                                out audit_action);
                            
                            audit_log = new ClsAudit_logs();
                            
                            audit_log.log_act_key = audit_action.act_key;
                    	    audit_log.log_act_type = ClsAudit_actions.Action_Types.Delete;
                    	    audit_log.log_user_id = auditUserId;
                    	    audit_log.log_new_value = "";
                    	    audit_log.log_time = DateTime.Now;
                    	    audit_log.log_rec_id = log_rec_id;
                   		    audit_logs.Add(audit_log);
                        }
                    }
                }
                // Price block, gated by audit_ori_item_price.
                if (audit)
                {
                    if (audit_order_items)
                    {
                        if (audit_ori_item_price)
                        {
                            audit_action = new ClsAudit_actions();
                            audit_action.GetRecord("act_table_name='order_items' AND act_column_name='ori_item_price'", 
                                out audit_action);
                            
                            audit_log = new ClsAudit_logs();
                            
                            audit_log.log_act_key = audit_action.act_key;
                    	    audit_log.log_act_type = ClsAudit_actions.Action_Types.Delete;
                    	    audit_log.log_user_id = auditUserId;
                    	    audit_log.log_new_value = "";
                    	    audit_log.log_time = DateTime.Now;
                    	    audit_log.log_rec_id = log_rec_id;
                   		    audit_logs.Add(audit_log);
                        }
                    }
                }
                // Discount block, gated by audit_ori_item_discount. The entry is built even when
                // the stored discount was null.
                if (audit)
                {
                    if (audit_order_items)
                    {
                        if (audit_ori_item_discount)
                        {
                            audit_action = new ClsAudit_actions();
                            audit_action.GetRecord("act_table_name='order_items' AND act_column_name='ori_item_discount'", 
                                out audit_action);
                            
                            audit_log = new ClsAudit_logs();
                            
                            audit_log.log_act_key = audit_action.act_key;
                    	    audit_log.log_act_type = ClsAudit_actions.Action_Types.Delete;
                    	    audit_log.log_user_id = auditUserId;
                    	    audit_log.log_new_value = "";
                    	    audit_log.log_time = DateTime.Now;
                    	    audit_log.log_rec_id = log_rec_id;
                   		    audit_logs.Add(audit_log);
                        }
                    }
                }
                // Cost block, gated by audit_ori_item_cost. It is the last audit entry added
                // before the DELETE text is built.
                if (audit)
                {
                    if (audit_order_items)
                    {
                        if (audit_ori_item_cost)
                        {
                            audit_action = new ClsAudit_actions();
                            audit_action.GetRecord("act_table_name='order_items' AND act_column_name='ori_item_cost'", 
                                out audit_action);
                            
                            audit_log = new ClsAudit_logs();
                            
                            audit_log.log_act_key = audit_action.act_key;
                    	    audit_log.log_act_type = ClsAudit_actions.Action_Types.Delete;
                    	    audit_log.log_user_id = auditUserId;
                    	    audit_log.log_new_value = "";
                    	    audit_log.log_time = DateTime.Now;
                    	    audit_log.log_rec_id = log_rec_id;
                   		    audit_logs.Add(audit_log);
                        }
                    }
                }
    
                // Each key clause is appended with a trailing " AND ", and the last five
                // characters are then cut off, which is exactly the length of " AND ". For
                // ori_order_id 7 and ori_item_id 3 the result is DELETE FROM [order_items] WHERE
                // ori_order_id='7' AND ori_item_id='3'. The key values are written as quoted text
                // and compared after the server converts them.
                string sqlCommand = "DELETE FROM [order_items] WHERE " ;
                sqlCommand += "ori_order_id='" + ori_order_id.ToString() + "' AND ";
                sqlCommand += "ori_item_id='" + ori_item_id.ToString() + "' AND ";
                sqlCommand = sqlCommand.Substring(0, sqlCommand.Length - 5);
    
                try
                {
                    // Execute the Query
                    transactions.Add(sqlCommand);
                    // An empty parameter list keeps the two lists aligned, because this statement
                    // carries its values inline. Replication then appends its own commands, but
                    // only when both the database-wide and the table-level replicationActive
                    // switches are true.
                    parameters.Add(new ArrayList());
    
                    // Replication
                    if (ClsValdaren_db1.replicationActive)
                        if (replicationActive)
                            ReplicateSqlCommands(sqlCommand, ref transactions, ref parameters);
                    
                    // Add the Audit Logs
                    foreach (ClsAudit_logs audit_log_entry in audit_logs)
                        audit_log_entry.AddSqlCommands(ref transactions, ref parameters);
    
                    // Order in the batch: the DELETE, then its replication commands, then the
                    // audit inserts. True means the work was queued, not executed.
                    return true;
                }
                catch(Exception ex)
                {
                    // Debug Info
                    if (debugMode)
                        MessageBox.Show(ex.Message);
                    
                    // Same debug policy as the loaders; without rethrow the caller gets false and
                    // must decide what to do with the entries already queued.
                    if (debugExceptionsMode)
                        throw ex;
                }
                
                // Reached only after a caught exception; anything already in transactions and
                // parameters is left in place.
                return false;
            }
    
            /// <summary>
            /// Writes this object's pending changes to the database at once. Only columns whose
            /// changed flag is set appear in the SET list, using their df_ values, and the row is
            /// found by df_ori_order_id and df_ori_item_id. On success it refreshes oldData, clears
            /// the flags, replicates when both replication switches are on, and then inserts the
            /// audit entries one by one. Returns true without any database call when nothing
            /// changed.
            /// </summary>
            public bool Update()
            {
                // Dynamically Build the Query
    		    string command = "UPDATE [order_items] SET ";
                // Collects the comma-terminated "column=N'value'," fragments for the SET list.
                string updateValues;
                
                ClsAudit_actions audit_action;
                ClsAudit_logs audit_log;
                
                // Audit Log
                ArrayList audit_logs = new ArrayList();
                
                // Record id placed on every audit entry of this update.
                Int64 log_rec_id = 0;
                
                // Here log_rec_id comes from df_ori_order_id, while DeleteSqlCommands uses
                // ori_order_id.
                log_rec_id = df_ori_order_id;
                
                try
                {
                    // Starts empty; whether it is still empty after the six checks decides if
                    // there is anything to write.
                    updateValues = "";
                    if (ori_order_id_changed)
                    {
    					// Every value is written as a quoted Unicode literal, numbers included,
    					// and the server converts the text to the column type. For example, a
    					// changed count of 5 adds ori_item_count=N'5', to the list.
    					updateValues += "ori_order_id=N'" + df_ori_order_id.ToString() + "',";
                        if (audit)
                        {
                            if (audit_order_items)
                            {
                                if (audit_ori_order_id)
                                {
                                    audit_action = new ClsAudit_actions();
                                    audit_action.GetRecord("act_table_name='order_items' AND act_column_name='ori_order_id'", 
                                        out audit_action);
                                    
                                    audit_log = new ClsAudit_logs();
                                    audit_log.log_act_key = audit_action.act_key;
                                    // Action type rule shared by all six columns. If the new
                                    // value's text is "0" the entry is Delete; otherwise, if the
                                    // old value's text is "0", it is Insert; otherwise it is
                                    // Update. A count going from 0 to 5 logs Insert, 5 to 0 logs
                                    // Delete, and 5 to 6 logs Update. Only values whose ToString
                                    // is exactly "0" count as zero.
                                    if (df_ori_order_id.ToString() == "0")
                                    	    audit_log.log_act_type = ClsAudit_actions.Action_Types.Delete;
                                    	else
                                        {
                                            if (oldData.ori_order_id.ToString() == "0")
                                    	        audit_log.log_act_type = ClsAudit_actions.Action_Types.Insert;
                                            else	
                                    	        audit_log.log_act_type = ClsAudit_actions.Action_Types.Update;
                                        }
                                    // The logged new value is read from ori_order_id, while the
                                    // SET clause and the Delete test use df_ori_order_id.
                                    audit_log.log_new_value = ori_order_id.ToString();
                            	    audit_log.log_user_id = auditUserId;
                            	    audit_log.log_rec_id = log_rec_id;
                            	    audit_log.log_time = DateTime.Now;
                           		    audit_logs.Add(audit_log);
                                }
                            }
                        }
                    }
                    // The second key column can be changed like any other column; the WHERE below
                    // still uses df_ori_item_id.
                    if (ori_item_id_changed)
                    {
    					updateValues += "ori_item_id=N'" + df_ori_item_id.ToString() + "',";
                        if (audit)
                        {
                            if (audit_order_items)
                            {
                                if (audit_ori_item_id)
                                {
                                    audit_action = new ClsAudit_actions();
                                    audit_action.GetRecord("act_table_name='order_items' AND act_column_name='ori_item_id'", 
                                        out audit_action);
                                    
                                    audit_log = new ClsAudit_logs();
                                    audit_log.log_act_key = audit_action.act_key;
                                    if (df_ori_item_id.ToString() == "0")
                                    	    audit_log.log_act_type = ClsAudit_actions.Action_Types.Delete;
                                    	else
                                        {
                                            if (oldData.ori_item_id.ToString() == "0")
                                    	        audit_log.log_act_type = ClsAudit_actions.Action_Types.Insert;
                                            else	
                                    	        audit_log.log_act_type = ClsAudit_actions.Action_Types.Update;
                                        }
                                    audit_log.log_new_value = ori_item_id.ToString();
                            	    audit_log.log_user_id = auditUserId;
                            	    audit_log.log_rec_id = log_rec_id;
                            	    audit_log.log_time = DateTime.Now;
                           		    audit_logs.Add(audit_log);
                                }
                            }
                        }
                    }
                    // Count changes follow the same zero-based Insert/Update/Delete rule, so
                    // dropping a count to 0 is logged as a Delete of that column.
                    if (ori_item_count_changed)
                    {
    					updateValues += "ori_item_count=N'" + df_ori_item_count.ToString() + "',";
                        if (audit)
                        {
                            if (audit_order_items)
                            {
                                if (audit_ori_item_count)
                                {
                                    audit_action = new ClsAudit_actions();
                                    audit_action.GetRecord("act_table_name='order_items' AND act_column_name='ori_item_count'", 
                                        out audit_action);
                                    
                                    audit_log = new ClsAudit_logs();
                                    audit_log.log_act_key = audit_action.act_key;
                                    if (df_ori_item_count.ToString() == "0")
                                    	    audit_log.log_act_type = ClsAudit_actions.Action_Types.Delete;
                                    	else
                                        {
                                            if (oldData.ori_item_count.ToString() == "0")
                                    	        audit_log.log_act_type = ClsAudit_actions.Action_Types.Insert;
                                            else	
                                    	        audit_log.log_act_type = ClsAudit_actions.Action_Types.Update;
                                        }
                                    audit_log.log_new_value = ori_item_count.ToString();
                            	    audit_log.log_user_id = auditUserId;
                            	    audit_log.log_rec_id = log_rec_id;
                            	    audit_log.log_time = DateTime.Now;
                           		    audit_logs.Add(audit_log);
                                }
                            }
                        }
                    }
                    // For a price changed from 9.5 to 0, df_ori_item_price.ToString() is "0", so
                    // the entry is logged as Delete.
                    if (ori_item_price_changed)
                    {
    					updateValues += "ori_item_price=N'" + df_ori_item_price.ToString() + "',";
                        if (audit)
                        {
                            if (audit_order_items)
                            {
                                if (audit_ori_item_price)
                                {
                                    audit_action = new ClsAudit_actions();
                                    audit_action.GetRecord("act_table_name='order_items' AND act_column_name='ori_item_price'", 
                                        out audit_action);
                                    
                                    audit_log = new ClsAudit_logs();
                                    audit_log.log_act_key = audit_action.act_key;
                                    if (df_ori_item_price.ToString() == "0")
                                    	    audit_log.log_act_type = ClsAudit_actions.Action_Types.Delete;
                                    	else
                                        {
                                            if (oldData.ori_item_price.ToString() == "0")
                                    	        audit_log.log_act_type = ClsAudit_actions.Action_Types.Insert;
                                            else	
                                    	        audit_log.log_act_type = ClsAudit_actions.Action_Types.Update;
                                        }
                                    audit_log.log_new_value = ori_item_price.ToString();
                            	    audit_log.log_user_id = auditUserId;
                            	    audit_log.log_rec_id = log_rec_id;
                            	    audit_log.log_time = DateTime.Now;
                           		    audit_logs.Add(audit_log);
                                }
                            }
                        }
                    }
                    // A discount that was null in oldData has empty text, not "0", so setting it
                    // logs Update rather than Insert.
                    if (ori_item_discount_changed)
                    {
    					updateValues += "ori_item_discount=N'" + df_ori_item_discount.ToString() + "',";
                        if (audit)
                        {
                            if (audit_order_items)
                            {
                                if (audit_ori_item_discount)
                                {
                                    audit_action = new ClsAudit_actions();
                                    audit_action.GetRecord("act_table_name='order_items' AND act_column_name='ori_item_discount'", 
                                        out audit_action);
                                    
                                    audit_log = new ClsAudit_logs();
                                    audit_log.log_act_key = audit_action.act_key;
                                    if (df_ori_item_discount.ToString() == "0")
                                    	    audit_log.log_act_type = ClsAudit_actions.Action_Types.Delete;
                                    	else
                                        {
                                            if (oldData.ori_item_discount.ToString() == "0")
                                    	        audit_log.log_act_type = ClsAudit_actions.Action_Types.Insert;
                                            else	
                                    	        audit_log.log_act_type = ClsAudit_actions.Action_Types.Update;
                                        }
                                    audit_log.log_new_value = ori_item_discount.ToString();
                            	    audit_log.log_user_id = auditUserId;
                            	    audit_log.log_rec_id = log_rec_id;
                            	    audit_log.log_time = DateTime.Now;
                           		    audit_logs.Add(audit_log);
                                }
                            }
                        }
                    }
                    // Last of the six column checks; after it, updateValues holds every changed
                    // column in declaration order.
                    if (ori_item_cost_changed)
                    {
    					updateValues += "ori_item_cost=N'" + df_ori_item_cost.ToString() + "',";
                        if (audit)
                        {
                            if (audit_order_items)
                            {
                                if (audit_ori_item_cost)
                                {
                                    audit_action = new ClsAudit_actions();
                                    audit_action.GetRecord("act_table_name='order_items' AND act_column_name='ori_item_cost'", 
                                        out audit_action);
                                    
                                    audit_log = new ClsAudit_logs();
                                    audit_log.log_act_key = audit_action.act_key;
                                    if (df_ori_item_cost.ToString() == "0")
                                    	    audit_log.log_act_type = ClsAudit_actions.Action_Types.Delete;
                                    	else
                                        {
                                            if (oldData.ori_item_cost.ToString() == "0")
                                    	        audit_log.log_act_type = ClsAudit_actions.Action_Types.Insert;
                                            else	
                                    	        audit_log.log_act_type = ClsAudit_actions.Action_Types.Update;
                                        }
                                    audit_log.log_new_value = ori_item_cost.ToString();
                            	    audit_log.log_user_id = auditUserId;
                            	    audit_log.log_rec_id = log_rec_id;
                            	    audit_log.log_time = DateTime.Now;
                           		    audit_logs.Add(audit_log);
                                }
                            }
                        }
                    }
                    
                    // Build the WHERE
    				if (updateValues == "")
    					return true;
    					
                    // Appending and then trimming the last comma turns, for example,
                    // ori_item_count=N'5',ori_item_price=N'9.5', into a valid SET list.
                    command += updateValues;
                    if (command[command.Length-1] == ',')
                        command = command.Substring(0, command.Length-1);
                    
                    string whereCondition = " WHERE ";
                    // The WHERE uses df_ori_order_id and df_ori_item_id, the same values written
                    // into the SET list when a key changed, not the keys held in oldData. The
                    // trailing " AND " is cut by five characters, as in DeleteSqlCommands.
                    whereCondition += "ori_order_id='" + df_ori_order_id.ToString() + "' AND ";
                    whereCondition += "ori_item_id='" + df_ori_item_id.ToString() + "' AND ";
                    whereCondition = whereCondition.Substring(0, whereCondition.Length - 5);
                    command += whereCondition;
                    
                    // Execute the Query
                    ArrayList parameters = new ArrayList();
                    // parameters is created empty just above, so the overload without parameters
                    // is the one that runs; the other branch applies only if values are added to
                    // the list.
                    if (parameters.Count == 0)
                    {
                        // A failed command throws before oldData and the flags are touched, so the
                        // changes stay pending and no audit entry is written.
                        if (!sqlEngine.NonQueryCommand(command))
                            throw new Exception("Error in Update function");
                    }
                    else
                    {
                        if (!sqlEngine.NonQueryCommand(command, parameters))
                            throw new Exception("Error in Update function");
                    }
                    
                    // Update the old data
                    oldData.ori_order_id = ori_order_id;
                    // oldData now mirrors the plain field values, so the next update's
                    // Insert/Delete/Update decision compares against what was just written.
                    oldData.ori_item_id = ori_item_id;
                    oldData.ori_item_count = ori_item_count;
                    oldData.ori_item_price = ori_item_price;
                    oldData.ori_item_discount = ori_item_discount;
                    oldData.ori_item_cost = ori_item_cost;
                    // Clearing the flags makes an immediate second Update return true without a
                    // database call. Replication follows, and only runs when both the
                    // database-wide and table-level replicationActive flags are true.
                    ResetChangesFlags();
    
                    // Replication
                    if (ClsValdaren_db1.replicationActive)
                        if (replicationActive)
                            if (parameters.Count == 0)
                                Replicate(command);
                            else
                                Replicate(command, parameters);
                    
                    // Add the Audit Logs
                    foreach (ClsAudit_logs audit_log_entry in audit_logs)
                    {
                        // Application.DoEvents processes pending window messages between audit
                        // inserts so the form stays responsive. It also lets other event handlers
                        // run in the middle of this loop.
                        Application.DoEvents();
                        // Each entry is inserted on its own after the main update has succeeded.
                        // If one fails, control lands in the catch with the row already updated,
                        // and the method returns false.
                        audit_log_entry.Add();
                    }
                    
                    // True here means the row update, replication and every audit insert
                    // completed.
                    return true;
                }
                catch(Exception ex)
                {
                    // Debug Info
                    if (debugMode)
                        MessageBox.Show(ex.Message);
                    
                    // Rethrow only in debug-exceptions mode; otherwise the caller sees false.
                    if (debugExceptionsMode)
                        throw ex;
                }
                // Reached only after a caught exception; how far the work got depends on which
                // step threw.
                return false;
            }
    
            /// <summary>
            /// Uses the same column selection, key condition and audit decisions as Update, but
            /// executes nothing. The UPDATE goes onto the caller's transactions list with
            /// parametersArray as its matching parameters entry, followed by its replication
            /// commands and audit inserts. oldData and the change flags are refreshed as soon as
            /// the command is queued, before the caller runs the batch. Returns true with nothing
            /// queued when no column changed.
            /// </summary>
            public bool UpdateSqlCommands(ref ArrayList transactions, ref ArrayList parameters)
            {
                // Dynamically Build the Query
                string command = "UPDATE [order_items] SET ";
                string updateValues;
                
                ClsAudit_actions audit_action;
                ClsAudit_logs audit_log;
                
                // Audit Log
                ArrayList audit_logs = new ArrayList();
                
                Int64 log_rec_id = 0;
                
                // parametersArray becomes this command's entry in parameters and also decides
                // which replication overload is called. Nothing is added to it in this method, so
                // the overload without a parameter list is the one used.
                ArrayList parametersArray = new ArrayList();
                // As in Update, df_ori_order_id becomes the record id on every audit entry.
                log_rec_id = df_ori_order_id;
                
                try
                {
                    // Starts empty; if it is still empty after the checks, the early return below
                    // queues nothing, not even audit entries.
                    updateValues = "";
                    if (ori_order_id_changed)
                    {
                        // Same quoted Unicode literal form as Update. The value is fixed into the
                        // command text at queue time, so later edits to the object do not change
                        // it.
                        updateValues += "ori_order_id=N'" + df_ori_order_id.ToString() + "',";
                        if (audit)
                        {
                            if (audit_order_items)
                            {
                                if (audit_ori_order_id)
                                {
                                    audit_action = new ClsAudit_actions();
                                    audit_action.GetRecord("act_table_name='order_items' AND act_column_name='ori_order_id'", 
                                        out audit_action);
                                    
                                    audit_log = new ClsAudit_logs();
                                    audit_log.log_act_key = audit_action.act_key;
                                    if (df_ori_order_id.ToString() == "0")
                                    	    audit_log.log_act_type = ClsAudit_actions.Action_Types.Delete;
                                    	else
                                        {
                                            if (oldData.ori_order_id.ToString() == "0")
                                    	        audit_log.log_act_type = ClsAudit_actions.Action_Types.Insert;
                                            else	
                                    	        audit_log.log_act_type = ClsAudit_actions.Action_Types.Update;
                                        }
                                    audit_log.log_new_value = ori_order_id.ToString();
                            	    audit_log.log_user_id = auditUserId;
                            	    audit_log.log_rec_id = log_rec_id;
                            	    audit_log.log_time = DateTime.Now;
                           		    audit_logs.Add(audit_log);
                                }
                            }
                        }
                    }
                    if (ori_item_id_changed)
                    {
                        updateValues += "ori_item_id=N'" + df_ori_item_id.ToString() + "',";
                        if (audit)
                        {
                            if (audit_order_items)
                            {
                                if (audit_ori_item_id)
                                {
                                    audit_action = new ClsAudit_actions();
                                    audit_action.GetRecord("act_table_name='order_items' AND act_column_name='ori_item_id'", 
                                        out audit_action);
                                    
                                    audit_log = new ClsAudit_logs();
                                    audit_log.log_act_key = audit_action.act_key;
                                    if (df_ori_item_id.ToString() == "0")
                                    	    audit_log.log_act_type = ClsAudit_actions.Action_Types.Delete;
                                    	else
                                        {
                                            if (oldData.ori_item_id.ToString() == "0")
                                    	        audit_log.log_act_type = ClsAudit_actions.Action_Types.Insert;
                                            else	
                                    	        audit_log.log_act_type = ClsAudit_actions.Action_Types.Update;
                                        }
                                    audit_log.log_new_value = ori_item_id.ToString();
                            	    audit_log.log_user_id = auditUserId;
                            	    audit_log.log_rec_id = log_rec_id;
                            	    audit_log.log_time = DateTime.Now;
                           		    audit_logs.Add(audit_log);
                                }
                            }
                        }
                    }
                    if (ori_item_count_changed)
                    {
                        updateValues += "ori_item_count=N'" + df_ori_item_count.ToString() + "',";
                        if (audit)
                        {
                            if (audit_order_items)
                            {
                                if (audit_ori_item_count)
                                {
                                    audit_action = new ClsAudit_actions();
                                    audit_action.GetRecord("act_table_name='order_items' AND act_column_name='ori_item_count'", 
                                        out audit_action);
                                    
                                    audit_log = new ClsAudit_logs();
                                    audit_log.log_act_key = audit_action.act_key;
                                    if (df_ori_item_count.ToString() == "0")
                                    	    audit_log.log_act_type = ClsAudit_actions.Action_Types.Delete;
                                    	else
                                        {
                                            if (oldData.ori_item_count.ToString() == "0")
                                    	        audit_log.log_act_type = ClsAudit_actions.Action_Types.Insert;
                                            else	
                                    	        audit_log.log_act_type = ClsAudit_actions.Action_Types.Update;
                                        }
                                    audit_log.log_new_value = ori_item_count.ToString();
                            	    audit_log.log_user_id = auditUserId;
                            	    audit_log.log_rec_id = log_rec_id;
                            	    audit_log.log_time = DateTime.Now;
                           		    audit_logs.Add(audit_log);
                                }
                            }
                        }
                    }
                    if (ori_item_price_changed)
                    {
                        updateValues += "ori_item_price=N'" + df_ori_item_price.ToString() + "',";
                        if (audit)
                        {
                            if (audit_order_items)
                            {
                                if (audit_ori_item_price)
                                {
                                    audit_action = new ClsAudit_actions();
                                    audit_action.GetRecord("act_table_name='order_items' AND act_column_name='ori_item_price'", 
                                        out audit_action);
                                    
                                    audit_log = new ClsAudit_logs();
                                    audit_log.log_act_key = audit_action.act_key;
                                    if (df_ori_item_price.ToString() == "0")
                                    	    audit_log.log_act_type = ClsAudit_actions.Action_Types.Delete;
                                    	else
                                        {
                                            if (oldData.ori_item_price.ToString() == "0")
                                    	        audit_log.log_act_type = ClsAudit_actions.Action_Types.Insert;
                                            else	
                                    	        audit_log.log_act_type = ClsAudit_actions.Action_Types.Update;
                                        }
                                    audit_log.log_new_value = ori_item_price.ToString();
                            	    audit_log.log_user_id = auditUserId;
                            	    audit_log.log_rec_id = log_rec_id;
                            	    audit_log.log_time = DateTime.Now;
                           		    audit_logs.Add(audit_log);
                                }
                            }
                        }
                    }
                    if (ori_item_discount_changed)
                    {
                        updateValues += "ori_item_discount=N'" + df_ori_item_discount.ToString() + "',";
                        if (audit)
                        {
                            if (audit_order_items)
                            {
                                if (audit_ori_item_discount)
                                {
                                    audit_action = new ClsAudit_actions();
                                    audit_action.GetRecord("act_table_name='order_items' AND act_column_name='ori_item_discount'", 
                                        out audit_action);
                                    
                                    audit_log = new ClsAudit_logs();
                                    audit_log.log_act_key = audit_action.act_key;
                                    if (df_ori_item_discount.ToString() == "0")
                                    	    audit_log.log_act_type = ClsAudit_actions.Action_Types.Delete;
                                    	else
                                        {
                                            if (oldData.ori_item_discount.ToString() == "0")
                                    	        audit_log.log_act_type = ClsAudit_actions.Action_Types.Insert;
                                            else	
                                    	        audit_log.log_act_type = ClsAudit_actions.Action_Types.Update;
                                        }
                                    audit_log.log_new_value = ori_item_discount.ToString();
                            	    audit_log.log_user_id = auditUserId;
                            	    audit_log.log_rec_id = log_rec_id;
                            	    audit_log.log_time = DateTime.Now;
                           		    audit_logs.Add(audit_log);
                                }
                            }
                        }
                    }
                    if (ori_item_cost_changed)
                    {
                        updateValues += "ori_item_cost=N'" + df_ori_item_cost.ToString() + "',";
                        if (audit)
                        {
                            if (audit_order_items)
                            {
                                if (audit_ori_item_cost)
                                {
                                    audit_action = new ClsAudit_actions();
                                    audit_action.GetRecord("act_table_name='order_items' AND act_column_name='ori_item_cost'", 
                                        out audit_action);
                                    
                                    audit_log = new ClsAudit_logs();
                                    audit_log.log_act_key = audit_action.act_key;
                                    if (df_ori_item_cost.ToString() == "0")
                                    	    audit_log.log_act_type = ClsAudit_actions.Action_Types.Delete;
                                    	else
                                        {
                                            if (oldData.ori_item_cost.ToString() == "0")
                                    	        audit_log.log_act_type = ClsAudit_actions.Action_Types.Insert;
                                            else	
                                    	        audit_log.log_act_type = ClsAudit_actions.Action_Types.Update;
                                        }
                                    audit_log.log_new_value = ori_item_cost.ToString();
                            	    audit_log.log_user_id = auditUserId;
                            	    audit_log.log_rec_id = log_rec_id;
                            	    audit_log.log_time = DateTime.Now;
                           		    audit_logs.Add(audit_log);
                                }
                            }
                        }
                    }
                    
                    // Build the WHERE
    				if (updateValues == "")
    					return true;
    					
                    // Trims the trailing comma exactly as Update does.
                    command += updateValues;
                    if (command[command.Length-1] == ',')
                        command = command.Substring(0, command.Length-1);
                    
               		// Key condition built from df_ori_order_id and df_ori_item_id, with the final
               		// " AND " removed.
               		string whereCondition = " WHERE ";
                    whereCondition += "ori_order_id='" + df_ori_order_id.ToString() + "' AND ";
                    whereCondition += "ori_item_id='" + df_ori_item_id.ToString() + "' AND ";
                    whereCondition = whereCondition.Substring(0, whereCondition.Length - 5);
                    command += whereCondition;
    
                    // Execute the Query
                    transactions.Add(command);
                    // Adding the command and its parameter list together keeps index i of both
                    // lists pointing at the same statement.
                    parameters.Add(parametersArray);
                    
                    // Update the old data
                    oldData.ori_order_id = ori_order_id;
                    oldData.ori_item_id = ori_item_id;
                    oldData.ori_item_count = ori_item_count;
                    oldData.ori_item_price = ori_item_price;
                    oldData.ori_item_discount = ori_item_discount;
                    oldData.ori_item_cost = ori_item_cost;
                    // The flags are cleared while the batch has not run yet, so from here on this
                    // object reports no pending changes, whatever happens to the batch.
                    ResetChangesFlags();
                    
                    // Replication
                    if (ClsValdaren_db1.replicationActive)
                        if (replicationActive)
                            if (parametersArray.Count == 0)
                                ReplicateSqlCommands(command, ref transactions, 
                                    ref parameters);
                            else
                                ReplicateSqlCommands(command, parametersArray,
                                    ref transactions, ref parameters);
                    
                    // Add the Audit Logs
                    foreach (ClsAudit_logs audit_log_entry in audit_logs)
                    {
                        // Audit inserts are queued after the UPDATE and its replication commands,
                        // one entry per log. DoEvents keeps window messages flowing while they are
                        // added.
                        Application.DoEvents();
                        audit_log_entry.AddSqlCommands(ref transactions, 
                            ref parameters);
                    }
                    
                    // True means queued; the caller's batch still has to run for anything to reach
                    // the database.
                    return true;
                }
                catch(Exception ex)
                {
                    // Debug Info
                    if (debugMode)
                        MessageBox.Show(ex.Message);
                    
                    // Same debug policy as the other methods: rethrow in debug-exceptions mode,
                    // otherwise return false.
                    if (debugExceptionsMode)
                        throw ex;
                }
                // Reached only after a caught exception; entries already appended to the caller's
                // lists are not removed.
                return false;
            }
        }
    }
}
