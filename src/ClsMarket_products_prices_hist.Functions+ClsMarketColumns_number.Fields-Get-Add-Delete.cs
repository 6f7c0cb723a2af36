using System;
using System.Collections;
using System.Linq;
using System.Windows.Forms;
using System.Data;
using System.Data.SqlClient;
using GenericDBEngine;

public static partial class ClsFenmevik
{
#region ClsMarket_products_prices_hist

    // define a ClsMarket_products_prices_hist class
    public partial class ClsMarket_products_prices_hist
    {
        //define a static class functions
        public static partial class Functions
        {
            public static bool GetRecords(string condition, out ArrayList market_products_prices_histRecords)
            {
                market_products_prices_histRecords = new ArrayList();
                ClsMarket_products_prices_hist data;

                // define the sql statement
                string sql = "SELECT * FROM [market_products_prices_hist]";

                // append the condition string to the sql statement
                sql = sql + " WHERE " + condition;

                // execute the sql statement
                SqlDataReader dr;
                try
                {
                    if (!sqlEngine.ReadData(sql, out dr)) throw new Exception("Error in Get function");

                    // loop all records to read
                    while (dr.Read())
                    {
                        data = new ClsMarket_products_prices_hist();

                        // read the data
                        if (!Convert.IsDBNull(dr["markprh_pr_id"]))
                            data.markprh_pr_id = Convert.ToInt64(dr["markprh_pr_id"].ToString());
                        else data.markprh_pr_id = 0;
                        data.oldData.markprh_pr_id = data.markprh_pr_id;

                        if (!Convert.IsDBNull(dr["markprh_market_id"]))
                            data.markprh_market_id = Convert.ToInt32(dr["markprh_market_id"].ToString());
                        else data.markprh_market_id = 0;
                        data.oldData.markprh_market_id = data.markprh_market_id;

                        if (!Convert.IsDBNull(dr["markprh_changed_date"]))
                            data.markprh_changed_date = Convert.ToDateTime(dr["markprh_changed_date"].ToString());
                        else data.markprh_changed_date = Convert.ToDateTime(null);
                        data.oldData.markprh_changed_date = data.markprh_changed_date;

                        if (!Convert.IsDBNull(dr["markprh_old"]))
                            data.markprh_old = Convert.ToDecimal(dr["markprh_old"].ToString());
                        else data.markprh_old = null;
                        data.oldData.markprh_old = data.markprh_old;

                        if (!Convert.IsDBNull(dr["markprh_new"]))
                            data.markprh_new = Convert.ToDecimal(dr["markprh_new"].ToString());
                        else data.markprh_new = null;
                        data.oldData.markprh_new = data.markprh_new;

                        if (!Convert.IsDBNull(dr["markprh_is_disc"]))
                            data.markprh_is_disc = Convert.ToByte(dr["markprh_is_disc"].ToString());
                        else data.markprh_is_disc = null;
                        data.oldData.markprh_is_disc = data.markprh_is_disc;

                        if (!Convert.IsDBNull(dr["markprh_price_before_disk"]))
                            data.markprh_price_before_disk = Convert.ToDecimal(dr["markprh_price_before_disk"].ToString());
                        else data.markprh_price_before_disk = null;
                        data.oldData.markprh_price_before_disk = data.markprh_price_before_disk;

                        if (!Convert.IsDBNull(dr["markprh_expiry_date"]))
                            data.markprh_expiry_date = Convert.ToDateTime(dr["markprh_expiry_date"].ToString());
                        else data.markprh_expiry_date = null;
                        data.oldData.markprh_expiry_date = data.markprh_expiry_date;

                        if (!Convert.IsDBNull(dr["markpr_status"]))
                            data.markpr_status = Convert.ToByte(dr["markpr_status"].ToString());
                        else data.markpr_status = null;
                        data.oldData.markpr_status = data.markpr_status;

                        if (!Convert.IsDBNull(dr["markprh_emp_id"]))
                            data.markprh_emp_id = Convert.ToInt64(dr["markprh_emp_id"].ToString());
                        else data.markprh_emp_id = null;
                        data.oldData.markprh_emp_id = data.markprh_emp_id;

                        if (!Convert.IsDBNull(dr["markprh_p_id"]))
                            data.markprh_p_id = Convert.ToInt32(dr["markprh_p_id"].ToString());
                        else data.markprh_p_id = null;
                        data.oldData.markprh_p_id = data.markprh_p_id;

                        if (!Convert.IsDBNull(dr["markprh_prf_id"]))
                            data.markprh_prf_id = Convert.ToInt32(dr["markprh_prf_id"].ToString());
                        else data.markprh_prf_id = null;
                        data.oldData.markprh_prf_id = data.markprh_prf_id;

                        if (!Convert.IsDBNull(dr["markprh_location_id"]))
                            data.markprh_location_id = Convert.ToInt32(dr["markprh_location_id"].ToString());
                        else data.markprh_location_id = null;
                        data.oldData.markprh_location_id = data.markprh_location_id;
                        // reset the changed flags
                        data.ResetChangesFlags();

                        // return the current record
                        market_products_prices_histRecords.Add(data);
                    }

                    // close the data reader
                    dr.Close();
                }
                catch (Exception eee)
                {
                    if (debugMode) MessageBox.Show(eee.Message);
                    if (debugExceptionsMode) throw eee;
                    return false;
                }

                // return true
                return true;
            }

            public static bool GetAll(out ArrayList market_products_prices_histRecords)
            {
                market_products_prices_histRecords = new ArrayList();
                ClsMarket_products_prices_hist data;

                // define the sql statement
                string sql = "SELECT * FROM [market_products_prices_hist]";

                // execute the sql statement
                SqlDataReader dr;
                try
                {
                    if (!sqlEngine.ReadData(sql, out dr)) throw new Exception("Error in Get function");

                    // loop all records to read
                    while (dr.Read())
                    {
                        data = new ClsMarket_products_prices_hist();

                        // read the data
                        if (!Convert.IsDBNull(dr["markprh_pr_id"]))
                            data.markprh_pr_id = Convert.ToInt64(dr["markprh_pr_id"].ToString());
                        else data.markprh_pr_id = 0;
                        data.oldData.markprh_pr_id = data.markprh_pr_id;

                        if (!Convert.IsDBNull(dr["markprh_market_id"]))
                            data.markprh_market_id = Convert.ToInt32(dr["markprh_market_id"].ToString());
                        else data.markprh_market_id = 0;
                        data.oldData.markprh_market_id = data.markprh_market_id;

                        if (!Convert.IsDBNull(dr["markprh_changed_date"]))
                            data.markprh_changed_date = Convert.ToDateTime(dr["markprh_changed_date"].ToString());
                        else data.markprh_changed_date = Convert.ToDateTime(null);
                        data.oldData.markprh_changed_date = data.markprh_changed_date;

                        if (!Convert.IsDBNull(dr["markprh_old"]))
                            data.markprh_old = Convert.ToDecimal(dr["markprh_old"].ToString());
                        else data.markprh_old = null;
                        data.oldData.markprh_old = data.markprh_old;

                        if (!Convert.IsDBNull(dr["markprh_new"]))
                            data.markprh_new = Convert.ToDecimal(dr["markprh_new"].ToString());
                        else data.markprh_new = null;
                        data.oldData.markprh_new = data.markprh_new;

                        if (!Convert.IsDBNull(dr["markprh_is_disc"]))
                            data.markprh_is_disc = Convert.ToByte(dr["markprh_is_disc"].ToString());
                        else data.markprh_is_disc = null;
                        data.oldData.markprh_is_disc = data.markprh_is_disc;

                        if (!Convert.IsDBNull(dr["markprh_price_before_disk"]))
                            data.markprh_price_before_disk = Convert.ToDecimal(dr["markprh_price_before_disk"].ToString());
                        else data.markprh_price_before_disk = null;
                        data.oldData.markprh_price_before_disk = data.markprh_price_before_disk;

                        if (!Convert.IsDBNull(dr["markprh_expiry_date"]))
                            data.markprh_expiry_date = Convert.ToDateTime(dr["markprh_expiry_date"].ToString());
                        else data.markprh_expiry_date = null;
                        data.oldData.markprh_expiry_date = data.markprh_expiry_date;

                        if (!Convert.IsDBNull(dr["markpr_status"]))
                            data.markpr_status = Convert.ToByte(dr["markpr_status"].ToString());
                        else data.markpr_status = null;
                        data.oldData.markpr_status = data.markpr_status;

                        if (!Convert.IsDBNull(dr["markprh_emp_id"]))
                            data.markprh_emp_id = Convert.ToInt64(dr["markprh_emp_id"].ToString());
                        else data.markprh_emp_id = null;
                        data.oldData.markprh_emp_id = data.markprh_emp_id;

                        if (!Convert.IsDBNull(dr["markprh_p_id"]))
                            data.markprh_p_id = Convert.ToInt32(dr["markprh_p_id"].ToString());
                        else data.markprh_p_id = null;
                        data.oldData.markprh_p_id = data.markprh_p_id;

                        if (!Convert.IsDBNull(dr["markprh_prf_id"]))
                            data.markprh_prf_id = Convert.ToInt32(dr["markprh_prf_id"].ToString());
                        else data.markprh_prf_id = null;
                        data.oldData.markprh_prf_id = data.markprh_prf_id;

                        if (!Convert.IsDBNull(dr["markprh_location_id"]))
                            data.markprh_location_id = Convert.ToInt32(dr["markprh_location_id"].ToString());
                        else data.markprh_location_id = null;
                        data.oldData.markprh_location_id = data.markprh_location_id;
                        // reset the changed flags
                        data.ResetChangesFlags();

                        // return the current record
                        market_products_prices_histRecords.Add(data);
                    }

                    // close the data reader
                    dr.Close();
                }
                catch (Exception eee)
                {
                    if (debugMode) MessageBox.Show(eee.Message);
                    if (debugExceptionsMode) throw eee;
                    return false;
                }

                // return true
                return true;
            }
        }
    }
#endregion

#region ClsMarketColumns_number

// define a ClsMarketColumns_number class
[Serializable]
public partial class ClsMarketColumns_number
{
	//define the individual class properties
        //private properties
        private int df_market_id;
        private int df_column_numbers;

        //public properties
        private string basicQueryString = "SELECT * FROM [MarketColumns_number]";
        public ArrayList relationshipChecks = new ArrayList();
        public bool market_id_changed = false;
        public bool column_numbers_changed = false;
        private OldData oldData = new OldData();

        // define the class constructor
        public ClsMarketColumns_number()
        {

        }

        // define the class constructor and initialize the properties with default values
        public ClsMarketColumns_number(int market_id, int column_numbers)
        {
            this.market_id = market_id;
            this.column_numbers = column_numbers;
        }


        public bool DependanciesExist(out bool dependancyExists)
        {
            dependancyExists = true;

            try
            {
                foreach (string sql in relationshipChecks)
                {
                    if (!sqlEngine.DataExists(sql, out dependancyExists)) return false;
                    if (dependancyExists) return true;
                }
                return true;
            }
            catch (Exception eee)
            {
                if (debugMode) MessageBox.Show(eee.Message);
                if (debugExceptionsMode) throw eee;
                return false;
            }
        }

        // BasicQueryString
        public string BasicQueryString { get { return basicQueryString; } set { basicQueryString = value; } }

        public override string ToString()
        {
            return "MarketColumns_number";
        }

        // market_id
        public int market_id
        {
            get { return df_market_id; }
            set { df_market_id = value; oldData.market_id = value; market_id_changed = true; }
        }

        // column_numbers
        public int column_numbers
        {
            get { return df_column_numbers; }
            set { df_column_numbers = value; oldData.column_numbers = value; column_numbers_changed = true; }
        }

        // reset the changed flags
        public void ResetChangesFlags()
        {
            // reset the data flags
            market_id_changed = false;
            column_numbers_changed = false;
        }
        // function to read the values for each field of the MarketColumns_number from the returned SqlDataReader
        public bool GetRecord(SqlDataReader dr, out ClsMarketColumns_number MarketColumns_number)
        {
            MarketColumns_number = new ClsMarketColumns_number();

            try
            {
                // read the data
                if (dr.Read())
                {
                    // read the data
                    if (!Convert.IsDBNull(dr["market_id"]))
                        MarketColumns_number.market_id = Convert.ToInt32(dr["market_id"].ToString());
                    else MarketColumns_number.market_id = 0;
                    MarketColumns_number.oldData.market_id = MarketColumns_number.market_id;

                    if (!Convert.IsDBNull(dr["column_numbers"]))
                        MarketColumns_number.column_numbers = Convert.ToInt32(dr["column_numbers"].ToString());
                    else MarketColumns_number.column_numbers = 0;
                    MarketColumns_number.oldData.column_numbers = MarketColumns_number.column_numbers;
                    // reset the changed flags
                    MarketColumns_number.ResetChangesFlags();
                }
                else MarketColumns_number = null;
            }
            catch (Exception eee)
            {
                if (debugMode) MessageBox.Show(eee.Message);
                if (debugExceptionsMode) throw eee;
                MarketColumns_number = null;
                return false;
            }
            return true;
        }

	// function to get the first MarketColumns_number record matching the condition
	public bool GetRecord(string condition, out ClsMarketColumns_number MarketColumns_number)
	{
		// define the sql statement
		string sql = "SELECT * FROM [MarketColumns_number]";

		// append the condition string to the sql statement
		sql = sql + " WHERE " + condition;
                MarketColumns_number = new ClsMarketColumns_number();

		// execute the sql statement
                SqlEngine dbSqlEngine;
                SqlDataReader dr;
		try
		{
                    dbSqlEngine = new SqlEngine(connectionString);
                    if (!dbSqlEngine.ReadData(sql, out dr)) throw new Exception("Error in Get function");

                    // read the data
                    if (dr.Read())
                    {
                        // read the data
                        if (!Convert.IsDBNull(dr["market_id"]))
                            MarketColumns_number.market_id = Convert.ToInt32(dr["market_id"].ToString());
                        else MarketColumns_number.market_id = 0;
                        MarketColumns_number.oldData.market_id = MarketColumns_number.market_id;

                        if (!Convert.IsDBNull(dr["column_numbers"]))
                            MarketColumns_number.column_numbers = Convert.ToInt32(dr["column_numbers"].ToString());
                        else MarketColumns_number.column_numbers = 0;
                        MarketColumns_number.oldData.column_numbers = MarketColumns_number.column_numbers;
                        // reset the changed flags
                        MarketColumns_number.ResetChangesFlags();
                    }
                    else MarketColumns_number = null;
                    dr.Close();
		}
		catch (Exception eee)
		{
			if (debugMode) MessageBox.Show(eee.Message);
		if (debugExceptionsMode) throw eee;
			MarketColumns_number = null;
			return false;
		}

		// return true
		return true;
	}

        // Get the current record based on the class properties
        public bool GetRecord()
        {
            try
            {
                // define the sql string
                string condition = " WHERE ";

                // prepare the data for the query by cutting off the last "AND"
                condition = condition + "market_id='" + df_market_id.ToString() + "' AND ";
                condition = condition + "column_numbers='" + df_column_numbers.ToString() + "' AND ";
                condition = condition.Substring(0, condition.Length - 5);

                // define the sql statement
                string sql = "SELECT * FROM [MarketColumns_number]" + condition;

                // execute the sql statement
                try
                {
                    SqlEngine dbSqlEngine = new SqlEngine(connectionString);
                    SqlDataReader dr;
                    if (!dbSqlEngine.ReadData(sql, out dr)) throw new Exception("Error in Get function");
                    // read the data and set the module properties
                    if (dr.Read())
                    {
                        // read the data
                        if (!Convert.IsDBNull(dr["market_id"]))
                            market_id = Convert.ToInt32(dr["market_id"].ToString());
                        else market_id = 0;
                        oldData.market_id = market_id;

                        if (!Convert.IsDBNull(dr["column_numbers"]))
                            column_numbers = Convert.ToInt32(dr["column_numbers"].ToString());
                        else column_numbers = 0;
                        oldData.column_numbers = column_numbers;
                        // reset the changed flags
                        ResetChangesFlags();
                    }
                    else { dr.Close(); throw new Exception("Record not found"); }
                    dr.Close();
                    return true;
                }
                catch (Exception eee)
                {
                    if (debugMode) MessageBox.Show(eee.Message);
                    if (debugExceptionsMode) throw eee;
                    return false;
                }
            }
            catch (Exception eee)
            {
                if (debugMode) MessageBox.Show(eee.Message);
                if (debugExceptionsMode) throw eee;
                return false;
            }


        }

        // Get the current record based on the class properties in an out data
        public bool GetRecord(out ClsMarketColumns_number MarketColumns_number)
        {
            // define the sql string
            string condition = " WHERE ";

            // prepare the data for the query by cutting off the last "AND"
            condition = condition + "market_id='" + df_market_id.ToString() + "' AND ";
            condition = condition + "column_numbers='" + df_column_numbers.ToString() + "' AND ";
            condition = condition.Substring(0, condition.Length - 5);

            // return the current record in an out parameter
            MarketColumns_number = new ClsMarketColumns_number(df_market_id,df_column_numbers);

    		// define the sql statement
    		string sql = "SELECT * FROM [MarketColumns_number]" + condition;

    		// execute the sql statement
            SqlEngine dbSqlEngine;
            SqlDataReader dr;
    		try
    		{
                    dbSqlEngine = new SqlEngine(connectionString);
                    if (!dbSqlEngine.ReadData(sql, out dr)) throw new Exception("Error in Get function");

                    // read the data and set the module properties
                    if (dr.Read())
                    {
                        // read the data
                        if (!Convert.IsDBNull(dr["market_id"]))
                            MarketColumns_number.market_id = Convert.ToInt32(dr["market_id"].ToString());
                        else MarketColumns_number.market_id = 0;
                        MarketColumns_number.oldData.market_id = MarketColumns_number.market_id;

                        if (!Convert.IsDBNull(dr["column_numbers"]))
                            MarketColumns_number.column_numbers = Convert.ToInt32(dr["column_numbers"].ToString());
                        else MarketColumns_number.column_numbers = 0;
                        MarketColumns_number.oldData.column_numbers = MarketColumns_number.column_numbers;
                        // reset the changed flags
                        MarketColumns_number.ResetChangesFlags();
                    }
                    else MarketColumns_number = null;
                    dr.Close();
    		}
            catch (Exception eee)
            {
                if (debugMode) MessageBox.Show(eee.Message);
                if (debugExceptionsMode) throw eee;
                MarketColumns_number = null;
                return false;
            }
			
		// return true
		return true;
	}

	// Get a set of MarketColumns_number records
	public bool GetRecords(string condition, out ArrayList MarketColumns_numberRecords)
	{
		MarketColumns_numberRecords = new ArrayList();
		ClsMarketColumns_number data;
		
		// define the sql statement
		string sql = "SELECT * FROM [MarketColumns_number]";
		
         // append the condition string to the sql statement
		sql = sql + " WHERE " + condition;
		
		// execute the sql statement
        SqlDataReader dr;
		try
		{
                    if (!sqlEngine.ReadData(sql, out dr)) throw new Exception("Error in Get function");

		// loop all records to read
		while(dr.Read())
		{
            data = new ClsMarketColumns_number();

			// read the data
                        if (!Convert.IsDBNull(dr["market_id"]))
                            data.market_id = Convert.ToInt32(dr["market_id"].ToString());
                        else data.market_id = 0;
                        data.oldData.market_id = data.market_id;

                        if (!Convert.IsDBNull(dr["column_numbers"]))
                            data.column_numbers = Convert.ToInt32(dr["column_numbers"].ToString());
                        else data.column_numbers = 0;
                        data.oldData.column_numbers = data.column_numbers;
			// reset the changed flags
			data.ResetChangesFlags();

			// return the current record
			MarketColumns_numberRecords.Add(data);
		}
		
		// close the data reader
		dr.Close();
		}
		catch (Exception eee)
		{
			if (debugMode) MessageBox.Show(eee.Message);
		if (debugExceptionsMode) throw eee;
			return false;
		}
		
		// return true
		return true;
	}

	// Get all MarketColumns_number records
	public bool GetAll(out ArrayList MarketColumns_numberRecords)
	{
		MarketColumns_numberRecords = new ArrayList();
		ClsMarketColumns_number data;
		
		// define the sql statement
		string sql = "SELECT * FROM [MarketColumns_number]";
		
		// execute the sql statement
        SqlDataReader dr;
		try
		{
                    if (!sqlEngine.ReadData(sql, out dr)) throw new Exception("Error in Get function");

		// loop all records to read
		while(dr.Read())
		{
            data = new ClsMarketColumns_number();

			// read the data
                        if (!Convert.IsDBNull(dr["market_id"]))
                            data.market_id = Convert.ToInt32(dr["market_id"].ToString());
                        else data.market_id = 0;
                        data.oldData.market_id = data.market_id;

                        if (!Convert.IsDBNull(dr["column_numbers"]))
                            data.column_numbers = Convert.ToInt32(dr["column_numbers"].ToString());
                        else data.column_numbers = 0;
                        data.oldData.column_numbers = data.column_numbers;
			// reset the changed flags
			data.ResetChangesFlags();

			// return the current record
			MarketColumns_numberRecords.Add(data);
		}
		
		// close the data reader
		dr.Close();
		}
		catch (Exception eee)
		{
			if (debugMode) MessageBox.Show(eee.Message);
		if (debugExceptionsMode) throw eee;
			return false;
		}
		
		// return true
		return true;
	}

    // Get the next record matching the supplied strings based on the null filtered properties
    public bool GetNext(string colName, string cmpValue, out ClsMarketColumns_number nextRecord)
    {
        return GetRecord(colName + ">'" + (cmpValue ?? "").Replace("'", "''") + "' ORDER BY " + colName, out nextRecord);
    }

    // Get the next record matching the supplied strings based on the null filtered properties
    public bool GetNext(string colName, string cmpValue, string sqlCondition, out ClsMarketColumns_number nextRecord)
    {
        return GetRecord(colName + ">'" + (cmpValue ?? "").Replace("'", "''") + "' AND " + sqlCondition + " ORDER BY " + colName, out nextRecord);
    }

    // Get the previous record matching the supplied strings based on the null filtered properties
    public bool GetPrevious(string colName, string cmpValue, out ClsMarketColumns_number prevRecord)
    {
        return GetRecord(colName + "<'" + (cmpValue ?? "").Replace("'", "''") + "' ORDER BY " + colName + " DESC", out prevRecord);
    }

    // Get the previous record matching the supplied strings based on the null filtered properties
    public bool GetPrevious(string colName, string cmpValue, string sqlCondition, out ClsMarketColumns_number prevRecord)
    {
        return GetRecord(colName + "<'" + (cmpValue ?? "").Replace("'", "''") + "' AND " + sqlCondition + " ORDER BY " + colName + " DESC", out prevRecord);
    }

    // Get the first record matching the supplied strings based on the null filtered properties
    public bool GetFirst(string colName, out ClsMarketColumns_number firstRecord)
    {
        firstRecord = null;
        SqlDataReader dr;
        if (!sqlEngine.ReadData("SELECT * FROM [MarketColumns_number] ORDER BY " + colName, out dr)) return false;
        else
        {
            if (!GetRecord(dr, out firstRecord)) throw new Exception("Error in Get function");

            dr.Close();
            return true;
        }
    }

    // Get the first record matching the supplied strings based on the null filtered properties
    public bool GetFirst(string colName, string sqlCondition, out ClsMarketColumns_number firstRecord)
    {
        firstRecord = null;
        SqlDataReader dr;
        if (!sqlEngine.ReadData("SELECT * FROM [MarketColumns_number] WHERE " + sqlCondition + " ORDER BY " + colName, out dr)) return false;
        else
        {
            if (!GetRecord(dr, out firstRecord)) throw new Exception("Error in Get function");

            dr.Close();
            return true;
        }
    }

    // Get the last record matching the supplied strings based on the null filtered properties
    public bool GetLast(string colName, out ClsMarketColumns_number lastRecord)
    {
        lastRecord = null;
        SqlDataReader dr;
        if (!sqlEngine.ReadData("SELECT * FROM [MarketColumns_number] ORDER BY " + colName + " DESC", out dr)) return false;
        else
        {
            if (!GetRecord(dr, out lastRecord)) throw new Exception("Error in Get function");

            dr.Close();
            return true;
        }
    }

    // Get the last record matching the supplied strings based on the null filtered properties
    public bool GetLast(string colName, string sqlCondition, out ClsMarketColumns_number lastRecord)
    {
        lastRecord = null;
        SqlDataReader dr;
        if (!sqlEngine.ReadData("SELECT * FROM [MarketColumns_number] WHERE " + sqlCondition + " ORDER BY " + colName + " DESC", out dr)) return false;
        else
        {
            if (!GetRecord(dr, out lastRecord)) throw new Exception("Error in Get function");

            dr.Close();
            return true;
        }
    }

    // Add the current record instance used to call to the function as a new record in the SQL data
    public bool Add()
    {
        // define the sql string names and values
        string sqlString;
        string sqlValues = "";
        string sqlCols = "";
        ArrayList parameters = new ArrayList();

        try
        {
            // go through all the field of the class and prepare his value for the insert
            // verify if the field was changed or not, if no, do not include in the add

            if (market_id_changed)
            {
                sqlCols = sqlCols + "market_id,";
                sqlValues = sqlValues + "N'" + market_id.ToString() + "',";
            }
            if (column_numbers_changed)
            {
                sqlCols = sqlCols + "column_numbers,";
                sqlValues = sqlValues + "N'" + column_numbers.ToString() + "',";
            }
            if (sqlCols == "") { return true; }

            // prepare the data for the query by cutting off the last ","
            sqlCols = sqlCols.Substring(0, sqlCols.Length - 1);
            sqlValues = sqlValues.Substring(0, sqlValues.Length - 1);

            // define the sql statement
            sqlString = "INSERT INTO [MarketColumns_number] (" + sqlCols + ") VALUES (" + sqlValues + ")";
            if (parameters.Count == 0)
            {
                if (!sqlEngine.NonQueryCommand(sqlString)) throw new Exception("Error in Add function, can not execute sql statement");
            }
            else
            {
                if (!sqlEngine.NonQueryCommand(sqlString, parameters)) throw new Exception("Error in Add function, can not execute sql statement");
            }

            // update the old values
            oldData.market_id = market_id;
            oldData.column_numbers = column_numbers;
            // reset the changed flags
            ResetChangesFlags();

            if (ClsFenmevik.replicationActive)
                if (replicationActive)
                    if (parameters.Count == 0) Replicate(sqlString); else Replicate(sqlString, parameters);
            return true;
        }

        catch (Exception eee)
        {
            if (debugMode) MessageBox.Show(eee.Message);
            if (debugExceptionsMode) throw eee;
            return false;
        }
    }

    // Add the current record instance used to call to the function as a new record in the SQL data
    public bool AddSqlCommands(ref ArrayList transactions, ref ArrayList parameters)
    {
        // define the sql string names and values
        string sqlString;
        string sqlValues = "";
        string sqlCols = "";
        ArrayList insertparams = new ArrayList();

        try
        {
            // go through all the field of the class and prepare his value for the insert
            // verify if the field was changed or not, if no, do not include in the add

            if (market_id_changed)
            {
                sqlCols = sqlCols + "market_id,";
                sqlValues = sqlValues + "N'" + market_id.ToString() + "',";
            }
            if (column_numbers_changed)
            {
                sqlCols = sqlCols + "column_numbers,";
                sqlValues = sqlValues + "N'" + column_numbers.ToString() + "',";
            }
            if (sqlCols == "") { return true; }

            // prepare the data for the query by cutting off the last ","
            sqlCols = sqlCols.Substring(0, sqlCols.Length - 1);
            sqlValues = sqlValues.Substring(0, sqlValues.Length - 1);

            // define the sql statement
            sqlString = "INSERT INTO [MarketColumns_number] (" + sqlCols + ") VALUES (" + sqlValues + ")";
            transactions.Add(sqlString);
            parameters.Add(insertparams);
            // update the old values
            oldData.market_id = market_id;
            oldData.column_numbers = column_numbers;
            // reset the changed flags
            ResetChangesFlags();

            if (ClsFenmevik.replicationActive)
                if (replicationActive)
                    if (insertparams.Count == 0) ReplicateSqlCommands(sqlString, ref transactions, ref parameters); else ReplicateSqlCommands(sqlString, insertparams, ref transactions, ref parameters);
            return true;
        }

        catch (Exception eee)
        {
            if (debugMode) MessageBox.Show(eee.Message);
            if (debugExceptionsMode) throw eee;
            return false;
        }
    }

    // Delete the current record instance used to call to the function based on the sql properties not null
    public bool Delete()
    {
        // define the sql string
        string sqlString = "DELETE FROM [MarketColumns_number] WHERE market_id='" + market_id.ToString() + "' AND column_numbers='" + column_numbers.ToString() + "' AND ";
        sqlString = sqlString.Substring(0, sqlString.Length - 5);

        // delete the data
        try
        {
            if (!sqlEngine.NonQueryCommand(sqlString)) throw new Exception("Error in Delete function");
            // reset the changed flags
            ResetChangesFlags();

            if (ClsFenmevik.replicationActive)
                if (replicationActive) Replicate(sqlString);
            return true;
        }
        catch (Exception eee)
        {
            if (debugMode) MessageBox.Show(eee.Message);
            if (debugExceptionsMode) throw eee;
            return false;
        }

    }

    // Delete the current record instance used to call to the function based on the sql properties not null
    public bool DeleteSqlCommands(ref ArrayList transactions, ref ArrayList parameters)
    {

        // define the sql string
        string sqlString = "DELETE FROM [MarketColumns_number] WHERE market_id='" + market_id.ToString() + "' AND column_numbers='" + column_numbers.ToString() + "' AND ";
        sqlString = sqlString.Substring(0, sqlString.Length - 5);

        // delete the data
        try
        {
            transactions.Add(sqlString);
            parameters.Add(new ArrayList());
            if (ClsFenmevik.replicationActive)
                if (replicationActive) ReplicateSqlCommands(sqlString, ref transactions, ref parameters);
            return true;
        }
        catch (Exception eee)
        {
            if (debugMode) MessageBox.Show(eee.Message);
            if (debugExceptionsMode) throw eee;
            return false;
        }

    }
}
#endregion
}
