/*
 * Holds one row of the branch_disable_enable table in memory and loads it from SQL Server. Each
 * property setter writes a df_ backing field and raises a matching _changed flag. The setters for
 * brendis_status_sent_date, brendis_acknowledgement_date and brendis_status first compare with the
 * oldData snapshot and do nothing when the value is the same. The GetRecord overloads read a row
 * from a reader the caller owns, from a query built on a caller's condition, or by the key held in
 * this instance. They then copy every value into oldData and clear the flags, so a freshly loaded
 * record reports no changes. In debugMode errors are shown in a message box, in
 * debugExceptionsMode they are rethrown, and otherwise the methods return false.
 */
using System;
using System.Windows.Forms;

public static partial class ClsFenmevik
{
	/// <summary>
	/// A branch_disable_enable.
	/// </summary>
	[Serializable]public partial class ClsBranch_disable_enable
	{
		//Fields
		private long df_brendis_br_id;
		private byte df_brendis_Is_disabled;
		private DateTime df_brendis_status_sent_date;
		private byte df_brendis_acknowledgement_status;
		private DateTime? df_brendis_acknowledgement_date;
		private byte? df_brendis_status;
		private string basicQueryString = "SELECT * FROM [branch_disable_enable]";
		/// <summary>
		/// DependanciesExist runs these statements in list order, and the first one that finds data
		/// ends the check.
		/// </summary>
		public System.Collections.ArrayList relationshipChecks = new System.Collections.ArrayList();
		/// <summary>
		/// Each flag is raised by its setter and cleared by ResetChangesFlags. Add, Update and
		/// their SqlCommands variants put a column into their SQL only when its flag is true.
		/// </summary>
		public bool brendis_br_id_changed = false;
		public bool brendis_Is_disabled_changed = false;
		public bool brendis_status_sent_date_changed = false;
		public bool brendis_acknowledgement_status_changed = false;
		public bool brendis_acknowledgement_date_changed = false;
		public bool brendis_status_changed = false;
		/// <summary>
		/// Holds the last loaded or saved values. The conditional setters compare against it, and
		/// Update takes the row key for its WHERE clause from oldData.brendis_br_id.
		/// </summary>
		private OldData oldData = new OldData();
		public ClsBranch_disable_enable()
		{
		}
		/// <summary>
		/// Goes through the brendis_br_id setter, which raises brendis_br_id_changed but leaves
		/// oldData.brendis_br_id at 0 until a load or a save copies the key into it.
		/// </summary>
		public ClsBranch_disable_enable(long brendis_br_id)
		{
			this.brendis_br_id = brendis_br_id;
		}
		/// <summary>
		/// Returns false only when a check could not be run, and the answer is in dependancyExists.
		/// That flag starts true, so a failed or thrown check counts as a dependency, and an empty
		/// list returns true while still reporting one.
		/// </summary>
		public bool DependanciesExist(out bool dependancyExists)
		{
			dependancyExists = true;  
			try
			{
				foreach (string sql in relationshipChecks)
				{
					// A failed statement stops the loop, and the remaining checks are not tried.
					if (!sqlEngine.DataExists(sql, out dependancyExists)){ return false; }
					if (dependancyExists){ return true; }
				}
				return true;
			}
			catch(Exception  ex)
			{
				if(debugMode){MessageBox.Show(ex.Message);}
				if(debugExceptionsMode)
				{
					throw ex;
				}
				else
				{
					return false;
				}
			}
		}
		public override string ToString()
		{
			return "branch_disable_enable";
		}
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
		/// <summary>
		/// This setter has no equality check and no oldData update. Every assignment marks the key
		/// changed, while the snapshot keeps the old key that Update needs to find the row.
		/// </summary>
		public long brendis_br_id
		{
			get
			{
				return df_brendis_br_id;
			}
			set
			{
				df_brendis_br_id = value;
				brendis_br_id_changed = true;
			}
		}
		/// <summary>
		/// Always writes the snapshot and raises the flag, even when the value is the one already
		/// held.
		/// </summary>
		public byte brendis_Is_disabled
		{
			get
			{
				return df_brendis_Is_disabled;
			}
			set
			{
				df_brendis_Is_disabled = value;
				oldData.brendis_Is_disabled = value;
				brendis_Is_disabled_changed = true;
			}
		}
		/// <summary>
		/// Because the type is a plain DateTime, the loaders store a NULL column as
		/// DateTime.MinValue. Assigning a value equal to the snapshot leaves the field and its flag
		/// untouched.
		/// </summary>
		public DateTime brendis_status_sent_date
		{
			get
			{
				return df_brendis_status_sent_date;
			}
			set
			{
				if (oldData.brendis_status_sent_date != value)
				{
					df_brendis_status_sent_date = value;
					oldData.brendis_status_sent_date = value;
					brendis_status_sent_date_changed = true;
				}
			}
		}
		/// <summary>
		/// Like brendis_Is_disabled, this setter marks a change on every assignment.
		/// </summary>
		public byte brendis_acknowledgement_status
		{
			get
			{
				return df_brendis_acknowledgement_status;
			}
			set
			{
				df_brendis_acknowledgement_status = value;
				oldData.brendis_acknowledgement_status = value;
				brendis_acknowledgement_status_changed = true;
			}
		}
		/// <summary>
		/// Nullable comparison treats null as equal only to null, so switching between null and a
		/// date counts as a change.
		/// </summary>
		public DateTime? brendis_acknowledgement_date
		{
			get
			{
				return df_brendis_acknowledgement_date;
			}
			set
			{
				if (oldData.brendis_acknowledgement_date != value)
				{
					df_brendis_acknowledgement_date = value;
					oldData.brendis_acknowledgement_date = value;
					brendis_acknowledgement_date_changed = true;
				}
			}
		}
		/// <summary>
		/// Both sides are lifted before comparing, so null and 0 are different values here.
		/// </summary>
		public byte? brendis_status
		{
			get
			{
				return df_brendis_status;
			}
			set
			{
				if (oldData.brendis_status != value)
				{
					df_brendis_status = value;
					oldData.brendis_status = value;
					brendis_status_changed = true;
				}
			}
		}
		public void ResetChangesFlags()
		{
			brendis_br_id_changed = false;
			brendis_Is_disabled_changed = false;
			brendis_status_sent_date_changed = false;
			brendis_acknowledgement_status_changed = false;
			brendis_acknowledgement_date_changed = false;
			brendis_status_changed = false;
		}
		/// <summary>
		/// Reads at most one row from the caller's reader, moves the reader forward and leaves it
		/// open. Returns true with a new instance, or true with null when no row was left. Returns
		/// false when reading or converting failed.
		/// </summary>
		public bool GetRecord(System.Data.SqlClient.SqlDataReader dr, out ClsBranch_disable_enable branch_disable_enable)
		{
			branch_disable_enable = new ClsBranch_disable_enable();
			try
			{
				if (dr.Read())
				{
					// Each value is turned into text and parsed back, so date parsing follows the
					// current culture. A NULL in a non-nullable column becomes 0 or
					// DateTime.MinValue.
					if (!Convert.IsDBNull(dr["brendis_br_id"]))
					{
						branch_disable_enable.brendis_br_id = Convert.ToInt64(dr["brendis_br_id"].ToString()); 
					}
					else
					{
						branch_disable_enable.brendis_br_id = 0;
					}
					// The br_id setter does not touch oldData, so this copy is what records the
					// loaded key that Update later puts in its WHERE clause.
					branch_disable_enable.oldData.brendis_br_id = branch_disable_enable.brendis_br_id;
					if (!Convert.IsDBNull(dr["brendis_Is_disabled"]))
					{
						// Convert.ToByte throws OverflowException for text outside 0 to 255, and
						// the catch below turns that into a false result.
						branch_disable_enable.brendis_Is_disabled = Convert.ToByte(dr["brendis_Is_disabled"].ToString()); 
					}
					else
					{
						branch_disable_enable.brendis_Is_disabled = 0;
					}
					branch_disable_enable.oldData.brendis_Is_disabled = branch_disable_enable.brendis_Is_disabled;
					if (!Convert.IsDBNull(dr["brendis_status_sent_date"]))
					{
						branch_disable_enable.brendis_status_sent_date = Convert.ToDateTime(dr["brendis_status_sent_date"].ToString()); 
					}
					else
					{
						branch_disable_enable.brendis_status_sent_date = DateTime.MinValue;
					}
					branch_disable_enable.oldData.brendis_status_sent_date = branch_disable_enable.brendis_status_sent_date;
					if (!Convert.IsDBNull(dr["brendis_acknowledgement_status"]))
					{
						branch_disable_enable.brendis_acknowledgement_status = Convert.ToByte(dr["brendis_acknowledgement_status"].ToString()); 
					}
					else
					{
						branch_disable_enable.brendis_acknowledgement_status = 0;
					}
					branch_disable_enable.oldData.brendis_acknowledgement_status = branch_disable_enable.brendis_acknowledgement_status;
					if (!Convert.IsDBNull(dr["brendis_acknowledgement_date"]))
					{
						branch_disable_enable.brendis_acknowledgement_date = Convert.ToDateTime(dr["brendis_acknowledgement_date"].ToString()); 
					}
					else
					{
						branch_disable_enable.brendis_acknowledgement_date = null;
					}
					branch_disable_enable.oldData.brendis_acknowledgement_date = branch_disable_enable.brendis_acknowledgement_date;
					if (!Convert.IsDBNull(dr["brendis_status"]))
					{
						branch_disable_enable.brendis_status = Convert.ToByte(dr["brendis_status"].ToString()); 
					}
					else
					{
						branch_disable_enable.brendis_status = null;
					}
					branch_disable_enable.oldData.brendis_status = branch_disable_enable.brendis_status;
					// The setters raised flags while the row was being loaded; clearing them makes
					// the record look unchanged.
					branch_disable_enable.ResetChangesFlags();
				}
				else
				{
					branch_disable_enable = null;
				}
				return true;
			}
			catch(Exception  ex)
			{
				if(debugMode){MessageBox.Show(ex.Message);}
				if(debugExceptionsMode)
				{
					throw ex;
				}
				else
				{
					branch_disable_enable = null;
					return false;
				}
			}
		}
		/// <summary>
		/// condition is appended after WHERE as raw SQL text, and only the first returned row is
		/// used. For example, brendis_br_id='7' gives SELECT * FROM [branch_disable_enable] WHERE
		/// brendis_br_id='7'.
		/// </summary>
		public bool GetRecord(string condition, out ClsBranch_disable_enable branch_disable_enable)
		{
			string query = "SELECT * FROM [branch_disable_enable]";
			query += " WHERE " + condition;
			branch_disable_enable = new ClsBranch_disable_enable();
			try
			{
				// Opens its own engine from connectionString instead of using the sqlEngine that
				// GetRecords and GetFirst call.
				GenericDBEngine.SqlEngine sqlEngine = new GenericDBEngine.SqlEngine(connectionString);
				System.Data.SqlClient.SqlDataReader sqlDataReader;
				if (!sqlEngine.ReadData(query, out sqlDataReader)){throw new Exception("Error in Get function");}
				if (sqlDataReader.Read())
				{
					if (!Convert.IsDBNull(sqlDataReader["brendis_br_id"]))
					{
						branch_disable_enable.brendis_br_id = Convert.ToInt64(sqlDataReader["brendis_br_id"].ToString()); 
					}
					else
					{
						branch_disable_enable.brendis_br_id = 0;
					}
					branch_disable_enable.oldData.brendis_br_id = branch_disable_enable.brendis_br_id;
					if (!Convert.IsDBNull(sqlDataReader["brendis_Is_disabled"]))
					{
						branch_disable_enable.brendis_Is_disabled = Convert.ToByte(sqlDataReader["brendis_Is_disabled"].ToString()); 
					}
					else
					{
						branch_disable_enable.brendis_Is_disabled = 0;
					}
					branch_disable_enable.oldData.brendis_Is_disabled = branch_disable_enable.brendis_Is_disabled;
					if (!Convert.IsDBNull(sqlDataReader["brendis_status_sent_date"]))
					{
						branch_disable_enable.brendis_status_sent_date = Convert.ToDateTime(sqlDataReader["brendis_status_sent_date"].ToString()); 
					}
					else
					{
						branch_disable_enable.brendis_status_sent_date = DateTime.MinValue;
					}
					branch_disable_enable.oldData.brendis_status_sent_date = branch_disable_enable.brendis_status_sent_date;
					if (!Convert.IsDBNull(sqlDataReader["brendis_acknowledgement_status"]))
					{
						branch_disable_enable.brendis_acknowledgement_status = Convert.ToByte(sqlDataReader["brendis_acknowledgement_status"].ToString()); 
					}
					else
					{
						branch_disable_enable.brendis_acknowledgement_status = 0;
					}
					branch_disable_enable.oldData.brendis_acknowledgement_status = branch_disable_enable.brendis_acknowledgement_status;
					if (!Convert.IsDBNull(sqlDataReader["brendis_acknowledgement_date"]))
					{
						branch_disable_enable.brendis_acknowledgement_date = Convert.ToDateTime(sqlDataReader["brendis_acknowledgement_date"].ToString()); 
					}
					else
					{
						branch_disable_enable.brendis_acknowledgement_date = null;
					}
					branch_disable_enable.oldData.brendis_acknowledgement_date = branch_disable_enable.brendis_acknowledgement_date;
					if (!Convert.IsDBNull(sqlDataReader["brendis_status"]))
					{
						branch_disable_enable.brendis_status = Convert.ToByte(sqlDataReader["brendis_status"].ToString()); 
					}
					else
					{
						branch_disable_enable.brendis_status = null;
					}
					branch_disable_enable.oldData.brendis_status = branch_disable_enable.brendis_status;
					branch_disable_enable.ResetChangesFlags();
				}
				else
				{
					branch_disable_enable = null;
				}
				// Reached on both the found and the not-found path.
				sqlDataReader.Close(); 
				return true;
			}
			catch(Exception  ex)
			{
				if (debugMode){MessageBox.Show(ex.Message);}
				if (debugExceptionsMode){throw ex;}
				branch_disable_enable = null;
				return false;
			}
		}
		/// <summary>
		/// Reloads this instance from the row whose key equals df_brendis_br_id. Unlike the
		/// overloads that return true with null, a missing row is an error here and gives false.
		/// </summary>
		public bool GetRecord()
		{
			try 
			{
				string condition = " WHERE ";
				 // For key 7 the text becomes  WHERE brendis_br_id='7' AND, and cutting the last
				 // five characters removes the trailing  AND.
				 condition += "brendis_br_id='" + df_brendis_br_id.ToString() + "' AND ";
				 condition = condition.Substring(0, condition.Length - 5);
				string query = "SELECT * FROM [branch_disable_enable]" + condition;
				try 
				{
					GenericDBEngine.SqlEngine sqlEngine;
					sqlEngine = new GenericDBEngine.SqlEngine(connectionString);
					System.Data.SqlClient.SqlDataReader sqlDataReader;
					if (!sqlEngine.ReadData(query, out sqlDataReader)){throw new Exception("Error in Get function");}
					if (sqlDataReader.Read())
					{
						if (!Convert.IsDBNull(sqlDataReader["brendis_br_id"]))
						{
							brendis_br_id = Convert.ToInt64(sqlDataReader["brendis_br_id"].ToString()); 
						}
						else
						{
							brendis_br_id = 0;
						}
						oldData.brendis_br_id = brendis_br_id;
						if (!Convert.IsDBNull(sqlDataReader["brendis_Is_disabled"]))
						{
							brendis_Is_disabled = Convert.ToByte(sqlDataReader["brendis_Is_disabled"].ToString()); 
						}
						else
						{
							brendis_Is_disabled = 0;
						}
						oldData.brendis_Is_disabled = brendis_Is_disabled;
						if (!Convert.IsDBNull(sqlDataReader["brendis_status_sent_date"]))
						{
							brendis_status_sent_date = Convert.ToDateTime(sqlDataReader["brendis_status_sent_date"].ToString()); 
						}
						else
						{
							brendis_status_sent_date = DateTime.MinValue;
						}
						oldData.brendis_status_sent_date = brendis_status_sent_date;
						if (!Convert.IsDBNull(sqlDataReader["brendis_acknowledgement_status"]))
						{
							brendis_acknowledgement_status = Convert.ToByte(sqlDataReader["brendis_acknowledgement_status"].ToString()); 
						}
						else
						{
							brendis_acknowledgement_status = 0;
						}
						oldData.brendis_acknowledgement_status = brendis_acknowledgement_status;
						if (!Convert.IsDBNull(sqlDataReader["brendis_acknowledgement_date"]))
						{
							brendis_acknowledgement_date = Convert.ToDateTime(sqlDataReader["brendis_acknowledgement_date"].ToString()); 
						}
						else
						{
							brendis_acknowledgement_date = null;
						}
						oldData.brendis_acknowledgement_date = brendis_acknowledgement_date;
						if (!Convert.IsDBNull(sqlDataReader["brendis_status"]))
						{
							brendis_status = Convert.ToByte(sqlDataReader["brendis_status"].ToString()); 
						}
						else
						{
							brendis_status = null;
						}
						oldData.brendis_status = brendis_status;
						// The setters raised flags on this instance while loading; clearing them
						// marks it as matching the database.
						ResetChangesFlags();
					}
					else
					{
						sqlDataReader.Close(); 
						// Goes to the inner catch, which turns a missing row into a false result,
						// or rethrows it in debugExceptionsMode.
						throw new Exception("Record not found");
					}
					sqlDataReader.Close(); 
					return true;
				}
				catch (Exception ex)
				{
					if (debugMode) {MessageBox.Show(ex.Message);}
					if (debugExceptionsMode){throw ex;}
					return false;
				}
			}
			catch (Exception ex)
			{
				// An exception rethrown by the inner handler in debugExceptionsMode arrives here
				// as well. In debugMode its message is shown a second time before it is rethrown
				// again.
				if (debugMode){MessageBox.Show(ex.Message);}
				if (debugExceptionsMode){throw ex;}
				return false;
			}
		}
	}
}
