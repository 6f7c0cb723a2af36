/*
 * Maps rows of the idregistery table to ClsIdregistery instances and writes pending instance
 * changes back using SQL text built by string concatenation. Read methods run a SELECT and copy
 * each column into the live field and the oldData snapshot, then clear the change flags. Write
 * methods build INSERT, UPDATE or DELETE from the flagged fields, then either run it through the
 * shared sqlEngine or append it to a caller's transaction lists. Most methods turn errors into a
 * false return, with a message box in debugMode and a rethrow in debugExceptionsMode.
 */
using System.Collections;
using System.Data.SqlClient;
using System;
using System.Windows.Forms;
using System.Data;
using System.Management;

namespace AlnoVex
{
    public static partial class ClsValdaren_db1
    {
        public partial class ClsIdregistery
        {
            /// <summary>
            /// Class Summary:
            /// This class deals with Table(idregistery)
            /// id: int not null (primary key)
            /// start_id: int null 
            /// end_id: int null 
            /// spare_start: int null 
            /// spare_end: int null 
            /// table_name: varchar(50) not null (primary key)
            /// branch_id: int not null (primary key)
            /// </summary>

            #region Get and Set
            public Boolean GetRecord(string condition, out ClsIdregistery idregistery)
            {
                // The caller's condition is pasted after WHERE as is, so it may also carry an
                // ORDER BY tail, which the GetNext and GetPrevious overloads rely on. Any quoting
                // inside it is the caller's responsibility.
                string sqlStatement = "SELECT * FROM [idregistery]";
                sqlStatement += " WHERE " + condition + "";
                // The instance is made before the query so it can be filled in place; it is set to
                // null again if no row comes back or anything throws.
                idregistery = new ClsIdregistery(); 
                try
                {
                    // Read data
                    GenericDBEngine.SqlEngine sqlEng = new GenericDBEngine.SqlEngine(ClsValdaren_db1.connectionString);
                    // This overload opens its own SqlEngine on connectionString for each call
                    // instead of using the shared ClsValdaren_db1.sqlEngine. A false from ReadData
                    // is turned into an exception so it ends in the common catch below.
                    if (!sqlEng.ReadData(sqlStatement, out SqlDataReader sqlDataRead))
                        throw new Exception("Error in Get function");
                    // Only the first row is read. When the condition matches several rows, the
                    // ORDER BY inside the condition, if any, decides which one is returned.
                    if (sqlDataRead.Read())
                    {
                        // get Fields Data 
                        if (!Convert.IsDBNull(sqlDataRead["id"]))
                            idregistery.id = Convert.ToInt64(sqlDataRead["id"].ToString())
                                ;
                        else idregistery.id = 0;
                        // oldData receives the same value as the live field, so straight after a
                        // read the snapshot and the fields agree. A NULL column reads as 0 and
                        // cannot be told apart from a stored 0.
                        idregistery.oldData.id = idregistery.id;
                        if (!Convert.IsDBNull(sqlDataRead["start_id"]))
                            idregistery.start_id = Convert.ToInt64(sqlDataRead["start_id"].ToString())
                                ;
                        else idregistery.start_id = 0;
                        idregistery.oldData.start_id = idregistery.start_id;
                        if (!Convert.IsDBNull(sqlDataRead["end_id"]))
                            idregistery.end_id = Convert.ToInt64(sqlDataRead["end_id"].ToString())
                                ;
                        else idregistery.end_id = 0;
                        idregistery.oldData.end_id = idregistery.end_id;
                        if (!Convert.IsDBNull(sqlDataRead["spare_start"]))
                            idregistery.spare_start = Convert.ToInt64(sqlDataRead["spare_start"].ToString())
                                ;
                        else idregistery.spare_start = 0;
                        idregistery.oldData.spare_start = idregistery.spare_start;
                        if (!Convert.IsDBNull(sqlDataRead["spare_end"]))
                            idregistery.spare_end = Convert.ToInt64(sqlDataRead["spare_end"].ToString())
                                ;
                        else idregistery.spare_end = 0;
                        idregistery.oldData.spare_end = idregistery.spare_end;
                        // table_name is the only text column, so a NULL maps to null rather than
                        // 0. Convert.ToString of the value's ToString just yields that string.
                        if (!Convert.IsDBNull(sqlDataRead["table_name"]))
                            idregistery.table_name = Convert.ToString(sqlDataRead["table_name"].ToString())
                                ;
                        else idregistery.table_name = null;
                        // Storing the read value in oldData keeps the snapshot equal to what is in
                        // the database for every column, table_name included.
                        idregistery.oldData.table_name = idregistery.table_name;
                        if (!Convert.IsDBNull(sqlDataRead["branch_id"]))
                            idregistery.branch_id = Convert.ToInt64(sqlDataRead["branch_id"].ToString())
                                ;
                        else idregistery.branch_id = 0;
                        idregistery.oldData.branch_id = idregistery.branch_id;
                        // reset Change Flags
                        idregistery.ResetChangesFlags();
                    }
                    else
                        idregistery = null; // no records returned
                    // The reader is closed only on this success path; the method returns before
                    // reaching the shared failure code below.
                    sqlDataRead.Close();
                    // True means the query ran, not that a row was found: with no match the out
                    // value is null and the result is still true, so callers must test both.
                    return true;
                }
                catch (Exception ex)
                {
                    // debugMode and debugExceptionsMode are independent; with both on, the message
                    // is shown and the exception is then rethrown to the caller.
                    if (ClsValdaren_db1.debugMode)
                        MessageBox.Show(ex.Message);
                    if (ClsValdaren_db1.debugExceptionsMode)
                        throw ex;
                }
                // Reached only after a swallowed exception, so false always comes with a null
                // instance.
                idregistery = null;
                return false;
            }
            /// <summary>
            /// Load the record that refers to the calling instance into the calling instance
            /// </summary>
            public Boolean GetRecord()
            {
                try
                {
                    // The key condition is built from the df_ fields of this instance. Each clause
                    // ends in " AND ", and the Substring below removes the last one.
                    string condition = " WHERE ";
                    condition = condition + "id='" + df_id.ToString() + "' AND ";
                    condition = condition + "table_name='" + EscapeSql(df_table_name) + "' AND ";
                    condition = condition + "branch_id='" + df_branch_id.ToString() + "' AND ";
                    // Removes the 5 characters of the trailing " AND ". For id 7, table_name
                    // "orders" and branch_id 2 this leaves " WHERE id='7' AND table_name='orders'
                    // AND branch_id='2'".
                    condition = condition.Substring(0, condition.Length - 5);
                    // The condition already starts with " WHERE ", so it is appended directly to
                    // the SELECT with no further keyword.
                    string sqlStatement = "SELECT * FROM [idregistery]" + condition;
                    try
                    {
                        // Read data
                        GenericDBEngine.SqlEngine sqlEng = new GenericDBEngine.SqlEngine(ClsValdaren_db1.connectionString);
                        // Like the conditional overload, this opens a fresh SqlEngine for each
                        // call.
                        if (!sqlEng.ReadData(sqlStatement, out SqlDataReader sqlDataRead)) throw new Exception("Error in Get function");
                        // A match overwrites every field of this instance and its oldData snapshot
                        // with the row's values, replacing any unsaved edits.
                        if (sqlDataRead.Read())
                        {
                            // get Fields Data 
                            if (!Convert.IsDBNull(sqlDataRead["id"]))
                                id = Convert.ToInt64(sqlDataRead["id"].ToString());
                            else id = 0;
                            oldData.id = id;
                            if (!Convert.IsDBNull(sqlDataRead["start_id"]))
                                start_id = Convert.ToInt64(sqlDataRead["start_id"].ToString());
                            else start_id = 0;
                            oldData.start_id = start_id;
                            if (!Convert.IsDBNull(sqlDataRead["end_id"]))
                                end_id = Convert.ToInt64(sqlDataRead["end_id"].ToString());
                            else end_id = 0;
                            oldData.end_id = end_id;
                            if (!Convert.IsDBNull(sqlDataRead["spare_start"]))
                                spare_start = Convert.ToInt64(sqlDataRead["spare_start"].ToString());
                            else spare_start = 0;
                            oldData.spare_start = spare_start;
                            if (!Convert.IsDBNull(sqlDataRead["spare_end"]))
                                spare_end = Convert.ToInt64(sqlDataRead["spare_end"].ToString());
                            else spare_end = 0;
                            oldData.spare_end = spare_end;
                            if (!Convert.IsDBNull(sqlDataRead["table_name"]))
                                table_name = Convert.ToString(sqlDataRead["table_name"].ToString());
                            else table_name = null;
                            oldData.table_name = table_name;
                            if (!Convert.IsDBNull(sqlDataRead["branch_id"]))
                                branch_id = Convert.ToInt64(sqlDataRead["branch_id"].ToString());
                            else branch_id = 0;
                            oldData.branch_id = branch_id;
                            // reset Change Flags
                            ResetChangesFlags();
                        }
                        else
                        {
                            // The reader is closed before throwing, because the throw skips the
                            // Close call further down.
                            sqlDataRead.Close();
                            // Unlike the overloads with an out parameter, a missing row counts as
                            // a failure here. The inner catch turns it into a false return, or a
                            // rethrow in debugExceptionsMode.
                            throw new Exception("Record not found");
                        }
                        sqlDataRead.Close();
                        return true;
                    }
                    catch (Exception ex1)
                    {
                        // An exception rethrown here in debugExceptionsMode is caught again by the
                        // outer catch, so with debugMode also on its message box appears a second
                        // time before it finally leaves the method.
                        if (ClsValdaren_db1.debugMode)
                            MessageBox.Show(ex1.Message);
                        if (ClsValdaren_db1.debugExceptionsMode)
                            throw ex1;
                    }
                    // Reached after the inner catch swallows an error; the instance may already be
                    // partly overwritten if the failure happened while reading columns.
                    return false;
                }
                catch (Exception ex2)
                {
                    // The outer catch handles anything thrown while building the condition as well
                    // as rethrows coming from the inner catch.
                    if (ClsValdaren_db1.debugMode)
                        MessageBox.Show(ex2.Message);
                    if (ClsValdaren_db1.debugExceptionsMode)
                        throw ex2;
                }
                return false;
            }
            /// <summary>
            /// Get an idregistery instance that refers to the calling instance
            /// </summary>
            /// <param name="idregistery">returns a reference to a idregistery</param>
            /// <returns>True: new idregistery returned (Data Found)</returns>	
            public Boolean GetRecord(out ClsIdregistery idregistery)
            {
                // Builds the same key condition as the parameterless GetRecord from the df_
                // fields; trimming the 5-character " AND " leaves a WHERE on all three key
                // columns.
                string condition = " WHERE ";
                condition = condition + "id='" + df_id.ToString() + "' AND ";
                condition = condition + "table_name='" + EscapeSql(df_table_name) + "' AND ";
                condition = condition + "branch_id='" + df_branch_id.ToString() + "' AND ";
                condition = condition.Substring(0, condition.Length - 5);
                // The result starts as a new instance built from this instance's key values and is
                // then filled from the row, so this instance itself is never changed.
                idregistery = new ClsIdregistery(df_id, df_table_name, df_branch_id);
                string sqlStatement = "SELECT * FROM [idregistery]" + condition;
                try
                {
                    // Read data
                    GenericDBEngine.SqlEngine sqlEng = new GenericDBEngine.SqlEngine(ClsValdaren_db1.connectionString);
                    // Runs on its own SqlEngine; a false from ReadData becomes an exception
                    // handled by the common catch.
                    if (!sqlEng.ReadData(sqlStatement, out SqlDataReader sqlDataRead))
                        throw new Exception("Error in Get function");
                    // Fills the new instance field by field, writing oldData next to each field so
                    // the returned copy starts with a snapshot equal to the stored row.
                    if (sqlDataRead.Read())
                    {
                        // get Fields Data 
                        if (!Convert.IsDBNull(sqlDataRead["id"]))
                            idregistery.id = Convert.ToInt64(sqlDataRead["id"].ToString())
                                ;
                        else idregistery.id = 0;
                        idregistery.oldData.id = idregistery.id;
                        if (!Convert.IsDBNull(sqlDataRead["start_id"]))
                            idregistery.start_id = Convert.ToInt64(sqlDataRead["start_id"].ToString())
                                ;
                        else idregistery.start_id = 0;
                        idregistery.oldData.start_id = idregistery.start_id;
                        if (!Convert.IsDBNull(sqlDataRead["end_id"]))
                            idregistery.end_id = Convert.ToInt64(sqlDataRead["end_id"].ToString())
                                ;
                        else idregistery.end_id = 0;
                        idregistery.oldData.end_id = idregistery.end_id;
                        if (!Convert.IsDBNull(sqlDataRead["spare_start"]))
                            idregistery.spare_start = Convert.ToInt64(sqlDataRead["spare_start"].ToString())
                                ;
                        else idregistery.spare_start = 0;
                        idregistery.oldData.spare_start = idregistery.spare_start;
                        if (!Convert.IsDBNull(sqlDataRead["spare_end"]))
                            idregistery.spare_end = Convert.ToInt64(sqlDataRead["spare_end"].ToString())
                                ;
                        else idregistery.spare_end = 0;
                        idregistery.oldData.spare_end = idregistery.spare_end;
                        if (!Convert.IsDBNull(sqlDataRead["table_name"]))
                            idregistery.table_name = Convert.ToString(sqlDataRead["table_name"].ToString())
                                ;
                        else idregistery.table_name = null;
                        idregistery.oldData.table_name = idregistery.table_name;
                        if (!Convert.IsDBNull(sqlDataRead["branch_id"]))
                            idregistery.branch_id = Convert.ToInt64(sqlDataRead["branch_id"].ToString())
                                ;
                        else idregistery.branch_id = 0;
                        idregistery.oldData.branch_id = idregistery.branch_id;
                        // reset Change Flags
                        idregistery.ResetChangesFlags();
                    }
                    else
                        idregistery = null; // no records returned
                    // True with a null out value means the query ran but no row had this key.
                    sqlDataRead.Close();
                    // Returns the filled copy; the caller gets a separate instance and edits to it
                    // do not touch this one.
                    return true;
                }
                catch (Exception ex)
                {
                    if (ClsValdaren_db1.debugMode)
                        MessageBox.Show(ex.Message);
                    if (ClsValdaren_db1.debugExceptionsMode)
                        throw ex;
                }
                // Any error leaves the out value null and the result false.
                idregistery = null;
                return false;
            }
            /// <summary>
            /// Get all idregistery records which match the condition
            /// </summary>
            /// <param name="condition">
            /// String condition
            /// </param>
            /// <param name="idregisteryRecords">
            /// Returns an ArrayList of class idregistery instances
            /// </param>
            /// <returns>
            /// True: No error
            /// </returns>	
            public Boolean GetRecords(string condition, out ArrayList idregisteryRecords)
            {
                // The list is created before the query, so on failure the caller gets an empty
                // list and false rather than null.
                idregisteryRecords = new ArrayList();
                string sqlStatement = "SELECT * FROM [idregistery]";
                // The condition is appended after WHERE unchecked, so it must be a complete SQL
                // predicate and may add ORDER BY to fix the list order.
                sqlStatement += " WHERE " + condition + "";

                try
                {
                    // Read data
                    if (!ClsValdaren_db1.sqlEngine.ReadData(sqlStatement, out SqlDataReader sqlDataRead))
                        throw new Exception("Error in Get function");
                    // Reads every row, unlike GetRecord which stops after the first. This method
                    // uses the shared ClsValdaren_db1.sqlEngine, not a fresh engine.
                    while (sqlDataRead.Read())
                    {
                        // A fresh instance per row keeps the list entries independent of each
                        // other and of the instance the method is called on.
                        ClsIdregistery idregistery = new ClsIdregistery();
                        // get Fields Data 
                        if (!Convert.IsDBNull(sqlDataRead["id"]))
                            idregistery.id = Convert.ToInt64(sqlDataRead["id"].ToString())
                                ;
                        else idregistery.id = 0;
                        idregistery.oldData.id = idregistery.id;
                        if (!Convert.IsDBNull(sqlDataRead["start_id"]))
                            idregistery.start_id = Convert.ToInt64(sqlDataRead["start_id"].ToString())
                                ;
                        else idregistery.start_id = 0;
                        idregistery.oldData.start_id = idregistery.start_id;
                        if (!Convert.IsDBNull(sqlDataRead["end_id"]))
                            idregistery.end_id = Convert.ToInt64(sqlDataRead["end_id"].ToString())
                                ;
                        else idregistery.end_id = 0;
                        idregistery.oldData.end_id = idregistery.end_id;
                        if (!Convert.IsDBNull(sqlDataRead["spare_start"]))
                            idregistery.spare_start = Convert.ToInt64(sqlDataRead["spare_start"].ToString())
                                ;
                        else idregistery.spare_start = 0;
                        idregistery.oldData.spare_start = idregistery.spare_start;
                        if (!Convert.IsDBNull(sqlDataRead["spare_end"]))
                            idregistery.spare_end = Convert.ToInt64(sqlDataRead["spare_end"].ToString())
                                ;
                        else idregistery.spare_end = 0;
                        idregistery.oldData.spare_end = idregistery.spare_end;
                        if (!Convert.IsDBNull(sqlDataRead["table_name"]))
                            idregistery.table_name = Convert.ToString(sqlDataRead["table_name"].ToString())
                                ;
                        else idregistery.table_name = null;
                        idregistery.oldData.table_name = idregistery.table_name;
                        if (!Convert.IsDBNull(sqlDataRead["branch_id"]))
                            idregistery.branch_id = Convert.ToInt64(sqlDataRead["branch_id"].ToString())
                                ;
                        else idregistery.branch_id = 0;
                        idregistery.oldData.branch_id = idregistery.branch_id;
                        // reset Change Flags
                        idregistery.ResetChangesFlags();
                        // Entries are stored as object in the ArrayList, so callers must cast them
                        // back to ClsIdregistery.
                        idregisteryRecords.Add(idregistery);
                    }
                    sqlDataRead.Close();
                    // An empty table or no matching rows still returns true with an empty list.
                    return true;
                }
                catch (Exception ex)
                {
                    if (ClsValdaren_db1.debugMode)
                        MessageBox.Show(ex.Message);
                    if (ClsValdaren_db1.debugExceptionsMode)
                        throw ex;
                }
                return false;
            }
            /// <summary>
            /// Get all records of AlnoVex.ClsValdaren_db1.ClsIdregistery class
            /// </summary>
            /// <param name="idregisteryRecords">
            /// Returns an ArrayList of AlnoVex.ClsValdaren_db1.ClsIdregistery class instances
            /// </param> 
            /// <returns>
            /// True: No error
            /// </returns>	
            public Boolean GetAll(out ArrayList idregisteryRecords)
            {
                // As in GetRecords, the list exists before the query, so a failure returns false
                // with whatever entries were added before the error.
                idregisteryRecords = new ArrayList();
                // No WHERE or ORDER BY is added, so the list holds every row in whatever order the
                // database returns.
                string sqlStatement = "SELECT * FROM [idregistery]";
                try
                {
                    // Read data
                    if (!ClsValdaren_db1.sqlEngine.ReadData(sqlStatement, out SqlDataReader sqlDataRead))
                        throw new Exception("Error in Get function");
                    // Each row goes through the same NULL-to-0 or null mapping used by the other
                    // readers.
                    while (sqlDataRead.Read())
                    {
                        ClsIdregistery idregistery = new ClsIdregistery();
                        // get Fields Data 
                        if (!Convert.IsDBNull(sqlDataRead["id"]))
                            idregistery.id = Convert.ToInt64(sqlDataRead["id"].ToString());
                        else idregistery.id = 0;
                        idregistery.oldData.id = idregistery.id;
                        if (!Convert.IsDBNull(sqlDataRead["start_id"]))
                            idregistery.start_id = Convert.ToInt64(sqlDataRead["start_id"].ToString());
                        else idregistery.start_id = 0;
                        idregistery.oldData.start_id = idregistery.start_id;
                        if (!Convert.IsDBNull(sqlDataRead["end_id"]))
                            idregistery.end_id = Convert.ToInt64(sqlDataRead["end_id"].ToString());
                        else idregistery.end_id = 0;
                        idregistery.oldData.end_id = idregistery.end_id;
                        if (!Convert.IsDBNull(sqlDataRead["spare_start"]))
                            idregistery.spare_start = Convert.ToInt64(sqlDataRead["spare_start"].ToString());
                        else idregistery.spare_start = 0;
                        idregistery.oldData.spare_start = idregistery.spare_start;
                        if (!Convert.IsDBNull(sqlDataRead["spare_end"]))
                            idregistery.spare_end = Convert.ToInt64(sqlDataRead["spare_end"].ToString());
                        else idregistery.spare_end = 0;
                        idregistery.oldData.spare_end = idregistery.spare_end;
                        if (!Convert.IsDBNull(sqlDataRead["table_name"]))
                            idregistery.table_name = Convert.ToString(sqlDataRead["table_name"].ToString());
                        else idregistery.table_name = null;
                        idregistery.oldData.table_name = idregistery.table_name;
                        if (!Convert.IsDBNull(sqlDataRead["branch_id"]))
                            idregistery.branch_id = Convert.ToInt64(sqlDataRead["branch_id"].ToString());
                        else idregistery.branch_id = 0;
                        idregistery.oldData.branch_id = idregistery.branch_id;
                        // reset Change Flags
                        idregistery.ResetChangesFlags();
                        // Each added instance has its oldData equal to its fields and its change
                        // flags cleared, ready for a later Update or Delete.
                        idregisteryRecords.Add(idregistery);
                    }
                    sqlDataRead.Close();
                    return true;
                }
                catch (Exception ex)
                {
                    if (ClsValdaren_db1.debugMode)
                        MessageBox.Show(ex.Message);
                    if (ClsValdaren_db1.debugExceptionsMode)
                        throw ex;
                }
                return false;
            }
            /// <summary>
            /// Get an AlnoVex.ClsValdaren_db1.ClsIdregistery instance that refers to the next record exists in colName with greater value than cmpValue value
            /// </summary>
            /// <param name="colName">colName to search in it</param>
            /// <param name="cmpValue">text Value to compare with</param>
            /// <param name="nextRecord">
            /// Return value, returns the instance of record with greator value                                      
            /// </param>
            /// <returns>
            /// True: next record value found (Next AlnoVex.ClsValdaren_db1.ClsIdregistery instance returned)
            /// </returns>
            public Boolean GetNext(string colName, string cmpValue, out ClsIdregistery nextRecord)
            {
                // Builds a condition such as "start_id>'5' ORDER BY start_id" for GetRecord, whose
                // single Read picks the smallest value above cmpValue. colName is inserted
                // unquoted and unescaped; only cmpValue goes through EscapeSql.
                return GetRecord(colName + ">'" + EscapeSql(cmpValue) + "' ORDER BY " + colName, out nextRecord);
            }
            /// <summary>
            /// Get an AlnoVex.ClsValdaren_db1.ClsIdregistery instance that refers to the next record exists in colName with greater value than cmpValue value
            /// </summary>
            /// <param name="colName">colName to search in it</param>
            /// <param name="cmpValue">text Value to compare with</param>
            /// <param name="sqlCondition">String sql condition</param>
            /// <param name="nextRecord">
            /// Return value, returns the instance of record with greator value  that verify sqlCondition                                    
            /// </param>
            /// <returns>
            /// True: next record value found (Next AlnoVex.ClsValdaren_db1.ClsIdregistery instance returned)
            /// </returns>
            public Boolean GetNext(string colName, string cmpValue, string sqlCondition, out ClsIdregistery nextRecord)
            {
                // The extra condition is joined with AND before the ORDER BY. For colName "id",
                // cmpValue "10" and branch_id=2 the condition reads "id>'10' AND branch_id=2 ORDER
                // BY id".
                return GetRecord(colName + ">'" + EscapeSql(cmpValue) + "' AND " + sqlCondition + " ORDER BY " + colName, out nextRecord);
            }
            /// <summary>
            /// Get an AlnoVex.ClsValdaren_db1.ClsIdregistery instance that refers to the previous record exists in colName with lesser value than cmpValue value
            /// </summary>
            /// <param name="colName">colName to search in it</param>
            /// <param name="cmpValue">text Value to compare with</param>
            /// <param name="prevRecord">
            /// Return value, returns the instance of record lesser value                                     
            /// </param>
            /// <returns>
            /// True: previous record value found (Previous AlnoVex.ClsValdaren_db1.ClsIdregistery instance returned)
            /// </returns>
            public Boolean GetPrevious(string colName, string cmpValue, out ClsIdregistery prevRecord)
            {
                // The ordering is DESC, so the first row read is the largest value below cmpValue.
                // For cmpValue 5 with stored ids 2, 4 and 9, the result is the row with 4.
                return GetRecord(colName + "<'" + EscapeSql(cmpValue) + "' ORDER BY " + colName + " DESC", out prevRecord);
            }
            /// <summary>
            /// Get an AlnoVex.ClsValdaren_db1.ClsIdregistery instance that refers to the previous record exists in colName with lesser value than cmpValue value
            /// </summary>
            /// <param name="colName">colName to search in it</param>
            /// <param name="cmpValue">text Value to compare with</param>
            /// <param name="prevRecord">
            /// Return value, returns the instance of record lesser value that verify condition                                     
            /// </param>
            /// <param name="sqlCondition">String sql condition</param>
            /// <returns>
            /// True: previous record value found (Previous AlnoVex.ClsValdaren_db1.ClsIdregistery instance returned)
            /// </returns>
            public Boolean GetPrevious(string colName, string cmpValue, string sqlCondition, out ClsIdregistery prevRecord)
            {
                // Same as the plain GetPrevious with sqlCondition added by AND. When nothing
                // qualifies, GetRecord still returns true with a null record.
                return GetRecord(colName + "<'" + EscapeSql(cmpValue) + "' AND " + sqlCondition + " ORDER BY " + colName + " DESC", out prevRecord);
            }
            /// <summary>
            /// Get an AlnoVex.ClsValdaren_db1.ClsIdregistery instance that refers to the first record in the table ordered by colName
            /// </summary>
            /// <param name="colName">Column Name to order the records by</param>
            /// <param name="firstRecord">
            /// Return value, returns the instance at the index of the first record in the table orderd on column colName                                    
            /// </param>
            /// <returns>
            /// True: first record found (AlnoVex.ClsValdaren_db1.ClsIdregistery instance returned)
            /// </returns>
            public Boolean GetFirst(string colName, out ClsIdregistery firstRecord)
            {
                // The out value is set first so every return path leaves it defined.
                firstRecord = null;
                // A false from ReadData is returned directly as false; the query itself runs on
                // the shared sqlEngine.
                if (!ClsValdaren_db1.sqlEngine.ReadData("SELECT * FROM [idregistery] ORDER BY " + colName, out SqlDataReader sdr))
                    return false;
                // The open reader goes to the GetRecord overload that takes a SqlDataReader. If
                // that returns false, the exception thrown here is not caught inside this method
                // and reaches the caller.
                if (!this.GetRecord(sdr, out firstRecord))
                    throw new Exception("Error in Get function");
                sdr.Close();
                // The reader is closed only on the success path.
                return true;
            }
            /// <summary>
            /// Get an AlnoVex.ClsValdaren_db1.ClsIdregistery instance that refers to the first record in the table that verify sqlCondition ordered by colName
            /// </summary>
            /// <param name="colName">Column Name to order the records by</param>
            /// <param name="firstRecord">
            /// Return value, returns the instance at the index of the first record in the table that verify sqlCondition orderd on column colName                                    
            /// </param>
            /// <param name="sqlCondition">String sql condition</param>
            /// <returns>
            /// True: first record found (AlnoVex.ClsValdaren_db1.ClsIdregistery instance returned)
            /// </returns>
            public Boolean GetFirst(string colName, string sqlCondition, out ClsIdregistery firstRecord)
            {
                // The out value starts as null, so a false return always leaves the caller with
                // null.
                firstRecord = null;
                // The condition comes before ORDER BY, so it narrows the rows first and the lowest
                // colName value among them is read.
                if (!ClsValdaren_db1.sqlEngine.ReadData("SELECT * FROM [idregistery] WHERE " + sqlCondition + " ORDER BY " + colName, out SqlDataReader sdr))
                    return false;
                if (!this.GetRecord(sdr, out firstRecord))
                    throw new Exception("Error in Get function");
                sdr.Close();
                return true;
            }
            /// <summary>
            /// Get an AlnoVex.ClsValdaren_db1.ClsIdregistery instance that refers to the last record in the table ordered by colName
            /// </summary>
            /// <param name="colName" >Column Name to order the records by</param>
            /// <param name="lastRecord">
            /// Return value, returns the instance at the index of the last record in the table orderd on column colName                                    
            /// </param>
            /// <returns>
            /// True: last record found (AlnoVex.ClsValdaren_db1.ClsIdregistery instance returned)
            /// </returns>
            public Boolean GetLast(string colName, out ClsIdregistery lastRecord)
            {
                // The out value is set to null before the query, as in GetFirst.
                lastRecord = null;
                // DESC ordering makes the first row read the one with the highest colName value,
                // which is how "last" is obtained.
                if (!ClsValdaren_db1.sqlEngine.ReadData("SELECT * FROM [idregistery] ORDER BY " + colName + " DESC", out SqlDataReader sdr))
                    return false;
                if (!this.GetRecord(sdr, out lastRecord))
                    throw new Exception("Error in Get function");
                sdr.Close();
                return true;
            }
            /// <summary>
            /// Get an AlnoVex.ClsValdaren_db1.ClsIdregistery instance that refers to the last record in the table orderd by depending on colName and which verify sqlCondition
            /// </summary>
            /// <param name="colName">Column Name to order the records by</param>
            /// <param name="lastRecord">
            /// Return value, returns the instance at the index of the last record in the table orderd depending on column colName                                    
            /// </param>
            /// <param name="sqlCondition">String sql condition</param>
            /// <returns>
            /// True: last record found (AlnoVex.ClsValdaren_db1.ClsIdregistery instance returned)
            /// </returns>
            public Boolean GetLast(string colName, string sqlCondition, out ClsIdregistery lastRecord)
            {
                // The out value starts as null, so failure paths leave it set.
                lastRecord = null;
                // Filters with sqlCondition and orders DESC, so the row read is the highest
                // colName value among those matching.
                if (!ClsValdaren_db1.sqlEngine.ReadData("SELECT * FROM [idregistery] WHERE " + sqlCondition + " ORDER BY " + colName + " DESC", out SqlDataReader sdr))
                    return false;
                if (!this.GetRecord(sdr, out lastRecord))
                    throw new Exception("Error in Get function");
                sdr.Close();
                return true;
            }
            #endregion
            #region RecordState Functions
            /// <summary>
            /// Add a new Record to db
            /// </summary>
            /// <returns>True: Record Added</returns>
            public Boolean Add()
            {
                // columns and values grow together, one entry per changed field, so their
                // positions stay paired in the INSERT.
                string values = "";
                string columns = "";
                string sqlStatement;
                // aList stands for the parameter list for NonQueryCommand; nothing in this method
                // adds to it.
                ArrayList aList = new ArrayList();
                try
                {
                    // insert fields to save attributes, at fild start_id, end_id, spare_start, spare_end, table_name, branch_id only
                    if (start_id_changed)
                    {
                        // id is never included, so the INSERT writes only the six non-id fields
                        // whose change flags are set.
                        columns += "start_id,";
                        // Numeric values are also written as N'...' literals; start_id 5 becomes
                        // N'5' and is left to the server to convert to the column type.
                        values += "N'" + start_id.ToString() + "',";
                    }
                    if (end_id_changed)
                    {
                        columns += "end_id,";
                        values += "N'" + end_id.ToString() + "',";
                    }
                    if (spare_start_changed)
                    {
                        columns += "spare_start,";
                        values += "N'" + spare_start.ToString() + "',";
                    }
                    if (spare_end_changed)
                    {
                        columns += "spare_end,";
                        values += "N'" + spare_end.ToString() + "',";
                    }
                    if (table_name_changed)
                    {
                        columns += "table_name,";
                        // table_name is the only value run through EscapeSql, so a name like
                        // O'Brien is written as N'O''Brien'.
                        values += "N'" + EscapeSql(table_name) + "',";
                    }
                    if (branch_id_changed)
                    {
                        columns += "branch_id,";
                        values += "N'" + branch_id.ToString() + "',";
                    }
                    // With no changed field there is nothing to insert, and the method reports
                    // success without touching the database or the flags.
                    if (columns == "")
                        return true;
                    // Both lists end with a comma after the last entry; removing one character
                    // from each leaves, for example, "start_id,table_name" and "N'5',N'orders'".
                    columns = columns.Substring(0, columns.Length - 1);
                    values = values.Substring(0, values.Length - 1);
                    // Gives, for example, INSERT INTO [idregistery] (start_id,table_name) VALUES
                    // (N'5',N'orders'); columns not listed are left for the database to fill.
                    sqlStatement = "INSERT INTO [idregistery] (" + columns + ") VALUES (" + values + ")";
                    // The overload without parameters is used when aList is empty, the one with
                    // parameters otherwise.
                    if (aList.Count == 0)
                    {
                        if (!ClsValdaren_db1.sqlEngine.NonQueryCommand(sqlStatement))
                            throw new Exception("Error in Add function, can not execute sql statement");
                    }
                    else if (!ClsValdaren_db1.sqlEngine.NonQueryCommand(sqlStatement, aList))
                        throw new Exception("Error in Add function, can not execute sql statement");
                    // rebuild oldData and Reset Flags
                    oldData.id = id;
                    // The snapshot is refreshed only after the INSERT succeeds, so a failed insert
                    // keeps the old snapshot and the change flags, and Add can be retried.
                    // oldData.id gets the id held before the insert; the new id is read into df_id
                    // further down.
                    oldData.start_id = start_id;
                    oldData.end_id = end_id;
                    oldData.spare_start = spare_start;
                    oldData.spare_end = spare_end;
                    oldData.table_name = table_name;
                    oldData.branch_id = branch_id;
                    // Clearing the flags means a second Add or Update right after this one finds
                    // nothing to send.
                    this.ResetChangesFlags();
                    // replication
                    if (AlnoVex.ClsValdaren_db1.replicationActive)
                        if (replicationActive)
                        {
                            // Replication needs both the ClsValdaren_db1 switch and this class's
                            // own static switch to be on, and it receives the exact INSERT text
                            // just executed.
                            if (aList.Count == 0)
                                Replicate(sqlStatement);
                            else
                                Replicate(sqlStatement, aList);
                        }
                    // read Back id
                    if (!ClsValdaren_db1.sqlEngine.GetTopRecordID("[idregistery]", "id", ref df_id))
                        throw new Exception("Error in Add function, can't read id");
                    // Reached only after GetTopRecordID has written the id it reads from
                    // [idregistery] into df_id. If that read fails, the row has already been
                    // inserted and replicated but the method returns false.
                    return true;
                }
                catch (Exception ex)
                {
                    if (ClsValdaren_db1.debugMode)
                        MessageBox.Show(ex.Message);
                    if (ClsValdaren_db1.debugExceptionsMode)
                        throw ex;
                }
                return false;
            }
            /// <summary>
            /// Add record information to existing transactions and parameters to append a new record(called by a transaction form)
            /// </summary>
            /// <returns>True: Transactions and Parameters appended</returns>
            public Boolean AddSqlCommands(ref ArrayList transactions, ref ArrayList parameters)
            {
                // Builds the same INSERT text as Add but queues it on the caller's lists instead
                // of running it.
                string values = "";
                string columns = "";
                string sqlStatement;
                ArrayList aList = new ArrayList();
                try
                {
                    // insert fields to save attributes, at fild start_id, end_id, spare_start, spare_end, table_name, branch_id only
                    if (start_id_changed)
                    {
                        columns += "start_id,";
                        values += "N'" + start_id.ToString() + "',";
                    }
                    if (end_id_changed)
                    {
                        columns += "end_id,";
                        values += "N'" + end_id.ToString() + "',";
                    }
                    if (spare_start_changed)
                    {
                        columns += "spare_start,";
                        values += "N'" + spare_start.ToString() + "',";
                    }
                    if (spare_end_changed)
                    {
                        columns += "spare_end,";
                        values += "N'" + spare_end.ToString() + "',";
                    }
                    if (table_name_changed)
                    {
                        columns += "table_name,";
                        values += "N'" + EscapeSql(table_name) + "',";
                    }
                    if (branch_id_changed)
                    {
                        columns += "branch_id,";
                        values += "N'" + branch_id.ToString() + "',";
                    }
                    if (columns == "")
                        return true;
                    columns = columns.Substring(0, columns.Length - 1);
                    values = values.Substring(0, values.Length - 1);
                    // The statement is the same INSERT that Add would build, in the same column
                    // order.
                    sqlStatement = "INSERT INTO [idregistery] (" + columns + ") VALUES (" + values + ")";
                    // transactions and parameters are appended together, so entry i in each list
                    // belongs to the same statement; callers running the batch rely on this
                    // pairing.
                    transactions.Add(sqlStatement);
                    // The parameter list added here is always the empty aList, which keeps the two
                    // lists in step.
                    parameters.Add(aList);
                    // rebuild oldData and Reset Flags
                    oldData.id = id;
                    oldData.start_id = start_id;
                    oldData.end_id = end_id;
                    oldData.spare_start = spare_start;
                    oldData.spare_end = spare_end;
                    oldData.table_name = table_name;
                    oldData.branch_id = branch_id;
                    // Snapshot and flags are updated when the statement is queued, not when it
                    // runs. If the caller's transaction later fails, this instance already looks
                    // saved and a retry through Add would find no changed fields.
                    this.ResetChangesFlags();
                    // replication
                    if (AlnoVex.ClsValdaren_db1.replicationActive)
                        if (replicationActive)
                            if (aList.Count == 0)
                                ReplicateSqlCommands(sqlStatement, ref transactions, ref parameters);
                            else
                                ReplicateSqlCommands(sqlStatement, aList, ref transactions, ref parameters);
                    // No id is read back here, unlike Add, so df_id is not updated after the
                    // queued insert runs.
                    return true;
                }
                catch (Exception ex)
                {
                    if (ClsValdaren_db1.debugMode)
                        MessageBox.Show(ex.Message);
                    if (ClsValdaren_db1.debugExceptionsMode)
                        throw ex;
                }
                return false;
            }
            /// <summary>
            /// Delete the designated record from db
            /// </summary>
            /// <returns>True: record deleted</returns>
            public Boolean Delete()
            {
                // The key is taken from the current id, table_name and branch_id, and each clause
                // ends with " AND " so the last one can be trimmed.
                string sqlStatement = "DELETE FROM [idregistery] WHERE " + "id" +
                    "='" + id.ToString() + "' AND " + "table_name"
                    + "='" + EscapeSql(table_name) + "' AND " + "branch_id"
                    + "='" + branch_id.ToString() + "' AND ";
                // Dropping the last 5 characters gives, for example, DELETE FROM [idregistery]
                // WHERE id='7' AND table_name='orders' AND branch_id='2'.
                sqlStatement = sqlStatement.Substring(0, sqlStatement.Length - 5);
                try
                {
                    // A false from NonQueryCommand becomes an exception so it reaches the common
                    // catch.
                    if (!ClsValdaren_db1.sqlEngine.NonQueryCommand(sqlStatement))
                        throw new Exception("Error in Delete function");
                    // Flags are cleared after the delete; the fields and oldData keep their
                    // values, so the instance still holds the deleted row's data.
                    this.ResetChangesFlags();
                    // replication
                    if (AlnoVex.ClsValdaren_db1.replicationActive)
                        if (replicationActive)
                            Replicate(sqlStatement);
                    // Reached only after the replicated DELETE, when replication is on, has been
                    // passed to Replicate with the same text.
                    return true;
                }
                catch (Exception ex)
                {
                    if (ClsValdaren_db1.debugMode)
                        MessageBox.Show(ex.Message);
                    if (ClsValdaren_db1.debugExceptionsMode)
                        throw ex;
                }
                return false;
            }
            /// <summary>
            /// Add record information to existing transactions and parameters to delete the record(called by a transaction form)
            /// </summary>
            /// <returns>True: Transactions and Parameters appended</returns>
            public Boolean DeleteSqlCommands(ref ArrayList transactions, ref ArrayList parameters)
            {
                // Builds the same key-matched DELETE as Delete, from the current id, table_name
                // and branch_id.
                string sqlStatement = "DELETE FROM [idregistery] WHERE " + "id" +
                    "='" + id.ToString() + "' AND " + "table_name"
                    + "='" + EscapeSql(table_name) + "' AND " + "branch_id"
                    + "='" + branch_id.ToString() + "' AND ";
                sqlStatement = sqlStatement.Substring(0, sqlStatement.Length - 5);
                try
                {
                    // The statement is queued only; nothing is sent to the database here.
                    transactions.Add(sqlStatement);
                    // An empty parameter list is added so parameters stays the same length as
                    // transactions.
                    parameters.Add(new ArrayList());
                    // replication
                    if (AlnoVex.ClsValdaren_db1.replicationActive)
                        if (replicationActive)
                            ReplicateSqlCommands(sqlStatement, ref transactions, ref parameters);
                    return true;
                }
                catch (Exception ex)
                {
                    if (ClsValdaren_db1.debugMode)
                        MessageBox.Show(ex.Message);
                    if (ClsValdaren_db1.debugExceptionsMode)
                        throw ex;
                }
                return false;
            }
            /// <summary>
            /// Update the designated record in db
            /// </summary>
            /// <returns>True: record Updated</returns>
            public Boolean Update()
            {
                // Only flagged fields go into the SET list, so unchanged columns are left as they
                // are in the row.
                string sqlStatement = "UPDATE [idregistery] SET ";
                ArrayList aList = new ArrayList();
                string tempStat;
                try
                {
                    tempStat = "";
                    // The SET values are read from the df_ fields directly, the same values Add
                    // reads through the properties.
                    if (start_id_changed)
                    {
                        tempStat += "start_id=N'" + df_start_id.ToString() + "',";
                    }
                    if (end_id_changed)
                    {
                        tempStat += "end_id=N'" + df_end_id.ToString() + "',";
                    }
                    if (spare_start_changed)
                    {
                        tempStat += "spare_start=N'" + df_spare_start.ToString() + "',";
                    }
                    if (spare_end_changed)
                    {
                        tempStat += "spare_end=N'" + df_spare_end.ToString() + "',";
                    }
                    if (table_name_changed)
                    {
                        // A null table name is written as SQL null rather than as an empty quoted
                        // string.
                        if (df_table_name == null)
                        {
                            // Writes the bare keyword null so the column becomes NULL; the key
                            // condition below still uses df_table_name.
                            tempStat += "table_name=null,";
                        }
                        else
                        {
                            tempStat += "table_name=N'" + EscapeSql(df_table_name) + "',";
                        }
                    }
                    if (branch_id_changed)
                    {
                        tempStat += "branch_id=N'" + df_branch_id.ToString() + "',";
                    }
                    // When no field is flagged, the method returns true without running anything
                    // and without touching the snapshot.
                    if (tempStat == "")
                        return true;
                    else
                        sqlStatement += tempStat;
                    // Every SET piece ends with a comma, so when tempStat is not empty this check
                    // always holds and removes the final comma.
                    if (sqlStatement[sqlStatement.Length - 1] == ',')
                        sqlStatement = sqlStatement.Substring(0, sqlStatement.Length - 1);
                    // where condition add for update
                    string condition = " WHERE ";
                    // The WHERE clause matches on the current df_ key values, not on the oldData
                    // snapshot.
                    condition = condition + "id='" + df_id.ToString() + "' AND ";
                    condition = condition + "table_name='" + EscapeSql(df_table_name) + "' AND ";
                    condition = condition + "branch_id='" + df_branch_id.ToString() + "' AND ";
                    // Trims the trailing " AND " (5 characters), leaving, for example, UPDATE
                    // [idregistery] SET start_id=N'5' WHERE id='7' AND table_name='orders' AND
                    // branch_id='2'.
                    condition = condition.Substring(0, condition.Length - 5);
                    sqlStatement += condition;
                    if (aList.Count == 0)
                    {
                        // aList is the empty list made at the top, so this call without parameters
                        // is the one made.
                        if (!ClsValdaren_db1.sqlEngine.NonQueryCommand(sqlStatement))
                            throw new Exception("Error in Update function");
                    }
                    else if (!ClsValdaren_db1.sqlEngine.NonQueryCommand(sqlStatement, aList))
                        throw new Exception("Error in Update function");
                    // rebuild oldData and Reset Flags
                    oldData.id = id;
                    // After the UPDATE succeeds the snapshot takes the current values, so oldData
                    // again matches what was just written.
                    oldData.start_id = start_id;
                    oldData.end_id = end_id;
                    oldData.spare_start = spare_start;
                    oldData.spare_end = spare_end;
                    oldData.table_name = table_name;
                    oldData.branch_id = branch_id;
                    this.ResetChangesFlags();
                    // replication
                    if (AlnoVex.ClsValdaren_db1.replicationActive)
                        if (replicationActive)
                        {
                            // Replication gets the same UPDATE text when both the ClsValdaren_db1
                            // switch and this class's switch are on.
                            if (aList.Count == 0)
                                Replicate(sqlStatement);
                            else
                                Replicate(sqlStatement, aList);
                        }
                    return true;
                }
                catch (Exception ex)
                {
                    if (ClsValdaren_db1.debugMode)
                        MessageBox.Show(ex.Message);
                    if (ClsValdaren_db1.debugExceptionsMode)
                        throw ex;
                }
                return false;
            }
            /// <summary>
            /// Add record information to existing transactions and parameters to update the record(called by a transaction form)
            /// </summary>
            /// <returns>True: Transactions and Parameters appended</returns>
            public Boolean UpdateSqlCommands(ref ArrayList transactions, ref ArrayList parameters)
            {
                // Builds the same UPDATE as Update and appends it to the caller's lists instead of
                // running it.
                string sqlStatement = "UPDATE [idregistery] SET ";
                ArrayList aList = new ArrayList();
                string tempStat;
                try
                {
                    tempStat = "";
                    if (start_id_changed)
                    {
                        tempStat += "start_id=N'" + df_start_id.ToString() + "',";
                    }
                    if (end_id_changed)
                    {
                        tempStat += "end_id=N'" + df_end_id.ToString() + "',";
                    }
                    if (spare_start_changed)
                    {
                        tempStat += "spare_start=N'" + df_spare_start.ToString() + "',";
                    }
                    if (spare_end_changed)
                    {
                        tempStat += "spare_end=N'" + df_spare_end.ToString() + "',";
                    }
                    if (table_name_changed)
                    {
                        // This builder has no null branch: a null df_table_name comes back from
                        // EscapeSql as null, string concatenation treats it as empty, and the
                        // result is table_name=N''.
                        tempStat += "table_name=N'" + EscapeSql(df_table_name) + "',";
                    }
                    if (branch_id_changed)
                    {
                        tempStat += "branch_id=N'" + df_branch_id.ToString() + "',";
                    }
                    if (tempStat == "")
                        return true;
                    else
                        sqlStatement += tempStat;
                    // As in Update, each SET piece ends with a comma, so this removes the last
                    // one.
                    if (sqlStatement[sqlStatement.Length - 1] == ',')
                        sqlStatement = sqlStatement.Substring(0, sqlStatement.Length - 1);
                    // where condition add for update
                    string condition = " WHERE ";
                    condition = condition + "id='" + df_id.ToString() + "' AND ";
                    condition = condition + "table_name='" + EscapeSql(df_table_name) + "' AND ";
                    condition = condition + "branch_id='" + df_branch_id.ToString() + "' AND ";
                    condition = condition.Substring(0, condition.Length - 5);
                    sqlStatement += condition;
                    // The statement is queued with its matching parameter list at the same index
                    // in parameters.
                    transactions.Add(sqlStatement);
                    // aList stays empty, so the queued entry has no parameters.
                    parameters.Add(aList);
                    // rebuild oldData and Reset Flags
                    oldData.id = id;
                    oldData.start_id = start_id;
                    oldData.end_id = end_id;
                    oldData.spare_start = spare_start;
                    oldData.spare_end = spare_end;
                    oldData.table_name = table_name;
                    oldData.branch_id = branch_id;
                    // Flags and snapshot are updated at queue time, before the caller runs the
                    // batch, so an aborted transaction leaves the instance looking saved.
                    this.ResetChangesFlags();
                    // replication
                    if (AlnoVex.ClsValdaren_db1.replicationActive)
                        if (replicationActive)
                            if (aList.Count == 0)
                                ReplicateSqlCommands(sqlStatement, ref transactions, ref parameters);
                            else
                                ReplicateSqlCommands(sqlStatement, aList, ref transactions, ref parameters);
                    return true;
                }
                catch (Exception ex)
                {
                    if (ClsValdaren_db1.debugMode)
                        MessageBox.Show(ex.Message);
                    if (ClsValdaren_db1.debugExceptionsMode)
                        throw ex;
                }
                return false;
            }
            #endregion

            /// <summary>
            /// Doubles single quotes so a text value stays a literal inside a sql statement
            /// </summary>
            private static string EscapeSql(string value)
            {
                // Doubles each single quote, so O'Brien becomes O''Brien and stays one literal
                // inside '...'; null is returned unchanged, which concatenation then treats as
                // empty text.
                return value == null ? null : value.Replace("'", "''");
            }

            /// <summary>
            /// A public static switch shared by all ClsIdregistery instances; Add, Update, Delete
            /// and the SqlCommands builders replicate only when it and
            /// ClsValdaren_db1.replicationActive are both true.
            /// </summary>
            public static bool replicationActive = true;

            /// <summary>
            /// Column names of Table(idregistery)
            /// </summary>
            public static class Column_Names
            {
                /// <summary>
                /// Each property returns the exact column name used in the SQL of this class, so
                /// callers can pass it as colName to GetNext, GetPrevious, GetFirst or GetLast.
                /// </summary>
                public static string id
                {
                    get { return "id"; }
                }
                public static string start_id
                {
                    get { return "start_id"; }
                }
                public static string end_id
                {
                    get { return "end_id"; }
                }
                public static string spare_start
                {
                    get { return "spare_start"; }
                }
                public static string spare_end
                {
                    get { return "spare_end"; }
                }
                public static string table_name
                {
                    get { return "table_name"; }
                }
                public static string branch_id
                {
                    get { return "branch_id"; }
                }
            }

            /// <summary>
            /// Field values as last read from or written to db
            /// </summary>
            private class OldData
            {
                /// <summary>
                /// table_name starts as null and the numeric fields as 0, the same values the
                /// readers store for NULL columns.
                /// </summary>
                public string table_name;
                /// <summary>
                /// The snapshot fields are filled by every reader and after each successful Add or
                /// Update, so between those points they hold the last values known in the database.
                /// </summary>
                public long id = 0;
                public long start_id = 0;
                public long end_id = 0;
                public long spare_start = 0;
                public long spare_end = 0;
                public long branch_id = 0;
            }
        }
    }
}
