/*
 * Maps rows of the [Attributes] table (attribute_id, attribute_name, attribute_status) onto
 * ClsAttributes objects and writes them back with INSERT and DELETE statements. Each write is
 * either executed at once or queued into caller-supplied parallel lists of statements and
 * parameter lists. Every read path copies a row into the properties, mirrors the values into
 * oldData and then calls ResetChangesFlags, so a freshly loaded object reports no pending changes.
 * Property setters raise per-column changed flags, and Add inserts only the flagged columns.
 * Navigation helpers build ordered queries and reuse the single-row GetRecord overloads, and
 * writes optionally add per-column audit log entries and replication after the main statement.
 * Most methods catch failures, show the message when debugMode is set, rethrow when
 * debugExceptionsMode is set, and otherwise return false.
 */
using System;
using System.Collections;
using System.Data;
using System.Data.SqlClient;
using System.Data.OleDb;
using GenericDBEngine;
using System.Windows.Forms;

namespace AlnoVex
{
    public static partial class ClsValdaren_db1
    {
        public partial class ClsAttributes
        {
            /// <summary>
            /// Text of a select over every row of the table, readable and replaceable through
            /// BasicQueryString.
            /// </summary>
            private string basicQueryString = "SELECT * FROM [Attributes]";

            /// <summary>
            /// Leaves every changed flag false, so Add on a fresh object with nothing assigned
            /// inserts nothing and still returns true.
            /// </summary>
            public ClsAttributes()
            {
            }
            public ClsAttributes(long attribute_id)
            {
                // Assigns through the property rather than the backing field, so
                // attribute_id_changed becomes true and a later Add includes the id column;
                // GetRecord() and Delete both read the id set here.
                this.attribute_id = attribute_id;
            }

            /// <summary>
            /// SQL statements run by DependanciesExist, one per relationship check; each string is
            /// handed to sqlEngine.DataExists exactly as stored.
            /// </summary>
            public ArrayList relationshipChecks = new ArrayList();

            /// <summary>
            /// Runs the checks in relationshipChecks in order and stops at the first one that
            /// reports data. The return value says whether the checks could be run, and the out
            /// flag says whether a dependency was found. A failing DataExists call or an exception
            /// yields false. With an empty list the loop does not run and the method returns true
            /// with the out flag still at its initial true.
            /// </summary>
            public bool DependanciesExist(out bool dependancyExists)
            {
                dependancyExists = true;

                try
                {
                    foreach (string relationship in this.relationshipChecks)
                    {
                        // A false return from DataExists ends the check with false, leaving the
                        // out flag as DataExists set it.
                        if (!ClsValdaren_db1.sqlEngine.DataExists(relationship, out dependancyExists))
                            return false;
                        // Short-circuits on the first relationship that has rows; later checks are
                        // not run.
                        if (dependancyExists)
                            return true;
                    }
                    // Reached only when every check ran and none found data, so the out flag is
                    // false here unless the list was empty.
                    return true;
                }
                catch (Exception ex)
                {
                    // Error policy shared by the methods below: show the message in debug mode,
                    // rethrow in exception-debug mode, otherwise fall through to the false return.
                    if (debugMode)
                        MessageBox.Show(ex.Message);
                    if (debugExceptionsMode)
                        throw ex;
                }
                return false;
            }

            /// <summary>
            /// Returns the table name, not any field values.
            /// </summary>
            public override string ToString()
            {
                return ("Attributes");
            }
            
            public string BasicQueryString
            {
                get { return basicQueryString; }
                set { basicQueryString = value; }
            }

            /// <summary>
            /// Changed flags, set by the property setters and cleared by ResetChangesFlags; Add and
            /// AddSqlCommands include a column only when its flag is set.
            /// </summary>
            private bool attribute_id_changed = false;
            private bool attribute_name_changed = false;
            private bool attribute_status_changed = false;

            /// <summary>
            /// Per-column audit switches; a column gets an audit log entry on insert or delete only
            /// when its flag, the global ClsValdaren_db1.audit switch and audit_Attributes are all
            /// true.
            /// </summary>
            private bool audit_attribute_id = false;
            private bool audit_attribute_name = false;
            private bool audit_attribute_status = false;

            /// <summary>
            /// Holds the values last loaded from or written to the database, refreshed by every
            /// read and successful insert; the attribute_name setter compares against it.
            /// </summary>
            private OldData oldData = new OldData();

            /// <summary>
            /// Backed by df_attribute_id, which the SQL builders below read directly.
            /// </summary>
            public long attribute_id
            {
                get { return df_attribute_id; }
                // Sets the flag unconditionally, even when the assigned value equals the current
                // one.
                set { df_attribute_id = value; attribute_id_changed = true; }
            }
            public string attribute_name
            {
                get { return df_attribute_name; }
                // The flag is raised only when the value differs from oldData.attribute_name, and
                // oldData is updated to the new value at once. Example: with oldData holding "x",
                // assigning "x" changes nothing, assigning "y" stores it and sets the flag, and
                // assigning "y" again after that is ignored.
                set { if (oldData.attribute_name != value) { df_attribute_name = value; oldData.attribute_name = value; attribute_name_changed = true; } }
            }
            public int attribute_status
            {
                get { return df_attribute_status; }
                // Unlike attribute_name, always raises the flag and also copies the value into
                // oldData.
                set { df_attribute_status = value; oldData.attribute_status = value; attribute_status_changed = true; }
            }

            /// <summary>
            /// Called after loading and after a write so that only later property assignments
            /// decide which columns the next Add sends.
            /// </summary>
            public void ResetChangesFlags()
            {
                attribute_id_changed = false;
                attribute_name_changed = false;
                attribute_status_changed = false;
            }

            /// <summary>
            /// Reads at most one row from an already opened reader into a new object. Returns true
            /// with a null out value when the reader has no more rows, and false with null when
            /// reading or converting fails. The reader is not closed here; GetFirst and GetLast
            /// close it after the call.
            /// </summary>
            public bool GetRecord(SqlDataReader dr, out ClsAttributes Attributes)
            {
                Attributes = new ClsAttributes();

                try
                {
                    if (dr.Read())
                    {
                        // Each column goes through ToString before conversion; DBNull becomes 0
                        // for numbers and null for the name. Example: a stored attribute_id of 42
                        // becomes the string "42" and then the long 42.
                        if (!Convert.IsDBNull(dr["attribute_id"]))
                            Attributes.attribute_id = Convert.ToInt64(dr["attribute_id"].ToString());
                        else
                            Attributes.attribute_id = 0;
                        // Assigning the property raised its changed flag; oldData is set to match,
                        // and the ResetChangesFlags call below clears the flags so the loaded
                        // object reads as unmodified.
                        Attributes.oldData.attribute_id = Attributes.attribute_id;

                        if (!Convert.IsDBNull(dr["attribute_name"]))
                            Attributes.attribute_name = Convert.ToString(dr["attribute_name"].ToString());
                        else
                            Attributes.attribute_name = null;
                        Attributes.oldData.attribute_name = Attributes.attribute_name;

                        if (!Convert.IsDBNull(dr["attribute_status"]))
                            Attributes.attribute_status = Convert.ToInt32(dr["attribute_status"].ToString());
                        else
                            Attributes.attribute_status = 0;
                        Attributes.oldData.attribute_status = Attributes.attribute_status;

                        Attributes.ResetChangesFlags();
                    }
                    else
                        Attributes = null;
                    // True also covers the no-row case; callers tell found from not found by the
                    // null out value.
                    return true;
                }
                catch (Exception ex)
                {
                    if (debugMode)
                        MessageBox.Show(ex.Message);
                    if (debugExceptionsMode)
                        throw ex;
                }
                Attributes = null;
                return false;
            }
            /// <summary>
            /// Fetches the first row matching a raw WHERE clause. The condition is appended after "
            /// WHERE " unchanged, so it may also carry an ORDER BY, as GetNext and GetPrevious
            /// pass. A missing row gives true with a null out value.
            /// </summary>
            public bool GetRecord(string condition, out ClsAttributes Attributes)
            {
                string sqlStatement = "SELECT * FROM [Attributes]";
                sqlStatement += " WHERE " + condition;
                Attributes = new ClsAttributes();

                SqlEngine se;
                SqlDataReader dr;

                try
                {
                    // Opens a fresh SqlEngine from connectionString for this call instead of using
                    // the shared sqlEngine.
                    se = new SqlEngine(connectionString);

                    // A failed read is turned into an exception so it takes the common catch path
                    // and returns false.
                    if (!se.ReadData(sqlStatement, out dr))
                        throw new Exception("Error in Get function");
                    // Only the first row is read even if the condition matches several; GetNext
                    // and GetPrevious rely on this together with their ORDER BY.
                    if (dr.Read())
                    {
                        if (!Convert.IsDBNull(dr["attribute_id"]))
                            Attributes.attribute_id = Convert.ToInt64(dr["attribute_id"].ToString());
                        else
                            Attributes.attribute_id = 0;
                        Attributes.oldData.attribute_id = Attributes.attribute_id;

                        if (!Convert.IsDBNull(dr["attribute_name"]))
                            Attributes.attribute_name = Convert.ToString(dr["attribute_name"].ToString());
                        else
                            Attributes.attribute_name = null;
                        Attributes.oldData.attribute_name = Attributes.attribute_name;

                        if (!Convert.IsDBNull(dr["attribute_status"]))
                            Attributes.attribute_status = Convert.ToInt32(dr["attribute_status"].ToString());
                        else
                            Attributes.attribute_status = 0;
                        Attributes.oldData.attribute_status = Attributes.attribute_status;

                        Attributes.ResetChangesFlags();
                    }
                    else
                        Attributes = null;
                    // The reader is closed on both the found and not-found paths before returning.
                    dr.Close();
                    return true;
                }
                catch (Exception ex)
                {
                    if (debugMode)
                        MessageBox.Show(ex.Message);
                    if (debugExceptionsMode)
                        throw ex;
                }
                Attributes = null;
                return false;
            }

            /// <summary>
            /// Reloads this instance from the row whose attribute_id equals the current backing
            /// value. Unlike the out overloads, a missing row counts as an error: the method
            /// returns false, or rethrows in exception-debug mode, and leaves the properties as
            /// they were.
            /// </summary>
            public bool GetRecord()
            {
                string cond = " WHERE ";

                cond += "attribute_id='" + df_attribute_id + "' AND ";
                // Drops the trailing " AND " (five characters) left by the condition builder.
                // Example: id 42 gives " WHERE attribute_id='42' AND ", trimmed to " WHERE
                // attribute_id='42'".
                cond = cond.Substring(0, cond.Length - 5);

                string sqlStatement = "SELECT * FROM [Attributes]" + cond;

                SqlEngine se;
                SqlDataReader dr;

                try
                {
                    try
                    {
                        se = new SqlEngine(connectionString);

                        if (!se.ReadData(sqlStatement, out dr))
                            throw new Exception("Error in Get function");
                        if (dr.Read())
                        {
                            if (!Convert.IsDBNull(dr["attribute_id"]))
                                attribute_id = Convert.ToInt64(dr["attribute_id"].ToString());
                            else
                                attribute_id = 0;
                            oldData.attribute_id = attribute_id;

                            if (!Convert.IsDBNull(dr["attribute_name"]))
                                attribute_name = Convert.ToString(dr["attribute_name"].ToString());
                            else
                                attribute_name = null;
                            oldData.attribute_name = attribute_name;

                            if (!Convert.IsDBNull(dr["attribute_status"]))
                                attribute_status = Convert.ToInt32(dr["attribute_status"].ToString());
                            else
                                attribute_status = 0;
                            oldData.attribute_status = attribute_status;

                            ResetChangesFlags();
                        }
                        else
                        {
                            dr.Close();
                            // The reader is closed before throwing so the not-found path does not
                            // leave it open.
                            throw new Exception("Record not found");
                        }
                        dr.Close();
                        return true;
                    }
                    catch (Exception ex)
                    {
                        if (debugMode)
                            MessageBox.Show(ex.Message);
                        if (debugExceptionsMode)
                            throw ex;
                    }
                    return false;
                }
                catch (Exception ex)
                {
                    if (debugMode)
                        MessageBox.Show(ex.Message);
                    if (debugExceptionsMode)
                        throw ex;
                }
                return false;
            }

            /// <summary>
            /// Looks up the row for the current attribute_id but fills a new object instead of this
            /// one, so this instance is not modified. A missing row gives true and a null out
            /// value.
            /// </summary>
            public bool GetRecord(out ClsAttributes Attributes)
            {
                string cond = " WHERE ";

                cond += "attribute_id='" + df_attribute_id + "' AND ";
                cond = cond.Substring(0, cond.Length - 5);
                // The new object starts with the id already set, but on a found row every field is
                // overwritten from the row.
                Attributes = new ClsAttributes(df_attribute_id);

                string sqlStatement = "SELECT * FROM [Attributes]" + cond;

                SqlEngine se;
                SqlDataReader dr;

                try
                {
                    se = new SqlEngine(connectionString);

                    if (!se.ReadData(sqlStatement, out dr))
                        throw new Exception("Error in Get function");
                    if (dr.Read())
                    {
                        if (!Convert.IsDBNull(dr["attribute_id"]))
                            Attributes.attribute_id = Convert.ToInt64(dr["attribute_id"].ToString());
                        else
                            Attributes.attribute_id = 0;
                        Attributes.oldData.attribute_id = Attributes.attribute_id;

                        if (!Convert.IsDBNull(dr["attribute_name"]))
                            Attributes.attribute_name = Convert.ToString(dr["attribute_name"].ToString());
                        else
                            Attributes.attribute_name = null;
                        Attributes.oldData.attribute_name = Attributes.attribute_name;

                        if (!Convert.IsDBNull(dr["attribute_status"]))
                            Attributes.attribute_status = Convert.ToInt32(dr["attribute_status"].ToString());
                        else
                            Attributes.attribute_status = 0;
                        Attributes.oldData.attribute_status = Attributes.attribute_status;

                        Attributes.ResetChangesFlags();
                    }
                    else
                        Attributes = null;
                    dr.Close();
                    return true;
                }
                catch (Exception ex)
                {
                    if (debugMode)
                        MessageBox.Show(ex.Message);
                    if (debugExceptionsMode)
                        throw ex;
                }
                Attributes = null;
                return false;
            }
            /// <summary>
            /// Collects every row matching a raw WHERE clause into new objects, in the order the
            /// server returns them. No match gives an empty list and true; on a failure the list
            /// keeps any rows read before the error and the result is false.
            /// </summary>
            public bool GetRecords(string condition, out ArrayList AttributesRecords)
            {
                AttributesRecords = new ArrayList();

                ClsAttributes attribute;

                string sqlStatement = "SELECT * FROM [Attributes]";
                sqlStatement += " WHERE " + condition;

                SqlDataReader dr;

                try
                {
                    // Uses the shared sqlEngine, unlike the single-row lookups by condition or id,
                    // which open their own SqlEngine.
                    if (!sqlEngine.ReadData(sqlStatement, out dr))
                        throw new Exception("Error in Get function");

                    // Each row gets its own object, so the list holds independent records.
                    while (dr.Read())
                    {
                        attribute = new ClsAttributes();

                        if (!Convert.IsDBNull(dr["attribute_id"]))
                            attribute.attribute_id = Convert.ToInt64(dr["attribute_id"].ToString());
                        else
                            attribute.attribute_id = 0;
                        attribute.oldData.attribute_id = attribute.attribute_id;

                        if (!Convert.IsDBNull(dr["attribute_name"]))
                            attribute.attribute_name = Convert.ToString(dr["attribute_name"].ToString());
                        else
                            attribute.attribute_name = null;
                        attribute.oldData.attribute_name = attribute.attribute_name;

                        if (!Convert.IsDBNull(dr["attribute_status"]))
                            attribute.attribute_status = Convert.ToInt32(dr["attribute_status"].ToString());
                        else
                            attribute.attribute_status = 0;
                        attribute.oldData.attribute_status = attribute.attribute_status;

                        // Clears the flags raised by the assignments above before the object is
                        // stored in the list.
                        attribute.ResetChangesFlags();
                        AttributesRecords.Add(attribute);
                    }
                    dr.Close();
                    return true;
                }
                catch (Exception ex)
                {
                    if (debugMode)
                        MessageBox.Show(ex.Message);
                    if (debugExceptionsMode)
                        throw ex;
                }
                return false;
            }
            /// <summary>
            /// Same as GetRecords with no WHERE clause: loads every row of the table.
            /// </summary>
            public bool GetAll(out ArrayList AttributesRecords)
            {
                AttributesRecords = new ArrayList();

                ClsAttributes attribute;

                string sqlStatement = "SELECT * FROM [Attributes]";
                SqlDataReader dr;

                try
                {
                    if (!sqlEngine.ReadData(sqlStatement, out dr))
                        throw new Exception("Error in Get function");

                    while (dr.Read())
                    {
                        attribute = new ClsAttributes();

                        if (!Convert.IsDBNull(dr["attribute_id"]))
                            attribute.attribute_id = Convert.ToInt64(dr["attribute_id"].ToString());
                        else
                            attribute.attribute_id = 0;
                        attribute.oldData.attribute_id = attribute.attribute_id;

                        if (!Convert.IsDBNull(dr["attribute_name"]))
                            attribute.attribute_name = Convert.ToString(dr["attribute_name"].ToString());
                        else
                            attribute.attribute_name = null;
                        attribute.oldData.attribute_name = attribute.attribute_name;

                        if (!Convert.IsDBNull(dr["attribute_status"]))
                            attribute.attribute_status = Convert.ToInt32(dr["attribute_status"].ToString());
                        else
                            attribute.attribute_status = 0;
                        attribute.oldData.attribute_status = attribute.attribute_status;

                        attribute.ResetChangesFlags();
                        AttributesRecords.Add(attribute);
                    }
                    dr.Close();
                    return true;
                }
                catch (Exception ex)
                {
                    if (debugMode)
                        MessageBox.Show(ex.Message);
                    if (debugExceptionsMode)
                        throw ex;
                }
                return false;
            }

            /// <summary>
            /// Finds the row whose colName value comes next above cmpValue by asking GetRecord for
            /// the rows greater than it, sorted ascending, and keeping the first. Single quotes in
            /// cmpValue are doubled and null becomes the empty string. Example: colName
            /// attribute_name and cmpValue a'b give the condition attribute_name&gt;'a''b' ORDER BY
            /// attribute_name.
            /// </summary>
            public bool GetNext(string colName, string cmpValue, out ClsAttributes nextRecord)
            {
                return GetRecord(colName + ">'" + (cmpValue ?? "").Replace("'", "''") + "' ORDER BY " + colName, out nextRecord);
            }
            /// <summary>
            /// Same search limited by an extra raw condition joined with AND; sqlCondition is
            /// inserted as given.
            /// </summary>
            public bool GetNext(string colName, string cmpValue, string sqlCondition, out ClsAttributes nextRecord)
            {
                return GetRecord(colName + ">'" + (cmpValue ?? "").Replace("'", "''") + "' AND " + sqlCondition + " ORDER BY " + colName, out nextRecord);
            }

            /// <summary>
            /// Mirror of GetNext: rows below cmpValue sorted descending, so the first row read is
            /// the closest smaller value.
            /// </summary>
            public bool GetPrevious(string colName, string cmpValue, out ClsAttributes prevRecord)
            {
                return GetRecord(colName + "<'" + (cmpValue ?? "").Replace("'", "''") + "' ORDER BY " + colName + " DESC", out prevRecord);
            }
            public bool GetPrevious(string colName, string cmpValue, string sqlCondition, out ClsAttributes prevRecord)
            {
                return GetRecord(colName + "<'" + (cmpValue ?? "").Replace("'", "''") + "' AND " + sqlCondition + " ORDER BY " + colName + " DESC", out prevRecord);
            }

            /// <summary>
            /// Returns the row that sorts first by colName. There is no catch block here: a failing
            /// ReadData returns false, but a failing GetRecord call surfaces as an exception. An
            /// empty table gives true with a null record.
            /// </summary>
            public bool GetFirst(string colName, out ClsAttributes firstRecord)
            {
                firstRecord = null;

                SqlDataReader dr;
                // colName is placed directly into ORDER BY, so it has to be a valid column name or
                // expression.
                if (!sqlEngine.ReadData("SELECT * FROM [Attributes] ORDER BY " + colName, out dr))
                    return false;
                // GetRecord reads only the first row of the ordered result; the reader is closed
                // afterwards here.
                if (!GetRecord(dr, out firstRecord))
                    throw new Exception("Error in Get function");

                dr.Close();
                return true;
            }
            /// <summary>
            /// Like GetFirst, limited by a raw condition placed after WHERE and before the ORDER
            /// BY.
            /// </summary>
            public bool GetFirst(string colName, string sqlCondition, out ClsAttributes firstRecord)
            {
                firstRecord = null;

                SqlDataReader dr;
                if (!sqlEngine.ReadData("SELECT * FROM [Attributes] WHERE " + sqlCondition + " ORDER BY " + colName, out dr))
                    return false;
                if (!GetRecord(dr, out firstRecord))
                    throw new Exception("Error in Get function");

                dr.Close();
                return true;
            }

            /// <summary>
            /// Same as GetFirst with a descending sort, so the first row read is the one that sorts
            /// last.
            /// </summary>
            public bool GetLast(string colName, out ClsAttributes lastRecord)
            {
                lastRecord = null;

                SqlDataReader dr;
                if (!sqlEngine.ReadData("SELECT * FROM [Attributes] ORDER BY " + colName + " DESC", out dr))
                    return false;
                if (!GetRecord(dr, out lastRecord))
                    throw new Exception("Error in Get function");

                dr.Close();
                return true;
            }
            public bool GetLast(string colName, string sqlCondition, out ClsAttributes lastRecord)
            {
                lastRecord = null;

                SqlDataReader dr;
                if (!sqlEngine.ReadData("SELECT * FROM [Attributes] WHERE " + sqlCondition + " ORDER BY " + colName + " DESC", out dr))
                    return false;
                if (!GetRecord(dr, out lastRecord))
                    throw new Exception("Error in Get function");

                dr.Close();
                return true;
            }

            public bool Add()
            {
                string sqlStatement;
                string values = "";
                string fieldName = string.Empty;
                ClsAudit_actions auditAction;
                ClsAudit_logs al;
                ArrayList auditTransactions = new ArrayList();

                SqlParameter p;
                ArrayList parameterList = new ArrayList();

                try
                {
                    if (attribute_id_changed)
                    {
                        fieldName += "attribute_id,";
                        // Example: attribute_id 7 adds "attribute_id," to the column list and
                        // "N'7'," to the values.
                        values += "N'" + attribute_id + "',";

                        if (attribute_id_changed)
                        {
                            if (ClsValdaren_db1.audit)
                            {
                                if (audit_Attributes)
                                {
                                    if (audit_attribute_id)
                                    {
                                        auditAction = new ClsAudit_actions();
                                        // Looks up the audit action row for this table and column
                                        // to get its act_key; the same lookup is repeated for each
                                        // audited column.
                                        auditAction.GetRecord("act_table_name='Attributes' AND act_column_name='attribute_id'", out auditAction);
                                        al = new ClsAudit_logs();

                                        al.log_act_key = auditAction.act_key;
                                        al.log_act_type = ClsAudit_actions.Action_Types.Insert;
                                        al.log_new_value = attribute_id.ToString();
                                        al.log_user_id = ClsValdaren_db1.auditUserId;
                                        al.log_time = DateTime.Now;

                                        auditTransactions.Add(al);
                                    }
                                }
                            }
                        }
                    }
                    if (attribute_name_changed)
                    {
                        fieldName += "attribute_name,";
                        values += "@attribute_name,";
                        // A null name is sent as an empty string, so the column receives an empty
                        // string rather than NULL.
                        p = new SqlParameter("@attribute_name", attribute_name ?? string.Empty);
                        parameterList.Add(p);

                        if (attribute_name_changed)
                        {
                            if (ClsValdaren_db1.audit)
                            {
                                if (audit_Attributes)
                                {
                                    if (audit_attribute_name)
                                    {
                                        auditAction = new ClsAudit_actions();
                                        auditAction.GetRecord("act_table_name='Attributes' AND act_column_name='attribute_name'", out auditAction);
                                        al = new ClsAudit_logs();

                                        al.log_act_key = auditAction.act_key;
                                        al.log_act_type = ClsAudit_actions.Action_Types.Insert;
                                        al.log_new_value = attribute_name.ToString();
                                        al.log_user_id = ClsValdaren_db1.auditUserId;
                                        al.log_time = DateTime.Now;

                                        auditTransactions.Add(al);
                                    }
                                }
                            }
                        }
                    }
                    // Example: status 1 adds "attribute_status," to the column list and "N'1'," to
                    // the values.
                    if (attribute_status_changed)
                    {
                        fieldName += "attribute_status,";
                        values += "N'" + attribute_status + "',";

                        if (attribute_status_changed)
                        {
                            if (ClsValdaren_db1.audit)
                            {
                                if (audit_Attributes)
                                {
                                    if (audit_attribute_status)
                                    {
                                        auditAction = new ClsAudit_actions();
                                        auditAction.GetRecord("act_table_name='Attributes' AND act_column_name='attribute_status'", out auditAction);
                                        al = new ClsAudit_logs();

                                        al.log_act_key = auditAction.act_key;
                                        al.log_act_type = ClsAudit_actions.Action_Types.Insert;
                                        al.log_new_value = attribute_status.ToString();
                                        al.log_user_id = ClsValdaren_db1.auditUserId;
                                        al.log_time = DateTime.Now;

                                        auditTransactions.Add(al);
                                    }
                                }
                            }
                        }
                    }
                    // No flagged column means there is nothing to insert; this counts as success.
                    if (fieldName == "")
                        return true;

                    // Removes the trailing comma from both lists. Example: with id and name
                    // flagged the statement becomes INSERT INTO [Attributes]
                    // (attribute_id,attribute_name) VALUES (N'7',@attribute_name).
                    fieldName = fieldName.Substring(0, fieldName.Length - 1);
                    values = values.Substring(0, values.Length - 1);
                    sqlStatement = "INSERT INTO [Attributes] (" + fieldName + ") VALUES (" + values + ")";

                    // The overload taking a parameter list is used only when attribute_name was
                    // included, as it is the one column bound as a parameter.
                    if (parameterList.Count == 0)
                    {
                        if (!sqlEngine.NonQueryCommand(sqlStatement))
                            throw new Exception("Error in Add function, can not execute sql statement");
                    }
                    else if (!sqlEngine.NonQueryCommand(sqlStatement, parameterList))
                        throw new Exception("Error in Add function, can not execute sql statement");

                    // After a successful insert oldData matches what was sent and the flags are
                    // cleared, so a second Add without new assignments inserts nothing.
                    oldData.attribute_id = attribute_id;
                    oldData.attribute_name = attribute_name;
                    oldData.attribute_status = attribute_status;
                    ResetChangesFlags();

                    // The same statement, with its parameters when any were used, is replicated
                    // only when both the global and the table-level replication switches are on.
                    if (ClsValdaren_db1.replicationActive)
                    {
                        if (ClsValdaren_db1.ClsAttributes.replicationActive)
                        {
                            if (parameterList.Count == 0)
                                ClsValdaren_db1.Replicate(sqlStatement);
                            else
                                ClsValdaren_db1.Replicate(sqlStatement, parameterList);
                        }
                    }

                    // Audit entries are saved one by one after the insert, each stamped with the
                    // current df_attribute_id; Application.DoEvents lets the UI process pending
                    // messages between saves.
                    foreach (ClsAudit_logs audit in auditTransactions)
                    {
                        Application.DoEvents();
                        audit.log_rec_id = df_attribute_id;
                        audit.Add();
                    }

                    return true;
                }
                catch (Exception ex)
                {
                    if (debugMode)
                        MessageBox.Show(ex.Message);
                    if (debugExceptionsMode)
                        throw ex;
                }
                return false;
            }
            /// <summary>
            /// Builds the same INSERT as Add but, instead of executing it, appends the statement to
            /// transactions and its parameter list to parameters at the same position, so the two
            /// lists stay parallel for a later batch run. Replication commands and audit log
            /// commands are appended after it through the same lists.
            /// </summary>
            public bool AddSqlCommands(ref ArrayList transactions, ref ArrayList parameters)
            {
                string sqlStatement;
                string values = "";
                string fieldName = string.Empty;
                ClsAudit_actions auditAction;
                ClsAudit_logs al;
                ArrayList auditTransactions = new ArrayList();

                SqlParameter p;
                ArrayList parameterList = new ArrayList();

                try
                {
                    if (attribute_id_changed)
                    {
                        fieldName += "attribute_id,";
                        values += "N'" + attribute_id + "',";

                        if (attribute_id_changed)
                        {
                            if (ClsValdaren_db1.audit)
                            {
                                if (audit_Attributes)
                                {
                                    if (audit_attribute_id)
                                    {
                                        auditAction = new ClsAudit_actions();
                                        auditAction.GetRecord("act_table_name='Attributes' AND act_column_name='attribute_id'", out auditAction);
                                        al = new ClsAudit_logs();

                                        al.log_act_key = auditAction.act_key;
                                        al.log_act_type = ClsAudit_actions.Action_Types.Insert;
                                        al.log_new_value = attribute_id.ToString();
                                        al.log_user_id = ClsValdaren_db1.auditUserId;
                                        al.log_time = DateTime.Now;

                                        auditTransactions.Add(al);
                                    }
                                }
                            }
                        }
                    }
                    if (attribute_name_changed)
                    {
                        fieldName += "attribute_name,";
                        values += "@attribute_name,";
                        p = new SqlParameter("@attribute_name", attribute_name ?? string.Empty);
                        parameterList.Add(p);

                        if (attribute_name_changed)
                        {
                            if (ClsValdaren_db1.audit)
                            {
                                if (audit_Attributes)
                                {
                                    if (audit_attribute_name)
                                    {
                                        auditAction = new ClsAudit_actions();
                                        auditAction.GetRecord("act_table_name='Attributes' AND act_column_name='attribute_name'", out auditAction);
                                        al = new ClsAudit_logs();

                                        al.log_act_key = auditAction.act_key;
                                        al.log_act_type = ClsAudit_actions.Action_Types.Insert;
                                        al.log_new_value = attribute_name.ToString();
                                        al.log_user_id = ClsValdaren_db1.auditUserId;
                                        al.log_time = DateTime.Now;

                                        auditTransactions.Add(al);
                                    }
                                }
                            }
                        }
                    }
                    if (attribute_status_changed)
                    {
                        fieldName += "attribute_status,";
                        values += "N'" + attribute_status + "',";

                        if (attribute_status_changed)
                        {
                            if (ClsValdaren_db1.audit)
                            {
                                if (audit_Attributes)
                                {
                                    if (audit_attribute_status)
                                    {
                                        auditAction = new ClsAudit_actions();
                                        auditAction.GetRecord("act_table_name='Attributes' AND act_column_name='attribute_status'", out auditAction);
                                        al = new ClsAudit_logs();

                                        al.log_act_key = auditAction.act_key;
                                        al.log_act_type = ClsAudit_actions.Action_Types.Insert;
                                        al.log_new_value = attribute_status.ToString();
                                        al.log_user_id = ClsValdaren_db1.auditUserId;
                                        al.log_time = DateTime.Now;

                                        auditTransactions.Add(al);
                                    }
                                }
                            }
                        }
                    }
                    // With nothing flagged, nothing is queued and both lists are left unchanged.
                    if (fieldName == "")
                        return true;

                    fieldName = fieldName.Substring(0, fieldName.Length - 1);
                    values = values.Substring(0, values.Length - 1);
                    sqlStatement = "INSERT INTO [Attributes] (" + fieldName + ") VALUES (" + values + ")";

                    transactions.Add(sqlStatement);
                    // An empty parameter list is still added when no parameter was used, which
                    // keeps each statement aligned with its entry in parameters.
                    parameters.Add(parameterList);

                    // oldData is synced and the flags cleared when the statement is queued, not
                    // when it later runs, so the object no longer shows these changes once this
                    // returns true.
                    oldData.attribute_id = attribute_id;
                    oldData.attribute_name = attribute_name;
                    oldData.attribute_status = attribute_status;
                    ResetChangesFlags();

                    if (ClsValdaren_db1.replicationActive)
                    {
                        if (ClsValdaren_db1.ClsAttributes.replicationActive)
                        {
                            // ReplicateSqlCommands receives the lists by reference, so its
                            // commands land after the insert.
                            if (parameterList.Count == 0)
                                ClsValdaren_db1.ReplicateSqlCommands(sqlStatement, ref transactions, ref parameters);
                            else
                                ClsValdaren_db1.ReplicateSqlCommands(sqlStatement, parameterList, ref transactions, ref parameters);
                        }
                    }

                    foreach (ClsAudit_logs audit in auditTransactions)
                    {
                        Application.DoEvents();
                        audit.log_rec_id = df_attribute_id;
                        // Each audit entry queues its own insert through the same lists, after the
                        // replication commands.
                        audit.AddSqlCommands(ref transactions, ref parameters);
                    }

                    return true;
                }
                catch (Exception ex)
                {
                    if (debugMode)
                        MessageBox.Show(ex.Message);
                    if (debugExceptionsMode)
                        throw ex;
                }
                return false;
            }

            /// <summary>
            /// Deletes the row matching the current attribute_id. When auditing is on, one Delete
            /// log entry is prepared for each audited column whether or not its flag is set, each
            /// with an empty new value and the id captured before deletion; they are saved only
            /// after the delete succeeds. The audit preparation runs before the try block, so an
            /// exception there is not caught by this method.
            /// </summary>
            public bool Delete()
            {
                ClsAudit_actions auditAction;
                ClsAudit_logs al;
                long id = 0;
                ArrayList auditTransactions = new ArrayList();

                // The id is copied once so every audit entry refers to the row being deleted.
                id = attribute_id;
                // Each audited column gets its own audit action lookup and its own log entry.
                if (ClsValdaren_db1.audit)
                {
                    if (audit_Attributes)
                    {
                        if (audit_attribute_id)
                        {
                            auditAction = new ClsAudit_actions();
                            auditAction.GetRecord("act_table_name='Attributes' AND act_column_name='attribute_id'", out auditAction);
                            al = new ClsAudit_logs();

                            al.log_act_key = auditAction.act_key;
                            al.log_act_type = ClsAudit_actions.Action_Types.Delete;
                            al.log_user_id = ClsValdaren_db1.auditUserId;
                            al.log_new_value = "";
                            al.log_time = DateTime.Now;
                            al.log_rec_id = id;

                            auditTransactions.Add(al);
                        }
                    }
                }
                if (ClsValdaren_db1.audit)
                {
                    if (audit_Attributes)
                    {
                        if (audit_attribute_name)
                        {
                            auditAction = new ClsAudit_actions();
                            auditAction.GetRecord("act_table_name='Attributes' AND act_column_name='attribute_name'", out auditAction);
                            al = new ClsAudit_logs();

                            al.log_act_key = auditAction.act_key;
                            al.log_act_type = ClsAudit_actions.Action_Types.Delete;
                            al.log_user_id = ClsValdaren_db1.auditUserId;
                            al.log_new_value = "";
                            al.log_time = DateTime.Now;
                            al.log_rec_id = id;

                            auditTransactions.Add(al);
                        }
                    }
                }
                if (ClsValdaren_db1.audit)
                {
                    if (audit_Attributes)
                    {
                        if (audit_attribute_status)
                        {
                            auditAction = new ClsAudit_actions();
                            auditAction.GetRecord("act_table_name='Attributes' AND act_column_name='attribute_status'", out auditAction);
                            al = new ClsAudit_logs();

                            al.log_act_key = auditAction.act_key;
                            al.log_act_type = ClsAudit_actions.Action_Types.Delete;
                            al.log_user_id = ClsValdaren_db1.auditUserId;
                            al.log_new_value = "";
                            al.log_time = DateTime.Now;
                            al.log_rec_id = id;

                            auditTransactions.Add(al);
                        }
                    }
                }

                // attribute_id is written as a quoted literal, as in the select builders.
                string deleteSql = "DELETE FROM [Attributes] WHERE attribute_id='" + attribute_id + "' AND ";
                // Trims the trailing " AND " as the GetRecord condition builder does, giving
                // DELETE FROM [Attributes] WHERE attribute_id='42' for id 42.
                deleteSql = deleteSql.Substring(0, deleteSql.Length - 5);

                try
                {
                    // A false result from NonQueryCommand becomes an exception, so no audit entry
                    // is saved when the delete fails.
                    if (!sqlEngine.NonQueryCommand(deleteSql))
                        throw new Exception("Error in Delete function");

                    // The object keeps its field values after deletion; only the changed flags are
                    // cleared.
                    ResetChangesFlags();

                    // Replicates the same delete text when both replication switches are on.
                    if (ClsValdaren_db1.replicationActive)
                        if (ClsValdaren_db1.ClsAttributes.replicationActive)
                            ClsValdaren_db1.Replicate(deleteSql);

                    foreach (ClsAudit_logs audit in auditTransactions)
                    {
                        Application.DoEvents();
                        audit.Add();
                    }
                    return true;
                }
                catch (Exception ex)
                {
                    if (debugMode)
                        MessageBox.Show(ex.Message);
                    if (debugExceptionsMode)
                        throw ex;
                }
                return false;
            }
            /// <summary>
            /// Queues the same DELETE as Delete instead of running it, followed by any replication
            /// commands and the prepared audit log inserts, all appended through the parallel
            /// transactions and parameters lists. The changed flags are left as they are.
            /// </summary>
            public bool DeleteSqlCommands(ref ArrayList transactions, ref ArrayList parameters)
            {
                ClsAudit_actions auditAction;
                ClsAudit_logs al;
                long id = 0;
                ArrayList auditTransactions = new ArrayList();

                id = attribute_id;
                if (ClsValdaren_db1.audit)
                {
                    if (audit_Attributes)
                    {
                        if (audit_attribute_id)
                        {
                            auditAction = new ClsAudit_actions();
                            auditAction.GetRecord("act_table_name='Attributes' AND act_column_name='attribute_id'", out auditAction);
                            al = new ClsAudit_logs();

                            al.log_act_key = auditAction.act_key;
                            al.log_act_type = ClsAudit_actions.Action_Types.Delete;
                            al.log_user_id = ClsValdaren_db1.auditUserId;
                            al.log_new_value = "";
                            al.log_time = DateTime.Now;
                            al.log_rec_id = id;

                            auditTransactions.Add(al);
                        }
                    }
                }
                if (ClsValdaren_db1.audit)
                {
                    if (audit_Attributes)
                    {
                        if (audit_attribute_name)
                        {
                            auditAction = new ClsAudit_actions();
                            auditAction.GetRecord("act_table_name='Attributes' AND act_column_name='attribute_name'", out auditAction);
                            al = new ClsAudit_logs();

                            al.log_act_key = auditAction.act_key;
                            al.log_act_type = ClsAudit_actions.Action_Types.Delete;
                            al.log_user_id = ClsValdaren_db1.auditUserId;
                            al.log_new_value = "";
                            al.log_time = DateTime.Now;
                            al.log_rec_id = id;

                            auditTransactions.Add(al);
                        }
                    }
                }
                if (ClsValdaren_db1.audit)
                {
                    if (audit_Attributes)
                    {
                        if (audit_attribute_status)
                        {
                            auditAction = new ClsAudit_actions();
                            auditAction.GetRecord("act_table_name='Attributes' AND act_column_name='attribute_status'", out auditAction);
                            al = new ClsAudit_logs();

                            al.log_act_key = auditAction.act_key;
                            al.log_act_type = ClsAudit_actions.Action_Types.Delete;
                            al.log_user_id = ClsValdaren_db1.auditUserId;
                            al.log_new_value = "";
                            al.log_time = DateTime.Now;
                            al.log_rec_id = id;

                            auditTransactions.Add(al);
                        }
                    }
                }

                string deleteSql = "DELETE FROM [Attributes] WHERE attribute_id='" + attribute_id + "' AND ";
                deleteSql = deleteSql.Substring(0, deleteSql.Length - 5);

                try
                {
                    // The delete is queued first, ahead of its replication and audit commands.
                    transactions.Add(deleteSql);
                    // The delete has no parameters, so an empty list keeps parameters aligned with
                    // transactions.
                    parameters.Add(new ArrayList());

                    if (ClsValdaren_db1.replicationActive)
                        if (ClsValdaren_db1.ClsAttributes.replicationActive)
                            ClsValdaren_db1.ReplicateSqlCommands(deleteSql, ref transactions, ref parameters);

                    // Audit inserts are queued after the delete and any replication commands, with
                    // no Application.DoEvents call between them.
                    foreach (ClsAudit_logs audit in auditTransactions)
                        audit.AddSqlCommands(ref transactions, ref parameters);
                    return true;
                }
                catch (Exception ex)
                {
                    if (debugMode)
                        MessageBox.Show(ex.Message);
                    if (debugExceptionsMode)
                        throw ex;
                }
                return false;
            }
        }
    }
}
