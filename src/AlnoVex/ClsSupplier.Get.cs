/*
 * Loads rows of the [supplier] table into ClsSupplier objects, either filling the current instance
 * or producing new ones singly or in an ArrayList. The methods that read rows themselves build a
 * SELECT string and run it through SqlEngine.ReadData to get a SqlDataReader. They copy every
 * column into the matching field and into oldData, then call ResetChangesFlags, so a loaded object
 * starts with current and original values equal. GetNext and GetPrevious just build a WHERE/ORDER
 * BY fragment and hand it to the condition-based GetRecord, which keeps the first row returned.
 * Methods with a try/catch report errors by returning false; GetFirst and GetLast have no catch of
 * their own.
 */
using System;
using System.Collections;
using System.Data;
using System.Data.SqlClient;
using GenericDBEngine;
using System.Windows.Forms;

namespace AlnoVex
{
    public static partial class ClsValdaren_db1
    {
        #region MAIN CLASS
        public partial class ClsSupplier
        {
            #region FUNCTIONS            
            /// <summary>
            /// Appends the caller's condition after WHERE exactly as given, so condition must be a
            /// valid SQL predicate and may also carry an ORDER BY, which GetNext and GetPrevious
            /// rely on. Only the first row is read. The result tells three outcomes apart: true
            /// with a filled supplier when a row matched, true with supplier null when none
            /// matched, and false with supplier null when the query or a conversion failed and the
            /// exception was not rethrown.
            /// </summary>
            public bool GetRecord(string condition, out ClsSupplier supplier)
            {
                //---Add WHERE keyword and the condition
                string sqlSelect = "SELECT * FROM [supplier]";
                sqlSelect += " WHERE " + condition;

                // Created before the try so the out parameter is assigned on every path; it is
                // replaced by null below when no row matches or an error occurs.
                supplier = new ClsSupplier();

                try
                {
                    // A new SqlEngine is built from connectionString for this call, unlike
                    // GetRecords, GetAll and the first/last methods, which go through the shared
                    // sqlEngine field.
                    SqlEngine mySql = new SqlEngine(connectionString);
                    SqlDataReader myReader;
                    // ReadData reports failure by returning false; turning that into an exception
                    // routes it through the same catch as conversion errors.
                    if (!mySql.ReadData(sqlSelect, out myReader)) throw new Exception("Error in Get function");

                    if (myReader.Read())
                    {
                        // Each column is read through its string form and then converted; a DBNull
                        // becomes 0 for numeric fields and null for text fields. Every value is
                        // copied into oldData right after it is set, so oldData holds the row as
                        // loaded. Example: a stored supp_id of 42 gives supp_id = 42 and
                        // oldData.supp_id = 42, and a NULL supp_id gives 0 in both.
                        if (!Convert.IsDBNull(myReader["supp_id"])) supplier.supp_id = Convert.ToInt64(myReader["supp_id"].ToString()); else supplier.supp_id = 0;
                        supplier.oldData.supp_id = supplier.supp_id;
                        if (!Convert.IsDBNull(myReader["supp_name"])) supplier.supp_name = Convert.ToString(myReader["supp_name"].ToString()); else supplier.supp_name = null;
                        supplier.oldData.supp_name = supplier.supp_name;
                        if (!Convert.IsDBNull(myReader["supp_phone1"])) supplier.supp_phone1 = Convert.ToString(myReader["supp_phone1"].ToString()); else supplier.supp_phone1 = null;
                        supplier.oldData.supp_phone1 = supplier.supp_phone1;
                        if (!Convert.IsDBNull(myReader["supp_phone2"])) supplier.supp_phone2 = Convert.ToString(myReader["supp_phone2"].ToString()); else supplier.supp_phone2 = null;
                        supplier.oldData.supp_phone2 = supplier.supp_phone2;
                        if (!Convert.IsDBNull(myReader["supp_address"])) supplier.supp_address = Convert.ToString(myReader["supp_address"].ToString()); else supplier.supp_address = null;
                        supplier.oldData.supp_address = supplier.supp_address;
                        if (!Convert.IsDBNull(myReader["supp_contactName"])) supplier.supp_contactName = Convert.ToString(myReader["supp_contactName"].ToString()); else supplier.supp_contactName = null;
                        supplier.oldData.supp_contactName = supplier.supp_contactName;
                        if (!Convert.IsDBNull(myReader["supp_contactPhone"])) supplier.supp_contactPhone = Convert.ToString(myReader["supp_contactPhone"].ToString()); else supplier.supp_contactPhone = null;
                        supplier.oldData.supp_contactPhone = supplier.supp_contactPhone;
                        if (!Convert.IsDBNull(myReader["supp_contactAddress"])) supplier.supp_contactAddress = Convert.ToString(myReader["supp_contactAddress"].ToString()); else supplier.supp_contactAddress = null;
                        supplier.oldData.supp_contactAddress = supplier.supp_contactAddress;
                        if (!Convert.IsDBNull(myReader["supp_contactEmail"])) supplier.supp_contactEmail = Convert.ToString(myReader["supp_contactEmail"].ToString()); else supplier.supp_contactEmail = null;
                        supplier.oldData.supp_contactEmail = supplier.supp_contactEmail;
                        // Convert.ToByte accepts only text that parses to 0 through 255; anything
                        // else throws and the whole call ends in the catch with false.
                        if (!Convert.IsDBNull(myReader["supp_active"])) supplier.supp_active = Convert.ToByte(myReader["supp_active"].ToString()); else supplier.supp_active = 0;
                        supplier.oldData.supp_active = supplier.supp_active;
                        // Runs only after every field and its oldData copy are assigned; moving it
                        // earlier would leave later assignments happening after the reset.
                        supplier.ResetChangesFlags();
                    }
                    else supplier = null;

                    // Both the matched and the no-row case reach this Close, the latter with
                    // supplier already null.
                    myReader.Close();
                    return true;
                }
                catch (Exception ex)
                {
                    // Shared error policy: a message box when debugMode is set, a rethrow when
                    // debugExceptionsMode is set, otherwise fall through to return false.
                    if (debugMode) MessageBox.Show(ex.Message);
                    if (debugExceptionsMode) throw ex;
                }
                
                // Reached only after a swallowed exception, so a partly filled object is never
                // handed back alongside false.
                supplier = null;
                return false;
            }

            /// <summary>
            /// Loads the row whose supp_id equals df_supp_id into this instance itself, overwriting
            /// its fields and oldData. Unlike the out-parameter overloads, a missing row counts as
            /// failure: it throws "Record not found", which the catch turns into false unless
            /// debugExceptionsMode rethrows it.
            /// </summary>
            public bool GetRecord()
            {
                //---Prepare the condition for the primary key only
                string sqlCondition = " WHERE ";
                // The key is written as a quoted literal followed by a trailing " AND ".
                sqlCondition += "supp_id='" + df_supp_id.ToString() + "' AND ";
                // Removing the last five characters strips that " AND ". Example: df_supp_id 7
                // gives " WHERE supp_id='7' AND ", which becomes " WHERE supp_id='7'".
                sqlCondition = sqlCondition.Substring(0, sqlCondition.Length - 5);

                //---Prepare the sqlCommand
                string sqlSelect = "SELECT * FROM [supplier]" + sqlCondition;

                try
                {
                    SqlEngine mySql = new SqlEngine(connectionString);
                    SqlDataReader myReader;
                    if (!mySql.ReadData(sqlSelect, out myReader)) throw new Exception("Error in Get function");

                    // When no row matches, the reader is closed before the throw, because the
                    // throw skips the Close further down.
                    if (myReader.Read())
                    {
                        // Same column mapping as the other readers, but the targets are this
                        // object's own fields, so a conversion that fails midway leaves the
                        // earlier fields already overwritten.
                        if (!Convert.IsDBNull(myReader["supp_id"])) supp_id = Convert.ToInt64(myReader["supp_id"].ToString()); else supp_id = 0;
                        oldData.supp_id = supp_id;
                        if (!Convert.IsDBNull(myReader["supp_name"])) supp_name = Convert.ToString(myReader["supp_name"].ToString()); else supp_name = null;
                        oldData.supp_name = supp_name;
                        if (!Convert.IsDBNull(myReader["supp_phone1"])) supp_phone1 = Convert.ToString(myReader["supp_phone1"].ToString()); else supp_phone1 = null;
                        oldData.supp_phone1 = supp_phone1;
                        if (!Convert.IsDBNull(myReader["supp_phone2"])) supp_phone2 = Convert.ToString(myReader["supp_phone2"].ToString()); else supp_phone2 = null;
                        oldData.supp_phone2 = supp_phone2;
                        if (!Convert.IsDBNull(myReader["supp_address"])) supp_address = Convert.ToString(myReader["supp_address"].ToString()); else supp_address = null;
                        oldData.supp_address = supp_address;
                        if (!Convert.IsDBNull(myReader["supp_contactName"])) supp_contactName = Convert.ToString(myReader["supp_contactName"].ToString()); else supp_contactName = null;
                        oldData.supp_contactName = supp_contactName;
                        if (!Convert.IsDBNull(myReader["supp_contactPhone"])) supp_contactPhone = Convert.ToString(myReader["supp_contactPhone"].ToString()); else supp_contactPhone = null;
                        oldData.supp_contactPhone = supp_contactPhone;
                        if (!Convert.IsDBNull(myReader["supp_contactAddress"])) supp_contactAddress = Convert.ToString(myReader["supp_contactAddress"].ToString()); else supp_contactAddress = null;
                        oldData.supp_contactAddress = supp_contactAddress;
                        if (!Convert.IsDBNull(myReader["supp_contactEmail"])) supp_contactEmail = Convert.ToString(myReader["supp_contactEmail"].ToString()); else supp_contactEmail = null;
                        oldData.supp_contactEmail = supp_contactEmail;
                        if (!Convert.IsDBNull(myReader["supp_active"])) supp_active = Convert.ToByte(myReader["supp_active"].ToString()); else supp_active = 0;
                        oldData.supp_active = supp_active;
                        ResetChangesFlags();
                    }
                    else { myReader.Close(); throw new Exception("Record not found"); }

                    myReader.Close();
                    return true;
                }
                catch (Exception ex)
                {
                    if (debugMode) MessageBox.Show(ex.Message);
                    if (debugExceptionsMode) throw ex;
                }

                // False covers both a query error and a missing record; the two differ only in the
                // message shown when debugMode is set.
                return false;
            }

            /// <summary>
            /// Looks up df_supp_id like the parameterless overload, but returns the row as a new
            /// ClsSupplier instead of changing this instance. A missing row yields true with
            /// supplier null, as in the condition-based overload.
            /// </summary>
            public bool GetRecord(out ClsSupplier supplier)
            {
                //---Prepare the condition for the primary key only
                string sqlCondition = " WHERE ";
                sqlCondition += "supp_id='" + df_supp_id.ToString() + "' AND ";
                sqlCondition = sqlCondition.Substring(0, sqlCondition.Length - 5);

                // Built before the query so the out parameter is set on every path; afterwards its
                // fields are overwritten from the row, or it is replaced by null.
                supplier = new ClsSupplier(df_supp_id);

                //---Prepare the sqlCommand
                string sqlSelect = "SELECT * FROM [supplier]" + sqlCondition;

                try
                {
                    // Uses its own SqlEngine per call, like the condition-based GetRecord.
                    SqlEngine mySql = new SqlEngine(connectionString);
                    SqlDataReader myReader;
                    if (!mySql.ReadData(sqlSelect, out myReader)) throw new Exception("Error in Get function");

                    if (myReader.Read())
                    {
                        if (!Convert.IsDBNull(myReader["supp_id"])) supplier.supp_id = Convert.ToInt64(myReader["supp_id"].ToString()); else supplier.supp_id = 0;
                        supplier.oldData.supp_id = supplier.supp_id;
                        if (!Convert.IsDBNull(myReader["supp_name"])) supplier.supp_name = Convert.ToString(myReader["supp_name"].ToString()); else supplier.supp_name = null;
                        supplier.oldData.supp_name = supplier.supp_name;
                        if (!Convert.IsDBNull(myReader["supp_phone1"])) supplier.supp_phone1 = Convert.ToString(myReader["supp_phone1"].ToString()); else supplier.supp_phone1 = null;
                        supplier.oldData.supp_phone1 = supplier.supp_phone1;
                        if (!Convert.IsDBNull(myReader["supp_phone2"])) supplier.supp_phone2 = Convert.ToString(myReader["supp_phone2"].ToString()); else supplier.supp_phone2 = null;
                        supplier.oldData.supp_phone2 = supplier.supp_phone2;
                        if (!Convert.IsDBNull(myReader["supp_address"])) supplier.supp_address = Convert.ToString(myReader["supp_address"].ToString()); else supplier.supp_address = null;
                        supplier.oldData.supp_address = supplier.supp_address;
                        if (!Convert.IsDBNull(myReader["supp_contactName"])) supplier.supp_contactName = Convert.ToString(myReader["supp_contactName"].ToString()); else supplier.supp_contactName = null;
                        supplier.oldData.supp_contactName = supplier.supp_contactName;
                        if (!Convert.IsDBNull(myReader["supp_contactPhone"])) supplier.supp_contactPhone = Convert.ToString(myReader["supp_contactPhone"].ToString()); else supplier.supp_contactPhone = null;
                        supplier.oldData.supp_contactPhone = supplier.supp_contactPhone;
                        if (!Convert.IsDBNull(myReader["supp_contactAddress"])) supplier.supp_contactAddress = Convert.ToString(myReader["supp_contactAddress"].ToString()); else supplier.supp_contactAddress = null;
                        supplier.oldData.supp_contactAddress = supplier.supp_contactAddress;
                        if (!Convert.IsDBNull(myReader["supp_contactEmail"])) supplier.supp_contactEmail = Convert.ToString(myReader["supp_contactEmail"].ToString()); else supplier.supp_contactEmail = null;
                        supplier.oldData.supp_contactEmail = supplier.supp_contactEmail;
                        if (!Convert.IsDBNull(myReader["supp_active"])) supplier.supp_active = Convert.ToByte(myReader["supp_active"].ToString()); else supplier.supp_active = 0;
                        supplier.oldData.supp_active = supplier.supp_active;
                        supplier.ResetChangesFlags();
                    }
                    else supplier = null;

                    myReader.Close();
                    return true;
                }
                catch (Exception ex)
                {
                    if (debugMode) MessageBox.Show(ex.Message);
                    if (debugExceptionsMode) throw ex;
                }

                // Only the error path ends here; clearing supplier means false is never paired
                // with a half-filled object.
                supplier = null;
                return false;
            }

            /// <summary>
            /// Returns every row matching the condition as ClsSupplier objects in an ArrayList, in
            /// the order the reader yields them. No match gives true with an empty list, not null.
            /// The list is created before the try, so after a swallowed error the call returns
            /// false while the list still holds the objects read before the failure.
            /// </summary>
            public bool GetRecords(string condition, out ArrayList supplierRecords)
            {
                supplierRecords = new ArrayList();
                ClsSupplier supplier;

                //---Add WHERE keyword and the condition
                string sqlSelect = "SELECT * FROM [supplier]";
                sqlSelect += " WHERE " + condition;

                //---Execute the query
                SqlDataReader myReader = null;
                try
                {
                    // This method and GetAll run through the shared sqlEngine field instead of a
                    // per-call SqlEngine.
                    if (!sqlEngine.ReadData(sqlSelect, out myReader)) throw new Exception("Error in Get function");

                    while (myReader.Read())
                    {
                        // A new object per row is required; reusing one instance would make every
                        // list entry refer to the same object holding the last row.
                        supplier = new ClsSupplier();
                        if (!Convert.IsDBNull(myReader["supp_id"])) supplier.supp_id = Convert.ToInt64(myReader["supp_id"].ToString()); else supplier.supp_id = 0;
                        supplier.oldData.supp_id = supplier.supp_id;
                        if (!Convert.IsDBNull(myReader["supp_name"])) supplier.supp_name = Convert.ToString(myReader["supp_name"].ToString()); else supplier.supp_name = null;
                        supplier.oldData.supp_name = supplier.supp_name;
                        if (!Convert.IsDBNull(myReader["supp_phone1"])) supplier.supp_phone1 = Convert.ToString(myReader["supp_phone1"].ToString()); else supplier.supp_phone1 = null;
                        supplier.oldData.supp_phone1 = supplier.supp_phone1;
                        if (!Convert.IsDBNull(myReader["supp_phone2"])) supplier.supp_phone2 = Convert.ToString(myReader["supp_phone2"].ToString()); else supplier.supp_phone2 = null;
                        supplier.oldData.supp_phone2 = supplier.supp_phone2;
                        if (!Convert.IsDBNull(myReader["supp_address"])) supplier.supp_address = Convert.ToString(myReader["supp_address"].ToString()); else supplier.supp_address = null;
                        supplier.oldData.supp_address = supplier.supp_address;
                        if (!Convert.IsDBNull(myReader["supp_contactName"])) supplier.supp_contactName = Convert.ToString(myReader["supp_contactName"].ToString()); else supplier.supp_contactName = null;
                        supplier.oldData.supp_contactName = supplier.supp_contactName;
                        if (!Convert.IsDBNull(myReader["supp_contactPhone"])) supplier.supp_contactPhone = Convert.ToString(myReader["supp_contactPhone"].ToString()); else supplier.supp_contactPhone = null;
                        supplier.oldData.supp_contactPhone = supplier.supp_contactPhone;
                        if (!Convert.IsDBNull(myReader["supp_contactAddress"])) supplier.supp_contactAddress = Convert.ToString(myReader["supp_contactAddress"].ToString()); else supplier.supp_contactAddress = null;
                        supplier.oldData.supp_contactAddress = supplier.supp_contactAddress;
                        if (!Convert.IsDBNull(myReader["supp_contactEmail"])) supplier.supp_contactEmail = Convert.ToString(myReader["supp_contactEmail"].ToString()); else supplier.supp_contactEmail = null;
                        supplier.oldData.supp_contactEmail = supplier.supp_contactEmail;
                        if (!Convert.IsDBNull(myReader["supp_active"])) supplier.supp_active = Convert.ToByte(myReader["supp_active"].ToString()); else supplier.supp_active = 0;
                        supplier.oldData.supp_active = supplier.supp_active;
                        supplier.ResetChangesFlags();
                        // Added only after ResetChangesFlags, so each stored object starts in its
                        // loaded state.
                        supplierRecords.Add(supplier);
                    }

                    myReader.Close();
                    return true;
                }
                catch (Exception ex)
                {
                    if (debugMode) MessageBox.Show(ex.Message);
                    if (debugExceptionsMode) throw ex;
                }

                return false;
            }

            /// <summary>
            /// Same as GetRecords without a WHERE clause: every supplier row, or an empty list with
            /// true when the table has no rows.
            /// </summary>
            public bool GetAll(out ArrayList supplierRecords)
            {
                supplierRecords = new ArrayList();
                ClsSupplier supplier;

                string sqlSelect = "SELECT * FROM [supplier]";

                //---Execute the query
                SqlDataReader myReader = null;
                try
                {
                    if (!sqlEngine.ReadData(sqlSelect, out myReader)) throw new Exception("Error in Get function");

                    while (myReader.Read())
                    {
                        supplier = new ClsSupplier();
                        if (!Convert.IsDBNull(myReader["supp_id"])) supplier.supp_id = Convert.ToInt64(myReader["supp_id"].ToString()); else supplier.supp_id = 0;
                        supplier.oldData.supp_id = supplier.supp_id;
                        if (!Convert.IsDBNull(myReader["supp_name"])) supplier.supp_name = Convert.ToString(myReader["supp_name"].ToString()); else supplier.supp_name = null;
                        supplier.oldData.supp_name = supplier.supp_name;
                        if (!Convert.IsDBNull(myReader["supp_phone1"])) supplier.supp_phone1 = Convert.ToString(myReader["supp_phone1"].ToString()); else supplier.supp_phone1 = null;
                        supplier.oldData.supp_phone1 = supplier.supp_phone1;
                        if (!Convert.IsDBNull(myReader["supp_phone2"])) supplier.supp_phone2 = Convert.ToString(myReader["supp_phone2"].ToString()); else supplier.supp_phone2 = null;
                        supplier.oldData.supp_phone2 = supplier.supp_phone2;
                        if (!Convert.IsDBNull(myReader["supp_address"])) supplier.supp_address = Convert.ToString(myReader["supp_address"].ToString()); else supplier.supp_address = null;
                        supplier.oldData.supp_address = supplier.supp_address;
                        if (!Convert.IsDBNull(myReader["supp_contactName"])) supplier.supp_contactName = Convert.ToString(myReader["supp_contactName"].ToString()); else supplier.supp_contactName = null;
                        supplier.oldData.supp_contactName = supplier.supp_contactName;
                        if (!Convert.IsDBNull(myReader["supp_contactPhone"])) supplier.supp_contactPhone = Convert.ToString(myReader["supp_contactPhone"].ToString()); else supplier.supp_contactPhone = null;
                        supplier.oldData.supp_contactPhone = supplier.supp_contactPhone;
                        if (!Convert.IsDBNull(myReader["supp_contactAddress"])) supplier.supp_contactAddress = Convert.ToString(myReader["supp_contactAddress"].ToString()); else supplier.supp_contactAddress = null;
                        supplier.oldData.supp_contactAddress = supplier.supp_contactAddress;
                        if (!Convert.IsDBNull(myReader["supp_contactEmail"])) supplier.supp_contactEmail = Convert.ToString(myReader["supp_contactEmail"].ToString()); else supplier.supp_contactEmail = null;
                        supplier.oldData.supp_contactEmail = supplier.supp_contactEmail;
                        if (!Convert.IsDBNull(myReader["supp_active"])) supplier.supp_active = Convert.ToByte(myReader["supp_active"].ToString()); else supplier.supp_active = 0;
                        supplier.oldData.supp_active = supplier.supp_active;
                        supplier.ResetChangesFlags();
                        supplierRecords.Add(supplier);
                    }

                    myReader.Close();

                    if (supplierRecords.Count == 0)
                        supplier = null;

                    return true;
                }
                catch (Exception ex)
                {
                    if (debugMode) MessageBox.Show(ex.Message);
                    if (debugExceptionsMode) throw ex;
                }

                return false;
            }

            /// <summary>
            /// Finds the row that follows cmpValue in colName order by asking for colName greater
            /// than cmpValue, sorted ascending, and letting GetRecord keep the first row. Each ' in
            /// cmpValue is doubled and null is treated as empty, so a'b becomes 'a''b' and null
            /// becomes colName&gt;''. colName is inserted as given. True with a null nextRecord
            /// means no later row exists.
            /// </summary>
            public bool GetNext(string colName, string cmpValue, out ClsSupplier nextRecord)
            {
                return GetRecord(colName + ">'" + (cmpValue ?? string.Empty).Replace("'", "''") + "' ORDER BY " + colName, out nextRecord);
            }

            /// <summary>
            /// Adds sqlCondition with AND after the comparison and before the sort, giving for
            /// example colName&gt;'x' AND supp_active=1 ORDER BY colName.
            /// </summary>
            public bool GetNext(string colName, string cmpValue, string sqlCondition, out ClsSupplier nextRecord)
            {
                return GetRecord(colName + ">'" + (cmpValue ?? string.Empty).Replace("'", "''") + "' AND " + sqlCondition + " ORDER BY " + colName, out nextRecord);
            }

            /// <summary>
            /// Mirror of GetNext: colName less than cmpValue, sorted DESC, so the first row
            /// GetRecord keeps is the nearest smaller value. Example with values a, b, d and
            /// cmpValue d: a and b match, DESC lists b first, so b is returned.
            /// </summary>
            public bool GetPrevious(string colName, string cmpValue, out ClsSupplier prevRecord)
            {
                return GetRecord(colName + "<'" + (cmpValue ?? string.Empty).Replace("'", "''") + "' ORDER BY " + colName + " DESC", out prevRecord);
            }

            /// <summary>
            /// Same as the three-argument GetPrevious, with sqlCondition ANDed in before ORDER BY
            /// ... DESC.
            /// </summary>
            public bool GetPrevious(string colName, string cmpValue, string sqlCondition, out ClsSupplier prevRecord)
            {
                return GetRecord(colName + "<'" + (cmpValue ?? string.Empty).Replace("'", "''") + "' AND " + sqlCondition + " ORDER BY " + colName + " DESC", out prevRecord);
            }

            /// <summary>
            /// Sorts the whole table by colName and passes the open reader to the GetRecord
            /// overload that takes a SqlDataReader. There is no try/catch here. A false from
            /// ReadData returns false directly, with no debug message box. A false from that
            /// overload becomes an exception that reaches the caller whatever the debug flags are.
            /// </summary>
            public bool GetFirst(string colName, out ClsSupplier firstRecord)
            {
                // Set first so the out parameter is assigned on the early return.
                firstRecord = null;
                SqlDataReader myReader;

                if (!sqlEngine.ReadData("SELECT * FROM [supplier] ORDER BY " + colName, out myReader)) return false;

                if (!GetRecord(myReader, out firstRecord)) throw new Exception("Error in Get function");
                // Closed only after the overload has taken what it needs from the reader.
                myReader.Close();

                return true;
            }

            /// <summary>
            /// Like GetFirst, with sqlCondition placed after WHERE and before ORDER BY.
            /// </summary>
            public bool GetFirst(string colName, string sqlCondition, out ClsSupplier firstRecord)
            {
                firstRecord = null;
                SqlDataReader myReader;

                if (!sqlEngine.ReadData("SELECT * FROM [supplier] WHERE " + sqlCondition + " ORDER BY " + colName, out myReader)) return false;

                if (!GetRecord(myReader, out firstRecord)) throw new Exception("Error in Get function");
                myReader.Close();

                return true;
            }

            /// <summary>
            /// Reverse of GetFirst: ORDER BY colName DESC puts the largest value first, so the row
            /// taken from the reader is the last one in ascending order.
            /// </summary>
            public bool GetLast(string colName, out ClsSupplier lastRecord)
            {
                lastRecord = null;
                SqlDataReader myReader;

                if (!sqlEngine.ReadData("SELECT * FROM [supplier] ORDER BY " + colName + " DESC", out myReader)) return false;

                if (!GetRecord(myReader, out lastRecord)) throw new Exception("Error in Get function");
                myReader.Close();

                return true;
            }

            /// <summary>
            /// Combines GetLast's descending sort with a WHERE sqlCondition; false from ReadData
            /// returns false, while a failing read of the row throws to the caller.
            /// </summary>
            public bool GetLast(string colName, string sqlCondition, out ClsSupplier lastRecord)
            {
                lastRecord = null;
                SqlDataReader myReader;

                if (!sqlEngine.ReadData("SELECT * FROM [supplier] WHERE " + sqlCondition + " ORDER BY " + colName + " DESC", out myReader)) return false;

                if (!GetRecord(myReader, out lastRecord)) throw new Exception("Error in Get function");
                myReader.Close();

                return true;
            }
            #endregion
        }
        #endregion
    }
}
