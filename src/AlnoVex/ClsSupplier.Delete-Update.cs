/*
 * Builds the SQL that deletes or updates one row of the [supplier] table for the current
 * ClsSupplier object, along with per-column audit log records. DeleteSqlCommands executes nothing.
 * It appends a DELETE command, any replication commands and each audit record's commands to
 * caller-owned lists, so the caller can run them together later. Update runs its UPDATE at once
 * through ClsValdaren_db1.sqlEngine, then copies the current values into oldData, clears the
 * change flags, replicates the statement and finally writes the audit records. Both methods use
 * the same three-level audit switches (audit, audit_supplier and one flag per column), and both
 * report failure by returning false unless the debug flags say otherwise.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using System.Data.SqlClient;



namespace AlnoVex
{
    public static partial class ClsValdaren_db1
    {
        public partial class ClsSupplier
        {
            #region Comandi Sql per Transazioni - Tabella "supplier"

            /// <summary>
            /// metodo che restituisce l'elenco dei comandi Sql da eseguire per il record corrente. In caso di errore restituisce false
            /// </summary>			
            /// <param name="transactions">ritorna la lista delle transazioni da eseguire</param>
            /// <param name="parameters">ritorna la lista dei parametri per ogni transazione</param>
            /// <returns>restituisce true a buon fine, altrimenti false</returns>
            public bool DeleteSqlCommands(ref ArrayList transactions, ref ArrayList parameters)
            {
                
                // Reused for each audit record built below; every block assigns a fresh
                // ClsAudit_logs before filling it, so no field values carry over from one column's
                // record to the next.
                ClsAudit_logs logRecord;


                // Row key written into every audit record as log_rec_id; it comes from supp_id,
                // the same value the DELETE's WHERE clause matches, so the log entries point at
                // the removed row.
                long campoidentity = 0;

                campoidentity = this.supp_id;

                // Collects the audit records in fixed column order, supp_id first and supp_active
                // last; they are turned into commands only after the DELETE has been queued, so in
                // transactions the DELETE comes before all of its audit commands.
                ArrayList auditSql = new ArrayList();


                // A column's audit record is built only when all three switches are on: the global
                // audit flag, the table flag audit_supplier and that column's own flag. Example:
                // with audit and audit_supplier on and only audit_supp_id and audit_supp_phone1
                // set among the column flags, auditSql ends up with exactly two records.
                if (audit == true)
                {
                    if (audit_supplier == true)
                    {
                        if (audit_supp_id == true)
                        {
                            ClsAudit_actions action = new ClsAudit_actions();
                            // Looks up the audit action row for this table and column by filtering
                            // on act_table_name and act_column_name; the out argument replaces the
                            // instance created just above. This lookup runs before the try block,
                            // so an exception it raises is not caught by this method's handler.
                            action.GetRecord("act_table_name='supplier' AND act_column_name='supp_id'", out action);

                            logRecord = new ClsAudit_logs();
                            logRecord.log_act_key = action.act_key;
                            // Every record built here is typed Delete and carries an empty new
                            // value, because after this command the row no longer exists.
                            logRecord.log_act_type = ClsAudit_actions.Action_Types.Delete;
                            logRecord.log_user_id = auditUserId;
                            logRecord.log_new_value = "";
                            // The time is taken when the record is built, so it is earlier than
                            // the moment the caller actually executes the queued commands.
                            logRecord.log_time = DateTime.Now;
                            logRecord.log_rec_id = campoidentity;
                            // Adding to auditSql only collects the record; nothing is stored until
                            // its commands are appended after the DELETE.
                            auditSql.Add(logRecord);
                        }
                    }
                }

                // Each later block repeats the pattern for one more column, gated by that column's
                // own flag; records are appended in this fixed order whichever flags are on.
                if (audit == true)
                {
                    if (audit_supplier == true)
                    {
                        if (audit_supp_name == true)
                        {
                            ClsAudit_actions action = new ClsAudit_actions();
                            action.GetRecord("act_table_name='supplier' AND act_column_name='supp_name'", out action);

                            logRecord = new ClsAudit_logs();
                            logRecord.log_act_key = action.act_key;
                            logRecord.log_act_type = ClsAudit_actions.Action_Types.Delete;
                            logRecord.log_user_id = auditUserId;
                            logRecord.log_new_value = "";
                            logRecord.log_time = DateTime.Now;
                            logRecord.log_rec_id = campoidentity;
                            auditSql.Add(logRecord);
                        }
                    }
                }

                if (audit == true)
                {
                    if (audit_supplier == true)
                    {
                        if (audit_supp_phone1 == true)
                        {
                            ClsAudit_actions action = new ClsAudit_actions();
                            action.GetRecord("act_table_name='supplier' AND act_column_name='supp_phone1'", out action);

                            logRecord = new ClsAudit_logs();
                            logRecord.log_act_key = action.act_key;
                            logRecord.log_act_type = ClsAudit_actions.Action_Types.Delete;
                            logRecord.log_user_id = auditUserId;
                            logRecord.log_new_value = "";
                            logRecord.log_time = DateTime.Now;
                            logRecord.log_rec_id = campoidentity;
                            auditSql.Add(logRecord);
                        }
                    }
                }

                // supp_phone2 gets its own action lookup; its act_key is what distinguishes this
                // record from the supp_phone1 one, since user, time and record id are the same.
                if (audit == true)
                {
                    if (audit_supplier == true)
                    {
                        if (audit_supp_phone2 == true)
                        {
                            ClsAudit_actions action = new ClsAudit_actions();
                            action.GetRecord("act_table_name='supplier' AND act_column_name='supp_phone2'", out action);

                            logRecord = new ClsAudit_logs();
                            logRecord.log_act_key = action.act_key;
                            logRecord.log_act_type = ClsAudit_actions.Action_Types.Delete;
                            logRecord.log_user_id = auditUserId;
                            logRecord.log_new_value = "";
                            logRecord.log_time = DateTime.Now;
                            logRecord.log_rec_id = campoidentity;
                            auditSql.Add(logRecord);
                        }
                    }
                }

                if (audit == true)
                {
                    if (audit_supplier == true)
                    {
                        if (audit_supp_address == true)
                        {
                            ClsAudit_actions action = new ClsAudit_actions();
                            action.GetRecord("act_table_name='supplier' AND act_column_name='supp_address'", out action);

                            logRecord = new ClsAudit_logs();
                            logRecord.log_act_key = action.act_key;
                            logRecord.log_act_type = ClsAudit_actions.Action_Types.Delete;
                            logRecord.log_user_id = auditUserId;
                            logRecord.log_new_value = "";
                            logRecord.log_time = DateTime.Now;
                            logRecord.log_rec_id = campoidentity;
                            auditSql.Add(logRecord);
                        }
                    }
                }

                if (audit == true)
                {
                    if (audit_supplier == true)
                    {
                        if (audit_supp_contactName == true)
                        {
                            ClsAudit_actions action = new ClsAudit_actions();
                            action.GetRecord("act_table_name='supplier' AND act_column_name='supp_contactName'", out action);

                            logRecord = new ClsAudit_logs();
                            logRecord.log_act_key = action.act_key;
                            logRecord.log_act_type = ClsAudit_actions.Action_Types.Delete;
                            logRecord.log_user_id = auditUserId;
                            logRecord.log_new_value = "";
                            logRecord.log_time = DateTime.Now;
                            logRecord.log_rec_id = campoidentity;
                            auditSql.Add(logRecord);
                        }
                    }
                }

                // One GetRecord lookup runs for every column whose flag is on, so with all ten
                // flags set, ten lookups happen before any command is queued.
                if (audit == true)
                {
                    if (audit_supplier == true)
                    {
                        if (audit_supp_contactPhone == true)
                        {
                            ClsAudit_actions action = new ClsAudit_actions();
                            action.GetRecord("act_table_name='supplier' AND act_column_name='supp_contactPhone'", out action);

                            logRecord = new ClsAudit_logs();
                            logRecord.log_act_key = action.act_key;
                            logRecord.log_act_type = ClsAudit_actions.Action_Types.Delete;
                            logRecord.log_user_id = auditUserId;
                            logRecord.log_new_value = "";
                            logRecord.log_time = DateTime.Now;
                            logRecord.log_rec_id = campoidentity;
                            auditSql.Add(logRecord);
                        }
                    }
                }

                if (audit == true)
                {
                    if (audit_supplier == true)
                    {
                        if (audit_supp_contactAddress == true)
                        {
                            ClsAudit_actions action = new ClsAudit_actions();
                            action.GetRecord("act_table_name='supplier' AND act_column_name='supp_contactAddress'", out action);

                            logRecord = new ClsAudit_logs();
                            logRecord.log_act_key = action.act_key;
                            logRecord.log_act_type = ClsAudit_actions.Action_Types.Delete;
                            logRecord.log_user_id = auditUserId;
                            logRecord.log_new_value = "";
                            logRecord.log_time = DateTime.Now;
                            logRecord.log_rec_id = campoidentity;
                            auditSql.Add(logRecord);
                        }
                    }
                }

                if (audit == true)
                {
                    if (audit_supplier == true)
                    {
                        if (audit_supp_contactEmail == true)
                        {
                            ClsAudit_actions action = new ClsAudit_actions();
                            action.GetRecord("act_table_name='supplier' AND act_column_name='supp_contactEmail'", out action);

                            logRecord = new ClsAudit_logs();
                            logRecord.log_act_key = action.act_key;
                            logRecord.log_act_type = ClsAudit_actions.Action_Types.Delete;
                            logRecord.log_user_id = auditUserId;
                            logRecord.log_new_value = "";
                            logRecord.log_time = DateTime.Now;
                            logRecord.log_rec_id = campoidentity;
                            auditSql.Add(logRecord);
                        }
                    }
                }

                // supp_active is the last audited column, so when its record is built it is the
                // final one appended, and its commands end up last in transactions.
                if (audit == true)
                {
                    if (audit_supplier == true)
                    {
                        if (audit_supp_active == true)
                        {
                            ClsAudit_actions action = new ClsAudit_actions();
                            action.GetRecord("act_table_name='supplier' AND act_column_name='supp_active'", out action);

                            logRecord = new ClsAudit_logs();
                            logRecord.log_act_key = action.act_key;
                            logRecord.log_act_type = ClsAudit_actions.Action_Types.Delete;
                            logRecord.log_user_id = auditUserId;
                            logRecord.log_new_value = "";
                            logRecord.log_time = DateTime.Now;
                            logRecord.log_rec_id = campoidentity;
                            auditSql.Add(logRecord);
                        }
                    }
                }




                // The WHERE clause matches supp_id as a quoted literal, then the appended ' AND '
                // is cut off. Example: supp_id 42 gives "DELETE FROM [supplier] WHERE supp_id='42'
                // AND ", and dropping its last 5 characters (space, A, N, D, space) leaves "DELETE
                // FROM [supplier] WHERE supp_id='42'". The cut depends on the string ending with
                // exactly that 5-character suffix.
                string stringaSql = "DELETE FROM [supplier] WHERE " + "supp_id='" + this.supp_id.ToString() + "'" + " AND ";

                //togliamo 5 posti,dopo AND aver considerato gli spazi prima e dopo.
                stringaSql = stringaSql.Substring(0, stringaSql.Length - 5);

                try
                {
                    // The DELETE is queued first, at the current end of transactions; if a later
                    // step in this try throws, that entry remains in the caller's list while the
                    // method reports false.
                    transactions.Add(stringaSql);
                    // The DELETE's parameter entry is an empty list, added together with the
                    // command so that both occupy matching positions in the two lists; no SQL
                    // parameters are needed because supp_id is written into the text.
                    parameters.Add(new System.Collections.ArrayList());

                    // Replication commands are produced only when both the global and the
                    // table-level replication switches are on. They receive the DELETE text and
                    // both lists before the audit commands are appended.
                    if (ClsValdaren_db1.replicationActive == true)
                        if (ClsSupplier.replicationActive == true)
                            ClsValdaren_db1.ReplicateSqlCommands(stringaSql, ref transactions, ref parameters);

                    foreach (ClsAudit_logs tmpRecord in auditSql)
                    {
                        // Each audit record appends its own commands through AddSqlCommands, in
                        // collection order, so they run in the same batch as the DELETE when the
                        // caller executes the lists.
                        tmpRecord.AddSqlCommands(ref transactions, ref parameters);
                    }
                    // true only means the commands were queued; the database has not been touched
                    // yet.
                    return true;
                }
                catch (Exception ex)
                {
                    // With debugMode on, the message is shown in a dialog; with
                    // debugExceptionsMode on, the exception is then rethrown; otherwise the caller
                    // sees only false.
                    if (debugMode == true)
                        MessageBox.Show(ex.Message);

                    if (debugExceptionsMode == true)
                        throw ex;

                    return false;
                }
            }

            #endregion



            /// <summary>
            /// Writes the changed columns of this supplier directly to the database and returns
            /// true on success, or at once when nothing changed. Only columns whose _changed flag
            /// is set go into the SET list. New values come from the df_ fields, and the row is
            /// located by df_supp_id. On success, oldData and the change flags are brought up to
            /// date before replication and audit writing, so a second Update with no further edits
            /// sends no SQL.
            /// </summary>
            public bool Update()
            {

                string stringaSql = "UPDATE [supplier] SET ";

                #region Vecchia sezione di audit
                // Shared by all column blocks; each block replaces it with a fresh
                // ClsAudit_actions before its own lookup.
                ClsAudit_actions act = new ClsAudit_actions();

                ClsAudit_logs log;

                // Audit records are only collected while the SET list is built; they are written
                // after the UPDATE succeeds, so an update that fails leaves no audit entries.
                ArrayList auditSql = new ArrayList();
                #endregion

                long campoidentity = 0;

                // Row key for the audit records; the WHERE clause below matches the same
                // df_supp_id value.
                campoidentity = this.df_supp_id;

                // Holds each newly created parameter just long enough to add it to parametriList.
                System.Data.SqlClient.SqlParameter sqlParam;

                //aggiunto per i parametri
                //creiamo una lista di parametri in caso ci servissero, e verra utilizzata solo se la lista non è vuota
                System.Collections.ArrayList parametriList = new System.Collections.ArrayList();




                campoidentity = this.df_supp_id;

                // Everything from building the statement to writing the audit records sits inside
                // this try, so a failure at any stage, including an audit lookup, ends in the
                // handler at the bottom.
                try
                {


                    // Accumulates one "column=value," piece for each changed column, each ending
                    // in a comma; it stays empty when no change flag is set.
                    string sqlTemp = "";

                    #region CampoN = 0 - supp_id
                    // supp_id and supp_active are written into the SQL as N'...' literals from
                    // their ToString() text rather than as parameters. If only these two change,
                    // parametriList stays empty and the parameterless NonQueryCommand overload is
                    // chosen below.
                    if (supp_id_changed == true)
                    {
                        sqlTemp = sqlTemp + "supp_id=N'" + this.df_supp_id.ToString() + "',";

                        #region Vecchia sezione di audit
                        if (audit == true)
                        {
                            #region Audit1
                            if (audit_supplier == true)
                            {
                                if (audit_supp_id == true)
                                {
                                    act = new ClsAudit_actions();
                                    act.GetRecord("act_table_name='supplier' AND act_column_name='supp_id'", out act);

                                    log = new ClsAudit_logs();
                                    log.log_act_key = act.act_key;
                                    // For this numeric column the audit type is chosen by
                                    // comparing ToString() text with "0": a new value of 0 gives
                                    // Delete, otherwise an old value of 0 gives Insert, otherwise
                                    // Update. Example: oldData.supp_id 0 and df_supp_id 15 gives
                                    // Insert, 15 to 16 gives Update, and 15 to 0 gives Delete.
                                    if (this.df_supp_id.ToString() == "0")
                                        log.log_act_type = ClsAudit_actions.Action_Types.Delete;
                                    else
                                    {
                                        if (oldData.supp_id.ToString() == "0")
                                            log.log_act_type = ClsAudit_actions.Action_Types.Insert;
                                        else
                                            log.log_act_type = ClsAudit_actions.Action_Types.Update;
                                    }
                                    log.log_new_value = this.supp_id.ToString();
                                    log.log_user_id = auditUserId;
                                    log.log_rec_id = campoidentity;
                                    // Stamped when the record is built, before the UPDATE has run.
                                    log.log_time = DateTime.Now;

                                    auditSql.Add(log);
                                }
                            }
                            #endregion
                        }
                        #endregion
                    }
                    #endregion

                    #region CampoN = 1 - supp_name
                    if (supp_name_changed == true)
                    {
                        // Text columns use named parameters; the placeholder added to sqlTemp and
                        // the SqlParameter name must match exactly, here @supp_name, otherwise SQL
                        // Server rejects the statement for an undeclared variable.
                        sqlTemp = sqlTemp + "supp_name=@supp_name,";
                        // A null df_supp_name is sent as an empty string, so this path writes ''
                        // to the column rather than NULL.
                        sqlParam = new System.Data.SqlClient.SqlParameter("@supp_name", this.df_supp_name ?? "");
                        parametriList.Add(sqlParam);

                        #region Vecchia sezione di audit
                        if (audit == true)
                        {
                            #region Audit1
                            if (audit_supplier == true)
                            {
                                if (audit_supp_name == true)
                                {
                                    act = new ClsAudit_actions();
                                    act.GetRecord("act_table_name='supplier' AND act_column_name='supp_name'", out act);

                                    log = new ClsAudit_logs();
                                    log.log_act_key = act.act_key;
                                    // A null new or old value counts as empty, as in
                                    // UpdateSqlCommands.
                                    if (string.IsNullOrEmpty(this.df_supp_name))
                                        log.log_act_type = ClsAudit_actions.Action_Types.Delete;
                                    else
                                    {
                                        // Example: oldData.supp_name null and df_supp_name "abc"
                                        // gives Insert; "abc" to "abd" gives Update; "abc" to ""
                                        // gives Delete.
                                        if (string.IsNullOrEmpty(oldData.supp_name))
                                            log.log_act_type = ClsAudit_actions.Action_Types.Insert;
                                        else
                                            log.log_act_type = ClsAudit_actions.Action_Types.Update;
                                    }
                                    // log_new_value never holds null here; a null value is stored
                                    // as an empty string.
                                    log.log_new_value = this.supp_name ?? "";
                                    log.log_user_id = auditUserId;
                                    log.log_rec_id = campoidentity;
                                    log.log_time = DateTime.Now;

                                    auditSql.Add(log);
                                }
                            }
                            #endregion
                        }
                        #endregion
                    }
                    #endregion

                    #region CampoN = 2 - supp_phone1
                    // Same parameter and audit pattern as supp_name. Pieces are appended in this
                    // fixed block order, so the SET list follows this order whatever order the
                    // fields were edited in.
                    if (supp_phone1_changed == true)
                    {
                        sqlTemp = sqlTemp + "supp_phone1=@supp_phone1,";
                        sqlParam = new System.Data.SqlClient.SqlParameter("@supp_phone1", this.df_supp_phone1 ?? "");
                        parametriList.Add(sqlParam);

                        #region Vecchia sezione di audit
                        if (audit == true)
                        {
                            #region Audit1
                            if (audit_supplier == true)
                            {
                                if (audit_supp_phone1 == true)
                                {
                                    act = new ClsAudit_actions();
                                    act.GetRecord("act_table_name='supplier' AND act_column_name='supp_phone1'", out act);

                                    log = new ClsAudit_logs();
                                    log.log_act_key = act.act_key;
                                    if (string.IsNullOrEmpty(this.df_supp_phone1))
                                        log.log_act_type = ClsAudit_actions.Action_Types.Delete;
                                    else
                                    {
                                        if (string.IsNullOrEmpty(oldData.supp_phone1))
                                            log.log_act_type = ClsAudit_actions.Action_Types.Insert;
                                        else
                                            log.log_act_type = ClsAudit_actions.Action_Types.Update;
                                    }
                                    log.log_new_value = this.supp_phone1 ?? "";
                                    log.log_user_id = auditUserId;
                                    log.log_rec_id = campoidentity;
                                    log.log_time = DateTime.Now;

                                    auditSql.Add(log);
                                }
                            }
                            #endregion
                        }
                        #endregion
                    }
                    #endregion

                    #region CampoN = 3 - supp_phone2
                    // Example with supp_phone1 and supp_phone2 both changed: sqlTemp becomes
                    // "supp_phone1=@supp_phone1,supp_phone2=@supp_phone2," and parametriList holds
                    // the two parameters in that order.
                    if (supp_phone2_changed == true)
                    {
                        sqlTemp = sqlTemp + "supp_phone2=@supp_phone2,";
                        sqlParam = new System.Data.SqlClient.SqlParameter("@supp_phone2", this.df_supp_phone2 ?? "");
                        parametriList.Add(sqlParam);

                        #region Vecchia sezione di audit
                        if (audit == true)
                        {
                            #region Audit1
                            if (audit_supplier == true)
                            {
                                if (audit_supp_phone2 == true)
                                {
                                    act = new ClsAudit_actions();
                                    act.GetRecord("act_table_name='supplier' AND act_column_name='supp_phone2'", out act);

                                    log = new ClsAudit_logs();
                                    log.log_act_key = act.act_key;
                                    if (string.IsNullOrEmpty(this.df_supp_phone2))
                                        log.log_act_type = ClsAudit_actions.Action_Types.Delete;
                                    else
                                    {
                                        if (string.IsNullOrEmpty(oldData.supp_phone2))
                                            log.log_act_type = ClsAudit_actions.Action_Types.Insert;
                                        else
                                            log.log_act_type = ClsAudit_actions.Action_Types.Update;
                                    }
                                    log.log_new_value = this.supp_phone2 ?? "";
                                    log.log_user_id = auditUserId;
                                    log.log_rec_id = campoidentity;
                                    log.log_time = DateTime.Now;

                                    auditSql.Add(log);
                                }
                            }
                            #endregion
                        }
                        #endregion
                    }
                    #endregion

                    #region CampoN = 4 - supp_address
                    // supp_address is always written when its flag is set; its audit record is
                    // added only if audit_supp_address is also on, independently of the other
                    // columns' audit flags.
                    if (supp_address_changed == true)
                    {
                        sqlTemp = sqlTemp + "supp_address=@supp_address,";
                        sqlParam = new System.Data.SqlClient.SqlParameter("@supp_address", this.df_supp_address ?? "");
                        parametriList.Add(sqlParam);

                        #region Vecchia sezione di audit
                        if (audit == true)
                        {
                            #region Audit1
                            if (audit_supplier == true)
                            {
                                if (audit_supp_address == true)
                                {
                                    act = new ClsAudit_actions();
                                    act.GetRecord("act_table_name='supplier' AND act_column_name='supp_address'", out act);

                                    log = new ClsAudit_logs();
                                    log.log_act_key = act.act_key;
                                    if (string.IsNullOrEmpty(this.df_supp_address))
                                        log.log_act_type = ClsAudit_actions.Action_Types.Delete;
                                    else
                                    {
                                        if (string.IsNullOrEmpty(oldData.supp_address))
                                            log.log_act_type = ClsAudit_actions.Action_Types.Insert;
                                        else
                                            log.log_act_type = ClsAudit_actions.Action_Types.Update;
                                    }
                                    log.log_new_value = this.supp_address ?? "";
                                    log.log_user_id = auditUserId;
                                    log.log_rec_id = campoidentity;
                                    log.log_time = DateTime.Now;

                                    auditSql.Add(log);
                                }
                            }
                            #endregion
                        }
                        #endregion
                    }
                    #endregion

                    #region CampoN = 5 - supp_contactName
                    // Changing supp_contactName makes parametriList non-empty, which selects the
                    // parameterised NonQueryCommand overload below.
                    if (supp_contactName_changed == true)
                    {
                        sqlTemp = sqlTemp + "supp_contactName=@supp_contactName,";
                        sqlParam = new System.Data.SqlClient.SqlParameter("@supp_contactName", this.df_supp_contactName ?? "");
                        parametriList.Add(sqlParam);

                        #region Vecchia sezione di audit
                        if (audit == true)
                        {
                            #region Audit1
                            if (audit_supplier == true)
                            {
                                if (audit_supp_contactName == true)
                                {
                                    act = new ClsAudit_actions();
                                    act.GetRecord("act_table_name='supplier' AND act_column_name='supp_contactName'", out act);

                                    log = new ClsAudit_logs();
                                    log.log_act_key = act.act_key;
                                    if (string.IsNullOrEmpty(this.df_supp_contactName))
                                        log.log_act_type = ClsAudit_actions.Action_Types.Delete;
                                    else
                                    {
                                        if (string.IsNullOrEmpty(oldData.supp_contactName))
                                            log.log_act_type = ClsAudit_actions.Action_Types.Insert;
                                        else
                                            log.log_act_type = ClsAudit_actions.Action_Types.Update;
                                    }
                                    log.log_new_value = this.supp_contactName ?? "";
                                    log.log_user_id = auditUserId;
                                    log.log_rec_id = campoidentity;
                                    log.log_time = DateTime.Now;

                                    auditSql.Add(log);
                                }
                            }
                            #endregion
                        }
                        #endregion
                    }
                    #endregion

                    #region CampoN = 6 - supp_contactPhone
                    // Every changed and audited column performs its own GetRecord lookup, so an
                    // update touching n audited columns runs n lookups before the UPDATE itself.
                    if (supp_contactPhone_changed == true)
                    {
                        sqlTemp = sqlTemp + "supp_contactPhone=@supp_contactPhone,";
                        sqlParam = new System.Data.SqlClient.SqlParameter("@supp_contactPhone", this.df_supp_contactPhone ?? "");
                        parametriList.Add(sqlParam);

                        #region Vecchia sezione di audit
                        if (audit == true)
                        {
                            #region Audit1
                            if (audit_supplier == true)
                            {
                                if (audit_supp_contactPhone == true)
                                {
                                    act = new ClsAudit_actions();
                                    act.GetRecord("act_table_name='supplier' AND act_column_name='supp_contactPhone'", out act);

                                    log = new ClsAudit_logs();
                                    log.log_act_key = act.act_key;
                                    if (string.IsNullOrEmpty(this.df_supp_contactPhone))
                                        log.log_act_type = ClsAudit_actions.Action_Types.Delete;
                                    else
                                    {
                                        if (string.IsNullOrEmpty(oldData.supp_contactPhone))
                                            log.log_act_type = ClsAudit_actions.Action_Types.Insert;
                                        else
                                            log.log_act_type = ClsAudit_actions.Action_Types.Update;
                                    }
                                    log.log_new_value = this.supp_contactPhone ?? "";
                                    log.log_user_id = auditUserId;
                                    log.log_rec_id = campoidentity;
                                    log.log_time = DateTime.Now;

                                    auditSql.Add(log);
                                }
                            }
                            #endregion
                        }
                        #endregion
                    }
                    #endregion

                    #region CampoN = 7 - supp_contactAddress
                    // The old value used for the audit type comes from oldData, which is refreshed
                    // at the end of each successful Update; the comparison is therefore against
                    // the in-memory snapshot, not a fresh read of the row.
                    if (supp_contactAddress_changed == true)
                    {
                        sqlTemp = sqlTemp + "supp_contactAddress=@supp_contactAddress,";
                        sqlParam = new System.Data.SqlClient.SqlParameter("@supp_contactAddress", this.df_supp_contactAddress ?? "");
                        parametriList.Add(sqlParam);

                        #region Vecchia sezione di audit
                        if (audit == true)
                        {
                            #region Audit1
                            if (audit_supplier == true)
                            {
                                if (audit_supp_contactAddress == true)
                                {
                                    act = new ClsAudit_actions();
                                    act.GetRecord("act_table_name='supplier' AND act_column_name='supp_contactAddress'", out act);

                                    log = new ClsAudit_logs();
                                    log.log_act_key = act.act_key;
                                    if (string.IsNullOrEmpty(this.df_supp_contactAddress))
                                        log.log_act_type = ClsAudit_actions.Action_Types.Delete;
                                    else
                                    {
                                        if (string.IsNullOrEmpty(oldData.supp_contactAddress))
                                            log.log_act_type = ClsAudit_actions.Action_Types.Insert;
                                        else
                                            log.log_act_type = ClsAudit_actions.Action_Types.Update;
                                    }
                                    log.log_new_value = this.supp_contactAddress ?? "";
                                    log.log_user_id = auditUserId;
                                    log.log_rec_id = campoidentity;
                                    log.log_time = DateTime.Now;

                                    auditSql.Add(log);
                                }
                            }
                            #endregion
                        }
                        #endregion
                    }
                    #endregion

                    #region CampoN = 8 - supp_contactEmail
                    // supp_contactEmail is the last text column; its parameter, if present, is the
                    // final entry in parametriList.
                    if (supp_contactEmail_changed == true)
                    {
                        sqlTemp = sqlTemp + "supp_contactEmail=@supp_contactEmail,";
                        sqlParam = new System.Data.SqlClient.SqlParameter("@supp_contactEmail", this.df_supp_contactEmail ?? "");
                        parametriList.Add(sqlParam);

                        #region Vecchia sezione di audit
                        if (audit == true)
                        {
                            #region Audit1
                            if (audit_supplier == true)
                            {
                                if (audit_supp_contactEmail == true)
                                {
                                    act = new ClsAudit_actions();
                                    act.GetRecord("act_table_name='supplier' AND act_column_name='supp_contactEmail'", out act);

                                    log = new ClsAudit_logs();
                                    log.log_act_key = act.act_key;
                                    if (string.IsNullOrEmpty(this.df_supp_contactEmail))
                                        log.log_act_type = ClsAudit_actions.Action_Types.Delete;
                                    else
                                    {
                                        if (string.IsNullOrEmpty(oldData.supp_contactEmail))
                                            log.log_act_type = ClsAudit_actions.Action_Types.Insert;
                                        else
                                            log.log_act_type = ClsAudit_actions.Action_Types.Update;
                                    }
                                    log.log_new_value = this.supp_contactEmail ?? "";
                                    log.log_user_id = auditUserId;
                                    log.log_rec_id = campoidentity;
                                    log.log_time = DateTime.Now;

                                    auditSql.Add(log);
                                }
                            }
                            #endregion
                        }
                        #endregion
                    }
                    #endregion

                    #region CampoN = 9 - supp_active
                    // supp_active is written into the SQL like supp_id. For its audit type, a new
                    // value whose text is "0" is logged as Delete, and otherwise an old value
                    // whose text is "0" is logged as Insert.
                    if (supp_active_changed == true)
                    {
                        sqlTemp = sqlTemp + "supp_active=N'" + this.df_supp_active.ToString() + "',";

                        #region Vecchia sezione di audit
                        if (audit == true)
                        {
                            #region Audit1
                            if (audit_supplier == true)
                            {
                                if (audit_supp_active == true)
                                {
                                    act = new ClsAudit_actions();
                                    act.GetRecord("act_table_name='supplier' AND act_column_name='supp_active'", out act);

                                    log = new ClsAudit_logs();
                                    log.log_act_key = act.act_key;
                                    if (this.df_supp_active.ToString() == "0")
                                        log.log_act_type = ClsAudit_actions.Action_Types.Delete;
                                    else
                                    {
                                        if (oldData.supp_active.ToString() == "0")
                                            log.log_act_type = ClsAudit_actions.Action_Types.Insert;
                                        else
                                            log.log_act_type = ClsAudit_actions.Action_Types.Update;
                                    }
                                    log.log_new_value = this.supp_active.ToString();
                                    log.log_user_id = auditUserId;
                                    log.log_rec_id = campoidentity;
                                    log.log_time = DateTime.Now;

                                    auditSql.Add(log);
                                }
                            }
                            #endregion
                        }
                        #endregion
                    }
                    #endregion


                    #region finale
                    //if string empty, return
                    if (sqlTemp == "")
                        return true;

                    // Reached only when at least one column changed; with no changes the method
                    // has already returned true without touching the database, oldData, the change
                    // flags, replication or audit. Example: only supp_name and supp_active (new
                    // value 1) changed gives "UPDATE [supplier] SET
                    // supp_name=@supp_name,supp_active=N'1',", and the comma check that follows
                    // drops the final comma.
                    stringaSql += sqlTemp;

                    //togliamo l'ultima virgola
                    if (stringaSql[stringaSql.Length - 1] == ',')
                        stringaSql = stringaSql.Substring(0, stringaSql.Length - 1);

                    // Uses the same append-then-trim of ' AND ' as DeleteSqlCommands, matching on
                    // df_supp_id. With df_supp_id 7, the statement from the example above ends in
                    // " WHERE supp_id='7'".
                    string whereCond = " WHERE ";
                    whereCond = whereCond + "supp_id='" + this.df_supp_id.ToString() + "'" + " AND ";

                    //togliamo 5 posti,dopo AND aver considerato gli spazi prima e dopo.
                    whereCond = whereCond.Substring(0, whereCond.Length - 5);

                    //eseguo la query finale
                    stringaSql += whereCond;

                    // The parameterless overload is used only when every changed column was
                    // written in as a literal. Either call returning false is turned into an
                    // exception, so it goes through the same catch handling as any other failure.
                    if (parametriList.Count == 0)
                    {
                        if (!ClsValdaren_db1.sqlEngine.NonQueryCommand(stringaSql))
                            throw new Exception("Error in Update function");
                    }
                    else if (!ClsValdaren_db1.sqlEngine.NonQueryCommand(stringaSql, parametriList))
                        throw new Exception("Error in Update function");
                    #endregion



                    // Runs only after the UPDATE succeeded. oldData takes the current values, so
                    // the next Update's Insert/Update/Delete choice compares against what was just
                    // written.
                    oldData.supp_id = supp_id;
                    oldData.supp_name = supp_name;
                    oldData.supp_phone1 = supp_phone1;
                    oldData.supp_phone2 = supp_phone2;
                    oldData.supp_address = supp_address;
                    oldData.supp_contactName = supp_contactName;
                    oldData.supp_contactPhone = supp_contactPhone;
                    oldData.supp_contactAddress = supp_contactAddress;
                    oldData.supp_contactEmail = supp_contactEmail;
                    oldData.supp_active = supp_active;
                    // With the flags cleared, a repeated Update without edits finds sqlTemp empty
                    // and returns at once.
                    ResetChangesFlags(); //resetto il changelog



                    // Replication repeats the exact statement text and, when present, the same
                    // parameter list. It runs after the local update, so only statements that
                    // succeeded locally are replicated.
                    if (ClsValdaren_db1.replicationActive == true)
                        if (ClsSupplier.replicationActive == true)
                            if (parametriList.Count == 0)
                                ClsValdaren_db1.Replicate(stringaSql);
                            else
                                ClsValdaren_db1.Replicate(stringaSql, parametriList);

                    #region Scrittura Audit
                    foreach (ClsAudit_logs tmpRecord in auditSql)
                    {
                        // Application.DoEvents lets the Windows Forms message loop process pending
                        // messages between audit writes. If a write throws, the update, state
                        // reset and replication above have already happened, yet the method still
                        // returns false or rethrows.
                        Application.DoEvents();
                        tmpRecord.Add();
                    }
                    #endregion


                    // true here means the row update, the replication step and every audit write
                    // finished.
                    return true;
                }
                catch (Exception ex)
                {
                    // Same debug handling as DeleteSqlCommands. An exception raised before the
                    // UPDATE ran leaves oldData and the change flags as they were, so calling
                    // Update again resends the same columns.
                    if (debugMode == true)
                        MessageBox.Show(ex.Message);

                    if (debugExceptionsMode == true)
                        throw ex;

                    return false;
                }
            }
        }
    }
}
