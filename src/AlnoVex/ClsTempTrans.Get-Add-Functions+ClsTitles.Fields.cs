/*
 * Loads rows of the tempTrans table into ClsTempTrans objects and inserts new rows from them. It
 * also declares the fields and basic members of ClsTitles for the titles table. GetRecord,
 * GetRecords and GetAll copy each column into both the live field and the oldData snapshot, map
 * NULL to a default, and then call ResetChangesFlags. Add and AddSqlCommands write only the
 * columns whose changed flag is set, and they collect audit entries when the global, table and
 * column audit switches are all on. Add runs the INSERT at once, while AddSqlCommands only appends
 * it to caller-owned lists for a later batch. The nested Functions class repeats the read methods
 * as statics.
 */
namespace AlnoVex
{
	public static partial class ClsValdaren_db1
	{
		//
		//	TempTrans Class
		//
		public partial class ClsTempTrans
		{
			/// <summary>
			/// Each property returns a literal column name of the tempTrans table, so callers can
			/// build conditions such as Column_Names.state + "=1" without typing the name by hand.
			/// </summary>
			public static class Column_Names
			{
				public static string id { get { return "id"; } }
				public static string image { get { return "image"; } }
				public static string date { get { return "date"; } }
				public static string trans { get { return "trans"; } }
				public static string state { get { return "state"; } }
			}
			/// <summary>
			/// These table-level switches are shared by every instance. Add and AddSqlCommands
			/// write audit logs only when ClsValdaren_db1.audit, audit_tempTrans and the column's
			/// own audit flag are all true. They replicate only when both
			/// ClsValdaren_db1.replicationActive and this replicationActive are true.
			/// </summary>
			public static bool audit_tempTrans = true;
			public static bool replicationActive = true;
			/// <summary>
			/// Reads at most one row matching condition, which is raw SQL placed after WHERE.
			/// Returns true with tempTrans loaded, true with tempTrans null when no row matches,
			/// and false with tempTrans null on a handled exception. It opens its own SqlEngine
			/// from connectionString instead of using the shared sqlEngine.
			/// </summary>
			public bool GetRecord(string condition, out ClsTempTrans tempTrans)
			{
				string selection = "SELECT * FROM [tempTrans]";
				selection += " WHERE " + condition;
				tempTrans = new ClsTempTrans();
				System.Data.SqlClient.SqlDataReader objReader;
				try
				{
					GenericDBEngine.SqlEngine dbInstance = new GenericDBEngine.SqlEngine(
							ClsValdaren_db1.connectionString);
					if (!dbInstance.ReadData(selection, out objReader))
						throw (new System.Exception(
							"Error in Get function"));
					// Read is called only once, so when several rows match, the order the query
					// yields decides which row loads. GetNext and GetPrevious rely on this by
					// appending ORDER BY to the condition.
					if (objReader.Read())
					{
						// Each value is converted from its text form, so an id of 42 becomes "42"
						// and then 42L. A NULL id maps to 0, NULL state to 0, NULL date to
						// DateTime.MinValue, and NULL trans or image to null.
						if (!System.Convert.IsDBNull(objReader["id"]))
							tempTrans.id = System.Convert.ToInt64(
								objReader["id"].ToString());
						else tempTrans.id = 0;
						tempTrans.oldData.id = tempTrans.id;
						if (!System.Convert.IsDBNull(objReader["image"]))
						{
							try
							{
								// FromStream throws ArgumentException when the bytes are not a
								// decodable image. That case is caught so the row still loads with
								// image null, while any other exception falls to the outer catch
								// and fails the whole call.
								tempTrans.image = System.Drawing.Image.FromStream(
									new System.IO.MemoryStream(
									(byte[])objReader["image"]));
							}
							catch (System.ArgumentException)
							{
								tempTrans.image = null;
								tempTrans.oldData.image = null;
							}
						}
						else tempTrans.image = null;
						tempTrans.oldData.image = tempTrans.image;
						// The date goes through DateTime's text form and back, so both conversions
						// use the current culture.
						if (!System.Convert.IsDBNull(objReader["date"]))
							tempTrans.date = System.Convert.ToDateTime(
								objReader["date"].ToString());
						else tempTrans.date = System.DateTime.MinValue;
						tempTrans.oldData.date = tempTrans.date;
						if (!System.Convert.IsDBNull(objReader["trans"]))
							tempTrans.trans = System.Convert.ToString(
								objReader["trans"].ToString());
						else tempTrans.trans = null;
						tempTrans.oldData.trans = tempTrans.trans;
						// ToByte accepts only 0 to 255. A stored value such as 300 throws
						// OverflowException, which the outer catch turns into a false result.
						if (!System.Convert.IsDBNull(objReader["state"]))
							tempTrans.state = System.Convert.ToByte(
								objReader["state"].ToString());
						else tempTrans.state = 0;
						tempTrans.oldData.state = tempTrans.state;



						tempTrans.ResetChangesFlags();
					}
					else
					{
						tempTrans = null;
					}
					objReader.Close();
					return (true);
				}
				catch (System.Exception e)
				{
					// All methods here handle failure the same way. In debugMode the message is
					// shown in a message box, and in debugExceptionsMode the exception is
					// rethrown; otherwise control falls through to return false.
					if (ClsValdaren_db1.debugMode)
						System.Windows.Forms.MessageBox.Show(e.Message);
					if (ClsValdaren_db1.debugExceptionsMode)
						throw e;
				}
				tempTrans = null;
				return (false);
			}
			/// <summary>
			/// Loads every row matching condition into its own ClsTempTrans, in the order the query
			/// yields. The list is created before the query runs, so on failure the caller still
			/// gets a non-null list holding the rows added before the exception. No match returns
			/// true with an empty list.
			/// </summary>
			public bool GetRecords(string condition, out System.Collections.ArrayList tempTransRecords)
			{
				tempTransRecords = new System.Collections.ArrayList();
				ClsTempTrans temp;
				string selection = "SELECT * FROM [tempTrans]";
				selection += " WHERE " + condition;
				System.Data.SqlClient.SqlDataReader objReader;
				try
				{
					if (!sqlEngine.ReadData(selection, out objReader))
						throw (new System.Exception(
							"Error in Get function"));
					while (objReader.Read())
					{
						temp = new ClsTempTrans();
						if (!System.Convert.IsDBNull(objReader["id"]))
							temp.id = System.Convert.ToInt64(
								objReader["id"].ToString());
						else temp.id = 0;
						temp.oldData.id = temp.id;
						if (!System.Convert.IsDBNull(objReader["image"]))
						{
							try
							{
								temp.image = System.Drawing.Image.FromStream(
									new System.IO.MemoryStream(
									(byte[])objReader["image"]));
							}
							catch (System.ArgumentException)
							{
								temp.image = null;
								temp.oldData.image = null;
							}
						}
						else temp.image = null;
						temp.oldData.image = temp.image;
						if (!System.Convert.IsDBNull(objReader["date"]))
							temp.date = System.Convert.ToDateTime(
								objReader["date"].ToString());
						else temp.date = System.DateTime.MinValue;
						temp.oldData.date = temp.date;
						if (!System.Convert.IsDBNull(objReader["trans"]))
							temp.trans = System.Convert.ToString(
								objReader["trans"].ToString());
						else temp.trans = null;
						temp.oldData.trans = temp.trans;
						if (!System.Convert.IsDBNull(objReader["state"]))
							temp.state = System.Convert.ToByte(
								objReader["state"].ToString());
						else temp.state = 0;
						temp.oldData.state = temp.state;



						temp.ResetChangesFlags();
						tempTransRecords.Add(temp);
					}
					objReader.Close();
					return (true);
				}
				catch (System.Exception e)
				{
					if (ClsValdaren_db1.debugMode)
						System.Windows.Forms.MessageBox.Show(e.Message);
					if (ClsValdaren_db1.debugExceptionsMode)
						throw e;
				}
				return (false);
			}
			/// <summary>
			/// Uses the same row mapping as GetRecords but with no WHERE clause, so it loads the
			/// whole tempTrans table.
			/// </summary>
			public bool GetAll(out System.Collections.ArrayList tempTransRecords)
			{
				tempTransRecords = new System.Collections.ArrayList();
				ClsTempTrans temp;
				string selection = "SELECT * FROM [tempTrans]";
				System.Data.SqlClient.SqlDataReader objReader;
				try
				{
					if (!sqlEngine.ReadData(selection, out objReader))
						throw (new System.Exception(
							"Error in Get function"));
					while (objReader.Read())
					{
						temp = new ClsTempTrans();
						if (!System.Convert.IsDBNull(objReader["id"]))
							temp.id = System.Convert.ToInt64(
								objReader["id"].ToString());
						else temp.id = 0;
						temp.oldData.id = temp.id;
						if (!System.Convert.IsDBNull(objReader["image"]))
						{
							try
							{
								temp.image = System.Drawing.Image.FromStream(
									new System.IO.MemoryStream(
									(byte[])objReader["image"]));
							}
							catch (System.ArgumentException)
							{
								temp.image = null;
								temp.oldData.image = null;
							}
						}
						else temp.image = null;
						temp.oldData.image = temp.image;
						if (!System.Convert.IsDBNull(objReader["date"]))
							temp.date = System.Convert.ToDateTime(
								objReader["date"].ToString());
						else temp.date = System.DateTime.MinValue;
						temp.oldData.date = temp.date;
						if (!System.Convert.IsDBNull(objReader["trans"]))
							temp.trans = System.Convert.ToString(
								objReader["trans"].ToString());
						else temp.trans = null;
						temp.oldData.trans = temp.trans;
						if (!System.Convert.IsDBNull(objReader["state"]))
							temp.state = System.Convert.ToByte(
								objReader["state"].ToString());
						else temp.state = 0;
						temp.oldData.state = temp.state;



						temp.ResetChangesFlags();
						tempTransRecords.Add(temp);
					}
					objReader.Close();
					if (tempTransRecords.Count == 0)
						temp = null;
					return (true);
				}
				catch (System.Exception e)
				{
					if (ClsValdaren_db1.debugMode)
						System.Windows.Forms.MessageBox.Show(e.Message);
					if (ClsValdaren_db1.debugExceptionsMode)
						throw e;
				}
				return (false);
			}
			/// <summary>
			/// Finds the row with the smallest colName value greater than cmpValue. The condition
			/// colName&gt;'value' ORDER BY colName goes to GetRecord, which keeps the first row.
			/// Quotes in cmpValue are doubled and null becomes an empty string, so O'Neil is sent
			/// as 'O''Neil'; colName is inserted as given.
			/// </summary>
			public bool GetNext(string colName, string cmpValue, out ClsTempTrans nextRecord)
			{
				return (GetRecord(colName +
					">'" + (cmpValue ?? "").Replace("'", "''") +
					"' ORDER BY " + colName,
					out nextRecord));
			}
			/// <summary>
			/// sqlCondition is joined with AND and is not wrapped in parentheses. Because AND binds
			/// tighter than OR, a condition containing OR must carry its own parentheses to narrow
			/// the result as intended.
			/// </summary>
			public bool GetNext(string colName, string cmpValue, string sqlCondition, out ClsTempTrans nextRecord)
			{
				return (GetRecord(colName +
					">'" + (cmpValue ?? "").Replace("'", "''") +
					"' AND " + sqlCondition +
					" ORDER BY " + colName,
					out nextRecord));
			}
			/// <summary>
			/// Mirrors GetNext using colName&lt;'value' ordered DESC, so the first row read holds
			/// the largest value below cmpValue.
			/// </summary>
			public bool GetPrevious(string colName, string cmpValue, out ClsTempTrans prevRecord)
			{
				return (GetRecord(colName +
					"<'" + (cmpValue ?? "").Replace("'", "''") +
					"' ORDER BY " + colName + " DESC",
					out prevRecord));
			}
			/// <summary>
			/// Same as the GetPrevious above, with sqlCondition joined by AND and not wrapped in
			/// parentheses.
			/// </summary>
			public bool GetPrevious(string colName, string cmpValue, string sqlCondition, out ClsTempTrans prevRecord)
			{
				return (GetRecord(colName +
					"<'" + (cmpValue ?? "").Replace("'", "''") +
					"' AND " + sqlCondition +
					" ORDER BY " + colName + " DESC",
					out prevRecord));
			}
			/// <summary>
			/// Orders the whole table by colName and hands the open reader to the GetRecord
			/// overload that takes a reader. A failed query returns false. A false result from that
			/// overload throws, and with no catch here the exception reaches the caller.
			/// </summary>
			public bool GetFirst(string colName, out ClsTempTrans firstRecord)
			{
				firstRecord = null;
				System.Data.SqlClient.SqlDataReader objReader;
				if (!sqlEngine.ReadData(
					"SELECT * FROM [tempTrans]" +
					" ORDER BY " + colName,
					out objReader))
					return (false);
				if (!GetRecord(objReader, out firstRecord))
					throw (new System.Exception(
						"Error in Get function"));
				objReader.Close();
				return (true);
			}
			/// <summary>
			/// Same as GetFirst, with sqlCondition used as the WHERE clause.
			/// </summary>
			public bool GetFirst(string colName, string sqlCondition, out ClsTempTrans firstRecord)
			{
				firstRecord = null;
				System.Data.SqlClient.SqlDataReader objReader;
				if (!sqlEngine.ReadData(
					"SELECT * FROM [tempTrans]" +
					" WHERE " + sqlCondition +
					" ORDER BY " + colName,
					out objReader))
					return (false);
				if (!GetRecord(objReader, out firstRecord))
					throw (new System.Exception(
						"Error in Get function"));
				objReader.Close();
				return (true);
			}
			/// <summary>
			/// Ordering by colName DESC makes the first row read the one with the largest colName
			/// value.
			/// </summary>
			public bool GetLast(string colName, out ClsTempTrans lastRecord)
			{
				lastRecord = null;
				System.Data.SqlClient.SqlDataReader objReader;
				if (!sqlEngine.ReadData(
					"SELECT * FROM [tempTrans]" +
					" ORDER BY " + colName + " DESC",
					out objReader))
					return (false);
				if (!GetRecord(objReader, out lastRecord))
					throw (new System.Exception(
						"Error in Get function"));
				objReader.Close();
				return (true);
			}
			public bool GetLast(string colName, string sqlCondition, out ClsTempTrans lastRecord)
			{
				lastRecord = null;
				System.Data.SqlClient.SqlDataReader objReader;
				if (!sqlEngine.ReadData(
					"SELECT * FROM [tempTrans]" +
					" WHERE " + sqlCondition +
					" ORDER BY " + colName + " DESC",
					out objReader))
					return (false);
				if (!GetRecord(objReader, out lastRecord))
					throw (new System.Exception(
						"Error in Get function"));
				objReader.Close();
				return (true);
			}
			/// <summary>
			/// Builds one INSERT from the columns whose changed flag is set, keeping columnInsert
			/// and tableInsert in the same order so each name lines up with its value. Audit
			/// entries gather in logs while the statement is built and are written only after the
			/// insert and replication steps complete without an exception.
			/// </summary>
			public bool Add()
			{
				string tableInsert = "";
				string columnInsert = "";
				string selection = "";
				ClsAudit_actions tmp_act;
				ClsAudit_logs tmp_log;
				System.Collections.ArrayList logs = new System.Collections.ArrayList();
				System.Data.SqlClient.SqlParameter param;
				System.Collections.ArrayList parameters = new System.Collections.ArrayList();
				System.IO.MemoryStream image_stream = new System.IO.MemoryStream();
				byte[] img_binary;
				try
				{
					if (this.id_changed)
					{
						columnInsert += "id,";
						// Numbers are still written as N-prefixed string literals, so an id of 42
						// gives N'42', which the server converts to the column type.
						tableInsert += "N'" + this.id + "',";
						if (id_changed)
						{
							if (ClsValdaren_db1.audit)
							{
								if (audit_tempTrans)
								{
									if (audit_id)
									{
										// Add to Audit
										tmp_act = new ClsAudit_actions();
										// The action row for this table and column supplies
										// act_key for the log. GetRecord replaces tmp_act with its
										// result. If no action row matches, tmp_act comes back
										// null and reading act_key throws, so the whole Add fails
										// before the INSERT runs.
										tmp_act.GetRecord("act_table_name='tempTrans' AND act_column_name='id'", out tmp_act);
										tmp_log = new ClsAudit_logs();
										tmp_log.log_act_key = tmp_act.act_key;
										tmp_log.log_act_type = ClsAudit_actions.Action_Types.Insert;
										tmp_log.log_new_value = id.ToString();
										tmp_log.log_user_id = ClsValdaren_db1.auditUserId;
										tmp_log.log_time = System.DateTime.Now;
										logs.Add(tmp_log);
									}
								}
							}
						}
					}
					if (this.image_changed)
					{
						columnInsert += "image,";
						// The image is not inlined. The VALUES list gets a placeholder named from
						// the id, such as @img_42, and the matching SqlParameter carries the bytes
						// re-encoded as JPEG. A null image saves nothing, so the parameter holds
						// an empty byte array.
						tableInsert += "@img_" + this.id + ",";
						if (image != null)
							image.Save(image_stream,
								System.Drawing.Imaging.ImageFormat.Jpeg);
						img_binary = image_stream.ToArray();
						param = new System.Data.SqlClient.SqlParameter(
							"@img_" + this.id,
							System.Data.SqlDbType.Image,
							img_binary.Length, "image");
						param.Value = img_binary;
						parameters.Add(param);
						if (image_changed)
						{
							if (ClsValdaren_db1.audit)
							{
								if (audit_tempTrans)
								{
									if (audit_image)
									{
										// Add to Audit
										tmp_act = new ClsAudit_actions();
										tmp_act.GetRecord("act_table_name='tempTrans' AND act_column_name='image'", out tmp_act);
										tmp_log = new ClsAudit_logs();
										tmp_log.log_act_key = tmp_act.act_key;
										tmp_log.log_act_type = ClsAudit_actions.Action_Types.Insert;
										// The log records the image's ToString text rather than
										// its bytes, or an empty string when image is null.
										tmp_log.log_new_value = (image != null) ? image.ToString() : "";
										tmp_log.log_user_id = ClsValdaren_db1.auditUserId;
										tmp_log.log_time = System.DateTime.Now;
										logs.Add(tmp_log);
									}
								}
							}
						}
					}
					if (this.date_changed)
					{
						columnInsert += "date,";
						// The date is written in a fixed invariant pattern of year-month-day, T,
						// then hours, minutes, seconds and milliseconds, so the literal does not
						// depend on the current culture.
						tableInsert += "N'" + this.date.ToString("yyyy-MM-ddTHH:mm:ss.fff", System.Globalization.CultureInfo.InvariantCulture) + "',";
						if (date_changed)
						{
							if (ClsValdaren_db1.audit)
							{
								if (audit_tempTrans)
								{
									if (audit_date)
									{
										// Add to Audit
										tmp_act = new ClsAudit_actions();
										tmp_act.GetRecord("act_table_name='tempTrans' AND act_column_name='date'", out tmp_act);
										tmp_log = new ClsAudit_logs();
										tmp_log.log_act_key = tmp_act.act_key;
										tmp_log.log_act_type = ClsAudit_actions.Action_Types.Insert;
										tmp_log.log_new_value = date.ToString();
										tmp_log.log_user_id = ClsValdaren_db1.auditUserId;
										tmp_log.log_time = System.DateTime.Now;
										logs.Add(tmp_log);
									}
								}
							}
						}
					}
					if (this.trans_changed)
					{
						columnInsert += "trans,";
						// Single quotes in trans are doubled, and a null trans is written as an
						// empty literal, so it is stored as '' rather than NULL.
						tableInsert += "N'" + (this.trans ?? "").Replace("'", "''") + "',";
						if (trans_changed)
						{
							if (ClsValdaren_db1.audit)
							{
								if (audit_tempTrans)
								{
									if (audit_trans)
									{
										// Add to Audit
										tmp_act = new ClsAudit_actions();
										tmp_act.GetRecord("act_table_name='tempTrans' AND act_column_name='trans'", out tmp_act);
										tmp_log = new ClsAudit_logs();
										tmp_log.log_act_key = tmp_act.act_key;
										tmp_log.log_act_type = ClsAudit_actions.Action_Types.Insert;
										tmp_log.log_new_value = trans ?? "";
										tmp_log.log_user_id = ClsValdaren_db1.auditUserId;
										tmp_log.log_time = System.DateTime.Now;
										logs.Add(tmp_log);
									}
								}
							}
						}
					}
					if (this.state_changed)
					{
						columnInsert += "state,";
						tableInsert += "N'" + this.state + "',";
						if (state_changed)
						{
							if (ClsValdaren_db1.audit)
							{
								if (audit_tempTrans)
								{
									if (audit_state)
									{
										// Add to Audit
										tmp_act = new ClsAudit_actions();
										tmp_act.GetRecord("act_table_name='tempTrans' AND act_column_name='state'", out tmp_act);
										tmp_log = new ClsAudit_logs();
										tmp_log.log_act_key = tmp_act.act_key;
										tmp_log.log_act_type = ClsAudit_actions.Action_Types.Insert;
										tmp_log.log_new_value = state.ToString();
										tmp_log.log_user_id = ClsValdaren_db1.auditUserId;
										tmp_log.log_time = System.DateTime.Now;
										logs.Add(tmp_log);
									}
								}
							}
						}
					}
					// With no changed column there is nothing to insert, so the method returns
					// true without touching the database. logs is empty here because every audit
					// entry requires a changed flag.
					if (columnInsert == "")
						return (true);
					// Strips the trailing comma that each column appended. For example,
					// "id,state," becomes "id,state" and "N'42',N'1'," becomes "N'42',N'1'".
					columnInsert = columnInsert.Substring(0,
						columnInsert.Length - 1);
					tableInsert = tableInsert.Substring(0,
						tableInsert.Length - 1);
					selection = "INSERT INTO [tempTrans] (" + columnInsert +
						") VALUES (" + tableInsert + ")";
					// parameters holds an entry only when image was changed, so the parameterized
					// overload is used just for inserts that carry image bytes.
					if (parameters.Count == 0)
					{
						if (!sqlEngine.NonQueryCommand(selection))
							throw (new System.Exception(
								"Error in Add function, can not execute sql statement"));
					}
					else
					{
						if (!sqlEngine.NonQueryCommand(selection, parameters))
							throw (new System.Exception(
								"Error in Add function, can not execute sql statement"));
					}
					// After the insert, oldData takes the values just written, so it matches the
					// stored row.
					oldData.id = id;
					oldData.image = image;
					oldData.date = date;
					oldData.trans = trans;
					oldData.state = state;
					ResetChangesFlags();
					// Replication replays the exact INSERT text, plus the image parameters when
					// there are any. The else belongs to the innermost if and picks between the
					// two Replicate overloads.
					if (ClsValdaren_db1.replicationActive)
						if (replicationActive)
							if (parameters.Count == 0)
								ClsValdaren_db1.Replicate(selection);
							else ClsValdaren_db1.Replicate(selection, parameters);
					// Each pending audit log is written with its own Add call, after DoEvents
					// processes pending window messages. The result of log.Add is not checked, so
					// the insert stands whatever a log write returns.
					foreach (ClsAudit_logs log in logs)
					{
						System.Windows.Forms.Application.DoEvents();
						log.Add();
					}
					return (true);
				}
				catch (System.Exception e)
				{
					if (ClsValdaren_db1.debugMode)
						System.Windows.Forms.MessageBox.Show(e.Message);
					if (ClsValdaren_db1.debugExceptionsMode)
						throw e;
				}
				return (false);
			}
			/// <summary>
			/// Builds the same INSERT as Add but executes nothing. The statement goes into
			/// transactions and its own parameter list, parameters2, goes into parameters in the
			/// same step, so this entry's SQL and its parameters sit at matching positions for
			/// whoever runs the batch. parameters2 is added even when it is empty.
			/// </summary>
			public bool AddSqlCommands(ref System.Collections.ArrayList transactions, ref System.Collections.ArrayList parameters)
			{
				string tableInsert = "";
				string columnInsert = "";
				string selection = "";
				ClsAudit_actions tmp_act;
				ClsAudit_logs tmp_log;
				System.Collections.ArrayList logs = new System.Collections.ArrayList();
				System.Data.SqlClient.SqlParameter param;
				System.Collections.ArrayList parameters2 = new System.Collections.ArrayList();
				System.IO.MemoryStream image_stream = new System.IO.MemoryStream();
				byte[] img_binary;
				try
				{
					if (this.id_changed)
					{
						columnInsert += "id,";
						tableInsert += "N'" + this.id + "',";
						if (id_changed)
						{
							if (ClsValdaren_db1.audit)
							{
								if (audit_tempTrans)
								{
									if (audit_id)
									{
										// Add to Audit
										tmp_act = new ClsAudit_actions();
										tmp_act.GetRecord("act_table_name='tempTrans' AND act_column_name='id'", out tmp_act);
										tmp_log = new ClsAudit_logs();
										tmp_log.log_act_key = tmp_act.act_key;
										tmp_log.log_act_type = ClsAudit_actions.Action_Types.Insert;
										tmp_log.log_new_value = id.ToString();
										tmp_log.log_user_id = ClsValdaren_db1.auditUserId;
										tmp_log.log_time = System.DateTime.Now;
										logs.Add(tmp_log);
									}
								}
							}
						}
					}
					// The image placeholder and parameter follow the same rules as in Add, except
					// the parameter goes into parameters2 so it travels with this one statement.
					if (this.image_changed)
					{
						columnInsert += "image,";
						tableInsert += "@img_" + this.id + ",";
						if (image != null)
							image.Save(image_stream,
								System.Drawing.Imaging.ImageFormat.Jpeg);
						img_binary = image_stream.ToArray();
						param = new System.Data.SqlClient.SqlParameter(
							"@img_" + this.id,
							System.Data.SqlDbType.Image,
							img_binary.Length, "image");
						param.Value = img_binary;
						parameters2.Add(param);
						if (image_changed)
						{
							if (ClsValdaren_db1.audit)
							{
								if (audit_tempTrans)
								{
									if (audit_image)
									{
										// Add to Audit
										tmp_act = new ClsAudit_actions();
										tmp_act.GetRecord("act_table_name='tempTrans' AND act_column_name='image'", out tmp_act);
										tmp_log = new ClsAudit_logs();
										tmp_log.log_act_key = tmp_act.act_key;
										tmp_log.log_act_type = ClsAudit_actions.Action_Types.Insert;
										tmp_log.log_new_value = (image != null) ? image.ToString() : "";
										tmp_log.log_user_id = ClsValdaren_db1.auditUserId;
										tmp_log.log_time = System.DateTime.Now;
										logs.Add(tmp_log);
									}
								}
							}
						}
					}
					if (this.date_changed)
					{
						columnInsert += "date,";
						tableInsert += "N'" + this.date.ToString("yyyy-MM-ddTHH:mm:ss.fff", System.Globalization.CultureInfo.InvariantCulture) + "',";
						if (date_changed)
						{
							if (ClsValdaren_db1.audit)
							{
								if (audit_tempTrans)
								{
									if (audit_date)
									{
										// Add to Audit
										tmp_act = new ClsAudit_actions();
										tmp_act.GetRecord("act_table_name='tempTrans' AND act_column_name='date'", out tmp_act);
										tmp_log = new ClsAudit_logs();
										tmp_log.log_act_key = tmp_act.act_key;
										tmp_log.log_act_type = ClsAudit_actions.Action_Types.Insert;
										tmp_log.log_new_value = date.ToString();
										tmp_log.log_user_id = ClsValdaren_db1.auditUserId;
										tmp_log.log_time = System.DateTime.Now;
										logs.Add(tmp_log);
									}
								}
							}
						}
					}
					if (this.trans_changed)
					{
						columnInsert += "trans,";
						tableInsert += "N'" + (this.trans ?? "").Replace("'", "''") + "',";
						if (trans_changed)
						{
							if (ClsValdaren_db1.audit)
							{
								if (audit_tempTrans)
								{
									if (audit_trans)
									{
										// Add to Audit
										tmp_act = new ClsAudit_actions();
										tmp_act.GetRecord("act_table_name='tempTrans' AND act_column_name='trans'", out tmp_act);
										tmp_log = new ClsAudit_logs();
										tmp_log.log_act_key = tmp_act.act_key;
										tmp_log.log_act_type = ClsAudit_actions.Action_Types.Insert;
										tmp_log.log_new_value = trans ?? "";
										tmp_log.log_user_id = ClsValdaren_db1.auditUserId;
										tmp_log.log_time = System.DateTime.Now;
										logs.Add(tmp_log);
									}
								}
							}
						}
					}
					if (this.state_changed)
					{
						columnInsert += "state,";
						tableInsert += "N'" + this.state + "',";
						if (state_changed)
						{
							if (ClsValdaren_db1.audit)
							{
								if (audit_tempTrans)
								{
									if (audit_state)
									{
										// Add to Audit
										tmp_act = new ClsAudit_actions();
										tmp_act.GetRecord("act_table_name='tempTrans' AND act_column_name='state'", out tmp_act);
										tmp_log = new ClsAudit_logs();
										tmp_log.log_act_key = tmp_act.act_key;
										tmp_log.log_act_type = ClsAudit_actions.Action_Types.Insert;
										tmp_log.log_new_value = state.ToString();
										tmp_log.log_user_id = ClsValdaren_db1.auditUserId;
										tmp_log.log_time = System.DateTime.Now;
										logs.Add(tmp_log);
									}
								}
							}
						}
					}
					if (columnInsert == "")
						return (true);
					columnInsert = columnInsert.Substring(0,
						columnInsert.Length - 1);
					tableInsert = tableInsert.Substring(0,
						tableInsert.Length - 1);
					selection = "INSERT INTO [tempTrans] (" + columnInsert +
						") VALUES (" + tableInsert + ")";
					transactions.Add(selection);
					parameters.Add(parameters2);
					// oldData and the change flags are updated here, when the statement is queued.
					// They already describe the new row before the batch has run.
					oldData.id = id;
					oldData.image = image;
					oldData.date = date;
					oldData.trans = trans;
					oldData.state = state;
					ResetChangesFlags();
					// Replication and the audit logs receive the same two lists after the INSERT
					// has been appended to them, so their commands are queued into the same batch
					// instead of executed.
					if (ClsValdaren_db1.replicationActive)
						if (replicationActive)
							if (parameters2.Count == 0)
								ClsValdaren_db1.ReplicateSqlCommands(selection, ref transactions, ref parameters);
							else ClsValdaren_db1.ReplicateSqlCommands(selection, parameters2, ref transactions, ref parameters);
					foreach (ClsAudit_logs log in logs)
						log.AddSqlCommands(ref transactions, ref parameters);
					return (true);
				}
				catch (System.Exception e)
				{
					if (ClsValdaren_db1.debugMode)
						System.Windows.Forms.MessageBox.Show(e.Message);
					if (ClsValdaren_db1.debugExceptionsMode)
						throw e;
				}
				return (false);
			}
			/// <summary>
			/// Static copies of GetRecord, GetRecords and GetAll, with the same mapping and return
			/// rules, for callers that hold no ClsTempTrans instance.
			/// </summary>
			public static class Functions
			{
				/// <summary>
				/// Like the instance GetRecord, this opens a fresh SqlEngine from connectionString.
				/// It returns true with a null record when no row matches and false with null on a
				/// handled exception.
				/// </summary>
				public static bool GetRecord(string condition, out ClsTempTrans tempTrans)
				{
					tempTrans = new ClsTempTrans();
					string selection = "SELECT * FROM [tempTrans]";
					selection += " WHERE " + condition;
					System.Data.SqlClient.SqlDataReader objReader;
					try
					{
						GenericDBEngine.SqlEngine dbInstance = new GenericDBEngine.SqlEngine(
								ClsValdaren_db1.connectionString);
						if (!dbInstance.ReadData(selection, out objReader))
							throw (new System.Exception(
								"Error in Get function"));
						if (objReader.Read())
						{
							if (!System.Convert.IsDBNull(objReader["id"]))
								tempTrans.id = System.Convert.ToInt64(
									objReader["id"].ToString());
							else tempTrans.id = 0;
							tempTrans.oldData.id = tempTrans.id;
							if (!System.Convert.IsDBNull(objReader["image"]))
							{
								try
								{
									// An ArgumentException from an undecodable image is caught
									// here, so only the image is lost and the rest of the row
									// still loads.
									tempTrans.image = System.Drawing.Image.FromStream(
										new System.IO.MemoryStream(
										(byte[])objReader["image"]));
								}
								catch (System.ArgumentException)
								{
									tempTrans.image = null;
									tempTrans.oldData.image = null;
								}
							}
							else tempTrans.image = null;
							tempTrans.oldData.image = tempTrans.image;
							if (!System.Convert.IsDBNull(objReader["date"]))
								tempTrans.date = System.Convert.ToDateTime(
									objReader["date"].ToString());
							else tempTrans.date = System.DateTime.MinValue;
							tempTrans.oldData.date = tempTrans.date;
							if (!System.Convert.IsDBNull(objReader["trans"]))
								tempTrans.trans = System.Convert.ToString(
									objReader["trans"].ToString());
							else tempTrans.trans = null;
							tempTrans.oldData.trans = tempTrans.trans;
							// A stored state outside 0 to 255 throws here and makes the whole call
							// return false.
							if (!System.Convert.IsDBNull(objReader["state"]))
								tempTrans.state = System.Convert.ToByte(
									objReader["state"].ToString());
							else tempTrans.state = 0;
							tempTrans.oldData.state = tempTrans.state;



							tempTrans.ResetChangesFlags();
						}
						else
						{
							tempTrans = null;
						}
						objReader.Close();
						return (true);
					}
					catch (System.Exception e)
					{
						if (ClsValdaren_db1.debugMode)
							System.Windows.Forms.MessageBox.Show(e.Message);
						if (ClsValdaren_db1.debugExceptionsMode)
							throw e;
					}
					tempTrans = null;
					return (false);
				}
				/// <summary>
				/// Loads all matching rows through the shared sqlEngine. On failure the list keeps
				/// the rows read before the exception.
				/// </summary>
				public static bool GetRecords(
					string condition, out System.Collections.ArrayList tempTransRecords)
				{
					tempTransRecords = new System.Collections.ArrayList();
					ClsTempTrans temp;
					string selection = "SELECT * FROM [tempTrans]";
					selection += " WHERE " + condition;
					System.Data.SqlClient.SqlDataReader objReader;
					try
					{
						if (!sqlEngine.ReadData(selection, out objReader))
							throw (new System.Exception(
								"Error in Get function"));
						while (objReader.Read())
						{
							temp = new ClsTempTrans();
							if (!System.Convert.IsDBNull(objReader["id"]))
								temp.id = System.Convert.ToInt64(
									objReader["id"].ToString());
							else temp.id = 0;
							temp.oldData.id = temp.id;
							if (!System.Convert.IsDBNull(objReader["image"]))
							{
								try
								{
									temp.image = System.Drawing.Image.FromStream(
										new System.IO.MemoryStream(
										(byte[])objReader["image"]));
								}
								catch (System.ArgumentException)
								{
									temp.image = null;
									temp.oldData.image = null;
								}
							}
							else temp.image = null;
							temp.oldData.image = temp.image;
							if (!System.Convert.IsDBNull(objReader["date"]))
								temp.date = System.Convert.ToDateTime(
									objReader["date"].ToString());
							else temp.date = System.DateTime.MinValue;
							temp.oldData.date = temp.date;
							if (!System.Convert.IsDBNull(objReader["trans"]))
								temp.trans = System.Convert.ToString(
									objReader["trans"].ToString());
							else temp.trans = null;
							temp.oldData.trans = temp.trans;
							if (!System.Convert.IsDBNull(objReader["state"]))
								temp.state = System.Convert.ToByte(
									objReader["state"].ToString());
							else temp.state = 0;
							temp.oldData.state = temp.state;



							temp.ResetChangesFlags();
							tempTransRecords.Add(temp);
						}
						objReader.Close();
						return (true);
					}
					catch (System.Exception e)
					{
						if (ClsValdaren_db1.debugMode)
							System.Windows.Forms.MessageBox.Show(e.Message);
						if (ClsValdaren_db1.debugExceptionsMode)
							throw e;
					}
					return (false);
				}
				/// <summary>
				/// Loads the whole table. An empty table gives true and an empty list.
				/// </summary>
				public static bool GetAll(out System.Collections.ArrayList tempTransRecords)
				{
					tempTransRecords = new System.Collections.ArrayList();
					ClsTempTrans temp;
					string selection = "SELECT * FROM [tempTrans]";
					System.Data.SqlClient.SqlDataReader objReader;
					try
					{
						if (!sqlEngine.ReadData(selection, out objReader))
							throw (new System.Exception(
								"Error in Get function"));
						while (objReader.Read())
						{
							temp = new ClsTempTrans();
							if (!System.Convert.IsDBNull(objReader["id"]))
								temp.id = System.Convert.ToInt64(
									objReader["id"].ToString());
							else temp.id = 0;
							temp.oldData.id = temp.id;
							if (!System.Convert.IsDBNull(objReader["image"]))
							{
								try
								{
									temp.image = System.Drawing.Image.FromStream(
										new System.IO.MemoryStream(
										(byte[])objReader["image"]));
								}
								catch (System.ArgumentException)
								{
									temp.image = null;
									temp.oldData.image = null;
								}
							}
							else temp.image = null;
							temp.oldData.image = temp.image;
							if (!System.Convert.IsDBNull(objReader["date"]))
								temp.date = System.Convert.ToDateTime(
									objReader["date"].ToString());
							else temp.date = System.DateTime.MinValue;
							temp.oldData.date = temp.date;
							if (!System.Convert.IsDBNull(objReader["trans"]))
								temp.trans = System.Convert.ToString(
									objReader["trans"].ToString());
							else temp.trans = null;
							temp.oldData.trans = temp.trans;
							if (!System.Convert.IsDBNull(objReader["state"]))
								temp.state = System.Convert.ToByte(
									objReader["state"].ToString());
							else temp.state = 0;
							temp.oldData.state = temp.state;



							temp.ResetChangesFlags();
							tempTransRecords.Add(temp);
						}
						objReader.Close();
						if (tempTransRecords.Count == 0)
							temp = null;
						return (true);
					}
					catch (System.Exception e)
					{
						if (ClsValdaren_db1.debugMode)
							System.Windows.Forms.MessageBox.Show(e.Message);
						if (ClsValdaren_db1.debugExceptionsMode)
							throw e;
					}
					return (false);
				}
			}
		}
		public partial class ClsTitles
		{
			/// <summary>
			/// These are the backing fields for the titles columns. title_level is nullable, so a
			/// NULL level is held as null rather than as a default number.
			/// </summary>
			private int df_title_id;
			private int? df_title_level;
			private string df_title_name;
			/// <summary>
			/// Default query for the titles table, which can be replaced through BasicQueryString.
			/// </summary>
			private string basicQueryString = "SELECT * FROM [titles]";
			/// <summary>
			/// Per-column changed flags. Setters such as title_id's set them to true.
			/// </summary>
			private bool title_id_changed = false;
			private bool title_level_changed = false;
			private bool title_name_changed = false;
			/// <summary>
			/// Per-column audit switches, all off by default.
			/// </summary>
			private bool audit_title_id = false;
			private bool audit_title_level = false;
			private bool audit_title_name = false;
			/// <summary>
			/// SQL checks that DependanciesExist passes one at a time to sqlEngine.DataExists.
			/// Callers fill this list.
			/// </summary>
			public System.Collections.ArrayList relationshipChecks = new System.Collections.ArrayList();
			/// <summary>
			/// Snapshot of the column values, which the title_id setter also writes.
			/// </summary>
			private OldData oldData = new OldData();
			/// <summary>
			/// The return value reports whether the checks could run, and the answer is in
			/// dependancyExists. Checks run in list order and stop at the first one that finds
			/// data. Because dependancyExists starts true, an empty relationshipChecks list returns
			/// true with dependancyExists still true. A failed DataExists returns false with
			/// whatever value that call left.
			/// </summary>
			public bool DependanciesExist(out bool dependancyExists)
			{
				dependancyExists = true;
				try
				{
					foreach (string check in relationshipChecks)
					{
						if (!sqlEngine.DataExists(check, out dependancyExists))
						{
							return (false);
						}
						if (dependancyExists)
						{
							return (true);
						}
					}
					return (true);
				}
				catch (System.Exception e)
				{
					if (ClsValdaren_db1.debugMode)
						System.Windows.Forms.MessageBox.Show(e.Message);
					if (ClsValdaren_db1.debugExceptionsMode)
						throw e;
				}
				return (false);
			}
			public ClsTitles() { }
			/// <summary>
			/// Assigns through the title_id setter, so title_id_changed is set and oldData.title_id
			/// holds the same id.
			/// </summary>
			public ClsTitles(int title_id)
			{
				this.title_id = title_id;
			}
			/// <summary>
			/// Returns the table name rather than any field values.
			/// </summary>
			public override string ToString()
			{
				return ("titles");
			}
			public string BasicQueryString
			{
				set { basicQueryString = value; }
				get { return (basicQueryString); }
			}
			/// <summary>
			/// The setter writes the value to both the field and oldData and marks the column
			/// changed, so after an assignment the old and current title_id are equal.
			/// </summary>
			public int title_id
			{
				set { df_title_id = value;
					oldData.title_id = value;
					title_id_changed = true; }
				get { return (df_title_id); }
			}
		}
	}
}
