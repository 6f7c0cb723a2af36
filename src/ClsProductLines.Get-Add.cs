/*
 * Reads rows of the productLines table into ClsProductLines objects and inserts new rows from one.
 * Every read path copies the same ten columns into an object, stores each loaded value in oldData
 * as well, then calls ResetChangesFlags so the object starts with no pending edits. The GetRecord
 * overloads differ only in where the row comes from: a reader the caller passes in, a
 * caller-written condition, or the df_pl_id key. GetNext, GetPrevious, GetFirst and GetLast build
 * a WHERE or ORDER BY text and hand the work to a GetRecord overload. Add writes only the columns
 * whose _changed flag is set, then syncs oldData and clears the flags.
 */
using System;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Collections;
using GenericDBEngine;

///<Summary>
/// Class for handling data access layer for productLines
///</Summary>
public static partial class ClsFenmevik{
	///<summary>
	/// Class definition
	///</summary>
	public partial class ClsProductLines
	{ 

		/// <summary>
		/// Reads at most one row from a reader the caller already opened, and leaves that reader
		/// open for the caller to close. It returns true both when a row was loaded and when the
		/// reader had no row; in the second case productLines is null, so callers must check both.
		/// It returns false only when an exception was caught and not rethrown.
		/// </summary>
		public bool GetRecord ( SqlDataReader dr , out ClsProductLines productLines )
		{
			// Assigned before the try so the out parameter is set on every path, including the
			// catch path that later replaces it with null.
			productLines = new ClsProductLines();
			try
			{
				 if(dr.Read())
				 {
					// Each column follows the same pattern: DBNull becomes a default, and any
					// other value goes through ToString and is parsed back. A value that does not
					// fit the target type, such as a bigint too large for Int32 in status, throws
					// an exception, which the catch handles.
					if(!Convert.IsDBNull(dr["pl_id"]))
					{
						// pl_id falls back to 0 on DBNull, while every other nullable column falls
						// back to null. A loaded key of 0 can therefore mean either a stored 0 or
						// a missing key.
						productLines.pl_id = Convert.ToInt64(dr["pl_id"].ToString());
					}
					else productLines.pl_id = 0;
					// Keeps the value as loaded in oldData, so the object holds both the current
					// value and the value read from the database.
					productLines.oldData.pl_id = productLines.pl_id;


					if(!Convert.IsDBNull(dr["pl_name"]))
					{
						productLines.pl_name = Convert.ToString(dr["pl_name"].ToString());
					}
					else productLines.pl_name = null;
					productLines.oldData.pl_name = productLines.pl_name;


					if(!Convert.IsDBNull(dr["pl_EnName"]))
					{
						productLines.pl_EnName = Convert.ToString(dr["pl_EnName"].ToString());
					}
					else productLines.pl_EnName = null;
					productLines.oldData.pl_EnName = productLines.pl_EnName;


					if(!Convert.IsDBNull(dr["pl_prim_type"]))
					{
						productLines.pl_prim_type = Convert.ToInt64(dr["pl_prim_type"].ToString());
					}
					else productLines.pl_prim_type = null;
					productLines.oldData.pl_prim_type = productLines.pl_prim_type;


					if(!Convert.IsDBNull(dr["pl_sec_type"]))
					{
						productLines.pl_sec_type = Convert.ToInt64(dr["pl_sec_type"].ToString());
					}
					else productLines.pl_sec_type = null;
					productLines.oldData.pl_sec_type = productLines.pl_sec_type;


					if(!Convert.IsDBNull(dr["pl_parent"]))
					{
						productLines.pl_parent = Convert.ToInt64(dr["pl_parent"].ToString());
					}
					else productLines.pl_parent = null;
					productLines.oldData.pl_parent = productLines.pl_parent;


					if(!Convert.IsDBNull(dr["pl_uom_value"]))
					{
						// The decimal is turned into text and parsed back, both using the current
						// culture, so the round trip agrees; for example, 1,5 under a comma
						// culture parses back to 1.5.
						productLines.pl_uom_value = Convert.ToDecimal(dr["pl_uom_value"].ToString());
					}
					else productLines.pl_uom_value = null;
					productLines.oldData.pl_uom_value = productLines.pl_uom_value;


					if(!Convert.IsDBNull(dr["pl_uom_luv_id"]))
					{
						productLines.pl_uom_luv_id = Convert.ToInt64(dr["pl_uom_luv_id"].ToString());
					}
					else productLines.pl_uom_luv_id = null;
					productLines.oldData.pl_uom_luv_id = productLines.pl_uom_luv_id;


					if(!Convert.IsDBNull(dr["pl_uom_luv_title_id"]))
					{
						productLines.pl_uom_luv_title_id = Convert.ToInt64(dr["pl_uom_luv_title_id"].ToString());
					}
					else productLines.pl_uom_luv_title_id = null;
					productLines.oldData.pl_uom_luv_title_id = productLines.pl_uom_luv_title_id;


					if(!Convert.IsDBNull(dr["status"]))
					{
						productLines.status = Convert.ToInt32(dr["status"].ToString());
					}
					else productLines.status = null;
					productLines.oldData.status = productLines.status;


					 // Runs after every field is assigned, so that only edits made after loading
					 // count as changes when Add checks the _changed flags.
					 productLines.ResetChangesFlags();
				} // IF dr. Read()
				else productLines = null;
				return true;
			}
			catch(Exception e)
			{
				// With debugMode on, the message is shown in a dialog; with debugExceptionsMode
				// on, the exception goes to the caller instead of turning into a false result.
				if(debugMode)MessageBox.Show(e.Message);
				if(debugExceptionsMode)throw e;
			}
			// Only reached when an exception was caught and not rethrown; the out value is reset
			// so callers never get a half-filled object.
			productLines = null;
			return false;
		}

		///<Summary>
		/// Gets a record(s) from table with the passed condition 
		/// Result as an overloaded object stored in the parameter objClsProductLines
		///</Summary>
		public bool GetRecord(string condition , out ClsProductLines productLines)
		{
			// The condition is added verbatim after WHERE. For example, "status=1" gives SELECT *
			// FROM [productLines] WHERE status=1. It must therefore be a valid predicate, and it
			// may end in its own ORDER BY, which GetNext and GetPrevious rely on.
			string sql = "SELECT * FROM [productLines]";
			sql += " WHERE "+condition;
			productLines = new ClsProductLines();
			try
			{
				// Opens a fresh SqlEngine from connectionString for this call, unlike GetRecords,
				// GetAll, GetFirst and GetLast, which use the shared sqlEngine.
				SqlEngine objSqlEngine= new SqlEngine(connectionString);
				SqlDataReader dr;
				// A failed read is turned into an exception so that it takes the same catch path,
				// and the method returns false.
				if(! objSqlEngine.ReadData(sql,out dr)) throw new Exception("Error in Get function");

				// Only the first matching row is loaded, even when the condition matches several,
				// so the order given in the condition decides which row is returned.
				if(dr.Read())
				{
					if(!Convert.IsDBNull(dr["pl_id"]))
					{
						productLines.pl_id = Convert.ToInt64(dr["pl_id"].ToString());
					}
					else productLines.pl_id = 0;
					productLines.oldData.pl_id = productLines.pl_id;


					if(!Convert.IsDBNull(dr["pl_name"]))
					{
						productLines.pl_name = Convert.ToString(dr["pl_name"].ToString());
					}
					else productLines.pl_name = null;
					productLines.oldData.pl_name = productLines.pl_name;


					if(!Convert.IsDBNull(dr["pl_EnName"]))
					{
						productLines.pl_EnName = Convert.ToString(dr["pl_EnName"].ToString());
					}
					else productLines.pl_EnName = null;
					productLines.oldData.pl_EnName = productLines.pl_EnName;


					if(!Convert.IsDBNull(dr["pl_prim_type"]))
					{
						productLines.pl_prim_type = Convert.ToInt64(dr["pl_prim_type"].ToString());
					}
					else productLines.pl_prim_type = null;
					productLines.oldData.pl_prim_type = productLines.pl_prim_type;


					if(!Convert.IsDBNull(dr["pl_sec_type"]))
					{
						productLines.pl_sec_type = Convert.ToInt64(dr["pl_sec_type"].ToString());
					}
					else productLines.pl_sec_type = null;
					productLines.oldData.pl_sec_type = productLines.pl_sec_type;


					if(!Convert.IsDBNull(dr["pl_parent"]))
					{
						productLines.pl_parent = Convert.ToInt64(dr["pl_parent"].ToString());
					}
					else productLines.pl_parent = null;
					productLines.oldData.pl_parent = productLines.pl_parent;


					if(!Convert.IsDBNull(dr["pl_uom_value"]))
					{
						productLines.pl_uom_value = Convert.ToDecimal(dr["pl_uom_value"].ToString());
					}
					else productLines.pl_uom_value = null;
					productLines.oldData.pl_uom_value = productLines.pl_uom_value;


					if(!Convert.IsDBNull(dr["pl_uom_luv_id"]))
					{
						productLines.pl_uom_luv_id = Convert.ToInt64(dr["pl_uom_luv_id"].ToString());
					}
					else productLines.pl_uom_luv_id = null;
					productLines.oldData.pl_uom_luv_id = productLines.pl_uom_luv_id;


					if(!Convert.IsDBNull(dr["pl_uom_luv_title_id"]))
					{
						productLines.pl_uom_luv_title_id = Convert.ToInt64(dr["pl_uom_luv_title_id"].ToString());
					}
					else productLines.pl_uom_luv_title_id = null;
					productLines.oldData.pl_uom_luv_title_id = productLines.pl_uom_luv_title_id;


					if(!Convert.IsDBNull(dr["status"]))
					{
						productLines.status = Convert.ToInt32(dr["status"].ToString());
					}
					else productLines.status = null;
					productLines.oldData.status = productLines.status;


					 productLines.ResetChangesFlags();
				} // IF dr. Read()
				else productLines = null;
				dr.Close();
				return true;
			}
			catch(Exception e)
			{
				if(debugMode)MessageBox.Show(e.Message);
				if(debugExceptionsMode)throw e;
			}
			productLines = null;
			return false;
		}







		///<Summary>
		/// Get a record based on the  id  property specified in a Table object 
		/// Result as properties of the current ClsProductLines object
		/// Returns false if there is no record found relative to property Acquired. Otherwise returns true.
		///</Summary>
		public bool GetRecord()
		{
			// The outer try wraps the condition building; the inner try handles the query and the
			// not-found case.
			try
			{
				// Builds the key filter from df_pl_id. For example, with df_pl_id 42 the text
				// becomes " WHERE pl_id='42' AND ", and cutting the last 5 characters removes the
				// trailing " AND ", leaving " WHERE pl_id='42'".
				string condition = " WHERE ";
				condition += "pl_id='" + df_pl_id + "' AND ";
				condition = condition.Substring( 0, condition.Length - 5 );
				// The condition already starts with " WHERE ", so it is joined straight after the
				// table name with no extra keyword.
				string sql = "SELECT * FROM [productLines]"+condition;
				try
				{
					SqlEngine objSqlEngine= new SqlEngine(connectionString);
					SqlDataReader dr;
					if(! objSqlEngine.ReadData(sql,out dr)) throw new Exception("Error in Get function");

					// Unlike the other overloads, this one fills the current instance's own fields
					// rather than a new object.
					if(dr.Read())
					{
						if(!Convert.IsDBNull(dr["pl_id"]))
						{
							pl_id = Convert.ToInt64(dr["pl_id"].ToString());
						}
						else pl_id = 0;
						oldData.pl_id = pl_id;


						if(!Convert.IsDBNull(dr["pl_name"]))
						{
							pl_name = Convert.ToString(dr["pl_name"].ToString());
						}
						else pl_name = null;
						oldData.pl_name = pl_name;


						if(!Convert.IsDBNull(dr["pl_EnName"]))
						{
							pl_EnName = Convert.ToString(dr["pl_EnName"].ToString());
						}
						else pl_EnName = null;
						oldData.pl_EnName = pl_EnName;


						if(!Convert.IsDBNull(dr["pl_prim_type"]))
						{
							pl_prim_type = Convert.ToInt64(dr["pl_prim_type"].ToString());
						}
						else pl_prim_type = null;
						oldData.pl_prim_type = pl_prim_type;


						if(!Convert.IsDBNull(dr["pl_sec_type"]))
						{
							pl_sec_type = Convert.ToInt64(dr["pl_sec_type"].ToString());
						}
						else pl_sec_type = null;
						oldData.pl_sec_type = pl_sec_type;


						if(!Convert.IsDBNull(dr["pl_parent"]))
						{
							pl_parent = Convert.ToInt64(dr["pl_parent"].ToString());
						}
						else pl_parent = null;
						oldData.pl_parent = pl_parent;


						if(!Convert.IsDBNull(dr["pl_uom_value"]))
						{
							pl_uom_value = Convert.ToDecimal(dr["pl_uom_value"].ToString());
						}
						else pl_uom_value = null;
						oldData.pl_uom_value = pl_uom_value;


						if(!Convert.IsDBNull(dr["pl_uom_luv_id"]))
						{
							pl_uom_luv_id = Convert.ToInt64(dr["pl_uom_luv_id"].ToString());
						}
						else pl_uom_luv_id = null;
						oldData.pl_uom_luv_id = pl_uom_luv_id;


						if(!Convert.IsDBNull(dr["pl_uom_luv_title_id"]))
						{
							pl_uom_luv_title_id = Convert.ToInt64(dr["pl_uom_luv_title_id"].ToString());
						}
						else pl_uom_luv_title_id = null;
						oldData.pl_uom_luv_title_id = pl_uom_luv_title_id;


						if(!Convert.IsDBNull(dr["status"]))
						{
							status = Convert.ToInt32(dr["status"].ToString());
						}
						else status = null;
						oldData.status = status;

						ResetChangesFlags();
					} // IF dr. Read()
					else { dr.Close(); throw new Exception("Record not found"); }
					dr.Close();
					return true;
				}
				catch(Exception e)
				{
					if(debugMode)MessageBox.Show(e.Message);
					if(debugExceptionsMode)throw e;
				}
				// Reached after the inner catch swallows an error; the outer return false covers
				// errors thrown before the query.
				return false;
			}
			catch(Exception e)
			{
				if(debugMode)MessageBox.Show(e.Message);
				if(debugExceptionsMode)throw e;
			}
			return false;
		}
		///<Summary>
		/// Get a record based on the passed properties of a ClsProductLines object 
		/// Result as an overloaded objClsProductLines
		///</Summary>
		public bool GetRecord(out ClsProductLines productLines)
		{
			// Same key filter as the parameterless GetRecord: " WHERE pl_id='<df_pl_id>' AND " is
			// cut by 5 characters to drop the trailing " AND ".
			string condition = " WHERE ";
			condition += "pl_id='" + df_pl_id + "' AND ";

			condition = condition.Substring( 0, condition.Length - 5 );
			// The result object is built from df_pl_id before the query, then its fields are
			// overwritten from the row if one is found.
			productLines = new ClsProductLines(df_pl_id);
			string sql = "SELECT * FROM [productLines]"+condition;
			try
			{
				SqlEngine objSqlEngine= new SqlEngine(connectionString);
				SqlDataReader dr;
				if(! objSqlEngine.ReadData(sql,out dr)) throw new Exception("Error in Get function");

				if(dr.Read())
				{
					if(!Convert.IsDBNull(dr["pl_id"]))
					{
						productLines.pl_id = Convert.ToInt64(dr["pl_id"].ToString());
					}
					else productLines.pl_id = 0;
					productLines.oldData.pl_id = productLines.pl_id;


					if(!Convert.IsDBNull(dr["pl_name"]))
					{
						productLines.pl_name = Convert.ToString(dr["pl_name"].ToString());
					}
					else productLines.pl_name = null;
					productLines.oldData.pl_name = productLines.pl_name;


					if(!Convert.IsDBNull(dr["pl_EnName"]))
					{
						productLines.pl_EnName = Convert.ToString(dr["pl_EnName"].ToString());
					}
					else productLines.pl_EnName = null;
					productLines.oldData.pl_EnName = productLines.pl_EnName;


					if(!Convert.IsDBNull(dr["pl_prim_type"]))
					{
						productLines.pl_prim_type = Convert.ToInt64(dr["pl_prim_type"].ToString());
					}
					else productLines.pl_prim_type = null;
					productLines.oldData.pl_prim_type = productLines.pl_prim_type;


					if(!Convert.IsDBNull(dr["pl_sec_type"]))
					{
						productLines.pl_sec_type = Convert.ToInt64(dr["pl_sec_type"].ToString());
					}
					else productLines.pl_sec_type = null;
					productLines.oldData.pl_sec_type = productLines.pl_sec_type;


					if(!Convert.IsDBNull(dr["pl_parent"]))
					{
						productLines.pl_parent = Convert.ToInt64(dr["pl_parent"].ToString());
					}
					else productLines.pl_parent = null;
					productLines.oldData.pl_parent = productLines.pl_parent;


					if(!Convert.IsDBNull(dr["pl_uom_value"]))
					{
						productLines.pl_uom_value = Convert.ToDecimal(dr["pl_uom_value"].ToString());
					}
					else productLines.pl_uom_value = null;
					productLines.oldData.pl_uom_value = productLines.pl_uom_value;


					if(!Convert.IsDBNull(dr["pl_uom_luv_id"]))
					{
						productLines.pl_uom_luv_id = Convert.ToInt64(dr["pl_uom_luv_id"].ToString());
					}
					else productLines.pl_uom_luv_id = null;
					productLines.oldData.pl_uom_luv_id = productLines.pl_uom_luv_id;


					if(!Convert.IsDBNull(dr["pl_uom_luv_title_id"]))
					{
						productLines.pl_uom_luv_title_id = Convert.ToInt64(dr["pl_uom_luv_title_id"].ToString());
					}
					else productLines.pl_uom_luv_title_id = null;
					productLines.oldData.pl_uom_luv_title_id = productLines.pl_uom_luv_title_id;


					if(!Convert.IsDBNull(dr["status"]))
					{
						productLines.status = Convert.ToInt32(dr["status"].ToString());
					}
					else productLines.status = null;
					productLines.oldData.status = productLines.status;


					 productLines.ResetChangesFlags();
				} // IF dr. Read()
				else productLines = null;
				dr.Close();
				return true;
			}
			catch(Exception e)
			{
				if(debugMode)MessageBox.Show(e.Message);
				if(debugExceptionsMode)throw e;
			}
			productLines = null;
			return false;
		}

		///<Summary>
		/// Gets a record(s) from table with the passed condition 
		/// Result as an overloaded object stored in the parameter 
		///</Summary>
		public bool GetRecords(string condition , out ArrayList productLinesRecords)
		{
			// The list is created before the try and never reset. On an exception the method
			// returns false, but the list still holds whatever rows were read before the failure.
			productLinesRecords = new ArrayList();
			ClsProductLines productLinesCurrent;
			string sql = "SELECT * FROM [productLines]";
			sql += " WHERE "+condition;
			try
			{
				SqlDataReader dr;
				// Uses the shared sqlEngine instance, not a per-call SqlEngine.
				if(! sqlEngine.ReadData(sql,out dr)) throw new Exception("Error in Get function");

				// Each row gets its own new object, filled with the same column pattern and with
				// its flags reset before it is added, so no entry shares state with another.
				while(dr.Read())
				{
					productLinesCurrent = new ClsProductLines();

					if(!Convert.IsDBNull(dr["pl_id"]))
					{
						productLinesCurrent.pl_id = Convert.ToInt64(dr["pl_id"].ToString());
					}
					else productLinesCurrent.pl_id = 0;
					productLinesCurrent.oldData.pl_id = productLinesCurrent.pl_id;


					if(!Convert.IsDBNull(dr["pl_name"]))
					{
						productLinesCurrent.pl_name = Convert.ToString(dr["pl_name"].ToString());
					}
					else productLinesCurrent.pl_name = null;
					productLinesCurrent.oldData.pl_name = productLinesCurrent.pl_name;


					if(!Convert.IsDBNull(dr["pl_EnName"]))
					{
						productLinesCurrent.pl_EnName = Convert.ToString(dr["pl_EnName"].ToString());
					}
					else productLinesCurrent.pl_EnName = null;
					productLinesCurrent.oldData.pl_EnName = productLinesCurrent.pl_EnName;


					if(!Convert.IsDBNull(dr["pl_prim_type"]))
					{
						productLinesCurrent.pl_prim_type = Convert.ToInt64(dr["pl_prim_type"].ToString());
					}
					else productLinesCurrent.pl_prim_type = null;
					productLinesCurrent.oldData.pl_prim_type = productLinesCurrent.pl_prim_type;


					if(!Convert.IsDBNull(dr["pl_sec_type"]))
					{
						productLinesCurrent.pl_sec_type = Convert.ToInt64(dr["pl_sec_type"].ToString());
					}
					else productLinesCurrent.pl_sec_type = null;
					productLinesCurrent.oldData.pl_sec_type = productLinesCurrent.pl_sec_type;


					if(!Convert.IsDBNull(dr["pl_parent"]))
					{
						productLinesCurrent.pl_parent = Convert.ToInt64(dr["pl_parent"].ToString());
					}
					else productLinesCurrent.pl_parent = null;
					productLinesCurrent.oldData.pl_parent = productLinesCurrent.pl_parent;


					if(!Convert.IsDBNull(dr["pl_uom_value"]))
					{
						productLinesCurrent.pl_uom_value = Convert.ToDecimal(dr["pl_uom_value"].ToString());
					}
					else productLinesCurrent.pl_uom_value = null;
					productLinesCurrent.oldData.pl_uom_value = productLinesCurrent.pl_uom_value;


					if(!Convert.IsDBNull(dr["pl_uom_luv_id"]))
					{
						productLinesCurrent.pl_uom_luv_id = Convert.ToInt64(dr["pl_uom_luv_id"].ToString());
					}
					else productLinesCurrent.pl_uom_luv_id = null;
					productLinesCurrent.oldData.pl_uom_luv_id = productLinesCurrent.pl_uom_luv_id;


					if(!Convert.IsDBNull(dr["pl_uom_luv_title_id"]))
					{
						productLinesCurrent.pl_uom_luv_title_id = Convert.ToInt64(dr["pl_uom_luv_title_id"].ToString());
					}
					else productLinesCurrent.pl_uom_luv_title_id = null;
					productLinesCurrent.oldData.pl_uom_luv_title_id = productLinesCurrent.pl_uom_luv_title_id;


					if(!Convert.IsDBNull(dr["status"]))
					{
						productLinesCurrent.status = Convert.ToInt32(dr["status"].ToString());
					}
					else productLinesCurrent.status = null;
					productLinesCurrent.oldData.status = productLinesCurrent.status;


					 productLinesCurrent.ResetChangesFlags();
					 productLinesRecords.Add(productLinesCurrent);
				} // while dr.Read()
				// A query with no matching rows leaves an empty list and still returns true.
				dr.Close();
				return true;
			}
			catch(Exception e)
			{
				if(debugMode)MessageBox.Show(e.Message);
				if(debugExceptionsMode)throw e;
			}
			return false;
		}



		///<Summary>
		/// Gets a record(s) from table with no condition 
		/// Result as an overloaded object stored in the parameter 
		///</Summary>
		public bool GetAll(out ArrayList productLinesRecords)
		{
			// Same as GetRecords but with no WHERE clause, so every row of the table is loaded
			// into memory.
			productLinesRecords = new ArrayList();
			ClsProductLines productLinesCurrent;
			string sql = "SELECT * FROM [productLines]";
			try
			{
				SqlDataReader dr;
				if(! sqlEngine.ReadData(sql,out dr)) throw new Exception("Error in Get function");

				while(dr.Read())
				{
					productLinesCurrent = new ClsProductLines();

					if(!Convert.IsDBNull(dr["pl_id"]))
					{
						productLinesCurrent.pl_id = Convert.ToInt64(dr["pl_id"].ToString());
					}
					else productLinesCurrent.pl_id = 0;
					productLinesCurrent.oldData.pl_id = productLinesCurrent.pl_id;


					if(!Convert.IsDBNull(dr["pl_name"]))
					{
						productLinesCurrent.pl_name = Convert.ToString(dr["pl_name"].ToString());
					}
					else productLinesCurrent.pl_name = null;
					productLinesCurrent.oldData.pl_name = productLinesCurrent.pl_name;


					if(!Convert.IsDBNull(dr["pl_EnName"]))
					{
						productLinesCurrent.pl_EnName = Convert.ToString(dr["pl_EnName"].ToString());
					}
					else productLinesCurrent.pl_EnName = null;
					productLinesCurrent.oldData.pl_EnName = productLinesCurrent.pl_EnName;


					if(!Convert.IsDBNull(dr["pl_prim_type"]))
					{
						productLinesCurrent.pl_prim_type = Convert.ToInt64(dr["pl_prim_type"].ToString());
					}
					else productLinesCurrent.pl_prim_type = null;
					productLinesCurrent.oldData.pl_prim_type = productLinesCurrent.pl_prim_type;


					if(!Convert.IsDBNull(dr["pl_sec_type"]))
					{
						productLinesCurrent.pl_sec_type = Convert.ToInt64(dr["pl_sec_type"].ToString());
					}
					else productLinesCurrent.pl_sec_type = null;
					productLinesCurrent.oldData.pl_sec_type = productLinesCurrent.pl_sec_type;


					if(!Convert.IsDBNull(dr["pl_parent"]))
					{
						productLinesCurrent.pl_parent = Convert.ToInt64(dr["pl_parent"].ToString());
					}
					else productLinesCurrent.pl_parent = null;
					productLinesCurrent.oldData.pl_parent = productLinesCurrent.pl_parent;


					if(!Convert.IsDBNull(dr["pl_uom_value"]))
					{
						productLinesCurrent.pl_uom_value = Convert.ToDecimal(dr["pl_uom_value"].ToString());
					}
					else productLinesCurrent.pl_uom_value = null;
					productLinesCurrent.oldData.pl_uom_value = productLinesCurrent.pl_uom_value;


					if(!Convert.IsDBNull(dr["pl_uom_luv_id"]))
					{
						productLinesCurrent.pl_uom_luv_id = Convert.ToInt64(dr["pl_uom_luv_id"].ToString());
					}
					else productLinesCurrent.pl_uom_luv_id = null;
					productLinesCurrent.oldData.pl_uom_luv_id = productLinesCurrent.pl_uom_luv_id;


					if(!Convert.IsDBNull(dr["pl_uom_luv_title_id"]))
					{
						productLinesCurrent.pl_uom_luv_title_id = Convert.ToInt64(dr["pl_uom_luv_title_id"].ToString());
					}
					else productLinesCurrent.pl_uom_luv_title_id = null;
					productLinesCurrent.oldData.pl_uom_luv_title_id = productLinesCurrent.pl_uom_luv_title_id;


					if(!Convert.IsDBNull(dr["status"]))
					{
						productLinesCurrent.status = Convert.ToInt32(dr["status"].ToString());
					}
					else productLinesCurrent.status = null;
					productLinesCurrent.oldData.status = productLinesCurrent.status;


					 productLinesCurrent.ResetChangesFlags();
					 productLinesRecords.Add(productLinesCurrent);
				} // while dr.Read()
				dr.Close();
				// Runs after the loop and only touches the local variable; the returned list is
				// empty, not null, when the table has no rows.
				if(productLinesRecords.Count == 0) productLinesCurrent = null;
				return true;
			}
			catch(Exception e)
			{
				if(debugMode)MessageBox.Show(e.Message);
				if(debugExceptionsMode)throw e;
			}
			return false;
		}





		///<Summary>
		/// Gets a record based on condition to fulfill the property values of a Table object 
		/// Result as an overloaded objClsProductLines
		///</Summary>
		public bool GetNext(string colName , string cmpValue , out ClsProductLines nextRecord)
		{
			// Builds a "greater than" filter and sorts ascending, so GetRecord returns the row
			// with the smallest colName value above cmpValue. For example, colName "pl_name" and
			// cmpValue "O'Neil" give pl_name>'O''Neil' ORDER BY pl_name. Quotes are doubled and
			// null becomes an empty string. colName is used as is, so it must be a valid column
			// name.
			return GetRecord( colName + ">'" + (cmpValue ?? "").Replace("'", "''") + "' ORDER BY "+ colName , out nextRecord );
		}
		///<Summary>
		/// Gets a record based on condition to fulfill the property values of a Table object 
		/// Result as an overloaded objClsProductLines
		///</Summary>
		public bool GetNext(string colName , string cmpValue , string sqlCondition, out ClsProductLines nextRecord)
		{
			// sqlCondition is joined with AND and no parentheses. Since AND binds tighter than OR,
			// a condition like "a=1 OR b=2" applies the comparison only to its first part unless
			// the caller wraps it in parentheses.
			return GetRecord( colName + ">'" + (cmpValue ?? "").Replace("'", "''") + "' AND " + sqlCondition + " ORDER BY "+ colName , out nextRecord );
		}

		///<Summary>
		/// Gets a record based on condition to fulfill the property values of a Table object 
		/// Result as an overloaded objClsProductLines
		///</Summary>
		public bool GetPrevious(string colName , string cmpValue , out ClsProductLines prevRecord)
		{
			// The mirror of GetNext: "less than" with a descending sort, so the first row read is
			// the largest colName value below cmpValue.
			return GetRecord( colName + "<'" + (cmpValue ?? "").Replace("'", "''") + "' ORDER BY "+ colName + " DESC" , out prevRecord );
		}
		///<Summary>
		/// Gets a record based on condition to fulfill the property values of a Table object 
		/// Result as an overloaded objClsProductLines
		///</Summary>
		public bool GetPrevious(string colName , string cmpValue , string sqlCondition, out ClsProductLines prevRecord)
		{
			// Same AND joining as the GetNext overload with a condition, so the parentheses rule
			// for OR applies here too.
			return GetRecord( colName + "<'" + (cmpValue ?? "").Replace("'", "''") + "' AND " + sqlCondition + " ORDER BY "+ colName  + " DESC" , out prevRecord );
		}

		///<Summary>
		/// Gets first row in a table
		/// Result as an overloaded objClsProductLines
		///</Summary>
		public bool GetFirst(string colName, out ClsProductLines firstRecord)
		{
			// Set first so the out value is null when ReadData fails and the method returns false.
			firstRecord = null;
			SqlDataReader dr;
			// ReadData failing returns false here instead of throwing; colName is placed after
			// ORDER BY as is.
			if( ! sqlEngine.ReadData("SELECT * FROM [productLines] ORDER BY " + colName, out dr) ) return false;
			else
			{
				// The reader overload returns true with null on an empty table, so an empty result
				// gives true and a null firstRecord. The exception thrown here is not caught in
				// this method and goes to the caller.
				if(! GetRecord(dr,out firstRecord)) throw new Exception("Error in Get function");
				dr.Close();
				return true;
			}
		}
		///<Summary>
		/// Gets first row in a table subject to an SQL condition
		/// Result as an overloaded objClsProductLines
		///</Summary>
		public bool GetFirst(string colName, string sqlCondition, out ClsProductLines firstRecord)
		{
			firstRecord = null;
			SqlDataReader dr;
			// sqlCondition is placed between WHERE and ORDER BY, so it must be a bare predicate
			// with no ORDER BY of its own.
			if( ! sqlEngine.ReadData("SELECT * FROM [productLines] WHERE " + sqlCondition + " ORDER BY " + colName, out dr) ) return false;
			else
			{
				if(! GetRecord(dr,out firstRecord)) throw new Exception("Error in Get function");
				dr.Close();
				return true;
			}
		}

		///<Summary>
		/// Gets last row in a table
		/// Result as an overloaded objClsProductLines
		///</Summary>
		public bool GetLast(string colName, out ClsProductLines lastRecord)
		{
			lastRecord = null;
			SqlDataReader dr;
			// Sorting descending and taking the first row gives the last row by colName.
			if( ! sqlEngine.ReadData("SELECT * FROM [productLines] ORDER BY " + colName + " DESC", out dr) ) return false;
			else
			{
				// Same contract as GetFirst: true with a null record when nothing matches, and an
				// exception goes to the caller.
				if(! GetRecord(dr,out lastRecord)) throw new Exception("Error in Get function");
				dr.Close();
				return true;
			}
		}
		///<Summary>
		/// Gets last row in a table subject to an SQL condition
		/// Result as an overloaded objClsProductLines
		///</Summary>
		public bool GetLast(string colName, string sqlCondition , out ClsProductLines lastRecord)
		{
			lastRecord = null;
			SqlDataReader dr;
			// Same placement rule as the GetFirst overload with a condition: sqlCondition must be
			// a bare predicate.
			if( ! sqlEngine.ReadData("SELECT * FROM [productLines] WHERE " + sqlCondition + " ORDER BY " + colName + " DESC", out dr) ) return false;
			else
			{
				if(! GetRecord(dr,out lastRecord)) throw new Exception("Error in Get function");
				dr.Close();
				return true;
			}
		}
		///<Summary>
		/// Insertion in productLines 
		/// Return value : true if insertion succeeded false otherwise
		///</Summary>
		public bool Add()
		{
			string sqlAdd;
			string valPart="";
			string namePart="";

			SqlParameter pa;
			ArrayList alParms = new ArrayList();

			try
			{
				// pl_id is written only when its flag is set; when it is not, the insert omits the
				// key column entirely.
				if(pl_id_changed)
				{
					namePart += "pl_id,";
					// Numeric values are embedded as N'...' string literals, which SQL Server
					// converts to the column type. For example, pl_id 7 becomes N'7'.
					valPart += "N'" + pl_id+ "',";	
				}

				if(pl_name_changed)
				{
					// Text columns go through SqlParameter objects rather than into the SQL text.
					// A null name is sent as an empty string, so it is stored as "" rather than
					// NULL.
					namePart += "pl_name,";
					valPart += "@pl_name,";
					pa = new SqlParameter("@pl_name", pl_name ?? "");
					alParms.Add(pa);
				}

				if(pl_EnName_changed)
				{
					namePart += "pl_EnName,";
					valPart += "@pl_EnName,";
					pa = new SqlParameter("@pl_EnName", pl_EnName ?? "");
					alParms.Add(pa);
				}

				if(pl_prim_type_changed)
				{
					namePart += "pl_prim_type,";
					// A null nullable number becomes the NULL keyword, so clearing a field and
					// flagging it stores NULL.
					valPart += pl_prim_type == null ? "NULL," : "N'" + pl_prim_type+ "',";	
				}

				if(pl_sec_type_changed)
				{
					namePart += "pl_sec_type,";
					valPart += pl_sec_type == null ? "NULL," : "N'" + pl_sec_type+ "',";	
				}

				if(pl_parent_changed)
				{
					namePart += "pl_parent,";
					valPart += pl_parent == null ? "NULL," : "N'" + pl_parent+ "',";	
				}

				if(pl_uom_value_changed)
				{
					namePart += "pl_uom_value,";
					// InvariantCulture fixes the decimal point as '.', so 1.5 is written as N'1.5'
					// whatever the UI culture.
					valPart += pl_uom_value == null ? "NULL," : "N'" + Convert.ToString(pl_uom_value, System.Globalization.CultureInfo.InvariantCulture) + "',";	
				}

				if(pl_uom_luv_id_changed)
				{
					namePart += "pl_uom_luv_id,";
					valPart += pl_uom_luv_id == null ? "NULL," : "N'" + pl_uom_luv_id+ "',";	
				}

				if(pl_uom_luv_title_id_changed)
				{
					namePart += "pl_uom_luv_title_id,";
					valPart += pl_uom_luv_title_id == null ? "NULL," : "N'" + pl_uom_luv_title_id+ "',";	
				}

				if(status_changed)
				{
					namePart += "status,";
					valPart += status == null ? "NULL," : "N'" + status+ "',";	
				}
				// With no changed field there is nothing to insert; it returns true without
				// touching the database or the flags.
				if(namePart == "") return true;

				// Drops the trailing comma from both lists. For example, "pl_id,pl_name," becomes
				// "pl_id,pl_name", and "N'7',@pl_name," becomes "N'7',@pl_name".
				namePart = namePart.Substring(0,namePart.Length-1);
				valPart = valPart.Substring(0,valPart.Length-1);
				sqlAdd = "INSERT INTO [productLines] (" + namePart + ") VALUES (" + valPart +")";
				// The parameter-taking NonQueryCommand overload is used only when a text column
				// added a parameter.
				if(alParms.Count == 0)
				{
					if(! sqlEngine.NonQueryCommand(sqlAdd) ) throw new Exception("Error in Add function, can not execute sql statement");
				}
				else
				{
					// Both paths throw on failure, so the oldData copy, flag reset and replication
					// below run only after a successful insert.
					if(! sqlEngine.NonQueryCommand(sqlAdd,alParms) ) throw new Exception("Error in Add function, can not execute sql statement");
				}

					
				// Every field is copied into oldData, not only the inserted ones, so oldData
				// matches the whole object after the insert.
				oldData.pl_id = pl_id;

				oldData.pl_name = pl_name;

				oldData.pl_EnName = pl_EnName;

				oldData.pl_prim_type = pl_prim_type;

				oldData.pl_sec_type = pl_sec_type;

				oldData.pl_parent = pl_parent;

				oldData.pl_uom_value = pl_uom_value;

				oldData.pl_uom_luv_id = pl_uom_luv_id;

				oldData.pl_uom_luv_title_id = pl_uom_luv_title_id;

				oldData.status = status;

				// Clears the flags so that calling Add again without new edits inserts nothing.
				ResetChangesFlags();

				// Replication needs both the ClsFenmevik.replicationActive switch and the
				// unqualified replicationActive to be true. The else belongs to the innermost if,
				// so it picks the Replicate overload by whether parameters exist and passes the
				// same SQL and parameters that were executed.
				if(ClsFenmevik.replicationActive)
					if(replicationActive)
						if(alParms.Count == 0)
							Replicate(sqlAdd);
						else  
							Replicate(sqlAdd,alParms);
				return true ;
			}
			catch(Exception e)
			{
				// Any failure, including a thrown "can not execute" error, ends here. The flags
				// and oldData stay as they were, so the same changes can be tried again.
				if(debugMode)MessageBox.Show(e.Message);
				if(debugExceptionsMode)throw e;
			}
			return false;
		}
	} // End of Class
} // End of ClsFenmevik
