using System;
using System.Data;
using System.Data.SqlClient;
using System.Data.SqlTypes;
using System.Collections;
using System.Windows.Forms;
using GenericDBEngine;

namespace AlnoVex
{
	public static partial class ClsValdaren_db1
	{

		public partial class ClsPayment
		{
			//class data variables
			private long df_pay_id;
			private long df_pay_order_id;
			private Int16 df_pay_type;
			private DateTime df_pay_date;
			private double df_pay_amount;
			private Int16 df_pay_status;

			private string basicQueryString = "SELECT * FROM [payment]";
			public ArrayList relationshipChecks = new ArrayList();

			//Flags indicating if the specific column value was changed
			private bool pay_id_changed = false;
			private bool pay_order_id_changed = false;
			private bool pay_type_changed = false;
			private bool pay_date_changed = false;
			private bool pay_amount_changed = false;
			private bool pay_status_changed = false;

			//Flags indicating if the specific column is audited
			private bool audit_pay_id = false;
			private bool audit_pay_order_id = false;
			private bool audit_pay_type = false;
			private bool audit_pay_date = false;
			private bool audit_pay_amount = false;
			private bool audit_pay_status = false;


			//original values propery
			private OldData oldData = new OldData();



			//constructors
			public ClsPayment() { }
			public ClsPayment(long pay_id)
			{
				//set the key
				this.pay_id = pay_id;
			}





			/// <summary>
			/// Check if there is any data in related tables using this key
			/// </summary>
			/// <param name="dependancyExists"></param>
			/// <returns></returns>
			public bool DependanciesExist(out bool dependancyExists)
			{
				dependancyExists = true;

				try
				{
					foreach (string querystring in relationshipChecks)
					{
						if (!sqlEngine.DataExists(querystring, out dependancyExists)) return false;

						if (dependancyExists) break;
					}

					return true;
				}
				catch (Exception e)
				{
					if (debugMode) MessageBox.Show(e.Message);
					if (debugExceptionsMode) throw e;
				}
				return false;
			}//DependanciesExist


			public override string ToString()
			{
				return "payment";
			}


			//Class properties
			public string BasicQueryString
			{
				get { return basicQueryString; }
				set { basicQueryString = value; }
			}

			public long pay_id
			{
				get { return df_pay_id; }
				set
				{
					df_pay_id = value;

					//set old value
					oldData.pay_id = value;

					//set the property changed
					pay_id_changed = true;
				}
			}
			public long pay_order_id
			{
				get { return df_pay_order_id; }
				set
				{
					df_pay_order_id = value;

					//set old value
					oldData.pay_order_id = value;

					//set the property changed
					pay_order_id_changed = true;
				}
			}
			public Int16 pay_type
			{
				get { return df_pay_type; }
				set
				{
					df_pay_type = value;

					//set old value
					oldData.pay_type = value;

					//set the property changed
					pay_type_changed = true;
				}
			}
			public DateTime pay_date
			{
				get { return df_pay_date; }
				set
				{
					if (oldData.pay_date != value)
					{
						df_pay_date = value;

						//set old value
						oldData.pay_date = value;

						//set the property changed
						pay_date_changed = true;
					}
				}
			}
			public double pay_amount
			{
				get { return df_pay_amount; }
				set
				{
					if (oldData.pay_amount != value)
					{
						df_pay_amount = value;

						//set old value
						oldData.pay_amount = value;

						//set the property changed
						pay_amount_changed = true;
					}
				}
			}
			public Int16 pay_status
			{
				get { return df_pay_status; }
				set
				{
					df_pay_status = value;

					//set old value
					oldData.pay_status = value;

					//set the property changed
					pay_status_changed = true;
				}
			}

			//reset changes
			public void ResetChangesFlags()
			{
				pay_id_changed = false;
				pay_order_id_changed = false;
				pay_type_changed = false;
				pay_date_changed = false;
				pay_amount_changed = false;
				pay_status_changed = false;
			}



			/// <summary>
			/// Reads the result table from the database based on a sent sqlDataReader
			/// </summary>
			/// <param name="dr">Represents a passed in data stream containing the results from a database query</param>
			/// <param name="payment">Represents the output passed out of the function, </param>
			/// <returns></returns>
			public bool GetRecord(SqlDataReader dr, out ClsPayment payment)
			{
				payment = new ClsPayment();//reinitialize the payment

				try
				{
					if (dr.Read())
					{
						//set the payment.pay_id

						if (!Convert.IsDBNull(dr["pay_id"]))
						{
							payment.pay_id = Convert.ToInt64(dr["pay_id"].ToString());
						}
						else payment.pay_id = 0;

						//set old data object property
						payment.oldData.pay_id = payment.pay_id;

						//set the payment.pay_order_id

						if (!Convert.IsDBNull(dr["pay_order_id"]))
						{
							payment.pay_order_id = Convert.ToInt64(dr["pay_order_id"].ToString());
						}
						else payment.pay_order_id = 0;

						//set old data object property
						payment.oldData.pay_order_id = payment.pay_order_id;

						//set the payment.pay_type

						if (!Convert.IsDBNull(dr["pay_type"]))
						{
							payment.pay_type = Convert.ToInt16(dr["pay_type"].ToString());
						}
						else payment.pay_type = 0;

						//set old data object property
						payment.oldData.pay_type = payment.pay_type;

						//set the payment.pay_date

						if (!Convert.IsDBNull(dr["pay_date"]))
						{
							payment.pay_date = Convert.ToDateTime(dr["pay_date"].ToString());
						}
						else payment.pay_date = new DateTime();

						//set old data object property
						payment.oldData.pay_date = payment.pay_date;

						//set the payment.pay_amount

						if (!Convert.IsDBNull(dr["pay_amount"]))
						{
							payment.pay_amount = Convert.ToDouble(dr["pay_amount"].ToString());
						}
						else payment.pay_amount = 0;

						//set old data object property
						payment.oldData.pay_amount = payment.pay_amount;

						//set the payment.pay_status

						if (!Convert.IsDBNull(dr["pay_status"]))
						{
							payment.pay_status = Convert.ToInt16(dr["pay_status"].ToString());
						}
						else payment.pay_status = 0;

						//set old data object property
						payment.oldData.pay_status = payment.pay_status;

						//set changes flags to false
						payment.ResetChangesFlags();
					}
					else
						payment = null;



					return true;
				}
				catch (Exception e)
				{
					if (debugMode) MessageBox.Show(e.Message);
					if (debugExceptionsMode) throw e;
				}

				payment = null;
				return false;
			}//GetRecord



			/// <summary>
			/// Gets a record for a specific condition. The SQL where keyword is automatically added so the sqlCondition should exclude it.
			/// </summary>
			/// <param name="condition">SQL condition without the SQL where keyword</param>
			/// <param name="payment">Outputs the record</param>
			/// <returns></returns>
			public bool GetRecord(string condition, out ClsPayment payment)
			{
				string queryString = "SELECT * FROM [payment]";
				queryString = queryString + " WHERE " + condition;//add the where condition (note that the "WHERE" word should be excluded from condition)

				payment = new ClsPayment();

				SqlEngine dataEngine;
				SqlDataReader dr;

				try
				{
					dataEngine = new SqlEngine(connectionString);

					if (!dataEngine.ReadData(queryString, out dr)) throw new Exception("Error in Get function");

					if (dr.Read())
					{
						//set the payment.pay_id

						if (!Convert.IsDBNull(dr["pay_id"]))
						{
							payment.pay_id = Convert.ToInt64(dr["pay_id"].ToString());
						}
						else payment.pay_id = 0;

						//set old data object property
						payment.oldData.pay_id = payment.pay_id;

						//set the payment.pay_order_id

						if (!Convert.IsDBNull(dr["pay_order_id"]))
						{
							payment.pay_order_id = Convert.ToInt64(dr["pay_order_id"].ToString());
						}
						else payment.pay_order_id = 0;

						//set old data object property
						payment.oldData.pay_order_id = payment.pay_order_id;

						//set the payment.pay_type

						if (!Convert.IsDBNull(dr["pay_type"]))
						{
							payment.pay_type = Convert.ToInt16(dr["pay_type"].ToString());
						}
						else payment.pay_type = 0;

						//set old data object property
						payment.oldData.pay_type = payment.pay_type;

						//set the payment.pay_date

						if (!Convert.IsDBNull(dr["pay_date"]))
						{
							payment.pay_date = Convert.ToDateTime(dr["pay_date"].ToString());
						}
						else payment.pay_date = new DateTime();

						//set old data object property
						payment.oldData.pay_date = payment.pay_date;

						//set the payment.pay_amount

						if (!Convert.IsDBNull(dr["pay_amount"]))
						{
							payment.pay_amount = Convert.ToDouble(dr["pay_amount"].ToString());
						}
						else payment.pay_amount = 0;

						//set old data object property
						payment.oldData.pay_amount = payment.pay_amount;

						//set the payment.pay_status

						if (!Convert.IsDBNull(dr["pay_status"]))
						{
							payment.pay_status = Convert.ToInt16(dr["pay_status"].ToString());
						}
						else payment.pay_status = 0;

						//set old data object property
						payment.oldData.pay_status = payment.pay_status;

						//set changes flags to false
						payment.ResetChangesFlags();
					}
					else
						payment = null;

					dr.Close();

					return true;
				}
				catch (Exception e)
				{
					if (debugMode) MessageBox.Show(e.Message);
					if (debugExceptionsMode) throw e;
				}

				payment = null;
				return false;
			}//GetRecord



			/// <summary>
			/// Gets a record from the database based on the class property values as a search criteria
			/// </summary>
			/// <returns></returns>
			public bool GetRecord()
			{
				try
				{
					string condition = " WHERE ";

					condition = condition + "pay_id='" + df_pay_id.ToString() + "' AND ";

					condition = condition.Substring(0, condition.Length - 5); //remove the last AND keyword from the condition

					string queryString = "SELECT * FROM [payment]" + condition;

					try
					{
						SqlEngine dataEngine = new SqlEngine(connectionString);
						SqlDataReader dr;

						if (!dataEngine.ReadData(queryString, out dr)) throw new Exception("Error in Get function");

						if (dr.Read())
						{
							//set the pay_id

							if (!Convert.IsDBNull(dr["pay_id"]))
							{
								pay_id = Convert.ToInt64(dr["pay_id"].ToString());
							}
							else pay_id = 0;

							//set old data object property
							oldData.pay_id = pay_id;

							//set the pay_order_id

							if (!Convert.IsDBNull(dr["pay_order_id"]))
							{
								pay_order_id = Convert.ToInt64(dr["pay_order_id"].ToString());
							}
							else pay_order_id = 0;

							//set old data object property
							oldData.pay_order_id = pay_order_id;

							//set the pay_type

							if (!Convert.IsDBNull(dr["pay_type"]))
							{
								pay_type = Convert.ToInt16(dr["pay_type"].ToString());
							}
							else pay_type = 0;

							//set old data object property
							oldData.pay_type = pay_type;

							//set the pay_date

							if (!Convert.IsDBNull(dr["pay_date"]))
							{
								pay_date = Convert.ToDateTime(dr["pay_date"].ToString());
							}
							else pay_date = new DateTime();

							//set old data object property
							oldData.pay_date = pay_date;

							//set the pay_amount

							if (!Convert.IsDBNull(dr["pay_amount"]))
							{
								pay_amount = Convert.ToDouble(dr["pay_amount"].ToString());
							}
							else pay_amount = 0;

							//set old data object property
							oldData.pay_amount = pay_amount;

							//set the pay_status

							if (!Convert.IsDBNull(dr["pay_status"]))
							{
								pay_status = Convert.ToInt16(dr["pay_status"].ToString());
							}
							else pay_status = 0;

							//set old data object property
							oldData.pay_status = pay_status;

							//set changes flags to false
							ResetChangesFlags();
						}
						else
						{
							dr.Close();
							throw new Exception("Record not found");
						}

						//close the data stream
						dr.Close();

						return true;

					}//main try
					catch (Exception e)
					{
						if (debugMode) MessageBox.Show(e.Message);
						if (debugExceptionsMode) throw e;
					}
					return false;
				}
				catch (Exception e)
				{
					if (debugMode) MessageBox.Show(e.Message);
					if (debugExceptionsMode) throw e;
				}
				return false;
			}//GetRecord



			/// <summary>
			/// Gets a record from the database based on the class property values as a search criteria
			/// </summary>
			/// <param name="payment">Outputs the record</param>
			/// <returns></returns>
			public bool GetRecord(out ClsPayment payment)
			{
				string condition = " WHERE ";

				condition = condition + "pay_id='" + df_pay_id.ToString() + "' AND ";

				condition = condition.Substring(0, condition.Length - 5); //remove the last AND keyword from the condition

				payment = new ClsPayment(df_pay_id);

				string queryString = "SELECT * FROM [payment]" + condition;

				try
				{
					SqlEngine dataEngine = new SqlEngine(connectionString);
					SqlDataReader dr;

					if (!dataEngine.ReadData(queryString, out dr)) throw new Exception("Error in Get function");

					if (dr.Read())
					{
						//set the payment.pay_id

						if (!Convert.IsDBNull(dr["pay_id"]))
						{
							payment.pay_id = Convert.ToInt64(dr["pay_id"].ToString());
						}
						else payment.pay_id = 0;

						//set old data object property
						payment.oldData.pay_id = payment.pay_id;

						//set the payment.pay_order_id

						if (!Convert.IsDBNull(dr["pay_order_id"]))
						{
							payment.pay_order_id = Convert.ToInt64(dr["pay_order_id"].ToString());
						}
						else payment.pay_order_id = 0;

						//set old data object property
						payment.oldData.pay_order_id = payment.pay_order_id;

						//set the payment.pay_type

						if (!Convert.IsDBNull(dr["pay_type"]))
						{
							payment.pay_type = Convert.ToInt16(dr["pay_type"].ToString());
						}
						else payment.pay_type = 0;

						//set old data object property
						payment.oldData.pay_type = payment.pay_type;

						//set the payment.pay_date

						if (!Convert.IsDBNull(dr["pay_date"]))
						{
							payment.pay_date = Convert.ToDateTime(dr["pay_date"].ToString());
						}
						else payment.pay_date = new DateTime();

						//set old data object property
						payment.oldData.pay_date = payment.pay_date;

						//set the payment.pay_amount

						if (!Convert.IsDBNull(dr["pay_amount"]))
						{
							payment.pay_amount = Convert.ToDouble(dr["pay_amount"].ToString());
						}
						else payment.pay_amount = 0;

						//set old data object property
						payment.oldData.pay_amount = payment.pay_amount;

						//set the payment.pay_status

						if (!Convert.IsDBNull(dr["pay_status"]))
						{
							payment.pay_status = Convert.ToInt16(dr["pay_status"].ToString());
						}
						else payment.pay_status = 0;

						//set old data object property
						payment.oldData.pay_status = payment.pay_status;

						//set changes flags to false
						payment.ResetChangesFlags();
					}
					else
						payment = null;

					//close the data stream
					dr.Close();

					return true;

				}//main try
				catch (Exception e)
				{
					if (debugMode) MessageBox.Show(e.Message);
					if (debugExceptionsMode) throw e;
				}

				payment = null;
				return false;
			}//GetRecord




			/// <summary>
			/// Gets all the records that matches the condition and output them as an array list object
			/// </summary>
			/// <param name="condition">SQL condition without the SQL where keyword</param>
			/// <param name="paymentRecords">All the payment's records</param>
			public bool GetRecords(string condition, out ArrayList paymentRecords)
			{
				paymentRecords = new ArrayList();

				ClsPayment payment;

				string queryString = "SELECT * FROM [payment]";
				queryString = queryString + " WHERE " + condition;//add the where condition (note that the "WHERE" word should be excluded from condition)

				SqlDataReader dr;

				try
				{
					if (!sqlEngine.ReadData(queryString, out dr)) throw new Exception("Error in Get function");

					while (dr.Read())
					{
						payment = new ClsPayment();

						//set the payment.pay_id

						if (!Convert.IsDBNull(dr["pay_id"]))
						{
							payment.pay_id = Convert.ToInt64(dr["pay_id"].ToString());
						}
						else payment.pay_id = 0;

						//set old data object property
						payment.oldData.pay_id = payment.pay_id;

						//set the payment.pay_order_id

						if (!Convert.IsDBNull(dr["pay_order_id"]))
						{
							payment.pay_order_id = Convert.ToInt64(dr["pay_order_id"].ToString());
						}
						else payment.pay_order_id = 0;

						//set old data object property
						payment.oldData.pay_order_id = payment.pay_order_id;

						//set the payment.pay_type

						if (!Convert.IsDBNull(dr["pay_type"]))
						{
							payment.pay_type = Convert.ToInt16(dr["pay_type"].ToString());
						}
						else payment.pay_type = 0;

						//set old data object property
						payment.oldData.pay_type = payment.pay_type;

						//set the payment.pay_date

						if (!Convert.IsDBNull(dr["pay_date"]))
						{
							payment.pay_date = Convert.ToDateTime(dr["pay_date"].ToString());
						}
						else payment.pay_date = new DateTime();

						//set old data object property
						payment.oldData.pay_date = payment.pay_date;

						//set the payment.pay_amount

						if (!Convert.IsDBNull(dr["pay_amount"]))
						{
							payment.pay_amount = Convert.ToDouble(dr["pay_amount"].ToString());
						}
						else payment.pay_amount = 0;

						//set old data object property
						payment.oldData.pay_amount = payment.pay_amount;

						//set the payment.pay_status

						if (!Convert.IsDBNull(dr["pay_status"]))
						{
							payment.pay_status = Convert.ToInt16(dr["pay_status"].ToString());
						}
						else payment.pay_status = 0;

						//set old data object property
						payment.oldData.pay_status = payment.pay_status;

						//set changes flags to false
						payment.ResetChangesFlags();

						paymentRecords.Add(payment);
					}
					dr.Close();

					return true;
				}
				catch (Exception e)
				{
					if (debugMode) MessageBox.Show(e.Message);
					if (debugExceptionsMode) throw e;
				}
				return false;
			}//GetRecords



			/// <summary>
			/// Gets all the records and output them as an array list object
			/// </summary>
			/// <param name="paymentRecords">All the payment's records</param>
			public bool GetAll(out ArrayList paymentRecords)
			{
				paymentRecords = new ArrayList();

				ClsPayment payment;

				string queryString = "SELECT * FROM [payment]";
				SqlDataReader dr;

				try
				{
					if (!sqlEngine.ReadData(queryString, out dr)) throw new Exception("Error in Get function");

					while (dr.Read())
					{
						payment = new ClsPayment();

						//set the payment.pay_id

						if (!Convert.IsDBNull(dr["pay_id"]))
						{
							payment.pay_id = Convert.ToInt64(dr["pay_id"].ToString());
						}
						else payment.pay_id = 0;

						//set old data object property
						payment.oldData.pay_id = payment.pay_id;

						//set the payment.pay_order_id

						if (!Convert.IsDBNull(dr["pay_order_id"]))
						{
							payment.pay_order_id = Convert.ToInt64(dr["pay_order_id"].ToString());
						}
						else payment.pay_order_id = 0;

						//set old data object property
						payment.oldData.pay_order_id = payment.pay_order_id;

						//set the payment.pay_type

						if (!Convert.IsDBNull(dr["pay_type"]))
						{
							payment.pay_type = Convert.ToInt16(dr["pay_type"].ToString());
						}
						else payment.pay_type = 0;

						//set old data object property
						payment.oldData.pay_type = payment.pay_type;

						//set the payment.pay_date

						if (!Convert.IsDBNull(dr["pay_date"]))
						{
							payment.pay_date = Convert.ToDateTime(dr["pay_date"].ToString());
						}
						else payment.pay_date = new DateTime();

						//set old data object property
						payment.oldData.pay_date = payment.pay_date;

						//set the payment.pay_amount

						if (!Convert.IsDBNull(dr["pay_amount"]))
						{
							payment.pay_amount = Convert.ToDouble(dr["pay_amount"].ToString());
						}
						else payment.pay_amount = 0;

						//set old data object property
						payment.oldData.pay_amount = payment.pay_amount;

						//set the payment.pay_status

						if (!Convert.IsDBNull(dr["pay_status"]))
						{
							payment.pay_status = Convert.ToInt16(dr["pay_status"].ToString());
						}
						else payment.pay_status = 0;

						//set old data object property
						payment.oldData.pay_status = payment.pay_status;

						//set changes flags to false
						payment.ResetChangesFlags();


						paymentRecords.Add(payment);
					}
					dr.Close();

					return true;
				}
				catch (Exception e)
				{
					if (debugMode) MessageBox.Show(e.Message);
					if (debugExceptionsMode) throw e;
				}
				return false;
			}//GetAll




			/// <summary>
			/// Gets the record that comes next to the based on record based on class property values based on values in colName column
			/// </summary>
			/// <param name="colName">The name of the column that the result records will be ordered by</param>
			/// <param name="cmpValue">The reference value for getting the next record, it should be greater or less than this value</param>
			/// <param name="nextRecord">Outputs the record if found</param>
			/// <returns></returns>
			public bool GetNext(string colName, string cmpValue, out ClsPayment nextRecord)
			{
				return GetRecord(colName + ">'" + (cmpValue ?? "").Replace("'", "''") + "' ORDER BY " + colName, out nextRecord);
			}//GetNext



			/// <summary>
			/// Gets the record that comes next to the based on record based on class property values based on values in colName column
			/// </summary>
			/// <param name="colName">The name of the column that the result records will be ordered by</param>
			/// <param name="cmpValue">The reference value for getting the next record, it should be greater or less than this value</param>
			/// <param name="sqlCondition">SQL condition without the SQL where keyword</param>
			/// <param name="nextRecord">Outputs the record if found</param>
			/// <returns></returns>
			public bool GetNext(string colName, string cmpValue, string sqlCondition, out ClsPayment nextRecord)
			{
				return GetRecord(colName + ">'" + (cmpValue ?? "").Replace("'", "''") + "' AND " + sqlCondition + " ORDER BY " + colName, out nextRecord);
			}//GetNext




			/// <summary>
			/// Gets the record that comes before the based on record based on class property values based on values in colName column
			/// </summary>
			/// <param name="colName">The name of the column that the result records will be ordered by</param>
			/// <param name="cmpValue">The reference value for getting the previous record, it should be greater or less than this value</param>
			/// <param name="prevRecord">Outputs the record if found</param>
			/// <returns></returns>
			public bool GetPrevious(string colName, string cmpValue, out ClsPayment prevRecord)
			{
				return GetRecord(colName + "<'" + (cmpValue ?? "").Replace("'", "''") + "' ORDER BY " + colName + " DESC", out prevRecord);
			}//GetPrevious




			/// <summary>
			/// Gets the record that comes before the based on record based on class property values based on values in colName column
			/// </summary>
			/// <param name="colName">The name of the column that the result records will be ordered by</param>
			/// <param name="cmpValue">The reference value for getting the previous record, it should be greater or less than this value</param>
			/// <param name="sqlCondition">SQL condition without the SQL where keyword</param>
			/// <param name="prevRecord">Outputs the record if found</param>
			/// <returns></returns>
			public bool GetPrevious(string colName, string cmpValue, string sqlCondition, out ClsPayment prevRecord)
			{
				return GetRecord(colName + "<'" + (cmpValue ?? "").Replace("'", "''") + "' AND " + sqlCondition + " ORDER BY " + colName + " DESC", out prevRecord);
			}//GetPrevious




			/// <summary>
			/// Gets the first record based on  values in colName column
			/// </summary>
			/// <param name="colName">The name of the column that the result records will be ordered by</param>
			/// <param name="firstRecord">Outputs the record if found</param>
			/// <returns></returns>
			public bool GetFirst(string colName, out ClsPayment firstRecord)
			{
				firstRecord = null;

				SqlDataReader dr;
				if (!sqlEngine.ReadData("SELECT * FROM [payment] ORDER BY " + colName, out dr))
					return false;

				if (!GetRecord(dr, out firstRecord)) throw new Exception("Error in Get function");
				dr.Close();

				return true;
			}//GetFirst




			/// <summary>
			/// Gets the first record based on a sql condition values and column name
			/// </summary>
			/// <param name="colName">The name of the column that the result records will be ordered by</param>
			/// <param name="sqlCondition">SQL condition without the SQL where keyword</param>
			/// <param name="firstRecord">Outputs the record if found</param>
			/// <returns></returns>
			public bool GetFirst(string colName, string sqlCondition, out ClsPayment firstRecord)
			{
				firstRecord = null;

				SqlDataReader dr;
				if (!sqlEngine.ReadData("SELECT * FROM [payment] WHERE " + sqlCondition + " ORDER BY " + colName, out dr))
					return false;

				if (!GetRecord(dr, out firstRecord)) throw new Exception("Error in Get function");
				dr.Close();

				return true;
			}//GetFirst





			/// <summary>
			/// Gets the last record based on  values in colName column
			/// </summary>
			/// <param name="colName">The name of the column that the result records will be ordered by</param>
			/// <param name="lastRecord">Outputs the record if found</param>
			/// <returns></returns>
			public bool GetLast(string colName, out ClsPayment lastRecord)
			{
				lastRecord = null;

				SqlDataReader dr;
				if (!sqlEngine.ReadData("SELECT * FROM [payment] ORDER BY " + colName + " DESC", out dr))
					return false;

				if (!GetRecord(dr, out lastRecord)) throw new Exception("Error in Get function");
				dr.Close();

				return true;
			}//GetLast




			/// <summary>
			/// Gets the last record based on a condition values and column name
			/// </summary>
			/// <param name="colName">The name of the column that the result records will be ordered by</param>
			/// <param name="sqlCondition">SQL condition without the SQL where keyword</param>
			/// <param name="lastRecord">Outputs the record if found</param>
			/// <returns></returns>
			public bool GetLast(string colName, string sqlCondition, out ClsPayment lastRecord)
			{
				lastRecord = null;

				SqlDataReader dr;
				if (!sqlEngine.ReadData("SELECT * FROM [payment] WHERE " + sqlCondition + " ORDER BY " + colName + " DESC", out dr))
					return false;

				if (!GetRecord(dr, out lastRecord)) throw new Exception("Error in Get function");
				dr.Close();

				return true;
			}//GetLast






			/// <summary>
			/// Adds a new record to the database based on the property values
			/// </summary>
			/// <returns></returns>
			public bool Add()
			{
				string queryString;

				//used to add columns
				string columns = "";
				string values = "";


				//audit vars
				ClsAudit_actions audit_action;//hold action name and key and other action attributes
				ClsAudit_logs audit_log;

				//hold logs untill insert operation done
				ArrayList audit_logs = new ArrayList();


				ArrayList sqlParameters = new ArrayList();


				try
				{
					///check if each property changed, if so then add the column-value to the query
					///check for audit each column value, if audit then add log

					if (pay_id_changed)
					{
						columns = columns + "pay_id,";
						values = values + ("N'") + pay_id.ToString() + "',";

						//Audit
						if (pay_id_changed)
							if (audit)
								if (audit_payment)
									if (audit_pay_id)
									{
										audit_action = new ClsAudit_actions();
										audit_action.GetRecord("act_table_name='payment' AND act_column_name='pay_id'", out audit_action);

										audit_log = new ClsAudit_logs();
										audit_log.log_act_key = audit_action.act_key;
										audit_log.log_act_type = ClsAudit_actions.Action_Types.Insert;//add
										audit_log.log_new_value = pay_id.ToString();
										audit_log.log_user_id = auditUserId;
										audit_log.log_time = DateTime.Now;

										audit_logs.Add(audit_log);
									}
					}
					if (pay_order_id_changed)
					{
						columns = columns + "pay_order_id,";
						values = values + ("N'") + pay_order_id.ToString() + "',";

						//Audit
						if (pay_order_id_changed)
							if (audit)
								if (audit_payment)
									if (audit_pay_order_id)
									{
										audit_action = new ClsAudit_actions();
										audit_action.GetRecord("act_table_name='payment' AND act_column_name='pay_order_id'", out audit_action);

										audit_log = new ClsAudit_logs();
										audit_log.log_act_key = audit_action.act_key;
										audit_log.log_act_type = ClsAudit_actions.Action_Types.Insert;//add
										audit_log.log_new_value = pay_order_id.ToString();
										audit_log.log_user_id = auditUserId;
										audit_log.log_time = DateTime.Now;

										audit_logs.Add(audit_log);
									}
					}
					if (pay_type_changed)
					{
						columns = columns + "pay_type,";
						values = values + ("N'") + pay_type.ToString() + "',";

						//Audit
						if (pay_type_changed)
							if (audit)
								if (audit_payment)
									if (audit_pay_type)
									{
										audit_action = new ClsAudit_actions();
										audit_action.GetRecord("act_table_name='payment' AND act_column_name='pay_type'", out audit_action);

										audit_log = new ClsAudit_logs();
										audit_log.log_act_key = audit_action.act_key;
										audit_log.log_act_type = ClsAudit_actions.Action_Types.Insert;//add
										audit_log.log_new_value = pay_type.ToString();
										audit_log.log_user_id = auditUserId;
										audit_log.log_time = DateTime.Now;

										audit_logs.Add(audit_log);
									}
					}
					if (pay_date_changed)
					{
						columns = columns + "pay_date,";
						values = values + ("N'") + pay_date.ToString() + "',";

						//Audit
						if (pay_date_changed)
							if (audit)
								if (audit_payment)
									if (audit_pay_date)
									{
										audit_action = new ClsAudit_actions();
										audit_action.GetRecord("act_table_name='payment' AND act_column_name='pay_date'", out audit_action);

										audit_log = new ClsAudit_logs();
										audit_log.log_act_key = audit_action.act_key;
										audit_log.log_act_type = ClsAudit_actions.Action_Types.Insert;//add
										audit_log.log_new_value = pay_date.ToString();
										audit_log.log_user_id = auditUserId;
										audit_log.log_time = DateTime.Now;

										audit_logs.Add(audit_log);
									}
					}



					if (pay_amount_changed)
					{
						columns = columns + "pay_amount,";
						values = values + ("N'") + pay_amount.ToString() + "',";

						//Audit
						if (pay_amount_changed)
							if (audit)
								if (audit_payment)
									if (audit_pay_amount)
									{
										audit_action = new ClsAudit_actions();
										audit_action.GetRecord("act_table_name='payment' AND act_column_name='pay_amount'", out audit_action);

										audit_log = new ClsAudit_logs();
										audit_log.log_act_key = audit_action.act_key;
										audit_log.log_act_type = ClsAudit_actions.Action_Types.Insert;//add
										audit_log.log_new_value = pay_amount.ToString();
										audit_log.log_user_id = auditUserId;
										audit_log.log_time = DateTime.Now;

										audit_logs.Add(audit_log);
									}
					}
					if (pay_status_changed)
					{
						columns = columns + "pay_status,";
						values = values + ("N'") + pay_status.ToString() + "',";

						//Audit
						if (pay_status_changed)
							if (audit)
								if (audit_payment)
									if (audit_pay_status)
									{
										audit_action = new ClsAudit_actions();
										audit_action.GetRecord("act_table_name='payment' AND act_column_name='pay_status'", out audit_action);

										audit_log = new ClsAudit_logs();
										audit_log.log_act_key = audit_action.act_key;
										audit_log.log_act_type = ClsAudit_actions.Action_Types.Insert;//add
										audit_log.log_new_value = pay_status.ToString();
										audit_log.log_user_id = auditUserId;
										audit_log.log_time = DateTime.Now;

										audit_logs.Add(audit_log);
									}
					}




					if (columns == "") return true;//nothing is there to add

					///Complete queryString value manipulation
					///
					columns = columns.Substring(0, columns.Length - 1);//remove the last comma
					values = values.Substring(0, values.Length - 1);//remove the last comma

					queryString = "INSERT INTO [payment] (" + columns + ") VALUES (" + values + ")";

					if (sqlParameters.Count == 0)
					{
						if (!sqlEngine.NonQueryCommand(queryString)) throw new Exception("Error in Add function, can not execute sql statement");
					}
					else
					{
						//update the database
						if (!sqlEngine.NonQueryCommand(queryString, sqlParameters)) throw new Exception("Error in Add function, can not execute sql statement");
					}




					///set the old value of the property to the new one, in order to determine the value has changed and syncronize access with other users
					oldData.pay_id = pay_id;
					oldData.pay_order_id = pay_order_id;
					oldData.pay_type = pay_type;
					oldData.pay_date = pay_date;
					oldData.pay_amount = pay_amount;
					oldData.pay_status = pay_status;


					//Reset the flags to false to indecate that no change occurred since last data fetch
					ResetChangesFlags();





					//Replicate
					if (ClsValdaren_db1.replicationActive) if (replicationActive) if (sqlParameters.Count == 0) Replicate(queryString); else Replicate(queryString, sqlParameters);




					//Audit
					//loop all audit logs and add them to a database
					foreach (ClsAudit_logs log in audit_logs)
					{
						Application.DoEvents();

						log.log_rec_id = df_pay_id;
						log.Add();
					}

					return true;
				}
				catch (Exception e)
				{
					if (debugMode) MessageBox.Show(e.Message);
					if (debugExceptionsMode) throw e;
				}
				return false;
			}//Add
		}//ClsPayment
	}//ClsValdaren_db1
}//AlnoVex
