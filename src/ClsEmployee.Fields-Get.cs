using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using GenericDBEngine;
using System.Collections;
using System.Management;

static public partial class ClsFenmevik
{
    /// <summary>
    /// A class that holds details about a single employee.
    /// </summary>
    public partial class ClsEmployee
    {

        #region Public Data Members

        //employee record: emp_birthdate
        public DateTime? emp_birthdate
        {
            get { return df_emp_birthdate; }
            set {
				if (oldData.emp_birthdate != value) {
					df_emp_birthdate = value;
					oldData.emp_birthdate = value;
					emp_birthdate_changed = true;
				}; }
        }

        //employee record: emp_image
        public Nullable<Int64> emp_image
        {
            get { return df_emp_image; }
            set {
				if (oldData.emp_image != value) {
					df_emp_image = value;
					oldData.emp_image = value;
					emp_image_changed = true;
				}; }
        }

        #endregion

        /// <summary>
        /// Resets all the flags.
        /// This function is called when there is a need to reset all changed item flags, which would be, 
		/// when a commit operation is performed.
        /// </summary>
        public void ResetChangesFlags()
        {
            emp_id_changed = false;
            emp_name_changed = false;
            emp_title_changed = false;
            emp_login_changed = false;
            emp_pwd_changed = false;
            emp_homePhone_changed = false;
            emp_mobile_changed = false;
            emp_address_changed = false;
            emp_email_changed = false;
            emp_worksin_changed = false;
            emp_birthdate_changed = false;
            emp_image_changed = false;
        }

        /// <summary>
        /// Gets data from a database record (using the specified SqlDataReader) into a class instance of ClsEmployee.
        /// </summary>
        /// <param name="dr">An initialized SqlDataReader that will be used to read data from a sql database record.</param>
		/// <param name="employee">A reference to the class instance where the details of the record are filled.</param>
        /// <returns>True if data is successfully read, otherwise false.</returns>
        public bool GetRecord(SqlDataReader dr, out ClsFenmevik.ClsEmployee employee)
        {
            employee = new ClsFenmevik.ClsEmployee();

            try
            {

                if (dr.Read())
                {

                    if (!Convert.IsDBNull(dr["emp_id"]))
                    {
                        employee.emp_id = Convert.ToInt64(dr["emp_id"].ToString());
                    }
                    else
                        employee.emp_id = 0;

					employee.oldData.emp_id = employee.emp_id;

                    if (!Convert.IsDBNull(dr["emp_name"]))
                    {
                        employee.emp_name = Convert.ToString(dr["emp_name"].ToString());
                    }
                    else
                        employee.emp_name = null;

					employee.oldData.emp_name = employee.emp_name;

                    if (!Convert.IsDBNull(dr["emp_title"]))
                    {
                        employee.emp_title = Convert.ToInt32(dr["emp_title"].ToString());
                    }
                    else
                        employee.emp_title = 0;

					employee.oldData.emp_title = employee.emp_title;

                    if (!Convert.IsDBNull(dr["emp_login"]))
                    {
                        employee.emp_login = Convert.ToString(dr["emp_login"].ToString());
                    }
                    else
                        employee.emp_login = null;

					employee.oldData.emp_login = employee.emp_login;

                    if (!Convert.IsDBNull(dr["emp_pwd"]))
                    {
                        employee.emp_pwd = Convert.ToString(dr["emp_pwd"].ToString());
                    }
                    else
                        employee.emp_pwd = null;

					employee.oldData.emp_pwd = employee.emp_pwd;

                    if (!Convert.IsDBNull(dr["emp_homePhone"]))
                    {
                        employee.emp_homePhone = Convert.ToString(dr["emp_homePhone"].ToString());
                    }
                    else
                        employee.emp_homePhone = null;

					employee.oldData.emp_homePhone = employee.emp_homePhone;

                    if (!Convert.IsDBNull(dr["emp_mobile"]))
                    {
                        employee.emp_mobile = Convert.ToString(dr["emp_mobile"].ToString());
                    }
                    else
                        employee.emp_mobile = null;

					employee.oldData.emp_mobile = employee.emp_mobile;

                    if (!Convert.IsDBNull(dr["emp_address"]))
                    {
                        employee.emp_address = Convert.ToString(dr["emp_address"].ToString());
                    }
                    else
                        employee.emp_address = null;

					employee.oldData.emp_address = employee.emp_address;

                    if (!Convert.IsDBNull(dr["emp_email"]))
                    {
                        employee.emp_email = Convert.ToString(dr["emp_email"].ToString());
                    }
                    else
                        employee.emp_email = null;

					employee.oldData.emp_email = employee.emp_email;

                    if (!Convert.IsDBNull(dr["emp_worksin"]))
                    {
                        employee.emp_worksin = Convert.ToInt64(dr["emp_worksin"].ToString());
                    }
                    else
                        employee.emp_worksin = null;

					employee.oldData.emp_worksin = employee.emp_worksin;

                    if (!Convert.IsDBNull(dr["emp_birthdate"]))
                    {
                        employee.emp_birthdate = Convert.ToDateTime(dr["emp_birthdate"].ToString());
                    }
                    else
                        employee.emp_birthdate = null;

					employee.oldData.emp_birthdate = employee.emp_birthdate;

                    if (!Convert.IsDBNull(dr["emp_image"]))
                    {
                        employee.emp_image = Convert.ToInt64(dr["emp_image"].ToString());
                    }
                    else
                        employee.emp_image = null;

					employee.oldData.emp_image = employee.emp_image;

                    employee.ResetChangesFlags();

                }
                else
                    employee = null;

                return true;

            }
            catch (Exception ee)
            {

                if (debugMode) MessageBox.Show(ee.Message);
                if (debugExceptionsMode) throw ee;

            }

            employee = null;
            return false;
        }

        //very important function.
        /// <summary>
        /// Gets a row of data from the database (that matches the specified condition) and fills the class instance of 
        /// ClsEmployee. It is important that the condition should only return a single row/record.
        /// </summary>
        /// <param name="condition">A valid 'where' condition in string format.</param>
        /// <returns>True if data is successfully read, otherwise false.</returns>

        public bool GetRecord(string condition, out ClsFenmevik.ClsEmployee employee)
        {
            string sqlSelectCmd = @"SELECT * FROM [employee]";
            sqlSelectCmd += @" WHERE " + condition;

            employee = new ClsFenmevik.ClsEmployee();

            try
            {

                SqlEngine sqlEngine = new SqlEngine(connectionString);
                SqlDataReader dr;
                if (!sqlEngine.ReadData(sqlSelectCmd, out dr))
                    throw new Exception("Error in Get function");

                if (dr.Read())
                {

                    if (!Convert.IsDBNull(dr["emp_id"]))
                    {
                        employee.emp_id = Convert.ToInt64(dr["emp_id"].ToString());
                    }
                    else
                        employee.emp_id = 0;

					employee.oldData.emp_id = employee.emp_id;

                    if (!Convert.IsDBNull(dr["emp_name"]))
                    {
                        employee.emp_name = Convert.ToString(dr["emp_name"].ToString());
                    }
                    else
                        employee.emp_name = null;

					employee.oldData.emp_name = employee.emp_name;

                    if (!Convert.IsDBNull(dr["emp_title"]))
                    {
                        employee.emp_title = Convert.ToInt32(dr["emp_title"].ToString());
                    }
                    else
                        employee.emp_title = 0;

					employee.oldData.emp_title = employee.emp_title;

                    if (!Convert.IsDBNull(dr["emp_login"]))
                    {
                        employee.emp_login = Convert.ToString(dr["emp_login"].ToString());
                    }
                    else
                        employee.emp_login = null;

					employee.oldData.emp_login = employee.emp_login;

                    if (!Convert.IsDBNull(dr["emp_pwd"]))
                    {
                        employee.emp_pwd = Convert.ToString(dr["emp_pwd"].ToString());
                    }
                    else
                        employee.emp_pwd = null;

					employee.oldData.emp_pwd = employee.emp_pwd;

                    if (!Convert.IsDBNull(dr["emp_homePhone"]))
                    {
                        employee.emp_homePhone = Convert.ToString(dr["emp_homePhone"].ToString());
                    }
                    else
                        employee.emp_homePhone = null;

					employee.oldData.emp_homePhone = employee.emp_homePhone;

                    if (!Convert.IsDBNull(dr["emp_mobile"]))
                    {
                        employee.emp_mobile = Convert.ToString(dr["emp_mobile"].ToString());
                    }
                    else
                        employee.emp_mobile = null;

					employee.oldData.emp_mobile = employee.emp_mobile;

                    if (!Convert.IsDBNull(dr["emp_address"]))
                    {
                        employee.emp_address = Convert.ToString(dr["emp_address"].ToString());
                    }
                    else
                        employee.emp_address = null;

					employee.oldData.emp_address = employee.emp_address;

                    if (!Convert.IsDBNull(dr["emp_email"]))
                    {
                        employee.emp_email = Convert.ToString(dr["emp_email"].ToString());
                    }
                    else
                        employee.emp_email = null;

					employee.oldData.emp_email = employee.emp_email;

                    if (!Convert.IsDBNull(dr["emp_worksin"]))
                    {
                        employee.emp_worksin = Convert.ToInt64(dr["emp_worksin"].ToString());
                    }
                    else
                        employee.emp_worksin = null;

					employee.oldData.emp_worksin = employee.emp_worksin;

                    if (!Convert.IsDBNull(dr["emp_birthdate"]))
                    {
                        employee.emp_birthdate = Convert.ToDateTime(dr["emp_birthdate"].ToString());
                    }
                    else
                        employee.emp_birthdate = null;

					employee.oldData.emp_birthdate = employee.emp_birthdate;

                    if (!Convert.IsDBNull(dr["emp_image"]))
                    {
                        employee.emp_image = Convert.ToInt64(dr["emp_image"].ToString());
                    }
                    else
                        employee.emp_image = null;

					employee.oldData.emp_image = employee.emp_image;

                    employee.ResetChangesFlags();

                }
                else
                    employee = null;

                dr.Close();

                return true;

            }
            catch (Exception ee)
            {

                if (debugMode) MessageBox.Show(ee.Message);
                if (debugExceptionsMode) throw ee;

            }

            employee = null;
            return false;
        }

        //function that can be used if we have a valid field in the class
        /// <summary>
        /// Gets a row of data from the database (using the unique_id, data member) and fills the class instance of ClsEmployee.
        /// In order for this function to work an initialized instance of ClsEmployee must exist. This function must rarely be used.
        /// </summary>
        /// <returns>True if data is successfully read, otherwise false.</returns>
        public bool GetRecord()
        {
            try
            {

                string sqlWhereCmd = @" WHERE ";

				sqlWhereCmd += @"emp_id='" + df_emp_id.ToString() + "' AND ";
;
				sqlWhereCmd = (sqlWhereCmd.Substring(0, (sqlWhereCmd.Length - 5)));

                string sqlSelectCmd = @"SELECT * FROM [employee]" + sqlWhereCmd;

                try
                {

                    SqlEngine sqlEngine = new SqlEngine(connectionString);
                    SqlDataReader dr;
                    if (!sqlEngine.ReadData(sqlSelectCmd, out dr))
                        throw new Exception("Error in Get function");

                    if (dr.Read())
                    {

                        if (!Convert.IsDBNull(dr["emp_id"]))
                        {
                            emp_id = Convert.ToInt64(dr["emp_id"].ToString());
                        }
                        else
                            emp_id = 0;

						oldData.emp_id = emp_id;

                        if (!Convert.IsDBNull(dr["emp_name"]))
                        {
                            emp_name = Convert.ToString(dr["emp_name"].ToString());
                        }
                        else
                            emp_name = null;

						oldData.emp_name = emp_name;

                        if (!Convert.IsDBNull(dr["emp_title"]))
                        {
                            emp_title = Convert.ToInt32(dr["emp_title"].ToString());
                        }
                        else
                            emp_title = 0;

						oldData.emp_title = emp_title;

                        if (!Convert.IsDBNull(dr["emp_login"]))
                        {
                            emp_login = Convert.ToString(dr["emp_login"].ToString());
                        }
                        else
                            emp_login = null;

						oldData.emp_login = emp_login;

                        if (!Convert.IsDBNull(dr["emp_pwd"]))
                        {
                            emp_pwd = Convert.ToString(dr["emp_pwd"].ToString());
                        }
                        else
                            emp_pwd = null;

						oldData.emp_pwd = emp_pwd;

                        if (!Convert.IsDBNull(dr["emp_homePhone"]))
                        {
                            emp_homePhone = Convert.ToString(dr["emp_homePhone"].ToString());
                        }
                        else
                            emp_homePhone = null;

						oldData.emp_homePhone = emp_homePhone;

                        if (!Convert.IsDBNull(dr["emp_mobile"]))
                        {
                            emp_mobile = Convert.ToString(dr["emp_mobile"].ToString());
                        }
                        else
                            emp_mobile = null;

						oldData.emp_mobile = emp_mobile;

                        if (!Convert.IsDBNull(dr["emp_address"]))
                        {
                            emp_address = Convert.ToString(dr["emp_address"].ToString());
                        }
                        else
                            emp_address = null;

						oldData.emp_address = emp_address;

                        if (!Convert.IsDBNull(dr["emp_email"]))
                        {
                            emp_email = Convert.ToString(dr["emp_email"].ToString());
                        }
                        else
                            emp_email = null;

						oldData.emp_email = emp_email;

                        if (!Convert.IsDBNull(dr["emp_worksin"]))
                        {
                            emp_worksin = Convert.ToInt64(dr["emp_worksin"].ToString());
                        }
                        else
                            emp_worksin = null;

						oldData.emp_worksin = emp_worksin;

                        if (!Convert.IsDBNull(dr["emp_birthdate"]))
                        {
                            emp_birthdate = Convert.ToDateTime(dr["emp_birthdate"].ToString());
                        }
                        else
                            emp_birthdate = null;

						oldData.emp_birthdate = emp_birthdate;

                        if (!Convert.IsDBNull(dr["emp_image"]))
                        {
                            emp_image = Convert.ToInt64(dr["emp_image"].ToString());
                        }
                        else
                            emp_image = null;

						oldData.emp_image = emp_image;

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
                catch (Exception ee)
                {

                    if (debugMode) MessageBox.Show(ee.Message);
                    if (debugExceptionsMode) throw ee;

                }

                return false;

            }
            catch (Exception ee)
            {

                if (debugMode) MessageBox.Show(ee.Message);
                if (debugExceptionsMode) throw ee;

            }

            return false;

        }

        //general purpose functions that works for all situations.
        /// <summary>
        /// Gets a row of data from the database (using the unique_id data member) and fills the class instance of ClsEmployee.
        /// This is most useful in situations where we have a datagridview (or something simillar) and another class instance of 
        /// ClsEmployee that is bound to it. Suppose we select a record from the datagrid and now we have to fill the bound class 
        /// instance with the information that is on the string. This function is REALLY useful in that situation, where it accepts 
        /// the selected row's unique_id as the parameter and fills the destination class through out.
        /// </summary>
        /// <param name="employee">An initialized instance of ClsEmployee that needs to be refilled with the correct data via the data member's value.</param>
        /// <returns>True if data is successfully read, otherwise false.</returns>
        public bool GetRecord(out ClsFenmevik.ClsEmployee employee)
        {
            string sqlWhereCmd = @" WHERE ";

			sqlWhereCmd += @"emp_id='" + df_emp_id.ToString() + "' AND ";
;
			sqlWhereCmd = (sqlWhereCmd.Substring(0, (sqlWhereCmd.Length - 5)));

            employee = new ClsFenmevik.ClsEmployee(df_emp_id);

            string sqlSelectCmd = @"SELECT * FROM [employee]" + sqlWhereCmd;

            try
            {

                SqlEngine sqlEngine = new SqlEngine(connectionString);
                SqlDataReader dr;
                if (!sqlEngine.ReadData(sqlSelectCmd, out dr))
                    throw new Exception("Error in Get function");

                if (dr.Read())
                {

                    if (!Convert.IsDBNull(dr["emp_id"]))
                    {
                        employee.emp_id = Convert.ToInt64(dr["emp_id"].ToString());
                    }
                    else
                        employee.emp_id = 0;

					employee.oldData.emp_id = employee.emp_id;

                    if (!Convert.IsDBNull(dr["emp_name"]))
                    {
                        employee.emp_name = Convert.ToString(dr["emp_name"].ToString());
                    }
                    else
                        employee.emp_name = null;

					employee.oldData.emp_name = employee.emp_name;

                    if (!Convert.IsDBNull(dr["emp_title"]))
                    {
                        employee.emp_title = Convert.ToInt32(dr["emp_title"].ToString());
                    }
                    else
                        employee.emp_title = 0;

					employee.oldData.emp_title = employee.emp_title;

                    if (!Convert.IsDBNull(dr["emp_login"]))
                    {
                        employee.emp_login = Convert.ToString(dr["emp_login"].ToString());
                    }
                    else
                        employee.emp_login = null;

					employee.oldData.emp_login = employee.emp_login;

                    if (!Convert.IsDBNull(dr["emp_pwd"]))
                    {
                        employee.emp_pwd = Convert.ToString(dr["emp_pwd"].ToString());
                    }
                    else
                        employee.emp_pwd = null;

					employee.oldData.emp_pwd = employee.emp_pwd;

                    if (!Convert.IsDBNull(dr["emp_homePhone"]))
                    {
                        employee.emp_homePhone = Convert.ToString(dr["emp_homePhone"].ToString());
                    }
                    else
                        employee.emp_homePhone = null;

					employee.oldData.emp_homePhone = employee.emp_homePhone;

                    if (!Convert.IsDBNull(dr["emp_mobile"]))
                    {
                        employee.emp_mobile = Convert.ToString(dr["emp_mobile"].ToString());
                    }
                    else
                        employee.emp_mobile = null;

					employee.oldData.emp_mobile = employee.emp_mobile;

                    if (!Convert.IsDBNull(dr["emp_address"]))
                    {
                        employee.emp_address = Convert.ToString(dr["emp_address"].ToString());
                    }
                    else
                        employee.emp_address = null;

					employee.oldData.emp_address = employee.emp_address;

                    if (!Convert.IsDBNull(dr["emp_email"]))
                    {
                        employee.emp_email = Convert.ToString(dr["emp_email"].ToString());
                    }
                    else
                        employee.emp_email = null;

					employee.oldData.emp_email = employee.emp_email;

                    if (!Convert.IsDBNull(dr["emp_worksin"]))
                    {
                        employee.emp_worksin = Convert.ToInt64(dr["emp_worksin"].ToString());
                    }
                    else
                        employee.emp_worksin = null;

					employee.oldData.emp_worksin = employee.emp_worksin;

                    if (!Convert.IsDBNull(dr["emp_birthdate"]))
                    {
                        employee.emp_birthdate = Convert.ToDateTime(dr["emp_birthdate"].ToString());
                    }
                    else
                        employee.emp_birthdate = null;

					employee.oldData.emp_birthdate = employee.emp_birthdate;

                    if (!Convert.IsDBNull(dr["emp_image"]))
                    {
                        employee.emp_image = Convert.ToInt64(dr["emp_image"].ToString());
                    }
                    else
                        employee.emp_image = null;

					employee.oldData.emp_image = employee.emp_image;

                    employee.ResetChangesFlags();

                }
                else
                    employee = null;

                dr.Close();

                return true;

            }
            catch (Exception ee)
            {

                if (debugMode) MessageBox.Show(ee.Message);
                if (debugExceptionsMode) throw ee;

            }

            employee = null;
            return false;
        }

        //very important function.
        /// <summary>
        /// Gets a record/records from the database (that matches the specified condition) and retursn an array list of 
		/// records in ClsEmployee format.
        /// </summary>
        /// <param name="condition">A valid 'where' condition in string format.</param>
        /// <returns>True if data is successfully read, otherwise false.</returns>
        public bool GetRecords(string condition, out System.Collections.ArrayList employeeRecords)
        {
            employeeRecords = new ArrayList();
            ClsFenmevik.ClsEmployee employee;

            string sqlSelectCmd = @"SELECT * FROM [employee]";
            sqlSelectCmd += @" WHERE " + condition;
                        
            try
            {

                SqlDataReader dr;
                if (!sqlEngine.ReadData(sqlSelectCmd, out dr))
                    throw new Exception("Error in Get function");

                while (dr.Read())
                {

                    employee = new ClsFenmevik.ClsEmployee();

                    if (!Convert.IsDBNull(dr["emp_id"]))
                    {
                        employee.emp_id = Convert.ToInt64(dr["emp_id"].ToString());
                    }
                    else
                        employee.emp_id = 0;

					employee.oldData.emp_id = employee.emp_id;

                    if (!Convert.IsDBNull(dr["emp_name"]))
                    {
                        employee.emp_name = Convert.ToString(dr["emp_name"].ToString());
                    }
                    else
                        employee.emp_name = null;

					employee.oldData.emp_name = employee.emp_name;

                    if (!Convert.IsDBNull(dr["emp_title"]))
                    {
                        employee.emp_title = Convert.ToInt32(dr["emp_title"].ToString());
                    }
                    else
                        employee.emp_title = 0;

					employee.oldData.emp_title = employee.emp_title;

                    if (!Convert.IsDBNull(dr["emp_login"]))
                    {
                        employee.emp_login = Convert.ToString(dr["emp_login"].ToString());
                    }
                    else
                        employee.emp_login = null;

					employee.oldData.emp_login = employee.emp_login;

                    if (!Convert.IsDBNull(dr["emp_pwd"]))
                    {
                        employee.emp_pwd = Convert.ToString(dr["emp_pwd"].ToString());
                    }
                    else
                        employee.emp_pwd = null;

					employee.oldData.emp_pwd = employee.emp_pwd;

                    if (!Convert.IsDBNull(dr["emp_homePhone"]))
                    {
                        employee.emp_homePhone = Convert.ToString(dr["emp_homePhone"].ToString());
                    }
                    else
                        employee.emp_homePhone = null;

					employee.oldData.emp_homePhone = employee.emp_homePhone;

                    if (!Convert.IsDBNull(dr["emp_mobile"]))
                    {
                        employee.emp_mobile = Convert.ToString(dr["emp_mobile"].ToString());
                    }
                    else
                        employee.emp_mobile = null;

					employee.oldData.emp_mobile = employee.emp_mobile;

                    if (!Convert.IsDBNull(dr["emp_address"]))
                    {
                        employee.emp_address = Convert.ToString(dr["emp_address"].ToString());
                    }
                    else
                        employee.emp_address = null;

					employee.oldData.emp_address = employee.emp_address;

                    if (!Convert.IsDBNull(dr["emp_email"]))
                    {
                        employee.emp_email = Convert.ToString(dr["emp_email"].ToString());
                    }
                    else
                        employee.emp_email = null;

					employee.oldData.emp_email = employee.emp_email;

                    if (!Convert.IsDBNull(dr["emp_worksin"]))
                    {
                        employee.emp_worksin = Convert.ToInt64(dr["emp_worksin"].ToString());
                    }
                    else
                        employee.emp_worksin = null;

					employee.oldData.emp_worksin = employee.emp_worksin;

                    if (!Convert.IsDBNull(dr["emp_birthdate"]))
                    {
                        employee.emp_birthdate = Convert.ToDateTime(dr["emp_birthdate"].ToString());
                    }
                    else
                        employee.emp_birthdate = null;

					employee.oldData.emp_birthdate = employee.emp_birthdate;

                    if (!Convert.IsDBNull(dr["emp_image"]))
                    {
                        employee.emp_image = Convert.ToInt64(dr["emp_image"].ToString());
                    }
                    else
                        employee.emp_image = null;

					employee.oldData.emp_image = employee.emp_image;

                    employee.ResetChangesFlags();

                    employeeRecords.Add(employee);

                }

                dr.Close();

                return true;

            }
            catch (Exception ee)
            {

                if (debugMode) MessageBox.Show(ee.Message);
                if (debugExceptionsMode) throw ee;

            }

            return false;
        }

        /// <summary>
        /// Gets all the records from the database and returns them in ClsEmployee format.
        /// </summary>
        /// <returns>True if data is successfully read, otherwise false.</returns>
        public bool GetAll(out System.Collections.ArrayList employeeRecords)
        {
            employeeRecords = new ArrayList();
            ClsFenmevik.ClsEmployee employee;

            string sqlSelectCmd = @"SELECT * FROM [employee]";
            
            try
            {

                SqlDataReader dr;
                if (!sqlEngine.ReadData(sqlSelectCmd, out dr))
                    throw new Exception("Error in Get function");

                while (dr.Read())
                {

                    employee = new ClsFenmevik.ClsEmployee();

                    if (!Convert.IsDBNull(dr["emp_id"]))
                    {
                        employee.emp_id = Convert.ToInt64(dr["emp_id"].ToString());
                    }
                    else
                        employee.emp_id = 0;

					employee.oldData.emp_id = employee.emp_id;

                    if (!Convert.IsDBNull(dr["emp_name"]))
                    {
                        employee.emp_name = Convert.ToString(dr["emp_name"].ToString());
                    }
                    else
                        employee.emp_name = null;

					employee.oldData.emp_name = employee.emp_name;

                    if (!Convert.IsDBNull(dr["emp_title"]))
                    {
                        employee.emp_title = Convert.ToInt32(dr["emp_title"].ToString());
                    }
                    else
                        employee.emp_title = 0;

					employee.oldData.emp_title = employee.emp_title;

                    if (!Convert.IsDBNull(dr["emp_login"]))
                    {
                        employee.emp_login = Convert.ToString(dr["emp_login"].ToString());
                    }
                    else
                        employee.emp_login = null;

					employee.oldData.emp_login = employee.emp_login;

                    if (!Convert.IsDBNull(dr["emp_pwd"]))
                    {
                        employee.emp_pwd = Convert.ToString(dr["emp_pwd"].ToString());
                    }
                    else
                        employee.emp_pwd = null;

					employee.oldData.emp_pwd = employee.emp_pwd;

                    if (!Convert.IsDBNull(dr["emp_homePhone"]))
                    {
                        employee.emp_homePhone = Convert.ToString(dr["emp_homePhone"].ToString());
                    }
                    else
                        employee.emp_homePhone = null;

					employee.oldData.emp_homePhone = employee.emp_homePhone;

                    if (!Convert.IsDBNull(dr["emp_mobile"]))
                    {
                        employee.emp_mobile = Convert.ToString(dr["emp_mobile"].ToString());
                    }
                    else
                        employee.emp_mobile = null;

					employee.oldData.emp_mobile = employee.emp_mobile;

                    if (!Convert.IsDBNull(dr["emp_address"]))
                    {
                        employee.emp_address = Convert.ToString(dr["emp_address"].ToString());
                    }
                    else
                        employee.emp_address = null;

					employee.oldData.emp_address = employee.emp_address;

                    if (!Convert.IsDBNull(dr["emp_email"]))
                    {
                        employee.emp_email = Convert.ToString(dr["emp_email"].ToString());
                    }
                    else
                        employee.emp_email = null;

					employee.oldData.emp_email = employee.emp_email;

                    if (!Convert.IsDBNull(dr["emp_worksin"]))
                    {
                        employee.emp_worksin = Convert.ToInt64(dr["emp_worksin"].ToString());
                    }
                    else
                        employee.emp_worksin = null;

					employee.oldData.emp_worksin = employee.emp_worksin;

                    if (!Convert.IsDBNull(dr["emp_birthdate"]))
                    {
                        employee.emp_birthdate = Convert.ToDateTime(dr["emp_birthdate"].ToString());
                    }
                    else
                        employee.emp_birthdate = null;

					employee.oldData.emp_birthdate = employee.emp_birthdate;

                    if (!Convert.IsDBNull(dr["emp_image"]))
                    {
                        employee.emp_image = Convert.ToInt64(dr["emp_image"].ToString());
                    }
                    else
                        employee.emp_image = null;

					employee.oldData.emp_image = employee.emp_image;

                    employee.ResetChangesFlags();

                    employeeRecords.Add(employee);

                }

                dr.Close();

                if (employeeRecords.Count == 0)
                    employee = null;

                return true;

            }
            catch (Exception ee)
            {

                if (debugMode) MessageBox.Show(ee.Message);
                if (debugExceptionsMode) throw ee;

            }

            return false;
        }

        /// <summary>
        /// Doubles single quotes so that a value can be placed inside a quoted sql literal.
        /// </summary>
        private static string EscapeSqlValue(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }

        /// <summary>
        /// Gets the next record from the database (using the specfied column name and it's value) and fills the class instance
        /// of ClsEmployee.
        /// This function is useful if you are thinking of iterating through the database. Suppose you are using a control to 
        /// display the key field from several records, you can select the [primary] column/field and the current value to find 
		/// the next record.
        /// </summary>
        /// <param name="colName">Column name to be used for comparing.</param>
        /// <param name="cmpValue">Value that will be used for comparing.</param>
        /// <returns>True if data is successfully read, otherwise false.</returns>
        public bool GetNext(string colName, string cmpValue, out ClsFenmevik.ClsEmployee nextRecord)
        {
            //NOTE: for this method to work we BADLY need the 'table_name' and the "column_name" of the primary key

            return GetRecord(colName + @">'" + EscapeSqlValue(cmpValue) + @"' ORDER BY " + colName, out nextRecord);
        }

        /// <summary>
        /// Gets the next record from the database (using the specfied column name and it's value, and an additional condition)
		/// and fills the class instance of ClsEmployee.
        /// This function is useful if you are thinking of iterating through the database. Suppose you are using a control to 
        /// display the key field from several records, you can select the [primary] column/field and the current value to find 
		/// the next record.
        /// </summary>
        /// <param name="colName">Column name to be used for comparing.</param>
        /// <param name="cmpValue">Value that will be used for comparing.</param>
        /// <param name="sqlCondition">Additional condition (if required).</param>
        /// <returns>True if data is successfully read, otherwise false.</returns>
        public bool GetNext(string colName, string cmpValue, string sqlCondition, out ClsFenmevik.ClsEmployee nextRecord)
        {
            //NOTE: for this method to work we BADLY need the 'table_name' and the "column_name" of the primary key

            return GetRecord(colName + @">'" + EscapeSqlValue(cmpValue) + @"' AND " + sqlCondition + " ORDER BY " + colName, out nextRecord);
        }

        /// <summary>
        /// Gets the previous record from the database (using the specfied column name and it's value) and fills the class instance
        /// of ClsEmployee.
        /// This function is useful if you are thinking of iterating through the database. Suppose you are using a control to 
        /// display the key field from several records, you can select the [primary] column/field and the current value to find 
		/// the previous record. (WARNING: also make sure that you have appropriate values in the root space, so that they do
		/// not cause confusion.)
        /// </summary>
        /// <param name="colName">Column name to be used for comparing.</param>
        /// <param name="cmpValue">Value that will be used for comparing.</param>
        /// <returns>True if data is successfully read, otherwise false.</returns>
        public bool GetPrevious(string colName, string cmpValue, out ClsFenmevik.ClsEmployee prevRecord)
        {
            //NOTE: for this method to work we BADLY need the column name of the primary key

            return GetRecord(colName + @"<'" + EscapeSqlValue(cmpValue) + @"' ORDER BY " + colName + " DESC", out prevRecord);
        }

        /// <summary>
        /// Gets the previous record from the database (using the specfied column name and it's value, and an additional condition)
        /// and fills the class instance of ClsEmployee.
        /// This function is useful if you are thinking of iterating through the database. Suppose you are using a control to 
        /// display the key field from several records, you can select the [primary] column/field and the current value to find 
		/// the previous record. (WARNING: also make sure that you have appropriate values in the root space, so that they do
		/// not cause confusion.)
        /// </summary>
        /// <param name="colName">Column name to be used for comparing.</param>
        /// <param name="cmpValue">Value that will be used for comparing.</param>
        /// <param name="sqlCondition">Additional condition (if required).</param>
        /// <returns>True if data is successfully read, otherwise false.</returns>
        public bool GetPrevious(string colName, string cmpValue, string sqlCondition, out ClsFenmevik.ClsEmployee prevRecord)
        {
            //NOTE: for this method to work we BADLY need the column name of the primary key

            return GetRecord(colName + @"<'" + EscapeSqlValue(cmpValue) + @"' AND " + sqlCondition + " ORDER BY " + colName + " DESC", out prevRecord);
        }

        /// <summary>
        /// Gets the first record from the database (using a specified column name) and fills the class instance of ClsEmployee.
        /// This function is useful if you are thinking of iterating through the databsae, where you can use this function 
        /// to find the first record from the database.
        /// </summary>
        /// <param name="colName">Column name to be used for comparing.</param>
        /// <returns>True if data is successfully read, otherwise false.</returns>
        public bool GetFirst(string colName, out ClsFenmevik.ClsEmployee firstRecord)
        {

            firstRecord = null;

            SqlDataReader dr;
            if (!sqlEngine.ReadData(@"SELECT * FROM [employee] ORDER BY " + colName, out dr))
                return false;

            if (!GetRecord(dr, out firstRecord))
                throw new Exception("Error in Get function");

            dr.Close();

            return true;
        }

        /// <summary>
        /// Gets the first record from the database (using a specified column name and an additional condition) and fills the 
        /// class instance of ClsEmployee.
        /// This function is useful if you are thinking of iterating through the databsae, where you can use this function 
        /// to find the first record from the database.
        /// </summary>
        /// <param name="colName">Column name to be used for comparing.</param>
        /// <param name="sqlCondition">Additional condition (if required).</param>
        /// <returns>True if data is successfully read, otherwise false.</returns>
        public bool GetFirst(string colName, string sqlCondition, out ClsFenmevik.ClsEmployee firstRecord)
        {

            firstRecord = null;

            SqlDataReader dr;
            if (!sqlEngine.ReadData(@"SELECT * FROM [employee] WHERE " + sqlCondition + " ORDER BY " + colName, out dr))
                return false;

            if (!GetRecord(dr, out firstRecord))
                throw new Exception("Error in Get function");

            dr.Close();

            return true;
        }

        /// <summary>
        /// Gets the last record from the database (using a specific column name) and fills the class instance of ClsEmployee.
        /// This function is useful if you are thinking of iterating through the databsae, where you can use this function 
        /// to find the last record from the database.
        /// </summary>
        /// <param name="colName">Column name to be used for comparing.</param>
        /// <returns>True if data is successfully read, otherwise false.</returns>
        public bool GetLast(string colName, out ClsFenmevik.ClsEmployee lastRecord)
        {
			//NOTE: for this method to work we BADLY need the column name of the primary key

            lastRecord = null;

            SqlDataReader dr;
            if (!sqlEngine.ReadData(@"SELECT * FROM [employee] ORDER BY " + colName + @" DESC", out dr))
                return false;

            if (!GetRecord(dr, out lastRecord))
                throw new Exception("Error in Get function");
            
			dr.Close();

            return true;
        }

        /// <summary>
        /// Gets the last record from the database (using a specific column name and an additional condition) and fills the class 
        /// instance of ClsEmployee.
        /// This function is useful if you are thinking of iterating through the databsae, where you can use this function 
        /// to find the last record from the database.
        /// </summary>
        /// <param name="colName">Column name to be used for comparing.</param>
        /// <param name="sqlCondition">Additional condition (if required).</param>
        /// <returns>True if data is successfully read, otherwise false.</returns>
        public bool GetLast(string colName, string sqlCondition, out ClsFenmevik.ClsEmployee lastRecord)
        {
			//NOTE: for this method to work we BADLY need the column name of the primary key

            lastRecord = null;

            SqlDataReader dr;
            if (!sqlEngine.ReadData(@"SELECT * FROM [employee] WHERE " + sqlCondition + " ORDER BY " + colName + @" DESC", out dr))
                return false;

            if (!GetRecord(dr, out lastRecord))
                throw new Exception("Error in Get function");

			dr.Close();

            return true;
        }

    }

}
