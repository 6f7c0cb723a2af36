/*
 * Loads rows of the config_settings table into ClsConfig_settings objects and writes their changes
 * back with SQL text built at run time. GetRecord, GetRecords and GetAll copy the five columns
 * ctsett_id, ctsett_name, ctsett_value, ctsett_description and ctsett_status into the object. Each
 * value is mirrored into the oldData snapshot, and ResetChangesFlags is called once all five are
 * set. Add and Update include only columns whose _changed flag is set, execute through sqlEngine,
 * refresh oldData, and pass the same statement to Replicate when both the ClsFenmevik and the
 * per-table replicationActive flags are true. The SqlCommands variants append the statement and
 * its parameter list to caller-owned lists instead of executing. Methods with a try block catch
 * errors, show or rethrow them depending on debugMode and debugExceptionsMode, and otherwise
 * return false.
 */
using System;
using System.Data.SqlClient;
using System.Windows.Forms;
using System.Collections;
using GenericDBEngine;


public static partial class ClsFenmevik
   {

    public partial class ClsConfig_settings
    {
        /// <summary>
        /// Snapshot of the column values as last read from or written to the database; the loaders,
        /// Add and Update copy the current values into it only after their step succeeds. Marked
        /// [Serializable] so binary serialization can include it.
        /// </summary>
        [Serializable]
        private class OldData
        {
            /// <summary>
            /// These defaults match what the loaders assign for a DB NULL: 0 for the byte id, null
            /// for the other columns.
            /// </summary>
            public byte ctsett_id = 0;
            public string ctsett_name = null;
            public long? ctsett_value = null;
            public string ctsett_description = null;
            public int? ctsett_status = null;
        }

        /// <summary>
        /// Per-table replication switch: Add, Update, Delete and their SqlCommands variants
        /// replicate only when this and ClsFenmevik.replicationActive are both true, so setting it
        /// false stops replication from these methods while the outer flag stays on.
        /// </summary>
        public static bool replicationActive = true;

        /// <summary>
        /// Column names as strings, for building the condition and colName arguments that the Get,
        /// GetNext, GetFirst and GetLast methods take.
        /// </summary>
        public static class Column_Names
        {
            public static string ctsett_id
            {
                get { return "ctsett_id"; }
            }
            public static string ctsett_name
            {
                get { return "ctsett_name"; }
            }
            public static string ctsett_value
            {
                get { return "ctsett_value"; }
            }
            public static string ctsett_description
            {
                get { return "ctsett_description"; }
            }
            public static string ctsett_status
            {
                get { return "ctsett_status"; }
            }
        }

        /// <summary>
        /// Static loaders that need no existing instance; GetRecord opens its own SqlEngine from
        /// connectionString, while GetRecords and GetAll use sqlEngine.
        /// </summary>
        public static class Functions
        {
            /// <summary>
            /// Returns true with the first matching row, true with config_settings set to null when
            /// nothing matched, and false with null on any caught failure, so callers must check
            /// both the result and the object.
            /// </summary>
            public static bool GetRecord(string condition, out ClsConfig_settings config_settings)
            {
                // Created before the query so the loading code can fill it and its oldData
                // directly; it is replaced by null when no row is found or on failure.
                config_settings = new ClsConfig_settings();
            
                // The condition is appended unchanged after WHERE, so it must be a complete SQL
                // predicate with its literals already quoted; an empty string leaves a bare WHERE,
                // which is not valid SQL.
                string sql_query_get_record = "SELECT * FROM [config_settings]";
                sql_query_get_record += " WHERE " + condition;

                SqlEngine SqlEngine_query_get_record;
                SqlDataReader sql_data_reader_get_record;

                try
                {
                    // A new engine per call keeps this static lookup independent of the sqlEngine
                    // that the other methods use.
                    SqlEngine_query_get_record = new SqlEngine(connectionString);
                    // A false from ReadData is turned into an exception so it reaches the same
                    // catch block as any other failure.
                    if (!SqlEngine_query_get_record.ReadData(sql_query_get_record, out sql_data_reader_get_record))
                        throw new Exception("Error in Get function");
                    // Only one Read is made, so when the condition matches several rows the rest
                    // are ignored; put an ORDER BY at the end of the condition to choose which row
                    // comes first.
                    if (sql_data_reader_get_record.Read())
                    {
                        // Each column follows the same pattern: a DB NULL becomes 0 for the byte
                        // id or null for the nullable columns; otherwise the value is turned into
                        // text and parsed into the field's type.
                        if (!Convert.IsDBNull(sql_data_reader_get_record["ctsett_id"]))
                        {
                            // Because the value is parsed from text, a stored value outside
                            // 0..255, such as 300, raises OverflowException and the whole lookup
                            // returns false.
                            config_settings.ctsett_id = Convert.ToByte(sql_data_reader_get_record["ctsett_id"].ToString());
                        }
                        else
                            config_settings.ctsett_id = 0;
                        // Copying into oldData right after each assignment keeps the snapshot
                        // equal to the row as loaded.
                        config_settings.oldData.ctsett_id = config_settings.ctsett_id;

                        if (!Convert.IsDBNull(sql_data_reader_get_record["ctsett_name"]))
                        {
                            config_settings.ctsett_name = Convert.ToString(sql_data_reader_get_record["ctsett_name"].ToString());
                        }
                        else
                            config_settings.ctsett_name = null;
                        config_settings.oldData.ctsett_name = config_settings.ctsett_name;

                        if (!Convert.IsDBNull(sql_data_reader_get_record["ctsett_value"]))
                        {
                            // ctsett_value is held as long?, so any whole number that fits in 64
                            // bits survives; text that is not a whole number raises
                            // FormatException and the lookup fails.
                            config_settings.ctsett_value = Convert.ToInt64(sql_data_reader_get_record["ctsett_value"].ToString());
                        }
                        else
                            config_settings.ctsett_value = null;
                        config_settings.oldData.ctsett_value = config_settings.ctsett_value;

                        if (!Convert.IsDBNull(sql_data_reader_get_record["ctsett_description"]))
                        {
                            config_settings.ctsett_description = Convert.ToString(sql_data_reader_get_record["ctsett_description"].ToString());
                        }
                        else
                            config_settings.ctsett_description = null;
                        config_settings.oldData.ctsett_description = config_settings.ctsett_description;

                        if (!Convert.IsDBNull(sql_data_reader_get_record["ctsett_status"]))
                        {
                            // ctsett_status is parsed as int, so a stored value above 2147483647
                            // fails with OverflowException.
                            config_settings.ctsett_status = Convert.ToInt32(sql_data_reader_get_record["ctsett_status"].ToString());
                        }
                        else
                            config_settings.ctsett_status = null;
                        config_settings.oldData.ctsett_status = config_settings.ctsett_status;


                        // Called only after all five columns and their snapshots are set, so the
                        // change state it resets describes a fully loaded object.
                        config_settings.ResetChangesFlags();

                    }
                    else
                        config_settings = null;
                    sql_data_reader_get_record.Close();
                    // Reaching this return gives true even when no row matched, which is how a
                    // missing row differs from a failure.
                    return true;
                }
                catch (Exception e)
                {
                    // In debugMode the message is shown in a dialog, and in debugExceptionsMode
                    // the exception is rethrown to the caller; with both off the error is
                    // swallowed and false is returned.
                    if (debugMode)
                        MessageBox.Show(e.Message);
                    if (debugExceptionsMode)
                        throw e;
                }
                // Reached only after a caught exception, so a failed lookup never hands back a
                // half-filled object.
                config_settings = null;
                return false;
                
            }
            /// <summary>
            /// Collects every row matching condition into an ArrayList of ClsConfig_settings;
            /// condition is raw SQL appended after WHERE, as in GetRecord.
            /// </summary>
            public static bool GetRecords(string condition, out ArrayList config_settingsRecords)
            {
                // The list exists before the query runs, so no match gives an empty list with
                // true. A failure partway through keeps the rows already added while returning
                // false.
                config_settingsRecords = new ArrayList();
                ClsConfig_settings config_settings;

                string sql_query_get_records = "SELECT * FROM [config_settings]";
                sql_query_get_records += " WHERE " + condition;

                SqlDataReader sql_data_reader_get_records;

                try
                {
                    // Uses sqlEngine rather than a new engine; if sqlEngine is null, the resulting
                    // NullReferenceException is caught like any other error.
                    if (!sqlEngine.ReadData(sql_query_get_records, out sql_data_reader_get_records))
                        throw new Exception("Error in Get function");
                    while (sql_data_reader_get_records.Read())
                    {

                        // Each row gets a fresh instance, so every list entry owns its own values
                        // and oldData snapshot.
                        config_settings = new ClsConfig_settings();

                        if (!Convert.IsDBNull(sql_data_reader_get_records["ctsett_id"]))
                        {
                            config_settings.ctsett_id = Convert.ToByte(sql_data_reader_get_records["ctsett_id"].ToString());
                        }
                        else
                            config_settings.ctsett_id = 0;
                        config_settings.oldData.ctsett_id = config_settings.ctsett_id;

                        if (!Convert.IsDBNull(sql_data_reader_get_records["ctsett_name"]))
                        {
                            config_settings.ctsett_name = Convert.ToString(sql_data_reader_get_records["ctsett_name"].ToString());
                        }
                        else
                            config_settings.ctsett_name = null;
                        config_settings.oldData.ctsett_name = config_settings.ctsett_name;

                        if (!Convert.IsDBNull(sql_data_reader_get_records["ctsett_value"]))
                        {
                            config_settings.ctsett_value = Convert.ToInt64(sql_data_reader_get_records["ctsett_value"].ToString());
                        }
                        else
                            config_settings.ctsett_value = null;
                        config_settings.oldData.ctsett_value = config_settings.ctsett_value;

                        if (!Convert.IsDBNull(sql_data_reader_get_records["ctsett_description"]))
                        {
                            config_settings.ctsett_description = Convert.ToString(sql_data_reader_get_records["ctsett_description"].ToString());
                        }
                        else
                            config_settings.ctsett_description = null;
                        config_settings.oldData.ctsett_description = config_settings.ctsett_description;

                        if (!Convert.IsDBNull(sql_data_reader_get_records["ctsett_status"]))
                        {
                            config_settings.ctsett_status = Convert.ToInt32(sql_data_reader_get_records["ctsett_status"].ToString());
                        }
                        else
                            config_settings.ctsett_status = null;
                        config_settings.oldData.ctsett_status = config_settings.ctsett_status;


                        config_settings.ResetChangesFlags();

                        // Entries are added only after ResetChangesFlags, so each one enters the
                        // list with its change state already reset.
                        config_settingsRecords.Add(config_settings);
                    }
                    sql_data_reader_get_records.Close();
                    return true;
                }
                catch (Exception e)
                {
                    if (debugMode)
                        MessageBox.Show(e.Message);
                    if (debugExceptionsMode)
                        throw e;
                }
                return false;
            }

            /// <summary>
            /// Same as GetRecords but with no WHERE clause, so it loads the whole table into one
            /// list.
            /// </summary>
            public static bool GetAll(out ArrayList config_settingsRecords)
            {

                config_settingsRecords = new ArrayList();
                ClsConfig_settings config_settings;

                string sql_query_get_allconfig_settings = "SELECT * FROM [config_settings]";

                SqlDataReader sql_data_reader_get_allconfig_settings;

                try
                {
                    if (!sqlEngine.ReadData(sql_query_get_allconfig_settings, out sql_data_reader_get_allconfig_settings))
                        throw new Exception("Error in Get function");
                    // Each row is filled by the same column pattern as GetRecords and added to the
                    // list in reader order.
                    while (sql_data_reader_get_allconfig_settings.Read())
                    {

                        config_settings = new ClsConfig_settings();

                        if (!Convert.IsDBNull(sql_data_reader_get_allconfig_settings["ctsett_id"]))
                        {
                            config_settings.ctsett_id = Convert.ToByte(sql_data_reader_get_allconfig_settings["ctsett_id"].ToString());
                        }
                        else
                            config_settings.ctsett_id = 0;
                        config_settings.oldData.ctsett_id = config_settings.ctsett_id;

                        if (!Convert.IsDBNull(sql_data_reader_get_allconfig_settings["ctsett_name"]))
                        {
                            config_settings.ctsett_name = Convert.ToString(sql_data_reader_get_allconfig_settings["ctsett_name"].ToString());
                        }
                        else
                            config_settings.ctsett_name = null;
                        config_settings.oldData.ctsett_name = config_settings.ctsett_name;

                        if (!Convert.IsDBNull(sql_data_reader_get_allconfig_settings["ctsett_value"]))
                        {
                            config_settings.ctsett_value = Convert.ToInt64(sql_data_reader_get_allconfig_settings["ctsett_value"].ToString());
                        }
                        else
                            config_settings.ctsett_value = null;
                        config_settings.oldData.ctsett_value = config_settings.ctsett_value;

                        if (!Convert.IsDBNull(sql_data_reader_get_allconfig_settings["ctsett_description"]))
                        {
                            config_settings.ctsett_description = Convert.ToString(sql_data_reader_get_allconfig_settings["ctsett_description"].ToString());
                        }
                        else
                            config_settings.ctsett_description = null;
                        config_settings.oldData.ctsett_description = config_settings.ctsett_description;

                        if (!Convert.IsDBNull(sql_data_reader_get_allconfig_settings["ctsett_status"]))
                        {
                            config_settings.ctsett_status = Convert.ToInt32(sql_data_reader_get_allconfig_settings["ctsett_status"].ToString());
                        }
                        else
                            config_settings.ctsett_status = null;
                        config_settings.oldData.ctsett_status = config_settings.ctsett_status;


                        config_settings.ResetChangesFlags();

                        config_settingsRecords.Add(config_settings);
                    }
                    sql_data_reader_get_allconfig_settings.Close();
                    if (config_settingsRecords.Count == 0)
                        config_settings = null;
                    return true;
                }
                catch (Exception e)
                {
                    if (debugMode)
                        MessageBox.Show(e.Message);
                    if (debugExceptionsMode)
                        throw e;
                }
                return false;
            }
        }

        /// <summary>
        /// Reloads the row whose key is this object's df_ctsett_id into a new instance built from
        /// that id; the result has the same true/null/false meaning as Functions.GetRecord.
        /// </summary>
        public bool GetRecord(out ClsConfig_settings config_settings)
        {
            // The condition is built as key terms each ending in " AND ", then the last five
            // characters are cut: " WHERE ctsett_id='7' AND " becomes " WHERE ctsett_id='7'".
            string get_record_condition = " WHERE ";
            get_record_condition += "ctsett_id='" + this.df_ctsett_id.ToString() + "' AND ";
            get_record_condition = get_record_condition.Substring(0, get_record_condition.Length - 5);
            // Passing the key to the constructor means the out object carries that id before the
            // read; a found row then overwrites every column.
            config_settings = new ClsConfig_settings(this.df_ctsett_id);

            string sql_query_get_record = "SELECT * FROM [config_settings]" + get_record_condition;

            SqlEngine SqlEngine_query_get_record;
            SqlDataReader sql_data_reader_get_record;

            try
            {
                // Like the static lookup, this opens its own SqlEngine from connectionString
                // instead of using sqlEngine.
                SqlEngine_query_get_record = new SqlEngine(connectionString);
                if (!SqlEngine_query_get_record.ReadData(sql_query_get_record, out sql_data_reader_get_record))
                    throw new Exception("Error in Get function");
                // When no row is found, the out value is set to null, so the instance built from
                // the id is not returned.
                if (sql_data_reader_get_record.Read())
                {
                    if (!Convert.IsDBNull(sql_data_reader_get_record["ctsett_id"]))
                    {
                        config_settings.ctsett_id = Convert.ToByte(sql_data_reader_get_record["ctsett_id"].ToString());
                    }
                    else
                        config_settings.ctsett_id = 0;
                    config_settings.oldData.ctsett_id = config_settings.ctsett_id;

                    if (!Convert.IsDBNull(sql_data_reader_get_record["ctsett_name"]))
                    {
                        config_settings.ctsett_name = Convert.ToString(sql_data_reader_get_record["ctsett_name"].ToString());
                    }
                    else
                        config_settings.ctsett_name = null;
                    config_settings.oldData.ctsett_name = config_settings.ctsett_name;

                    if (!Convert.IsDBNull(sql_data_reader_get_record["ctsett_value"]))
                    {
                        config_settings.ctsett_value = Convert.ToInt64(sql_data_reader_get_record["ctsett_value"].ToString());
                    }
                    else
                        config_settings.ctsett_value = null;
                    config_settings.oldData.ctsett_value = config_settings.ctsett_value;

                    if (!Convert.IsDBNull(sql_data_reader_get_record["ctsett_description"]))
                    {
                        config_settings.ctsett_description = Convert.ToString(sql_data_reader_get_record["ctsett_description"].ToString());
                    }
                    else
                        config_settings.ctsett_description = null;
                    config_settings.oldData.ctsett_description = config_settings.ctsett_description;

                    if (!Convert.IsDBNull(sql_data_reader_get_record["ctsett_status"]))
                    {
                        config_settings.ctsett_status = Convert.ToInt32(sql_data_reader_get_record["ctsett_status"].ToString());
                    }
                    else
                        config_settings.ctsett_status = null;
                    config_settings.oldData.ctsett_status = config_settings.ctsett_status;


                    config_settings.ResetChangesFlags();

                }
                else
                    config_settings = null;
                sql_data_reader_get_record.Close();
                return true;
            }
            catch (Exception e)
            {
                if (debugMode)
                    MessageBox.Show(e.Message);
                if (debugExceptionsMode)
                    throw e;
            }
            config_settings = null;
            return false;
        }
        /// <summary>
        /// Instance copy of Functions.GetRecords with the same behavior; it reads no fields of this
        /// object, so any instance can call it.
        /// </summary>
        public bool GetRecords(string condition, out ArrayList config_settingsRecords)
        {
            config_settingsRecords = new ArrayList();
            ClsConfig_settings config_settings;

            string sql_query_get_records = "SELECT * FROM [config_settings]";
            sql_query_get_records += " WHERE " + condition;

            SqlDataReader sql_data_reader_get_records;

            try
            {
                if(!sqlEngine.ReadData(sql_query_get_records, out sql_data_reader_get_records))
                        throw new Exception("Error in Get function");
                while (sql_data_reader_get_records.Read())
                {

                    config_settings = new ClsConfig_settings();

                    if (!Convert.IsDBNull(sql_data_reader_get_records["ctsett_id"]))
                    {
                        config_settings.ctsett_id = Convert.ToByte(sql_data_reader_get_records["ctsett_id"].ToString());
                    }
                    else
                        config_settings.ctsett_id = 0;
                    config_settings.oldData.ctsett_id = config_settings.ctsett_id;

                    if (!Convert.IsDBNull(sql_data_reader_get_records["ctsett_name"]))
                    {
                        config_settings.ctsett_name = Convert.ToString(sql_data_reader_get_records["ctsett_name"].ToString());
                    }
                    else
                        config_settings.ctsett_name = null;
                    config_settings.oldData.ctsett_name = config_settings.ctsett_name;

                    if (!Convert.IsDBNull(sql_data_reader_get_records["ctsett_value"]))
                    {
                        config_settings.ctsett_value = Convert.ToInt64(sql_data_reader_get_records["ctsett_value"].ToString());
                    }
                    else
                        config_settings.ctsett_value = null;
                    config_settings.oldData.ctsett_value = config_settings.ctsett_value;

                    if (!Convert.IsDBNull(sql_data_reader_get_records["ctsett_description"]))
                    {
                        config_settings.ctsett_description = Convert.ToString(sql_data_reader_get_records["ctsett_description"].ToString());
                    }
                    else
                        config_settings.ctsett_description = null;
                    config_settings.oldData.ctsett_description = config_settings.ctsett_description;

                    if (!Convert.IsDBNull(sql_data_reader_get_records["ctsett_status"]))
                    {
                        config_settings.ctsett_status = Convert.ToInt32(sql_data_reader_get_records["ctsett_status"].ToString());
                    }
                    else
                        config_settings.ctsett_status = null;
                    config_settings.oldData.ctsett_status = config_settings.ctsett_status;


                    config_settings.ResetChangesFlags();

                    config_settingsRecords.Add(config_settings);
                }
                sql_data_reader_get_records.Close();
                return true;
            }
            catch (Exception e)
            {
                if (debugMode)
                    MessageBox.Show(e.Message);
                if (debugExceptionsMode)
                    throw e;
            }
            return false;
        }

        /// <summary>
        /// Instance copy of Functions.GetAll; no fields of this object are used.
        /// </summary>
        public bool GetAll(out ArrayList config_settingsRecords)
        {
            
            config_settingsRecords = new ArrayList();
            ClsConfig_settings config_settings;

            string sql_query_get_allconfig_settings = "SELECT * FROM [config_settings]";

            SqlDataReader sql_data_reader_get_allconfig_settings;

            try
            {
                if (!sqlEngine.ReadData(sql_query_get_allconfig_settings, out sql_data_reader_get_allconfig_settings))
                        throw new Exception("Error in Get function");
                while (sql_data_reader_get_allconfig_settings.Read())
                {

                    config_settings = new ClsConfig_settings();

                    if (!Convert.IsDBNull(sql_data_reader_get_allconfig_settings["ctsett_id"]))
                    {
                        config_settings.ctsett_id = Convert.ToByte(sql_data_reader_get_allconfig_settings["ctsett_id"].ToString());
                    }
                    else
                        config_settings.ctsett_id = 0;
                    config_settings.oldData.ctsett_id = config_settings.ctsett_id;

                    if (!Convert.IsDBNull(sql_data_reader_get_allconfig_settings["ctsett_name"]))
                    {
                        config_settings.ctsett_name = Convert.ToString(sql_data_reader_get_allconfig_settings["ctsett_name"].ToString());
                    }
                    else
                        config_settings.ctsett_name = null;
                    config_settings.oldData.ctsett_name = config_settings.ctsett_name;

                    if (!Convert.IsDBNull(sql_data_reader_get_allconfig_settings["ctsett_value"]))
                    {
                        config_settings.ctsett_value = Convert.ToInt64(sql_data_reader_get_allconfig_settings["ctsett_value"].ToString());
                    }
                    else
                        config_settings.ctsett_value = null;
                    config_settings.oldData.ctsett_value = config_settings.ctsett_value;

                    if (!Convert.IsDBNull(sql_data_reader_get_allconfig_settings["ctsett_description"]))
                    {
                        config_settings.ctsett_description = Convert.ToString(sql_data_reader_get_allconfig_settings["ctsett_description"].ToString());
                    }
                    else
                        config_settings.ctsett_description = null;
                    config_settings.oldData.ctsett_description = config_settings.ctsett_description;

                    if (!Convert.IsDBNull(sql_data_reader_get_allconfig_settings["ctsett_status"]))
                    {
                        config_settings.ctsett_status = Convert.ToInt32(sql_data_reader_get_allconfig_settings["ctsett_status"].ToString());
                    }
                    else
                        config_settings.ctsett_status = null;
                    config_settings.oldData.ctsett_status = config_settings.ctsett_status;


                    config_settings.ResetChangesFlags();

                    config_settingsRecords.Add(config_settings);
                }
                sql_data_reader_get_allconfig_settings.Close();
                if (config_settingsRecords.Count == 0)
                    config_settings = null;
                return true;
            }
            catch (Exception e)
            {
                if (debugMode)
                    MessageBox.Show(e.Message);
                if (debugExceptionsMode)
                    throw e;
            }
            return false;
        }


        /// <summary>
        /// Finds the row with the smallest colName value above cmpValue by passing a condition
        /// ending in ORDER BY to the GetRecord overload that takes a string. Single quotes are
        /// doubled and null becomes empty: cmpValue O'Neil with colName ctsett_name gives
        /// ctsett_name&gt;'O''Neil' ORDER BY ctsett_name.
        /// </summary>
        public bool GetNext(string colName, string cmpValue, out ClsConfig_settings nextRecord)
        {
            return GetRecord(colName + ">'" + (cmpValue ?? "").Replace("'", "''") + "' ORDER BY " + colName, out nextRecord);
        }
        /// <summary>
        /// Same as the two-argument GetNext with sqlCondition ANDed in unchanged; write it as raw
        /// SQL with its own quoting, and wrap any OR in parentheses so that the AND groups as
        /// intended.
        /// </summary>
        public bool GetNext(string colName, string cmpValue, string sqlCondition, out ClsConfig_settings nextRecord)
        {
            return GetRecord(colName + ">'" + (cmpValue ?? "").Replace("'", "''") + "' AND " + sqlCondition + " ORDER BY " + colName, out nextRecord);
        }
        /// <summary>
        /// Mirror of GetNext: less-than plus ORDER BY ... DESC puts the largest value below
        /// cmpValue first, so ctsett_id&lt;'5' ORDER BY ctsett_id DESC yields id 4 before id 3.
        /// </summary>
        public bool GetPrevious(string colName, string cmpValue, out ClsConfig_settings prevRecord)
        {
            return GetRecord(colName + "<'" + (cmpValue ?? "").Replace("'", "''") + "' ORDER BY " + colName + " DESC", out prevRecord);
        }
        /// <summary>
        /// GetPrevious with sqlCondition ANDed in unchanged; the same quoting and parenthesis rules
        /// as for GetNext apply.
        /// </summary>
        public bool GetPrevious(string colName, string cmpValue, string sqlCondition, out ClsConfig_settings prevRecord)
        {
            return GetRecord(colName + "<'" + (cmpValue ?? "").Replace("'", "''") + "' AND " + sqlCondition + " ORDER BY " + colName + " DESC", out prevRecord);
        }

        /// <summary>
        /// Returns the row with the lowest colName value through the GetRecord overload that reads
        /// from an open SqlDataReader. There is no try block: a failed ReadData returns false, but
        /// a false from GetRecord is thrown as an exception to the caller.
        /// </summary>
        public bool GetFirst(string colName, out ClsConfig_settings firstRecord)
        {
            firstRecord = null;

            // colName goes into ORDER BY unchanged, so pass a real column name, for example one
            // from Column_Names.
            string sql_query_get_first_record = "SELECT * FROM [config_settings] ORDER BY " + colName;

            SqlDataReader sql_data_reader_get_first_record;

            if (!sqlEngine.ReadData(sql_query_get_first_record, out sql_data_reader_get_first_record))
                return false;
            if (!GetRecord(sql_data_reader_get_first_record, out firstRecord))
                throw new Exception("Error in Get function");
            sql_data_reader_get_first_record.Close();
            return true;
        }
        /// <summary>
        /// Same as GetFirst, with sqlCondition used as the raw WHERE predicate.
        /// </summary>
        public bool GetFirst(string colName, string sqlCondition, out ClsConfig_settings firstRecord)
        {
            firstRecord = null;

            string sql_query_get_first_record = "SELECT * FROM [config_settings] WHERE " + sqlCondition + " ORDER BY " + colName;

            SqlDataReader sql_data_reader_get_first_record;

            if (!sqlEngine.ReadData(sql_query_get_first_record, out sql_data_reader_get_first_record))
                return false;
            if (!GetRecord(sql_data_reader_get_first_record, out firstRecord))
                throw new Exception("Error in Get function");
            sql_data_reader_get_first_record.Close();
            return true;
        }

        /// <summary>
        /// Same as GetFirst but ordered DESC, so the highest colName value comes first.
        /// </summary>
        public bool GetLast(string colName, out ClsConfig_settings lastRecord)
        {
            lastRecord = null;

            string sql_query_get_last_record = "SELECT * FROM [config_settings] ORDER BY " + colName + " DESC";

            SqlDataReader sql_data_reader_get_last_record;

            if (!sqlEngine.ReadData(sql_query_get_last_record, out sql_data_reader_get_last_record))
                return false;
            if (!GetRecord(sql_data_reader_get_last_record, out lastRecord))
                throw new Exception("Error in Get function");
            sql_data_reader_get_last_record.Close();
            return true;
        }
        /// <summary>
        /// GetLast with sqlCondition used as the raw WHERE predicate; errors propagate in the same
        /// way as in GetFirst.
        /// </summary>
        public bool GetLast(string colName, string sqlCondition, out ClsConfig_settings lastRecord)
        {
            lastRecord = null;

            string sql_query_get_last_record = "SELECT * FROM [config_settings] WHERE " + sqlCondition + " ORDER BY " + colName + " DESC";

            SqlDataReader sql_data_reader_get_last_record;

            if (!sqlEngine.ReadData(sql_query_get_last_record, out sql_data_reader_get_last_record))
                return false;
            if (!GetRecord(sql_data_reader_get_last_record, out lastRecord))
                throw new Exception("Error in Get function");
            sql_data_reader_get_last_record.Close();
            return true;
        }

        /// <summary>
        /// Inserts this object as a new row using only the columns whose _changed flag is set;
        /// unflagged columns get whatever the table supplies for omitted columns. On success
        /// oldData takes the current values, the flags are reset, and the insert is replicated if
        /// enabled.
        /// </summary>
        public bool Add()
        {
            string sql_query_add_config_settings;
            string sql_add_parameters = "";
            string sql_part_columns = "";

            ArrayList sql_add_params = new ArrayList();
            SqlParameter tmp_sql_add_param;

            try
            {
                // The id, value and status are written into the SQL text as N'...' literals for
                // SQL Server to convert; only the two text columns travel as parameters.
                if (ctsett_id_changed)
                {
                    sql_part_columns += "ctsett_id,";
                    sql_add_parameters += "N'" + ctsett_id.ToString() + "',";
                }
                if (ctsett_name_changed)
                {
                    sql_part_columns += "ctsett_name,";
                    sql_add_parameters += "@ctsett_name,";
                    // A null name is sent as an empty string, so Add stores '' where Update would
                    // store NULL; the description is handled the same way.
                    tmp_sql_add_param = new SqlParameter("@ctsett_name", ctsett_name ?? "");
                    sql_add_params.Add(tmp_sql_add_param);
                }
                if (ctsett_value_changed)
                {
                    sql_part_columns += "ctsett_value,";
                    sql_add_parameters += "N'" + ctsett_value.ToString() + "',";
                }
                if (ctsett_description_changed)
                {
                    sql_part_columns += "ctsett_description,";
                    sql_add_parameters += "@ctsett_description,";
                    tmp_sql_add_param = new SqlParameter("@ctsett_description", ctsett_description ?? "");
                    sql_add_params.Add(tmp_sql_add_param);
                }
                if (ctsett_status_changed)
                {
                    sql_part_columns += "ctsett_status,";
                    sql_add_parameters += "N'" + ctsett_status.ToString() + "',";
                }
                // With no flagged column there is nothing to insert, so the method reports success
                // without touching the database, oldData or the flags.
                if (sql_part_columns == "")
                    return true;
                // Each piece ends with a comma, so one character is cut from each list:
                // "ctsett_name,ctsett_status," and "@ctsett_name,N'3'," become
                // "ctsett_name,ctsett_status" and "@ctsett_name,N'3'".
                sql_part_columns = sql_part_columns.Substring(0, sql_part_columns.Length - 1);
                sql_add_parameters = sql_add_parameters.Substring(0, sql_add_parameters.Length - 1);


                sql_query_add_config_settings = "INSERT INTO [config_settings] (" + sql_part_columns + ") VALUES (" + sql_add_parameters + ")";
                // The NonQueryCommand overload without parameters is used when neither text column
                // was flagged, because the statement then has no @ placeholders.
                if (sql_add_params.Count == 0)
                {
                    if (!sqlEngine.NonQueryCommand(sql_query_add_config_settings))
                        throw new Exception("Error in Add function, can not execute sql statement");
                }
                else
                    if (!sqlEngine.NonQueryCommand(sql_query_add_config_settings, sql_add_params))
                    throw new Exception("Error in Add function, can not execute sql statement");

                // Runs only after the insert succeeded, so a failed insert leaves the previous
                // snapshot and flags in place.
                this.oldData.ctsett_id = this.ctsett_id;
                this.oldData.ctsett_name = this.ctsett_name;
                this.oldData.ctsett_value = this.ctsett_value;
                this.oldData.ctsett_description = this.ctsett_description;
                this.oldData.ctsett_status = this.ctsett_status;

                this.ResetChangesFlags();

                // Both the ClsFenmevik flag and this class's replicationActive must be true; the
                // parameter list is passed only when the statement has placeholders, matching the
                // overload used to execute it.
                if (ClsFenmevik.replicationActive)
                    if (replicationActive)
                        if (sql_add_params.Count == 0)
                            Replicate(sql_query_add_config_settings);
                        else
                            Replicate(sql_query_add_config_settings, sql_add_params);
                return true;
            }
            catch (Exception e)
            {
                if (debugMode)
                    MessageBox.Show(e.Message);
                if (debugExceptionsMode)
                    throw e;
            }
            return false;
        }
        /// <summary>
        /// Builds the same INSERT as Add but appends it to transactions and its parameter list to
        /// parameters for the caller to execute later, instead of running it here.
        /// </summary>
        public bool AddSqlCommands(ref ArrayList transactions, ref ArrayList parameters)
        {
            string sql_query_add_config_settings;
            string sql_add_parameters = "";
            string sql_part_columns = "";

            ArrayList sql_add_params = new ArrayList();
            SqlParameter tmp_sql_add_param;

            try
            {
                if (ctsett_id_changed)
                {
                    sql_part_columns += "ctsett_id,";
                    sql_add_parameters += "N'" + ctsett_id.ToString() + "',";
                }
                if (ctsett_name_changed)
                {
                    sql_part_columns += "ctsett_name,";
                    sql_add_parameters += "@ctsett_name,";
                    tmp_sql_add_param = new SqlParameter("@ctsett_name", ctsett_name ?? "");
                    sql_add_params.Add(tmp_sql_add_param);
                }
                if (ctsett_value_changed)
                {
                    sql_part_columns += "ctsett_value,";
                    sql_add_parameters += "N'" + ctsett_value.ToString() + "',";
                }
                if (ctsett_description_changed)
                {
                    sql_part_columns += "ctsett_description,";
                    sql_add_parameters += "@ctsett_description,";
                    tmp_sql_add_param = new SqlParameter("@ctsett_description", ctsett_description ?? "");
                    sql_add_params.Add(tmp_sql_add_param);
                }
                if (ctsett_status_changed)
                {
                    sql_part_columns += "ctsett_status,";
                    sql_add_parameters += "N'" + ctsett_status.ToString() + "',";
                }
                if (sql_part_columns == "")
                    return true;
                sql_part_columns = sql_part_columns.Substring(0, sql_part_columns.Length - 1);
                sql_add_parameters = sql_add_parameters.Substring(0, sql_add_parameters.Length - 1);


                sql_query_add_config_settings = "INSERT INTO [config_settings] (" + sql_part_columns + ") VALUES (" + sql_add_parameters + ")";

                // transactions and parameters grow by one entry each, so statement i pairs with
                // parameter list i; the list is added even when it is empty.
                transactions.Add(sql_query_add_config_settings);
                parameters.Add(sql_add_params);


                // The snapshot and flags are updated when the statement is queued, not when it
                // runs, so the object already reads as saved before the caller executes the lists.
                this.oldData.ctsett_id = this.ctsett_id;
                this.oldData.ctsett_name = this.ctsett_name;
                this.oldData.ctsett_value = this.ctsett_value;
                this.oldData.ctsett_description = this.ctsett_description;
                this.oldData.ctsett_status = this.ctsett_status;

                this.ResetChangesFlags();

                // The same lists are handed to ReplicateSqlCommands by ref, with the parameter
                // list passed only when placeholders exist.
                if (ClsFenmevik.replicationActive)
                    if (replicationActive)
                        if (sql_add_params.Count == 0)
                            ReplicateSqlCommands(sql_query_add_config_settings, ref transactions, ref parameters);
                        else
                            ReplicateSqlCommands(sql_query_add_config_settings, sql_add_params, ref transactions, ref parameters);
                return true;
            }
            catch (Exception e)
            {
                if (debugMode)
                    MessageBox.Show(e.Message);
                if (debugExceptionsMode)
                    throw e;
            }
            return false;
        }


        /// <summary>
        /// Deletes rows whose ctsett_id equals this object's ctsett_id and replicates the same
        /// statement if enabled; oldData is left as it was, and only the change flags are reset.
        /// </summary>
        public bool Delete()
        {
            string sql_delete_condition = "DELETE FROM [config_settings] WHERE ";
            // Uses the same trim of the trailing " AND " as GetRecord: "DELETE FROM
            // [config_settings] WHERE ctsett_id='7' AND " ends as "... WHERE ctsett_id='7'".
            sql_delete_condition += "ctsett_id='" + this.ctsett_id.ToString() + "' AND ";
            sql_delete_condition = sql_delete_condition.Substring(0, sql_delete_condition.Length - 5);

            try
            {
                if (!sqlEngine.NonQueryCommand(sql_delete_condition))
                    throw new Exception("Error in Delete function");

                this.ResetChangesFlags();

                if (ClsFenmevik.replicationActive)
                    if (replicationActive)
                        Replicate(sql_delete_condition);
                return true;
            }
            catch (Exception e)
            {
                if (debugMode)
                    MessageBox.Show(e.Message);
                if (debugExceptionsMode)
                    throw e;
            }
            return false;
        }
        /// <summary>
        /// Queues the DELETE instead of running it; unlike Delete, it does not reset the change
        /// flags.
        /// </summary>
        public bool DeleteSqlCommands(ref ArrayList transactions, ref ArrayList parameters)
        {
            string sql_delete_condition = "DELETE FROM [config_settings] WHERE ";
            sql_delete_condition += "ctsett_id='" + this.ctsett_id.ToString() + "' AND ";
            sql_delete_condition = sql_delete_condition.Substring(0, sql_delete_condition.Length - 5);

            try
            {
                transactions.Add(sql_delete_condition);
                // An empty parameter list is added so that parameters stays index-aligned with
                // transactions.
                parameters.Add(new ArrayList());

                if (ClsFenmevik.replicationActive)
                    if (replicationActive)
                        ReplicateSqlCommands(sql_delete_condition, ref transactions, ref parameters);
                return true;
            }
            catch (Exception e)
            {
                if (debugMode)
                    MessageBox.Show(e.Message);
                if (debugExceptionsMode)
                    throw e;
            }
            return false;
        }

        /// <summary>
        /// Writes the flagged columns back to the row matched by df_ctsett_id, taking values from
        /// the df_ fields; oldData is refreshed from the ctsett_ members only after the statement
        /// succeeds.
        /// </summary>
        public bool Update()
        {
            string sql_query_update_config_settings = "UPDATE [config_settings] SET ";
            SqlParameter tmp_sql_add_param;

            ArrayList sql_add_params = new ArrayList();

            string sql_add_parameters;
            string sql_condition;

            try
            {
                sql_add_parameters = "";
                if (ctsett_id_changed)
                {
                    sql_add_parameters += "ctsett_id=N'" + df_ctsett_id.ToString() + "',";
                }
                if (ctsett_name_changed)
                {
                    // A null name becomes a literal SQL NULL, so no parameter is created;
                    // otherwise the value is passed through @ctsett_name.
                    if (df_ctsett_name == null)
                    {
                        sql_add_parameters += "ctsett_name=null,";
                    }
                    else
                    {
                        sql_add_parameters += "ctsett_name=@ctsett_name,";
                        tmp_sql_add_param = new SqlParameter("@ctsett_name", df_ctsett_name);
                        sql_add_params.Add(tmp_sql_add_param);
                    }
                }
                if (ctsett_value_changed)
                {
                    // A null numeric value is written as a literal null; otherwise it is written
                    // as N'...' text for SQL Server to convert.
                    if (df_ctsett_value == null)
                    {
                        sql_add_parameters += "ctsett_value=null,";
                    }
                    else
                    {
                        sql_add_parameters += "ctsett_value=N'" + df_ctsett_value.ToString() + "',";
                    }
                }
                if (ctsett_description_changed)
                {
                    if (df_ctsett_description == null)
                    {
                        sql_add_parameters += "ctsett_description=null,";
                    }
                    else
                    {
                        sql_add_parameters += "ctsett_description=@ctsett_description,";
                        tmp_sql_add_param = new SqlParameter("@ctsett_description", df_ctsett_description);
                        sql_add_params.Add(tmp_sql_add_param);
                    }
                }
                if (ctsett_status_changed)
                {
                    if (df_ctsett_status == null)
                    {
                        sql_add_parameters += "ctsett_status=null,";
                    }
                    else
                    {
                        sql_add_parameters += "ctsett_status=N'" + df_ctsett_status.ToString() + "',";
                    }
                }
                // No flagged column means no UPDATE is issued, and true is returned with oldData
                // and the flags untouched.
                if (sql_add_parameters == "")
                    return true;
                sql_query_update_config_settings += sql_add_parameters;
                // Every SET fragment ends with a comma and the check above ensures at least one
                // exists, so this trims exactly the last comma: "SET ctsett_status=N'2'," becomes
                // "SET ctsett_status=N'2'".
                if (sql_query_update_config_settings[sql_query_update_config_settings.Length - 1] == ',')
                    sql_query_update_config_settings = sql_query_update_config_settings.Substring(0, sql_query_update_config_settings.Length - 1);

                // With only status changed, the finished statement reads UPDATE [config_settings]
                // SET ctsett_status=N'2' WHERE ctsett_id='7'.
                sql_condition = " WHERE ";
                sql_condition += "ctsett_id='" + df_ctsett_id.ToString() + "' AND ";
                sql_condition = sql_condition.Substring(0, sql_condition.Length - 5);
                sql_query_update_config_settings += sql_condition;

                // When every flagged text column was null, the statement has no placeholders, so
                // the overload without parameters is used.
                if (sql_add_params.Count == 0)
                {
                    if (!sqlEngine.NonQueryCommand(sql_query_update_config_settings))
                        throw new Exception("Error in Update function");
                }

                else
                    if (!sqlEngine.NonQueryCommand(sql_query_update_config_settings, sql_add_params))
                    throw new Exception("Error in Update function");

                // The snapshot and flags are updated only after a successful execute; a thrown
                // error skips them.
                this.oldData.ctsett_id = this.ctsett_id;
                this.oldData.ctsett_name = this.ctsett_name;
                this.oldData.ctsett_value = this.ctsett_value;
                this.oldData.ctsett_description = this.ctsett_description;
                this.oldData.ctsett_status = this.ctsett_status;

                this.ResetChangesFlags();

                // Uses the same double gate and the same overload choice as Add.
                if (ClsFenmevik.replicationActive)
                    if (replicationActive)
                        if (sql_add_params.Count == 0)
                            Replicate(sql_query_update_config_settings);
                        else
                            Replicate(sql_query_update_config_settings, sql_add_params);
                return true;
            }
            catch (Exception e)
            {
                if (debugMode)
                    MessageBox.Show(e.Message);
                if (debugExceptionsMode)
                    throw e;
            }
            return false;
        }
        /// <summary>
        /// Queues the same UPDATE as Update into the caller's lists instead of executing it.
        /// </summary>
        public bool UpdateSqlCommands(ref ArrayList transactions, ref ArrayList parameters)
        {
            string sql_query_update_config_settings = "UPDATE [config_settings] SET ";
            SqlParameter tmp_sql_add_param;

            ArrayList sql_add_params = new ArrayList();

            string sql_add_parameters;
            string sql_condition;

            try
            {
                sql_add_parameters = "";
                if (ctsett_id_changed)
                {
                    sql_add_parameters += "ctsett_id=N'" + df_ctsett_id.ToString() + "',";
                }
                if (ctsett_name_changed)
                {
                    if (df_ctsett_name == null)
                    {
                        sql_add_parameters += "ctsett_name=null,";
                    }
                    else
                    {
                        sql_add_parameters += "ctsett_name=@ctsett_name,";
                        tmp_sql_add_param = new SqlParameter("@ctsett_name", df_ctsett_name);
                        sql_add_params.Add(tmp_sql_add_param);
                    }
                }
                if (ctsett_value_changed)
                {
                    if (df_ctsett_value == null)
                    {
                        sql_add_parameters += "ctsett_value=null,";
                    }
                    else
                    {
                        sql_add_parameters += "ctsett_value=N'" + df_ctsett_value.ToString() + "',";
                    }
                }
                if (ctsett_description_changed)
                {
                    if (df_ctsett_description == null)
                    {
                        sql_add_parameters += "ctsett_description=null,";
                    }
                    else
                    {
                        sql_add_parameters += "ctsett_description=@ctsett_description,";
                        tmp_sql_add_param = new SqlParameter("@ctsett_description", df_ctsett_description);
                        sql_add_params.Add(tmp_sql_add_param);
                    }
                }
                if (ctsett_status_changed)
                {
                    if (df_ctsett_status == null)
                    {
                        sql_add_parameters += "ctsett_status=null,";
                    }
                    else
                    {
                        sql_add_parameters += "ctsett_status=N'" + df_ctsett_status.ToString() + "',";
                    }
                }
                if (sql_add_parameters == "")
                    return true;
                sql_query_update_config_settings += sql_add_parameters;
                if (sql_query_update_config_settings[sql_query_update_config_settings.Length - 1] == ',')
                    sql_query_update_config_settings = sql_query_update_config_settings.Substring(0, sql_query_update_config_settings.Length - 1);

                sql_condition = " WHERE ";
                sql_condition += "ctsett_id='" + df_ctsett_id.ToString() + "' AND ";
                sql_condition = sql_condition.Substring(0, sql_condition.Length - 5);
                sql_query_update_config_settings += sql_condition;

                // The statement and its parameter list are appended as a pair, keeping the two
                // lists aligned by index.
                transactions.Add(sql_query_update_config_settings);
                parameters.Add(sql_add_params);

                // As in AddSqlCommands, the object is marked as saved when the statement is
                // queued, before it runs.
                this.oldData.ctsett_id = this.ctsett_id;
                this.oldData.ctsett_name = this.ctsett_name;
                this.oldData.ctsett_value = this.ctsett_value;
                this.oldData.ctsett_description = this.ctsett_description;
                this.oldData.ctsett_status = this.ctsett_status;

                this.ResetChangesFlags();

                if (ClsFenmevik.replicationActive)
                    if (replicationActive)
                        if (sql_add_params.Count == 0)
                            ReplicateSqlCommands(sql_query_update_config_settings, ref transactions, ref parameters);
                        else
                            ReplicateSqlCommands(sql_query_update_config_settings, sql_add_params, ref transactions, ref parameters);
                return true;
            }
            catch (Exception e)
            {
                if (debugMode)
                    MessageBox.Show(e.Message);
                if (debugExceptionsMode)
                    throw e;
            }
            return false;
        }

    }
        


    [System.Serializable]
    public partial class ClsContactUs
    {
        /// <summary>
        /// These fields have no access modifier, so they are private and reachable only from
        /// ClsContactUs's own partial declarations.
        /// </summary>
        long df_cu_id;
        long df_cu_w_user_id;
        string df_cu_name;
        string df_cu_email;
        string df_cu_phone;
        string df_cu_message;
        /// <summary>
        /// A DateTime field cannot be null; until it is assigned it holds DateTime.MinValue.
        /// </summary>
        DateTime df_cu_date;
    }
}
