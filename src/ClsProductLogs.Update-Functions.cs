/*
 * Adds update-statement building and row loading for the ProductLogs table to the partial
 * ClsProductLogs class. UpdateSqlCommands turns the fields whose change flags are set into one
 * UPDATE statement and appends it to the caller's transaction and parameter lists instead of
 * running it. It then copies the current values into oldData and clears the flags, so the next
 * call starts from a clean baseline. The Functions loaders run a SELECT, map each row into a
 * ClsProductLogs, copy each value into oldData and clear the flags, so a freshly loaded object
 * reports no pending changes. Every method shares one error rule: debugMode shows the message,
 * debugExceptionsMode rethrows, and otherwise the method returns false.
 */
using GenericDBEngine;
using System;
using System.Collections;
using System.Data.SqlClient;

public static partial class ClsFenmevik
{
	public partial class ClsProductLogs
	{
		/// <summary>
		/// Replication of a queued statement happens only while both this flag and
		/// ClsFenmevik.replicationActive are true.
		/// </summary>
		public static bool replicationActive = true;

		/// <summary>
		/// Each property returns the column name exactly as it is written in SQL, so callers can
		/// build conditions without typing the literals.
		/// </summary>
		public static class Column_Names
		{
			public static string plog_id
			{
				get { return "plog_id"; }
			}

			public static string plog_ep_id
			{
				get { return "plog_ep_id"; }
			}

			public static string plog_emp_id
			{
				get { return "plog_emp_id"; }
			}

			public static string plog_log_date
			{
				get { return "plog_log_date"; }
			}

			public static string plog_desc
			{
				get { return "plog_desc"; }
			}

			public static string status
			{
				get { return "status"; }
			}
		}


		/// <summary>
		/// Returns true with nothing queued when no flag is set. Otherwise it appends exactly one
		/// query string to transactions and one parameter list to parameters, which keeps the two
		/// lists the same length and in the same order.
		/// </summary>
		public bool UpdateSqlCommands(ref ArrayList transactions, ref ArrayList parameters)
		{
			string query = "UPDATE [ProductLogs] SET ";
			try
			{
				string updateString = "";
				// Values are written into the SQL text as literals, so this list stays empty. It
				// is still queued so parameters stays aligned with transactions, and it decides
				// which replication overload is called.
				ArrayList singleRecordParameters = new ArrayList();

				// Each changed column adds "column=N'value'," to the SET text, which makes the
				// value a Unicode string literal.
				if (plog_id_changed)
				{
					if (DBNull.Value == null)
						updateString += "plog_id=null,";
					else
						updateString += "plog_id=N'" + df_plog_id + "',";
				}

				if (plog_ep_id_changed)
				{
					if (DBNull.Value == null)
						updateString += "plog_ep_id=null,";
					else
						updateString += "plog_ep_id=N'" + df_plog_ep_id + "',";
				}

				if (plog_emp_id_changed)
				{
					if (DBNull.Value == null)
						updateString += "plog_emp_id=null,";
					else
						updateString += "plog_emp_id=N'" + df_plog_emp_id + "',";
				}

				if (plog_log_date_changed)
				{
					if (DBNull.Value == null)
						updateString += "plog_log_date=null,";
					else
						updateString += "plog_log_date=N'" + df_plog_log_date + "',";
				}

				if (plog_desc_changed)
				{
					// Only the description has its single quotes doubled before it goes into the
					// literal: it's becomes N'it''s'.
					if (df_plog_desc == null)
						updateString += "plog_desc=null,";
					else
						updateString += "plog_desc=N'" + df_plog_desc.Replace("'", "''") + "',";
				}

				if (status_changed)
				{
					// A null status writes SQL NULL instead of a quoted literal.
					if (df_status == null)
						updateString += "status=null,";
					else
						updateString += "status=N'" + df_status + "',";
				}

				// No flagged column means there is no SET clause to send, so the method reports
				// success without touching either list.
				if (updateString == "")
					return true;

				query += updateString;
				// Drops the comma left by the last assignment: "status=N'1'," ends as
				// "status=N'1'".
				if (query[query.Length - 1] == ',')
					query = query.Substring(0, query.Length - 1);
				string wherestr = " WHERE ";

				// Each key is added with a trailing " AND ", and the next line cuts the last 5
				// characters: " WHERE plog_id='7' AND " becomes " WHERE plog_id='7'".
				wherestr = wherestr + "plog_id='" + df_plog_id + "' AND ";

				wherestr = wherestr.Substring(0, wherestr.Length - 5);

				query = query + wherestr;
				transactions.Add(query);
				parameters.Add(singleRecordParameters);

				// Once the statement is queued, the current values become the baseline. Clearing
				// the flags afterwards means a second call with no new edits queues nothing.
				oldData.plog_id = plog_id;
				oldData.plog_ep_id = plog_ep_id;
				oldData.plog_emp_id = plog_emp_id;
				oldData.plog_log_date = plog_log_date;
				oldData.plog_desc = plog_desc;
				oldData.status = status;


				ResetChangesFlags();

				// The overload is picked by whether any parameters were collected. With the inline
				// literals used above, the list is always empty here.
				if (replicationActive)
					if (ClsFenmevik.replicationActive)
						if (singleRecordParameters.Count == 0)
							ClsFenmevik.ReplicateSqlCommands(query, ref transactions, ref parameters);
						else
							ClsFenmevik.ReplicateSqlCommands(query, singleRecordParameters, ref transactions, ref parameters);

				return true;

			}
			catch (Exception ex)
			{
				// With neither debug flag set, the exception is swallowed and the caller sees only
				// the false result.
				if (debugMode)
					System.Windows.Forms.MessageBox.Show(ex.Message);
				if (debugExceptionsMode)
					throw ex;
			}
			return false;
		}
		/// <summary>
		/// Static loaders that return ClsProductLogs objects in the same state as freshly read
		/// rows: values filled in, oldData equal to them, and no change flags set.
		/// </summary>
		public static class Functions
		{

			/// <summary>
			/// The condition is raw SQL text placed after WHERE, so it must be a complete
			/// predicate. Only the first row is read. If no row matches, the method returns true
			/// with ProductLogs set to null. It opens its own SqlEngine on connectionString, while
			/// GetRecords and GetAll use the shared sqlEngine.
			/// </summary>
			public static bool GetRecord(string condition, out ClsProductLogs ProductLogs)
			{
				ProductLogs = new ClsProductLogs();
				string query = "SELECT * FROM [ProductLogs]";
				query = query + " WHERE " + condition;
				try
				{
					SqlEngine sql = new SqlEngine(connectionString);
					if (!sql.ReadData(query, out System.Data.SqlClient.SqlDataReader dr))
						throw new Exception("Error in Get function");

					if (dr.Read())
					{

						// Each value is parsed from the column's text. For a NULL column, the ids
						// become 0, the date becomes new DateTime() (DateTime.MinValue), and the
						// description and status become null.
						if (!Convert.IsDBNull(dr["plog_id"]))
							ProductLogs.plog_id = Convert.ToInt64(dr["plog_id"].ToString());
						else
							ProductLogs.plog_id = 0;

						// Makes the baseline equal to the loaded value, so a later setter call
						// compares against what the database held.
						ProductLogs.oldData.plog_id = ProductLogs.plog_id;

						if (!Convert.IsDBNull(dr["plog_ep_id"]))
							ProductLogs.plog_ep_id = Convert.ToInt64(dr["plog_ep_id"].ToString());
						else
							ProductLogs.plog_ep_id = 0;

						ProductLogs.oldData.plog_ep_id = ProductLogs.plog_ep_id;

						if (!Convert.IsDBNull(dr["plog_emp_id"]))
							ProductLogs.plog_emp_id = Convert.ToInt64(dr["plog_emp_id"].ToString());
						else
							ProductLogs.plog_emp_id = 0;

						ProductLogs.oldData.plog_emp_id = ProductLogs.plog_emp_id;

						if (!Convert.IsDBNull(dr["plog_log_date"]))
							ProductLogs.plog_log_date = Convert.ToDateTime(dr["plog_log_date"].ToString());
						else
							ProductLogs.plog_log_date = new System.DateTime();

						ProductLogs.oldData.plog_log_date = ProductLogs.plog_log_date;

						if (!Convert.IsDBNull(dr["plog_desc"]))
							ProductLogs.plog_desc = Convert.ToString(dr["plog_desc"].ToString());
						else
							ProductLogs.plog_desc = null;

						ProductLogs.oldData.plog_desc = ProductLogs.plog_desc;

						if (!Convert.IsDBNull(dr["status"]))
							ProductLogs.status = Convert.ToInt32(dr["status"].ToString());
						else
							ProductLogs.status = null;

						ProductLogs.oldData.status = ProductLogs.status;

						// Clears any flags raised while the properties were filled, so the loaded
						// object has nothing queued for update.
						ProductLogs.ResetChangesFlags();

					}
					else
						ProductLogs = null;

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
				ProductLogs = null;
				return false;
			}
			/// <summary>
			/// Every matching row becomes one object, added in reader order. Returns true with an
			/// empty list when nothing matches. If a row fails to parse, the method returns false
			/// and the list keeps the objects added before the error.
			/// </summary>
			public static bool GetRecords(string condition, out ArrayList ProductLogsRecords)
			{
				ProductLogsRecords = new ArrayList();
				ClsProductLogs obj;
				string query = "SELECT * FROM [ProductLogs]";
				query = query + " WHERE " + condition;
				try
				{
					if (!sqlEngine.ReadData(query, out SqlDataReader dr))
						throw new Exception("Error in Get function");

					while (dr.Read())
					{
						obj = new ClsProductLogs();
						if (!Convert.IsDBNull(dr["plog_id"]))
							obj.plog_id = Convert.ToInt64(dr["plog_id"].ToString());
						else
							obj.plog_id = 0;

						obj.oldData.plog_id = obj.plog_id;

						if (!Convert.IsDBNull(dr["plog_ep_id"]))
							obj.plog_ep_id = Convert.ToInt64(dr["plog_ep_id"].ToString());
						else
							obj.plog_ep_id = 0;

						obj.oldData.plog_ep_id = obj.plog_ep_id;

						if (!Convert.IsDBNull(dr["plog_emp_id"]))
							obj.plog_emp_id = Convert.ToInt64(dr["plog_emp_id"].ToString());
						else
							obj.plog_emp_id = 0;

						obj.oldData.plog_emp_id = obj.plog_emp_id;

						if (!Convert.IsDBNull(dr["plog_log_date"]))
							obj.plog_log_date = Convert.ToDateTime(dr["plog_log_date"].ToString());
						else
							obj.plog_log_date = new System.DateTime();

						obj.oldData.plog_log_date = obj.plog_log_date;

						if (!Convert.IsDBNull(dr["plog_desc"]))
							obj.plog_desc = Convert.ToString(dr["plog_desc"].ToString());
						else
							obj.plog_desc = null;

						obj.oldData.plog_desc = obj.plog_desc;

						if (!Convert.IsDBNull(dr["status"]))
							obj.status = Convert.ToInt32(dr["status"].ToString());
						else
							obj.status = null;

						obj.oldData.status = obj.status;

						obj.ResetChangesFlags();

						ProductLogsRecords.Add(obj);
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
			/// <summary>
			/// Same mapping as GetRecords, but with no WHERE clause, so every row of the table is
			/// loaded.
			/// </summary>
			public static bool GetAll(out ArrayList ProductLogsRecords)
			{
				ProductLogsRecords = new ArrayList();
				ClsProductLogs obj;
				string query = "SELECT * FROM [ProductLogs]";
				try
				{
					if (!sqlEngine.ReadData(query, out SqlDataReader dr))
						throw new Exception("Error in Get function");

					while (dr.Read())
					{
						obj = new ClsProductLogs();
						if (!Convert.IsDBNull(dr["plog_id"]))
							obj.plog_id = Convert.ToInt64(dr["plog_id"].ToString());
						else
							obj.plog_id = 0;

						obj.oldData.plog_id = obj.plog_id;

						if (!Convert.IsDBNull(dr["plog_ep_id"]))
							obj.plog_ep_id = Convert.ToInt64(dr["plog_ep_id"].ToString());
						else
							obj.plog_ep_id = 0;

						obj.oldData.plog_ep_id = obj.plog_ep_id;

						if (!Convert.IsDBNull(dr["plog_emp_id"]))
							obj.plog_emp_id = Convert.ToInt64(dr["plog_emp_id"].ToString());
						else
							obj.plog_emp_id = 0;

						obj.oldData.plog_emp_id = obj.plog_emp_id;

						if (!Convert.IsDBNull(dr["plog_log_date"]))
							obj.plog_log_date = Convert.ToDateTime(dr["plog_log_date"].ToString());
						else
							obj.plog_log_date = new System.DateTime();

						obj.oldData.plog_log_date = obj.plog_log_date;

						if (!Convert.IsDBNull(dr["plog_desc"]))
							obj.plog_desc = Convert.ToString(dr["plog_desc"].ToString());
						else
							obj.plog_desc = null;

						obj.oldData.plog_desc = obj.plog_desc;

						if (!Convert.IsDBNull(dr["status"]))
							obj.status = Convert.ToInt32(dr["status"].ToString());
						else
							obj.status = null;

						obj.oldData.status = obj.status;

						obj.ResetChangesFlags();

						ProductLogsRecords.Add(obj);
					}

					dr.Close();

					if (ProductLogsRecords.Count == 0)
						obj = null;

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

		}
	}
}
