using System;
using System.Data;
using System.Windows.Forms;
using System.Collections;
using System.Data.SqlClient;

using GenericDBEngine;

public static partial class ClsFenmevik
{
	[Serializable]
	public partial class ClsAdsPlaces
	{
		/* basic class description :
				manages data records from table: AdsPlaces in database: Fenmevik_db
				error reporting done by a GUI
				basic error handling done by throwing errors to calling functions
				each object represent one record in table AdsPlaces
				each data member represent a field in the table
				automated data access functions include:
					basic full record fetches (Searching using primary key)
					conditional full record search
					primary key search

			*/
		private long df_adsplace_id;													//data fields
		private long? df_adsplace_ads_id;
		private long? df_adsplace_pl_id;
		private long? df_adsplace_ep_id;
		private int? df_adsplace_market_id;
		private long? df_adsplace_type_id;
		private byte? df_adsplace_status;
		
		/// <summary>
		/// This is read and written only through BasicQueryString. The GetRecord overloads shown
		/// build their own SELECT text.
		/// </summary>
		private string basicQueryString="SELECT * FROM [AdsPlaces]"; //basic retreival query
		/// <summary>
		/// Holds the SQL strings that DependanciesExist runs. An element that is not a string makes
		/// the foreach cast throw, and that exception is caught there.
		/// </summary>
		public ArrayList relationshipChecks=new ArrayList();		//relationship checks queries

		/* data changed flags */
		public bool adsplace_id_changed=false;
		public bool adsplace_ads_id_changed=false;
		public bool adsplace_pl_id_changed=false;
		public bool adsplace_ep_id_changed=false;
		public bool adsplace_market_id_changed=false;
		public bool adsplace_type_id_changed=false;
		public bool adsplace_status_changed=false;

		/// <summary>
		/// Holds the last value assigned to each field, either by the setters or by the GetRecord
		/// overloads; the nullable setters compare against it.
		/// </summary>
		private OldData oldData=new OldData(); //old data

		public ClsAdsPlaces()
		{
		}

		/// <summary>
		/// Going through the property sets oldData and adsplace_id_changed, so an object built this
		/// way reports its key as changed.
		/// </summary>
		public ClsAdsPlaces(long adsplace_id)
		{
			this.adsplace_id=adsplace_id;
		}
		
		/// <summary>
		/// Runs each query in relationshipChecks in order and stops at the first one that finds
		/// rows. It returns false when a check fails or throws; only a true result makes
		/// dependancyExists meaningful.
		/// </summary>
		public bool DependanciesExist(out bool dependancyExists)
		{
			// This starts as true, so an empty relationshipChecks list returns true and reports a
			// dependency as existing.
			dependancyExists=true;
			try									//loop all dependancies queries
			{
				foreach(string query in relationshipChecks)
				{
					// A failed check returns false at once, and the out value keeps whatever
					// DataExists assigned for that query.
					if(!sqlEngine.DataExists(query,out dependancyExists))
						return false;

					if(dependancyExists)
						return true;
				}
				// This is reached only when every query found no rows, which leaves
				// dependancyExists false.
				return true;

			}
			catch(Exception ex)			// some exception ocurred
			{
					
				// Errors are shown only in debugMode and rethrown only in debugExceptionsMode.
				// Otherwise they are swallowed and the method returns false, and every catch below
				// behaves the same way.
				if(debugMode)			//give error message if in debug mode
						MessageBox.Show(ex.Message);
			
				if(debugExceptionsMode)		//allow user to receive the exception
						throw ex;
			}
			return false;
		}
		
		
		
		/// <summary>
		/// Returns the table name, not the field values.
		/// </summary>
		public override string ToString()			//output class name on ToString
		{
			return "AdsPlaces";
		}
		
		/* data acssessing Properties */
		public string BasicQueryString 	{	get	{ return this.basicQueryString;	}	set	{ basicQueryString=value; }	}

		public long adsplace_id
		{
			get
			{
				return df_adsplace_id;
			}
			// Unlike the nullable properties, the key setter always raises its flag, even when the
			// value is unchanged.
			set
			{
				df_adsplace_id=value;
				oldData.adsplace_id=value; //save old value
				adsplace_id_changed=true;

			}
		}

		public long? adsplace_ads_id
		{
			get
			{
				return df_adsplace_ads_id;
			}
			set
			{
				// The new value is compared with the copy held in oldData, not with the field. The
				// field, oldData and the changed flag are updated together only when they differ,
				// so assigning the value already held leaves the flag as it was. The other
				// nullable properties below follow the same rule.
				if(!(Convert.IsDBNull(oldData.adsplace_ads_id) && Convert.IsDBNull(value)) && !oldData.adsplace_ads_id.Equals(value)) //set the changed flag
				{
					df_adsplace_ads_id=value;
					oldData.adsplace_ads_id=value; //save old value
					adsplace_ads_id_changed=true;

				}
			}
		}

		public long? adsplace_pl_id
		{
			get
			{
				return df_adsplace_pl_id;
			}
			set
			{
				if(!(Convert.IsDBNull(oldData.adsplace_pl_id) && Convert.IsDBNull(value)) && !oldData.adsplace_pl_id.Equals(value)) //set the changed flag
				{
					df_adsplace_pl_id=value;
					oldData.adsplace_pl_id=value; //save old value
					adsplace_pl_id_changed=true;

				}
			}
		}

		public long? adsplace_ep_id
		{
			get
			{
				return df_adsplace_ep_id;
			}
			set
			{
				if(!(Convert.IsDBNull(oldData.adsplace_ep_id) && Convert.IsDBNull(value)) && !oldData.adsplace_ep_id.Equals(value)) //set the changed flag
				{
					df_adsplace_ep_id=value;
					oldData.adsplace_ep_id=value; //save old value
					adsplace_ep_id_changed=true;

				}
			}
		}

		public int? adsplace_market_id
		{
			get
			{
				return df_adsplace_market_id;
			}
			set
			{
				if(!(Convert.IsDBNull(oldData.adsplace_market_id) && Convert.IsDBNull(value)) && !oldData.adsplace_market_id.Equals(value)) //set the changed flag
				{
					df_adsplace_market_id=value;
					oldData.adsplace_market_id=value; //save old value
					adsplace_market_id_changed=true;

				}
			}
		}

		public long? adsplace_type_id
		{
			get
			{
				return df_adsplace_type_id;
			}
			set
			{
				if(!(Convert.IsDBNull(oldData.adsplace_type_id) && Convert.IsDBNull(value)) && !oldData.adsplace_type_id.Equals(value)) //set the changed flag
				{
					df_adsplace_type_id=value;
					oldData.adsplace_type_id=value; //save old value
					adsplace_type_id_changed=true;

				}
			}
		}

		public byte? adsplace_status
		{
			get
			{
				return df_adsplace_status;
			}
			set
			{
				if(!(Convert.IsDBNull(oldData.adsplace_status) && Convert.IsDBNull(value)) && !oldData.adsplace_status.Equals(value)) //set the changed flag
				{
					df_adsplace_status=value;
					oldData.adsplace_status=value; //save old value
					adsplace_status_changed=true;

				}
			}
		}

		/// <summary>
		/// Clears only the flags; oldData and the field values stay as they are.
		/// </summary>
		public void ResetChangesFlags()   //resets the flags of all members to unchanged
		{
			adsplace_id_changed=false;
			adsplace_ads_id_changed=false;
			adsplace_pl_id_changed=false;
			adsplace_ep_id_changed=false;
			adsplace_market_id_changed=false;
			adsplace_type_id_changed=false;
			adsplace_status_changed=false;

		}


		/// <summary>
		/// Reads one row from a reader the caller owns and never closes it, so it can be called
		/// repeatedly to walk a result set. It returns true with a null object once no rows remain,
		/// and false with a null object when an error is not rethrown.
		/// </summary>
		public bool GetRecord(SqlDataReader dr,out ClsAdsPlaces AdsPlaces)	//get a data record according to data reader
		{
			AdsPlaces=new ClsAdsPlaces();			//init new object

			try
			{
			
					if(dr.Read())
					{
						
						// The key is not nullable, so a NULL adsplace_id becomes 0.
						if(!Convert.IsDBNull(dr["adsplace_id"]))		//check if value is NULL
						{
							AdsPlaces.adsplace_id=Convert.ToInt64(dr["adsplace_id"].ToString());		//assign value to variable
						}
						else
							AdsPlaces.adsplace_id=0;					//assign value to variable
						
						AdsPlaces.oldData.adsplace_id=AdsPlaces.adsplace_id; //save old value
					
						
						if(!Convert.IsDBNull(dr["adsplace_ads_id"]))		//check if value is NULL
						{
							AdsPlaces.adsplace_ads_id=Convert.ToInt64(dr["adsplace_ads_id"].ToString());		//assign value to variable
						}
						else
							AdsPlaces.adsplace_ads_id=null;					//assign value to variable
						
						// The explicit copy keeps oldData equal to the value read, whether or not
						// the setter wrote it.
						AdsPlaces.oldData.adsplace_ads_id=AdsPlaces.adsplace_ads_id; //save old value
					
						
						if(!Convert.IsDBNull(dr["adsplace_pl_id"]))		//check if value is NULL
						{
							AdsPlaces.adsplace_pl_id=Convert.ToInt64(dr["adsplace_pl_id"].ToString());		//assign value to variable
						}
						else
							AdsPlaces.adsplace_pl_id=null;					//assign value to variable
						
						AdsPlaces.oldData.adsplace_pl_id=AdsPlaces.adsplace_pl_id; //save old value
					
						
						if(!Convert.IsDBNull(dr["adsplace_ep_id"]))		//check if value is NULL
						{
							AdsPlaces.adsplace_ep_id=Convert.ToInt64(dr["adsplace_ep_id"].ToString());		//assign value to variable
						}
						else
							AdsPlaces.adsplace_ep_id=null;					//assign value to variable
						
						AdsPlaces.oldData.adsplace_ep_id=AdsPlaces.adsplace_ep_id; //save old value
					
						
						if(!Convert.IsDBNull(dr["adsplace_market_id"]))		//check if value is NULL
						{
							AdsPlaces.adsplace_market_id=Convert.ToInt32(dr["adsplace_market_id"].ToString());		//assign value to variable
						}
						else
							AdsPlaces.adsplace_market_id=null;					//assign value to variable
						
						AdsPlaces.oldData.adsplace_market_id=AdsPlaces.adsplace_market_id; //save old value
					
						
						if(!Convert.IsDBNull(dr["adsplace_type_id"]))		//check if value is NULL
						{
							AdsPlaces.adsplace_type_id=Convert.ToInt64(dr["adsplace_type_id"].ToString());		//assign value to variable
						}
						else
							AdsPlaces.adsplace_type_id=null;					//assign value to variable
						
						AdsPlaces.oldData.adsplace_type_id=AdsPlaces.adsplace_type_id; //save old value
					
						
						if(!Convert.IsDBNull(dr["adsplace_status"]))		//check if value is NULL
						{
							// Convert.ToByte throws for values outside 0 to 255. That exception
							// reaches the catch, and the method returns false.
							AdsPlaces.adsplace_status=Convert.ToByte(dr["adsplace_status"].ToString());		//assign value to variable
						}
						else
							AdsPlaces.adsplace_status=null;					//assign value to variable
						
						AdsPlaces.oldData.adsplace_status=AdsPlaces.adsplace_status; //save old value
					
						
			
						// This must come after all the assignments above. The setters may have
						// raised changed flags, and a freshly read record has to report no pending
						// changes.
						AdsPlaces.ResetChangesFlags();		//update state of changed flags of the data members
					}
					else
						AdsPlaces=null;

					return true;
			}
			catch(Exception ex)			// some exception ocurred
			{
				
				if(debugMode)			//give error message if in debug mode
					MessageBox.Show(ex.Message);
			
				if(debugExceptionsMode)		//allow user to receive the exception
					throw ex;
			}

			AdsPlaces=null;
			return false;
		
		}


		
		/// <summary>
		/// The condition is appended after WHERE exactly as given, so it must be a complete SQL
		/// expression with its own quoting. Only the first matching row is used, and no match gives
		/// true with a null object. This builds its own query and does not use BasicQueryString.
		/// </summary>
		public bool GetRecord(string condition,out ClsAdsPlaces AdsPlaces)			/* This function returns a record according to condition */
		{
			string q="SELECT * FROM [AdsPlaces]";
			q+=" WHERE "+condition;
		
			AdsPlaces=new ClsAdsPlaces();

			SqlDataReader dr;
			
			try
			{
					SqlEngine se=new SqlEngine(connectionString);
					if(!se.ReadData(q, out dr))
						throw new Exception("Error in Get function");

					if(dr.Read())
					{
						
						if(!Convert.IsDBNull(dr["adsplace_id"]))		//check if value is NULL
						{
							AdsPlaces.adsplace_id=Convert.ToInt64(dr["adsplace_id"].ToString());		//assign value to variable
						}
						else
							AdsPlaces.adsplace_id=0;					//assign value to variable
						
						AdsPlaces.oldData.adsplace_id=AdsPlaces.adsplace_id; //save old value
					
						
						if(!Convert.IsDBNull(dr["adsplace_ads_id"]))		//check if value is NULL
						{
							AdsPlaces.adsplace_ads_id=Convert.ToInt64(dr["adsplace_ads_id"].ToString());		//assign value to variable
						}
						else
							AdsPlaces.adsplace_ads_id=null;					//assign value to variable
						
						AdsPlaces.oldData.adsplace_ads_id=AdsPlaces.adsplace_ads_id; //save old value
					
						
						if(!Convert.IsDBNull(dr["adsplace_pl_id"]))		//check if value is NULL
						{
							AdsPlaces.adsplace_pl_id=Convert.ToInt64(dr["adsplace_pl_id"].ToString());		//assign value to variable
						}
						else
							AdsPlaces.adsplace_pl_id=null;					//assign value to variable
						
						AdsPlaces.oldData.adsplace_pl_id=AdsPlaces.adsplace_pl_id; //save old value
					
						
						if(!Convert.IsDBNull(dr["adsplace_ep_id"]))		//check if value is NULL
						{
							AdsPlaces.adsplace_ep_id=Convert.ToInt64(dr["adsplace_ep_id"].ToString());		//assign value to variable
						}
						else
							AdsPlaces.adsplace_ep_id=null;					//assign value to variable
						
						AdsPlaces.oldData.adsplace_ep_id=AdsPlaces.adsplace_ep_id; //save old value
					
						
						if(!Convert.IsDBNull(dr["adsplace_market_id"]))		//check if value is NULL
						{
							AdsPlaces.adsplace_market_id=Convert.ToInt32(dr["adsplace_market_id"].ToString());		//assign value to variable
						}
						else
							AdsPlaces.adsplace_market_id=null;					//assign value to variable
						
						AdsPlaces.oldData.adsplace_market_id=AdsPlaces.adsplace_market_id; //save old value
					
						
						if(!Convert.IsDBNull(dr["adsplace_type_id"]))		//check if value is NULL
						{
							AdsPlaces.adsplace_type_id=Convert.ToInt64(dr["adsplace_type_id"].ToString());		//assign value to variable
						}
						else
							AdsPlaces.adsplace_type_id=null;					//assign value to variable
						
						AdsPlaces.oldData.adsplace_type_id=AdsPlaces.adsplace_type_id; //save old value
					
						
						if(!Convert.IsDBNull(dr["adsplace_status"]))		//check if value is NULL
						{
							AdsPlaces.adsplace_status=Convert.ToByte(dr["adsplace_status"].ToString());		//assign value to variable
						}
						else
							AdsPlaces.adsplace_status=null;					//assign value to variable
						
						AdsPlaces.oldData.adsplace_status=AdsPlaces.adsplace_status; //save old value
					
						AdsPlaces.ResetChangesFlags();		//update state of changed flags of the data members
					}
					else
						AdsPlaces=null;

					// The reader is closed here only on the success path.
					dr.Close();												//close the reader
					return true;
			}
			catch(Exception ex)			// some exception ocurred
			{
				
				if(debugMode)			//give error message if in debug mode
					MessageBox.Show(ex.Message);
			
				if(debugExceptionsMode)		//allow user to receive the exception
					throw ex;
			}

			AdsPlaces=null;
			return false;
		
		}


		/// <summary>
		/// Loads the row whose key is df_adsplace_id into this object itself and overwrites every
		/// field with it.
		/// </summary>
		public bool GetRecord()  /* This function retreives a record from the database according to the primary key */
		{
			string generatedQuery;													//sql query

			

			string condition=" WHERE ";
			condition+="adsplace_id='"+df_adsplace_id+"' AND "; 
			// This trims the trailing " AND " (five characters), so " WHERE adsplace_id='42' AND "
			// becomes " WHERE adsplace_id='42'". The key is sent as a quoted literal.
			condition=condition.Substring(0,condition.Length-5);	//remove last AND AND space
			
			generatedQuery="SELECT * FROM [AdsPlaces]"+condition;

			SqlDataReader dr;															//reader to get record
		
			try									//error handling
			{
				SqlEngine se=new SqlEngine(connectionString);
				if(!se.ReadData(generatedQuery,out dr))				// retreive record according to the conditions
					throw new Exception("Error in Get function");

				if(dr.Read())													//read the record data into local members
				{
					
					if(!Convert.IsDBNull(dr["adsplace_id"]))		//check if value is NULL
					{
						adsplace_id=Convert.ToInt64(dr["adsplace_id"].ToString());		//assign value to variable
					}
					else
						adsplace_id=0;					//assign value to variable

					oldData.adsplace_id=adsplace_id; //save old value
				
					
					if(!Convert.IsDBNull(dr["adsplace_ads_id"]))		//check if value is NULL
					{
						adsplace_ads_id=Convert.ToInt64(dr["adsplace_ads_id"].ToString());		//assign value to variable
					}
					else
						adsplace_ads_id=null;					//assign value to variable

					oldData.adsplace_ads_id=adsplace_ads_id; //save old value
				
					
					if(!Convert.IsDBNull(dr["adsplace_pl_id"]))		//check if value is NULL
					{
						adsplace_pl_id=Convert.ToInt64(dr["adsplace_pl_id"].ToString());		//assign value to variable
					}
					else
						adsplace_pl_id=null;					//assign value to variable

					oldData.adsplace_pl_id=adsplace_pl_id; //save old value
				
					
					if(!Convert.IsDBNull(dr["adsplace_ep_id"]))		//check if value is NULL
					{
						adsplace_ep_id=Convert.ToInt64(dr["adsplace_ep_id"].ToString());		//assign value to variable
					}
					else
						adsplace_ep_id=null;					//assign value to variable

					oldData.adsplace_ep_id=adsplace_ep_id; //save old value
				
					
					if(!Convert.IsDBNull(dr["adsplace_market_id"]))		//check if value is NULL
					{
						adsplace_market_id=Convert.ToInt32(dr["adsplace_market_id"].ToString());		//assign value to variable
					}
					else
						adsplace_market_id=null;					//assign value to variable

					oldData.adsplace_market_id=adsplace_market_id; //save old value
				
					
					if(!Convert.IsDBNull(dr["adsplace_type_id"]))		//check if value is NULL
					{
						adsplace_type_id=Convert.ToInt64(dr["adsplace_type_id"].ToString());		//assign value to variable
					}
					else
						adsplace_type_id=null;					//assign value to variable

					oldData.adsplace_type_id=adsplace_type_id; //save old value
				
					
					if(!Convert.IsDBNull(dr["adsplace_status"]))		//check if value is NULL
					{
						adsplace_status=Convert.ToByte(dr["adsplace_status"].ToString());		//assign value to variable
					}
					else
						adsplace_status=null;					//assign value to variable

					oldData.adsplace_status=adsplace_status; //save old value
				
					
		
					ResetChangesFlags();					//update state of changed flags of the data members
				}
				else
				{
					dr.Close();												//close the reader
					// A missing key is turned into an exception. Outside debugExceptionsMode this
					// overload therefore returns false both for a missing row and for a database
					// error, while the out overloads return true with a null object.
					throw new Exception("Record not found");
				}


				dr.Close();												//close the reader
				return true;
			}
			catch(Exception ex)			// some exception ocurred
			{
				
				if(debugMode)			//give error message if in debug mode
					MessageBox.Show(ex.Message);
			
				if(debugExceptionsMode)		//allow user to receive the exception
					throw ex;
			}
			return false;
		}


		/// <summary>
		/// Looks up df_adsplace_id but fills a new object, leaving this one untouched.
		/// </summary>
		public bool GetRecord(out ClsAdsPlaces AdsPlaces)			/* This function returns a record according primary key values */
		{
			string condition=" WHERE ";
			condition+="adsplace_id='"+df_adsplace_id+"' AND "; 
			condition=condition.Substring(0,condition.Length-5);	//remove last AND AND space
			
			// The constructor raises adsplace_id_changed, and the reset after the read clears it
			// again.
			AdsPlaces=new ClsAdsPlaces(df_adsplace_id);

			string generatedQuery="SELECT * FROM [AdsPlaces]"+condition;   //generate condition query

			SqlDataReader dr;
			try			//error handling
			{
					SqlEngine se=new SqlEngine(connectionString);
					if(!se.ReadData(generatedQuery, out dr))	//excute generated query
						throw new Exception("Error in Get function");

					if(dr.Read())	//read the record data into the local object
					{
						
						if(!Convert.IsDBNull(dr["adsplace_id"]))		//check if value is NULL
						{
							AdsPlaces.adsplace_id=Convert.ToInt64(dr["adsplace_id"].ToString());		//assign value to variable
						}
						else
							AdsPlaces.adsplace_id=0;					//assign value to variable
						
						AdsPlaces.oldData.adsplace_id=AdsPlaces.adsplace_id; //save old value
					
						
						if(!Convert.IsDBNull(dr["adsplace_ads_id"]))		//check if value is NULL
						{
							AdsPlaces.adsplace_ads_id=Convert.ToInt64(dr["adsplace_ads_id"].ToString());		//assign value to variable
						}
						else
							AdsPlaces.adsplace_ads_id=null;					//assign value to variable
						
						AdsPlaces.oldData.adsplace_ads_id=AdsPlaces.adsplace_ads_id; //save old value
					
						
						if(!Convert.IsDBNull(dr["adsplace_pl_id"]))		//check if value is NULL
						{
							AdsPlaces.adsplace_pl_id=Convert.ToInt64(dr["adsplace_pl_id"].ToString());		//assign value to variable
						}
						else
							AdsPlaces.adsplace_pl_id=null;					//assign value to variable
						
						AdsPlaces.oldData.adsplace_pl_id=AdsPlaces.adsplace_pl_id; //save old value
					
						
						if(!Convert.IsDBNull(dr["adsplace_ep_id"]))		//check if value is NULL
						{
							AdsPlaces.adsplace_ep_id=Convert.ToInt64(dr["adsplace_ep_id"].ToString());		//assign value to variable
						}
						else
							AdsPlaces.adsplace_ep_id=null;					//assign value to variable
						
						AdsPlaces.oldData.adsplace_ep_id=AdsPlaces.adsplace_ep_id; //save old value
					
						
						if(!Convert.IsDBNull(dr["adsplace_market_id"]))		//check if value is NULL
						{
							AdsPlaces.adsplace_market_id=Convert.ToInt32(dr["adsplace_market_id"].ToString());		//assign value to variable
						}
						else
							AdsPlaces.adsplace_market_id=null;					//assign value to variable
						
						AdsPlaces.oldData.adsplace_market_id=AdsPlaces.adsplace_market_id; //save old value
					
						
						if(!Convert.IsDBNull(dr["adsplace_type_id"]))		//check if value is NULL
						{
							AdsPlaces.adsplace_type_id=Convert.ToInt64(dr["adsplace_type_id"].ToString());		//assign value to variable
						}
						else
							AdsPlaces.adsplace_type_id=null;					//assign value to variable
						
						AdsPlaces.oldData.adsplace_type_id=AdsPlaces.adsplace_type_id; //save old value
					
						
						if(!Convert.IsDBNull(dr["adsplace_status"]))		//check if value is NULL
						{
							AdsPlaces.adsplace_status=Convert.ToByte(dr["adsplace_status"].ToString());		//assign value to variable
						}
						else
							AdsPlaces.adsplace_status=null;					//assign value to variable
						
						AdsPlaces.oldData.adsplace_status=AdsPlaces.adsplace_status; //save old value
					
						AdsPlaces.ResetChangesFlags();		//update state of changed flags of the data members
					}
					else
						AdsPlaces=null;

					dr.Close();												//close the reader
					// A missing row still counts as success here, and the caller tells the two
					// cases apart by a null object.
					return true;
			}
			catch(Exception ex)			// some exception ocurred
			{
				
				if(debugMode)			//give error message if in debug mode
					MessageBox.Show(ex.Message);
			
				if(debugExceptionsMode)		//allow user to receive the exception
					throw ex;
			}

			AdsPlaces=null;
			return false;
		
		}
	}
};
