using System;
using System.Collections;
using System.Data.SqlClient;
using System.Globalization;
using System.Windows.Forms;
using GenericDBEngine;

namespace AlnoVex 
{
public static partial class ClsValdaren_db1 
{
	/// <summary>
	/// Class for using in C# to handle a table called Invoices.
	/// </summary>
	public partial class ClsInvoices
	{
		/// <summary>
		/// Returns the current record from the database as an instance of this class from the database
		/// </summary>
		/// <remarks>
		/// The record is chosen according to this class's current primary key
		/// </remarks>
		public bool GetRecord() 
		{
			// Initialize class's fields to be updated upon success
			try 
			{
				string condition = " WHERE ";

				condition += "In_Invoice_ID='" + df_In_Invoice_ID.ToString() + "' AND ";
				// For example, " WHERE In_Invoice_ID='42' AND " loses its last five characters and
				// becomes " WHERE In_Invoice_ID='42'".
				condition = condition.Substring(0, condition.Length - 5); // trim the last "and"


				string sql = "SELECT * FROM [Invoices]" + condition;
				 
				try 
				{
					// Opens its own engine from connectionString, while the list and navigation
					// methods use the shared sqlEngine.
					SqlEngine engine = new SqlEngine(connectionString);
					SqlDataReader DR;

					// A false from ReadData is turned into an exception, so the catch handles it
					// like any other read failure.
					if(!engine.ReadData(sql, out DR))
						throw new Exception("Error in Get function");
					if (DR.Read())
					{
						// load values from dB
						if (System.Convert.IsDBNull(DR["In_Invoice_ID"]) == false)
						{
							// NULL numbers load as 0, so a stored 0 and a NULL cannot be told
							// apart afterwards.
							this.In_Invoice_ID = System.Convert.ToInt64(DR["In_Invoice_ID"].ToString());
						}
						else 
						{
							this.In_Invoice_ID = 0;
						}
						// Each oldData field is set right after its live field, so both hold the
						// loaded value before ResetChangesFlags runs.
						this.oldData.In_Invoice_ID = this.In_Invoice_ID;

						if (System.Convert.IsDBNull(DR["In_Branch_Number"]) == false)
						{
							this.In_Branch_Number = System.Convert.ToInt64(DR["In_Branch_Number"].ToString());
						}
						else 
						{
							this.In_Branch_Number = 0;
						}
						this.oldData.In_Branch_Number = this.In_Branch_Number;

						if (System.Convert.IsDBNull(DR["In_Number"]) == false)
						{
							this.In_Number = System.Convert.ToInt64(DR["In_Number"].ToString());
						}
						else 
						{
							this.In_Number = 0;
						}
						this.oldData.In_Number = this.In_Number;

						if (System.Convert.IsDBNull(DR["In_Serial"]) == false)
						{
							this.In_Serial = System.Convert.ToInt64(DR["In_Serial"].ToString());
						}
						else 
						{
							this.In_Serial = 0;
						}
						this.oldData.In_Serial = this.In_Serial;

						if (System.Convert.IsDBNull(DR["In_Customer"]) == false)
						{
							this.In_Customer = System.Convert.ToInt64(DR["In_Customer"].ToString());
						}
						else 
						{
							this.In_Customer = 0;
						}
						this.oldData.In_Customer = this.In_Customer;

						if (System.Convert.IsDBNull(DR["In_Date"]) == false)
						{
							// In_Date goes through its default string form in the current culture
							// and back, so a loaded value keeps only whole seconds. A NULL becomes
							// DateTime.MinValue.
							this.In_Date = System.Convert.ToDateTime(DR["In_Date"].ToString());
						}
						else 
						{
							this.In_Date = DateTime.MinValue;
						}
						this.oldData.In_Date = this.In_Date;

						if (System.Convert.IsDBNull(DR["In_Description"]) == false)
						{
							this.In_Description = System.Convert.ToString(DR["In_Description"].ToString());
						}
						else 
						{
							// A NULL description stays null here, while Add writes null as an
							// empty string.
							this.In_Description = null;
						}
						this.oldData.In_Description = this.In_Description;

						if (System.Convert.IsDBNull(DR["In_Status"]) == false)
						{
							// A stored value outside the Int32 range throws here, and the catch
							// turns the whole read into a false return.
							this.In_Status = System.Convert.ToInt32(DR["In_Status"].ToString());
						}
						else 
						{
							this.In_Status = 0;
						}
						this.oldData.In_Status = this.In_Status;

						if (System.Convert.IsDBNull(DR["In_Type"]) == false)
						{
							// In_Type is read as Int16, so any stored value outside -32768..32767
							// fails the whole read.
							this.In_Type = System.Convert.ToInt16(DR["In_Type"].ToString());
						}
						else 
						{
							this.In_Type = 0;
						}
						this.oldData.In_Type = this.In_Type;

						this.ResetChangesFlags();
				
					}
					else
					{
						DR.Close();
						// In this overload a missing row is a failure. The inner catch turns it
						// into a false return, unlike GetRecord(out), which returns true with a
						// null instance.
						throw new Exception("Record not found");
					}

					// Closing here covers the found-row path. The not-found path closes before it
					// throws.
					DR.Close();
					return true;
				}
				catch (Exception exc) 
				{
					if (debugMode) 
						MessageBox.Show(exc.Message);
					// Unless debugExceptionsMode rethrows, the error is swallowed here and
					// execution falls through to the final return false. With it set, the rethrown
					// error reaches the outer catch, which reports it again before rethrowing.
					if (debugExceptionsMode)
						throw exc;
				}
			}
			catch(Exception exc) 
			{
				if (debugMode) 
					MessageBox.Show(exc.Message);
				if (debugExceptionsMode)
					throw exc;
				return false;
			}
			return false;
		}

		/// <summary>
		/// Returns the record of the specified primary key as an instance of this class from the database
		/// </summary>
		/// <param name="Invoices">the returned instance of this class (null if error in retrieval)</param>
		/// <returns>success code</returns>
		public bool GetRecord(out ClsInvoices Invoices)
		{
			string condition = " WHERE ";

			condition += "In_Invoice_ID='" + df_In_Invoice_ID.ToString() + "' AND ";
			condition = condition.Substring(0, condition.Length - 5); // trim the last "and"

			// The instance is created from the requested key before the query runs. It is replaced
			// by null if no row comes back or the read fails.
			Invoices = new ClsInvoices(df_In_Invoice_ID);

			string sql = "SELECT * FROM [Invoices]" + condition;
			try 
			{
				SqlEngine engine = new SqlEngine(connectionString);
				SqlDataReader DR;

				if(!engine.ReadData(sql, out DR))
					throw new Exception("Error in Get function");

				// build a structure for every row in dB
				if (DR.Read())
				{
					// load values from dB
					if (System.Convert.IsDBNull(DR["In_Invoice_ID"]) == false)
					{
						Invoices.In_Invoice_ID = System.Convert.ToInt64(DR["In_Invoice_ID"].ToString());
					}
					else 
					{
						Invoices.In_Invoice_ID = 0;
					}
					Invoices.oldData.In_Invoice_ID = Invoices.In_Invoice_ID;

					if (System.Convert.IsDBNull(DR["In_Branch_Number"]) == false)
					{
						Invoices.In_Branch_Number = System.Convert.ToInt64(DR["In_Branch_Number"].ToString());
					}
					else 
					{
						Invoices.In_Branch_Number = 0;
					}
					Invoices.oldData.In_Branch_Number = Invoices.In_Branch_Number;

					if (System.Convert.IsDBNull(DR["In_Number"]) == false)
					{
						Invoices.In_Number = System.Convert.ToInt64(DR["In_Number"].ToString());
					}
					else 
					{
						Invoices.In_Number = 0;
					}
					Invoices.oldData.In_Number = Invoices.In_Number;

					if (System.Convert.IsDBNull(DR["In_Serial"]) == false)
					{
						Invoices.In_Serial = System.Convert.ToInt64(DR["In_Serial"].ToString());
					}
					else 
					{
						Invoices.In_Serial = 0;
					}
					Invoices.oldData.In_Serial = Invoices.In_Serial;

					if (System.Convert.IsDBNull(DR["In_Customer"]) == false)
					{
						Invoices.In_Customer = System.Convert.ToInt64(DR["In_Customer"].ToString());
					}
					else 
					{
						Invoices.In_Customer = 0;
					}
					Invoices.oldData.In_Customer = Invoices.In_Customer;

					if (System.Convert.IsDBNull(DR["In_Date"]) == false)
					{
						Invoices.In_Date = System.Convert.ToDateTime(DR["In_Date"].ToString());
					}
					else 
					{
						Invoices.In_Date = DateTime.MinValue;
					}
					Invoices.oldData.In_Date = Invoices.In_Date;

					if (System.Convert.IsDBNull(DR["In_Description"]) == false)
					{
						Invoices.In_Description = System.Convert.ToString(DR["In_Description"].ToString());
					}
					else 
					{
						Invoices.In_Description = null;
					}
					Invoices.oldData.In_Description = Invoices.In_Description;

					if (System.Convert.IsDBNull(DR["In_Status"]) == false)
					{
						Invoices.In_Status = System.Convert.ToInt32(DR["In_Status"].ToString());
					}
					else 
					{
						Invoices.In_Status = 0;
					}
					Invoices.oldData.In_Status = Invoices.In_Status;

					if (System.Convert.IsDBNull(DR["In_Type"]) == false)
					{
						Invoices.In_Type = System.Convert.ToInt16(DR["In_Type"].ToString());
					}
					else 
					{
						Invoices.In_Type = 0;
					}
					Invoices.oldData.In_Type = Invoices.In_Type;

					Invoices.ResetChangesFlags();
				
				}
				else 
				{
					// No matching row still counts as success here. The call returns true with
					// Invoices set to null, so callers must test both the result and the instance.
					Invoices = null;
				}

				DR.Close();
				return true;
			}
			catch(Exception exc) 
			{
				if (debugMode) 
					MessageBox.Show(exc.Message);
				if (debugExceptionsMode)
					throw exc;
				// On any error the out instance is reset to null, replacing the one built from the
				// key.
				Invoices = null;
				return false;
			}
		}


		/// <summary>
		/// Returns the records matching the condition from the database as instances of this class 
		/// </summary>
		/// <param name="condition">an SQL condition appended after WHERE</param>
		/// <param name="InvoicesRecords">The returned records (empty if no suitable records were found)</param>
		/// <returns>Success code</returns>
		public bool GetRecords(string condition, out ArrayList InvoicesRecords)
		{
			// The list is created before the query, so even on a false return the caller gets an
			// empty list, never null.
			InvoicesRecords = new ArrayList();

			ClsInvoices invoice;
			string sql = "SELECT * FROM [Invoices]";

			// The condition is appended verbatim. An empty one leaves a bare WHERE, which the
			// server rejects, so the call returns false. GetAll reads without a condition.
			sql += " WHERE "+condition;
	
			SqlDataReader DR;
			try 
			{
				if(!sqlEngine.ReadData(sql, out DR))
					throw new Exception("Error in Get function");

				while (DR.Read())
				{
					// Each row gets its own instance with its own oldData snapshot. No instance is
					// shared between rows.
					invoice = new ClsInvoices();
					// load values from dB
					if (System.Convert.IsDBNull(DR["In_Invoice_ID"]) == false)
					{
						invoice.In_Invoice_ID = System.Convert.ToInt64(DR["In_Invoice_ID"].ToString());
					}
					else 
					{
						invoice.In_Invoice_ID = 0;
					}
					invoice.oldData.In_Invoice_ID = invoice.In_Invoice_ID;

					if (System.Convert.IsDBNull(DR["In_Branch_Number"]) == false)
					{
						invoice.In_Branch_Number = System.Convert.ToInt64(DR["In_Branch_Number"].ToString());
					}
					else 
					{
						invoice.In_Branch_Number = 0;
					}
					invoice.oldData.In_Branch_Number = invoice.In_Branch_Number;

					if (System.Convert.IsDBNull(DR["In_Number"]) == false)
					{
						invoice.In_Number = System.Convert.ToInt64(DR["In_Number"].ToString());
					}
					else 
					{
						invoice.In_Number = 0;
					}
					invoice.oldData.In_Number = invoice.In_Number;

					if (System.Convert.IsDBNull(DR["In_Serial"]) == false)
					{
						invoice.In_Serial = System.Convert.ToInt64(DR["In_Serial"].ToString());
					}
					else 
					{
						invoice.In_Serial = 0;
					}
					invoice.oldData.In_Serial = invoice.In_Serial;

					if (System.Convert.IsDBNull(DR["In_Customer"]) == false)
					{
						invoice.In_Customer = System.Convert.ToInt64(DR["In_Customer"].ToString());
					}
					else 
					{
						invoice.In_Customer = 0;
					}
					invoice.oldData.In_Customer = invoice.In_Customer;

					if (System.Convert.IsDBNull(DR["In_Date"]) == false)
					{
						invoice.In_Date = System.Convert.ToDateTime(DR["In_Date"].ToString());
					}
					else 
					{
						invoice.In_Date = DateTime.MinValue;
					}
					invoice.oldData.In_Date = invoice.In_Date;

					if (System.Convert.IsDBNull(DR["In_Description"]) == false)
					{
						invoice.In_Description = System.Convert.ToString(DR["In_Description"].ToString());
					}
					else 
					{
						invoice.In_Description = null;
					}
					invoice.oldData.In_Description = invoice.In_Description;

					if (System.Convert.IsDBNull(DR["In_Status"]) == false)
					{
						invoice.In_Status = System.Convert.ToInt32(DR["In_Status"].ToString());
					}
					else 
					{
						invoice.In_Status = 0;
					}
					invoice.oldData.In_Status = invoice.In_Status;

					if (System.Convert.IsDBNull(DR["In_Type"]) == false)
					{
						invoice.In_Type = System.Convert.ToInt16(DR["In_Type"].ToString());
					}
					else 
					{
						invoice.In_Type = 0;
					}
					invoice.oldData.In_Type = invoice.In_Type;

					invoice.ResetChangesFlags();
				
					InvoicesRecords.Add(invoice);
				}

				DR.Close();
				return true;
			}
			catch(Exception exc) 
			{
				if (debugMode) 
					MessageBox.Show(exc.Message);
				if (debugExceptionsMode)
					throw exc;
				return false;
			}
		}


		/// <summary>
		/// Returns ALL the records from the database as an instance of this class 
		/// </summary>
		/// <param name="InvoicesRecords">The returned records (empty if no suitable records were found)</param>
		/// <returns>Success code</returns>
		public bool GetAll(out ArrayList InvoicesRecords)
		{
			InvoicesRecords = new ArrayList();

			ClsInvoices invoice;
			string sql = "SELECT * FROM [Invoices]";

			SqlDataReader DR;
			try 
			{
				if(!sqlEngine.ReadData(sql, out DR))
					throw new Exception("Error in Get function");

				while (DR.Read())
				{
					invoice = new ClsInvoices();
					// load values from dB
					if (System.Convert.IsDBNull(DR["In_Invoice_ID"]) == false)
					{
						invoice.In_Invoice_ID = System.Convert.ToInt64(DR["In_Invoice_ID"].ToString());
					}
					else 
					{
						invoice.In_Invoice_ID = 0;
					}
					invoice.oldData.In_Invoice_ID = invoice.In_Invoice_ID;

					if (System.Convert.IsDBNull(DR["In_Branch_Number"]) == false)
					{
						invoice.In_Branch_Number = System.Convert.ToInt64(DR["In_Branch_Number"].ToString());
					}
					else 
					{
						invoice.In_Branch_Number = 0;
					}
					invoice.oldData.In_Branch_Number = invoice.In_Branch_Number;

					if (System.Convert.IsDBNull(DR["In_Number"]) == false)
					{
						invoice.In_Number = System.Convert.ToInt64(DR["In_Number"].ToString());
					}
					else 
					{
						invoice.In_Number = 0;
					}
					invoice.oldData.In_Number = invoice.In_Number;

					if (System.Convert.IsDBNull(DR["In_Serial"]) == false)
					{
						invoice.In_Serial = System.Convert.ToInt64(DR["In_Serial"].ToString());
					}
					else 
					{
						invoice.In_Serial = 0;
					}
					invoice.oldData.In_Serial = invoice.In_Serial;

					if (System.Convert.IsDBNull(DR["In_Customer"]) == false)
					{
						invoice.In_Customer = System.Convert.ToInt64(DR["In_Customer"].ToString());
					}
					else 
					{
						invoice.In_Customer = 0;
					}
					invoice.oldData.In_Customer = invoice.In_Customer;

					if (System.Convert.IsDBNull(DR["In_Date"]) == false)
					{
						invoice.In_Date = System.Convert.ToDateTime(DR["In_Date"].ToString());
					}
					else 
					{
						invoice.In_Date = DateTime.MinValue;
					}
					invoice.oldData.In_Date = invoice.In_Date;

					if (System.Convert.IsDBNull(DR["In_Description"]) == false)
					{
						invoice.In_Description = System.Convert.ToString(DR["In_Description"].ToString());
					}
					else 
					{
						invoice.In_Description = null;
					}
					invoice.oldData.In_Description = invoice.In_Description;

					if (System.Convert.IsDBNull(DR["In_Status"]) == false)
					{
						invoice.In_Status = System.Convert.ToInt32(DR["In_Status"].ToString());
					}
					else 
					{
						invoice.In_Status = 0;
					}
					invoice.oldData.In_Status = invoice.In_Status;

					if (System.Convert.IsDBNull(DR["In_Type"]) == false)
					{
						invoice.In_Type = System.Convert.ToInt16(DR["In_Type"].ToString());
					}
					else 
					{
						invoice.In_Type = 0;
					}
					invoice.oldData.In_Type = invoice.In_Type;

					invoice.ResetChangesFlags();
				
					InvoicesRecords.Add(invoice);
				}

				DR.Close();
				if (InvoicesRecords.Count == 0)
					invoice = null;
				return true;
			}
			catch(Exception exc) 
			{
				if (debugMode) 
					MessageBox.Show(exc.Message);
				if (debugExceptionsMode)
					throw exc;
				return false;
			}
		}

		/// <summary>
		/// Returns the next record matching this class instance with respect to the passed column name and its value (without any sql condition)
		/// </summary>
		/// <param name="colName">the culumn name with respect to which we search for a record with a larger vale than this class's value for the column</param>
		/// <param name="cmpValue">the column's value will be larger than this value</param>
		/// <param name="nextRecord">a record that is initialized with default C# values (via "new") 
		/// and all the relevant fields are set to the correct next record.
		/// NULL if unsuccessful in retrieveing a record from the sql server.
		/// </param>
		/// <returns>The prepared instance of this class with the record's values or NULL</returns>
		public bool GetNext(string colName, string cmpValue, out ClsInvoices nextRecord)
		{
			/// searching the sql database with an sql condition that the relevant columns have larger values than the class members AND
			/// sorting the returned records according to the param. colName with ASCENDING order will hopefully return the next desired class row.
			return GetRecord(colName+">'"+(cmpValue ?? "").Replace("'", "''")+"' ORDER BY "+colName, out nextRecord); 
		}

		/// <summary>
		/// Returns the next record matching this class instance with respect to the passed column name and its value (with respect to an sql condition)
		/// </summary>
		/// <param name="colName">the culumn name with respect to which we search for a record with a larger vale than this class's value for the column</param>
		/// <param name="cmpValue">the column's value will be larger than this value</param>
		/// <param name="nextRecord">a record that is initialized with default C# values (via "new") 
		/// and all the relevant fields are set to the correct next record.
		/// NULL if unsuccessful in retrieveing a record from the sql server.
		/// </param>
		/// <returns>The prepared instance of this class with the record's values or NULL</returns>
		public bool GetNext(string colName, string cmpValue, string sqlCondition, out ClsInvoices nextRecord)
		{
			/// searching the sql database with an sql condition that the relevant columns have larger values than the class members AND
			/// sorting the returned records according to the param. colName with ASCENDING order will hopefully return the next desired class row.
			return GetRecord(colName+">'"+(cmpValue ?? "").Replace("'", "''")+"' AND "+sqlCondition+" ORDER BY "+colName, out nextRecord); 
		}

		/// <summary>
		/// Returns the previous record matching this class instance with respect to the passed column name and its value (without any sql condition)
		/// </summary>
		/// <param name="colName">the culumn name with respect to which we search for a record with a smaller vale than this class's value for the column</param>
		/// <param name="cmpValue">the column's value will be smaller than this value</param>
		/// <param name="prevRecord">a record that is initialized with default C# values (via "new") 
		/// and all the relevant fields are set to the correct previous record.
		/// NULL if unsuccessful in retrieveing a record from the sql server.
		/// </param>
		/// <returns>The prepared instance of this class with the record's values or NULL</returns>
		public bool GetPrevious(string colName, string cmpValue, out ClsInvoices prevRecord)
		{
			/// sorting the returned records according to the param. colName with DESCENDING order will hopefully return the previous desired class row.
			return GetRecord(colName+"<'"+(cmpValue ?? "").Replace("'", "''")+"' ORDER BY "+colName+" DESC", out prevRecord);
		}


		/// <summary>
		/// Returns the previous record matching this class instance with respect to the passed column name and its value (with respect to an sql condition)
		/// </summary>
		/// <param name="colName">the culumn name with respect to which we search for a record with a smaller vale than this class's value for the column</param>
		/// <param name="cmpValue">the column's value will be smaller than this value</param>
		/// <param name="prevRecord">a record that is initialized with default C# values (via "new") 
		/// and all the relevant fields are set to the correct previous record.
		/// NULL if unsuccessful in retrieveing a record from the sql server.
		/// </param>
		/// <returns>The prepared instance of this class with the record's values or NULL</returns>
		public bool GetPrevious(string colName, string cmpValue, string sqlCondition, out ClsInvoices prevRecord)
		{
			/// sorting the returned records according to the param. colName with DESCENDING order will hopefully return the previous desired class row.
			return GetRecord(colName+"<'"+(cmpValue ?? "").Replace("'", "''")+"' AND "+sqlCondition+" ORDER BY "+colName+" DESC", out prevRecord);
		}


		/// <summary>
		/// Returns the first record (according to sort using param. colName) matching this class instance
		/// </summary>
		/// <param name="colName">the culumn name with respect to which we search for the first record</param>
		/// <param name="firstRecord">a record that is NOT initialized with default C# values (via "new") 
		/// and all the relevant fields are set to the correct first record.
		/// NULL if unsuccessful in retrieveing a record from the sql server.
		/// </param>
		/// <returns>The prepared instance of this class with the record's values or NULL</returns>
		public bool GetFirst(string colName, out ClsInvoices firstRecord)
		{
			firstRecord = null;

			SqlDataReader DR;
			// colName is placed after ORDER BY exactly as given, so it must be a column name or
			// expression the server accepts. Ascending order makes the first row the one with the
			// smallest value.
			if(!sqlEngine.ReadData("SELECT * FROM [Invoices] ORDER BY "+ colName, out DR)) 
				return false;
			else 
			{
				// Unlike the getters above, this method has no catch. A false from the reader
				// overload of GetRecord is thrown to the caller instead of becoming a false
				// return.
				if(!GetRecord(DR, out firstRecord))
					throw new Exception("Error in Get function");
				DR.Close();
				return true;
			}
		}

		/// <summary>
		/// Returns the first record matching this class instance with the SQL condition of the suitable table
		/// </summary>
		/// <param name="sqlCondition">an SQL condition for all the relevant columns</param>
		/// <param name="firstRecord">a record that is NOT initialized with default C# values (via "new") 
		/// and all the relevant fields are set to the correct first record.
		/// NULL if unsuccessful in retrieveing a record from the sql server.
		/// </param>
		/// <returns>The prepared instance of this class with the record's values or NULL</returns>
		public bool GetFirst(string colName, string sqlCondition, out ClsInvoices firstRecord)
		{
			firstRecord = null;

			SqlDataReader DR;
			// sqlCondition sits between WHERE and ORDER BY, so it must not carry its own ORDER BY
			// clause.
			if(!sqlEngine.ReadData("SELECT * FROM [Invoices] WHERE " +sqlCondition+" ORDER BY "+ colName, out DR)) 
				return false;
			else 
			{
				if(!GetRecord(DR, out firstRecord))
					throw new Exception("Error in Get function");
				DR.Close();
				return true;
			}
		}

		/// <summary>
		/// Returns the last record (according to sort using param. colName) matching this class instance 
		/// </summary>
		/// <param name="colName">the culumn name with respect to which we search for the last record</param>
		/// <param name="lastRecord">a record that is initialized with default C# values (via "new") 
		/// and all the relevant fields are set to the correct last record.
		/// NULL if unsuccessful in retrieveing a record from the sql server.
		/// </param>
		/// <returns>The prepared instance of this class with the record's values or NULL</returns>
		public bool GetLast(string colName, out ClsInvoices lastRecord)
		{
			lastRecord = null;

			SqlDataReader DR;
			// Descending order puts the largest value of colName first, so the first row read is
			// the last record.
			if(!sqlEngine.ReadData("SELECT * FROM [Invoices] ORDER BY "+ colName+" DESC", out DR))
				return false;
			else 
			{
				if(!GetRecord(DR, out lastRecord))
					throw new Exception("Error in Get function");
				DR.Close();
				return true;
			}
		}

		/// <summary>
		/// Returns the last record (according to sort using param. colName) matching this class instance with the SQL condition of the suitable table
		/// </summary>
		/// <param name="sqlCondition">an SQL condition for all the relevant columns</param>
		/// <param name="lastRecord">a record that is NOT initialized with default C# values (via "new") 
		/// and all the relevant fields are set to the correct last record.
		/// NULL if unsuccessful in retrieveing a record from the sql server.
		/// </param>
		/// <returns>The prepared instance of this class with the record's values or NULL</returns>
		public bool GetLast(string colName, string sqlCondition, out ClsInvoices lastRecord)
		{
			lastRecord = null;

			SqlDataReader DR;
			// sqlCondition sits between WHERE and ORDER BY, so it must not carry its own ORDER BY
			// clause.
			if(!sqlEngine.ReadData("SELECT * FROM [Invoices] WHERE " +sqlCondition+" ORDER BY "+ colName+" DESC", out DR))
				return false;
			else 
			{
				if(!GetRecord(DR, out lastRecord))
					throw new Exception("Error in Get function");
				DR.Close();
				return true;
			}
		}

		/// <summary>
		/// Saves the class instance data into a new record inside the table represented by this class.
		/// Automatically constructs the correct SQL INSERT command from the class's members.
		/// Returns success code.
		/// </summary>
		/// <returns>Success code </returns> 
		public bool Add()
		{
			// check if relevant fields had changed, so we would need to insert data into the db.

			string SqlQuery;
			// Fields and values grow in step, each entry followed by a comma, so position n in
			// SqlFields matches position n in SqlValues.
			string SqlValues = "";
			string SqlFields = "";

			ArrayList actionArr = new ArrayList();
			ClsAudit_actions action;
			ClsAudit_logs log;

			ArrayList param = new ArrayList();
			SqlParameter par;
			
			try 
			{
	

				// Only columns whose changed flag is set take part in the INSERT. The rest are
				// left to the table's defaults.
				if(In_Invoice_ID_changed)
				{
					SqlFields+= "In_Invoice_ID,";


						// Numbers are sent as N'...' string literals, and the server converts them
						// to the column type.
						SqlValues+="N'"+In_Invoice_ID.ToString()+"',";


					if(In_Invoice_ID_changed)
					{
						if(audit)
						{
							if(audit_Invoices)
							{
								if(audit_In_Invoice_ID)
								{
									action = new  ClsAudit_actions();
									// Each audited column looks up its audit action by table and
									// column name, so this lookup runs once per audited column on
									// every Add.
									action.GetRecord("act_table_name='Invoices' AND act_column_name='In_Invoice_ID'", out action);

									log = new ClsAudit_logs();
									log.log_act_key = action.act_key;
									log.log_act_type = ClsAudit_actions.Action_Types.Insert;
									log.log_new_value = In_Invoice_ID.ToString();
									log.log_user_id = auditUserId;
									// The log time is taken while the statement is being built,
									// before the INSERT runs.
									log.log_time = DateTime.Now;
									actionArr.Add(log);
								}
							}
						}
					}
				}

				if(In_Branch_Number_changed)
				{
					SqlFields+= "In_Branch_Number,";


						SqlValues+="N'"+In_Branch_Number.ToString()+"',";


					if(In_Branch_Number_changed)
					{
						if(audit)
						{
							if(audit_Invoices)
							{
								if(audit_In_Branch_Number)
								{
									action = new  ClsAudit_actions();
									action.GetRecord("act_table_name='Invoices' AND act_column_name='In_Branch_Number'", out action);

									log = new ClsAudit_logs();
									log.log_act_key = action.act_key;
									log.log_act_type = ClsAudit_actions.Action_Types.Insert;
									log.log_new_value = In_Branch_Number.ToString();
									log.log_user_id = auditUserId;
									log.log_time = DateTime.Now;
									actionArr.Add(log);
								}
							}
						}
					}
				}

				if(In_Number_changed)
				{
					SqlFields+= "In_Number,";


						SqlValues+="N'"+In_Number.ToString()+"',";


					if(In_Number_changed)
					{
						if(audit)
						{
							if(audit_Invoices)
							{
								if(audit_In_Number)
								{
									action = new  ClsAudit_actions();
									action.GetRecord("act_table_name='Invoices' AND act_column_name='In_Number'", out action);

									log = new ClsAudit_logs();
									log.log_act_key = action.act_key;
									log.log_act_type = ClsAudit_actions.Action_Types.Insert;
									log.log_new_value = In_Number.ToString();
									log.log_user_id = auditUserId;
									log.log_time = DateTime.Now;
									actionArr.Add(log);
								}
							}
						}
					}
				}

				if(In_Serial_changed)
				{
					SqlFields+= "In_Serial,";


						SqlValues+="N'"+In_Serial.ToString()+"',";


					if(In_Serial_changed)
					{
						if(audit)
						{
							if(audit_Invoices)
							{
								if(audit_In_Serial)
								{
									action = new  ClsAudit_actions();
									action.GetRecord("act_table_name='Invoices' AND act_column_name='In_Serial'", out action);

									log = new ClsAudit_logs();
									log.log_act_key = action.act_key;
									log.log_act_type = ClsAudit_actions.Action_Types.Insert;
									log.log_new_value = In_Serial.ToString();
									log.log_user_id = auditUserId;
									log.log_time = DateTime.Now;
									actionArr.Add(log);
								}
							}
						}
					}
				}

				if(In_Customer_changed)
				{
					SqlFields+= "In_Customer,";


						SqlValues+="N'"+In_Customer.ToString()+"',";


					if(In_Customer_changed)
					{
						if(audit)
						{
							if(audit_Invoices)
							{
								if(audit_In_Customer)
								{
									action = new  ClsAudit_actions();
									action.GetRecord("act_table_name='Invoices' AND act_column_name='In_Customer'", out action);

									log = new ClsAudit_logs();
									log.log_act_key = action.act_key;
									log.log_act_type = ClsAudit_actions.Action_Types.Insert;
									log.log_new_value = In_Customer.ToString();
									log.log_user_id = auditUserId;
									log.log_time = DateTime.Now;
									actionArr.Add(log);
								}
							}
						}
					}
				}

				if(In_Date_changed)
				{
					SqlFields+= "In_Date,";


						// The invariant format with a T separator and three fraction digits,
						// yyyy-MM-ddTHH:mm:ss.fff, keeps the literal independent of the machine's
						// culture.
						SqlValues+="N'"+In_Date.ToString("yyyy-MM-ddTHH:mm:ss.fff", CultureInfo.InvariantCulture)+"',";


					if(In_Date_changed)
					{
						if(audit)
						{
							if(audit_Invoices)
							{
								if(audit_In_Date)
								{
									action = new  ClsAudit_actions();
									action.GetRecord("act_table_name='Invoices' AND act_column_name='In_Date'", out action);

									log = new ClsAudit_logs();
									log.log_act_key = action.act_key;
									log.log_act_type = ClsAudit_actions.Action_Types.Insert;
									// The audit copy uses the current-culture default string form,
									// not the invariant format sent in the INSERT.
									log.log_new_value = In_Date.ToString();
									log.log_user_id = auditUserId;
									log.log_time = DateTime.Now;
									actionArr.Add(log);
								}
							}
						}
					}
				}

				if(In_Description_changed)
				{
					SqlFields+= "In_Description,";


						SqlValues+="@In_Description,";
						// In_Description is the only value sent as a parameter. A null description
						// is stored as an empty string, so a NULL read by GetRecord and added
						// again comes back as "".
						par = new SqlParameter("@In_Description", In_Description ?? "");
						param.Add(par);


					if(In_Description_changed)
					{
						if(audit)
						{
							if(audit_Invoices)
							{
								if(audit_In_Description)
								{
									action = new  ClsAudit_actions();
									action.GetRecord("act_table_name='Invoices' AND act_column_name='In_Description'", out action);

									log = new ClsAudit_logs();
									log.log_act_key = action.act_key;
									log.log_act_type = ClsAudit_actions.Action_Types.Insert;
									log.log_new_value = (In_Description ?? "").ToString();
									log.log_user_id = auditUserId;
									log.log_time = DateTime.Now;
									actionArr.Add(log);
								}
							}
						}
					}
				}

				if(In_Status_changed)
				{
					SqlFields+= "In_Status,";


						SqlValues+="N'"+In_Status.ToString()+"',";


					if(In_Status_changed)
					{
						if(audit)
						{
							if(audit_Invoices)
							{
								if(audit_In_Status)
								{
									action = new  ClsAudit_actions();
									action.GetRecord("act_table_name='Invoices' AND act_column_name='In_Status'", out action);

									log = new ClsAudit_logs();
									log.log_act_key = action.act_key;
									log.log_act_type = ClsAudit_actions.Action_Types.Insert;
									log.log_new_value = In_Status.ToString();
									log.log_user_id = auditUserId;
									log.log_time = DateTime.Now;
									actionArr.Add(log);
								}
							}
						}
					}
				}

				if(In_Type_changed)
				{
					SqlFields+= "In_Type,";


						SqlValues+="N'"+In_Type.ToString()+"',";


					if(In_Type_changed)
					{
						if(audit)
						{
							if(audit_Invoices)
							{
								if(audit_In_Type)
								{
									action = new  ClsAudit_actions();
									action.GetRecord("act_table_name='Invoices' AND act_column_name='In_Type'", out action);

									log = new ClsAudit_logs();
									log.log_act_key = action.act_key;
									log.log_act_type = ClsAudit_actions.Action_Types.Insert;
									log.log_new_value = In_Type.ToString();
									log.log_user_id = auditUserId;
									log.log_time = DateTime.Now;
									actionArr.Add(log);
								}
							}
						}
					}
				}
				
				// if nothing has changed, do not do anything (no error invoked)
				if (SqlFields == "")
					return true;
				// remove the last , from fields and values
				SqlFields = SqlFields.Substring(0, SqlFields.Length - 1);
				// Drops the trailing comma from both lists. For example, "In_Number,In_Type," and
				// "N'7',N'2'," become "In_Number,In_Type" and "N'7',N'2'".
				SqlValues = SqlValues.Substring(0, SqlValues.Length - 1);

				SqlQuery = "INSERT INTO [Invoices] ("+SqlFields+") VALUES ("+SqlValues+")";
				// The parameter overload is needed only when In_Description added @In_Description
				// to the values.
				if (param.Count == 0)
				{
					// A false from the engine is turned into an exception, so the catch below
					// reports it and returns false.
					if(!sqlEngine.NonQueryCommand(SqlQuery))
						throw new Exception("Error in Add function, can not execute sql statement");
				}
				else
				{
					if(!sqlEngine.NonQueryCommand(SqlQuery, param))
						throw new Exception("Error in Add function, can not execute sql statement");
				}

				// keep the saved values
				oldData.In_Invoice_ID		   = this.In_Invoice_ID;
				oldData.In_Branch_Number		   = this.In_Branch_Number;
				oldData.In_Number		   = this.In_Number;
				oldData.In_Serial		   = this.In_Serial;
				oldData.In_Customer		   = this.In_Customer;
				oldData.In_Date		   = this.In_Date;
				oldData.In_Description		   = this.In_Description;
				oldData.In_Status		   = this.In_Status;
				oldData.In_Type		   = this.In_Type;
				
				// This runs only after the insert succeeded. If the insert throws, the changed
				// flags and oldData stay as they were, so a retry sends the same columns.
				this.ResetChangesFlags();
				// Replication runs only after the local insert succeeded, and it is given the same
				// statement text and parameter list that ran locally.
				if (ClsValdaren_db1.replicationActive)
				{
					if (replicationActive)
					{
						if(param.Count == 0) 
							ClsValdaren_db1.Replicate(SqlQuery);
						else 
							ClsValdaren_db1.Replicate(SqlQuery, param);
					}
				}

				// Audit logs are written only after the insert succeeded, so a failed insert
				// leaves no log entries.
				foreach(ClsAudit_logs log2 in actionArr)
				{
					// Lets the message loop run between log writes, so UI events can be handled
					// while the loop is still going.
					Application.DoEvents();
					// Every log entry gets the same record id, read from df_In_Invoice_ID at this
					// point rather than when the log was built.
					log2.log_rec_id	=	df_In_Invoice_ID;
					log2.Add();
				}

				return true;
			}
			catch(Exception exc) 
			{
				if (debugMode) 
					MessageBox.Show(exc.Message);
				if (debugExceptionsMode)
					throw exc;
				return false;
			}
		}
	}
}
}
