using System;
using System.Collections;
using System.Windows.Forms;
using System.Data.SqlClient;
using GenericDBEngine;

public static partial class ClsFenmevik
{
	public partial class ClsExcelproductsTemp
	{
	
	/// <summary>
	/// Inserts are replicated only when both this flag and ClsFenmevik.replicationActive are true.
	/// Replicated commands are appended to the same two lists.
	/// </summary>
	public static bool replicationActive = true;

		[Serializable]
		private class OldData
		{
			/// <summary>
			/// ep_id is the only non-nullable member of the snapshot and starts at 0.
			/// </summary>
			public long ep_id = 0;
			public string ep_Barcode;
			public string ep_englishName;
			public double? ep_price = null;
			public string ep_arabicName;
			public long? ep_supp_id = null;
			public long? ep_Item_Type = null;
			public long? ep_product = null;
			public int? ep_size = null;
			public byte? ep_status = null;
			public long? ep_Item_id = null;
			public int? ep_market = null;
			public int? ep_category = null;
			
		}
		/// <summary>
		/// Column names exactly as they appear in the table, for building conditions without
		/// literal strings.
		/// </summary>
		public static class Column_Names
		{
				public static string ep_id { get { return "ep_id"; } }
				public static string ep_Barcode { get { return "ep_Barcode"; } }
				public static string ep_englishName { get { return "ep_englishName"; } }
				public static string ep_price { get { return "ep_price"; } }
				public static string ep_arabicName { get { return "ep_arabicName"; } }
				public static string ep_supp_id { get { return "ep_supp_id"; } }
				public static string ep_Item_Type { get { return "ep_Item_Type"; } }
				public static string ep_product { get { return "ep_product"; } }
				public static string ep_size { get { return "ep_size"; } }
				public static string ep_status { get { return "ep_status"; } }
				public static string ep_Item_id { get { return "ep_Item_id"; } }
				public static string ep_market { get { return "ep_market"; } }
				public static string ep_category { get { return "ep_category"; } }
				
		}
		/// <summary>
		/// Queues an INSERT holding only the changed columns, and nothing is executed here. The SQL
		/// text goes into transactions and its parameter list into parameters at the same position,
		/// so the two lists must stay in step. ep_id is never part of the column list.
		/// </summary>
		public bool AddSqlCommands(ref ArrayList transactions, ref ArrayList parameters)
		{
    	        string sqlString;
				string values = "";
				string str ="";
				ArrayList tempParameters = new ArrayList();

			try
			{
			

				// A null string is sent as an empty string, not as SQL NULL, while null numeric
				// columns are sent as DBNull.
				if(this.ep_Barcode_changed) { str += "ep_Barcode,"; values += "@ep_Barcode,"; tempParameters.Add(new SqlParameter("@ep_Barcode", ep_Barcode ?? "")); }
				if(this.ep_englishName_changed) { str += "ep_englishName,"; values += "@ep_englishName,"; tempParameters.Add(new SqlParameter("@ep_englishName", ep_englishName ?? "")); }
				// The cast to object lets ?? fall back to DBNull.Value, so a nullable without a
				// value becomes SQL NULL.
				if(this.ep_price_changed) { str += "ep_price,"; values += "@ep_price,"; tempParameters.Add(new SqlParameter("@ep_price", (object)ep_price ?? DBNull.Value)); }
				if(this.ep_arabicName_changed) { str += "ep_arabicName,"; values += "@ep_arabicName,"; tempParameters.Add(new SqlParameter("@ep_arabicName", ep_arabicName ?? "")); }
				if(this.ep_supp_id_changed) { str += "ep_supp_id,"; values += "@ep_supp_id,"; tempParameters.Add(new SqlParameter("@ep_supp_id", (object)ep_supp_id ?? DBNull.Value)); }
				if(this.ep_Item_Type_changed) { str += "ep_Item_Type,"; values += "@ep_Item_Type,"; tempParameters.Add(new SqlParameter("@ep_Item_Type", (object)ep_Item_Type ?? DBNull.Value)); }
				if(this.ep_product_changed) { str += "ep_product,"; values += "@ep_product,"; tempParameters.Add(new SqlParameter("@ep_product", (object)ep_product ?? DBNull.Value)); }
				if(this.ep_size_changed) { str += "ep_size,"; values += "@ep_size,"; tempParameters.Add(new SqlParameter("@ep_size", (object)ep_size ?? DBNull.Value)); }
				if(this.ep_status_changed) { str += "ep_status,"; values += "@ep_status,"; tempParameters.Add(new SqlParameter("@ep_status", (object)ep_status ?? DBNull.Value)); }
				if(this.ep_Item_id_changed) { str += "ep_Item_id,"; values += "@ep_Item_id,"; tempParameters.Add(new SqlParameter("@ep_Item_id", (object)ep_Item_id ?? DBNull.Value)); }
				if(this.ep_market_changed) { str += "ep_market,"; values += "@ep_market,"; tempParameters.Add(new SqlParameter("@ep_market", (object)ep_market ?? DBNull.Value)); }
				if(this.ep_category_changed) { str += "ep_category,"; values += "@ep_category,"; tempParameters.Add(new SqlParameter("@ep_category", (object)ep_category ?? DBNull.Value)); }

				// Return true if no changes exist in the current object
				if (str == "")
					return true;

				// Remove trailing commas
				str = str.Substring(0, str.Length - 1);
				// Example: changes to ep_Barcode and ep_price give "ep_Barcode,ep_price" and
				// "@ep_Barcode,@ep_price", producing INSERT INTO [excelproductsTemp]
				// (ep_Barcode,ep_price) VALUES (@ep_Barcode,@ep_price).
				values = values.Substring(0, values.Length - 1);

				// Build the SQL string
				sqlString = "INSERT INTO [excelproductsTemp] (" + str + ") VALUES (" + values + ")";

				// Add the transaction to the list of transactions
				transactions.Add(sqlString);
				// Added right after its command so index n of parameters always belongs to index n
				// of transactions.
				parameters.Add(tempParameters);

				// Store the current values to be used as old data for any future updatess
				oldData.ep_id = this.ep_id;
				oldData.ep_Barcode = this.ep_Barcode;
				oldData.ep_englishName = this.ep_englishName;
				oldData.ep_price = this.ep_price;
				oldData.ep_arabicName = this.ep_arabicName;
				oldData.ep_supp_id = this.ep_supp_id;
				oldData.ep_Item_Type = this.ep_Item_Type;
				oldData.ep_product = this.ep_product;
				oldData.ep_size = this.ep_size;
				oldData.ep_status = this.ep_status;
				oldData.ep_Item_id = this.ep_Item_id;
				oldData.ep_market = this.ep_market;
				oldData.ep_category = this.ep_category;
				
				// The object is marked clean as soon as the command is queued, not when it runs.
				// If the queued transaction later fails, the flags stay cleared and the snapshot
				// holds the unsaved values.
				this.ResetChangesFlags();

				// replicate command if active
				if (replicationActive)
					if (ClsFenmevik.replicationActive)
						if(tempParameters.Count == 0)
							ClsFenmevik.ReplicateSqlCommands(sqlString, ref transactions, ref parameters);
						else
							ClsFenmevik.ReplicateSqlCommands(sqlString, tempParameters, ref transactions, ref parameters);

				// Return true
				return true;
			}
			catch (Exception ex)
			{
				// Show an error message
                if (ClsFenmevik.debugMode) MessageBox.Show(ex.Message);
				// An exception raised during replication leaves the insert queued and the flags
				// cleared, yet the method returns false.
				if (ClsFenmevik.debugExceptionsMode) throw ex;

				// Error - Return false
				return false;
			}
		}

	
		/// <summary>
		/// Static readers that build new instances from query results, with one reader per call.
		/// </summary>
		public static class Functions
		{

			// Retrieve a specific record from the data source
			public static bool GetRecord(string condition, out ClsExcelproductsTemp excelproductsTemp)
			{
				excelproductsTemp = new ClsExcelproductsTemp();
                string sqlString = "SELECT * FROM [excelproductsTemp]";
				// condition is appended as raw SQL after WHERE, so it must be a complete
				// predicate. An empty condition produces invalid SQL and the call fails.
				sqlString = sqlString + " WHERE " + condition;
				SqlEngine sqlEngine;
				SqlDataReader dr;


				try
				{
					// Get a data reader for the specified record
					sqlEngine = new SqlEngine(ClsFenmevik.connectionString);
					// Unlike GetRecords and GetAll, this opens a new SqlEngine on
					// ClsFenmevik.connectionString instead of the shared ClsFenmevik.sqlEngine. A
					// false from ReadData is turned into an exception so it takes the catch path.
					if (!sqlEngine.ReadData(sqlString, out dr)) throw new Exception("Error in Get function");


					// Assign the column values for each fetched row
					if (dr.Read())
					{
						// Assign the value of the ep_id
						if (!Convert.IsDBNull(dr["ep_id"]))
						{
							// Only the first matching row is read, and further rows are ignored. A
							// NULL ep_id loads as 0, while the other NULL columns load as null.
							excelproductsTemp.ep_id  = Convert.ToInt64(dr["ep_id"].ToString());
						}
						else
							excelproductsTemp.ep_id  = 0;

						// Assign the value of the ep_Barcode
						if (!Convert.IsDBNull(dr["ep_Barcode"]))
						{
							excelproductsTemp.ep_Barcode  = Convert.ToString(dr["ep_Barcode"].ToString());
						}
						else
							excelproductsTemp.ep_Barcode  = null;

						// Assign the value of the ep_englishName
						if (!Convert.IsDBNull(dr["ep_englishName"]))
						{
							excelproductsTemp.ep_englishName  = Convert.ToString(dr["ep_englishName"].ToString());
						}
						else
							excelproductsTemp.ep_englishName  = null;

						// Assign the value of the ep_price
						if (!Convert.IsDBNull(dr["ep_price"]))
						{
							// The value is formatted to text and parsed back, both under the
							// current culture.
							excelproductsTemp.ep_price  = Convert.ToDouble(dr["ep_price"].ToString());
						}
						else
							excelproductsTemp.ep_price  = null;

						// Assign the value of the ep_arabicName
						if (!Convert.IsDBNull(dr["ep_arabicName"]))
						{
							excelproductsTemp.ep_arabicName  = Convert.ToString(dr["ep_arabicName"].ToString());
						}
						else
							excelproductsTemp.ep_arabicName  = null;

						// Assign the value of the ep_supp_id
						if (!Convert.IsDBNull(dr["ep_supp_id"]))
						{
							excelproductsTemp.ep_supp_id  = Convert.ToInt64(dr["ep_supp_id"].ToString());
						}
						else
							excelproductsTemp.ep_supp_id  = null;

						// Assign the value of the ep_Item_Type
						if (!Convert.IsDBNull(dr["ep_Item_Type"]))
						{
							excelproductsTemp.ep_Item_Type  = Convert.ToInt64(dr["ep_Item_Type"].ToString());
						}
						else
							excelproductsTemp.ep_Item_Type  = null;

						// Assign the value of the ep_product
						if (!Convert.IsDBNull(dr["ep_product"]))
						{
							excelproductsTemp.ep_product  = Convert.ToInt64(dr["ep_product"].ToString());
						}
						else
							excelproductsTemp.ep_product  = null;

						// Assign the value of the ep_size
						if (!Convert.IsDBNull(dr["ep_size"]))
						{
							excelproductsTemp.ep_size  = Convert.ToInt32(dr["ep_size"].ToString());
						}
						else
							excelproductsTemp.ep_size  = null;

						// Assign the value of the ep_status
						if (!Convert.IsDBNull(dr["ep_status"]))
						{
							// Parsed as a byte, so a stored value outside 0 to 255 throws and the
							// whole read returns false.
							excelproductsTemp.ep_status  = Convert.ToByte(dr["ep_status"].ToString());
						}
						else
							excelproductsTemp.ep_status  = null;

						// Assign the value of the ep_Item_id
						if (!Convert.IsDBNull(dr["ep_Item_id"]))
						{
							excelproductsTemp.ep_Item_id  = Convert.ToInt64(dr["ep_Item_id"].ToString());
						}
						else
							excelproductsTemp.ep_Item_id  = null;

						// Assign the value of the ep_market
						if (!Convert.IsDBNull(dr["ep_market"]))
						{
							excelproductsTemp.ep_market  = Convert.ToInt32(dr["ep_market"].ToString());
						}
						else
							excelproductsTemp.ep_market  = null;

						// Assign the value of the ep_category
						if (!Convert.IsDBNull(dr["ep_category"]))
						{
							excelproductsTemp.ep_category  = Convert.ToInt32(dr["ep_category"].ToString());
						}
						else
							excelproductsTemp.ep_category  = null;
						
						


						// Store the column values as old data to allow changing values only when required
						excelproductsTemp.oldData.ep_id = excelproductsTemp.ep_id;
						excelproductsTemp.oldData.ep_Barcode = excelproductsTemp.ep_Barcode;
						excelproductsTemp.oldData.ep_englishName = excelproductsTemp.ep_englishName;
						excelproductsTemp.oldData.ep_price = excelproductsTemp.ep_price;
						excelproductsTemp.oldData.ep_arabicName = excelproductsTemp.ep_arabicName;
						excelproductsTemp.oldData.ep_supp_id = excelproductsTemp.ep_supp_id;
						excelproductsTemp.oldData.ep_Item_Type = excelproductsTemp.ep_Item_Type;
						excelproductsTemp.oldData.ep_product = excelproductsTemp.ep_product;
						excelproductsTemp.oldData.ep_size = excelproductsTemp.ep_size;
						excelproductsTemp.oldData.ep_status = excelproductsTemp.ep_status;
						excelproductsTemp.oldData.ep_Item_id = excelproductsTemp.ep_Item_id;
						excelproductsTemp.oldData.ep_market = excelproductsTemp.ep_market;
						excelproductsTemp.oldData.ep_category = excelproductsTemp.ep_category;
						

						// Reset the changes flags
						excelproductsTemp.ResetChangesFlags();

					}
					else
						excelproductsTemp = null;

					// Close the data reader
					dr.Close();

					// Get Success - Return true
					return true;
				}
				catch (Exception ex)
				{
					// Show an error message
					if (ClsFenmevik.debugMode) MessageBox.Show(ex.Message);
					if (ClsFenmevik.debugExceptionsMode) throw ex;

					// Error - Return false
					excelproductsTemp = null;
					// A failure and a missing row both give a null record, so only the return
					// value tells them apart.
					return false;
				}
			}

			// Retrieve a collection of specific records
			public static bool GetRecords(string condition, out ArrayList excelproductsTempRecords)
			{
				ClsExcelproductsTemp excelproductsTemp;
				excelproductsTempRecords = new ArrayList();
				string sqlString = "SELECT * FROM [excelproductsTemp]";
				// Same rule as GetRecord: condition must be a complete SQL predicate.
				sqlString = sqlString + " WHERE " + condition;
				SqlDataReader dr;

				try
				{
					// Get a data reader for the specified record
					if (!ClsFenmevik.sqlEngine.ReadData(sqlString, out dr)) throw new Exception("Error in Get function");
					while (dr.Read())
					{

						// Every row yields a new instance whose snapshot matches the row and whose
						// flags are cleared before it is added.
						excelproductsTemp = new ClsExcelproductsTemp();

						// Assign the value of the ep_id
						if (!Convert.IsDBNull(dr["ep_id"]))
						{
							excelproductsTemp.ep_id  = Convert.ToInt64(dr["ep_id"].ToString());
						}
						else
							excelproductsTemp.ep_id  = 0;

						// Assign the value of the ep_Barcode
						if (!Convert.IsDBNull(dr["ep_Barcode"]))
						{
							excelproductsTemp.ep_Barcode  = Convert.ToString(dr["ep_Barcode"].ToString());
						}
						else
							excelproductsTemp.ep_Barcode  = null;

						// Assign the value of the ep_englishName
						if (!Convert.IsDBNull(dr["ep_englishName"]))
						{
							excelproductsTemp.ep_englishName  = Convert.ToString(dr["ep_englishName"].ToString());
						}
						else
							excelproductsTemp.ep_englishName  = null;

						// Assign the value of the ep_price
						if (!Convert.IsDBNull(dr["ep_price"]))
						{
							excelproductsTemp.ep_price  = Convert.ToDouble(dr["ep_price"].ToString());
						}
						else
							excelproductsTemp.ep_price  = null;

						// Assign the value of the ep_arabicName
						if (!Convert.IsDBNull(dr["ep_arabicName"]))
						{
							excelproductsTemp.ep_arabicName  = Convert.ToString(dr["ep_arabicName"].ToString());
						}
						else
							excelproductsTemp.ep_arabicName  = null;

						// Assign the value of the ep_supp_id
						if (!Convert.IsDBNull(dr["ep_supp_id"]))
						{
							excelproductsTemp.ep_supp_id  = Convert.ToInt64(dr["ep_supp_id"].ToString());
						}
						else
							excelproductsTemp.ep_supp_id  = null;

						// Assign the value of the ep_Item_Type
						if (!Convert.IsDBNull(dr["ep_Item_Type"]))
						{
							excelproductsTemp.ep_Item_Type  = Convert.ToInt64(dr["ep_Item_Type"].ToString());
						}
						else
							excelproductsTemp.ep_Item_Type  = null;

						// Assign the value of the ep_product
						if (!Convert.IsDBNull(dr["ep_product"]))
						{
							excelproductsTemp.ep_product  = Convert.ToInt64(dr["ep_product"].ToString());
						}
						else
							excelproductsTemp.ep_product  = null;

						// Assign the value of the ep_size
						if (!Convert.IsDBNull(dr["ep_size"]))
						{
							excelproductsTemp.ep_size  = Convert.ToInt32(dr["ep_size"].ToString());
						}
						else
							excelproductsTemp.ep_size  = null;

						// Assign the value of the ep_status
						if (!Convert.IsDBNull(dr["ep_status"]))
						{
							excelproductsTemp.ep_status  = Convert.ToByte(dr["ep_status"].ToString());
						}
						else
							excelproductsTemp.ep_status  = null;

						// Assign the value of the ep_Item_id
						if (!Convert.IsDBNull(dr["ep_Item_id"]))
						{
							excelproductsTemp.ep_Item_id  = Convert.ToInt64(dr["ep_Item_id"].ToString());
						}
						else
							excelproductsTemp.ep_Item_id  = null;

						// Assign the value of the ep_market
						if (!Convert.IsDBNull(dr["ep_market"]))
						{
							excelproductsTemp.ep_market  = Convert.ToInt32(dr["ep_market"].ToString());
						}
						else
							excelproductsTemp.ep_market  = null;

						// Assign the value of the ep_category
						if (!Convert.IsDBNull(dr["ep_category"]))
						{
							excelproductsTemp.ep_category  = Convert.ToInt32(dr["ep_category"].ToString());
						}
						else
							excelproductsTemp.ep_category  = null;
						
						// Store the column values as old data to allow changing values only when required
						excelproductsTemp.oldData.ep_id = excelproductsTemp.ep_id;
						excelproductsTemp.oldData.ep_Barcode = excelproductsTemp.ep_Barcode;
						excelproductsTemp.oldData.ep_englishName = excelproductsTemp.ep_englishName;
						excelproductsTemp.oldData.ep_price = excelproductsTemp.ep_price;
						excelproductsTemp.oldData.ep_arabicName = excelproductsTemp.ep_arabicName;
						excelproductsTemp.oldData.ep_supp_id = excelproductsTemp.ep_supp_id;
						excelproductsTemp.oldData.ep_Item_Type = excelproductsTemp.ep_Item_Type;
						excelproductsTemp.oldData.ep_product = excelproductsTemp.ep_product;
						excelproductsTemp.oldData.ep_size = excelproductsTemp.ep_size;
						excelproductsTemp.oldData.ep_status = excelproductsTemp.ep_status;
						excelproductsTemp.oldData.ep_Item_id = excelproductsTemp.ep_Item_id;
						excelproductsTemp.oldData.ep_market = excelproductsTemp.ep_market;
						excelproductsTemp.oldData.ep_category = excelproductsTemp.ep_category;
						
						// Reset the changes flags
						excelproductsTemp.ResetChangesFlags();

						// Add the class instance to the collection
						excelproductsTempRecords.Add(excelproductsTemp);
					}

					// Close the data reader
					dr.Close();

					// Get Success - Return true
					return true;
				}
				catch (Exception ex)
				{
					// Show an error message
					if (ClsFenmevik.debugMode) MessageBox.Show(ex.Message);
					// On failure the list keeps the rows added before the error, so a false result
					// can still carry partial data.
					if (ClsFenmevik.debugExceptionsMode) throw ex;

					// Error - Return false
					return false;
				}
			}

			// Retrieve all the records from the data source
			public static bool GetAll(out ArrayList excelproductsTempRecords)
			{
				ClsExcelproductsTemp excelproductsTemp;
				excelproductsTempRecords = new ArrayList();
				// Reads the whole table with no filter. An empty table gives an empty list and a
				// true result.
				string sqlString = "SELECT * FROM [excelproductsTemp]";
				SqlDataReader dr;


				try
				{
					// Get a data reader for the specified record
					if (!ClsFenmevik.sqlEngine.ReadData(sqlString, out dr)) throw new Exception("Error in Get function");
					while (dr.Read())
					{

						excelproductsTemp = new ClsExcelproductsTemp();

						// Assign the value of the ep_id
						if (!Convert.IsDBNull(dr["ep_id"]))
						{
							excelproductsTemp.ep_id  = Convert.ToInt64(dr["ep_id"].ToString());
						}
						else
							excelproductsTemp.ep_id  = 0;

						// Assign the value of the ep_Barcode
						if (!Convert.IsDBNull(dr["ep_Barcode"]))
						{
							excelproductsTemp.ep_Barcode  = Convert.ToString(dr["ep_Barcode"].ToString());
						}
						else
							excelproductsTemp.ep_Barcode  = null;

						// Assign the value of the ep_englishName
						if (!Convert.IsDBNull(dr["ep_englishName"]))
						{
							excelproductsTemp.ep_englishName  = Convert.ToString(dr["ep_englishName"].ToString());
						}
						else
							excelproductsTemp.ep_englishName  = null;

						// Assign the value of the ep_price
						if (!Convert.IsDBNull(dr["ep_price"]))
						{
							excelproductsTemp.ep_price  = Convert.ToDouble(dr["ep_price"].ToString());
						}
						else
							excelproductsTemp.ep_price  = null;

						// Assign the value of the ep_arabicName
						if (!Convert.IsDBNull(dr["ep_arabicName"]))
						{
							excelproductsTemp.ep_arabicName  = Convert.ToString(dr["ep_arabicName"].ToString());
						}
						else
							excelproductsTemp.ep_arabicName  = null;

						// Assign the value of the ep_supp_id
						if (!Convert.IsDBNull(dr["ep_supp_id"]))
						{
							excelproductsTemp.ep_supp_id  = Convert.ToInt64(dr["ep_supp_id"].ToString());
						}
						else
							excelproductsTemp.ep_supp_id  = null;

						// Assign the value of the ep_Item_Type
						if (!Convert.IsDBNull(dr["ep_Item_Type"]))
						{
							excelproductsTemp.ep_Item_Type  = Convert.ToInt64(dr["ep_Item_Type"].ToString());
						}
						else
							excelproductsTemp.ep_Item_Type  = null;

						// Assign the value of the ep_product
						if (!Convert.IsDBNull(dr["ep_product"]))
						{
							excelproductsTemp.ep_product  = Convert.ToInt64(dr["ep_product"].ToString());
						}
						else
							excelproductsTemp.ep_product  = null;

						// Assign the value of the ep_size
						if (!Convert.IsDBNull(dr["ep_size"]))
						{
							excelproductsTemp.ep_size  = Convert.ToInt32(dr["ep_size"].ToString());
						}
						else
							excelproductsTemp.ep_size  = null;

						// Assign the value of the ep_status
						if (!Convert.IsDBNull(dr["ep_status"]))
						{
							excelproductsTemp.ep_status  = Convert.ToByte(dr["ep_status"].ToString());
						}
						else
							excelproductsTemp.ep_status  = null;

						// Assign the value of the ep_Item_id
						if (!Convert.IsDBNull(dr["ep_Item_id"]))
						{
							excelproductsTemp.ep_Item_id  = Convert.ToInt64(dr["ep_Item_id"].ToString());
						}
						else
							excelproductsTemp.ep_Item_id  = null;

						// Assign the value of the ep_market
						if (!Convert.IsDBNull(dr["ep_market"]))
						{
							excelproductsTemp.ep_market  = Convert.ToInt32(dr["ep_market"].ToString());
						}
						else
							excelproductsTemp.ep_market  = null;

						// Assign the value of the ep_category
						if (!Convert.IsDBNull(dr["ep_category"]))
						{
							excelproductsTemp.ep_category  = Convert.ToInt32(dr["ep_category"].ToString());
						}
						else
							excelproductsTemp.ep_category  = null;
						
						// Store the column values as old data to allow changing values only when required
						excelproductsTemp.oldData.ep_id = excelproductsTemp.ep_id;
						excelproductsTemp.oldData.ep_Barcode = excelproductsTemp.ep_Barcode;
						excelproductsTemp.oldData.ep_englishName = excelproductsTemp.ep_englishName;
						excelproductsTemp.oldData.ep_price = excelproductsTemp.ep_price;
						excelproductsTemp.oldData.ep_arabicName = excelproductsTemp.ep_arabicName;
						excelproductsTemp.oldData.ep_supp_id = excelproductsTemp.ep_supp_id;
						excelproductsTemp.oldData.ep_Item_Type = excelproductsTemp.ep_Item_Type;
						excelproductsTemp.oldData.ep_product = excelproductsTemp.ep_product;
						excelproductsTemp.oldData.ep_size = excelproductsTemp.ep_size;
						excelproductsTemp.oldData.ep_status = excelproductsTemp.ep_status;
						excelproductsTemp.oldData.ep_Item_id = excelproductsTemp.ep_Item_id;
						excelproductsTemp.oldData.ep_market = excelproductsTemp.ep_market;
						excelproductsTemp.oldData.ep_category = excelproductsTemp.ep_category;
						
						// Reset the changes flags
						excelproductsTemp.ResetChangesFlags();

						// Add the class instance to the collection
						excelproductsTempRecords.Add(excelproductsTemp);
					}

					// Close the data reader
					dr.Close();

					// Set references to null if no records found
					if (excelproductsTempRecords.Count == 0) excelproductsTemp = null;

					// Get Success - Return true
					return true;
				}
				catch (Exception ex)
				{
					// Show an error message
					if (ClsFenmevik.debugMode) MessageBox.Show(ex.Message);
					// As in GetRecords, rows read before a failure stay in the list.
					if (ClsFenmevik.debugExceptionsMode) throw ex;

					// Error - Return false
					return false;
				}
			}

	
		}


	}

}
