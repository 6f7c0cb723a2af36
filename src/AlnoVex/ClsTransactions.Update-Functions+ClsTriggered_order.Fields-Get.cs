/*
 * Maps rows of the "transactions" and "triggered_order" tables to objects and writes changes back.
 * Property values and change flags on a ClsTransactions instance decide which columns Update puts
 * into one UPDATE statement; the statement then runs, is replicated, and any audit entries
 * collected on the way are written afterwards. UpdateSqlCommands builds the same statement and
 * queues it in caller-owned lists instead of running it. The static Functions readers and
 * ClsTriggered_order.GetRecord fill new instances from a data reader, copy each value into the
 * private OldData snapshot, and clear the change flags so loaded objects have no pending changes.
 * OldData is the shared state: audit code compares new values against it, and it is overwritten
 * after each save.
 */
using GenericDBEngine;
using AlnoVex;
using System;
using System.Collections;
using System.Data;
using System.Data.OleDb;
using System.Data.SqlClient;
using System.Drawing;
using System.IO;
using System.Linq;
using static AlnoVex.ClsValdaren;
using static AlnoVex.ClsValdaren_db1;

namespace AlnoVex
{
    public static partial class ClsValdaren_db1
    {
        public partial class ClsTransactions
        {
            /// <summary>
            /// Defines whether to audit changes made to the "transactions" table.
            /// </summary>
            public static bool audit_transactions = true;

            /// <summary>
            /// Defines whether to replicate changes made to the "transactions" table.
            /// </summary>
            public static bool replicationActive = true;

            /// <summary>
            /// Each property returns the literal name of one "transactions" column, so callers can
            /// reference columns without repeating the string.
            /// </summary>
            public static class Column_Names
            {
                public static string id
                {
                    get
                    {
                        return "id";
                    }
                }
                public static string image
                {
                    get
                    {
                        return "image";
                    }
                }
                public static string date
                {
                    get
                    {
                        return "date";
                    }
                }
                public static string trans
                {
                    get
                    {
                        return "trans";
                    }
                }
                public static string state
                {
                    get
                    {
                        return "state";
                    }
                }
            }

            /// <summary>
            /// Holds the field values as last loaded or saved; the audit branches of Update read it
            /// to pick the action type, and it is overwritten with the current values after a save.
            /// The defaults (0, null, default DateTime, null, 0) are the same values the readers
            /// assign when a column is DBNull.
            /// </summary>
            private class OldData
            {
                public Int64 id = 0;
                public Image image = null;
                public DateTime date = new DateTime();
                public string trans = null;
                public byte state = 0;
            }

            /// <summary>
            /// Saves "transactions" changes to database
            /// </summary>
            /// <returns>
            /// <B>true</B> if database updated successfully.<br></br>
            /// <B>false</B> in case of error.
            /// </returns>
            public bool Update()
            {
                // The statement starts as a bare SET prefix; each changed field appends
                // "column=value," and the trailing comma is removed before the WHERE clause is
                // added.
                string sql = "UPDATE [transactions] SET ";
                string sqlFields = "";
                string sqlWhere;
                ClsAudit_actions auditAction;
                ClsAudit_logs auditLog;
                // Audit entries are collected while the statement is built and written only after
                // the update has run, so an update that throws produces no log rows.
                ArrayList auditLogs = new ArrayList();
                Int64 recordId = 0;
                SqlParameter param;
                // Holds the SqlParameter objects for image and trans, the two fields sent as
                // parameters instead of inlined literals; its count later picks which
                // NonQueryCommand overload runs.
                ArrayList parameters = new ArrayList();
                // The image, if any, is encoded into this stream as JPEG. When image is null
                // nothing is written, so ToArray returns a zero-length array and the column
                // receives empty binary data.
                MemoryStream stream = new MemoryStream();
                // Captured before the fields are processed, so every audit entry of this call
                // carries the same record id, the df_id value at the start of the call.
                recordId = df_id;

                // Any exception from building, executing, replicating or logging lands in the
                // catch below, which returns false unless debugExceptionsMode rethrows.
                try
                {
                    //Build query
                    sqlFields = "";



                    // id field
                    if (id_changed)
                    {
                        // The id value is inlined as a quoted N'...' literal rather than passed as
                        // a parameter.
                        sqlFields = sqlFields + "id=N'" + df_id.ToString() + "',";
                        // An entry is logged only when the audit flag, the static
                        // audit_transactions switch and the per-column audit_id flag are all true.
                        if (audit)
                        {
                            if (audit_transactions)
                            {
                                if (audit_id)
                                {
                                    auditAction = new ClsAudit_actions();
                                    // Fetches the audit action row for this table and column
                                    // through the out parameter, replacing the instance created
                                    // just above; its act_key links the log entry to that action.
                                    auditAction.GetRecord("act_table_name='transactions' AND act_column_name='id'", out auditAction);
                                    auditLog = new ClsAudit_logs();
                                    auditLog.log_act_key = auditAction.act_key;

                                    // New value "0" is logged as Delete; otherwise an old value of
                                    // "0" means Insert, and anything else is Update. Example: old
                                    // 0 to new 15 is Insert, old 15 to new 0 is Delete, old 15 to
                                    // new 16 is Update.
                                    if (df_id.ToString() == "0")
                                    {
                                        auditLog.log_act_type = (byte)ClsValdaren.DBActionType.Delete;
                                    }
                                    else
                                    {
                                        if (oldData.id.ToString() == "0")
                                        {
                                            auditLog.log_act_type = (byte)ClsValdaren.DBActionType.Insert;
                                        }
                                        else
                                        {
                                            auditLog.log_act_type = (byte)ClsValdaren.DBActionType.Update;
                                        }
                                    }
                                    // Stores the value after the change; the old value is not
                                    // recorded in the entry.
                                    auditLog.log_new_value = id.ToString();
                                    auditLog.log_user_id = auditUserId;
                                    auditLog.log_rec_id = recordId;
                                    // The time the entry was built, before the update runs, not
                                    // the time it is written.
                                    auditLog.log_time = DateTime.Now;
                                    auditLogs.Add(auditLog);
                                }
                            }
                        }
                    }



                    // image field
                    if (image_changed)
                    {
                        // The parameter name includes the record id, so for id 15 the clause reads
                        // "image=@img_15,".
                        sqlFields = sqlFields + "image=@img_" + id.ToString() + ",";
                        if (image != null)
                            image.Save(stream, System.Drawing.Imaging.ImageFormat.Jpeg);
                        byte[] img = stream.ToArray();
                        // Declares an Image-typed parameter whose size is the encoded byte count
                        // and whose source column is "image".
                        param = new SqlParameter("@img_" + id.ToString(), SqlDbType.Image, img.Length, "image");
                        param.Value = img;
                        parameters.Add(param);
                        if (audit)
                        {
                            if (audit_transactions)
                            {
                                if (audit_image)
                                {
                                    auditAction = new ClsAudit_actions();
                                    auditAction.GetRecord("act_table_name='transactions' AND act_column_name='image'", out auditAction);
                                    auditLog = new ClsAudit_logs();
                                    auditLog.log_act_key = auditAction.act_key;

                                    // A null new image is logged as Delete; otherwise the string
                                    // form of the old image is compared with "null" to choose
                                    // between Insert and Update.
                                    if (df_image == null)
                                    {
                                        auditLog.log_act_type = (byte)ClsValdaren.DBActionType.Delete;
                                    }
                                    else
                                    {
                                        if (oldData.image.ToString() == "null")
                                        {
                                            auditLog.log_act_type = (byte)ClsValdaren.DBActionType.Insert;
                                        }
                                        else
                                        {
                                            auditLog.log_act_type = (byte)ClsValdaren.DBActionType.Update;
                                        }
                                    }
                                    // The log keeps the image's ToString() text, or an empty
                                    // string for null, not the image bytes.
                                    auditLog.log_new_value = image == null ? "" : image.ToString();
                                    auditLog.log_user_id = auditUserId;
                                    auditLog.log_rec_id = recordId;
                                    auditLog.log_time = DateTime.Now;
                                    auditLogs.Add(auditLog);
                                }
                            }
                        }
                    }



                    // date field
                    if (date_changed)
                    {
                        // The date is formatted with the invariant culture and the pattern
                        // "yyyy-MM-ddTHH:mm:ss.fff", so the SQL literal does not depend on the
                        // current culture and keeps milliseconds.
                        sqlFields = sqlFields + "date=N'" + df_date.ToString("yyyy-MM-ddTHH:mm:ss.fff", System.Globalization.CultureInfo.InvariantCulture) + "',";
                        if (audit)
                        {
                            if (audit_transactions)
                            {
                                if (audit_date)
                                {
                                    auditAction = new ClsAudit_actions();
                                    auditAction.GetRecord("act_table_name='transactions' AND act_column_name='date'", out auditAction);
                                    auditLog = new ClsAudit_logs();
                                    auditLog.log_act_key = auditAction.act_key;

                                    // If the string form of the new date equals the fixed text,
                                    // the change is logged as Delete; the same test on the old
                                    // date selects Insert; otherwise Update.
                                    if (df_date.ToString() == "1/1/0001 12:00:00 AM")
                                    {
                                        auditLog.log_act_type = (byte)ClsValdaren.DBActionType.Delete;
                                    }
                                    else
                                    {
                                        if (oldData.date.ToString() == "1/1/0001 12:00:00 AM")
                                        {
                                            auditLog.log_act_type = (byte)ClsValdaren.DBActionType.Insert;
                                        }
                                        else
                                        {
                                            auditLog.log_act_type = (byte)ClsValdaren.DBActionType.Update;
                                        }
                                    }
                                    auditLog.log_new_value = date.ToString();
                                    auditLog.log_user_id = auditUserId;
                                    auditLog.log_rec_id = recordId;
                                    auditLog.log_time = DateTime.Now;
                                    auditLogs.Add(auditLog);
                                }
                            }
                        }
                    }



                    // trans field
                    if (trans_changed)
                    {
                        // trans goes through the NVarChar parameter @trans; a null df_trans is
                        // sent as an empty string, so this path never writes NULL to the column.
                        sqlFields = sqlFields + "trans=@trans,";
                        param = new SqlParameter("@trans", SqlDbType.NVarChar);
                        param.Value = df_trans ?? "";
                        parameters.Add(param);
                        if (audit)
                        {
                            if (audit_transactions)
                            {
                                if (audit_trans)
                                {
                                    auditAction = new ClsAudit_actions();
                                    auditAction.GetRecord("act_table_name='transactions' AND act_column_name='trans'", out auditAction);
                                    auditLog = new ClsAudit_logs();
                                    auditLog.log_act_key = auditAction.act_key;

                                    // A null or empty new value is logged as Delete; an old value
                                    // whose string is empty selects Insert; otherwise Update.
                                    if ((df_trans ?? "") == "")
                                    {
                                        auditLog.log_act_type = (byte)ClsValdaren.DBActionType.Delete;
                                    }
                                    else
                                    {
                                        if (oldData.trans.ToString() == "")
                                        {
                                            auditLog.log_act_type = (byte)ClsValdaren.DBActionType.Insert;
                                        }
                                        else
                                        {
                                            auditLog.log_act_type = (byte)ClsValdaren.DBActionType.Update;
                                        }
                                    }
                                    // A null trans is logged as an empty string, matching what was
                                    // sent to the database.
                                    auditLog.log_new_value = trans ?? "";
                                    auditLog.log_user_id = auditUserId;
                                    auditLog.log_rec_id = recordId;
                                    auditLog.log_time = DateTime.Now;
                                    auditLogs.Add(auditLog);
                                }
                            }
                        }
                    }



                    // state field
                    if (state_changed)
                    {
                        // Like id, state is inlined as a quoted N'...' literal.
                        sqlFields = sqlFields + "state=N'" + df_state.ToString() + "',";
                        if (audit)
                        {
                            if (audit_transactions)
                            {
                                if (audit_state)
                                {
                                    auditAction = new ClsAudit_actions();
                                    auditAction.GetRecord("act_table_name='transactions' AND act_column_name='state'", out auditAction);
                                    auditLog = new ClsAudit_logs();
                                    auditLog.log_act_key = auditAction.act_key;

                                    // Same rule as id: new "0" is Delete, old "0" is Insert,
                                    // otherwise Update.
                                    if (df_state.ToString() == "0")
                                    {
                                        auditLog.log_act_type = (byte)ClsValdaren.DBActionType.Delete;
                                    }
                                    else
                                    {
                                        if (oldData.state.ToString() == "0")
                                        {
                                            auditLog.log_act_type = (byte)ClsValdaren.DBActionType.Insert;
                                        }
                                        else
                                        {
                                            auditLog.log_act_type = (byte)ClsValdaren.DBActionType.Update;
                                        }
                                    }
                                    auditLog.log_new_value = state.ToString();
                                    auditLog.log_user_id = auditUserId;
                                    auditLog.log_rec_id = recordId;
                                    auditLog.log_time = DateTime.Now;
                                    auditLogs.Add(auditLog);
                                }
                            }
                        }
                    }



                    // With no changed fields the method returns true without touching the
                    // database, replication or the audit tables, and oldData and the flags stay as
                    // they are.
                    if (sqlFields == "")
                        return true;

                    sql = sql + sqlFields;
                    // Removes the comma left by the last appended field.
                    if (sql[sql.Length - 1] == ',')
                        sql = sql.Substring(0, sql.Length - 1);

                    // Rows are matched on df_id as it stands now; oldData.id is not used here.
                    sqlWhere = " WHERE ";
                    sqlWhere = sqlWhere + "id='" + df_id.ToString() + "' AND ";

                    // Cuts the five characters of " AND " from the end. Example: only state
                    // changed, df_state 3, df_id 15 gives "UPDATE [transactions] SET state=N'3'
                    // WHERE id='15'".
                    sqlWhere = sqlWhere.Substring(0, sqlWhere.Length - 5);
                    sql = sql + sqlWhere;

                    //Update database
                    if (parameters.Count == 0)
                    {
                        // A false result from the engine becomes an exception, so engine failure
                        // and thrown errors both reach the same catch and return false.
                        if (!sqlEngine.NonQueryCommand(sql))
                            throw new Exception("Error in Update function");
                    }
                    else
                    {
                        if (!sqlEngine.NonQueryCommand(sql, parameters))
                            throw new Exception("Error in Update function");
                    }

                    // Update oldData
                    oldData.id = this.id;
                    oldData.image = this.image;
                    oldData.date = this.date;
                    oldData.trans = this.trans;
                    oldData.state = this.state;

                    // Clearing the flags means a second Update with no new property changes finds
                    // no fields and returns true at the empty check.
                    ResetChangesFlags();

                    // Both switches must be on: the one on ClsValdaren_db1 and, by name lookup
                    // inside this class, the static ClsTransactions.replicationActive. The same
                    // SQL text, with parameters if there are any, is passed to replication.
                    if (ClsValdaren_db1.replicationActive)
                        if (replicationActive)
                            if (parameters.Count == 0)
                                Replicate(sql);
                            else
                                Replicate(sql, parameters);

                    // Audit entries are written one by one after the update and replication;
                    // DoEvents lets the Windows Forms message loop process pending messages
                    // between writes.
                    foreach (ClsAudit_logs log in auditLogs)
                    {
                        System.Windows.Forms.Application.DoEvents();
                        log.Add();

                    }

                    return true;
                }
                catch (Exception ex)
                {
                    // In debug mode the error message is shown to the user before the method
                    // returns false or rethrows.
                    if (debugMode)
                        System.Windows.Forms.MessageBox.Show(ex.Message);

                    if (debugExceptionsMode)
                        throw ex;

                    return false;
                }
            }

            /// <summary>
            /// Saves "transactions" changes to database
            /// </summary>
            /// <returns>
            /// <B>true</B> if database updated successfully.<br></br>
            /// <B>false</B> in case of error.
            /// </returns>
            public bool UpdateSqlCommands(ref ArrayList transactions, ref ArrayList parameters)
            {            
                // Builds the same statement as Update but appends it to the caller's transactions
                // list and its parameter list to the caller's parameters list, so the two lists
                // stay paired by position for this statement. Nothing is executed here.
                string sql = "UPDATE [transactions] SET ";
                string sqlFields = "";
                string sqlWhere;
                ClsAudit_actions auditAction;
                ClsAudit_logs auditLog;
                ArrayList auditLogs = new ArrayList();
                Int64 recordId = 0;
                SqlParameter param;
                // Kept separate from the caller's parameters list, which receives this whole list
                // as a single element.
                ArrayList localParameters = new ArrayList();
                MemoryStream stream = new MemoryStream();
                // As in Update, every audit entry of this call refers to df_id as it was when the
                // call started.
                recordId = df_id;

                try
                {
                    //Build query
                    sqlFields = "";

                    // id field
                    if (id_changed)
                    {
                        // Inlined literal, as in Update; the per-field audit logic below follows
                        // the same Delete/Insert/Update rules as Update.
                        sqlFields = sqlFields + "id=N'" + df_id.ToString() + "',";
                        if (audit)
                        {
                            if (audit_transactions)
                            {
                                if (audit_id)
                                {
                                    auditAction = new ClsAudit_actions();
                                    auditAction.GetRecord("act_table_name='transactions' AND act_column_name='id'", out auditAction);
                                    auditLog = new ClsAudit_logs();
                                    auditLog.log_act_key = auditAction.act_key;

                                    // Delete when the new id is "0", Insert when the old id is
                                    // "0", otherwise Update.
                                    if (df_id.ToString() == "0")
                                    {
                                        auditLog.log_act_type = (byte)ClsValdaren.DBActionType.Delete;
                                    }
                                    else
                                    {
                                        if (oldData.id.ToString() == "0")
                                        {
                                            auditLog.log_act_type = (byte)ClsValdaren.DBActionType.Insert;
                                        }
                                        else
                                        {
                                            auditLog.log_act_type = (byte)ClsValdaren.DBActionType.Update;
                                        }
                                    }
                                    auditLog.log_new_value = id.ToString();
                                    auditLog.log_user_id = auditUserId;
                                    auditLog.log_rec_id = recordId;
                                    auditLog.log_time = DateTime.Now;
                                    auditLogs.Add(auditLog);
                                }
                            }
                        }
                    }

                    // image field
                    if (image_changed)
                    {
                        // The image parameter name carries the record id, as in Update.
                        sqlFields = sqlFields + "image=@img_" + id.ToString() + ",";
                        // With no image the stream stays empty and the parameter value is a
                        // zero-length byte array.
                        if (image != null)
                            image.Save(stream, System.Drawing.Imaging.ImageFormat.Jpeg);
                        byte[] img = stream.ToArray();
                        param = new SqlParameter("@img_" + id.ToString(), SqlDbType.Image, img.Length, "image");
                        param.Value = img;
                        localParameters.Add(param);
                        if (audit)
                        {
                            if (audit_transactions)
                            {
                                if (audit_image)
                                {
                                    auditAction = new ClsAudit_actions();
                                    auditAction.GetRecord("act_table_name='transactions' AND act_column_name='image'", out auditAction);
                                    auditLog = new ClsAudit_logs();
                                    auditLog.log_act_key = auditAction.act_key;

                                    if (df_image == null)
                                    {
                                        auditLog.log_act_type = (byte)ClsValdaren.DBActionType.Delete;
                                    }
                                    else
                                    {
                                        if (oldData.image.ToString() == "null")
                                        {
                                            auditLog.log_act_type = (byte)ClsValdaren.DBActionType.Insert;
                                        }
                                        else
                                        {
                                            auditLog.log_act_type = (byte)ClsValdaren.DBActionType.Update;
                                        }
                                    }
                                    auditLog.log_new_value = image == null ? "" : image.ToString();
                                    auditLog.log_user_id = auditUserId;
                                    auditLog.log_rec_id = recordId;
                                    auditLog.log_time = DateTime.Now;
                                    auditLogs.Add(auditLog);
                                }
                            }
                        }
                    }

                    // date field
                    if (date_changed)
                    {
                        // Invariant-culture pattern, as in Update, so the queued text does not
                        // vary with the culture.
                        sqlFields = sqlFields + "date=N'" + df_date.ToString("yyyy-MM-ddTHH:mm:ss.fff", System.Globalization.CultureInfo.InvariantCulture) + "',";
                        if (audit)
                        {
                            if (audit_transactions)
                            {
                                if (audit_date)
                                {
                                    auditAction = new ClsAudit_actions();
                                    auditAction.GetRecord("act_table_name='transactions' AND act_column_name='date'", out auditAction);
                                    auditLog = new ClsAudit_logs();
                                    auditLog.log_act_key = auditAction.act_key;

                                    if (df_date.ToString() == "1/1/0001 12:00:00 AM")
                                    {
                                        auditLog.log_act_type = (byte)ClsValdaren.DBActionType.Delete;
                                    }
                                    else
                                    {
                                        if (oldData.date.ToString() == "1/1/0001 12:00:00 AM")
                                        {
                                            auditLog.log_act_type = (byte)ClsValdaren.DBActionType.Insert;
                                        }
                                        else
                                        {
                                            auditLog.log_act_type = (byte)ClsValdaren.DBActionType.Update;
                                        }
                                    }
                                    auditLog.log_new_value = date.ToString();
                                    auditLog.log_user_id = auditUserId;
                                    auditLog.log_rec_id = recordId;
                                    auditLog.log_time = DateTime.Now;
                                    auditLogs.Add(auditLog);
                                }
                            }
                        }
                    }

                    // trans field
                    if (trans_changed)
                    {
                        sqlFields = sqlFields + "trans=@trans,";
                        param = new SqlParameter("@trans", SqlDbType.NVarChar);
                        // A null df_trans is queued as an empty string.
                        param.Value = df_trans ?? "";
                        localParameters.Add(param);
                        if (audit)
                        {
                            if (audit_transactions)
                            {
                                if (audit_trans)
                                {
                                    auditAction = new ClsAudit_actions();
                                    auditAction.GetRecord("act_table_name='transactions' AND act_column_name='trans'", out auditAction);
                                    auditLog = new ClsAudit_logs();
                                    auditLog.log_act_key = auditAction.act_key;

                                    if ((df_trans ?? "") == "")
                                    {
                                        auditLog.log_act_type = (byte)ClsValdaren.DBActionType.Delete;
                                    }
                                    else
                                    {
                                        if (oldData.trans.ToString() == "")
                                        {
                                            auditLog.log_act_type = (byte)ClsValdaren.DBActionType.Insert;
                                        }
                                        else
                                        {
                                            auditLog.log_act_type = (byte)ClsValdaren.DBActionType.Update;
                                        }
                                    }
                                    auditLog.log_new_value = trans ?? "";
                                    auditLog.log_user_id = auditUserId;
                                    auditLog.log_rec_id = recordId;
                                    auditLog.log_time = DateTime.Now;
                                    auditLogs.Add(auditLog);
                                }
                            }
                        }
                    }

                    // state field
                    if (state_changed)
                    {
                        sqlFields = sqlFields + "state=N'" + df_state.ToString() + "',";
                        if (audit)
                        {
                            if (audit_transactions)
                            {
                                if (audit_state)
                                {
                                    auditAction = new ClsAudit_actions();
                                    auditAction.GetRecord("act_table_name='transactions' AND act_column_name='state'", out auditAction);
                                    auditLog = new ClsAudit_logs();
                                    auditLog.log_act_key = auditAction.act_key;

                                    if (df_state.ToString() == "0")
                                    {
                                        auditLog.log_act_type = (byte)ClsValdaren.DBActionType.Delete;
                                    }
                                    else
                                    {
                                        if (oldData.state.ToString() == "0")
                                        {
                                            auditLog.log_act_type = (byte)ClsValdaren.DBActionType.Insert;
                                        }
                                        else
                                        {
                                            auditLog.log_act_type = (byte)ClsValdaren.DBActionType.Update;
                                        }
                                    }
                                    auditLog.log_new_value = state.ToString();
                                    auditLog.log_user_id = auditUserId;
                                    auditLog.log_rec_id = recordId;
                                    auditLog.log_time = DateTime.Now;
                                    auditLogs.Add(auditLog);
                                }
                            }
                        }
                    }


                    // Nothing changed: returns true and appends nothing to either list.
                    if (sqlFields == "")
                        return true;

                    sql = sql + sqlFields;
                    if (sql[sql.Length - 1] == ',')
                        sql = sql.Substring(0, sql.Length - 1);

                    sqlWhere = " WHERE ";
                    sqlWhere = sqlWhere + "id='" + df_id.ToString() + "' AND ";

                    sqlWhere = sqlWhere.Substring(0, sqlWhere.Length - 5);
                    sql = sql + sqlWhere;

                    // The SQL text and its parameter list are added at matching positions;
                    // localParameters is added even when empty, which keeps the pairing intact.
                    transactions.Add(sql);
                    parameters.Add(localParameters);

                    // Update oldData
                    oldData.id = this.id;
                    oldData.image = this.image;
                    oldData.date = this.date;
                    oldData.trans = this.trans;
                    oldData.state = this.state;

                    ResetChangesFlags();

                    // Replication statements are queued into the same caller lists, using the
                    // overload with parameters only when this statement has some.
                    if (ClsValdaren_db1.replicationActive)
                        if (replicationActive)
                            if (localParameters.Count == 0)
                                ReplicateSqlCommands(sql, ref transactions, ref parameters);
                            else
                                ReplicateSqlCommands(sql, localParameters, ref transactions, ref parameters);

                    // Audit entries are queued into the caller's lists through AddSqlCommands
                    // instead of being written directly.
                    foreach (ClsAudit_logs log in auditLogs)
                    {
                        System.Windows.Forms.Application.DoEvents();
                        log.AddSqlCommands(ref transactions, ref parameters);

                    }

                    return true;
                }
                catch (Exception ex)
                {
                    // Same error handling as Update: optional message box, optional rethrow,
                    // otherwise false.
                    if (debugMode)
                        System.Windows.Forms.MessageBox.Show(ex.Message);

                    if (debugExceptionsMode)
                        throw ex;

                    return false;
                }
            }

            /// <summary>
            /// Static readers that turn rows of [transactions] into ClsTransactions instances. For
            /// each row they set every property, copy it into oldData, then clear the change flags.
            /// </summary>
            public static class Functions
            {

                /// <summary>
                /// Retrieves a filled instance of the class with first record that achieving the condition.
                /// </summary>
                /// <param name="condition">
                /// SQL condition that the record must achieve to be retrieved.
                /// </param>
                /// <param name="transactions">
                /// Class instance to be filled with "transactions" first record achieving condition.
                /// </param>
                /// <returns>
                /// <B>true</B> if retrieved succefully.<br></br>
                /// <B>false</B> in case of error.
                /// </returns>
                public static bool GetRecord(string condition, out ClsTransactions transactions)
                {
                    // The out parameter starts as a fresh instance; it is replaced with null when
                    // no row matches or an error occurs.
                    transactions = new ClsTransactions();
                    string sql = "SELECT * FROM [transactions]";
                    // The condition is appended verbatim after WHERE, so the caller must pass
                    // valid SQL; for example "id=15" gives "SELECT * FROM [transactions] WHERE
                    // id=15".
                    sql = sql + " WHERE " + condition;

                    SqlEngine engine;
                    SqlDataReader dr;

                    try
                    {
                        // GetRecord opens its own SqlEngine from connectionString, while
                        // GetRecords and GetAll use the shared sqlEngine.
                        engine = new SqlEngine(connectionString);
                        if (!engine.ReadData(sql, out dr))
                            throw new Exception("Error in Get function");
                        // Only the first row is read. With no row the out value becomes null but
                        // the method still returns true, so callers must check for null as well as
                        // the result.
                        if (dr.Read())
                        {
                            if (!Convert.IsDBNull(dr["id"])) {
                                // The value is read through its string form and parsed with
                                // Convert.ToInt64; DBNull becomes 0.
                                transactions.id = Convert.ToInt64(dr["id"].ToString());
                            }
                            else
                                transactions.id = 0;
                            transactions.oldData.id = transactions.id;

                            // The stored bytes are decoded with Image.FromStream; an
                            // ArgumentException, raised when the bytes are not a readable image,
                            // leaves the image null instead of failing the whole read.
                            if (!Convert.IsDBNull(dr["image"]))
                            {
                                try
                                {
                                    transactions.image = Image.FromStream(new MemoryStream((byte[])dr["image"]));
                                }
                                catch (ArgumentException)
                                {
                                    transactions.image = null;
                                    transactions.oldData.image = null;
                                }
                            }
                            else
                                transactions.image = null;
                            transactions.oldData.image = transactions.image;

                            if (!Convert.IsDBNull(dr["date"])) {
                                // The date is parsed from the reader value's string form with
                                // Convert.ToDateTime; DBNull becomes the default DateTime.
                                transactions.@date = Convert.ToDateTime(dr["date"].ToString());
                            }
                            else
                                transactions.@date = new DateTime();
                            transactions.oldData.date = transactions.date;

                            if (!Convert.IsDBNull(dr["trans"])) {
                                // DBNull becomes null, not an empty string.
                                transactions.trans = Convert.ToString(dr["trans"].ToString());
                            }
                            else
                                transactions.trans = null;
                            transactions.oldData.trans = transactions.trans;

                            if (!Convert.IsDBNull(dr["state"])) {
                                // Convert.ToByte throws for values outside 0 to 255; the outer
                                // catch then turns that into a false result.
                                transactions.state = Convert.ToByte(dr["state"].ToString());
                            }
                            else
                                transactions.state = 0;
                            transactions.oldData.state = transactions.state;


                            // Clearing the flags after loading means a later Update sends nothing
                            // unless a property is changed afterwards.
                            transactions.ResetChangesFlags();
                        }
                        else
                            transactions = null;

                        dr.Close();

                        return true;
                    }
                    catch (Exception ex)
                    {
                        if (debugMode)
                            System.Windows.Forms.MessageBox.Show(ex.Message);

                        if (debugExceptionsMode)
                            throw ex;

                        // On failure the caller receives null and false.
                        transactions = null;
                        return false;
                    }
                }

                /// <summary>
                /// Retrieves an arraylist of filled instances of the class achieving the condition.
                /// </summary>
                /// <param name="condition">
                /// SQL condition that records must achieve to by retrieved.
                /// </param>
                /// <param name="transactionsRecords">
                /// ArrayList to be filled witj class instances retrieved.
                /// </param>
                /// <returns>
                /// <B>true</B> if retrieved succefully.<br></br>
                /// <B>false</B> in case of error.
                /// </returns>
                public static bool GetRecords(string condition, out ArrayList transactionsRecords)
                {
                    // The list is created before the query, so an empty result returns an empty
                    // list with true. If an error occurs partway, the method returns false and the
                    // list keeps the rows added so far.
                    transactionsRecords = new ArrayList();
                    ClsTransactions transactions;
                    string sql = "SELECT * FROM [transactions]";
                    // As in GetRecord, the condition is placed after WHERE exactly as given.
                    sql = sql + " WHERE " + condition;
                    SqlDataReader dr;

                    try
                    {
                        if (!sqlEngine.ReadData(sql, out dr))
                            throw new Exception("Error in Get function");
                        // Unlike GetRecord, every row is read, each into its own new instance.
                        while (dr.Read())
                        {
                            transactions = new ClsTransactions();

                            if (!Convert.IsDBNull(dr["id"])) {
                                transactions.id = Convert.ToInt64(dr["id"].ToString());
                            }
                            else
                                transactions.id = 0;
                            transactions.oldData.id = transactions.id;

                            if (!Convert.IsDBNull(dr["image"]))
                            {
                                try
                                {
                                    // An unreadable image is stored as null for that row only; the
                                    // other rows are still loaded.
                                    transactions.image = Image.FromStream(new MemoryStream((byte[])dr["image"]));
                                }
                                catch (ArgumentException)
                                {
                                    transactions.image = null;
                                    transactions.oldData.image = null;
                                }
                            }
                            else
                                transactions.image = null;
                            transactions.oldData.image = transactions.image;

                            if (!Convert.IsDBNull(dr["date"])) {
                                transactions.@date = Convert.ToDateTime(dr["date"].ToString());
                            }
                            else
                                transactions.@date = new DateTime();
                            transactions.oldData.date = transactions.date;

                            if (!Convert.IsDBNull(dr["trans"])) {
                                transactions.trans = Convert.ToString(dr["trans"].ToString());
                            }
                            else
                                transactions.trans = null;
                            transactions.oldData.trans = transactions.trans;

                            if (!Convert.IsDBNull(dr["state"])) {
                                // A state outside the byte range throws and ends the whole read
                                // with false.
                                transactions.state = Convert.ToByte(dr["state"].ToString());
                            }
                            else
                                transactions.state = 0;
                            transactions.oldData.state = transactions.state;


                            transactions.ResetChangesFlags();
                            // Instances are added in the order the reader returns rows; the query
                            // has no ORDER BY.
                            transactionsRecords.Add(transactions);
                        }
                        dr.Close();

                        return true;
                    }
                    catch (Exception ex)
                    {
                        if(debugMode)
                            System.Windows.Forms.MessageBox.Show(ex.Message);

                        if (debugExceptionsMode)
                            throw ex;

                        return false;
                    }
                }

                /// <summary>
                /// Retrieves an arraylist of all instances of the class.
                /// </summary>
                /// <param name="transactionsRecords">
                /// ArrayList to be filled with class instances retrieved.
                /// </param>
                /// <returns>
                /// <B>true</B> if retrieved succefully.<br></br>
                /// <B>false</B> in case of error.
                /// </returns>
                public static bool GetAll(out ArrayList transactionsRecords)
                {
                    // Same mapping as GetRecords but with no WHERE clause, so every row of the
                    // table is loaded.
                    transactionsRecords = new ArrayList();
                    ClsTransactions transactions;
                    string sql = "SELECT * FROM [transactions]";
                    SqlDataReader dr;

                    try
                    {
                        if (!sqlEngine.ReadData(sql, out dr))
                            throw new Exception("Error in Get function");
                        // An empty table leaves the list empty and the method returns true.
                        while (dr.Read())
                        {
                            transactions = new ClsTransactions();

                            if (!Convert.IsDBNull(dr["id"])) {
                                transactions.id = Convert.ToInt64(dr["id"].ToString());
                            }
                            else
                                transactions.id = 0;
                            transactions.oldData.id = transactions.id;

                            if (!Convert.IsDBNull(dr["image"]))
                            {
                                try
                                {
                                    // As in the other readers, an ArgumentException while decoding
                                    // leaves the image null.
                                    transactions.image = Image.FromStream(new MemoryStream((byte[])dr["image"]));
                                }
                                catch (ArgumentException)
                                {
                                    transactions.image = null;
                                    transactions.oldData.image = null;
                                }
                            }
                            else
                                transactions.image = null;
                            transactions.oldData.image = transactions.image;

                            if (!Convert.IsDBNull(dr["date"])) {
                                transactions.@date = Convert.ToDateTime(dr["date"].ToString());
                            }
                            else
                                transactions.@date = new DateTime();
                            transactions.oldData.date = transactions.date;

                            if (!Convert.IsDBNull(dr["trans"])) {
                                transactions.trans = Convert.ToString(dr["trans"].ToString());
                            }
                            else
                                transactions.trans = null;
                            transactions.oldData.trans = transactions.trans;

                            if (!Convert.IsDBNull(dr["state"])) {
                                transactions.state = Convert.ToByte(dr["state"].ToString());
                            }
                            else
                                transactions.state = 0;
                            transactions.oldData.state = transactions.state;


                            // Flags are cleared per row so each loaded instance has no pending
                            // changes.
                            transactions.ResetChangesFlags();
                            transactionsRecords.Add(transactions);
                        }
                        dr.Close();
                        if (transactionsRecords.Count == 0)
                            transactions = null;

                        return true;
                    }
                    catch (Exception ex)
                    {
                        // Errors are reported and handled as in GetRecords; the list may hold rows
                        // read before the failure.
                        if(debugMode)
                            System.Windows.Forms.MessageBox.Show(ex.Message);

                        if (debugExceptionsMode)
                            throw ex;

                        return false;
                    }
                }

                
            }
        }

        public partial class ClsTriggered_order
        {
            /// <summary>
            /// Defines the relationship checks that must be perfomed before deletion the record.
            /// </summary>
            public ArrayList relationshipChecks = new ArrayList();

            /// <summary>
            /// Backing values for the public properties; each setter writes both the backing field
            /// and the matching oldData member.
            /// </summary>
            private Int64 df_order_id;
            private Int64 df_order_branch;
            private Int64 df_order_sequential;
            private Int64 df_order_client;
            private Int16 df_order_status;
            private DateTime df_order_date;
            private Double df_order_discount;
            private Double df_order_price;
            private string df_Modified_Rows;

            /// <summary>
            /// Default query selecting every row of [triggered_order]; it can be replaced through
            /// BasicQueryString.
            /// </summary>
            private string basicQueryString = "SELECT * FROM [triggered_order]";

            //Flags tracking fields changes
            private bool order_id_changed =  false;
            /// <summary>
            /// Like order_id_changed, each change flag is set by its property setter and cleared by
            /// ResetChangesFlags.
            /// </summary>
            private bool order_branch_changed =  false;
            private bool order_sequential_changed =  false;
            private bool order_client_changed =  false;
            private bool order_status_changed =  false;
            private bool order_date_changed =  false;
            private bool order_discount_changed =  false;
            private bool order_price_changed =  false;
            private bool Modified_Rows_changed =  false;

            //Flags tracking field audits
            private bool audit_order_id =  false;
            private bool audit_order_branch =  false;
            private bool audit_order_sequential =  false;
            private bool audit_order_client =  false;
            private bool audit_order_status =  false;
            private bool audit_order_date =  false;
            private bool audit_order_discount =  false;
            private bool audit_order_price =  false;
            private bool audit_Modified_Rows =  false;

            /// <summary>
            /// Leaves every field at its default and every change flag false.
            /// </summary>
            public ClsTriggered_order() { }

            /// <summary>
            /// Assigns through the properties, so order_branch_changed and order_sequential_changed
            /// become true and oldData takes the same two values.
            /// </summary>
            public ClsTriggered_order(Int64 order_branch,Int64 order_sequential)
            {
                this.order_branch=order_branch;
                this.order_sequential=order_sequential;
            }

            /// <summary>
            /// The initial values match what GetRecord assigns for DBNull columns: 0, default
            /// DateTime, and null for Modified_Rows.
            /// </summary>
            private class OldData
            {
                public Int64 order_id=0;
                public Int64 order_branch=0;
                public Int64 order_sequential=0;
                public Int64 order_client=0;
                public Int16 order_status=0;
                public DateTime order_date=new DateTime();
                public Double order_discount=0;
                public Double order_price=0;
                public string Modified_Rows=null;
            }

            /// <summary>
            /// One snapshot per instance; the property setters keep it equal to the current values.
            /// </summary>
            private OldData oldData = new OldData();

            /// <summary>
            /// Checks the record dependancy.
            /// </summary>
            /// <returns>
            /// <B>true</B> method executed successfully and all records dependant on this one can be retrieved successfully.<br></br>
            /// <B>false</B> method execution error and dependancy cannot be checked.
            /// </returns>
            public bool DependanciesExist(out bool dependancyExists)
            {
                // Starts as true, so with no entries in relationshipChecks the method returns true
                // and reports a dependency.
                dependancyExists = true;
                try
                {
                    // Runs the checks in list order and stops at the first one that finds data.
                    // Example: for checks A and B where A finds nothing and B finds a row, the
                    // method returns true with dependancyExists true.
                    foreach(string check in relationshipChecks)
                    {
                        // If the engine fails, the method returns false and dependancyExists keeps
                        // whatever the failed call left in it.
                        if (!sqlEngine.DataExists(check, out dependancyExists))
                            return false;

                        if (dependancyExists)
                            return true;
                    }

                    // Reached only when every check found nothing, so dependancyExists holds false
                    // from the last check.
                    return true;
                }
                catch (Exception ex)
                {
                    if (debugMode)
                        System.Windows.Forms.MessageBox.Show(ex.Message);

                    if (debugExceptionsMode)
                        throw ex;

                    return false;
                }
            }

            /// <summary>
            /// Overrides the class instance name (which is of the form "triggered_order").
            /// </summary>
            public override string ToString()
            {
                // Returns the table name, not a description of the field values.
                return "triggered_order";
            }

            /// <summary>
            /// Gets or sets the basic query string used to retrieve "order_id" class instances.
            /// </summary>
            public string BasicQueryString
            {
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
            /// Defines the value of "triggered_order" table order_id field.
            /// </summary>
            public Int64 order_id
            {
                get
                {
                    return df_order_id;
                }
                set
                {
                    // The value goes to both the backing field and oldData, and the flag is set
                    // even when the new value equals the current one.
                    df_order_id = value;
                    oldData.order_id = value;
                    order_id_changed = true;
                }
            }

            /// <summary>
            /// Defines the value of "triggered_order" table order_branch field.
            /// </summary>
            public Int64 order_branch
            {
                get
                {
                    return df_order_branch;
                }
                set
                {
                    df_order_branch = value;
                    oldData.order_branch = value;
                    order_branch_changed = true;
                }
            }

            /// <summary>
            /// Defines the value of "triggered_order" table order_sequential field.
            /// </summary>
            public Int64 order_sequential
            {
                get
                {
                    return df_order_sequential;
                }
                set
                {
                    df_order_sequential = value;
                    oldData.order_sequential = value;
                    order_sequential_changed = true;
                }
            }

            /// <summary>
            /// Defines the value of "triggered_order" table order_client field.
            /// </summary>
            public Int64 order_client
            {
                get
                {
                    return df_order_client;
                }
                set
                {
                    df_order_client = value;
                    oldData.order_client = value;
                    order_client_changed = true;
                }
            }

            /// <summary>
            /// Defines the value of "triggered_order" table order_status field.
            /// </summary>
        public Int16 order_status
        {
        get
        {
        return df_order_status;
        }
                set
                {
                    // Same as order_id: the flag is set on every assignment, whether or not the
                    // value differs.
                    df_order_status = value;
                    oldData.order_status = value;
                    order_status_changed = true;
                }
            }

            /// <summary>
            /// Defines the value of "triggered_order" table order_date field.
            /// </summary>
            public DateTime order_date
            {
                get
                {
                    return df_order_date;
                }
                set
                {
                    // Unlike the setters above, this one only acts when the value differs from
                    // oldData. Since oldData always matches the field after a set, assigning the
                    // current value again leaves the flag untouched.
                    if (oldData.order_date != value)
                    {
                        df_order_date = value;
                        oldData.order_date = value;
                        order_date_changed = true;
                    }
                }
            }

            /// <summary>
            /// Defines the value of "triggered_order" table order_discount field.
            /// </summary>
            public Double order_discount
            {
                get
                {
                    return df_order_discount;
                }
                set
                {
                    // Example: discount 0 set to 5 sets the flag; setting 5 again does nothing.
                    // Double values are compared with exact equality.
                    if (oldData.order_discount != value)
                    {
                        df_order_discount = value;
                        oldData.order_discount = value;
                        order_discount_changed = true;
                    }
                }
            }

            /// <summary>
            /// Defines the value of "triggered_order" table order_price field.
            /// </summary>
            public Double order_price
            {
                get
                {
                    return df_order_price;
                }
                set
                {
                    if (oldData.order_price != value)
                    {
                        df_order_price = value;
                        oldData.order_price = value;
                        order_price_changed = true;
                    }
                }
            }

            /// <summary>
            /// Defines the value of "triggered_order" table Modified_Rows field.
            /// </summary>
            public string Modified_Rows
            {
                get
                {
                    return df_Modified_Rows;
                }
                set
                {
                    // String inequality compares contents, so assigning an equal string does not
                    // set the flag; null and empty string count as different.
                    if (oldData.Modified_Rows != value)
                    {
                        df_Modified_Rows = value;
                        oldData.Modified_Rows = value;
                        Modified_Rows_changed = true;
                    }
                }
            }

            /// <summary>
            /// Resets all triggered_order changes flags
            /// </summary>
            public void ResetChangesFlags()
            {
                // Clears the change flags only; the values and oldData are left as they are.
                order_id_changed = false;
                order_branch_changed = false;
                order_sequential_changed = false;
                order_client_changed = false;
                order_status_changed = false;
                order_date_changed = false;
                order_discount_changed = false;
                order_price_changed = false;
                Modified_Rows_changed = false;
            }

            /// <summary>
            /// Fills an instance of the class with data from SqlDataReader.
            /// </summary>
            /// <param name="dr">
            /// SqlDataReader with data retrieved from database.
            /// </param>
            /// <param name="triggered_order">
            /// Class instance to be filled with SqlDataReader.
            /// </param>
            /// <returns>
            /// <B>true</B> if filled succefully.<br></br>
            /// <B>false</B> in case of error.
            /// </returns>
            public bool GetRecord(SqlDataReader dr, out ClsTriggered_order triggered_order)
            {
                // Reads at most one row from a reader the caller supplies and does not close it.
                // With no row the out value is null and the method still returns true.
                triggered_order = new ClsTriggered_order();
                try
                {
                    if (dr.Read())
                    {
                        if (!Convert.IsDBNull(dr["order_id"])) {
                            // The property setter already writes oldData, so the copy on the next
                            // line leaves it unchanged.
                            triggered_order.order_id = Convert.ToInt64(dr["order_id"].ToString());
                        }
                        else
                            triggered_order.order_id=0;
                        triggered_order.oldData.order_id = triggered_order.order_id;

                        if (!Convert.IsDBNull(dr["order_branch"])) {
                            triggered_order.order_branch = Convert.ToInt64(dr["order_branch"].ToString());
                        }
                        else
                            triggered_order.order_branch=0;
                        triggered_order.oldData.order_branch = triggered_order.order_branch;

                        if (!Convert.IsDBNull(dr["order_sequential"])) {
                            triggered_order.order_sequential = Convert.ToInt64(dr["order_sequential"].ToString());
                        }
                        else
                            triggered_order.order_sequential=0;
                        triggered_order.oldData.order_sequential = triggered_order.order_sequential;

                        if (!Convert.IsDBNull(dr["order_client"])) {
                            triggered_order.order_client = Convert.ToInt64(dr["order_client"].ToString());
                        }
                        else
                            triggered_order.order_client=0;
                        triggered_order.oldData.order_client = triggered_order.order_client;

                        if (!Convert.IsDBNull(dr["order_status"])) {
                            // Convert.ToInt16 throws for values outside the Int16 range; the catch
                            // turns that into false with a null result.
                            triggered_order.order_status = Convert.ToInt16(dr["order_status"].ToString());
                        }
                        else
                            triggered_order.order_status=0;
                        triggered_order.oldData.order_status = triggered_order.order_status;

                        if (!Convert.IsDBNull(dr["order_date"])) {
                            // The date is parsed from its string form; DBNull leaves the default
                            // DateTime.
                            triggered_order.order_date = Convert.ToDateTime(dr["order_date"].ToString());
                        }
                        else
                            triggered_order.order_date = new DateTime();
                        triggered_order.oldData.order_date = triggered_order.order_date;

                        if (!Convert.IsDBNull(dr["order_discount"])) {
                            // On a fresh instance a stored 0 matches oldData, so the guarded
                            // setter does nothing, but the backing field already holds 0.
                            triggered_order.order_discount = Convert.ToDouble(dr["order_discount"].ToString());
                        }
                        else
                            triggered_order.order_discount=0;
                        triggered_order.oldData.order_discount = triggered_order.order_discount;

                        if (!Convert.IsDBNull(dr["order_price"])) {
                            triggered_order.order_price = Convert.ToDouble(dr["order_price"].ToString());
                        }
                        else
                            triggered_order.order_price=0;
                        triggered_order.oldData.order_price = triggered_order.order_price;

                        if (!Convert.IsDBNull(dr["Modified_Rows"])) {
                            // DBNull becomes null; any other value is stored as its string form.
                            triggered_order.Modified_Rows = Convert.ToString(dr["Modified_Rows"].ToString());
                        }
                        else
                            triggered_order.Modified_Rows=null;
                        triggered_order.oldData.Modified_Rows = triggered_order.Modified_Rows;

                        // Clears the flags that the setters above just raised, so the loaded
                        // record has no pending changes.
                        triggered_order.ResetChangesFlags();
                    }
                    else
                        triggered_order = null;

                    return true;
                }
                catch (Exception ex)
                {
                    if(debugMode)
                        System.Windows.Forms.MessageBox.Show(ex.Message);

                    if (debugExceptionsMode)
                        throw ex;

                    // On failure the caller receives null together with false.
                    triggered_order = null;
                    return false;
                }
            }
        }
    }
}
