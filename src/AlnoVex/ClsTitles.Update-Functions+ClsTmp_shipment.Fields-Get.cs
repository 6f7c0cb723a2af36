/*
 * Reads rows of the titles and tmp_shipment tables into objects, keeping a second copy of each
 * loaded value in oldData, and writes changed titles fields back as an UPDATE. Every reader fills
 * a new object field by field, copies each value into its oldData, then clears the change flags,
 * so a freshly loaded object starts with nothing pending. Update runs the UPDATE at once, while
 * UpdateSqlCommands appends the same command, plus its replication and audit commands, to lists
 * the caller executes later. The tmp_shipment navigation methods (GetNext, GetPrevious, GetFirst,
 * GetLast) turn a column and a value into ordered SQL and let a GetRecord overload read the first
 * matching row. Failures follow one pattern: catch the exception, show its message when debugMode
 * is set, rethrow when debugExceptionsMode is set, otherwise return false.
 */
using System;
using System.Windows.Forms;

namespace AlnoVex
{
    public static partial class ClsValdaren_db1
    {
        public partial class ClsTitles
        {
            /// <summary>
            /// Static, so it is shared by every ClsTitles instance; it is the middle one of three
            /// audit switches that must all be true before Update or UpdateSqlCommands builds a log
            /// entry for a column.
            /// </summary>
            public static bool audit_titles = true;
            /// <summary>
            /// Inside ClsTitles this name refers to this static field, not the outer one;
            /// replication happens only when both ClsValdaren_db1.replicationActive and this flag
            /// are true.
            /// </summary>
            public static bool replicationActive = true;
            /// <summary>
            /// Static lookups that need no ClsTitles instance; every method returns true on a
            /// completed read, even an empty one, and false only after a caught exception.
            /// </summary>
            public static class Functions
            {
                /// <summary>
                /// The condition text goes after WHERE exactly as given, so it must be valid SQL,
                /// e.g. "title_id=5" gives "SELECT * FROM [titles] WHERE title_id=5". Only the
                /// first returned row is read; with no row the out value is null and the result is
                /// still true, so callers must test both the return value and the object.
                /// </summary>
                public static bool GetRecord(string condition, out ClsTitles titles)
                {
                    //Create a null object to return in case of an exception occurs
                    titles = new ClsTitles();
                    //build query for the table record
                    string query = "SELECT * FROM [titles]";
                    query += " WHERE " + condition;
                    try
                    {
                        // Builds a separate engine from ClsValdaren_db1.connectionString for this
                        // single read, instead of the shared sqlEngine that GetRecords and GetAll
                        // use.
                        GenericDBEngine.SqlEngine sq = new GenericDBEngine.SqlEngine(ClsValdaren_db1.connectionString);
                        System.Data.SqlClient.SqlDataReader dr;
                        // A failed read is turned into an exception so it goes through the same
                        // catch handling as any other error.
                        if (!sq.ReadData(query, out dr))
                            throw new Exception("Error in Get function");
                        //Get the values from the data reader
                        if (dr.Read())
                        {
                            // title_id is a plain int, so a database NULL becomes 0, which the
                            // audit logic in Update later treats as "no previous value".
                            if (!Convert.IsDBNull(dr["title_id"]))
                                titles.title_id = Convert.ToInt32(dr["title_id"].ToString());
                            else
                                titles.title_id = 0;
                            // The loaded value becomes the baseline in oldData; Update compares
                            // against it to choose Insert or Update as the audit action type.
                            titles.oldData.title_id = titles.title_id;
                            // title_level is nullable, so a database NULL stays null instead of
                            // becoming 0.
                            if (!Convert.IsDBNull(dr["title_level"]))
                                titles.title_level = System.Convert.ToInt32(dr["title_level"].ToString());
                            else
                                titles.title_level = null;
                            titles.oldData.title_level = titles.title_level;
                            // The column is read as text through ToString; a NULL stays null
                            // rather than becoming an empty string.
                            if (!Convert.IsDBNull(dr["title_name"]))
                                titles.title_name = Convert.ToString(dr["title_name"].ToString());
                            else
                                titles.title_name = null;
                            titles.oldData.title_name = titles.title_name;
                            // Clearing the flags after filling means a just-loaded object makes
                            // Update return true without sending any query until a field is
                            // changed.
                            titles.ResetChangesFlags();
                        }
                        else
                            titles = null;
                        dr.Close();
                        return true;
                    }
                    catch (Exception exc)
                    {
                        // debugMode shows the message to the user; debugExceptionsMode rethrows
                        // it; with both off the failure is reported only through the false return.
                        if (debugMode)
                            System.Windows.Forms.MessageBox.Show(exc.Message);
                        if (debugExceptionsMode)
                            throw exc;
                    }
                    // On any swallowed exception the caller gets null and false, even if a row had
                    // already been partly copied.
                    titles = null;
                    return false;
                }
                /// <summary>
                /// Same reading rules as GetRecord, but every row becomes its own object in the
                /// list. No matching rows gives an empty list and true; an exception gives false,
                /// and the list keeps any objects added before it.
                /// </summary>
                public static bool GetRecords(string condition, out System.Collections.ArrayList titlesRecords)
                {
                    //Create a null object to return in case of an exception occurs
                    titlesRecords = new System.Collections.ArrayList();
                    ClsValdaren_db1.ClsTitles buff;
                    //build query for the table records
                    string query = "SELECT * FROM [titles]";
                    query += " WHERE " + condition;
                    try
                    {
                        //Get all the records in this table
                        System.Data.SqlClient.SqlDataReader dr;
                        // Uses the shared sqlEngine, unlike the single-record GetRecord, which
                        // builds its own engine.
                        if (!sqlEngine.ReadData(query, out dr))
                            throw new Exception("Error in Get function");

                        // Each Read moves to the next row and returns false after the last one,
                        // which ends the loop.
                        while (dr.Read())
                        {
                            // A new object per row is required, because the list holds references,
                            // and reusing one object would leave every entry showing the last row.
                            buff = new ClsValdaren_db1.ClsTitles();
                            //Get the values from the data reader
                            if (!Convert.IsDBNull(dr["title_id"]))
                                buff.title_id = Convert.ToInt32(dr["title_id"].ToString());
                            else
                                buff.title_id = 0;
                            buff.oldData.title_id = buff.title_id;
                            if (!Convert.IsDBNull(dr["title_level"]))
                                buff.title_level = System.Convert.ToInt32(dr["title_level"].ToString());
                            else
                                buff.title_level = null;
                            buff.oldData.title_level = buff.title_level;
                            if (!Convert.IsDBNull(dr["title_name"]))
                                buff.title_name = Convert.ToString(dr["title_name"].ToString());
                            else
                                buff.title_name = null;
                            buff.oldData.title_name = buff.title_name;
                            // Flags are cleared per row so each list entry starts with no pending
                            // changes.
                            buff.ResetChangesFlags();
                            titlesRecords.Add(buff);
                        }
                        dr.Close();
                        return true;
                    }
                    catch (Exception exc)
                    {
                        if (debugMode)
                            System.Windows.Forms.MessageBox.Show(exc.Message);
                        if (debugExceptionsMode)
                            throw exc;
                    }
                    return false;
                }
                /// <summary>
                /// Same as GetRecords but with no WHERE clause, so every row of the table is
                /// returned in whatever order the server gives.
                /// </summary>
                public static bool GetAll(out System.Collections.ArrayList titlesRecords)
                {
                    //Create a null object to return in case of an exception occurs
                    titlesRecords = new System.Collections.ArrayList();
                    ClsValdaren_db1.ClsTitles buff;
                    //build query for the table records
                    string query = "SELECT * FROM [titles]";
                    try
                    {
                        //Get all the records in this table
                        System.Data.SqlClient.SqlDataReader dr;
                        if (!sqlEngine.ReadData(query, out dr))
                            throw new Exception("Error in Get function");

                        while (dr.Read())
                        {
                            buff = new ClsValdaren_db1.ClsTitles();
                            //Get the values from the data reader
                            if (!Convert.IsDBNull(dr["title_id"]))
                                buff.title_id = Convert.ToInt32(dr["title_id"].ToString());
                            else
                                buff.title_id = 0;
                            buff.oldData.title_id = buff.title_id;
                            if (!Convert.IsDBNull(dr["title_level"]))
                                buff.title_level = System.Convert.ToInt32(dr["title_level"].ToString());
                            else
                                buff.title_level = null;
                            buff.oldData.title_level = buff.title_level;
                            if (!Convert.IsDBNull(dr["title_name"]))
                                buff.title_name = Convert.ToString(dr["title_name"].ToString());
                            else
                                buff.title_name = null;
                            buff.oldData.title_name = buff.title_name;
                            buff.ResetChangesFlags();
                            titlesRecords.Add(buff);
                        }
                        dr.Close();
                        if (titlesRecords.Count == 0)
                            buff = null;
                        return true;
                    }
                    catch (Exception exc)
                    {
                        if (debugMode)
                            System.Windows.Forms.MessageBox.Show(exc.Message);
                        if (debugExceptionsMode)
                            throw exc;
                    }
                    return false;
                }
            }
            /// <summary>
            /// Gives the column names as strings for building condition text, e.g.
            /// Column_Names.title_id + "=5" passed to Functions.GetRecord.
            /// </summary>
            public static class Column_Names
            {
                public static string title_id
                {
                    get
                    {
                        return "title_id";
                    }
                }
                public static string title_level
                {
                    get
                    {
                        return "title_level";
                    }
                }
                public static string title_name
                {
                    get
                    {
                        return "title_name";
                    }
                }
            }
            /// <summary>
            /// Update this record in the table, using the prime key in the query
            /// </summary>
            public bool Update()
            {
                //Build the query
                string query = "UPDATE [titles] SET ";
                ClsValdaren_db1.ClsAudit_actions act;
                ClsValdaren_db1.ClsAudit_logs log;
                // Audit entries are gathered here and written only after the UPDATE has run, so a
                // failed UPDATE leaves no log rows.
                System.Collections.ArrayList primeKeysAndValues_for_log = new System.Collections.ArrayList();
                // The record id for every log entry is taken once, before any SQL is built.
                long key = this.df_title_id;
                System.Data.SqlClient.SqlParameter param;
                // Only title_name is sent as a SqlParameter; the numeric columns are written into
                // the query text.
                System.Collections.ArrayList parameters = new System.Collections.ArrayList();
                System.IO.MemoryStream memStream = new System.IO.MemoryStream();
                try
                {
                    // q collects one "column=value," piece per changed field; if it stays empty
                    // nothing is sent.
                    string q = "";
                    // Only columns whose changed flag is set go into the SET list, so untouched
                    // columns keep their database values.
                    if (title_id_changed)
                    {
                        // The int is written as quoted text, e.g. df_title_id 7 gives
                        // "title_id=N'7',", and SQL Server converts it back to the column type.
                        q += "title_id=N'" + this.df_title_id.ToString() + "',";
                        // All three switches must be true: the instance-wide audit flag, the
                        // static audit_titles, and the per-column audit_title_id.
                        if (audit)
                            if (audit_titles)
                                if (audit_title_id)
                                {
                                    act = new ClsValdaren_db1.ClsAudit_actions();
                                    // Looks up the audit action row for this table and column; its
                                    // act_key ties the log entry to that action.
                                    act.GetRecord("act_table_name='titles' AND act_column_name='title_id'", out act);
                                    log = new ClsValdaren_db1.ClsAudit_logs();
                                    log.log_act_key = act.act_key;
                                    // The action type comes from the values as text: a new value
                                    // of 0 means Delete, otherwise an old value of 0 means Insert,
                                    // otherwise Update, e.g. old 0 and new 12 gives Insert, old 12
                                    // and new 15 gives Update.
                                    if (df_title_id.ToString() == "0")
                                        log.log_act_type = ClsAudit_actions.Action_Types.Delete;
                                    else
                                        if (this.oldData.title_id.ToString() == "0")
                                        log.log_act_type = ClsAudit_actions.Action_Types.Insert;
                                    else
                                        log.log_act_type = ClsAudit_actions.Action_Types.Update;
                                    log.log_new_value = this.title_id.ToString();
                                    log.log_user_id = auditUserId;
                                    log.log_rec_id = key;
                                    // Local machine time, taken when the entry is built, not when
                                    // it is saved.
                                    log.log_time = DateTime.Now;
                                    primeKeysAndValues_for_log.Add(log);
                                }
                    }
                    // Same pattern as title_id, e.g. df_title_level 3 gives "title_level=N'3',".
                    if (title_level_changed)
                    {
                        q += "title_level=N'" + this.df_title_level.ToString() + "',";
                        if (audit)
                            if (audit_titles)
                                if (audit_title_level)
                                {
                                    act = new ClsValdaren_db1.ClsAudit_actions();
                                    act.GetRecord("act_table_name='titles' AND act_column_name='title_level'", out act);
                                    log = new ClsValdaren_db1.ClsAudit_logs();
                                    log.log_act_key = act.act_key;
                                    // Same Delete/Insert/Update choice as for title_id, comparing
                                    // the nullable values as text against "0".
                                    if (df_title_level.ToString() == "0")
                                        log.log_act_type = ClsAudit_actions.Action_Types.Delete;
                                    else
                                        if (this.oldData.title_level.ToString() == "0")
                                        log.log_act_type = ClsAudit_actions.Action_Types.Insert;
                                    else
                                        log.log_act_type = ClsAudit_actions.Action_Types.Update;
                                    log.log_new_value = this.title_level.ToString();
                                    log.log_user_id = auditUserId;
                                    log.log_rec_id = key;
                                    log.log_time = DateTime.Now;
                                    primeKeysAndValues_for_log.Add(log);
                                }
                    }
                    if (title_name_changed)
                    {
                        // The name goes through a parameter, so quotes inside it need no escaping;
                        // a null name is sent as an empty string.
                        q += "title_name=@title_name,";
                        param = new System.Data.SqlClient.SqlParameter("@title_name", this.df_title_name ?? "");
                        parameters.Add(param);
                        if (audit)
                            if (audit_titles)
                                if (audit_title_name)
                                {
                                    act = new ClsValdaren_db1.ClsAudit_actions();
                                    act.GetRecord("act_table_name='titles' AND act_column_name='title_name'", out act);
                                    log = new ClsValdaren_db1.ClsAudit_logs();
                                    log.log_act_key = act.act_key;
                                    // For the name, null and empty both count as "no value":
                                    // clearing it logs Delete, and setting a name where there was
                                    // none logs Insert.
                                    if (string.IsNullOrEmpty(df_title_name))
                                        log.log_act_type = ClsAudit_actions.Action_Types.Delete;
                                    else
                                        if (string.IsNullOrEmpty(this.oldData.title_name))
                                        log.log_act_type = ClsAudit_actions.Action_Types.Insert;
                                    else
                                        log.log_act_type = ClsAudit_actions.Action_Types.Update;
                                    log.log_new_value = this.df_title_name ?? "";
                                    log.log_user_id = auditUserId;
                                    log.log_rec_id = key;
                                    log.log_time = DateTime.Now;
                                    primeKeysAndValues_for_log.Add(log);
                                }
                    }
                    // With no changed flags the method reports success without touching the
                    // database, and the collected audit entries are dropped.
                    if (q == "")
                        return true;//No changes done
                    query += q;
                    // Removes the comma left by the last SET piece, e.g. "...SET
                    // title_id=N'7',title_name=@title_name," loses its final comma.
                    if (query[query.Length - 1] == ',')
                        query = query.Substring(0, query.Length - 1);
                    string buff = " WHERE ";
                    // The key pieces are written with a trailing " AND " so more than one key
                    // could be joined; the next line cuts those 5 characters, leaving " WHERE
                    // title_id='7'".
                    buff += "title_id='" + this.df_title_id.ToString() + "' AND ";
                    buff = buff.Substring(0, buff.Length - 5);
                    query += buff;
                    // The overload without a parameter list is used when only the numeric columns
                    // changed, because then the query holds every value in its text.
                    if (parameters.Count == 0)
                    {
                        if (!sqlEngine.NonQueryCommand(query))
                            throw new Exception("Error in Update function");
                    }
                    else
                        if (!sqlEngine.NonQueryCommand(query, parameters))
                        throw new Exception("Error in Update function");

                    // Only after a successful UPDATE is oldData brought in line with the current
                    // values and the flags cleared, so a second Update call sends nothing.
                    oldData.title_id = title_id;
                    oldData.title_level = title_level;
                    oldData.title_name = title_name;
                    ResetChangesFlags();

                    // Replication gets exactly the query text, and parameters if any, that just
                    // ran locally, and only after the local UPDATE succeeded.
                    if (ClsValdaren_db1.replicationActive)
                        if (replicationActive)
                        {
                            if (parameters.Count == 0)
                                Replicate(query);
                            else
                                Replicate(query, parameters);
                        }
                    // Log entries are written one at a time in the order their columns were
                    // checked: title_id, title_level, then title_name.
                    foreach (ClsValdaren_db1.ClsAudit_logs record in primeKeysAndValues_for_log)
                    {
                        // Lets the Windows Forms message loop handle pending events between log
                        // writes, so the UI keeps responding while they are saved.
                        Application.DoEvents();
                        record.Add();
                    }
                    return true;
                }
                catch (Exception exc)
                {
                    if (debugMode)
                        System.Windows.Forms.MessageBox.Show(exc.Message);
                    if (debugExceptionsMode)
                        throw exc;
                }
                return false;
            }
            /// <summary>
            /// Builds the same UPDATE and audit entries as Update but executes nothing; each
            /// command is appended to transactions and its parameter list to parameters, so the two
            /// lists stay index-aligned for the caller's later batch.
            /// </summary>
            public bool UpdateSqlCommands(ref System.Collections.ArrayList transactions, ref System.Collections.ArrayList parameters)
            {
                //Build the query
                string query = "UPDATE [titles] SET ";
                ClsValdaren_db1.ClsAudit_actions act;
                ClsValdaren_db1.ClsAudit_logs log;
                System.Collections.ArrayList primeKeysAndValues_for_log = new System.Collections.ArrayList();
                long key = this.df_title_id;
                System.Data.SqlClient.SqlParameter param;
                // A fresh list per command, so parameters added here belong only to this UPDATE
                // and not to others already in the batch.
                System.Collections.ArrayList currTransactionParameters = new System.Collections.ArrayList();
                System.IO.MemoryStream memStream = new System.IO.MemoryStream();
                try
                {
                    string q = "";
                    if (title_id_changed)
                    {
                        q += "title_id=N'" + this.df_title_id.ToString() + "',";
                        if (audit)
                            if (audit_titles)
                                if (audit_title_id)
                                {
                                    act = new ClsValdaren_db1.ClsAudit_actions();
                                    act.GetRecord("act_table_name='titles' AND act_column_name='title_id'", out act);
                                    log = new ClsValdaren_db1.ClsAudit_logs();
                                    log.log_act_key = act.act_key;
                                    if (df_title_id.ToString() == "0")
                                        log.log_act_type = ClsAudit_actions.Action_Types.Delete;
                                    else
                                        if (this.oldData.title_id.ToString() == "0")
                                        log.log_act_type = ClsAudit_actions.Action_Types.Insert;
                                    else
                                        log.log_act_type = ClsAudit_actions.Action_Types.Update;
                                    log.log_new_value = this.title_id.ToString();
                                    log.log_user_id = auditUserId;
                                    log.log_rec_id = key;
                                    log.log_time = DateTime.Now;
                                    primeKeysAndValues_for_log.Add(log);
                                }
                    }
                    if (title_level_changed)
                    {
                        q += "title_level=N'" + this.df_title_level.ToString() + "',";
                        if (audit)
                            if (audit_titles)
                                if (audit_title_level)
                                {
                                    act = new ClsValdaren_db1.ClsAudit_actions();
                                    act.GetRecord("act_table_name='titles' AND act_column_name='title_level'", out act);
                                    log = new ClsValdaren_db1.ClsAudit_logs();
                                    log.log_act_key = act.act_key;
                                    if (df_title_level.ToString() == "0")
                                        log.log_act_type = ClsAudit_actions.Action_Types.Delete;
                                    else
                                        if (this.oldData.title_level.ToString() == "0")
                                        log.log_act_type = ClsAudit_actions.Action_Types.Insert;
                                    else
                                        log.log_act_type = ClsAudit_actions.Action_Types.Update;
                                    log.log_new_value = this.title_level.ToString();
                                    log.log_user_id = auditUserId;
                                    log.log_rec_id = key;
                                    log.log_time = DateTime.Now;
                                    primeKeysAndValues_for_log.Add(log);
                                }
                    }
                    // As in Update, the name travels as @title_name and null becomes an empty
                    // string.
                    if (title_name_changed)
                    {
                        q += "title_name=@title_name,";
                        param = new System.Data.SqlClient.SqlParameter("@title_name", this.df_title_name ?? "");
                        currTransactionParameters.Add(param);
                        if (audit)
                            if (audit_titles)
                                if (audit_title_name)
                                {
                                    act = new ClsValdaren_db1.ClsAudit_actions();
                                    act.GetRecord("act_table_name='titles' AND act_column_name='title_name'", out act);
                                    log = new ClsValdaren_db1.ClsAudit_logs();
                                    log.log_act_key = act.act_key;
                                    if (string.IsNullOrEmpty(df_title_name))
                                        log.log_act_type = ClsAudit_actions.Action_Types.Delete;
                                    else
                                        if (string.IsNullOrEmpty(this.oldData.title_name))
                                        log.log_act_type = ClsAudit_actions.Action_Types.Insert;
                                    else
                                        log.log_act_type = ClsAudit_actions.Action_Types.Update;
                                    log.log_new_value = this.df_title_name ?? "";
                                    log.log_user_id = auditUserId;
                                    log.log_rec_id = key;
                                    log.log_time = DateTime.Now;
                                    primeKeysAndValues_for_log.Add(log);
                                }
                    }
                    // No changed flags means nothing is appended to either list, and the result is
                    // true.
                    if (q == "")
                        return true;//No changes done
                    query += q;
                    if (query[query.Length - 1] == ',')
                        query = query.Substring(0, query.Length - 1);
                    string buff = " WHERE ";
                    buff += "title_id='" + this.df_title_id.ToString() + "' AND ";
                    buff = buff.Substring(0, buff.Length - 5);
                    query += buff;

                    // The query and its parameter list are added as a pair, even when the list is
                    // empty, which keeps entry i of parameters matched with entry i of
                    // transactions.
                    transactions.Add(query);
                    parameters.Add(currTransactionParameters);

                    // oldData and the flags are updated when the command is queued, not when the
                    // batch runs, so calling this twice queues the UPDATE only once.
                    oldData.title_id = title_id;
                    oldData.title_level = title_level;
                    oldData.title_name = title_name;
                    ResetChangesFlags();

                    // Replication commands are appended right after the UPDATE, so they run in
                    // that order within the batch.
                    if (ClsValdaren_db1.replicationActive)
                        if (replicationActive)
                        {
                            if (currTransactionParameters.Count == 0)
                                ReplicateSqlCommands(query, ref transactions, ref parameters);
                            else
                                ReplicateSqlCommands(query, currTransactionParameters, ref transactions, ref parameters);
                        }
                    // Audit log inserts are appended last, after the UPDATE and any replication
                    // commands.
                    foreach (ClsValdaren_db1.ClsAudit_logs record in primeKeysAndValues_for_log)
                    {
                        Application.DoEvents();
                        record.AddSqlCommands(ref transactions, ref parameters);
                    }
                    return true;
                }
                catch (Exception exc)
                {
                    if (debugMode)
                        System.Windows.Forms.MessageBox.Show(exc.Message);
                    if (debugExceptionsMode)
                        throw exc;
                }
                return false;
            }
            /// <summary>
            /// Holds the values as last loaded or saved; a title_id of 0 is read by the audit logic
            /// as "no previous value", which turns a later change into an Insert.
            /// </summary>
            private class OldData
            {
                public int title_id = 0;
                public Nullable<int> title_level = null;
                public string title_name;
                public OldData() { }
            }
        }
        public partial class ClsTmp_shipment
        {
            /// <summary>
            /// Default query text, which callers can replace through BasicQueryString.
            /// </summary>
            private string basicQueryString = "SELECT * FROM [tmp_shipment]";
            /// <summary>
            /// Each entry is a full SQL query string; DependanciesExist runs them in list order.
            /// </summary>
            public System.Collections.ArrayList relationshipChecks = new System.Collections.ArrayList();
            /// <summary>
            /// Each df_ field is paired with a _changed flag that its property setter raises and
            /// ResetChangesFlags clears.
            /// </summary>
            private long df_ship_id;
            private bool ship_id_changed = false;
            private DateTime df_ship_date;
            private bool ship_date_changed = false;
            private long df_ship_destination;
            private bool ship_destination_changed = false;
            private long df_ship_supplier;
            private bool ship_supplier_changed = false;
            private double df_ship_cost;
            private bool ship_cost_changed = false;
            /// <summary>
            /// Per-column audit switches; all start false.
            /// </summary>
            private bool audit_ship_id = false;
            private bool audit_ship_date = false;
            private bool audit_ship_destination = false;
            private bool audit_ship_supplier = false;
            private bool audit_ship_cost = false;
            /// <summary>
            /// Receives every value the setters store, so it always holds the last value assigned
            /// through a property.
            /// </summary>
            private ClsTmp_shipment.OldData oldData = new ClsTmp_shipment.OldData();
            public ClsTmp_shipment()
            {
            }
            /// <summary>
            /// Runs each query in relationshipChecks and stops at the first one that finds data,
            /// returning true with the out value true. If every query finds nothing, the out value
            /// is what the last DataExists call set. With an empty list the loop never runs and the
            /// out value keeps its initial true. A failed DataExists call returns false at once.
            /// </summary>
            public bool DependanciesExist(out bool dependancyExists)
            {
                // Starting at true means an early false return, or an exception, leaves the out
                // value true.
                dependancyExists = true;
                try
                {
                    foreach (string query in this.relationshipChecks)
                    {
                        if (!sqlEngine.DataExists(query, out dependancyExists))
                            return false;
                        if (dependancyExists)
                            return true;
                    }

                    return true;
                }
                catch (Exception exc)
                {
                    if (debugMode)
                        System.Windows.Forms.MessageBox.Show(exc.Message);
                    if (debugExceptionsMode)
                        throw exc;
                }
                return false;
            }
            /// <summary>
            /// Returns the table name, so list controls or logs that call ToString show
            /// "tmp_shipment".
            /// </summary>
            public override string ToString()
            {
                return "tmp_shipment";
            }
            public string BasicQueryString
            {
                get
                {
                    return this.basicQueryString;
                }
                set
                {
                    this.basicQueryString = value;
                }
            }
            /// <summary>
            /// Clears every change flag without touching oldData or the values themselves.
            /// </summary>
            public void ResetChangesFlags()
            {
                ship_id_changed = false;
                ship_date_changed = false;
                ship_destination_changed = false;
                ship_supplier_changed = false;
                ship_cost_changed = false;
            }
            /// <summary>
            /// Always stores the value and raises the flag, even when it equals the current value.
            /// </summary>
            public long ship_id
            {
                get
                {
                    return this.df_ship_id;
                }
                set
                {
                    this.df_ship_id = value;
                    this.oldData.ship_id = value;
                    this.ship_id_changed = true;
                }
            }
            /// <summary>
            /// Stores the value and raises the flag only when it differs from oldData.ship_date;
            /// since the setter also writes oldData, that is the previous value set through this
            /// property, so assigning the same date twice raises nothing.
            /// </summary>
            public DateTime ship_date
            {
                get
                {
                    return this.df_ship_date;
                }
                set
                {
                    if (this.oldData.ship_date != value)
                    {
                        this.df_ship_date = value;
                        this.oldData.ship_date = value;
                        this.ship_date_changed = true;
                    }
                }
            }
            /// <summary>
            /// Like ship_id: every assignment sets the value, oldData and the flag, whether or not
            /// the value changed.
            /// </summary>
            public long ship_destination
            {
                get
                {
                    return this.df_ship_destination;
                }
                set
                {
                    this.df_ship_destination = value;
                    this.oldData.ship_destination = value;
                    this.ship_destination_changed = true;
                }
            }
            public long ship_supplier
            {
                get
                {
                    return this.df_ship_supplier;
                }
                set
                {
                    this.df_ship_supplier = value;
                    this.oldData.ship_supplier = value;
                    this.ship_supplier_changed = true;
                }
            }
            /// <summary>
            /// Same guarded pattern as ship_date, using exact double equality, so 1.0 then 1.0
            /// raises the flag only once.
            /// </summary>
            public double ship_cost
            {
                get
                {
                    return this.df_ship_cost;
                }
                set
                {
                    if (this.oldData.ship_cost != value)
                    {
                        this.df_ship_cost = value;
                        this.oldData.ship_cost = value;
                        this.ship_cost_changed = true;
                    }
                }
            }
            /// <summary>
            /// Get a tmp_shipment record from a given data reader
            /// </summary>
            /// <param name="dr">Data Reader</param>
            /// <param name="tmp_shipment">tmp_shipment instance to fill</param>
            public bool GetRecord(System.Data.SqlClient.SqlDataReader dr, out ClsValdaren_db1.ClsTmp_shipment tmp_shipment)
            {
                //Create a null object to return in case of an exception occurs
                tmp_shipment = new ClsValdaren_db1.ClsTmp_shipment();
                // Reads just the next row of a reader the caller opened and does not close it;
                // GetFirst and GetLast close it afterwards. No remaining row gives null and true.
                try
                {
                    //Get the values from the data reader
                    if (dr.Read())
                    {
                        // The value goes through its text form and is parsed back as Int64; a NULL
                        // becomes 0.
                        if (!Convert.IsDBNull(dr["ship_id"]))
                            tmp_shipment.ship_id = System.Convert.ToInt64(dr["ship_id"].ToString());
                        else
                            tmp_shipment.ship_id = 0;
                        // The setter has already written oldData.ship_id; this line sets the same
                        // value again.
                        tmp_shipment.oldData.ship_id = tmp_shipment.ship_id;

                        // The date is turned into text and parsed back with the current culture; a
                        // NULL becomes the default DateTime value.
                        if (!Convert.IsDBNull(dr["ship_date"]))
                            tmp_shipment.ship_date = Convert.ToDateTime(dr["ship_date"].ToString());
                        else
                            tmp_shipment.ship_date = new DateTime();
                        tmp_shipment.oldData.ship_date = tmp_shipment.ship_date;

                        if (!Convert.IsDBNull(dr["ship_destination"]))
                            tmp_shipment.ship_destination = Convert.ToInt64(dr["ship_destination"].ToString());
                        else
                            tmp_shipment.ship_destination = 0;
                        tmp_shipment.oldData.ship_destination = tmp_shipment.ship_destination;

                        if (!Convert.IsDBNull(dr["ship_supplier"]))
                            tmp_shipment.ship_supplier = Convert.ToInt64(dr["ship_supplier"].ToString());
                        else
                            tmp_shipment.ship_supplier = 0;
                        tmp_shipment.oldData.ship_supplier = tmp_shipment.ship_supplier;

                        // The cost also goes through text before being parsed as a double; a NULL
                        // becomes 0.
                        if (!Convert.IsDBNull(dr["ship_cost"]))
                            tmp_shipment.ship_cost = Convert.ToDouble(dr["ship_cost"].ToString());
                        else
                            tmp_shipment.ship_cost = 0;
                        tmp_shipment.oldData.ship_cost = tmp_shipment.ship_cost;
                        // Every setter above raised its flag, so they are cleared here to mark the
                        // loaded object as unchanged.
                        tmp_shipment.ResetChangesFlags();
                    }
                    else
                        tmp_shipment = null;
                    return true;
                }
                catch (Exception exc)
                {
                    if (debugMode)
                        System.Windows.Forms.MessageBox.Show(exc.Message);
                    if (debugExceptionsMode)
                        throw exc;
                }
                // Any swallowed exception leaves the caller with null and false.
                tmp_shipment = null;
                return false;
            }

            /// <summary>
            /// Get a tmp_shipment record from this table
            /// using a condition
            /// </summary>
            /// <param name="condition">Condition to use</param>
            /// <param name="tmp_shipment">tmp_shipment instance to fill</param>
            public bool GetRecord(string condition, out ClsValdaren_db1.ClsTmp_shipment tmp_shipment)
            {
                //build query for the table record
                string query = "SELECT * FROM [tmp_shipment]";
                // The condition is appended verbatim, and it may carry an ORDER BY, which is how
                // GetNext and GetPrevious choose which row comes first.
                query += " WHERE " + condition;
                //Create a null object to return in case of an exception occurs
                tmp_shipment = new ClsValdaren_db1.ClsTmp_shipment();
                try
                {
                    // A separate engine is built for this one read from
                    // ClsValdaren_db1.connectionString.
                    GenericDBEngine.SqlEngine sq = new GenericDBEngine.SqlEngine(ClsValdaren_db1.connectionString);
                    System.Data.SqlClient.SqlDataReader dr;
                    // A failed read becomes an exception so it is handled by the catch below.
                    if (!sq.ReadData(query, out dr))
                        throw new Exception("Error in Get function");
                    //Get the values from the data reader
                    if (dr.Read())
                    {
                        if (!Convert.IsDBNull(dr["ship_id"]))
                            tmp_shipment.ship_id = System.Convert.ToInt64(dr["ship_id"].ToString());
                        else
                            tmp_shipment.ship_id = 0;
                        tmp_shipment.oldData.ship_id = tmp_shipment.ship_id;

                        if (!Convert.IsDBNull(dr["ship_date"]))
                            tmp_shipment.ship_date = Convert.ToDateTime(dr["ship_date"].ToString());
                        else
                            tmp_shipment.ship_date = new DateTime();
                        tmp_shipment.oldData.ship_date = tmp_shipment.ship_date;

                        if (!Convert.IsDBNull(dr["ship_destination"]))
                            tmp_shipment.ship_destination = Convert.ToInt64(dr["ship_destination"].ToString());
                        else
                            tmp_shipment.ship_destination = 0;
                        tmp_shipment.oldData.ship_destination = tmp_shipment.ship_destination;

                        if (!Convert.IsDBNull(dr["ship_supplier"]))
                            tmp_shipment.ship_supplier = Convert.ToInt64(dr["ship_supplier"].ToString());
                        else
                            tmp_shipment.ship_supplier = 0;
                        tmp_shipment.oldData.ship_supplier = tmp_shipment.ship_supplier;

                        if (!Convert.IsDBNull(dr["ship_cost"]))
                            tmp_shipment.ship_cost = Convert.ToDouble(dr["ship_cost"].ToString());
                        else
                            tmp_shipment.ship_cost = 0;
                        tmp_shipment.oldData.ship_cost = tmp_shipment.ship_cost;
                        tmp_shipment.ResetChangesFlags();
                    }
                    else
                        tmp_shipment = null;
                    // Only the first row is used; closing the reader discards any further matching
                    // rows.
                    dr.Close();
                    return true;
                }
                catch (Exception exc)
                {
                    if (debugMode)
                        System.Windows.Forms.MessageBox.Show(exc.Message);
                    if (debugExceptionsMode)
                        throw exc;
                }
                tmp_shipment = null;
                return false;
            }

            /// <summary>
            /// Get all tmp_shipment records from this table
            /// using a condition
            /// </summary>
            /// <param name="condition">Condition to use</param>
            /// <param name="tmp_shipmentRecords">records of tmp_shipment that answer the QUERY</param>
            public bool GetRecords(string condition, out System.Collections.ArrayList tmp_shipmentRecords)
            {
                //Create a null object to return in case of an exception occurs
                tmp_shipmentRecords = new System.Collections.ArrayList();
                ClsValdaren_db1.ClsTmp_shipment buff;
                //build query for the table records
                string query = "SELECT * FROM [tmp_shipment]";
                query += " WHERE " + condition;
                try
                {
                    //Get all the records in this table
                    System.Data.SqlClient.SqlDataReader dr;
                    // Uses the shared sqlEngine for the reader.
                    if (!sqlEngine.ReadData(query, out dr))
                        throw new Exception("Error in Get function");

                    while (dr.Read())
                    {
                        // A new object per row, so the list entries do not share state.
                        buff = new ClsValdaren_db1.ClsTmp_shipment();
                        //Get the values from the data reader
                        if (!Convert.IsDBNull(dr["ship_id"]))
                            buff.ship_id = System.Convert.ToInt64(dr["ship_id"].ToString());
                        else
                            buff.ship_id = 0;
                        buff.oldData.ship_id = buff.ship_id;

                        if (!Convert.IsDBNull(dr["ship_date"]))
                            buff.ship_date = Convert.ToDateTime(dr["ship_date"].ToString());
                        else
                            buff.ship_date = new DateTime();
                        buff.oldData.ship_date = buff.ship_date;

                        if (!Convert.IsDBNull(dr["ship_destination"]))
                            buff.ship_destination = Convert.ToInt64(dr["ship_destination"].ToString());
                        else
                            buff.ship_destination = 0;
                        buff.oldData.ship_destination = buff.ship_destination;

                        if (!Convert.IsDBNull(dr["ship_supplier"]))
                            buff.ship_supplier = Convert.ToInt64(dr["ship_supplier"].ToString());
                        else
                            buff.ship_supplier = 0;
                        buff.oldData.ship_supplier = buff.ship_supplier;

                        if (!Convert.IsDBNull(dr["ship_cost"]))
                            buff.ship_cost = Convert.ToDouble(dr["ship_cost"].ToString());
                        else
                            buff.ship_cost = 0;
                        buff.oldData.ship_cost = buff.ship_cost;
                        // Clears the flags the setters raised while this row was being copied.
                        buff.ResetChangesFlags();
                        tmp_shipmentRecords.Add(buff);
                    }
                    dr.Close();
                    return true;
                }
                catch (Exception exc)
                {
                    if (debugMode)
                        System.Windows.Forms.MessageBox.Show(exc.Message);
                    if (debugExceptionsMode)
                        throw exc;
                }
                return false;
            }

            /// <summary>
            /// Get all tmp_shipment records from this table
            /// </summary>
            /// <param name="tmp_shipmentRecords">records of tmp_shipment </param>
            public bool GetAll(out System.Collections.ArrayList tmp_shipmentRecords)
            {
                //Create a null object to return in case of an exception occurs
                tmp_shipmentRecords = new System.Collections.ArrayList();
                ClsValdaren_db1.ClsTmp_shipment buff;
                //build query for the table records
                string query = "SELECT * FROM [tmp_shipment]";
                try
                {
                    //Get all the records in this table
                    System.Data.SqlClient.SqlDataReader dr;
                    if (!sqlEngine.ReadData(query, out dr))
                        throw new Exception("Error in Get function");
                    // Rows are added in whatever order the server returns them, since the query
                    // has no ORDER BY.
                    while (dr.Read())
                    {
                        buff = new ClsValdaren_db1.ClsTmp_shipment();
                        //Get the values from the data reader
                        if (!Convert.IsDBNull(dr["ship_id"]))
                            buff.ship_id = System.Convert.ToInt64(dr["ship_id"].ToString());
                        else
                            buff.ship_id = 0;
                        buff.oldData.ship_id = buff.ship_id;

                        if (!Convert.IsDBNull(dr["ship_date"]))
                            buff.ship_date = Convert.ToDateTime(dr["ship_date"].ToString());
                        else
                            buff.ship_date = new DateTime();
                        buff.oldData.ship_date = buff.ship_date;

                        if (!Convert.IsDBNull(dr["ship_destination"]))
                            buff.ship_destination = Convert.ToInt64(dr["ship_destination"].ToString());
                        else
                            buff.ship_destination = 0;
                        buff.oldData.ship_destination = buff.ship_destination;

                        if (!Convert.IsDBNull(dr["ship_supplier"]))
                            buff.ship_supplier = Convert.ToInt64(dr["ship_supplier"].ToString());
                        else
                            buff.ship_supplier = 0;
                        buff.oldData.ship_supplier = buff.ship_supplier;

                        if (!Convert.IsDBNull(dr["ship_cost"]))
                            buff.ship_cost = Convert.ToDouble(dr["ship_cost"].ToString());
                        else
                            buff.ship_cost = 0;
                        buff.oldData.ship_cost = buff.ship_cost;
                        buff.ResetChangesFlags();
                        tmp_shipmentRecords.Add(buff);
                    }
                    dr.Close();
                    if (tmp_shipmentRecords.Count == 0)
                        buff = null;
                    return true;
                }
                catch (Exception exc)
                {
                    if (debugMode)
                        System.Windows.Forms.MessageBox.Show(exc.Message);
                    if (debugExceptionsMode)
                        throw exc;
                }
                return false;
            }

            /// <summary>
            /// Get and return the record following the given value of a column
            /// </summary>
            /// <param name="colName">Column to order by</param>
            /// <param name="cmpValue">Value to compare with</param>
            /// <param name="nextRecord">Next row after the given value</param>
            /// <returns>Returns false if an exception occurred</returns>

            public bool GetNext(string colName, string cmpValue, out ClsValdaren_db1.ClsTmp_shipment nextRecord)
            {
                // Builds e.g. "ship_id>'10' ORDER BY ship_id" for colName ship_id and cmpValue
                // "10", so GetRecord takes the smallest value above 10. Quotes in cmpValue are
                // doubled ("O'Neil" becomes 'O''Neil'), a null cmpValue compares against '', and
                // colName is inserted as given. When nothing follows, the result is true with a
                // null record.
                return GetRecord(colName + ">'" + (cmpValue ?? "").Replace("'", "''") + "' ORDER BY " + colName, out nextRecord);
            }

            /// <summary>
            /// Get and return the record following the given value of a column
            /// </summary>
            /// <param name="colName">Column to order by</param>
            /// <param name="cmpValue">Value to compare with</param>
            /// <param name="sqlCondition">an sql contition that should be valid for the next record</param>
            /// <param name="nextRecord">Next row after the given value</param>
            /// <returns>Returns false if an exception occurred</returns>

            public bool GetNext(string colName, string cmpValue, string sqlCondition, out ClsValdaren_db1.ClsTmp_shipment nextRecord)
            {
                // sqlCondition is joined with AND without brackets, so a condition that contains
                // OR must be wrapped in parentheses by the caller to apply to the whole
                // comparison.
                return GetRecord(colName + ">'" + (cmpValue ?? "").Replace("'", "''") + "' AND " + sqlCondition + " ORDER BY " + colName, out nextRecord);
            }

            /// <summary>
            /// Get and return the record preceding the given value of a column
            /// </summary>
            /// <param name="colName">Column to order by</param>
            /// <param name="cmpValue">Value to compare with</param>
            /// <param name="prevRecord">Previous row before the given value</param>
            /// <returns>Returns false if an exception occurred</returns>

            public bool GetPrevious(string colName, string cmpValue, out ClsValdaren_db1.ClsTmp_shipment prevRecord)
            {
                // Reverses the comparison and sorts descending, so the first row read is the
                // largest value below cmpValue, e.g. "ship_id<'10' ORDER BY ship_id DESC".
                return GetRecord(colName + "<'" + (cmpValue ?? "").Replace("'", "''") + "' ORDER BY " + colName + " DESC", out prevRecord);
            }

            /// <summary>
            /// Get and return the record preceding the given value of a column
            /// </summary>
            /// <param name="colName">Column to order by</param>
            /// <param name="cmpValue">Value to compare with</param>
            /// <param name="sqlCondition">an sql contition that should be valid for the previous record</param>
            /// <param name="prevRecord">Previous row before the given value</param>
            /// <returns>Returns false if an exception occurred</returns>

            public bool GetPrevious(string colName, string cmpValue, string sqlCondition, out ClsValdaren_db1.ClsTmp_shipment prevRecord)
            {
                // Same bracketing rule for sqlCondition as in GetNext.
                return GetRecord(colName + "<'" + (cmpValue ?? "").Replace("'", "''") + "' AND " + sqlCondition + " ORDER BY " + colName + " DESC", out prevRecord);
            }

            /// <summary>
            /// Get and return the first record ordered by the given column
            /// </summary>
            /// <param name="firstRecord">First row in the given order</param>
            /// <returns>Returns false if the data could not be read</returns>

            public bool GetFirst(string colName, out ClsValdaren_db1.ClsTmp_shipment firstRecord)
            {
                // Set before anything else so every return path has a value; an empty table leaves
                // it null with a true result.
                firstRecord = null;
                System.Data.SqlClient.SqlDataReader dr;
                // A failed read returns false directly instead of throwing, unlike the GetRecord
                // overloads, which route it through an exception.
                if (!sqlEngine.ReadData("SELECT * FROM [tmp_shipment] ORDER BY " + colName, out dr))
                    return false;
                // This method has no catch, so the exception raised here, or one rethrown from
                // GetRecord in debugExceptionsMode, reaches the caller.
                if (!GetRecord(dr, out firstRecord))
                    throw new Exception("Error in Get function");
                // The reader is closed here because the reader-based GetRecord leaves it open.
                dr.Close();
                return true;
            }

            /// <summary>
            /// Get and return the first record ordered by the given column
            /// </summary>
            /// <param name="firstRecord">First row in the given order</param>
            /// <returns>Returns false if the data could not be read</returns>

            public bool GetFirst(string colName, string sqlCondition, out ClsValdaren_db1.ClsTmp_shipment firstRecord)
            {
                firstRecord = null;
                System.Data.SqlClient.SqlDataReader dr;
                // sqlCondition comes right after WHERE and colName after ORDER BY, both inserted
                // as given, e.g. "ship_cost>100" and "ship_date".
                if (!sqlEngine.ReadData("SELECT * FROM [tmp_shipment] WHERE " + sqlCondition + " ORDER BY " + colName, out dr))
                    return false;
                if (!GetRecord(dr, out firstRecord))
                    throw new Exception("Error in Get function");
                dr.Close();
                return true;
            }

            /// <summary>
            /// Get and return the last record ordered by the given column
            /// </summary>
            /// <param name="lastRecord">Last row in the given order</param>
            /// <returns>Returns false if the data could not be read</returns>

            public bool GetLast(string colName, out ClsValdaren_db1.ClsTmp_shipment lastRecord)
            {
                lastRecord = null;
                System.Data.SqlClient.SqlDataReader dr;
                // Sorting descending makes the first row read the last row in ascending order of
                // colName.
                if (!sqlEngine.ReadData("SELECT * FROM [tmp_shipment] ORDER BY " + colName + " DESC", out dr))
                    return false;
                if (!GetRecord(dr, out lastRecord))
                    throw new Exception("Error in Get function");
                dr.Close();
                return true;
            }

            /// <summary>
            /// Get and return the last record ordered by the given column
            /// </summary>
            /// <param name="lastRecord">Last row in the given order</param>
            /// <returns>Returns false if the data could not be read</returns>

            public bool GetLast(string colName, string sqlCondition, out ClsValdaren_db1.ClsTmp_shipment lastRecord)
            {
                lastRecord = null;
                System.Data.SqlClient.SqlDataReader dr;
                // Same pattern as the filtered GetFirst, but descending, so the row read is the
                // last one matching sqlCondition.
                if (!sqlEngine.ReadData("SELECT * FROM [tmp_shipment] WHERE " + sqlCondition + " ORDER BY " + colName + " DESC", out dr))
                    return false;
                if (!GetRecord(dr, out lastRecord))
                    throw new Exception("Error in Get function");
                dr.Close();
                return true;
            }
        }
    }
}
