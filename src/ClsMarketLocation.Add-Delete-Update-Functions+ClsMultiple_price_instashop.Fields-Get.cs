/*
 * Persists two tables through hand-built SQL text, with each object tracking which columns changed
 * since it was loaded or last saved. For MarketLocation, insert, update and delete either run at
 * once on the shared engine (Delete, Update) or are queued into the caller's paired transaction
 * and parameter lists (the *SqlCommands methods), and the nested static Functions class loads rows
 * back into objects. Only changed columns are written, after which oldData becomes the new
 * baseline and the change flags are cleared, so saving again without edits writes nothing.
 * Replication runs only when both the global and the per-class replicationActive switches are on.
 * For multiple_price_instashop, this part holds the backing fields, change-tracking properties, a
 * dependency check and the row loaders.
 */
using System;
using System.Data.SqlClient;
using System.Collections;
using GenericDBEngine;
using System.Windows.Forms;

#region ClsFenmevik

public static partial class ClsFenmevik
{
	#region MarketLocation

	public partial class ClsMarketLocation
	{
		/// <summary>
		/// Static, so it switches replication for every MarketLocation instance at once;
		/// replication only happens when this and ClsFenmevik.replicationActive are both true.
		/// </summary>
		public static bool replicationActive = true;

		#region Execute-related functions
		
		/// <summary>
		/// Nothing is executed here: the INSERT is appended to transactions and the caller runs the
		/// whole list later. Returns true also when nothing changed, and false only when an
		/// exception is swallowed.
		/// </summary>
		public bool AddSqlCommands(ref ArrayList transactions, ref ArrayList parameters)
		{
			try
			{
				string insertCommand = "";
				string fields = "";
                ArrayList commandParameters = new ArrayList();
				
				// Only columns whose change flag is set go into the statement; market_Location_id
				// is never included in the insert.
				if (market_location_changed)
				{
					fields += "market_location,";
					// Doubling each single quote keeps the text inside the N'...' literal, e.g.
					// O'Neil becomes N'O''Neil'.
					insertCommand = $"{insertCommand}N'{market_location?.Replace("'", "''")}',";

				}
				if (market_id_changed)
				{
					fields += "market_id,";
					insertCommand = $"{insertCommand}N'{market_id.ToString()}',";

				}
				if (market_status_changed)
				{
					fields += "market_status,";
                    insertCommand = $"{insertCommand}N'{market_status.ToString()}',";

				}
				// With no changed column there is no valid INSERT to build, so nothing is queued
				// and the call counts as success.
				if (fields == "")
					return true;			
				
				// Both lists end with a comma, so one character is trimmed from each, e.g.
				// "market_location,market_id," becomes "market_location,market_id".
				fields = fields.Substring(0, fields.Length - 1);
				insertCommand = insertCommand.Substring(0, insertCommand.Length - 1);

				// With market_location O'Neil and market_id 5 changed this gives INSERT INTO
				// [MarketLocation] (market_location,market_id) VALUES (N'O''Neil',N'5').
				insertCommand = $"INSERT INTO [MarketLocation] ({fields}) VALUES ({insertCommand})";
				transactions.Add(insertCommand);
                // A parameter list is added for every command so that entry i of parameters always
                // belongs to entry i of transactions.
                parameters.Add(commandParameters);
				
				// The queued values become the baseline before the command has actually run;
				// clearing the flags means a second call queues nothing until a property changes
				// again.
				oldData.market_Location_id = market_Location_id;
				oldData.market_location = market_location;
				oldData.market_id = market_id;
				oldData.market_status = market_status;
				ResetChangesFlags();
                
				// Replication commands are appended to the same two lists, so they come right
				// after the insert and run in the same batch.
				if (ClsFenmevik.replicationActive)
					if (replicationActive)
						if (commandParameters.Count == 0)
							ClsFenmevik.ReplicateSqlCommands(insertCommand, ref transactions, ref parameters);
						else
							ClsFenmevik.ReplicateSqlCommands(insertCommand, commandParameters, ref transactions, ref parameters);
                return true;
			}
			catch (Exception ex)
			{
				// Errors are handled in one way throughout: debugMode shows the message,
				// debugExceptionsMode rethrows, and otherwise execution falls through to return
				// false.
				if (debugMode)
				    MessageBox.Show(ex.Message);
			    if (debugExceptionsMode)
				    throw ex;
			}
			// Reached only when an exception was caught and not rethrown.
			return false;
		}
		
		/// <summary>
		/// Runs the DELETE at once on the shared sqlEngine, keyed only by market_Location_id, and
		/// replicates it afterwards.
		/// </summary>
		public bool Delete()
		{
			string deleteCommand = $"DELETE FROM [MarketLocation] WHERE market_Location_id='{market_Location_id.ToString()}' AND ";

			// Removes the trailing " AND " (five characters), e.g. leaving DELETE FROM
			// [MarketLocation] WHERE market_Location_id='7'.
			deleteCommand = deleteCommand.Substring(0, deleteCommand.Length - 5);

			try
			{
				// A false result from the engine is turned into an exception so it goes through
				// the same handler as other failures.
				if (!sqlEngine.NonQueryCommand(deleteCommand))
					throw new Exception("Error in Delete function");
				// Only the flags are cleared; oldData keeps the values of the deleted row.
				ResetChangesFlags();

				if (ClsFenmevik.replicationActive)
					if (replicationActive)
						Replicate(deleteCommand);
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
		/// Same DELETE text as Delete, but queued for the caller to run instead of executed.
		/// </summary>
		public bool DeleteSqlCommands(ref ArrayList transactions, ref ArrayList parameters)
		{
			string deleteCommand = $"DELETE FROM [MarketLocation] WHERE market_Location_id='{market_Location_id.ToString()}' AND ";
			
			deleteCommand = deleteCommand.Substring(0, deleteCommand.Length - 5);
			
			try
			{
				transactions.Add(deleteCommand);
			    // An empty parameter list keeps transactions and parameters the same length.
			    parameters.Add(new ArrayList());
			    
                if (ClsFenmevik.replicationActive)
					if (replicationActive)
						ClsFenmevik.ReplicateSqlCommands(deleteCommand, ref transactions, ref parameters);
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
		/// Builds an UPDATE of the changed columns only and runs it at once, matching the row by
		/// df_market_Location_id.
		/// </summary>
		public bool Update()
		{
			string updateCommand = "UPDATE [MarketLocation] SET ";
			
			// Local list, unrelated to any caller's lists; its Count chooses the engine and
			// replication overloads further down.
			ArrayList parameters = new ArrayList();
			System.IO.MemoryStream ms = new System.IO.MemoryStream();
			
			try
			{
				string fieldsToUpdate = "";
				// Values come from the df_ backing fields, and a null field writes SQL NULL rather
				// than a quoted literal.
				if (market_location_changed)
				{
					if (df_market_location == null)
					{
						fieldsToUpdate += "market_location=null,";
					}
					else
					{
						// Quotes are doubled so the value stays one N'...' literal.
						fieldsToUpdate = $"{fieldsToUpdate}market_location=N'{df_market_location.Replace("'", "''")}',";

					}
				}
				if (market_id_changed)
				{
					if (df_market_id == null)
					{
						fieldsToUpdate += "market_id=null,";
					}
					else
					{
						fieldsToUpdate = $"{fieldsToUpdate}market_id=N'{df_market_id.ToString()}',";

					}
				}
				if (market_status_changed)
				{
					if (df_market_status == null)
					{
						fieldsToUpdate += "market_status=null,";
					}
					else
					{
						fieldsToUpdate = $"{fieldsToUpdate}market_status=N'{df_market_status.ToString()}',";

					}
				}
				// Nothing changed, so the database is not touched and the call still succeeds.
				if (fieldsToUpdate == "")
					return true;
			
				updateCommand = $"{updateCommand}{fieldsToUpdate}";
				// Drops the comma left by the last assignment, e.g. "SET market_id=N'5'," becomes
				// "SET market_id=N'5'".
				if (updateCommand[updateCommand.Length - 1] == ',')
					updateCommand = updateCommand.Substring(0, updateCommand.Length - 1);
				string whereClause = " WHERE ";
				// With id 7 this is " WHERE market_Location_id='7' AND "; the next step removes
				// the five-character " AND ".
				whereClause = $"{whereClause}market_Location_id='{df_market_Location_id.ToString()}' AND ";

				whereClause = whereClause.Substring(0, whereClause.Length - 5);

                
				updateCommand = $"{updateCommand}{whereClause}";

				if (parameters.Count == 0)
				{
					// An engine failure is raised as an exception, so oldData and the flags are
					// not touched and nothing is replicated.
					if (!sqlEngine.NonQueryCommand(updateCommand))
						throw new Exception("Error in Update function");
				}
				else
				{
					if (!sqlEngine.NonQueryCommand(updateCommand, parameters))
						throw new Exception("Error in Update function");
				}
				
				// The baseline is moved only after the UPDATE has succeeded.
				oldData.market_Location_id = market_Location_id;
				oldData.market_location = market_location;
				oldData.market_id = market_id;
				oldData.market_status = market_status;
				ResetChangesFlags();

				if (ClsFenmevik.replicationActive)
					if (replicationActive)
						if (parameters.Count == 0)
							Replicate(updateCommand);
						else
							Replicate(updateCommand, parameters);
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
		/// Builds the same UPDATE text as Update but appends it to the caller's lists instead of
		/// executing it; the baseline and flags are updated as soon as it is queued, before it has
		/// run.
		/// </summary>
		public bool UpdateSqlCommands(ref ArrayList transactions, ref ArrayList parameters)
		{
			string updateCommand = "UPDATE [MarketLocation] SET ";
			
			ArrayList commandParameters = new ArrayList();
			System.IO.MemoryStream ms = new System.IO.MemoryStream();
			
			try
			{
				string fieldsToUpdate = "";
				if (market_location_changed)
				{
					if (df_market_location == null)
					{
						fieldsToUpdate += "market_location=null,";
					}
					else
					{
						fieldsToUpdate = $"{fieldsToUpdate}market_location=N'{df_market_location.Replace("'", "''")}',";

					}
				}
				if (market_id_changed)
				{
					if (df_market_id == null)
					{
						fieldsToUpdate += "market_id=null,";
					}
					else
					{
						fieldsToUpdate = $"{fieldsToUpdate}market_id=N'{df_market_id.ToString()}',";

					}
				}
				if (market_status_changed)
				{
					if (df_market_status == null)
					{
						fieldsToUpdate += "market_status=null,";
					}
					else
					{
						fieldsToUpdate = $"{fieldsToUpdate}market_status=N'{df_market_status.ToString()}',";

					}
				}
				if (fieldsToUpdate == "")
					return true;
			
				updateCommand = $"{updateCommand}{fieldsToUpdate}";
				if (updateCommand[updateCommand.Length - 1] == ',')
					updateCommand = updateCommand.Substring(0, updateCommand.Length - 1);
				string whereClause = " WHERE ";
				whereClause = $"{whereClause}market_Location_id='{df_market_Location_id.ToString()}' AND ";

				// Removes the trailing " AND " so the clause ends with the id comparison.
				whereClause = whereClause.Substring(0, whereClause.Length - 5);

                
				updateCommand = $"{updateCommand}{whereClause}";
				
				transactions.Add(updateCommand);
				// Keeps the two lists paired, one parameter list per command.
				parameters.Add(commandParameters);
				
				oldData.market_Location_id = market_Location_id;
				oldData.market_location = market_location;
				oldData.market_id = market_id;
				oldData.market_status = market_status;
				// Clearing the flags here means building the commands twice in a row does not
				// queue the same UPDATE twice.
				ResetChangesFlags();
				
                // Replicated commands follow the update in the same lists, so they run in the
                // caller's batch.
                if (ClsFenmevik.replicationActive)
					if (replicationActive)
						if (commandParameters.Count == 0)
							ClsFenmevik.ReplicateSqlCommands(updateCommand, ref transactions, ref parameters);
						else
							ClsFenmevik.ReplicateSqlCommands(updateCommand, commandParameters, ref transactions, ref parameters);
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
		
		#endregion
		
		#region Member Functions

		/// <summary>
		/// The database column names as strings, for writing conditions passed to the Functions
		/// methods; they match the names the loaders read.
		/// </summary>
		public static class Column_Names
		{
			public static string market_Location_id
			{
				get
				{
					return "market_Location_id";
				}
			}
			
			public static string market_location
			{
				get
				{
					return "market_location";
				}
			}
			
			public static string market_id
			{
				get
				{
					return "market_id";
				}
			}
			
			public static string market_status
			{
				get
				{
					return "market_status";
				}
			}
			
		}

		
		#endregion

		#region Access functions

		/// <summary>
		/// Static loaders that turn MarketLocation rows into objects whose baseline equals the
		/// loaded values and whose change flags are clear.
		/// </summary>
		public static class Functions
		{
			/// <summary>
			/// Returns true with a null out value when no row matches; false (with null) only when
			/// an error was swallowed.
			/// </summary>
			public static bool GetRecord(string condition, out ClsMarketLocation MarketLocation)
			{
				MarketLocation = new ClsMarketLocation();
				string selectCommand = "SELECT * FROM [MarketLocation]";
				// condition is put into the SQL text as given, so it must be a complete predicate
				// such as market_id=5.
				selectCommand = $"{selectCommand} WHERE {condition}";
				
				SqlEngine sqlEngine;
				SqlDataReader dr;
				try
				{
					// This method creates its own SqlEngine from connectionString, whereas
					// GetRecords and GetAll use the shared sqlEngine.
					sqlEngine = new SqlEngine(connectionString);
					if(!sqlEngine.ReadData(selectCommand, out dr))
						throw new Exception("Error in Get function");
				
					// Only the first row is read, even if the condition matches several.
					if (dr.Read())
					{
						if (!Convert.IsDBNull(dr["market_Location_id"]))
						{
							// The value is converted through its text form; a NULL id becomes 0,
							// and likewise for market_id, while NULL market_location and
							// market_status become null.
							MarketLocation.market_Location_id = Convert.ToInt32(dr["market_Location_id"].ToString());
						}
						else
							MarketLocation.market_Location_id = 0;
						// Setting oldData right after each property makes the loaded value the
						// baseline for later updates.
						MarketLocation.oldData.market_Location_id = MarketLocation.market_Location_id;
						if (!Convert.IsDBNull(dr["market_location"]))
						{
							MarketLocation.market_location = Convert.ToString(dr["market_location"].ToString());
						}
						else
							MarketLocation.market_location = null;
						MarketLocation.oldData.market_location = MarketLocation.market_location;
						if (!Convert.IsDBNull(dr["market_id"]))
						{
							MarketLocation.market_id = Convert.ToInt32(dr["market_id"].ToString());
						}
						else
							MarketLocation.market_id = 0;
						MarketLocation.oldData.market_id = MarketLocation.market_id;
						if (!Convert.IsDBNull(dr["market_status"]))
						{
							MarketLocation.market_status = Convert.ToByte(dr["market_status"].ToString());
						}
						else
							MarketLocation.market_status = null;
						MarketLocation.oldData.market_status = MarketLocation.market_status;
						// The property setters above flag each column as changed, so the flags are
						// cleared to mark the object as unmodified.
						MarketLocation.ResetChangesFlags();
					}
					else
						MarketLocation = null;
						
					// The reader is closed on the success path once the first row has been mapped.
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
				MarketLocation = null;
				return false;
			}
			
			/// <summary>
			/// Gives one object per matching row; no match leaves an empty list and still returns
			/// true.
			/// </summary>
			public static bool GetRecords(string condition, out ArrayList MarketLocationRecords)
			{
				MarketLocationRecords = new ArrayList();
				ClsMarketLocation MarketLocation;
				string selectCommand = "SELECT * FROM [MarketLocation]";
				selectCommand = $"{selectCommand} WHERE {condition}";
				
				SqlDataReader dr;
				try
				{
					// Uses the shared sqlEngine rather than a new connection.
					if(!sqlEngine.ReadData(selectCommand, out dr))
						throw new Exception("Error in Get function");;

					while (dr.Read())
					{
						// A new object per row, so the list never holds the same instance twice.
						MarketLocation = new ClsMarketLocation();
						if (!Convert.IsDBNull(dr["market_Location_id"]))
						{
							MarketLocation.market_Location_id = Convert.ToInt32(dr["market_Location_id"].ToString());
						}
						else
							MarketLocation.market_Location_id = 0;
						MarketLocation.oldData.market_Location_id = MarketLocation.market_Location_id;
						if (!Convert.IsDBNull(dr["market_location"]))
						{
							MarketLocation.market_location = Convert.ToString(dr["market_location"].ToString());
						}
						else
							MarketLocation.market_location = null;
						MarketLocation.oldData.market_location = MarketLocation.market_location;
						if (!Convert.IsDBNull(dr["market_id"]))
						{
							MarketLocation.market_id = Convert.ToInt32(dr["market_id"].ToString());
						}
						else
							MarketLocation.market_id = 0;
						MarketLocation.oldData.market_id = MarketLocation.market_id;
						if (!Convert.IsDBNull(dr["market_status"]))
						{
							MarketLocation.market_status = Convert.ToByte(dr["market_status"].ToString());
						}
						else
							MarketLocation.market_status = null;
						MarketLocation.oldData.market_status = MarketLocation.market_status;
						MarketLocation.ResetChangesFlags();
						MarketLocationRecords.Add(MarketLocation);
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
			/// Same mapping as GetRecords without a WHERE clause, so every row of the table is
			/// loaded.
			/// </summary>
			public static bool GetAll(out ArrayList MarketLocationRecords)
			{
				MarketLocationRecords = new ArrayList();
				ClsMarketLocation MarketLocation;
				SqlDataReader dr;
				string selectCommand = "SELECT * FROM [MarketLocation]";
				try
				{
					if(!sqlEngine.ReadData(selectCommand, out dr))
						throw new Exception("Error in Get function");;
					
					while (dr.Read())
					{
						MarketLocation = new ClsMarketLocation();
						if (!Convert.IsDBNull(dr["market_Location_id"]))
						{
							MarketLocation.market_Location_id = Convert.ToInt32(dr["market_Location_id"].ToString());
						}
						else
							MarketLocation.market_Location_id = 0;
						MarketLocation.oldData.market_Location_id = MarketLocation.market_Location_id;
						if (!Convert.IsDBNull(dr["market_location"]))
						{
							MarketLocation.market_location = Convert.ToString(dr["market_location"].ToString());
						}
						else
							MarketLocation.market_location = null;
						MarketLocation.oldData.market_location = MarketLocation.market_location;
						if (!Convert.IsDBNull(dr["market_id"]))
						{
							MarketLocation.market_id = Convert.ToInt32(dr["market_id"].ToString());
						}
						else
							MarketLocation.market_id = 0;
						MarketLocation.oldData.market_id = MarketLocation.market_id;
						if (!Convert.IsDBNull(dr["market_status"]))
						{
							MarketLocation.market_status = Convert.ToByte(dr["market_status"].ToString());
						}
						else
							MarketLocation.market_status = null;
						MarketLocation.oldData.market_status = MarketLocation.market_status;
						MarketLocation.ResetChangesFlags();
						MarketLocationRecords.Add(MarketLocation);
					}
					
					dr.Close();
					
					if (MarketLocationRecords.Count == 0)
						MarketLocation = null;
				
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
		
		#endregion

	}

	#endregion
	#region multiple_price_instashop

	[Serializable]
	public partial class ClsMultiple_price_instashop
	{
		#region Member variables

		/// <summary>
		/// Backing fields read by the getters; the property setters write them together with
		/// oldData and the change flags.
		/// </summary>
		private int df_mpi_p_id;
		private int df_mpi_market_Location_id;
		private int df_mpi_market_id;
		private decimal? df_mpi_p_price;
		private DateTime? df_mpi_Creation_date;
		private DateTime? df_mpi_Last_updatedate;
		private decimal? df_mpi_discount_price;
		private byte? df_mpi_status;
		/// <summary>
		/// Default query selecting the whole table; it can be replaced through BasicQueryString.
		/// </summary>
		private string basicQueryString = "SELECT * FROM [multiple_price_instashop]";
        /// <summary>
        /// Queries run in order by DependanciesExist; any one returning data counts as a
        /// dependency.
        /// </summary>
        public ArrayList relationshipChecks = new ArrayList();
        /// <summary>
        /// Set by the property setters and cleared by ResetChangesFlags, so they show what changed
        /// since the last load or reset.
        /// </summary>
        public bool mpi_p_id_changed = false;
		public bool mpi_market_Location_id_changed = false;
		public bool mpi_market_id_changed = false;
		public bool mpi_p_price_changed = false;
		public bool mpi_Creation_date_changed = false;
		public bool mpi_Last_updatedate_changed = false;
		public bool mpi_discount_price_changed = false;
		public bool mpi_status_changed = false;
		/// <summary>
		/// Holds the last value assigned to each property; the nullable setters compare against it
		/// to skip unchanged assignments.
		/// </summary>
		private OldData oldData = new OldData();
		#endregion

		public ClsMultiple_price_instashop()
		{
		}
		
		/// <summary>
		/// Sets the three key columns through their properties, so all three are flagged as
		/// changed.
		/// </summary>
		public ClsMultiple_price_instashop(int mpi_p_id, int mpi_market_Location_id, int mpi_market_id)
		{
			this.mpi_p_id = mpi_p_id;
			this.mpi_market_Location_id = mpi_market_Location_id;
			this.mpi_market_id = mpi_market_id;
		}

		/// <summary>
		/// The return value tells whether the checks ran; dependancyExists tells whether one of
		/// them found data.
		/// </summary>
		public bool DependanciesExist(out bool dependancyExists)
		{
			// Starts true, so a failure partway through still reports a dependency.
			dependancyExists = true;
			
            try
			{
				foreach (string relationshipCheck in relationshipChecks)
				{
					// An engine failure stops the loop and returns false.
					if(!sqlEngine.DataExists(relationshipCheck, out dependancyExists))
						return false;
					// The first check that finds data ends the search; the remaining checks are
					// not run.
					if (dependancyExists)
						return true;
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
			return false;
		}
		
		#region To String function

		/// <summary>
		/// Returns the table name, not the row contents.
		/// </summary>
		public override string ToString()
		{
			return "multiple_price_instashop";	
		}
		
		#endregion

		#region Properties

		public string BasicQueryString
		{
			get
			{
				return basicQueryString;
			}
			set
			{
				basicQueryString = value;
			}
		}
		
		public int mpi_p_id
		{
			get { return df_mpi_p_id; }
			// The key setters flag a change on every assignment, even when the value is the same.
			set
			{
				df_mpi_p_id = value;

				oldData.mpi_p_id = value;
				mpi_p_id_changed = true;
			}
		}
		
		public int mpi_market_Location_id
		{
			get { return df_mpi_market_Location_id; }
			set
			{
				df_mpi_market_Location_id = value;

				oldData.mpi_market_Location_id = value;
				mpi_market_Location_id_changed = true;
			}
		}
		
		public int mpi_market_id
		{
			get { return df_mpi_market_id; }
			set
			{
				df_mpi_market_id = value;

				oldData.mpi_market_id = value;
				mpi_market_id_changed = true;
			}
		}
		
		public decimal? mpi_p_price
		{
			get { return df_mpi_p_price; }
			// The value is stored only when it differs from oldData, which the setter also
			// updates: setting 5 then 5 again flags the change once, and setting null on a new
			// object flags nothing.
			set
			{
				if (oldData.mpi_p_price != value)
				{
					df_mpi_p_price = value;

					oldData.mpi_p_price = value;
					mpi_p_price_changed = true;
				}
			}
		}
		
		public DateTime? mpi_Creation_date
		{
			get { return df_mpi_Creation_date; }
			set
			{
				if (oldData.mpi_Creation_date != value)
				{
					df_mpi_Creation_date = value;

					oldData.mpi_Creation_date = value;
					mpi_Creation_date_changed = true;
				}
			}
		}
		
		public DateTime? mpi_Last_updatedate
		{
			get { return df_mpi_Last_updatedate; }
			set
			{
				if (oldData.mpi_Last_updatedate != value)
				{
					df_mpi_Last_updatedate = value;

					oldData.mpi_Last_updatedate = value;
					mpi_Last_updatedate_changed = true;
				}
			}
		}
		
		public decimal? mpi_discount_price
		{
			get { return df_mpi_discount_price; }
			set
			{
				if (oldData.mpi_discount_price != value)
				{
					df_mpi_discount_price = value;

					oldData.mpi_discount_price = value;
					mpi_discount_price_changed = true;
				}
			}
		}
		
		public byte? mpi_status
		{
			get { return df_mpi_status; }
			set
			{
				if (oldData.mpi_status != value)
				{
					df_mpi_status = value;

					oldData.mpi_status = value;
					mpi_status_changed = true;
				}
			}
		}
		
		#endregion

		#region Member Functions

		#region Resetting Change Flags

		/// <summary>
		/// Clears every change flag without touching values or oldData.
		/// </summary>
		public void ResetChangesFlags()
		{
			mpi_p_id_changed = false;
			mpi_market_Location_id_changed = false;
			mpi_market_id_changed = false;
			mpi_p_price_changed = false;
			mpi_Creation_date_changed = false;
			mpi_Last_updatedate_changed = false;
			mpi_discount_price_changed = false;
			mpi_status_changed = false;
		}

		#endregion
		
		#region GetRecord functions

		/// <summary>
		/// Fills a new object from the next row of a reader the caller already has; the instance
		/// this is called on is not changed. The reader is not closed here, so the caller keeps
		/// ownership of it.
		/// </summary>
		public bool GetRecord(SqlDataReader dr, out ClsMultiple_price_instashop multiple_price_instashop)
		{
			multiple_price_instashop = new ClsMultiple_price_instashop();
			try
			{
				// Advances the reader by one row; with no row left the out value is null and the
				// result is still true.
				if (dr.Read())
				{
					if (!Convert.IsDBNull(dr["mpi_p_id"]))
					{
						multiple_price_instashop.mpi_p_id = Convert.ToInt32(dr["mpi_p_id"].ToString());
					}
					else
						multiple_price_instashop.mpi_p_id = 0;
					// Repeats the baseline after each setter so that oldData matches the row
					// exactly.
					multiple_price_instashop.oldData.mpi_p_id = multiple_price_instashop.mpi_p_id;
					if (!Convert.IsDBNull(dr["mpi_market_Location_id"]))
					{
						multiple_price_instashop.mpi_market_Location_id = Convert.ToInt32(dr["mpi_market_Location_id"].ToString());
					}
					else
						multiple_price_instashop.mpi_market_Location_id = 0;
					multiple_price_instashop.oldData.mpi_market_Location_id = multiple_price_instashop.mpi_market_Location_id;
					if (!Convert.IsDBNull(dr["mpi_market_id"]))
					{
						multiple_price_instashop.mpi_market_id = Convert.ToInt32(dr["mpi_market_id"].ToString());
					}
					else
						multiple_price_instashop.mpi_market_id = 0;
					multiple_price_instashop.oldData.mpi_market_id = multiple_price_instashop.mpi_market_id;
					if (!Convert.IsDBNull(dr["mpi_p_price"]))
					{
						multiple_price_instashop.mpi_p_price = Convert.ToDecimal(dr["mpi_p_price"].ToString());
					}
					else
						multiple_price_instashop.mpi_p_price = null;
					multiple_price_instashop.oldData.mpi_p_price = multiple_price_instashop.mpi_p_price;
					if (!Convert.IsDBNull(dr["mpi_Creation_date"]))
					{
						multiple_price_instashop.mpi_Creation_date = Convert.ToDateTime(dr["mpi_Creation_date"].ToString());
					}
					else
						multiple_price_instashop.mpi_Creation_date = null;
					multiple_price_instashop.oldData.mpi_Creation_date = multiple_price_instashop.mpi_Creation_date;
					if (!Convert.IsDBNull(dr["mpi_Last_updatedate"]))
					{
						multiple_price_instashop.mpi_Last_updatedate = Convert.ToDateTime(dr["mpi_Last_updatedate"].ToString());
					}
					else
						multiple_price_instashop.mpi_Last_updatedate = null;
					multiple_price_instashop.oldData.mpi_Last_updatedate = multiple_price_instashop.mpi_Last_updatedate;
					if (!Convert.IsDBNull(dr["mpi_discount_price"]))
					{
						multiple_price_instashop.mpi_discount_price = Convert.ToDecimal(dr["mpi_discount_price"].ToString());
					}
					else
						multiple_price_instashop.mpi_discount_price = null;
					multiple_price_instashop.oldData.mpi_discount_price = multiple_price_instashop.mpi_discount_price;
					if (!Convert.IsDBNull(dr["mpi_status"]))
					{
						multiple_price_instashop.mpi_status = Convert.ToByte(dr["mpi_status"].ToString());
					}
					else
						multiple_price_instashop.mpi_status = null;
					multiple_price_instashop.oldData.mpi_status = multiple_price_instashop.mpi_status;
					// Clears the flags the setters raised while loading.
					multiple_price_instashop.ResetChangesFlags();
				}
				else
					multiple_price_instashop = null;
				
				return true;
			}
			catch (Exception ex)
			{
				if (debugMode)
				    MessageBox.Show(ex.Message);
			    if (debugExceptionsMode)
				    throw ex;
			}
			multiple_price_instashop = null;
			return false;
		}
		
		/// <summary>
		/// Same mapping as the reader overload, but it runs its own query built from condition and
		/// closes the reader once the first row has been read.
		/// </summary>
		public bool GetRecord(string condition, out ClsMultiple_price_instashop multiple_price_instashop)
		{
			string selectCommand = "SELECT * FROM [multiple_price_instashop]";
			selectCommand = $"{selectCommand} WHERE {condition}";
			
			multiple_price_instashop = new ClsMultiple_price_instashop();
			
			SqlEngine sqlEngine;
			SqlDataReader dr;
			try
			{
				// The local sqlEngine is a new engine on connectionString and hides any shared
				// engine inside this method.
				sqlEngine = new SqlEngine(connectionString);
				if(!sqlEngine.ReadData(selectCommand, out dr))
					throw new Exception("Error in Get function");
				
				if (dr.Read())
				{
					if (!Convert.IsDBNull(dr["mpi_p_id"]))
					{
						multiple_price_instashop.mpi_p_id = Convert.ToInt32(dr["mpi_p_id"].ToString());
					}
					else
						multiple_price_instashop.mpi_p_id = 0;
					multiple_price_instashop.oldData.mpi_p_id = multiple_price_instashop.mpi_p_id;
					if (!Convert.IsDBNull(dr["mpi_market_Location_id"]))
					{
						multiple_price_instashop.mpi_market_Location_id = Convert.ToInt32(dr["mpi_market_Location_id"].ToString());
					}
					else
						multiple_price_instashop.mpi_market_Location_id = 0;
					multiple_price_instashop.oldData.mpi_market_Location_id = multiple_price_instashop.mpi_market_Location_id;
					if (!Convert.IsDBNull(dr["mpi_market_id"]))
					{
						multiple_price_instashop.mpi_market_id = Convert.ToInt32(dr["mpi_market_id"].ToString());
					}
					else
						multiple_price_instashop.mpi_market_id = 0;
					multiple_price_instashop.oldData.mpi_market_id = multiple_price_instashop.mpi_market_id;
					if (!Convert.IsDBNull(dr["mpi_p_price"]))
					{
						multiple_price_instashop.mpi_p_price = Convert.ToDecimal(dr["mpi_p_price"].ToString());
					}
					else
						multiple_price_instashop.mpi_p_price = null;
					multiple_price_instashop.oldData.mpi_p_price = multiple_price_instashop.mpi_p_price;
					if (!Convert.IsDBNull(dr["mpi_Creation_date"]))
					{
						multiple_price_instashop.mpi_Creation_date = Convert.ToDateTime(dr["mpi_Creation_date"].ToString());
					}
					else
						multiple_price_instashop.mpi_Creation_date = null;
					multiple_price_instashop.oldData.mpi_Creation_date = multiple_price_instashop.mpi_Creation_date;
					if (!Convert.IsDBNull(dr["mpi_Last_updatedate"]))
					{
						multiple_price_instashop.mpi_Last_updatedate = Convert.ToDateTime(dr["mpi_Last_updatedate"].ToString());
					}
					else
						multiple_price_instashop.mpi_Last_updatedate = null;
					multiple_price_instashop.oldData.mpi_Last_updatedate = multiple_price_instashop.mpi_Last_updatedate;
					if (!Convert.IsDBNull(dr["mpi_discount_price"]))
					{
						multiple_price_instashop.mpi_discount_price = Convert.ToDecimal(dr["mpi_discount_price"].ToString());
					}
					else
						multiple_price_instashop.mpi_discount_price = null;
					multiple_price_instashop.oldData.mpi_discount_price = multiple_price_instashop.mpi_discount_price;
					if (!Convert.IsDBNull(dr["mpi_status"]))
					{
						multiple_price_instashop.mpi_status = Convert.ToByte(dr["mpi_status"].ToString());
					}
					else
						multiple_price_instashop.mpi_status = null;
					multiple_price_instashop.oldData.mpi_status = multiple_price_instashop.mpi_status;
					multiple_price_instashop.ResetChangesFlags();
				}
				else
					multiple_price_instashop = null;
				// Closed on the success path whether a row was found or not.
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
			multiple_price_instashop = null;
			return false;
		}

		#endregion
		#endregion
	}

	#endregion
}

#endregion
