/*
 * Maps rows of the Product_ProductForFile_Price_History table to instances of this class and
 * writes changes back as SQL text built in the class itself. Reads run a query through
 * sqlEngine.ReadData, copy each column into a field and into oldData, then clear the change flags.
 * Writes build INSERT, UPDATE or DELETE statements, and Add and Update include only the fields
 * whose _changed flag is set. Add, Update and Delete execute at once and then pass the statement
 * to ClsFenmevik.Replicate, while the SqlCommands variants append it to caller-owned transactions
 * and parameters lists to run later. After each successful Add or Update, oldData is synced and
 * the flags are cleared, so the object reads as unchanged until the next edit.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Globalization;

public static partial class ClsFenmevik
{
	public partial class ClsProduct_ProductForFile_Price_History
	{
		/// <summary>
		/// Per-table replication switch shared by all instances. A write is replicated only when
		/// both this flag and ClsFenmevik.replicationActive are true, so setting this to false
		/// stops replication for this table alone.
		/// </summary>
		public static bool replicationActive = true;


	       public static partial class Column_Names
		{
			/// <summary>
			/// Each property returns exactly its own name. Callers can pass Column_Names.pfh_id and
			/// the like as colName to GetFirst, GetNext and the other ordered lookups instead of
			/// typing string literals.
			/// </summary>
			public static string pfh_id
			{
				get{ return "pfh_id"; }
			}
			public static string pfh_p_id
			{
				get{ return "pfh_p_id"; }
			}
			public static string pfh_prf_id
			{
				get{ return "pfh_prf_id"; }
			}
			public static string pfh_market_id
			{
				get{ return "pfh_market_id"; }
			}
			public static string pfh_new_price
			{
				get{ return "pfh_new_price"; }
			}
			public static string pfh_old_price
			{
				get{ return "pfh_old_price"; }
			}
			public static string pfh_change_date
			{
				get{ return "pfh_change_date"; }
			}
		}




		/// <summary>
		/// Loads every row matching condition into a new ArrayList of fresh instances, each with
		/// oldData equal to its fields and no change flags set. On failure the list stays empty or
		/// partly filled and false is returned, unless debugExceptionsMode rethrows.
		/// </summary>
		public bool GetRecords(string condition, out ArrayList Product_ProductForFile_Price_HistoryRecords)
		{
			Product_ProductForFile_Price_HistoryRecords = new ArrayList();
			ClsProduct_ProductForFile_Price_History clsProduct_ProductForFile_Price_History_Temp;


			string SQLSelect = "SELECT * FROM [Product_ProductForFile_Price_History]";
			// The WHERE keyword is always appended, so condition must be a non-empty SQL predicate
			// such as "pfh_p_id=5". It is inserted verbatim, so quoting inside it is the caller's
			// job.
			SQLSelect += " WHERE " + condition;
			SqlDataReader sqlDataReader_Temp;
			
			try
			{
				// A false result from ReadData is turned into an exception so that it takes the
				// same catch path as conversion errors below.
				if(!sqlEngine.ReadData(SQLSelect, out sqlDataReader_Temp))
					throw new Exception("Error in Get function");
				while(sqlDataReader_Temp.Read())
				{
					clsProduct_ProductForFile_Price_History_Temp = new ClsProduct_ProductForFile_Price_History();
					// Each column is read by name, and a missing column throws inside the try.
					// pfh_id is the only non-nullable field, so a NULL key becomes 0. Every other
					// NULL column becomes null.
					if(!Convert.IsDBNull(sqlDataReader_Temp["pfh_id"]) )
					{
						// Values pass through ToString and then Convert, so the text is formatted
						// and parsed in the same current culture within one process.
						clsProduct_ProductForFile_Price_History_Temp.pfh_id = Convert.ToInt64(sqlDataReader_Temp["pfh_id"].ToString());
					}
					else
						clsProduct_ProductForFile_Price_History_Temp.pfh_id = 0;
					// oldData mirrors each value as it is read. It gives later comparisons a
					// baseline equal to what the database held at load time.
					clsProduct_ProductForFile_Price_History_Temp.oldData.pfh_id = clsProduct_ProductForFile_Price_History_Temp.pfh_id;
					if(!Convert.IsDBNull(sqlDataReader_Temp["pfh_p_id"]) )
					{
						clsProduct_ProductForFile_Price_History_Temp.pfh_p_id = Convert.ToInt32(sqlDataReader_Temp["pfh_p_id"].ToString());
					}
					else
						clsProduct_ProductForFile_Price_History_Temp.pfh_p_id = null;
					clsProduct_ProductForFile_Price_History_Temp.oldData.pfh_p_id = clsProduct_ProductForFile_Price_History_Temp.pfh_p_id;
					if(!Convert.IsDBNull(sqlDataReader_Temp["pfh_prf_id"]) )
					{
						clsProduct_ProductForFile_Price_History_Temp.pfh_prf_id = Convert.ToInt32(sqlDataReader_Temp["pfh_prf_id"].ToString());
					}
					else
						clsProduct_ProductForFile_Price_History_Temp.pfh_prf_id = null;
					clsProduct_ProductForFile_Price_History_Temp.oldData.pfh_prf_id = clsProduct_ProductForFile_Price_History_Temp.pfh_prf_id;
					if(!Convert.IsDBNull(sqlDataReader_Temp["pfh_market_id"]) )
					{
						clsProduct_ProductForFile_Price_History_Temp.pfh_market_id = Convert.ToInt32(sqlDataReader_Temp["pfh_market_id"].ToString());
					}
					else
						clsProduct_ProductForFile_Price_History_Temp.pfh_market_id = null;
					clsProduct_ProductForFile_Price_History_Temp.oldData.pfh_market_id = clsProduct_ProductForFile_Price_History_Temp.pfh_market_id;
					if(!Convert.IsDBNull(sqlDataReader_Temp["pfh_new_price"]) )
					{
						clsProduct_ProductForFile_Price_History_Temp.pfh_new_price = Convert.ToDecimal(sqlDataReader_Temp["pfh_new_price"].ToString());
					}
					else
						clsProduct_ProductForFile_Price_History_Temp.pfh_new_price = null;
					clsProduct_ProductForFile_Price_History_Temp.oldData.pfh_new_price = clsProduct_ProductForFile_Price_History_Temp.pfh_new_price;
					if(!Convert.IsDBNull(sqlDataReader_Temp["pfh_old_price"]) )
					{
						clsProduct_ProductForFile_Price_History_Temp.pfh_old_price = Convert.ToDecimal(sqlDataReader_Temp["pfh_old_price"].ToString());
					}
					else
						clsProduct_ProductForFile_Price_History_Temp.pfh_old_price = null;
					clsProduct_ProductForFile_Price_History_Temp.oldData.pfh_old_price = clsProduct_ProductForFile_Price_History_Temp.pfh_old_price;
					if(!Convert.IsDBNull(sqlDataReader_Temp["pfh_change_date"]) )
					{
						clsProduct_ProductForFile_Price_History_Temp.pfh_change_date = Convert.ToDateTime(sqlDataReader_Temp["pfh_change_date"].ToString());
					}
					else
						clsProduct_ProductForFile_Price_History_Temp.pfh_change_date = null;
					clsProduct_ProductForFile_Price_History_Temp.oldData.pfh_change_date = clsProduct_ProductForFile_Price_History_Temp.pfh_change_date;
					if(!Convert.IsDBNull(sqlDataReader_Temp["pfh_market_location_id"]) )
					{
						clsProduct_ProductForFile_Price_History_Temp.pfh_market_location_id = Convert.ToInt32(sqlDataReader_Temp["pfh_market_location_id"].ToString());
					}
					else
						clsProduct_ProductForFile_Price_History_Temp.pfh_market_location_id = null;
					clsProduct_ProductForFile_Price_History_Temp.oldData.pfh_market_location_id = clsProduct_ProductForFile_Price_History_Temp.pfh_market_location_id;
					if(!Convert.IsDBNull(sqlDataReader_Temp["pfh_discount_price"]) )
					{
						clsProduct_ProductForFile_Price_History_Temp.pfh_discount_price = Convert.ToDecimal(sqlDataReader_Temp["pfh_discount_price"].ToString());
					}
					else
						clsProduct_ProductForFile_Price_History_Temp.pfh_discount_price = null;
					clsProduct_ProductForFile_Price_History_Temp.oldData.pfh_discount_price = clsProduct_ProductForFile_Price_History_Temp.pfh_discount_price;
					if(!Convert.IsDBNull(sqlDataReader_Temp["pfh_status"]) )
					{
						// pfh_status is parsed as a byte, so a stored value outside 0 to 255
						// throws OverflowException, and the whole call returns false.
						clsProduct_ProductForFile_Price_History_Temp.pfh_status = Convert.ToByte(sqlDataReader_Temp["pfh_status"].ToString());
					}
					else
						clsProduct_ProductForFile_Price_History_Temp.pfh_status = null;
					clsProduct_ProductForFile_Price_History_Temp.oldData.pfh_status = clsProduct_ProductForFile_Price_History_Temp.pfh_status;
					// Runs after all fields are assigned, so the loaded object starts with no
					// field marked as changed. An Update straight after loading then builds no SET
					// list and returns true without touching the database.
					clsProduct_ProductForFile_Price_History_Temp.ResetChangesFlags();

					Product_ProductForFile_Price_HistoryRecords.Add(clsProduct_ProductForFile_Price_History_Temp);
				}
				// The reader is closed only after the last row is consumed, before true is
				// returned.
				sqlDataReader_Temp.Close();
				return true;
			}       
			catch(Exception ex)
			{
				// Shared failure policy: debugMode shows the message in a dialog,
				// debugExceptionsMode rethrows to the caller, and otherwise the method reports
				// failure through its false return value.
				if(debugMode)
					MessageBox.Show(ex.Message);
				if(debugExceptionsMode)
					throw ex;
				return false;
			}
		}

		/// <summary>
		/// Same row mapping as GetRecords but with no WHERE clause, so it loads the whole table. An
		/// empty table yields an empty list and true.
		/// </summary>
		public bool GetAll(out ArrayList Product_ProductForFile_Price_HistoryRecords)
		{
			Product_ProductForFile_Price_HistoryRecords = new ArrayList();
			ClsProduct_ProductForFile_Price_History clsProduct_ProductForFile_Price_History_Temp;


			string SQLSelect = "SELECT * FROM [Product_ProductForFile_Price_History]";
			SqlDataReader sqlDataReader_Temp;
			
			try
			{
				if(!sqlEngine.ReadData(SQLSelect, out sqlDataReader_Temp))
					throw new Exception("Error in Get function");
				while(sqlDataReader_Temp.Read())
				{
					clsProduct_ProductForFile_Price_History_Temp = new ClsProduct_ProductForFile_Price_History();
					if(!Convert.IsDBNull(sqlDataReader_Temp["pfh_id"]) )
					{
						clsProduct_ProductForFile_Price_History_Temp.pfh_id = Convert.ToInt64(sqlDataReader_Temp["pfh_id"].ToString());
					}
					else
						clsProduct_ProductForFile_Price_History_Temp.pfh_id = 0;
					clsProduct_ProductForFile_Price_History_Temp.oldData.pfh_id = clsProduct_ProductForFile_Price_History_Temp.pfh_id;
					if(!Convert.IsDBNull(sqlDataReader_Temp["pfh_p_id"]) )
					{
						clsProduct_ProductForFile_Price_History_Temp.pfh_p_id = Convert.ToInt32(sqlDataReader_Temp["pfh_p_id"].ToString());
					}
					else
						clsProduct_ProductForFile_Price_History_Temp.pfh_p_id = null;
					clsProduct_ProductForFile_Price_History_Temp.oldData.pfh_p_id = clsProduct_ProductForFile_Price_History_Temp.pfh_p_id;
					if(!Convert.IsDBNull(sqlDataReader_Temp["pfh_prf_id"]) )
					{
						clsProduct_ProductForFile_Price_History_Temp.pfh_prf_id = Convert.ToInt32(sqlDataReader_Temp["pfh_prf_id"].ToString());
					}
					else
						clsProduct_ProductForFile_Price_History_Temp.pfh_prf_id = null;
					clsProduct_ProductForFile_Price_History_Temp.oldData.pfh_prf_id = clsProduct_ProductForFile_Price_History_Temp.pfh_prf_id;
					if(!Convert.IsDBNull(sqlDataReader_Temp["pfh_market_id"]) )
					{
						clsProduct_ProductForFile_Price_History_Temp.pfh_market_id = Convert.ToInt32(sqlDataReader_Temp["pfh_market_id"].ToString());
					}
					else
						clsProduct_ProductForFile_Price_History_Temp.pfh_market_id = null;
					clsProduct_ProductForFile_Price_History_Temp.oldData.pfh_market_id = clsProduct_ProductForFile_Price_History_Temp.pfh_market_id;
					if(!Convert.IsDBNull(sqlDataReader_Temp["pfh_new_price"]) )
					{
						clsProduct_ProductForFile_Price_History_Temp.pfh_new_price = Convert.ToDecimal(sqlDataReader_Temp["pfh_new_price"].ToString());
					}
					else
						clsProduct_ProductForFile_Price_History_Temp.pfh_new_price = null;
					clsProduct_ProductForFile_Price_History_Temp.oldData.pfh_new_price = clsProduct_ProductForFile_Price_History_Temp.pfh_new_price;
					if(!Convert.IsDBNull(sqlDataReader_Temp["pfh_old_price"]) )
					{
						clsProduct_ProductForFile_Price_History_Temp.pfh_old_price = Convert.ToDecimal(sqlDataReader_Temp["pfh_old_price"].ToString());
					}
					else
						clsProduct_ProductForFile_Price_History_Temp.pfh_old_price = null;
					clsProduct_ProductForFile_Price_History_Temp.oldData.pfh_old_price = clsProduct_ProductForFile_Price_History_Temp.pfh_old_price;
					if(!Convert.IsDBNull(sqlDataReader_Temp["pfh_change_date"]) )
					{
						clsProduct_ProductForFile_Price_History_Temp.pfh_change_date = Convert.ToDateTime(sqlDataReader_Temp["pfh_change_date"].ToString());
					}
					else
						clsProduct_ProductForFile_Price_History_Temp.pfh_change_date = null;
					clsProduct_ProductForFile_Price_History_Temp.oldData.pfh_change_date = clsProduct_ProductForFile_Price_History_Temp.pfh_change_date;
					if(!Convert.IsDBNull(sqlDataReader_Temp["pfh_market_location_id"]) )
					{
						clsProduct_ProductForFile_Price_History_Temp.pfh_market_location_id = Convert.ToInt32(sqlDataReader_Temp["pfh_market_location_id"].ToString());
					}
					else
						clsProduct_ProductForFile_Price_History_Temp.pfh_market_location_id = null;
					clsProduct_ProductForFile_Price_History_Temp.oldData.pfh_market_location_id = clsProduct_ProductForFile_Price_History_Temp.pfh_market_location_id;
					if(!Convert.IsDBNull(sqlDataReader_Temp["pfh_discount_price"]) )
					{
						clsProduct_ProductForFile_Price_History_Temp.pfh_discount_price = Convert.ToDecimal(sqlDataReader_Temp["pfh_discount_price"].ToString());
					}
					else
						clsProduct_ProductForFile_Price_History_Temp.pfh_discount_price = null;
					clsProduct_ProductForFile_Price_History_Temp.oldData.pfh_discount_price = clsProduct_ProductForFile_Price_History_Temp.pfh_discount_price;
					if(!Convert.IsDBNull(sqlDataReader_Temp["pfh_status"]) )
					{
						clsProduct_ProductForFile_Price_History_Temp.pfh_status = Convert.ToByte(sqlDataReader_Temp["pfh_status"].ToString());
					}
					else
						clsProduct_ProductForFile_Price_History_Temp.pfh_status = null;
					clsProduct_ProductForFile_Price_History_Temp.oldData.pfh_status = clsProduct_ProductForFile_Price_History_Temp.pfh_status;
					clsProduct_ProductForFile_Price_History_Temp.ResetChangesFlags();

					Product_ProductForFile_Price_HistoryRecords.Add(clsProduct_ProductForFile_Price_History_Temp);
				}
				sqlDataReader_Temp.Close();
				if(Product_ProductForFile_Price_HistoryRecords.Count == 0)
					clsProduct_ProductForFile_Price_History_Temp = null;
				return true;
			}       
			catch(Exception ex)
			{
				if(debugMode)
					MessageBox.Show(ex.Message);
				if(debugExceptionsMode)
					throw ex;
				return false;
			}
		}

		/// <summary>
		/// Finds the row whose colName value is the next one above cmpValue by delegating a
		/// condition to GetRecord. For example, colName "pfh_id" and cmpValue "O'Neil" give
		/// "pfh_id&gt;'O''Neil' ORDER BY pfh_id", where the quote doubling keeps the literal
		/// intact.
		/// </summary>
		public bool GetNext(string colName, string cmpValue, out ClsProduct_ProductForFile_Price_History nextRecord)
		{
			// A null cmpValue is treated as an empty string. The comparison is always against a
			// quoted literal, so numeric columns rely on SQL Server converting the text, and
			// colName is inserted unescaped.
			return GetRecord(colName + ">'" + (cmpValue ?? "").Replace("'", "''") + "' ORDER BY " + colName, out nextRecord);
		}
		/// <summary>
		/// sqlCondition is joined with AND after the comparison and is not wrapped in parentheses.
		/// A condition such as "a=1 OR b=2" therefore groups under SQL precedence, with AND binding
		/// before OR.
		/// </summary>
		public bool GetNext(string colName, string cmpValue, string sqlCondition, out ClsProduct_ProductForFile_Price_History nextRecord)
		{
			return GetRecord(colName + ">'" + (cmpValue ?? "").Replace("'", "''") + "' AND " + sqlCondition + " ORDER BY " + colName, out nextRecord);
		}

		/// <summary>
		/// Mirror of GetNext using less-than and a descending sort, so the nearest smaller value
		/// comes first.
		/// </summary>
		public bool GetPrevious(string colName, string cmpValue, out ClsProduct_ProductForFile_Price_History prevRecord)
		{
			return GetRecord(colName + "<'" + (cmpValue ?? "").Replace("'", "''") + "' ORDER BY " + colName + " DESC", out prevRecord);
		}
		public bool GetPrevious(string colName, string cmpValue, string sqlCondition, out ClsProduct_ProductForFile_Price_History prevRecord)
		{
			return GetRecord(colName + "<'" + (cmpValue ?? "").Replace("'", "''") + "' AND " + sqlCondition + " ORDER BY " + colName + " DESC", out prevRecord);
		}
		
		/// <summary>
		/// Returns the row that sorts first by colName. If ReadData fails, it returns false with
		/// firstRecord null. This method has no catch, so the exception thrown when GetRecord fails
		/// reaches the caller directly.
		/// </summary>
		public bool GetFirst(string colName, out ClsProduct_ProductForFile_Price_History firstRecord)
		{
			firstRecord = null;
			SqlDataReader myReader;

			if(!sqlEngine.ReadData("SELECT * FROM [Product_ProductForFile_Price_History] ORDER BY " + colName, out myReader))
				return false;

			// GetRecord is handed the open reader to fill firstRecord from its current position.
			// The reader is closed only after that succeeds.
			if(!GetRecord(myReader, out firstRecord))
				throw new Exception("Error in Get function");

			myReader.Close();

			return true;
		}
		/// <summary>
		/// Same as the overload above, but the rows are first filtered by sqlCondition, which must
		/// be a non-empty predicate because WHERE is always emitted.
		/// </summary>
		public bool GetFirst(string colName, string sqlCondition, out ClsProduct_ProductForFile_Price_History firstRecord)
		{
			firstRecord = null;
			SqlDataReader myReader;

			if(!sqlEngine.ReadData("SELECT * FROM [Product_ProductForFile_Price_History] WHERE " + sqlCondition + " ORDER BY " + colName, out myReader))
				return false;

			if(!GetRecord(myReader, out firstRecord))
				throw new Exception("Error in Get function");

			myReader.Close();

			return true;
		}
		
		/// <summary>
		/// Same as GetFirst, but the descending sort makes the first row read the one with the
		/// largest colName value.
		/// </summary>
		public bool GetLast(string colName, out ClsProduct_ProductForFile_Price_History lastRecord)
		{
			lastRecord = null;
			SqlDataReader myReader;
			if(!sqlEngine.ReadData("SELECT * FROM [Product_ProductForFile_Price_History] ORDER BY " + colName + " DESC", out myReader))
				return false;

			if(!GetRecord(myReader, out lastRecord))
				throw new Exception("Error in Get function");

			myReader.Close();

			return true;
		}

		public bool GetLast(string colName, string sqlCondition, out ClsProduct_ProductForFile_Price_History lastRecord)
		{
			lastRecord = null;
			SqlDataReader myReader;

			if(!sqlEngine.ReadData("SELECT * FROM [Product_ProductForFile_Price_History] WHERE " + sqlCondition + " ORDER BY " + colName + " DESC", out myReader))
				return false;

			if(!GetRecord(myReader, out lastRecord))
				throw new Exception("Error in Get function");

			myReader.Close();

			return true;
		}



		/// <summary>
		/// Inserts a new row holding only the changed fields and stores the generated key in
		/// pfh_id. pfh_id itself is never in the column list, so the database assigns the key. It
		/// returns true without any SQL when no flag is set.
		/// </summary>
		public bool Add()
		{
			string sqlStatement;
			string sqlValues		= "";
			string sqlColumns		= "";
			ArrayList parameters				= new ArrayList();


			try
			{

				// Each block adds one column name and its value in the same order, which keeps the
				// column and value lists aligned position by position.
				if(pfh_p_id_changed == true)
				{
					sqlColumns += "pfh_p_id,";
					// Non-null integers are sent as N'...' string literals, leaving SQL Server to
					// convert them to the column type. A null field produces an explicit SQL null.
					sqlValues += (pfh_p_id == null) ? "null," : "N'" + pfh_p_id.ToString() + "',";
				}
				if(pfh_prf_id_changed == true)
				{
					sqlColumns += "pfh_prf_id,";
					sqlValues += (pfh_prf_id == null) ? "null," : "N'" + pfh_prf_id.ToString() + "',";
				}
				if(pfh_market_id_changed == true)
				{
					sqlColumns += "pfh_market_id,";
					sqlValues += (pfh_market_id == null) ? "null," : "N'" + pfh_market_id.ToString() + "',";
				}
				if(pfh_new_price_changed == true)
				{
					sqlColumns += "pfh_new_price,";
					// Invariant culture always writes the decimal point as "." whatever the
					// machine locale. For example, 12.5 becomes N'12.5' rather than N'12,5'.
					sqlValues += (pfh_new_price == null) ? "null," : "N'" + pfh_new_price.Value.ToString(CultureInfo.InvariantCulture) + "',";
				}
				if(pfh_old_price_changed == true)
				{
					sqlColumns += "pfh_old_price,";
					sqlValues += (pfh_old_price == null) ? "null," : "N'" + pfh_old_price.Value.ToString(CultureInfo.InvariantCulture) + "',";
				}
				if(pfh_change_date_changed == true)
				{
					sqlColumns += "pfh_change_date,";
					// The format gives text such as 2000-01-31T13:05:09.250, in which T is copied
					// literally. Milliseconds are kept to three digits, and the value does not
					// depend on the current culture.
					sqlValues += (pfh_change_date == null) ? "null," : "N'" + pfh_change_date.Value.ToString("yyyy-MM-ddTHH:mm:ss.fff", CultureInfo.InvariantCulture) + "',";
				}
				if(pfh_market_location_id_changed == true)
				{
					sqlColumns += "pfh_market_location_id,";
					sqlValues += (pfh_market_location_id == null) ? "null," : "N'" + pfh_market_location_id.ToString() + "',";
				}
				if(pfh_discount_price_changed == true)
				{
					sqlColumns += "pfh_discount_price,";
					sqlValues += (pfh_discount_price == null) ? "null," : "N'" + pfh_discount_price.Value.ToString(CultureInfo.InvariantCulture) + "',";
				}
				if(pfh_status_changed == true)
				{
					sqlColumns += "pfh_status,";
					sqlValues += (pfh_status == null) ? "null," : "N'" + pfh_status.ToString() + "',";
				}
				// No changed fields means nothing to insert, and the call counts as success with
				// the object left as is.
				if(sqlColumns == "")
					return true;
				// Drops the trailing comma that every block appends. For example,
				// "pfh_p_id,pfh_status," becomes "pfh_p_id,pfh_status", and the value list
				// "N'5',N'2'," becomes "N'5',N'2'".
				sqlColumns = sqlColumns.Substring(0, sqlColumns.Length - 1);
				sqlValues = sqlValues.Substring(0, sqlValues.Length - 1);

				
				// The appended "select @@identity" makes the batch return the identity value
				// generated by the insert as a scalar.
				sqlStatement = "INSERT INTO [Product_ProductForFile_Price_History] (" + sqlColumns + ") VALUES (" + sqlValues + ") select @@identity";

				if(parameters.Count == 0)
				{
					// The scalar is parsed as Int64 into pfh_id. A result of zero or less is
					// treated as a failed insert.
					pfh_id = Int64.Parse(sqlEngine.ExecuteScalar(sqlStatement).ToString());
					if(pfh_id <= 0)
						throw new Exception("Error in Add function, can not execute sql statement");
				}
				else
				{
					if(!sqlEngine.NonQueryCommand(sqlStatement, parameters))
						throw new Exception("Error in Add function, can not execute sql statement");
				}
				// After the insert, oldData is made equal to the saved values, including the new
				// pfh_id, and the flags are cleared. A later Update then sends only edits made
				// after this point.
				oldData.pfh_id = pfh_id;
				oldData.pfh_p_id = pfh_p_id;
				oldData.pfh_prf_id = pfh_prf_id;
				oldData.pfh_market_id = pfh_market_id;
				oldData.pfh_new_price = pfh_new_price;
				oldData.pfh_old_price = pfh_old_price;
				oldData.pfh_change_date = pfh_change_date;
				oldData.pfh_market_location_id = pfh_market_location_id;
				oldData.pfh_discount_price = pfh_discount_price;
				oldData.pfh_status = pfh_status;
				ResetChangesFlags();

				// The exact statement text that ran, including the identity select, is what gets
				// replicated. This step runs only after the local insert succeeded.
				if(replicationActive)
					if(ClsFenmevik.replicationActive)
						if(parameters.Count == 0)
							ClsFenmevik.Replicate(sqlStatement);
						else
							ClsFenmevik.Replicate(sqlStatement, parameters);

				// Runs after the insert and replication, and passes df_pfh_id by ref for
				// GetTopRecordID to fill from the table's pfh_id column. If it returns false, Add
				// returns false even though the row is already stored.
				if(!ClsFenmevik.sqlEngine.GetTopRecordID("[Product_ProductForFile_Price_History]", "pfh_id", ref df_pfh_id))
							throw new Exception("Error in Add function, can't read id");

				return true;
			}
			catch(Exception ex)
			{
				if(debugMode)
					MessageBox.Show(ex.Message);
				if(debugExceptionsMode)
					throw ex;
				return false;
			}
		}
		/// <summary>
		/// Queues an INSERT for the changed fields instead of running it. The caller owns
		/// transactions and parameters and executes them later, and the two lists are kept in step
		/// index by index.
		/// </summary>
		public bool AddSqlCommands(ref ArrayList transactions, ref ArrayList parameters)
		{
			string sqlStatement;
			string sqlValues		= "";
			string sqlColumns		= "";
			ArrayList params_Temp				= new ArrayList();


			try
			{

				if(pfh_p_id_changed == true)
				{
					sqlColumns += "pfh_p_id,";
					sqlValues += (pfh_p_id == null) ? "null," : "N'" + pfh_p_id.ToString() + "',";
				}
				if(pfh_prf_id_changed == true)
				{
					sqlColumns += "pfh_prf_id,";
					sqlValues += (pfh_prf_id == null) ? "null," : "N'" + pfh_prf_id.ToString() + "',";
				}
				if(pfh_market_id_changed == true)
				{
					sqlColumns += "pfh_market_id,";
					sqlValues += (pfh_market_id == null) ? "null," : "N'" + pfh_market_id.ToString() + "',";
				}
				if(pfh_new_price_changed == true)
				{
					sqlColumns += "pfh_new_price,";
					sqlValues += (pfh_new_price == null) ? "null," : "N'" + pfh_new_price.Value.ToString(CultureInfo.InvariantCulture) + "',";
				}
				if(pfh_old_price_changed == true)
				{
					sqlColumns += "pfh_old_price,";
					sqlValues += (pfh_old_price == null) ? "null," : "N'" + pfh_old_price.Value.ToString(CultureInfo.InvariantCulture) + "',";
				}
				if(pfh_change_date_changed == true)
				{
					sqlColumns += "pfh_change_date,";
					sqlValues += (pfh_change_date == null) ? "null," : "N'" + pfh_change_date.Value.ToString("yyyy-MM-ddTHH:mm:ss.fff", CultureInfo.InvariantCulture) + "',";
				}
				if(pfh_market_location_id_changed == true)
				{
					sqlColumns += "pfh_market_location_id,";
					sqlValues += (pfh_market_location_id == null) ? "null," : "N'" + pfh_market_location_id.ToString() + "',";
				}
				if(pfh_discount_price_changed == true)
				{
					sqlColumns += "pfh_discount_price,";
					sqlValues += (pfh_discount_price == null) ? "null," : "N'" + pfh_discount_price.Value.ToString(CultureInfo.InvariantCulture) + "',";
				}
				if(pfh_status_changed == true)
				{
					sqlColumns += "pfh_status,";
					sqlValues += (pfh_status == null) ? "null," : "N'" + pfh_status.ToString() + "',";
				}
				if(sqlColumns == "")
					return true;
				sqlColumns = sqlColumns.Substring(0, sqlColumns.Length - 1);
				sqlValues = sqlValues.Substring(0, sqlValues.Length - 1);
				// No identity select is appended here, so pfh_id is not updated by this call. The
				// later execution of the queued statement gives the object no key back.
				sqlStatement = "INSERT INTO [Product_ProductForFile_Price_History] (" + sqlColumns + ") VALUES (" + sqlValues + ")";
				// One statement and one parameter list are added together, so transactions[i]
				// always pairs with parameters[i]. In this method the parameter list is always
				// empty.
				transactions.Add(sqlStatement);
				parameters.Add(params_Temp);

				// oldData is synced and the flags are cleared at queue time, not at execution
				// time. If the caller's batch later fails, the object still reads as saved.
				oldData.pfh_id = pfh_id;
				oldData.pfh_p_id = pfh_p_id;
				oldData.pfh_prf_id = pfh_prf_id;
				oldData.pfh_market_id = pfh_market_id;
				oldData.pfh_new_price = pfh_new_price;
				oldData.pfh_old_price = pfh_old_price;
				oldData.pfh_change_date = pfh_change_date;
				oldData.pfh_market_location_id = pfh_market_location_id;
				oldData.pfh_discount_price = pfh_discount_price;
				oldData.pfh_status = pfh_status;
				ResetChangesFlags();

				// Replication commands are appended to the same two lists after the insert, so
				// they run in the same batch and in that order.
				if(replicationActive)
					if(ClsFenmevik.replicationActive)
						if(params_Temp.Count == 0)
							ClsFenmevik.ReplicateSqlCommands(sqlStatement, ref transactions, ref parameters);
						else
							ClsFenmevik.ReplicateSqlCommands(sqlStatement, params_Temp, ref transactions, ref parameters);

				return true;
			}
			catch(Exception ex)
			{
				if(debugMode)
					MessageBox.Show(ex.Message);
				if(debugExceptionsMode)
					throw ex;
				return false;
			}
		}




		/// <summary>
		/// Deletes the row identified by the current pfh_id and then replicates the same DELETE
		/// text. Fields and oldData keep their values afterwards.
		/// </summary>
		public bool Delete()
		{
			string sqlDelete="DELETE FROM [Product_ProductForFile_Price_History] WHERE ";

				// Appends " AND " and then trims its five characters, leaving a single key
				// condition. For example, pfh_id 42 gives "DELETE FROM
				// [Product_ProductForFile_Price_History] WHERE pfh_id='42'".
				sqlDelete += "pfh_id='" + pfh_id.ToString() + "' AND ";
			sqlDelete = sqlDelete.Substring(0, sqlDelete.Length-5);
			try
			{
				if(!sqlEngine.NonQueryCommand(sqlDelete))
					throw new Exception("Error in Delete function");
				// Flags are cleared only after the database call succeeds. A failed delete leaves
				// pending edits marked.
				ResetChangesFlags();
				if(replicationActive)
					if(ClsFenmevik.replicationActive)
						ClsFenmevik.Replicate(sqlDelete);
				return true;
			}
			catch(Exception ex)
			{
				if(debugMode)
					MessageBox.Show(ex.Message);
				if(debugExceptionsMode)
					throw ex;
				return false;
			}
		}
		
		/// <summary>
		/// Queues the same DELETE as Delete together with an empty parameter list, plus any
		/// replication commands, without touching the database or the change flags.
		/// </summary>
		public bool DeleteSqlCommands(ref ArrayList transactions, ref ArrayList parameters)
		{
			string sqlDelete="DELETE FROM [Product_ProductForFile_Price_History] WHERE ";

				sqlDelete += "pfh_id='" + pfh_id.ToString() + "' AND ";
			sqlDelete = sqlDelete.Substring(0, sqlDelete.Length-5);
			try
			{
				transactions.Add(sqlDelete);
				parameters.Add(new ArrayList());
				if(replicationActive)
					if(ClsFenmevik.replicationActive)
						ClsFenmevik.ReplicateSqlCommands(sqlDelete, ref transactions, ref parameters);
				return true;
			}
			catch(Exception ex)
			{
				if(debugMode)
					MessageBox.Show(ex.Message);
				if(debugExceptionsMode)
					throw ex;
				return false;
			}
		}



		/// <summary>
		/// Writes the changed fields to the row whose pfh_id equals df_pfh_id. The SET values come
		/// from the df_ fields, and oldData is then refreshed from the plain fields. It returns
		/// true without SQL when no flag is set.
		/// </summary>
		public bool Update()
		{
			string sqlStatement="UPDATE [Product_ProductForFile_Price_History] SET ";
			ArrayList parameters				= new ArrayList();
			string sqlChanges;
			string sqlWhere;
			try
			{
				sqlChanges = "";
				if(pfh_p_id_changed == true)
				{
					// The flag chooses the column, but the value written is df_pfh_p_id. A null
					// df_ value produces "col=null", and any other value produces a quoted N'...'
					// literal.
					if(df_pfh_p_id == null)
					{
						sqlChanges += "pfh_p_id=null,";
					}
					else
					{
					sqlChanges += "pfh_p_id=N'" + df_pfh_p_id.ToString() + "',";
					}
				}
				if(pfh_prf_id_changed == true)
				{
					if(df_pfh_prf_id == null)
					{
						sqlChanges += "pfh_prf_id=null,";
					}
					else
					{
					sqlChanges += "pfh_prf_id=N'" + df_pfh_prf_id.ToString() + "',";
					}
				}
				if(pfh_market_id_changed == true)
				{
					if(df_pfh_market_id == null)
					{
						sqlChanges += "pfh_market_id=null,";
					}
					else
					{
					sqlChanges += "pfh_market_id=N'" + df_pfh_market_id.ToString() + "',";
					}
				}
				if(pfh_new_price_changed == true)
				{
					if(df_pfh_new_price == null)
					{
						sqlChanges += "pfh_new_price=null,";
					}
					else
					{
					sqlChanges += "pfh_new_price=N'" + df_pfh_new_price.Value.ToString(CultureInfo.InvariantCulture) + "',";
					}
				}
				if(pfh_old_price_changed == true)
				{
					if(df_pfh_old_price == null)
					{
						sqlChanges += "pfh_old_price=null,";
					}
					else
					{
					sqlChanges += "pfh_old_price=N'" + df_pfh_old_price.Value.ToString(CultureInfo.InvariantCulture) + "',";
					}
				}
				if(pfh_change_date_changed == true)
				{
					if(df_pfh_change_date == null)
					{
						sqlChanges += "pfh_change_date=null,";
					}
					else
					{
					sqlChanges += "pfh_change_date=N'" + df_pfh_change_date.Value.ToString("yyyy-MM-ddTHH:mm:ss.fff", CultureInfo.InvariantCulture) + "',";
					}
				}
				if(pfh_market_location_id_changed == true)
				{
					if(df_pfh_market_location_id == null)
					{
						sqlChanges += "pfh_market_location_id=null,";
					}
					else
					{
					sqlChanges += "pfh_market_location_id=N'" + df_pfh_market_location_id.ToString() + "',";
					}
				}
				if(pfh_discount_price_changed == true)
				{
					if(df_pfh_discount_price == null)
					{
						sqlChanges += "pfh_discount_price=null,";
					}
					else
					{
					sqlChanges += "pfh_discount_price=N'" + df_pfh_discount_price.Value.ToString(CultureInfo.InvariantCulture) + "',";
					}
				}
				if(pfh_status_changed == true)
				{
					if(df_pfh_status == null)
					{
						sqlChanges += "pfh_status=null,";
					}
					else
					{
					sqlChanges += "pfh_status=N'" + df_pfh_status.ToString() + "',";
					}
				}
				// Nothing flagged means no UPDATE is issued, oldData is left untouched, and the
				// call still reports success.
				if(sqlChanges == "")
					return true;

				sqlStatement += sqlChanges;
				// Removes the trailing comma of the last assignment. For example, "SET
				// pfh_status=N'2'," becomes "SET pfh_status=N'2'".
				if(sqlStatement[sqlStatement.Length - 1] == ',')
					sqlStatement = sqlStatement.Substring(0, sqlStatement.Length - 1);
				sqlWhere = " WHERE ";

				// Same append-then-trim pattern as Delete. With df_pfh_status 2 and df_pfh_id 7,
				// the full statement is "UPDATE [Product_ProductForFile_Price_History] SET
				// pfh_status=N'2' WHERE pfh_id='7'".
				sqlWhere += "pfh_id='" + df_pfh_id.ToString() + "' AND ";
			sqlWhere = sqlWhere.Substring(0, sqlWhere.Length-5);
				sqlStatement += sqlWhere;
	

				// parameters is created empty just above, so the plain NonQueryCommand overload is
				// the one reached here.
				if(parameters.Count == 0)
				{
					if(!sqlEngine.NonQueryCommand(sqlStatement))
							throw new Exception("Error in Update function");
				}
				else
				{
					if(!sqlEngine.NonQueryCommand(sqlStatement, parameters))
							throw new Exception("Error in Update function");
				}
				// The baseline is refreshed only after the command succeeds. On failure, oldData
				// and the flags keep their previous state, so a retry rebuilds the same SET list.
				oldData.pfh_id = pfh_id;
				oldData.pfh_p_id = pfh_p_id;
				oldData.pfh_prf_id = pfh_prf_id;
				oldData.pfh_market_id = pfh_market_id;
				oldData.pfh_new_price = pfh_new_price;
				oldData.pfh_old_price = pfh_old_price;
				oldData.pfh_change_date = pfh_change_date;
				oldData.pfh_market_location_id = pfh_market_location_id;
				oldData.pfh_discount_price = pfh_discount_price;
				oldData.pfh_status = pfh_status;
				ResetChangesFlags();

				// Replication runs only after the local update succeeded, and it receives the same
				// statement text.
				if(replicationActive)
					if(ClsFenmevik.replicationActive)
						if(parameters.Count == 0)
							ClsFenmevik.Replicate(sqlStatement);
						else
							ClsFenmevik.Replicate(sqlStatement, parameters);
				return true;
			}
			catch(Exception ex)
			{
				if(debugMode)
					MessageBox.Show(ex.Message);
				if(debugExceptionsMode)
					throw ex;
				return false;
			}
		}


		/// <summary>
		/// Builds the same UPDATE as Update but appends it to the caller's lists instead of running
		/// it. Empty changes add nothing and return true.
		/// </summary>
		public bool UpdateSqlCommands(ref ArrayList transactions, ref ArrayList parameters)
		{
			string sqlStatement="UPDATE [Product_ProductForFile_Price_History] SET ";
			ArrayList params_Temp				= new ArrayList();
			string sqlChanges;
			string sqlWhere;
			try
			{
				sqlChanges = "";
				if(pfh_p_id_changed == true)
				{
					if(df_pfh_p_id == null)
					{
						sqlChanges += "pfh_p_id=null,";
					}
					else
					{
					sqlChanges += "pfh_p_id=N'" + df_pfh_p_id.ToString() + "',";
					}
				}
				if(pfh_prf_id_changed == true)
				{
					if(df_pfh_prf_id == null)
					{
						sqlChanges += "pfh_prf_id=null,";
					}
					else
					{
					sqlChanges += "pfh_prf_id=N'" + df_pfh_prf_id.ToString() + "',";
					}
				}
				if(pfh_market_id_changed == true)
				{
					if(df_pfh_market_id == null)
					{
						sqlChanges += "pfh_market_id=null,";
					}
					else
					{
					sqlChanges += "pfh_market_id=N'" + df_pfh_market_id.ToString() + "',";
					}
				}
				if(pfh_new_price_changed == true)
				{
					if(df_pfh_new_price == null)
					{
						sqlChanges += "pfh_new_price=null,";
					}
					else
					{
					sqlChanges += "pfh_new_price=N'" + df_pfh_new_price.Value.ToString(CultureInfo.InvariantCulture) + "',";
					}
				}
				if(pfh_old_price_changed == true)
				{
					if(df_pfh_old_price == null)
					{
						sqlChanges += "pfh_old_price=null,";
					}
					else
					{
					sqlChanges += "pfh_old_price=N'" + df_pfh_old_price.Value.ToString(CultureInfo.InvariantCulture) + "',";
					}
				}
				if(pfh_change_date_changed == true)
				{
					if(df_pfh_change_date == null)
					{
						sqlChanges += "pfh_change_date=null,";
					}
					else
					{
					sqlChanges += "pfh_change_date=N'" + df_pfh_change_date.Value.ToString("yyyy-MM-ddTHH:mm:ss.fff", CultureInfo.InvariantCulture) + "',";
					}
				}
				if(pfh_market_location_id_changed == true)
				{
					if(df_pfh_market_location_id == null)
					{
						sqlChanges += "pfh_market_location_id=null,";
					}
					else
					{
					sqlChanges += "pfh_market_location_id=N'" + df_pfh_market_location_id.ToString() + "',";
					}
				}
				if(pfh_discount_price_changed == true)
				{
					if(df_pfh_discount_price == null)
					{
						sqlChanges += "pfh_discount_price=null,";
					}
					else
					{
					sqlChanges += "pfh_discount_price=N'" + df_pfh_discount_price.Value.ToString(CultureInfo.InvariantCulture) + "',";
					}
				}
				if(pfh_status_changed == true)
				{
					if(df_pfh_status == null)
					{
						sqlChanges += "pfh_status=null,";
					}
					else
					{
					sqlChanges += "pfh_status=N'" + df_pfh_status.ToString() + "',";
					}
				}
				if(sqlChanges == "")
					return true;

				sqlStatement += sqlChanges;
				if(sqlStatement[sqlStatement.Length - 1] == ',')
					sqlStatement = sqlStatement.Substring(0, sqlStatement.Length - 1);
				sqlWhere = " WHERE ";

				sqlWhere += "pfh_id='" + df_pfh_id.ToString() + "' AND ";
			sqlWhere = sqlWhere.Substring(0, sqlWhere.Length-5);
				sqlStatement += sqlWhere;
	

				// The statement and its empty parameter list are added as a pair to keep the two
				// lists aligned by index.
				transactions.Add(sqlStatement);
				parameters.Add(params_Temp);

				oldData.pfh_id = pfh_id;
				oldData.pfh_p_id = pfh_p_id;
				oldData.pfh_prf_id = pfh_prf_id;
				oldData.pfh_market_id = pfh_market_id;
				oldData.pfh_new_price = pfh_new_price;
				oldData.pfh_old_price = pfh_old_price;
				oldData.pfh_change_date = pfh_change_date;
				oldData.pfh_market_location_id = pfh_market_location_id;
				oldData.pfh_discount_price = pfh_discount_price;
				oldData.pfh_status = pfh_status;
				// As in AddSqlCommands, the object is marked saved as soon as the command is
				// queued, before the caller executes the batch.
				ResetChangesFlags();

				// Replication commands for this update are appended right after it in the same
				// lists, so they execute in order within the caller's batch.
				if(replicationActive)
					if(ClsFenmevik.replicationActive)
						if(params_Temp.Count == 0)
							ClsFenmevik.ReplicateSqlCommands(sqlStatement, ref transactions, ref parameters);
						else
							ClsFenmevik.ReplicateSqlCommands(sqlStatement, params_Temp, ref transactions, ref parameters);
				return true;
			}
			catch(Exception ex)
			{
				if(debugMode)
					MessageBox.Show(ex.Message);
				if(debugExceptionsMode)
					throw ex;
				return false;
			}
		}
	}
}
