/*
 * Maps rows of the Invoice_Items and Invoices tables to objects, reads them with SELECT queries,
 * and turns pending edits of an item into an UPDATE statement with audit-log and replication
 * commands. Each column has a backing field, a changed flag and a copy in an OldData instance.
 * Loaders fill all three and then call ResetChangesFlags, and UpdateSqlCommands reads the flags to
 * decide which columns go into the SET clause. UpdateSqlCommands does not run any SQL: it appends
 * the SQL text and a parameter list to ArrayLists owned by the caller. The query methods catch
 * exceptions, show the message in debugMode, rethrow it in debugExceptionsMode, and otherwise
 * return false.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Collections;
using System.Windows.Forms;
using GenericDBEngine;



namespace AlnoVex
{
    public static partial class ClsValdaren_db1
    {


        public partial class ClsInvoice_Items
        {

            #region audit members

			/// <summary>
			/// Table-wide switch read by UpdateSqlCommands. When it is false, no audit log entries
			/// are produced for any Invoice_Items column, whatever the instance audit flag and the
			/// per-column flags say. Being static, it applies to every instance at once.
			/// </summary>
			public static bool audit_Invoice_Items = true;

			/// <summary>
			/// Replication for this table happens only when this flag and
			/// ClsValdaren_db1.replicationActive are both true. Turning either one off skips the
			/// ReplicateSqlCommands call in UpdateSqlCommands.
			/// </summary>
			public static bool replicationActive = true;

            #endregion


            #region old data class

            /// <summary>
            /// Holds the column values as last loaded or saved. UpdateSqlCommands reads it to tell
            /// an Insert from an Update in the audit log, then overwrites it with the values just
            /// queued. The loaders copy each value they read into it.
            /// </summary>
            private class OldData
            {


				
				public long Ii_Invoice_ID = 0;
				
				public long Ii_Item_ID = 0;
				
				public int Ii_Quantity = 0;
				
				public double Ii_Price = 0;
				
				/// <summary>
				/// Nullable so that a NULL column can be kept as null. The loaders store null here
				/// when the column is NULL.
				/// </summary>
				public double? Ii_Discount = null;
				


            }

            #endregion



            /// <summary>
            /// Builds one UPDATE statement for the columns whose changed flags are set and appends
            /// it to transactions, with a matching entry in parameters, so the two lists stay
            /// index-aligned for the caller that runs them. It then may append replication
            /// commands, and finally one set of commands per audit log. It returns true both when
            /// nothing changed (nothing is added) and after queuing. On an exception it returns
            /// false, and any entries already appended stay in the lists.
            /// </summary>
            public bool UpdateSqlCommands(ref ArrayList transactions, ref ArrayList parameters)
            {

                string query = "UPDATE [Invoice_Items] SET ";
                ClsAudit_actions actions;
                ClsAudit_logs logAction;
                ArrayList logs = new ArrayList();
                long logId = 0;
				// Parameter list paired with this statement. Nothing in this method adds to it, so
				// an empty list is queued and the parameterless ReplicateSqlCommands overload is
				// chosen.
				ArrayList singalTransactionParameters = new ArrayList();
				
                try
                {
					
                    // Collects "column=value," fragments. It stays empty when no flag is set, and
                    // that ends the method early.
                    string q = "";

                    // Every audit entry from this call records the invoice id as its record id,
                    // whichever column it logs.
                    logId = df_Ii_Invoice_ID;

					
                    if (Ii_Invoice_ID_changed)
                    {
                        // Values are written into the SQL text as N'...' literals by string
                        // concatenation; for example, a quantity of 3 becomes Ii_Quantity=N'3'.
                        q += "Ii_Invoice_ID=N'" + df_Ii_Invoice_ID + "',";
                        // Three gates must all pass before a log entry is made: the instance audit
                        // flag, the table-wide audit_Invoice_Items flag and the per-column flag.
                        if (audit)
                        {
                            if (audit_Invoice_Items)
                            {
                                if (audit_Ii_Invoice_ID)
                                {
                                    actions = new ClsAudit_actions();
                                    // Looks up the audit action row for this table and column. Its
                                    // act_key ties the log entry to that action.
                                    actions.GetRecord("act_table_name='Invoice_Items' AND act_column_name='Ii_Invoice_ID'", out actions);
                                    logAction = new ClsAudit_logs();
                                    logAction.log_act_key = actions.act_key;
                                    // The action type is inferred from zeros: a new value of 0
                                    // means Delete, an old value of 0 means Insert, and anything
                                    // else means Update. Example: old id 0 and new id 7 give
                                    // Insert, old 7 and new 9 give Update, and new 0 gives Delete.
                                    if (df_Ii_Invoice_ID == 0)
                                        logAction.log_act_type = ClsAudit_actions.Action_Types.Delete;
                                    else
                                    {
                                        if (oldData.Ii_Invoice_ID == 0)
                                            logAction.log_act_type = ClsAudit_actions.Action_Types.Insert;
                                        else
                                            logAction.log_act_type = ClsAudit_actions.Action_Types.Update;
                                    }
                                    logAction.log_new_value = Ii_Invoice_ID.ToString();
                                    logAction.log_user_id = auditUserId;
                                    logAction.log_rec_id = logId;
                                    logAction.log_time = DateTime.Now;
                                    // Log entries are only collected here. They are queued after
                                    // the UPDATE and the replication commands, further down.
                                    logs.Add(logAction);
                                }
                            }
                        }
                    }
					
                    // Same steps as the invoice id block, applied to the item key column.
                    if (Ii_Item_ID_changed)
                    {
                        q += "Ii_Item_ID=N'" + df_Ii_Item_ID + "',";
                        if (audit)
                        {
                            if (audit_Invoice_Items)
                            {
                                if (audit_Ii_Item_ID)
                                {
                                    actions = new ClsAudit_actions();
                                    actions.GetRecord("act_table_name='Invoice_Items' AND act_column_name='Ii_Item_ID'", out actions);
                                    logAction = new ClsAudit_logs();
                                    logAction.log_act_key = actions.act_key;
                                    if (df_Ii_Item_ID == 0)
                                        logAction.log_act_type = ClsAudit_actions.Action_Types.Delete;
                                    else
                                    {
                                        if (oldData.Ii_Item_ID == 0)
                                            logAction.log_act_type = ClsAudit_actions.Action_Types.Insert;
                                        else
                                            logAction.log_act_type = ClsAudit_actions.Action_Types.Update;
                                    }
                                    logAction.log_new_value = Ii_Item_ID.ToString();
                                    logAction.log_user_id = auditUserId;
                                    logAction.log_rec_id = logId;
                                    logAction.log_time = DateTime.Now;
                                    logs.Add(logAction);
                                }
                            }
                        }
                    }
					
                    // A quantity set to 0 is logged as Delete by the zero rule below, even though
                    // only this column is updated and the row itself stays.
                    if (Ii_Quantity_changed)
                    {
                        q += "Ii_Quantity=N'" + df_Ii_Quantity + "',";
                        if (audit)
                        {
                            if (audit_Invoice_Items)
                            {
                                if (audit_Ii_Quantity)
                                {
                                    actions = new ClsAudit_actions();
                                    actions.GetRecord("act_table_name='Invoice_Items' AND act_column_name='Ii_Quantity'", out actions);
                                    logAction = new ClsAudit_logs();
                                    logAction.log_act_key = actions.act_key;
                                    if (df_Ii_Quantity == 0)
                                        logAction.log_act_type = ClsAudit_actions.Action_Types.Delete;
                                    else
                                    {
                                        if (oldData.Ii_Quantity == 0)
                                            logAction.log_act_type = ClsAudit_actions.Action_Types.Insert;
                                        else
                                            logAction.log_act_type = ClsAudit_actions.Action_Types.Update;
                                    }
                                    logAction.log_new_value = Ii_Quantity.ToString();
                                    logAction.log_user_id = auditUserId;
                                    logAction.log_rec_id = logId;
                                    logAction.log_time = DateTime.Now;
                                    logs.Add(logAction);
                                }
                            }
                        }
                    }
					
                    if (Ii_Price_changed)
                    {
                        q += "Ii_Price=N'" + df_Ii_Price + "',";
                        if (audit)
                        {
                            if (audit_Invoice_Items)
                            {
                                if (audit_Ii_Price)
                                {
                                    actions = new ClsAudit_actions();
                                    actions.GetRecord("act_table_name='Invoice_Items' AND act_column_name='Ii_Price'", out actions);
                                    logAction = new ClsAudit_logs();
                                    logAction.log_act_key = actions.act_key;
                                    if (df_Ii_Price == 0)
                                        logAction.log_act_type = ClsAudit_actions.Action_Types.Delete;
                                    else
                                    {
                                        if (oldData.Ii_Price == 0)
                                            logAction.log_act_type = ClsAudit_actions.Action_Types.Insert;
                                        else
                                            logAction.log_act_type = ClsAudit_actions.Action_Types.Update;
                                    }
                                    logAction.log_new_value = Ii_Price.ToString();
                                    logAction.log_user_id = auditUserId;
                                    logAction.log_rec_id = logId;
                                    logAction.log_time = DateTime.Now;
                                    logs.Add(logAction);
                                }
                            }
                        }
                    }
					
                    if (Ii_Discount_changed)
                    {
                        q += "Ii_Discount=N'" + df_Ii_Discount + "',";
                        if (audit)
                        {
                            if (audit_Invoice_Items)
                            {
                                if (audit_Ii_Discount)
                                {
                                    actions = new ClsAudit_actions();
                                    actions.GetRecord("act_table_name='Invoice_Items' AND act_column_name='Ii_Discount'", out actions);
                                    logAction = new ClsAudit_logs();
                                    logAction.log_act_key = actions.act_key;
                                    if (df_Ii_Discount == 0)
                                        logAction.log_act_type = ClsAudit_actions.Action_Types.Delete;
                                    else
                                    {
                                        // When the stored discount is null, null == 0 is false, so
                                        // changing a discount from null to 5 is logged as Update,
                                        // not Insert.
                                        if (oldData.Ii_Discount == 0)
                                            logAction.log_act_type = ClsAudit_actions.Action_Types.Insert;
                                        else
                                            logAction.log_act_type = ClsAudit_actions.Action_Types.Update;
                                    }
                                    logAction.log_new_value = Ii_Discount.ToString();
                                    logAction.log_user_id = auditUserId;
                                    logAction.log_rec_id = logId;
                                    logAction.log_time = DateTime.Now;
                                    logs.Add(logAction);
                                }
                            }
                        }
                    }
					
                    // No changed column: nothing is appended to transactions or parameters,
                    // oldData and the flags are left as they are, and the call still reports
                    // success.
                    if (q == "") return true;

                    query += q;
                    // Drops the trailing comma of the last fragment; for example, "SET
                    // Ii_Quantity=N'3',Ii_Price=N'9.5'," becomes "SET
                    // Ii_Quantity=N'3',Ii_Price=N'9.5'".
                    if (query[query.Length - 1] == ',') query = query.Substring(0, query.Length - 1);
                    string cond = " WHERE ";
					
                    // The row is identified by both key columns. Their values come from the
                    // current fields, not from oldData.
                    cond += "Ii_Invoice_ID='" + df_Ii_Invoice_ID + "' AND ";
					
                    cond += "Ii_Item_ID='" + df_Ii_Item_ID + "' AND ";
					
                    // Removes the final " AND " (five characters), giving, for example, " WHERE
                    // Ii_Invoice_ID='7' AND Ii_Item_ID='12'".
                    cond = cond.Substring(0, cond.Length - 5);
                    query += cond;

                    // The statement and its parameter list are added as a pair, which keeps
                    // transactions[i] and parameters[i] in step.
                    transactions.Add(query);
					parameters.Add(singalTransactionParameters);
					
					// Once the statement is queued, the current values become the baseline, so the
					// next call's Insert/Update decisions compare against what this call saved.
					oldData.Ii_Invoice_ID = Ii_Invoice_ID;
					
					oldData.Ii_Item_ID = Ii_Item_ID;
					
					oldData.Ii_Quantity = Ii_Quantity;
					
					oldData.Ii_Price = Ii_Price;
					
					oldData.Ii_Discount = Ii_Discount;
					
                    // With the flags cleared, a second call without new edits returns early with
                    // nothing queued.
                    ResetChangesFlags();

					// Replication commands are queued right after the UPDATE and before the audit
					// commands, using the same query text.
					if (ClsValdaren_db1.replicationActive)
						if (replicationActive)
							if (singalTransactionParameters.Count == 0)
								ReplicateSqlCommands(query, ref transactions, ref parameters);
							else
								ReplicateSqlCommands(query, singalTransactionParameters, ref transactions, ref parameters);

                    // Each collected log adds its own commands to the same lists, so the audit
                    // rows go into the caller's batch after the UPDATE.
                    foreach (ClsAudit_logs logg in logs)
                    {
                        // Pumps pending Windows messages between log entries, so the UI keeps
                        // processing events while a long batch is built.
                        Application.DoEvents();
                        logg.AddSqlCommands(ref transactions, ref parameters);
                    }



                    return true;
                }
                catch (Exception exc)
                {
                    // If the exception came after the UPDATE was queued, oldData and the change
                    // flags have already been updated, so the edits no longer count as pending.
                    if (debugMode)
                        MessageBox.Show(exc.Message);
                    if (debugExceptionsMode)
                        throw exc;
                    return false;
                }
            }



            public static class Functions
            {



                /// <summary>
                /// Loads the first row matching condition, which is appended as raw SQL after
                /// WHERE, for example "Ii_Invoice_ID=7 AND Ii_Item_ID=12". It returns true with a
                /// filled object, true with null when no row matches, and false with null on an
                /// error, so callers must check both the result and the out value.
                /// </summary>
                public static bool GetRecord(string condition, out ClsInvoice_Items Invoice_Items)
                {
                    Invoice_Items = new ClsInvoice_Items();
                    string query = "SELECT * FROM [Invoice_Items]";
                    query += " WHERE " + condition;
                    SqlEngine sqlEngine;
                    SqlDataReader dr;
                    try
                    {
                        // Opens its own engine from connectionString, unlike GetRecords and
                        // GetAll, which use the shared sqlEngine.
                        sqlEngine = new SqlEngine(connectionString);
                        if (!sqlEngine.ReadData(query, out dr))
                            throw new Exception("Error in Get function");
                        // Only the first row is read; any further matches are ignored.
                        if (dr.Read())
                        {


                            // Each column is read as text and then parsed. A NULL column becomes 0
                            // here (null for the discount), so a stored 0 and a NULL look the same
                            // afterwards.
                            if (!Convert.IsDBNull(dr["Ii_Invoice_ID"]))
                            {
                                Invoice_Items.Ii_Invoice_ID = Convert.ToInt64(dr["Ii_Invoice_ID"].ToString());
                            }
                            else
                                Invoice_Items.Ii_Invoice_ID = 0;
                            // Copying the loaded value into oldData makes later audit entries
                            // compare against the value that was in the database.
                            Invoice_Items.oldData.Ii_Invoice_ID = Invoice_Items.Ii_Invoice_ID;


                            if (!Convert.IsDBNull(dr["Ii_Item_ID"]))
                            {
                                Invoice_Items.Ii_Item_ID = Convert.ToInt64(dr["Ii_Item_ID"].ToString());
                            }
                            else
                                Invoice_Items.Ii_Item_ID = 0;
                            Invoice_Items.oldData.Ii_Item_ID = Invoice_Items.Ii_Item_ID;


                            if (!Convert.IsDBNull(dr["Ii_Quantity"]))
                            {
                                Invoice_Items.Ii_Quantity = Convert.ToInt32(dr["Ii_Quantity"].ToString());
                            }
                            else
                                Invoice_Items.Ii_Quantity = 0;
                            Invoice_Items.oldData.Ii_Quantity = Invoice_Items.Ii_Quantity;


                            if (!Convert.IsDBNull(dr["Ii_Price"]))
                            {
                                Invoice_Items.Ii_Price = Convert.ToDouble(dr["Ii_Price"].ToString());
                            }
                            else
                                Invoice_Items.Ii_Price = 0;
                            Invoice_Items.oldData.Ii_Price = Invoice_Items.Ii_Price;


                            if (!Convert.IsDBNull(dr["Ii_Discount"]))
                            {
                                Invoice_Items.Ii_Discount = Convert.ToDouble(dr["Ii_Discount"].ToString());
                            }
                            else
                                Invoice_Items.Ii_Discount = null;
                            Invoice_Items.oldData.Ii_Discount = Invoice_Items.Ii_Discount;


                            // The object starts with no pending changes, so UpdateSqlCommands on
                            // it queues nothing until a property is set.
                            Invoice_Items.ResetChangesFlags();
                        }
                        else
                            Invoice_Items = null;
                        // The reader is closed only on this success path.
                        dr.Close();
                        return true;
                    }
                    catch (Exception exc)
                    {
                        if (debugMode)
                            MessageBox.Show(exc.Message);
                        if (debugExceptionsMode)
                            throw exc;
                        // The partly filled object is discarded, so a failed load returns null
                        // rather than half-read data.
                        Invoice_Items = null;
                        return false;
                    }
                }




                /// <summary>
                /// Like GetRecord, but keeps every matching row, each as its own object with its
                /// own oldData. No match gives an empty list and true. On an error it returns
                /// false, and the list holds whatever rows were read before the failure.
                /// </summary>
                public static bool GetRecords(string condition, out ArrayList Invoice_ItemsRecords)
                {

                    // The list is created before the query runs, so the out parameter is never
                    // null, even on failure.
                    Invoice_ItemsRecords = new ArrayList();
                    ClsInvoice_Items Invoice_Items;
                    string query = "SELECT * FROM [Invoice_Items]";
                    query += " WHERE " + condition;
                    SqlDataReader dr;
                    try
                    {

                        // Reads through the shared sqlEngine member instead of opening a new
                        // engine.
                        if (!sqlEngine.ReadData(query, out dr))
                            throw new Exception("Error in Get function");
                        while (dr.Read())
                        {
                            Invoice_Items = new ClsInvoice_Items();

                            if (!Convert.IsDBNull(dr["Ii_Invoice_ID"]))
                            {
                                Invoice_Items.Ii_Invoice_ID = Convert.ToInt64(dr["Ii_Invoice_ID"].ToString());
                            }
                            else
                                Invoice_Items.Ii_Invoice_ID = 0;
                            Invoice_Items.oldData.Ii_Invoice_ID = Invoice_Items.Ii_Invoice_ID;

                            if (!Convert.IsDBNull(dr["Ii_Item_ID"]))
                            {
                                Invoice_Items.Ii_Item_ID = Convert.ToInt64(dr["Ii_Item_ID"].ToString());
                            }
                            else
                                Invoice_Items.Ii_Item_ID = 0;
                            Invoice_Items.oldData.Ii_Item_ID = Invoice_Items.Ii_Item_ID;

                            if (!Convert.IsDBNull(dr["Ii_Quantity"]))
                            {
                                Invoice_Items.Ii_Quantity = Convert.ToInt32(dr["Ii_Quantity"].ToString());
                            }
                            else
                                Invoice_Items.Ii_Quantity = 0;
                            Invoice_Items.oldData.Ii_Quantity = Invoice_Items.Ii_Quantity;

                            if (!Convert.IsDBNull(dr["Ii_Price"]))
                            {
                                Invoice_Items.Ii_Price = Convert.ToDouble(dr["Ii_Price"].ToString());
                            }
                            else
                                Invoice_Items.Ii_Price = 0;
                            Invoice_Items.oldData.Ii_Price = Invoice_Items.Ii_Price;

                            if (!Convert.IsDBNull(dr["Ii_Discount"]))
                            {
                                Invoice_Items.Ii_Discount = Convert.ToDouble(dr["Ii_Discount"].ToString());
                            }
                            else
                                Invoice_Items.Ii_Discount = null;
                            Invoice_Items.oldData.Ii_Discount = Invoice_Items.Ii_Discount;

                            Invoice_Items.ResetChangesFlags();

                            Invoice_ItemsRecords.Add(Invoice_Items);
                        }
                        dr.Close();
                        return true;
                    }
                    catch (Exception exc)
                    {
                        if (debugMode)
                            MessageBox.Show(exc.Message);
                        if (debugExceptionsMode)
                            throw exc;
                        return false;
                    }
                }



                /// <summary>
                /// Same row mapping as GetRecords but with no WHERE clause, so it returns every row
                /// of the table. An empty table yields an empty list and true.
                /// </summary>
                public static bool GetAll(out ArrayList Invoice_ItemsRecords)
                {

                    Invoice_ItemsRecords = new ArrayList();
                    ClsInvoice_Items Invoice_Items;
                    string query = "SELECT * FROM [Invoice_Items]";
                    SqlDataReader dr;
                    try
                    {

                        if (!sqlEngine.ReadData(query, out dr))
                            throw new Exception("Error in Get function");
                        while (dr.Read())
                        {
                            Invoice_Items = new ClsInvoice_Items();

                            if (!Convert.IsDBNull(dr["Ii_Invoice_ID"]))
                            {
                                Invoice_Items.Ii_Invoice_ID = Convert.ToInt64(dr["Ii_Invoice_ID"].ToString());
                            }
                            else
                                Invoice_Items.Ii_Invoice_ID = 0;
                            Invoice_Items.oldData.Ii_Invoice_ID = Invoice_Items.Ii_Invoice_ID;

                            if (!Convert.IsDBNull(dr["Ii_Item_ID"]))
                            {
                                Invoice_Items.Ii_Item_ID = Convert.ToInt64(dr["Ii_Item_ID"].ToString());
                            }
                            else
                                Invoice_Items.Ii_Item_ID = 0;
                            Invoice_Items.oldData.Ii_Item_ID = Invoice_Items.Ii_Item_ID;

                            if (!Convert.IsDBNull(dr["Ii_Quantity"]))
                            {
                                Invoice_Items.Ii_Quantity = Convert.ToInt32(dr["Ii_Quantity"].ToString());
                            }
                            else
                                Invoice_Items.Ii_Quantity = 0;
                            Invoice_Items.oldData.Ii_Quantity = Invoice_Items.Ii_Quantity;

                            if (!Convert.IsDBNull(dr["Ii_Price"]))
                            {
                                Invoice_Items.Ii_Price = Convert.ToDouble(dr["Ii_Price"].ToString());
                            }
                            else
                                Invoice_Items.Ii_Price = 0;
                            Invoice_Items.oldData.Ii_Price = Invoice_Items.Ii_Price;

                            if (!Convert.IsDBNull(dr["Ii_Discount"]))
                            {
                                Invoice_Items.Ii_Discount = Convert.ToDouble(dr["Ii_Discount"].ToString());
                            }
                            else
                                Invoice_Items.Ii_Discount = null;
                            Invoice_Items.oldData.Ii_Discount = Invoice_Items.Ii_Discount;

                            Invoice_Items.ResetChangesFlags();

                            Invoice_ItemsRecords.Add(Invoice_Items);
                        }
                        dr.Close();
                        if (Invoice_ItemsRecords.Count == 0)
                            Invoice_Items = null;
                        return true;
                    }
                    catch (Exception exc)
                    {
                        if (debugMode)
                            MessageBox.Show(exc.Message);
                        if (debugExceptionsMode)
                            throw exc;
                        return false;
                    }
                }
            }

            /// <summary>
            /// Returns the column names as plain strings matching those used in the queries above,
            /// for example for building the condition text passed to GetRecord or GetRecords.
            /// </summary>
            public static class Column_Names
            {
				
				public static string Ii_Invoice_ID { get { return "Ii_Invoice_ID"; } }
				
				public static string Ii_Item_ID { get { return "Ii_Item_ID"; } }
				
				public static string Ii_Quantity { get { return "Ii_Quantity"; } }
				
				public static string Ii_Price { get { return "Ii_Price"; } }
				
				public static string Ii_Discount { get { return "Ii_Discount"; } }
				
            }
        }



        public partial class ClsInvoices
        {

            /// <summary>
            /// Default SELECT text, readable and replaceable through BasicQueryString. The
            /// GetRecord overloads below build their own query text instead of using it.
            /// </summary>
            private string basicQueryString = "SELECT * FROM [Invoices]";
            /// <summary>
            /// SQL strings, each passed to sqlEngine.DataExists by DependanciesExist. An entry that
            /// finds data counts as a dependency.
            /// </summary>
            public ArrayList relationshipChecks = new ArrayList();
			
			/// <summary>
			/// Backing fields returned by the properties. The setters write them together with
			/// oldData and the changed flag.
			/// </summary>
			private long df_In_Invoice_ID;
			
			private long df_In_Branch_Number;
			
			private long df_In_Number;
			
			private long df_In_Serial;
			
			private long df_In_Customer;
			
			private DateTime df_In_Date;
			
			private string df_In_Description;
			
			private int df_In_Status;
			
			private short df_In_Type;
			

			
			/// <summary>
			/// Set by the property setters and cleared by ResetChangesFlags; they mark which
			/// columns have been assigned since the last reset.
			/// </summary>
			private bool In_Invoice_ID_changed = false;
			
			private bool In_Branch_Number_changed = false;
			
			private bool In_Number_changed = false;
			
			private bool In_Serial_changed = false;
			
			private bool In_Customer_changed = false;
			
			private bool In_Date_changed = false;
			
			private bool In_Description_changed = false;
			
			private bool In_Status_changed = false;
			
			private bool In_Type_changed = false;
			

			
			/// <summary>
			/// Per-column audit switches, all off by default.
			/// </summary>
			private bool audit_In_Invoice_ID = false;
			
			private bool audit_In_Branch_Number = false;
			
			private bool audit_In_Number = false;
			
			private bool audit_In_Serial = false;
			
			private bool audit_In_Customer = false;
			
			private bool audit_In_Date = false;
			
			private bool audit_In_Description = false;
			
			private bool audit_In_Status = false;
			
			private bool audit_In_Type = false;
			
            /// <summary>
            /// Copy of the latest value for each column. The setters here write it on every
            /// accepted assignment, so it follows the newest value rather than the one loaded.
            /// </summary>
            private OldData oldData = new OldData();

            /// <summary>
            /// Leaves every field at its default value with no change flags set.
            /// </summary>
            public ClsInvoices()
            {
            }

            /// <summary>
            /// Assigns through the property, so the id counts as changed and oldData.In_Invoice_ID
            /// already holds it.
            /// </summary>
            public ClsInvoices(long In_Invoice_ID)
            {
                this.In_Invoice_ID = In_Invoice_ID;
            }

            /// <summary>
            /// Runs each relationship check in order and stops at the first one that finds data.
            /// The return value only tells whether the checks ran: false when DataExists fails or
            /// an exception is caught, true otherwise. The answer itself is in dependancyExists.
            /// </summary>
            public bool DependanciesExist(out bool dependancyExists)
            {
                // The starting value matters: with an empty relationshipChecks list the loop never
                // runs, and the method returns true with dependancyExists still true.
                dependancyExists = true;
                try
                {
                    foreach (string chk in relationshipChecks)
                    {
                        // A failed check ends the method with false, and dependancyExists then
                        // holds whatever DataExists put in it.
                        if (!sqlEngine.DataExists(chk, out dependancyExists))
                            return false;
                        if (dependancyExists)
                            return true;
                    }
                    // Reached only when every check found nothing, so dependancyExists holds false
                    // from the last check.
                    return true;
                }
                catch (Exception exc)
                {
                    if (debugMode)
                        MessageBox.Show(exc.Message);
                    if (debugExceptionsMode)
                        throw exc;
                    return false;
                }
            }

            /// <summary>
            /// Returns the fixed label "Invoices", not any field value.
            /// </summary>
            public override string ToString()
            {
                return "Invoices";
            }

            public string BasicQueryString
            {
                get { return basicQueryString; }
                set { basicQueryString = value; }
            }


			
			/// <summary>
			/// Setters like this one mark the column changed and update oldData on every
			/// assignment, even when the value is the same as before.
			/// </summary>
			public long In_Invoice_ID
			{
				get { return df_In_Invoice_ID; }
				set 
				{ 
					df_In_Invoice_ID = value; 
					oldData.In_Invoice_ID = value;
					In_Invoice_ID_changed = true; 
				}
			}
			
			public long In_Branch_Number
			{
				get { return df_In_Branch_Number; }
				set 
				{ 
					df_In_Branch_Number = value; 
					oldData.In_Branch_Number = value;
					In_Branch_Number_changed = true; 
				}
			}
			
			public long In_Number
			{
				get { return df_In_Number; }
				set 
				{ 
					df_In_Number = value; 
					oldData.In_Number = value;
					In_Number_changed = true; 
				}
			}
			
			public long In_Serial
			{
				get { return df_In_Serial; }
				set 
				{ 
					df_In_Serial = value; 
					oldData.In_Serial = value;
					In_Serial_changed = true; 
				}
			}
			
			public long In_Customer
			{
				get { return df_In_Customer; }
				set 
				{ 
					df_In_Customer = value; 
					oldData.In_Customer = value;
					In_Customer_changed = true; 
				}
			}
			
			public DateTime In_Date
			{
				get { return df_In_Date; }
				set 
				{ 
					// Unlike most setters here, this one ignores a value equal to oldData, so
					// reassigning the same date does not mark the column changed. Example: with
					// date D loaded, setting D again leaves In_Date_changed false, while setting
					// any other date sets it true.
					if (oldData.In_Date != value)
					{
						df_In_Date = value; 
						oldData.In_Date = value;
						In_Date_changed = true; 
					}
				}
			}
			
			public string In_Description
			{
				get { return df_In_Description; }
				set 
				{ 
					// Strings are compared by value, so assigning the text already held leaves the
					// flag unset. Null is compared like any other value, so going from null to ""
					// counts as a change.
					if (oldData.In_Description != value)
					{
						df_In_Description = value; 
						oldData.In_Description = value;
						In_Description_changed = true; 
					}
				}
			}
			
			public int In_Status
			{
				get { return df_In_Status; }
				set 
				{ 
					df_In_Status = value; 
					oldData.In_Status = value;
					In_Status_changed = true; 
				}
			}
			
			public short In_Type
			{
				get { return df_In_Type; }
				set 
				{ 
					df_In_Type = value; 
					oldData.In_Type = value;
					In_Type_changed = true; 
				}
			}
			
            /// <summary>
            /// Clears only the flags; the values and oldData stay, so the object is treated as
            /// unchanged from here on.
            /// </summary>
            public void ResetChangesFlags()
            {
                In_Invoice_ID_changed = false;

                In_Branch_Number_changed = false;

                In_Number_changed = false;

                In_Serial_changed = false;

                In_Customer_changed = false;

                In_Date_changed = false;

                In_Description_changed = false;

                In_Status_changed = false;

                In_Type_changed = false;
            }

            /// <summary>
            /// Reads the next row from a reader owned by the caller and maps it onto a new object
            /// in the out parameter, not onto this instance. The reader is not closed, so the
            /// caller can call again to step through rows and must close it afterwards. Returns
            /// true with null once no row is left, and false with null on an error.
            /// </summary>
            public bool GetRecord(SqlDataReader dr, out ClsInvoices Invoices)
            {
                Invoices = new ClsInvoices();
                try
                {
                    if (dr.Read())
                    {
						
						// Assigning through the properties sets each changed flag and oldData. The
						// explicit oldData copies repeat what the setters stored, and
						// ResetChangesFlags at the end clears the flags.
						if (!Convert.IsDBNull(dr["In_Invoice_ID"]))
						{
							Invoices.In_Invoice_ID = Convert.ToInt64(dr["In_Invoice_ID"].ToString());
						}
						else
							Invoices.In_Invoice_ID = 0;
                         Invoices.oldData.In_Invoice_ID = Invoices.In_Invoice_ID;
						
						if (!Convert.IsDBNull(dr["In_Branch_Number"]))
						{
							Invoices.In_Branch_Number = Convert.ToInt64(dr["In_Branch_Number"].ToString());
						}
						else
							Invoices.In_Branch_Number = 0;
                         Invoices.oldData.In_Branch_Number = Invoices.In_Branch_Number;
						
						if (!Convert.IsDBNull(dr["In_Number"]))
						{
							Invoices.In_Number = Convert.ToInt64(dr["In_Number"].ToString());
						}
						else
							Invoices.In_Number = 0;
                         Invoices.oldData.In_Number = Invoices.In_Number;
						
						if (!Convert.IsDBNull(dr["In_Serial"]))
						{
							Invoices.In_Serial = Convert.ToInt64(dr["In_Serial"].ToString());
						}
						else
							Invoices.In_Serial = 0;
                         Invoices.oldData.In_Serial = Invoices.In_Serial;
						
						if (!Convert.IsDBNull(dr["In_Customer"]))
						{
							Invoices.In_Customer = Convert.ToInt64(dr["In_Customer"].ToString());
						}
						else
							Invoices.In_Customer = 0;
                         Invoices.oldData.In_Customer = Invoices.In_Customer;
						
						// A NULL date becomes DateTime.MinValue, and below a NULL description
						// becomes null, instead of 0.
						if (!Convert.IsDBNull(dr["In_Date"]))
						{
							Invoices.In_Date = Convert.ToDateTime(dr["In_Date"].ToString());
						}
						else
							Invoices.In_Date = DateTime.MinValue;
                         Invoices.oldData.In_Date = Invoices.In_Date;
						
						if (!Convert.IsDBNull(dr["In_Description"]))
						{
							Invoices.In_Description = Convert.ToString(dr["In_Description"].ToString());
						}
						else
							Invoices.In_Description = null;
                         Invoices.oldData.In_Description = Invoices.In_Description;
						
						if (!Convert.IsDBNull(dr["In_Status"]))
						{
							Invoices.In_Status = Convert.ToInt32(dr["In_Status"].ToString());
						}
						else
							Invoices.In_Status = 0;
                         Invoices.oldData.In_Status = Invoices.In_Status;
						
						if (!Convert.IsDBNull(dr["In_Type"]))
						{
							Invoices.In_Type = Convert.ToInt16(dr["In_Type"].ToString());
						}
						else
							Invoices.In_Type = 0;
                         Invoices.oldData.In_Type = Invoices.In_Type;


                        // Clears the flags that the property assignments above set, so the loaded
                        // object has no pending changes.
                        Invoices.ResetChangesFlags();
                    }
                    else
                        Invoices = null;
                    // The no-row case also returns true here, with Invoices null, so callers must
                    // check the out value as well.
                    return true;
                }
                catch (Exception exc)
                {
                    if (debugMode)
                        MessageBox.Show(exc.Message);
                    if (debugExceptionsMode)
                        throw exc;
                    Invoices = null;
                    return false;
                }
            }

            /// <summary>
            /// Same mapping as the reader overload, but runs its own SELECT with condition appended
            /// after WHERE, opens its own engine from connectionString and closes the reader
            /// itself. It is an instance method, yet the result goes to a new object in the out
            /// parameter, not into this instance.
            /// </summary>
            public bool GetRecord(string condition, out ClsInvoices Invoices)
            {
                string query = "SELECT * FROM [Invoices]";
                query += " WHERE " + condition;
                Invoices = new ClsInvoices();
                SqlEngine sqlEngine;
                SqlDataReader dr;
                try
                {
                    sqlEngine = new SqlEngine(connectionString);
                    if (!sqlEngine.ReadData(query, out dr))
                        throw new Exception("Error in Get function");
                    if (dr.Read())
                    {
						
						if (!Convert.IsDBNull(dr["In_Invoice_ID"]))
						{
							Invoices.In_Invoice_ID = Convert.ToInt64(dr["In_Invoice_ID"].ToString());
						}
						else
							Invoices.In_Invoice_ID = 0;
                         Invoices.oldData.In_Invoice_ID = Invoices.In_Invoice_ID;
						
						if (!Convert.IsDBNull(dr["In_Branch_Number"]))
						{
							Invoices.In_Branch_Number = Convert.ToInt64(dr["In_Branch_Number"].ToString());
						}
						else
							Invoices.In_Branch_Number = 0;
                         Invoices.oldData.In_Branch_Number = Invoices.In_Branch_Number;
						
						if (!Convert.IsDBNull(dr["In_Number"]))
						{
							Invoices.In_Number = Convert.ToInt64(dr["In_Number"].ToString());
						}
						else
							Invoices.In_Number = 0;
                         Invoices.oldData.In_Number = Invoices.In_Number;
						
						if (!Convert.IsDBNull(dr["In_Serial"]))
						{
							Invoices.In_Serial = Convert.ToInt64(dr["In_Serial"].ToString());
						}
						else
							Invoices.In_Serial = 0;
                         Invoices.oldData.In_Serial = Invoices.In_Serial;
						
						if (!Convert.IsDBNull(dr["In_Customer"]))
						{
							Invoices.In_Customer = Convert.ToInt64(dr["In_Customer"].ToString());
						}
						else
							Invoices.In_Customer = 0;
                         Invoices.oldData.In_Customer = Invoices.In_Customer;
						
						if (!Convert.IsDBNull(dr["In_Date"]))
						{
							Invoices.In_Date = Convert.ToDateTime(dr["In_Date"].ToString());
						}
						else
							Invoices.In_Date = DateTime.MinValue;
                         Invoices.oldData.In_Date = Invoices.In_Date;
						
						if (!Convert.IsDBNull(dr["In_Description"]))
						{
							Invoices.In_Description = Convert.ToString(dr["In_Description"].ToString());
						}
						else
							Invoices.In_Description = null;
                         Invoices.oldData.In_Description = Invoices.In_Description;
						
						if (!Convert.IsDBNull(dr["In_Status"]))
						{
							Invoices.In_Status = Convert.ToInt32(dr["In_Status"].ToString());
						}
						else
							Invoices.In_Status = 0;
                         Invoices.oldData.In_Status = Invoices.In_Status;
						
						if (!Convert.IsDBNull(dr["In_Type"]))
						{
							Invoices.In_Type = Convert.ToInt16(dr["In_Type"].ToString());
						}
						else
							Invoices.In_Type = 0;
                         Invoices.oldData.In_Type = Invoices.In_Type;


                        Invoices.ResetChangesFlags();
                    }
                    else
                        Invoices = null;
                    // Closed after the first row is mapped; any later matching rows are not read.
                    dr.Close();
                    return true;
                }
                catch (Exception exc)
                {
                    if (debugMode)
                        MessageBox.Show(exc.Message);
                    if (debugExceptionsMode)
                        throw exc;
                    Invoices = null;
                    return false;
                }
            }

        }


    }

}
