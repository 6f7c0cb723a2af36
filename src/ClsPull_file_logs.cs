/*
 * Maps one row of the Pull_file_logs table onto an object that tracks its own edits. Each column
 * has a private df_ backing field, a public _changed flag and a slot in the oldData snapshot. The
 * setters store a value, copy it into oldData and raise the flag, and all of them except
 * pfl_market_id do this only when the value differs from oldData. The three GetRecord overloads
 * read a row from a caller's reader, from a raw SQL condition, or by the current instance's
 * filename, market id and pull date. Each loader copies the values into oldData and then calls
 * ResetChangesFlags, so a loaded object starts with no pending changes. DependanciesExist runs the
 * queries held in relationshipChecks through the shared sqlEngine.
 */
using GenericDBEngine;
using System;
using System.Collections;
using System.Data.SqlClient;

public static partial class ClsFenmevik
{
	[Serializable]
	public partial class ClsPull_file_logs
	{
		/// <summary>
		/// Exposed through BasicQueryString. None of the loaders below read it; each builds its own
		/// SELECT text.
		/// </summary>
		private string basicQueryString = "SELECT * FROM [Pull_file_logs]";
		/// <summary>
		/// Each entry must be a query string for sqlEngine.DataExists. The foreach casts every
		/// element to string, so an entry of another type throws InvalidCastException, which is
		/// handled by the method's catch.
		/// </summary>
		public ArrayList relationshipChecks = new ArrayList();
		private string df_pfl_filename;
		private int df_pfl_market_id;
		private long? df_pfl_emp_id;
		private DateTime df_pfl_pulldate;
		private DateTime? df_pfl_fileLastModifiedDate;
		private int? df_pfl_productcount;
		private int? df_pfl_priceChangeOrNewCount;
		private int? df_pfl_format;
		public bool pfl_filename_changed = false;
		public bool pfl_market_id_changed = false;
		public bool pfl_emp_id_changed = false;
		public bool pfl_pulldate_changed = false;
		public bool pfl_fileLastModifiedDate_changed = false;
		public bool pfl_productcount_changed = false;
		public bool pfl_priceChangeOrNewCount_changed = false;
		public bool pfl_format_changed = false;
		/// <summary>
		/// The setters write into this snapshot too, so it holds the last assigned value rather
		/// than the last saved one. Assigning the same value twice raises a flag only once, and the
		/// flag stays set if the original value is assigned back later.
		/// </summary>
		private OldData oldData = new OldData();

		public ClsPull_file_logs()
		{

		}

		/// <summary>
		/// Assigns through the properties, so pfl_market_id_changed is always raised. The filename
		/// and pull-date flags are raised when the value differs from oldData's.
		/// </summary>
		public ClsPull_file_logs(string pfl_filename, int pfl_market_id, DateTime pfl_pulldate)
		{
			this.pfl_filename = pfl_filename;
			this.pfl_market_id = pfl_market_id;
			this.pfl_pulldate = pfl_pulldate;
		}
		/// <summary>
		/// Runs the checks in list order and stops at the first one that finds data, returning true
		/// with dependancyExists true. With checks A and B, if A finds nothing and B finds rows,
		/// both results are true. If DataExists fails, the method returns false. With an empty
		/// list, it returns true and dependancyExists keeps its initial value of true.
		/// </summary>
		public bool DependanciesExist(out bool dependancyExists)
		{
			dependancyExists = true;
			try
			{
				foreach (string query in relationshipChecks)
				{
					if (!sqlEngine.DataExists(query, out dependancyExists))
						return false;
					if (dependancyExists)
						return true;
				}
				return true;
			}
			catch (Exception ex)
			{
				if (debugMode)
					System.Windows.Forms.MessageBox.Show(ex.Message);
				if (debugExceptionsMode)
					throw ex;
			}
			return false;
		}
		/// <summary>
		/// Returns the table name rather than any field values.
		/// </summary>
		public override string ToString()
		{
			return "Pull_file_logs";
		}
		public string BasicQueryString
		{
			get { return basicQueryString; }
			set { basicQueryString = value; }
		}

		public string pfl_filename
		{
			get { return df_pfl_filename; }
			set
			{
				if (oldData.pfl_filename != value)
				{
					df_pfl_filename = value;
					oldData.pfl_filename = value;
					pfl_filename_changed = true;
				}
			}
		}

		/// <summary>
		/// Unlike the other setters there is no comparison here, so every assignment raises the
		/// flag, even when the value is unchanged.
		/// </summary>
		public int pfl_market_id
		{
			get { return df_pfl_market_id; }
			set
			{
				df_pfl_market_id = value;
				oldData.pfl_market_id = value;
				pfl_market_id_changed = true;
			}
		}

		public long? pfl_emp_id
		{
			get { return df_pfl_emp_id; }
			set
			{
				if (oldData.pfl_emp_id != value)
				{
					df_pfl_emp_id = value;
					oldData.pfl_emp_id = value;
					pfl_emp_id_changed = true;
				}
			}
		}

		public DateTime pfl_pulldate
		{
			get { return df_pfl_pulldate; }
			set
			{
				if (oldData.pfl_pulldate != value)
				{
					df_pfl_pulldate = value;
					oldData.pfl_pulldate = value;
					pfl_pulldate_changed = true;
				}
			}
		}

		public DateTime? pfl_fileLastModifiedDate
		{
			get { return df_pfl_fileLastModifiedDate; }
			set
			{
				if (oldData.pfl_fileLastModifiedDate != value)
				{
					df_pfl_fileLastModifiedDate = value;
					oldData.pfl_fileLastModifiedDate = value;
					pfl_fileLastModifiedDate_changed = true;
				}
			}
		}

		public int? pfl_productcount
		{
			get { return df_pfl_productcount; }
			set
			{
				if (oldData.pfl_productcount != value)
				{
					df_pfl_productcount = value;
					oldData.pfl_productcount = value;
					pfl_productcount_changed = true;
				}
			}
		}

		public int? pfl_priceChangeOrNewCount
		{
			get { return df_pfl_priceChangeOrNewCount; }
			set
			{
				if (oldData.pfl_priceChangeOrNewCount != value)
				{
					df_pfl_priceChangeOrNewCount = value;
					oldData.pfl_priceChangeOrNewCount = value;
					pfl_priceChangeOrNewCount_changed = true;
				}
			}
		}

		public int? pfl_format
		{
			get { return df_pfl_format; }
			set
			{
				if (oldData.pfl_format != value)
				{
					df_pfl_format = value;
					oldData.pfl_format = value;
					pfl_format_changed = true;
				}
			}
		}

		/// <summary>
		/// Only the eight flags are cleared; the values and oldData are left as they are.
		/// </summary>
		public void ResetChangesFlags()
		{
			pfl_filename_changed = false;
			pfl_market_id_changed = false;
			pfl_emp_id_changed = false;
			pfl_pulldate_changed = false;
			pfl_fileLastModifiedDate_changed = false;
			pfl_productcount_changed = false;
			pfl_priceChangeOrNewCount_changed = false;
			pfl_format_changed = false;

		}





		/// <summary>
		/// Reads the next row from the caller's reader, which advances it, and never closes it, so
		/// the caller owns the reader and can call this repeatedly to walk through the rows.
		/// Returns true with a null result once no rows remain. The new object is built separately
		/// from this instance.
		/// </summary>
		public bool GetRecord(SqlDataReader dr, out ClsPull_file_logs Pull_file_logs)
		{
			Pull_file_logs = new ClsPull_file_logs();

			try
			{

				if (dr.Read())
				{
					// For a NULL column, the filename and the nullable counts and dates become
					// null, pfl_market_id becomes 0, and pfl_pulldate becomes new DateTime().
					if (!Convert.IsDBNull(dr["pfl_filename"]))
						Pull_file_logs.pfl_filename = Convert.ToString(dr["pfl_filename"].ToString());
					else
						Pull_file_logs.pfl_filename = null;

					// Makes the snapshot equal to the loaded value, so later edits are compared
					// against the row as read.
					Pull_file_logs.oldData.pfl_filename = Pull_file_logs.pfl_filename;

					if (!Convert.IsDBNull(dr["pfl_market_id"]))
						Pull_file_logs.pfl_market_id = Convert.ToInt32(dr["pfl_market_id"].ToString());
					else
						Pull_file_logs.pfl_market_id = 0;

					Pull_file_logs.oldData.pfl_market_id = Pull_file_logs.pfl_market_id;

					if (!Convert.IsDBNull(dr["pfl_emp_id"]))
						Pull_file_logs.pfl_emp_id = Convert.ToInt64(dr["pfl_emp_id"].ToString());
					else
						Pull_file_logs.pfl_emp_id = null;

					Pull_file_logs.oldData.pfl_emp_id = Pull_file_logs.pfl_emp_id;

					if (!Convert.IsDBNull(dr["pfl_pulldate"]))
						Pull_file_logs.pfl_pulldate = Convert.ToDateTime(dr["pfl_pulldate"].ToString());
					else
						Pull_file_logs.pfl_pulldate = new DateTime();

					Pull_file_logs.oldData.pfl_pulldate = Pull_file_logs.pfl_pulldate;

					if (!Convert.IsDBNull(dr["pfl_fileLastModifiedDate"]))
						Pull_file_logs.pfl_fileLastModifiedDate = Convert.ToDateTime(dr["pfl_fileLastModifiedDate"].ToString());
					else
						Pull_file_logs.pfl_fileLastModifiedDate = null;

					Pull_file_logs.oldData.pfl_fileLastModifiedDate = Pull_file_logs.pfl_fileLastModifiedDate;

					if (!Convert.IsDBNull(dr["pfl_productcount"]))
						Pull_file_logs.pfl_productcount = Convert.ToInt32(dr["pfl_productcount"].ToString());
					else
						Pull_file_logs.pfl_productcount = null;

					Pull_file_logs.oldData.pfl_productcount = Pull_file_logs.pfl_productcount;

					if (!Convert.IsDBNull(dr["pfl_priceChangeOrNewCount"]))
						Pull_file_logs.pfl_priceChangeOrNewCount = Convert.ToInt32(dr["pfl_priceChangeOrNewCount"].ToString());
					else
						Pull_file_logs.pfl_priceChangeOrNewCount = null;

					Pull_file_logs.oldData.pfl_priceChangeOrNewCount = Pull_file_logs.pfl_priceChangeOrNewCount;

					if (!Convert.IsDBNull(dr["pfl_format"]))
						Pull_file_logs.pfl_format = Convert.ToInt32(dr["pfl_format"].ToString());
					else
						Pull_file_logs.pfl_format = null;

					Pull_file_logs.oldData.pfl_format = Pull_file_logs.pfl_format;

					// Clears the flags the setters raised during loading, so the returned object
					// has no pending changes.
					Pull_file_logs.ResetChangesFlags();

				}
				else
					Pull_file_logs = null;

				return true;
			}
			catch (Exception ex)
			{
				if (debugMode)
					System.Windows.Forms.MessageBox.Show(ex.Message);
				if (debugExceptionsMode)
					throw ex;
			}
			Pull_file_logs = null;
			return false;
		}

		/// <summary>
		/// The condition is raw SQL placed after WHERE, and only the first matching row is used. It
		/// opens a new SqlEngine on connectionString and closes the reader on the success path. No
		/// match returns true with a null result.
		/// </summary>
		public bool GetRecord(string condition, out ClsPull_file_logs Pull_file_logs)
		{
			string query = "SELECT * FROM [Pull_file_logs]";
			query = query + " WHERE " + condition;
			Pull_file_logs = new ClsPull_file_logs();
			try
			{
				SqlEngine sql = new SqlEngine(connectionString);
				if (!sql.ReadData(query, out System.Data.SqlClient.SqlDataReader dr))
					throw new Exception("Error in Get function");

				if (dr.Read())
				{
					if (!Convert.IsDBNull(dr["pfl_filename"]))
						Pull_file_logs.pfl_filename = Convert.ToString(dr["pfl_filename"].ToString());
					else
						Pull_file_logs.pfl_filename = null;

					Pull_file_logs.oldData.pfl_filename = Pull_file_logs.pfl_filename;

					if (!Convert.IsDBNull(dr["pfl_market_id"]))
						Pull_file_logs.pfl_market_id = Convert.ToInt32(dr["pfl_market_id"].ToString());
					else
						Pull_file_logs.pfl_market_id = 0;

					Pull_file_logs.oldData.pfl_market_id = Pull_file_logs.pfl_market_id;

					if (!Convert.IsDBNull(dr["pfl_emp_id"]))
						Pull_file_logs.pfl_emp_id = Convert.ToInt64(dr["pfl_emp_id"].ToString());
					else
						Pull_file_logs.pfl_emp_id = null;

					Pull_file_logs.oldData.pfl_emp_id = Pull_file_logs.pfl_emp_id;

					if (!Convert.IsDBNull(dr["pfl_pulldate"]))
						Pull_file_logs.pfl_pulldate = Convert.ToDateTime(dr["pfl_pulldate"].ToString());
					else
						Pull_file_logs.pfl_pulldate = new DateTime();

					Pull_file_logs.oldData.pfl_pulldate = Pull_file_logs.pfl_pulldate;

					if (!Convert.IsDBNull(dr["pfl_fileLastModifiedDate"]))
						Pull_file_logs.pfl_fileLastModifiedDate = Convert.ToDateTime(dr["pfl_fileLastModifiedDate"].ToString());
					else
						Pull_file_logs.pfl_fileLastModifiedDate = null;

					Pull_file_logs.oldData.pfl_fileLastModifiedDate = Pull_file_logs.pfl_fileLastModifiedDate;

					if (!Convert.IsDBNull(dr["pfl_productcount"]))
						Pull_file_logs.pfl_productcount = Convert.ToInt32(dr["pfl_productcount"].ToString());
					else
						Pull_file_logs.pfl_productcount = null;

					Pull_file_logs.oldData.pfl_productcount = Pull_file_logs.pfl_productcount;

					if (!Convert.IsDBNull(dr["pfl_priceChangeOrNewCount"]))
						Pull_file_logs.pfl_priceChangeOrNewCount = Convert.ToInt32(dr["pfl_priceChangeOrNewCount"].ToString());
					else
						Pull_file_logs.pfl_priceChangeOrNewCount = null;

					Pull_file_logs.oldData.pfl_priceChangeOrNewCount = Pull_file_logs.pfl_priceChangeOrNewCount;

					if (!Convert.IsDBNull(dr["pfl_format"]))
						Pull_file_logs.pfl_format = Convert.ToInt32(dr["pfl_format"].ToString());
					else
						Pull_file_logs.pfl_format = null;

					Pull_file_logs.oldData.pfl_format = Pull_file_logs.pfl_format;

					Pull_file_logs.ResetChangesFlags();

				}
				else
					Pull_file_logs = null;

				dr.Close();
				return true;
			}
			catch (Exception ex)
			{
				if (debugMode)
					System.Windows.Forms.MessageBox.Show(ex.Message);
				if (debugExceptionsMode)
					throw ex;
			}
			Pull_file_logs = null;
			return false;
		}

		/// <summary>
		/// Reloads this instance from the row that matches its filename, market id and pull date.
		/// Unlike the other overloads, a missing row counts as a failure and returns false rather
		/// than true.
		/// </summary>
		public bool GetRecord()
		{
			try
			{
				string condition = " WHERE ";
				// The filename's single quotes are doubled and a null filename is matched as an
				// empty string, so a'b.csv becomes pfl_filename='a''b.csv'.
				condition = condition + "pfl_filename='" + (df_pfl_filename ?? "").Replace("'", "''") + "' AND ";
				condition = condition + "pfl_market_id='" + df_pfl_market_id + "' AND ";
				// The date is written as yyyy-MM-ddTHH:mm:ss with the invariant culture, so the
				// literal has the same shape on every machine and carries whole seconds only.
				condition = condition + "pfl_pulldate='" + df_pfl_pulldate.ToString("yyyy-MM-ddTHH:mm:ss", System.Globalization.CultureInfo.InvariantCulture) + "' AND ";

				// Cuts the final " AND " (5 characters) left by the last key term.
				condition = condition.Substring(0, condition.Length - 5);
				string query = "SELECT * FROM [Pull_file_logs]" + condition;
				try
				{
					SqlEngine sql = new SqlEngine(connectionString);
					if (!sql.ReadData(query, out System.Data.SqlClient.SqlDataReader dr))
						throw new Exception("Error in Get function");

					// Fills this object through its own setters, so each new value is compared
					// against the current oldData before the snapshot is reset below.
					if (dr.Read())
					{
						if (!Convert.IsDBNull(dr["pfl_filename"]))
							pfl_filename = Convert.ToString(dr["pfl_filename"].ToString());
						else
							pfl_filename = null;

						oldData.pfl_filename = pfl_filename;

						if (!Convert.IsDBNull(dr["pfl_market_id"]))
							pfl_market_id = Convert.ToInt32(dr["pfl_market_id"].ToString());
						else
							pfl_market_id = 0;

						oldData.pfl_market_id = pfl_market_id;

						if (!Convert.IsDBNull(dr["pfl_emp_id"]))
							pfl_emp_id = Convert.ToInt64(dr["pfl_emp_id"].ToString());
						else
							pfl_emp_id = null;

						oldData.pfl_emp_id = pfl_emp_id;

						if (!Convert.IsDBNull(dr["pfl_pulldate"]))
							pfl_pulldate = Convert.ToDateTime(dr["pfl_pulldate"].ToString());
						else
							pfl_pulldate = new DateTime();

						oldData.pfl_pulldate = pfl_pulldate;

						if (!Convert.IsDBNull(dr["pfl_fileLastModifiedDate"]))
							pfl_fileLastModifiedDate = Convert.ToDateTime(dr["pfl_fileLastModifiedDate"].ToString());
						else
							pfl_fileLastModifiedDate = null;

						oldData.pfl_fileLastModifiedDate = pfl_fileLastModifiedDate;

						if (!Convert.IsDBNull(dr["pfl_productcount"]))
							pfl_productcount = Convert.ToInt32(dr["pfl_productcount"].ToString());
						else
							pfl_productcount = null;

						oldData.pfl_productcount = pfl_productcount;

						if (!Convert.IsDBNull(dr["pfl_priceChangeOrNewCount"]))
							pfl_priceChangeOrNewCount = Convert.ToInt32(dr["pfl_priceChangeOrNewCount"].ToString());
						else
							pfl_priceChangeOrNewCount = null;

						oldData.pfl_priceChangeOrNewCount = pfl_priceChangeOrNewCount;

						if (!Convert.IsDBNull(dr["pfl_format"]))
							pfl_format = Convert.ToInt32(dr["pfl_format"].ToString());
						else
							pfl_format = null;

						oldData.pfl_format = pfl_format;

						// Clears the flags raised while the fields were refilled, leaving the
						// reloaded instance with no pending changes.
						ResetChangesFlags();

					}
					else
					{
						// The reader is closed before throwing, and the inner catch then turns
						// "Record not found" into a false result unless debugExceptionsMode
						// rethrows it.
						dr.Close();
						throw new Exception("Record not found");
					}

					dr.Close();
					return true;
				}
				catch (Exception ex)
				{
					if (debugMode)
						System.Windows.Forms.MessageBox.Show(ex.Message);
					if (debugExceptionsMode)
						throw ex;
				}
				return false;
			}
			catch (Exception ex)
			{
				if (debugMode)
					System.Windows.Forms.MessageBox.Show(ex.Message);
				if (debugExceptionsMode)
					throw ex;
			}
			return false;
		}
	}
}
