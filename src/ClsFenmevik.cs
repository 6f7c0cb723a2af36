/*
 * Holds what the table classes of ClsFenmevik share: the connection string and the SqlEngine built
 * from it, the audit switches, the debug switches read in their catch blocks, and a catalogue of
 * table names. It also logs errors to a file in the start-up folder and runs a list of SQL
 * statements inside one transaction. Setting ConnectionString rebuilds sqlEngine, while
 * DoTransactions opens its own connection from the same string. The Replicate helpers pass their
 * work to Replication. DoTransactions records failures through LogError and reports them as false.
 */
using System;
using System.Data.SqlClient;
using System.Windows.Forms;
using System.Collections;
using System.IO;

    public static partial class ClsFenmevik
    {
        /// <summary>
        /// Starts as the built-in default. It is read by the sqlEngine initializer, by the engines
        /// GetRecord builds per call, and by DoTransactions. Change it through ConnectionString
        /// rather than the field so sqlEngine is rebuilt too.
        /// </summary>
        private static string connectionString =
            "Data Source=\".\";" +
             "Initial Catalog=Valdaren_db1;" +
             "Integrated Security=False;" +
             "User Id=sa;" +
             "Password=<password>;";
        /// <summary>
        /// The setter replaces sqlEngine as well, so code that uses the shared engine and code that
        /// builds its own from connectionString reach the same database.
        /// </summary>
        public static string ConnectionString { 
            get { return connectionString; } 
            set { 
                connectionString = value;
                sqlEngine = new GenericDBEngine.SqlEngine(connectionString);
            } 
        }

        /// <summary>
        /// Declared after connectionString in the same file, and static initializers in one file
        /// run in text order, so it is built from the assigned string and not from null. The field
        /// is public, so assigning it directly leaves it out of step with connectionString.
        /// </summary>
        public static GenericDBEngine.SqlEngine sqlEngine = new GenericDBEngine.SqlEngine(connectionString);

        /// <summary>
        /// Holds the id given to a successful AuditActivate call. It stays 0 until then, and
        /// AuditDeactivate does not reset it.
        /// </summary>
        public static long auditUserId = 0;
        /// <summary>
        /// Set true by a successful AuditActivate and false by AuditDeactivate.
        /// </summary>
        private static bool audit = false;
        public static bool replicationActive = false;

        /// <summary>
        /// Rejects ids below 1 by throwing inside its own try, so an invalid id leaves auditUserId
        /// and audit as they were. The caller sees the error only through the debugMode dialog or a
        /// rethrow under debugExceptionsMode.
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
            catch (Exception ex)
            {
                if (debugMode) MessageBox.Show(ex.Message);
                if(debugExceptionsMode) throw ex;
            }
        }
        /// <summary>
        /// Same check and effect as the long overload. The int is widened to long when stored in
        /// auditUserId.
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
            catch (Exception ex)
            {
                if (debugMode) MessageBox.Show(ex.Message);
                if(debugExceptionsMode) throw ex;
            }
        }
        /// <summary>
        /// Same rule for short. For example, AuditActivate((short)0) throws inside, and the catch
        /// leaves both audit fields unchanged.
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
            catch (Exception ex)
            {
                if (debugMode) MessageBox.Show(ex.Message);
                if(debugExceptionsMode) throw ex;
            }
        }
        /// <summary>
        /// Clears the audit flag with no check and no try block.
        /// </summary>
        public static void AuditDeactivate()
        {
            audit = false;
        }
        /// <summary>
        /// Each property returns its own name as a literal, so code can refer to tables through
        /// checked identifiers instead of repeated strings. The names come back without brackets or
        /// a schema prefix.
        /// </summary>
        public static class Table_Names
        {
            public static string product_for_files
            {
                get { return "product_for_files"; }
            }
            public static string MarketColumns_number
            {
                get { return "MarketColumns_number"; }
            }
            /// <summary>
            /// Returns the same table name that the ClsAds loaders write as [Ads] in their SELECT
            /// text.
            /// </summary>
            public static string Ads
            {
                get { return "Ads"; }
            }
            public static string AdsPlaces
            {
                get { return "AdsPlaces"; }
            }
            public static string Notification_frequency_range
            {
                get { return "Notification_frequency_range"; }
            }
            public static string notification_in_screens
            {
                get { return "notification_in_screens"; }
            }
            public static string notification_screens
            {
                get { return "notification_screens"; }
            }
            public static string Notifications
            {
                get { return "Notifications"; }
            }
            public static string Notifications_locations
            {
                get { return "Notifications_locations"; }
            }
            public static string Gtin_status
            {
                get { return "Gtin_status"; }
            }
            public static string Notification_Image
            {
                get { return "Notification_Image"; }
            }
            public static string acc_transactions
            {
                get { return "acc_transactions"; }
            }
            public static string Account_Guide
            {
                get { return "Account_Guide"; }
            }
            public static string branch_disable_enable
            {
                get { return "branch_disable_enable"; }
            }
            public static string Account_Notes
            {
                get { return "Account_Notes"; }
            }
            public static string accounts
            {
                get { return "accounts"; }
            }
            public static string acct_parents
            {
                get { return "acct_parents"; }
            }
            public static string acctentity
            {
                get { return "acctentity"; }
            }
            public static string alert
            {
                get { return "alert"; }
            }
            public static string Annual_Accounts
            {
                get { return "Annual_Accounts"; }
            }
            public static string Attribute_values
            {
                get { return "Attribute_values"; }
            }
            public static string Attributes
            {
                get { return "Attributes"; }
            }
            public static string Notification_Logs
            {
                get { return "Notification_Logs"; }
            }
            public static string audit_actions
            {
                get { return "audit_actions"; }
            }
            public static string audit_logs
            {
                get { return "audit_logs"; }
            }
            public static string branch
            {
                get { return "branch"; }
            }
            public static string branch_items
            {
                get { return "branch_items"; }
            }
            public static string branch_items_balance
            {
                get { return "branch_items_balance"; }
            }
            public static string product_multiple_gtins
            {
                get { return "product_multiple_gtins"; }
            }
            public static string Cheque_Details
            {
                get { return "Cheque_Details"; }
            }
            public static string client
            {
                get { return "client"; }
            }
            public static string config_settings
            {
                get { return "config_settings"; }
            }
            public static string Category
            {
                get { return "Category"; }
            }
            public static string daily_notes
            {
                get { return "daily_notes"; }
            }
            public static string DailyIncExp
            {
                get { return "DailyIncExp"; }
            }
            public static string employee
            {
                get { return "employee"; }
            }
            public static string excelproducts
            {
                get { return "excelproducts"; }
            }
            public static string excelproducts_images
            {
                get { return "excelproducts_images"; }
            }
            public static string Group_item
            {
                get { return "Group_item"; }
            }
            public static string Invoice_Items
            {
                get { return "Invoice_Items"; }
            }
            public static string Invoices
            {
                get { return "Invoices"; }
            }
            public static string item
            {
                get { return "item"; }
            }
            public static string item_AddRemove
            {
                get { return "item_AddRemove"; }
            }
            public static string item_extra
            {
                get { return "item_extra"; }
            }
            public static string Item_attribute_values
            {
                get { return "Item_attribute_values"; }
            }
            public static string Item_attributes
            {
                get { return "Item_attributes"; }
            }
            public static string Item_image
            {
                get { return "Item_image"; }
            }
            public static string Item_Type
            {
                get { return "Item_Type"; }
            }
            public static string ItemType_Image
            {
                get { return "ItemType_Image"; }
            }
            public static string itemtype_keywords
            {
                get { return "itemtype_keywords"; }
            }
            public static string ItemTypeLogs
            {
                get { return "ItemTypeLogs"; }
            }
            public static string productLines
            {
                get { return "productLines"; }
            }
            public static string Image
            {
                get { return "Image"; }
            }
            public static string lookup_titles
            {
                get { return "lookup_titles"; }
            }
            public static string lookup_values
            {
                get { return "lookup_values"; }
            }
            public static string LogUsersActions
            {
                get { return "LogUsersActions"; }
            }
            public static string Mortaga3at
            {
                get { return "Mortaga3at"; }
            }
            public static string Market
            {
                get { return "Market"; }
            }
            public static string market_products_prices
            {
                get { return "market_products_prices"; }
            }
            public static string market_products_prices_hist
            {
                get { return "market_products_prices_hist"; }
            }
            public static string Notes
            {
                get { return "Notes"; }
            }
            /// <summary>
            /// order is a T-SQL keyword, so this name must be bracketed as [order] wherever it
            /// appears in SQL text.
            /// </summary>
            public static string order
            {
                get { return "order"; }
            }
            public static string Order_delivery
            {
                get { return "Order_delivery"; }
            }
            public static string Order_emp
            {
                get { return "Order_emp"; }
            }
            public static string Order_Invoice
            {
                get { return "Order_Invoice"; }
            }
            public static string order_items
            {
                get { return "order_items"; }
            }
            public static string order_resend_schedule
            {
                get { return "order_resend_schedule"; }
            }
            public static string Order_Warehouse
            {
                get { return "Order_Warehouse"; }
            }
            public static string payment
            {
                get { return "payment"; }
            }
            public static string DesktopEmployeePermission
            {
                get { return "DesktopEmployeePermission"; }
            }
            public static string DesktopPermission
            {
                get { return "DesktopPermission"; }
            }
            public static string producteline_keywords
            {
                get { return "producteline_keywords"; }
            }
            public static string Product
            {
                get { return "Product"; }
            }
            public static string Pull_file_logs
            {
                get { return "Pull_file_logs"; }
            }
            public static string Registery
            {
                get { return "Registery"; }
            }
            public static string Productlog
            {
                get { return "Productlog"; }
            }
            public static string rel_item
            {
                get { return "rel_item"; }
            }
            public static string Relocation
            {
                get { return "Relocation"; }
            }
            public static string Server_registery
            {
                get { return "Server_registery"; }
            }
            public static string ship_items
            {
                get { return "ship_items"; }
            }
            public static string shipment
            {
                get { return "shipment"; }
            }
            public static string supplier
            {
                get { return "supplier"; }
            }
            public static string supplier_products
            {
                get { return "supplier_products"; }
            }

            public static string cart_list_products
            {
                get { return "cart_list_products"; }
            }

            public static string web_user_fav_products
            {
                get { return "web_user_fav_products"; }
            }
            public static string SubCategory
            {
                get { return "SubCategory"; }
            }
            public static string tempTrans
            {
                get { return "tempTrans"; }
            }
            public static string titles
            {
                get { return "titles"; }
            }
            public static string tmp_shipment
            {
                get { return "tmp_shipment"; }
            }
            public static string transactions
            {
                get { return "transactions"; }
            }
            public static string triggered_order
            {
                get { return "triggered_order"; }
            }
            public static string triggered_order_items
            {
                get { return "triggered_order_items"; }
            }
            public static string update_expired_dicouts_log
            {
                get { return "update_expired_dicouts_log"; }
            }
            public static string idregistery
            {
                get { return "idregistery"; }
            }
            public static string Inventory
            {
                get { return "Inventory"; }
            }
            public static string Inventory_Items
            {
                get { return "Inventory_Items"; }
            }
            public static string Gtin_Product_Data
            {
                get { return "Gtin_Product_Data"; }
            }
            public static string ProductlineLogs
            {
                get { return "ProductlineLogs"; }
            }
            public static string ProductLogs
            {
                get { return "ProductLogs"; }
            }
        }

        /// <summary>
        /// The Replicate and ReplicateSqlCommands helpers are private pass-throughs to Replication
        /// that add no checks of their own.
        /// </summary>
        private static void Replicate(string sqlString)
        {
            Replication.Replicate(sqlString);
        }

        private static void Replicate(string sqlString, ArrayList sqlPars)
        {
            Replication.Replicate(sqlString, sqlPars);
        }

        /// <summary>
        /// The ref lists are passed on by reference, so any change Replication makes to
        /// transactions or parameters is seen by the caller.
        /// </summary>
        private static void ReplicateSqlCommands(string sqlString, ref ArrayList transactions, ref ArrayList parameters)
        {
            Replication.ReplicateSqlCommands(sqlString, ref transactions, ref parameters);
        }

        private static void ReplicateSqlCommands(string sqlString, ArrayList sqlPars, ref ArrayList transactions, ref ArrayList parameters)
        {
            Replication.ReplicateSqlCommands(sqlString, sqlPars, ref transactions, ref parameters);
        }

        /// <summary>
        /// Pattern for the time stamp before each log entry: year-month-day, then
        /// hours.minutes.seconds on a 24-hour clock, with dots inside the time.
        /// </summary>
        private static string formatFileTimeStamp = "yyyy-MM-dd HH.mm.ss";
        /// <summary>
        /// The log sits in the application's start-up folder, and the path is fixed when the class
        /// is first initialized.
        /// </summary>
        private static string logFile = Application.StartupPath + @"\octopus.log";
        /// <summary>
        /// When true, the catch blocks that check it rethrow the caught exception to the caller
        /// instead of swallowing it.
        /// </summary>
        public static bool debugExceptionsMode = false;

        /// <summary>
        /// When true, those catch blocks show the exception message in a MessageBox. It is checked
        /// before debugExceptionsMode, so with both set the dialog appears first and then the
        /// exception is rethrown.
        /// </summary>
        public static bool debugMode = false;

        /// <summary>
        /// Keeps the log small by deleting it once it passes 512 * 1024 = 524,288 bytes, then
        /// starting a new file with the current entry. A file of exactly 524,288 bytes is kept.
        /// </summary>
        public static void LogError(string errorData)
        {
            FileInfo fi = new FileInfo(logFile);
            if (fi.Exists)
                if (fi.Length > 512 * 1024)
                {
                    try
                    {
                        // A failed delete is ignored, and the entry is then appended to the
                        // oversized file.
                        fi.Delete();
                    }
                    catch { }
                }
            try
            {
                // Each entry is the time stamp, a colon and a space, the text, then two newlines,
                // which leaves a blank line between entries. Write failures are swallowed so they
                // do not reach the caller.
                File.AppendAllText(logFile,
                    DateTime.Now.ToString(formatFileTimeStamp) + ": " + errorData +
                    Environment.NewLine + Environment.NewLine);
            }
            catch { }
        }

        /// <summary>
        /// Logs the message with the stack trace on the following line.
        /// </summary>
        public static void LogError(Exception ex)
        {
            LogError(
                ex.Message + Environment.NewLine + ex.StackTrace);
        }

        /// <summary>
        /// Puts the SQL statement on the first line, then the message and stack trace. A null
        /// statement gives an empty first line.
        /// </summary>
        public static void LogError(Exception ex, string sqlStmt)
        {
            LogError(
                sqlStmt + Environment.NewLine + ex.Message + Environment.NewLine + ex.StackTrace);
        }

        /// <summary>
        /// Runs each statement on one connection inside one transaction. All of them are committed
        /// together, or after the first failure the transaction is rolled back and false is
        /// returned. Statements run in list order, and each entry must be a string because the
        /// foreach casts every item.
        /// </summary>
        public static bool DoTransactions(ArrayList transactions)
        {
            SqlConnection connection = null;
            SqlCommand command = null;
            SqlTransaction transaction = null;

            try
            {
                // Uses its own SqlConnection from connectionString rather than sqlEngine, so this
                // batch does not depend on the shared engine.
                connection = new SqlConnection(connectionString);
                // Open is inside the try, so a server that cannot be reached is logged and returns
                // false like a failing statement.
                connection.Open();
                transaction = connection.BeginTransaction();
                command = new SqlCommand();
                command.Connection = connection;
                command.Transaction = transaction;
                // An empty list opens a transaction, commits it with nothing in it, and returns
                // true.
                foreach (String tran in transactions)
                {
                    // One SqlCommand is reused, and only its text changes from statement to
                    // statement.
                    command.CommandText = tran;
                    command.ExecuteNonQuery();
                }
                // Commit runs only after every statement succeeded, so no statement is committed
                // on its own.
                transaction.Commit();
                connection.Close();
                return true;
            }
            catch (Exception ex)
            {
                try
                {
                    // command.CommandText still holds the statement that failed, so the log names
                    // it. If the failure came before command was created, null is passed and the
                    // first log line is empty.
                    LogError(ex, command != null ? command.CommandText : null);
                    // Rollback and close have their own try, so a failure there goes through the
                    // debug switches instead of escaping, and false is still returned if it is not
                    // rethrown.
                    if (transaction != null) transaction.Rollback();
                    if (connection != null) connection.Close();
                }
                catch (Exception ex1)
                {
                    if (debugMode) MessageBox.Show(ex1.Message);
                    // Only an error raised while logging, rolling back or closing can be rethrown
                    // here. The statement's own error is logged and never rethrown.
                    if (debugExceptionsMode) throw ex1;
                }
                // false reports the failure, and the error details appear only in the log file.
                return false;
            }
        }

        /// <summary>
        /// Same as the single-list form, but parameters is a parallel list whose entry i is an
        /// ArrayList of SqlParameter objects for statement i. With two statements, parameters[0]
        /// holds the first statement's parameters and parameters[1] the second's. A statement with
        /// no parameters still needs an empty ArrayList at its index.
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
                // i tracks the position in transactions so each statement picks up the parameter
                // list at the same index.
                int i = 0;
                foreach (String tran in transactions)
                {
                    command.CommandText = tran;
                    // Clearing first stops one statement's parameters from being sent with the
                    // next. A SqlParameter can belong to only one SqlParameterCollection at a
                    // time, and clearing releases it.
                    command.Parameters.Clear();
                    // A parameters list shorter than transactions throws
                    // ArgumentOutOfRangeException at the missing index, and an entry that is not
                    // an ArrayList throws InvalidCastException. Both end in the rollback below.
                    foreach (SqlParameter param in (ArrayList)parameters[i])
                        command.Parameters.Add(param);
                    command.ExecuteNonQuery();
                    // i moves on only after a statement has run, so it stays aligned with the
                    // statement index.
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
                    // The failed statement is logged before the rollback, but its parameter values
                    // are not included in the log.
                    LogError(ex, command != null ? command.CommandText : null);
                    if (transaction != null) transaction.Rollback();
                    if (connection != null) connection.Close();
                }
                catch (Exception ex1)
                {
                    if (debugMode) MessageBox.Show(ex1.Message);
                    if (debugExceptionsMode) throw ex1;
                }
                // As in the single-list form, false means the batch failed and the details are in
                // the log file.
                return false;
            }
        }
    }
