/*
 * Maps rows of the order_items table to ClsOrder_items objects and writes them back, using SQL
 * text built by string concatenation and sent through ClsValdaren_db1.sqlEngine. The read methods
 * fill each field, copy it into oldData and call ResetChangesFlags, while Add and AddSqlCommands
 * read the *_changed flags to decide which columns go into the INSERT. Add, AddSqlCommands and
 * Delete build ClsAudit_logs entries when the global audit switch, the table switch and the column
 * switch are all on. Those entries are written or queued only after the main statement has run or
 * been queued. Replication follows the local write when both the shared and the instance
 * replicationActive flags are set, and failures inside try blocks become a false return unless the
 * debug flags show or rethrow them.
 */
namespace AlnoVex
{
    static public partial class ClsValdaren_db1
    {
        
        public partial class ClsOrder_items
        {
            //*********************************************************
            //* Methods (Operations in ClassDiagram
            //*********************************************************

            public bool GetRecords(string condition, out System.Collections.ArrayList order_itemsRecords)
            {
                // The output list is created before the try, so the caller always receives a list;
                // after a failure it holds whatever rows were read before the error.
                order_itemsRecords = new System.Collections.ArrayList();
                AlnoVex.ClsValdaren_db1.ClsOrder_items order_itemsTmp;

                string sqlCommand = "SELECT * FROM [order_items]";
                // condition is appended as written after WHERE, so it must be a complete SQL
                // predicate; for example "ori_order_id='5'" gives SELECT * FROM [order_items]
                // WHERE ori_order_id='5'.
                sqlCommand += " WHERE " + condition;
                System.Data.SqlClient.SqlDataReader sqlReader;
                try
                {
                    // A false result from ReadData is turned into an exception so it reaches the
                    // shared catch block below, where it becomes a false return or a rethrow.
                    if (!ClsValdaren_db1.sqlEngine.ReadData(sqlCommand, out sqlReader))
                        throw new System.Exception("Error in Get function");
                    // An empty result set leaves the list empty, and the method still returns
                    // true.
                    while (sqlReader.Read())
                    {
                        // A new instance is created for each row, so the records are independent
                        // and the object GetRecords is called on is not filled.
                        order_itemsTmp = new ClsValdaren_db1.ClsOrder_items();
                        // Every column is read the same way: a DBNull check, then conversion
                        // through the value's string form; NULL key, count and price columns
                        // become 0, while discount and cost stay null.
                        if (!System.Convert.IsDBNull(sqlReader["ori_order_id"]))
                        {
                            order_itemsTmp.ori_order_id = System.Convert.ToInt64(sqlReader["ori_order_id"].ToString());
                        }
                        else
                            order_itemsTmp.ori_order_id = 0L;
                        // Each loaded value is mirrored into oldData at once, so oldData describes
                        // the row as it was read from the database.
                        order_itemsTmp.oldData.ori_order_id = order_itemsTmp.ori_order_id;
                        if (!System.Convert.IsDBNull(sqlReader["ori_item_id"]))
                        {
                            order_itemsTmp.ori_item_id = System.Convert.ToInt64(sqlReader["ori_item_id"].ToString());
                        }
                        else
                            order_itemsTmp.ori_item_id = 0L;
                        order_itemsTmp.oldData.ori_item_id = order_itemsTmp.ori_item_id;
                        if (!System.Convert.IsDBNull(sqlReader["ori_item_count"]))
                        {
                            order_itemsTmp.ori_item_count = System.Convert.ToInt32(sqlReader["ori_item_count"].ToString());
                        }
                        else
                            order_itemsTmp.ori_item_count = 0;
                        order_itemsTmp.oldData.ori_item_count = order_itemsTmp.ori_item_count;
                        if (!System.Convert.IsDBNull(sqlReader["ori_item_price"]))
                        {
                            order_itemsTmp.ori_item_price = System.Convert.ToDouble(sqlReader["ori_item_price"].ToString());
                        }
                        else
                            order_itemsTmp.ori_item_price = 0d;
                        order_itemsTmp.oldData.ori_item_price = order_itemsTmp.ori_item_price;
                        // Unlike the columns above, discount and cost map SQL NULL to null rather
                        // than to zero, so a missing value can be told apart from a stored zero.
                        if (!System.Convert.IsDBNull(sqlReader["ori_item_discount"]))
                        {
                            order_itemsTmp.ori_item_discount = System.Convert.ToDouble(sqlReader["ori_item_discount"].ToString());
                        }
                        else
                            order_itemsTmp.ori_item_discount = null;
                        order_itemsTmp.oldData.ori_item_discount = order_itemsTmp.ori_item_discount;
                        if (!System.Convert.IsDBNull(sqlReader["ori_item_cost"]))
                        {
                            order_itemsTmp.ori_item_cost = System.Convert.ToDouble(sqlReader["ori_item_cost"].ToString());
                        }
                        else
                            order_itemsTmp.ori_item_cost = null;
                        order_itemsTmp.oldData.ori_item_cost = order_itemsTmp.ori_item_cost;
                        // Called only after all six fields and their oldData copies are set, so
                        // the record goes into the list in its reset state.
                        order_itemsTmp.ResetChangesFlags();
                        order_itemsRecords.Add(order_itemsTmp);
                    }
                    // By this point every row has been copied into its own object, so nothing in
                    // the list depends on the reader.
                    sqlReader.Close();
                    return true;
                }
                catch (System.Exception exc)
                {
                    // Error policy shared by every try block in this class part: with debugMode a
                    // message box shows the text, with debugExceptionsMode the exception is
                    // rethrown, and otherwise it is swallowed and the method falls through to
                    // return false.
                    if (ClsValdaren_db1.debugMode)
                        System.Windows.Forms.MessageBox.Show(exc.Message);
                    if (ClsValdaren_db1.debugExceptionsMode)
                        throw exc;
                }
                // Reached only when an exception was caught and not rethrown.
                return false;
            }

            /// <summary>
            /// Uses the same row mapping as GetRecords but with no WHERE clause, so every row of
            /// order_items is loaded into memory in one pass.
            /// </summary>
            public bool GetAll(out System.Collections.ArrayList order_itemsRecords)
            {
                order_itemsRecords = new System.Collections.ArrayList();
                AlnoVex.ClsValdaren_db1.ClsOrder_items order_itemsTmp;

                string sqlCommand = "SELECT * FROM [order_items]";
                System.Data.SqlClient.SqlDataReader sqlReader;
                try
                {
                    if (!ClsValdaren_db1.sqlEngine.ReadData(sqlCommand, out sqlReader))
                        throw new System.Exception("Error in Get function");
                    while (sqlReader.Read())
                    {
                        order_itemsTmp = new ClsValdaren_db1.ClsOrder_items();
                        if (!System.Convert.IsDBNull(sqlReader["ori_order_id"]))
                        {
                            order_itemsTmp.ori_order_id = System.Convert.ToInt64(sqlReader["ori_order_id"].ToString());
                        }
                        else
                            order_itemsTmp.ori_order_id = 0L;
                        order_itemsTmp.oldData.ori_order_id = order_itemsTmp.ori_order_id;
                        if (!System.Convert.IsDBNull(sqlReader["ori_item_id"]))
                        {
                            order_itemsTmp.ori_item_id = System.Convert.ToInt64(sqlReader["ori_item_id"].ToString());
                        }
                        else
                            order_itemsTmp.ori_item_id = 0L;
                        order_itemsTmp.oldData.ori_item_id = order_itemsTmp.ori_item_id;
                        if (!System.Convert.IsDBNull(sqlReader["ori_item_count"]))
                        {
                            order_itemsTmp.ori_item_count = System.Convert.ToInt32(sqlReader["ori_item_count"].ToString());
                        }
                        else
                            order_itemsTmp.ori_item_count = 0;
                        order_itemsTmp.oldData.ori_item_count = order_itemsTmp.ori_item_count;
                        if (!System.Convert.IsDBNull(sqlReader["ori_item_price"]))
                        {
                            order_itemsTmp.ori_item_price = System.Convert.ToDouble(sqlReader["ori_item_price"].ToString());
                        }
                        else
                            order_itemsTmp.ori_item_price = 0d;
                        order_itemsTmp.oldData.ori_item_price = order_itemsTmp.ori_item_price;
                        if (!System.Convert.IsDBNull(sqlReader["ori_item_discount"]))
                        {
                            order_itemsTmp.ori_item_discount = System.Convert.ToDouble(sqlReader["ori_item_discount"].ToString());
                        }
                        else
                            order_itemsTmp.ori_item_discount = null;
                        order_itemsTmp.oldData.ori_item_discount = order_itemsTmp.ori_item_discount;
                        if (!System.Convert.IsDBNull(sqlReader["ori_item_cost"]))
                        {
                            order_itemsTmp.ori_item_cost = System.Convert.ToDouble(sqlReader["ori_item_cost"].ToString());
                        }
                        else
                            order_itemsTmp.ori_item_cost = null;
                        order_itemsTmp.oldData.ori_item_cost = order_itemsTmp.ori_item_cost;
                        order_itemsTmp.ResetChangesFlags();
                        order_itemsRecords.Add(order_itemsTmp);
                    }
                    sqlReader.Close();
                    if(order_itemsRecords.Count==0)
                        order_itemsTmp = null;
                    // An empty table is not a failure here: the caller gets an empty list and
                    // true.
                    return true;
                }
                catch (System.Exception exc)
                {
                    if (ClsValdaren_db1.debugMode)
                        System.Windows.Forms.MessageBox.Show(exc.Message);
                    if (ClsValdaren_db1.debugExceptionsMode)
                        throw exc;
                }
                return false;
            }
            
            /// <summary>
            /// Builds a condition that selects rows above cmpValue, sorted ascending on colName,
            /// and hands it to GetRecord. Single quotes in cmpValue are doubled and a null cmpValue
            /// becomes an empty string, while colName is inserted unquoted. For example, colName
            /// "ori_item_id" with cmpValue "O'X" gives "ori_item_id&gt;'O''X' ORDER BY
            /// ori_item_id".
            /// </summary>
            public bool GetNext(string colName, string cmpValue, out AlnoVex.ClsValdaren_db1.ClsOrder_items nextRecord)
            {
                return GetRecord(colName + ">'" + (cmpValue ?? "").Replace("'", "''") + "' ORDER BY " + colName, out nextRecord);
            }

            /// <summary>
            /// Same as the GetNext above, with sqlCondition joined by AND and inserted as written.
            /// For example, "ori_item_id", "7" and "ori_order_id='5'" give "ori_item_id&gt;'7' AND
            /// ori_order_id='5' ORDER BY ori_item_id".
            /// </summary>
            public bool GetNext(string colName, string cmpValue, string sqlCondition, out AlnoVex.ClsValdaren_db1.ClsOrder_items nextRecord)
            {
                return GetRecord(colName + ">'" + (cmpValue ?? "").Replace("'", "''") + "' AND " + sqlCondition + " ORDER BY " + colName, out nextRecord);
            }

            /// <summary>
            /// Mirror of GetNext: it uses &lt; and sorts DESC, so the values nearest below cmpValue
            /// come first; "ori_item_id" with "7" gives "ori_item_id&lt;'7' ORDER BY ori_item_id
            /// DESC".
            /// </summary>
            public bool GetPrevious(string colName, string cmpValue, out AlnoVex.ClsValdaren_db1.ClsOrder_items prevRecord)
            {
                return GetRecord(colName + "<'" + (cmpValue ?? "").Replace("'", "''") + "' ORDER BY " + colName + " DESC", out prevRecord);
            }

            /// <summary>
            /// Adds sqlCondition with AND before the descending ORDER BY, in the same way as the
            /// four-argument GetNext.
            /// </summary>
            public bool GetPrevious(string colName, string cmpValue, string sqlCondition, out AlnoVex.ClsValdaren_db1.ClsOrder_items prevRecord)
            {
                return GetRecord(colName + "<'" + (cmpValue ?? "").Replace("'", "''") + "' AND " + sqlCondition + " ORDER BY " + colName + " DESC", out prevRecord);
            }

            /// <summary>
            /// Unlike the condition-based getters, these methods open the reader themselves and
            /// pass it to the GetRecord overload that takes a reader; the ascending ORDER BY puts
            /// the lowest colName value first.
            /// </summary>
            public bool GetFirst(string colName, out AlnoVex.ClsValdaren_db1.ClsOrder_items firstRecord)
            {
                firstRecord = null;
                System.Data.SqlClient.SqlDataReader tmpReader;
                // A false ReadData result is reported as false, with firstRecord left null; there
                // is no try block here, so any exception raised in this method reaches the caller
                // instead of becoming false.
                if (!ClsValdaren_db1.sqlEngine.ReadData("SELECT * FROM [order_items] ORDER BY " + colName, out tmpReader))
                    return false;
                // A false result from the reader-based GetRecord is thrown rather than returned,
                // so callers see two failure styles: false for a failed query and an exception for
                // a failed read.
                if (!GetRecord(tmpReader, out firstRecord))
                    throw new System.Exception("Error in Get function");
                tmpReader.Close();
                return true;
            }

            /// <summary>
            /// Same as GetFirst, but filtered by sqlCondition; for example, "ori_item_id" and
            /// "ori_order_id='5'" give "SELECT * FROM [order_items] WHERE ori_order_id='5' ORDER BY
            /// ori_item_id".
            /// </summary>
            public bool GetFirst(string colName,string sqlCondition, out AlnoVex.ClsValdaren_db1.ClsOrder_items firstRecord)
            {
                firstRecord = null;
                System.Data.SqlClient.SqlDataReader tmpReader;
                if (!ClsValdaren_db1.sqlEngine.ReadData("SELECT * FROM [order_items] WHERE " + sqlCondition + " ORDER BY " + colName, out tmpReader))
                    return false;
                if (!GetRecord(tmpReader, out firstRecord))
                    throw new System.Exception("Error in Get function");
                tmpReader.Close();
                return true;
            }

            /// <summary>
            /// DESC reverses the sort, so the reader starts at the highest colName value; the rest
            /// follows GetFirst.
            /// </summary>
            public bool GetLast(string colName, out AlnoVex.ClsValdaren_db1.ClsOrder_items lastRecord)
            {
                lastRecord = null;
                System.Data.SqlClient.SqlDataReader tmpReader;
                if (!ClsValdaren_db1.sqlEngine.ReadData("SELECT * FROM [order_items] ORDER BY " + colName + " DESC", out tmpReader))
                    return false;
                if (!GetRecord(tmpReader, out lastRecord))
                    throw new System.Exception("Error in Get function");
                tmpReader.Close();
                return true;
            }

            /// <summary>
            /// Filtered form of GetLast: WHERE sqlCondition comes before the descending ORDER BY.
            /// </summary>
            public bool GetLast(string colName, string sqlCondition, out AlnoVex.ClsValdaren_db1.ClsOrder_items lastRecord)
            {
                lastRecord = null;
                System.Data.SqlClient.SqlDataReader tmpReader;
                if (!ClsValdaren_db1.sqlEngine.ReadData("SELECT * FROM [order_items] WHERE "+sqlCondition +" ORDER BY " + colName + " DESC", out tmpReader))
                    return false;
                if (!GetRecord(tmpReader, out lastRecord))
                    throw new System.Exception("Error in Get function");
                tmpReader.Close();
                return true;
            }

            /// <summary>
            /// Inserts only the columns whose *_changed flag is set and collects one audit entry
            /// per changed and audited column. On success it copies the current values into
            /// oldData, resets the flags, replicates the statement and then writes the audit
            /// entries.
            /// </summary>
            public bool Add()
            {
                string sqlCommand;
                string sqlCommand2 = "";
                string sqlCommand3 = "";
                AlnoVex.ClsValdaren_db1.ClsAudit_actions auditAction;
                AlnoVex.ClsValdaren_db1.ClsAudit_logs auditLog;
                System.Collections.ArrayList auditLogs = new System.Collections.ArrayList();

                // sqlParameters is not filled anywhere in this method, so the branches below take
                // the NonQueryCommand and Replicate overloads without parameters.
                System.Collections.ArrayList sqlParameters = new System.Collections.ArrayList();
                System.IO.MemoryStream ms = new System.IO.MemoryStream();
                try
                {
                        // Each column block appends its name to sqlCommand3 and its value to
                        // sqlCommand2, always followed by a comma that is trimmed after the last
                        // block.
                        if (ori_order_id_changed)
        {
            sqlCommand3 += "ori_order_id,";
                // The value goes in as its ToString() text inside an N'...' literal, leaving SQL
                // Server to convert it to the column type; for example, 5 becomes N'5'.
                sqlCommand2 += "N'" + ori_order_id.ToString() + "',";

            // All three switches must be on: the global audit flag, the table flag
            // audit_order_items and the column flag for this column.
            if (ClsValdaren_db1.audit)
                if (audit_order_items)
                    if (audit_ori_order_id)
                    {
                        auditAction= new  ClsValdaren_db1.ClsAudit_actions();
                        // The audit action for this table and column is looked up by name, and its
                        // act_key links the log entry to it; auditAction is both the target and
                        // the out argument, so afterwards it refers to whatever GetRecord assigns.
                        auditAction.GetRecord("act_table_name='order_items' AND act_column_name='ori_order_id'",out auditAction);
                        auditLog = new ClsValdaren_db1.ClsAudit_logs();
                        auditLog.log_act_key = auditAction.act_key;
                        auditLog.log_act_type = ClsAudit_actions.Action_Types.Insert;
                        auditLog.log_new_value =ori_order_id.ToString();
                        auditLog.log_user_id = ClsValdaren_db1.auditUserId;
                        auditLog.log_time = System.DateTime.Now;

                        // The entry is only collected here; log_rec_id is filled in and the row
                        // written after the insert succeeds, so a failed insert leaves no audit
                        // rows. User and time are taken now, before the insert runs.
                        auditLogs.Add(auditLog);
                    }
        }
        if (ori_item_id_changed)
        {
            sqlCommand3 += "ori_item_id,";
                sqlCommand2 += "N'" + ori_item_id.ToString() + "',";

            if (ClsValdaren_db1.audit)
                if (audit_order_items)
                    if (audit_ori_item_id)
                    {
                        auditAction= new  ClsValdaren_db1.ClsAudit_actions();
                        auditAction.GetRecord("act_table_name='order_items' AND act_column_name='ori_item_id'",out auditAction);
                        auditLog = new ClsValdaren_db1.ClsAudit_logs();
                        auditLog.log_act_key = auditAction.act_key;
                        auditLog.log_act_type = ClsAudit_actions.Action_Types.Insert;
                        auditLog.log_new_value =ori_item_id.ToString();
                        auditLog.log_user_id = ClsValdaren_db1.auditUserId;
                        auditLog.log_time = System.DateTime.Now;

                        auditLogs.Add(auditLog);
                    }
        }
        if (ori_item_count_changed)
        {
            sqlCommand3 += "ori_item_count,";
                sqlCommand2 += "N'" + ori_item_count.ToString() + "',";

            if (ClsValdaren_db1.audit)
                if (audit_order_items)
                    if (audit_ori_item_count)
                    {
                        auditAction= new  ClsValdaren_db1.ClsAudit_actions();
                        auditAction.GetRecord("act_table_name='order_items' AND act_column_name='ori_item_count'",out auditAction);
                        auditLog = new ClsValdaren_db1.ClsAudit_logs();
                        auditLog.log_act_key = auditAction.act_key;
                        auditLog.log_act_type = ClsAudit_actions.Action_Types.Insert;
                        auditLog.log_new_value =ori_item_count.ToString();
                        auditLog.log_user_id = ClsValdaren_db1.auditUserId;
                        auditLog.log_time = System.DateTime.Now;

                        auditLogs.Add(auditLog);
                    }
        }
        if (ori_item_price_changed)
        {
            sqlCommand3 += "ori_item_price,";
                sqlCommand2 += "N'" + ori_item_price.ToString() + "',";

            if (ClsValdaren_db1.audit)
                if (audit_order_items)
                    if (audit_ori_item_price)
                    {
                        auditAction= new  ClsValdaren_db1.ClsAudit_actions();
                        auditAction.GetRecord("act_table_name='order_items' AND act_column_name='ori_item_price'",out auditAction);
                        auditLog = new ClsValdaren_db1.ClsAudit_logs();
                        auditLog.log_act_key = auditAction.act_key;
                        auditLog.log_act_type = ClsAudit_actions.Action_Types.Insert;
                        auditLog.log_new_value =ori_item_price.ToString();
                        auditLog.log_user_id = ClsValdaren_db1.auditUserId;
                        auditLog.log_time = System.DateTime.Now;

                        auditLogs.Add(auditLog);
                    }
        }
        if (ori_item_discount_changed)
        {
            sqlCommand3 += "ori_item_discount,";
                sqlCommand2 += "N'" + ori_item_discount.ToString() + "',";

            if (ClsValdaren_db1.audit)
                if (audit_order_items)
                    if (audit_ori_item_discount)
                    {
                        auditAction= new  ClsValdaren_db1.ClsAudit_actions();
                        auditAction.GetRecord("act_table_name='order_items' AND act_column_name='ori_item_discount'",out auditAction);
                        auditLog = new ClsValdaren_db1.ClsAudit_logs();
                        auditLog.log_act_key = auditAction.act_key;
                        auditLog.log_act_type = ClsAudit_actions.Action_Types.Insert;
                        auditLog.log_new_value =ori_item_discount.ToString();
                        auditLog.log_user_id = ClsValdaren_db1.auditUserId;
                        auditLog.log_time = System.DateTime.Now;

                        auditLogs.Add(auditLog);
                    }
        }
        if (ori_item_cost_changed)
        {
            sqlCommand3 += "ori_item_cost,";
                sqlCommand2 += "N'" + ori_item_cost.ToString() + "',";

            if (ClsValdaren_db1.audit)
                if (audit_order_items)
                    if (audit_ori_item_cost)
                    {
                        auditAction= new  ClsValdaren_db1.ClsAudit_actions();
                        auditAction.GetRecord("act_table_name='order_items' AND act_column_name='ori_item_cost'",out auditAction);
                        auditLog = new ClsValdaren_db1.ClsAudit_logs();
                        auditLog.log_act_key = auditAction.act_key;
                        auditLog.log_act_type = ClsAudit_actions.Action_Types.Insert;
                        auditLog.log_new_value =ori_item_cost.ToString();
                        auditLog.log_user_id = ClsValdaren_db1.auditUserId;
                        auditLog.log_time = System.DateTime.Now;

                        auditLogs.Add(auditLog);
                    }
        }
        // When no column has changed there is nothing to insert: the method returns true without
        // running SQL, replicating or auditing.
        if (sqlCommand3 == "")
            return true;
        // Drops the trailing comma left by the last block. For example, a changed order id 5 and
        // item id 7 give "ori_order_id,ori_item_id," and "N'5',N'7',", which trim to
        // "ori_order_id,ori_item_id" and "N'5',N'7'".
        sqlCommand3 = sqlCommand3.Substring(0, sqlCommand3.Length - 1);
        sqlCommand2 = sqlCommand2.Substring(0, sqlCommand2.Length - 1);
        // For that example the statement is INSERT INTO [order_items] (ori_order_id,ori_item_id)
        // VALUES (N'5',N'7'); columns whose flag is clear are left out, so the database supplies
        // their values.
        sqlCommand = "INSERT INTO [order_items] (" + sqlCommand3 + ") VALUES (" + sqlCommand2 + ")";
                    // Picks the NonQueryCommand overload by whether any parameters were collected;
                    // a false result becomes an exception handled by the catch below.
                    if (sqlParameters.Count == 0)
                    {
                        if (!ClsValdaren_db1.sqlEngine.NonQueryCommand(sqlCommand))
                            throw new System.Exception("Error in Add function, can not execute sql statement");
                    }
                    else if (!ClsValdaren_db1.sqlEngine.NonQueryCommand(sqlCommand, sqlParameters))
                        throw new System.Exception("Error in Add function, can not execute sql statement");


            // Runs only after the insert succeeded: the current values become the new baseline in
            // oldData and the change flags are reset to match the stored row.
            oldData.ori_order_id = ori_order_id;
            oldData.ori_item_id = ori_item_id;
            oldData.ori_item_count = ori_item_count;
            oldData.ori_item_price = ori_item_price;
            oldData.ori_item_discount = ori_item_discount;
            oldData.ori_item_cost = ori_item_cost;
            ResetChangesFlags();

            
            // Replication needs both the shared ClsValdaren_db1.replicationActive switch and this
            // object's replicationActive field, and it is given the same SQL text that ran
            // locally.
            if(ClsValdaren_db1.replicationActive)
                if (replicationActive)
                if (sqlParameters.Count == 0)
                    ClsValdaren_db1.Replicate(sqlCommand);
                else ClsValdaren_db1.Replicate(sqlCommand, sqlParameters);
            
            // Audit entries are written one by one after replication, and each gets log_rec_id
            // from df_ori_order_id just before its own Add runs.
            foreach (AlnoVex.ClsValdaren_db1.ClsAudit_logs auditLog2 in auditLogs)
            {
                // DoEvents lets the Windows Forms message loop process pending messages between
                // audit writes.
                System.Windows.Forms.Application.DoEvents();
                auditLog2.log_rec_id = this.df_ori_order_id;
                auditLog2.Add();
            }
            return true;
                }
                catch (System.Exception exc)
                {
                    if (ClsValdaren_db1.debugMode)
                        System.Windows.Forms.MessageBox.Show(exc.Message);
                    if (ClsValdaren_db1.debugExceptionsMode)
                        throw exc;
                }
                // Reached after a caught, non-rethrown exception; if the insert itself failed,
                // oldData and the change flags have not been touched, so the object can be
                // submitted again.
                return false;
            }

            /// <summary>
            /// Builds the same INSERT as Add but does not run it: the statement goes into
            /// transactions and its parameter list into parameters.
            /// </summary>
            public bool AddSqlCommands(ref System.Collections.ArrayList transactions,ref System.Collections.ArrayList parameters)
            {
                string sqlCommand;
                string sqlCommand2 = "";
                string sqlCommand3 = "";
                AlnoVex.ClsValdaren_db1.ClsAudit_actions auditAction;
                AlnoVex.ClsValdaren_db1.ClsAudit_logs auditLog;
                System.Collections.ArrayList auditLogs = new System.Collections.ArrayList();

                System.Collections.ArrayList sqlParameters = new System.Collections.ArrayList();
                System.IO.MemoryStream ms = new System.IO.MemoryStream();
                try
                {
        if (ori_order_id_changed)
        {
            sqlCommand3 += "ori_order_id,";
                sqlCommand2 += "N'" + ori_order_id.ToString() + "',";

            if (ClsValdaren_db1.audit)
                if (audit_order_items)
                    if (audit_ori_order_id)
                    {
                        auditAction= new  ClsValdaren_db1.ClsAudit_actions();
                        auditAction.GetRecord("act_table_name='order_items' AND act_column_name='ori_order_id'",out auditAction);
                        auditLog = new ClsValdaren_db1.ClsAudit_logs();
                        auditLog.log_act_key = auditAction.act_key;
                        auditLog.log_act_type = ClsAudit_actions.Action_Types.Insert;
                        auditLog.log_new_value =ori_order_id.ToString();
                        auditLog.log_user_id = ClsValdaren_db1.auditUserId;
                        auditLog.log_time = System.DateTime.Now;

                        auditLogs.Add(auditLog);
                    }
        }
        if (ori_item_id_changed)
        {
            sqlCommand3 += "ori_item_id,";
                sqlCommand2 += "N'" + ori_item_id.ToString() + "',";

            if (ClsValdaren_db1.audit)
                if (audit_order_items)
                    if (audit_ori_item_id)
                    {
                        auditAction= new  ClsValdaren_db1.ClsAudit_actions();
                        auditAction.GetRecord("act_table_name='order_items' AND act_column_name='ori_item_id'",out auditAction);
                        auditLog = new ClsValdaren_db1.ClsAudit_logs();
                        auditLog.log_act_key = auditAction.act_key;
                        auditLog.log_act_type = ClsAudit_actions.Action_Types.Insert;
                        auditLog.log_new_value =ori_item_id.ToString();
                        auditLog.log_user_id = ClsValdaren_db1.auditUserId;
                        auditLog.log_time = System.DateTime.Now;

                        auditLogs.Add(auditLog);
                    }
        }
        if (ori_item_count_changed)
        {
            sqlCommand3 += "ori_item_count,";
                sqlCommand2 += "N'" + ori_item_count.ToString() + "',";

            if (ClsValdaren_db1.audit)
                if (audit_order_items)
                    if (audit_ori_item_count)
                    {
                        auditAction= new  ClsValdaren_db1.ClsAudit_actions();
                        auditAction.GetRecord("act_table_name='order_items' AND act_column_name='ori_item_count'",out auditAction);
                        auditLog = new ClsValdaren_db1.ClsAudit_logs();
                        auditLog.log_act_key = auditAction.act_key;
                        auditLog.log_act_type = ClsAudit_actions.Action_Types.Insert;
                        auditLog.log_new_value =ori_item_count.ToString();
                        auditLog.log_user_id = ClsValdaren_db1.auditUserId;
                        auditLog.log_time = System.DateTime.Now;

                        auditLogs.Add(auditLog);
                    }
        }
        if (ori_item_price_changed)
        {
            sqlCommand3 += "ori_item_price,";
                sqlCommand2 += "N'" + ori_item_price.ToString() + "',";

            if (ClsValdaren_db1.audit)
                if (audit_order_items)
                    if (audit_ori_item_price)
                    {
                        auditAction= new  ClsValdaren_db1.ClsAudit_actions();
                        auditAction.GetRecord("act_table_name='order_items' AND act_column_name='ori_item_price'",out auditAction);
                        auditLog = new ClsValdaren_db1.ClsAudit_logs();
                        auditLog.log_act_key = auditAction.act_key;
                        auditLog.log_act_type = ClsAudit_actions.Action_Types.Insert;
                        auditLog.log_new_value =ori_item_price.ToString();
                        auditLog.log_user_id = ClsValdaren_db1.auditUserId;
                        auditLog.log_time = System.DateTime.Now;

                        auditLogs.Add(auditLog);
                    }
        }
        if (ori_item_discount_changed)
        {
            sqlCommand3 += "ori_item_discount,";
                sqlCommand2 += "N'" + ori_item_discount.ToString() + "',";

            if (ClsValdaren_db1.audit)
                if (audit_order_items)
                    if (audit_ori_item_discount)
                    {
                        auditAction= new  ClsValdaren_db1.ClsAudit_actions();
                        auditAction.GetRecord("act_table_name='order_items' AND act_column_name='ori_item_discount'",out auditAction);
                        auditLog = new ClsValdaren_db1.ClsAudit_logs();
                        auditLog.log_act_key = auditAction.act_key;
                        auditLog.log_act_type = ClsAudit_actions.Action_Types.Insert;
                        auditLog.log_new_value =ori_item_discount.ToString();
                        auditLog.log_user_id = ClsValdaren_db1.auditUserId;
                        auditLog.log_time = System.DateTime.Now;

                        auditLogs.Add(auditLog);
                    }
        }
        if (ori_item_cost_changed)
        {
            sqlCommand3 += "ori_item_cost,";
                sqlCommand2 += "N'" + ori_item_cost.ToString() + "',";

            if (ClsValdaren_db1.audit)
                if (audit_order_items)
                    if (audit_ori_item_cost)
                    {
                        auditAction= new  ClsValdaren_db1.ClsAudit_actions();
                        auditAction.GetRecord("act_table_name='order_items' AND act_column_name='ori_item_cost'",out auditAction);
                        auditLog = new ClsValdaren_db1.ClsAudit_logs();
                        auditLog.log_act_key = auditAction.act_key;
                        auditLog.log_act_type = ClsAudit_actions.Action_Types.Insert;
                        auditLog.log_new_value =ori_item_cost.ToString();
                        auditLog.log_user_id = ClsValdaren_db1.auditUserId;
                        auditLog.log_time = System.DateTime.Now;

                        auditLogs.Add(auditLog);
                    }
        }
        if (sqlCommand3 == "")
            return true;
        sqlCommand3 = sqlCommand3.Substring(0, sqlCommand3.Length - 1);
        sqlCommand2 = sqlCommand2.Substring(0, sqlCommand2.Length - 1);
        sqlCommand = "INSERT INTO [order_items] (" + sqlCommand3 + ") VALUES (" + sqlCommand2 + ")";
                    // The command and its parameter list are added one after the other, so entry i
                    // of parameters belongs to entry i of transactions.
                    transactions.Add(sqlCommand);
                    parameters.Add(sqlParameters);

            // The baseline is updated and the flags are reset as soon as the command is queued, so
            // from here on the object counts as saved, whenever the queued command actually
            // executes.
            oldData.ori_order_id = ori_order_id;
            oldData.ori_item_id = ori_item_id;
            oldData.ori_item_count = ori_item_count;
            oldData.ori_item_price = ori_item_price;
            oldData.ori_item_discount = ori_item_discount;
            oldData.ori_item_cost = ori_item_cost;
            ResetChangesFlags();

            
            // Uses the same two replication switches as Add, but ReplicateSqlCommands receives
            // both lists by ref instead of executing anything directly.
            if(ClsValdaren_db1.replicationActive)
                if (replicationActive)
                if (sqlParameters.Count == 0)
                    ClsValdaren_db1.ReplicateSqlCommands(sqlCommand, ref transactions,ref parameters);
                else ClsValdaren_db1.ReplicateSqlCommands(sqlCommand, sqlParameters, ref transactions,ref parameters);
            
            // Audit entries are queued after the insert and the replication call, so in list order
            // they come after the row they describe.
            foreach (AlnoVex.ClsValdaren_db1.ClsAudit_logs auditLog2 in auditLogs)
            {
                System.Windows.Forms.Application.DoEvents();
                auditLog2.log_rec_id = this.df_ori_order_id;
                // Queued through the audit log's own AddSqlCommands, so the audit rows go into the
                // same lists instead of being added directly.
                auditLog2.AddSqlCommands(ref transactions,ref parameters);
            }
            return true;
                }
                catch (System.Exception exc)
                {
                    if (ClsValdaren_db1.debugMode)
                        System.Windows.Forms.MessageBox.Show(exc.Message);
                    if (ClsValdaren_db1.debugExceptionsMode)
                        throw exc;
                }
                return false;
            }
            
            /// <summary>
            /// Deletes the row identified by ori_order_id and ori_item_id and, when auditing is on,
            /// logs one Delete entry for each audited column, whether or not that column changed.
            /// </summary>
            public bool Delete()
            {
                AlnoVex.ClsValdaren_db1.ClsAudit_actions auditAction;
                AlnoVex.ClsValdaren_db1.ClsAudit_logs auditLog;
                long recordID = 0;
                System.Collections.ArrayList auditLogs = new System.Collections.ArrayList();
                // Audit entries record ori_order_id as their record id, the same value used in the
                // WHERE clause below.
                recordID = ori_order_id;

        // The audit blocks run before the try, so the lookups happen even if the delete later
        // fails; the entries themselves are written only after a successful delete.
        if (ClsValdaren_db1.audit)
        {
            if(audit_order_items)
                if(audit_ori_order_id)
                {
                auditAction=new ClsValdaren_db1.ClsAudit_actions();
                auditAction.GetRecord("act_table_name='order_items' AND act_column_name='ori_order_id'",out auditAction);
            auditLog = new ClsValdaren_db1.ClsAudit_logs();
            auditLog.log_act_key = auditAction.act_key;
            auditLog.log_act_type = ClsAudit_actions.Action_Types.Delete;
            auditLog.log_user_id = ClsValdaren_db1.auditUserId;
            auditLog.log_new_value = "";
            auditLog.log_time = System.DateTime.Now;
            auditLog.log_rec_id = recordID;
            auditLogs.Add(auditLog);
            }
        }
        if (ClsValdaren_db1.audit)
        {
            if(audit_order_items)
                if(audit_ori_item_id)
                {
                auditAction=new ClsValdaren_db1.ClsAudit_actions();
                auditAction.GetRecord("act_table_name='order_items' AND act_column_name='ori_item_id'",out auditAction);
            auditLog = new ClsValdaren_db1.ClsAudit_logs();
            auditLog.log_act_key = auditAction.act_key;
            auditLog.log_act_type = ClsAudit_actions.Action_Types.Delete;
            auditLog.log_user_id = ClsValdaren_db1.auditUserId;
            auditLog.log_new_value = "";
            auditLog.log_time = System.DateTime.Now;
            auditLog.log_rec_id = recordID;
            auditLogs.Add(auditLog);
            }
        }
        if (ClsValdaren_db1.audit)
        {
            if(audit_order_items)
                if(audit_ori_item_count)
                {
                auditAction=new ClsValdaren_db1.ClsAudit_actions();
                auditAction.GetRecord("act_table_name='order_items' AND act_column_name='ori_item_count'",out auditAction);
            auditLog = new ClsValdaren_db1.ClsAudit_logs();
            auditLog.log_act_key = auditAction.act_key;
            auditLog.log_act_type = ClsAudit_actions.Action_Types.Delete;
            auditLog.log_user_id = ClsValdaren_db1.auditUserId;
            auditLog.log_new_value = "";
            auditLog.log_time = System.DateTime.Now;
            auditLog.log_rec_id = recordID;
            auditLogs.Add(auditLog);
            }
        }
        if (ClsValdaren_db1.audit)
        {
            if(audit_order_items)
                if(audit_ori_item_price)
                {
                auditAction=new ClsValdaren_db1.ClsAudit_actions();
                auditAction.GetRecord("act_table_name='order_items' AND act_column_name='ori_item_price'",out auditAction);
            auditLog = new ClsValdaren_db1.ClsAudit_logs();
            auditLog.log_act_key = auditAction.act_key;
            auditLog.log_act_type = ClsAudit_actions.Action_Types.Delete;
            auditLog.log_user_id = ClsValdaren_db1.auditUserId;
            auditLog.log_new_value = "";
            auditLog.log_time = System.DateTime.Now;
            auditLog.log_rec_id = recordID;
            auditLogs.Add(auditLog);
            }
        }
        if (ClsValdaren_db1.audit)
        {
            if(audit_order_items)
                if(audit_ori_item_discount)
                {
                auditAction=new ClsValdaren_db1.ClsAudit_actions();
                auditAction.GetRecord("act_table_name='order_items' AND act_column_name='ori_item_discount'",out auditAction);
            auditLog = new ClsValdaren_db1.ClsAudit_logs();
            auditLog.log_act_key = auditAction.act_key;
            auditLog.log_act_type = ClsAudit_actions.Action_Types.Delete;
            auditLog.log_user_id = ClsValdaren_db1.auditUserId;
            auditLog.log_new_value = "";
            auditLog.log_time = System.DateTime.Now;
            auditLog.log_rec_id = recordID;
            auditLogs.Add(auditLog);
            }
        }
        if (ClsValdaren_db1.audit)
        {
            if(audit_order_items)
                if(audit_ori_item_cost)
                {
                auditAction=new ClsValdaren_db1.ClsAudit_actions();
                auditAction.GetRecord("act_table_name='order_items' AND act_column_name='ori_item_cost'",out auditAction);
            auditLog = new ClsValdaren_db1.ClsAudit_logs();
            auditLog.log_act_key = auditAction.act_key;
            auditLog.log_act_type = ClsAudit_actions.Action_Types.Delete;
            auditLog.log_user_id = ClsValdaren_db1.auditUserId;
            auditLog.log_new_value = "";
            auditLog.log_time = System.DateTime.Now;
            auditLog.log_rec_id = recordID;
            auditLogs.Add(auditLog);
            }
        }

                // Both key columns are compared as quoted text, and the trailing " AND " is cut
                // off on the next line; for example, keys 5 and 7 give "DELETE FROM [order_items]
                // WHERE ori_order_id='5' AND ori_item_id='7'".
                string sqlCommand = "DELETE FROM [order_items] WHERE ori_order_id='" + ori_order_id.ToString() + "' AND ori_item_id='" + ori_item_id.ToString() + "' AND ";
                // Removes exactly the five characters of the trailing " AND ".
                sqlCommand = sqlCommand.Substring(0, sqlCommand.Length - 5);
                try
                {

                    // A false result becomes an exception, so the catch decides between a message,
                    // a rethrow and a false return.
                    if (!ClsValdaren_db1.sqlEngine.NonQueryCommand(sqlCommand))
                        throw new System.Exception("Error in Delete function");
                    // After the delete only the change flags are reset; oldData is left as it was.
                    ResetChangesFlags();
                    
                    // Replicated with the same DELETE text under the same two switches as Add;
                    // there is no parameter form here.
                    if(ClsValdaren_db1.replicationActive)
                        if (replicationActive)
                        ClsValdaren_db1.Replicate(sqlCommand);
                    
                    // Audit entries are written only after the delete and its replication;
                    // log_rec_id was already set when each entry was built.
                    foreach (AlnoVex.ClsValdaren_db1.ClsAudit_logs auditLog2 in auditLogs)
                    {
                        System.Windows.Forms.Application.DoEvents();
                        auditLog2.Add();
                    }
                    return true;
                }
                catch (System.Exception exc)
                {
                    // Same debug policy as the other methods; a failed delete leaves every
                    // collected audit entry unwritten.
                    if (ClsValdaren_db1.debugMode)
                        System.Windows.Forms.MessageBox.Show(exc.Message);
                    if (ClsValdaren_db1.debugExceptionsMode)
                        throw exc;
                }
                return false;
            }
            //*********************************************************
        }
    }
}
