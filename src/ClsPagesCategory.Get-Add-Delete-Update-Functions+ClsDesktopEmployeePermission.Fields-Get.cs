/*
 * Maps rows of the PagesCategory table to ClsPagesCategory objects and writes their changes back
 * as SQL text built by string concatenation. It also holds the change-flag, property and
 * row-reading members of ClsDesktopEmployeePermission. Every read copies each column into the
 * object, mirrors it into oldData and clears the change flags, so a freshly read object reports
 * nothing changed. Add and Update write only columns whose _changed flag is set, then sync oldData
 * and clear the flags. The SqlCommands variants append their command to lists owned by the caller
 * instead of running it. Errors are caught and shown, rethrown or turned into a false return,
 * depending on debugMode and debugExceptionsMode.
 */
using System;
using System.Collections;
using System.Data.SqlClient;
using System.Globalization;
using System.Windows.Forms;
using GenericDBEngine;

public static partial class ClsFenmevik
{
    /// -------------------------------------------------------------------------
    /// <summary>The Data Class which contains the functions which retrieve, 
    /// update, insert and delete records from the PagesCategory</summary>
    /// -------------------------------------------------------------------------
    public partial class ClsPagesCategory
    {
        /// ---------------------------------------------------------------------
        /// <summary>This class contains the names of the columns on which the 
        /// table PagesCategory is based</summary>
        /// <remarks></remarks>
        /// ---------------------------------------------------------------------
        public static class Column_Names
        {
            /// <summary>
            /// Each getter returns the literal column name. The readers below index dr[...] with
            /// the same literals rather than with these getters, so a column rename has to be made
            /// in both places.
            /// </summary>
            public static string page_id { get { return "page_id"; } }
            public static string page_url { get { return "page_url"; } }
            public static string page_subcateg_id { get { return "page_subcateg_id"; } }
            public static string page_categ_id { get { return "page_categ_id"; } }
            public static string page_update_date { get { return "page_update_date"; } }
        }	
        /// ---------------------------------------------------------------------
        /// <summary>This class is used to store the initial values of the 
        /// columns when the first query is executed</summary>
        /// <remarks></remarks>
        /// ---------------------------------------------------------------------
        [Serializable ] private class OldData
        {
			/// <summary>
			/// These defaults match what the readers store for a NULL column: 0 for page_id and
			/// null for the nullable columns.
			/// </summary>
			public int page_id = 0;
			public string page_url = null;
			public int? page_subcateg_id = null;
			public int? page_categ_id = null;
			public DateTime? page_update_date = null;
        }

        /// ---------------------------------------------------------------------
        /// <summary>Used to see whether Replication is active or not, for the  
        /// type</summary>
        /// <remarks></remarks>
        /// ---------------------------------------------------------------------
        public static bool replicationActive = true;
	/// ---------------------------------------------------------------------
	/// <summary>This function is used to get all records from the table</summary>
	/// <remarks></remarks>
	/// ---------------------------------------------------------------------
    public bool GetAll( out ArrayList PagesCategoryRecords)
	{
		// The list is created before the try, so the caller gets an empty list rather than null
		// even when the read fails.
		PagesCategoryRecords	= new ArrayList ();
		ClsPagesCategory PagesCategory;	
		string sqlCommand ="SELECT * FROM [PagesCategory]";
        SqlDataReader dr;
		try 
		{
			// A false result from ReadData is turned into an exception so that it goes through the
			// same catch as any other read error.
			if( !sqlEngine.ReadData (sqlCommand,out dr )) throw new Exception ("Error in Get function");
			while (dr .Read ()) 
			{
				PagesCategory = new ClsPagesCategory ();
				// Each column is tested for DBNull first. page_id falls back to 0 and the other
				// columns fall back to null. Values are converted from their string form, so an
				// int 12 becomes "12" and then 12 again.
				if(!Convert .IsDBNull (dr["page_id"]))
				{
					PagesCategory .page_id = Convert.ToInt32 (dr["page_id"].ToString());
				}
                else PagesCategory.page_id = 0; 
				// Copying each value into oldData right after setting it records the value as read
				// from the database.
				PagesCategory.oldData .page_id = PagesCategory .page_id;
				if(!Convert .IsDBNull (dr["page_url"]))
				{
					PagesCategory .page_url = Convert.ToString (dr["page_url"].ToString());
				}
                else PagesCategory.page_url = null; 
				PagesCategory.oldData .page_url = PagesCategory .page_url;
				if(!Convert .IsDBNull (dr["page_subcateg_id"]))
				{
					PagesCategory .page_subcateg_id = Convert.ToInt32 (dr["page_subcateg_id"].ToString());
				}
                else PagesCategory.page_subcateg_id = null; 
				PagesCategory.oldData .page_subcateg_id = PagesCategory .page_subcateg_id;
				if(!Convert .IsDBNull (dr["page_categ_id"]))
				{
					PagesCategory .page_categ_id = Convert.ToInt32 (dr["page_categ_id"].ToString());
				}
                else PagesCategory.page_categ_id = null; 
				PagesCategory.oldData .page_categ_id = PagesCategory .page_categ_id;
				if(!Convert .IsDBNull (dr["page_update_date"]))
				{
					PagesCategory .page_update_date = Convert.ToDateTime (dr["page_update_date"].ToString());
				}
                else PagesCategory.page_update_date = null; 
				PagesCategory.oldData .page_update_date = PagesCategory .page_update_date;
				// Clearing the flags here means a freshly read object reports no pending changes,
				// so calling Add or Update on it right away returns true without running any SQL.
				PagesCategory .ResetChangesFlags ();
				PagesCategoryRecords .Add (PagesCategory);
			}
			dr.Close ();
			if(PagesCategoryRecords .Count == 0)
				PagesCategory = null;
			// An empty table still returns true with an empty list. A false return only comes from
			// the catch.
			return true;
		}
		catch (Exception ex) 
		{
			// debugMode shows the message and debugExceptionsMode rethrows the exception. With
			// both off, the error becomes a plain false return.
			if (debugMode ) MessageBox .Show (ex.Message);
			if (debugExceptionsMode )
				throw (ex);
			return false; 
		}
	}
	/// ---------------------------------------------------------------------
	/// <summary>This function is used to get the next record</summary>
	/// <remarks></remarks>
	/// ---------------------------------------------------------------------
	public bool GetNext (string colName, string cmpValue, out ClsPagesCategory nextRecord)
	{
		// For colName "page_id" and cmpValue "10" this builds page_id>'10' ORDER BY page_id and
		// passes it to GetRecord. Quotes in cmpValue are doubled so the value stays inside the
		// literal. colName is inserted unchanged, and a null cmpValue gives page_id>''.
		return  GetRecord (colName + ">'" + (cmpValue == null ? null : cmpValue.Replace("'", "''")) + "' ORDER BY " + colName ,out nextRecord);
	}

	/// ---------------------------------------------------------------------
	/// <summary>This function is used to get the next record, given a 
	/// specific condition</summary>
	/// <remarks></remarks>
	/// ---------------------------------------------------------------------
	public bool GetNext (string colName, string cmpValue, string sqlCondition, out ClsPagesCategory nextRecord)
	{
		// sqlCondition is inserted unchanged between AND and ORDER BY, so it must be a complete
		// predicate. For example, page_id, 10 and page_categ_id=3 give page_id>'10' AND
		// page_categ_id=3 ORDER BY page_id.
		return  GetRecord (colName + ">'" + (cmpValue == null ? null : cmpValue.Replace("'", "''")) + "' AND " + sqlCondition + " ORDER BY " + colName ,out nextRecord);
	}
	/// ---------------------------------------------------------------------
	/// <summary>This function is used to get the previous record</summary>
	/// <remarks></remarks>
	/// ---------------------------------------------------------------------
	public bool GetPrevious (string colName, string cmpValue, out ClsPagesCategory prevRecord)
	{
		// This mirrors GetNext with a less-than test sorted descending, so the nearest lower value
		// comes first in the ordering: page_id<'10' ORDER BY page_id DESC.
		return  GetRecord (colName +"<'"+ (cmpValue == null ? null : cmpValue.Replace("'", "''")) + "' ORDER BY " + colName + " DESC",out prevRecord);
	}

	/// ---------------------------------------------------------------------
	/// <summary>This function is used to get the previous record, given a 
	/// specific condition</summary>
	/// <remarks></remarks>
	/// ---------------------------------------------------------------------
	public bool GetPrevious (string colName, string cmpValue, string sqlCondition, out ClsPagesCategory prevRecord)
	{
		// It has the same shape as the conditional GetNext, using < and DESC instead of > and
		// ascending order.
		return  GetRecord (colName +"<'"+ (cmpValue == null ? null : cmpValue.Replace("'", "''")) + "' AND " + sqlCondition  + " ORDER BY " + colName + " DESC",out prevRecord);
	}
	/// ---------------------------------------------------------------------
	/// <summary>This function is used to get the first record</summary>
	/// <remarks></remarks>
	/// ---------------------------------------------------------------------
	public bool GetFirst (string colName, out ClsPagesCategory firstRecord)
	{
        // The out value is set before the read, so it is null when ReadData fails and false is
        // returned.
        firstRecord = null;
		SqlDataReader dr;
		// Ascending order on colName puts the smallest value first, and the open reader is then
		// handed to GetRecord.
		if( !sqlEngine.ReadData ("SELECT * FROM [PagesCategory] ORDER BY " + colName ,out dr )) return false ;
        // These methods have no try/catch, so a false result from GetRecord reaches the caller as
        // an exception whatever debugExceptionsMode is.
        if (!GetRecord(dr, out firstRecord)) throw new Exception("Error in Get function");
        dr.Close();
        return true; 
	}

	/// ---------------------------------------------------------------------
	/// <summary>This function is used to get the first record, given a 
	/// specific condition</summary>
	/// <remarks></remarks>
	/// ---------------------------------------------------------------------
	public bool GetFirst (string colName, string sqlCondition, out ClsPagesCategory firstRecord)
	{
        firstRecord = null;
        SqlDataReader dr;
		// sqlCondition goes unchanged after WHERE and must be a full predicate, for example
		// page_categ_id=3.
		if( !sqlEngine.ReadData ("SELECT * FROM [PagesCategory] WHERE " + sqlCondition + " ORDER BY " + colName  ,out dr )) return false ;
        if (!GetRecord(dr, out firstRecord)) throw new Exception("Error in Get function");
        dr.Close();
        return true; 
	}
	/// ---------------------------------------------------------------------
	/// <summary>This function is used to get the last record</summary>
	/// <remarks></remarks>
	/// ---------------------------------------------------------------------
	public bool GetLast (string colName, out ClsPagesCategory lastRecord)
	{
        lastRecord = null;
        SqlDataReader dr;
        // DESC ordering puts the largest colName value first, so the first row read is the last
        // record.
        if (!sqlEngine.ReadData("SELECT * FROM [PagesCategory] ORDER BY " + colName + " DESC", out dr)) return false;
        if (!GetRecord(dr, out lastRecord)) throw new Exception("Error in Get function");
        dr.Close();
        return true;
	}
	/// ---------------------------------------------------------------------
	/// <summary>This function is used to get the last record, given a 
	/// condition</summary>
	/// <remarks></remarks>
	/// ---------------------------------------------------------------------
	public bool GetLast (string colName, string sqlCondition, out ClsPagesCategory lastRecord)
	{
        lastRecord = null;
        SqlDataReader dr;
		// This is the unconditional GetLast with sqlCondition added after WHERE.
		if( !sqlEngine.ReadData ("SELECT * FROM [PagesCategory] WHERE " + sqlCondition + " ORDER BY " + colName + " DESC"  ,out dr )) return false ;
        if(!GetRecord(dr, out lastRecord)) throw new Exception("Error in Get function");
        dr.Close();
        return true; 
	}

	/// ---------------------------------------------------------------------
	/// <summary>This function adds the current record into the database</summary>
	/// <remarks></remarks>
	/// ---------------------------------------------------------------------
	public bool Add ()
	{
		string sqlCommand;
		// colL collects column names and colR collects the matching literals. Both are built in
		// the same order, each entry ending in a comma, so position n in one list matches position
		// n in the other.
		string colL = "";
		string colR = "";
		ArrayList sqlParameters = new ArrayList ();

		try 
		{
			
			// Only changed columns are inserted, and page_id is never listed, so its value comes
			// from the database. If page_url a'b and page_categ_id 7 changed, the trimmed lists
			// are page_url,page_categ_id and N'a''b',N'7'.
			if( page_url_changed )
			{
				colL += "page_url,";
				colR += "N'"+ (page_url == null ? null : page_url.Replace("'", "''")) + "',";
			}
			if( page_subcateg_id_changed )
			{
				colL += "page_subcateg_id,";
				// Numbers are written as N'...' string literals, while a null value is written as
				// the bare keyword null without quotes.
				colR += (page_subcateg_id == null ? "null," : "N'"+ page_subcateg_id.ToString () + "',");
			}
			if( page_categ_id_changed )
			{
				colL += "page_categ_id,";
				colR += (page_categ_id == null ? "null," : "N'"+ page_categ_id.ToString () + "',");
			}
			if( page_update_date_changed )
			{
				colL += "page_update_date,";
				// The date is formatted with the invariant culture as year-month-day, then T, then
				// hours, minutes, seconds and milliseconds, so the text does not depend on
				// regional settings.
				colR += (page_update_date == null ? "null," : "N'"+ page_update_date.Value.ToString ("yyyy-MM-dd'T'HH:mm:ss.fff", CultureInfo.InvariantCulture) + "',");
			}

			// With no changed column there is nothing to insert. The method reports success
			// without touching the database, oldData or the flags.
			if(colL == "") return true;

			// This drops the single trailing comma from each list.
			colL = colL.Substring (0,colL .Length-1);
			colR = colR.Substring (0,colR .Length-1);
			// The trailing select @@identity makes the command return the identity value generated
			// by the insert.
			sqlCommand = "INSERT INTO [PagesCategory] ("+colL+") VALUES ("+colR+") select @@identity";

			if(sqlParameters .Count == 0)
			{
				// The scalar result is parsed as the new key, and a key of zero or less is treated
				// as a failed insert.
				page_id = int.Parse(sqlEngine .ExecuteScalar (sqlCommand).ToString ());
				if(page_id <=0 ) throw new Exception ("Error in Add function, can not execute sql statement");
			}
			else
				if( !sqlEngine.NonQueryCommand (sqlCommand, sqlParameters ))
					throw new Exception ("Error in Add function, can not execute sql statement");
			
			// oldData is synced and the flags are cleared only after the insert succeeded, so a
			// failed Add keeps its pending changes.
			oldData.page_id = page_id;
			oldData.page_url = page_url;
			oldData.page_subcateg_id = page_subcateg_id;
			oldData.page_categ_id = page_categ_id;
			oldData.page_update_date = page_update_date;
			ResetChangesFlags ();
			// Replication runs only when both ClsFenmevik.replicationActive and this class's own
			// static replicationActive are true. The command replayed is the same text, including
			// select @@identity.
			if(ClsFenmevik.replicationActive )
				if(replicationActive )
					if(sqlParameters .Count == 0)
						Replicate (sqlCommand);
					else
						Replicate (sqlCommand, sqlParameters);
			// The top page_id of the table is read into df_page_id through GetTopRecordID. If that
			// call reports failure, Add returns false even though the row was already inserted and
			// replicated.
			if(!sqlEngine .GetTopRecordID ("[PagesCategory]","page_id",ref df_page_id ))
				throw new Exception ("Error in Add function, can't read id");
			return true;
		}
		catch (Exception ex)
		{
			if (debugMode )	MessageBox .Show (ex .Message );
			if (debugExceptionsMode )
				throw (ex);
			return false;
		}
	}

    
    public bool AddSqlCommands(ref ArrayList transactions, ref ArrayList parameters )
    {
        string sqlCommand;
        string colL = "";
        string colR = "";
        ArrayList sqlParameters = new ArrayList();

        try
        {

            if( page_url_changed )
            {
                colL += "page_url,";
                colR += "N'"+ (page_url == null ? null : page_url.Replace("'", "''")) + "',";
            }
            if( page_subcateg_id_changed )
            {
                colL += "page_subcateg_id,";
                colR += (page_subcateg_id == null ? "null," : "N'"+ page_subcateg_id.ToString () + "',");
            }
            if( page_categ_id_changed )
            {
                colL += "page_categ_id,";
                colR += (page_categ_id == null ? "null," : "N'"+ page_categ_id.ToString () + "',");
            }
            if( page_update_date_changed )
            {
                colL += "page_update_date,";
                colR += (page_update_date == null ? "null," : "N'"+ page_update_date.Value.ToString ("yyyy-MM-dd'T'HH:mm:ss.fff", CultureInfo.InvariantCulture) + "',");
            }
      
            if(colL == "")
                return true;
      
            colL = colL.Substring (0,colL .Length-1);
            colR = colR.Substring (0,colR .Length-1);
            sqlCommand = "INSERT INTO [PagesCategory] (" + colL + ") VALUES (" + colR + ")";
      
            // transactions and parameters are parallel lists. Every command gets exactly one
            // parameter list, so index i in one list belongs to index i in the other.
            transactions.Add(sqlCommand);
            parameters.Add(sqlParameters);
      
            oldData.page_id = page_id;
			oldData.page_url = page_url;
			oldData.page_subcateg_id = page_subcateg_id;
			oldData.page_categ_id = page_categ_id;
			oldData.page_update_date = page_update_date;
			ResetChangesFlags ();
			// Replication commands are appended to the same two lists, so they follow the insert
			// in the caller's batch.
			if(ClsFenmevik.replicationActive )
				if(replicationActive )
					if(sqlParameters .Count == 0)
						ReplicateSqlCommands (sqlCommand, ref transactions, ref parameters);
					else
						ReplicateSqlCommands (sqlCommand, sqlParameters, ref transactions, ref parameters);
			return true;
        }
        catch (Exception ex)
        {
            if (debugMode )	MessageBox .Show (ex .Message );
            if (debugExceptionsMode )
                throw (ex);
            return false;
        }
    }

        /// <summary>
        /// Queues a DELETE by page_id on the caller's lists. Nothing is executed here, and the
        /// change flags are left as they are.
        /// </summary>
        public bool DeleteSqlCommands(ref ArrayList transactions, ref ArrayList parameters)
        {
            // The key clause ends with ' AND ', and cutting the last five characters removes the
            // space and AND. For page_id 5 the command becomes DELETE FROM [PagesCategory] WHERE
            // page_id='5'.
            string sqlCommand = "DELETE FROM [PagesCategory] WHERE page_id='"+ page_id.ToString () + "' AND ";
            sqlCommand = sqlCommand.Substring(0, sqlCommand.Length - 5);
            

            try
            {
                transactions.Add(sqlCommand);
                // An empty parameter list keeps parameters index-aligned with transactions.
                parameters.Add(new ArrayList());

                if (ClsFenmevik.replicationActive)
                if (replicationActive)
                    ReplicateSqlCommands(sqlCommand, ref transactions, ref parameters);
                return true;
            }
            catch (Exception ex)
            {
                if (debugMode)
                    MessageBox.Show(ex.Message);
                if (debugExceptionsMode)
                    throw (ex);
                return false;
            }
        }
    
    /// ---------------------------------------------------------------------
	/// <summary>This function deletes a record from the database using the
	/// primary key</summary>
	/// <remarks></remarks>
	/// ---------------------------------------------------------------------
	public bool Delete ()
	{
		// Deletes by the current page_id, with the trailing ' AND ' trimmed in the same way as in
		// DeleteSqlCommands.
		string sqlCommand = "DELETE FROM [PagesCategory] WHERE page_id='"+ page_id.ToString () + "' AND ";
		sqlCommand = sqlCommand.Substring(0,sqlCommand.Length -5);		
		try
		{
			if( !sqlEngine.NonQueryCommand (sqlCommand ))
				throw new Exception ("Error in Delete function");
			// Only the change flags are cleared; the object's values and oldData still hold the
			// deleted row.
			ResetChangesFlags ();
			// The same two static switches gate replication here as in Add.
			if(ClsFenmevik.replicationActive )
				if(replicationActive )
					Replicate (sqlCommand);
			return true;
		}
		catch (Exception ex)
		{
			if (debugMode )	MessageBox .Show (ex .Message );
			if (debugExceptionsMode )
				throw (ex);
			return false;
		}
	}
	/// ---------------------------------------------------------------------
	/// <summary>This function is used to update a record with the current 
	/// state of the class</summary>
	/// <remarks></remarks>
	/// ---------------------------------------------------------------------
	public bool Update ()
	{
		string sqlCommand = "UPDATE [PagesCategory] SET ";
		ArrayList sqlParameters = new ArrayList ();
		string colStr,condStr;

		try
		{
			colStr = "";
			// Update reads the df_ backing fields rather than the properties. Each changed column
			// becomes col=value, with null written as the bare keyword and quotes in text doubled.
			if( page_url_changed )
			{
				if( df_page_url == null )
				{
					colStr += "page_url=null,";
				}
				else
				{
					colStr += "page_url=N'"+ df_page_url.Replace("'", "''") + "',";
				}
			}
			if( page_subcateg_id_changed )
			{
				if(df_page_subcateg_id == null )
				{
					colStr += "page_subcateg_id=null,";
				}
				else
				{
					colStr += "page_subcateg_id=N'"+ df_page_subcateg_id.ToString () + "',";
				}
			}
			if( page_categ_id_changed )
			{
				if(df_page_categ_id == null )
				{
					colStr += "page_categ_id=null,";
				}
				else
				{
					colStr += "page_categ_id=N'"+ df_page_categ_id.ToString () + "',";
				}
			}
			if( page_update_date_changed )
			{
				if(df_page_update_date == null )
				{
					colStr += "page_update_date=null,";
				}
				else
				{
					colStr += "page_update_date=N'"+ df_page_update_date.Value.ToString ("yyyy-MM-dd'T'HH:mm:ss.fff", CultureInfo.InvariantCulture) + "',";
				}
			}
			// With no changed column there is no statement, and true is returned without touching
			// the database, oldData or the flags.
			if( colStr == "")
				return true;
			sqlCommand += colStr;
			// This removes the single trailing comma left by the last assignment.
			if(sqlCommand [sqlCommand.Length -1] == ',' )
				sqlCommand = sqlCommand.Substring(0,sqlCommand.Length -1);

			condStr = " WHERE ";
			// The row is found by df_page_id, the stored key. If only page_categ_id 7 changed, the
			// full command is UPDATE [PagesCategory] SET page_categ_id=N'7' WHERE page_id='5'.
			condStr = condStr + "page_id='"+ df_page_id.ToString () + "' AND ";
			condStr = condStr.Substring(0,condStr.Length -5);		
			sqlCommand +=condStr ;
			if(sqlParameters .Count == 0)
			{
				if( !sqlEngine.NonQueryCommand (sqlCommand ))
					throw new Exception ("Error in Update function");
			}
			else
			{
				if( !sqlEngine.NonQueryCommand (sqlCommand, sqlParameters ))
					throw new Exception ("Error in Update function");
			}
			// oldData is synced and the flags are cleared only after the statement ran, so a
			// failed Update keeps its pending changes.
			oldData.page_id = page_id;
			oldData.page_url = page_url;
			oldData.page_subcateg_id = page_subcateg_id;
			oldData.page_categ_id = page_categ_id;
			oldData.page_update_date = page_update_date;
			ResetChangesFlags ();
			if(ClsFenmevik.replicationActive )
				if(replicationActive )
					if(sqlParameters .Count == 0)
						Replicate (sqlCommand);
					else
						Replicate (sqlCommand, sqlParameters);
			return true;
		}
		catch (Exception ex)
		{
			if (debugMode )	MessageBox .Show (ex .Message );
			if (debugExceptionsMode )
				throw (ex);
			return false;
		}
	}
	/// ---------------------------------------------------------------------
	/// <summary>This function is used to update a record with the current 
	/// state of the class</summary>
	/// <remarks></remarks>
	/// ---------------------------------------------------------------------	
    public bool UpdateSqlCommands (ref ArrayList transactions, ref ArrayList parameters)
    {
		// Produces the same SET and WHERE text as Update, but the statement is queued on the
		// caller's lists rather than run.
		string sqlCommand = "UPDATE [PagesCategory] SET ";
		ArrayList sqlParameters = new ArrayList ();
		string colStr,condStr;

		try
		{
			colStr = "";
			if( page_url_changed )
			{
				if( df_page_url == null )
				{
					colStr += "page_url=null,";
				}
				else
				{
					colStr += "page_url=N'"+ df_page_url.Replace("'", "''") + "',";
				}
			}
			if( page_subcateg_id_changed )
			{
				if(df_page_subcateg_id == null )
				{
					colStr += "page_subcateg_id=null,";
				}
				else
				{
					colStr += "page_subcateg_id=N'"+ df_page_subcateg_id.ToString () + "',";
				}
			}
			if( page_categ_id_changed )
			{
				if(df_page_categ_id == null )
				{
					colStr += "page_categ_id=null,";
				}
				else
				{
					colStr += "page_categ_id=N'"+ df_page_categ_id.ToString () + "',";
				}
			}
			if( page_update_date_changed )
			{
				if(df_page_update_date == null )
				{
					colStr += "page_update_date=null,";
				}
				else
				{
					colStr += "page_update_date=N'"+ df_page_update_date.Value.ToString ("yyyy-MM-dd'T'HH:mm:ss.fff", CultureInfo.InvariantCulture) + "',";
				}
			}
			if( colStr == "")
				return true;
			sqlCommand += colStr;
			if(sqlCommand [sqlCommand.Length -1] == ',' )
				sqlCommand = sqlCommand.Substring(0,sqlCommand.Length -1);

			condStr = " WHERE ";
			condStr = condStr + "page_id='"+ df_page_id.ToString () + "' AND ";
			condStr = condStr.Substring(0,condStr.Length -5);		
			sqlCommand +=condStr ;
			
			// The statement is added together with its own parameter list, so both caller lists
			// stay index-aligned.
			transactions.Add(sqlCommand);
			parameters.Add(sqlParameters);
      
			// oldData and the flags are updated when the command is queued, so if the batch fails
			// later the object no longer reports these columns as changed.
			oldData.page_id = page_id;
			oldData.page_url = page_url;
			oldData.page_subcateg_id = page_subcateg_id;
			oldData.page_categ_id = page_categ_id;
			oldData.page_update_date = page_update_date;
			ResetChangesFlags ();
			if(ClsFenmevik.replicationActive )
				if(replicationActive )
					if(sqlParameters .Count == 0)
						ReplicateSqlCommands (sqlCommand, ref transactions, ref parameters);
					else
						ReplicateSqlCommands (sqlCommand, sqlParameters, ref transactions, ref parameters);
			return true;
		}
		catch (Exception ex)
		{
			if (debugMode )	MessageBox .Show (ex .Message );
			if (debugExceptionsMode )
				throw (ex);
			return false;
		}
    }
    /// -------------------------------------------------------------------------
    /// <summary>This class contains all the functions defined in the class. These
    /// functions are also available when the class is used as a ref type</summary>
    /// -------------------------------------------------------------------------
    public static class Functions
    {
        /// ---------------------------------------------------------------------
        /// <summary>This function is used to get a single record from the table,
        /// defined by the condition</summary>
        /// <remarks></remarks>
        /// ---------------------------------------------------------------------
        public static bool GetRecord(string condition, out ClsPagesCategory PagesCategory)
        {
            // A new object is created first and replaced with null when no row matches. Callers
            // detect "not found" by testing the out value for null, not by the return value.
            PagesCategory = new ClsPagesCategory();
            string sqlCommand = "SELECT * FROM [PagesCategory]";
            sqlCommand = sqlCommand + " WHERE " + condition;
            try
            {
                // Unlike the other readers in this file, this one opens its own SqlEngine from
                // connectionString instead of using the shared sqlEngine.
                SqlEngine dsqlEngine = new SqlEngine(connectionString);

                SqlDataReader dr; if (!dsqlEngine.ReadData(sqlCommand, out dr)) throw new Exception("Error in Get function");
                // Only the first row is read and any further matches are ignored. The fields are
                // filled as in GetAll and the flags are then cleared.
                if (dr.Read())
                { if (!Convert.IsDBNull(dr["page_id"])) { PagesCategory.page_id = Convert.ToInt32(dr["page_id"].ToString()); } else PagesCategory.page_id = 0; PagesCategory.oldData.page_id = PagesCategory.page_id; if (!Convert.IsDBNull(dr["page_url"])) { PagesCategory.page_url = Convert.ToString(dr["page_url"].ToString()); } else PagesCategory.page_url = null; PagesCategory.oldData.page_url = PagesCategory.page_url; if (!Convert.IsDBNull(dr["page_subcateg_id"])) { PagesCategory.page_subcateg_id = Convert.ToInt32(dr["page_subcateg_id"].ToString()); } else PagesCategory.page_subcateg_id = null; PagesCategory.oldData.page_subcateg_id = PagesCategory.page_subcateg_id; if (!Convert.IsDBNull(dr["page_categ_id"])) { PagesCategory.page_categ_id = Convert.ToInt32(dr["page_categ_id"].ToString()); } else PagesCategory.page_categ_id = null; PagesCategory.oldData.page_categ_id = PagesCategory.page_categ_id; if (!Convert.IsDBNull(dr["page_update_date"])) { PagesCategory.page_update_date = Convert.ToDateTime(dr["page_update_date"].ToString()); } else PagesCategory.page_update_date = null; PagesCategory.oldData.page_update_date = PagesCategory.page_update_date; PagesCategory.ResetChangesFlags(); }
                else PagesCategory = null;
                dr.Close();
                // True covers both found and not found. False only comes from the catch, where the
                // out value is set to null.
                return true;
            }
            catch (Exception ex)
            {
                if (debugMode) MessageBox.Show(ex.Message);
                if (debugExceptionsMode)
                    throw (ex);
                PagesCategory = null;
                return false;
            }
        }
        /// ---------------------------------------------------------------------
        /// <summary>This function is used to get records from the table,
        /// defined by the condition</summary>
        /// <remarks></remarks>
        /// ---------------------------------------------------------------------
        public static bool GetRecords(string condition, out ArrayList PagesCategoryRecords)
        {
            // Returns true with an empty list when no row matches. condition goes unchanged after
            // WHERE and must be a full predicate.
            PagesCategoryRecords = new ArrayList();
            ClsPagesCategory PagesCategory;
            string sqlCommand = "SELECT * FROM [PagesCategory]";

            sqlCommand = sqlCommand + " WHERE " + condition;

            SqlDataReader dr;
            try
            {
                // This static reader uses the shared sqlEngine, not a fresh engine as the static
                // GetRecord does.
                if (!sqlEngine.ReadData(sqlCommand, out dr)) throw new Exception("Error in Get function");
                while (dr.Read())
                {
                    PagesCategory = new ClsPagesCategory();
                    if (!Convert.IsDBNull(dr["page_id"]))
                    {
                        PagesCategory.page_id = Convert.ToInt32(dr["page_id"].ToString());
                    }
                    else PagesCategory.page_id = 0; PagesCategory.oldData.page_id = PagesCategory.page_id; if (!Convert.IsDBNull(dr["page_url"]))
                    {
                        PagesCategory.page_url = Convert.ToString(dr["page_url"].ToString());
                    }
                    else PagesCategory.page_url = null; PagesCategory.oldData.page_url = PagesCategory.page_url; if (!Convert.IsDBNull(dr["page_subcateg_id"]))
                    {
                        PagesCategory.page_subcateg_id = Convert.ToInt32(dr["page_subcateg_id"].ToString());
                    }
                    else PagesCategory.page_subcateg_id = null; PagesCategory.oldData.page_subcateg_id = PagesCategory.page_subcateg_id; if (!Convert.IsDBNull(dr["page_categ_id"]))
                    {
                        PagesCategory.page_categ_id = Convert.ToInt32(dr["page_categ_id"].ToString());
                    }
                    else PagesCategory.page_categ_id = null; PagesCategory.oldData.page_categ_id = PagesCategory.page_categ_id; if (!Convert.IsDBNull(dr["page_update_date"]))
                    {
                        PagesCategory.page_update_date = Convert.ToDateTime(dr["page_update_date"].ToString());
                    }
                    else PagesCategory.page_update_date = null; PagesCategory.oldData.page_update_date = PagesCategory.page_update_date; 

                    // Flags are cleared after all the setters run, so each returned object starts
                    // with no pending changes.
                    PagesCategory.ResetChangesFlags();
                    PagesCategoryRecords.Add(PagesCategory);
                }
                dr.Close();
                return true;
            }
            catch (Exception ex)
            {
                if (debugMode) MessageBox.Show(ex.Message);
                if (debugExceptionsMode)
                    throw (ex);
                return false;
            }
        }

        /// ---------------------------------------------------------------------
        /// <summary>This function is used to get all records from the table</summary>
        /// <remarks></remarks>
        /// ---------------------------------------------------------------------
        public static bool GetAll(out ArrayList PagesCategoryRecords)
        {
            // This is the same read loop as the instance GetAll, callable without an instance.
            PagesCategoryRecords = new ArrayList();
            ClsPagesCategory PagesCategory;
            string sqlCommand = "SELECT * FROM [PagesCategory]";
            SqlDataReader dr;
            try
            {
                if (!sqlEngine.ReadData(sqlCommand, out dr)) throw new Exception("Error in Get function");
                while (dr.Read())
                {
                    PagesCategory = new ClsPagesCategory();
                    if (!Convert.IsDBNull(dr["page_id"]))
                    {
                        PagesCategory.page_id = Convert.ToInt32(dr["page_id"].ToString());
                    }
                    else PagesCategory.page_id = 0; PagesCategory.oldData.page_id = PagesCategory.page_id; if (!Convert.IsDBNull(dr["page_url"]))
                    {
                        PagesCategory.page_url = Convert.ToString(dr["page_url"].ToString());
                    }
                    else PagesCategory.page_url = null; PagesCategory.oldData.page_url = PagesCategory.page_url; if (!Convert.IsDBNull(dr["page_subcateg_id"]))
                    {
                        PagesCategory.page_subcateg_id = Convert.ToInt32(dr["page_subcateg_id"].ToString());
                    }
                    else PagesCategory.page_subcateg_id = null; PagesCategory.oldData.page_subcateg_id = PagesCategory.page_subcateg_id; if (!Convert.IsDBNull(dr["page_categ_id"]))
                    {
                        PagesCategory.page_categ_id = Convert.ToInt32(dr["page_categ_id"].ToString());
                    }
                    else PagesCategory.page_categ_id = null; PagesCategory.oldData.page_categ_id = PagesCategory.page_categ_id; if (!Convert.IsDBNull(dr["page_update_date"]))
                    {
                        PagesCategory.page_update_date = Convert.ToDateTime(dr["page_update_date"].ToString());
                    }
                    else PagesCategory.page_update_date = null; PagesCategory.oldData.page_update_date = PagesCategory.page_update_date; 
                    
                    PagesCategory.ResetChangesFlags();
                    PagesCategoryRecords.Add(PagesCategory);
                }
                dr.Close();
                if (PagesCategoryRecords.Count == 0)
                    PagesCategory = null;
                return true;
            }
            catch (Exception ex)
            {
                if (debugMode) MessageBox.Show(ex.Message);
                if (debugExceptionsMode)
                    throw (ex);
                return false;
            }
        }
    }
}
	

    /// -------------------------------------------------------------------------
    /// <summary>The Data Class which contains the functions which retrieve, 
    /// update, insert and delete records from the DesktopEmployeePermission</summary>
    /// -------------------------------------------------------------------------
    
    [Serializable ]
    public partial class ClsDesktopEmployeePermission
    {       
	/// ---------------------------------------------------------------------
	/// <summary>This variable is used to store the primary key when a 
	/// record is fetched</summary>
	/// <remarks>The primary key will later be used while executing an 
	/// update query</remarks>
	/// ---------------------------------------------------------------------
	private long df_perm_emp_id ;
	/// ---------------------------------------------------------------------
	/// <summary>This variable is used to store the primary key when a 
	/// record is fetched</summary>
	/// <remarks>The primary key will later be used while executing an 
	/// update query</remarks>
	/// ---------------------------------------------------------------------
	private short df_perm_module ;
	/// ---------------------------------------------------------------------
	/// <summary>This variable is used to store the value of the property 
	/// perm_type</summary>
	/// <remarks></remarks>
	/// ---------------------------------------------------------------------
	private short df_perm_type ;
	/// ---------------------------------------------------------------------
	/// <summary>This variable stores the basic query without the 'where' 
	/// clause</summary>
	/// <remarks></remarks>
	/// ---------------------------------------------------------------------
	private string basicQueryString = "SELECT * FROM [DesktopEmployeePermission]";
	/// ---------------------------------------------------------------------
	/// <summary>This variable is used to store the initial values of the 
	/// columns</summary>
	/// <remarks></remarks>
	/// ---------------------------------------------------------------------
    private OldData oldData = new OldData( );

        /// ---------------------------------------------------------------------
        /// <summary>This variable is used to store the relationship records
        /// which is used to declare the dependancy on this record</summary>
        /// <remarks></remarks>
        /// ---------------------------------------------------------------------
        public ArrayList relationshipChecks = new ArrayList ();
	/// ---------------------------------------------------------------------
	/// <summary>This flag is true if the property perm_emp_id has been changed
	/// after the record was retrieved</summary>
	/// <remarks></remarks>
	/// ---------------------------------------------------------------------     
	public bool perm_emp_id_changed = false;
	/// ---------------------------------------------------------------------
	/// <summary>This flag is true if the property perm_module has been changed
	/// after the record was retrieved</summary>
	/// <remarks></remarks>
	/// ---------------------------------------------------------------------     
	public bool perm_module_changed = false;
	/// ---------------------------------------------------------------------
	/// <summary>This flag is true if the property perm_type has been changed
	/// after the record was retrieved</summary>
	/// <remarks></remarks>
	/// ---------------------------------------------------------------------     
	public bool perm_type_changed = false;

		/// <summary>
		/// This constructor is used to instantiate a class
		/// </summary>
        public ClsDesktopEmployeePermission()
        {
            
        }

        /// ---------------------------------------------------------------------
        /// <summary>This constructor is used to instantiate a class for the 
        /// given primary keys</summary>
        /// <remarks></remarks>
        /// ---------------------------------------------------------------------
		public ClsDesktopEmployeePermission (long perm_emp_id, short perm_module)
        {
            // Assigning through the properties sets the backing fields, oldData and both _changed
            // flags. An object built from its keys therefore reports perm_emp_id and perm_module
            // as changed until ResetChangesFlags runs.
            this.perm_emp_id = perm_emp_id;
			this.perm_module = perm_module;
        }

        /// ---------------------------------------------------------------------
        /// <summary>This function is used to check if dependancy exists on this
        /// record</summary>
        /// <remarks></remarks>
        /// ---------------------------------------------------------------------
        public bool DependanciesExist( out bool dependancyExists )
        {
			// The flag starts as true. With an empty relationshipChecks list the loop never runs,
			// and true is returned with dependancyExists still true.
			dependancyExists = true;
            try
            {
				// Each entry must be a string holding an SQL query. A non-string entry makes the
				// foreach cast throw, which ends in the catch.
				foreach(string sqlCommand in relationshipChecks)
                {
                    // If DataExists reports failure, the method returns false and dependancyExists
                    // keeps whatever DataExists set.
                    if( !sqlEngine .DataExists (sqlCommand,out dependancyExists))
                        return false;
                    // The first check that finds data stops the loop, so the later checks never
                    // run.
                    if (dependancyExists) return true;
                }
                return true;
            }
            catch (Exception ex)
            {
                if (debugMode) MessageBox.Show(ex.Message);
                if (debugExceptionsMode)
                    throw (ex);
                return false;
            }
        }
        
        public override string ToString()
        {
            // Returns the table name whatever the record's values are.
            return "DesktopEmployeePermission";
        }
	/// ---------------------------------------------------------------------
	/// <summary>This property is used to get and set the basic query 
	/// without the 'where' clause</summary>
	/// <remarks></remarks>
	/// ---------------------------------------------------------------------     
	public string BasicQueryString
	{
	    get { return basicQueryString; }
		set { basicQueryString = value; }
	}
	/// ---------------------------------------------------------------------
	/// <summary>This property is used to set and get the value for 
	/// perm_emp_id</summary>
	/// <remarks></remarks>
	/// ---------------------------------------------------------------------     
	public long perm_emp_id 
	{
		set
		{
			// The setter writes the value to both the backing field and oldData and marks the
			// column changed, so oldData follows every assignment, not only reads.
			df_perm_emp_id = value;
			oldData.perm_emp_id = value;
			perm_emp_id_changed = true; 
		}
		get{ return df_perm_emp_id;	}
	} 
	/// ---------------------------------------------------------------------
	/// <summary>This property is used to set and get the value for 
	/// perm_module</summary>
	/// <remarks></remarks>
	/// ---------------------------------------------------------------------     
	public short perm_module 
	{
		set
		{
			df_perm_module = value;
			oldData.perm_module = value;
			perm_module_changed = true; 
		}
		get{ return df_perm_module;	}
	} 
	/// ---------------------------------------------------------------------
	/// <summary>This property is used to set and get the value for 
	/// perm_type</summary>
	/// <remarks></remarks>
	/// ---------------------------------------------------------------------     
	public short perm_type 
	{
		set
		{
			df_perm_type = value;
			oldData.perm_type = value;
            perm_type_changed = true;
		}
		get{ return df_perm_type;	}
	} 
	/// ---------------------------------------------------------------------
	/// <summary>This function resets the flags to their initial values</summary>
	/// <remarks></remarks>
	/// ---------------------------------------------------------------------
    public void ResetChangesFlags()
    {
		// Only the three flags change; the values and oldData stay as they are.
		perm_emp_id_changed = false;
		perm_module_changed = false;
		perm_type_changed = false;
    }
	/// ---------------------------------------------------------------------
	/// <summary>This function is used to retrieve a record from the 
	/// database</summary>
	/// <remarks></remarks>
	/// ---------------------------------------------------------------------
	public bool GetRecord (SqlDataReader dr,out ClsDesktopEmployeePermission DesktopEmployeePermission)
	{
		// The result is always a new object; the instance this is called on is not modified.
		DesktopEmployeePermission = new ClsDesktopEmployeePermission ();
		try
		{
			if(dr.Read ())
			{
				// DBNull in any column becomes 0. Values are converted from their string form, so
				// perm_module "3" becomes 3 through Convert.ToInt16, while text outside the short
				// range throws and lands in the catch.
				if(!Convert .IsDBNull (dr["perm_emp_id"]))
				{
					DesktopEmployeePermission .perm_emp_id = Convert.ToInt64 (dr["perm_emp_id"].ToString());
				}
                else DesktopEmployeePermission.perm_emp_id = 0; 
				DesktopEmployeePermission.oldData .perm_emp_id = DesktopEmployeePermission .perm_emp_id;
				if(!Convert .IsDBNull (dr["perm_module"]))
				{
					DesktopEmployeePermission .perm_module = Convert.ToInt16 (dr["perm_module"].ToString());
				}
                else DesktopEmployeePermission.perm_module = 0; 
				DesktopEmployeePermission.oldData .perm_module = DesktopEmployeePermission .perm_module;
				if(!Convert .IsDBNull (dr["perm_type"]))
				{
					DesktopEmployeePermission .perm_type = Convert.ToInt16 (dr["perm_type"].ToString());
				}
                else DesktopEmployeePermission.perm_type = 0; 
				DesktopEmployeePermission.oldData .perm_type = DesktopEmployeePermission .perm_type;
				// The property setters above set all three flags, so this reset is what leaves a
				// freshly read record with no pending changes.
				DesktopEmployeePermission .ResetChangesFlags ();
			}
			else
				DesktopEmployeePermission  = null;
			// A missing row still counts as success, with a null out value. False only comes from
			// the catch, where the out value is also null.
			return true;
		}
		catch (Exception ex) 
		{
		    if (debugMode) MessageBox.Show(ex.Message);
			if (debugExceptionsMode )
				throw (ex);
			DesktopEmployeePermission  = null;
			return false; 
		}
	}
 }
}
