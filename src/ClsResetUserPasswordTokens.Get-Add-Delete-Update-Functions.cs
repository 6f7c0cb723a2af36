	public static partial class ClsFenmevik
	{
		/// <summary>
		/// Summary description for clsResetUserPasswordTokens.
		/// </summary>
		public partial class ClsResetUserPasswordTokens
		{
			/// <summary>
			/// Replication of this table's commands runs only when both this flag and
			/// ClsFenmevik.replicationActive are true, so either one can switch it off; being
			/// static, it applies to every ClsResetUserPasswordTokens instance at once.
			/// </summary>
			public static bool replicationActive = true;
			/// <summary>
			/// Loads every row of the table into a new list of fresh ClsResetUserPasswordTokens
			/// objects. It returns true even when the table is empty, leaving an empty list, and
			/// returns false only after an exception that was not rethrown.
			/// </summary>
			public bool GetAll(out System.Collections.ArrayList ResetUserPasswordTokensRecords)
			{
				// The list is created before the try block, so the out parameter is always
				// assigned, even on failure.
				ResetUserPasswordTokensRecords = new System.Collections.ArrayList();
				ClsResetUserPasswordTokens temp;
				string SQLCommand = "SELECT * FROM [ResetUserPasswordTokens]";
				System.Data.SqlClient.SqlDataReader dr;
				try
				{
					// A failed read is turned into an exception, so it goes through the same debug
					// handling as any other error below.
					if (!sqlEngine.ReadData(SQLCommand, out dr))
						throw (new System.Exception("Error in Get function"));
					while (dr.Read())
					{
						// A new object per row keeps each list entry independent, because the
						// reader's current row changes on every loop.
						temp = new ClsResetUserPasswordTokens();
						// Each column is mapped the same way: a database NULL becomes the field's
						// default (0 for the numbers, null for the token and status, DateTime's
						// default value for the date); otherwise the value is turned to text and
						// converted back to the field's type.
						if (!(System.Convert.IsDBNull(dr["rupt_user_identity"])))
						{
							temp.rupt_user_identity = System.Convert.ToInt64(dr["rupt_user_identity"].ToString());
						}
						else
							temp.rupt_user_identity = 0;
						// Copying the loaded value into oldData makes the snapshot match the
						// database row, so later change tracking starts from what was read.
						temp.oldData.rupt_user_identity = temp.rupt_user_identity;
						if (!(System.Convert.IsDBNull(dr["rupt_w_user_id"])))
						{
							temp.rupt_w_user_id = System.Convert.ToInt64(dr["rupt_w_user_id"].ToString());
						}
						else
							temp.rupt_w_user_id = 0;
						temp.oldData.rupt_w_user_id = temp.rupt_w_user_id;
						if (!(System.Convert.IsDBNull(dr["rupt_token"])))
						{
							temp.rupt_token = System.Convert.ToString(dr["rupt_token"].ToString());
						}
						else
							temp.rupt_token = null;
						temp.oldData.rupt_token = temp.rupt_token;
						// DateTime is a value type, so a NULL date cannot stay null here and is
						// stored as the default DateTime instead.
						if (!(System.Convert.IsDBNull(dr["rupt_date"])))
						{
							temp.rupt_date = System.Convert.ToDateTime(dr["rupt_date"].ToString());
						}
						else
							temp.rupt_date = new System.DateTime();
						temp.oldData.rupt_date = temp.rupt_date;
						// status is the only nullable numeric column, so a NULL there stays null
						// rather than becoming 0.
						if (!(System.Convert.IsDBNull(dr["status"])))
						{
							temp.status = System.Convert.ToByte(dr["status"].ToString());
						}
						else
							temp.status = null;
						temp.oldData.status = temp.status;
						// The property setters may have raised change flags while the row was
						// being copied in; clearing them marks the freshly loaded object as
						// unchanged, so a following Update sends nothing.
						temp.ResetChangesFlags();
						ResetUserPasswordTokensRecords.Add(temp);
					}
					// The reader is closed only on the success path, after every row has been
					// consumed.
					dr.Close();
					if (ResetUserPasswordTokensRecords.Count == 0)
						temp = null;
					return true;
				}
				catch (System.Exception e)
				{
					// In debugMode the error is shown in a message box, and in debugExceptionsMode
					// it is rethrown; with both off, the error is swallowed and the method falls
					// through to return false.
					if (debugMode) System.Windows.Forms.MessageBox.Show(e.Message);
					if (debugExceptionsMode) throw e;
				}
				return false;
			}

			/// <summary>
			/// Class' Get Nect method
			/// </summary>
			/// <param name="colName">Order by column name</param>
			/// <param name="cmpValue">Name of the starting column </param>
			/// <param name="nextRecord">Next ClsResetUserPasswordTokens class object</param>
			public bool GetNext(string colName, string cmpValue, out ClsResetUserPasswordTokens nextRecord)
			{
				// Quotes inside cmpValue are doubled and a null cmpValue becomes an empty literal.
				// For colName "rupt_token" and cmpValue "ab'c", the condition becomes
				// rupt_token>'ab''c' ORDER BY rupt_token, so the first row GetRecord returns is
				// the nearest one above cmpValue.
				return GetRecord(colName + ">'" + (cmpValue ?? "").Replace("'", "''") + "' ORDER BY " + colName, out nextRecord);
			}

			/// <summary>
			/// Overloaded Class' Get Nect method
			/// </summary>
			/// <param name="colName">Order by column name</param>
			/// <param name="cmpValue">Name of the starting column </param>
			/// <param name="sqlCondition">SQL condition for WHERE clause</param>
			/// <param name="nextRecord">Next ClsResetUserPasswordTokens class object</param>
			public bool GetNext(string colName, string cmpValue, string sqlCondition, out ClsResetUserPasswordTokens nextRecord)
			{
				// Same as the overload above, but sqlCondition is ANDed in before the ORDER BY. It
				// must therefore be a complete boolean expression, or the resulting SQL is
				// malformed.
				return GetRecord(colName + ">'" + (cmpValue ?? "").Replace("'", "''") + "' AND " + sqlCondition + " ORDER BY " + colName, out nextRecord);
			}

			/// <summary>
			/// Class' Get previuous function
			/// </summary>
			/// <param name="colName">Order by column name</param>
			/// <param name="cmpValue">Name of the starting column </param>
			/// <param name="prevRecord">Previous ClsResetUserPasswordTokens object</param>
			public bool GetPrevious(string colName, string cmpValue, out ClsResetUserPasswordTokens prevRecord)
			{
				// The comparison uses less-than and a descending order, so the first row returned
				// is the nearest one below cmpValue.
				return GetRecord(colName + "<'" + (cmpValue ?? "").Replace("'", "''") + "' ORDER BY " + colName + " DESC", out prevRecord);
			}

			/// <summary>
			/// Class' overload Get previuous function
			/// </summary>
			/// <param name="colName">Order by column name</param>
			/// <param name="cmpValue">Name of the starting column </param>
			/// <param name="sqlCondition">SQL condition for WHERE clause</param>
			/// <param name="prevRecord">Previous ClsResetUserPasswordTokens object</param>
			public bool GetPrevious(string colName, string cmpValue, string sqlCondition, out ClsResetUserPasswordTokens prevRecord)
			{
				// Same as GetPrevious above, with sqlCondition joined by AND ahead of the
				// descending ORDER BY.
				return GetRecord(colName + "<'" + (cmpValue ?? "").Replace("'", "''") + "' AND " + sqlCondition + " ORDER BY " + colName + " DESC", out prevRecord);
			}

			/// <summary>
			/// Class' Get first function
			/// </summary>
			/// <param name="colName">Order by column name</param>
			/// <param name="firstRecord">GetFirst ClsResetUserPasswordTokens object</param>
			public bool GetFirst(string colName, out ClsResetUserPasswordTokens firstRecord)
			{
				// firstRecord is set to null first, so the out parameter is assigned even when the
				// read fails and false is returned.
				firstRecord = null;
				System.Data.SqlClient.SqlDataReader dr;
				// Unlike the list loaders, a failed read here simply returns false rather than
				// going through the debug handling.
				if (!sqlEngine.ReadData("SELECT * FROM [ResetUserPasswordTokens] ORDER BY " + colName, out dr))
					return false;
				else
				{
					// GetRecord takes only the first row of the already ordered reader. There is
					// no try block here, so the exception thrown on its failure propagates to the
					// caller and leaves the reader unclosed.
					if (!GetRecord(dr, out firstRecord))
						throw (new System.Exception("Error in Get function"));
					dr.Close();
					return true;
				}
			}

			/// <summary>
			/// Class' Get first function
			/// </summary>
			/// <param name="colName">Order by column name</param>
			/// <param name="sqlCondition">SQL condition for WHERE clause</param>
			/// <param name="firstRecord">GetFirst ClsResetUserPasswordTokens object</param>
			public bool GetFirst(string colName, string sqlCondition, out ClsResetUserPasswordTokens firstRecord)
			{
				firstRecord = null;
				System.Data.SqlClient.SqlDataReader dr;
				// sqlCondition is placed directly after WHERE, so it must be a complete boolean
				// expression.
				if (!sqlEngine.ReadData("SELECT * FROM [ResetUserPasswordTokens] WHERE " + sqlCondition + " ORDER BY " + colName, out dr))
					return false;
				else
				{
					if (!GetRecord(dr, out firstRecord))
						throw (new System.Exception("Error in Get function"));
					dr.Close();
					return true;
				}
			}

			/// <summary>
			/// Class' Get last function
			/// </summary>
			/// <param name="colName">Order by column name</param>
			/// <param name="lastRecord">Last ClsResetUserPasswordTokens object</param>
			public bool GetLast(string colName, out ClsResetUserPasswordTokens lastRecord)
			{
				lastRecord = null;
				System.Data.SqlClient.SqlDataReader dr;
				// Sorting descending and taking the first row yields the row with the largest
				// colName value.
				if (!sqlEngine.ReadData("SELECT * FROM [ResetUserPasswordTokens] ORDER BY " + colName + " DESC", out dr))
					return false;
				else
				{
					if (!GetRecord(dr, out lastRecord))
						throw (new System.Exception("Error in Get function"));
					dr.Close();
					return true;
				}
			}

			/// <summary>
			/// Class' Get last function
			/// </summary>
			/// <param name="colName">Order by column name</param>
			/// <param name="sqlCondition">SQL condition for WHERE clause</param>
			/// <param name="lastRecord">Last ClsResetUserPasswordTokens object</param>
			public bool GetLast(string colName, string sqlCondition, out ClsResetUserPasswordTokens lastRecord)
			{
				lastRecord = null;
				System.Data.SqlClient.SqlDataReader dr;
				// Same as GetLast above, with sqlCondition restricting the rows before the
				// descending sort.
				if (!sqlEngine.ReadData("SELECT * FROM [ResetUserPasswordTokens] WHERE " + sqlCondition + " ORDER BY " + colName + " DESC", out dr))
					return false;
				else
				{
					if (!GetRecord(dr, out lastRecord))
						throw (new System.Exception("Error in Get function"));
					dr.Close();
					return true;
				}
			}
			/// <summary>
			/// The snapshot of field values as they were last read from or written to the database.
			/// The load methods, Add, AddSqlCommands, Update and UpdateSqlCommands refresh it after
			/// they finish.
			/// </summary>
			[System.Serializable]
			private class OldData
			{
				public System.Int64 rupt_user_identity = 0;
				public System.Int64 rupt_w_user_id = 0;
				/// <summary>
				/// rupt_token has no initializer, so a new snapshot starts with a null token.
				/// </summary>
				public System.String rupt_token; 
				public System.DateTime rupt_date = new System.DateTime();
				public System.Byte? status = null;
				public OldData()
				{
				}
			}
			public bool Add()
			{
				string tempSQLCommand;
				string tempColNames = "";
				string tempColValues = "";
				System.Collections.ArrayList tempParameters = new System.Collections.ArrayList();
				try
				{
					// Every value is written as an N'…' string literal, whatever its type. For
					// example, with rupt_w_user_id 42 and status 3 changed, the command becomes
					// INSERT INTO [ResetUserPasswordTokens] (rupt_w_user_id,status) VALUES
					// (N'42',N'3') select @@identity.
					if (rupt_w_user_id_changed)
					{
						tempColNames = tempColNames + "rupt_w_user_id,";
						tempColValues = tempColValues + "N'" + this.rupt_w_user_id + "',";
					}
					if (rupt_token_changed)
					{
						tempColNames = tempColNames + "rupt_token,";
						// Single quotes in the token are doubled so the literal stays closed, and
						// a null token is written as an empty literal.
						tempColValues = tempColValues + "N'" + (this.rupt_token ?? "").Replace("'", "''") + "',";
					}
					if (rupt_date_changed)
					{
						tempColNames = tempColNames + "rupt_date,";
						// The date is formatted with the invariant culture, as year-month-day, a
						// literal T, then the time with milliseconds. This keeps the text the same
						// regardless of the machine's regional settings.
						tempColValues = tempColValues + "N'" + this.rupt_date.ToString("yyyy-MM-dd'T'HH:mm:ss.fff", System.Globalization.CultureInfo.InvariantCulture) + "',";
					}
					if (status_changed)
					{
						tempColNames = tempColNames + "status,";
						tempColValues = tempColValues + "N'" + this.status + "',";
					}
					// When nothing has changed, no row is inserted and the method still reports
					// success; rupt_user_identity keeps its current value.
					if (tempColNames == "")
						return true;
					// Each piece added above ends with a comma, so dropping the last character
					// removes exactly the trailing one from both lists.
					tempColNames = tempColNames.Substring(0, tempColNames.Length - 1);
					tempColValues = tempColValues.Substring(0, tempColValues.Length - 1);
					// The appended select @@identity makes the same batch return the identity
					// value of the new row, which ExecuteScalar reads below.
					tempSQLCommand = "INSERT INTO [ResetUserPasswordTokens] (" + tempColNames + ") VALUES (" + tempColValues + ") select @@identity";
					// No entries are ever added to tempParameters in this method, so the
					// ExecuteScalar branch is the one that runs.
					if (tempParameters.Count == 0)
					{
						this.rupt_user_identity = System.Int64.Parse((sqlEngine.ExecuteScalar(tempSQLCommand)).ToString());
						// An identity of zero or less is treated as a failed insert.
						if (this.rupt_user_identity <= 0)
							throw (new System.Exception("Error in Add function, can not execute sql statement"));
					}
					else
						if (!sqlEngine.NonQueryCommand(tempSQLCommand, tempParameters))
						throw (new System.Exception("Error in Add function, can not execute sql statement"));
					// The snapshot and flags are updated only after the insert succeeds, so a
					// failed insert leaves the object marked as changed and ready to retry.
					this.oldData.rupt_user_identity = this.rupt_user_identity;
					this.oldData.rupt_w_user_id = this.rupt_w_user_id;
					this.oldData.rupt_token = this.rupt_token;
					this.oldData.rupt_date = this.rupt_date;
					this.oldData.status = this.status;
					this.ResetChangesFlags();
					// Replication comes last, so only a command that succeeded locally is
					// replicated, and it is replicated with its identical SQL text.
					if (ClsFenmevik.replicationActive)
						if (replicationActive)
							if (tempParameters.Count == 0)
								Replicate(tempSQLCommand);
							else
								Replicate(tempSQLCommand, tempParameters);
					// Reading the newest id back is needed only on the parameterised path, because
					// the scalar path already took the id from @@identity.
					if (tempParameters.Count != 0 && !sqlEngine.GetTopRecordID("[ResetUserPasswordTokens]", "rupt_user_identity", ref df_rupt_user_identity))
						throw (new System.Exception("Error in Add function, can't read id"));
					return true;
				}
				catch (System.Exception e)
				{
					if (debugMode) System.Windows.Forms.MessageBox.Show(e.Message);
					if (debugExceptionsMode) throw e;
				}
				return false;
			}
			/// <summary>
			/// Instead of executing the insert, this appends it to the caller's batch: the command
			/// goes into transactions, and its parameter list goes into parameters at the same
			/// index.
			/// </summary>
			public bool AddSqlCommands(ref System.Collections.ArrayList transactions, ref System.Collections.ArrayList parameters)
			{
				string tempSQLCommand;
				string tempColNames = "";
				string tempColValues = "";
				System.Collections.ArrayList tempParameters = new System.Collections.ArrayList();
				try
				{
					if (rupt_w_user_id_changed)
					{
						tempColNames = tempColNames + "rupt_w_user_id,";
						tempColValues = tempColValues + "N'" + this.rupt_w_user_id + "',";
					}
					if (rupt_token_changed)
					{
						tempColNames = tempColNames + "rupt_token,";
						tempColValues = tempColValues + "N'" + (this.rupt_token ?? "").Replace("'", "''") + "',";
					}
					if (rupt_date_changed)
					{
						tempColNames = tempColNames + "rupt_date,";
						tempColValues = tempColValues + "N'" + this.rupt_date.ToString("yyyy-MM-dd'T'HH:mm:ss.fff", System.Globalization.CultureInfo.InvariantCulture) + "',";
					}
					if (status_changed)
					{
						tempColNames = tempColNames + "status,";
						tempColValues = tempColValues + "N'" + this.status + "',";
					}
					if (tempColNames == "")
						return true;
					tempColNames = tempColNames.Substring(0, tempColNames.Length - 1);
					tempColValues = tempColValues.Substring(0, tempColValues.Length - 1);
					// There is no select @@identity here, so rupt_user_identity is not updated
					// when the queued batch later runs.
					tempSQLCommand = "INSERT INTO [ResetUserPasswordTokens] (" + tempColNames + ") VALUES (" + tempColValues + ")";
					// The two lists must grow together, one parameter list per command, so that
					// each index pairs a command with its parameters.
					transactions.Add(tempSQLCommand);
					parameters.Add(tempParameters);
					// The snapshot is taken and the flags are cleared when the command is queued,
					// not when the batch runs. If the batch later fails, the object still looks
					// saved until it is reloaded.
					this.oldData.rupt_user_identity = this.rupt_user_identity;
					this.oldData.rupt_w_user_id = this.rupt_w_user_id;
					this.oldData.rupt_token = this.rupt_token;
					this.oldData.rupt_date = this.rupt_date;
					this.oldData.status = this.status;
					this.ResetChangesFlags();
					// Replication commands are appended to the same two lists right after the
					// insert, so they run in the same batch.
					if (ClsFenmevik.replicationActive)
						if (replicationActive)
							if (tempParameters.Count == 0)
								ReplicateSqlCommands(tempSQLCommand, ref transactions, ref parameters);
							else
								ReplicateSqlCommands(tempSQLCommand, tempParameters, ref transactions, ref parameters);
					return true;
				}
				catch (System.Exception e)
				{
					if (debugMode) System.Windows.Forms.MessageBox.Show(e.Message);
					if (debugExceptionsMode) throw e;
				}
				return false;
			}

			/// <summary>
			/// Deletes the row whose rupt_user_identity matches this object. The oldData snapshot
			/// is left as it is; only the change flags are cleared.
			/// </summary>
			public bool Delete()
			{
				string tempSQLCommand = "DELETE FROM [ResetUserPasswordTokens] WHERE rupt_user_identity='" + this.rupt_user_identity + "' AND ";
				// Cutting the last five characters removes the trailing " AND ". For identity 17,
				// the command becomes DELETE FROM [ResetUserPasswordTokens] WHERE
				// rupt_user_identity='17'.
				tempSQLCommand = tempSQLCommand.Substring(0, tempSQLCommand.Length - 5);
				try
				{
					if (!sqlEngine.NonQueryCommand(tempSQLCommand))
						throw (new System.Exception("Error in Delete function"));
					// Flags are cleared and replication runs only after the delete has succeeded
					// locally.
					ResetChangesFlags();
					if (ClsFenmevik.replicationActive)
						if (replicationActive)
							Replicate(tempSQLCommand);
					return true;
				}
				catch (System.Exception e)
				{
					if (debugMode) System.Windows.Forms.MessageBox.Show(e.Message);
					if (debugExceptionsMode) throw e;
				}
				return false;
			}

			/// <summary>
			/// Queues the same DELETE as Delete into the caller's batch without executing it, and
			/// leaves the change flags untouched.
			/// </summary>
			public bool DeleteSqlCommands(ref System.Collections.ArrayList transactions, ref System.Collections.ArrayList parameters)
			{
				string tempSQLCommand = "DELETE FROM [ResetUserPasswordTokens] WHERE rupt_user_identity='" + this.rupt_user_identity + "' AND ";
				tempSQLCommand = tempSQLCommand.Substring(0, tempSQLCommand.Length - 5);
				try
				{
					transactions.Add(tempSQLCommand);
					// An empty parameter list is added so that transactions and parameters stay
					// aligned index for index.
					parameters.Add(new System.Collections.ArrayList());
					if (ClsFenmevik.replicationActive)
						if (replicationActive)
							ReplicateSqlCommands(tempSQLCommand, ref transactions, ref parameters);

					return true;
				}
				catch (System.Exception e)
				{
					if (debugMode) System.Windows.Forms.MessageBox.Show(e.Message);
					if (debugExceptionsMode) throw e;
				}
				return false;
			}

			/// <summary>
			/// Updates only the columns whose change flags are set and identifies the row by the
			/// key held in df_rupt_user_identity. The key column itself is never placed in SET.
			/// </summary>
			public bool Update()
			{
				string tempSQLCommand = "UPDATE [ResetUserPasswordTokens] SET ";
				System.Collections.ArrayList tempParameters = new System.Collections.ArrayList();
				try
				{
					string tempColsAndValues = "";
					// Each changed column adds a "name=value," piece, with a null backing field
					// written as SQL null. The values are read from the df_ backing fields.
					if (rupt_w_user_id_changed)
					{
						if (df_rupt_w_user_id == null)
						{
							tempColsAndValues = tempColsAndValues + "rupt_w_user_id=null,";
						}
						else
							tempColsAndValues = tempColsAndValues + "rupt_w_user_id=N'" + df_rupt_w_user_id + "',";
					}
					if (rupt_token_changed)
					{
						if (df_rupt_token == null)
						{
							tempColsAndValues = tempColsAndValues + "rupt_token=null,";
						}
						else
							tempColsAndValues = tempColsAndValues + "rupt_token=N'" + df_rupt_token.Replace("'", "''") + "',";
					}
					// The null check uses df_rupt_date, but the formatted value comes from the
					// rupt_date property, using the same invariant date format as Add.
					if (rupt_date_changed)
					{
						if (df_rupt_date == null)
						{
							tempColsAndValues = tempColsAndValues + "rupt_date=null,";
						}
						else
							tempColsAndValues = tempColsAndValues + "rupt_date=N'" + this.rupt_date.ToString("yyyy-MM-dd'T'HH:mm:ss.fff", System.Globalization.CultureInfo.InvariantCulture) + "',";
					}
					if (status_changed)
					{
						if (df_status == null)
						{
							tempColsAndValues = tempColsAndValues + "status=null,";
						}
						else
							tempColsAndValues = tempColsAndValues + "status=N'" + df_status + "',";
					}
					// With no changed columns, no command is sent and true is returned, leaving
					// the flags and snapshot as they were.
					if (tempColsAndValues == "")
						return true;
					tempSQLCommand = tempSQLCommand + tempColsAndValues;
					// Every piece ends with a comma, so whenever columns were added this check
					// succeeds and the final comma is removed.
					if (tempSQLCommand[tempSQLCommand.Length - 1] == ',')
						tempSQLCommand = tempSQLCommand.Substring(0, tempSQLCommand.Length - 1);
					string tempConstrains = " WHERE ";
					// For key 17 with only status changed to 2, the full command becomes UPDATE
					// [ResetUserPasswordTokens] SET status=N'2' WHERE rupt_user_identity='17'.
					tempConstrains = tempConstrains + "rupt_user_identity='" + df_rupt_user_identity + "' AND ";
					tempConstrains = tempConstrains.Substring(0, tempConstrains.Length - 5);
					tempSQLCommand = tempSQLCommand + tempConstrains;
					// tempParameters stays empty in this method, so the plain NonQueryCommand call
					// is the one taken.
					if (tempParameters.Count == 0)
					{
						if (!sqlEngine.NonQueryCommand(tempSQLCommand))
							throw (new System.Exception("Error in Update function"));
					}
					else
						if (!sqlEngine.NonQueryCommand(tempSQLCommand, tempParameters))
						throw (new System.Exception("Error in Update function"));
					// Once the update succeeds, the snapshot is brought in line with the saved
					// values and the flags are cleared, so a second Update without further changes
					// sends nothing.
					this.oldData.rupt_user_identity = this.rupt_user_identity;
					this.oldData.rupt_w_user_id = this.rupt_w_user_id;
					this.oldData.rupt_token = this.rupt_token;
					this.oldData.rupt_date = this.rupt_date;
					this.oldData.status = this.status;
					this.ResetChangesFlags();
					// As with Add, the exact command text is replicated only after it has
					// succeeded locally.
					if (ClsFenmevik.replicationActive)
						if (replicationActive)
							if (tempParameters.Count == 0)
								Replicate(tempSQLCommand);
							else
								Replicate(tempSQLCommand, tempParameters);
					return true;
				}
				catch (System.Exception e)
				{
					if (debugMode) System.Windows.Forms.MessageBox.Show(e.Message);
					if (debugExceptionsMode) throw e;
				}
				return false;
			}

			/// <summary>
			/// Builds the same UPDATE as Update but appends it to the caller's batch instead of
			/// executing it.
			/// </summary>
			public bool UpdateSqlCommands(ref System.Collections.ArrayList transactions, ref System.Collections.ArrayList parameters)
			{
				string tempSQLCommand = "UPDATE [ResetUserPasswordTokens] SET ";
				System.Collections.ArrayList tempParameters = new System.Collections.ArrayList();
				try
				{
					string tempColsAndValues = "";
					if (rupt_w_user_id_changed)
					{
						if (df_rupt_w_user_id == null)
						{
							tempColsAndValues = tempColsAndValues + "rupt_w_user_id=null,";
						}
						else
							tempColsAndValues = tempColsAndValues + "rupt_w_user_id=N'" + df_rupt_w_user_id + "',";
					}
					if (rupt_token_changed)
					{
						if (df_rupt_token == null)
						{
							tempColsAndValues = tempColsAndValues + "rupt_token=null,";
						}
						else
							tempColsAndValues = tempColsAndValues + "rupt_token=N'" + df_rupt_token.Replace("'", "''") + "',";
					}
					if (rupt_date_changed)
					{
						if (df_rupt_date == null)
						{
							tempColsAndValues = tempColsAndValues + "rupt_date=null,";
						}
						else
							tempColsAndValues = tempColsAndValues + "rupt_date=N'" + this.rupt_date.ToString("yyyy-MM-dd'T'HH:mm:ss.fff", System.Globalization.CultureInfo.InvariantCulture) + "',";
					}
					if (status_changed)
					{
						if (df_status == null)
						{
							tempColsAndValues = tempColsAndValues + "status=null,";
						}
						else
							tempColsAndValues = tempColsAndValues + "status=N'" + df_status + "',";
					}
					if (tempColsAndValues == "")
						return true;
					tempSQLCommand = tempSQLCommand + tempColsAndValues;
					if (tempSQLCommand[tempSQLCommand.Length - 1] == ',')
						tempSQLCommand = tempSQLCommand.Substring(0, tempSQLCommand.Length - 1);
					string tempConstrains = " WHERE ";
					tempConstrains = tempConstrains + "rupt_user_identity='" + df_rupt_user_identity + "' AND ";
					tempConstrains = tempConstrains.Substring(0, tempConstrains.Length - 5);
					tempSQLCommand = tempSQLCommand + tempConstrains;
					// The command and its parameter list are added together to keep the two batch
					// lists aligned.
					transactions.Add(tempSQLCommand);
					parameters.Add(tempParameters);
					// The snapshot and flags are reset at queue time, before the batch has
					// actually been run.
					this.oldData.rupt_user_identity = this.rupt_user_identity;
					this.oldData.rupt_w_user_id = this.rupt_w_user_id;
					this.oldData.rupt_token = this.rupt_token;
					this.oldData.rupt_date = this.rupt_date;
					this.oldData.status = this.status;
					this.ResetChangesFlags();
					if (ClsFenmevik.replicationActive)
						if (replicationActive)
							if (tempParameters.Count == 0)
								ReplicateSqlCommands(tempSQLCommand, ref transactions, ref parameters);
							else
								ReplicateSqlCommands(tempSQLCommand, tempParameters, ref transactions, ref parameters);
					return true;
				}
				catch (System.Exception e)
				{
					if (debugMode) System.Windows.Forms.MessageBox.Show(e.Message);
					if (debugExceptionsMode) throw e;
				}
				return false;
			}

			/// <summary>
			/// Static counterparts of the loaders. Because the class is static and nested, the
			/// sqlEngine, debugMode and connectionString it uses must be static members of an
			/// enclosing type, shared with the instance methods.
			/// </summary>
			public static class Functions
			{
				/// <summary>
				/// GetRecord static class method
				/// </summary>
				/// <param name="condition">Condition string</param>
				/// <param name="ResetUserPasswordTokens">Selected ClsResetUserPasswordTokens object</param>
				public static bool GetRecord(string condition, out ClsResetUserPasswordTokens ResetUserPasswordTokens)
				{
					// A fresh object is created up front and later replaced with null when no row
					// matches, so the caller can tell "not found" (true with null) from "error"
					// (false with null).
					ResetUserPasswordTokens = new ClsResetUserPasswordTokens();
					string SQLCommand = "SELECT * FROM [ResetUserPasswordTokens]";
					// condition is placed directly after WHERE, so it must be a non-empty boolean
					// expression.
					SQLCommand += " WHERE " + condition;
					GenericDBEngine.SqlEngine sqlEngine;
					System.Data.SqlClient.SqlDataReader dr;
					try
					{
						// This method opens its own SqlEngine on connectionString instead of using
						// the shared sqlEngine that the other loaders use.
						sqlEngine = new GenericDBEngine.SqlEngine(connectionString);
						if (!sqlEngine.ReadData(SQLCommand, out dr))
							throw (new System.Exception("Error in Get function"));
						// Only the first matching row is read; any further matches are ignored.
						if (dr.Read())
						{
							if (!(System.Convert.IsDBNull(dr["rupt_user_identity"])))
							{
								ResetUserPasswordTokens.rupt_user_identity = System.Convert.ToInt64(dr["rupt_user_identity"].ToString());
							}
							else
								ResetUserPasswordTokens.rupt_user_identity = 0;
							ResetUserPasswordTokens.oldData.rupt_user_identity = ResetUserPasswordTokens.rupt_user_identity;
							if (!(System.Convert.IsDBNull(dr["rupt_w_user_id"])))
							{
								ResetUserPasswordTokens.rupt_w_user_id = System.Convert.ToInt64(dr["rupt_w_user_id"].ToString());
							}
							else
								ResetUserPasswordTokens.rupt_w_user_id = 0;
							ResetUserPasswordTokens.oldData.rupt_w_user_id = ResetUserPasswordTokens.rupt_w_user_id;
							if (!(System.Convert.IsDBNull(dr["rupt_token"])))
							{
								ResetUserPasswordTokens.rupt_token = System.Convert.ToString(dr["rupt_token"].ToString());
							}
							else
								ResetUserPasswordTokens.rupt_token = null;
							ResetUserPasswordTokens.oldData.rupt_token = ResetUserPasswordTokens.rupt_token;
							if (!(System.Convert.IsDBNull(dr["rupt_date"])))
							{
								ResetUserPasswordTokens.rupt_date = System.Convert.ToDateTime(dr["rupt_date"].ToString());
							}
							else
								ResetUserPasswordTokens.rupt_date = new System.DateTime();
							ResetUserPasswordTokens.oldData.rupt_date = ResetUserPasswordTokens.rupt_date;
							if (!(System.Convert.IsDBNull(dr["status"])))
							{
								ResetUserPasswordTokens.status = System.Convert.ToByte(dr["status"].ToString());
							}
							else
								ResetUserPasswordTokens.status = null;
							ResetUserPasswordTokens.oldData.status = ResetUserPasswordTokens.status;
							// Clearing the flags after the copy marks the loaded record as
							// unchanged.
							ResetUserPasswordTokens.ResetChangesFlags();
						}
						else
							ResetUserPasswordTokens = null;
						dr.Close();
						return true;
					}
					catch (System.Exception e)
					{
						if (debugMode) System.Windows.Forms.MessageBox.Show(e.Message);
						if (debugExceptionsMode) throw e;
					}
					// On a swallowed error the out value is replaced with null, so a partly filled
					// object is never handed back.
					ResetUserPasswordTokens = null;
					return false;
				}

				/// <summary>
				/// GetRecords static class method
				/// </summary>
				/// <param name="condition">Condition string</param>
				/// <param name="ResetUserPasswordTokensRecords">Selected ClsResetUserPasswordTokens Arraylist</param>
				public static bool GetRecords(string condition, out System.Collections.ArrayList ResetUserPasswordTokensRecords)
				{
					// Returns every row matching condition as ClsResetUserPasswordTokens objects;
					// callers must cast the ArrayList items back to that type.
					ResetUserPasswordTokensRecords = new System.Collections.ArrayList();
					ClsResetUserPasswordTokens ResetUserPasswordTokens;
					string SQLCommand = "SELECT * FROM [ResetUserPasswordTokens]";
					SQLCommand += " WHERE " + condition;
					System.Data.SqlClient.SqlDataReader dr;
					try
					{
						if (!sqlEngine.ReadData(SQLCommand, out dr))
							throw (new System.Exception("Error in Get function"));
						// Each row gets a new object, mapped with the same NULL defaults and
						// snapshot copy as the instance GetAll.
						while (dr.Read())
						{
							ResetUserPasswordTokens = new ClsResetUserPasswordTokens();
							if (!(System.Convert.IsDBNull(dr["rupt_user_identity"])))
							{
								ResetUserPasswordTokens.rupt_user_identity = System.Convert.ToInt64(dr["rupt_user_identity"].ToString());
							}
							else
								ResetUserPasswordTokens.rupt_user_identity = 0;
							ResetUserPasswordTokens.oldData.rupt_user_identity = ResetUserPasswordTokens.rupt_user_identity;
							if (!(System.Convert.IsDBNull(dr["rupt_w_user_id"])))
							{
								ResetUserPasswordTokens.rupt_w_user_id = System.Convert.ToInt64(dr["rupt_w_user_id"].ToString());
							}
							else
								ResetUserPasswordTokens.rupt_w_user_id = 0;
							ResetUserPasswordTokens.oldData.rupt_w_user_id = ResetUserPasswordTokens.rupt_w_user_id;
							if (!(System.Convert.IsDBNull(dr["rupt_token"])))
							{
								ResetUserPasswordTokens.rupt_token = System.Convert.ToString(dr["rupt_token"].ToString());
							}
							else
								ResetUserPasswordTokens.rupt_token = null;
							ResetUserPasswordTokens.oldData.rupt_token = ResetUserPasswordTokens.rupt_token;
							if (!(System.Convert.IsDBNull(dr["rupt_date"])))
							{
								ResetUserPasswordTokens.rupt_date = System.Convert.ToDateTime(dr["rupt_date"].ToString());
							}
							else
								ResetUserPasswordTokens.rupt_date = new System.DateTime();
							ResetUserPasswordTokens.oldData.rupt_date = ResetUserPasswordTokens.rupt_date;
							if (!(System.Convert.IsDBNull(dr["status"])))
							{
								ResetUserPasswordTokens.status = System.Convert.ToByte(dr["status"].ToString());
							}
							else
								ResetUserPasswordTokens.status = null;
							ResetUserPasswordTokens.oldData.status = ResetUserPasswordTokens.status;
							ResetUserPasswordTokens.ResetChangesFlags();
							ResetUserPasswordTokensRecords.Add(ResetUserPasswordTokens);
						}
						dr.Close();
						// A condition that matches nothing still returns true, with an empty list.
						return true;
					}
					catch (System.Exception e)
					{
						if (debugMode) System.Windows.Forms.MessageBox.Show(e.Message);
						if (debugExceptionsMode) throw e;
					}
					return false;
				}

				/// <summary>
				/// GetAll static class method
				/// </summary>
				/// <param name="ResetUserPasswordTokensRecords">Selected ClsResetUserPasswordTokens Arraylist</param>
				public static bool GetAll(out System.Collections.ArrayList ResetUserPasswordTokensRecords)
				{
					// Same result as the instance GetAll, but callable without creating an object
					// first.
					ResetUserPasswordTokensRecords = new System.Collections.ArrayList();
					ClsResetUserPasswordTokens ResetUserPasswordTokens;
					string SQLCommand = "SELECT * FROM [ResetUserPasswordTokens]";
					System.Data.SqlClient.SqlDataReader dr;
					try
					{
						if (!sqlEngine.ReadData(SQLCommand, out dr))
							throw (new System.Exception("Error in Get function"));
						while (dr.Read())
						{
							ResetUserPasswordTokens = new ClsResetUserPasswordTokens();
							if (!(System.Convert.IsDBNull(dr["rupt_user_identity"])))
							{
								ResetUserPasswordTokens.rupt_user_identity = System.Convert.ToInt64(dr["rupt_user_identity"].ToString());
							}
							else
								ResetUserPasswordTokens.rupt_user_identity = 0;
							ResetUserPasswordTokens.oldData.rupt_user_identity = ResetUserPasswordTokens.rupt_user_identity;
							if (!(System.Convert.IsDBNull(dr["rupt_w_user_id"])))
							{
								ResetUserPasswordTokens.rupt_w_user_id = System.Convert.ToInt64(dr["rupt_w_user_id"].ToString());
							}
							else
								ResetUserPasswordTokens.rupt_w_user_id = 0;
							ResetUserPasswordTokens.oldData.rupt_w_user_id = ResetUserPasswordTokens.rupt_w_user_id;
							if (!(System.Convert.IsDBNull(dr["rupt_token"])))
							{
								ResetUserPasswordTokens.rupt_token = System.Convert.ToString(dr["rupt_token"].ToString());
							}
							else
								ResetUserPasswordTokens.rupt_token = null;
							ResetUserPasswordTokens.oldData.rupt_token = ResetUserPasswordTokens.rupt_token;
							if (!(System.Convert.IsDBNull(dr["rupt_date"])))
							{
								ResetUserPasswordTokens.rupt_date = System.Convert.ToDateTime(dr["rupt_date"].ToString());
							}
							else
								ResetUserPasswordTokens.rupt_date = new System.DateTime();
							ResetUserPasswordTokens.oldData.rupt_date = ResetUserPasswordTokens.rupt_date;
							if (!(System.Convert.IsDBNull(dr["status"])))
							{
								ResetUserPasswordTokens.status = System.Convert.ToByte(dr["status"].ToString());
							}
							else
								ResetUserPasswordTokens.status = null;
							ResetUserPasswordTokens.oldData.status = ResetUserPasswordTokens.status;
							ResetUserPasswordTokens.ResetChangesFlags();
							ResetUserPasswordTokensRecords.Add(ResetUserPasswordTokens);
						}
						// The reader is closed only after the loop has read every row.
						dr.Close();
						if (ResetUserPasswordTokensRecords.Count == 0)
							ResetUserPasswordTokens = null;
						return true;
					}
					catch (System.Exception e)
					{
						if (debugMode) System.Windows.Forms.MessageBox.Show(e.Message);
						if (debugExceptionsMode) throw e;
					}
					return false;
				}
			}
		}
	}
