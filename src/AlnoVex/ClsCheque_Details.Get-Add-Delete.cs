/*
 * Maps rows of the Cheque_Details table to ClsCheque_Details objects and writes them back through
 * the shared sqlEngine, using SQL text built by concatenation. The read methods fill each property
 * and its oldData copy, then clear the change flags, so a freshly loaded object shows no pending
 * edits. Add and Delete run their statement at once. AddSqlCommands and DeleteSqlCommands only
 * append their statements to caller-owned transactions and parameters lists. Each write method
 * gathers audit log entries first, then runs or queues its statement, then any replication, and
 * handles the audit entries last, so a failed immediate statement leaves no audit rows.
 */
namespace AlnoVex
{
    using System;
    using System.Collections;
    using System.IO;
    using System.Windows.Forms;
    using System.Data;
    using System.Data.SqlTypes;
    using System.Data.SqlClient;

    /// <summary>
    /// Provide all data tables operations for the AlnoVex.
    /// There is a class for each table that can be manipulated by instance methods and some static ones.
    /// </summary>
    public static partial class ClsValdaren_db1
    {
    /// <summary>
    /// Class Cheque_Details.
    /// </summary>
    public partial class ClsCheque_Details
    {
        /// <summary>
        /// Returns all Cheque_Details records in a table that satisfy the condition given in the <em>cond</em> variable.
        /// The global variables <em>sqlEngine</em> is used to do the database operation.
        /// </summary>
        /// <param name="condition">
        /// The SQL condition of records to get.
        /// </param>
        /// <param name="Cheque_DetailsRecords">
        /// Cheque_Details ArrayList object returned as the result of the operation.
        /// </param>
        /// <returns>
        /// True if the operation succeeds, false otherwise.
        /// </returns>
        public bool GetRecords(
            string condition,
            out ArrayList Cheque_DetailsRecords)
        {
            // Fetches the rows that match condition and builds one ClsCheque_Details per row, kept
            // in reader order. The list is created before the try, so the caller gets a list
            // rather than null even when the method returns false.
            Cheque_DetailsRecords = new ArrayList();
            ClsCheque_Details oCheque_Details;

            string sqlCmd = "SELECT * FROM [Cheque_Details]";
            // condition is appended after WHERE exactly as given, with no quoting, so it must be a
            // complete SQL predicate such as Cheque_Bank='X'. An empty condition leaves a bare
            // WHERE, which SQL Server rejects as a syntax error.
            sqlCmd += " WHERE " + condition;

            SqlDataReader reader;

            try
            {
                // A false return from ReadData is turned into an exception, so it reaches the same
                // catch block as driver errors and ends the same way.
                if (!sqlEngine.ReadData(sqlCmd, out reader))
                    throw new Exception("Error in Get function");

                // The four columns are read by name, so the SELECT * result must contain each of
                // them. If one is missing, the indexer throws and the method ends in the catch.
                while (reader.Read())
                {
                    oCheque_Details = new ClsCheque_Details();

                    // A NULL Cheque_Note_ID becomes 0, so callers cannot tell a NULL key from a
                    // stored 0. The value is read as text and then parsed back with
                    // Convert.ToInt64.
                    if (!Convert.IsDBNull(reader["Cheque_Note_ID"]))
                    {
                        oCheque_Details.Cheque_Note_ID = Convert.ToInt64(reader["Cheque_Note_ID"].ToString());
                    }
                    else
                        oCheque_Details.Cheque_Note_ID = 0;
                    // Each field is copied into oldData right after it is set. oldData holds the
                    // values as loaded, and Add and AddSqlCommands refresh it after they build an
                    // insert.
                    oCheque_Details.oldData.Cheque_Note_ID = oCheque_Details.Cheque_Note_ID;

                    // NULL text columns stay null here instead of becoming empty strings. A null
                    // Cheque_Number is only turned into N'' later, when Add writes it.
                    if (!Convert.IsDBNull(reader["Cheque_Number"]))
                    {
                        oCheque_Details.Cheque_Number = Convert.ToString(reader["Cheque_Number"].ToString());
                    }
                    else
                        oCheque_Details.Cheque_Number = null;
                    oCheque_Details.oldData.Cheque_Number = oCheque_Details.Cheque_Number;

                    if (!Convert.IsDBNull(reader["Cheque_Bank"]))
                    {
                        oCheque_Details.Cheque_Bank = Convert.ToString(reader["Cheque_Bank"].ToString());
                    }
                    else
                        oCheque_Details.Cheque_Bank = null;
                    oCheque_Details.oldData.Cheque_Bank = oCheque_Details.Cheque_Bank;

                    // A NULL Cheque_Date is represented by DateTime.MinValue. Otherwise the value
                    // goes through its string form: the boxed value's ToString and
                    // Convert.ToDateTime(string) both use the current thread culture.
                    if (!Convert.IsDBNull(reader["Cheque_Date"]))
                    {
                        oCheque_Details.Cheque_Date = Convert.ToDateTime(reader["Cheque_Date"].ToString());
                    }
                    else
                        oCheque_Details.Cheque_Date = DateTime.MinValue;
                    oCheque_Details.oldData.Cheque_Date = oCheque_Details.Cheque_Date;

                    // ResetChangesFlags is the same call Add makes after a successful insert, so a
                    // freshly read object is left in the state Add leaves behind.
                    oCheque_Details.ResetChangesFlags();
                    Cheque_DetailsRecords.Add(oCheque_Details);
                }
                reader.Close();
                // True with an empty list means no row matched. False means the query or one of
                // the conversions failed.
                return (true);
            }
            catch (Exception e)
            {
                // The debug flags decide how a failure surfaces. debugMode shows the message in a
                // MessageBox, debugExceptionsMode rethrows it, and otherwise the method returns
                // false. Any rows added before the error remain in the out list.
                if (debugMode) MessageBox.Show(e.Message);
                if (debugExceptionsMode) throw (e);
                return (false);
            }
        }

		
        /// <summary>
        /// Returns all Cheque_Details records in a table.
        /// The global variables <em>sqlEngine</em> is used to do the database operation.
        /// </summary>
        /// <param name="Cheque_DetailsRecords">
        /// Cheque_Details ArrayList object returned as the result of the operation.
        /// </param>
        /// <returns>
        /// True if the operation succeeds, false otherwise.
        /// </returns>
        public bool GetAll(out ArrayList Cheque_DetailsRecords)
        {
            // Uses the same row mapping as GetRecords but with no WHERE clause, so the whole table
            // is loaded into memory. Any change to the column mapping has to be made in both
            // methods.
            Cheque_DetailsRecords = new ArrayList();
            ClsCheque_Details oCheque_Details;

            string sqlCmd = "SELECT * FROM [Cheque_Details]";

            SqlDataReader reader;

            try
            {
                if (!sqlEngine.ReadData(sqlCmd, out reader))
                    throw new Exception("Error in Get function");

                // Reads with the same NULL defaults as GetRecords: 0 for the key, null for text,
                // DateTime.MinValue for the date.
                while (reader.Read())
                {
                    oCheque_Details = new ClsCheque_Details();

                    if (!Convert.IsDBNull(reader["Cheque_Note_ID"]))
                    {
                        oCheque_Details.Cheque_Note_ID = Convert.ToInt64(reader["Cheque_Note_ID"].ToString());
                    }
                    else
                        oCheque_Details.Cheque_Note_ID = 0;
                    oCheque_Details.oldData.Cheque_Note_ID = oCheque_Details.Cheque_Note_ID;

                    if (!Convert.IsDBNull(reader["Cheque_Number"]))
                    {
                        oCheque_Details.Cheque_Number = Convert.ToString(reader["Cheque_Number"].ToString());
                    }
                    else
                        oCheque_Details.Cheque_Number = null;
                    oCheque_Details.oldData.Cheque_Number = oCheque_Details.Cheque_Number;

                    if (!Convert.IsDBNull(reader["Cheque_Bank"]))
                    {
                        oCheque_Details.Cheque_Bank = Convert.ToString(reader["Cheque_Bank"].ToString());
                    }
                    else
                        oCheque_Details.Cheque_Bank = null;
                    oCheque_Details.oldData.Cheque_Bank = oCheque_Details.Cheque_Bank;

                    if (!Convert.IsDBNull(reader["Cheque_Date"]))
                    {
                        oCheque_Details.Cheque_Date = Convert.ToDateTime(reader["Cheque_Date"].ToString());
                    }
                    else
                        oCheque_Details.Cheque_Date = DateTime.MinValue;
                    oCheque_Details.oldData.Cheque_Date = oCheque_Details.Cheque_Date;

                    oCheque_Details.ResetChangesFlags();
                    Cheque_DetailsRecords.Add(oCheque_Details);
                }
                reader.Close();

                // When there are no rows, the out list is simply empty, so callers test Count
                // rather than null.
                if (Cheque_DetailsRecords.Count == 0)
                    oCheque_Details = null;
                return (true);
            }
            catch (Exception e)
            {
                // Failures are handled the same way as in GetRecords: a MessageBox in debugMode, a
                // rethrow in debugExceptionsMode, otherwise false.
                if (debugMode) MessageBox.Show(e.Message);
                if (debugExceptionsMode) throw (e);
                return (false);
            }
        }

		
        /// <summary>
        /// Returns assorted Cheque_Details records in the sorted order based on the 
        /// column name and values given.
        /// </summary>
        /// <param name="colName">
        /// The column name to be used in the comparison.
        /// </param>
        /// <param name="cmpValue">
        /// The value of the column that serves as a subject of the comparison.
        /// </param>
        /// <param name="nextRecord">
        /// Cheque_Details object returned as the result of the operation.
        /// </param>
        /// <returns>
        /// True if the operation succeeds, false otherwise.
        /// </returns>
        public bool GetNext(string colName, string cmpValue, out ClsCheque_Details nextRecord)
        {
            // Builds a condition that selects rows whose colName sorts above cmpValue, ordered
            // upward, and hands it to the GetRecord overload that takes a condition. Quotes in
            // cmpValue are doubled and null becomes an empty string. For colName Cheque_Number and
            // cmpValue A'7 the text is Cheque_Number>'A''7' ORDER BY Cheque_Number. colName is
            // inserted unquoted, so it must be a plain column name. The ORDER BY works only
            // because it sits at the end of the condition text.
            return (GetRecord(colName + ">'" + (cmpValue ?? "").Replace("'", "''") + "' ORDER BY " + colName, out nextRecord));
        }

        public bool GetNext(string colName, string cmpValue, string sqlCondition, out ClsCheque_Details nextRecord)
        {
            // Works like the two-argument GetNext, with sqlCondition joined by AND before the
            // ORDER BY. The condition is not bracketed, so one that uses OR needs its own
            // parentheses to stay bound to the range test. Example: cmpValue 100 and sqlCondition
            // Cheque_Bank='X' give colName>'100' AND Cheque_Bank='X' ORDER BY colName.
            return (GetRecord(colName + ">'" + (cmpValue ?? "").Replace("'", "''") + "' AND " + sqlCondition + " ORDER BY " + colName, out nextRecord));
        }

        public bool GetPrevious(string colName, string cmpValue, out ClsCheque_Details prevRecord)
        {
            // Mirrors GetNext: the test is < and the sort is DESC. The row nearest below cmpValue
            // therefore comes first, not the smallest value.
            return (GetRecord(colName + "<'" + (cmpValue ?? "").Replace("'", "''") + "' ORDER BY " + colName + " DESC", out prevRecord));
        }

        public bool GetPrevious(string colName, string cmpValue, string sqlCondition, out ClsCheque_Details prevRecord)
        {
            // Adds sqlCondition with AND, unbracketed, just as the matching GetNext overload does.
            return (GetRecord(colName + "<'" + (cmpValue ?? "").Replace("'", "''") + "' AND " + sqlCondition + " ORDER BY " + colName + " DESC", out prevRecord));
        }

        public bool GetFirst(string colName, out ClsCheque_Details firstRecord)
        {
            // These readers have no try/catch. A failed ReadData returns false, but a failure in
            // GetRecord throws straight to the caller, whatever the debug flags say. firstRecord
            // is set to null first so it has a value on the early false return.
            firstRecord = null;

            SqlDataReader reader;

            // The ascending sort on colName puts the lowest value first. GetRecord(reader, ...)
            // reads from this reader, which this method closes once GetRecord returns true.
            if (!sqlEngine.ReadData("SELECT * FROM [Cheque_Details] ORDER BY " + colName, out reader))
				return (false);

            if (!GetRecord(reader, out firstRecord))
                throw new Exception("Error in Get function");

            reader.Close();
            return (true);
        }

        public bool GetFirst(string colName, string sqlCondition, out ClsCheque_Details firstRecord)
        {
            firstRecord = null;

            SqlDataReader reader;

            // sqlCondition goes after WHERE unchanged and colName goes after ORDER BY, so both
            // must be valid SQL fragments.
            if (!sqlEngine.ReadData("SELECT * FROM [Cheque_Details] WHERE " + sqlCondition + " ORDER BY " + colName, out reader))
				return (false);
			
            if (!GetRecord(reader, out firstRecord))
                throw new Exception("Error in Get function");

            reader.Close();
            return (true);
        }

        public bool GetLast(string colName, out ClsCheque_Details lastRecord)
        {
            // The out record starts as null, just as in GetFirst, so the false path returns null.
            lastRecord = null;

            SqlDataReader reader;
		
            // The DESC sort makes the first row read the one with the highest colName value.
            if (!sqlEngine.ReadData("SELECT * FROM [Cheque_Details] ORDER BY " + colName + " DESC", out reader))
				return (false);

            if (!GetRecord(reader, out lastRecord))
                throw new Exception("Error in Get function");
	
            reader.Close();
            return (true);
        }

        public bool GetLast(string colName, string sqlCondition, out ClsCheque_Details lastRecord)
        {
            lastRecord = null;

            SqlDataReader reader;

            // Same as the other GetLast overload, with sqlCondition placed unchanged after WHERE.
            if (!sqlEngine.ReadData("SELECT * FROM [Cheque_Details] WHERE " + sqlCondition + " ORDER BY " + colName + " DESC", out reader))
				return (false);
		
            if (!GetRecord(reader, out lastRecord))
                throw new Exception("Error in Get function");

            reader.Close();
            return (true);
        }

        public bool Add()
        {
            // Inserts a new row that holds only the columns whose change flag is set. Columns that
            // are left out get the table's default or NULL. Audit entries are gathered first, then
            // the INSERT runs, then oldData and the flags are refreshed, then replication follows.
            // The audit rows are written last, so a failed INSERT ends in the catch with no audit
            // rows.
            string sqlCmd;
            string sqlCmdColNames = "";
            string sqlCmdColValues = "";

            ClsAudit_logs oAudit_log;
            ClsAudit_actions oAudit_action;
            // Audit entries are kept in memory here. They are saved only after the INSERT and
            // replication steps have finished.
            ArrayList logs = new ArrayList();

            // Passed to NonQueryCommand and Replicate only when it has entries. Otherwise the
            // values travel as literals inside the SQL text.
            ArrayList parameters = new ArrayList();
            MemoryStream stream = new MemoryStream();

            try
            {
                // Each value, including the numeric key, is sent as an N'...' Unicode literal and
                // left to SQL Server to convert to the column type. Each name and value is
                // followed by a comma, and the last comma is trimmed afterwards.
                if (Cheque_Note_ID_changed)
                {
                    sqlCmdColNames += "Cheque_Note_ID,";
                    sqlCmdColValues += "N'" + Cheque_Note_ID.ToString() + "',";
 
                    if (Cheque_Note_ID_changed)
                    {
	                    // An entry is logged only when three switches are all on: the global audit
	                    // flag, the table-level audit_Cheque_Details and the column's own flag.
	                    if (audit)
                        { 
		                    if (audit_Cheque_Details)//Cheque_Details
		                    { 
                                if (audit_Cheque_Note_ID)
			                    {
			                        oAudit_action = new ClsAudit_actions();
				                    // Looks up the audit action row for this table and column by
				                    // name to get act_key, which ties the log entry to the column.
				                    // The out argument replaces the object created just above.
				                    oAudit_action.GetRecord("act_table_name='Cheque_Details' AND act_column_name='Cheque_Note_ID'", out oAudit_action); 
			                        oAudit_log = new ClsAudit_logs();
			                        oAudit_log.log_act_key = oAudit_action.act_key;
				                    oAudit_log.log_act_type = ClsAudit_actions.Action_Types.Insert; // add action
	                                oAudit_log.log_new_value = Cheque_Note_ID.ToString();
                                    oAudit_log.log_user_id = auditUserId;
                                    // The log time is taken while the statement is being built,
                                    // before the INSERT runs.
                                    oAudit_log.log_time = DateTime.Now;
                                    logs.Add(oAudit_log);
			                    }
		                    }
		                }
                    }
                }
                if (Cheque_Number_changed)
                {
                    sqlCmdColNames += "Cheque_Number,";
                    // A null Cheque_Number is stored as an empty string, not NULL, and each single
                    // quote is doubled, so A'7 becomes N'A''7'.
                    sqlCmdColValues += "N'" + (Cheque_Number ?? "").Replace("'", "''") + "',";
 
                    if (Cheque_Number_changed)
                    {
	                    if (audit)
                        { 
		                    if (audit_Cheque_Details)//Cheque_Details
		                    { 
                                if (audit_Cheque_Number)
			                    {
			                        oAudit_action = new ClsAudit_actions();
				                    oAudit_action.GetRecord("act_table_name='Cheque_Details' AND act_column_name='Cheque_Number'", out oAudit_action); 
			                        oAudit_log = new ClsAudit_logs();
			                        oAudit_log.log_act_key = oAudit_action.act_key;
				                    oAudit_log.log_act_type = ClsAudit_actions.Action_Types.Insert; // add action
	                                // The logged new value is the raw text, without the doubled
	                                // quotes used in the SQL literal.
	                                oAudit_log.log_new_value = Cheque_Number ?? "";
                                    oAudit_log.log_user_id = auditUserId;
                                    oAudit_log.log_time = DateTime.Now;
                                    logs.Add(oAudit_log);
			                    }
		                    }
		                }
                    }
                }
                if (Cheque_Bank_changed)
                {
                    sqlCmdColNames += "Cheque_Bank,";
                    // Uses the same null-to-empty rule and quote doubling as Cheque_Number.
                    sqlCmdColValues += "N'" + (Cheque_Bank ?? "").Replace("'", "''") + "',";
 
                    if (Cheque_Bank_changed)
                    {
	                    if (audit)
                        { 
		                    if (audit_Cheque_Details)//Cheque_Details
		                    { 
                                if (audit_Cheque_Bank)
			                    {
			                        oAudit_action = new ClsAudit_actions();
				                    oAudit_action.GetRecord("act_table_name='Cheque_Details' AND act_column_name='Cheque_Bank'", out oAudit_action); 
			                        oAudit_log = new ClsAudit_logs();
			                        oAudit_log.log_act_key = oAudit_action.act_key;
				                    oAudit_log.log_act_type = ClsAudit_actions.Action_Types.Insert; // add action
	                                oAudit_log.log_new_value = Cheque_Bank.ToString();
                                    oAudit_log.log_user_id = auditUserId;
                                    oAudit_log.log_time = DateTime.Now;
                                    logs.Add(oAudit_log);
			                    }
		                    }
		                }
                    }
                }
                if (Cheque_Date_changed)
                {
                    sqlCmdColNames += "Cheque_Date,";
                    // The date is written in the fixed yyyy-MM-ddTHH:mm:ss.fff layout with the
                    // invariant culture. SQL Server reads this layout the same way under any
                    // language or date-format setting, and the milliseconds are kept.
                    sqlCmdColValues += "N'" + Cheque_Date.ToString("yyyy-MM-ddTHH:mm:ss.fff", System.Globalization.CultureInfo.InvariantCulture) + "',";
 
                    if (Cheque_Date_changed)
                    {
	                    if (audit)
                        { 
		                    if (audit_Cheque_Details)//Cheque_Details
		                    { 
                                if (audit_Cheque_Date)
			                    {
			                        oAudit_action = new ClsAudit_actions();
				                    oAudit_action.GetRecord("act_table_name='Cheque_Details' AND act_column_name='Cheque_Date'", out oAudit_action); 
			                        oAudit_log = new ClsAudit_logs();
			                        oAudit_log.log_act_key = oAudit_action.act_key;
				                    oAudit_log.log_act_type = ClsAudit_actions.Action_Types.Insert; // add action
	                                // The audit copy uses the default current-culture ToString, so
	                                // its layout differs from the literal in the INSERT.
	                                oAudit_log.log_new_value = Cheque_Date.ToString();
                                    oAudit_log.log_user_id = auditUserId;
                                    oAudit_log.log_time = DateTime.Now;
                                    logs.Add(oAudit_log);
			                    }
		                    }
		                }
                    }
                }
                // When no column has changed, nothing is executed and no audit row is written, yet
                // the call reports success. A second Add on the same object takes this path,
                // because the flags were cleared after the first one.
                if (sqlCmdColNames == "")
                    return (true);

                // Drops the trailing comma from both lists, so "Cheque_Number,Cheque_Bank,"
                // becomes "Cheque_Number,Cheque_Bank".
                sqlCmdColNames = sqlCmdColNames.Substring(0, sqlCmdColNames.Length - 1);
                sqlCmdColValues = sqlCmdColValues.Substring(0, sqlCmdColValues.Length - 1);


                // Example: with Cheque_Number A'7 and Cheque_Bank X changed, the result is INSERT
                // INTO [Cheque_Details] (Cheque_Number,Cheque_Bank) VALUES (N'A''7',N'X').
                sqlCmd = "INSERT INTO [Cheque_Details] (" + sqlCmdColNames + ") VALUES (" + sqlCmdColValues + ")";

                // The parameterised NonQueryCommand overload is used only when parameters holds
                // entries. A false result becomes an exception, so the catch handles it.
                if (parameters.Count == 0)
                {
                    if (!sqlEngine.NonQueryCommand(sqlCmd))
                        throw new Exception("Error in Add function, can not execute sql statement");
                }
                else
                {
                    if (!sqlEngine.NonQueryCommand(sqlCmd, parameters))
                        throw new Exception("Error in Add function, can not execute sql statement");
                }

                // Reset oldData for any change
                oldData.Cheque_Note_ID = Cheque_Note_ID;
                // Once the INSERT has succeeded, oldData is set to the values just written.
                oldData.Cheque_Number = Cheque_Number;
                oldData.Cheque_Bank = Cheque_Bank;
                oldData.Cheque_Date = Cheque_Date;

                // After this the object reads as saved. Replication and the audit writes come
                // later, so an error in either one still ends in a false return with the object
                // already marked as saved.
                ResetChangesFlags();
			
                // The statement is replicated only when ClsValdaren_db1.replicationActive and the
                // replicationActive seen from this class are both true. The same SQL text is
                // passed on, together with parameters when there are any.
                if(ClsValdaren_db1.replicationActive)
                    if (replicationActive)
                        if (parameters.Count == 0)
                            Replicate(sqlCmd);
                        else
                            Replicate(sqlCmd, parameters);
                

                // Audit rows are written one at a time after the data change. Application.DoEvents
                // lets the Windows Forms message loop run between them, so the UI can repaint and
                // take input during a long batch.
                foreach(ClsAudit_logs logRow in logs)
                {
				    Application.DoEvents();
                    // Each entry's log_rec_id is set here from df_Cheque_Note_ID. Delete, by
                    // contrast, records Cheque_Note_ID.
                    logRow.log_rec_id = df_Cheque_Note_ID;
                    logRow.Add();
                }
                return (true);
            }
            catch (Exception e)
            {
                if (debugMode) MessageBox.Show(e.Message);
                if (debugExceptionsMode) throw (e);
                return (false);
            }
        }

 
        public bool AddSqlCommands(ref ArrayList transactions, ref ArrayList parameters)
        {
            // Builds the same INSERT and audit entries as Add but runs nothing. The statement goes
            // into transactions and a matching entry goes into parameters, so the caller can
            // execute the whole batch later.
            string sqlCmd;
            string sqlCmdColNames = "";
            string sqlCmdColValues = "";

            ClsAudit_logs oAudit_log;
            ClsAudit_actions oAudit_action;
            ArrayList logs = new ArrayList();

            // parameterRow is added to parameters next to the INSERT. It is appended even when
            // empty, so the INSERT keeps a partner entry at the same position in both lists.
            ArrayList parameterRow = new ArrayList();
            MemoryStream stream = new MemoryStream();

            try
            {
                // Uses the same per-column literal rules as Add: N'...' quoting, quotes doubled,
                // null text stored as an empty string, and the date in invariant
                // yyyy-MM-ddTHH:mm:ss.fff.
                if (Cheque_Note_ID_changed)
                {
                    sqlCmdColNames += "Cheque_Note_ID,";
                    sqlCmdColValues += "N'" + Cheque_Note_ID.ToString() + "',";
 
                    if (Cheque_Note_ID_changed)
                    {
	                    // Audit entries need the global, table and column switches all on, and
	                    // here too they are only collected at this point.
	                    if (audit)
                        { 
		                    if (audit_Cheque_Details)//Cheque_Details
		                    { 
                                if (audit_Cheque_Note_ID)
			                    {
			                        oAudit_action = new ClsAudit_actions();
				                    oAudit_action.GetRecord("act_table_name='Cheque_Details' AND act_column_name='Cheque_Note_ID'", out oAudit_action); 
			                        oAudit_log = new ClsAudit_logs();
			                        oAudit_log.log_act_key = oAudit_action.act_key;
				                    oAudit_log.log_act_type = ClsAudit_actions.Action_Types.Insert; // add action
	                                oAudit_log.log_new_value = Cheque_Note_ID.ToString();
                                    oAudit_log.log_user_id = auditUserId;
                                    oAudit_log.log_time = DateTime.Now;
                                    logs.Add(oAudit_log);
			                    }
		                    }
		                }
                    }
                }
                if (Cheque_Number_changed)
                {
                    sqlCmdColNames += "Cheque_Number,";
                    sqlCmdColValues += "N'" + (Cheque_Number ?? "").Replace("'", "''") + "',";
 
                    if (Cheque_Number_changed)
                    {
	                    if (audit)
                        { 
		                    if (audit_Cheque_Details)//Cheque_Details
		                    { 
                                if (audit_Cheque_Number)
			                    {
			                        oAudit_action = new ClsAudit_actions();
				                    oAudit_action.GetRecord("act_table_name='Cheque_Details' AND act_column_name='Cheque_Number'", out oAudit_action); 
			                        oAudit_log = new ClsAudit_logs();
			                        oAudit_log.log_act_key = oAudit_action.act_key;
				                    oAudit_log.log_act_type = ClsAudit_actions.Action_Types.Insert; // add action
	                                oAudit_log.log_new_value = Cheque_Number ?? "";
                                    oAudit_log.log_user_id = auditUserId;
                                    oAudit_log.log_time = DateTime.Now;
                                    logs.Add(oAudit_log);
			                    }
		                    }
		                }
                    }
                }
                if (Cheque_Bank_changed)
                {
                    sqlCmdColNames += "Cheque_Bank,";
                    sqlCmdColValues += "N'" + (Cheque_Bank ?? "").Replace("'", "''") + "',";
 
                    if (Cheque_Bank_changed)
                    {
	                    if (audit)
                        { 
		                    if (audit_Cheque_Details)//Cheque_Details
		                    { 
                                if (audit_Cheque_Bank)
			                    {
			                        oAudit_action = new ClsAudit_actions();
				                    oAudit_action.GetRecord("act_table_name='Cheque_Details' AND act_column_name='Cheque_Bank'", out oAudit_action); 
			                        oAudit_log = new ClsAudit_logs();
			                        oAudit_log.log_act_key = oAudit_action.act_key;
				                    oAudit_log.log_act_type = ClsAudit_actions.Action_Types.Insert; // add action
	                                oAudit_log.log_new_value = Cheque_Bank.ToString();
                                    oAudit_log.log_user_id = auditUserId;
                                    oAudit_log.log_time = DateTime.Now;
                                    logs.Add(oAudit_log);
			                    }
		                    }
		                }
                    }
                }
                if (Cheque_Date_changed)
                {
                    sqlCmdColNames += "Cheque_Date,";
                    sqlCmdColValues += "N'" + Cheque_Date.ToString("yyyy-MM-ddTHH:mm:ss.fff", System.Globalization.CultureInfo.InvariantCulture) + "',";
 
                    if (Cheque_Date_changed)
                    {
	                    if (audit)
                        { 
		                    if (audit_Cheque_Details)//Cheque_Details
		                    { 
                                if (audit_Cheque_Date)
			                    {
			                        oAudit_action = new ClsAudit_actions();
				                    oAudit_action.GetRecord("act_table_name='Cheque_Details' AND act_column_name='Cheque_Date'", out oAudit_action); 
			                        oAudit_log = new ClsAudit_logs();
			                        oAudit_log.log_act_key = oAudit_action.act_key;
				                    oAudit_log.log_act_type = ClsAudit_actions.Action_Types.Insert; // add action
	                                oAudit_log.log_new_value = Cheque_Date.ToString();
                                    oAudit_log.log_user_id = auditUserId;
                                    oAudit_log.log_time = DateTime.Now;
                                    logs.Add(oAudit_log);
			                    }
		                    }
		                }
                    }
                }
                // When nothing has changed, nothing is queued and the method still returns true.
                if (sqlCmdColNames == "")
                    return (true);

                sqlCmdColNames = sqlCmdColNames.Substring(0, sqlCmdColNames.Length - 1);
                sqlCmdColValues = sqlCmdColValues.Substring(0, sqlCmdColValues.Length - 1);


                sqlCmd = "INSERT INTO [Cheque_Details] (" + sqlCmdColNames + ") VALUES (" + sqlCmdColValues + ")";
                // The command and its parameter row are appended together. The order in
                // transactions is the INSERT, then any replication commands, then the audit log
                // commands.
                transactions.Add(sqlCmd);
                parameters.Add(parameterRow);

                // Reset oldData for any change
                oldData.Cheque_Note_ID = Cheque_Note_ID;
                oldData.Cheque_Number = Cheque_Number;
                oldData.Cheque_Bank = Cheque_Bank;
                oldData.Cheque_Date = Cheque_Date;

                // oldData and the flags are refreshed when the INSERT is queued, not when the
                // batch runs. After this call the object already reads as saved, and a second call
                // queues nothing.
                ResetChangesFlags();
			
                // Replication commands go into the same lists when both replicationActive flags
                // are on. The overload that takes parameterRow is chosen only when parameterRow
                // has entries.
                if(ClsValdaren_db1.replicationActive)
                    if (replicationActive)
                        if (parameterRow.Count == 0)
                            ReplicateSqlCommands(sqlCmd, ref transactions, ref parameters);
                        else
                            ReplicateSqlCommands(sqlCmd, parameterRow, ref transactions, ref parameters);
                

                // Audit log commands are queued last, using the same df_Cheque_Note_ID record id
                // as Add.
                foreach(ClsAudit_logs logRow in logs)
                {
				    Application.DoEvents();
                    logRow.log_rec_id = df_Cheque_Note_ID;
                    logRow.AddSqlCommands(ref transactions, ref parameters);
                }
                return (true);
            }
            catch (Exception e)
            {
                if (debugMode) MessageBox.Show(e.Message);
                if (debugExceptionsMode) throw (e);
                return (false);
            }
        }

        public bool Delete()
        {

            ClsAudit_actions oAudit_action;
            ClsAudit_logs oAudit_log;
            // Deletes the row keyed by Cheque_Note_ID. One Delete audit entry is prepared for each
            // audited column, whether or not it changed. Each entry has an empty new value, and
            // all are written only after the DELETE succeeds.
            long audit_rec_id = 0;
            ArrayList logs = new ArrayList();

            // The key is captured once, before the statement runs, and every audit entry shares it
            // as log_rec_id.
            audit_rec_id = Cheque_Note_ID;
            // These audit lookups run before the try block, so any exception they throw reaches
            // the caller directly instead of becoming a false return.
            if (audit)
            {
                if (audit_Cheque_Details)
                {
                    if (audit_Cheque_Note_ID)
                    {
                        oAudit_action = new ClsAudit_actions();
                        oAudit_action.GetRecord("act_table_name='Cheque_Details' AND act_column_name='Cheque_Note_ID'", out oAudit_action);
                        oAudit_log = new ClsAudit_logs();
                        oAudit_log.log_act_key = oAudit_action.act_key;
                        oAudit_log.log_act_type = ClsAudit_actions.Action_Types.Delete; // delete action
                        oAudit_log.log_user_id = auditUserId;
                        oAudit_log.log_new_value = "";
                        oAudit_log.log_time = DateTime.Now;
                        oAudit_log.log_rec_id = audit_rec_id;
                        logs.Add(oAudit_log);
                    }
                }
            }
            // The per-column blocks are separate and independent. Each adds an entry only when its
            // own column flag is on, alongside audit and audit_Cheque_Details.
            if (audit)
            {
                if (audit_Cheque_Details)
                {
                    if (audit_Cheque_Number)
                    {
                        oAudit_action = new ClsAudit_actions();
                        oAudit_action.GetRecord("act_table_name='Cheque_Details' AND act_column_name='Cheque_Number'", out oAudit_action);
                        oAudit_log = new ClsAudit_logs();
                        oAudit_log.log_act_key = oAudit_action.act_key;
                        oAudit_log.log_act_type = ClsAudit_actions.Action_Types.Delete; // delete action
                        oAudit_log.log_user_id = auditUserId;
                        oAudit_log.log_new_value = "";
                        oAudit_log.log_time = DateTime.Now;
                        oAudit_log.log_rec_id = audit_rec_id;
                        logs.Add(oAudit_log);
                    }
                }
            }
            if (audit)
            {
                if (audit_Cheque_Details)
                {
                    if (audit_Cheque_Bank)
                    {
                        oAudit_action = new ClsAudit_actions();
                        oAudit_action.GetRecord("act_table_name='Cheque_Details' AND act_column_name='Cheque_Bank'", out oAudit_action);
                        oAudit_log = new ClsAudit_logs();
                        oAudit_log.log_act_key = oAudit_action.act_key;
                        oAudit_log.log_act_type = ClsAudit_actions.Action_Types.Delete; // delete action
                        oAudit_log.log_user_id = auditUserId;
                        oAudit_log.log_new_value = "";
                        oAudit_log.log_time = DateTime.Now;
                        oAudit_log.log_rec_id = audit_rec_id;
                        logs.Add(oAudit_log);
                    }
                }
            }
            if (audit)
            {
                if (audit_Cheque_Details)
                {
                    if (audit_Cheque_Date)
                    {
                        oAudit_action = new ClsAudit_actions();
                        oAudit_action.GetRecord("act_table_name='Cheque_Details' AND act_column_name='Cheque_Date'", out oAudit_action);
                        oAudit_log = new ClsAudit_logs();
                        oAudit_log.log_act_key = oAudit_action.act_key;
                        oAudit_log.log_act_type = ClsAudit_actions.Action_Types.Delete; // delete action
                        oAudit_log.log_user_id = auditUserId;
                        oAudit_log.log_new_value = "";
                        oAudit_log.log_time = DateTime.Now;
                        oAudit_log.log_rec_id = audit_rec_id;
                        logs.Add(oAudit_log);
                    }
                }
            }
            string sqlCmd = "DELETE FROM [Cheque_Details] WHERE Cheque_Note_ID='" + Cheque_Note_ID.ToString() + "' AND " ;
            // The key is compared as a quoted string literal. The trailing " AND " (five
            // characters) is then cut off, which for key 42 leaves DELETE FROM [Cheque_Details]
            // WHERE Cheque_Note_ID='42'.
            sqlCmd = sqlCmd.Substring(0, sqlCmd.Length-5);

            try
            {
                // A false NonQueryCommand result is turned into an exception, so the debug flags
                // decide between a MessageBox, a rethrow or a false return.
                if (!sqlEngine.NonQueryCommand(sqlCmd))
                    throw new Exception("Error in Delete function");

                // Only the change flags are reset. oldData keeps the values of the deleted row.
                ResetChangesFlags();
			
                // Replication sends the same DELETE text, and only when both replicationActive
                // flags are on.
                if(ClsValdaren_db1.replicationActive)
                    if (replicationActive)
                        Replicate(sqlCmd);

                // Audit rows are written after the delete, each already carrying its log_rec_id,
                // with DoEvents run between writes.
                foreach(ClsAudit_logs logRow in logs)
                {
				    Application.DoEvents();
                    logRow.Add();
                }
                return (true);
            }
            catch (Exception e)
            {
                if (debugMode) MessageBox.Show(e.Message);
                if (debugExceptionsMode) throw (e);
                return (false);
            }
        }


        public bool DeleteSqlCommands(ref ArrayList transactions, ref ArrayList parameters)
        {
            // Queues the same DELETE that Delete would run, followed by replication commands and
            // the commands for the Delete audit entries, for a caller that executes the lists as
            // one batch. The change flags and oldData are left untouched here.
            ClsAudit_actions oAudit_action;
            ClsAudit_logs oAudit_log;
            long audit_rec_id = 0;
            ArrayList logs = new ArrayList();

            audit_rec_id = Cheque_Note_ID;
            // The audit entries are built just as in Delete: one per audited column, each with an
            // empty new value and the captured key.
            if (audit)
            {
                if (audit_Cheque_Details)
                {
                    if (audit_Cheque_Note_ID)
                    {
                        oAudit_action = new ClsAudit_actions();
                        oAudit_action.GetRecord("act_table_name='Cheque_Details' AND act_column_name='Cheque_Note_ID'", out oAudit_action);
                        oAudit_log = new ClsAudit_logs();
                        oAudit_log.log_act_key = oAudit_action.act_key;
                        oAudit_log.log_act_type = ClsAudit_actions.Action_Types.Delete; // delete action
                        oAudit_log.log_user_id = auditUserId;
                        oAudit_log.log_new_value = "";
                        oAudit_log.log_time = DateTime.Now;
                        oAudit_log.log_rec_id = audit_rec_id;
                        logs.Add(oAudit_log);
                    }
                }
            }
            if (audit)
            {
                if (audit_Cheque_Details)
                {
                    if (audit_Cheque_Number)
                    {
                        oAudit_action = new ClsAudit_actions();
                        oAudit_action.GetRecord("act_table_name='Cheque_Details' AND act_column_name='Cheque_Number'", out oAudit_action);
                        oAudit_log = new ClsAudit_logs();
                        oAudit_log.log_act_key = oAudit_action.act_key;
                        oAudit_log.log_act_type = ClsAudit_actions.Action_Types.Delete; // delete action
                        oAudit_log.log_user_id = auditUserId;
                        oAudit_log.log_new_value = "";
                        oAudit_log.log_time = DateTime.Now;
                        oAudit_log.log_rec_id = audit_rec_id;
                        logs.Add(oAudit_log);
                    }
                }
            }
            if (audit)
            {
                if (audit_Cheque_Details)
                {
                    if (audit_Cheque_Bank)
                    {
                        oAudit_action = new ClsAudit_actions();
                        oAudit_action.GetRecord("act_table_name='Cheque_Details' AND act_column_name='Cheque_Bank'", out oAudit_action);
                        oAudit_log = new ClsAudit_logs();
                        oAudit_log.log_act_key = oAudit_action.act_key;
                        oAudit_log.log_act_type = ClsAudit_actions.Action_Types.Delete; // delete action
                        oAudit_log.log_user_id = auditUserId;
                        oAudit_log.log_new_value = "";
                        oAudit_log.log_time = DateTime.Now;
                        oAudit_log.log_rec_id = audit_rec_id;
                        logs.Add(oAudit_log);
                    }
                }
            }
            if (audit)
            {
                if (audit_Cheque_Details)
                {
                    if (audit_Cheque_Date)
                    {
                        oAudit_action = new ClsAudit_actions();
                        oAudit_action.GetRecord("act_table_name='Cheque_Details' AND act_column_name='Cheque_Date'", out oAudit_action);
                        oAudit_log = new ClsAudit_logs();
                        oAudit_log.log_act_key = oAudit_action.act_key;
                        oAudit_log.log_act_type = ClsAudit_actions.Action_Types.Delete; // delete action
                        oAudit_log.log_user_id = auditUserId;
                        oAudit_log.log_new_value = "";
                        oAudit_log.log_time = DateTime.Now;
                        oAudit_log.log_rec_id = audit_rec_id;
                        logs.Add(oAudit_log);
                    }
                }
            }
            string sqlCmd = "DELETE FROM [Cheque_Details] WHERE Cheque_Note_ID='" + Cheque_Note_ID.ToString() + "' AND " ;
            // Produces the same key-only statement as Delete, for example WHERE
            // Cheque_Note_ID='42' once the five-character " AND " is trimmed.
            sqlCmd = sqlCmd.Substring(0, sqlCmd.Length-5);

            try
            {
                transactions.Add(sqlCmd);
                // An empty parameter list is added next to the DELETE, so the DELETE has a partner
                // entry at the same position in both lists.
                parameters.Add(new ArrayList());

                // Replication commands are appended right after the DELETE when both flags are on.
                if(ClsValdaren_db1.replicationActive)
                    if (replicationActive)
                        ReplicateSqlCommands(sqlCmd, ref transactions, ref parameters);

                // Each audit entry appends its own commands after the DELETE and replication
                // commands. No Application.DoEvents call runs in this loop.
                foreach(ClsAudit_logs logRow in logs)
                {
                    logRow.AddSqlCommands(ref transactions, ref parameters);
                }

                return (true);
            }
            catch (Exception e)
            {
                if (debugMode) MessageBox.Show(e.Message);
                if (debugExceptionsMode) throw (e);
                return (false);
            }
        }
    }
    }
}
