/*
 * Loads, inserts and deletes rows of the multiple_price_instashop table for the nested record
 * class, whose three key columns are mpi_p_id, mpi_market_Location_id and mpi_market_id. Reads
 * build SQL text and fetch rows through an SqlEngine reader. Each column is copied into the
 * record's properties and into the oldData snapshot, then ResetChangesFlags runs. Add builds an
 * INSERT from only the columns whose change flag is set, while the SqlCommands variants append
 * their SQL to caller-owned lists instead of running it. Writes are replicated only when both the
 * static ClsFenmevik.replicationActive and the instance replicationActive are true, and most
 * methods turn errors into a false result, with debugMode showing a message box and
 * debugExceptionsMode rethrowing.
 */
using System;
using System.Collections;
using System.Globalization;
using System.Data.SqlClient;
using System.Windows.Forms;
using GenericDBEngine;

public static partial class ClsFenmevik
{
		public partial class ClsMultiple_price_instashop
		{

			/// <summary>
			/// Reloads this object from the row whose key matches the df_ key fields, overwriting
			/// both the current values and the oldData snapshot. It returns false when the row is
			/// missing or the read fails, unless debugExceptionsMode rethrows the exception.
			/// </summary>
			public bool GetRecord()
			{//Get Current Record
			

				string condition;
				condition = " WHERE ";
				
				condition = condition + "mpi_p_id='" + df_mpi_p_id.ToString() + "' AND ";
				condition = condition + "mpi_market_Location_id='" + df_mpi_market_Location_id.ToString() + "' AND ";
				condition = condition + "mpi_market_id='" + df_mpi_market_id.ToString() + "' AND ";
				// Every clause ends in " AND ", which is five characters, so cutting five leaves a
				// valid condition. For example, df_ keys 1, 2 and 3 give " WHERE mpi_p_id='1' AND
				// mpi_market_Location_id='2' AND mpi_market_id='3'".
				condition = condition.Substring(0, condition.Length - 5); // to remove the last " AND"

				string query;
				// The condition begins with a space, so it can be appended straight after the
				// bracketed table name.
				query = "SELECT * FROM [multiple_price_instashop]" + condition;

				try
				{
					// A fresh engine is built from connectionString here, whereas GetRecords,
					// GetAll and the write methods use the sqlEngine field.
					SqlEngine sqlEngine = new SqlEngine(connectionString);
					SqlDataReader sqlReader;
					if (sqlEngine.ReadData(query, out sqlReader) == false) throw new Exception("Error in Get function");
					// Only the first row read is used. When there is none, the reader is closed
					// and "Record not found" is thrown, and the catch below turns that into a
					// false result.
					if (sqlReader.Read())
					{
						// Each column is tested for DBNull first: the three key columns fall back
						// to 0 and the nullable columns fall back to null. Non-null values are
						// converted through their string form.
						if (Convert.IsDBNull(sqlReader["mpi_p_id"]) == false) mpi_p_id = Convert.ToInt32(sqlReader["mpi_p_id"].ToString()); else mpi_p_id = 0;
						// Each loaded value is mirrored into oldData, so the snapshot holds the
						// row exactly as read from the database.
						oldData.mpi_p_id = mpi_p_id;
						if (Convert.IsDBNull(sqlReader["mpi_market_Location_id"]) == false) mpi_market_Location_id = Convert.ToInt32(sqlReader["mpi_market_Location_id"].ToString()); else mpi_market_Location_id = 0;
						oldData.mpi_market_Location_id = mpi_market_Location_id;
						if (Convert.IsDBNull(sqlReader["mpi_market_id"]) == false) mpi_market_id = Convert.ToInt32(sqlReader["mpi_market_id"].ToString()); else mpi_market_id = 0;
						oldData.mpi_market_id = mpi_market_id;
						if (Convert.IsDBNull(sqlReader["mpi_p_price"]) == false) mpi_p_price = Convert.ToDecimal(sqlReader["mpi_p_price"].ToString()); else mpi_p_price = null;
						oldData.mpi_p_price = mpi_p_price;
						if (Convert.IsDBNull(sqlReader["mpi_Creation_date"]) == false) mpi_Creation_date = Convert.ToDateTime(sqlReader["mpi_Creation_date"].ToString()); else mpi_Creation_date = null;
						oldData.mpi_Creation_date = mpi_Creation_date;
						if (Convert.IsDBNull(sqlReader["mpi_Last_updatedate"]) == false) mpi_Last_updatedate = Convert.ToDateTime(sqlReader["mpi_Last_updatedate"].ToString()); else mpi_Last_updatedate = null;
						oldData.mpi_Last_updatedate = mpi_Last_updatedate;
						if (Convert.IsDBNull(sqlReader["mpi_discount_price"]) == false) mpi_discount_price = Convert.ToDecimal(sqlReader["mpi_discount_price"].ToString()); else mpi_discount_price = null;
						oldData.mpi_discount_price = mpi_discount_price;
						if (Convert.IsDBNull(sqlReader["mpi_status"]) == false) mpi_status = Convert.ToByte(sqlReader["mpi_status"].ToString()); else mpi_status = null;
						oldData.mpi_status = mpi_status;
						// Runs only after all eight columns and their snapshot copies are
						// assigned.
						ResetChangesFlags();
					}
					else { sqlReader.Close(); throw new Exception("Record not found"); }
					sqlReader.Close();
					// Reached only when a row was found and copied.
					return true;
				}
				catch (Exception ex)
				{
					// In debugMode the error text is shown to the user before any rethrow or false
					// result.
					if (debugMode) { MessageBox.Show(ex.Message); }
					// With debugExceptionsMode on, the caller receives the exception instead of a
					// false return.
					if (debugExceptionsMode) throw ex;

				}
				// Reached only after an exception was caught and not rethrown.
				return false;


			}

			/// <summary>
			/// Works like the parameterless GetRecord, but loads into a new object built from the
			/// df_ key fields and leaves this instance untouched. A missing row is not an error
			/// here: the out value becomes null and the method still returns true, so callers must
			/// test both the result and the object.
			/// </summary>
			public bool GetRecord(out ClsMultiple_price_instashop multiple_price_instashop)
			{//Get Specific Record


				string condition;
				condition = " WHERE ";
			
				condition = condition + "mpi_p_id='" + df_mpi_p_id.ToString() + "' AND ";
				condition = condition + "mpi_market_Location_id='" + df_mpi_market_Location_id.ToString() + "' AND ";
				condition = condition + "mpi_market_id='" + df_mpi_market_id.ToString() + "' AND ";
				condition = condition.Substring(0, condition.Length - 5); // to remove the last " AND"

				// The object is created before the query so the out parameter always has a value.
				// It is replaced with null when no row is found or an exception is caught.
				multiple_price_instashop = new ClsMultiple_price_instashop(df_mpi_p_id, df_mpi_market_Location_id, df_mpi_market_id);

				string query;
				query = "SELECT * FROM [multiple_price_instashop]" + condition;
				try
				{
					SqlEngine sqlEngine = new SqlEngine(connectionString);
					SqlDataReader sqlReader;
					if (sqlEngine.ReadData(query, out sqlReader) == false) throw new Exception("Error in Get function");
					// If no row matches, the else branch sets the out object to null while the
					// method still reaches return true below.
					if (sqlReader.Read())
					{
						if (Convert.IsDBNull(sqlReader["mpi_p_id"]) == false) multiple_price_instashop.mpi_p_id = Convert.ToInt32(sqlReader["mpi_p_id"].ToString()); else multiple_price_instashop.mpi_p_id = 0;
						multiple_price_instashop.oldData.mpi_p_id = multiple_price_instashop.mpi_p_id;
						if (Convert.IsDBNull(sqlReader["mpi_market_Location_id"]) == false) multiple_price_instashop.mpi_market_Location_id = Convert.ToInt32(sqlReader["mpi_market_Location_id"].ToString()); else multiple_price_instashop.mpi_market_Location_id = 0;
						multiple_price_instashop.oldData.mpi_market_Location_id = multiple_price_instashop.mpi_market_Location_id;
						if (Convert.IsDBNull(sqlReader["mpi_market_id"]) == false) multiple_price_instashop.mpi_market_id = Convert.ToInt32(sqlReader["mpi_market_id"].ToString()); else multiple_price_instashop.mpi_market_id = 0;
						multiple_price_instashop.oldData.mpi_market_id = multiple_price_instashop.mpi_market_id;
						if (Convert.IsDBNull(sqlReader["mpi_p_price"]) == false) multiple_price_instashop.mpi_p_price = Convert.ToDecimal(sqlReader["mpi_p_price"].ToString()); else multiple_price_instashop.mpi_p_price = null;
						multiple_price_instashop.oldData.mpi_p_price = multiple_price_instashop.mpi_p_price;
						if (Convert.IsDBNull(sqlReader["mpi_Creation_date"]) == false) multiple_price_instashop.mpi_Creation_date = Convert.ToDateTime(sqlReader["mpi_Creation_date"].ToString()); else multiple_price_instashop.mpi_Creation_date = null;
						multiple_price_instashop.oldData.mpi_Creation_date = multiple_price_instashop.mpi_Creation_date;
						if (Convert.IsDBNull(sqlReader["mpi_Last_updatedate"]) == false) multiple_price_instashop.mpi_Last_updatedate = Convert.ToDateTime(sqlReader["mpi_Last_updatedate"].ToString()); else multiple_price_instashop.mpi_Last_updatedate = null;
						multiple_price_instashop.oldData.mpi_Last_updatedate = multiple_price_instashop.mpi_Last_updatedate;
						if (Convert.IsDBNull(sqlReader["mpi_discount_price"]) == false) multiple_price_instashop.mpi_discount_price = Convert.ToDecimal(sqlReader["mpi_discount_price"].ToString()); else multiple_price_instashop.mpi_discount_price = null;
						multiple_price_instashop.oldData.mpi_discount_price = multiple_price_instashop.mpi_discount_price;
						if (Convert.IsDBNull(sqlReader["mpi_status"]) == false) multiple_price_instashop.mpi_status = Convert.ToByte(sqlReader["mpi_status"].ToString()); else multiple_price_instashop.mpi_status = null;
						multiple_price_instashop.oldData.mpi_status = multiple_price_instashop.mpi_status;
						multiple_price_instashop.ResetChangesFlags();
					}
					else multiple_price_instashop = null;
					sqlReader.Close();
					return true;
				}
				catch (Exception ex)
				{
					if (debugMode) { MessageBox.Show(ex.Message); }
					if (debugExceptionsMode) throw ex;

				}
				// The out parameter must be assigned on every path; on failure the caller gets
				// null together with false.
				multiple_price_instashop = null;
				return false;
			}

			/// <summary>
			/// Returns every row matching the caller's condition, one new object per row, in the
			/// order the reader yields them. The condition text is inserted verbatim after WHERE,
			/// so it must be a complete predicate, for example "mpi_market_id='3'".
			/// </summary>
			public bool GetRecords(string condition, out ArrayList multiple_price_instashopRecords)
			{//Get Records
				// The list is created first, so callers get an empty list rather than null when no
				// rows match or the query fails.
				multiple_price_instashopRecords = new ArrayList();

				ClsMultiple_price_instashop multiple_price_instashop;

				string query;
				query = "SELECT * FROM [multiple_price_instashop]";
				query = query + " WHERE " + condition;
				try
				{
					SqlDataReader sqlReader;
					// The sqlEngine field is used here, not a new engine built from
					// connectionString.
					if (sqlEngine.ReadData(query, out sqlReader) == false) throw new Exception("Error in Get function");
					while (sqlReader.Read())
					{

						// The parameterless constructor is used, so every key value on the object
						// comes only from the row.
						multiple_price_instashop = new ClsMultiple_price_instashop();
						if (Convert.IsDBNull(sqlReader["mpi_p_id"]) == false) multiple_price_instashop.mpi_p_id = Convert.ToInt32(sqlReader["mpi_p_id"].ToString()); else multiple_price_instashop.mpi_p_id = 0;
						multiple_price_instashop.oldData.mpi_p_id = multiple_price_instashop.mpi_p_id;
						if (Convert.IsDBNull(sqlReader["mpi_market_Location_id"]) == false) multiple_price_instashop.mpi_market_Location_id = Convert.ToInt32(sqlReader["mpi_market_Location_id"].ToString()); else multiple_price_instashop.mpi_market_Location_id = 0;
						multiple_price_instashop.oldData.mpi_market_Location_id = multiple_price_instashop.mpi_market_Location_id;
						if (Convert.IsDBNull(sqlReader["mpi_market_id"]) == false) multiple_price_instashop.mpi_market_id = Convert.ToInt32(sqlReader["mpi_market_id"].ToString()); else multiple_price_instashop.mpi_market_id = 0;
						multiple_price_instashop.oldData.mpi_market_id = multiple_price_instashop.mpi_market_id;
						if (Convert.IsDBNull(sqlReader["mpi_p_price"]) == false) multiple_price_instashop.mpi_p_price = Convert.ToDecimal(sqlReader["mpi_p_price"].ToString()); else multiple_price_instashop.mpi_p_price = null;
						multiple_price_instashop.oldData.mpi_p_price = multiple_price_instashop.mpi_p_price;
						if (Convert.IsDBNull(sqlReader["mpi_Creation_date"]) == false) multiple_price_instashop.mpi_Creation_date = Convert.ToDateTime(sqlReader["mpi_Creation_date"].ToString()); else multiple_price_instashop.mpi_Creation_date = null;
						multiple_price_instashop.oldData.mpi_Creation_date = multiple_price_instashop.mpi_Creation_date;
						if (Convert.IsDBNull(sqlReader["mpi_Last_updatedate"]) == false) multiple_price_instashop.mpi_Last_updatedate = Convert.ToDateTime(sqlReader["mpi_Last_updatedate"].ToString()); else multiple_price_instashop.mpi_Last_updatedate = null;
						multiple_price_instashop.oldData.mpi_Last_updatedate = multiple_price_instashop.mpi_Last_updatedate;
						if (Convert.IsDBNull(sqlReader["mpi_discount_price"]) == false) multiple_price_instashop.mpi_discount_price = Convert.ToDecimal(sqlReader["mpi_discount_price"].ToString()); else multiple_price_instashop.mpi_discount_price = null;
						multiple_price_instashop.oldData.mpi_discount_price = multiple_price_instashop.mpi_discount_price;
						if (Convert.IsDBNull(sqlReader["mpi_status"]) == false) multiple_price_instashop.mpi_status = Convert.ToByte(sqlReader["mpi_status"].ToString()); else multiple_price_instashop.mpi_status = null;
						multiple_price_instashop.oldData.mpi_status = multiple_price_instashop.mpi_status;
						multiple_price_instashop.ResetChangesFlags();
						// Each object is added only after its snapshot is filled and
						// ResetChangesFlags has run.
						multiple_price_instashopRecords.Add(multiple_price_instashop);
					}
					sqlReader.Close();
					return true;
				}
				catch (Exception ex)
				{
					if (debugMode) { MessageBox.Show(ex.Message); }
					if (debugExceptionsMode) throw ex;

				}
				return false;
			}

			/// <summary>
			/// Same steps as GetRecords but with no WHERE clause, so it loads the whole table. An
			/// empty table gives an empty list and true.
			/// </summary>
			public bool GetAll(out ArrayList multiple_price_instashopRecords)
			{//Get All Records
				multiple_price_instashopRecords = new ArrayList();

				ClsMultiple_price_instashop multiple_price_instashop;

				string query;
				query = "SELECT * FROM [multiple_price_instashop]";
				try
				{
					SqlDataReader sqlReader;
					if (sqlEngine.ReadData(query, out sqlReader) == false) throw new Exception("Error in Get function");
					while (sqlReader.Read())
					{
						multiple_price_instashop = new ClsMultiple_price_instashop();
						if (Convert.IsDBNull(sqlReader["mpi_p_id"]) == false) multiple_price_instashop.mpi_p_id = Convert.ToInt32(sqlReader["mpi_p_id"].ToString()); else multiple_price_instashop.mpi_p_id = 0;
						multiple_price_instashop.oldData.mpi_p_id = multiple_price_instashop.mpi_p_id;
						if (Convert.IsDBNull(sqlReader["mpi_market_Location_id"]) == false) multiple_price_instashop.mpi_market_Location_id = Convert.ToInt32(sqlReader["mpi_market_Location_id"].ToString()); else multiple_price_instashop.mpi_market_Location_id = 0;
						multiple_price_instashop.oldData.mpi_market_Location_id = multiple_price_instashop.mpi_market_Location_id;
						if (Convert.IsDBNull(sqlReader["mpi_market_id"]) == false) multiple_price_instashop.mpi_market_id = Convert.ToInt32(sqlReader["mpi_market_id"].ToString()); else multiple_price_instashop.mpi_market_id = 0;
						multiple_price_instashop.oldData.mpi_market_id = multiple_price_instashop.mpi_market_id;
						if (Convert.IsDBNull(sqlReader["mpi_p_price"]) == false) multiple_price_instashop.mpi_p_price = Convert.ToDecimal(sqlReader["mpi_p_price"].ToString()); else multiple_price_instashop.mpi_p_price = null;
						multiple_price_instashop.oldData.mpi_p_price = multiple_price_instashop.mpi_p_price;
						if (Convert.IsDBNull(sqlReader["mpi_Creation_date"]) == false) multiple_price_instashop.mpi_Creation_date = Convert.ToDateTime(sqlReader["mpi_Creation_date"].ToString()); else multiple_price_instashop.mpi_Creation_date = null;
						multiple_price_instashop.oldData.mpi_Creation_date = multiple_price_instashop.mpi_Creation_date;
						if (Convert.IsDBNull(sqlReader["mpi_Last_updatedate"]) == false) multiple_price_instashop.mpi_Last_updatedate = Convert.ToDateTime(sqlReader["mpi_Last_updatedate"].ToString()); else multiple_price_instashop.mpi_Last_updatedate = null;
						multiple_price_instashop.oldData.mpi_Last_updatedate = multiple_price_instashop.mpi_Last_updatedate;
						if (Convert.IsDBNull(sqlReader["mpi_discount_price"]) == false) multiple_price_instashop.mpi_discount_price = Convert.ToDecimal(sqlReader["mpi_discount_price"].ToString()); else multiple_price_instashop.mpi_discount_price = null;
						multiple_price_instashop.oldData.mpi_discount_price = multiple_price_instashop.mpi_discount_price;
						if (Convert.IsDBNull(sqlReader["mpi_status"]) == false) multiple_price_instashop.mpi_status = Convert.ToByte(sqlReader["mpi_status"].ToString()); else multiple_price_instashop.mpi_status = null;
						multiple_price_instashop.oldData.mpi_status = multiple_price_instashop.mpi_status;
						multiple_price_instashop.ResetChangesFlags();
						multiple_price_instashopRecords.Add(multiple_price_instashop);
					}
					sqlReader.Close();
					return true;
				}
				catch (Exception ex)
				{
					if (debugMode) { MessageBox.Show(ex.Message); }
					if (debugExceptionsMode) throw ex;

				}
				return false;
			}

			/// <summary>
			/// Finds the record after cmpValue in colName order. It builds "colName&gt;'cmpValue'
			/// ORDER BY colName" and hands it to the GetRecord overload that takes a condition
			/// string. For example, colName "mpi_p_id" and cmpValue "10" produce "mpi_p_id&gt;'10'
			/// ORDER BY mpi_p_id".
			/// </summary>
			public bool GetNext(string colName, string cmpValue, out ClsMultiple_price_instashop nextRecord)
			{//Get Next Record
				return GetRecord(colName + ">'" + cmpValue + "' ORDER BY " + colName
					, out nextRecord);
			}

			/// <summary>
			/// Same as the previous overload, but ANDs the caller's extra condition before the
			/// ORDER BY. Because ORDER BY is appended after it, sqlCondition must not carry its own
			/// ORDER BY clause.
			/// </summary>
			public bool GetNext(string colName, string cmpValue
				, string sqlCondition
				, out ClsMultiple_price_instashop nextRecord)
			{//Get Next Record
			 // IMP NOTE: Make sure the sqlCondition consists of only columns of the object table name

				return GetRecord(colName + ">'" + cmpValue + "' AND " + sqlCondition
					+ " ORDER BY " + colName
					, out nextRecord);
			}

			/// <summary>
			/// Mirrors GetNext with "&lt;" and DESC, so the nearest smaller value comes first. For
			/// example, colName "mpi_p_id" and cmpValue "10" give "mpi_p_id&lt;'10' ORDER BY
			/// mpi_p_id DESC".
			/// </summary>
			public bool GetPrevious(string colName, string cmpValue
				, out ClsMultiple_price_instashop prevRecord)
			{//Get Previous Record
				return GetRecord(colName + "<'" + cmpValue + "' ORDER BY " + colName
					+ " DESC", out prevRecord);
			}

			/// <summary>
			/// Adds the caller's condition with AND before the descending ORDER BY, so the same
			/// restriction on sqlCondition applies.
			/// </summary>
			public bool GetPrevious(string colName, string cmpValue
				, string sqlCondition
				, out ClsMultiple_price_instashop prevRecord)
			{//Get Previous Record
			 // IMP NOTE: Make sure the sqlCondition consists of only columns of the object table name

				return GetRecord(colName + "<'" + cmpValue + "' AND " + sqlCondition
					+ " ORDER BY " + colName + " DESC"
					, out prevRecord);
			}

			/// <summary>
			/// Reads the whole table sorted ascending by colName and passes the open reader to the
			/// GetRecord overload that takes a reader, which fills firstRecord. There is no
			/// try/catch here, so the exception thrown when that overload fails reaches the caller
			/// regardless of debugMode and debugExceptionsMode.
			/// </summary>
			public bool GetFirst(string colName, out ClsMultiple_price_instashop firstRecord)
			{//Get First Record
				// Assigned up front because the out parameter must be set even when ReadData fails
				// and false is returned.
				firstRecord = null;

				SqlDataReader sqlReader;
				if (sqlEngine.ReadData("SELECT * FROM [multiple_price_instashop] ORDER BY "
					+ colName, out sqlReader) == false)
					return false;
				else
				{
					if (GetRecord(sqlReader, out firstRecord) == false) throw new Exception("Error in Get function");
					sqlReader.Close();
					return true;
				}
			}

			/// <summary>
			/// Same as the previous overload, with WHERE sqlCondition placed before the ORDER BY.
			/// </summary>
			public bool GetFirst(string colName, string sqlCondition
				, out ClsMultiple_price_instashop firstRecord)
			{//Get First Record
			 // IMP NOTE: Make sure the sqlCondition consists of only columns of the object table name

				firstRecord = null;

				SqlDataReader sqlReader;
				if (sqlEngine.ReadData("SELECT * FROM [multiple_price_instashop] WHERE " + sqlCondition
					+ " ORDER BY " + colName, out sqlReader) == false)
					return false;
				else
				{
					if (GetRecord(sqlReader, out firstRecord) == false) throw new Exception("Error in Get function");
					sqlReader.Close();
					return true;
				}
			}

			/// <summary>
			/// Sorting descending makes the reader's first row the one with the largest colName
			/// value, so the same reader-based GetRecord call yields the last record.
			/// </summary>
			public bool GetLast(string colName, out ClsMultiple_price_instashop lastRecord)
			{//Get Last Record
				lastRecord = null;
				SqlDataReader sqlReader;
				if (sqlEngine.ReadData("SELECT * FROM [multiple_price_instashop] ORDER BY " + colName + " DESC"
					, out sqlReader) == false)
					return false;
				else
				{
					if (GetRecord(sqlReader, out lastRecord) == false) throw new Exception("Error in Get function");
					sqlReader.Close();
					return true;
				}
			}

			/// <summary>
			/// Combines the caller's condition with the descending sort; errors from the
			/// reader-based GetRecord also escape uncaught here.
			/// </summary>
			public bool GetLast(string colName, string sqlCondition
				, out ClsMultiple_price_instashop lastRecord)
			{//Get Last Record
			 // IMP NOTE: Make sure the sqlCondition consists of only columns of the object table name

				lastRecord = null;
				SqlDataReader sqlReader;
				if (sqlEngine.ReadData("SELECT * FROM [multiple_price_instashop] WHERE " + sqlCondition
					+ " ORDER BY " + colName + " DESC", out sqlReader) == false)
					return false;
				else
				{
					if (GetRecord(sqlReader, out lastRecord) == false) throw new Exception("Error in Get function");
					sqlReader.Close();
					return true;
				}
			}

			/// <summary>
			/// Inserts this object as a new row using only the columns whose change flags are set,
			/// so omitted columns get the table's default or NULL. When no flag is set it returns
			/// true without touching the database.
			/// </summary>
			public bool Add()
			{//Add

				string sql, fieldNames = "", fieldValues = "";
				ArrayList parameters = new ArrayList();

				try
				{
					// Each flagged column appends its name and a quoted N'...' literal, both with
					// a trailing comma. For example, if only mpi_p_id = 5 is flagged, the lists
					// become "mpi_p_id," and "N'5',".
					if (mpi_p_id_changed == true)
					{
						fieldNames += "mpi_p_id,";
						fieldValues += "N'" + mpi_p_id + "',";
					}
					if (mpi_market_Location_id_changed == true)
					{
						fieldNames += "mpi_market_Location_id,";
						fieldValues += "N'" + mpi_market_Location_id + "',";
					}
					if (mpi_market_id_changed == true)
					{
						fieldNames += "mpi_market_id,";
						fieldValues += "N'" + mpi_market_id + "',";
					}
					if (mpi_p_price_changed == true)
					{
						fieldNames += "mpi_p_price,";
						// Nullable columns write the bare keyword NULL instead of a quoted
						// literal, so the database stores a real NULL rather than text.
						fieldValues += mpi_p_price == null ? "NULL," : "N'" + mpi_p_price + "',";
					}
					if (mpi_Creation_date_changed == true)
					{
						fieldNames += "mpi_Creation_date,";
						// Dates are formatted with the invariant culture in a fixed year-month-day
						// pattern with milliseconds, so the text does not depend on the machine's
						// regional settings.
						fieldValues += mpi_Creation_date == null ? "NULL," : "N'" + ((DateTime)mpi_Creation_date).ToString("yyyy-MM-ddTHH:mm:ss.fff", CultureInfo.InvariantCulture) + "',";
					}
					if (mpi_Last_updatedate_changed == true)
					{
						fieldNames += "mpi_Last_updatedate,";
						fieldValues += mpi_Last_updatedate == null ? "NULL," : "N'" + ((DateTime)mpi_Last_updatedate).ToString("yyyy-MM-ddTHH:mm:ss.fff", CultureInfo.InvariantCulture) + "',";
					}
					if (mpi_discount_price_changed == true)
					{
						fieldNames += "mpi_discount_price,";
						fieldValues += mpi_discount_price == null ? "NULL," : "N'" + mpi_discount_price + "',";
					}
					if (mpi_status_changed == true)
					{
						fieldNames += "mpi_status,";
						fieldValues += "N'" + mpi_status + "',";
					}

					// With no flagged column there is nothing to insert, and this counts as
					// success.
					if (fieldNames == "") return true;
					// Both lists end in a comma, so one character is dropped from each; for
					// example, "mpi_p_id,mpi_market_id," becomes "mpi_p_id,mpi_market_id".
					fieldNames = fieldNames.Substring(0, fieldNames.Length - 1); // to remove the last comma
					fieldValues = fieldValues.Substring(0, fieldValues.Length - 1);   // to remove the last comma

					sql = "INSERT INTO [multiple_price_instashop] (" + fieldNames + ") VALUES (" + fieldValues + ")";
					if (parameters.Count == 0)
					{
						if (sqlEngine.NonQueryCommand(sql) == false) throw new Exception("Error in Add function, can not execute sql statement");
					}
					else
					{
						if (sqlEngine.NonQueryCommand(sql, parameters) == false) throw new Exception("Error in Add function, can not execute sql statement");
					}


					// The snapshot is set to the values just written, then ResetChangesFlags runs.
					// Both happen only after the statement succeeds, because a failed insert
					// throws before this point and leaves them unchanged.
					oldData.mpi_p_id = mpi_p_id;
					oldData.mpi_market_Location_id = mpi_market_Location_id;
					oldData.mpi_market_id = mpi_market_id;
					oldData.mpi_p_price = mpi_p_price;
					oldData.mpi_Creation_date = mpi_Creation_date;
					oldData.mpi_Last_updatedate = mpi_Last_updatedate;
					oldData.mpi_discount_price = mpi_discount_price;
					oldData.mpi_status = mpi_status;
					ResetChangesFlags();

					// Replication needs both the global switch on ClsFenmevik and this instance's
					// own switch. It runs only after the local insert has succeeded.
					if (ClsFenmevik.replicationActive && replicationActive)
					{
						if (parameters.Count == 0)
						{
							Replicate(sql);

						}
						else
						{
							Replicate(sql, parameters);

						}
					}

					return true;
				}
				catch (Exception ex)
				{
					if (debugMode) { MessageBox.Show(ex.Message); }
					if (debugExceptionsMode) throw ex;

				}
				return false;
			}

			/// <summary>
			/// Builds the same INSERT as Add but does not run it. The SQL is appended to
			/// transactions and its parameter list to parameters, so the caller can execute the
			/// batch later. When no column is flagged it returns true and appends nothing.
			/// </summary>
			public bool AddSqlCommands(ref ArrayList transactions, ref ArrayList parameters)
			{//Add

				string sql, fieldNames = "", fieldValues = "";
				ArrayList prms = new ArrayList();

				try
				{
					if (mpi_p_id_changed == true)
					{
						fieldNames += "mpi_p_id,";
						fieldValues += "N'" + mpi_p_id + "',";
					}
					if (mpi_market_Location_id_changed == true)
					{
						fieldNames += "mpi_market_Location_id,";
						fieldValues += "N'" + mpi_market_Location_id + "',";
					}
					if (mpi_market_id_changed == true)
					{
						fieldNames += "mpi_market_id,";
						fieldValues += "N'" + mpi_market_id + "',";
					}
					if (mpi_p_price_changed == true)
					{
						fieldNames += "mpi_p_price,";
						fieldValues += mpi_p_price == null ? "NULL," : "N'" + mpi_p_price + "',";
					}
					if (mpi_Creation_date_changed == true)
					{
						fieldNames += "mpi_Creation_date,";
						fieldValues += mpi_Creation_date == null ? "NULL," : "N'" + ((DateTime)mpi_Creation_date).ToString("yyyy-MM-ddTHH:mm:ss.fff", CultureInfo.InvariantCulture) + "',";
					}
					if (mpi_Last_updatedate_changed == true)
					{
						fieldNames += "mpi_Last_updatedate,";
						fieldValues += mpi_Last_updatedate == null ? "NULL," : "N'" + ((DateTime)mpi_Last_updatedate).ToString("yyyy-MM-ddTHH:mm:ss.fff", CultureInfo.InvariantCulture) + "',";
					}
					if (mpi_discount_price_changed == true)
					{
						fieldNames += "mpi_discount_price,";
						fieldValues += mpi_discount_price == null ? "NULL," : "N'" + mpi_discount_price + "',";
					}
					if (mpi_status_changed == true)
					{
						fieldNames += "mpi_status,";
						fieldValues += "N'" + mpi_status + "',";
					}

					if (fieldNames == "") return true;
					fieldNames = fieldNames.Substring(0, fieldNames.Length - 1); // to remove the last comma
					fieldValues = fieldValues.Substring(0, fieldValues.Length - 1);   // to remove the last comma

					sql = "INSERT INTO [multiple_price_instashop] (" + fieldNames + ") VALUES (" + fieldValues + ")";
					// The two lists are kept in step: the SQL string at each index in transactions
					// has its parameter list at the same index in parameters.
					transactions.Add(sql);
					parameters.Add(prms);
					// The snapshot and flags are updated as soon as the command is queued, before
					// the caller has executed anything.
					oldData.mpi_p_id = mpi_p_id;
					oldData.mpi_market_Location_id = mpi_market_Location_id;
					oldData.mpi_market_id = mpi_market_id;
					oldData.mpi_p_price = mpi_p_price;
					oldData.mpi_Creation_date = mpi_Creation_date;
					oldData.mpi_Last_updatedate = mpi_Last_updatedate;
					oldData.mpi_discount_price = mpi_discount_price;
					oldData.mpi_status = mpi_status;
					ResetChangesFlags();


					// When replication is on, ReplicateSqlCommands receives the same lists right
					// after the INSERT was appended.
					if (ClsFenmevik.replicationActive && replicationActive)
					{
						if (prms.Count == 0)
						{
							ReplicateSqlCommands(sql, ref transactions, ref parameters);
						}
						else
						{
							ReplicateSqlCommands(sql, prms, ref transactions, ref parameters);
						}
					}

					return true;
				}
				catch (Exception ex)
				{
					if (debugMode) { MessageBox.Show(ex.Message); }
					if (debugExceptionsMode) throw ex;

				}
				return false;
			}

			/// <summary>
			/// Deletes the row whose key matches the current mpi_ key properties, not the df_
			/// fields that the Get methods use. It then replicates the same DELETE text if both
			/// replication switches are on.
			/// </summary>
			public bool Delete()
			{//Delete
				// Each key clause ends with " AND ", and the trailing empty string only closes the
				// concatenation.
				string sql = "DELETE FROM [multiple_price_instashop] WHERE "
				 + "mpi_p_id='" + mpi_p_id + "' AND "
			+ "mpi_market_Location_id='" + mpi_market_Location_id + "' AND "
			+ "mpi_market_id='" + mpi_market_id + "' AND "

				 + "";
				// Cutting five characters removes the final " AND ". For example, keys 1, 2 and 3
				// give "... WHERE mpi_p_id='1' AND mpi_market_Location_id='2' AND
				// mpi_market_id='3'".
				sql = sql.Substring(0, sql.Length - 5); // to remove the last " AND"

				try
				{
					// If NonQueryCommand reports failure, the thrown exception skips both
					// ResetChangesFlags and replication.
					if (sqlEngine.NonQueryCommand(sql) == false) throw new Exception("Error in Delete function");
					ResetChangesFlags();

					if (ClsFenmevik.replicationActive && replicationActive)
					{
						Replicate(sql);
					}
					return true;
				}
				catch (Exception ex)
				{
					if (debugMode) { MessageBox.Show(ex.Message); }
					if (debugExceptionsMode) throw ex;

				}
				return false;
			}

			/// <summary>
			/// Queues the same DELETE instead of running it. An empty ArrayList is appended to
			/// parameters so the two lists stay aligned by index.
			/// </summary>
			public bool DeleteSqlCommands(ref ArrayList transactions, ref ArrayList parameters)
			{//Delete
				string sql = "DELETE FROM [multiple_price_instashop] WHERE "
				 + "mpi_p_id='" + mpi_p_id + "' AND "
			+ "mpi_market_Location_id='" + mpi_market_Location_id + "' AND "
			+ "mpi_market_id='" + mpi_market_id + "' AND "

				 + "";
				sql = sql.Substring(0, sql.Length - 5); // to remove the last " AND"

				try
				{
					transactions.Add(sql);
					parameters.Add(new ArrayList());
					// When both switches are on, replication commands are added to the same lists
					// directly after the DELETE.
					if (ClsFenmevik.replicationActive && replicationActive)
					{
						ReplicateSqlCommands(sql, ref transactions, ref parameters);
					}
					return true;
				}
				catch (Exception ex)
				{
					if (debugMode) { MessageBox.Show(ex.Message); }
					if (debugExceptionsMode) throw ex;

				}
				return false;
			}
	}



}
