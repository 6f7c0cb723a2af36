/*
 * Saves edits to shipment rows and loads shipment and supplier rows into objects that track which
 * fields changed. For a shipment, Update and UpdateSqlCommands build one UPDATE statement from the
 * columns whose change flags are set, and prepare one audit entry per audited column. Once the
 * statement is run or queued, they copy the current values into oldData, clear the flags,
 * replicate the statement and write or queue the audit entries. The Functions class reads rows
 * with SELECT * into new ClsShipment objects, filling oldData and clearing the flags so a freshly
 * loaded object has nothing pending. ClsSupplier keeps one supplier row behind properties that
 * mark a column as changed on assignment, and can fill an object from a caller's SqlDataReader one
 * row at a time.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using System.Collections;
using GenericDBEngine;
using System.IO;
 
namespace AlnoVex 
{
	public 	static	partial	class	ClsValdaren_db1
	{
	public partial class ClsShipment
	{
		/// <summary>
		/// Static switch shared by all shipments. A column is audited only when the instance's
		/// audit flag, this switch and that column's audit_ flag are all true.
		/// </summary>
		public static bool audit_shipment = true;
		/// <summary>
		/// Static switch for shipments. Replication runs only when both this field and
		/// ClsValdaren_db1.replicationActive are true. Inside ClsShipment the unqualified name
		/// replicationActive refers to this field, not the outer one.
		/// </summary>
		public static bool replicationActive = true;
		/// <summary>
		/// Shipment table column names as read-only properties, so callers building a condition can
		/// name a column without typing its literal.
		/// </summary>
		public static class Column_Names
		{
			public static string ship_id { get { return ("ship_id"); } }
			public static string ship_date { get { return ("ship_date"); } }
			public static string ship_destination { get { return ("ship_destination"); } }
			public static string ship_supplier { get { return ("ship_supplier"); } }
			public static string ship_cost { get { return ("ship_cost"); } }
		}
  
		/// <summary>
		/// Writes this shipment's pending changes in one UPDATE statement. Returns true on success
		/// or when nothing changed. Returns false when an exception is caught and
		/// debugExceptionsMode is off; with debugMode on, the message is shown first. On failure
		/// oldData and the change flags are left as they were, so the same changes are still
		/// pending for a retry, and no audit entry is written.
		/// </summary>
		public bool Update()
		{
			string updateQuery = "UPDATE [shipment] SET ";
			
			ClsAudit_actions ObjAudit_actions;
			ClsAudit_logs ObjAudit_logs;
			// Audit entries are collected here and written only after the UPDATE and replication
			// steps have gone through, so a failed statement leaves no audit trail.
			ArrayList logRecords = new ArrayList();
			
			// Holds the shipment key, which every audit entry built below stores as log_rec_id.
			long id = 0;
			
			// The engine receives this list only when it is non-empty. The column fragments below
			// put their values into the text as literals, and with an empty list the
			// single-argument NonQueryCommand overload is used.
			ArrayList prms = new ArrayList();
			MemoryStream mem = new MemoryStream();

			//---------------------------------------------------------
			id = df_ship_id;
					 
			try
			{
				// Collects one "column=N'value'," fragment per changed column, always in the order
				// id, date, destination, supplier, cost. Example: if only destination 7 and cost
				// 12.5 changed, this ends as ship_destination=N'7',ship_cost=N'12.5', with a
				// trailing comma.
				string colNames = "";

				if(ship_id_changed == true)
				{
					colNames += ("ship_id=N'" + df_ship_id.ToString() + "',");

					if(audit)
					{
						if(audit_shipment)
						{
							if (audit_ship_id == true)
							{
								ObjAudit_actions = new ClsAudit_actions();
								// Looks up the audit action row for this table and column; its
								// act_key links the log entry to that action.
								ObjAudit_actions.GetRecord("act_table_name='shipment' AND act_column_name='ship_id'", out ObjAudit_actions);
							
								ObjAudit_logs = new ClsAudit_logs();
								ObjAudit_logs.log_act_key = ObjAudit_actions.act_key;
								// This action-type rule is the same for every column. A new value
								// that prints as "0" is logged as Delete. Otherwise an old value
								// printing as "0" means Insert, and anything else is Update.
								// Example: cost going from 0 to 12.5 is Insert, and from 12.5 to 0
								// is Delete.
								if (df_ship_id.ToString() == "0")
									ObjAudit_logs.log_act_type = ClsAudit_actions.Action_Types.Delete;
								else
								{
									// oldData was filled when the row was loaded and after each
									// successful update, so this compares the stored row with the
									// new value.
									if (oldData.ship_id.ToString() == "0")
										ObjAudit_logs.log_act_type = ClsAudit_actions.Action_Types.Insert;
									else
										ObjAudit_logs.log_act_type = ClsAudit_actions.Action_Types.Update;
								}
								ObjAudit_logs.log_new_value = ship_id.ToString();
								ObjAudit_logs.log_user_id = auditUserId;
								ObjAudit_logs.log_rec_id = id;
								ObjAudit_logs.log_time = DateTime.Now;
								logRecords.Add(ObjAudit_logs);
							}
						}
					}

				}

				if(ship_date_changed == true)
				{
					// The "s" format with invariant culture gives the sortable yyyy-MM-ddTHH:mm:ss
					// form, so the literal does not depend on the machine's regional settings.
					colNames += ("ship_date=N'" + df_ship_date.ToString("s", System.Globalization.CultureInfo.InvariantCulture) + "',");

					if(audit)
					{
						if(audit_shipment)
						{
							if (audit_ship_date == true)
							{
								ObjAudit_actions = new ClsAudit_actions();
								ObjAudit_actions.GetRecord("act_table_name='shipment' AND act_column_name='ship_date'", out ObjAudit_actions);
							
								ObjAudit_logs = new ClsAudit_logs();
								ObjAudit_logs.log_act_key = ObjAudit_actions.act_key;
								// For the date, the empty value is the default DateTime rather
								// than "0". Clearing the date logs Delete, and setting a date
								// where the old one was the default logs Insert.
								if (df_ship_date == new DateTime())
									ObjAudit_logs.log_act_type = ClsAudit_actions.Action_Types.Delete;
								else
								{
									if (oldData.ship_date == new DateTime())
										ObjAudit_logs.log_act_type = ClsAudit_actions.Action_Types.Insert;
									else
										ObjAudit_logs.log_act_type = ClsAudit_actions.Action_Types.Update;
								}
								// The logged value is the property's plain ToString under the
								// current culture, not the sortable form placed in the SQL.
								ObjAudit_logs.log_new_value = ship_date.ToString();
								ObjAudit_logs.log_user_id = auditUserId;
								ObjAudit_logs.log_rec_id = id;
								ObjAudit_logs.log_time = DateTime.Now;
								logRecords.Add(ObjAudit_logs);
							}
						}
					}

				}

				if(ship_destination_changed == true)
				{
					colNames += ("ship_destination=N'" + df_ship_destination.ToString() + "',");

					if(audit)
					{
						if(audit_shipment)
						{
							if (audit_ship_destination == true)
							{
								ObjAudit_actions = new ClsAudit_actions();
								ObjAudit_actions.GetRecord("act_table_name='shipment' AND act_column_name='ship_destination'", out ObjAudit_actions);
							
								ObjAudit_logs = new ClsAudit_logs();
								ObjAudit_logs.log_act_key = ObjAudit_actions.act_key;
								if (df_ship_destination.ToString() == "0")
									ObjAudit_logs.log_act_type = ClsAudit_actions.Action_Types.Delete;
								else
								{
									if (oldData.ship_destination.ToString() == "0")
										ObjAudit_logs.log_act_type = ClsAudit_actions.Action_Types.Insert;
									else
										ObjAudit_logs.log_act_type = ClsAudit_actions.Action_Types.Update;
								}
								ObjAudit_logs.log_new_value = ship_destination.ToString();
								ObjAudit_logs.log_user_id = auditUserId;
								ObjAudit_logs.log_rec_id = id;
								ObjAudit_logs.log_time = DateTime.Now;
								logRecords.Add(ObjAudit_logs);
							}
						}
					}

				}

				if(ship_supplier_changed == true)
				{
					colNames += ("ship_supplier=N'" + df_ship_supplier.ToString() + "',");

					if(audit)
					{
						if(audit_shipment)
						{
							if (audit_ship_supplier == true)
							{
								ObjAudit_actions = new ClsAudit_actions();
								ObjAudit_actions.GetRecord("act_table_name='shipment' AND act_column_name='ship_supplier'", out ObjAudit_actions);
							
								ObjAudit_logs = new ClsAudit_logs();
								ObjAudit_logs.log_act_key = ObjAudit_actions.act_key;
								if (df_ship_supplier.ToString() == "0")
									ObjAudit_logs.log_act_type = ClsAudit_actions.Action_Types.Delete;
								else
								{
									if (oldData.ship_supplier.ToString() == "0")
										ObjAudit_logs.log_act_type = ClsAudit_actions.Action_Types.Insert;
									else
										ObjAudit_logs.log_act_type = ClsAudit_actions.Action_Types.Update;
								}
								ObjAudit_logs.log_new_value = ship_supplier.ToString();
								ObjAudit_logs.log_user_id = auditUserId;
								ObjAudit_logs.log_rec_id = id;
								ObjAudit_logs.log_time = DateTime.Now;
								logRecords.Add(ObjAudit_logs);
							}
						}
					}

				}

				if(ship_cost_changed == true)
				{
					// Invariant culture keeps the decimal separator a dot, so 12.5 is written as
					// 12.5 and not as 12,5 under cultures that use a comma.
					colNames += ("ship_cost=N'" + df_ship_cost.ToString(System.Globalization.CultureInfo.InvariantCulture) + "',");

					if(audit)
					{
						if(audit_shipment)
						{
							if (audit_ship_cost == true)
							{
								ObjAudit_actions = new ClsAudit_actions();
								ObjAudit_actions.GetRecord("act_table_name='shipment' AND act_column_name='ship_cost'", out ObjAudit_actions);
							
								ObjAudit_logs = new ClsAudit_logs();
								ObjAudit_logs.log_act_key = ObjAudit_actions.act_key;
								if (df_ship_cost.ToString() == "0")
									ObjAudit_logs.log_act_type = ClsAudit_actions.Action_Types.Delete;
								else
								{
									if (oldData.ship_cost.ToString() == "0")
										ObjAudit_logs.log_act_type = ClsAudit_actions.Action_Types.Insert;
									else
										ObjAudit_logs.log_act_type = ClsAudit_actions.Action_Types.Update;
								}
								ObjAudit_logs.log_new_value = ship_cost.ToString();
								ObjAudit_logs.log_user_id = auditUserId;
								ObjAudit_logs.log_rec_id = id;
								ObjAudit_logs.log_time = DateTime.Now;
								logRecords.Add(ObjAudit_logs);
							}
						}
					}

				}

				// With no changed column there is no statement. The method returns true without
				// touching the database, oldData or the audit log.
				if(colNames == "")
					return true;
		
				updateQuery += colNames;
				// Drops the comma left by the last fragment. In the example above, the SET part
				// now ends at ship_cost=N'12.5'.
				if (updateQuery[updateQuery.Length - 1] == ',') 
					updateQuery = updateQuery.Substring(0, updateQuery.Length - 1);

				string condition = " WHERE ";

				condition += ("ship_id='" + df_ship_id.ToString() + "' AND ");

				// Cuts the five characters of the trailing " AND ". For df_ship_id 42 the
				// condition goes from " WHERE ship_id='42' AND " to " WHERE ship_id='42'".
				condition = condition.Substring(0, condition.Length - 5);
	
				updateQuery += condition;
			
				if(prms.Count == 0)
				{
					// A false return from the engine becomes an exception, so it takes the same
					// catch path as any other failure.
					if(!sqlEngine.NonQueryCommand(updateQuery))				
						throw new Exception("Error in Update function");
				}
				else
				{
					if(!sqlEngine.NonQueryCommand(updateQuery, prms))				
						throw new Exception("Error in Update function");
				}

				// After a successful write the current values become the baseline, so later audit
				// entries compare against what is now in the table.
				oldData.ship_id = ship_id;
				oldData.ship_date = ship_date;
				oldData.ship_destination = ship_destination;
				oldData.ship_supplier = ship_supplier;
				oldData.ship_cost = ship_cost;
				
				// With the flags cleared, a second Update with no new edits does nothing and
				// returns true.
				ResetChangesFlags();				

				// The exact UPDATE text, with its parameters when there are any, is passed on for
				// replication only after the local write has succeeded.
				if(ClsValdaren_db1.replicationActive == true)
				{
					if(replicationActive == true)
					{
						if(prms.Count == 0)
							Replicate(updateQuery);
						else
							Replicate(updateQuery, prms);
					}
				}

				foreach(ClsAudit_logs objAudit_logs in logRecords)
				{
					//To prevent UI freezing for long times.
					System.Windows.Forms.Application.DoEvents ();
					objAudit_logs.Add();
				}			

				return true;
			}			
			catch(Exception err)
			{
				// Errors are swallowed unless debugExceptionsMode is set. debugMode only adds a
				// message box, so callers must check the returned bool.
				if(debugMode)				
					MessageBox.Show(err.Message);
				
				if(debugExceptionsMode)
					throw err;
			}
			// Reached only when an exception was caught and not rethrown.
			return false;
		}


		/// <param name="transactions"></param>
		/// <param name="parameters"></param>
		public bool UpdateSqlCommands(ref ArrayList transactions, ref ArrayList parameters)
		{
			// Builds the same UPDATE as Update but appends it to transactions instead of running
			// it, and appends prms to parameters. Replication and audit commands are appended
			// after it. Nothing is sent to the database here, yet oldData and the change flags are
			// updated as soon as the command is queued. The object therefore stops reporting these
			// changes as pending before the caller runs the batch.
			string updateQuery = "UPDATE [shipment] SET ";
			
			ClsAudit_actions ObjAudit_actions;
			ClsAudit_logs ObjAudit_logs;
			ArrayList logRecords = new ArrayList();

			long id = 0;
			ArrayList prms = new ArrayList();			
			MemoryStream mem = new MemoryStream();

			//---------------------------------------------------------
			id = df_ship_id;
	
			try
			{
				string colNames = "";

				if(ship_id_changed == true)
				{
					colNames += ("ship_id=N'" + df_ship_id.ToString() + "',");

					if(audit)
					{
						if(audit_shipment)
						{
							if (audit_ship_id == true)
							{
								ObjAudit_actions = new ClsAudit_actions();
								ObjAudit_actions.GetRecord("act_table_name='shipment' AND act_column_name='ship_id'", out ObjAudit_actions);
							
								ObjAudit_logs = new ClsAudit_logs();
								ObjAudit_logs.log_act_key = ObjAudit_actions.act_key;
								if (df_ship_id.ToString() == "0")
									ObjAudit_logs.log_act_type = ClsAudit_actions.Action_Types.Delete;
								else
								{
									if (oldData.ship_id.ToString() == "0")
										ObjAudit_logs.log_act_type = ClsAudit_actions.Action_Types.Insert;
									else
										ObjAudit_logs.log_act_type = ClsAudit_actions.Action_Types.Update;
								}
								ObjAudit_logs.log_new_value = ship_id.ToString();
								ObjAudit_logs.log_user_id = auditUserId;
								ObjAudit_logs.log_rec_id = id;
								ObjAudit_logs.log_time = DateTime.Now;
								logRecords.Add(ObjAudit_logs);
							}
						}
					}

				}

				if(ship_date_changed == true)
				{
					colNames += ("ship_date=N'" + df_ship_date.ToString("s", System.Globalization.CultureInfo.InvariantCulture) + "',");

					if(audit)
					{
						if(audit_shipment)
						{
							if (audit_ship_date == true)
							{
								ObjAudit_actions = new ClsAudit_actions();
								ObjAudit_actions.GetRecord("act_table_name='shipment' AND act_column_name='ship_date'", out ObjAudit_actions);
							
								ObjAudit_logs = new ClsAudit_logs();
								ObjAudit_logs.log_act_key = ObjAudit_actions.act_key;
								if (df_ship_date == new DateTime())
									ObjAudit_logs.log_act_type = ClsAudit_actions.Action_Types.Delete;
								else
								{
									if (oldData.ship_date == new DateTime())
										ObjAudit_logs.log_act_type = ClsAudit_actions.Action_Types.Insert;
									else
										ObjAudit_logs.log_act_type = ClsAudit_actions.Action_Types.Update;
								}
								ObjAudit_logs.log_new_value = ship_date.ToString();
								ObjAudit_logs.log_user_id = auditUserId;
								ObjAudit_logs.log_rec_id = id;
								ObjAudit_logs.log_time = DateTime.Now;
								logRecords.Add(ObjAudit_logs);
							}
						}
					}

				}

				if(ship_destination_changed == true)
				{
					colNames += ("ship_destination=N'" + df_ship_destination.ToString() + "',");

					if(audit)
					{
						if(audit_shipment)
						{
							if (audit_ship_destination == true)
							{
								ObjAudit_actions = new ClsAudit_actions();
								ObjAudit_actions.GetRecord("act_table_name='shipment' AND act_column_name='ship_destination'", out ObjAudit_actions);
							
								ObjAudit_logs = new ClsAudit_logs();
								ObjAudit_logs.log_act_key = ObjAudit_actions.act_key;
								if (df_ship_destination.ToString() == "0")
									ObjAudit_logs.log_act_type = ClsAudit_actions.Action_Types.Delete;
								else
								{
									if (oldData.ship_destination.ToString() == "0")
										ObjAudit_logs.log_act_type = ClsAudit_actions.Action_Types.Insert;
									else
										ObjAudit_logs.log_act_type = ClsAudit_actions.Action_Types.Update;
								}
								ObjAudit_logs.log_new_value = ship_destination.ToString();
								ObjAudit_logs.log_user_id = auditUserId;
								ObjAudit_logs.log_rec_id = id;
								ObjAudit_logs.log_time = DateTime.Now;
								logRecords.Add(ObjAudit_logs);
							}
						}
					}

				}

				if(ship_supplier_changed == true)
				{
					colNames += ("ship_supplier=N'" + df_ship_supplier.ToString() + "',");

					if(audit)
					{
						if(audit_shipment)
						{
							if (audit_ship_supplier == true)
							{
								ObjAudit_actions = new ClsAudit_actions();
								ObjAudit_actions.GetRecord("act_table_name='shipment' AND act_column_name='ship_supplier'", out ObjAudit_actions);
							
								ObjAudit_logs = new ClsAudit_logs();
								ObjAudit_logs.log_act_key = ObjAudit_actions.act_key;
								if (df_ship_supplier.ToString() == "0")
									ObjAudit_logs.log_act_type = ClsAudit_actions.Action_Types.Delete;
								else
								{
									if (oldData.ship_supplier.ToString() == "0")
										ObjAudit_logs.log_act_type = ClsAudit_actions.Action_Types.Insert;
									else
										ObjAudit_logs.log_act_type = ClsAudit_actions.Action_Types.Update;
								}
								ObjAudit_logs.log_new_value = ship_supplier.ToString();
								ObjAudit_logs.log_user_id = auditUserId;
								ObjAudit_logs.log_rec_id = id;
								ObjAudit_logs.log_time = DateTime.Now;
								logRecords.Add(ObjAudit_logs);
							}
						}
					}

				}

				if(ship_cost_changed == true)
				{
					colNames += ("ship_cost=N'" + df_ship_cost.ToString(System.Globalization.CultureInfo.InvariantCulture) + "',");

					if(audit)
					{
						if(audit_shipment)
						{
							if (audit_ship_cost == true)
							{
								ObjAudit_actions = new ClsAudit_actions();
								ObjAudit_actions.GetRecord("act_table_name='shipment' AND act_column_name='ship_cost'", out ObjAudit_actions);
							
								ObjAudit_logs = new ClsAudit_logs();
								ObjAudit_logs.log_act_key = ObjAudit_actions.act_key;
								if (df_ship_cost.ToString() == "0")
									ObjAudit_logs.log_act_type = ClsAudit_actions.Action_Types.Delete;
								else
								{
									if (oldData.ship_cost.ToString() == "0")
										ObjAudit_logs.log_act_type = ClsAudit_actions.Action_Types.Insert;
									else
										ObjAudit_logs.log_act_type = ClsAudit_actions.Action_Types.Update;
								}
								ObjAudit_logs.log_new_value = ship_cost.ToString();
								ObjAudit_logs.log_user_id = auditUserId;
								ObjAudit_logs.log_rec_id = id;
								ObjAudit_logs.log_time = DateTime.Now;
								logRecords.Add(ObjAudit_logs);
							}
						}
					}

				}

				// As in Update, nothing is queued when no column changed, and true is returned.
				if(colNames == "")
					return true;
		
				updateQuery += colNames;
				if (updateQuery[updateQuery.Length - 1] == ',') 
					updateQuery = updateQuery.Substring(0, updateQuery.Length - 1);

				string condition = " WHERE ";

				condition += ("ship_id='" + df_ship_id.ToString() + "' AND ");

				condition = condition.Substring(0, condition.Length - 5);
	
				updateQuery += condition;

				// This method adds exactly one entry to each list for the update, so the statement
				// and its parameter list sit at matching positions.
				transactions.Add(updateQuery);
				parameters.Add(prms);

				oldData.ship_id = ship_id;
				oldData.ship_date = ship_date;
				oldData.ship_destination = ship_destination;
				oldData.ship_supplier = ship_supplier;
				oldData.ship_cost = ship_cost;
				
				ResetChangesFlags();				

				// Replication commands go into the same lists after the update, so the caller's
				// batch runs them in that order.
				if(ClsValdaren_db1.replicationActive == true)
				{
					if(replicationActive == true)
					{
						if(prms.Count == 0)
							ReplicateSqlCommands(updateQuery, ref transactions, ref parameters);
						else
							ReplicateSqlCommands(updateQuery, prms, ref transactions, ref parameters);
					}
				}

				foreach(ClsAudit_logs objAudit_logs in logRecords)
				{
					//To prevent UI freezing for long times.
					System.Windows.Forms.Application.DoEvents ();
					// Audit inserts are appended last, so in the batch they follow the update they
					// describe.
					objAudit_logs.AddSqlCommands(ref transactions, ref parameters);
				}			

				return true;
			}			
			catch(Exception err)
			{
				if(debugMode)				
					MessageBox.Show(err.Message);
				
				if(debugExceptionsMode)
					throw err;
			}
			// Reached only when an exception was caught and not rethrown. The lists may already
			// hold commands added before the failure.
			return false;
		}

		/// <summary>
		/// Static loaders that turn shipment rows into ClsShipment objects. Each condition is
		/// placed after WHERE as given, so it must be a complete SQL predicate without the WHERE
		/// keyword.
		/// </summary>
		public static class Functions
		{
			/// <param name="condition"></param>
			/// <param name="shipment"></param>
			public static bool GetRecord(string condition, out ClsShipment shipment)
			{
				// Returns true with shipment set to the first matching row, and true with shipment
				// null when no row matches. After a caught error it returns false with shipment
				// null, so null alone does not tell a miss from a failure. Only the first row is
				// read, even if several rows match.
				shipment = new ClsShipment();

				string query = "SELECT * FROM [shipment]";
				
				query += (" WHERE " + condition);		

				try
				{
					//Get records from DB.......................................
					SqlEngine seObj = new SqlEngine(connectionString);
					SqlDataReader dr;
					
					// Reads through its own SqlEngine built from connectionString, while
					// GetRecords and GetAll use the shared sqlEngine.
					if(seObj.ReadData(query, out dr) == false)
						throw new Exception("Error in Get function");
					
					if(dr.Read())
					{
						//extract record...........
						if (!Convert.IsDBNull(dr["ship_id"]))
						{
							// Each column is read as text and then converted. A database NULL
							// becomes 0, the default DateTime or 0.0 instead of reaching the
							// conversion.
							shipment.ship_id = Convert.ToInt64  (dr["ship_id"].ToString()); 
						}
						else
							shipment.ship_id = (long)0;

						// oldData gets the same value as the field, so the loaded row is the
						// baseline Update's audit rules compare against.
						shipment.oldData.ship_id = shipment.ship_id;

						if (!Convert.IsDBNull(dr["ship_date"]))
						{
							// Convert.ToDateTime parses the reader's text under the current
							// culture, so the date makes a round trip through the machine's date
							// format.
							shipment.ship_date = Convert.ToDateTime  (dr["ship_date"].ToString()); 
						}
						else
							shipment.ship_date = new DateTime();

						shipment.oldData.ship_date = shipment.ship_date;

						if (!Convert.IsDBNull(dr["ship_destination"]))
						{
							shipment.ship_destination = Convert.ToInt64  (dr["ship_destination"].ToString()); 
						}
						else
							shipment.ship_destination = (long)0;

						shipment.oldData.ship_destination = shipment.ship_destination;

						if (!Convert.IsDBNull(dr["ship_supplier"]))
						{
							shipment.ship_supplier = Convert.ToInt64  (dr["ship_supplier"].ToString()); 
						}
						else
							shipment.ship_supplier = (long)0;

						shipment.oldData.ship_supplier = shipment.ship_supplier;

						if (!Convert.IsDBNull(dr["ship_cost"]))
						{
							shipment.ship_cost = Convert.ToDouble  (dr["ship_cost"].ToString()); 
						}
						else
							shipment.ship_cost = 0.0;

						shipment.oldData.ship_cost = shipment.ship_cost;

				
						// Clears any flags the assignments above may have set, so an Update right
						// after loading writes nothing until a property changes.
						shipment.ResetChangesFlags();
						//..........................................
					}
					else
						shipment = null;

					// The reader is closed only on this path, after the row has been copied into
					// shipment.
					dr.Close();

					return true;
				}
				catch(Exception err)
				{					
					if(debugMode)					
						MessageBox.Show(err.Message);
					
					if(debugExceptionsMode)						
						throw err;
				}
				// Set to null here because the object made at the start may be partly filled if a
				// conversion threw.
				shipment = null;
				return false;
			}

			/// <param name="condition"> The where part of the query without the where</param>
			/// <param name="shipmentRecords"> The result as <seealso cref="ClsShipment"/> object.;</param>
			/// <returns>True in case of success and false otherwise.</returns>
			public static bool GetRecords(string condition, out ArrayList shipmentRecords)
			{
				// Fills shipmentRecords with one new ClsShipment per matching row, in reader
				// order. No match gives an empty list and true. An error gives false, and the list
				// keeps any rows added before the failure.
				shipmentRecords = new ArrayList();
				ClsShipment shipment;

				string query = "SELECT * FROM [shipment]";

				query += (" WHERE " + condition);


				try
				{
					//Get records from DB.......................................
					SqlDataReader dr;

					if(sqlEngine.ReadData(query, out dr) == false)
						throw new Exception("Error in Get function");
						
					//Fill data.................................
					while(dr.Read())
					{
						// A new object per row keeps each entry's oldData and flags independent of
						// the others.
						shipment = new ClsShipment();
						//extract record...........
						if (!Convert.IsDBNull(dr["ship_id"]))
						{
							shipment.ship_id = Convert.ToInt64  (dr["ship_id"].ToString()); 
						}
						else
							shipment.ship_id = (long)0;

						shipment.oldData.ship_id = shipment.ship_id;

						if (!Convert.IsDBNull(dr["ship_date"]))
						{
							shipment.ship_date = Convert.ToDateTime  (dr["ship_date"].ToString()); 
						}
						else
							shipment.ship_date = new DateTime();

						shipment.oldData.ship_date = shipment.ship_date;

						if (!Convert.IsDBNull(dr["ship_destination"]))
						{
							shipment.ship_destination = Convert.ToInt64  (dr["ship_destination"].ToString()); 
						}
						else
							shipment.ship_destination = (long)0;

						shipment.oldData.ship_destination = shipment.ship_destination;

						if (!Convert.IsDBNull(dr["ship_supplier"]))
						{
							shipment.ship_supplier = Convert.ToInt64  (dr["ship_supplier"].ToString()); 
						}
						else
							shipment.ship_supplier = (long)0;

						shipment.oldData.ship_supplier = shipment.ship_supplier;

						if (!Convert.IsDBNull(dr["ship_cost"]))
						{
							shipment.ship_cost = Convert.ToDouble  (dr["ship_cost"].ToString()); 
						}
						else
							shipment.ship_cost = 0.0;

						shipment.oldData.ship_cost = shipment.ship_cost;

				
						// As in GetRecord, each loaded object starts with no pending changes.
						shipment.ResetChangesFlags();
						//..........................................

						shipmentRecords.Add(shipment);
					}// while.

					dr.Close();

					return true;
				}
				catch(Exception err)
				{					
					if(debugMode)					
						MessageBox.Show(err.Message);
					
					if(debugExceptionsMode)						
						throw err;
				}
				return false;
			}

		
			/// <param name="shipmentRecords"> The result as <seealso cref="ClsShipment"/> object. </param>
			/// <returns> True in case of success and false otherwise. </returns>
			public static bool GetAll(out ArrayList shipmentRecords)
			{
			// Same mapping as GetRecords but without a WHERE clause, so every shipment row is
			// loaded into memory. An empty table gives an empty list and true.
			shipmentRecords = new ArrayList();	
			 ClsShipment shipment;
			string basicQueryString = "SELECT * FROM [shipment]";
				

				try
				{
					//Get records from DB.......................................
					SqlDataReader dr;

					if(sqlEngine.ReadData(basicQueryString, out dr) == false)
						throw new Exception("Error in Get function");
					
					//Fill data.................................
					while(dr.Read())
					{
					    shipment = new ClsShipment();
						//extract record...........
						if (!Convert.IsDBNull(dr["ship_id"]))
						{
							shipment.ship_id = Convert.ToInt64  (dr["ship_id"].ToString()); 
						}
						else
							shipment.ship_id = (long)0;

						shipment.oldData.ship_id = shipment.ship_id;

						if (!Convert.IsDBNull(dr["ship_date"]))
						{
							shipment.ship_date = Convert.ToDateTime  (dr["ship_date"].ToString()); 
						}
						else
							shipment.ship_date = new DateTime();
						shipment.oldData.ship_date = shipment.ship_date;

						if (!Convert.IsDBNull(dr["ship_destination"]))
						{
							shipment.ship_destination = Convert.ToInt64  (dr["ship_destination"].ToString()); 
						}
						else
							shipment.ship_destination = (long)0;

						shipment.oldData.ship_destination = shipment.ship_destination;

						if (!Convert.IsDBNull(dr["ship_supplier"]))
						{
							shipment.ship_supplier = Convert.ToInt64  (dr["ship_supplier"].ToString()); 
						}
						else
							shipment.ship_supplier = (long)0;

						shipment.oldData.ship_supplier = shipment.ship_supplier;

						if (!Convert.IsDBNull(dr["ship_cost"]))
						{
							shipment.ship_cost = Convert.ToDouble  (dr["ship_cost"].ToString()); 
						}
						else
							shipment.ship_cost = 0.0;

						shipment.oldData.ship_cost = shipment.ship_cost;

				
						shipment.ResetChangesFlags();
						//..........................................

						shipmentRecords.Add(shipment);
					}// while.
					dr.Close();
					if(shipmentRecords.Count == 0)
						shipment = null;

					return true;
				}
				catch(Exception err)
				{					
					if(debugMode)					
						MessageBox.Show(err.Message);
					
					if(debugExceptionsMode)						
						throw err;
				}
				return false;
			}
		}
	}
	public partial class ClsSupplier
	{
		/// <summary>
		/// Base SELECT text for supplier queries; BasicQueryString can replace it.
		/// </summary>
		private string	basicQueryString = "SELECT * FROM [supplier]";		

		/// <summary>
		/// The query text that gets the rows that are referencing this instance. In case
		/// of more than one SQL select command in this string, all such commands must
		/// have the same columns to prevent from exceptions.
		/// </summary>
		public System.Collections.ArrayList	relationshipChecks = new System.Collections.ArrayList();

		/// <summary>
		/// One flag per column. The property setters raise it and ResetChangesFlags clears it; a
		/// raised flag marks a column with a pending change.
		/// </summary>
		private	bool 	supp_id_changed = false;
		private	bool 	supp_name_changed = false;
		private	bool 	supp_phone1_changed = false;
		private	bool 	supp_phone2_changed = false;
		private	bool 	supp_address_changed = false;
		private	bool 	supp_contactName_changed = false;
		private	bool 	supp_contactPhone_changed = false;
		private	bool 	supp_contactAddress_changed = false;
		private	bool 	supp_contactEmail_changed = false;
		private	bool 	supp_active_changed = false;
		/// <summary>
		/// Per-column audit switches, all starting false.
		/// </summary>
		private	bool 	audit_supp_id = false;
		private	bool 	audit_supp_name = false;
		private	bool 	audit_supp_phone1 = false;
		private	bool 	audit_supp_phone2 = false;
		private	bool 	audit_supp_address = false;
		private	bool 	audit_supp_contactName = false;
		private	bool 	audit_supp_contactPhone = false;
		private	bool 	audit_supp_contactAddress = false;
		private	bool 	audit_supp_contactEmail = false;
		private	bool 	audit_supp_active = false;

		/// <summary>
		/// Backing values returned by the properties. df_supp_id starts at 0, the default for long,
		/// and the strings start at null.
		/// </summary>
		private	long 	df_supp_id ;
		private	string 	df_supp_name = null;
		private	string 	df_supp_phone1 = null;
		private	string 	df_supp_phone2 = null;
		private	string 	df_supp_address = null;
		private	string 	df_supp_contactName = null;
		private	string 	df_supp_contactPhone = null;
		private	string 	df_supp_contactAddress = null;
		private	string 	df_supp_contactEmail = null;
		private	byte 	df_supp_active  = 0;

		/// <summary>
		/// Holds the values last assigned or loaded. The string setters compare against it to
		/// decide whether an assignment counts as a change.
		/// </summary>
		private	OldData oldData = new OldData(); 

		/// <summary>
		/// Empty constructor.
		/// </summary>
		public ClsSupplier(){}

		/// <summary>
		/// Constructor with primary key.
		/// </summary>
		/// <param name="supp_id"> is the primary key of the instance.</param>
		public ClsSupplier(long supp_id)
		{
			// Goes through the property, so the new instance starts with supp_id_changed set and
			// oldData.supp_id equal to the key.
			this.supp_id = supp_id;
		}

		/// <summary>
		/// Checks the dependancies of the current instance of objets.
		/// </summary>
		/// <param name="dependancyExists"> If there exists a dependancy the argument becomes true or stays false.</param>
		/// <returns> true in case of success and false otherwise.</returns>
		public bool DependanciesExist(out bool dependancyExists)
		{
			// Starts as true, so an error leaves the answer as "dependencies exist". With an empty
			// relationshipChecks list the loop never runs, and the method returns true with
			// dependancyExists still true.
			dependancyExists = true;
			try
			{
				// Queries run in list order, and the first one that finds rows ends the loop. A
				// failed query returns false at once without running the rest.
				foreach(string query in relationshipChecks)
				{
					if(sqlEngine.DataExists(query, out dependancyExists) == false)
						return false;

					if (dependancyExists == true)
						return true;
				}
				return true;
			}
			catch(Exception err)
			{					
				if(debugMode)					
					MessageBox.Show(err.Message);
					
				if(debugExceptionsMode)	
					throw err;
			}
			return false;
		}
		
		/// <summary>
		/// Class string.
		/// </summary>
		/// <returns> The string "supplier". </returns>
		public override string ToString()
		{
			// Returns the table name rather than any field values.
			return("supplier");
		}

		#region Properties

		/// <summary>
		/// The query string for every query is the same initial part of the query.
		/// </summary>
		public string BasicQueryString
		{
			// Replaces the base SELECT for this instance only, since the backing field is an
			// instance field.
			set
			{				
				basicQueryString = value;
			}				
			get
			{				
				return basicQueryString;
			}
		}
		

		/// <summary>
		/// The primary key.
		/// </summary>
		public long supp_id 
		{
			set 
			{ 
				// Unlike the string properties, this setter does not compare with oldData. Every
				// assignment, even of the same key, marks supp_id as changed.
				oldData.supp_id = value;
				
				df_supp_id = value; 
				supp_id_changed = true; 
			}
			get { return df_supp_id; }
		}
		public string supp_name 
		{
			set 
			{ 
				// The comparison is against oldData, which this setter also updates. Example: with
				// oldData.supp_name "A", setting "B" stores "B" in both places and raises the
				// flag, and setting "B" again does nothing. Setting "A" afterwards stores "A" and
				// leaves the flag raised.
				if(oldData.supp_name != value)
				{
					df_supp_name = value; 
					oldData.supp_name = value; 
					supp_name_changed = true; 
				}
			}
			get { return df_supp_name; }
		}
		public string supp_phone1 
		{
			set 
			{ 
				if(oldData.supp_phone1 != value)
				{
					df_supp_phone1 = value; 
					oldData.supp_phone1 = value; 
					supp_phone1_changed = true; 
				}
			}
			get { return df_supp_phone1; }
		}
		public string supp_phone2 
		{
			set 
			{ 
				if(oldData.supp_phone2 != value)
				{
					df_supp_phone2 = value; 
					oldData.supp_phone2 = value; 
					supp_phone2_changed = true; 
				}
			}
			get { return df_supp_phone2; }
		}
		public string supp_address 
		{
			set 
			{ 
				if(oldData.supp_address != value)
				{
					df_supp_address = value; 
					oldData.supp_address = value; 
					supp_address_changed = true; 
				}
			}
			get { return df_supp_address; }
		}
		public string supp_contactName 
		{
			set 
			{ 
				if(oldData.supp_contactName != value)
				{
					df_supp_contactName = value; 
					oldData.supp_contactName = value; 
					supp_contactName_changed = true; 
				}
			}
			get { return df_supp_contactName; }
		}
		public string supp_contactPhone 
		{
			set 
			{ 
				if(oldData.supp_contactPhone != value)
				{
					df_supp_contactPhone = value; 
					oldData.supp_contactPhone = value; 
					supp_contactPhone_changed = true; 
				}
			}
			get { return df_supp_contactPhone; }
		}
		public string supp_contactAddress 
		{
			set 
			{ 
				if(oldData.supp_contactAddress != value)
				{
					df_supp_contactAddress = value; 
					oldData.supp_contactAddress = value; 
					supp_contactAddress_changed = true; 
				}
			}
			get { return df_supp_contactAddress; }
		}
		public string supp_contactEmail 
		{
			set 
			{ 
				if(oldData.supp_contactEmail != value)
				{
					df_supp_contactEmail = value; 
					oldData.supp_contactEmail = value; 
					supp_contactEmail_changed = true; 
				}
			}
			get { return df_supp_contactEmail; }
		}
		public byte supp_active 
		{
			set 
			{ 
					// No comparison here. Every assignment marks supp_active as changed, even one
					// equal to the stored value.
					df_supp_active = value; 
					oldData.supp_active = value; 
					supp_active_changed = true; 
			}
			get { return df_supp_active; }
		}
		#endregion Properties

		//-----------------------------------------------------------------------------
		public void ResetChangesFlags()
		{
			// Only the change flags are cleared; field values, oldData and the audit switches stay
			// as they are.
			supp_id_changed = false;
			supp_name_changed = false;
			supp_phone1_changed = false;
			supp_phone2_changed = false;
			supp_address_changed = false;
			supp_contactName_changed = false;
			supp_contactPhone_changed = false;
			supp_contactAddress_changed = false;
			supp_contactEmail_changed = false;
			supp_active_changed = false;
		}
		//-----------------------------------------------------------------------------------
		
		
		/// <param name="dr"> The <seealso cref ="SqlDataReader"/> object used to read the current record.</param>
		/// <param name="supplier"> The result as a <seealso cref ="ClsSupplier"/> object.</param>
		/// <returns> true in case of success and false otherwise.</returns>
		public bool GetRecord(SqlDataReader dr, out ClsSupplier supplier)
		{
			// Reads the next row from a reader the caller opened, moving it forward by one row,
			// and does not close it. Returns true with supplier filled, or true with supplier null
			// once the reader has no rows left, so a caller can loop until it gets null. After a
			// caught error it returns false with supplier null.
			supplier = new ClsSupplier();
			try
			{
				if(dr.Read())
				{
					//Column supp_id .........................................................
					if (!Convert.IsDBNull(dr["supp_id"]))
					{
						// The key goes through its setter, which already fills oldData.supp_id;
						// the assignment below sets it again from the stored value.
						supplier.supp_id = Convert.ToInt64  (dr["supp_id"].ToString()); 
					}
					else
						supplier.supp_id = (long)0;

					supplier.oldData.supp_id = supplier.supp_id;
					//.........................................................................

					//Column supp_name .........................................................
					if (!Convert.IsDBNull(dr["supp_name"]))
					{
						// Strings go through the comparing setter. A NULL column is assigned null,
						// which leaves the field unchanged when oldData.supp_name already equals
						// null.
						supplier.supp_name = Convert.ToString  (dr["supp_name"].ToString()); 
					}
					else
						supplier.supp_name = null;

					supplier.oldData.supp_name = supplier.supp_name;
					//.........................................................................

					//Column supp_phone1 .........................................................
					if (!Convert.IsDBNull(dr["supp_phone1"]))
					{
						supplier.supp_phone1 = Convert.ToString  (dr["supp_phone1"].ToString()); 
					}
					else
						supplier.supp_phone1 = null;

					supplier.oldData.supp_phone1 = supplier.supp_phone1;
					//.........................................................................

					//Column supp_phone2 .........................................................
					if (!Convert.IsDBNull(dr["supp_phone2"]))
					{
						supplier.supp_phone2 = Convert.ToString  (dr["supp_phone2"].ToString()); 
					}
					else
						supplier.supp_phone2 = null;

					supplier.oldData.supp_phone2 = supplier.supp_phone2;
					//.........................................................................

					//Column supp_address .........................................................
					if (!Convert.IsDBNull(dr["supp_address"]))
					{
						supplier.supp_address = Convert.ToString  (dr["supp_address"].ToString()); 
					}
					else
						supplier.supp_address = null;

					supplier.oldData.supp_address = supplier.supp_address;
					//.........................................................................

					//Column supp_contactName .........................................................
					if (!Convert.IsDBNull(dr["supp_contactName"]))
					{
						supplier.supp_contactName = Convert.ToString  (dr["supp_contactName"].ToString()); 
					}
					else
						supplier.supp_contactName = null;

					supplier.oldData.supp_contactName = supplier.supp_contactName;
					//.........................................................................

					//Column supp_contactPhone .........................................................
					if (!Convert.IsDBNull(dr["supp_contactPhone"]))
					{
						supplier.supp_contactPhone = Convert.ToString  (dr["supp_contactPhone"].ToString()); 
					}
					else
						supplier.supp_contactPhone = null;

					supplier.oldData.supp_contactPhone = supplier.supp_contactPhone;
					//.........................................................................

					//Column supp_contactAddress .........................................................
					if (!Convert.IsDBNull(dr["supp_contactAddress"]))
					{
						supplier.supp_contactAddress = Convert.ToString  (dr["supp_contactAddress"].ToString()); 
					}
					else
						supplier.supp_contactAddress = null;

					supplier.oldData.supp_contactAddress = supplier.supp_contactAddress;
					//.........................................................................

					//Column supp_contactEmail .........................................................
					if (!Convert.IsDBNull(dr["supp_contactEmail"]))
					{
						supplier.supp_contactEmail = Convert.ToString  (dr["supp_contactEmail"].ToString()); 
					}
					else
						supplier.supp_contactEmail = null;

					supplier.oldData.supp_contactEmail = supplier.supp_contactEmail;
					//.........................................................................

					//Column supp_active .........................................................
					if (!Convert.IsDBNull(dr["supp_active"]))
					{
						// Convert.ToByte throws for text outside 0 to 255, which lands in the
						// catch and ends with a false return.
						supplier.supp_active = Convert.ToByte  (dr["supp_active"].ToString()); 
					}
					else
						supplier.supp_active = (byte)0;

					supplier.oldData.supp_active = supplier.supp_active;
					//.........................................................................

					//Reset the value changed flags:
					supplier.ResetChangesFlags();
				}
				else
					supplier = null;
				
				// Reaching here with supplier null means the reader had no row left, not that an
				// error occurred.
				return true;
			}
			catch(Exception err)
			{					
				if(debugMode)					
					MessageBox.Show(err.Message);
					
				if(debugExceptionsMode)	
					throw err;
			}
			// Set to null here because the object made at the start may be partly filled if a
			// conversion threw.
			supplier = null;
			return false;
		}
		//------------------------------------------------------------------------------------
	}
}
}
