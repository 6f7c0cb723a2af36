/*
 * Maps four SQL Server tables to row classes that load rows into typed properties and write
 * changes back as generated INSERT, UPDATE and DELETE text. Each row class keeps a changed flag
 * per column, raised by its property setters. Add and Update emit only the flagged columns, then
 * copy the values into OldData and clear the flags. A write either runs at once through the shared
 * sqlEngine or is queued as a command string plus a matching parameter list, which DoTransactions
 * later runs inside one SqlTransaction. In three of the classes, successful writes go to
 * Replication when both the outer and the class's own replicationActive flag are true.
 */
namespace Octopus
{
    using System;
    using System.Collections;
    using System.Data;
    using System.Data.SqlClient;
    using System.Drawing;
    using System.Drawing.Imaging;
    using System.Globalization;
    using System.IO;
    using System.Windows.Forms;
    using GenericDBEngine;
    /// <summary>
    /// Static container whose connection string, shared sqlEngine, debug switches and Replicate
    /// wrappers are read directly by the nested row classes. It is never instantiated, so all state
    /// held here is process-wide and shared by every row object of every class below.
    /// </summary>
    public static class ClsValdaren_db1_server
    {
        /// <summary>
        /// Reading returns the current string. Writing also replaces the shared sqlEngine. As a
        /// result, code that uses sqlEngine (GetRecords, GetAll, Add, Update, Delete, GetFirst,
        /// GetLast) and code that builds its own engine or connection from connectionString (the
        /// single-row GetRecord methods and DoTransactions) work against the same database after a
        /// change.
        /// </summary>
        public static string ConnectionString
        {
            get
            {
                return connectionString;
            }
            set
            {
                connectionString = value;
                // A new engine is built on every assignment, even when the string is the same as
                // before; the previous SqlEngine object is replaced in the static field.
                sqlEngine = new SqlEngine(connectionString);
            }
        }
        /// <summary>
        /// Default connection string, used until ConnectionString is assigned. Several methods read
        /// this field directly at call time rather than going through sqlEngine, so it must stay in
        /// step with the engine; the property setter keeps the two together.
        /// </summary>
        private static string connectionString = @"Data Source=""."";Initial Catalog=valdaren_db1_server;Integrated Security=False;User Id=sa;Password=YOUR_PASSWORD;";
        /// <summary>
        /// Shared engine for most reads and writes. Static field initializers run in textual order,
        /// so this line relies on connectionString above already holding its default. Placing this
        /// field above that one would build the engine from null.
        /// </summary>
        public static SqlEngine sqlEngine = new SqlEngine(ClsValdaren_db1_server.connectionString);
        /// <summary>
        /// Global replication switch, off by default. A row class replicates a write only when this
        /// flag and its own static replicationActive are both true, so setting this false stops
        /// replication for every class at once.
        /// </summary>
        public static bool replicationActive = false;
        /// <summary>
        /// When true, catch blocks rethrow the caught exception to the caller instead of falling
        /// through to return false. When false, failures show up only as a false return value, plus
        /// a message box if debugMode is set.
        /// </summary>
        public static bool debugExceptionsMode = false;
        /// <summary>
        /// When true, catch blocks show the exception message in a MessageBox before deciding
        /// whether to rethrow. It does not change the return value. With both switches on, the
        /// message is shown first and then the exception is rethrown.
        /// </summary>
        public static bool debugMode = false;
        /// <summary>
        /// Table names as plain strings, the same names the row classes below write in brackets
        /// into their SQL text.
        /// </summary>
        public static class Table_Names
        {
            public static string branch
            {
                get
                {
                    return "branch";
                }
            }
            public static string BranchesTransactions
            {
                get
                {
                    return "BranchesTransactions";
                }
            }
            public static string idregistery
            {
                get
                {
                    return "idregistery";
                }
            }
            public static string transactions
            {
                get
                {
                    return "transactions";
                }
            }
        }
        /// <summary>
        /// Private wrappers around Replication. The nested row classes can call them because C#
        /// lets a nested type reach the private static members of its enclosing type. Every call
        /// site checks both replicationActive flags first and calls only after the local write
        /// succeeded or the command was queued.
        /// </summary>
        private static void Replicate(string sqlString)
        {
            Replication.Replicate(sqlString);
        }
        /// <summary>
        /// Overload for commands that carry SqlParameters. In this file, parameters are only ever
        /// added for the image column of ClsTransactions.
        /// </summary>
        private static void Replicate(string sqlString, ArrayList sqlPars)
        {
            Replication.Replicate(sqlString, sqlPars);
        }
        /// <summary>
        /// Batch form: receives the command just queued, together with the transactions and
        /// parameters lists the caller is filling for DoTransactions, both passed by reference.
        /// </summary>
        private static void ReplicateSqlCommands(string sqlString, ref ArrayList transactions, ref ArrayList parameters)
        {
            Replication.ReplicateSqlCommands(sqlString, ref transactions, ref parameters);
        }
        /// <summary>
        /// Batch form for commands with parameters. The row classes pass the command's own
        /// parameter list (auxpar) separately from the parameters list of the whole batch.
        /// </summary>
        private static void ReplicateSqlCommands(string sqlString, ArrayList sqlPars, ref ArrayList transactions, ref ArrayList parameters)
        {
            Replication.ReplicateSqlCommands(sqlString, sqlPars, ref transactions, ref parameters);
        }
        /// <summary>
        /// Doubles every single quote so a value can sit inside a '...' SQL literal: O'Neil becomes
        /// O''Neil, which SQL Server reads back as O'Neil. A null input returns null, and string
        /// concatenation then treats it as empty text. Only string column values and the cmpValue
        /// of GetNext and GetPrevious pass through here; numbers, keys, colName and condition
        /// arguments go into the SQL as given.
        /// </summary>
        private static string EscapeSql(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }
        // Proccesing methods
        public static bool DoTransactions(ArrayList transactions)
        {
            // Runs every command string in the list on one new connection inside one
            // SqlTransaction. Either all commands commit and the method returns true, or the first
            // failure rolls everything back and it returns false. An empty list opens a
            // connection, commits an empty transaction and returns true.
            SqlConnection sqlcon = null;
            SqlCommand sqlcmd = null;
            SqlTransaction tran = null;
            try
            {
                // Uses its own connection from connectionString rather than sqlEngine, because a
                // SqlTransaction requires every command in it to run on the connection that began
                // it.
                sqlcon = new SqlConnection(connectionString);
                sqlcon.Open();
                tran = sqlcon.BeginTransaction();
                sqlcmd = new SqlCommand();
                sqlcmd.Connection = sqlcon;
                // One SqlCommand is reused for the whole batch; only CommandText changes per
                // iteration, so the connection and transaction stay bound throughout.
                sqlcmd.Transaction = tran;
                // foreach casts each element to string. A non-string element raises
                // InvalidCastException, which lands in the catch and rolls back the commands
                // already run.
                foreach (string transaction in transactions)
                {
                    sqlcmd.CommandText = transaction;
                    sqlcmd.ExecuteNonQuery();
                }
                // Reached only when every ExecuteNonQuery returned without throwing. The row
                // counts they return are ignored, so a command that matched no rows still counts
                // as success.
                tran.Commit();
                sqlcon.Close();
                return true;
            }
            catch (Exception ex)
            {
                // Rollback and Close are guarded because either can throw on a broken connection.
                // Both variables are null-checked because the failure may have come from the
                // constructor, Open or BeginTransaction before they were assigned.
                try
                {
                    if (tran != null)
                        tran.Rollback();
                    if (sqlcon != null)
                        sqlcon.Close();
                }
                catch (Exception ex3)
                {
                    // Only an exception from Rollback or Close reaches the debug switches here.
                    // The exception that caused the rollback is neither shown nor rethrown, so
                    // callers see only false.
                    if (debugMode)
                        MessageBox.Show(ex3.Message);
                    if (debugExceptionsMode)
                        throw ex3;
                }
                // Jumps to the label just below the catch; the effect is return false.
                goto Failed;
            }
        Failed:
            return false;
        }
        /// <summary>
        /// Parameterised form: transactions[i] runs with the SqlParameters in parameters[i], so the
        /// two lists must be parallel. AddSqlCommands, UpdateSqlCommands and DeleteSqlCommands keep
        /// them parallel by adding one ArrayList per queued command, empty when the command has no
        /// parameters.
        /// </summary>
        public static bool DoTransactions(ArrayList transactions, ArrayList parameters)
        {
            SqlConnection sqlcon = null;
            SqlCommand sqlcmd = null;
            SqlTransaction tran = null;
            try
            {
                sqlcon = new SqlConnection(connectionString);
                sqlcon.Open();
                tran = sqlcon.BeginTransaction();
                sqlcmd = new SqlCommand();
                sqlcmd.Connection = sqlcon;
                sqlcmd.Transaction = tran;
                // x walks parameters in step with the foreach over transactions. If parameters is
                // shorter, parameters[x] throws ArgumentOutOfRangeException and the whole batch
                // rolls back. Extra entries at its end are ignored.
                int x = 0;
                foreach (string transaction in transactions)
                {
                    sqlcmd.CommandText = transaction;
                    // Clearing before each command keeps the previous command's parameters from
                    // being sent again. For example, an image parameter from a queued
                    // ClsTransactions INSERT would otherwise still be attached to a following
                    // DELETE.
                    sqlcmd.Parameters.Clear();
                    // Each entry must be an ArrayList of SqlParameter. An empty list adds nothing,
                    // which is what the plain-text commands queue.
                    foreach (SqlParameter prm in (ArrayList)parameters[x])
                        sqlcmd.Parameters.Add(prm);
                    sqlcmd.ExecuteNonQuery();
                    x++;
                }
                tran.Commit();
                sqlcon.Close();
                return true;
            }
            catch (Exception ex)
            {
                try
                {
                    if (tran != null)
                        tran.Rollback();
                    if (sqlcon != null)
                        sqlcon.Close();
                }
                catch (Exception ex3)
                {
                    // Same handling as the single-list overload: a rollback failure goes to the
                    // debug switches, and the triggering exception is dropped in favour of a false
                    // return.
                    if (debugMode)
                        MessageBox.Show(ex3.Message);
                    if (debugExceptionsMode)
                        throw ex3;
                }
                goto Failed;
            }
        Failed:
            return false;
        }
        // constituents
        // instance, parameters and properties
        public class ClsBranch
        {
            /// <summary>
            /// Runs each SQL text in relationshipChecks through sqlEngine.DataExists and stops at
            /// the first check that reports data. The return value says whether the checks could
            /// run: false when DataExists fails or an exception is caught. The out value says
            /// whether data was found, so callers need both; true with dependancyExists false means
            /// no check matched.
            /// </summary>
            public bool DependanciesExist(out bool dependancyExists)
            {
                // Starts true. With an empty relationshipChecks list the loop never runs, so the
                // method returns true with dependancyExists still true: callers get "dependencies
                // exist" until at least one check has been added.
                dependancyExists = true;
                try
                {
                    foreach (string chkCommand in relationshipChecks)
                    {
                        // Each check overwrites the out argument, so after a full loop it holds
                        // the last check's answer, which is false because the loop did not exit
                        // early.
                        if (!sqlEngine.DataExists(chkCommand, out dependancyExists))
                            return false;
                        if (dependancyExists)
                            return true;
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
                // goto lands on the label immediately after it, so a caught exception that is not
                // rethrown ends in return false.
                goto Failed;
            Failed:
                return false;
            }//DependanciesExist
            /// <summary>
            /// Backing fields for the nine [branch] columns. Getters return these directly. Setters
            /// write them along with oldData and the matching changed flag. Add, Update and their
            /// SqlCommands variants read them to build SQL.
            /// </summary>
            private long df_br_id;
            private string df_br_name;
            private byte df_br_reposit;
            /// <summary>
            /// Stored as byte, so readers parse the column with Convert.ToByte; text outside 0 to
            /// 255 throws OverflowException and the read fails.
            /// </summary>
            private byte df_br_active;
            private string df_br_address;
            /// <summary>
            /// Nullable types mark the columns that may be NULL: readers store null for DBNull, and
            /// Update writes col=null for them. br_id, br_reposit and br_active are plain value
            /// types, so a DBNull in those columns is read as 0.
            /// </summary>
            private long? df_br_phone1;
            private long? df_br_phone2;
            private long? df_br_manager;
            private int? df_br_Computer;
            /// <summary>
            /// Default SELECT text, readable and replaceable through BasicQueryString. The Get
            /// methods below write their own SELECT literals.
            /// </summary>
            private string basicQueryString = @"SELECT * FROM [branch]";
            /// <summary>
            /// SQL texts that DependanciesExist runs one by one. The list is public and empty at
            /// construction, so callers add the checks that apply to a branch row. Each text must
            /// be something sqlEngine.DataExists accepts.
            /// </summary>
            public ArrayList relationshipChecks = new ArrayList();
            /// <summary>
            /// All nine flags start false, so a newly constructed object has nothing to write until
            /// properties are assigned.
            /// </summary>
            private bool br_id_changed = false; // Holds if the value of br_id changed
            private bool br_name_changed = false; // Holds if the value of br_name changed
            private bool br_reposit_changed = false; // Holds if the value of br_reposit changed
            private bool br_active_changed = false; // Holds if the value of br_active changed
            private bool br_address_changed = false; // Holds if the value of br_address changed
            private bool br_phone1_changed = false; // Holds if the value of br_phone1 changed
            private bool br_phone2_changed = false; // Holds if the value of br_phone2 changed
            private bool br_manager_changed = false; // Holds if the value of br_manager changed
            private bool br_Computer_changed = false; // Holds if the value of br_Computer changed
            /// <summary>
            /// Holds the last value assigned or read for each column. The string and nullable
            /// setters compare the incoming value against it to decide whether to raise a changed
            /// flag. After each write the methods copy the current values into it again.
            /// </summary>
            private OldData oldData = new OldData();
            /// <summary>
            /// Leaves every field at its type default and every flag false. An Add on an object
            /// built this way and left untouched returns true without running any SQL, because no
            /// column is flagged.
            /// </summary>
            public ClsBranch()
            {
                // Default row constructor
            }
            /// <summary>
            /// Assigning through the br_id property rather than the field sets br_id_changed, so an
            /// Add from this object includes br_id. The single-row GetRecord overloads look the row
            /// up by this key.
            /// </summary>
            public ClsBranch( // Primary key row constructor
                long br_id)
            {
                this.br_id = br_id;
            }
            /// <summary>
            /// Returns the table name, the same text as Table_Names.branch.
            /// </summary>
            public override string ToString()
            {
                return @"branch";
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
            /// Value-type setter: it raises br_id_changed on every assignment, even of the same
            /// value, unlike the string and nullable setters below. Because df_br_id is
            /// overwritten, Update and Delete build their WHERE clause from the key as it is now
            /// assigned, not as it was read.
            /// </summary>
            public long br_id
            {
                get
                {
                    return df_br_id;
                }
                set
                {
                    df_br_id = value;
                    oldData.br_id = value;
                    br_id_changed = true;
                }
            }
            /// <summary>
            /// Assigning the value already held in oldData leaves the flag untouched, so setting an
            /// unchanged name again adds nothing to the next Update. On a new object
            /// oldData.br_name is null, so assigning null is not recorded as a change.
            /// </summary>
            public string br_name
            {
                get
                {
                    return df_br_name;
                }
                set
                {
                    if (oldData.br_name != value)
                    {
                        df_br_name = value;
                        oldData.br_name = value;
                        br_name_changed = true;
                    }
                }
            }
            /// <summary>
            /// Like br_id, a plain byte setter that flags every assignment: assigning 0 to a new
            /// object still makes Add include br_reposit with N'0'.
            /// </summary>
            public byte br_reposit
            {
                get
                {
                    return df_br_reposit;
                }
                set
                {
                    df_br_reposit = value;
                    oldData.br_reposit = value;
                    br_reposit_changed = true;
                }
            }
            /// <summary>
            /// Same unconditional flagging as br_reposit; every assignment puts br_active into the
            /// next Add or Update.
            /// </summary>
            public byte br_active
            {
                get
                {
                    return df_br_active;
                }
                set
                {
                    df_br_active = value;
                    oldData.br_active = value;
                    br_active_changed = true;
                }
            }
            /// <summary>
            /// Compared against oldData like br_name. String != compares by value, so an equal
            /// string built separately counts as unchanged.
            /// </summary>
            public string br_address
            {
                get
                {
                    return df_br_address;
                }
                set
                {
                    if (oldData.br_address != value)
                    {
                        df_br_address = value;
                        oldData.br_address = value;
                        br_address_changed = true;
                    }
                }
            }
            /// <summary>
            /// The lifted != on long? treats null and any value as different and two nulls as
            /// equal: changing from 5 to null is a change, null to null is not, and 5 to 5 is not.
            /// </summary>
            public long? br_phone1
            {
                get
                {
                    return df_br_phone1;
                }
                set
                {
                    if (oldData.br_phone1 != value)
                    {
                        df_br_phone1 = value;
                        oldData.br_phone1 = value;
                        br_phone1_changed = true;
                    }
                }
            }
            /// <summary>
            /// Same comparison rule as br_phone1.
            /// </summary>
            public long? br_phone2
            {
                get
                {
                    return df_br_phone2;
                }
                set
                {
                    if (oldData.br_phone2 != value)
                    {
                        df_br_phone2 = value;
                        oldData.br_phone2 = value;
                        br_phone2_changed = true;
                    }
                }
            }
            /// <summary>
            /// Same comparison rule as br_phone1; readers parse it with Convert.ToInt64 from the
            /// column's text.
            /// </summary>
            public long? br_manager
            {
                get
                {
                    return df_br_manager;
                }
                set
                {
                    if (oldData.br_manager != value)
                    {
                        df_br_manager = value;
                        oldData.br_manager = value;
                        br_manager_changed = true;
                    }
                }
            }
            /// <summary>
            /// int? column with the same null-aware comparison as the long? properties. Readers
            /// parse it with Convert.ToInt32.
            /// </summary>
            public int? br_Computer
            {
                get
                {
                    return df_br_Computer;
                }
                set
                {
                    if (oldData.br_Computer != value)
                    {
                        df_br_Computer = value;
                        oldData.br_Computer = value;
                        br_Computer_changed = true;
                    }
                }
            }
            /// <summary>
            /// Static, so it switches replication for every ClsBranch object at once. It is checked
            /// only after ClsValdaren_db1_server.replicationActive, which is off by default.
            /// </summary>
            public static bool replicationActive = true; // Determines if the active row should be replicated
            /// <summary>
            /// Clears every changed flag without touching values or oldData. Readers call it after
            /// filling an object through the setters, which raise flags, so a freshly loaded row
            /// reports no pending changes. Writers call it once their SQL has run or been queued.
            /// </summary>
            public void ResetChangesFlags()
            {
                br_id_changed = false;
                br_name_changed = false;
                br_reposit_changed = false;
                br_active_changed = false;
                br_address_changed = false;
                br_phone1_changed = false;
                br_phone2_changed = false;
                br_manager_changed = false;
                br_Computer_changed = false;
            }//ResetChangesFlags
            // Retrival of old values
            private class OldData
            {
                /// <summary>
                /// Start values match the df_ field defaults, so before any assignment the setter
                /// comparisons treat a null string or null nullable as unchanged.
                /// </summary>
                public long br_id = 0;
                public string br_name;
                public byte br_reposit = 0;
                public byte br_active = 0;
                public string br_address;
                public long? br_phone1 = null;
                public long? br_phone2 = null;
                public long? br_manager = null;
                public int? br_Computer = null;
            }//OldData
            /// <summary>
            /// Column names as strings, usable for the colName argument of GetNext, GetPrevious,
            /// GetFirst and GetLast, which put it unquoted into WHERE and ORDER BY text.
            /// </summary>
            public static class Column_Names
            {
                public static string br_id
                {
                    get
                    {
                        return "br_id";
                    }
                    // no set for read only
                }
                public static string br_name
                {
                    get
                    {
                        return "br_name";
                    }
                    // no set for read only
                }
                public static string br_reposit
                {
                    get
                    {
                        return "br_reposit";
                    }
                    // no set for read only
                }
                public static string br_active
                {
                    get
                    {
                        return "br_active";
                    }
                    // no set for read only
                }
                public static string br_address
                {
                    get
                    {
                        return "br_address";
                    }
                    // no set for read only
                }
                public static string br_phone1
                {
                    get
                    {
                        return "br_phone1";
                    }
                    // no set for read only
                }
                public static string br_phone2
                {
                    get
                    {
                        return "br_phone2";
                    }
                    // no set for read only
                }
                public static string br_manager
                {
                    get
                    {
                        return "br_manager";
                    }
                    // no set for read only
                }
                public static string br_Computer
                {
                    get
                    {
                        return "br_Computer";
                    }
                    // no set for read only
                }
            }//Column_Names
            // generic get/getfirst/getnext/getprevious/getlast function
            public bool GetRecord(SqlDataReader dr, out ClsBranch branch)
            {
                // Reads the next row from a reader owned by the caller: one dr.Read(), then each
                // column copied in through the setters. Returns true with branch null when the
                // reader has no more rows, and false with branch null on an exception. It does not
                // close dr; GetFirst and GetLast close it after the call.
                branch = new ClsBranch();
                try
                {
                    if (dr.Read())
                    {

                        // Every column follows one pattern: DBNull becomes 0 or null, and any
                        // other value is turned into text and parsed back with Convert. Parsing
                        // uses the current culture, and text that does not parse throws, which
                        // sends control to the catch.
                        if (!Convert.IsDBNull(dr["br_id"]))
                        {
                            branch.br_id = Convert.ToInt64(dr["br_id"].ToString());
                        }
                        else
                        {
                            branch.br_id = 0;
                        }
                        branch.oldData.br_id = branch.br_id;

                        if (!Convert.IsDBNull(dr["br_name"]))
                        {
                            branch.br_name = Convert.ToString(dr["br_name"].ToString());
                        }
                        else
                        {
                            branch.br_name = null;
                        }
                        branch.oldData.br_name = branch.br_name;

                        if (!Convert.IsDBNull(dr["br_reposit"]))
                        {
                            branch.br_reposit = Convert.ToByte(dr["br_reposit"].ToString());
                        }
                        else
                        {
                            branch.br_reposit = 0;
                        }
                        branch.oldData.br_reposit = branch.br_reposit;

                        if (!Convert.IsDBNull(dr["br_active"]))
                        {
                            branch.br_active = Convert.ToByte(dr["br_active"].ToString());
                        }
                        else
                        {
                            branch.br_active = 0;
                        }
                        branch.oldData.br_active = branch.br_active;

                        if (!Convert.IsDBNull(dr["br_address"]))
                        {
                            branch.br_address = Convert.ToString(dr["br_address"].ToString());
                        }
                        else
                        {
                            branch.br_address = null;
                        }
                        branch.oldData.br_address = branch.br_address;

                        if (!Convert.IsDBNull(dr["br_phone1"]))
                        {
                            branch.br_phone1 = Convert.ToInt64(dr["br_phone1"].ToString());
                        }
                        else
                        {
                            branch.br_phone1 = null;
                        }
                        branch.oldData.br_phone1 = branch.br_phone1;

                        if (!Convert.IsDBNull(dr["br_phone2"]))
                        {
                            branch.br_phone2 = Convert.ToInt64(dr["br_phone2"].ToString());
                        }
                        else
                        {
                            branch.br_phone2 = null;
                        }
                        branch.oldData.br_phone2 = branch.br_phone2;

                        if (!Convert.IsDBNull(dr["br_manager"]))
                        {
                            branch.br_manager = Convert.ToInt64(dr["br_manager"].ToString());
                        }
                        else
                        {
                            branch.br_manager = null;
                        }
                        branch.oldData.br_manager = branch.br_manager;

                        if (!Convert.IsDBNull(dr["br_Computer"]))
                        {
                            branch.br_Computer = Convert.ToInt32(dr["br_Computer"].ToString());
                        }
                        else
                        {
                            branch.br_Computer = null;
                        }
                        branch.oldData.br_Computer = branch.br_Computer;

                        // The setters above raised flags. Clearing them makes the loaded object
                        // look unmodified, so a later Update sends only columns changed after this
                        // read.
                        branch.ResetChangesFlags();
                    }
                    else
                    {
                        // Finding no row is not an error here: the method still returns true, so
                        // callers must check branch for null.
                        branch = null;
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
                // After the catch, control reaches the label, which nulls branch so a half-filled
                // object is never handed back with a false result.
                goto Failed;
            Failed:
                branch = null;
                return false;
            }
            // get function
            public bool GetRecord(string condition, out ClsBranch branch)
            {
                // Returns the first [branch] row matching condition, which is placed as is after
                // WHERE and may carry an ORDER BY tail; GetNext and GetPrevious rely on that.
                // Example: condition br_id='7' gives SELECT * FROM [branch] WHERE br_id='7'.
                // Returns true with null when nothing matches, and false with null on an error.
                string sqlString = @"SELECT * FROM [branch]";
                sqlString += " WHERE " + condition;

                // Created before the query so the out parameter is assigned on every path. It is
                // replaced by null when no row comes back.
                branch = new ClsBranch();

                // This local shadows the shared static sqlEngine of the same name, so the
                // assignment below only sets a per-call engine. Without the declaration, the
                // assignment would replace the shared engine for every other method.
                SqlEngine sqlEngine;
                SqlDataReader dr;
                try
                {
                    sqlEngine = new SqlEngine(connectionString);
                    // A failure reported by ReadData is turned into an exception so it shares the
                    // catch path and the false return.
                    if (!sqlEngine.ReadData(sqlString, out dr))
                        throw (new Exception("Error in Get function"));
                    // Only the first row is read; any further rows the condition matches are left
                    // unread when the reader is closed.
                    if (dr.Read())
                    {

                        if (!Convert.IsDBNull(dr["br_id"]))
                        {
                            branch.br_id = Convert.ToInt64(dr["br_id"].ToString());
                        }
                        else
                        {
                            branch.br_id = 0;
                        }
                        branch.oldData.br_id = branch.br_id;

                        if (!Convert.IsDBNull(dr["br_name"]))
                        {
                            branch.br_name = Convert.ToString(dr["br_name"].ToString());
                        }
                        else
                        {
                            branch.br_name = null;
                        }
                        branch.oldData.br_name = branch.br_name;

                        if (!Convert.IsDBNull(dr["br_reposit"]))
                        {
                            branch.br_reposit = Convert.ToByte(dr["br_reposit"].ToString());
                        }
                        else
                        {
                            branch.br_reposit = 0;
                        }
                        branch.oldData.br_reposit = branch.br_reposit;

                        if (!Convert.IsDBNull(dr["br_active"]))
                        {
                            branch.br_active = Convert.ToByte(dr["br_active"].ToString());
                        }
                        else
                        {
                            branch.br_active = 0;
                        }
                        branch.oldData.br_active = branch.br_active;

                        if (!Convert.IsDBNull(dr["br_address"]))
                        {
                            branch.br_address = Convert.ToString(dr["br_address"].ToString());
                        }
                        else
                        {
                            branch.br_address = null;
                        }
                        branch.oldData.br_address = branch.br_address;

                        if (!Convert.IsDBNull(dr["br_phone1"]))
                        {
                            branch.br_phone1 = Convert.ToInt64(dr["br_phone1"].ToString());
                        }
                        else
                        {
                            branch.br_phone1 = null;
                        }
                        branch.oldData.br_phone1 = branch.br_phone1;

                        if (!Convert.IsDBNull(dr["br_phone2"]))
                        {
                            branch.br_phone2 = Convert.ToInt64(dr["br_phone2"].ToString());
                        }
                        else
                        {
                            branch.br_phone2 = null;
                        }
                        branch.oldData.br_phone2 = branch.br_phone2;

                        if (!Convert.IsDBNull(dr["br_manager"]))
                        {
                            branch.br_manager = Convert.ToInt64(dr["br_manager"].ToString());
                        }
                        else
                        {
                            branch.br_manager = null;
                        }
                        branch.oldData.br_manager = branch.br_manager;

                        if (!Convert.IsDBNull(dr["br_Computer"]))
                        {
                            branch.br_Computer = Convert.ToInt32(dr["br_Computer"].ToString());
                        }
                        else
                        {
                            branch.br_Computer = null;
                        }
                        branch.oldData.br_Computer = branch.br_Computer;

                        branch.ResetChangesFlags();
                    }
                    else
                    {
                        branch = null;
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
                goto Failed;
            Failed:
                branch = null;
                return false;
            }
            // get function
            public bool GetRecord()
            {
                // Reloads this object in place from the row whose br_id equals df_br_id,
                // overwriting every property and clearing the flags. Unlike the out overloads, a
                // missing row is a failure: the method returns false, or rethrows in
                // debugExceptionsMode, and leaves this object as it was.
                string whereCondition, sqlString;
                SqlEngine sqlEngine;
                SqlDataReader dr;
                try
                {
                    whereCondition = " WHERE ";
                    // The key clause ends in ' AND ' plus one more space. Cutting the last five
                    // characters removes AND and the two spaces after it. For br_id 7, WHERE
                    // br_id='7' AND followed by two spaces becomes WHERE br_id='7' with one
                    // trailing space. Every key-based WHERE in this file is trimmed the same way.
                    whereCondition +=
                        @"br_id='" + df_br_id.ToString() + "' AND " +
                        @" ";
                    // removes the extra & sign at the end of the find condition
                    whereCondition = whereCondition.Substring(0, whereCondition.Length - 5);
                    sqlString = @"SELECT * FROM [branch]" + whereCondition;
                    // The inner try covers the query and the row copy, and the outer try covers
                    // building the WHERE text. Each ends in its own return false.
                    try
                    {
                        sqlEngine = new SqlEngine(connectionString);
                        if (!sqlEngine.ReadData(sqlString, out dr))
                            throw (new Exception("Error in Get function"));
                        if (dr.Read())
                        {

                            if (!Convert.IsDBNull(dr["br_id"]))
                            {
                                br_id = Convert.ToInt64(dr["br_id"].ToString());
                            }
                            else
                            {
                                br_id = 0;
                            }
                            oldData.br_id = br_id;

                            // Assigned through the property, so the comparison with oldData
                            // applies; the value then matches oldData and the flags are cleared at
                            // the end regardless.
                            if (!Convert.IsDBNull(dr["br_name"]))
                            {
                                br_name = Convert.ToString(dr["br_name"].ToString());
                            }
                            else
                            {
                                br_name = null;
                            }
                            oldData.br_name = br_name;

                            if (!Convert.IsDBNull(dr["br_reposit"]))
                            {
                                br_reposit = Convert.ToByte(dr["br_reposit"].ToString());
                            }
                            else
                            {
                                br_reposit = 0;
                            }
                            oldData.br_reposit = br_reposit;

                            if (!Convert.IsDBNull(dr["br_active"]))
                            {
                                br_active = Convert.ToByte(dr["br_active"].ToString());
                            }
                            else
                            {
                                br_active = 0;
                            }
                            oldData.br_active = br_active;

                            if (!Convert.IsDBNull(dr["br_address"]))
                            {
                                br_address = Convert.ToString(dr["br_address"].ToString());
                            }
                            else
                            {
                                br_address = null;
                            }
                            oldData.br_address = br_address;

                            if (!Convert.IsDBNull(dr["br_phone1"]))
                            {
                                br_phone1 = Convert.ToInt64(dr["br_phone1"].ToString());
                            }
                            else
                            {
                                br_phone1 = null;
                            }
                            oldData.br_phone1 = br_phone1;

                            if (!Convert.IsDBNull(dr["br_phone2"]))
                            {
                                br_phone2 = Convert.ToInt64(dr["br_phone2"].ToString());
                            }
                            else
                            {
                                br_phone2 = null;
                            }
                            oldData.br_phone2 = br_phone2;

                            if (!Convert.IsDBNull(dr["br_manager"]))
                            {
                                br_manager = Convert.ToInt64(dr["br_manager"].ToString());
                            }
                            else
                            {
                                br_manager = null;
                            }
                            oldData.br_manager = br_manager;

                            if (!Convert.IsDBNull(dr["br_Computer"]))
                            {
                                br_Computer = Convert.ToInt32(dr["br_Computer"].ToString());
                            }
                            else
                            {
                                br_Computer = null;
                            }
                            oldData.br_Computer = br_Computer;

                            ResetChangesFlags();
                        }
                        else
                        {
                            // The reader is closed before the throw, because the throw skips the
                            // dr.Close() below. A missing key is raised as an exception so the
                            // inner catch handles it like any other failure.
                            dr.Close();
                            throw (new Exception("Record not found"));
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
                    goto Failed2;
                Failed2:
                    return false;
                }
                catch (Exception ex)
                {
                    if (debugMode)
                        MessageBox.Show(ex.Message);
                    if (debugExceptionsMode)
                        throw ex;
                }
                goto Failed;
            Failed:
                return false;
            }
            /// <summary>
            /// Loads the row whose br_id equals this object's df_br_id into a new ClsBranch and
            /// leaves this object as it is. Returns true with branch null when no such row exists,
            /// and false with branch null on an error.
            /// </summary>
            public bool GetRecord(out ClsBranch branch)
            {
                string whereCondition;
                whereCondition = " WHERE ";
                whereCondition +=
                    @"br_id='" + df_br_id.ToString() + "' AND " +
                    @" ";
                // removes the extra & sign at the end of the find condition
                whereCondition = whereCondition.Substring(0, whereCondition.Length - 5);
                // The new object gets the key through the constructor, which flags br_id. The
                // flags are cleared again once a row is copied in; if no row exists, the object is
                // discarded.
                branch = new ClsBranch(df_br_id);
                string sqlString = @"SELECT * FROM [branch]" + whereCondition;

                SqlEngine sqlEngine;
                SqlDataReader dr;
                try
                {
                    sqlEngine = new SqlEngine(connectionString);
                    if (!sqlEngine.ReadData(sqlString, out dr))
                        throw (new Exception("Error in Get function"));
                    if (dr.Read())
                    {

                        if (!Convert.IsDBNull(dr["br_id"]))
                        {
                            branch.br_id = Convert.ToInt64(dr["br_id"].ToString());
                        }
                        else
                        {
                            branch.br_id = 0;
                        }
                        branch.oldData.br_id = branch.br_id;

                        if (!Convert.IsDBNull(dr["br_name"]))
                        {
                            branch.br_name = Convert.ToString(dr["br_name"].ToString());
                        }
                        else
                        {
                            branch.br_name = null;
                        }
                        branch.oldData.br_name = branch.br_name;

                        if (!Convert.IsDBNull(dr["br_reposit"]))
                        {
                            branch.br_reposit = Convert.ToByte(dr["br_reposit"].ToString());
                        }
                        else
                        {
                            branch.br_reposit = 0;
                        }
                        branch.oldData.br_reposit = branch.br_reposit;

                        if (!Convert.IsDBNull(dr["br_active"]))
                        {
                            branch.br_active = Convert.ToByte(dr["br_active"].ToString());
                        }
                        else
                        {
                            branch.br_active = 0;
                        }
                        branch.oldData.br_active = branch.br_active;

                        if (!Convert.IsDBNull(dr["br_address"]))
                        {
                            branch.br_address = Convert.ToString(dr["br_address"].ToString());
                        }
                        else
                        {
                            branch.br_address = null;
                        }
                        branch.oldData.br_address = branch.br_address;

                        if (!Convert.IsDBNull(dr["br_phone1"]))
                        {
                            branch.br_phone1 = Convert.ToInt64(dr["br_phone1"].ToString());
                        }
                        else
                        {
                            branch.br_phone1 = null;
                        }
                        branch.oldData.br_phone1 = branch.br_phone1;

                        if (!Convert.IsDBNull(dr["br_phone2"]))
                        {
                            branch.br_phone2 = Convert.ToInt64(dr["br_phone2"].ToString());
                        }
                        else
                        {
                            branch.br_phone2 = null;
                        }
                        branch.oldData.br_phone2 = branch.br_phone2;

                        if (!Convert.IsDBNull(dr["br_manager"]))
                        {
                            branch.br_manager = Convert.ToInt64(dr["br_manager"].ToString());
                        }
                        else
                        {
                            branch.br_manager = null;
                        }
                        branch.oldData.br_manager = branch.br_manager;

                        if (!Convert.IsDBNull(dr["br_Computer"]))
                        {
                            branch.br_Computer = Convert.ToInt32(dr["br_Computer"].ToString());
                        }
                        else
                        {
                            branch.br_Computer = null;
                        }
                        branch.oldData.br_Computer = branch.br_Computer;

                        branch.ResetChangesFlags();
                    }
                    else
                    {
                        branch = null;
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
                goto Failed;
            Failed:
                branch = null;
                return false;
            }
            /// <summary>
            /// Collects every [branch] row matching condition into a list of ClsBranch objects,
            /// each loaded and with its flags cleared. Uses the shared sqlEngine. No match gives an
            /// empty list and true. On an exception the method returns false, and the list keeps
            /// any rows added before the failure.
            /// </summary>
            public bool GetRecords(string condition, out ArrayList branchRecords)
            {
                // The list is created before the query, so callers always receive a non-null list,
                // even when the method returns false.
                branchRecords = new ArrayList();
                ClsBranch tmpClsBranch;
                string sqlString = @"SELECT * FROM [branch]";
                sqlString += " WHERE " + condition;
                SqlDataReader dr;
                try
                {
                    if (!sqlEngine.ReadData(sqlString, out dr))
                        throw (new Exception("Error in Get function"));
                    // One new object per row; the objects share nothing except the static members
                    // of ClsBranch.
                    while (dr.Read())
                    {
                        tmpClsBranch = new ClsBranch();

                        if (!Convert.IsDBNull(dr["br_id"]))
                        {
                            tmpClsBranch.br_id = Convert.ToInt64(dr["br_id"].ToString());
                        }
                        else
                        {
                            tmpClsBranch.br_id = 0;
                        }
                        tmpClsBranch.oldData.br_id = tmpClsBranch.br_id;

                        if (!Convert.IsDBNull(dr["br_name"]))
                        {
                            tmpClsBranch.br_name = Convert.ToString(dr["br_name"].ToString());
                        }
                        else
                        {
                            tmpClsBranch.br_name = null;
                        }
                        tmpClsBranch.oldData.br_name = tmpClsBranch.br_name;

                        if (!Convert.IsDBNull(dr["br_reposit"]))
                        {
                            tmpClsBranch.br_reposit = Convert.ToByte(dr["br_reposit"].ToString());
                        }
                        else
                        {
                            tmpClsBranch.br_reposit = 0;
                        }
                        tmpClsBranch.oldData.br_reposit = tmpClsBranch.br_reposit;

                        if (!Convert.IsDBNull(dr["br_active"]))
                        {
                            tmpClsBranch.br_active = Convert.ToByte(dr["br_active"].ToString());
                        }
                        else
                        {
                            tmpClsBranch.br_active = 0;
                        }
                        tmpClsBranch.oldData.br_active = tmpClsBranch.br_active;

                        if (!Convert.IsDBNull(dr["br_address"]))
                        {
                            tmpClsBranch.br_address = Convert.ToString(dr["br_address"].ToString());
                        }
                        else
                        {
                            tmpClsBranch.br_address = null;
                        }
                        tmpClsBranch.oldData.br_address = tmpClsBranch.br_address;

                        if (!Convert.IsDBNull(dr["br_phone1"]))
                        {
                            tmpClsBranch.br_phone1 = Convert.ToInt64(dr["br_phone1"].ToString());
                        }
                        else
                        {
                            tmpClsBranch.br_phone1 = null;
                        }
                        tmpClsBranch.oldData.br_phone1 = tmpClsBranch.br_phone1;

                        if (!Convert.IsDBNull(dr["br_phone2"]))
                        {
                            tmpClsBranch.br_phone2 = Convert.ToInt64(dr["br_phone2"].ToString());
                        }
                        else
                        {
                            tmpClsBranch.br_phone2 = null;
                        }
                        tmpClsBranch.oldData.br_phone2 = tmpClsBranch.br_phone2;

                        if (!Convert.IsDBNull(dr["br_manager"]))
                        {
                            tmpClsBranch.br_manager = Convert.ToInt64(dr["br_manager"].ToString());
                        }
                        else
                        {
                            tmpClsBranch.br_manager = null;
                        }
                        tmpClsBranch.oldData.br_manager = tmpClsBranch.br_manager;

                        if (!Convert.IsDBNull(dr["br_Computer"]))
                        {
                            tmpClsBranch.br_Computer = Convert.ToInt32(dr["br_Computer"].ToString());
                        }
                        else
                        {
                            tmpClsBranch.br_Computer = null;
                        }
                        tmpClsBranch.oldData.br_Computer = tmpClsBranch.br_Computer;

                        // Cleared per row so each object in the list starts with no pending
                        // changes.
                        tmpClsBranch.ResetChangesFlags();

                        branchRecords.Add(tmpClsBranch);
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
                goto Failed;
            Failed:
                return false;
            }
            // getall function
            public bool GetAll(out ArrayList branchRecords)
            {
                // Same as GetRecords but without a WHERE clause: every [branch] row, in whatever
                // order SQL Server returns them, since no ORDER BY is given.
                branchRecords = new ArrayList();
                ClsBranch tmpClsBranch;
                string sqlString = @"SELECT * FROM [branch]";
                SqlDataReader dr;
                try
                {
                    if (!sqlEngine.ReadData(sqlString, out dr))
                        throw (new Exception("Error in Get function"));
                    while (dr.Read())
                    {
                        tmpClsBranch = new ClsBranch();

                        if (!Convert.IsDBNull(dr["br_id"]))
                        {
                            tmpClsBranch.br_id = Convert.ToInt64(dr["br_id"].ToString());
                        }
                        else
                        {
                            tmpClsBranch.br_id = 0;
                        }
                        tmpClsBranch.oldData.br_id = tmpClsBranch.br_id;

                        if (!Convert.IsDBNull(dr["br_name"]))
                        {
                            tmpClsBranch.br_name = Convert.ToString(dr["br_name"].ToString());
                        }
                        else
                        {
                            tmpClsBranch.br_name = null;
                        }
                        tmpClsBranch.oldData.br_name = tmpClsBranch.br_name;

                        if (!Convert.IsDBNull(dr["br_reposit"]))
                        {
                            tmpClsBranch.br_reposit = Convert.ToByte(dr["br_reposit"].ToString());
                        }
                        else
                        {
                            tmpClsBranch.br_reposit = 0;
                        }
                        tmpClsBranch.oldData.br_reposit = tmpClsBranch.br_reposit;

                        if (!Convert.IsDBNull(dr["br_active"]))
                        {
                            tmpClsBranch.br_active = Convert.ToByte(dr["br_active"].ToString());
                        }
                        else
                        {
                            tmpClsBranch.br_active = 0;
                        }
                        tmpClsBranch.oldData.br_active = tmpClsBranch.br_active;

                        if (!Convert.IsDBNull(dr["br_address"]))
                        {
                            tmpClsBranch.br_address = Convert.ToString(dr["br_address"].ToString());
                        }
                        else
                        {
                            tmpClsBranch.br_address = null;
                        }
                        tmpClsBranch.oldData.br_address = tmpClsBranch.br_address;

                        if (!Convert.IsDBNull(dr["br_phone1"]))
                        {
                            tmpClsBranch.br_phone1 = Convert.ToInt64(dr["br_phone1"].ToString());
                        }
                        else
                        {
                            tmpClsBranch.br_phone1 = null;
                        }
                        tmpClsBranch.oldData.br_phone1 = tmpClsBranch.br_phone1;

                        if (!Convert.IsDBNull(dr["br_phone2"]))
                        {
                            tmpClsBranch.br_phone2 = Convert.ToInt64(dr["br_phone2"].ToString());
                        }
                        else
                        {
                            tmpClsBranch.br_phone2 = null;
                        }
                        tmpClsBranch.oldData.br_phone2 = tmpClsBranch.br_phone2;

                        if (!Convert.IsDBNull(dr["br_manager"]))
                        {
                            tmpClsBranch.br_manager = Convert.ToInt64(dr["br_manager"].ToString());
                        }
                        else
                        {
                            tmpClsBranch.br_manager = null;
                        }
                        tmpClsBranch.oldData.br_manager = tmpClsBranch.br_manager;

                        if (!Convert.IsDBNull(dr["br_Computer"]))
                        {
                            tmpClsBranch.br_Computer = Convert.ToInt32(dr["br_Computer"].ToString());
                        }
                        else
                        {
                            tmpClsBranch.br_Computer = null;
                        }
                        tmpClsBranch.oldData.br_Computer = tmpClsBranch.br_Computer;

                        tmpClsBranch.ResetChangesFlags();

                        branchRecords.Add(tmpClsBranch);
                    }
                    dr.Close();
                    if (branchRecords.Count == 0)
                        tmpClsBranch = null;
                    return true;
                }
                catch (Exception ex)
                {
                    if (debugMode)
                        MessageBox.Show(ex.Message);
                    if (debugExceptionsMode)
                        throw ex;
                }
                goto Failed;
            Failed:
                return false;
            }
            /// <summary>
            /// Finds the row that follows cmpValue in colName order. It selects rows whose colName
            /// is greater than the quoted value, sorts them ascending, and GetRecord(condition)
            /// keeps the first. With br_id values 3, 5 and 9 and cmpValue 5, the row with 9 comes
            /// back; cmpValue 9 gives true with null. For numeric columns SQL Server converts the
            /// quoted literal to the column type, so the comparison is numeric.
            /// </summary>
            public bool GetNext(string colName, string cmpValue, out ClsBranch nextRecord)
            {
                return GetRecord(colName + @">'" + EscapeSql(cmpValue) + @"'" + @" ORDER BY " + colName, out nextRecord);
            }
            /// <summary>
            /// Adds sqlCondition with AND before the ORDER BY, so the next row is looked for only
            /// among rows meeting it. Because AND binds tighter than OR, a condition containing OR
            /// needs its own parentheses to keep the meaning the caller intends.
            /// </summary>
            public bool GetNext(string colName, string cmpValue, string sqlCondition, out ClsBranch nextRecord)
            {
                return GetRecord(colName + @">'" + EscapeSql(cmpValue) + @"'" + @" AND " + sqlCondition + @" ORDER BY " + colName, out nextRecord);
            }
            /// <summary>
            /// Mirror of GetNext: less-than with ORDER BY DESC, so the first row read is the
            /// largest value below cmpValue. With values 3, 5 and 9 and cmpValue 5, the row with 3
            /// comes back.
            /// </summary>
            public bool GetPrevious(string colName, string cmpValue, out ClsBranch prevRecord)
            {
                return GetRecord(colName + @"<'" + EscapeSql(cmpValue) + @"'" + @" ORDER BY " + colName + " DESC", out prevRecord);
            }
            /// <summary>
            /// Filtered form of GetPrevious; the same AND and parenthesis rule as the filtered
            /// GetNext applies to sqlCondition.
            /// </summary>
            public bool GetPrevious(string colName, string cmpValue, string sqlCondition, out ClsBranch prevRecord)
            {
                return GetRecord(colName + @"<'" + EscapeSql(cmpValue) + @"'" + @" AND " + sqlCondition + @" ORDER BY " + colName + " DESC", out prevRecord);
            }
            /// <summary>
            /// Returns the row with the smallest colName value: the whole table sorted ascending,
            /// then GetRecord(dr) reads only the first row. An empty table gives true with
            /// firstRecord null. A false from ReadData comes back as false, but a failure inside
            /// GetRecord(dr) is thrown as an exception, and nothing in this method catches it.
            /// </summary>
            public bool GetFirst(string colName, out ClsBranch firstRecord)
            {
                firstRecord = null;
                SqlDataReader dr;
                if (!sqlEngine.ReadData(@"SELECT * FROM [branch] ORDER BY " + colName, out dr))
                    return false;
                // GetRecord(dr) returns false only when debugExceptionsMode is off, since
                // otherwise it rethrows by itself. This throw is how such failures reach the
                // caller.
                if (!GetRecord(dr, out firstRecord))
                    throw (new Exception("Error in Get function"));
                dr.Close();
                return true;
            }
            /// <summary>
            /// Filtered form: WHERE sqlCondition comes before the ORDER BY, so the smallest value
            /// among matching rows is returned.
            /// </summary>
            public bool GetFirst(string colName, string sqlCondition, out ClsBranch firstRecord)
            {
                firstRecord = null;
                SqlDataReader dr;
                if (!sqlEngine.ReadData(@"SELECT * FROM [branch] WHERE " + sqlCondition + @" ORDER BY " + colName, out dr))
                    return false;
                if (!GetRecord(dr, out firstRecord))
                    throw (new Exception("Error in Get function"));
                dr.Close();
                return true;
            }
            /// <summary>
            /// Returns the row with the largest colName value by sorting descending and reading the
            /// first row. Errors are reported the same way as in GetFirst.
            /// </summary>
            public bool GetLast(string colName, out ClsBranch lastRecord)
            {
                lastRecord = null;
                SqlDataReader dr;
                if (!sqlEngine.ReadData(@"SELECT * FROM [branch] ORDER BY " + colName + " DESC", out dr))
                    return false;
                if (!GetRecord(dr, out lastRecord))
                    throw (new Exception("Error in Get function"));
                dr.Close();
                return true;
            }
            /// <summary>
            /// Filtered form of GetLast: the largest colName value among rows meeting sqlCondition.
            /// </summary>
            public bool GetLast(string colName, string sqlCondition, out ClsBranch lastRecord)
            {
                lastRecord = null;
                SqlDataReader dr;
                if (!sqlEngine.ReadData(@"SELECT * FROM [branch] WHERE " + sqlCondition + @" ORDER BY " + colName + " DESC", out dr))
                    return false;
                if (!GetRecord(dr, out lastRecord))
                    throw (new Exception("Error in Get function"));
                dr.Close();
                return true;
            }
            /// <summary>
            /// Inserts this object as a new [branch] row using only the flagged columns; unflagged
            /// columns are left to the table's defaults. Every value is written as an N'...'
            /// literal that SQL Server converts to the column type. With no flagged column the
            /// method returns true without touching the database. After a successful insert it
            /// syncs oldData, clears the flags and, if both switches allow, replicates the same
            /// command text.
            /// </summary>
            public bool Add()
            {
                string commandString, names = "", values = "";
                // Nothing in this class adds to this list, so the plain NonQueryCommand call and
                // the single-argument Replicate are the ones taken below.
                ArrayList parameters = new ArrayList();
                //never used so far (if you need an image then use it)
                System.IO.MemoryStream stream = new System.IO.MemoryStream();//never used so far (if you need an image then use it)
                try
                {
                    // br_id
                    if (br_id_changed)
                    {
                        names += @"br_id,";
                        // Numbers are joined with their default ToString, so br_id 7 becomes N'7'.
                        values += @"N'" + br_id + @"',";
                    }//if br_id_changed 
                     // br_name
                    if (br_name_changed)
                    {
                        names += @"br_name,";
                        // Escaped because names may contain quotes. A flagged null br_name joins
                        // as empty text, so the entry becomes N''.
                        values += @"N'" + EscapeSql(br_name) + @"',";
                    }//if br_name_changed 
                     // br_reposit
                    if (br_reposit_changed)
                    {
                        names += @"br_reposit,";
                        values += @"N'" + br_reposit + @"',";
                    }//if br_reposit_changed 
                     // br_active
                    if (br_active_changed)
                    {
                        names += @"br_active,";
                        values += @"N'" + br_active + @"',";
                    }//if br_active_changed 
                     // br_address
                    if (br_address_changed)
                    {
                        names += @"br_address,";
                        values += @"N'" + EscapeSql(br_address) + @"',";
                    }//if br_address_changed 
                     // br_phone1
                    if (br_phone1_changed)
                    {
                        names += @"br_phone1,";
                        // For a nullable value, a flagged null also joins as empty text, so the
                        // VALUES entry is N'' and not the SQL keyword NULL.
                        values += @"N'" + br_phone1 + @"',";
                    }//if br_phone1_changed 
                     // br_phone2
                    if (br_phone2_changed)
                    {
                        names += @"br_phone2,";
                        values += @"N'" + br_phone2 + @"',";
                    }//if br_phone2_changed 
                     // br_manager
                    if (br_manager_changed)
                    {
                        names += @"br_manager,";
                        values += @"N'" + br_manager + @"',";
                    }//if br_manager_changed 
                     // br_Computer
                    if (br_Computer_changed)
                    {
                        names += @"br_Computer,";
                        values += @"N'" + br_Computer + @"',";
                    }//if br_Computer_changed 
                    // Nothing flagged means nothing to insert, and returning true reports that as
                    // success.
                    if (names == "")
                        return true;
                    // Drops the trailing comma from both lists. Example with br_id 7 and br_name
                    // Main flagged: INSERT INTO [branch] (br_id,br_name) VALUES (N'7',N'Main').
                    names = names.Substring(0, names.Length - 1);
                    values = values.Substring(0, values.Length - 1);
                    commandString = @"INSERT INTO [branch] (" + names + @") VALUES (" + values + @")";
                    if (parameters.Count == 0)
                    {
                        // if no image field was updated
                        if (!sqlEngine.NonQueryCommand(commandString))
                            throw (new Exception("Error in Add function, can not execute sql statement"));
                    }
                    else
                    {
                        // if image field was update - send parameters
                        if (!sqlEngine.NonQueryCommand(commandString, parameters))
                            throw (new Exception("Error in Add function, can not execute sql statement"));
                    }

                    // oldData is brought in line with the inserted values and the flags are
                    // cleared, so a following Update on this object sends only later changes.
                    oldData.br_id = br_id;
                    oldData.br_name = br_name;
                    oldData.br_reposit = br_reposit;
                    oldData.br_active = br_active;
                    oldData.br_address = br_address;
                    oldData.br_phone1 = br_phone1;
                    oldData.br_phone2 = br_phone2;
                    oldData.br_manager = br_manager;
                    oldData.br_Computer = br_Computer;
                    ResetChangesFlags();
                    //When new record is added, nested replication is performed
                    if (ClsValdaren_db1_server.replicationActive)
                        if (replicationActive)
                        {
                            // Reached only after the local insert succeeded; replication receives
                            // the exact command text that was executed here.
                            if (parameters.Count == 0)
                            {
                                ClsValdaren_db1_server.Replicate(commandString);
                            }
                            else
                            {
                                ClsValdaren_db1_server.Replicate(commandString, parameters);
                            }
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
                goto Failed;
            Failed:
                return false;
            }
            /// <summary>
            /// Builds the same INSERT as Add, but instead of running it, appends it to transactions
            /// and an empty parameter list to parameters, keeping both lists parallel for
            /// DoTransactions(transactions, parameters). oldData and the flags are updated at once,
            /// so the object treats the row as written before anything has run; if the batch later
            /// fails, the values must be assigned again before retrying.
            /// </summary>
            public bool AddSqlCommands(ref ArrayList transactions, ref ArrayList parameters)
            {
                string commandString, names = "", values = "";
                // Parameter list for this one command. It is appended even while empty, because
                // DoTransactions indexes parameters in step with transactions.
                ArrayList auxpar = new ArrayList();
                //never used so far (if you need an image then use it)
                System.IO.MemoryStream stream = new System.IO.MemoryStream();//never used so far (if you need an image then use it)
                try
                {
                    // br_id
                    if (br_id_changed)
                    {
                        names += @"br_id,";
                        values += @"N'" + br_id + @"',";
                    }//if br_id_changed
                     // br_name
                    if (br_name_changed)
                    {
                        names += @"br_name,";
                        values += @"N'" + EscapeSql(br_name) + @"',";
                    }//if br_name_changed 
                     // br_reposit
                    if (br_reposit_changed)
                    {
                        names += @"br_reposit,";
                        values += @"N'" + br_reposit + @"',";
                    }//if br_reposit_changed 
                     // br_active
                    if (br_active_changed)
                    {
                        names += @"br_active,";
                        values += @"N'" + br_active + @"',";
                    }//if br_active_changed 
                     // br_address
                    if (br_address_changed)
                    {
                        names += @"br_address,";
                        values += @"N'" + EscapeSql(br_address) + @"',";
                    }//if br_address_changed 
                     // br_phone1
                    if (br_phone1_changed)
                    {
                        names += @"br_phone1,";
                        values += @"N'" + br_phone1 + @"',";
                    }//if br_phone1_changed 
                     // br_phone2
                    if (br_phone2_changed)
                    {
                        names += @"br_phone2,";
                        values += @"N'" + br_phone2 + @"',";
                    }//if br_phone2_changed 
                     // br_manager
                    if (br_manager_changed)
                    {
                        names += @"br_manager,";
                        values += @"N'" + br_manager + @"',";
                    }//if br_manager_changed 
                     // br_Computer
                    if (br_Computer_changed)
                    {
                        names += @"br_Computer,";
                        values += @"N'" + br_Computer + @"',";
                    }//if br_Computer_changed 
                    // With nothing flagged, no entry is appended to either list, so the pairing of
                    // the two lists stays intact.
                    if (names == "")
                        return true;
                    names = names.Substring(0, names.Length - 1);
                    values = values.Substring(0, values.Length - 1);
                    commandString = @"INSERT INTO [branch] (" + names + @") VALUES (" + values + @")";
                    // The command and its parameter list are appended together; appending one
                    // without the other would shift every later command onto the wrong parameters.
                    transactions.Add(commandString);
                    parameters.Add(auxpar);

                    oldData.br_id = br_id;
                    oldData.br_name = br_name;
                    oldData.br_reposit = br_reposit;
                    oldData.br_active = br_active;
                    oldData.br_address = br_address;
                    oldData.br_phone1 = br_phone1;
                    oldData.br_phone2 = br_phone2;
                    oldData.br_manager = br_manager;
                    oldData.br_Computer = br_Computer;
                    ResetChangesFlags();
                    //When new record is added, nested replication is performed
                    if (ClsValdaren_db1_server.replicationActive)
                        if (replicationActive)
                        {
                            // Replication is requested when the command is queued, before the
                            // batch has run, so at this point it is not known whether the command
                            // will commit.
                            if (auxpar.Count == 0)
                            {
                                ClsValdaren_db1_server.ReplicateSqlCommands(commandString, ref transactions, ref parameters);
                            }
                            else
                            {
                                ClsValdaren_db1_server.ReplicateSqlCommands(commandString, auxpar, ref transactions, ref parameters);
                            }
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
                goto Failed;
            Failed:
                return false;
            }
            /// <summary>
            /// Deletes the [branch] row whose key is the current br_id, for example DELETE FROM
            /// [branch] WHERE br_id='7' with a trailing space. Success is whatever NonQueryCommand
            /// reports; whether a row matched is not checked. Flags are cleared afterwards and the
            /// delete is replicated when both switches are on. The object keeps its values, but
            /// with no flags set an Add would write nothing until properties are assigned again.
            /// </summary>
            public bool Delete()
            {
                string commandString = @"DELETE FROM [branch]" + " WHERE " +
                    @"br_id='" + br_id.ToString() + "' AND " + @" ";
                // removes the extra & sign at the end of the find condition
                commandString = commandString.Substring(0, commandString.Length - 5);
                try
                {
                    if (!sqlEngine.NonQueryCommand(commandString))
                        throw (new Exception("Error in Delete function"));
                    // Runs only after NonQueryCommand succeeded; a failed delete leaves the flags
                    // as they were.
                    ResetChangesFlags();
                    if (ClsValdaren_db1_server.replicationActive)
                        if (replicationActive)
                        {
                            ClsValdaren_db1_server.Replicate(commandString);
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
                goto Failed;
            Failed:
                return false;
            }
            /// <summary>
            /// Queues the same DELETE text with an empty parameter list instead of running it.
            /// Unlike Delete, it leaves the changed flags as they are.
            /// </summary>
            public bool DeleteSqlCommands(ref ArrayList transactions, ref ArrayList parameters)
            {
                string commandString = @"DELETE FROM [branch]" + " WHERE " +
                    @"br_id='" + br_id.ToString() + "' AND " + @" ";
                // removes the extra & sign at the end of the find condition
                commandString = commandString.Substring(0, commandString.Length - 5);
                try
                {
                    transactions.Add(commandString);
                    // The empty list keeps parameters the same length as transactions for
                    // DoTransactions.
                    parameters.Add(new ArrayList());
                    if (ClsValdaren_db1_server.replicationActive)
                        if (replicationActive)
                        {
                            ClsValdaren_db1_server.ReplicateSqlCommands(commandString, ref transactions, ref parameters);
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
                goto Failed;
            Failed:
                return false;
            }
            /// <summary>
            /// Writes the flagged columns of this object to the [branch] row whose br_id equals
            /// df_br_id. Each flagged column becomes col=N'value', or col=null for a cleared string
            /// or nullable. With nothing flagged the method returns true without SQL. Because
            /// setting br_id overwrites df_br_id, the WHERE matches the key as currently assigned.
            /// </summary>
            public bool Update()
            {
                string commandString = @"UPDATE [branch] SET ";
                ArrayList parameters = new ArrayList();
                //never used so far (if you need an image then use it)
                System.IO.MemoryStream stream = new System.IO.MemoryStream();//never used so far (if you need an image then use it)
                string tmpCommandString;
                try
                {
                    tmpCommandString = "";
                    // udpating each field sepatately
                    // br_id
                    if (br_id_changed)
                    {
                        if (br_id == null)
                        {
                            tmpCommandString += @"br_id=null,";
                        }
                        else
                        {
                            tmpCommandString +=
                                @"br_id=N'" + df_br_id.ToString() + @"',";
                        }
                    }//if br_id_changed
                     // br_name
                    if (br_name_changed)
                    {
                        // Strings and nullables take the null branch when cleared, writing the SQL
                        // NULL keyword into the column instead of an empty literal.
                        if (br_name == null)
                        {
                            tmpCommandString += @"br_name=null,";
                        }
                        else
                        {
                            tmpCommandString +=
                                @"br_name=N'" + EscapeSql(df_br_name) + @"',";
                        }
                    }//if br_name_changed

                    // br_reposit
                    if (br_reposit_changed)
                    {
                        if (br_reposit == null)
                        {
                            tmpCommandString += @"br_reposit=null,";
                        }
                        else
                        {
                            tmpCommandString +=
                                @"br_reposit=N'" + df_br_reposit.ToString() + @"',";
                        }
                    }//if br_reposit_changed
                     // br_active
                    if (br_active_changed)
                    {
                        if (br_active == null)
                        {
                            tmpCommandString += @"br_active=null,";
                        }
                        else
                        {
                            tmpCommandString +=
                                @"br_active=N'" + df_br_active.ToString() + @"',";
                        }
                    }//if br_active_changed
                     // br_address
                    if (br_address_changed)
                    {
                        if (br_address == null)
                        {
                            tmpCommandString += @"br_address=null,";
                        }
                        else
                        {
                            tmpCommandString +=
                                @"br_address=N'" + EscapeSql(df_br_address) + @"',";
                        }
                    }//if br_address_changed
                     // br_phone1
                    if (br_phone1_changed)
                    {
                        // A non-null long? joins through its value's ToString, so 5551234 becomes
                        // br_phone1=N'5551234'.
                        if (br_phone1 == null)
                        {
                            tmpCommandString += @"br_phone1=null,";
                        }
                        else
                        {
                            tmpCommandString +=
                                @"br_phone1=N'" + df_br_phone1 + @"',";
                        }
                    }//if br_phone1_changed
                     // br_phone2
                    if (br_phone2_changed)
                    {
                        if (br_phone2 == null)
                        {
                            tmpCommandString += @"br_phone2=null,";
                        }
                        else
                        {
                            tmpCommandString +=
                                @"br_phone2=N'" + df_br_phone2 + @"',";
                        }
                    }//if br_phone2_changed
                     // br_manager
                    if (br_manager_changed)
                    {
                        if (br_manager == null)
                        {
                            tmpCommandString += @"br_manager=null,";
                        }
                        else
                        {
                            tmpCommandString +=
                                @"br_manager=N'" + df_br_manager + @"',";
                        }
                    }//if br_manager_changed
                     // br_Computer
                    if (br_Computer_changed)
                    {
                        if (br_Computer == null)
                        {
                            tmpCommandString += @"br_Computer=null,";
                        }
                        else
                        {
                            tmpCommandString +=
                                @"br_Computer=N'" + df_br_Computer + @"',";
                        }
                    }//if br_Computer_changed
                    // No flags set: there is nothing to update, which is reported as success.
                    if (tmpCommandString == "")
                        return true;
                    commandString += tmpCommandString;
                    // Removes the comma left by the last SET clause. Example with br_name North
                    // and br_phone1 cleared: UPDATE [branch] SET br_name=N'North',br_phone1=null
                    // WHERE br_id='7' with a trailing space.
                    if (commandString[commandString.Length - 1] == ',')
                        commandString = commandString.Substring(0, commandString.Length - 1);
                    tmpCommandString = " WHERE ";
                    tmpCommandString +=
                    @"br_id='" + df_br_id.ToString() + "' AND " + @" ";
                    // removes the extra & sign at the end of the find condition
                    tmpCommandString = tmpCommandString.Substring(0, tmpCommandString.Length - 5);
                    commandString += tmpCommandString;
                    if (parameters.Count == 0)
                    {
                        if (!sqlEngine.NonQueryCommand(commandString))
                            throw (new Exception("Error in Update function"));
                    }
                    else
                    {
                        if (!sqlEngine.NonQueryCommand(commandString, parameters))
                            throw (new Exception("Error in Update function"));
                    }
                    // Synced, with flags cleared, only after NonQueryCommand succeeded. On failure
                    // the flags stay set, so a retry sends the same columns.
                    oldData.br_id = br_id;
                    oldData.br_name = br_name;
                    oldData.br_reposit = br_reposit;
                    oldData.br_active = br_active;
                    oldData.br_address = br_address;
                    oldData.br_phone1 = br_phone1;
                    oldData.br_phone2 = br_phone2;
                    oldData.br_manager = br_manager;
                    oldData.br_Computer = br_Computer;
                    ResetChangesFlags();
                    // As in Add, replication receives the text just executed, and only after it
                    // succeeded.
                    if (ClsValdaren_db1_server.replicationActive)
                        if (replicationActive)
                        {
                            if (parameters.Count == 0)
                            {
                                ClsValdaren_db1_server.Replicate(commandString);
                            }
                            else
                            {
                                ClsValdaren_db1_server.Replicate(commandString, parameters);
                            }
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
                goto Failed;
            Failed:
                return false;
            }
            /// <summary>
            /// Queued form of Update: the same SET and WHERE text, appended to transactions with an
            /// empty parameter list. Value-type columns are written without a null test here, while
            /// strings and nullables test for null inline. oldData and the flags are updated
            /// immediately, before the batch has run.
            /// </summary>
            public bool UpdateSqlCommands(ref ArrayList transactions, ref ArrayList parameters)
            {
                string commandString = @"UPDATE [branch] SET ";
                ArrayList auxpar = new ArrayList();
                //never used so far (if you need an image then use it)
                System.IO.MemoryStream stream = new System.IO.MemoryStream();//never used so far (if you need an image then use it)
                string tmpCommandString;
                try
                {
                    tmpCommandString = "";
                    // udpating each field sepatately
                    // br_id
                    if (br_id_changed)
                    {
                        tmpCommandString +=
                                @"br_id=N'" + df_br_id.ToString() + @"',";
                    }//if br_id_changed
                     // br_name
                    if (br_name_changed)
                    {
                        // The inline test gives br_name=null for a cleared name and
                        // br_name=N'escaped text' otherwise, the same result as the if/else form
                        // in Update.
                        tmpCommandString +=
                            (df_br_name == null ? @"br_name=null," : @"br_name=N'" + EscapeSql(df_br_name) + @"',");
                    }//if br_name_changed

                    // br_reposit
                    if (br_reposit_changed)
                    {
                        tmpCommandString +=
                            @"br_reposit=N'" + df_br_reposit.ToString() + @"',";
                    }//if br_reposit_changed
                     // br_active
                    if (br_active_changed)
                    {
                        tmpCommandString +=
                            @"br_active=N'" + df_br_active.ToString() + @"',";
                    }//if br_active_changed
                     // br_address
                    if (br_address_changed)
                    {
                        tmpCommandString +=
                            (df_br_address == null ? @"br_address=null," : @"br_address=N'" + EscapeSql(df_br_address) + @"',");
                    }//if br_address_changed
                     // br_phone1
                    if (br_phone1_changed)
                    {
                        tmpCommandString +=
                            (df_br_phone1 == null ? @"br_phone1=null," : @"br_phone1=N'" + df_br_phone1 + @"',");
                    }//if br_phone1_changed
                     // br_phone2
                    if (br_phone2_changed)
                    {
                        tmpCommandString +=
                            (df_br_phone2 == null ? @"br_phone2=null," : @"br_phone2=N'" + df_br_phone2 + @"',");
                    }//if br_phone2_changed
                     // br_manager
                    if (br_manager_changed)
                    {
                        tmpCommandString +=
                            (df_br_manager == null ? @"br_manager=null," : @"br_manager=N'" + df_br_manager + @"',");
                    }//if br_manager_changed
                     // br_Computer
                    if (br_Computer_changed)
                    {
                        tmpCommandString +=
                            (df_br_Computer == null ? @"br_Computer=null," : @"br_Computer=N'" + df_br_Computer + @"',");
                    }//if br_Computer_changed
                    if (tmpCommandString == "")
                        return true;
                    commandString += tmpCommandString;
                    if (commandString[commandString.Length - 1] == ',')
                        commandString = commandString.Substring(0, commandString.Length - 1);
                    tmpCommandString = " WHERE ";
                    tmpCommandString +=
                    @"br_id='" + df_br_id.ToString() + "' AND " + @" ";
                    // removes the extra & sign at the end of the find condition
                    tmpCommandString = tmpCommandString.Substring(0, tmpCommandString.Length - 5);
                    commandString += tmpCommandString;

                    // Appended as a pair so DoTransactions runs this UPDATE with this command's
                    // own, empty, parameter list.
                    transactions.Add(commandString);
                    parameters.Add(auxpar);


                    oldData.br_id = br_id;
                    oldData.br_name = br_name;
                    oldData.br_reposit = br_reposit;
                    oldData.br_active = br_active;
                    oldData.br_address = br_address;
                    oldData.br_phone1 = br_phone1;
                    oldData.br_phone2 = br_phone2;
                    oldData.br_manager = br_manager;
                    oldData.br_Computer = br_Computer;
                    ResetChangesFlags();
                    if (ClsValdaren_db1_server.replicationActive)
                        if (replicationActive)
                        {
                            if (auxpar.Count == 0)
                            {
                                ClsValdaren_db1_server.ReplicateSqlCommands(commandString, ref transactions, ref parameters);
                            }
                            else
                            {
                                ClsValdaren_db1_server.ReplicateSqlCommands(commandString, auxpar, ref transactions, ref parameters);
                            }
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
                goto Failed;
            Failed:
                return false;
            }
            /// <summary>
            /// Static versions of the reading methods, callable without a ClsBranch instance.
            /// Because they are nested in ClsBranch, they may set the private oldData of the
            /// objects they create.
            /// </summary>
            public static class Functions
            {
                // generic get/getfirst/getnext/getprevious/getlast function
                // get function
                public static bool GetRecord(string condition, out ClsBranch branch)
                {
                    // Same behaviour as the instance GetRecord(condition): the first matching row
                    // or null, and false on an error. The local sqlEngine again shadows the shared
                    // one.
                    branch = new ClsBranch();
                    string sqlString = @"SELECT * FROM [branch]";
                    sqlString += " WHERE " + condition;

                    SqlEngine sqlEngine;
                    SqlDataReader dr;
                    try
                    {
                        sqlEngine = new SqlEngine(connectionString);
                        if (!sqlEngine.ReadData(sqlString, out dr))
                            throw (new Exception("Error in Get function"));
                        if (dr.Read())
                        {

                            if (!Convert.IsDBNull(dr["br_id"]))
                            {
                                branch.br_id = Convert.ToInt64(dr["br_id"].ToString());
                            }
                            else
                            {
                                branch.br_id = 0;
                            }
                            branch.oldData.br_id = branch.br_id;

                            if (!Convert.IsDBNull(dr["br_name"]))
                            {
                                branch.br_name = Convert.ToString(dr["br_name"].ToString());
                            }
                            else
                            {
                                branch.br_name = null;
                            }
                            branch.oldData.br_name = branch.br_name;

                            if (!Convert.IsDBNull(dr["br_reposit"]))
                            {
                                branch.br_reposit = Convert.ToByte(dr["br_reposit"].ToString());
                            }
                            else
                            {
                                branch.br_reposit = 0;
                            }
                            branch.oldData.br_reposit = branch.br_reposit;

                            if (!Convert.IsDBNull(dr["br_active"]))
                            {
                                branch.br_active = Convert.ToByte(dr["br_active"].ToString());
                            }
                            else
                            {
                                branch.br_active = 0;
                            }
                            branch.oldData.br_active = branch.br_active;

                            if (!Convert.IsDBNull(dr["br_address"]))
                            {
                                branch.br_address = Convert.ToString(dr["br_address"].ToString());
                            }
                            else
                            {
                                branch.br_address = null;
                            }
                            branch.oldData.br_address = branch.br_address;

                            if (!Convert.IsDBNull(dr["br_phone1"]))
                            {
                                branch.br_phone1 = Convert.ToInt64(dr["br_phone1"].ToString());
                            }
                            else
                            {
                                branch.br_phone1 = null;
                            }
                            branch.oldData.br_phone1 = branch.br_phone1;

                            if (!Convert.IsDBNull(dr["br_phone2"]))
                            {
                                branch.br_phone2 = Convert.ToInt64(dr["br_phone2"].ToString());
                            }
                            else
                            {
                                branch.br_phone2 = null;
                            }
                            branch.oldData.br_phone2 = branch.br_phone2;

                            if (!Convert.IsDBNull(dr["br_manager"]))
                            {
                                branch.br_manager = Convert.ToInt64(dr["br_manager"].ToString());
                            }
                            else
                            {
                                branch.br_manager = null;
                            }
                            branch.oldData.br_manager = branch.br_manager;

                            if (!Convert.IsDBNull(dr["br_Computer"]))
                            {
                                branch.br_Computer = Convert.ToInt32(dr["br_Computer"].ToString());
                            }
                            else
                            {
                                branch.br_Computer = null;
                            }
                            branch.oldData.br_Computer = branch.br_Computer;

                            branch.ResetChangesFlags();
                        }
                        else
                        {
                            branch = null;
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
                    goto Failed;
                Failed:
                    branch = null;
                    return false;
                }
                /// <summary>
                /// Static counterpart of GetRecords. No local is declared here, so sqlEngine is the
                /// shared engine of the outer class.
                /// </summary>
                public static bool GetRecords(string condition, out ArrayList branchRecords)
                {
                    branchRecords = new ArrayList();
                    ClsBranch tmpClsBranch;
                    string sqlString = @"SELECT * FROM [branch]";
                    sqlString += " WHERE " + condition;
                    SqlDataReader dr;
                    try
                    {
                        if (!sqlEngine.ReadData(sqlString, out dr))
                            throw (new Exception("Error in Get function"));
                        while (dr.Read())
                        {
                            tmpClsBranch = new ClsBranch();

                            if (!Convert.IsDBNull(dr["br_id"]))
                            {
                                tmpClsBranch.br_id = Convert.ToInt64(dr["br_id"].ToString());
                            }
                            else
                            {
                                tmpClsBranch.br_id = 0;
                            }
                            tmpClsBranch.oldData.br_id = tmpClsBranch.br_id;

                            if (!Convert.IsDBNull(dr["br_name"]))
                            {
                                tmpClsBranch.br_name = Convert.ToString(dr["br_name"].ToString());
                            }
                            else
                            {
                                tmpClsBranch.br_name = null;
                            }
                            tmpClsBranch.oldData.br_name = tmpClsBranch.br_name;

                            if (!Convert.IsDBNull(dr["br_reposit"]))
                            {
                                tmpClsBranch.br_reposit = Convert.ToByte(dr["br_reposit"].ToString());
                            }
                            else
                            {
                                tmpClsBranch.br_reposit = 0;
                            }
                            tmpClsBranch.oldData.br_reposit = tmpClsBranch.br_reposit;

                            if (!Convert.IsDBNull(dr["br_active"]))
                            {
                                tmpClsBranch.br_active = Convert.ToByte(dr["br_active"].ToString());
                            }
                            else
                            {
                                tmpClsBranch.br_active = 0;
                            }
                            tmpClsBranch.oldData.br_active = tmpClsBranch.br_active;

                            if (!Convert.IsDBNull(dr["br_address"]))
                            {
                                tmpClsBranch.br_address = Convert.ToString(dr["br_address"].ToString());
                            }
                            else
                            {
                                tmpClsBranch.br_address = null;
                            }
                            tmpClsBranch.oldData.br_address = tmpClsBranch.br_address;

                            if (!Convert.IsDBNull(dr["br_phone1"]))
                            {
                                tmpClsBranch.br_phone1 = Convert.ToInt64(dr["br_phone1"].ToString());
                            }
                            else
                            {
                                tmpClsBranch.br_phone1 = null;
                            }
                            tmpClsBranch.oldData.br_phone1 = tmpClsBranch.br_phone1;

                            if (!Convert.IsDBNull(dr["br_phone2"]))
                            {
                                tmpClsBranch.br_phone2 = Convert.ToInt64(dr["br_phone2"].ToString());
                            }
                            else
                            {
                                tmpClsBranch.br_phone2 = null;
                            }
                            tmpClsBranch.oldData.br_phone2 = tmpClsBranch.br_phone2;

                            if (!Convert.IsDBNull(dr["br_manager"]))
                            {
                                tmpClsBranch.br_manager = Convert.ToInt64(dr["br_manager"].ToString());
                            }
                            else
                            {
                                tmpClsBranch.br_manager = null;
                            }
                            tmpClsBranch.oldData.br_manager = tmpClsBranch.br_manager;

                            if (!Convert.IsDBNull(dr["br_Computer"]))
                            {
                                tmpClsBranch.br_Computer = Convert.ToInt32(dr["br_Computer"].ToString());
                            }
                            else
                            {
                                tmpClsBranch.br_Computer = null;
                            }
                            tmpClsBranch.oldData.br_Computer = tmpClsBranch.br_Computer;

                            tmpClsBranch.ResetChangesFlags();

                            branchRecords.Add(tmpClsBranch);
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
                    goto Failed;
                Failed:
                    return false;
                }
                // getall function
                public static bool GetAll(out ArrayList branchRecords)
                {
                    // Static counterpart of GetAll: every [branch] row, unordered, through the
                    // shared engine.
                    branchRecords = new ArrayList();
                    ClsBranch tmpClsBranch;
                    string sqlString = @"SELECT * FROM [branch]";
                    SqlDataReader dr;
                    try
                    {
                        if (!sqlEngine.ReadData(sqlString, out dr))
                            throw (new Exception("Error in Get function"));
                        while (dr.Read())
                        {
                            tmpClsBranch = new ClsBranch();

                            if (!Convert.IsDBNull(dr["br_id"]))
                            {
                                tmpClsBranch.br_id = Convert.ToInt64(dr["br_id"].ToString());
                            }
                            else
                            {
                                tmpClsBranch.br_id = 0;
                            }
                            tmpClsBranch.oldData.br_id = tmpClsBranch.br_id;

                            if (!Convert.IsDBNull(dr["br_name"]))
                            {
                                tmpClsBranch.br_name = Convert.ToString(dr["br_name"].ToString());
                            }
                            else
                            {
                                tmpClsBranch.br_name = null;
                            }
                            tmpClsBranch.oldData.br_name = tmpClsBranch.br_name;

                            if (!Convert.IsDBNull(dr["br_reposit"]))
                            {
                                tmpClsBranch.br_reposit = Convert.ToByte(dr["br_reposit"].ToString());
                            }
                            else
                            {
                                tmpClsBranch.br_reposit = 0;
                            }
                            tmpClsBranch.oldData.br_reposit = tmpClsBranch.br_reposit;

                            if (!Convert.IsDBNull(dr["br_active"]))
                            {
                                tmpClsBranch.br_active = Convert.ToByte(dr["br_active"].ToString());
                            }
                            else
                            {
                                tmpClsBranch.br_active = 0;
                            }
                            tmpClsBranch.oldData.br_active = tmpClsBranch.br_active;

                            if (!Convert.IsDBNull(dr["br_address"]))
                            {
                                tmpClsBranch.br_address = Convert.ToString(dr["br_address"].ToString());
                            }
                            else
                            {
                                tmpClsBranch.br_address = null;
                            }
                            tmpClsBranch.oldData.br_address = tmpClsBranch.br_address;

                            if (!Convert.IsDBNull(dr["br_phone1"]))
                            {
                                tmpClsBranch.br_phone1 = Convert.ToInt64(dr["br_phone1"].ToString());
                            }
                            else
                            {
                                tmpClsBranch.br_phone1 = null;
                            }
                            tmpClsBranch.oldData.br_phone1 = tmpClsBranch.br_phone1;

                            if (!Convert.IsDBNull(dr["br_phone2"]))
                            {
                                tmpClsBranch.br_phone2 = Convert.ToInt64(dr["br_phone2"].ToString());
                            }
                            else
                            {
                                tmpClsBranch.br_phone2 = null;
                            }
                            tmpClsBranch.oldData.br_phone2 = tmpClsBranch.br_phone2;

                            if (!Convert.IsDBNull(dr["br_manager"]))
                            {
                                tmpClsBranch.br_manager = Convert.ToInt64(dr["br_manager"].ToString());
                            }
                            else
                            {
                                tmpClsBranch.br_manager = null;
                            }
                            tmpClsBranch.oldData.br_manager = tmpClsBranch.br_manager;

                            if (!Convert.IsDBNull(dr["br_Computer"]))
                            {
                                tmpClsBranch.br_Computer = Convert.ToInt32(dr["br_Computer"].ToString());
                            }
                            else
                            {
                                tmpClsBranch.br_Computer = null;
                            }
                            tmpClsBranch.oldData.br_Computer = tmpClsBranch.br_Computer;

                            tmpClsBranch.ResetChangesFlags();

                            branchRecords.Add(tmpClsBranch);
                        }
                        dr.Close();
                        if (branchRecords.Count == 0)
                            tmpClsBranch = null;
                        return true;
                    }
                    catch (Exception ex)
                    {
                        if (debugMode)
                            MessageBox.Show(ex.Message);
                        if (debugExceptionsMode)
                            throw ex;
                    }
                    goto Failed;
                Failed:
                    return false;
                }
            }
        }//ClsBranch
        /// <summary>
        /// Row class for [BranchesTransactions], whose two long columns together form the key:
        /// every WHERE it builds matches on transid and branchid together. It follows the same
        /// read, write and queue pattern as ClsBranch, including replication.
        /// </summary>
        public class ClsBranchesTransactions
        {
            /// <summary>
            /// Same check loop as ClsBranch.DependanciesExist, run over this object's own
            /// relationshipChecks list. An empty list again yields true with dependancyExists true.
            /// </summary>
            public bool DependanciesExist(out bool dependancyExists)
            {
                dependancyExists = true;
                try
                {
                    foreach (string chkCommand in relationshipChecks)
                    {
                        if (!sqlEngine.DataExists(chkCommand, out dependancyExists))
                            return false;
                        if (dependancyExists)
                            return true;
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
                goto Failed;
            Failed:
                return false;
            }//DependanciesExist
            /// <summary>
            /// Neither key column is nullable here, so DBNull in either is read as 0 and Update
            /// never writes null for them.
            /// </summary>
            private long df_transid;
            private long df_branchid;
            /// <summary>
            /// Default SELECT text for this table, exposed through BasicQueryString.
            /// </summary>
            private string basicQueryString = @"SELECT * FROM [BranchesTransactions]";
            /// <summary>
            /// Per-object list of check queries for DependanciesExist, empty until a caller adds to
            /// it.
            /// </summary>
            public ArrayList relationshipChecks = new ArrayList();
            private bool transid_changed = false; // Holds if the value of transid changed
            private bool branchid_changed = false; // Holds if the value of branchid changed
            /// <summary>
            /// Keeps the last assigned or read transid and branchid. Both setters overwrite it
            /// without comparing, so here it only mirrors the current values.
            /// </summary>
            private OldData oldData = new OldData();
            /// <summary>
            /// All fields 0 and both flags false; an Add on an untouched object returns true
            /// without SQL.
            /// </summary>
            public ClsBranchesTransactions()
            {
                // Default row constructor
            }
            /// <summary>
            /// Key constructor. Assigning both values through the properties flags both, so Add
            /// inserts both columns.
            /// </summary>
            public ClsBranchesTransactions( // Primary key row constructor
                long transid,
                long branchid)
            {
                this.transid = transid;
                this.branchid = branchid;
            }
            /// <summary>
            /// Returns the table name, matching Table_Names.BranchesTransactions.
            /// </summary>
            public override string ToString()
            {
                return @"BranchesTransactions";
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
            /// Both setters flag every assignment, with no comparison against oldData. Changing
            /// either part of the key moves the WHERE of Update and Delete to the new pair.
            /// </summary>
            public long transid
            {
                get
                {
                    return df_transid;
                }
                set
                {
                    df_transid = value;
                    oldData.transid = value;
                    transid_changed = true;
                }
            }
            /// <summary>
            /// Same unconditional flagging as transid; the value feeds both the INSERT list and
            /// every WHERE clause.
            /// </summary>
            public long branchid
            {
                get
                {
                    return df_branchid;
                }
                set
                {
                    df_branchid = value;
                    oldData.branchid = value;
                    branchid_changed = true;
                }
            }
            /// <summary>
            /// Static per-class switch, checked after the global replicationActive; it covers every
            /// ClsBranchesTransactions object.
            /// </summary>
            public static bool replicationActive = true; // Determines if the active row should be replicated
            /// <summary>
            /// Clears both flags. Readers call it after loading a row, and writers call it after
            /// their SQL has run or been queued.
            /// </summary>
            public void ResetChangesFlags()
            {
                transid_changed = false;
                branchid_changed = false;
            }//ResetChangesFlags
            // Retrival of old values
            private class OldData
            {
                /// <summary>
                /// Both start at 0, matching the field defaults.
                /// </summary>
                public long transid = 0;
                public long branchid = 0;
            }//OldData
            /// <summary>
            /// Column names for the colName arguments of the navigation methods.
            /// </summary>
            public static class Column_Names
            {
                public static string transid
                {
                    get
                    {
                        return "transid";
                    }
                    // no set for read only
                }
                public static string branchid
                {
                    get
                    {
                        return "branchid";
                    }
                    // no set for read only
                }
            }//Column_Names
            // generic get/getfirst/getnext/getprevious/getlast function
            public bool GetRecord(SqlDataReader dr, out ClsBranchesTransactions BranchesTransactions)
            {
                // Reads the next row of the caller's reader into a new ClsBranchesTransactions.
                // Returns true with null when the reader is exhausted and false with null on an
                // exception; the reader stays open for the caller to close.
                BranchesTransactions = new ClsBranchesTransactions();
                try
                {
                    if (dr.Read())
                    {

                        if (!Convert.IsDBNull(dr["transid"]))
                        {
                            BranchesTransactions.transid = Convert.ToInt64(dr["transid"].ToString());
                        }
                        else
                        {
                            BranchesTransactions.transid = 0;
                        }
                        BranchesTransactions.oldData.transid = BranchesTransactions.transid;

                        if (!Convert.IsDBNull(dr["branchid"]))
                        {
                            BranchesTransactions.branchid = Convert.ToInt64(dr["branchid"].ToString());
                        }
                        else
                        {
                            BranchesTransactions.branchid = 0;
                        }
                        BranchesTransactions.oldData.branchid = BranchesTransactions.branchid;

                        // Both setters flagged their columns; clearing the flags marks the loaded
                        // pair as unmodified.
                        BranchesTransactions.ResetChangesFlags();
                    }
                    else
                    {
                        BranchesTransactions = null;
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
                goto Failed;
            Failed:
                BranchesTransactions = null;
                return false;
            }
            // get function
            public bool GetRecord(string condition, out ClsBranchesTransactions BranchesTransactions)
            {
                // First [BranchesTransactions] row matching condition. Example: condition
                // branchid='2' gives the first link row for branch 2 in whatever order SQL Server
                // returns it. Returns true with null when nothing matches.
                string sqlString = @"SELECT * FROM [BranchesTransactions]";
                sqlString += " WHERE " + condition;

                BranchesTransactions = new ClsBranchesTransactions();

                // Local engine that shadows the shared static one, built from connectionString for
                // this call only.
                SqlEngine sqlEngine;
                SqlDataReader dr;
                try
                {
                    sqlEngine = new SqlEngine(connectionString);
                    if (!sqlEngine.ReadData(sqlString, out dr))
                        throw (new Exception("Error in Get function"));
                    if (dr.Read())
                    {

                        if (!Convert.IsDBNull(dr["transid"]))
                        {
                            BranchesTransactions.transid = Convert.ToInt64(dr["transid"].ToString());
                        }
                        else
                        {
                            BranchesTransactions.transid = 0;
                        }
                        BranchesTransactions.oldData.transid = BranchesTransactions.transid;

                        if (!Convert.IsDBNull(dr["branchid"]))
                        {
                            BranchesTransactions.branchid = Convert.ToInt64(dr["branchid"].ToString());
                        }
                        else
                        {
                            BranchesTransactions.branchid = 0;
                        }
                        BranchesTransactions.oldData.branchid = BranchesTransactions.branchid;

                        BranchesTransactions.ResetChangesFlags();
                    }
                    else
                    {
                        BranchesTransactions = null;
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
                goto Failed;
            Failed:
                BranchesTransactions = null;
                return false;
            }
            // get function
            public bool GetRecord()
            {
                // Reloads this object from the row matching both df_transid and df_branchid. It
                // returns false when no such row exists and leaves the object unchanged in that
                // case.
                string whereCondition, sqlString;
                SqlEngine sqlEngine;
                SqlDataReader dr;
                try
                {
                    whereCondition = " WHERE ";
                    // Both key clauses end in ' AND '; only the last AND and its two trailing
                    // spaces are cut. For transid 3 and branchid 4 the result is WHERE transid='3'
                    // AND branchid='4' with one trailing space, so the AND between the clauses
                    // remains.
                    whereCondition +=
                        @"transid='" + df_transid.ToString() + "' AND " +
                        @"branchid='" + df_branchid.ToString() + "' AND " +
                        @" ";
                    // removes the extra & sign at the end of the find condition
                    whereCondition = whereCondition.Substring(0, whereCondition.Length - 5);
                    sqlString = @"SELECT * FROM [BranchesTransactions]" + whereCondition;
                    try
                    {
                        sqlEngine = new SqlEngine(connectionString);
                        if (!sqlEngine.ReadData(sqlString, out dr))
                            throw (new Exception("Error in Get function"));
                        if (dr.Read())
                        {

                            if (!Convert.IsDBNull(dr["transid"]))
                            {
                                transid = Convert.ToInt64(dr["transid"].ToString());
                            }
                            else
                            {
                                transid = 0;
                            }
                            oldData.transid = transid;

                            if (!Convert.IsDBNull(dr["branchid"]))
                            {
                                branchid = Convert.ToInt64(dr["branchid"].ToString());
                            }
                            else
                            {
                                branchid = 0;
                            }
                            oldData.branchid = branchid;

                            ResetChangesFlags();
                        }
                        else
                        {
                            // Closed before throwing "Record not found", because the throw skips
                            // the later dr.Close().
                            dr.Close();
                            throw (new Exception("Record not found"));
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
                    goto Failed2;
                Failed2:
                    return false;
                }
                catch (Exception ex)
                {
                    if (debugMode)
                        MessageBox.Show(ex.Message);
                    if (debugExceptionsMode)
                        throw ex;
                }
                goto Failed;
            Failed:
                return false;
            }
            /// <summary>
            /// Loads the row for this object's current pair into a new object and leaves this one
            /// untouched. Returns true with null when the pair is not in the table.
            /// </summary>
            public bool GetRecord(out ClsBranchesTransactions BranchesTransactions)
            {
                string whereCondition;
                whereCondition = " WHERE ";
                whereCondition +=
                    @"transid='" + df_transid.ToString() + "' AND " +
                    @"branchid='" + df_branchid.ToString() + "' AND " +
                    @" ";
                // removes the extra & sign at the end of the find condition
                whereCondition = whereCondition.Substring(0, whereCondition.Length - 5);
                // Constructed with both keys, which flags them; the flags are cleared once a row
                // is copied in.
                BranchesTransactions = new ClsBranchesTransactions(df_transid, df_branchid);
                string sqlString = @"SELECT * FROM [BranchesTransactions]" + whereCondition;

                SqlEngine sqlEngine;
                SqlDataReader dr;
                try
                {
                    sqlEngine = new SqlEngine(connectionString);
                    if (!sqlEngine.ReadData(sqlString, out dr))
                        throw (new Exception("Error in Get function"));
                    if (dr.Read())
                    {

                        if (!Convert.IsDBNull(dr["transid"]))
                        {
                            BranchesTransactions.transid = Convert.ToInt64(dr["transid"].ToString());
                        }
                        else
                        {
                            BranchesTransactions.transid = 0;
                        }
                        BranchesTransactions.oldData.transid = BranchesTransactions.transid;

                        if (!Convert.IsDBNull(dr["branchid"]))
                        {
                            BranchesTransactions.branchid = Convert.ToInt64(dr["branchid"].ToString());
                        }
                        else
                        {
                            BranchesTransactions.branchid = 0;
                        }
                        BranchesTransactions.oldData.branchid = BranchesTransactions.branchid;

                        BranchesTransactions.ResetChangesFlags();
                    }
                    else
                    {
                        BranchesTransactions = null;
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
                goto Failed;
            Failed:
                BranchesTransactions = null;
                return false;
            }
            /// <summary>
            /// Every row matching condition, through the shared engine. Example: condition
            /// transid='3' lists every branch link of transaction 3. No match gives an empty list
            /// and true.
            /// </summary>
            public bool GetRecords(string condition, out ArrayList BranchesTransactionsRecords)
            {
                BranchesTransactionsRecords = new ArrayList();
                ClsBranchesTransactions tmpClsBranchesTransactions;
                string sqlString = @"SELECT * FROM [BranchesTransactions]";
                sqlString += " WHERE " + condition;
                SqlDataReader dr;
                try
                {
                    if (!sqlEngine.ReadData(sqlString, out dr))
                        throw (new Exception("Error in Get function"));
                    while (dr.Read())
                    {
                        tmpClsBranchesTransactions = new ClsBranchesTransactions();

                        if (!Convert.IsDBNull(dr["transid"]))
                        {
                            tmpClsBranchesTransactions.transid = Convert.ToInt64(dr["transid"].ToString());
                        }
                        else
                        {
                            tmpClsBranchesTransactions.transid = 0;
                        }
                        tmpClsBranchesTransactions.oldData.transid = tmpClsBranchesTransactions.transid;

                        if (!Convert.IsDBNull(dr["branchid"]))
                        {
                            tmpClsBranchesTransactions.branchid = Convert.ToInt64(dr["branchid"].ToString());
                        }
                        else
                        {
                            tmpClsBranchesTransactions.branchid = 0;
                        }
                        tmpClsBranchesTransactions.oldData.branchid = tmpClsBranchesTransactions.branchid;

                        tmpClsBranchesTransactions.ResetChangesFlags();

                        BranchesTransactionsRecords.Add(tmpClsBranchesTransactions);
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
                goto Failed;
            Failed:
                return false;
            }
            // getall function
            public bool GetAll(out ArrayList BranchesTransactionsRecords)
            {
                // Every row of [BranchesTransactions], unordered. Objects are built and
                // flag-cleared one row at a time, the same way as in GetRecords.
                BranchesTransactionsRecords = new ArrayList();
                ClsBranchesTransactions tmpClsBranchesTransactions;
                string sqlString = @"SELECT * FROM [BranchesTransactions]";
                SqlDataReader dr;
                try
                {
                    if (!sqlEngine.ReadData(sqlString, out dr))
                        throw (new Exception("Error in Get function"));
                    while (dr.Read())
                    {
                        tmpClsBranchesTransactions = new ClsBranchesTransactions();

                        if (!Convert.IsDBNull(dr["transid"]))
                        {
                            tmpClsBranchesTransactions.transid = Convert.ToInt64(dr["transid"].ToString());
                        }
                        else
                        {
                            tmpClsBranchesTransactions.transid = 0;
                        }
                        tmpClsBranchesTransactions.oldData.transid = tmpClsBranchesTransactions.transid;

                        if (!Convert.IsDBNull(dr["branchid"]))
                        {
                            tmpClsBranchesTransactions.branchid = Convert.ToInt64(dr["branchid"].ToString());
                        }
                        else
                        {
                            tmpClsBranchesTransactions.branchid = 0;
                        }
                        tmpClsBranchesTransactions.oldData.branchid = tmpClsBranchesTransactions.branchid;

                        tmpClsBranchesTransactions.ResetChangesFlags();

                        BranchesTransactionsRecords.Add(tmpClsBranchesTransactions);
                    }
                    dr.Close();
                    if (BranchesTransactionsRecords.Count == 0)
                        tmpClsBranchesTransactions = null;
                    return true;
                }
                catch (Exception ex)
                {
                    if (debugMode)
                        MessageBox.Show(ex.Message);
                    if (debugExceptionsMode)
                        throw ex;
                }
                goto Failed;
            Failed:
                return false;
            }
            /// <summary>
            /// Next row by colName: greater-than the quoted cmpValue, ascending, first row only.
            /// With transid values 3, 3 and 8 and cmpValue 3, the row with 8 is returned; equal
            /// values are skipped by the strict comparison.
            /// </summary>
            public bool GetNext(string colName, string cmpValue, out ClsBranchesTransactions nextRecord)
            {
                return GetRecord(colName + @">'" + EscapeSql(cmpValue) + @"'" + @" ORDER BY " + colName, out nextRecord);
            }
            /// <summary>
            /// Filtered form; sqlCondition is joined with AND, so a condition containing OR needs
            /// its own parentheses.
            /// </summary>
            public bool GetNext(string colName, string cmpValue, string sqlCondition, out ClsBranchesTransactions nextRecord)
            {
                return GetRecord(colName + @">'" + EscapeSql(cmpValue) + @"'" + @" AND " + sqlCondition + @" ORDER BY " + colName, out nextRecord);
            }
            /// <summary>
            /// Previous row by colName: less-than with DESC, so the largest value below cmpValue
            /// comes first.
            /// </summary>
            public bool GetPrevious(string colName, string cmpValue, out ClsBranchesTransactions prevRecord)
            {
                return GetRecord(colName + @"<'" + EscapeSql(cmpValue) + @"'" + @" ORDER BY " + colName + " DESC", out prevRecord);
            }
            /// <summary>
            /// Filtered form of GetPrevious, with the same parenthesis rule for sqlCondition.
            /// </summary>
            public bool GetPrevious(string colName, string cmpValue, string sqlCondition, out ClsBranchesTransactions prevRecord)
            {
                return GetRecord(colName + @"<'" + EscapeSql(cmpValue) + @"'" + @" AND " + sqlCondition + @" ORDER BY " + colName + " DESC", out prevRecord);
            }
            /// <summary>
            /// Smallest colName value in the table, read through GetRecord(dr). An empty table
            /// gives true with null; a read failure is thrown, not returned.
            /// </summary>
            public bool GetFirst(string colName, out ClsBranchesTransactions firstRecord)
            {
                firstRecord = null;
                SqlDataReader dr;
                if (!sqlEngine.ReadData(@"SELECT * FROM [BranchesTransactions] ORDER BY " + colName, out dr))
                    return false;
                if (!GetRecord(dr, out firstRecord))
                    throw (new Exception("Error in Get function"));
                dr.Close();
                return true;
            }
            /// <summary>
            /// Smallest colName value among rows meeting sqlCondition.
            /// </summary>
            public bool GetFirst(string colName, string sqlCondition, out ClsBranchesTransactions firstRecord)
            {
                firstRecord = null;
                SqlDataReader dr;
                if (!sqlEngine.ReadData(@"SELECT * FROM [BranchesTransactions] WHERE " + sqlCondition + @" ORDER BY " + colName, out dr))
                    return false;
                if (!GetRecord(dr, out firstRecord))
                    throw (new Exception("Error in Get function"));
                dr.Close();
                return true;
            }
            /// <summary>
            /// Largest colName value in the table, read through GetRecord(dr) from a descending
            /// query.
            /// </summary>
            public bool GetLast(string colName, out ClsBranchesTransactions lastRecord)
            {
                lastRecord = null;
                SqlDataReader dr;
                if (!sqlEngine.ReadData(@"SELECT * FROM [BranchesTransactions] ORDER BY " + colName + " DESC", out dr))
                    return false;
                if (!GetRecord(dr, out lastRecord))
                    throw (new Exception("Error in Get function"));
                dr.Close();
                return true;
            }
            /// <summary>
            /// Largest colName value among rows meeting sqlCondition.
            /// </summary>
            public bool GetLast(string colName, string sqlCondition, out ClsBranchesTransactions lastRecord)
            {
                lastRecord = null;
                SqlDataReader dr;
                if (!sqlEngine.ReadData(@"SELECT * FROM [BranchesTransactions] WHERE " + sqlCondition + @" ORDER BY " + colName + " DESC", out dr))
                    return false;
                if (!GetRecord(dr, out lastRecord))
                    throw (new Exception("Error in Get function"));
                dr.Close();
                return true;
            }
            /// <summary>
            /// Inserts the flagged key columns as a new row. Example with both flagged: INSERT INTO
            /// [BranchesTransactions] (transid,branchid) VALUES (N'3',N'4'). With neither flagged
            /// it returns true without SQL. On success it syncs oldData, clears the flags and
            /// replicates when both switches allow.
            /// </summary>
            public bool Add()
            {
                string commandString, names = "", values = "";
                ArrayList parameters = new ArrayList();
                //never used so far (if you need an image then use it)
                System.IO.MemoryStream stream = new System.IO.MemoryStream();//never used so far (if you need an image then use it)
                try
                {
                    // transid
                    if (transid_changed)
                    {
                        names += @"transid,";
                        values += @"N'" + transid + @"',";
                    }//if transid_changed 
                     // branchid
                    if (branchid_changed)
                    {
                        names += @"branchid,";
                        values += @"N'" + branchid + @"',";
                    }//if branchid_changed 
                    // An object with no flags set produces no INSERT, and the empty case counts as
                    // success.
                    if (names == "")
                        return true;
                    names = names.Substring(0, names.Length - 1);
                    values = values.Substring(0, values.Length - 1);
                    commandString = @"INSERT INTO [BranchesTransactions] (" + names + @") VALUES (" + values + @")";
                    if (parameters.Count == 0)
                    {
                        // if no image field was updated
                        if (!sqlEngine.NonQueryCommand(commandString))
                            throw (new Exception("Error in Add function, can not execute sql statement"));
                    }
                    else
                    {
                        // if image field was update - send parameters
                        if (!sqlEngine.NonQueryCommand(commandString, parameters))
                            throw (new Exception("Error in Add function, can not execute sql statement"));
                    }

                    // Values synced and flags cleared only after the insert succeeded.
                    oldData.transid = transid;
                    oldData.branchid = branchid;
                    ResetChangesFlags();
                    //When new record is added, nested replication is performed
                    if (ClsValdaren_db1_server.replicationActive)
                        if (replicationActive)
                        {
                            // parameters is never filled in this class, so the single-argument
                            // Replicate is the one used.
                            if (parameters.Count == 0)
                            {
                                ClsValdaren_db1_server.Replicate(commandString);
                            }
                            else
                            {
                                ClsValdaren_db1_server.Replicate(commandString, parameters);
                            }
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
                goto Failed;
            Failed:
                return false;
            }
            /// <summary>
            /// Queues the INSERT with an empty parameter list, keeping transactions and parameters
            /// parallel for DoTransactions. Flags are cleared at once, before the batch runs.
            /// </summary>
            public bool AddSqlCommands(ref ArrayList transactions, ref ArrayList parameters)
            {
                string commandString, names = "", values = "";
                ArrayList auxpar = new ArrayList();
                //never used so far (if you need an image then use it)
                System.IO.MemoryStream stream = new System.IO.MemoryStream();//never used so far (if you need an image then use it)
                try
                {
                    // transid
                    if (transid_changed)
                    {
                        names += @"transid,";
                        values += @"N'" + transid + @"',";
                    }//if transid_changed 
                     // branchid
                    if (branchid_changed)
                    {
                        names += @"branchid,";
                        values += @"N'" + branchid + @"',";
                    }//if branchid_changed 
                    if (names == "")
                        return true;
                    names = names.Substring(0, names.Length - 1);
                    values = values.Substring(0, values.Length - 1);
                    commandString = @"INSERT INTO [BranchesTransactions] (" + names + @") VALUES (" + values + @")";
                    // Command and parameter list are appended as a pair; both lists must grow
                    // together.
                    transactions.Add(commandString);
                    parameters.Add(auxpar);

                    oldData.transid = transid;
                    oldData.branchid = branchid;
                    ResetChangesFlags();
                    //When new record is added, nested replication is performed
                    if (ClsValdaren_db1_server.replicationActive)
                        if (replicationActive)
                        {
                            if (auxpar.Count == 0)
                            {
                                ClsValdaren_db1_server.ReplicateSqlCommands(commandString, ref transactions, ref parameters);
                            }
                            else
                            {
                                ClsValdaren_db1_server.ReplicateSqlCommands(commandString, auxpar, ref transactions, ref parameters);
                            }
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
                goto Failed;
            Failed:
                return false;
            }
            /// <summary>
            /// Deletes the link row for the current transid and branchid, for example DELETE FROM
            /// [BranchesTransactions] WHERE transid='3' AND branchid='4'. Whether a row matched is
            /// not checked. Flags are cleared and the delete is replicated when allowed.
            /// </summary>
            public bool Delete()
            {
                string commandString = @"DELETE FROM [BranchesTransactions]" + " WHERE " +
                    @"transid='" + transid.ToString() + "' AND " +
                    @"branchid='" + branchid.ToString() + "' AND " + @" ";
                // removes the extra & sign at the end of the find condition
                commandString = commandString.Substring(0, commandString.Length - 5);
                try
                {
                    if (!sqlEngine.NonQueryCommand(commandString))
                        throw (new Exception("Error in Delete function"));
                    // Reached only after NonQueryCommand reported success.
                    ResetChangesFlags();
                    if (ClsValdaren_db1_server.replicationActive)
                        if (replicationActive)
                        {
                            ClsValdaren_db1_server.Replicate(commandString);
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
                goto Failed;
            Failed:
                return false;
            }
            /// <summary>
            /// Queues the DELETE with an empty parameter list; flags are left as they are, and
            /// replication is requested when both switches are on.
            /// </summary>
            public bool DeleteSqlCommands(ref ArrayList transactions, ref ArrayList parameters)
            {
                string commandString = @"DELETE FROM [BranchesTransactions]" + " WHERE " +
                    @"transid='" + transid.ToString() + "' AND " +
                    @"branchid='" + branchid.ToString() + "' AND " + @" ";
                // removes the extra & sign at the end of the find condition
                commandString = commandString.Substring(0, commandString.Length - 5);
                try
                {
                    transactions.Add(commandString);
                    parameters.Add(new ArrayList());
                    if (ClsValdaren_db1_server.replicationActive)
                        if (replicationActive)
                        {
                            ClsValdaren_db1_server.ReplicateSqlCommands(commandString, ref transactions, ref parameters);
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
                goto Failed;
            Failed:
                return false;
            }
            /// <summary>
            /// Writes the flagged key columns to the row matching the current transid and branchid.
            /// With nothing flagged it returns true. On success it syncs oldData, clears the flags
            /// and replicates.
            /// </summary>
            public bool Update()
            {
                string commandString = @"UPDATE [BranchesTransactions] SET ";
                ArrayList parameters = new ArrayList();
                //never used so far (if you need an image then use it)
                System.IO.MemoryStream stream = new System.IO.MemoryStream();//never used so far (if you need an image then use it)
                string tmpCommandString;
                try
                {
                    tmpCommandString = "";
                    // udpating each field sepatately
                    // transid
                    if (transid_changed)
                    {
                        if (transid == null)
                        {
                            tmpCommandString += @"transid=null,";
                        }
                        else
                        {
                            tmpCommandString +=
                                @"transid=N'" + df_transid.ToString() + @"',";
                        }
                    }//if transid_changed
                     // branchid
                    if (branchid_changed)
                    {
                        if (branchid == null)
                        {
                            tmpCommandString += @"branchid=null,";
                        }
                        else
                        {
                            tmpCommandString +=
                                @"branchid=N'" + df_branchid.ToString() + @"',";
                        }
                    }//if branchid_changed
                    if (tmpCommandString == "")
                        return true;
                    // The last SET clause's comma is removed below, so with only transid 5 flagged
                    // the SET part reads SET transid=N'5'.
                    commandString += tmpCommandString;
                    if (commandString[commandString.Length - 1] == ',')
                        commandString = commandString.Substring(0, commandString.Length - 1);
                    tmpCommandString = " WHERE ";
                    // WHERE built from both current key values and trimmed by five characters,
                    // like the WHERE in GetRecord().
                    tmpCommandString +=
                    @"transid='" + df_transid.ToString() + "' AND " +
                    @"branchid='" + df_branchid.ToString() + "' AND " + @" ";
                    // removes the extra & sign at the end of the find condition
                    tmpCommandString = tmpCommandString.Substring(0, tmpCommandString.Length - 5);
                    commandString += tmpCommandString;
                    if (parameters.Count == 0)
                    {
                        if (!sqlEngine.NonQueryCommand(commandString))
                            throw (new Exception("Error in Update function"));
                    }
                    else
                    {
                        if (!sqlEngine.NonQueryCommand(commandString, parameters))
                            throw (new Exception("Error in Update function"));
                    }
                    // Synced only after the update succeeded; on failure the flags remain for a
                    // retry.
                    oldData.transid = transid;
                    oldData.branchid = branchid;
                    ResetChangesFlags();
                    if (ClsValdaren_db1_server.replicationActive)
                        if (replicationActive)
                        {
                            if (parameters.Count == 0)
                            {
                                ClsValdaren_db1_server.Replicate(commandString);
                            }
                            else
                            {
                                ClsValdaren_db1_server.Replicate(commandString, parameters);
                            }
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
                goto Failed;
            Failed:
                return false;
            }
            /// <summary>
            /// Queued form of Update, with no null tests since both columns are value types.
            /// oldData and the flags are updated at queue time.
            /// </summary>
            public bool UpdateSqlCommands(ref ArrayList transactions, ref ArrayList parameters)
            {
                string commandString = @"UPDATE [BranchesTransactions] SET ";
                ArrayList auxpar = new ArrayList();
                //never used so far (if you need an image then use it)
                System.IO.MemoryStream stream = new System.IO.MemoryStream();//never used so far (if you need an image then use it)
                string tmpCommandString;
                try
                {
                    tmpCommandString = "";
                    // udpating each field sepatately
                    // transid
                    if (transid_changed)
                    {
                        tmpCommandString +=
                                @"transid=N'" + df_transid.ToString() + @"',";
                    }//if transid_changed
                     // branchid
                    if (branchid_changed)
                    {
                        tmpCommandString +=
                                @"branchid=N'" + df_branchid.ToString() + @"',";
                    }//if branchid_changed
                    if (tmpCommandString == "")
                        return true;
                    commandString += tmpCommandString;
                    if (commandString[commandString.Length - 1] == ',')
                        commandString = commandString.Substring(0, commandString.Length - 1);
                    tmpCommandString = " WHERE ";
                    tmpCommandString +=
                    @"transid='" + df_transid.ToString() + "' AND " +
                    @"branchid='" + df_branchid.ToString() + "' AND " + @" ";
                    // removes the extra & sign at the end of the find condition
                    tmpCommandString = tmpCommandString.Substring(0, tmpCommandString.Length - 5);
                    commandString += tmpCommandString;
                    // Appended as a pair with an empty parameter list, matching what
                    // DoTransactions expects.
                    transactions.Add(commandString);
                    parameters.Add(auxpar);

                    oldData.transid = transid;
                    oldData.branchid = branchid;
                    ResetChangesFlags();
                    if (ClsValdaren_db1_server.replicationActive)
                        if (replicationActive)
                        {
                            if (auxpar.Count == 0)
                            {
                                ClsValdaren_db1_server.ReplicateSqlCommands(commandString, ref transactions, ref parameters);
                            }
                            else
                            {
                                ClsValdaren_db1_server.ReplicateSqlCommands(commandString, auxpar, ref transactions, ref parameters);
                            }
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
                goto Failed;
            Failed:
                return false;
            }
            /// <summary>
            /// Static readers for [BranchesTransactions]. Being nested, they can set the private
            /// oldData of the objects they build.
            /// </summary>
            public static class Functions
            {
                // generic get/getfirst/getnext/getprevious/getlast function
                // get function
                public static bool GetRecord(string condition, out ClsBranchesTransactions BranchesTransactions)
                {
                    // Static form of GetRecord(condition): first match or null, with a per-call
                    // engine.
                    BranchesTransactions = new ClsBranchesTransactions();
                    string sqlString = @"SELECT * FROM [BranchesTransactions]";
                    sqlString += " WHERE " + condition;

                    SqlEngine sqlEngine;
                    SqlDataReader dr;
                    try
                    {
                        sqlEngine = new SqlEngine(connectionString);
                        if (!sqlEngine.ReadData(sqlString, out dr))
                            throw (new Exception("Error in Get function"));
                        if (dr.Read())
                        {

                            if (!Convert.IsDBNull(dr["transid"]))
                            {
                                BranchesTransactions.transid = Convert.ToInt64(dr["transid"].ToString());
                            }
                            else
                            {
                                BranchesTransactions.transid = 0;
                            }
                            BranchesTransactions.oldData.transid = BranchesTransactions.transid;

                            if (!Convert.IsDBNull(dr["branchid"]))
                            {
                                BranchesTransactions.branchid = Convert.ToInt64(dr["branchid"].ToString());
                            }
                            else
                            {
                                BranchesTransactions.branchid = 0;
                            }
                            BranchesTransactions.oldData.branchid = BranchesTransactions.branchid;

                            BranchesTransactions.ResetChangesFlags();
                        }
                        else
                        {
                            BranchesTransactions = null;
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
                    goto Failed;
                Failed:
                    BranchesTransactions = null;
                    return false;
                }
                /// <summary>
                /// Static form of GetRecords, using the shared engine.
                /// </summary>
                public static bool GetRecords(string condition, out ArrayList BranchesTransactionsRecords)
                {
                    BranchesTransactionsRecords = new ArrayList();
                    ClsBranchesTransactions tmpClsBranchesTransactions;
                    string sqlString = @"SELECT * FROM [BranchesTransactions]";
                    sqlString += " WHERE " + condition;
                    SqlDataReader dr;
                    try
                    {
                        if (!sqlEngine.ReadData(sqlString, out dr))
                            throw (new Exception("Error in Get function"));
                        while (dr.Read())
                        {
                            tmpClsBranchesTransactions = new ClsBranchesTransactions();

                            if (!Convert.IsDBNull(dr["transid"]))
                            {
                                tmpClsBranchesTransactions.transid = Convert.ToInt64(dr["transid"].ToString());
                            }
                            else
                            {
                                tmpClsBranchesTransactions.transid = 0;
                            }
                            tmpClsBranchesTransactions.oldData.transid = tmpClsBranchesTransactions.transid;

                            if (!Convert.IsDBNull(dr["branchid"]))
                            {
                                tmpClsBranchesTransactions.branchid = Convert.ToInt64(dr["branchid"].ToString());
                            }
                            else
                            {
                                tmpClsBranchesTransactions.branchid = 0;
                            }
                            tmpClsBranchesTransactions.oldData.branchid = tmpClsBranchesTransactions.branchid;

                            tmpClsBranchesTransactions.ResetChangesFlags();

                            BranchesTransactionsRecords.Add(tmpClsBranchesTransactions);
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
                    goto Failed;
                Failed:
                    return false;
                }
                // getall function
                public static bool GetAll(out ArrayList BranchesTransactionsRecords)
                {
                    // Static form of GetAll, using the shared engine.
                    BranchesTransactionsRecords = new ArrayList();
                    ClsBranchesTransactions tmpClsBranchesTransactions;
                    string sqlString = @"SELECT * FROM [BranchesTransactions]";
                    SqlDataReader dr;
                    try
                    {
                        if (!sqlEngine.ReadData(sqlString, out dr))
                            throw (new Exception("Error in Get function"));
                        while (dr.Read())
                        {
                            tmpClsBranchesTransactions = new ClsBranchesTransactions();

                            if (!Convert.IsDBNull(dr["transid"]))
                            {
                                tmpClsBranchesTransactions.transid = Convert.ToInt64(dr["transid"].ToString());
                            }
                            else
                            {
                                tmpClsBranchesTransactions.transid = 0;
                            }
                            tmpClsBranchesTransactions.oldData.transid = tmpClsBranchesTransactions.transid;

                            if (!Convert.IsDBNull(dr["branchid"]))
                            {
                                tmpClsBranchesTransactions.branchid = Convert.ToInt64(dr["branchid"].ToString());
                            }
                            else
                            {
                                tmpClsBranchesTransactions.branchid = 0;
                            }
                            tmpClsBranchesTransactions.oldData.branchid = tmpClsBranchesTransactions.branchid;

                            tmpClsBranchesTransactions.ResetChangesFlags();

                            BranchesTransactionsRecords.Add(tmpClsBranchesTransactions);
                        }
                        dr.Close();
                        if (BranchesTransactionsRecords.Count == 0)
                            tmpClsBranchesTransactions = null;
                        return true;
                    }
                    catch (Exception ex)
                    {
                        if (debugMode)
                            MessageBox.Show(ex.Message);
                        if (debugExceptionsMode)
                            throw ex;
                    }
                    goto Failed;
                Failed:
                    return false;
                }
            }
        }//ClsBranchesTransactions
        /// <summary>
        /// Marked [Serializable], like its OldData, so serializers that honour the attribute can
        /// copy whole objects including their changed flags; static members are not part of an
        /// object's serialized state. This class has no replicationActive field, and none of its
        /// writes call Replicate.
        /// </summary>
        [Serializable]
        public class ClsIdregistery
        {
            /// <summary>
            /// Same check loop as the other row classes: true with dependancyExists true when
            /// relationshipChecks is empty, and otherwise the first positive check ends the loop.
            /// </summary>
            public bool DependanciesExist(out bool dependancyExists)
            {
                dependancyExists = true;
                try
                {
                    foreach (string chkCommand in relationshipChecks)
                    {
                        if (!sqlEngine.DataExists(chkCommand, out dependancyExists))
                            return false;
                        if (dependancyExists)
                            return true;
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
                goto Failed;
            Failed:
                return false;
            }//DependanciesExist
            /// <summary>
            /// id comes from the database: Add reads back the identity value created for the new
            /// row. It is never written into an INSERT or a SET list by this class.
            /// </summary>
            private long df_id;
            private string df_table_name;
            /// <summary>
            /// new_start and range are plain longs, so DBNull in these columns is read as 0.
            /// </summary>
            private long df_new_start;
            private long df_range;
            /// <summary>
            /// Default SELECT text for [idregistery], exposed through BasicQueryString.
            /// </summary>
            private string basicQueryString = @"SELECT * FROM [idregistery]";
            /// <summary>
            /// Per-object list of check queries for DependanciesExist.
            /// </summary>
            public ArrayList relationshipChecks = new ArrayList();
            /// <summary>
            /// Unlike the other row classes, these flags are public, so callers can read or set
            /// them directly. Nothing in this class sets id_changed to true.
            /// </summary>
            public bool id_changed = false; // Holds if the value of id changed
            public bool table_name_changed = false; // Holds if the value of table_name changed
            public bool new_start_changed = false; // Holds if the value of new_start changed
            public bool range_changed = false; // Holds if the value of range changed
            /// <summary>
            /// Tracks the last assigned or read values; only table_name's setter compares against
            /// it.
            /// </summary>
            private OldData oldData = new OldData();
            /// <summary>
            /// All values default and no flags set; Add on an untouched object writes nothing.
            /// </summary>
            public ClsIdregistery()
            {
                // Default row constructor
            }
            /// <summary>
            /// Assigns id without flagging it, so Add from such an object sends only the other
            /// flagged columns.
            /// </summary>
            public ClsIdregistery( // Primary key row constructor
                long id)
            {
                this.id = id;
            }
            /// <summary>
            /// Returns the table name, matching Table_Names.idregistery.
            /// </summary>
            public override string ToString()
            {
                return @"idregistery";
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
            /// No changed flag here: id appears only in WHERE clauses and in the value read back
            /// after an insert.
            /// </summary>
            public long id
            {
                get
                {
                    return df_id;
                }
                set
                {
                    df_id = value;
                    oldData.id = value;
                }
            }
            /// <summary>
            /// String setter with the oldData comparison: assigning the current name, or null on a
            /// new object, is not recorded as a change.
            /// </summary>
            public string table_name
            {
                get
                {
                    return df_table_name;
                }
                set
                {
                    if (oldData.table_name != value)
                    {
                        df_table_name = value;
                        oldData.table_name = value;
                        table_name_changed = true;
                    }
                }
            }
            /// <summary>
            /// Flags every assignment; new_start is included in the next Add or Update even when
            /// the value has not changed.
            /// </summary>
            public long new_start
            {
                get
                {
                    return df_new_start;
                }
                set
                {
                    df_new_start = value;
                    oldData.new_start = value;
                    new_start_changed = true;
                }
            }
            /// <summary>
            /// Same unconditional flagging as new_start.
            /// </summary>
            public long range
            {
                get
                {
                    return df_range;
                }
                set
                {
                    df_range = value;
                    oldData.range = value;
                    range_changed = true;
                }
            }
            /// <summary>
            /// Clears all four public flags, including id_changed, which this class never raises
            /// itself.
            /// </summary>
            public void ResetChangesFlags()
            {
                id_changed = false;
                table_name_changed = false;
                new_start_changed = false;
                range_changed = false;
            }//ResetChangesFlags
            // Retrival of old values
            [Serializable]
            private class OldData
            {
                /// <summary>
                /// Defaults match the df_ fields, so the first table_name comparison runs against
                /// null.
                /// </summary>
                public long id = 0;
                public string table_name;
                public long new_start = 0;
                public long range = 0;
            }//OldData
            /// <summary>
            /// Column names for the colName arguments of GetNext, GetPrevious, GetFirst and
            /// GetLast.
            /// </summary>
            public static class Column_Names
            {
                public static string id
                {
                    get
                    {
                        return "id";
                    }
                    // no set for read only
                }
                public static string table_name
                {
                    get
                    {
                        return "table_name";
                    }
                    // no set for read only
                }
                public static string new_start
                {
                    get
                    {
                        return "new_start";
                    }
                    // no set for read only
                }
                public static string range
                {
                    get
                    {
                        return "range";
                    }
                    // no set for read only
                }
            }//Column_Names
            // generic get/getfirst/getnext/getprevious/getlast function
            public bool GetRecord(SqlDataReader dr, out ClsIdregistery idregistery)
            {
                // Reads the next row of the caller's reader into a new ClsIdregistery. Returns
                // true with null when exhausted and false with null on an exception; the reader is
                // not closed here.
                idregistery = new ClsIdregistery();
                try
                {
                    if (dr.Read())
                    {

                        if (!Convert.IsDBNull(dr["id"]))
                        {
                            idregistery.id = Convert.ToInt64(dr["id"].ToString());
                        }
                        else
                        {
                            idregistery.id = 0;
                        }
                        idregistery.oldData.id = idregistery.id;

                        if (!Convert.IsDBNull(dr["table_name"]))
                        {
                            idregistery.table_name = Convert.ToString(dr["table_name"].ToString());
                        }
                        else
                        {
                            idregistery.table_name = null;
                        }
                        idregistery.oldData.table_name = idregistery.table_name;

                        if (!Convert.IsDBNull(dr["new_start"]))
                        {
                            idregistery.new_start = Convert.ToInt64(dr["new_start"].ToString());
                        }
                        else
                        {
                            idregistery.new_start = 0;
                        }
                        idregistery.oldData.new_start = idregistery.new_start;

                        if (!Convert.IsDBNull(dr["range"]))
                        {
                            idregistery.range = Convert.ToInt64(dr["range"].ToString());
                        }
                        else
                        {
                            idregistery.range = 0;
                        }
                        idregistery.oldData.range = idregistery.range;

                        idregistery.ResetChangesFlags();
                    }
                    else
                    {
                        idregistery = null;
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
                goto Failed;
            Failed:
                idregistery = null;
                return false;
            }
            // get function
            public bool GetRecord(string condition, out ClsIdregistery idregistery)
            {
                // First [idregistery] row matching condition. Example: condition
                // table_name=N'branch' gives SELECT * FROM [idregistery] WHERE
                // table_name=N'branch' and keeps only the first row. Returns true with null when
                // nothing matches.
                string sqlString = @"SELECT * FROM [idregistery]";
                sqlString += " WHERE " + condition;

                // Assigned up front so the out parameter is set on every path; replaced by null
                // when no row or an error occurs.
                idregistery = new ClsIdregistery();

                SqlEngine sqlEngine;
                SqlDataReader dr;
                try
                {
                    sqlEngine = new SqlEngine(connectionString);
                    if (!sqlEngine.ReadData(sqlString, out dr))
                        throw (new Exception("Error in Get function"));
                    if (dr.Read())
                    {

                        if (!Convert.IsDBNull(dr["id"]))
                        {
                            idregistery.id = Convert.ToInt64(dr["id"].ToString());
                        }
                        else
                        {
                            idregistery.id = 0;
                        }
                        idregistery.oldData.id = idregistery.id;

                        if (!Convert.IsDBNull(dr["table_name"]))
                        {
                            idregistery.table_name = Convert.ToString(dr["table_name"].ToString());
                        }
                        else
                        {
                            idregistery.table_name = null;
                        }
                        idregistery.oldData.table_name = idregistery.table_name;

                        if (!Convert.IsDBNull(dr["new_start"]))
                        {
                            idregistery.new_start = Convert.ToInt64(dr["new_start"].ToString());
                        }
                        else
                        {
                            idregistery.new_start = 0;
                        }
                        idregistery.oldData.new_start = idregistery.new_start;

                        if (!Convert.IsDBNull(dr["range"]))
                        {
                            idregistery.range = Convert.ToInt64(dr["range"].ToString());
                        }
                        else
                        {
                            idregistery.range = 0;
                        }
                        idregistery.oldData.range = idregistery.range;

                        idregistery.ResetChangesFlags();
                    }
                    else
                    {
                        idregistery = null;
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
                goto Failed;
            Failed:
                idregistery = null;
                return false;
            }
            // get function
            public bool GetRecord()
            {
                // Reloads this object from the row whose id equals df_id. A missing row returns
                // false and leaves this object as it was.
                string whereCondition, sqlString;
                SqlEngine sqlEngine;
                SqlDataReader dr;
                try
                {
                    whereCondition = " WHERE ";
                    // For id 12 the trimmed clause is WHERE id='12' with one trailing space; the
                    // five characters cut are AND and the two spaces after it.
                    whereCondition +=
                        @"id='" + df_id.ToString() + "' AND " +
                        @" ";
                    // removes the extra & sign at the end of the find condition
                    whereCondition = whereCondition.Substring(0, whereCondition.Length - 5);
                    sqlString = @"SELECT * FROM [idregistery]" + whereCondition;
                    try
                    {
                        sqlEngine = new SqlEngine(connectionString);
                        if (!sqlEngine.ReadData(sqlString, out dr))
                            throw (new Exception("Error in Get function"));
                        if (dr.Read())
                        {

                            if (!Convert.IsDBNull(dr["id"]))
                            {
                                id = Convert.ToInt64(dr["id"].ToString());
                            }
                            else
                            {
                                id = 0;
                            }
                            oldData.id = id;

                            if (!Convert.IsDBNull(dr["table_name"]))
                            {
                                table_name = Convert.ToString(dr["table_name"].ToString());
                            }
                            else
                            {
                                table_name = null;
                            }
                            oldData.table_name = table_name;

                            if (!Convert.IsDBNull(dr["new_start"]))
                            {
                                new_start = Convert.ToInt64(dr["new_start"].ToString());
                            }
                            else
                            {
                                new_start = 0;
                            }
                            oldData.new_start = new_start;

                            if (!Convert.IsDBNull(dr["range"]))
                            {
                                range = Convert.ToInt64(dr["range"].ToString());
                            }
                            else
                            {
                                range = 0;
                            }
                            oldData.range = range;

                            ResetChangesFlags();
                        }
                        else
                        {
                            dr.Close();
                            throw (new Exception("Record not found"));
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
                    goto Failed2;
                Failed2:
                    return false;
                }
                catch (Exception ex)
                {
                    if (debugMode)
                        MessageBox.Show(ex.Message);
                    if (debugExceptionsMode)
                        throw ex;
                }
                goto Failed;
            Failed:
                return false;
            }
            /// <summary>
            /// Loads the row with this object's id into a new ClsIdregistery and leaves this object
            /// unchanged. Returns true with null when that id is absent.
            /// </summary>
            public bool GetRecord(out ClsIdregistery idregistery)
            {
                string whereCondition;
                whereCondition = " WHERE ";
                whereCondition +=
                    @"id='" + df_id.ToString() + "' AND " +
                    @" ";
                // removes the extra & sign at the end of the find condition
                whereCondition = whereCondition.Substring(0, whereCondition.Length - 5);
                // Built with the key constructor, which assigns id without flagging it, so only
                // table_name, new_start and range are cleared after loading.
                idregistery = new ClsIdregistery(df_id);
                string sqlString = @"SELECT * FROM [idregistery]" + whereCondition;

                SqlEngine sqlEngine;
                SqlDataReader dr;
                try
                {
                    sqlEngine = new SqlEngine(connectionString);
                    if (!sqlEngine.ReadData(sqlString, out dr))
                        throw (new Exception("Error in Get function"));
                    if (dr.Read())
                    {

                        if (!Convert.IsDBNull(dr["id"]))
                        {
                            idregistery.id = Convert.ToInt64(dr["id"].ToString());
                        }
                        else
                        {
                            idregistery.id = 0;
                        }
                        idregistery.oldData.id = idregistery.id;

                        if (!Convert.IsDBNull(dr["table_name"]))
                        {
                            idregistery.table_name = Convert.ToString(dr["table_name"].ToString());
                        }
                        else
                        {
                            idregistery.table_name = null;
                        }
                        idregistery.oldData.table_name = idregistery.table_name;

                        if (!Convert.IsDBNull(dr["new_start"]))
                        {
                            idregistery.new_start = Convert.ToInt64(dr["new_start"].ToString());
                        }
                        else
                        {
                            idregistery.new_start = 0;
                        }
                        idregistery.oldData.new_start = idregistery.new_start;

                        if (!Convert.IsDBNull(dr["range"]))
                        {
                            idregistery.range = Convert.ToInt64(dr["range"].ToString());
                        }
                        else
                        {
                            idregistery.range = 0;
                        }
                        idregistery.oldData.range = idregistery.range;

                        idregistery.ResetChangesFlags();
                    }
                    else
                    {
                        idregistery = null;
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
                goto Failed;
            Failed:
                idregistery = null;
                return false;
            }
            /// <summary>
            /// Every [idregistery] row matching condition, each flag-cleared, through the shared
            /// engine; an empty list means no match.
            /// </summary>
            public bool GetRecords(string condition, out ArrayList idregisteryRecords)
            {
                idregisteryRecords = new ArrayList();
                ClsIdregistery tmpClsIdregistery;
                string sqlString = @"SELECT * FROM [idregistery]";
                sqlString += " WHERE " + condition;
                SqlDataReader dr;
                try
                {
                    if (!sqlEngine.ReadData(sqlString, out dr))
                        throw (new Exception("Error in Get function"));
                    while (dr.Read())
                    {
                        tmpClsIdregistery = new ClsIdregistery();

                        if (!Convert.IsDBNull(dr["id"]))
                        {
                            tmpClsIdregistery.id = Convert.ToInt64(dr["id"].ToString());
                        }
                        else
                        {
                            tmpClsIdregistery.id = 0;
                        }
                        tmpClsIdregistery.oldData.id = tmpClsIdregistery.id;

                        if (!Convert.IsDBNull(dr["table_name"]))
                        {
                            tmpClsIdregistery.table_name = Convert.ToString(dr["table_name"].ToString());
                        }
                        else
                        {
                            tmpClsIdregistery.table_name = null;
                        }
                        tmpClsIdregistery.oldData.table_name = tmpClsIdregistery.table_name;

                        if (!Convert.IsDBNull(dr["new_start"]))
                        {
                            tmpClsIdregistery.new_start = Convert.ToInt64(dr["new_start"].ToString());
                        }
                        else
                        {
                            tmpClsIdregistery.new_start = 0;
                        }
                        tmpClsIdregistery.oldData.new_start = tmpClsIdregistery.new_start;

                        if (!Convert.IsDBNull(dr["range"]))
                        {
                            tmpClsIdregistery.range = Convert.ToInt64(dr["range"].ToString());
                        }
                        else
                        {
                            tmpClsIdregistery.range = 0;
                        }
                        tmpClsIdregistery.oldData.range = tmpClsIdregistery.range;

                        tmpClsIdregistery.ResetChangesFlags();

                        idregisteryRecords.Add(tmpClsIdregistery);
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
                goto Failed;
            Failed:
                return false;
            }
            // getall function
            public bool GetAll(out ArrayList idregisteryRecords)
            {
                // Every [idregistery] row, unordered, through the shared engine.
                idregisteryRecords = new ArrayList();
                ClsIdregistery tmpClsIdregistery;
                string sqlString = @"SELECT * FROM [idregistery]";
                SqlDataReader dr;
                try
                {
                    if (!sqlEngine.ReadData(sqlString, out dr))
                        throw (new Exception("Error in Get function"));
                    while (dr.Read())
                    {
                        tmpClsIdregistery = new ClsIdregistery();

                        if (!Convert.IsDBNull(dr["id"]))
                        {
                            tmpClsIdregistery.id = Convert.ToInt64(dr["id"].ToString());
                        }
                        else
                        {
                            tmpClsIdregistery.id = 0;
                        }
                        tmpClsIdregistery.oldData.id = tmpClsIdregistery.id;

                        if (!Convert.IsDBNull(dr["table_name"]))
                        {
                            tmpClsIdregistery.table_name = Convert.ToString(dr["table_name"].ToString());
                        }
                        else
                        {
                            tmpClsIdregistery.table_name = null;
                        }
                        tmpClsIdregistery.oldData.table_name = tmpClsIdregistery.table_name;

                        if (!Convert.IsDBNull(dr["new_start"]))
                        {
                            tmpClsIdregistery.new_start = Convert.ToInt64(dr["new_start"].ToString());
                        }
                        else
                        {
                            tmpClsIdregistery.new_start = 0;
                        }
                        tmpClsIdregistery.oldData.new_start = tmpClsIdregistery.new_start;

                        if (!Convert.IsDBNull(dr["range"]))
                        {
                            tmpClsIdregistery.range = Convert.ToInt64(dr["range"].ToString());
                        }
                        else
                        {
                            tmpClsIdregistery.range = 0;
                        }
                        tmpClsIdregistery.oldData.range = tmpClsIdregistery.range;

                        tmpClsIdregistery.ResetChangesFlags();

                        idregisteryRecords.Add(tmpClsIdregistery);
                    }
                    dr.Close();
                    if (idregisteryRecords.Count == 0)
                        tmpClsIdregistery = null;
                    return true;
                }
                catch (Exception ex)
                {
                    if (debugMode)
                        MessageBox.Show(ex.Message);
                    if (debugExceptionsMode)
                        throw ex;
                }
                goto Failed;
            Failed:
                return false;
            }
            /// <summary>
            /// Next row by colName above the quoted cmpValue. With id values 10, 20 and 30 and
            /// cmpValue 15, the row with 20 is returned.
            /// </summary>
            public bool GetNext(string colName, string cmpValue, out ClsIdregistery nextRecord)
            {
                return GetRecord(colName + @">'" + EscapeSql(cmpValue) + @"'" + @" ORDER BY " + colName, out nextRecord);
            }
            /// <summary>
            /// Filtered form; sqlCondition is joined with AND before the ORDER BY.
            /// </summary>
            public bool GetNext(string colName, string cmpValue, string sqlCondition, out ClsIdregistery nextRecord)
            {
                return GetRecord(colName + @">'" + EscapeSql(cmpValue) + @"'" + @" AND " + sqlCondition + @" ORDER BY " + colName, out nextRecord);
            }
            /// <summary>
            /// Previous row by colName: the largest value below cmpValue, found with less-than and
            /// DESC.
            /// </summary>
            public bool GetPrevious(string colName, string cmpValue, out ClsIdregistery prevRecord)
            {
                return GetRecord(colName + @"<'" + EscapeSql(cmpValue) + @"'" + @" ORDER BY " + colName + " DESC", out prevRecord);
            }
            /// <summary>
            /// Filtered form of GetPrevious.
            /// </summary>
            public bool GetPrevious(string colName, string cmpValue, string sqlCondition, out ClsIdregistery prevRecord)
            {
                return GetRecord(colName + @"<'" + EscapeSql(cmpValue) + @"'" + @" AND " + sqlCondition + @" ORDER BY " + colName + " DESC", out prevRecord);
            }
            /// <summary>
            /// Smallest colName value in the table. An empty table gives true with null; a failure
            /// in GetRecord(dr) is thrown.
            /// </summary>
            public bool GetFirst(string colName, out ClsIdregistery firstRecord)
            {
                firstRecord = null;
                SqlDataReader dr;
                if (!sqlEngine.ReadData(@"SELECT * FROM [idregistery] ORDER BY " + colName, out dr))
                    return false;
                if (!GetRecord(dr, out firstRecord))
                    throw (new Exception("Error in Get function"));
                dr.Close();
                return true;
            }
            /// <summary>
            /// Smallest colName value among rows meeting sqlCondition.
            /// </summary>
            public bool GetFirst(string colName, string sqlCondition, out ClsIdregistery firstRecord)
            {
                firstRecord = null;
                SqlDataReader dr;
                if (!sqlEngine.ReadData(@"SELECT * FROM [idregistery] WHERE " + sqlCondition + @" ORDER BY " + colName, out dr))
                    return false;
                if (!GetRecord(dr, out firstRecord))
                    throw (new Exception("Error in Get function"));
                dr.Close();
                return true;
            }
            /// <summary>
            /// Largest colName value in the table, from a descending query.
            /// </summary>
            public bool GetLast(string colName, out ClsIdregistery lastRecord)
            {
                lastRecord = null;
                SqlDataReader dr;
                if (!sqlEngine.ReadData(@"SELECT * FROM [idregistery] ORDER BY " + colName + " DESC", out dr))
                    return false;
                if (!GetRecord(dr, out lastRecord))
                    throw (new Exception("Error in Get function"));
                dr.Close();
                return true;
            }
            /// <summary>
            /// Largest colName value among rows meeting sqlCondition.
            /// </summary>
            public bool GetLast(string colName, string sqlCondition, out ClsIdregistery lastRecord)
            {
                lastRecord = null;
                SqlDataReader dr;
                if (!sqlEngine.ReadData(@"SELECT * FROM [idregistery] WHERE " + sqlCondition + @" ORDER BY " + colName + " DESC", out dr))
                    return false;
                if (!GetRecord(dr, out lastRecord))
                    throw (new Exception("Error in Get function"));
                dr.Close();
                return true;
            }
            public bool Add()
            {
                string commandString, names = "", values = "";
                ArrayList parameters = new ArrayList();
                //never used so far (if you need an image then use it)
                System.IO.MemoryStream stream = new System.IO.MemoryStream();//never used so far (if you need an image then use it)
                try
                {
                    // table_name
                    if (table_name_changed)
                    {
                        // Escaped string value; a flagged null table_name joins as empty text,
                        // giving N''.
                        names += @"table_name,";
                        values += @"N'" + EscapeSql(table_name) + @"',";
                    }//if table_name_changed 
                     // new_start
                    if (new_start_changed)
                    {
                        names += @"new_start,";
                        values += @"N'" + new_start + @"',";
                    }//if new_start_changed 
                     // range
                    if (range_changed)
                    {
                        names += @"range,";
                        values += @"N'" + range + @"',";
                    }//if range_changed 
                    // With no flagged column, nothing is inserted and id stays as it was.
                    if (names == "")
                        return true;
                    names = names.Substring(0, names.Length - 1);
                    values = values.Substring(0, values.Length - 1);
                    // Two statements in one command text: the INSERT, then select @@identity,
                    // which returns the last identity value generated on that connection. Example
                    // with table_name branch and range 100 flagged: INSERT INTO [idregistery]
                    // (table_name,range) VALUES (N'branch',N'100') followed by select @@identity.
                    commandString = @"INSERT INTO [idregistery] (" + names + @") VALUES (" + values + @")" + "  select @@identity";
                    // If there is only one table - primary key is identity - then identify current
                    // added row else do not retrieve id.
                    if (parameters.Count == 0)
                    {
                        // if no image field was updated
                        id = long.Parse(sqlEngine.ExecuteScalar(commandString).ToString());
                        // ExecuteScalar's first column of the first row is turned into text and
                        // parsed as a long. A null result or non-numeric text throws and ends in
                        // the catch, and so does an id of zero or below.
                        if (id <= 0)
                            throw (new Exception("Error in Add function, can not execute sql statement"));
                    }
                    else
                    {
                        // if image field was update - send parameters
                        if (!sqlEngine.NonQueryCommand(commandString, parameters))
                            throw (new Exception("Error in Add function, can not execute sql statement"));
                    }

                    // Runs only after the identity was read, so oldData.id holds the new key.
                    oldData.id = id;
                    oldData.table_name = table_name;
                    oldData.new_start = new_start;
                    oldData.range = range;
                    ResetChangesFlags();
                    // Runs after the insert has already executed and the flags are cleared, so a
                    // false here makes Add return false even though the row was written.
                    if (!sqlEngine.GetTopRecordID("[idregistery]", "id", ref df_id))
                        throw (new Exception("Error in Add function, can't read id"));
                    return true;
                }
                catch (Exception ex)
                {
                    if (debugMode)
                        MessageBox.Show(ex.Message);
                    if (debugExceptionsMode)
                        throw ex;
                }
                goto Failed;
            Failed:
                return false;
            }
            public bool AddSqlCommands(ref ArrayList transactions, ref ArrayList parameters)
            {
                string commandString, names = "", values = "";
                ArrayList auxpar = new ArrayList();
                //never used so far (if you need an image then use it)
                System.IO.MemoryStream stream = new System.IO.MemoryStream();//never used so far (if you need an image then use it)
                try
                {
                    // table_name
                    if (table_name_changed)
                    {
                        names += @"table_name,";
                        values += @"N'" + EscapeSql(table_name) + @"',";
                    }//if table_name_changed 
                     // new_start
                    if (new_start_changed)
                    {
                        names += @"new_start,";
                        values += @"N'" + new_start + @"',";
                    }//if new_start_changed 
                     // range
                    if (range_changed)
                    {
                        names += @"range,";
                        values += @"N'" + range + @"',";
                    }//if range_changed 
                    if (names == "")
                        return true;
                    names = names.Substring(0, names.Length - 1);
                    values = values.Substring(0, values.Length - 1);
                    // Plain INSERT text; DoTransactions runs it with ExecuteNonQuery, which
                    // returns no identity value.
                    commandString = @"INSERT INTO [idregistery] (" + names + @") VALUES (" + values + @")";
                    transactions.Add(commandString);
                    parameters.Add(auxpar);

                    // oldData and flags updated at queue time, before DoTransactions has run the
                    // INSERT.
                    oldData.id = id;
                    oldData.table_name = table_name;
                    oldData.new_start = new_start;
                    oldData.range = range;
                    ResetChangesFlags();
                    return true;
                }
                catch (Exception ex)
                {
                    if (debugMode)
                        MessageBox.Show(ex.Message);
                    if (debugExceptionsMode)
                        throw ex;
                }
                goto Failed;
            Failed:
                return false;
            }
            /// <summary>
            /// Deletes the row with the current id, for example DELETE FROM [idregistery] WHERE
            /// id='12'. Flags are cleared on success; there is no replication in this class.
            /// </summary>
            public bool Delete()
            {
                string commandString = @"DELETE FROM [idregistery]" + " WHERE " +
                    @"id='" + id.ToString() + "' AND " + @" ";
                // removes the extra & sign at the end of the find condition
                commandString = commandString.Substring(0, commandString.Length - 5);
                try
                {
                    if (!sqlEngine.NonQueryCommand(commandString))
                        throw (new Exception("Error in Delete function"));
                    ResetChangesFlags();
                    return true;
                }
                catch (Exception ex)
                {
                    if (debugMode)
                        MessageBox.Show(ex.Message);
                    if (debugExceptionsMode)
                        throw ex;
                }
                goto Failed;
            Failed:
                return false;
            }
            /// <summary>
            /// Queues the DELETE with an empty parameter list; flags are left untouched.
            /// </summary>
            public bool DeleteSqlCommands(ref ArrayList transactions, ref ArrayList parameters)
            {
                string commandString = @"DELETE FROM [idregistery]" + " WHERE " +
                    @"id='" + id.ToString() + "' AND " + @" ";
                // removes the extra & sign at the end of the find condition
                commandString = commandString.Substring(0, commandString.Length - 5);
                try
                {
                    transactions.Add(commandString);
                    parameters.Add(new ArrayList());
                    return true;
                }
                catch (Exception ex)
                {
                    if (debugMode)
                        MessageBox.Show(ex.Message);
                    if (debugExceptionsMode)
                        throw ex;
                }
                goto Failed;
            Failed:
                return false;
            }
            /// <summary>
            /// Writes the flagged table_name, new_start and range to the row with the current id. A
            /// cleared table_name becomes table_name=null. With nothing flagged it returns true.
            /// Not replicated.
            /// </summary>
            public bool Update()
            {
                string commandString = @"UPDATE [idregistery] SET ";
                ArrayList parameters = new ArrayList();
                //never used so far (if you need an image then use it)
                System.IO.MemoryStream stream = new System.IO.MemoryStream();//never used so far (if you need an image then use it)
                string tmpCommandString;
                try
                {
                    tmpCommandString = "";
                    // udpating each field sepatately
                    // table_name
                    if (table_name_changed)
                    {
                        // Only table_name can be null here; the other two columns are plain longs.
                        if (table_name == null)
                        {
                            tmpCommandString += @"table_name=null,";
                        }
                        else
                        {
                            tmpCommandString +=
                                @"table_name=N'" + EscapeSql(df_table_name) + @"',";
                        }
                    }//if table_name_changed
                     // new_start
                    if (new_start_changed)
                    {
                        if (new_start == null)
                        {
                            tmpCommandString += @"new_start=null,";
                        }
                        else
                        {
                            tmpCommandString +=
                                @"new_start=N'" + df_new_start.ToString() + @"',";
                        }
                    }//if new_start_changed
                     // range
                    if (range_changed)
                    {
                        if (range == null)
                        {
                            tmpCommandString += @"range=null,";
                        }
                        else
                        {
                            tmpCommandString +=
                                @"range=N'" + df_range.ToString() + @"',";
                        }
                    }//if range_changed
                    // No flagged column means no UPDATE, reported as success.
                    if (tmpCommandString == "")
                        return true;
                    commandString += tmpCommandString;
                    if (commandString[commandString.Length - 1] == ',')
                        commandString = commandString.Substring(0, commandString.Length - 1);
                    tmpCommandString = " WHERE ";
                    tmpCommandString +=
                    @"id='" + df_id.ToString() + "' AND " + @" ";
                    // removes the extra & sign at the end of the find condition
                    tmpCommandString = tmpCommandString.Substring(0, tmpCommandString.Length - 5);
                    // Example with range 200 flagged: UPDATE [idregistery] SET range=N'200' WHERE
                    // id='12' with a trailing space.
                    commandString += tmpCommandString;
                    if (parameters.Count == 0)
                    {
                        if (!sqlEngine.NonQueryCommand(commandString))
                            throw (new Exception("Error in Update function"));
                    }
                    else
                    {
                        if (!sqlEngine.NonQueryCommand(commandString, parameters))
                            throw (new Exception("Error in Update function"));
                    }
                    // Synced and flags cleared only after the update succeeded.
                    oldData.id = id;
                    oldData.table_name = table_name;
                    oldData.new_start = new_start;
                    oldData.range = range;
                    ResetChangesFlags();
                    return true;
                }
                catch (Exception ex)
                {
                    if (debugMode)
                        MessageBox.Show(ex.Message);
                    if (debugExceptionsMode)
                        throw ex;
                }
                goto Failed;
            Failed:
                return false;
            }
            /// <summary>
            /// Queued form of Update. Here table_name is escaped but not null-tested, so a cleared
            /// table_name joins as empty text (N''), whereas Update would write null. oldData and
            /// flags are updated at queue time.
            /// </summary>
            public bool UpdateSqlCommands(ref ArrayList transactions, ref ArrayList parameters)
            {
                string commandString = @"UPDATE [idregistery] SET ";
                ArrayList auxpar = new ArrayList();
                //never used so far (if you need an image then use it)
                System.IO.MemoryStream stream = new System.IO.MemoryStream();//never used so far (if you need an image then use it)
                string tmpCommandString;
                try
                {
                    tmpCommandString = "";
                    // udpating each field sepatately
                    // table_name
                    if (table_name_changed)
                    {
                        tmpCommandString +=
                                @"table_name=N'" + EscapeSql(df_table_name) + @"',";
                    }//if table_name_changed
                     // new_start
                    if (new_start_changed)
                    {
                        tmpCommandString +=
                                @"new_start=N'" + df_new_start.ToString() + @"',";
                    }//if new_start_changed
                     // range
                    if (range_changed)
                    {
                        tmpCommandString +=
                                @"range=N'" + df_range.ToString() + @"',";
                    }//if range_changed
                    if (tmpCommandString == "")
                        return true;
                    commandString += tmpCommandString;
                    if (commandString[commandString.Length - 1] == ',')
                        commandString = commandString.Substring(0, commandString.Length - 1);
                    tmpCommandString = " WHERE ";
                    tmpCommandString +=
                    @"id='" + df_id.ToString() + "' AND " + @" ";
                    // removes the extra & sign at the end of the find condition
                    tmpCommandString = tmpCommandString.Substring(0, tmpCommandString.Length - 5);
                    commandString += tmpCommandString;
                    // Appended as a pair with an empty parameter list, keeping the batch lists
                    // aligned.
                    transactions.Add(commandString);
                    parameters.Add(auxpar);

                    oldData.id = id;
                    oldData.table_name = table_name;
                    oldData.new_start = new_start;
                    oldData.range = range;
                    ResetChangesFlags();
                    return true;
                }
                catch (Exception ex)
                {
                    if (debugMode)
                        MessageBox.Show(ex.Message);
                    if (debugExceptionsMode)
                        throw ex;
                }
                goto Failed;
            Failed:
                return false;
            }
            /// <summary>
            /// Static readers for [idregistery] that can set the private oldData of the objects
            /// they create.
            /// </summary>
            public static class Functions
            {
                // generic get/getfirst/getnext/getprevious/getlast function
                // get function
                public static bool GetRecord(string condition, out ClsIdregistery idregistery)
                {
                    // Static form of GetRecord(condition), with a per-call engine; first match or
                    // null.
                    idregistery = new ClsIdregistery();
                    string sqlString = @"SELECT * FROM [idregistery]";
                    sqlString += " WHERE " + condition;

                    SqlEngine sqlEngine;
                    SqlDataReader dr;
                    try
                    {
                        sqlEngine = new SqlEngine(connectionString);
                        if (!sqlEngine.ReadData(sqlString, out dr))
                            throw (new Exception("Error in Get function"));
                        if (dr.Read())
                        {

                            if (!Convert.IsDBNull(dr["id"]))
                            {
                                idregistery.id = Convert.ToInt64(dr["id"].ToString());
                            }
                            else
                            {
                                idregistery.id = 0;
                            }
                            idregistery.oldData.id = idregistery.id;

                            if (!Convert.IsDBNull(dr["table_name"]))
                            {
                                idregistery.table_name = Convert.ToString(dr["table_name"].ToString());
                            }
                            else
                            {
                                idregistery.table_name = null;
                            }
                            idregistery.oldData.table_name = idregistery.table_name;

                            if (!Convert.IsDBNull(dr["new_start"]))
                            {
                                idregistery.new_start = Convert.ToInt64(dr["new_start"].ToString());
                            }
                            else
                            {
                                idregistery.new_start = 0;
                            }
                            idregistery.oldData.new_start = idregistery.new_start;

                            if (!Convert.IsDBNull(dr["range"]))
                            {
                                idregistery.range = Convert.ToInt64(dr["range"].ToString());
                            }
                            else
                            {
                                idregistery.range = 0;
                            }
                            idregistery.oldData.range = idregistery.range;

                            idregistery.ResetChangesFlags();
                        }
                        else
                        {
                            idregistery = null;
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
                    goto Failed;
                Failed:
                    idregistery = null;
                    return false;
                }
                /// <summary>
                /// Static form of GetRecords through the shared engine.
                /// </summary>
                public static bool GetRecords(string condition, out ArrayList idregisteryRecords)
                {
                    idregisteryRecords = new ArrayList();
                    ClsIdregistery tmpClsIdregistery;
                    string sqlString = @"SELECT * FROM [idregistery]";
                    sqlString += " WHERE " + condition;
                    SqlDataReader dr;
                    try
                    {
                        if (!sqlEngine.ReadData(sqlString, out dr))
                            throw (new Exception("Error in Get function"));
                        while (dr.Read())
                        {
                            tmpClsIdregistery = new ClsIdregistery();

                            if (!Convert.IsDBNull(dr["id"]))
                            {
                                tmpClsIdregistery.id = Convert.ToInt64(dr["id"].ToString());
                            }
                            else
                            {
                                tmpClsIdregistery.id = 0;
                            }
                            tmpClsIdregistery.oldData.id = tmpClsIdregistery.id;

                            if (!Convert.IsDBNull(dr["table_name"]))
                            {
                                tmpClsIdregistery.table_name = Convert.ToString(dr["table_name"].ToString());
                            }
                            else
                            {
                                tmpClsIdregistery.table_name = null;
                            }
                            tmpClsIdregistery.oldData.table_name = tmpClsIdregistery.table_name;

                            if (!Convert.IsDBNull(dr["new_start"]))
                            {
                                tmpClsIdregistery.new_start = Convert.ToInt64(dr["new_start"].ToString());
                            }
                            else
                            {
                                tmpClsIdregistery.new_start = 0;
                            }
                            tmpClsIdregistery.oldData.new_start = tmpClsIdregistery.new_start;

                            if (!Convert.IsDBNull(dr["range"]))
                            {
                                tmpClsIdregistery.range = Convert.ToInt64(dr["range"].ToString());
                            }
                            else
                            {
                                tmpClsIdregistery.range = 0;
                            }
                            tmpClsIdregistery.oldData.range = tmpClsIdregistery.range;

                            tmpClsIdregistery.ResetChangesFlags();

                            idregisteryRecords.Add(tmpClsIdregistery);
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
                    goto Failed;
                Failed:
                    return false;
                }
                // getall function
                public static bool GetAll(out ArrayList idregisteryRecords)
                {
                    // Static form of GetAll through the shared engine.
                    idregisteryRecords = new ArrayList();
                    ClsIdregistery tmpClsIdregistery;
                    string sqlString = @"SELECT * FROM [idregistery]";
                    SqlDataReader dr;
                    try
                    {
                        if (!sqlEngine.ReadData(sqlString, out dr))
                            throw (new Exception("Error in Get function"));
                        while (dr.Read())
                        {
                            tmpClsIdregistery = new ClsIdregistery();

                            if (!Convert.IsDBNull(dr["id"]))
                            {
                                tmpClsIdregistery.id = Convert.ToInt64(dr["id"].ToString());
                            }
                            else
                            {
                                tmpClsIdregistery.id = 0;
                            }
                            tmpClsIdregistery.oldData.id = tmpClsIdregistery.id;

                            if (!Convert.IsDBNull(dr["table_name"]))
                            {
                                tmpClsIdregistery.table_name = Convert.ToString(dr["table_name"].ToString());
                            }
                            else
                            {
                                tmpClsIdregistery.table_name = null;
                            }
                            tmpClsIdregistery.oldData.table_name = tmpClsIdregistery.table_name;

                            if (!Convert.IsDBNull(dr["new_start"]))
                            {
                                tmpClsIdregistery.new_start = Convert.ToInt64(dr["new_start"].ToString());
                            }
                            else
                            {
                                tmpClsIdregistery.new_start = 0;
                            }
                            tmpClsIdregistery.oldData.new_start = tmpClsIdregistery.new_start;

                            if (!Convert.IsDBNull(dr["range"]))
                            {
                                tmpClsIdregistery.range = Convert.ToInt64(dr["range"].ToString());
                            }
                            else
                            {
                                tmpClsIdregistery.range = 0;
                            }
                            tmpClsIdregistery.oldData.range = tmpClsIdregistery.range;

                            tmpClsIdregistery.ResetChangesFlags();

                            idregisteryRecords.Add(tmpClsIdregistery);
                        }
                        dr.Close();
                        if (idregisteryRecords.Count == 0)
                            tmpClsIdregistery = null;
                        return true;
                    }
                    catch (Exception ex)
                    {
                        if (debugMode)
                            MessageBox.Show(ex.Message);
                        if (debugExceptionsMode)
                            throw ex;
                    }
                    goto Failed;
                Failed:
                    return false;
                }
            }
        }//ClsIdregistery
        /// <summary>
        /// Row class for [transactions]. It adds an image column that is read by decoding bytes
        /// into a System.Drawing.Image and written through a SqlParameter rather than as SQL text.
        /// Dates are written in an ISO-style invariant format. Replication follows the same
        /// two-switch rule as ClsBranch.
        /// </summary>
        public class ClsTransactions
        {
            /// <summary>
            /// Same check loop as the other row classes over this object's relationshipChecks; an
            /// empty list reports dependencies as existing.
            /// </summary>
            public bool DependanciesExist(out bool dependancyExists)
            {
                dependancyExists = true;
                try
                {
                    foreach (string chkCommand in relationshipChecks)
                    {
                        if (!sqlEngine.DataExists(chkCommand, out dependancyExists))
                            return false;
                        if (dependancyExists)
                            return true;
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
                goto Failed;
            Failed:
                return false;
            }//DependanciesExist
            /// <summary>
            /// Backing fields for the seven columns. date and serverDate are non-nullable DateTime,
            /// so DBNull in them is read as the default DateTime value.
            /// </summary>
            private long df_id;
            /// <summary>
            /// Decoded picture held as a GDI+ Image; Add and Update re-encode it to bytes only when
            /// image is flagged.
            /// </summary>
            private Image df_image;
            private DateTime df_date;
            private string df_trans;
            private byte df_state;
            private DateTime df_serverDate;
            /// <summary>
            /// Held as short and parsed with Convert.ToInt16, so a stored value outside -32768 to
            /// 32767 throws OverflowException during reading.
            /// </summary>
            private short df_br_id;
            /// <summary>
            /// Default SELECT text for [transactions], exposed through BasicQueryString.
            /// </summary>
            private string basicQueryString = @"SELECT * FROM [transactions]";
            /// <summary>
            /// Per-object list of check queries run by DependanciesExist.
            /// </summary>
            public ArrayList relationshipChecks = new ArrayList();
            /// <summary>
            /// Seven flags, all false at construction; the image flag decides whether a
            /// SqlParameter is built.
            /// </summary>
            private bool id_changed = false; // Holds if the value of id changed
            private bool image_changed = false; // Holds if the value of image changed
            private bool date_changed = false; // Holds if the value of date changed
            private bool trans_changed = false; // Holds if the value of trans changed
            private bool state_changed = false; // Holds if the value of state changed
            private bool serverDate_changed = false; // Holds if the value of serverDate changed
            private bool br_id_changed = false; // Holds if the value of br_id changed
            /// <summary>
            /// Last assigned or read value per column, used by the image, date, trans and
            /// serverDate setters for their comparisons.
            /// </summary>
            private OldData oldData = new OldData();
            /// <summary>
            /// Defaults everywhere and no flags set; an untouched object adds nothing.
            /// </summary>
            public ClsTransactions()
            {
                // Default row constructor
            }
            /// <summary>
            /// Key constructor; assigning id through the property flags it, so Add includes id.
            /// </summary>
            public ClsTransactions( // Primary key row constructor
                long id)
            {
                this.id = id;
            }
            public override string ToString()
            {
                return @"transactions";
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
            /// Flags every assignment. id is also used to name the image parameter, so it should be
            /// set before image is written by Add or Update.
            /// </summary>
            public long id
            {
                get
                {
                    return df_id;
                }
                set
                {
                    df_id = value;
                    oldData.id = value;
                    id_changed = true;
                }
            }
            /// <summary>
            /// Compares by reference, since Image does not overload equality. A different Image
            /// object with identical pixels still counts as a change; assigning the same object
            /// again does not.
            /// </summary>
            public Image image
            {
                get
                {
                    return df_image;
                }
                set
                {
                    if (oldData.image != value)
                    {
                        df_image = value;
                        oldData.image = value;
                        image_changed = true;
                    }
                }
            }
            /// <summary>
            /// Compared against oldData.date, which starts as the default DateTime value. Assigning
            /// new DateTime() to a new object is therefore not recorded, and Add leaves the column
            /// out.
            /// </summary>
            public DateTime date
            {
                get
                {
                    return df_date;
                }
                set
                {
                    if (oldData.date != value)
                    {
                        df_date = value;
                        oldData.date = value;
                        date_changed = true;
                    }
                }
            }
            /// <summary>
            /// String setter with the oldData comparison; on a new object, null counts as
            /// unchanged.
            /// </summary>
            public string trans
            {
                get
                {
                    return df_trans;
                }
                set
                {
                    if (oldData.trans != value)
                    {
                        df_trans = value;
                        oldData.trans = value;
                        trans_changed = true;
                    }
                }
            }
            /// <summary>
            /// Byte setter that flags every assignment, so state 0 on a new object is still
            /// written.
            /// </summary>
            public byte state
            {
                get
                {
                    return df_state;
                }
                set
                {
                    df_state = value;
                    oldData.state = value;
                    state_changed = true;
                }
            }
            /// <summary>
            /// Same comparison rule as date: the default DateTime value on a new object is not
            /// recorded as a change.
            /// </summary>
            public DateTime serverDate
            {
                get
                {
                    return df_serverDate;
                }
                set
                {
                    if (oldData.serverDate != value)
                    {
                        df_serverDate = value;
                        oldData.serverDate = value;
                        serverDate_changed = true;
                    }
                }
            }
            /// <summary>
            /// Flags every assignment, whatever the value.
            /// </summary>
            public short br_id
            {
                get
                {
                    return df_br_id;
                }
                set
                {
                    df_br_id = value;
                    oldData.br_id = value;
                    br_id_changed = true;
                }
            }
            /// <summary>
            /// Static per-class switch for replication of [transactions] writes, checked after the
            /// global one.
            /// </summary>
            public static bool replicationActive = true; // Determines if the active row should be replicated
            /// <summary>
            /// Clears all seven flags, including image_changed, so no SqlParameter is built for a
            /// freshly read row.
            /// </summary>
            public void ResetChangesFlags()
            {
                id_changed = false;
                image_changed = false;
                date_changed = false;
                trans_changed = false;
                state_changed = false;
                serverDate_changed = false;
                br_id_changed = false;
            }//ResetChangesFlags
            // Retrival of old values
            private class OldData
            {
                public long id = 0;
                /// <summary>
                /// Starts null, so assigning null to a new object's image is not recorded as a
                /// change.
                /// </summary>
                public Image image = null;
                public DateTime date = new DateTime();
                public string trans = null;
                public byte state = 0;
                public DateTime serverDate = new DateTime();
                public short br_id = 0;
            }//OldData
            /// <summary>
            /// Column names, including image and the two date columns, for the navigation methods.
            /// </summary>
            public static class Column_Names
            {
                public static string id
                {
                    get
                    {
                        return "id";
                    }
                    // no set for read only
                }
                public static string image
                {
                    get
                    {
                        return "image";
                    }
                    // no set for read only
                }
                public static string date
                {
                    get
                    {
                        return "date";
                    }
                    // no set for read only
                }
                public static string trans
                {
                    get
                    {
                        return "trans";
                    }
                    // no set for read only
                }
                public static string state
                {
                    get
                    {
                        return "state";
                    }
                    // no set for read only
                }
                public static string serverDate
                {
                    get
                    {
                        return "serverDate";
                    }
                    // no set for read only
                }
                public static string br_id
                {
                    get
                    {
                        return "br_id";
                    }
                    // no set for read only
                }
            }//Column_Names
            // generic get/getfirst/getnext/getprevious/getlast function
            public bool GetRecord(SqlDataReader dr, out ClsTransactions transactions)
            {
                // Reads the next row of the caller's reader into a new ClsTransactions, decoding
                // the image bytes. Returns true with null when exhausted and false with null on an
                // error; the caller closes the reader.
                transactions = new ClsTransactions();
                try
                {
                    if (dr.Read())
                    {

                        if (!Convert.IsDBNull(dr["id"]))
                        {
                            transactions.id = Convert.ToInt64(dr["id"].ToString());
                        }
                        else
                        {
                            transactions.id = 0;
                        }
                        transactions.oldData.id = transactions.id;

                        if (!Convert.IsDBNull(dr["image"]))
                        {
                            try
                            {
                                // The column arrives as a byte array and is decoded with
                                // Image.FromStream. Bytes that GDI+ cannot decode throw
                                // ArgumentException, which is caught here so the row still loads
                                // with image null instead of failing.
                                transactions.image = (Image.FromStream(new MemoryStream((byte[])dr["image"])));
                            }
                            catch (ArgumentException ex1)
                            {
                                // oldData.image is nulled as well, though the line after the
                                // if/else sets it from image again.
                                transactions.image = null;
                                transactions.oldData.image = null;
                            }
                        }
                        else
                        {
                            transactions.image = null;
                        }
                        transactions.oldData.image = transactions.image;

                        // DateTime values pass through ToString and Convert.ToDateTime under the
                        // current culture before reaching the setter.
                        if (!Convert.IsDBNull(dr["date"]))
                        {
                            transactions.date = Convert.ToDateTime(dr["date"].ToString());
                        }
                        else
                        {
                            transactions.date = new DateTime();
                        }
                        transactions.oldData.date = transactions.date;

                        if (!Convert.IsDBNull(dr["trans"]))
                        {
                            transactions.trans = Convert.ToString(dr["trans"].ToString());
                        }
                        else
                        {
                            transactions.trans = null;
                        }
                        transactions.oldData.trans = transactions.trans;

                        if (!Convert.IsDBNull(dr["state"]))
                        {
                            transactions.state = Convert.ToByte(dr["state"].ToString());
                        }
                        else
                        {
                            transactions.state = 0;
                        }
                        transactions.oldData.state = transactions.state;

                        if (!Convert.IsDBNull(dr["serverDate"]))
                        {
                            transactions.serverDate = Convert.ToDateTime(dr["serverDate"].ToString());
                        }
                        else
                        {
                            transactions.serverDate = new DateTime();
                        }
                        transactions.oldData.serverDate = transactions.serverDate;

                        // br_id is parsed as Int16 here, while [branch] rows hold br_id as long;
                        // values larger than a short fail to read.
                        if (!Convert.IsDBNull(dr["br_id"]))
                        {
                            transactions.br_id = Convert.ToInt16(dr["br_id"].ToString());
                        }
                        else
                        {
                            transactions.br_id = 0;
                        }
                        transactions.oldData.br_id = transactions.br_id;

                        transactions.ResetChangesFlags();
                    }
                    else
                    {
                        transactions = null;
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
                goto Failed;
            Failed:
                transactions = null;
                return false;
            }
            // get function
            public bool GetRecord(string condition, out ClsTransactions transactions)
            {
                // First [transactions] row matching condition, image included. Example: condition
                // br_id='2' AND state='1' gives the first such row in the order SQL Server returns
                // it. Returns true with null when nothing matches.
                string sqlString = @"SELECT * FROM [transactions]";
                sqlString += " WHERE " + condition;

                transactions = new ClsTransactions();

                // Local engine shadowing the shared one, built from connectionString for this
                // call.
                SqlEngine sqlEngine;
                SqlDataReader dr;
                try
                {
                    sqlEngine = new SqlEngine(connectionString);
                    if (!sqlEngine.ReadData(sqlString, out dr))
                        throw (new Exception("Error in Get function"));
                    if (dr.Read())
                    {

                        if (!Convert.IsDBNull(dr["id"]))
                        {
                            transactions.id = Convert.ToInt64(dr["id"].ToString());
                        }
                        else
                        {
                            transactions.id = 0;
                        }
                        transactions.oldData.id = transactions.id;

                        if (!Convert.IsDBNull(dr["image"]))
                        {
                            try
                            {
                                transactions.image = (Image.FromStream(new MemoryStream((byte[])dr["image"])));
                            }
                            catch (ArgumentException ex1)
                            {
                                transactions.image = null;
                                transactions.oldData.image = null;
                            }
                        }
                        else
                        {
                            transactions.image = null;
                        }
                        transactions.oldData.image = transactions.image;

                        if (!Convert.IsDBNull(dr["date"]))
                        {
                            transactions.date = Convert.ToDateTime(dr["date"].ToString());
                        }
                        else
                        {
                            transactions.date = new DateTime();
                        }
                        transactions.oldData.date = transactions.date;

                        if (!Convert.IsDBNull(dr["trans"]))
                        {
                            transactions.trans = Convert.ToString(dr["trans"].ToString());
                        }
                        else
                        {
                            transactions.trans = null;
                        }
                        transactions.oldData.trans = transactions.trans;

                        if (!Convert.IsDBNull(dr["state"]))
                        {
                            transactions.state = Convert.ToByte(dr["state"].ToString());
                        }
                        else
                        {
                            transactions.state = 0;
                        }
                        transactions.oldData.state = transactions.state;

                        if (!Convert.IsDBNull(dr["serverDate"]))
                        {
                            transactions.serverDate = Convert.ToDateTime(dr["serverDate"].ToString());
                        }
                        else
                        {
                            transactions.serverDate = new DateTime();
                        }
                        transactions.oldData.serverDate = transactions.serverDate;

                        if (!Convert.IsDBNull(dr["br_id"]))
                        {
                            transactions.br_id = Convert.ToInt16(dr["br_id"].ToString());
                        }
                        else
                        {
                            transactions.br_id = 0;
                        }
                        transactions.oldData.br_id = transactions.br_id;

                        transactions.ResetChangesFlags();
                    }
                    else
                    {
                        transactions = null;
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
                goto Failed;
            Failed:
                transactions = null;
                return false;
            }
            // get function
            public bool GetRecord()
            {
                // Reloads this object, image included, from the row whose id equals df_id. A
                // missing row returns false and leaves the object unchanged.
                string whereCondition, sqlString;
                SqlEngine sqlEngine;
                SqlDataReader dr;
                try
                {
                    whereCondition = " WHERE ";
                    // For id 42 the trimmed clause is WHERE id='42' with one trailing space.
                    whereCondition +=
                        @"id='" + df_id.ToString() + "' AND " +
                        @" ";
                    // removes the extra & sign at the end of the find condition
                    whereCondition = whereCondition.Substring(0, whereCondition.Length - 5);
                    sqlString = @"SELECT * FROM [transactions]" + whereCondition;
                    try
                    {
                        sqlEngine = new SqlEngine(connectionString);
                        if (!sqlEngine.ReadData(sqlString, out dr))
                            throw (new Exception("Error in Get function"));
                        if (dr.Read())
                        {

                            if (!Convert.IsDBNull(dr["id"]))
                            {
                                id = Convert.ToInt64(dr["id"].ToString());
                            }
                            else
                            {
                                id = 0;
                            }
                            oldData.id = id;

                            // Image assignment here goes through the property, so the reference
                            // comparison with oldData.image decides whether the flag is raised
                            // before the flags are cleared below.
                            if (!Convert.IsDBNull(dr["image"]))
                            {
                                try
                                {
                                    image = (Image.FromStream(new MemoryStream((byte[])dr["image"])));
                                }
                                catch (ArgumentException ex1)
                                {
                                    image = null;
                                    oldData.image = null;
                                }
                            }
                            else
                            {
                                image = null;
                            }
                            oldData.image = image;

                            if (!Convert.IsDBNull(dr["date"]))
                            {
                                date = Convert.ToDateTime(dr["date"].ToString());
                            }
                            else
                            {
                                date = new DateTime();
                            }
                            oldData.date = date;

                            if (!Convert.IsDBNull(dr["trans"]))
                            {
                                trans = Convert.ToString(dr["trans"].ToString());
                            }
                            else
                            {
                                trans = null;
                            }
                            oldData.trans = trans;

                            if (!Convert.IsDBNull(dr["state"]))
                            {
                                state = Convert.ToByte(dr["state"].ToString());
                            }
                            else
                            {
                                state = 0;
                            }
                            oldData.state = state;

                            if (!Convert.IsDBNull(dr["serverDate"]))
                            {
                                serverDate = Convert.ToDateTime(dr["serverDate"].ToString());
                            }
                            else
                            {
                                serverDate = new DateTime();
                            }
                            oldData.serverDate = serverDate;

                            if (!Convert.IsDBNull(dr["br_id"]))
                            {
                                br_id = Convert.ToInt16(dr["br_id"].ToString());
                            }
                            else
                            {
                                br_id = 0;
                            }
                            oldData.br_id = br_id;

                            ResetChangesFlags();
                        }
                        else
                        {
                            // Closed before the throw, because control leaves through the inner
                            // catch.
                            dr.Close();
                            throw (new Exception("Record not found"));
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
                    goto Failed2;
                Failed2:
                    return false;
                }
                catch (Exception ex)
                {
                    if (debugMode)
                        MessageBox.Show(ex.Message);
                    if (debugExceptionsMode)
                        throw ex;
                }
                goto Failed;
            Failed:
                return false;
            }
            /// <summary>
            /// Loads the row for this object's id into a new ClsTransactions and leaves this object
            /// untouched; true with null when the id is absent.
            /// </summary>
            public bool GetRecord(out ClsTransactions transactions)
            {
                string whereCondition;
                whereCondition = " WHERE ";
                whereCondition +=
                    @"id='" + df_id.ToString() + "' AND " +
                    @" ";
                // removes the extra & sign at the end of the find condition
                whereCondition = whereCondition.Substring(0, whereCondition.Length - 5);
                // The key constructor flags id; the flag is cleared after the row is copied in.
                transactions = new ClsTransactions(df_id);
                string sqlString = @"SELECT * FROM [transactions]" + whereCondition;

                SqlEngine sqlEngine;
                SqlDataReader dr;
                try
                {
                    sqlEngine = new SqlEngine(connectionString);
                    if (!sqlEngine.ReadData(sqlString, out dr))
                        throw (new Exception("Error in Get function"));
                    if (dr.Read())
                    {

                        if (!Convert.IsDBNull(dr["id"]))
                        {
                            transactions.id = Convert.ToInt64(dr["id"].ToString());
                        }
                        else
                        {
                            transactions.id = 0;
                        }
                        transactions.oldData.id = transactions.id;

                        if (!Convert.IsDBNull(dr["image"]))
                        {
                            try
                            {
                                transactions.image = (Image.FromStream(new MemoryStream((byte[])dr["image"])));
                            }
                            catch (ArgumentException ex1)
                            {
                                transactions.image = null;
                                transactions.oldData.image = null;
                            }
                        }
                        else
                        {
                            transactions.image = null;
                        }
                        transactions.oldData.image = transactions.image;

                        if (!Convert.IsDBNull(dr["date"]))
                        {
                            transactions.date = Convert.ToDateTime(dr["date"].ToString());
                        }
                        else
                        {
                            transactions.date = new DateTime();
                        }
                        transactions.oldData.date = transactions.date;

                        if (!Convert.IsDBNull(dr["trans"]))
                        {
                            transactions.trans = Convert.ToString(dr["trans"].ToString());
                        }
                        else
                        {
                            transactions.trans = null;
                        }
                        transactions.oldData.trans = transactions.trans;

                        if (!Convert.IsDBNull(dr["state"]))
                        {
                            transactions.state = Convert.ToByte(dr["state"].ToString());
                        }
                        else
                        {
                            transactions.state = 0;
                        }
                        transactions.oldData.state = transactions.state;

                        if (!Convert.IsDBNull(dr["serverDate"]))
                        {
                            transactions.serverDate = Convert.ToDateTime(dr["serverDate"].ToString());
                        }
                        else
                        {
                            transactions.serverDate = new DateTime();
                        }
                        transactions.oldData.serverDate = transactions.serverDate;

                        if (!Convert.IsDBNull(dr["br_id"]))
                        {
                            transactions.br_id = Convert.ToInt16(dr["br_id"].ToString());
                        }
                        else
                        {
                            transactions.br_id = 0;
                        }
                        transactions.oldData.br_id = transactions.br_id;

                        transactions.ResetChangesFlags();
                    }
                    else
                    {
                        transactions = null;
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
                goto Failed;
            Failed:
                transactions = null;
                return false;
            }
            /// <summary>
            /// Every matching row, each with its own decoded image, through the shared engine. An
            /// image that cannot be decoded does not stop the loop; that row gets image null.
            /// </summary>
            public bool GetRecords(string condition, out ArrayList transactionsRecords)
            {
                transactionsRecords = new ArrayList();
                ClsTransactions tmpClsTransactions;
                string sqlString = @"SELECT * FROM [transactions]";
                sqlString += " WHERE " + condition;
                SqlDataReader dr;
                try
                {
                    if (!sqlEngine.ReadData(sqlString, out dr))
                        throw (new Exception("Error in Get function"));
                    while (dr.Read())
                    {
                        tmpClsTransactions = new ClsTransactions();

                        if (!Convert.IsDBNull(dr["id"]))
                        {
                            tmpClsTransactions.id = Convert.ToInt64(dr["id"].ToString());
                        }
                        else
                        {
                            tmpClsTransactions.id = 0;
                        }
                        tmpClsTransactions.oldData.id = tmpClsTransactions.id;

                        if (!Convert.IsDBNull(dr["image"]))
                        {
                            try
                            {
                                tmpClsTransactions.image = (Image.FromStream(new MemoryStream((byte[])dr["image"])));
                            }
                            catch (ArgumentException ex1)
                            {
                                tmpClsTransactions.image = null;
                                tmpClsTransactions.oldData.image = null;
                            }
                        }
                        else
                        {
                            tmpClsTransactions.image = null;
                        }
                        tmpClsTransactions.oldData.image = tmpClsTransactions.image;

                        if (!Convert.IsDBNull(dr["date"]))
                        {
                            tmpClsTransactions.date = Convert.ToDateTime(dr["date"].ToString());
                        }
                        else
                        {
                            tmpClsTransactions.date = new DateTime();
                        }
                        tmpClsTransactions.oldData.date = tmpClsTransactions.date;

                        if (!Convert.IsDBNull(dr["trans"]))
                        {
                            tmpClsTransactions.trans = Convert.ToString(dr["trans"].ToString());
                        }
                        else
                        {
                            tmpClsTransactions.trans = null;
                        }
                        tmpClsTransactions.oldData.trans = tmpClsTransactions.trans;

                        if (!Convert.IsDBNull(dr["state"]))
                        {
                            tmpClsTransactions.state = Convert.ToByte(dr["state"].ToString());
                        }
                        else
                        {
                            tmpClsTransactions.state = 0;
                        }
                        tmpClsTransactions.oldData.state = tmpClsTransactions.state;

                        if (!Convert.IsDBNull(dr["serverDate"]))
                        {
                            tmpClsTransactions.serverDate = Convert.ToDateTime(dr["serverDate"].ToString());
                        }
                        else
                        {
                            tmpClsTransactions.serverDate = new DateTime();
                        }
                        tmpClsTransactions.oldData.serverDate = tmpClsTransactions.serverDate;

                        if (!Convert.IsDBNull(dr["br_id"]))
                        {
                            tmpClsTransactions.br_id = Convert.ToInt16(dr["br_id"].ToString());
                        }
                        else
                        {
                            tmpClsTransactions.br_id = 0;
                        }
                        tmpClsTransactions.oldData.br_id = tmpClsTransactions.br_id;

                        tmpClsTransactions.ResetChangesFlags();

                        transactionsRecords.Add(tmpClsTransactions);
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
                goto Failed;
            Failed:
                return false;
            }
            // getall function
            public bool GetAll(out ArrayList transactionsRecords)
            {
                // Every [transactions] row with decoded images. All images are held in memory
                // together in the returned list.
                transactionsRecords = new ArrayList();
                ClsTransactions tmpClsTransactions;
                string sqlString = @"SELECT * FROM [transactions]";
                SqlDataReader dr;
                try
                {
                    if (!sqlEngine.ReadData(sqlString, out dr))
                        throw (new Exception("Error in Get function"));
                    while (dr.Read())
                    {
                        tmpClsTransactions = new ClsTransactions();

                        if (!Convert.IsDBNull(dr["id"]))
                        {
                            tmpClsTransactions.id = Convert.ToInt64(dr["id"].ToString());
                        }
                        else
                        {
                            tmpClsTransactions.id = 0;
                        }
                        tmpClsTransactions.oldData.id = tmpClsTransactions.id;

                        if (!Convert.IsDBNull(dr["image"]))
                        {
                            try
                            {
                                tmpClsTransactions.image = (Image.FromStream(new MemoryStream((byte[])dr["image"])));
                            }
                            catch (ArgumentException ex1)
                            {
                                tmpClsTransactions.image = null;
                                tmpClsTransactions.oldData.image = null;
                            }//try
                        }
                        else
                        {
                            tmpClsTransactions.image = null;
                        }//if (!Convert.IsDBNull(dr["image"]))
                        tmpClsTransactions.oldData.image = tmpClsTransactions.image;

                        if (!Convert.IsDBNull(dr["date"]))
                        {
                            tmpClsTransactions.date = Convert.ToDateTime(dr["date"].ToString());
                        }
                        else
                        {
                            tmpClsTransactions.date = new DateTime();
                        }
                        tmpClsTransactions.oldData.date = tmpClsTransactions.date;

                        if (!Convert.IsDBNull(dr["trans"]))
                        {
                            tmpClsTransactions.trans = Convert.ToString(dr["trans"].ToString());
                        }
                        else
                        {
                            tmpClsTransactions.trans = null;
                        }
                        tmpClsTransactions.oldData.trans = tmpClsTransactions.trans;

                        if (!Convert.IsDBNull(dr["state"]))
                        {
                            tmpClsTransactions.state = Convert.ToByte(dr["state"].ToString());
                        }
                        else
                        {
                            tmpClsTransactions.state = 0;
                        }
                        tmpClsTransactions.oldData.state = tmpClsTransactions.state;

                        if (!Convert.IsDBNull(dr["serverDate"]))
                        {
                            tmpClsTransactions.serverDate = Convert.ToDateTime(dr["serverDate"].ToString());
                        }
                        else
                        {
                            tmpClsTransactions.serverDate = new DateTime();
                        }
                        tmpClsTransactions.oldData.serverDate = tmpClsTransactions.serverDate;

                        if (!Convert.IsDBNull(dr["br_id"]))
                        {
                            tmpClsTransactions.br_id = Convert.ToInt16(dr["br_id"].ToString());
                        }
                        else
                        {
                            tmpClsTransactions.br_id = 0;
                        }
                        tmpClsTransactions.oldData.br_id = tmpClsTransactions.br_id;

                        tmpClsTransactions.ResetChangesFlags();

                        transactionsRecords.Add(tmpClsTransactions);
                    }
                    dr.Close();
                    if (transactionsRecords.Count == 0)
                        tmpClsTransactions = null;
                    return true;
                }
                catch (Exception ex)
                {
                    if (debugMode)
                        MessageBox.Show(ex.Message);
                    if (debugExceptionsMode)
                        throw ex;
                }
                goto Failed;
            Failed:
                return false;
            }
            /// <summary>
            /// Next row by colName above the quoted cmpValue. For colName date, SQL Server converts
            /// cmpValue to datetime; the yyyy-MM-ddTHH:mm:ss.fff form that Add writes converts the
            /// same way under any language setting.
            /// </summary>
            public bool GetNext(string colName, string cmpValue, out ClsTransactions nextRecord)
            {
                return GetRecord(colName + @">'" + EscapeSql(cmpValue) + @"'" + @" ORDER BY " + colName, out nextRecord);
            }
            /// <summary>
            /// Filtered form; sqlCondition is joined with AND, so a condition containing OR needs
            /// parentheses.
            /// </summary>
            public bool GetNext(string colName, string cmpValue, string sqlCondition, out ClsTransactions nextRecord)
            {
                return GetRecord(colName + @">'" + EscapeSql(cmpValue) + @"'" + @" AND " + sqlCondition + @" ORDER BY " + colName, out nextRecord);
            }
            /// <summary>
            /// Previous row by colName: the largest value below cmpValue, found with less-than and
            /// DESC.
            /// </summary>
            public bool GetPrevious(string colName, string cmpValue, out ClsTransactions prevRecord)
            {
                return GetRecord(colName + @"<'" + EscapeSql(cmpValue) + @"'" + @" ORDER BY " + colName + " DESC", out prevRecord);
            }
            /// <summary>
            /// Filtered form of GetPrevious.
            /// </summary>
            public bool GetPrevious(string colName, string cmpValue, string sqlCondition, out ClsTransactions prevRecord)
            {
                return GetRecord(colName + @"<'" + EscapeSql(cmpValue) + @"'" + @" AND " + sqlCondition + @" ORDER BY " + colName + " DESC", out prevRecord);
            }
            /// <summary>
            /// Smallest colName value in the table, read through GetRecord(dr); with colName date
            /// this gives the earliest row.
            /// </summary>
            public bool GetFirst(string colName, out ClsTransactions firstRecord)
            {
                firstRecord = null;
                SqlDataReader dr;
                if (!sqlEngine.ReadData(@"SELECT * FROM [transactions] ORDER BY " + colName, out dr))
                    return false;
                if (!GetRecord(dr, out firstRecord))
                    throw (new Exception("Error in Get function"));
                dr.Close();
                return true;
            }
            /// <summary>
            /// Smallest colName value among rows meeting sqlCondition.
            /// </summary>
            public bool GetFirst(string colName, string sqlCondition, out ClsTransactions firstRecord)
            {
                firstRecord = null;
                SqlDataReader dr;
                if (!sqlEngine.ReadData(@"SELECT * FROM [transactions] WHERE " + sqlCondition + @" ORDER BY " + colName, out dr))
                    return false;
                if (!GetRecord(dr, out firstRecord))
                    throw (new Exception("Error in Get function"));
                dr.Close();
                return true;
            }
            /// <summary>
            /// Largest colName value in the table; with colName id this gives the highest id.
            /// </summary>
            public bool GetLast(string colName, out ClsTransactions lastRecord)
            {
                lastRecord = null;
                SqlDataReader dr;
                if (!sqlEngine.ReadData(@"SELECT * FROM [transactions] ORDER BY " + colName + " DESC", out dr))
                    return false;
                if (!GetRecord(dr, out lastRecord))
                    throw (new Exception("Error in Get function"));
                dr.Close();
                return true;
            }
            /// <summary>
            /// Largest colName value among rows meeting sqlCondition.
            /// </summary>
            public bool GetLast(string colName, string sqlCondition, out ClsTransactions lastRecord)
            {
                lastRecord = null;
                SqlDataReader dr;
                if (!sqlEngine.ReadData(@"SELECT * FROM [transactions] WHERE " + sqlCondition + @" ORDER BY " + colName + " DESC", out dr))
                    return false;
                if (!GetRecord(dr, out lastRecord))
                    throw (new Exception("Error in Get function"));
                dr.Close();
                return true;
            }
            /// <summary>
            /// Inserts the flagged columns as a new [transactions] row. The image goes in as a
            /// SqlParameter; every other value is written as an N'...' literal. With nothing
            /// flagged it returns true. On success it syncs oldData, clears the flags and
            /// replicates, passing the parameters when an image was included.
            /// </summary>
            public bool Add()
            {
                string commandString, names = "", values = "";
                SqlParameter prm;
                ArrayList parameters = new ArrayList();
                // Receives the BMP bytes when image is flagged; it stays empty when image is null.
                System.IO.MemoryStream stream = new System.IO.MemoryStream();
                byte[] bytImage;
                try
                {
                    // id
                    if (id_changed)
                    {
                        names += @"id,";
                        // id is written as a literal only when flagged; otherwise the table
                        // supplies it.
                        values += @"N'" + id + @"',";
                    }//if id_changed 
                     // image
                    if (image_changed)
                    {
                        names += @"image,";
                        // The image does not go into the SQL text. The VALUES entry is a parameter
                        // name built from id, so id 42 gives @img_42, and the bytes travel in a
                        // SqlParameter of that name.
                        values += "@img_" + id.ToString() + @",";
                        // Always re-encoded as BMP, whatever format the image was loaded from. A
                        // null image leaves the stream empty, so the parameter carries a
                        // zero-length byte array rather than DBNull.
                        if (image != null)
                            image.Save(stream, ImageFormat.Bmp);
                        bytImage = stream.ToArray();
                        // SqlDbType.Image with its size set to the byte count. The last argument
                        // names the source column, which is used only when the parameter is bound
                        // to a DataAdapter.
                        prm = new SqlParameter(@"@img_" + id.ToString(), SqlDbType.Image, bytImage.Length, "image");
                        prm.Value = bytImage;
                        parameters.Add(prm);
                    }//if image_changed 
                     // date
                    if (date_changed)
                    {
                        names += @"date,";
                        // Formatted with the invariant culture in ISO 8601 form with a T
                        // separator, which SQL Server parses the same way regardless of its
                        // language or DATEFORMAT setting; milliseconds are kept.
                        values += @"N'" + date.ToString("yyyy-MM-ddTHH:mm:ss.fff", CultureInfo.InvariantCulture) + @"',";
                    }//if date_changed 
                     // trans
                    if (trans_changed)
                    {
                        names += @"trans,";
                        // Escaped string; a flagged null trans joins as empty text, giving N''.
                        values += @"N'" + EscapeSql(trans) + @"',";
                    }//if trans_changed 
                     // state
                    if (state_changed)
                    {
                        names += @"state,";
                        values += @"N'" + state + @"',";
                    }//if state_changed 
                     // serverDate
                    if (serverDate_changed)
                    {
                        names += @"serverDate,";
                        // Same invariant ISO format as date.
                        values += @"N'" + serverDate.ToString("yyyy-MM-ddTHH:mm:ss.fff", CultureInfo.InvariantCulture) + @"',";
                    }//if serverDate_changed 
                     // br_id
                    if (br_id_changed)
                    {
                        names += @"br_id,";
                        values += @"N'" + br_id + @"',";
                    }//if br_id_changed 
                    if (names == "")
                        return true;
                    names = names.Substring(0, names.Length - 1);
                    values = values.Substring(0, values.Length - 1);
                    // Example with id 42, image and state 1 flagged: INSERT INTO [transactions]
                    // (id,image,state) VALUES (N'42',@img_42,N'1').
                    commandString = @"INSERT INTO [transactions] (" + names + @") VALUES (" + values + @")";
                    // parameters is non-empty exactly when image was flagged, which selects the
                    // parameterised NonQueryCommand.
                    if (parameters.Count == 0)
                    {
                        // if no image field was updated
                        if (!sqlEngine.NonQueryCommand(commandString))
                            throw (new Exception("Error in Add function, can not execute sql statement"));
                    }
                    else
                    {
                        // if image field was update - send parameters
                        if (!sqlEngine.NonQueryCommand(commandString, parameters))
                            throw (new Exception("Error in Add function, can not execute sql statement"));
                    }

                    // Synced and flags cleared only after a successful insert; oldData.image now
                    // references the same Image object as image.
                    oldData.id = id;
                    oldData.image = image;
                    oldData.date = date;
                    oldData.trans = trans;
                    oldData.state = state;
                    oldData.serverDate = serverDate;
                    oldData.br_id = br_id;
                    ResetChangesFlags();
                    //When new record is added, nested replication is performed
                    if (ClsValdaren_db1_server.replicationActive)
                        if (replicationActive)
                        {
                            // The image parameter list goes to Replicate together with the
                            // command, so the replicated INSERT has a value for @img_<id>.
                            if (parameters.Count == 0)
                            {
                                ClsValdaren_db1_server.Replicate(commandString);
                            }
                            else
                            {
                                ClsValdaren_db1_server.Replicate(commandString, parameters);
                            }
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
                goto Failed;
            Failed:
                return false;
            }
            /// <summary>
            /// Queues the INSERT, with auxpar holding the image parameter when image is flagged,
            /// and appends both for DoTransactions. oldData and flags are updated at queue time.
            /// </summary>
            public bool AddSqlCommands(ref ArrayList transactions, ref ArrayList parameters)
            {
                string commandString, names = "", values = "";
                SqlParameter prm;
                // This command's own parameter list; DoTransactions attaches it only while running
                // this INSERT.
                ArrayList auxpar = new ArrayList();
                System.IO.MemoryStream stream = new System.IO.MemoryStream();
                byte[] bytImage;
                try
                {
                    // id
                    if (id_changed)
                    {
                        names += @"id,";
                        values += @"N'" + id + @"',";
                    }//if id_changed 
                     // image
                    if (image_changed)
                    {
                        names += @"image,";
                        // The placeholder name must match the SqlParameter added to auxpar below,
                        // since DoTransactions binds by name.
                        values += "@img_" + id.ToString() + @",";
                        if (image != null)
                            image.Save(stream, ImageFormat.Bmp);
                        bytImage = stream.ToArray();
                        prm = new SqlParameter(@"@img_" + id.ToString(), SqlDbType.Image, bytImage.Length, "image");
                        prm.Value = bytImage;
                        auxpar.Add(prm);
                    }//if image_changed 
                     // date
                    if (date_changed)
                    {
                        names += @"date,";
                        values += @"N'" + date.ToString("yyyy-MM-ddTHH:mm:ss.fff", CultureInfo.InvariantCulture) + @"',";
                    }//if date_changed 
                     // trans
                    if (trans_changed)
                    {
                        names += @"trans,";
                        values += @"N'" + EscapeSql(trans) + @"',";
                    }//if trans_changed 
                     // state
                    if (state_changed)
                    {
                        names += @"state,";
                        values += @"N'" + state + @"',";
                    }//if state_changed 
                     // serverDate
                    if (serverDate_changed)
                    {
                        names += @"serverDate,";
                        values += @"N'" + serverDate.ToString("yyyy-MM-ddTHH:mm:ss.fff", CultureInfo.InvariantCulture) + @"',";
                    }//if serverDate_changed 
                     // br_id
                    if (br_id_changed)
                    {
                        names += @"br_id,";
                        values += @"N'" + br_id + @"',";
                    }//if br_id_changed 
                    if (names == "")
                        return true;
                    names = names.Substring(0, names.Length - 1);
                    values = values.Substring(0, values.Length - 1);
                    commandString = @"INSERT INTO [transactions] (" + names + @") VALUES (" + values + @")";
                    // Appended as a pair: the INSERT text and its image parameter list, or an
                    // empty list.
                    transactions.Add(commandString);
                    parameters.Add(auxpar);

                    oldData.id = id;
                    oldData.image = image;
                    oldData.date = date;
                    oldData.trans = trans;
                    oldData.state = state;
                    oldData.serverDate = serverDate;
                    oldData.br_id = br_id;
                    ResetChangesFlags();
                    //When new record is added, nested replication is performed
                    if (ClsValdaren_db1_server.replicationActive)
                        if (replicationActive)
                        {
                            // auxpar is non-empty when image was flagged, which selects the
                            // ReplicateSqlCommands overload that carries it.
                            if (auxpar.Count == 0)
                            {
                                ClsValdaren_db1_server.ReplicateSqlCommands(commandString, ref transactions, ref parameters);
                            }
                            else
                            {
                                ClsValdaren_db1_server.ReplicateSqlCommands(commandString, auxpar, ref transactions, ref parameters);
                            }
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
                goto Failed;
            Failed:
                return false;
            }
            /// <summary>
            /// Deletes the row with the current id, for example DELETE FROM [transactions] WHERE
            /// id='42'. Flags are cleared on success, and the delete is replicated when both
            /// switches are on.
            /// </summary>
            public bool Delete()
            {
                string commandString = @"DELETE FROM [transactions]" + " WHERE " +
                    @"id='" + id.ToString() + "' AND " + @" ";
                // removes the extra & sign at the end of the find condition
                commandString = commandString.Substring(0, commandString.Length - 5);
                try
                {
                    if (!sqlEngine.NonQueryCommand(commandString))
                        throw (new Exception("Error in Delete function"));
                    // The image and other values stay on the object; only the flags are cleared.
                    ResetChangesFlags();
                    if (ClsValdaren_db1_server.replicationActive)
                        if (replicationActive)
                        {
                            ClsValdaren_db1_server.Replicate(commandString);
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
                goto Failed;
            Failed:
                return false;
            }
            /// <summary>
            /// Queues the DELETE with an empty parameter list; flags stay as they are, and
            /// replication is requested when allowed.
            /// </summary>
            public bool DeleteSqlCommands(ref ArrayList transactions, ref ArrayList parameters)
            {
                string commandString = @"DELETE FROM [transactions]" + " WHERE " +
                    @"id='" + id.ToString() + "' AND " + @" ";
                // removes the extra & sign at the end of the find condition
                commandString = commandString.Substring(0, commandString.Length - 5);
                try
                {
                    transactions.Add(commandString);
                    parameters.Add(new ArrayList());
                    if (ClsValdaren_db1_server.replicationActive)
                        if (replicationActive)
                        {
                            ClsValdaren_db1_server.ReplicateSqlCommands(commandString, ref transactions, ref parameters);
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
                goto Failed;
            Failed:
                return false;
            }
            public bool Update()
            {
                string commandString = @"UPDATE [transactions] SET ";
                SqlParameter prm;
                ArrayList parameters = new ArrayList();
                System.IO.MemoryStream stream = new System.IO.MemoryStream();
                byte[] bytImage;
                string tmpCommandString;
                try
                {
                    tmpCommandString = "";

                    // udpating each field sepatately
                    // id
                    if (id_changed)
                    {
                        if (id == null)
                        {
                            tmpCommandString += @"id=null,";
                        }
                        else
                        {
                            tmpCommandString +=
                                @"id=N'" + df_id.ToString() + @"',";
                        }
                    }//if id_changed
                     // image
                    if (image_changed)
                    {
                        // With id 42 the clause is image=@img_42, bound to the parameter built
                        // below from the BMP bytes.
                        tmpCommandString += "image=@img_" + id.ToString() + @",";
                        if (image != null)
                            image.Save(stream, ImageFormat.Bmp);
                        // For a null image the stream is empty, so the column is set to a
                        // zero-length byte array.
                        bytImage = stream.ToArray();
                        prm = new SqlParameter(@"@img_" + id.ToString(), SqlDbType.Image, bytImage.Length, "image");
                        prm.Value = bytImage;
                        parameters.Add(prm);
                    }//if image_changed

                    // date
                    if (date_changed)
                    {
                        if (date == null)
                        {
                            tmpCommandString += @"date=null,";
                        }
                        else
                        {
                            tmpCommandString +=
                                @"date=N'" + df_date.ToString("yyyy-MM-ddTHH:mm:ss.fff", CultureInfo.InvariantCulture) + @"',";
                        }
                    }//if date_changed
                     // trans
                    if (trans_changed)
                    {
                        // Only trans can take the null branch here; date, serverDate, state, id
                        // and br_id are value types.
                        if (trans == null)
                        {
                            tmpCommandString += @"trans=null,";
                        }
                        else
                        {
                            tmpCommandString +=
                                @"trans=N'" + EscapeSql(df_trans) + @"',";
                        }
                    }//if trans_changed
                     // state
                    if (state_changed)
                    {
                        if (state == null)
                        {
                            tmpCommandString += @"state=null,";
                        }
                        else
                        {
                            tmpCommandString +=
                                @"state=N'" + df_state.ToString() + @"',";
                        }
                    }//if state_changed
                     // serverDate
                    if (serverDate_changed)
                    {
                        if (serverDate == null)
                        {
                            tmpCommandString += @"serverDate=null,";
                        }
                        else
                        {
                            tmpCommandString +=
                                @"serverDate=N'" + df_serverDate.ToString("yyyy-MM-ddTHH:mm:ss.fff", CultureInfo.InvariantCulture) + @"',";
                        }
                    }//if serverDate_changed
                     // br_id
                    if (br_id_changed)
                    {
                        if (br_id == null)
                        {
                            tmpCommandString += @"br_id=null,";
                        }
                        else
                        {
                            tmpCommandString +=
                                @"br_id=N'" + df_br_id.ToString() + @"',";
                        }
                    }//if br_id_changed
                    if (tmpCommandString == "")
                        return true;
                    // Example with state 2 and image flagged for id 42: UPDATE [transactions] SET
                    // image=@img_42,state=N'2' WHERE id='42' with a trailing space.
                    commandString += tmpCommandString;
                    if (commandString[commandString.Length - 1] == ',')
                        commandString = commandString.Substring(0, commandString.Length - 1);
                    tmpCommandString = " WHERE ";
                    tmpCommandString +=
                    @"id='" + df_id.ToString() + "' AND " + @" ";
                    // removes the extra & sign at the end of the find condition
                    tmpCommandString = tmpCommandString.Substring(0, tmpCommandString.Length - 5);
                    commandString += tmpCommandString;
                    // The parameterised path is taken exactly when image was flagged.
                    if (parameters.Count == 0)
                    {
                        if (!sqlEngine.NonQueryCommand(commandString))
                            throw (new Exception("Error in Update function"));
                    }
                    else
                    {
                        if (!sqlEngine.NonQueryCommand(commandString, parameters))
                            throw (new Exception("Error in Update function"));
                    }
                    // Synced and flags cleared only after the update succeeded; a failed update
                    // keeps the flags for a retry.
                    oldData.id = id;
                    oldData.image = image;
                    oldData.date = date;
                    oldData.trans = trans;
                    oldData.state = state;
                    oldData.serverDate = serverDate;
                    oldData.br_id = br_id;
                    ResetChangesFlags();
                    if (ClsValdaren_db1_server.replicationActive)
                        if (replicationActive)
                        {
                            if (parameters.Count == 0)
                            {
                                ClsValdaren_db1_server.Replicate(commandString);
                            }
                            else
                            {
                                ClsValdaren_db1_server.Replicate(commandString, parameters);
                            }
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
                goto Failed;
            Failed:
                return false;
            }
            /// <summary>
            /// Queued form of Update: the SET text plus auxpar holding the image parameter,
            /// appended together. Value columns are written without null tests, and a cleared trans
            /// joins as N''. oldData and flags are updated at queue time.
            /// </summary>
            public bool UpdateSqlCommands(ref ArrayList transactions, ref ArrayList parameters)
            {
                string commandString = @"UPDATE [transactions] SET ";
                SqlParameter prm;
                ArrayList auxpar = new ArrayList();
                System.IO.MemoryStream stream = new System.IO.MemoryStream();
                byte[] bytImage;
                string tmpCommandString;
                try
                {
                    tmpCommandString = "";

                    // udpating each field sepatately
                    // id
                    if (id_changed)
                    {
                        tmpCommandString +=
                                @"id=N'" + df_id.ToString() + @"',";
                    }//if id_changed
                     // image
                    if (image_changed)
                    {
                        // The placeholder is named after id, so id must hold its final value
                        // before this command is queued.
                        tmpCommandString += "image=@img_" + id.ToString() + @",";
                        if (image != null)
                            image.Save(stream, ImageFormat.Bmp);
                        bytImage = stream.ToArray();
                        prm = new SqlParameter(@"@img_" + id.ToString(), SqlDbType.Image, bytImage.Length, "image");
                        prm.Value = bytImage;
                        // Only the image parameter ever goes into auxpar; the other columns travel
                        // as literals in the text.
                        auxpar.Add(prm);
                    }//if image_changed

                    // date
                    if (date_changed)
                    {
                        tmpCommandString +=
                                @"date=N'" + df_date.ToString("yyyy-MM-ddTHH:mm:ss.fff", CultureInfo.InvariantCulture) + @"',";
                    }//if date_changed
                     // trans
                    if (trans_changed)
                    {
                        tmpCommandString +=
                                @"trans=N'" + EscapeSql(df_trans) + @"',";
                    }//if trans_changed
                     // state
                    if (state_changed)
                    {
                        tmpCommandString +=
                                @"state=N'" + df_state.ToString() + @"',";
                    }//if state_changed
                     // serverDate
                    if (serverDate_changed)
                    {
                        tmpCommandString +=
                                @"serverDate=N'" + df_serverDate.ToString("yyyy-MM-ddTHH:mm:ss.fff", CultureInfo.InvariantCulture) + @"',";
                    }//if serverDate_changed
                     // br_id
                    if (br_id_changed)
                    {
                        tmpCommandString +=
                                @"br_id=N'" + df_br_id.ToString() + @"',";
                    }//if br_id_changed
                    if (tmpCommandString == "")
                        return true;
                    commandString += tmpCommandString;
                    if (commandString[commandString.Length - 1] == ',')
                        commandString = commandString.Substring(0, commandString.Length - 1);
                    tmpCommandString = " WHERE ";
                    tmpCommandString +=
                    @"id='" + df_id.ToString() + "' AND " + @" ";
                    // removes the extra & sign at the end of the find condition
                    tmpCommandString = tmpCommandString.Substring(0, tmpCommandString.Length - 5);
                    commandString += tmpCommandString;
                    // Appended as a pair, so DoTransactions binds auxpar only to this UPDATE.
                    transactions.Add(commandString);
                    parameters.Add(auxpar);

                    // The object treats the update as done from this point, although
                    // DoTransactions has not yet run it.
                    oldData.id = id;
                    oldData.image = image;
                    oldData.date = date;
                    oldData.trans = trans;
                    oldData.state = state;
                    oldData.serverDate = serverDate;
                    oldData.br_id = br_id;
                    ResetChangesFlags();
                    if (ClsValdaren_db1_server.replicationActive)
                        if (replicationActive)
                        {
                            if (auxpar.Count == 0)
                            {
                                ClsValdaren_db1_server.ReplicateSqlCommands(commandString, ref transactions, ref parameters);
                            }
                            else
                            {
                                ClsValdaren_db1_server.ReplicateSqlCommands(commandString, auxpar, ref transactions, ref parameters);
                            }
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
                goto Failed;
            Failed:
                return false;
            }
            /// <summary>
            /// Static readers for [transactions], image decoding included, able to set the private
            /// oldData of the objects they create.
            /// </summary>
            public static class Functions
            {
                // generic get/getfirst/getnext/getprevious/getlast function
                // get function
                public static bool GetRecord(string condition, out ClsTransactions transactions)
                {
                    // Static form of GetRecord(condition), with a per-call engine; first match or
                    // null.
                    transactions = new ClsTransactions();
                    string sqlString = @"SELECT * FROM [transactions]";
                    sqlString += " WHERE " + condition;

                    SqlEngine sqlEngine;
                    SqlDataReader dr;
                    try
                    {
                        sqlEngine = new SqlEngine(connectionString);
                        if (!sqlEngine.ReadData(sqlString, out dr))
                            throw (new Exception("Error in Get function"));
                        if (dr.Read())
                        {

                            if (!Convert.IsDBNull(dr["id"]))
                            {
                                transactions.id = Convert.ToInt64(dr["id"].ToString());
                            }
                            else
                            {
                                transactions.id = 0;
                            }
                            transactions.oldData.id = transactions.id;

                            if (!Convert.IsDBNull(dr["image"]))
                            {
                                try
                                {
                                    transactions.image = (Image.FromStream(new MemoryStream((byte[])dr["image"])));
                                }
                                catch (ArgumentException ex1)
                                {
                                    transactions.image = null;
                                    transactions.oldData.image = null;
                                }
                            }
                            else
                            {
                                transactions.image = null;
                            }
                            transactions.oldData.image = transactions.image;

                            if (!Convert.IsDBNull(dr["date"]))
                            {
                                transactions.date = Convert.ToDateTime(dr["date"].ToString());
                            }
                            else
                            {
                                transactions.date = new DateTime();
                            }
                            transactions.oldData.date = transactions.date;

                            if (!Convert.IsDBNull(dr["trans"]))
                            {
                                transactions.trans = Convert.ToString(dr["trans"].ToString());
                            }
                            else
                            {
                                transactions.trans = null;
                            }
                            transactions.oldData.trans = transactions.trans;

                            if (!Convert.IsDBNull(dr["state"]))
                            {
                                transactions.state = Convert.ToByte(dr["state"].ToString());
                            }
                            else
                            {
                                transactions.state = 0;
                            }
                            transactions.oldData.state = transactions.state;

                            if (!Convert.IsDBNull(dr["serverDate"]))
                            {
                                transactions.serverDate = Convert.ToDateTime(dr["serverDate"].ToString());
                            }
                            else
                            {
                                transactions.serverDate = new DateTime();
                            }
                            transactions.oldData.serverDate = transactions.serverDate;

                            if (!Convert.IsDBNull(dr["br_id"]))
                            {
                                transactions.br_id = Convert.ToInt16(dr["br_id"].ToString());
                            }
                            else
                            {
                                transactions.br_id = 0;
                            }
                            transactions.oldData.br_id = transactions.br_id;

                            transactions.ResetChangesFlags();
                        }
                        else
                        {
                            transactions = null;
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
                    goto Failed;
                Failed:
                    transactions = null;
                    return false;
                }
                /// <summary>
                /// Static form of GetRecords through the shared engine; undecodable images become
                /// null per row.
                /// </summary>
                public static bool GetRecords(string condition, out ArrayList transactionsRecords)
                {
                    transactionsRecords = new ArrayList();
                    ClsTransactions tmpClsTransactions;
                    string sqlString = @"SELECT * FROM [transactions]";
                    sqlString += " WHERE " + condition;
                    SqlDataReader dr;
                    try
                    {
                        if (!sqlEngine.ReadData(sqlString, out dr))
                            throw (new Exception("Error in Get function"));
                        while (dr.Read())
                        {
                            tmpClsTransactions = new ClsTransactions();

                            if (!Convert.IsDBNull(dr["id"]))
                            {
                                tmpClsTransactions.id = Convert.ToInt64(dr["id"].ToString());
                            }
                            else
                            {
                                tmpClsTransactions.id = 0;
                            }
                            tmpClsTransactions.oldData.id = tmpClsTransactions.id;

                            if (!Convert.IsDBNull(dr["image"]))
                            {
                                try
                                {
                                    tmpClsTransactions.image = (Image.FromStream(new MemoryStream((byte[])dr["image"])));
                                }
                                catch (ArgumentException ex1)
                                {
                                    tmpClsTransactions.image = null;
                                    tmpClsTransactions.oldData.image = null;
                                }
                            }
                            else
                            {
                                tmpClsTransactions.image = null;
                            }
                            tmpClsTransactions.oldData.image = tmpClsTransactions.image;

                            if (!Convert.IsDBNull(dr["date"]))
                            {
                                tmpClsTransactions.date = Convert.ToDateTime(dr["date"].ToString());
                            }
                            else
                            {
                                tmpClsTransactions.date = new DateTime();
                            }
                            tmpClsTransactions.oldData.date = tmpClsTransactions.date;

                            if (!Convert.IsDBNull(dr["trans"]))
                            {
                                tmpClsTransactions.trans = Convert.ToString(dr["trans"].ToString());
                            }
                            else
                            {
                                tmpClsTransactions.trans = null;
                            }
                            tmpClsTransactions.oldData.trans = tmpClsTransactions.trans;

                            if (!Convert.IsDBNull(dr["state"]))
                            {
                                tmpClsTransactions.state = Convert.ToByte(dr["state"].ToString());
                            }
                            else
                            {
                                tmpClsTransactions.state = 0;
                            }
                            tmpClsTransactions.oldData.state = tmpClsTransactions.state;

                            if (!Convert.IsDBNull(dr["serverDate"]))
                            {
                                tmpClsTransactions.serverDate = Convert.ToDateTime(dr["serverDate"].ToString());
                            }
                            else
                            {
                                tmpClsTransactions.serverDate = new DateTime();
                            }
                            tmpClsTransactions.oldData.serverDate = tmpClsTransactions.serverDate;

                            if (!Convert.IsDBNull(dr["br_id"]))
                            {
                                tmpClsTransactions.br_id = Convert.ToInt16(dr["br_id"].ToString());
                            }
                            else
                            {
                                tmpClsTransactions.br_id = 0;
                            }
                            tmpClsTransactions.oldData.br_id = tmpClsTransactions.br_id;

                            tmpClsTransactions.ResetChangesFlags();

                            transactionsRecords.Add(tmpClsTransactions);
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
                    goto Failed;
                Failed:
                    return false;
                }
                // getall function
                public static bool GetAll(out ArrayList transactionsRecords)
                {
                    // Static form of GetAll through the shared engine.
                    transactionsRecords = new ArrayList();
                    ClsTransactions tmpClsTransactions;
                    string sqlString = @"SELECT * FROM [transactions]";
                    SqlDataReader dr;
                    try
                    {
                        if (!sqlEngine.ReadData(sqlString, out dr))
                            throw (new Exception("Error in Get function"));
                        while (dr.Read())
                        {
                            tmpClsTransactions = new ClsTransactions();

                            if (!Convert.IsDBNull(dr["id"]))
                            {
                                tmpClsTransactions.id = Convert.ToInt64(dr["id"].ToString());
                            }
                            else
                            {
                                tmpClsTransactions.id = 0;
                            }
                            tmpClsTransactions.oldData.id = tmpClsTransactions.id;

                            if (!Convert.IsDBNull(dr["image"]))
                            {
                                try
                                {
                                    tmpClsTransactions.image = (Image.FromStream(new MemoryStream((byte[])dr["image"])));
                                }
                                catch (ArgumentException ex1)
                                {
                                    tmpClsTransactions.image = null;
                                    tmpClsTransactions.oldData.image = null;
                                }//try
                            }
                            else
                            {
                                tmpClsTransactions.image = null;
                            }//if (!Convert.IsDBNull(dr["image"]))
                            tmpClsTransactions.oldData.image = tmpClsTransactions.image;

                            if (!Convert.IsDBNull(dr["date"]))
                            {
                                tmpClsTransactions.date = Convert.ToDateTime(dr["date"].ToString());
                            }
                            else
                            {
                                tmpClsTransactions.date = new DateTime();
                            }
                            tmpClsTransactions.oldData.date = tmpClsTransactions.date;

                            if (!Convert.IsDBNull(dr["trans"]))
                            {
                                tmpClsTransactions.trans = Convert.ToString(dr["trans"].ToString());
                            }
                            else
                            {
                                tmpClsTransactions.trans = null;
                            }
                            tmpClsTransactions.oldData.trans = tmpClsTransactions.trans;

                            if (!Convert.IsDBNull(dr["state"]))
                            {
                                tmpClsTransactions.state = Convert.ToByte(dr["state"].ToString());
                            }
                            else
                            {
                                tmpClsTransactions.state = 0;
                            }
                            tmpClsTransactions.oldData.state = tmpClsTransactions.state;

                            if (!Convert.IsDBNull(dr["serverDate"]))
                            {
                                tmpClsTransactions.serverDate = Convert.ToDateTime(dr["serverDate"].ToString());
                            }
                            else
                            {
                                tmpClsTransactions.serverDate = new DateTime();
                            }
                            tmpClsTransactions.oldData.serverDate = tmpClsTransactions.serverDate;

                            if (!Convert.IsDBNull(dr["br_id"]))
                            {
                                tmpClsTransactions.br_id = Convert.ToInt16(dr["br_id"].ToString());
                            }
                            else
                            {
                                tmpClsTransactions.br_id = 0;
                            }
                            tmpClsTransactions.oldData.br_id = tmpClsTransactions.br_id;

                            tmpClsTransactions.ResetChangesFlags();

                            transactionsRecords.Add(tmpClsTransactions);
                        }
                        dr.Close();
                        if (transactionsRecords.Count == 0)
                            tmpClsTransactions = null;
                        return true;
                    }
                    catch (Exception ex)
                    {
                        if (debugMode)
                            MessageBox.Show(ex.Message);
                        if (debugExceptionsMode)
                            throw ex;
                    }
                    goto Failed;
                Failed:
                    return false;
                }
            }
        }//ClsTransactions
        /// <summary>
        /// Kinds of row write, with explicit values starting at 1 so that 0 matches no member.
        /// </summary>
        public enum RowOperations
        {
            Add = 1,
            Delete = 2,
            Update = 3,
        };
    }
}
