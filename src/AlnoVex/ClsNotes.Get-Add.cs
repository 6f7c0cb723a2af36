/*
 * Loads rows of the [Notes] table into ClsNotes objects and inserts one ClsNotes as a new row. The
 * read methods build a SELECT and run it through an SqlEngine. They copy each column into the
 * object's properties and into its oldData snapshot, then call ResetChangesFlags so the object
 * starts with no pending changes. The next, previous, first and last helpers only compose WHERE
 * and ORDER BY text and pass it to GetRecord overloads that take a condition or an open reader.
 * Add does the reverse: it writes only the properties whose changed flags are set, refreshes
 * oldData, clears the flags, optionally replicates the statement and then writes queued audit
 * rows, while GetRecord, GetRecords, GetAll and Add report caught errors according to debugMode
 * and debugExceptionsMode.
 */
using System;
using System.Collections;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using System.IO;
using System.Windows.Forms;

using GenericDBEngine;

namespace AlnoVex
{
    public static partial class ClsValdaren_db1
    {
        public partial class ClsNotes
        {
            /// <summary>
            /// Reloads this instance from the row whose Note_ID matches df_Note_ID. Returns true
            /// only when a row was found and copied. A missing row raises "Record not found", and
            /// the catch block turns that into a dialog, a rethrow or a plain false result,
            /// depending on the debug flags.
            /// </summary>
            public bool GetRecord()
            {
                // The condition is built as a list of "column='value' AND " terms, a pattern that
                // allows several key columns even though only one is used here.
                string condition = " WHERE ";
                condition += "Note_ID='" + df_Note_ID.ToString() + "' AND ";

                // Removes the trailing " AND " (five characters). For example, " WHERE Note_ID='7'
                // AND " becomes " WHERE Note_ID='7'", which can be appended directly to the
                // SELECT.
                condition = condition.Substring(0, condition.Length - 5);

                string sqlStatment = "SELECT * FROM [Notes]" + condition;

                try
                {
                    // A fresh SqlEngine is built from the shared connection string for this one
                    // read. GetRecords and GetAll instead reuse ClsValdaren_db1.sqlEngine.
                    SqlEngine SQLEngine = new SqlEngine(ClsValdaren_db1.connectionString);

                    // A false result from ReadData is turned into an exception so it takes the
                    // same catch path as every other failure; dataReader is not touched in that
                    // case.
                    if (!SQLEngine.ReadData(sqlStatment, out SqlDataReader dataReader))
                        throw new Exception("Error in Get function");

                    // Only the first row is read. The key condition is expected to match at most
                    // one row, and any further rows are ignored.
                    if (dataReader.Read())
                    {
                        // Every column follows the same pattern. A DBNull becomes the property's
                        // fallback (0, an empty DateTime, or null for the nullable fields); any
                        // other value is converted through its string form. The result is then
                        // mirrored into oldData, which keeps the value as loaded beside the
                        // current one.
                        if (!Convert.IsDBNull(dataReader["Note_ID"]))
                        {
                            // The conversion goes through ToString and Convert.ToInt64, so a
                            // stored value that does not parse as a 64-bit integer throws and ends
                            // up in the catch block.
                            this.Note_ID =
                                Convert.ToInt64(dataReader["Note_ID"].ToString());
                        }
                        else
                            this.Note_ID = 0;
                        oldData.Note_ID = this.Note_ID;

                        if (!Convert.IsDBNull(dataReader["Note_Type"]))
                        {
                            // Note_Type is narrowed to a 16-bit integer, so a stored value outside
                            // the Int16 range throws an OverflowException during conversion.
                            this.Note_Type =
                                Convert.ToInt16(dataReader["Note_Type"].ToString());
                        }
                        else
                            this.Note_Type = 0;
                        oldData.Note_Type = this.Note_Type;

                        if (!Convert.IsDBNull(dataReader["Note_Branch_Number"]))
                        {
                            this.Note_Branch_Number =
                                Convert.ToInt64(dataReader["Note_Branch_Number"].ToString());
                        }
                        else
                            this.Note_Branch_Number = 0;
                        oldData.Note_Branch_Number = this.Note_Branch_Number;

                        if (!Convert.IsDBNull(dataReader["Note_Number"]))
                        {
                            this.Note_Number =
                                Convert.ToInt64(dataReader["Note_Number"].ToString());
                        }
                        else
                            this.Note_Number = 0;
                        oldData.Note_Number = this.Note_Number;

                        if (!Convert.IsDBNull(dataReader["Note_Serial"]))
                        {
                            this.Note_Serial =
                                Convert.ToInt64(dataReader["Note_Serial"].ToString());
                        }
                        else
                            this.Note_Serial = 0;
                        oldData.Note_Serial = this.Note_Serial;

                        if (!Convert.IsDBNull(dataReader["Note_Date"]))
                        {
                            // The date is turned into text and parsed back with
                            // Convert.ToDateTime, and both steps use the current culture's date
                            // format.
                            this.Note_Date =
                                Convert.ToDateTime(dataReader["Note_Date"].ToString());
                        }
                        else
                            this.Note_Date = new DateTime();
                        oldData.Note_Date = this.Note_Date;

                        if (!Convert.IsDBNull(dataReader["Note_Description"]))
                        {
                            this.Note_Description =
                                Convert.ToString(dataReader["Note_Description"].ToString());
                        }
                        else
                            this.Note_Description = null;
                        oldData.Note_Description = this.Note_Description;

                        if (!Convert.IsDBNull(dataReader["Note_Status"]))
                        {
                            this.Note_Status =
                                Convert.ToInt16(dataReader["Note_Status"].ToString());
                        }
                        else
                            this.Note_Status = 0;
                        oldData.Note_Status = this.Note_Status;

                        if (!Convert.IsDBNull(dataReader["Note_Entity"]))
                        {
                            this.Note_Entity =
                                Convert.ToInt64(dataReader["Note_Entity"].ToString());
                        }
                        else
                            this.Note_Entity = null;
                        oldData.Note_Entity = this.Note_Entity;

                        if (!Convert.IsDBNull(dataReader["Note_Module"]))
                        {
                            this.Note_Module =
                                Convert.ToInt32(dataReader["Note_Module"].ToString());
                        }
                        else
                            this.Note_Module = null;
                        oldData.Note_Module = this.Note_Module;

                        // Clears the per-field changed flags once every field is loaded, so the
                        // freshly read object reports no pending changes.
                        ResetChangesFlags();
                    }
                    else
                    {
                        // The reader is closed before throwing because the exception skips the
                        // Close call that follows the if/else.
                        dataReader.Close();
                        throw new Exception("Record not found");
                    }

                    dataReader.Close();

                    return true;
                }
                catch (Exception Ex)
                {
                    // With debugMode on, the message is shown in a dialog. With
                    // debugExceptionsMode on, the exception propagates to the caller. With
                    // neither, the error is swallowed and the method falls through to return
                    // false.
                    if (debugMode)
                        System.Windows.Forms.MessageBox.Show(Ex.Message);
                    if (debugExceptionsMode)
                        throw Ex;
                }

                return false;
            }

            /// <summary>
            /// Loads the row matching df_Note_ID into a new ClsNotes returned through Notes,
            /// leaving this instance unchanged. A missing row is not an error here: Notes becomes
            /// null and the method still returns true. Callers must therefore check Notes as well
            /// as the result.
            /// </summary>
            public bool GetRecord(out ClsNotes Notes)
            {
                string condition = " WHERE ";
                condition += "Note_ID='" + df_Note_ID.ToString() + "' AND ";

                condition = condition.Substring(0, condition.Length - 5);

                // Notes is created from df_Note_ID before the query runs. On a match, every field
                // is then overwritten from the row.
                Notes = new ClsNotes(df_Note_ID);

                string sqlStatment = "SELECT * FROM [Notes]" + condition;

                try
                {
                    // As in the parameterless overload, a dedicated SqlEngine is created for this
                    // read from ClsValdaren_db1.connectionString.
                    SqlEngine SQLEngine = new SqlEngine(ClsValdaren_db1.connectionString);

                    if (!SQLEngine.ReadData(sqlStatment, out SqlDataReader dataReader))
                        throw new Exception("Error in Get function");

                    if (dataReader.Read())
                    {
                        if (!Convert.IsDBNull(dataReader["Note_ID"]))
                        {
                            Notes.Note_ID =
                                Convert.ToInt64(dataReader["Note_ID"].ToString());
                        }
                        else
                            Notes.Note_ID = 0;
                        // Values are copied into Notes.oldData, not this.oldData, so both the
                        // current values and the snapshot of this instance stay as they were.
                        Notes.oldData.Note_ID = Notes.Note_ID;

                        if (!Convert.IsDBNull(dataReader["Note_Type"]))
                        {
                            Notes.Note_Type =
                                Convert.ToInt16(dataReader["Note_Type"].ToString());
                        }
                        else
                            Notes.Note_Type = 0;
                        Notes.oldData.Note_Type = Notes.Note_Type;

                        if (!Convert.IsDBNull(dataReader["Note_Branch_Number"]))
                        {
                            Notes.Note_Branch_Number =
                                Convert.ToInt64(dataReader["Note_Branch_Number"].ToString());
                        }
                        else
                            Notes.Note_Branch_Number = 0;
                        Notes.oldData.Note_Branch_Number = Notes.Note_Branch_Number;

                        if (!Convert.IsDBNull(dataReader["Note_Number"]))
                        {
                            Notes.Note_Number =
                                Convert.ToInt64(dataReader["Note_Number"].ToString());
                        }
                        else
                            Notes.Note_Number = 0;
                        Notes.oldData.Note_Number = Notes.Note_Number;

                        if (!Convert.IsDBNull(dataReader["Note_Serial"]))
                        {
                            Notes.Note_Serial =
                                Convert.ToInt64(dataReader["Note_Serial"].ToString());
                        }
                        else
                            Notes.Note_Serial = 0;
                        Notes.oldData.Note_Serial = Notes.Note_Serial;

                        if (!Convert.IsDBNull(dataReader["Note_Date"]))
                        {
                            // This uses the same culture-dependent text round trip as the
                            // parameterless overload, and a NULL date gives DateTime.MinValue.
                            Notes.Note_Date =
                                Convert.ToDateTime(dataReader["Note_Date"].ToString());
                        }
                        else
                            Notes.Note_Date = new DateTime();
                        Notes.oldData.Note_Date = Notes.Note_Date;

                        if (!Convert.IsDBNull(dataReader["Note_Description"]))
                        {
                            Notes.Note_Description =
                                Convert.ToString(dataReader["Note_Description"].ToString());
                        }
                        else
                            Notes.Note_Description = null;
                        Notes.oldData.Note_Description = Notes.Note_Description;

                        if (!Convert.IsDBNull(dataReader["Note_Status"]))
                        {
                            Notes.Note_Status =
                                Convert.ToInt16(dataReader["Note_Status"].ToString());
                        }
                        else
                            Notes.Note_Status = 0;
                        Notes.oldData.Note_Status = Notes.Note_Status;

                        if (!Convert.IsDBNull(dataReader["Note_Entity"]))
                        {
                            Notes.Note_Entity =
                                Convert.ToInt64(dataReader["Note_Entity"].ToString());
                        }
                        else
                            Notes.Note_Entity = null;
                        Notes.oldData.Note_Entity = Notes.Note_Entity;

                        if (!Convert.IsDBNull(dataReader["Note_Module"]))
                        {
                            Notes.Note_Module =
                                Convert.ToInt32(dataReader["Note_Module"].ToString());
                        }
                        else
                            Notes.Note_Module = null;
                        Notes.oldData.Note_Module = Notes.Note_Module;

                        // Flags are reset on the returned object only; this instance's own flags
                        // are not touched.
                        Notes.ResetChangesFlags();
                    }
                    else
                        Notes = null;

                    dataReader.Close();

                    // Reached both for a found row and for the no-match case, since only
                    // exceptions lead to false.
                    return true;
                }
                catch (Exception Ex)
                {
                    if (debugMode)
                        System.Windows.Forms.MessageBox.Show(Ex.Message);
                    if (debugExceptionsMode)
                        throw Ex;
                }

                // On any caught error Notes is cleared, so a caller that sees false gets null
                // rather than a partly filled object.
                Notes = null;
                return false;
            }

            /// <summary>
            /// Returns every row that satisfies condition, each as a ClsNotes in NotesRecords.
            /// condition is raw SQL text placed after WHERE and is used as-is, so it must be a
            /// complete predicate with any quotes in literals already doubled. An empty string
            /// leaves nothing after "WHERE " and the query fails.
            /// </summary>
            public bool GetRecords(string condition, out ArrayList NotesRecords)
            {
                // The list is created before the try, so the caller always gets a list rather than
                // null. After a failure it holds the rows already read, possibly none.
                NotesRecords = new ArrayList();

                ClsNotes Notes;

                string sqlStatment = "SELECT * FROM [Notes]";
                sqlStatment += " WHERE " + condition;

                try
                {
                    // Uses the shared ClsValdaren_db1.sqlEngine instead of creating an engine for
                    // this call.
                    if (!ClsValdaren_db1.sqlEngine.ReadData(sqlStatment, out SqlDataReader dataReader))
                        throw new Exception("Error in Get function");

                    // The loop runs once per returned row; zero rows leaves NotesRecords empty and
                    // the method still returns true.
                    while (dataReader.Read())
                    {
                        // A new object is created for each row. It is filled, snapshotted into its
                        // own oldData and reset before it is added, so each list entry is
                        // independent of the others and of this instance.
                        Notes = new ClsNotes();
                        if (!Convert.IsDBNull(dataReader["Note_ID"]))
                        {
                            Notes.Note_ID =
                                Convert.ToInt64(dataReader["Note_ID"].ToString());
                        }
                        else
                            Notes.Note_ID = 0;
                        Notes.oldData.Note_ID = Notes.Note_ID;

                        if (!Convert.IsDBNull(dataReader["Note_Type"]))
                        {
                            Notes.Note_Type =
                                Convert.ToInt16(dataReader["Note_Type"].ToString());
                        }
                        else
                            Notes.Note_Type = 0;
                        Notes.oldData.Note_Type = Notes.Note_Type;

                        if (!Convert.IsDBNull(dataReader["Note_Branch_Number"]))
                        {
                            Notes.Note_Branch_Number =
                                Convert.ToInt64(dataReader["Note_Branch_Number"].ToString());
                        }
                        else
                            Notes.Note_Branch_Number = 0;
                        Notes.oldData.Note_Branch_Number = Notes.Note_Branch_Number;

                        if (!Convert.IsDBNull(dataReader["Note_Number"]))
                        {
                            Notes.Note_Number =
                                Convert.ToInt64(dataReader["Note_Number"].ToString());
                        }
                        else
                            Notes.Note_Number = 0;
                        Notes.oldData.Note_Number = Notes.Note_Number;

                        if (!Convert.IsDBNull(dataReader["Note_Serial"]))
                        {
                            Notes.Note_Serial =
                                Convert.ToInt64(dataReader["Note_Serial"].ToString());
                        }
                        else
                            Notes.Note_Serial = 0;
                        Notes.oldData.Note_Serial = Notes.Note_Serial;

                        if (!Convert.IsDBNull(dataReader["Note_Date"]))
                        {
                            // Same culture-dependent date round trip as in GetRecord; a NULL gives
                            // DateTime.MinValue.
                            Notes.Note_Date =
                                Convert.ToDateTime(dataReader["Note_Date"].ToString());
                        }
                        else
                            Notes.Note_Date = new DateTime();
                        Notes.oldData.Note_Date = Notes.Note_Date;

                        if (!Convert.IsDBNull(dataReader["Note_Description"]))
                        {
                            Notes.Note_Description =
                                Convert.ToString(dataReader["Note_Description"].ToString());
                        }
                        else
                            Notes.Note_Description = null;
                        Notes.oldData.Note_Description = Notes.Note_Description;

                        if (!Convert.IsDBNull(dataReader["Note_Status"]))
                        {
                            Notes.Note_Status =
                                Convert.ToInt16(dataReader["Note_Status"].ToString());
                        }
                        else
                            Notes.Note_Status = 0;
                        Notes.oldData.Note_Status = Notes.Note_Status;

                        if (!Convert.IsDBNull(dataReader["Note_Entity"]))
                        {
                            Notes.Note_Entity =
                                Convert.ToInt64(dataReader["Note_Entity"].ToString());
                        }
                        else
                            Notes.Note_Entity = null;
                        Notes.oldData.Note_Entity = Notes.Note_Entity;

                        if (!Convert.IsDBNull(dataReader["Note_Module"]))
                        {
                            Notes.Note_Module =
                                Convert.ToInt32(dataReader["Note_Module"].ToString());
                        }
                        else
                            Notes.Note_Module = null;
                        Notes.oldData.Note_Module = Notes.Note_Module;

                        Notes.ResetChangesFlags();
                        // Objects are added in the order the reader returns rows. No ORDER BY is
                        // given, so that order is whatever the database produces.
                        NotesRecords.Add(Notes);
                    }

                    // The reader is closed only after the loop completes normally.
                    dataReader.Close();

                    return true;
                }
                catch (Exception Ex)
                {
                    if (debugMode)
                        System.Windows.Forms.MessageBox.Show(Ex.Message);
                    if (debugExceptionsMode)
                        throw Ex;
                }

                return false;
            }

            /// <summary>
            /// Works like GetRecords but has no WHERE clause, so every row of [Notes] is loaded
            /// into NotesRecords. An empty table gives an empty list and a true result.
            /// </summary>
            public bool GetAll(out ArrayList NotesRecords)
            {
                NotesRecords = new ArrayList();

                ClsNotes Notes;

                string sqlStatment = "SELECT * FROM [Notes]";

                try
                {
                    // A false result from ReadData becomes an exception, so the caller sees false
                    // with an empty list unless debugExceptionsMode rethrows it.
                    if (!ClsValdaren_db1.sqlEngine.ReadData(sqlStatment, out SqlDataReader dataReader))
                        throw new Exception("Error in Get function");

                    while (dataReader.Read())
                    {
                        // As in GetRecords, each row gets its own object whose oldData and flags
                        // are set up before it is added.
                        Notes = new ClsNotes();
                        if (!Convert.IsDBNull(dataReader["Note_ID"]))
                        {
                            Notes.Note_ID =
                                Convert.ToInt64(dataReader["Note_ID"].ToString());
                        }
                        else
                            Notes.Note_ID = 0;
                        Notes.oldData.Note_ID = Notes.Note_ID;

                        if (!Convert.IsDBNull(dataReader["Note_Type"]))
                        {
                            Notes.Note_Type =
                                Convert.ToInt16(dataReader["Note_Type"].ToString());
                        }
                        else
                            Notes.Note_Type = 0;
                        Notes.oldData.Note_Type = Notes.Note_Type;

                        if (!Convert.IsDBNull(dataReader["Note_Branch_Number"]))
                        {
                            Notes.Note_Branch_Number =
                                Convert.ToInt64(dataReader["Note_Branch_Number"].ToString());
                        }
                        else
                            Notes.Note_Branch_Number = 0;
                        Notes.oldData.Note_Branch_Number = Notes.Note_Branch_Number;

                        if (!Convert.IsDBNull(dataReader["Note_Number"]))
                        {
                            Notes.Note_Number =
                                Convert.ToInt64(dataReader["Note_Number"].ToString());
                        }
                        else
                            Notes.Note_Number = 0;
                        Notes.oldData.Note_Number = Notes.Note_Number;

                        if (!Convert.IsDBNull(dataReader["Note_Serial"]))
                        {
                            Notes.Note_Serial =
                                Convert.ToInt64(dataReader["Note_Serial"].ToString());
                        }
                        else
                            Notes.Note_Serial = 0;
                        Notes.oldData.Note_Serial = Notes.Note_Serial;

                        if (!Convert.IsDBNull(dataReader["Note_Date"]))
                        {
                            Notes.Note_Date =
                                Convert.ToDateTime(dataReader["Note_Date"].ToString());
                        }
                        else
                            Notes.Note_Date = new DateTime();
                        Notes.oldData.Note_Date = Notes.Note_Date;

                        if (!Convert.IsDBNull(dataReader["Note_Description"]))
                        {
                            Notes.Note_Description =
                                Convert.ToString(dataReader["Note_Description"].ToString());
                        }
                        else
                            Notes.Note_Description = null;
                        Notes.oldData.Note_Description = Notes.Note_Description;

                        if (!Convert.IsDBNull(dataReader["Note_Status"]))
                        {
                            Notes.Note_Status =
                                Convert.ToInt16(dataReader["Note_Status"].ToString());
                        }
                        else
                            Notes.Note_Status = 0;
                        Notes.oldData.Note_Status = Notes.Note_Status;

                        if (!Convert.IsDBNull(dataReader["Note_Entity"]))
                        {
                            Notes.Note_Entity =
                                Convert.ToInt64(dataReader["Note_Entity"].ToString());
                        }
                        else
                            Notes.Note_Entity = null;
                        Notes.oldData.Note_Entity = Notes.Note_Entity;

                        if (!Convert.IsDBNull(dataReader["Note_Module"]))
                        {
                            Notes.Note_Module =
                                Convert.ToInt32(dataReader["Note_Module"].ToString());
                        }
                        else
                            Notes.Note_Module = null;
                        Notes.oldData.Note_Module = Notes.Note_Module;

                        // The flag reset and the Add both happen per row. Only fully converted
                        // rows reach the list, because a conversion error jumps straight to the
                        // catch block.
                        Notes.ResetChangesFlags();
                        NotesRecords.Add(Notes);
                    }
                    dataReader.Close();

                    // Only the local variable is cleared here; NotesRecords stays an empty list
                    // for the caller.
                    if (NotesRecords.Count == 0)
                        Notes = null;

                    return true;
                }
                catch (Exception Ex)
                {
                    if (debugMode)
                        System.Windows.Forms.MessageBox.Show(Ex.Message);
                    if (debugExceptionsMode)
                        throw Ex;
                }

                return false;
            }

            /// <summary>
            /// Finds the row whose colName value comes right after cmpValue and passes the
            /// condition text to the GetRecord overload that takes a condition. cmpValue is quoted
            /// with each single quote doubled, and null is treated as "". For example, cmpValue
            /// it's gives colName&gt;'it''s'. ORDER BY colName puts the nearest greater value
            /// first. colName itself is inserted unquoted and must be a valid column name.
            /// </summary>
            public bool GetNext(string colName, string cmpValue, out ClsNotes nextRecord)
            {
                return GetRecord(colName + ">'" + (cmpValue ?? "").Replace("'", "''") + "' ORDER BY " + colName, out nextRecord);
            }

            /// <summary>
            /// Same as the three-argument GetNext, with sqlCondition ANDed in before the ORDER BY.
            /// The condition is not wrapped in parentheses, and SQL evaluates AND before OR, so a
            /// condition containing OR should be parenthesized by the caller.
            /// </summary>
            public bool GetNext(string colName, string cmpValue, string sqlCondition, out ClsNotes nextRecord)
            {
                return GetRecord(colName + ">'" + (cmpValue ?? "").Replace("'", "''") + "' AND " + sqlCondition + " ORDER BY " + colName, out nextRecord);
            }

            /// <summary>
            /// Mirror of GetNext: &lt; selects smaller values and ORDER BY ... DESC puts the
            /// nearest lower one first. The same quoting and null-as-empty rule applies to
            /// cmpValue.
            /// </summary>
            public bool GetPrevious(string colName, string cmpValue, out ClsNotes prevRecord)
            {
                return GetRecord(colName + "<'" + (cmpValue ?? "").Replace("'", "''") + "' ORDER BY " + colName + " DESC", out prevRecord);
            }

            /// <summary>
            /// Filtered form of GetPrevious. sqlCondition is ANDed in without parentheses, exactly
            /// as in the four-argument GetNext.
            /// </summary>
            public bool GetPrevious(string colName, string cmpValue, string sqlCondition, out ClsNotes prevRecord)
            {
                return GetRecord(colName + "<'" + (cmpValue ?? "").Replace("'", "''") + "' AND " + sqlCondition + " ORDER BY " + colName + " DESC", out prevRecord);
            }

            /// <summary>
            /// Reads all rows sorted ascending by colName and passes the open reader to the
            /// GetRecord overload that takes a reader, which fills firstRecord. If the query fails,
            /// the method returns false with firstRecord null. This method has no try/catch, so a
            /// false result from that overload becomes an exception that reaches the caller
            /// directly.
            /// </summary>
            public bool GetFirst(string colName, out ClsNotes firstRecord)
            {
                // out parameters must be assigned before any return, and the early return on a
                // failed query needs firstRecord to be null.
                firstRecord = null;

                if (!ClsValdaren_db1.sqlEngine.ReadData("SELECT * FROM [Notes] ORDER BY " + colName, out SqlDataReader dataReader))
                    return false;

                if (!GetRecord(dataReader, out firstRecord))
                    throw new Exception("Error in Get function");

                // The reader is closed here only on the success path, after the overload has
                // consumed the first row.
                dataReader.Close();

                return true;
            }

            /// <summary>
            /// Same as the two-argument GetFirst, with sqlCondition as the WHERE clause. The
            /// condition text is inserted as-is ahead of the ORDER BY.
            /// </summary>
            public bool GetFirst(string colName, string sqlCondition, out ClsNotes firstRecord)
            {
                firstRecord = null;

                if (!ClsValdaren_db1.sqlEngine.ReadData("SELECT * FROM [Notes] WHERE " + sqlCondition + " ORDER BY " + colName, out SqlDataReader dataReader))
                    return false;

                if (!GetRecord(dataReader, out firstRecord))
                    throw new Exception("Error in Get function");

                dataReader.Close();

                return true;
            }

            /// <summary>
            /// Works like GetFirst but sorts descending, so the row with the greatest colName value
            /// is read first.
            /// </summary>
            public bool GetLast(string colName, out ClsNotes lastRecord)
            {
                lastRecord = null;

                if (!ClsValdaren_db1.sqlEngine.ReadData("SELECT * FROM [Notes] ORDER BY " + colName + " DESC", out SqlDataReader dataReader))
                    return false;

                if (!GetRecord(dataReader, out lastRecord))
                    throw new Exception("Error in Get function");

                dataReader.Close();

                return true;
            }

            /// <summary>
            /// Filtered form of GetLast, with sqlCondition as the WHERE clause and a descending
            /// sort on colName.
            /// </summary>
            public bool GetLast(string colName, string sqlCondition, out ClsNotes lastRecord)
            {
                lastRecord = null;

                if (!ClsValdaren_db1.sqlEngine.ReadData("SELECT * FROM [Notes] WHERE " + sqlCondition + " ORDER BY " + colName + " DESC", out SqlDataReader dataReader))
                    return false;

                if (!GetRecord(dataReader, out lastRecord))
                    throw new Exception("Error in Get function");

                dataReader.Close();

                return true;
            }

            /// <summary>
            /// Inserts this object as a new [Notes] row, writing only the columns whose changed
            /// flags are set. Columns not written are left to the database's default or NULL. It
            /// returns true after a successful insert or when nothing was changed, and false after
            /// a caught error.
            /// </summary>
            public bool Add()
            {
                string sqlStatment;
                // fieldNames and values grow in step, one comma-terminated entry per changed
                // field, so the nth column name matches the nth value.
                string values = "";
                string fieldNames = "";

                ClsAudit_actions Audit_action;

                ClsAudit_logs Audit_log;

                // Audit log objects are only collected while the statement is built. They are
                // written after the insert and replication succeed, so a failed insert leaves no
                // audit rows.
                ArrayList auditLogs = new ArrayList();

                // Holds SqlParameter objects for values that are bound rather than inlined. In the
                // code below that is only Note_Description.
                ArrayList Parameters = new ArrayList();

                try
                {
                    if (Note_ID_changed)
                    {
                        fieldNames += "Note_ID,";
                        // Numeric values are inlined as N'...' literals, and the database converts
                        // that text to the column's type. ToString here uses the current culture.
                        values += "N'" + Note_ID.ToString() + "',";

                        if (this.Note_ID_changed)
                        {
                            // An audit entry is queued only when all three gates are open:
                            // auditing is on globally (ClsValdaren_db1.audit), on for this table
                            // (audit_Notes) and on for this column.
                            if (ClsValdaren_db1.audit)
                            {
                                if (audit_Notes)
                                {
                                    if (this.audit_Note_ID)
                                    {
                                        Audit_action = new ClsAudit_actions();

                                        // Looks up the audit action row for this table and column
                                        // pair. The out argument replaces Audit_action with the
                                        // lookup result, and its act_key links the log entry to
                                        // that action.
                                        Audit_action   .GetRecord("act_table_name='Notes' AND act_column_name='Note_ID'", out Audit_action);

                                        Audit_log = new ClsAudit_logs();

                                        Audit_log.log_act_key = Audit_action.act_key;
                                        // An insert records only a new value, since a new row has
                                        // no previous value.
                                        Audit_log.log_act_type = ClsAudit_actions.Action_Types.Insert;

                                        Audit_log.log_new_value = this.Note_ID.ToString();

                                        // log_rec_id is still empty at this point; it is filled in
                                        // from df_Note_ID after the insert has run.
                                        Audit_log.log_user_id = ClsValdaren_db1.auditUserId;

                                        // DateTime.Now is local machine time, taken when the entry
                                        // is queued rather than when it is written.
                                        Audit_log.log_time = DateTime.Now;

                                        auditLogs.Add(Audit_log);
                                    }
                                }
                            }
                        }
                    }

                    if (Note_Type_changed)
                    {
                        fieldNames += "Note_Type,";
                        values += "N'" + Note_Type.ToString() + "',";

                        if (this.Note_Type_changed)
                        {
                            if (ClsValdaren_db1.audit)
                            {
                                if (audit_Notes)
                                {
                                    if (this.audit_Note_Type)
                                    {
                                        Audit_action = new ClsAudit_actions();

                                        Audit_action   .GetRecord("act_table_name='Notes' AND act_column_name='Note_Type'", out Audit_action);

                                        Audit_log = new ClsAudit_logs();

                                        Audit_log.log_act_key = Audit_action.act_key;
                                        Audit_log.log_act_type = ClsAudit_actions.Action_Types.Insert;

                                        Audit_log.log_new_value = this.Note_Type.ToString();

                                        Audit_log.log_user_id = ClsValdaren_db1.auditUserId;

                                        Audit_log.log_time = DateTime.Now;

                                        auditLogs.Add(Audit_log);
                                    }
                                }
                            }
                        }
                    }

                    if (Note_Branch_Number_changed)
                    {
                        fieldNames += "Note_Branch_Number,";
                        values += "N'" + Note_Branch_Number.ToString() + "',";

                        if (this.Note_Branch_Number_changed)
                        {
                            if (ClsValdaren_db1.audit)
                            {
                                if (audit_Notes)
                                {
                                    if (this.audit_Note_Branch_Number)
                                    {
                                        Audit_action = new ClsAudit_actions();

                                        Audit_action   .GetRecord("act_table_name='Notes' AND act_column_name='Note_Branch_Number'", out Audit_action);

                                        Audit_log = new ClsAudit_logs();

                                        Audit_log.log_act_key = Audit_action.act_key;
                                        Audit_log.log_act_type = ClsAudit_actions.Action_Types.Insert;

                                        Audit_log.log_new_value = this.Note_Branch_Number.ToString();

                                        Audit_log.log_user_id = ClsValdaren_db1.auditUserId;

                                        Audit_log.log_time = DateTime.Now;

                                        auditLogs.Add(Audit_log);
                                    }
                                }
                            }
                        }
                    }

                    if (Note_Number_changed)
                    {
                        fieldNames += "Note_Number,";
                        values += "N'" + Note_Number.ToString() + "',";

                        if (this.Note_Number_changed)
                        {
                            if (ClsValdaren_db1.audit)
                            {
                                if (audit_Notes)
                                {
                                    if (this.audit_Note_Number)
                                    {
                                        Audit_action = new ClsAudit_actions();

                                        Audit_action   .GetRecord("act_table_name='Notes' AND act_column_name='Note_Number'", out Audit_action);

                                        Audit_log = new ClsAudit_logs();

                                        Audit_log.log_act_key = Audit_action.act_key;
                                        Audit_log.log_act_type = ClsAudit_actions.Action_Types.Insert;

                                        Audit_log.log_new_value = this.Note_Number.ToString();

                                        Audit_log.log_user_id = ClsValdaren_db1.auditUserId;

                                        Audit_log.log_time = DateTime.Now;

                                        auditLogs.Add(Audit_log);
                                    }
                                }
                            }
                        }
                    }

                    if (Note_Serial_changed)
                    {
                        fieldNames += "Note_Serial,";
                        values += "N'" + Note_Serial.ToString() + "',";

                        if (this.Note_Serial_changed)
                        {
                            if (ClsValdaren_db1.audit)
                            {
                                if (audit_Notes)
                                {
                                    if (this.audit_Note_Serial)
                                    {
                                        Audit_action = new ClsAudit_actions();

                                        Audit_action   .GetRecord("act_table_name='Notes' AND act_column_name='Note_Serial'", out Audit_action);

                                        Audit_log = new ClsAudit_logs();

                                        Audit_log.log_act_key = Audit_action.act_key;
                                        Audit_log.log_act_type = ClsAudit_actions.Action_Types.Insert;

                                        Audit_log.log_new_value = this.Note_Serial.ToString();

                                        Audit_log.log_user_id = ClsValdaren_db1.auditUserId;

                                        Audit_log.log_time = DateTime.Now;

                                        auditLogs.Add(Audit_log);
                                    }
                                }
                            }
                        }
                    }

                    if (Note_Date_changed)
                    {
                        fieldNames += "Note_Date,";
                        // The date is inlined in an ISO 8601-style pattern with milliseconds,
                        // using the invariant culture, so the SQL text does not depend on regional
                        // settings. Note that the audit copy below uses plain ToString and
                        // therefore follows the current culture.
                        values += "N'" + Note_Date.ToString("yyyy-MM-dd'T'HH:mm:ss.fff", CultureInfo.InvariantCulture) + "',";

                        if (this.Note_Date_changed)
                        {
                            if (ClsValdaren_db1.audit)
                            {
                                if (audit_Notes)
                                {
                                    if (this.audit_Note_Date)
                                    {
                                        Audit_action = new ClsAudit_actions();

                                        Audit_action   .GetRecord("act_table_name='Notes' AND act_column_name='Note_Date'", out Audit_action);

                                        Audit_log = new ClsAudit_logs();

                                        Audit_log.log_act_key = Audit_action.act_key;
                                        Audit_log.log_act_type = ClsAudit_actions.Action_Types.Insert;

                                        Audit_log.log_new_value = this.Note_Date.ToString();

                                        Audit_log.log_user_id = ClsValdaren_db1.auditUserId;

                                        Audit_log.log_time = DateTime.Now;

                                        auditLogs.Add(Audit_log);
                                    }
                                }
                            }
                        }
                    }

                    if (Note_Description_changed)
                    {
                        fieldNames += "Note_Description,";
                        // Note_Description is bound as @Note_Description, so its text needs no
                        // quoting. A null description is stored as an empty string, not as NULL.
                        values += "@Note_Description,";
                        Parameters.Add(new SqlParameter("@Note_Description", Note_Description ?? ""));

                        if (this.Note_Description_changed)
                        {
                            if (ClsValdaren_db1.audit)
                            {
                                if (audit_Notes)
                                {
                                    if (this.audit_Note_Description)
                                    {
                                        Audit_action = new ClsAudit_actions();

                                        Audit_action   .GetRecord("act_table_name='Notes' AND act_column_name='Note_Description'", out Audit_action);

                                        Audit_log = new ClsAudit_logs();

                                        Audit_log.log_act_key = Audit_action.act_key;
                                        Audit_log.log_act_type = ClsAudit_actions.Action_Types.Insert;

                                        // The audit value follows the same null-to-empty rule as
                                        // the parameter.
                                        Audit_log.log_new_value = this.Note_Description ?? "";

                                        Audit_log.log_user_id = ClsValdaren_db1.auditUserId;

                                        Audit_log.log_time = DateTime.Now;

                                        auditLogs.Add(Audit_log);
                                    }
                                }
                            }
                        }
                    }

                    if (Note_Status_changed)
                    {
                        fieldNames += "Note_Status,";
                        values += "N'" + Note_Status.ToString() + "',";

                        if (this.Note_Status_changed)
                        {
                            if (ClsValdaren_db1.audit)
                            {
                                if (audit_Notes)
                                {
                                    if (this.audit_Note_Status)
                                    {
                                        Audit_action = new ClsAudit_actions();

                                        Audit_action   .GetRecord("act_table_name='Notes' AND act_column_name='Note_Status'", out Audit_action);

                                        Audit_log = new ClsAudit_logs();

                                        Audit_log.log_act_key = Audit_action.act_key;
                                        Audit_log.log_act_type = ClsAudit_actions.Action_Types.Insert;

                                        Audit_log.log_new_value = this.Note_Status.ToString();

                                        Audit_log.log_user_id = ClsValdaren_db1.auditUserId;

                                        Audit_log.log_time = DateTime.Now;

                                        auditLogs.Add(Audit_log);
                                    }
                                }
                            }
                        }
                    }

                    if (Note_Entity_changed)
                    {
                        fieldNames += "Note_Entity,";
                        // A null Note_Entity writes the SQL keyword NULL without quotes; otherwise
                        // the number is quoted like the other columns.
                        values += Note_Entity.HasValue ? "N'" + Note_Entity.ToString() + "'," : "NULL,";

                        if (this.Note_Entity_changed)
                        {
                            if (ClsValdaren_db1.audit)
                            {
                                if (audit_Notes)
                                {
                                    if (this.audit_Note_Entity)
                                    {
                                        Audit_action = new ClsAudit_actions();

                                        Audit_action   .GetRecord("act_table_name='Notes' AND act_column_name='Note_Entity'", out Audit_action);

                                        Audit_log = new ClsAudit_logs();

                                        Audit_log.log_act_key = Audit_action.act_key;
                                        Audit_log.log_act_type = ClsAudit_actions.Action_Types.Insert;

                                        // For a null Note_Entity, ToString on the empty nullable
                                        // returns "", so the audit log shows an empty new value.
                                        Audit_log.log_new_value = this.Note_Entity.ToString();

                                        Audit_log.log_user_id = ClsValdaren_db1.auditUserId;

                                        Audit_log.log_time = DateTime.Now;

                                        auditLogs.Add(Audit_log);
                                    }
                                }
                            }
                        }
                    }

                    if (Note_Module_changed)
                    {
                        fieldNames += "Note_Module,";
                        // Same handling as Note_Entity: an unquoted NULL when empty, otherwise a
                        // quoted number.
                        values += Note_Module.HasValue ? "N'" + Note_Module.ToString() + "'," : "NULL,";

                        if (this.Note_Module_changed)
                        {
                            if (ClsValdaren_db1.audit)
                            {
                                if (audit_Notes)
                                {
                                    if (this.audit_Note_Module)
                                    {
                                        Audit_action = new ClsAudit_actions();

                                        Audit_action   .GetRecord("act_table_name='Notes' AND act_column_name='Note_Module'", out Audit_action);

                                        Audit_log = new ClsAudit_logs();

                                        Audit_log.log_act_key = Audit_action.act_key;
                                        Audit_log.log_act_type = ClsAudit_actions.Action_Types.Insert;

                                        // As with Note_Entity, a null Note_Module is audited as an
                                        // empty string.
                                        Audit_log.log_new_value = this.Note_Module.ToString();

                                        Audit_log.log_user_id = ClsValdaren_db1.auditUserId;

                                        Audit_log.log_time = DateTime.Now;

                                        auditLogs.Add(Audit_log);
                                    }
                                }
                            }
                        }
                    }

                    // No changed fields means there is nothing to insert, so the method returns
                    // true without touching the database. auditLogs is necessarily empty here,
                    // because entries are queued only inside changed-field branches.
                    if (fieldNames == "")
                        return true;

                    // Removes the trailing comma: "Note_ID,Note_Type," becomes
                    // "Note_ID,Note_Type". values is trimmed the same way on the next line.
                    fieldNames = fieldNames.Substring(0, fieldNames.Length - 1);

                    values = values.Substring(0, values.Length - 1);

                    // The result has the shape INSERT INTO [Notes] (Note_Type,Note_Description)
                    // VALUES (N'2',@Note_Description), with names and values in the same order.
                    sqlStatment = "INSERT INTO [Notes] (" + fieldNames + ") VALUES (" + values + ")";

                    // The parameterless NonQueryCommand is used when no value was bound. Otherwise
                    // the parameter list is sent with the statement so @Note_Description gets its
                    // value.
                    if (Parameters.Count == 0)
                    {
                        if (!ClsValdaren_db1.sqlEngine.NonQueryCommand(sqlStatment))
                            throw new Exception("Error in Add function, can not execute sql statement");
                    }
                    else if (!ClsValdaren_db1.sqlEngine.NonQueryCommand(sqlStatment, Parameters))
                        throw new Exception("Error in Add function, can not execute sql statement");


                    // After a successful insert, oldData takes every current value, including
                    // fields that were not written. The snapshot then matches this object as a
                    // whole.
                    oldData.Note_ID = Note_ID;
                    oldData.Note_Type = Note_Type;
                    oldData.Note_Branch_Number = Note_Branch_Number;
                    oldData.Note_Number = Note_Number;
                    oldData.Note_Serial = Note_Serial;
                    oldData.Note_Date = Note_Date;
                    oldData.Note_Description = Note_Description;
                    oldData.Note_Status = Note_Status;
                    oldData.Note_Entity = Note_Entity;
                    oldData.Note_Module = Note_Module;

                    // Clearing the flags after the snapshot leaves the object with no pending
                    // changes.
                    ResetChangesFlags();

                    // Replication runs only when both the database-wide flag and this object's
                    // replicationActive are set. It reuses the exact statement, and the parameter
                    // list when there is one.
                    if (ClsValdaren_db1.replicationActive)
                        if (replicationActive)
                        {
                            if (Parameters.Count == 0)
                                ClsValdaren_db1.Replicate(sqlStatment);
                            else
                                ClsValdaren_db1.Replicate(sqlStatment, Parameters);
                        }

                    // Queued audit entries are written one at a time, only after the insert and
                    // any replication.
                    foreach (ClsAudit_logs Audit_log2 in auditLogs)
                    {
                        // Application.DoEvents lets the Windows Forms message loop handle pending
                        // messages between audit writes.
                        Application.DoEvents();
                        // Each entry gets df_Note_ID as its record id, whatever value that holds
                        // once the insert is done.
                        Audit_log2.log_rec_id = this.df_Note_ID;
                        // A false result from Audit_log2.Add does not change this method's result.
                        // An exception from it goes to the catch below, after the row has already
                        // been inserted.
                        Audit_log2.Add();
                    }

                    return true;
                }
                catch (Exception Ex)
                {
                    // Error reporting here follows the same debugMode and debugExceptionsMode
                    // rules as the read methods.
                    if (debugMode)
                        System.Windows.Forms.MessageBox.Show(Ex.Message);
                    if (debugExceptionsMode)
                        throw Ex;
                }

                // Reached only after a caught exception when debugExceptionsMode did not rethrow
                // it.
                return false;
            }
        }
    }
}
