/*
 * Loads rows of the employee table into ClsEmployee objects: one row into a new object, one row
 * into this instance, or every matching row into an ArrayList. Each loader builds a SELECT, reads
 * it through an SqlEngine and copies each column into both the live field and its oldData twin
 * before calling ResetChangesFlags. The navigation helpers (GetNext, GetPrevious, GetFirst,
 * GetLast) add a comparison and an ORDER BY so that the first row returned is the wanted one.
 * Failures are caught and turned into a false result, with the shared debugMode and
 * debugExceptionsMode flags deciding whether a message box appears and whether the exception is
 * rethrown.
 */
using System;
using System.Data.SqlTypes;
using System.Windows.Forms;
using System.Collections;
using GenericDBEngine;

namespace AlnoVex
{
public static partial class ClsValdaren_db1
{
	
	public partial class ClsEmployee
	{

		#region Get/Set methods

		/// <summary>
        /// Get the data for the emp_record specified in the given SQL condition from the database into a new ClsEmployee.
		/// </summary>
        /// <param name="condition">The SQL WHERE clause 'emp_id=xxx'</param>
        /// <param name="employee">The loaded record, null when no record matches</param>
        /// <returns>True if the query succeeded, false otherwise</returns>
		public bool GetRecord(string condition, out ClsEmployee employee)
		{
			// Create SQL
			String sqlQuery = "SELECT * FROM [employee]";
			// The condition is inserted exactly as given, so it may carry more than a filter;
			// GetNext and GetPrevious append an ORDER BY here to choose which row comes first.
			sqlQuery = sqlQuery + " WHERE " + condition;
			// The out parameter gets an object before the try so it is assigned on every path; it
			// is replaced by null when no row matches or the read fails.
			employee = new ClsEmployee();
			try
			{
				// A fresh engine is built from connectionString on each call, whereas GetRecords,
				// GetAll and the GetFirst/GetLast family use the shared sqlEngine member.
				SqlEngine dbEngine = new SqlEngine(connectionString);
				System.Data.SqlClient.SqlDataReader sqlReader;
				// A false result from ReadData is turned into an exception inside the try, so it
				// goes through the same catch as a database error and ends in a false return.
				if (dbEngine.ReadData(sqlQuery, out sqlReader))
				{

					// Only the first row is read and any further rows are ignored, which is why
					// callers pass an ORDER BY when several rows can match.
					if (sqlReader.Read())
					{
                        #region assign each value one by one
                        // Every column follows the same pattern: DBNull becomes a default,
                        // otherwise the value is converted, and the result is copied into oldData.
                        // For emp_id the default is 0 rather than null.
                        if (!Convert.IsDBNull(sqlReader["emp_id"]))
                        {
                            // The value is turned into text and parsed back, for example a column
                            // value of 7 becomes "7" and then 7L.
                            employee.emp_id = Convert.ToInt64(sqlReader["emp_id"].ToString());
                        }
                        else employee.emp_id = 0;
                        // oldData keeps a copy of each value exactly as read, so the live fields
                        // and the snapshot start out equal.
                        employee.oldData.emp_id = employee.emp_id;
                        if (!Convert.IsDBNull(sqlReader["emp_name"]))
                        {
                            employee.emp_name = Convert.ToString(sqlReader["emp_name"].ToString());
                        }
                        else employee.emp_name = null;
                        employee.oldData.emp_name = employee.emp_name;
                        if (!Convert.IsDBNull(sqlReader["emp_title"]))
                        {
                            // emp_title is parsed as a 32-bit integer and defaults to 0 on DBNull,
                            // unlike emp_worksin and emp_image, which default to null.
                            employee.emp_title = Convert.ToInt32(sqlReader["emp_title"].ToString());
                        }
                        else employee.emp_title = 0;
                        employee.oldData.emp_title = employee.emp_title;
                        if (!Convert.IsDBNull(sqlReader["emp_login"]))
                        {
                            employee.emp_login = Convert.ToString(sqlReader["emp_login"].ToString());
                        }
                        else employee.emp_login = null;
                        employee.oldData.emp_login = employee.emp_login;
                        if (!Convert.IsDBNull(sqlReader["emp_pwd"]))
                        {
                            employee.emp_pwd = Convert.ToString(sqlReader["emp_pwd"].ToString());
                        }
                        else employee.emp_pwd = null;
                        employee.oldData.emp_pwd = employee.emp_pwd;
                        if (!Convert.IsDBNull(sqlReader["emp_homePhone"]))
                        {
                            employee.emp_homePhone = Convert.ToString(sqlReader["emp_homePhone"].ToString());
                        }
                        else employee.emp_homePhone = null;
                        employee.oldData.emp_homePhone = employee.emp_homePhone;
                        if (!Convert.IsDBNull(sqlReader["emp_mobile"]))
                        {
                            employee.emp_mobile = Convert.ToString(sqlReader["emp_mobile"].ToString());
                        }
                        else employee.emp_mobile = null;
                        employee.oldData.emp_mobile = employee.emp_mobile;
                        if (!Convert.IsDBNull(sqlReader["emp_address"]))
                        {
                            employee.emp_address = Convert.ToString(sqlReader["emp_address"].ToString());
                        }
                        else employee.emp_address = null;
                        employee.oldData.emp_address = employee.emp_address;
                        if (!Convert.IsDBNull(sqlReader["emp_email"]))
                        {
                            employee.emp_email = Convert.ToString(sqlReader["emp_email"].ToString());
                        }
                        else employee.emp_email = null;
                        employee.oldData.emp_email = employee.emp_email;
                        if (!Convert.IsDBNull(sqlReader["emp_worksin"]))
                        {
                            // emp_worksin is parsed as a 64-bit integer, and a DBNull column
                            // leaves it null rather than 0.
                            employee.emp_worksin = Convert.ToInt64(sqlReader["emp_worksin"].ToString());
                        }
                        else employee.emp_worksin = null;
                        employee.oldData.emp_worksin = employee.emp_worksin;
                        if (!Convert.IsDBNull(sqlReader["emp_birthdate"]))
                        {
                            // The date goes through DateTime.ToString and Convert.ToDateTime, and
                            // both use the current culture, so the text form parses back under the
                            // same culture.
                            employee.emp_birthdate = Convert.ToDateTime(sqlReader["emp_birthdate"].ToString());
                        }
                        else employee.emp_birthdate = null;
                        employee.oldData.emp_birthdate = employee.emp_birthdate;
                        if (!Convert.IsDBNull(sqlReader["emp_image"]))
                        {
                            // emp_image is read as a 64-bit number, not as binary data, and it is
                            // null when the column is DBNull.
                            employee.emp_image = Convert.ToInt64(sqlReader["emp_image"].ToString());
                        }
                        else employee.emp_image = null;
                        employee.oldData.emp_image = employee.emp_image;
                        #endregion
                        // This runs only after every field and its oldData copy are set, so any
                        // change flags the assignments above may have raised are cleared for the
                        // freshly loaded row.
                        employee.ResetChangesFlags();
                    }
                 else
                    employee = null;
                // Both the found and the not-found branches reach this point, so a query that
                // returns no rows still yields true, with employee set to null.
                sqlReader.Close();
                return true;
				}
				else
					throw new Exception("Error in Get function");
			}
			catch (Exception exceptionObj)
			{
				// A message box appears only when debugMode is set, and the exception is rethrown
				// only when debugExceptionsMode is set; with neither set, the failure is reported
				// only by the false return.
				if (debugMode)
					System.Windows.Forms.MessageBox.Show(exceptionObj.Message);
				if (debugExceptionsMode)
					throw exceptionObj;
			}
			// This point is reached only after a caught exception that was not rethrown, so a
			// half-filled object is never handed back.
			employee = null;
			return false;

		}

		/// <summary>
		/// Load the record whose primary key is df_emp_id from the database into this instance.
		/// </summary>
        /// <returns>True if the record exists, false otherwise</returns>
		public bool GetRecord()
		{
			// The outer try also covers building the condition, and it catches whatever the inner
			// catch rethrows.
			try
			{
				// The key clause is built with a trailing " AND " and trimmed, for example
				// df_emp_id 42 gives " WHERE emp_id='42' AND ", which becomes " WHERE emp_id='42'"
				// once its last five characters are removed.
				string condition = " WHERE ";
				condition = condition + "emp_id='" + df_emp_id.ToString() + "' AND ";
				condition = condition.Substring(0, condition.Length - 5);
				// Create SQL
				string sqlQuery = "SELECT * FROM [employee]" + condition;
				// The inner try handles database and conversion errors before they reach the outer
				// catch.
				try
				{
					// As in the condition-based overload, a new engine is made from
					// connectionString rather than using the shared sqlEngine.
					SqlEngine dbEngine = new SqlEngine(connectionString);
					System.Data.SqlClient.SqlDataReader sqlReader;
					if (dbEngine.ReadData(sqlQuery, out sqlReader))
					{
						// The row is copied into this instance's own fields, so a successful call
						// overwrites the current values and their oldData copies.
						if (sqlReader.Read())
						{
                            #region assign each value one by one
                            // The DBNull defaults match the other loaders: 0 for emp_id and
                            // emp_title, null for the remaining fields.
                            if (!Convert.IsDBNull(sqlReader["emp_id"]))
                            {
                                emp_id = Convert.ToInt64(sqlReader["emp_id"].ToString());
                            }
                            else emp_id = 0;
                            oldData.emp_id = emp_id;
                            if (!Convert.IsDBNull(sqlReader["emp_name"]))
                            {
                                emp_name = Convert.ToString(sqlReader["emp_name"].ToString());
                            }
                            else emp_name = null;
                            oldData.emp_name = emp_name;
                            if (!Convert.IsDBNull(sqlReader["emp_title"]))
                            {
                                emp_title = Convert.ToInt32(sqlReader["emp_title"].ToString());
                            }
                            else emp_title = 0;
                            oldData.emp_title = emp_title;
                            if (!Convert.IsDBNull(sqlReader["emp_login"]))
                            {
                                emp_login = Convert.ToString(sqlReader["emp_login"].ToString());
                            }
                            else emp_login = null;
                            oldData.emp_login = emp_login;
                            if (!Convert.IsDBNull(sqlReader["emp_pwd"]))
                            {
                                emp_pwd = Convert.ToString(sqlReader["emp_pwd"].ToString());
                            }
                            else emp_pwd = null;
                            oldData.emp_pwd = emp_pwd;
                            if (!Convert.IsDBNull(sqlReader["emp_homePhone"]))
                            {
                                emp_homePhone = Convert.ToString(sqlReader["emp_homePhone"].ToString());
                            }
                            else emp_homePhone = null;
                            oldData.emp_homePhone = emp_homePhone;
                            if (!Convert.IsDBNull(sqlReader["emp_mobile"]))
                            {
                                emp_mobile = Convert.ToString(sqlReader["emp_mobile"].ToString());
                            }
                            else emp_mobile = null;
                            oldData.emp_mobile = emp_mobile;
                            if (!Convert.IsDBNull(sqlReader["emp_address"]))
                            {
                                emp_address = Convert.ToString(sqlReader["emp_address"].ToString());
                            }
                            else emp_address = null;
                            oldData.emp_address = emp_address;
                            if (!Convert.IsDBNull(sqlReader["emp_email"]))
                            {
                                emp_email = Convert.ToString(sqlReader["emp_email"].ToString());
                            }
                            else emp_email = null;
                            oldData.emp_email = emp_email;
                            if (!Convert.IsDBNull(sqlReader["emp_worksin"]))
                            {
                                emp_worksin = Convert.ToInt64(sqlReader["emp_worksin"].ToString());
                            }
                            else emp_worksin = null;
                            oldData.emp_worksin = emp_worksin;
                            if (!Convert.IsDBNull(sqlReader["emp_birthdate"]))
                            {
                                emp_birthdate = Convert.ToDateTime(sqlReader["emp_birthdate"].ToString());
                            }
                            else emp_birthdate = null;
                            oldData.emp_birthdate = emp_birthdate;
                            if (!Convert.IsDBNull(sqlReader["emp_image"]))
                            {
                                emp_image = Convert.ToInt64(sqlReader["emp_image"].ToString());
                            }
                            else emp_image = null;
                            oldData.emp_image = emp_image;
                            #endregion
                            // The change flags are cleared only after the whole row is assigned,
                            // leaving this instance matching the stored record.
                            ResetChangesFlags();
                        }
                        else
                        {
                            // The reader is closed before the throw, because the exception skips
                            // the Close call below.
                            sqlReader.Close();
                            // A missing row is treated as a failure here. The inner catch handles
                            // it and the method returns false, leaving this instance's fields as
                            // they were. This differs from the out overloads, which return true
                            // with a null result.
                            throw new Exception("Record not found");
                        }
                        sqlReader.Close();
                        // True is returned only when a row was read and assigned.
                        return true;
					}
					else
						throw new Exception("Error in Get function");
				}
				catch (Exception exceptionObj)
				{
					// With debugExceptionsMode set, the rethrow is caught by the outer catch, so
					// when debugMode is also set the same message box is shown twice before the
					// exception leaves the method.
					if (debugMode)
						System.Windows.Forms.MessageBox.Show(exceptionObj.Message);
					if (debugExceptionsMode)
						throw exceptionObj;
				}
			}
			catch (Exception exceptionObj)
			{
				// This catch sees errors from building the condition and the rethrow from the
				// inner catch, and it applies the same debug flags again.
				if (debugMode)
					System.Windows.Forms.MessageBox.Show(exceptionObj.Message);
				if (debugExceptionsMode)
					throw exceptionObj;
			}
			// This point is reached after a missing row, a ReadData failure or a conversion error
			// that was not rethrown.
			return false;

		}

		/// <summary>
		/// Get the record whose primary key is df_emp_id from the database into a new ClsEmployee.
		/// </summary>
        /// <param name="employee">The loaded record, null when no record matches</param>
        /// <returns>True if the query succeeded, false otherwise</returns>
		public bool GetRecord(out ClsEmployee employee)
		{
			// The condition is built from df_emp_id.
			string condition = " WHERE ";
			// The condition is built the same way as in the parameterless GetRecord: for df_emp_id
			// 42 it ends up as " WHERE emp_id='42'".
			condition = condition + "emp_id='" + df_emp_id.ToString() + "' AND ";
			condition = condition.Substring(0, condition.Length - 5);
			// The result object is seeded with the same key through the ClsEmployee(df_emp_id)
			// constructor, and the row read below then overwrites every field. This instance
			// itself is not changed.
			employee = new ClsEmployee(df_emp_id);
			// Create SQL
			String sqlQuery = "SELECT * FROM [employee]" + condition;
			try
			{
				SqlEngine dbEngine = new SqlEngine(connectionString);
				System.Data.SqlClient.SqlDataReader sqlReader;
				// A false result from ReadData becomes an exception and is handled by the catch
				// below.
				if (dbEngine.ReadData(sqlQuery, out sqlReader))
				{

					// When no row matches, employee becomes null while the method still returns
					// true, the same contract as the condition-based overload.
					if (sqlReader.Read())
					{
                        #region assign each value one by one
                        if (!Convert.IsDBNull(sqlReader["emp_id"]))
                        {
                            employee.emp_id = Convert.ToInt64(sqlReader["emp_id"].ToString());
                        }
                        else employee.emp_id = 0;
                        employee.oldData.emp_id = employee.emp_id;
                        if (!Convert.IsDBNull(sqlReader["emp_name"]))
                        {
                            employee.emp_name = Convert.ToString(sqlReader["emp_name"].ToString());
                        }
                        else employee.emp_name = null;
                        employee.oldData.emp_name = employee.emp_name;
                        if (!Convert.IsDBNull(sqlReader["emp_title"]))
                        {
                            employee.emp_title = Convert.ToInt32(sqlReader["emp_title"].ToString());
                        }
                        else employee.emp_title = 0;
                        employee.oldData.emp_title = employee.emp_title;
                        if (!Convert.IsDBNull(sqlReader["emp_login"]))
                        {
                            employee.emp_login = Convert.ToString(sqlReader["emp_login"].ToString());
                        }
                        else employee.emp_login = null;
                        employee.oldData.emp_login = employee.emp_login;
                        if (!Convert.IsDBNull(sqlReader["emp_pwd"]))
                        {
                            employee.emp_pwd = Convert.ToString(sqlReader["emp_pwd"].ToString());
                        }
                        else employee.emp_pwd = null;
                        employee.oldData.emp_pwd = employee.emp_pwd;
                        if (!Convert.IsDBNull(sqlReader["emp_homePhone"]))
                        {
                            employee.emp_homePhone = Convert.ToString(sqlReader["emp_homePhone"].ToString());
                        }
                        else employee.emp_homePhone = null;
                        employee.oldData.emp_homePhone = employee.emp_homePhone;
                        if (!Convert.IsDBNull(sqlReader["emp_mobile"]))
                        {
                            employee.emp_mobile = Convert.ToString(sqlReader["emp_mobile"].ToString());
                        }
                        else employee.emp_mobile = null;
                        employee.oldData.emp_mobile = employee.emp_mobile;
                        if (!Convert.IsDBNull(sqlReader["emp_address"]))
                        {
                            employee.emp_address = Convert.ToString(sqlReader["emp_address"].ToString());
                        }
                        else employee.emp_address = null;
                        employee.oldData.emp_address = employee.emp_address;
                        if (!Convert.IsDBNull(sqlReader["emp_email"]))
                        {
                            employee.emp_email = Convert.ToString(sqlReader["emp_email"].ToString());
                        }
                        else employee.emp_email = null;
                        employee.oldData.emp_email = employee.emp_email;
                        if (!Convert.IsDBNull(sqlReader["emp_worksin"]))
                        {
                            employee.emp_worksin = Convert.ToInt64(sqlReader["emp_worksin"].ToString());
                        }
                        else employee.emp_worksin = null;
                        employee.oldData.emp_worksin = employee.emp_worksin;
                        if (!Convert.IsDBNull(sqlReader["emp_birthdate"]))
                        {
                            employee.emp_birthdate = Convert.ToDateTime(sqlReader["emp_birthdate"].ToString());
                        }
                        else employee.emp_birthdate = null;
                        employee.oldData.emp_birthdate = employee.emp_birthdate;
                        if (!Convert.IsDBNull(sqlReader["emp_image"]))
                        {
                            employee.emp_image = Convert.ToInt64(sqlReader["emp_image"].ToString());
                        }
                        else employee.emp_image = null;
                        employee.oldData.emp_image = employee.emp_image;
                        #endregion
                        // The flags are cleared on the new object, not on this instance.
                        employee.ResetChangesFlags();
                    }
                else
                    employee = null;
                // Both branches close the reader before returning true.
                sqlReader.Close();
                return true;
					}
				else
					throw new Exception("Error in Get function");
			}
			catch (Exception exceptionObj)
			{
				if (debugMode)
					System.Windows.Forms.MessageBox.Show(exceptionObj.Message);
				if (debugExceptionsMode)
					throw exceptionObj;
			}
			// On any caught failure the caller receives null together with false.
			employee = null;
			return false;

		}

		/// <summary>
		/// Get all records for the employee specified in the given SQL condition and place them in an arraylist.
		/// </summary>
		/// <param name="condition" type="string">
		///  <para>
		///   The SQL WHERE clause 'emp_id=xxx'
		///  </para>
		/// </param>
		/// <param name="employeeRecords" type="System.Collections.ArrayList">
		///  <para>
		///   An arraylist to place the employee records in .
		///  </para>
		/// </param>
		/// <returns>
		///  <para>
		///   True if the query succeeded, false otherwise.
		///  </para>
		/// </returns>
		public bool GetRecords(string condition, out ArrayList employeeRecords)
		{
			// The list is created before the query, so the caller always gets a list. Rows added
			// before a failure on a later row stay in it even though false is returned.
			employeeRecords = new ArrayList();
			ClsEmployee loadedClass;
			// Create SQL
			String sqlQuery = "SELECT * FROM [employee]";
			// The condition follows WHERE unchanged, so it may also hold an ORDER BY that sets the
			// list order.
			sqlQuery = sqlQuery + " WHERE " + condition;
			try
			{
                System.Data.SqlClient.SqlDataReader sqlReader;
				// The shared sqlEngine member is used here instead of a new engine built from
				// connectionString.
				if (sqlEngine.ReadData(sqlQuery, out sqlReader))
				{

                    // Each row produces its own ClsEmployee, so three matching rows give three
                    // separate objects in the list.
                    while (sqlReader.Read())
					{
						loadedClass = new ClsEmployee(); ;
                        #region assign each value one by one
                        // The column defaults are the same as in GetRecord: 0 for emp_id and
                        // emp_title, null for the other fields.
                        if (!Convert.IsDBNull(sqlReader["emp_id"]))
                        {
                            loadedClass.emp_id = Convert.ToInt64(sqlReader["emp_id"].ToString());
                        }
                        else loadedClass.emp_id = 0;
                        loadedClass.oldData.emp_id = loadedClass.emp_id;
                        if (!Convert.IsDBNull(sqlReader["emp_name"]))
                        {
                            loadedClass.emp_name = Convert.ToString(sqlReader["emp_name"].ToString());
                        }
                        else loadedClass.emp_name = null;
                        loadedClass.oldData.emp_name = loadedClass.emp_name;
                        if (!Convert.IsDBNull(sqlReader["emp_title"]))
                        {
                            loadedClass.emp_title = Convert.ToInt32(sqlReader["emp_title"].ToString());
                        }
                        else loadedClass.emp_title = 0;
                        loadedClass.oldData.emp_title = loadedClass.emp_title;
                        if (!Convert.IsDBNull(sqlReader["emp_login"]))
                        {
                            loadedClass.emp_login = Convert.ToString(sqlReader["emp_login"].ToString());
                        }
                        else loadedClass.emp_login = null;
                        loadedClass.oldData.emp_login = loadedClass.emp_login;
                        if (!Convert.IsDBNull(sqlReader["emp_pwd"]))
                        {
                            loadedClass.emp_pwd = Convert.ToString(sqlReader["emp_pwd"].ToString());
                        }
                        else loadedClass.emp_pwd = null;
                        loadedClass.oldData.emp_pwd = loadedClass.emp_pwd;
                        if (!Convert.IsDBNull(sqlReader["emp_homePhone"]))
                        {
                            loadedClass.emp_homePhone = Convert.ToString(sqlReader["emp_homePhone"].ToString());
                        }
                        else loadedClass.emp_homePhone = null;
                        loadedClass.oldData.emp_homePhone = loadedClass.emp_homePhone;
                        if (!Convert.IsDBNull(sqlReader["emp_mobile"]))
                        {
                            loadedClass.emp_mobile = Convert.ToString(sqlReader["emp_mobile"].ToString());
                        }
                        else loadedClass.emp_mobile = null;
                        loadedClass.oldData.emp_mobile = loadedClass.emp_mobile;
                        if (!Convert.IsDBNull(sqlReader["emp_address"]))
                        {
                            loadedClass.emp_address = Convert.ToString(sqlReader["emp_address"].ToString());
                        }
                        else loadedClass.emp_address = null;
                        loadedClass.oldData.emp_address = loadedClass.emp_address;
                        if (!Convert.IsDBNull(sqlReader["emp_email"]))
                        {
                            loadedClass.emp_email = Convert.ToString(sqlReader["emp_email"].ToString());
                        }
                        else loadedClass.emp_email = null;
                        loadedClass.oldData.emp_email = loadedClass.emp_email;
                        if (!Convert.IsDBNull(sqlReader["emp_worksin"]))
                        {
                            loadedClass.emp_worksin = Convert.ToInt64(sqlReader["emp_worksin"].ToString());
                        }
                        else loadedClass.emp_worksin = null;
                        loadedClass.oldData.emp_worksin = loadedClass.emp_worksin;
                        if (!Convert.IsDBNull(sqlReader["emp_birthdate"]))
                        {
                            loadedClass.emp_birthdate = Convert.ToDateTime(sqlReader["emp_birthdate"].ToString());
                        }
                        else loadedClass.emp_birthdate = null;
                        loadedClass.oldData.emp_birthdate = loadedClass.emp_birthdate;
                        if (!Convert.IsDBNull(sqlReader["emp_image"]))
                        {
                            loadedClass.emp_image = Convert.ToInt64(sqlReader["emp_image"].ToString());
                        }
                        else loadedClass.emp_image = null;
                        loadedClass.oldData.emp_image = loadedClass.emp_image;
                        #endregion
                        // Each object's flags are cleared before it is added, so every object
                        // starts out unchanged.
                        loadedClass.ResetChangesFlags();
                        employeeRecords.Add(loadedClass);
                    }
                    // Zero matching rows leave an empty list and still return true.
                    sqlReader.Close();
                    return true;
				}
				else
					throw new Exception("Error in Get function");
			}
			catch (Exception exceptionObj)
			{
				// The same debug flags apply as elsewhere; without a rethrow the caller gets false
				// and whatever rows were added before the error.
				if (debugMode)
					System.Windows.Forms.MessageBox.Show(exceptionObj.Message);
				if (debugExceptionsMode)
					throw exceptionObj;
			}
			return false;

		}

		/// <summary>
		/// Get all records for the employee and place them in an arraylist.
		/// </summary>
		/// <param name="employeeRecords" type="System.Collections.ArrayList">
		///  <para>
		///   An arraylist to place the employee records in.
		///  </para>
		/// </param>
		/// <returns>
		///  <para>
		///   True if the query succeeded, false otherwise.
		///  </para>
		/// </returns>
		public bool GetAll(out ArrayList employeeRecords)
		{
			// The list is assigned before the try, so the out parameter is set even when the query
			// fails.
			employeeRecords = new ArrayList();
			// Create SQL 
			String sqlQuery = "SELECT * FROM [employee]";
			try
			{
				System.Data.SqlClient.SqlDataReader sqlReader;
                ClsEmployee loadedClass=null;
				// ReadData runs on the shared sqlEngine, and a false result becomes the exception
				// below.
				if (sqlEngine.ReadData(sqlQuery, out sqlReader))
				{
					while (sqlReader.Read())
					{
						// Every row gets a new object, filled with the same per-column rules as
						// GetRecords.
						loadedClass = new ClsEmployee();
                        #region assign each value one by one
                        if (!Convert.IsDBNull(sqlReader["emp_id"]))
                        {
                            loadedClass.emp_id = Convert.ToInt64(sqlReader["emp_id"].ToString());
                        }
                        else loadedClass.emp_id = 0;
                        loadedClass.oldData.emp_id = loadedClass.emp_id;
                        if (!Convert.IsDBNull(sqlReader["emp_name"]))
                        {
                            loadedClass.emp_name = Convert.ToString(sqlReader["emp_name"].ToString());
                        }
                        else loadedClass.emp_name = null;
                        loadedClass.oldData.emp_name = loadedClass.emp_name;
                        if (!Convert.IsDBNull(sqlReader["emp_title"]))
                        {
                            loadedClass.emp_title = Convert.ToInt32(sqlReader["emp_title"].ToString());
                        }
                        else loadedClass.emp_title = 0;
                        loadedClass.oldData.emp_title = loadedClass.emp_title;
                        if (!Convert.IsDBNull(sqlReader["emp_login"]))
                        {
                            loadedClass.emp_login = Convert.ToString(sqlReader["emp_login"].ToString());
                        }
                        else loadedClass.emp_login = null;
                        loadedClass.oldData.emp_login = loadedClass.emp_login;
                        if (!Convert.IsDBNull(sqlReader["emp_pwd"]))
                        {
                            loadedClass.emp_pwd = Convert.ToString(sqlReader["emp_pwd"].ToString());
                        }
                        else loadedClass.emp_pwd = null;
                        loadedClass.oldData.emp_pwd = loadedClass.emp_pwd;
                        if (!Convert.IsDBNull(sqlReader["emp_homePhone"]))
                        {
                            loadedClass.emp_homePhone = Convert.ToString(sqlReader["emp_homePhone"].ToString());
                        }
                        else loadedClass.emp_homePhone = null;
                        loadedClass.oldData.emp_homePhone = loadedClass.emp_homePhone;
                        if (!Convert.IsDBNull(sqlReader["emp_mobile"]))
                        {
                            loadedClass.emp_mobile = Convert.ToString(sqlReader["emp_mobile"].ToString());
                        }
                        else loadedClass.emp_mobile = null;
                        loadedClass.oldData.emp_mobile = loadedClass.emp_mobile;
                        if (!Convert.IsDBNull(sqlReader["emp_address"]))
                        {
                            loadedClass.emp_address = Convert.ToString(sqlReader["emp_address"].ToString());
                        }
                        else loadedClass.emp_address = null;
                        loadedClass.oldData.emp_address = loadedClass.emp_address;
                        if (!Convert.IsDBNull(sqlReader["emp_email"]))
                        {
                            loadedClass.emp_email = Convert.ToString(sqlReader["emp_email"].ToString());
                        }
                        else loadedClass.emp_email = null;
                        loadedClass.oldData.emp_email = loadedClass.emp_email;
                        if (!Convert.IsDBNull(sqlReader["emp_worksin"]))
                        {
                            loadedClass.emp_worksin = Convert.ToInt64(sqlReader["emp_worksin"].ToString());
                        }
                        else loadedClass.emp_worksin = null;
                        loadedClass.oldData.emp_worksin = loadedClass.emp_worksin;
                        if (!Convert.IsDBNull(sqlReader["emp_birthdate"]))
                        {
                            loadedClass.emp_birthdate = Convert.ToDateTime(sqlReader["emp_birthdate"].ToString());
                        }
                        else loadedClass.emp_birthdate = null;
                        loadedClass.oldData.emp_birthdate = loadedClass.emp_birthdate;
                        if (!Convert.IsDBNull(sqlReader["emp_image"]))
                        {
                            loadedClass.emp_image = Convert.ToInt64(sqlReader["emp_image"].ToString());
                        }
                        else loadedClass.emp_image = null;
                        loadedClass.oldData.emp_image = loadedClass.emp_image;
                        #endregion
                        // The flags are reset per object, after its last column is copied.
                        loadedClass.ResetChangesFlags();
                        employeeRecords.Add(loadedClass);
                    }
					// The reader is closed once all rows are read, before the result is returned.
					sqlReader.Close();
                    if (employeeRecords.Count == 0)
						loadedClass = null;
					// An empty table still gives true with an empty list.
					return true;
				}
				else
					throw new Exception("Error in Get function");
			}
			catch (Exception exceptionObj)
			{
				// A caught error shows a message only with debugMode and is rethrown only with
				// debugExceptionsMode.
				if (debugMode)
					System.Windows.Forms.MessageBox.Show(exceptionObj.Message);
				if (debugExceptionsMode)
					throw exceptionObj;
			}
			// False here may come with a partly filled list if the error hit after some rows were
			// added.
			return false;

		}


        /// <summary>
        /// Fetch the record immediately after the record of a given reference value of a specified key field.
        /// </summary>
        /// <param name="colName">Colunm name: Key field</param>
        /// <param name="cmpValue">Reference value of the key field</param>
        /// <param name="nextRecord">The output class of the next record</param>
        public bool GetNext(string colName, string cmpValue, out ClsEmployee nextRecord)
        {
            // Only cmpValue has its quotes doubled, while colName goes in as given. For colName
            // emp_id and cmpValue "20" the clause is emp_id>'20' ORDER BY emp_id, and GetRecord
            // keeps the first row, the smallest value above 20. No such row gives true with a null
            // record.
            return GetRecord(colName + ">'" + (cmpValue ?? "").Replace("'", "''") + "' ORDER BY " + colName, out nextRecord);
        }
        /// <summary>
        /// Fetch the record immediately after the record of a given reference value of a specified key field
        /// considering an SQL condition.
        /// </summary>
        /// <param name="colName">Colunm name: Key field</param>
        /// <param name="cmpValue">Reference value of the key field</param>
        /// <param name="sqlCondition">SQL condition</param>
        /// <param name="nextRecord">The output class of the next record</param>
        public bool GetNext(string colName, string cmpValue, string sqlCondition, out ClsEmployee nextRecord)
        {
            // The extra condition is joined to the comparison with AND, and the ORDER BY is placed
            // last so that it ends the statement GetRecord builds.
            return GetRecord(colName + ">'" + (cmpValue ?? "").Replace("'", "''") + "' AND "
                + sqlCondition + " ORDER BY " + colName, out nextRecord);
        }
        /// <summary>
        /// The opposite function of GetNext
        /// </summary>
        public bool GetPrevious(string colName, string cmpValue, out ClsEmployee prevRecord)
        {
            // Descending order makes the first row the largest value below cmpValue. For stored
            // values 10, 20 and 30 with cmpValue "20", the row with 10 is returned.
            return GetRecord(colName + "<'" + (cmpValue ?? "").Replace("'", "''") + "' ORDER BY " + colName + " DESC", out prevRecord);
        }
        /// <summary>
        /// The opposite function of GetNext
        /// </summary>
        public bool GetPrevious(string colName, string cmpValue, string sqlCondition, out ClsEmployee prevRecord)
        {
            // As in the other GetPrevious, the comparison uses "<" and DESC, so GetRecord's first
            // row is the nearest lower value that also meets sqlCondition.
            return GetRecord(colName + "<'" + (cmpValue ?? "").Replace("'", "''") + "' AND "
                + sqlCondition + " ORDER BY " + colName + " DESC", out prevRecord);
        }
		/// <summary>
		/// Fetch the record which is the first one of the sorted (by particluar colunm name-e.g "emp_id") records of the database table.
		/// </summary>
		public bool GetFirst(string colName, out ClsEmployee firstRecord)
		{
			// The out value is set to null first, so it is defined on the early false return.
			firstRecord = null;
			System.Data.SqlClient.SqlDataReader theReader;
			// There is no try here. A false from ReadData returns false, but exceptions raised by
			// ReadData or by the reader-based GetRecord reach the caller.
			if (!sqlEngine.ReadData("SELECT * FROM [employee] ORDER BY " + colName, out theReader))
				return false;
			else
			{
				// The open reader is handed to the reader-based GetRecord overload. A false result
				// there is raised as an exception, since this method has no catch.
				if (!GetRecord(theReader, out firstRecord))
					throw new Exception("Error in Get function");
			    // The reader is closed only on the success path before returning true.
			    theReader.Close();
				return true;
			}
		}

		/// <summary>
		/// Fetch the first record, sorted by the given colunm name, that matches the given SQL condition.
		/// </summary>
		public bool GetFirst(string colName, string sqlCondition, out ClsEmployee firstRecord)
		{
			// firstRecord is null until the reader-based GetRecord fills it.
			firstRecord = null;
			System.Data.SqlClient.SqlDataReader theReader;
			// sqlCondition and colName are inserted as given, with the ORDER BY after the WHERE
			// clause.
			if (!sqlEngine.ReadData("SELECT * FROM [employee] WHERE " + sqlCondition + 
				" ORDER BY " + colName, out theReader))
				return false;
			else
			{
                // A false from the reader-based load becomes an exception that goes to the caller,
                // because there is no catch here.
                if (!GetRecord(theReader, out firstRecord))
                    throw new Exception("Error in Get function");
                // The reader is closed only after a successful load.
                theReader.Close();
                return true;
            }
		}
		/// <summary>
		/// Return last record of the table.
		/// </summary>
		public bool GetLast(string colName, out ClsEmployee lastRecord)
		{
			// lastRecord starts as null so the out parameter is assigned before any return.
			lastRecord = null;
			System.Data.SqlClient.SqlDataReader theReader;
			// Sorting descending puts the largest colName value first, so reading the first row
			// gives the last record.
			if (!sqlEngine.ReadData("SELECT * FROM [employee] ORDER BY " + colName + " DESC", out theReader))
				return false;
			else
			{
				// The reader-based GetRecord reads the first row of the descending result; if it
				// fails, the exception reaches the caller.
				if (!GetRecord(theReader, out lastRecord))
					throw new Exception("Error in Get function");
			    // The reader is closed after a successful load, before returning true.
			    theReader.Close();
				return true;
			}
		}
		/// <summary>
		/// Return last record within SQL condition
		/// </summary>
		public bool GetLast(string colName, string sqlCondition, out ClsEmployee lastRecord)
		{
			// The out value is null until the query succeeds and a row is loaded.
			lastRecord = null;
			System.Data.SqlClient.SqlDataReader theReader;
			// Only rows that meet sqlCondition are sorted descending, so the first row is the last
			// one among them.
			if (!sqlEngine.ReadData("SELECT * FROM [employee] WHERE " + sqlCondition +
				" ORDER BY " + colName + " DESC", out theReader))
				return false;
			else
			{
				// As in the other overloads, a false result from the reader-based load becomes an
				// exception for the caller.
				if (!GetRecord(theReader, out lastRecord))
					throw new Exception("Error in Get function");
			    // The reader is closed and true is returned only after a successful load.
			    theReader.Close();
				return true;
			}
		}
		#endregion

	}
	
}

}
