/*
 * Maps the ResetPasswordRequests and ResetUserPasswordTokens tables onto objects. Loaders run
 * SELECT * queries, copy each column of a row into a new or the current object, and turn DBNull
 * into 0, null or the type default. They then mirror each value into oldData and clear the change
 * flags. For ResetPasswordRequests, static Functions load by a WHERE condition or the whole table,
 * and UpdateSqlCommands turns changed columns into an UPDATE added to the caller's parallel
 * transactions and parameters lists. For ResetUserPasswordTokens, property setters raise the
 * change flags, and several GetRecord overloads load from an open reader, a condition, or the
 * current key. The database methods share ClsFenmevik's connection settings and error convention:
 * a bool result, a message box when debugMode is on, and a rethrow when debugExceptionsMode is on.
 */
using System;
using System.Collections;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Windows.Forms;
using System.IO;
using System.Security.Cryptography;
using System.Management;
using GenericDBEngine;

public static partial class ClsFenmevik
{
    #region Class for ResetPasswordRequests
    /// <summary>
    /// Database table <b>ResetPasswordRequests</b>.
    /// <hr />
    /// <p>[rpr_id,bigint,not null],[rpr_webuser_id,bigint,not null],[rpr_expdate,datetime,not null],[rpr_verification_code,nvarchar(50),null],[rpr_status,tinyint,null]</p>
    /// </summary>
    public partial class ClsResetPasswordRequests
    {

        #region Public data definitions

        /// <summary>
        /// Static, so it is one switch for every instance; UpdateSqlCommands replicates only when
        /// this and ClsFenmevik.replicationActive are both true.
        /// </summary>
        public static bool replicationActive = true;

        #region Column Names

        /// <summary>
        /// Each property returns its own name as text, matching the column names used in the
        /// queries and update commands below.
        /// </summary>
        public static class Column_Names
        {
            public static String rpr_id { get { return "rpr_id"; } }
            public static String rpr_webuser_id { get { return "rpr_webuser_id"; } }
            public static String rpr_expdate { get { return "rpr_expdate"; } }
            public static String rpr_verification_code { get { return "rpr_verification_code"; } }
            public static String rpr_status { get { return "rpr_status"; } }
        }
        #endregion

        #endregion

        #region methods

        #region Get Functions

        /// <summary>
        /// Static loaders that build a fresh ClsResetPasswordRequests per row, with oldData
        /// matching the loaded values and no change flags set.
        /// </summary>
        public static class Functions
        {
            /// <summary>
            /// Returns true when the query ran, even if no row matched; in that case the out value
            /// is null, so callers must check both. It returns false, with a null out value, after
            /// any failure when debugExceptionsMode is off.
            /// </summary>
            public static bool GetRecord(string condition, out ClsResetPasswordRequests ResetPasswordRequests)
            {
                ResetPasswordRequests = new ClsResetPasswordRequests();
                string THE_SQL_STATEMENT = "SELECT * FROM [ResetPasswordRequests]";
                // The condition is appended verbatim, so the caller passes only the predicate,
                // without the WHERE keyword. An empty condition leaves a bare WHERE, which is a
                // SQL syntax error, so the call ends in the catch block.
                THE_SQL_STATEMENT = THE_SQL_STATEMENT + " WHERE " + condition;
                try
                {
                    // Opens its own engine from the connection string for this call, unlike
                    // GetRecords and GetAll, which use the shared ClsFenmevik.sqlEngine.
                    SqlEngine sqlEngine = new SqlEngine(ClsFenmevik.connectionString);
                    // A false result from ReadData is turned into an exception, so read failures
                    // and conversion failures both take the same catch path.
                    if (!sqlEngine.ReadData(THE_SQL_STATEMENT, out SqlDataReader dr)) throw new Exception("Error in Get function");
                    // Only the first row is read; further matches are ignored, and with no ORDER
                    // BY, which row comes first is up to the database.
                    if (dr.Read())
                    {
                        // Each value is converted from its string form; a DBNull key becomes 0,
                        // which keeps a non-nullable long valid.
                        if (!Convert.IsDBNull(dr["rpr_id"]))
                        {
                            ResetPasswordRequests.rpr_id = Convert.ToInt64(dr["rpr_id"].ToString());
                        }
                        else
                            ResetPasswordRequests.rpr_id = 0;
                        // Copying into oldData records the loaded value as the baseline that later
                        // change detection compares against.
                        ResetPasswordRequests.oldData.rpr_id = ResetPasswordRequests.rpr_id;

                        if (!Convert.IsDBNull(dr["rpr_webuser_id"]))
                        {
                            ResetPasswordRequests.rpr_webuser_id = Convert.ToInt64(dr["rpr_webuser_id"].ToString());
                        }
                        else
                            ResetPasswordRequests.rpr_webuser_id = 0;
                        ResetPasswordRequests.oldData.rpr_webuser_id = ResetPasswordRequests.rpr_webuser_id;


                        if (!Convert.IsDBNull(dr["rpr_expdate"]))
                        {
                            // The date passes through the reader's ToString and back through
                            // Convert.ToDateTime, so both steps use the current culture's date
                            // format; DBNull becomes DateTime's default value.
                            ResetPasswordRequests.rpr_expdate = Convert.ToDateTime(dr["rpr_expdate"].ToString());
                        }
                        else
                            ResetPasswordRequests.rpr_expdate = default(DateTime);
                        ResetPasswordRequests.oldData.rpr_expdate = ResetPasswordRequests.rpr_expdate;


                        if (!Convert.IsDBNull(dr["rpr_verification_code"]))
                        {
                            ResetPasswordRequests.rpr_verification_code = Convert.ToString(dr["rpr_verification_code"].ToString());
                        }
                        else
                            ResetPasswordRequests.rpr_verification_code = null;
                        ResetPasswordRequests.oldData.rpr_verification_code = ResetPasswordRequests.rpr_verification_code;


                        // rpr_status is nullable, so a DBNull status stays null here rather than
                        // becoming 0 as the id columns do.
                        if (!Convert.IsDBNull(dr["rpr_status"]))
                        {
                            ResetPasswordRequests.rpr_status = Convert.ToByte(dr["rpr_status"].ToString());
                        }
                        else
                            ResetPasswordRequests.rpr_status = default(Byte?);
                        ResetPasswordRequests.oldData.rpr_status = ResetPasswordRequests.rpr_status;

                        // Clears any change flags left by the assignments above, so a freshly
                        // loaded record has nothing pending for UpdateSqlCommands.
                        ResetPasswordRequests.ResetChangesFlags();
                    }
                    else
                        ResetPasswordRequests = null;
                    // The reader is closed only on this success path; it is left as is when an
                    // exception jumps to the catch block.
                    dr.Close();
                    return true;
                }
                catch (Exception exc)
                {
                    // In debugMode the message is shown first; if debugExceptionsMode is also on,
                    // the exception then propagates to the caller instead of producing false.
                    if (ClsFenmevik.debugMode) System.Windows.Forms.MessageBox.Show(exc.Message);
                    if (ClsFenmevik.debugExceptionsMode) throw exc;
                    else
                        ResetPasswordRequests = null;
                }
                return false;
            }

            /// <summary>
            /// Loads every row that matches the condition into a new list, in reader order. An
            /// empty result gives an empty list and true. After a failure that is not rethrown, the
            /// method returns false, and the list keeps the records added before the error.
            /// </summary>
            public static bool GetRecords(string condition, out ArrayList ResetPasswordRequestsRecords)
            {
                ResetPasswordRequestsRecords = new ArrayList();
                ClsResetPasswordRequests ResetPasswordRequests;
                string THE_SQL_STATEMENT = "SELECT * FROM [ResetPasswordRequests]";
                THE_SQL_STATEMENT = THE_SQL_STATEMENT + " WHERE " + condition;
                try
                {
                    // Uses the shared ClsFenmevik.sqlEngine rather than a new engine, so it relies
                    // on that engine being set up beforehand.
                    if (!ClsFenmevik.sqlEngine.ReadData(THE_SQL_STATEMENT, out SqlDataReader dr)) throw new Exception("Error in Get function");
                    while (dr.Read())
                    {
                        // A new object per row keeps each list entry independent, with its own
                        // oldData and flags.
                        ResetPasswordRequests = new ClsResetPasswordRequests();


                        if (!Convert.IsDBNull(dr["rpr_id"]))
                        {
                            ResetPasswordRequests.rpr_id = Convert.ToInt64(dr["rpr_id"].ToString());
                        }
                        else
                            ResetPasswordRequests.rpr_id = 0;
                        ResetPasswordRequests.oldData.rpr_id = ResetPasswordRequests.rpr_id;

                        if (!Convert.IsDBNull(dr["rpr_webuser_id"]))
                        {
                            ResetPasswordRequests.rpr_webuser_id = Convert.ToInt64(dr["rpr_webuser_id"].ToString());
                        }
                        else
                            ResetPasswordRequests.rpr_webuser_id = 0;
                        ResetPasswordRequests.oldData.rpr_webuser_id = ResetPasswordRequests.rpr_webuser_id;


                        if (!Convert.IsDBNull(dr["rpr_expdate"]))
                        {
                            ResetPasswordRequests.rpr_expdate = Convert.ToDateTime(dr["rpr_expdate"].ToString());
                        }
                        else
                            ResetPasswordRequests.rpr_expdate = default(DateTime);
                        ResetPasswordRequests.oldData.rpr_expdate = ResetPasswordRequests.rpr_expdate;


                        if (!Convert.IsDBNull(dr["rpr_verification_code"]))
                        {
                            ResetPasswordRequests.rpr_verification_code = Convert.ToString(dr["rpr_verification_code"].ToString());
                        }
                        else
                            ResetPasswordRequests.rpr_verification_code = null;
                        ResetPasswordRequests.oldData.rpr_verification_code = ResetPasswordRequests.rpr_verification_code;


                        if (!Convert.IsDBNull(dr["rpr_status"]))
                        {
                            ResetPasswordRequests.rpr_status = Convert.ToByte(dr["rpr_status"].ToString());
                        }
                        else
                            ResetPasswordRequests.rpr_status = default(Byte?);
                        ResetPasswordRequests.oldData.rpr_status = ResetPasswordRequests.rpr_status;

                        ResetPasswordRequests.ResetChangesFlags();

                        // The list is an untyped ArrayList; callers cast each element back to
                        // ClsResetPasswordRequests.
                        ResetPasswordRequestsRecords.Add(ResetPasswordRequests);
                    }
                    dr.Close();
                    return true;
                }
                catch (Exception exc)
                {
                    if (ClsFenmevik.debugMode) System.Windows.Forms.MessageBox.Show(exc.Message);
                    if (ClsFenmevik.debugExceptionsMode) throw exc;
                }
                return false;
            }

            /// <summary>
            /// Same as GetRecords but with no WHERE clause, so it returns every row in the table;
            /// an empty table gives an empty list and true.
            /// </summary>
            public static bool GetAll(out ArrayList ResetPasswordRequestsRecords)
            {
                ResetPasswordRequestsRecords = new ArrayList();
                ClsResetPasswordRequests ResetPasswordRequests;
                string THE_SQL_STATEMENT = "SELECT * FROM [ResetPasswordRequests]";
                try
                {
                    // Also uses the shared ClsFenmevik.sqlEngine, like GetRecords.
                    if (!ClsFenmevik.sqlEngine.ReadData(THE_SQL_STATEMENT, out SqlDataReader dr)) throw new Exception("Error in Get function");
                    while (dr.Read())
                    {
                        ResetPasswordRequests = new ClsResetPasswordRequests();


                        if (!Convert.IsDBNull(dr["rpr_id"]))
                        {
                            ResetPasswordRequests.rpr_id = Convert.ToInt64(dr["rpr_id"].ToString());
                        }
                        else
                            ResetPasswordRequests.rpr_id = 0;
                        ResetPasswordRequests.oldData.rpr_id = ResetPasswordRequests.rpr_id;

                        if (!Convert.IsDBNull(dr["rpr_webuser_id"]))
                        {
                            ResetPasswordRequests.rpr_webuser_id = Convert.ToInt64(dr["rpr_webuser_id"].ToString());
                        }
                        else
                            ResetPasswordRequests.rpr_webuser_id = 0;
                        ResetPasswordRequests.oldData.rpr_webuser_id = ResetPasswordRequests.rpr_webuser_id;


                        if (!Convert.IsDBNull(dr["rpr_expdate"]))
                        {
                            ResetPasswordRequests.rpr_expdate = Convert.ToDateTime(dr["rpr_expdate"].ToString());
                        }
                        else
                            ResetPasswordRequests.rpr_expdate = default(DateTime);
                        ResetPasswordRequests.oldData.rpr_expdate = ResetPasswordRequests.rpr_expdate;


                        if (!Convert.IsDBNull(dr["rpr_verification_code"]))
                        {
                            ResetPasswordRequests.rpr_verification_code = Convert.ToString(dr["rpr_verification_code"].ToString());
                        }
                        else
                            ResetPasswordRequests.rpr_verification_code = null;
                        ResetPasswordRequests.oldData.rpr_verification_code = ResetPasswordRequests.rpr_verification_code;


                        if (!Convert.IsDBNull(dr["rpr_status"]))
                        {
                            ResetPasswordRequests.rpr_status = Convert.ToByte(dr["rpr_status"].ToString());
                        }
                        else
                            ResetPasswordRequests.rpr_status = default(Byte?);
                        ResetPasswordRequests.oldData.rpr_status = ResetPasswordRequests.rpr_status;

                        ResetPasswordRequests.ResetChangesFlags();

                        ResetPasswordRequestsRecords.Add(ResetPasswordRequests);
                    }
                    dr.Close();
                    if (ResetPasswordRequestsRecords.Count == 0)
                        ResetPasswordRequests = null;
                    return true;
                }
                catch (Exception exc)
                {
                    if (ClsFenmevik.debugMode) System.Windows.Forms.MessageBox.Show(exc.Message);
                    if (ClsFenmevik.debugExceptionsMode) throw exc;
                }
                return false;
            }
        }
        #endregion

        #region SQL functions

        /// <summary>
        /// Builds one UPDATE for this record that covers only the columns whose change flags are
        /// set. It adds the SQL text to transactions and the matching SqlParameter list to
        /// parameters, at the same index, and does not run it. It then takes the current values as
        /// the new baseline, so a second call with no further edits adds nothing. It returns true
        /// when a command was added or nothing had changed, and false after a failure that is not
        /// rethrown.
        /// </summary>
        public bool UpdateSqlCommands(ref ArrayList transactions, ref ArrayList parameters)
        {
            string sqlCommand = "UPDATE [ResetPasswordRequests] SET ";
            SqlParameter sqlParam;
            ArrayList sqlParameters = new ArrayList();
            try
            {

                // The SET list collects one "column=value," item per changed column; rpr_id is
                // never in it, because it identifies the row in the WHERE clause.
                string setUpdate = "";
                if (rpr_webuser_id_changed)
                {
                    if (df_rpr_webuser_id == null)
                    {
                        setUpdate += "rpr_webuser_id=null,";
                    }
                    else
                    {
                        // The value is written into the SQL text as an N'...' literal, and SQL
                        // Server converts it to the column's bigint type; for example, 15 becomes
                        // rpr_webuser_id=N'15'.
                        setUpdate += "rpr_webuser_id=N'" + df_rpr_webuser_id + "',";
                    }
                }
                if (rpr_expdate_changed)
                {
                    if (df_rpr_expdate == null)
                    {
                        setUpdate += "rpr_expdate=null,";
                    }
                    else
                    {
                        // The invariant-culture pattern gives ISO 8601 text with milliseconds and
                        // a T separator, which SQL Server reads the same way under any language
                        // setting.
                        setUpdate += "rpr_expdate=N'" + df_rpr_expdate.ToString("yyyy-MM-ddTHH:mm:ss.fff", System.Globalization.CultureInfo.InvariantCulture) + "',";
                    }
                }
                if (rpr_verification_code_changed)
                {
                    if (df_rpr_verification_code == null)
                    {
                        setUpdate += "rpr_verification_code=null,";
                    }
                    else
                    {
                        // The verification code is the only value sent as a SqlParameter; its
                        // placeholder goes into the text, and the parameter goes into the list
                        // added at the end.
                        sqlParam = new SqlParameter("@rpr_verification_code", df_rpr_verification_code);
                        sqlParameters.Add(sqlParam);
                        setUpdate += "rpr_verification_code=@rpr_verification_code,";
                    }
                }
                if (rpr_status_changed)
                {
                    if (df_rpr_status == null)
                    {
                        setUpdate += "rpr_status=null,";
                    }
                    else
                    {
                        // For example, a status of 2 becomes rpr_status=N'2', which SQL Server
                        // converts to tinyint.
                        setUpdate += "rpr_status=N'" + df_rpr_status + "',";
                    }
                }
                // With no flags set, nothing is added to either list, and oldData and the flags
                // stay as they were.
                if (setUpdate == "") return true;
                sqlCommand += setUpdate;
                // Removes the trailing comma left by the last SET item.
                if (sqlCommand[sqlCommand.Length - 1] == ',') sqlCommand = sqlCommand.Substring(0, sqlCommand.Length - 1);

                // The WHERE clause is built as " WHERE rpr_id='42' AND " and then cut by five
                // characters, which removes " AND ". A full result might be UPDATE
                // [ResetPasswordRequests] SET rpr_status=N'2' WHERE rpr_id='42'.
                string whereUpdate = " WHERE ";
                whereUpdate += "rpr_id='" + df_rpr_id + "' AND ";
                whereUpdate = whereUpdate.Substring(0, whereUpdate.Length - 5);

                sqlCommand += whereUpdate;

                // transactions and parameters must stay the same length: entry i of parameters
                // holds the SqlParameters for command i, and is an empty list when the command has
                // none.
                transactions.Add(sqlCommand);
                parameters.Add(sqlParameters);
                // After the command is queued, oldData takes the current values as the new
                // baseline for later change checks.
                oldData.rpr_id = rpr_id;
                oldData.rpr_webuser_id = rpr_webuser_id;
                oldData.rpr_expdate = rpr_expdate;
                oldData.rpr_verification_code = rpr_verification_code;
                oldData.rpr_status = rpr_status;
                // Clearing the flags here is what makes a repeated call return early at the
                // empty-setUpdate check.
                ResetChangesFlags();
                // Each else binds to the innermost if, so replication happens only when both
                // replicationActive switches are true. The overload is chosen by whether any
                // parameters were created. Both lists are passed by reference, so
                // ReplicateSqlCommands can add to them.
                if (ClsFenmevik.replicationActive)
                    if (replicationActive)
                        if (sqlParameters.Count == 0)
                            ClsFenmevik.ReplicateSqlCommands(sqlCommand, ref transactions, ref parameters);
                        else
                            ClsFenmevik.ReplicateSqlCommands(sqlCommand, sqlParameters, ref transactions, ref parameters);
                return true;
            }
            catch (Exception exc)
            {
                if (ClsFenmevik.debugMode) System.Windows.Forms.MessageBox.Show(exc.Message);
                if (ClsFenmevik.debugExceptionsMode) throw exc;
            }
            return false;
            #endregion

        } //end of method

        #region OldData


        /// <summary>
        /// Holds the values last loaded or queued for update. The defaults match what the loaders
        /// assign for DBNull: 0, the default DateTime, null.
        /// </summary>
        [Serializable]
        private class OldData
        {

            public long rpr_id = 0;
            public long rpr_webuser_id = 0;
            public DateTime rpr_expdate = default(DateTime);
            public string rpr_verification_code = null;
            public Byte? rpr_status = default(Byte?);
        }

        #endregion

        #endregion

    } //end of class


    #endregion Class for ResetPasswordRequests

    #region Class for ResetUserPasswordTokens
    /// <summary>
    /// Database table <b>ResetUserPasswordTokens</b>.
    /// <hr />
    /// <p>[rupt_user_identity,bigint,not null],[rupt_w_user_id,bigint,not null],[rupt_token,nvarchar(50),null],[rupt_date,datetime,null],[status,tinyint,null]</p>
    /// </summary>
    [Serializable]
    public partial class ClsResetUserPasswordTokens
    {

        #region Public data definitions
        /// <summary>
        /// Change flags for ResetUserPasswordTokens; the setters of rupt_w_user_id, rupt_token,
        /// rupt_date and status raise them, and ResetChangesFlags and every loader clear them.
        /// </summary>
        public bool rupt_user_identity_changed = false, rupt_w_user_id_changed = false, rupt_token_changed = false, rupt_date_changed = false, status_changed = false;
        public ArrayList relationshipChecks = new ArrayList(); //public because it has to be accessed from outside to enhance the capabilities of the DependanciesExist function
        #region Column Names
        public static class Column_Names
        {
            public static String rupt_user_identity { get { return "rupt_user_identity"; } }
            public static String rupt_w_user_id { get { return "rupt_w_user_id"; } }
            public static String rupt_token { get { return "rupt_token"; } }
            public static String rupt_date { get { return "rupt_date"; } }
            public static String status { get { return "status"; } }
        }
        #endregion

        #endregion

        #region private variables

        /// <summary>
        /// Starts as a SELECT of the whole table; the loaders below build their own statements and
        /// do not read it.
        /// </summary>
        private string basicQueryString = "SELECT * FROM [ResetUserPasswordTokens]";
        /// <summary>
        /// Backing fields for the public properties; GetRecord() and GetRecord(out ...) read
        /// df_rupt_user_identity directly to build their key filter.
        /// </summary>
        private long df_rupt_user_identity;
        private long df_rupt_w_user_id;
        private String df_rupt_token;
        private DateTime df_rupt_date;
        private Byte? df_status;
        /// <summary>
        /// Each instance has its own OldData, which the setters keep equal to the last assigned
        /// values.
        /// </summary>
        private OldData oldData = new OldData();
        #endregion


        #region constructors

        public ClsResetUserPasswordTokens()
        {
        }
        /// <summary>
        /// Assigns the key through its property, which also copies it into oldData but raises no
        /// change flag.
        /// </summary>
        public ClsResetUserPasswordTokens(long rupt_user_identity)
        {
            this.rupt_user_identity = rupt_user_identity;
        }
        #endregion

        #region Relationship functions

        /// <summary>
        /// Runs each query string in relationshipChecks through DataExists and stops at the first
        /// one that finds data, returning true with dependancyExists true. When no check finds
        /// data, dependancyExists keeps the last check's false. A false result means a check
        /// failed, or an exception occurred that was not rethrown.
        /// </summary>
        public bool DependanciesExist(out bool dependancyExists)
        {
            // Starts as true, so an empty relationshipChecks list returns true with
            // dependancyExists still true.
            dependancyExists = true;
            try
            {

                foreach (string checkExists in relationshipChecks)
                {

                    // Each element is cast to string by the foreach, so a non-string entry throws
                    // and ends in the catch block.
                    if (!ClsFenmevik.sqlEngine.DataExists(checkExists, out dependancyExists)) return false;
                    if (dependancyExists)
                        return true;
                }
                return true;
            }
            catch (Exception exc)
            {
                if (ClsFenmevik.debugMode) System.Windows.Forms.MessageBox.Show(exc.Message);
                if (ClsFenmevik.debugExceptionsMode) throw exc;
            }
            return false;
        }

        #endregion

        #region public methods


        /// <summary>
        /// Returns the table name rather than any field values.
        /// </summary>
        public override String ToString()
        {
            return "ResetUserPasswordTokens";
        }

        public string BasicQueryString
        {
            get { return basicQueryString; }
            set { basicQueryString = value; }
        }


        #region public fields
        /// <summary>
        /// The key setter updates oldData but never raises a flag, so assigning the key alone never
        /// produces a pending change.
        /// </summary>
        public long rupt_user_identity
        {
            get { return df_rupt_user_identity; }
            set { df_rupt_user_identity = value; oldData.rupt_user_identity = value; }
        }
        /// <summary>
        /// Unlike the setters below, this one raises its flag on every assignment, even when the
        /// value is unchanged.
        /// </summary>
        public long rupt_w_user_id
        {
            get { return df_rupt_w_user_id; }
            set { df_rupt_w_user_id = value; oldData.rupt_w_user_id = value; rupt_w_user_id_changed = true; }
        }
        /// <summary>
        /// The assignment is skipped when the value equals oldData. For example, setting "abc"
        /// twice raises the flag once and leaves it set, and setting null on a fresh object changes
        /// nothing, because oldData already holds null.
        /// </summary>
        public String rupt_token
        {
            get { return df_rupt_token; }
            set { if (oldData.rupt_token != value) { df_rupt_token = value; oldData.rupt_token = value; rupt_token_changed = true; } }
        }
        /// <summary>
        /// Same pattern for DateTime: assigning the default date to a fresh object is a no-op,
        /// because oldData starts at that default.
        /// </summary>
        public DateTime rupt_date
        {
            get { return df_rupt_date; }
            set { if (oldData.rupt_date != value) { df_rupt_date = value; oldData.rupt_date = value; rupt_date_changed = true; } }
        }
        public Byte? status
        {
            get { return df_status; }
            set { if (oldData.status != value) { df_status = value; oldData.status = value; status_changed = true; } }
        }
        #endregion

        /// <summary>
        /// Resets all the flags for changed fields to false.
        /// </summary>
        public void ResetChangesFlags()
        {
            // Every loader calls this last, so flags raised by its own property assignments do not
            // count as edits.
            rupt_user_identity_changed = false;
            rupt_w_user_id_changed = false;
            rupt_token_changed = false;
            rupt_date_changed = false;
            status_changed = false;
        }

        #region Get functions

        /// <summary>
        /// Reads the next row from a reader the caller already opened, into a new object; it does
        /// not use this instance's values. With no row left, the out value is null and the result
        /// true. The reader is not closed, so the caller owns it and can call again to walk further
        /// rows.
        /// </summary>
        public bool GetRecord(SqlDataReader dr, out ClsResetUserPasswordTokens ResetUserPasswordTokens)
        {
            ResetUserPasswordTokens = new ClsResetUserPasswordTokens();
            try
            {
                // Each call advances the shared reader by one row.
                if (dr.Read())
                {
                    if (!Convert.IsDBNull(dr["rupt_user_identity"]))
                    {
                        ResetUserPasswordTokens.rupt_user_identity = Convert.ToInt64(dr["rupt_user_identity"].ToString());
                    }
                    else
                        ResetUserPasswordTokens.rupt_user_identity = 0;
                    ResetUserPasswordTokens.oldData.rupt_user_identity = ResetUserPasswordTokens.rupt_user_identity;

                    if (!Convert.IsDBNull(dr["rupt_w_user_id"]))
                    {
                        ResetUserPasswordTokens.rupt_w_user_id = Convert.ToInt64(dr["rupt_w_user_id"].ToString());
                    }
                    else
                        ResetUserPasswordTokens.rupt_w_user_id = 0;
                    ResetUserPasswordTokens.oldData.rupt_w_user_id = ResetUserPasswordTokens.rupt_w_user_id;


                    if (!Convert.IsDBNull(dr["rupt_token"]))
                    {
                        ResetUserPasswordTokens.rupt_token = Convert.ToString(dr["rupt_token"].ToString());
                    }
                    else
                        ResetUserPasswordTokens.rupt_token = null;
                    ResetUserPasswordTokens.oldData.rupt_token = ResetUserPasswordTokens.rupt_token;


                    if (!Convert.IsDBNull(dr["rupt_date"]))
                    {
                        ResetUserPasswordTokens.rupt_date = Convert.ToDateTime(dr["rupt_date"].ToString());
                    }
                    else
                        ResetUserPasswordTokens.rupt_date = default(DateTime);
                    ResetUserPasswordTokens.oldData.rupt_date = ResetUserPasswordTokens.rupt_date;


                    if (!Convert.IsDBNull(dr["status"]))
                    {
                        ResetUserPasswordTokens.status = Convert.ToByte(dr["status"].ToString());
                    }
                    else
                        ResetUserPasswordTokens.status = default(Byte?);
                    ResetUserPasswordTokens.oldData.status = ResetUserPasswordTokens.status;

                    ResetUserPasswordTokens.ResetChangesFlags();
                }
                else
                    ResetUserPasswordTokens = null;
                return (true);
            }
            catch (Exception exc)
            {
                if (ClsFenmevik.debugMode) System.Windows.Forms.MessageBox.Show(exc.Message);
                if (ClsFenmevik.debugExceptionsMode) throw exc;
                else
                    ResetUserPasswordTokens = null;
                return (false);
            }
        }


        /// <summary>
        /// Same contract as the static loader for ResetPasswordRequests: true with a null out value
        /// when nothing matches, and false with null after a failure that is not rethrown. The
        /// condition is appended verbatim after WHERE.
        /// </summary>
        public bool GetRecord(string condition, out ClsResetUserPasswordTokens ResetUserPasswordTokens)
        {
            string THE_SQL_STATEMENT = "SELECT * FROM [ResetUserPasswordTokens]";
            THE_SQL_STATEMENT = THE_SQL_STATEMENT + " WHERE " + condition;
            ResetUserPasswordTokens = new ClsResetUserPasswordTokens();
            try
            {
                // A new engine is built for this call from ClsFenmevik.connectionString.
                SqlEngine sqlEngine = new SqlEngine(ClsFenmevik.connectionString);
                if (!sqlEngine.ReadData(THE_SQL_STATEMENT, out SqlDataReader dr)) throw new Exception("Error in Get function");
                if (dr.Read())
                {
                    if (!Convert.IsDBNull(dr["rupt_user_identity"]))
                    {
                        ResetUserPasswordTokens.rupt_user_identity = Convert.ToInt64(dr["rupt_user_identity"].ToString());
                    }
                    else
                        ResetUserPasswordTokens.rupt_user_identity = 0;
                    ResetUserPasswordTokens.oldData.rupt_user_identity = ResetUserPasswordTokens.rupt_user_identity;

                    if (!Convert.IsDBNull(dr["rupt_w_user_id"]))
                    {
                        ResetUserPasswordTokens.rupt_w_user_id = Convert.ToInt64(dr["rupt_w_user_id"].ToString());
                    }
                    else
                        ResetUserPasswordTokens.rupt_w_user_id = 0;
                    ResetUserPasswordTokens.oldData.rupt_w_user_id = ResetUserPasswordTokens.rupt_w_user_id;


                    if (!Convert.IsDBNull(dr["rupt_token"]))
                    {
                        ResetUserPasswordTokens.rupt_token = Convert.ToString(dr["rupt_token"].ToString());
                    }
                    else
                        ResetUserPasswordTokens.rupt_token = null;
                    ResetUserPasswordTokens.oldData.rupt_token = ResetUserPasswordTokens.rupt_token;


                    if (!Convert.IsDBNull(dr["rupt_date"]))
                    {
                        ResetUserPasswordTokens.rupt_date = Convert.ToDateTime(dr["rupt_date"].ToString());
                    }
                    else
                        ResetUserPasswordTokens.rupt_date = default(DateTime);
                    ResetUserPasswordTokens.oldData.rupt_date = ResetUserPasswordTokens.rupt_date;


                    if (!Convert.IsDBNull(dr["status"]))
                    {
                        ResetUserPasswordTokens.status = Convert.ToByte(dr["status"].ToString());
                    }
                    else
                        ResetUserPasswordTokens.status = default(Byte?);
                    ResetUserPasswordTokens.oldData.status = ResetUserPasswordTokens.status;

                    ResetUserPasswordTokens.ResetChangesFlags();
                }
                else
                    ResetUserPasswordTokens = null;
                dr.Close();
                return true;
            }
            catch (Exception exc)
            {
                if (ClsFenmevik.debugMode) System.Windows.Forms.MessageBox.Show(exc.Message);
                if (ClsFenmevik.debugExceptionsMode) throw exc;
                else
                    ResetUserPasswordTokens = null;
            }
            return false;
        }

        /// <summary>
        /// Reloads this instance from the row whose key equals df_rupt_user_identity. On success
        /// every property is overwritten and the flags are cleared. Unlike the other overloads, a
        /// missing row gives false rather than true.
        /// </summary>
        public bool GetRecord()
        {
            try
            {
                string whereUpdate = " WHERE ";
                // For a key of 7 the clause becomes " WHERE rupt_user_identity='7'" once the final
                // " AND " is cut.
                whereUpdate += "rupt_user_identity='" + df_rupt_user_identity + "' AND ";
                whereUpdate = whereUpdate.Substring(0, whereUpdate.Length - 5);

                string THE_SQL_STATEMENT = "SELECT * FROM [ResetUserPasswordTokens]" + whereUpdate;
                try
                {
                    SqlEngine sqlEngine = new SqlEngine(ClsFenmevik.connectionString);
                    if (!sqlEngine.ReadData(THE_SQL_STATEMENT, out SqlDataReader dr)) throw new Exception("Error in Get function");
                    if (dr.Read())
                    {
                        if (!Convert.IsDBNull(dr["rupt_user_identity"]))
                        {
                            rupt_user_identity = Convert.ToInt64(dr["rupt_user_identity"].ToString());
                        }
                        else
                            rupt_user_identity = 0;
                        oldData.rupt_user_identity = rupt_user_identity;

                        if (!Convert.IsDBNull(dr["rupt_w_user_id"]))
                        {
                            rupt_w_user_id = Convert.ToInt64(dr["rupt_w_user_id"].ToString());
                        }
                        else
                            rupt_w_user_id = 0;
                        oldData.rupt_w_user_id = rupt_w_user_id;


                        // The setters compare against this object's existing oldData, so a column
                        // whose value is already held is skipped, leaving that value in place.
                        if (!Convert.IsDBNull(dr["rupt_token"]))
                        {
                            rupt_token = Convert.ToString(dr["rupt_token"].ToString());
                        }
                        else
                            rupt_token = null;
                        oldData.rupt_token = rupt_token;


                        if (!Convert.IsDBNull(dr["rupt_date"]))
                        {
                            rupt_date = Convert.ToDateTime(dr["rupt_date"].ToString());
                        }
                        else
                            rupt_date = default(DateTime);
                        oldData.rupt_date = rupt_date;


                        if (!Convert.IsDBNull(dr["status"]))
                        {
                            status = Convert.ToByte(dr["status"].ToString());
                        }
                        else
                            status = default(Byte?);
                        oldData.status = status;

                        ResetChangesFlags();
                    }

                    else
                    {
                        // The reader is closed before the throw, because the catch below does not
                        // close it.
                        dr.Close();
                        throw new Exception("Record not found");
                    }
                    dr.Close();
                    return true;
                }
                catch (Exception exc)
                {
                    // The inner handler reports the error. If debugExceptionsMode rethrows, the
                    // outer handler catches the same exception, shows it again when debugMode is
                    // on, and rethrows it to the caller.
                    if (ClsFenmevik.debugMode) System.Windows.Forms.MessageBox.Show(exc.Message);
                    if (ClsFenmevik.debugExceptionsMode) throw exc;
                }
                return false;
            }
            catch (Exception exc)
            {
                if (ClsFenmevik.debugMode) System.Windows.Forms.MessageBox.Show(exc.Message);
                if (ClsFenmevik.debugExceptionsMode) throw exc;
            }
            return false;
        }


        /// <summary>
        /// Loads the row for this instance's current key into a new object and leaves this instance
        /// untouched. A missing row gives a null out value and true.
        /// </summary>
        public bool GetRecord(out ClsResetUserPasswordTokens ResetUserPasswordTokens)
        {
            string whereUpdate = " WHERE ";
            whereUpdate += "rupt_user_identity='" + df_rupt_user_identity + "' AND ";
            whereUpdate = whereUpdate.Substring(0, whereUpdate.Length - 5);
            // The new object starts with the same key, so it carries that key into the load before
            // any column is read.
            ResetUserPasswordTokens = new ClsResetUserPasswordTokens(df_rupt_user_identity);

            string THE_SQL_STATEMENT = "SELECT * FROM [ResetUserPasswordTokens]" + whereUpdate;
            try
            {
                SqlEngine sqlEngine = new SqlEngine(ClsFenmevik.connectionString);
                if (!sqlEngine.ReadData(THE_SQL_STATEMENT, out SqlDataReader dr)) throw new Exception("Error in Get function");
                if (dr.Read())
                {
                    if (!Convert.IsDBNull(dr["rupt_user_identity"]))
                    {
                        ResetUserPasswordTokens.rupt_user_identity = Convert.ToInt64(dr["rupt_user_identity"].ToString());
                    }
                    else
                        ResetUserPasswordTokens.rupt_user_identity = 0;

                    ResetUserPasswordTokens.oldData.rupt_user_identity = ResetUserPasswordTokens.rupt_user_identity;


                    if (!Convert.IsDBNull(dr["rupt_w_user_id"]))
                    {
                        ResetUserPasswordTokens.rupt_w_user_id = Convert.ToInt64(dr["rupt_w_user_id"].ToString());
                    }
                    else
                        ResetUserPasswordTokens.rupt_w_user_id = 0;

                    ResetUserPasswordTokens.oldData.rupt_w_user_id = ResetUserPasswordTokens.rupt_w_user_id;



                    if (!Convert.IsDBNull(dr["rupt_token"]))
                    {
                        ResetUserPasswordTokens.rupt_token = Convert.ToString(dr["rupt_token"].ToString());
                    }
                    else
                        ResetUserPasswordTokens.rupt_token = null;

                    ResetUserPasswordTokens.oldData.rupt_token = ResetUserPasswordTokens.rupt_token;



                    if (!Convert.IsDBNull(dr["rupt_date"]))
                    {
                        ResetUserPasswordTokens.rupt_date = Convert.ToDateTime(dr["rupt_date"].ToString());
                    }
                    else
                        ResetUserPasswordTokens.rupt_date = default(DateTime);

                    ResetUserPasswordTokens.oldData.rupt_date = ResetUserPasswordTokens.rupt_date;



                    if (!Convert.IsDBNull(dr["status"]))
                    {
                        ResetUserPasswordTokens.status = Convert.ToByte(dr["status"].ToString());
                    }
                    else
                        ResetUserPasswordTokens.status = default(Byte?);

                    ResetUserPasswordTokens.oldData.status = ResetUserPasswordTokens.status;


                    ResetUserPasswordTokens.ResetChangesFlags();
                }
                else
                    ResetUserPasswordTokens = null;
                dr.Close();
                return true;
            }
            catch (Exception exc)
            {
                if (ClsFenmevik.debugMode) System.Windows.Forms.MessageBox.Show(exc.Message);
                if (ClsFenmevik.debugExceptionsMode) throw exc;
                else
                    ResetUserPasswordTokens = null;
            }
            return false;
        }


        /// <summary>
        /// Loads every row that matches the condition into a new list of
        /// ClsResetUserPasswordTokens, each with its flags cleared. Like the ResetPasswordRequests
        /// version, it returns true with an empty list when nothing matches, and after a failure it
        /// keeps the entries added before the error.
        /// </summary>
        public bool GetRecords(string condition, out ArrayList ResetUserPasswordTokensRecords)
        {
            ResetUserPasswordTokensRecords = new ArrayList();
            ClsResetUserPasswordTokens ResetUserPasswordTokens;
            string THE_SQL_STATEMENT = "SELECT * FROM [ResetUserPasswordTokens]";
            THE_SQL_STATEMENT = THE_SQL_STATEMENT + " WHERE " + condition;
            try
            {
                // Uses the shared ClsFenmevik.sqlEngine, whereas this class's GetRecord overloads
                // each open a new engine.
                if (!ClsFenmevik.sqlEngine.ReadData(THE_SQL_STATEMENT, out SqlDataReader dr)) throw new Exception("Error in Get function");
                while (dr.Read())
                {
                    ResetUserPasswordTokens = new ClsResetUserPasswordTokens();
                    if (!Convert.IsDBNull(dr["rupt_user_identity"]))
                    {
                        ResetUserPasswordTokens.rupt_user_identity = Convert.ToInt64(dr["rupt_user_identity"].ToString());
                    }
                    else
                        ResetUserPasswordTokens.rupt_user_identity = 0;
                    ResetUserPasswordTokens.oldData.rupt_user_identity = ResetUserPasswordTokens.rupt_user_identity;

                    if (!Convert.IsDBNull(dr["rupt_w_user_id"]))
                    {
                        ResetUserPasswordTokens.rupt_w_user_id = Convert.ToInt64(dr["rupt_w_user_id"].ToString());
                    }
                    else
                        ResetUserPasswordTokens.rupt_w_user_id = 0;
                    ResetUserPasswordTokens.oldData.rupt_w_user_id = ResetUserPasswordTokens.rupt_w_user_id;


                    if (!Convert.IsDBNull(dr["rupt_token"]))
                    {
                        ResetUserPasswordTokens.rupt_token = Convert.ToString(dr["rupt_token"].ToString());
                    }
                    else
                        ResetUserPasswordTokens.rupt_token = null;
                    ResetUserPasswordTokens.oldData.rupt_token = ResetUserPasswordTokens.rupt_token;


                    if (!Convert.IsDBNull(dr["rupt_date"]))
                    {
                        ResetUserPasswordTokens.rupt_date = Convert.ToDateTime(dr["rupt_date"].ToString());
                    }
                    else
                        ResetUserPasswordTokens.rupt_date = default(DateTime);
                    ResetUserPasswordTokens.oldData.rupt_date = ResetUserPasswordTokens.rupt_date;


                    if (!Convert.IsDBNull(dr["status"]))
                    {
                        ResetUserPasswordTokens.status = Convert.ToByte(dr["status"].ToString());
                    }
                    else
                        ResetUserPasswordTokens.status = default(Byte?);
                    ResetUserPasswordTokens.oldData.status = ResetUserPasswordTokens.status;

                    ResetUserPasswordTokens.ResetChangesFlags();

                    ResetUserPasswordTokensRecords.Add(ResetUserPasswordTokens);
                }
                dr.Close();
                return true;
            }
            catch (Exception exc)
            {
                if (ClsFenmevik.debugMode) System.Windows.Forms.MessageBox.Show(exc.Message);
                if (ClsFenmevik.debugExceptionsMode) throw exc;
            }
            return false;
        }
        #endregion
        #endregion
    } //end of class
    #endregion Class for ResetUserPasswordTokens
}
