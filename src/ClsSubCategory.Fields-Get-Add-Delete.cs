/*
 * Reads, inserts and deletes rows of the [SubCategory] table for ClsSubCategory by building SQL
 * text and running it through SqlEngine. Each read path copies every column into the object's
 * properties, mirrors it into oldData, then calls ResetChangesFlags, so a freshly loaded object
 * reports no pending changes. The insert paths use the per-column *_changed flags to pick which
 * columns to write, then resync oldData and clear those flags. The navigation helpers build a
 * comparison plus ORDER BY and keep only the first row. Caught errors are shown or rethrown per
 * debugMode and debugExceptionsMode, and otherwise reported as false.
 */
using GenericDBEngine;
using System;
using System.Collections;
using System.Data.SqlClient;
using System.Globalization;
using System.Windows.Forms;

public static partial class ClsFenmevik
{
	public partial class ClsSubCategory
	{
		/// <summary>
		/// Nullable status value, backed by df_subcateg_status, with change tracking for the insert
		/// paths.
		/// </summary>
		public Nullable<int> subcateg_status
		{
			get
			{
				return df_subcateg_status;
			}
			set
			{
				// The comparison is against oldData, not the backing field. Assigning the value
				// oldData already holds does nothing, so the flag stays false and Add leaves the
				// column out. A different value updates both the field and oldData, so oldData
				// follows the last assigned value.
				if (oldData.subcateg_status != value)
				{
					df_subcateg_status = value;
					oldData.subcateg_status = value;
					subcateg_status_changed = true;
				}
			}
		}

		/// <summary>
		/// Clears the seven per-column change flags that Add and AddSqlCommands read to choose
		/// INSERT columns. The loaders call it last because their property assignments can set
		/// flags; skipping it would make loaded values look like user edits.
		/// </summary>
		public void ResetChangesFlags()
		{
			subcateg_id_changed = false;
			subcateg_name_en_changed = false;
			subcateg_name_ar_changed = false;
			subcateg_url_changed = false;
			subcateg_categ_id_changed = false;
			subcateg_update_date_changed = false;
			subcateg_status_changed = false;
		}

		/// <summary>
		/// Maps the next row of a reader the caller already opened; the caller must close it, as
		/// GetFirst and GetLast do. Returns true with SubCategory null when no row is left, and
		/// false with null after a caught exception.
		/// </summary>
		public bool GetRecord(SqlDataReader dr, out ClsSubCategory SubCategory)
		{
			SubCategory = new ClsSubCategory();
			try
			{
				// Only one Read is done, so on a multi-row result only the first row is mapped and
				// the reader is left on that row.
				if (dr.Read())
				{
					if (!Convert.IsDBNull(dr["subcateg_id"]))
					{
						// Each value is turned into text and then parsed, so the column's text
						// form must be valid for the target type.
						SubCategory.subcateg_id = Convert.ToInt32(dr["subcateg_id"].ToString());
					}
					else
					{
						// A NULL id becomes 0, unlike every other column, which becomes null.
						SubCategory.subcateg_id = 0;
					}
										// oldData mirrors each loaded value so later setter
										// comparisons and change flags start from the database
										// state.
										SubCategory.oldData.subcateg_id = SubCategory.subcateg_id;
					if (!Convert.IsDBNull(dr["subcateg_name_en"])) //String  
					{
						SubCategory.subcateg_name_en = Convert.ToString(dr["subcateg_name_en"].ToString());
					}
					else
					{
						SubCategory.subcateg_name_en = null;
					}
										SubCategory.oldData.subcateg_name_en = SubCategory.subcateg_name_en;
					if (!Convert.IsDBNull(dr["subcateg_name_ar"])) //String  
					{
						SubCategory.subcateg_name_ar = Convert.ToString(dr["subcateg_name_ar"].ToString());
					}
					else
					{
						SubCategory.subcateg_name_ar = null;
					}
										SubCategory.oldData.subcateg_name_ar = SubCategory.subcateg_name_ar;
					if (!Convert.IsDBNull(dr["subcateg_url"])) //String  
					{
						SubCategory.subcateg_url = Convert.ToString(dr["subcateg_url"].ToString());
					}
					else
					{
						SubCategory.subcateg_url = null;
					}
										SubCategory.oldData.subcateg_url = SubCategory.subcateg_url;
					if (!Convert.IsDBNull(dr["subcateg_categ_id"])) //Int32  
					{
						SubCategory.subcateg_categ_id = Convert.ToInt32(dr["subcateg_categ_id"].ToString());
					}
					else
					{
						SubCategory.subcateg_categ_id = null;
					}
										SubCategory.oldData.subcateg_categ_id = SubCategory.subcateg_categ_id;
					if (!Convert.IsDBNull(dr["subcateg_update_date"])) //DateTime  
					{
						SubCategory.subcateg_update_date = Convert.ToDateTime(dr["subcateg_update_date"].ToString());
					}
					else
					{
						SubCategory.subcateg_update_date = null;
					}
										SubCategory.oldData.subcateg_update_date = SubCategory.subcateg_update_date;
					if (!Convert.IsDBNull(dr["subcateg_status"])) //Int32  
					{
						SubCategory.subcateg_status = Convert.ToInt32(dr["subcateg_status"].ToString());
					}
					else
					{
						SubCategory.subcateg_status = null;
					}
										SubCategory.oldData.subcateg_status = SubCategory.subcateg_status;
					// Must follow all the assignments above; any flags they set are cleared here.
					SubCategory.ResetChangesFlags();
				}
				else
				{
					// An empty result is not an error: the method still returns true, and callers
					// tell "not found" apart by the null record.
					SubCategory = null;
				}
				return true;
			}
			catch (Exception ex)
			{
				if (debugMode)
					MessageBox.Show(ex.Message);
				if (debugExceptionsMode)
					throw ex;
			}
			SubCategory = null;
			return false;
		}
		/// <summary>
		/// Find SubCategory with condition from DB
		/// </summary>
		public bool GetRecord(string condition, out ClsSubCategory SubCategory)
		{
			// The caller's condition is appended after WHERE as is and may carry its own ORDER BY,
			// which GetNext and GetPrevious depend on.
			string sql = @"SELECT * FROM [SubCategory]";
			sql += " WHERE " + condition;
			SubCategory = new ClsSubCategory();
			try
			{
				// Opens a new engine on connectionString for this call instead of using the shared
				// sqlEngine field.
				SqlEngine myEngine = new SqlEngine(connectionString);
				SqlDataReader dr;
				if (!myEngine.ReadData(sql, out dr))
					throw new Exception("Error in Get function");

				// Only the first row is mapped, so with an ORDER BY in the condition this returns
				// the lowest-sorting match.
				if (dr.Read())
				{
					if (!Convert.IsDBNull(dr["subcateg_id"]))
					{
						SubCategory.subcateg_id = Convert.ToInt32(dr["subcateg_id"].ToString());
					}
					else
					{
						SubCategory.subcateg_id = 0;
					}
                                        SubCategory.oldData.subcateg_id = SubCategory.subcateg_id;
					if (!Convert.IsDBNull(dr["subcateg_name_en"])) //String  
					{
						SubCategory.subcateg_name_en = Convert.ToString(dr["subcateg_name_en"].ToString());
					}
					else
					{
						SubCategory.subcateg_name_en = null;
					}
                                        SubCategory.oldData.subcateg_name_en = SubCategory.subcateg_name_en;
					if (!Convert.IsDBNull(dr["subcateg_name_ar"])) //String  
					{
						SubCategory.subcateg_name_ar = Convert.ToString(dr["subcateg_name_ar"].ToString());
					}
					else
					{
						SubCategory.subcateg_name_ar = null;
					}
                                        SubCategory.oldData.subcateg_name_ar = SubCategory.subcateg_name_ar;
					if (!Convert.IsDBNull(dr["subcateg_url"])) //String  
					{
						SubCategory.subcateg_url = Convert.ToString(dr["subcateg_url"].ToString());
					}
					else
					{
						SubCategory.subcateg_url = null;
					}
                                        SubCategory.oldData.subcateg_url = SubCategory.subcateg_url;
					if (!Convert.IsDBNull(dr["subcateg_categ_id"])) //Int32  
					{
						SubCategory.subcateg_categ_id = Convert.ToInt32(dr["subcateg_categ_id"].ToString());
					}
					else
					{
						SubCategory.subcateg_categ_id = null;
					}
                                        SubCategory.oldData.subcateg_categ_id = SubCategory.subcateg_categ_id;
					if (!Convert.IsDBNull(dr["subcateg_update_date"])) //DateTime  
					{
						SubCategory.subcateg_update_date = Convert.ToDateTime(dr["subcateg_update_date"].ToString());
					}
					else
					{
						SubCategory.subcateg_update_date = null;
					}
                                        SubCategory.oldData.subcateg_update_date = SubCategory.subcateg_update_date;
					if (!Convert.IsDBNull(dr["subcateg_status"])) //Int32  
					{
						SubCategory.subcateg_status = Convert.ToInt32(dr["subcateg_status"].ToString());
					}
					else
					{
						SubCategory.subcateg_status = null;
					}
                                        SubCategory.oldData.subcateg_status = SubCategory.subcateg_status;
					SubCategory.ResetChangesFlags();
				}
				else
				{
					SubCategory = null;
				}
				// The reader is closed only on this success path.
				dr.Close();
				return true;
			}
			catch (Exception ex)
			{
				if (debugMode)
					MessageBox.Show(ex.Message);
				if (debugExceptionsMode)
					throw ex;
			}
			SubCategory = null;
			return false;
		}
		/// <summary>
		/// Find SubCategory with id from DB
		/// </summary>
		public bool GetRecord()
		{
			try
			{
				// The " AND " suffix is appended and then cut off with Substring(Length - 5). For
				// id 7 the text becomes " WHERE subcateg_id='7' AND " and then " WHERE
				// subcateg_id='7'".
				string condition = " WHERE ";
				condition += @"subcateg_id='" + df_subcateg_id.ToString() + "' AND ";
				condition = condition.Substring(0, condition.Length - 5);
				string sql = @"SELECT * FROM [SubCategory]" + condition;
				try
				{
					SqlEngine myEngine = new SqlEngine(connectionString);
					SqlDataReader dr;
					if (!myEngine.ReadData(sql, out dr))
						throw new Exception("Error in Get function");
					// The values are assigned through this instance's own properties, so their
					// setters run before ResetChangesFlags clears the flags.
					if (dr.Read())
					{
						if (!Convert.IsDBNull(dr["subcateg_id"]))
						{
							subcateg_id = Convert.ToInt32(dr["subcateg_id"].ToString());
						}
						else
						{
							subcateg_id = 0;
						}
                                                oldData.subcateg_id = subcateg_id;
						if (!Convert.IsDBNull(dr["subcateg_name_en"])) //String  
						{
							subcateg_name_en = Convert.ToString(dr["subcateg_name_en"].ToString());
						}
						else
						{
							subcateg_name_en = null;
						}
                                                oldData.subcateg_name_en = subcateg_name_en;
						if (!Convert.IsDBNull(dr["subcateg_name_ar"])) //String  
						{
							subcateg_name_ar = Convert.ToString(dr["subcateg_name_ar"].ToString());
						}
						else
						{
							subcateg_name_ar = null;
						}
                                                oldData.subcateg_name_ar = subcateg_name_ar;
						if (!Convert.IsDBNull(dr["subcateg_url"])) //String  
						{
							subcateg_url = Convert.ToString(dr["subcateg_url"].ToString());
						}
						else
						{
							subcateg_url = null;
						}
                                                oldData.subcateg_url = subcateg_url;
						if (!Convert.IsDBNull(dr["subcateg_categ_id"])) //Int32  
						{
							subcateg_categ_id = Convert.ToInt32(dr["subcateg_categ_id"].ToString());
						}
						else
						{
							subcateg_categ_id = null;
						}
                                                oldData.subcateg_categ_id = subcateg_categ_id;
						if (!Convert.IsDBNull(dr["subcateg_update_date"])) //DateTime  
						{
							subcateg_update_date = Convert.ToDateTime(dr["subcateg_update_date"].ToString());
						}
						else
						{
							subcateg_update_date = null;
						}
                                                oldData.subcateg_update_date = subcateg_update_date;
						if (!Convert.IsDBNull(dr["subcateg_status"])) //Int32  
						{
							subcateg_status = Convert.ToInt32(dr["subcateg_status"].ToString());
						}
						else
						{
							subcateg_status = null;
						}
                                                oldData.subcateg_status = subcateg_status;
						ResetChangesFlags();
					}
					else
					{
						// Unlike the out overloads, a missing row is a failure here: the reader is
						// closed and the exception sends control to the catch, which returns
						// false.
						dr.Close();
						throw new Exception("Record not found");
					}
					dr.Close();
					return true;
				}
				catch (Exception ex)
				{
					if (debugMode)
						MessageBox.Show(ex.Message);
					if (debugExceptionsMode)
						throw ex;
				}
				return false;
			}
			catch (Exception ex)
			{
				if (debugMode)
					MessageBox.Show(ex.Message);
				if (debugExceptionsMode)
					throw ex;
			}
			return false;
		}
		/// <summary>
		/// Find SubCategory with id from DB
		/// </summary>
		public bool GetRecord(out ClsSubCategory SubCategory)
		{
			string condition = " WHERE ";
			condition += @"subcateg_id='" + df_subcateg_id.ToString() + "' AND ";
			condition = condition.Substring(0, condition.Length - 5);
			// The result object is built with the id here and then replaced by the mapped row, or
			// set to null when nothing matches.
			SubCategory = new ClsSubCategory(df_subcateg_id);
			string sql = @"SELECT * FROM [SubCategory]" + condition;
			try
			{
				SqlEngine myEngine = new SqlEngine(connectionString);
				SqlDataReader dr;
				if (!myEngine.ReadData(sql, out dr))
					throw new Exception("Error in Get function");

				if (dr.Read())
				{
					if (!Convert.IsDBNull(dr["subcateg_id"]))
					{
						SubCategory.subcateg_id = Convert.ToInt32(dr["subcateg_id"].ToString());
					}
					else
					{
						SubCategory.subcateg_id = 0;
					}
                                        SubCategory.oldData.subcateg_id = SubCategory.subcateg_id;
					if (!Convert.IsDBNull(dr["subcateg_name_en"])) //String  
					{
						SubCategory.subcateg_name_en = Convert.ToString(dr["subcateg_name_en"].ToString());
					}
					else
					{
						SubCategory.subcateg_name_en = null;
					}
                                        SubCategory.oldData.subcateg_name_en = SubCategory.subcateg_name_en;
					if (!Convert.IsDBNull(dr["subcateg_name_ar"])) //String  
					{
						SubCategory.subcateg_name_ar = Convert.ToString(dr["subcateg_name_ar"].ToString());
					}
					else
					{
						SubCategory.subcateg_name_ar = null;
					}
                                        SubCategory.oldData.subcateg_name_ar = SubCategory.subcateg_name_ar;
					if (!Convert.IsDBNull(dr["subcateg_url"])) //String  
					{
						SubCategory.subcateg_url = Convert.ToString(dr["subcateg_url"].ToString());
					}
					else
					{
						SubCategory.subcateg_url = null;
					}
                                        SubCategory.oldData.subcateg_url = SubCategory.subcateg_url;
					if (!Convert.IsDBNull(dr["subcateg_categ_id"])) //Int32  
					{
						SubCategory.subcateg_categ_id = Convert.ToInt32(dr["subcateg_categ_id"].ToString());
					}
					else
					{
						SubCategory.subcateg_categ_id = null;
					}
                                        SubCategory.oldData.subcateg_categ_id = SubCategory.subcateg_categ_id;
					if (!Convert.IsDBNull(dr["subcateg_update_date"])) //DateTime  
					{
						SubCategory.subcateg_update_date = Convert.ToDateTime(dr["subcateg_update_date"].ToString());
					}
					else
					{
						SubCategory.subcateg_update_date = null;
					}
                                        SubCategory.oldData.subcateg_update_date = SubCategory.subcateg_update_date;
					if (!Convert.IsDBNull(dr["subcateg_status"])) //Int32  
					{
						SubCategory.subcateg_status = Convert.ToInt32(dr["subcateg_status"].ToString());
					}
					else
					{
						SubCategory.subcateg_status = null;
					}
                                        SubCategory.oldData.subcateg_status = SubCategory.subcateg_status;
					SubCategory.ResetChangesFlags();
				}
				else
				{
					// No matching id still gives true; the out value is null.
					SubCategory = null;
				}
				dr.Close();
				return true;
			}
			catch (Exception ex)
			{
				if (debugMode)
					MessageBox.Show(ex.Message);
				if (debugExceptionsMode)
					throw ex;
			}
			SubCategory = null;
			return false;
		}
		/// <summary>
		/// Find SubCategory with condition from DB
		/// </summary>
		public bool GetRecords(string condition, out ArrayList SubCategoryRecords)
		{
			// The list starts empty, so a query with no matches returns true with an empty list;
			// after a caught failure the list may hold the rows mapped before the error.
			SubCategoryRecords = new ArrayList();
			ClsSubCategory x;
			string sql = @"SELECT * FROM [SubCategory]";
			sql += " WHERE " + condition;
			try
			{
				SqlDataReader dr;
				// Uses the shared sqlEngine field rather than opening a new engine as the
				// single-record lookups do.
				if (!sqlEngine.ReadData(sql, out dr))
					throw new Exception("Error in Get function");

				while (dr.Read())
				{
					// A separate object per row, so the list never shares instances between rows.
					x = new ClsSubCategory();
					if (!Convert.IsDBNull(dr["subcateg_id"]))
					{
						x.subcateg_id = Convert.ToInt32(dr["subcateg_id"].ToString());
					}
					else
					{
						x.subcateg_id = 0;
					}
                                        x.oldData.subcateg_id = x.subcateg_id;
					if (!Convert.IsDBNull(dr["subcateg_name_en"])) //String  
					{
						x.subcateg_name_en = Convert.ToString(dr["subcateg_name_en"].ToString());
					}
					else
					{
						x.subcateg_name_en = null;
					}
                                        x.oldData.subcateg_name_en = x.subcateg_name_en;
					if (!Convert.IsDBNull(dr["subcateg_name_ar"])) //String  
					{
						x.subcateg_name_ar = Convert.ToString(dr["subcateg_name_ar"].ToString());
					}
					else
					{
						x.subcateg_name_ar = null;
					}
                                        x.oldData.subcateg_name_ar = x.subcateg_name_ar;
					if (!Convert.IsDBNull(dr["subcateg_url"])) //String  
					{
						x.subcateg_url = Convert.ToString(dr["subcateg_url"].ToString());
					}
					else
					{
						x.subcateg_url = null;
					}
                                        x.oldData.subcateg_url = x.subcateg_url;
					if (!Convert.IsDBNull(dr["subcateg_categ_id"])) //Int32  
					{
						x.subcateg_categ_id = Convert.ToInt32(dr["subcateg_categ_id"].ToString());
					}
					else
					{
						x.subcateg_categ_id = null;
					}
                                        x.oldData.subcateg_categ_id = x.subcateg_categ_id;
					if (!Convert.IsDBNull(dr["subcateg_update_date"])) //DateTime  
					{
						x.subcateg_update_date = Convert.ToDateTime(dr["subcateg_update_date"].ToString());
					}
					else
					{
						x.subcateg_update_date = null;
					}
                                        x.oldData.subcateg_update_date = x.subcateg_update_date;
					if (!Convert.IsDBNull(dr["subcateg_status"])) //Int32  
					{
						x.subcateg_status = Convert.ToInt32(dr["subcateg_status"].ToString());
					}
					else
					{
						x.subcateg_status = null;
					}
                                        x.oldData.subcateg_status = x.subcateg_status;
					// Each row's flags are cleared before it is added, so every listed object
					// starts with no pending changes.
					x.ResetChangesFlags();
					SubCategoryRecords.Add(x);
				}
				dr.Close();
				return true;
			}
			catch (Exception ex)
			{
				if (debugMode)
					MessageBox.Show(ex.Message);
				if (debugExceptionsMode)
					throw ex;
			}
			return false;
		}
		/// <summary>
		/// Gets all SubCategory from DB
		/// </summary>
		public bool GetAll(out ArrayList SubCategoryRecords)
		{
			// Same row mapping as GetRecords but with no WHERE clause, so every row of the table
			// is returned in the order the server gives.
			SubCategoryRecords = new ArrayList();
			ClsSubCategory x;
			string sql = @"SELECT * FROM [SubCategory]";
			try
			{
				SqlDataReader dr;
				if (!sqlEngine.ReadData(sql, out dr))
					throw new Exception("Error in Get function");

				while (dr.Read())
				{
					x = new ClsSubCategory();
					if (!Convert.IsDBNull(dr["subcateg_id"]))
					{
						x.subcateg_id = Convert.ToInt32(dr["subcateg_id"].ToString());
					}
					else
					{
						x.subcateg_id = 0;
					}
                                        x.oldData.subcateg_id = x.subcateg_id;
					if (!Convert.IsDBNull(dr["subcateg_name_en"])) //String  
					{
						x.subcateg_name_en = Convert.ToString(dr["subcateg_name_en"].ToString());
					}
					else
					{
						x.subcateg_name_en = null;
					}
                                        x.oldData.subcateg_name_en = x.subcateg_name_en;
					if (!Convert.IsDBNull(dr["subcateg_name_ar"])) //String  
					{
						x.subcateg_name_ar = Convert.ToString(dr["subcateg_name_ar"].ToString());
					}
					else
					{
						x.subcateg_name_ar = null;
					}
                                        x.oldData.subcateg_name_ar = x.subcateg_name_ar;
					if (!Convert.IsDBNull(dr["subcateg_url"])) //String  
					{
						x.subcateg_url = Convert.ToString(dr["subcateg_url"].ToString());
					}
					else
					{
						x.subcateg_url = null;
					}
                                        x.oldData.subcateg_url = x.subcateg_url;
					if (!Convert.IsDBNull(dr["subcateg_categ_id"])) //Int32  
					{
						x.subcateg_categ_id = Convert.ToInt32(dr["subcateg_categ_id"].ToString());
					}
					else
					{
						x.subcateg_categ_id = null;
					}
                                        x.oldData.subcateg_categ_id = x.subcateg_categ_id;
					if (!Convert.IsDBNull(dr["subcateg_update_date"])) //DateTime  
					{
						x.subcateg_update_date = Convert.ToDateTime(dr["subcateg_update_date"].ToString());
					}
					else
					{
						x.subcateg_update_date = null;
					}
                                        x.oldData.subcateg_update_date = x.subcateg_update_date;
					if (!Convert.IsDBNull(dr["subcateg_status"])) //Int32  
					{
						x.subcateg_status = Convert.ToInt32(dr["subcateg_status"].ToString());
					}
					else
					{
						x.subcateg_status = null;
					}
                                        x.oldData.subcateg_status = x.subcateg_status;
					x.ResetChangesFlags();
					SubCategoryRecords.Add(x);
				}
				dr.Close();
				return true;
			}
			catch (Exception ex)
			{
				if (debugMode)
					MessageBox.Show(ex.Message);
				if (debugExceptionsMode)
					throw ex;
			}
			return false;
		}

		/// <summary>
		/// Finds the row with the smallest colName value greater than cmpValue: the strict &gt;
		/// with ascending order, plus GetRecord keeping only the first row, gives the next record.
		/// For colName "subcateg_name_en" and cmpValue "B", the condition is
		/// subcateg_name_en&gt;'B' ORDER BY subcateg_name_en.
		/// </summary>
		public bool GetNext(string colName, string cmpValue, out ClsSubCategory nextRecord)
		{
			// A null cmpValue is treated as an empty string, and single quotes are doubled so that
			// O'Neil becomes 'O''Neil' in the literal.
			return GetRecord(colName + @">'" + (cmpValue ?? "").Replace("'", "''") + @"' ORDER BY " + colName, out nextRecord);
		}

		/// <summary>
		/// As the other overload, but sqlCondition is joined with AND before the ORDER BY and is
		/// inserted without added parentheses.
		/// </summary>
		public bool GetNext(string colName, string cmpValue, string sqlCondition, out ClsSubCategory nextRecord)
		{
			return GetRecord(colName + @">'" + (cmpValue ?? "").Replace("'", "''") + @"' AND " + sqlCondition + " ORDER BY " + colName, out nextRecord);
		}

		/// <summary>
		/// Mirror of GetNext: strict &lt; with DESC order, so the first row kept is the largest
		/// colName value below cmpValue.
		/// </summary>
		public bool GetPrevious(string colName, string cmpValue, out ClsSubCategory prevRecord)
		{
			return GetRecord(colName + @"<'" + (cmpValue ?? "").Replace("'", "''") + @"' ORDER BY " + colName + " DESC", out prevRecord);
		}

		public bool GetPrevious(string colName, string cmpValue, string sqlCondition, out ClsSubCategory prevRecord)
		{
			return GetRecord(colName + @"<'" + (cmpValue ?? "").Replace("'", "''") + @"' AND " + sqlCondition + " ORDER BY " + colName + " DESC", out prevRecord);
		}

		/// <summary>
		/// Returns the first row by colName ascending. If ReadData fails it returns false without
		/// throwing, but a failure inside GetRecord(dr) is turned into an exception.
		/// </summary>
		public bool GetFirst(string colName, out ClsSubCategory firstRecord)
		{
			firstRecord = null;
			SqlDataReader dr;
			if (!sqlEngine.ReadData(@"SELECT * FROM [SubCategory] ORDER BY " + colName, out dr))
				return false;
			// GetRecord(dr) does not close the reader, so it is closed here; an empty table still
			// gives true with firstRecord null.
			if (!GetRecord(dr, out firstRecord))
				throw new Exception("Error in Get function");
			dr.Close();
			return true;
		}

		/// <summary>
		/// Same as the other GetFirst, with sqlCondition placed as the WHERE clause before the
		/// ordering.
		/// </summary>
		public bool GetFirst(string colName, string sqlCondition, out ClsSubCategory firstRecord)
		{
			firstRecord = null;
			SqlDataReader dr;
			if (!sqlEngine.ReadData(@"SELECT * FROM [SubCategory] WHERE " + sqlCondition + " ORDER BY " + colName, out dr))
				return false;
			if (!GetRecord(dr, out firstRecord))
				throw new Exception("Error in Get function");
			dr.Close();
			return true;
		}

		/// <summary>
		/// DESC ordering makes the first row read the highest colName value, so this is the last
		/// record.
		/// </summary>
		public bool GetLast(string colName, out ClsSubCategory lastRecord)
		{
			lastRecord = null;
			SqlDataReader dr;
			if (!sqlEngine.ReadData(@"SELECT * FROM [SubCategory] ORDER BY " + colName + " DESC", out dr))
				return false;
			if (!GetRecord(dr, out lastRecord))
				throw new Exception("Error in Get function");
			dr.Close();
			return true;
		}

		/// <summary>
		/// Highest colName value among the rows that match sqlCondition.
		/// </summary>
		public bool GetLast(string colName, string sqlCondition, out ClsSubCategory lastRecord)
		{
			lastRecord = null;
			SqlDataReader dr;
			if (!sqlEngine.ReadData(@"SELECT * FROM [SubCategory] WHERE " + sqlCondition + " ORDER BY " + colName + " DESC", out dr))
				return false;
			if (!GetRecord(dr, out lastRecord))
				throw new Exception("Error in Get function");
			dr.Close();
			return true;
		}
		/// <summary>
		/// Add new SubCategory to DB
		/// </summary>
		public bool Add()
		{
			string sql;
			string values = "";
			string cols = "";

			// Nothing is added to this list here, so the count checks below always see zero.
			ArrayList parameters = new ArrayList();
			try
			{
				// Text values are written as N'...' literals with quotes doubled; a null string
				// becomes an empty literal N''.
				if (subcateg_name_en_changed)
				{
					cols += "subcateg_name_en,";
					values += "N'" + (subcateg_name_en ?? "").Replace("'", "''") + "',";
				}
				if (subcateg_name_ar_changed)
				{
					cols += "subcateg_name_ar,";
					values += "N'" + (subcateg_name_ar ?? "").Replace("'", "''") + "',";
				}
				if (subcateg_url_changed)
				{
					cols += "subcateg_url,";
					values += "N'" + (subcateg_url ?? "").Replace("'", "''") + "',";
				}
				// The nullable id and status are written as quoted text of ToString().
				if (subcateg_categ_id_changed)
				{
					cols += "subcateg_categ_id,";
					values += "N'" + subcateg_categ_id.ToString() + "',";
				}
				if (subcateg_update_date_changed)
				{
					cols += "subcateg_update_date,";
					// Dates use a culture-independent ISO-style format with milliseconds, for
					// example N'2020-01-31T14:05:09.123', or the bare keyword NULL when there is
					// no value.
					values += subcateg_update_date.HasValue ? "N'" + subcateg_update_date.Value.ToString("yyyy-MM-ddTHH:mm:ss.fff", CultureInfo.InvariantCulture) + "'," : "NULL,";
				}
				if (subcateg_status_changed)
				{
					cols += "subcateg_status,";
					values += "N'" + subcateg_status.ToString() + "',";
				}
				// With no changed columns no INSERT is sent and true is returned, so the object
				// gets no new id.
				if (cols == "")
				{
					return true;
				}
				// Both lists end with a trailing comma from the steps above, removed here so the
				// column and value counts line up.
				cols = cols.Substring(0, cols.Length - 1);
				values = values.Substring(0, values.Length - 1);
				// The appended select @@identity makes ExecuteScalar return the id the server
				// generated for the new row. For a single changed name "Tea's" the text is INSERT
				// INTO [SubCategory] (subcateg_name_en) VALUES (N'Tea''s') select @@identity.
				sql = @"INSERT INTO [SubCategory] (" + cols + @") VALUES (" + values + @") select @@identity";
				if (parameters.Count == 0)
				{
					subcateg_id = int.Parse(sqlEngine.ExecuteScalar(sql).ToString());
					// A result of zero or less counts as a failed insert.
					if (!(subcateg_id > 0))
						throw new Exception("Error in Add function, can not execute sql statement");
				}
				else
				{
					if (!sqlEngine.NonQueryCommand(sql, parameters))
						throw new Exception("Error in Add function, can not execute sql statement");
				}

                                // oldData is resynced to the saved values and the flags are
                                // cleared, so a second Add without edits writes no columns.
                                oldData.subcateg_id = subcateg_id;
                                oldData.subcateg_name_en = subcateg_name_en;
                                oldData.subcateg_name_ar = subcateg_name_ar;
                                oldData.subcateg_url = subcateg_url;
                                oldData.subcateg_categ_id = subcateg_categ_id;
                                oldData.subcateg_update_date = subcateg_update_date;
                                oldData.subcateg_status = subcateg_status;
				ResetChangesFlags();
				// Replication runs only when both the ClsFenmevik flag and this class's
				// replicationActive are true, and then replays the same INSERT text.
				if (ClsFenmevik.replicationActive)
                                                if (replicationActive)
                                    if (parameters.Count == 0)
						Replicate(sql);
					else
						Replicate(sql, parameters);
				if (parameters.Count != 0 && !sqlEngine.GetTopRecordID("[SubCategory]", "subcateg_id", ref df_subcateg_id))
					throw new Exception("Error in Add function, can't read id");
				return true;
			}
			catch (Exception ex)
			{
				if (debugMode)
					MessageBox.Show(ex.Message);
				if (debugExceptionsMode)
					throw ex;
			}
			return false;
		}
		/// <summary>
		/// Add transactions required to add new SubCategory to DB to transactions and parameters
		/// </summary>
		public bool AddSqlCommands(ref ArrayList transactions, ref ArrayList parameters)
		{
			string sql;
			string values = "";
			string cols = "";

			ArrayList p = new ArrayList();
			try
			{
				if (subcateg_name_en_changed)
				{
					cols += "subcateg_name_en,";
					values += "N'" + (subcateg_name_en ?? "").Replace("'", "''") + "',";
				}
				if (subcateg_name_ar_changed)
				{
					cols += "subcateg_name_ar,";
					values += "N'" + (subcateg_name_ar ?? "").Replace("'", "''") + "',";
				}
				if (subcateg_url_changed)
				{
					cols += "subcateg_url,";
					values += "N'" + (subcateg_url ?? "").Replace("'", "''") + "',";
				}
				if (subcateg_categ_id_changed)
				{
					cols += "subcateg_categ_id,";
					values += "N'" + subcateg_categ_id.ToString() + "',";
				}
				if (subcateg_update_date_changed)
				{
					cols += "subcateg_update_date,";
					values += subcateg_update_date.HasValue ? "N'" + subcateg_update_date.Value.ToString("yyyy-MM-ddTHH:mm:ss.fff", CultureInfo.InvariantCulture) + "'," : "NULL,";
				}
				if (subcateg_status_changed)
				{
					cols += "subcateg_status,";
					values += "N'" + subcateg_status.ToString() + "',";
				}
				if (cols == "")
				{
					return true;
				}
				cols = cols.Substring(0, cols.Length - 1);
				values = values.Substring(0, values.Length - 1);
				// Unlike Add, no select @@identity is appended, so queuing this command does not
				// set subcateg_id.
				sql = @"INSERT INTO [SubCategory] (" + cols + @") VALUES (" + values + @")";
				transactions.Add(sql);
				parameters.Add(p);

                                // oldData is synced and the flags are cleared when the command is
                                // queued, not when it runs, so the object looks saved even before
                                // the caller executes the batch.
                                oldData.subcateg_id = subcateg_id;
                                oldData.subcateg_name_en = subcateg_name_en;
                                oldData.subcateg_name_ar = subcateg_name_ar;
                                oldData.subcateg_url = subcateg_url;
                                oldData.subcateg_categ_id = subcateg_categ_id;
                                oldData.subcateg_update_date = subcateg_update_date;
                                oldData.subcateg_status = subcateg_status;
				ResetChangesFlags();
				// When both replication flags are true, ReplicateSqlCommands gets the same INSERT
				// text along with the caller's lists.
				if (ClsFenmevik.replicationActive)
                                                if (replicationActive)
                                    if (p.Count == 0)
						ReplicateSqlCommands(sql, ref transactions, ref parameters);
					else
						ReplicateSqlCommands(sql, p, ref transactions, ref parameters);
				return true;
			}
			catch (Exception ex)
			{
				if (debugMode)
					MessageBox.Show(ex.Message);
				if (debugExceptionsMode)
					throw ex;
			}
			return false;
		}
		/// <summary>
		/// Delete SubCategory with id from DB
		/// </summary>
		public bool Delete()
		{
			// Same Substring trick as the loaders: cutting the last five characters removes " AND
			// ", so id 7 gives DELETE FROM [SubCategory] WHERE subcateg_id='7'.
			string condition = @"DELETE FROM [SubCategory] WHERE subcateg_id='" + subcateg_id.ToString() + "' AND ";
			condition = condition.Substring(0, condition.Length - 5);
			try
			{
				// If NonQueryCommand reports failure, the exception skips the flag reset and
				// replication and leads to a false result.
				if (!sqlEngine.NonQueryCommand(condition))
					throw new Exception("Error in Delete function");
				// Change flags are cleared so a later Add on this object writes no columns unless
				// new values are assigned.
				ResetChangesFlags();
				// With both replication flags true, the same DELETE text is passed to Replicate.
				if (ClsFenmevik.replicationActive)
                                                if (replicationActive)
					Replicate(condition);
				return true;
			}
			catch (Exception ex)
			{
				if (debugMode)
					MessageBox.Show(ex.Message);
				if (debugExceptionsMode)
					throw ex;
			}
			return false;
		}
		/// <summary>
		/// Add transactions required to delete SubCategory with id from DB to transactions and parameters
		/// </summary>
		public bool DeleteSqlCommands(ref ArrayList transactions, ref ArrayList parameters)
		{
			string sql = @"DELETE FROM [SubCategory] WHERE subcateg_id='" + subcateg_id.ToString() + "' AND ";
			sql = sql.Substring(0, sql.Length - 5);
			try
			{
				transactions.Add(sql);
				parameters.Add(new ArrayList());
				if (ClsFenmevik.replicationActive)
                                                if (replicationActive)
					ReplicateSqlCommands(sql, ref transactions, ref parameters);
				return true;
			}
			catch (Exception ex)
			{
				if (debugMode)
					MessageBox.Show(ex.Message);
				if (debugExceptionsMode)
					throw ex;
			}
			return false;
		}
	}
}
