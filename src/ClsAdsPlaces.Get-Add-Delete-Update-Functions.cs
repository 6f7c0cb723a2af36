/*
 * Maps rows of the [AdsPlaces] table to ClsAdsPlaces objects and writes changed objects back as
 * INSERT, UPDATE and DELETE statements built as plain SQL text. The readers run a SELECT, copy
 * each column into a field, copy the same value into the private OldData snapshot, and then call
 * ResetChangesFlags. Add and Update read the per-column *_changed flags to choose which columns
 * enter the statement; on success they refresh the snapshot and reset the flags. Each write has
 * two forms: one runs at once through sqlEngine, and the *SqlCommands form appends the statement
 * and a parameter list to caller-owned parallel lists. Most methods catch failures, show them
 * under debugMode, rethrow them under debugExceptionsMode, and otherwise return false.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using GenericDBEngine;

public static partial class ClsFenmevik
{
	public partial class ClsAdsPlaces
	{
		/// <summary>
		/// Static, so one switch covers every ClsAdsPlaces instance. Writes replicate only when
		/// this flag and ClsFenmevik.replicationActive are both true.
		/// </summary>
		public static bool replicationActive = true;

		/// <summary>
		/// Each property returns the exact [AdsPlaces] column name that the SQL in this file uses,
		/// so callers can build condition strings from these properties rather than from literals.
		/// </summary>
		public static class Column_Names
		{
			public static string adsplace_id => "adsplace_id";

			public static string adsplace_ads_id => "adsplace_ads_id";

			public static string adsplace_pl_id => "adsplace_pl_id";

			public static string adsplace_ep_id => "adsplace_ep_id";

			public static string adsplace_market_id => "adsplace_market_id";

			public static string adsplace_type_id => "adsplace_type_id";

			public static string adsplace_status => "adsplace_status";
		}

		/// <summary>
		/// Holds the column values as they were last read or written. The readers fill it row by
		/// row, and Add and Update overwrite it after a successful write. Its defaults, 0 for the
		/// id and null for the rest, match a record that has not been loaded.
		/// </summary>
		[Serializable]
		private class OldData
		{
			public long adsplace_id = 0L;

			public long? adsplace_ads_id = null;

			public long? adsplace_pl_id = null;

			public long? adsplace_ep_id = null;

			public int? adsplace_market_id = null;

			public long? adsplace_type_id = null;

			public byte? adsplace_status = null;
		}

		public static partial class Functions
		{
			/// <summary>
			/// Runs "SELECT * FROM [AdsPlaces] WHERE " + condition and maps only the first row. The
			/// return value reports whether the query ran, not whether a row was found: no match
			/// gives true with AdsPlaces null, and an error gives false with AdsPlaces null (unless
			/// debugExceptionsMode rethrows).
			/// </summary>
			public static bool GetRecord(string condition, out ClsAdsPlaces AdsPlaces)
			{
				// Created up front so the out parameter is always assigned. It is replaced by null
				// when no row or an error follows.
				AdsPlaces = new ClsAdsPlaces();
				string sqlCommand = "SELECT * FROM [AdsPlaces]";
				// The condition is appended verbatim and must be a valid SQL predicate. It may
				// carry a trailing ORDER BY, which the GetNext and GetPrevious helpers depend on.
				sqlCommand = sqlCommand + " WHERE " + condition;
				try
				{
					// Builds its own engine from connectionString instead of using the instance
					// sqlEngine, because this method is static and has no instance.
					SqlEngine sqlEngine = new SqlEngine(connectionString);
					if (!sqlEngine.ReadData(sqlCommand, out System.Data.SqlClient.SqlDataReader ReadDataReader))
					{
						throw new Exception("Error in Get function");
					}
					// Read is called once, so when the condition matches several rows, only the
					// first in the server's order is mapped.
					if (ReadDataReader.Read())
					{
						// Each column is read through its text form and parsed. A NULL adsplace_id
						// becomes 0, while every nullable column becomes null.
						if (!Convert.IsDBNull(ReadDataReader["adsplace_id"]))
						{
							AdsPlaces.adsplace_id = Convert.ToInt64(ReadDataReader["adsplace_id"].ToString());
						}
						else
						{
							AdsPlaces.adsplace_id = 0L;
						}
						// The snapshot receives the same value right after the field, so the field
						// and the snapshot start out equal for every column.
						AdsPlaces.oldData.adsplace_id = AdsPlaces.adsplace_id;
						if (!Convert.IsDBNull(ReadDataReader["adsplace_ads_id"]))
						{
							AdsPlaces.adsplace_ads_id = Convert.ToInt64(ReadDataReader["adsplace_ads_id"].ToString());
						}
						else
						{
							AdsPlaces.adsplace_ads_id = null;
						}
						AdsPlaces.oldData.adsplace_ads_id = AdsPlaces.adsplace_ads_id;
						if (!Convert.IsDBNull(ReadDataReader["adsplace_pl_id"]))
						{
							AdsPlaces.adsplace_pl_id = Convert.ToInt64(ReadDataReader["adsplace_pl_id"].ToString());
						}
						else
						{
							AdsPlaces.adsplace_pl_id = null;
						}
						AdsPlaces.oldData.adsplace_pl_id = AdsPlaces.adsplace_pl_id;
						if (!Convert.IsDBNull(ReadDataReader["adsplace_ep_id"]))
						{
							AdsPlaces.adsplace_ep_id = Convert.ToInt64(ReadDataReader["adsplace_ep_id"].ToString());
						}
						else
						{
							AdsPlaces.adsplace_ep_id = null;
						}
						AdsPlaces.oldData.adsplace_ep_id = AdsPlaces.adsplace_ep_id;
						// market_id is parsed as Int32, unlike the other ids, which are parsed as
						// Int64. A stored value outside the int range makes Convert.ToInt32 throw,
						// and the catch then returns false.
						if (!Convert.IsDBNull(ReadDataReader["adsplace_market_id"]))
						{
							AdsPlaces.adsplace_market_id = Convert.ToInt32(ReadDataReader["adsplace_market_id"].ToString());
						}
						else
						{
							AdsPlaces.adsplace_market_id = null;
						}
						AdsPlaces.oldData.adsplace_market_id = AdsPlaces.adsplace_market_id;
						if (!Convert.IsDBNull(ReadDataReader["adsplace_type_id"]))
						{
							AdsPlaces.adsplace_type_id = Convert.ToInt64(ReadDataReader["adsplace_type_id"].ToString());
						}
						else
						{
							AdsPlaces.adsplace_type_id = null;
						}
						AdsPlaces.oldData.adsplace_type_id = AdsPlaces.adsplace_type_id;
						// Convert.ToByte accepts only 0 to 255. For example, a stored status of
						// 300 throws an OverflowException, which lands in the catch.
						if (!Convert.IsDBNull(ReadDataReader["adsplace_status"]))
						{
							AdsPlaces.adsplace_status = Convert.ToByte(ReadDataReader["adsplace_status"].ToString());
						}
						else
						{
							AdsPlaces.adsplace_status = null;
						}
						AdsPlaces.oldData.adsplace_status = AdsPlaces.adsplace_status;
						// Called after the snapshot is filled, so a freshly loaded record starts
						// with no columns marked as changed.
						AdsPlaces.ResetChangesFlags();
					}
					else
					{
						// No matching row is reported as success with a null record. Callers must
						// check for null, not only the return value.
						AdsPlaces = null;
					}
					// The reader is closed only on the success path. The catch block returns
					// without reaching this line.
					ReadDataReader.Close();
					return true;
				}
				catch (Exception ex)
				{
					// In debugMode the message is shown in a blocking MessageBox before the other
					// handling continues.
					if (debugMode)
					{
						MessageBox.Show(ex.Message);
					}
					// When debugExceptionsMode is on, the exception propagates, and neither the
					// null assignment nor the false return below happens.
					if (debugExceptionsMode)
					{
						throw ex;
					}
					AdsPlaces = null;
					return false;
				}
			}
		}

		/// <summary>
		/// Maps every row that matches the condition into a new ClsAdsPlaces, using the same column
		/// rules as GetRecord. A query with no rows yields an empty list and true.
		/// </summary>
		public bool GetRecords(string condition, out ArrayList AdsPlacesRecords)
		{
			// The list exists before the query runs. If a row fails to convert, the method returns
			// false, and the list keeps the rows already added.
			AdsPlacesRecords = new ArrayList();
			ClsAdsPlaces clsAdsPlaces;
			string sqlCommand = "SELECT * FROM [AdsPlaces]";
			sqlCommand = sqlCommand + " WHERE " + condition;
			try
			{
				if (!sqlEngine.ReadData(sqlCommand, out System.Data.SqlClient.SqlDataReader ReadDataReader))
				{
					throw new Exception("Error in Get function");
				}
				// A fresh object is built for each row, so the list never shares instances between
				// rows.
				while (ReadDataReader.Read())
				{
					clsAdsPlaces = new ClsAdsPlaces();
					if (!Convert.IsDBNull(ReadDataReader["adsplace_id"]))
					{
						clsAdsPlaces.adsplace_id = Convert.ToInt64(ReadDataReader["adsplace_id"].ToString());
					}
					else
					{
						clsAdsPlaces.adsplace_id = 0L;
					}
					clsAdsPlaces.oldData.adsplace_id = clsAdsPlaces.adsplace_id;
					if (!Convert.IsDBNull(ReadDataReader["adsplace_ads_id"]))
					{
						clsAdsPlaces.adsplace_ads_id = Convert.ToInt64(ReadDataReader["adsplace_ads_id"].ToString());
					}
					else
					{
						clsAdsPlaces.adsplace_ads_id = null;
					}
					clsAdsPlaces.oldData.adsplace_ads_id = clsAdsPlaces.adsplace_ads_id;
					if (!Convert.IsDBNull(ReadDataReader["adsplace_pl_id"]))
					{
						clsAdsPlaces.adsplace_pl_id = Convert.ToInt64(ReadDataReader["adsplace_pl_id"].ToString());
					}
					else
					{
						clsAdsPlaces.adsplace_pl_id = null;
					}
					clsAdsPlaces.oldData.adsplace_pl_id = clsAdsPlaces.adsplace_pl_id;
					if (!Convert.IsDBNull(ReadDataReader["adsplace_ep_id"]))
					{
						clsAdsPlaces.adsplace_ep_id = Convert.ToInt64(ReadDataReader["adsplace_ep_id"].ToString());
					}
					else
					{
						clsAdsPlaces.adsplace_ep_id = null;
					}
					clsAdsPlaces.oldData.adsplace_ep_id = clsAdsPlaces.adsplace_ep_id;
					if (!Convert.IsDBNull(ReadDataReader["adsplace_market_id"]))
					{
						clsAdsPlaces.adsplace_market_id = Convert.ToInt32(ReadDataReader["adsplace_market_id"].ToString());
					}
					else
					{
						clsAdsPlaces.adsplace_market_id = null;
					}
					clsAdsPlaces.oldData.adsplace_market_id = clsAdsPlaces.adsplace_market_id;
					if (!Convert.IsDBNull(ReadDataReader["adsplace_type_id"]))
					{
						clsAdsPlaces.adsplace_type_id = Convert.ToInt64(ReadDataReader["adsplace_type_id"].ToString());
					}
					else
					{
						clsAdsPlaces.adsplace_type_id = null;
					}
					clsAdsPlaces.oldData.adsplace_type_id = clsAdsPlaces.adsplace_type_id;
					if (!Convert.IsDBNull(ReadDataReader["adsplace_status"]))
					{
						clsAdsPlaces.adsplace_status = Convert.ToByte(ReadDataReader["adsplace_status"].ToString());
					}
					else
					{
						clsAdsPlaces.adsplace_status = null;
					}
					clsAdsPlaces.oldData.adsplace_status = clsAdsPlaces.adsplace_status;
					// Each object has its flags reset before it is added, so a later Update on any
					// list element sends only the fields changed afterwards.
					clsAdsPlaces.ResetChangesFlags();
					AdsPlacesRecords.Add(clsAdsPlaces);
				}
				ReadDataReader.Close();
				return true;
			}
			catch (Exception ex)
			{
				if (debugMode)
				{
					MessageBox.Show(ex.Message);
				}
				if (debugExceptionsMode)
				{
					throw ex;
				}
				// Unlike GetRecord, the out list is not nulled on failure; it stays a (possibly
				// partial) list.
				return false;
			}
		}

		/// <summary>
		/// Same mapping as GetRecords but with no WHERE clause, so every row of [AdsPlaces] is
		/// loaded into memory at once.
		/// </summary>
		public bool GetAll(out ArrayList AdsPlacesRecords)
		{
			AdsPlacesRecords = new ArrayList();
			ClsAdsPlaces clsAdsPlaces;
			string commandText = "SELECT * FROM [AdsPlaces]";
			try
			{
				if (!sqlEngine.ReadData(commandText, out System.Data.SqlClient.SqlDataReader ReadDataReader))
				{
					throw new Exception("Error in Get function");
				}
				while (ReadDataReader.Read())
				{
					clsAdsPlaces = new ClsAdsPlaces();
					if (!Convert.IsDBNull(ReadDataReader["adsplace_id"]))
					{
						clsAdsPlaces.adsplace_id = Convert.ToInt64(ReadDataReader["adsplace_id"].ToString());
					}
					else
					{
						clsAdsPlaces.adsplace_id = 0L;
					}
					clsAdsPlaces.oldData.adsplace_id = clsAdsPlaces.adsplace_id;
					if (!Convert.IsDBNull(ReadDataReader["adsplace_ads_id"]))
					{
						clsAdsPlaces.adsplace_ads_id = Convert.ToInt64(ReadDataReader["adsplace_ads_id"].ToString());
					}
					else
					{
						clsAdsPlaces.adsplace_ads_id = null;
					}
					clsAdsPlaces.oldData.adsplace_ads_id = clsAdsPlaces.adsplace_ads_id;
					if (!Convert.IsDBNull(ReadDataReader["adsplace_pl_id"]))
					{
						clsAdsPlaces.adsplace_pl_id = Convert.ToInt64(ReadDataReader["adsplace_pl_id"].ToString());
					}
					else
					{
						clsAdsPlaces.adsplace_pl_id = null;
					}
					clsAdsPlaces.oldData.adsplace_pl_id = clsAdsPlaces.adsplace_pl_id;
					if (!Convert.IsDBNull(ReadDataReader["adsplace_ep_id"]))
					{
						clsAdsPlaces.adsplace_ep_id = Convert.ToInt64(ReadDataReader["adsplace_ep_id"].ToString());
					}
					else
					{
						clsAdsPlaces.adsplace_ep_id = null;
					}
					clsAdsPlaces.oldData.adsplace_ep_id = clsAdsPlaces.adsplace_ep_id;
					if (!Convert.IsDBNull(ReadDataReader["adsplace_market_id"]))
					{
						clsAdsPlaces.adsplace_market_id = Convert.ToInt32(ReadDataReader["adsplace_market_id"].ToString());
					}
					else
					{
						clsAdsPlaces.adsplace_market_id = null;
					}
					clsAdsPlaces.oldData.adsplace_market_id = clsAdsPlaces.adsplace_market_id;
					if (!Convert.IsDBNull(ReadDataReader["adsplace_type_id"]))
					{
						clsAdsPlaces.adsplace_type_id = Convert.ToInt64(ReadDataReader["adsplace_type_id"].ToString());
					}
					else
					{
						clsAdsPlaces.adsplace_type_id = null;
					}
					clsAdsPlaces.oldData.adsplace_type_id = clsAdsPlaces.adsplace_type_id;
					if (!Convert.IsDBNull(ReadDataReader["adsplace_status"]))
					{
						clsAdsPlaces.adsplace_status = Convert.ToByte(ReadDataReader["adsplace_status"].ToString());
					}
					else
					{
						clsAdsPlaces.adsplace_status = null;
					}
					clsAdsPlaces.oldData.adsplace_status = clsAdsPlaces.adsplace_status;
					clsAdsPlaces.ResetChangesFlags();
					AdsPlacesRecords.Add(clsAdsPlaces);
				}
				ReadDataReader.Close();
				return true;
			}
			catch (Exception ex)
			{
				if (debugMode)
				{
					MessageBox.Show(ex.Message);
				}
				if (debugExceptionsMode)
				{
					throw ex;
				}
				return false;
			}
		}

		/// <summary>
		/// Finds the row whose colName value is the smallest one greater than cmpValue. The
		/// ascending ORDER BY puts that row first, and GetRecord keeps only the first row.
		/// </summary>
		public bool GetNext(string colName, string cmpValue, out ClsAdsPlaces nextRecord)
		{
			// Only cmpValue is escaped, by doubling single quotes (O'Neil becomes 'O''Neil').
			// colName goes into the SQL unchanged and must be a valid column expression. A null
			// cmpValue gives the comparison colName>''.
			return GetRecord(colName + ">'" + cmpValue?.Replace("'", "''") + "' ORDER BY " + colName, out nextRecord);
		}

		/// <summary>
		/// Same as the overload above, with sqlCondition ANDed to the comparison. sqlCondition is
		/// inserted as written, so it needs parentheses if it contains OR, or the AND will bind to
		/// only part of it.
		/// </summary>
		public bool GetNext(string colName, string cmpValue, string sqlCondition, out ClsAdsPlaces nextRecord)
		{
			return GetRecord(colName + ">'" + cmpValue?.Replace("'", "''") + "' AND " + sqlCondition + " ORDER BY " + colName, out nextRecord);
		}

		/// <summary>
		/// Mirror of GetNext: the strict less-than comparison plus DESC ordering puts the nearest
		/// lower value first. For example, with values 10, 20 and 30 and cmpValue 25, the result is
		/// the row with 20.
		/// </summary>
		public bool GetPrevious(string colName, string cmpValue, out ClsAdsPlaces prevRecord)
		{
			return GetRecord(colName + "<'" + cmpValue?.Replace("'", "''") + "' ORDER BY " + colName + " DESC", out prevRecord);
		}

		/// <summary>
		/// As above, with sqlCondition ANDed after the comparison and inserted without escaping.
		/// </summary>
		public bool GetPrevious(string colName, string cmpValue, string sqlCondition, out ClsAdsPlaces prevRecord)
		{
			return GetRecord(colName + "<'" + cmpValue?.Replace("'", "''") + "' AND " + sqlCondition + " ORDER BY " + colName + " DESC", out prevRecord);
		}

		/// <summary>
		/// Returns the row with the lowest colName value. Unlike the other readers, this method has
		/// no try/catch, so exceptions, including the one thrown below, reach the caller.
		/// </summary>
		public bool GetFirst(string colName, out ClsAdsPlaces firstRecord)
		{
			firstRecord = null;
			// A failed query returns false with firstRecord still null. No exception is thrown in
			// that case.
			if (!sqlEngine.ReadData("SELECT * FROM [AdsPlaces] ORDER BY " + colName, out System.Data.SqlClient.SqlDataReader ReadDataReader))
			{
				return false;
			}
			// Hands the open reader to a GetRecord overload that takes a reader. A false result is
			// turned into an exception, and the reader is left open on that path.
			if (!GetRecord(ReadDataReader, out firstRecord))
			{
				throw new Exception("Error in Get function");
			}
			ReadDataReader.Close();
			return true;
		}

		/// <summary>
		/// Same as GetFirst, with the rows filtered by sqlCondition before ordering.
		/// </summary>
		public bool GetFirst(string colName, string sqlCondition, out ClsAdsPlaces firstRecord)
		{
			firstRecord = null;
			if (!sqlEngine.ReadData("SELECT * FROM [AdsPlaces] WHERE " + sqlCondition + " ORDER BY " + colName, out System.Data.SqlClient.SqlDataReader ReadDataReader))
			{
				return false;
			}
			if (!GetRecord(ReadDataReader, out firstRecord))
			{
				throw new Exception("Error in Get function");
			}
			ReadDataReader.Close();
			return true;
		}

		/// <summary>
		/// Orders by colName descending, so the first row read is the one with the highest value.
		/// It follows the same error rules as GetFirst.
		/// </summary>
		public bool GetLast(string colName, out ClsAdsPlaces lastRecord)
		{
			lastRecord = null;
			if (!sqlEngine.ReadData("SELECT * FROM [AdsPlaces] ORDER BY " + colName + " DESC", out System.Data.SqlClient.SqlDataReader ReadDataReader))
			{
				return false;
			}
			if (!GetRecord(ReadDataReader, out lastRecord))
			{
				throw new Exception("Error in Get function");
			}
			ReadDataReader.Close();
			return true;
		}

		/// <summary>
		/// Filtered form of GetLast. sqlCondition goes into the WHERE clause exactly as written.
		/// </summary>
		public bool GetLast(string colName, string sqlCondition, out ClsAdsPlaces lastRecord)
		{
			lastRecord = null;
			if (!sqlEngine.ReadData("SELECT * FROM [AdsPlaces] WHERE " + sqlCondition + " ORDER BY " + colName + " DESC", out System.Data.SqlClient.SqlDataReader ReadDataReader))
			{
				return false;
			}
			if (!GetRecord(ReadDataReader, out lastRecord))
			{
				throw new Exception("Error in Get function");
			}
			ReadDataReader.Close();
			return true;
		}

		/// <summary>
		/// Inserts a row holding only the columns whose *_changed flag is set. Columns left out get
		/// whatever default the table defines. With no flags set, the method returns true and runs
		/// nothing.
		/// </summary>
		public bool Add()
		{
			string sqlCommand;
			string values = "";
			string columns = "";
			ArrayList sqlParameters = new ArrayList();
			try
			{
				// adsplace_id is included only when its flag is set. Otherwise the INSERT omits
				// the column, and the table must supply the key.
				if (adsplace_id_changed)
				{
					columns += "adsplace_id,";
					values = values + "N'" + adsplace_id + "',";
				}
				if (adsplace_ads_id_changed)
				{
					columns += "adsplace_ads_id,";
					// A nullable field with no value is written as the bare keyword null, and a
					// set value is written as a quoted N'' literal. The server converts the
					// literal to the column's type.
					values = values + (adsplace_ads_id.HasValue ? "N'" + adsplace_ads_id + "'" : "null") + ",";
				}
				if (adsplace_pl_id_changed)
				{
					columns += "adsplace_pl_id,";
					values = values + (adsplace_pl_id.HasValue ? "N'" + adsplace_pl_id + "'" : "null") + ",";
				}
				if (adsplace_ep_id_changed)
				{
					columns += "adsplace_ep_id,";
					values = values + (adsplace_ep_id.HasValue ? "N'" + adsplace_ep_id + "'" : "null") + ",";
				}
				if (adsplace_market_id_changed)
				{
					columns += "adsplace_market_id,";
					values = values + (adsplace_market_id.HasValue ? "N'" + adsplace_market_id + "'" : "null") + ",";
				}
				if (adsplace_type_id_changed)
				{
					columns += "adsplace_type_id,";
					values = values + (adsplace_type_id.HasValue ? "N'" + adsplace_type_id + "'" : "null") + ",";
				}
				if (adsplace_status_changed)
				{
					columns += "adsplace_status,";
					values = values + (adsplace_status.HasValue ? "N'" + adsplace_status + "'" : "null") + ",";
				}
				// Nothing changed means there is nothing to insert. This counts as success, and
				// the snapshot and flags are left untouched.
				if (columns == "")
				{
					return true;
				}
				// Both lists end in a comma, and one character is dropped from each. For example,
				// with ads_id 7 and status null changed, the result is columns
				// "adsplace_ads_id,adsplace_status" and values "N'7',null".
				columns = columns.Substring(0, columns.Length - 1);
				values = values.Substring(0, values.Length - 1);
				sqlCommand = "INSERT INTO [AdsPlaces] (" + columns + ") VALUES (" + values + ")";
				// The parameter-list overload of NonQueryCommand is chosen only when sqlParameters
				// has entries. Otherwise the statement runs as plain text.
				if (sqlParameters.Count == 0)
				{
					if (!sqlEngine.NonQueryCommand(sqlCommand))
					{
						throw new Exception("Error in Add function, can not execute sql statement");
					}
				}
				else if (!sqlEngine.NonQueryCommand(sqlCommand, sqlParameters))
				{
					throw new Exception("Error in Add function, can not execute sql statement");
				}
				// The snapshot is refreshed only after the INSERT has succeeded. A failed insert
				// leaves both the snapshot and the flags as they were.
				oldData.adsplace_id = adsplace_id;
				oldData.adsplace_ads_id = adsplace_ads_id;
				oldData.adsplace_pl_id = adsplace_pl_id;
				oldData.adsplace_ep_id = adsplace_ep_id;
				oldData.adsplace_market_id = adsplace_market_id;
				oldData.adsplace_type_id = adsplace_type_id;
				oldData.adsplace_status = adsplace_status;
				ResetChangesFlags();
				// Replication is attempted after the local write has committed, and it receives
				// the same statement text. Its result does not change the return value.
				if (ClsFenmevik.replicationActive && replicationActive)
				{
					if (sqlParameters.Count == 0)
					{
						Replicate(sqlCommand);
					}
					else
					{
						Replicate(sqlCommand, sqlParameters);
					}
				}
				return true;
			}
			catch (Exception ex)
			{
				if (debugMode)
				{
					MessageBox.Show(ex.Message);
				}
				if (debugExceptionsMode)
				{
					throw ex;
				}
				return false;
			}
		}

		/// <summary>
		/// Builds the same INSERT as Add but does not run it. The statement goes into transactions,
		/// and its parameter list goes into parameters at the same index. The two lists must stay
		/// aligned, because entry i of one belongs to entry i of the other.
		/// </summary>
		public bool AddSqlCommands(ref ArrayList transactions, ref ArrayList parameters)
		{
			string sqlCommand;
			string values = "";
			string columns = "";
			ArrayList sqlParameters = new ArrayList();
			try
			{
				if (adsplace_id_changed)
				{
					columns += "adsplace_id,";
					values = values + "N'" + adsplace_id + "',";
				}
				if (adsplace_ads_id_changed)
				{
					columns += "adsplace_ads_id,";
					values = values + (adsplace_ads_id.HasValue ? "N'" + adsplace_ads_id + "'" : "null") + ",";
				}
				if (adsplace_pl_id_changed)
				{
					columns += "adsplace_pl_id,";
					values = values + (adsplace_pl_id.HasValue ? "N'" + adsplace_pl_id + "'" : "null") + ",";
				}
				if (adsplace_ep_id_changed)
				{
					columns += "adsplace_ep_id,";
					values = values + (adsplace_ep_id.HasValue ? "N'" + adsplace_ep_id + "'" : "null") + ",";
				}
				if (adsplace_market_id_changed)
				{
					columns += "adsplace_market_id,";
					values = values + (adsplace_market_id.HasValue ? "N'" + adsplace_market_id + "'" : "null") + ",";
				}
				if (adsplace_type_id_changed)
				{
					columns += "adsplace_type_id,";
					values = values + (adsplace_type_id.HasValue ? "N'" + adsplace_type_id + "'" : "null") + ",";
				}
				if (adsplace_status_changed)
				{
					columns += "adsplace_status,";
					values = values + (adsplace_status.HasValue ? "N'" + adsplace_status + "'" : "null") + ",";
				}
				if (columns == "")
				{
					return true;
				}
				columns = columns.Substring(0, columns.Length - 1);
				values = values.Substring(0, values.Length - 1);
				sqlCommand = "INSERT INTO [AdsPlaces] (" + columns + ") VALUES (" + values + ")";
				// The command and its parameter list are added together, one entry each, which
				// keeps the two lists aligned even when the parameter list is empty.
				transactions.Add(sqlCommand);
				parameters.Add(sqlParameters);
				// The snapshot and flags are updated at queue time, before the caller runs the
				// statements. If the batch later fails, the object already reports its values as
				// saved.
				oldData.adsplace_id = adsplace_id;
				oldData.adsplace_ads_id = adsplace_ads_id;
				oldData.adsplace_pl_id = adsplace_pl_id;
				oldData.adsplace_ep_id = adsplace_ep_id;
				oldData.adsplace_market_id = adsplace_market_id;
				oldData.adsplace_type_id = adsplace_type_id;
				oldData.adsplace_status = adsplace_status;
				ResetChangesFlags();
				// Replication statements are handed to ReplicateSqlCommands with the same two
				// lists, after the local statement. Any statements it adds follow the local INSERT
				// in the batch order.
				if (ClsFenmevik.replicationActive && replicationActive)
				{
					if (sqlParameters.Count == 0)
					{
						ReplicateSqlCommands(sqlCommand, ref transactions, ref parameters);
					}
					else
					{
						ReplicateSqlCommands(sqlCommand, sqlParameters, ref transactions, ref parameters);
					}
				}
				return true;
			}
			catch (Exception ex)
			{
				if (debugMode)
				{
					MessageBox.Show(ex.Message);
				}
				if (debugExceptionsMode)
				{
					throw ex;
				}
				return false;
			}
		}

		/// <summary>
		/// Deletes the row whose adsplace_id equals this object's current adsplace_id field. An id
		/// of 0, as on a record that was never loaded, targets a row with id 0.
		/// </summary>
		public bool Delete()
		{
			// The WHERE clause is built as key conditions, each followed by " AND ". Removing the
			// trailing five characters leaves, for example, "DELETE FROM [AdsPlaces] WHERE
			// adsplace_id='42'".
			string sqlCommand = "DELETE FROM [AdsPlaces] WHERE adsplace_id='" + adsplace_id + "' AND ";
			sqlCommand = sqlCommand.Substring(0, sqlCommand.Length - 5);
			try
			{
				// No affected-row check is made here, so deleting an id that matches nothing is
				// reported as success, provided NonQueryCommand returns true.
				if (!sqlEngine.NonQueryCommand(sqlCommand))
				{
					throw new Exception("Error in Delete function");
				}
				// Flags are reset, but the snapshot is left as it was, so the object still holds
				// the deleted row's values.
				ResetChangesFlags();
				if (ClsFenmevik.replicationActive && replicationActive)
				{
					Replicate(sqlCommand);
				}
				return true;
			}
			catch (Exception ex)
			{
				if (debugMode)
				{
					MessageBox.Show(ex.Message);
				}
				if (debugExceptionsMode)
				{
					throw ex;
				}
				return false;
			}
		}

		/// <summary>
		/// Queues the same DELETE as Delete instead of running it. Unlike Delete, it does not reset
		/// the change flags.
		/// </summary>
		public bool DeleteSqlCommands(ref ArrayList transactions, ref ArrayList parameters)
		{
			string transaction = "DELETE FROM [AdsPlaces] WHERE adsplace_id='" + adsplace_id + "' AND ";
			transaction = transaction.Substring(0, transaction.Length - 5);
			try
			{
				transactions.Add(transaction);
				// An empty parameter list is added so that parameters stays index-aligned with
				// transactions.
				parameters.Add(new ArrayList());
				if (ClsFenmevik.replicationActive && replicationActive)
				{
					ReplicateSqlCommands(transaction, ref transactions, ref parameters);
				}
				return true;
			}
			catch (Exception ex)
			{
				if (debugMode)
				{
					MessageBox.Show(ex.Message);
				}
				if (debugExceptionsMode)
				{
					throw ex;
				}
				return false;
			}
		}

		/// <summary>
		/// Updates only the columns whose *_changed flag is set. New values come from the df_
		/// members, and the row is matched by df_adsplace_id. With no flags set, nothing runs and
		/// the method returns true.
		/// </summary>
		public bool Update()
		{
			string commandText = "UPDATE [AdsPlaces] SET ";
			ArrayList sqlParameters = new ArrayList();
			try
			{
				string setClause = "";
				// When adsplace_id itself is flagged, both the SET value and the WHERE key come
				// from df_adsplace_id.
				if (adsplace_id_changed)
				{
					setClause = setClause + "adsplace_id=N'" + df_adsplace_id + "',";
				}
				// A nullable column with no value is written as "column=null". Otherwise it is
				// written as a quoted literal, for example adsplace_ads_id=N'7'.
				if (adsplace_ads_id_changed)
				{
					if (!df_adsplace_ads_id.HasValue)
					{
						setClause += "adsplace_ads_id=null,";
					}
					else
					{
						setClause += "adsplace_ads_id=N'" + df_adsplace_ads_id.ToString() + "',";
					}
				}
				if (adsplace_pl_id_changed)
				{
					if (!df_adsplace_pl_id.HasValue)
					{
						setClause += "adsplace_pl_id=null,";
					}
					else
					{
						setClause += "adsplace_pl_id=N'" + df_adsplace_pl_id.ToString() + "',";
					}
				}
				if (adsplace_ep_id_changed)
				{
					if (!df_adsplace_ep_id.HasValue)
					{
						setClause += "adsplace_ep_id=null,";
					}
					else
					{
						setClause += "adsplace_ep_id=N'" + df_adsplace_ep_id.ToString() + "',";
					}
				}
				if (adsplace_market_id_changed)
				{
					if (!df_adsplace_market_id.HasValue)
					{
						setClause += "adsplace_market_id=null,";
					}
					else
					{
						setClause += "adsplace_market_id=N'" + df_adsplace_market_id.ToString() + "',";
					}
				}
				if (adsplace_type_id_changed)
				{
					if (!df_adsplace_type_id.HasValue)
					{
						setClause += "adsplace_type_id=null,";
					}
					else
					{
						setClause += "adsplace_type_id=N'" + df_adsplace_type_id.ToString() + "',";
					}
				}
				if (adsplace_status_changed)
				{
					if (!df_adsplace_status.HasValue)
					{
						setClause += "adsplace_status=null,";
					}
					else
					{
						setClause += "adsplace_status=N'" + df_adsplace_status.ToString() + "',";
					}
				}
				// An empty SET list would make an invalid UPDATE, so having no changes returns
				// early as success.
				if (setClause == "")
				{
					return true;
				}
				commandText += setClause;
				// Every SET item ends in a comma, so this check always removes the last one. For
				// example, "SET adsplace_ads_id=null,adsplace_status=N'3'" follows when those two
				// columns are flagged.
				if (commandText[commandText.Length - 1] == ',')
				{
					commandText = commandText.Substring(0, commandText.Length - 1);
				}
				string whereClause = " WHERE ";
				// Same " AND " trimming as in Delete. The result is " WHERE adsplace_id='42'" for
				// df_adsplace_id 42.
				whereClause = whereClause + "adsplace_id='" + df_adsplace_id + "' AND ";
				whereClause = whereClause.Substring(0, whereClause.Length - 5);
				commandText += whereClause;
				if (sqlParameters.Count == 0)
				{
					if (!sqlEngine.NonQueryCommand(commandText))
					{
						throw new Exception("Error in Update function");
					}
				}
				else if (!sqlEngine.NonQueryCommand(commandText, sqlParameters))
				{
					throw new Exception("Error in Update function");
				}
				// After the UPDATE succeeds, the snapshot is taken from the plain fields, not from
				// the df_ members used in the SQL, and then the flags are cleared.
				oldData.adsplace_id = adsplace_id;
				oldData.adsplace_ads_id = adsplace_ads_id;
				oldData.adsplace_pl_id = adsplace_pl_id;
				oldData.adsplace_ep_id = adsplace_ep_id;
				oldData.adsplace_market_id = adsplace_market_id;
				oldData.adsplace_type_id = adsplace_type_id;
				oldData.adsplace_status = adsplace_status;
				ResetChangesFlags();
				// Replication runs only after a successful local UPDATE and receives the identical
				// command text.
				if (ClsFenmevik.replicationActive && replicationActive)
				{
					if (sqlParameters.Count == 0)
					{
						Replicate(commandText);
					}
					else
					{
						Replicate(commandText, sqlParameters);
					}
				}
				return true;
			}
			catch (Exception ex)
			{
				if (debugMode)
				{
					MessageBox.Show(ex.Message);
				}
				if (debugExceptionsMode)
				{
					throw ex;
				}
				return false;
			}
		}

		/// <summary>
		/// Builds the same UPDATE as Update and queues it, with its parameter list, at matching
		/// positions in the two caller-owned lists instead of executing it.
		/// </summary>
		public bool UpdateSqlCommands(ref ArrayList transactions, ref ArrayList parameters)
		{
			string sqlCommand = "UPDATE [AdsPlaces] SET ";
			ArrayList sqlParameters = new ArrayList();
			try
			{
				string setClause = "";
				if (adsplace_id_changed)
				{
					setClause = setClause + "adsplace_id=N'" + df_adsplace_id + "',";
				}
				if (adsplace_ads_id_changed)
				{
					if (!df_adsplace_ads_id.HasValue)
					{
						setClause += "adsplace_ads_id=null,";
					}
					else
					{
						setClause += "adsplace_ads_id=N'" + df_adsplace_ads_id.ToString() + "',";
					}
				}
				if (adsplace_pl_id_changed)
				{
					if (!df_adsplace_pl_id.HasValue)
					{
						setClause += "adsplace_pl_id=null,";
					}
					else
					{
						setClause += "adsplace_pl_id=N'" + df_adsplace_pl_id.ToString() + "',";
					}
				}
				if (adsplace_ep_id_changed)
				{
					if (!df_adsplace_ep_id.HasValue)
					{
						setClause += "adsplace_ep_id=null,";
					}
					else
					{
						setClause += "adsplace_ep_id=N'" + df_adsplace_ep_id.ToString() + "',";
					}
				}
				if (adsplace_market_id_changed)
				{
					if (!df_adsplace_market_id.HasValue)
					{
						setClause += "adsplace_market_id=null,";
					}
					else
					{
						setClause += "adsplace_market_id=N'" + df_adsplace_market_id.ToString() + "',";
					}
				}
				if (adsplace_type_id_changed)
				{
					if (!df_adsplace_type_id.HasValue)
					{
						setClause += "adsplace_type_id=null,";
					}
					else
					{
						setClause += "adsplace_type_id=N'" + df_adsplace_type_id.ToString() + "',";
					}
				}
				if (adsplace_status_changed)
				{
					if (!df_adsplace_status.HasValue)
					{
						setClause += "adsplace_status=null,";
					}
					else
					{
						setClause += "adsplace_status=N'" + df_adsplace_status.ToString() + "',";
					}
				}
				if (setClause == "")
				{
					return true;
				}
				sqlCommand += setClause;
				if (sqlCommand[sqlCommand.Length - 1] == ',')
				{
					sqlCommand = sqlCommand.Substring(0, sqlCommand.Length - 1);
				}
				string whereClause = " WHERE ";
				whereClause = whereClause + "adsplace_id='" + df_adsplace_id + "' AND ";
				whereClause = whereClause.Substring(0, whereClause.Length - 5);
				sqlCommand += whereClause;
				// The statement and its parameter list are appended as a pair. Callers that run
				// the batch must walk both lists with the same index.
				transactions.Add(sqlCommand);
				parameters.Add(sqlParameters);
				// The snapshot and flags change as soon as the statement is queued. A batch that
				// later fails will not restore the change flags.
				oldData.adsplace_id = adsplace_id;
				oldData.adsplace_ads_id = adsplace_ads_id;
				oldData.adsplace_pl_id = adsplace_pl_id;
				oldData.adsplace_ep_id = adsplace_ep_id;
				oldData.adsplace_market_id = adsplace_market_id;
				oldData.adsplace_type_id = adsplace_type_id;
				oldData.adsplace_status = adsplace_status;
				ResetChangesFlags();
				// Any replication statements are appended after this UPDATE, so they appear later
				// in the same batch.
				if (ClsFenmevik.replicationActive && replicationActive)
				{
					if (sqlParameters.Count == 0)
					{
						ReplicateSqlCommands(sqlCommand, ref transactions, ref parameters);
					}
					else
					{
						ReplicateSqlCommands(sqlCommand, sqlParameters, ref transactions, ref parameters);
					}
				}
				return true;
			}
			catch (Exception ex)
			{
				if (debugMode)
				{
					MessageBox.Show(ex.Message);
				}
				if (debugExceptionsMode)
				{
					throw ex;
				}
				return false;
			}
		}
	}
}
