/*************************************

Class file for MarketColumns_number

*************************************/
using System;
using System.Windows.Forms;
using System.Collections;
using System.Data.SqlClient;

public static partial class ClsFenmevik
{
	
	public partial class ClsMarketColumns_number
	{
		#region Members
		
		/// <summary>
		/// Replication switch for this class. Update and UpdateSqlCommands replicate only when both
		/// this flag and ClsFenmevik.replicationActive are true.
		/// </summary>
		public static bool replicationActive = true;
		
		/// <summary>
		/// Column names are exposed as read-only properties that return the same literal strings
		/// the SQL in this class uses.
		/// </summary>
		public static class Column_Names
		{
			public static string market_id {get{return "market_id";}}
			public static string column_numbers {get{return "column_numbers";}}
		}

		#endregion

		/// <summary>
		/// Snapshot of the values last read from or written to the table. The Get functions fill it
		/// from the reader, and Update copies the current values into it once the command succeeds.
		/// </summary>
		[Serializable]
		private class OldData
		{
			public int market_id = 0;
			public int column_numbers = 0;
		}

		#region Methods

		/// <summary>
		/// Builds an UPDATE from only the fields whose changed flag is set and runs it through the
		/// shared sqlEngine. It then syncs oldData, clears the flags and replicates. It returns
		/// true on success or when nothing changed. On failure it returns false, unless
		/// debugExceptionsMode rethrows.
		/// </summary>
		public bool Update()
		{
			string updateString = "UPDATE [MarketColumns_number] SET ";
			string sets	= "";

			ArrayList parameters 	= new ArrayList();

			try
			{
				// Each changed field adds "col=N'value'," to the SET list, or "col=null," when its
				// backing value is null.
				if (market_id_changed) { if(df_market_id == null){sets += "market_id=null,";} 
				else {sets += "market_id=N'"+df_market_id.ToString()+"',";} }
				if (column_numbers_changed) { if(df_column_numbers == null){sets += "column_numbers=null,";} 
				else {sets += "column_numbers=N'"+df_column_numbers.ToString()+"',";} }

				// With no changed flags there is nothing to send, so the method reports success
				// without touching the database.
				if(sets == "") 
				{
					return true;
				}

				updateString += sets;

				// Drops the comma left by the last field. For example,
				// "market_id=N'5',column_numbers=N'3'," becomes
				// "market_id=N'5',column_numbers=N'3'".
				if(updateString[updateString.Length-1] == ',')
					updateString = updateString.Substring(0,updateString.Length-1);

				// The condition matches on the current values of both columns. Every term is
				// appended with " AND ", and the final Substring removes the last five characters.
				// For example, " WHERE market_id='5' AND column_numbers='3' AND " ends as " WHERE
				// market_id='5' AND column_numbers='3'".
				string condition = " WHERE ";

				condition += "market_id='" + df_market_id.ToString() + "' AND ";
				condition += "column_numbers='" + df_column_numbers.ToString() + "' AND ";
				condition = condition.Substring(0, condition.Length - 5);

				updateString += condition;

				// Nothing in this method adds to parameters, so the overload without parameters is
				// the one called. A false result from the engine is turned into an exception so it
				// reaches the common catch.
				if (parameters.Count == 0)
				{ if (!sqlEngine.NonQueryCommand(updateString))
				  { throw (new System.Exception("Error in Update function")); } }
				else
				{ if (!sqlEngine.NonQueryCommand(updateString, parameters))
				  { throw (new System.Exception("Error in Update function")); } }


				// Runs only after the database accepted the statement, so oldData reflects what
				// was actually stored.
				oldData.market_id 					= market_id				;
				oldData.column_numbers 					= column_numbers				;

				// Clearing the flags means a second Update with no new edits returns early instead
				// of resending the same SET list.
				ResetChangesFlags();				

			// Replication reuses the exact statement text that was executed locally, and happens
			// only after the local update succeeded.
			if(ClsFenmevik.replicationActive && replicationActive) { if (parameters.Count == 0)
			  Replicate(updateString);
			else
			  Replicate(updateString, parameters);  }

				return true;			
			}
			catch (System.Exception err)
			{
				// In debugMode the message is shown; in debugExceptionsMode the error is rethrown.
				// Otherwise execution falls through to return false.
				if(debugMode) 
					MessageBox.Show(err.Message);

				if(debugExceptionsMode) 
					 throw err;
			}
			return false;
		}
	
		/// <summary>
		/// Builds the same UPDATE as Update but does not run it. It appends the statement to
		/// transactions and a matching entry to parameters so the caller can execute the batch
		/// together. oldData and the flags are updated here, before the caller runs anything.
		/// </summary>
		public bool UpdateSqlCommands(ref ArrayList transactions, ref ArrayList parameters)
		{			
			string updateString = "UPDATE [MarketColumns_number] SET ";
			string sets	= "";

			ArrayList replParameters 	= new ArrayList();

			try
			{
				if (market_id_changed) { if(df_market_id == null){sets += "market_id=null,";} 
				else {sets += "market_id=N'"+df_market_id.ToString()+"',";} }
				if (column_numbers_changed) { if(df_column_numbers == null){sets += "column_numbers=null,";} 
				else {sets += "column_numbers=N'"+df_column_numbers.ToString()+"',";} }

				if(sets == "") 
				{
					return true;
				}

				updateString += sets;

				if(updateString[updateString.Length-1] == ',')
					updateString = updateString.Substring(0,updateString.Length-1);

				string condition = " WHERE ";

				condition += "market_id='" + df_market_id.ToString() + "' AND ";
				condition += "column_numbers='" + df_column_numbers.ToString() + "' AND ";
				condition = condition.Substring(0, condition.Length - 5);

				updateString += condition;

				//We add the transactions and parameters to be executed where this function is invoked
				transactions.Add(updateString);
				// One parameter list is added per statement, which keeps transactions and
				// parameters aligned by index.
				parameters.Add(replParameters);

				oldData.market_id 					= market_id				;
				oldData.column_numbers 					= column_numbers				;

				ResetChangesFlags();

			// Replication statements are appended to the same ref lists, so they join the caller's
			// batch rather than running on their own.
			if(ClsFenmevik.replicationActive && replicationActive) { if (replParameters.Count == 0)
			  ReplicateSqlCommands(updateString, ref transactions, ref parameters);			
			else
			  ReplicateSqlCommands(updateString, replParameters, ref transactions, ref parameters);  }

				return true;			
			}
			catch (System.Exception err)
			{
				if(debugMode) 
					MessageBox.Show(err.Message);

				if(debugExceptionsMode) 
					 throw err;
			}
			return false;
		}

		#endregion	

		#region Static
		#region Functions
		/// <summary>
		/// Static readers for the table that return fully loaded instances with no pending changes.
		/// </summary>
		public static class Functions
		{
			/// <summary>
			/// The condition is appended verbatim after WHERE. The method uses its own SqlEngine
			/// built from ClsFenmevik.connectionString. It returns true with a null record when no
			/// row matches, and false with a null record on error.
			/// </summary>
			public static bool GetRecord(string condition, out ClsMarketColumns_number MarketColumns_number)
			{
				MarketColumns_number = new ClsMarketColumns_number();
				string commandString = "SELECT * FROM [MarketColumns_number]";

					commandString += " WHERE " + condition;

				try
				{
					GenericDBEngine.SqlEngine sqlEng = new GenericDBEngine.SqlEngine(ClsFenmevik.connectionString);
					if(!sqlEng.ReadData(commandString, out SqlDataReader dr))
				  		throw (new System.Exception("Error in Get function"));

					if (dr.Read())
					{
						
						// DBNull becomes 0. Other values go through ToString and then
						// Convert.ToInt32.
						if (!Convert.IsDBNull(dr["market_id"])) MarketColumns_number.market_id = System.Convert.ToInt32(dr["market_id"].ToString());
						else MarketColumns_number.market_id = 0;
						MarketColumns_number.oldData.market_id = MarketColumns_number.market_id;
						if (!Convert.IsDBNull(dr["column_numbers"])) MarketColumns_number.column_numbers = System.Convert.ToInt32(dr["column_numbers"].ToString());
						else MarketColumns_number.column_numbers = 0;
						MarketColumns_number.oldData.column_numbers = MarketColumns_number.column_numbers;

						// Loading sets oldData and then clears the flags, so a freshly read record
						// does not count as edited.
						MarketColumns_number.ResetChangesFlags();
						}
					else
						MarketColumns_number = null;
					
					dr.Close();	
					return true;
				}
				catch (System.Exception err)
				{
					if(debugMode) MessageBox.Show(err.Message);
					if(debugExceptionsMode) 
					 throw err;
				}
				
				MarketColumns_number = null;
				return false;
			}

			/// <summary>
			/// Every returned row becomes a new instance in the list. An empty result gives an
			/// empty list and true. Unlike GetRecord, this uses the shared sqlEngine.
			/// </summary>
			public static bool GetRecords(string condition, out ArrayList MarketColumns_numberRecords)
			{
				MarketColumns_numberRecords = new ArrayList();
				
				string commandString = "SELECT * FROM [MarketColumns_number]";
				commandString += " WHERE " + condition;

				try
				{
					if(!sqlEngine.ReadData(commandString, out SqlDataReader dr))
					  throw (new System.Exception("Error in Get function"));

					while (dr.Read())
					{
						ClsMarketColumns_number MarketColumns_number = new ClsMarketColumns_number();
						
						if (!Convert.IsDBNull(dr["market_id"])) MarketColumns_number.market_id = System.Convert.ToInt32(dr["market_id"].ToString());
						else MarketColumns_number.market_id = 0;
						MarketColumns_number.oldData.market_id = MarketColumns_number.market_id;
						if (!Convert.IsDBNull(dr["column_numbers"])) MarketColumns_number.column_numbers = System.Convert.ToInt32(dr["column_numbers"].ToString());
						else MarketColumns_number.column_numbers = 0;
						MarketColumns_number.oldData.column_numbers = MarketColumns_number.column_numbers;

						MarketColumns_number.ResetChangesFlags();

						MarketColumns_numberRecords.Add(MarketColumns_number);

					}
					dr.Close();
					return true;
				}
				catch (System.Exception err)
				{
					if(debugMode)
						MessageBox.Show(err.Message);

					if(debugExceptionsMode) 
					 throw err;
				}

				return false;
			}

			/// <summary>
			/// Same as GetRecords but without a WHERE clause, so every row of the table is loaded.
			/// </summary>
			public static bool GetAll(out ArrayList MarketColumns_numberRecords)
			{
				MarketColumns_numberRecords = new ArrayList();

				string commandString = "SELECT * FROM [MarketColumns_number]";

				try
				{
					if(!sqlEngine.ReadData(commandString, out SqlDataReader dr))
					  throw (new System.Exception("Error in Get function"));

					while (dr.Read())
					{
						ClsMarketColumns_number MarketColumns_number = new ClsMarketColumns_number();
						
						if (!Convert.IsDBNull(dr["market_id"])) MarketColumns_number.market_id = System.Convert.ToInt32(dr["market_id"].ToString());
						else MarketColumns_number.market_id = 0;
						MarketColumns_number.oldData.market_id = MarketColumns_number.market_id;
						if (!Convert.IsDBNull(dr["column_numbers"])) MarketColumns_number.column_numbers = System.Convert.ToInt32(dr["column_numbers"].ToString());
						else MarketColumns_number.column_numbers = 0;
						MarketColumns_number.oldData.column_numbers = MarketColumns_number.column_numbers;

						MarketColumns_number.ResetChangesFlags();

						MarketColumns_numberRecords.Add(MarketColumns_number);

					}
					dr.Close();
									return true;
				}
				catch (System.Exception err)
				{
					if(debugMode) 
						 MessageBox.Show(err.Message);
					if(debugExceptionsMode) 
					 throw err;
				}

				return false;
			}
		}
		#endregion
		#endregion
	}
}
