/*
 * Reads and writes rows of the Item_Type and lookup_titles tables through the GenericDBEngine SQL
 * layer. For Item_Type, Update builds an UPDATE from only the columns whose change flags are set
 * and runs it. UpdateSqlCommands builds the same statement but appends it to caller-owned command
 * and parameter lists. After the statement is run or queued, both copy the current values into
 * oldData, clear the flags, replicate the statement when both replication switches are on, and
 * write or queue the collected audit log entries last. The Get methods read rows with SELECT *,
 * fill objects through their properties, mirror each value into oldData and clear change flags, so
 * a freshly loaded object has no pending changes. Failures are caught: the message is shown in
 * debugMode, the exception is rethrown in debugExceptionsMode, and otherwise the method returns
 * false.
 */
namespace AlnoVex
{
    using System;
    using System.Collections;
    using System.Data.SqlClient;
    using System.Windows.Forms;
    using System.IO;
    using GenericDBEngine;
    using System.Drawing.Imaging;
    using System.Data;

    public static partial class ClsValdaren_db1	
	{
		public partial class ClsItem_Type
		{
			/// <summary>
			/// Table-level audit switch. An audit entry for a column is built only when
			/// ClsValdaren_db1.audit, this flag and that column's own audit flag are all true.
			/// </summary>
			public static bool audit_Item_Type=true;
            /// <summary>
            /// Table-level replication switch. Update and UpdateSqlCommands replicate only when
            /// both ClsValdaren_db1.replicationActive and this flag are true.
            /// </summary>
            public static bool replicationActive = true;
			/// <summary>
			/// Each property returns the exact database column name, so callers can build condition
			/// strings for GetRecord and GetRecords without literal column names.
			/// </summary>
			public static class Column_Names
			{
				public static string type_id{get{return "type_id";}}
				public static string type{get{return "type";}}
				public static string Type_Parent{get{return "Type_Parent";}}
			}
            /// <summary>
            /// Snapshot of the values as last loaded or saved. Update compares against it to pick
            /// the audit action type, and refreshes it after each write. Type_Parent is nullable so
            /// that a NULL column is kept as null.
            /// </summary>
            private class OldData
            {
                public long type_id = 0;
                public string type = null;
                public long? Type_Parent = null;
            }
            
			/// <summary>
			/// Writes pending changes of this object to its Item_Type row. Returns true without
			/// touching the database when no column is flagged. The order is: run the statement,
			/// refresh oldData, reset flags, replicate, then add audit logs. A failed
			/// NonQueryCommand throws before the flags are reset, so the changes stay pending, and
			/// no audit entry or replication happens for that attempt.
			/// </summary>
			public bool Update()
			{
			    string sqlString = "UPDATE [Item_Type] SET ";
				ClsAudit_actions clsAudit_actions;
				ClsAudit_logs clsAudit_logs;
				ArrayList auditAL = new ArrayList();
				// Key recorded in every audit entry of this call. It is taken from the current
				// df_type_id, not from oldData.
				Int64 rec_id = 0;
                SqlParameter sqlPar;
    			ArrayList ALparams = new ArrayList();
                MemoryStream ms = new MemoryStream();
				rec_id = df_type_id;
			    try
			    {
				    // Collects one "column=value," fragment per changed column. Whether it is
				    // still empty afterwards decides if any SQL is run at all.
				    string s="";
				    if(type_id_changed)
			        {
            	        // The key goes into the SET list as a literal string, so no SqlParameter
            	        // is added for it.
            	        s+="type_id=N'"+df_type_id.ToString()+"',";
				        if(ClsValdaren_db1.audit)
				        {
					        if(audit_Item_Type)
					        {
						        if(audit_type_id)
						        {
							        clsAudit_actions=new ClsAudit_actions();
							        // Looks up, by table and column name, the audit action whose
							        // act_key the new log entry refers to.
							        clsAudit_actions.GetRecord("act_table_name='Item_Type' AND act_column_name='type_id'",out clsAudit_actions);
							        clsAudit_logs=new ClsAudit_logs();
							        clsAudit_logs.log_act_key=clsAudit_actions.act_key ;
						            // Chooses the action from the new and old values. New 0 gives
						            // Delete; otherwise old 0 gives Insert; otherwise Update. For
						            // example, old 0 and new 15 logs Insert, old 15 and new 0 logs
						            // Delete, and old 15 and new 20 logs Update.
						            if(df_type_id.ToString() == "0") clsAudit_logs.log_act_type=ClsAudit_actions.Action_Types.Delete; else if(oldData.type_id.ToString() == "0") clsAudit_logs.log_act_type=ClsAudit_actions.Action_Types.Insert; else clsAudit_logs.log_act_type=ClsAudit_actions.Action_Types.Update;
						            clsAudit_logs.log_new_value=type_id.ToString() ;
							        clsAudit_logs.log_user_id=auditUserId;
							        clsAudit_logs.log_rec_id=rec_id;
                                    clsAudit_logs.log_time = DateTime.Now;
							        auditAL.Add(clsAudit_logs);
						        }
					        }

				        }
			        }
				    if(type_changed)
			        {
            	        // type is the only value sent as a parameter, with null sent as an empty
            	        // string. So ALparams is non-empty exactly when type changed, and that
            	        // count later selects the engine and replication overloads.
            	        s+="type=@type,";
                        sqlPar = new SqlParameter("@type", df_type ?? "");
                        ALparams.Add(sqlPar);
				        if(ClsValdaren_db1.audit)
				        {
					        if(audit_Item_Type)
					        {
						        if(audit_type)
						        {
							        clsAudit_actions=new ClsAudit_actions();
							        clsAudit_actions.GetRecord("act_table_name='Item_Type' AND act_column_name='type'",out clsAudit_actions);
							        clsAudit_logs=new ClsAudit_logs();
							        clsAudit_logs.log_act_key=clsAudit_actions.act_key ;
						            // null and empty are treated alike. A new value of "" or null
						            // logs Delete, an old value of "" or null logs Insert, and
						            // anything else logs Update.
						            if((df_type ?? "") == "") clsAudit_logs.log_act_type=ClsAudit_actions.Action_Types.Delete; else if((oldData.type ?? "") == "")  clsAudit_logs.log_act_type=ClsAudit_actions.Action_Types.Insert; else clsAudit_logs.log_act_type=ClsAudit_actions.Action_Types.Update;
						            clsAudit_logs.log_new_value=type ?? "" ;
							        clsAudit_logs.log_user_id=auditUserId;
							        clsAudit_logs.log_rec_id=rec_id;
                                    clsAudit_logs.log_time = DateTime.Now;
							        auditAL.Add(clsAudit_logs);
						        }
					        }

				        }
			        }
				    if(Type_Parent_changed)
			        {
            	        // A null parent is written as SQL NULL, any other value as a quoted
            	        // literal. For example, 7 becomes "Type_Parent=N'7',".
            	        s+="Type_Parent="+(df_Type_Parent == null ? "NULL" : "N'"+df_Type_Parent.ToString()+"'")+",";
				        if(ClsValdaren_db1.audit)
				        {
					        if(audit_Item_Type)
					        {
						        if(audit_Type_Parent)
						        {
							        clsAudit_actions=new ClsAudit_actions();
							        clsAudit_actions.GetRecord("act_table_name='Item_Type' AND act_column_name='Type_Parent'",out clsAudit_actions);
							        clsAudit_logs=new ClsAudit_logs();
							        clsAudit_logs.log_act_key=clsAudit_actions.act_key ;
						            // ToString on a null long? yields "", not "0". So a null new
						            // or old parent never matches the Delete or Insert tests. For
						            // example, old null and new 5 logs Update, while old 5 and new
						            // 0 logs Delete.
						            if(df_Type_Parent.ToString() == "0") clsAudit_logs.log_act_type=ClsAudit_actions.Action_Types.Delete; else if(oldData.Type_Parent.ToString() == "0")clsAudit_logs.log_act_type=ClsAudit_actions.Action_Types.Insert; else clsAudit_logs.log_act_type=ClsAudit_actions.Action_Types.Update;
						            clsAudit_logs.log_new_value=Type_Parent.ToString() ;
							        clsAudit_logs.log_user_id=auditUserId;
							        clsAudit_logs.log_rec_id=rec_id;
                                    clsAudit_logs.log_time = DateTime.Now;
							        auditAL.Add(clsAudit_logs);
						        }
					        }

				        }
			        }
				    // No flagged column means no statement, no replication and no audit entries,
				    // and the call still reports success.
				    if(s=="")return true;
				
				    sqlString += s;
				    // Drops the comma left by the last fragment. For example, "UPDATE [Item_Type]
				    // SET type=@type,Type_Parent=NULL," ends in "NULL" after this step.
				    if(sqlString[sqlString.Length - 1] == ',')
					    sqlString = sqlString.Substring(0, sqlString.Length - 1);
				    string sqlWhere=" WHERE ";
				    // The clause is built with a trailing " AND ", and the next line cuts those 5
				    // characters. For key 12 this leaves " WHERE type_id='12'". The current
				    // df_type_id is used here, as in the SET list.
				    sqlWhere+="type_id='"+df_type_id.ToString() +"' AND ";
				    sqlWhere=sqlWhere.Substring(0,sqlWhere.Length-5);
				    sqlString+=sqlWhere;
				    // The parameterless overload is used when no @type parameter was collected.
				    // Otherwise the parameter list goes with the statement.
				    if(ALparams.Count == 0)
			        {
					    if(! ClsValdaren_db1.sqlEngine.NonQueryCommand(sqlString))
						    throw new Exception("Error in Update function");
			        }
				    else
			        {
					    if(! ClsValdaren_db1.sqlEngine.NonQueryCommand(sqlString, ALparams))
						    throw new Exception("Error in Update function");
			        }

				    // oldData is refreshed only after a successful write, so the next Update's
				    // audit actions compare against what was saved. Resetting the flags makes an
				    // immediate second Update return true without running SQL.
				    oldData.type_id  = type_id ;
				    oldData.type  = type ;
				    oldData.Type_Parent  = Type_Parent ;
				    ResetChangesFlags();
    				
				    // The same statement text and parameter list that were executed locally are
				    // passed on for replication.
				    if(ClsValdaren_db1.replicationActive)
					    if(replicationActive)
					    {
						    if(ALparams.Count == 0)
				                ClsValdaren_db1.Replicate(sqlString);
						    else
				                ClsValdaren_db1.Replicate(sqlString, ALparams);
					    }

				    // Audit entries are added only after the update and replication have gone
				    // through. DoEvents processes pending Windows messages before each entry is
				    // written.
				    foreach(ClsAudit_logs al in auditAL)
			        {   
		                Application.DoEvents();
				        al.Add();
			        }
				
				    return true;
			    }
			    catch (Exception e)
			    {
				    // Any exception from building, executing, replicating or auditing ends here.
				    // Which steps already happened depends on where it was thrown.
				    if(ClsValdaren_db1.debugMode)MessageBox.Show(e.Message);
				    if(ClsValdaren_db1.debugExceptionsMode)throw e;
				    return false;
			    }
				
			}
            /// <summary>
            /// Builds the same UPDATE as Update, with the same audit choices, but runs nothing. The
            /// statement is appended to transactions and its parameter list to parameters, one
            /// entry each. Replication and audit commands are appended to the same two lists after
            /// it, so the caller executes them in that order. Returns true with the lists untouched
            /// when nothing is flagged.
            /// </summary>
            public bool UpdateSqlCommands(ref ArrayList transactions, ref ArrayList parameters)
			{
			    string sqlString = "UPDATE [Item_Type] SET ";
				ClsAudit_actions clsAudit_actions;
				ClsAudit_logs clsAudit_logs;
				ArrayList auditAL = new ArrayList();
				Int64 rec_id = 0;
                SqlParameter sqlPar;
    			ArrayList ALparams = new ArrayList();
                MemoryStream ms = new MemoryStream();
				rec_id = df_type_id;
			    try
			    {
				    string s="";
				    if(type_id_changed)
			        {
            	        s+="type_id=N'"+df_type_id.ToString()+"',";
				        if(ClsValdaren_db1.audit)
				        {
					        if(audit_Item_Type)
					        {
						        if(audit_type_id)
						        {
							        clsAudit_actions=new ClsAudit_actions();
							        clsAudit_actions.GetRecord("act_table_name='Item_Type' AND act_column_name='type_id'",out clsAudit_actions);
							        clsAudit_logs=new ClsAudit_logs();
							        clsAudit_logs.log_act_key=clsAudit_actions.act_key ;
						            if(df_type_id.ToString() == "0") clsAudit_logs.log_act_type=ClsAudit_actions.Action_Types.Delete; else if(oldData.type_id.ToString() == "0") clsAudit_logs.log_act_type=ClsAudit_actions.Action_Types.Insert; else clsAudit_logs.log_act_type=ClsAudit_actions.Action_Types.Update;
						            clsAudit_logs.log_new_value=type_id.ToString() ;
							        clsAudit_logs.log_user_id=auditUserId;
							        clsAudit_logs.log_rec_id=rec_id;
                                    clsAudit_logs.log_time = DateTime.Now;
							        auditAL.Add(clsAudit_logs);
						        }
					        }

				        }
			        }
				    if(type_changed)
			        {
            	        s+="type=@type,";
                        sqlPar = new SqlParameter("@type", df_type ?? "");
                        ALparams.Add(sqlPar);
				        if(ClsValdaren_db1.audit)
				        {
					        if(audit_Item_Type)
					        {
						        if(audit_type)
						        {
							        clsAudit_actions=new ClsAudit_actions();
							        clsAudit_actions.GetRecord("act_table_name='Item_Type' AND act_column_name='type'",out clsAudit_actions);
							        clsAudit_logs=new ClsAudit_logs();
							        clsAudit_logs.log_act_key=clsAudit_actions.act_key ;
						            if((df_type ?? "") == "") clsAudit_logs.log_act_type=ClsAudit_actions.Action_Types.Delete; else if((oldData.type ?? "") == "")  clsAudit_logs.log_act_type=ClsAudit_actions.Action_Types.Insert; else clsAudit_logs.log_act_type=ClsAudit_actions.Action_Types.Update;
						            clsAudit_logs.log_new_value=type ?? "" ;
							        clsAudit_logs.log_user_id=auditUserId;
							        clsAudit_logs.log_rec_id=rec_id;
                                    clsAudit_logs.log_time = DateTime.Now;
							        auditAL.Add(clsAudit_logs);
						        }
					        }

				        }
			        }
				    if(Type_Parent_changed)
			        {
            	        s+="Type_Parent="+(df_Type_Parent == null ? "NULL" : "N'"+df_Type_Parent.ToString()+"'")+",";
				        if(ClsValdaren_db1.audit)
				        {
					        if(audit_Item_Type)
					        {
						        if(audit_Type_Parent)
						        {
							        clsAudit_actions=new ClsAudit_actions();
							        clsAudit_actions.GetRecord("act_table_name='Item_Type' AND act_column_name='Type_Parent'",out clsAudit_actions);
							        clsAudit_logs=new ClsAudit_logs();
							        clsAudit_logs.log_act_key=clsAudit_actions.act_key ;
						            if(df_Type_Parent.ToString() == "0") clsAudit_logs.log_act_type=ClsAudit_actions.Action_Types.Delete; else if(oldData.Type_Parent.ToString() == "0")clsAudit_logs.log_act_type=ClsAudit_actions.Action_Types.Insert; else clsAudit_logs.log_act_type=ClsAudit_actions.Action_Types.Update;
						            clsAudit_logs.log_new_value=Type_Parent.ToString() ;
							        clsAudit_logs.log_user_id=auditUserId;
							        clsAudit_logs.log_rec_id=rec_id;
                                    clsAudit_logs.log_time = DateTime.Now;
							        auditAL.Add(clsAudit_logs);
						        }
					        }

				        }
			        }
				    if(s=="")return true;
				
				    sqlString += s;
				    if(sqlString[sqlString.Length - 1] == ',')
					    sqlString = sqlString.Substring(0, sqlString.Length - 1);
				    string sqlWhere=" WHERE ";
				    sqlWhere+="type_id='"+df_type_id.ToString() +"' AND ";
				    sqlWhere=sqlWhere.Substring(0,sqlWhere.Length-5);
				    sqlString+=sqlWhere;
				    transactions.Add(sqlString);
				    // The parameter list is added even when empty, so the entry in parameters sits
				    // beside its statement in transactions.
				    parameters.Add(ALparams);

				    // oldData and the change flags are updated when the command is queued, not
				    // when it runs. If the caller's batch later fails, this object no longer shows
				    // those changes as pending.
				    oldData.type_id  = type_id ;
				    oldData.type  = type ;
				    oldData.Type_Parent  = Type_Parent ;
				    ResetChangesFlags();
    				
				    if(ClsValdaren_db1.replicationActive)
					    if(replicationActive)
					    {
						    if(ALparams.Count == 0)
				                ClsValdaren_db1.ReplicateSqlCommands(sqlString, ref transactions, ref parameters);
						    else
				                ClsValdaren_db1.ReplicateSqlCommands(sqlString, ALparams, ref transactions, ref parameters);
					    }

				    foreach(ClsAudit_logs al in auditAL)
			        {   
		                Application.DoEvents();
				        al.AddSqlCommands(ref transactions, ref parameters);
			        }
				
				    return true;
			    }
			    catch (Exception e)
			    {
				    if(ClsValdaren_db1.debugMode)MessageBox.Show(e.Message);
				    if(ClsValdaren_db1.debugExceptionsMode)throw e;
				    return false;
			    }
				
			}
 
            /// <summary>
            /// Static readers that build new ClsItem_Type objects from query results, as opposed to
            /// loading into an existing instance.
            /// </summary>
            public static class Functions
            {
	            /// <summary>
	            /// condition is raw SQL placed after WHERE. Only the first returned row is read. If
	            /// no row matches, Item_Type is null and the method still returns true, so callers
	            /// check both the result and the object. On failure the object is null and the
	            /// result is false. This method opens its own SqlEngine from connectionString
	            /// instead of using the shared sqlEngine.
	            /// </summary>
	            public static bool GetRecord(string condition, out ClsItem_Type Item_Type)
	            {
		            Item_Type = new ClsItem_Type();
		            string sqlString = "SELECT * FROM [Item_Type]";
		            sqlString+=" WHERE "+condition;
		            try
		            {
			            GenericDBEngine.SqlEngine sqlEngine = new GenericDBEngine.SqlEngine(connectionString);
			            if(! sqlEngine.ReadData(sqlString, out SqlDataReader dr))
				            throw new Exception("Error in Get function");
			            if(dr.Read())
			            {
				            // Each column follows the same pattern: DBNull gives the default (0
				            // for type_id, null otherwise), any other value is converted through
				            // its string form, then the value is mirrored into oldData.
				            if(!System.Convert.IsDBNull(dr["type_id"])){Item_Type.type_id=System.Convert.ToInt64(dr["type_id"].ToString());}
				            else Item_Type.type_id=0;
				            Item_Type.oldData.type_id=Item_Type.type_id;
				            if(!System.Convert.IsDBNull(dr["type"])){Item_Type.type=System.Convert.ToString(dr["type"].ToString());}
				            else Item_Type.type=null;
				            Item_Type.oldData.type=Item_Type.type;
				            if(!System.Convert.IsDBNull(dr["Type_Parent"])){Item_Type.Type_Parent=System.Convert.ToInt64(dr["Type_Parent"].ToString());}
				            else Item_Type.Type_Parent=null;
				            Item_Type.oldData.Type_Parent=Item_Type.Type_Parent;
				            // Clears the flags after loading, so the object starts with no pending
				            // changes and an immediate Update does nothing.
				            Item_Type.ResetChangesFlags();
			            }
			            else Item_Type=null;
			            dr.Close();
			            return true;
		            }
		            catch (Exception e)
		            {
			            if(ClsValdaren_db1.debugMode)MessageBox.Show(e.Message);
			            if(ClsValdaren_db1.debugExceptionsMode)throw e;
			            Item_Type=null;
			            return false;
		            }
	            }
                /// <summary>
                /// Returns one object per row, in reader order. No match gives an empty list and
                /// true. If reading fails midway, the method returns false while the list keeps the
                /// rows already added. It uses the shared ClsValdaren_db1.sqlEngine.
                /// </summary>
                public static bool GetRecords(string condition, out ArrayList Item_TypeRecords)
	            {
		            Item_TypeRecords=new ArrayList();
		            ClsItem_Type clsItem_Type;
		            string sqlString = "SELECT * FROM [Item_Type]";
		            sqlString+=" WHERE "+condition;
		            try
		            {
			            if(! ClsValdaren_db1.sqlEngine.ReadData(sqlString, out SqlDataReader dr))
				            throw new Exception("Error in Get function");
			            while(dr.Read())
			            {
				            clsItem_Type=new ClsItem_Type();
				            if(!System.Convert.IsDBNull(dr["type_id"])){clsItem_Type.type_id=System.Convert.ToInt64(dr["type_id"].ToString());}
				            else clsItem_Type.type_id=0;
				            clsItem_Type.oldData.type_id=clsItem_Type.type_id;
				            if(!System.Convert.IsDBNull(dr["type"])){clsItem_Type.type=System.Convert.ToString(dr["type"].ToString());}
				            else clsItem_Type.type=null;
				            clsItem_Type.oldData.type=clsItem_Type.type;
				            if(!System.Convert.IsDBNull(dr["Type_Parent"])){clsItem_Type.Type_Parent=System.Convert.ToInt64(dr["Type_Parent"].ToString());}
				            else clsItem_Type.Type_Parent=null;
				            clsItem_Type.oldData.Type_Parent=clsItem_Type.Type_Parent;
				            clsItem_Type.ResetChangesFlags();
				            Item_TypeRecords.Add(clsItem_Type);
			            }
			            dr.Close();
			            return true;
		            }
		            catch (Exception e)
		            {
			            if(ClsValdaren_db1.debugMode)MessageBox.Show(e.Message);
			            if(ClsValdaren_db1.debugExceptionsMode)throw e;
			            return false;
		            }
	            }

                /// <summary>
                /// Same row mapping as GetRecords, but with no WHERE clause. An empty table gives
                /// an empty list and true.
                /// </summary>
                public static bool GetAll(out ArrayList Item_TypeRecords)
	            {
		            Item_TypeRecords=new ArrayList();
		            ClsItem_Type clsItem_Type;
		            string sqlString = "SELECT * FROM [Item_Type]";
		            try
		            {
			            if(! ClsValdaren_db1.sqlEngine.ReadData(sqlString, out SqlDataReader dr))
				            throw new Exception("Error in Get function");
			            while(dr.Read())
			            {
				            clsItem_Type=new ClsItem_Type();
				            if(!System.Convert.IsDBNull(dr["type_id"])){clsItem_Type.type_id=System.Convert.ToInt64(dr["type_id"].ToString());}
				            else clsItem_Type.type_id=0;
				            clsItem_Type.oldData.type_id=clsItem_Type.type_id;
				            if(!System.Convert.IsDBNull(dr["type"])){clsItem_Type.type=System.Convert.ToString(dr["type"].ToString());}
				            else clsItem_Type.type=null;
				            clsItem_Type.oldData.type=clsItem_Type.type;
				            if(!System.Convert.IsDBNull(dr["Type_Parent"])){clsItem_Type.Type_Parent=System.Convert.ToInt64(dr["Type_Parent"].ToString());}
				            else clsItem_Type.Type_Parent=null;
				            clsItem_Type.oldData.Type_Parent=clsItem_Type.Type_Parent;
				            clsItem_Type.ResetChangesFlags();
				            Item_TypeRecords.Add(clsItem_Type);
			            }
			            dr.Close();
			            if(Item_TypeRecords.Count==0)
				            clsItem_Type=null;
			            return true;
		            }
		            catch (Exception e)
		            {
			            if(ClsValdaren_db1.debugMode)MessageBox.Show(e.Message);
			            if(ClsValdaren_db1.debugExceptionsMode)throw e;
			            return false;
		            }
	            }
            }
		}

		public partial class ClsLookup_titles
		{
			#region -------- Declarations --------

			// df_ means Database Field...
			long				df_lut_id;
			string				df_lut_name;
			string				df_lut_desc;
			int					df_lut_status;
			/// <summary>
			/// Default query exposed through BasicQueryString. The Get methods shown here build
			/// their own SELECT strings and do not read it.
			/// </summary>
			string				basicQueryString="SELECT * FROM [lookup_titles]";
			/// <summary>
			/// SQL conditions checked one by one by DependanciesExist through sqlEngine.DataExists.
			/// </summary>
			public ArrayList relationshipChecks = new ArrayList();
			
			/// <summary>
			/// Set by the property setters and cleared together by ResetChangesFlags.
			/// </summary>
			bool				lut_id_changed=false;
			bool				lut_name_changed=false;
			bool				lut_desc_changed=false;
			bool				lut_status_changed=false;

			/// <summary>
			/// Per-column audit switches, all off unless changed elsewhere.
			/// </summary>
			bool	audit_lut_id=false;
			bool	audit_lut_name=false;
			bool	audit_lut_desc=false;
			bool	audit_lut_status=false;

			/// <summary>
			/// Last known values. The lut_name and lut_desc setters compare against it and also
			/// write to it, and every Get method overwrites it after loading.
			/// </summary>
			private OldData oldData = new OldData();
			#endregion

			#region --------- Public Methods ---------

			public ClsLookup_titles()
			{}
			/// <summary>
			/// Assigns through the lut_id setter, so a new object made this way starts with
			/// lut_id_changed true.
			/// </summary>
			public ClsLookup_titles(long lut_id)
			{
				this.lut_id = lut_id;
			}
            /// <summary>
            /// Returns false only when a DataExists call fails or throws. dependancyExists starts
            /// true and the loop stops at the first condition that reports data. With an empty
            /// relationshipChecks list the loop is skipped, and the method returns true with
            /// dependancyExists still true. If every check reports no data, the value from the last
            /// check, false, is what remains.
            /// </summary>
            public bool DependanciesExist(out bool dependancyExists)
			{
				dependancyExists = true;
			
				try
				{
					foreach(string condition in relationshipChecks)
					{
					if (!sqlEngine.DataExists(condition, out  dependancyExists))
						return false;
	 
					if(dependancyExists)
						return true;
					}
					return true;
				}
				catch(Exception e)
				{
					if(debugMode)MessageBox.Show(e.Message);
					if(debugExceptionsMode)throw e;
					return false;
				}
			}

            /// <summary>
            /// Returns the table name instead of any field values.
            /// </summary>
            public override string ToString()
			{
				return "lookup_titles";
			}
			public string BasicQueryString
			{
				get
				{
					return basicQueryString;
				}
				set
				{
					basicQueryString=value;
				}
			}
			#endregion

			#region -------- Field Properties --------

			/// <summary>
			/// Flags a change on every assignment, even when the value is unchanged.
			/// </summary>
			public long lut_id
			{
				get
				{
					return df_lut_id;
				}
				set
				{
					df_lut_id = value;
					lut_id_changed = true;
				}
			}
			/// <summary>
			/// A change is recorded only when the value differs from oldData.lut_name, using
			/// ordinal string comparison. For example, setting "Mr" twice flags only the first
			/// time. Because oldData is updated here too, oldData then no longer holds the
			/// previously loaded value.
			/// </summary>
			public string lut_name
			{
				get
				{
					return df_lut_name;
				}
				set
				{
					if (oldData.lut_name != value)
					{
						df_lut_name = value;
						oldData.lut_name = value;
						lut_name_changed = true;
					}
				}
			}
			/// <summary>
			/// Same rule as lut_name: an equal value is ignored, and a new one is stored in both
			/// the field and oldData.
			/// </summary>
			public string lut_desc
			{
				get
				{
					return df_lut_desc;
				}
				set
				{
					if (oldData.lut_desc != value)
					{
						df_lut_desc = value;
						oldData.lut_desc = value;
						lut_desc_changed = true;
					}
				}
			}
			/// <summary>
			/// Unlike lut_name and lut_desc, this setter always flags a change and always
			/// overwrites oldData.
			/// </summary>
			public int lut_status
			{
				get
				{
					return df_lut_status;
				}
				set
				{
					df_lut_status = value;
					oldData.lut_status=value;
					lut_status_changed = true;
				}
			}
			#endregion

			/// <summary>
			/// Clears all four flags. The Get methods call it after loading so that the assignments
			/// they make through setters do not count as changes.
			/// </summary>
			public void ResetChangesFlags()
			{
                lut_id_changed = false;
                lut_name_changed = false;
                lut_desc_changed = false;
                lut_status_changed = false;
            }

			/// <summary>
			/// Reads the next row from a reader the caller opened and still owns. The reader is not
			/// closed here, so the method can be called repeatedly to step through rows. No further
			/// row gives a null result and true.
			/// </summary>
			public bool GetRecord(SqlDataReader dr, out ClsLookup_titles lookup_titles)
			{
				lookup_titles = new ClsLookup_titles();

				try
				{
					if(dr.Read())
					{
						// Values go through the property setters. The following oldData
						// assignments and ResetChangesFlags then bring the object to an unchanged
						// state.
						if(!System.Convert.IsDBNull(dr["lut_id"])){lookup_titles.lut_id=System.Convert.ToInt64(dr["lut_id"].ToString());}
						else lookup_titles.lut_id=0;
						lookup_titles.oldData.lut_id=lookup_titles.lut_id;
						if(!System.Convert.IsDBNull(dr["lut_name"])){lookup_titles.lut_name=System.Convert.ToString(dr["lut_name"].ToString());}
						else lookup_titles.lut_name=null;
						lookup_titles.oldData.lut_name=lookup_titles.lut_name;
						if(!System.Convert.IsDBNull(dr["lut_desc"])){lookup_titles.lut_desc=System.Convert.ToString(dr["lut_desc"].ToString());}
						else lookup_titles.lut_desc=null;
						lookup_titles.oldData.lut_desc=lookup_titles.lut_desc;
						if(!System.Convert.IsDBNull(dr["lut_status"])){lookup_titles.lut_status=System.Convert.ToInt32(dr["lut_status"].ToString());}
						else lookup_titles.lut_status=0;
						lookup_titles.oldData.lut_status=lookup_titles.lut_status;
						lookup_titles.ResetChangesFlags();
					}
					else lookup_titles=null;
					return true;
				}
				catch (Exception e)
				{
					if(debugMode)MessageBox.Show(e.Message);
					if(debugExceptionsMode)throw e;
					lookup_titles=null;
					return false;
				}
			}
			/// <summary>
			/// Although this is an instance method, the row is loaded into a new object returned
			/// through the out parameter, and this instance is left as it is. The local sqlEngine
			/// hides the shared engine for this call.
			/// </summary>
			public bool GetRecord(string condition, out ClsLookup_titles lookup_titles)
			{
				string sqlString = "SELECT * FROM [lookup_titles]";
				sqlString+=" WHERE "+condition;
				lookup_titles = new ClsLookup_titles();

				try
				{
					//Connect to Database
					GenericDBEngine.SqlEngine sqlEngine = new GenericDBEngine.SqlEngine(connectionString);
					// Get recordset with one record
					if(! sqlEngine.ReadData(sqlString, out SqlDataReader dr))
						throw new Exception("Error in Get function");
					if(dr.Read())
					{
						if(!System.Convert.IsDBNull(dr["lut_id"])){lookup_titles.lut_id=System.Convert.ToInt64(dr["lut_id"].ToString());}
						else lookup_titles.lut_id=0;
						lookup_titles.oldData.lut_id=lookup_titles.lut_id;
						if(!System.Convert.IsDBNull(dr["lut_name"])){lookup_titles.lut_name=System.Convert.ToString(dr["lut_name"].ToString());}
						else lookup_titles.lut_name=null;
						lookup_titles.oldData.lut_name=lookup_titles.lut_name;
						if(!System.Convert.IsDBNull(dr["lut_desc"])){lookup_titles.lut_desc=System.Convert.ToString(dr["lut_desc"].ToString());}
						else lookup_titles.lut_desc=null;
						lookup_titles.oldData.lut_desc=lookup_titles.lut_desc;
						if(!System.Convert.IsDBNull(dr["lut_status"])){lookup_titles.lut_status=System.Convert.ToInt32(dr["lut_status"].ToString());}
						else lookup_titles.lut_status=0;
						lookup_titles.oldData.lut_status=lookup_titles.lut_status;
						lookup_titles.ResetChangesFlags();
					}
					else
					{
						lookup_titles=null;
					}
					dr.Close();
					return true;
				}
				catch (Exception e)
				{
					if(debugMode)MessageBox.Show(e.Message);
					if(debugExceptionsMode)throw e;
					lookup_titles=null;
					return false;
				}
			}
			/// <summary>
			/// Reloads this instance from the row whose lut_id equals df_lut_id. For id 42 the
			/// query ends " WHERE lut_id='42'". A missing row closes the reader and throws "Record
			/// not found". The inner catch handles that without returning, so control reaches the
			/// final return false.
			/// </summary>
			public bool GetRecord()
			{

				try
				{
					string sqlWhere=" WHERE ";
					sqlWhere+="lut_id='"+ df_lut_id.ToString() +"' AND ";
					sqlWhere=sqlWhere.Substring(0,sqlWhere.Length-5);
					string sqlString="SELECT * FROM [lookup_titles]"+sqlWhere;
					//Connect to Database
					try
					{
						GenericDBEngine.SqlEngine sqlEngine = new GenericDBEngine.SqlEngine(connectionString);
						// Get recordset with one record
						if(! sqlEngine.ReadData(sqlString, out SqlDataReader dr))
							throw new Exception("Error in Get function");
						if(dr.Read())
						{
							// Assigns to this object's own properties, then restores oldData and
							// clears the flags, so the reload leaves no pending changes.
							if(!System.Convert.IsDBNull(dr["lut_id"])){lut_id=System.Convert.ToInt64(dr["lut_id"].ToString());}
							else lut_id=0;
							oldData.lut_id=lut_id;
							if(!System.Convert.IsDBNull(dr["lut_name"])){lut_name=System.Convert.ToString(dr["lut_name"].ToString());}
							else lut_name=null;
							oldData.lut_name=lut_name;
							if(!System.Convert.IsDBNull(dr["lut_desc"])){lut_desc=System.Convert.ToString(dr["lut_desc"].ToString());}
							else lut_desc=null;
							oldData.lut_desc=lut_desc;
							if(!System.Convert.IsDBNull(dr["lut_status"])){lut_status=System.Convert.ToInt32(dr["lut_status"].ToString());}
							else lut_status=0;
							oldData.lut_status=lut_status;
							ResetChangesFlags();
						}
						else { dr.Close(); throw new Exception("Record not found"); }
						dr.Close();
						return true;
					}
					catch (Exception e)
					{
						if(debugMode)MessageBox.Show(e.Message);
						if(debugExceptionsMode)throw e;
					}
					return false;

				}
				catch (Exception e)
				{
					if(debugMode)MessageBox.Show(e.Message);
					if(debugExceptionsMode)throw e;
					return false;
				}
			}

			/// <summary>
			/// Looks up the row for this instance's df_lut_id but returns it as a new object,
			/// leaving this instance untouched. No match gives null and true.
			/// </summary>
			public bool GetRecord(out ClsLookup_titles lookup_titles)
			{
				string sqlWhere=" WHERE ";
				sqlWhere+="lut_id='"+ df_lut_id.ToString() +"' AND ";
				sqlWhere=sqlWhere.Substring(0,sqlWhere.Length-5);
				lookup_titles = new ClsLookup_titles(df_lut_id);
				string sqlString="SELECT * FROM [lookup_titles]"+sqlWhere;
				//Connect to Database
				try
				{
					GenericDBEngine.SqlEngine sqlEngine = new GenericDBEngine.SqlEngine(connectionString);
					// Get recordset with one record
					if(! sqlEngine.ReadData(sqlString, out SqlDataReader dr))
						throw new Exception("Error in Get function");
					if(dr.Read())
					{
						if(!System.Convert.IsDBNull(dr["lut_id"])){lookup_titles.lut_id=System.Convert.ToInt64(dr["lut_id"].ToString());}
						else lookup_titles.lut_id=0;
						lookup_titles.oldData.lut_id=lookup_titles.lut_id;
						if(!System.Convert.IsDBNull(dr["lut_name"])){lookup_titles.lut_name=System.Convert.ToString(dr["lut_name"].ToString());}
						else lookup_titles.lut_name=null;
						lookup_titles.oldData.lut_name=lookup_titles.lut_name;
						if(!System.Convert.IsDBNull(dr["lut_desc"])){lookup_titles.lut_desc=System.Convert.ToString(dr["lut_desc"].ToString());}
						else lookup_titles.lut_desc=null;
						lookup_titles.oldData.lut_desc=lookup_titles.lut_desc;
						if(!System.Convert.IsDBNull(dr["lut_status"])){lookup_titles.lut_status=System.Convert.ToInt32(dr["lut_status"].ToString());}
						else lookup_titles.lut_status=0;
						lookup_titles.oldData.lut_status=lookup_titles.lut_status;
						lookup_titles.ResetChangesFlags();
					}
					else
					{
						lookup_titles=null;
					}
					dr.Close();
					return true;
				}
				catch (Exception e)
				{
					if(debugMode)MessageBox.Show(e.Message);
					if(debugExceptionsMode)throw e;
					lookup_titles=null;
					return false;
				}
			}
			/// <summary>
			/// Same row mapping as GetRecord, applied to every matching row through the shared
			/// sqlEngine. No match gives an empty list and true. A failure midway returns false
			/// while the list keeps the rows already read.
			/// </summary>
			public bool GetRecords(string condition, out ArrayList lookup_titlesRecords)
			{
				lookup_titlesRecords=new ArrayList();
				ClsLookup_titles clsLookup_titles;
				string sqlString = "SELECT * FROM [lookup_titles]";
				sqlString+=" WHERE "+condition;
				
				try
				{
					if(! sqlEngine.ReadData(sqlString, out SqlDataReader dr))
						throw new Exception("Error in Get function");
					while(dr.Read())
					{
						clsLookup_titles=new ClsLookup_titles();
						if(!System.Convert.IsDBNull(dr["lut_id"])){clsLookup_titles.lut_id=System.Convert.ToInt64(dr["lut_id"].ToString());}
						else clsLookup_titles.lut_id=0;
						clsLookup_titles.oldData.lut_id=clsLookup_titles.lut_id;
						if(!System.Convert.IsDBNull(dr["lut_name"])){clsLookup_titles.lut_name=System.Convert.ToString(dr["lut_name"].ToString());}
						else clsLookup_titles.lut_name=null;
						clsLookup_titles.oldData.lut_name=clsLookup_titles.lut_name;
						if(!System.Convert.IsDBNull(dr["lut_desc"])){clsLookup_titles.lut_desc=System.Convert.ToString(dr["lut_desc"].ToString());}
						else clsLookup_titles.lut_desc=null;
						clsLookup_titles.oldData.lut_desc=clsLookup_titles.lut_desc;
						if(!System.Convert.IsDBNull(dr["lut_status"])){clsLookup_titles.lut_status=System.Convert.ToInt32(dr["lut_status"].ToString());}
						else clsLookup_titles.lut_status=0;
						clsLookup_titles.oldData.lut_status=clsLookup_titles.lut_status;
						clsLookup_titles.ResetChangesFlags();
						lookup_titlesRecords.Add(clsLookup_titles);
					}
					dr.Close();
					return true;
				}
				catch (Exception e)
				{
					if(debugMode)MessageBox.Show(e.Message);
					if(debugExceptionsMode)throw e;
					return false;
				}
			}
			/// <summary>
			/// Reads every row of lookup_titles with no condition. An empty table gives an empty
			/// list and true.
			/// </summary>
			public bool GetAll(out ArrayList lookup_titlesRecords)
			{
				lookup_titlesRecords=new ArrayList();
				ClsLookup_titles clsLookup_titles;
				string sqlString = "SELECT * FROM [lookup_titles]";
				
				try
				{
					if(! sqlEngine.ReadData(sqlString, out SqlDataReader dr))
						throw new Exception("Error in Get function");
					while(dr.Read())
					{
						clsLookup_titles=new ClsLookup_titles();
						if(!System.Convert.IsDBNull(dr["lut_id"])){clsLookup_titles.lut_id=System.Convert.ToInt64(dr["lut_id"].ToString());}
						else clsLookup_titles.lut_id=0;
						clsLookup_titles.oldData.lut_id=clsLookup_titles.lut_id;
						if(!System.Convert.IsDBNull(dr["lut_name"])){clsLookup_titles.lut_name=System.Convert.ToString(dr["lut_name"].ToString());}
						else clsLookup_titles.lut_name=null;
						clsLookup_titles.oldData.lut_name=clsLookup_titles.lut_name;
						if(!System.Convert.IsDBNull(dr["lut_desc"])){clsLookup_titles.lut_desc=System.Convert.ToString(dr["lut_desc"].ToString());}
						else clsLookup_titles.lut_desc=null;
						clsLookup_titles.oldData.lut_desc=clsLookup_titles.lut_desc;
						if(!System.Convert.IsDBNull(dr["lut_status"])){clsLookup_titles.lut_status=System.Convert.ToInt32(dr["lut_status"].ToString());}
						else clsLookup_titles.lut_status=0;
						clsLookup_titles.oldData.lut_status=clsLookup_titles.lut_status;
						clsLookup_titles.ResetChangesFlags();
						lookup_titlesRecords.Add(clsLookup_titles);
					}
					dr.Close();
					if(lookup_titlesRecords.Count==0)
						clsLookup_titles=null;
					return true;
				}
				catch (Exception e)
				{
					if(debugMode)MessageBox.Show(e.Message);
					if(debugExceptionsMode)throw e;
					return false;
				}
			}
		}
 	}
}
