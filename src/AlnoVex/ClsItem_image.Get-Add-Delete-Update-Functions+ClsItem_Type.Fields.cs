using System;
using System.Collections;
using System.Data.SqlTypes;
using System.Data.SqlClient;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using GenericDBEngine;

namespace AlnoVex
{
	/// <summary>
	/// The Database class that mirrors the structure in the DB.
	/// </summary>
	public static partial class ClsValdaren_db1
	{
		#region ClsItem_image class.

		/// <summary>
		///  Represents a record in the Item_image table.
		///  You can Add,Delete and Update the image object.
		/// </summary>
		public partial class ClsItem_image
		{
			#region Properties
			
			/// <summary>
			/// Whether actions on Item_image are audited.
			/// </summary>
			/// <value>True/Flase</value>
			public static bool audit_Item_image = true;

			/// <summary>
			/// Whether actions on Item_image are replicated.
			/// </summary>
			/// <value>True/Flase</value>
			public static bool replicationActive = true;
			#endregion

			#region Public functions
			/// <summary>
			/// Gets the last record according to given column name
			/// </summary>
			/// <param name="colName">le name of the column name that we want to sort by.</param>
			/// <returns>false if error.</returns>
			/// <example> below an example to get the last record :
			/// <code>
			///	 ClsItem_image lastImage;
			/// if (!db.Item_image.getLast("image_id",out lastImage))
			///		MessageBox.SHow("Error in getting last record");
			/// if (lastImage == null)
			///		MessageBox.Show("Table  is empty");
			///  else
			/// MessageBox.Show(lastImage.image_id.toString());
			///	
			///	</code>
			/// </example>
			public bool GetLast(string colName,out ClsItem_image lastRecord)
			{
				lastRecord = null;

				SqlDataReader resReader;
				string sqlStat = "SELECT * FROM [Item_image] " + "ORDER BY " + colName + " DESC";

				if (! sqlEngine.ReadData(sqlStat,out resReader))
					return false;
				
				
				if (!GetRecord(resReader,out lastRecord))
					throw new Exception("Error in Get function");

				resReader.Close();
				
			
				return true;
			}
			
			/// <summary>
			/// Gets the last record according to given column name and Sql condition.
			/// </summary>
			/// <param name="colName">le name of the column name that we want to sort by.</param>
			/// <param name="sqlCondition">The Sql condition part of the query string.For example : "image_id=4" </param>
			/// <returns>false if error.</returns>
			public bool GetLast(string colName, string sqlCondition,out ClsItem_image lastRecord)
			{
			    lastRecord = null;

				SqlDataReader resReader;
				string sqlStat = "SELECT * FROM [Item_image]" + " WHERE " + sqlCondition  +
					" ORDER BY " + colName + " DESC";

				if (! sqlEngine.ReadData(sqlStat,out resReader))
					return false;
				
				if (!GetRecord(resReader,out lastRecord))
					throw new Exception("Error in Get function");

				resReader.Close();
				
				return true;
			}
			
			/// <summary>
			/// Adds the record to the Database.
			/// </summary>
			/// <returns>false if error.</returns>
			public bool Add()
			{
				
				
				string sqlStatement;
				string colNames = "";
				string colValues = "";
				ClsAudit_actions audit_action;
				ClsAudit_logs audit_log;
				ArrayList auditArrayList = new ArrayList();
				

				// the following variables used to add blob type fields [images , files]
				SqlParameter parameter;
				ArrayList paramArrayList = new ArrayList();
				MemoryStream memStream = new MemoryStream();
				byte [] rawData;

				try
				{
					// regarding the new image_id

					if (image_id_changed)
					{
						colNames += "image_id,";
						colValues += "N'"+ image_id.ToString() + "',";
					
						if (image_id_changed)
						{
							if (audit)
							{
								if (audit_Item_image)
								{
									if (audit_image_id)
									{
										audit_action = new ClsAudit_actions();
										audit_action.GetRecord("act_table_name='Item_image' AND act_column_name='image_id'",out audit_action);
										audit_log = new ClsAudit_logs();
										audit_log.log_act_key = audit_action.act_key;
										audit_log.log_act_type = ClsAudit_actions.Action_Types.Insert;
										audit_log.log_new_value = image_id.ToString();
										audit_log.log_user_id = auditUserId;
										audit_log.log_time = DateTime.Now;

										auditArrayList.Add(audit_log);
									}
								}
							}
						}
					}
				
					// regarding the new image
					if (image_changed)
					{
						colNames += "image,";
						colValues += "@img_" + image_id.ToString()+",";

						if (image != null)
						    image.Save(memStream,System.Drawing.Imaging.ImageFormat.Jpeg);
						
						rawData = memStream.ToArray();

						parameter = new SqlParameter("@img_"+image_id.ToString(),System.Data.SqlDbType.Image,rawData.Length,"image");
						parameter.Value = rawData;

						paramArrayList.Add(parameter);
						
						if (image_changed)
						{
							if (audit)
							{
								if (audit_Item_image)
								{
									if (audit_image)
									{
										audit_action = new ClsAudit_actions();
										audit_action.GetRecord("act_table_name='Item_image' AND act_column_name='image'",out audit_action);
										audit_log = new ClsAudit_logs();
										audit_log.log_act_key = audit_action.act_key;
										audit_log.log_act_type = ClsAudit_actions.Action_Types.Insert;
										audit_log.log_new_value = (image == null) ? "" : image.ToString();
										audit_log.log_user_id = auditUserId;
										audit_log.log_time = DateTime.Now;

										auditArrayList.Add(audit_log);
									}
								}
							}
						}
					}
		
					// check arguments , if colNames is empty then there is nothing to change
					if (colNames == "")
						return true;

					// trim all , and ;
					colNames = colNames.Substring(0,colNames.Length-1);
					colValues = colValues.Substring(0,colValues.Length-1);
				
					// produce the sql command
					sqlStatement = "INSERT INTO [Item_image] (" + colNames + ") VALUES (" + colValues + ")";

					if (paramArrayList.Count == 0)
					{
						if (! sqlEngine.NonQueryCommand(sqlStatement))
							throw new Exception("Error in Add function, can not execute sql statement");
					}
					else
					{
						if (! sqlEngine.NonQueryCommand(sqlStatement,paramArrayList))
							throw new Exception("Error in Add function, can not execute sql statement");
					}
			
					// set oldData members
					oldData.image_id = image_id;
					oldData.image = image;

					// reset changes flags
					ResetChangesFlags();
					
					// replicate
					if (ClsValdaren_db1.replicationActive)
						if (replicationActive)	
							if (paramArrayList.Count == 0)
								Replicate(sqlStatement);
							else
								Replicate(sqlStatement,paramArrayList);
					
					// commet the transactions
					foreach (ClsAudit_logs log in auditArrayList)
					{
						Application.DoEvents();
				
						log.log_rec_id = df_image_id;
						log.Add();
					}
				
					return true;
				}
				catch (Exception ex)
				{
					if (debugMode) 
						MessageBox.Show(ex.Message);
					
					if (debugExceptionsMode)
						throw ex;
					
					return false;
				}
			}

			/// <summary>
			/// Adds the record to the Database.
			/// </summary>
			/// <param name="transactions">An array containing the transactions to execute in case the return value is ERROR.</param>
			/// <param name="parameters">An array containing the parameters to execute in case the return value is ERROR.</param>
			/// <returns>false if error.</returns>
			public bool AddSqlCommands(ref ArrayList transactions , ref ArrayList parameters)
			{
				string sqlStatement;
				string colNames = "";
				string colValues = "";
				ClsAudit_actions audit_action;
				ClsAudit_logs audit_log;
				ArrayList auditArrayList = new ArrayList();
				

				// the following variables used to add blob type fields [images , files]
				SqlParameter parameter;
				ArrayList paramArrayList = new ArrayList();
				MemoryStream memStream = new MemoryStream();
				byte [] rawData;

				try
				{
					// regarding the new image_id

					if (image_id_changed)
					{
						colNames += "image_id,";
						colValues += "N'"+ image_id.ToString() + "',";
					
						if (image_id_changed)
						{
							if (audit)
							{
								if (audit_Item_image)
								{
									if (audit_image_id)
									{
										audit_action = new ClsAudit_actions();
										audit_action.GetRecord("act_table_name='Item_image' AND act_column_name='image_id'",out audit_action);
										audit_log = new ClsAudit_logs();
										audit_log.log_act_key = audit_action.act_key;
										audit_log.log_act_type = ClsAudit_actions.Action_Types.Insert;
										audit_log.log_new_value = image_id.ToString();
										audit_log.log_user_id = auditUserId;
										audit_log.log_time = DateTime.Now;

										auditArrayList.Add(audit_log);
									}
								}
							}
						}
					}
				
					// regarding the new image
					if (image_changed)
					{
						colNames += "image,";
						colValues += "@img_" + image_id.ToString()+",";

						if (image != null)
						    image.Save(memStream,System.Drawing.Imaging.ImageFormat.Jpeg);
						
						rawData = memStream.ToArray();

						parameter = new SqlParameter("@img_"+image_id.ToString(),System.Data.SqlDbType.Image,rawData.Length,"image");
						parameter.Value = rawData;
						paramArrayList.Add(parameter);
						
						if (image_changed)
						{
							if (audit)
							{
								if (audit_Item_image)
								{
									if (audit_image)
									{
										audit_action = new ClsAudit_actions();
										audit_action.GetRecord("act_table_name='Item_image' AND act_column_name='image'",out audit_action);
										audit_log = new ClsAudit_logs();
										audit_log.log_act_key = audit_action.act_key;
										audit_log.log_act_type = ClsAudit_actions.Action_Types.Insert;
										audit_log.log_new_value = (image == null) ? "" : image.ToString();
										audit_log.log_user_id = auditUserId;
										audit_log.log_time = DateTime.Now;

										auditArrayList.Add(audit_log);
									}
								}
							}
						}
					}
		
					// check arguments , if colNames is empty then there is nothing to change
					if (colNames == "")
						return true;

					// trim all , and ;
					colNames = colNames.Substring(0,colNames.Length-1);
					colValues = colValues.Substring(0,colValues.Length-1);
				
					// produce the sql command
					sqlStatement = "INSERT INTO [Item_image] (" + colNames + ") VALUES (" + colValues+")";

					// run the appropriate nonquery command
					transactions.Add(sqlStatement);
					parameters.Add(paramArrayList);

					// set oldData members
					oldData.image_id = image_id;
					oldData.image = image;

					// reset changes flags
					ResetChangesFlags();
					
					// replicate
					if (ClsValdaren_db1.replicationActive)
						if (replicationActive)	
							if (paramArrayList.Count == 0)
								ReplicateSqlCommands(sqlStatement,ref transactions,ref parameters);
							else
								ReplicateSqlCommands(sqlStatement,paramArrayList,ref transactions,ref parameters);
					
					// commet the transactions
					foreach (ClsAudit_logs log in auditArrayList)
					{
						Application.DoEvents();
				
						log.log_rec_id = df_image_id;
						log.AddSqlCommands(ref transactions, ref parameters);
					}
				
					return true;
				}
				catch (Exception ex)
				{
					if (debugMode) 
						MessageBox.Show(ex.Message);
					
					if (debugExceptionsMode)
						throw ex;
					
					return false;
				}
			}
			
			/// <summary>
			/// Deletes this record from the database.
			/// </summary>
			/// <returns>False if error.</returns>
			public bool Delete()
			{
				ClsAudit_actions audit_action;
				ClsAudit_logs audit_log;
				long original_image_id = 0;
				ArrayList auditArrayList = new ArrayList();
				original_image_id = image_id;
				if (audit)
				{
					if (audit_Item_image)
					{
						if (audit_image_id)
						{
							audit_action = new ClsAudit_actions();
							audit_action.GetRecord("act_table_name='Item_image' AND act_column_name='image_id'",out audit_action);
							audit_log = new ClsAudit_logs();
							audit_log.log_act_key = audit_action.act_key;
							audit_log.log_act_type = ClsAudit_actions.Action_Types.Delete;
							audit_log.log_user_id = auditUserId;
							audit_log.log_new_value = "";
							audit_log.log_time = DateTime.Now;
							audit_log.log_rec_id = original_image_id;
							auditArrayList.Add(audit_log);
						}
					}
				}

				if (audit)
				{
					if (audit_Item_image)
					{
						if (audit_image)
						{
							audit_action = new ClsAudit_actions();
							audit_action.GetRecord("act_table_name='Item_image' AND act_column_name='image'",out audit_action);
							audit_log = new ClsAudit_logs();
							audit_log.log_act_key = audit_action.act_key;
							audit_log.log_act_type = ClsAudit_actions.Action_Types.Delete;
							audit_log.log_user_id = auditUserId;
							audit_log.log_new_value = "";
							audit_log.log_time = DateTime.Now;
							audit_log.log_rec_id = original_image_id;
							auditArrayList.Add(audit_log);
						}
					}
				}

				
				string sqlStatement = "DELETE FROM [Item_image] WHERE image_id='"+ image_id.ToString()+"' AND ";
				sqlStatement = sqlStatement.Substring(0,sqlStatement.Length-5);		// trim the ' AND '
				
				try
				{
					if (! sqlEngine.NonQueryCommand(sqlStatement))
						throw new Exception("Error in Delete function");
			
					// reset changes flags
					ResetChangesFlags();
					
					// replicate
					if (ClsValdaren_db1.replicationActive)
						if (replicationActive)	
							Replicate(sqlStatement);
	
					// commet the transactions
					foreach (ClsAudit_logs log in auditArrayList)
					{
						Application.DoEvents();
				
						log.Add();
					}
					

					return true;
				}
				catch (Exception ex)
				{
					if (debugMode) 
						MessageBox.Show(ex.Message);
					
					if (debugExceptionsMode)
						throw ex;

					return false;
				}
			}
			
			/// <summary>
			/// Deletes this record from the database.
			/// </summary>
			/// <param name="transactions">An array containing the transactions to execute in case the return value is ERROR.</param>
			/// <param name="parameters">An array containing the parameters to execute in case the return value is ERROR.</param>
			/// <returns>False if error.</returns>
			public bool DeleteSqlCommands(ref ArrayList transactions , ref ArrayList parameters)
			{
				ClsAudit_actions audit_action;
				ClsAudit_logs audit_log;
				long original_image_id = 0;
				ArrayList auditArrayList = new ArrayList();
				original_image_id = image_id;
				if (audit)
				{
					if (audit_Item_image)
					{
						if (audit_image_id)
						{
							audit_action = new ClsAudit_actions();
							audit_action.GetRecord("act_table_name='Item_image' AND act_column_name='image_id'",out audit_action);
							audit_log = new ClsAudit_logs();
							audit_log.log_act_key = audit_action.act_key;
							audit_log.log_act_type = ClsAudit_actions.Action_Types.Delete;
							audit_log.log_user_id = auditUserId;
							audit_log.log_new_value = "";
							audit_log.log_time = DateTime.Now;
							audit_log.log_rec_id = original_image_id;
							auditArrayList.Add(audit_log);
						}
					}
				}

				if (audit)
				{
					if (audit_Item_image)
					{
						if (audit_image)
						{
							audit_action = new ClsAudit_actions();
							audit_action.GetRecord("act_table_name='Item_image' AND act_column_name='image'",out audit_action);
							audit_log = new ClsAudit_logs();
							audit_log.log_act_key = audit_action.act_key;
							audit_log.log_act_type = ClsAudit_actions.Action_Types.Delete;
							audit_log.log_user_id = auditUserId;
							audit_log.log_new_value = "";
							audit_log.log_time = DateTime.Now;
							audit_log.log_rec_id = original_image_id;
							auditArrayList.Add(audit_log);
						}
					}
				}

				
				string sqlStatement = "DELETE FROM [Item_image] WHERE image_id='"+ image_id.ToString()+"' AND ";
				sqlStatement = sqlStatement.Substring(0,sqlStatement.Length-5);		// trim the ' AND '
				
				try
				{
					// run the appropriate nonquery command
					transactions.Add(sqlStatement);
					parameters.Add(new ArrayList());
				
					// replicate
					if (ClsValdaren_db1.replicationActive)
						if (replicationActive)	
							ReplicateSqlCommands(sqlStatement,ref transactions,ref parameters);
				
					// commet the transactions
					foreach (ClsAudit_logs log in auditArrayList)
						log.AddSqlCommands(ref transactions, ref parameters);

					return true;
				}
				catch (Exception ex)
				{
					if (debugMode) 
						MessageBox.Show(ex.Message);
					
					if (debugExceptionsMode)
						throw ex;

					return false;
				}
			}
			
			/// <summary>
			/// Updates the changes in this record to the database.
			/// </summary>
			/// <returns>False if error.</returns>
			public bool Update()
			{
				string sqlStatement = "UPDATE [Item_image] SET ";
				ClsAudit_actions audit_action;
				ClsAudit_logs audit_log;
				ArrayList auditArrayList = new ArrayList();
				long original_image_id = 0;
				original_image_id = oldData.image_id;

				// the following variables used to update blob type fields [images , files]
				SqlParameter parameter;
				ArrayList paramArrayList = new ArrayList();
				MemoryStream memStream = new MemoryStream();
				byte [] rawData;

				try
				{
					// regarding the new image_id
					string image_idEntry = "";
					if (image_id_changed)
					{
						image_idEntry = "image_id=N'" + df_image_id.ToString() + "',";
						if (audit)
						{
							if (audit_Item_image)
							{
								if (audit_image_id)
								{
									audit_action = new ClsAudit_actions();
									audit_action.GetRecord("act_table_name='Item_image' AND act_column_name='image_id'",out audit_action);
									audit_log = new ClsAudit_logs();
									audit_log.log_act_key = audit_action.act_key;
									if (df_image_id.ToString() == "0")
										audit_log.log_act_type = ClsAudit_actions.Action_Types.Delete;
									else
									{
										if (oldData.image_id.ToString() == "0")
											audit_log.log_act_type = ClsAudit_actions.Action_Types.Insert;
										else
											audit_log.log_act_type = ClsAudit_actions.Action_Types.Update;
									}
									audit_log.log_new_value = image_id.ToString();
									audit_log.log_user_id = auditUserId;
									audit_log.log_rec_id = original_image_id;
									audit_log.log_time = DateTime.Now;
									auditArrayList.Add(audit_log);
								}
							}
						}
					}

					// regarding the new image
					string imageEntry = "";
					if (image_changed)
					{
						imageEntry = "image=@img_" + image_id.ToString() + ",";
						if (image != null)
						    image.Save(memStream,System.Drawing.Imaging.ImageFormat.Jpeg);
						rawData = memStream.ToArray();

						parameter = new SqlParameter("@img_"+image_id.ToString(),System.Data.SqlDbType.Image,rawData.Length,"image");
						parameter.Value = rawData;

						paramArrayList.Add(parameter);
						if (audit)
						{
							if (audit_Item_image)
							{
								if (audit_image)
								{
									audit_action = new ClsAudit_actions();
									audit_action.GetRecord("act_table_name='Item_image' AND act_column_name='image'",out audit_action);
									audit_log = new ClsAudit_logs();
									audit_log.log_act_key = audit_action.act_key;
									if (df_image == null)
										audit_log.log_act_type = ClsAudit_actions.Action_Types.Delete;
									else
									{
										if (oldData.image == null)
											audit_log.log_act_type = ClsAudit_actions.Action_Types.Insert;
										else
											audit_log.log_act_type = ClsAudit_actions.Action_Types.Update;
									}
									audit_log.log_new_value = (image == null) ? "" : image.ToString();
									audit_log.log_user_id = auditUserId;
									audit_log.log_rec_id = original_image_id;
									audit_log.log_time = DateTime.Now;
									auditArrayList.Add(audit_log);
								}
							}
						}
					}
		
					// check arguments , if empty then there is nothing to change
					if (image_idEntry == "" && imageEntry == "" )
						return true;

					sqlStatement += image_idEntry+imageEntry;
					
					// trim all , and ;
					if (sqlStatement[sqlStatement.Length-1] == ',')
						sqlStatement = sqlStatement.Substring(0,sqlStatement.Length-1);

					// the where sql statement
					string whereString = " WHERE ";

					whereString += "image_id='" + original_image_id.ToString()+"' AND ";
					whereString = whereString.Substring(0,whereString.Length-5);		// trim the ' AND '
					sqlStatement+= whereString;

					if (paramArrayList.Count == 0)
					{
						if (! sqlEngine.NonQueryCommand(sqlStatement))
							throw new Exception("Error in Update function");
					}
					else
					{
						if (! sqlEngine.NonQueryCommand(sqlStatement,paramArrayList))
							throw new Exception("Error in Update function");
					}

					// change old data member
					oldData.image_id = image_id;
					oldData.image = image;

					// reset changes flags
					ResetChangesFlags();
					
					// replicate
					if (ClsValdaren_db1.replicationActive)
						if (replicationActive)	
							if (paramArrayList.Count == 0)
								Replicate(sqlStatement);
							else
								Replicate(sqlStatement,paramArrayList);
					
					// commet the transactions
					foreach (ClsAudit_logs log in auditArrayList)
					{
						Application.DoEvents();
				
						log.Add();
					}
				
					return true;
				}
				catch (Exception ex)
				{
					if (debugMode) 
						MessageBox.Show(ex.Message);
					
					if (debugExceptionsMode)
						throw ex;

					return false;
				}
			}


			/// <summary>
			/// Updates the changes in this record to the database.
			/// </summary>
			/// <param name="transactions">An array containing the transactions to execute in case the return value is ERROR.</param>
			/// <param name="parameters">An array containing the parameters to execute in case the return value is ERROR.</param>
			/// <returns>False if error.</returns>
			public bool UpdateSqlCommands(ref ArrayList transactions , ref ArrayList parameters)
			{
				string sqlStatement = "UPDATE [Item_image] SET ";
				ClsAudit_actions audit_action;
				ClsAudit_logs audit_log;
				ArrayList auditArrayList = new ArrayList();
				long original_image_id = 0;
				original_image_id = oldData.image_id;

				// the following variables used to update blob type fields [images , files]
				SqlParameter parameter;
				ArrayList paramArrayList = new ArrayList();
				MemoryStream memStream = new MemoryStream();
				byte [] rawData;

				try
				{
					// regarding the new image_id
					string image_idEntry = "";
					if (image_id_changed)
					{
						image_idEntry = "image_id=N'" + df_image_id.ToString() + "',";
						if (audit)
						{
							if (audit_Item_image)
							{
								if (audit_image_id)
								{
									audit_action = new ClsAudit_actions();
									audit_action.GetRecord("act_table_name='Item_image' AND act_column_name='image_id'",out audit_action);
									audit_log = new ClsAudit_logs();
									audit_log.log_act_key = audit_action.act_key;
									if (df_image_id.ToString() == "0")
										audit_log.log_act_type = ClsAudit_actions.Action_Types.Delete;
									else
									{
										if (oldData.image_id.ToString() == "0")
											audit_log.log_act_type = ClsAudit_actions.Action_Types.Insert;
										else
											audit_log.log_act_type = ClsAudit_actions.Action_Types.Update;
									}
									audit_log.log_new_value = image_id.ToString();
									audit_log.log_user_id = auditUserId;
									audit_log.log_rec_id = original_image_id;
									audit_log.log_time = DateTime.Now;
									auditArrayList.Add(audit_log);
								}
							}
						}
					}

					// regarding the new image
					string imageEntry = "";
					if (image_changed)
					{
						imageEntry = "image=@img_" + image_id.ToString() + ",";
						if (image != null)
						    image.Save(memStream,System.Drawing.Imaging.ImageFormat.Jpeg);
						rawData = memStream.ToArray();

						parameter = new SqlParameter("@img_"+image_id.ToString(),System.Data.SqlDbType.Image,rawData.Length,"image");
						parameter.Value = rawData;

						paramArrayList.Add(parameter);
						if (audit)
						{
							if (audit_Item_image)
							{
								if (audit_image)
								{
									audit_action = new ClsAudit_actions();
									audit_action.GetRecord("act_table_name='Item_image' AND act_column_name='image'",out audit_action);
									audit_log = new ClsAudit_logs();
									audit_log.log_act_key = audit_action.act_key;
									if (df_image == null)
										audit_log.log_act_type = ClsAudit_actions.Action_Types.Delete;
									else
									{
										if (oldData.image == null)
											audit_log.log_act_type = ClsAudit_actions.Action_Types.Insert;
										else
											audit_log.log_act_type = ClsAudit_actions.Action_Types.Update;
									}
									audit_log.log_new_value = (image == null) ? "" : image.ToString();
									audit_log.log_user_id = auditUserId;
									audit_log.log_rec_id = original_image_id;
									audit_log.log_time = DateTime.Now;
									auditArrayList.Add(audit_log);
								}
							}
						}
					}
		
					// check arguments , if empty then there is nothing to change
					if (image_idEntry == "" && imageEntry == "" )
						return true;

					sqlStatement += image_idEntry+imageEntry;
					
					// trim all , and ;
					if (sqlStatement[sqlStatement.Length-1] == ',')
						sqlStatement = sqlStatement.Substring(0,sqlStatement.Length-1);

					// the where sql statement
					string whereString = " WHERE ";

					whereString += "image_id='" + original_image_id.ToString()+"' AND ";
					whereString = whereString.Substring(0,whereString.Length-5);		// trim the ' AND '
					sqlStatement+= whereString;

					// run the appropriate nonquery command
					transactions.Add(sqlStatement);
					parameters.Add(paramArrayList);

					// change old data member
					oldData.image_id = image_id;
					oldData.image = image;

					// reset changes flags
					ResetChangesFlags();
					
					// replicate
					if (ClsValdaren_db1.replicationActive)
						if (replicationActive)	
							if (paramArrayList.Count == 0)
								ReplicateSqlCommands(sqlStatement,ref transactions,ref parameters);
							else
								ReplicateSqlCommands(sqlStatement,paramArrayList,ref transactions,ref parameters);
					
					// commet the transactions
					foreach (ClsAudit_logs log in auditArrayList)
					{
						Application.DoEvents();
				
						log.AddSqlCommands(ref transactions, ref parameters);
					}
				
					return true;
				}
				catch (Exception ex)
				{
					if (debugMode) 
						MessageBox.Show(ex.Message);
					
					if (debugExceptionsMode)
						throw ex;

					return false;
				}
			}

			#endregion

			#region Column Names Class

			public static class Column_Names
			{
				public static string image_id
				{
					get { return "image_id";}

				}
				public static string image
				{
					get { return "image";}

				}
			}
			
			#endregion

			public static class Functions
			{
				/// <summary>
				/// Gets the first record that answers the given condition.
				/// </summary>
				/// <param name="condition">The condition part of the query string.For example : "image_id=4" </param>
				/// <param name="Item_image">The wanted record, null if not found.</param>
				/// <returns>False if error.</returns>
				public static bool GetRecord(string condition, out ClsItem_image Item_image)
				{
					Item_image = new ClsItem_image();

					string sqlStatement = "SELECT * FROM [Item_image]";

					sqlStatement += " WHERE " + condition;
				
					SqlEngine sqlEngine;

					SqlDataReader myReader;


					try
					{
						sqlEngine = new SqlEngine(connectionString);

						if (! sqlEngine.ReadData(sqlStatement,out myReader))
							throw new Exception("Error in Get function");

						if (myReader.Read())
						{
						
							if (!Convert.IsDBNull(myReader["image_id"])) 
							{
								Item_image.image_id = Convert.ToInt64(myReader["image_id"].ToString());
							}
							else
								Item_image.image_id = 0;

							Item_image.oldData.image_id = Item_image.image_id;
					
							if (!Convert.IsDBNull(myReader["image"])) 
							{
								try 
								{
									Item_image.image = Image.FromStream(new MemoryStream((byte[]) myReader["image"]));
								}
								catch(ArgumentException)
								{
									Item_image.image = null;
									Item_image.oldData.image = null;
								}
							}
							else
								Item_image.image = null;
															
					Item_image.oldData.image = Item_image.image;
						
						Item_image.ResetChangesFlags();
					
						}
						else  // no matches to the condition
							Item_image = null;

						myReader.Close();

						return true;
					}
					catch (Exception ex)
					{	
						if (debugMode)
							MessageBox.Show(ex.Message);

						if (debugExceptionsMode)
							throw ex;
						
						Item_image = null;

						return false;
					}
				}


				/// <summary>
				/// Gets all the records that answers the given condition.
				/// </summary>
				/// <param name="condition">The condition part of the query string.For example : "image_id=4" </param>
				/// <param name="Item_imageRecords">The wanted records, is empty if not found.</param>
				/// <returns>False if error.</returns>
				public static bool GetRecords(string condition, out ArrayList Item_imageRecords)
				{
					Item_imageRecords = new ArrayList();
					ClsItem_image Item_image;
					string sqlStatement = "SELECT * FROM [Item_image]";

					sqlStatement += " WHERE " + condition;


					SqlDataReader myReader;

					try
					{
						if (! sqlEngine.ReadData(sqlStatement,out myReader))
							throw new Exception("Error in Get function");

						while (myReader.Read())
						{	
							Item_image = new ClsItem_image();

							if (!Convert.IsDBNull(myReader["image_id"])) 
							{
								Item_image.image_id = Convert.ToInt64(myReader["image_id"].ToString());
							}
							else
								Item_image.image_id = 0;

							Item_image.oldData.image_id = Item_image.image_id;
					
							if (!Convert.IsDBNull(myReader["image"])) 
							{
								try 
								{
									Item_image.image = Image.FromStream(new MemoryStream((byte[]) myReader["image"]));
								}
								catch(ArgumentException)
								{
									Item_image.image = null;
									Item_image.oldData.image = null;
								}
							}
							else
								Item_image.image = null;
															
					Item_image.oldData.image = Item_image.image;
						
							Item_image.ResetChangesFlags();
							Item_imageRecords.Add(Item_image);
						}

						myReader.Close();
						
					
						return true;
					}
					catch (Exception ex)
					{
						if (debugMode)
							MessageBox.Show(ex.Message);
						
						if (debugExceptionsMode)
								throw ex;

						return false;
					}
				}

				/// <summary>
				/// Gets all the records from the database.
				/// </summary>
				/// <param name="Item_imageRecords">All the records from the database table</param>
				/// <returns>False if error.</returns>
				public static bool GetAll(out ArrayList Item_imageRecords)
				{
					Item_imageRecords = new ArrayList();
					ClsItem_image Item_image;
					string sqlStatement = "SELECT * FROM [Item_image]";


					SqlDataReader myReader;

					try
					{
						if (! sqlEngine.ReadData(sqlStatement,out myReader))
							throw new Exception("Error in Get function");

						while (myReader.Read())
						{
							Item_image = new ClsItem_image();

							if (!Convert.IsDBNull(myReader["image_id"])) 
							{
								Item_image.image_id = Convert.ToInt64(myReader["image_id"].ToString());
							}
							else
								Item_image.image_id = 0;

							Item_image.oldData.image_id = Item_image.image_id;
					
							if (!Convert.IsDBNull(myReader["image"])) 
							{
								try 
								{
									Item_image.image = Image.FromStream(new MemoryStream((byte[]) myReader["image"]));
								}
								catch(ArgumentException)
								{
									Item_image.image = null;
									Item_image.oldData.image = null;
								}
							}
							else
								Item_image.image = null;
															
					Item_image.oldData.image = Item_image.image;
						
							Item_image.ResetChangesFlags();
							Item_imageRecords.Add(Item_image);
						}
						
						myReader.Close();

						if (Item_imageRecords.Count == 0)
							Item_image = null;
					
						return true;
					}
					catch (Exception ex)
					{
						if (debugMode)
							MessageBox.Show(ex.Message);
						
						if (debugExceptionsMode)
							throw ex;

						return false;
					}
				}
			}
		}
		#endregion

		#region ClsItem_Type class.

				/// <summary>
			///  Represents a record in the Item_Type table.
			///  You can Add,Delete and Update the type_id, type, Type_Parent objects.
			/// </summary>
			public partial class ClsItem_Type
		{
			#region Private data members

			private string basicQueryString = "SELECT * FROM [Item_Type]";
			public ArrayList relationshipChecks = new ArrayList();	// an array containing the sql check strings for relationship	

			private long df_type_id;
			private string df_type;
			private long? df_Type_Parent;
			
			private bool type_id_changed = false;
			private bool type_changed = false;
			private bool Type_Parent_changed = false;
			
			private bool audit_type_id = false;
			private bool audit_type = false;
			private bool audit_Type_Parent = false;
			
			private OldData oldData = new OldData();

			#endregion
			
			#region Constructors

			/// <summary>
			/// The Default Constructor
			/// </summary>
			public ClsItem_Type()
			{}
			
			/// <summary>
			/// Constructor that donates a record
			/// </summary>
			/// <param name="type_id">Item_type "type_id" pk value</param>
			public ClsItem_Type(long type_id)
			{	
				this.type_id=type_id;
			}

			#endregion
			#region Public functions

			
			/// <summary>
			/// Checks whether records which depend on this record exists.
			/// </summary>
			/// <returns>False if error.</returns>
			public bool DependanciesExist(out bool dependancyExists)
			{
				dependancyExists = true;
				
				try
				{
					foreach(String s in relationshipChecks)
					{
						if (! sqlEngine.DataExists(s,out dependancyExists))
							return false;

						if (dependancyExists)
							return true;
					}

		
					return true;
				}
				catch (Exception ex)
				{
					if (debugMode) 
						MessageBox.Show(ex.Message);
					
					if (debugExceptionsMode)
						throw ex;

					return false;
				}
			}


			/// <summary>
			/// custom toString function.
			/// </summary>
			/// <returns>string</returns>
			public override string ToString()
			{
				return this.GetType().Name.ToString().Substring(3);
			}
			
			#endregion
			
			#region Public properties

			public string BasicQueryString
			{
				get { return basicQueryString;}
				set { basicQueryString = value; }
			}


			/// <summary>
			/// Gets or sets the "type_id" field which represents
			/// The table's primary key.
			/// default value : none
			/// </summary>
			public long type_id
			{
				get { return df_type_id; }
				set 
				{
					df_type_id = value;
					oldData.type_id = value;
					type_id_changed = true;	
				}
			}
			
			/// <summary>
			/// Gets or sets the "type" nullable field.
			/// default value : none
			/// </summary>
			public string type
			{
				get { return df_type; }
				set
				{
					if (oldData.type!=value)
					{
						df_type = value;
						oldData.type = value;
						type_changed = true;
					}
				}
			}
			
			/// <summary>
			/// Gets or sets the "Type_Parent" nullable field.
			/// default value : none
			/// </summary>
			public long? Type_Parent
			{
				get { return df_Type_Parent; }
				set
				{
					if (oldData.Type_Parent!=value)
					{
						df_Type_Parent = value;
						oldData.Type_Parent = value;
						Type_Parent_changed = true;
					}
				}
			}
			#endregion

			/// <summary>
			/// resets all the 'has changed' flags.
			/// </summary>
			public void ResetChangesFlags()
			{
				type_id_changed = false;
				type_changed = false;
				Type_Parent_changed = false;
			}
		}
		#endregion
	}
}
