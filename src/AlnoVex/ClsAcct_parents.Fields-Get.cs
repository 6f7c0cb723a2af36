using System;
using System.Windows.Forms;
using System.Data;
using System.Data.SqlClient;
using System.Collections;
using GenericDBEngine;

namespace AlnoVex
{
	public static partial class ClsValdaren_db1
	{
		/// <summary>
		/// This class manipulates acct_parents DB objects.
		/// </summary>
		public partial class ClsAcct_parents
		{
			#region Class fields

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

			/// <remarks>Nullable: NOT NULL  Identity: 1   PK: 1
			///  127.0.0.1\SQLEXPRESS/4.0.0.0</remarks>
			public int ap_id
			{
				get
				{
					return (df_ap_id);
				}
				set
				{
					df_ap_id = value;
					oldData.ap_id = value;
					ap_id_changed = true;
				}
			}
			/// <remarks>Nullable: NOT NULL   PK: 3
			///  127.0.0.1\SQLEXPRESS/4.0.0.0</remarks>
			public System.Int16 ap_acc_id
			{
				get
				{
					return (df_ap_acc_id);
				}
				set
				{
					df_ap_acc_id = value;
					oldData.ap_acc_id = value;
					ap_acc_id_changed = true;
				}
			}
			/// <remarks>Nullable: NOT NULL   PK: 4
			///  127.0.0.1\SQLEXPRESS/4.0.0.0</remarks>
			public System.Int16 ap_parent_acc_id
			{
				get
				{
					return (df_ap_parent_acc_id);
				}
				set
				{
					df_ap_parent_acc_id = value;
					oldData.ap_parent_acc_id = value;
					ap_parent_acc_id_changed = true;
				}
			}
			/// <remarks>Nullable: NULL   
			///  127.0.0.1\SQLEXPRESS/4.0.0.0</remarks>
            public System.Byte? ap_acc_type
			{
				get
				{
					return (df_ap_acc_type);
				}
				set
				{
                    System.Byte? old = this.oldData.ap_acc_type;
                    if (old != value)
                    {
                        df_ap_acc_type = value;
                        oldData.ap_acc_type = value;
                        ap_acc_type_changed = true;

					}
				}
			}

			private int df_ap_id;
			private System.Int16 df_ap_acc_id;
			private System.Int16 df_ap_parent_acc_id;
			private System.Byte? df_ap_acc_type;

			private string basicQueryString = @"SELECT * FROM [acct_parents]";
			public ArrayList relationshipChecks = new ArrayList();

			#endregion


			#region Ctors

			public ClsAcct_parents()
			{
			}

			public ClsAcct_parents(int ap_id)
			{
				this.ap_id = ap_id;
			}

			#endregion


			/// <summary>
			///  This method checks dependencies to other tables
			/// </summary>
			/// <param name="dependancyExists">True if dependance exists</param>
			/// <returns>Returns false if error occurs, true otherwise</returns>
			public bool DependanciesExist(out bool dependancyExists)
			{
				dependancyExists = true;

				try
				{
					foreach (string sqlCheck in relationshipChecks)
					{
						if (!ClsValdaren_db1.sqlEngine.DataExists(sqlCheck, out dependancyExists))
							return (false);
						if (dependancyExists)
							return true;
					} // foreach (string sqlCheck...
					return true;
				} // try
				catch (Exception e)
				{
					if (debugMode)
						MessageBox.Show(e.Message);

					if (debugExceptionsMode)
						throw e;
				} // catch...

				return (false);
			} // DependanciesExist()


			/// <summary>
			///  Retrieves table's name
			/// </summary>
			/// <returns>table's name</returns>
			public override string ToString()
			{
				return ("acct_parents");
			} // ToString()

			private bool ap_id_changed = false;
			private bool ap_acc_id_changed = false;
			private bool ap_parent_acc_id_changed = false;
			private bool ap_acc_type_changed = false;

			private bool audit_ap_id = false;
			private bool audit_ap_acc_id = false;
			private bool audit_ap_parent_acc_id = false;
			private bool audit_ap_acc_type = false;


			/// <summary>
			/// Resets all clsAcct_parents' properties change flags
			/// </summary>
			public void ResetChangesFlags()
			{
				ap_id_changed = false;
				ap_acc_id_changed = false;
				ap_parent_acc_id_changed = false;
				ap_acc_type_changed = false;
			} // ResetChangesFlags()


			/// <summary>
			///  This method reads a sql data reader and fills the object with values
			/// </summary>
			/// <param name="dr">Data reader</param>
			/// <param name="acct_parents">object to fill with the data reader's values</param> 
			/// <returns>Returns true if read is successful, false otherwise</returns>
			public bool GetRecord(SqlDataReader dr, out ClsValdaren_db1.ClsAcct_parents acct_parents)
			{
				// We create the object we are going to return
				acct_parents = new ClsAcct_parents();

				try
				{
					if (dr.Read())
					{
						if (!Convert.IsDBNull(dr["ap_id"]))
							acct_parents.ap_id = Convert.ToInt32(dr["ap_id"].ToString());
						else
							acct_parents.ap_id = 0;
						acct_parents.oldData.ap_id = acct_parents.ap_id;

						if (!Convert.IsDBNull(dr["ap_acc_id"]))
							acct_parents.ap_acc_id = Convert.ToInt16(dr["ap_acc_id"].ToString());
						else
							acct_parents.ap_acc_id = 0;
						acct_parents.oldData.ap_acc_id = acct_parents.ap_acc_id;

						if (!Convert.IsDBNull(dr["ap_parent_acc_id"]))
							acct_parents.ap_parent_acc_id = Convert.ToInt16(dr["ap_parent_acc_id"].ToString());
						else
							acct_parents.ap_parent_acc_id = 0;
						acct_parents.oldData.ap_parent_acc_id = acct_parents.ap_parent_acc_id;

						if (!Convert.IsDBNull(dr["ap_acc_type"]))
							acct_parents.ap_acc_type = Convert.ToByte(dr["ap_acc_type"].ToString());
						else
							acct_parents.ap_acc_type = (System.Byte?)null;
						acct_parents.oldData.ap_acc_type = acct_parents.ap_acc_type;


						acct_parents.ResetChangesFlags();
					}
					else
						// We did not succeed to read the record from the db
						acct_parents = null;

					return (true);
				} // try
				catch (Exception e)
				{
					if (debugMode)
						MessageBox.Show(e.Message);

					if (debugExceptionsMode)
						throw e;
				} // catch...

				acct_parents = null;
				return (false);
			} // GetRecord()


			/// <summary>
			///  This function reads a record from the database
			/// </summary>
			/// <param name="condition">SQL condition string</param>
			/// <param name="acct_parents">object to fill with the data from the database</param>
			/// <returns>Returns true of read is successful, false otherwise</returns>
			public bool GetRecord(string condition, out ClsValdaren_db1.ClsAcct_parents acct_parents)
			{
				// We create the string that retrieves the record from the database
				string strInstSql = @"SELECT * FROM [acct_parents]";

				strInstSql = strInstSql + " WHERE " + condition;

				// We create the object we are going to return
				acct_parents = new ClsAcct_parents();

				try
				{
					// Read from database
					GenericDBEngine.SqlEngine sqlEngin = new GenericDBEngine.SqlEngine(connectionString);
					SqlDataReader dr;

					if (!sqlEngin.ReadData(strInstSql, out dr))
						throw new System.Exception("Error in Get function");

					if (dr.Read())
					{
						// We check each db property. If it's not null we save it to the local variable. Else, we save null to the local variable
						if (!Convert.IsDBNull(dr["ap_id"]))
							acct_parents.ap_id = Convert.ToInt32(dr["ap_id"].ToString());
						else
							acct_parents.ap_id = 0;
						acct_parents.oldData.ap_id = acct_parents.ap_id;

						if (!Convert.IsDBNull(dr["ap_acc_id"]))
							acct_parents.ap_acc_id = Convert.ToInt16(dr["ap_acc_id"].ToString());
						else
							acct_parents.ap_acc_id = 0;
						acct_parents.oldData.ap_acc_id = acct_parents.ap_acc_id;

						if (!Convert.IsDBNull(dr["ap_parent_acc_id"]))
							acct_parents.ap_parent_acc_id = Convert.ToInt16(dr["ap_parent_acc_id"].ToString());
						else
							acct_parents.ap_parent_acc_id = 0;
						acct_parents.oldData.ap_parent_acc_id = acct_parents.ap_parent_acc_id;

						if (!Convert.IsDBNull(dr["ap_acc_type"]))
							acct_parents.ap_acc_type = Convert.ToByte(dr["ap_acc_type"].ToString());
						else
							acct_parents.ap_acc_type = (System.Byte?)null;
						acct_parents.oldData.ap_acc_type = acct_parents.ap_acc_type;


						acct_parents.ResetChangesFlags();
					}
					else
						// We did not succeed to read the record from the db
						// so we nulfiy the object
						acct_parents = null;


					dr.Close();

					return (true);
				} // try
				catch (Exception e)
				{
					if (debugMode)
						MessageBox.Show(e.Message);

					if (debugExceptionsMode)
						throw e;
				} // catch...

				acct_parents = null;
				return (false);
			} // GetRecord()


			/// <summary>
			///  This function reads a record from the DB. The PKs are taken from the object's properties
			/// </summary>
			/// <returns>Returns true of read is successful, false otherwise</returns>
			public bool GetRecord()
			{
				try
				{
					// We want to load this object's information from the db according to the pks

					// Set the condition according to the primary key
					string strInstCondition = " WHERE ";
					strInstCondition = strInstCondition + "ap_id='" + df_ap_id.ToString() + "' AND ";
					strInstCondition = strInstCondition.Substring(0, strInstCondition.Length - 5);


					// We create the string that retrieves the record from the database
					string strInstSql = @"SELECT * FROM [acct_parents]" + strInstCondition;

					try
					{
						// Read from database
						GenericDBEngine.SqlEngine sqlEngin = new GenericDBEngine.SqlEngine(connectionString);
						SqlDataReader dr;

						if (!sqlEngin.ReadData(strInstSql, out dr))
							throw new System.Exception("Error in Get function");

						if (dr.Read())
						{
							// We check each db property. If it's not null we save it to the local variable. Else, we save null to the local variable
							if (!Convert.IsDBNull(dr["ap_id"]))
								ap_id = Convert.ToInt32(dr["ap_id"].ToString());
							else
								ap_id = 0;
							oldData.ap_id = ap_id;

							if (!Convert.IsDBNull(dr["ap_acc_id"]))
								ap_acc_id = Convert.ToInt16(dr["ap_acc_id"].ToString());
							else
								ap_acc_id = 0;
							oldData.ap_acc_id = ap_acc_id;

							if (!Convert.IsDBNull(dr["ap_parent_acc_id"]))
								ap_parent_acc_id = Convert.ToInt16(dr["ap_parent_acc_id"].ToString());
							else
								ap_parent_acc_id = 0;
							oldData.ap_parent_acc_id = ap_parent_acc_id;

							if (!Convert.IsDBNull(dr["ap_acc_type"]))
								ap_acc_type = Convert.ToByte(dr["ap_acc_type"].ToString());
							else
								ap_acc_type = (System.Byte?)null;
							oldData.ap_acc_type = ap_acc_type;


							ResetChangesFlags();
						}
						else
						{
							// We did not succeed to read the record from the db
							dr.Close();
							throw new System.Exception("Record not found");
						}

						dr.Close();

						return (true);
					}
					catch (Exception e)
					{
						if (debugMode)
							MessageBox.Show(e.Message);

						if (debugExceptionsMode)
							throw e;
					}

					return (false);
				}
				catch (Exception ex)
				{
					if (debugMode)
						MessageBox.Show(ex.Message);

					if (debugExceptionsMode)
						throw ex;
				}

				return (false);
			} // GetRecord()


			/// <summary>
			///  This function reads a record from the DB
			/// </summary>
			/// <param name="acct_parents">object to fill with the date from the database</param>
			/// <returns>Returns true of read is successful, false otherwise</returns>
			public bool GetRecord(out ClsValdaren_db1.ClsAcct_parents acct_parents)
			{
				// We want to load this object's information from the db according to the pks
				// the condition is according to all the primary members
				string strInstCondition = " WHERE ";
				strInstCondition = strInstCondition + "ap_id='" + df_ap_id.ToString() + "' AND ";
				strInstCondition = strInstCondition.Substring(0, strInstCondition.Length - 5);


				acct_parents = new ClsValdaren_db1.ClsAcct_parents(this.df_ap_id);

				string strInstSql = @"SELECT * FROM [acct_parents]" + strInstCondition;

				try
				{
					// Read from database
					GenericDBEngine.SqlEngine sqlEngin = new GenericDBEngine.SqlEngine(connectionString);
					SqlDataReader dr;

					if (!sqlEngin.ReadData(strInstSql, out dr))
						throw new System.Exception("Error in Get function");

					if (dr.Read())
					{
						// We check each db property. If it's not null we save it to the local variable. Else, we save null to the local variable
						if (!Convert.IsDBNull(dr["ap_id"]))
							acct_parents.ap_id = Convert.ToInt32(dr["ap_id"].ToString());
						else
							acct_parents.ap_id = 0;

						acct_parents.oldData.ap_id = acct_parents.ap_id;
						if (!Convert.IsDBNull(dr["ap_acc_id"]))
							acct_parents.ap_acc_id = Convert.ToInt16(dr["ap_acc_id"].ToString());
						else
							acct_parents.ap_acc_id = 0;

						acct_parents.oldData.ap_acc_id = acct_parents.ap_acc_id;
						if (!Convert.IsDBNull(dr["ap_parent_acc_id"]))
							acct_parents.ap_parent_acc_id = Convert.ToInt16(dr["ap_parent_acc_id"].ToString());
						else
							acct_parents.ap_parent_acc_id = 0;

						acct_parents.oldData.ap_parent_acc_id = acct_parents.ap_parent_acc_id;
						if (!Convert.IsDBNull(dr["ap_acc_type"]))
							acct_parents.ap_acc_type = Convert.ToByte(dr["ap_acc_type"].ToString());
						else
							acct_parents.ap_acc_type = (System.Byte?)null;

						acct_parents.oldData.ap_acc_type = acct_parents.ap_acc_type;


						acct_parents.ResetChangesFlags();
					}
					else
						// We did not succeed to read the record from the db
						// so we nulfiy the object
						acct_parents = null;


					dr.Close();

					return (true);
				}
				catch (Exception e)
				{
					if (debugMode)
						MessageBox.Show(e.Message);

					if (debugExceptionsMode)
						throw e;
				}

				acct_parents = null;
				return (false);
			} // GetRecord()


			/// <summary>
			///  This function fills an ArrayList with values from the database that match the passed condition
			/// </summary>
			/// <param name="condition">SQL condition string</param>
			/// <param name="acct_parentsRecords">object to fill with the date from the database</param>
			/// <returns>Returns true of read is successful, false otherwise</returns>
			public bool GetRecords(string condition, out ArrayList acct_parentsRecords)
			{
				ClsValdaren_db1.ClsAcct_parents acct_parents;

				acct_parentsRecords = new ArrayList();

				string strInstSql = @"SELECT * FROM [acct_parents]";


				// We have to add the operand type
				strInstSql = strInstSql + " WHERE " + condition;


				//
				// For each record that complies with the condition - add to arrayList
				//

				try
				{
					SqlDataReader dr;

					if (!sqlEngine.ReadData(strInstSql, out dr))
						throw new System.Exception("Error in Get function");

					while (dr.Read())
					// we read all the records that match the condition
					{
						acct_parents = new ClsValdaren_db1.ClsAcct_parents();

						if (!Convert.IsDBNull(dr["ap_id"]))
							acct_parents.ap_id = Convert.ToInt32(dr["ap_id"].ToString());
						else
							acct_parents.ap_id = 0;

						acct_parents.oldData.ap_id = acct_parents.ap_id;
						if (!Convert.IsDBNull(dr["ap_acc_id"]))
							acct_parents.ap_acc_id = Convert.ToInt16(dr["ap_acc_id"].ToString());
						else
							acct_parents.ap_acc_id = 0;

						acct_parents.oldData.ap_acc_id = acct_parents.ap_acc_id;
						if (!Convert.IsDBNull(dr["ap_parent_acc_id"]))
							acct_parents.ap_parent_acc_id = Convert.ToInt16(dr["ap_parent_acc_id"].ToString());
						else
							acct_parents.ap_parent_acc_id = 0;

						acct_parents.oldData.ap_parent_acc_id = acct_parents.ap_parent_acc_id;
						if (!Convert.IsDBNull(dr["ap_acc_type"]))
							acct_parents.ap_acc_type = Convert.ToByte(dr["ap_acc_type"].ToString());
						else
							acct_parents.ap_acc_type = (System.Byte?)null;

						acct_parents.oldData.ap_acc_type = acct_parents.ap_acc_type;


						acct_parents.ResetChangesFlags();

						acct_parentsRecords.Add(acct_parents);

					} // while ()


					dr.Close();

					return (true);

				} // try
				catch (Exception e)
				{
					if (debugMode)
						MessageBox.Show(e.Message);

					if (debugExceptionsMode)
						throw e;
				} // catch ...

				return (false);
			} // GetRecords()


			/// <summary>
			///  This function fills an ArrayList with all the values from the database
			/// </summary>
			/// <param name="acct_parentsRecords">object to fill with the date from the database</param>
			/// <returns>Returns true of read is successful, false otherwise</returns>
			public bool GetAll(out ArrayList acct_parentsRecords)
			{
				ClsValdaren_db1.ClsAcct_parents acct_parents;

				acct_parentsRecords = new ArrayList();

				string strInstSql = @"SELECT * FROM [acct_parents]";


				//
				// For each record - add to arrayList
				//

				try
				{
					SqlDataReader dr;

					if (!sqlEngine.ReadData(strInstSql, out dr))
						throw new System.Exception("Error in Get function");

					while (dr.Read())
					// we read all the records
					{
						acct_parents = new ClsValdaren_db1.ClsAcct_parents();

						if (!Convert.IsDBNull(dr["ap_id"]))
							acct_parents.ap_id = Convert.ToInt32(dr["ap_id"].ToString());
						else
							acct_parents.ap_id = 0;

						acct_parents.oldData.ap_id = acct_parents.ap_id;
						if (!Convert.IsDBNull(dr["ap_acc_id"]))
							acct_parents.ap_acc_id = Convert.ToInt16(dr["ap_acc_id"].ToString());
						else
							acct_parents.ap_acc_id = 0;

						acct_parents.oldData.ap_acc_id = acct_parents.ap_acc_id;
						if (!Convert.IsDBNull(dr["ap_parent_acc_id"]))
							acct_parents.ap_parent_acc_id = Convert.ToInt16(dr["ap_parent_acc_id"].ToString());
						else
							acct_parents.ap_parent_acc_id = 0;

						acct_parents.oldData.ap_parent_acc_id = acct_parents.ap_parent_acc_id;
						if (!Convert.IsDBNull(dr["ap_acc_type"]))
							acct_parents.ap_acc_type = Convert.ToByte(dr["ap_acc_type"].ToString());
						else
							acct_parents.ap_acc_type = (System.Byte?)null;

						acct_parents.oldData.ap_acc_type = acct_parents.ap_acc_type;


						acct_parents.ResetChangesFlags();

						acct_parentsRecords.Add(acct_parents);

					} // while ()


					dr.Close();

					if (acct_parentsRecords.Count == 0)
						acct_parents = (ClsAcct_parents)null;

					return (true);

				} // try
				catch (Exception e)
				{
					if (debugMode)
						MessageBox.Show(e.Message);

					if (debugExceptionsMode)
						throw e;
				} // catch ...

				return (false);
			} // GetAll()


			/// <summary>
			///  This function gets a record from the database the is of higher order than the passed object value according to the key scheme
			/// </summary>
			/// <param name="colName">Name of column according to which the order should be done</param>
			/// <param name="cmpValue">The key to search for the next value of</param>
			/// <param name="nextRecord">The object to fill with the database values</param>
			/// <returns>Returns true of read is successful, false otherwise</returns>
			public bool GetNext(string colName, string cmpValue,  out ClsValdaren_db1.ClsAcct_parents nextRecord)
			{
				return (GetRecord(colName + ">'" + EscapeLiteral(cmpValue) + "' ORDER BY " + colName, out nextRecord));
			} // GetNext


			/// <summary>
			///  Doubles single quotes so the value can be placed inside a SQL string literal
			/// </summary>
			private static string EscapeLiteral(string value)
			{
				return (value == null ? string.Empty : value.Replace("'", "''"));
			} // EscapeLiteral


			/// <summary>
			///  This function gets a record from the database the is of higher order than the passed object value according to the key scheme
			/// </summary>
			/// <param name="colName">Name of column according to which the order should be done</param>
			/// <param name="cmpValue">The key to search for the next value of</param>
			/// <param name="sqlCondition">Additional SQL condition</param>
			/// <param name="nextRecord">The object to fill with the database values</param>
			/// <returns>Returns true of read is successful, false otherwise</returns>
			public bool GetNext(string colName, string cmpValue, string sqlCondition, out ClsValdaren_db1.ClsAcct_parents nextRecord)
			{
				return (GetRecord(colName + ">'" + EscapeLiteral(cmpValue) + "' AND " + sqlCondition + " ORDER BY " + colName, out nextRecord));
			} // GetNext


			/// <summary>
			///  This function gets a record from the database the is of lower order than the passed object value according to the key scheme
			/// </summary>
			/// <param name="colName">Name of column according to which the order should be done</param>
			/// <param name="cmpValue">The key to search for the next value of</param>
			/// <param name="prevRecord">The object to fill with the database values</param>
			/// <returns>Returns true of read is successful, false otherwise</returns>
			public bool GetPrevious(string colName, string cmpValue,  out ClsValdaren_db1.ClsAcct_parents prevRecord)
			{
				return (GetRecord(colName + "<'" + EscapeLiteral(cmpValue) + "' ORDER BY " + colName + " DESC", out prevRecord));
			} // GetPrevious


			/// <summary>
			///  This function gets a record from the database the is of lower order than the passed object value according to the key scheme
			/// </summary>
			/// <param name="colName">Name of column according to which the order should be done</param>
			/// <param name="cmpValue">The key to search for the next value of</param>
			/// <param name="sqlCondition">Additional SQL condition</param>
			/// <param name="prevRecord">The object to fill with the database values</param>
			/// <returns>Returns true of read is successful, false otherwise</returns>
			public bool GetPrevious(string colName, string cmpValue, string sqlCondition, out ClsValdaren_db1.ClsAcct_parents prevRecord)
			{
				return (GetRecord(colName + "<'" + EscapeLiteral(cmpValue) + "' AND " + sqlCondition + " ORDER BY " + colName + " DESC", out prevRecord));
			} // GetPrevious


			/// <summary>
			///  This function gets the first record from the database according to the colName
			/// </summary>
			/// <param name="colName">Name of column according to which the order should be done</param>
			/// <param name="firstRecord">The object to fill with the database values</param>
			/// <returns>Returns true of read is successful, false otherwise</returns>
			public bool GetFirst(string colName, out ClsValdaren_db1.ClsAcct_parents firstRecord)
			{
				firstRecord = null;

				SqlDataReader dr;

				if (!sqlEngine.ReadData("SELECT * FROM [acct_parents] ORDER BY " + colName, out dr))
					return (false);

				if (!GetRecord(dr, out firstRecord))
					throw new System.Exception("Error in Get function");

				dr.Close();

				return (true);
			} // GetFirst


			/// <summary>
			///  This function gets the first record from the database according to the colName
			/// </summary>
			/// <param name="colName">Name of column according to which the order should be done</param>
			/// <param name="sqlCondition">Additional SQL condition</param>
			/// <param name="firstRecord">The object to fill with the database values</param>
			/// <returns>Returns true of read is successful, false otherwise</returns>
			public bool GetFirst(string colName, string sqlCondition, out ClsValdaren_db1.ClsAcct_parents firstRecord)
			{
				firstRecord = null;

				SqlDataReader dr;

				if (!sqlEngine.ReadData("SELECT * FROM [acct_parents] WHERE " + sqlCondition + " ORDER BY " + colName, out dr))
					return (false);

				if (!GetRecord(dr, out firstRecord))
					throw new System.Exception("Error in Get function");

				dr.Close();

				return (true);
			} // GetFirst


			/// <summary>
			///  This function gets the last record from the database according to the colName
			/// </summary>
			/// <param name="colName">Name of column according to which the order should be done</param>
			/// <param name="lastRecord">The object to fill with the database values</param>
			/// <returns>Returns true of read is successful, false otherwise</returns>
			public bool GetLast(string colName, out ClsValdaren_db1.ClsAcct_parents lastRecord)
			{
				lastRecord = null;

				SqlDataReader dr;

				if (!sqlEngine.ReadData("SELECT * FROM [acct_parents] ORDER BY " + colName + " DESC", out dr))
					return (false);

				if (!GetRecord(dr, out lastRecord))
					throw new System.Exception("Error in Get function");

				dr.Close();

				return (true);
			} // GetLast


			/// <summary>
			///  This function gets the last record from the database according to the colName
			/// </summary>
			/// <param name="colName">Name of column according to which the order should be done</param>
			/// <param name="sqlCondition">Additional SQL condition</param>
			/// <param name="lastRecord">The object to fill with the database values</param>
			/// <returns>Returns true of read is successful, false otherwise</returns>
			public bool GetLast(string colName, string sqlCondition, out ClsValdaren_db1.ClsAcct_parents lastRecord)
			{
				lastRecord = null;

				SqlDataReader dr;

				if (!sqlEngine.ReadData("SELECT * FROM [acct_parents] WHERE " + sqlCondition + " ORDER BY " + colName + " DESC", out dr))
					return (false);

				if (!GetRecord(dr, out lastRecord))
					throw new System.Exception("Error in Get function");

				dr.Close();

				return (true);
			} // GetLast


			#region OldData Members

			ClsValdaren_db1.ClsAcct_parents.OldData oldData = new ClsValdaren_db1.ClsAcct_parents.OldData();


			#endregion


		}
	}
}
