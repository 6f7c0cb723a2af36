/*
 * Loads rows of the acctentity and alert tables into in-memory record objects using SQL Server
 * data readers. Each loader builds a SELECT statement, reads rows through a SqlDataReader, and
 * converts every column through its string form. A database NULL becomes 0, DateTime.MinValue or
 * null, depending on the property type. ClsAlert's property setters copy each value into oldData
 * and raise a changed flag, so every loader calls ResetChangesFlags after filling a record, and a
 * freshly loaded record then reports no changes. The single-row query overloads also serve
 * GetNext, GetPrevious, GetFirst and GetLast, which wrap an ordered condition around them.
 * Failures come back as a false return, with a message box or a rethrow controlled by debugMode
 * and debugExceptionsMode.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Data;
using System.Management;
using System.Xml.Schema;
using System.Net.NetworkInformation;
using System.Runtime.Serialization.Formatters.Binary;
using System.Drawing.Imaging;
using System.Media;

namespace AlnoVex
{
    public static partial class ClsValdaren_db1
    {
        //********** BEGIN TABLES SCHEMA STRUCT ******************

        //********** DF_Classes
        #region DF_Classes

        #region CLSACCTENTITY

        // clsacctentity : Table acctentity

        public partial class ClsAcctentity
        {
            public static partial class Functions
            {
                /// <summary>
                /// Reads every acctentity row through the shared sqlEngine and returns each one as
                /// a ClsAcctentity in an ArrayList. An empty table still returns true, with an
                /// empty list. A failed read or conversion returns false, unless
                /// debugExceptionsMode lets the exception reach the caller.
                /// </summary>
                public static bool GetAll(out ArrayList acctentityRecords)
                {
                    // The list is created before the try block, so the out parameter is always
                    // assigned. If a failure happens partway through, the list still holds the
                    // records added before the exception.
                    acctentityRecords = new ArrayList();
                    ClsAcctentity aeData;
                    // There is no WHERE or ORDER BY clause, so rows arrive in whatever order the
                    // server returns them.
                    string stSQL = "SELECT * FROM [acctentity]";

                    SqlDataReader drAeData;

                    try
                    {
                        // A false result from ReadData is turned into an exception, so it follows
                        // the same catch path as a conversion error.
                        if (!sqlEngine.ReadData(stSQL, out drAeData))
                            throw new Exception("Error in Get function");

                        while (drAeData.Read())
                        {
                            // A new object is created for each row, so every list entry is a
                            // separate record. Creating one object outside the loop would fill the
                            // list with the same reference repeated.
                            aeData = new ClsAcctentity();

                            // A DBNull column becomes 0, so a stored NULL and a stored 0 look the
                            // same after loading.
                            if (!System.Convert.IsDBNull(drAeData["ae_id"]))
                            {
                                // The value is converted through its string form. A non-numeric or
                                // out-of-range value throws and sends the whole call to the catch
                                // block, discarding the rest of the scan.
                                aeData.ae_id = System.Convert.ToInt64(drAeData["ae_id"].ToString());
                            }
                            else
                                aeData.ae_id = 0;

                            // oldData is set to the loaded value, so stored and current values
                            // start out equal for this record.
                            aeData.oldData.ae_id = aeData.ae_id;


                            if (!System.Convert.IsDBNull(drAeData["ae_type"]))
                            {
                                // Convert.ToByte accepts only 0 to 255. A stored 1 converts to 1,
                                // but a stored 300 or -1 raises OverflowException, which fails the
                                // entire GetAll rather than just this row.
                                aeData.ae_type = System.Convert.ToByte(drAeData["ae_type"].ToString());
                            }
                            else
                                aeData.ae_type = 0;

                            aeData.oldData.ae_type = aeData.ae_type;


                            if (!System.Convert.IsDBNull(drAeData["ae_entity_id"]))
                            {
                                // The entity id is converted to Int64, the same width as ae_id
                                // above.
                                aeData.ae_entity_id = System.Convert.ToInt64(drAeData["ae_entity_id"].ToString());
                            }
                            else
                                aeData.ae_entity_id = 0;

                            aeData.oldData.ae_entity_id = aeData.ae_entity_id;


                            if (!System.Convert.IsDBNull(drAeData["ae_isposted"]))
                            {
                                // The byte range applies here too. Any stored value outside 0 to
                                // 255 ends the call with a false return.
                                aeData.ae_isposted = System.Convert.ToByte(drAeData["ae_isposted"].ToString());
                            }
                            else
                                aeData.ae_isposted = 0;

                            aeData.oldData.ae_isposted = aeData.ae_isposted;


                            // This runs after every field is filled, so any flags raised while
                            // loading are cleared and the record enters the list as unchanged.
                            aeData.ResetChangesFlags();
                            // Records are added in reader order, so list index 0 is the first row
                            // the server returned.
                            acctentityRecords.Add(aeData);
                        }
                        // The reader is closed once all rows are read, before the success result
                        // is returned.
                        drAeData.Close();
                        if (acctentityRecords.Count == 0) aeData = null;
                        return true;
                    }
                    catch (Exception ex)
                    {
                        // debugMode shows the exception text in a message box. This check comes
                        // before the rethrow check, so both can happen on a single failure.
                        if (debugMode)
                            MessageBox.Show(ex.Message);

                        // With debugExceptionsMode set, the exception propagates to the caller
                        // instead of producing a false return.
                        if (debugExceptionsMode) 
                            throw ex;

                        return false;
                    }
                }
            }
        }
        #endregion

        //********** DF_Classes
        #region DF_Classes

        #region CLSALERT

        // clsalert : Table alert

        [Serializable]
        public partial class ClsAlert
        {

            /// <summary>
            /// Holds a SELECT over the alert table for each instance, which can be read or replaced
            /// through BasicQueryString. The loaders below build their query text from their own
            /// fixed strings.
            /// </summary>
            string basicQueryString = "SELECT * FROM [alert]";

            /// <summary>
            /// Entries are SQL query strings that DependanciesExist runs in list order. Any entry
            /// that is not a string fails the cast in its foreach, and the call returns false.
            /// </summary>
            public ArrayList relationshipChecks = new ArrayList();// an array containing the query for checking all the
            // data dependencies in the DB for this record

            public ClsAlert()
            {
            }

            /// <summary>
            /// The id is assigned through the alert_id setter, so the new object starts with
            /// oldData.alert_id equal to the id and alert_id_changed set to true.
            /// </summary>
            public ClsAlert(long alert_id)
            {
                this.alert_id = alert_id;
            }

            /// <summary>
            /// Runs each query in relationshipChecks through sqlEngine.DataExists and stops at the
            /// first one that finds data. The return value says whether the checks ran; the out
            /// value says whether a dependency was found. For example, with three queries where the
            /// second finds rows, the third never runs and the result is true with dependancyExists
            /// true.
            /// </summary>
            public bool DependanciesExist(out bool dependancyExists)
            {
                // The out value starts as true, so with an empty relationshipChecks list the loop
                // never runs and the call reports true with dependancyExists still true.
                dependancyExists = true;
                try
                {
                    foreach (string query in relationshipChecks)
                    {
                        // A failed check ends the scan with false. dependancyExists then holds
                        // whatever DataExists left in it.
                        if (!sqlEngine.DataExists(query, out dependancyExists))
                            return false;
                        // Returning at the first hit means later queries are skipped once any
                        // dependency is known.
                        if (dependancyExists)
                            return true;
                    }
                    // This line is reached when every query ran without finding data, or when the
                    // list is empty. dependancyExists is false in the first case and true in the
                    // second.
                    return true;
                }
                catch (Exception ex)
                {
                    if (debugMode)
                        MessageBox.Show(ex.Message);

                    if (debugExceptionsMode) 
                        throw ex;

                    return false;
                }
            }

            /// <summary>
            /// Returns the table name, the same name the SELECT statements in this class use,
            /// whatever the field values are.
            /// </summary>
            public override string ToString()
            {
                return "alert";
            }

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
            /// Backing field for alert_id. GetRecord() and GetRecord(out ClsAlert) read it directly
            /// to build their WHERE clause.
            /// </summary>
            long df_alert_id;
            public long alert_id
            {
                get
                {
                    return df_alert_id;
                }
                // This setter is unconditional: every assignment, even of the same value, copies
                // the value into oldData and sets alert_id_changed. After any set,
                // oldData.alert_id equals the current value.
                set
                {
                    df_alert_id = value;
                    oldData.alert_id = value;
                    alert_id_changed = true;
                }
            }

            long df_alert_branch;
            public long alert_branch
            {
                get
                {
                    return df_alert_branch;
                }
                // Unconditional like alert_id, so reassigning an unchanged branch still raises
                // alert_branch_changed.
                set
                {
                    df_alert_branch = value;
                    oldData.alert_branch = value;
                    alert_branch_changed = true;
                }
            }

            long? df_alert_emp;
            public long? alert_emp
            {
                get
                {
                    return df_alert_emp;
                }
                set
                {
                    // This setter is conditional: the value is stored only when it differs from
                    // oldData.alert_emp. Because each set also updates oldData, the comparison is
                    // effectively against the last assigned value. For example, with a current
                    // value of 7, setting 7 changes nothing, while setting 8 stores 8 in both
                    // places and raises the flag. Null against 7 counts as different; null against
                    // null counts as equal.
                    if (oldData.alert_emp != value)
                    {
                        df_alert_emp = value;
                        oldData.alert_emp = value;
                        alert_emp_changed = true;
                    }
                }
            }

            DateTime df_alert_date;
            public DateTime alert_date
            {
                get
                {
                    return df_alert_date;
                }
                set
                {
                    // Uses the same conditional pattern for a non-nullable DateTime. DateTime
                    // equality compares ticks, so a value that differs by a single tick still
                    // counts as a change.
                    if (oldData.alert_date != value)
                    {
                        df_alert_date = value;
                        oldData.alert_date = value;
                        alert_date_changed = true;
                    }
                }
            }

            long? df_alert_snooze;
            public long? alert_snooze
            {
                get
                {
                    return df_alert_snooze;
                }
                set
                {
                    // Conditional in the same way as alert_emp: a null value and a number differ,
                    // and two nulls are equal.
                    if (oldData.alert_snooze != value)
                    {
                        df_alert_snooze = value;
                        oldData.alert_snooze = value;
                        alert_snooze_changed = true;
                    }
                }
            }

            short df_alert_type;
            public short alert_type
            {
                get
                {
                    return df_alert_type;
                }
                set
                {
                    // Unconditional like alert_id, so every assignment raises alert_type_changed.
                    df_alert_type = value;
                    oldData.alert_type = value;
                    alert_type_changed = true;
                }
            }

            long df_alert_entity;
            public long alert_entity
            {
                get
                {
                    return df_alert_entity;
                }
                set
                {
                    // Unconditional like alert_id, so every assignment raises
                    // alert_entity_changed.
                    df_alert_entity = value;
                    oldData.alert_entity = value;
                    alert_entity_changed = true;
                }
            }

            DateTime? df_alert_period;
            public DateTime? alert_period
            {
                get
                {
                    return df_alert_period;
                }
                set
                {
                    // Conditional on a nullable DateTime: null and any date differ, and two dates
                    // are compared by ticks.
                    if (oldData.alert_period != value)
                    {
                        df_alert_period = value;
                        oldData.alert_period = value;
                        alert_period_changed = true;
                    }
                }
            }

            /// <summary>
            /// One changed flag per column. The setters raise these flags and ResetChangesFlags
            /// clears them.
            /// </summary>
            bool alert_id_changed = false;
            bool alert_branch_changed = false;
            bool alert_emp_changed = false;
            bool alert_date_changed = false;
            bool alert_snooze_changed = false;
            bool alert_type_changed = false;
            bool alert_entity_changed = false;
            bool alert_period_changed = false;

            bool audit_alert_id = false;
            bool audit_alert_branch = false;
            bool audit_alert_emp = false;
            bool audit_alert_date = false;
            bool audit_alert_snooze = false;
            bool audit_alert_type = false;
            bool audit_alert_entity = false;
            bool audit_alert_period = false;
            /// <summary>
            /// Holds a copy of each column value. Every setter in this class writes it alongside
            /// its backing field, and the conditional setters compare against it to decide whether
            /// anything changed.
            /// </summary>
            ClsValdaren_db1.ClsAlert.OldData oldData = new ClsValdaren_db1.ClsAlert.OldData();

            // function to reset the flags
            public void ResetChangesFlags()
            {
                // Only the changed flags are cleared; oldData and the audit flags keep their
                // values.
                alert_id_changed = false;
                alert_branch_changed = false;
                alert_emp_changed = false;
                alert_date_changed = false;
                alert_snooze_changed = false;
                alert_type_changed = false;
                alert_entity_changed = false;
                alert_period_changed = false;
            }
            /// <summary>
            /// Fills a new ClsAlert from the next row of a reader the caller has already opened,
            /// and leaves that reader open for the caller to close. No row gives true with alert
            /// null; a failed conversion gives false with alert null. GetFirst and GetLast rely on
            /// this overload.
            /// </summary>
            public bool GetRecord(SqlDataReader dr, out ClsAlert alert)
            {
                alert = new ClsAlert();

                try
                {
                    // Read is called only once, so at most one row is consumed even when the
                    // reader holds more.
                    if (dr.Read())
                    {
                        // Columns are fetched by name, so their order in the result does not
                        // matter. A column name missing from the result throws, and the call
                        // returns false.
                        if (!System.Convert.IsDBNull(dr["alert_id"]))
                        {
                            alert.alert_id = System.Convert.ToInt64(dr["alert_id"].ToString());
                        }
                        else
                            alert.alert_id = 0;

                        alert.oldData.alert_id = alert.alert_id;

                        if (!System.Convert.IsDBNull(dr["alert_branch"]))
                        {
                            alert.alert_branch = System.Convert.ToInt64(dr["alert_branch"].ToString());
                        }
                        else
                            alert.alert_branch = 0;

                        alert.oldData.alert_branch = alert.alert_branch;

                        // A NULL alert_emp stays null rather than becoming 0, so for the nullable
                        // columns a stored NULL remains distinct from a stored 0.
                        if (!System.Convert.IsDBNull(dr["alert_emp"]))
                        {
                            alert.alert_emp = System.Convert.ToInt64(dr["alert_emp"].ToString());
                        }
                        else
                            alert.alert_emp = null;

                        alert.oldData.alert_emp = alert.alert_emp;

                        // A NULL alert_date becomes DateTime.MinValue because this property is not
                        // nullable, unlike alert_period.
                        if (!System.Convert.IsDBNull(dr["alert_date"]))
                        {
                            // The date goes through its string form into Convert.ToDateTime, which
                            // parses it using the current culture.
                            alert.alert_date = System.Convert.ToDateTime(dr["alert_date"].ToString());
                        }
                        else
                            alert.alert_date = DateTime.MinValue;

                        alert.oldData.alert_date = alert.alert_date;

                        // alert_snooze is nullable like alert_emp, so NULL is kept as null.
                        if (!System.Convert.IsDBNull(dr["alert_snooze"]))
                        {
                            alert.alert_snooze = System.Convert.ToInt64(dr["alert_snooze"].ToString());
                        }
                        else
                            alert.alert_snooze = null;

                        alert.oldData.alert_snooze = alert.alert_snooze;

                        if (!System.Convert.IsDBNull(dr["alert_type"]))
                        {
                            // Convert.ToInt16 accepts -32768 to 32767. A stored 40000 fails the
                            // conversion, and the whole call returns false.
                            alert.alert_type = System.Convert.ToInt16(dr["alert_type"].ToString());
                        }
                        else
                            alert.alert_type = 0;

                        alert.oldData.alert_type = alert.alert_type;

                        if (!System.Convert.IsDBNull(dr["alert_entity"]))
                        {
                            alert.alert_entity = System.Convert.ToInt64(dr["alert_entity"].ToString());
                        }
                        else
                            alert.alert_entity = 0;

                        alert.oldData.alert_entity = alert.alert_entity;

                        // alert_period is a nullable date, so NULL stays null instead of being
                        // mapped to DateTime.MinValue.
                        if (!System.Convert.IsDBNull(dr["alert_period"]))
                        {
                            alert.alert_period = System.Convert.ToDateTime(dr["alert_period"].ToString());
                        }
                        else
                            alert.alert_period = null;

                        alert.oldData.alert_period = alert.alert_period;

                        // Clears the flags the setters raised while loading, so a freshly loaded
                        // record reports no changes.
                        alert.ResetChangesFlags();
                    }
                    else
                        alert = null;
                    // Reached both when a row was read and when the reader had none. Callers tell
                    // the two apart by whether alert is null.
                    return true;
                }
                catch (Exception ex)
                {
                    if (debugMode)
                        MessageBox.Show(ex.Message);

                    if (debugExceptionsMode) 
                        throw ex;
                }

                // Reached only after a caught exception when debugExceptionsMode is off. It
                // discards the partly filled object.
                alert = null;
                return false;
            }

            /// <summary>
            /// Runs SELECT * FROM [alert] WHERE followed by condition exactly as given, and loads
            /// only the first returned row. Any ORDER BY must be part of condition; that is how
            /// GetNext and GetPrevious pick their neighbouring row. No row gives true with alert
            /// null.
            /// </summary>
            public bool GetRecord(string condition, out ClsAlert alert)
            {

                // formulating the query string
                string stSQL = "SELECT * FROM [alert]";
                // The condition is appended as given, so callers must quote and escape any literal
                // values themselves. An empty condition leaves a bare WHERE, which is a SQL syntax
                // error.
                stSQL += " WHERE " + condition;

                alert = new ClsAlert();

                GenericDBEngine.SqlEngine SqlEngine;
                SqlDataReader dr;

                try
                {
                    // Opens its own SqlEngine from connectionString, instead of using the shared
                    // sqlEngine that GetRecords and GetAll use.
                    SqlEngine = new GenericDBEngine.SqlEngine(connectionString);
                    if (!SqlEngine.ReadData(stSQL, out dr))
                        throw new Exception("Error in Get function");

                    // Only the first row is read; any further matches are ignored.
                    if (dr.Read())
                    {
                        if (!System.Convert.IsDBNull(dr["alert_id"]))
                        {
                            alert.alert_id = System.Convert.ToInt64(dr["alert_id"].ToString());
                        }
                        else
                            alert.alert_id = 0;

                        alert.oldData.alert_id = alert.alert_id;

                        if (!System.Convert.IsDBNull(dr["alert_branch"]))
                        {
                            alert.alert_branch = System.Convert.ToInt64(dr["alert_branch"].ToString());
                        }
                        else
                            alert.alert_branch = 0;

                        alert.oldData.alert_branch = alert.alert_branch;

                        if (!System.Convert.IsDBNull(dr["alert_emp"]))
                        {
                            alert.alert_emp = System.Convert.ToInt64(dr["alert_emp"].ToString());
                        }
                        else
                            alert.alert_emp = null;

                        alert.oldData.alert_emp = alert.alert_emp;

                        if (!System.Convert.IsDBNull(dr["alert_date"]))
                        {
                            alert.alert_date = System.Convert.ToDateTime(dr["alert_date"].ToString());
                        }
                        else
                            alert.alert_date = DateTime.MinValue;

                        alert.oldData.alert_date = alert.alert_date;

                        if (!System.Convert.IsDBNull(dr["alert_snooze"]))
                        {
                            alert.alert_snooze = System.Convert.ToInt64(dr["alert_snooze"].ToString());
                        }
                        else
                            alert.alert_snooze = null;

                        alert.oldData.alert_snooze = alert.alert_snooze;

                        if (!System.Convert.IsDBNull(dr["alert_type"]))
                        {
                            alert.alert_type = System.Convert.ToInt16(dr["alert_type"].ToString());
                        }
                        else
                            alert.alert_type = 0;

                        alert.oldData.alert_type = alert.alert_type;

                        if (!System.Convert.IsDBNull(dr["alert_entity"]))
                        {
                            alert.alert_entity = System.Convert.ToInt64(dr["alert_entity"].ToString());
                        }
                        else
                            alert.alert_entity = 0;

                        alert.oldData.alert_entity = alert.alert_entity;

                        if (!System.Convert.IsDBNull(dr["alert_period"]))
                        {
                            alert.alert_period = System.Convert.ToDateTime(dr["alert_period"].ToString());
                        }
                        else
                            alert.alert_period = null;

                        alert.oldData.alert_period = alert.alert_period;

                        alert.ResetChangesFlags();
                    }
                    else
                        alert = null;
                    // The reader is closed on the success path, both when a row was found and when
                    // none was.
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
                alert = null;
                return false;
            }
            /// <summary>
            /// Reloads this instance from the row whose alert_id equals the current df_alert_id,
            /// overwriting every field. Unlike the other single-row overloads, a missing row counts
            /// as an error: the call returns false and the fields stay as they were.
            /// </summary>
            public bool GetRecord()
            {

                // formulating the condition part of the sql query 
                string rowFilter = " WHERE ";
                // Builds the condition and then strips the trailing " AND ". For alert_id 42 the
                // text becomes " WHERE alert_id='42' AND ", and removing the last five characters
                // leaves " WHERE alert_id='42'".
                rowFilter += "alert_id='" + df_alert_id + "' AND ";
                rowFilter = rowFilter.Substring(0, rowFilter.Length - 5);

                // formulating the query string
                string stSQL = "SELECT * FROM [alert]" + rowFilter;

                GenericDBEngine.SqlEngine SqlEngine;
                SqlDataReader dr;

                try
                {
                    // Like the condition overload, this opens its own SqlEngine from
                    // connectionString.
                    SqlEngine = new GenericDBEngine.SqlEngine(connectionString);
                    if (!SqlEngine.ReadData(stSQL, out dr))
                        throw new Exception("Error in Get function");

                    // A conversion error partway through the row leaves the fields already
                    // assigned overwritten, while later fields keep their old values.
                    if (dr.Read())
                    {
                        if (!System.Convert.IsDBNull(dr["alert_id"]))
                        {
                            // Assigning through the properties raises the changed flags;
                            // ResetChangesFlags at the end clears them again.
                            alert_id = System.Convert.ToInt64(dr["alert_id"].ToString());
                        }
                        else
                            alert_id = 0;

                        oldData.alert_id = alert_id;

                        if (!System.Convert.IsDBNull(dr["alert_branch"]))
                        {
                            alert_branch = System.Convert.ToInt64(dr["alert_branch"].ToString());
                        }
                        else
                            alert_branch = 0;

                        oldData.alert_branch = alert_branch;

                        if (!System.Convert.IsDBNull(dr["alert_emp"]))
                        {
                            alert_emp = System.Convert.ToInt64(dr["alert_emp"].ToString());
                        }
                        else
                            alert_emp = null;

                        oldData.alert_emp = alert_emp;

                        if (!System.Convert.IsDBNull(dr["alert_date"]))
                        {
                            // The same culture-dependent string parse used in the other loaders
                            // applies here.
                            alert_date = System.Convert.ToDateTime(dr["alert_date"].ToString());
                        }
                        else
                            alert_date = DateTime.MinValue;

                        oldData.alert_date = alert_date;

                        if (!System.Convert.IsDBNull(dr["alert_snooze"]))
                        {
                            alert_snooze = System.Convert.ToInt64(dr["alert_snooze"].ToString());
                        }
                        else
                            alert_snooze = null;

                        oldData.alert_snooze = alert_snooze;

                        if (!System.Convert.IsDBNull(dr["alert_type"]))
                        {
                            alert_type = System.Convert.ToInt16(dr["alert_type"].ToString());
                        }
                        else
                            alert_type = 0;

                        oldData.alert_type = alert_type;

                        if (!System.Convert.IsDBNull(dr["alert_entity"]))
                        {
                            alert_entity = System.Convert.ToInt64(dr["alert_entity"].ToString());
                        }
                        else
                            alert_entity = 0;

                        oldData.alert_entity = alert_entity;

                        if (!System.Convert.IsDBNull(dr["alert_period"]))
                        {
                            alert_period = System.Convert.ToDateTime(dr["alert_period"].ToString());
                        }
                        else
                            alert_period = null;

                        oldData.alert_period = alert_period;

                        // Flags are cleared last, after every field is reloaded from the row.
                        ResetChangesFlags();
                    }
                    else
                    {
                        // The reader is closed before throwing because the catch block does not
                        // close it. The "Record not found" message reaches the message box in
                        // debugMode; otherwise the call returns false.
                        dr.Close();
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

                // Reached only through the catch block, since both success and not-found paths
                // leave the try earlier.
                return false;
            }

            /// <summary>
            /// Runs the same query as GetRecord(), keyed on this instance's df_alert_id, but puts
            /// the row into a new ClsAlert and leaves this instance untouched. A missing row gives
            /// true with alert null, whereas GetRecord() returns false.
            /// </summary>
            public bool GetRecord(out ClsAlert alert)
            {
                // formulating the condition part of the sql query 
                string rowFilter = " WHERE ";
                rowFilter += "alert_id='" + df_alert_id + "' AND ";
                rowFilter = rowFilter.Substring(0, rowFilter.Length - 5);

                // The constructor presets alert_id, and the row's alert_id overwrites it when a
                // row is found.
                alert = new ClsAlert(df_alert_id);

                // formulating the query string
                string stSQL = "SELECT * FROM [alert]" + rowFilter;

                GenericDBEngine.SqlEngine SqlEngine;
                SqlDataReader dr;

                try
                {
                    SqlEngine = new GenericDBEngine.SqlEngine(connectionString);
                    if (!SqlEngine.ReadData(stSQL, out dr))
                        throw new Exception("Error in Get function");

                    if (dr.Read())
                    {
                        if (!System.Convert.IsDBNull(dr["alert_id"]))
                        {
                            alert.alert_id = System.Convert.ToInt64(dr["alert_id"].ToString());
                        }
                        else
                            alert.alert_id = 0;

                        alert.oldData.alert_id = alert.alert_id;

                        if (!System.Convert.IsDBNull(dr["alert_branch"]))
                        {
                            alert.alert_branch = System.Convert.ToInt64(dr["alert_branch"].ToString());
                        }
                        else
                            alert.alert_branch = 0;

                        alert.oldData.alert_branch = alert.alert_branch;

                        if (!System.Convert.IsDBNull(dr["alert_emp"]))
                        {
                            alert.alert_emp = System.Convert.ToInt64(dr["alert_emp"].ToString());
                        }
                        else
                            alert.alert_emp = null;

                        alert.oldData.alert_emp = alert.alert_emp;

                        if (!System.Convert.IsDBNull(dr["alert_date"]))
                        {
                            alert.alert_date = System.Convert.ToDateTime(dr["alert_date"].ToString());
                        }
                        else
                            alert.alert_date = DateTime.MinValue;

                        alert.oldData.alert_date = alert.alert_date;

                        if (!System.Convert.IsDBNull(dr["alert_snooze"]))
                        {
                            alert.alert_snooze = System.Convert.ToInt64(dr["alert_snooze"].ToString());
                        }
                        else
                            alert.alert_snooze = null;

                        alert.oldData.alert_snooze = alert.alert_snooze;

                        if (!System.Convert.IsDBNull(dr["alert_type"]))
                        {
                            alert.alert_type = System.Convert.ToInt16(dr["alert_type"].ToString());
                        }
                        else
                            alert.alert_type = 0;

                        alert.oldData.alert_type = alert.alert_type;

                        if (!System.Convert.IsDBNull(dr["alert_entity"]))
                        {
                            alert.alert_entity = System.Convert.ToInt64(dr["alert_entity"].ToString());
                        }
                        else
                            alert.alert_entity = 0;

                        alert.oldData.alert_entity = alert.alert_entity;

                        if (!System.Convert.IsDBNull(dr["alert_period"]))
                        {
                            alert.alert_period = System.Convert.ToDateTime(dr["alert_period"].ToString());
                        }
                        else
                            alert.alert_period = null;

                        alert.oldData.alert_period = alert.alert_period;

                        alert.ResetChangesFlags();
                    }
                    else
                        alert = null;
                    // The reader is closed whether or not a row was found, before true is
                    // returned.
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
                // After a caught failure, any partially filled copy is dropped and alert comes
                // back null.
                alert = null;
                return false;
            }
            /// <summary>
            /// Loads every row matching condition into a list, using the shared sqlEngine. No match
            /// gives true and an empty list. A failure gives false with the list holding any
            /// records built before it, unless debugExceptionsMode rethrows.
            /// </summary>
            public bool GetRecords(string condition, out ArrayList alertRecords)
            {
                alertRecords = new ArrayList();
                ClsAlert alert;

                // formulating the query string
                string stSQL = "SELECT * FROM [alert]";
                // condition must not be empty; a bare WHERE would make the query fail.
                stSQL += " WHERE " + condition;

                SqlDataReader dr;

                try
                {
                    if (!sqlEngine.ReadData(stSQL, out dr))
                        throw new Exception("Error in Get function");

                    // Unlike the single-row overloads, this loop consumes every row the reader
                    // returns.
                    while (dr.Read())
                    {
                        // A new object is created for each row, so each list entry is a separate
                        // record.
                        alert = new ClsAlert();

                        if (!System.Convert.IsDBNull(dr["alert_id"]))
                        {
                            alert.alert_id = System.Convert.ToInt64(dr["alert_id"].ToString());
                        }
                        else
                            alert.alert_id = 0;

                        alert.oldData.alert_id = alert.alert_id;


                        if (!System.Convert.IsDBNull(dr["alert_branch"]))
                        {
                            alert.alert_branch = System.Convert.ToInt64(dr["alert_branch"].ToString());
                        }
                        else
                            alert.alert_branch = 0;

                        alert.oldData.alert_branch = alert.alert_branch;


                        if (!System.Convert.IsDBNull(dr["alert_emp"]))
                        {
                            alert.alert_emp = System.Convert.ToInt64(dr["alert_emp"].ToString());
                        }
                        else
                            alert.alert_emp = null;

                        alert.oldData.alert_emp = alert.alert_emp;


                        if (!System.Convert.IsDBNull(dr["alert_date"]))
                        {
                            alert.alert_date = System.Convert.ToDateTime(dr["alert_date"].ToString());
                        }
                        else
                            alert.alert_date = DateTime.MinValue;

                        alert.oldData.alert_date = alert.alert_date;


                        if (!System.Convert.IsDBNull(dr["alert_snooze"]))
                        {
                            alert.alert_snooze = System.Convert.ToInt64(dr["alert_snooze"].ToString());
                        }
                        else
                            alert.alert_snooze = null;

                        alert.oldData.alert_snooze = alert.alert_snooze;


                        if (!System.Convert.IsDBNull(dr["alert_type"]))
                        {
                            alert.alert_type = System.Convert.ToInt16(dr["alert_type"].ToString());
                        }
                        else
                            alert.alert_type = 0;

                        alert.oldData.alert_type = alert.alert_type;


                        if (!System.Convert.IsDBNull(dr["alert_entity"]))
                        {
                            alert.alert_entity = System.Convert.ToInt64(dr["alert_entity"].ToString());
                        }
                        else
                            alert.alert_entity = 0;

                        alert.oldData.alert_entity = alert.alert_entity;


                        if (!System.Convert.IsDBNull(dr["alert_period"]))
                        {
                            alert.alert_period = System.Convert.ToDateTime(dr["alert_period"].ToString());
                        }
                        else
                            alert.alert_period = null;

                        alert.oldData.alert_period = alert.alert_period;


                        alert.ResetChangesFlags();
                        // Records are added only after ResetChangesFlags, so every record in the
                        // list starts unchanged.
                        alertRecords.Add(alert);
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
            /// Works like GetRecords without a WHERE clause: it returns every row of alert, in
            /// whatever order the server returns them. An empty table gives true and an empty list.
            /// </summary>
            public bool GetAll(out ArrayList alertRecords)
            {
                alertRecords = new ArrayList();
                ClsAlert alert;

                // formulating the query string
                string stSQL = "SELECT * FROM [alert]";

                SqlDataReader dr;

                try
                {
                    if (!sqlEngine.ReadData(stSQL, out dr))
                        throw new Exception("Error in Get function");

                    while (dr.Read())
                    {
                        alert = new ClsAlert();

                        if (!System.Convert.IsDBNull(dr["alert_id"]))
                        {
                            alert.alert_id = System.Convert.ToInt64(dr["alert_id"].ToString());
                        }
                        else
                            alert.alert_id = 0;

                        alert.oldData.alert_id = alert.alert_id;


                        if (!System.Convert.IsDBNull(dr["alert_branch"]))
                        {
                            alert.alert_branch = System.Convert.ToInt64(dr["alert_branch"].ToString());
                        }
                        else
                            alert.alert_branch = 0;

                        alert.oldData.alert_branch = alert.alert_branch;


                        if (!System.Convert.IsDBNull(dr["alert_emp"]))
                        {
                            alert.alert_emp = System.Convert.ToInt64(dr["alert_emp"].ToString());
                        }
                        else
                            alert.alert_emp = null;

                        alert.oldData.alert_emp = alert.alert_emp;


                        if (!System.Convert.IsDBNull(dr["alert_date"]))
                        {
                            alert.alert_date = System.Convert.ToDateTime(dr["alert_date"].ToString());
                        }
                        else
                            alert.alert_date = DateTime.MinValue;

                        alert.oldData.alert_date = alert.alert_date;


                        if (!System.Convert.IsDBNull(dr["alert_snooze"]))
                        {
                            alert.alert_snooze = System.Convert.ToInt64(dr["alert_snooze"].ToString());
                        }
                        else
                            alert.alert_snooze = null;

                        alert.oldData.alert_snooze = alert.alert_snooze;


                        if (!System.Convert.IsDBNull(dr["alert_type"]))
                        {
                            alert.alert_type = System.Convert.ToInt16(dr["alert_type"].ToString());
                        }
                        else
                            alert.alert_type = 0;

                        alert.oldData.alert_type = alert.alert_type;


                        if (!System.Convert.IsDBNull(dr["alert_entity"]))
                        {
                            alert.alert_entity = System.Convert.ToInt64(dr["alert_entity"].ToString());
                        }
                        else
                            alert.alert_entity = 0;

                        alert.oldData.alert_entity = alert.alert_entity;


                        if (!System.Convert.IsDBNull(dr["alert_period"]))
                        {
                            alert.alert_period = System.Convert.ToDateTime(dr["alert_period"].ToString());
                        }
                        else
                            alert.alert_period = null;

                        alert.oldData.alert_period = alert.alert_period;


                        alert.ResetChangesFlags();
                        alertRecords.Add(alert);
                    }
                    // The reader is closed after the last row, on the success path only.
                    dr.Close();
                    if (alertRecords.Count == 0) alert = null;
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
            /// Finds the first row, in ascending colName order, among those whose colName is
            /// greater than cmpValue. For example, colName "alert_id" and cmpValue "10" produce the
            /// condition alert_id&gt;'10' ORDER BY alert_id, and GetRecord returns the first row.
            /// No match gives true with nextRecord null.
            /// </summary>
            public bool GetNext(string colName, string cmpValue, out ClsAlert nextRecord)
            {
                // Single quotes in cmpValue are doubled so it stays one SQL string literal; for
                // example, a'b becomes 'a''b'. A null cmpValue becomes the empty literal ''.
                // colName is inserted as written.
                return GetRecord(colName + ">'" + (cmpValue ?? "").Replace("'", "''") + "' ORDER BY " + colName, out nextRecord);
            }

            /// <summary>
            /// Places sqlCondition after AND, between the comparison and ORDER BY. It is not
            /// wrapped in parentheses, so an OR inside it needs its own parentheses to stay tied to
            /// the comparison.
            /// </summary>
            public bool GetNext(string colName, string cmpValue, string sqlCondition, out ClsAlert nextRecord)
            {
                return GetRecord(colName + ">'" + (cmpValue ?? "").Replace("'", "''") + "' AND " + sqlCondition + " ORDER BY " + colName, out nextRecord);
            }

            /// <summary>
            /// Mirrors GetNext: it uses less-than with ORDER BY ... DESC, so the first row returned
            /// has the largest colName value below cmpValue.
            /// </summary>
            public bool GetPrevious(string colName, string cmpValue, out ClsAlert prevRecord)
            {
                return GetRecord(colName + "<'" + (cmpValue ?? "").Replace("'", "''") + "' ORDER BY " + colName + " DESC", out prevRecord);
            }

            /// <summary>
            /// Combines the descending less-than comparison with sqlCondition using AND; the same
            /// parenthesis rule as GetNext applies.
            /// </summary>
            public bool GetPrevious(string colName, string cmpValue, string sqlCondition, out ClsAlert prevRecord)
            {
                return GetRecord(colName + "<'" + (cmpValue ?? "").Replace("'", "''") + "' AND " + sqlCondition + " ORDER BY " + colName + " DESC", out prevRecord);
            }


            /// <summary>
            /// Returns the row with the lowest colName value, through GetRecord(SqlDataReader). An
            /// empty table gives true with firstRecord null. A ReadData failure returns false,
            /// while a GetRecord failure surfaces as an exception because this method has no catch.
            /// </summary>
            public bool GetFirst(string colName, out ClsAlert firstRecord)
            {
                firstRecord = null;
                SqlDataReader dr;
                // colName goes straight into ORDER BY, so it must be a valid column expression for
                // the alert table.
                if (!sqlEngine.ReadData("SELECT * FROM [alert] ORDER BY " + colName, out dr)) return false;
                if (!GetRecord(dr, out firstRecord))
                    throw new Exception("Error in Get function");
                // The reader is closed here because GetRecord(SqlDataReader) leaves it open.
                dr.Close();

                return true;
            }

            /// <summary>
            /// Same as GetFirst, with a WHERE filter; sqlCondition and colName both go into the SQL
            /// as given.
            /// </summary>
            public bool GetFirst(string colName, string sqlCondition, out ClsAlert firstRecord)
            {
                firstRecord = null;
                SqlDataReader dr;
                if (!sqlEngine.ReadData("SELECT * FROM [alert] WHERE " + sqlCondition + " ORDER BY " + colName, out dr)) return false;
                if (!GetRecord(dr, out firstRecord))
                    throw new Exception("Error in Get function");
                dr.Close();

                return true;
            }

            /// <summary>
            /// Descending order makes the first row the one with the highest colName value;
            /// otherwise this works like GetFirst, including true with null on an empty table.
            /// </summary>
            public bool GetLast(string colName, out ClsAlert lastRecord)
            {
                lastRecord = null;
                SqlDataReader dr;
                if (!sqlEngine.ReadData("SELECT * FROM [alert] ORDER BY " + colName + " DESC", out dr)) return false;
                if (!GetRecord(dr, out lastRecord))
                    throw new Exception("Error in Get function");
                // The reader is closed here, after GetRecord has consumed the single row.
                dr.Close();

                return true;
            }

            /// <summary>
            /// Filtered version of GetLast: rows outside sqlCondition are excluded before the
            /// descending sort picks the first one.
            /// </summary>
            public bool GetLast(string colName, string sqlCondition, out ClsAlert lastRecord)
            {
                lastRecord = null;
                SqlDataReader dr;
                if (!sqlEngine.ReadData("SELECT * FROM [alert] WHERE " + sqlCondition + " ORDER BY " + colName + " DESC", out dr)) return false;
                if (!GetRecord(dr, out lastRecord))
                    throw new Exception("Error in Get function");
                dr.Close();

                return true;
            }
        }
        #endregion
        #endregion

        // DF_Classes
        #endregion

    }

}
