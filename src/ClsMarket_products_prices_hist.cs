/*
 * Maps one row of the market_products_prices_hist table to an object and turns its pending changes
 * into SQL Server INSERT, UPDATE and DELETE text. Delete and Update run their command at once
 * through sqlEngine. AddSqlCommands, DeleteSqlCommands and UpdateSqlCommands instead append the
 * text to the caller's transactions list, with a matching entry in parameters, so the caller can
 * run them later as one batch. Column values are written into the command text as literals, and
 * INSERT and UPDATE include only columns whose _changed flag is set. After an insert or update is
 * run or queued, the current values are copied into oldData and ResetChangesFlags is called.
 * Writes are also passed on for replication when both replication switches are on, and GetRecord
 * reads one row back into a new instance.
 */
using System;
using System.Data.SqlClient;
using System.Data;
using System.Collections;
using System.Globalization;
using System.Windows.Forms;
using GenericDBEngine;

public static partial class ClsFenmevik
{
    public partial class ClsMarket_products_prices_hist
    {
        #region Data Members

        /// <summary>
        /// Holds a copy of all thirteen column values. GetRecord fills it in oldData when it reads
        /// a row, and AddSqlCommands, Update and UpdateSqlCommands fill it after they build their
        /// command.
        /// </summary>
        [Serializable]
        private class OldData
        {
            /// <summary>
            /// These three members are plain value types, defaulting to 0, 0 and DateTime.MinValue.
            /// GetRecord never stores null in them, and the same three columns form the row key
            /// that Delete and Update match in their WHERE clauses.
            /// </summary>
            public Int64 markprh_pr_id = 0;
            public Int32 markprh_market_id = 0;
            public DateTime markprh_changed_date = new DateTime();
            /// <summary>
            /// The remaining members are nullable so that a SQL NULL read by GetRecord stays null
            /// instead of turning into 0 or a default date.
            /// </summary>
            public Decimal? markprh_old = null;
            public Decimal? markprh_new = null;
            public byte? markprh_is_disc = null;
            public Decimal? markprh_price_before_disk = null;
            public DateTime? markprh_expiry_date = null;
            public byte? markpr_status = null;
            public Int64? markprh_emp_id = null;
            public Int32? markprh_p_id = null;
            public Int32? markprh_prf_id = null;
            public Int32? markprh_location_id = null;
        }

        #endregion


        #region AddSQLCommands Method

        /// <summary>
        /// Adds the SQL insert command for the instance of ClsMarket_products_prices_hist's changed data fields to the transaction lists,
        /// and returns a Boolean value as result. Use this method when you are using this class to execute CRUD operations against a table in a SQL Server database.
        /// </summary>
        /// <param name="transactions">
        ///  <see cref="ArrayList"/> type parameter is an ordered list of begin transactions SQL statements, SQL statements, 
        /// and commit or rollback transaction SQL statements, which need to be set up for execution against the SQL Server Database.
        /// </param>
        /// <param name="parameters">
        ///  <see cref="ArrayList"/> type parameter is an ordered list of <see cref="SqlParameter"/> objects 
        /// that will be used to set up parametrized queries to be run against the SQL Server Database.
        /// </param>
        /// <returns>An instance of <see cref="bool"/> class which tells the insert command was successfully added to the transaction lists.</returns>
        public bool AddSqlCommands(ref ArrayList transactions, ref ArrayList parameters)
        {
            string sqlCommand;
            string fixedDataNames = "";
            string fixedDataValues = "";
            // This method never adds to paramCollection. It is still appended to parameters so
            // that each entry in transactions has a parameters entry at the same index.
            ArrayList paramCollection = new ArrayList();

            try
            {
                // Each block adds a column only when its _changed flag is set, so unflagged
                // columns are left out of the INSERT entirely. Every name and every value ends
                // with a comma, and the last comma is trimmed once all columns are done.
                if (markprh_pr_id_changed)
                {
                    fixedDataNames += "markprh_pr_id,";
                    // Numbers are written as N'...' string literals, and SQL Server converts them
                    // to the column type when the statement runs. For example, 42 becomes N'42'.
                    fixedDataValues += "N'" + markprh_pr_id.ToString() + "',";
                }

                if (markprh_market_id_changed)
                {
                    fixedDataNames += "markprh_market_id,";
                    fixedDataValues += "N'" + markprh_market_id.ToString() + "',";
                }

                if (markprh_changed_date_changed)
                {
                    fixedDataNames += "markprh_changed_date,";
                    // The invariant format gives year-month-day, a literal T, then 24-hour time to
                    // the whole second, whatever the current culture is. Fractions of a second are
                    // dropped here, while the expiry date below keeps milliseconds.
                    fixedDataValues += "N'" + markprh_changed_date.ToString("yyyy-MM-ddTHH:mm:ss", CultureInfo.InvariantCulture) + "',";
                }

                if (markprh_old_changed)
                {
                    fixedDataNames += "markprh_old,";
                    // Null is tested first and written as an unquoted null. Otherwise the
                    // invariant culture always uses a dot separator, so 12.5m becomes N'12.5'. A
                    // culture that writes 12,5 would place a comma inside the value list.
                    fixedDataValues += markprh_old == null ? "null," : "N'" + markprh_old.Value.ToString(CultureInfo.InvariantCulture) + "',";
                }

                if (markprh_new_changed)
                {
                    fixedDataNames += "markprh_new,";
                    fixedDataValues += markprh_new == null ? "null," : "N'" + markprh_new.Value.ToString(CultureInfo.InvariantCulture) + "',";
                }

                if (markprh_is_disc_changed)
                {
                    fixedDataNames += "markprh_is_disc,";
                    // For a byte? that holds a value, ToString gives the digits of that value, so
                    // 1 becomes N'1'. The null test must come first so the SQL gets null rather
                    // than an empty quoted string.
                    fixedDataValues += markprh_is_disc == null ? "null," : "N'" + markprh_is_disc.ToString() + "',";
                }

                if (markprh_price_before_disk_changed)
                {
                    fixedDataNames += "markprh_price_before_disk,";
                    fixedDataValues += markprh_price_before_disk == null ? "null," : "N'" + markprh_price_before_disk.Value.ToString(CultureInfo.InvariantCulture) + "',";
                }

                if (markprh_expiry_date_changed)
                {
                    fixedDataNames += "markprh_expiry_date,";
                    // This format adds .fff, so the expiry date keeps milliseconds in its literal,
                    // unlike the changed date above.
                    fixedDataValues += markprh_expiry_date == null ? "null," : "N'" + markprh_expiry_date.Value.ToString("yyyy-MM-ddTHH:mm:ss.fff", CultureInfo.InvariantCulture) + "',";
                }

                if (markpr_status_changed)
                {
                    fixedDataNames += "markpr_status,";
                    // markpr_status is handled like markprh_is_disc: a byte? written as its
                    // digits, or as null.
                    fixedDataValues += markpr_status == null ? "null," : "N'" + markpr_status.ToString() + "',";
                }

                if (markprh_emp_id_changed)
                {
                    fixedDataNames += "markprh_emp_id,";
                    fixedDataValues += markprh_emp_id == null ? "null," : "N'" + markprh_emp_id.ToString() + "',";
                }

                if (markprh_p_id_changed)
                {
                    fixedDataNames += "markprh_p_id,";
                    fixedDataValues += markprh_p_id == null ? "null," : "N'" + markprh_p_id.ToString() + "',";
                }

                if (markprh_prf_id_changed)
                {
                    fixedDataNames += "markprh_prf_id,";
                    fixedDataValues += markprh_prf_id == null ? "null," : "N'" + markprh_prf_id.ToString() + "',";
                }

                if (markprh_location_id_changed)
                {
                    fixedDataNames += "markprh_location_id,";
                    fixedDataValues += markprh_location_id == null ? "null," : "N'" + markprh_location_id.ToString() + "',";
                }

                // When no flag is set, the method returns true without adding anything, so the
                // caller's transactions and parameters lists are unchanged.
                if (fixedDataNames == "")
                {
                    return true;
                }
                else
                {
                    // Drops the single trailing comma from each list. For example,
                    // "markprh_pr_id,markprh_market_id," becomes
                    // "markprh_pr_id,markprh_market_id", and the value list is trimmed the same
                    // way. Both lists are non-empty here because the empty case returned above.
                    fixedDataNames = fixedDataNames.Substring(0, fixedDataNames.Length - 1);
                    fixedDataValues = fixedDataValues.Substring(0, fixedDataValues.Length - 1);

                    // Set up the insert query to be run!
                    sqlCommand = "INSERT INTO [market_products_prices_hist] (" + fixedDataNames + ") VALUES (" + fixedDataValues + ")";

                    // The command and its parameter list are appended together, so index i in
                    // transactions always pairs with index i in parameters.
                    transactions.Add(sqlCommand);
                    parameters.Add(paramCollection);

                    // The snapshot is taken when the command is queued, not when the caller later
                    // runs the batch. oldData therefore holds these values from this point on.
                    oldData.markprh_pr_id = markprh_pr_id;
                    oldData.markprh_market_id = markprh_market_id;
                    oldData.markprh_changed_date = markprh_changed_date;
                    oldData.markprh_old = markprh_old;
                    oldData.markprh_new = markprh_new;
                    oldData.markprh_is_disc = markprh_is_disc;
                    oldData.markprh_price_before_disk = markprh_price_before_disk;
                    oldData.markprh_expiry_date = markprh_expiry_date;
                    oldData.markpr_status = markpr_status;
                    oldData.markprh_emp_id = markprh_emp_id;
                    oldData.markprh_p_id = markprh_p_id;
                    oldData.markprh_prf_id = markprh_prf_id;
                    oldData.markprh_location_id = markprh_location_id;

                    // ResetChangesFlags is called only after the INSERT text is complete, because
                    // building that text reads the _changed flags.
                    ResetChangesFlags();


                    // Inside this class, the unqualified replicationActive is the static field
                    // declared further down, so both ClsFenmevik.replicationActive and this
                    // table's own switch must be true. The else pairs with the innermost if, the
                    // Count test. ReplicateSqlCommands receives the same ref lists as this method.
                    if (ClsFenmevik.replicationActive)
                        if (replicationActive)
                            if (paramCollection.Count == 0)
                                ReplicateSqlCommands(sqlCommand, ref transactions, ref parameters);
                            else
                                ReplicateSqlCommands(sqlCommand, paramCollection, ref transactions, ref parameters);
                    // True means the INSERT was appended, not that it has been run.
                    return true;
                }
            }
            catch (Exception err)
            {
                // A failure shows a message box only when debugMode is set. It is thrown on to the
                // caller only when debugExceptionsMode is set. Otherwise the method falls through
                // and returns false.
                if (debugMode)
                    MessageBox.Show(err.Message);
                if (debugExceptionsMode)
                    throw err;
            }
            return false;
        }

        #endregion



        #region Delete Methods

        /// <summary>
        /// Deletes the instance of ClsMarket_products_prices_hist against a SQL Server database, and returns a Boolean value as result
        /// </summary>
        /// <returns>
        /// It's an instance of bool class which tells DELETE transaction was successfully executed on the database.
        /// </returns>
        public bool Delete()
        {
            // The WHERE clause matches the three key columns using the current member values. The
            // date uses the same whole-second invariant format that the INSERT writes. Each
            // condition ends with " AND " so they can all be joined the same way.
            string sqlCommand = "DELETE FROM [market_products_prices_hist] WHERE " +
                "markprh_pr_id='" + markprh_pr_id.ToString() + "' AND " +
                "markprh_market_id='" + markprh_market_id.ToString() + "' AND " +
                "markprh_changed_date='" + markprh_changed_date.ToString("yyyy-MM-ddTHH:mm:ss", CultureInfo.InvariantCulture) + "' AND ";
            // Removes the final " AND ", which is exactly five characters, so the clause ends with
            // the changed-date test.
            sqlCommand = sqlCommand.Substring(0, sqlCommand.Length - 5);
            
            try
            {
                // Run the sql command!
                if (!sqlEngine.NonQueryCommand(sqlCommand))
                    throw new Exception("Error in Delete function");
                // This runs only after the DELETE succeeded. Replication also runs after success,
                // so a failed delete is never replicated.
                ResetChangesFlags();
                if (ClsFenmevik.replicationActive)
                    if (replicationActive)
                        Replicate(sqlCommand);

                return true;
            }
            catch (Exception err)
            {
                if (debugMode)
                    MessageBox.Show(err.Message);
                if (debugExceptionsMode)
                    throw err;
            }

            // Reached only through the catch path when debugExceptionsMode is off.
            return false;
        }

        /// <summary>
        /// Adds the DELETE command for the instance of ClsMarket_products_prices_hist to the transaction lists, and returns a Boolean value as result
        /// </summary>
        /// <returns>
        /// It's an instance of bool class which tells the DELETE command was successfully added to the transaction lists.
        /// </returns>
        public bool DeleteSqlCommands(ref ArrayList transactions, ref ArrayList parameters)
        {
            // Builds the same key-matching DELETE text as Delete, from the current three key
            // members.
            string sqlCommand = "DELETE FROM [market_products_prices_hist] WHERE " +
            "markprh_pr_id='" + markprh_pr_id.ToString() + "' AND " +
            "markprh_market_id='" + markprh_market_id.ToString() + "' AND " +
            "markprh_changed_date='" + markprh_changed_date.ToString("yyyy-MM-ddTHH:mm:ss", CultureInfo.InvariantCulture) + "' AND ";
            // Removes the trailing " AND ", which is five characters.
            sqlCommand = sqlCommand.Substring(0, sqlCommand.Length - 5);
            try
            {
                transactions.Add(sqlCommand);
                // The DELETE takes no parameters, but an empty list is still appended to keep
                // parameters index-aligned with transactions.
                parameters.Add(new ArrayList());

                // Both switches are tested here as in AddSqlCommands. ResetChangesFlags is not
                // called in this method, unlike in Delete.
                if (ClsFenmevik.replicationActive)
                    if (replicationActive)
                        ReplicateSqlCommands(sqlCommand, ref transactions, ref parameters);
                // True means the DELETE text was queued, not run.
                return true;
            }
            catch (Exception err)
            {
                if (debugMode)
                    MessageBox.Show(err.Message);
                if (debugExceptionsMode)
                    throw err;
            }
            return false;
        }

        #endregion

        #region Update Methodss

        /// <summary>
        /// Updates the instance of ClsMarket_products_prices_hist against SQL Server database, and returns a Boolean value as result
        /// </summary>
        /// <returns>
        /// This method is to be used when you are using this class to perform UPDATE operation on a table in a SQL Server database.
        /// </returns>
        public bool Update()
        {
            // The SET list is appended to this prefix, and then the WHERE clause is appended.
            string sqlCommand = "UPDATE [market_products_prices_hist] SET ";
            string fixedData;
            string condition;
            ArrayList paramCollection = new ArrayList();

            try
            {
                // Every assignment appended below ends with a comma. The single trailing comma is
                // removed once all columns are checked.
                fixedData = "";


                // The values written in the UPDATE come from the df_ members, not from the plain
                // members that AddSqlCommands and Delete use. Each column writes an unquoted null
                // when its df_ value is null, and an N'...' literal otherwise.
                if (markprh_pr_id_changed)
                {
                    if (df_markprh_pr_id == null)
                    {
                        fixedData += "markprh_pr_id=null,";
                    }
                    else
                    {
                        fixedData += "markprh_pr_id=N'" + df_markprh_pr_id.ToString() + "',";
                    }
                }
                if (markprh_market_id_changed)
                {
                    if (df_markprh_market_id == null)
                    {
                        fixedData += "markprh_market_id=null,";
                    }
                    else
                    {
                        fixedData += "markprh_market_id=N'" + df_markprh_market_id.ToString() + "',";
                    }
                }
                if (markprh_changed_date_changed)
                {
                    if (df_markprh_changed_date == null)
                    {
                        fixedData += "markprh_changed_date=null,";
                    }
                    else
                    {
                        // Uses the same whole-second invariant format as the WHERE clause below.
                        fixedData += "markprh_changed_date=N'" + df_markprh_changed_date.ToString("yyyy-MM-ddTHH:mm:ss", CultureInfo.InvariantCulture) + "',";
                    }
                }
                if (markprh_old_changed)
                {
                    if (df_markprh_old == null)
                    {
                        fixedData += "markprh_old=null,";
                    }
                    else
                    {
                        // The invariant culture keeps a dot as the decimal separator, so 7.25m
                        // becomes markprh_old=N'7.25'.
                        fixedData += "markprh_old=N'" + df_markprh_old.Value.ToString(CultureInfo.InvariantCulture) + "',";
                    }
                }
                if (markprh_new_changed)
                {
                    if (df_markprh_new == null)
                    {
                        fixedData += "markprh_new=null,";
                    }
                    else
                    {
                        fixedData += "markprh_new=N'" + df_markprh_new.Value.ToString(CultureInfo.InvariantCulture) + "',";
                    }
                }
                if (markprh_is_disc_changed)
                {
                    if (df_markprh_is_disc == null)
                    {
                        fixedData += "markprh_is_disc=null,";
                    }
                    else
                    {
                        fixedData += "markprh_is_disc=N'" + df_markprh_is_disc.ToString() + "',";
                    }
                }
                if (markprh_price_before_disk_changed)
                {
                    if (df_markprh_price_before_disk == null)
                    {
                        fixedData += "markprh_price_before_disk=null,";
                    }
                    else
                    {
                        fixedData += "markprh_price_before_disk=N'" + df_markprh_price_before_disk.Value.ToString(CultureInfo.InvariantCulture) + "',";
                    }
                }
                if (markprh_expiry_date_changed)
                {
                    if (df_markprh_expiry_date == null)
                    {
                        fixedData += "markprh_expiry_date=null,";
                    }
                    else
                    {
                        // The expiry date keeps milliseconds through .fff, as in the INSERT.
                        fixedData += "markprh_expiry_date=N'" + df_markprh_expiry_date.Value.ToString("yyyy-MM-ddTHH:mm:ss.fff", CultureInfo.InvariantCulture) + "',";
                    }
                }
                if (markpr_status_changed)
                {
                    if (df_markpr_status == null)
                    {
                        fixedData += "markpr_status=null,";
                    }
                    else
                    {
                        fixedData += "markpr_status=N'" + df_markpr_status.ToString() + "',";
                    }
                }
                if (markprh_emp_id_changed)
                {
                    if (df_markprh_emp_id == null)
                    {
                        fixedData += "markprh_emp_id=null,";
                    }
                    else
                    {
                        fixedData += "markprh_emp_id=N'" + df_markprh_emp_id.ToString() + "',";
                    }
                }
                if (markprh_p_id_changed)
                {
                    if (df_markprh_p_id == null)
                    {
                        fixedData += "markprh_p_id=null,";
                    }
                    else
                    {
                        fixedData += "markprh_p_id=N'" + df_markprh_p_id.ToString() + "',";
                    }
                }
                if (markprh_prf_id_changed)
                {
                    if (df_markprh_prf_id == null)
                    {
                        fixedData += "markprh_prf_id=null,";
                    }
                    else
                    {
                        fixedData += "markprh_prf_id=N'" + df_markprh_prf_id.ToString() + "',";
                    }
                }
                if (markprh_location_id_changed)
                {
                    if (df_markprh_location_id == null)
                    {
                        fixedData += "markprh_location_id=null,";
                    }
                    else
                    {
                        fixedData += "markprh_location_id=N'" + df_markprh_location_id.ToString() + "',";
                    }
                }


                // With no flagged column there is nothing to SET, so the method returns true and
                // runs no command.
                if (fixedData == "")
                {
                    return true;
                }
                else
                {
                    sqlCommand = sqlCommand + fixedData;
                    // Because every fragment ends with a comma, this test holds whenever fixedData
                    // is non-empty. It strips the last comma, so
                    // "markprh_old=N'1',markprh_new=N'2'," becomes
                    // "markprh_old=N'1',markprh_new=N'2'".
                    if (sqlCommand[sqlCommand.Length - 1] == ',')
                        sqlCommand = sqlCommand.Substring(0, sqlCommand.Length - 1);
                    // The WHERE clause matches the row on the df_ values of the three key columns.
                    // Each condition ends with " AND ", and Substring then removes the last five
                    // characters.
                    condition = " WHERE ";
                    condition = condition + "markprh_pr_id='" + df_markprh_pr_id.ToString() + "' AND ";
                    condition = condition + "markprh_market_id='" + df_markprh_market_id.ToString() + "' AND ";
                    condition = condition + "markprh_changed_date='" + df_markprh_changed_date.ToString("yyyy-MM-ddTHH:mm:ss", CultureInfo.InvariantCulture) + "' AND ";
                    condition = condition.Substring(0, condition.Length - 5);
                    sqlCommand = sqlCommand + condition;

                    // Run the sql command!
                    if (paramCollection.Count == 0)
                    {
                        if (!sqlEngine.NonQueryCommand(sqlCommand))
                            throw new Exception("Error in Update function");
                    }
                    else
                        if (!sqlEngine.NonQueryCommand(sqlCommand, paramCollection))
                        throw new Exception("Error in Update function");

                    // oldData takes the plain member values, not the df_ values used in the SQL.
                    // This copy happens only after the UPDATE has run without error.
                    oldData.markprh_pr_id = markprh_pr_id;
                    oldData.markprh_market_id = markprh_market_id;
                    oldData.markprh_changed_date = markprh_changed_date;
                    oldData.markprh_old = markprh_old;
                    oldData.markprh_new = markprh_new;
                    oldData.markprh_is_disc = markprh_is_disc;
                    oldData.markprh_price_before_disk = markprh_price_before_disk;
                    oldData.markprh_expiry_date = markprh_expiry_date;
                    oldData.markpr_status = markpr_status;
                    oldData.markprh_emp_id = markprh_emp_id;
                    oldData.markprh_p_id = markprh_p_id;
                    oldData.markprh_prf_id = markprh_prf_id;
                    oldData.markprh_location_id = markprh_location_id;

                    // ResetChangesFlags comes after the SQL is built, because building it reads
                    // the flags. It also comes after the command succeeded, so a failed update
                    // keeps its flags.
                    ResetChangesFlags();
                    // Both switches must be true, as in AddSqlCommands. Replicate is given the
                    // exact text that was just run.
                    if (ClsFenmevik.replicationActive)
                        if (replicationActive)
                            if (paramCollection.Count == 0)
                                Replicate(sqlCommand);
                            else
                                Replicate(sqlCommand, paramCollection);

                    return true;
                }
            }
            catch (Exception err)
            {
                if (debugMode)
                    MessageBox.Show(err.Message);
                if (debugExceptionsMode)
                    throw err;
            }
            // False is returned only through the catch path when debugExceptionsMode is off.
            return false;
        }

        /// <summary>
        /// Adds the UPDATE command for the instance of ClsMarket_products_prices_hist to the transaction lists, and returns a Boolean value as result
        /// </summary>
        /// <returns>
        /// This method is to be used when you are using this class to perform UPDATE operation on a table in a SQL Server database.
        /// </returns>
        public bool UpdateSqlCommands(ref ArrayList transactions, ref ArrayList parameters)
        {
            // Builds the same UPDATE text as Update, but queues it instead of running it.
            string sqlCommand = "UPDATE [market_products_prices_hist] SET ";
            string fixedData;
            string condition;
            ArrayList paramCollection = new ArrayList();

            try
            {
                fixedData = "";

                // As in Update, SET values and the WHERE key come from the df_ members, with an
                // unquoted null for a null df_ value.
                if (markprh_pr_id_changed)
                {
                    if (df_markprh_pr_id == null)
                    {
                        fixedData += "markprh_pr_id=null,";
                    }
                    else
                    {
                        fixedData += "markprh_pr_id=N'" + df_markprh_pr_id.ToString() + "',";
                    }
                }
                if (markprh_market_id_changed)
                {
                    if (df_markprh_market_id == null)
                    {
                        fixedData += "markprh_market_id=null,";
                    }
                    else
                    {
                        fixedData += "markprh_market_id=N'" + df_markprh_market_id.ToString() + "',";
                    }
                }
                if (markprh_changed_date_changed)
                {
                    if (df_markprh_changed_date == null)
                    {
                        fixedData += "markprh_changed_date=null,";
                    }
                    else
                    {
                        fixedData += "markprh_changed_date=N'" + df_markprh_changed_date.ToString("yyyy-MM-ddTHH:mm:ss", CultureInfo.InvariantCulture) + "',";
                    }
                }
                if (markprh_old_changed)
                {
                    if (df_markprh_old == null)
                    {
                        fixedData += "markprh_old=null,";
                    }
                    else
                    {
                        fixedData += "markprh_old=N'" + df_markprh_old.Value.ToString(CultureInfo.InvariantCulture) + "',";
                    }
                }
                if (markprh_new_changed)
                {
                    if (df_markprh_new == null)
                    {
                        fixedData += "markprh_new=null,";
                    }
                    else
                    {
                        fixedData += "markprh_new=N'" + df_markprh_new.Value.ToString(CultureInfo.InvariantCulture) + "',";
                    }
                }
                if (markprh_is_disc_changed)
                {
                    if (df_markprh_is_disc == null)
                    {
                        fixedData += "markprh_is_disc=null,";
                    }
                    else
                    {
                        fixedData += "markprh_is_disc=N'" + df_markprh_is_disc.ToString() + "',";
                    }
                }
                if (markprh_price_before_disk_changed)
                {
                    if (df_markprh_price_before_disk == null)
                    {
                        fixedData += "markprh_price_before_disk=null,";
                    }
                    else
                    {
                        fixedData += "markprh_price_before_disk=N'" + df_markprh_price_before_disk.Value.ToString(CultureInfo.InvariantCulture) + "',";
                    }
                }
                if (markprh_expiry_date_changed)
                {
                    if (df_markprh_expiry_date == null)
                    {
                        fixedData += "markprh_expiry_date=null,";
                    }
                    else
                    {
                        fixedData += "markprh_expiry_date=N'" + df_markprh_expiry_date.Value.ToString("yyyy-MM-ddTHH:mm:ss.fff", CultureInfo.InvariantCulture) + "',";
                    }
                }
                if (markpr_status_changed)
                {
                    if (df_markpr_status == null)
                    {
                        fixedData += "markpr_status=null,";
                    }
                    else
                    {
                        fixedData += "markpr_status=N'" + df_markpr_status.ToString() + "',";
                    }
                }
                if (markprh_emp_id_changed)
                {
                    if (df_markprh_emp_id == null)
                    {
                        fixedData += "markprh_emp_id=null,";
                    }
                    else
                    {
                        fixedData += "markprh_emp_id=N'" + df_markprh_emp_id.ToString() + "',";
                    }
                }
                if (markprh_p_id_changed)
                {
                    if (df_markprh_p_id == null)
                    {
                        fixedData += "markprh_p_id=null,";
                    }
                    else
                    {
                        fixedData += "markprh_p_id=N'" + df_markprh_p_id.ToString() + "',";
                    }
                }
                if (markprh_prf_id_changed)
                {
                    if (df_markprh_prf_id == null)
                    {
                        fixedData += "markprh_prf_id=null,";
                    }
                    else
                    {
                        fixedData += "markprh_prf_id=N'" + df_markprh_prf_id.ToString() + "',";
                    }
                }
                if (markprh_location_id_changed)
                {
                    if (df_markprh_location_id == null)
                    {
                        fixedData += "markprh_location_id=null,";
                    }
                    else
                    {
                        fixedData += "markprh_location_id=N'" + df_markprh_location_id.ToString() + "',";
                    }
                }


                // When no flag is set, nothing is queued and both lists stay unchanged.
                if (fixedData == "")
                {
                    return true;
                }
                else
                {
                    sqlCommand = sqlCommand + fixedData;
                    // This strips the trailing comma that every appended assignment leaves behind.
                    if (sqlCommand[sqlCommand.Length - 1] == ',')
                        sqlCommand = sqlCommand.Substring(0, sqlCommand.Length - 1);
                    // The WHERE key uses the df_ values of the three key columns and drops the
                    // final five-character " AND ".
                    condition = " WHERE ";
                    condition = condition + "markprh_pr_id='" + df_markprh_pr_id.ToString() + "' AND ";
                    condition = condition + "markprh_market_id='" + df_markprh_market_id.ToString() + "' AND ";
                    condition = condition + "markprh_changed_date='" + df_markprh_changed_date.ToString("yyyy-MM-ddTHH:mm:ss", CultureInfo.InvariantCulture) + "' AND ";
                    condition = condition.Substring(0, condition.Length - 5);
                    sqlCommand = sqlCommand + condition;

                    // The command and its empty parameter list are appended at the same index.
                    transactions.Add(sqlCommand);
                    parameters.Add(paramCollection);

                    // oldData is updated when the command is queued, before the caller runs the
                    // batch.
                    oldData.markprh_pr_id = markprh_pr_id;
                    oldData.markprh_market_id = markprh_market_id;
                    oldData.markprh_changed_date = markprh_changed_date;
                    oldData.markprh_old = markprh_old;
                    oldData.markprh_new = markprh_new;
                    oldData.markprh_is_disc = markprh_is_disc;
                    oldData.markprh_price_before_disk = markprh_price_before_disk;
                    oldData.markprh_expiry_date = markprh_expiry_date;
                    oldData.markpr_status = markpr_status;
                    oldData.markprh_emp_id = markprh_emp_id;
                    oldData.markprh_p_id = markprh_p_id;
                    oldData.markprh_prf_id = markprh_prf_id;
                    oldData.markprh_location_id = markprh_location_id;

                    // Called after the text is built, because building it reads the _changed
                    // flags.
                    ResetChangesFlags();
                    // The queued text is also handed to ReplicateSqlCommands with the same ref
                    // lists when both switches are on.
                    if (ClsFenmevik.replicationActive)
                        if (replicationActive)
                            if (paramCollection.Count == 0)
                                ReplicateSqlCommands(sqlCommand, ref transactions, ref parameters);
                            else
                                ReplicateSqlCommands(sqlCommand, paramCollection, ref transactions, ref parameters);

                    return true;
                }
            }
            catch (Exception err)
            {
                if (debugMode)
                    MessageBox.Show(err.Message);
                if (debugExceptionsMode)
                    throw err;
            }
            return false;
        }
        #endregion

        #region Methods and Properties for Replication

        /// <summary>
        /// This switch is static, so one value is shared by every instance of this class. It is
        /// tested together with ClsFenmevik.replicationActive, and replication happens only when
        /// both are true.
        /// </summary>
        public static bool replicationActive = true;



        #endregion

        #region Column Names View

        /// <summary>
        /// Each property returns a string spelled the same as its column name in the SQL text
        /// above. Code can build condition strings for GetRecord from these properties instead of
        /// typing the names out.
        /// </summary>
        public static class Column_Names
        {
            public static string markprh_pr_id { get { return "markprh_pr_id"; } }
            public static string markprh_market_id { get { return "markprh_market_id"; } }
            public static string markprh_changed_date { get { return "markprh_changed_date"; } }
            public static string markprh_old { get { return "markprh_old"; } }
            public static string markprh_new { get { return "markprh_new"; } }
            public static string markprh_is_disc { get { return "markprh_is_disc"; } }
            public static string markprh_price_before_disk { get { return "markprh_price_before_disk"; } }
            public static string markprh_expiry_date { get { return "markprh_expiry_date"; } }
            public static string markpr_status { get { return "markpr_status"; } }
            public static string markprh_emp_id { get { return "markprh_emp_id"; } }
            public static string markprh_p_id { get { return "markprh_p_id"; } }
            public static string markprh_prf_id { get { return "markprh_prf_id"; } }
            public static string markprh_location_id { get { return "markprh_location_id"; } }
        }

        #endregion

        #region Static Member Methods

        public static partial class Functions
        {
            /// <summary>
            /// Reads the first market_products_prices_hist record that matches the given condition.
            /// </summary>
            /// <param name="condition">
            /// Condition represents the WHERE part of the SELECT SQL command statement.
            /// </param>
            /// <param name="market_products_prices_hist">The record read, or null when none matches or reading fails.</param>
            /// <returns>True when the query ran without error.</returns>
            public static bool GetRecord(string condition, out ClsMarket_products_prices_hist market_products_prices_hist)
            {
                // The out parameter gets a new instance first because the reading code below sets
                // members on it. Every exit path either keeps this instance or sets the parameter
                // to null.
                market_products_prices_hist = new ClsMarket_products_prices_hist();
                string sqlCommand = "SELECT * FROM [market_products_prices_hist]";
                // The caller's condition is appended as-is after WHERE. An empty condition leaves
                // a bare WHERE, which SQL Server rejects, so the call ends on the error path.
                sqlCommand = sqlCommand + " WHERE " + condition;
                SqlEngine sqlEngine;
                SqlDataReader data;

                // Send this select command thru sql engine!
                try
                {
                    // A new SqlEngine is created from connectionString for this read, separate
                    // from the instance's own sqlEngine used by Delete and Update.
                    sqlEngine = new SqlEngine(connectionString);
                    if (!sqlEngine.ReadData(sqlCommand, out data))
                        throw new Exception("Error in Get function");

                    // Only the first row is read. Any further rows that match the condition are
                    // ignored.
                    if (data.Read())
                    {
                        if (!Convert.IsDBNull(data["markprh_pr_id"]))
                        {
                            // Each value is turned into text and then parsed back. Both steps use
                            // the current culture, so the reader's value and the parsed value
                            // agree.
                            market_products_prices_hist.markprh_pr_id = Convert.ToInt64(data["markprh_pr_id"].ToString());
                        }
                        else
                        {
                            // A NULL in a key column becomes 0 here, because the member cannot
                            // hold null.
                            market_products_prices_hist.markprh_pr_id = 0;
                        }
                        // Each member is copied into oldData right after it is read, so oldData
                        // matches the row exactly.
                        market_products_prices_hist.oldData.markprh_pr_id = market_products_prices_hist.markprh_pr_id;

                        if (!Convert.IsDBNull(data["markprh_market_id"]))
                        {
                            market_products_prices_hist.markprh_market_id = Convert.ToInt32(data["markprh_market_id"].ToString());
                        }
                        else
                        {
                            market_products_prices_hist.markprh_market_id = 0;
                        }
                        market_products_prices_hist.oldData.markprh_market_id = market_products_prices_hist.markprh_market_id;

                        if (!Convert.IsDBNull(data["markprh_changed_date"]))
                        {
                            market_products_prices_hist.markprh_changed_date = Convert.ToDateTime(data["markprh_changed_date"].ToString());
                        }
                        else
                        {

                            // A NULL changed date becomes new DateTime(), which is
                            // DateTime.MinValue.
                            market_products_prices_hist.markprh_changed_date = new DateTime();
                        }
                        market_products_prices_hist.oldData.markprh_changed_date = market_products_prices_hist.markprh_changed_date;

                        if (!Convert.IsDBNull(data["markprh_old"]))
                        {
                            market_products_prices_hist.markprh_old = Convert.ToDecimal(data["markprh_old"].ToString());
                        }
                        else
                        {
                            // Nullable columns keep SQL NULL as null instead of a default value.
                            market_products_prices_hist.markprh_old = null;
                        }
                        market_products_prices_hist.oldData.markprh_old = market_products_prices_hist.markprh_old;

                        if (!Convert.IsDBNull(data["markprh_new"]))
                        {
                            market_products_prices_hist.markprh_new = Convert.ToDecimal(data["markprh_new"].ToString());
                        }
                        else
                        {
                            market_products_prices_hist.markprh_new = null;
                        }
                        market_products_prices_hist.oldData.markprh_new = market_products_prices_hist.markprh_new;

                        if (!Convert.IsDBNull(data["markprh_is_disc"]))
                        {
                            market_products_prices_hist.markprh_is_disc = Convert.ToByte(data["markprh_is_disc"].ToString());
                        }
                        else
                        {
                            market_products_prices_hist.markprh_is_disc = null;
                        }
                        market_products_prices_hist.oldData.markprh_is_disc = market_products_prices_hist.markprh_is_disc;

                        if (!Convert.IsDBNull(data["markprh_price_before_disk"]))
                        {
                            market_products_prices_hist.markprh_price_before_disk = Convert.ToDecimal(data["markprh_price_before_disk"].ToString());
                        }
                        else
                        {
                            market_products_prices_hist.markprh_price_before_disk = null;
                        }
                        market_products_prices_hist.oldData.markprh_price_before_disk = market_products_prices_hist.markprh_price_before_disk;

                        if (!Convert.IsDBNull(data["markprh_expiry_date"]))
                        {
                            market_products_prices_hist.markprh_expiry_date = Convert.ToDateTime(data["markprh_expiry_date"].ToString());
                        }
                        else
                        {
                            market_products_prices_hist.markprh_expiry_date = null;
                        }
                        market_products_prices_hist.oldData.markprh_expiry_date = market_products_prices_hist.markprh_expiry_date;

                        if (!Convert.IsDBNull(data["markpr_status"]))
                        {
                            market_products_prices_hist.markpr_status = Convert.ToByte(data["markpr_status"].ToString());
                        }
                        else
                        {
                            market_products_prices_hist.markpr_status = null;
                        }
                        market_products_prices_hist.oldData.markpr_status = market_products_prices_hist.markpr_status;

                        if (!Convert.IsDBNull(data["markprh_emp_id"]))
                        {
                            market_products_prices_hist.markprh_emp_id = Convert.ToInt64(data["markprh_emp_id"].ToString());
                        }
                        else
                        {
                            market_products_prices_hist.markprh_emp_id = null;
                        }
                        market_products_prices_hist.oldData.markprh_emp_id = market_products_prices_hist.markprh_emp_id;

                        if (!Convert.IsDBNull(data["markprh_p_id"]))
                        {
                            market_products_prices_hist.markprh_p_id = Convert.ToInt32(data["markprh_p_id"].ToString());
                        }
                        else
                        {
                            market_products_prices_hist.markprh_p_id = null;
                        }
                        market_products_prices_hist.oldData.markprh_p_id = market_products_prices_hist.markprh_p_id;

                        if (!Convert.IsDBNull(data["markprh_prf_id"]))
                        {
                            market_products_prices_hist.markprh_prf_id = Convert.ToInt32(data["markprh_prf_id"].ToString());
                        }
                        else
                        {
                            market_products_prices_hist.markprh_prf_id = null;
                        }
                        market_products_prices_hist.oldData.markprh_prf_id = market_products_prices_hist.markprh_prf_id;

                        if (!Convert.IsDBNull(data["markprh_location_id"]))
                        {
                            market_products_prices_hist.markprh_location_id = Convert.ToInt32(data["markprh_location_id"].ToString());
                        }
                        else
                        {
                            market_products_prices_hist.markprh_location_id = null;
                        }
                        market_products_prices_hist.oldData.markprh_location_id = market_products_prices_hist.markprh_location_id;

                        // Called after all thirteen members and oldData are set, so the instance
                        // loaded from the row starts with no pending changes.
                        market_products_prices_hist.ResetChangesFlags();
                    }
                    else
                    {
                        // When no row matches, the out value is null, but the method still returns
                        // true. Callers must check for null as well as the return value.
                        market_products_prices_hist = null;
                    }
                    // The reader is closed on both the found and not-found paths before returning.
                    data.Close();

                    // True means the query ran. Whether a row was found is shown by the out value.
                    return true;
                }
                catch (Exception err)
                {
                    // Errors are handled as in the instance methods: a message box in debugMode, a
                    // rethrow in debugExceptionsMode, and otherwise a fall-through.
                    if (debugMode)
                        MessageBox.Show(err.Message);
                    if (debugExceptionsMode)
                        throw err;
                }

                // On failure the partly filled instance is dropped, so callers get null together
                // with false.
                market_products_prices_hist = null;
                return false;
            }
        }

        #endregion
    }
}
