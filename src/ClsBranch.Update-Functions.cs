/*
 * Builds the SQL for a branch record and reads branch rows back into ClsBranch objects.
 * UpdateSqlCommands turns the fields whose change flags are set into one UPDATE statement and
 * appends it, with its parameter list, to caller-owned lists for later execution. It then makes
 * the current values the new baseline in oldData and clears the change flags. The Functions
 * helpers run SELECT queries and copy every column into a new ClsBranch, setting oldData to match
 * and clearing flags, so a freshly loaded object reports no changes. Column_Names supplies the
 * column name strings.
 */
using System;
using System.Windows.Forms;

public static partial class ClsFenmevik
{
	/// <summary>
	/// A branch.
	/// </summary>
	public partial class ClsBranch
	{
		/// <summary>
		/// Per-class replication switch; an update is replicated only when both this flag and
		/// ClsFenmevik.replicationActive are true.
		/// </summary>
		public static bool replicationActive=true;
		
		/// <summary>
		/// Queues at most one UPDATE: the statement goes into transactions and its parameter list
		/// into parameters, added together so each query's list sits at the same position as the
		/// query. Returns true when something was queued or nothing had changed, and false on an
		/// exception unless debugExceptionsMode rethrows it.
		/// </summary>
		public bool UpdateSqlCommands(ref System.Collections.ArrayList transactions, ref System.Collections.ArrayList parameters)
		{
			string query = "UPDATE [branch] SET ";
			System.Data.SqlClient.SqlParameter parameter;
			// Holds only the parameters for this statement; it is stored in parameters and may
			// also be passed on to replication.
			System.Collections.ArrayList tempParameters = new System.Collections.ArrayList();
			try
			{
				string pairs = "";
				// Each changed column adds a "name=value," fragment ending in a comma. Numeric
				// columns are written inline as N'...' literals, br_name and br_address go through
				// @ parameters, and a null nullable field becomes the SQL literal null.
				if (br_id_changed)
				{
					pairs += "br_id=N'" + df_br_id.ToString() + "',";
				}
				if (br_name_changed)
				{
					if (df_br_name == null)
					{
						pairs += "br_name=null,";
					}
					else 
					{
						// For example, br_name set to "North" adds "br_name=@br_name," and a
						// parameter named @br_name holding "North".
						pairs += "br_name=@br_name,";
						parameter = new System.Data.SqlClient.SqlParameter("@br_name", df_br_name);
						tempParameters.Add(parameter);
					}
				}
				if (br_reposit_changed)
				{
					pairs += "br_reposit=N'" + df_br_reposit.ToString() + "',";
				}
				if (br_active_changed)
				{
					pairs += "br_active=N'" + df_br_active.ToString() + "',";
				}
				if (br_address_changed)
				{
					if (df_br_address == null)
					{
						pairs += "br_address=null,";
					}
					else 
					{
						pairs += "br_address=@br_address,";
						parameter = new System.Data.SqlClient.SqlParameter("@br_address", df_br_address);
						tempParameters.Add(parameter);
					}
				}
				// br_phone1, br_phone2, br_manager and br_Computer are nullable numbers, so they
				// get a null branch; br_id, br_reposit, br_active and br_Seed are written
				// directly.
				if (br_phone1_changed)
				{
					if (df_br_phone1 == null)
					{
						pairs += "br_phone1=null,";
					}
					else 
					{
						pairs += "br_phone1=N'" + df_br_phone1.ToString() + "',";
					}
				}
				if (br_phone2_changed)
				{
					if (df_br_phone2 == null)
					{
						pairs += "br_phone2=null,";
					}
					else 
					{
						pairs += "br_phone2=N'" + df_br_phone2.ToString() + "',";
					}
				}
				if (br_manager_changed)
				{
					if (df_br_manager == null)
					{
						pairs += "br_manager=null,";
					}
					else 
					{
						pairs += "br_manager=N'" + df_br_manager.ToString() + "',";
					}
				}
				if (br_Computer_changed)
				{
					if (df_br_Computer == null)
					{
						pairs += "br_Computer=null,";
					}
					else 
					{
						pairs += "br_Computer=N'" + df_br_Computer.ToString() + "',";
					}
				}
				if (br_Seed_changed)
				{
					pairs += "br_Seed=N'" + df_br_Seed.ToString() + "',";
				}
				// With no change flags set, nothing is queued, oldData and the flags stay as they
				// are, and the call still counts as success.
				if (pairs == "")
				{
					return true;
				}
				query += pairs;
				// Every fragment ends in a comma, so the last one is cut here before the WHERE
				// clause is added.
				if (query[query.Length - 1] == ',')
				{
					query = query.Substring(0,  query.Length - 1);
				}
				// The clause is built with a trailing " AND " and the last five characters are
				// then removed. With br_name and br_active changed, br_active 1 and df_br_id 7,
				// the result is "UPDATE [branch] SET br_name=@br_name,br_active=N'1' WHERE
				// br_id='7'".
				string condition = " WHERE ";
				 condition += "br_id='" + df_br_id.ToString() + "' AND ";
				 condition = condition.Substring(0, condition.Length - 5);
				query += condition;
				transactions.Add(query);
				parameters.Add(tempParameters);
				// After queuing, the current values become the baseline and the flags are reset,
				// so a second call with no further edits queues nothing.
				oldData.br_id =br_id;
				oldData.br_name =br_name;
				oldData.br_reposit =br_reposit;
				oldData.br_active =br_active;
				oldData.br_address =br_address;
				oldData.br_phone1 =br_phone1;
				oldData.br_phone2 =br_phone2;
				oldData.br_manager =br_manager;
				oldData.br_Computer =br_Computer;
				oldData.br_Seed =br_Seed;
				ResetChangesFlags();
				if (ClsFenmevik.replicationActive)
				{
					if (replicationActive)
					{
						// The replication overload depends on whether the statement uses @
						// parameters; a statement with only inline values is passed on its own.
						if (tempParameters.Count == 0)
						{
				            ClsFenmevik.ReplicateSqlCommands(query, ref transactions, ref parameters);
						}
						else
						{
				            ClsFenmevik.ReplicateSqlCommands(query, tempParameters , ref transactions, ref parameters);
						}
					}
				}
				return true;
			}
			catch(Exception  ex)
			{
				// debugMode shows the message; debugExceptionsMode decides between rethrowing and
				// returning false.
				if (debugMode){MessageBox.Show(ex.Message);}
				if (debugExceptionsMode){throw ex;}else{return false;}
			}
		}
		/// <summary>
		/// Each property returns its column's name as a string, so callers can build condition text
		/// without typing the names.
		/// </summary>
		public static class Column_Names
		{
			public static string br_id
			{
				get
				{
					return "br_id";
				}
			}
			public static string br_name
			{
				get
				{
					return "br_name";
				}
			}
			public static string br_reposit
			{
				get
				{
					return "br_reposit";
				}
			}
			public static string br_active
			{
				get
				{
					return "br_active";
				}
			}
			public static string br_address
			{
				get
				{
					return "br_address";
				}
			}
			public static string br_phone1
			{
				get
				{
					return "br_phone1";
				}
			}
			public static string br_phone2
			{
				get
				{
					return "br_phone2";
				}
			}
			public static string br_manager
			{
				get
				{
					return "br_manager";
				}
			}
			public static string br_Computer
			{
				get
				{
					return "br_Computer";
				}
			}
			public static string br_Seed
			{
				get
				{
					return "br_Seed";
				}
			}
		}
		/// <summary>
		/// Stores the last loaded or queued value of each column; the nullable fields match the
		/// columns that can be null.
		/// </summary>
		[Serializable] private class OldData
		{
			public long br_id = 0;
			public string br_name;
			public byte br_reposit = 0;
			public byte br_active = 0;
			public string br_address;
			public long? br_phone1 = null;
			public long? br_phone2 = null;
			public long? br_manager = null;
			public int? br_Computer = null;
			public int br_Seed = 0;
		}
		public static class Functions
		{
			/// <summary>
			/// condition is inserted verbatim after WHERE, so it must be a complete SQL predicate.
			/// Only the first row read is used. If no row matches, branch is null and the method
			/// still returns true; on an error it is null and the result is false. This lets the
			/// caller tell "not found" apart from a failure.
			/// </summary>
			public static bool GetRecord(string condition,out ClsBranch branch)
			{
				branch = new ClsBranch();
				string query = "SELECT * FROM [branch]";
				query += " WHERE " + condition;
				try
				{
					// Unlike GetRecords and GetAll, this method creates its own engine from
					// connectionString instead of using the shared sqlEngine.
					GenericDBEngine.SqlEngine sqlEngine = new GenericDBEngine.SqlEngine(connectionString);
					System.Data.SqlClient.SqlDataReader sqlDataReader;
					if (!sqlEngine.ReadData(query, out sqlDataReader)){throw new Exception("Error in Get function");}
					if (sqlDataReader.Read())
					{
						// Each column is read the same way: a database null becomes 0 for
						// non-nullable fields or null for nullable ones. Any other value is turned
						// into text and then converted, so a stored 12 becomes "12" and then 12L.
						// The oldData field is then set to the same value.
						if (!Convert.IsDBNull(sqlDataReader["br_id"]))
						{
							branch.br_id = (Convert.ToInt64(sqlDataReader["br_id"].ToString()));
						}
						else
						{
							branch.br_id=0;
						}
						branch.oldData.br_id = branch.br_id;
						if (!Convert.IsDBNull(sqlDataReader[ "br_name"]))
						{
							branch.br_name = (Convert.ToString(sqlDataReader[ "br_name"].ToString()));
						}
						else
						{
							branch.br_name=null;
						}
						branch.oldData.br_name = branch.br_name;
						if (!Convert.IsDBNull(sqlDataReader["br_reposit"]))
						{
							branch.br_reposit = (Convert.ToByte(sqlDataReader["br_reposit"].ToString()));
						}
						else
						{
							branch.br_reposit=0;
						}
						branch.oldData.br_reposit = branch.br_reposit;
						if (!Convert.IsDBNull(sqlDataReader[ "br_active"]))
						{
							branch.br_active = (Convert.ToByte(sqlDataReader[ "br_active"].ToString()));
						}
						else
						{
							branch.br_active=0;
						}
						branch.oldData.br_active = branch.br_active;
						if (!Convert.IsDBNull(sqlDataReader[ "br_address"]))
						{
							branch.br_address = (Convert.ToString(sqlDataReader[ "br_address"].ToString()));
						}
						else
						{
							branch.br_address=null;
						}
						branch.oldData.br_address = branch.br_address;
						if (!Convert.IsDBNull(sqlDataReader["br_phone1"]))
						{
							branch.br_phone1 = (Convert.ToInt64(sqlDataReader["br_phone1"].ToString()));
						}
						else
						{
							branch.br_phone1=null;
						}
						branch.oldData.br_phone1 = branch.br_phone1;
						if (!Convert.IsDBNull(sqlDataReader["br_phone2"]))
						{
							branch.br_phone2 = (Convert.ToInt64(sqlDataReader["br_phone2"].ToString()));
						}
						else
						{
							branch.br_phone2=null;
						}
						branch.oldData.br_phone2 = branch.br_phone2;
						if (!Convert.IsDBNull(sqlDataReader["br_manager"]))
						{
							branch.br_manager = (Convert.ToInt64(sqlDataReader["br_manager"].ToString()));
						}
						else
						{
							branch.br_manager=null;
						}
						branch.oldData.br_manager = branch.br_manager;
						if (!Convert.IsDBNull(sqlDataReader["br_Computer"]))
						{
							branch.br_Computer = (Convert.ToInt32(sqlDataReader["br_Computer"].ToString()));
						}
						else
						{
							branch.br_Computer=null;
						}
						branch.oldData.br_Computer = branch.br_Computer;
						if (!Convert.IsDBNull(sqlDataReader["br_Seed"]))
						{
							branch.br_Seed = (Convert.ToInt32(sqlDataReader["br_Seed"].ToString()));
						}
						else
						{
							branch.br_Seed=0;
						}
						branch.oldData.br_Seed = branch.br_Seed;
						// Clearing the flags after loading means the loaded object starts with
						// nothing marked as changed.
						branch.ResetChangesFlags();
					}
					else
					{
						// No matching row: the object created at the start is dropped and the
						// caller gets null.
						branch = null;
					}
					sqlDataReader.Close(); 
					return true;
				}
				catch(Exception  ex)
				{
					if (debugMode){MessageBox.Show(ex.Message);}
					if (debugExceptionsMode){throw ex;}
					branch = null;
					return false;
				}
			}
			/// <summary>
			/// Reads every row matching condition into a new ClsBranch, each loaded the same way as
			/// in GetRecord. If no rows match, the list is empty and the result is true. If an
			/// exception occurs partway, the list keeps the rows added before it and the result is
			/// false.
			/// </summary>
			public static bool GetRecords(string condition,out System.Collections.ArrayList branchRecords)
			{
				branchRecords = new System.Collections.ArrayList();
				ClsBranch branch;
				string query = "SELECT * FROM [branch]";
				query += " WHERE " + condition;
				try
				{
					System.Data.SqlClient.SqlDataReader sqlDataReader;
					if (!sqlEngine.ReadData(query, out sqlDataReader)){throw new Exception("Error in Get function");}
					while (sqlDataReader.Read())
					{
						branch = new ClsBranch();
						if (!Convert.IsDBNull(sqlDataReader["br_id"]))
						{
							branch.br_id = (Convert.ToInt64(sqlDataReader["br_id"].ToString()));
						}
						else
						{
							branch.br_id=0;
						}
						branch.oldData.br_id = branch.br_id;
						if (!Convert.IsDBNull(sqlDataReader[ "br_name"]))
						{
							branch.br_name = (Convert.ToString(sqlDataReader[ "br_name"].ToString()));
						}
						else
						{
							branch.br_name=null;
						}
						branch.oldData.br_name = branch.br_name;
						if (!Convert.IsDBNull(sqlDataReader["br_reposit"]))
						{
							branch.br_reposit = (Convert.ToByte(sqlDataReader["br_reposit"].ToString()));
						}
						else
						{
							branch.br_reposit=0;
						}
						branch.oldData.br_reposit = branch.br_reposit;
						if (!Convert.IsDBNull(sqlDataReader[ "br_active"]))
						{
							branch.br_active = (Convert.ToByte(sqlDataReader[ "br_active"].ToString()));
						}
						else
						{
							branch.br_active=0;
						}
						branch.oldData.br_active = branch.br_active;
						if (!Convert.IsDBNull(sqlDataReader[ "br_address"]))
						{
							branch.br_address = (Convert.ToString(sqlDataReader[ "br_address"].ToString()));
						}
						else
						{
							branch.br_address=null;
						}
						branch.oldData.br_address = branch.br_address;
						if (!Convert.IsDBNull(sqlDataReader["br_phone1"]))
						{
							branch.br_phone1 = (Convert.ToInt64(sqlDataReader["br_phone1"].ToString()));
						}
						else
						{
							branch.br_phone1=null;
						}
						branch.oldData.br_phone1 = branch.br_phone1;
						if (!Convert.IsDBNull(sqlDataReader["br_phone2"]))
						{
							branch.br_phone2 = (Convert.ToInt64(sqlDataReader["br_phone2"].ToString()));
						}
						else
						{
							branch.br_phone2=null;
						}
						branch.oldData.br_phone2 = branch.br_phone2;
						if (!Convert.IsDBNull(sqlDataReader["br_manager"]))
						{
							branch.br_manager = (Convert.ToInt64(sqlDataReader["br_manager"].ToString()));
						}
						else
						{
							branch.br_manager=null;
						}
						branch.oldData.br_manager = branch.br_manager;
						if (!Convert.IsDBNull(sqlDataReader["br_Computer"]))
						{
							branch.br_Computer = (Convert.ToInt32(sqlDataReader["br_Computer"].ToString()));
						}
						else
						{
							branch.br_Computer=null;
						}
						branch.oldData.br_Computer = branch.br_Computer;
						if (!Convert.IsDBNull(sqlDataReader["br_Seed"]))
						{
							branch.br_Seed = (Convert.ToInt32(sqlDataReader["br_Seed"].ToString()));
						}
						else
						{
							branch.br_Seed=0;
						}
						branch.oldData.br_Seed = branch.br_Seed;
						branch.ResetChangesFlags();
						// Records are added as they are read, so the list keeps the reader's row
						// order.
						branchRecords.Add(branch);
					}
					sqlDataReader.Close(); 
					return true;
				}
				catch(Exception  ex)
				{
					if (debugMode){MessageBox.Show(ex.Message);}
					if (debugExceptionsMode){throw ex;}
					return false;
				}
			}
			/// <summary>
			/// Same as GetRecords but with no WHERE clause, so every row of the table is loaded.
			/// </summary>
			public static bool GetAll(out System.Collections.ArrayList branchRecords)
			{
				branchRecords = new System.Collections.ArrayList();
				ClsBranch branch;
				string query = "SELECT * FROM [branch]";
				try
				{
					System.Data.SqlClient.SqlDataReader sqlDataReader;
					if (!sqlEngine.ReadData(query, out sqlDataReader)){throw new Exception("Error in Get function");}
					while (sqlDataReader.Read())
					{
						branch = new ClsBranch();
						if (!Convert.IsDBNull(sqlDataReader["br_id"]))
						{
							branch.br_id = (Convert.ToInt64(sqlDataReader["br_id"].ToString()));
						}
						else
						{
							branch.br_id=0;
						}
						branch.oldData.br_id = branch.br_id;
						if (!Convert.IsDBNull(sqlDataReader[ "br_name"]))
						{
							branch.br_name = (Convert.ToString(sqlDataReader[ "br_name"].ToString()));
						}
						else
						{
							branch.br_name=null;
						}
						branch.oldData.br_name = branch.br_name;
						if (!Convert.IsDBNull(sqlDataReader["br_reposit"]))
						{
							branch.br_reposit = (Convert.ToByte(sqlDataReader["br_reposit"].ToString()));
						}
						else
						{
							branch.br_reposit=0;
						}
						branch.oldData.br_reposit = branch.br_reposit;
						if (!Convert.IsDBNull(sqlDataReader[ "br_active"]))
						{
							branch.br_active = (Convert.ToByte(sqlDataReader[ "br_active"].ToString()));
						}
						else
						{
							branch.br_active=0;
						}
						branch.oldData.br_active = branch.br_active;
						if (!Convert.IsDBNull(sqlDataReader[ "br_address"]))
						{
							branch.br_address = (Convert.ToString(sqlDataReader[ "br_address"].ToString()));
						}
						else
						{
							branch.br_address=null;
						}
						branch.oldData.br_address = branch.br_address;
						if (!Convert.IsDBNull(sqlDataReader["br_phone1"]))
						{
							branch.br_phone1 = (Convert.ToInt64(sqlDataReader["br_phone1"].ToString()));
						}
						else
						{
							branch.br_phone1=null;
						}
						branch.oldData.br_phone1 = branch.br_phone1;
						if (!Convert.IsDBNull(sqlDataReader["br_phone2"]))
						{
							branch.br_phone2 = (Convert.ToInt64(sqlDataReader["br_phone2"].ToString()));
						}
						else
						{
							branch.br_phone2=null;
						}
						branch.oldData.br_phone2 = branch.br_phone2;
						if (!Convert.IsDBNull(sqlDataReader["br_manager"]))
						{
							branch.br_manager = (Convert.ToInt64(sqlDataReader["br_manager"].ToString()));
						}
						else
						{
							branch.br_manager=null;
						}
						branch.oldData.br_manager = branch.br_manager;
						if (!Convert.IsDBNull(sqlDataReader["br_Computer"]))
						{
							branch.br_Computer = (Convert.ToInt32(sqlDataReader["br_Computer"].ToString()));
						}
						else
						{
							branch.br_Computer=null;
						}
						branch.oldData.br_Computer = branch.br_Computer;
						if (!Convert.IsDBNull(sqlDataReader["br_Seed"]))
						{
							branch.br_Seed = (Convert.ToInt32(sqlDataReader["br_Seed"].ToString()));
						}
						else
						{
							branch.br_Seed=0;
						}
						branch.oldData.br_Seed = branch.br_Seed;
						// Flags are cleared per record, so each returned object starts unchanged.
						branch.ResetChangesFlags();
						branchRecords.Add(branch);
					}
					sqlDataReader.Close(); 
					return true;
				}
				catch(Exception  ex)
				{
					if (debugMode){MessageBox.Show(ex.Message);}
					if (debugExceptionsMode){throw ex;}
					return false;
				}
			}
		}
	}
}
