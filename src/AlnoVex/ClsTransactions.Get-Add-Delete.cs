/*
 * Loads, inserts and deletes rows of the [transactions] table for the nested ClsTransactions class
 * by building SQL text and running it through GenericDBEngine.SqlEngine. The readers copy each
 * column into the object's fields and into its oldData copy, turning database NULLs into default
 * values, while the navigation helpers build ordered conditions and hand them to other GetRecord
 * overloads. Add and Delete run their statement at once, whereas AddSqlCommands and
 * DeleteSqlCommands append it to two caller-owned parallel lists, one of statements and one of
 * parameter lists, for a later batch. Both paths collect per-column audit log entries, gated by a
 * global, a table and a column switch, and store or queue them only after the main statement has
 * succeeded or been queued, with optional replication in between. Most methods catch errors, show
 * them in debug mode, rethrow them when debugExceptionsMode is set, and otherwise report false.
 */
namespace AlnoVex
{
    public static partial class ClsValdaren_db1
    {
        public partial class ClsTransactions
        {
            /// <summary>
            /// Reads the row whose id equals df_id. There are three outcomes: true with a filled
            /// object when the row exists, true with a null object when no row matches, and false
            /// when an error was swallowed. Callers therefore have to check the return value and
            /// the out value together.
            /// </summary>
            public bool GetRecord(out ClsTransactions transactions)
            {
                string sqlCondition = " WHERE ";
                sqlCondition += "id='" + df_id.ToString() + "' AND ";
                // The condition is built as " WHERE id='42' AND ", and the last five characters,
                // the trailing " AND ", are then cut off, which leaves " WHERE id='42'".
                sqlCondition = sqlCondition.Substring(0, sqlCondition.Length - 5);

                // The object is created with df_id, and then every column field is overwritten
                // from the row that was read.
                transactions = new ClsTransactions(df_id);

                string sqlQuery = "SELECT * FROM [transactions]" + sqlCondition;

                try
                {
                    // This overload opens its own engine from connectionString, unlike the other
                    // methods in this file, which use the shared sqlEngine.
                    GenericDBEngine.SqlEngine sqlEngine = new GenericDBEngine.SqlEngine(connectionString);

                    System.Data.SqlClient.SqlDataReader sqlData;

                    // A false result from ReadData is turned into an exception so that it reaches
                    // the same catch block as any other failure.
                    if (!sqlEngine.ReadData(sqlQuery, out sqlData))
                        throw (new System.Exception("Error in Get function"));

                    // Only the first row is consumed. A lookup by id is expected to return at most
                    // one row.
                    if (sqlData.Read())
                    {
                        // Each column follows the same pattern: a NULL becomes a default value,
                        // and any other value is converted through its string form. For id the
                        // default is 0.
                        if (!System.Convert.IsDBNull(sqlData["id"]))
                        {
                            transactions.id =
                                System.Convert.ToInt64(sqlData["id"].ToString());
                        }
                        else
                            transactions.id = 0;
                        // Each value is copied into oldData right after it is set, so oldData
                        // mirrors the row exactly as it was loaded.
                        transactions.oldData.id = transactions.id;
                        // Image bytes are decoded with Image.FromStream. The MemoryStream is
                        // deliberately not disposed, because an image read from a stream needs
                        // that stream for as long as the image is used.
                        if (!System.Convert.IsDBNull(sqlData["image"]))
                        {
                            try
                            {
                                transactions.image =
                                    System.Drawing.Image.FromStream(new System.IO.MemoryStream((byte[])sqlData["image"]));
                            }
                            catch (System.ArgumentException)
                            {
                                // Bytes that do not form a readable image raise ArgumentException.
                                // Catching it here leaves image null instead of failing the whole
                                // read, and the oldData line after the if/else then copies that
                                // null as well.
                                transactions.image = null;
                                transactions.oldData.image = null;
                            }
                        }
                        else
                            transactions.image = null;
                        transactions.oldData.image = transactions.image;
                        // The date goes through its string form and Convert.ToDateTime, so it is
                        // parsed with the current culture. A NULL date becomes DateTime.MinValue.
                        if (!System.Convert.IsDBNull(sqlData["date"]))
                        {
                            transactions.date =
                                System.Convert.ToDateTime(sqlData["date"].ToString());
                        }
                        else
                            transactions.date = new System.DateTime();
                        transactions.oldData.date = transactions.date;
                        // A NULL trans stays null, not an empty string. Add treats the two
                        // differently when it writes the value back.
                        if (!System.Convert.IsDBNull(sqlData["trans"]))
                        {
                            transactions.trans =
                                System.Convert.ToString(sqlData["trans"].ToString());
                        }
                        else
                            transactions.trans = null;
                        transactions.oldData.trans = transactions.trans;
                        // The state is parsed as a byte, so a stored value outside 0 to 255 throws
                        // OverflowException, which the catch below turns into a false return or a
                        // rethrow.
                        if (!System.Convert.IsDBNull(sqlData["state"]))
                        {
                            transactions.state =
                                System.Convert.ToByte(sqlData["state"].ToString());
                        }
                        else
                            transactions.state = 0;
                        transactions.oldData.state = transactions.state;

                        // This runs only after every field and its oldData copy have been set.
                        transactions.ResetChangesFlags();
                    }
                    else
                        transactions = null;


                    sqlData.Close();

                    // A true return also covers the case where no row matched and the out value is
                    // null.
                    return true;
                }
                catch (System.Exception exc)
                {
                    // In debug mode the message is shown in a message box. When
                    // debugExceptionsMode is set the exception is rethrown; otherwise execution
                    // falls through to the false return.
                    if (debugMode)
                        System.Windows.Forms.MessageBox.Show(exc.Message);
                    if (debugExceptionsMode)
                        throw exc;
                }

                // After a swallowed error the out value is also null, just as when nothing was
                // found. Only the false return tells the two cases apart.
                transactions = null;

                return false;
            }

            /// <summary>
            /// Returns every row that matches condition, with each row mapped exactly as in
            /// GetRecord. The list is empty, not null, when nothing matches or when the read fails.
            /// </summary>
            public bool GetRecords(string condition, out System.Collections.ArrayList transactionsRecords)
            {
                // The list is created before the try block, so the out parameter holds an empty
                // list even on the false return.
                transactionsRecords = new System.Collections.ArrayList();

                ClsTransactions transactions;

                string sqlQuery = "SELECT * FROM [transactions]";

                // The condition is appended as-is after " WHERE ". The caller must therefore pass
                // a non-empty SQL predicate with any quoting and escaping already done. For
                // example, "state='1'" gives SELECT * FROM [transactions] WHERE state='1'.
                sqlQuery += " WHERE " + condition;

                try
                {
                    System.Data.SqlClient.SqlDataReader sqlData;

                    // This uses the shared sqlEngine field instead of opening a new engine as
                    // GetRecord does.
                    if (!sqlEngine.ReadData(sqlQuery, out sqlData))
                        throw (new System.Exception("Error in Get function"));

                    // Each row gets a fresh object, so the list entries share no state with each
                    // other or with the instance this method was called on.
                    while (sqlData.Read())
                    {
                        transactions = new ClsTransactions();

                        if (!System.Convert.IsDBNull(sqlData["id"]))
                        {
                            transactions.id =
                                System.Convert.ToInt64(sqlData["id"].ToString());
                        }
                        else
                            transactions.id = 0;
                        transactions.oldData.id = transactions.id;
                        if (!System.Convert.IsDBNull(sqlData["image"]))
                        {
                            try
                            {
                                // The image handling is the same as in GetRecord: undecodable
                                // bytes leave image null, and the stream stays open for the
                                // image's lifetime.
                                transactions.image =
                                    System.Drawing.Image.FromStream(new System.IO.MemoryStream((byte[])sqlData["image"]));
                            }
                            catch (System.ArgumentException)
                            {
                                transactions.image = null;
                                transactions.oldData.image = null;
                            }
                        }
                        else
                            transactions.image = null;
                        transactions.oldData.image = transactions.image;
                        if (!System.Convert.IsDBNull(sqlData["date"]))
                        {
                            transactions.date =
                                System.Convert.ToDateTime(sqlData["date"].ToString());
                        }
                        else
                            transactions.date = new System.DateTime();
                        transactions.oldData.date = transactions.date;
                        if (!System.Convert.IsDBNull(sqlData["trans"]))
                        {
                            transactions.trans =
                                System.Convert.ToString(sqlData["trans"].ToString());
                        }
                        else
                            transactions.trans = null;
                        transactions.oldData.trans = transactions.trans;
                        if (!System.Convert.IsDBNull(sqlData["state"]))
                        {
                            transactions.state =
                                System.Convert.ToByte(sqlData["state"].ToString());
                        }
                        else
                            transactions.state = 0;
                        transactions.oldData.state = transactions.state;

                        // The state of each list entry is reset before it is added, so every
                        // returned object starts as freshly loaded.
                        transactions.ResetChangesFlags();

                        transactionsRecords.Add(transactions);
                    }

                    // The reader is closed only after the loop has consumed every row.
                    sqlData.Close();

                    return true;
                }
                catch (System.Exception exc)
                {
                    if (debugMode)
                        System.Windows.Forms.MessageBox.Show(exc.Message);
                    if (debugExceptionsMode)
                        throw exc;
                }

                return false;
            }

            /// <summary>
            /// Reads the whole table with no condition and no order, mapping each row as GetRecords
            /// does. An empty table gives an empty list and a true result.
            /// </summary>
            public bool GetAll(out System.Collections.ArrayList transactionsRecords)
            {
                transactionsRecords = new System.Collections.ArrayList();

                ClsTransactions transactions;

                string sqlQuery = "SELECT * FROM [transactions]";

                try
                {
                    System.Data.SqlClient.SqlDataReader sqlData;

                    // A failed read throws, so the caller gets false together with the empty list
                    // created above.
                    if (!sqlEngine.ReadData(sqlQuery, out sqlData))
                        throw (new System.Exception("Error in Get function"));

                    while (sqlData.Read())
                    {
                        transactions = new ClsTransactions();

                        if (!System.Convert.IsDBNull(sqlData["id"]))
                        {
                            transactions.id =
                                System.Convert.ToInt64(sqlData["id"].ToString());
                        }
                        else
                            transactions.id = 0;
                        transactions.oldData.id = transactions.id;
                        if (!System.Convert.IsDBNull(sqlData["image"]))
                        {
                            try
                            {
                                transactions.image =
                                    System.Drawing.Image.FromStream(new System.IO.MemoryStream((byte[])sqlData["image"]));
                            }
                            catch (System.ArgumentException)
                            {
                                transactions.image = null;
                                transactions.oldData.image = null;
                            }
                        }
                        else
                            transactions.image = null;
                        transactions.oldData.image = transactions.image;
                        if (!System.Convert.IsDBNull(sqlData["date"]))
                        {
                            transactions.date =
                                System.Convert.ToDateTime(sqlData["date"].ToString());
                        }
                        else
                            transactions.date = new System.DateTime();
                        transactions.oldData.date = transactions.date;
                        if (!System.Convert.IsDBNull(sqlData["trans"]))
                        {
                            transactions.trans =
                                System.Convert.ToString(sqlData["trans"].ToString());
                        }
                        else
                            transactions.trans = null;
                        transactions.oldData.trans = transactions.trans;
                        if (!System.Convert.IsDBNull(sqlData["state"]))
                        {
                            transactions.state =
                                System.Convert.ToByte(sqlData["state"].ToString());
                        }
                        else
                            transactions.state = 0;
                        transactions.oldData.state = transactions.state;

                        transactions.ResetChangesFlags();

                        transactionsRecords.Add(transactions);
                    }

                    // The reader is closed once every row has been turned into an object.
                    sqlData.Close();

                    if (transactionsRecords.Count == 0)
                        transactions = null;

                    return true;
                }
                catch (System.Exception exc)
                {
                    if (debugMode)
                        System.Windows.Forms.MessageBox.Show(exc.Message);
                    if (debugExceptionsMode)
                        throw exc;
                }

                return false;
            }

            /// <summary>
            /// Builds a condition of the form colName&gt;'cmpValue' ORDER BY colName and passes it
            /// to the GetRecord overload that takes a condition string. The ascending order puts
            /// the nearest larger value first. Apostrophes in cmpValue are doubled, but colName is
            /// inserted unescaped and must be a real column name. For example, colName "id" with
            /// cmpValue "7" gives id&gt;'7' ORDER BY id.
            /// </summary>
            public bool GetNext(string colName, string cmpValue, out ClsTransactions nextRecord)
            {
                return GetRecord(colName + ">'" + EscapeSqlValue(cmpValue) + "' ORDER BY " + colName, out nextRecord);
            }

            /// <summary>
            /// The extra sqlCondition is joined with AND and inserted verbatim. A condition that
            /// contains OR has to be wrapped in parentheses to stay bound to the comparison.
            /// </summary>
            public bool GetNext(string colName, string cmpValue, string sqlCondition, out ClsTransactions nextRecord)
            {
                return GetRecord(colName + ">'" + EscapeSqlValue(cmpValue) + "' AND " + sqlCondition + " ORDER BY " + colName, out nextRecord);
            }

            /// <summary>
            /// This mirrors GetNext with a &lt; comparison and descending order, so the nearest
            /// smaller value comes first. For example, colName "id" with cmpValue "7" gives
            /// id&lt;'7' ORDER BY id DESC.
            /// </summary>
            public bool GetPrevious(string colName, string cmpValue, out ClsTransactions prevRecord)
            {
                return GetRecord(colName + "<'" + EscapeSqlValue(cmpValue) + "' ORDER BY " + colName + " DESC", out prevRecord);
            }

            public bool GetPrevious(string colName, string cmpValue, string sqlCondition, out ClsTransactions prevRecord)
            {
                // The sqlCondition argument is inserted verbatim after AND, with the same
                // parenthesis rule as GetNext.
                return GetRecord(colName + "<'" + EscapeSqlValue(cmpValue) + "' AND " + sqlCondition + " ORDER BY " + colName + " DESC", out prevRecord);
            }

            /// <summary>
            /// Reads the table ordered by colName and lets the GetRecord overload that takes a
            /// reader fill firstRecord. The method returns false only when the query itself fails.
            /// </summary>
            public bool GetFirst(string colName, out ClsTransactions firstRecord)
            {
                // The out parameter is assigned null up front so that the early false return
                // leaves it set, as C# requires.
                firstRecord = null;

                System.Data.SqlClient.SqlDataReader sqlData;
                // colName goes straight into ORDER BY, so it must be a valid column name or
                // expression.
                if (!sqlEngine.ReadData("SELECT * FROM [transactions] ORDER BY " + colName, out sqlData))
                    return false;
                else
                {
                    // The exception thrown here is not caught in this method. Unlike the other
                    // methods in this file, it propagates to the caller instead of becoming a
                    // false return.
                    if (!GetRecord(sqlData, out firstRecord))
                        throw (new System.Exception("Error in Get function"));

                    sqlData.Close();
                    return true;
                }
            }

            /// <summary>
            /// Same as the GetFirst above, with the rows narrowed by the verbatim sqlCondition.
            /// </summary>
            public bool GetFirst(string colName, string sqlCondition, out ClsTransactions firstRecord)
            {
                firstRecord = null;

                System.Data.SqlClient.SqlDataReader sqlData;
                if (!sqlEngine.ReadData("SELECT * FROM [transactions] WHERE " + sqlCondition + " ORDER BY " + colName, out sqlData))
                    return false;
                else
                {
                    if (!GetRecord(sqlData, out firstRecord))
                        throw (new System.Exception("Error in Get function"));

                    sqlData.Close();
                    return true;
                }
            }
            /// <summary>
            /// Same flow as GetFirst with a descending order, so the reader yields the row with the
            /// largest colName value first.
            /// </summary>
            public bool GetLast(string colName, out ClsTransactions lastRecord)
            {
                lastRecord = null;

                System.Data.SqlClient.SqlDataReader sqlData;
                if (!sqlEngine.ReadData("SELECT * FROM [transactions] ORDER BY " + colName + " DESC", out sqlData))
                    return false;
                else
                {
                    // As in GetFirst, a failure from the reader-based GetRecord propagates as an
                    // exception instead of a false return.
                    if (!GetRecord(sqlData, out lastRecord))
                        throw (new System.Exception("Error in Get function"));

                    sqlData.Close();
                    return true;
                }
            }

            /// <summary>
            /// Same as the GetLast above, with the rows narrowed by the verbatim sqlCondition.
            /// </summary>
            public bool GetLast(string colName, string sqlCondition, out ClsTransactions lastRecord)
            {
                lastRecord = null;

                System.Data.SqlClient.SqlDataReader sqlData;
                if (!sqlEngine.ReadData("SELECT * FROM [transactions] WHERE " + sqlCondition + " ORDER BY " + colName + " DESC", out sqlData))
                    return false;
                else
                {
                    if (!GetRecord(sqlData, out lastRecord))
                        throw (new System.Exception("Error in Get function"));

                    sqlData.Close();
                    return true;
                }
            }

            /// <summary>
            /// Inserts only the columns whose changed flag is set, then syncs oldData, replicates
            /// the statement and stores the audit entries, in that order. It returns true without
            /// touching the database when no column has changed.
            /// </summary>
            public bool Add()
            {
                string sqlQuery;
                string sqlColumns = "";
                string sqlValues = "";

                ClsAudit_actions audit_actions;
                ClsAudit_logs audit_log;
                // Audit entries are prepared while the statement is being built but stored only
                // after the insert succeeds, so a failed insert leaves no audit trail.
                System.Collections.ArrayList dfAuditLogs = new System.Collections.ArrayList();

                try
                {
                    // Each changed column appends "name," to sqlColumns and a value with a
                    // trailing comma to sqlValues. The commas are trimmed once every column is
                    // done.
                    if (id_changed)
                    {
                        sqlColumns += "id,";
                        sqlValues += "N'" + id.ToString() + "',";
                        if (id_changed)
                        {
                            // An audit entry needs all three switches: the global audit flag, the
                            // flag for the transactions table and the flag for the column.
                            if (audit)
                            {
                                if (audit_transactions)
                                {
                                    if (audit_id)
                                    {
                                        audit_actions = new ClsAudit_actions();
                                        // The audit action row for this table and column is looked
                                        // up by name, and its act_key links the log entry to that
                                        // action.
                                        audit_actions.GetRecord("act_table_name='transactions' AND act_column_name='id'", out audit_actions);

                                        audit_log = new ClsAudit_logs();
                                        audit_log.log_act_key = audit_actions.act_key;
                                        audit_log.log_act_type = ClsAudit_actions.Action_Types.Insert;
                                        audit_log.log_new_value = id.ToString();
                                        audit_log.log_user_id = auditUserId;
                                        // log_time records the moment the entry was prepared,
                                        // which is before the insert runs.
                                        audit_log.log_time = System.DateTime.Now;

                                        dfAuditLogs.Add(audit_log);
                                    }
                                }
                            }
                        }
                    }
                    // Only the image column travels as a SqlParameter. All other columns are
                    // written as literals in the statement text.
                    System.Collections.ArrayList dfParameters = new System.Collections.ArrayList();
                    if (image_changed)
                    {
                        sqlColumns += "image,";
                        // The parameter name includes the id, so id 7 gives @img_7.
                        sqlValues += "@img_" + id.ToString() + ",";
                        // A null image leaves the stream empty, so the column receives a
                        // zero-length byte array rather than NULL. A non-null image is always
                        // re-encoded as JPEG, whatever its original format.
                        System.IO.MemoryStream temp = new System.IO.MemoryStream();
                        if (image != null)
                            image.Save(temp, System.Drawing.Imaging.ImageFormat.Jpeg);
                        byte[] data = temp.ToArray();

                        // The parameter is typed as SqlDbType.Image, with its size set to the byte
                        // count and its source column set to image.
                        System.Data.SqlClient.SqlParameter param = new System.Data.SqlClient.SqlParameter("@img_" + id.ToString(), System.Data.SqlDbType.Image, data.Length, "image");
                        param.Value = data;
                        dfParameters.Add(param);
                        if (image_changed)
                        {
                            if (audit)
                            {
                                if (audit_transactions)
                                {
                                    if (audit_image)
                                    {
                                        audit_actions = new ClsAudit_actions();
                                        audit_actions.GetRecord("act_table_name='transactions' AND act_column_name='image'", out audit_actions);

                                        audit_log = new ClsAudit_logs();
                                        audit_log.log_act_key = audit_actions.act_key;
                                        audit_log.log_act_type = ClsAudit_actions.Action_Types.Insert;
                                        // The audit log records the image object's ToString text,
                                        // not its bytes.
                                        audit_log.log_new_value = image == null ? "" : image.ToString();
                                        audit_log.log_user_id = auditUserId;
                                        audit_log.log_time = System.DateTime.Now;

                                        dfAuditLogs.Add(audit_log);
                                    }
                                }
                            }
                        }
                    }
                    if (date_changed)
                    {
                        sqlColumns += "date,";
                        // The date is written in a fixed invariant pattern,
                        // yyyy-MM-ddTHH:mm:ss.fff, so the SQL text does not depend on the current
                        // culture. The audit value below uses the culture-dependent ToString
                        // instead.
                        sqlValues += "N'" + date.ToString("yyyy-MM-ddTHH:mm:ss.fff", System.Globalization.CultureInfo.InvariantCulture) + "',";
                        if (date_changed)
                        {
                            if (audit)
                            {
                                if (audit_transactions)
                                {
                                    if (audit_date)
                                    {
                                        audit_actions = new ClsAudit_actions();
                                        audit_actions.GetRecord("act_table_name='transactions' AND act_column_name='date'", out audit_actions);

                                        audit_log = new ClsAudit_logs();
                                        audit_log.log_act_key = audit_actions.act_key;
                                        audit_log.log_act_type = ClsAudit_actions.Action_Types.Insert;
                                        audit_log.log_new_value = date.ToString();
                                        audit_log.log_user_id = auditUserId;
                                        audit_log.log_time = System.DateTime.Now;

                                        dfAuditLogs.Add(audit_log);
                                    }
                                }
                            }
                        }
                    }
                    if (trans_changed)
                    {
                        sqlColumns += "trans,";
                        // Apostrophes in trans are doubled before it is wrapped in N''. A null
                        // trans produces N'', because concatenating null yields nothing, so null
                        // is inserted as an empty string.
                        sqlValues += "N'" + EscapeSqlValue(trans) + "',";
                        if (trans_changed)
                        {
                            if (audit)
                            {
                                if (audit_transactions)
                                {
                                    if (audit_trans)
                                    {
                                        audit_actions = new ClsAudit_actions();
                                        audit_actions.GetRecord("act_table_name='transactions' AND act_column_name='trans'", out audit_actions);

                                        audit_log = new ClsAudit_logs();
                                        audit_log.log_act_key = audit_actions.act_key;
                                        audit_log.log_act_type = ClsAudit_actions.Action_Types.Insert;
                                        // A null trans is logged as an empty string.
                                        audit_log.log_new_value = trans ?? "";
                                        audit_log.log_user_id = auditUserId;
                                        audit_log.log_time = System.DateTime.Now;

                                        dfAuditLogs.Add(audit_log);
                                    }
                                }
                            }
                        }
                    }
                    if (state_changed)
                    {
                        sqlColumns += "state,";
                        // The state is written as its number in text form, for example N'3'.
                        sqlValues += "N'" + state.ToString() + "',";
                        if (state_changed)
                        {
                            if (audit)
                            {
                                if (audit_transactions)
                                {
                                    if (audit_state)
                                    {
                                        audit_actions = new ClsAudit_actions();
                                        audit_actions.GetRecord("act_table_name='transactions' AND act_column_name='state'", out audit_actions);

                                        audit_log = new ClsAudit_logs();
                                        audit_log.log_act_key = audit_actions.act_key;
                                        audit_log.log_act_type = ClsAudit_actions.Action_Types.Insert;
                                        audit_log.log_new_value = state.ToString();
                                        audit_log.log_user_id = auditUserId;
                                        audit_log.log_time = System.DateTime.Now;

                                        dfAuditLogs.Add(audit_log);
                                    }
                                }
                            }
                        }
                    }
                    // No changed column means there is nothing to insert. No audit entry has been
                    // prepared either, because every entry is built inside a changed-flag block.
                    if (sqlColumns == "")
                    {
                        return true;
                    }
                    // The trailing comma is dropped from both lists. For example, with id 7 and
                    // state 3 changed, "id,state," becomes "id,state" and "N'7',N'3'," becomes
                    // "N'7',N'3'".
                    sqlColumns = sqlColumns.Substring(0, sqlColumns.Length - 1);
                    sqlValues = sqlValues.Substring(0, sqlValues.Length - 1);

                    // With id 7 and state 3 this gives INSERT INTO [transactions] (id,state)
                    // VALUES (N'7',N'3').
                    sqlQuery = "INSERT INTO [transactions] (" + sqlColumns + ") VALUES (" + sqlValues + ")";

                    // The parameter overload is used only when the image column is part of the
                    // statement.
                    if (dfParameters.Count == 0)
                    {
                        if (!sqlEngine.NonQueryCommand(sqlQuery))
                            throw (new System.Exception("Error in Add function, can not execute sql statement"));
                    }
                    else
                    {
                        if (!sqlEngine.NonQueryCommand(sqlQuery, dfParameters))
                            throw (new System.Exception("Error in Add function, can not execute sql statement"));
                    }

                    // oldData is set to the values just written, and the flags are reset, so an
                    // immediate second Add finds no changes and returns true at once.
                    oldData.id = id;
                    oldData.image = image;
                    oldData.date = date;
                    oldData.trans = trans;
                    oldData.state = state;

                    ResetChangesFlags();

                    // Replication needs both the class-wide switch on ClsValdaren_db1 and this
                    // instance's switch. When an image parameter is present, it is replicated
                    // along with the statement.
                    if (ClsValdaren_db1.replicationActive)
                        if (replicationActive)
                            if (dfParameters.Count == 0)
                                Replicate(sqlQuery);
                            else
                                Replicate(sqlQuery, dfParameters);


                    // DoEvents lets the Windows Forms message loop run between audit writes. Each
                    // entry gets df_id as its record id only now, after the insert.
                    foreach (ClsAudit_logs dfAuditLog in dfAuditLogs)
                    {
                        System.Windows.Forms.Application.DoEvents();

                        dfAuditLog.log_rec_id = df_id;
                        dfAuditLog.Add();
                    }

                    return true;
                }
                catch (System.Exception exc)
                {
                    if (debugMode)
                        System.Windows.Forms.MessageBox.Show(exc.Message);
                    if (debugExceptionsMode)
                        throw exc;
                }

                return false;
            }

            /// <summary>
            /// Queues the same INSERT that Add would run, without executing it. Entry i of
            /// transactions pairs with entry i of parameters, and this method keeps the two lists
            /// aligned.
            /// </summary>
            public bool AddSqlCommands(ref System.Collections.ArrayList transactions,
                ref System.Collections.ArrayList parameters)
            {
                string sqlQuery;
                string sqlColumns = "";
                string sqlValues = "";

                ClsAudit_actions audit_actions;
                ClsAudit_logs audit_log;
                System.Collections.ArrayList dfAuditLogs = new System.Collections.ArrayList();

                // The column, value and audit building below is identical to Add. Only the
                // handling after the statement is built differs.
                try
                {
                    if (id_changed)
                    {
                        sqlColumns += "id,";
                        sqlValues += "N'" + id.ToString() + "',";
                        if (id_changed)
                        {
                            if (audit)
                            {
                                if (audit_transactions)
                                {
                                    if (audit_id)
                                    {
                                        audit_actions = new ClsAudit_actions();
                                        audit_actions.GetRecord("act_table_name='transactions' AND act_column_name='id'", out audit_actions);

                                        audit_log = new ClsAudit_logs();
                                        audit_log.log_act_key = audit_actions.act_key;
                                        audit_log.log_act_type = ClsAudit_actions.Action_Types.Insert;
                                        audit_log.log_new_value = id.ToString();
                                        audit_log.log_user_id = auditUserId;
                                        audit_log.log_time = System.DateTime.Now;

                                        dfAuditLogs.Add(audit_log);
                                    }
                                }
                            }
                        }
                    }
                    System.Collections.ArrayList dfParameters = new System.Collections.ArrayList();
                    if (image_changed)
                    {
                        sqlColumns += "image,";
                        // The image parameter name includes the id, as in Add. Two queued records
                        // with the same id would therefore use the same parameter name in one
                        // batch.
                        sqlValues += "@img_" + id.ToString() + ",";
                        System.IO.MemoryStream temp = new System.IO.MemoryStream();
                        if (image != null)
                            image.Save(temp, System.Drawing.Imaging.ImageFormat.Jpeg);
                        byte[] data = temp.ToArray();

                        System.Data.SqlClient.SqlParameter param = new System.Data.SqlClient.SqlParameter("@img_" + id.ToString(), System.Data.SqlDbType.Image, data.Length, "image");
                        param.Value = data;
                        dfParameters.Add(param);
                        if (image_changed)
                        {
                            if (audit)
                            {
                                if (audit_transactions)
                                {
                                    if (audit_image)
                                    {
                                        audit_actions = new ClsAudit_actions();
                                        audit_actions.GetRecord("act_table_name='transactions' AND act_column_name='image'", out audit_actions);

                                        audit_log = new ClsAudit_logs();
                                        audit_log.log_act_key = audit_actions.act_key;
                                        audit_log.log_act_type = ClsAudit_actions.Action_Types.Insert;
                                        audit_log.log_new_value = image == null ? "" : image.ToString();
                                        audit_log.log_user_id = auditUserId;
                                        audit_log.log_time = System.DateTime.Now;

                                        dfAuditLogs.Add(audit_log);
                                    }
                                }
                            }
                        }
                    }
                    if (date_changed)
                    {
                        sqlColumns += "date,";
                        sqlValues += "N'" + date.ToString("yyyy-MM-ddTHH:mm:ss.fff", System.Globalization.CultureInfo.InvariantCulture) + "',";
                        if (date_changed)
                        {
                            if (audit)
                            {
                                if (audit_transactions)
                                {
                                    if (audit_date)
                                    {
                                        audit_actions = new ClsAudit_actions();
                                        audit_actions.GetRecord("act_table_name='transactions' AND act_column_name='date'", out audit_actions);

                                        audit_log = new ClsAudit_logs();
                                        audit_log.log_act_key = audit_actions.act_key;
                                        audit_log.log_act_type = ClsAudit_actions.Action_Types.Insert;
                                        audit_log.log_new_value = date.ToString();
                                        audit_log.log_user_id = auditUserId;
                                        audit_log.log_time = System.DateTime.Now;

                                        dfAuditLogs.Add(audit_log);
                                    }
                                }
                            }
                        }
                    }
                    if (trans_changed)
                    {
                        sqlColumns += "trans,";
                        sqlValues += "N'" + EscapeSqlValue(trans) + "',";
                        if (trans_changed)
                        {
                            if (audit)
                            {
                                if (audit_transactions)
                                {
                                    if (audit_trans)
                                    {
                                        audit_actions = new ClsAudit_actions();
                                        audit_actions.GetRecord("act_table_name='transactions' AND act_column_name='trans'", out audit_actions);

                                        audit_log = new ClsAudit_logs();
                                        audit_log.log_act_key = audit_actions.act_key;
                                        audit_log.log_act_type = ClsAudit_actions.Action_Types.Insert;
                                        audit_log.log_new_value = trans ?? "";
                                        audit_log.log_user_id = auditUserId;
                                        audit_log.log_time = System.DateTime.Now;

                                        dfAuditLogs.Add(audit_log);
                                    }
                                }
                            }
                        }
                    }
                    if (state_changed)
                    {
                        sqlColumns += "state,";
                        sqlValues += "N'" + state.ToString() + "',";
                        if (state_changed)
                        {
                            if (audit)
                            {
                                if (audit_transactions)
                                {
                                    if (audit_state)
                                    {
                                        audit_actions = new ClsAudit_actions();
                                        audit_actions.GetRecord("act_table_name='transactions' AND act_column_name='state'", out audit_actions);

                                        audit_log = new ClsAudit_logs();
                                        audit_log.log_act_key = audit_actions.act_key;
                                        audit_log.log_act_type = ClsAudit_actions.Action_Types.Insert;
                                        audit_log.log_new_value = state.ToString();
                                        audit_log.log_user_id = auditUserId;
                                        audit_log.log_time = System.DateTime.Now;

                                        dfAuditLogs.Add(audit_log);
                                    }
                                }
                            }
                        }
                    }
                    // Nothing is queued when no column has changed, which keeps both lists
                    // untouched.
                    if (sqlColumns == "")
                    {
                        return true;
                    }
                    sqlColumns = sqlColumns.Substring(0, sqlColumns.Length - 1);
                    sqlValues = sqlValues.Substring(0, sqlValues.Length - 1);

                    sqlQuery = "INSERT INTO [transactions] (" + sqlColumns + ") VALUES (" + sqlValues + ")";

                    // The statement and its parameter list are added together. dfParameters is
                    // added even when it is empty, so that statement and parameter indexes stay
                    // matched.
                    transactions.Add(sqlQuery);
                    parameters.Add(dfParameters);


                    // oldData and the change flags are updated as soon as the command is queued,
                    // not when the batch later runs. A batch that fails afterwards leaves the
                    // object marked as saved.
                    oldData.id = id;
                    oldData.image = image;
                    oldData.date = date;
                    oldData.trans = trans;
                    oldData.state = state;

                    ResetChangesFlags();

                    // Replication commands are appended to the same lists right after the insert,
                    // so they run in that order within the batch.
                    if (ClsValdaren_db1.replicationActive)
                        if (replicationActive)
                            if (dfParameters.Count == 0)
                                ReplicateSqlCommands(sqlQuery, ref transactions, ref parameters);
                            else
                                ReplicateSqlCommands(sqlQuery, dfParameters, ref transactions, ref parameters);


                    foreach (ClsAudit_logs dfAuditLog in dfAuditLogs)
                    {
                        System.Windows.Forms.Application.DoEvents();

                        dfAuditLog.log_rec_id = df_id;
                        // Audit inserts are queued last, after the record's insert and its
                        // replication commands.
                        dfAuditLog.AddSqlCommands(ref transactions, ref parameters);
                    }





                    return true;
                }
                catch (System.Exception exc)
                {
                    if (debugMode)
                        System.Windows.Forms.MessageBox.Show(exc.Message);
                    if (debugExceptionsMode)
                        throw exc;
                }

                return false;
            }



            /// <summary>
            /// Deletes the row whose id equals id, which is the field itself, unlike the df_id key
            /// that GetRecord uses. It then replicates the delete and stores one Delete audit entry
            /// for each audited column.
            /// </summary>
            public bool Delete()
            {
                ClsAudit_actions audit_actions;
                ClsAudit_logs audit_log;

                long rec_id = 0;
                System.Collections.ArrayList df_auditLogs = new System.Collections.ArrayList();

                // The record id is captured before the delete, so the audit entries can still name
                // the removed row.
                rec_id = id;

                // Each audited column gets its own Delete entry with an empty new value. Unlike
                // Add, these blocks do not depend on any changed flag.
                if (audit)
                {
                    if (audit_transactions)
                    {
                        if (audit_id)
                        {
                            audit_actions = new ClsAudit_actions();
                            audit_actions.GetRecord("act_table_name='transactions' AND act_column_name='id'", out audit_actions);

                            audit_log = new ClsAudit_logs();
                            audit_log.log_act_key = audit_actions.act_key;
                            audit_log.log_act_type = ClsAudit_actions.Action_Types.Delete;
                            audit_log.log_user_id = auditUserId;
                            audit_log.log_new_value = "";
                            audit_log.log_time = System.DateTime.Now;
                            audit_log.log_rec_id = rec_id;

                            df_auditLogs.Add(audit_log);
                        }
                    }
                }
                if (audit)
                {
                    if (audit_transactions)
                    {
                        if (audit_image)
                        {
                            audit_actions = new ClsAudit_actions();
                            audit_actions.GetRecord("act_table_name='transactions' AND act_column_name='image'", out audit_actions);

                            audit_log = new ClsAudit_logs();
                            audit_log.log_act_key = audit_actions.act_key;
                            audit_log.log_act_type = ClsAudit_actions.Action_Types.Delete;
                            audit_log.log_user_id = auditUserId;
                            audit_log.log_new_value = "";
                            audit_log.log_time = System.DateTime.Now;
                            audit_log.log_rec_id = rec_id;

                            df_auditLogs.Add(audit_log);
                        }
                    }
                }
                if (audit)
                {
                    if (audit_transactions)
                    {
                        if (audit_date)
                        {
                            audit_actions = new ClsAudit_actions();
                            audit_actions.GetRecord("act_table_name='transactions' AND act_column_name='date'", out audit_actions);

                            audit_log = new ClsAudit_logs();
                            audit_log.log_act_key = audit_actions.act_key;
                            audit_log.log_act_type = ClsAudit_actions.Action_Types.Delete;
                            audit_log.log_user_id = auditUserId;
                            audit_log.log_new_value = "";
                            audit_log.log_time = System.DateTime.Now;
                            audit_log.log_rec_id = rec_id;

                            df_auditLogs.Add(audit_log);
                        }
                    }
                }
                if (audit)
                {
                    if (audit_transactions)
                    {
                        if (audit_trans)
                        {
                            audit_actions = new ClsAudit_actions();
                            audit_actions.GetRecord("act_table_name='transactions' AND act_column_name='trans'", out audit_actions);

                            audit_log = new ClsAudit_logs();
                            audit_log.log_act_key = audit_actions.act_key;
                            audit_log.log_act_type = ClsAudit_actions.Action_Types.Delete;
                            audit_log.log_user_id = auditUserId;
                            audit_log.log_new_value = "";
                            audit_log.log_time = System.DateTime.Now;
                            audit_log.log_rec_id = rec_id;

                            df_auditLogs.Add(audit_log);
                        }
                    }
                }
                if (audit)
                {
                    if (audit_transactions)
                    {
                        if (audit_state)
                        {
                            audit_actions = new ClsAudit_actions();
                            audit_actions.GetRecord("act_table_name='transactions' AND act_column_name='state'", out audit_actions);

                            audit_log = new ClsAudit_logs();
                            audit_log.log_act_key = audit_actions.act_key;
                            audit_log.log_act_type = ClsAudit_actions.Action_Types.Delete;
                            audit_log.log_user_id = auditUserId;
                            audit_log.log_new_value = "";
                            audit_log.log_time = System.DateTime.Now;
                            audit_log.log_rec_id = rec_id;

                            df_auditLogs.Add(audit_log);
                        }
                    }
                }

                string sqlCondition = "DELETE FROM [transactions] WHERE id='" + id.ToString() + "' AND ";
                // The statement is built as "DELETE FROM [transactions] WHERE id='42' AND ", and
                // the trailing " AND " is cut off, which leaves DELETE FROM [transactions] WHERE
                // id='42'.
                sqlCondition = sqlCondition.Substring(0, sqlCondition.Length - 5);

                try
                {
                    // A false result from the engine becomes an exception, so no replication or
                    // audit step runs after a failed delete.
                    if (!sqlEngine.NonQueryCommand(sqlCondition))
                        throw (new System.Exception("Error in Delete function"));

                    // The fields keep their values after the delete. Only the change flags are
                    // reset.
                    ResetChangesFlags();

                    // The exact DELETE text is replicated, under the same two switches as in Add.
                    if (ClsValdaren_db1.replicationActive)
                        if (replicationActive)
                            Replicate(sqlCondition);

                    // The entries already carry rec_id from when they were prepared, so their
                    // record id is not reassigned here as it is in Add.
                    foreach (ClsAudit_logs df_auditLog in df_auditLogs)
                    {
                        System.Windows.Forms.Application.DoEvents();
                        df_auditLog.Add();
                    }

                    return true;
                }
                catch (System.Exception exc)
                {
                    if (debugMode)
                        System.Windows.Forms.MessageBox.Show(exc.Message);
                    if (debugExceptionsMode)
                        throw exc;
                }

                return false;
            }

            /// <summary>
            /// Queues the DELETE, its replication and its audit inserts on the caller's parallel
            /// lists instead of running them.
            /// </summary>
            public bool DeleteSqlCommands(ref System.Collections.ArrayList transactions, ref System.Collections.ArrayList parameters)
            {
                ClsAudit_actions audit_actions;
                ClsAudit_logs audit_log;

                long rec_id = 0;
                System.Collections.ArrayList df_auditLogs = new System.Collections.ArrayList();

                // As in Delete, the id is captured for the audit entries before the statement is
                // queued.
                rec_id = id;

                if (audit)
                {
                    if (audit_transactions)
                    {
                        if (audit_id)
                        {
                            audit_actions = new ClsAudit_actions();
                            audit_actions.GetRecord("act_table_name='transactions' AND act_column_name='id'", out audit_actions);

                            audit_log = new ClsAudit_logs();
                            audit_log.log_act_key = audit_actions.act_key;
                            audit_log.log_act_type = ClsAudit_actions.Action_Types.Delete;
                            audit_log.log_user_id = auditUserId;
                            audit_log.log_new_value = "";
                            audit_log.log_time = System.DateTime.Now;
                            audit_log.log_rec_id = rec_id;

                            df_auditLogs.Add(audit_log);
                        }
                    }
                }
                if (audit)
                {
                    if (audit_transactions)
                    {
                        if (audit_image)
                        {
                            audit_actions = new ClsAudit_actions();
                            audit_actions.GetRecord("act_table_name='transactions' AND act_column_name='image'", out audit_actions);

                            audit_log = new ClsAudit_logs();
                            audit_log.log_act_key = audit_actions.act_key;
                            audit_log.log_act_type = ClsAudit_actions.Action_Types.Delete;
                            audit_log.log_user_id = auditUserId;
                            audit_log.log_new_value = "";
                            audit_log.log_time = System.DateTime.Now;
                            audit_log.log_rec_id = rec_id;

                            df_auditLogs.Add(audit_log);
                        }
                    }
                }
                if (audit)
                {
                    if (audit_transactions)
                    {
                        if (audit_date)
                        {
                            audit_actions = new ClsAudit_actions();
                            audit_actions.GetRecord("act_table_name='transactions' AND act_column_name='date'", out audit_actions);

                            audit_log = new ClsAudit_logs();
                            audit_log.log_act_key = audit_actions.act_key;
                            audit_log.log_act_type = ClsAudit_actions.Action_Types.Delete;
                            audit_log.log_user_id = auditUserId;
                            audit_log.log_new_value = "";
                            audit_log.log_time = System.DateTime.Now;
                            audit_log.log_rec_id = rec_id;

                            df_auditLogs.Add(audit_log);
                        }
                    }
                }
                if (audit)
                {
                    if (audit_transactions)
                    {
                        if (audit_trans)
                        {
                            audit_actions = new ClsAudit_actions();
                            audit_actions.GetRecord("act_table_name='transactions' AND act_column_name='trans'", out audit_actions);

                            audit_log = new ClsAudit_logs();
                            audit_log.log_act_key = audit_actions.act_key;
                            audit_log.log_act_type = ClsAudit_actions.Action_Types.Delete;
                            audit_log.log_user_id = auditUserId;
                            audit_log.log_new_value = "";
                            audit_log.log_time = System.DateTime.Now;
                            audit_log.log_rec_id = rec_id;

                            df_auditLogs.Add(audit_log);
                        }
                    }
                }
                if (audit)
                {
                    if (audit_transactions)
                    {
                        if (audit_state)
                        {
                            audit_actions = new ClsAudit_actions();
                            audit_actions.GetRecord("act_table_name='transactions' AND act_column_name='state'", out audit_actions);

                            audit_log = new ClsAudit_logs();
                            audit_log.log_act_key = audit_actions.act_key;
                            audit_log.log_act_type = ClsAudit_actions.Action_Types.Delete;
                            audit_log.log_user_id = auditUserId;
                            audit_log.log_new_value = "";
                            audit_log.log_time = System.DateTime.Now;
                            audit_log.log_rec_id = rec_id;

                            df_auditLogs.Add(audit_log);
                        }
                    }
                }

                string sqlCondition = "DELETE FROM [transactions] WHERE id='" + id.ToString() + "' AND ";
                // The trailing " AND " is trimmed exactly as in Delete, which gives DELETE FROM
                // [transactions] WHERE id='42'.
                sqlCondition = sqlCondition.Substring(0, sqlCondition.Length - 5);

                try
                {
                    transactions.Add(sqlCondition);
                    // The DELETE takes no parameters, so an empty list is added to keep the
                    // parameters list aligned with the statements.
                    parameters.Add(new System.Collections.ArrayList());

                    // Replication commands follow the DELETE in the queue, and the audit inserts
                    // come after them.
                    if (ClsValdaren_db1.replicationActive)
                        if (replicationActive)
                            ReplicateSqlCommands(sqlCondition, ref transactions, ref parameters);

                    foreach (ClsAudit_logs df_auditLog in df_auditLogs)
                        df_auditLog.AddSqlCommands(ref transactions, ref parameters);

                    // No change flags are reset here, so the object's state stays as it was before
                    // the delete was queued.
                    return true;
                }
                catch (System.Exception exc)
                {
                    if (debugMode)
                        System.Windows.Forms.MessageBox.Show(exc.Message);
                    if (debugExceptionsMode)
                        throw exc;
                }

                return false;
            }

            /// <summary>
            /// Doubles each apostrophe so that the value can sit inside a quoted SQL literal. For
            /// example, O'Neil becomes O''Neil. A null input returns null.
            /// </summary>
            private static string EscapeSqlValue(string value)
            {
                return value == null ? null : value.Replace("'", "''");
            }
        }
    }
}
