/*
 * Maps two tables whose rows each pair two long keys onto objects, and reads and writes those rows
 * through SQL text built by hand. Each instance keeps three things: the current key values, a copy
 * of the keys as last loaded or saved (oldData), and a changed flag for each column that decides
 * which columns an INSERT or UPDATE names. Read methods fill an instance from a SqlDataReader,
 * store the loaded keys in oldData and then clear the flags, so a freshly read record has no
 * pending changes. Write methods either run the command at once through sqlEngine or append it,
 * with a matching parameter list, to the caller's transactions and parameters lists, and pass it
 * on for replication when both replication flags are on. Most methods catch errors and return
 * false instead, showing a message box when debugMode is set and rethrowing when
 * debugExceptionsMode is set.
 */
using System;
using System.Collections;
using System.Data;
using System.Data.SqlClient;
using System.Data.OleDb;
using System.Runtime.Serialization.Formatters.Binary;
using System.Windows.Forms;
using System.IO;
using System.Xml.Serialization;
using System.Media;
using GenericDBEngine;
using System.Management;
using static ClsFenmevik.ClsTemp_Search_word_Item_Type;

using DataTable = System.Data.DataTable;

    public static partial class ClsFenmevik
    {

        public partial class ClsTemp_Search_word_excel_products
        {
            /// <summary>
            /// Checked together with ClsFenmevik.replicationActive in UpdateSqlCommands. A queued
            /// update is handed on for replication only when both flags are true, so setting this
            /// one false stops this class's updates from replicating and leaves the outer flag
            /// alone.
            /// </summary>
            static public bool replicationActive = true;
            /// <summary>
            /// Holds the key values as they were last loaded or queued. UpdateSqlCommands builds
            /// its WHERE clause from these, so an update still finds the stored row after its key
            /// columns have been edited in memory.
            /// </summary>
            [Serializable]
            private class OldData
            {
                public long tse_sw_id = 0;
                public long tse_ep_id = 0;
            }

            /// <summary>
            /// Queues an UPDATE but does not run it. The SET list covers only the columns whose
            /// changed flag is set. The SQL goes into transactions, and an empty parameter list
            /// goes into parameters at the same index, so the two lists stay aligned for whoever
            /// runs them. Returns true with nothing queued when no flag is set, and false on an
            /// error unless debugExceptionsMode rethrows.
            /// </summary>
            public bool UpdateSqlCommands(ref ArrayList transactions, ref ArrayList parameters)
            {
                string sqlCommandString = "UPDATE [temp_Search_word_excel_products] SET ";
                // Nothing is added to this list in this method. It is still placed in parameters
                // so that each queued command has a parameter list, and its Count chooses the
                // replication overload below.
                ArrayList tempArrayList = new ArrayList();



                try
                {
                    string updateString = "";
                    // Each changed column adds name=N'value', to the SET list, so only edited
                    // columns are written. For example, with only tse_ep_id changed to 12, the
                    // text becomes tse_ep_id=N'12', with a trailing comma.
                    if (tse_sw_id_changed)
                        updateString += "tse_sw_id=N'" + df_tse_sw_id.ToString() + "',";
                    if (tse_ep_id_changed)
                        updateString += "tse_ep_id=N'" + df_tse_ep_id.ToString() + "',";
                    // Nothing has changed, so both lists are left untouched and success is
                    // reported. Callers can therefore queue every record without checking its
                    // flags first.
                    if (updateString == "")
                        return true;
                    sqlCommandString += updateString;
                    // Drops the single trailing comma left by the last SET item.
                    if (sqlCommandString[sqlCommandString.Length - 1] == ',')
                        sqlCommandString = sqlCommandString.Substring(0, sqlCommandString.Length - 1);
                    string condstr = " WHERE ";
                    // Addresses the row by the keys in oldData, not by the edited values. Each
                    // clause ends with " AND ", and two lines below those five characters are cut
                    // off the last clause. With old keys 3 and 4, the result is WHERE
                    // tse_sw_id='3' AND tse_ep_id='4'.
                    condstr += "tse_sw_id='" + oldData.tse_sw_id.ToString() + "' AND ";
                    condstr += "tse_ep_id='" + oldData.tse_ep_id.ToString() + "' AND ";
                    condstr = condstr.Substring(0, condstr.Length - 5);
                    sqlCommandString += condstr;
                    // Adds the command and its parameter list as a pair, because whatever runs
                    // these lists depends on both having the same count and order.
                    transactions.Add(sqlCommandString);
                    parameters.Add(tempArrayList);
                    // Moves oldData to the new keys, so a later UpdateSqlCommands on this object
                    // targets the row as it will be after this command runs. The flags are then
                    // cleared so the same change is not queued twice.
                    oldData.tse_sw_id = tse_sw_id;
                    oldData.tse_ep_id = tse_ep_id;
                    ResetChangesFlags();
                    // Replicates only when both the outer and this class's replicationActive flags
                    // are true. The else pairs with the innermost if, which chooses a
                    // ReplicateSqlCommands overload by whether any parameters were collected.
                    // tempArrayList is never filled here, so the overload without a parameter list
                    // is the one called.
                    if (ClsFenmevik.replicationActive) if (replicationActive) if (tempArrayList.Count == 0)
                                ClsFenmevik.ReplicateSqlCommands(sqlCommandString, ref transactions, ref parameters);
                            else
                                ClsFenmevik.ReplicateSqlCommands(sqlCommandString, tempArrayList, ref transactions, ref parameters);
                    return true;

                }
                catch (Exception ex)
                {
                    // Failure handling repeated across the methods: show the message in debugMode,
                    // rethrow in debugExceptionsMode, and otherwise report false. A command
                    // already added to the lists before the error stays there.
                    if (debugMode)
                        MessageBox.Show(ex.Message);
                    if (debugExceptionsMode)
                        throw ex;
                    return false;
                }
            }


            /// <summary>
            /// Each property returns its own column name as text, for building the condition
            /// strings that the Get methods accept.
            /// </summary>
            public static class Column_Names
            {

                public static string tse_sw_id
                {
                    get { return "tse_sw_id"; }
                }
                public static string tse_ep_id
                {
                    get { return "tse_ep_id"; }
                }
            }

            public static class Functions
            {

                /// <summary>
                /// Appends condition unchanged after WHERE, so it must be a complete SQL condition
                /// and may end with an ORDER BY; only the first returned row is loaded. Returns
                /// true with a null record when no row matches, and false with a null record on an
                /// error, so callers must test both the result and the record.
                /// </summary>
                public static bool GetRecord(string condition, out ClsTemp_Search_word_excel_products temp_Search_word_excel_products)
                {
                    temp_Search_word_excel_products = new ClsTemp_Search_word_excel_products();
                    String sqlQueryString = "SELECT * FROM [temp_Search_word_excel_products]";

                    sqlQueryString += " WHERE " + condition;
                    SqlEngine sqlEngine;
                    SqlDataReader dr;
                    try
                    {

                        // Opens its own SqlEngine from ClsFenmevik.connectionString instead of
                        // using the sqlEngine that GetRecords and GetAll use.
                        sqlEngine = new SqlEngine(ClsFenmevik.connectionString);

                        if (!sqlEngine.ReadData(sqlQueryString, out dr))
                            throw new Exception("Error in Get function");
                        if (dr.Read())
                        {

                            // A NULL column becomes 0. Other values are converted through their
                            // text form by Convert.ToInt64, so a value that is not a whole number
                            // within long range throws and ends in the catch below.
                            if (!Convert.IsDBNull(dr["tse_sw_id"]))
                                temp_Search_word_excel_products.tse_sw_id = Convert.ToInt64(dr["tse_sw_id"].ToString());
                            else
                                temp_Search_word_excel_products.tse_sw_id = 0;
                            // Records the loaded key as the address of the row for a later
                            // UpdateSqlCommands.
                            temp_Search_word_excel_products.oldData.tse_sw_id = temp_Search_word_excel_products.tse_sw_id;

                            if (!Convert.IsDBNull(dr["tse_ep_id"]))
                                temp_Search_word_excel_products.tse_ep_id = Convert.ToInt64(dr["tse_ep_id"].ToString());
                            else
                                temp_Search_word_excel_products.tse_ep_id = 0;
                            temp_Search_word_excel_products.oldData.tse_ep_id = temp_Search_word_excel_products.tse_ep_id;

                            // Clears the changed flags after every column is set, so a record just
                            // read has no pending changes and UpdateSqlCommands on it queues
                            // nothing until a field is edited.
                            temp_Search_word_excel_products.ResetChangesFlags();

                        }
                        else
                            temp_Search_word_excel_products = null;

                        dr.Close();




                        return true;
                    }
                    catch (Exception ex)
                    {
                        if (debugMode)
                            MessageBox.Show(ex.Message);
                        if (debugExceptionsMode)
                            throw ex;
                        temp_Search_word_excel_products = null;
                        return false;
                    }

                }
                /// <summary>
                /// Loads every row matching condition into a new object of its own, in reader
                /// order. An empty result gives an empty list and true. On an error the out list
                /// keeps the rows added before it and the method returns false.
                /// </summary>
                public static bool GetRecords(string condition, out ArrayList temp_Search_word_excel_productsRecords)
                {
                    temp_Search_word_excel_productsRecords = new ArrayList();
                    ClsTemp_Search_word_excel_products temp_Search_word_excel_products;
                    String sqlQueryString = "SELECT * FROM [temp_Search_word_excel_products]";

                    sqlQueryString += " WHERE " + condition;
                    SqlDataReader dr;
                    try
                    {
                        // Uses the sqlEngine reachable from the enclosing scope rather than
                        // opening a new one as GetRecord does.
                        if (!sqlEngine.ReadData(sqlQueryString, out dr))
                            throw new Exception("Error in Get function");

                        while (dr.Read())
                        {

                            // A fresh object is created for each row, so the list never holds two
                            // references to the same instance.
                            temp_Search_word_excel_products = new ClsTemp_Search_word_excel_products();

                            if (!Convert.IsDBNull(dr["tse_sw_id"]))
                                temp_Search_word_excel_products.tse_sw_id = Convert.ToInt64(dr["tse_sw_id"].ToString());
                            else
                                temp_Search_word_excel_products.tse_sw_id = 0;
                            temp_Search_word_excel_products.oldData.tse_sw_id = temp_Search_word_excel_products.tse_sw_id;

                            if (!Convert.IsDBNull(dr["tse_ep_id"]))
                                temp_Search_word_excel_products.tse_ep_id = Convert.ToInt64(dr["tse_ep_id"].ToString());
                            else
                                temp_Search_word_excel_products.tse_ep_id = 0;
                            temp_Search_word_excel_products.oldData.tse_ep_id = temp_Search_word_excel_products.tse_ep_id;

                            temp_Search_word_excel_products.ResetChangesFlags();

                            temp_Search_word_excel_productsRecords.Add(temp_Search_word_excel_products);
                        }

                        dr.Close();


                        return true ;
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
                /// Runs the same loop as GetRecords with no WHERE clause, loading the whole table.
                /// An empty table gives an empty list and true.
                /// </summary>
                public static bool GetAll(out ArrayList temp_Search_word_excel_productsRecords)
                {
                    temp_Search_word_excel_productsRecords = new ArrayList();
                    ClsTemp_Search_word_excel_products temp_Search_word_excel_products;
                    String sqlQueryString = "SELECT * FROM [temp_Search_word_excel_products]";

                    SqlDataReader dr;
                    try
                    {
                        if (!sqlEngine.ReadData(sqlQueryString, out dr))
                            throw new Exception("Error in Get function");

                        while (dr.Read())
                        {

                            temp_Search_word_excel_products = new ClsTemp_Search_word_excel_products();

                            if (!Convert.IsDBNull(dr["tse_sw_id"]))
                                temp_Search_word_excel_products.tse_sw_id = Convert.ToInt64(dr["tse_sw_id"].ToString());
                            else
                                temp_Search_word_excel_products.tse_sw_id = 0;
                            temp_Search_word_excel_products.oldData.tse_sw_id = temp_Search_word_excel_products.tse_sw_id;

                            if (!Convert.IsDBNull(dr["tse_ep_id"]))
                                temp_Search_word_excel_products.tse_ep_id = Convert.ToInt64(dr["tse_ep_id"].ToString());
                            else
                                temp_Search_word_excel_products.tse_ep_id = 0;
                            temp_Search_word_excel_products.oldData.tse_ep_id = temp_Search_word_excel_products.tse_ep_id;

                            temp_Search_word_excel_products.ResetChangesFlags();

                            temp_Search_word_excel_productsRecords.Add(temp_Search_word_excel_products);
                        }

                        dr.Close();


                        if (temp_Search_word_excel_productsRecords.Count == 0)
                            temp_Search_word_excel_products = null;

                        return true ;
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

        #region New classes for Fenmevik 2019 database
        /// <summary>
        /// This class contains info about the temp_Search_word_Item_Type table
        /// </summary>
        [Serializable]
        public partial class ClsTemp_Search_word_Item_Type
        {
            #region Private class members
            /// <summary>
            /// Backing values for the two key columns. new long() is 0, so a default-constructed
            /// object has both keys at 0.
            /// </summary>
            long df_tsi_sw_id = new long();
            long df_tsi_type_id = new long();
            #endregion  //Private class members
            #region Public class members


            /// <summary>
            /// Setting the key also copies it into oldData and marks the column changed, so the
            /// column is named in the next Add or AddSqlCommands.
            /// </summary>
            public long tsi_sw_id
            {
                get
                {
                    return df_tsi_sw_id;
                }
                set
                {
                    df_tsi_sw_id = value;
                    oldData.tsi_sw_id = value;
                    tsi_sw_id_changed = true;
                }
            }

            /// <summary>
            /// Follows the same pattern as tsi_sw_id: the value, the oldData copy and the changed
            /// flag are set together.
            /// </summary>
            public long tsi_type_id
            {
                get
                {
                    return df_tsi_type_id;
                }
                set
                {
                    df_tsi_type_id = value;
                    oldData.tsi_type_id = value;
                    tsi_type_id_changed = true;
                }
            }

            #endregion  //Public class members
            #region Public class members affecting the performance of the database operations
            /// <summary>
            /// A default SELECT for the table, readable and replaceable through BasicQueryString.
            /// </summary>
            private string basicQueryString = "SELECT * FROM [temp_Search_word_Item_Type]";
            /// <summary>
            /// SQL strings, one for each dependency check, that DependanciesExist passes to
            /// sqlEngine.DataExists in list order.
            /// </summary>
            public ArrayList relationshipChecks = new ArrayList();
            #endregion  //Public class members affecting the performance of the database operations
            #region Change flags
            /// <summary>
            /// Set by the property setters and cleared by ResetChangesFlags. Add and AddSqlCommands
            /// include a column in the INSERT only while its flag is true.
            /// </summary>
            public bool tsi_sw_id_changed = false;
            public bool tsi_type_id_changed = false;
            #endregion  //Change flags
            #region Class Constructors
            /// <summary>
            /// Default class constructor
            /// </summary>
            public ClsTemp_Search_word_Item_Type()
            {
            }
            /// <summary>
            /// Assigns through the properties, so both changed flags end up true and a following
            /// Add inserts both columns. For example, new ClsTemp_Search_word_Item_Type(3, 9).Add()
            /// runs INSERT INTO [temp_Search_word_Item_Type] (tsi_sw_id,tsi_type_id) VALUES
            /// (N'3',N'9').
            /// </summary>
            public ClsTemp_Search_word_Item_Type(long tsi_sw_id, long tsi_type_id)
            {
                this.tsi_sw_id = tsi_sw_id;
                this.tsi_type_id = tsi_type_id;
            }

            #endregion  //Class Constructors
            #region Privates
            /// <summary>
            /// Key values as last loaded or saved, kept for each instance and refreshed by the
            /// property setters, the Get methods and the Add methods.
            /// </summary>
            private OldData oldData = new OldData();
            #endregion
            #region Main class functions
            #region Dependent tables checking
            /// <summary>
            /// The return value says whether the checks ran; the out value says whether a
            /// dependency was found. The loop stops at the first query that finds data, with the
            /// out value true. With an empty relationshipChecks the loop never runs, and the out
            /// value keeps its starting value of true.
            /// </summary>
            public bool DependanciesExist(out bool dependancyExists)
            {
                dependancyExists = true;
                try
                {
                    foreach (string i in relationshipChecks)
                    {
                        // A failed check returns false at once, and the out value then holds
                        // whatever DataExists set.
                        if (!sqlEngine.DataExists(i, out dependancyExists))
                            return false;
                        if (dependancyExists)
                            return true ;
                    }

                    return true ;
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
            #endregion  //Dependent tables checking
            #region General functions
            /// <summary>
            /// Returns the table name, not any field values.
            /// </summary>
            public override string ToString()
            {
                return "temp_Search_word_Item_Type";
            }
            public string BasicQueryString
            {
                get
                {
                    return basicQueryString;
                }
                set
                {
                    basicQueryString = value;
                }
            }
            /// <summary>
            /// Clears both flags without touching the values or oldData. The read and write methods
            /// call it after loading or saving so that the object counts as unchanged.
            /// </summary>
            public void ResetChangesFlags()
            {
                tsi_sw_id_changed = false;
                tsi_type_id_changed = false;
            }
            /// <summary>
            /// Reads one row from a reader the caller has already opened, and leaves that reader
            /// open for the caller to close. GetFirst and GetLast use it to take the first row of a
            /// sorted query. If there is no further row, the record is null and the result is true.
            /// </summary>
            public bool GetRecord(SqlDataReader dr, out ClsTemp_Search_word_Item_Type temp_Search_word_Item_Type)
            {
                temp_Search_word_Item_Type = new ClsTemp_Search_word_Item_Type();
                try
                {
                    if (dr.Read())
                    {

                        // Assigning through the property sets the changed flag and oldData. The
                        // oldData copy and ResetChangesFlags that follow leave the object holding
                        // the row and marked as unchanged.
                        if (!Convert.IsDBNull(dr["tsi_sw_id"]))
                            temp_Search_word_Item_Type.tsi_sw_id = Convert.ToInt64(dr["tsi_sw_id"].ToString());
                        else
                            temp_Search_word_Item_Type.tsi_sw_id = 0;
                        temp_Search_word_Item_Type.oldData.tsi_sw_id = temp_Search_word_Item_Type.tsi_sw_id;

                        if (!Convert.IsDBNull(dr["tsi_type_id"]))
                            temp_Search_word_Item_Type.tsi_type_id = Convert.ToInt64(dr["tsi_type_id"].ToString());
                        else
                            temp_Search_word_Item_Type.tsi_type_id = 0;
                        temp_Search_word_Item_Type.oldData.tsi_type_id = temp_Search_word_Item_Type.tsi_type_id;

                        temp_Search_word_Item_Type.ResetChangesFlags();

                    }
                    else
                        temp_Search_word_Item_Type = null;

                    return true;
                }
                catch (Exception ex)
                {
                    if (debugMode)
                        MessageBox.Show(ex.Message);
                    if (debugExceptionsMode)
                        throw ex;
                    temp_Search_word_Item_Type = null;
                    return false;
                }
            }
            /// <summary>
            /// Read class info from database
            /// </summary>
            /// <param name="condition">The SQL condition string used to read the class info</param>
            /// <param name="temp_Search_word_Item_Type">The temp_Search_word_Item_Type class object that will be filled with the record info</param>
            public bool GetRecord(string condition, out ClsTemp_Search_word_Item_Type temp_Search_word_Item_Type)
            {
                // Follows the same steps as Functions.GetRecord in the other class: condition
                // after WHERE, first row only, and a null record with true when nothing matches.
                // The instance it is called on is not changed; the result is a new object.
                String sqlQueryString = "SELECT * FROM [temp_Search_word_Item_Type]";


                sqlQueryString += " WHERE " + condition;
                temp_Search_word_Item_Type = new ClsTemp_Search_word_Item_Type();
                SqlEngine sqlEngine;
                SqlDataReader dr;
                try
                {
                    // Each call opens its own SqlEngine from ClsFenmevik.connectionString.
                    sqlEngine = new SqlEngine(ClsFenmevik.connectionString);
                    if (!sqlEngine.ReadData(sqlQueryString, out dr))
                        throw new Exception("Error in Get function");

                    if (dr.Read())
                    {

                        if (!Convert.IsDBNull(dr["tsi_sw_id"]))
                            temp_Search_word_Item_Type.tsi_sw_id = Convert.ToInt64(dr["tsi_sw_id"].ToString());
                        else
                            temp_Search_word_Item_Type.tsi_sw_id = 0;
                        temp_Search_word_Item_Type.oldData.tsi_sw_id = temp_Search_word_Item_Type.tsi_sw_id;

                        if (!Convert.IsDBNull(dr["tsi_type_id"]))
                            temp_Search_word_Item_Type.tsi_type_id = Convert.ToInt64(dr["tsi_type_id"].ToString());
                        else
                            temp_Search_word_Item_Type.tsi_type_id = 0;
                        temp_Search_word_Item_Type.oldData.tsi_type_id = temp_Search_word_Item_Type.tsi_type_id;

                        temp_Search_word_Item_Type.ResetChangesFlags();

                    }
                    else
                        temp_Search_word_Item_Type = null;

                    dr.Close();

                    return true;
                }
                catch (Exception ex)
                {
                    if (debugMode)
                        MessageBox.Show(ex.Message);
                    if (debugExceptionsMode)
                        throw ex;
                    temp_Search_word_Item_Type = null;
                    return false;
                }
            }
            /// <summary>
            /// Read class info from database using the class key fields
            /// </summary>
            public bool GetRecord()
            {
                // Reloads this instance from the row whose keys equal its current tsi_sw_id and
                // tsi_type_id. Unlike the other overloads, a missing row counts as an error: the
                // reader is closed, "Record not found" is thrown, and the inner catch turns it
                // into false.
                try
                {
                    // Builds the WHERE clause by ending each clause with " AND " and then cutting
                    // the last five characters. With keys 3 and 9 this gives WHERE tsi_sw_id='3'
                    // AND tsi_type_id='9'.
                    string condstr = " WHERE ";
                    condstr += "tsi_sw_id='" + df_tsi_sw_id.ToString() + "' AND ";
                    condstr += "tsi_type_id='" + df_tsi_type_id.ToString() + "' AND ";
                    condstr = condstr.Substring(0, condstr.Length - 5);

                    String sqlQueryString = "SELECT * FROM [temp_Search_word_Item_Type]" + condstr;
                    // The inner try covers the query. The outer one covers only the building of
                    // the condition text, and both apply the same debug handling.
                    try
                    {
                        SqlEngine sqlEngine = new SqlEngine(ClsFenmevik.connectionString);
                        SqlDataReader dr;
                        if (!sqlEngine.ReadData(sqlQueryString, out dr))
                            throw new Exception("Error in Get function");


                        if (dr.Read())
                        {

                            // Writing through the properties marks the columns changed;
                            // ResetChangesFlags, called after both columns are set, clears that
                            // again.
                            if (!Convert.IsDBNull(dr["tsi_sw_id"]))
                                tsi_sw_id = Convert.ToInt64(dr["tsi_sw_id"].ToString());
                            else
                                tsi_sw_id = 0;
                            oldData.tsi_sw_id = tsi_sw_id;

                            if (!Convert.IsDBNull(dr["tsi_type_id"]))
                                tsi_type_id = Convert.ToInt64(dr["tsi_type_id"].ToString());
                            else
                                tsi_type_id = 0;
                            oldData.tsi_type_id = tsi_type_id;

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
                    catch (Exception ex)
                    {
                        if (debugMode)
                            MessageBox.Show(ex.Message);
                        if (debugExceptionsMode)
                            throw ex;
                        return false;
                    }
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
            /// Looks up the row for the current keys without changing this instance. The result
            /// starts as a copy built from those keys and is replaced by null when no row matches,
            /// while true is still returned.
            /// </summary>
            public bool GetRecord(out ClsTemp_Search_word_Item_Type temp_Search_word_Item_Type)
            {
                string condstr = " WHERE ";
                condstr += "tsi_sw_id='" + df_tsi_sw_id.ToString() + "' AND ";
                condstr += "tsi_type_id='" + df_tsi_type_id.ToString() + "' AND ";
                condstr = condstr.Substring(0, condstr.Length - 5);
                // Built through the two-key constructor, so its flags stay true until the row read
                // below calls ResetChangesFlags on it.
                temp_Search_word_Item_Type = new ClsTemp_Search_word_Item_Type(tsi_sw_id, tsi_type_id);
                String sqlQueryString = "SELECT * FROM [temp_Search_word_Item_Type]" + condstr;
                SqlEngine sqlEngine;
                SqlDataReader dr;
                try
                {
                    sqlEngine = new SqlEngine(ClsFenmevik.connectionString);
                    if (!sqlEngine.ReadData(sqlQueryString, out dr))
                        throw new Exception("Error in Get function");

                    if (dr.Read())
                    {

                        if (!Convert.IsDBNull(dr["tsi_sw_id"]))
                            temp_Search_word_Item_Type.tsi_sw_id = Convert.ToInt64(dr["tsi_sw_id"].ToString());
                        else
                            temp_Search_word_Item_Type.tsi_sw_id = 0;
                        temp_Search_word_Item_Type.oldData.tsi_sw_id = temp_Search_word_Item_Type.tsi_sw_id;

                        if (!Convert.IsDBNull(dr["tsi_type_id"]))
                            temp_Search_word_Item_Type.tsi_type_id = Convert.ToInt64(dr["tsi_type_id"].ToString());
                        else
                            temp_Search_word_Item_Type.tsi_type_id = 0;
                        temp_Search_word_Item_Type.oldData.tsi_type_id = temp_Search_word_Item_Type.tsi_type_id;

                        temp_Search_word_Item_Type.ResetChangesFlags();

                    }
                    else
                        temp_Search_word_Item_Type = null;

                    dr.Close();


                    return true;
                }
                catch (Exception ex)
                {
                    if (debugMode)
                        MessageBox.Show(ex.Message);
                    if (debugExceptionsMode)
                        throw ex;
                    temp_Search_word_Item_Type = null;
                    return false;
                }


            }
            /// <summary>
            /// Get a specific subset of the class records based on a sql condition
            /// </summary>
            /// <param name="condition">The sql condition imposed on the read operation</param>
            /// <param name="temp_Search_word_Item_TypeRecords">Contains a collection of ClsTemp_Search_word_Item_Type classes containing the table's info read from the database</param>
            public bool GetRecords(string condition, out ArrayList temp_Search_word_Item_TypeRecords)
            {
                // Loads each matching row into its own new object, appended in reader order. No
                // match gives an empty list and true. An error gives false, with the rows read so
                // far still in the list.
                temp_Search_word_Item_TypeRecords = new ArrayList();
                ClsTemp_Search_word_Item_Type temp_Search_word_Item_Type;
                String sqlQueryString = "SELECT * FROM [temp_Search_word_Item_Type]";


                sqlQueryString += " WHERE " + condition;
                SqlDataReader dr;
                try
                {
                    // Uses the shared sqlEngine, whereas the GetRecord overloads open a new
                    // SqlEngine on each call.
                    if (!sqlEngine.ReadData(sqlQueryString, out dr))
                        throw new Exception("Error in Get function");

                    while (dr.Read())
                    {

                        temp_Search_word_Item_Type = new ClsTemp_Search_word_Item_Type();

                        if (!Convert.IsDBNull(dr["tsi_sw_id"]))
                            temp_Search_word_Item_Type.tsi_sw_id = Convert.ToInt64(dr["tsi_sw_id"].ToString());
                        else
                            temp_Search_word_Item_Type.tsi_sw_id = 0;
                        temp_Search_word_Item_Type.oldData.tsi_sw_id = temp_Search_word_Item_Type.tsi_sw_id;

                        if (!Convert.IsDBNull(dr["tsi_type_id"]))
                            temp_Search_word_Item_Type.tsi_type_id = Convert.ToInt64(dr["tsi_type_id"].ToString());
                        else
                            temp_Search_word_Item_Type.tsi_type_id = 0;
                        temp_Search_word_Item_Type.oldData.tsi_type_id = temp_Search_word_Item_Type.tsi_type_id;

                        temp_Search_word_Item_Type.ResetChangesFlags();

                        temp_Search_word_Item_TypeRecords.Add(temp_Search_word_Item_Type);
                    }

                    dr.Close();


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
            /// Gets all the info in the class table from the database
            /// </summary>
            /// <param name="temp_Search_word_Item_TypeRecords">Contains a collection of ClsTemp_Search_word_Item_Type classes containing the table's info read from the database</param>
            public bool GetAll(out ArrayList temp_Search_word_Item_TypeRecords)
            {
                // Reads the whole table with no WHERE or ORDER BY, so the list order is whatever
                // the server returns.
                temp_Search_word_Item_TypeRecords = new ArrayList();
                ClsTemp_Search_word_Item_Type temp_Search_word_Item_Type;
                String sqlQueryString = "SELECT * FROM [temp_Search_word_Item_Type]";

                SqlDataReader dr;
                try
                {
                    if (!sqlEngine.ReadData(sqlQueryString, out dr))
                        throw new Exception("Error in Get function");

                    while (dr.Read())
                    {

                        temp_Search_word_Item_Type = new ClsTemp_Search_word_Item_Type();

                        if (!Convert.IsDBNull(dr["tsi_sw_id"]))
                            temp_Search_word_Item_Type.tsi_sw_id = Convert.ToInt64(dr["tsi_sw_id"].ToString());
                        else
                            temp_Search_word_Item_Type.tsi_sw_id = 0;
                        temp_Search_word_Item_Type.oldData.tsi_sw_id = temp_Search_word_Item_Type.tsi_sw_id;

                        if (!Convert.IsDBNull(dr["tsi_type_id"]))
                            temp_Search_word_Item_Type.tsi_type_id = Convert.ToInt64(dr["tsi_type_id"].ToString());
                        else
                            temp_Search_word_Item_Type.tsi_type_id = 0;
                        temp_Search_word_Item_Type.oldData.tsi_type_id = temp_Search_word_Item_Type.tsi_type_id;

                        temp_Search_word_Item_Type.ResetChangesFlags();

                        temp_Search_word_Item_TypeRecords.Add(temp_Search_word_Item_Type);
                    }

                    dr.Close();


                    if (temp_Search_word_Item_TypeRecords.Count == 0)
                        temp_Search_word_Item_Type = null;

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
            /// Gets the info of the subsequent record that has the field defined as ColName greater than the function parameter cmpValue
            /// </summary>
            /// <param name="colName">The field name to be used for comparison</param>
            /// <param name="cmpValue">The value for comparison</param>
            /// <param name="nextRecord">A ClsTemp_Search_word_Item_Type class object containing the next record's info</param>
            public bool GetNext(string colName, string cmpValue, out ClsTemp_Search_word_Item_Type nextRecord)
            {
                // Builds the condition colName>'cmpValue' ORDER BY colName and lets
                // GetRecord(string) take the first row, which is the row with the smallest colName
                // above cmpValue. For example, colName tsi_type_id with cmpValue 5 gives WHERE
                // tsi_type_id>'5' ORDER BY tsi_type_id. If no such row exists, the record is null
                // and the result is true.
                return GetRecord(colName + ">'" + cmpValue + "' ORDER BY " + colName, out nextRecord);
            }

            /// <summary>
            /// Gets the info of the subsequent record that has the field defined as ColName greater than the function parameter cmpValue, having also as a prerequisite a sql condition
            /// </summary>
            /// <param name="colName">The field name to be used for comparison</param>
            /// <param name="cmpValue">The value for comparison</param>
            /// <param name="sqlCondition">The sql condition imposed on the search</param>
            /// <param name="nextRecord">A ClsTemp_Search_word_Item_Type class object containing the next record's info</param>
            public bool GetNext(string colName, string cmpValue, string sqlCondition, out ClsTemp_Search_word_Item_Type nextRecord)
            {
                // sqlCondition is inserted after AND without brackets. Because AND binds tighter
                // than OR, a condition containing OR needs its own brackets to keep the comparison
                // applied to every row.
                return GetRecord(colName + ">'" + cmpValue + "' AND " + sqlCondition + " ORDER BY " + colName, out nextRecord);
            }

            /// <summary>
            /// Gets the info of the previous record that has the field defined as ColName lower than the function parameter cmpValue
            /// </summary>
            /// <param name="colName">The field name to be used for comparison</param>
            /// <param name="cmpValue">The value for comparison</param>
            /// <param name="prevRecord">A ClsTemp_Search_word_Item_Type class object containing the previous record's info</param>
            public bool GetPrevious(string colName, string cmpValue, out ClsTemp_Search_word_Item_Type prevRecord)
            {
                // Works like GetNext with < and DESC, so the first row returned has the largest
                // colName below cmpValue.
                return GetRecord(colName + "<'" + cmpValue + "' ORDER BY " + colName + " DESC", out prevRecord);
            }

            /// <summary>
            /// Gets the info of the previous record that has the field defined as ColName lower than the function parameter cmpValue, having also as a prerequisite a sql condition
            /// </summary>
            /// <param name="colName">The field name to be used for comparison</param>
            /// <param name="cmpValue">The value for comparison</param>
            /// <param name="sqlCondition">The sql condition imposed on the search</param>
            /// <param name="prevRecord">A ClsTemp_Search_word_Item_Type class object containing the previous record's info</param>
            public bool GetPrevious(string colName, string cmpValue, string sqlCondition, out ClsTemp_Search_word_Item_Type prevRecord)
            {
                // Joins sqlCondition with AND and no brackets, as the four-argument GetNext does.
                return GetRecord(colName + "<'" + cmpValue + "' AND " + sqlCondition + " ORDER BY " + colName + " DESC", out prevRecord);
            }

            /// <summary>
            /// Gets the first record (after ordering base on a specific column) in the database correcponding to the temp_Search_word_Item_Type class
            /// </summary>
            /// <param name="colName">The column to use as sorting parameter</param>
            /// <param name="firstRecord">A ClsTemp_Search_word_Item_Type class object containing the first record's info of the sorted list</param>
            public bool GetFirst(string colName, out ClsTemp_Search_word_Item_Type firstRecord)
            {
                // Opens a sorted reader through sqlEngine and hands it to
                // GetRecord(SqlDataReader), which loads the first row. Returns false when the
                // query cannot be opened, and otherwise true, with a null record on an empty
                // table. With no try here, the "Error in Get function" exception and any other
                // failure reach the caller.
                firstRecord = null;
                SqlDataReader dr;
                if (!sqlEngine.ReadData("SELECT * FROM [temp_Search_word_Item_Type] ORDER BY " + colName, out dr))
                    return false;
                if (!GetRecord(dr, out firstRecord))
                    throw new Exception("Error in Get function");
                dr.Close();
                return true;
            }

            /// <summary>
            /// Gets the first record (after ordering base on a specific column) in the database correcponding to the temp_Search_word_Item_Type class, having also a sql condition string that must be satisfied
            /// </summary>
            /// <param name="colName">The column to use as sorting parameter</param>
            /// <param name="sqlCondition">The sql condition imposed on the search</param>
            /// <param name="firstRecord">A ClsTemp_Search_word_Item_Type class object containing the first record's info of the sorted list</param>
            public bool GetFirst(string colName, string sqlCondition, out ClsTemp_Search_word_Item_Type firstRecord)
            {
                // Works as the two-argument GetFirst does, with sqlCondition placed after WHERE
                // and before the ORDER BY.
                firstRecord = null;
                SqlDataReader dr;
                if (!sqlEngine.ReadData("SELECT * FROM [temp_Search_word_Item_Type] WHERE " + sqlCondition + " ORDER BY " + colName, out dr))
                    return false;
                if (!GetRecord(dr, out firstRecord))
                    throw new Exception("Error in Get function");
                dr.Close();
                return true;
            }

            /// <summary>
            /// Gets the last record (after ordering base on a specific column) in the database correcponding to the temp_Search_word_Item_Type class
            /// </summary>
            /// <param name="colName">The column to use as sorting parameter</param>
            /// <param name="lastRecord">A ClsTemp_Search_word_Item_Type class object containing the last record's info of the sorted list</param>
            public bool GetLast(string colName, out ClsTemp_Search_word_Item_Type lastRecord)
            {
                // Sorts by colName descending and loads the first row, which is the row with the
                // largest value. An empty table gives a null record and true, and exceptions reach
                // the caller as in GetFirst.
                lastRecord = null;
                SqlDataReader dr;
                if (!sqlEngine.ReadData("SELECT * FROM [temp_Search_word_Item_Type] ORDER BY " + colName + " DESC", out dr))
                    return false;
                if (!GetRecord(dr, out lastRecord))
                    throw new Exception("Error in Get function");
                dr.Close();
                return true;
            }

            /// <summary>
            /// Gets the last record (after ordering base on a specific column) in the database correcponding to the temp_Search_word_Item_Type class, having also a sql condition string that must be satisfied
            /// </summary>
            /// <param name="colName">The column to use as sorting parameter</param>
            /// <param name="sqlCondition">The sql condition imposed on the search</param>
            /// <param name="lastRecord">A ClsTemp_Search_word_Item_Type class object containing the last record's info of the sorted list</param>
            public bool GetLast(string colName, string sqlCondition, out ClsTemp_Search_word_Item_Type lastRecord)
            {
                // Works as the two-argument GetLast does, with sqlCondition placed after WHERE and
                // before the descending ORDER BY.
                lastRecord = null;
                SqlDataReader dr;
                if (!sqlEngine.ReadData("SELECT * FROM [temp_Search_word_Item_Type] WHERE " + sqlCondition + " ORDER BY " + colName + " DESC", out dr))
                    return false;
                if (!GetRecord(dr, out lastRecord))
                    throw new Exception("Error in Get function");
                dr.Close();
                return true;
            }
            /// <summary>
            /// Adds the new record in to the table using the class object values
            /// </summary>
            public bool Add()
            {
                // Runs the INSERT at once through sqlEngine, naming only the columns whose changed
                // flag is set; with no flag set it does nothing and returns true. After a
                // successful insert it stores the keys in oldData, clears the flags and, when both
                // replication flags are on, passes the same SQL to Replicate. A failed insert
                // throws before any of that, so nothing is replicated.
                string sqlCommandString;
                string fieldString = "";
                string valuesString = "";
                ArrayList tempArrayList = new ArrayList();
                try
                {
                    if (tsi_sw_id_changed)
                    {
                        fieldString += "tsi_sw_id,";
                        // Values are written as N'...' literals built from the text of the long
                        // values.
                        valuesString += "N'" + tsi_sw_id.ToString() + "',";
                    }
                    if (tsi_type_id_changed)
                    {
                        fieldString += "tsi_type_id,";
                        valuesString += "N'" + tsi_type_id.ToString() + "',";
                    }
                    if (fieldString == "")
                        return true;

                    // Cuts the trailing comma from both lists. They always hold the same number of
                    // items, because each set flag adds one entry to each.
                    fieldString = fieldString.Substring(0, fieldString.Length - 1);
                    valuesString = valuesString.Substring(0, valuesString.Length - 1);
                    sqlCommandString = "INSERT INTO [temp_Search_word_Item_Type] (" + fieldString + ") VALUES (" + valuesString + ")";

                    // Nothing is added to tempArrayList in this method, so the first branch runs;
                    // the second branch would pass a parameter list to NonQueryCommand.
                    if (tempArrayList.Count == 0)
                    {
                        if (!sqlEngine.NonQueryCommand(sqlCommandString))
                            throw new Exception("Error in Add function, can not execute sql statement");
                    }
                    else
                    {
                        if (!sqlEngine.NonQueryCommand(sqlCommandString, tempArrayList))
                            throw new Exception("Error in Add function, can not execute sql statement");
                    }
                    oldData.tsi_sw_id = tsi_sw_id;
                    oldData.tsi_type_id = tsi_type_id;
                    ResetChangesFlags();
                    if (ClsFenmevik.replicationActive) if (replicationActive) if (tempArrayList.Count == 0)
                                Replicate(sqlCommandString);
                            else
                                Replicate(sqlCommandString, tempArrayList);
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
            /// Adds the new record in to the table using the class object values
            /// </summary>
            public bool AddSqlCommands(ref ArrayList transactions, ref ArrayList parameters)
            {
                // Builds the same INSERT as Add but appends it to transactions, with an empty
                // parameter list at the same index of parameters, for the caller to run later;
                // nothing reaches the database here. oldData and the flags are updated when the
                // command is queued, before it runs.
                string sqlCommandString;
                string fieldString = "";
                string valuesString = "";
                ArrayList tempArrayList = new ArrayList();
                try
                {
                    if (tsi_sw_id_changed)
                    {
                        fieldString += "tsi_sw_id,";
                        valuesString += "N'" + tsi_sw_id.ToString() + "',";
                    }
                    if (tsi_type_id_changed)
                    {
                        fieldString += "tsi_type_id,";
                        valuesString += "N'" + tsi_type_id.ToString() + "',";
                    }
                    if (fieldString == "")
                        return true;

                    fieldString = fieldString.Substring(0, fieldString.Length - 1);
                    valuesString = valuesString.Substring(0, valuesString.Length - 1);
                    sqlCommandString = "INSERT INTO [temp_Search_word_Item_Type] (" + fieldString + ") VALUES (" + valuesString + ")";

                    transactions.Add(sqlCommandString);
                    parameters.Add(tempArrayList);
                    oldData.tsi_sw_id = tsi_sw_id;
                    oldData.tsi_type_id = tsi_type_id;
                    ResetChangesFlags();
                    // The else pairs with the innermost if, as in Add, and both branches hand the
                    // caller's lists to ReplicateSqlCommands.
                    if (ClsFenmevik.replicationActive) if (replicationActive) if (tempArrayList.Count == 0)
                                ReplicateSqlCommands(sqlCommandString, ref transactions, ref parameters);
                            else
                                ReplicateSqlCommands(sqlCommandString, tempArrayList, ref transactions, ref parameters);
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
            /// Deletes the table row in the database that corresponds to the existing database class
            /// </summary>
            public bool Delete()
            {
                // Deletes by the current tsi_sw_id and tsi_type_id, not by oldData, so the keys
                // must hold the row's values when this runs. On success it clears the flags and,
                // when both replication flags are on, sends the same DELETE to Replicate. The
                // field values remain in the object.
                string sqlCommandString;
                // The literal ends in " AND " and the next line cuts those five characters off.
                // For keys 3 and 9 this leaves DELETE FROM [temp_Search_word_Item_Type] WHERE
                // tsi_sw_id='3' AND tsi_type_id='9'.
                sqlCommandString = "DELETE FROM [temp_Search_word_Item_Type] WHERE tsi_sw_id='" + tsi_sw_id.ToString() + "' AND tsi_type_id='" + tsi_type_id.ToString() + "' AND ";
                sqlCommandString = sqlCommandString.Substring(0, sqlCommandString.Length - 5);
                try
                {
                    if (!sqlEngine.NonQueryCommand(sqlCommandString))
                        throw new Exception("Error in Delete function");
                    ResetChangesFlags();
                    if (ClsFenmevik.replicationActive) if (replicationActive) Replicate(sqlCommandString);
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
            /// Deletes the table row in the database that corresponds to the existing database class
            /// </summary>
            public bool DeleteSqlCommands(ref ArrayList transactions, ref ArrayList parameters)
            {
                // Queues the same DELETE as Delete instead of running it, paired with a new empty
                // parameter list. Unlike Delete, it leaves the change flags as they are.
                string sqlCommandString;
                sqlCommandString = "DELETE FROM [temp_Search_word_Item_Type] WHERE tsi_sw_id='" + tsi_sw_id.ToString() + "' AND tsi_type_id='" + tsi_type_id.ToString() + "' AND ";
                sqlCommandString = sqlCommandString.Substring(0, sqlCommandString.Length - 5);
                try
                {
                    transactions.Add(sqlCommandString);
                    parameters.Add(new ArrayList());
                    // Replication is requested when the command is queued, through
                    // ReplicateSqlCommands with the caller's lists, and only when both replication
                    // flags are on.
                    if (ClsFenmevik.replicationActive) if (replicationActive) ReplicateSqlCommands(sqlCommandString, ref transactions, ref parameters);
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
            #endregion  //General functions
            #endregion  //Main class functions
        }
        #endregion  //New classes for Fenmevik 2019 database
    }
