/*
 * Tracks changes to a [notification_screens] record and loads rows of that table. ns_id is stored
 * and flagged on every assignment; each other setter does this only when the new value differs
 * from oldData. ResetChangesFlags clears all four flags. The loaders set each column through these
 * setters, copy it into oldData and then reset the flags, so a freshly loaded object reports no
 * changes. DependanciesExist runs the queries in relationshipChecks to find data tied to this
 * record.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using GenericDBEngine;
using System.Collections;

public static partial class ClsFenmevik
{
	[Serializable]
	public partial class ClsNotification_screens
	{
		/// <summary>
		/// The default SELECT for the table, which can be read or replaced through
		/// BasicQueryString.
		/// </summary>
		private string basicQueryString = "SELECT * FROM [notification_screens]";		
		/// <summary>
		/// SQL texts that DependanciesExist runs in order; a check that returns data counts as a
		/// dependency.
		/// </summary>
		public ArrayList relationshipChecks = new ArrayList();

		#region used for concurancy handling and efficient updates

		/// <summary>
		/// The last known value of each column; the setters compare against it to decide whether a
		/// value is a change.
		/// </summary>
		private OldData oldData = new OldData();

		#endregion

		public ClsNotification_screens(){}
        
        /// <summary>
        /// Setting ns_id through the property sets ns_id_changed, so the new object starts with
        /// that flag on.
        /// </summary>
        public ClsNotification_screens(byte ns_id)
        {
            this.ns_id = ns_id;
        }

    
		/// <summary>
		/// Stops at the first check that finds data and returns true with dependancyExists true. If
		/// sqlEngine.DataExists reports failure, the method returns false at once. If no check
		/// finds data, the out value is the last result DataExists gave.
		/// </summary>
		public bool DependanciesExist(out bool dependancyExists)
		{			
			dependancyExists = true;
            
			try
			{
				foreach(string command in relationshipChecks)
				{										
					if(!sqlEngine.DataExists(command,out dependancyExists))
						return false;

					if(dependancyExists)
						return true;
				}

				return true;
			}
			catch(Exception e)
			{
				if (debugMode) MessageBox.Show(e.Message);
				if (debugExceptionsMode) throw e;
			}

			return false;
			
		}

		/// <summary>
		/// Returns the table name rather than any field value.
		/// </summary>
		public override string ToString()
		{
			return "notification_screens";
		}
        
		public string BasicQueryString
		{
			get{return basicQueryString;}
			set
			{
				basicQueryString = value;
			}
		}
        
				
		#region Domain Properties declaration

		private byte df_ns_id;
		public byte ns_id
		{
			get{return df_ns_id;}
			// Unlike the other setters, ns_id stores the value and sets its flag even when the
			// value is unchanged.
			set
			{
				df_ns_id = value;
				
				oldData.ns_id = value;
				
				ns_id_changed = true;
			}
		}
        public bool ns_id_changed = false;
		private string df_ns_name_ar;
		public string ns_name_ar
		{
			get{return df_ns_name_ar;}
			set
			{
				// Setting the same value again does nothing: with oldData holding "A", setting "A"
				// leaves the flag as it was, while setting "B" stores "B" in both places and sets
				// the flag.
				if((oldData.ns_name_ar != value))
				{
					df_ns_name_ar = value;
					
					oldData.ns_name_ar = value;
					
					ns_name_ar_changed = true;
				}
			}
		}
        public bool ns_name_ar_changed = false;
		private string df_ns_name_en;
		public string ns_name_en
		{
			get{return df_ns_name_en;}
			set
			{
				if((oldData.ns_name_en != value))
				{
					df_ns_name_en = value;
					
					oldData.ns_name_en = value;
					
					ns_name_en_changed = true;
				}
			}
		}
        public bool ns_name_en_changed = false;
		private byte? df_ns_status;
		public byte? ns_status
		{
			get{return df_ns_status;}
			set
			{
				// This is a lifted comparison on byte?: null against null counts as equal, and
				// null against 0 counts as different.
				if((oldData.ns_status != value ))
				{
					df_ns_status = value;
					
					oldData.ns_status = value;
					
					ns_status_changed = true;
				}
			}
		}
        public bool ns_status_changed = false;
		#endregion 

        /// <summary>
        /// Clears the flags only; the values and oldData stay as they are.
        /// </summary>
        public void ResetChangesFlags()
        {
          ns_id_changed = false;
          ns_name_ar_changed = false;
          ns_name_en_changed = false;
          ns_status_changed = false;
        }
                
		/// <summary>
		/// Reads the next row from a reader the caller opened and does not close it, so the caller
		/// still owns it. No row gives true with null; a failure gives false with null.
		/// </summary>
		public bool GetRecord(SqlDataReader dr, out ClsNotification_screens notification_screens)
		{
			notification_screens = new ClsNotification_screens();
			try
			{
				/// get notification_screens information
				if(dr.Read())
				{                    
					if (!Convert.IsDBNull(dr["ns_id"]))
					{
						notification_screens.ns_id = Convert.ToByte(dr["ns_id"].ToString());
					}
					else
						notification_screens.ns_id = 0;
					notification_screens.oldData.ns_id = notification_screens.ns_id;
                    if ((!Convert.IsDBNull(dr["ns_name_ar"])))
					{
						notification_screens.ns_name_ar = Convert.ToString(dr["ns_name_ar"].ToString());
					}
					else
						notification_screens.ns_name_ar = null;
					notification_screens.oldData.ns_name_ar = notification_screens.ns_name_ar;
                    if ((!Convert.IsDBNull(dr["ns_name_en"])))
					{
						notification_screens.ns_name_en = Convert.ToString(dr["ns_name_en"].ToString());
					}
					else
						notification_screens.ns_name_en = null;
					notification_screens.oldData.ns_name_en = notification_screens.ns_name_en;
                    if ((!Convert.IsDBNull(dr["ns_status"])))
					{
						notification_screens.ns_status = Convert.ToByte(dr["ns_status"].ToString());
					}
					else
						notification_screens.ns_status = null;
					notification_screens.oldData.ns_status = notification_screens.ns_status;
					notification_screens.ResetChangesFlags();
				}
				else
					notification_screens = null;
                
				return true;
			}
			catch(Exception e)
			{
				if (debugMode) MessageBox.Show(e.Message);
				if (debugExceptionsMode) throw e;
			}

			notification_screens = null;
			return false;			
		}
                
		public bool GetRecord(string condition, out ClsNotification_screens notification_screens)
		{
			string queryString = "SELECT * FROM [notification_screens]";
			queryString += " WHERE "+condition;

			notification_screens = new ClsNotification_screens();

			try
			{
				// Opens its own SqlEngine on connectionString; condition is placed after WHERE
				// exactly as given.
				SqlEngine sqlEngine = new SqlEngine(connectionString);

				if(!sqlEngine.ReadData(queryString,out SqlDataReader dr))
					throw new Exception("Error in Get function");

				/// get notification_screens information
				if(dr.Read())
				{                    
					if (!Convert.IsDBNull(dr["ns_id"]))
					{
						notification_screens.ns_id = Convert.ToByte(dr["ns_id"].ToString());
					}
					else
						notification_screens.ns_id = 0;
					notification_screens.oldData.ns_id = notification_screens.ns_id;
                    if ((!Convert.IsDBNull(dr["ns_name_ar"])))
					{
						notification_screens.ns_name_ar = Convert.ToString(dr["ns_name_ar"].ToString());
					}
					else
						notification_screens.ns_name_ar = null;
					notification_screens.oldData.ns_name_ar = notification_screens.ns_name_ar;
                    if ((!Convert.IsDBNull(dr["ns_name_en"])))
					{
						notification_screens.ns_name_en = Convert.ToString(dr["ns_name_en"].ToString());
					}
					else
						notification_screens.ns_name_en = null;
					notification_screens.oldData.ns_name_en = notification_screens.ns_name_en;
                    if ((!Convert.IsDBNull(dr["ns_status"])))
					{
						notification_screens.ns_status = Convert.ToByte(dr["ns_status"].ToString());
					}
					else
						notification_screens.ns_status = null;
					notification_screens.oldData.ns_status = notification_screens.ns_status;
					notification_screens.ResetChangesFlags();
				}
				else
					notification_screens = null;
                
				dr.Close();

				return true;
			}
			catch(Exception e)
			{
				if (debugMode) MessageBox.Show(e.Message);
				if (debugExceptionsMode) throw e;
			}
			notification_screens = null;
			return false;			
		}
		/// <summary>
		/// Loads the row whose ns_id equals the current df_ns_id into this object itself. A missing
		/// row closes the reader and throws, and the inner catch turns that into false.
		/// </summary>
		public bool GetRecord()// gets the current nitification_screens record matching the domain's current property values into property list
		{			
			string strCondition;
			try
			{
				strCondition = " WHERE ";
				strCondition += "ns_id='"+df_ns_id+"'";
				// Adding and then cutting " AND " leaves WHERE ns_id='3' when ns_id is 3.
				strCondition += " AND ";
				strCondition = strCondition.Substring(0, strCondition.Length - 5);
			
				string queryString = "SELECT * FROM [notification_screens]" + strCondition;
        
				try
				{
					SqlEngine sqlEngine = new SqlEngine(connectionString);

					if (!sqlEngine.ReadData(queryString, out SqlDataReader dr))
						throw new Exception("Error in Get function");

					/// get notification_screens information
					if(dr.Read())
					{                    
						if (!Convert.IsDBNull(dr["ns_id"]))
						{
							this.ns_id = Convert.ToByte(dr["ns_id"].ToString());
						}
						else
							this.ns_id = 0;
						oldData.ns_id = ns_id;
						if ((!Convert.IsDBNull(dr["ns_name_ar"])))
						{
							this.ns_name_ar = Convert.ToString(dr["ns_name_ar"].ToString());
						}
						else
							this.ns_name_ar = null;
						oldData.ns_name_ar = ns_name_ar;
						if ((!Convert.IsDBNull(dr["ns_name_en"])))
						{
							this.ns_name_en = Convert.ToString(dr["ns_name_en"].ToString());
						}
						else
							this.ns_name_en = null;
						oldData.ns_name_en = ns_name_en;
						if ((!Convert.IsDBNull(dr["ns_status"])))
						{
							this.ns_status = Convert.ToByte(dr["ns_status"].ToString());
						}
						else
							this.ns_status = null;
						oldData.ns_status = ns_status;
						this.ResetChangesFlags();
					}
					else
					{
						dr.Close();
						throw new Exception("Record not found");
					}
                
					dr.Close();

					return true;
				}
				catch(Exception e)
				{				
					if (debugMode) MessageBox.Show(e.Message);
					if (debugExceptionsMode) throw e;
				}
   
				// Reached when the inner catch did not rethrow the error.
				return false;
			}
			catch(Exception e)
			{
				if (debugMode) MessageBox.Show(e.Message);
				if (debugExceptionsMode) throw e;
				return false;
			}
		}

		/// <summary>
		/// Works like GetRecord(string), but the condition comes from the current df_ns_id, and the
		/// new object is created with that id before the row overwrites it. No row gives true with
		/// null.
		/// </summary>
		public bool GetRecord(out ClsNotification_screens notification_screens)// gets the current notification_screens record matching the domain's current property values
		{
			string strCondition;
			strCondition = " WHERE ";
			strCondition += "ns_id='"+df_ns_id+"'";
			strCondition += " AND ";
			strCondition = strCondition.Substring(0, strCondition.Length - 5);

			notification_screens = new ClsNotification_screens(df_ns_id);
			string queryString = "SELECT * FROM [notification_screens]" + strCondition;    

			try
			{				
				SqlEngine sqlEngine = new SqlEngine(connectionString);

				if (!sqlEngine.ReadData(queryString, out SqlDataReader dr))
					throw new Exception("Error in Get function");

				/// get notification_screens information
				if(dr.Read())
				{                    
					if (!Convert.IsDBNull(dr["ns_id"]))
					{
						notification_screens.ns_id = Convert.ToByte(dr["ns_id"].ToString());
					}
					else
						notification_screens.ns_id = 0;
					notification_screens.oldData.ns_id = notification_screens.ns_id;
                    if ((!Convert.IsDBNull(dr["ns_name_ar"])))
					{
						notification_screens.ns_name_ar = Convert.ToString(dr["ns_name_ar"].ToString());
					}
					else
						notification_screens.ns_name_ar = null;
					notification_screens.oldData.ns_name_ar = notification_screens.ns_name_ar;
                    if ((!Convert.IsDBNull(dr["ns_name_en"])))
					{
						notification_screens.ns_name_en = Convert.ToString(dr["ns_name_en"].ToString());
					}
					else
						notification_screens.ns_name_en = null;
					notification_screens.oldData.ns_name_en = notification_screens.ns_name_en;
                    if ((!Convert.IsDBNull(dr["ns_status"])))
					{
						notification_screens.ns_status = Convert.ToByte(dr["ns_status"].ToString());
					}
					else
						notification_screens.ns_status = null;
					notification_screens.oldData.ns_status = notification_screens.ns_status;
					notification_screens.ResetChangesFlags();
				}
				else
					notification_screens = null;
                
				dr.Close();

				return true;
			}
			catch(Exception e)
			{				

				if (debugMode) MessageBox.Show(e.Message);
				if (debugExceptionsMode) throw e;
			}
			notification_screens = null;
			return false;

		}
	}
}
