/*
 * Loads, navigates, inserts, updates and deletes rows of the AllUserSearchLogs table through one
 * record object, building each SQL statement as text. The record readers here copy every column
 * into the public members and into the oldData snapshot, then call ResetChangesFlags so the object
 * starts with no pending changes. Add and Update send only the columns whose changed flags are
 * set, then resync the snapshot and reset the flags the same way. The *SqlCommands variants do not
 * touch the database; they append statements, with matching empty parameter lists, to lists the
 * caller owns for a later batch. After a successful write, replication runs only when both
 * ClsFenmevik.replicationActive and this class's replicationActive are true.
 */
using System;
using System.Data.SqlClient;
using System.Windows.Forms;

using System.Collections;
using GenericDBEngine;

public static partial class ClsFenmevik
{

	public partial class ClsAllUserSearchLogs
	{
		/// <summary>
		/// Per-class switch ANDed with ClsFenmevik.replicationActive in Add, AddSqlCommands,
		/// Delete, DeleteSqlCommands, Update and UpdateSqlCommands. Setting it false stops
		/// replication for this table only, and because it is static it applies to every instance
		/// at once.
		/// </summary>
		public static bool replicationActive = true;
		
		[Serializable]
		private partial class OldData
		{
			/// <summary>
			/// Snapshot of the word as last loaded or saved. The readers, Add, Update and their
			/// SqlCommands variants copy it along with the other columns, so after each of those
			/// succeeds the snapshot matches the row.
			/// </summary>
			public string search_log_word;
    	}
		
		//- GetRecord --------------------------------
		
		public bool GetRecord()
		{
			// Reloads this object from the row whose search_log_identity equals
			// df_search_log_identity and returns true on success. A missing row raises "Record not
			// found" internally, so the caller sees false, or the exception under
			// debugExceptionsMode. In that case the members keep their previous values, because
			// nothing is assigned before reader.Read succeeds.
			try
			{
				string cmd = " WHERE ";
				
				// The key column is appended with a trailing " AND ", which the Substring then
				// strips. For example, " WHERE search_log_identity='42' AND " minus its last 5
				// characters gives " WHERE search_log_identity='42'".
				cmd += "search_log_identity='" + df_search_log_identity.ToString() + "' AND ";
				cmd = cmd.Substring(0, cmd.Length - 5);
				string str = "SELECT * FROM [AllUserSearchLogs]" + cmd;

				try
				{
					// Like the out overload, this opens its own engine from connectionString,
					// whereas GetRecords, GetAll, GetFirst and GetLast use the shared sqlEngine.
					SqlEngine eng = new SqlEngine(connectionString);
					SqlDataReader reader;
					if (!eng.ReadData(str, out reader)) throw new Exception("Error in Get function");
					
					if (reader.Read())
					{
						// Each column is read as text and then converted. A DBNull maps to 0 for
						// identity and user id, to null for word, category, brand and status, and
						// to the default DateTime for date.
						if (!Convert.IsDBNull(reader["search_log_identity"]))
							search_log_identity = Convert.ToInt64(reader["search_log_identity"].ToString());
						else
							search_log_identity = 0;
						// Copying each value into oldData as it is read keeps the snapshot equal
						// to the loaded row.
						oldData.search_log_identity = search_log_identity;
						
						if (!Convert.IsDBNull(reader["search_log_user_id"]))
							search_log_user_id = Convert.ToInt64(reader["search_log_user_id"].ToString());
						else
							search_log_user_id = 0;
						oldData.search_log_user_id = search_log_user_id;
						
						if (!Convert.IsDBNull(reader["search_log_word"]))
							search_log_word = Convert.ToString(reader["search_log_word"].ToString());
						else
							search_log_word = null;
						oldData.search_log_word = search_log_word;
						
						if (!Convert.IsDBNull(reader["search_log_date"]))
							search_log_date = Convert.ToDateTime(reader["search_log_date"].ToString());
						else
							search_log_date = new DateTime();
						oldData.search_log_date = search_log_date;
						
						if (!Convert.IsDBNull(reader["search_log_category_id"]))
							search_log_category_id = Convert.ToInt64(reader["search_log_category_id"].ToString());
						else
							search_log_category_id = null;
						oldData.search_log_category_id = search_log_category_id;
						
						if (!Convert.IsDBNull(reader["search_log_brand_id"]))
							search_log_brand_id = Convert.ToInt64(reader["search_log_brand_id"].ToString());
						else
							search_log_brand_id = null;
						oldData.search_log_brand_id = search_log_brand_id;
						
						if (!Convert.IsDBNull(reader["search_log_status"]))
							search_log_status = Convert.ToByte(reader["search_log_status"].ToString());
						else
							search_log_status = null;
						oldData.search_log_status = search_log_status;
						
						// Clearing the flags after loading means a following Add or Update sends
						// no columns until a field is changed again.
						ResetChangesFlags();

						
					}
					else
					{
						reader.Close();
						// The reader is closed before throwing on the not-found path. The inner
						// catch then reports the message, and the method falls through to return
						// false.
						throw new Exception("Record not found");
					}
					reader.Close();
					return true;
				}
				catch (Exception e)
				{
					// debugMode shows the message and debugExceptionsMode rethrows it to the
					// caller. With both off, the error is absorbed and false is returned.
					if (debugMode) MessageBox.Show(e.Message);
					if (debugExceptionsMode) throw e;
				}
			}
			catch (Exception e)
			{
				// The outer catch covers the key-building steps that run before the engine is
				// created, with the same debug handling.
				if (debugMode) MessageBox.Show(e.Message);
				if (debugExceptionsMode) throw e;
			}
			return false;
        }

        //- GetRecord --------------------------------

        public bool GetRecord(out ClsAllUserSearchLogs AllUserSearchLogs)
		{
			// Loads the row for df_search_log_identity into a new instance instead of this one.
			// The result is true with a filled instance when a row matches, true with null when
			// none does, and false with null on an error, so callers must test both the return
			// value and the out value.
			string cmd = " WHERE ";
			
			cmd += "search_log_identity='" + df_search_log_identity.ToString() + "' AND ";
			cmd = cmd.Substring(0, cmd.Length - 5);
			
			// The instance is created before the query so its fields can be filled straight from
			// the reader. It is replaced by null if no row comes back.
			AllUserSearchLogs=new ClsAllUserSearchLogs(df_search_log_identity);

			string str = "SELECT * FROM [AllUserSearchLogs]" + cmd;

			try
			{
				SqlEngine eng = new SqlEngine(connectionString);
				SqlDataReader reader;
				if (!eng.ReadData(str, out reader)) throw new Exception("Error in Get function");
				
				if (reader.Read())
				{
					if (!Convert.IsDBNull(reader["search_log_identity"]))
						AllUserSearchLogs.search_log_identity = Convert.ToInt64(reader["search_log_identity"].ToString());
					else
						AllUserSearchLogs.search_log_identity = 0;
					AllUserSearchLogs.oldData.search_log_identity = AllUserSearchLogs.search_log_identity;
					
					if (!Convert.IsDBNull(reader["search_log_user_id"]))
						AllUserSearchLogs.search_log_user_id = Convert.ToInt64(reader["search_log_user_id"].ToString());
					else
						AllUserSearchLogs.search_log_user_id = 0;
					AllUserSearchLogs.oldData.search_log_user_id = AllUserSearchLogs.search_log_user_id;
					
					if (!Convert.IsDBNull(reader["search_log_word"]))
						AllUserSearchLogs.search_log_word = Convert.ToString(reader["search_log_word"].ToString());
					else
						AllUserSearchLogs.search_log_word = null;
					AllUserSearchLogs.oldData.search_log_word = AllUserSearchLogs.search_log_word;
					
					if (!Convert.IsDBNull(reader["search_log_date"]))
						AllUserSearchLogs.search_log_date = Convert.ToDateTime(reader["search_log_date"].ToString());
					else
						AllUserSearchLogs.search_log_date = new DateTime();
					AllUserSearchLogs.oldData.search_log_date = AllUserSearchLogs.search_log_date;
					
					if (!Convert.IsDBNull(reader["search_log_category_id"]))
						AllUserSearchLogs.search_log_category_id = Convert.ToInt64(reader["search_log_category_id"].ToString());
					else
						AllUserSearchLogs.search_log_category_id = null;
					AllUserSearchLogs.oldData.search_log_category_id = AllUserSearchLogs.search_log_category_id;
					
					if (!Convert.IsDBNull(reader["search_log_brand_id"]))
						AllUserSearchLogs.search_log_brand_id = Convert.ToInt64(reader["search_log_brand_id"].ToString());
					else
						AllUserSearchLogs.search_log_brand_id = null;
					AllUserSearchLogs.oldData.search_log_brand_id = AllUserSearchLogs.search_log_brand_id;
					
					if (!Convert.IsDBNull(reader["search_log_status"]))
						AllUserSearchLogs.search_log_status = Convert.ToByte(reader["search_log_status"].ToString());
					else
						AllUserSearchLogs.search_log_status = null;
					AllUserSearchLogs.oldData.search_log_status = AllUserSearchLogs.search_log_status;
					
					// The flags are reset on the new instance, not on this one, so this object's
					// pending changes are unaffected.
					AllUserSearchLogs.ResetChangesFlags();

					
				}
				else
					AllUserSearchLogs=null;
				reader.Close();
				// Reaching here without a row still returns true; only the null out value signals
				// that nothing was found.
				return true;
			}
			catch (Exception e)
			{
				if (debugMode) MessageBox.Show(e.Message);
				if (debugExceptionsMode) throw e;
			}
			AllUserSearchLogs=null;
			return false;
        }

        //- GetRecords --------------------------------
        //- Add filter conditions
        //- Make sure all the conditions are valid SQL
        //- Use sqlEngine object to operate on the database

        public bool GetRecords(string condition, out ArrayList AllUserSearchLogsRecords)
		{
			// Returns every row that matches condition as a fresh instance in an ArrayList; an
			// empty result gives an empty list and true. The list is created before the query, so
			// it is non-null even when false is returned.
			AllUserSearchLogsRecords = new ArrayList();			
			
			ClsAllUserSearchLogs AllUserSearchLogs;	
			string str = "SELECT * FROM [AllUserSearchLogs]";

 			// condition is pasted after WHERE exactly as given, so it must be a complete SQL
 			// predicate such as search_log_user_id='7'. An empty string leaves a bare WHERE that
 			// the database rejects, which gives false.
 			str += " WHERE " + condition;
			SqlDataReader reader;
			
			try
			{
				if (!sqlEngine.ReadData(str, out reader)) throw new Exception("Error in Get function");

				while(reader.Read())
				{
					// A fresh instance per row keeps each list entry independent. Each one gets
					// the same DBNull defaults, snapshot copy and flag reset as GetRecord.
					AllUserSearchLogs = new ClsAllUserSearchLogs();
					if (!Convert.IsDBNull(reader["search_log_identity"]))
						AllUserSearchLogs.search_log_identity = Convert.ToInt64(reader["search_log_identity"].ToString());
					else
						AllUserSearchLogs.search_log_identity = 0;
					AllUserSearchLogs.oldData.search_log_identity = AllUserSearchLogs.search_log_identity;
					
					if (!Convert.IsDBNull(reader["search_log_user_id"]))
						AllUserSearchLogs.search_log_user_id = Convert.ToInt64(reader["search_log_user_id"].ToString());
					else
						AllUserSearchLogs.search_log_user_id = 0;
					AllUserSearchLogs.oldData.search_log_user_id = AllUserSearchLogs.search_log_user_id;
					
					if (!Convert.IsDBNull(reader["search_log_word"]))
						AllUserSearchLogs.search_log_word = Convert.ToString(reader["search_log_word"].ToString());
					else
						AllUserSearchLogs.search_log_word = null;
					AllUserSearchLogs.oldData.search_log_word = AllUserSearchLogs.search_log_word;
					
					if (!Convert.IsDBNull(reader["search_log_date"]))
						AllUserSearchLogs.search_log_date = Convert.ToDateTime(reader["search_log_date"].ToString());
					else
						AllUserSearchLogs.search_log_date = new DateTime();
					AllUserSearchLogs.oldData.search_log_date = AllUserSearchLogs.search_log_date;
					
					if (!Convert.IsDBNull(reader["search_log_category_id"]))
						AllUserSearchLogs.search_log_category_id = Convert.ToInt64(reader["search_log_category_id"].ToString());
					else
						AllUserSearchLogs.search_log_category_id = null;
					AllUserSearchLogs.oldData.search_log_category_id = AllUserSearchLogs.search_log_category_id;
					
					if (!Convert.IsDBNull(reader["search_log_brand_id"]))
						AllUserSearchLogs.search_log_brand_id = Convert.ToInt64(reader["search_log_brand_id"].ToString());
					else
						AllUserSearchLogs.search_log_brand_id = null;
					AllUserSearchLogs.oldData.search_log_brand_id = AllUserSearchLogs.search_log_brand_id;
					
					if (!Convert.IsDBNull(reader["search_log_status"]))
						AllUserSearchLogs.search_log_status = Convert.ToByte(reader["search_log_status"].ToString());
					else
						AllUserSearchLogs.search_log_status = null;
					AllUserSearchLogs.oldData.search_log_status = AllUserSearchLogs.search_log_status;
					
					AllUserSearchLogs.ResetChangesFlags();

					
					// Entries are added only after their flags are reset, so every entry starts
					// with no pending changes.
					AllUserSearchLogsRecords.Add(AllUserSearchLogs);
				}
				reader.Close();
				return true;
			}
			catch (Exception e)
			{
				if (debugMode) MessageBox.Show(e.Message);
				if (debugExceptionsMode) throw e;
			}
			return false;
        }

        //- GetAll --------------------------------
        //- Get all the records from the table
        //- Use sqlEngine object to operate on the database

        public bool GetAll(out ArrayList AllUserSearchLogsRecords)
		{
			// Works like GetRecords but with no WHERE clause, so every row of the table is read
			// into the list.
			AllUserSearchLogsRecords = new ArrayList();			
			
			ClsAllUserSearchLogs AllUserSearchLogs;	
			string str = "SELECT * FROM [AllUserSearchLogs]";

 			SqlDataReader reader;
			
			try
			{
				if (!sqlEngine.ReadData(str, out reader)) throw new Exception("Error in Get function");

				while(reader.Read())
				{
					AllUserSearchLogs = new ClsAllUserSearchLogs();
					if (!Convert.IsDBNull(reader["search_log_identity"]))
						AllUserSearchLogs.search_log_identity = Convert.ToInt64(reader["search_log_identity"].ToString());
					else
						AllUserSearchLogs.search_log_identity = 0;
					AllUserSearchLogs.oldData.search_log_identity = AllUserSearchLogs.search_log_identity;
					
					if (!Convert.IsDBNull(reader["search_log_user_id"]))
						AllUserSearchLogs.search_log_user_id = Convert.ToInt64(reader["search_log_user_id"].ToString());
					else
						AllUserSearchLogs.search_log_user_id = 0;
					AllUserSearchLogs.oldData.search_log_user_id = AllUserSearchLogs.search_log_user_id;
					
					if (!Convert.IsDBNull(reader["search_log_word"]))
						AllUserSearchLogs.search_log_word = Convert.ToString(reader["search_log_word"].ToString());
					else
						AllUserSearchLogs.search_log_word = null;
					AllUserSearchLogs.oldData.search_log_word = AllUserSearchLogs.search_log_word;
					
					if (!Convert.IsDBNull(reader["search_log_date"]))
						AllUserSearchLogs.search_log_date = Convert.ToDateTime(reader["search_log_date"].ToString());
					else
						AllUserSearchLogs.search_log_date = new DateTime();
					AllUserSearchLogs.oldData.search_log_date = AllUserSearchLogs.search_log_date;
					
					if (!Convert.IsDBNull(reader["search_log_category_id"]))
						AllUserSearchLogs.search_log_category_id = Convert.ToInt64(reader["search_log_category_id"].ToString());
					else
						AllUserSearchLogs.search_log_category_id = null;
					AllUserSearchLogs.oldData.search_log_category_id = AllUserSearchLogs.search_log_category_id;
					
					if (!Convert.IsDBNull(reader["search_log_brand_id"]))
						AllUserSearchLogs.search_log_brand_id = Convert.ToInt64(reader["search_log_brand_id"].ToString());
					else
						AllUserSearchLogs.search_log_brand_id = null;
					AllUserSearchLogs.oldData.search_log_brand_id = AllUserSearchLogs.search_log_brand_id;
					
					if (!Convert.IsDBNull(reader["search_log_status"]))
						AllUserSearchLogs.search_log_status = Convert.ToByte(reader["search_log_status"].ToString());
					else
						AllUserSearchLogs.search_log_status = null;
					AllUserSearchLogs.oldData.search_log_status = AllUserSearchLogs.search_log_status;
					
					AllUserSearchLogs.ResetChangesFlags();

					
					AllUserSearchLogsRecords.Add(AllUserSearchLogs);
				}
				// The reader is closed before returning true, and the list may be empty.
				reader.Close();
				if (AllUserSearchLogsRecords.Count==0) AllUserSearchLogs = null;
				return true;
			}
			catch (Exception e)
			{
				if (debugMode) MessageBox.Show(e.Message);
				if (debugExceptionsMode) throw e;
			}
			return false;
        }


        //- GetNext --------------------------------
        //- Get the next record in the order of colName
        //- Use sqlEngine object to operate on the database

        public bool GetNext(string colName, string cmpValue, out ClsAllUserSearchLogs nextRecord)
		{
			// Builds a condition for the string-condition GetRecord overload: rows whose colName
			// is greater than cmpValue, sorted ascending, so the first row is the nearest
			// following one. Single quotes in cmpValue are doubled, so O'Neil becomes 'O''Neil',
			// and a null cmpValue concatenates as empty, giving colName>''. colName is inserted
			// unquoted and must be a real column name, such as one from Column_Names.
			return GetRecord(colName + ">'" + cmpValue?.Replace("'", "''") + "' ORDER BY " + colName, out nextRecord);			

        }

        //- GetNext --------------------------------
        //- Get the next record in the order of colName and add the filter condition
        //- Use sqlEngine object to operate on the database

        public bool GetNext(string colName, string cmpValue, string sqlCondition, out ClsAllUserSearchLogs nextRecord)
		{
			// Same as above with sqlCondition ANDed in verbatim. Because AND binds tighter than OR
			// in SQL, a condition that contains OR needs parentheses from the caller to stay bound
			// to the comparison.
			return GetRecord(colName + ">'" + cmpValue?.Replace("'", "''") + "' AND " + sqlCondition + " ORDER BY " + colName, out nextRecord);			

        }

        //- GetPrevious --------------------------------
        //- Get the previous record in the order of colName
        //- Use sqlEngine object to operate on the database

        public bool GetPrevious(string colName, string cmpValue, out ClsAllUserSearchLogs prevRecord)
		{
			// Mirror of GetNext, using less-than with DESC ordering so the first row returned is
			// the nearest preceding one. For example, cmpValue 50 over values 10, 40 and 60 yields
			// 40.
			return GetRecord(colName + "<'" + cmpValue?.Replace("'", "''") + "' ORDER BY " + colName + " DESC", out prevRecord);			

        }

        //- GetPrevious --------------------------------
        //- Get the record before the record of ID and AND the sqlCondition for other conditions
        //- Use sqlEngine object to operate on the database

        public bool GetPrevious(string colName, string cmpValue, string sqlCondition, out ClsAllUserSearchLogs prevRecord)
		{
			// Adds sqlCondition with AND, with the same parenthesis rule as the filtered GetNext.
			return GetRecord(colName + "<'" + cmpValue?.Replace("'", "''") + "' AND " + sqlCondition + " ORDER BY " + colName + " DESC", out prevRecord);			

        }

        //- GetFirst --------------------------------
        //- Get the first record in the table in the order of colName
        //- Use sqlEngine object to operate on the database

        public bool GetFirst(string colName, out ClsAllUserSearchLogs firstRecord)
		{
			// The out value is set to null first so it is defined on the early false return when
			// the query cannot run.
			firstRecord=null;

			SqlDataReader reader;
			// Ascending order puts the first record in colName order at the top of the reader, and
			// the reader-based GetRecord overload then reads it.
			if (!sqlEngine.ReadData("SELECT * FROM [AllUserSearchLogs] ORDER BY " + colName, out reader)) return false;

    		// There is no try block here, so an exception from this line reaches the caller
    		// regardless of debugMode and debugExceptionsMode.
    		if (!GetRecord(reader, out firstRecord)) throw new Exception("Error in Get function");                    
    		
    		reader.Close();

        	return true;
        }

        //- GetFirst --------------------------------
        //- Get the first record in the table in the order of colName satisfying the condition
        //- Use sqlEngine object to operate on the database

        public bool GetFirst(string colName, string sqlCondition, out ClsAllUserSearchLogs firstRecord)
		{
			// Same as GetFirst, with sqlCondition placed verbatim after WHERE.
			firstRecord=null;
			SqlDataReader reader;
			if (!sqlEngine.ReadData("SELECT * FROM [AllUserSearchLogs] WHERE " + sqlCondition + " ORDER BY " + colName, out reader)) return false;

    		if (!GetRecord(reader, out firstRecord)) throw new Exception("Error in Get function");                    
    		
    		reader.Close();
   			return true;
        }

        //- GetLast --------------------------------
        //- Get the last record in the table in the order of colName
        //- Use sqlEngine object to operate on the database

        public bool GetLast(string colName, out ClsAllUserSearchLogs lastRecord)
		{
			lastRecord=null;
			SqlDataReader reader;
			// DESC ordering puts the largest colName value first, so reading the top row gives the
			// last record.
			if (!sqlEngine.ReadData("SELECT * FROM [AllUserSearchLogs] ORDER BY " + colName + " DESC", out reader)) return false;

    		if (!GetRecord(reader, out lastRecord)) throw new Exception("Error in Get function");                    
    		
    		reader.Close();
   			return true;
        }
        //- GetLast --------------------------------
        //- Get the last record in the table in the order of colName satisfying the condition
        //- Use sqlEngine object to operate on the database
        public bool GetLast(string colName, string sqlCondition, out ClsAllUserSearchLogs lastRecord)
		{
			// Same as GetLast, with sqlCondition placed verbatim after WHERE before the descending
			// sort.
			lastRecord=null;
			SqlDataReader reader;
			if (!sqlEngine.ReadData("SELECT * FROM [AllUserSearchLogs] WHERE " + sqlCondition + " ORDER BY " + colName + " DESC", out reader)) return false;

    		if (!GetRecord(reader, out lastRecord)) throw new Exception("Error in Get function");                    
    		
    		reader.Close();
   			return true;
        }

        //- Add --------------------------------
        //- Add the record to the table
        //- Use sqlEngine object to operate on the database

        public bool Add()
		{
			// Inserts this object as a new row and stores the identity the database assigns in
			// search_log_identity. Only columns whose changed flag is set are listed.
			// search_log_identity is never listed, so the database supplies it.
			string str;
			string strVal="";
			string strCol="";
	        ArrayList parameters = new ArrayList();
	
			try
			{
				// Each changed column adds its name to strCol and an N'...' literal to strVal in
				// the same order, each with a trailing comma. Null nullable values become the bare
				// keyword null, and single quotes in the word are doubled before it is quoted.
				if (search_log_user_id_changed) {strCol += "search_log_user_id,"; strVal += "N'" + search_log_user_id.ToString() + "',";}
				if (search_log_word_changed) {strCol += "search_log_word,"; strVal += (search_log_word == null) ? "null," : "N'" + search_log_word.Replace("'", "''") + "',";}
				// The date is written with an invariant-culture pattern that includes
				// milliseconds, so the text does not depend on the machine's regional settings.
				if (search_log_date_changed) {strCol += "search_log_date,"; strVal += "N'" + search_log_date.ToString("yyyy-MM-ddTHH:mm:ss.fff", System.Globalization.CultureInfo.InvariantCulture) + "',";}
				if (search_log_category_id_changed) {strCol += "search_log_category_id,"; strVal += (search_log_category_id == null) ? "null," : "N'" + search_log_category_id.ToString() + "',";}
				if (search_log_brand_id_changed) {strCol += "search_log_brand_id,"; strVal += (search_log_brand_id == null) ? "null," : "N'" + search_log_brand_id.ToString() + "',";}
				if (search_log_status_changed) {strCol += "search_log_status,"; strVal += (search_log_status == null) ? "null," : "N'" + search_log_status.ToString() + "',";}

				// If no changed flag is set there is nothing to insert, so true is returned
				// without touching the database or the identity.
				if (strCol=="") return true;
				// Strip the trailing comma from both lists. For example, user id 7 and word abc
				// give (search_log_user_id,search_log_word) VALUES (N'7',N'abc').
				strCol = strCol.Substring(0, strCol.Length-1);
				strVal = strVal.Substring(0, strVal.Length-1);
				// Appending select @@identity to the same batch makes the scalar result the last
				// identity value generated in this session, which is the new row's id.
				str = "INSERT INTO [AllUserSearchLogs] (" + strCol + ") VALUES (" + strVal + ") select @@identity";

				if (parameters.Count==0) 
				{
					// The scalar is parsed through its text, and a non-positive id is treated as a
					// failed insert.
					search_log_identity = Int64.Parse(sqlEngine.ExecuteScalar(str).ToString());
					if (search_log_identity<=0) throw new Exception ("Error in Add function, can not execute sql statement");
				}
				else if (!sqlEngine.NonQueryCommand(str, parameters)) throw new Exception ("Error in Add function, can not execute sql statement");

				// The snapshot and flags are synced only after the insert succeeded, so a failed
				// Add leaves the changes pending for a retry.
				oldData.search_log_identity = search_log_identity;
				oldData.search_log_user_id = search_log_user_id;
				oldData.search_log_word = search_log_word;
				oldData.search_log_date = search_log_date;
				oldData.search_log_category_id = search_log_category_id;
				oldData.search_log_brand_id = search_log_brand_id;
				oldData.search_log_status = search_log_status;				
				ResetChangesFlags();

				// Replication replays the same INSERT text, including the identity select, only
				// after the local insert succeeded.
				if (ClsFenmevik.replicationActive && replicationActive) 
				{
					if (parameters.Count==0)
						Replicate(str);
					else
						Replicate(str, parameters);
				}
				if (parameters.Count!=0 && !sqlEngine.GetTopRecordID("[AllUserSearchLogs]", "search_log_identity", ref df_search_log_identity)) throw new Exception ("Error in Add function, can't read id");
			    return true;
			}
			catch (Exception e)
			{
				if (debugMode) MessageBox.Show(e.Message);
				if (debugExceptionsMode) throw e;
				
			}
			return false;
        }

        //- AddSqlCommands --------------------------------
        //- Adds a new record to the table
        //- Returns list of sql commands string and list of their corresponding parameters

        public bool AddSqlCommands(ref ArrayList transactions, ref ArrayList parameters)
		{
			// Queues the INSERT instead of running it. The statement goes into transactions and an
			// empty parameter list goes into parameters at the same position, keeping the two
			// lists index-aligned for whoever executes them. No identity select is appended, so
			// this method does not update search_log_identity.
			string str;
			string strVal="";
			string strCol="";

      	    ArrayList alParams = new ArrayList();
	        
			try
			{            			

				if (search_log_user_id_changed) {strCol += "search_log_user_id,"; strVal += "N'" + search_log_user_id.ToString() + "',";}
				if (search_log_word_changed) {strCol += "search_log_word,"; strVal += (search_log_word == null) ? "null," : "N'" + search_log_word.Replace("'", "''") + "',";}
				if (search_log_date_changed) {strCol += "search_log_date,"; strVal += "N'" + search_log_date.ToString("yyyy-MM-ddTHH:mm:ss.fff", System.Globalization.CultureInfo.InvariantCulture) + "',";}
				if (search_log_category_id_changed) {strCol += "search_log_category_id,"; strVal += (search_log_category_id == null) ? "null," : "N'" + search_log_category_id.ToString() + "',";}
				if (search_log_brand_id_changed) {strCol += "search_log_brand_id,"; strVal += (search_log_brand_id == null) ? "null," : "N'" + search_log_brand_id.ToString() + "',";}
				if (search_log_status_changed) {strCol += "search_log_status,"; strVal += (search_log_status == null) ? "null," : "N'" + search_log_status.ToString() + "',";}

				// If nothing changed, nothing is queued and true is returned.
				if (strCol=="") return true;
				strCol = strCol.Substring(0, strCol.Length-1);
				strVal = strVal.Substring(0, strVal.Length-1);
				str = "INSERT INTO [AllUserSearchLogs] (" + strCol + ") VALUES (" + strVal + ")";

				transactions.Add(str);  //  Add transaction strings to array list
				parameters.Add(alParams);  //  Add parameters for this transaction


				// The snapshot and flags are updated when the command is queued, not when it runs,
				// so the object reports no pending changes even before the batch is executed.
				oldData.search_log_identity = search_log_identity;
				oldData.search_log_user_id = search_log_user_id;
				oldData.search_log_word = search_log_word;
				oldData.search_log_date = search_log_date;
				oldData.search_log_category_id = search_log_category_id;
				oldData.search_log_brand_id = search_log_brand_id;
				oldData.search_log_status = search_log_status;				
				ResetChangesFlags();

				// The same lists are passed by ref to ReplicateSqlCommands after the INSERT has
				// been queued.
				if (ClsFenmevik.replicationActive && replicationActive) 
				{
					if (alParams.Count==0)
						ReplicateSqlCommands(str, ref transactions, ref parameters);
					else
						ReplicateSqlCommands(str, alParams, ref transactions, ref parameters);
				}
				return true;
			}
			catch (Exception e)
			{
				if (debugMode) MessageBox.Show(e.Message);
				if (debugExceptionsMode) throw e;
			}
			return false;
        }


        //- Delete --------------------------------
        //- Deletes the record from the table
        //- Use sqlEngine object to operate on the database

        public  bool Delete()
		{
			// Deletes the row keyed by the current search_log_identity, trimming the trailing "
			// AND " the same way as the readers. For example, identity 42 gives DELETE FROM
			// [AllUserSearchLogs] WHERE search_log_identity='42'.
			string str = "DELETE FROM [AllUserSearchLogs] WHERE search_log_identity='" + search_log_identity.ToString() + "' AND ";
			str = str.Substring(0, str.Length - 5);

			try
			{
				if (!sqlEngine.NonQueryCommand(str)) throw new Exception("Error in Delete function");
				// Flags are reset, but the member values and oldData are left as they were, so the
				// object still holds the deleted row's data.
				ResetChangesFlags();
				// Replication repeats the same DELETE text only after the local delete succeeded.
				if (ClsFenmevik.replicationActive && replicationActive) Replicate(str);

				return true;
			}
			catch (Exception e)
			{
				if (debugMode) MessageBox.Show(e.Message);
				if (debugExceptionsMode      ) throw e;
			}
			return false;
        }

        //- DeleteSqlCommands --------------------------------
        //- Delete Record 
        //- Returns string sql statements and list of parameters

        public bool DeleteSqlCommands(ref ArrayList transactions, ref ArrayList parameters)
		{
			// Queues the DELETE with an empty parameter list at the matching index, then passes
			// both lists on for replication. Unlike Delete, it leaves the changed flags untouched.
			string str = "DELETE FROM [AllUserSearchLogs] WHERE search_log_identity='" + search_log_identity.ToString() + "' AND ";
			str = str.Substring(0, str.Length - 5);

			try
			{
				transactions.Add(str);  //  Add transactions string to array list of strings

				parameters.Add(new ArrayList()); //  Add parameters for this transaction - no parameters so add empty array list

				if (ClsFenmevik.replicationActive && replicationActive) ReplicateSqlCommands(str, ref transactions, ref parameters);

				return true;
			}
			catch (Exception e)
			{
				if (debugMode) MessageBox.Show(e.Message);
				if (debugExceptionsMode      ) throw e;
			}
			return false;
        }


        //- Update --------------------------------
        //- Update the record in the table
        //- Use sqlEngine object to operate on the database

        public bool Update()
		{
			// Writes only the changed columns back to the row keyed by df_search_log_identity,
			// reading the new values from the df_ fields. The identity column is never part of
			// SET.
			string str = @"UPDATE [AllUserSearchLogs] SET ";
	        ArrayList parameters = new ArrayList();

			try
			{
				string tmpVal = "";
				// Each changed column appends name=N'value' with a trailing comma. Nullable
				// columns write null when they are empty, and single quotes in the word are
				// doubled.
				if (search_log_user_id_changed)
				{
					tmpVal += "search_log_user_id=N'" + df_search_log_user_id.ToString() + "',";
				}
				if (search_log_word_changed)
				{
					if (df_search_log_word == null)
					{
						tmpVal += "search_log_word=null,";
					}
					else
					{
					tmpVal += "search_log_word=N'" + df_search_log_word.Replace("'", "''") + "',";
					}
				}
				if (search_log_date_changed)
				{
					tmpVal += "search_log_date=N'" + df_search_log_date.ToString("yyyy-MM-ddTHH:mm:ss.fff", System.Globalization.CultureInfo.InvariantCulture) + "',";
				}
				if (search_log_category_id_changed)
				{
					if (df_search_log_category_id == null)
					{
						tmpVal += "search_log_category_id=null,";
					}
					else
					{
					tmpVal += "search_log_category_id=N'" + df_search_log_category_id.ToString() + "',";
					}
				}
				if (search_log_brand_id_changed)
				{
					if (df_search_log_brand_id == null)
					{
						tmpVal += "search_log_brand_id=null,";
					}
					else
					{
					tmpVal += "search_log_brand_id=N'" + df_search_log_brand_id.ToString() + "',";
					}
				}
				if (search_log_status_changed)
				{
					if (df_search_log_status == null)
					{
						tmpVal += "search_log_status=null,";
					}
					else
					{
					tmpVal += "search_log_status=N'" + df_search_log_status.ToString() + "',";
					}
				}

				// If no flag is set there is nothing to update, so true is returned without a
				// database call.
				if (tmpVal=="") return true;
				
				str = str + tmpVal;

				// Drop the final comma and append the key. For example, the word changed to it's
				// gives UPDATE [AllUserSearchLogs] SET search_log_word=N'it''s' WHERE
				// search_log_identity='42'.
				if (str[str.Length-1]==',') str = str.Substring(0, str.Length-1);
				string strCond = " WHERE ";
				strCond += "search_log_identity='" + df_search_log_identity.ToString() + "' AND ";
				strCond = strCond.Substring(0, strCond.Length - 5);
				
				str += strCond;

				if (parameters.Count==0)
				{
						// A failed NonQueryCommand becomes an exception, so the snapshot and flag
						// reset below are skipped and the changes stay pending.
						if (!sqlEngine.NonQueryCommand(str)) throw new Exception("Error in Update function");
				}
				else if (!sqlEngine.NonQueryCommand(str, parameters)) throw new Exception("Error in Update function");
				
				// The snapshot is refreshed and the flags reset only after the write succeeds, so
				// a repeated Update sends nothing until another change is made.
				oldData.search_log_identity = search_log_identity;
				oldData.search_log_user_id = search_log_user_id;
				oldData.search_log_word = search_log_word;
				oldData.search_log_date = search_log_date;
				oldData.search_log_category_id = search_log_category_id;
				oldData.search_log_brand_id = search_log_brand_id;
				oldData.search_log_status = search_log_status;				
				ResetChangesFlags();

				// Replication replays the exact UPDATE text only after the local update succeeded.
				if (ClsFenmevik.replicationActive && replicationActive) 
				{
					if (parameters.Count==0)
						Replicate(str);
					else
						Replicate(str, parameters);
				}
				return true;
			}
			catch (Exception e)
			{
				if (debugMode) MessageBox.Show(e.Message);
				if (debugExceptionsMode) throw e;
			}
			return false;
       }

        //- UpdateSqlCommands --------------------------------
        //- Updates the record to the table
        //- Returns list of sql commands string and list of their corresponding parameters

        public bool UpdateSqlCommands(ref ArrayList transactions, ref ArrayList parameters)
		{
			// Builds the same UPDATE text as Update, but queues it with an empty parameter list at
			// the matching index instead of running it.
			string str = @"UPDATE [AllUserSearchLogs] SET ";
	        ArrayList alParams = new ArrayList();

			try
			{
				string tmpVal = "";
				if (search_log_user_id_changed)
				{
					tmpVal += "search_log_user_id=N'" + df_search_log_user_id.ToString() + "',";
				}
				if (search_log_word_changed)
				{
					if (df_search_log_word == null)
					{
						tmpVal += "search_log_word=null,";
					}
					else
					{
					tmpVal += "search_log_word=N'" + df_search_log_word.Replace("'", "''") + "',";
					}
				}
				if (search_log_date_changed)
				{
					tmpVal += "search_log_date=N'" + df_search_log_date.ToString("yyyy-MM-ddTHH:mm:ss.fff", System.Globalization.CultureInfo.InvariantCulture) + "',";
				}
				if (search_log_category_id_changed)
				{
					if (df_search_log_category_id == null)
					{
						tmpVal += "search_log_category_id=null,";
					}
					else
					{
					tmpVal += "search_log_category_id=N'" + df_search_log_category_id.ToString() + "',";
					}
				}
				if (search_log_brand_id_changed)
				{
					if (df_search_log_brand_id == null)
					{
						tmpVal += "search_log_brand_id=null,";
					}
					else
					{
					tmpVal += "search_log_brand_id=N'" + df_search_log_brand_id.ToString() + "',";
					}
				}
				if (search_log_status_changed)
				{
					if (df_search_log_status == null)
					{
						tmpVal += "search_log_status=null,";
					}
					else
					{
					tmpVal += "search_log_status=N'" + df_search_log_status.ToString() + "',";
					}
				}

				// If nothing changed, nothing is queued and true is returned.
				if (tmpVal=="") return true;
				
				str = str + tmpVal;

				if (str[str.Length-1]==',') str = str.Substring(0, str.Length-1);
				string strCond = " WHERE ";
				strCond += "search_log_identity='" + df_search_log_identity.ToString() + "' AND ";
				strCond = strCond.Substring(0, strCond.Length - 5);
				
				str += strCond;

				transactions.Add(str);  //  Add transactions string to array list of strings
				parameters.Add(alParams); //  Add parameters for this transaction - no parameters so add empty array list
			
				// As with AddSqlCommands, the snapshot and flags are updated at queue time, before
				// the batch actually runs.
				oldData.search_log_identity = search_log_identity;
				oldData.search_log_user_id = search_log_user_id;
				oldData.search_log_word = search_log_word;
				oldData.search_log_date = search_log_date;
				oldData.search_log_category_id = search_log_category_id;
				oldData.search_log_brand_id = search_log_brand_id;
				oldData.search_log_status = search_log_status;				
				ResetChangesFlags();

				// The queued UPDATE is handed to ReplicateSqlCommands together with the same
				// transaction and parameter lists.
				if (ClsFenmevik.replicationActive && replicationActive) 
				{
					if (alParams.Count==0)
						ReplicateSqlCommands(str, ref transactions, ref parameters);
					else
						ReplicateSqlCommands(str, alParams, ref transactions, ref parameters);
				}

				return true;
			}
			catch (Exception e)
			{
				if (debugMode) MessageBox.Show(e.Message);
				if (debugExceptionsMode) throw e;
			}
			return false;
       }

        //- Class Column_Names --------------------------------
        //- Column names in the AllUserSearchLogs table

        public static class Column_Names
		{
		    
			/// <summary>
			/// Each property returns the literal column name. Use these for the colName arguments
			/// and hand-written conditions of GetNext, GetPrevious, GetFirst, GetLast and
			/// GetRecords instead of typing the strings.
			/// </summary>
			public static string search_log_identity { get { return "search_log_identity"; } }
			public static string search_log_user_id { get { return "search_log_user_id"; } }
			public static string search_log_word { get { return "search_log_word"; } }
			public static string search_log_date { get { return "search_log_date"; } }
			public static string search_log_category_id { get { return "search_log_category_id"; } }
			public static string search_log_brand_id { get { return "search_log_brand_id"; } }
			public static string search_log_status { get { return "search_log_status"; } }

		} //  End of Column_Names class			

	
	} //  End of AllUserSearchLogs class

} //  End of ClsFenmevik class
