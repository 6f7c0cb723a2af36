/*
 * Deletes and updates one triggered_order_items row and records audit entries for the columns
 * involved. Delete runs a parameterized DELETE at once. DeleteSqlCommands runs nothing and instead
 * appends a literal DELETE, any replica commands and the audit inserts to caller-owned parallel
 * lists. Update builds its SET list from the columns whose _changed flags are set. Each path
 * builds its audit entries first, with one action lookup per audited column, and writes or appends
 * them only after the main statement; replication runs in between when both the class-wide and the
 * instance flags are on. Update reads the df_ fields for the values it writes and matches,
 * compares against oldData to pick audit types, and on success syncs oldData and clears the change
 * flags.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using System.Collections;
using System.IO;

namespace AlnoVex
{
    public static partial class ClsValdaren_db1
    {
        public partial class ClsTriggered_order_items
        {
            /// <summary>
            /// Deletes the row matching this object's key columns. When auditing is enabled for a
            /// column, it queues one audit entry per audited column (type 2, empty new value,
            /// record id 0) and writes them after the delete. Returns false on failure unless
            /// debugExceptionsMode rethrows.
            /// </summary>
            public bool Delete()
            {
                // Audit entries are collected here and inserted only after the DELETE. If the
                // switches are off for every column, the list stays empty and the insert loop
                // after the delete does nothing.
                ArrayList alog = new ArrayList();
                                
                // Each column entry needs three flags: the global audit switch, the table switch
                // and the per-column switch.
                if(audit && audit_triggered_order_items && audit_ori_order_id)
	            {
		            // GetRecord is called on a fresh object, and its out argument replaces act. So
		            // act_key below comes from the object GetRecord hands back, not from the one
		            // created here.
		            ClsAudit_actions act = new ClsAudit_actions();
		            // The audit action key is looked up by table and column name. Every audited
		            // column costs one lookup query before the delete runs.
		            act.GetRecord("act_table_name='triggered_order_items' AND act_column_name='ori_order_id'", out act);
		            // Each audited column gets its own log object. If all nine column switches are
		            // on, nine separate inserts follow the delete.
		            ClsAudit_logs log = new ClsAudit_logs();
		            log.log_act_key = act.act_key;
		            // Type 2 is the value Update also uses when a column's stored value is "0", so
		            // a delete is logged the same way as a value cleared to zero.
		            log.log_act_type = ClsAudit_actions.Action_Types.Delete;
		            // auditUserId is read while the entry is queued, so the user recorded is
		            // whatever ClsValdaren_db1 holds when Delete is called.
		            log.log_user_id = ClsValdaren_db1.auditUserId;
		            log.log_new_value = "";		
		            // The timestamp is taken while the entry is queued, before the DELETE runs,
		            // not when log.Add later writes it.
		            log.log_time = DateTime.Now;	
		            // With a blank new value and record id 0, the entry names the column through
		            // log_act_key, but none of the fields set here identifies which row was
		            // removed.
		            log.log_rec_id = 0;	
		            alog.Add(log);
	            }
                
                // The remaining blocks repeat the same pattern. Only the audit_ column switch and
                // the act_column_name in the lookup differ, and their order fixes the order of the
                // audit inserts.
                if(audit && audit_triggered_order_items && audit_ori_item_id)
	            {
		            ClsAudit_actions act = new ClsAudit_actions();
		            act.GetRecord("act_table_name='triggered_order_items' AND act_column_name='ori_item_id'", out act);
		            ClsAudit_logs log = new ClsAudit_logs();
		            log.log_act_key = act.act_key;
		            log.log_act_type = ClsAudit_actions.Action_Types.Delete;
		            log.log_user_id = ClsValdaren_db1.auditUserId;
		            log.log_new_value = "";		
		            log.log_time = DateTime.Now;	
		            log.log_rec_id = 0;	
		            alog.Add(log);
	            }
                
                if(audit && audit_triggered_order_items && audit_ori_Sequential)
	            {
		            ClsAudit_actions act = new ClsAudit_actions();
		            act.GetRecord("act_table_name='triggered_order_items' AND act_column_name='ori_Sequential'", out act);
		            ClsAudit_logs log = new ClsAudit_logs();
		            log.log_act_key = act.act_key;
		            log.log_act_type = ClsAudit_actions.Action_Types.Delete;
		            log.log_user_id = ClsValdaren_db1.auditUserId;
		            log.log_new_value = "";		
		            log.log_time = DateTime.Now;	
		            log.log_rec_id = 0;	
		            alog.Add(log);
	            }
                
                if(audit && audit_triggered_order_items && audit_ori_item_count)
	            {
		            ClsAudit_actions act = new ClsAudit_actions();
		            act.GetRecord("act_table_name='triggered_order_items' AND act_column_name='ori_item_count'", out act);
		            ClsAudit_logs log = new ClsAudit_logs();
		            log.log_act_key = act.act_key;
		            log.log_act_type = ClsAudit_actions.Action_Types.Delete;
		            log.log_user_id = ClsValdaren_db1.auditUserId;
		            log.log_new_value = "";		
		            log.log_time = DateTime.Now;	
		            log.log_rec_id = 0;	
		            alog.Add(log);
	            }
                
                if(audit && audit_triggered_order_items && audit_ori_item_price)
	            {
		            ClsAudit_actions act = new ClsAudit_actions();
		            act.GetRecord("act_table_name='triggered_order_items' AND act_column_name='ori_item_price'", out act);
		            ClsAudit_logs log = new ClsAudit_logs();
		            log.log_act_key = act.act_key;
		            log.log_act_type = ClsAudit_actions.Action_Types.Delete;
		            log.log_user_id = ClsValdaren_db1.auditUserId;
		            log.log_new_value = "";		
		            log.log_time = DateTime.Now;	
		            log.log_rec_id = 0;	
		            alog.Add(log);
	            }
                
                if(audit && audit_triggered_order_items && audit_ori_item_discount)
	            {
		            ClsAudit_actions act = new ClsAudit_actions();
		            act.GetRecord("act_table_name='triggered_order_items' AND act_column_name='ori_item_discount'", out act);
		            ClsAudit_logs log = new ClsAudit_logs();
		            log.log_act_key = act.act_key;
		            log.log_act_type = ClsAudit_actions.Action_Types.Delete;
		            log.log_user_id = ClsValdaren_db1.auditUserId;
		            log.log_new_value = "";		
		            log.log_time = DateTime.Now;	
		            log.log_rec_id = 0;	
		            alog.Add(log);
	            }
                
                if(audit && audit_triggered_order_items && audit_ori_item_cost)
	            {
		            ClsAudit_actions act = new ClsAudit_actions();
		            act.GetRecord("act_table_name='triggered_order_items' AND act_column_name='ori_item_cost'", out act);
		            ClsAudit_logs log = new ClsAudit_logs();
		            log.log_act_key = act.act_key;
		            log.log_act_type = ClsAudit_actions.Action_Types.Delete;
		            log.log_user_id = ClsValdaren_db1.auditUserId;
		            log.log_new_value = "";		
		            log.log_time = DateTime.Now;	
		            log.log_rec_id = 0;	
		            alog.Add(log);
	            }
                
                // Returned_Item is both audited here and one of the four columns the DELETE
                // matches on, as are ori_item_id, ori_Sequential and ori_Branch_Id.
                if(audit && audit_triggered_order_items && audit_Returned_Item)
	            {
		            ClsAudit_actions act = new ClsAudit_actions();
		            act.GetRecord("act_table_name='triggered_order_items' AND act_column_name='Returned_Item'", out act);
		            ClsAudit_logs log = new ClsAudit_logs();
		            log.log_act_key = act.act_key;
		            log.log_act_type = ClsAudit_actions.Action_Types.Delete;
		            log.log_user_id = ClsValdaren_db1.auditUserId;
		            log.log_new_value = "";		
		            log.log_time = DateTime.Now;	
		            log.log_rec_id = 0;	
		            alog.Add(log);
	            }
                
                // ori_Branch_Id is the last block, so when it is audited its entry is the last one
                // inserted after the delete.
                if(audit && audit_triggered_order_items && audit_ori_Branch_Id)
	            {
		            ClsAudit_actions act = new ClsAudit_actions();
		            act.GetRecord("act_table_name='triggered_order_items' AND act_column_name='ori_Branch_Id'", out act);
		            ClsAudit_logs log = new ClsAudit_logs();
		            log.log_act_key = act.act_key;
		            log.log_act_type = ClsAudit_actions.Action_Types.Delete;
		            log.log_user_id = ClsValdaren_db1.auditUserId;
		            log.log_new_value = "";		
		            log.log_time = DateTime.Now;	
		            log.log_rec_id = 0;	
		            alog.Add(log);
	            }
                

                 
                // The row is matched on four columns only: ori_item_id, ori_Sequential,
                // Returned_Item and ori_Branch_Id. ori_order_id is not part of the match, so every
                // row sharing these four values is deleted.
                string sqlCommand = "DELETE FROM [triggered_order_items] WHERE ";
                 
                // ap holds the SqlParameter objects for the @w_ placeholders. The same list goes
                // to NonQueryCommand and then to Replicate, so both receive identical values.
                ArrayList ap = new ArrayList();
                // Delete matches on the current property values, while Update matches on the df_
                // values. Delete therefore targets whatever the key fields hold right now.
                sqlCommand += "ori_item_id=@w_ori_item_id AND ";
                // Each parameter name must match the placeholder appended just above it. A new key
                // column needs both its clause and its parameter, or the command has an unbound
                // placeholder.
                ap.Add(ItemTextParameter("@w_ori_item_id", ori_item_id));
                sqlCommand += "ori_Sequential=@w_ori_Sequential AND ";
                // A null key value is bound as DBNull. Under standard SQL NULL comparison,
                // col=NULL is never true, so a null key matches no row in this DELETE.
                ap.Add(ItemTextParameter("@w_ori_Sequential", ori_Sequential));
                sqlCommand += "Returned_Item=@w_Returned_Item AND ";
                ap.Add(ItemTextParameter("@w_Returned_Item", Returned_Item));
                sqlCommand += "ori_Branch_Id=@w_ori_Branch_Id AND ";
                ap.Add(ItemTextParameter("@w_ori_Branch_Id", ori_Branch_Id));
                // Drops the trailing " AND " (5 characters), e.g.
                // "...ori_Branch_Id=@w_ori_Branch_Id AND " becomes
                // "...ori_Branch_Id=@w_ori_Branch_Id".
                sqlCommand = sqlCommand.Substring(0, sqlCommand.Length - 5);
                
                
                 // Everything from the DELETE through the audit inserts sits in one try. An
                 // exception from Replicate or from a log insert also lands in the catch and gives
                 // false, even though the row has already been deleted and the flags cleared.
                 try
                 {
                     // A false return is turned into an exception so the catch below handles it
                     // like any other failure.
                     if (!sqlEngine.NonQueryCommand(sqlCommand, ap))
                         throw new Exception("Error in Delete function");
                     // The change flags are cleared only after a successful delete. On failure
                     // they keep their state for a retry.
                     ResetChangesFlags();
             		            
		            // Replication needs both the global switch on ClsValdaren_db1 and this object's
		            // own replicationActive flag. Either one being false skips it.
		            if(ClsValdaren_db1.replicationActive)
                        if (replicationActive)
		                    Replicate(sqlCommand, ap);
		        
		            // Audit rows are written only after the delete succeeded. If NonQueryCommand
		            // fails, the throw skips this loop and nothing is logged.
		            foreach(ClsAudit_logs log in alog)
		            {
			            // Pumps the Windows message queue between log inserts so the form stays
			            // responsive. Re-entrant UI events can run here.
			            Application.DoEvents();
			            // Entries are inserted one at a time, in the order the column blocks above
			            // queued them.
			            log.Add();
		            }


                     // Reached only when the delete, any replication and every audit insert have
                     // completed without throwing.
                     return true;
		         }
                 catch (Exception ex)
                 {
                     // The error is shown only in debug mode. Otherwise the caller sees just the
                     // false return.
                     if (debugMode)
                         MessageBox.Show(ex.Message);
                     // With debugExceptionsMode set, the caller gets the exception instead of
                     // false. If debugMode is also set, the message box appears first.
                     if (debugExceptionsMode)                         
                         throw ex;                         
                     // Failure is reported only through this false. ap and alog are local, so
                     // nothing stays queued for a later call.
                     return false;
                 }
            }

             /// <summary>
             /// Does not execute anything itself. It appends the delete, any replica commands and
             /// the audit inserts to the caller's lists, which the caller runs together.
             /// </summary>
             public bool DeleteSqlCommands(ref ArrayList transactions, ref ArrayList parameters)
             {
                // The audit entries are built the same way as in Delete. The GetRecord lookups run
                // now, at call time, even though the caller's batch has not executed yet.
                ArrayList alog = new ArrayList();
                
                if(audit && audit_triggered_order_items && audit_ori_order_id)
	            {
		            ClsAudit_actions act = new ClsAudit_actions();
		            act.GetRecord("act_table_name='triggered_order_items' AND act_column_name='ori_order_id'", out act);
		            ClsAudit_logs log = new ClsAudit_logs();
		            log.log_act_key = act.act_key;
		            log.log_act_type = ClsAudit_actions.Action_Types.Delete;
		            log.log_user_id = ClsValdaren_db1.auditUserId;
		            log.log_new_value = "";		
		            log.log_time = DateTime.Now;	
		            // log_time is fixed when this method is called. If the caller runs the batch
		            // later, the recorded time comes before the actual delete.
		            log.log_rec_id = 0;	
		            alog.Add(log);
	            }
                
                // These blocks mirror the ones in Delete. A change to one method's audit logic has
                // to be copied to the other to keep the two delete paths producing the same
                // entries.
                if(audit && audit_triggered_order_items && audit_ori_item_id)
	            {
		            ClsAudit_actions act = new ClsAudit_actions();
		            act.GetRecord("act_table_name='triggered_order_items' AND act_column_name='ori_item_id'", out act);
		            ClsAudit_logs log = new ClsAudit_logs();
		            log.log_act_key = act.act_key;
		            log.log_act_type = ClsAudit_actions.Action_Types.Delete;
		            log.log_user_id = ClsValdaren_db1.auditUserId;
		            log.log_new_value = "";		
		            log.log_time = DateTime.Now;	
		            log.log_rec_id = 0;	
		            alog.Add(log);
	            }
                
                if(audit && audit_triggered_order_items && audit_ori_Sequential)
	            {
		            ClsAudit_actions act = new ClsAudit_actions();
		            act.GetRecord("act_table_name='triggered_order_items' AND act_column_name='ori_Sequential'", out act);
		            ClsAudit_logs log = new ClsAudit_logs();
		            log.log_act_key = act.act_key;
		            log.log_act_type = ClsAudit_actions.Action_Types.Delete;
		            log.log_user_id = ClsValdaren_db1.auditUserId;
		            log.log_new_value = "";		
		            log.log_time = DateTime.Now;	
		            log.log_rec_id = 0;	
		            alog.Add(log);
	            }
                
                if(audit && audit_triggered_order_items && audit_ori_item_count)
	            {
		            ClsAudit_actions act = new ClsAudit_actions();
		            act.GetRecord("act_table_name='triggered_order_items' AND act_column_name='ori_item_count'", out act);
		            ClsAudit_logs log = new ClsAudit_logs();
		            log.log_act_key = act.act_key;
		            log.log_act_type = ClsAudit_actions.Action_Types.Delete;
		            log.log_user_id = ClsValdaren_db1.auditUserId;
		            log.log_new_value = "";		
		            log.log_time = DateTime.Now;	
		            log.log_rec_id = 0;	
		            alog.Add(log);
	            }
                
                if(audit && audit_triggered_order_items && audit_ori_item_price)
	            {
		            ClsAudit_actions act = new ClsAudit_actions();
		            act.GetRecord("act_table_name='triggered_order_items' AND act_column_name='ori_item_price'", out act);
		            ClsAudit_logs log = new ClsAudit_logs();
		            log.log_act_key = act.act_key;
		            log.log_act_type = ClsAudit_actions.Action_Types.Delete;
		            log.log_user_id = ClsValdaren_db1.auditUserId;
		            log.log_new_value = "";		
		            log.log_time = DateTime.Now;	
		            log.log_rec_id = 0;	
		            alog.Add(log);
	            }
                
                if(audit && audit_triggered_order_items && audit_ori_item_discount)
	            {
		            ClsAudit_actions act = new ClsAudit_actions();
		            act.GetRecord("act_table_name='triggered_order_items' AND act_column_name='ori_item_discount'", out act);
		            ClsAudit_logs log = new ClsAudit_logs();
		            log.log_act_key = act.act_key;
		            log.log_act_type = ClsAudit_actions.Action_Types.Delete;
		            log.log_user_id = ClsValdaren_db1.auditUserId;
		            log.log_new_value = "";		
		            log.log_time = DateTime.Now;	
		            log.log_rec_id = 0;	
		            alog.Add(log);
	            }
                
                if(audit && audit_triggered_order_items && audit_ori_item_cost)
	            {
		            ClsAudit_actions act = new ClsAudit_actions();
		            act.GetRecord("act_table_name='triggered_order_items' AND act_column_name='ori_item_cost'", out act);
		            ClsAudit_logs log = new ClsAudit_logs();
		            log.log_act_key = act.act_key;
		            log.log_act_type = ClsAudit_actions.Action_Types.Delete;
		            log.log_user_id = ClsValdaren_db1.auditUserId;
		            log.log_new_value = "";		
		            log.log_time = DateTime.Now;	
		            log.log_rec_id = 0;	
		            alog.Add(log);
	            }
                
                if(audit && audit_triggered_order_items && audit_Returned_Item)
	            {
		            ClsAudit_actions act = new ClsAudit_actions();
		            act.GetRecord("act_table_name='triggered_order_items' AND act_column_name='Returned_Item'", out act);
		            ClsAudit_logs log = new ClsAudit_logs();
		            log.log_act_key = act.act_key;
		            log.log_act_type = ClsAudit_actions.Action_Types.Delete;
		            log.log_user_id = ClsValdaren_db1.auditUserId;
		            log.log_new_value = "";		
		            log.log_time = DateTime.Now;	
		            log.log_rec_id = 0;	
		            alog.Add(log);
	            }
                
                if(audit && audit_triggered_order_items && audit_ori_Branch_Id)
	            {
		            ClsAudit_actions act = new ClsAudit_actions();
		            act.GetRecord("act_table_name='triggered_order_items' AND act_column_name='ori_Branch_Id'", out act);
		            ClsAudit_logs log = new ClsAudit_logs();
		            log.log_act_key = act.act_key;
		            log.log_act_type = ClsAudit_actions.Action_Types.Delete;
		            log.log_user_id = ClsValdaren_db1.auditUserId;
		            log.log_new_value = "";		
		            log.log_time = DateTime.Now;	
		            log.log_rec_id = 0;	
		            alog.Add(log);
	            }
                
                
                // The WHERE clause matches the same four columns as Delete, using the current
                // property values, but embeds them as text literals instead of binding parameters.
                string sqlCommand = "DELETE FROM [triggered_order_items] WHERE ";

                // Values are embedded as quoted literals with single quotes doubled by
                // ItemTextLiteral, because this path stores no parameters. For example, O'Neil
                // becomes 'O''Neil'.
                sqlCommand += "ori_item_id='" + ItemTextLiteral(ori_item_id) + "' AND ";
                // Each value is compared as a quoted string. For example, ori_Sequential 7 gives
                // ori_Sequential='7', which matches how Delete binds every key as text.
                sqlCommand += "ori_Sequential='" + ItemTextLiteral(ori_Sequential) + "' AND ";
                // Unlike Delete, a null key becomes '' here. It is therefore compared with an
                // empty string rather than with NULL.
                sqlCommand += "Returned_Item='" + ItemTextLiteral(Returned_Item) + "' AND ";
                sqlCommand += "ori_Branch_Id='" + ItemTextLiteral(ori_Branch_Id) + "' AND ";
                // Drops the trailing " AND " (5 characters), in the same way as in Delete.
                sqlCommand = sqlCommand.Substring(0, sqlCommand.Length - 5);
                
               // Nothing in this try touches the database directly. It can fail only inside the
               // list operations, ReplicateSqlCommands or AddSqlCommands.
               try
                 {
                     // transactions and parameters are parallel lists. Each command needs an entry
                     // at the same index, so an empty ArrayList is added to match.
                     transactions.Add(sqlCommand);
                     parameters.Add(new ArrayList());
			            
		            // Whatever ReplicateSqlCommands adds to the lists lands after the delete and
		            // before the audit commands.
		            if(ClsValdaren_db1.replicationActive)
                        if (replicationActive)
		                    ReplicateSqlCommands(sqlCommand, ref transactions, ref parameters);

                    // The audit inserts follow the delete in the same batch, so they run only if
                    // the caller executes the whole list.
                    foreach (ClsAudit_logs log in alog)
                        log.AddSqlCommands(ref transactions, ref parameters);
                    
                     // true only means the commands were queued. Whether the row is deleted
                     // depends on the caller executing transactions.
                     return true;
                 }
                 catch (Exception ex)
                 {
                     if (debugMode)
                         MessageBox.Show(ex.Message);
                     // Entries appended before an exception stay in the caller's lists. A false
                     // return does not remove them, so the caller must decide whether to run or
                     // discard the batch.
                     if (debugExceptionsMode)                         
                         throw ex;                         
                     return false;
                 }
            }

            /// <summary>
            /// Writes only the columns whose _changed flag is set, matching the row by the df_
            /// values of the four key columns. Queues audit entries and writes them after the
            /// update succeeds.
            /// </summary>
            public bool Update()
            {
                // The SET list is appended to this prefix only once the changed columns are known.
                // If none changed, the statement is never run.
                string sqlCommand = "UPDATE [triggered_order_items] SET ";

                // act and log are declared once and reassigned for each audited column. Each
                // assignment creates a new object, so every entry in alog is distinct.
                ClsAudit_actions act;
                ClsAudit_logs log;

                // alog is filled only for columns that are both changed and audited. Unlike
                // Delete, Update never looks up actions for untouched columns.
                ArrayList alog = new ArrayList();

                long logRecordId=0;

                // ap collects the @p_ parameters for SET in column order, then the four @w_
                // parameters for WHERE. With all nine columns changed it holds 13 entries.
                ArrayList ap = new ArrayList();


                // Unlike Delete, the audit lookups run inside the try. An exception from GetRecord
                // is caught below, and the UPDATE is never attempted.
                try
                {

	                // fields accumulates a "col=@p_col," pair for each column whose _changed flag
	                // is set. Unchanged columns are left out of the statement entirely.
	                string fields="";   
	                if(ori_order_id_changed)
	                {
		                fields += "ori_order_id=@p_ori_order_id,";
		                // The SET value comes from df_ori_order_id, while the audit records
		                // ori_order_id.ToString() as the new value.
		                ap.Add(ItemTextParameter("@p_ori_order_id", df_ori_order_id));
		                // The audit switches are checked only inside the changed branch. A changed
		                // column with auditing off still goes into SET but produces no entry.
		                if(audit && audit_triggered_order_items && audit_ori_order_id)
		                {
			                act = new ClsAudit_actions();
			                act.GetRecord("act_table_name='triggered_order_items' AND act_column_name='ori_order_id'", out act);
			                log = new ClsAudit_logs();
			                log.log_act_key = act.act_key;
			                // Audit type rule: new value "0" gives 2, old value "0" with a
			                // non-zero new value gives 1, and anything else gives 3. The
			                // comparison is on ToString(), so 0.00 or a blank value does not count
			                // as "0".
			                if(df_ori_order_id.ToString()=="0")
				                log.log_act_type = ClsAudit_actions.Action_Types.Delete;
			                else
			                {
				                // For example, old ori_order_id 0 with df_ori_order_id 15 gives
				                // Insert, old 15 with df 20 gives Update, and df 0 gives Delete
				                // whatever the old value. oldData is refreshed at the end of each
				                // successful Update.
				                if(oldData.ori_order_id.ToString()=="0")
					                log.log_act_type = ClsAudit_actions.Action_Types.Insert;
				                else
					                log.log_act_type = ClsAudit_actions.Action_Types.Update;
			                }
			                log.log_new_value = ori_order_id.ToString();
			                log.log_user_id = ClsValdaren_db1.auditUserId;
			                // logRecordId stays 0, so every Update audit entry carries record id
			                // 0.
			                log.log_rec_id = logRecordId;
			                log.log_time = DateTime.Now;
			                alog.Add(log);
		                }
	                }
	                // The remaining column blocks follow the ori_order_id pattern. The four key
	                // columns can also change here, because SET uses @p_ names and WHERE uses @w_
	                // names.
	                if(ori_item_id_changed)
	                {
		                fields += "ori_item_id=@p_ori_item_id,";
		                ap.Add(ItemTextParameter("@p_ori_item_id", df_ori_item_id));
		                if(audit && audit_triggered_order_items && audit_ori_item_id)
		                {
			                act = new ClsAudit_actions();
			                act.GetRecord("act_table_name='triggered_order_items' AND act_column_name='ori_item_id'", out act);
			                log = new ClsAudit_logs();
			                log.log_act_key = act.act_key;
			                if(df_ori_item_id.ToString()=="0")
				                log.log_act_type = ClsAudit_actions.Action_Types.Delete;
			                else
			                {
				                if(oldData.ori_item_id.ToString()=="0")
					                log.log_act_type = ClsAudit_actions.Action_Types.Insert;
				                else
					                log.log_act_type = ClsAudit_actions.Action_Types.Update;
			                }
			                log.log_new_value = ori_item_id.ToString();
			                log.log_user_id = ClsValdaren_db1.auditUserId;
			                log.log_rec_id = logRecordId;
			                log.log_time = DateTime.Now;
			                alog.Add(log);
		                }
	                }
	                if(ori_Sequential_changed)
	                {
		                fields += "ori_Sequential=@p_ori_Sequential,";
		                ap.Add(ItemTextParameter("@p_ori_Sequential", df_ori_Sequential));
		                if(audit && audit_triggered_order_items && audit_ori_Sequential)
		                {
			                act = new ClsAudit_actions();
			                act.GetRecord("act_table_name='triggered_order_items' AND act_column_name='ori_Sequential'", out act);
			                log = new ClsAudit_logs();
			                log.log_act_key = act.act_key;
			                if(df_ori_Sequential.ToString()=="0")
				                log.log_act_type = ClsAudit_actions.Action_Types.Delete;
			                else
			                {
				                if(oldData.ori_Sequential.ToString()=="0")
					                log.log_act_type = ClsAudit_actions.Action_Types.Insert;
				                else
					                log.log_act_type = ClsAudit_actions.Action_Types.Update;
			                }
			                log.log_new_value = ori_Sequential.ToString();
			                log.log_user_id = ClsValdaren_db1.auditUserId;
			                log.log_rec_id = logRecordId;
			                log.log_time = DateTime.Now;
			                alog.Add(log);
		                }
	                }
	                if(ori_item_count_changed)
	                {
		                // Numeric columns are still bound as text by ItemTextParameter. For
		                // example, df_ori_item_count 5 is sent as the string "5".
		                fields += "ori_item_count=@p_ori_item_count,";
		                ap.Add(ItemTextParameter("@p_ori_item_count", df_ori_item_count));
		                if(audit && audit_triggered_order_items && audit_ori_item_count)
		                {
			                act = new ClsAudit_actions();
			                act.GetRecord("act_table_name='triggered_order_items' AND act_column_name='ori_item_count'", out act);
			                log = new ClsAudit_logs();
			                log.log_act_key = act.act_key;
			                if(df_ori_item_count.ToString()=="0")
				                log.log_act_type = ClsAudit_actions.Action_Types.Delete;
			                else
			                {
				                if(oldData.ori_item_count.ToString()=="0")
					                log.log_act_type = ClsAudit_actions.Action_Types.Insert;
				                else
					                log.log_act_type = ClsAudit_actions.Action_Types.Update;
			                }
			                log.log_new_value = ori_item_count.ToString();
			                log.log_user_id = ClsValdaren_db1.auditUserId;
			                log.log_rec_id = logRecordId;
			                log.log_time = DateTime.Now;
			                alog.Add(log);
		                }
	                }
	                if(ori_item_price_changed)
	                {
		                fields += "ori_item_price=@p_ori_item_price,";
		                ap.Add(ItemTextParameter("@p_ori_item_price", df_ori_item_price));
		                if(audit && audit_triggered_order_items && audit_ori_item_price)
		                {
			                act = new ClsAudit_actions();
			                act.GetRecord("act_table_name='triggered_order_items' AND act_column_name='ori_item_price'", out act);
			                log = new ClsAudit_logs();
			                log.log_act_key = act.act_key;
			                if(df_ori_item_price.ToString()=="0")
				                log.log_act_type = ClsAudit_actions.Action_Types.Delete;
			                else
			                {
				                if(oldData.ori_item_price.ToString()=="0")
					                log.log_act_type = ClsAudit_actions.Action_Types.Insert;
				                else
					                log.log_act_type = ClsAudit_actions.Action_Types.Update;
			                }
			                log.log_new_value = ori_item_price.ToString();
			                log.log_user_id = ClsValdaren_db1.auditUserId;
			                log.log_rec_id = logRecordId;
			                log.log_time = DateTime.Now;
			                alog.Add(log);
		                }
	                }
	                if(ori_item_discount_changed)
	                {
		                fields += "ori_item_discount=@p_ori_item_discount,";
		                ap.Add(ItemTextParameter("@p_ori_item_discount", df_ori_item_discount));
		                if(audit && audit_triggered_order_items && audit_ori_item_discount)
		                {
			                act = new ClsAudit_actions();
			                act.GetRecord("act_table_name='triggered_order_items' AND act_column_name='ori_item_discount'", out act);
			                log = new ClsAudit_logs();
			                log.log_act_key = act.act_key;
			                if(df_ori_item_discount.ToString()=="0")
				                log.log_act_type = ClsAudit_actions.Action_Types.Delete;
			                else
			                {
				                if(oldData.ori_item_discount.ToString()=="0")
					                log.log_act_type = ClsAudit_actions.Action_Types.Insert;
				                else
					                log.log_act_type = ClsAudit_actions.Action_Types.Update;
			                }
			                log.log_new_value = ori_item_discount.ToString();
			                log.log_user_id = ClsValdaren_db1.auditUserId;
			                log.log_rec_id = logRecordId;
			                log.log_time = DateTime.Now;
			                alog.Add(log);
		                }
	                }
	                if(ori_item_cost_changed)
	                {
		                fields += "ori_item_cost=@p_ori_item_cost,";
		                ap.Add(ItemTextParameter("@p_ori_item_cost", df_ori_item_cost));
		                if(audit && audit_triggered_order_items && audit_ori_item_cost)
		                {
			                act = new ClsAudit_actions();
			                act.GetRecord("act_table_name='triggered_order_items' AND act_column_name='ori_item_cost'", out act);
			                log = new ClsAudit_logs();
			                log.log_act_key = act.act_key;
			                if(df_ori_item_cost.ToString()=="0")
				                log.log_act_type = ClsAudit_actions.Action_Types.Delete;
			                else
			                {
				                if(oldData.ori_item_cost.ToString()=="0")
					                log.log_act_type = ClsAudit_actions.Action_Types.Insert;
				                else
					                log.log_act_type = ClsAudit_actions.Action_Types.Update;
			                }
			                log.log_new_value = ori_item_cost.ToString();
			                log.log_user_id = ClsValdaren_db1.auditUserId;
			                log.log_rec_id = logRecordId;
			                log.log_time = DateTime.Now;
			                alog.Add(log);
		                }
	                }
	                if(Returned_Item_changed)
	                {
		                fields += "Returned_Item=@p_Returned_Item,";
		                ap.Add(ItemTextParameter("@p_Returned_Item", df_Returned_Item));
		                if(audit && audit_triggered_order_items && audit_Returned_Item)
		                {
			                act = new ClsAudit_actions();
			                act.GetRecord("act_table_name='triggered_order_items' AND act_column_name='Returned_Item'", out act);
			                log = new ClsAudit_logs();
			                log.log_act_key = act.act_key;
			                if(df_Returned_Item.ToString()=="0")
				                log.log_act_type = ClsAudit_actions.Action_Types.Delete;
			                else
			                {
				                if(oldData.Returned_Item.ToString()=="0")
					                log.log_act_type = ClsAudit_actions.Action_Types.Insert;
				                else
					                log.log_act_type = ClsAudit_actions.Action_Types.Update;
			                }
			                log.log_new_value = Returned_Item.ToString();
			                log.log_user_id = ClsValdaren_db1.auditUserId;
			                log.log_rec_id = logRecordId;
			                log.log_time = DateTime.Now;
			                alog.Add(log);
		                }
	                }
	                if(ori_Branch_Id_changed)
	                {
		                // ori_Branch_Id is the last column checked. If it changed, its entry is
		                // the one that leaves the trailing comma trimmed below.
		                fields += "ori_Branch_Id=@p_ori_Branch_Id,";
		                ap.Add(ItemTextParameter("@p_ori_Branch_Id", df_ori_Branch_Id));
		                if(audit && audit_triggered_order_items && audit_ori_Branch_Id)
		                {
			                act = new ClsAudit_actions();
			                act.GetRecord("act_table_name='triggered_order_items' AND act_column_name='ori_Branch_Id'", out act);
			                log = new ClsAudit_logs();
			                log.log_act_key = act.act_key;
			                if(df_ori_Branch_Id.ToString()=="0")
				                log.log_act_type = ClsAudit_actions.Action_Types.Delete;
			                else
			                {
				                if(oldData.ori_Branch_Id.ToString()=="0")
					                log.log_act_type = ClsAudit_actions.Action_Types.Insert;
				                else
					                log.log_act_type = ClsAudit_actions.Action_Types.Update;
			                }
			                log.log_new_value = ori_Branch_Id.ToString();
			                log.log_user_id = ClsValdaren_db1.auditUserId;
			                log.log_rec_id = logRecordId;
			                log.log_time = DateTime.Now;
			                alog.Add(log);
		                }
	                }
                    // If no column changed, this returns true without running SQL, writing audit
                    // entries or clearing flags.
                    if (fields == "")
                        return true;
                    // For example, if only ori_item_count and ori_item_price changed, the command
                    // becomes UPDATE [triggered_order_items] SET
                    // ori_item_count=@p_ori_item_count,ori_item_price=@p_ori_item_price once the
                    // comma is removed, with two @p_ parameters in ap.
                    sqlCommand += fields;

                    // Removes the single trailing comma left by the last "col=@p_col," entry.
                    if (sqlCommand[sqlCommand.Length - 1] == ',')
                        sqlCommand = sqlCommand.Substring(0, sqlCommand.Length - 1);

                    // The WHERE clause uses separate @w_ parameter names, so a changed key column
                    // can appear both in SET (@p_) and in WHERE (@w_) without a name clash.
                    string where = " WHERE ";
                    where += "ori_item_id=@w_ori_item_id AND ";
                    // The four key parameters are added after all @p_ parameters, so they always
                    // take the last four places in ap.
                    ap.Add(ItemTextParameter("@w_ori_item_id", df_ori_item_id));
                    where += "ori_Sequential=@w_ori_Sequential AND ";
                    ap.Add(ItemTextParameter("@w_ori_Sequential", df_ori_Sequential));
                    where += "Returned_Item=@w_Returned_Item AND ";
                    ap.Add(ItemTextParameter("@w_Returned_Item", df_Returned_Item));
                    where += "ori_Branch_Id=@w_ori_Branch_Id AND ";
                    ap.Add(ItemTextParameter("@w_ori_Branch_Id", df_ori_Branch_Id));
                    where = where.Substring(0, where.Length - 5);
                    // The finished statement sets only the changed columns and matches on
                    // ori_item_id, ori_Sequential, Returned_Item and ori_Branch_Id. ori_order_id
                    // never appears in the WHERE clause.
                    sqlCommand += where;
                    if(ap.Count ==0 )
                    {
	                    if (!sqlEngine.NonQueryCommand(sqlCommand))
		                    throw new Exception("Error in Update function");
                    }
                    else
                    {
	                    if (!sqlEngine.NonQueryCommand(sqlCommand, ap))
		                    throw new Exception("Error in Update function");
                    }   
                    
                    // oldData is synced only after a successful write, so the next Update's audit
                    // types compare against what is now stored.
                    oldData.ori_order_id = ori_order_id;
                    oldData.ori_item_id = ori_item_id;
                    oldData.ori_Sequential = ori_Sequential;
                    oldData.ori_item_count = ori_item_count;
                    oldData.ori_item_price = ori_item_price;
                    oldData.ori_item_discount = ori_item_discount;
                    oldData.ori_item_cost = ori_item_cost;
                    oldData.Returned_Item = Returned_Item;
                    oldData.ori_Branch_Id = ori_Branch_Id;
                    // Flags are cleared after oldData is synced. A failed update keeps them set,
                    // so the same fields are written again on retry.
                    ResetChangesFlags();
			        
		            // Both the global and the instance replication flags must be true to send the
		            // update to replicas.
		            if(ClsValdaren_db1.replicationActive)
                        if (replicationActive)
                        {
                            // By this point the row is already updated, oldData synced and the
                            // flags cleared. An exception from Replicate or from a log insert
                            // still makes Update return false.
                            if (ap.Count == 0)
                                Replicate(sqlCommand);
                            else
                                Replicate(sqlCommand, ap);
                        }
                    
		            // Audit entries are written only after the update and replication have gone
		            // through. An exception in either skips them.
		            foreach(ClsAudit_logs log1 in alog)
		            {
			            // Any UI handler that runs during this pump sees this object with its
			            // flags already cleared and oldData already synced.
			            Application.DoEvents();
			            log1.Add();
		            }

                    // true is also returned earlier when no column was flagged. Callers cannot
                    // tell from the result whether SQL actually ran.
                    return true;
                }
                catch (Exception ex)
                {
                    // The error is shown only in debug mode. A false return is the normal failure
                    // signal.
                    if (debugMode)
                        MessageBox.Show(ex.Message);
                    // In debugExceptionsMode the exception propagates, so callers in that mode
                    // must handle it instead of testing for false.
                    if (debugExceptionsMode)
                        throw ex;
                    return false;
                }
            }

            /// <summary>
            /// Every value is bound as NVarChar text, and null is sent as DBNull. The server
            /// converts the text to each column's type.
            /// </summary>
            private static SqlParameter ItemTextParameter(string name, object value)
            {
                // No size is set on the parameter, so SqlClient derives it from the string
                // assigned below.
                SqlParameter parameter = new SqlParameter(name, SqlDbType.NVarChar);
                // value.ToString() uses the current culture for numbers and dates. For example, a
                // decimal 12.5 becomes "12,5" under a culture whose decimal separator is a comma.
                parameter.Value = value == null ? (object)DBNull.Value : value.ToString();
                return parameter;
            }

            /// <summary>
            /// Doubles single quotes so a value can sit inside '...' in SQL text. Null becomes an
            /// empty string.
            /// </summary>
            private static string ItemTextLiteral(object value)
            {
                // Only single quotes are changed: It's becomes It''s, and a value without quotes
                // comes back as its plain ToString() text. The caller adds the surrounding quotes.
                return (value == null ? "" : value.ToString()).Replace("'", "''");
            }
        }
    }
}
