/*
 * Persists one UserSearchLogs row and reads rows back into objects. Add, Update and Delete build
 * INSERT, UPDATE and DELETE text, run it through sqlEngine, and after a successful insert or
 * update copy the current values into oldData and clear the change flags. The SqlCommands variants
 * build the same text but do not run it: they append the text, with its own parameter list, to the
 * caller's transactions and parameters lists at matching positions. The keyword is sent as a
 * SqlParameter, while the other values are placed in the text as quoted literals. A statement is
 * also passed to Replicate or ReplicateSqlCommands when ClsFenmevik.replicationActive and this
 * class's replicationActive are both true.
 */
using System;
using Octopus;
using System.Data.SqlClient;
using System.Collections;
using System.Globalization;

public static partial class ClsFenmevik
{
  //-------------------------------------------------------------
  // UserSearchLogs class
  //-------------------------------------------------------------
  /// <summary>
  /// A class which represents the UserSearchLogs table.
  /// </summary>
  public partial class ClsUserSearchLogs
  {
  /// <summary>
  /// Static, so it is one replication switch for every instance of this table class. It works
  /// together with ClsFenmevik.replicationActive, and both must be true before a statement is
  /// replicated.
  /// </summary>
  public static bool replicationActive = true;
    // Structure representing old data
    [Serializable()]
    private class OldData
    {
			/// <summary>
			/// Snapshot of the column values as last loaded or saved. Add, Update and their
			/// SqlCommands variants refresh it after building a statement, and the Functions
			/// loaders fill it from each row they read.
			/// </summary>
			public long search_log_user_id = 0;
			public string search_log_keyword = null;
			public long? search_log_categoryId = null;
			public byte? search_log_status = null;
			/// <summary>
			/// Starts at DateTime's default value, which equals DateTime.MinValue. The loaders
			/// below also use that value when the date column is DBNull.
			/// </summary>
			public DateTime search_log_date = new DateTime();
    }

    /// <summary>
    /// Adds the current object to the table.
    /// </summary>
    public bool Add()
    {
      // Builds matching column and value lists from the flagged fields only, so columns that are
      // not flagged are left to the table to supply.
      string query;
      string values = "";
      string columns = "";
      ArrayList parameters = new ArrayList();

      try
      {
			// Each flagged column appends its name and its value, both followed by a comma. The
			// two trailing commas are trimmed once all columns are processed.
			if (search_log_user_id_changed)
			{
				columns += "search_log_user_id,";
				// Numbers are placed in the text as N'…' literals. For example, a user id of 42
				// appends N'42', to values.
				values += "N'"+search_log_user_id.ToString()+"',";
			}				
			if (search_log_keyword_changed)
			{
				columns += "search_log_keyword,";
				values += "@search_log_keyword,";
				// The keyword is the only value sent as a parameter. A null keyword is sent as an
				// empty string, not as DBNull.
				parameters.Add(new SqlParameter("@search_log_keyword", search_log_keyword ?? ""));
			}				
			if (search_log_categoryId_changed)
			{
				columns += "search_log_categoryId,";
				// When search_log_categoryId is null, ToString on the nullable returns an empty
				// string, so the text gets N'' rather than NULL.
				values += "N'"+search_log_categoryId.ToString()+"',";
			}				
			if (search_log_status_changed)
			{
				columns += "search_log_status,";
				values += "N'"+search_log_status.ToString()+"',";
			}				
			if (search_log_date_changed)
			{
				columns += "search_log_date,";
				// The fixed pattern with InvariantCulture keeps the date text the same under any
				// current culture and keeps milliseconds. For example, 14:05:00 plus 7 ms is
				// written with the time part T14:05:00.007.
				values += "N'"+search_log_date.ToString("yyyy-MM-ddTHH:mm:ss.fff", CultureInfo.InvariantCulture)+"',";
			}				
			// When nothing is flagged there is nothing to insert. This counts as success, and
			// oldData, the flags and replication are all left untouched.
			if (columns == "")
			{
				return true;
			}
			
			// Drops the trailing comma from each list. For example, "a,b," becomes "a,b".
			columns = columns.Substring(0, columns.Length-1);
			values = values.Substring(0, values.Length-1);
			
			query = "INSERT INTO [UserSearchLogs] ("+ columns +") VALUES ("+ values + ")";
			// Parameters exist only when the keyword was flagged. The same test picks which
			// Replicate overload runs further down.
			if(parameters.Count == 0)
			{
				// A false result becomes an exception so that the catch block handles it like any
				// other failure.
				if(!sqlEngine.NonQueryCommand (query))
					throw new Exception("Error in Add function, can not execute sql statement");
			}
			else
			{
				if(!sqlEngine.NonQueryCommand (query, parameters))
					throw new Exception("Error in Add function, can not execute sql statement");
			}

			// Reached only after the insert succeeded, so the snapshot now matches what was
			// written.
			oldData.search_log_user_id = search_log_user_id;
			oldData.search_log_keyword = search_log_keyword;
			oldData.search_log_categoryId = search_log_categoryId;
			oldData.search_log_status = search_log_status;
			oldData.search_log_date = search_log_date;

			// With the flags cleared, a later Update writes only the columns changed after this
			// point.
			ResetChangesFlags();

      // Runs after the local write and its bookkeeping. An exception thrown while replicating
      // still lands in the catch, and then Add returns false even though the insert itself went
      // through.
      if(ClsFenmevik.replicationActive) if(replicationActive) if(parameters.Count == 0) ClsFenmevik.Replicate(query); else ClsFenmevik.Replicate(query, parameters);
      return true;
      }
      catch (Exception ex)
      {
        // In debugMode the message is shown in a box, and in debugExceptionsMode the exception is
        // thrown again. Otherwise the error is swallowed and false is returned.
        if (ClsFenmevik.debugMode) System.Windows.Forms.MessageBox.Show(ex.Message);
        if (ClsFenmevik.debugExceptionsMode) throw ex;
      }
      return false;
    }

    /// <summary>
    /// Builds the same INSERT as Add but queues it instead of running it. Both lists must already
    /// exist; they are only appended to, never cleared.
    /// </summary>
    public bool AddSqlCommands(ref ArrayList transactions, ref ArrayList parameters)
    {
      string query;
      string values = "";
      string columns = "";
      ArrayList tmpParameters = new ArrayList();

      try
      {
			if (search_log_user_id_changed)
			{
				columns += "search_log_user_id,";
				values += "N'"+search_log_user_id.ToString()+"',";
			}				
			if (search_log_keyword_changed)
			{
				columns += "search_log_keyword,";
				values += "@search_log_keyword,";
				tmpParameters.Add(new SqlParameter("@search_log_keyword", search_log_keyword ?? ""));
			}				
			if (search_log_categoryId_changed)
			{
				columns += "search_log_categoryId,";
				values += "N'"+search_log_categoryId.ToString()+"',";
			}				
			if (search_log_status_changed)
			{
				columns += "search_log_status,";
				values += "N'"+search_log_status.ToString()+"',";
			}				
			if (search_log_date_changed)
			{
				columns += "search_log_date,";
				values += "N'"+search_log_date.ToString("yyyy-MM-ddTHH:mm:ss.fff", CultureInfo.InvariantCulture)+"',";
			}				
			if (columns == "")
			{
				return true;
			}
			
			columns = columns.Substring(0, columns.Length-1);
			values = values.Substring(0, values.Length-1);
			
			// Same text as Add produces for the same flags.
			query = "INSERT INTO [UserSearchLogs] ("+ columns +") VALUES ("+ values + ")";
			transactions.Add(query);
			// A parameter list is added even when it is empty, so each entry in transactions has a
			// parameters entry at the same index.
			parameters.Add(tmpParameters);

			// The snapshot and flags are updated when the statement is queued, not when the caller
			// later runs the batch.
			oldData.search_log_user_id = search_log_user_id;
			oldData.search_log_keyword = search_log_keyword;
			oldData.search_log_categoryId = search_log_categoryId;
			oldData.search_log_status = search_log_status;
			oldData.search_log_date = search_log_date;

			ResetChangesFlags();

      // Both caller lists are handed on by reference, together with the query and, when present,
      // its own parameter list.
      if(ClsFenmevik.replicationActive) if(replicationActive) if(tmpParameters.Count == 0) ClsFenmevik.ReplicateSqlCommands(query, ref transactions, ref parameters); else ClsFenmevik.ReplicateSqlCommands(query, tmpParameters, ref transactions, ref parameters);
      return true;
      }
      catch (Exception ex)
      {
        if (ClsFenmevik.debugMode) System.Windows.Forms.MessageBox.Show(ex.Message);
        if (ClsFenmevik.debugExceptionsMode) throw ex;
      }
      return false;
    }

    /// <summary>
    /// Deletes the current object from the table.
    /// </summary>
    public bool Delete()
    {
      // Rows are matched on user id and keyword only. The id is placed in the text as a quoted
      // literal, and the keyword is passed as @search_log_keyword, with null sent as an empty
      // string.
      string query = "DELETE FROM [UserSearchLogs] WHERE search_log_user_id='"+search_log_user_id.ToString()+"' AND search_log_keyword=@search_log_keyword AND ";
      // Removes the trailing " AND ", which is five characters, from the WHERE clause.
      query = query.Substring(0, query.Length-5);
      ArrayList parameters = new ArrayList();
      parameters.Add(new SqlParameter("@search_log_keyword", search_log_keyword ?? ""));
      try
      {
			// Here the parameter list is never empty, so only the parameterised overload is
			// called.
			if (!sqlEngine.NonQueryCommand (query, parameters))
				throw new Exception("Error in Delete function");

			// Only the flags are cleared; oldData keeps the values of the deleted row.
			ResetChangesFlags();

      // Uses the parameterised Replicate overload, matching the call above.
      if(ClsFenmevik.replicationActive) if(replicationActive) ClsFenmevik.Replicate(query, parameters);
      return true;
      }
      catch (Exception ex)
      {
        if (ClsFenmevik.debugMode) System.Windows.Forms.MessageBox.Show(ex.Message);
        if (ClsFenmevik.debugExceptionsMode) throw ex;
      }
      return false;
    }
    /// <summary>
    /// Creates a delete SQL using the current data. The generated SQL is attached with transactions collection refenece
    /// </summary>
    public bool DeleteSqlCommands(ref ArrayList transactions, ref ArrayList parameters)
    {
      // Same DELETE text and parameter as Delete, but appended to the caller's lists. Flags and
      // oldData are left as they are.
      string query = "DELETE FROM [UserSearchLogs] WHERE search_log_user_id='"+search_log_user_id.ToString()+"' AND search_log_keyword=@search_log_keyword AND ";
      query = query.Substring(0, query.Length-5);
      ArrayList tmpParameters = new ArrayList();
      tmpParameters.Add(new SqlParameter("@search_log_keyword", search_log_keyword ?? ""));
      try
      {
      	// The query and its parameter list are appended at the same index, so the two lists stay
      	// aligned.
      	transactions.Add(query);
			parameters.Add(tmpParameters);

      if(ClsFenmevik.replicationActive) if(replicationActive) ClsFenmevik.ReplicateSqlCommands(query, tmpParameters, ref transactions, ref parameters);
      return true;
      }
      catch (Exception ex)
      {
        if (ClsFenmevik.debugMode) System.Windows.Forms.MessageBox.Show(ex.Message);
        if (ClsFenmevik.debugExceptionsMode) throw ex;
      }
      return false;
    }

    /// <summary>
    /// Builds an UPDATE whose SET clause holds only the flagged columns, reading the df_ backing
    /// fields directly. Its WHERE clause matches the current user id and keyword. On success it
    /// refreshes oldData, clears the flags and replicates.
    /// </summary>
    public bool Update()
    {
      string query = "UPDATE [UserSearchLogs] SET ";
      ArrayList parameters = new ArrayList();
      string update = "";
      string condition;
      try
      {
			if (search_log_user_id_changed)
			{
				if (df_search_log_user_id == null)
				{
					update += "search_log_user_id=null,";
				}
				else
				{
					update += "search_log_user_id=N'"+df_search_log_user_id.ToString()+"',";
				}
			}
			if (search_log_keyword_changed)
			{
				// A null keyword writes SQL NULL. Otherwise the new value travels in
				// @search_log_keyword.
				if (df_search_log_keyword == null)
				{
					update += "search_log_keyword=null,";
				}
				else
				{
					update += "search_log_keyword=@search_log_keyword,";
					parameters.Add(new SqlParameter("@search_log_keyword", df_search_log_keyword));
				}
			}
			if (search_log_categoryId_changed)
			{
				if (df_search_log_categoryId == null)
				{
					update += "search_log_categoryId=null,";
				}
				else
				{
					// Same N'…' literal form as Add uses for the category id.
					update += "search_log_categoryId=N'"+df_search_log_categoryId.ToString()+"',";
				}
			}
			if (search_log_status_changed)
			{
				if (df_search_log_status == null)
				{
					update += "search_log_status=null,";
				}
				else
				{
					update += "search_log_status=N'"+df_search_log_status.ToString()+"',";
				}
			}
			if (search_log_date_changed)
			{
				if (df_search_log_date == null)
				{
					update += "search_log_date=null,";
				}
				else
				{
					// Same culture-independent millisecond format as Add, so inserted and updated
					// dates are written the same way.
					update += "search_log_date=N'"+df_search_log_date.ToString("yyyy-MM-ddTHH:mm:ss.fff", CultureInfo.InvariantCulture)+"',";
				}
			}
			// With no flagged columns there is nothing to change: return true without touching the
			// database, oldData or the flags.
			if (update == "")
			{
				return true;
			}
			
			query += update;
			// Removes the comma left by the last SET entry.
			if (query[query.Length-1] == ',') query= query.Substring(0, query.Length - 1);
			
			condition = " WHERE ";
			condition += "search_log_user_id='"+df_search_log_user_id.ToString()+"' AND ";
			// A separate name, @where_search_log_keyword, keeps the matching value apart from the
			// SET value @search_log_keyword, so both can be used in one command.
			condition += "search_log_keyword=@where_search_log_keyword AND ";
			// A null keyword is matched against an empty string, the same way Delete matches it.
			parameters.Add(new SqlParameter("@where_search_log_keyword", df_search_log_keyword ?? ""));
			// Trims the final " AND ". For example, " WHERE a='1' AND b=@w AND " becomes " WHERE
			// a='1' AND b=@w".
			condition = condition.Substring(0, condition.Length-5);
			query += condition;
			if(parameters.Count == 0)
			{
				// Errors go to the shared catch block by way of this exception.
				if (!sqlEngine.NonQueryCommand (query))
					throw new Exception("Error in Update function");
			}
			else
			{
				if (!sqlEngine.NonQueryCommand (query, parameters))
					throw new Exception("Error in Update function");
			}
			// Reached only after the update succeeded, so the snapshot now matches the stored row.
			oldData.search_log_user_id = search_log_user_id;
			oldData.search_log_keyword = search_log_keyword;
			oldData.search_log_categoryId = search_log_categoryId;
			oldData.search_log_status = search_log_status;
			oldData.search_log_date = search_log_date;

			ResetChangesFlags();

      // Same replication rule as Add. The parameter count chooses the overload.
      if(ClsFenmevik.replicationActive) if(replicationActive) if(parameters.Count == 0) ClsFenmevik.Replicate(query); else ClsFenmevik.Replicate(query, parameters);
      return true;
      }
      catch (Exception ex)
      {
        if (ClsFenmevik.debugMode) System.Windows.Forms.MessageBox.Show(ex.Message);
        if (ClsFenmevik.debugExceptionsMode) throw ex;
      }
      return false;
    }

    /// <summary>
    /// Creates an update SQL using the current data. The generated SQL is attached with transactions collection refenece
    /// </summary>
    public bool UpdateSqlCommands(ref ArrayList transactions, ref ArrayList parameters)
    {
      // Same UPDATE text and parameters as Update, appended to the caller's lists instead of run.
      // oldData and the flags are refreshed when the statement is queued.
      string query = "UPDATE [UserSearchLogs] SET ";
      ArrayList tmpParameters = new ArrayList();
      string update = "";
      string condition;
      try
      {
			if (search_log_user_id_changed)
			{
				if (df_search_log_user_id == null)
				{
					update += "search_log_user_id=null,";
				}
				else
				{
					update += "search_log_user_id=N'"+df_search_log_user_id.ToString()+"',";
				}
			}
			if (search_log_keyword_changed)
			{
				if (df_search_log_keyword == null)
				{
					update += "search_log_keyword=null,";
				}
				else
				{
					update += "search_log_keyword=@search_log_keyword,";
					tmpParameters.Add(new SqlParameter("@search_log_keyword", df_search_log_keyword));
				}
			}
			if (search_log_categoryId_changed)
			{
				if (df_search_log_categoryId == null)
				{
					update += "search_log_categoryId=null,";
				}
				else
				{
					update += "search_log_categoryId=N'"+df_search_log_categoryId.ToString()+"',";
				}
			}
			if (search_log_status_changed)
			{
				if (df_search_log_status == null)
				{
					update += "search_log_status=null,";
				}
				else
				{
					update += "search_log_status=N'"+df_search_log_status.ToString()+"',";
				}
			}
			if (search_log_date_changed)
			{
				if (df_search_log_date == null)
				{
					update += "search_log_date=null,";
				}
				else
				{
					update += "search_log_date=N'"+df_search_log_date.ToString("yyyy-MM-ddTHH:mm:ss.fff", CultureInfo.InvariantCulture)+"',";
				}
			}
			// No flagged columns: nothing is queued, and true is returned.
			if (update == "")
			{
				return true;
			}
			
			query += update;
			if (query[query.Length-1] == ',') query= query.Substring(0, query.Length - 1);
			
			condition = " WHERE ";
			condition += "search_log_user_id='"+df_search_log_user_id.ToString()+"' AND ";
			condition += "search_log_keyword=@where_search_log_keyword AND ";
			// Null is matched as an empty string here too, as in Update.
			tmpParameters.Add(new SqlParameter("@where_search_log_keyword", df_search_log_keyword ?? ""));
			condition = condition.Substring(0, condition.Length-5);
			query += condition;
			// The query and its parameter list go in at the same index, keeping the caller's lists
			// aligned.
			transactions.Add(query);
			parameters.Add(tmpParameters);

			oldData.search_log_user_id = search_log_user_id;
			oldData.search_log_keyword = search_log_keyword;
			oldData.search_log_categoryId = search_log_categoryId;
			oldData.search_log_status = search_log_status;
			oldData.search_log_date = search_log_date;

			ResetChangesFlags();

      // Both caller lists are passed by reference along with this statement.
      if(ClsFenmevik.replicationActive) if(replicationActive) if(tmpParameters.Count == 0) ClsFenmevik.ReplicateSqlCommands(query, ref transactions, ref parameters); else ClsFenmevik.ReplicateSqlCommands(query, tmpParameters, ref transactions, ref parameters);
      return true;
      }
      catch (Exception ex)
      {
        if (ClsFenmevik.debugMode) System.Windows.Forms.MessageBox.Show(ex.Message);
        if (ClsFenmevik.debugExceptionsMode) throw ex;
      }
      return false;
    }

    //-------------------------------------------------------------
    // Column_Names class
    //-------------------------------------------------------------
    public static class Column_Names
    {
	  /// <summary>
	  /// Each property returns exactly its own name. For example, search_log_date returns
	  /// "search_log_date".
	  /// </summary>
	  public static string search_log_user_id{get{return "search_log_user_id";}}
	  public static string search_log_keyword{get{return "search_log_keyword";}}
	  public static string search_log_categoryId{get{return "search_log_categoryId";}}
	  public static string search_log_status{get{return "search_log_status";}}
	  public static string search_log_date{get{return "search_log_date";}}
    }

    //-------------------------------------------------------------
    // Functions class
    //-------------------------------------------------------------
    public static class Functions
    {
      /// <summary>
      /// Loads the current data object from database based on a condition.
      /// </summary>
      /// <param name="condition">sql condition stirng</param>
      /// <param name="UserSearchLogs">Reference to a UserSearchLogs class to load</param>
      /// <returns>true if reading data was successful otherwise false</returns>
      public static bool GetRecord(string condition, out ClsUserSearchLogs UserSearchLogs)
      {
        // The out object is created first. It is replaced with null when no row matches or when
        // reading fails.
        UserSearchLogs = new ClsUserSearchLogs();
        string sqlCommandString = "SELECT * FROM [UserSearchLogs]";
        // condition is added after WHERE as raw SQL text, so it must be a complete predicate.
        sqlCommandString += " WHERE " + condition;
        SqlDataReader dr;
        GenericDBEngine.SqlEngine sqlEngine1;
        try
        {
          // Builds its own engine from connectionString, while GetRecords and GetAll use the
          // shared sqlEngine.
          sqlEngine1 = new GenericDBEngine.SqlEngine(connectionString);
          if (!sqlEngine1.ReadData(sqlCommandString, out dr))
            throw new Exception("Error in Get function");
          // Only the first row is read, and any further matching rows are ignored.
          if (dr.Read())
          {
					// Each column is read as text and then converted. DBNull becomes 0 for the
					// user id, null for the keyword, category and status, and DateTime.MinValue
					// for the date.
					if (!Convert.IsDBNull(dr["search_log_user_id"]))
					{
						UserSearchLogs.search_log_user_id = Convert.ToInt64(dr["search_log_user_id"].ToString());
					}
					else
					{
						UserSearchLogs.search_log_user_id = 0;
					}
						// Copying each value into oldData as soon as it is read makes the snapshot
						// match the loaded row.
						UserSearchLogs.oldData.search_log_user_id = UserSearchLogs.search_log_user_id;
					if (!Convert.IsDBNull(dr["search_log_keyword"]))
					{
						UserSearchLogs.search_log_keyword = Convert.ToString(dr["search_log_keyword"].ToString());
					}
					else
					{
						UserSearchLogs.search_log_keyword = null;
					}
						UserSearchLogs.oldData.search_log_keyword = UserSearchLogs.search_log_keyword;
					if (!Convert.IsDBNull(dr["search_log_categoryId"]))
					{
						UserSearchLogs.search_log_categoryId = Convert.ToInt64(dr["search_log_categoryId"].ToString());
					}
					else
					{
						UserSearchLogs.search_log_categoryId = null;
					}
						UserSearchLogs.oldData.search_log_categoryId = UserSearchLogs.search_log_categoryId;
					if (!Convert.IsDBNull(dr["search_log_status"]))
					{
						UserSearchLogs.search_log_status = Convert.ToByte(dr["search_log_status"].ToString());
					}
					else
					{
						UserSearchLogs.search_log_status = null;
					}
						UserSearchLogs.oldData.search_log_status = UserSearchLogs.search_log_status;
					if (!Convert.IsDBNull(dr["search_log_date"]))
					{
						UserSearchLogs.search_log_date = Convert.ToDateTime(dr["search_log_date"].ToString());
					}
					else
					{
						UserSearchLogs.search_log_date = DateTime.MinValue;
					}
						UserSearchLogs.oldData.search_log_date = UserSearchLogs.search_log_date;
            // A freshly loaded object starts with no flags set, so it has nothing pending to
            // write.
            UserSearchLogs.ResetChangesFlags();
          }
          else UserSearchLogs = null;
          // When no row matches, the method still returns true, but the object is null; callers
          // must check both.
          dr.Close();
          return true;
        }
        catch (Exception ex)
        {
          if (ClsFenmevik.debugMode) System.Windows.Forms.MessageBox.Show(ex.Message);
          if (ClsFenmevik.debugExceptionsMode) throw ex;
        }
        // On failure the object is null and the result is false.
        UserSearchLogs = null;
        return false;
      }// end of GetRecord

      /// <summary>
      /// Loads a collection of UserSearchLogs database objects based on a condition.
      /// </summary>
      /// <param name="condition">sql condition stirng</param>
      /// <param name="UserSearchLogsRecords">An arraylist to append the records within</param>
      /// <returns>true if reading data was successful otherwise false</returns>
      public static bool GetRecords(string condition, out System.Collections.ArrayList UserSearchLogsRecords)
      {
        // When no row matches, the result is an empty list, not null. After a failure the list may
        // still hold the rows read before it.
        UserSearchLogsRecords = new System.Collections.ArrayList();
        ClsUserSearchLogs UserSearchLogs;
        string sqlCommandString = "SELECT * FROM [UserSearchLogs]";
        sqlCommandString += " WHERE " + condition;
        SqlDataReader dr;
        try
        {
          // Uses the shared sqlEngine rather than a new engine.
          if (!sqlEngine.ReadData(sqlCommandString, out dr))
            throw new Exception("Error in Get function");
          // Creates one new object per row, using the same DBNull rules as GetRecord.
          while (dr.Read())
          {
            UserSearchLogs = new ClsUserSearchLogs();
					if (!Convert.IsDBNull(dr["search_log_user_id"]))
					{
						UserSearchLogs.search_log_user_id = Convert.ToInt64(dr["search_log_user_id"].ToString());
					}
					else
					{
						UserSearchLogs.search_log_user_id = 0;
					}
						UserSearchLogs.oldData.search_log_user_id = UserSearchLogs.search_log_user_id;
					if (!Convert.IsDBNull(dr["search_log_keyword"]))
					{
						UserSearchLogs.search_log_keyword = Convert.ToString(dr["search_log_keyword"].ToString());
					}
					else
					{
						UserSearchLogs.search_log_keyword = null;
					}
						UserSearchLogs.oldData.search_log_keyword = UserSearchLogs.search_log_keyword;
					if (!Convert.IsDBNull(dr["search_log_categoryId"]))
					{
						UserSearchLogs.search_log_categoryId = Convert.ToInt64(dr["search_log_categoryId"].ToString());
					}
					else
					{
						UserSearchLogs.search_log_categoryId = null;
					}
						UserSearchLogs.oldData.search_log_categoryId = UserSearchLogs.search_log_categoryId;
					if (!Convert.IsDBNull(dr["search_log_status"]))
					{
						UserSearchLogs.search_log_status = Convert.ToByte(dr["search_log_status"].ToString());
					}
					else
					{
						UserSearchLogs.search_log_status = null;
					}
						UserSearchLogs.oldData.search_log_status = UserSearchLogs.search_log_status;
					if (!Convert.IsDBNull(dr["search_log_date"]))
					{
						UserSearchLogs.search_log_date = Convert.ToDateTime(dr["search_log_date"].ToString());
					}
					else
					{
						UserSearchLogs.search_log_date = DateTime.MinValue;
					}
						UserSearchLogs.oldData.search_log_date = UserSearchLogs.search_log_date;
            UserSearchLogs.ResetChangesFlags();
            // Rows are added in the order the reader returns them.
            UserSearchLogsRecords.Add(UserSearchLogs);
          }
          dr.Close();
          return true;
        }
        catch (Exception ex)
        {
          if (ClsFenmevik.debugMode) System.Windows.Forms.MessageBox.Show(ex.Message);
          if (ClsFenmevik.debugExceptionsMode) throw ex;
        }
        return false;
      }// end of GetRecords

      /// <summary>
      /// Loads a collection of UserSearchLogs database objects from database.
      /// </summary>
      /// <param name="UserSearchLogsRecords">Reference to a UserSearchLogs arraylist to store the records within</param>
      /// <returns>true if reading data was successful otherwise false</returns>
      public static bool GetAll(out System.Collections.ArrayList UserSearchLogsRecords)
      {
        // Same as GetRecords but with no WHERE clause, so every row of the table is loaded.
        UserSearchLogsRecords = new System.Collections.ArrayList();
        ClsUserSearchLogs UserSearchLogs;
        string sqlCommandString = "SELECT * FROM [UserSearchLogs]";
        SqlDataReader dr;
        try
        {
          if (!sqlEngine.ReadData(sqlCommandString, out dr))
            throw new Exception("Error in Get function");
          while (dr.Read())
          {
            UserSearchLogs = new ClsUserSearchLogs();
					if (!Convert.IsDBNull(dr["search_log_user_id"]))
					{
						UserSearchLogs.search_log_user_id = Convert.ToInt64(dr["search_log_user_id"].ToString());
					}
					else
					{
						UserSearchLogs.search_log_user_id = 0;
					}
						UserSearchLogs.oldData.search_log_user_id = UserSearchLogs.search_log_user_id;
					if (!Convert.IsDBNull(dr["search_log_keyword"]))
					{
						UserSearchLogs.search_log_keyword = Convert.ToString(dr["search_log_keyword"].ToString());
					}
					else
					{
						UserSearchLogs.search_log_keyword = null;
					}
						UserSearchLogs.oldData.search_log_keyword = UserSearchLogs.search_log_keyword;
					if (!Convert.IsDBNull(dr["search_log_categoryId"]))
					{
						UserSearchLogs.search_log_categoryId = Convert.ToInt64(dr["search_log_categoryId"].ToString());
					}
					else
					{
						UserSearchLogs.search_log_categoryId = null;
					}
						UserSearchLogs.oldData.search_log_categoryId = UserSearchLogs.search_log_categoryId;
					if (!Convert.IsDBNull(dr["search_log_status"]))
					{
						UserSearchLogs.search_log_status = Convert.ToByte(dr["search_log_status"].ToString());
					}
					else
					{
						UserSearchLogs.search_log_status = null;
					}
						UserSearchLogs.oldData.search_log_status = UserSearchLogs.search_log_status;
					if (!Convert.IsDBNull(dr["search_log_date"]))
					{
						UserSearchLogs.search_log_date = Convert.ToDateTime(dr["search_log_date"].ToString());
					}
					else
					{
						UserSearchLogs.search_log_date = DateTime.MinValue;
					}
						UserSearchLogs.oldData.search_log_date = UserSearchLogs.search_log_date;
            UserSearchLogs.ResetChangesFlags();
            UserSearchLogsRecords.Add(UserSearchLogs);
          }
          dr.Close();
          if (UserSearchLogsRecords.Count == 0)
            UserSearchLogs = null;
          return true;
        }
        catch (Exception ex)
        {
          if (ClsFenmevik.debugMode) System.Windows.Forms.MessageBox.Show(ex.Message);
          if (ClsFenmevik.debugExceptionsMode) throw ex;
        }
        return false;
      }// end of GetAll
    }// end of Functions class
  }
}
