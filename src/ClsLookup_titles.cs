/*
 * Maps rows of the lookup_titles table (lut_id, lut_name, lut_desc, lut_status) onto instances of
 * this nested class, and writes them back with INSERT, UPDATE and DELETE statements. Readers copy
 * each column into the matching property, mirror it into an OldData snapshot and clear the
 * per-column changed flags, so a freshly loaded object has nothing pending. Property setters raise
 * those flags, and Add and Update build their statements from only the flagged columns, then
 * resync the snapshot and clear the flags. Each write has a SqlCommands twin that appends the
 * statement and its parameter list to caller-owned parallel lists instead of executing it. Writes
 * are passed to replication only when both the outer and the class-level replicationActive
 * switches are true.
 */
using System;

public static partial class ClsFenmevik
{
	public partial class ClsLookup_titles
	{
		/// <summary>
		/// Class-level replication switch. Inside this class the unqualified name refers to this
		/// field, which shadows ClsFenmevik.replicationActive, so the write methods test both and
		/// replicate only when both are true.
		/// </summary>
		public static bool replicationActive = true;
		
		/// <summary>
		/// Runs each query in relationshipChecks through sqlEngine.DataExists and stops at the
		/// first one that reports existing data, returning true with dependancyExists true. A
		/// failed check returns false at once, leaving dependancyExists as DataExists set it. When
		/// no check finds data the result is true, and the out value is whatever the last check
		/// wrote. With an empty relationshipChecks the loop never runs, so dependancyExists keeps
		/// its initial true.
		/// </summary>
		public Boolean DependanciesExist(out bool dependancyExists)
		{
			dependancyExists = true;
			try
			{
				foreach (string relCheck in relationshipChecks)
				{
					if (!sqlEngine.DataExists(relCheck, out dependancyExists)) return false;
					if (dependancyExists) return true;
				}

				return true;
			}
			catch (Exception ex)
			{
				// Error pattern shared by this class: debugMode shows the message in a dialog,
				// debugExceptionsMode rethrows to the caller, and otherwise the failure shows only
				// as a false return.
				if (debugMode) System.Windows.Forms.MessageBox.Show(ex.Message);
				if (debugExceptionsMode) throw ex;
				else return false;
			}
		}

		/// <summary>
		/// Snapshot of the last values assigned through the properties or loaded from or saved to
		/// the table. The string setters compare against it to decide whether a column really
		/// changed.
		/// </summary>
		[Serializable]
		private class OldData
		{
			public long lut_id = 0;
			public string lut_name;
			public string lut_desc;
			public int lut_status = 0;
		}

		/// <summary>
		/// Returns the table name rather than any column value, so formatting any record as a
		/// string gives "lookup_titles".
		/// </summary>
		public override string ToString()
		{
			return "lookup_titles";
		}

		/// <summary>
		/// Column names as strings, usable as the colName argument of GetNext, GetPrevious,
		/// GetFirst and GetLast.
		/// </summary>
		public static class Column_Names
		{
			public static string lut_id { get { return "lut_id"; } }
			public static string lut_name { get { return "lut_name"; } }
			public static string lut_desc { get { return "lut_desc"; } }
			public static string lut_status { get { return "lut_status"; } }
		}

		public string BasicQueryString { get { return basicQueryString; } set { basicQueryString = value; } }
		/// <summary>
		/// The id and status setters mark the column changed on every assignment, even an equal
		/// one. Assigning 5 to an object already holding 5 still puts lut_id into the next INSERT
		/// or UPDATE.
		/// </summary>
		public long lut_id
		{
			get { return df_lut_id; }
			set
			{
									df_lut_id = value;
				// The snapshot follows each assignment, so oldData holds the latest value set, not
				// the value last read from the table.
				oldData.lut_id = value;
				lut_id_changed = true;
			}
		}
		public string lut_name
		{
			get { return df_lut_name; }
			set
			{
				// Only a differing value is recorded. Setting "A" twice flags the column once,
				// while changing "A" back to its earlier value counts as a new change, because the
				// setter has already moved the snapshot to "A".
				if (oldData.lut_name != value)
				{
										df_lut_name = value;
					oldData.lut_name = value;
					lut_name_changed = true;
				}
			}
		}
		public string lut_desc
		{
			get { return df_lut_desc; }
			set
			{
				// Same rule as lut_name: repeating the current value leaves df_lut_desc and the
				// flag untouched.
				if (oldData.lut_desc != value)
				{
										df_lut_desc = value;
					oldData.lut_desc = value;
					lut_desc_changed = true;
				}
			}
		}
		public int lut_status
		{
			get { return df_lut_status; }
			set
			{
									df_lut_status = value;
				oldData.lut_status = value;
				lut_status_changed = true;
			}
		}

		/// <summary>
		/// Clears the pending-change flags without touching any values. It runs after every load
		/// and every successful write, so the next Add or Update sends only later edits.
		/// </summary>
		public void ResetChangesFlags()
		{
			lut_id_changed = false;
			lut_name_changed = false;
			lut_desc_changed = false;
			lut_status_changed = false;
		}

		/// <summary>
		/// Reads at most one row from a reader the caller has already opened, and leaves the reader
		/// open for the caller to close. Returns true with a filled record, true with null when no
		/// row remains, and false with null on a read or conversion error.
		/// </summary>
		public bool GetRecord(System.Data.SqlClient.SqlDataReader dr, out ClsLookup_titles lookup_titles)
		{
			lookup_titles = new ClsLookup_titles();
			try
			{
				if (dr.Read())
				{
					// Each column goes through its string form and a Convert call. A DBNull
					// becomes 0 for the numeric columns and null for the strings. Going through
					// the setters raises the changed flags, which are cleared once all columns are
					// set.
					if (!System.Convert.IsDBNull(dr["lut_id"]))
					{
						lookup_titles.lut_id = System.Convert.ToInt64(dr["lut_id"].ToString());
					}
					else lookup_titles.lut_id = 0;
					lookup_titles.oldData.lut_id = lookup_titles.lut_id;
					if (!System.Convert.IsDBNull(dr["lut_name"]))
					{
						lookup_titles.lut_name = System.Convert.ToString(dr["lut_name"].ToString());
					}
					else lookup_titles.lut_name = null;
					lookup_titles.oldData.lut_name = lookup_titles.lut_name;
					if (!System.Convert.IsDBNull(dr["lut_desc"]))
					{
						lookup_titles.lut_desc = System.Convert.ToString(dr["lut_desc"].ToString());
					}
					else lookup_titles.lut_desc = null;
					lookup_titles.oldData.lut_desc = lookup_titles.lut_desc;
					if (!System.Convert.IsDBNull(dr["lut_status"]))
					{
						lookup_titles.lut_status = System.Convert.ToInt32(dr["lut_status"].ToString());
					}
					else lookup_titles.lut_status = 0;
					lookup_titles.oldData.lut_status = lookup_titles.lut_status;
					// Clearing the flags last marks the loaded row as unmodified, so an Update
					// with no edits afterwards returns true without sending SQL.
					lookup_titles.ResetChangesFlags();
				}
				else lookup_titles = null;
				return true;
			}
			catch (Exception ex)
			{
                if(debugMode) System.Windows.Forms.MessageBox.Show(ex.Message);
				if (debugExceptionsMode) throw ex;
				else
				{
					lookup_titles = null;
					return false;
				}
			}
		}
				/// <summary>
				/// Appends the caller's condition verbatim after WHERE, so the condition may carry
				/// its own ORDER BY, which GetNext and GetPrevious rely on; only the first row is
				/// used. Opens a fresh SqlEngine on connectionString rather than using the instance
				/// sqlEngine. True with null means no row matched; false means the read failed.
				/// </summary>
				public bool GetRecord(string condition, out ClsLookup_titles lookup_titles)
		{
			string sqlStatement = "SELECT * FROM [lookup_titles]";
			sqlStatement += " WHERE " + condition;
			lookup_titles = new ClsLookup_titles();
			try
			{
				GenericDBEngine.SqlEngine sqlEngine = new GenericDBEngine.SqlEngine(connectionString);
				System.Data.SqlClient.SqlDataReader dr;
				// A failed ReadData becomes an exception so it takes the same catch path as a read
				// error.
				if (!sqlEngine.ReadData(sqlStatement, out dr)) throw new Exception("Error in Get function");
				if (dr.Read())
				{
					if (!System.Convert.IsDBNull(dr["lut_id"]))
					{
						lookup_titles.lut_id = System.Convert.ToInt64(dr["lut_id"].ToString());
					}
					else lookup_titles.lut_id = 0;
					lookup_titles.oldData.lut_id = lookup_titles.lut_id;
					if (!System.Convert.IsDBNull(dr["lut_name"]))
					{
						lookup_titles.lut_name = System.Convert.ToString(dr["lut_name"].ToString());
					}
					else lookup_titles.lut_name = null;
					lookup_titles.oldData.lut_name = lookup_titles.lut_name;
					if (!System.Convert.IsDBNull(dr["lut_desc"]))
					{
						lookup_titles.lut_desc = System.Convert.ToString(dr["lut_desc"].ToString());
					}
					else lookup_titles.lut_desc = null;
					lookup_titles.oldData.lut_desc = lookup_titles.lut_desc;
					if (!System.Convert.IsDBNull(dr["lut_status"]))
					{
						lookup_titles.lut_status = System.Convert.ToInt32(dr["lut_status"].ToString());
					}
					else lookup_titles.lut_status = 0;
					lookup_titles.oldData.lut_status = lookup_titles.lut_status;
					lookup_titles.ResetChangesFlags();
				}
				else lookup_titles = null;
				dr.Close();
				return true;
			}
			catch (Exception ex)
			{
                if(debugMode) System.Windows.Forms.MessageBox.Show(ex.Message);
				if (debugExceptionsMode) throw ex;
				else
				{
					lookup_titles = null;
					return false;
				}
			}
		}
		
		/// <summary>
		/// Reloads this object from the row whose lut_id equals the current df_lut_id, overwriting
		/// all four properties. Unlike the out-parameter overloads, a missing row is an error: it
		/// throws "Record not found" into the inner catch, and the method returns false.
		/// </summary>
		public bool GetRecord()
		{
			try
			{
				// The condition is built with a trailing " AND " and then shortened by five
				// characters. For id 7, " WHERE lut_id='7' AND " becomes " WHERE lut_id='7'".
				string condition = " WHERE ";
				condition += "lut_id='" + df_lut_id.ToString() + "' AND ";
				condition = condition.Substring(0, condition.Length - 5);
				string sqlStatement = "SELECT * FROM [lookup_titles]" + condition;
				try
				{
					GenericDBEngine.SqlEngine sqlEngine = new GenericDBEngine.SqlEngine(connectionString);
					System.Data.SqlClient.SqlDataReader dr;
					if (!sqlEngine.ReadData(sqlStatement, out dr)) throw new Exception("Error in Get function");
					if (dr.Read())
					{
						if (!System.Convert.IsDBNull(dr["lut_id"]))
						{
							lut_id = System.Convert.ToInt64(dr["lut_id"].ToString());
						}
						else lut_id = 0;
						oldData.lut_id = lut_id;
						if (!System.Convert.IsDBNull(dr["lut_name"]))
						{
							lut_name = System.Convert.ToString(dr["lut_name"].ToString());
						}
						else lut_name = null;
						oldData.lut_name = lut_name;
						if (!System.Convert.IsDBNull(dr["lut_desc"]))
						{
							lut_desc = System.Convert.ToString(dr["lut_desc"].ToString());
						}
						else lut_desc = null;
						oldData.lut_desc = lut_desc;
						if (!System.Convert.IsDBNull(dr["lut_status"]))
						{
							lut_status = System.Convert.ToInt32(dr["lut_status"].ToString());
						}
						else lut_status = 0;
						oldData.lut_status = lut_status;
						ResetChangesFlags();
					}
					else { dr.Close(); throw new Exception("Record not found"); }
					dr.Close();
					return true;
				}
				catch (Exception ex)
				{
                    if(debugMode) System.Windows.Forms.MessageBox.Show(ex.Message);
					// With debugExceptionsMode on, the exception rethrown here is caught by the
					// outer catch, which applies the same debug handling a second time.
					if (debugExceptionsMode) throw ex;
				}
                return false;
			}
			catch (Exception ex)
			{
                if(debugMode) System.Windows.Forms.MessageBox.Show(ex.Message);
				if (debugExceptionsMode) throw ex;
				else return false;
			}
		}
		/// <summary>
		/// Looks up the row for this object's current df_lut_id but fills a new object returned
		/// through the out parameter, leaving this instance unchanged. Null with true means no row;
		/// null with false means an error.
		/// </summary>
		public bool GetRecord(out ClsLookup_titles lookup_titles)
		{
			string condition = " WHERE ";

			condition += "lut_id='" + df_lut_id.ToString() + "' AND ";

			condition = condition.Substring(0, condition.Length - 5);
			lookup_titles = new ClsLookup_titles(df_lut_id);
			string sqlStatement = "SELECT * FROM [lookup_titles]" + condition;
			try
			{
				GenericDBEngine.SqlEngine sqlEngine = new GenericDBEngine.SqlEngine(connectionString);
				System.Data.SqlClient.SqlDataReader dr;
				if (!sqlEngine.ReadData(sqlStatement, out dr)) throw new Exception("Error in Get function");
				if (dr.Read())
				{
					if (!System.Convert.IsDBNull(dr["lut_id"]))
					{
						lookup_titles.lut_id = System.Convert.ToInt64(dr["lut_id"].ToString());
					}
					else lookup_titles.lut_id = 0;
					lookup_titles.oldData.lut_id = lookup_titles.lut_id;
					if (!System.Convert.IsDBNull(dr["lut_name"]))
					{
						lookup_titles.lut_name = System.Convert.ToString(dr["lut_name"].ToString());
					}
					else lookup_titles.lut_name = null;
					lookup_titles.oldData.lut_name = lookup_titles.lut_name;
					if (!System.Convert.IsDBNull(dr["lut_desc"]))
					{
						lookup_titles.lut_desc = System.Convert.ToString(dr["lut_desc"].ToString());
					}
					else lookup_titles.lut_desc = null;
					lookup_titles.oldData.lut_desc = lookup_titles.lut_desc;
					if (!System.Convert.IsDBNull(dr["lut_status"]))
					{
						lookup_titles.lut_status = System.Convert.ToInt32(dr["lut_status"].ToString());
					}
					else lookup_titles.lut_status = 0;
					lookup_titles.oldData.lut_status = lookup_titles.lut_status;
					lookup_titles.ResetChangesFlags();
				}
				else lookup_titles = null;
				dr.Close();
				return true;
			}
			catch (Exception ex)
			{
                if(debugMode) System.Windows.Forms.MessageBox.Show(ex.Message);
				if (debugExceptionsMode) throw ex;
				else
				{
					lookup_titles = null;
					return false;
				}
			}
		}
		/// <summary>
		/// Returns every row matching the caller's condition as a list of new objects, each with
		/// its flags cleared. Reads through the instance sqlEngine, not a fresh engine. No match
		/// gives an empty list and true; on failure the list keeps whatever was added so far and
		/// the result is false.
		/// </summary>
		public bool GetRecords(string condition, out System.Collections.ArrayList lookup_titlesRecords)
		{
			lookup_titlesRecords = new System.Collections.ArrayList();
			ClsLookup_titles lookup_titles;
			string sqlStatement = "SELECT * FROM [lookup_titles]";
			sqlStatement += " WHERE " + condition;
			try
			{
				System.Data.SqlClient.SqlDataReader dr;
				if (!sqlEngine.ReadData(sqlStatement, out dr)) throw new Exception("Error in Get function");
				while (dr.Read())
				{
					// A new object for each row, so list entries never share state.
					lookup_titles = new ClsLookup_titles();
					if (!System.Convert.IsDBNull(dr["lut_id"]))
					{
						lookup_titles.lut_id = System.Convert.ToInt64(dr["lut_id"].ToString());
					}
					else lookup_titles.lut_id = 0;
					lookup_titles.oldData.lut_id = lookup_titles.lut_id;
					if (!System.Convert.IsDBNull(dr["lut_name"]))
					{
						lookup_titles.lut_name = System.Convert.ToString(dr["lut_name"].ToString());
					}
					else lookup_titles.lut_name = null;
					lookup_titles.oldData.lut_name = lookup_titles.lut_name;
					if (!System.Convert.IsDBNull(dr["lut_desc"]))
					{
						lookup_titles.lut_desc = System.Convert.ToString(dr["lut_desc"].ToString());
					}
					else lookup_titles.lut_desc = null;
					lookup_titles.oldData.lut_desc = lookup_titles.lut_desc;
					if (!System.Convert.IsDBNull(dr["lut_status"]))
					{
						lookup_titles.lut_status = System.Convert.ToInt32(dr["lut_status"].ToString());
					}
					else lookup_titles.lut_status = 0;
					lookup_titles.oldData.lut_status = lookup_titles.lut_status;
					lookup_titles.ResetChangesFlags();
					lookup_titlesRecords.Add(lookup_titles);
				}
				dr.Close();
				return true;
			}
			catch (Exception ex)
			{
                if(debugMode) System.Windows.Forms.MessageBox.Show(ex.Message);
				if (debugExceptionsMode) throw ex;
				else return false;
			}
		}
		/// <summary>
		/// Same as GetRecords without a WHERE clause, returning the whole table. An empty table
		/// gives an empty list and true.
		/// </summary>
		public bool GetAll(out System.Collections.ArrayList lookup_titlesRecords)
		{
			lookup_titlesRecords = new System.Collections.ArrayList();
			ClsLookup_titles lookup_titles;
			string sqlStatement = "SELECT * FROM [lookup_titles]";
			try
			{
				System.Data.SqlClient.SqlDataReader dr;
				if (!sqlEngine.ReadData(sqlStatement, out dr)) throw new Exception("Error in Get function");
				while (dr.Read())
				{
					lookup_titles = new ClsLookup_titles();
					if (!System.Convert.IsDBNull(dr["lut_id"]))
					{
						lookup_titles.lut_id = System.Convert.ToInt64(dr["lut_id"].ToString());
					}
					else lookup_titles.lut_id = 0;
					lookup_titles.oldData.lut_id = lookup_titles.lut_id;
					if (!System.Convert.IsDBNull(dr["lut_name"]))
					{
						lookup_titles.lut_name = System.Convert.ToString(dr["lut_name"].ToString());
					}
					else lookup_titles.lut_name = null;
					lookup_titles.oldData.lut_name = lookup_titles.lut_name;
					if (!System.Convert.IsDBNull(dr["lut_desc"]))
					{
						lookup_titles.lut_desc = System.Convert.ToString(dr["lut_desc"].ToString());
					}
					else lookup_titles.lut_desc = null;
					lookup_titles.oldData.lut_desc = lookup_titles.lut_desc;
					if (!System.Convert.IsDBNull(dr["lut_status"]))
					{
						lookup_titles.lut_status = System.Convert.ToInt32(dr["lut_status"].ToString());
					}
					else lookup_titles.lut_status = 0;
					lookup_titles.oldData.lut_status = lookup_titles.lut_status;
					lookup_titles.ResetChangesFlags();
					lookup_titlesRecords.Add(lookup_titles);
				}
				dr.Close();
				if (lookup_titlesRecords.Count == 0) lookup_titles = null;
				return true;
			}
			catch (Exception ex)
			{
                if(debugMode) System.Windows.Forms.MessageBox.Show(ex.Message);
				if (debugExceptionsMode) throw ex;
				else return false;
			}
		}
		/// <summary>
		/// Fetches the row with the smallest colName value above cmpValue by letting GetRecord take
		/// the first row of an ascending sort. Quotes in cmpValue are doubled and null becomes an
		/// empty string, so GetNext("lut_name", "O'Neil", ...) yields lut_name&gt;'O''Neil' ORDER
		/// BY lut_name. colName itself is inserted as given.
		/// </summary>
		public bool GetNext(string colName, string cmpValue, out ClsLookup_titles nextRecord)
		{
			return GetRecord(colName + ">'" + (cmpValue ?? "").Replace("'", "''") + "' ORDER BY " + colName, out nextRecord);
		}
		/// <summary>
		/// sqlCondition is ANDed after the comparison and before ORDER BY without quoting, so it
		/// must be a complete SQL predicate.
		/// </summary>
		public bool GetNext(string colName, string cmpValue, string sqlCondition, out ClsLookup_titles nextRecord)
		{
			return GetRecord(colName + ">'" + (cmpValue ?? "").Replace("'", "''") + "' AND " + sqlCondition + " ORDER BY " + colName, out nextRecord);
		}
		/// <summary>
		/// Mirror of GetNext: a less-than test with a descending sort makes the first row the
		/// nearest lower value. The result is null with true when no such row exists.
		/// </summary>
		public bool GetPrevious(string colName, string cmpValue, out ClsLookup_titles prevRecord)
		{
			return GetRecord(colName + "<'" + (cmpValue ?? "").Replace("'", "''") + "' ORDER BY " + colName + " DESC", out prevRecord);
		}
		public bool GetPrevious(string colName, string cmpValue, string sqlCondition, out ClsLookup_titles prevRecord)
		{
			return GetRecord(colName + "<'" + (cmpValue ?? "").Replace("'", "''") + "' AND " + sqlCondition + " ORDER BY " + colName + " DESC", out prevRecord);
		}
		/// <summary>
		/// Opens a reader over the whole table sorted by colName and passes it to
		/// GetRecord(SqlDataReader, out), which takes the first row. The reader is closed here
		/// because that overload leaves it open. A failed ReadData gives false, an empty table
		/// gives true with null, and a false from GetRecord is raised as an exception rather than
		/// returned.
		/// </summary>
		public bool GetFirst(string colName, out ClsLookup_titles firstRecord)
		{
			firstRecord = null;
			System.Data.SqlClient.SqlDataReader dr;
			if (!sqlEngine.ReadData("SELECT * FROM [lookup_titles] ORDER BY " + colName, out dr)) return false;
			else
			{
				if (!GetRecord(dr, out firstRecord)) throw new Exception("Error in Get function");
				dr.Close();
				return true;
			}
		}
		/// <summary>
		/// Same as the unfiltered GetFirst, with sqlCondition placed after WHERE and before the
		/// sort.
		/// </summary>
		public bool GetFirst(string colName, string sqlCondition, out ClsLookup_titles firstRecord)
		{
			firstRecord = null;
			System.Data.SqlClient.SqlDataReader dr;
			if (!sqlEngine.ReadData("SELECT * FROM [lookup_titles] WHERE " + sqlCondition + " ORDER BY " + colName, out dr)) return false;
			else
			{
				if (!GetRecord(dr, out firstRecord)) throw new Exception("Error in Get function");
				dr.Close();
				return true;
			}
		}
		/// <summary>
		/// The descending sort makes the first row read the one with the largest colName value.
		/// </summary>
		public bool GetLast(string colName, out ClsLookup_titles lastRecord)
		{
			lastRecord = null;
			System.Data.SqlClient.SqlDataReader dr;
			if (!sqlEngine.ReadData("SELECT * FROM [lookup_titles] ORDER BY " + colName + " DESC", out dr)) return false;
			else
			{
				if (!GetRecord(dr, out lastRecord)) throw new Exception("Error in Get function");
				dr.Close();
				return true;
			}
		}
		/// <summary>
		/// Filtered GetLast; sqlCondition is inserted verbatim after WHERE.
		/// </summary>
		public bool GetLast(string colName, string sqlCondition, out ClsLookup_titles lastRecord)
		{
			lastRecord = null;
			System.Data.SqlClient.SqlDataReader dr;
			if (!sqlEngine.ReadData("SELECT * FROM [lookup_titles] WHERE " + sqlCondition + " ORDER BY " + colName + " DESC", out dr)) return false;
			else
			{
				if (!GetRecord(dr, out lastRecord)) throw new Exception("Error in Get function");
				dr.Close();
				return true;
			}
		}
		public bool Add()
		{
			string sqlStatement;
			string fields = "";
			string values = "";
			System.Data.SqlClient.SqlParameter sqlParameter;
			System.Collections.ArrayList sqlParameterList = new System.Collections.ArrayList();

			try
			{

				if (lut_id_changed) { fields += "lut_id,"; values += "N'" + lut_id.ToString() + "',"; }

				if (lut_name_changed) { fields += "lut_name,"; values += "@lut_name,"; sqlParameter = new System.Data.SqlClient.SqlParameter("@lut_name", lut_name ?? ""); sqlParameterList.Add(sqlParameter); }

				if (lut_desc_changed) { fields += "lut_desc,"; values += "@lut_desc,"; sqlParameter = new System.Data.SqlClient.SqlParameter("@lut_desc", lut_desc ?? ""); sqlParameterList.Add(sqlParameter); }

				if (lut_status_changed) { fields += "lut_status,"; values += "N'" + lut_status.ToString() + "',"; }

				// Each column appends a trailing comma, so both lists drop their last character
				// before use.
				if (fields == "") return true;
				else { fields = fields.Substring(0, fields.Length - 1); values = values.Substring(0, values.Length - 1); }

				sqlStatement = "INSERT INTO [lookup_titles] (" + fields + ") VALUES (" + values + ")";
				
				// The parameterless NonQueryCommand overload is used when neither string column is
				// included.
				if (sqlParameterList.Count == 0) { if (!sqlEngine.NonQueryCommand(sqlStatement)) throw new System.Exception("Error in Add function, can not execute sql statement"); }
                else { if (!sqlEngine.NonQueryCommand(sqlStatement, sqlParameterList)) throw new System.Exception("Error in Add function, can not execute sql statement"); }

				// The snapshot and flags are synced only after the insert succeeded, so a failed
				// insert leaves its changes pending.
				oldData.lut_id = lut_id;
				oldData.lut_name = lut_name;
				oldData.lut_desc = lut_desc;
				oldData.lut_status = lut_status;
				ResetChangesFlags();

				// Replication needs both switches true. The else belongs to the innermost if and
				// picks the overload by whether any parameters exist. Replication runs only after
				// the local insert succeeded.
				if (ClsFenmevik.replicationActive) if(replicationActive) if (sqlParameterList.Count == 0) Replicate(sqlStatement); else Replicate(sqlStatement, sqlParameterList);

                return true;
            }
			catch (Exception ex)
			{
                if(debugMode) System.Windows.Forms.MessageBox.Show(ex.Message);
				if (debugExceptionsMode) throw ex;
				else return false;
			}
		}
		/// <summary>
		/// Builds the same INSERT as Add but appends it to transactions, and its parameter list to
		/// parameters, instead of executing it. Entries at the same index belong together, so the
		/// two lists must grow in step. The snapshot and flags are cleared at once, before the
		/// caller runs anything, and the replication step receives the same two lists.
		/// </summary>
		public bool AddSqlCommands(ref System.Collections.ArrayList transactions, ref System.Collections.ArrayList parameters)
		{
			string sqlStatement;
			string fields = "";
			string values = "";
			System.Data.SqlClient.SqlParameter sqlParameter;
			System.Collections.ArrayList sqlParameterList = new System.Collections.ArrayList();

			try
			{

				if (lut_id_changed) { fields += "lut_id,"; values += "N'" + lut_id.ToString() + "',"; }

				if (lut_name_changed) { fields += "lut_name,"; values += "@lut_name,"; sqlParameter = new System.Data.SqlClient.SqlParameter("@lut_name", lut_name ?? ""); sqlParameterList.Add(sqlParameter); }

				if (lut_desc_changed) { fields += "lut_desc,"; values += "@lut_desc,"; sqlParameter = new System.Data.SqlClient.SqlParameter("@lut_desc", lut_desc ?? ""); sqlParameterList.Add(sqlParameter); }

				if (lut_status_changed) { fields += "lut_status,"; values += "N'" + lut_status.ToString() + "',"; }

				// Nothing is appended when no column changed, so both lists keep their length.
				if (fields == "") return true;
				else { fields = fields.Substring(0, fields.Length - 1); values = values.Substring(0, values.Length - 1); }

				sqlStatement = "INSERT INTO [lookup_titles] (" + fields + ") VALUES (" + values + ")";

				transactions.Add(sqlStatement);
				parameters.Add(sqlParameterList);


				oldData.lut_id = lut_id;
				oldData.lut_name = lut_name;
				oldData.lut_desc = lut_desc;
				oldData.lut_status = lut_status;
				ResetChangesFlags();

				if (ClsFenmevik.replicationActive) if(replicationActive) if (sqlParameterList.Count == 0) ReplicateSqlCommands(sqlStatement, ref transactions, ref parameters); else ReplicateSqlCommands(sqlStatement, sqlParameterList, ref transactions, ref parameters);

                return true;
            }
			catch (Exception ex)
			{
                if(debugMode) System.Windows.Forms.MessageBox.Show(ex.Message);
				if (debugExceptionsMode) throw ex;
				else return false;
			}
		}
		/// <summary>
		/// Deletes the row matching the current lut_id, using the same trailing " AND " trim as the
		/// SELECT conditions. The object keeps its values afterwards; only the change flags are
		/// cleared, and replication receives the same DELETE text.
		/// </summary>
		public bool Delete()
		{
			string condition = "DELETE FROM [lookup_titles] WHERE lut_id='" + lut_id.ToString() + "' AND ";
			condition = condition.Substring(0, condition.Length - 5);
		    try
			{
				if (!sqlEngine.NonQueryCommand(condition)) throw new Exception("Error in Delete function");
				ResetChangesFlags();

				if (ClsFenmevik.replicationActive) if(replicationActive) Replicate(condition);

				return true;
			}
			catch (Exception ex)
			{
                if(debugMode) System.Windows.Forms.MessageBox.Show(ex.Message);
				if (debugExceptionsMode) throw ex;
				else return false;
			}
		}
		/// <summary>
		/// Queues the DELETE instead of running it. An empty ArrayList is added to parameters so
		/// its entries stay aligned with transactions.
		/// </summary>
		public bool DeleteSqlCommands(ref System.Collections.ArrayList transactions, ref System.Collections.ArrayList parameters)
		{
			string condition = "DELETE FROM [lookup_titles] WHERE lut_id='" + lut_id.ToString() + "' AND ";
			condition = condition.Substring(0, condition.Length - 5);
		    try
			{
				transactions.Add(condition);
				parameters.Add(new System.Collections.ArrayList());

				if (ClsFenmevik.replicationActive) if(replicationActive) ReplicateSqlCommands(condition, ref transactions, ref parameters);

				return true;
			}
			catch (Exception ex)
			{
                if(debugMode) System.Windows.Forms.MessageBox.Show(ex.Message);
				if (debugExceptionsMode) throw ex;
				else return false;
			}
		}
		
		/// <summary>
		/// Sends an UPDATE that sets only the flagged columns. A null name or description is
		/// written as SQL null here, whereas Add sends an empty string. The row is located by the
		/// current df_lut_id, which the lut_id setter has already overwritten, so a changed id is
		/// both the SET value and the WHERE value. With no flags the method returns true without
		/// any SQL.
		/// </summary>
		public bool Update()
		{
			string sqlStatement = "UPDATE [lookup_titles] SET ";
			System.Data.SqlClient.SqlParameter sqlParameter;
			System.Collections.ArrayList sqlParameterList = new System.Collections.ArrayList();
			try
			{
				string fields = "";

				if (lut_id_changed)
				{
					fields += "lut_id=N'" + df_lut_id.ToString() + "',";
				}
				if (lut_name_changed)
				{
					if (df_lut_name == null)
					{
						fields += "lut_name=null,";
					}
					else
					{
						fields += "lut_name=@lut_name,";
						sqlParameter = new System.Data.SqlClient.SqlParameter("@lut_name", df_lut_name);
						sqlParameterList.Add(sqlParameter);
					}
				}
				if (lut_desc_changed)
				{
					if (df_lut_desc == null)
					{
						fields += "lut_desc=null,";
					}
					else
					{
						fields += "lut_desc=@lut_desc,";
						sqlParameter = new System.Data.SqlClient.SqlParameter("@lut_desc", df_lut_desc);
						sqlParameterList.Add(sqlParameter);
					}
				}
				if (lut_status_changed)
				{
					fields += "lut_status=N'" + df_lut_status.ToString() + "',";
				}
				if (fields == "") return true;
				sqlStatement += fields;
				// The last column leaves a trailing comma: "SET lut_status=N'1'," becomes "SET
				// lut_status=N'1'" before the WHERE is appended.
				if (sqlStatement[sqlStatement.Length - 1] == ',') sqlStatement = sqlStatement.Substring(0, sqlStatement.Length - 1);
				string condition = " WHERE ";
				condition += "lut_id='" + df_lut_id.ToString() + "' AND ";
				condition = condition.Substring(0, condition.Length - 5);
				sqlStatement += condition;

				if (sqlParameterList.Count == 0) { if (!sqlEngine.NonQueryCommand(sqlStatement)) throw new System.Exception("Error in Update function"); }
                else { if (!sqlEngine.NonQueryCommand(sqlStatement, sqlParameterList)) throw new System.Exception("Error in Update function"); }

				oldData.lut_id = lut_id;
				oldData.lut_name = lut_name;
				oldData.lut_desc = lut_desc;
				oldData.lut_status = lut_status;
				ResetChangesFlags();

                if (ClsFenmevik.replicationActive) if(replicationActive) if (sqlParameterList.Count == 0) Replicate(sqlStatement); else Replicate(sqlStatement, sqlParameterList);

				return true;
			}
			catch (Exception ex)
			{
                if(debugMode) System.Windows.Forms.MessageBox.Show(ex.Message);
				if (debugExceptionsMode) throw ex;
				else return false;
			}
		}
		/// <summary>
		/// Queued variant of Update, with the same SET and WHERE construction. The statement and
		/// its parameters are appended to transactions and parameters at matching indexes, and the
		/// snapshot and flags are cleared before the caller executes anything.
		/// </summary>
		public bool UpdateSqlCommands(ref System.Collections.ArrayList transactions, ref System.Collections.ArrayList parameters)
		{
			string sqlStatement = "UPDATE [lookup_titles] SET ";
			System.Data.SqlClient.SqlParameter sqlParameter;
			System.Collections.ArrayList sqlParameterList = new System.Collections.ArrayList();
			try
			{
				string fields = "";

				if (lut_id_changed)
				{
					fields += "lut_id=N'" + df_lut_id.ToString() + "',";
				}
				if (lut_name_changed)
				{
					if (df_lut_name == null)
					{
						fields += "lut_name=null,";
					}
					else
					{
						fields += "lut_name=@lut_name,";
						sqlParameter = new System.Data.SqlClient.SqlParameter("@lut_name", df_lut_name);
						sqlParameterList.Add(sqlParameter);
					}
				}
				if (lut_desc_changed)
				{
					if (df_lut_desc == null)
					{
						fields += "lut_desc=null,";
					}
					else
					{
						fields += "lut_desc=@lut_desc,";
						sqlParameter = new System.Data.SqlClient.SqlParameter("@lut_desc", df_lut_desc);
						sqlParameterList.Add(sqlParameter);
					}
				}
				if (lut_status_changed)
				{
					fields += "lut_status=N'" + df_lut_status.ToString() + "',";
				}
				if (fields == "") return true;
				sqlStatement += fields;
				if (sqlStatement[sqlStatement.Length - 1] == ',') sqlStatement = sqlStatement.Substring(0, sqlStatement.Length - 1);
				string condition = " WHERE ";
				condition += "lut_id='" + df_lut_id.ToString() + "' AND ";
				condition = condition.Substring(0, condition.Length - 5);
				sqlStatement += condition;

				transactions.Add(sqlStatement);
				parameters.Add(sqlParameterList);

				oldData.lut_id = lut_id;
				oldData.lut_name = lut_name;
				oldData.lut_desc = lut_desc;
				oldData.lut_status = lut_status;
				ResetChangesFlags();

                if (ClsFenmevik.replicationActive) if(replicationActive) if (sqlParameterList.Count == 0) ReplicateSqlCommands(sqlStatement, ref transactions, ref parameters); else ReplicateSqlCommands(sqlStatement, sqlParameterList, ref transactions, ref parameters);

				return true;
			}
			catch (Exception ex)
			{
                if(debugMode) System.Windows.Forms.MessageBox.Show(ex.Message);
				if (debugExceptionsMode) throw ex;
				else return false;
			}
		}
		
		public static partial class Functions
		{
			/// <summary>
			/// Static lookup that needs no instance. The first row matching condition is returned
			/// through lookup_titles; null with true means nothing matched, and null with false
			/// means an error. connectionString, debugMode and debugExceptionsMode are reached here
			/// without an instance, so they are static members of an enclosing class.
			/// </summary>
			public static bool GetRecord(string condition, out ClsLookup_titles lookup_titles)
			{
				lookup_titles = new ClsLookup_titles();
				string sqlStatement = "SELECT * FROM [lookup_titles]";
				sqlStatement += " WHERE " + condition;
				try
				{
					GenericDBEngine.SqlEngine sqlEngine = new GenericDBEngine.SqlEngine(connectionString);
					System.Data.SqlClient.SqlDataReader dr;
					if (!sqlEngine.ReadData(sqlStatement, out dr)) throw new Exception("Error in Get function");
					if (dr.Read())
					{
						if (!System.Convert.IsDBNull(dr["lut_id"]))
						{
							lookup_titles.lut_id = System.Convert.ToInt64(dr["lut_id"].ToString());
						}
						else lookup_titles.lut_id = 0;
						lookup_titles.oldData.lut_id = lookup_titles.lut_id;
						if (!System.Convert.IsDBNull(dr["lut_name"]))
						{
							lookup_titles.lut_name = System.Convert.ToString(dr["lut_name"].ToString());
						}
						else lookup_titles.lut_name = null;
						lookup_titles.oldData.lut_name = lookup_titles.lut_name;
						if (!System.Convert.IsDBNull(dr["lut_desc"]))
						{
							lookup_titles.lut_desc = System.Convert.ToString(dr["lut_desc"].ToString());
						}
						else lookup_titles.lut_desc = null;
						lookup_titles.oldData.lut_desc = lookup_titles.lut_desc;
						if (!System.Convert.IsDBNull(dr["lut_status"]))
						{
							lookup_titles.lut_status = System.Convert.ToInt32(dr["lut_status"].ToString());
						}
						else lookup_titles.lut_status = 0;
						lookup_titles.oldData.lut_status = lookup_titles.lut_status;
						lookup_titles.ResetChangesFlags();
					}
					else lookup_titles = null;
					dr.Close();
					return true;
				}
				catch (Exception ex)
				{
                    if(debugMode) System.Windows.Forms.MessageBox.Show(ex.Message);
				    if (debugExceptionsMode) throw ex;
					else
					{
						lookup_titles = null;
						return false;
					}
				}
			}
		}
	}
}
