/*
 * Loads, inserts and deletes rows of the web_user_cart_lists table for the cart-list record class,
 * building each SQL statement as text and running it through a SqlEngine. Every read copies each
 * column into both the live field and its oldData twin and then calls ResetChangesFlags, so a
 * loaded object starts with no pending changes. Add writes only columns whose _changed flag is set
 * and takes the resulting identity back into ucartl_id. GetNext and GetPrevious turn a column and
 * value into a WHERE fragment for the condition-based GetRecord, while GetFirst and GetLast order
 * the table and hand the open reader to a reader-based GetRecord. The *SqlCommands variants append
 * statements to caller-held lists instead of running them, and errors show a message box when
 * debugMode is set, rethrow when debugExceptionsMode is set, and otherwise end in a false return.
 */
using GenericDBEngine;
using System;
using System.Data.SqlClient;
using System.Collections;
using System.Globalization;
using System.Windows.Forms;

public static partial class ClsFenmevik
{
	public partial class ClsWeb_user_cart_lists
	{
		#region public methods

		/// <summary>
		/// Returns the first row matching a raw WHERE fragment as a new object. The condition is
		/// inserted verbatim after WHERE, so it may also carry an ORDER BY, which is how GetNext
		/// and GetPrevious pick the nearest row. A true return with a null out value means the
		/// query ran but found no row, while false means the read failed.
		/// </summary>
		public bool GetRecord(string condition, out ClsWeb_user_cart_lists web_user_cart_lists)
		{
			string sqlText = "SELECT * FROM [web_user_cart_lists]";
			sqlText += " WHERE " + condition;
			// Created up front so the column copies below have a target; it is replaced by null
			// when no row is read or when an error is caught.
			web_user_cart_lists = new ClsWeb_user_cart_lists();

			try
			{
				// A fresh engine is built from connectionString for this call, rather than using
				// the shared sqlEngine field that GetRecords, GetAll and Add use.
				SqlEngine sqlEngine = new SqlEngine(connectionString);
				SqlDataReader dbReader;
				if (sqlEngine.ReadData(sqlText, out dbReader) == false)
					throw (new Exception("Error in Get function"));
				// Only the first row is consumed, so when the condition matches several rows the
				// query's row order decides which one is returned.
				if (dbReader.Read())
				{
					#region get row values
					// The two key columns fall back to 0 on DBNull, while the nullable columns
					// fall back to null. Each value is also copied into oldData so the object's
					// baseline matches what was read.
					if (!Convert.IsDBNull(dbReader["ucartl_id"]))
					{
						web_user_cart_lists.ucartl_id = Convert.ToInt64(dbReader["ucartl_id"].ToString());
					}
					else
						web_user_cart_lists.ucartl_id = 0;
					web_user_cart_lists.oldData.ucartl_id = web_user_cart_lists.ucartl_id;
					if (!Convert.IsDBNull(dbReader["ucartl_w_user_id"]))
					{
						web_user_cart_lists.ucartl_w_user_id = Convert.ToInt64(dbReader["ucartl_w_user_id"].ToString());
					}
					else
						web_user_cart_lists.ucartl_w_user_id = 0;
					web_user_cart_lists.oldData.ucartl_w_user_id = web_user_cart_lists.ucartl_w_user_id;
					if (!Convert.IsDBNull(dbReader["ucartl_cart_name"]))
					{
						web_user_cart_lists.ucartl_cart_name = Convert.ToString(dbReader["ucartl_cart_name"].ToString());
					}
					else
						web_user_cart_lists.ucartl_cart_name = null;
					web_user_cart_lists.oldData.ucartl_cart_name = web_user_cart_lists.ucartl_cart_name;
					if (!Convert.IsDBNull(dbReader["ucartl_is_default"]))
					{
						// Values are read through their string form and parsed back, so the column
						// text must parse as a byte; a value above 255 throws and ends in the
						// catch.
						web_user_cart_lists.ucartl_is_default = Convert.ToByte(dbReader["ucartl_is_default"].ToString());
					}
					else
						web_user_cart_lists.ucartl_is_default = null;
					web_user_cart_lists.oldData.ucartl_is_default = web_user_cart_lists.ucartl_is_default;
					if (!Convert.IsDBNull(dbReader["ucartl_notes"]))
					{
						web_user_cart_lists.ucartl_notes = Convert.ToString(dbReader["ucartl_notes"].ToString());
					}
					else
						web_user_cart_lists.ucartl_notes = null;
					web_user_cart_lists.oldData.ucartl_notes = web_user_cart_lists.ucartl_notes;
					if (!Convert.IsDBNull(dbReader["ucartl_creation_date"]))
					{
						// The date likewise goes through ToString and Convert.ToDateTime, so both
						// conversions use the current thread culture.
						web_user_cart_lists.ucartl_creation_date = Convert.ToDateTime(dbReader["ucartl_creation_date"].ToString());
					}
					else
						web_user_cart_lists.ucartl_creation_date = null;
					web_user_cart_lists.oldData.ucartl_creation_date = web_user_cart_lists.ucartl_creation_date;
					if (!Convert.IsDBNull(dbReader["ucartl_status"]))
					{
						web_user_cart_lists.ucartl_status = Convert.ToByte(dbReader["ucartl_status"].ToString());
					}
					else
						web_user_cart_lists.ucartl_status = null;
					web_user_cart_lists.oldData.ucartl_status = web_user_cart_lists.ucartl_status;
					#endregion //get row values
					// Clears the change flags after all fields are set; otherwise the assignments
					// above would count as pending edits for a later Add.
					web_user_cart_lists.ResetChangesFlags();
				}
				else
					web_user_cart_lists = null;
				// The method returns true whether or not a row was found; only the out value tells
				// the two cases apart.
				dbReader.Close();
				return true;
			}
			catch (Exception exp)
			{
				// In debug mode the error is shown in a message box; with debugExceptionsMode it
				// is rethrown, and otherwise control falls through to the false return below.
				if (debugMode)
					System.Windows.Forms.MessageBox.Show(exp.Message);
				if (debugExceptionsMode)
					throw exp;
			}
			web_user_cart_lists = null;
			return false;
		}

		/// <summary>
		/// Reloads this object in place from the row whose ucartl_id equals df_ucartl_id. Unlike
		/// the other overloads, a missing row is a failure: it raises Record not found, which the
		/// inner catch turns into false, or rethrows in debugExceptionsMode.
		/// </summary>
		public bool GetRecord()
		{
			try
			{
				// Builds the key clause with a trailing AND and then cuts the last five
				// characters. For df_ucartl_id 42, " WHERE ucartl_id='42' AND " becomes " WHERE
				// ucartl_id='42'".
				string sqlCondition = " WHERE ";
				sqlCondition += "ucartl_id='" + df_ucartl_id.ToString() + "' AND ";
				sqlCondition = sqlCondition.Substring(0, sqlCondition.Length-5);

				string sqlText = "SELECT * FROM [web_user_cart_lists]" + sqlCondition;

				// The inner try handles every read failure. The outer one only sees what the inner
				// catch rethrows in debugExceptionsMode, which the same two flags then show or
				// rethrow again.
				try
				{
					SqlEngine sqlEngine = new SqlEngine(connectionString);
					SqlDataReader dbReader;
					if (sqlEngine.ReadData(sqlText, out dbReader) == false)
						throw (new Exception("Error in Get function"));
					if (dbReader.Read())
					{
						#region get row values
						if (!Convert.IsDBNull(dbReader["ucartl_id"]))
						{
							ucartl_id = Convert.ToInt64(dbReader["ucartl_id"].ToString());
						}
						else
							ucartl_id = 0;
						// Fields are written on this instance, so after a successful call the
						// caller's own object holds the row together with its oldData baseline.
						oldData.ucartl_id = ucartl_id;
						if (!Convert.IsDBNull(dbReader["ucartl_w_user_id"]))
						{
							ucartl_w_user_id = Convert.ToInt64(dbReader["ucartl_w_user_id"].ToString());
						}
						else
							ucartl_w_user_id = 0;
						oldData.ucartl_w_user_id = ucartl_w_user_id;
						if (!Convert.IsDBNull(dbReader["ucartl_cart_name"]))
						{
							ucartl_cart_name = Convert.ToString(dbReader["ucartl_cart_name"].ToString());
						}
						else
							ucartl_cart_name = null;
						oldData.ucartl_cart_name = ucartl_cart_name;
						if (!Convert.IsDBNull(dbReader["ucartl_is_default"]))
						{
							ucartl_is_default = Convert.ToByte(dbReader["ucartl_is_default"].ToString());
						}
						else
							ucartl_is_default = null;
						oldData.ucartl_is_default = ucartl_is_default;
						if (!Convert.IsDBNull(dbReader["ucartl_notes"]))
						{
							ucartl_notes = Convert.ToString(dbReader["ucartl_notes"].ToString());
						}
						else
							ucartl_notes = null;
						oldData.ucartl_notes = ucartl_notes;
						if (!Convert.IsDBNull(dbReader["ucartl_creation_date"]))
						{
							ucartl_creation_date = Convert.ToDateTime(dbReader["ucartl_creation_date"].ToString());
						}
						else
							ucartl_creation_date = null;
						oldData.ucartl_creation_date = ucartl_creation_date;
						if (!Convert.IsDBNull(dbReader["ucartl_status"]))
						{
							ucartl_status = Convert.ToByte(dbReader["ucartl_status"].ToString());
						}
						else
							ucartl_status = null;
						oldData.ucartl_status = ucartl_status;
						#endregion //get row values
						ResetChangesFlags();
					}
					else
					{
						// The reader is closed before throwing, so the not-found path does not
						// leave it open.
						dbReader.Close();
						throw (new Exception("Record not found"));
					}
					dbReader.Close();
					return true;
				}
				catch (Exception exp)
				{
					if (debugMode)
						System.Windows.Forms.MessageBox.Show(exp.Message);
					if (debugExceptionsMode)
						throw exp;
				}
				return false;
			}
			catch (Exception exp)
			{
				if (debugMode)
					System.Windows.Forms.MessageBox.Show(exp.Message);
				if (debugExceptionsMode)
					throw exp;
			}
			return false;
		}

		/// <summary>
		/// Looks up df_ucartl_id like the parameterless overload, but fills a new object built with
		/// that key and leaves this instance untouched. A missing row gives true with a null out
		/// value.
		/// </summary>
		public bool GetRecord(out ClsWeb_user_cart_lists web_user_cart_lists)
		{
			string sqlCondition = " WHERE ";
			sqlCondition += "ucartl_id='" + df_ucartl_id.ToString() + "' AND ";
			sqlCondition = sqlCondition.Substring(0, sqlCondition.Length-5);

			// The key-taking constructor is used here, whereas the condition-based overload uses
			// the parameterless one.
			web_user_cart_lists = new ClsWeb_user_cart_lists(df_ucartl_id);

			string sqlText = "SELECT * FROM [web_user_cart_lists]" + sqlCondition;

			try
			{
				SqlEngine sqlEngine = new SqlEngine(connectionString);
				SqlDataReader dbReader;
				if (sqlEngine.ReadData(sqlText, out dbReader) == false)
					throw (new Exception("Error in Get function"));
				if (dbReader.Read())
				{
					#region get row values
					if (!Convert.IsDBNull(dbReader["ucartl_id"]))
					{
						web_user_cart_lists.ucartl_id = Convert.ToInt64(dbReader["ucartl_id"].ToString());
					}
					else
						web_user_cart_lists.ucartl_id = 0;
					web_user_cart_lists.oldData.ucartl_id = web_user_cart_lists.ucartl_id;
					if (!Convert.IsDBNull(dbReader["ucartl_w_user_id"]))
					{
						web_user_cart_lists.ucartl_w_user_id = Convert.ToInt64(dbReader["ucartl_w_user_id"].ToString());
					}
					else
						web_user_cart_lists.ucartl_w_user_id = 0;
					web_user_cart_lists.oldData.ucartl_w_user_id = web_user_cart_lists.ucartl_w_user_id;
					if (!Convert.IsDBNull(dbReader["ucartl_cart_name"]))
					{
						web_user_cart_lists.ucartl_cart_name = Convert.ToString(dbReader["ucartl_cart_name"].ToString());
					}
					else
						web_user_cart_lists.ucartl_cart_name = null;
					web_user_cart_lists.oldData.ucartl_cart_name = web_user_cart_lists.ucartl_cart_name;
					if (!Convert.IsDBNull(dbReader["ucartl_is_default"]))
					{
						web_user_cart_lists.ucartl_is_default = Convert.ToByte(dbReader["ucartl_is_default"].ToString());
					}
					else
						web_user_cart_lists.ucartl_is_default = null;
					web_user_cart_lists.oldData.ucartl_is_default = web_user_cart_lists.ucartl_is_default;
					if (!Convert.IsDBNull(dbReader["ucartl_notes"]))
					{
						web_user_cart_lists.ucartl_notes = Convert.ToString(dbReader["ucartl_notes"].ToString());
					}
					else
						web_user_cart_lists.ucartl_notes = null;
					web_user_cart_lists.oldData.ucartl_notes = web_user_cart_lists.ucartl_notes;
					if (!Convert.IsDBNull(dbReader["ucartl_creation_date"]))
					{
						web_user_cart_lists.ucartl_creation_date = Convert.ToDateTime(dbReader["ucartl_creation_date"].ToString());
					}
					else
						web_user_cart_lists.ucartl_creation_date = null;
					web_user_cart_lists.oldData.ucartl_creation_date = web_user_cart_lists.ucartl_creation_date;
					if (!Convert.IsDBNull(dbReader["ucartl_status"]))
					{
						web_user_cart_lists.ucartl_status = Convert.ToByte(dbReader["ucartl_status"].ToString());
					}
					else
						web_user_cart_lists.ucartl_status = null;
					web_user_cart_lists.oldData.ucartl_status = web_user_cart_lists.ucartl_status;
					#endregion //get row values
					web_user_cart_lists.ResetChangesFlags();
				}
				else
					web_user_cart_lists = null;
				dbReader.Close();
				return true;
			}
			catch (Exception exp)
			{
				if (debugMode)
					System.Windows.Forms.MessageBox.Show(exp.Message);
				if (debugExceptionsMode)
					throw exp;
			}
			web_user_cart_lists = null;
			return false;
		}

		/// <summary>
		/// Returns every row matching the raw WHERE fragment as a list of new objects, in reader
		/// order. The list is created before the query, so on failure the caller still gets a list,
		/// possibly partly filled, alongside false; an empty list with true means no match.
		/// </summary>
		public bool GetRecords(string condition, out ArrayList web_user_cart_listsRecords)
		{
			web_user_cart_listsRecords = new ArrayList();
			ClsWeb_user_cart_lists web_user_cart_lists;
			string sqlText = "SELECT * FROM [web_user_cart_lists]";
			sqlText += " WHERE " + condition;

			try
			{
				SqlDataReader dbReader;
				// Uses the shared sqlEngine field, so that engine must be set up before the call.
				if (sqlEngine.ReadData(sqlText, out dbReader) == false)
					throw (new Exception("Error in Get function"));
				while (dbReader.Read())
				{
					#region get row values
					// A new object per row keeps list entries independent; reusing one instance
					// would make every entry the same object.
					web_user_cart_lists = new ClsWeb_user_cart_lists();
					if (!Convert.IsDBNull(dbReader["ucartl_id"]))
					{
						web_user_cart_lists.ucartl_id = Convert.ToInt64(dbReader["ucartl_id"].ToString());
					}
					else
						web_user_cart_lists.ucartl_id = 0;
					web_user_cart_lists.oldData.ucartl_id = web_user_cart_lists.ucartl_id;
					if (!Convert.IsDBNull(dbReader["ucartl_w_user_id"]))
					{
						web_user_cart_lists.ucartl_w_user_id = Convert.ToInt64(dbReader["ucartl_w_user_id"].ToString());
					}
					else
						web_user_cart_lists.ucartl_w_user_id = 0;
					web_user_cart_lists.oldData.ucartl_w_user_id = web_user_cart_lists.ucartl_w_user_id;
					if (!Convert.IsDBNull(dbReader["ucartl_cart_name"]))
					{
						web_user_cart_lists.ucartl_cart_name = Convert.ToString(dbReader["ucartl_cart_name"].ToString());
					}
					else
						web_user_cart_lists.ucartl_cart_name = null;
					web_user_cart_lists.oldData.ucartl_cart_name = web_user_cart_lists.ucartl_cart_name;
					if (!Convert.IsDBNull(dbReader["ucartl_is_default"]))
					{
						web_user_cart_lists.ucartl_is_default = Convert.ToByte(dbReader["ucartl_is_default"].ToString());
					}
					else
						web_user_cart_lists.ucartl_is_default = null;
					web_user_cart_lists.oldData.ucartl_is_default = web_user_cart_lists.ucartl_is_default;
					if (!Convert.IsDBNull(dbReader["ucartl_notes"]))
					{
						web_user_cart_lists.ucartl_notes = Convert.ToString(dbReader["ucartl_notes"].ToString());
					}
					else
						web_user_cart_lists.ucartl_notes = null;
					web_user_cart_lists.oldData.ucartl_notes = web_user_cart_lists.ucartl_notes;
					if (!Convert.IsDBNull(dbReader["ucartl_creation_date"]))
					{
						web_user_cart_lists.ucartl_creation_date = Convert.ToDateTime(dbReader["ucartl_creation_date"].ToString());
					}
					else
						web_user_cart_lists.ucartl_creation_date = null;
					web_user_cart_lists.oldData.ucartl_creation_date = web_user_cart_lists.ucartl_creation_date;
					if (!Convert.IsDBNull(dbReader["ucartl_status"]))
					{
						web_user_cart_lists.ucartl_status = Convert.ToByte(dbReader["ucartl_status"].ToString());
					}
					else
						web_user_cart_lists.ucartl_status = null;
					web_user_cart_lists.oldData.ucartl_status = web_user_cart_lists.ucartl_status;
					#endregion //get row values
					// Each entry starts with cleared change flags, so editing one and then calling
					// Add writes only the edited columns.
					web_user_cart_lists.ResetChangesFlags();
					web_user_cart_listsRecords.Add(web_user_cart_lists);
				}
				dbReader.Close();
				return true;
			}
			catch (Exception exp)
			{
				if (debugMode)
					System.Windows.Forms.MessageBox.Show(exp.Message);
				if (debugExceptionsMode)
					throw exp;
			}
			return false;
		}

		/// <summary>
		/// Works the same way as GetRecords but with no WHERE clause, so it reads the whole table
		/// into memory.
		/// </summary>
		public bool GetAll(out ArrayList web_user_cart_listsRecords)
		{
			web_user_cart_listsRecords = new ArrayList();
			ClsWeb_user_cart_lists web_user_cart_lists;

			string sqlText = "SELECT * FROM [web_user_cart_lists]";

			try
			{
				SqlDataReader dbReader;
				if (sqlEngine.ReadData(sqlText, out dbReader) == false)
					throw (new Exception("Error in Get function"));
				while (dbReader.Read())
				{
					#region get row values
					web_user_cart_lists = new ClsWeb_user_cart_lists();
					if (!Convert.IsDBNull(dbReader["ucartl_id"]))
					{
						web_user_cart_lists.ucartl_id = Convert.ToInt64(dbReader["ucartl_id"].ToString());
					}
					else
						web_user_cart_lists.ucartl_id = 0;
					web_user_cart_lists.oldData.ucartl_id = web_user_cart_lists.ucartl_id;
					if (!Convert.IsDBNull(dbReader["ucartl_w_user_id"]))
					{
						web_user_cart_lists.ucartl_w_user_id = Convert.ToInt64(dbReader["ucartl_w_user_id"].ToString());
					}
					else
						web_user_cart_lists.ucartl_w_user_id = 0;
					web_user_cart_lists.oldData.ucartl_w_user_id = web_user_cart_lists.ucartl_w_user_id;
					if (!Convert.IsDBNull(dbReader["ucartl_cart_name"]))
					{
						web_user_cart_lists.ucartl_cart_name = Convert.ToString(dbReader["ucartl_cart_name"].ToString());
					}
					else
						web_user_cart_lists.ucartl_cart_name = null;
					web_user_cart_lists.oldData.ucartl_cart_name = web_user_cart_lists.ucartl_cart_name;
					if (!Convert.IsDBNull(dbReader["ucartl_is_default"]))
					{
						web_user_cart_lists.ucartl_is_default = Convert.ToByte(dbReader["ucartl_is_default"].ToString());
					}
					else
						web_user_cart_lists.ucartl_is_default = null;
					web_user_cart_lists.oldData.ucartl_is_default = web_user_cart_lists.ucartl_is_default;
					if (!Convert.IsDBNull(dbReader["ucartl_notes"]))
					{
						web_user_cart_lists.ucartl_notes = Convert.ToString(dbReader["ucartl_notes"].ToString());
					}
					else
						web_user_cart_lists.ucartl_notes = null;
					web_user_cart_lists.oldData.ucartl_notes = web_user_cart_lists.ucartl_notes;
					if (!Convert.IsDBNull(dbReader["ucartl_creation_date"]))
					{
						web_user_cart_lists.ucartl_creation_date = Convert.ToDateTime(dbReader["ucartl_creation_date"].ToString());
					}
					else
						web_user_cart_lists.ucartl_creation_date = null;
					web_user_cart_lists.oldData.ucartl_creation_date = web_user_cart_lists.ucartl_creation_date;
					if (!Convert.IsDBNull(dbReader["ucartl_status"]))
					{
						web_user_cart_lists.ucartl_status = Convert.ToByte(dbReader["ucartl_status"].ToString());
					}
					else
						web_user_cart_lists.ucartl_status = null;
					web_user_cart_lists.oldData.ucartl_status = web_user_cart_lists.ucartl_status;
					#endregion //get row values
					web_user_cart_lists.ResetChangesFlags();
					web_user_cart_listsRecords.Add(web_user_cart_lists);
				}
				dbReader.Close();
				if (web_user_cart_listsRecords.Count == 0)
				{
					web_user_cart_lists = null;
				}
				return true;
			}
			catch (Exception exp)
			{
				if (debugMode)
					System.Windows.Forms.MessageBox.Show(exp.Message);
				if (debugExceptionsMode)
					throw exp;
			}
			return false;
		}

		/// <summary>
		/// Finds the row that follows cmpValue in colName order. The value is quoted with embedded
		/// quotes doubled and compared with &gt;, and ORDER BY makes the first row read the nearest
		/// one. For colName ucartl_id and cmpValue 7, the condition is ucartl_id&gt;'7' ORDER BY
		/// ucartl_id. colName is inserted unquoted, so it must be a valid column expression.
		/// </summary>
		public bool GetNext(string colName, string cmpValue, out ClsWeb_user_cart_lists nextRecord)
		{
			string sqlCondition = colName + ">'" + (cmpValue ?? "").Replace("'", "''") + "' ";
			sqlCondition += "ORDER BY " + colName;

			return GetRecord(sqlCondition, out nextRecord);
		}

		/// <summary>
		/// Runs the same search with an extra filter. The comparison comes first and is ANDed with
		/// sqlCondition, and ORDER BY is appended last, so sqlCondition must not carry its own
		/// ORDER BY. A null cmpValue becomes an empty string, so the &gt; test then compares
		/// against an empty literal.
		/// </summary>
		public bool GetNext(string colName, string cmpValue, string sqlCondition, out ClsWeb_user_cart_lists nextRecord)
		{
			sqlCondition = colName + ">'" + (cmpValue ?? "").Replace("'", "''") + "' AND " + sqlCondition;
			sqlCondition += " ORDER BY " + colName;

			return GetRecord(sqlCondition, out nextRecord);
		}

		/// <summary>
		/// Mirrors GetNext: it uses &lt; and a descending ORDER BY, so the first row read holds the
		/// nearest smaller value.
		/// </summary>
		public bool GetPrevious(string colName, string cmpValue, out ClsWeb_user_cart_lists prevRecord)
		{
			string sqlCondition = colName + "<'" + (cmpValue ?? "").Replace("'", "''") + "' ";
			sqlCondition += "ORDER BY " + colName + " DESC";

			return GetRecord(sqlCondition, out prevRecord);
		}

		public bool GetPrevious(string colName, string cmpValue, string sqlCondition, out ClsWeb_user_cart_lists prevRecord)
		{
			sqlCondition = colName + "<'" + (cmpValue ?? "").Replace("'", "''") + "' AND " + sqlCondition;
			sqlCondition += " ORDER BY " + colName + " DESC";

			return GetRecord(sqlCondition, out prevRecord);
		}

		/// <summary>
		/// Orders the entire table by colName and passes the open reader to the reader-based
		/// GetRecord, which supplies the first row. A failed ReadData returns false without an
		/// exception. A false from GetRecord throws instead, and because there is no catch here,
		/// that exception reaches the caller.
		/// </summary>
		public bool GetFirst(string colName, out ClsWeb_user_cart_lists firstRecord)
		{
			string sqlText = "SELECT * FROM [web_user_cart_lists] ";
			sqlText += "ORDER BY " + colName;

			firstRecord = null;

			SqlDataReader dbReader;

			if (sqlEngine.ReadData(sqlText, out dbReader) == false)
				return false;

			else
			{
				if (GetRecord(dbReader, out firstRecord) == false)
					throw (new Exception("Error in Get function"));
				dbReader.Close();
				return true;
			}
		}

		/// <summary>
		/// WHERE is always emitted, so sqlCondition must be a non-empty predicate.
		/// </summary>
		public bool GetFirst(string colName, string sqlCondition, out ClsWeb_user_cart_lists firstRecord)
		{
			string sqlText = "SELECT * FROM [web_user_cart_lists] ";
			sqlText += "WHERE " + sqlCondition;
			sqlText += " ORDER BY " + colName;

			firstRecord = null;

			SqlDataReader dbReader;

			if (sqlEngine.ReadData(sqlText, out dbReader) == false)
				return false;

			else
			{
				if (GetRecord(dbReader, out firstRecord) == false)
					throw (new Exception("Error in Get function"));
				dbReader.Close();
				return true;
			}
		}

		/// <summary>
		/// Works the same way as GetFirst with DESC ordering, so the row supplied is the one with
		/// the largest colName value.
		/// </summary>
		public bool GetLast(string colName, out ClsWeb_user_cart_lists lastRecord)
		{
			string sqlText = "SELECT * FROM [web_user_cart_lists] ";
			sqlText += "ORDER BY " + colName + " DESC";

			lastRecord = null;
			SqlDataReader dbReader;

			if (sqlEngine.ReadData(sqlText, out dbReader) == false)
				return false;
			else
			{
				if (GetRecord(dbReader, out lastRecord) == false)
					throw (new Exception("Error in Get function"));
				dbReader.Close();
				return true;
			}
		}

		/// <summary>
		/// Combines the filter of the conditional GetFirst with the descending order of GetLast;
		/// sqlCondition must again be non-empty.
		/// </summary>
		public bool GetLast(string colName, string sqlCondition, out ClsWeb_user_cart_lists lastRecord)
		{
			string sqlText = "SELECT * FROM [web_user_cart_lists] ";
			sqlText += "WHERE " + sqlCondition;
			sqlText += " ORDER BY " + colName + " DESC";

			lastRecord = null;
			SqlDataReader dbReader;

			if (sqlEngine.ReadData(sqlText, out dbReader) == false)
				return false;
			else
			{
				if (GetRecord(dbReader, out lastRecord) == false)
					throw (new Exception("Error in Get function"));
				dbReader.Close();
				return true;
			}
		}

		/// <summary>
		/// Inserts this object as a new row using only the columns whose _changed flag is set.
		/// ucartl_id is never written; it is taken from the identity the database returns. If
		/// nothing changed, the method returns true without touching the database.
		/// </summary>
		public bool Add()
		{
			string sqlText;
			string sqlValues = "";
			string sqlColumns = "";

			ArrayList arrayParameter = new ArrayList();

			try
			{
				// Each changed column adds its name and a quoted Unicode literal, each with a
				// trailing comma. Both lists grow in the same order, so names and values line up.
				if (ucartl_w_user_id_changed == true)
				{
					sqlColumns += "ucartl_w_user_id,";
					sqlValues += "N'" +ucartl_w_user_id.ToString() + "',";
				}
				if (ucartl_cart_name_changed == true)
				{
					sqlColumns += "ucartl_cart_name,";
					// Quotes in text are doubled, so Kid's list becomes N'Kid''s list'. A null
					// name or note is written as an empty string, while the nullable byte and date
					// columns write NULL.
					sqlValues += "N'" +(ucartl_cart_name ?? "").Replace("'", "''") + "',";
				}
				if (ucartl_is_default_changed == true)
				{
					sqlColumns += "ucartl_is_default,";
					sqlValues += ucartl_is_default.HasValue ? "N'" + ucartl_is_default.ToString() + "'," : "NULL,";
				}
				if (ucartl_notes_changed == true)
				{
					sqlColumns += "ucartl_notes,";
					sqlValues += "N'" +(ucartl_notes ?? "").Replace("'", "''") + "',";
				}
				if (ucartl_creation_date_changed == true)
				{
					sqlColumns += "ucartl_creation_date,";
					// The date is formatted with the invariant culture in a fixed year-month-day
					// pattern with milliseconds, so the literal does not depend on the machine's
					// regional settings.
					sqlValues += ucartl_creation_date.HasValue ? "N'" + ucartl_creation_date.Value.ToString("yyyy-MM-ddTHH:mm:ss.fff", CultureInfo.InvariantCulture) + "'," : "NULL,";
				}
				if (ucartl_status_changed == true)
				{
					sqlColumns += "ucartl_status,";
					sqlValues += ucartl_status.HasValue ? "N'" + ucartl_status.ToString() + "'," : "NULL,";
				}
				if (sqlColumns == "")
					return true;

				// Drops the trailing comma from each list; with cart name and status changed,
				// ucartl_cart_name,ucartl_status, becomes ucartl_cart_name,ucartl_status.
				sqlColumns = sqlColumns.Substring(0, sqlColumns.Length - 1);
				sqlValues = sqlValues.Substring(0, sqlValues.Length - 1);

				sqlText = "INSERT INTO [web_user_cart_lists] (" + sqlColumns + ") VALUES (" + sqlValues + ")";
				// The appended select returns the identity value generated by the insert, which
				// ExecuteScalar hands back as the new key.
				sqlText += " select @@identity";

				if (arrayParameter.Count == 0)
				{
					ucartl_id = long.Parse(sqlEngine.ExecuteScalar(sqlText).ToString());
					// A returned key of zero or less is treated as a failed insert.
					if (ucartl_id <= 0)
						throw (new Exception("Error in Add function, can not execute sql statement"));
				}
				else
				{
					if (sqlEngine.NonQueryCommand(sqlText, arrayParameter) == false)
						throw (new Exception("Error in Add function, can not execute sql statement"));
				}

				// Copies the saved values into oldData so the object now counts as matching the
				// stored row, then clears the change flags.
				oldData.ucartl_id = ucartl_id;
				oldData.ucartl_w_user_id = ucartl_w_user_id;
				oldData.ucartl_cart_name = ucartl_cart_name;
				oldData.ucartl_is_default = ucartl_is_default;
				oldData.ucartl_notes = ucartl_notes;
				oldData.ucartl_creation_date = ucartl_creation_date;
				oldData.ucartl_status = ucartl_status;

				ResetChangesFlags();
				// Replication runs only when both the class-wide ClsFenmevik.replicationActive and
				// this object's replicationActive are true. The replicated text includes the
				// identity select.
				if (ClsFenmevik.replicationActive == true)
					if (replicationActive == true)
					{
						if (arrayParameter.Count == 0)
							ClsFenmevik.Replicate(sqlText);
						else
							ClsFenmevik.Replicate(sqlText, arrayParameter);
					}

				// df_ucartl_id is passed by ref so the engine can update it from the ucartl_id
				// column. This runs after the insert and replication, so a false here raises an
				// error even though the row is already stored.
				if (sqlEngine.GetTopRecordID("[web_user_cart_lists]", "ucartl_id", ref df_ucartl_id) == false)
					throw (new Exception("Error in Add function, can't read id"));

				return true;
			}
			catch (Exception exp)
			{
				if (debugMode)
					System.Windows.Forms.MessageBox.Show(exp.Message);
				if (debugExceptionsMode)
					throw exp;
			}

			return false;
		}

		/// <summary>
		/// Queues the same INSERT as Add instead of running it. The statement goes to transactions
		/// and an empty parameter list goes to parameters, which keeps the two lists aligned by
		/// index for whoever executes them.
		/// </summary>
		public bool AddSqlCommands(ref ArrayList transactions, ref ArrayList parameters)
		{
			string sqlText;
			string sqlValues = "";
			string sqlColumns = "";

			ArrayList arrayParameter = new ArrayList();

			try
			{
				if (ucartl_w_user_id_changed == true)
				{
					sqlColumns += "ucartl_w_user_id,";
					sqlValues += "N'" +ucartl_w_user_id.ToString() + "',";
				}
				if (ucartl_cart_name_changed == true)
				{
					sqlColumns += "ucartl_cart_name,";
					sqlValues += "N'" +(ucartl_cart_name ?? "").Replace("'", "''") + "',";
				}
				if (ucartl_is_default_changed == true)
				{
					sqlColumns += "ucartl_is_default,";
					sqlValues += ucartl_is_default.HasValue ? "N'" + ucartl_is_default.ToString() + "'," : "NULL,";
				}
				if (ucartl_notes_changed == true)
				{
					sqlColumns += "ucartl_notes,";
					sqlValues += "N'" +(ucartl_notes ?? "").Replace("'", "''") + "',";
				}
				if (ucartl_creation_date_changed == true)
				{
					sqlColumns += "ucartl_creation_date,";
					sqlValues += ucartl_creation_date.HasValue ? "N'" + ucartl_creation_date.Value.ToString("yyyy-MM-ddTHH:mm:ss.fff", CultureInfo.InvariantCulture) + "'," : "NULL,";
				}
				if (ucartl_status_changed == true)
				{
					sqlColumns += "ucartl_status,";
					sqlValues += ucartl_status.HasValue ? "N'" + ucartl_status.ToString() + "'," : "NULL,";
				}
				if (sqlColumns == "")
					return true;

				sqlColumns = sqlColumns.Substring(0, sqlColumns.Length - 1);
				sqlValues = sqlValues.Substring(0, sqlValues.Length - 1);

				// No identity select is appended here, so this path does not update ucartl_id.
				sqlText = "INSERT INTO [web_user_cart_lists] (" + sqlColumns + ") VALUES (" + sqlValues + ")";

				transactions.Add(sqlText);
				parameters.Add(arrayParameter);

				// oldData and the change flags are updated when the statement is queued, before it
				// has run, so a second call will not queue the same columns again.
				oldData.ucartl_id = ucartl_id;
				oldData.ucartl_w_user_id = ucartl_w_user_id;
				oldData.ucartl_cart_name = ucartl_cart_name;
				oldData.ucartl_is_default = ucartl_is_default;
				oldData.ucartl_notes = ucartl_notes;
				oldData.ucartl_creation_date = ucartl_creation_date;
				oldData.ucartl_status = ucartl_status;

				ResetChangesFlags();
				// Replication commands are appended to the same two lists after the insert,
				// instead of being sent straight away.
				if (ClsFenmevik.replicationActive == true)
					if (replicationActive == true)
					{
						if (arrayParameter.Count == 0)
							ClsFenmevik.ReplicateSqlCommands(sqlText, ref transactions, ref parameters);
						else
							ClsFenmevik.ReplicateSqlCommands(sqlText, arrayParameter, ref transactions, ref parameters);
					}

				return true;
			}
			catch (Exception exp)
			{
				if (debugMode)
					System.Windows.Forms.MessageBox.Show(exp.Message);
				if (debugExceptionsMode)
					throw exp;
			}

			return false;
		}

		/// <summary>
		/// Deletes the row keyed by the current ucartl_id value, not df_ucartl_id, using the same
		/// trim of the trailing AND. For ucartl_id 42, the text is DELETE FROM
		/// [web_user_cart_lists] WHERE ucartl_id='42'.
		/// </summary>
		public bool Delete()
		{
			string sqlText = "DELETE FROM [web_user_cart_lists] WHERE ";
			sqlText += "ucartl_id='" + ucartl_id.ToString() + "' AND ";
			sqlText = sqlText.Substring(0, sqlText.Length-5);

			try
			{
				if (sqlEngine.NonQueryCommand(sqlText) == false)
					throw (new Exception("Error in Delete function"));

				// Change flags are cleared after a successful delete, but the field values and
				// oldData stay as they were.
				ResetChangesFlags();
				if (ClsFenmevik.replicationActive == true)
					if (replicationActive == true)
						ClsFenmevik.Replicate(sqlText);

				return true;
			}
			catch (Exception exp)
			{
				if (debugMode)
					System.Windows.Forms.MessageBox.Show(exp.Message);
				if (debugExceptionsMode)
					throw exp;
			}

			return false;
		}

		/// <summary>
		/// Queues the delete instead of running it, pairing it with an empty parameter list. Unlike
		/// Delete, it does not clear the change flags.
		/// </summary>
		public bool DeleteSqlCommands(ref ArrayList transactions, ref ArrayList parameters)
		{
			string sqlText = "DELETE FROM [web_user_cart_lists] WHERE ";
			sqlText += "ucartl_id='" + ucartl_id.ToString() + "' AND ";
			sqlText = sqlText.Substring(0, sqlText.Length-5);

			try
			{
				transactions.Add(sqlText);
				parameters.Add(new ArrayList());

				if (ClsFenmevik.replicationActive == true)
					if (replicationActive == true)
						ClsFenmevik.ReplicateSqlCommands(sqlText, ref transactions, ref parameters);

				return true;
			}
			catch (Exception exp)
			{
				if (debugMode)
					System.Windows.Forms.MessageBox.Show(exp.Message);
				if (debugExceptionsMode)
					throw exp;
			}

			return false;
		}
		#endregion // public methods
	}
}
