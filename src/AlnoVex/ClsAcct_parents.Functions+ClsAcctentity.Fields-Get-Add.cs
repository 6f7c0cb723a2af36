using System;
using System.Data;
using System.Data.SqlClient;
using System.Collections;
using System.Net.NetworkInformation;
using System.Windows.Forms;
using GenericDBEngine;
namespace AlnoVex
{
	public static partial class ClsValdaren_db1
	{
		#region ClsAcct_parents
		public partial class ClsAcct_parents
		{
			#region Column Names
			public static partial class Column_Names
			{
				public static string ap_acc_type { get { return "ap_acc_type"; } }
			}
			#endregion

			private class OldData
			{
				public int ap_id = 0;
				public short ap_acc_id = 0;
				public short ap_parent_acc_id = 0;
				public byte?  ap_acc_type = null;

			}

			#region Functions
			public static class Functions
			{
				public static bool GetRecord(string condition,out ClsAcct_parents acct_parents)
				{
					acct_parents    = new ClsAcct_parents();

					string sqlQuery = "SELECT * FROM [acct_parents]";
					sqlQuery        = sqlQuery + " WHERE " + condition;

					SqlEngine sqlEngine;
					SqlDataReader dr;

					try
					{
						sqlEngine					= new SqlEngine(connectionString);

						if (!sqlEngine.ReadData(sqlQuery, out dr)) throw new Exception("Error in Get function");

						if (dr.Read())
						{
							// ap_id
							if(!Convert.IsDBNull(dr ["ap_id"])) 
								acct_parents.ap_id=  Convert.ToInt32(dr ["ap_id"].ToString());
							else acct_parents.ap_id =0;
							acct_parents.oldData.ap_id = acct_parents.ap_id;

							// ap_acc_id
							if(!Convert.IsDBNull(dr ["ap_acc_id"])) 
								acct_parents.ap_acc_id=  Convert.ToInt16(dr ["ap_acc_id"].ToString());
							else acct_parents.ap_acc_id =0;
							acct_parents.oldData.ap_acc_id = acct_parents.ap_acc_id;

							// ap_parent_acc_id
							if(!Convert.IsDBNull(dr ["ap_parent_acc_id"])) 
								acct_parents.ap_parent_acc_id=  Convert.ToInt16(dr ["ap_parent_acc_id"].ToString());
							else acct_parents.ap_parent_acc_id =0;
							acct_parents.oldData.ap_parent_acc_id = acct_parents.ap_parent_acc_id;

							// ap_acc_type
							if(!Convert.IsDBNull(dr ["ap_acc_type"])) 
								acct_parents.ap_acc_type=  Convert.ToByte(dr ["ap_acc_type"].ToString());
							else acct_parents.ap_acc_type =null;
							acct_parents.oldData.ap_acc_type = acct_parents.ap_acc_type;

							acct_parents.ResetChangesFlags();
						}
						else
						{
							acct_parents=null;
						}
						dr.Close();

						return true;
					}
					catch(Exception ex)
					{
						if (debugMode) MessageBox.Show(ex.Message);
						if (debugExceptionsMode) throw ex;
					}
					// if it gets to here then Get function went bad
					acct_parents=null;
					return false;
				}

				public static bool GetRecords(string condition,out ArrayList acct_parentsRecords)
				{
					acct_parentsRecords			= new ArrayList();

					ClsAcct_parents acct_parents;

					string sqlQuery = "SELECT * FROM [acct_parents]";
					sqlQuery        = sqlQuery + " WHERE " + condition;

					SqlDataReader dr;

					try
					{
						if (!sqlEngine.ReadData(sqlQuery, out dr)) throw new Exception("Error in Get function");

						while (dr.Read())
						{
							acct_parents			= new ClsAcct_parents();

							// ap_id
							if(!Convert.IsDBNull(dr ["ap_id"])) 
								acct_parents.ap_id=  Convert.ToInt32(dr ["ap_id"].ToString());
							else acct_parents.ap_id =0;
							acct_parents.oldData.ap_id = acct_parents.ap_id;

							// ap_acc_id
							if(!Convert.IsDBNull(dr ["ap_acc_id"])) 
								acct_parents.ap_acc_id=  Convert.ToInt16(dr ["ap_acc_id"].ToString());
							else acct_parents.ap_acc_id =0;
							acct_parents.oldData.ap_acc_id = acct_parents.ap_acc_id;

							// ap_parent_acc_id
							if(!Convert.IsDBNull(dr ["ap_parent_acc_id"])) 
								acct_parents.ap_parent_acc_id=  Convert.ToInt16(dr ["ap_parent_acc_id"].ToString());
							else acct_parents.ap_parent_acc_id =0;
							acct_parents.oldData.ap_parent_acc_id = acct_parents.ap_parent_acc_id;

							// ap_acc_type
							if(!Convert.IsDBNull(dr ["ap_acc_type"])) 
								acct_parents.ap_acc_type=  Convert.ToByte(dr ["ap_acc_type"].ToString());
							else acct_parents.ap_acc_type =null;
							acct_parents.oldData.ap_acc_type = acct_parents.ap_acc_type;

							acct_parents.ResetChangesFlags();

							acct_parentsRecords.Add(acct_parents);
						} // while end
						dr.Close();

						return true;
					}
					catch(Exception ex)
					{
						if (debugMode) MessageBox.Show(ex.Message);
						if (debugExceptionsMode) throw ex;
					}
					// if it gets to here then Get function went bad

					return false;
				}

				public static bool GetAll(out ArrayList acct_parentsRecords)
				{
					acct_parentsRecords			= new ArrayList();

					ClsAcct_parents acct_parents;

					string sqlQuery = "SELECT * FROM [acct_parents]";

					SqlDataReader dr;

					try
					{
						if (!sqlEngine.ReadData(sqlQuery, out dr)) throw new Exception("Error in Get function");

						while (dr.Read())
						{
							acct_parents			= new ClsAcct_parents();

							// ap_id
							if(!Convert.IsDBNull(dr ["ap_id"])) 
								acct_parents.ap_id=  Convert.ToInt32(dr ["ap_id"].ToString());
							else acct_parents.ap_id =0;
							acct_parents.oldData.ap_id = acct_parents.ap_id;

							// ap_acc_id
							if(!Convert.IsDBNull(dr ["ap_acc_id"])) 
								acct_parents.ap_acc_id=  Convert.ToInt16(dr ["ap_acc_id"].ToString());
							else acct_parents.ap_acc_id =0;
							acct_parents.oldData.ap_acc_id = acct_parents.ap_acc_id;

							// ap_parent_acc_id
							if(!Convert.IsDBNull(dr ["ap_parent_acc_id"])) 
								acct_parents.ap_parent_acc_id=  Convert.ToInt16(dr ["ap_parent_acc_id"].ToString());
							else acct_parents.ap_parent_acc_id =0;
							acct_parents.oldData.ap_parent_acc_id = acct_parents.ap_parent_acc_id;

							// ap_acc_type
							if(!Convert.IsDBNull(dr ["ap_acc_type"])) 
								acct_parents.ap_acc_type=  Convert.ToByte(dr ["ap_acc_type"].ToString());
							else acct_parents.ap_acc_type =null;
							acct_parents.oldData.ap_acc_type = acct_parents.ap_acc_type;

							acct_parents.ResetChangesFlags();

							acct_parentsRecords.Add(acct_parents);
						} // while end
						dr.Close();
						if(acct_parentsRecords.Count==0) acct_parents =null;
						return true;
					}
					catch(Exception ex)
					{
						if (debugMode) MessageBox.Show(ex.Message);
						if (debugExceptionsMode) throw ex;
					}
					// if it gets to here then Get function went bad

					return false;
				}
			}
			#endregion
		}
		#endregion

		#region ClsAcctentity
		public partial class ClsAcctentity
		{
			// variables :
			#region Attributes

			private long df_ae_id;
			private byte df_ae_type;
			private long df_ae_entity_id;
			private byte df_ae_isposted;

			#endregion

			#region relationships
			// holds the query string of all the different relationship checks 
			public System.Collections.ArrayList relationshipChecks		= new System.Collections.ArrayList();
			#endregion

			#region Miscellaneous

			private string basicQueryString											=  "SELECT * FROM [acctentity]";
			#endregion

			#region Update Flags

			private bool ae_id_changed = false;
			private bool ae_type_changed = false;
			private bool ae_entity_id_changed = false;
			private bool ae_isposted_changed = false;

			#endregion

			#region Audit Flags

			private bool audit_ae_id														= false;
			private bool audit_ae_type														= false;
			private bool audit_ae_entity_id													= false;
			private bool audit_ae_isposted													= false;
			private OldData oldData															= new OldData();
			#endregion

			#region OldData
			private class OldData
			{
				public long ae_id											= 0;
				public byte ae_type											= 0;
				public long ae_entity_id									= 0;
				public byte ae_isposted										= 0;
			}
			#endregion
			// constructors :
			public ClsAcctentity()
			{
			}
			public ClsAcctentity(long ae_id)
			{
				this.ae_id = ae_id;
			}

			// functions :
			#region DependanciesExist
			/// <summary>
			/// checks if there are any records that depend on this record, sometimes referred to as integrity check.
			/// </summary>
			/// <param name="dependancyExists">is set to true if a dependancy is found</param>
			/// <returns>true if the function went well, false otherwise</returns>
			public bool DependanciesExist(out bool dependancyExists)
			{
				dependancyExists = true;
				try
				{
					foreach(string dependCheckQuery in relationshipChecks)
					{
						if (!sqlEngine.DataExists(dependCheckQuery, out dependancyExists))
							return false;
						if (dependancyExists) return true;
					}
					return true;
				}
				catch (Exception ex)
				{
					if (debugMode) MessageBox.Show(ex.Message);
					if (debugExceptionsMode) throw ex;
					// if it gets to here then something has gone bad
				}
				return false;
			}

			#endregion

			#region ToString
			/// <summary>
			/// returns an informative string of the table name
			/// </summary>
			/// <returns></returns>
			public override string ToString()
			{
				return "acctentity";
			}
			#endregion

			// properties :

			#region BasicQueryString
			/// <summary>
			/// a basic sql query string
			/// </summary>
			public string BasicQueryString
			{
				get{ return this.basicQueryString; } 
				set{ this.basicQueryString=value; }
			}
			#endregion

			#region ae_id
			/// <summary>
			/// primary key, type long
			/// </summary>
			public long ae_id
			{
				get{ return this.df_ae_id; } 
				set
				{ 
					this.df_ae_id = value;
					oldData.ae_id = value;
					this.ae_id_changed=true; 
				}
			}
			#endregion
			#region ae_type
			/// <summary>
			/// type byte
			/// </summary>
			public byte ae_type
			{
				get{ return this.df_ae_type; } 
				set
				{ 
					this.df_ae_type = value;
					oldData.ae_type = value;
					this.ae_type_changed=true; 
				}
			}
			#endregion
			#region ae_entity_id
			/// <summary>
			/// type long
			/// </summary>
			public long ae_entity_id
			{
				get{ return this.df_ae_entity_id; } 
				set
				{ 
					this.df_ae_entity_id = value;
					oldData.ae_entity_id = value;
					this.ae_entity_id_changed=true; 
				}
			}
			#endregion
			#region ae_isposted
			/// <summary>
			/// type byte
			/// </summary>
			public byte ae_isposted
			{
				get{ return this.df_ae_isposted; } 
				set
				{ 
					this.df_ae_isposted = value;
					oldData.ae_isposted = value;
					this.ae_isposted_changed=true; 
				}
			}
			#endregion

			#region ResetChangesFlags
			/// <summary>
			/// Resets all the changes flags of the columns.
			/// </summary>
			public void ResetChangesFlags()
			{
				this.ae_id_changed = false;
				this.ae_type_changed = false;
				this.ae_entity_id_changed = false;
				this.ae_isposted_changed = false;
			}
			#endregion

			#region GetRecord

			#region GetRecord(SqlDataReader dr,out ClsAcctentity acctentity)
			/// <summary>
			/// reads the values from the dr, the data reader, and returns them in the instance of the acctentity class.
			/// </summary>
			/// <param name="dr">an SqlDataReader that might be generated by other function in any other class</param>
			/// <param name="acctentity">returns the requested record, null otherwise</param>
			/// <returns>true if the function went well, false otherwise</returns>
			public bool GetRecord(SqlDataReader dr,out ClsAcctentity acctentity)
			{
				acctentity = new ClsAcctentity();

				try
				{
					if (dr.Read())
					{
						// ae_id
						if(!Convert.IsDBNull(dr ["ae_id"])) 
							acctentity.ae_id=  Convert.ToInt64(dr ["ae_id"].ToString());
						else acctentity.ae_id =0;
						acctentity.oldData.ae_id = acctentity.ae_id;
						// ae_type
						if(!Convert.IsDBNull(dr ["ae_type"])) 
							acctentity.ae_type=  Convert.ToByte(dr ["ae_type"].ToString());
						else acctentity.ae_type =0;
						acctentity.oldData.ae_type = acctentity.ae_type;
						// ae_entity_id
						if(!Convert.IsDBNull(dr ["ae_entity_id"])) 
							acctentity.ae_entity_id=  Convert.ToInt64(dr ["ae_entity_id"].ToString());
						else acctentity.ae_entity_id =0;
						acctentity.oldData.ae_entity_id = acctentity.ae_entity_id;
						// ae_isposted
						if(!Convert.IsDBNull(dr ["ae_isposted"])) 
							acctentity.ae_isposted=  Convert.ToByte(dr ["ae_isposted"].ToString());
						else acctentity.ae_isposted =0;
						acctentity.oldData.ae_isposted = acctentity.ae_isposted;

						acctentity.ResetChangesFlags();
					}
					else
					{
						acctentity=null;
					}
					return true;
				}
				catch(Exception ex)
				{
					if (debugMode) MessageBox.Show(ex.Message);
					if (debugExceptionsMode) throw ex;
				}
				// if it gets to here then Get function went bad
				acctentity=null;
				return false;
			}
			#endregion

			#region GetRecord(string condition,out ClsAcctentity acctentity)
			/// <summary>
			/// executes a query that depends on the condition string, and returns the first record, if found, in the instance of the acctentity class.
			/// </summary>
			/// <param name="condition">the sql statement condition string la WHERE id='3'</param>
			/// <param name="acctentity">returns the requested record, null otherwise</param>
			/// <returns>true if the function went well, false otherwise</returns>
			public bool GetRecord(string condition,out ClsAcctentity acctentity)
			{
				string sqlQuery = "SELECT * FROM [acctentity]";
				sqlQuery        = sqlQuery + " WHERE " + condition;

				acctentity = new ClsAcctentity();

				SqlEngine sqlEngine;
				SqlDataReader dr;

				try
				{
					sqlEngine					= new SqlEngine(connectionString);

					if (!sqlEngine.ReadData(sqlQuery, out dr)) throw new Exception("Error in Get function");

					if (dr.Read())
					{
						// ae_id
						if(!Convert.IsDBNull(dr ["ae_id"])) 
							acctentity.ae_id=  Convert.ToInt64(dr ["ae_id"].ToString());
						else acctentity.ae_id =0;
						acctentity.oldData.ae_id = acctentity.ae_id;
						// ae_type
						if(!Convert.IsDBNull(dr ["ae_type"])) 
							acctentity.ae_type=  Convert.ToByte(dr ["ae_type"].ToString());
						else acctentity.ae_type =0;
						acctentity.oldData.ae_type = acctentity.ae_type;
						// ae_entity_id
						if(!Convert.IsDBNull(dr ["ae_entity_id"])) 
							acctentity.ae_entity_id=  Convert.ToInt64(dr ["ae_entity_id"].ToString());
						else acctentity.ae_entity_id =0;
						acctentity.oldData.ae_entity_id = acctentity.ae_entity_id;
						// ae_isposted
						if(!Convert.IsDBNull(dr ["ae_isposted"])) 
							acctentity.ae_isposted=  Convert.ToByte(dr ["ae_isposted"].ToString());
						else acctentity.ae_isposted =0;
						acctentity.oldData.ae_isposted = acctentity.ae_isposted;

						acctentity.ResetChangesFlags();
					}
					else
					{
						acctentity=null;
					}
					dr.Close();

					return true;
				}
				catch(Exception ex)
				{
					if (debugMode) MessageBox.Show(ex.Message);
					if (debugExceptionsMode) throw ex;
				}
				// if it gets to here then Get function went bad
				acctentity=null;
				return false;
			}
			#endregion

			#region GetRecord()
			/// <summary>
			/// returns the record corresponding to the current primary key(s) values
			/// </summary>
			/// <returns>true if the function went well, false otherwise</returns>
			public bool GetRecord()
			{
				string primaryKeyCheck; 
				string sqlQuery;
				try
				{
					#region primaryKeyCheck

					primaryKeyCheck     = " WHERE ";
					primaryKeyCheck     = primaryKeyCheck + "ae_id='" + df_ae_id.ToString() + "' AND ";
					// to remove the last and 

					primaryKeyCheck				= primaryKeyCheck.Substring(0,primaryKeyCheck.Length-5);

					#endregion
					sqlQuery		= "SELECT * FROM [acctentity]"+primaryKeyCheck;
						
					SqlEngine sqlEngine;
					SqlDataReader dr;

					try
					{
						sqlEngine					= new SqlEngine(connectionString);

						if (!sqlEngine.ReadData(sqlQuery, out dr))
							throw new Exception("Error in Get function");

						if (dr.Read())
						{
							// ae_id
							if(!Convert.IsDBNull(dr ["ae_id"])) 
								ae_id=  Convert.ToInt64(dr ["ae_id"].ToString());
							else ae_id =0;
							oldData.ae_id = ae_id;
							// ae_type
							if(!Convert.IsDBNull(dr ["ae_type"])) 
								ae_type=  Convert.ToByte(dr ["ae_type"].ToString());
							else ae_type =0;
							oldData.ae_type = ae_type;
							// ae_entity_id
							if(!Convert.IsDBNull(dr ["ae_entity_id"])) 
								ae_entity_id=  Convert.ToInt64(dr ["ae_entity_id"].ToString());
							else ae_entity_id =0;
							oldData.ae_entity_id = ae_entity_id;
							// ae_isposted
							if(!Convert.IsDBNull(dr ["ae_isposted"])) 
								ae_isposted=  Convert.ToByte(dr ["ae_isposted"].ToString());
							else ae_isposted =0;
							oldData.ae_isposted = ae_isposted;

							ResetChangesFlags();
						}
						else
						{
							dr.Close();
							throw new Exception("Record not found");
						}
						dr.Close();

						return true;
					}
					catch(Exception ex)
					{
						if (debugMode) MessageBox.Show(ex.Message);
						if (debugExceptionsMode) throw ex;
					}
					return false;
				}
				catch(Exception ex)
				{
					if (debugMode) MessageBox.Show(ex.Message);
					if (debugExceptionsMode) throw ex;
				}	
				// if it gets to here then Get function went bad
				return false;
			}
			#endregion

			#region GetRecord(out ClsAcctentity acctentity)
			/// <summary>
			/// returns the record corresponding to the current primary key(s) values in the instance of the acctentity class.
			/// </summary>
			/// <param name="acctentity">returns the requested record, null otherwise</param>
			/// <returns>true if the function went well, false otherwise</returns>
			public bool GetRecord(out ClsAcctentity acctentity)
			{
				string primaryKeyCheck;
				primaryKeyCheck     = " WHERE ";
				primaryKeyCheck     = primaryKeyCheck + "ae_id='" + df_ae_id.ToString() + "' AND ";
				// to remove the last and 
				primaryKeyCheck				= primaryKeyCheck.Substring(0,primaryKeyCheck.Length-5);

				acctentity		= new ClsAcctentity(df_ae_id);
				string sqlQuery	= "SELECT * FROM [acctentity]"+primaryKeyCheck;

				SqlEngine sqlEngine;
				SqlDataReader dr;

				try
				{
					sqlEngine					= new SqlEngine(connectionString);

					if (!sqlEngine.ReadData(sqlQuery, out dr)) throw new Exception("Error in Get function");

					if (dr.Read())
					{
						// ae_id
						if(!Convert.IsDBNull(dr ["ae_id"])) 
							acctentity.ae_id=  Convert.ToInt64(dr ["ae_id"].ToString());
						else acctentity.ae_id =0;
						acctentity.oldData.ae_id = acctentity.ae_id;
						// ae_type
						if(!Convert.IsDBNull(dr ["ae_type"])) 
							acctentity.ae_type=  Convert.ToByte(dr ["ae_type"].ToString());
						else acctentity.ae_type =0;
						acctentity.oldData.ae_type = acctentity.ae_type;
						// ae_entity_id
						if(!Convert.IsDBNull(dr ["ae_entity_id"])) 
							acctentity.ae_entity_id=  Convert.ToInt64(dr ["ae_entity_id"].ToString());
						else acctentity.ae_entity_id =0;
						acctentity.oldData.ae_entity_id = acctentity.ae_entity_id;
						// ae_isposted
						if(!Convert.IsDBNull(dr ["ae_isposted"])) 
							acctentity.ae_isposted=  Convert.ToByte(dr ["ae_isposted"].ToString());
						else acctentity.ae_isposted =0;
						acctentity.oldData.ae_isposted = acctentity.ae_isposted;

						acctentity.ResetChangesFlags();
					}
					else
					{
						acctentity=null;
					}
					dr.Close();

					return true;
				}
				catch(Exception ex)
				{
					if (debugMode) MessageBox.Show(ex.Message);
					if (debugExceptionsMode) throw ex;
				}
				// if it gets to here then Get function went bad
				acctentity=null;
				return false;
			}
			#endregion

			#endregion

			#region GetRecords
			/// <summary>
			/// executes a query that depends on the condition string, and returns all the records found in the instance of the acctentity class.
			/// </summary>
			/// <param name="condition">the sql statement condition string la WHERE id='3'</param>
			/// <param name="acctentityRecords">returns the requested records as an ArrayList, empty ArrayList otherwise</param>
			/// <returns>true if the function went well, false otherwise</returns>
			public bool GetRecords(string condition,out ArrayList acctentityRecords)
			{
				acctentityRecords	= new ArrayList();
				ClsAcctentity acctentity;

				string sqlQuery = "SELECT * FROM [acctentity]";
				sqlQuery        = sqlQuery + " WHERE " + condition;

				SqlDataReader dr;

				try
				{
					if (!sqlEngine.ReadData(sqlQuery, out dr)) throw new Exception("Error in Get function");

					while (dr.Read())
					{
						acctentity			= new ClsAcctentity();

						// ae_id
						if(!Convert.IsDBNull(dr ["ae_id"])) 
							acctentity.ae_id=  Convert.ToInt64(dr ["ae_id"].ToString());
						else acctentity.ae_id =0;
						acctentity.oldData.ae_id = acctentity.ae_id;
						// ae_type
						if(!Convert.IsDBNull(dr ["ae_type"])) 
							acctentity.ae_type=  Convert.ToByte(dr ["ae_type"].ToString());
						else acctentity.ae_type =0;
						acctentity.oldData.ae_type = acctentity.ae_type;
						// ae_entity_id
						if(!Convert.IsDBNull(dr ["ae_entity_id"])) 
							acctentity.ae_entity_id=  Convert.ToInt64(dr ["ae_entity_id"].ToString());
						else acctentity.ae_entity_id =0;
						acctentity.oldData.ae_entity_id = acctentity.ae_entity_id;
						// ae_isposted
						if(!Convert.IsDBNull(dr ["ae_isposted"])) 
							acctentity.ae_isposted=  Convert.ToByte(dr ["ae_isposted"].ToString());
						else acctentity.ae_isposted =0;
						acctentity.oldData.ae_isposted = acctentity.ae_isposted;

						acctentity.ResetChangesFlags();

						acctentityRecords.Add(acctentity);
					} // while end
					dr.Close();

					return true;
				}
				catch(Exception ex)
				{
					if (debugMode) MessageBox.Show(ex.Message);
					if (debugExceptionsMode) throw ex;
				}
				// if it gets to here then Get function went bad

				return false;
			}
			#endregion

			#region GetAll
			/// <summary>
			/// returns all the records of this instance of the ClsAcctentity class as an ArrayList of ClsAcctentity instances, not recommended to be used in abstract architecture
			/// </summary>
			/// <param name="acctentityRecords">returns all the records of this instance of the ClsAcctentity class as an ArrayList of ClsAcctentity instances, empty ArrayList otherwise</param>
			/// <returns>true if the function went well, false otherwise</returns>
			public bool GetAll(out ArrayList acctentityRecords)
			{
				acctentityRecords			= new ArrayList();
				ClsAcctentity acctentity;

				string sqlQuery = "SELECT * FROM [acctentity]";

				SqlDataReader dr;

				try
				{
					if (!sqlEngine.ReadData(sqlQuery, out dr)) throw new Exception("Error in Get function");

					while (dr.Read())
					{
						acctentity			= new ClsAcctentity();

						// ae_id
						if(!Convert.IsDBNull(dr ["ae_id"])) 
							acctentity.ae_id=  Convert.ToInt64(dr ["ae_id"].ToString());
						else acctentity.ae_id =0;
						acctentity.oldData.ae_id = acctentity.ae_id;
						// ae_type
						if(!Convert.IsDBNull(dr ["ae_type"])) 
							acctentity.ae_type=  Convert.ToByte(dr ["ae_type"].ToString());
						else acctentity.ae_type =0;
						acctentity.oldData.ae_type = acctentity.ae_type;
						// ae_entity_id
						if(!Convert.IsDBNull(dr ["ae_entity_id"])) 
							acctentity.ae_entity_id=  Convert.ToInt64(dr ["ae_entity_id"].ToString());
						else acctentity.ae_entity_id =0;
						acctentity.oldData.ae_entity_id = acctentity.ae_entity_id;
						// ae_isposted
						if(!Convert.IsDBNull(dr ["ae_isposted"])) 
							acctentity.ae_isposted=  Convert.ToByte(dr ["ae_isposted"].ToString());
						else acctentity.ae_isposted =0;
						acctentity.oldData.ae_isposted = acctentity.ae_isposted;

						acctentity.ResetChangesFlags();

						acctentityRecords.Add(acctentity);
					} // while end
					dr.Close();
					if(acctentityRecords.Count==0) acctentity = null;
					return true;
				}
				catch(Exception ex)
				{
					if (debugMode) MessageBox.Show(ex.Message);
					if (debugExceptionsMode) throw ex;
				}
				// if it gets to here then Get function went bad

				return false;
			}
			#endregion

			#region GetNext,GetPrevious

			#region GetNext(string colName,string cmpValue,out ClsAcctentity nextRecord)
			/// <summary>
			/// Get the next record when sorted by the colName parameter based on the cmpValue.
			/// </summary>
			/// <param name="colName">sort by this column name for this instance of the ClsAcctentity class</param>
			/// <param name="cmpValue">the condition value</param>
			/// <param name="nextRecord">next record</param>
			/// <returns>true if the function went well, false otherwise</returns>
			public bool GetNext(string colName,string cmpValue,out ClsAcctentity nextRecord) 
			{
				return GetRecord(colName+">'"+(cmpValue ?? "").Replace("'","''")+"' ORDER BY "+colName, out nextRecord);
			}

			#endregion

			#region GetNext(string colName,string cmpValue,string sqlCondition,out ClsAcctentity nextRecord)
			/// <summary>
			/// Get the next record when sorted by the colName parameter based on the cmpValue, and uses the sqlCondition sql condition as sql WHERE clause.
			/// </summary>
			/// <param name="colName">sort by this column name for this instance of the ClsAcctentity class</param>
			/// <param name="cmpValue">the condition value</param>
			/// <param name="sqlCondition">a condition to be added to the sql WHERE clause</param>
			/// <param name="nextRecord">next record</param>
			/// <returns>true if the function went well, false otherwise</returns>
			public bool GetNext(string colName,string cmpValue,string sqlCondition,out ClsAcctentity nextRecord) 
			{
				return GetRecord(colName+">'"+(cmpValue ?? "").Replace("'","''")+"' AND "+sqlCondition+" ORDER BY "+colName, out nextRecord);
			}
			#endregion

			#region GetPrevious(string colName,string cmpValue,out ClsAcctentity prevRecord)
			/// <summary>
			/// Get the previous record when sorted by the colName parameter based on the cmpValue
			/// </summary>
			/// <param name="colName">sort by this column name for this instance of the ClsAcctentity class</param>
			/// <param name="cmpValue">the condition value</param>
			/// <param name="prevRecord">the previous record</param>
			/// <returns>true if the function went well, false otherwise</returns>
			public bool GetPrevious(string colName,string cmpValue,out ClsAcctentity prevRecord) 
			{
				return GetRecord(colName+"<'"+(cmpValue ?? "").Replace("'","''")+"' ORDER BY "+colName+" DESC",out prevRecord);
			}
			#endregion

			#region GetPrevious(string colName,string cmpValue,string sqlCondition,out ClsAcctentity prevRecord)
			/// <summary>
			/// Get the previous record when sorted by the colName parameter based on the cmpValue, and uses the sqlCondition sql condition as sql WHERE clause.
			/// </summary>
			/// <param name="colName">sort by this column name for this instance of the ClsAcctentity class</param>
			/// <param name="cmpValue">the condition value</param>
			/// <param name="sqlCondition">a condition to be added to the sql WHERE clause</param>
			/// <param name="prevRecord">the previous record</param>
			/// <returns>true if the function went well, false otherwise</returns>
			public bool GetPrevious(string colName,string cmpValue,string sqlCondition,out ClsAcctentity prevRecord) 
			{
				return GetRecord(colName+"<'"+(cmpValue ?? "").Replace("'","''")+"' AND "+sqlCondition+" ORDER BY "+colName+" DESC",out prevRecord);
			}
			#endregion
			
			#endregion

			#region GetFirst

			#region GetFirst(string colName,out ClsAcctentity firstRecord)
			/// <summary>
			/// gets the first record when sorted by the colName parameter
			/// </summary>
			/// <param name="colName">sort by this column name for this instance of the ClsAcctentity class</param>
			/// <param name="firstRecord">first record</param>
			/// <returns>true if the function went well, false otherwise</returns>
			public bool GetFirst(string colName,out ClsAcctentity firstRecord) 
			{
				firstRecord = null;
				SqlDataReader dr;
				if (!sqlEngine.ReadData("SELECT * FROM [acctentity] ORDER BY "+colName,out dr))
				{
					return false;
				}
				else
				{
					if (!GetRecord(dr,out firstRecord)) 
						throw new Exception("Error in Get function");

					dr.Close();
					return true;
				}
			}
			#endregion

			#region GetFirst(string colName,string sqlCondition,out ClsAcctentity firstRecord)
			/// <summary>
			/// gets the first record when sorted by the colName parameter, and uses the sqlCondition sql condition as sql WHERE clause.
			/// </summary>
			/// <param name="colName">sort by this column name for this instance of the ClsAcctentity class</param>
			/// <param name="sqlCondition">a condition to be added to the sql WHERE clause</param>
			/// <param name="firstRecord">first record</param>
			/// <returns>true if the function went well, false otherwise</returns>
			public bool GetFirst(string colName,string sqlCondition,out ClsAcctentity firstRecord)
			{
				firstRecord = null;
				SqlDataReader dr;
				if (!sqlEngine.ReadData("SELECT * FROM [acctentity] WHERE "+ sqlCondition +" ORDER BY "+colName,out dr))
				{
					return false;
				}
				else
				{
					if (!GetRecord(dr,out firstRecord)) 
						throw new Exception("Error in Get function");

					dr.Close();
					return true;
				}
			}
			#endregion
			
			#endregion

			#region GetLast

			#region GetLast(string colName,out ClsAcctentity lastRecord)
			/// <summary>
			/// gets the last record when sorted by the colName parameter
			/// </summary>
			/// <param name="colName">sort by this column name for this instance of the ClsAcctentity class</param>
			/// <param name="lastRecord">last record</param>
			/// <returns>true if the function went well, false otherwise</returns>
			public bool GetLast(string colName,out ClsAcctentity lastRecord)
			{
				lastRecord = null;
				SqlDataReader dr;
				if (!sqlEngine.ReadData("SELECT * FROM [acctentity] ORDER BY "+colName+" DESC",out dr))
				{
					return false;
				}
				else
				{
					if (!GetRecord(dr,out lastRecord)) 
						throw new Exception("Error in Get function");

					dr.Close();
					return true;
				}
			}
			#endregion

			#region GetLast(string colName,string sqlCondition,out ClsAcctentity lastRecord)
			/// <summary>
			/// gets the last record when sorted by the colName parameter, and uses the sqlCondition sql condition as sql WHERE clause.
			/// </summary>
			/// <param name="colName">sort by this column name for this instance of the ClsAcctentity class</param>
			/// <param name="sqlCondition">a condition to be added to the sql WHERE clause</param>
			/// <param name="lastRecord">last record</param>
			/// <returns>true if the function went well, false otherwise</returns>
			public bool GetLast(string colName,string sqlCondition,out ClsAcctentity lastRecord)
			{
				lastRecord = null;
				SqlDataReader dr;
				if (!sqlEngine.ReadData("SELECT * FROM [acctentity] WHERE "+ sqlCondition +" ORDER BY "+colName+" DESC",out dr))
				{
					return false;
				}
				else
				{
					if (!GetRecord(dr,out lastRecord)) 
						throw new Exception("Error in Get function");

					dr.Close();
					return true;
				}
			}
			#endregion

			#endregion

			#region Add
			/// <summary>
			/// Inserts a new row in tbe database with the attributes' values of this instance of the ClsAcctentity class.
			/// </summary>
			/// <returns>true if insertion was successful, otherwise false</returns>
			public bool Add() 
			{
				string sqlStatement;
				string valuesString = "";
				string columnsString = "";
				#region Audit Objects

				ClsAudit_actions action;
				ClsAudit_logs auditLog;
				System.Collections.ArrayList auditArray = new System.Collections.ArrayList();

				#endregion
				#region Sqlparameters Objects
				System.Collections.ArrayList sqlParameters = new System.Collections.ArrayList();
				#endregion
				try
				{
					# region Compound the SQL Statement, Sqlparameters and audit array

					# region ae_id
					if(ae_id_changed)
					{
						columnsString += "ae_id,";

						valuesString += "N'" + ae_id + "',";
						


						#region Audit
						if(ae_id_changed)
						{
							if(audit)
							{
								if(audit_acctentity)
								{
									if(audit_ae_id) 
									{
										action		= new ClsAudit_actions();
										action.GetRecord("act_table_name='acctentity' AND act_column_name='ae_id'", out action);

										auditLog							= new ClsAudit_logs();
										auditLog.log_act_key				= action.act_key;
										auditLog.log_act_type				= ClsAudit_actions.Action_Types.Insert;
										auditLog.log_new_value				= ae_id.ToString();
										auditLog.log_user_id				= auditUserId;
										auditLog.log_time					= DateTime.Now;
										auditArray.Add(auditLog);
									}
								}
							}
						}
						#endregion
					}
					# endregion
					# region ae_type
					if(ae_type_changed)
					{
						columnsString += "ae_type,";

						valuesString += "N'" + ae_type + "',";
						


						#region Audit
						if(ae_type_changed)
						{
							if(audit)
							{
								if(audit_acctentity)
								{
									if(audit_ae_type) 
									{
										action		= new ClsAudit_actions();
										action.GetRecord("act_table_name='acctentity' AND act_column_name='ae_type'", out action);

										auditLog							= new ClsAudit_logs();
										auditLog.log_act_key				= action.act_key;
										auditLog.log_act_type				= ClsAudit_actions.Action_Types.Insert;
										auditLog.log_new_value				= ae_type.ToString();
										auditLog.log_user_id				= auditUserId;
										auditLog.log_time					= DateTime.Now;
										auditArray.Add(auditLog);
									}
								}
							}
						}
						#endregion
					}
					# endregion
					# region ae_entity_id
					if(ae_entity_id_changed)
					{
						columnsString += "ae_entity_id,";

						valuesString += "N'" + ae_entity_id + "',";
						


						#region Audit
						if(ae_entity_id_changed)
						{
							if(audit)
							{
								if(audit_acctentity)
								{
									if(audit_ae_entity_id) 
									{
										action		= new ClsAudit_actions();
										action.GetRecord("act_table_name='acctentity' AND act_column_name='ae_entity_id'", out action);

										auditLog							= new ClsAudit_logs();
										auditLog.log_act_key				= action.act_key;
										auditLog.log_act_type				= ClsAudit_actions.Action_Types.Insert;
										auditLog.log_new_value				= ae_entity_id.ToString();
										auditLog.log_user_id				= auditUserId;
										auditLog.log_time					= DateTime.Now;
										auditArray.Add(auditLog);
									}
								}
							}
						}
						#endregion
					}
					# endregion
					# region ae_isposted
					if(ae_isposted_changed)
					{
						columnsString += "ae_isposted,";

						valuesString += "N'" + ae_isposted + "',";
						


						#region Audit
						if(ae_isposted_changed)
						{
							if(audit)
							{
								if(audit_acctentity)
								{
									if(audit_ae_isposted) 
									{
										action		= new ClsAudit_actions();
										action.GetRecord("act_table_name='acctentity' AND act_column_name='ae_isposted'", out action);

										auditLog							= new ClsAudit_logs();
										auditLog.log_act_key				= action.act_key;
										auditLog.log_act_type				= ClsAudit_actions.Action_Types.Insert;
										auditLog.log_new_value				= ae_isposted.ToString();
										auditLog.log_user_id				= auditUserId;
										auditLog.log_time					= DateTime.Now;
										auditArray.Add(auditLog);
									}
								}
							}
						}
						#endregion
					}
					# endregion

					#endregion
			
					
						
					if(columnsString=="") return true;
					columnsString		= columnsString.Substring(0,columnsString.Length-1);
					valuesString		= valuesString.Substring(0,valuesString.Length-1);
			
					sqlStatement		= "INSERT INTO [acctentity] (" + columnsString + ") VALUES (" + valuesString + ")";
					// execute the sql statement.
					if(sqlParameters.Count==0)
					{
						if (!sqlEngine.NonQueryCommand(sqlStatement))
							throw new Exception("Error in Add function, can not execute sql statement");
					}
					else
					{
						if (!sqlEngine.NonQueryCommand(sqlStatement, sqlParameters))
							throw new Exception("Error in Add function, can not execute sql statement");
					}

					oldData.ae_id = this.ae_id;
					oldData.ae_type = this.ae_type;
					oldData.ae_entity_id = this.ae_entity_id;
					oldData.ae_isposted = this.ae_isposted;
					ResetChangesFlags();
					if(ClsValdaren_db1.replicationActive)
					if(replicationActive)
						if(sqlParameters.Count==0)
							Replicate(sqlStatement);
						else
							Replicate(sqlStatement,sqlParameters);

					foreach(ClsAudit_logs al in auditArray)
					{
						Application.DoEvents();
						al.log_rec_id=df_ae_id;
						al.Add();
					}

					return true;
				}
				catch(Exception ex)
				{
					if (debugMode) MessageBox.Show(ex.Message);
					if (debugExceptionsMode) throw ex;
				}
				return false;
			}
			#endregion
		}
		#endregion

	}
	
}
