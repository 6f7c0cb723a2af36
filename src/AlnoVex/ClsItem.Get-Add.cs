/*
 * Loads rows of the item table into ClsItem objects, and inserts a new item row from one object's
 * changed fields. The readers copy each column into both the live field and oldData, turn database
 * NULLs into 0 or null, then clear the change flags. GetNext, GetPrevious, GetFirst and GetLast
 * build WHERE and ORDER BY text and pass it, or an open reader, to GetRecord. Add inserts only the
 * flagged columns, then syncs oldData, clears the flags, may replicate the statement and writes
 * the queued audit rows.
 */
using System;
using System.Collections;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using System.IO;

namespace AlnoVex
{
	//class for accessing table: item
	public static partial class ClsValdaren_db1
	{
		public partial class ClsItem
		{
			//checks if there are item records with condition
			//creates an arraylist with item class of found records
			public bool GetRecords(string condition, out ArrayList itemRecords)
			{
				// The list is created before the try, so the caller gets a non-null list even when
				// the query fails; after a failure midway it holds the rows converted before the
				// error.
				itemRecords = new ArrayList();
				ClsItem itemTmpClass;
				// condition is appended verbatim after WHERE, so it must be a complete, non-empty
				// SQL predicate; for example "item_active=1" gives SELECT * FROM [item] WHERE
				// item_active=1.
				string sqlStatement = "SELECT * FROM [item]";
				sqlStatement += " WHERE " + condition;
				SqlDataReader dataReader;
				
				try
				{
					// A false result from ReadData is turned into an exception, so the single
					// catch block below handles it the same way as a conversion error on a column.
					if (!sqlEngine.ReadData(sqlStatement, out dataReader))
						throw new Exception("Error in Get function");
				
					while(dataReader.Read())
					{
						// Each row gets its own instance, so changing one list entry never affects
						// another.
						itemTmpClass = new ClsItem();

						//item_id
						if (!Convert.IsDBNull(dataReader["item_id"]))
						{
							// Each value is turned into text and parsed back into the field type;
							// a NULL id becomes 0, so after loading it looks the same as a stored
							// id of 0.
							itemTmpClass.item_id = Convert.ToInt64(dataReader["item_id"].ToString());
						}
						else
							itemTmpClass.item_id = 0;	
						// Mirroring every loaded value into oldData gives later change detection a
						// baseline equal to what the database held at read time.
						itemTmpClass.oldData.item_id = itemTmpClass.item_id;

						//item_type
						if (!Convert.IsDBNull(dataReader["item_type"]))
						{
							itemTmpClass.item_type = Convert.ToInt64(dataReader["item_type"].ToString());
						}
						else
							itemTmpClass.item_type = 0;	
						itemTmpClass.oldData.item_type = itemTmpClass.item_type;

						//item_name
						if (!Convert.IsDBNull(dataReader["item_name"]))
						{
							// Text columns keep null for a database NULL rather than an empty
							// string, so code using item_name must allow null.
							itemTmpClass.item_name = Convert.ToString(dataReader["item_name"].ToString());
						}
						else
							itemTmpClass.item_name = null;	
						itemTmpClass.oldData.item_name = itemTmpClass.item_name;

						//item_cost
						if (!Convert.IsDBNull(dataReader["item_cost"]))
						{
							// item_cost, item_price and item_Discount turn a NULL into 0, so after
							// loading a NULL cost and a stored cost of 0 look the same.
							itemTmpClass.item_cost = Convert.ToDouble(dataReader["item_cost"].ToString());
						}
						else
							itemTmpClass.item_cost = 0;	
						itemTmpClass.oldData.item_cost = itemTmpClass.item_cost;

						//item_price
						if (!Convert.IsDBNull(dataReader["item_price"]))
						{
							itemTmpClass.item_price = Convert.ToDouble(dataReader["item_price"].ToString());
						}
						else
							itemTmpClass.item_price = 0;	
						itemTmpClass.oldData.item_price = itemTmpClass.item_price;

						//item_dealer_price
						if (!Convert.IsDBNull(dataReader["item_dealer_price"]))
						{
							// Unlike item_cost and item_price, a NULL dealer price stays null, and
							// Add later writes a null back as SQL NULL.
							itemTmpClass.item_dealer_price = Convert.ToDouble(dataReader["item_dealer_price"].ToString());
						}
						else
							itemTmpClass.item_dealer_price = null;	
						itemTmpClass.oldData.item_dealer_price = itemTmpClass.item_dealer_price;

						//item_count
						if (!Convert.IsDBNull(dataReader["item_count"]))
						{
							// Convert.ToInt32 throws OverflowException for a stored value above
							// 2147483647; the catch below then ends the read and the method
							// returns false.
							itemTmpClass.item_count = Convert.ToInt32(dataReader["item_count"].ToString());
						}
						else
							itemTmpClass.item_count = 0;	
						itemTmpClass.oldData.item_count = itemTmpClass.item_count;

						//item_supplier
						if (!Convert.IsDBNull(dataReader["item_supplier"]))
						{
							itemTmpClass.item_supplier = Convert.ToInt64(dataReader["item_supplier"].ToString());
						}
						else
							itemTmpClass.item_supplier = 0;	
						itemTmpClass.oldData.item_supplier = itemTmpClass.item_supplier;

						//item_active
						if (!Convert.IsDBNull(dataReader["item_active"]))
						{
							// A stored value outside 0 to 255 makes Convert.ToByte throw, which
							// ends the whole read through the catch block, not just this row.
							itemTmpClass.item_active = Convert.ToByte(dataReader["item_active"].ToString());
						}
						else
							itemTmpClass.item_active = 0;	
						itemTmpClass.oldData.item_active = itemTmpClass.item_active;

						//item_image
						if (!Convert.IsDBNull(dataReader["item_image"]))
						{
							// item_image, item_isGroup and item_BarCode keep null for NULL, while
							// item_active and item_supplier fall back to 0.
							itemTmpClass.item_image = Convert.ToInt64(dataReader["item_image"].ToString());
						}
						else
							itemTmpClass.item_image = null;	
						itemTmpClass.oldData.item_image = itemTmpClass.item_image;

						//item_isGroup
						if (!Convert.IsDBNull(dataReader["item_isGroup"]))
						{
							itemTmpClass.item_isGroup = Convert.ToByte(dataReader["item_isGroup"].ToString());
						}
						else
							itemTmpClass.item_isGroup = null;	
						itemTmpClass.oldData.item_isGroup = itemTmpClass.item_isGroup;

						//item_BarCode
						if (!Convert.IsDBNull(dataReader["item_BarCode"]))
						{
							itemTmpClass.item_BarCode = Convert.ToInt64(dataReader["item_BarCode"].ToString());
						}
						else
							itemTmpClass.item_BarCode = null;	
						itemTmpClass.oldData.item_BarCode = itemTmpClass.item_BarCode;

						//item_Description
						if (!Convert.IsDBNull(dataReader["item_Description"]))
						{
							// The value is already text, so the conversion only copies it; a NULL
							// description stays null.
							itemTmpClass.item_Description = Convert.ToString(dataReader["item_Description"].ToString());
						}
						else
							itemTmpClass.item_Description = null;	
						itemTmpClass.oldData.item_Description = itemTmpClass.item_Description;

						//item_ReorderPoint
						if (!Convert.IsDBNull(dataReader["item_ReorderPoint"]))
						{
							// item_count and item_ReorderPoint are parsed as Int32 and both become
							// 0 when NULL.
							itemTmpClass.item_ReorderPoint = Convert.ToInt32(dataReader["item_ReorderPoint"].ToString());
						}
						else
							itemTmpClass.item_ReorderPoint = 0;	
						itemTmpClass.oldData.item_ReorderPoint = itemTmpClass.item_ReorderPoint;

						//item_Discount
						if (!Convert.IsDBNull(dataReader["item_Discount"]))
						{
							itemTmpClass.item_Discount = Convert.ToDouble(dataReader["item_Discount"].ToString());
						}
						else
							itemTmpClass.item_Discount = 0;	
						itemTmpClass.oldData.item_Discount = itemTmpClass.item_Discount;

						// Flags are reset only after oldData is complete, so the loaded object
						// starts with no pending changes measured against that baseline.
						itemTmpClass.ResetChangesFlags();
						itemRecords.Add(itemTmpClass);
				   	}
					// The SELECT has no ORDER BY, so the order of the list is whatever the
					// database returns; an empty result still returns true with an empty list.
					dataReader.Close();

					return true;
				}
				catch(Exception ex)
				{
					// With neither debug switch set, the error is swallowed and only the false
					// return tells the caller about it.
					if (debugMode)
						MessageBox.Show(ex.Message);
					if (debugExceptionsMode)
						throw ex;
					return false;
				}
			}
			//--------------------------------------------------
			//returns all the records as an arraylist
			public bool GetAll(out ArrayList itemRecords)
			{
				itemRecords = new ArrayList();
				ClsItem itemTmpClass;
				// Uses the same per-column mapping as GetRecords but has no WHERE clause, so every
				// row of the table is loaded into memory at once.
				string sqlStatement = "SELECT * FROM [item]";
				SqlDataReader dataReader;
				
				try
				{
					if (!sqlEngine.ReadData(sqlStatement, out dataReader))
						throw new Exception("Error in Get function");
				
					// An empty table skips the loop, and the method still returns true with an
					// empty list.
					while(dataReader.Read())
					{
						itemTmpClass = new ClsItem();

						//item_id
						if (!Convert.IsDBNull(dataReader["item_id"]))
						{
							itemTmpClass.item_id = Convert.ToInt64(dataReader["item_id"].ToString());
						}
						else
							itemTmpClass.item_id = 0;	
						itemTmpClass.oldData.item_id = itemTmpClass.item_id;

						//item_type
						if (!Convert.IsDBNull(dataReader["item_type"]))
						{
							itemTmpClass.item_type = Convert.ToInt64(dataReader["item_type"].ToString());
						}
						else
							itemTmpClass.item_type = 0;	
						itemTmpClass.oldData.item_type = itemTmpClass.item_type;

						//item_name
						if (!Convert.IsDBNull(dataReader["item_name"]))
						{
							itemTmpClass.item_name = Convert.ToString(dataReader["item_name"].ToString());
						}
						else
							itemTmpClass.item_name = null;	
						itemTmpClass.oldData.item_name = itemTmpClass.item_name;

						//item_cost
						if (!Convert.IsDBNull(dataReader["item_cost"]))
						{
							itemTmpClass.item_cost = Convert.ToDouble(dataReader["item_cost"].ToString());
						}
						else
							itemTmpClass.item_cost = 0;	
						itemTmpClass.oldData.item_cost = itemTmpClass.item_cost;

						//item_price
						if (!Convert.IsDBNull(dataReader["item_price"]))
						{
							itemTmpClass.item_price = Convert.ToDouble(dataReader["item_price"].ToString());
						}
						else
							itemTmpClass.item_price = 0;	
						itemTmpClass.oldData.item_price = itemTmpClass.item_price;

						//item_dealer_price
						if (!Convert.IsDBNull(dataReader["item_dealer_price"]))
						{
							itemTmpClass.item_dealer_price = Convert.ToDouble(dataReader["item_dealer_price"].ToString());
						}
						else
							itemTmpClass.item_dealer_price = null;	
						itemTmpClass.oldData.item_dealer_price = itemTmpClass.item_dealer_price;

						//item_count
						if (!Convert.IsDBNull(dataReader["item_count"]))
						{
							itemTmpClass.item_count = Convert.ToInt32(dataReader["item_count"].ToString());
						}
						else
							itemTmpClass.item_count = 0;	
						itemTmpClass.oldData.item_count = itemTmpClass.item_count;

						//item_supplier
						if (!Convert.IsDBNull(dataReader["item_supplier"]))
						{
							itemTmpClass.item_supplier = Convert.ToInt64(dataReader["item_supplier"].ToString());
						}
						else
							itemTmpClass.item_supplier = 0;	
						itemTmpClass.oldData.item_supplier = itemTmpClass.item_supplier;

						//item_active
						if (!Convert.IsDBNull(dataReader["item_active"]))
						{
							itemTmpClass.item_active = Convert.ToByte(dataReader["item_active"].ToString());
						}
						else
							itemTmpClass.item_active = 0;	
						itemTmpClass.oldData.item_active = itemTmpClass.item_active;

						//item_image
						if (!Convert.IsDBNull(dataReader["item_image"]))
						{
							itemTmpClass.item_image = Convert.ToInt64(dataReader["item_image"].ToString());
						}
						else
							itemTmpClass.item_image = null;	
						itemTmpClass.oldData.item_image = itemTmpClass.item_image;

						//item_isGroup
						if (!Convert.IsDBNull(dataReader["item_isGroup"]))
						{
							itemTmpClass.item_isGroup = Convert.ToByte(dataReader["item_isGroup"].ToString());
						}
						else
							itemTmpClass.item_isGroup = null;	
						itemTmpClass.oldData.item_isGroup = itemTmpClass.item_isGroup;

						//item_BarCode
						if (!Convert.IsDBNull(dataReader["item_BarCode"]))
						{
							itemTmpClass.item_BarCode = Convert.ToInt64(dataReader["item_BarCode"].ToString());
						}
						else
							itemTmpClass.item_BarCode = null;	
						itemTmpClass.oldData.item_BarCode = itemTmpClass.item_BarCode;

						//item_Description
						if (!Convert.IsDBNull(dataReader["item_Description"]))
						{
							itemTmpClass.item_Description = Convert.ToString(dataReader["item_Description"].ToString());
						}
						else
							itemTmpClass.item_Description = null;	
						itemTmpClass.oldData.item_Description = itemTmpClass.item_Description;

						//item_ReorderPoint
						if (!Convert.IsDBNull(dataReader["item_ReorderPoint"]))
						{
							itemTmpClass.item_ReorderPoint = Convert.ToInt32(dataReader["item_ReorderPoint"].ToString());
						}
						else
							itemTmpClass.item_ReorderPoint = 0;	
						itemTmpClass.oldData.item_ReorderPoint = itemTmpClass.item_ReorderPoint;

						//item_Discount
						if (!Convert.IsDBNull(dataReader["item_Discount"]))
						{
							itemTmpClass.item_Discount = Convert.ToDouble(dataReader["item_Discount"].ToString());
						}
						else
							itemTmpClass.item_Discount = 0;	
						itemTmpClass.oldData.item_Discount = itemTmpClass.item_Discount;

						itemTmpClass.ResetChangesFlags();
						itemRecords.Add(itemTmpClass);
				   	}
					dataReader.Close();
					
					if (itemRecords.Count == 0)
						itemTmpClass = null;
					
					return true;
				}
				catch(Exception ex)
				{
					// Error handling matches GetRecords: a message box, an optional rethrow,
					// otherwise false with the rows read so far.
					if (debugMode)
						MessageBox.Show(ex.Message);
					if (debugExceptionsMode)
						throw ex;
					return false;
				}
			}
			//--------------------------------------------------
			//gets the next record of column with given value pair
			public bool GetNext(string colName, string cmpValue, out ClsItem nextRecord)
			{
				// Single quotes in cmpValue are doubled and a null becomes an empty string, so
				// ("item_name", "O'Brien") yields item_name>'O''Brien' ORDER BY item_name; colName
				// itself goes in unquoted. Ascending order puts the nearest greater value first.
				return GetRecord(colName + ">'" + (cmpValue ?? "").Replace("'", "''") + "' ORDER BY " + colName, out nextRecord);
			}
			//--------------------------------------------------
			//gets the next record of column with given value pair
			//applying an extra sql condition
			public bool GetNext(string colName, string cmpValue, string sqlCondition, out ClsItem nextRecord)
			{
				// sqlCondition is inserted as-is between AND and ORDER BY, so a condition
				// containing OR needs its own parentheses to stay bound to the comparison;
				// ("item_name", "B", "item_active=1") gives item_name>'B' AND item_active=1 ORDER
				// BY item_name.
				return GetRecord(colName + ">'" + (cmpValue ?? "").Replace("'", "''") + "' AND " +  sqlCondition + " ORDER BY " + colName, out nextRecord);
			}
			//--------------------------------------------------
			//gets the previous record of column with given value pair
			public bool GetPrevious(string colName, string cmpValue, out ClsItem prevRecord)
			{
				// Mirrors GetNext with less-than and descending order, so the nearest smaller
				// value comes first; when colName is a numeric column, SQL Server converts the
				// quoted literal for the comparison.
				return GetRecord(colName + "<'" + (cmpValue ?? "").Replace("'", "''") + "' ORDER BY " + colName + " DESC", out prevRecord);
			}
			//--------------------------------------------------
			//gets the previous record of column with given value pair
			//applying an extra sql condition
			public bool GetPrevious(string colName, string cmpValue, string sqlCondition, out ClsItem prevRecord)
			{
				// Same as the overload above, with sqlCondition AND-ed in before the descending
				// ORDER BY.
				return GetRecord(colName + "<'" + (cmpValue ?? "").Replace("'", "''") + "' AND " + sqlCondition + " ORDER BY " + colName + " DESC", out prevRecord);
			}
			//--------------------------------------------------
			//gets the first record of column with order by given column
			//and class has the found values, if found returns true else false
			public bool GetFirst(string colName, out ClsItem firstRecord)
			{
				//provide a class instance to fill with new values
				firstRecord = null;
				SqlDataReader dataReader;
				
				// There is no try block here: a failed ReadData returns false and leaves
				// firstRecord null, while a false from GetRecord raises an exception that reaches
				// the caller.
				if (!sqlEngine.ReadData("SELECT * FROM [item] ORDER BY " + colName, out dataReader))
					return false;
				
				// The reader is already sorted ascending by colName, so its first row holds the
				// lowest value of that column.
				if (!GetRecord(dataReader, out firstRecord))
					throw new Exception("Error in Get function");

				dataReader.Close();
				return true;
			}
			//--------------------------------------------------
			//gets the first record of column with order by given column
			//and class has the found values, if found returns true else false
			//applying an extra sql condition
			public bool GetFirst(string colName, string sqlCondition, out ClsItem firstRecord)
			{
				//provide a class instance to fill with new values
				firstRecord = null;
				SqlDataReader dataReader;
				
				// sqlCondition goes straight after WHERE and must be a complete predicate; colName
				// follows ORDER BY unquoted.
				if (!sqlEngine.ReadData("SELECT * FROM [item] WHERE " + sqlCondition + " ORDER BY " + colName, out dataReader))
					return false;
				
				if (!GetRecord(dataReader, out firstRecord))
					throw new Exception("Error in Get function");

				dataReader.Close();
				return true;
			}
			//--------------------------------------------------
			//gets the last record of column with order by given column
			//and class has the found values, if found returns true else false
			//and class has the found values
			public bool GetLast(string colName, out ClsItem lastRecord)
			{
				//provide a class instance to fill with new values
				lastRecord = null;
				SqlDataReader dataReader;
				
				// Descending order makes the reader's first row the one with the highest value of
				// colName, so no row count is needed to find the last record.
				if (!sqlEngine.ReadData("SELECT * FROM [item] ORDER BY " + colName + " DESC", out dataReader))
					return false;
				
				if (!GetRecord(dataReader, out lastRecord))
					throw new Exception("Error in Get function");

				dataReader.Close();
				return true;
			}
			//--------------------------------------------------
			//gets the last record of column with order by given column
			//and class has the found values, if found returns true else false
			//applying an extra sql condition
			public bool GetLast(string colName, string sqlCondition, out ClsItem lastRecord)
			{
				//provide a class instance to fill with new values
				lastRecord = null;
				SqlDataReader dataReader;
				
				// Same as the GetLast above with a filter; ("item_price", "item_active=1")
				// produces SELECT * FROM [item] WHERE item_active=1 ORDER BY item_price DESC.
				if (!sqlEngine.ReadData("SELECT * FROM [item] WHERE " + sqlCondition + " ORDER BY " + colName + " DESC", out dataReader))
					return false;
				
				if (!GetRecord(dataReader, out lastRecord))
					throw new Exception("Error in Get function");

				dataReader.Close();
				return true;
			}
			//--------------------------------------------------
			//adds a record to the corresponding table using class properties
			public bool Add()
			{
				string sqlStatement;
				// sqlCols and sqlVals grow in step, one name and one value per changed field, each
				// followed by a comma, so the nth entry in both always refers to the same column.
				string sqlVals = "";
				string sqlCols = "";
				ClsAudit_actions audit_action;
				ClsAudit_logs audit_log;
				// Audit entries are only queued here and are written after the insert succeeds; an
				// exception before that point skips the write loop, so a failed insert leaves no
				// audit rows.
				ArrayList audit_logs = new ArrayList();
				
				SqlParameter parameter;
				// Holds parameters for the text columns only; if it stays empty, the insert runs
				// as plain SQL text.
				ArrayList sqlParameters = new ArrayList();

				try
				{

					// Only fields whose _changed flag is set are included in the INSERT; omitted
					// columns are left for the database to fill.
					if (item_id_changed)
					{
						sqlCols += "item_id" + ",";
						// Numbers are written as quoted Unicode literals such as N'42', and SQL
						// Server converts them to the column type.
						sqlVals += "N'" + item_id + "',";
						if (item_id_changed)
						{					
							// An audit entry needs three switches to be on: the global
							// ClsValdaren_db1.audit, the table-level audit_item and the
							// column-level audit_item_id.
							if (ClsValdaren_db1.audit)
							{
								if (audit_item)
								{
									if (audit_item_id)
									{
										audit_action = new ClsAudit_actions();
										// Looks up the audit action row for this table and column,
										// so its act_key can be stored in the log entry.
										audit_action.GetRecord("act_table_name='item' AND act_column_name='item_id'", out audit_action);
								
										audit_log = new ClsAudit_logs();
										audit_log.log_act_key = audit_action.act_key;
										// The entry is marked as an insert and records only the
										// new value, since there is no earlier one.
										audit_log.log_act_type = ClsAudit_actions.Action_Types.Insert;
										audit_log.log_new_value = item_id.ToString();
										audit_log.log_user_id = auditUserId;
										audit_log.log_time = DateTime.Now;
										audit_logs.Add(audit_log);
									}	
								}
					    	}
					    }
					}
					if (item_type_changed)
					{
						sqlCols += "item_type" + ",";
						// item_type is written the same way as item_id, as a quoted literal of its
						// decimal digits.
						sqlVals += "N'" + item_type + "',";
						if (item_type_changed)
						{					
							if (ClsValdaren_db1.audit)
							{
								if (audit_item)
								{
									if (audit_item_type)
									{
										audit_action = new ClsAudit_actions();
										audit_action.GetRecord("act_table_name='item' AND act_column_name='item_type'", out audit_action);
								
										audit_log = new ClsAudit_logs();
										audit_log.log_act_key = audit_action.act_key;
										audit_log.log_act_type = ClsAudit_actions.Action_Types.Insert;
										audit_log.log_new_value = item_type.ToString();
										audit_log.log_user_id = auditUserId;
										audit_log.log_time = DateTime.Now;
										audit_logs.Add(audit_log);
									}	
								}
					    	}
					    }
					}
					if (item_name_changed)
					{
						sqlCols += "item_name" + ",";
						sqlVals += "@item_name,";
						// item_name is sent as a parameter rather than literal text, so quotes in
						// a name need no escaping; a null name is inserted as an empty string
						// rather than NULL, and is logged the same way.
						parameter = new SqlParameter("@item_name", item_name ?? "");
						sqlParameters.Add(parameter);
						if (item_name_changed)
						{					
							if (ClsValdaren_db1.audit)
							{
								if (audit_item)
								{
									if (audit_item_name)
									{
										audit_action = new ClsAudit_actions();
										audit_action.GetRecord("act_table_name='item' AND act_column_name='item_name'", out audit_action);
								
										audit_log = new ClsAudit_logs();
										audit_log.log_act_key = audit_action.act_key;
										audit_log.log_act_type = ClsAudit_actions.Action_Types.Insert;
										audit_log.log_new_value = item_name ?? "";
										audit_log.log_user_id = auditUserId;
										audit_log.log_time = DateTime.Now;
										audit_logs.Add(audit_log);
									}	
								}
					    	}
					    }
					}
					if (item_cost_changed)
					{
						sqlCols += "item_cost" + ",";
						// InvariantCulture fixes the decimal separator, so 12.5 is written as
						// N'12.5' even on a machine whose culture uses a comma.
						sqlVals += "N'" + item_cost.ToString(System.Globalization.CultureInfo.InvariantCulture) + "',";
						if (item_cost_changed)
						{					
							if (ClsValdaren_db1.audit)
							{
								if (audit_item)
								{
									if (audit_item_cost)
									{
										audit_action = new ClsAudit_actions();
										audit_action.GetRecord("act_table_name='item' AND act_column_name='item_cost'", out audit_action);
								
										audit_log = new ClsAudit_logs();
										audit_log.log_act_key = audit_action.act_key;
										audit_log.log_act_type = ClsAudit_actions.Action_Types.Insert;
										// The audit value uses the current culture, so the same
										// 12.5 can be logged as 12,5 while the table receives
										// 12.5.
										audit_log.log_new_value = item_cost.ToString();
										audit_log.log_user_id = auditUserId;
										audit_log.log_time = DateTime.Now;
										audit_logs.Add(audit_log);
									}	
								}
					    	}
					    }
					}
					if (item_price_changed)
					{
						sqlCols += "item_price" + ",";
						sqlVals += "N'" + item_price.ToString(System.Globalization.CultureInfo.InvariantCulture) + "',";
						if (item_price_changed)
						{					
							if (ClsValdaren_db1.audit)
							{
								if (audit_item)
								{
									if (audit_item_price)
									{
										audit_action = new ClsAudit_actions();
										audit_action.GetRecord("act_table_name='item' AND act_column_name='item_price'", out audit_action);
								
										audit_log = new ClsAudit_logs();
										audit_log.log_act_key = audit_action.act_key;
										audit_log.log_act_type = ClsAudit_actions.Action_Types.Insert;
										audit_log.log_new_value = item_price.ToString();
										audit_log.log_user_id = auditUserId;
										audit_log.log_time = DateTime.Now;
										audit_logs.Add(audit_log);
									}	
								}
					    	}
					    }
					}
					if (item_dealer_price_changed)
					{
						sqlCols += "item_dealer_price" + ",";
						// A null dealer price becomes the bare keyword NULL instead of a quoted
						// value: null gives NULL, and 3.75 gives N'3.75'.
						sqlVals += (item_dealer_price == null ? "NULL" : "N'" + item_dealer_price.Value.ToString(System.Globalization.CultureInfo.InvariantCulture) + "'") + ",";
						if (item_dealer_price_changed)
						{					
							if (ClsValdaren_db1.audit)
							{
								if (audit_item)
								{
									if (audit_item_dealer_price)
									{
										audit_action = new ClsAudit_actions();
										audit_action.GetRecord("act_table_name='item' AND act_column_name='item_dealer_price'", out audit_action);
								
										audit_log = new ClsAudit_logs();
										audit_log.log_act_key = audit_action.act_key;
										audit_log.log_act_type = ClsAudit_actions.Action_Types.Insert;
										// When the dealer price is null, calling ToString on the
										// empty Nullable yields an empty string, so the audit row
										// records "" rather than NULL.
										audit_log.log_new_value = item_dealer_price.ToString();
										audit_log.log_user_id = auditUserId;
										audit_log.log_time = DateTime.Now;
										audit_logs.Add(audit_log);
									}	
								}
					    	}
					    }
					}
					if (item_count_changed)
					{
						sqlCols += "item_count" + ",";
						sqlVals += "N'" + item_count + "',";
						if (item_count_changed)
						{					
							if (ClsValdaren_db1.audit)
							{
								if (audit_item)
								{
									if (audit_item_count)
									{
										audit_action = new ClsAudit_actions();
										audit_action.GetRecord("act_table_name='item' AND act_column_name='item_count'", out audit_action);
								
										audit_log = new ClsAudit_logs();
										audit_log.log_act_key = audit_action.act_key;
										audit_log.log_act_type = ClsAudit_actions.Action_Types.Insert;
										audit_log.log_new_value = item_count.ToString();
										audit_log.log_user_id = auditUserId;
										audit_log.log_time = DateTime.Now;
										audit_logs.Add(audit_log);
									}	
								}
					    	}
					    }
					}
					if (item_supplier_changed)
					{
						sqlCols += "item_supplier" + ",";
						sqlVals += "N'" + item_supplier + "',";
						if (item_supplier_changed)
						{					
							if (ClsValdaren_db1.audit)
							{
								if (audit_item)
								{
									if (audit_item_supplier)
									{
										audit_action = new ClsAudit_actions();
										audit_action.GetRecord("act_table_name='item' AND act_column_name='item_supplier'", out audit_action);
								
										audit_log = new ClsAudit_logs();
										audit_log.log_act_key = audit_action.act_key;
										audit_log.log_act_type = ClsAudit_actions.Action_Types.Insert;
										audit_log.log_new_value = item_supplier.ToString();
										audit_log.log_user_id = auditUserId;
										audit_log.log_time = DateTime.Now;
										audit_logs.Add(audit_log);
									}	
								}
					    	}
					    }
					}
					if (item_active_changed)
					{
						sqlCols += "item_active" + ",";
						// The byte is written as its decimal digits, so 1 becomes N'1'.
						sqlVals += "N'" + item_active + "',";
						if (item_active_changed)
						{					
							if (ClsValdaren_db1.audit)
							{
								if (audit_item)
								{
									if (audit_item_active)
									{
										audit_action = new ClsAudit_actions();
										audit_action.GetRecord("act_table_name='item' AND act_column_name='item_active'", out audit_action);
								
										audit_log = new ClsAudit_logs();
										audit_log.log_act_key = audit_action.act_key;
										audit_log.log_act_type = ClsAudit_actions.Action_Types.Insert;
										audit_log.log_new_value = item_active.ToString();
										audit_log.log_user_id = auditUserId;
										audit_log.log_time = DateTime.Now;
										audit_logs.Add(audit_log);
									}	
								}
					    	}
					    }
					}
					if (item_image_changed)
					{
						sqlCols += "item_image" + ",";
						// item_image, item_isGroup and item_BarCode use the same NULL-or-quoted
						// pattern as the dealer price, but without culture formatting because they
						// hold whole numbers.
						sqlVals += (item_image == null ? "NULL" : "N'" + item_image + "'") + ",";
						if (item_image_changed)
						{					
							if (ClsValdaren_db1.audit)
							{
								if (audit_item)
								{
									if (audit_item_image)
									{
										audit_action = new ClsAudit_actions();
										audit_action.GetRecord("act_table_name='item' AND act_column_name='item_image'", out audit_action);
								
										audit_log = new ClsAudit_logs();
										audit_log.log_act_key = audit_action.act_key;
										audit_log.log_act_type = ClsAudit_actions.Action_Types.Insert;
										// As with the dealer price, a null image is logged as an
										// empty string.
										audit_log.log_new_value = item_image.ToString();
										audit_log.log_user_id = auditUserId;
										audit_log.log_time = DateTime.Now;
										audit_logs.Add(audit_log);
									}	
								}
					    	}
					    }
					}
					if (item_isGroup_changed)
					{
						sqlCols += "item_isGroup" + ",";
						sqlVals += (item_isGroup == null ? "NULL" : "N'" + item_isGroup + "'") + ",";
						if (item_isGroup_changed)
						{					
							if (ClsValdaren_db1.audit)
							{
								if (audit_item)
								{
									if (audit_item_isGroup)
									{
										audit_action = new ClsAudit_actions();
										audit_action.GetRecord("act_table_name='item' AND act_column_name='item_isGroup'", out audit_action);
								
										audit_log = new ClsAudit_logs();
										audit_log.log_act_key = audit_action.act_key;
										audit_log.log_act_type = ClsAudit_actions.Action_Types.Insert;
										audit_log.log_new_value = item_isGroup.ToString();
										audit_log.log_user_id = auditUserId;
										audit_log.log_time = DateTime.Now;
										audit_logs.Add(audit_log);
									}	
								}
					    	}
					    }
					}
					if (item_BarCode_changed)
					{
						sqlCols += "item_BarCode" + ",";
						sqlVals += (item_BarCode == null ? "NULL" : "N'" + item_BarCode + "'") + ",";
						if (item_BarCode_changed)
						{					
							if (ClsValdaren_db1.audit)
							{
								if (audit_item)
								{
									if (audit_item_BarCode)
									{
										audit_action = new ClsAudit_actions();
										audit_action.GetRecord("act_table_name='item' AND act_column_name='item_BarCode'", out audit_action);
								
										audit_log = new ClsAudit_logs();
										audit_log.log_act_key = audit_action.act_key;
										audit_log.log_act_type = ClsAudit_actions.Action_Types.Insert;
										audit_log.log_new_value = item_BarCode.ToString();
										audit_log.log_user_id = auditUserId;
										audit_log.log_time = DateTime.Now;
										audit_logs.Add(audit_log);
									}	
								}
					    	}
					    }
					}
					if (item_Description_changed)
					{
						sqlCols += "item_Description" + ",";
						sqlVals += "@item_Description,";
						// Like item_name, the description is sent as a parameter, and a null
						// description is inserted as an empty string.
						parameter = new SqlParameter("@item_Description", item_Description ?? "");
						sqlParameters.Add(parameter);
						if (item_Description_changed)
						{					
							if (ClsValdaren_db1.audit)
							{
								if (audit_item)
								{
									if (audit_item_Description)
									{
										audit_action = new ClsAudit_actions();
										audit_action.GetRecord("act_table_name='item' AND act_column_name='item_Description'", out audit_action);
								
										audit_log = new ClsAudit_logs();
										audit_log.log_act_key = audit_action.act_key;
										audit_log.log_act_type = ClsAudit_actions.Action_Types.Insert;
										audit_log.log_new_value = item_Description ?? "";
										audit_log.log_user_id = auditUserId;
										audit_log.log_time = DateTime.Now;
										audit_logs.Add(audit_log);
									}	
								}
					    	}
					    }
					}
					if (item_ReorderPoint_changed)
					{
						sqlCols += "item_ReorderPoint" + ",";
						sqlVals += "N'" + item_ReorderPoint + "',";
						if (item_ReorderPoint_changed)
						{					
							if (ClsValdaren_db1.audit)
							{
								if (audit_item)
								{
									if (audit_item_ReorderPoint)
									{
										audit_action = new ClsAudit_actions();
										audit_action.GetRecord("act_table_name='item' AND act_column_name='item_ReorderPoint'", out audit_action);
								
										audit_log = new ClsAudit_logs();
										audit_log.log_act_key = audit_action.act_key;
										audit_log.log_act_type = ClsAudit_actions.Action_Types.Insert;
										audit_log.log_new_value = item_ReorderPoint.ToString();
										audit_log.log_user_id = auditUserId;
										audit_log.log_time = DateTime.Now;
										audit_logs.Add(audit_log);
									}	
								}
					    	}
					    }
					}
					if (item_Discount_changed)
					{
						sqlCols += "item_Discount" + ",";
						sqlVals += "N'" + item_Discount.ToString(System.Globalization.CultureInfo.InvariantCulture) + "',";
						if (item_Discount_changed)
						{					
							if (ClsValdaren_db1.audit)
							{
								if (audit_item)
								{
									if (audit_item_Discount)
									{
										audit_action = new ClsAudit_actions();
										audit_action.GetRecord("act_table_name='item' AND act_column_name='item_Discount'", out audit_action);
								
										audit_log = new ClsAudit_logs();
										audit_log.log_act_key = audit_action.act_key;
										audit_log.log_act_type = ClsAudit_actions.Action_Types.Insert;
										audit_log.log_new_value = item_Discount.ToString();
										audit_log.log_user_id = auditUserId;
										audit_log.log_time = DateTime.Now;
										audit_logs.Add(audit_log);
									}	
								}
					    	}
					    }
					}

					//if no changes has occured abort the operation
					if (sqlCols == "")
						return true;

					//remove excess , sign on the right of the strings
					sqlCols = sqlCols.Substring(0, sqlCols.Length - 1);
					// Dropping the last character removes the trailing comma:
					// "item_name,item_cost," becomes "item_name,item_cost" and
					// "@item_name,N'12.5'," becomes "@item_name,N'12.5'". The empty check above
					// ensures there is a character to drop.
					sqlVals = sqlVals.Substring(0, sqlVals.Length - 1);
					
					//create sql statement
					sqlStatement = "INSERT INTO [item] (" + sqlCols + ") VALUES (" + sqlVals + ")";
										
					//if no sql parameters are assigned, run simple sql command
					if (sqlParameters.Count == 0)
					{
						// The overload without parameters is used when no text column changed;
						// either failure becomes an exception, so oldData, the flags and the audit
						// rows are left untouched.
						if (!sqlEngine.NonQueryCommand(sqlStatement))
							throw new Exception("Error in Add function, can not execute sql statement");
					}
					//if sql parameters are set, run with parameters
					else if (!sqlEngine.NonQueryCommand(sqlStatement, sqlParameters))
						throw new Exception("Error in Add function, can not execute sql statement");
								
					//set old data variables with the new values
					oldData.item_id = item_id;
					// Every field is copied, including ones left out of the INSERT, so oldData
					// reflects the object's in-memory values even where the database filled an
					// omitted column itself.
					oldData.item_type = item_type;
					oldData.item_name = item_name;
					oldData.item_cost = item_cost;
					oldData.item_price = item_price;
					oldData.item_dealer_price = item_dealer_price;
					oldData.item_count = item_count;
					oldData.item_supplier = item_supplier;
					oldData.item_active = item_active;
					oldData.item_image = item_image;
					oldData.item_isGroup = item_isGroup;
					oldData.item_BarCode = item_BarCode;
					oldData.item_Description = item_Description;
					oldData.item_ReorderPoint = item_ReorderPoint;
					oldData.item_Discount = item_Discount;
									
					//reset changed flags (i.e. we do not have any changes now)
					ResetChangesFlags();
									
					//perform replication if set
					if (ClsValdaren_db1.replicationActive)
						if (replicationActive)
							if (sqlParameters.Count == 0)
								Replicate(sqlStatement);
							else
								Replicate(sqlStatement, sqlParameters);

					// Runs only after a successful insert and any replication; each queued entry
					// gets log_rec_id from df_item_id before it is added, and Application.DoEvents
					// lets the window process pending messages between the writes.
					foreach(ClsAudit_logs temp_log in audit_logs)
					{
						
						Application.DoEvents();
						temp_log.log_rec_id = df_item_id;	
						temp_log.Add();
					}				

					return true;
				}
				catch(Exception ex)
				{
					// Handled like the readers: a message box under debugMode, a rethrow under
					// debugExceptionsMode, otherwise false. If the failure came before the insert
					// command completed, the pending changes and flags remain for a retry.
					if (debugMode)
						MessageBox.Show(ex.Message);
					if (debugExceptionsMode)
						throw ex;
					return false;
				}
			}
		}
	}
}
