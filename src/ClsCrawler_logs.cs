/*
 * Holds one crawler_logs row, keyed by d_start_date together with d_market_id, and tracks changes
 * to each column. Each property setter stores the value, copies it into oldData and raises its
 * _changed flag. The GetRecord overloads fill objects through those setters, then overwrite
 * oldData with the loaded values and call ResetChangesFlags, so a freshly loaded object has no
 * pending changes. A row can be loaded from a caller's open SqlDataReader, from an SQL condition,
 * or from this object's own key fields, either into this instance or into a new one.
 * DependanciesExist runs the queries in relationshipChecks to see whether dependent data exists.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Collections;
using System.Globalization;
using System.Windows.Forms;
using GenericDBEngine;

public static partial class ClsFenmevik
{
	/// <summary>
	/// Summary description for ClsCrawler_logs.
	/// </summary>
	[Serializable]
	public partial class ClsCrawler_logs
	{				
		/// <summary>
		/// The end date and the two product counts are nullable because their columns may hold
		/// database null, which the loaders keep as null instead of turning into a default.
		/// </summary>
		private DateTime			df_d_start_date;			
		private DateTime?			df_d_end_date=null;			
		private int			df_d_market_id;			
		private int?			df_d_newproduct=null;			
		private int?			df_d_updatedproduct=null;			
					
		/// <summary>
		/// Raised by the setters and cleared by ResetChangesFlags; they mark the columns assigned
		/// since the last load or reset.
		/// </summary>
		public bool d_start_date_changed=false;			
		public bool d_end_date_changed=false;			
		public bool d_market_id_changed=false;			
		public bool d_newproduct_changed=false;			
		public bool d_updatedproduct_changed=false;			
		string basicQueryString = "SELECT * FROM [crawler_logs]";

		/// <summary>
		/// SQL query strings that DependanciesExist checks in list order.
		/// </summary>
		public ArrayList relationshipChecks = new ArrayList();
		OldData oldData=new OldData();

		public DateTime d_start_date
		{
			get
			{
				return df_d_start_date;
			}
			set 
			{
				// The comparison is with oldData, which every accepted assignment also overwrites.
				// The flag is therefore raised when the value differs from the last one assigned
				// or loaded, and assigning that same value again is ignored.
				if(oldData.d_start_date!=value)
				{
					df_d_start_date=value;
					oldData.d_start_date=value;
					d_start_date_changed=true;
				}
			}
		}
		public DateTime? d_end_date
		{
			get
			{
				return df_d_end_date;
			}
			set 
			{
				if(oldData.d_end_date!=value)
				{
					df_d_end_date=value;
					oldData.d_end_date=value;
					d_end_date_changed=true;
				}
			}
		}
		public Int32    d_market_id
		{
			get
			{
				return df_d_market_id;
			}
			set 
			{
				// This setter has no comparison, so every assignment, even of the current value,
				// raises d_market_id_changed.
				df_d_market_id=value;
				oldData.d_market_id=value;
				d_market_id_changed=true;
			}
		}
		public Int32?    d_newproduct
		{
			get
			{
				return df_d_newproduct;
			}
			set 
			{
				// Nullable comparison: with oldData holding null, assigning null leaves the flag
				// down and assigning 3 raises it; with oldData at 3, assigning null raises it.
				if(oldData.d_newproduct!=value)
				{
					df_d_newproduct=value;
					oldData.d_newproduct=value;
					d_newproduct_changed=true;
				}
			}
		}
		public Int32?    d_updatedproduct
		{
			get
			{
				return df_d_updatedproduct;
			}
			set 
			{
				if(oldData.d_updatedproduct!=value)
				{
					df_d_updatedproduct=value;
					oldData.d_updatedproduct=value;
					d_updatedproduct_changed=true;
				}
			}
		}

		#region Constructors
		public ClsCrawler_logs()//required for inheritance as well as circumvent automatic constructor creation
		{
		}

		/// <summary>
		/// Assigns the two keys through their setters. d_market_id_changed is always raised, and
		/// d_start_date_changed is raised when the date differs from oldData. GetRecord(out) uses
		/// this constructor to build an object that already carries the keys.
		/// </summary>
		public ClsCrawler_logs(DateTime d_start_date,Int32 	d_market_id)
		{
			this.d_start_date=d_start_date;
			this.d_market_id=d_market_id;
		}
		#endregion

		/// <summary>
		/// Returns false only when a check query fails; otherwise it returns true, and
		/// dependancyExists tells whether a query found data. The scan stops at the first query
		/// that reports data. If none does, the out value is the last query's answer, and with an
		/// empty relationshipChecks list it keeps its initial true.
		/// </summary>
		public bool DependanciesExist(out bool dependancyExists)
		{
			dependancyExists = true;
			try
			{
				foreach(string queryString in relationshipChecks)
				{
					if(!sqlEngine.DataExists(queryString, out dependancyExists))
						return false;
					else if(dependancyExists)
					{
						return true;
					}
				}
				return true;
			}
			catch(Exception ez)
			{
				if(debugMode)
					MessageBox.Show(ez.Message); 
				if(debugExceptionsMode) throw ez; 
			}
			return false;
		}	
		/// <summary>
		/// Returns the table name, not the row contents.
		/// </summary>
		public override string ToString()
		{
			return "crawler_logs";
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
		public void ResetChangesFlags()//called from within all "GetRecord" functions
		{
			d_start_date_changed=false;
			d_end_date_changed=false;
			d_market_id_changed=false;
			d_newproduct_changed=false;
			d_updatedproduct_changed=false;

		}
		/// <summary>
		/// Reads the next row from a reader the caller opened and still owns. The reader is not
		/// closed here, so repeated calls walk the result set, and a call after the last row
		/// returns true with crawler_logs null.
		/// </summary>
		public bool GetRecord(SqlDataReader dr, out ClsCrawler_logs crawler_logs)
		{
			crawler_logs=new ClsCrawler_logs();
			try
			{
				if(dr.Read())
				{								
					// Database null becomes new DateTime() for the start date, 0 for the market
					// id, and null for the nullable columns.
					if(!Convert.IsDBNull(dr[Column_Names.d_start_date]))
					{							
						crawler_logs.d_start_date=Convert.ToDateTime(dr[Column_Names.d_start_date].ToString());
					}
					else							
						crawler_logs.d_start_date=new DateTime();							
					crawler_logs.oldData.d_start_date=crawler_logs.d_start_date;
					
					if(!Convert.IsDBNull(dr[Column_Names.d_end_date]))
					{							
						crawler_logs.d_end_date=Convert.ToDateTime(dr[Column_Names.d_end_date].ToString());
					}
					else							
						crawler_logs.d_end_date=null;							
					crawler_logs.oldData.d_end_date=crawler_logs.d_end_date;
					
					if(!Convert.IsDBNull(dr[Column_Names.d_market_id]))
					{							
						crawler_logs.d_market_id=Convert.ToInt32(dr[Column_Names.d_market_id].ToString());
					}
					else							
						crawler_logs.d_market_id=0;							
					crawler_logs.oldData.d_market_id=crawler_logs.d_market_id;
					
					if(!Convert.IsDBNull(dr[Column_Names.d_newproduct]))
					{							
						crawler_logs.d_newproduct=Convert.ToInt32(dr[Column_Names.d_newproduct].ToString());
					}
					else							
						crawler_logs.d_newproduct=null;							
					crawler_logs.oldData.d_newproduct=crawler_logs.d_newproduct;
					
					if(!Convert.IsDBNull(dr[Column_Names.d_updatedproduct]))
					{							
						crawler_logs.d_updatedproduct=Convert.ToInt32(dr[Column_Names.d_updatedproduct].ToString());
					}
					else							
						crawler_logs.d_updatedproduct=null;							
					crawler_logs.oldData.d_updatedproduct=crawler_logs.d_updatedproduct;
					
					// This runs after the snapshot copies because the setter calls above raise
					// flags.
					crawler_logs.ResetChangesFlags();
				}
				else
					crawler_logs=null;
				return true;
			}
			catch(Exception ez)
			{
				if(debugMode)
					MessageBox.Show(ez.Message); 
				if(debugExceptionsMode) throw ez; 
			}
			crawler_logs=null;
			return false;
		}

		/// <summary>
		/// Loads the first row matching condition, which is appended verbatim after WHERE. No match
		/// returns true with crawler_logs null; a failure returns false with null. It opens its own
		/// SqlEngine from connectionString.
		/// </summary>
		public bool GetRecord(string condition, out ClsCrawler_logs crawler_logs)
		{
			
   			string queryString = "SELECT * FROM [crawler_logs]";


	   		queryString+=" WHERE "+ condition; 

			crawler_logs=new ClsCrawler_logs();
			
			
			SqlEngine sqlEngine;
			SqlDataReader dr;
			try
			{
				sqlEngine = new SqlEngine(connectionString);
				if(!sqlEngine.ReadData(queryString,out dr))
					throw new Exception("Error in Get function");					
				if(dr.Read())
				{
					if(!Convert.IsDBNull(dr[Column_Names.d_start_date]))
					{
						crawler_logs.d_start_date=Convert.ToDateTime(dr[Column_Names.d_start_date].ToString());
					}
					else
						crawler_logs.d_start_date=new DateTime();
					crawler_logs.oldData.d_start_date=crawler_logs.d_start_date;
					if(!Convert.IsDBNull(dr[Column_Names.d_end_date]))
					{
						crawler_logs.d_end_date=Convert.ToDateTime(dr[Column_Names.d_end_date].ToString());
					}
					else
						crawler_logs.d_end_date=null;
					crawler_logs.oldData.d_end_date=crawler_logs.d_end_date;
					if(!Convert.IsDBNull(dr[Column_Names.d_market_id]))
					{
						crawler_logs.d_market_id=Convert.ToInt32(dr[Column_Names.d_market_id].ToString());
					}
					else
						crawler_logs.d_market_id=0;
					crawler_logs.oldData.d_market_id=crawler_logs.d_market_id;
					if(!Convert.IsDBNull(dr[Column_Names.d_newproduct]))
					{
						crawler_logs.d_newproduct=Convert.ToInt32(dr[Column_Names.d_newproduct].ToString());
					}
					else
						crawler_logs.d_newproduct=null;
					crawler_logs.oldData.d_newproduct=crawler_logs.d_newproduct;
					if(!Convert.IsDBNull(dr[Column_Names.d_updatedproduct]))
					{
						crawler_logs.d_updatedproduct=Convert.ToInt32(dr[Column_Names.d_updatedproduct].ToString());
					}
					else
						crawler_logs.d_updatedproduct=null;
					crawler_logs.oldData.d_updatedproduct=crawler_logs.d_updatedproduct;
					crawler_logs.ResetChangesFlags();

				}
				else
					crawler_logs=null;
				dr.Close();
				return true;
			}
			catch(Exception ex)
			{
				if(debugMode)
					MessageBox.Show(ex.Message); 
				if(debugExceptionsMode) throw ex; 
			}
			crawler_logs=null;
			return false;
		}

		/// <summary>
		/// Reloads this instance from the row whose key matches its current d_start_date and
		/// d_market_id. Unlike the other overloads, a missing row counts as failure: the reader is
		/// closed and an exception is raised, which the inner catch turns into false.
		/// </summary>
		public bool GetRecord()
		{
	   		string queryString;
	   		string condition;

			try
			{
		   		condition=" WHERE ";
		   		// Worked example: with market id 7, once the trailing " AND " is removed the
		   		// condition is WHERE d_start_date='<start date as yyyy-MM-ddTHH:mm:ss>' AND
		   		// d_market_id='7'. The invariant culture keeps the date text independent of
		   		// regional settings, and seconds are the finest unit sent.
		   		condition=condition + "d_start_date='" + df_d_start_date.ToString("yyyy-MM-ddTHH:mm:ss", CultureInfo.InvariantCulture) + "' AND ";
		   		condition=condition + "d_market_id='" + df_d_market_id.ToString() + "' AND ";
		   		
		   		condition=condition.Substring(0,condition.Length-5);//remove the last " AND " in "conditions"


			   	queryString = "SELECT * FROM [crawler_logs]" + condition;  

				//all keys are set at this point
				SqlEngine sqlEngine;
				SqlDataReader dr;
				try
				{
					sqlEngine = new SqlEngine(connectionString);
					if(!sqlEngine.ReadData(queryString,out dr))
						throw new Exception("Error in Get function");					
					if(dr.Read())
					{
						if(!Convert.IsDBNull(dr[Column_Names.d_start_date]))
						{
							// Values go through this object's own setters, which compare with
							// oldData and update it; the explicit oldData assignments and the
							// ResetChangesFlags call at the end leave the object clean.
							d_start_date=Convert.ToDateTime(dr[Column_Names.d_start_date].ToString());
						}
						else
							d_start_date=new DateTime();
						oldData.d_start_date=d_start_date;
						if(!Convert.IsDBNull(dr[Column_Names.d_end_date]))
						{
							d_end_date=Convert.ToDateTime(dr[Column_Names.d_end_date].ToString());
						}
						else
							d_end_date=null;
						oldData.d_end_date=d_end_date;
						if(!Convert.IsDBNull(dr[Column_Names.d_market_id]))
						{
							d_market_id=Convert.ToInt32(dr[Column_Names.d_market_id].ToString());
						}
						else
							d_market_id=0;
						oldData.d_market_id=d_market_id;
						if(!Convert.IsDBNull(dr[Column_Names.d_newproduct]))
						{
							d_newproduct=Convert.ToInt32(dr[Column_Names.d_newproduct].ToString());
						}
						else
							d_newproduct=null;
						oldData.d_newproduct=d_newproduct;
						if(!Convert.IsDBNull(dr[Column_Names.d_updatedproduct]))
						{
							d_updatedproduct=Convert.ToInt32(dr[Column_Names.d_updatedproduct].ToString());
						}
						else
							d_updatedproduct=null;
						oldData.d_updatedproduct=d_updatedproduct;
						ResetChangesFlags();

					}
					else
					{
						// The reader is closed before throwing because control then jumps to the
						// catch block and skips the later Close.
						dr.Close();
						throw new Exception("Record not found");
					}
					dr.Close();
					return true;
				}
				catch(Exception ex)
				{
					if(debugMode)
						MessageBox.Show(ex.Message); 
					if(debugExceptionsMode) throw ex; 
				}
				return false;
			}
			catch(Exception ez)
			{
				if(debugMode)
					MessageBox.Show(ez.Message); 
				if(debugExceptionsMode) throw ez; 
			}
			return false;
		}

		/// <summary>
		/// Looks up the row matching this object's keys but fills and returns a new object, leaving
		/// this instance unchanged; no match returns true with crawler_logs null.
		/// </summary>
		public bool GetRecord( out ClsCrawler_logs crawler_logs)
		{
	   		string queryString;
	   		string condition;

	   		
	   		condition=" WHERE ";
	   		condition=condition + "d_start_date='" + df_d_start_date.ToString("yyyy-MM-ddTHH:mm:ss", CultureInfo.InvariantCulture) + "' AND ";
	   		condition=condition + "d_market_id='" + df_d_market_id.ToString() + "' AND ";
	   		
	   		condition=condition.Substring(0,condition.Length-5);//remove the last " AND " in "conditions"


	   		// The new object receives the keys through the keyed constructor. The row's values
	   		// then overwrite them, and ResetChangesFlags clears the flags the constructor raised.
	   		crawler_logs=new ClsCrawler_logs(df_d_start_date,df_d_market_id);	//set keys
		   	queryString = "SELECT * FROM [crawler_logs]" + condition;  

			//all keys are set at this point
			SqlEngine sqlEngine;
			SqlDataReader dr;
			try
			{
				sqlEngine = new SqlEngine(connectionString);
				if(!sqlEngine.ReadData(queryString,out dr))
					throw new Exception("Error in Get function");					
				if(dr.Read())
				{
					if(!Convert.IsDBNull(dr[Column_Names.d_start_date]))
					{
						crawler_logs.d_start_date=Convert.ToDateTime(dr[Column_Names.d_start_date].ToString());
					}
					else
						crawler_logs.d_start_date=new DateTime();
					crawler_logs.oldData.d_start_date=crawler_logs.d_start_date;
					if(!Convert.IsDBNull(dr[Column_Names.d_end_date]))
					{
						crawler_logs.d_end_date=Convert.ToDateTime(dr[Column_Names.d_end_date].ToString());
					}
					else
						crawler_logs.d_end_date=null;
					crawler_logs.oldData.d_end_date=crawler_logs.d_end_date;
					if(!Convert.IsDBNull(dr[Column_Names.d_market_id]))
					{
						crawler_logs.d_market_id=Convert.ToInt32(dr[Column_Names.d_market_id].ToString());
					}
					else
						crawler_logs.d_market_id=0;
					crawler_logs.oldData.d_market_id=crawler_logs.d_market_id;
					if(!Convert.IsDBNull(dr[Column_Names.d_newproduct]))
					{
						crawler_logs.d_newproduct=Convert.ToInt32(dr[Column_Names.d_newproduct].ToString());
					}
					else
						crawler_logs.d_newproduct=null;
					crawler_logs.oldData.d_newproduct=crawler_logs.d_newproduct;
					if(!Convert.IsDBNull(dr[Column_Names.d_updatedproduct]))
					{
						crawler_logs.d_updatedproduct=Convert.ToInt32(dr[Column_Names.d_updatedproduct].ToString());
					}
					else
						crawler_logs.d_updatedproduct=null;
					crawler_logs.oldData.d_updatedproduct=crawler_logs.d_updatedproduct;
					crawler_logs.ResetChangesFlags();

				}
				else
					crawler_logs=null;
				dr.Close();
				return true;
			}
			catch(Exception ex)
			{
				if(debugMode)
					MessageBox.Show(ex.Message); 
				if(debugExceptionsMode) throw ex; 
			}
			crawler_logs=null;
			return false;
		}

		#region Events
		#endregion
	}
}
