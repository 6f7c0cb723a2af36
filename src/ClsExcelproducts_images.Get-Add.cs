/*
 * Reads rows of the excelproducts_images table into ClsExcelproducts_images objects and inserts
 * the current object as a new row. Every reading path maps the eight columns the same way: DBNull
 * becomes 0 for ep_img_id and ep_img_epid and null for the others, and each value is also copied
 * into oldData before ResetChangesFlags is called. The single-row overloads take only the first
 * row, and GetNext, GetPrevious, GetFirst and GetLast work by building a WHERE and ORDER BY text
 * so that the wanted row comes first. Add builds its INSERT only from fields whose _changed flag
 * is set, then copies the written values into oldData. Inside the try blocks, errors go to a
 * message box when debugMode is set, are rethrown when debugExceptionsMode is set, and otherwise
 * turn into a false return.
 */
using System;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.IO;
using System.Collections;
using GenericDBEngine;


public static partial class ClsFenmevik
{
	#region DCexcelproducts_images

	public partial class ClsExcelproducts_images
	{
		/// <summary>
		/// Maps the next row of an open reader that the caller supplies, and leaves the reader open
		/// for the caller to close, as GetFirst and GetLast do. It returns true with a null record
		/// when the reader has no more rows. It returns false with a null record only when an
		/// exception was caught and not rethrown.
		/// </summary>
		public bool GetRecord(SqlDataReader dr, out ClsExcelproducts_images excelproducts_images)
		{
			// The object is created before the try so the out parameter is always assigned, even
			// when Read throws.
			excelproducts_images = new  ClsExcelproducts_images();

			try
			{
				if (dr.Read())
				{
					// Each column is read as a string and then converted, so a non-null value that
					// does not parse for its target type throws and sends control to the catch
					// block.
					if(!Convert.IsDBNull(dr["ep_img_id"]))
						excelproducts_images.ep_img_id = Convert.ToInt64(dr["ep_img_id"].ToString());						
					else
						excelproducts_images.ep_img_id = 0;
					
					// oldData is set right after each field so that it holds exactly the values
					// loaded from the row.
					excelproducts_images.oldData.ep_img_id = excelproducts_images.ep_img_id;
					
					if(!Convert.IsDBNull(dr["ep_img_epid"]))
						excelproducts_images.ep_img_epid = Convert.ToInt64(dr["ep_img_epid"].ToString());						
					else
						excelproducts_images.ep_img_epid = 0;
					
					excelproducts_images.oldData.ep_img_epid = excelproducts_images.ep_img_epid;
					
					if(!Convert.IsDBNull(dr["ep_img_path"]))
						excelproducts_images.ep_img_path = Convert.ToString(dr["ep_img_path"].ToString());						
					else
						excelproducts_images.ep_img_path = null;
					
					excelproducts_images.oldData.ep_img_path = excelproducts_images.ep_img_path;
					
					if(!Convert.IsDBNull(dr["ep_img_groupid"]))
						excelproducts_images.ep_img_groupid = Convert.ToInt64(dr["ep_img_groupid"].ToString());						
					else
						excelproducts_images.ep_img_groupid = null;
					
					excelproducts_images.oldData.ep_img_groupid = excelproducts_images.ep_img_groupid;
					
					if(!Convert.IsDBNull(dr["ep_img_size"]))
						excelproducts_images.ep_img_size = Convert.ToInt64(dr["ep_img_size"].ToString());						
					else
						excelproducts_images.ep_img_size = null;
					
					excelproducts_images.oldData.ep_img_size = excelproducts_images.ep_img_size;
					
					if(!Convert.IsDBNull(dr["ep_img_primary"]))
						excelproducts_images.ep_img_primary = Convert.ToByte(dr["ep_img_primary"].ToString());						
					else
						excelproducts_images.ep_img_primary = null;
					
					excelproducts_images.oldData.ep_img_primary = excelproducts_images.ep_img_primary;
					
					if(!Convert.IsDBNull(dr["ep_img_uploaded"]))
						excelproducts_images.ep_img_uploaded = Convert.ToByte(dr["ep_img_uploaded"].ToString());						
					else
						excelproducts_images.ep_img_uploaded = null;
					
					excelproducts_images.oldData.ep_img_uploaded = excelproducts_images.ep_img_uploaded;
					
					if(!Convert.IsDBNull(dr["ep_img_updatedate"]))
						excelproducts_images.ep_img_updatedate = Convert.ToDateTime(dr["ep_img_updatedate"].ToString());						
					else
						excelproducts_images.ep_img_updatedate = null;
					
					excelproducts_images.oldData.ep_img_updatedate = excelproducts_images.ep_img_updatedate;
					

					// The reset comes last, after every field and its oldData copy have been
					// assigned from the row.
					excelproducts_images.ResetChangesFlags();
				}
				else
					excelproducts_images = null;

				// True covers both "row mapped" and "no row", so callers must test the out value
				// for null to tell them apart.
				return true;
			}
			catch (Exception e)
			{
				if (debugMode) MessageBox.Show(e.Message);
				// With debugExceptionsMode set, the exception leaves the method and the out
				// parameter keeps the half-filled object.
				if (debugExceptionsMode) throw e;
			}
			excelproducts_images = null;
			return false;
		}


		
		/// <summary>
		/// condition is everything after WHERE and is pasted in as written, so it may carry its own
		/// ORDER BY. GetNext and GetPrevious rely on this. Only the first row returned is mapped. A
		/// query with no match gives true and a null record.
		/// </summary>
		public bool GetRecord(string condition, out ClsExcelproducts_images excelproducts_images)
		{
			string sql_query = "SELECT * FROM [excelproducts_images]";
			sql_query += " WHERE " + condition;
			SqlDataReader dr;
			excelproducts_images = new  ClsExcelproducts_images();

			try
			{
				// This overload opens its own SqlEngine from connectionString on every call, while
				// GetRecords, GetAll, GetFirst, GetLast and Add use the sqlEngine field.
				SqlEngine sqlEngine = new SqlEngine(connectionString);

				if (!sqlEngine.ReadData(sql_query, out dr ))
				    throw new Exception("Error in Get function");

				if (dr.Read())
				{
					if(!Convert.IsDBNull(dr["ep_img_id"]))
						excelproducts_images.ep_img_id = Convert.ToInt64(dr["ep_img_id"].ToString());						
					else
						excelproducts_images.ep_img_id = 0;
					
					excelproducts_images.oldData.ep_img_id = excelproducts_images.ep_img_id;
					
					if(!Convert.IsDBNull(dr["ep_img_epid"]))
						excelproducts_images.ep_img_epid = Convert.ToInt64(dr["ep_img_epid"].ToString());						
					else
						excelproducts_images.ep_img_epid = 0;
					
					excelproducts_images.oldData.ep_img_epid = excelproducts_images.ep_img_epid;
					
					if(!Convert.IsDBNull(dr["ep_img_path"]))
						excelproducts_images.ep_img_path = Convert.ToString(dr["ep_img_path"].ToString());						
					else
						excelproducts_images.ep_img_path = null;
					
					excelproducts_images.oldData.ep_img_path = excelproducts_images.ep_img_path;
					
					if(!Convert.IsDBNull(dr["ep_img_groupid"]))
						excelproducts_images.ep_img_groupid = Convert.ToInt64(dr["ep_img_groupid"].ToString());						
					else
						excelproducts_images.ep_img_groupid = null;
					
					excelproducts_images.oldData.ep_img_groupid = excelproducts_images.ep_img_groupid;
					
					if(!Convert.IsDBNull(dr["ep_img_size"]))
						excelproducts_images.ep_img_size = Convert.ToInt64(dr["ep_img_size"].ToString());						
					else
						excelproducts_images.ep_img_size = null;
					
					excelproducts_images.oldData.ep_img_size = excelproducts_images.ep_img_size;
					
					if(!Convert.IsDBNull(dr["ep_img_primary"]))
						excelproducts_images.ep_img_primary = Convert.ToByte(dr["ep_img_primary"].ToString());						
					else
						excelproducts_images.ep_img_primary = null;
					
					excelproducts_images.oldData.ep_img_primary = excelproducts_images.ep_img_primary;
					
					if(!Convert.IsDBNull(dr["ep_img_uploaded"]))
						excelproducts_images.ep_img_uploaded = Convert.ToByte(dr["ep_img_uploaded"].ToString());						
					else
						excelproducts_images.ep_img_uploaded = null;
					
					excelproducts_images.oldData.ep_img_uploaded = excelproducts_images.ep_img_uploaded;
					
					if(!Convert.IsDBNull(dr["ep_img_updatedate"]))
						excelproducts_images.ep_img_updatedate = Convert.ToDateTime(dr["ep_img_updatedate"].ToString());						
					else
						excelproducts_images.ep_img_updatedate = null;
					
					excelproducts_images.oldData.ep_img_updatedate = excelproducts_images.ep_img_updatedate;
					

					excelproducts_images.ResetChangesFlags();
				}
				else
					excelproducts_images = null;

				// The reader is closed on both the found and the not-found branch before returning
				// true.
				dr.Close();
				return true;
			}
			catch (Exception e)
			{
				if (debugMode) MessageBox.Show(e.Message);
				if (debugExceptionsMode) throw e;
			}
			excelproducts_images = null;
			return false;
		}

		
		/// <summary>
		/// Reloads this instance in place from the row whose ep_img_id equals df_ep_img_id. Unlike
		/// the overloads with an out parameter, a missing row counts as a failure: the thrown
		/// "Record not found" is caught and the method returns false.
		/// </summary>
		public bool GetRecord()
		{

			string sql_query;

			// The condition is built as a list of key terms each followed by " AND ", and the
			// trailing five characters are then cut off. With df_ep_img_id = 5 the text goes from
			// " WHERE ep_img_id='5' AND " to " WHERE ep_img_id='5'".
			string condition = " WHERE ";
			condition += "ep_img_id='" + df_ep_img_id.ToString() + "' AND ";
			
			condition = condition.Substring(0, condition.Length - 5);
	    
			sql_query = "SELECT * FROM [excelproducts_images]" + condition;
			SqlDataReader dr;

			try
			{
				SqlEngine sqlEngine = new SqlEngine(connectionString);

				if (!sqlEngine.ReadData(sql_query, out dr ))
				    throw new Exception("Error in Get function");

				if (dr.Read())
				{
					// Fields are written straight into this object, so on an exception partway
					// through, some fields may already hold the new row while others keep their
					// earlier values.
					if(!Convert.IsDBNull(dr["ep_img_id"]))
						ep_img_id = Convert.ToInt64(dr["ep_img_id"].ToString());						
					else
						ep_img_id = 0;
						
					oldData.ep_img_id = ep_img_id;
					
					if(!Convert.IsDBNull(dr["ep_img_epid"]))
						ep_img_epid = Convert.ToInt64(dr["ep_img_epid"].ToString());						
					else
						ep_img_epid = 0;
						
					oldData.ep_img_epid = ep_img_epid;
					
					if(!Convert.IsDBNull(dr["ep_img_path"]))
						ep_img_path = Convert.ToString(dr["ep_img_path"].ToString());						
					else
						ep_img_path = null;
						
					oldData.ep_img_path = ep_img_path;
					
					if(!Convert.IsDBNull(dr["ep_img_groupid"]))
						ep_img_groupid = Convert.ToInt64(dr["ep_img_groupid"].ToString());						
					else
						ep_img_groupid = null;
						
					oldData.ep_img_groupid = ep_img_groupid;
					
					if(!Convert.IsDBNull(dr["ep_img_size"]))
						ep_img_size = Convert.ToInt64(dr["ep_img_size"].ToString());						
					else
						ep_img_size = null;
						
					oldData.ep_img_size = ep_img_size;
					
					if(!Convert.IsDBNull(dr["ep_img_primary"]))
						ep_img_primary = Convert.ToByte(dr["ep_img_primary"].ToString());						
					else
						ep_img_primary = null;
						
					oldData.ep_img_primary = ep_img_primary;
					
					if(!Convert.IsDBNull(dr["ep_img_uploaded"]))
						ep_img_uploaded = Convert.ToByte(dr["ep_img_uploaded"].ToString());						
					else
						ep_img_uploaded = null;
						
					oldData.ep_img_uploaded = ep_img_uploaded;
					
					if(!Convert.IsDBNull(dr["ep_img_updatedate"]))
						ep_img_updatedate = Convert.ToDateTime(dr["ep_img_updatedate"].ToString());						
					else
						ep_img_updatedate = null;
						
					oldData.ep_img_updatedate = ep_img_updatedate;
					

					ResetChangesFlags();
				}
				else
				{
					dr.Close();
					// The reader is closed before throwing, because the catch block below does not
					// close it.
					throw new Exception("Record not found");
				}

				dr.Close();
				return true;
			}
			catch (Exception e)
			{
				if (debugMode) MessageBox.Show(e.Message);
				if (debugExceptionsMode) throw e;
			}
			return false;
		}


		
		
		
		/// <summary>
		/// Looks up the same key as the parameterless GetRecord, but returns a new object instead
		/// of changing this one. A missing row gives true and a null record rather than false.
		/// </summary>
		public bool GetRecord(out ClsExcelproducts_images excelproducts_images)
		{

			string sql_query;

			string condition = " WHERE ";
			condition += "ep_img_id='" + df_ep_img_id.ToString() + "' AND ";
			
			condition = condition.Substring(0, condition.Length - 5);
	    
			sql_query = "SELECT * FROM [excelproducts_images]" + condition;
			SqlDataReader dr;
			// The new object is built with the key before the query runs, and the row's values
			// then overwrite its fields.
			excelproducts_images = new  ClsExcelproducts_images(df_ep_img_id);

			try
			{
				SqlEngine sqlEngine = new SqlEngine(connectionString);

				if (!sqlEngine.ReadData(sql_query, out dr ))
				    throw new Exception("Error in Get function");

				if (dr.Read())
				{
					if(!Convert.IsDBNull(dr["ep_img_id"]))
						excelproducts_images.ep_img_id = Convert.ToInt64(dr["ep_img_id"].ToString());						
					else
						excelproducts_images.ep_img_id = 0;
						
					excelproducts_images.oldData.ep_img_id = excelproducts_images.ep_img_id;
					
					if(!Convert.IsDBNull(dr["ep_img_epid"]))
						excelproducts_images.ep_img_epid = Convert.ToInt64(dr["ep_img_epid"].ToString());						
					else
						excelproducts_images.ep_img_epid = 0;
						
					excelproducts_images.oldData.ep_img_epid = excelproducts_images.ep_img_epid;
					
					if(!Convert.IsDBNull(dr["ep_img_path"]))
						excelproducts_images.ep_img_path = Convert.ToString(dr["ep_img_path"].ToString());						
					else
						excelproducts_images.ep_img_path = null;
						
					excelproducts_images.oldData.ep_img_path = excelproducts_images.ep_img_path;
					
					if(!Convert.IsDBNull(dr["ep_img_groupid"]))
						excelproducts_images.ep_img_groupid = Convert.ToInt64(dr["ep_img_groupid"].ToString());						
					else
						excelproducts_images.ep_img_groupid = null;
						
					excelproducts_images.oldData.ep_img_groupid = excelproducts_images.ep_img_groupid;
					
					if(!Convert.IsDBNull(dr["ep_img_size"]))
						excelproducts_images.ep_img_size = Convert.ToInt64(dr["ep_img_size"].ToString());						
					else
						excelproducts_images.ep_img_size = null;
						
					excelproducts_images.oldData.ep_img_size = excelproducts_images.ep_img_size;
					
					if(!Convert.IsDBNull(dr["ep_img_primary"]))
						excelproducts_images.ep_img_primary = Convert.ToByte(dr["ep_img_primary"].ToString());						
					else
						excelproducts_images.ep_img_primary = null;
						
					excelproducts_images.oldData.ep_img_primary = excelproducts_images.ep_img_primary;
					
					if(!Convert.IsDBNull(dr["ep_img_uploaded"]))
						excelproducts_images.ep_img_uploaded = Convert.ToByte(dr["ep_img_uploaded"].ToString());						
					else
						excelproducts_images.ep_img_uploaded = null;
						
					excelproducts_images.oldData.ep_img_uploaded = excelproducts_images.ep_img_uploaded;
					
					if(!Convert.IsDBNull(dr["ep_img_updatedate"]))
						excelproducts_images.ep_img_updatedate = Convert.ToDateTime(dr["ep_img_updatedate"].ToString());						
					else
						excelproducts_images.ep_img_updatedate = null;
						
					excelproducts_images.oldData.ep_img_updatedate = excelproducts_images.ep_img_updatedate;
					

					excelproducts_images.ResetChangesFlags(); 
				}
				else
					excelproducts_images = null;

				dr.Close();
				return true;
			}
			catch (Exception e)
			{
				if (debugMode) MessageBox.Show(e.Message);
				if (debugExceptionsMode) throw e;
			}
			excelproducts_images = null;
			return false;
		}


		
		
			
		
		/// <summary>
		/// Returns every row that matches condition, which is the text after WHERE, as
		/// ClsExcelproducts_images objects in an ArrayList, in the order the reader returns them.
		/// No match gives true and an empty list.
		/// </summary>
		public bool GetRecords(string condition, out ArrayList excelproducts_imagesRecords)
		{ 
			// The list is created before the try and is not cleared on failure, so after a caught
			// exception it keeps the rows that were mapped before the error.
			excelproducts_imagesRecords = new ArrayList();
			ClsExcelproducts_images excelproducts_images;

			string sql_query = "SELECT * FROM [excelproducts_images]";
			sql_query += " WHERE " + condition;
			SqlDataReader dr;

			try
			{
				if (!sqlEngine.ReadData(sql_query, out dr ))
				    throw new Exception("Error in Get function");

				while (dr.Read())
				{
					// A fresh object is created per row, so each list entry is independent and has
					// its own oldData.
					excelproducts_images = new  ClsExcelproducts_images();

					if(!Convert.IsDBNull(dr["ep_img_id"]))
						excelproducts_images.ep_img_id = Convert.ToInt64(dr["ep_img_id"].ToString());						
					else
						excelproducts_images.ep_img_id = 0;
						
					excelproducts_images.oldData.ep_img_id = excelproducts_images.ep_img_id;
					
					if(!Convert.IsDBNull(dr["ep_img_epid"]))
						excelproducts_images.ep_img_epid = Convert.ToInt64(dr["ep_img_epid"].ToString());						
					else
						excelproducts_images.ep_img_epid = 0;
						
					excelproducts_images.oldData.ep_img_epid = excelproducts_images.ep_img_epid;
					
					if(!Convert.IsDBNull(dr["ep_img_path"]))
						excelproducts_images.ep_img_path = Convert.ToString(dr["ep_img_path"].ToString());						
					else
						excelproducts_images.ep_img_path = null;
						
					excelproducts_images.oldData.ep_img_path = excelproducts_images.ep_img_path;
					
					if(!Convert.IsDBNull(dr["ep_img_groupid"]))
						excelproducts_images.ep_img_groupid = Convert.ToInt64(dr["ep_img_groupid"].ToString());						
					else
						excelproducts_images.ep_img_groupid = null;
						
					excelproducts_images.oldData.ep_img_groupid = excelproducts_images.ep_img_groupid;
					
					if(!Convert.IsDBNull(dr["ep_img_size"]))
						excelproducts_images.ep_img_size = Convert.ToInt64(dr["ep_img_size"].ToString());						
					else
						excelproducts_images.ep_img_size = null;
						
					excelproducts_images.oldData.ep_img_size = excelproducts_images.ep_img_size;
					
					if(!Convert.IsDBNull(dr["ep_img_primary"]))
						excelproducts_images.ep_img_primary = Convert.ToByte(dr["ep_img_primary"].ToString());						
					else
						excelproducts_images.ep_img_primary = null;
						
					excelproducts_images.oldData.ep_img_primary = excelproducts_images.ep_img_primary;
					
					if(!Convert.IsDBNull(dr["ep_img_uploaded"]))
						excelproducts_images.ep_img_uploaded = Convert.ToByte(dr["ep_img_uploaded"].ToString());						
					else
						excelproducts_images.ep_img_uploaded = null;
						
					excelproducts_images.oldData.ep_img_uploaded = excelproducts_images.ep_img_uploaded;
					
					if(!Convert.IsDBNull(dr["ep_img_updatedate"]))
						excelproducts_images.ep_img_updatedate = Convert.ToDateTime(dr["ep_img_updatedate"].ToString());						
					else
						excelproducts_images.ep_img_updatedate = null;
						
					excelproducts_images.oldData.ep_img_updatedate = excelproducts_images.ep_img_updatedate;
					
					excelproducts_images.ResetChangesFlags(); 

					excelproducts_imagesRecords.Add(excelproducts_images);
				}

				dr.Close();
				return true;
			}
			catch (Exception e)
			{
				if (debugMode) MessageBox.Show(e.Message);
				if (debugExceptionsMode) throw e;
			}
			return false;
		}


		/// <summary>
		/// Same mapping as GetRecords but with no WHERE clause, so it loads the whole table into
		/// memory. An empty table gives true and an empty list.
		/// </summary>
		public bool GetAll(out ArrayList excelproducts_imagesRecords)
		{
			excelproducts_imagesRecords = new ArrayList();
			ClsExcelproducts_images excelproducts_images;

			string sql_query = "SELECT * FROM [excelproducts_images]";
			SqlDataReader dr;

			try
			{
				if (!sqlEngine.ReadData(sql_query, out dr))
				    throw new Exception("Error in Get function");

				while (dr.Read())
				{
					excelproducts_images = new  ClsExcelproducts_images();

					if(!Convert.IsDBNull(dr["ep_img_id"]))
						excelproducts_images.ep_img_id = Convert.ToInt64(dr["ep_img_id"].ToString());						
					else
						excelproducts_images.ep_img_id = 0;
					
					excelproducts_images.oldData.ep_img_id = excelproducts_images.ep_img_id;
					
					if(!Convert.IsDBNull(dr["ep_img_epid"]))
						excelproducts_images.ep_img_epid = Convert.ToInt64(dr["ep_img_epid"].ToString());						
					else
						excelproducts_images.ep_img_epid = 0;
					
					excelproducts_images.oldData.ep_img_epid = excelproducts_images.ep_img_epid;
					
					if(!Convert.IsDBNull(dr["ep_img_path"]))
						excelproducts_images.ep_img_path = Convert.ToString(dr["ep_img_path"].ToString());						
					else
						excelproducts_images.ep_img_path = null;
					
					excelproducts_images.oldData.ep_img_path = excelproducts_images.ep_img_path;
					
					if(!Convert.IsDBNull(dr["ep_img_groupid"]))
						excelproducts_images.ep_img_groupid = Convert.ToInt64(dr["ep_img_groupid"].ToString());						
					else
						excelproducts_images.ep_img_groupid = null;
					
					excelproducts_images.oldData.ep_img_groupid = excelproducts_images.ep_img_groupid;
					
					if(!Convert.IsDBNull(dr["ep_img_size"]))
						excelproducts_images.ep_img_size = Convert.ToInt64(dr["ep_img_size"].ToString());						
					else
						excelproducts_images.ep_img_size = null;
					
					excelproducts_images.oldData.ep_img_size = excelproducts_images.ep_img_size;
					
					if(!Convert.IsDBNull(dr["ep_img_primary"]))
						excelproducts_images.ep_img_primary = Convert.ToByte(dr["ep_img_primary"].ToString());						
					else
						excelproducts_images.ep_img_primary = null;
					
					excelproducts_images.oldData.ep_img_primary = excelproducts_images.ep_img_primary;
					
					if(!Convert.IsDBNull(dr["ep_img_uploaded"]))
						excelproducts_images.ep_img_uploaded = Convert.ToByte(dr["ep_img_uploaded"].ToString());						
					else
						excelproducts_images.ep_img_uploaded = null;
					
					excelproducts_images.oldData.ep_img_uploaded = excelproducts_images.ep_img_uploaded;
					
					if(!Convert.IsDBNull(dr["ep_img_updatedate"]))
						excelproducts_images.ep_img_updatedate = Convert.ToDateTime(dr["ep_img_updatedate"].ToString());						
					else
						excelproducts_images.ep_img_updatedate = null;
					
					excelproducts_images.oldData.ep_img_updatedate = excelproducts_images.ep_img_updatedate;
					
					excelproducts_images.ResetChangesFlags(); 

					excelproducts_imagesRecords.Add(excelproducts_images);
				}

				dr.Close();
				if (excelproducts_imagesRecords.Count == 0)
					excelproducts_images = null;
				return true;
			}
			catch (Exception e)
			{
				if (debugMode) MessageBox.Show(e.Message);
				if (debugExceptionsMode) throw e;
			}
			return false;
		}

		
		
			
		
		/// <summary>
		/// Finds the row with the smallest colName value strictly greater than cmpValue. It asks
		/// GetRecord for colName &gt; 'value' ORDER BY colName and keeps only the first row. A null
		/// cmpValue is treated as an empty string.
		/// </summary>
		public bool GetNext(string colName, string cmpValue, out ClsExcelproducts_images nextRecord)
		{
			// Single quotes in cmpValue are doubled so that the value stays one SQL string
			// literal. For example, O'Brien becomes 'O''Brien'. colName is inserted as given.
			return GetRecord(colName + ">'" + (cmpValue ?? "").Replace("'", "''") + "' ORDER BY " + colName, out nextRecord);
		}

		/// <summary>
		/// Same as the overload above, but sqlCondition is added after an AND, so the row must also
		/// satisfy it.
		/// </summary>
		public bool GetNext(string colName, string cmpValue, string sqlCondition, out ClsExcelproducts_images nextRecord)
		{
			return GetRecord(colName + ">'" + (cmpValue ?? "").Replace("'", "''") + "' AND " + sqlCondition + " ORDER BY " + colName, out nextRecord);
		}
		
		
		
		/// <summary>
		/// The mirror of GetNext. It sorts descending and takes the first row, which gives the
		/// largest colName value strictly below cmpValue. An empty result gives true and a null
		/// record.
		/// </summary>
		public bool GetPrevious(string colName, string cmpValue, out ClsExcelproducts_images prevRecord)
		{
			return GetRecord(colName + "<'" + (cmpValue ?? "").Replace("'", "''") + "' ORDER BY " + colName + " DESC" , out prevRecord);
		}

		public bool GetPrevious(string colName, string cmpValue, string sqlCondition, out ClsExcelproducts_images prevRecord)
		{
			return GetRecord(colName + "<'" + (cmpValue ?? "").Replace("'", "''") + "' AND " + sqlCondition + " ORDER BY " + colName + " DESC" , out prevRecord);
		}

		
		/// <summary>
		/// Returns the row with the smallest colName value, or true with a null record for an empty
		/// table. This method has no try block of its own, so exceptions from ReadData or from the
		/// throw below reach the caller.
		/// </summary>
		public bool GetFirst(string colName, out ClsExcelproducts_images firstRecord)
		{
			firstRecord = null;
			SqlDataReader dr;

			// A failed ReadData returns false directly, without the debug message or rethrow
			// handling used elsewhere.
			if (!sqlEngine.ReadData("SELECT * FROM [excelproducts_images]" + " ORDER BY " + colName, out dr))
				return false;
				
			// GetRecord(dr, ...) maps at most one row. The reader is closed here because that
			// overload leaves closing to its caller.
			if (!GetRecord(dr, out firstRecord))
			    throw new Exception("Error in Get function");
				
			dr.Close();
			return true;
		}


		/// <summary>
		/// Like GetFirst, but sqlCondition is placed after WHERE and before the ORDER BY.
		/// </summary>
		public bool GetFirst(string colName, string sqlCondition, out ClsExcelproducts_images firstRecord)
		{
			firstRecord = null;
			SqlDataReader dr;

			if (!sqlEngine.ReadData("SELECT * FROM [excelproducts_images]" + " WHERE " + sqlCondition + " ORDER BY " + colName, out dr))
				return false;
				
			if (!GetRecord(dr, out firstRecord))
			    throw new Exception("Error in Get function");
				
			dr.Close();
			return true;
		}

		
		/// <summary>
		/// Gets the last row in colName order by sorting descending and taking the first row. It
		/// returns true with a null record when nothing matches.
		/// </summary>
		public bool GetLast(string colName, out ClsExcelproducts_images lastRecord)
		{
			lastRecord = null;
			SqlDataReader dr;

			if (!sqlEngine.ReadData("SELECT * FROM [excelproducts_images]" + " ORDER BY " + colName + " DESC", out dr))
				return false;
				
			if (!GetRecord(dr, out lastRecord))
			    throw new Exception("Error in Get function");
				
			dr.Close();
			return true;
		}

		/// <summary>
		/// The same as GetLast, limited to the rows that satisfy sqlCondition.
		/// </summary>
		public bool GetLast(string colName, string sqlCondition, out ClsExcelproducts_images lastRecord)
		{
			lastRecord = null;
			SqlDataReader dr;

			if (!sqlEngine.ReadData("SELECT * FROM [excelproducts_images]" + " WHERE " + sqlCondition + " ORDER BY " + colName + " DESC", out dr))
				return false;
				
			if (!GetRecord(dr, out lastRecord))
			    throw new Exception("Error in Get function");
				
			dr.Close();
			return true;
		}
		




		
	    /// <summary>
	    /// Inserts this object as a new row, using only the columns whose _changed flag is set. The
	    /// database supplies the other columns.
	    /// </summary>
	    public bool Add()
	    {
			string sqlCmd; 
			string fieldsList = "";
			string valuesList = "";
			ArrayList blobParamList = new ArrayList();


			
			try
			{ 
				// Every value is sent as an N'...' string literal and left to SQL Server to
				// convert to the column type. A non-nullable field changed to 5 adds the column
				// name and N'5', to the two lists.
				if (ep_img_id_changed)
				{
					fieldsList += "ep_img_id,";
					valuesList += "N'" + ep_img_id.ToString() + "',";
				}

				
				if (ep_img_epid_changed)
				{
					fieldsList += "ep_img_epid,";
					valuesList += "N'" + ep_img_epid.ToString() + "',";
				}

				
				if (ep_img_path_changed)
				{
					fieldsList += "ep_img_path,";
					// A null path is written as an empty string N'' instead of SQL NULL, and
					// quotes are doubled to keep the literal intact.
					valuesList += "N'" + (ep_img_path ?? "").Replace("'", "''") + "',";
				}

				
				if (ep_img_groupid_changed)
				{
					fieldsList += "ep_img_groupid,";
					// The nullable fields write a bare NULL when they have no value. Only non-null
					// values are quoted.
					valuesList += (ep_img_groupid == null ? "NULL," : "N'" + ep_img_groupid.ToString() + "',");
				}

				
				if (ep_img_size_changed)
				{
					fieldsList += "ep_img_size,";
					valuesList += (ep_img_size == null ? "NULL," : "N'" + ep_img_size.ToString() + "',");
				}

				
				if (ep_img_primary_changed)
				{
					fieldsList += "ep_img_primary,";
					valuesList += (ep_img_primary == null ? "NULL," : "N'" + ep_img_primary.ToString() + "',");
				}

				
				if (ep_img_uploaded_changed)
				{
					fieldsList += "ep_img_uploaded,";
					valuesList += (ep_img_uploaded == null ? "NULL," : "N'" + ep_img_uploaded.ToString() + "',");
				}

				
				if (ep_img_updatedate_changed)
				{
					fieldsList += "ep_img_updatedate,";
					// The date is formatted with the invariant culture in an ISO-style pattern
					// with milliseconds, so the text does not depend on the machine's regional
					// settings.
					valuesList += (ep_img_updatedate == null ? "NULL," : "N'" + ep_img_updatedate.Value.ToString("yyyy-MM-dd'T'HH:mm:ss.fff", System.Globalization.CultureInfo.InvariantCulture) + "',");
				}

				
				// With no changed fields there is nothing to insert, and the method reports
				// success without touching the database.
				if (fieldsList == "")
					return true;
				
				// Both lists end with a comma and are trimmed by one character. For example, if
				// only ep_img_epid = 7 and a null ep_img_groupid changed, the command is INSERT
				// INTO [excelproducts_images] (ep_img_epid,ep_img_groupid) VALUES (N'7',NULL).
				fieldsList = fieldsList.Substring(0, fieldsList.Length-1);
				valuesList = valuesList.Substring(0, valuesList.Length-1);
				
				sqlCmd = "INSERT INTO [excelproducts_images] (" + fieldsList + ") VALUES (" + valuesList + ")";
				

				// The overload that takes blobParamList is used only when that list has entries.
				if (blobParamList.Count == 0)			
				{
					if (!sqlEngine.NonQueryCommand(sqlCmd)) 
						throw new Exception("Error in Add function, can not execute sql statement");
				}
				else	
					if (!sqlEngine.NonQueryCommand(sqlCmd, blobParamList))
						throw new Exception("Error in Add function, can not execute sql statement");

				// After a successful insert, oldData is set from every field, not only the changed
				// ones, so it matches the object as it now stands.
				oldData.ep_img_id = ep_img_id;
				oldData.ep_img_epid = ep_img_epid;
				oldData.ep_img_path = ep_img_path;
				oldData.ep_img_groupid = ep_img_groupid;
				oldData.ep_img_size = ep_img_size;
				oldData.ep_img_primary = ep_img_primary;
				oldData.ep_img_uploaded = ep_img_uploaded;
				oldData.ep_img_updatedate = ep_img_updatedate;
				
				ResetChangesFlags();

				//Replication
				if (ClsFenmevik.replicationActive)
					if (replicationActive)
						if (blobParamList.Count == 0)
							Replicate(sqlCmd);
						else
							Replicate(sqlCmd, blobParamList);

		        // Replication runs only when both the ClsFenmevik.replicationActive flag and the
		        // replicationActive visible in this class are true. It receives the same command
		        // text that was executed.
		        return true;
			}
			catch (Exception ex)
			{
				if (debugMode) MessageBox.Show(ex.Message);
				// An exception raised during replication is also caught here. In that case a false
				// return can follow an insert that has already been done.
				if (debugExceptionsMode) throw ex;
			}
			return false;
	    }
    
			 
	}
	#endregion
}
