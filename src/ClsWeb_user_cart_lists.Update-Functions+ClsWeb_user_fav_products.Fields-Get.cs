  /*
   * Maps rows of the SQL Server tables web_user_cart_lists and web_user_fav_products onto record
   * objects, and writes edited cart-list records back. Readers run a SELECT, copy each column into
   * a new object, mirror it into the private oldData snapshot and then clear the per-column
   * changed flags. Later edits raise those flags. Update or UpdateSqlCommands then turn only the
   * flagged columns into one UPDATE keyed by ucartl_id, re-sync the snapshot and clear the flags
   * again. Failures are caught and reported as a false return.
   */
  using System;
  using System.Data;
  using System.Data.SqlClient;
  using System.Collections;
  using System.Windows.Forms;
  using System.IO;
  using GenericDBEngine;

  public static partial class ClsFenmevik
  {
  #region web_user_cart_lists

  public partial class ClsWeb_user_cart_lists
  {
    /// <summary>
    /// Per-table replication switch. Update and UpdateSqlCommands replicate only when both this and
    /// ClsFenmevik.replicationActive are true, so clearing either one stops replication for this
    /// table.
    /// </summary>
    public static bool replicationActive = true;

    /// <summary>
    /// Snapshot of the values last loaded or last written, one field per column. The readers fill
    /// it right after each column, and Update copies the current values into it after a successful
    /// write. The keys start at 0 and the nullable fields start without a value.
    /// </summary>
    [Serializable]
    private class OldData
    {
      public long ucartl_id = 0;
      public long ucartl_w_user_id = 0;
      public string ucartl_cart_name;
      public Nullable<byte> ucartl_is_default = new Nullable<byte>();
      public string ucartl_notes;
      public Nullable<DateTime> ucartl_creation_date = new Nullable<DateTime>();
      public Nullable<byte> ucartl_status = new Nullable<byte>();
    }

    /// <summary>
    /// Static readers that return fresh ClsWeb_user_cart_lists objects rather than filling an
    /// existing one. The condition argument is appended after WHERE as raw SQL text, so callers
    /// pass a complete predicate such as Column_Names.ucartl_w_user_id + "=12". Any string literals
    /// inside it must already be quoted and escaped by the caller.
    /// </summary>
    public static class Functions
    {
    /// <summary>
    /// Fills the corresponding class with the database record identified by condition
    /// </summary>
    /// <param name="condition"></param>
    /// <param name="web_user_cart_lists"></param>
    /// <returns>Operation success or failure, surrounded by try-catch</returns>
    public static bool GetRecord( string condition, out ClsWeb_user_cart_lists web_user_cart_lists )
    {
      // The out object is created first and replaced by null on both the no-row path and the
      // failure path, so a caller only gets an object when a row was actually read.
      web_user_cart_lists = new ClsWeb_user_cart_lists();
      string sqlCommand = "SELECT * FROM [web_user_cart_lists]";
      sqlCommand += " WHERE " + condition;
      try{
        // Opens its own engine from connectionString, unlike GetRecords and GetAll, which use the
        // sqlEngine member in scope.
        SqlEngine sqlEngine = new SqlEngine( connectionString );
        SqlDataReader dr;
        // A false from ReadData is turned into an exception so that it goes through the same catch
        // handling as a thrown error.
        if( sqlEngine.ReadData( sqlCommand, out dr ) == false )
          throw new Exception( "Error in Get function" );
        // Only the first row is used and any further rows matched by the condition are ignored, so
        // the condition should pick out a single ucartl_id.
        if( dr.Read() == true )
        {
          // DBNull in a key column becomes 0 rather than null because the key fields are plain
          // longs, so a loaded id of 0 cannot be told apart from a NULL one.
          if(!Convert.IsDBNull(dr["ucartl_id"]))
          {
            // Values are converted through their text form: a bigint 42 becomes the string "42"
            // and then the long 42.
            web_user_cart_lists.ucartl_id = Convert.ToInt64( dr["ucartl_id"].ToString() );
          }
            else
            {
              web_user_cart_lists.ucartl_id = 0;
          }
          // The snapshot takes the same value so that oldData matches what the database holds for
          // this row.
          web_user_cart_lists.oldData.ucartl_id = web_user_cart_lists.ucartl_id;
          if(!Convert.IsDBNull(dr["ucartl_w_user_id"]))
          {
            web_user_cart_lists.ucartl_w_user_id = Convert.ToInt64( dr["ucartl_w_user_id"].ToString() );
          }
            else
            {
              web_user_cart_lists.ucartl_w_user_id = 0;
          }
          web_user_cart_lists.oldData.ucartl_w_user_id = web_user_cart_lists.ucartl_w_user_id;
          if(!Convert.IsDBNull(dr["ucartl_cart_name"]))
          {
            web_user_cart_lists.ucartl_cart_name = Convert.ToString( dr["ucartl_cart_name"].ToString() );
          }
            else
            {
              web_user_cart_lists.ucartl_cart_name = null;
          }
          web_user_cart_lists.oldData.ucartl_cart_name = web_user_cart_lists.ucartl_cart_name;
          // tinyint arrives as a byte, and the text round trip keeps its 0 to 255 range. A NULL
          // leaves the field without a value.
          if(!Convert.IsDBNull(dr["ucartl_is_default"]))
          {
            web_user_cart_lists.ucartl_is_default = Convert.ToByte( dr["ucartl_is_default"].ToString() );
          }
            else
            {
              web_user_cart_lists.ucartl_is_default = null;
          }
          web_user_cart_lists.oldData.ucartl_is_default = web_user_cart_lists.ucartl_is_default;
          if(!Convert.IsDBNull(dr["ucartl_notes"]))
          {
            web_user_cart_lists.ucartl_notes = Convert.ToString( dr["ucartl_notes"].ToString() );
          }
            else
            {
              web_user_cart_lists.ucartl_notes = null;
          }
          web_user_cart_lists.oldData.ucartl_notes = web_user_cart_lists.ucartl_notes;
          if(!Convert.IsDBNull(dr["ucartl_creation_date"]))
          {
            web_user_cart_lists.ucartl_creation_date = Convert.ToDateTime( dr["ucartl_creation_date"].ToString() );
          }
            else
            {
              web_user_cart_lists.ucartl_creation_date = null;
          }
          web_user_cart_lists.oldData.ucartl_creation_date = web_user_cart_lists.ucartl_creation_date;
          if(!Convert.IsDBNull(dr["ucartl_status"]))
          {
            web_user_cart_lists.ucartl_status = Convert.ToByte( dr["ucartl_status"].ToString() );
          }
            else
            {
              web_user_cart_lists.ucartl_status = null;
          }
          web_user_cart_lists.oldData.ucartl_status = web_user_cart_lists.ucartl_status;
          // Clearing the flags last means a freshly loaded object reports no pending changes, so
          // the next Update writes nothing until a property is edited.
          web_user_cart_lists.ResetChangesFlags();
        }
        else
        {
          // No matching row is not an error. The method still returns true, but with a null
          // record, so callers must check both the return value and the out value.
          web_user_cart_lists = null;
        }
        dr.Close();
        return true;
      }
      catch( Exception ex )
      {
        // A message box appears only in debugMode, and the exception propagates only in
        // debugExceptionsMode. Otherwise it is swallowed and the method falls through to return
        // false.
        if( debugMode )
          MessageBox.Show( ex.Message );
        if( debugExceptionsMode )
          throw ex;
      }
      web_user_cart_lists = null;
      return false;
    }

    /// <summary>
    /// Fills the corresponding class with the database records identified by condition parameter
    /// </summary>
    /// <param name="condition"></param>
    /// <param name="web_user_cart_listsRecords"></param>
    /// <returns>Returns operation success or failure, surrounded by try-catch</returns>
    public static bool GetRecords( string condition, out ArrayList web_user_cart_listsRecords )
    {
      // The list is created before the query runs, so on a false return it can still hold the
      // records read before the failure. An empty list with a true return means no rows matched.
      web_user_cart_listsRecords = new ArrayList();
      ClsWeb_user_cart_lists web_user_cart_lists;
      string sqlCommand = "SELECT * FROM [web_user_cart_lists]";
      sqlCommand += " WHERE " + condition;
      try{
        SqlDataReader dr;
        if( sqlEngine.ReadData( sqlCommand, out dr ) == false )
          throw new Exception( "Error in Get function" );
        // Each row gets its own new object, filled the same way as in GetRecord, and is appended
        // in reader order. No ORDER BY is added, so the order is whatever SQL Server returns.
        while( dr.Read() == true )
        {
          web_user_cart_lists = new ClsWeb_user_cart_lists();
          if(!Convert.IsDBNull(dr["ucartl_id"]))
          {
            web_user_cart_lists.ucartl_id = Convert.ToInt64( dr["ucartl_id"].ToString() );
          }
            else
            {
              web_user_cart_lists.ucartl_id = 0;
          }
          web_user_cart_lists.oldData.ucartl_id = web_user_cart_lists.ucartl_id;
          if(!Convert.IsDBNull(dr["ucartl_w_user_id"]))
          {
            web_user_cart_lists.ucartl_w_user_id = Convert.ToInt64( dr["ucartl_w_user_id"].ToString() );
          }
            else
            {
              web_user_cart_lists.ucartl_w_user_id = 0;
          }
          web_user_cart_lists.oldData.ucartl_w_user_id = web_user_cart_lists.ucartl_w_user_id;
          if(!Convert.IsDBNull(dr["ucartl_cart_name"]))
          {
            web_user_cart_lists.ucartl_cart_name = Convert.ToString( dr["ucartl_cart_name"].ToString() );
          }
            else
            {
              web_user_cart_lists.ucartl_cart_name = null;
          }
          web_user_cart_lists.oldData.ucartl_cart_name = web_user_cart_lists.ucartl_cart_name;
          if(!Convert.IsDBNull(dr["ucartl_is_default"]))
          {
            web_user_cart_lists.ucartl_is_default = Convert.ToByte( dr["ucartl_is_default"].ToString() );
          }
            else
            {
              web_user_cart_lists.ucartl_is_default = null;
          }
          web_user_cart_lists.oldData.ucartl_is_default = web_user_cart_lists.ucartl_is_default;
          if(!Convert.IsDBNull(dr["ucartl_notes"]))
          {
            web_user_cart_lists.ucartl_notes = Convert.ToString( dr["ucartl_notes"].ToString() );
          }
            else
            {
              web_user_cart_lists.ucartl_notes = null;
          }
          web_user_cart_lists.oldData.ucartl_notes = web_user_cart_lists.ucartl_notes;
          if(!Convert.IsDBNull(dr["ucartl_creation_date"]))
          {
            web_user_cart_lists.ucartl_creation_date = Convert.ToDateTime( dr["ucartl_creation_date"].ToString() );
          }
            else
            {
              web_user_cart_lists.ucartl_creation_date = null;
          }
          web_user_cart_lists.oldData.ucartl_creation_date = web_user_cart_lists.ucartl_creation_date;
          if(!Convert.IsDBNull(dr["ucartl_status"]))
          {
            web_user_cart_lists.ucartl_status = Convert.ToByte( dr["ucartl_status"].ToString() );
          }
            else
            {
              web_user_cart_lists.ucartl_status = null;
          }
          web_user_cart_lists.oldData.ucartl_status = web_user_cart_lists.ucartl_status;
          web_user_cart_lists.ResetChangesFlags();
          // Only fully converted records are added. A conversion error on one row jumps to the
          // catch, and the remaining rows are not read.
          web_user_cart_listsRecords.Add( web_user_cart_lists );
        }
        dr.Close();
        return true;
      }
      catch( Exception ex )
      {
        if( debugMode )
          MessageBox.Show( ex.Message );
        if( debugExceptionsMode )
          throw ex;
      }
      return false;
    }

    /// <summary>
    /// Fills an array of this class with all the database records
    /// </summary>
    /// <param name="web_user_cart_listsRecords"></param>
    /// <returns>Success or failure, surrounded by try-catch</returns>
    public static bool GetAll( out ArrayList web_user_cart_listsRecords )
    {
      // Same flow as GetRecords but with no WHERE clause, so every row of the table is loaded into
      // memory at once.
      web_user_cart_listsRecords = new ArrayList();
      ClsWeb_user_cart_lists web_user_cart_lists;
      string sqlCommand = "SELECT * FROM [web_user_cart_lists]";
      try{
        SqlDataReader dr;
        if( sqlEngine.ReadData( sqlCommand, out dr ) == false )
          throw new Exception( "Error in Get function" );
        while( dr.Read() == true )
        {
          web_user_cart_lists = new ClsWeb_user_cart_lists();
          if(!Convert.IsDBNull(dr["ucartl_id"]))
          {
            web_user_cart_lists.ucartl_id = Convert.ToInt64( dr["ucartl_id"].ToString() );
          }
            else
            {
              web_user_cart_lists.ucartl_id = 0;
          }
          web_user_cart_lists.oldData.ucartl_id = web_user_cart_lists.ucartl_id;
          if(!Convert.IsDBNull(dr["ucartl_w_user_id"]))
          {
            web_user_cart_lists.ucartl_w_user_id = Convert.ToInt64( dr["ucartl_w_user_id"].ToString() );
          }
            else
            {
              web_user_cart_lists.ucartl_w_user_id = 0;
          }
          web_user_cart_lists.oldData.ucartl_w_user_id = web_user_cart_lists.ucartl_w_user_id;
          if(!Convert.IsDBNull(dr["ucartl_cart_name"]))
          {
            web_user_cart_lists.ucartl_cart_name = Convert.ToString( dr["ucartl_cart_name"].ToString() );
          }
            else
            {
              web_user_cart_lists.ucartl_cart_name = null;
          }
          web_user_cart_lists.oldData.ucartl_cart_name = web_user_cart_lists.ucartl_cart_name;
          if(!Convert.IsDBNull(dr["ucartl_is_default"]))
          {
            web_user_cart_lists.ucartl_is_default = Convert.ToByte( dr["ucartl_is_default"].ToString() );
          }
            else
            {
              web_user_cart_lists.ucartl_is_default = null;
          }
          web_user_cart_lists.oldData.ucartl_is_default = web_user_cart_lists.ucartl_is_default;
          if(!Convert.IsDBNull(dr["ucartl_notes"]))
          {
            web_user_cart_lists.ucartl_notes = Convert.ToString( dr["ucartl_notes"].ToString() );
          }
            else
            {
              web_user_cart_lists.ucartl_notes = null;
          }
          web_user_cart_lists.oldData.ucartl_notes = web_user_cart_lists.ucartl_notes;
          if(!Convert.IsDBNull(dr["ucartl_creation_date"]))
          {
            web_user_cart_lists.ucartl_creation_date = Convert.ToDateTime( dr["ucartl_creation_date"].ToString() );
          }
            else
            {
              web_user_cart_lists.ucartl_creation_date = null;
          }
          web_user_cart_lists.oldData.ucartl_creation_date = web_user_cart_lists.ucartl_creation_date;
          if(!Convert.IsDBNull(dr["ucartl_status"]))
          {
            web_user_cart_lists.ucartl_status = Convert.ToByte( dr["ucartl_status"].ToString() );
          }
            else
            {
              web_user_cart_lists.ucartl_status = null;
          }
          web_user_cart_lists.oldData.ucartl_status = web_user_cart_lists.ucartl_status;
          web_user_cart_lists.ResetChangesFlags();
          web_user_cart_listsRecords.Add( web_user_cart_lists );
        }
        dr.Close();
        if( web_user_cart_listsRecords.Count == 0 )
          web_user_cart_lists = null;
        // An empty table still returns true, with an empty list.
        return true;
      }
      catch( Exception ex )
      {
        if( debugMode )
          MessageBox.Show( ex.Message );
        if( debugExceptionsMode )
          throw ex;
      }
      return false;
    }
    }
    /// <summary>
    /// Returns the column names as text, for building the condition strings passed to the readers
    /// instead of typing the names by hand.
    /// </summary>
    public static class Column_Names
    {
      public static string ucartl_id { get
          {
            return "ucartl_id";
          }
      }
      public static string ucartl_w_user_id { get
          {
            return "ucartl_w_user_id";
          }
      }
      public static string ucartl_cart_name { get
          {
            return "ucartl_cart_name";
          }
      }
      public static string ucartl_is_default { get
          {
            return "ucartl_is_default";
          }
      }
      public static string ucartl_notes { get
          {
            return "ucartl_notes";
          }
      }
      public static string ucartl_creation_date { get
          {
            return "ucartl_creation_date";
          }
      }
      public static string ucartl_status { get
          {
            return "ucartl_status";
          }
      }
    }
    /// <summary>
    /// Writes only the columns whose changed flag is set, as one UPDATE on this row. ucartl_id is
    /// never in the SET list; its current value selects the row. Example: with only ucartl_status
    /// changed to 2 and ucartl_id 15, the command is UPDATE [web_user_cart_lists] SET
    /// ucartl_status=N'2' WHERE ucartl_id='15'.
    /// </summary>
    public bool Update() 
    {
      string sqlCommand = "UPDATE [web_user_cart_lists] SET ";
      ArrayList sqlParameters = new ArrayList();

      try
      {
        // Each assignment is appended with a trailing comma, and the comma after the last one is
        // trimmed once the list is complete.
        string updateFields = "";
        if( ucartl_w_user_id_changed )
        {
          // A null value writes SQL NULL rather than an empty string or a zero.
          if( df_ucartl_w_user_id == null )
        {
          updateFields += "ucartl_w_user_id=null,";
        }
          else
          {
            // Numbers are sent as quoted N'...' text and rely on SQL Server converting that text
            // to the column type. For example, a long 7 becomes N'7'.
            updateFields += "ucartl_w_user_id=N'" + df_ucartl_w_user_id.ToString() + "',";
        }
        }
        if( ucartl_cart_name_changed )
        {
          if( df_ucartl_cart_name == null )
        {
          updateFields += "ucartl_cart_name=null,";
        }
          else
          {
            // Single quotes are doubled so that text such as O'Neil is sent as N'O''Neil' and
            // stays inside the literal.
            updateFields += "ucartl_cart_name=N'" + df_ucartl_cart_name.Replace( "'", "''" ) + "',";
        }
        }
        if( ucartl_is_default_changed )
        {
          if( df_ucartl_is_default == null )
        {
          updateFields += "ucartl_is_default=null,";
        }
          else
          {
            updateFields += "ucartl_is_default=N'" + df_ucartl_is_default.ToString() + "',";
        }
        }
        if( ucartl_notes_changed )
        {
          if( df_ucartl_notes == null )
        {
          updateFields += "ucartl_notes=null,";
        }
          else
          {
            updateFields += "ucartl_notes=N'" + df_ucartl_notes.Replace( "'", "''" ) + "',";
        }
        }
        if( ucartl_creation_date_changed )
        {
          if( df_ucartl_creation_date == null )
        {
          updateFields += "ucartl_creation_date=null,";
        }
          else
          {
            // Dates use a fixed invariant-culture pattern with a T separator and milliseconds,
            // which SQL Server reads the same way whatever the machine's culture or the session's
            // language setting.
            updateFields += "ucartl_creation_date=N'" + df_ucartl_creation_date.Value.ToString( "yyyy-MM-ddTHH:mm:ss.fff", System.Globalization.CultureInfo.InvariantCulture ) + "',";
        }
        }
        if( ucartl_status_changed )
        {
          if( df_ucartl_status == null )
        {
          updateFields += "ucartl_status=null,";
        }
          else
          {
            updateFields += "ucartl_status=N'" + df_ucartl_status.ToString() + "',";
        }
        }
        // With nothing flagged the method returns true at once, and neither the database, the
        // snapshot nor replication is touched.
        if( updateFields == "" )
          return true;
        sqlCommand += updateFields;
        // Drops the trailing comma left by the last assignment.
        if( sqlCommand[sqlCommand.Length-1] == ',' )
          sqlCommand = sqlCommand.Substring( 0, sqlCommand.Length-1 );
        // The WHERE text is built with a trailing " AND " and then shortened by five characters,
        // the length of " AND ". For example, " WHERE ucartl_id='15' AND " becomes " WHERE
        // ucartl_id='15'".
        string whereCondition = " WHERE ";
        whereCondition += "ucartl_id='" + df_ucartl_id.ToString() + "' AND ";
        whereCondition = whereCondition.Substring( 0, whereCondition.Length-5 );
        sqlCommand += whereCondition;
        if( sqlParameters.Count == 0 )
        {
          if( sqlEngine.NonQueryCommand( sqlCommand ) == false )
            throw new Exception( "Error in Update function" );
        }
        else
        {
          if( sqlEngine.NonQueryCommand( sqlCommand, sqlParameters ) == false )
            throw new Exception( "Error in Update function" );
        }
        // The snapshot is brought up to date and the flags cleared only after the command
        // succeeds. On failure both stay as they were, so a retry sends the same columns.
        this.oldData.ucartl_id = this.ucartl_id;
        this.oldData.ucartl_w_user_id = this.ucartl_w_user_id;
        this.oldData.ucartl_cart_name = this.ucartl_cart_name;
        this.oldData.ucartl_is_default = this.ucartl_is_default;
        this.oldData.ucartl_notes = this.ucartl_notes;
        this.oldData.ucartl_creation_date = this.ucartl_creation_date;
        this.oldData.ucartl_status = this.ucartl_status;
        this.ResetChangesFlags();
        // The else belongs to the inner if, so the choice between the two Replicate overloads is
        // made only when both switches are on. Replication runs only after the local write has
        // succeeded and the flags have been cleared.
        if( replicationActive && ClsFenmevik.replicationActive )
          if( sqlParameters.Count == 0 )
            Replicate( sqlCommand );
          else
            Replicate( sqlCommand, sqlParameters );
        return true;
      }
      catch( Exception ex )
      {
        if( debugMode )
          MessageBox.Show( ex.Message );
        if( debugExceptionsMode )
          throw ex;
      }
      return false;
    }
    /// <summary>
    /// Builds the same UPDATE as Update but queues it instead of running it. The command text goes
    /// into transactions and its parameter list into parameters at the same position, for a caller
    /// that runs the batch later. Nothing is queued when no flag is set.
    /// </summary>
    public bool UpdateSqlCommands( ref ArrayList transactions, ref ArrayList parameters ) 
    {
      string sqlCommand = "UPDATE [web_user_cart_lists] SET ";
      ArrayList sqlParameters = new ArrayList();

      try
      {
        string updateFields = "";
        if( ucartl_w_user_id_changed )
        {
          if( df_ucartl_w_user_id == null )
        {
          updateFields += "ucartl_w_user_id=null,";
        }
          else
          {
            updateFields += "ucartl_w_user_id=N'" + df_ucartl_w_user_id.ToString() + "',";
        }
        }
        if( ucartl_cart_name_changed )
        {
          if( df_ucartl_cart_name == null )
        {
          updateFields += "ucartl_cart_name=null,";
        }
          else
          {
            updateFields += "ucartl_cart_name=N'" + df_ucartl_cart_name.Replace( "'", "''" ) + "',";
        }
        }
        if( ucartl_is_default_changed )
        {
          if( df_ucartl_is_default == null )
        {
          updateFields += "ucartl_is_default=null,";
        }
          else
          {
            updateFields += "ucartl_is_default=N'" + df_ucartl_is_default.ToString() + "',";
        }
        }
        if( ucartl_notes_changed )
        {
          if( df_ucartl_notes == null )
        {
          updateFields += "ucartl_notes=null,";
        }
          else
          {
            updateFields += "ucartl_notes=N'" + df_ucartl_notes.Replace( "'", "''" ) + "',";
        }
        }
        if( ucartl_creation_date_changed )
        {
          if( df_ucartl_creation_date == null )
        {
          updateFields += "ucartl_creation_date=null,";
        }
          else
          {
            updateFields += "ucartl_creation_date=N'" + df_ucartl_creation_date.Value.ToString( "yyyy-MM-ddTHH:mm:ss.fff", System.Globalization.CultureInfo.InvariantCulture ) + "',";
        }
        }
        if( ucartl_status_changed )
        {
          if( df_ucartl_status == null )
        {
          updateFields += "ucartl_status=null,";
        }
          else
          {
            updateFields += "ucartl_status=N'" + df_ucartl_status.ToString() + "',";
        }
        }
        if( updateFields == "" )
          return true;
        sqlCommand += updateFields;
        if( sqlCommand[sqlCommand.Length-1] == ',' )
          sqlCommand = sqlCommand.Substring( 0, sqlCommand.Length-1 );
        string whereCondition = " WHERE ";
        whereCondition += "ucartl_id='" + df_ucartl_id.ToString() + "' AND ";
        whereCondition = whereCondition.Substring( 0, whereCondition.Length-5 );
        sqlCommand += whereCondition;
        // The command and its parameter list are added together, so a caller pairing
        // transactions[i] with parameters[i] relies on both lists growing by one here.
        transactions.Add( sqlCommand );
        parameters.Add( sqlParameters );
        // The snapshot and flags are updated when the command is queued, before the batch runs. If
        // the caller's batch later fails, the object no longer shows these edits as pending.
        this.oldData.ucartl_id = this.ucartl_id;
        this.oldData.ucartl_w_user_id = this.ucartl_w_user_id;
        this.oldData.ucartl_cart_name = this.ucartl_cart_name;
        this.oldData.ucartl_is_default = this.ucartl_is_default;
        this.oldData.ucartl_notes = this.ucartl_notes;
        this.oldData.ucartl_creation_date = this.ucartl_creation_date;
        this.oldData.ucartl_status = this.ucartl_status;
        this.ResetChangesFlags();
        // ReplicateSqlCommands receives the same two lists by reference, after this update has
        // been queued in them.
        if( replicationActive && ClsFenmevik.replicationActive )
          if( sqlParameters.Count == 0 )
            ReplicateSqlCommands( sqlCommand, ref transactions, ref parameters );
          else
            ReplicateSqlCommands( sqlCommand, sqlParameters, ref transactions, ref parameters );
        return true;
      }
      catch( Exception ex )
      {
        if( debugMode )
          MessageBox.Show( ex.Message );
        if( debugExceptionsMode )
          throw ex;
      }
      return false;
    }
  } // end of ClsWeb_user_cart_lists
  #endregion web_user_cart_lists

#region web_user_fav_products
  [Serializable]
  public partial class ClsWeb_user_fav_products
  {
    /// <summary>
    /// Backing fields for the properties below. The two key columns are plain longs, while the
    /// others are nullable so that a NULL column can be held.
    /// </summary>
    private long df_wufp_w_user_id;
    private long df_wufp_ep_id;
    private Nullable<bool> df_wufp_Is_Fav;
    private Nullable<byte> df_wufp_status;
    private Nullable<short> df_wufp_viewed_count;
    // CTORs 
    private string basicQueryString = "SELECT * FROM [web_user_fav_products]";

    /// <summary>
    /// SQL queries that DependanciesExist runs in list order. Each is expected to return rows when
    /// this record is still referenced elsewhere.
    /// </summary>
    public ArrayList relationshipChecks = new ArrayList( );

    public ClsWeb_user_fav_products()
    {
    }

    /// <summary>
    /// Setting the keys through the properties raises both key changed flags and copies the values
    /// into oldData.
    /// </summary>
    public ClsWeb_user_fav_products( long wufp_w_user_id, long wufp_ep_id )
    {
      this.wufp_w_user_id = wufp_w_user_id;
      this.wufp_ep_id = wufp_ep_id;
    }

    /// <summary>
    /// If the data we're about to delete is shared/used in other tables, we need 
    /// to check the references and warn the user before execution
    /// </summary>
    public bool DependanciesExist( out bool dependancyExists )
    {
      // Starts as true and is then set by each DataExists call. With an empty relationshipChecks
      // list it stays true, and the method returns true.
      dependancyExists = true;
      try
      {
        // Stops at the first query whose DataExists call fails, returning false, or at the first
        // one that finds rows, returning true with dependancyExists true. If every query runs and
        // none finds rows, the out value is the false set by the last query.
        foreach( string sqlCommand in relationshipChecks )
      {
        if( sqlEngine.DataExists( sqlCommand, out dependancyExists ) == false )
        {
          return false;
        }
        if( dependancyExists == true )
        {
          return true;
        }
      }
        return true;
      }
      catch( Exception ex )
      {
        if( debugMode )
          MessageBox.Show( ex.Message );
        if( debugExceptionsMode )
          throw ex;
      }
      return false;
    }
    #region Overridden ToString() methods
    /// <summary>
    /// ToString() override used to visualize this object as a string
    /// </summary>
    /// <returns>table name</returns>
    public override string ToString()
    {
      // Returns the table name rather than any field value, so lists and debugger views show the
      // table, not the record's contents.
      return "web_user_fav_products";
    }
    #endregion Overridden ToString() methods
    /// <summary>
    /// Use this BasicQueryString to return records from another table, sqlserver, e.g. prior to a import save this table might be empty
    /// so you decide to get the records from the staging table. Now, your database has more inconsistencies - but at this point you've left the
    /// detailed review, so let it go :)
    /// </summary>
    public string BasicQueryString
    {
      get
      {
        return basicQueryString;
      }
      // Any text can be stored here. The GetRecord methods below build their own SELECT and do not
      // read this property.
      set
      {
        basicQueryString = value;
      }
    }

    /// <summary>
    /// Per-object snapshot written by the property setters as well as by the readers. Each setter
    /// below copies the new value into it alongside the backing field.
    /// </summary>
    private ClsWeb_user_fav_products.OldData oldData = new OldData();

    /// <summary>
    /// Key setters always raise the changed flag, even when the value is unchanged, and mirror the
    /// value into oldData.
    /// </summary>
    public long wufp_w_user_id
    {
      get{ return df_wufp_w_user_id; }
      set{ 
        df_wufp_w_user_id = value;
        oldData.wufp_w_user_id = value;
        wufp_w_user_id_changed = true;
      }
    }

    public bool wufp_w_user_id_changed = false;
    public long wufp_ep_id
    {
      get{ return df_wufp_ep_id; }
      set{ 
        df_wufp_ep_id = value;
        oldData.wufp_ep_id = value;
        wufp_ep_id_changed = true;
      }
    }

    public bool wufp_ep_id_changed = false;
    /// <summary>
    /// Nullable setters compare the new value against oldData and change nothing when it is equal.
    /// Because an accepted value is also written to oldData, the comparison is with the last
    /// accepted or loaded value. For example, after loading status 1, setting 1 leaves the flag
    /// false, while setting 2 raises it and makes 2 the new comparison value.
    /// </summary>
    public Nullable<bool> wufp_Is_Fav
    {
      get{ return df_wufp_Is_Fav; }
      set{ 
        if ( oldData.wufp_Is_Fav != value )
        {
          df_wufp_Is_Fav = value;
          oldData.wufp_Is_Fav = value;
          wufp_Is_Fav_changed = true;
        }
      }
    }

    public bool wufp_Is_Fav_changed = false;
    public Nullable<byte> wufp_status
    {
      get{ return df_wufp_status; }
      set{ 
        if ( oldData.wufp_status != value )
        {
          df_wufp_status = value;
          oldData.wufp_status = value;
          wufp_status_changed = true;
        }
      }
    }

    public bool wufp_status_changed = false;
    public Nullable<short> wufp_viewed_count
    {
      get{ return df_wufp_viewed_count; }
      set{ 
        if ( oldData.wufp_viewed_count != value )
        {
          df_wufp_viewed_count = value;
          oldData.wufp_viewed_count = value;
          wufp_viewed_count_changed = true;
        }
      }
    }

    public bool wufp_viewed_count_changed = false;
    /// <summary>
    /// Clears all five flags, marking the object as matching its snapshot. The readers call it
    /// after filling the fields.
    /// </summary>
    public void ResetChangesFlags()
    {
      wufp_w_user_id_changed = false;
      wufp_ep_id_changed = false;
      wufp_Is_Fav_changed = false;
      wufp_status_changed = false;
      wufp_viewed_count_changed = false;
    }

    /// <summary>
    /// Fills the corresponding class with the next record of the data reader
    /// </summary>
    /// <param name="dr"></param>
    /// <param name="web_user_fav_products"></param>
    /// <returns>Operation success or failure, surrounded by try-catch</returns>
    public bool GetRecord( SqlDataReader dr, out ClsWeb_user_fav_products web_user_fav_products )
    {
      // Reads one row from the caller's open reader per call and returns a new object, leaving
      // this instance unchanged. The reader is not closed here, so closing it stays with the
      // caller.
      web_user_fav_products = new ClsWeb_user_fav_products();
      try{
        // When the reader has no more rows, the method returns true with a null record, which
        // tells a looping caller to stop.
        if( dr.Read() == true )
        {
          if(!Convert.IsDBNull(dr["wufp_w_user_id"]))
          {
            web_user_fav_products.wufp_w_user_id = Convert.ToInt64( dr["wufp_w_user_id"].ToString() );
          }
            else
            {
              web_user_fav_products.wufp_w_user_id = 0;
          }
          web_user_fav_products.oldData.wufp_w_user_id = web_user_fav_products.wufp_w_user_id;
          if(!Convert.IsDBNull(dr["wufp_ep_id"]))
          {
            web_user_fav_products.wufp_ep_id = Convert.ToInt64( dr["wufp_ep_id"].ToString() );
          }
            else
            {
              web_user_fav_products.wufp_ep_id = 0;
          }
          web_user_fav_products.oldData.wufp_ep_id = web_user_fav_products.wufp_ep_id;
          if(!Convert.IsDBNull(dr["wufp_Is_Fav"]))
          {
            // A bit column comes back as a bool whose text is "True" or "False", and
            // Convert.ToBoolean parses that text back into a bool.
            web_user_fav_products.wufp_Is_Fav = Convert.ToBoolean( dr["wufp_Is_Fav"].ToString() );
          }
            else
            {
              web_user_fav_products.wufp_Is_Fav = null;
          }
          web_user_fav_products.oldData.wufp_Is_Fav = web_user_fav_products.wufp_Is_Fav;
          if(!Convert.IsDBNull(dr["wufp_status"]))
          {
            web_user_fav_products.wufp_status = Convert.ToByte( dr["wufp_status"].ToString() );
          }
            else
            {
              web_user_fav_products.wufp_status = null;
          }
          web_user_fav_products.oldData.wufp_status = web_user_fav_products.wufp_status;
          if(!Convert.IsDBNull(dr["wufp_viewed_count"]))
          {
            // smallint arrives as a short, and Convert.ToInt16 parses its text form within the
            // -32768 to 32767 range.
            web_user_fav_products.wufp_viewed_count = Convert.ToInt16( dr["wufp_viewed_count"].ToString() );
          }
            else
            {
              web_user_fav_products.wufp_viewed_count = null;
          }
          web_user_fav_products.oldData.wufp_viewed_count = web_user_fav_products.wufp_viewed_count;
          web_user_fav_products.ResetChangesFlags();
        }
        else
        {
          web_user_fav_products = null;
        }
        return true;
      }
      catch( Exception ex )
      {
        if( debugMode )
          MessageBox.Show( ex.Message );
        if( debugExceptionsMode )
          throw ex;
      }
      web_user_fav_products = null;
      return false;
    }

    /// <summary>
    /// Fills the corresponding class with the database record identified by condition
    /// </summary>
    /// <param name="condition"></param>
    /// <param name="web_user_fav_products"></param>
    /// <returns>Operation success or failure, surrounded by try-catch</returns>
    public bool GetRecord( string condition, out ClsWeb_user_fav_products web_user_fav_products )
    {
      // Same flow as the cart-list GetRecord: the raw condition follows WHERE, a separate engine
      // is opened from connectionString, and only the first matching row is read. A missing row
      // gives true with a null record. It is an instance method, yet it returns a new object
      // rather than filling this one.
      string sqlCommand = "SELECT * FROM [web_user_fav_products]";
      sqlCommand += " WHERE " + condition;
      web_user_fav_products = new ClsWeb_user_fav_products();
      try{
        SqlEngine sqlEngine = new SqlEngine( connectionString );
        SqlDataReader dr;
        if( sqlEngine.ReadData( sqlCommand, out dr ) == false )
          throw new Exception( "Error in Get function" );
        if( dr.Read() == true )
        {
          if(!Convert.IsDBNull(dr["wufp_w_user_id"]))
          {
            web_user_fav_products.wufp_w_user_id = Convert.ToInt64( dr["wufp_w_user_id"].ToString() );
          }
            else
            {
              web_user_fav_products.wufp_w_user_id = 0;
          }
          web_user_fav_products.oldData.wufp_w_user_id = web_user_fav_products.wufp_w_user_id;
          if(!Convert.IsDBNull(dr["wufp_ep_id"]))
          {
            web_user_fav_products.wufp_ep_id = Convert.ToInt64( dr["wufp_ep_id"].ToString() );
          }
            else
            {
              web_user_fav_products.wufp_ep_id = 0;
          }
          web_user_fav_products.oldData.wufp_ep_id = web_user_fav_products.wufp_ep_id;
          if(!Convert.IsDBNull(dr["wufp_Is_Fav"]))
          {
            web_user_fav_products.wufp_Is_Fav = Convert.ToBoolean( dr["wufp_Is_Fav"].ToString() );
          }
            else
            {
              web_user_fav_products.wufp_Is_Fav = null;
          }
          web_user_fav_products.oldData.wufp_Is_Fav = web_user_fav_products.wufp_Is_Fav;
          if(!Convert.IsDBNull(dr["wufp_status"]))
          {
            web_user_fav_products.wufp_status = Convert.ToByte( dr["wufp_status"].ToString() );
          }
            else
            {
              web_user_fav_products.wufp_status = null;
          }
          web_user_fav_products.oldData.wufp_status = web_user_fav_products.wufp_status;
          if(!Convert.IsDBNull(dr["wufp_viewed_count"]))
          {
            web_user_fav_products.wufp_viewed_count = Convert.ToInt16( dr["wufp_viewed_count"].ToString() );
          }
            else
            {
              web_user_fav_products.wufp_viewed_count = null;
          }
          web_user_fav_products.oldData.wufp_viewed_count = web_user_fav_products.wufp_viewed_count;
          web_user_fav_products.ResetChangesFlags();
        }
        else
        {
          web_user_fav_products = null;
        }
        dr.Close();
        return true;
      }
      catch( Exception ex )
      {
        if( debugMode )
          MessageBox.Show( ex.Message );
        if( debugExceptionsMode )
          throw ex;
      }
      web_user_fav_products = null;
      return false;
    }
  } // END CLASS DEFINITION ClsWeb_user_fav_products
#endregion web_user_fav_products
  } // END CLASS DEFINITION ClsFenmevik
