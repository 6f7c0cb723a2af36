/*
 * Builds and runs the SQL that inserts, deletes and updates rows of the Group_item table, and
 * reads rows back into ClsGroup_item objects. Each change method either runs its command at once
 * through sqlEngine (Add, Delete, Update) or appends it to caller-owned transactions and
 * parameters lists for later batch execution (the SqlCommands variants). Along the way it collects
 * ClsAudit_logs entries for audited columns, forwards the command to the replication helpers when
 * both switches are on, and writes the audit entries last. Add, Update and the loaders keep
 * oldData in step with the stored row and call ResetChangesFlags, so Update can classify audits
 * against the last known values.
 */
namespace AlnoVex
{
    #region Generated Code - DO NOT CHANGE !!
	using System;
	using System.Data;
	using System.Data.SqlClient;
    using System.Collections;
    using System.Windows.Forms;

    public static partial class ClsValdaren_db1
    {
    #region Class Group_item

    public partial class ClsGroup_item
    {
        /// <summary>
        /// Table-level audit switch shared by every instance. An audit entry is built only when the
        /// instance's audit flag, this flag and the per-column flag (for example audit_Gr_Id) are
        /// all true.
        /// </summary>
        public static bool audit_Group_item=true;

        /// <summary>
        /// Class-level replication switch. Commands are forwarded to replication only when this and
        /// the ClsValdaren_db1.replicationActive field are both true.
        /// </summary>
        public static bool replicationActive=true;

        /// <summary>
        /// Each property returns the literal database column name, so callers can build conditions
        /// for GetRecord and GetRecords without hard-coding strings.
        /// </summary>
        public static class Column_Names
        {
            public static string Gr_Id{get{return "Gr_Id";}}
            public static string Gri_Id{get{return "Gri_Id";}}
            public static string Gri_Count{get{return "Gri_Count";}}
        }

        /// <summary>
        /// Holds the values last loaded from or written to the database. Update compares against
        /// these to label an audit entry as Insert or Update, where an old value of 0 means Insert.
        /// </summary>
        private class OldData
        {
            public long Gr_Id =0;
            public long Gri_Id =0;
            public int Gri_Count =0;
        }

        #region Manipulation Functions
        /// <summary>
        /// Builds an INSERT that contains only the columns whose changed flag is set, executes it,
        /// then updates oldData, clears the flags, replicates, and finally writes the audit logs.
        /// It returns true on success or when nothing changed, and false when an error is
        /// swallowed.
        /// </summary>
        public bool Add()
        {
			string commandString = "";
            string valuesString = "";
			string columnsString = "";

            ClsAudit_actions auditAction;
            ClsAudit_logs auditLog;

            // Audit entries are only collected here and are written after the INSERT has
            // succeeded, so a failed insert leaves no audit rows.
            ArrayList auditLogsList=new ArrayList();

            // PARAMETERS FOR PARAMETERIZED QUERYES
            ArrayList parameters = new ArrayList();

		    // Any exception thrown inside, including the ones raised deliberately when the engine
		    // reports failure, ends in the catch block below.
		    try
		    {
            // THIRD STEP
            // put data in sql string
   		    if (Gr_Id_changed)
			{
				// Each column name is added with a trailing comma, and each value below gets its
				// own trailing comma. Both lists are trimmed once after all columns have been
				// visited.
				columnsString += "Gr_Id,";
				// Each value goes in as an N'...' string literal with any single quote doubled, so
				// the server must convert the text to the numeric column type.
				valuesString += "N'"+Gr_Id.ToString().Replace("'","''") + "',";

                // audit
	            if(audit)
		            if(audit_Group_item)
			            if(audit_Gr_Id)
			            {
				            // Looks up the audit action row for this table and column. Its act_key
				            // links the log entry to that action.
				            auditAction= new ClsAudit_actions();
				            auditAction.GetRecord("act_table_name='Group_item' AND act_column_name='Gr_Id'", out auditAction);

				            auditLog=new ClsAudit_logs();
				            auditLog.log_act_key=auditAction.act_key;
				            auditLog.log_act_type=ClsAudit_actions.Action_Types.Insert; // insert
				            auditLog.log_new_value=Gr_Id.ToString().Replace("'","''");
				            auditLog.log_user_id=auditUserId;
				            auditLog.log_time=DateTime.Now;

				            auditLogsList.Add(auditLog);
			            }
			}
   		    if (Gri_Id_changed)
			{
				columnsString += "Gri_Id,";
				valuesString += "N'"+Gri_Id.ToString().Replace("'","''") + "',";

                // audit
	            if(audit)
		            if(audit_Group_item)
			            if(audit_Gri_Id)
			            {
				            auditAction= new ClsAudit_actions();
				            auditAction.GetRecord("act_table_name='Group_item' AND act_column_name='Gri_Id'", out auditAction);

				            auditLog=new ClsAudit_logs();
				            auditLog.log_act_key=auditAction.act_key;
				            auditLog.log_act_type=ClsAudit_actions.Action_Types.Insert; // insert
				            auditLog.log_new_value=Gri_Id.ToString().Replace("'","''");
				            auditLog.log_user_id=auditUserId;
				            auditLog.log_time=DateTime.Now;

				            auditLogsList.Add(auditLog);
			            }
			}
   		    if (Gri_Count_changed)
			{
				columnsString += "Gri_Count,";
				// Gri_Count is an int, while Gr_Id and Gri_Id are long. All three still go into
				// the SQL the same way, as quoted text.
				valuesString += "N'"+Gri_Count.ToString().Replace("'","''") + "',";

                // audit
	            if(audit)
		            if(audit_Group_item)
			            if(audit_Gri_Count)
			            {
				            auditAction= new ClsAudit_actions();
				            auditAction.GetRecord("act_table_name='Group_item' AND act_column_name='Gri_Count'", out auditAction);

				            auditLog=new ClsAudit_logs();
				            auditLog.log_act_key=auditAction.act_key;
				            auditLog.log_act_type=ClsAudit_actions.Action_Types.Insert; // insert
				            auditLog.log_new_value=Gri_Count.ToString().Replace("'","''");
				            auditLog.log_user_id=auditUserId;
				            auditLog.log_time=DateTime.Now;

				            auditLogsList.Add(auditLog);
			            }
			}
            // FORTH STEP
		    if(columnsString=="")
                return true;
		    // The earlier check already returned true when no column changed, so there is always a
		    // trailing comma to remove here. For example, "Gr_Id,Gri_Id," becomes "Gr_Id,Gri_Id".
		    columnsString=columnsString.Substring(0,columnsString.Length-1);
		
		    valuesString=valuesString.Substring(0,valuesString.Length-1);
			
		    // With Gr_Id=5 and Gri_Id=7 changed, and Gri_Count not changed, this gives INSERT INTO
		    // [Group_item] (Gr_Id,Gri_Id) VALUES (N'5',N'7').
		    commandString="INSERT INTO [Group_item] ("+columnsString+") VALUES ("+valuesString+")";

			
		    // SECOND STEP
		    // execute DB command

                if(parameters.Count==0)
                {
                    // A false result from the engine is turned into an exception, so the oldData,
                    // flags, replication and audit steps after it are skipped.
                    if(!sqlEngine.NonQueryCommand(commandString))
                        throw(new Exception("Error in Add function, can not execute sql statement"));
                }
                else
                { 
                    if(!sqlEngine.NonQueryCommand(commandString,parameters))
				        throw(new Exception("Error in Add function, can not execute sql statement"));
                }


                // set old data
                oldData.Gr_Id=Gr_Id;
                // oldData is updated only after the command succeeds, so a later Update compares
                // against what is actually stored.
                oldData.Gri_Id=Gri_Id;
                oldData.Gri_Count=Gri_Count;

		        // set change flags to identify changes later
		        ResetChangesFlags();

                // replication
                if(AlnoVex.ClsValdaren_db1.replicationActive) //global switch of the replication object
                    if(replicationActive) // local switch of the replication object
                        if(parameters.Count==0)
                            AlnoVex.ClsValdaren_db1.Replicate(commandString);
                        else
                            AlnoVex.ClsValdaren_db1.Replicate(commandString,parameters);

                //add audit logs to audit log DB
                foreach(ClsAudit_logs log in auditLogsList)
                {
                    // Processes pending window messages between audit writes, which keeps the UI
                    // responsive while several logs are added one after another.
                    Application.DoEvents();
                    // Every log entry of this insert gets df_Gr_Id as its record id, and the id is
                    // set only now, after the row exists.
                    log.log_rec_id=df_Gr_Id;
                    log.Add();
                }

			    // Success. The audit log Add results are not checked, so a failed audit write
			    // still returns true.
			    return true;
		    }
		    catch(Exception exc)
		    {
			    // Error policy shared by every method here: show the message when debugMode is on,
			    // rethrow when debugExceptionsMode is on, and otherwise fall through to return
			    // false.
			    if(debugMode)
				    MessageBox.Show(exc.Message);
			    if(debugExceptionsMode)
				    throw(exc); // הגולש יתפוס ויטפל
		    }

		    return false;
        }
        /// <summary>
        /// Same column and audit logic as Add, but nothing is executed. The INSERT, any replication
        /// commands and the audit log commands are appended in that order to the caller's
        /// transactions and parameters lists for a later batch run.
        /// </summary>
        public bool AddSqlCommands(ref ArrayList transactions,ref ArrayList parameters)
        {
			string commandString = "";
            string valuesString = "";
			string columnsString = "";

            ClsAudit_actions auditAction;
            ClsAudit_logs auditLog;

            ArrayList auditLogsList=new ArrayList();
    
            // PARAMETERS FOR PARAMETERIZED QUERYES
            ArrayList parametersLocalArrayList = new ArrayList();

		    try
		    {
            // THIRD STEP
            // put data in sql string
   		    if (Gr_Id_changed)
			{
				columnsString += "Gr_Id,";
				valuesString += "N'"+Gr_Id.ToString().Replace("'","''") + "',";

                // audit
	            if(audit)
		            if(audit_Group_item)
			            if(audit_Gr_Id)
			            {
				            auditAction= new ClsAudit_actions();
				            auditAction.GetRecord("act_table_name='Group_item' AND act_column_name='Gr_Id'", out auditAction);

				            auditLog=new ClsAudit_logs();
				            auditLog.log_act_key=auditAction.act_key;
				            auditLog.log_act_type=ClsAudit_actions.Action_Types.Insert; // insert
				            auditLog.log_new_value=Gr_Id.ToString().Replace("'","''");
				            auditLog.log_user_id=auditUserId;
				            auditLog.log_time=DateTime.Now;

				            auditLogsList.Add(auditLog);
			            }
			}
   		    if (Gri_Id_changed)
			{
				columnsString += "Gri_Id,";
				valuesString += "N'"+Gri_Id.ToString().Replace("'","''") + "',";

                // audit
	            if(audit)
		            if(audit_Group_item)
			            if(audit_Gri_Id)
			            {
				            auditAction= new ClsAudit_actions();
				            auditAction.GetRecord("act_table_name='Group_item' AND act_column_name='Gri_Id'", out auditAction);

				            auditLog=new ClsAudit_logs();
				            auditLog.log_act_key=auditAction.act_key;
				            auditLog.log_act_type=ClsAudit_actions.Action_Types.Insert; // insert
				            auditLog.log_new_value=Gri_Id.ToString().Replace("'","''");
				            auditLog.log_user_id=auditUserId;
				            auditLog.log_time=DateTime.Now;

				            auditLogsList.Add(auditLog);
			            }
			}
   		    if (Gri_Count_changed)
			{
				columnsString += "Gri_Count,";
				valuesString += "N'"+Gri_Count.ToString().Replace("'","''") + "',";

                // audit
	            if(audit)
		            if(audit_Group_item)
			            if(audit_Gri_Count)
			            {
				            auditAction= new ClsAudit_actions();
				            auditAction.GetRecord("act_table_name='Group_item' AND act_column_name='Gri_Count'", out auditAction);

				            auditLog=new ClsAudit_logs();
				            auditLog.log_act_key=auditAction.act_key;
				            auditLog.log_act_type=ClsAudit_actions.Action_Types.Insert; // insert
				            auditLog.log_new_value=Gri_Count.ToString().Replace("'","''");
				            auditLog.log_user_id=auditUserId;
				            auditLog.log_time=DateTime.Now;

				            auditLogsList.Add(auditLog);
			            }
			}
            // FORTH STEP
		    if(columnsString=="")
                return true;
		    columnsString=columnsString.Substring(0,columnsString.Length-1);
		
		    valuesString=valuesString.Substring(0,valuesString.Length-1);

		    commandString="INSERT INTO [Group_item] ("+columnsString+") VALUES ("+valuesString+")";

            // transactions and parameters are parallel lists. Each command is paired with its own
            // parameter list at the same index, so both lists must always grow together.
            transactions.Add(commandString);
            parameters.Add(parametersLocalArrayList);


            // oldData and the change flags are updated when the command is queued, not when the
            // batch runs. After this call the object no longer reports these columns as changed,
            // whatever happens to the batch later.
            oldData.Gr_Id=Gr_Id;
            oldData.Gri_Id=Gri_Id;
            oldData.Gri_Count=Gri_Count;

		    // set change flags to identify changes later
		    ResetChangesFlags();

            // replication
            if(AlnoVex.ClsValdaren_db1.replicationActive) //global switch of the replication object
                if(replicationActive) // local switch of the replication object
                    if(parametersLocalArrayList.Count==0)
                        AlnoVex.ClsValdaren_db1.ReplicateSqlCommands(commandString,ref transactions,ref parameters);
                    else
                        AlnoVex.ClsValdaren_db1.ReplicateSqlCommands(commandString,parametersLocalArrayList,ref transactions,ref parameters);

            //add audit logs to audit log DB
            foreach(ClsAudit_logs log in auditLogsList)
            {
                // Audit log commands are queued after the INSERT and its replication commands, so
                // in batch order they follow the row they describe.
                Application.DoEvents();
                log.log_rec_id=df_Gr_Id;
                log.AddSqlCommands(ref transactions,ref parameters);
            }

			return true;
		    }
		    catch(Exception exc)
		    {
			    if(debugMode)
				    MessageBox.Show(exc.Message);
			    if(debugExceptionsMode)
				    throw(exc); // הגולש יתפוס ויטפל
		    }

		    return false;
        }
        /// <summary>
        /// Deletes the row identified by Gr_Id and Gri_Id. Audit entries are built before the
        /// DELETE and written only after it succeeds. Unlike Add and Update, it does not touch
        /// oldData.
        /// </summary>
        public bool Delete()
        {
			ClsAudit_actions auditAction;
			ClsAudit_logs auditLog;
			long auditRecId=0;

            ArrayList auditLogsList=new ArrayList();

			// Each Delete audit entry stores an empty new value and takes its record id from Gr_Id
			// before the row is removed.
			auditRecId=Gr_Id;  //שמירת מזהה הרשומה עליה האודיט יירשם
			if (audit)
				if(audit_Group_item)
					if(audit_Gr_Id)
					{
						auditAction= new ClsAudit_actions();
						auditAction.GetRecord("act_table_name='Group_item' AND act_column_name='Gr_Id'", out auditAction);

						auditLog=new ClsAudit_logs();
						auditLog.log_act_key=auditAction.act_key;
						auditLog.log_act_type=ClsAudit_actions.Action_Types.Delete; //delete
						auditLog.log_user_id=auditUserId;
						auditLog.log_new_value="";
						auditLog.log_time=DateTime.Now;
						auditLog.log_rec_id=auditRecId;

						auditLogsList.Add(auditLog);
					}
			auditRecId=Gr_Id;  //שמירת מזהה הרשומה עליה האודיט יירשם
			if (audit)
				if(audit_Group_item)
					if(audit_Gri_Id)
					{
						auditAction= new ClsAudit_actions();
						auditAction.GetRecord("act_table_name='Group_item' AND act_column_name='Gri_Id'", out auditAction);

						auditLog=new ClsAudit_logs();
						auditLog.log_act_key=auditAction.act_key;
						auditLog.log_act_type=ClsAudit_actions.Action_Types.Delete; //delete
						auditLog.log_user_id=auditUserId;
						auditLog.log_new_value="";
						auditLog.log_time=DateTime.Now;
						auditLog.log_rec_id=auditRecId;

						auditLogsList.Add(auditLog);
					}
			auditRecId=Gr_Id;  //שמירת מזהה הרשומה עליה האודיט יירשם
			if (audit)
				if(audit_Group_item)
					if(audit_Gri_Count)
					{
						auditAction= new ClsAudit_actions();
						auditAction.GetRecord("act_table_name='Group_item' AND act_column_name='Gri_Count'", out auditAction);

						auditLog=new ClsAudit_logs();
						auditLog.log_act_key=auditAction.act_key;
						auditLog.log_act_type=ClsAudit_actions.Action_Types.Delete; //delete
						auditLog.log_user_id=auditUserId;
						auditLog.log_new_value="";
						auditLog.log_time=DateTime.Now;
						auditLog.log_rec_id=auditRecId;

						auditLogsList.Add(auditLog);
					}

			// The WHERE clause uses only the two key columns, Gr_Id and Gri_Id, and never
			// Gri_Count.
			string commandString = "DELETE FROM [Group_item] WHERE ";
			commandString += "Gr_Id" + "='"+Gr_Id.ToString().Replace("'","''")+"' AND ";
			commandString += "Gri_Id" + "='"+Gri_Id.ToString().Replace("'","''")+"' AND ";
			// Removes the final " AND " (five characters). With Gr_Id=5 and Gri_Id=7 the result is
			// DELETE FROM [Group_item] WHERE Gr_Id='5' AND Gri_Id='7'.
			commandString=commandString.Substring(0,commandString.Length-5);

			try
			{
				// If no row matches, the outcome depends on what NonQueryCommand reports; this
				// method only checks its boolean result.
				if(!sqlEngine.NonQueryCommand(commandString))
					throw(new Exception("Error in Delete function"));

                // set change flags to identify changes later
		        ResetChangesFlags();

                // replication
                if(AlnoVex.ClsValdaren_db1.replicationActive) //global switch of the replication object
                    if(replicationActive) // local switch of the replication object
                        AlnoVex.ClsValdaren_db1.Replicate(commandString);

                //add audit logs to audit log DB
                foreach(ClsAudit_logs log in auditLogsList)
                {
                    Application.DoEvents();
                    // The record id was already set when each entry was built, so unlike Add it is
                    // not assigned here.
                    log.Add();
                }

				return true;
			}
			catch(Exception exc)
			{
				if(debugMode)
					MessageBox.Show(exc.Message);
				if(debugExceptionsMode)
					throw(exc); // הגולש יתפוס ויטפל
			}

			return false;
        }
        /// <summary>
        /// Queues the DELETE, its replication commands and its audit log commands in that order. It
        /// neither executes anything nor resets the change flags.
        /// </summary>
        public bool DeleteSqlCommands(ref ArrayList transactions,ref ArrayList parameters)
        {
			ClsAudit_actions auditAction;
			ClsAudit_logs auditLog;
			long auditRecId=0;

            ArrayList auditLogsList=new ArrayList();

			auditRecId=Gr_Id;  //שמירת מזהה הרשומה עליה האודיט יירשם
			if (audit)
				if(audit_Group_item)
					if(audit_Gr_Id)
					{
						auditAction= new ClsAudit_actions();
						auditAction.GetRecord("act_table_name='Group_item' AND act_column_name='Gr_Id'", out auditAction);

						auditLog=new ClsAudit_logs();
						auditLog.log_act_key=auditAction.act_key;
						auditLog.log_act_type=ClsAudit_actions.Action_Types.Delete; //delete
						auditLog.log_user_id=auditUserId;
						auditLog.log_new_value="";
						auditLog.log_time=DateTime.Now;
						auditLog.log_rec_id=auditRecId;

						auditLogsList.Add(auditLog);
					}
			auditRecId=Gr_Id;  //שמירת מזהה הרשומה עליה האודיט יירשם
			if (audit)
				if(audit_Group_item)
					if(audit_Gri_Id)
					{
						auditAction= new ClsAudit_actions();
						auditAction.GetRecord("act_table_name='Group_item' AND act_column_name='Gri_Id'", out auditAction);

						auditLog=new ClsAudit_logs();
						auditLog.log_act_key=auditAction.act_key;
						auditLog.log_act_type=ClsAudit_actions.Action_Types.Delete; //delete
						auditLog.log_user_id=auditUserId;
						auditLog.log_new_value="";
						auditLog.log_time=DateTime.Now;
						auditLog.log_rec_id=auditRecId;

						auditLogsList.Add(auditLog);
					}
			auditRecId=Gr_Id;  //שמירת מזהה הרשומה עליה האודיט יירשם
			if (audit)
				if(audit_Group_item)
					if(audit_Gri_Count)
					{
						auditAction= new ClsAudit_actions();
						auditAction.GetRecord("act_table_name='Group_item' AND act_column_name='Gri_Count'", out auditAction);

						auditLog=new ClsAudit_logs();
						auditLog.log_act_key=auditAction.act_key;
						auditLog.log_act_type=ClsAudit_actions.Action_Types.Delete; //delete
						auditLog.log_user_id=auditUserId;
						auditLog.log_new_value="";
						auditLog.log_time=DateTime.Now;
						auditLog.log_rec_id=auditRecId;

						auditLogsList.Add(auditLog);
					}

			string commandString = "DELETE FROM [Group_item] WHERE ";
			commandString += "Gr_Id" + "='"+Gr_Id.ToString().Replace("'","''")+"' AND ";
			commandString += "Gri_Id" + "='"+Gri_Id.ToString().Replace("'","''")+"' AND ";
			commandString=commandString.Substring(0,commandString.Length-5);

			try
			{
                // The DELETE has no parameters, but an empty list is still added so that the
                // parameters list stays index-aligned with transactions.
                transactions.Add(commandString);
                parameters.Add(new ArrayList());

                // replication
                if(AlnoVex.ClsValdaren_db1.replicationActive) //global switch of the replication object
                    if(replicationActive) // local switch of the replication object
                        AlnoVex.ClsValdaren_db1.ReplicateSqlCommands(commandString,ref transactions,ref parameters);

                //add audit logs to audit log DB
                foreach(ClsAudit_logs log in auditLogsList)
                    log.AddSqlCommands(ref transactions,ref parameters);

				return true;
			}
			catch(Exception exc)
			{
				if(debugMode)
					MessageBox.Show(exc.Message);
				if(debugExceptionsMode)
					throw(exc); // הגולש יתפוס ויטפל
			}

			return false;
        }
        /// <summary>
        /// Builds an UPDATE of only the changed columns, using the df_ values for both the SET part
        /// and the WHERE key. After success it refreshes oldData, clears the flags, replicates and
        /// writes the audit logs. It returns true when nothing changed.
        /// </summary>
        public bool Update()
        {
	        string commandString = "UPDATE [Group_item] SET ";

            ClsAudit_actions auditAction;
            ClsAudit_logs auditLog;

            ArrayList auditLogsList=new ArrayList();

            long auditRecId=0;

            // PARAMETERS FOR PARAMETERIZED QUERYES
            ArrayList parameters = new ArrayList();

            // All audit entries of this update share df_Gr_Id as their record id. It is captured
            // before any column is processed.
            auditRecId=df_Gr_Id; //שמירת מזהה הרשומה עליה האודיט יירשם

			try
			{
                string columnsString="";

   	            if (Gr_Id_changed)
	            {
		            // The SET value comes from df_Gr_Id, while the audit new value below comes
		            // from Gr_Id.
		            columnsString +="Gr_Id" + "=N'"+df_Gr_Id.ToString().Replace("'","''") + "',";

                    if (audit)
			            if(audit_Group_item)
				            if(audit_Gr_Id)
				            {
					            auditAction= new ClsAudit_actions();
					            auditAction.GetRecord("act_table_name='Group_item' AND act_column_name='Gr_Id'", out auditAction);

					            auditLog=new ClsAudit_logs();
					            auditLog.log_act_key=auditAction.act_key;
					            // Audit type rule: a new value of 0 is logged as Delete; otherwise
					            // an old value of 0 is logged as Insert, and anything else as
					            // Update. For example, old Gri_Count 0 with new 4 gives Insert,
					            // and old 4 with new 0 gives Delete.
					            if(df_Gr_Id.ToString()=="0")
						            auditLog.log_act_type=ClsAudit_actions.Action_Types.Delete; // delete
					            else
					            {
						            if(oldData.Gr_Id.ToString()=="0")
							            auditLog.log_act_type=ClsAudit_actions.Action_Types.Insert; // insert
						            else
							            auditLog.log_act_type=ClsAudit_actions.Action_Types.Update; // update
					            }
		
					            auditLog.log_new_value=Gr_Id.ToString().Replace("'","''");
					            auditLog.log_user_id=auditUserId;
					            auditLog.log_rec_id=auditRecId;
					            auditLog.log_time=DateTime.Now;

					            auditLogsList.Add(auditLog);
				            }
	            }
   	            if (Gri_Id_changed)
	            {
		            columnsString +="Gri_Id" + "=N'"+df_Gri_Id.ToString().Replace("'","''") + "',";

                    if (audit)
			            if(audit_Group_item)
				            if(audit_Gri_Id)
				            {
					            auditAction= new ClsAudit_actions();
					            auditAction.GetRecord("act_table_name='Group_item' AND act_column_name='Gri_Id'", out auditAction);

					            auditLog=new ClsAudit_logs();
					            auditLog.log_act_key=auditAction.act_key;
					            if(df_Gri_Id.ToString()=="0")
						            auditLog.log_act_type=ClsAudit_actions.Action_Types.Delete; // delete
					            else
					            {
						            if(oldData.Gri_Id.ToString()=="0")
							            auditLog.log_act_type=ClsAudit_actions.Action_Types.Insert; // insert
						            else
							            auditLog.log_act_type=ClsAudit_actions.Action_Types.Update; // update
					            }
		
					            auditLog.log_new_value=Gri_Id.ToString().Replace("'","''");
					            auditLog.log_user_id=auditUserId;
					            auditLog.log_rec_id=auditRecId;
					            auditLog.log_time=DateTime.Now;

					            auditLogsList.Add(auditLog);
				            }
	            }
   	            if (Gri_Count_changed)
	            {
		            columnsString +="Gri_Count" + "=N'"+df_Gri_Count.ToString().Replace("'","''") + "',";

                    if (audit)
			            if(audit_Group_item)
				            if(audit_Gri_Count)
				            {
					            auditAction= new ClsAudit_actions();
					            auditAction.GetRecord("act_table_name='Group_item' AND act_column_name='Gri_Count'", out auditAction);

					            auditLog=new ClsAudit_logs();
					            auditLog.log_act_key=auditAction.act_key;
					            if(df_Gri_Count.ToString()=="0")
						            auditLog.log_act_type=ClsAudit_actions.Action_Types.Delete; // delete
					            else
					            {
						            if(oldData.Gri_Count.ToString()=="0")
							            auditLog.log_act_type=ClsAudit_actions.Action_Types.Insert; // insert
						            else
							            auditLog.log_act_type=ClsAudit_actions.Action_Types.Update; // update
					            }
		
					            auditLog.log_new_value=Gri_Count.ToString().Replace("'","''");
					            auditLog.log_user_id=auditUserId;
					            auditLog.log_rec_id=auditRecId;
					            auditLog.log_time=DateTime.Now;

					            auditLogsList.Add(auditLog);
				            }
	            }

			    // When no flag is set, nothing is executed, replicated or audited, and the call
			    // still counts as a success.
			    if(columnsString=="")
                    return true;
                commandString+=columnsString;

			    // Drops the trailing comma left by the last changed column. For example, "UPDATE
			    // [Group_item] SET Gri_Count=N'3'," ends with "N'3'".
			    if (commandString[commandString.Length-1]==',')
				    commandString =commandString.Substring(0,commandString.Length-1);

                string clauseString;

			    clauseString=" WHERE ";
			    // Builds the WHERE clause from df_Gr_Id and df_Gri_Id, then trims the final " AND
			    // ". With keys 5 and 7 and only Gri_Count changed to 3, the full command is UPDATE
			    // [Group_item] SET Gri_Count=N'3' WHERE Gr_Id='5' AND Gri_Id='7'.
			    clauseString += "Gr_Id" + "='"+df_Gr_Id.ToString().Replace("'","''")+"' AND ";
			    clauseString += "Gri_Id" + "='"+df_Gri_Id.ToString().Replace("'","''")+"' AND ";
			    clauseString=clauseString.Substring(0,clauseString.Length-5);

                commandString+=clauseString;
			
				if(parameters.Count==0)
				{
					if(!sqlEngine.NonQueryCommand(commandString))
						throw(new Exception("Error in Update function"));
				}
				else
				{
					if(!sqlEngine.NonQueryCommand(commandString,parameters))
						throw(new Exception("Error in Update function"));
				}

                // set old data
                oldData.Gr_Id=Gr_Id;
                // oldData is taken from the properties rather than the df_ fields, and it becomes
                // the baseline for the next update's audit types.
                oldData.Gri_Id=Gri_Id;
                oldData.Gri_Count=Gri_Count;

                // set change flags to identify changes later
		        ResetChangesFlags();

                // replication
                if(AlnoVex.ClsValdaren_db1.replicationActive) //global switch of the replication object
                    if(replicationActive) // local switch of the replication object
                        if(parameters.Count==0)
                            AlnoVex.ClsValdaren_db1.Replicate(commandString);
                        else
                            AlnoVex.ClsValdaren_db1.Replicate(commandString,parameters);

                //add audit logs to audit log DB
                foreach(ClsAudit_logs log in auditLogsList)
                {
                    Application.DoEvents();
                    log.Add();
                }

                return true;
			}
			catch(Exception exc)
			{
				if(debugMode)
					MessageBox.Show(exc.Message);
				if(debugExceptionsMode)
					throw(exc); // הגולש יתפוס ויטפל
			}

			return false;
        }
        /// <summary>
        /// Batch form of Update. It appends the UPDATE, then any replication commands, then the
        /// audit log commands to the caller's lists, and resets oldData and the change flags at
        /// queue time.
        /// </summary>
        public bool UpdateSqlCommands(ref ArrayList transactions,ref ArrayList parameters)
        {
	        string commandString = "UPDATE [Group_item] SET ";

            ClsAudit_actions auditAction;
            ClsAudit_logs auditLog;

            ArrayList auditLogsList=new ArrayList();

            long auditRecId=0;

            // PARAMETERS FOR PARAMETERIZED QUERYES
            ArrayList parametersLocalArrayList = new ArrayList();

            auditRecId=df_Gr_Id; //שמירת מזהה הרשומה עליה האודיט יירשם

			try
			{
                string columnsString="";

   	            if (Gr_Id_changed)
	            {
		            columnsString +="Gr_Id" + "=N'"+df_Gr_Id.ToString().Replace("'","''") + "',";

                    if (audit)
			            if(audit_Group_item)
				            if(audit_Gr_Id)
				            {
					            auditAction= new ClsAudit_actions();
					            auditAction.GetRecord("act_table_name='Group_item' AND act_column_name='Gr_Id'", out auditAction);

					            auditLog=new ClsAudit_logs();
					            auditLog.log_act_key=auditAction.act_key;
					            if(df_Gr_Id.ToString()=="0")
						            auditLog.log_act_type=ClsAudit_actions.Action_Types.Delete; // delete
					            else
					            {
						            if(oldData.Gr_Id.ToString()=="0")
							            auditLog.log_act_type=ClsAudit_actions.Action_Types.Insert; // insert
						            else
							            auditLog.log_act_type=ClsAudit_actions.Action_Types.Update; // update
					            }
		
					            auditLog.log_new_value=Gr_Id.ToString().Replace("'","''");
					            auditLog.log_user_id=auditUserId;
					            auditLog.log_rec_id=auditRecId;
					            auditLog.log_time=DateTime.Now;

					            auditLogsList.Add(auditLog);
				            }
	            }
   	            if (Gri_Id_changed)
	            {
		            columnsString +="Gri_Id" + "=N'"+df_Gri_Id.ToString().Replace("'","''") + "',";

                    if (audit)
			            if(audit_Group_item)
				            if(audit_Gri_Id)
				            {
					            auditAction= new ClsAudit_actions();
					            auditAction.GetRecord("act_table_name='Group_item' AND act_column_name='Gri_Id'", out auditAction);

					            auditLog=new ClsAudit_logs();
					            auditLog.log_act_key=auditAction.act_key;
					            if(df_Gri_Id.ToString()=="0")
						            auditLog.log_act_type=ClsAudit_actions.Action_Types.Delete; // delete
					            else
					            {
						            if(oldData.Gri_Id.ToString()=="0")
							            auditLog.log_act_type=ClsAudit_actions.Action_Types.Insert; // insert
						            else
							            auditLog.log_act_type=ClsAudit_actions.Action_Types.Update; // update
					            }
		
					            auditLog.log_new_value=Gri_Id.ToString().Replace("'","''");
					            auditLog.log_user_id=auditUserId;
					            auditLog.log_rec_id=auditRecId;
					            auditLog.log_time=DateTime.Now;

					            auditLogsList.Add(auditLog);
				            }
	            }
   	            if (Gri_Count_changed)
	            {
		            columnsString +="Gri_Count" + "=N'"+df_Gri_Count.ToString().Replace("'","''") + "',";

                    if (audit)
			            if(audit_Group_item)
				            if(audit_Gri_Count)
				            {
					            auditAction= new ClsAudit_actions();
					            auditAction.GetRecord("act_table_name='Group_item' AND act_column_name='Gri_Count'", out auditAction);

					            auditLog=new ClsAudit_logs();
					            auditLog.log_act_key=auditAction.act_key;
					            if(df_Gri_Count.ToString()=="0")
						            auditLog.log_act_type=ClsAudit_actions.Action_Types.Delete; // delete
					            else
					            {
						            if(oldData.Gri_Count.ToString()=="0")
							            auditLog.log_act_type=ClsAudit_actions.Action_Types.Insert; // insert
						            else
							            auditLog.log_act_type=ClsAudit_actions.Action_Types.Update; // update
					            }
		
					            auditLog.log_new_value=Gri_Count.ToString().Replace("'","''");
					            auditLog.log_user_id=auditUserId;
					            auditLog.log_rec_id=auditRecId;
					            auditLog.log_time=DateTime.Now;

					            auditLogsList.Add(auditLog);
				            }
	            }

			    if(columnsString=="")
                    return true;
                commandString+=columnsString;

			    if (commandString[commandString.Length-1]==',')
				    commandString =commandString.Substring(0,commandString.Length-1);

                string clauseString;

			    clauseString=" WHERE ";
			    clauseString += "Gr_Id" + "='"+df_Gr_Id.ToString().Replace("'","''")+"' AND ";
			    clauseString += "Gri_Id" + "='"+df_Gri_Id.ToString().Replace("'","''")+"' AND ";
			    clauseString=clauseString.Substring(0,clauseString.Length-5);

                commandString+=clauseString;
			
                // The UPDATE and its parameter list go in at the same index, keeping transactions
                // and parameters aligned.
                transactions.Add(commandString);
                parameters.Add(parametersLocalArrayList);


                // Updated before the batch runs, so a later audit classification uses these values
                // even if the batch is never executed.
                oldData.Gr_Id=Gr_Id;
                oldData.Gri_Id=Gri_Id;
                oldData.Gri_Count=Gri_Count;

                // set change flags to identify changes later
		        ResetChangesFlags();

                // replication
                if(AlnoVex.ClsValdaren_db1.replicationActive) //global switch of the replication object
                    if(replicationActive) // local switch of the replication object
                        if(parametersLocalArrayList.Count==0)
                            AlnoVex.ClsValdaren_db1.ReplicateSqlCommands(commandString,ref transactions,ref parameters);
                        else
                            AlnoVex.ClsValdaren_db1.ReplicateSqlCommands(commandString,parametersLocalArrayList,ref transactions,ref parameters);

                //add audit logs to audit log DB
                foreach(ClsAudit_logs log in auditLogsList)
                {
                    Application.DoEvents();
                    log.AddSqlCommands(ref transactions,ref parameters);
                }

                return true;
			}
			catch(Exception exc)
			{
				if(debugMode)
					MessageBox.Show(exc.Message);
				if(debugExceptionsMode)
					throw(exc); // הגולש יתפוס ויטפל
			}

			return false;
        }
        #endregion

    public static partial class Functions
    {
        /// <summary>
        /// Loads the first row that matches condition into a new ClsGroup_item. It returns true
        /// with the object set when a row is found, true with null when no row matches, and false
        /// with null after a swallowed error.
        /// </summary>
        public static bool GetRecord(string condition, out ClsGroup_item Group_item)
        {
            Group_item=new ClsGroup_item();

            string commandString = "SELECT * FROM [Group_item]";
		    // condition is appended as raw SQL after WHERE and is not escaped here, so it must be
		    // a complete predicate such as Gr_Id=5 AND Gri_Id=7.
		    commandString +=" WHERE "+condition;

		    SqlDataReader myReader=null;

			GenericDBEngine.SqlEngine engine;

		    try
		    {
				// Opens its own engine from the connection string instead of using the shared
				// sqlEngine that GetRecords uses.
				engine=new GenericDBEngine.SqlEngine(AlnoVex.ClsValdaren_db1.connectionString);
				if(!engine.ReadData(commandString,out myReader))
					throw(new Exception("Error in Get function"));
			
			    // loop through the record set
			    if (myReader.Read())
			    {
					    // A database NULL becomes 0. Any other value is converted through its
					    // string form, so a value that does not parse as a number throws and ends
					    // in the catch block.
					    if(!Convert.IsDBNull(myReader["Gr_Id"]))
					    {
						    Group_item.Gr_Id=Convert.ToInt64(myReader["Gr_Id"].ToString());
					    }
					    else
						    Group_item.Gr_Id=0;
                        // oldData mirrors each loaded value, so the first Update after loading
                        // classifies its audits against what was read.
                        Group_item.oldData.Gr_Id=Group_item.Gr_Id;
					    if(!Convert.IsDBNull(myReader["Gri_Id"]))
					    {
						    Group_item.Gri_Id=Convert.ToInt64(myReader["Gri_Id"].ToString());
					    }
					    else
						    Group_item.Gri_Id=0;
                        Group_item.oldData.Gri_Id=Group_item.Gri_Id;
					    if(!Convert.IsDBNull(myReader["Gri_Count"]))
					    {
						    Group_item.Gri_Count=Convert.ToInt32(myReader["Gri_Count"].ToString());
					    }
					    else
						    Group_item.Gri_Count=0;
                        Group_item.oldData.Gri_Count=Group_item.Gri_Count;

				    // set change flags to identify changes later
				    Group_item.ResetChangesFlags();
			    }
			    else
				    Group_item=null;

			    // The reader is closed only on this path. Rows beyond the first are never read.
			    myReader.Close();
                return true;
		    }
		    catch(Exception exc)
		    {
			    if(debugMode)
				    MessageBox.Show(exc.Message);
			    if(debugExceptionsMode)
				    throw(exc); // הגולש יתפוס ויטפל
		    }

		    // Ensures the out argument is null whenever false is returned, even when the exception
		    // happened after the object was created.
		    Group_item=null;
		    return false;
        }
        /// <summary>
        /// Loads every matching row into a list of new ClsGroup_item objects. It returns true with
        /// a possibly empty list, and false after a swallowed error.
        /// </summary>
        public static bool GetRecords(string condition, out ArrayList Group_itemRecords)
        {
            Group_itemRecords=new ArrayList();
            ClsGroup_item Group_item;

            string commandString = "SELECT * FROM [Group_item]";
		    commandString +=" WHERE "+condition;

		    SqlDataReader myReader=null;

		    try
		    {
				// Uses the shared sqlEngine. The same raw-condition rule as GetRecord applies.
				if(!sqlEngine.ReadData(commandString,out myReader))
					throw(new Exception("Error in Get function"));
			
			    // loop through the record set
			    while(myReader.Read())
			    {
				    // A fresh instance for each row, so no state carries over between rows. Each
				    // instance gets its own oldData and cleared flags.
				    Group_item=new ClsGroup_item();

					    if(!Convert.IsDBNull(myReader["Gr_Id"]))
					    {
						    Group_item.Gr_Id=Convert.ToInt64(myReader["Gr_Id"].ToString());
					    }
					    else
						    Group_item.Gr_Id=0;
                        Group_item.oldData.Gr_Id=Group_item.Gr_Id;
					    if(!Convert.IsDBNull(myReader["Gri_Id"]))
					    {
						    Group_item.Gri_Id=Convert.ToInt64(myReader["Gri_Id"].ToString());
					    }
					    else
						    Group_item.Gri_Id=0;
                        Group_item.oldData.Gri_Id=Group_item.Gri_Id;
					    if(!Convert.IsDBNull(myReader["Gri_Count"]))
					    {
						    Group_item.Gri_Count=Convert.ToInt32(myReader["Gri_Count"].ToString());
					    }
					    else
						    Group_item.Gri_Count=0;
                        Group_item.oldData.Gri_Count=Group_item.Gri_Count;

				    // set change flags to identify changes later
				    Group_item.ResetChangesFlags();

				    // Rows are added in the order the reader returns them. The query has no ORDER
				    // BY, so that order is whatever the server produces.
				    Group_itemRecords.Add(Group_item);
			    }

			    myReader.Close();
                return true;
		    }
		    catch(Exception exc)
		    {
			    if(debugMode)
				    MessageBox.Show(exc.Message);
			    if(debugExceptionsMode)
				    throw(exc); // הגולש יתפוס ויטפל
		    }

		    // On error the out list keeps any rows read before the failure. Only the false result
		    // signals that the list may be incomplete.
		    return false;
        }
    }
    }
    #endregion
	#endregion Generated Code - DO NOT CHANGE !!
    }
}
