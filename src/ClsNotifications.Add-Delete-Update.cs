/*
 * Builds and runs INSERT, UPDATE and DELETE statements for the [Notifications] table from the
 * fields of a ClsNotifications instance, as plain SQL text with every value spliced in as a quoted
 * literal. For INSERT and UPDATE, each column's *_changed flag decides whether that column
 * appears, so only fields touched since the last reset are written. After a successful Add or
 * Update, the current field values are copied into oldData and ResetChangesFlags clears the flags,
 * so the next call sees no pending changes. The ...SqlCommands variants execute nothing: they
 * append their statement to caller-owned lists for later batch execution. When both the instance
 * and ClsFenmevik replication switches are on, each statement is also passed to ClsFenmevik's
 * replication helpers.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using System.Collections;
using System.Data.SqlClient;
using GenericDBEngine;

public static partial class ClsFenmevik
{
  public partial class ClsNotifications
  {
    /// <summary>
    /// Prepares a value for use inside a single-quoted SQL literal by doubling each apostrophe, so
    /// it's becomes it''s. A null input comes back as null. When that null is concatenated into a
    /// statement, C# treats it as an empty string, so Add writes N'' for an unset text field.
    /// </summary>
    private static string SqlText(string value)
    {
      return value == null ? null : value.Replace("'", "''");
    }

    /*
      Add record to the table
    */
    #region ADD Function
    /// <summary>
    /// Add record to the database
    /// </summary>
    public bool Add()
    {
      string sql;
      // columns and values grow in step. Each changed field appends its column name plus a comma
      // to columns and its literal plus a comma to values, so the nth entry of one matches the nth
      // entry of the other.
      string values = "";
      string columns = "";
      ArrayList prms = new ArrayList();

      #region try
      try
      {
        // Non-text fields are turned into text with ToString and wrapped as N'...' literals,
        // leaving conversion to the column type to the database.
        if (not_id_changed)
        {
          columns+="not_id,";
          values+="N'"+not_id.ToString()+"',";
        }
        if (not_type_id_luv_id_changed)
        {
          columns+="not_type_id_luv_id,";
          values+="N'"+not_type_id_luv_id.ToString()+"',";
        }
        if (not_type_id_title_id_changed)
        {
          columns+="not_type_id_title_id,";
          values+="N'"+not_type_id_title_id.ToString()+"',";
        }
        if (not_msg_ar_changed)
        {
          columns+="not_msg_ar,";
          // Text fields go through SqlText so an embedded apostrophe cannot end the literal early.
          values+="N'"+SqlText(not_msg_ar)+"',";
        }
        if (not_msg_en_changed)
        {
          columns+="not_msg_en,";
          values+="N'"+SqlText(not_msg_en)+"',";
        }
        if (not_url_changed)
        {
          columns+="not_url,";
          values+="N'"+SqlText(not_url)+"',";
        }
        if (not_duration_start_date_changed)
        {
          columns+="not_duration_start_date,";
          // A null date is written as the bare keyword NULL. Otherwise the value is formatted with
          // the invariant culture as year-month-day, a literal T, then hours, minutes, seconds and
          // milliseconds, so the text does not depend on the machine's regional settings.
          values+=not_duration_start_date==null ? "NULL," : "N'"+not_duration_start_date.Value.ToString("yyyy-MM-ddTHH:mm:ss.fff", System.Globalization.CultureInfo.InvariantCulture)+"',";
        }
        if (not_duration_end_date_changed)
        {
          columns+="not_duration_end_date,";
          values+=not_duration_end_date==null ? "NULL," : "N'"+not_duration_end_date.Value.ToString("yyyy-MM-ddTHH:mm:ss.fff", System.Globalization.CultureInfo.InvariantCulture)+"',";
        }
        if (not_frequency_status_luv_id_changed)
        {
          columns+="not_frequency_status_luv_id,";
          values+="N'"+not_frequency_status_luv_id.ToString()+"',";
        }
        if (not_frequency_status_title_id_changed)
        {
          columns+="not_frequency_status_title_id,";
          values+="N'"+not_frequency_status_title_id.ToString()+"',";
        }
        if (not_frequency_maximum_limit_changed)
        {
          columns+="not_frequency_maximum_limit,";
          values+="N'"+not_frequency_maximum_limit.ToString()+"',";
        }
        if (not_frequency_range_changed)
        {
          columns+="not_frequency_range,";
          values+="N'"+not_frequency_range.ToString()+"',";
        }
        if (not_image_status_luv_id_changed)
        {
          columns+="not_image_status_luv_id,";
          values+="N'"+not_image_status_luv_id.ToString()+"',";
        }
        if (not_image_status_title_id_changed)
        {
          columns+="not_image_status_title_id,";
          values+="N'"+not_image_status_title_id.ToString()+"',";
        }
        if (not_image_path_changed)
        {
          columns+="not_image_path,";
          values+="N'"+SqlText(not_image_path)+"',";
        }
        if (not_users_group_changed)
        {
          columns+="not_users_group,";
          values+="N'"+not_users_group.ToString()+"',";
        }
        if (not_user_group_percentage_changed)
        {
          columns+="not_user_group_percentage,";
          values+="N'"+not_user_group_percentage.ToString()+"',";
        }
        if (not_offers_type_id_luv_id_changed)
        {
          columns+="not_offers_type_id_luv_id,";
          values+="N'"+not_offers_type_id_luv_id.ToString()+"',";
        }
        if (not_offers_type_id_title_id_changed)
        {
          columns+="not_offers_type_id_title_id,";
          values+="N'"+not_offers_type_id_title_id.ToString()+"',";
        }
        if (not_offers_from_market_or_company_changed)
        {
          columns+="not_offers_from_market_or_company,";
          values+="N'"+not_offers_from_market_or_company.ToString()+"',";
        }
        if (not_status_changed)
        {
          columns+="not_status,";
          values+="N'"+not_status.ToString()+"',";
        }
        // With no changed field there is nothing to insert. The method reports success without
        // touching the database, and oldData and the flags stay as they are.
        if (columns == "")
          return true;
        // Drop the trailing comma from both lists. For example, if only not_id and not_status
        // changed, columns goes from "not_id,not_status," to "not_id,not_status".
        columns = columns.Substring(0, columns.Length - 1);
        values = values.Substring(0, values.Length - 1);
        // For that two-column example the statement reads INSERT INTO [Notifications]
        // (not_id,not_status) VALUES (N'5',N'1') when not_id is 5 and not_status is 1.
        sql="INSERT INTO [Notifications] ("+columns+") VALUES ("+values+")";
        // A false return from NonQueryCommand is turned into an exception so it takes the same
        // catch path as a thrown error. The snapshot below is updated only once the statement has
        // succeeded.
        if (prms.Count==0)
        {  if (!sqlEngine.NonQueryCommand(sql)) throw new Exception("Error in Add function, can not execute sql statement"); }
        else
        {  if (!sqlEngine.NonQueryCommand(sql,prms)) throw new Exception("Error in Add function, can not execute sql statement"); }
        // Copy all 21 current field values into oldData so the snapshot matches the row just
        // written.
        oldData.not_id= not_id;
        oldData.not_type_id_luv_id= not_type_id_luv_id;
        oldData.not_type_id_title_id= not_type_id_title_id;
        oldData.not_msg_ar= not_msg_ar;
        oldData.not_msg_en= not_msg_en;
        oldData.not_url= not_url;
        oldData.not_duration_start_date= not_duration_start_date;
        oldData.not_duration_end_date= not_duration_end_date;
        oldData.not_frequency_status_luv_id= not_frequency_status_luv_id;
        oldData.not_frequency_status_title_id= not_frequency_status_title_id;
        oldData.not_frequency_maximum_limit= not_frequency_maximum_limit;
        oldData.not_frequency_range= not_frequency_range;
        oldData.not_image_status_luv_id= not_image_status_luv_id;
        oldData.not_image_status_title_id= not_image_status_title_id;
        oldData.not_image_path= not_image_path;
        oldData.not_users_group= not_users_group;
        oldData.not_user_group_percentage= not_user_group_percentage;
        oldData.not_offers_type_id_luv_id= not_offers_type_id_luv_id;
        oldData.not_offers_type_id_title_id= not_offers_type_id_title_id;
        oldData.not_offers_from_market_or_company= not_offers_from_market_or_company;
        oldData.not_status= not_status;
        // With the flags cleared, a second Add or an Update right after this finds nothing changed
        // and returns true without running SQL.
        ResetChangesFlags();
        // Replication runs only when both the instance-level replicationActive and
        // ClsFenmevik.replicationActive are true. It happens only after the local statement has
        // succeeded, and it receives the identical SQL text.
        if(replicationActive) if (ClsFenmevik.replicationActive) if (prms.Count == 0) ClsFenmevik.Replicate(sql); else ClsFenmevik.Replicate(sql, prms);
        return true;
      }
      #endregion
      #region catch
      catch (Exception ex)
      {
        // Error handling shared by every method here. In debug mode the message is shown in a
        // dialog; with debugExceptionsMode the exception goes on to the caller; otherwise the
        // failure shows only as a false return.
        if (ClsFenmevik.debugMode) MessageBox.Show(ex.Message);
        if (ClsFenmevik.debugExceptionsMode) throw ex;
        return false;
      }
      #endregion
    }
    /// <summary>
    /// Builds columns and values the same way as Add, but instead of executing the INSERT it
    /// appends it to transactions and a matching parameter list to parameters, leaving execution to
    /// the caller.
    /// </summary>
    public bool AddSqlCommands(ref ArrayList transactions, ref ArrayList parameters)
    {
      string sql;
      string values = "";
      string columns = "";
      ArrayList prms = new ArrayList();

      #region try
      try
      {
        if (not_id_changed)
        {
          columns+="not_id,";
          values+="N'"+not_id.ToString()+"',";
        }
        if (not_type_id_luv_id_changed)
        {
          columns+="not_type_id_luv_id,";
          values+="N'"+not_type_id_luv_id.ToString()+"',";
        }
        if (not_type_id_title_id_changed)
        {
          columns+="not_type_id_title_id,";
          values+="N'"+not_type_id_title_id.ToString()+"',";
        }
        if (not_msg_ar_changed)
        {
          columns+="not_msg_ar,";
          values+="N'"+SqlText(not_msg_ar)+"',";
        }
        if (not_msg_en_changed)
        {
          columns+="not_msg_en,";
          values+="N'"+SqlText(not_msg_en)+"',";
        }
        if (not_url_changed)
        {
          columns+="not_url,";
          values+="N'"+SqlText(not_url)+"',";
        }
        if (not_duration_start_date_changed)
        {
          columns+="not_duration_start_date,";
          // Dates use the same NULL-or-invariant-format rule as in Add.
          values+=not_duration_start_date==null ? "NULL," : "N'"+not_duration_start_date.Value.ToString("yyyy-MM-ddTHH:mm:ss.fff", System.Globalization.CultureInfo.InvariantCulture)+"',";
        }
        if (not_duration_end_date_changed)
        {
          columns+="not_duration_end_date,";
          values+=not_duration_end_date==null ? "NULL," : "N'"+not_duration_end_date.Value.ToString("yyyy-MM-ddTHH:mm:ss.fff", System.Globalization.CultureInfo.InvariantCulture)+"',";
        }
        if (not_frequency_status_luv_id_changed)
        {
          columns+="not_frequency_status_luv_id,";
          values+="N'"+not_frequency_status_luv_id.ToString()+"',";
        }
        if (not_frequency_status_title_id_changed)
        {
          columns+="not_frequency_status_title_id,";
          values+="N'"+not_frequency_status_title_id.ToString()+"',";
        }
        if (not_frequency_maximum_limit_changed)
        {
          columns+="not_frequency_maximum_limit,";
          values+="N'"+not_frequency_maximum_limit.ToString()+"',";
        }
        if (not_frequency_range_changed)
        {
          columns+="not_frequency_range,";
          values+="N'"+not_frequency_range.ToString()+"',";
        }
        if (not_image_status_luv_id_changed)
        {
          columns+="not_image_status_luv_id,";
          values+="N'"+not_image_status_luv_id.ToString()+"',";
        }
        if (not_image_status_title_id_changed)
        {
          columns+="not_image_status_title_id,";
          values+="N'"+not_image_status_title_id.ToString()+"',";
        }
        if (not_image_path_changed)
        {
          columns+="not_image_path,";
          values+="N'"+SqlText(not_image_path)+"',";
        }
        if (not_users_group_changed)
        {
          columns+="not_users_group,";
          values+="N'"+not_users_group.ToString()+"',";
        }
        if (not_user_group_percentage_changed)
        {
          columns+="not_user_group_percentage,";
          values+="N'"+not_user_group_percentage.ToString()+"',";
        }
        if (not_offers_type_id_luv_id_changed)
        {
          columns+="not_offers_type_id_luv_id,";
          values+="N'"+not_offers_type_id_luv_id.ToString()+"',";
        }
        if (not_offers_type_id_title_id_changed)
        {
          columns+="not_offers_type_id_title_id,";
          values+="N'"+not_offers_type_id_title_id.ToString()+"',";
        }
        if (not_offers_from_market_or_company_changed)
        {
          columns+="not_offers_from_market_or_company,";
          values+="N'"+not_offers_from_market_or_company.ToString()+"',";
        }
        if (not_status_changed)
        {
          columns+="not_status,";
          values+="N'"+not_status.ToString()+"',";
        }
        // As in Add, with no changed field nothing is queued, the lists are untouched and true is
        // returned.
        if (columns == "")
          return true;
        columns = columns.Substring(0, columns.Length - 1);
        values = values.Substring(0, values.Length - 1);
        sql="INSERT INTO [Notifications] ("+columns+") VALUES ("+values+")";
        // transactions and parameters are appended together, so the entry at index n in parameters
        // belongs to the statement at index n in transactions. Every queuing method in this class
        // keeps that pairing.
        transactions.Add(sql);
        parameters.Add(prms);
        // The snapshot and flags are updated as soon as the statement is queued, before the caller
        // executes anything.
        oldData.not_id= not_id;
        oldData.not_type_id_luv_id= not_type_id_luv_id;
        oldData.not_type_id_title_id= not_type_id_title_id;
        oldData.not_msg_ar= not_msg_ar;
        oldData.not_msg_en= not_msg_en;
        oldData.not_url= not_url;
        oldData.not_duration_start_date= not_duration_start_date;
        oldData.not_duration_end_date= not_duration_end_date;
        oldData.not_frequency_status_luv_id= not_frequency_status_luv_id;
        oldData.not_frequency_status_title_id= not_frequency_status_title_id;
        oldData.not_frequency_maximum_limit= not_frequency_maximum_limit;
        oldData.not_frequency_range= not_frequency_range;
        oldData.not_image_status_luv_id= not_image_status_luv_id;
        oldData.not_image_status_title_id= not_image_status_title_id;
        oldData.not_image_path= not_image_path;
        oldData.not_users_group= not_users_group;
        oldData.not_user_group_percentage= not_user_group_percentage;
        oldData.not_offers_type_id_luv_id= not_offers_type_id_luv_id;
        oldData.not_offers_type_id_title_id= not_offers_type_id_title_id;
        oldData.not_offers_from_market_or_company= not_offers_from_market_or_company;
        oldData.not_status= not_status;
        ResetChangesFlags();
        // With replication on, the statement goes to ReplicateSqlCommands together with the
        // caller's lists passed by reference, rather than to Replicate as in Add.
        if(replicationActive) if (ClsFenmevik.replicationActive) if (prms.Count == 0) ClsFenmevik.ReplicateSqlCommands(sql, ref transactions, ref parameters); else ClsFenmevik.ReplicateSqlCommands(sql, prms, ref transactions, ref parameters);
        return true;
      }
      #endregion
      #region catch
      catch (Exception ex)
      {
        if (ClsFenmevik.debugMode) MessageBox.Show(ex.Message);
        if (ClsFenmevik.debugExceptionsMode) throw ex;
        return false;
      }
      #endregion
    }
    #endregion

    /*
      Delete this record from the table
    */
    #region DELETE Function
    /// <summary>
    /// Delete this record from the database
    /// </summary>
    public bool Delete()
    {
      string sql;
      // The key condition is built with a trailing " AND ", and the next line strips those 5
      // characters. For not_id 5 the result is DELETE FROM [Notifications] WHERE not_id='5'. The
      // row is matched on the current not_id value.
      sql="DELETE FROM [Notifications] WHERE not_id='"+not_id.ToString()+"' AND ";
      sql=sql.Substring(0, sql.Length - 5);
      #region try
      try
      {
        // On success the change flags are cleared, but oldData keeps its previous values.
        if (!sqlEngine.NonQueryCommand(sql)) throw new Exception("Error in Delete function");
        ResetChangesFlags();
        // Same two-switch replication rule as Add, always with the bare SQL text since Delete has
        // no parameter list.
        if(replicationActive) if (ClsFenmevik.replicationActive) ClsFenmevik.Replicate(sql);
        return true;
      }
      #endregion
      #region catch
      catch (Exception ex)
      {
        if (ClsFenmevik.debugMode) MessageBox.Show(ex.Message);
        if (ClsFenmevik.debugExceptionsMode) throw ex;
        return false;
      }
      #endregion
    }
    /// <summary>
    /// Queues the same DELETE that Delete would run, without executing it.
    /// </summary>
    public bool DeleteSqlCommands(ref ArrayList transactions, ref ArrayList parameters)
    {
      string sql;
      sql="DELETE FROM [Notifications] WHERE not_id='"+not_id.ToString()+"' AND ";
      sql=sql.Substring(0, sql.Length - 5);
      #region try
      try
      {
        transactions.Add(sql);
        // An empty ArrayList is queued so parameters stays aligned index by index with
        // transactions.
        parameters.Add(new ArrayList());
        // Flags and oldData are left as they are here, and replication goes through
        // ReplicateSqlCommands with the caller's lists.
        if(replicationActive) if (ClsFenmevik.replicationActive) ClsFenmevik.ReplicateSqlCommands(sql, ref transactions, ref parameters);
        return true;
      }
      #endregion
      #region catch
      catch (Exception ex)
      {
        if (ClsFenmevik.debugMode) MessageBox.Show(ex.Message);
        if (ClsFenmevik.debugExceptionsMode) throw ex;
        return false;
      }
      #endregion
    }
    #endregion

    /*
       Update this record from the table new changes if any
    */
    #region Update Function
    /// <summary>
    /// Update this record in the database
    /// </summary>
    public bool Update()
    {
      string sql;
      ArrayList prms = new ArrayList();
      #region try
      try
      {
        // The SET list gets one assignment per changed field. Its values come from the
        // df_-prefixed members rather than the plain fields that Add uses.
        sql="UPDATE [Notifications] SET ";
        // setClause is collected separately so an empty result can be detected before anything is
        // appended to sql.
        string setClause = "";
        if (not_id_changed)
        {
          setClause+="not_id=N'"+df_not_id.ToString()+"',";
        }
        if (not_type_id_luv_id_changed)
        {
          setClause+="not_type_id_luv_id=N'"+df_not_type_id_luv_id.ToString()+"',";
        }
        if (not_type_id_title_id_changed)
        {
          setClause+="not_type_id_title_id=N'"+df_not_type_id_title_id.ToString()+"',";
        }
        if (not_msg_ar_changed)
        {
          // For fields with a null check, null writes the unquoted keyword null and clears the
          // column. Fields without such a check are always written as quoted N'...' literals.
          if (df_not_msg_ar == null)
            setClause += "not_msg_ar=null,";
          else
            setClause+="not_msg_ar=N'"+SqlText(df_not_msg_ar)+"',";
        }
        if (not_msg_en_changed)
        {
          if (df_not_msg_en == null)
            setClause += "not_msg_en=null,";
          else
            setClause+="not_msg_en=N'"+SqlText(df_not_msg_en)+"',";
        }
        if (not_url_changed)
        {
          if (df_not_url == null)
            setClause += "not_url=null,";
          else
            setClause+="not_url=N'"+SqlText(df_not_url)+"',";
        }
        if (not_duration_start_date_changed)
        {
          // Dates use the same invariant year-month-day T time-with-milliseconds format as Add, or
          // null when unset.
          if (df_not_duration_start_date== null)
            setClause += "not_duration_start_date=null,";
          else
            setClause+="not_duration_start_date=N'"+df_not_duration_start_date.Value.ToString("yyyy-MM-ddTHH:mm:ss.fff", System.Globalization.CultureInfo.InvariantCulture)+"',";
        }
        if (not_duration_end_date_changed)
        {
          if (df_not_duration_end_date== null)
            setClause += "not_duration_end_date=null,";
          else
            setClause+="not_duration_end_date=N'"+df_not_duration_end_date.Value.ToString("yyyy-MM-ddTHH:mm:ss.fff", System.Globalization.CultureInfo.InvariantCulture)+"',";
        }
        if (not_frequency_status_luv_id_changed)
        {
          setClause+="not_frequency_status_luv_id=N'"+df_not_frequency_status_luv_id.ToString()+"',";
        }
        if (not_frequency_status_title_id_changed)
        {
          setClause+="not_frequency_status_title_id=N'"+df_not_frequency_status_title_id.ToString()+"',";
        }
        if (not_frequency_maximum_limit_changed)
        {
          if (df_not_frequency_maximum_limit== null)
            setClause += "not_frequency_maximum_limit=null,";
          else
            setClause+="not_frequency_maximum_limit=N'"+df_not_frequency_maximum_limit.ToString()+"',";
        }
        if (not_frequency_range_changed)
        {
          if (df_not_frequency_range== null)
            setClause += "not_frequency_range=null,";
          else
            setClause+="not_frequency_range=N'"+df_not_frequency_range.ToString()+"',";
        }
        if (not_image_status_luv_id_changed)
        {
          if (df_not_image_status_luv_id== null)
            setClause += "not_image_status_luv_id=null,";
          else
            setClause+="not_image_status_luv_id=N'"+df_not_image_status_luv_id.ToString()+"',";
        }
        if (not_image_status_title_id_changed)
        {
          if (df_not_image_status_title_id== null)
            setClause += "not_image_status_title_id=null,";
          else
            setClause+="not_image_status_title_id=N'"+df_not_image_status_title_id.ToString()+"',";
        }
        if (not_image_path_changed)
        {
          if (df_not_image_path == null)
            setClause += "not_image_path=null,";
          else
            setClause+="not_image_path=N'"+SqlText(df_not_image_path)+"',";
        }
        if (not_users_group_changed)
        {
          setClause+="not_users_group=N'"+df_not_users_group.ToString()+"',";
        }
        if (not_user_group_percentage_changed)
        {
          if (df_not_user_group_percentage== null)
            setClause += "not_user_group_percentage=null,";
          else
            setClause+="not_user_group_percentage=N'"+df_not_user_group_percentage.ToString()+"',";
        }
        if (not_offers_type_id_luv_id_changed)
        {
          if (df_not_offers_type_id_luv_id== null)
            setClause += "not_offers_type_id_luv_id=null,";
          else
            setClause+="not_offers_type_id_luv_id=N'"+df_not_offers_type_id_luv_id.ToString()+"',";
        }
        if (not_offers_type_id_title_id_changed)
        {
          if (df_not_offers_type_id_title_id== null)
            setClause += "not_offers_type_id_title_id=null,";
          else
            setClause+="not_offers_type_id_title_id=N'"+df_not_offers_type_id_title_id.ToString()+"',";
        }
        if (not_offers_from_market_or_company_changed)
        {
          if (df_not_offers_from_market_or_company== null)
            setClause += "not_offers_from_market_or_company=null,";
          else
            setClause+="not_offers_from_market_or_company=N'"+df_not_offers_from_market_or_company.ToString()+"',";
        }
        if (not_status_changed)
        {
          if (df_not_status== null)
            setClause += "not_status=null,";
          else
            setClause+="not_status=N'"+df_not_status.ToString()+"',";
        }
        // No changed field, so there is nothing to update. True is returned without running SQL or
        // resetting anything.
        if (setClause == "")
          return true;
        sql += setClause;
        // Remove the comma left by the last assignment. For example, SET not_status=N'1', becomes
        // SET not_status=N'1'.
        if (sql[sql.Length - 1] == ',')
          sql = sql.Substring(0, sql.Length - 1);
        string onclause = " WHERE ";
        // The row is located by df_not_id. The trailing " AND " (5 characters) is cut off on the
        // next line, giving for example WHERE not_id='5'.
        onclause+="not_id='"+df_not_id.ToString()+"' AND ";
        onclause=onclause.Substring(0, onclause.Length - 5);
        sql += onclause;
        // As in Add, a false result from the engine becomes an exception, so the snapshot and
        // flags below change only after a successful update.
        if (prms.Count==0)
        {  if (!sqlEngine.NonQueryCommand(sql)) throw new Exception("Error in Update function"); }
        else
        {  if (!sqlEngine.NonQueryCommand(sql,prms)) throw new Exception("Error in Update function"); }
        // oldData takes the plain field values, then the flags are cleared.
        oldData.not_id= not_id;
        oldData.not_type_id_luv_id= not_type_id_luv_id;
        oldData.not_type_id_title_id= not_type_id_title_id;
        oldData.not_msg_ar= not_msg_ar;
        oldData.not_msg_en= not_msg_en;
        oldData.not_url= not_url;
        oldData.not_duration_start_date= not_duration_start_date;
        oldData.not_duration_end_date= not_duration_end_date;
        oldData.not_frequency_status_luv_id= not_frequency_status_luv_id;
        oldData.not_frequency_status_title_id= not_frequency_status_title_id;
        oldData.not_frequency_maximum_limit= not_frequency_maximum_limit;
        oldData.not_frequency_range= not_frequency_range;
        oldData.not_image_status_luv_id= not_image_status_luv_id;
        oldData.not_image_status_title_id= not_image_status_title_id;
        oldData.not_image_path= not_image_path;
        oldData.not_users_group= not_users_group;
        oldData.not_user_group_percentage= not_user_group_percentage;
        oldData.not_offers_type_id_luv_id= not_offers_type_id_luv_id;
        oldData.not_offers_type_id_title_id= not_offers_type_id_title_id;
        oldData.not_offers_from_market_or_company= not_offers_from_market_or_company;
        oldData.not_status= not_status;
        ResetChangesFlags();
        // Replicates the finished UPDATE under the same two-switch rule, only after the local
        // statement has succeeded.
        if(replicationActive) if (ClsFenmevik.replicationActive) if (prms.Count == 0) ClsFenmevik.Replicate(sql); else ClsFenmevik.Replicate(sql, prms);
        return true;
      }
      #endregion
      #region catch
      catch (Exception ex)
      {
        // Same handling as the other methods: a dialog in debug mode, a rethrow with
        // debugExceptionsMode, otherwise false.
        if (ClsFenmevik.debugMode) MessageBox.Show(ex.Message);
        if (ClsFenmevik.debugExceptionsMode) throw ex;
        return false;
      }
      #endregion
    }
    #endregion
  }
}
