/*
 * Reads rows of the [client] table into ClsClient objects and inserts new rows from one. Every
 * read method builds SELECT text, runs it through SqlEngine.ReadData, copies each column into the
 * matching field with a DBNull check, mirrors the value into oldData and then calls
 * ResetChangesFlags. The next, previous, first and last lookups only compose a WHERE/ORDER BY text
 * and hand it, or an open reader, to other GetRecord overloads. Add goes the other way: it uses
 * the *_changed flags to pick columns, executes one INSERT, then refreshes oldData, optionally
 * replicates the statement and saves audit log entries. Most methods catch errors, showing them
 * when debugMode is set, rethrowing when debugExceptionsMode is set and otherwise returning false;
 * GetFirst and GetLast do not catch.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Collections;
using System.Xml.Serialization;
using System.Windows.Forms;
using System.Security;
using Microsoft.Win32;
using GenericDBEngine;

namespace AlnoVex
{
    public static partial class ClsValdaren_db1
    {
        public partial class ClsClient
        {
            /// <summary>
            /// Reloads this object from the [client] row whose client_id equals df_client_id,
            /// overwriting every mapped field and its oldData copy. It returns true only when a row
            /// was found and all columns converted. A missing row is raised internally as "Record
            /// not found" and so ends as false, unlike the out overload below, which reports a
            /// missing row as true with a null result.
            /// </summary>
            public bool GetRecord()
            {
                string whereClause;
                try
                {
                    // The clause is built as "condition AND " pieces and then trimmed: Substring
                    // drops the last five characters, which are exactly " AND ". With df_client_id
                    // 42 the text goes from " WHERE client_id='42' AND " to " WHERE
                    // client_id='42'", so the query becomes SELECT * FROM [client] WHERE
                    // client_id='42'.
                    whereClause = " WHERE ";
                    whereClause = whereClause + "client_id='" + df_client_id + "' AND ";
                    whereClause = whereClause.Substring(0, whereClause.Length - 5);
                    string query = "SELECT * FROM [client]" + whereClause;
                    try
                    {
                        // A fresh SqlEngine built on connectionString is used here, rather than
                        // the shared sqlEngine field that the list and navigation methods use.
                        SqlEngine sqlEngine = new SqlEngine(connectionString);
                        // A false return from ReadData is turned into an exception so it reaches
                        // the same catch path as a conversion error and ends as a false return.
                        if (!sqlEngine.ReadData(query, out SqlDataReader sqlDataReader))
                        {
                            throw new Exception("Error in Get function");
                        }
                        // Only the first row is read; if more than one row matched, the rest are
                        // ignored.
                        if (sqlDataReader.Read())
                        {
                            // Each column follows the same pattern: a DBNull becomes the field's
                            // empty value (0 for client_id, null for the others), otherwise the
                            // value is converted through its string form. client_id goes through
                            // Convert.ToInt64, so a stored value whose text is not a whole number
                            // raises FormatException and the method returns false.
                            if (!Convert.IsDBNull(sqlDataReader["client_id"]))
                            {
                                client_id = Convert.ToInt64(sqlDataReader["client_id"].ToString());
                            }
                            else
                            {
                                client_id = 0L;
                            }
                            // oldData keeps the value as loaded, so right after a read it matches
                            // the live field.
                            oldData.client_id = client_id;
                            if (!Convert.IsDBNull(sqlDataReader["client_name"]))
                            {
                                // The value is turned to text with ToString first, so whatever SQL
                                // type the column has, client_name receives its string form.
                                client_name = Convert.ToString(sqlDataReader["client_name"].ToString());
                            }
                            else
                            {
                                client_name = null;
                            }
                            oldData.client_name = client_name;
                            if (!Convert.IsDBNull(sqlDataReader["client_phone1"]))
                            {
                                client_phone1 = Convert.ToString(sqlDataReader["client_phone1"].ToString());
                            }
                            else
                            {
                                client_phone1 = null;
                            }
                            oldData.client_phone1 = client_phone1;
                            if (!Convert.IsDBNull(sqlDataReader["client_phone2"]))
                            {
                                client_phone2 = Convert.ToString(sqlDataReader["client_phone2"].ToString());
                            }
                            else
                            {
                                client_phone2 = null;
                            }
                            oldData.client_phone2 = client_phone2;
                            if (!Convert.IsDBNull(sqlDataReader["client_mobile"]))
                            {
                                client_mobile = Convert.ToString(sqlDataReader["client_mobile"].ToString());
                            }
                            else
                            {
                                client_mobile = null;
                            }
                            oldData.client_mobile = client_mobile;
                            if (!Convert.IsDBNull(sqlDataReader["client_address"]))
                            {
                                client_address = Convert.ToString(sqlDataReader["client_address"].ToString());
                            }
                            else
                            {
                                client_address = null;
                            }
                            oldData.client_address = client_address;
                            if (!Convert.IsDBNull(sqlDataReader["client_email"]))
                            {
                                client_email = Convert.ToString(sqlDataReader["client_email"].ToString());
                            }
                            else
                            {
                                client_email = null;
                            }
                            oldData.client_email = client_email;
                            // client_state is converted with Convert.ToByte, so the stored value
                            // must parse to 0–255; anything larger throws OverflowException and
                            // the read returns false, even though the earlier fields have already
                            // been overwritten.
                            if (!Convert.IsDBNull(sqlDataReader["client_state"]))
                            {
                                client_state = Convert.ToByte(sqlDataReader["client_state"].ToString());
                            }
                            else
                            {
                                client_state = null;
                            }
                            oldData.client_state = client_state;
                            // Runs only after every field and its oldData copy are set.
                            ResetChangesFlags();
                        }
                        else
                        {
                            // The reader is closed here because the throw below skips the Close
                            // further down.
                            sqlDataReader.Close();
                            throw new Exception("Record not found");
                        }
                        sqlDataReader.Close();
                        return true;
                    }
                    catch (Exception ex2)
                    {
                        // Handles errors raised inside the query block; without
                        // debugExceptionsMode the flow falls through to the return false below.
                        if (debugMode)
                        {
                            MessageBox.Show(ex2.Message);
                        }
                        if (debugExceptionsMode)
                        {
                            throw ex2;
                        }
                    }
                    return false;
                }
                catch (Exception ex3)
                {
                    // A rethrow from the inner handler lands here, so with debugMode and
                    // debugExceptionsMode both on, the same message is shown twice before the
                    // exception leaves the method.
                    if (debugMode)
                    {
                        MessageBox.Show(ex3.Message);
                    }
                    if (debugExceptionsMode)
                    {
                        throw ex3;
                    }
                    return false;
                }
            }

            /// <summary>
            /// Reads the same df_client_id row as the parameterless overload but fills a new
            /// ClsClient instead of this one, leaving this object's fields untouched. A missing row
            /// still returns true with client set to null, so callers must test client for null,
            /// not just the return value; only a failed read or a conversion error returns false.
            /// </summary>
            public bool GetRecord(out ClsClient client)
            {
                // Same trim as above: the trailing " AND " is cut, leaving " WHERE client_id='"
                // followed by df_client_id and a closing quote.
                string whereClause = " WHERE ";
                whereClause = whereClause + "client_id='" + df_client_id + "' AND ";
                whereClause = whereClause.Substring(0, whereClause.Length - 5);
                // The result object is created before the query, with df_client_id passed to its
                // constructor, and is replaced by null on a missing row or any caught error.
                client = new ClsClient(df_client_id);
                string query = "SELECT * FROM [client]" + whereClause;
                try
                {
                    SqlEngine sqlEngine = new SqlEngine(connectionString);
                    if (!sqlEngine.ReadData(query, out SqlDataReader sqlDataReader))
                    {
                        throw new Exception("Error in Get function");
                    }
                    if (sqlDataReader.Read())
                    {
                        // Field mapping mirrors the parameterless overload but writes to client
                        // and client.oldData; DBNull gives 0 for client_id and null elsewhere.
                        if (!Convert.IsDBNull(sqlDataReader["client_id"]))
                        {
                            client.client_id = Convert.ToInt64(sqlDataReader["client_id"].ToString());
                        }
                        else
                        {
                            client.client_id = 0L;
                        }
                        client.oldData.client_id = client.client_id;
                        if (!Convert.IsDBNull(sqlDataReader["client_name"]))
                        {
                            client.client_name = Convert.ToString(sqlDataReader["client_name"].ToString());
                        }
                        else
                        {
                            client.client_name = null;
                        }
                        client.oldData.client_name = client.client_name;
                        if (!Convert.IsDBNull(sqlDataReader["client_phone1"]))
                        {
                            client.client_phone1 = Convert.ToString(sqlDataReader["client_phone1"].ToString());
                        }
                        else
                        {
                            client.client_phone1 = null;
                        }
                        client.oldData.client_phone1 = client.client_phone1;
                        if (!Convert.IsDBNull(sqlDataReader["client_phone2"]))
                        {
                            client.client_phone2 = Convert.ToString(sqlDataReader["client_phone2"].ToString());
                        }
                        else
                        {
                            client.client_phone2 = null;
                        }
                        client.oldData.client_phone2 = client.client_phone2;
                        if (!Convert.IsDBNull(sqlDataReader["client_mobile"]))
                        {
                            client.client_mobile = Convert.ToString(sqlDataReader["client_mobile"].ToString());
                        }
                        else
                        {
                            client.client_mobile = null;
                        }
                        client.oldData.client_mobile = client.client_mobile;
                        if (!Convert.IsDBNull(sqlDataReader["client_address"]))
                        {
                            client.client_address = Convert.ToString(sqlDataReader["client_address"].ToString());
                        }
                        else
                        {
                            client.client_address = null;
                        }
                        client.oldData.client_address = client.client_address;
                        if (!Convert.IsDBNull(sqlDataReader["client_email"]))
                        {
                            client.client_email = Convert.ToString(sqlDataReader["client_email"].ToString());
                        }
                        else
                        {
                            client.client_email = null;
                        }
                        client.oldData.client_email = client.client_email;
                        // The byte conversion limits client_state to 0–255; a larger stored value
                        // throws, and the catch below hands back null and false.
                        if (!Convert.IsDBNull(sqlDataReader["client_state"]))
                        {
                            client.client_state = Convert.ToByte(sqlDataReader["client_state"].ToString());
                        }
                        else
                        {
                            client.client_state = null;
                        }
                        client.oldData.client_state = client.client_state;
                        // Called on the new object, so this instance's own change state is not
                        // affected.
                        client.ResetChangesFlags();
                    }
                    else
                    {
                        // Not found is not an error here: the method still closes the reader and
                        // returns true.
                        client = null;
                    }
                    sqlDataReader.Close();
                    return true;
                }
                catch (Exception ex2)
                {
                    if (debugMode)
                    {
                        MessageBox.Show(ex2.Message);
                    }
                    if (debugExceptionsMode)
                    {
                        throw ex2;
                    }
                }
                // Reached only when the catch did not rethrow; the out value is nulled so a partly
                // filled object is never handed back.
                client = null;
                return false;
            }

            /// <summary>
            /// Returns every [client] row matching condition, one new ClsClient per row, in
            /// clientRecords. condition is inserted verbatim after " WHERE ", so it must be a
            /// complete SQL boolean expression such as "client_state=1"; an empty string leaves a
            /// bare WHERE, the query fails and the result is false.
            /// </summary>
            public bool GetRecords(string condition, out ArrayList clientRecords)
            {
                // The list is created before anything can fail, so callers always get a non-null
                // list; after a mid-loop error it still holds the rows converted so far while the
                // method returns false.
                clientRecords = new ArrayList();
                string query = "SELECT * FROM [client]";
                query = query + " WHERE " + condition;
                SqlDataReader sqlDataReader;
                try
                {
                    // Uses the shared sqlEngine field rather than building a new engine.
                    if (!sqlEngine.ReadData(query, out sqlDataReader))
                    {
                        throw new Exception("Error in Get function");
                    }
                    while (sqlDataReader.Read())
                    {
                        // Each row gets its own object from the parameterless constructor; the
                        // mapping below is the same DBNull-or-convert pattern used by GetRecord.
                        ClsClient clsClient = new ClsClient();
                        if (!Convert.IsDBNull(sqlDataReader["client_id"]))
                        {
                            // A non-numeric client_id text throws here and stops the whole loop,
                            // not just this row.
                            clsClient.client_id = Convert.ToInt64(sqlDataReader["client_id"].ToString());
                        }
                        else
                        {
                            clsClient.client_id = 0L;
                        }
                        clsClient.oldData.client_id = clsClient.client_id;
                        if (!Convert.IsDBNull(sqlDataReader["client_name"]))
                        {
                            clsClient.client_name = Convert.ToString(sqlDataReader["client_name"].ToString());
                        }
                        else
                        {
                            clsClient.client_name = null;
                        }
                        clsClient.oldData.client_name = clsClient.client_name;
                        if (!Convert.IsDBNull(sqlDataReader["client_phone1"]))
                        {
                            clsClient.client_phone1 = Convert.ToString(sqlDataReader["client_phone1"].ToString());
                        }
                        else
                        {
                            clsClient.client_phone1 = null;
                        }
                        clsClient.oldData.client_phone1 = clsClient.client_phone1;
                        if (!Convert.IsDBNull(sqlDataReader["client_phone2"]))
                        {
                            clsClient.client_phone2 = Convert.ToString(sqlDataReader["client_phone2"].ToString());
                        }
                        else
                        {
                            clsClient.client_phone2 = null;
                        }
                        clsClient.oldData.client_phone2 = clsClient.client_phone2;
                        if (!Convert.IsDBNull(sqlDataReader["client_mobile"]))
                        {
                            clsClient.client_mobile = Convert.ToString(sqlDataReader["client_mobile"].ToString());
                        }
                        else
                        {
                            clsClient.client_mobile = null;
                        }
                        clsClient.oldData.client_mobile = clsClient.client_mobile;
                        if (!Convert.IsDBNull(sqlDataReader["client_address"]))
                        {
                            clsClient.client_address = Convert.ToString(sqlDataReader["client_address"].ToString());
                        }
                        else
                        {
                            clsClient.client_address = null;
                        }
                        clsClient.oldData.client_address = clsClient.client_address;
                        if (!Convert.IsDBNull(sqlDataReader["client_email"]))
                        {
                            clsClient.client_email = Convert.ToString(sqlDataReader["client_email"].ToString());
                        }
                        else
                        {
                            clsClient.client_email = null;
                        }
                        clsClient.oldData.client_email = clsClient.client_email;
                        // An out-of-range client_state on any row ends the call with false,
                        // keeping only the rows added before it.
                        if (!Convert.IsDBNull(sqlDataReader["client_state"]))
                        {
                            clsClient.client_state = Convert.ToByte(sqlDataReader["client_state"].ToString());
                        }
                        else
                        {
                            clsClient.client_state = null;
                        }
                        clsClient.oldData.client_state = clsClient.client_state;
                        // The reset comes before the object joins the list, so each stored object
                        // starts with its loaded values mirrored in oldData.
                        clsClient.ResetChangesFlags();
                        clientRecords.Add(clsClient);
                    }
                    sqlDataReader.Close();
                    return true;
                }
                catch (Exception ex2)
                {
                    if (debugMode)
                    {
                        MessageBox.Show(ex2.Message);
                    }
                    if (debugExceptionsMode)
                    {
                        throw ex2;
                    }
                }
                return false;
            }

            /// <summary>
            /// Same as GetRecords with no WHERE clause, loading every row of [client]. The whole
            /// table is held in memory as ClsClient objects, in whatever order the server returns,
            /// since no ORDER BY is given.
            /// </summary>
            public bool GetAll(out ArrayList clientRecords)
            {
                // Created up front so the out list is never null, even when ReadData fails.
                clientRecords = new ArrayList();
                string query = "SELECT * FROM [client]";
                try
                {
                    if (!sqlEngine.ReadData(query, out SqlDataReader sqlDataReader))
                    {
                        throw new Exception("Error in Get function");
                    }
                    while (sqlDataReader.Read())
                    {
                        ClsClient clsClient = new ClsClient();
                        // Same per-column pattern as above: DBNull maps to 0 for client_id and
                        // null for the other fields, otherwise the value is converted through its
                        // string form.
                        if (!Convert.IsDBNull(sqlDataReader["client_id"]))
                        {
                            clsClient.client_id = Convert.ToInt64(sqlDataReader["client_id"].ToString());
                        }
                        else
                        {
                            clsClient.client_id = 0L;
                        }
                        clsClient.oldData.client_id = clsClient.client_id;
                        if (!Convert.IsDBNull(sqlDataReader["client_name"]))
                        {
                            clsClient.client_name = Convert.ToString(sqlDataReader["client_name"].ToString());
                        }
                        else
                        {
                            clsClient.client_name = null;
                        }
                        clsClient.oldData.client_name = clsClient.client_name;
                        if (!Convert.IsDBNull(sqlDataReader["client_phone1"]))
                        {
                            clsClient.client_phone1 = Convert.ToString(sqlDataReader["client_phone1"].ToString());
                        }
                        else
                        {
                            clsClient.client_phone1 = null;
                        }
                        clsClient.oldData.client_phone1 = clsClient.client_phone1;
                        if (!Convert.IsDBNull(sqlDataReader["client_phone2"]))
                        {
                            clsClient.client_phone2 = Convert.ToString(sqlDataReader["client_phone2"].ToString());
                        }
                        else
                        {
                            clsClient.client_phone2 = null;
                        }
                        clsClient.oldData.client_phone2 = clsClient.client_phone2;
                        if (!Convert.IsDBNull(sqlDataReader["client_mobile"]))
                        {
                            clsClient.client_mobile = Convert.ToString(sqlDataReader["client_mobile"].ToString());
                        }
                        else
                        {
                            clsClient.client_mobile = null;
                        }
                        clsClient.oldData.client_mobile = clsClient.client_mobile;
                        if (!Convert.IsDBNull(sqlDataReader["client_address"]))
                        {
                            clsClient.client_address = Convert.ToString(sqlDataReader["client_address"].ToString());
                        }
                        else
                        {
                            clsClient.client_address = null;
                        }
                        clsClient.oldData.client_address = clsClient.client_address;
                        if (!Convert.IsDBNull(sqlDataReader["client_email"]))
                        {
                            clsClient.client_email = Convert.ToString(sqlDataReader["client_email"].ToString());
                        }
                        else
                        {
                            clsClient.client_email = null;
                        }
                        clsClient.oldData.client_email = clsClient.client_email;
                        // client_state must fit a byte (0–255); a larger value raises an exception
                        // that ends the call with false.
                        if (!Convert.IsDBNull(sqlDataReader["client_state"]))
                        {
                            clsClient.client_state = Convert.ToByte(sqlDataReader["client_state"].ToString());
                        }
                        else
                        {
                            clsClient.client_state = null;
                        }
                        clsClient.oldData.client_state = clsClient.client_state;
                        // Each loaded object is reset before it is added to the list, so its
                        // oldData matches its fields.
                        clsClient.ResetChangesFlags();
                        clientRecords.Add(clsClient);
                    }
                    sqlDataReader.Close();
                    return true;
                }
                catch (Exception ex2)
                {
                    if (debugMode)
                    {
                        MessageBox.Show(ex2.Message);
                    }
                    if (debugExceptionsMode)
                    {
                        throw ex2;
                    }
                }
                return false;
            }

            /// <summary>
            /// Finds the row whose colName value comes right after cmpValue by handing a condition
            /// to the condition-taking GetRecord overload. Single quotes in cmpValue are doubled,
            /// so with colName "client_name" and cmpValue "O'Neil" the condition becomes
            /// client_name&gt;'O''Neil' ORDER BY client_name. A null cmpValue concatenates as an
            /// empty string, giving client_name&gt;''. The comparison is strict, so rows whose
            /// value equals cmpValue are skipped.
            /// </summary>
            public bool GetNext(string colName, string cmpValue, out ClsClient nextRecord)
            {
                return GetRecord(colName + ">'" + cmpValue?.Replace("'", "''") + "' ORDER BY " + colName, out nextRecord);
            }

            /// <summary>
            /// Same as above with sqlCondition ANDed in before the ORDER BY: colName "client_id",
            /// cmpValue "10" and sqlCondition "client_state=1" give client_id&gt;'10' AND
            /// client_state=1 ORDER BY client_id. sqlCondition is not escaped, and because AND
            /// binds tighter than OR, a condition containing OR should be wrapped in parentheses by
            /// the caller.
            /// </summary>
            public bool GetNext(string colName, string cmpValue, string sqlCondition, out ClsClient nextRecord)
            {
                return GetRecord(colName + ">'" + cmpValue?.Replace("'", "''") + "' AND " + sqlCondition + " ORDER BY " + colName, out nextRecord);
            }

            /// <summary>
            /// Mirror of GetNext: a strict less-than and a descending sort put the nearest smaller
            /// value first, so cmpValue "M" on client_name gives client_name&lt;'M' ORDER BY
            /// client_name DESC.
            /// </summary>
            public bool GetPrevious(string colName, string cmpValue, out ClsClient prevRecord)
            {
                return GetRecord(colName + "<'" + cmpValue?.Replace("'", "''") + "' ORDER BY " + colName + " DESC", out prevRecord);
            }

            /// <summary>
            /// Adds sqlCondition with AND before the descending ORDER BY; the same quoting and
            /// precedence rules as the matching GetNext apply.
            /// </summary>
            public bool GetPrevious(string colName, string cmpValue, string sqlCondition, out ClsClient prevRecord)
            {
                return GetRecord(colName + "<'" + cmpValue?.Replace("'", "''") + "' AND " + sqlCondition + " ORDER BY " + colName + " DESC", out prevRecord);
            }

            /// <summary>
            /// Reads the row with the smallest colName value by sorting the whole table ascending
            /// and passing the open reader to the reader-taking GetRecord overload. It has no
            /// catch: a false from ReadData returns false with firstRecord null, but a false from
            /// GetRecord is raised as an exception to the caller. colName goes into the SQL as-is,
            /// so it must be a real column name or expression.
            /// </summary>
            public bool GetFirst(string colName, out ClsClient firstRecord)
            {
                firstRecord = null;
                string query = "SELECT * FROM [client] ORDER BY " + colName;
                if (!sqlEngine.ReadData(query, out SqlDataReader dataReader))
                {
                    return false;
                }
                // The reader is handed over positioned before its first row; the overload decides
                // how many rows it reads.
                if (!GetRecord(dataReader, out firstRecord))
                {
                    throw new Exception("Error in Get function");
                }
                // Closed only after GetRecord has finished reading from it.
                dataReader.Close();
                return true;
            }

            /// <summary>
            /// Rows are filtered by sqlCondition first, then the smallest colName among them is
            /// read; an empty sqlCondition leaves a bare WHERE and ReadData's failure path applies.
            /// </summary>
            public bool GetFirst(string colName, string sqlCondition, out ClsClient firstRecord)
            {
                firstRecord = null;
                string query = "SELECT * FROM [client] WHERE " + sqlCondition + " ORDER BY " + colName;
                if (!sqlEngine.ReadData(query, out SqlDataReader dataReader))
                {
                    return false;
                }
                if (!GetRecord(dataReader, out firstRecord))
                {
                    throw new Exception("Error in Get function");
                }
                dataReader.Close();
                return true;
            }

            /// <summary>
            /// Same as GetFirst with a descending sort, so the largest colName value comes first;
            /// errors behave as in GetFirst.
            /// </summary>
            public bool GetLast(string colName, out ClsClient lastRecord)
            {
                lastRecord = null;
                string query = "SELECT * FROM [client] ORDER BY " + colName + " DESC";
                if (!sqlEngine.ReadData(query, out SqlDataReader dataReader))
                {
                    return false;
                }
                if (!GetRecord(dataReader, out lastRecord))
                {
                    throw new Exception("Error in Get function");
                }
                dataReader.Close();
                return true;
            }

            /// <summary>
            /// Filters by sqlCondition before the descending sort, so the result is the largest
            /// colName value among matching rows.
            /// </summary>
            public bool GetLast(string colName, string sqlCondition, out ClsClient lastRecord)
            {
                lastRecord = null;
                string query = "SELECT * FROM [client] WHERE " + sqlCondition + " ORDER BY " + colName + " DESC";
                if (!sqlEngine.ReadData(query, out SqlDataReader dataReader))
                {
                    return false;
                }
                if (!GetRecord(dataReader, out lastRecord))
                {
                    throw new Exception("Error in Get function");
                }
                dataReader.Close();
                return true;
            }

            /// <summary>
            /// Inserts a new [client] row containing only the fields whose *_changed flag is set,
            /// then updates oldData, replicates the statement and writes audit entries. It returns
            /// true with no database work when nothing changed. Text fields travel as SqlParameters
            /// with null sent as "", so a null name is stored as an empty string; client_id and
            /// client_state are written as inline N'...' literals.
            /// </summary>
            public bool Add()
            {
                string sqlCommand;
                string columns = "";
                string values = "";
                // auditLogs collects entries during the column scan, but they are saved only after
                // the INSERT succeeds, so a failed insert leaves no audit entries.
                ArrayList auditLogs = new ArrayList();
                ArrayList parameters = new ArrayList();
                try
                {
                    if (client_id_changed)
                    {
                        columns += "client_id,";
                        // client_id and client_state are written inline rather than as parameters,
                        // so an insert touching only these two leaves parameters empty and takes
                        // the parameterless NonQueryCommand branch.
                        values = values + "N'" + client_id + "',";
                        // Auditing needs three switches at once: the global audit flag, the table
                        // flag audit_client and the per-column flag.
                        if (client_id_changed && audit && audit_client && audit_client_id)
                        {
                            ClsAudit_actions clsAudit_actions = new ClsAudit_actions();
                            // Looks up the audit action row for this table and column by name; its
                            // act_key links the log entry to that action.
                            clsAudit_actions.GetRecord("act_table_name='client' AND act_column_name='client_id'", out clsAudit_actions);
                            ClsAudit_logs clsAudit_logs = new ClsAudit_logs();
                            clsAudit_logs.log_act_key = clsAudit_actions.act_key;
                            // Every entry made by Add is typed Insert and carries only the new
                            // value.
                            clsAudit_logs.log_act_type = ClsAudit_actions.Action_Types.Insert;
                            clsAudit_logs.log_new_value = client_id.ToString();
                            clsAudit_logs.log_user_id = auditUserId;
                            clsAudit_logs.log_time = DateTime.Now;
                            // log_rec_id is not set yet; it is filled in just before saving, after
                            // the insert.
                            auditLogs.Add(clsAudit_logs);
                        }
                    }
                    if (client_name_changed)
                    {
                        columns += "client_name,";
                        values += "@client_name,";
                        // The ?? "" means a null client_name is stored as an empty string, not
                        // NULL.
                        parameters.Add(new SqlParameter("@client_name", client_name ?? ""));
                        if (client_name_changed && audit && audit_client && audit_client_name)
                        {
                            ClsAudit_actions clsAudit_actions = new ClsAudit_actions();
                            clsAudit_actions.GetRecord("act_table_name='client' AND act_column_name='client_name'", out clsAudit_actions);
                            ClsAudit_logs clsAudit_logs = new ClsAudit_logs();
                            clsAudit_logs.log_act_key = clsAudit_actions.act_key;
                            clsAudit_logs.log_act_type = ClsAudit_actions.Action_Types.Insert;
                            clsAudit_logs.log_new_value = client_name ?? "";
                            clsAudit_logs.log_user_id = auditUserId;
                            clsAudit_logs.log_time = DateTime.Now;
                            auditLogs.Add(clsAudit_logs);
                        }
                    }
                    if (client_phone1_changed)
                    {
                        columns += "client_phone1,";
                        values += "@client_phone1,";
                        parameters.Add(new SqlParameter("@client_phone1", client_phone1 ?? ""));
                        if (client_phone1_changed && audit && audit_client && audit_client_phone1)
                        {
                            ClsAudit_actions clsAudit_actions = new ClsAudit_actions();
                            clsAudit_actions.GetRecord("act_table_name='client' AND act_column_name='client_phone1'", out clsAudit_actions);
                            ClsAudit_logs clsAudit_logs = new ClsAudit_logs();
                            clsAudit_logs.log_act_key = clsAudit_actions.act_key;
                            clsAudit_logs.log_act_type = ClsAudit_actions.Action_Types.Insert;
                            clsAudit_logs.log_new_value = client_phone1 ?? "";
                            clsAudit_logs.log_user_id = auditUserId;
                            clsAudit_logs.log_time = DateTime.Now;
                            auditLogs.Add(clsAudit_logs);
                        }
                    }
                    if (client_phone2_changed)
                    {
                        columns += "client_phone2,";
                        values += "@client_phone2,";
                        parameters.Add(new SqlParameter("@client_phone2", client_phone2 ?? ""));
                        if (client_phone2_changed && audit && audit_client && audit_client_phone2)
                        {
                            ClsAudit_actions clsAudit_actions = new ClsAudit_actions();
                            clsAudit_actions.GetRecord("act_table_name='client' AND act_column_name='client_phone2'", out clsAudit_actions);
                            ClsAudit_logs clsAudit_logs = new ClsAudit_logs();
                            clsAudit_logs.log_act_key = clsAudit_actions.act_key;
                            clsAudit_logs.log_act_type = ClsAudit_actions.Action_Types.Insert;
                            clsAudit_logs.log_new_value = client_phone2 ?? "";
                            clsAudit_logs.log_user_id = auditUserId;
                            clsAudit_logs.log_time = DateTime.Now;
                            auditLogs.Add(clsAudit_logs);
                        }
                    }
                    if (client_mobile_changed)
                    {
                        columns += "client_mobile,";
                        values += "@client_mobile,";
                        parameters.Add(new SqlParameter("@client_mobile", client_mobile ?? ""));
                        if (client_mobile_changed && audit && audit_client && audit_client_mobile)
                        {
                            ClsAudit_actions clsAudit_actions = new ClsAudit_actions();
                            clsAudit_actions.GetRecord("act_table_name='client' AND act_column_name='client_mobile'", out clsAudit_actions);
                            ClsAudit_logs clsAudit_logs = new ClsAudit_logs();
                            clsAudit_logs.log_act_key = clsAudit_actions.act_key;
                            clsAudit_logs.log_act_type = ClsAudit_actions.Action_Types.Insert;
                            clsAudit_logs.log_new_value = client_mobile ?? "";
                            clsAudit_logs.log_user_id = auditUserId;
                            clsAudit_logs.log_time = DateTime.Now;
                            auditLogs.Add(clsAudit_logs);
                        }
                    }
                    if (client_address_changed)
                    {
                        columns += "client_address,";
                        values += "@client_address,";
                        parameters.Add(new SqlParameter("@client_address", client_address ?? ""));
                        if (client_address_changed && audit && audit_client && audit_client_address)
                        {
                            ClsAudit_actions clsAudit_actions = new ClsAudit_actions();
                            clsAudit_actions.GetRecord("act_table_name='client' AND act_column_name='client_address'", out clsAudit_actions);
                            ClsAudit_logs clsAudit_logs = new ClsAudit_logs();
                            clsAudit_logs.log_act_key = clsAudit_actions.act_key;
                            clsAudit_logs.log_act_type = ClsAudit_actions.Action_Types.Insert;
                            clsAudit_logs.log_new_value = client_address ?? "";
                            clsAudit_logs.log_user_id = auditUserId;
                            clsAudit_logs.log_time = DateTime.Now;
                            auditLogs.Add(clsAudit_logs);
                        }
                    }
                    if (client_email_changed)
                    {
                        columns += "client_email,";
                        values += "@client_email,";
                        parameters.Add(new SqlParameter("@client_email", client_email ?? ""));
                        if (client_email_changed && audit && audit_client && audit_client_email)
                        {
                            ClsAudit_actions clsAudit_actions = new ClsAudit_actions();
                            clsAudit_actions.GetRecord("act_table_name='client' AND act_column_name='client_email'", out clsAudit_actions);
                            ClsAudit_logs clsAudit_logs = new ClsAudit_logs();
                            clsAudit_logs.log_act_key = clsAudit_actions.act_key;
                            clsAudit_logs.log_act_type = ClsAudit_actions.Action_Types.Insert;
                            clsAudit_logs.log_new_value = client_email ?? "";
                            clsAudit_logs.log_user_id = auditUserId;
                            clsAudit_logs.log_time = DateTime.Now;
                            auditLogs.Add(clsAudit_logs);
                        }
                    }
                    if (client_state_changed)
                    {
                        columns += "client_state,";
                        // A null client_state concatenates as an empty string, giving the literal
                        // N''.
                        values = values + "N'" + client_state + "',";
                        if (client_state_changed && audit && audit_client && audit_client_state)
                        {
                            ClsAudit_actions clsAudit_actions = new ClsAudit_actions();
                            clsAudit_actions.GetRecord("act_table_name='client' AND act_column_name='client_state'", out clsAudit_actions);
                            ClsAudit_logs clsAudit_logs = new ClsAudit_logs();
                            clsAudit_logs.log_act_key = clsAudit_actions.act_key;
                            clsAudit_logs.log_act_type = ClsAudit_actions.Action_Types.Insert;
                            clsAudit_logs.log_new_value = client_state.ToString();
                            clsAudit_logs.log_user_id = auditUserId;
                            clsAudit_logs.log_time = DateTime.Now;
                            auditLogs.Add(clsAudit_logs);
                        }
                    }
                    // Nothing changed: returns true without touching the database, oldData, the
                    // flags, replication or audit.
                    if (columns == "")
                    {
                        return true;
                    }
                    // Both lists end in a comma, so one character is cut from each. If client_name
                    // and client_state changed, columns goes from "client_name,client_state," to
                    // "client_name,client_state" and values from "@client_name,N'3'," to
                    // "@client_name,N'3'", giving INSERT INTO [client] (client_name,client_state)
                    // VALUES (@client_name,N'3').
                    columns = columns.Substring(0, columns.Length - 1);
                    values = values.Substring(0, values.Length - 1);
                    sqlCommand = "INSERT INTO [client] (" + columns + ") VALUES (" + values + ")";
                    // The parameter list decides the NonQueryCommand overload; either failure is
                    // turned into an exception handled by the catch below.
                    if (parameters.Count == 0)
                    {
                        if (!sqlEngine.NonQueryCommand(sqlCommand))
                        {
                            throw new Exception("Error in Add function, can not execute sql statement");
                        }
                    }
                    else
                    {
                        if (!sqlEngine.NonQueryCommand(sqlCommand, parameters))
                        {
                            throw new Exception("Error in Add function, can not execute sql statement");
                        }
                    }
                    // After a successful insert every field, changed or not, is copied to oldData,
                    // so the object now mirrors what was written.
                    oldData.client_id = client_id;
                    oldData.client_name = client_name;
                    oldData.client_phone1 = client_phone1;
                    oldData.client_phone2 = client_phone2;
                    oldData.client_mobile = client_mobile;
                    oldData.client_address = client_address;
                    oldData.client_email = client_email;
                    oldData.client_state = client_state;
                    ResetChangesFlags();
                    // Replication requires both the database-wide
                    // ClsValdaren_db1.replicationActive and the replicationActive visible inside
                    // ClsClient. The same command text, and the same parameter list when there is
                    // one, is forwarded so Replicate receives the identical statement.
                    if (ClsValdaren_db1.replicationActive && replicationActive)
                    {
                        if (parameters.Count == 0)
                        {
                            ClsValdaren_db1.Replicate(sqlCommand);
                        }
                        else
                        {
                            ClsValdaren_db1.Replicate(sqlCommand, parameters);
                        }
                    }
                    // Audit entries are saved one by one after replication; DoEvents lets the
                    // Windows Forms message loop run between saves.
                    foreach (ClsAudit_logs item in auditLogs)
                    {
                        System.Windows.Forms.Application.DoEvents();
                        // Every entry is tagged with df_client_id as its record key.
                        item.log_rec_id = df_client_id;
                        item.Add();
                    }
                    return true;
                }
                catch (Exception ex2)
                {
                    // Any exception after the INSERT, from replication or an audit save, also ends
                    // here, so false can be returned although the row was already written.
                    if (debugMode)
                    {
                        MessageBox.Show(ex2.Message);
                    }
                    if (debugExceptionsMode)
                    {
                        throw ex2;
                    }
                }
                return false;
            }
        }
    }
}
