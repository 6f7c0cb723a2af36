using System;
using System.Data;
using System.Windows.Forms;
using System.Collections;
using System.Data.SqlClient;

using GenericDBEngine;

public static partial class ClsFenmevik
{
	public partial class ClsAds
	{
		

		/* This class contains the following static dunctions:
				GetRecords(string condition,out ArrayList AdsRecords)	-  Returns arraylist of filtered 'Ads' objects
				GetAll(out ArrayList AdsRecords)	-  Returns arraylist off all 'Ads' objects
			*/
		public static partial class Functions
		{
			/* --------------- GetRecords() --------------- */
			public static bool GetRecords(string condition,out ArrayList AdsRecords)	/* This function Returns arraylist of filtered objects */
			{														
				// The out list is created before anything can fail, so callers never get null. On
				// failure it still holds every row read before the error, and the method returns
				// false.
				AdsRecords=new ArrayList();								//init arraylist object
				ClsAds Ads;				
				string r="SELECT * FROM [Ads]";								//init query string

				// The condition is pasted in as raw SQL text after WHERE, so it must be a complete
				// predicate. An empty condition leaves a trailing WHERE that the server rejects,
				// which ends in the catch block.
				r+=" WHERE "+condition;

				SqlDataReader dr;																	// reader object
		
				try		//error handling
				{
					// A false result from ReadData is turned into an exception so that it takes
					// the same debug handling as a thrown error.
					if(!sqlEngine.ReadData(r,out dr))								// read data 
						throw new Exception("Error in Get function");

					while(dr.Read())									//loop through the records
					{
						Ads=new ClsAds();
			
						
						// ads_id is the only column that falls back to 0 instead of null when the
						// database value is NULL.
						if(!Convert.IsDBNull(dr["ads_id"]))		//check if value is NULL
						{
							Ads.ads_id=Convert.ToInt64(dr["ads_id"].ToString());		//assign value to variable
						}
						else
							Ads.ads_id=0;					//assign value to variable
						
						// Each oldData field is copied right after its value is set, so oldData
						// matches the row exactly as read.
						Ads.oldData.ads_id=Ads.ads_id; //save old value
					
						
						if(!Convert.IsDBNull(dr["ads_msg_ar"]))		//check if value is NULL
						{
							Ads.ads_msg_ar=Convert.ToString(dr["ads_msg_ar"].ToString());		//assign value to variable
						}
						else
							Ads.ads_msg_ar=null;					//assign value to variable
						
						Ads.oldData.ads_msg_ar=Ads.ads_msg_ar; //save old value
					
						
						if(!Convert.IsDBNull(dr["ads_msg_en"]))		//check if value is NULL
						{
							Ads.ads_msg_en=Convert.ToString(dr["ads_msg_en"].ToString());		//assign value to variable
						}
						else
							Ads.ads_msg_en=null;					//assign value to variable
						
						Ads.oldData.ads_msg_en=Ads.ads_msg_en; //save old value
					
						
						if(!Convert.IsDBNull(dr["ads_imgurl"]))		//check if value is NULL
						{
							Ads.ads_imgurl=Convert.ToString(dr["ads_imgurl"].ToString());		//assign value to variable
						}
						else
							Ads.ads_imgurl=null;					//assign value to variable
						
						Ads.oldData.ads_imgurl=Ads.ads_imgurl; //save old value
					
						
						if(!Convert.IsDBNull(dr["ads_startdate"]))		//check if value is NULL
						{
							// The value goes through its current-culture text form and is parsed
							// back, so the stored value keeps only what that text form shows.
							Ads.ads_startdate=Convert.ToDateTime(dr["ads_startdate"].ToString());		//assign value to variable
						}
						else
							Ads.ads_startdate=null;					//assign value to variable
						
						Ads.oldData.ads_startdate=Ads.ads_startdate; //save old value
					
						
						if(!Convert.IsDBNull(dr["ads_expiredate"]))		//check if value is NULL
						{
							Ads.ads_expiredate=Convert.ToDateTime(dr["ads_expiredate"].ToString());		//assign value to variable
						}
						else
							Ads.ads_expiredate=null;					//assign value to variable
						
						Ads.oldData.ads_expiredate=Ads.ads_expiredate; //save old value
					
						
						if(!Convert.IsDBNull(dr["ads_linketo_market_id"]))		//check if value is NULL
						{
							Ads.ads_linketo_market_id=Convert.ToInt32(dr["ads_linketo_market_id"].ToString());		//assign value to variable
						}
						else
							Ads.ads_linketo_market_id=null;					//assign value to variable
						
						Ads.oldData.ads_linketo_market_id=Ads.ads_linketo_market_id; //save old value
					
						
						if(!Convert.IsDBNull(dr["ads_linketo_pl_id"]))		//check if value is NULL
						{
							Ads.ads_linketo_pl_id=Convert.ToInt64(dr["ads_linketo_pl_id"].ToString());		//assign value to variable
						}
						else
							Ads.ads_linketo_pl_id=null;					//assign value to variable
						
						Ads.oldData.ads_linketo_pl_id=Ads.ads_linketo_pl_id; //save old value
					
						
						if(!Convert.IsDBNull(dr["ads_linketo_ep_id"]))		//check if value is NULL
						{
							Ads.ads_linketo_ep_id=Convert.ToInt64(dr["ads_linketo_ep_id"].ToString());		//assign value to variable
						}
						else
							Ads.ads_linketo_ep_id=null;					//assign value to variable
						
						Ads.oldData.ads_linketo_ep_id=Ads.ads_linketo_ep_id; //save old value
					
						
						if(!Convert.IsDBNull(dr["ads_offeronly"]))		//check if value is NULL
						{
							// Convert.ToByte throws OverflowException for values outside 0 to 255,
							// which fails the whole call rather than just this row.
							Ads.ads_offeronly=Convert.ToByte(dr["ads_offeronly"].ToString());		//assign value to variable
						}
						else
							Ads.ads_offeronly=null;					//assign value to variable
						
						Ads.oldData.ads_offeronly=Ads.ads_offeronly; //save old value
					
						
						if(!Convert.IsDBNull(dr["ads_status"]))		//check if value is NULL
						{
							Ads.ads_status=Convert.ToByte(dr["ads_status"].ToString());		//assign value to variable
						}
						else
							Ads.ads_status=null;					//assign value to variable
						
						Ads.oldData.ads_status=Ads.ads_status; //save old value
					
						
						if(!Convert.IsDBNull(dr["ads_imgUploaded"]))		//check if value is NULL
						{
							Ads.ads_imgUploaded=Convert.ToByte(dr["ads_imgUploaded"].ToString());		//assign value to variable
						}
						else
							Ads.ads_imgUploaded=null;					//assign value to variable
						
						Ads.oldData.ads_imgUploaded=Ads.ads_imgUploaded; //save old value
					
						// This must stay after the last field assignment so the object starts with
						// the change flags reset.
						Ads.ResetChangesFlags();		//update state of changed flags of the data members
		
						// The list holds ClsAds objects, and callers must cast when reading them
						// back.
						AdsRecords.Add(Ads);				//add the object to the arraylist
					}
					dr.Close();												//close the reader
					
					// True with an empty list means the query ran and matched no rows.
					return true;
				}
				catch(Exception ex)			// some exception ocurred
				{
					
					// In debug mode a blocking message box appears before the method returns, so
					// callers on the UI thread wait for the user.
					if(debugMode)			//give error message if in debug mode
						MessageBox.Show(ex.Message);
			
					// When debugExceptionsMode is set the caller gets the exception instead of a
					// false result, and the return below is not reached.
					if(debugExceptionsMode)		//allow user to receive the exception
						throw ex;
				}
				return false;
			}
			/* --------------- GetAll() --------------- */
			public static bool GetAll(out ArrayList AdsRecords)		/* This function Returns arraylist of ALL objects */
			{														
				// This method repeats the column mapping of GetRecords without a WHERE clause, so
				// a column change must be made in both methods.
				AdsRecords=new ArrayList();								//init arraylist object
				ClsAds Ads;				
				string r="SELECT * FROM [Ads]";								//init query string

		
				SqlDataReader dr;																	// reader object
		
				try		//error handling
				{
					if(!sqlEngine.ReadData(r,out dr))								// read data 
						throw new Exception("Error in Get function");

					while(dr.Read())									//loop through the records
					{
						Ads=new ClsAds();
			
						
						// As in GetRecords, ads_id maps NULL to 0 while every other column maps
						// NULL to null.
						if(!Convert.IsDBNull(dr["ads_id"]))		//check if value is NULL
						{
							Ads.ads_id=Convert.ToInt64(dr["ads_id"].ToString());		//assign value to variable
						}
						else
							Ads.ads_id=0;					//assign value to variable
						
						Ads.oldData.ads_id=Ads.ads_id; //save old value
					
						
						if(!Convert.IsDBNull(dr["ads_msg_ar"]))		//check if value is NULL
						{
							Ads.ads_msg_ar=Convert.ToString(dr["ads_msg_ar"].ToString());		//assign value to variable
						}
						else
							Ads.ads_msg_ar=null;					//assign value to variable
						
						Ads.oldData.ads_msg_ar=Ads.ads_msg_ar; //save old value
					
						
						if(!Convert.IsDBNull(dr["ads_msg_en"]))		//check if value is NULL
						{
							Ads.ads_msg_en=Convert.ToString(dr["ads_msg_en"].ToString());		//assign value to variable
						}
						else
							Ads.ads_msg_en=null;					//assign value to variable
						
						Ads.oldData.ads_msg_en=Ads.ads_msg_en; //save old value
					
						
						if(!Convert.IsDBNull(dr["ads_imgurl"]))		//check if value is NULL
						{
							Ads.ads_imgurl=Convert.ToString(dr["ads_imgurl"].ToString());		//assign value to variable
						}
						else
							Ads.ads_imgurl=null;					//assign value to variable
						
						Ads.oldData.ads_imgurl=Ads.ads_imgurl; //save old value
					
						
						if(!Convert.IsDBNull(dr["ads_startdate"]))		//check if value is NULL
						{
							Ads.ads_startdate=Convert.ToDateTime(dr["ads_startdate"].ToString());		//assign value to variable
						}
						else
							Ads.ads_startdate=null;					//assign value to variable
						
						Ads.oldData.ads_startdate=Ads.ads_startdate; //save old value
					
						
						if(!Convert.IsDBNull(dr["ads_expiredate"]))		//check if value is NULL
						{
							Ads.ads_expiredate=Convert.ToDateTime(dr["ads_expiredate"].ToString());		//assign value to variable
						}
						else
							Ads.ads_expiredate=null;					//assign value to variable
						
						Ads.oldData.ads_expiredate=Ads.ads_expiredate; //save old value
					
						
						if(!Convert.IsDBNull(dr["ads_linketo_market_id"]))		//check if value is NULL
						{
							Ads.ads_linketo_market_id=Convert.ToInt32(dr["ads_linketo_market_id"].ToString());		//assign value to variable
						}
						else
							Ads.ads_linketo_market_id=null;					//assign value to variable
						
						Ads.oldData.ads_linketo_market_id=Ads.ads_linketo_market_id; //save old value
					
						
						if(!Convert.IsDBNull(dr["ads_linketo_pl_id"]))		//check if value is NULL
						{
							Ads.ads_linketo_pl_id=Convert.ToInt64(dr["ads_linketo_pl_id"].ToString());		//assign value to variable
						}
						else
							Ads.ads_linketo_pl_id=null;					//assign value to variable
						
						Ads.oldData.ads_linketo_pl_id=Ads.ads_linketo_pl_id; //save old value
					
						
						if(!Convert.IsDBNull(dr["ads_linketo_ep_id"]))		//check if value is NULL
						{
							Ads.ads_linketo_ep_id=Convert.ToInt64(dr["ads_linketo_ep_id"].ToString());		//assign value to variable
						}
						else
							Ads.ads_linketo_ep_id=null;					//assign value to variable
						
						Ads.oldData.ads_linketo_ep_id=Ads.ads_linketo_ep_id; //save old value
					
						
						if(!Convert.IsDBNull(dr["ads_offeronly"]))		//check if value is NULL
						{
							Ads.ads_offeronly=Convert.ToByte(dr["ads_offeronly"].ToString());		//assign value to variable
						}
						else
							Ads.ads_offeronly=null;					//assign value to variable
						
						Ads.oldData.ads_offeronly=Ads.ads_offeronly; //save old value
					
						
						if(!Convert.IsDBNull(dr["ads_status"]))		//check if value is NULL
						{
							Ads.ads_status=Convert.ToByte(dr["ads_status"].ToString());		//assign value to variable
						}
						else
							Ads.ads_status=null;					//assign value to variable
						
						Ads.oldData.ads_status=Ads.ads_status; //save old value
					
						
						if(!Convert.IsDBNull(dr["ads_imgUploaded"]))		//check if value is NULL
						{
							Ads.ads_imgUploaded=Convert.ToByte(dr["ads_imgUploaded"].ToString());		//assign value to variable
						}
						else
							Ads.ads_imgUploaded=null;					//assign value to variable
						
						Ads.oldData.ads_imgUploaded=Ads.ads_imgUploaded; //save old value
					
						// This must stay after all assignments so that loaded objects start with
						// the change flags reset.
						Ads.ResetChangesFlags();		//update state of changed flags of the data members
		
						AdsRecords.Add(Ads);				//add the object to the arraylist
					}
					dr.Close();												//close the reader

					if(AdsRecords.Count==0)
						Ads=null;
					
					// True is returned whether or not any rows were found, and an empty table
					// gives an empty list.
					return true;
				}
				catch(Exception ex)			// some exception ocurred
				{
					
					if(debugMode)			//give error message if in debug mode
						MessageBox.Show(ex.Message);
			
					// With debugExceptionsMode off, any error, including a failed conversion on a
					// single row, makes the whole call return false.
					if(debugExceptionsMode)		//allow user to receive the exception
						throw ex;
				}
				return false;
			}
		};
	};
};
