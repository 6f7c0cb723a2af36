/*
 * Maps rows of the acc_transactions table to ClsAcc_transactions objects and writes their changed
 * columns back, and declares the fields, change flags and tracked properties of ClsAccount_Guide.
 * The Functions loaders read rows through a data reader. They copy each value into both the live
 * field and the oldData snapshot, then clear the change flags, so a freshly loaded object has
 * nothing pending. The per-column _changed flags decide which columns Update writes. Update turns
 * those columns into one UPDATE statement keyed on acctr_acc_id and acctr_tr_id, runs it, syncs
 * oldData and clears the flags, then replicates the statement and writes audit logs.
 * UpdateSqlCommands takes the same steps but queues the statements into caller-owned lists instead
 * of running them, and errors everywhere go through the same debugMode and debugExceptionsMode
 * handling.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using System.Data.SqlClient;
using GenericDBEngine;
using Microsoft.Win32;

namespace AlnoVex
{
    /// <summary>
    /// Summary description for ClsValdaren_db1.
    /// </summary>
    public static partial class ClsValdaren_db1
    {
        public partial class ClsAcc_transactions
        {
            // Tables audit
            public static bool audit_acc_transactions = true;

            // Tables replication
            public static bool replicationActive = true;

            // Column names
            public static class Column_Names
            {
                /// <summary>
                /// Each Column_Names property returns the literal name of an acc_transactions
                /// column, so callers can build condition strings for GetRecord and GetRecords from
                /// these properties instead of typing the names.
                /// </summary>
                public static string acctr_acc_id
                {
                    get { return "acctr_acc_id"; }
                }
                public static string acctr_tr_id
                {
                    get { return "acctr_tr_id"; }
                }
                public static string acctr_posted
                {
                    get { return "acctr_posted"; }
                }
                public static string acctr_CreditAmount
                {
                    get { return "acctr_CreditAmount"; }
                }
                public static string acctr_DebitAmount
                {
                    get { return "acctr_DebitAmount"; }
                }
            }

            /// <summary>
            /// Handling Old Data
            /// </summary>
            private class OldData
            {
				/// <summary>
				/// OldData holds the values last loaded from or written to the database. The audit
				/// code compares against it, so a stored 0 makes the next nonzero change of that
				/// column log as an Insert. The defaults match what the loaders use for a database
				/// null: 0 for the numbers and null for acctr_posted.
				/// </summary>
				public short acctr_acc_id = 0;
				public long acctr_tr_id = 0;
				/// <summary>
				/// acctr_posted is the only nullable column in this snapshot, so the loaders keep a
				/// database null here as null instead of turning it into 0.
				/// </summary>
				public short? acctr_posted = null;
				public float acctr_CreditAmount = 0;
				public float acctr_DebitAmount = 0;
			}
            
            /// <summary>
            /// These static loaders turn acc_transactions rows into ClsAcc_transactions objects.
            /// Each loaded object gets oldData mirrored from its row and its change flags cleared,
            /// so a later Update writes nothing until a column is changed.
            /// </summary>
            public static class Functions
            {
                /// <summary>
                /// Loads the first row that matches condition. On success it returns true with the
                /// record; when no row matches it returns true with a null record; when the query
                /// or a conversion fails it returns false with a null record. Callers must
                /// therefore check both the return value and the out value.
                /// </summary>
                public static bool GetRecord(string condition, out ClsAcc_transactions acc_transactions)
                {
                    // The object is created up front so the fields can be filled directly from the
                    // reader.
                    acc_transactions = new ClsAcc_transactions();

                    string sqlQueryString = "SELECT * FROM [acc_transactions]";

                    // condition is pasted verbatim after WHERE, so it must be a complete SQL
                    // predicate such as acctr_acc_id='3' AND acctr_tr_id='7', with any literals
                    // already quoted.
                    sqlQueryString = sqlQueryString + " WHERE " + condition;

                    try
                    {
                        // This method builds its own SqlEngine from connectionString, while
                        // GetRecords and GetAll use the shared sqlEngine.
                        SqlEngine tmpSqlEngine = new SqlEngine(connectionString);

                        System.Data.SqlClient.SqlDataReader dataReader;
                        // A false result from ReadData is turned into an exception so it takes the
                        // same catch path as a thrown error.
                        if (!tmpSqlEngine.ReadData(sqlQueryString, out dataReader))
                            throw (new Exception("Error in Get function"));
                        // Only the first row is read, and any further matches are ignored.
                        if (dataReader.Read())
                        {
                            // acctr_acc_id
                            if (!Convert.IsDBNull(dataReader["acctr_acc_id"]))
                            {
                                // Each value goes through ToString before the Convert call, so its
                                // text form must parse as the target type. A value outside the
                                // Int16 range, such as 40000, throws and the method returns false.
                                acc_transactions.acctr_acc_id = Convert.ToInt16(dataReader["acctr_acc_id"].ToString());
                            }
                            else
                                acc_transactions.acctr_acc_id = 0;
							// The snapshot copy is taken after the null default is applied, so
							// oldData and the live field start out equal.
							acc_transactions.oldData.acctr_acc_id = acc_transactions.acctr_acc_id;

                            // acctr_tr_id
                            if (!Convert.IsDBNull(dataReader["acctr_tr_id"]))
                            {
                                // acctr_tr_id is read as a 64-bit integer, and a null becomes 0
                                // just as it does for acctr_acc_id.
                                acc_transactions.acctr_tr_id = Convert.ToInt64(dataReader["acctr_tr_id"].ToString());
                            }
                            else
                                acc_transactions.acctr_tr_id = 0;
							acc_transactions.oldData.acctr_tr_id = acc_transactions.acctr_tr_id;

                            // acctr_posted
                            if (!Convert.IsDBNull(dataReader["acctr_posted"]))
                            {
                                // A null in acctr_posted stays null here, whereas a null in the
                                // other columns becomes 0.
                                acc_transactions.acctr_posted = Convert.ToInt16(dataReader["acctr_posted"].ToString());
                            }
                            else
                                acc_transactions.acctr_posted = null;
							acc_transactions.oldData.acctr_posted = acc_transactions.acctr_posted;

                            // acctr_CreditAmount
                            if (!Convert.IsDBNull(dataReader["acctr_CreditAmount"]))
                            {
                                // The amount is parsed from its text form with Convert.ToSingle
                                // and stored as a float.
                                acc_transactions.acctr_CreditAmount = Convert.ToSingle(dataReader["acctr_CreditAmount"].ToString());
                            }
                            else
                                acc_transactions.acctr_CreditAmount = 0;
							acc_transactions.oldData.acctr_CreditAmount = acc_transactions.acctr_CreditAmount;

                            // acctr_DebitAmount
                            if (!Convert.IsDBNull(dataReader["acctr_DebitAmount"]))
                            {
                                acc_transactions.acctr_DebitAmount = Convert.ToSingle(dataReader["acctr_DebitAmount"].ToString());
                            }
                            else
                                acc_transactions.acctr_DebitAmount = 0;
							acc_transactions.oldData.acctr_DebitAmount = acc_transactions.acctr_DebitAmount;

                            // Clearing the flags here discards any flags raised while the fields
                            // were being filled, so the new object reports no pending edits.
                            acc_transactions.ResetChangesFlags();
						}
                        else
                            acc_transactions = null;

                        dataReader.Close();
                        // This line is reached both when a row was found and when none matched;
                        // only an exception leads to false.
                        return true;
                    }
                    catch (Exception ex)
                    {
                        // Every method here handles errors the same way: debugMode shows the
                        // message in a box, debugExceptionsMode rethrows it, and with both off the
                        // error is swallowed and the method reports false.
                        if (debugMode)
                            System.Windows.Forms.MessageBox.Show(ex.Message);
                        if (debugExceptionsMode)
                            throw (ex);
                    }
                    // On failure the out value is reset to null, which drops any partly filled
                    // record.
                    acc_transactions = null;
                    return false;
                }

                /// <summary>
                /// Loads every matching row into a new ArrayList of ClsAcc_transactions, filling
                /// each object the same way as GetRecord. No match gives an empty list and true. On
                /// a failure the method returns false, and the list may then hold the rows read
                /// before the error.
                /// </summary>
                public static bool GetRecords(string condition, out ArrayList acc_transactionsRecords)
                {
                    // The list is created before the try so the out parameter is assigned on every
                    // path, including failure.
                    acc_transactionsRecords = new ArrayList();

                    ClsAcc_transactions acc_transactions;

                    string sqlQueryString = "SELECT * FROM [acc_transactions]";

                    // As in GetRecord, condition must be a full SQL predicate because it is
                    // appended straight after WHERE.
                    sqlQueryString = sqlQueryString + " WHERE " + condition;

                    try
                    {
                        System.Data.SqlClient.SqlDataReader dataReader;
                        // This loader reads through the shared sqlEngine rather than building a
                        // new engine.
                        if (!sqlEngine.ReadData(sqlQueryString, out dataReader))
                            throw (new Exception("Error in Get function"));
                        while (dataReader.Read())
                        {
                            // Each row gets a fresh object. Reusing one object would add the same
                            // reference to the list once per row.
                            acc_transactions = new ClsAcc_transactions();
                            // acctr_acc_id
                            if (!Convert.IsDBNull(dataReader["acctr_acc_id"]))
                            {
                                acc_transactions.acctr_acc_id = Convert.ToInt16(dataReader["acctr_acc_id"].ToString());
                            }
                            else
                                acc_transactions.acctr_acc_id = 0;
                            acc_transactions.oldData.acctr_acc_id = acc_transactions.acctr_acc_id;

                            // acctr_tr_id
                            if (!Convert.IsDBNull(dataReader["acctr_tr_id"]))
                            {
                                acc_transactions.acctr_tr_id = Convert.ToInt64(dataReader["acctr_tr_id"].ToString());
                            }
                            else
                                acc_transactions.acctr_tr_id = 0;
                            acc_transactions.oldData.acctr_tr_id = acc_transactions.acctr_tr_id;

                            // acctr_posted
                            if (!Convert.IsDBNull(dataReader["acctr_posted"]))
                            {
                                acc_transactions.acctr_posted = Convert.ToInt16(dataReader["acctr_posted"].ToString());
                            }
                            else
                                acc_transactions.acctr_posted = null;
                            acc_transactions.oldData.acctr_posted = acc_transactions.acctr_posted;

                            // acctr_CreditAmount
                            if (!Convert.IsDBNull(dataReader["acctr_CreditAmount"]))
                            {
                                acc_transactions.acctr_CreditAmount = Convert.ToSingle(dataReader["acctr_CreditAmount"].ToString());
                            }
                            else
                                acc_transactions.acctr_CreditAmount = 0;
                            acc_transactions.oldData.acctr_CreditAmount = acc_transactions.acctr_CreditAmount;

                            // acctr_DebitAmount
                            if (!Convert.IsDBNull(dataReader["acctr_DebitAmount"]))
                            {
                                acc_transactions.acctr_DebitAmount = Convert.ToSingle(dataReader["acctr_DebitAmount"].ToString());
                            }
                            else
                                acc_transactions.acctr_DebitAmount = 0;
                            acc_transactions.oldData.acctr_DebitAmount = acc_transactions.acctr_DebitAmount;

                            // The flags are cleared before the object goes into the list, so every
                            // element starts with no pending edits.
                            acc_transactions.ResetChangesFlags();

                            acc_transactionsRecords.Add(acc_transactions);
						}

                        dataReader.Close();
						                       
                        return true;
                    }
                    catch (Exception ex)
                    {
                        if (debugMode)
                            System.Windows.Forms.MessageBox.Show(ex.Message);
                        if (debugExceptionsMode)
                            throw (ex);
                    }
                    return false;
                }

                /// <summary>
                /// Works like GetRecords but has no WHERE clause, so it returns every row of
                /// acc_transactions.
                /// </summary>
                public static bool GetAll(out ArrayList acc_transactionsRecords)
                {
                    acc_transactionsRecords = new ArrayList();

                    ClsAcc_transactions acc_transactions;

                    string sqlQueryString = "SELECT * FROM [acc_transactions]";

                    try
                    {
                        System.Data.SqlClient.SqlDataReader dataReader;
                        if (!sqlEngine.ReadData(sqlQueryString, out dataReader))
                            throw (new Exception("Error in Get function"));
                        while (dataReader.Read())
                        {
                            acc_transactions = new ClsAcc_transactions();
                            // acctr_acc_id
                            if (!Convert.IsDBNull(dataReader["acctr_acc_id"]))
                            {
                                acc_transactions.acctr_acc_id = Convert.ToInt16(dataReader["acctr_acc_id"].ToString());
                            }
                            else
                                acc_transactions.acctr_acc_id = 0;
                            acc_transactions.oldData.acctr_acc_id = acc_transactions.acctr_acc_id;

                            // acctr_tr_id
                            if (!Convert.IsDBNull(dataReader["acctr_tr_id"]))
                            {
                                acc_transactions.acctr_tr_id = Convert.ToInt64(dataReader["acctr_tr_id"].ToString());
                            }
                            else
                                acc_transactions.acctr_tr_id = 0;
                            acc_transactions.oldData.acctr_tr_id = acc_transactions.acctr_tr_id;

                            // acctr_posted
                            if (!Convert.IsDBNull(dataReader["acctr_posted"]))
                            {
                                acc_transactions.acctr_posted = Convert.ToInt16(dataReader["acctr_posted"].ToString());
                            }
                            else
                                acc_transactions.acctr_posted = null;
                            acc_transactions.oldData.acctr_posted = acc_transactions.acctr_posted;

                            // acctr_CreditAmount
                            if (!Convert.IsDBNull(dataReader["acctr_CreditAmount"]))
                            {
                                acc_transactions.acctr_CreditAmount = Convert.ToSingle(dataReader["acctr_CreditAmount"].ToString());
                            }
                            else
                                acc_transactions.acctr_CreditAmount = 0;
                            acc_transactions.oldData.acctr_CreditAmount = acc_transactions.acctr_CreditAmount;

                            // acctr_DebitAmount
                            if (!Convert.IsDBNull(dataReader["acctr_DebitAmount"]))
                            {
                                acc_transactions.acctr_DebitAmount = Convert.ToSingle(dataReader["acctr_DebitAmount"].ToString());
                            }
                            else
                                acc_transactions.acctr_DebitAmount = 0;
                            acc_transactions.oldData.acctr_DebitAmount = acc_transactions.acctr_DebitAmount;

                            acc_transactions.ResetChangesFlags();

                            acc_transactionsRecords.Add(acc_transactions);
						}

                        dataReader.Close();
						if (acc_transactionsRecords.Count == 0)
							acc_transactions = null;

                        // An empty table still returns true, with an empty list.
                        return true;
                    }
                    catch (Exception ex)
                    {
                        if (debugMode)
                            System.Windows.Forms.MessageBox.Show(ex.Message);
                        if (debugExceptionsMode)
                            throw (ex);
                    }
                    return false;
                }
            }

            /// <summary>
            /// Writes the flagged columns of this record to its row and records audit entries for
            /// them. Returns true when nothing was flagged or when the write succeeded. Returns
            /// false on an error, unless debugExceptionsMode rethrows the error.
            /// </summary>
            public bool Update()
            {
                string queryString = "UPDATE [acc_transactions] SET ";

                // Audit variables
                ClsAudit_actions auditAction;
                ClsAudit_logs auditLog;
                // Audit entries are collected while the SET list is built, but they are written
                // only after the UPDATE succeeds. A failed update therefore stores no audit
                // entries.
                ArrayList auditLogs = new ArrayList();

                // When fileParameters is empty, the plain NonQueryCommand and Replicate overloads
                // below are used instead of the parameterised ones.
                ArrayList fileParameters = new ArrayList();
                try
                {
                    string queryFields = "";

                     // Each flagged column adds name=N'value', to the SET list. Columns that are
                     // not flagged are left out, so the UPDATE touches only the columns that were
                     // edited.
                     if (acctr_acc_id_changed)
                    {
    			 		// Values are sent as N'...' string literals, and SQL Server converts them
    			 		// to the column type.
    			 		queryFields = queryFields + "acctr_acc_id=N'" + df_acctr_acc_id.ToString() + "'," ;
						// An audit entry is built only when the global ClsValdaren_db1.audit
						// switch, the table switch audit_acc_transactions and the column's own
						// audit flag are all true.
						if (ClsValdaren_db1.audit)
							if (audit_acc_transactions)
								if (audit_acctr_acc_id)
								{
	    							auditAction = new ClsAudit_actions();
    								// GetRecord loads the audit action row for this table and
    								// column, and its act_key ties the log entry to that action.
    								auditAction.GetRecord("act_table_name='acc_transactions' AND act_column_name='acctr_acc_id'", out auditAction);
    								auditLog = new ClsAudit_logs();
    								auditLog.log_act_key = auditAction.act_key;

    								// The action type is chosen as follows: a new value of "0"
    								// means Delete; otherwise an old value of "0" means Insert;
    								// anything else is an Update. For example, old 0 and new 5
    								// gives Insert, old 5 and new 0 gives Delete, and old 5 and
    								// new 8 gives Update.
    								if (df_acctr_acc_id.ToString() == "0")
	    								auditLog.log_act_type = ClsAudit_actions.Action_Types.Delete;
	    							else
    								{
	    								if (oldData.acctr_acc_id.ToString() == "0")
    										auditLog.log_act_type = ClsAudit_actions.Action_Types.Insert;
    									else
    										auditLog.log_act_type = ClsAudit_actions.Action_Types.Update;
    								}
    								auditLog.log_new_value = acctr_acc_id.ToString();
   	   		 						auditLog.log_user_id = ClsValdaren_db1.auditUserId;
    								// log_rec_id is set to 0 for every entry built in this method.
    								auditLog.log_rec_id = 0;
       	  	   							// The timestamp is taken when the entry is built, before
       	  	   							// the UPDATE runs.
       	  	   							auditLog.log_time = DateTime.Now;
    								
    								auditLogs.Add(auditLog);
    							}
                    }
                     if (acctr_tr_id_changed)
                    {
    			 		queryFields = queryFields + "acctr_tr_id=N'" + df_acctr_tr_id.ToString() + "'," ;
						if (ClsValdaren_db1.audit)
							if (audit_acc_transactions)
								if (audit_acctr_tr_id)
								{
	    							auditAction = new ClsAudit_actions();
    								auditAction.GetRecord("act_table_name='acc_transactions' AND act_column_name='acctr_tr_id'", out auditAction);
    								auditLog = new ClsAudit_logs();
    								auditLog.log_act_key = auditAction.act_key;

    								// acctr_tr_id uses the same Delete, Insert and Update test,
    								// applied to its own new and old values.
    								if (df_acctr_tr_id.ToString() == "0")
	    								auditLog.log_act_type = ClsAudit_actions.Action_Types.Delete;
	    							else
    								{
	    								if (oldData.acctr_tr_id.ToString() == "0")
    										auditLog.log_act_type = ClsAudit_actions.Action_Types.Insert;
    									else
    										auditLog.log_act_type = ClsAudit_actions.Action_Types.Update;
    								}
    								auditLog.log_new_value = acctr_tr_id.ToString();
   	   		 						auditLog.log_user_id = ClsValdaren_db1.auditUserId;
    								auditLog.log_rec_id = 0;
       	  	   							auditLog.log_time = DateTime.Now;
    								
    								auditLogs.Add(auditLog);
    							}
                    }
                     if (acctr_posted_changed)
                    {
    			 		queryFields = queryFields + "acctr_posted=N'" + df_acctr_posted.ToString() + "'," ;
						if (ClsValdaren_db1.audit)
							if (audit_acc_transactions)
								if (audit_acctr_posted)
								{
	    							auditAction = new ClsAudit_actions();
    								auditAction.GetRecord("act_table_name='acc_transactions' AND act_column_name='acctr_posted'", out auditAction);
    								auditLog = new ClsAudit_logs();
    								auditLog.log_act_key = auditAction.act_key;

    								if (df_acctr_posted.ToString() == "0")
	    								auditLog.log_act_type = ClsAudit_actions.Action_Types.Delete;
	    							else
    								{
	    								if (oldData.acctr_posted.ToString() == "0")
    										auditLog.log_act_type = ClsAudit_actions.Action_Types.Insert;
    									else
    										auditLog.log_act_type = ClsAudit_actions.Action_Types.Update;
    								}
    								auditLog.log_new_value = acctr_posted.ToString();
   	   		 						auditLog.log_user_id = ClsValdaren_db1.auditUserId;
    								auditLog.log_rec_id = 0;
       	  	   							auditLog.log_time = DateTime.Now;
    								
    								auditLogs.Add(auditLog);
    							}
                    }
                     if (acctr_CreditAmount_changed)
                    {
    			 		// InvariantCulture keeps '.' as the decimal separator, so 12.5 is sent as
    			 		// N'12.5' whatever the machine's locale.
    			 		queryFields = queryFields + "acctr_CreditAmount=N'" + df_acctr_CreditAmount.ToString(System.Globalization.CultureInfo.InvariantCulture) + "'," ;
						if (ClsValdaren_db1.audit)
							if (audit_acc_transactions)
								if (audit_acctr_CreditAmount)
								{
	    							auditAction = new ClsAudit_actions();
    								auditAction.GetRecord("act_table_name='acc_transactions' AND act_column_name='acctr_CreditAmount'", out auditAction);
    								auditLog = new ClsAudit_logs();
    								auditLog.log_act_key = auditAction.act_key;

    								// The Delete and Insert test uses the default ToString of the
    								// float, which gives "0" for a zero amount.
    								if (df_acctr_CreditAmount.ToString() == "0")
	    								auditLog.log_act_type = ClsAudit_actions.Action_Types.Delete;
	    							else
    								{
	    								if (oldData.acctr_CreditAmount.ToString() == "0")
    										auditLog.log_act_type = ClsAudit_actions.Action_Types.Insert;
    									else
    										auditLog.log_act_type = ClsAudit_actions.Action_Types.Update;
    								}
    								auditLog.log_new_value = acctr_CreditAmount.ToString();
   	   		 						auditLog.log_user_id = ClsValdaren_db1.auditUserId;
    								auditLog.log_rec_id = 0;
       	  	   							auditLog.log_time = DateTime.Now;
    								
    								auditLogs.Add(auditLog);
    							}
                    }
                     if (acctr_DebitAmount_changed)
                    {
    			 		// The debit amount is also formatted with InvariantCulture, for the same
    			 		// reason as the credit amount.
    			 		queryFields = queryFields + "acctr_DebitAmount=N'" + df_acctr_DebitAmount.ToString(System.Globalization.CultureInfo.InvariantCulture) + "'," ;
						if (ClsValdaren_db1.audit)
							if (audit_acc_transactions)
								if (audit_acctr_DebitAmount)
								{
	    							auditAction = new ClsAudit_actions();
    								auditAction.GetRecord("act_table_name='acc_transactions' AND act_column_name='acctr_DebitAmount'", out auditAction);
    								auditLog = new ClsAudit_logs();
    								auditLog.log_act_key = auditAction.act_key;

    								if (df_acctr_DebitAmount.ToString() == "0")
	    								auditLog.log_act_type = ClsAudit_actions.Action_Types.Delete;
	    							else
    								{
	    								if (oldData.acctr_DebitAmount.ToString() == "0")
    										auditLog.log_act_type = ClsAudit_actions.Action_Types.Insert;
    									else
    										auditLog.log_act_type = ClsAudit_actions.Action_Types.Update;
    								}
    								auditLog.log_new_value = acctr_DebitAmount.ToString();
   	   		 						auditLog.log_user_id = ClsValdaren_db1.auditUserId;
    								auditLog.log_rec_id = 0;
       	  	   							auditLog.log_time = DateTime.Now;
    								
    								auditLogs.Add(auditLog);
    							}
                    }

                    // With no flagged column there is nothing to send, so the method returns true
                    // without touching the database, replication or the audit logs.
                    if (queryFields == "")
                        return true;
                    queryString = queryString + queryFields;

                    // Removes the comma left after the last SET item; for example, SET
                    // acctr_posted=N'1', becomes SET acctr_posted=N'1'.
                    if (queryString[queryString.Length - 1] == ',')
                        queryString = queryString.Substring(0, queryString.Length - 1);

                    string queryCondition = " WHERE ";

                                                            // The row is matched on acctr_acc_id and
                                                            // acctr_tr_id, using the current values of those two
                                                            // fields.
                                                            queryCondition = queryCondition + "acctr_acc_id='" + df_acctr_acc_id.ToString() + "' AND ";
																			queryCondition = queryCondition + "acctr_tr_id='" + df_acctr_tr_id.ToString() + "' AND ";
					            // Trims the final " AND " (5 characters), so " WHERE
					            // acctr_acc_id='3' AND acctr_tr_id='7' AND " becomes " WHERE
					            // acctr_acc_id='3' AND acctr_tr_id='7'".
					            queryCondition = queryCondition.Substring(0, queryCondition.Length - 5);

                    queryString = queryString + queryCondition;

                    if (fileParameters.Count == 0)
                    {
                        // A false result from NonQueryCommand is turned into an exception. That
                        // skips the snapshot update, flag reset, replication and audit steps
                        // below.
                        if (!sqlEngine.NonQueryCommand(queryString))
                            throw (new Exception("Error in Update function"));
                    }
                    else if (!sqlEngine.NonQueryCommand(queryString, fileParameters))
                        throw (new Exception("Error in Update function"));

                    // After a successful write the snapshot takes the saved values, so the next
                    // audit decision compares against what is now stored.
                    oldData.acctr_acc_id = acctr_acc_id;
					oldData.acctr_tr_id = acctr_tr_id;
					oldData.acctr_posted = acctr_posted;
					oldData.acctr_CreditAmount = acctr_CreditAmount;
					oldData.acctr_DebitAmount = acctr_DebitAmount;
                    // The flags are cleared only after the write. A failed UPDATE throws before
                    // this point and keeps the flags, so a later Update call sends the same
                    // columns again.
                    ResetChangesFlags();

                    // The exact statement just run is replicated, but only when both the global
                    // and the table replication switches are on.
                    if (ClsValdaren_db1.replicationActive)
                        if (replicationActive)
                        {
                            if (fileParameters.Count == 0)
                                ClsValdaren_db1.Replicate(queryString);
                            else
                                ClsValdaren_db1.Replicate(queryString, fileParameters);
                        }
 
                    // Audit logs are written last, with one Add call per entry.
                    // Application.DoEvents lets the UI process pending messages between the
                    // inserts.
                    foreach (ClsAudit_logs log in auditLogs)
                    {
                        Application.DoEvents();
                        log.Add();
                    }
		    
                    // True here means the UPDATE ran and the follow-up replication and audit steps
                    // did not throw.
                    return true;
                }
                catch (Exception ex)
                {
                    if (debugMode)
                        System.Windows.Forms.MessageBox.Show(ex.Message);
                    if (debugExceptionsMode)
                        throw (ex);
                }
                return false;
            }

			/// <summary>
			/// Builds the same UPDATE and audit entries as Update, but appends each command to
			/// transactions, with a matching entry in parameters, instead of running it. The caller
			/// executes the batch. Returns true when nothing was flagged or when the commands were
			/// queued.
			/// </summary>
			public bool UpdateSqlCommands(ref ArrayList transactions, ref ArrayList parameters)
			{
                string queryString = "UPDATE [acc_transactions] SET ";

                // Audit variables
                ClsAudit_actions auditAction;
                ClsAudit_logs auditLog;
                ArrayList auditLogs = new ArrayList();

                ArrayList fileParameters = new ArrayList();
                try
                {
                    string queryFields = "";

                     if (acctr_acc_id_changed)
                    {
    			 		queryFields = queryFields + "acctr_acc_id=N'" + df_acctr_acc_id.ToString() + "'," ;
						if (ClsValdaren_db1.audit)
							if (audit_acc_transactions)
								if (audit_acctr_acc_id)
								{
	    							auditAction = new ClsAudit_actions();
    								auditAction.GetRecord("act_table_name='acc_transactions' AND act_column_name='acctr_acc_id'", out auditAction);
    								auditLog = new ClsAudit_logs();
    								auditLog.log_act_key = auditAction.act_key;

    								if (df_acctr_acc_id.ToString() == "0")
	    								auditLog.log_act_type = ClsAudit_actions.Action_Types.Delete;
	    							else
    								{
	    								if (oldData.acctr_acc_id.ToString() == "0")
    										auditLog.log_act_type = ClsAudit_actions.Action_Types.Insert;
    									else
    										auditLog.log_act_type = ClsAudit_actions.Action_Types.Update;
    								}
    								auditLog.log_new_value = acctr_acc_id.ToString();
   	   		 						auditLog.log_user_id = ClsValdaren_db1.auditUserId;
    								auditLog.log_rec_id = 0;
       	  	   							auditLog.log_time = DateTime.Now;
    								
    								auditLogs.Add(auditLog);
    							}
                    }
                     if (acctr_tr_id_changed)
                    {
    			 		queryFields = queryFields + "acctr_tr_id=N'" + df_acctr_tr_id.ToString() + "'," ;
						if (ClsValdaren_db1.audit)
							if (audit_acc_transactions)
								if (audit_acctr_tr_id)
								{
	    							auditAction = new ClsAudit_actions();
    								auditAction.GetRecord("act_table_name='acc_transactions' AND act_column_name='acctr_tr_id'", out auditAction);
    								auditLog = new ClsAudit_logs();
    								auditLog.log_act_key = auditAction.act_key;

    								if (df_acctr_tr_id.ToString() == "0")
	    								auditLog.log_act_type = ClsAudit_actions.Action_Types.Delete;
	    							else
    								{
	    								if (oldData.acctr_tr_id.ToString() == "0")
    										auditLog.log_act_type = ClsAudit_actions.Action_Types.Insert;
    									else
    										auditLog.log_act_type = ClsAudit_actions.Action_Types.Update;
    								}
    								auditLog.log_new_value = acctr_tr_id.ToString();
   	   		 						auditLog.log_user_id = ClsValdaren_db1.auditUserId;
    								auditLog.log_rec_id = 0;
       	  	   							auditLog.log_time = DateTime.Now;
    								
    								auditLogs.Add(auditLog);
    							}
                    }
                     if (acctr_posted_changed)
                    {
    			 		queryFields = queryFields + "acctr_posted=N'" + df_acctr_posted.ToString() + "'," ;
						if (ClsValdaren_db1.audit)
							if (audit_acc_transactions)
								if (audit_acctr_posted)
								{
	    							auditAction = new ClsAudit_actions();
    								auditAction.GetRecord("act_table_name='acc_transactions' AND act_column_name='acctr_posted'", out auditAction);
    								auditLog = new ClsAudit_logs();
    								auditLog.log_act_key = auditAction.act_key;

    								if (df_acctr_posted.ToString() == "0")
	    								auditLog.log_act_type = ClsAudit_actions.Action_Types.Delete;
	    							else
    								{
	    								if (oldData.acctr_posted.ToString() == "0")
    										auditLog.log_act_type = ClsAudit_actions.Action_Types.Insert;
    									else
    										auditLog.log_act_type = ClsAudit_actions.Action_Types.Update;
    								}
    								auditLog.log_new_value = acctr_posted.ToString();
   	   		 						auditLog.log_user_id = ClsValdaren_db1.auditUserId;
    								auditLog.log_rec_id = 0;
       	  	   							auditLog.log_time = DateTime.Now;
    								
    								auditLogs.Add(auditLog);
    							}
                    }
                     if (acctr_CreditAmount_changed)
                    {
    			 		queryFields = queryFields + "acctr_CreditAmount=N'" + df_acctr_CreditAmount.ToString(System.Globalization.CultureInfo.InvariantCulture) + "'," ;
						if (ClsValdaren_db1.audit)
							if (audit_acc_transactions)
								if (audit_acctr_CreditAmount)
								{
	    							auditAction = new ClsAudit_actions();
    								auditAction.GetRecord("act_table_name='acc_transactions' AND act_column_name='acctr_CreditAmount'", out auditAction);
    								auditLog = new ClsAudit_logs();
    								auditLog.log_act_key = auditAction.act_key;

    								if (df_acctr_CreditAmount.ToString() == "0")
	    								auditLog.log_act_type = ClsAudit_actions.Action_Types.Delete;
	    							else
    								{
	    								if (oldData.acctr_CreditAmount.ToString() == "0")
    										auditLog.log_act_type = ClsAudit_actions.Action_Types.Insert;
    									else
    										auditLog.log_act_type = ClsAudit_actions.Action_Types.Update;
    								}
    								auditLog.log_new_value = acctr_CreditAmount.ToString();
   	   		 						auditLog.log_user_id = ClsValdaren_db1.auditUserId;
    								auditLog.log_rec_id = 0;
       	  	   							auditLog.log_time = DateTime.Now;
    								
    								auditLogs.Add(auditLog);
    							}
                    }
                     if (acctr_DebitAmount_changed)
                    {
    			 		queryFields = queryFields + "acctr_DebitAmount=N'" + df_acctr_DebitAmount.ToString(System.Globalization.CultureInfo.InvariantCulture) + "'," ;
						if (ClsValdaren_db1.audit)
							if (audit_acc_transactions)
								if (audit_acctr_DebitAmount)
								{
	    							auditAction = new ClsAudit_actions();
    								auditAction.GetRecord("act_table_name='acc_transactions' AND act_column_name='acctr_DebitAmount'", out auditAction);
    								auditLog = new ClsAudit_logs();
    								auditLog.log_act_key = auditAction.act_key;

    								if (df_acctr_DebitAmount.ToString() == "0")
	    								auditLog.log_act_type = ClsAudit_actions.Action_Types.Delete;
	    							else
    								{
	    								if (oldData.acctr_DebitAmount.ToString() == "0")
    										auditLog.log_act_type = ClsAudit_actions.Action_Types.Insert;
    									else
    										auditLog.log_act_type = ClsAudit_actions.Action_Types.Update;
    								}
    								auditLog.log_new_value = acctr_DebitAmount.ToString();
   	   		 						auditLog.log_user_id = ClsValdaren_db1.auditUserId;
    								auditLog.log_rec_id = 0;
       	  	   							auditLog.log_time = DateTime.Now;
    								
    								auditLogs.Add(auditLog);
    							}
                    }

                    // With nothing flagged, no command is queued and both lists are left
                    // unchanged.
                    if (queryFields == "")
                        return true;
                    queryString = queryString + queryFields;

                    if (queryString[queryString.Length - 1] == ',')
                        queryString = queryString.Substring(0, queryString.Length - 1);

                    string queryCondition = " WHERE ";

                                                            queryCondition = queryCondition + "acctr_acc_id='" + df_acctr_acc_id.ToString() + "' AND ";
																			queryCondition = queryCondition + "acctr_tr_id='" + df_acctr_tr_id.ToString() + "' AND ";
					            queryCondition = queryCondition.Substring(0, queryCondition.Length - 5);

                    queryString = queryString + queryCondition;

                    // The query and its parameter list are added at the same position, so
                    // transactions[i] always pairs with parameters[i].
                    transactions.Add(queryString);
                    parameters.Add(fileParameters);

                    // The snapshot and flags are updated when the command is queued, not when it
                    // runs. If the caller's batch fails later, the object still looks saved and
                    // its flags are already clear.
                    oldData.acctr_acc_id = acctr_acc_id;
					oldData.acctr_tr_id = acctr_tr_id;
					oldData.acctr_posted = acctr_posted;
					oldData.acctr_CreditAmount = acctr_CreditAmount;
					oldData.acctr_DebitAmount = acctr_DebitAmount;
                    ResetChangesFlags();

                    // Replication commands are appended to the same lists after the UPDATE, so
                    // they run after it in the batch.
                    if (ClsValdaren_db1.replicationActive)
                        if (replicationActive)
                        {
                            if (fileParameters.Count == 0)
                                ClsValdaren_db1.ReplicateSqlCommands(queryString, ref transactions, ref parameters);
                            else
                                ClsValdaren_db1.ReplicateSqlCommands(queryString, fileParameters, ref transactions, ref parameters);
                        }
 
                    // Each audit log appends its own insert command after the update and
                    // replication commands, so the entries are stored only if the batch reaches
                    // them.
                    foreach (ClsAudit_logs log in auditLogs)
                    {
                        Application.DoEvents();
                        log.AddSqlCommands(ref transactions, ref parameters);
                    }
		    
                    return true;
                }
                catch (Exception ex)
                {
                    if (debugMode)
                        System.Windows.Forms.MessageBox.Show(ex.Message);
                    if (debugExceptionsMode)
                        throw (ex);
                }
                return false;
			}
		}
        public partial class ClsAccount_Guide
        {
            // Tables relations
            public ArrayList relationshipChecks = new ArrayList();
            
            // Variables declaration
            private long df_Account_ID = 0;
            /// <summary>
            /// The df_ fields hold the current values. Nullable types are used for columns that may
            /// hold null, and the non-nullable ones start at 0.
            /// </summary>
            private string df_Account_Symbol = null;
            private string df_Account_Name = null;
            private string df_Account_Description = null;
            private Int32? df_Account_Parent = null;
            private double df_Account_Current_Amount = 0;
            private Int32 df_Account_Status = 0;
            private Int32? df_Account_Type = null;
            private long? df_Account_Entity = null;
            private DateTime? df_Account_Date = null;
            private Int32 df_Account_State = 0;

            // Changes checkings
            private bool Account_ID_changed = false;
            /// <summary>
            /// There is one change flag per column. The property setters raise them, and
            /// ResetChangesFlags clears them all.
            /// </summary>
            private bool Account_Symbol_changed = false;
            private bool Account_Name_changed = false;
            private bool Account_Description_changed = false;
            private bool Account_Parent_changed = false;
            private bool Account_Current_Amount_changed = false;
            private bool Account_Status_changed = false;
            private bool Account_Type_changed = false;
            private bool Account_Entity_changed = false;
            private bool Account_Date_changed = false;
            private bool Account_State_changed = false;

            // Basic query
            private string basicQueryString = "SELECT * FROM [Account_Guide]";
            
            // Audit flags
            private bool audit_Account_ID = false;
            /// <summary>
            /// Every per-column audit flag of Account_Guide starts false.
            /// </summary>
            private bool audit_Account_Symbol = false;
            private bool audit_Account_Name = false;
            private bool audit_Account_Description = false;
            private bool audit_Account_Parent = false;
            private bool audit_Account_Current_Amount = false;
            private bool audit_Account_Status = false;
            private bool audit_Account_Type = false;
            private bool audit_Account_Entity = false;
            private bool audit_Account_Date = false;
            private bool audit_Account_State = false;
            
            // Old Data
            private OldData oldData = new OldData();
            
            /// <summary>
            /// Creates an empty record with every field at its default and no change flag raised.
            /// </summary>
            public ClsAccount_Guide()
            {
            }

            /// <summary>
            /// The key is set through the property, so Account_ID_changed is raised as part of
            /// construction.
            /// </summary>
            public ClsAccount_Guide(long Account_ID)
            {
                this.Account_ID = Account_ID;
            }

            /// <summary>
            /// Look for dependecies in other tables: a table name and a condition
            /// </summary>
            /// <returns>dependancy existance flag</returns>
            public bool DependanciesExist(out bool dependancyExists)
            {
                // The out flag starts as true and is lowered only by a DataExists call.
                dependancyExists = true;

                try
                {
                    // Each entry of relationshipChecks is passed to sqlEngine.DataExists, and the
                    // loop stops at the first entry that reports existing data.
                    foreach (string dependance in relationshipChecks)
                    {
                        // A check that fails returns false, and the out flag then holds whatever
                        // the failing call left in it.
                        if (!sqlEngine.DataExists(dependance, out dependancyExists))
                            return false;
                        
                        if (dependancyExists)
                            return true;
                    }
                    // A true return means the checks ran; the answer itself is in
                    // dependancyExists.
                    return true;
                }
                catch (Exception ex)
                {
                    if (debugMode)
                        System.Windows.Forms.MessageBox.Show(ex.Message);
                    if (debugExceptionsMode)
                        throw (ex);
                }
                return false;
            }

            /// <summary>
            /// Returns the table name rather than any field value.
            /// </summary>
            public override String ToString()
            {
                return "Account_Guide";
            }

            /// <summary>
            /// Query text kept for this record, which by default selects every row of Account_Guide
            /// and can be replaced by the caller.
            /// </summary>
            public String BasicQueryString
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
			/// The Account_ID setter has no comparison, so every assignment raises its flag, even
			/// one that repeats the same value.
			/// </summary>
			public long Account_ID
			{
				get
				{
					return df_Account_ID;
				}
				set
				{
					df_Account_ID = value;
					Account_ID_changed = true;
				}
			} 

			public string Account_Symbol
			{
				get
				{
					return df_Account_Symbol;
				}
				set
				{
                    // The setter compares the new value with the oldData copy. Only when they
                    // differ does it store the value, copy it into oldData and raise the flag.
                    // Because oldData is overwritten too, setting "A" twice raises the flag once.
                    if (oldData.Account_Symbol != value)
                    {
                        df_Account_Symbol = value;
                        oldData.Account_Symbol = value;
                        Account_Symbol_changed = true;
                    }
                }
			} 

			public string Account_Name
			{
				get
				{
					return df_Account_Name;
				}
				set
				{
                    if (oldData.Account_Name != value)
                    {
                        df_Account_Name = value;
                        oldData.Account_Name = value;
                        Account_Name_changed = true;
                    }
                }
			} 

			public string Account_Description
			{
				get
				{
					return df_Account_Description;
				}
				set
				{
                    if (oldData.Account_Description != value)
                    {
                        df_Account_Description = value;
                        oldData.Account_Description = value;
                        Account_Description_changed = true;
                    }
                }
			} 

			public Int32? Account_Parent
			{
				get
				{
					return df_Account_Parent;
				}
				set
				{
                    // Nullable comparison treats null and 5 as different and null and null as
                    // equal, so assigning null while the snapshot is null changes nothing.
                    Int32? tmpValue = oldData.Account_Parent;

                    if (tmpValue != value)
                    {
                        df_Account_Parent = value;
                        oldData.Account_Parent = value;
                        Account_Parent_changed = true;
                    }
                }
			} 

			public double Account_Current_Amount
			{
				get
				{
					return df_Account_Current_Amount;
				}
				set
				{
                    // The double is compared exactly, so 0.1 + 0.2 counts as a change from 0.3.
                    if (oldData.Account_Current_Amount != value)
                    {
                        df_Account_Current_Amount = value;
                        oldData.Account_Current_Amount = value;
                        Account_Current_Amount_changed = true;
                    }
                }
			} 

			public Int32 Account_Status
			{
				get
				{
					return df_Account_Status;
				}
				set
				{
					// Account_Status has no comparison: every assignment stores the value, copies
					// it into oldData and raises the flag.
					df_Account_Status = value;
					oldData.Account_Status = value;
					Account_Status_changed = true;
				}
			} 

			public Int32? Account_Type
			{
				get
				{
					return df_Account_Type;
				}
				set
				{
                    Int32? tmpValue = oldData.Account_Type;
                    if (tmpValue != value)
                    {
                        df_Account_Type = value;
                        oldData.Account_Type = value;
                        Account_Type_changed = true;
                    }
                }
			} 

			public long? Account_Entity
			{
				get
				{
					return df_Account_Entity;
				}
				set
				{
                    // The entity is compared through its nullable long copy in oldData, using the
                    // same null rules as Account_Parent.
                    long? tmpValue = oldData.Account_Entity;
                    if (tmpValue != value)
                    {
                        df_Account_Entity = value;
                        oldData.Account_Entity = value;
                        Account_Entity_changed = true;
                    }
                }
			} 

			public DateTime? Account_Date
			{
				get
				{
					return df_Account_Date;
				}
				set
				{
                    DateTime? tmpValue = oldData.Account_Date;

                    // DateTime? values are compared in full, including the time of day, so the
                    // same date with a different time counts as a change.
                    if (tmpValue != value)
                    {
                        df_Account_Date = value;
                        oldData.Account_Date = value;
                        Account_Date_changed = true;
                    }
                }
			} 

			public Int32 Account_State
			{
				get
				{
					return df_Account_State;
				}
				set
				{
					// Account_State, like Account_Status, raises its flag on every assignment.
					df_Account_State = value;
					oldData.Account_State = value;
					Account_State_changed = true;
				}
			} 

            // Functions

            public void ResetChangesFlags()
            {
                // Clears all eleven change flags. Values and the oldData snapshot are left as they
                // are.
                Account_ID_changed = false;
                Account_Symbol_changed = false;
                Account_Name_changed = false;
                Account_Description_changed = false;
                Account_Parent_changed = false;
                Account_Current_Amount_changed = false;
                Account_Status_changed = false;
                Account_Type_changed = false;
                Account_Entity_changed = false;
                Account_Date_changed = false;
                Account_State_changed = false;
            }
        }
    }
}
