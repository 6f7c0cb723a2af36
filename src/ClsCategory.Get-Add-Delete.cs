/*
 * Maps rows of the [Category] table to ClsCategory objects and writes inserts and deletes back,
 * either at once or as queued SQL text. Every read path copies each column into the object's field
 * and its oldData twin and then calls ResetChangesFlags, so a freshly loaded object reports no
 * pending changes. Add and AddSqlCommands later use those change flags to pick which columns to
 * insert. Single-row reads build a WHERE or ORDER BY clause and let a GetRecord overload take the
 * first row, which is how GetNext, GetPrevious, GetFirst and GetLast find neighbouring rows. Most
 * methods catch their own errors, show them in a message box under ClsFenmevik.debugMode, rethrow
 * them under debugExceptionsMode, and otherwise return false. Inserts and deletes are also passed
 * to ClsFenmevik's replication calls when both the global and the per-class replicationActive
 * switches are on.
 */
using System;
using System.Collections;
using System.Data.SqlClient;
using System.Globalization;
using System.Windows.Forms;
using GenericDBEngine;

public static partial class ClsFenmevik
{
	public partial class ClsCategory
	{
		/// <summary>
		/// Fills a new ClsCategory from the next row of a reader the caller opened. The reader is
		/// left open, so the caller must close it, as GetFirst and GetLast do. No row gives a null
		/// Category but still returns true, so callers must test for null as well as for the
		/// result. A conversion failure, such as a categ_status outside 0 to 255 for
		/// Convert.ToByte, lands in the catch and yields null with false.
		/// </summary>
		public bool GetRecord(SqlDataReader dr, out ClsCategory Category)
		{
			Category = new ClsCategory();
			bool result;
			try
			{
				// Only one Read call is made, so a reader over a multi-row result yields just its
				// next row.
				if (dr.Read())
				{
					// Each column is read as text and converted back to its type; a NULL categ_id
					// becomes 0, while the other NULL columns become null.
					if (!Convert.IsDBNull(dr["categ_id"]))
					{
						Category.categ_id = Convert.ToInt32(dr["categ_id"].ToString());
					}
					else
					{
						Category.categ_id = 0;
					}
					// Copying into oldData right after each field keeps a snapshot of the loaded
					// values next to the live fields.
					Category.oldData.categ_id = Category.categ_id;
					if (!Convert.IsDBNull(dr["categ_name_eng"]))
					{
						Category.categ_name_eng = Convert.ToString(dr["categ_name_eng"].ToString());
					}
					else
					{
						Category.categ_name_eng = null;
					}
					Category.oldData.categ_name_eng = Category.categ_name_eng;
					if (!Convert.IsDBNull(dr["categ_name_ar"]))
					{
						Category.categ_name_ar = Convert.ToString(dr["categ_name_ar"].ToString());
					}
					else
					{
						Category.categ_name_ar = null;
					}
					Category.oldData.categ_name_ar = Category.categ_name_ar;
					if (!Convert.IsDBNull(dr["categ_url"]))
					{
						Category.categ_url = Convert.ToString(dr["categ_url"].ToString());
					}
					else
					{
						Category.categ_url = null;
					}
					Category.oldData.categ_url = Category.categ_url;
					if (!Convert.IsDBNull(dr["categ_code"]))
					{
						Category.categ_code = Convert.ToString(dr["categ_code"].ToString());
					}
					else
					{
						Category.categ_code = null;
					}
					Category.oldData.categ_code = Category.categ_code;
					if (!Convert.IsDBNull(dr["categ_market_id"]))
					{
						Category.categ_market_id = new int?(Convert.ToInt32(dr["categ_market_id"].ToString()));
					}
					else
					{
						int? categ_market_id = default(int?);
						Category.categ_market_id = categ_market_id;
					}
					Category.oldData.categ_market_id = Category.categ_market_id;
					if (!Convert.IsDBNull(dr["categ_status"]))
					{
						Category.categ_status = new byte?(Convert.ToByte(dr["categ_status"].ToString()));
					}
					else
					{
						byte? categ_status = default(byte?);
						Category.categ_status = categ_status;
					}
					Category.oldData.categ_status = Category.categ_status;
					if (!Convert.IsDBNull(dr["categ_update_date"]))
					{
						Category.categ_update_date = new DateTime?(Convert.ToDateTime(dr["categ_update_date"].ToString()));
					}
					else
					{
						DateTime? categ_update_date = default(DateTime?);
						Category.categ_update_date = categ_update_date;
					}
					Category.oldData.categ_update_date = Category.categ_update_date;
					// ResetChangesFlags runs after every field is set, the same call Add makes
					// once a row is written, so the object starts in the state Add treats as
					// saved.
					Category.ResetChangesFlags();
				}
				else
				{
					Category = null;
				}
				result = true;
			}
			catch (Exception ex)
			{
				// Shared error pattern: debugMode shows the message, debugExceptionsMode rethrows
				// it to the caller, and otherwise the out value is cleared and false is returned.
				if (ClsFenmevik.debugMode)
				{
					MessageBox.Show(ex.Message);
				}
				if (ClsFenmevik.debugExceptionsMode)
				{
					throw ex;
				}
				Category = null;
				result = false;
			}
			return result;
		}

		/// <summary>
		/// Selects with a caller-supplied condition appended after WHERE, so the condition must be
		/// valid SQL text with any literals already quoted and escaped. It may also carry an ORDER
		/// BY, which GetNext and GetPrevious rely on. Only the first returned row is used.
		/// </summary>
		public bool GetRecord(string condition, out ClsCategory Category)
		{
			string sqlCommand = "SELECT * FROM [Category]";
			sqlCommand = sqlCommand + " WHERE " + condition;
			Category = new ClsCategory();
			bool result;
			try
			{
				// This overload opens its own SqlEngine from ClsFenmevik.connectionString, unlike
				// GetRecords, GetAll, GetFirst, GetLast, Add and Delete, which use the shared
				// ClsFenmevik.sqlEngine.
				SqlEngine sqlEngine = new SqlEngine(ClsFenmevik.connectionString);
				SqlDataReader sqlDataReader;
				if (!sqlEngine.ReadData(sqlCommand, out sqlDataReader))
				{
					// A failed query is turned into an exception so that it reaches the common
					// catch below.
					throw new Exception("Error in Get function");
				}
				if (sqlDataReader.Read())
				{
					if (!Convert.IsDBNull(sqlDataReader["categ_id"]))
					{
						Category.categ_id = Convert.ToInt32(sqlDataReader["categ_id"].ToString());
					}
					else
					{
						Category.categ_id = 0;
					}
					Category.oldData.categ_id = Category.categ_id;
					if (!Convert.IsDBNull(sqlDataReader["categ_name_eng"]))
					{
						Category.categ_name_eng = Convert.ToString(sqlDataReader["categ_name_eng"].ToString());
					}
					else
					{
						Category.categ_name_eng = null;
					}
					Category.oldData.categ_name_eng = Category.categ_name_eng;
					if (!Convert.IsDBNull(sqlDataReader["categ_name_ar"]))
					{
						Category.categ_name_ar = Convert.ToString(sqlDataReader["categ_name_ar"].ToString());
					}
					else
					{
						Category.categ_name_ar = null;
					}
					Category.oldData.categ_name_ar = Category.categ_name_ar;
					if (!Convert.IsDBNull(sqlDataReader["categ_url"]))
					{
						Category.categ_url = Convert.ToString(sqlDataReader["categ_url"].ToString());
					}
					else
					{
						Category.categ_url = null;
					}
					Category.oldData.categ_url = Category.categ_url;
					if (!Convert.IsDBNull(sqlDataReader["categ_code"]))
					{
						Category.categ_code = Convert.ToString(sqlDataReader["categ_code"].ToString());
					}
					else
					{
						Category.categ_code = null;
					}
					Category.oldData.categ_code = Category.categ_code;
					if (!Convert.IsDBNull(sqlDataReader["categ_market_id"]))
					{
						Category.categ_market_id = new int?(Convert.ToInt32(sqlDataReader["categ_market_id"].ToString()));
					}
					else
					{
						int? categ_market_id = default(int?);
						Category.categ_market_id = categ_market_id;
					}
					Category.oldData.categ_market_id = Category.categ_market_id;
					if (!Convert.IsDBNull(sqlDataReader["categ_status"]))
					{
						Category.categ_status = new byte?(Convert.ToByte(sqlDataReader["categ_status"].ToString()));
					}
					else
					{
						byte? categ_status = default(byte?);
						Category.categ_status = categ_status;
					}
					Category.oldData.categ_status = Category.categ_status;
					if (!Convert.IsDBNull(sqlDataReader["categ_update_date"]))
					{
						Category.categ_update_date = new DateTime?(Convert.ToDateTime(sqlDataReader["categ_update_date"].ToString()));
					}
					else
					{
						DateTime? categ_update_date = default(DateTime?);
						Category.categ_update_date = categ_update_date;
					}
					Category.oldData.categ_update_date = Category.categ_update_date;
					Category.ResetChangesFlags();
				}
				else
				{
					// An empty result is not an error here: Category becomes null and the method
					// still returns true.
					Category = null;
				}
				// Closing releases the connection the reader holds, which SqlDataReader keeps in
				// use until it is closed.
				sqlDataReader.Close();
				result = true;
			}
			catch (Exception ex)
			{
				if (ClsFenmevik.debugMode)
				{
					MessageBox.Show(ex.Message);
				}
				if (ClsFenmevik.debugExceptionsMode)
				{
					throw ex;
				}
				Category = null;
				result = false;
			}
			return result;
		}

		/// <summary>
		/// Reloads this object in place from the row whose categ_id equals df_categ_id, overwriting
		/// every field and its oldData copy. Unlike the out overloads, a missing row counts as a
		/// failure: it is thrown inside and the method returns false, leaving this object's fields
		/// as they were.
		/// </summary>
		public bool GetRecord()
		{
			bool result;
			try
			{
				// The key clause is built with a trailing " AND " and then cut by those five
				// characters. For a df_categ_id of 7 it goes from " WHERE categ_id='7' AND " to "
				// WHERE categ_id='7'".
				string whereClause = " WHERE ";
				whereClause = whereClause + "categ_id='" + this.df_categ_id.ToString() + "' AND ";
				whereClause = whereClause.Substring(0, whereClause.Length - 5);
				string sqlCommand = "SELECT * FROM [Category]" + whereClause;
				// The inner try handles query and mapping errors, and the outer one covers
				// building the clause.
				try
				{
					SqlEngine sqlEngine = new SqlEngine(ClsFenmevik.connectionString);
					SqlDataReader sqlDataReader;
					if (!sqlEngine.ReadData(sqlCommand, out sqlDataReader))
					{
						throw new Exception("Error in Get function");
					}
					if (sqlDataReader.Read())
					{
						if (!Convert.IsDBNull(sqlDataReader["categ_id"]))
						{
							this.categ_id = Convert.ToInt32(sqlDataReader["categ_id"].ToString());
						}
						else
						{
							this.categ_id = 0;
						}
						this.oldData.categ_id = this.categ_id;
						if (!Convert.IsDBNull(sqlDataReader["categ_name_eng"]))
						{
							this.categ_name_eng = Convert.ToString(sqlDataReader["categ_name_eng"].ToString());
						}
						else
						{
							this.categ_name_eng = null;
						}
						this.oldData.categ_name_eng = this.categ_name_eng;
						if (!Convert.IsDBNull(sqlDataReader["categ_name_ar"]))
						{
							this.categ_name_ar = Convert.ToString(sqlDataReader["categ_name_ar"].ToString());
						}
						else
						{
							this.categ_name_ar = null;
						}
						this.oldData.categ_name_ar = this.categ_name_ar;
						if (!Convert.IsDBNull(sqlDataReader["categ_url"]))
						{
							this.categ_url = Convert.ToString(sqlDataReader["categ_url"].ToString());
						}
						else
						{
							this.categ_url = null;
						}
						this.oldData.categ_url = this.categ_url;
						if (!Convert.IsDBNull(sqlDataReader["categ_code"]))
						{
							this.categ_code = Convert.ToString(sqlDataReader["categ_code"].ToString());
						}
						else
						{
							this.categ_code = null;
						}
						this.oldData.categ_code = this.categ_code;
						if (!Convert.IsDBNull(sqlDataReader["categ_market_id"]))
						{
							this.categ_market_id = new int?(Convert.ToInt32(sqlDataReader["categ_market_id"].ToString()));
						}
						else
						{
							int? categ_market_id = default(int?);
							this.categ_market_id = categ_market_id;
						}
						this.oldData.categ_market_id = this.categ_market_id;
						if (!Convert.IsDBNull(sqlDataReader["categ_status"]))
						{
							this.categ_status = new byte?(Convert.ToByte(sqlDataReader["categ_status"].ToString()));
						}
						else
						{
							byte? categ_status = default(byte?);
							this.categ_status = categ_status;
						}
						this.oldData.categ_status = this.categ_status;
						if (!Convert.IsDBNull(sqlDataReader["categ_update_date"]))
						{
							this.categ_update_date = new DateTime?(Convert.ToDateTime(sqlDataReader["categ_update_date"].ToString()));
						}
						else
						{
							DateTime? categ_update_date = default(DateTime?);
							this.categ_update_date = categ_update_date;
						}
						this.oldData.categ_update_date = this.categ_update_date;
						this.ResetChangesFlags();
					}
					else
					{
						// The reader is closed before throwing because the jump to the catch skips
						// the close further down.
						sqlDataReader.Close();
						throw new Exception("Record not found");
					}
					sqlDataReader.Close();
					result = true;
				}
				catch (Exception ex)
				{
					if (ClsFenmevik.debugMode)
					{
						MessageBox.Show(ex.Message);
					}
					if (ClsFenmevik.debugExceptionsMode)
					{
						throw ex;
					}
					result = false;
				}
			}
			catch (Exception ex)
			{
				if (ClsFenmevik.debugMode)
				{
					MessageBox.Show(ex.Message);
				}
				if (ClsFenmevik.debugExceptionsMode)
				{
					throw ex;
				}
				result = false;
			}
			return result;
		}

		/// <summary>
		/// Looks up the row for df_categ_id like GetRecord() does, but returns it as a separate
		/// object and leaves this one untouched. A missing row gives a null Category with a true
		/// result.
		/// </summary>
		public bool GetRecord(out ClsCategory Category)
		{
			string whereClause = " WHERE ";
			whereClause = whereClause + "categ_id='" + this.df_categ_id.ToString() + "' AND ";
			whereClause = whereClause.Substring(0, whereClause.Length - 5);
			// The object created here from df_categ_id has every field overwritten from the row
			// when one is found, and it is replaced by null when none is.
			Category = new ClsCategory(this.df_categ_id);
			string sqlCommand = "SELECT * FROM [Category]" + whereClause;
			bool result;
			try
			{
				SqlEngine sqlEngine = new SqlEngine(ClsFenmevik.connectionString);
				SqlDataReader sqlDataReader;
				if (!sqlEngine.ReadData(sqlCommand, out sqlDataReader))
				{
					throw new Exception("Error in Get function");
				}
				if (sqlDataReader.Read())
				{
					if (!Convert.IsDBNull(sqlDataReader["categ_id"]))
					{
						Category.categ_id = Convert.ToInt32(sqlDataReader["categ_id"].ToString());
					}
					else
					{
						Category.categ_id = 0;
					}
					Category.oldData.categ_id = Category.categ_id;
					if (!Convert.IsDBNull(sqlDataReader["categ_name_eng"]))
					{
						Category.categ_name_eng = Convert.ToString(sqlDataReader["categ_name_eng"].ToString());
					}
					else
					{
						Category.categ_name_eng = null;
					}
					Category.oldData.categ_name_eng = Category.categ_name_eng;
					if (!Convert.IsDBNull(sqlDataReader["categ_name_ar"]))
					{
						Category.categ_name_ar = Convert.ToString(sqlDataReader["categ_name_ar"].ToString());
					}
					else
					{
						Category.categ_name_ar = null;
					}
					Category.oldData.categ_name_ar = Category.categ_name_ar;
					if (!Convert.IsDBNull(sqlDataReader["categ_url"]))
					{
						Category.categ_url = Convert.ToString(sqlDataReader["categ_url"].ToString());
					}
					else
					{
						Category.categ_url = null;
					}
					Category.oldData.categ_url = Category.categ_url;
					if (!Convert.IsDBNull(sqlDataReader["categ_code"]))
					{
						Category.categ_code = Convert.ToString(sqlDataReader["categ_code"].ToString());
					}
					else
					{
						Category.categ_code = null;
					}
					Category.oldData.categ_code = Category.categ_code;
					if (!Convert.IsDBNull(sqlDataReader["categ_market_id"]))
					{
						Category.categ_market_id = new int?(Convert.ToInt32(sqlDataReader["categ_market_id"].ToString()));
					}
					else
					{
						int? categ_market_id = default(int?);
						Category.categ_market_id = categ_market_id;
					}
					Category.oldData.categ_market_id = Category.categ_market_id;
					if (!Convert.IsDBNull(sqlDataReader["categ_status"]))
					{
						Category.categ_status = new byte?(Convert.ToByte(sqlDataReader["categ_status"].ToString()));
					}
					else
					{
						byte? categ_status = default(byte?);
						Category.categ_status = categ_status;
					}
					Category.oldData.categ_status = Category.categ_status;
					if (!Convert.IsDBNull(sqlDataReader["categ_update_date"]))
					{
						Category.categ_update_date = new DateTime?(Convert.ToDateTime(sqlDataReader["categ_update_date"].ToString()));
					}
					else
					{
						DateTime? categ_update_date = default(DateTime?);
						Category.categ_update_date = categ_update_date;
					}
					Category.oldData.categ_update_date = Category.categ_update_date;
					Category.ResetChangesFlags();
				}
				else
				{
					Category = null;
				}
				sqlDataReader.Close();
				result = true;
			}
			catch (Exception ex)
			{
				if (ClsFenmevik.debugMode)
				{
					MessageBox.Show(ex.Message);
				}
				if (ClsFenmevik.debugExceptionsMode)
				{
					throw ex;
				}
				Category = null;
				result = false;
			}
			return result;
		}

		/// <summary>
		/// Collects every row matching the condition into CategoryRecords, one new ClsCategory per
		/// row, each with its change flags cleared. No matches give an empty list and true. On an
		/// error the list keeps the rows already added, so a false result may come with a partial
		/// list.
		/// </summary>
		public bool GetRecords(string condition, out ArrayList CategoryRecords)
		{
			CategoryRecords = new ArrayList();
			ClsCategory clsCategory = null;
			string sqlCommand = "SELECT * FROM [Category]";
			sqlCommand = sqlCommand + " WHERE " + condition;
			bool result;
			try
			{
				SqlDataReader sqlDataReader;
				// Uses the shared ClsFenmevik.sqlEngine instead of creating a new engine.
				if (!ClsFenmevik.sqlEngine.ReadData(sqlCommand, out sqlDataReader))
				{
					throw new Exception("Error in Get function");
				}
				while (sqlDataReader.Read())
				{
					clsCategory = new ClsCategory();
					if (!Convert.IsDBNull(sqlDataReader["categ_id"]))
					{
						clsCategory.categ_id = Convert.ToInt32(sqlDataReader["categ_id"].ToString());
					}
					else
					{
						clsCategory.categ_id = 0;
					}
					clsCategory.oldData.categ_id = clsCategory.categ_id;
					if (!Convert.IsDBNull(sqlDataReader["categ_name_eng"]))
					{
						clsCategory.categ_name_eng = Convert.ToString(sqlDataReader["categ_name_eng"].ToString());
					}
					else
					{
						clsCategory.categ_name_eng = null;
					}
					clsCategory.oldData.categ_name_eng = clsCategory.categ_name_eng;
					if (!Convert.IsDBNull(sqlDataReader["categ_name_ar"]))
					{
						clsCategory.categ_name_ar = Convert.ToString(sqlDataReader["categ_name_ar"].ToString());
					}
					else
					{
						clsCategory.categ_name_ar = null;
					}
					clsCategory.oldData.categ_name_ar = clsCategory.categ_name_ar;
					if (!Convert.IsDBNull(sqlDataReader["categ_url"]))
					{
						clsCategory.categ_url = Convert.ToString(sqlDataReader["categ_url"].ToString());
					}
					else
					{
						clsCategory.categ_url = null;
					}
					clsCategory.oldData.categ_url = clsCategory.categ_url;
					if (!Convert.IsDBNull(sqlDataReader["categ_code"]))
					{
						clsCategory.categ_code = Convert.ToString(sqlDataReader["categ_code"].ToString());
					}
					else
					{
						clsCategory.categ_code = null;
					}
					clsCategory.oldData.categ_code = clsCategory.categ_code;
					if (!Convert.IsDBNull(sqlDataReader["categ_market_id"]))
					{
						clsCategory.categ_market_id = new int?(Convert.ToInt32(sqlDataReader["categ_market_id"].ToString()));
					}
					else
					{
						int? categ_market_id = default(int?);
						clsCategory.categ_market_id = categ_market_id;
					}
					clsCategory.oldData.categ_market_id = clsCategory.categ_market_id;
					if (!Convert.IsDBNull(sqlDataReader["categ_status"]))
					{
						clsCategory.categ_status = new byte?(Convert.ToByte(sqlDataReader["categ_status"].ToString()));
					}
					else
					{
						byte? categ_status = default(byte?);
						clsCategory.categ_status = categ_status;
					}
					clsCategory.oldData.categ_status = clsCategory.categ_status;
					if (!Convert.IsDBNull(sqlDataReader["categ_update_date"]))
					{
						clsCategory.categ_update_date = new DateTime?(Convert.ToDateTime(sqlDataReader["categ_update_date"].ToString()));
					}
					else
					{
						DateTime? categ_update_date = default(DateTime?);
						clsCategory.categ_update_date = categ_update_date;
					}
					clsCategory.oldData.categ_update_date = clsCategory.categ_update_date;
					clsCategory.ResetChangesFlags();
					CategoryRecords.Add(clsCategory);
				}
				sqlDataReader.Close();
				result = true;
			}
			catch (Exception ex)
			{
				if (ClsFenmevik.debugMode)
				{
					MessageBox.Show(ex.Message);
				}
				if (ClsFenmevik.debugExceptionsMode)
				{
					throw ex;
				}
				result = false;
			}
			return result;
		}

		/// <summary>
		/// Same row mapping as GetRecords but with no WHERE clause, so every row of [Category] is
		/// loaded into memory in the order the reader returns them.
		/// </summary>
		public bool GetAll(out ArrayList CategoryRecords)
		{
			CategoryRecords = new ArrayList();
			ClsCategory clsCategory = null;
			string sqlCommand = "SELECT * FROM [Category]";
			bool result;
			try
			{
				SqlDataReader sqlDataReader;
				if (!ClsFenmevik.sqlEngine.ReadData(sqlCommand, out sqlDataReader))
				{
					throw new Exception("Error in Get function");
				}
				while (sqlDataReader.Read())
				{
					clsCategory = new ClsCategory();
					if (!Convert.IsDBNull(sqlDataReader["categ_id"]))
					{
						clsCategory.categ_id = Convert.ToInt32(sqlDataReader["categ_id"].ToString());
					}
					else
					{
						clsCategory.categ_id = 0;
					}
					clsCategory.oldData.categ_id = clsCategory.categ_id;
					if (!Convert.IsDBNull(sqlDataReader["categ_name_eng"]))
					{
						clsCategory.categ_name_eng = Convert.ToString(sqlDataReader["categ_name_eng"].ToString());
					}
					else
					{
						clsCategory.categ_name_eng = null;
					}
					clsCategory.oldData.categ_name_eng = clsCategory.categ_name_eng;
					if (!Convert.IsDBNull(sqlDataReader["categ_name_ar"]))
					{
						clsCategory.categ_name_ar = Convert.ToString(sqlDataReader["categ_name_ar"].ToString());
					}
					else
					{
						clsCategory.categ_name_ar = null;
					}
					clsCategory.oldData.categ_name_ar = clsCategory.categ_name_ar;
					if (!Convert.IsDBNull(sqlDataReader["categ_url"]))
					{
						clsCategory.categ_url = Convert.ToString(sqlDataReader["categ_url"].ToString());
					}
					else
					{
						clsCategory.categ_url = null;
					}
					clsCategory.oldData.categ_url = clsCategory.categ_url;
					if (!Convert.IsDBNull(sqlDataReader["categ_code"]))
					{
						clsCategory.categ_code = Convert.ToString(sqlDataReader["categ_code"].ToString());
					}
					else
					{
						clsCategory.categ_code = null;
					}
					clsCategory.oldData.categ_code = clsCategory.categ_code;
					if (!Convert.IsDBNull(sqlDataReader["categ_market_id"]))
					{
						clsCategory.categ_market_id = new int?(Convert.ToInt32(sqlDataReader["categ_market_id"].ToString()));
					}
					else
					{
						int? categ_market_id = default(int?);
						clsCategory.categ_market_id = categ_market_id;
					}
					clsCategory.oldData.categ_market_id = clsCategory.categ_market_id;
					if (!Convert.IsDBNull(sqlDataReader["categ_status"]))
					{
						clsCategory.categ_status = new byte?(Convert.ToByte(sqlDataReader["categ_status"].ToString()));
					}
					else
					{
						byte? categ_status = default(byte?);
						clsCategory.categ_status = categ_status;
					}
					clsCategory.oldData.categ_status = clsCategory.categ_status;
					if (!Convert.IsDBNull(sqlDataReader["categ_update_date"]))
					{
						clsCategory.categ_update_date = new DateTime?(Convert.ToDateTime(sqlDataReader["categ_update_date"].ToString()));
					}
					else
					{
						DateTime? categ_update_date = default(DateTime?);
						clsCategory.categ_update_date = categ_update_date;
					}
					clsCategory.oldData.categ_update_date = clsCategory.categ_update_date;
					clsCategory.ResetChangesFlags();
					CategoryRecords.Add(clsCategory);
				}
				sqlDataReader.Close();
				result = true;
			}
			catch (Exception ex)
			{
				if (ClsFenmevik.debugMode)
				{
					MessageBox.Show(ex.Message);
				}
				if (ClsFenmevik.debugExceptionsMode)
				{
					throw ex;
				}
				result = false;
			}
			return result;
		}

		/// <summary>
		/// Finds the row that follows cmpValue in colName order. The condition keeps values greater
		/// than cmpValue, ORDER BY sorts them upward, and GetRecord takes the first. For colName
		/// categ_code and cmpValue O'Neil the condition is categ_code&gt;'O''Neil' ORDER BY
		/// categ_code. A null cmpValue compares against an empty string, and no following row gives
		/// a null record with true.
		/// </summary>
		public bool GetNext(string colName, string cmpValue, out ClsCategory nextRecord)
		{
			// colName is inserted without quoting, so it must be a column name or expression that
			// is valid for the table.
			return this.GetRecord(colName + ">'" + (cmpValue ?? "").Replace("'", "''") + "' ORDER BY " + colName, out nextRecord);
		}

		/// <summary>
		/// Same as the overload above, with sqlCondition added after AND. It is spliced in
		/// unchanged, so its own AND and OR operators combine with the comparison by normal SQL
		/// precedence.
		/// </summary>
		public bool GetNext(string colName, string cmpValue, string sqlCondition, out ClsCategory nextRecord)
		{
			return this.GetRecord(string.Concat(new string[]
			{
				colName,
				">'",
				(cmpValue ?? "").Replace("'", "''"),
				"' AND ",
				sqlCondition,
				" ORDER BY ",
				colName
			}), out nextRecord);
		}

		/// <summary>
		/// Mirror of GetNext: it keeps values less than cmpValue and sorts them in descending
		/// order, so the first row GetRecord takes is the nearest smaller one. For cmpValue 50 on
		/// categ_code the condition is categ_code&lt;'50' ORDER BY categ_code DESC.
		/// </summary>
		public bool GetPrevious(string colName, string cmpValue, out ClsCategory prevRecord)
		{
			return this.GetRecord(colName + "<'" + (cmpValue ?? "").Replace("'", "''") + "' ORDER BY " + colName + " DESC", out prevRecord);
		}

		/// <summary>
		/// Adds sqlCondition after AND in the same way as the four-argument GetNext.
		/// </summary>
		public bool GetPrevious(string colName, string cmpValue, string sqlCondition, out ClsCategory prevRecord)
		{
			return this.GetRecord(string.Concat(new string[]
			{
				colName,
				"<'",
				(cmpValue ?? "").Replace("'", "''"),
				"' AND ",
				sqlCondition,
				" ORDER BY ",
				colName,
				" DESC"
			}), out prevRecord);
		}

		/// <summary>
		/// Returns the row that sorts first by colName. A query failure returns false with a null
		/// record, and an empty table returns true with a null record. A mapping failure comes out
		/// as an exception rather than as a false result.
		/// </summary>
		public bool GetFirst(string colName, out ClsCategory firstRecord)
		{
			firstRecord = null;
			SqlDataReader sqlDataReader;
			if (!ClsFenmevik.sqlEngine.ReadData("SELECT * FROM [Category] ORDER BY " + colName, out sqlDataReader))
			{
				return false;
			}
			if (!this.GetRecord(sqlDataReader, out firstRecord))
			{
				throw new Exception("Error in Get function");
			}
			// GetRecord(SqlDataReader) leaves the reader open, so it is closed here.
			sqlDataReader.Close();
			return true;
		}

		/// <summary>
		/// Filtered form of GetFirst; sqlCondition goes after WHERE and must be valid SQL text.
		/// </summary>
		public bool GetFirst(string colName, string sqlCondition, out ClsCategory firstRecord)
		{
			firstRecord = null;
			SqlDataReader sqlDataReader;
			if (!ClsFenmevik.sqlEngine.ReadData("SELECT * FROM [Category] WHERE " + sqlCondition + " ORDER BY " + colName, out sqlDataReader))
			{
				return false;
			}
			if (!this.GetRecord(sqlDataReader, out firstRecord))
			{
				throw new Exception("Error in Get function");
			}
			sqlDataReader.Close();
			return true;
		}

		/// <summary>
		/// Sorts by colName in descending order, so the single row read holds the largest value.
		/// </summary>
		public bool GetLast(string colName, out ClsCategory lastRecord)
		{
			lastRecord = null;
			SqlDataReader sqlDataReader;
			if (!ClsFenmevik.sqlEngine.ReadData("SELECT * FROM [Category] ORDER BY " + colName + " DESC", out sqlDataReader))
			{
				return false;
			}
			if (!this.GetRecord(sqlDataReader, out lastRecord))
			{
				throw new Exception("Error in Get function");
			}
			sqlDataReader.Close();
			return true;
		}

		/// <summary>
		/// Filtered form of GetLast, built the same way as the filtered GetFirst.
		/// </summary>
		public bool GetLast(string colName, string sqlCondition, out ClsCategory lastRecord)
		{
			lastRecord = null;
			SqlDataReader sqlDataReader;
			if (!ClsFenmevik.sqlEngine.ReadData("SELECT * FROM [Category] WHERE " + sqlCondition + " ORDER BY " + colName + " DESC", out sqlDataReader))
			{
				return false;
			}
			if (!this.GetRecord(sqlDataReader, out lastRecord))
			{
				throw new Exception("Error in Get function");
			}
			sqlDataReader.Close();
			return true;
		}

		/// <summary>
		/// Inserts this object as a new [Category] row, using only the fields whose change flag is
		/// set. Fields left out get the column default or NULL, and categ_id is never listed, so
		/// the database supplies it.
		/// </summary>
		public bool Add()
		{
			string sqlCommand;
			string values = "";
			string columns = "";
			ArrayList sqlParameters = new ArrayList();
			bool result;
			try
			{
				// Text fields are wrapped as N'...' literals with single quotes doubled, and a
				// null string is written as an empty string rather than NULL. For a categ_name_eng
				// of O'Neil the value part is N'O''Neil',.
				if (this.categ_name_eng_changed)
				{
					columns += "categ_name_eng,";
					values = string.Concat(new string[]
					{
						values,
						"N'",
						(this.categ_name_eng ?? "").Replace("'", "''"),
						"',"
					});
				}
				if (this.categ_name_ar_changed)
				{
					columns += "categ_name_ar,";
					values = string.Concat(new string[]
					{
						values,
						"N'",
						(this.categ_name_ar ?? "").Replace("'", "''"),
						"',"
					});
				}
				if (this.categ_url_changed)
				{
					columns += "categ_url,";
					values = string.Concat(new string[]
					{
						values,
						"N'",
						(this.categ_url ?? "").Replace("'", "''"),
						"',"
					});
				}
				if (this.categ_code_changed)
				{
					columns += "categ_code,";
					values = string.Concat(new string[]
					{
						values,
						"N'",
						(this.categ_code ?? "").Replace("'", "''"),
						"',"
					});
				}
				// The number is sent as quoted text from ToString, for 15 the part N'15',, and SQL
				// Server converts it to the column type.
				if (this.categ_market_id_changed)
				{
					columns += "categ_market_id,";
					values = string.Concat(new string[]
					{
						values,
						"N'",
						this.categ_market_id.ToString(),
						"',"
					});
				}
				if (this.categ_status_changed)
				{
					columns += "categ_status,";
					values = string.Concat(new string[]
					{
						values,
						"N'",
						this.categ_status.ToString(),
						"',"
					});
				}
				// The date is the one field written as NULL when unset. Otherwise it is formatted
				// with the invariant culture as year-month-dayThours:minutes:seconds.milliseconds,
				// so the text does not depend on the machine's culture.
				if (this.categ_update_date_changed)
				{
					columns += "categ_update_date,";
					values = string.Concat(new string[]
					{
						values,
						this.categ_update_date.HasValue ? "N'" + this.categ_update_date.Value.ToString("yyyy-MM-ddTHH:mm:ss.fff", CultureInfo.InvariantCulture) + "'," : "NULL,"
					});
				}
				// When nothing has changed there is nothing to insert, so the method succeeds
				// without touching the database or categ_id.
				if (columns == "")
				{
					result = true;
				}
				else
				{
					// Each part was appended with a trailing comma, and dropping the last
					// character removes the final one. For example, categ_name_eng,categ_code,
					// becomes categ_name_eng,categ_code.
					columns = columns.Substring(0, columns.Length - 1);
					values = values.Substring(0, values.Length - 1);
					// Appending select @@identity after the INSERT makes the batch return the
					// identity value just created, which ExecuteScalar hands back as the new
					// categ_id.
					sqlCommand = string.Concat(new string[]
					{
						"INSERT INTO [Category] (",
						columns,
						") VALUES (",
						values,
						") select @@identity"
					});
					// With no parameters the insert runs through ExecuteScalar so the identity can
					// be read, and a returned id of 0 or less is treated as a failed insert.
					if (sqlParameters.Count == 0)
					{
						this.categ_id = int.Parse(ClsFenmevik.sqlEngine.ExecuteScalar(sqlCommand).ToString());
						if (this.categ_id <= 0)
						{
							throw new Exception("Error in Add function, can not execute sql statement");
						}
					}
					else if (!ClsFenmevik.sqlEngine.NonQueryCommand(sqlCommand, sqlParameters))
					{
						throw new Exception("Error in Add function, can not execute sql statement");
					}
					// After the insert, oldData mirrors the saved values and the flags are
					// cleared, so calling Add again without edits inserts nothing instead of a
					// duplicate row.
					this.oldData.categ_id = this.categ_id;
					this.oldData.categ_name_eng = this.categ_name_eng;
					this.oldData.categ_name_ar = this.categ_name_ar;
					this.oldData.categ_url = this.categ_url;
					this.oldData.categ_code = this.categ_code;
					this.oldData.categ_market_id = this.categ_market_id;
					this.oldData.categ_status = this.categ_status;
					this.oldData.categ_update_date = this.categ_update_date;
					this.ResetChangesFlags();
					// Replication needs both the global and the per-class switch on, and it
					// receives the same SQL text that ran here.
					if (ClsFenmevik.replicationActive && ClsCategory.replicationActive)
					{
						if (sqlParameters.Count == 0)
						{
							ClsFenmevik.Replicate(sqlCommand);
						}
						else
						{
							ClsFenmevik.Replicate(sqlCommand, sqlParameters);
						}
					}
					// df_categ_id is passed by reference so GetTopRecordID can set it from the
					// table's categ_id column, which is the key that GetRecord() and
					// GetRecord(out) read by. The insert and any replication have already happened
					// at this point, so a false result from this step does not mean the row was
					// not added.
					if (!ClsFenmevik.sqlEngine.GetTopRecordID("[Category]", "categ_id", ref this.df_categ_id))
					{
						throw new Exception("Error in Add function, can't read id");
					}
					result = true;
				}
			}
			catch (Exception ex)
			{
				if (ClsFenmevik.debugMode)
				{
					MessageBox.Show(ex.Message);
				}
				if (ClsFenmevik.debugExceptionsMode)
				{
					throw ex;
				}
				result = false;
			}
			return result;
		}

		/// <summary>
		/// Builds the same INSERT as Add but queues it instead of running it. The command goes on
		/// transactions and its parameter list goes on parameters at the same index, so the two
		/// lists stay aligned for whoever executes the batch. No identity is selected, so categ_id
		/// and df_categ_id are not updated.
		/// </summary>
		public bool AddSqlCommands(ref ArrayList transactions, ref ArrayList parameters)
		{
			string sqlCommand;
			string values = "";
			string columns = "";
			ArrayList sqlParameters = new ArrayList();
			bool result;
			try
			{
				// Column and value parts follow the same rules as in Add.
				if (this.categ_name_eng_changed)
				{
					columns += "categ_name_eng,";
					values = values + "N'" + (this.categ_name_eng ?? "").Replace("'", "''") + "',";
				}
				if (this.categ_name_ar_changed)
				{
					columns += "categ_name_ar,";
					values = values + "N'" + (this.categ_name_ar ?? "").Replace("'", "''") + "',";
				}
				if (this.categ_url_changed)
				{
					columns += "categ_url,";
					values = values + "N'" + (this.categ_url ?? "").Replace("'", "''") + "',";
				}
				if (this.categ_code_changed)
				{
					columns += "categ_code,";
					values = values + "N'" + (this.categ_code ?? "").Replace("'", "''") + "',";
				}
				if (this.categ_market_id_changed)
				{
					columns += "categ_market_id,";
					values = values + "N'" + this.categ_market_id.ToString() + "',";
				}
				if (this.categ_status_changed)
				{
					columns += "categ_status,";
					values = values + "N'" + this.categ_status.ToString() + "',";
				}
				if (this.categ_update_date_changed)
				{
					columns += "categ_update_date,";
					values = values + (this.categ_update_date.HasValue ? "N'" + this.categ_update_date.Value.ToString("yyyy-MM-ddTHH:mm:ss.fff", CultureInfo.InvariantCulture) + "'," : "NULL,");
				}
				if (columns == "")
				{
					result = true;
				}
				else
				{
					columns = columns.Substring(0, columns.Length - 1);
					values = values.Substring(0, values.Length - 1);
					sqlCommand = string.Concat(new string[]
					{
						"INSERT INTO [Category] (",
						columns,
						") VALUES (",
						values,
						")"
					});
					// The command and its parameter list are added together; adding one without
					// the other would pair later commands with the wrong parameters.
					transactions.Add(sqlCommand);
					parameters.Add(sqlParameters);
					// The object is marked as saved as soon as the command is queued, before the
					// batch runs.
					this.oldData.categ_id = this.categ_id;
					this.oldData.categ_name_eng = this.categ_name_eng;
					this.oldData.categ_name_ar = this.categ_name_ar;
					this.oldData.categ_url = this.categ_url;
					this.oldData.categ_code = this.categ_code;
					this.oldData.categ_market_id = this.categ_market_id;
					this.oldData.categ_status = this.categ_status;
					this.oldData.categ_update_date = this.categ_update_date;
					this.ResetChangesFlags();
					// Under the same two switches as Add, the insert text goes to
					// ClsFenmevik.ReplicateSqlCommands together with both lists, passed by
					// reference.
					if (ClsFenmevik.replicationActive && ClsCategory.replicationActive)
					{
						if (sqlParameters.Count == 0)
						{
							ClsFenmevik.ReplicateSqlCommands(sqlCommand, ref transactions, ref parameters);
						}
						else
						{
							ClsFenmevik.ReplicateSqlCommands(sqlCommand, sqlParameters, ref transactions, ref parameters);
						}
					}
					result = true;
				}
			}
			catch (Exception ex)
			{
				if (ClsFenmevik.debugMode)
				{
					MessageBox.Show(ex.Message);
				}
				if (ClsFenmevik.debugExceptionsMode)
				{
					throw ex;
				}
				result = false;
			}
			return result;
		}

		/// <summary>
		/// Deletes the row whose categ_id matches this object's categ_id, not df_categ_id, then
		/// clears the change flags. The object's field values stay as they were. For a categ_id of
		/// 12 the command is DELETE FROM [Category] WHERE categ_id='12'.
		/// </summary>
		public bool Delete()
		{
			// The trailing " AND " is cut off by its five characters, as in the key lookups.
			string sqlCommand = "DELETE FROM [Category] WHERE categ_id='" + this.categ_id.ToString() + "' AND ";
			sqlCommand = sqlCommand.Substring(0, sqlCommand.Length - 5);
			bool result;
			try
			{
				// A false result from NonQueryCommand is raised as an exception so that the shared
				// catch turns it into false.
				if (!ClsFenmevik.sqlEngine.NonQueryCommand(sqlCommand))
				{
					throw new Exception("Error in Delete function");
				}
				this.ResetChangesFlags();
				// Replication gets the same DELETE text, and only after it has run here.
				if (ClsFenmevik.replicationActive && ClsCategory.replicationActive)
				{
					ClsFenmevik.Replicate(sqlCommand);
				}
				result = true;
			}
			catch (Exception ex)
			{
				if (ClsFenmevik.debugMode)
				{
					MessageBox.Show(ex.Message);
				}
				if (ClsFenmevik.debugExceptionsMode)
				{
					throw ex;
				}
				result = false;
			}
			return result;
		}

		/// <summary>
		/// Queues the DELETE for categ_id instead of running it. An empty ArrayList is added to
		/// parameters so that it stays index-aligned with transactions. Nothing on the object
		/// changes, not even the change flags.
		/// </summary>
		public bool DeleteSqlCommands(ref ArrayList transactions, ref ArrayList parameters)
		{
			string sqlCommand = "DELETE FROM [Category] WHERE categ_id='" + this.categ_id.ToString() + "' AND ";
			sqlCommand = sqlCommand.Substring(0, sqlCommand.Length - 5);
			bool result;
			try
			{
				transactions.Add(sqlCommand);
				parameters.Add(new ArrayList());
				// Under the same two switches, the delete text and both lists go to
				// ClsFenmevik.ReplicateSqlCommands, as in AddSqlCommands.
				if (ClsFenmevik.replicationActive && ClsCategory.replicationActive)
				{
					ClsFenmevik.ReplicateSqlCommands(sqlCommand, ref transactions, ref parameters);
				}
				result = true;
			}
			catch (Exception ex)
			{
				if (ClsFenmevik.debugMode)
				{
					MessageBox.Show(ex.Message);
				}
				if (ClsFenmevik.debugExceptionsMode)
				{
					throw ex;
				}
				result = false;
			}
			return result;
		}
	}
}
