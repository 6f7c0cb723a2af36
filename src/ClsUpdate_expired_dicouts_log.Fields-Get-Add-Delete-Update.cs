/*
 * Maps rows of the update_expired_dicouts_log table to ClsUpdate_expired_dicouts_log instances and
 * writes instance changes back as INSERT, UPDATE and DELETE statements built as SQL text. Property
 * setters store each value in a df_ backing field, copy it into an OldData snapshot and raise a
 * per-column changed flag. Add, Update and their SqlCommands variants emit only the flagged
 * columns and then clear the flags through ResetChangesFlags. Read methods build a SELECT, fill
 * one instance per row from a SqlDataReader and clear its flags, so loaded values don't count as
 * edits. Write methods either run the statement at once or append it, with a matching parameter
 * list, to caller-owned lists. Both kinds pass the statement to replication when both
 * replicationActive switches are on, and most methods catch failures and return false.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Data.SqlTypes;
using System.IO.Compression;

public static partial class ClsFenmevik
{
  #region Datasource columns class
  public partial class ClsUpdate_expired_dicouts_log
  {
    /// <summary>
    /// Class-level replication switch. Write methods replicate only when this and
    /// ClsFenmevik.replicationActive are both true, so setting either one to false turns
    /// replication off for this table.
    /// </summary>
    public static bool replicationActive = true;
    /// <summary>
    /// Column names as they appear in the hand-built SQL strings below, so callers can pass them to
    /// GetNext, GetFirst and the other methods that take a colName without typing literals.
    /// </summary>
    public static class Column_Names
    {
      public static string uedl_br_id { get { return "uedl_br_id";} }
      public static string uedl_last_update_date { get { return "uedl_last_update_date";} }
      public static string uedl_status { get { return "uedl_status";} }
    }
    /// <summary>
    /// Snapshot of the values last assigned or last saved. The nullable setters compare against it
    /// to decide whether an assignment counts as a change.
    /// </summary>
    [Serializable()]
    private class OldData
    {
      public Int64 uedl_br_id= 0;
      public DateTime? uedl_last_update_date;
      public byte? uedl_status;
    }
  #endregion datasource columns class

    #region Attributes
    /// <summary>
    /// Unlike the other two setters, this one does not compare with the snapshot. Any assignment,
    /// even of the same value, raises uedl_br_id_changed, so the column then appears in the next
    /// INSERT or UPDATE.
    /// </summary>
    public Int64 uedl_br_id
    {
      get {return df_uedl_br_id;}
      set
      {
        df_uedl_br_id = value;      
        oldData.uedl_br_id = value;
        uedl_br_id_changed = true;
      }      
    }
    /// <summary>
    /// Assigning the value already held in the snapshot is ignored: the backing field is not
    /// touched and no flag is raised. For example, assigning null twice leaves the flag as it was
    /// after the first assignment.
    /// </summary>
    public DateTime? uedl_last_update_date
    {
      get {return df_uedl_last_update_date;}
      set
      {
        // The comparison is against oldData, and the setter updates oldData as well. A second
        // assignment of the same value is therefore a no-op even if nothing has been saved yet.
        if (oldData.uedl_last_update_date != value )
        {
          df_uedl_last_update_date = value;      
          oldData.uedl_last_update_date = value;
          uedl_last_update_date_changed = true;
        }
      }      
    }
    /// <summary>
    /// Same compare-then-flag rule as uedl_last_update_date. The flag decides whether uedl_status
    /// is written by Add and Update, and by their SqlCommands variants.
    /// </summary>
    public byte? uedl_status
    {
      get {return df_uedl_status;}
      set
      {
        if (oldData.uedl_status != value )
        {
          df_uedl_status = value;      
          oldData.uedl_status = value;
          uedl_status_changed = true;
        }
      }      
    }
    #endregion Attributes
  
    #region change flags functions
    /// <summary>
    /// Clears every change flag without touching values or the snapshot. After this, Add and Update
    /// build no SQL and return true until a setter raises a flag again.
    /// </summary>
    public void ResetChangesFlags()
    {
      uedl_br_id_changed = false;
      uedl_last_update_date_changed = false;
      uedl_status_changed = false;
    }
    #endregion change flags functions
  
  #region Base functions
    /// <summary>
    /// Populate a new update_expired_dicouts_log instance using the next row of the passed data reader
    /// </summary>
    /// <param name="dr">Data reader positioned before the row used to populate the update_expired_dicouts_log instance</param>
    public bool GetRecord(SqlDataReader dr , out ClsUpdate_expired_dicouts_log update_expired_dicouts_log)
    {
        // A fresh instance is created first. The out parameter is then set to null when there is
        // no next row or when an exception is caught.
        update_expired_dicouts_log = new ClsUpdate_expired_dicouts_log();
        try
        {
            // Consumes exactly one row. If the reader has no further row, the out value is null
            // but the method still returns true, so callers must test the out value, not just the
            // result.
            if (dr.Read())
            {
                // Every column is read through its string form and converted back. A DBNull id
                // becomes 0, while a DBNull date or status becomes null.
                if (!Convert.IsDBNull(dr["uedl_br_id"]))
                    update_expired_dicouts_log.uedl_br_id = Convert.ToInt64(dr["uedl_br_id"].ToString());
                else
                    update_expired_dicouts_log.uedl_br_id = 0;
                update_expired_dicouts_log.oldData.uedl_br_id= update_expired_dicouts_log.uedl_br_id;
                if (!Convert.IsDBNull(dr["uedl_last_update_date"]))
                    update_expired_dicouts_log.uedl_last_update_date = Convert.ToDateTime(dr["uedl_last_update_date"].ToString());
                else
                    update_expired_dicouts_log.uedl_last_update_date = null;
                update_expired_dicouts_log.oldData.uedl_last_update_date= update_expired_dicouts_log.uedl_last_update_date;
                if (!Convert.IsDBNull(dr["uedl_status"]))
                    update_expired_dicouts_log.uedl_status = Convert.ToByte(dr["uedl_status"].ToString());
                else
                    update_expired_dicouts_log.uedl_status = null;
                update_expired_dicouts_log.oldData.uedl_status= update_expired_dicouts_log.uedl_status;
                // The setters above have just raised flags for the loaded values; clearing them
                // makes the instance start out unchanged.
                update_expired_dicouts_log.ResetChangesFlags();
            }
            else
                update_expired_dicouts_log = null;
            return true;
        }
        catch (Exception e)
        {
            // Outside debug modes an exception is swallowed here, and the caller only sees false
            // with a null out value.
            if (debugMode) System.Windows.Forms.MessageBox.Show(e.Message);
            if (debugExceptionsMode) throw e;
        }
        update_expired_dicouts_log = null;
        return false;
    }
    /// <summary>
    /// return new ClsUpdate_expired_dicouts_log instance using the passed critria
    /// </summary>
    /// <param name="update_expired_dicouts_log">Out parameter wants current ClsUpdate_expired_dicouts_log</param>
    /// <returns>Success operation</returns>
    public bool GetRecord(string condition, out ClsUpdate_expired_dicouts_log update_expired_dicouts_log)
    {
      // The condition is placed after WHERE exactly as given, so it may also carry an ORDER BY,
      // which GetNext and GetPrevious rely on. Only the first returned row is used.
      string sqlCmd = "SELECT * FROM [update_expired_dicouts_log]";
      sqlCmd += " WHERE " + condition;
      update_expired_dicouts_log = new ClsUpdate_expired_dicouts_log();
      try
      {
        // A new engine is built from connectionString for this call, unlike GetRecords and GetAll,
        // which use the sqlEngine member.
        GenericDBEngine.SqlEngine sqlEngine=new GenericDBEngine.SqlEngine(connectionString);
        SqlDataReader dr;
        // A failed read is turned into an exception so that it takes the same catch path as
        // conversion errors and ends in a false result.
        if (!sqlEngine.ReadData(sqlCmd, out dr))
          throw new Exception("Error in Get function");
        // No matching row is not an error here: the out value becomes null and the method returns
        // true.
        if (dr.Read())
        {
          if (!Convert.IsDBNull(dr["uedl_br_id"]))
            update_expired_dicouts_log.uedl_br_id = Convert.ToInt64(dr["uedl_br_id"].ToString());
          else
            update_expired_dicouts_log.uedl_br_id = 0;
        update_expired_dicouts_log.oldData.uedl_br_id= update_expired_dicouts_log.uedl_br_id;
        if (!Convert.IsDBNull(dr["uedl_last_update_date"]))
          update_expired_dicouts_log.uedl_last_update_date = Convert.ToDateTime(dr["uedl_last_update_date"].ToString());
        else
          update_expired_dicouts_log.uedl_last_update_date = null;
        update_expired_dicouts_log.oldData.uedl_last_update_date= update_expired_dicouts_log.uedl_last_update_date;
        if (!Convert.IsDBNull(dr["uedl_status"]))
          update_expired_dicouts_log.uedl_status = Convert.ToByte(dr["uedl_status"].ToString());
        else
          update_expired_dicouts_log.uedl_status = null;
        update_expired_dicouts_log.oldData.uedl_status= update_expired_dicouts_log.uedl_status;
          update_expired_dicouts_log.ResetChangesFlags();
        }
        else
          update_expired_dicouts_log = null;
        // The reader is closed only on the success path.
        dr.Close();
        return true;
      }
      catch (Exception e)
      {
      if (debugMode) System.Windows.Forms.MessageBox.Show(e.Message);
        if (debugExceptionsMode) throw e;
      }
      update_expired_dicouts_log = null;
      return false;
    }

    /// <summary>
    /// Fill the current ClsUpdate_expired_dicouts_log instance using its primary key values
    /// </summary>
    /// <returns>Success operation</returns>
    public bool GetRecord()
    {
        // Reloads this instance in place from the row whose uedl_br_id equals the current backing
        // value. Unlike the other overloads, a missing row is reported as a failure.
        try
        {
            string sqlCriteria = " WHERE ";
            // The key is sent as a quoted literal, and the trailing " AND " is stripped next. For
            // id 7, " WHERE uedl_br_id='7' AND " becomes " WHERE uedl_br_id='7'".
            sqlCriteria += "uedl_br_id='" + df_uedl_br_id.ToString() + "' AND ";
            // Removes the five characters of the trailing " AND ".
            sqlCriteria = sqlCriteria.Substring(0, sqlCriteria.Length - 5);
            string sqlCmd = "SELECT * FROM [update_expired_dicouts_log]" + sqlCriteria;
            GenericDBEngine.SqlEngine sqlEngine=new GenericDBEngine.SqlEngine(connectionString);
            SqlDataReader dr;
            if (!sqlEngine.ReadData(sqlCmd, out dr))
                throw new Exception("Error in Get function");
            if (dr.Read())
            {
                // Assigning through the properties updates the backing fields, the snapshot and
                // the flags of this instance; the flags are cleared again below.
                if (!Convert.IsDBNull(dr["uedl_br_id"]))
                    uedl_br_id = Convert.ToInt64(dr["uedl_br_id"].ToString());
                else
                    uedl_br_id = 0;
                oldData.uedl_br_id= uedl_br_id;
                if (!Convert.IsDBNull(dr["uedl_last_update_date"]))
                    uedl_last_update_date = Convert.ToDateTime(dr["uedl_last_update_date"].ToString());
                else
                    uedl_last_update_date = null;
                oldData.uedl_last_update_date= uedl_last_update_date;
                if (!Convert.IsDBNull(dr["uedl_status"]))
                    uedl_status = Convert.ToByte(dr["uedl_status"].ToString());
                else
                    uedl_status = null;
                oldData.uedl_status= uedl_status;
                ResetChangesFlags();
            }
            else
            {
                // The reader is closed before throwing, because the catch block does not close it.
                dr.Close();
                // Caught by the handler below, so the method returns false and leaves this
                // instance unchanged unless debugExceptionsMode rethrows.
                throw new Exception("Record not found");
            }
            dr.Close();
            return true;
        }
        catch (Exception e)
        {
            if (debugMode) System.Windows.Forms.MessageBox.Show(e.Message);
            if (debugExceptionsMode) throw e;
        }
        return false;
    }

    /// <summary>
    /// return new ClsUpdate_expired_dicouts_log instance using the current instance's primary key values
    /// </summary>
    /// <param name="update_expired_dicouts_log">Out parameter wants current ClsUpdate_expired_dicouts_log</param>
    /// <returns>Success operation</returns>
    public bool GetRecord(out ClsUpdate_expired_dicouts_log update_expired_dicouts_log)
    {
        // Same key filter as GetRecord(): one quoted equality on uedl_br_id, with the trailing "
        // AND " cut off.
        string sqlCriteria = " WHERE ";
        sqlCriteria += "uedl_br_id='" + df_uedl_br_id.ToString() + "' AND ";
        sqlCriteria = sqlCriteria.Substring(0, sqlCriteria.Length - 5);
        // The instance built here is replaced by the loaded values, or the out value is set to
        // null when no row has this key.
        update_expired_dicouts_log = new ClsUpdate_expired_dicouts_log(df_uedl_br_id);
        string sqlCmd = "SELECT * FROM [update_expired_dicouts_log]" + sqlCriteria;
      
        try
        {
            GenericDBEngine.SqlEngine sqlEngine=new GenericDBEngine.SqlEngine(connectionString);
            SqlDataReader dr;
            if (!sqlEngine.ReadData(sqlCmd, out dr))
                throw new Exception("Error in Get function");
            // When no row matches, the out value is null and the method still returns true, unlike
            // GetRecord() without parameters.
            if (dr.Read())
            {
                if (!Convert.IsDBNull(dr["uedl_br_id"]))
                    update_expired_dicouts_log.uedl_br_id = Convert.ToInt64(dr["uedl_br_id"].ToString());
                else
                    update_expired_dicouts_log.uedl_br_id = 0;
                update_expired_dicouts_log.oldData.uedl_br_id= update_expired_dicouts_log.uedl_br_id;
                if (!Convert.IsDBNull(dr["uedl_last_update_date"]))
                    update_expired_dicouts_log.uedl_last_update_date = Convert.ToDateTime(dr["uedl_last_update_date"].ToString());
                else
                    update_expired_dicouts_log.uedl_last_update_date = null;
                update_expired_dicouts_log.oldData.uedl_last_update_date= update_expired_dicouts_log.uedl_last_update_date;
                if (!Convert.IsDBNull(dr["uedl_status"]))
                    update_expired_dicouts_log.uedl_status = Convert.ToByte(dr["uedl_status"].ToString());
                else
                    update_expired_dicouts_log.uedl_status = null;
                update_expired_dicouts_log.oldData.uedl_status= update_expired_dicouts_log.uedl_status;
                update_expired_dicouts_log.ResetChangesFlags();
            }
            else
                update_expired_dicouts_log = null;
            dr.Close();
            return true;
        }
        catch (Exception e)
        {
            if (debugMode) System.Windows.Forms.MessageBox.Show(e.Message);
            if (debugExceptionsMode) throw e;
        }
        update_expired_dicouts_log = null;
        return false;
    }
    
    /// <summary>
    /// return collection of update_expired_dicouts_logs
    /// </summary>
    /// <param name="update_expired_dicouts_logRecords">Out parameter contains records,s collection</param>
    /// <returns>Success operation</returns>
    public bool GetRecords(string condition, out ArrayList update_expired_dicouts_logRecords)
    {
      // The list is created before the query, so a caller whose condition matches nothing gets an
      // empty list and true.
      update_expired_dicouts_logRecords = new ArrayList();
      ClsUpdate_expired_dicouts_log update_expired_dicouts_log;
      string sqlCmd = "SELECT * FROM [update_expired_dicouts_log]";
      sqlCmd += " WHERE " + condition;
      
      try
    {
        SqlDataReader dr;
        // Uses the sqlEngine member rather than building an engine from connectionString as the
        // GetRecord overloads do.
        if (!sqlEngine.ReadData(sqlCmd, out dr))
          throw new Exception("Error in Get function");
        while (dr.Read())
        {
          // Each row gets its own instance, filled and unflagged the same way as in GetRecord, so
          // every list entry starts with no pending changes.
          update_expired_dicouts_log = new ClsUpdate_expired_dicouts_log();
          if (!Convert.IsDBNull(dr["uedl_br_id"]))
            update_expired_dicouts_log.uedl_br_id = Convert.ToInt64(dr["uedl_br_id"].ToString());
          else
            update_expired_dicouts_log.uedl_br_id = 0;
        update_expired_dicouts_log.oldData.uedl_br_id= update_expired_dicouts_log.uedl_br_id;
        if (!Convert.IsDBNull(dr["uedl_last_update_date"]))
          update_expired_dicouts_log.uedl_last_update_date = Convert.ToDateTime(dr["uedl_last_update_date"].ToString());
        else
          update_expired_dicouts_log.uedl_last_update_date = null;
        update_expired_dicouts_log.oldData.uedl_last_update_date= update_expired_dicouts_log.uedl_last_update_date;
        if (!Convert.IsDBNull(dr["uedl_status"]))
          update_expired_dicouts_log.uedl_status = Convert.ToByte(dr["uedl_status"].ToString());
        else
          update_expired_dicouts_log.uedl_status = null;
        update_expired_dicouts_log.oldData.uedl_status= update_expired_dicouts_log.uedl_status;
          update_expired_dicouts_log.ResetChangesFlags();
          // Entries are added in reader order. The list is untyped, so callers cast each item back
          // to ClsUpdate_expired_dicouts_log.
          update_expired_dicouts_logRecords.Add(update_expired_dicouts_log);
        }
        dr.Close();
        return true;
      }
      catch (Exception e)
      {
      if (debugMode) System.Windows.Forms.MessageBox.Show(e.Message);
        if (debugExceptionsMode) throw e;
      }
      return false;
    }

    /// <summary>
    /// return collection of update_expired_dicouts_logs
    /// </summary>
    /// <param name="update_expired_dicouts_logRecords">Out parameter contains records,s collection</param>
    /// <returns>Success operation</returns>
    public bool GetAll(out ArrayList update_expired_dicouts_logRecords)
    {
      // Same row mapping as GetRecords but without a WHERE clause, so every row in the table is
      // loaded into memory.
      update_expired_dicouts_logRecords = new ArrayList();
      ClsUpdate_expired_dicouts_log update_expired_dicouts_log;
      string sqlCmd = "SELECT * FROM [update_expired_dicouts_log]";
      
      try
      {
        SqlDataReader dr;
        if (!sqlEngine.ReadData(sqlCmd, out dr))
          throw new Exception("Error in Get function");
        while (dr.Read())
        {
          update_expired_dicouts_log = new ClsUpdate_expired_dicouts_log();
          if (!Convert.IsDBNull(dr["uedl_br_id"]))
            update_expired_dicouts_log.uedl_br_id = Convert.ToInt64(dr["uedl_br_id"].ToString());
          else
            update_expired_dicouts_log.uedl_br_id = 0;
        update_expired_dicouts_log.oldData.uedl_br_id= update_expired_dicouts_log.uedl_br_id;
        if (!Convert.IsDBNull(dr["uedl_last_update_date"]))
          update_expired_dicouts_log.uedl_last_update_date = Convert.ToDateTime(dr["uedl_last_update_date"].ToString());
        else
          update_expired_dicouts_log.uedl_last_update_date = null;
        update_expired_dicouts_log.oldData.uedl_last_update_date= update_expired_dicouts_log.uedl_last_update_date;
        if (!Convert.IsDBNull(dr["uedl_status"]))
          update_expired_dicouts_log.uedl_status = Convert.ToByte(dr["uedl_status"].ToString());
        else
          update_expired_dicouts_log.uedl_status = null;
        update_expired_dicouts_log.oldData.uedl_status= update_expired_dicouts_log.uedl_status;
          update_expired_dicouts_log.ResetChangesFlags();
          update_expired_dicouts_logRecords.Add(update_expired_dicouts_log);
        }
        dr.Close();
        return true;
      }
      catch (Exception e)
      {
      if (debugMode) System.Windows.Forms.MessageBox.Show(e.Message);
        if (debugExceptionsMode) throw e;
      }
      return false;
    }
    /// <summary>
    /// Get the next ClsUpdate_expired_dicouts_log  using ClsUpdate_expired_dicouts_log funcion based on passed column Name and 
    /// Comprasion value.
    /// </summary>
      public bool GetNext(string colName, string cmpValue, out ClsUpdate_expired_dicouts_log nextRecord)
      {
      // Embedded quotes in the value are doubled, and null is treated as empty.
      // GetNext("uedl_status", "2", out r) runs WHERE uedl_status>'2' ORDER BY uedl_status, and
      // GetRecord keeps only the first row, the smallest greater value. colName is inserted as
      // given.
      return GetRecord(colName+ ">'" + (cmpValue ?? "").Replace("'", "''") +"' ORDER BY " + colName, out nextRecord);
      }
      
    /// <summary>
    /// Get the next ClsUpdate_expired_dicouts_log  using ClsUpdate_expired_dicouts_log funcion based on passed column Name and 
    /// Comprasion value and sqlCondition.
    /// </summary>
    public bool GetNext(string colName, string cmpValue, string sqlCondition, out ClsUpdate_expired_dicouts_log nextRecord)
    {
      // sqlCondition is joined to the comparison with AND, in front of the ORDER BY, and is
      // inserted verbatim. A missing neighbour yields a null record with a true result.
      return GetRecord(colName+ ">'" + (cmpValue ?? "").Replace("'", "''") +"' AND " + sqlCondition +" ORDER BY " + colName, out nextRecord);
    }
      
    /// <summary>
    /// Get the previous ClsUpdate_expired_dicouts_log  using ClsUpdate_expired_dicouts_log funcion based on passed column Name and 
    /// Comprasion value.
    /// </summary>
    public bool GetPrevious(string colName, string cmpValue, out ClsUpdate_expired_dicouts_log prevRecord)
    {
      // Reversed counterpart of GetNext: a less-than test with descending order, so the single row
      // kept is the largest value below cmpValue.
      return GetRecord(colName+ "<'" + (cmpValue ?? "").Replace("'", "''") +"' ORDER BY " + colName + " DESC", out prevRecord);
    }
      
    /// <summary>
    /// Get the previous ClsUpdate_expired_dicouts_log  using ClsUpdate_expired_dicouts_log funcion based on passed column Name and 
    /// Comprasion value and sqlCondition.
    /// </summary>
    public bool GetPrevious(string colName, string cmpValue, string sqlCondition, out ClsUpdate_expired_dicouts_log prevRecord)
    {
      // Same as the two-argument GetPrevious, with sqlCondition added by AND before the descending
      // ORDER BY.
      return GetRecord(colName+ "<'" + (cmpValue ?? "").Replace("'", "''") +"' AND " + sqlCondition +" ORDER BY " + colName + " DESC", out prevRecord);
    }
      
    /// <summary>
    /// return the first ClsUpdate_expired_dicouts_log  using ClsUpdate_expired_dicouts_log funcion
    /// </summary>
    public bool GetFirst(string colName, out ClsUpdate_expired_dicouts_log firstRecord)
    {
        // This method has no catch block. A failed ReadData returns false, and a false from
        // GetRecord is raised as an exception to the caller.
        firstRecord = null;
        SqlDataReader dr;
        // colName goes straight into ORDER BY and may hold several columns or a direction. An
        // empty table leaves firstRecord null and the result true.
        if (!sqlEngine.ReadData("SELECT * FROM [update_expired_dicouts_log] ORDER BY " + colName, out dr))
            return false;
        // GetRecord reads only the first row of the sorted result, which is what makes this the
        // first record.
        if (!GetRecord(dr, out firstRecord))
            throw new Exception("Error in Get function");
        dr.Close();
        return true;
      
    }
    /// <summary>
    /// return the first ClsUpdate_expired_dicouts_log  using ClsUpdate_expired_dicouts_log funcion and sqlCondition
    /// </summary>
    public bool GetFirst(string colName, string sqlCondition, out ClsUpdate_expired_dicouts_log firstRecord)
    {
        firstRecord = null;
        SqlDataReader dr;
        if (!sqlEngine.ReadData("SELECT * FROM [update_expired_dicouts_log] WHERE " + sqlCondition + " ORDER BY " + colName, out dr))
            return false;
        if (!GetRecord(dr, out firstRecord))
            throw new Exception("Error in Get function");
        dr.Close();
        return true;
    }
    /// <summary>
    /// return the last ClsUpdate_expired_dicouts_log  using ClsUpdate_expired_dicouts_log funcion
    /// </summary>
    public bool GetLast(string colName, out ClsUpdate_expired_dicouts_log lastRecord)
    {
        lastRecord = null;
        SqlDataReader dr;
        // Sorting descending and taking the first row yields the last record by colName.
        if (!sqlEngine.ReadData("SELECT * FROM [update_expired_dicouts_log] ORDER BY " + colName + " DESC", out dr))
            return false;
        if (!GetRecord(dr, out lastRecord))
            throw new Exception("Error in Get function");
        dr.Close();
        return true;
    }

    /// <summary>
    /// return the last ClsUpdate_expired_dicouts_log  using ClsUpdate_expired_dicouts_log funcion and sqlCondition
    /// </summary>
    public bool GetLast(string colName, string sqlCondition, out ClsUpdate_expired_dicouts_log lastRecord)
    {
      lastRecord = null;
      SqlDataReader dr;
      // sqlCondition filters the rows before the descending sort. When nothing matches, lastRecord
      // is null and the result is true.
      if (!sqlEngine.ReadData("SELECT * FROM [update_expired_dicouts_log] WHERE " + sqlCondition + " ORDER BY " + colName + " DESC", out dr))
        return false;
      if (!GetRecord(dr, out lastRecord))
        throw new Exception("Error in Get function");
      dr.Close();
      return true;
    }
    
    /// <summary>
    /// Add new update_expired_dicouts_log using current instance's values
    /// </summary>
    /// <returns>Success operation</returns>
    public bool Add()
    {
      string sqlCmd;
      string sqlValues = "";
      string sqlColumns = "";
      ArrayList sqlParameters = new ArrayList();
      try
      {
      // Only flagged columns are inserted, so columns never assigned since the last reset are left
      // to the table's defaults.
      if (this.uedl_br_id_changed)
      {
        sqlColumns += "uedl_br_id,";
        sqlValues += "N'" + df_uedl_br_id.ToString()+ "',";
      }
      if (this.uedl_last_update_date_changed)
      {
        sqlColumns += "uedl_last_update_date,";
        // A null date is written as the SQL keyword null. Otherwise the date is quoted in the
        // fixed invariant format produced by SqlDateText.
        sqlValues += df_uedl_last_update_date == null ? "null," : "N'" + SqlDateText(df_uedl_last_update_date.Value)+ "',";
      }
      if (this.uedl_status_changed)
      {
        sqlColumns += "uedl_status,";
        sqlValues += "N'" + df_uedl_status.ToString()+ "',";
      }
      // Nothing changed: returns true without running SQL or replicating.
      if (sqlColumns == "")
        return true;
      // Each fragment ends with a comma; the last one is dropped. With id 12 and status 3 flagged,
      // the result is INSERT INTO [update_expired_dicouts_log] (uedl_br_id,uedl_status) VALUES
      // (N'12',N'3').
      sqlColumns = sqlColumns.Substring(0, sqlColumns.Length - 1);
      sqlValues = sqlValues.Substring(0, sqlValues.Length - 1);
      sqlCmd = "INSERT INTO [update_expired_dicouts_log] (" + sqlColumns + ") VALUES (" + sqlValues + ")";
        // Nothing in this method adds to sqlParameters, so the plain-text NonQueryCommand overload
        // is the one that runs.
        if (sqlParameters.Count == 0)
        {
          if (!sqlEngine.NonQueryCommand(sqlCmd))
            throw new Exception("Error in Add function, can not execute sql statement");
        }
        else
        if (!sqlEngine.NonQueryCommand(sqlCmd, sqlParameters))
          throw new Exception("Error in Add function, can not execute sql statement");
        // The snapshot is refreshed and the flags cleared only after the insert succeeded. If the
        // command fails, the flags stay raised and a retry sends the same columns.
        oldData.uedl_br_id = this.uedl_br_id;
        oldData.uedl_last_update_date = this.uedl_last_update_date;
        oldData.uedl_status = this.uedl_status;
        this.ResetChangesFlags();
        
        // Replication runs after the local write and after the flags are reset, and only when both
        // the container switch and the class switch are on.
        if (ClsFenmevik.replicationActive)
        if (replicationActive)
        if (sqlParameters.Count == 0)
          Replicate(sqlCmd);
        else
          Replicate(sqlCmd, sqlParameters);
        return true;
      }
      catch (Exception e)
      {
      if (debugMode) System.Windows.Forms.MessageBox.Show(e.Message);
        if (debugExceptionsMode) throw e;
      }
      return false;
    }
    /// <summary>
    /// Add Insert SQL command Statement to sqlCommands ArrayList and it's parameters in the passed parameters ArrayList
    /// </summary>
    /// <param name="transactions">SQL Statement(s) to be executed</param>
    /// <param name="parameters">Parameters</param>
    /// <returns>Success operation</returns>
    public bool AddSqlCommands(ref ArrayList transactions, ref ArrayList parameters)
    {
      // Builds the same INSERT as Add but executes nothing. The statement is queued in the
      // caller's lists, which the caller must run later.
      string sqlCmd;
      string sqlValues = "";
      string sqlColumns = "";
      ArrayList sqlParameters = new ArrayList();
      try
      {
      if (this.uedl_br_id_changed)
      {
        sqlColumns += "uedl_br_id,";
        sqlValues += "N'" + df_uedl_br_id.ToString()+ "',";
      }
      if (this.uedl_last_update_date_changed)
      {
        sqlColumns += "uedl_last_update_date,";
        sqlValues += df_uedl_last_update_date == null ? "null," : "N'" + SqlDateText(df_uedl_last_update_date.Value)+ "',";
      }
      if (this.uedl_status_changed)
      {
        sqlColumns += "uedl_status,";
        sqlValues += "N'" + df_uedl_status.ToString()+ "',";
      }
      if (sqlColumns == "")
        return true;
      sqlColumns = sqlColumns.Substring(0, sqlColumns.Length - 1);
      sqlValues = sqlValues.Substring(0, sqlValues.Length - 1);
      sqlCmd = "INSERT INTO [update_expired_dicouts_log] (" + sqlColumns + ") VALUES (" + sqlValues + ")";
        // The statement and its parameter list are appended together, so index i of transactions
        // always pairs with index i of parameters.
        transactions.Add(sqlCmd);
        parameters.Add(sqlParameters);
        // The snapshot and flags are updated at queuing time, before the batch is executed. If the
        // caller's batch later fails, this instance no longer reports those changes.
        oldData.uedl_br_id = this.uedl_br_id;
        oldData.uedl_last_update_date = this.uedl_last_update_date;
        oldData.uedl_status = this.uedl_status;
        this.ResetChangesFlags();
        
        // Replication statements are appended to the same two lists right after the insert, so
        // they run in the same batch and order.
        if (ClsFenmevik.replicationActive)
        if (replicationActive)
        if (sqlParameters.Count == 0)
          ReplicateSqlCommands(sqlCmd, ref transactions, ref parameters);
        else
          ReplicateSqlCommands(sqlCmd, sqlParameters, ref transactions, ref parameters);
        return true;
      }
      catch (Exception e)
      {
      if (debugMode) System.Windows.Forms.MessageBox.Show(e.Message);
        if (debugExceptionsMode) throw e;
      }
      return false;
    }   
    /// <summary>
    /// Delete update_expired_dicouts_log using ClsUpdate_expired_dicouts_log for  primary  key columns.
    /// </summary>
    /// <returns>Success operation</returns>
    public bool Delete()
    {
      // The key is the only filter; the trailing " AND " is removed on the next line. For id 7
      // this gives DELETE FROM [update_expired_dicouts_log] WHERE uedl_br_id='7'.
      string sqlCmd = "DELETE FROM [update_expired_dicouts_log] WHERE uedl_br_id='" + this.uedl_br_id.ToString() + "' AND ";
      sqlCmd = sqlCmd.Substring(0, sqlCmd.Length - 5);
      try
      {
          if (!sqlEngine.NonQueryCommand(sqlCmd))
            throw new Exception("Error in Delete function");
        // Only the flags are cleared; values and the snapshot stay as they were, so the instance
        // still holds the deleted row's data.
        ResetChangesFlags();
        if (ClsFenmevik.replicationActive)
        if (replicationActive)
          Replicate(sqlCmd);
        return true;
      }
      catch (Exception e)
      {
      if (debugMode) System.Windows.Forms.MessageBox.Show(e.Message);
        if (debugExceptionsMode) throw e;
      }
      return false;
    }
    /// <summary>
    /// Add Delete SQL command Statement to sqlCommands ArrayList and it's parameters in the passed parameters ArrayList
    /// </summary>
    /// <param name="transactions">SQL Statement(s) to be executed</param>
    /// <param name="parameters">Parameters</param>
    /// <returns>Success operation</returns>
    public bool DeleteSqlCommands(ref ArrayList transactions, ref ArrayList parameters)
    {
      // Same DELETE text as Delete, queued instead of executed.
      string sqlCmd = "DELETE FROM [update_expired_dicouts_log] WHERE uedl_br_id='" + this.uedl_br_id.ToString() + "' AND ";
      sqlCmd = sqlCmd.Substring(0, sqlCmd.Length - 5);
      try
      {
          transactions.Add(sqlCmd);
          // An empty parameter list is added so that the parameters list stays index-aligned with
          // transactions.
          parameters.Add(new ArrayList());
        // This variant leaves flags and snapshot untouched, unlike Delete, which clears the flags
        // after executing.
        if (ClsFenmevik.replicationActive)
        if (replicationActive)
          ReplicateSqlCommands(sqlCmd, ref transactions, ref parameters);
        return true;
      }
      catch (Exception e)
      {
      if (debugMode) System.Windows.Forms.MessageBox.Show(e.Message);
        if (debugExceptionsMode) throw e;
      }
      return false;
    }
    /// <summary>
    /// Update update_expired_dicouts_log using new instance values for all columns
    /// and using ClsUpdate_expired_dicouts_log for primary key columns.
    /// </summary>
    /// <returns>Success operation</returns>
    public bool Update()
    {
      string sqlCmd;
      string sqlUpdate = "UPDATE [update_expired_dicouts_log] SET ";
      ArrayList sqlParameters = new ArrayList();
      try
      {
        string changedColumns = "";
        // Because the uedl_br_id setter always flags, any assignment to the id, even of the same
        // value, adds it to the SET list.
        if (this.uedl_br_id_changed)
        {
          changedColumns += "uedl_br_id=N'" + df_uedl_br_id.ToString()+ "',";
        }
        if (this.uedl_last_update_date_changed)
        {
          // Null values become SET column=null. Other values are quoted, and dates use the
          // SqlDateText format.
          if (df_uedl_last_update_date == null)
            changedColumns += "uedl_last_update_date=null,";
          else
            changedColumns += "uedl_last_update_date=N'" + SqlDateText(df_uedl_last_update_date.Value) + "',";
        }
        if (this.uedl_status_changed)
        {
          if (df_uedl_status == null)
            changedColumns += "uedl_status=null,";
          else
            changedColumns += "uedl_status=N'" + df_uedl_status.ToString() + "',";
        }
        // No flagged columns: returns true with no statement and no replication.
        if (changedColumns == "")
          return true;
        sqlUpdate += changedColumns;
        // Every fragment ends with a comma, so this always trims exactly the last one, giving for
        // example UPDATE [update_expired_dicouts_log] SET uedl_status=N'3'.
        if (sqlUpdate[sqlUpdate.Length - 1] == ',')
          sqlUpdate = sqlUpdate.Substring(0, sqlUpdate.Length - 1);
        // The WHERE clause is built from the current backing value of the key, using the same
        // trailing " AND " removal as the other key filters.
        sqlCmd = " WHERE ";
        sqlCmd += "uedl_br_id='" + df_uedl_br_id.ToString() + "' AND ";
        sqlCmd = sqlCmd.Substring(0, sqlCmd.Length - 5);
        // sqlParameters is never filled in this method, so the text-only overload runs.
        if (sqlParameters.Count == 0)
        {
          if (!sqlEngine.NonQueryCommand(sqlUpdate + sqlCmd))
            throw new Exception("Error in Update function");
        }
        else
        if (!sqlEngine.NonQueryCommand(sqlUpdate + sqlCmd, sqlParameters))
          throw new Exception("Error in Update function");
        // As in Add, snapshot refresh and flag reset happen only after the statement succeeded.
        // Replication then receives the same full UPDATE text.
        oldData.uedl_br_id = this.uedl_br_id;
        oldData.uedl_last_update_date = this.uedl_last_update_date;
        oldData.uedl_status = this.uedl_status;
        this.ResetChangesFlags();
        if (ClsFenmevik.replicationActive)
        if (replicationActive)
        if (sqlParameters.Count == 0)
          Replicate(sqlUpdate + sqlCmd);
        else
          Replicate(sqlUpdate + sqlCmd, sqlParameters);
        return true;
      }
      catch (Exception e)
      {
      if (debugMode) System.Windows.Forms.MessageBox.Show(e.Message);
        if (debugExceptionsMode) throw e;
      }
      return false;
    }
    /// <summary>
    /// Add Update SQL command Statement to sqlCommands ArrayList and it's parameters in the passed parameters ArrayList
    /// </summary>
    /// <param name="transactions">SQL Statement(s) to be executed</param>
    /// <param name="parameters">Parameters</param>
    /// <returns>Success operation</returns>
    public bool UpdateSqlCommands(ref ArrayList transactions, ref ArrayList parameters)
    {
      // Builds the same UPDATE as Update but appends it to the caller's lists instead of executing
      // it.
      string sqlCmd;
      string sqlUpdate = "UPDATE [update_expired_dicouts_log] SET ";
      ArrayList sqlParameters = new ArrayList();
      try
      {
        string changedColumns = "";
        if (this.uedl_br_id_changed)
        {
          changedColumns += "uedl_br_id=N'" + df_uedl_br_id.ToString()+ "',";
        }
        if (this.uedl_last_update_date_changed)
        {
          if (df_uedl_last_update_date == null)
            changedColumns += "uedl_last_update_date=null,";
          else
            changedColumns += "uedl_last_update_date=N'" + SqlDateText(df_uedl_last_update_date.Value) + "',";
        }
        if (this.uedl_status_changed)
        {
          if (df_uedl_status == null)
            changedColumns += "uedl_status=null,";
          else
            changedColumns += "uedl_status=N'" + df_uedl_status.ToString() + "',";
        }
        if (changedColumns == "")
          return true;
        sqlUpdate += changedColumns;
        if (sqlUpdate[sqlUpdate.Length - 1] == ',')
          sqlUpdate = sqlUpdate.Substring(0, sqlUpdate.Length - 1);
        sqlCmd = " WHERE ";
        sqlCmd += "uedl_br_id='" + df_uedl_br_id.ToString() + "' AND ";
        sqlCmd = sqlCmd.Substring(0, sqlCmd.Length - 5);
          // The full statement and its parameter list are appended together so the two lists keep
          // matching indexes.
          transactions.Add(sqlUpdate + sqlCmd);
          parameters.Add(sqlParameters);
        // Flags are cleared and the snapshot refreshed when the statement is queued, not when the
        // caller's batch runs.
        oldData.uedl_br_id = this.uedl_br_id;
        oldData.uedl_last_update_date = this.uedl_last_update_date;
        oldData.uedl_status = this.uedl_status;
        this.ResetChangesFlags();
        // Replication statements follow the update in the same lists when both replication
        // switches are on.
        if (ClsFenmevik.replicationActive)
        if (replicationActive)
        if (sqlParameters.Count == 0)
          ReplicateSqlCommands(sqlUpdate + sqlCmd, ref transactions, ref parameters);
        else
          ReplicateSqlCommands(sqlUpdate + sqlCmd, sqlParameters, ref transactions, ref parameters);
        return true;
      }
      catch (Exception e)
      {
      if (debugMode) System.Windows.Forms.MessageBox.Show(e.Message);
        if (debugExceptionsMode) throw e;
      }
      return false;
    }

    /// <summary>
    /// Formats a date as year-month-day, a literal T, then 24-hour time with milliseconds.
    /// InvariantCulture keeps the machine's regional settings from changing digits or separators in
    /// the SQL text.
    /// </summary>
    private static string SqlDateText(DateTime value)
    {
      return value.ToString("yyyy-MM-ddTHH:mm:ss.fff", System.Globalization.CultureInfo.InvariantCulture);
    }

  #endregion base functions
  
  }
}
