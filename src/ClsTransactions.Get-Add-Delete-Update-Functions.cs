/*
 * Maps rows of the [transactions] table to ClsTransactions objects and writes changed fields back
 * as INSERT, UPDATE and DELETE statements. The readers convert each column with a default for
 * DBNull, copy the values into an OldData snapshot and clear the change flags. Add and Update then
 * emit only the columns whose _changed flag is set, and refresh the snapshot once the statement
 * succeeds. The SqlCommands variants build the same statements but append them to caller-owned
 * lists of SQL text and parameter lists instead of executing them. Every executed or queued
 * statement is also passed to replication when both replicationActive switches are on.
 */
using System;
using GenericDBEngine;
using System.Data.SqlClient;
using System.Windows.Forms;
using System.Collections;
using System.IO.Ports;
using System.IO;
using System.Drawing;

	public static partial class ClsFenmevik {
		public partial class ClsTransactions
        {
            /// <summary>
            /// Static switch shared by every ClsTransactions. A statement is replicated only when
            /// this field and ClsFenmevik.replicationActive are both true, so clearing either one
            /// stops replication of the inserts, updates and deletes made here.
            /// </summary>
            public static bool replicationActive = true;
			#region Properties
            #region Column Names
            /// <summary>
            /// Each property returns the literal name of a [transactions] column. These are the
            /// same names the readers index on and the INSERT and UPDATE text below writes, so
            /// renaming a column means changing all of them.
            /// </summary>
            public static class Column_Names
            {
                public static string id => "id";
                public static string image => "image";
                public static string date => "date";
                public static string trans => "trans";
                public static string state => "state";
                public static string serverDate => "serverDate";
                public static string br_id => "br_id";
                public static string failureMsg => "failureMsg";
            }
            #endregion
			#endregion
			#region Oldata Class for Concurency
            /// <summary>
            /// used for concurency checks before update
            /// </summary>
			[Serializable] private class OldData {
				/// <summary>
				/// Snapshot of the record as last read or written: the readers and a successful Add
				/// or Update copy every field here. The defaults match what the readers assign for
				/// DBNull (0, null, default DateTime). image holds the same Image reference as the
				/// record, not a copy of it.
				/// </summary>
				public long id = 0;
				public Image image = null;
				public System.DateTime date = new System.DateTime();
				public string trans = null;
				public byte state = 0;
				public System.DateTime serverDate = new System.DateTime();
				public short br_id = 0;
				public string failureMsg = null;

				public OldData() {

				}
			}
			#endregion

			#region Methods
            /// <summary>
            /// Get all records in transaction table
            /// </summary>
            /// <param name="transactionsRecords">output ArrayList of records</param>
			public bool GetAll(out System.Collections.ArrayList transactionsRecords)
			{
				// The list is created before the try, so a failed read still hands the caller a
				// non-null list, either empty or holding the rows read before the error.
				transactionsRecords = new System.Collections.ArrayList();
				ClsTransactions transactions;
				string sql = "SELECT * FROM [transactions]";
				SqlDataReader reader;
				try
				{
					// A false result from ReadData is turned into an exception so it goes through
					// the same catch path as any other read error.
					if (!sqlEngine.ReadData(sql, out reader))
						throw new Exception("Error in Get function");
					while (reader.Read())
					{
						transactions = new ClsTransactions();
						// Each column is turned into a string and parsed back with Convert, and
						// DBNull gets the type's default (0, null or default DateTime). The value
						// is then copied into oldData so the snapshot starts out equal to the
						// fields.
						if (!Convert.IsDBNull(reader["id"])) {
						transactions.id = Convert.ToInt64(reader["id"].ToString());
 						} else { transactions.id = 0; } 
						transactions.oldData.id = transactions.id;
						if (!Convert.IsDBNull(reader["image"])) {
                        try {
						// Image.FromStream decodes the stored bytes. Bytes that are not a readable
						// image raise ArgumentException, which leaves image null instead of
						// failing the whole read.
						transactions.image = Image.FromStream(new MemoryStream((byte[])reader["image"]));
					    } catch (ArgumentException) { transactions.image = null; transactions.oldData.image = null;
                        } } else { transactions.image = null; } 
						transactions.oldData.image = transactions.image;
						if (!Convert.IsDBNull(reader["date"])) {
						transactions.date = Convert.ToDateTime(reader["date"].ToString());
 						} else { transactions.date = new System.DateTime(); } 
						transactions.oldData.date = transactions.date;
						if (!Convert.IsDBNull(reader["trans"])) {
						transactions.trans = Convert.ToString(reader["trans"].ToString());
 						} else { transactions.trans = null; } 
						transactions.oldData.trans = transactions.trans;
						if (!Convert.IsDBNull(reader["state"])) {
						transactions.state = Convert.ToByte(reader["state"].ToString());
 						} else { transactions.state = 0; } 
						transactions.oldData.state = transactions.state;
						if (!Convert.IsDBNull(reader["serverDate"])) {
						transactions.serverDate = Convert.ToDateTime(reader["serverDate"].ToString());
 						} else { transactions.serverDate = new System.DateTime(); } 
						transactions.oldData.serverDate = transactions.serverDate;
						if (!Convert.IsDBNull(reader["br_id"])) {
						transactions.br_id = Convert.ToInt16(reader["br_id"].ToString());
 						} else { transactions.br_id = 0; } 
						transactions.oldData.br_id = transactions.br_id;
						if (!Convert.IsDBNull(reader["failureMsg"])) {
						transactions.failureMsg = Convert.ToString(reader["failureMsg"].ToString());
 						} else { transactions.failureMsg = null; } 
						transactions.oldData.failureMsg = transactions.failureMsg;
						// Flags are cleared last, so a freshly read object reports no changes;
						// calling Add or Update on it untouched returns true without running any
						// SQL.
						transactions.ResetChangesFlags();
						transactionsRecords.Add(transactions);
					}
					reader.Close();
					if (transactionsRecords.Count == 0)
					    transactions = null;
					// An empty table still returns true with an empty list; false means the read
					// itself failed.
					return true;
				}
				catch (Exception ex)
				{if (debugMode) MessageBox.Show(ex.Message);
				    // After the optional message box, debugExceptionsMode decides between
				    // rethrowing to the caller and returning false.
				    if (debugExceptionsMode) throw ex;
				    return false; }
			}

            /// <summary>
            /// Gets next record ordered by passed column with passed value
            /// </summary>
			public bool GetNext(string colName, string cmpValue, out ClsTransactions nextRecord)
			{
				// For colName "trans" and cmpValue "a'b" this builds trans>'a''b' ORDER BY trans.
				// Quotes in the value are doubled, the value is compared as a quoted literal, and
				// ascending order puts the nearest greater value first. A null cmpValue gives an
				// empty literal: trans>''.
				return GetRecord(colName + ">'" + cmpValue?.Replace("'", "''") + "' ORDER BY " + colName, out nextRecord);
			}

            /// <summary>
            /// Get next record according to ordered by column & sql condition
            /// </summary>
            public bool GetNext(string colName, string cmpValue, string sqlCondition, out ClsTransactions nextRecord)
            {
                // sqlCondition is spliced in verbatim before ORDER BY without parentheses, so a
                // condition containing OR must be wrapped by the caller; otherwise the AND with
                // the comparison binds tighter than its OR.
                return GetRecord(colName + ">'" + cmpValue?.Replace("'", "''") + "' AND " + sqlCondition + " ORDER BY " + colName, out nextRecord);
            }

            public bool GetPrevious(string colName, string cmpValue, out ClsTransactions prevRecord)
			{
				// Mirror of GetNext: < with DESC ordering puts the largest value below cmpValue
				// first.
				return GetRecord(colName + "<'" + cmpValue?.Replace("'", "''") + "' ORDER BY " + colName + " DESC", out prevRecord);
			}

            /// <summary>
            /// Get previous record according to ordered by column & sql condition
            /// </summary>
            public bool GetPrevious(string colName, string cmpValue, string sqlCondition, out ClsTransactions prevRecord)
            {
                // Conditional mirror of GetNext, with the same rule about an unparenthesized
                // sqlCondition.
                return GetRecord(colName + "<'" + cmpValue?.Replace("'", "''") + "' AND " + sqlCondition + " ORDER BY " + colName + " DESC", out prevRecord);
            }

            /// <summary>
            /// look for first record ordered by column - this will NOT change the class' fields
            /// </summary>
            public bool GetFirst(string colName, out ClsTransactions firstRecord)
			{
				// The out value is set to null up front so the early false return still assigns
				// it.
				firstRecord = null;
				SqlDataReader reader;
				// The whole table is sorted by colName, which is inserted as raw SQL text, and
				// ascending order puts the lowest value first for GetRecord to take from this
				// reader.
				if (!sqlEngine.ReadData("SELECT * FROM [transactions] ORDER BY " + colName, out reader))
					return false;
				else {
					// There is no try/catch here: a failed ReadData returns false, but a failed
					// GetRecord throws out of the method to the caller.
					if (!GetRecord(reader, out firstRecord))
						throw new Exception("Error in Get function");
					reader.Close();
					return true;
				}
			}

            /// <summary>
            /// look for first record according to condition - this will NOT change the class' fields
            /// </summary>
            public bool GetFirst(string colName, string sqlCondition, out ClsTransactions firstRecord)
            {
                firstRecord = null;
                SqlDataReader reader;
                // sqlCondition filters the rows before they are sorted; both it and colName are
                // inserted as raw SQL text.
                if (!sqlEngine.ReadData("SELECT * FROM [transactions] WHERE " + sqlCondition + " ORDER BY "+colName, out reader))
                    return false;
                else {
                    if (!GetRecord(reader, out firstRecord))
                        throw new Exception("Error in Get function");
                    reader.Close();
                    return true;
                }
            }

            /// <summary>
            /// look for last record ordered by column - this will NOT change the class' fields
            /// </summary>
            public bool GetLast(string colName, out ClsTransactions lastRecord)
			{
				lastRecord = null;
				SqlDataReader reader;
				// DESC reverses the order, so the highest colName value comes first.
				if (!sqlEngine.ReadData("SELECT * FROM [transactions] ORDER BY " + colName + " DESC", out reader))
					return false;
				else {
					if (!GetRecord(reader, out lastRecord))
						throw new Exception("Error in Get function");
					reader.Close();
					return true;
				}
			}

            /// <summary>
            /// look for last record according to condition - this will NOT change the class' fields
            /// </summary>
            public bool GetLast(string colName, string sqlCondition, out ClsTransactions lastRecord)
            {
                lastRecord = null;
                SqlDataReader reader;
                if (!sqlEngine.ReadData("SELECT * FROM [transactions] WHERE " + sqlCondition + " ORDER BY " + colName + " DESC", out reader))
                    return false;
                else
                {
                    if (!GetRecord(reader, out lastRecord))
                        throw new Exception("Error in Get function");
                    reader.Close();
                    return true;
                }
            }

            /// <summary>
            /// Add new record 
            /// </summary>
            /// <returns>True if add performed successfully, otherwise False</returns>
            public bool Add()
			{
				string sql;

				//  write sql command
				string values = "";
				// col_names and values grow in step, one entry per changed field, each ending in a
				// comma that is trimmed before the INSERT is assembled.
				string col_names = "";
				SqlParameter param;
                // Holds the image parameter when the image has changed; its count decides which
                // NonQueryCommand and Replicate overload is used.
                ArrayList parameters = new ArrayList();
                MemoryStream ms = new MemoryStream();
                byte[] data;
                try
                {
                // Only fields whose _changed flag is set go into the INSERT; columns that are left
                // out get whatever the database supplies for an omitted column.
                if (id_changed) {
				col_names += "id,";
				// Numbers are also sent as N'' string literals (id 42 becomes N'42'), and SQL
				// Server converts them to the column type.
				values += "N'" + id.ToString() + "',";
                    }
                if (image_changed) {
				col_names += "image,";
				// Binary data is sent as a parameter rather than a literal; its name is built from
				// id, for example @img_42.
				values += "@img_"+id.ToString()+",";
                    // The image is stored as BMP. A null image writes nothing to ms, so data is an
                    // empty array and a zero-length value is sent rather than NULL.
                    if ((image != null))  image.Save(ms, System.Drawing.Imaging.ImageFormat.Bmp);
                data = ms.ToArray();
                // Declared as SqlDbType.Image, sized to the byte count, with "image" as its source
                // column.
                param = new SqlParameter("@img_" + id.ToString(), System.Data.SqlDbType.Image, data.Length, "image");
                param.Value = data;
                parameters.Add(param);
                    }
                if (date_changed) {
				col_names += "date,";
				// The invariant yyyy-MM-ddTHH:mm:ss.fff format keeps milliseconds and produces the
				// same text whatever the client culture.
				values += "N'" + date.ToString("yyyy-MM-ddTHH:mm:ss.fff", System.Globalization.CultureInfo.InvariantCulture) + "',";
                    }
                if (trans_changed) {
				col_names += "trans,";
				// A null trans becomes N'', an empty string rather than NULL; single quotes are
				// doubled.
				values += "N'" + trans?.Replace("'", "''") + "',";
                    }
                if (state_changed) {
				col_names += "state,";
				values += "N'" + state.ToString() + "',";
                    }
                if (serverDate_changed) {
				col_names += "serverDate,";
				values += "N'" + serverDate.ToString("yyyy-MM-ddTHH:mm:ss.fff", System.Globalization.CultureInfo.InvariantCulture) + "',";
                    }
                if (br_id_changed) {
				col_names += "br_id,";
				values += "N'" + br_id.ToString() + "',";
                    }
                if (failureMsg_changed) {
				col_names += "failureMsg,";
				values += "N'" + failureMsg?.Replace("'", "''") + "',";
                    }

                // With no changed fields there is nothing to insert: the method returns true with
                // no SQL, no snapshot update and no replication.
                if (col_names == "") {
                    return true; // Return true as nothing has changed
                }
                else {
                    // Trims the trailing commas. For example, with id 42 and trans "a'b" changed
                    // the result is INSERT INTO [transactions] (id,trans) VALUES (N'42',N'a''b').
                    col_names = col_names.Substring(0, col_names.Length - 1);
                    values = values.Substring(0, values.Length - 1);
                    sql = "INSERT INTO [transactions] (" + col_names + ") VALUES (" + values + ")";
                    // Statements without an image use the plain overload; otherwise the parameter
                    // list goes along with the SQL.
                    if (parameters.Count == 0) {
                        if (!sqlEngine.NonQueryCommand(sql))
                            throw new Exception("Error in Add function, can not execute sql statement");
                    }
                    else {
                        if (!sqlEngine.NonQueryCommand(sql, parameters))
                            throw new Exception("Error in Add function, can not execute sql statement");
                    }
                    // The snapshot and flags are only refreshed after the statement has succeeded.
                    // A failure throws before this point, so the flags stay set and a retry sends
                    // the same columns.
                    oldData.id = this.id;
                    oldData.image = this.image;
                    oldData.date = this.date;
                    oldData.trans = this.trans;
                    oldData.state = this.state;
                    oldData.serverDate = this.serverDate;
                    oldData.br_id = this.br_id;
                    oldData.failureMsg = this.failureMsg;
                    ResetChangesFlags();
                    // The else binds to the innermost if, so with both switches on the statement
                    // is replicated with or without its parameters. Replication runs after the
                    // flags are cleared, so if it throws, the catch returns false even though the
                    // insert has already run.
                    if (ClsFenmevik.replicationActive) if (replicationActive) if (parameters.Count == 0) Replicate(sql); else Replicate(sql, parameters);
                    return true;
                }
                }
				catch (Exception ex)
				{ if (debugMode) MessageBox.Show(ex.Message);
				    if (debugExceptionsMode) throw ex;
				    return false; }
			}

            /// <summary>
            /// Builds the same INSERT as Add, but appends it to transactions and its parameter list
            /// to parameters instead of executing it. Entry i of parameters belongs to statement i.
            /// The snapshot and flags are refreshed at once, before the caller runs the batch, so
            /// after a failed batch this object still reports no changes.
            /// </summary>
            public bool AddSqlCommands(ref ArrayList transactions, ref ArrayList parameters)
            {
				string sql;

				//  write sql command
				string values = "";
				string col_names = "";
				SqlParameter param;
                // Per-statement parameter list. It is added to parameters as a single element even
                // when empty, which keeps the two lists aligned.
                ArrayList tmpParameters = new ArrayList();
                MemoryStream ms = new MemoryStream();
                byte[] data;
                try
                {
                if (id_changed) {
				col_names += "id,";
				values += "N'" + id.ToString() + "',";
                    }
                if (image_changed) {
				col_names += "image,";
				values += "@img_"+id.ToString()+",";
                    if ((image != null))  image.Save(ms, System.Drawing.Imaging.ImageFormat.Bmp);
                data = ms.ToArray();
                param = new SqlParameter("@img_" + id.ToString(), System.Data.SqlDbType.Image, data.Length, "image");
                param.Value = data;
                tmpParameters.Add(param);
                    }
                if (date_changed) {
				col_names += "date,";
				values += "N'" + date.ToString("yyyy-MM-ddTHH:mm:ss.fff", System.Globalization.CultureInfo.InvariantCulture) + "',";
                    }
                if (trans_changed) {
				col_names += "trans,";
				values += "N'" + trans?.Replace("'", "''") + "',";
                    }
                if (state_changed) {
				col_names += "state,";
				values += "N'" + state.ToString() + "',";
                    }
                if (serverDate_changed) {
				col_names += "serverDate,";
				values += "N'" + serverDate.ToString("yyyy-MM-ddTHH:mm:ss.fff", System.Globalization.CultureInfo.InvariantCulture) + "',";
                    }
                if (br_id_changed) {
				col_names += "br_id,";
				values += "N'" + br_id.ToString() + "',";
                    }
                if (failureMsg_changed) {
				col_names += "failureMsg,";
				values += "N'" + failureMsg?.Replace("'", "''") + "',";
                    }

                if (col_names == "") {
                    return true; // Return true as nothing has changed
                }
                else {
                    col_names = col_names.Substring(0, col_names.Length - 1);
                    values = values.Substring(0, values.Length - 1);
                    sql = "INSERT INTO [transactions] (" + col_names + ") VALUES (" + values + ")";
                    // Statement and parameter list are appended together so their indexes match.
                    transactions.Add(sql);
                    parameters.Add(tmpParameters);
                    oldData.id = this.id;
                    oldData.image = this.image;
                    oldData.date = this.date;
                    oldData.trans = this.trans;
                    oldData.state = this.state;
                    oldData.serverDate = this.serverDate;
                    oldData.br_id = this.br_id;
                    oldData.failureMsg = this.failureMsg;
                    ResetChangesFlags();
                    // The replicated statement is handed to ReplicateSqlCommands with the same two
                    // lists; as in Add, the else pairs with the parameter-count test.
                    if (ClsFenmevik.replicationActive) if (replicationActive) if (tmpParameters.Count == 0) ReplicateSqlCommands(sql, ref transactions, ref parameters); else ReplicateSqlCommands(sql, tmpParameters, ref transactions, ref parameters);
                    return true;
                }
                }
				catch (Exception ex)
				{ if (debugMode) MessageBox.Show(ex.Message);
				    if (debugExceptionsMode) throw ex;
				    return false; }
            }

            /// <summary>
            /// Delete record corresponding to class' fields
            /// </summary>
            /// <returns>True if deleted successfully, otherwise False</returns>
            public bool Delete()
			{
				// Builds DELETE FROM [transactions] WHERE id='42' AND and cuts the last five
				// characters (" AND "), leaving WHERE id='42'. The row is chosen by the current
				// id, not df_id.
				string newsql = "DELETE FROM [transactions] WHERE id='" + this.id.ToString() + "' AND ";
				newsql = newsql.Substring(0, newsql.Length - 5);
				try
				{
                    if (!sqlEngine.NonQueryCommand(newsql))
					    throw new Exception("Error in Delete function");
					// Clears the change flags but leaves oldData as it was.
					ResetChangesFlags();
					if (ClsFenmevik.replicationActive) if (replicationActive) Replicate(newsql);
					return true;
				}
				catch (Exception ex)
				{ if (debugMode) MessageBox.Show(ex.Message);
				    if (debugExceptionsMode) throw ex;
				    return false; }
			}

            /// <summary>
            /// Queued form of Delete. It appends the statement together with an empty ArrayList so
            /// parameters stays aligned, and unlike Delete it does not reset the change flags.
            /// </summary>
            public bool DeleteSqlCommands(ref ArrayList transactions, ref ArrayList parameters)
            {
				string newsql = "DELETE FROM [transactions] WHERE id='" + this.id.ToString() + "' AND ";
				newsql = newsql.Substring(0, newsql.Length - 5);
				try
				{
    				transactions.Add(newsql);
                    parameters.Add(new ArrayList());
					if (ClsFenmevik.replicationActive) if (replicationActive) ReplicateSqlCommands(newsql, ref transactions, ref parameters);
					return true;
				}
				catch (Exception ex)
				{ if (debugMode) MessageBox.Show(ex.Message);
				    if (debugExceptionsMode) throw ex;
				    return false; }
            }

            /// <summary>
            /// Update record corresponding to class fields & current condition
            /// </summary>
            /// <returns>True if Update performed successfully, otherwise False</returns>
            public bool Update()
			{
				string sql = "UPDATE [transactions] SET ";
				SqlParameter param;
                ArrayList parameters = new ArrayList();
                MemoryStream ms = new MemoryStream();
                byte[] data;
				try
				{
                // newsql collects one col=value, entry per changed field. Unlike Add, the values
                // come from the df_ fields, and a null df_ value writes SQL NULL instead of a
                // quoted literal.
                string newsql = ""; 
				if (id_changed)
				{
					if (this.df_id == null)
					{
						newsql += "id=null,";
					}
					else
					{
						newsql += "id=N'" + this.df_id.ToString() + "',";
					}
				}
                if (image_changed) {
					// The image value and its parameter name come from image and id, as in Add,
					// not from df_ fields.
					newsql += "image=@img_" + id.ToString() + ",";
                if ((image != null))  image.Save(ms, System.Drawing.Imaging.ImageFormat.Bmp);
                data = ms.ToArray();
                param = new SqlParameter("@img_" + id.ToString(), System.Data.SqlDbType.Image, data.Length, "image");
                param.Value = data;
                parameters.Add(param);
                }
                if (date_changed)
				{
					if (this.df_date == null)
					{
						newsql += "date=null,";
					}
					else
					{
						newsql += "date=N'" + this.df_date.ToString("yyyy-MM-ddTHH:mm:ss.fff", System.Globalization.CultureInfo.InvariantCulture) + "',";
					}
				}
                if (trans_changed)
				{
					if (this.df_trans == null)
					{
						newsql += "trans=null,";
					}
					else
					{
						// Quotes are doubled; the null case is handled above, so the value is
						// never null here.
						newsql += "trans=N'" + this.df_trans.Replace("'", "''") + "',";
					}
				}
                if (state_changed)
				{
					if (this.df_state == null)
					{
						newsql += "state=null,";
					}
					else
					{
						newsql += "state=N'" + this.df_state.ToString() + "',";
					}
				}
                if (serverDate_changed)
				{
					if (this.df_serverDate == null)
					{
						newsql += "serverDate=null,";
					}
					else
					{
						newsql += "serverDate=N'" + this.df_serverDate.ToString("yyyy-MM-ddTHH:mm:ss.fff", System.Globalization.CultureInfo.InvariantCulture) + "',";
					}
				}
                if (br_id_changed)
				{
					if (this.df_br_id == null)
					{
						newsql += "br_id=null,";
					}
					else
					{
						newsql += "br_id=N'" + this.df_br_id.ToString() + "',";
					}
				}
                if (failureMsg_changed)
				{
					if (this.df_failureMsg == null)
					{
						newsql += "failureMsg=null,";
					}
					else
					{
						newsql += "failureMsg=N'" + this.df_failureMsg.Replace("'", "''") + "',";
					}
				}

				// No changed fields means no statement: the method returns true with nothing
				// executed or replicated.
				if (newsql == "")
				{
				 return true; // Return true as nothing has changed 
				}
				else
				{
                    sql += newsql;
                    // Trims the trailing comma. For example, with only state changed, df_state 3
                    // and df_id 42, the result is UPDATE [transactions] SET state=N'3' WHERE
                    // id='42'.
                    if (sql[sql.Length-1] == ',') sql = sql.Substring(0, sql.Length - 1);
                    string condition = " WHERE ";
				    // The row is chosen by df_id, using the same " AND " trim as Delete.
				    condition += "id='" + df_id.ToString() + "' AND ";
				    condition = condition.Substring(0, condition.Length - 5);
                sql += condition;
					if (parameters.Count == 0) {
                        if (!sqlEngine.NonQueryCommand(sql))
						    throw new Exception("Error in Update function");
                }
                    else {
                        if (!sqlEngine.NonQueryCommand(sql, parameters))
						    throw new Exception("Error in Update function");
                }
                // After success the snapshot is refreshed from the plain fields, not the df_ ones,
                // and the flags are cleared.
                oldData.id = this.id;
				oldData.image = this.image;
				oldData.date = this.date;
				oldData.trans = this.trans;
				oldData.state = this.state;
				oldData.serverDate = this.serverDate;
				oldData.br_id = this.br_id;
				oldData.failureMsg = this.failureMsg;
				ResetChangesFlags();
				// Replication follows the same rules as in Add, including the else pairing with
				// the parameter-count test.
				if (ClsFenmevik.replicationActive) if (replicationActive) if (parameters.Count == 0) Replicate(sql); else Replicate(sql, parameters);
					return true;
				}

				}
				catch (Exception ex)
				{ if (debugMode) MessageBox.Show(ex.Message);
				    if (debugExceptionsMode) throw ex;
				    return false; }
			}

            /// <summary>
            /// Queued form of Update, with the same list alignment as AddSqlCommands; the snapshot
            /// and flags are refreshed before the caller runs the batch.
            /// </summary>
            public bool UpdateSqlCommands(ref ArrayList transactions, ref ArrayList parameters)
            {
				string sql = "UPDATE [transactions] SET ";
				SqlParameter param;
                ArrayList tmpParameters = new ArrayList();
                MemoryStream ms = new MemoryStream();
                byte[] data;
				try
				{
                string newsql = ""; 
				if (id_changed)
				{
					if (this.df_id == null)
					{
						newsql += "id=null,";
					}
					else
					{
						newsql += "id=N'" + this.df_id.ToString() + "',";
					}
				}
                if (image_changed) {
					newsql += "image=@img_" + id.ToString() + ",";
                if ((image != null))  image.Save(ms, System.Drawing.Imaging.ImageFormat.Bmp);
                data = ms.ToArray();
                param = new SqlParameter("@img_" + id.ToString(), System.Data.SqlDbType.Image, data.Length, "image");
                param.Value = data;
                tmpParameters.Add(param);
                }
                if (date_changed)
				{
					if (this.df_date == null)
					{
						newsql += "date=null,";
					}
					else
					{
						newsql += "date=N'" + this.df_date.ToString("yyyy-MM-ddTHH:mm:ss.fff", System.Globalization.CultureInfo.InvariantCulture) + "',";
					}
				}
                if (trans_changed)
				{
					if (this.df_trans == null)
					{
						newsql += "trans=null,";
					}
					else
					{
						newsql += "trans=N'" + this.df_trans.Replace("'", "''") + "',";
					}
				}
                if (state_changed)
				{
					if (this.df_state == null)
					{
						newsql += "state=null,";
					}
					else
					{
						newsql += "state=N'" + this.df_state.ToString() + "',";
					}
				}
                if (serverDate_changed)
				{
					if (this.df_serverDate == null)
					{
						newsql += "serverDate=null,";
					}
					else
					{
						newsql += "serverDate=N'" + this.df_serverDate.ToString("yyyy-MM-ddTHH:mm:ss.fff", System.Globalization.CultureInfo.InvariantCulture) + "',";
					}
				}
                if (br_id_changed)
				{
					if (this.df_br_id == null)
					{
						newsql += "br_id=null,";
					}
					else
					{
						newsql += "br_id=N'" + this.df_br_id.ToString() + "',";
					}
				}
                if (failureMsg_changed)
				{
					if (this.df_failureMsg == null)
					{
						newsql += "failureMsg=null,";
					}
					else
					{
						newsql += "failureMsg=N'" + this.df_failureMsg.Replace("'", "''") + "',";
					}
				}

				if (newsql == "")
				{
				 return true; // Return true as nothing has changed 
				}
				else
				{
                    sql += newsql;
                    if (sql[sql.Length - 1] == ',') sql = sql.Substring(0, sql.Length - 1);
                    string condition = " WHERE ";
				    condition += "id='" + df_id.ToString() + "' AND ";
				    condition = condition.Substring(0, condition.Length - 5);
                sql += condition;
                transactions.Add(sql);
                parameters.Add(tmpParameters);
                oldData.id = this.id;
				oldData.image = this.image;
				oldData.date = this.date;
				oldData.trans = this.trans;
				oldData.state = this.state;
				oldData.serverDate = this.serverDate;
				oldData.br_id = this.br_id;
				oldData.failureMsg = this.failureMsg;
				ResetChangesFlags();
				if (ClsFenmevik.replicationActive) if (replicationActive) if (tmpParameters.Count == 0) ReplicateSqlCommands(sql, ref transactions, ref parameters); else ReplicateSqlCommands(sql, tmpParameters, ref transactions, ref parameters);
					return true;
				}

				}
				catch (Exception ex)
				{ if (debugMode) MessageBox.Show(ex.Message);
				    if (debugExceptionsMode) throw ex;
				    return false; }
            }
			#endregion

		#region Functions
		/// <summary>
		/// Static readers that need no existing ClsTransactions; each fills new objects column by
		/// column exactly as the instance GetAll does.
		/// </summary>
		public static class Functions {

             /// <summary>
             /// Get general record from table according to condition
             /// </summary>
             /// <returns>True if read performed successfully, otherwise False</returns>
            public static bool GetRecord(string condition, out ClsTransactions transactions)
			{
				// The result is created up front and replaced with null when no row matches or the
				// read fails.
				transactions = new ClsTransactions();
				string sql = "SELECT * FROM [transactions]";
				// The condition is inserted verbatim after WHERE. Nothing is appended after it, so
				// it may carry its own ORDER BY.
				sql += " WHERE " + condition;
				SqlEngine engine;
				SqlDataReader reader;
				try
				{
					// Opens its own SqlEngine from connectionString rather than the shared
					// sqlEngine the other readers use.
					engine = new SqlEngine(connectionString);
					if (!engine.ReadData(sql, out reader))
						throw new Exception("Error in Get function");
					// Only the first row is read and further matches are ignored, so any ordering
					// in the condition decides which record is returned.
					if (reader.Read())
					{
					if (!Convert.IsDBNull(reader["id"])) {
						transactions.id = Convert.ToInt64(reader["id"].ToString());
 						} else { transactions.id = 0; } 
						transactions.oldData.id = transactions.id;
					if (!Convert.IsDBNull(reader["image"])) {
                        try {
						transactions.image = Image.FromStream(new MemoryStream((byte[])reader["image"]));
					    } catch (ArgumentException) { transactions.image = null; transactions.oldData.image = null;
                        } } else { transactions.image = null; } 
						transactions.oldData.image = transactions.image;
					if (!Convert.IsDBNull(reader["date"])) {
						transactions.date = Convert.ToDateTime(reader["date"].ToString());
 						} else { transactions.date = new System.DateTime(); } 
						transactions.oldData.date = transactions.date;
					if (!Convert.IsDBNull(reader["trans"])) {
						transactions.trans = Convert.ToString(reader["trans"].ToString());
 						} else { transactions.trans = null; } 
						transactions.oldData.trans = transactions.trans;
					if (!Convert.IsDBNull(reader["state"])) {
						transactions.state = Convert.ToByte(reader["state"].ToString());
 						} else { transactions.state = 0; } 
						transactions.oldData.state = transactions.state;
					if (!Convert.IsDBNull(reader["serverDate"])) {
						transactions.serverDate = Convert.ToDateTime(reader["serverDate"].ToString());
 						} else { transactions.serverDate = new System.DateTime(); } 
						transactions.oldData.serverDate = transactions.serverDate;
					if (!Convert.IsDBNull(reader["br_id"])) {
						transactions.br_id = Convert.ToInt16(reader["br_id"].ToString());
 						} else { transactions.br_id = 0; } 
						transactions.oldData.br_id = transactions.br_id;
					if (!Convert.IsDBNull(reader["failureMsg"])) {
						transactions.failureMsg = Convert.ToString(reader["failureMsg"].ToString());
 						} else { transactions.failureMsg = null; } 
						transactions.oldData.failureMsg = transactions.failureMsg;
						transactions.ResetChangesFlags();
					}
					else
						transactions = null;
					reader.Close();
					// Reaching here means the query ran: true with a null result means no row
					// matched, so callers must check for null as well as false.
					return true;
				}
				catch (Exception ex)
				{ if (debugMode) MessageBox.Show(ex.Message);
				    if (debugExceptionsMode) throw ex;
				    // On error the out value is reset to null, unlike the list readers, which keep
				    // any rows already read.
				    transactions = null;
				    return false; }
			}

            /// <summary>
            /// Get set of records from table according to condition
            /// </summary>
            /// <returns>True if read performed successfully, otherwise False</returns>
			public static bool GetRecords(string condition, out System.Collections.ArrayList transactionsRecords)
			{
				// Returns every matching row; no match gives an empty list and still returns true.
				transactionsRecords = new System.Collections.ArrayList();
				ClsTransactions transactions;
				string sql = "SELECT * FROM [transactions]";
				sql += " WHERE " + condition;
				SqlDataReader reader;
				try
				{
					if (!sqlEngine.ReadData(sql, out reader))
						throw new Exception("Error in Get function");
					while (reader.Read())
					{
						transactions = new ClsTransactions();
						if (!Convert.IsDBNull(reader["id"])) {
						transactions.id = Convert.ToInt64(reader["id"].ToString());
 						} else { transactions.id = 0; } 
						transactions.oldData.id = transactions.id;
						if (!Convert.IsDBNull(reader["image"])) {
                        try {
						transactions.image = Image.FromStream(new MemoryStream((byte[])reader["image"]));
					    } catch (ArgumentException) { transactions.image = null; transactions.oldData.image = null;
                        } } else { transactions.image = null; } 
						transactions.oldData.image = transactions.image;
						if (!Convert.IsDBNull(reader["date"])) {
						transactions.date = Convert.ToDateTime(reader["date"].ToString());
 						} else { transactions.date = new System.DateTime(); } 
						transactions.oldData.date = transactions.date;
						if (!Convert.IsDBNull(reader["trans"])) {
						transactions.trans = Convert.ToString(reader["trans"].ToString());
 						} else { transactions.trans = null; } 
						transactions.oldData.trans = transactions.trans;
						if (!Convert.IsDBNull(reader["state"])) {
						transactions.state = Convert.ToByte(reader["state"].ToString());
 						} else { transactions.state = 0; } 
						transactions.oldData.state = transactions.state;
						if (!Convert.IsDBNull(reader["serverDate"])) {
						transactions.serverDate = Convert.ToDateTime(reader["serverDate"].ToString());
 						} else { transactions.serverDate = new System.DateTime(); } 
						transactions.oldData.serverDate = transactions.serverDate;
						if (!Convert.IsDBNull(reader["br_id"])) {
						transactions.br_id = Convert.ToInt16(reader["br_id"].ToString());
 						} else { transactions.br_id = 0; } 
						transactions.oldData.br_id = transactions.br_id;
						if (!Convert.IsDBNull(reader["failureMsg"])) {
						transactions.failureMsg = Convert.ToString(reader["failureMsg"].ToString());
 						} else { transactions.failureMsg = null; } 
						transactions.oldData.failureMsg = transactions.failureMsg;
						transactions.ResetChangesFlags();
						transactionsRecords.Add(transactions);
					}
					reader.Close();
					// True covers both found and not-found; only a failed read returns false.
					return true;
				}
				catch (Exception ex)
				{ if (debugMode) MessageBox.Show(ex.Message);
				    if (debugExceptionsMode) throw ex;
				    return false; }
			}

            /// <summary>
            /// Get all records in transactions table
            /// </summary>
            /// <returns>True if read performed successfully, otherwise False</returns>
			public static bool GetAll(out System.Collections.ArrayList transactionsRecords)
			{
				// Same as the instance GetAll, but callable without an object; it returns all rows
				// with the same conversion and defaults.
				transactionsRecords = new System.Collections.ArrayList();
				ClsTransactions transactions;
				string sql = "SELECT * FROM [transactions]";
				SqlDataReader reader;
				try
				{
					if (!sqlEngine.ReadData(sql, out reader))
						throw new Exception("Error in Get function");
					while (reader.Read())
					{
						transactions = new ClsTransactions();
						if (!Convert.IsDBNull(reader["id"])) {
						transactions.id = Convert.ToInt64(reader["id"].ToString());
 						} else { transactions.id = 0; } 
						transactions.oldData.id = transactions.id;
						if (!Convert.IsDBNull(reader["image"])) {
                        try {
						transactions.image = Image.FromStream(new MemoryStream((byte[])reader["image"]));
					    } catch (ArgumentException) { transactions.image = null; transactions.oldData.image = null;
                        } } else { transactions.image = null; } 
						transactions.oldData.image = transactions.image;
						if (!Convert.IsDBNull(reader["date"])) {
						transactions.date = Convert.ToDateTime(reader["date"].ToString());
 						} else { transactions.date = new System.DateTime(); } 
						transactions.oldData.date = transactions.date;
						if (!Convert.IsDBNull(reader["trans"])) {
						transactions.trans = Convert.ToString(reader["trans"].ToString());
 						} else { transactions.trans = null; } 
						transactions.oldData.trans = transactions.trans;
						if (!Convert.IsDBNull(reader["state"])) {
						transactions.state = Convert.ToByte(reader["state"].ToString());
 						} else { transactions.state = 0; } 
						transactions.oldData.state = transactions.state;
						if (!Convert.IsDBNull(reader["serverDate"])) {
						transactions.serverDate = Convert.ToDateTime(reader["serverDate"].ToString());
 						} else { transactions.serverDate = new System.DateTime(); } 
						transactions.oldData.serverDate = transactions.serverDate;
						if (!Convert.IsDBNull(reader["br_id"])) {
						transactions.br_id = Convert.ToInt16(reader["br_id"].ToString());
 						} else { transactions.br_id = 0; } 
						transactions.oldData.br_id = transactions.br_id;
						if (!Convert.IsDBNull(reader["failureMsg"])) {
						transactions.failureMsg = Convert.ToString(reader["failureMsg"].ToString());
 						} else { transactions.failureMsg = null; } 
						transactions.oldData.failureMsg = transactions.failureMsg;
						transactions.ResetChangesFlags();
						transactionsRecords.Add(transactions);
					}
					reader.Close();
					if (transactionsRecords.Count == 0)
					    transactions = null;
					return true;
				}
				catch (Exception ex)
				{ if (debugMode) MessageBox.Show(ex.Message);
				    if (debugExceptionsMode) throw ex;
				    return false; }
			}
        }
		#endregion
		}
	}
