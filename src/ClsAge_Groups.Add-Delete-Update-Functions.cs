/*
 * Turns one age-group record in memory into SQL against the Age_Groups table, and builds records
 * back from query rows. INSERT, UPDATE and DELETE text is either queued for a later batch or run
 * at once. The queued forms append each statement to transactions and a matching parameter list to
 * parameters, so both lists grow in step and entry i of one pairs with entry i of the other.
 * Insert and update write only columns whose _changed flag is set, then copy the current values
 * into oldData and clear the flags, so a second call with no new edits emits nothing. Replication
 * runs only when ClsFenmevik.replicationActive and this class's own replicationActive are both
 * true.
 */
using System;
using System.Windows.Forms;
using GenericDBEngine;
using System.Data.SqlClient;
using System.Collections;
using System.Data;
using Microsoft.SqlServer.Server;

public static partial class ClsFenmevik
{
    public partial class ClsAge_Groups
    {
        #region Definitions

        /// <summary>
        /// Class-level switch that is tested together with ClsFenmevik.replicationActive. Setting
        /// it to false stops replication from these methods without changing the shared ClsFenmevik
        /// switch.
        /// </summary>
        public static bool replicationActive = true;

        #region Column Names

        /// <summary>
        /// Each property returns its own name as text, and those names match the column names the
        /// Functions readers look up in the data reader.
        /// </summary>
        public static class Column_Names
        {

            public static string ag_Group_Id { get { return "ag_Group_Id"; } }
            public static string ag_Start_Age { get { return "ag_Start_Age"; } }
            public static string ag_End_Age { get { return "ag_End_Age"; } }
            public static string ag_Status { get { return "ag_Status"; } }
        }

        #endregion

		#region Old Data

		/// <summary>
		/// Snapshot of the values last written or read. Insert, update and the readers overwrite
		/// all four fields together with a flag reset, so after those calls it holds the values
		/// just sent to or loaded from the table.
		/// </summary>
		[Serializable()]
		private class OldData
		{
            /// <summary>
            /// The key defaults to 0 and the byte columns to null, which are the same values the
            /// readers assign when a column is DBNull.
            /// </summary>
            public long ag_Group_Id = 0;
            public byte? ag_Start_Age = null;
            public byte? ag_End_Age = null;
            public byte? ag_Status = null;
		}

		#endregion

        #endregion

        /// <summary>
        /// Queues an INSERT instead of running it, and the caller later runs transactions with
        /// parameters. It returns true with nothing added when no column is flagged, and true after
        /// queuing. It returns false when an exception is caught while debugExceptionsMode is off.
        /// </summary>
        public bool AddSqlCommands(ref ArrayList transactions, ref ArrayList parameters)
        {
            string command;

            string valueList = "";
            string columnNames = "";

            // Parameters work
			ArrayList SqlParametersArray = new ArrayList();
			

            try
            {
                // Each flagged column adds its name and its value in matching order. A value is
                // written as an N'...' literal, and a null nullable is written as the bare word
                // null.
                if (ag_Group_Id_changed)
                {
                    columnNames += "ag_Group_Id,";
                    valueList += "N'" + ag_Group_Id.ToString() + "',";
                }

                if (ag_Start_Age_changed)
                {
                    columnNames += "ag_Start_Age,";
                    valueList += (ag_Start_Age == null) ? "null," : "N'" + ag_Start_Age.ToString() + "',";
                }

                if (ag_End_Age_changed)
                {
                    columnNames += "ag_End_Age,";
                    valueList += (ag_End_Age == null) ? "null," : "N'" + ag_End_Age.ToString() + "',";
                }

                if (ag_Status_changed)
                {
                    columnNames += "ag_Status,";
                    valueList += (ag_Status == null) ? "null," : "N'" + ag_Status.ToString() + "',";
                }

                // No flagged column means there is no INSERT, and returning here leaves
                // transactions, parameters, oldData and the flags unchanged.
                if (columnNames == "")
                    return true;


                //we strip the last ","
                columnNames = columnNames.Substring(0, columnNames.Length - 1);
                // Both strings end in one trailing comma. For example, "ag_Start_Age," and "N'5',"
                // become ag_Start_Age and N'5', giving INSERT INTO [Age_Groups] (ag_Start_Age)
                // VALUES (N'5').
                valueList = valueList.Substring(0, valueList.Length - 1);

                command = "INSERT INTO [" + "Age_Groups" + "] (" + columnNames + ") VALUES (" + valueList + ")";


                transactions.Add(command);
                // This list is pushed even though it is empty, so that parameters stays the same
                // length as transactions.
                parameters.Add(SqlParametersArray);


                //store old data
                oldData.ag_Group_Id = ag_Group_Id;
                oldData.ag_Start_Age = ag_Start_Age;
                oldData.ag_End_Age = ag_End_Age;
                oldData.ag_Status = ag_Status;

                // Clearing the flags after queuing means a repeated call without new edits returns
                // early at the empty-column check.
                ResetChangesFlags();


                //mark for replication
                if (ClsFenmevik.replicationActive) if (replicationActive)
                    {
                        // SqlParametersArray is created empty and nothing adds to it in this
                        // method, so the overload without parameters is the one reached. Both
                        // lists are handed over by reference.
                        if (SqlParametersArray.Count == 0)
                            ClsFenmevik.ReplicateSqlCommands(command, ref transactions, ref parameters);
                        else
                            ClsFenmevik.ReplicateSqlCommands(command, SqlParametersArray, ref transactions, ref parameters);
                    }

                return true;
            }
            catch (Exception e)
            {
                // On failure the method shows a message box in debugMode and rethrows in
                // debugExceptionsMode; otherwise it falls through to return false. If the failure
                // comes after the Add calls, the lists already hold the statement.
                if (ClsFenmevik.debugMode)
                    MessageBox.Show(e.Message);
                if (ClsFenmevik.debugExceptionsMode) throw e;
            }

            return false;
        }

        /// <summary>
        /// Queues a DELETE keyed on ag_Group_Id. Unlike the insert and update paths, it neither
        /// clears the flags nor touches oldData.
        /// </summary>
        public bool DeleteSqlCommands(ref ArrayList transactions, ref ArrayList parameters)
        {
            string command;


            // The key clause ends in "' AND ", and cutting the last five characters removes " AND
            // ". For example, id 7 gives DELETE FROM [Age_Groups] WHERE ag_Group_Id='7'.
            command = "DELETE FROM [" + "Age_Groups" + "] WHERE ";

            // Find primary keys and add where clauses accordingly
            // There should always be a where clause, otherwise big problems!!!
            command += "ag_Group_Id='" + ag_Group_Id.ToString() + "' AND ";


            //we strip the last "AND "
            command = command.Substring(0, command.Length - 5);
            


            try
            {
                //parameters are used for INSERT and UPDATE only
                transactions.Add(command);
                // DELETE takes no parameters, but an empty list is still added so both lists stay
                // aligned by index.
                parameters.Add(new ArrayList());



                //mark for replication
                if (ClsFenmevik.replicationActive) if (replicationActive)
                        ClsFenmevik.ReplicateSqlCommands(command, ref transactions, ref parameters);

                return true;
            }
            catch (Exception e)
            {
                if (ClsFenmevik.debugMode)
                    MessageBox.Show(e.Message);
                if (ClsFenmevik.debugExceptionsMode) throw e;
            }

            return false;
        }


        /// <summary>
        /// Runs the DELETE at once through the shared ClsFenmevik.sqlEngine instead of queuing it.
        /// A false result from NonQueryCommand is turned into an exception, so it takes the catch
        /// path and the method returns false, or rethrows in debugExceptionsMode.
        /// </summary>
        public bool Delete()
        {
            string command;


            command = "DELETE FROM [" + "Age_Groups" + "] WHERE ";

            // Find primary keys and add where clauses accordingly
            // There should always be a where clause, otherwise big problems!!!
            command += "ag_Group_Id='" + ag_Group_Id.ToString() + "' AND ";


            //we strip the last "AND "
            command = command.Substring(0, command.Length - 5);


            try
            {
                if (!ClsFenmevik.sqlEngine.NonQueryCommand(command))
                    throw new Exception("Error in Delete function");

                // The flags are cleared only after the statement succeeded, and oldData keeps the
                // values of the deleted row.
                ResetChangesFlags();

                //mark for replication
                if (ClsFenmevik.replicationActive) if (replicationActive)
                        ClsFenmevik.Replicate(command);

                return true;
            }
            catch (Exception e)
            {
                if (ClsFenmevik.debugMode)
                    MessageBox.Show(e.Message);
                if (ClsFenmevik.debugExceptionsMode) throw e;
            }

            return false;
        }


        /// <summary>
        /// Queues an UPDATE built straight from the df_ backing fields. SET lists only the flagged
        /// columns, and WHERE matches the current df_ag_Group_Id. The return rules are the same as
        /// in AddSqlCommands.
        /// </summary>
        public bool UpdateSqlCommands(ref ArrayList transactions, ref ArrayList parameters)
        {
            string command;

            string columns;
            string condition;


            // Parameters work
			ArrayList SqlParametersArray = new ArrayList();
			

            try
            {
                command = "UPDATE [" + "Age_Groups" + "] SET ";




                // form column list
                columns = "";

                // For example, id 3 with only ag_End_Age flagged and set to null gives UPDATE
                // [Age_Groups] SET ag_End_Age=null WHERE ag_Group_Id='3'.
                if (ag_Group_Id_changed)
                {
                    columns += "ag_Group_Id=N'" + df_ag_Group_Id.ToString() + "',";
                }

                if (ag_Start_Age_changed)
                {
                    if (df_ag_Start_Age == null)
                        columns += "ag_Start_Age=null,";
                    else
                        columns += "ag_Start_Age=N'" + df_ag_Start_Age.ToString() + "',";
                }

                if (ag_End_Age_changed)
                {
                    if (df_ag_End_Age == null)
                        columns += "ag_End_Age=null,";
                    else
                        columns += "ag_End_Age=N'" + df_ag_End_Age.ToString() + "',";
                }

                if (ag_Status_changed)
                {
                    if (df_ag_Status == null)
                        columns += "ag_Status=null,";
                    else
                        columns += "ag_Status=N'" + df_ag_Status.ToString() + "',";
                }

                // With nothing flagged, no statement is queued, and oldData and the flags stay as
                // they are.
                if (columns == "")
                    return true;



                command += columns;
                // Every branch above appends a comma, so a non-empty column list always ends in
                // one and this check always trims it.
                if (command[command.Length - 1] == ',')
                    command = command.Substring(0, command.Length - 1);


                // form condition
                // Find primary keys and add where clauses accordingly
                // There should always be a where clause, otherwise big problems!!!
                condition = " WHERE ";
                                
                // The key is written as a quoted literal without the N prefix that the SET values
                // carry.
                condition += "ag_Group_Id='" + df_ag_Group_Id.ToString() + "' AND ";


                //we strip the last "AND "
                condition = condition.Substring(0, condition.Length - 5);

                command += condition;






                transactions.Add(command);
                // Added alongside the command so that both lists keep equal length.
                parameters.Add(SqlParametersArray);


                //store old data
                oldData.ag_Group_Id = ag_Group_Id;
                oldData.ag_Start_Age = ag_Start_Age;
                oldData.ag_End_Age = ag_End_Age;
                oldData.ag_Status = ag_Status;


                // After this, a second UpdateSqlCommands call without new edits returns at the
                // empty-columns check.
                ResetChangesFlags();

						
				//mark for replication
                if (ClsFenmevik.replicationActive) if (replicationActive)
                    {
                        // The parameter list is never filled here, so the parameterless
                        // replication overload is the branch taken.
                        if (SqlParametersArray.Count == 0)
                            ClsFenmevik.ReplicateSqlCommands(command, ref transactions, ref parameters);
                        else
                            ClsFenmevik.ReplicateSqlCommands(command, SqlParametersArray, ref transactions, ref parameters);
                    }
				

                return true;
            }
            catch (Exception e)
            {
                if (ClsFenmevik.debugMode)
                    MessageBox.Show(e.Message);
                if (ClsFenmevik.debugExceptionsMode) throw e;
            }

            return false; 
        }



        /// <summary>
        /// Builds the same UPDATE text as UpdateSqlCommands but executes it immediately through
        /// ClsFenmevik.sqlEngine. oldData and the flags change only after the statement reports
        /// success, so a failed update leaves the flags set for a later attempt.
        /// </summary>
        public bool Update()
        {
            string command;

            string columns;
            string condition;


            // Parameters work
			ArrayList SqlParametersArray = new ArrayList();

            try
            {
                command = "UPDATE [" + "Age_Groups" + "] SET ";




                // form column list
                columns = "";

                if (ag_Group_Id_changed)
                {
                    columns += "ag_Group_Id=N'" + df_ag_Group_Id.ToString() + "',";
                }

                if (ag_Start_Age_changed)
                {
                    if (df_ag_Start_Age == null)
                        columns += "ag_Start_Age=null,";
                    else
                        columns += "ag_Start_Age=N'" + df_ag_Start_Age.ToString() + "',";
                }

                if (ag_End_Age_changed)
                {
                    if (df_ag_End_Age == null)
                        columns += "ag_End_Age=null,";
                    else
                        columns += "ag_End_Age=N'" + df_ag_End_Age.ToString() + "',";
                }

                if (ag_Status_changed)
                {
                    if (df_ag_Status == null)
                        columns += "ag_Status=null,";
                    else
                        columns += "ag_Status=N'" + df_ag_Status.ToString() + "',";
                }

                if (columns == "")
                    return true;



                command += columns;
                if (command[command.Length - 1] == ',')
                    command = command.Substring(0, command.Length - 1);


                // form condition
                // Find primary keys and add where clauses accordingly
                // There should always be a where clause, otherwise big problems!!!
                condition = " WHERE ";
                                
                condition += "ag_Group_Id='" + df_ag_Group_Id.ToString() + "' AND ";


                //we strip the last "AND "
                condition = condition.Substring(0, condition.Length - 5);

                command += condition;





                // The parameter list starts empty and is not filled in this method, so the
                // NonQueryCommand overload without parameters is the one called.
                if (SqlParametersArray.Count == 0)
                {
                    if (!ClsFenmevik.sqlEngine.NonQueryCommand(command))
                        throw new Exception("Error in Update function");
                }
                else
                    if (!ClsFenmevik.sqlEngine.NonQueryCommand(command, SqlParametersArray))
                        throw new Exception("Error in Update function");

            


                oldData.ag_Group_Id = ag_Group_Id;
                oldData.ag_Start_Age = ag_Start_Age;
                oldData.ag_End_Age = ag_End_Age;
                oldData.ag_Status = ag_Status;


                ResetChangesFlags();


                //mark for replication
                if (ClsFenmevik.replicationActive) if (replicationActive)
                    {
                        // Replicates the statement that was just executed directly, instead of
                        // adding it to a batch.
                        if (SqlParametersArray.Count == 0)
                            ClsFenmevik.Replicate(command);
                        else
                            ClsFenmevik.Replicate(command, SqlParametersArray);
                    }

                return true;
            }
            catch (Exception e)
            {
                if (ClsFenmevik.debugMode)
                    MessageBox.Show(e.Message);
                if (ClsFenmevik.debugExceptionsMode) throw e;
            }

            return false; 
        }

        /// <summary>
        /// Static readers that map Age_Groups rows to ClsAge_Groups objects. A DBNull column maps
        /// to 0 for the key and to null for the byte columns. Other values go through ToString and
        /// Convert, so a stored number outside 0-255 makes Convert.ToByte throw, and the catch
        /// block returns false.
        /// </summary>
        public static class Functions
        {
            /// <summary>
            /// condition is appended verbatim after WHERE, so it must be a complete SQL predicate
            /// such as ag_Group_Id=5. Only the first row is read. The method returns true with a
            /// null record when nothing matches, and false with null when reading fails.
            /// </summary>
            public static bool GetRecord(string condition, out ClsAge_Groups Age_Groups)
            {

                Age_Groups = new ClsAge_Groups();


                string sSql;


                sSql = "SELECT * FROM [" + "Age_Groups" + "]";
                sSql += " WHERE " + condition;

                SqlEngine tmp_oSqlEngine;
                SqlDataReader dr;


                try
                {
                    // This method opens a separate SqlEngine from connectionString, while
                    // GetRecords and GetAll use the shared ClsFenmevik.sqlEngine.
                    tmp_oSqlEngine = new SqlEngine(ClsFenmevik.connectionString);

                    if (!(tmp_oSqlEngine.ReadData(sSql, out dr)))
                        throw new Exception("Error in Get function");

                    if (dr.Read())
                    {
                        if (!Convert.IsDBNull(dr["ag_Group_Id"]))
                        {
                            Age_Groups.ag_Group_Id = Convert.ToInt64(dr["ag_Group_Id"].ToString());
                        }
                        else
                            Age_Groups.ag_Group_Id = 0;

                        // Each loaded value is mirrored into oldData, so the snapshot equals the
                        // row just read.
                        Age_Groups.oldData.ag_Group_Id = Age_Groups.ag_Group_Id;


                        if (!Convert.IsDBNull(dr["ag_Start_Age"]))
                        {
                            Age_Groups.ag_Start_Age = Convert.ToByte(dr["ag_Start_Age"].ToString());
                        }
                        else
                            Age_Groups.ag_Start_Age = null;

                        Age_Groups.oldData.ag_Start_Age = Age_Groups.ag_Start_Age;


                        if (!Convert.IsDBNull(dr["ag_End_Age"]))
                        {
                            Age_Groups.ag_End_Age = Convert.ToByte(dr["ag_End_Age"].ToString());
                        }
                        else
                            Age_Groups.ag_End_Age = null;

                        Age_Groups.oldData.ag_End_Age = Age_Groups.ag_End_Age;


                        if (!Convert.IsDBNull(dr["ag_Status"]))
                        {
                            Age_Groups.ag_Status = Convert.ToByte(dr["ag_Status"].ToString());
                        }
                        else
                            Age_Groups.ag_Status = null;

                        Age_Groups.oldData.ag_Status = Age_Groups.ag_Status;


                        Age_Groups.ResetChangesFlags();
                    }
                    else
                        Age_Groups = null;


                    dr.Close();

                    return true;
                }
                catch (Exception e)
                {
                    if (ClsFenmevik.debugMode)
                        MessageBox.Show(e.Message);
                    if (ClsFenmevik.debugExceptionsMode) throw e;
                }

                Age_Groups = null;

                return false;
            }

            /// <summary>
            /// Builds one ClsAge_Groups per row that matches condition, in reader order. No match
            /// gives an empty list and true. On failure the method returns false, and the list
            /// keeps any objects added before the error.
            /// </summary>
            public static bool GetRecords(string condition, out ArrayList Age_GroupsRecords)
            {

                Age_GroupsRecords = new ArrayList();

                ClsAge_Groups tmp;

                string sSql;


                sSql = "SELECT * FROM [" + "Age_Groups" + "]";
                sSql += " WHERE " + condition;


                SqlDataReader dr;


                try
                {
                    if (!(ClsFenmevik.sqlEngine.ReadData(sSql, out dr)))
                        throw new Exception("Error in Get function");


                    // Each row gets a new object, so the records in the list share no field values
                    // or snapshots.
                    while (dr.Read())
                    {
                        tmp = new ClsAge_Groups();


                        if (!Convert.IsDBNull(dr["ag_Group_Id"]))
                        {
                            tmp.ag_Group_Id = Convert.ToInt64(dr["ag_Group_Id"].ToString());
                        }
                        else
                            tmp.ag_Group_Id = 0;

                        tmp.oldData.ag_Group_Id = tmp.ag_Group_Id;


                        if (!Convert.IsDBNull(dr["ag_Start_Age"]))
                        {
                            tmp.ag_Start_Age = Convert.ToByte(dr["ag_Start_Age"].ToString());
                        }
                        else
                            tmp.ag_Start_Age = null;

                        tmp.oldData.ag_Start_Age = tmp.ag_Start_Age;


                        if (!Convert.IsDBNull(dr["ag_End_Age"]))
                        {
                            tmp.ag_End_Age = Convert.ToByte(dr["ag_End_Age"].ToString());
                        }
                        else
                            tmp.ag_End_Age = null;

                        tmp.oldData.ag_End_Age = tmp.ag_End_Age;


                        if (!Convert.IsDBNull(dr["ag_Status"]))
                        {
                            tmp.ag_Status = Convert.ToByte(dr["ag_Status"].ToString());
                        }
                        else
                            tmp.ag_Status = null;

                        tmp.oldData.ag_Status = tmp.ag_Status;

                        tmp.ResetChangesFlags();

                        Age_GroupsRecords.Add(tmp);
                    }


                    dr.Close();


                    return true;
                }
                catch (Exception e)
                {
                    if (ClsFenmevik.debugMode)
                        MessageBox.Show(e.Message);
                    if (ClsFenmevik.debugExceptionsMode) throw e;
                }

                return false;
            }

            /// <summary>
            /// Applies the same row mapping as GetRecords to the whole table, with no WHERE clause.
            /// </summary>
            public static bool GetAll(out ArrayList Age_GroupsRecords)
            {

                Age_GroupsRecords = new ArrayList();

                ClsAge_Groups tmp;

                string sSql;


                sSql = "SELECT * FROM [" + "Age_Groups" + "]";


                SqlDataReader dr;


                try
                {
                    if (!(ClsFenmevik.sqlEngine.ReadData(sSql, out dr)))
                        throw new Exception("Error in Get function");


                    while (dr.Read())
                    {
                        tmp = new ClsAge_Groups();


                        if (!Convert.IsDBNull(dr["ag_Group_Id"]))
                        {
                            tmp.ag_Group_Id = Convert.ToInt64(dr["ag_Group_Id"].ToString());
                        }
                        else
                            tmp.ag_Group_Id = 0;

                        tmp.oldData.ag_Group_Id = tmp.ag_Group_Id;


                        if (!Convert.IsDBNull(dr["ag_Start_Age"]))
                        {
                            tmp.ag_Start_Age = Convert.ToByte(dr["ag_Start_Age"].ToString());
                        }
                        else
                            tmp.ag_Start_Age = null;

                        tmp.oldData.ag_Start_Age = tmp.ag_Start_Age;


                        if (!Convert.IsDBNull(dr["ag_End_Age"]))
                        {
                            tmp.ag_End_Age = Convert.ToByte(dr["ag_End_Age"].ToString());
                        }
                        else
                            tmp.ag_End_Age = null;

                        tmp.oldData.ag_End_Age = tmp.ag_End_Age;


                        if (!Convert.IsDBNull(dr["ag_Status"]))
                        {
                            tmp.ag_Status = Convert.ToByte(dr["ag_Status"].ToString());
                        }
                        else
                            tmp.ag_Status = null;

                        tmp.oldData.ag_Status = tmp.ag_Status;

                        tmp.ResetChangesFlags();

                        Age_GroupsRecords.Add(tmp);
                    }


                    dr.Close();


                    if (Age_GroupsRecords.Count == 0)
                        tmp = null;


                    return true;
                }
                catch (Exception e)
                {
                    if (ClsFenmevik.debugMode)
                        MessageBox.Show(e.Message);
                    if (ClsFenmevik.debugExceptionsMode) throw e;
                }

                return false;
            }
        }
    }
}
