/*
 * Builds SQL text for the [Notification_Logs] table from an object's state, and loads that table's
 * rows back into objects. The write methods use only columns whose changed flag is set, then copy
 * the current values into the private oldData snapshot and clear the flags. The ...SqlCommands
 * variants add the statement to a transactions list owned by the caller, with a matching empty
 * entry in parameters, and do not run it. Delete and Update run their statement at once through
 * sqlEngine. Replication follows a successful write only when both replicationActive switches are
 * on.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using GenericDBEngine;
using System.Collections;

public static partial class ClsFenmevik
{
	public partial class ClsNotification_Logs
	{
		#region Notification_Logs class ColumnName definition

		/// <summary>
		/// Each property returns exactly its own column name as text, for use when building
		/// conditions passed to Functions.GetRecord or GetRecords.
		/// </summary>
		public static class Column_Names
		{
	
			public static string notlog_id{get{return "notlog_id";}}
			public static string notlog_not_id{get{return "notlog_not_id";}}
			public static string notlog_w_user_id{get{return "notlog_w_user_id";}}
			public static string notlog_date{get{return "notlog_date";}}
			public static string notlog_status{get{return "notlog_status";}}
		}

		#endregion

        /// <summary>
        /// Per-table switch: replication happens only when this and ClsFenmevik.replicationActive
        /// are both true, so setting either one to false stops it for this table.
        /// </summary>
        public static bool replicationActive = true;
        
        /// <summary>
        /// Holds the values last written or loaded; the write methods and the readers refresh it
        /// from the current properties after each success.
        /// </summary>
        [Serializable]
        private class OldData 
        {
            public long notlog_id = 0;
            public long? notlog_not_id = null;
            public long notlog_w_user_id = 0;
            public DateTime notlog_date = new DateTime();
            public byte? notlog_status = null;
        }

		/// <summary>
		/// Builds an INSERT from the changed columns only and queues it without running it;
		/// notlog_id is not among the columns it inserts. Returns true with nothing queued when no
		/// flag is set, and false if building fails while debugExceptionsMode does not rethrow.
		/// </summary>
		public bool AddSqlCommands(ref ArrayList transactions, ref ArrayList parameters)// adds a record to table ([Notification_Logs]) using the properties as the record values
		{           
            string record_values_string = "";
            string column_names_string = "";

			try
			{
				if(notlog_not_id_changed)
				{
					column_names_string += "notlog_not_id,";
					// Each value is wrapped as an N'' text literal, so SQL Server converts the
					// text to the column's own type.
					record_values_string += "N'"+notlog_not_id+"',";
				}
			
				if(notlog_w_user_id_changed)
				{
					column_names_string += "notlog_w_user_id,";
					record_values_string += "N'"+notlog_w_user_id+"',";
				}
			
				if(notlog_date_changed)
				{
					column_names_string += "notlog_date,";
					// The date is formatted with the invariant culture in the pattern
					// year-month-dayThour:minute:second.milliseconds, so the text does not depend
					// on the machine's regional settings.
					record_values_string += "N'"+notlog_date.ToString("yyyy-MM-ddTHH:mm:ss.fff", System.Globalization.CultureInfo.InvariantCulture)+"',";
				}
			
				if(notlog_status_changed)
				{
					column_names_string += "notlog_status,";
					record_values_string += "N'"+notlog_status+"',";
				}
			
				// Nothing changed: transactions and parameters are left untouched, so the batch
				// gets no empty INSERT.
				if(column_names_string == "")
					return true;

				// Each part ends with a comma; dropping the last character turns
				// notlog_not_id,notlog_status, into notlog_not_id,notlog_status, and the values
				// list is trimmed the same way.
				column_names_string = column_names_string.Substring(0, column_names_string.Length - 1);
				record_values_string = record_values_string.Substring(0, record_values_string.Length - 1);

				string insertCommand = "INSERT INTO [Notification_Logs] (" + column_names_string + ") VALUES (" + record_values_string + ")";

                // transactions and parameters are parallel lists: each queued command is followed
                // by its own empty parameter list, keeping index i of both in step.
                transactions.Add(insertCommand);
                parameters.Add(new ArrayList());

				// The snapshot and flag reset happen when the command is queued, not when the
				// batch runs, so the object already reports no pending changes before the batch
				// executes.
				oldData.notlog_id = notlog_id;
				oldData.notlog_not_id = notlog_not_id;
				oldData.notlog_w_user_id = notlog_w_user_id;
				oldData.notlog_date = notlog_date;
				oldData.notlog_status = notlog_status;
				ResetChangesFlags();
                // ReplicateSqlCommands gets the insert text and the same two lists by reference.
                if (ClsFenmevik.replicationActive && replicationActive)
                    ReplicateSqlCommands(insertCommand, ref transactions, ref parameters);

                return true;
			}
			catch(Exception e)
			{
				// Error handling shared by the methods here: show the message when debugMode is
				// set, rethrow when debugExceptionsMode is set, otherwise report failure by
				// returning false.
				if (debugMode) MessageBox.Show(e.Message);
				if (debugExceptionsMode) throw e;
				return false;
			}
		}       
		/// <summary>
		/// Runs the delete at once through sqlEngine, matching on notlog_id only; a false result
		/// from NonQueryCommand becomes an exception, so it takes the same catch path as a thrown
		/// error.
		/// </summary>
		public bool Delete()// deletes the current record from table ([Notification_Logs])
		{
			string deleteCommand = "DELETE FROM [Notification_Logs]";

			deleteCommand += " WHERE notlog_id='"+notlog_id+"'";
			// Adding " AND " and then cutting its 5 characters leaves only the key test: with
			// notlog_id 42 the command ends WHERE notlog_id='42'.
			deleteCommand += " AND ";
			deleteCommand = deleteCommand.Substring(0 , deleteCommand.Length - 5);

			try
			{
				if(!sqlEngine.NonQueryCommand(deleteCommand))
					throw new Exception("Error in Delete function");

				// The flags are cleared but oldData is left as it was.
				ResetChangesFlags();

                // Reached only after a successful delete, because a failure has already jumped to
                // the catch.
                if (ClsFenmevik.replicationActive && replicationActive)
                    Replicate(deleteCommand);

                return true;
			}
			catch(Exception e)
			{
				if (debugMode) MessageBox.Show(e.Message);
				if (debugExceptionsMode) throw e;
				return false;
			}
		}
        
        /// <summary>
        /// Builds the same DELETE text as Delete but queues it for the caller's batch; unlike
        /// Delete it leaves the changed flags alone.
        /// </summary>
        public bool DeleteSqlCommands(ref ArrayList transactions, ref ArrayList parameters)// deletes the current record from table ([Notification_Logs])
        {
            string deleteCommand = "DELETE FROM [Notification_Logs]";

            deleteCommand += " WHERE notlog_id='" + notlog_id + "'";
            deleteCommand += " AND ";
            deleteCommand = deleteCommand.Substring(0, deleteCommand.Length - 5);

            try
            {
                transactions.Add(deleteCommand);
                parameters.Add(new ArrayList());

                if (ClsFenmevik.replicationActive && replicationActive)
                    ReplicateSqlCommands(deleteCommand, ref transactions, ref parameters);

                return true;
            }
            catch (Exception e)
            {
                if (debugMode) MessageBox.Show(e.Message);
                if (debugExceptionsMode) throw e;
                return false;
            }
        }
        
        /// <summary>
        /// Runs an UPDATE that sets only the changed columns and matches the row by the current
        /// notlog_id. Returns true without touching the database when no flag is set.
        /// </summary>
        public bool Update()// updates the current record in table ([Notification_Logs])
		{			
			string strCondition;

			string updateCommand = "UPDATE [Notification_Logs] SET ";

			try
			{
				strCondition = " WHERE ";
				// The key is read from the backing field df_notlog_id, so the row matched is the
				// one whose id the object holds now.
				strCondition += "notlog_id='"+df_notlog_id+"'";
				strCondition += " AND ";
				strCondition = strCondition.Substring(0, strCondition.Length - 5);

				string new_record_values = "";
					
				if(notlog_not_id_changed)
				{
					if(df_notlog_not_id == null)
					{
						// A null value is written as SQL null, not as a quoted literal.
						new_record_values += "notlog_not_id" + "=null,";
					}
					else
						new_record_values += "notlog_not_id" + "=N'"+df_notlog_not_id+"',";
				}
			
				if(notlog_w_user_id_changed)
				{							
					if(df_notlog_w_user_id == null)
					{
						new_record_values += "notlog_w_user_id" + "=null,";
					}
					else
						new_record_values += "notlog_w_user_id" + "=N'"+df_notlog_w_user_id+"',";
				}
			
				if(notlog_date_changed)
				{							
					if(df_notlog_date == null)
					{
						new_record_values += "notlog_date" + "=null,";
					}
					else
						new_record_values += "notlog_date" + "=N'"+df_notlog_date.ToString("yyyy-MM-ddTHH:mm:ss.fff", System.Globalization.CultureInfo.InvariantCulture)+"',";
				}
			
				if(notlog_status_changed)
				{
					if(df_notlog_status == null)
					{
						new_record_values += "notlog_status" + "=null,";
					}
					else
						new_record_values += "notlog_status" + "=N'"+df_notlog_status+"',";
				}
			
				if(new_record_values == "")
					return true;
				
				updateCommand += new_record_values;

				// Removes the comma left by the last SET part: with only the status changed to 3
				// and notlog_id 7, the final text is UPDATE [Notification_Logs] SET
				// notlog_status=N'3' WHERE notlog_id='7'.
				if(updateCommand[updateCommand.Length - 1] == ',')
					updateCommand = updateCommand.Substring(0 , updateCommand.Length - 1);

				updateCommand += strCondition;

				if(!sqlEngine.NonQueryCommand(updateCommand))
					throw new Exception("Error in Update function");


                // The snapshot is refreshed only after the database has accepted the update.
                oldData.notlog_id = notlog_id;
				oldData.notlog_not_id = notlog_not_id;
				oldData.notlog_w_user_id = notlog_w_user_id;
				oldData.notlog_date = notlog_date;
				oldData.notlog_status = notlog_status;
				ResetChangesFlags();

                if (ClsFenmevik.replicationActive && replicationActive)
                    Replicate(updateCommand);

                return true;
			}
			catch(Exception e)
			{
				if (debugMode) MessageBox.Show(e.Message);
				if (debugExceptionsMode) throw e;
				return false;
			}
		}
        
        /// <summary>
        /// Builds the same UPDATE as Update but queues it with an empty parameter list; the
        /// snapshot and flags are updated when it is queued, before the batch runs.
        /// </summary>
        public bool UpdateSqlCommands(ref ArrayList transactions, ref ArrayList parameters)// updates the current record in table ([Notification_Logs])
        {
            string strCondition;

            string updateCommand = "UPDATE [Notification_Logs] SET ";

            try
            {
                strCondition = " WHERE ";
                strCondition += "notlog_id='" + df_notlog_id + "'";
                strCondition += " AND ";
                strCondition = strCondition.Substring(0, strCondition.Length - 5);

                string new_record_values = "";

                if (notlog_not_id_changed)
                {
                    if (df_notlog_not_id == null)
                    {
                        new_record_values += "notlog_not_id" + "=null,";
                    }
                    else
                        new_record_values += "notlog_not_id" + "=N'" + df_notlog_not_id + "',";
                }

                if (notlog_w_user_id_changed)
                {
                    if (df_notlog_w_user_id == null)
                    {
                        new_record_values += "notlog_w_user_id" + "=null,";
                    }
                    else
                        new_record_values += "notlog_w_user_id" + "=N'" + df_notlog_w_user_id + "',";
                }

                if (notlog_date_changed)
                {
                    if (df_notlog_date == null)
                    {
                        new_record_values += "notlog_date" + "=null,";
                    }
                    else
                        new_record_values += "notlog_date" + "=N'" + df_notlog_date.ToString("yyyy-MM-ddTHH:mm:ss.fff", System.Globalization.CultureInfo.InvariantCulture) + "',";
                }

                if (notlog_status_changed)
                {
                    if (df_notlog_status == null)
                    {
                        new_record_values += "notlog_status" + "=null,";
                    }
                    else
                        new_record_values += "notlog_status" + "=N'" + df_notlog_status + "',";
                }

                if (new_record_values == "")
                    return true;

                updateCommand += new_record_values;

                if (updateCommand[updateCommand.Length - 1] == ',')
                    updateCommand = updateCommand.Substring(0, updateCommand.Length - 1);

                updateCommand += strCondition;

                transactions.Add(updateCommand);
                parameters.Add(new ArrayList());

                oldData.notlog_id = notlog_id;
                oldData.notlog_not_id = notlog_not_id;
                oldData.notlog_w_user_id = notlog_w_user_id;
                oldData.notlog_date = notlog_date;
                oldData.notlog_status = notlog_status;
                ResetChangesFlags();

                if (ClsFenmevik.replicationActive && replicationActive)
                    ReplicateSqlCommands(updateCommand, ref transactions, ref parameters);

                return true;
            }
            catch (Exception e)
            {
                if (debugMode) MessageBox.Show(e.Message);
                if (debugExceptionsMode) throw e;
                return false;
            }
        }
               
		/// <summary>
		/// Static readers that return new ClsNotification_Logs objects; each field is also copied
		/// into oldData and the flags are cleared, so a loaded object starts with no pending
		/// changes.
		/// </summary>
		public static class Functions
		{
			/// <summary>
			/// condition is appended after WHERE as given, so it must be a complete SQL predicate
			/// such as notlog_id=5. Only the first row is read. Returns true with a null record
			/// when nothing matches and false with null on failure, so callers must check both.
			/// </summary>
			public static bool GetRecord(string condition,out ClsNotification_Logs Notification_Logs)
			{
				Notification_Logs = new ClsNotification_Logs();

				string queryString = "SELECT * FROM [Notification_Logs]";
				queryString += " WHERE "+condition;

				try
				{
					// Opens a new SqlEngine on connectionString and does not use the class-level
					// sqlEngine.
					SqlEngine sqlEngine = new SqlEngine(connectionString);

					if(!sqlEngine.ReadData(queryString,out SqlDataReader dr))
						throw new Exception("Error in Get function");

					if(dr.Read())
					{
                        // Values pass through ToString and then Convert, so they are parsed as
                        // text. A null id or user id becomes 0, a null date becomes DateTime's
                        // default, and nullable columns become null.
                        if (!Convert.IsDBNull(dr["notlog_id"]))
						{
                            Notification_Logs.notlog_id = Convert.ToInt64(dr["notlog_id"].ToString());
						}
						else
                            Notification_Logs.notlog_id = 0;
                        Notification_Logs.oldData.notlog_id = Notification_Logs.notlog_id;
                        if ((!Convert.IsDBNull(dr["notlog_not_id"]))) 
						{
							Notification_Logs.notlog_not_id = Convert.ToInt64(dr["notlog_not_id"].ToString());
						}
						else
							Notification_Logs.notlog_not_id = null;
						Notification_Logs.oldData.notlog_not_id = Notification_Logs.notlog_not_id;
                        if ((!Convert.IsDBNull(dr["notlog_w_user_id"]))) 
						{
							Notification_Logs.notlog_w_user_id = Convert.ToInt64(dr["notlog_w_user_id"].ToString());
						}
						else
							Notification_Logs.notlog_w_user_id = 0;
						Notification_Logs.oldData.notlog_w_user_id = Notification_Logs.notlog_w_user_id;
                        if ((!Convert.IsDBNull(dr["notlog_date"]))) 
						{
							// Convert.ToDateTime parses this text with the current culture.
							Notification_Logs.notlog_date = Convert.ToDateTime(dr["notlog_date"].ToString());
						}
						else
							Notification_Logs.notlog_date = new DateTime();
						Notification_Logs.oldData.notlog_date = Notification_Logs.notlog_date;
                        if ((!Convert.IsDBNull(dr["notlog_status"]))) 
						{
							Notification_Logs.notlog_status = Convert.ToByte(dr["notlog_status"].ToString());
						}
						else
							Notification_Logs.notlog_status = null;
						Notification_Logs.oldData.notlog_status = Notification_Logs.notlog_status;
						Notification_Logs.ResetChangesFlags();
					}
					else
						Notification_Logs = null;						

					dr.Close();

					return true;
				}
                catch (Exception e)
				{
					if (debugMode) MessageBox.Show(e.Message);
					if (debugExceptionsMode) throw e;
				}
				
				Notification_Logs = null;
				return false;
			}

			/// <summary>
			/// Uses the same mapping as GetRecord but reads every matching row through the
			/// class-level sqlEngine; when nothing matches it returns true with an empty list. On
			/// failure it returns false, and the list keeps any rows added before the error.
			/// </summary>
			public static bool GetRecords(string condition,out ArrayList Notification_LogsRecords)
			{
				Notification_LogsRecords = new ArrayList();

				ClsNotification_Logs Notification_Logs;
				string queryString = "SELECT * FROM [Notification_Logs]";
				queryString += " WHERE "+condition;

				try
				{
					if (!sqlEngine.ReadData(queryString, out SqlDataReader dr))
						throw new Exception("Error in Get function");

					while(dr.Read())
					{
						// Each row gets a new object, so the list never holds the same instance
						// twice.
						Notification_Logs = new ClsNotification_Logs();

						if (!Convert.IsDBNull(dr["notlog_id"]))
						{
							Notification_Logs.notlog_id = Convert.ToInt64(dr["notlog_id"].ToString());
						}
						else
							Notification_Logs.notlog_id = 0;
						Notification_Logs.oldData.notlog_id = Notification_Logs.notlog_id;
						if ((!Convert.IsDBNull(dr["notlog_not_id"]))) 
						{
							Notification_Logs.notlog_not_id = Convert.ToInt64(dr["notlog_not_id"].ToString());
						}
						else
							Notification_Logs.notlog_not_id = null;
						Notification_Logs.oldData.notlog_not_id = Notification_Logs.notlog_not_id;
						if ((!Convert.IsDBNull(dr["notlog_w_user_id"]))) 
						{
							Notification_Logs.notlog_w_user_id = Convert.ToInt64(dr["notlog_w_user_id"].ToString());
						}
						else
							Notification_Logs.notlog_w_user_id = 0;
						Notification_Logs.oldData.notlog_w_user_id = Notification_Logs.notlog_w_user_id;
						if ((!Convert.IsDBNull(dr["notlog_date"]))) 
						{
							Notification_Logs.notlog_date = Convert.ToDateTime(dr["notlog_date"].ToString());
						}
						else
							Notification_Logs.notlog_date = new DateTime();
						Notification_Logs.oldData.notlog_date = Notification_Logs.notlog_date;
						if ((!Convert.IsDBNull(dr["notlog_status"]))) 
						{
							Notification_Logs.notlog_status = Convert.ToByte(dr["notlog_status"].ToString());
						}
						else
							Notification_Logs.notlog_status = null;
						Notification_Logs.oldData.notlog_status = Notification_Logs.notlog_status;
						Notification_Logs.ResetChangesFlags();							
						Notification_LogsRecords.Add(Notification_Logs);
					}

					dr.Close();

					return true;
				}
				catch(Exception e)
				{
					if (debugMode) MessageBox.Show(e.Message);
					if (debugExceptionsMode) throw e;
				}
				
				return false;
			}

			/// <summary>
			/// Reads the whole table with no WHERE clause; it is otherwise the same as GetRecords.
			/// </summary>
			public static bool GetAll(out ArrayList Notification_LogsRecords)
			{
				Notification_LogsRecords = new ArrayList();

				ClsNotification_Logs Notification_Logs;
				string queryString = "SELECT * FROM [Notification_Logs]";

				try
				{
					if (!sqlEngine.ReadData(queryString, out SqlDataReader dr))
						throw new Exception("Error in Get function");

					while(dr.Read())
					{
						Notification_Logs = new ClsNotification_Logs();

						if (!Convert.IsDBNull(dr["notlog_id"]))
						{
							Notification_Logs.notlog_id = Convert.ToInt64(dr["notlog_id"].ToString());
						}
						else
							Notification_Logs.notlog_id = 0;
						Notification_Logs.oldData.notlog_id = Notification_Logs.notlog_id;
						if ((!Convert.IsDBNull(dr["notlog_not_id"]))) 
						{
							Notification_Logs.notlog_not_id = Convert.ToInt64(dr["notlog_not_id"].ToString());
						}
						else
							Notification_Logs.notlog_not_id = null;
						Notification_Logs.oldData.notlog_not_id = Notification_Logs.notlog_not_id;
						if ((!Convert.IsDBNull(dr["notlog_w_user_id"]))) 
						{
							Notification_Logs.notlog_w_user_id = Convert.ToInt64(dr["notlog_w_user_id"].ToString());
						}
						else
							Notification_Logs.notlog_w_user_id = 0;
						Notification_Logs.oldData.notlog_w_user_id = Notification_Logs.notlog_w_user_id;
						if ((!Convert.IsDBNull(dr["notlog_date"]))) 
						{
							Notification_Logs.notlog_date = Convert.ToDateTime(dr["notlog_date"].ToString());
						}
						else
							Notification_Logs.notlog_date = new DateTime();
						Notification_Logs.oldData.notlog_date = Notification_Logs.notlog_date;
						if ((!Convert.IsDBNull(dr["notlog_status"]))) 
						{
							Notification_Logs.notlog_status = Convert.ToByte(dr["notlog_status"].ToString());
						}
						else
							Notification_Logs.notlog_status = null;
						Notification_Logs.oldData.notlog_status = Notification_Logs.notlog_status;
						Notification_Logs.ResetChangesFlags();							
						Notification_LogsRecords.Add(Notification_Logs);
					}

					dr.Close();

					return true;
				}
				catch(Exception e)
				{
					if (debugMode) MessageBox.Show(e.Message);
					if (debugExceptionsMode) throw e;
				}
				
				return false;
			}
		}
    }
}
