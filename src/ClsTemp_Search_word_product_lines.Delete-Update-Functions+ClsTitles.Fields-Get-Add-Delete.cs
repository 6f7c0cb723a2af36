/*
 * Maps two SQL Server tables, temp_Search_word_product_lines and titles, to objects that load rows
 * through SqlDataReader, track which columns were assigned, and write only the flagged columns
 * back. Loaders copy each column into the object, mirror it into a private OldData snapshot and
 * then clear the change flags, so a freshly loaded object reports no changes. Write methods either
 * run their statement at once through the shared sqlEngine or append it to caller-owned
 * transactions and parameters lists, one parameter ArrayList per statement, and leave execution to
 * the caller. Replication runs only when both the class's own replicationActive and
 * ClsFenmevik.replicationActive are true. Most methods catch failures and return false, showing a
 * message box in debugMode and rethrowing in debugExceptionsMode.
 */
using System;
using System.Collections;
using System.IO;
using GenericDBEngine;
using System.Data.SqlClient;
using System.Windows.Forms;

public static partial class ClsFenmevik
{
	public partial class ClsTemp_Search_word_product_lines
	{

		/// <summary>
		/// Checked together with ClsFenmevik.replicationActive; both must be true before a write
		/// method here forwards its statement for replication. Being static, it switches
		/// replication for every instance of this class at once.
		/// </summary>
		public static bool replicationActive = true;        //replication flag
		/// <summary>
		/// Each property returns the literal column name, so callers building condition strings
		/// have one place to take names from.
		/// </summary>
		public static class Column_Names
		{
			public static string tsp_sw_id
			{
				get { return "tsp_sw_id"; }
			}

			public static string tsp_pl_id
			{
				get { return "tsp_pl_id"; }
			}
		}          //Class for Columns'Names

		/// <summary>
		/// Snapshot of the key values as last loaded or written; the loaders and the update methods
		/// copy the current values into it.
		/// </summary>
		[Serializable()]
		private class OldData
		{
			public Int64 tsp_sw_id = 0;
			public Int64 tsp_pl_id = 0;
		   }

		/// <summary>
		/// GetRecord and GetRecords append the caller's condition verbatim after WHERE, so the
		/// condition must be valid SQL for this table.
		/// </summary>
		public static class Functions
		{
			/// <summary>
			/// Returns true with a null record when the query yields no row, so callers must test
			/// the out value as well as the result; false means the query or the mapping failed.
			/// Only the first row is read and extra rows are ignored. It opens its own SqlEngine on
			/// connectionString instead of using the shared sqlEngine.
			/// </summary>
			public static bool GetRecord(string condition, out ClsTemp_Search_word_product_lines temp_Search_word_product_lines)
			{
				temp_Search_word_product_lines = new ClsTemp_Search_word_product_lines();

				string sqlGetRecord = "SELECT * FROM [temp_Search_word_product_lines]";
				sqlGetRecord += " WHERE " + condition;

				try
				{
					SqlEngine sql = new SqlEngine(connectionString);

					SqlDataReader dr;

					// A false from ReadData is turned into an exception so it reaches the common
					// catch and ends as a false result.
					if (!sql.ReadData(sqlGetRecord, out dr)) throw new Exception("Error in Get function");

					if (dr.Read())
					{
						// A DBNull key is mapped to 0, so a NULL column and a stored 0 look the
						// same after loading.
						if (!Convert.IsDBNull(dr["tsp_sw_id"])) //data type is: bigint
						{
							temp_Search_word_product_lines.tsp_sw_id = Convert.ToInt64(dr["tsp_sw_id"].ToString());
						}
						else temp_Search_word_product_lines.tsp_sw_id = 0; // Real				
						// Keeps the snapshot equal to the value just loaded.
						temp_Search_word_product_lines.oldData.tsp_sw_id = temp_Search_word_product_lines.tsp_sw_id;
						if (!Convert.IsDBNull(dr["tsp_pl_id"])) //data type is: bigint
						{
							temp_Search_word_product_lines.tsp_pl_id = Convert.ToInt64(dr["tsp_pl_id"].ToString());
						}
						else temp_Search_word_product_lines.tsp_pl_id = 0; // Real				
						temp_Search_word_product_lines.oldData.tsp_pl_id = temp_Search_word_product_lines.tsp_pl_id;

	 
						// Clearing the flags after the assignments makes the loaded record count
						// as unchanged, so Update finds nothing to write and returns without
						// running a statement.
						temp_Search_word_product_lines.ResetChangesFlags(); //changes flags set to false
					}
					else temp_Search_word_product_lines = null;

					dr.Close();
					return true;
				}
				catch (Exception ex)
				{
					// Errors end here: in debugMode the message is shown first, and only
					// debugExceptionsMode lets the exception leave the method.
					if (debugMode) MessageBox.Show(ex.Message);
					if (debugExceptionsMode) throw ex;
				}
				temp_Search_word_product_lines = null;
				return false;
			}
			/// <summary>
			/// Collects one new object per row; true with an empty list means no row matched.
			/// Unlike GetRecord it reads through the shared sqlEngine.
			/// </summary>
			public static bool GetRecords(string condition, out ArrayList temp_Search_word_product_linesRecords)
			{
				temp_Search_word_product_linesRecords = new ArrayList();
				ClsTemp_Search_word_product_lines temp_Search_word_product_lines;

				string sqlGetRecords = "SELECT * FROM [temp_Search_word_product_lines]";
				sqlGetRecords += " WHERE " + condition;

				try
				{
					SqlDataReader dr;

					if (!sqlEngine.ReadData(sqlGetRecords, out dr)) throw new Exception("Error in Get function");

					while (dr.Read())
					{
						temp_Search_word_product_lines = new ClsTemp_Search_word_product_lines();

						if (!Convert.IsDBNull(dr["tsp_sw_id"])) //data type is: bigint
						{
							temp_Search_word_product_lines.tsp_sw_id = Convert.ToInt64(dr["tsp_sw_id"].ToString());
						}
						else temp_Search_word_product_lines.tsp_sw_id = 0; // Real				
						temp_Search_word_product_lines.oldData.tsp_sw_id = temp_Search_word_product_lines.tsp_sw_id;
						if (!Convert.IsDBNull(dr["tsp_pl_id"])) //data type is: bigint
						{
							temp_Search_word_product_lines.tsp_pl_id = Convert.ToInt64(dr["tsp_pl_id"].ToString());
						}
						else temp_Search_word_product_lines.tsp_pl_id = 0; // Real				
						temp_Search_word_product_lines.oldData.tsp_pl_id = temp_Search_word_product_lines.tsp_pl_id;

						temp_Search_word_product_lines.ResetChangesFlags();
						temp_Search_word_product_linesRecords.Add(temp_Search_word_product_lines);
					}

					dr.Close();
					return true;
				}
				catch (Exception ex)
				{
					if (debugMode) MessageBox.Show(ex.Message);
					if (debugExceptionsMode) throw ex;
				}
				return false;
			}

			/// <summary>
			/// Same mapping as GetRecords but with no WHERE clause, so the whole table is loaded
			/// into memory.
			/// </summary>
			public static bool GetAll(out ArrayList temp_Search_word_product_linesRecords)
			{
				temp_Search_word_product_linesRecords = new ArrayList();
				ClsTemp_Search_word_product_lines temp_Search_word_product_lines;

				string sqlGetRecords = "SELECT * FROM [temp_Search_word_product_lines]";

				try
				{
					SqlDataReader dr;

					if (!sqlEngine.ReadData(sqlGetRecords, out dr)) throw new Exception("Error in Get function");

					while (dr.Read())
					{
						temp_Search_word_product_lines = new ClsTemp_Search_word_product_lines();

						if (!Convert.IsDBNull(dr["tsp_sw_id"])) //data type is: bigint
						{
							temp_Search_word_product_lines.tsp_sw_id = Convert.ToInt64(dr["tsp_sw_id"].ToString());
						}
						else temp_Search_word_product_lines.tsp_sw_id = 0; // Real				
						temp_Search_word_product_lines.oldData.tsp_sw_id = temp_Search_word_product_lines.tsp_sw_id;
						if (!Convert.IsDBNull(dr["tsp_pl_id"])) //data type is: bigint
						{
							temp_Search_word_product_lines.tsp_pl_id = Convert.ToInt64(dr["tsp_pl_id"].ToString());
						}
						else temp_Search_word_product_lines.tsp_pl_id = 0; // Real				
						temp_Search_word_product_lines.oldData.tsp_pl_id = temp_Search_word_product_lines.tsp_pl_id;

						temp_Search_word_product_lines.ResetChangesFlags();
						temp_Search_word_product_linesRecords.Add(temp_Search_word_product_lines);
					}

					dr.Close();
					if (temp_Search_word_product_linesRecords.Count == 0) temp_Search_word_product_lines = null;
					return true;
				}
				catch (Exception ex)
				{
					if (debugMode) MessageBox.Show(ex.Message);
					if (debugExceptionsMode) throw ex;
				}
				return false;
			}
		}

		/// <summary>
		/// Queues the DELETE instead of running it: the statement goes onto transactions and an
		/// empty ArrayList onto parameters, keeping the two lists index-aligned so statement i
		/// pairs with parameter list i. The row is matched on the current values of both key
		/// columns.
		/// </summary>
		public bool DeleteSqlCommands(ref ArrayList transactions, ref ArrayList parameters)
		{
			// With tsp_sw_id 7 and tsp_pl_id 3 the trimmed result is DELETE FROM
			// [temp_Search_word_product_lines] WHERE tsp_sw_id='7' AND tsp_pl_id='3'.
			string sqlDelete = "DELETE FROM [temp_Search_word_product_lines] WHERE tsp_sw_id='" + tsp_sw_id.ToString() + "' AND tsp_pl_id='" + tsp_pl_id.ToString() + "' AND ";

			// ' AND ' is five characters, so this drops exactly the trailing separator.
			sqlDelete = sqlDelete.Substring(0, sqlDelete.Length - 5);
			try
			{

				transactions.Add(sqlDelete);
				parameters.Add(new ArrayList());

				//handle replication
				if (replicationActive) if (ClsFenmevik.replicationActive) ReplicateSqlCommands(sqlDelete, ref transactions, ref parameters);

				return true;
			}
			catch (Exception ex)
			{
				if (debugMode) MessageBox.Show(ex.Message);
				if (debugExceptionsMode) throw ex;
			}
			return false;
		}

		/// <summary>
		/// Writes only the columns whose change flag is set and runs the statement at once through
		/// sqlEngine; with no flag set it returns true without touching the database. The WHERE
		/// clause is built from the current df_ key values.
		/// </summary>
		public bool Update()
		{

			string sqlUpdate = "UPDATE [temp_Search_word_product_lines] SET ";
			ArrayList parameters = new ArrayList();

			try
			{
				//check changes
				string temp = "";
				// Each changed column adds name=N'value', to the SET list; the trailing comma is
				// stripped after both checks.
				if (tsp_sw_id_changed)
				{
					if (df_tsp_sw_id.ToString() == null)
					{
                        temp += "tsp_sw_id=null,";
					}
					else temp += "tsp_sw_id=N'" + df_tsp_sw_id.ToString() + "',";
				}

				if (tsp_pl_id_changed)
				{
					if (df_tsp_pl_id.ToString() == null)
					{
                        temp += "tsp_pl_id=null,";
					}
					else temp += "tsp_pl_id=N'" + df_tsp_pl_id.ToString() + "',";
				}

				if (temp == "")
					return true; // no chnages found

					sqlUpdate += temp;
				// Drops the comma left by the last SET item, e.g. SET tsp_pl_id=N'5', becomes SET
				// tsp_pl_id=N'5'.
				if (sqlUpdate[sqlUpdate.Length - 1] == ',') sqlUpdate = sqlUpdate.Substring(0, sqlUpdate.Length - 1);
				string sqlCondition = " WHERE ";
				// With df_tsp_sw_id 7, df_tsp_pl_id 5 and only tsp_pl_id_changed set, the full
				// statement is UPDATE [temp_Search_word_product_lines] SET tsp_pl_id=N'5' WHERE
				// tsp_sw_id='7' AND tsp_pl_id='5'.
				sqlCondition += "tsp_sw_id='" + df_tsp_sw_id.ToString() + "' AND ";
				sqlCondition += "tsp_pl_id='" + df_tsp_pl_id.ToString() + "' AND ";

				sqlCondition = sqlCondition.Substring(0, sqlCondition.Length - 5);
				sqlUpdate += sqlCondition;
				if (parameters.Count == 0)
				{
					// A failed command becomes an exception, so the snapshot and flags below stay
					// untouched.
					if (!sqlEngine.NonQueryCommand(sqlUpdate)) throw new Exception("Error in Update function");
				}
				else
				{
					if (!sqlEngine.NonQueryCommand(sqlUpdate, parameters)) throw new Exception("Error in Update function");
				}


				// Reached only after the statement succeeded; on failure the flags stay set, so a
				// retry rewrites the same columns.
				oldData.tsp_sw_id = tsp_sw_id;
				oldData.tsp_pl_id = tsp_pl_id;

				ResetChangesFlags(); //changes flags set to false

				//handle replication
				if (replicationActive) if (ClsFenmevik.replicationActive)
					{
						// The same SQL text that ran locally is handed to replication, and only
						// after the local write succeeded.
						if (parameters.Count == 0) Replicate(sqlUpdate);
						else Replicate(sqlUpdate, parameters);
					}

				return true;
			}
			catch (Exception ex)
			{
				if (debugMode) MessageBox.Show(ex.Message);
				if (debugExceptionsMode) throw ex;
			}
			return false;
		}
		/// <summary>
		/// Builds the same UPDATE as Update but appends it to transactions, with parameters1
		/// appended to parameters at the same index, instead of running it. The snapshot and flags
		/// are updated as soon as the statement is queued, so afterwards the object reports no
		/// changes whether or not the caller's batch later runs.
		/// </summary>
		public bool UpdateSqlCommands(ref ArrayList transactions, ref ArrayList parameters)
		{

			string sqlUpdate = "UPDATE [temp_Search_word_product_lines] SET ";
			ArrayList parameters1 = new ArrayList();

			try
			{
				//check changes
				string temp = "";
				if (tsp_sw_id_changed)
				{
					if (df_tsp_sw_id.ToString() == null)
					{
						temp += "tsp_sw_id=null,";
					}
					else temp += "tsp_sw_id=N'" + df_tsp_sw_id.ToString() + "',";
				}

				if (tsp_pl_id_changed)
				{
					if (df_tsp_pl_id.ToString() == null)
					{
						temp += "tsp_pl_id=null,";
					}
					else temp += "tsp_pl_id=N'" + df_tsp_pl_id.ToString() + "',";
				}

				// When nothing changed, nothing is queued, so transactions and parameters keep
				// their lengths.
				if (temp == "")
					return true; // no chnages found

					sqlUpdate += temp;
				if (sqlUpdate[sqlUpdate.Length - 1] == ',') sqlUpdate = sqlUpdate.Substring(0, sqlUpdate.Length - 1);
				string sqlCondition = " WHERE ";
				sqlCondition += "tsp_sw_id='" + df_tsp_sw_id.ToString() + "' AND ";
				sqlCondition += "tsp_pl_id='" + df_tsp_pl_id.ToString() + "' AND ";

				sqlCondition = sqlCondition.Substring(0, sqlCondition.Length - 5);
				sqlUpdate += sqlCondition;

				// Appending the statement and its parameter list together keeps transactions[i]
				// paired with parameters[i].
				transactions.Add(sqlUpdate);
				parameters.Add(parameters1);

				oldData.tsp_sw_id = tsp_sw_id;
				oldData.tsp_pl_id = tsp_pl_id;

				ResetChangesFlags(); //changes flags set to false

				//handle replication
				if (replicationActive) if (ClsFenmevik.replicationActive)
					{
						// The same lists are passed by ref to ReplicateSqlCommands along with the
						// queued SQL text and, when it has entries, parameters1.
						if (parameters1.Count == 0) ReplicateSqlCommands(sqlUpdate, ref transactions, ref parameters);
						else ReplicateSqlCommands(sqlUpdate, parameters1, ref transactions, ref parameters);
					}
				return true;
			}
			catch (Exception ex)
			{
				if (debugMode) MessageBox.Show(ex.Message);
				if (debugExceptionsMode) throw ex;
			}
			return false;
		}
	}
	[Serializable()]
	public partial class ClsTitles
	{
		
		/// <summary>
		/// Holds the last value assigned through each property or loaded from the database; the
		/// title_level and title_name setters compare against it to decide whether to assign and
		/// raise a change flag.
		/// </summary>
		[Serializable()]
		private class OldData
		{
			public int title_id = 0;
			public int? title_level;
			public string title_name;
		}

		private string basicQueryString = "SELECT * FROM [titles]";
		/// <summary>
		/// Each entry is a condition string passed to sqlEngine.DataExists by DependanciesExist.
		/// </summary>
		public ArrayList relationshipChecks = new ArrayList(); // used to store the queries that must be checked before deleting

		/// <summary>
		/// Backing fields; the key-based GetRecord overloads read df_title_id directly, and writing
		/// these fields directly bypasses oldData and the change flags.
		/// </summary>
		private int df_title_id;
		private int? df_title_level;
		private string df_title_name;

		/// <summary>
		/// Set by the property setters; Add and AddSqlCommands include a column only when its flag
		/// is true, and ResetChangesFlags clears all three.
		/// </summary>
		public bool title_id_changed = false;
		public bool title_level_changed = false;
		public bool title_name_changed = false;

		private OldData oldData = new OldData();

		public ClsTitles() { }
		/// <summary>
		/// Goes through the title_id setter, so the new object already has title_id_changed set and
		/// Add will include title_id.
		/// </summary>
		public ClsTitles(int title_id) { this.title_id = title_id; }
		/// <summary>
		/// Runs each relationshipChecks entry through sqlEngine.DataExists and stops at the first
		/// hit, returning true with dependancyExists true; a false return means a check itself
		/// failed. The out value starts at true, so with an empty list the method returns true with
		/// dependancyExists still true.
		/// </summary>
		public bool DependanciesExist(out bool dependancyExists)
		{

			dependancyExists = true;
			try
			{
				foreach (string strCondition in relationshipChecks)
				{
					if (!sqlEngine.DataExists(strCondition, out dependancyExists))
						return false;
					if (dependancyExists) return true;
				}
				return true;
			}
			catch (Exception ex)
			{
				if (debugMode) MessageBox.Show(ex.Message);
				if (debugExceptionsMode) throw ex;
			}
			return false;
		}
		/// <summary>
		/// Returns the table name rather than any field values.
		/// </summary>
		public override string ToString()
		{
			return "titles";
		}
		public string BasicQueryString
		{
			set { basicQueryString = value; }
			get { return basicQueryString; }
		}
		/// <summary>
		/// Unlike the other two setters this one does not compare with oldData, so every
		/// assignment, even of the same value, raises title_id_changed.
		/// </summary>
		public int title_id { get { return df_title_id; } set { df_title_id = value; oldData.title_id = value; title_id_changed = true; } }
		/// <summary>
		/// Assigns only when the value differs from oldData.title_level, and writes it into oldData
		/// too, so the comparison is against the last assigned value. Example: loaded 2, setting 3
		/// raises the flag; setting 2 again assigns again, and the flag stays true until
		/// ResetChangesFlags.
		/// </summary>
		public int? title_level { get { return df_title_level; } set { if (oldData.title_level != value) { df_title_level = value; oldData.title_level = value; title_level_changed = true; } } }
		/// <summary>
		/// Same rule using string inequality, which compares contents; assigning null when the last
		/// value was null does nothing.
		/// </summary>
		public string title_name { get { return df_title_name; } set { if (oldData.title_name != value) { df_title_name = value; oldData.title_name = value; title_name_changed = true; } } }
		public void ResetChangesFlags() { title_id_changed = false; title_level_changed = false; title_name_changed = false; }

		/// <summary>
		/// Maps only the reader's next row into a new object and leaves the reader open; GetFirst
		/// and GetLast close it afterwards. Returns true with null titles when the reader has no
		/// row.
		/// </summary>
		public bool GetRecord(SqlDataReader dr, out ClsTitles titles)
		{
			titles = new ClsTitles();
			try
			{

				if (dr.Read())
				{
					if (!Convert.IsDBNull(dr["title_id"]))     {
						titles.title_id = Convert.ToInt32(dr["title_id"].ToString());
					}
					else titles.title_id = 0;               // NOT NULL				
					titles.oldData.title_id = titles.title_id;
					// title_level stays nullable: DBNull becomes null instead of 0, and a value is
					// parsed from its string form with Convert.ToInt32.
					if (!Convert.IsDBNull(dr["title_level"]))     {
						titles.title_level = Convert.ToInt32(dr["title_level"].ToString());
					}
					else titles.title_level = null; // NULL				
					titles.oldData.title_level = titles.title_level;
					if (!Convert.IsDBNull(dr["title_name"]))     {
						titles.title_name = Convert.ToString(dr["title_name"].ToString());
					}
					else titles.title_name = null; // NULL				
					titles.oldData.title_name = titles.title_name;

					// Clears the flags the setters raised above, so the loaded object counts as
					// unchanged and Add would produce no statement.
					titles.ResetChangesFlags();	//changes flags set to false
				}
				else titles = null;

				return true;
			}
			catch (Exception ex)
			{
				if (debugMode) MessageBox.Show(ex.Message);
				if (debugExceptionsMode) throw ex;
			}
			titles = null;
			return false;
		}
		/// <summary>
		/// Appends condition after WHERE and maps only the first row, which GetNext and GetPrevious
		/// rely on when they add ORDER BY to the condition. Uses a new SqlEngine on
		/// connectionString rather than sqlEngine; true with null titles means no row matched.
		/// </summary>
		public bool GetRecord(string condition, out ClsTitles titles)
		{

			string sqlGetRecord = "SELECT * FROM [titles]";
			sqlGetRecord += " WHERE " + condition;
			titles = new ClsTitles();

			try
			{
				SqlEngine sql = new SqlEngine(connectionString);

				SqlDataReader dr;

				if (!sql.ReadData(sqlGetRecord, out dr)) throw new Exception("Error in Get function");

				if (dr.Read())
				{
					if (!Convert.IsDBNull(dr["title_id"]))     {
						titles.title_id = Convert.ToInt32(dr["title_id"].ToString());
					}
					else titles.title_id = 0;               // NOT NULL


					titles.oldData.title_id = titles.title_id;
					if (!Convert.IsDBNull(dr["title_level"]))     {
						titles.title_level = Convert.ToInt32(dr["title_level"].ToString());
					}
					else titles.title_level = null; // NULL


					titles.oldData.title_level = titles.title_level;
					if (!Convert.IsDBNull(dr["title_name"]))     {
						titles.title_name = Convert.ToString(dr["title_name"].ToString());
					}
					else titles.title_name = null; // NULL


					titles.oldData.title_name = titles.title_name;

					titles.ResetChangesFlags();
				}
				else titles = null;

				dr.Close();
				return true;
			}
			catch (Exception ex)
			{
				if (debugMode) MessageBox.Show(ex.Message);
				if (debugExceptionsMode) throw ex;
			}
			titles = null;
			return false;
		}

		/// <summary>
		/// Reloads this instance from the row whose title_id equals df_title_id; here a missing row
		/// is an error, and the inner throw makes the method return false. In debugExceptionsMode
		/// the inner rethrow reaches the outer catch, so in debugMode the message box appears twice
		/// before the exception leaves.
		/// </summary>
		public bool GetRecord()
		{

			try
			{

				string sqlCondition = " WHERE ";
				// For df_title_id 12 the trimmed condition is WHERE title_id='12'.
				sqlCondition += "title_id='" + df_title_id.ToString() + "' AND ";

				sqlCondition = sqlCondition.Substring(0, sqlCondition.Length - 5);

				string sqlGetRecord = "SELECT * FROM [titles]" + sqlCondition;

				try
				{
					SqlEngine sql = new SqlEngine(connectionString);

					SqlDataReader dr;

					if (!sql.ReadData(sqlGetRecord, out dr)) throw new Exception("Error in Get function");

					if (dr.Read())
					{
						if (!Convert.IsDBNull(dr["title_id"]))     {
							// Assigning through the properties updates oldData and raises flags;
							// ResetChangesFlags below clears them once all three columns are
							// loaded.
							title_id = Convert.ToInt32(dr["title_id"].ToString());
						}
						else title_id = 0;               // NOT NULL

						oldData.title_id = title_id;
						if (!Convert.IsDBNull(dr["title_level"]))     {
							title_level = Convert.ToInt32(dr["title_level"].ToString());
						}
						else title_level = null; // NULL

						oldData.title_level = title_level;
						if (!Convert.IsDBNull(dr["title_name"]))     {
							title_name = Convert.ToString(dr["title_name"].ToString());
						}
						else title_name = null; // NULL

						oldData.title_name = title_name;

						ResetChangesFlags();
					}
					else { dr.Close(); throw new Exception("Record not found"); }


					dr.Close();
					return true;
				}
				catch (Exception ex)
				{
					if (debugMode) MessageBox.Show(ex.Message);
					if (debugExceptionsMode) throw ex;
				}
				return false;
			}
			catch (Exception ex)
			{
				if (debugMode) MessageBox.Show(ex.Message);
				if (debugExceptionsMode) throw ex;
			}
			return false;
		}

		/// <summary>
		/// Looks up the row for df_title_id but fills a new object and leaves this one untouched;
		/// the new object starts from ClsTitles(df_title_id), whose title_id is then overwritten
		/// from the row.
		/// </summary>
		public bool GetRecord(out ClsTitles titles)
		{

			string sqlCondition = " WHERE ";
			sqlCondition += "title_id='" + df_title_id.ToString() + "' AND ";

			sqlCondition = sqlCondition.Substring(0, sqlCondition.Length - 5);
			titles = new ClsTitles(df_title_id);

			string sqlGetRecord = "SELECT * FROM [titles]" + sqlCondition;

			try
			{
				SqlEngine sql = new SqlEngine(connectionString);

				SqlDataReader dr;

				if (!sql.ReadData(sqlGetRecord, out dr)) throw new Exception("Error in Get function");

				if (dr.Read())
				{
					if (!Convert.IsDBNull(dr["title_id"]))     {
						titles.title_id = Convert.ToInt32(dr["title_id"].ToString());
					}
					else titles.title_id = 0;               // NOT NULL

					titles.oldData.title_id = titles.title_id;
					if (!Convert.IsDBNull(dr["title_level"]))     {
						titles.title_level = Convert.ToInt32(dr["title_level"].ToString());
					}
					else titles.title_level = null; // NULL

					titles.oldData.title_level = titles.title_level;
					if (!Convert.IsDBNull(dr["title_name"]))     {
						titles.title_name = Convert.ToString(dr["title_name"].ToString());
					}
					else titles.title_name = null; // NULL

					titles.oldData.title_name = titles.title_name;

					titles.ResetChangesFlags();
				}
				else titles = null;


				dr.Close();
				return true;
			}
			catch (Exception ex)
			{
				if (debugMode) MessageBox.Show(ex.Message);
				if (debugExceptionsMode) throw ex;
			}
			titles = null;
			return false;
		}

		// getting more than one record
		public bool GetRecords(string condition, out ArrayList titlesRecords)
		{
			titlesRecords = new ArrayList();
			ClsTitles titles;

			string sqlGetRecords = "SELECT * FROM [titles]";
			sqlGetRecords += " WHERE " + condition;

			try
			{
				SqlDataReader dr;

				if (!sqlEngine.ReadData(sqlGetRecords, out dr)) throw new Exception("Error in Get function");

				while (dr.Read())
				{
					titles = new ClsTitles();

					if (!Convert.IsDBNull(dr["title_id"]))     {
						titles.title_id = Convert.ToInt32(dr["title_id"].ToString());
					}
					else titles.title_id = 0;               // NOT NULL

					titles.oldData.title_id = titles.title_id;
					if (!Convert.IsDBNull(dr["title_level"]))     {
						titles.title_level = Convert.ToInt32(dr["title_level"].ToString());
					}
					else titles.title_level = null; // NULL

					titles.oldData.title_level = titles.title_level;
					if (!Convert.IsDBNull(dr["title_name"]))     {
						titles.title_name = Convert.ToString(dr["title_name"].ToString());
					}
					else titles.title_name = null; // NULL

					titles.oldData.title_name = titles.title_name;

					titles.ResetChangesFlags();
					titlesRecords.Add(titles);
				}

				dr.Close();
				return true;
			}
			catch (Exception ex)
			{
				if (debugMode) MessageBox.Show(ex.Message);
				if (debugExceptionsMode) throw ex;
			}
			return false;
		}

		/// <summary>
		/// Same as GetRecords over the whole table, with no WHERE clause.
		/// </summary>
		public bool GetAll(out ArrayList titlesRecords)
		{
			titlesRecords = new ArrayList();
			ClsTitles titles;

			string sqlGetRecords = "SELECT * FROM [titles]";

			try
			{
				SqlDataReader dr;

				if (!sqlEngine.ReadData(sqlGetRecords, out dr)) throw new Exception("Error in Get function");

				while (dr.Read())
				{
					titles = new ClsTitles();

					if (!Convert.IsDBNull(dr["title_id"]))     {
						titles.title_id = Convert.ToInt32(dr["title_id"].ToString());
					}
					else titles.title_id = 0;               // NOT NULL

					titles.oldData.title_id = titles.title_id;
					if (!Convert.IsDBNull(dr["title_level"]))     {
						titles.title_level = Convert.ToInt32(dr["title_level"].ToString());
					}
					else titles.title_level = null; // NULL

					titles.oldData.title_level = titles.title_level;
					if (!Convert.IsDBNull(dr["title_name"]))     {
						titles.title_name = Convert.ToString(dr["title_name"].ToString());
					}
					else titles.title_name = null; // NULL

					titles.oldData.title_name = titles.title_name;

					titles.ResetChangesFlags();
					titlesRecords.Add(titles);
				}

				dr.Close();
				if (titlesRecords.Count == 0) titles = null;
				return true;
			}
			catch (Exception ex)
			{
				if (debugMode) MessageBox.Show(ex.Message);
				if (debugExceptionsMode) throw ex;
			}
			return false;
		}
		/// <summary>
		/// Finds the row after cmpValue in colName order: the condition compares with &gt; against
		/// a quoted string and sorts ascending, and GetRecord keeps the first row. Single quotes in
		/// cmpValue are doubled and null becomes an empty string, while colName is inserted as is.
		/// Example: colName title_name and cmpValue it's give WHERE title_name&gt;'it''s' ORDER BY
		/// title_name.
		/// </summary>
		public bool GetNext(string colName, string cmpValue, out ClsTitles nextRecord)
		{
			return GetRecord(colName + ">'" + (cmpValue ?? "").Replace("'", "''") + "' ORDER BY " + colName, out nextRecord);
		}
		/// <summary>
		/// sqlCondition is joined with AND; since AND binds tighter than OR, a condition containing
		/// OR needs its own parentheses to apply to the whole comparison.
		/// </summary>
		public bool GetNext(string colName, string cmpValue, string sqlCondition, out ClsTitles nextRecord)
		{
			return GetRecord(colName + ">'" + (cmpValue ?? "").Replace("'", "''") + "' AND " + sqlCondition + " ORDER BY " + colName, out nextRecord);
		}
		/// <summary>
		/// Mirror of GetNext using &lt; and ORDER BY DESC, so the first row read is the nearest
		/// lower value.
		/// </summary>
		public bool GetPrevious(string colName, string cmpValue, out ClsTitles prevRecord)
		{
			return GetRecord(colName + "<'" + (cmpValue ?? "").Replace("'", "''") + "' ORDER BY " + colName + " DESC", out prevRecord);
		}
		public bool GetPrevious(string colName, string cmpValue, string sqlCondition, out ClsTitles prevRecord)
		{
			return GetRecord(colName + "<'" + (cmpValue ?? "").Replace("'", "''") + "' AND " + sqlCondition + " ORDER BY " + colName + " DESC", out prevRecord);
		}
		/// <summary>
		/// Returns false only when ReadData fails; a failure inside GetRecord(SqlDataReader)
		/// becomes an exception thrown to the caller instead of a false result. An empty table
		/// gives true with firstRecord null.
		/// </summary>
		public bool GetFirst(string colName, out ClsTitles firstRecord)
		{
			firstRecord = null;
			SqlDataReader Tempdr;
			if (!sqlEngine.ReadData("SELECT * FROM [titles] ORDER BY " + colName, out Tempdr)) return false;
			if (!GetRecord(Tempdr, out firstRecord)) throw new Exception("Error in Get function");
			Tempdr.Close();
			return true;
		}
		/// <summary>
		/// sqlCondition goes verbatim after WHERE and before the ORDER BY.
		/// </summary>
		public bool GetFirst(string colName, string sqlCondition, out ClsTitles firstRecord)
		{
			firstRecord = null;
			SqlDataReader Tempdr;
			if (!sqlEngine.ReadData("SELECT * FROM [titles] WHERE " + sqlCondition + " ORDER BY " + colName, out Tempdr)) return false;
			if (!GetRecord(Tempdr, out firstRecord)) throw new Exception("Error in Get function");
			Tempdr.Close();
			return true;
		}
		/// <summary>
		/// Same as GetFirst with the order reversed by DESC, so the first row read holds the
		/// largest colName value.
		/// </summary>
		public bool GetLast(string colName, out ClsTitles lastRecord)
		{
			lastRecord = null;
			SqlDataReader Tempdr;
			if (!sqlEngine.ReadData("SELECT * FROM [titles] ORDER BY " + colName + " DESC", out Tempdr)) return false;
			if (!GetRecord(Tempdr, out lastRecord)) throw new Exception("Error in Get function");
			Tempdr.Close();
			return true;
		}
		public bool GetLast(string colName, string sqlCondition, out ClsTitles lastRecord)
		{
			lastRecord = null;
			SqlDataReader Tempdr;
			if (!sqlEngine.ReadData("SELECT * FROM [titles] WHERE " + sqlCondition + " ORDER BY " + colName + " DESC", out Tempdr)) return false;
			if (!GetRecord(Tempdr, out lastRecord)) throw new Exception("Error in Get function");
			Tempdr.Close();
			return true;
		}
		public bool Add()
		{

			string sqlValues = "", sqlFields = "";

			SqlParameter param;
			ArrayList parameters = new ArrayList();

			try
			{
				if (title_id_changed)
				{
					sqlFields += "title_id,";
					sqlValues += "N'" + title_id.ToString() + "',";
				}
				if (title_level_changed)
				{
					sqlFields += "title_level,";
					// A null title_level gives an empty string from ToString, so the literal
					// becomes N''.
					sqlValues += "N'" + title_level.ToString() + "',";
				}
				if (title_name_changed)
				{
					sqlFields += "title_name,";
					sqlValues += "@title_name,";
					// A null title_name is sent as an empty string, so it is stored as empty text
					// rather than NULL.
					param = new SqlParameter("@title_name", title_name ?? string.Empty);
					parameters.Add(param);
				}

				if (sqlFields == "")
					return true; // no chnages found

				// Both lists end with a comma, and each loses exactly one trailing character.
				sqlFields = sqlFields.Substring(0, sqlFields.Length - 1);
				sqlValues = sqlValues.Substring(0, sqlValues.Length - 1);

				// For new ClsTitles(5) with title_name set to Dr, this gives INSERT INTO [titles]
				// (title_id,title_name) VALUES (N'5',@title_name) with one parameter.
				string sqlAdd = "INSERT INTO [titles] (" + sqlFields + ") VALUES (" + sqlValues + ")";

				if (parameters.Count == 0)
				{
					if (!sqlEngine.NonQueryCommand(sqlAdd)) throw new Exception("Error in Add function, can not execute sql statement");
				}
				else
				{
					if (!sqlEngine.NonQueryCommand(sqlAdd, parameters)) throw new Exception("Error in Add function, can not execute sql statement");
				}

				// Reached only after the insert succeeded; the snapshot takes the inserted values
				// and the flags are cleared, so a second Add with no new assignments inserts
				// nothing.
				oldData.title_id = title_id;
				oldData.title_level = title_level;
				oldData.title_name = title_name;

				ResetChangesFlags(); //changes flags set to false

				//handle replication
				if (replicationActive) if (ClsFenmevik.replicationActive)
					{
						// Replication receives the same text and, when title_name was written, the
						// same parameter list.
						if (parameters.Count == 0) Replicate(sqlAdd);
						else Replicate(sqlAdd, parameters);
					}

				return true;
			}
			catch (Exception ex)
			{
				if (debugMode) MessageBox.Show(ex.Message);
				if (debugExceptionsMode) throw ex;
			}
			return false;
		}
		public bool AddSqlCommands(ref ArrayList transactions, ref ArrayList parameters)
		{

			string sqlValues = "", sqlFields = "";

			SqlParameter param;
			ArrayList parameters1 = new ArrayList();

			try
			{
				if (title_id_changed)
				{
					sqlFields += "title_id,";
					sqlValues += "N'" + title_id.ToString() + "',";
				}
				if (title_level_changed)
				{
					sqlFields += "title_level,";
					sqlValues += "N'" + title_level.ToString() + "',";
				}
				if (title_name_changed)
				{
					sqlFields += "title_name,";
					sqlValues += "@title_name,";
					param = new SqlParameter("@title_name", title_name ?? string.Empty);
					parameters1.Add(param);
				}

				// With no changes nothing is queued, so both lists keep their lengths.
				if (sqlFields == "")
					return true; // no chnages found

				sqlFields = sqlFields.Substring(0, sqlFields.Length - 1);
				sqlValues = sqlValues.Substring(0, sqlValues.Length - 1);

				string sqlAdd = "INSERT INTO [titles] (" + sqlFields + ") VALUES (" + sqlValues + ")";

				transactions.Add(sqlAdd);
				parameters.Add(parameters1);

				oldData.title_id = title_id;
				oldData.title_level = title_level;
				oldData.title_name = title_name;

				ResetChangesFlags(); //changes flags set to false


				//handle replication
				if (replicationActive) if (ClsFenmevik.replicationActive)
					{
						if (parameters1.Count == 0) ReplicateSqlCommands(sqlAdd, ref transactions, ref parameters);
						else ReplicateSqlCommands(sqlAdd, parameters1, ref transactions, ref parameters);
					}

				return true;
			}
			catch (Exception ex)
			{
				if (debugMode) MessageBox.Show(ex.Message);
				if (debugExceptionsMode) throw ex;
			}
			return false;
		}
		/// <summary>
		/// Deletes by the current title_id and runs at once; it does not consult
		/// relationshipChecks, so DependanciesExist is a separate call. Afterwards only the flags
		/// are cleared, while the field values and oldData remain, so the object still holds the
		/// deleted row's data.
		/// </summary>
		public bool Delete()
		{

			// For title_id 12 the trimmed statement is DELETE FROM [titles] WHERE title_id='12'.
			string sqlDelete = "DELETE FROM [titles] WHERE title_id='" + title_id.ToString() + "' AND ";

			sqlDelete = sqlDelete.Substring(0, sqlDelete.Length - 5);
			try
			{

				if (!sqlEngine.NonQueryCommand(sqlDelete)) throw new Exception("Error in Delete function");

				ResetChangesFlags();

				//handle replication
				if (replicationActive) if (ClsFenmevik.replicationActive) Replicate(sqlDelete);

				return true;
			}
			catch (Exception ex)
			{
				if (debugMode) MessageBox.Show(ex.Message);
				if (debugExceptionsMode) throw ex;
			}
			return false;
		}
	}
}
