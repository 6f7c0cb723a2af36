/*
 * Loads rows of the accounts table into ClsAccounts objects, either every row or only those
 * matching a SQL condition from the caller. Both methods build a SELECT statement and run it
 * through the static sqlEngine reader. For each row they create an object, convert every column
 * with a fixed fallback for database nulls, copy the value into the object's oldData snapshot, and
 * reset its change flags before adding it to the output ArrayList. Query and conversion errors all
 * reach one catch block, which can show a message box or rethrow depending on debugMode and
 * debugExceptionsMode, and otherwise returns false.
 */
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
		/// This class manipulates accounts DB objects.
		/// </summary>
		public partial class ClsAccounts
		{
			public static partial class Functions
			{
				/// <summary>
				///  This function fills an ArrayList with values from the database that match the passed condition
				/// </summary>
				/// <param name="condition">SQL condition string</param>
				/// <returns>Returns true of read is successful, false otherwise</returns>
				public static bool GetRecords(string condition, out ArrayList accountsRecords)
				{
					ClsValdaren_db1.ClsAccounts accounts;
					// The list is created before the try, so callers always get a non-null list;
					// on failure it keeps any rows added before the error.
					accountsRecords = new ArrayList();

					// The condition is appended after WHERE exactly as given, so it must be a
					// complete SQL boolean expression with its own quoting; an empty condition
					// leaves a dangling WHERE, the query fails, and the call ends in the catch
					// block.
					string strInstSql = @"SELECT * FROM [accounts]";

					// We have to add the operand type
					strInstSql = strInstSql + " WHERE " + condition;

					try
					{
						SqlDataReader dr;

						// A false result from ReadData is turned into an exception so it goes
						// through the same catch handling as a conversion error.
						if (!sqlEngine.ReadData(strInstSql, out dr))
							throw new System.Exception("Error in Get function");

						// Zero matching rows leaves the list empty and the method still returns
						// true, so callers must check Count rather than the result.
						while (dr.Read())
						// we read all the records that match the condition
						{
							// A new object is built for each row, so every list entry is
							// independent of the others.
							accounts = new ClsValdaren_db1.ClsAccounts();

							// Database NULL falls back to 0 for non-nullable numeric fields, to
							// null for strings, and to null for the nullable numeric fields below.
							if (!Convert.IsDBNull(dr["acc_id"]))
							{
								// Every value goes through ToString and then Convert.ToInt16, so
								// it must fit -32768..32767; a stored 40000 raises
								// OverflowException, and the method returns false with only the
								// earlier rows in the list.
								accounts.acc_id = System.Convert.ToInt16(dr["acc_id"].ToString());
							}
							else
								accounts.acc_id = 0;
							// Each field's value is mirrored into oldData straight after
							// assignment, so the snapshot equals what was read from the row.
							accounts.oldData.acc_id = accounts.acc_id;

							if (!Convert.IsDBNull(dr["acc_code"]))
							{
								accounts.acc_code = System.Convert.ToString(dr["acc_code"].ToString());
							}
							else
								accounts.acc_code = null;
							accounts.oldData.acc_code = accounts.acc_code;

							if (!Convert.IsDBNull(dr["acc_name"]))
							{
								accounts.acc_name = System.Convert.ToString(dr["acc_name"].ToString());
							}
							else
								accounts.acc_name = null;
							accounts.oldData.acc_name = accounts.acc_name;

							if (!Convert.IsDBNull(dr["acc_parent_id"]))
							{
								accounts.acc_parent_id = System.Convert.ToInt16(dr["acc_parent_id"].ToString());
							}
							else
								accounts.acc_parent_id = (System.Int16?)null;
							accounts.oldData.acc_parent_id = accounts.acc_parent_id;

							if (!Convert.IsDBNull(dr["acc_description"]))
							{
								accounts.acc_description = System.Convert.ToString(dr["acc_description"].ToString());
							}
							else
								accounts.acc_description = null;
							accounts.oldData.acc_description = accounts.acc_description;

							if (!Convert.IsDBNull(dr["acc_Debit_amount"]))
							{
								// ToSingle parses the text with the current culture, and a float
								// keeps about seven significant digits, so 12345678.91 is held as
								// 12345679.
								accounts.acc_Debit_amount = System.Convert.ToSingle(dr["acc_Debit_amount"].ToString());
							}
							else
								accounts.acc_Debit_amount = 0;
							accounts.oldData.acc_Debit_amount = accounts.acc_Debit_amount;

							if (!Convert.IsDBNull(dr["acc_Credit_amount"]))
							{
								accounts.acc_Credit_amount = System.Convert.ToSingle(dr["acc_Credit_amount"].ToString());
							}
							else
								accounts.acc_Credit_amount = 0;
							accounts.oldData.acc_Credit_amount = accounts.acc_Credit_amount;

							if (!Convert.IsDBNull(dr["acc_is_cost_center"]))
							{
								accounts.acc_is_cost_center = System.Convert.ToInt16(dr["acc_is_cost_center"].ToString());
							}
							else
								accounts.acc_is_cost_center = 0;
							accounts.oldData.acc_is_cost_center = accounts.acc_is_cost_center;

							if (!Convert.IsDBNull(dr["acc_deprec_id"]))
							{
								accounts.acc_deprec_id = System.Convert.ToInt16(dr["acc_deprec_id"].ToString());
							}
							else
								accounts.acc_deprec_id = (System.Int16?)null;
							accounts.oldData.acc_deprec_id = accounts.acc_deprec_id;

							if (!Convert.IsDBNull(dr["acc_date"]))
							{
								// The date is turned into text and parsed back under the current
								// culture; NULL becomes default(DateTime), that is
								// DateTime.MinValue, not null.
								accounts.acc_date = System.Convert.ToDateTime(dr["acc_date"].ToString());
							}
							else
								accounts.acc_date = default(System.DateTime);
							accounts.oldData.acc_date = accounts.acc_date;

							if (!Convert.IsDBNull(dr["acc_curr_id"]))
							{
								accounts.acc_curr_id = System.Convert.ToInt16(dr["acc_curr_id"].ToString());
							}
							else
								accounts.acc_curr_id = (System.Int16?)null;
							accounts.oldData.acc_curr_id = accounts.acc_curr_id;

							if (!Convert.IsDBNull(dr["acc_type"]))
							{
								// ToByte only accepts 0..255; a stored 300 overflows and fails the
								// whole call.
								accounts.acc_type = System.Convert.ToByte(dr["acc_type"].ToString());
							}
							else
								accounts.acc_type = 0;
							accounts.oldData.acc_type = accounts.acc_type;

							if (!Convert.IsDBNull(dr["acc_state"]))
							{
								accounts.acc_state = System.Convert.ToInt16(dr["acc_state"].ToString());
							}
							else
								accounts.acc_state = 0;
							accounts.oldData.acc_state = accounts.acc_state;

							if (!Convert.IsDBNull(dr["acc_entity_type"]))
							{
								accounts.acc_entity_type = System.Convert.ToByte(dr["acc_entity_type"].ToString());
							}
							else
								accounts.acc_entity_type = (System.Byte?)null;
							accounts.oldData.acc_entity_type = accounts.acc_entity_type;

							if (!Convert.IsDBNull(dr["acc_entity_id"]))
							{
								// This column is read as Int64, unlike the Int16 and Byte id
								// columns above.
								accounts.acc_entity_id = System.Convert.ToInt64(dr["acc_entity_id"].ToString());
							}
							else
								accounts.acc_entity_id = (System.Int64?)null;
							accounts.oldData.acc_entity_id = accounts.acc_entity_id;

							if (!Convert.IsDBNull(dr["acc_report"]))
							{
								accounts.acc_report = System.Convert.ToByte(dr["acc_report"].ToString());
							}
							else
								accounts.acc_report = (System.Byte?)null;
							accounts.oldData.acc_report = accounts.acc_report;

							// Called only after every field and its oldData copy are set, so
							// whatever it clears covers all the assignments above.
							accounts.ResetChangesFlags();

							accountsRecords.Add(accounts);

						} // while ()

						// Reached only after the loop has finished every row without an exception.
						dr.Close();

						return (true);

					} // try
					catch (Exception e)
					{
						// In debugMode the message is shown in a dialog, which blocks the calling
						// thread until it is dismissed.
						if (debugMode)
							MessageBox.Show(e.Message);

						// With debugExceptionsMode set the exception leaves the method, so the
						// caller sees no false result.
						if (debugExceptionsMode)
							throw e;
					} // catch ...

					// Reached only when the catch block did not rethrow.
					return (false);
				} // GetRecords()


				/// <summary>
				///  This function fills an ArrayList with all the values from the database
				/// </summary>
				/// <returns>Returns true of read is successful, false otherwise</returns>
				public static bool GetAll(out ArrayList accountsRecords)
				{
					ClsValdaren_db1.ClsAccounts accounts;
					// As in GetRecords, the list exists before the try and may hold a partial set
					// of rows after a failure.
					accountsRecords = new ArrayList();

					// No WHERE clause is added, so every row of the table is loaded into memory in
					// one pass.
					string strInstSql = @"SELECT * FROM [accounts]";

					try
					{
						SqlDataReader dr;

						// A false result is turned into an exception here too, so it shares the
						// catch handling below.
						if (!sqlEngine.ReadData(strInstSql, out dr))
							throw new System.Exception("Error in Get function");

						while (dr.Read())
						// we read all the records
						{
							accounts = new ClsValdaren_db1.ClsAccounts();

							// The conversion and NULL fallbacks here match GetRecords, so any
							// change to one column's handling must be made in both methods.
							if (!Convert.IsDBNull(dr["acc_id"]))
							{
								accounts.acc_id = System.Convert.ToInt16(dr["acc_id"].ToString());
							}
							else
								accounts.acc_id = 0;
							accounts.oldData.acc_id = accounts.acc_id;

							if (!Convert.IsDBNull(dr["acc_code"]))
							{
								accounts.acc_code = System.Convert.ToString(dr["acc_code"].ToString());
							}
							else
								accounts.acc_code = null;
							accounts.oldData.acc_code = accounts.acc_code;

							if (!Convert.IsDBNull(dr["acc_name"]))
							{
								accounts.acc_name = System.Convert.ToString(dr["acc_name"].ToString());
							}
							else
								accounts.acc_name = null;
							accounts.oldData.acc_name = accounts.acc_name;

							if (!Convert.IsDBNull(dr["acc_parent_id"]))
							{
								accounts.acc_parent_id = System.Convert.ToInt16(dr["acc_parent_id"].ToString());
							}
							else
								accounts.acc_parent_id = (System.Int16?)null;
							accounts.oldData.acc_parent_id = accounts.acc_parent_id;

							if (!Convert.IsDBNull(dr["acc_description"]))
							{
								accounts.acc_description = System.Convert.ToString(dr["acc_description"].ToString());
							}
							else
								accounts.acc_description = null;
							accounts.oldData.acc_description = accounts.acc_description;

							if (!Convert.IsDBNull(dr["acc_Debit_amount"]))
							{
								accounts.acc_Debit_amount = System.Convert.ToSingle(dr["acc_Debit_amount"].ToString());
							}
							else
								accounts.acc_Debit_amount = 0;
							accounts.oldData.acc_Debit_amount = accounts.acc_Debit_amount;

							if (!Convert.IsDBNull(dr["acc_Credit_amount"]))
							{
								accounts.acc_Credit_amount = System.Convert.ToSingle(dr["acc_Credit_amount"].ToString());
							}
							else
								accounts.acc_Credit_amount = 0;
							accounts.oldData.acc_Credit_amount = accounts.acc_Credit_amount;

							if (!Convert.IsDBNull(dr["acc_is_cost_center"]))
							{
								accounts.acc_is_cost_center = System.Convert.ToInt16(dr["acc_is_cost_center"].ToString());
							}
							else
								accounts.acc_is_cost_center = 0;
							accounts.oldData.acc_is_cost_center = accounts.acc_is_cost_center;

							if (!Convert.IsDBNull(dr["acc_deprec_id"]))
							{
								accounts.acc_deprec_id = System.Convert.ToInt16(dr["acc_deprec_id"].ToString());
							}
							else
								accounts.acc_deprec_id = (System.Int16?)null;
							accounts.oldData.acc_deprec_id = accounts.acc_deprec_id;

							if (!Convert.IsDBNull(dr["acc_date"]))
							{
								accounts.acc_date = System.Convert.ToDateTime(dr["acc_date"].ToString());
							}
							else
								accounts.acc_date = default(System.DateTime);
							accounts.oldData.acc_date = accounts.acc_date;

							if (!Convert.IsDBNull(dr["acc_curr_id"]))
							{
								accounts.acc_curr_id = System.Convert.ToInt16(dr["acc_curr_id"].ToString());
							}
							else
								accounts.acc_curr_id = (System.Int16?)null;
							accounts.oldData.acc_curr_id = accounts.acc_curr_id;

							if (!Convert.IsDBNull(dr["acc_type"]))
							{
								accounts.acc_type = System.Convert.ToByte(dr["acc_type"].ToString());
							}
							else
								accounts.acc_type = 0;
							accounts.oldData.acc_type = accounts.acc_type;

							if (!Convert.IsDBNull(dr["acc_state"]))
							{
								accounts.acc_state = System.Convert.ToInt16(dr["acc_state"].ToString());
							}
							else
								accounts.acc_state = 0;
							accounts.oldData.acc_state = accounts.acc_state;

							if (!Convert.IsDBNull(dr["acc_entity_type"]))
							{
								accounts.acc_entity_type = System.Convert.ToByte(dr["acc_entity_type"].ToString());
							}
							else
								accounts.acc_entity_type = (System.Byte?)null;
							accounts.oldData.acc_entity_type = accounts.acc_entity_type;

							if (!Convert.IsDBNull(dr["acc_entity_id"]))
							{
								accounts.acc_entity_id = System.Convert.ToInt64(dr["acc_entity_id"].ToString());
							}
							else
								accounts.acc_entity_id = (System.Int64?)null;
							accounts.oldData.acc_entity_id = accounts.acc_entity_id;

							if (!Convert.IsDBNull(dr["acc_report"]))
							{
								accounts.acc_report = System.Convert.ToByte(dr["acc_report"].ToString());
							}
							else
								accounts.acc_report = (System.Byte?)null;
							accounts.oldData.acc_report = accounts.acc_report;

							// Runs after all fields are set, mirroring GetRecords.
							accounts.ResetChangesFlags();

							accountsRecords.Add(accounts);

						} // while ()

						dr.Close();

						if (accountsRecords.Count == 0)
							accounts = (ClsAccounts)null;

						// An empty table still returns true with an empty list.
						return (true);

					} // try
					catch (Exception e)
					{
						if (debugMode)
							MessageBox.Show(e.Message);

						// Rethrow only when debugExceptionsMode is set; otherwise control falls
						// through to return false.
						if (debugExceptionsMode)
							throw e;
					} // catch ...

					return (false);
				} // GetAll()

			} // class Functions
		}
	}
}
