/*************************************

Class file for MarketLocation

*************************************/
using System;
using System.Windows.Forms;
using System.Collections;
using System.Data.SqlClient;

public static partial class ClsFenmevik
{
	
	[Serializable]
	public partial class ClsMarketLocation
	{
		#region Members
		
		/// <summary>
		/// Default query text exposed through BasicQueryString. The Get methods below build their
		/// own SELECT strings.
		/// </summary>
		private string basicQueryString = "SELECT * FROM [MarketLocation]";

		/// <summary>
		/// SQL checks run by DependanciesExist. Each item is cast to string by the foreach.
		/// </summary>
		public ArrayList relationshipChecks = new ArrayList();
		
		#region Private Member Variables

		private int 		df_market_Location_id;
		private string 		df_market_location;
		private int 		df_market_id;
		private byte? 		df_market_status;

		#endregion

		#region Public Properties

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
		/// Sets the backing field and oldData but no changed flag. As a result, Add never includes
		/// the id column, and the id comes back from the database instead.
		/// </summary>
		public int market_Location_id
		{
			get
			{
				return df_market_Location_id;
			}
			set
			{
				df_market_Location_id = value;
				oldData.market_Location_id = value;
			}
		}

		/// <summary>
		/// Stores and flags only when the value differs from oldData. For example, with oldData
		/// "North", assigning "North" does nothing, while assigning "South" sets the field, oldData
		/// and the flag. oldData therefore tracks the last assigned value.
		/// </summary>
		public string market_location
		{
			get
			{
				return df_market_location;
			}
			set
			{
				if( oldData.market_location != value)
				{
					df_market_location = value;
					oldData.market_location = value;
					market_location_changed = true;
				}				
			}
		}

		/// <summary>
		/// Unlike market_location, this setter flags the change on every assignment, even when the
		/// value is the same.
		/// </summary>
		public int market_id
		{
			get
			{
				return df_market_id;
			}
			set
			{
				df_market_id = value;
				oldData.market_id = value;
				market_id_changed = true;
			}
		}

		/// <summary>
		/// Nullable comparison: assigning null when oldData is already null leaves the flag clear,
		/// while null versus 3 counts as a change.
		/// </summary>
		public byte? market_status
		{
			get
			{
				return df_market_status;
			}
			set
			{
				if(oldData.market_status != value)
				{
					df_market_status = value;
					oldData.market_status = value;
					market_status_changed = true;
				}				
			}
		}

		#endregion

		#region Condition Flags
		/// <summary>
		/// Add reads these flags to choose the INSERT columns. ResetChangesFlags clears them after
		/// each load or save.
		/// </summary>
		public bool market_Location_id_changed 		= false;
		public bool market_location_changed 		= false;
		public bool market_id_changed 		= false;
		public bool market_status_changed 		= false;
		#endregion

		#region NewForCurrent
		#endregion
		#endregion

		/// <summary>
		/// Per-instance snapshot that the setters compare against and that loads and saves refresh.
		/// </summary>
		private OldData oldData = new OldData();

		[Serializable]
		#region Old Values
		private class OldData
		{
			public int market_Location_id = 0;
			public string market_location = null;
			public int market_id = 0;
			public byte? market_status = null;
		}
		#endregion

		public void ResetChangesFlags()
		{
			market_Location_id_changed = false;
			market_location_changed = false;
			market_id_changed = false;
			market_status_changed = false;
		}

		/// <summary>
		/// Runs each check through sqlEngine.DataExists and stops at the first one that reports
		/// data. The return value says whether the queries ran; the out value carries the answer.
		/// </summary>
		public bool DependanciesExist(out bool dependancyExists)
		{
			dependancyExists = true;
				
			try
			{
				foreach (string check in relationshipChecks)
				{
					if (!sqlEngine.DataExists(check, out dependancyExists))
						return false;

					if (dependancyExists)
						return true;
				}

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
		
		
		#region Methods
		/// <summary>
		/// Returns the table name, not the field values.
		/// </summary>
		public override string ToString()
		{
			return "MarketLocation";
		}
		#region constructors
		public ClsMarketLocation(){}
		/// <summary>
		/// Assigns through the property, so oldData gets the id as well.
		/// </summary>
		public ClsMarketLocation(int market_Location_id)
		{
			this.market_Location_id = market_Location_id;
		}
		#endregion

		#region Get
		/// <summary>
		/// Reads a single row from a reader the caller opened and leaves closing it to the caller.
		/// When no row is available, it returns true with a null record.
		/// </summary>
		public bool GetRecord(SqlDataReader  dr, out ClsMarketLocation MarketLocation)
		{
			MarketLocation = new ClsMarketLocation();

			try
			{
				if (dr.Read())
				{
					// On a fresh object oldData starts at null or 0, so the comparing setters flag
					// non-null values. The explicit oldData copies and ResetChangesFlags at the
					// end leave the object clean.
					if (!Convert.IsDBNull(dr["market_Location_id"])) MarketLocation.market_Location_id = System.Convert.ToInt32(dr["market_Location_id"].ToString());
					else MarketLocation.market_Location_id = 0;
					MarketLocation.oldData.market_Location_id = MarketLocation.market_Location_id;
					if (!Convert.IsDBNull(dr["market_location"])) MarketLocation.market_location = System.Convert.ToString(dr["market_location"].ToString());
					else MarketLocation.market_location = null;
					MarketLocation.oldData.market_location = MarketLocation.market_location;
					if (!Convert.IsDBNull(dr["market_id"])) MarketLocation.market_id = System.Convert.ToInt32(dr["market_id"].ToString());
					else MarketLocation.market_id = 0;
					MarketLocation.oldData.market_id = MarketLocation.market_id;
					if (!Convert.IsDBNull(dr["market_status"])) MarketLocation.market_status = System.Convert.ToByte(dr["market_status"].ToString());
					else MarketLocation.market_status = null;
					MarketLocation.oldData.market_status = MarketLocation.market_status;

					MarketLocation.ResetChangesFlags();
				}
				else
					MarketLocation = null;
				
				
				return true;
			}
			catch (System.Exception err)
			{
				if(debugMode) 
					MessageBox.Show(err.Message);

					if(debugExceptionsMode) 
					 throw err;
			}
			MarketLocation = null;
			return false;
		}

		/// <summary>
		/// The condition goes verbatim after WHERE and is run on a new SqlEngine. The result is
		/// null when no row matches, and false is returned on error.
		/// </summary>
		public bool GetRecord(string condition, out ClsMarketLocation MarketLocation)
		{

			string commandString = "SELECT * FROM [MarketLocation]";

				commandString += " WHERE " + condition;

			
			MarketLocation = new ClsMarketLocation();
			
			try
			{
				GenericDBEngine.SqlEngine sqlEng = new GenericDBEngine.SqlEngine(ClsFenmevik.connectionString);
				if(!sqlEng.ReadData(commandString, out SqlDataReader dr))
				  throw (new System.Exception("Error in Get function"));

				if (dr.Read())
				{
					if (!Convert.IsDBNull(dr["market_Location_id"])) MarketLocation.market_Location_id = System.Convert.ToInt32(dr["market_Location_id"].ToString());
					else MarketLocation.market_Location_id = 0;
					MarketLocation.oldData.market_Location_id = MarketLocation.market_Location_id;
					if (!Convert.IsDBNull(dr["market_location"])) MarketLocation.market_location = System.Convert.ToString(dr["market_location"].ToString());
					else MarketLocation.market_location = null;
					MarketLocation.oldData.market_location = MarketLocation.market_location;
					if (!Convert.IsDBNull(dr["market_id"])) MarketLocation.market_id = System.Convert.ToInt32(dr["market_id"].ToString());
					else MarketLocation.market_id = 0;
					MarketLocation.oldData.market_id = MarketLocation.market_id;
					if (!Convert.IsDBNull(dr["market_status"])) MarketLocation.market_status = System.Convert.ToByte(dr["market_status"].ToString());
					else MarketLocation.market_status = null;
					MarketLocation.oldData.market_status = MarketLocation.market_status;

					MarketLocation.ResetChangesFlags();
				}
				else
					MarketLocation = null;
				
				dr.Close();	
				return true;
			}
			catch (System.Exception err)
			{
				if(debugMode) MessageBox.Show(err.Message);
				if(debugExceptionsMode) 
				 throw err;
			}
			
			MarketLocation = null;
			return false;
	
		}

		/// <summary>
		/// Reloads this instance from the row whose id equals df_market_Location_id. A missing row
		/// raises "Record not found", which is handled like any other error and ends in false. An
		/// exception rethrown by the inner catch reaches the outer catch, which applies the same
		/// debug rules again.
		/// </summary>
		public bool GetRecord()
		{
			try
			{
				string condition;

				condition = " WHERE ";
				// Produces, for example, " WHERE market_Location_id='7'" once the trailing " AND "
				// is cut off.
				condition += "market_Location_id='" + df_market_Location_id.ToString() + "' AND ";
				condition = condition.Substring(0, condition.Length - 5);

				string commandString = "SELECT * FROM [MarketLocation]" + condition;

				try
				{
					GenericDBEngine.SqlEngine sqlEng = new GenericDBEngine.SqlEngine(ClsFenmevik.connectionString);
					if(!sqlEng.ReadData(commandString, out SqlDataReader dr))
						  throw (new System.Exception("Error in Get function"));

					if (dr.Read())
					{
						if (!Convert.IsDBNull(dr["market_Location_id"])) market_Location_id = System.Convert.ToInt32(dr["market_Location_id"].ToString());
						else market_Location_id = 0;
						oldData.market_Location_id = market_Location_id;
						if (!Convert.IsDBNull(dr["market_location"])) market_location = System.Convert.ToString(dr["market_location"].ToString());
						else market_location = null;
						oldData.market_location = market_location;
						if (!Convert.IsDBNull(dr["market_id"])) market_id = System.Convert.ToInt32(dr["market_id"].ToString());
						else market_id = 0;
						oldData.market_id = market_id;
						if (!Convert.IsDBNull(dr["market_status"])) market_status = System.Convert.ToByte(dr["market_status"].ToString());
						else market_status = null;
						oldData.market_status = market_status;

						ResetChangesFlags();
					}
					else
					{
						dr.Close();
						throw (new System.Exception("Record not found"));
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
			}
			catch (System.Exception outerErr)
			{
				if(debugMode) 
					MessageBox.Show(outerErr.Message);
					if(debugExceptionsMode) 
					 throw outerErr;
			}

			return false;
		}

		/// <summary>
		/// Loads the row for this instance's id into a new object and leaves this one unchanged.
		/// The new object is null when no row exists.
		/// </summary>
		public bool GetRecord(out ClsMarketLocation MarketLocation)
		{
			string condition;

			condition = " WHERE ";
			condition += "market_Location_id='" + df_market_Location_id.ToString() + "' AND ";
			condition = condition.Substring(0, condition.Length - 5);

			MarketLocation = new ClsMarketLocation(df_market_Location_id);

			string commandString = "SELECT * FROM [MarketLocation]" + condition;

			try
			{
				GenericDBEngine.SqlEngine sqlEng = new GenericDBEngine.SqlEngine(ClsFenmevik.connectionString);
				if(!sqlEng.ReadData(commandString, out SqlDataReader dr))
					  throw (new System.Exception("Error in Get function"));

				if (dr.Read())
				{
					if (!Convert.IsDBNull(dr["market_Location_id"])) MarketLocation.market_Location_id = System.Convert.ToInt32(dr["market_Location_id"].ToString());
					else MarketLocation.market_Location_id = 0;
					MarketLocation.oldData.market_Location_id = MarketLocation.market_Location_id;
					if (!Convert.IsDBNull(dr["market_location"])) MarketLocation.market_location = System.Convert.ToString(dr["market_location"].ToString());
					else MarketLocation.market_location = null;
					MarketLocation.oldData.market_location = MarketLocation.market_location;
					if (!Convert.IsDBNull(dr["market_id"])) MarketLocation.market_id = System.Convert.ToInt32(dr["market_id"].ToString());
					else MarketLocation.market_id = 0;
					MarketLocation.oldData.market_id = MarketLocation.market_id;
					if (!Convert.IsDBNull(dr["market_status"])) MarketLocation.market_status = System.Convert.ToByte(dr["market_status"].ToString());
					else MarketLocation.market_status = null;
					MarketLocation.oldData.market_status = MarketLocation.market_status;

					MarketLocation.ResetChangesFlags();
				}
				else
					MarketLocation = null;
				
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
		
			MarketLocation = null;
			return false;
		}

		/// <summary>
		/// Each matching row becomes a clean instance. No match gives an empty list and true.
		/// </summary>
		public bool GetRecords(string condition, out ArrayList MarketLocationRecords)
		{
			MarketLocationRecords = new ArrayList();
			
			string commandString = "SELECT * FROM [MarketLocation]";
				commandString += " WHERE " + condition;

			try
			{
				if(!sqlEngine.ReadData(commandString, out SqlDataReader dr))
				  throw (new System.Exception("Error in Get function"));

				while (dr.Read())
				{
					ClsMarketLocation MarketLocation = new ClsMarketLocation();
					
					if (!Convert.IsDBNull(dr["market_Location_id"])) MarketLocation.market_Location_id = System.Convert.ToInt32(dr["market_Location_id"].ToString());
					else MarketLocation.market_Location_id = 0;
					MarketLocation.oldData.market_Location_id = MarketLocation.market_Location_id;
					if (!Convert.IsDBNull(dr["market_location"])) MarketLocation.market_location = System.Convert.ToString(dr["market_location"].ToString());
					else MarketLocation.market_location = null;
					MarketLocation.oldData.market_location = MarketLocation.market_location;
					if (!Convert.IsDBNull(dr["market_id"])) MarketLocation.market_id = System.Convert.ToInt32(dr["market_id"].ToString());
					else MarketLocation.market_id = 0;
					MarketLocation.oldData.market_id = MarketLocation.market_id;
					if (!Convert.IsDBNull(dr["market_status"])) MarketLocation.market_status = System.Convert.ToByte(dr["market_status"].ToString());
					else MarketLocation.market_status = null;
					MarketLocation.oldData.market_status = MarketLocation.market_status;

					MarketLocation.ResetChangesFlags();
					MarketLocationRecords.Add(MarketLocation);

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
		/// Loads every row of the table through the shared sqlEngine.
		/// </summary>
		public bool GetAll(out ArrayList MarketLocationRecords)
		{
			MarketLocationRecords = new ArrayList();
			
			string commandString = "SELECT * FROM [MarketLocation]";

			try
			{
				if(!sqlEngine.ReadData(commandString, out SqlDataReader dr))
				  throw (new System.Exception("Error in Get function"));

				while (dr.Read())
				{
					ClsMarketLocation MarketLocation = new ClsMarketLocation();
					
					if (!Convert.IsDBNull(dr["market_Location_id"])) MarketLocation.market_Location_id = System.Convert.ToInt32(dr["market_Location_id"].ToString());
					else MarketLocation.market_Location_id = 0;
					MarketLocation.oldData.market_Location_id = MarketLocation.market_Location_id;
					if (!Convert.IsDBNull(dr["market_location"])) MarketLocation.market_location = System.Convert.ToString(dr["market_location"].ToString());
					else MarketLocation.market_location = null;
					MarketLocation.oldData.market_location = MarketLocation.market_location;
					if (!Convert.IsDBNull(dr["market_id"])) MarketLocation.market_id = System.Convert.ToInt32(dr["market_id"].ToString());
					else MarketLocation.market_id = 0;
					MarketLocation.oldData.market_id = MarketLocation.market_id;
					if (!Convert.IsDBNull(dr["market_status"])) MarketLocation.market_status = System.Convert.ToByte(dr["market_status"].ToString());
					else MarketLocation.market_status = null;
					MarketLocation.oldData.market_status = MarketLocation.market_status;

					MarketLocation.ResetChangesFlags();

					MarketLocationRecords.Add(MarketLocation);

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
		/// Restricts ordering and comparison columns to the four table columns. Brackets are
		/// trimmed and case is ignored, so "[Market_ID]" passes. Null matches no case and returns
		/// false. The caller still inserts the untrimmed name into the SQL.
		/// </summary>
		private static bool IsColumnName(string colName)
		{
			switch (colName?.Trim('[', ']').ToLowerInvariant())
			{
				case "market_location_id":
				case "market_location":
				case "market_id":
				case "market_status":
					return true;
				default:
					return false;
			}
		}

	    /// <summary>
	    /// Returns the first row of "colName &gt; value ORDER BY colName", which is the smallest
	    /// value above cmpValue. Quotes are doubled, so O'Hara is sent as 'O''Hara'.
	    /// </summary>
	    public bool GetNext(string colName, string cmpValue, out ClsMarketLocation nextRecord)
		  { if (!IsColumnName(colName)) { nextRecord = null; return false; }
		    return GetRecord(colName + ">'" + cmpValue?.Replace("'", "''") + "' ORDER BY " + colName, out nextRecord); }

		/// <summary>
		/// The extra condition is ANDed in before ORDER BY and is inserted verbatim.
		/// </summary>
		public bool GetNext(string colName, string cmpValue, string sqlCondition, out ClsMarketLocation nextRecord)
		  { if (!IsColumnName(colName)) { nextRecord = null; return false; }
		    return GetRecord(colName + ">'" + cmpValue?.Replace("'", "''") + "' AND " + sqlCondition + " ORDER BY " + colName, out nextRecord); }

	
		/// <summary>
		/// Descending order makes the first row the largest value below cmpValue.
		/// </summary>
		public bool GetPrevious(string colName, string cmpValue, out ClsMarketLocation prevRecord)
		  { if (!IsColumnName(colName)) { prevRecord = null; return false; }
		    return GetRecord(colName + "<'" + cmpValue?.Replace("'", "''") + "' ORDER BY " + colName + " DESC", out prevRecord); }

		public bool GetPrevious(string colName, string cmpValue, string sqlCondition, out ClsMarketLocation prevRecord)
		  { if (!IsColumnName(colName)) { prevRecord = null; return false; }
		    return GetRecord(colName + "<'" + cmpValue?.Replace("'", "''") + "' AND " + sqlCondition + " ORDER BY " + colName + " DESC", out prevRecord); }


		/// <summary>
		/// Orders the whole table and reads only the first row through GetRecord(dr). An empty
		/// table gives true with a null record. A failure from GetRecord is thrown here, not
		/// caught.
		/// </summary>
		public bool GetFirst(string colName, out ClsMarketLocation firstRecord)
		{
			firstRecord = null;

			if (!IsColumnName(colName))
				return false;

			if (!sqlEngine.ReadData("SELECT * FROM [MarketLocation] ORDER BY " +colName, out SqlDataReader dr))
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
		/// Same as GetFirst, with sqlCondition placed verbatim after WHERE.
		/// </summary>
		public bool GetFirst(string colName, string sqlCondition, out ClsMarketLocation firstRecord)
		{
			firstRecord = null;

			if (!IsColumnName(colName))
				return false;

			if (!sqlEngine.ReadData("SELECT * FROM [MarketLocation] WHERE " + sqlCondition + " ORDER BY " +colName, out SqlDataReader dr))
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
		/// Descending order makes the first row read the one with the highest value in colName.
		/// </summary>
		public bool GetLast(string colName, out ClsMarketLocation lastRecord)
		{
			lastRecord = null;

			if (!IsColumnName(colName))
				return false;

			if (!sqlEngine.ReadData("SELECT * FROM [MarketLocation] ORDER BY " +colName+ " DESC", out SqlDataReader dr))
				return false;
			else
			{
				if (!GetRecord(dr, out lastRecord))
				  throw (new System.Exception("Error in Get function"));						
			
				dr.Close();
				return true;
			}
		}

		public bool GetLast(string colName, string sqlCondition, out ClsMarketLocation lastRecord)
		{
			lastRecord = null;

			if (!IsColumnName(colName))
				return false;

			if (!sqlEngine.ReadData("SELECT * FROM [MarketLocation] WHERE " + sqlCondition + " ORDER BY " +colName+ " DESC", out SqlDataReader dr))
				return false;
			else
			{
				if (!GetRecord(dr, out lastRecord))
				  throw (new System.Exception("Error in Get function"));						
			
				dr.Close();
				return true;
			}
		}

		#endregion
		#region Insert

		public bool Add()
		{
			string commandString;

			string values		= "";
			string columns		= "";

			ArrayList parameters 	= new ArrayList();
			
			try
			{
				if (market_location_changed)
					{columns += "market_location,";	values += "N'" + market_location?.Replace("'", "''") + "',"; }
				if (market_id_changed)
					{columns += "market_id,";	values += "N'" + market_id.ToString() + "',"; }
				// A null status is written as N'' in the same way.
				if (market_status_changed) 
				{columns += "market_status,";	values += "N'" + market_status + "',"; }
				
				if(columns == "")
				{
					//no data was provided
					return true;
				}

				// Removes the trailing comma from each list, for example
				// "market_location,market_id," becomes "market_location,market_id".
				columns = columns.Substring(0, columns.Length - 1);
				values = values.Substring(0, values.Length - 1);
				
				commandString = "INSERT INTO [MarketLocation] (" +columns+ ") VALUES (" +values+ ") select @@identity";

				if (parameters.Count == 0)
				{
					// The scalar result is parsed through its string form. A value of 0 or less is
					// treated as a failed insert.
					market_Location_id = int.Parse(sqlEngine.ExecuteScalar(commandString).ToString());
					if (market_Location_id <= 0)
					  throw (new System.Exception("Error in Add function, can not execute sql statement"));
				}
				else
				{
					if (!sqlEngine.NonQueryCommand(commandString, parameters))
				  throw (new System.Exception("Error in Add function, can not execute sql statement"));
				}

				oldData.market_Location_id 					= market_Location_id				;
				oldData.market_location 					= market_location				;
				oldData.market_id 					= market_id				;
				oldData.market_status 					= market_status				;

				ResetChangesFlags();
				

		if(replicationActive) { if (parameters.Count == 0)
		  Replicate(commandString);
		else
		  Replicate(commandString, parameters);  }
			
			// Writes into the backing field by ref, bypassing the setter, so oldData keeps the id
			// set earlier in this method.
			if(!sqlEngine.GetTopRecordID(@"[MarketLocation]", "market_Location_id",ref df_market_Location_id))
				  throw (new System.Exception("Error in Add function, can't read id"));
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

	
		
		
		#endregion
	}
}
