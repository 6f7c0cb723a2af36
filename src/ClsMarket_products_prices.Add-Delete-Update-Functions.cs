    /*
     * Writes one row of the market_products_prices table from the fields of a
     * ClsMarket_products_prices instance, and reads one row back into a new instance. Add, Update
     * and Delete build SQL text from the instance's values and run it through sqlEngine. On
     * success they pass that same text to ClsFenmevik.Replicate when both replication switches are
     * on. The ...SqlCommands variants run nothing: they append the text and a parameter list to
     * lists the caller owns. Only fields whose *_changed flag is set go into INSERT and UPDATE
     * statements, and after a successful add or update oldData takes a copy of the current values
     * and ResetChangesFlags clears the flags. Functions.GetRecord fills a new instance and its
     * oldData from the first row that matches a condition the caller supplies.
     */
    using GenericDBEngine;
    using System;
    using System.Collections;
    using System.Data;
    using System.Data.SqlClient;
    using System.Windows.Forms;
    using System.Drawing.Imaging;

    public static partial class ClsFenmevik
    {
        public partial class ClsMarket_products_prices
        {
            /// <summary>
            /// Per-table replication switch, true by default. Every write method here replicates
            /// only when this field and ClsFenmevik.replicationActive are both true. Setting it to
            /// false stops replication of this table's statements, while the local database writes
            /// still run.
            /// </summary>
            public static bool replicationActive = true;

            /// <summary>
            /// Holds the column values as they were last written or read; the instance keeps it in
            /// oldData. Add, Update, their ...SqlCommands variants and GetRecord overwrite every
            /// field of it. Marked Serializable so that serializers which honour the attribute can
            /// include it.
            /// </summary>
            [Serializable]
            private class OldData
            {

                /// <summary>
                /// The two key columns are non-nullable here and default to 0. This matches the 0
                /// that GetRecord stores when the database returns DBNull for a key.
                /// </summary>
                public Int64 markpr_pr_id = 0;
                public int markpr_market_id = 0;
                /// <summary>
                /// The other columns are nullable. Null stands for a database NULL, and Add and
                /// Update write the bare keyword null for it.
                /// </summary>
                public DateTime? markpr_updated_date = null;
                public decimal? markpr_current_price = null;
                public Byte? markpr_is_disc = null;
                public decimal? markpr_price_before_disc = null;
                public DateTime? markpr_expiry_date = null;
                public Byte? markpr_status = null;
                public int? markpr_p_id = null;
                public int? markpr_prf_id = null;
                public int? markpr_location_id = null;
            }
            /// <summary>
            /// Gives each column name as a string property, so callers can build conditions (for
            /// example for GetRecord) without typing the literals. Each value matches the name used
            /// in this file's SQL text and in GetRecord's reader lookups.
            /// </summary>
            public static class Column_Names
            {

                /// <summary>
                /// Key column. Delete and Update find their row by this column together with
                /// markpr_market_id.
                /// </summary>
                public static string markpr_pr_id
                {
                    get
                    {
                        return "markpr_pr_id";
                    }
                }

                /// <summary>
                /// Second key column, paired with markpr_pr_id in every WHERE clause built in this
                /// file.
                /// </summary>
                public static string markpr_market_id
                {
                    get
                    {
                        return "markpr_market_id";
                    }
                }

                public static string markpr_updated_date
                {
                    get
                    {
                        return "markpr_updated_date";
                    }
                }

                public static string markpr_current_price
                {
                    get
                    {
                        return "markpr_current_price";
                    }
                }

                public static string markpr_is_disc
                {
                    get
                    {
                        return "markpr_is_disc";
                    }
                }

                public static string markpr_price_before_disc
                {
                    get
                    {
                        return "markpr_price_before_disc";
                    }
                }

                public static string markpr_expiry_date
                {
                    get
                    {
                        return "markpr_expiry_date";
                    }
                }

                public static string markpr_status
                {
                    get
                    {
                        return "markpr_status";
                    }
                }

                public static string markpr_p_id
                {
                    get
                    {
                        return "markpr_p_id";
                    }
                }

                public static string markpr_prf_id
                {
                    get
                    {
                        return "markpr_prf_id";
                    }
                }

                public static string markpr_location_id
                {
                    get
                    {
                        return "markpr_location_id";
                    }
                }

            }

            /// <summary>
            /// Inserts the instance as a new row. Returns true on success, and also when no column
            /// is flagged as changed; returns false when an error is swallowed. Only flagged
            /// columns appear in the INSERT, so any unflagged column gets whatever the table
            /// supplies for a column left out of an insert.
            /// </summary>
            public bool Add()
            {
                string TransactionSql;
                // Columns and values are built as two parallel comma-terminated lists in the same
                // order, so the nth column name pairs with the nth value.
                string Sql_Values = "";
                string Sql_Columns = "";
                ArrayList parameters = new ArrayList();
                try
                {
                    // Each value is written as an N'...' Unicode string literal, and SQL Server
                    // converts that text to the column's type.
                    if (markpr_pr_id_changed)
                    {
                        Sql_Columns += "markpr_pr_id,";
                        Sql_Values += "N'" + markpr_pr_id.ToString() + "',";
                    }
                    if (markpr_market_id_changed)
                    {
                        Sql_Columns += "markpr_market_id,";
                        Sql_Values += "N'" + markpr_market_id.ToString() + "',";
                    }
                    if (markpr_updated_date_changed)
                    {
                        Sql_Columns += "markpr_updated_date,";
                        // Dates use a fixed year-month-day pattern with milliseconds and
                        // InvariantCulture, so the text does not depend on the machine's culture.
                        // A null date becomes the unquoted keyword null rather than a quoted
                        // string.
                        Sql_Values += (markpr_updated_date == null) ? "null," : ("N'" + markpr_updated_date.Value.ToString("yyyy-MM-ddTHH:mm:ss.fff", System.Globalization.CultureInfo.InvariantCulture) + "',");
                    }
                    if (markpr_current_price_changed)
                    {
                        Sql_Columns += "markpr_current_price,";
                        // InvariantCulture keeps the decimal separator a period. For example, 12.5
                        // is written as N'12.5' even where the current culture would use a comma.
                        Sql_Values += (markpr_current_price == null) ? "null," : ("N'" + markpr_current_price.Value.ToString(System.Globalization.CultureInfo.InvariantCulture) + "',");
                    }
                    if (markpr_is_disc_changed)
                    {
                        Sql_Columns += "markpr_is_disc,";
                        // For a nullable Byte that has a value, ToString gives its digits, so 1
                        // becomes N'1'.
                        Sql_Values += (markpr_is_disc == null) ? "null," : ("N'" + markpr_is_disc.ToString() + "',");
                    }
                    if (markpr_price_before_disc_changed)
                    {
                        Sql_Columns += "markpr_price_before_disc,";
                        Sql_Values += (markpr_price_before_disc == null) ? "null," : ("N'" + markpr_price_before_disc.Value.ToString(System.Globalization.CultureInfo.InvariantCulture) + "',");
                    }
                    if (markpr_expiry_date_changed)
                    {
                        Sql_Columns += "markpr_expiry_date,";
                        // Same date formatting as markpr_updated_date, so both date columns are
                        // sent in the same textual form.
                        Sql_Values += (markpr_expiry_date == null) ? "null," : ("N'" + markpr_expiry_date.Value.ToString("yyyy-MM-ddTHH:mm:ss.fff", System.Globalization.CultureInfo.InvariantCulture) + "',");
                    }
                    if (markpr_status_changed)
                    {
                        Sql_Columns += "markpr_status,";
                        Sql_Values += (markpr_status == null) ? "null," : ("N'" + markpr_status.ToString() + "',");
                    }
                    if (markpr_p_id_changed)
                    {
                        Sql_Columns += "markpr_p_id,";
                        // The nullable int columns follow the same rule: a value is quoted as its
                        // digits, and null becomes the keyword null.
                        Sql_Values += (markpr_p_id == null) ? "null," : ("N'" + markpr_p_id.ToString() + "',");
                    }
                    if (markpr_prf_id_changed)
                    {
                        Sql_Columns += "markpr_prf_id,";
                        Sql_Values += (markpr_prf_id == null) ? "null," : ("N'" + markpr_prf_id.ToString() + "',");
                    }
                    if (markpr_location_id_changed)
                    {
                        Sql_Columns += "markpr_location_id,";
                        Sql_Values += (markpr_location_id == null) ? "null," : ("N'" + markpr_location_id.ToString() + "',");
                    }
                    // Nothing is flagged as changed, so the method returns true without touching
                    // the database, oldData or the flags.
                    if (Sql_Columns == "")
                        return true;
                    // Drops the trailing comma from both lists. For example,
                    // 'markpr_pr_id,markpr_market_id,' becomes 'markpr_pr_id,markpr_market_id'.
                    Sql_Columns = Sql_Columns.Substring(0, Sql_Columns.Length - 1);
                    Sql_Values = Sql_Values.Substring(0, Sql_Values.Length - 1);
                    // Example: with only markpr_pr_id 5 and markpr_market_id 2 flagged, this gives
                    // INSERT INTO [market_products_prices] (markpr_pr_id,markpr_market_id) VALUES
                    // (N'5',N'2').
                    TransactionSql = "INSERT INTO [market_products_prices] (" + (Sql_Columns + (") VALUES (" + (Sql_Values + ")")));
                    // A false result from NonQueryCommand becomes an exception, so the catch below
                    // handles every failure in one place. When that happens, the snapshot, the
                    // flag reset and the replication that follow are all skipped.
                    if (parameters.Count == 0)
                    {
                        if (!sqlEngine.NonQueryCommand(TransactionSql))
                            throw new Exception("Error in Add function, can not execute sql statement");
                    }
                    else if (!sqlEngine.NonQueryCommand(TransactionSql, parameters))
                        throw new Exception("Error in Add function, can not execute sql statement");
                    // After the insert succeeds, every current value goes into oldData, including
                    // unflagged ones, so oldData mirrors the whole instance and not only the
                    // columns sent.
                    oldData.markpr_pr_id = markpr_pr_id;
                    oldData.markpr_market_id = markpr_market_id;
                    oldData.markpr_updated_date = markpr_updated_date;
                    oldData.markpr_current_price = markpr_current_price;
                    oldData.markpr_is_disc = markpr_is_disc;
                    oldData.markpr_price_before_disc = markpr_price_before_disc;
                    oldData.markpr_expiry_date = markpr_expiry_date;
                    oldData.markpr_status = markpr_status;
                    oldData.markpr_p_id = markpr_p_id;
                    oldData.markpr_prf_id = markpr_prf_id;
                    oldData.markpr_location_id = markpr_location_id;
                    // Clearing the flags here means a later Update on this object sends only edits
                    // made after this call. Replication, which runs next only when both switches
                    // are true, receives the exact INSERT text that was executed.
                    ResetChangesFlags();
                    // Replication...
                    if (ClsFenmevik.replicationActive)
                        if (ClsFenmevik.ClsMarket_products_prices.replicationActive)
                            if (parameters.Count == 0)
                                ClsFenmevik.Replicate(TransactionSql);
                            else
                                ClsFenmevik.Replicate(TransactionSql, parameters);
                    return true;
                }
                catch (Exception Ex)
                {
                    // Errors are shown in a message box in debugMode and rethrown in
                    // debugExceptionsMode. With neither mode set they are swallowed, and the
                    // method falls through to return false.
                    if (ClsFenmevik.debugMode)
                        MessageBox.Show(Ex.Message);
                    if (ClsFenmevik.debugExceptionsMode)
                        throw Ex;
                }
                // Reached only after an exception has been swallowed.
                return false;
            }

            /// <summary>
            /// Queues the same INSERT that Add would run instead of executing it. The SQL goes into
            /// transactions and a parameter list into parameters at the same step, so the two
            /// caller-owned lists stay aligned by index for whatever later runs them. Returns true
            /// without adding anything when no column is flagged.
            /// </summary>
            public bool AddSqlCommands(ref ArrayList transactions, ref ArrayList parameters)
            {
                string TransactionSql;
                string Sql_Values = "";
                string Sql_Columns = "";
                // A new list for each call. It becomes the entry appended to parameters, so each
                // queued statement has its own list.
                ArrayList local_parameters = new ArrayList();
                try
                {
                    if (markpr_pr_id_changed)
                    {
                        Sql_Columns += "markpr_pr_id,";
                        Sql_Values += "N'" + markpr_pr_id.ToString() + "',";
                    }
                    if (markpr_market_id_changed)
                    {
                        Sql_Columns += "markpr_market_id,";
                        Sql_Values += "N'" + markpr_market_id.ToString() + "',";
                    }
                    if (markpr_updated_date_changed)
                    {
                        Sql_Columns += "markpr_updated_date,";
                        Sql_Values += (markpr_updated_date == null) ? "null," : ("N'" + markpr_updated_date.Value.ToString("yyyy-MM-ddTHH:mm:ss.fff", System.Globalization.CultureInfo.InvariantCulture) + "',");
                    }
                    if (markpr_current_price_changed)
                    {
                        Sql_Columns += "markpr_current_price,";
                        Sql_Values += (markpr_current_price == null) ? "null," : ("N'" + markpr_current_price.Value.ToString(System.Globalization.CultureInfo.InvariantCulture) + "',");
                    }
                    if (markpr_is_disc_changed)
                    {
                        Sql_Columns += "markpr_is_disc,";
                        Sql_Values += (markpr_is_disc == null) ? "null," : ("N'" + markpr_is_disc.ToString() + "',");
                    }
                    if (markpr_price_before_disc_changed)
                    {
                        Sql_Columns += "markpr_price_before_disc,";
                        Sql_Values += (markpr_price_before_disc == null) ? "null," : ("N'" + markpr_price_before_disc.Value.ToString(System.Globalization.CultureInfo.InvariantCulture) + "',");
                    }
                    if (markpr_expiry_date_changed)
                    {
                        Sql_Columns += "markpr_expiry_date,";
                        Sql_Values += (markpr_expiry_date == null) ? "null," : ("N'" + markpr_expiry_date.Value.ToString("yyyy-MM-ddTHH:mm:ss.fff", System.Globalization.CultureInfo.InvariantCulture) + "',");
                    }
                    if (markpr_status_changed)
                    {
                        Sql_Columns += "markpr_status,";
                        Sql_Values += (markpr_status == null) ? "null," : ("N'" + markpr_status.ToString() + "',");
                    }
                    if (markpr_p_id_changed)
                    {
                        Sql_Columns += "markpr_p_id,";
                        Sql_Values += (markpr_p_id == null) ? "null," : ("N'" + markpr_p_id.ToString() + "',");
                    }
                    if (markpr_prf_id_changed)
                    {
                        Sql_Columns += "markpr_prf_id,";
                        Sql_Values += (markpr_prf_id == null) ? "null," : ("N'" + markpr_prf_id.ToString() + "',");
                    }
                    if (markpr_location_id_changed)
                    {
                        Sql_Columns += "markpr_location_id,";
                        Sql_Values += (markpr_location_id == null) ? "null," : ("N'" + markpr_location_id.ToString() + "',");
                    }
                    // When nothing is flagged, neither list grows, so the two lists stay aligned.
                    if (Sql_Columns == "")
                        return true;
                    Sql_Columns = Sql_Columns.Substring(0, Sql_Columns.Length - 1);
                    Sql_Values = Sql_Values.Substring(0, Sql_Values.Length - 1);
                    TransactionSql = "INSERT INTO [market_products_prices] (" + (Sql_Columns + (") VALUES (" + (Sql_Values + ")")));
                    // Both lists grow together, so transactions[i] and parameters[i] always
                    // describe the same statement.
                    transactions.Add(TransactionSql);
                    parameters.Add(local_parameters);
                    // oldData and the flags are updated when the statement is queued, before any
                    // batch runs. The object therefore reports no pending changes even if the
                    // queued statement later fails.
                    oldData.markpr_pr_id = markpr_pr_id;
                    oldData.markpr_market_id = markpr_market_id;
                    oldData.markpr_updated_date = markpr_updated_date;
                    oldData.markpr_current_price = markpr_current_price;
                    oldData.markpr_is_disc = markpr_is_disc;
                    oldData.markpr_price_before_disc = markpr_price_before_disc;
                    oldData.markpr_expiry_date = markpr_expiry_date;
                    oldData.markpr_status = markpr_status;
                    oldData.markpr_p_id = markpr_p_id;
                    oldData.markpr_prf_id = markpr_prf_id;
                    oldData.markpr_location_id = markpr_location_id;
                    // When replication is on, ReplicateSqlCommands receives the statement together
                    // with the same ref lists, after this statement has already been appended to
                    // them.
                    ResetChangesFlags();
                    // Replication...
                    if (ClsFenmevik.replicationActive)
                        if (ClsFenmevik.ClsMarket_products_prices.replicationActive)
                            if (local_parameters.Count == 0)
                                ClsFenmevik.ReplicateSqlCommands(TransactionSql, ref transactions, ref parameters);
                            else
                                ClsFenmevik.ReplicateSqlCommands(TransactionSql, local_parameters, ref transactions, ref parameters);
                    return true;
                }
                catch (Exception Ex)
                {
                    // Same error handling as Add. Once an exception is caught, neither list grows.
                    if (ClsFenmevik.debugMode)
                        MessageBox.Show(Ex.Message);
                    if (ClsFenmevik.debugExceptionsMode)
                        throw Ex;
                }
                return false;
            }
            /// <summary>
            /// Deletes the row identified by the current values of the two key columns,
            /// markpr_pr_id and markpr_market_id. Returns true on success.
            /// </summary>
            public bool Delete()
            {
                // The WHERE clause is built with a trailing ' AND ', which the next line cuts off.
                string Sql = "DELETE FROM [market_products_prices] WHERE markpr_pr_id='" + markpr_pr_id.ToString() + "' AND markpr_market_id='" + markpr_market_id.ToString() + "' AND ";
                // ' AND ' is five characters, so removing the last five leaves a complete clause.
                // With keys 5 and 2 the result is DELETE FROM [market_products_prices] WHERE
                // markpr_pr_id='5' AND markpr_market_id='2'.
                Sql = Sql.Substring(0, Sql.Length - 5);
                try
                {
                    if (!sqlEngine.NonQueryCommand(Sql))
                        throw new Exception("Error in Delete function");
                    // Only the change flags are reset; oldData keeps its previous values after a
                    // delete. The DELETE text is then replicated if both switches are on.
                    ResetChangesFlags();
                    // Replication...
                    if (ClsFenmevik.replicationActive)
                        if (ClsFenmevik.ClsMarket_products_prices.replicationActive)
                            ClsFenmevik.Replicate(Sql);
                    return true;
                }
                catch (Exception Ex)
                {
                    if (ClsFenmevik.debugMode)
                        MessageBox.Show(Ex.Message);
                    if (ClsFenmevik.debugExceptionsMode)
                        throw Ex;
                }
                return false;
            }

            /// <summary>
            /// Queues the DELETE, built as in Delete, paired with an empty parameter list to keep
            /// the two lists aligned. Nothing runs here, and unlike Delete the change flags are
            /// left as they are.
            /// </summary>
            public bool DeleteSqlCommands(ref ArrayList transactions, ref ArrayList parameters)
            {
                string Sql = "DELETE FROM [market_products_prices] WHERE markpr_pr_id='" + markpr_pr_id.ToString() + "' AND markpr_market_id='" + markpr_market_id.ToString() + "' AND ";
                Sql = Sql.Substring(0, Sql.Length - 5);
                try
                {
                    transactions.Add(Sql);
                    // The empty list keeps parameters the same length as transactions.
                    parameters.Add(new ArrayList());
                    // Replication...
                    if (ClsFenmevik.replicationActive)
                        if (ClsFenmevik.ClsMarket_products_prices.replicationActive)
                            ClsFenmevik.ReplicateSqlCommands(Sql, ref transactions, ref parameters);
                    return true;
                }
                catch (Exception Ex)
                {
                    if (ClsFenmevik.debugMode)
                        MessageBox.Show(Ex.Message);
                    if (ClsFenmevik.debugExceptionsMode)
                        throw Ex;
                }
                return false;
            }
            /// <summary>
            /// Writes the flagged columns back to the existing row matched by key. Returns true on
            /// success, and also when nothing is flagged. Both the SET values and the WHERE key
            /// values are read from the df_ members, not from the plain properties that Add uses.
            /// </summary>
            public bool Update()
            {
                string Sql = "UPDATE [market_products_prices] SET ";
                ArrayList parameters = new ArrayList();
                try
                {
                    // Collects the SET assignments, each ending in a comma, in the same column
                    // order as Add.
                    string SqlFields = "";
                    // Key columns go into SET when their flags are set. The WHERE clause below
                    // also reads df_markpr_pr_id and df_markpr_market_id.
                    if (markpr_pr_id_changed)
                    {
                        SqlFields += "markpr_pr_id=N'" + df_markpr_pr_id.ToString() + "',";
                    }
                    if (markpr_market_id_changed)
                    {
                        SqlFields += "markpr_market_id=N'" + df_markpr_market_id.ToString() + "',";
                    }
                    if (markpr_updated_date_changed)
                    {
                        // A null value becomes the unquoted keyword null, so the column is set to
                        // NULL rather than to text.
                        if (df_markpr_updated_date == null)
                        {
                            SqlFields += "markpr_updated_date=null,";
                        }
                        else
                        {
                            SqlFields += "markpr_updated_date=N'" + df_markpr_updated_date.Value.ToString("yyyy-MM-ddTHH:mm:ss.fff", System.Globalization.CultureInfo.InvariantCulture) + "',";
                        }
                    }
                    if (markpr_current_price_changed)
                    {
                        if (df_markpr_current_price == null)
                        {
                            SqlFields += "markpr_current_price=null,";
                        }
                        else
                        {
                            // Same InvariantCulture formatting as Add, so a price is written the
                            // same way by both methods.
                            SqlFields += "markpr_current_price=N'" + df_markpr_current_price.Value.ToString(System.Globalization.CultureInfo.InvariantCulture) + "',";
                        }
                    }
                    if (markpr_is_disc_changed)
                    {
                        if (df_markpr_is_disc == null)
                        {
                            SqlFields += "markpr_is_disc=null,";
                        }
                        else
                        {
                            SqlFields += "markpr_is_disc=N'" + df_markpr_is_disc.ToString() + "',";
                        }
                    }
                    if (markpr_price_before_disc_changed)
                    {
                        if (df_markpr_price_before_disc == null)
                        {
                            SqlFields += "markpr_price_before_disc=null,";
                        }
                        else
                        {
                            SqlFields += "markpr_price_before_disc=N'" + df_markpr_price_before_disc.Value.ToString(System.Globalization.CultureInfo.InvariantCulture) + "',";
                        }
                    }
                    if (markpr_expiry_date_changed)
                    {
                        if (df_markpr_expiry_date == null)
                        {
                            SqlFields += "markpr_expiry_date=null,";
                        }
                        else
                        {
                            SqlFields += "markpr_expiry_date=N'" + df_markpr_expiry_date.Value.ToString("yyyy-MM-ddTHH:mm:ss.fff", System.Globalization.CultureInfo.InvariantCulture) + "',";
                        }
                    }
                    if (markpr_status_changed)
                    {
                        if (df_markpr_status == null)
                        {
                            SqlFields += "markpr_status=null,";
                        }
                        else
                        {
                            SqlFields += "markpr_status=N'" + df_markpr_status.ToString() + "',";
                        }
                    }
                    if (markpr_p_id_changed)
                    {
                        if (df_markpr_p_id == null)
                        {
                            SqlFields += "markpr_p_id=null,";
                        }
                        else
                        {
                            SqlFields += "markpr_p_id=N'" + df_markpr_p_id.ToString() + "',";
                        }
                    }
                    if (markpr_prf_id_changed)
                    {
                        if (df_markpr_prf_id == null)
                        {
                            SqlFields += "markpr_prf_id=null,";
                        }
                        else
                        {
                            SqlFields += "markpr_prf_id=N'" + df_markpr_prf_id.ToString() + "',";
                        }
                    }
                    if (markpr_location_id_changed)
                    {
                        if (df_markpr_location_id == null)
                        {
                            SqlFields += "markpr_location_id=null,";
                        }
                        else
                        {
                            SqlFields += "markpr_location_id=N'" + df_markpr_location_id.ToString() + "',";
                        }
                    }
                    // Nothing is flagged, so the method returns true with no statement run and
                    // oldData and the flags unchanged.
                    if (SqlFields == "")
                        return true;
                    Sql += SqlFields;
                    // SqlFields always ends with a comma at this point, so this check strips it.
                    if (Sql[Sql.Length - 1] == ',')
                        Sql = Sql.Substring(0, Sql.Length - 1);
                    // Example: with only markpr_current_price changed to 9.99 and keys 5 and 2,
                    // the final text is UPDATE [market_products_prices] SET
                    // markpr_current_price=N'9.99' WHERE markpr_pr_id='5' AND
                    // markpr_market_id='2'.
                    string SqlWhere = " WHERE ";
                    SqlWhere += "markpr_pr_id='" + df_markpr_pr_id.ToString() + "' AND ";
                    SqlWhere += "markpr_market_id='" + df_markpr_market_id.ToString() + "' AND ";
                    // Cuts the trailing five-character ' AND ', as in Delete.
                    SqlWhere = SqlWhere.Substring(0, SqlWhere.Length - 5);
                    Sql += SqlWhere;
                    // As in Add, a false result becomes an exception, so the catch handles it and
                    // the snapshot and reset are skipped.
                    if (parameters.Count == 0)
                    {
                        if (!sqlEngine.NonQueryCommand(Sql))
                            throw new Exception("Error in Update function");
                    }
                    else if (!sqlEngine.NonQueryCommand(Sql, parameters))
                        throw new Exception("Error in Update function");
                    // On success, oldData copies the plain properties, not the df_ members used to
                    // build the SQL.
                    oldData.markpr_pr_id = markpr_pr_id;
                    oldData.markpr_market_id = markpr_market_id;
                    oldData.markpr_updated_date = markpr_updated_date;
                    oldData.markpr_current_price = markpr_current_price;
                    oldData.markpr_is_disc = markpr_is_disc;
                    oldData.markpr_price_before_disc = markpr_price_before_disc;
                    oldData.markpr_expiry_date = markpr_expiry_date;
                    oldData.markpr_status = markpr_status;
                    oldData.markpr_p_id = markpr_p_id;
                    oldData.markpr_prf_id = markpr_prf_id;
                    oldData.markpr_location_id = markpr_location_id;
                    // Flags are cleared before replication, which receives the executed UPDATE
                    // text only when both switches are on.
                    ResetChangesFlags();
                    // Replication...
                    if (ClsFenmevik.replicationActive)
                        if (ClsFenmevik.ClsMarket_products_prices.replicationActive)
                            if (parameters.Count == 0)
                                ClsFenmevik.Replicate(Sql);
                            else
                                ClsFenmevik.Replicate(Sql, parameters);
                    return true;
                }
                catch (Exception Ex)
                {
                    // Same error handling as Add: a message box in debugMode, a rethrow in
                    // debugExceptionsMode, otherwise false.
                    if (ClsFenmevik.debugMode)
                        MessageBox.Show(Ex.Message);
                    if (ClsFenmevik.debugExceptionsMode)
                        throw Ex;
                }
                return false;
            }

            /// <summary>
            /// Queues the UPDATE that Update would run, appending it and its own parameter list to
            /// the caller's lists. Returns true without queuing anything when nothing is flagged.
            /// </summary>
            public bool UpdateSqlCommands(ref ArrayList transactions, ref ArrayList parameters)
            {
                string Sql = "UPDATE [market_products_prices] SET ";
                ArrayList local_parameters = new ArrayList();
                try
                {
                    // SET and WHERE are built exactly as in Update, from the df_ members.
                    string SqlFields = "";
                    if (markpr_pr_id_changed)
                    {
                        SqlFields += "markpr_pr_id=N'" + df_markpr_pr_id.ToString() + "',";
                    }
                    if (markpr_market_id_changed)
                    {
                        SqlFields += "markpr_market_id=N'" + df_markpr_market_id.ToString() + "',";
                    }
                    if (markpr_updated_date_changed)
                    {
                        if (df_markpr_updated_date == null)
                        {
                            SqlFields += "markpr_updated_date=null,";
                        }
                        else
                        {
                            SqlFields += "markpr_updated_date=N'" + df_markpr_updated_date.Value.ToString("yyyy-MM-ddTHH:mm:ss.fff", System.Globalization.CultureInfo.InvariantCulture) + "',";
                        }
                    }
                    if (markpr_current_price_changed)
                    {
                        if (df_markpr_current_price == null)
                        {
                            SqlFields += "markpr_current_price=null,";
                        }
                        else
                        {
                            SqlFields += "markpr_current_price=N'" + df_markpr_current_price.Value.ToString(System.Globalization.CultureInfo.InvariantCulture) + "',";
                        }
                    }
                    if (markpr_is_disc_changed)
                    {
                        if (df_markpr_is_disc == null)
                        {
                            SqlFields += "markpr_is_disc=null,";
                        }
                        else
                        {
                            SqlFields += "markpr_is_disc=N'" + df_markpr_is_disc.ToString() + "',";
                        }
                    }
                    if (markpr_price_before_disc_changed)
                    {
                        if (df_markpr_price_before_disc == null)
                        {
                            SqlFields += "markpr_price_before_disc=null,";
                        }
                        else
                        {
                            SqlFields += "markpr_price_before_disc=N'" + df_markpr_price_before_disc.Value.ToString(System.Globalization.CultureInfo.InvariantCulture) + "',";
                        }
                    }
                    if (markpr_expiry_date_changed)
                    {
                        if (df_markpr_expiry_date == null)
                        {
                            SqlFields += "markpr_expiry_date=null,";
                        }
                        else
                        {
                            SqlFields += "markpr_expiry_date=N'" + df_markpr_expiry_date.Value.ToString("yyyy-MM-ddTHH:mm:ss.fff", System.Globalization.CultureInfo.InvariantCulture) + "',";
                        }
                    }
                    if (markpr_status_changed)
                    {
                        if (df_markpr_status == null)
                        {
                            SqlFields += "markpr_status=null,";
                        }
                        else
                        {
                            SqlFields += "markpr_status=N'" + df_markpr_status.ToString() + "',";
                        }
                    }
                    if (markpr_p_id_changed)
                    {
                        if (df_markpr_p_id == null)
                        {
                            SqlFields += "markpr_p_id=null,";
                        }
                        else
                        {
                            SqlFields += "markpr_p_id=N'" + df_markpr_p_id.ToString() + "',";
                        }
                    }
                    if (markpr_prf_id_changed)
                    {
                        if (df_markpr_prf_id == null)
                        {
                            SqlFields += "markpr_prf_id=null,";
                        }
                        else
                        {
                            SqlFields += "markpr_prf_id=N'" + df_markpr_prf_id.ToString() + "',";
                        }
                    }
                    if (markpr_location_id_changed)
                    {
                        if (df_markpr_location_id == null)
                        {
                            SqlFields += "markpr_location_id=null,";
                        }
                        else
                        {
                            SqlFields += "markpr_location_id=N'" + df_markpr_location_id.ToString() + "',";
                        }
                    }
                    // When nothing is flagged, neither list grows and the flags stay as they are.
                    if (SqlFields == "")
                        return true;
                    Sql += SqlFields;
                    if (Sql[Sql.Length - 1] == ',')
                        Sql = Sql.Substring(0, Sql.Length - 1);
                    string SqlWhere = " WHERE ";
                    SqlWhere += "markpr_pr_id='" + df_markpr_pr_id.ToString() + "' AND ";
                    SqlWhere += "markpr_market_id='" + df_markpr_market_id.ToString() + "' AND ";
                    SqlWhere = SqlWhere.Substring(0, SqlWhere.Length - 5);
                    Sql += SqlWhere;
                    // Appended together, so the lists stay aligned by index with one entry per
                    // queued statement.
                    transactions.Add(Sql);
                    parameters.Add(local_parameters);
                    // As in AddSqlCommands, the snapshot and the flag reset happen when the
                    // statement is queued, not when it runs.
                    oldData.markpr_pr_id = markpr_pr_id;
                    oldData.markpr_market_id = markpr_market_id;
                    oldData.markpr_updated_date = markpr_updated_date;
                    oldData.markpr_current_price = markpr_current_price;
                    oldData.markpr_is_disc = markpr_is_disc;
                    oldData.markpr_price_before_disc = markpr_price_before_disc;
                    oldData.markpr_expiry_date = markpr_expiry_date;
                    oldData.markpr_status = markpr_status;
                    oldData.markpr_p_id = markpr_p_id;
                    oldData.markpr_prf_id = markpr_prf_id;
                    oldData.markpr_location_id = markpr_location_id;
                    // When both switches are on, the queued UPDATE and the caller's ref lists are
                    // handed to ReplicateSqlCommands after the statement has been appended.
                    ResetChangesFlags();
                    // Replication...
                    if (ClsFenmevik.replicationActive)
                        if (ClsFenmevik.ClsMarket_products_prices.replicationActive)
                            if (local_parameters.Count == 0)
                                ClsFenmevik.ReplicateSqlCommands(Sql, ref transactions, ref parameters);
                            else
                                ClsFenmevik.ReplicateSqlCommands(Sql, local_parameters, ref transactions, ref parameters);
                    return true;
                }
                catch (Exception Ex)
                {
                    if (ClsFenmevik.debugMode)
                        MessageBox.Show(Ex.Message);
                    if (ClsFenmevik.debugExceptionsMode)
                        throw Ex;
                }
                return false;
            }
            public static partial class Functions
            {

                /// <summary>
                /// Loads the first row matching condition into a new instance. condition is
                /// appended as-is after WHERE, for example Column_Names.markpr_pr_id + "=5". When
                /// no row matches, it returns true with the out value set to null, so callers must
                /// check that value even on success. When an error is swallowed, it returns false
                /// with null.
                /// </summary>
                public static bool GetRecord(string condition, out ClsFenmevik.ClsMarket_products_prices market_products_prices)
                {
                    // A new instance is created first. It is replaced by null on the no-row path
                    // and on the error path.
                    market_products_prices = new ClsFenmevik.ClsMarket_products_prices();
                    string Sql = "SELECT * FROM [market_products_prices]";
                    Sql = Sql + " WHERE " + condition;
                    try
                    {
                        // Builds its own SqlEngine from ClsFenmevik.connectionString, so no
                        // existing instance is needed to call it.
                        GenericDBEngine.SqlEngine sqlEngine = new GenericDBEngine.SqlEngine(ClsFenmevik.connectionString);
                        SqlDataReader sqlDataReader;
                        // A false result from ReadData becomes an exception, which the catch below
                        // turns into false and a null out value.
                        if (!sqlEngine.ReadData(Sql, out sqlDataReader))
                            throw new Exception("Error in Get function");
                        // Only the first row is read; any further matching rows are ignored.
                        if (sqlDataReader.Read())
                        {
                            // Every column follows one pattern. DBNull maps to 0 for the two keys
                            // and to null for the others; otherwise the value is converted through
                            // its string form. The same value is copied into oldData, so the new
                            // record starts equal to its snapshot.
                            if (!Convert.IsDBNull(sqlDataReader["markpr_pr_id"]))
                            {
                                // Convert.ToInt64 parses the text form of the value. Text outside
                                // the Int64 range throws, and the catch handles it.
                                market_products_prices.markpr_pr_id = Convert.ToInt64(sqlDataReader["markpr_pr_id"].ToString());
                            }
                            else
                                market_products_prices.markpr_pr_id = 0;
                            market_products_prices.oldData.markpr_pr_id = market_products_prices.markpr_pr_id;
                            if (!Convert.IsDBNull(sqlDataReader["markpr_market_id"]))
                            {
                                market_products_prices.markpr_market_id = Convert.ToInt32(sqlDataReader["markpr_market_id"].ToString());
                            }
                            else
                                market_products_prices.markpr_market_id = 0;
                            market_products_prices.oldData.markpr_market_id = market_products_prices.markpr_market_id;
                            if (!Convert.IsDBNull(sqlDataReader["markpr_updated_date"]))
                            {
                                market_products_prices.markpr_updated_date = Convert.ToDateTime(sqlDataReader["markpr_updated_date"].ToString());
                            }
                            else
                                market_products_prices.markpr_updated_date = null;
                            market_products_prices.oldData.markpr_updated_date = market_products_prices.markpr_updated_date;
                            if (!Convert.IsDBNull(sqlDataReader["markpr_current_price"]))
                            {
                                market_products_prices.markpr_current_price = Convert.ToDecimal(sqlDataReader["markpr_current_price"].ToString());
                            }
                            else
                                market_products_prices.markpr_current_price = null;
                            market_products_prices.oldData.markpr_current_price = market_products_prices.markpr_current_price;
                            if (!Convert.IsDBNull(sqlDataReader["markpr_is_disc"]))
                            {
                                // Convert.ToByte accepts only 0 to 255. Any other stored value
                                // throws OverflowException, which ends the read through the catch
                                // below.
                                market_products_prices.markpr_is_disc = Convert.ToByte(sqlDataReader["markpr_is_disc"].ToString());
                            }
                            else
                                market_products_prices.markpr_is_disc = null;
                            market_products_prices.oldData.markpr_is_disc = market_products_prices.markpr_is_disc;
                            if (!Convert.IsDBNull(sqlDataReader["markpr_price_before_disc"]))
                            {
                                market_products_prices.markpr_price_before_disc = Convert.ToDecimal(sqlDataReader["markpr_price_before_disc"].ToString());
                            }
                            else
                                market_products_prices.markpr_price_before_disc = null;
                            market_products_prices.oldData.markpr_price_before_disc = market_products_prices.markpr_price_before_disc;
                            if (!Convert.IsDBNull(sqlDataReader["markpr_expiry_date"]))
                            {
                                market_products_prices.markpr_expiry_date = Convert.ToDateTime(sqlDataReader["markpr_expiry_date"].ToString());
                            }
                            else
                                market_products_prices.markpr_expiry_date = null;
                            market_products_prices.oldData.markpr_expiry_date = market_products_prices.markpr_expiry_date;
                            if (!Convert.IsDBNull(sqlDataReader["markpr_status"]))
                            {
                                market_products_prices.markpr_status = Convert.ToByte(sqlDataReader["markpr_status"].ToString());
                            }
                            else
                                market_products_prices.markpr_status = null;
                            market_products_prices.oldData.markpr_status = market_products_prices.markpr_status;
                            if (!Convert.IsDBNull(sqlDataReader["markpr_p_id"]))
                            {
                                market_products_prices.markpr_p_id = Convert.ToInt32(sqlDataReader["markpr_p_id"].ToString());
                            }
                            else
                                market_products_prices.markpr_p_id = null;
                            market_products_prices.oldData.markpr_p_id = market_products_prices.markpr_p_id;
                            if (!Convert.IsDBNull(sqlDataReader["markpr_prf_id"]))
                            {
                                market_products_prices.markpr_prf_id = Convert.ToInt32(sqlDataReader["markpr_prf_id"].ToString());
                            }
                            else
                                market_products_prices.markpr_prf_id = null;
                            market_products_prices.oldData.markpr_prf_id = market_products_prices.markpr_prf_id;
                            if (!Convert.IsDBNull(sqlDataReader["markpr_location_id"]))
                            {
                                market_products_prices.markpr_location_id = Convert.ToInt32(sqlDataReader["markpr_location_id"].ToString());
                            }
                            else
                                market_products_prices.markpr_location_id = null;
                            market_products_prices.oldData.markpr_location_id = market_products_prices.markpr_location_id;
                            // Flags are reset last, after all the assignments above, so the loaded
                            // record starts with nothing marked as changed.
                            market_products_prices.ResetChangesFlags();
                        }
                        else
                            market_products_prices = null;
                        // The reader is closed on both the found and not-found paths before
                        // returning true.
                        sqlDataReader.Close();
                        return true;
                    }
                    catch (Exception Ex)
                    {
                        // Same debug handling as the write methods. Without debugExceptionsMode
                        // the error is swallowed here.
                        if (ClsFenmevik.debugMode)
                            MessageBox.Show(Ex.Message);
                        if (ClsFenmevik.debugExceptionsMode)
                            throw Ex;
                    }
                    // On the error path the partly filled instance is dropped, and the caller gets
                    // null together with false.
                    market_products_prices = null;
                    return false;
                }

            }
        }
    }
