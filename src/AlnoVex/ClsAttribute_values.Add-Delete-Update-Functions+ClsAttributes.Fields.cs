/*
 * Persists Attribute_values rows through SQL text built from per-column change flags. Add, Update
 * and Delete run their statement at once through sqlEngine, while the SqlCommands variants only
 * append the statement and its parameter list to caller-owned parallel lists for a later batch.
 * Each write queues one audit log per column when the global, table and column audit switches all
 * hold, and repeats the statement for replication when both replication flags are set. The static
 * Functions read rows back into instances, copying each value into oldData and clearing the change
 * flags, which is the state Update later compares against.
 */
using System;
using System.Data;
using GenericDBEngine;
using System.Windows.Forms;
using System.Collections;
using System.Data.SqlClient;
using System.Data.Sql;

namespace AlnoVex
{
  public static partial class ClsValdaren_db1
  {
     //-----------------------------------------------------
    public partial class ClsAttribute_values
    {
      /// <summary>
      /// Exposes each column name of Attribute_values as a read-only string, for use when building
      /// the condition text passed to the Functions readers.
      /// </summary>
      public static class Column_Names
      {
        /// <summary>
        /// Each property returns the same literal column name that the SQL built below uses.
        /// </summary>
        public static string av_id { get { return "av_id"; } }
        public static string av_attributeId { get { return "av_attributeId"; } }
        public static string av_name { get { return "av_name"; } }
      };
      //------------------------------
      public static bool audit_Attribute_values = true;
      /// <summary>
      /// Table-level replication switch shared by every instance. Statements are replicated only
      /// when it and ClsValdaren_db1.replicationActive are both true.
      /// </summary>
      public static bool replicationActive = true;
      //----------------------------------------
      private class OldData
      {
        /// <summary>
        /// Snapshot of the values the instance last loaded or saved. The ids start at 0 and av_name
        /// at null. Update tests these against 0, or against null and empty, to tell an audit
        /// Insert from an Update.
        /// </summary>
        public long av_id = 0;
        public long av_attributeId = 0;
        public string av_name;
        public OldData() { }
      };
      public bool Add()
      {
        string sqlString = ""; string fieldsString = ""; string valuesString = "";
        //put all audit actions into ArrayList
        ClsAudit_actions tempAudit_actions;
        // Audit logs are only collected here and written after the INSERT succeeds, so a failed
        // insert leaves no log rows behind.
        ClsAudit_logs tempAudit_logs; ArrayList tempAudit_logsArrayList = new ArrayList();
        //add all row parameters to array list
        SqlParameter tempParam;
        // Holds the SqlParameters for the statement. Only av_name is bound as a parameter, so this
        // list ends up with zero or one entry.
        ArrayList tempArrayList = new ArrayList();
        //--------------
        try
        {

          if (av_id_changed)
          {
            // Numeric values go into the SQL text as N'...' literals rather than as parameters,
            // each followed by a comma that is trimmed later.
            fieldsString += "av_id" + ","; valuesString += "N'" + av_id.ToString() + "'" + ",";
            // A log is queued only when the global audit switch, the table switch
            // audit_Attribute_values and the per-column switch all hold. The repeated changed test
            // is always true inside this block.
            if (av_id_changed)
              if (ClsValdaren_db1.audit)
                if (ClsAttribute_values.audit_Attribute_values)
                  if (audit_av_id)
                  {
                    tempAudit_actions = new ClsAudit_actions();
                    // Looks up the audit action row for this table and column. Its act_key ties
                    // the log entry to the column, and the out argument replaces the instance
                    // created on the line above.
                    tempAudit_actions.GetRecord("act_table_name='Attribute_values' AND act_column_name='av_id'", out tempAudit_actions);
                    tempAudit_logs = new ClsAudit_logs();
                    tempAudit_logs.log_act_key = tempAudit_actions.act_key;
                    // Every log queued by Add is typed as an Insert, whatever the column.
                    tempAudit_logs.log_act_type = (int)ClsAudit.clsAudit_Activity_Type.Insert;
                    tempAudit_logs.log_new_value = av_id.ToString();
                    tempAudit_logs.log_user_id = ClsValdaren_db1.auditUserId;
                    tempAudit_logs.log_time = DateTime.Now;
                    tempAudit_logsArrayList.Add(tempAudit_logs);
                  }
          }
          if (av_attributeId_changed)
          {
            fieldsString += "av_attributeId" + ","; valuesString += "N'" + av_attributeId.ToString() + "'" + ",";
            if (av_attributeId_changed)
              if (ClsValdaren_db1.audit)
                if (ClsAttribute_values.audit_Attribute_values)
                  if (audit_av_attributeId)
                  {
                    tempAudit_actions = new ClsAudit_actions();
                    tempAudit_actions.GetRecord("act_table_name='Attribute_values' AND act_column_name='av_attributeId'", out tempAudit_actions);
                    tempAudit_logs = new ClsAudit_logs();
                    tempAudit_logs.log_act_key = tempAudit_actions.act_key;
                    tempAudit_logs.log_act_type = (int)ClsAudit.clsAudit_Activity_Type.Insert;
                    tempAudit_logs.log_new_value = av_attributeId.ToString();
                    tempAudit_logs.log_user_id = ClsValdaren_db1.auditUserId;
                    tempAudit_logs.log_time = DateTime.Now;
                    tempAudit_logsArrayList.Add(tempAudit_logs);
                  }
          }
          if (av_name_changed)
          {
            fieldsString += "av_name" + ","; valuesString += "@av_name" + ",";
            // av_name is bound as @av_name, and a null name is sent as an empty string, so the
            // column receives "" rather than NULL.
            tempParam = new SqlParameter("@av_name", av_name ?? ""); tempArrayList.Add(tempParam);
            if (av_name_changed)
              if (ClsValdaren_db1.audit)
                if (ClsAttribute_values.audit_Attribute_values)
                  if (audit_av_name)
                  {
                    tempAudit_actions = new ClsAudit_actions();
                    tempAudit_actions.GetRecord("act_table_name='Attribute_values' AND act_column_name='av_name'", out tempAudit_actions);
                    tempAudit_logs = new ClsAudit_logs();
                    tempAudit_logs.log_act_key = tempAudit_actions.act_key;
                    tempAudit_logs.log_act_type = (int)ClsAudit.clsAudit_Activity_Type.Insert;
                    tempAudit_logs.log_new_value = av_name ?? "";
                    tempAudit_logs.log_user_id = ClsValdaren_db1.auditUserId;
                    tempAudit_logs.log_time = DateTime.Now;
                    tempAudit_logsArrayList.Add(tempAudit_logs);
                  }
          }
          //----------------------------
          if (fieldsString == "")
            return true;
          // Every field and every value was appended with a trailing comma, so one character is
          // cut from each list before they are joined into the statement.
          fieldsString = fieldsString.Substring(0, fieldsString.Length - 1);
          valuesString = valuesString.Substring(0, valuesString.Length - 1);
          //--------------------------------
          sqlString = "INSERT INTO [Attribute_values] (" + fieldsString + ") VALUES (" + valuesString + ")";
          // Picks the NonQueryCommand overload by whether any parameter was bound, that is,
          // whether av_name was part of the insert. A false result is turned into an exception so
          // that the catch block handles it.
          if (tempArrayList.Count == 0)
          { if (!sqlEngine.NonQueryCommand(sqlString)) throw new Exception("Error in Add function, can not execute sql statement");}
          else
            if (!sqlEngine.NonQueryCommand(sqlString, tempArrayList)) throw new Exception("Error in Add function, can not execute sql statement");
          //--------------------------------
          // upade old data with the new data after Add Operation
          oldData.av_id = av_id;

          // After a successful insert the snapshot matches the saved values, so a later Update
          // compares against them. This is done before ResetChangesFlags clears the flags.
          oldData.av_attributeId = av_attributeId;

          oldData.av_name = av_name;

          //--------------------------------
          ResetChangesFlags();
          //----------------
          if (ClsValdaren_db1.replicationActive && replicationActive)
            if (tempArrayList.Count == 0)
              ClsValdaren_db1.Replicate(sqlString);
            else
              ClsValdaren_db1.Replicate(sqlString, tempArrayList);
          //--------------------
          foreach (ClsAudit_logs clsAudit_Logs in tempAudit_logsArrayList)
          {
            // Lets the Windows Forms message loop process pending messages before each audit log
            // write.
            Application.DoEvents();
            // The record id is read from df_av_id at write time, after the row exists, rather than
            // when the log was queued.
            clsAudit_Logs.log_rec_id = df_av_id;
            clsAudit_Logs.Add();
          }
          return true;
        }
        catch (Exception ex)
        {
          // Error policy used by every method here: debugMode shows the message,
          // debugExceptionsMode rethrows, and otherwise the caller only sees false.
          if (ClsValdaren_db1.debugMode) MessageBox.Show(ex.Message);
          if (ClsValdaren_db1.debugExceptionsMode) throw ex;
          return false;
        }
      }
      /// <summary>
      /// Uses the same INSERT and audit logic as Add, but runs nothing. The statement goes onto
      /// transactions and its parameter ArrayList onto parameters at the same index, keeping the
      /// two lists aligned for whoever executes them. Replication statements and then the audit log
      /// inserts are appended after it, in that order. oldData and the change flags are updated
      /// now, so the instance treats the values as saved from queue time on.
      /// </summary>
      public bool AddSqlCommands(ref ArrayList transactions, ref ArrayList parameters)
      {
        string sqlString = ""; string fieldsString = ""; string valuesString = "";
        //put all audit actions into ArrayList
        ClsAudit_actions tempAudit_actions;
        // Logs are collected here and appended to the batch only after the INSERT and its
        // replication commands.
        ClsAudit_logs tempAudit_logs; ArrayList tempAudit_logsArrayList = new ArrayList();
        //add all row parameters to array list
        SqlParameter tempParam;
        ArrayList tempArrayList = new ArrayList();
        //--------------
        try
        {

          if (av_id_changed)
          {
            fieldsString += "av_id" + ","; valuesString += "N'" + av_id.ToString() + "'" + ",";
            if (av_id_changed)
              if (ClsValdaren_db1.audit)
                if (ClsAttribute_values.audit_Attribute_values)
                  if (audit_av_id)
                  {
                    tempAudit_actions = new ClsAudit_actions();
                    tempAudit_actions.GetRecord("act_table_name='Attribute_values' AND act_column_name='av_id'", out tempAudit_actions);
                    tempAudit_logs = new ClsAudit_logs();
                    tempAudit_logs.log_act_key = tempAudit_actions.act_key;
                    tempAudit_logs.log_act_type = (int)ClsAudit.clsAudit_Activity_Type.Insert;
                    tempAudit_logs.log_new_value = av_id.ToString();
                    tempAudit_logs.log_user_id = ClsValdaren_db1.auditUserId;
                    tempAudit_logs.log_time = DateTime.Now;
                    tempAudit_logsArrayList.Add(tempAudit_logs);
                  }
          }
          if (av_attributeId_changed)
          {
            fieldsString += "av_attributeId" + ","; valuesString += "N'" + av_attributeId.ToString() + "'" + ",";
            if (av_attributeId_changed)
              if (ClsValdaren_db1.audit)
                if (ClsAttribute_values.audit_Attribute_values)
                  if (audit_av_attributeId)
                  {
                    tempAudit_actions = new ClsAudit_actions();
                    tempAudit_actions.GetRecord("act_table_name='Attribute_values' AND act_column_name='av_attributeId'", out tempAudit_actions);
                    tempAudit_logs = new ClsAudit_logs();
                    tempAudit_logs.log_act_key = tempAudit_actions.act_key;
                    tempAudit_logs.log_act_type = (int)ClsAudit.clsAudit_Activity_Type.Insert;
                    tempAudit_logs.log_new_value = av_attributeId.ToString();
                    tempAudit_logs.log_user_id = ClsValdaren_db1.auditUserId;
                    tempAudit_logs.log_time = DateTime.Now;
                    tempAudit_logsArrayList.Add(tempAudit_logs);
                  }
          }
          if (av_name_changed)
          {
            fieldsString += "av_name" + ","; valuesString += "@av_name" + ",";
            tempParam = new SqlParameter("@av_name", av_name ?? ""); tempArrayList.Add(tempParam);
            if (av_name_changed)
              if (ClsValdaren_db1.audit)
                if (ClsAttribute_values.audit_Attribute_values)
                  if (audit_av_name)
                  {
                    tempAudit_actions = new ClsAudit_actions();
                    tempAudit_actions.GetRecord("act_table_name='Attribute_values' AND act_column_name='av_name'", out tempAudit_actions);
                    tempAudit_logs = new ClsAudit_logs();
                    tempAudit_logs.log_act_key = tempAudit_actions.act_key;
                    tempAudit_logs.log_act_type = (int)ClsAudit.clsAudit_Activity_Type.Insert;
                    tempAudit_logs.log_new_value = av_name ?? "";
                    tempAudit_logs.log_user_id = ClsValdaren_db1.auditUserId;
                    tempAudit_logs.log_time = DateTime.Now;
                    tempAudit_logsArrayList.Add(tempAudit_logs);
                  }
          }
          //----------------------------
          if (fieldsString == "")
            return true;
          // Same trailing-comma trim as Add, so the field and value lists line up one to one.
          fieldsString = fieldsString.Substring(0, fieldsString.Length - 1);
          valuesString = valuesString.Substring(0, valuesString.Length - 1);
          //--------------------------------
          sqlString = "INSERT INTO [Attribute_values] (" + fieldsString + ") VALUES (" + valuesString + ")";
          // A parameter list is added even when empty, so parameters keeps exactly one entry for
          // each entry in transactions.
          transactions.Add(sqlString); parameters.Add(tempArrayList);
          //--------------------------------
          // upade old data with the new data after Add Operation
          oldData.av_id = av_id;

          oldData.av_attributeId = av_attributeId;

          oldData.av_name = av_name;

          //--------------------------------
          ResetChangesFlags();
          //----------------
          if (ClsValdaren_db1.replicationActive && replicationActive)
            if (tempArrayList.Count == 0)
              ClsValdaren_db1.ReplicateSqlCommands(sqlString, ref transactions, ref parameters);
            else
              ClsValdaren_db1.ReplicateSqlCommands(sqlString, tempArrayList, ref transactions, ref parameters);
          //--------------------
          foreach (ClsAudit_logs clsAudit_Logs in tempAudit_logsArrayList)
          {
            Application.DoEvents();
            clsAudit_Logs.log_rec_id = df_av_id;
            // Each audit log appends its own INSERT to the same lists instead of writing
            // immediately, with log_rec_id taken from df_av_id.
            clsAudit_Logs.AddSqlCommands(ref transactions, ref parameters);
          }
          return true;
        }
        catch (Exception ex)
        {
          if (ClsValdaren_db1.debugMode) MessageBox.Show(ex.Message);
          if (ClsValdaren_db1.debugExceptionsMode) throw ex;
          return false;
        }
      }
      /// <summary>
      /// Deletes the row whose av_id matches the instance and runs the statement at once. Audit
      /// logs are prepared before the DELETE, one per column whose audit switch is on, regardless
      /// of change flags. Each log has an empty new value and av_id as record id, and is written
      /// only if the DELETE succeeds.
      /// </summary>
      public bool Delete()
      {
        ClsAudit_actions tempAudit_actions;
        ClsAudit_logs tempAudit_logs; ArrayList tempAudit_logsArrayList = new ArrayList();
        long tempRec_Id = 0;
        // The key is captured first so that every queued log carries the id of the row being
        // removed.
        tempRec_Id = av_id;

        if (ClsValdaren_db1.audit)
          if (ClsAttribute_values.audit_Attribute_values)
            if (audit_av_id)
            {

              tempAudit_actions = new ClsAudit_actions();
              tempAudit_actions.GetRecord("act_table_name='Attribute_values' AND act_column_name='av_id'", out tempAudit_actions);
              tempAudit_logs = new ClsAudit_logs();
              tempAudit_logs.log_act_key = tempAudit_actions.act_key;
              // Every log built by Delete is typed as a Delete, and its empty new value records
              // that the column no longer holds anything.
              tempAudit_logs.log_act_type = (int)ClsAudit.clsAudit_Activity_Type.Delete;
              tempAudit_logs.log_user_id = ClsValdaren_db1.auditUserId;
              tempAudit_logs.log_new_value = "";
              tempAudit_logs.log_time = DateTime.Now;
              tempAudit_logs.log_rec_id = tempRec_Id;
              tempAudit_logsArrayList.Add(tempAudit_logs);
            }
        if (ClsValdaren_db1.audit)
          if (ClsAttribute_values.audit_Attribute_values)
            if (audit_av_attributeId)
            {

              tempAudit_actions = new ClsAudit_actions();
              tempAudit_actions.GetRecord("act_table_name='Attribute_values' AND act_column_name='av_attributeId'", out tempAudit_actions);
              tempAudit_logs = new ClsAudit_logs();
              tempAudit_logs.log_act_key = tempAudit_actions.act_key;
              tempAudit_logs.log_act_type = (int)ClsAudit.clsAudit_Activity_Type.Delete;
              tempAudit_logs.log_user_id = ClsValdaren_db1.auditUserId;
              tempAudit_logs.log_new_value = "";
              tempAudit_logs.log_time = DateTime.Now;
              tempAudit_logs.log_rec_id = tempRec_Id;
              tempAudit_logsArrayList.Add(tempAudit_logs);
            }
        if (ClsValdaren_db1.audit)
          if (ClsAttribute_values.audit_Attribute_values)
            if (audit_av_name)
            {

              tempAudit_actions = new ClsAudit_actions();
              tempAudit_actions.GetRecord("act_table_name='Attribute_values' AND act_column_name='av_name'", out tempAudit_actions);
              tempAudit_logs = new ClsAudit_logs();
              tempAudit_logs.log_act_key = tempAudit_actions.act_key;
              tempAudit_logs.log_act_type = (int)ClsAudit.clsAudit_Activity_Type.Delete;
              tempAudit_logs.log_user_id = ClsValdaren_db1.auditUserId;
              tempAudit_logs.log_new_value = "";
              tempAudit_logs.log_time = DateTime.Now;
              tempAudit_logs.log_rec_id = tempRec_Id;
              tempAudit_logsArrayList.Add(tempAudit_logs);
            }
        // The key is compared as a quoted literal, and the string is built with a trailing " AND "
        // that the next line removes.
        string sqlString = "DELETE FROM [Attribute_values] WHERE av_id='" + av_id.ToString() + "'" + " AND ";
        // Cuts the five characters of " AND ". For av_id 7 this leaves DELETE FROM
        // [Attribute_values] WHERE av_id='7'.
        sqlString = sqlString.Substring(0, sqlString.Length - 5);
        try
        {
          // The change flags are cleared, the statement replicated and the logs written only after
          // the DELETE succeeds. oldData keeps the removed row's values.
          if (!sqlEngine.NonQueryCommand(sqlString)) throw new Exception("Error in Delete function");
          //----------------
          ResetChangesFlags();
          //----------------
          if (ClsValdaren_db1.replicationActive && replicationActive)
            ClsValdaren_db1.Replicate(sqlString);
          //--------------------
          foreach (ClsAudit_logs clsAudit_Logs in tempAudit_logsArrayList)
          {
            Application.DoEvents();
            // log_rec_id was already set when each log was built, so this loop only writes them.
            clsAudit_Logs.Add();
          }
          return true;
        }
        catch (Exception ex)
        {
          if (ClsValdaren_db1.debugMode) MessageBox.Show(ex.Message);
          if (ClsValdaren_db1.debugExceptionsMode) throw ex;
          return false;
        }
      }
      /// <summary>
      /// Queues the same DELETE as Delete onto transactions, followed by any replication statements
      /// and then the audit log inserts. Nothing is executed here, and the change flags are left as
      /// they are.
      /// </summary>
      public bool DeleteSqlCommands(ref ArrayList transactions, ref ArrayList parameters)
      {
        ClsAudit_actions tempAudit_actions;
        ClsAudit_logs tempAudit_logs; ArrayList tempAudit_logsArrayList = new ArrayList();
        long tempRec_Id = 0;
        tempRec_Id = av_id;

        if (ClsValdaren_db1.audit)
          if (ClsAttribute_values.audit_Attribute_values)
            if (audit_av_id)
            {

              tempAudit_actions = new ClsAudit_actions();
              tempAudit_actions.GetRecord("act_table_name='Attribute_values' AND act_column_name='av_id'", out tempAudit_actions);
              tempAudit_logs = new ClsAudit_logs();
              tempAudit_logs.log_act_key = tempAudit_actions.act_key;
              tempAudit_logs.log_act_type = (int)ClsAudit.clsAudit_Activity_Type.Delete;
              tempAudit_logs.log_user_id = ClsValdaren_db1.auditUserId;
              tempAudit_logs.log_new_value = "";
              tempAudit_logs.log_time = DateTime.Now;
              tempAudit_logs.log_rec_id = tempRec_Id;
              tempAudit_logsArrayList.Add(tempAudit_logs);
            }
        if (ClsValdaren_db1.audit)
          if (ClsAttribute_values.audit_Attribute_values)
            if (audit_av_attributeId)
            {

              tempAudit_actions = new ClsAudit_actions();
              tempAudit_actions.GetRecord("act_table_name='Attribute_values' AND act_column_name='av_attributeId'", out tempAudit_actions);
              tempAudit_logs = new ClsAudit_logs();
              tempAudit_logs.log_act_key = tempAudit_actions.act_key;
              tempAudit_logs.log_act_type = (int)ClsAudit.clsAudit_Activity_Type.Delete;
              tempAudit_logs.log_user_id = ClsValdaren_db1.auditUserId;
              tempAudit_logs.log_new_value = "";
              tempAudit_logs.log_time = DateTime.Now;
              tempAudit_logs.log_rec_id = tempRec_Id;
              tempAudit_logsArrayList.Add(tempAudit_logs);
            }
        if (ClsValdaren_db1.audit)
          if (ClsAttribute_values.audit_Attribute_values)
            if (audit_av_name)
            {

              tempAudit_actions = new ClsAudit_actions();
              tempAudit_actions.GetRecord("act_table_name='Attribute_values' AND act_column_name='av_name'", out tempAudit_actions);
              tempAudit_logs = new ClsAudit_logs();
              tempAudit_logs.log_act_key = tempAudit_actions.act_key;
              tempAudit_logs.log_act_type = (int)ClsAudit.clsAudit_Activity_Type.Delete;
              tempAudit_logs.log_user_id = ClsValdaren_db1.auditUserId;
              tempAudit_logs.log_new_value = "";
              tempAudit_logs.log_time = DateTime.Now;
              tempAudit_logs.log_rec_id = tempRec_Id;
              tempAudit_logsArrayList.Add(tempAudit_logs);
            }
        string sqlString = "DELETE FROM [Attribute_values] WHERE av_id='" + av_id.ToString() + "'" + " AND ";
        sqlString = sqlString.Substring(0, sqlString.Length - 5);
        try
        {
          transactions.Add(sqlString);
          // The DELETE binds no parameters, but an empty list is still added so that transactions
          // and parameters keep matching indexes.
          parameters.Add(new ArrayList());
          //----------------
          if (ClsValdaren_db1.replicationActive && replicationActive)
            ClsValdaren_db1.ReplicateSqlCommands(sqlString, ref transactions, ref parameters);
          //--------------------
          foreach (ClsAudit_logs clsAudit_Logs in tempAudit_logsArrayList)
          {
            // Each log appends its INSERT after the DELETE and its replication copies, so the
            // audit rows are saved only if the caller runs the whole batch.
            clsAudit_Logs.AddSqlCommands(ref transactions, ref parameters);
          }
          return true;
        }
        catch (Exception ex)
        {
          if (ClsValdaren_db1.debugMode) MessageBox.Show(ex.Message);
          if (ClsValdaren_db1.debugExceptionsMode) throw ex;
          return false;
        }
      }
      /// <summary>
      /// Builds an UPDATE whose SET clause lists only changed columns and whose WHERE clause picks
      /// the row by df_av_id, then runs it. The SET values and the audit action choice read the df_
      /// fields, while each log's new value reads the matching av_ property. Returns true without
      /// any database call when no column changed.
      /// </summary>
      public bool Update()
      {
        string sqlString = "UPDATE [Attribute_values] SET ";
        ClsAudit_actions tempAudit_actions;
        ClsAudit_logs tempAudit_logs; ArrayList tempAudit_logsArrayList = new ArrayList();
        long tempRec_Id = 0;
        // df_av_id serves both as the WHERE key and as the record id on every log this method
        // queues.
        tempRec_Id = df_av_id;

        //add all row parameters to array list
        SqlParameter tempParam;
        ArrayList tempArrayList = new ArrayList();
        //--------------------------
        try
        {
          string updateString = "", whereString;
          //------------------
          if (av_id_changed)
          {
            // The new key value is written as a quoted literal built from df_av_id, followed by a
            // comma that is trimmed after the loop over columns.
            updateString += "av_id" + "=" + "N'" + df_av_id.ToString() + "'" + ",";
            if (av_id_changed)
              if (ClsValdaren_db1.audit)
                if (ClsAttribute_values.audit_Attribute_values)
                  if (audit_av_id)
                  {
                    tempAudit_actions = new ClsAudit_actions();
                    tempAudit_actions.GetRecord("act_table_name='Attribute_values' AND act_column_name='av_id'", out tempAudit_actions);
                    tempAudit_logs = new ClsAudit_logs();
                    tempAudit_logs.log_act_key = tempAudit_actions.act_key;
                    // Chooses the log action from the values. A new value of 0 logs a Delete, an
                    // old snapshot value of 0 logs an Insert, and anything else logs an Update.
                    // Example: oldData.av_id 0 and df_av_id 12 give Insert, while 12 going to 0
                    // gives Delete.
                    if (df_av_id.ToString() == "0")
                      tempAudit_logs.log_act_type = (int)ClsAudit.clsAudit_Activity_Type.Delete;
                    else
                      if (oldData.av_id.ToString() == "0")
                      tempAudit_logs.log_act_type = (int)ClsAudit.clsAudit_Activity_Type.Insert;
                    else
                      tempAudit_logs.log_act_type = (int)ClsAudit.clsAudit_Activity_Type.Update;
                    // The logged new value is read from av_id, while the SET clause and the action
                    // choice above read df_av_id.
                    tempAudit_logs.log_new_value = av_id.ToString();
                    tempAudit_logs.log_user_id = ClsValdaren_db1.auditUserId;
                    tempAudit_logs.log_rec_id = tempRec_Id;
                    tempAudit_logs.log_time = DateTime.Now;
                    tempAudit_logsArrayList.Add(tempAudit_logs);
                  }
          }
          if (av_attributeId_changed)
          {
            updateString += "av_attributeId" + "=" + "N'" + df_av_attributeId.ToString() + "'" + ",";
            if (av_attributeId_changed)
              if (ClsValdaren_db1.audit)
                if (ClsAttribute_values.audit_Attribute_values)
                  if (audit_av_attributeId)
                  {
                    tempAudit_actions = new ClsAudit_actions();
                    tempAudit_actions.GetRecord("act_table_name='Attribute_values' AND act_column_name='av_attributeId'", out tempAudit_actions);
                    tempAudit_logs = new ClsAudit_logs();
                    tempAudit_logs.log_act_key = tempAudit_actions.act_key;
                    // Same rule as for av_id. Example: oldData.av_attributeId 3 and
                    // df_av_attributeId 8 give Update, and an old value of 0 gives Insert.
                    if (df_av_attributeId.ToString() == "0")
                      tempAudit_logs.log_act_type = (int)ClsAudit.clsAudit_Activity_Type.Delete;
                    else
                      if (oldData.av_attributeId.ToString() == "0")
                      tempAudit_logs.log_act_type = (int)ClsAudit.clsAudit_Activity_Type.Insert;
                    else
                      tempAudit_logs.log_act_type = (int)ClsAudit.clsAudit_Activity_Type.Update;
                    tempAudit_logs.log_new_value = av_attributeId.ToString();
                    tempAudit_logs.log_user_id = ClsValdaren_db1.auditUserId;
                    tempAudit_logs.log_rec_id = tempRec_Id;
                    tempAudit_logs.log_time = DateTime.Now;
                    tempAudit_logsArrayList.Add(tempAudit_logs);
                  }
          }
          if (av_name_changed)
          {
            updateString += "av_name" + "=" + "@av_name" + ",";
            // The parameter takes df_av_name, and a null value is sent as an empty string.
            tempParam = new SqlParameter("@av_name", df_av_name ?? ""); tempArrayList.Add(tempParam);
            if (av_name_changed)
              if (ClsValdaren_db1.audit)
                if (ClsAttribute_values.audit_Attribute_values)
                  if (audit_av_name)
                  {
                    tempAudit_actions = new ClsAudit_actions();
                    tempAudit_actions.GetRecord("act_table_name='Attribute_values' AND act_column_name='av_name'", out tempAudit_actions);
                    tempAudit_logs = new ClsAudit_logs();
                    tempAudit_logs.log_act_key = tempAudit_actions.act_key;
                    // For the name, null or empty plays the role that 0 plays for the ids. An
                    // empty new name logs Delete, and an empty old name logs Insert. Example: old
                    // "Red" and new "" give Delete.
                    if (df_av_name == null || df_av_name.ToString() == "")
                      tempAudit_logs.log_act_type = (int)ClsAudit.clsAudit_Activity_Type.Delete;
                    else
                      if (oldData.av_name == null || oldData.av_name.ToString() == "")
                      tempAudit_logs.log_act_type = (int)ClsAudit.clsAudit_Activity_Type.Insert;
                    else
                      tempAudit_logs.log_act_type = (int)ClsAudit.clsAudit_Activity_Type.Update;
                    tempAudit_logs.log_new_value = av_name ?? "";
                    tempAudit_logs.log_user_id = ClsValdaren_db1.auditUserId;
                    tempAudit_logs.log_rec_id = tempRec_Id;
                    tempAudit_logs.log_time = DateTime.Now;
                    tempAudit_logsArrayList.Add(tempAudit_logs);
                  }
          }
          //-----------------------------
          if (updateString == "")
            return true;
          sqlString += updateString;
          // updateString always ends with a comma, so this test always trims one character. For
          // example "... SET av_name=@av_name," becomes "... SET av_name=@av_name".
          if (sqlString[sqlString.Length - 1] == ',') sqlString = sqlString.Substring(0, sqlString.Length - 1);
          //-------------------
          whereString = " WHERE ";

          // Appends the key and a trailing " AND " that the next line removes, giving " WHERE
          // av_id='9'" for df_av_id 9.
          whereString += "av_id='" + df_av_id.ToString() + "'" + " AND ";

          whereString = whereString.Substring(0, whereString.Length - 5);
          sqlString += whereString;
          //--------------------------
          if (tempArrayList.Count == 0)
          { if (!sqlEngine.NonQueryCommand(sqlString)) throw new Exception("Error in Update function");}
          else
            if (!sqlEngine.NonQueryCommand(sqlString, tempArrayList)) throw new Exception("Error in Update function");
          //--------------------------------
          // upade old data with the new data after Update Operation
          oldData.av_id = av_id;

          // The snapshot takes the av_ values after the update, and the next Update uses them to
          // tell Insert from Update in its audit logs.
          oldData.av_attributeId = av_attributeId;

          oldData.av_name = av_name;

          //----------------
          ResetChangesFlags();
          //--------------------------------
          if (ClsValdaren_db1.replicationActive && replicationActive)
            if (tempArrayList.Count == 0)
              ClsValdaren_db1.Replicate(sqlString);
            else
              ClsValdaren_db1.Replicate(sqlString, tempArrayList);
          //--------------------
          foreach (ClsAudit_logs clsAudit_Logs in tempAudit_logsArrayList)
          {
            Application.DoEvents();
            // Logs already carry log_rec_id from df_av_id, so they are written exactly as built.
            clsAudit_Logs.Add();
          }
          return true;
        }
        catch (Exception ex)
        {
          if (ClsValdaren_db1.debugMode) MessageBox.Show(ex.Message);
          if (ClsValdaren_db1.debugExceptionsMode) throw ex;
          return false;
        }
      }
      /// <summary>
      /// Uses the same UPDATE and audit logic as Update, but nothing runs here. The statement, its
      /// replication copies and the audit inserts are appended to transactions and parameters in
      /// that order. oldData and the change flags are updated at queue time, before the batch
      /// executes.
      /// </summary>
      public bool UpdateSqlCommands(ref ArrayList transactions, ref ArrayList parameters)
      {
        string sqlString = "UPDATE [Attribute_values] SET ";
        ClsAudit_actions tempAudit_actions;
        ClsAudit_logs tempAudit_logs; ArrayList tempAudit_logsArrayList = new ArrayList();
        long tempRec_Id = 0;
        tempRec_Id = df_av_id;

        //add all row parameters to array list
        SqlParameter tempParam;
        ArrayList tempArrayList = new ArrayList();
        //--------------------------
        try
        {
          string updateString = "", whereString;
          //------------------
          if (av_id_changed)
          {
            updateString += "av_id" + "=" + "N'" + df_av_id.ToString() + "'" + ",";
            if (av_id_changed)
              if (ClsValdaren_db1.audit)
                if (ClsAttribute_values.audit_Attribute_values)
                  if (audit_av_id)
                  {
                    tempAudit_actions = new ClsAudit_actions();
                    tempAudit_actions.GetRecord("act_table_name='Attribute_values' AND act_column_name='av_id'", out tempAudit_actions);
                    tempAudit_logs = new ClsAudit_logs();
                    tempAudit_logs.log_act_key = tempAudit_actions.act_key;
                    if (df_av_id.ToString() == "0")
                      tempAudit_logs.log_act_type = (int)ClsAudit.clsAudit_Activity_Type.Delete;
                    else
                      if (oldData.av_id.ToString() == "0")
                      tempAudit_logs.log_act_type = (int)ClsAudit.clsAudit_Activity_Type.Insert;
                    else
                      tempAudit_logs.log_act_type = (int)ClsAudit.clsAudit_Activity_Type.Update;
                    tempAudit_logs.log_new_value = av_id.ToString();
                    tempAudit_logs.log_user_id = ClsValdaren_db1.auditUserId;
                    tempAudit_logs.log_rec_id = tempRec_Id;
                    tempAudit_logs.log_time = DateTime.Now;
                    tempAudit_logsArrayList.Add(tempAudit_logs);
                  }
          }
          if (av_attributeId_changed)
          {
            updateString += "av_attributeId" + "=" + "N'" + df_av_attributeId.ToString() + "'" + ",";
            if (av_attributeId_changed)
              if (ClsValdaren_db1.audit)
                if (ClsAttribute_values.audit_Attribute_values)
                  if (audit_av_attributeId)
                  {
                    tempAudit_actions = new ClsAudit_actions();
                    tempAudit_actions.GetRecord("act_table_name='Attribute_values' AND act_column_name='av_attributeId'", out tempAudit_actions);
                    tempAudit_logs = new ClsAudit_logs();
                    tempAudit_logs.log_act_key = tempAudit_actions.act_key;
                    if (df_av_attributeId.ToString() == "0")
                      tempAudit_logs.log_act_type = (int)ClsAudit.clsAudit_Activity_Type.Delete;
                    else
                      if (oldData.av_attributeId.ToString() == "0")
                      tempAudit_logs.log_act_type = (int)ClsAudit.clsAudit_Activity_Type.Insert;
                    else
                      tempAudit_logs.log_act_type = (int)ClsAudit.clsAudit_Activity_Type.Update;
                    tempAudit_logs.log_new_value = av_attributeId.ToString();
                    tempAudit_logs.log_user_id = ClsValdaren_db1.auditUserId;
                    tempAudit_logs.log_rec_id = tempRec_Id;
                    tempAudit_logs.log_time = DateTime.Now;
                    tempAudit_logsArrayList.Add(tempAudit_logs);
                  }
          }
          if (av_name_changed)
          {
            updateString += "av_name" + "=" + "@av_name" + ",";
            tempParam = new SqlParameter("@av_name", df_av_name ?? ""); tempArrayList.Add(tempParam);
            if (av_name_changed)
              if (ClsValdaren_db1.audit)
                if (ClsAttribute_values.audit_Attribute_values)
                  if (audit_av_name)
                  {
                    tempAudit_actions = new ClsAudit_actions();
                    tempAudit_actions.GetRecord("act_table_name='Attribute_values' AND act_column_name='av_name'", out tempAudit_actions);
                    tempAudit_logs = new ClsAudit_logs();
                    tempAudit_logs.log_act_key = tempAudit_actions.act_key;
                    if (df_av_name == null || df_av_name.ToString() == "")
                      tempAudit_logs.log_act_type = (int)ClsAudit.clsAudit_Activity_Type.Delete;
                    else
                      if (oldData.av_name == null || oldData.av_name.ToString() == "")
                      tempAudit_logs.log_act_type = (int)ClsAudit.clsAudit_Activity_Type.Insert;
                    else
                      tempAudit_logs.log_act_type = (int)ClsAudit.clsAudit_Activity_Type.Update;
                    tempAudit_logs.log_new_value = av_name ?? "";
                    tempAudit_logs.log_user_id = ClsValdaren_db1.auditUserId;
                    tempAudit_logs.log_rec_id = tempRec_Id;
                    tempAudit_logs.log_time = DateTime.Now;
                    tempAudit_logsArrayList.Add(tempAudit_logs);
                  }
          }
          //-----------------------------
          if (updateString == "")
            return true;
          sqlString += updateString;
          if (sqlString[sqlString.Length - 1] == ',') sqlString = sqlString.Substring(0, sqlString.Length - 1);
          //-------------------
          whereString = " WHERE ";

          whereString += "av_id='" + df_av_id.ToString() + "'" + " AND ";

          whereString = whereString.Substring(0, whereString.Length - 5);
          // The statement is now complete and goes onto the shared lists, with its parameter list
          // at the same index even when that list is empty.
          sqlString += whereString;
          //--------------------------
          transactions.Add(sqlString); parameters.Add(tempArrayList);
          //--------------------------------
          // upade old data with the new data after Update Operation
          oldData.av_id = av_id;

          oldData.av_attributeId = av_attributeId;

          oldData.av_name = av_name;

          //----------------
          ResetChangesFlags();
          //--------------------------------
          if (ClsValdaren_db1.replicationActive && replicationActive)
            if (tempArrayList.Count == 0)
              ClsValdaren_db1.ReplicateSqlCommands(sqlString, ref transactions, ref parameters);
            else
              ClsValdaren_db1.ReplicateSqlCommands(sqlString, tempArrayList, ref transactions, ref parameters);
          //--------------------
          foreach (ClsAudit_logs clsAudit_Logs in tempAudit_logsArrayList)
          {
            Application.DoEvents();
            // Each log appends its INSERT to the same lists, so the audit rows share the fate of
            // the batch that holds the UPDATE.
            clsAudit_Logs.AddSqlCommands(ref transactions, ref parameters);
          }
          return true;
        }
        catch (Exception ex)
        {
          if (ClsValdaren_db1.debugMode) MessageBox.Show(ex.Message);
          if (ClsValdaren_db1.debugExceptionsMode) throw ex;
          return false;
        }
      }
      /// <summary>
      /// Static readers that turn Attribute_values rows into instances. Every row read has its
      /// oldData snapshot filled and its change flags cleared, so a loaded instance starts
      /// unchanged and Update compares against what was read.
      /// </summary>
      public static class Functions
      {
        /// <summary>
        /// condition is raw SQL appended after WHERE, so it must be a non-empty predicate such as
        /// av_id=5, and only the first matching row is used. Returns true with a filled instance
        /// when a row exists, true with null when none matches, and false with null on error.
        /// Callers must therefore check both the result and the out value.
        /// </summary>
        public static bool GetRecord(string condition, out ClsAttribute_values Attribute_values)
        {
          Attribute_values = new ClsAttribute_values();
          string sqlString = "SELECT * FROM [Attribute_values]";
          sqlString += " WHERE " + condition;
          SqlEngine tempEngine;
          SqlDataReader sqlDataReader;
          try
          {
            // Opens its own SqlEngine from connectionString rather than using the shared sqlEngine
            // that the other readers use.
            tempEngine = new SqlEngine(ClsValdaren_db1.connectionString);
            if (!tempEngine.ReadData(sqlString, out sqlDataReader)) throw new Exception("Error in Get function");
            if (sqlDataReader.Read())
            {
              if (!Convert.IsDBNull(sqlDataReader[@"av_id"]))
              {
                // Values are converted through their text form. A NULL id is read as 0, which
                // Update's audit logic treats as empty.
                Attribute_values.av_id = Convert.ToInt64(sqlDataReader[@"av_id"].ToString());
              }
              else
                Attribute_values.av_id = 0;

              Attribute_values.oldData.av_id = Attribute_values.av_id;

              if (!Convert.IsDBNull(sqlDataReader[@"av_attributeId"]))
              {
                Attribute_values.av_attributeId = Convert.ToInt64(sqlDataReader[@"av_attributeId"].ToString());
              }
              else
                Attribute_values.av_attributeId = 0;

              Attribute_values.oldData.av_attributeId = Attribute_values.av_attributeId;

              // A NULL name stays null rather than becoming an empty string, unlike the writers,
              // which send null as "".
              if (!Convert.IsDBNull(sqlDataReader[@"av_name"]))
              {
                Attribute_values.av_name = Convert.ToString(sqlDataReader[@"av_name"].ToString());
              }
              else
                Attribute_values.av_name = null;

              // The snapshot copies the value just read, so oldData and the instance start equal
              // before the flags are reset.
              Attribute_values.oldData.av_name = Attribute_values.av_name;

              //-------------------
              Attribute_values.ResetChangesFlags();
            }
            else
              Attribute_values = null;
            sqlDataReader.Close();
            return true;
          }
          catch (Exception ex)
          {
            if (ClsValdaren_db1.debugMode) MessageBox.Show(ex.Message);
            if (ClsValdaren_db1.debugExceptionsMode) throw ex;
          }
          // Reached only after a caught exception when rethrowing is off. The out value is reset
          // here because it may still hold a partly filled instance.
          Attribute_values = null;
          return false;
        }
        //--------------------
        public static bool GetRecords(string condition, out ArrayList Attribute_valuesRecords)
        {
          // Reads every row matching condition, which is appended after WHERE as in GetRecord and
          // so must not be empty. The list is created before the query. No match gives true with
          // an empty list, and a failure gives false with whatever rows were added before the
          // error.
          Attribute_valuesRecords = new ArrayList();
          ClsAttribute_values tempClsAttribute_values;
          string sqlString = "SELECT * FROM [Attribute_values]";
          sqlString += " WHERE " + condition;
          SqlDataReader sqlDataReader;
          try
          {
            if (!sqlEngine.ReadData(sqlString, out sqlDataReader)) throw new Exception("Error in Get function");
            // Each row gets a new instance, so the entries in the returned list share no state.
            while (sqlDataReader.Read())
            {
              tempClsAttribute_values = new ClsAttribute_values();
              if (!Convert.IsDBNull(sqlDataReader[@"av_id"]))
              {
                tempClsAttribute_values.av_id = Convert.ToInt64(sqlDataReader[@"av_id"].ToString());
              }
              else
                tempClsAttribute_values.av_id = 0;

              tempClsAttribute_values.oldData.av_id = tempClsAttribute_values.av_id;

              if (!Convert.IsDBNull(sqlDataReader[@"av_attributeId"]))
              {
                tempClsAttribute_values.av_attributeId = Convert.ToInt64(sqlDataReader[@"av_attributeId"].ToString());
              }
              else
                tempClsAttribute_values.av_attributeId = 0;

              tempClsAttribute_values.oldData.av_attributeId = tempClsAttribute_values.av_attributeId;

              if (!Convert.IsDBNull(sqlDataReader[@"av_name"]))
              {
                tempClsAttribute_values.av_name = Convert.ToString(sqlDataReader[@"av_name"].ToString());
              }
              else
                tempClsAttribute_values.av_name = null;

              tempClsAttribute_values.oldData.av_name = tempClsAttribute_values.av_name;

              //-------------------
              tempClsAttribute_values.ResetChangesFlags();
              // Each instance is added only after its change flags are cleared, so every returned
              // instance starts unchanged.
              Attribute_valuesRecords.Add(tempClsAttribute_values);
            }
            sqlDataReader.Close();
            return true;
          }
          catch (Exception ex)
          {
            if (ClsValdaren_db1.debugMode) MessageBox.Show(ex.Message);
            if (ClsValdaren_db1.debugExceptionsMode) throw ex;
          }
          return false;
        }
        //----------------------
        public static bool GetAll(out ArrayList Attribute_valuesRecords)
        {
          // Uses the same row mapping as GetRecords but with no WHERE clause, so it reads the
          // whole table. An empty table gives true with an empty list, and a failure gives false
          // with any rows read so far.
          Attribute_valuesRecords = new ArrayList();
          ClsAttribute_values tempClsAttribute_values;
          string sqlString = "SELECT * FROM [Attribute_values]";
          SqlDataReader sqlDataReader;
          try
          {
            if (!sqlEngine.ReadData(sqlString, out sqlDataReader)) throw new Exception("Error in Get function");
            while (sqlDataReader.Read())
            {
              tempClsAttribute_values = new ClsAttribute_values();
              // NULL ids become 0 and a NULL name stays null, as in the other readers.
              if (!Convert.IsDBNull(sqlDataReader[@"av_id"]))
              {
                tempClsAttribute_values.av_id = Convert.ToInt64(sqlDataReader[@"av_id"].ToString());
              }
              else
                tempClsAttribute_values.av_id = 0;

              tempClsAttribute_values.oldData.av_id = tempClsAttribute_values.av_id;

              if (!Convert.IsDBNull(sqlDataReader[@"av_attributeId"]))
              {
                tempClsAttribute_values.av_attributeId = Convert.ToInt64(sqlDataReader[@"av_attributeId"].ToString());
              }
              else
                tempClsAttribute_values.av_attributeId = 0;

              tempClsAttribute_values.oldData.av_attributeId = tempClsAttribute_values.av_attributeId;

              if (!Convert.IsDBNull(sqlDataReader[@"av_name"]))
              {
                tempClsAttribute_values.av_name = Convert.ToString(sqlDataReader[@"av_name"].ToString());
              }
              else
                tempClsAttribute_values.av_name = null;

              tempClsAttribute_values.oldData.av_name = tempClsAttribute_values.av_name;

              //-------------------
              tempClsAttribute_values.ResetChangesFlags();
              Attribute_valuesRecords.Add(tempClsAttribute_values);
            }
            sqlDataReader.Close();
            return true;
          }
          catch (Exception ex)
          {
            if (ClsValdaren_db1.debugMode) MessageBox.Show(ex.Message);
            if (ClsValdaren_db1.debugExceptionsMode) throw ex;
          }
          // Reached only after a caught exception when debugExceptionsMode is off.
          return false;
        }
      }
    }
    public partial class ClsAttributes
    {
      /// <summary>
      /// Three private per-instance fields of ClsAttributes, a long, a string and an int, reachable
      /// only from code inside ClsAttributes.
      /// </summary>
      private long df_attribute_id;
      private string df_attribute_name;
      private int df_attribute_status;
    }
  }
}
