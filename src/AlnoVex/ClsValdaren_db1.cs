/*
 * Holds the static data-access layer for the Valdaren_db1 database: a shared connection string and
 * SqlEngine, audit and debug switches, table-name constants, a row mapper for the acc_transactions
 * table, transactional batch execution and an error log file. ClsAcc_transactions runs SELECT
 * statements through SqlEngine.ReadData and copies each column into its properties. Each loader
 * also stores the value in oldData and then clears the change flags, so a freshly loaded object
 * looks unchanged. Key lookups build their WHERE clause from the acctr_acc_id and acctr_tr_id
 * fields, so those must be set first. Most catch blocks turn a failure into a false return, show a
 * message box when debugMode is on and rethrow when debugExceptionsMode is on.
 */
using System;
using System.Collections;
using System.Data;
using System.Windows.Forms;
using System.Data.SqlClient;
using GenericDBEngine;
using System.IO;
#pragma warning disable IDE1006 // Naming Styles
namespace AlnoVex
{
    #region Global
    public static partial class ClsValdaren_db1
    {
        #region static constructor
        /// <summary>
        /// Starting connection string read by the shared sqlEngine initializer and, at call time,
        /// by every method that opens its own SqlEngine or SqlConnection. Assign it through
        /// ConnectionString rather than the field, or the shared engine keeps using the old value.
        /// </summary>
        static string connectionString = "Data Source=\".\";Initial Catalog=Valdaren_db1;Integrated Security=False;User Id=sa;Password=YOUR_PASSWORD;";
        public static string ConnectionString
        {
            get { return connectionString; }
            // Rebuilds the shared engine on every assignment, so GetRecords, GetAll and
            // DependanciesExist switch to the new database along with the methods that read
            // connectionString directly.
            set
            {
                connectionString = value;
                sqlEngine = new SqlEngine(connectionString);
            }

        }
        /// <summary>
        /// An explicit static constructor, even an empty one, makes the runtime run the static
        /// field initializers exactly when the class is first used, not at an earlier unspecified
        /// point.
        /// </summary>
        static ClsValdaren_db1() { }
        #endregion

        #region Global variables
        /// <summary>
        /// Static initializers in one file run in textual order, so this runs after
        /// connectionString has its value; moving it above that declaration would build the engine
        /// from null.
        /// </summary>
        public static SqlEngine sqlEngine = new SqlEngine(connectionString);
        /// <summary>
        /// Set by AuditActivate; AuditDeactivate clears only the audit flag and leaves this id as
        /// it was.
        /// </summary>
        public static long auditUserId = 0;
        /// <summary>
        /// Switched on only by a successful AuditActivate call and off by AuditDeactivate.
        /// </summary>
        static bool audit = false;
        public static bool replicationActive = true;
        /// <summary>
        /// When true, the catch blocks rethrow the caught exception instead of returning false; if
        /// debugMode is also true, the message box appears first and the rethrow follows.
        /// </summary>
        public static bool debugExceptionsMode = false;
        public static bool debugMode = false;
        /// <summary>
        /// Prefix format for log entries; hours, minutes and seconds are separated by dots rather
        /// than colons.
        /// </summary>
        static string formatFileTimeStamp = "yyyy-MM-dd HH.mm.ss";
        /// <summary>
        /// The log sits in the application's startup folder, so its location moves with the
        /// executable.
        /// </summary>
        static string logFile = Application.StartupPath + "\\octopus.log";
        /// <summary>
        /// Ids below 1 raise an exception that is caught right here, so with both debug switches
        /// off an invalid id is ignored silently and the previous audit state and user id stay in
        /// place.
        /// </summary>
        public static void AuditActivate(long userId)
        {
            try
            {
                if (userId < 1)
                    throw new Exception("Invalid user id");
                auditUserId = userId;
                audit = true;
            }
            catch (Exception e)
            {
                if (debugMode)
                    MessageBox.Show(e.Message);
                if (debugExceptionsMode)
                    throw e;
            }
        }
        /// <summary>
        /// Same check as the long overload; the int widens to long when stored in auditUserId.
        /// </summary>
        public static void AuditActivate(int userId)
        {
            try
            {
                if (userId < 1)
                    throw new Exception("Invalid user id");
                auditUserId = userId;
                audit = true;
            }
            catch (Exception e)
            {
                if (debugMode)
                    MessageBox.Show(e.Message);
                if (debugExceptionsMode)
                    throw e;
            }
        }
        /// <summary>
        /// Same check again for short ids; zero and negative values leave auditing unchanged.
        /// </summary>
        public static void AuditActivate(short userId)
        {
            try
            {
                if (userId < 1)
                    throw new Exception("Invalid user id");
                auditUserId = userId;
                audit = true;
            }
            catch (Exception e)
            {
                if (debugMode)
                    MessageBox.Show(e.Message);
                if (debugExceptionsMode)
                    throw e;
            }
        }
        public static void AuditDeactivate()
        {
            audit = false;
        }
        #endregion

        #region Table names static class
        /// <summary>
        /// Each getter returns its table's name spelled exactly like the property, case included,
        /// so callers can build SQL without typing table names as literals.
        /// </summary>
        public static class Table_Names
        {
            public static string acc_transactions
            {
                get
                {
                    return "acc_transactions";
                }
            }
            public static string Account_Guide
            {
                get
                {
                    return "Account_Guide";
                }
            }
            public static string Account_Notes
            {
                get
                {
                    return "Account_Notes";
                }
            }
            public static string accounts
            {
                get
                {
                    return "accounts";
                }
            }
            public static string acct_parents
            {
                get
                {
                    return "acct_parents";
                }
            }
            public static string acctentity
            {
                get
                {
                    return "acctentity";
                }
            }
            public static string alert
            {
                get
                {
                    return "alert";
                }
            }
            public static string Annual_Accounts
            {
                get
                {
                    return "Annual_Accounts";
                }
            }
            public static string Attribute_values
            {
                get
                {
                    return "Attribute_values";
                }
            }
            public static string Attributes
            {
                get
                {
                    return "Attributes";
                }
            }
            public static string audit_actions
            {
                get
                {
                    return "audit_actions";
                }
            }
            public static string audit_logs
            {
                get
                {
                    return "audit_logs";
                }
            }
            public static string branch
            {
                get
                {
                    return "branch";
                }
            }
            public static string branch_items
            {
                get
                {
                    return "branch_items";
                }
            }
            public static string Cheque_Details
            {
                get
                {
                    return "Cheque_Details";
                }
            }
            public static string client
            {
                get
                {
                    return "client";
                }
            }
            public static string employee
            {
                get
                {
                    return "employee";
                }
            }
            public static string Group_item
            {
                get
                {
                    return "Group_item";
                }
            }
            public static string Invoice_Items
            {
                get
                {
                    return "Invoice_Items";
                }
            }
            public static string Invoices
            {
                get
                {
                    return "Invoices";
                }
            }
            public static string item
            {
                get
                {
                    return "item";
                }
            }
            public static string item_AddRemove
            {
                get
                {
                    return "item_AddRemove";
                }
            }
            public static string Item_attribute_values
            {
                get
                {
                    return "Item_attribute_values";
                }
            }
            public static string Item_attributes
            {
                get
                {
                    return "Item_attributes";
                }
            }
            public static string Item_image
            {
                get
                {
                    return "Item_image";
                }
            }
            public static string Item_Type
            {
                get
                {
                    return "Item_Type";
                }
            }
            public static string lookup_titles
            {
                get
                {
                    return "lookup_titles";
                }
            }
            public static string lookup_values
            {
                get
                {
                    return "lookup_values";
                }
            }
            public static string Notes
            {
                get
                {
                    return "Notes";
                }
            }
            /// <summary>
            /// ORDER is a reserved word in T-SQL, so raw SQL using this name needs it bracketed as
            /// [order], the same way this class brackets [acc_transactions].
            /// </summary>
            public static string order
            {
                get
                {
                    return "order";
                }
            }
            public static string Order_emp
            {
                get
                {
                    return "Order_emp";
                }
            }
            public static string Order_Invoice
            {
                get
                {
                    return "Order_Invoice";
                }
            }
            public static string order_items
            {
                get
                {
                    return "order_items";
                }
            }
            public static string payment
            {
                get
                {
                    return "payment";
                }
            }
            public static string permission
            {
                get
                {
                    return "permission";
                }
            }
            public static string Registery
            {
                get
                {
                    return "Registery";
                }
            }
            public static string rel_item
            {
                get
                {
                    return "rel_item";
                }
            }
            public static string Relocation
            {
                get
                {
                    return "Relocation";
                }
            }
            public static string Server_registery
            {
                get
                {
                    return "Server_registery";
                }
            }
            public static string ship_items
            {
                get
                {
                    return "ship_items";
                }
            }
            public static string shipment
            {
                get
                {
                    return "shipment";
                }
            }
            public static string supplier
            {
                get
                {
                    return "supplier";
                }
            }
            public static string tempTrans
            {
                get
                {
                    return "tempTrans";
                }
            }
            public static string titles
            {
                get
                {
                    return "titles";
                }
            }
            public static string tmp_shipment
            {
                get
                {
                    return "tmp_shipment";
                }
            }
            public static string transactions
            {
                get
                {
                    return "transactions";
                }
            }
            public static string triggered_order
            {
                get
                {
                    return "triggered_order";
                }
            }
            public static string triggered_order_items
            {
                get
                {
                    return "triggered_order_items";
                }
            }
            public static string idregistery
            {
                get
                {
                    return "idregistery";
                }
            }
        }
        #endregion

        #region ClsAcc_transactions

        public partial class ClsAcc_transactions

        {
            /// <summary>
            /// Backing fields for the mapped columns. acctr_acc_id and acctr_tr_id together form
            /// the key that the parameterless GetRecord overloads put in their WHERE clause.
            /// </summary>
            short df_acctr_acc_id;
            long df_acctr_tr_id;
            /// <summary>
            /// Nullable because the loaders map a database NULL in acctr_posted to null, while the
            /// other columns map NULL to 0.
            /// </summary>
            short? df_acctr_posted = null;
            float df_acctr_CreditAmount;
            float df_acctr_DebitAmount;
            string basicQueryString = "SELECT * FROM [acc_transactions]";
            /// <summary>
            /// SQL queries that DependanciesExist runs in list order; callers fill it, and each
            /// entry must be a string because the loop casts every item.
            /// </summary>
            public ArrayList relationshipChecks = new ArrayList();
            #region change flags
            /// <summary>
            /// Each setter sets its flag, except acctr_posted, which sets it only when the value
            /// differs from oldData. ResetChangesFlags clears them all at the end of every load.
            /// </summary>
            bool acctr_acc_id_changed = false;
            bool acctr_tr_id_changed = false;
            bool acctr_posted_changed = false;
            bool acctr_CreditAmount_changed = false;
            bool acctr_DebitAmount_changed = false;
            #endregion
            #region audit flags

            bool audit_acctr_acc_id = false;
            bool audit_acctr_tr_id = false;
            bool audit_acctr_posted = false;
            bool audit_acctr_CreditAmount = false;
            bool audit_acctr_DebitAmount = false;
            #endregion


            public ClsAcc_transactions()
            {

            }


            /// <summary>
            /// Goes through the property setters, so both key change flags are set and oldData
            /// receives the two key values.
            /// </summary>
            public ClsAcc_transactions(short acctr_acc_id, long acctr_tr_id)
            {
                this.acctr_acc_id = acctr_acc_id;
                this.acctr_tr_id = acctr_tr_id;
            }

            /// <summary>
            /// The return value reports whether the checks ran without error; the out value reports
            /// whether any check found rows. The loop stops at the first check that finds data. If
            /// no check finds data, the out value is the false left by the last DataExists call. If
            /// DataExists reports a failure, the method returns false at once, and the out value is
            /// whatever that call left.
            /// </summary>
            public bool DependanciesExist(out bool dependancyExists)
            {
                // Starting at true means an empty relationshipChecks list reports that a
                // dependency exists and returns true.
                dependancyExists = true;
                try
                {
                    foreach (string check in relationshipChecks)
                    {
                        if (!sqlEngine.DataExists(check, out dependancyExists))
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
                return false;
            }

            #region generic functions
            /// <summary>
            /// Returns the table name, so the object prints as its table.
            /// </summary>
            public override string ToString()
            {
                return "acc_transactions";
            }
            #endregion

            #region Properties
            public string BasicQueryString
            {
                get { return basicQueryString; }
                set { basicQueryString = value; }
            }

            /// <summary>
            /// This setter, like those for acctr_tr_id, CreditAmount and DebitAmount, marks the
            /// column changed and copies the value into oldData on every assignment, even when the
            /// value is the same.
            /// </summary>
            public short acctr_acc_id
            {
                get
                {
                    return df_acctr_acc_id;
                }
                set
                {
                    df_acctr_acc_id = value;
                    oldData.acctr_acc_id = value;
                    acctr_acc_id_changed = true;
                }
            }

            public long acctr_tr_id
            {
                get
                {
                    return df_acctr_tr_id;
                }
                set
                {
                    df_acctr_tr_id = value;
                    oldData.acctr_tr_id = value;
                    acctr_tr_id_changed = true;
                }
            }
            public short? acctr_posted
            {
                get
                {
                    return df_acctr_posted;
                }
                set
                {
                    // Unlike the other setters, this one acts only when the value differs from
                    // what oldData holds. Lifted comparison treats null and null as equal and null
                    // and 0 as different, so assigning 0 over null counts as a change.
                    if (oldData.acctr_posted != value)
                    {
                        df_acctr_posted = value;
                        oldData.acctr_posted = value;
                        acctr_posted_changed = true;
                    }
                }
            }

            /// <summary>
            /// Stored as float, which keeps about seven significant digits of the column value.
            /// </summary>
            public float acctr_CreditAmount
            {
                get
                {
                    return df_acctr_CreditAmount;
                }
                set
                {
                    df_acctr_CreditAmount = value;
                    oldData.acctr_CreditAmount = value;
                    acctr_CreditAmount_changed = true;
                }
            }

            public float acctr_DebitAmount
            {
                get
                {
                    return df_acctr_DebitAmount;
                }
                set
                {
                    df_acctr_DebitAmount = value;
                    oldData.acctr_DebitAmount = value;
                    acctr_DebitAmount_changed = true;
                }
            }
            #region old data
            /// <summary>
            /// Receives a copy of every value written through the setters and loaders;
            /// acctr_posted's setter compares against it.
            /// </summary>
            OldData oldData = new OldData();
            #endregion
            #endregion

            #region generic functions

            /// <summary>
            /// Every loader calls this last, because assigning columns through the setters sets the
            /// flags as it goes.
            /// </summary>
            public void ResetChangesFlags()
            {
                acctr_acc_id_changed = false;
                acctr_tr_id_changed = false;
                acctr_posted_changed = false;
                acctr_CreditAmount_changed = false;
                acctr_DebitAmount_changed = false;
            }
            /// <summary>
            /// Reads one row from a reader the caller owns and leaves it open, moving it forward
            /// one row per call, so calling it repeatedly walks a result set. It returns true with
            /// a null record when the reader has no more rows, and false with a null record if
            /// mapping throws.
            /// </summary>
            public bool GetRecord(SqlDataReader dr, out ClsAcc_transactions acc_transactions)
            {
                acc_transactions = new ClsAcc_transactions();
                try
                {
                    if (dr.Read())
                    {
                        // Each value goes through ToString and then Convert, both in the current
                        // culture, so the text round-trips. DBNull becomes 0 here and for every
                        // column except acctr_posted.
                        if (!Convert.IsDBNull(dr["acctr_acc_id"]))
                            acc_transactions.acctr_acc_id = Convert.ToInt16(dr["acctr_acc_id"].ToString());
                        else acc_transactions.acctr_acc_id = 0;
                        acc_transactions.oldData.acctr_acc_id = acc_transactions.acctr_acc_id;

                        if (!Convert.IsDBNull(dr["acctr_tr_id"]))
                            acc_transactions.acctr_tr_id = Convert.ToInt64(dr["acctr_tr_id"].ToString());
                        else acc_transactions.acctr_tr_id = 0;
                        acc_transactions.oldData.acctr_tr_id = acc_transactions.acctr_tr_id;

                        if (!Convert.IsDBNull(dr["acctr_posted"]))
                            acc_transactions.acctr_posted = Convert.ToInt16(dr["acctr_posted"].ToString());
                        else acc_transactions.acctr_posted = null;
                        acc_transactions.oldData.acctr_posted = acc_transactions.acctr_posted;

                        if (!Convert.IsDBNull(dr["acctr_CreditAmount"]))
                            acc_transactions.acctr_CreditAmount = Convert.ToSingle(dr["acctr_CreditAmount"].ToString());
                        else acc_transactions.acctr_CreditAmount = 0;
                        acc_transactions.oldData.acctr_CreditAmount = acc_transactions.acctr_CreditAmount;

                        if (!Convert.IsDBNull(dr["acctr_DebitAmount"]))
                            acc_transactions.acctr_DebitAmount = Convert.ToSingle(dr["acctr_DebitAmount"].ToString());
                        else acc_transactions.acctr_DebitAmount = 0;
                        acc_transactions.oldData.acctr_DebitAmount = acc_transactions.acctr_DebitAmount;

                        acc_transactions.ResetChangesFlags();
                    }
                    else
                        acc_transactions = null;

                    // True also covers the no-row case; callers tell the cases apart by checking
                    // the out value for null.
                    return true;

                }
                catch (Exception ex)
                {
                    if (debugMode)
                        MessageBox.Show(ex.Message);
                    if (debugExceptionsMode)
                        throw ex;
                }
                // Reached only after a caught exception with debugExceptionsMode off; any partly
                // filled object is discarded.
                acc_transactions = null;
                return false;

            }
            /// <summary>
            /// The condition goes in unchanged after WHERE, so it must be a complete predicate and
            /// may carry a trailing ORDER BY, as GetNext and GetPrevious pass. Only the first
            /// returned row is mapped. A missing row gives true with a null record.
            /// </summary>
            public bool GetRecord(string condition, out ClsAcc_transactions acc_transactions)
            {
                string sqlString = "SELECT * FROM [acc_transactions]";

                sqlString = sqlString + " WHERE " + condition;
                acc_transactions = new ClsAcc_transactions();

                try
                {

                    // A new engine is built per call from the current connectionString instead of
                    // using the shared sqlEngine.
                    SqlEngine engine = new SqlEngine(connectionString);
                    if (!engine.ReadData(sqlString, out SqlDataReader dr))
                        throw new Exception("Error in Get function");

                    if (dr.Read())
                    {
                        if (!Convert.IsDBNull(dr["acctr_acc_id"]))
                            acc_transactions.acctr_acc_id = Convert.ToInt16(dr["acctr_acc_id"].ToString());
                        else acc_transactions.acctr_acc_id = 0;
                        acc_transactions.oldData.acctr_acc_id = acc_transactions.acctr_acc_id;

                        if (!Convert.IsDBNull(dr["acctr_tr_id"]))
                            acc_transactions.acctr_tr_id = Convert.ToInt64(dr["acctr_tr_id"].ToString());
                        else acc_transactions.acctr_tr_id = 0;
                        acc_transactions.oldData.acctr_tr_id = acc_transactions.acctr_tr_id;

                        if (!Convert.IsDBNull(dr["acctr_posted"]))
                            acc_transactions.acctr_posted = Convert.ToInt16(dr["acctr_posted"].ToString());
                        else acc_transactions.acctr_posted = null;
                        acc_transactions.oldData.acctr_posted = acc_transactions.acctr_posted;

                        if (!Convert.IsDBNull(dr["acctr_CreditAmount"]))
                            acc_transactions.acctr_CreditAmount = Convert.ToSingle(dr["acctr_CreditAmount"].ToString());
                        else acc_transactions.acctr_CreditAmount = 0;
                        acc_transactions.oldData.acctr_CreditAmount = acc_transactions.acctr_CreditAmount;

                        if (!Convert.IsDBNull(dr["acctr_DebitAmount"]))
                            acc_transactions.acctr_DebitAmount = Convert.ToSingle(dr["acctr_DebitAmount"].ToString());
                        else acc_transactions.acctr_DebitAmount = 0;
                        acc_transactions.oldData.acctr_DebitAmount = acc_transactions.acctr_DebitAmount;

                        acc_transactions.ResetChangesFlags();
                    }
                    else
                        acc_transactions = null;

                    // The reader is closed only on this success path; after an exception it is not
                    // closed here.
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
                acc_transactions = null;
                return false;
            }
            /// <summary>
            /// Loads the row matching this instance's key into the instance itself, overwriting all
            /// five columns. Unlike the out overloads, a missing row counts as a failure and
            /// returns false, or rethrows when debugExceptionsMode is on.
            /// </summary>
            public bool GetRecord()
            {
                string condition = " WHERE ";
                condition = condition + "acctr_acc_id='" + df_acctr_acc_id.ToString() + "' AND ";
                condition = condition + "acctr_tr_id='" + df_acctr_tr_id.ToString() + "' AND ";

                // Removing the last five characters drops the trailing " AND ". For example, key 5
                // and 12 give " WHERE acctr_acc_id='5' AND acctr_tr_id='12' AND ", which becomes "
                // WHERE acctr_acc_id='5' AND acctr_tr_id='12'". SQL Server converts the quoted
                // numbers implicitly to the column types.
                condition = condition.Substring(0, condition.Length - 5);
                string sqlString = "SELECT * FROM [acc_transactions]" + condition;
                try
                {
                    SqlEngine engine = new SqlEngine(connectionString);
                    if (!engine.ReadData(sqlString, out SqlDataReader dr))
                        throw new Exception("Error in Get function");

                    if (dr.Read())
                    {
                        // Assigning through the setters sets the change flags; the
                        // ResetChangesFlags call after the last column clears them again.
                        if (!Convert.IsDBNull(dr["acctr_acc_id"]))
                            acctr_acc_id = Convert.ToInt16(dr["acctr_acc_id"].ToString());
                        else acctr_acc_id = 0;
                        oldData.acctr_acc_id = acctr_acc_id;

                        if (!Convert.IsDBNull(dr["acctr_tr_id"]))
                            acctr_tr_id = Convert.ToInt64(dr["acctr_tr_id"].ToString());
                        else acctr_tr_id = 0;
                        oldData.acctr_tr_id = acctr_tr_id;

                        if (!Convert.IsDBNull(dr["acctr_posted"]))
                            acctr_posted = Convert.ToInt16(dr["acctr_posted"].ToString());
                        else acctr_posted = null;
                        oldData.acctr_posted = acctr_posted;

                        if (!Convert.IsDBNull(dr["acctr_CreditAmount"]))
                            acctr_CreditAmount = Convert.ToSingle(dr["acctr_CreditAmount"].ToString());
                        else acctr_CreditAmount = 0;
                        oldData.acctr_CreditAmount = acctr_CreditAmount;

                        if (!Convert.IsDBNull(dr["acctr_DebitAmount"]))
                            acctr_DebitAmount = Convert.ToSingle(dr["acctr_DebitAmount"].ToString());
                        else acctr_DebitAmount = 0;
                        oldData.acctr_DebitAmount = acctr_DebitAmount;

                        ResetChangesFlags();
                    }
                    else
                    {
                        // Closed before throwing, because the catch block does not close the
                        // reader.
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
                return false;
            }
            /// <summary>
            /// Same key lookup as the parameterless overload, but the row goes into a new object
            /// and this instance stays untouched. A missing row returns true with a null record
            /// instead of failing.
            /// </summary>
            public bool GetRecord(out ClsAcc_transactions acc_transactions)
            {

                string condition = " WHERE ";
                condition = condition + "acctr_acc_id='" + df_acctr_acc_id.ToString() + "' AND ";
                condition = condition + "acctr_tr_id='" + df_acctr_tr_id.ToString() + "' AND ";
                condition = condition.Substring(0, condition.Length - 5);

                // Starts from the key values; the mapping below overwrites them with the row's own
                // values when a row is found.
                acc_transactions = new ClsAcc_transactions(df_acctr_acc_id, df_acctr_tr_id);

                string sqlString = "SELECT * FROM [acc_transactions]" + condition;
                try
                {
                    SqlEngine engine = new SqlEngine(connectionString);
                    if (!engine.ReadData(sqlString, out SqlDataReader dr))
                        throw new Exception("Error in Get function");
                    if (dr.Read())
                    {
                        if (!Convert.IsDBNull(dr["acctr_acc_id"]))
                            acc_transactions.acctr_acc_id = Convert.ToInt16(dr["acctr_acc_id"].ToString());
                        else acc_transactions.acctr_acc_id = 0;
                        acc_transactions.oldData.acctr_acc_id = acc_transactions.acctr_acc_id;

                        if (!Convert.IsDBNull(dr["acctr_tr_id"]))
                            acc_transactions.acctr_tr_id = Convert.ToInt64(dr["acctr_tr_id"].ToString());
                        else acc_transactions.acctr_tr_id = 0;
                        acc_transactions.oldData.acctr_tr_id = acc_transactions.acctr_tr_id;

                        if (!Convert.IsDBNull(dr["acctr_posted"]))
                            acc_transactions.acctr_posted = Convert.ToInt16(dr["acctr_posted"].ToString());
                        else acc_transactions.acctr_posted = null;
                        acc_transactions.oldData.acctr_posted = acc_transactions.acctr_posted;

                        if (!Convert.IsDBNull(dr["acctr_CreditAmount"]))
                            acc_transactions.acctr_CreditAmount = Convert.ToSingle(dr["acctr_CreditAmount"].ToString());
                        else acc_transactions.acctr_CreditAmount = 0;
                        acc_transactions.oldData.acctr_CreditAmount = acc_transactions.acctr_CreditAmount;

                        if (!Convert.IsDBNull(dr["acctr_DebitAmount"]))
                            acc_transactions.acctr_DebitAmount = Convert.ToSingle(dr["acctr_DebitAmount"].ToString());
                        else acc_transactions.acctr_DebitAmount = 0;
                        acc_transactions.oldData.acctr_DebitAmount = acc_transactions.acctr_DebitAmount;

                        acc_transactions.ResetChangesFlags();
                    }
                    else
                        acc_transactions = null;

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
                acc_transactions = null;
                return false;
            }
            /// <summary>
            /// Maps every row matching the condition, in the order SQL Server returns them, using
            /// the shared sqlEngine. No matches give true and an empty list.
            /// </summary>
            public bool GetRecords(string condition, out ArrayList acc_transactionsRecords)
            {

                acc_transactionsRecords = new ArrayList();
                ClsAcc_transactions acc_transactions;
                string sqlString = "SELECT * FROM [acc_transactions]";
                sqlString = sqlString + " WHERE " + condition;
                try
                {
                    if (!sqlEngine.ReadData(sqlString, out SqlDataReader dr))
                        throw new Exception("Error in Get function");

                    while (dr.Read())
                    {
                        acc_transactions = new ClsAcc_transactions();

                        if (!Convert.IsDBNull(dr["acctr_acc_id"]))
                            acc_transactions.acctr_acc_id = Convert.ToInt16(dr["acctr_acc_id"].ToString());
                        else acc_transactions.acctr_acc_id = 0;
                        acc_transactions.oldData.acctr_acc_id = acc_transactions.acctr_acc_id;

                        if (!Convert.IsDBNull(dr["acctr_tr_id"]))
                            acc_transactions.acctr_tr_id = Convert.ToInt64(dr["acctr_tr_id"].ToString());
                        else acc_transactions.acctr_tr_id = 0;
                        acc_transactions.oldData.acctr_tr_id = acc_transactions.acctr_tr_id;

                        if (!Convert.IsDBNull(dr["acctr_posted"]))
                            acc_transactions.acctr_posted = Convert.ToInt16(dr["acctr_posted"].ToString());
                        else acc_transactions.acctr_posted = null;
                        acc_transactions.oldData.acctr_posted = acc_transactions.acctr_posted;

                        if (!Convert.IsDBNull(dr["acctr_CreditAmount"]))
                            acc_transactions.acctr_CreditAmount = Convert.ToSingle(dr["acctr_CreditAmount"].ToString());
                        else acc_transactions.acctr_CreditAmount = 0;
                        acc_transactions.oldData.acctr_CreditAmount = acc_transactions.acctr_CreditAmount;

                        if (!Convert.IsDBNull(dr["acctr_DebitAmount"]))
                            acc_transactions.acctr_DebitAmount = Convert.ToSingle(dr["acctr_DebitAmount"].ToString());
                        else acc_transactions.acctr_DebitAmount = 0;
                        acc_transactions.oldData.acctr_DebitAmount = acc_transactions.acctr_DebitAmount;

                        acc_transactions.ResetChangesFlags();
                        // Objects are added only after their flags are reset, so each one in the
                        // list starts unchanged.
                        acc_transactionsRecords.Add(acc_transactions);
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

                // On failure the list is not cleared, so it may still hold the rows mapped before
                // the error.
                return false;
            }
            /// <summary>
            /// Same mapping as GetRecords with no WHERE clause, so every row of the table is loaded
            /// into memory.
            /// </summary>
            public bool GetAll(out ArrayList acc_transactionsRecords)
            {
                acc_transactionsRecords = new ArrayList();
                ClsAcc_transactions acc_transactions;

                string sqlString = "SELECT * FROM [acc_transactions]";
                try
                {
                    if (!sqlEngine.ReadData(sqlString, out SqlDataReader dr))
                        throw new Exception("Error in Get function");

                    while (dr.Read())
                    {
                        acc_transactions = new ClsAcc_transactions();

                        if (!Convert.IsDBNull(dr["acctr_acc_id"]))
                            acc_transactions.acctr_acc_id = Convert.ToInt16(dr["acctr_acc_id"].ToString());
                        else acc_transactions.acctr_acc_id = 0;
                        acc_transactions.oldData.acctr_acc_id = acc_transactions.acctr_acc_id;

                        if (!Convert.IsDBNull(dr["acctr_tr_id"]))
                            acc_transactions.acctr_tr_id = Convert.ToInt64(dr["acctr_tr_id"].ToString());
                        else acc_transactions.acctr_tr_id = 0;
                        acc_transactions.oldData.acctr_tr_id = acc_transactions.acctr_tr_id;

                        if (!Convert.IsDBNull(dr["acctr_posted"]))
                            acc_transactions.acctr_posted = Convert.ToInt16(dr["acctr_posted"].ToString());
                        else acc_transactions.acctr_posted = null;
                        acc_transactions.oldData.acctr_posted = acc_transactions.acctr_posted;

                        if (!Convert.IsDBNull(dr["acctr_CreditAmount"]))
                            acc_transactions.acctr_CreditAmount = Convert.ToSingle(dr["acctr_CreditAmount"].ToString());
                        else acc_transactions.acctr_CreditAmount = 0;
                        acc_transactions.oldData.acctr_CreditAmount = acc_transactions.acctr_CreditAmount;

                        if (!Convert.IsDBNull(dr["acctr_DebitAmount"]))
                            acc_transactions.acctr_DebitAmount = Convert.ToSingle(dr["acctr_DebitAmount"].ToString());
                        else acc_transactions.acctr_DebitAmount = 0;
                        acc_transactions.oldData.acctr_DebitAmount = acc_transactions.acctr_DebitAmount;

                        acc_transactions.ResetChangesFlags();
                        acc_transactionsRecords.Add(acc_transactions);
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
            /// Doubles each single quote so the value stays inside a quoted SQL literal, for
            /// example it's becomes it''s. A null input returns null, which becomes an empty string
            /// when concatenated, so the comparison becomes &gt;''.
            /// </summary>
            static string SqlQuote(string value)
            {
                return value?.Replace("'", "''");
            }
            /// <summary>
            /// Returns the first row ordered by colName whose value is greater than cmpValue, which
            /// is the next one. For example, colName acctr_tr_id and cmpValue 12 produce
            /// acctr_tr_id&gt;'12' ORDER BY acctr_tr_id. colName is inserted without quoting, so it
            /// must be a valid column expression. With no later row, the result is true and null.
            /// </summary>
            public bool GetNext(string colName, string cmpValue, out ClsAcc_transactions nextRecord)
            {
                return GetRecord(colName + ">'" + SqlQuote(cmpValue) + "' ORDER BY " + colName, out nextRecord);
            }
            /// <summary>
            /// sqlCondition is joined with AND before the ORDER BY. Wrap it in parentheses if it
            /// contains OR, because AND binds tighter and would otherwise change which rows
            /// qualify.
            /// </summary>
            public bool GetNext(string colName, string cmpValue, string sqlCondition, out ClsAcc_transactions nextRecord)
            {
                return GetRecord(colName + ">'" + SqlQuote(cmpValue) + "' AND " + sqlCondition + " ORDER BY " + colName, out nextRecord);
            }
            /// <summary>
            /// The descending order makes the first row the largest value below cmpValue, which is
            /// the previous one.
            /// </summary>
            public bool GetPrevious(string colName, string cmpValue, out ClsAcc_transactions prevRecord)
            {
                return GetRecord(colName + "<'" + SqlQuote(cmpValue) + "' ORDER BY " + colName + " DESC", out prevRecord);
            }
            public bool GetPrevious(string colName, string cmpValue, string sqlCondition, out ClsAcc_transactions prevRecord)
            {
                return GetRecord(colName + "<'" + SqlQuote(cmpValue) + "' AND " + sqlCondition + " ORDER BY " + colName + " DESC", out prevRecord);
            }
            #endregion

            #region table functions

            #endregion
        }
        #endregion

        #region crud_functions
        /// <summary>
        /// Runs the statements in list order on one connection inside one transaction, so either
        /// all of them commit or none do. An empty list commits nothing and returns true. Any
        /// failure, including a non-string item that fails the cast, logs the failing statement,
        /// rolls back, closes the connection and returns false. The original error is only logged.
        /// The debug switches apply only to errors raised while logging, rolling back or closing.
        /// </summary>
        public static bool DoTransactions(ArrayList transactions)
        {
            SqlConnection connection = null;
            SqlCommand command = null;
            SqlTransaction transaction = null;
            try
            {

                connection = new SqlConnection(connectionString);
                connection.Open();
                transaction = connection.BeginTransaction();
                command = new SqlCommand();
                command.Connection = connection;
                command.Transaction = transaction;
                foreach (string query in transactions)
                {
                    command.CommandText = query;
                    command.ExecuteNonQuery();
                }
                transaction.Commit();
                connection.Close();
                return true;
            }
            catch (Exception ex)
            {
                try
                {
                    // CommandText is null when the failure happened before a command existed, such
                    // as while opening the connection, so the log entry then starts with an empty
                    // statement line.
                    LogError(ex, command?.CommandText);
                    if (transaction != null)
                        transaction.Rollback();
                    if (connection != null)
                        connection.Close();
                }
                catch (Exception e)
                {
                    if (debugMode)
                        MessageBox.Show(e.Message);
                    if (debugExceptionsMode)
                        throw e;
                }
                return false;
            }
        }
        /// <summary>
        /// parameters must run in parallel with transactions. parameters[i] must be an ArrayList of
        /// SqlParameter objects for statement i; an empty list is allowed for a statement without
        /// parameters. If there are fewer entries than statements, indexing throws, and the whole
        /// batch is rolled back.
        /// </summary>
        public static bool DoTransactions(ArrayList transactions, ArrayList parameters)
        {
            SqlConnection connection = null;
            SqlCommand command = null;
            SqlTransaction transaction = null;
            try
            {
                connection = new SqlConnection(connectionString);
                connection.Open();
                transaction = connection.BeginTransaction();
                command = new SqlCommand();
                command.Connection = connection;
                command.Transaction = transaction;
                int i = 0;
                foreach (string query in transactions)
                {
                    command.CommandText = query;
                    // Clearing first keeps each statement's parameters separate. It also detaches
                    // the previous SqlParameter objects, because SqlClient refuses to add a
                    // parameter that still belongs to another collection.
                    command.Parameters.Clear();
                    foreach (SqlParameter par in (ArrayList)parameters[i])
                        command.Parameters.Add(par);
                    command.ExecuteNonQuery();
                    i++;
                }
                transaction.Commit();
                connection.Close();
                return true;
            }
            catch (Exception ex)
            {
                try
                {
                    LogError(ex, command?.CommandText);

                    if (transaction != null)
                        transaction.Rollback();
                    if (connection != null)
                        connection.Close();
                }
                catch (Exception e)
                {
                    if (debugMode)
                        MessageBox.Show(e.Message);
                    if (debugExceptionsMode)
                        throw e;
                }
                return false;
            }
        }
        #endregion
        #region error log
        /// <summary>
        /// Appends a timestamped entry followed by a blank line. Once the file has passed the size
        /// limit, it is deleted first, so the log restarts from empty rather than being trimmed.
        /// Errors from deleting or writing are swallowed, so logging never throws to the caller.
        /// AppendAllText creates the file when it does not exist.
        /// </summary>
        public static void LogError(string errorData)
        {
            FileInfo f = new FileInfo(logFile);
            // 524288 bytes is 512 × 1024, so the log is reset once it has grown past 512 KB.
            if (f.Exists)
                if (f.Length > 524288)
                {
                    try
                    {
                        f.Delete();
                    }
                    catch
                    { }
                }
            try
            {
                File.AppendAllText(logFile, DateTime.Now.ToString(formatFileTimeStamp)
                    + ": " + errorData + Environment.NewLine + Environment.NewLine);
            }
            catch { }
        }
        /// <summary>
        /// Logs the message and then the stack trace, separated by a newline.
        /// </summary>
        public static void LogError(Exception ex)
        {
            LogError(ex.Message + Environment.NewLine + ex.StackTrace);
        }

        /// <summary>
        /// Puts the SQL statement first so the failing query heads the entry, followed by the
        /// message and stack trace.
        /// </summary>
        public static void LogError(Exception ex, string sqlStmt)
        {
            LogError(sqlStmt + Environment.NewLine + ex.Message + Environment.NewLine + ex.StackTrace);
        }
        #endregion
        #region audit
        /// <summary>
        /// Private wrapper that passes its arguments unchanged to Replication.Replicate; the
        /// overload below does the same with a parameter list.
        /// </summary>
        static void Replicate(string sqlString)
        {
            Replication.Replicate(sqlString);
        }



        static void Replicate(string sqlString, ArrayList sqlPars)
        {
            Replication.Replicate(sqlString, sqlPars);
        }


        /// <summary>
        /// Passes the batch lists by ref, so the Replication method can extend them or replace the
        /// caller's list objects before they reach DoTransactions.
        /// </summary>
        static void ReplicateSqlCommands(string sqlString, ref ArrayList transactions, ref ArrayList parameters)
        {
            Replication.ReplicateSqlCommands(sqlString, ref transactions, ref parameters);
        }

        /// <summary>
        /// Same forwarding as the previous overload, with the statement's SqlParameter list passed
        /// along as well.
        /// </summary>
        static void ReplicateSqlCommands(string sqlString, ArrayList sqlPars, ref ArrayList transactions, ref ArrayList parameters)
        {
            Replication.ReplicateSqlCommands(sqlString, sqlPars, ref transactions, ref parameters);
        }
        #endregion
    }
    #endregion
}
