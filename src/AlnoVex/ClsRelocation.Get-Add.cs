namespace AlnoVex
{
	using System;
	using System.Collections;
	using System.Data;
	using System.Data.SqlClient;
	using System.Windows.Forms;
	using System.Linq;
	/// <summary>
	/// Generic database engine data access class.
	///
	/// Table Name: "Relocation"
	///
	/// </summary>
	public static partial class ClsValdaren_db1
	{
		public partial class ClsRelocation
		{

			#region ClsRelocation Public Methods Declaration

			/// <summary>
			/// Get single record , the values of the record fields will be stored in the corresponding class local variables.
			/// </summary>
			/// <returns>
			/// true if sucessful, false otherwise
			/// </returns>
			public bool GetRecord()
			{
				
				try
				{
					string sqlCondition = " WHERE ";
				
					sqlCondition += "ID='" + df_ID.ToString() + "' AND ";
				sqlCondition = sqlCondition.Substring(0, sqlCondition.Length - " AND ".Length);
				string sqlQuery = "SELECT * FROM "+"[Relocation]"+sqlCondition;
				try
				{
					GenericDBEngine.SqlEngine SqlEngine;
					SqlDataReader dataReader;

					SqlEngine = new GenericDBEngine.SqlEngine(connectionString);

					if (!SqlEngine.ReadData(sqlQuery,out dataReader))
					throw new Exception("Error in Get function");

					if (dataReader.Read())
					{
						if(!Convert.IsDBNull(dataReader["ID"]))
						{
							this.ID = Convert.ToInt64(dataReader["ID"].ToString());
						} 
						else
						this.ID = 0;
						oldData.ID = this.ID ;
						if(!Convert.IsDBNull(dataReader["rel_from"]))
						{
							this.rel_from = Convert.ToInt64(dataReader["rel_from"].ToString());
						} 
						else
						this.rel_from = 0;
						oldData.rel_from = this.rel_from ;
						if(!Convert.IsDBNull(dataReader["rel_to"]))
						{
							this.rel_to = Convert.ToInt64(dataReader["rel_to"].ToString());
						} 
						else
						this.rel_to = 0;
						oldData.rel_to = this.rel_to ;
						if(!Convert.IsDBNull(dataReader["rel_date"]))
						{
							this.rel_date = Convert.ToDateTime(dataReader["rel_date"].ToString());
						} 
						else
						this.rel_date = DateTime.MinValue;
						oldData.rel_date = this.rel_date ;
						if(!Convert.IsDBNull(dataReader["rel_ItemId"]))
						{
							this.rel_ItemId = Convert.ToString(dataReader["rel_ItemId"].ToString());
						} 
						else
						this.rel_ItemId = null;
						oldData.rel_ItemId = this.rel_ItemId ;
						if(!Convert.IsDBNull(dataReader["rel_count"]))
						{
							this.rel_count = Convert.ToInt32(dataReader["rel_count"].ToString());
						} 
						else
						this.rel_count = 0;
						oldData.rel_count = this.rel_count ;
						if(!Convert.IsDBNull(dataReader["rel_status"]))
						{
							this.rel_status = Convert.ToBoolean(dataReader["rel_status"].ToString());
						} 
						else
						this.rel_status = null;
						oldData.rel_status = this.rel_status ;
						if(!Convert.IsDBNull(dataReader["rel_comment"]))
						{
							this.rel_comment = Convert.ToString(dataReader["rel_comment"].ToString());
						} 
						else
						this.rel_comment = null;
						oldData.rel_comment = this.rel_comment ;
						if(!Convert.IsDBNull(dataReader["rel_approval_date"]))
						{
							this.rel_approval_date = Convert.ToDateTime(dataReader["rel_approval_date"].ToString());
						} 
						else
						this.rel_approval_date = null;
						oldData.rel_approval_date = this.rel_approval_date ;
						if(!Convert.IsDBNull(dataReader["rel_branch_manager_id"]))
						{
							this.rel_branch_manager_id = Convert.ToInt64(dataReader["rel_branch_manager_id"].ToString());
						} 
						else
						this.rel_branch_manager_id = null;
						oldData.rel_branch_manager_id = this.rel_branch_manager_id ;
						ResetChangesFlags();
					}
					else
					{
						dataReader.Close();
						throw new Exception("Record not found");
					}

					dataReader.Close();
					return true;
						
				}
				catch (Exception ex)
				{
					if(debugMode)
						MessageBox.Show(ex.Message);
					if(debugExceptionsMode)
						throw ex;
				}
				
				return false;

				}
				catch (Exception ex)
				{
					if(debugMode)
						MessageBox.Show(ex.Message);

					if(debugExceptionsMode)
						throw ex;
				}
				
				return false;

			}

			/// <summary>
			/// Get single record , the values of the record fields will be stored in the corresponding class local variables.
			/// </summary>
			/// <param name="Relocation">
			/// ClsRelocation object reference which data column will contain record data
			/// </param>
			/// <returns>
			/// true if sucessful, false otherwise
			/// </returns>
			public bool GetRecord(out ClsRelocation Relocation )
			{
				string sqlCondition = " WHERE ";
				
				sqlCondition += "ID='" + df_ID.ToString() + "' AND ";
				sqlCondition = sqlCondition.Substring(0, sqlCondition.Length - " AND ".Length);
				Relocation = new ClsRelocation(df_ID);
				string sqlQuery = "SELECT * FROM "+"[Relocation]"+sqlCondition;
				try
				{
					GenericDBEngine.SqlEngine SqlEngine;
					SqlDataReader dataReader;

					SqlEngine = new GenericDBEngine.SqlEngine(connectionString);

					if (!SqlEngine.ReadData(sqlQuery,out dataReader))
					throw new Exception("Error in Get function");

					if (dataReader.Read())
					{
						if(!Convert.IsDBNull(dataReader["ID"]))
						{
							Relocation.ID = Convert.ToInt64(dataReader["ID"].ToString());
						} 
						else
						Relocation.ID = 0;
						Relocation.oldData.ID = Relocation.ID;
						if(!Convert.IsDBNull(dataReader["rel_from"]))
						{
							Relocation.rel_from = Convert.ToInt64(dataReader["rel_from"].ToString());
						} 
						else
						Relocation.rel_from = 0;
						Relocation.oldData.rel_from = Relocation.rel_from;
						if(!Convert.IsDBNull(dataReader["rel_to"]))
						{
							Relocation.rel_to = Convert.ToInt64(dataReader["rel_to"].ToString());
						} 
						else
						Relocation.rel_to = 0;
						Relocation.oldData.rel_to = Relocation.rel_to;
						if(!Convert.IsDBNull(dataReader["rel_date"]))
						{
							Relocation.rel_date = Convert.ToDateTime(dataReader["rel_date"].ToString());
						} 
						else
						Relocation.rel_date = DateTime.MinValue;
						Relocation.oldData.rel_date = Relocation.rel_date;
						if(!Convert.IsDBNull(dataReader["rel_ItemId"]))
						{
							Relocation.rel_ItemId = Convert.ToString(dataReader["rel_ItemId"].ToString());
						} 
						else
						Relocation.rel_ItemId = null;
						Relocation.oldData.rel_ItemId = Relocation.rel_ItemId;
						if(!Convert.IsDBNull(dataReader["rel_count"]))
						{
							Relocation.rel_count = Convert.ToInt32(dataReader["rel_count"].ToString());
						} 
						else
						Relocation.rel_count = 0;
						Relocation.oldData.rel_count = Relocation.rel_count;
						if(!Convert.IsDBNull(dataReader["rel_status"]))
						{
							Relocation.rel_status = Convert.ToBoolean(dataReader["rel_status"].ToString());
						} 
						else
						Relocation.rel_status = null;
						Relocation.oldData.rel_status = Relocation.rel_status;
						if(!Convert.IsDBNull(dataReader["rel_comment"]))
						{
							Relocation.rel_comment = Convert.ToString(dataReader["rel_comment"].ToString());
						} 
						else
						Relocation.rel_comment = null;
						Relocation.oldData.rel_comment = Relocation.rel_comment;
						if(!Convert.IsDBNull(dataReader["rel_approval_date"]))
						{
							Relocation.rel_approval_date = Convert.ToDateTime(dataReader["rel_approval_date"].ToString());
						} 
						else
						Relocation.rel_approval_date = null;
						Relocation.oldData.rel_approval_date = Relocation.rel_approval_date;
						if(!Convert.IsDBNull(dataReader["rel_branch_manager_id"]))
						{
							Relocation.rel_branch_manager_id = Convert.ToInt64(dataReader["rel_branch_manager_id"].ToString());
						} 
						else
						Relocation.rel_branch_manager_id = null;
						Relocation.oldData.rel_branch_manager_id = Relocation.rel_branch_manager_id;
						Relocation.ResetChangesFlags();
					}
					else
						Relocation = null;

					dataReader.Close();
					return true;
						
				}
				catch (Exception ex)
				{
					if(debugMode)
						MessageBox.Show(ex.Message);
					if(debugExceptionsMode)
						throw ex;
				}
				Relocation = null;
				return false;
			}
			
			/// <summary>
			/// Get a set of records according to a specified condition from Relocation table/view.
			/// </summary>
			/// <param name="condition">
			/// Sql condition to choose the desired rows, without the "where" keyword.
			/// </param>
			/// <param name="RelocationRecords">
			/// ArrayList object reference to contain records data as ClsRelocation class objects
			/// </param>
			/// <returns>
			/// true if sucessful, false otherwise
			/// </returns>
			public bool GetRecords(string condition, out ArrayList RelocationRecords ) 
			{
				RelocationRecords = new ArrayList(); 

				ClsRelocation Relocation;
				string sqlQuery = "SELECT * FROM "+"[Relocation]";
				sqlQuery += " WHERE "+condition;
				try
				{
					SqlDataReader dataReader;

					if (!sqlEngine.ReadData(sqlQuery,out dataReader))
						throw new Exception("Error in Get function");

					while (dataReader.Read())
					{
						Relocation = new ClsRelocation();
						if(!Convert.IsDBNull(dataReader["ID"]))
						{
							Relocation.ID = Convert.ToInt64(dataReader["ID"].ToString());
						} 
						else
						Relocation.ID = 0;
						Relocation.oldData.ID = Relocation.ID;
						if(!Convert.IsDBNull(dataReader["rel_from"]))
						{
							Relocation.rel_from = Convert.ToInt64(dataReader["rel_from"].ToString());
						} 
						else
						Relocation.rel_from = 0;
						Relocation.oldData.rel_from = Relocation.rel_from;
						if(!Convert.IsDBNull(dataReader["rel_to"]))
						{
							Relocation.rel_to = Convert.ToInt64(dataReader["rel_to"].ToString());
						} 
						else
						Relocation.rel_to = 0;
						Relocation.oldData.rel_to = Relocation.rel_to;
						if(!Convert.IsDBNull(dataReader["rel_date"]))
						{
							Relocation.rel_date = Convert.ToDateTime(dataReader["rel_date"].ToString());
						} 
						else
						Relocation.rel_date = DateTime.MinValue;
						Relocation.oldData.rel_date = Relocation.rel_date;
						if(!Convert.IsDBNull(dataReader["rel_ItemId"]))
						{
							Relocation.rel_ItemId = Convert.ToString(dataReader["rel_ItemId"].ToString());
						} 
						else
						Relocation.rel_ItemId = null;
						Relocation.oldData.rel_ItemId = Relocation.rel_ItemId;
						if(!Convert.IsDBNull(dataReader["rel_count"]))
						{
							Relocation.rel_count = Convert.ToInt32(dataReader["rel_count"].ToString());
						} 
						else
						Relocation.rel_count = 0;
						Relocation.oldData.rel_count = Relocation.rel_count;
						if(!Convert.IsDBNull(dataReader["rel_status"]))
						{
							Relocation.rel_status = Convert.ToBoolean(dataReader["rel_status"].ToString());
						} 
						else
						Relocation.rel_status = null;
						Relocation.oldData.rel_status = Relocation.rel_status;
						if(!Convert.IsDBNull(dataReader["rel_comment"]))
						{
							Relocation.rel_comment = Convert.ToString(dataReader["rel_comment"].ToString());
						} 
						else
						Relocation.rel_comment = null;
						Relocation.oldData.rel_comment = Relocation.rel_comment;
						if(!Convert.IsDBNull(dataReader["rel_approval_date"]))
						{
							Relocation.rel_approval_date = Convert.ToDateTime(dataReader["rel_approval_date"].ToString());
						} 
						else
						Relocation.rel_approval_date = null;
						Relocation.oldData.rel_approval_date = Relocation.rel_approval_date;
						if(!Convert.IsDBNull(dataReader["rel_branch_manager_id"]))
						{
							Relocation.rel_branch_manager_id = Convert.ToInt64(dataReader["rel_branch_manager_id"].ToString());
						} 
						else
						Relocation.rel_branch_manager_id = null;
						Relocation.oldData.rel_branch_manager_id = Relocation.rel_branch_manager_id;
						Relocation.ResetChangesFlags();
						RelocationRecords.Add(Relocation);
					}
					dataReader.Close();
					return true;
						
				}
				catch (Exception ex)
				{
					if(debugMode)
						MessageBox.Show(ex.Message);
					if(debugExceptionsMode)
						throw ex;
				}
				
				return false;

			}

			/// <summary>
			/// Get all records from Relocation table/view.
			/// </summary>
			/// <param name="RelocationRecords">
			/// ArrayList object reference to contain Relocation rows , which each row is held by ClsRelocation object
			/// </param>
			/// <returns>
			/// true if sucessful, false otherwise
			/// </returns>
			public bool GetAll(out ArrayList RelocationRecords ) 
			{
				RelocationRecords = new ArrayList(); 
				ClsRelocation Relocation;
				string sqlQuery = "SELECT * FROM "+"[Relocation]";
				try
				{
					SqlDataReader dataReader;

					if (!sqlEngine.ReadData(sqlQuery,out dataReader))
						throw new Exception("Error in Get function");

					while (dataReader.Read())
					{
						Relocation = new ClsRelocation();
						if(!Convert.IsDBNull(dataReader["ID"]))
						{
							Relocation.ID = Convert.ToInt64(dataReader["ID"].ToString());
						} 
						else
						Relocation.ID = 0;
						Relocation.oldData.ID = Relocation.ID;
						if(!Convert.IsDBNull(dataReader["rel_from"]))
						{
							Relocation.rel_from = Convert.ToInt64(dataReader["rel_from"].ToString());
						} 
						else
						Relocation.rel_from = 0;
						Relocation.oldData.rel_from = Relocation.rel_from;
						if(!Convert.IsDBNull(dataReader["rel_to"]))
						{
							Relocation.rel_to = Convert.ToInt64(dataReader["rel_to"].ToString());
						} 
						else
						Relocation.rel_to = 0;
						Relocation.oldData.rel_to = Relocation.rel_to;
						if(!Convert.IsDBNull(dataReader["rel_date"]))
						{
							Relocation.rel_date = Convert.ToDateTime(dataReader["rel_date"].ToString());
						} 
						else
						Relocation.rel_date = DateTime.MinValue;
						Relocation.oldData.rel_date = Relocation.rel_date;
						if(!Convert.IsDBNull(dataReader["rel_ItemId"]))
						{
							Relocation.rel_ItemId = Convert.ToString(dataReader["rel_ItemId"].ToString());
						} 
						else
						Relocation.rel_ItemId = null;
						Relocation.oldData.rel_ItemId = Relocation.rel_ItemId;
						if(!Convert.IsDBNull(dataReader["rel_count"]))
						{
							Relocation.rel_count = Convert.ToInt32(dataReader["rel_count"].ToString());
						} 
						else
						Relocation.rel_count = 0;
						Relocation.oldData.rel_count = Relocation.rel_count;
						if(!Convert.IsDBNull(dataReader["rel_status"]))
						{
							Relocation.rel_status = Convert.ToBoolean(dataReader["rel_status"].ToString());
						} 
						else
						Relocation.rel_status = null;
						Relocation.oldData.rel_status = Relocation.rel_status;
						if(!Convert.IsDBNull(dataReader["rel_comment"]))
						{
							Relocation.rel_comment = Convert.ToString(dataReader["rel_comment"].ToString());
						} 
						else
						Relocation.rel_comment = null;
						Relocation.oldData.rel_comment = Relocation.rel_comment;
						if(!Convert.IsDBNull(dataReader["rel_approval_date"]))
						{
							Relocation.rel_approval_date = Convert.ToDateTime(dataReader["rel_approval_date"].ToString());
						} 
						else
						Relocation.rel_approval_date = null;
						Relocation.oldData.rel_approval_date = Relocation.rel_approval_date;
						if(!Convert.IsDBNull(dataReader["rel_branch_manager_id"]))
						{
							Relocation.rel_branch_manager_id = Convert.ToInt64(dataReader["rel_branch_manager_id"].ToString());
						} 
						else
						Relocation.rel_branch_manager_id = null;
						Relocation.oldData.rel_branch_manager_id = Relocation.rel_branch_manager_id;
						Relocation.ResetChangesFlags();
						RelocationRecords.Add(Relocation);
					}
					dataReader.Close();
					if(RelocationRecords.Count == 0)
						Relocation = null;
					return true;
						
				}
				catch (Exception ex)
				{
					if(debugMode)
						MessageBox.Show(ex.Message);
					if(debugExceptionsMode)
						throw ex;
				}
				
				return false;

			}

			/// <summary>
			/// Get next record according to a descending column value, where next record value
			/// is less than the passed Colval column value
			/// </summary>
			/// <param name="colName">
			/// Column name
			/// </param>
			/// <param name="cmpValue">
			/// Column value to compare with
			/// </param>
			/// <param name="nextRecord">
			/// ClsRelocation object reference which data column will contain next record data
			/// </param>
			/// <returns>
			/// true if sucessful, false otherwise
			/// </returns>
			public bool GetNext(string colName , string cmpValue , out ClsRelocation nextRecord )
			{
				return GetRecord(colName+">'"+(cmpValue ?? "").Replace("'", "''")+"'"+" ORDER BY " +colName , out nextRecord );
			}

			/// <summary>
			/// Get next record according to a descending column value, where next record value
			/// is less than the passed Colval column value
			/// </summary>
			/// <param name="colName">
			/// Column name
			/// </param>
			/// <param name="cmpValue">
			/// Column value to compare with
			/// </param>
			/// <param name="sqlCondition">
			/// Sql condition to choose the desired rows, without the "where" keyword.
			/// </param>
			/// <param name="nextRecord">
			/// ClsRelocation object reference which data column will contain next record data
			/// </param>
			/// <returns>
			/// true if sucessful, false otherwise
			/// </returns>
			public bool GetNext(string colName , string cmpValue , string  sqlCondition , out ClsRelocation nextRecord )
			{
				return GetRecord(colName+">'"+(cmpValue ?? "").Replace("'", "''")+"'"+" AND "+ sqlCondition+" ORDER BY " +colName , out nextRecord );
			}

			/// <summary>
			/// Get previous record according to a descending column value, where previous record value
			/// is greater than the passed Colval column value
			/// </summary>
			/// <param name="colName">
			/// Column name
			/// </param>
			/// <param name="cmpValue">
			/// Column value to compare with
			/// </param>
			/// <param name="prevRecord">
			/// ClsRelocation object reference which data column will contain previous record data
			/// </param>
			/// <returns>
			/// true if sucessful, false otherwise
			/// </returns>
			public bool GetPrevious(string colName , string cmpValue , out ClsRelocation prevRecord )
			{
				return GetRecord(colName+"<'"+(cmpValue ?? "").Replace("'", "''")+"'" + " ORDER BY " +colName +" DESC" , out prevRecord );
			}

			/// <summary>
			/// Get previous record according to a descending column value, where previous record value
			/// is greater than the passed Colval column value
			/// </summary>
			/// <param name="colName">
			/// Column name
			/// </param>
			/// <param name="cmpValue">
			/// Column value to compare with
			/// </param>
			/// <param name="sqlCondition">
			/// Sql condition to choose the desired rows, without the "where" keyword.
			/// </param>
			/// <param name="prevRecord">
			/// ClsRelocation object reference which data column will contain previous record data
			/// </param>
			/// <returns>
			/// true if sucessful, false otherwise
			/// </returns>
			public bool GetPrevious(string colName , string cmpValue , string  sqlCondition , out ClsRelocation prevRecord )
			{
				return GetRecord(colName+"<'"+(cmpValue ?? "").Replace("'", "''")+"'"+" AND "+ sqlCondition+" ORDER BY " +colName + " DESC" , out prevRecord );
			}

			/// <summary>
			/// Get the first record of a table ordered by specified column name ascendingly
			/// </summary>
			/// <param name="colName">
			/// column name
			/// </param>
			/// <param name="firstRecord">
			/// ClsRelocation object reference which data column will contain first record data
			/// </param>
			/// <returns>
			/// true if sucessful, false otherwise
			/// </returns>
			public bool GetFirst(string colName , out ClsRelocation firstRecord )
			{
				firstRecord = null;
				SqlDataReader dataReader;
				if ( !sqlEngine.ReadData( "SELECT * FROM [Relocation]"+" ORDER BY " + colName , out dataReader ) )
					return false;
				else
				{
					if (!GetRecord(dataReader , out firstRecord) )
						throw new Exception("Error in Get function");

					dataReader.Close();
					return true;
				}
			}

			/// <summary>
			/// Get the first record of a table according to specified condition, and ordered by specified column name ascendingly
			/// </summary>
			/// <param name="colName">
			/// column name
			/// </param>
			/// <param name="sqlCondition">
			/// Sql condition to choose the desired rows, without the "where" keyword.
			/// </param>
			/// <param name="firstRecord">
			/// ClsRelocation object reference which data column will contain first record data
			/// </param>
			/// <returns>
			/// true if sucessful, false otherwise
			/// </returns>
			public bool GetFirst(string colName , string sqlCondition , out ClsRelocation firstRecord )
			{
				firstRecord = null;
				SqlDataReader dataReader;
				if ( !sqlEngine.ReadData( "SELECT * FROM [Relocation]"+" WHERE "+ sqlCondition + " ORDER BY " + colName , out dataReader ) )
					return false;
				else
				{
					if (!GetRecord(dataReader , out firstRecord) )
						throw new Exception("Error in Get function");

					dataReader.Close();
					return true;
				}
			}

			/// <summary>
			/// Get the last record of a table ordered by specified column name ascendingly
			/// </summary>
			/// <param name="colName">
			/// column name
			/// </param>
			/// <param name="lastRecord">
			/// ClsRelocation object reference which data column will contain last record data
			/// </param>
			/// <returns>
			/// true if sucessful, false otherwise
			/// </returns>
			public bool GetLast(string colName , out ClsRelocation lastRecord )
			{
				lastRecord = null;
				SqlDataReader dataReader;
				if ( !sqlEngine.ReadData ( "SELECT * FROM [Relocation]"+" ORDER BY " + colName +  " DESC" , out dataReader ) )
					return false;
				else
				{
					if (!GetRecord(dataReader , out lastRecord) )
						throw new Exception("Error in Get function");

					dataReader.Close();
					return true;
				}
			}

			/// <summary>
			/// Get the last record of a table according to specified condition, and ordered by specified column name ascendingly
			/// </summary>
			/// <param name="colName">
			/// column name
			/// </param>
			/// <param name="sqlCondition">
			/// Sql condition to choose the desired rows, without the "where" keyword.
			/// </param>
			/// <param name="lastRecord">
			/// ClsRelocation object reference which data column will contain last record data
			/// </param>
			/// <returns>
			/// true if sucessful, false otherwise
			/// </returns>
			public bool GetLast(string colName , string sqlCondition , out ClsRelocation lastRecord )
			{
				lastRecord = null;
				SqlDataReader dataReader;
				if ( !sqlEngine.ReadData ( "SELECT * FROM [Relocation]"+" WHERE "+ sqlCondition + " ORDER BY " + colName +  " DESC" , out dataReader ) )
					return false;
				else
				{
					if (!GetRecord(dataReader , out lastRecord) )
						throw new Exception("Error in Get function");

					dataReader.Close();
					return true;
				}
			}

			/// <summary>
			/// Add new row to [Relocation] table
			/// </summary>
			/// <returns>
			/// true is successful , false otherwise
			/// </returns>
			public bool Add()
			{
				string cols="" , vals="" , sqlQuery;
				ClsAudit_actions auditActionsObject; 
				ClsAudit_logs auditLogObject; 
				ArrayList auditLogObjects = new ArrayList();
				ArrayList sqlParameters = new ArrayList();
				try
				{
					if (ID_changed)
					{
						cols += "ID"+" ,";
						vals += "N'"+this.ID+"' ,";
					
					//Auditing
					if (ID_changed)//to know wich record has been changed
					{
						if (audit)
						{
							if (audit_Relocation)
							{
								//Addition Audit
								if (audit_ID)
								{
									auditActionsObject = new ClsAudit_actions();
									auditActionsObject. GetRecord("act_table_name='Relocation' AND act_column_name='ID'",out auditActionsObject);
									auditLogObject = new ClsAudit_logs();
									auditLogObject. log_act_key = auditActionsObject.act_key;
									auditLogObject. log_act_type = ClsAudit_actions.Action_Types.Insert;
									auditLogObject. log_new_value =this.ID.ToString();
									auditLogObject. log_user_id = auditUserId;
									auditLogObject. log_time = DateTime.Now;
									auditLogObjects.Add(auditLogObject); //to be inserted after insert row , to point to the affected row by its ID
								}
							}
						}
					}
					}

					if (rel_from_changed)
					{
						cols += "rel_from"+" ,";
						vals += "N'"+this.rel_from+"' ,";
					
					//Auditing
					if (rel_from_changed)//to know wich record has been changed
					{
						if (audit)
						{
							if (audit_Relocation)
							{
								//Addition Audit
								if (audit_rel_from)
								{
									auditActionsObject = new ClsAudit_actions();
									auditActionsObject. GetRecord("act_table_name='Relocation' AND act_column_name='rel_from'",out auditActionsObject);
									auditLogObject = new ClsAudit_logs();
									auditLogObject. log_act_key = auditActionsObject.act_key;
									auditLogObject. log_act_type = ClsAudit_actions.Action_Types.Insert;
									auditLogObject. log_new_value =this.rel_from.ToString();
									auditLogObject. log_user_id = auditUserId;
									auditLogObject. log_time = DateTime.Now;
									auditLogObjects.Add(auditLogObject); //to be inserted after insert row , to point to the affected row by its ID
								}
							}
						}
					}
					}

					if (rel_to_changed)
					{
						cols += "rel_to"+" ,";
						vals += "N'"+this.rel_to+"' ,";
					
					//Auditing
					if (rel_to_changed)//to know wich record has been changed
					{
						if (audit)
						{
							if (audit_Relocation)
							{
								//Addition Audit
								if (audit_rel_to)
								{
									auditActionsObject = new ClsAudit_actions();
									auditActionsObject. GetRecord("act_table_name='Relocation' AND act_column_name='rel_to'",out auditActionsObject);
									auditLogObject = new ClsAudit_logs();
									auditLogObject. log_act_key = auditActionsObject.act_key;
									auditLogObject. log_act_type = ClsAudit_actions.Action_Types.Insert;
									auditLogObject. log_new_value =this.rel_to.ToString();
									auditLogObject. log_user_id = auditUserId;
									auditLogObject. log_time = DateTime.Now;
									auditLogObjects.Add(auditLogObject); //to be inserted after insert row , to point to the affected row by its ID
								}
							}
						}
					}
					}

					if (rel_date_changed)
					{
						cols += "rel_date"+" ,";
						vals += "N'"+this.rel_date.ToString("yyyy-MM-dd'T'HH:mm:ss.fff", System.Globalization.CultureInfo.InvariantCulture)+"' ,";
					
					//Auditing
					if (rel_date_changed)//to know wich record has been changed
					{
						if (audit)
						{
							if (audit_Relocation)
							{
								//Addition Audit
								if (audit_rel_date)
								{
									auditActionsObject = new ClsAudit_actions();
									auditActionsObject. GetRecord("act_table_name='Relocation' AND act_column_name='rel_date'",out auditActionsObject);
									auditLogObject = new ClsAudit_logs();
									auditLogObject. log_act_key = auditActionsObject.act_key;
									auditLogObject. log_act_type = ClsAudit_actions.Action_Types.Insert;
									auditLogObject. log_new_value =this.rel_date.ToString();
									auditLogObject. log_user_id = auditUserId;
									auditLogObject. log_time = DateTime.Now;
									auditLogObjects.Add(auditLogObject); //to be inserted after insert row , to point to the affected row by its ID
								}
							}
						}
					}
					}

					if (rel_ItemId_changed)
					{
						cols += "rel_ItemId"+" ,";
						vals += "N'"+(this.rel_ItemId ?? "").Replace("'", "''")+"' ,";
					
					//Auditing
					if (rel_ItemId_changed)//to know wich record has been changed
					{
						if (audit)
						{
							if (audit_Relocation)
							{
								//Addition Audit
								if (audit_rel_ItemId)
								{
									auditActionsObject = new ClsAudit_actions();
									auditActionsObject. GetRecord("act_table_name='Relocation' AND act_column_name='rel_ItemId'",out auditActionsObject);
									auditLogObject = new ClsAudit_logs();
									auditLogObject. log_act_key = auditActionsObject.act_key;
									auditLogObject. log_act_type = ClsAudit_actions.Action_Types.Insert;
									auditLogObject. log_new_value =this.rel_ItemId ?? "";
									auditLogObject. log_user_id = auditUserId;
									auditLogObject. log_time = DateTime.Now;
									auditLogObjects.Add(auditLogObject); //to be inserted after insert row , to point to the affected row by its ID
								}
							}
						}
					}
					}

					if (rel_count_changed)
					{
						cols += "rel_count"+" ,";
						vals += "N'"+this.rel_count+"' ,";
					
					//Auditing
					if (rel_count_changed)//to know wich record has been changed
					{
						if (audit)
						{
							if (audit_Relocation)
							{
								//Addition Audit
								if (audit_rel_count)
								{
									auditActionsObject = new ClsAudit_actions();
									auditActionsObject. GetRecord("act_table_name='Relocation' AND act_column_name='rel_count'",out auditActionsObject);
									auditLogObject = new ClsAudit_logs();
									auditLogObject. log_act_key = auditActionsObject.act_key;
									auditLogObject. log_act_type = ClsAudit_actions.Action_Types.Insert;
									auditLogObject. log_new_value =this.rel_count.ToString();
									auditLogObject. log_user_id = auditUserId;
									auditLogObject. log_time = DateTime.Now;
									auditLogObjects.Add(auditLogObject); //to be inserted after insert row , to point to the affected row by its ID
								}
							}
						}
					}
					}

					if (rel_status_changed)
					{
						cols += "rel_status"+" ,";
						vals += (this.rel_status.ToString() == "" ? "NULL" : "N'"+this.rel_status+"'")+" ,";
					
					//Auditing
					if (rel_status_changed)//to know wich record has been changed
					{
						if (audit)
						{
							if (audit_Relocation)
							{
								//Addition Audit
								if (audit_rel_status)
								{
									auditActionsObject = new ClsAudit_actions();
									auditActionsObject. GetRecord("act_table_name='Relocation' AND act_column_name='rel_status'",out auditActionsObject);
									auditLogObject = new ClsAudit_logs();
									auditLogObject. log_act_key = auditActionsObject.act_key;
									auditLogObject. log_act_type = ClsAudit_actions.Action_Types.Insert;
									auditLogObject. log_new_value =this.rel_status.ToString();
									auditLogObject. log_user_id = auditUserId;
									auditLogObject. log_time = DateTime.Now;
									auditLogObjects.Add(auditLogObject); //to be inserted after insert row , to point to the affected row by its ID
								}
							}
						}
					}
					}

					if (rel_comment_changed)
					{
						cols += "rel_comment"+" ,";
						vals += "N'"+(this.rel_comment ?? "").Replace("'", "''")+"' ,";
					
					//Auditing
					if (rel_comment_changed)//to know wich record has been changed
					{
						if (audit)
						{
							if (audit_Relocation)
							{
								//Addition Audit
								if (audit_rel_comment)
								{
									auditActionsObject = new ClsAudit_actions();
									auditActionsObject. GetRecord("act_table_name='Relocation' AND act_column_name='rel_comment'",out auditActionsObject);
									auditLogObject = new ClsAudit_logs();
									auditLogObject. log_act_key = auditActionsObject.act_key;
									auditLogObject. log_act_type = ClsAudit_actions.Action_Types.Insert;
									auditLogObject. log_new_value =this.rel_comment ?? "";
									auditLogObject. log_user_id = auditUserId;
									auditLogObject. log_time = DateTime.Now;
									auditLogObjects.Add(auditLogObject); //to be inserted after insert row , to point to the affected row by its ID
								}
							}
						}
					}
					}

					if (rel_approval_date_changed)
					{
						cols += "rel_approval_date"+" ,";
						vals += (this.rel_approval_date.ToString() == "" ? "NULL" : "N'"+this.rel_approval_date.Value.ToString("yyyy-MM-dd'T'HH:mm:ss.fff", System.Globalization.CultureInfo.InvariantCulture)+"'")+" ,";
					
					//Auditing
					if (rel_approval_date_changed)//to know wich record has been changed
					{
						if (audit)
						{
							if (audit_Relocation)
							{
								//Addition Audit
								if (audit_rel_approval_date)
								{
									auditActionsObject = new ClsAudit_actions();
									auditActionsObject. GetRecord("act_table_name='Relocation' AND act_column_name='rel_approval_date'",out auditActionsObject);
									auditLogObject = new ClsAudit_logs();
									auditLogObject. log_act_key = auditActionsObject.act_key;
									auditLogObject. log_act_type = ClsAudit_actions.Action_Types.Insert;
									auditLogObject. log_new_value =this.rel_approval_date.ToString();
									auditLogObject. log_user_id = auditUserId;
									auditLogObject. log_time = DateTime.Now;
									auditLogObjects.Add(auditLogObject); //to be inserted after insert row , to point to the affected row by its ID
								}
							}
						}
					}
					}

					if (rel_branch_manager_id_changed)
					{
						cols += "rel_branch_manager_id"+" ,";
						vals += (this.rel_branch_manager_id.ToString() == "" ? "NULL" : "N'"+this.rel_branch_manager_id+"'")+" ,";
					
					//Auditing
					if (rel_branch_manager_id_changed)//to know wich record has been changed
					{
						if (audit)
						{
							if (audit_Relocation)
							{
								//Addition Audit
								if (audit_rel_branch_manager_id)
								{
									auditActionsObject = new ClsAudit_actions();
									auditActionsObject. GetRecord("act_table_name='Relocation' AND act_column_name='rel_branch_manager_id'",out auditActionsObject);
									auditLogObject = new ClsAudit_logs();
									auditLogObject. log_act_key = auditActionsObject.act_key;
									auditLogObject. log_act_type = ClsAudit_actions.Action_Types.Insert;
									auditLogObject. log_new_value =this.rel_branch_manager_id.ToString();
									auditLogObject. log_user_id = auditUserId;
									auditLogObject. log_time = DateTime.Now;
									auditLogObjects.Add(auditLogObject); //to be inserted after insert row , to point to the affected row by its ID
								}
							}
						}
					}
					}

					if (cols == "")
						return true;

					cols = cols.Substring(0,cols.Length-" ,".Length);
					vals = vals.Substring(0,vals.Length-" ,".Length);
					sqlQuery  = "INSERT INTO "+"[Relocation]"+" ("+cols;
					sqlQuery += ") VALUES (";
					sqlQuery += vals+")";
					if (sqlParameters.Count == 0)
					{
						if (! sqlEngine.NonQueryCommand( sqlQuery ) )
							throw new Exception("Error in Add function, can not execute sql statement");
					}
					else
					{
						if (! sqlEngine.NonQueryCommand( sqlQuery , sqlParameters) )
							throw new Exception("Error in Add function, can not execute sql statement");
					}
					oldData.ID = ID ;
					oldData.rel_from = rel_from ;
					oldData.rel_to = rel_to ;
					oldData.rel_date = rel_date ;
					oldData.rel_ItemId = rel_ItemId ;
					oldData.rel_count = rel_count ;
					oldData.rel_status = rel_status ;
					oldData.rel_comment = rel_comment ;
					oldData.rel_approval_date = rel_approval_date ;
					oldData.rel_branch_manager_id = rel_branch_manager_id ;
					ResetChangesFlags();

					if (ClsValdaren_db1.replicationActive)
					if (replicationActive)
					{
						if (sqlParameters.Count == 0)
							Replicate( sqlQuery );
						else
							Replicate( sqlQuery , sqlParameters );
					}	

					//insert audit logs afterlast operationid
					foreach(ClsAudit_logs auditLogObject_loopVariable in auditLogObjects)
					{
						auditLogObject = auditLogObject_loopVariable;
						Application.DoEvents();
						//point the log to the added record
						auditLogObject.log_rec_id = df_ID;
						auditLogObject.Add();
					}
					return true;
				}
				catch (Exception ex)
				{
					if(debugMode)
						MessageBox.Show(ex.Message);

					if(debugExceptionsMode)
						throw ex;
				}
				
				return false;
			}
			#endregion 

		}

	}
}
