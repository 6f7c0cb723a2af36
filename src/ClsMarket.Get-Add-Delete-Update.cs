public static partial class ClsFenmevik
{
    #region Definition

    public partial class ClsMarket
    {
        /// <summary>
        /// Doubles every single quote so the text can sit inside a quoted SQL literal, for example
        /// O'Neil becomes O''Neil; a null input comes back as null rather than throwing.
        /// </summary>
        private static string EscapeSqlText(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }

        /// <summary>
        /// Loads the row whose market_id equals df_market_id into this instance and records the
        /// same values in oldData. It returns true only when a row was found and read. A missing
        /// row, a failed read or a conversion error all end in false, unless debugExceptionsMode
        /// rethrows.
        /// </summary>
        public bool GetRecord()
        {
            try
            {
                // The key clause is built with a trailing " AND " that is then cut off by its five
                // characters; for df_market_id 5 the result is " WHERE market_id='5'".
                string condition = " WHERE ";
                condition += "market_id='" + df_market_id.ToString() + "' AND ";
                condition = condition.Substring(0, condition.Length - 5);

                // The id goes into the query as quoted text, so this reads as SELECT * FROM
                // [Market] WHERE market_id='5'.
                string strSQL = "SELECT * FROM [Market]" + condition;

                try
                {
                    // This method opens its own engine from connectionString instead of using the
                    // sqlEngine member that the other readers share.
                    GenericDBEngine.SqlEngine sqlEngine = new GenericDBEngine.SqlEngine(connectionString);

                    System.Data.SqlClient.SqlDataReader DataReader;

                    // A false result from ReadData is turned into an exception, so it reaches the
                    // inner handler below and the method returns false.
                    if (!sqlEngine.ReadData(strSQL, out DataReader))
                        throw new System.Exception("Error in Get function");

                    // Only the first row returned is loaded; any further rows are left unread.
                    if (DataReader.Read())
                    {
                        //define data fields
                        if (!System.Convert.IsDBNull(DataReader["market_id"]))
                            market_id = System.Convert.ToInt32(DataReader["market_id"].ToString());
                        else
                            market_id = default(int);
                        // Each value is copied into oldData right after it is set, so oldData ends
                        // up holding the row exactly as loaded.
                        oldData.market_id = market_id;
                        // Text columns that are DBNull become null. Other text values pass through
                        // ToString unchanged.
                        if (!System.Convert.IsDBNull(DataReader["market_name"]))
                            market_name = System.Convert.ToString(DataReader["market_name"].ToString());
                        else
                            market_name = null;
                        oldData.market_name = market_name;
                        if (!System.Convert.IsDBNull(DataReader["market_name_en"]))
                            market_name_en = System.Convert.ToString(DataReader["market_name_en"].ToString());
                        else
                            market_name_en = null;
                        oldData.market_name_en = market_name_en;
                        if (!System.Convert.IsDBNull(DataReader["market_url"]))
                            market_url = System.Convert.ToString(DataReader["market_url"].ToString());
                        else
                            market_url = null;
                        oldData.market_url = market_url;
                        if (!System.Convert.IsDBNull(DataReader["market_big_image_url"]))
                            market_big_image_url = System.Convert.ToString(DataReader["market_big_image_url"].ToString());
                        else
                            market_big_image_url = null;
                        oldData.market_big_image_url = market_big_image_url;
                        if (!System.Convert.IsDBNull(DataReader["market_small_image_url"]))
                            market_small_image_url = System.Convert.ToString(DataReader["market_small_image_url"].ToString());
                        else
                            market_small_image_url = null;
                        oldData.market_small_image_url = market_small_image_url;
                        // Numeric columns are parsed from their text form. A stored value outside
                        // 0 to 255 makes ToByte throw OverflowException, which sends the method to
                        // its handler and a false result.
                        if (!System.Convert.IsDBNull(DataReader["market_status"]))
                            market_status = System.Convert.ToByte(DataReader["market_status"].ToString());
                        else
                            market_status = default(byte?);
                        oldData.market_status = market_status;
                        if (!System.Convert.IsDBNull(DataReader["market_type"]))
                            market_type = System.Convert.ToInt32(DataReader["market_type"].ToString());
                        else
                            market_type = default(int?);
                        oldData.market_type = market_type;
                        if (!System.Convert.IsDBNull(DataReader["market_disable"]))
                            market_disable = System.Convert.ToByte(DataReader["market_disable"].ToString());
                        else
                            market_disable = default(byte?);
                        oldData.market_disable = market_disable;
                        // market_use_EXLfile is parsed as a 64-bit value. A DBNull column leaves
                        // it as a null long?.
                        if (!System.Convert.IsDBNull(DataReader["market_use_EXLfile"]))
                            market_use_EXLfile = System.Convert.ToInt64(DataReader["market_use_EXLfile"].ToString());
                        else
                            market_use_EXLfile = default(long?);
                        oldData.market_use_EXLfile = market_use_EXLfile;
                        if (!System.Convert.IsDBNull(DataReader["market_small_image_En_url"]))
                            market_small_image_En_url = System.Convert.ToString(DataReader["market_small_image_En_url"].ToString());
                        else
                            market_small_image_En_url = null;
                        oldData.market_small_image_En_url = market_small_image_En_url;
                        // The change flags are cleared only after every field has been assigned,
                        // so the values just loaded are not sent as pending changes by a later Add
                        // or Update.
                        ResetChangesFlags();
                    }
                    else
                    {
                        // The reader is closed here because the throw on the next line skips the
                        // Close further down.
                        DataReader.Close();
                        // This exception is caught by the inner handler, so a missing row normally
                        // ends as a false return rather than an exception.
                        throw new System.Exception("Record not found");
                    }

                    // Reached only when a row was read. The reader is closed before success is
                    // reported.
                    DataReader.Close();
                    return true;
                }
                catch (System.Exception e)
                {
                    // In debugMode the message is shown in a message box. When debugExceptionsMode
                    // is also set, the rethrown exception reaches the outer handler, which shows
                    // it a second time before it leaves the method.
                    if (debugMode)
                        System.Windows.Forms.MessageBox.Show(e.Message);
                    if (debugExceptionsMode)
                        throw e;
                }

                // Reached when the inner handler swallowed the error.
                return false;
            }
            catch (System.Exception ex)
            {
                // The outer handler catches anything thrown outside the inner try, including the
                // rethrow from the inner handler.
                if (debugMode)
                    System.Windows.Forms.MessageBox.Show(ex.Message);
                if (debugExceptionsMode)
                    throw ex;
            }

            return false;
        }
        /// <summary>
        /// Reads the row keyed by df_market_id into a new ClsMarket handed back through Market,
        /// leaving this instance untouched. It returns true both when the row is found and when it
        /// is missing, so callers must also test Market for null. It returns false with Market null
        /// on any error.
        /// </summary>
        public bool GetRecord(out ClsMarket Market)
        {
            string condition = " WHERE ";
            condition += "market_id='" + df_market_id.ToString() + "' AND ";
            condition = condition.Substring(0, condition.Length - 5);

            // Market is created before the query runs, from the current df_market_id, and is
            // replaced with null if no row comes back or an error occurs.
            Market = new ClsMarket(df_market_id);

            string strSQL = "SELECT * FROM [Market]" + condition;

            try
            {
                GenericDBEngine.SqlEngine sqlEngine = new GenericDBEngine.SqlEngine(connectionString);

                System.Data.SqlClient.SqlDataReader DataReader;

                // Failure to open the reader becomes an exception handled below.
                if (!sqlEngine.ReadData(strSQL, out DataReader))
                    throw new System.Exception("Error in Get function");

                // As in the parameterless overload, only the first row is used, and each value is
                // mirrored into the new object's oldData.
                if (DataReader.Read())
                {
                    //define data fields
                    if (!System.Convert.IsDBNull(DataReader["market_id"]))
                        Market.market_id = System.Convert.ToInt32(DataReader["market_id"].ToString());
                    else
                        Market.market_id = default(int);
                    Market.oldData.market_id = Market.market_id;
                    if (!System.Convert.IsDBNull(DataReader["market_name"]))
                        Market.market_name = System.Convert.ToString(DataReader["market_name"].ToString());
                    else
                        Market.market_name = null;
                    Market.oldData.market_name = Market.market_name;
                    if (!System.Convert.IsDBNull(DataReader["market_name_en"]))
                        Market.market_name_en = System.Convert.ToString(DataReader["market_name_en"].ToString());
                    else
                        Market.market_name_en = null;
                    Market.oldData.market_name_en = Market.market_name_en;
                    if (!System.Convert.IsDBNull(DataReader["market_url"]))
                        Market.market_url = System.Convert.ToString(DataReader["market_url"].ToString());
                    else
                        Market.market_url = null;
                    Market.oldData.market_url = Market.market_url;
                    if (!System.Convert.IsDBNull(DataReader["market_big_image_url"]))
                        Market.market_big_image_url = System.Convert.ToString(DataReader["market_big_image_url"].ToString());
                    else
                        Market.market_big_image_url = null;
                    Market.oldData.market_big_image_url = Market.market_big_image_url;
                    if (!System.Convert.IsDBNull(DataReader["market_small_image_url"]))
                        Market.market_small_image_url = System.Convert.ToString(DataReader["market_small_image_url"].ToString());
                    else
                        Market.market_small_image_url = null;
                    Market.oldData.market_small_image_url = Market.market_small_image_url;
                    if (!System.Convert.IsDBNull(DataReader["market_status"]))
                        Market.market_status = System.Convert.ToByte(DataReader["market_status"].ToString());
                    else
                        Market.market_status = default(byte?);
                    Market.oldData.market_status = Market.market_status;
                    if (!System.Convert.IsDBNull(DataReader["market_type"]))
                        Market.market_type = System.Convert.ToInt32(DataReader["market_type"].ToString());
                    else
                        Market.market_type = default(int?);
                    Market.oldData.market_type = Market.market_type;
                    if (!System.Convert.IsDBNull(DataReader["market_disable"]))
                        Market.market_disable = System.Convert.ToByte(DataReader["market_disable"].ToString());
                    else
                        Market.market_disable = default(byte?);
                    Market.oldData.market_disable = Market.market_disable;
                    if (!System.Convert.IsDBNull(DataReader["market_use_EXLfile"]))
                        Market.market_use_EXLfile = System.Convert.ToInt64(DataReader["market_use_EXLfile"].ToString());
                    else
                        Market.market_use_EXLfile = default(long?);
                    Market.oldData.market_use_EXLfile = Market.market_use_EXLfile;
                    if (!System.Convert.IsDBNull(DataReader["market_small_image_En_url"]))
                        Market.market_small_image_En_url = System.Convert.ToString(DataReader["market_small_image_En_url"].ToString());
                    else
                        Market.market_small_image_En_url = null;
                    Market.oldData.market_small_image_En_url = Market.market_small_image_En_url;
                    // The new object's change flags are cleared so it starts with no pending
                    // changes.
                    Market.ResetChangesFlags();
                }
                else
                    Market = null;

                // Reached both when a row was found and when Market was set to null for a missing
                // row.
                DataReader.Close();
                // A true result with Market null means the query ran but matched nothing.
                return true;
            }
            catch (System.Exception e)
            {
                if (debugMode)
                    System.Windows.Forms.MessageBox.Show(e.Message);
                if (debugExceptionsMode)
                    throw e;
            }
            // On any handled error, the out value is reset to null so callers never get a
            // half-filled object alongside false.
            Market = null;
            return false;
        }
        /// <summary>
        /// Runs SELECT * FROM [Market] with the caller's condition after WHERE, and turns every
        /// returned row into a new ClsMarket added to MarketRecords. Each object has its oldData
        /// filled and its change flags cleared.
        /// </summary>
        public bool GetRecords(string condition, out System.Collections.ArrayList MarketRecords)
        {
            // The list is created before the try, so callers always get a non-null list. If a row
            // fails to convert partway through, the list keeps the objects added so far while the
            // method returns false.
            MarketRecords = new System.Collections.ArrayList();
            ClsMarket Market;
            string strSQL = "SELECT * FROM [Market]";

            // condition is inserted as given and must already be valid SQL. An empty string leaves
            // a bare WHERE, so use GetAll to read every row.
            strSQL += " WHERE " + condition;

            System.Data.SqlClient.SqlDataReader DataReader;

            try
            {
                // This uses the shared sqlEngine member, not a new engine built from
                // connectionString.
                if (!sqlEngine.ReadData(strSQL, out DataReader))
                    throw new System.Exception("Error in Get function");
                // Every row the reader returns is loaded, in the order the database returns them,
                // since no ORDER BY is added.
                while (DataReader.Read())
                {
                    // Each row gets its own instance from the parameterless constructor, so no two
                    // list entries share state.
                    Market = new ClsMarket();
                    //define data fields
                    if (!System.Convert.IsDBNull(DataReader["market_id"]))
                        Market.market_id = System.Convert.ToInt32(DataReader["market_id"].ToString());
                    else
                        Market.market_id = default(int);
                    Market.oldData.market_id = Market.market_id;
                    if (!System.Convert.IsDBNull(DataReader["market_name"]))
                        Market.market_name = System.Convert.ToString(DataReader["market_name"].ToString());
                    else
                        Market.market_name = null;
                    Market.oldData.market_name = Market.market_name;
                    if (!System.Convert.IsDBNull(DataReader["market_name_en"]))
                        Market.market_name_en = System.Convert.ToString(DataReader["market_name_en"].ToString());
                    else
                        Market.market_name_en = null;
                    Market.oldData.market_name_en = Market.market_name_en;
                    if (!System.Convert.IsDBNull(DataReader["market_url"]))
                        Market.market_url = System.Convert.ToString(DataReader["market_url"].ToString());
                    else
                        Market.market_url = null;
                    Market.oldData.market_url = Market.market_url;
                    if (!System.Convert.IsDBNull(DataReader["market_big_image_url"]))
                        Market.market_big_image_url = System.Convert.ToString(DataReader["market_big_image_url"].ToString());
                    else
                        Market.market_big_image_url = null;
                    Market.oldData.market_big_image_url = Market.market_big_image_url;
                    if (!System.Convert.IsDBNull(DataReader["market_small_image_url"]))
                        Market.market_small_image_url = System.Convert.ToString(DataReader["market_small_image_url"].ToString());
                    else
                        Market.market_small_image_url = null;
                    Market.oldData.market_small_image_url = Market.market_small_image_url;
                    if (!System.Convert.IsDBNull(DataReader["market_status"]))
                        Market.market_status = System.Convert.ToByte(DataReader["market_status"].ToString());
                    else
                        Market.market_status = default(byte?);
                    Market.oldData.market_status = Market.market_status;
                    if (!System.Convert.IsDBNull(DataReader["market_type"]))
                        Market.market_type = System.Convert.ToInt32(DataReader["market_type"].ToString());
                    else
                        Market.market_type = default(int?);
                    Market.oldData.market_type = Market.market_type;
                    if (!System.Convert.IsDBNull(DataReader["market_disable"]))
                        Market.market_disable = System.Convert.ToByte(DataReader["market_disable"].ToString());
                    else
                        Market.market_disable = default(byte?);
                    Market.oldData.market_disable = Market.market_disable;
                    if (!System.Convert.IsDBNull(DataReader["market_use_EXLfile"]))
                        Market.market_use_EXLfile = System.Convert.ToInt64(DataReader["market_use_EXLfile"].ToString());
                    else
                        Market.market_use_EXLfile = default(long?);
                    Market.oldData.market_use_EXLfile = Market.market_use_EXLfile;
                    if (!System.Convert.IsDBNull(DataReader["market_small_image_En_url"]))
                        Market.market_small_image_En_url = System.Convert.ToString(DataReader["market_small_image_En_url"].ToString());
                    else
                        Market.market_small_image_En_url = null;
                    Market.oldData.market_small_image_En_url = Market.market_small_image_En_url;
                    // Flags are cleared before the object is stored, so every entry starts with no
                    // pending changes.
                    Market.ResetChangesFlags();
                    MarketRecords.Add(Market);
                }

                // The reader is closed only on the success path; an exception goes straight to the
                // handler.
                DataReader.Close();
                return true;
            }
            catch (System.Exception e)
            {
                if (debugMode)
                    System.Windows.Forms.MessageBox.Show(e.Message);
                if (debugExceptionsMode)
                    throw e;
            }
            return false;
        }
        /// <summary>
        /// Same row-to-object loop as GetRecords but with no WHERE clause, so every row of the
        /// Market table ends up in MarketRecords. The list is non-null even on failure and may hold
        /// the rows read before the error.
        /// </summary>
        public bool GetAll(out System.Collections.ArrayList MarketRecords)
        {
            MarketRecords = new System.Collections.ArrayList();
            ClsMarket Market;
            string strSQL = "SELECT * FROM [Market]";

            System.Data.SqlClient.SqlDataReader DataReader;

            try
            {
                // No filter or ORDER BY is applied, so the list order is whatever the database
                // returns.
                if (!sqlEngine.ReadData(strSQL, out DataReader))
                    throw new System.Exception("Error in Get function");
                while (DataReader.Read())
                {
                    Market = new ClsMarket();
                    //define data fields
                    if (!System.Convert.IsDBNull(DataReader["market_id"]))
                        Market.market_id = System.Convert.ToInt32(DataReader["market_id"].ToString());
                    else
                        Market.market_id = default(int);
                    Market.oldData.market_id = Market.market_id;
                    if (!System.Convert.IsDBNull(DataReader["market_name"]))
                        Market.market_name = System.Convert.ToString(DataReader["market_name"].ToString());
                    else
                        Market.market_name = null;
                    Market.oldData.market_name = Market.market_name;
                    if (!System.Convert.IsDBNull(DataReader["market_name_en"]))
                        Market.market_name_en = System.Convert.ToString(DataReader["market_name_en"].ToString());
                    else
                        Market.market_name_en = null;
                    Market.oldData.market_name_en = Market.market_name_en;
                    if (!System.Convert.IsDBNull(DataReader["market_url"]))
                        Market.market_url = System.Convert.ToString(DataReader["market_url"].ToString());
                    else
                        Market.market_url = null;
                    Market.oldData.market_url = Market.market_url;
                    if (!System.Convert.IsDBNull(DataReader["market_big_image_url"]))
                        Market.market_big_image_url = System.Convert.ToString(DataReader["market_big_image_url"].ToString());
                    else
                        Market.market_big_image_url = null;
                    Market.oldData.market_big_image_url = Market.market_big_image_url;
                    if (!System.Convert.IsDBNull(DataReader["market_small_image_url"]))
                        Market.market_small_image_url = System.Convert.ToString(DataReader["market_small_image_url"].ToString());
                    else
                        Market.market_small_image_url = null;
                    Market.oldData.market_small_image_url = Market.market_small_image_url;
                    if (!System.Convert.IsDBNull(DataReader["market_status"]))
                        Market.market_status = System.Convert.ToByte(DataReader["market_status"].ToString());
                    else
                        Market.market_status = default(byte?);
                    Market.oldData.market_status = Market.market_status;
                    if (!System.Convert.IsDBNull(DataReader["market_type"]))
                        Market.market_type = System.Convert.ToInt32(DataReader["market_type"].ToString());
                    else
                        Market.market_type = default(int?);
                    Market.oldData.market_type = Market.market_type;
                    if (!System.Convert.IsDBNull(DataReader["market_disable"]))
                        Market.market_disable = System.Convert.ToByte(DataReader["market_disable"].ToString());
                    else
                        Market.market_disable = default(byte?);
                    Market.oldData.market_disable = Market.market_disable;
                    if (!System.Convert.IsDBNull(DataReader["market_use_EXLfile"]))
                        Market.market_use_EXLfile = System.Convert.ToInt64(DataReader["market_use_EXLfile"].ToString());
                    else
                        Market.market_use_EXLfile = default(long?);
                    Market.oldData.market_use_EXLfile = Market.market_use_EXLfile;
                    if (!System.Convert.IsDBNull(DataReader["market_small_image_En_url"]))
                        Market.market_small_image_En_url = System.Convert.ToString(DataReader["market_small_image_En_url"].ToString());
                    else
                        Market.market_small_image_En_url = null;
                    Market.oldData.market_small_image_En_url = Market.market_small_image_En_url;
                    Market.ResetChangesFlags();
                    MarketRecords.Add(Market);
                }

                DataReader.Close();
                return true;
            }
            catch (System.Exception e)
            {
                if (debugMode)
                    System.Windows.Forms.MessageBox.Show(e.Message);
                if (debugExceptionsMode)
                    throw e;
            }

            return false;
        }
        /// <summary>
        /// Passes a condition selecting rows whose colName is greater than cmpValue, ordered
        /// ascending, to the GetRecord overload that takes a condition. For colName market_name and
        /// cmpValue O'Neil the text is market_name&gt;'O''Neil' ORDER BY market_name.
        /// </summary>
        public bool GetNext(string colName, string cmpValue, out ClsMarket nextRecord)
        {
            // Only cmpValue goes through EscapeSqlText. colName is inserted as given and must be a
            // valid column name.
            return GetRecord(colName + ">'" + EscapeSqlText(cmpValue) + "' ORDER BY " + colName, out nextRecord);
        }

        /// <summary>
        /// Same as the overload above, but joins the caller's sqlCondition with AND after the
        /// comparison. For example: market_name&gt;'B' AND market_type=2 ORDER BY market_name.
        /// </summary>
        public bool GetNext(string colName, string cmpValue, string sqlCondition, out ClsMarket nextRecord)
        {
            // sqlCondition is inserted as given, so it must be a complete boolean SQL expression.
            return GetRecord(colName + ">'" + EscapeSqlText(cmpValue) + "' AND " + sqlCondition + " ORDER BY " + colName, out nextRecord);
        }

        /// <summary>
        /// Mirror of GetNext: it asks for rows below cmpValue in descending colName order, so the
        /// nearest smaller value comes first. For example: market_name&lt;'M' ORDER BY market_name
        /// DESC.
        /// </summary>
        public bool GetPrevious(string colName, string cmpValue, out ClsMarket prevRecord)
        {
            return GetRecord(colName + "<'" + EscapeSqlText(cmpValue) + "' ORDER BY " + colName + " DESC", out prevRecord);
        }

        /// <summary>
        /// Mirror of the GetNext overload that takes an extra condition, using &lt; and DESC.
        /// </summary>
        public bool GetPrevious(string colName, string cmpValue, string sqlCondition, out ClsMarket prevRecord)
        {
            return GetRecord(colName + "<'" + EscapeSqlText(cmpValue) + "' AND " + sqlCondition + " ORDER BY " + colName + " DESC", out prevRecord);
        }

        /// <summary>
        /// Reads the Market table ordered by colName and hands the open reader to the GetRecord
        /// overload that takes a reader. The first record found comes back through firstRecord.
        /// </summary>
        public bool GetFirst(string colName, out ClsMarket firstRecord)
        {
            // Set to null first so the early false return below leaves a defined out value.
            firstRecord = null;
            System.Data.SqlClient.SqlDataReader DataReader;

            // A failed read returns false without throwing. This method has no try/catch, so
            // debugMode and debugExceptionsMode play no part here.
            if (sqlEngine.ReadData("SELECT * FROM [Market] ORDER BY " + colName, out DataReader) == false)
                return false;

            // A false result from the reader-based GetRecord is turned into an exception that
            // propagates to the caller, because nothing here catches it.
            if (GetRecord(DataReader, out firstRecord) == false)
                throw new System.Exception("Error in Get function");

            DataReader.Close();
            return true;
        }

        /// <summary>
        /// Same as the overload above, but adds a WHERE built from sqlCondition, which is inserted
        /// as given.
        /// </summary>
        public bool GetFirst(string colName, string sqlCondition, out ClsMarket firstRecord)
        {
            firstRecord = null;
            System.Data.SqlClient.SqlDataReader DataReader;

            if (sqlEngine.ReadData("SELECT * FROM [Market] WHERE " + sqlCondition + " ORDER BY " + colName, out DataReader) == false)
                return false;

            if (GetRecord(DataReader, out firstRecord) == false)
                throw new System.Exception("Error in Get function");

            DataReader.Close();
            return true;
        }

        /// <summary>
        /// Orders by colName descending, so the first row read is the one with the largest value.
        /// </summary>
        public bool GetLast(string colName, out ClsMarket lastRecord)
        {
            lastRecord = null;
            System.Data.SqlClient.SqlDataReader DataReader;

            if (sqlEngine.ReadData("SELECT * FROM [Market] ORDER BY " + colName + " DESC", out DataReader) == false)
                return false;

            if (GetRecord(DataReader, out lastRecord) == false)
                throw new System.Exception("Error in Get function");

            DataReader.Close();
            return true;
        }

        /// <summary>
        /// Descending counterpart of the filtered GetFirst, with sqlCondition inserted as given.
        /// </summary>
        public bool GetLast(string colName, string sqlCondition, out ClsMarket lastRecord)
        {
            lastRecord = null;
            System.Data.SqlClient.SqlDataReader DataReader;

            if (sqlEngine.ReadData("SELECT * FROM [Market] WHERE " + sqlCondition + " ORDER BY " + colName + " DESC", out DataReader) == false)
                return false;

            if (GetRecord(DataReader, out lastRecord) == false)
                throw new System.Exception("Error in Get function");

            DataReader.Close();
            return true;
        }

        /// <summary>
        /// Inserts a new Market row from the fields whose change flags are set. It reads back the
        /// generated id, records the saved values in oldData, clears the flags and optionally
        /// replicates the statement. Returns true when nothing was changed, without touching the
        /// database.
        /// </summary>
        public bool Add()
        {
            string strSQL;
            string strFields = "";
            string strValues = "";
            // SqlParameters is filled by nothing in this method; its Count decides which execution
            // branch and which Replicate overload run below.
            System.Collections.ArrayList SqlParameters = new System.Collections.ArrayList();

            try
            {
                //field instantiation
                if (market_name_changed)
                {
                    // Column names and values are built in step, each followed by a comma, so
                    // position n in strFields matches position n in strValues.
                    strFields += "market_name,";
                    // Text values are written as N'...' Unicode literals with quotes doubled; a
                    // market_name of A'B becomes N'A''B'.
                    strValues += "N'" + EscapeSqlText(market_name) + "',";
                }
                if (market_name_en_changed)
                {
                    strFields += "market_name_en,";
                    strValues += "N'" + EscapeSqlText(market_name_en) + "',";
                }
                if (market_url_changed)
                {
                    strFields += "market_url,";
                    strValues += "N'" + EscapeSqlText(market_url) + "',";
                }
                if (market_big_image_url_changed)
                {
                    strFields += "market_big_image_url,";
                    strValues += "N'" + EscapeSqlText(market_big_image_url) + "',";
                }
                if (market_small_image_url_changed)
                {
                    strFields += "market_small_image_url,";
                    strValues += "N'" + EscapeSqlText(market_small_image_url) + "',";
                }
                if (market_status_changed)
                {
                    strFields += "market_status,";
                    // Numeric fields are also written as quoted N'...' literals from their
                    // ToString text, for example market_status 3 becomes N'3'.
                    strValues += "N'" + market_status.ToString() + "',";
                }
                if (market_type_changed)
                {
                    strFields += "market_type,";
                    strValues += "N'" + market_type.ToString() + "',";
                }
                if (market_disable_changed)
                {
                    strFields += "market_disable,";
                    strValues += "N'" + market_disable.ToString() + "',";
                }
                if (market_use_EXLfile_changed)
                {
                    strFields += "market_use_EXLfile,";
                    strValues += "N'" + market_use_EXLfile.ToString() + "',";
                }
                if (market_small_image_En_url_changed)
                {
                    strFields += "market_small_image_En_url,";
                    strValues += "N'" + EscapeSqlText(market_small_image_En_url) + "',";
                }
                // With no changed field there is nothing to insert; the method reports success and
                // leaves market_id and oldData as they were.
                if (strFields == "")
                    return true;

                // Both lists end with a comma; dropping the last character turns
                // market_name,market_type, into market_name,market_type.
                strFields = strFields.Substring(0, strFields.Length - 1);
                strValues = strValues.Substring(0, strValues.Length - 1);

                // The identity select runs in the same batch as the INSERT, so one call both
                // inserts the row and returns the new identity value.
                strSQL = "INSERT INTO [Market] (" + strFields + ") VALUES (" + strValues + ") select @@identity";

                if (SqlParameters.Count == 0)
                {
                    // The scalar result is parsed with short.Parse before being stored. A value
                    // above 32767 throws OverflowException, and a result of 0 or less is turned
                    // into an exception, so both end in the handler and a false return.
                    market_id = (short.Parse(sqlEngine.ExecuteScalar(strSQL).ToString()));
                    if (market_id <= 0)
                        throw new System.Exception("Error in Add function, can not execute sql statement");
                }
                else
                {
                    if (sqlEngine.NonQueryCommand(strSQL, SqlParameters) == false)
                        throw new System.Exception("Error in Add function, can not execute sql statement");
                }

                // After a successful insert, every field, changed or not, is copied into oldData,
                // so oldData matches what this object now believes is stored.
                oldData.market_id = market_id;
                oldData.market_name = market_name;
                oldData.market_name_en = market_name_en;
                oldData.market_url = market_url;
                oldData.market_big_image_url = market_big_image_url;
                oldData.market_small_image_url = market_small_image_url;
                oldData.market_status = market_status;
                oldData.market_type = market_type;
                oldData.market_disable = market_disable;
                oldData.market_use_EXLfile = market_use_EXLfile;
                oldData.market_small_image_En_url = market_small_image_En_url;
                // Flags are cleared before replication; this does no harm because the SQL text
                // handed on below was built earlier.
                ResetChangesFlags();

                //check replication to execute
                if (ClsFenmevik.replicationActive && replicationActive)
                {
                    // Replication needs both the class-wide ClsFenmevik.replicationActive and this
                    // instance's replicationActive. It receives the same statement text, including
                    // the identity select.
                    if (SqlParameters.Count == 0)
                        Replicate(strSQL);
                    else
                        Replicate(strSQL, SqlParameters);
                }
                // The id is then read again into df_market_id through GetTopRecordID on the
                // market_id column. A false result throws after the insert and replication have
                // already happened, so the method can return false for a row that was written.
                if (!sqlEngine.GetTopRecordID("[Market]", "market_id", ref df_market_id))
                    throw new System.Exception("Error in Add function, can't read id");
                return true;
            }
            catch (System.Exception e)
            {
                if (debugMode)
                    System.Windows.Forms.MessageBox.Show(e.Message);
                if (debugExceptionsMode)
                    throw e;
            }

            return false;
        }

        /// <summary>
        /// Builds the same INSERT as Add but does not run it. The statement is appended to
        /// transactions, and its parameter list to parameters, for a caller to execute later as a
        /// batch. No identity is read back, so market_id and df_market_id keep their current
        /// values.
        /// </summary>
        public bool AddSqlCommands(ref System.Collections.ArrayList transactions, ref System.Collections.ArrayList parameters)
        {
            string strSQL;
            string strFields = "";
            string strValues = "";
            System.Collections.ArrayList SqlParameters = new System.Collections.ArrayList();

            try
            {
                //field instantiation
                if (market_name_changed)
                {
                    strFields += "market_name,";
                    strValues += "N'" + EscapeSqlText(market_name) + "',";
                }
                if (market_name_en_changed)
                {
                    strFields += "market_name_en,";
                    strValues += "N'" + EscapeSqlText(market_name_en) + "',";
                }
                if (market_url_changed)
                {
                    strFields += "market_url,";
                    strValues += "N'" + EscapeSqlText(market_url) + "',";
                }
                if (market_big_image_url_changed)
                {
                    strFields += "market_big_image_url,";
                    strValues += "N'" + EscapeSqlText(market_big_image_url) + "',";
                }
                if (market_small_image_url_changed)
                {
                    strFields += "market_small_image_url,";
                    strValues += "N'" + EscapeSqlText(market_small_image_url) + "',";
                }
                if (market_status_changed)
                {
                    strFields += "market_status,";
                    strValues += "N'" + market_status.ToString() + "',";
                }
                if (market_type_changed)
                {
                    strFields += "market_type,";
                    strValues += "N'" + market_type.ToString() + "',";
                }
                if (market_disable_changed)
                {
                    strFields += "market_disable,";
                    strValues += "N'" + market_disable.ToString() + "',";
                }
                if (market_use_EXLfile_changed)
                {
                    strFields += "market_use_EXLfile,";
                    strValues += "N'" + market_use_EXLfile.ToString() + "',";
                }
                if (market_small_image_En_url_changed)
                {
                    strFields += "market_small_image_En_url,";
                    strValues += "N'" + EscapeSqlText(market_small_image_En_url) + "',";
                }
                if (strFields == "")
                    return true;

                strFields = strFields.Substring(0, strFields.Length - 1);
                strValues = strValues.Substring(0, strValues.Length - 1);

                // No select @@identity is added here because the statement is only queued, not
                // executed.
                strSQL = "INSERT INTO [Market] (" + strFields + ") VALUES (" + strValues + ")";
                // transactions and parameters are appended together, so entry n of each always
                // belongs to the same statement; this holds even though SqlParameters is empty.
                transactions.Add(strSQL);
                parameters.Add(SqlParameters);

                // market_id was not refreshed, so oldData.market_id keeps whatever id this object
                // held before queuing.
                oldData.market_id = market_id;
                oldData.market_name = market_name;
                oldData.market_name_en = market_name_en;
                oldData.market_url = market_url;
                oldData.market_big_image_url = market_big_image_url;
                oldData.market_small_image_url = market_small_image_url;
                oldData.market_status = market_status;
                oldData.market_type = market_type;
                oldData.market_disable = market_disable;
                oldData.market_use_EXLfile = market_use_EXLfile;
                oldData.market_small_image_En_url = market_small_image_En_url;
                // Flags are cleared when the statement is queued, not after the batch runs. If the
                // batch later fails, this object no longer records those fields as changed.
                ResetChangesFlags();

                //check replication to execute
                if (ClsFenmevik.replicationActive && replicationActive)
                {
                    // Both lists are passed by ref together with the statement to
                    // ReplicateSqlCommands, under the same two replication switches as Add.
                    if (SqlParameters.Count == 0)
                        ReplicateSqlCommands(strSQL, ref transactions, ref parameters);
                    else
                        ReplicateSqlCommands(strSQL, SqlParameters, ref transactions, ref parameters);
                }
                return true;
            }
            catch (System.Exception e)
            {
                if (debugMode)
                    System.Windows.Forms.MessageBox.Show(e.Message);
                if (debugExceptionsMode)
                    throw e;
            }

            return false;
        }

        /// <summary>
        /// Runs a DELETE keyed on market_id, clears the change flags and optionally replicates the
        /// same statement. It returns false, or rethrows in debugExceptionsMode, if the command
        /// fails.
        /// </summary>
        public bool Delete()
        {
            // The same trailing-AND trim as the readers; for market_id 5 this yields DELETE FROM
            // [Market] WHERE market_id='5'. The key comes from market_id here, while the readers
            // and Update use df_market_id.
            string condition = "DELETE FROM [Market] WHERE market_id='" + market_id.ToString() + "' AND ";
            condition = condition.Substring(0, condition.Length - 5);
            try
            {
                if (sqlEngine.NonQueryCommand(condition) == false)
                    throw new System.Exception("Error in Delete function");
                // oldData is left holding the deleted row's values; only the change flags are
                // cleared.
                ResetChangesFlags();
                //check replication to execute
                if (ClsFenmevik.replicationActive && replicationActive)
                    Replicate(condition);
                return true;
            }
            catch (System.Exception e)
            {
                if (debugMode)
                    System.Windows.Forms.MessageBox.Show(e.Message);
                if (debugExceptionsMode)
                    throw e;
            }
            return false;
        }

        /// <summary>
        /// Queues the same DELETE as Delete instead of running it, leaving the change flags and
        /// oldData untouched.
        /// </summary>
        public bool DeleteSqlCommands(ref System.Collections.ArrayList transactions, ref System.Collections.ArrayList parameters)
        {
            string condition = "DELETE FROM [Market] WHERE market_id='" + market_id.ToString() + "' AND ";
            condition = condition.Substring(0, condition.Length - 5);
            try
            {
                transactions.Add(condition);
                // An empty parameter list is added so that transactions and parameters keep one
                // entry per statement.
                parameters.Add(new System.Collections.ArrayList());

                //check replication to execute
                if (ClsFenmevik.replicationActive && replicationActive)
                    ReplicateSqlCommands(condition, ref transactions, ref parameters);
                return true;
            }
            catch (System.Exception e)
            {
                if (debugMode)
                    System.Windows.Forms.MessageBox.Show(e.Message);
                if (debugExceptionsMode)
                    throw e;
            }
            return false;
        }

        /// <summary>
        /// Writes every changed field back to the row identified by df_market_id. The values come
        /// from the df_ fields, while the flags decide which columns appear. On success oldData is
        /// refreshed, the flags are cleared and the statement is optionally replicated.
        /// </summary>
        public bool Update()
        {
            string strSQL = "UPDATE [Market] SET ";
            string strFields = "";
            string condition;

            System.Collections.ArrayList SqlParameters = new System.Collections.ArrayList();

            try
            {
                //field instantiation
                if (market_name_changed)
                {
                    // Unlike Add, a null value here is written as SQL null rather than inside
                    // quotes.
                    if (df_market_name == null)
                    {
                        strFields += "market_name=null,";
                    }
                    else
                    {
                        // For a df_market_name of A'B the fragment is market_name=N'A''B',.
                        strFields += "market_name=N'" + EscapeSqlText(df_market_name) + "',";
                    }
                }
                if (market_name_en_changed)
                {
                    if (df_market_name_en == null)
                    {
                        strFields += "market_name_en=null,";
                    }
                    else
                    {
                        strFields += "market_name_en=N'" + EscapeSqlText(df_market_name_en) + "',";
                    }
                }
                if (market_url_changed)
                {
                    if (df_market_url == null)
                    {
                        strFields += "market_url=null,";
                    }
                    else
                    {
                        strFields += "market_url=N'" + EscapeSqlText(df_market_url) + "',";
                    }
                }
                if (market_big_image_url_changed)
                {
                    if (df_market_big_image_url == null)
                    {
                        strFields += "market_big_image_url=null,";
                    }
                    else
                    {
                        strFields += "market_big_image_url=N'" + EscapeSqlText(df_market_big_image_url) + "',";
                    }
                }
                if (market_small_image_url_changed)
                {
                    if (df_market_small_image_url == null)
                    {
                        strFields += "market_small_image_url=null,";
                    }
                    else
                    {
                        strFields += "market_small_image_url=N'" + EscapeSqlText(df_market_small_image_url) + "',";
                    }
                }
                if (market_status_changed)
                {
                    if (df_market_status == null)
                    {
                        strFields += "market_status=null,";
                    }
                    else
                    {
                        // Numeric values are written as quoted text, for example df_market_status
                        // 4 gives market_status=N'4',.
                        strFields += "market_status=N'" + df_market_status.ToString() + "',";
                    }
                }
                if (market_type_changed)
                {
                    if (df_market_type == null)
                    {
                        strFields += "market_type=null,";
                    }
                    else
                    {
                        strFields += "market_type=N'" + df_market_type.ToString() + "',";
                    }
                }
                if (market_disable_changed)
                {
                    if (df_market_disable == null)
                    {
                        strFields += "market_disable=null,";
                    }
                    else
                    {
                        strFields += "market_disable=N'" + df_market_disable.ToString() + "',";
                    }
                }
                if (market_use_EXLfile_changed)
                {
                    if (df_market_use_EXLfile == null)
                    {
                        strFields += "market_use_EXLfile=null,";
                    }
                    else
                    {
                        strFields += "market_use_EXLfile=N'" + df_market_use_EXLfile.ToString() + "',";
                    }
                }
                if (market_small_image_En_url_changed)
                {
                    if (df_market_small_image_En_url == null)
                    {
                        strFields += "market_small_image_En_url=null,";
                    }
                    else
                    {
                        strFields += "market_small_image_En_url=N'" + EscapeSqlText(df_market_small_image_En_url) + "',";
                    }
                }
                // With no changed field, no statement is sent and the method reports success.
                if (strFields == "")
                    return true;
                strSQL += strFields;
                // Every fragment ends with a comma, so this check always trims one. For example:
                // UPDATE [Market] SET market_name=N'A',market_disable=null.
                if (strSQL[strSQL.Length - 1] == ',')
                    strSQL = strSQL.Substring(0, strSQL.Length - 1);

                //retreive key fields
                condition = " WHERE ";
                // The key clause uses df_market_id with the five-character AND trim, giving for id
                // 5 the tail WHERE market_id='5'.
                condition += "market_id='" + df_market_id.ToString() + "' AND ";
                condition = condition.Substring(0, condition.Length - 5);

                strSQL += condition;

                // With an empty SqlParameters, the plain NonQueryCommand overload runs the
                // statement.
                if (SqlParameters.Count == 0)
                {
                    if (sqlEngine.NonQueryCommand(strSQL) == false)
                        throw new System.Exception("Error in Update function");
                }
                else
                {
                    if (sqlEngine.NonQueryCommand(strSQL, SqlParameters) == false)
                        throw new System.Exception("Error in Update function");
                }
                // All fields, not only the changed ones, are copied to oldData after the write
                // succeeds.
                oldData.market_id = market_id;
                oldData.market_name = market_name;
                oldData.market_name_en = market_name_en;
                oldData.market_url = market_url;
                oldData.market_big_image_url = market_big_image_url;
                oldData.market_small_image_url = market_small_image_url;
                oldData.market_status = market_status;
                oldData.market_type = market_type;
                oldData.market_disable = market_disable;
                oldData.market_use_EXLfile = market_use_EXLfile;
                oldData.market_small_image_En_url = market_small_image_En_url;
                ResetChangesFlags();

                //check replication to execute
                if (ClsFenmevik.replicationActive && replicationActive)
                {
                    // The full UPDATE text, key clause included, is what replication receives.
                    if (SqlParameters.Count == 0)
                        Replicate(strSQL);
                    else
                        Replicate(strSQL, SqlParameters);
                }
                return true;
            }
            catch (System.Exception e)
            {
                if (debugMode)
                    System.Windows.Forms.MessageBox.Show(e.Message);
                if (debugExceptionsMode)
                    throw e;
            }

            // Reached only when the handler did not rethrow.
            return false;
        }
    }
    #endregion
}
