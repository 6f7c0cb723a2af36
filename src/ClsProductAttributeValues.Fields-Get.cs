/*
 * Loads rows of the [productAttributeValues] table into ClsProductAttributeValues objects and
 * tracks which attribute properties have been assigned a different value since loading. Every
 * loader maps the same ten columns in the same way. A database NULL becomes 0 for pav_pl_id,
 * pav_luv_id and pav_title_id and null for the other seven, each loaded value is copied into the
 * oldData snapshot, and ResetChangesFlags runs last so that loading counts as no change. The
 * single-row loaders keep only the first row returned, the list loaders collect every row, and
 * GetNext, GetPrevious and GetFirst build ordered queries that finish in a single-row loader. Some
 * loaders build a new GenericDBEngine.SqlEngine from connectionString on each call, while
 * GetRecords, GetAll and GetFirst use the shared sqlEngine field. Failures are reported by a false
 * return, with a message box when debugMode is set and a rethrow when debugExceptionsMode is set.
 */
using System;
using System.Collections;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;

public static partial class ClsFenmevik
{
    /*******************************************************/
    /*				Product Attribute values class			 */
    /*******************************************************/
    public partial class ClsProductAttributeValues
    {
        /*******************************************************/
        /*					Properties							 */
        /*******************************************************/
        public string pav_value
        {
            get { 
                return df_pav_value; 
            }
            set {  
                // The comparison is made against oldData rather than the backing field, and the
                // branch also overwrites oldData, so oldData holds the last value assigned.
                // Assigning "B" over a loaded "A" raises pav_value_changed, and assigning "B"
                // again does nothing because oldData is already "B". String != compares contents,
                // so an equal string from another source does not raise the flag.
                if (oldData.pav_value != value)
                {
                    df_pav_value = value;
                    oldData.pav_value = value;
                    // The flag stays set until ResetChangesFlags clears it. Assigning the original
                    // value back does not lower it, because that value differs from the "last
                    // assigned" value now held in oldData and only sets the flag to true again.
                    pav_value_changed = true;
                }
            }
        }
        public string pav_value_en
        {
            get { 
                return df_pav_value_en; 
            }
            set {  
                // This uses the same pattern as pav_value, and null and non-null strings compare
                // as different. Assigning null over "Blue" raises pav_value_en_changed and stores
                // null in both the field and oldData, while assigning null over null changes
                // nothing.
                if (oldData.pav_value_en != value)
                    {   
                    df_pav_value_en = value;
                    oldData.pav_value_en = value;
                    pav_value_en_changed = true;
                }
            }
        }
        public int? pav_order
        {
            get { 
                return df_pav_order; 
            }
            // The lifted != on int? treats two nulls as equal and treats null versus any number as
            // different. With oldData.pav_order at null, assigning null changes nothing, while
            // assigning 0 stores 0 and raises pav_order_changed.
            set { 
                // Note: value is nullable type, so using != operator
                if (oldData.pav_order != value) 
                {
                    df_pav_order = value;
                    oldData.pav_order = value;
                    pav_order_changed = true;
                }
            }
        }
        public decimal? pav_uom_value
        {
            get { 
                return df_pav_uom_value; 
            }
            // Decimal equality compares numeric value, not scale. With oldData.pav_uom_value at
            // 1.50, an assignment of 1.5 counts as no change: the backing field keeps 1.50 and the
            // flag is not raised.
            set { 
                // Note: value is nullable type, so using != operator
                if (oldData.pav_uom_value != value) 
                {
                    df_pav_uom_value = value;
                    oldData.pav_uom_value = value;
                    pav_uom_value_changed = true;
                }
            }
        }
        public long? pav_uom_luv_id_unit
        {
            get { 
                return df_pav_uom_luv_id_unit; 
            }
            // This follows the same nullable rule as the other properties. A null assigned over 12
            // raises pav_uom_luv_id_unit_changed and stores null in both df_pav_uom_luv_id_unit
            // and oldData.
            set { 
                // Note: value is nullable type, so using != operator
                if (oldData.pav_uom_luv_id_unit != value) 
                {
                    df_pav_uom_luv_id_unit = value;
                    oldData.pav_uom_luv_id_unit = value;
                    pav_uom_luv_id_unit_changed = true;
                }
            }
        }
        public long? pav_uom_luv_title_id
        {
            get { 
                return df_pav_uom_luv_title_id; 
            }
            // This identifier is tracked independently of pav_uom_luv_id_unit, so assigning one
            // never touches the other's value, snapshot or flag.
            set { 
                // Note: value is nullable type, so using != operator
                if (oldData.pav_uom_luv_title_id != value) 
                {
                    df_pav_uom_luv_title_id = value;
                    oldData.pav_uom_luv_title_id = value;
                    pav_uom_luv_title_id_changed = true;
                }
            }
        }
        public int? status
        {
            get { 
                return df_status; 
            }
            // status follows the same nullable comparison, and like every property here its flag
            // is cleared only by ResetChangesFlags, not by assigning a value back.
            set { 
                // Note: value is nullable type, so using != operator
                if (oldData.status != value) 
                {
                    df_status = value;
                    oldData.status = value;
                    status_changed = true;
                }
            }
        }

        /*******************************************************/
        /*					Methods							 */
        /*******************************************************/
        public void ResetChangesFlags()
        {
            // Clears all ten change flags, including those of the three key columns, without
            // touching any value or oldData. Every loader calls it after filling an object,
            // because the property assignments made while loading would otherwise leave flags set
            // for values that came straight from the database.
            pav_pl_id_changed = false;
            pav_luv_id_changed = false;
            pav_title_id_changed = false;
            pav_value_changed = false;
            pav_value_en_changed = false;
            pav_order_changed = false;
            pav_uom_value_changed = false;
            pav_uom_luv_id_unit_changed = false;
            pav_uom_luv_title_id_changed = false;
            status_changed = false;
        }

        /*******************************************************/
        /*				Get method using SqlDataReader         */
        /*******************************************************/
        public bool GetRecord(SqlDataReader dr, out ClsProductAttributeValues productAttributeValues)
        {
            // Build the productAttributeValues class:
            productAttributeValues = new ClsProductAttributeValues();
            // The caller owns the reader. This overload advances it by at most one row and never
            // closes it, so the caller must close it afterwards, as GetFirst does. Calling again
            // on the same reader returns the following row.
            try
            {
                // When Read returns false, no column is read and the object built above is dropped
                // in favour of a null result.
                if (dr.Read())
                {
                    // Handle pav_pl_id
                    if (!Convert.IsDBNull(dr["pav_pl_id"]))
                    {
                        // The IsDBNull test is needed because a NULL column would otherwise reach
                        // the conversion as an empty string and throw. Non-null values pass
                        // through their string form, so a stored 42 becomes "42" and then 42L. A
                        // value that does not parse throws into the catch below.
                        productAttributeValues.pav_pl_id = Convert.ToInt64(dr["pav_pl_id"].ToString());
                    }
                    else productAttributeValues.pav_pl_id = 0;
                    // Copying the loaded value into oldData keeps the snapshot equal to what the
                    // database holds, so a later assignment of that same value is not taken as a
                    // change.
                    productAttributeValues.oldData.pav_pl_id = productAttributeValues.pav_pl_id;

                    // Handle pav_luv_id
                    if (!Convert.IsDBNull(dr["pav_luv_id"]))
                    {
                        productAttributeValues.pav_luv_id = Convert.ToInt64(dr["pav_luv_id"].ToString());
                    }
                    else productAttributeValues.pav_luv_id = 0;
                    productAttributeValues.oldData.pav_luv_id = productAttributeValues.pav_luv_id;

                    // Handle pav_title_id
                    if (!Convert.IsDBNull(dr["pav_title_id"]))
                    {
                        productAttributeValues.pav_title_id = Convert.ToInt64(dr["pav_title_id"].ToString());
                    }
                    else productAttributeValues.pav_title_id = 0;
                    productAttributeValues.oldData.pav_title_id = productAttributeValues.pav_title_id;

                    // Handle pav_value
                    if (!Convert.IsDBNull(dr["pav_value"]))
                    {
                        // For text columns a NULL stays null instead of becoming an empty string,
                        // so callers can tell a missing value from an empty one.
                        productAttributeValues.pav_value = Convert.ToString(dr["pav_value"].ToString());
                    }
                    else productAttributeValues.pav_value = null;
                    productAttributeValues.oldData.pav_value = productAttributeValues.pav_value;

                    // Handle pav_value_en
                    if (!Convert.IsDBNull(dr["pav_value_en"]))
                    {
                        productAttributeValues.pav_value_en = Convert.ToString(dr["pav_value_en"].ToString());
                    }
                    else productAttributeValues.pav_value_en = null;
                    productAttributeValues.oldData.pav_value_en = productAttributeValues.pav_value_en;

                    // Handle pav_order
                    if (!Convert.IsDBNull(dr["pav_order"]))
                    {
                        // pav_order is parsed as Int32, so a stored value outside the int range
                        // throws here. NULL maps to null, unlike the three key columns, which map
                        // to 0.
                        productAttributeValues.pav_order = Convert.ToInt32(dr["pav_order"].ToString());
                    }
                    else productAttributeValues.pav_order = null;
                    productAttributeValues.oldData.pav_order = productAttributeValues.pav_order;

                    // Handle pav_uom_value
                    if (!Convert.IsDBNull(dr["pav_uom_value"]))
                    {
                        // Both ToString on the decimal and Convert.ToDecimal on the resulting
                        // string use the current culture, so a value such as 2.75 comes back as
                        // the same number.
                        productAttributeValues.pav_uom_value = Convert.ToDecimal(dr["pav_uom_value"].ToString());
                    }
                    else productAttributeValues.pav_uom_value = null;
                    productAttributeValues.oldData.pav_uom_value = productAttributeValues.pav_uom_value;

                    // Handle pav_uom_luv_id_unit
                    if (!Convert.IsDBNull(dr["pav_uom_luv_id_unit"]))
                    {
                        productAttributeValues.pav_uom_luv_id_unit = Convert.ToInt64(dr["pav_uom_luv_id_unit"].ToString());
                    }
                    else productAttributeValues.pav_uom_luv_id_unit = null;
                    productAttributeValues.oldData.pav_uom_luv_id_unit = productAttributeValues.pav_uom_luv_id_unit;

                    // Handle pav_uom_luv_title_id
                    if (!Convert.IsDBNull(dr["pav_uom_luv_title_id"]))
                    {
                        productAttributeValues.pav_uom_luv_title_id = Convert.ToInt64(dr["pav_uom_luv_title_id"].ToString());
                    }
                    else productAttributeValues.pav_uom_luv_title_id = null;
                    productAttributeValues.oldData.pav_uom_luv_title_id = productAttributeValues.pav_uom_luv_title_id;

                    // Handle status
                    if (!Convert.IsDBNull(dr["status"]))
                    {
                        productAttributeValues.status = Convert.ToInt32(dr["status"].ToString());
                    }
                    else productAttributeValues.status = null;
                    productAttributeValues.oldData.status = productAttributeValues.status;

                    // Reset changes flags
                    productAttributeValues.ResetChangesFlags();
                }
                else productAttributeValues = null;

                // True means no exception occurred. With no row the out parameter is null, so true
                // plus null means nothing matched, while false means an exception was caught.
                return true;
            }
            catch (Exception e)
            {
                // In debugMode the message is shown. In debugExceptionsMode the exception is
                // rethrown and the method ends with it. With neither set, control falls through to
                // the false return below.
                if (debugMode)
                    MessageBox.Show(e.Message);
                if (debugExceptionsMode)
                    throw e;
            }
            // Resetting the out parameter means an object filled only up to a failing column is
            // never handed back to the caller.
            productAttributeValues = null;
            return false;
        }

        /*******************************************************/
        /*				Get method using condition              */
        /*******************************************************/
        public bool GetRecord(string condition, out ClsProductAttributeValues productAttributeValues)
        {
            // The caller's condition is appended verbatim after " WHERE ", so it must be complete
            // SQL with its own quoting. For example, "status=1" yields SELECT * FROM
            // [productAttributeValues] WHERE status=1. The condition may end with ORDER BY, which
            // GetNext and GetPrevious rely on.
            string sqlString = "SELECT * FROM [productAttributeValues]";
            sqlString		+= " WHERE "+condition;

             // Build the productAttributeValues class:
            productAttributeValues = new ClsProductAttributeValues();

            try
            {
                // Set SQL engine object :
                GenericDBEngine.SqlEngine oSqlEngine = new GenericDBEngine.SqlEngine(connectionString);
                
                // A fresh engine built from connectionString is used for each call. A false from
                // ReadData is turned into an exception so it takes the same reporting path as any
                // other failure.
                if (!oSqlEngine.ReadData(sqlString, out SqlDataReader dr))
                    throw new Exception("Error in Get function");
                
                // Only the first row is read even when several match, so any ORDER BY inside the
                // condition decides which row is returned.
                if (dr.Read())
                {
                    // Handle pav_pl_id
                    if (!Convert.IsDBNull(dr["pav_pl_id"]))
                    {
                        productAttributeValues.pav_pl_id = Convert.ToInt64(dr["pav_pl_id"].ToString());
                    }
                    else productAttributeValues.pav_pl_id = 0;
                    productAttributeValues.oldData.pav_pl_id = productAttributeValues.pav_pl_id;

                    // Handle pav_luv_id
                    if (!Convert.IsDBNull(dr["pav_luv_id"]))
                    {
                        productAttributeValues.pav_luv_id = Convert.ToInt64(dr["pav_luv_id"].ToString());
                    }
                    else productAttributeValues.pav_luv_id = 0;
                    productAttributeValues.oldData.pav_luv_id = productAttributeValues.pav_luv_id;

                    // Handle pav_title_id
                    if (!Convert.IsDBNull(dr["pav_title_id"]))
                    {
                        productAttributeValues.pav_title_id = Convert.ToInt64(dr["pav_title_id"].ToString());
                    }
                    else productAttributeValues.pav_title_id = 0;
                    productAttributeValues.oldData.pav_title_id = productAttributeValues.pav_title_id;

                    // Handle pav_value
                    if (!Convert.IsDBNull(dr["pav_value"]))
                    {
                        productAttributeValues.pav_value = Convert.ToString(dr["pav_value"].ToString());
                    }
                    else productAttributeValues.pav_value = null;
                    productAttributeValues.oldData.pav_value = productAttributeValues.pav_value;

                    // Handle pav_value_en
                    if (!Convert.IsDBNull(dr["pav_value_en"]))
                    {
                        productAttributeValues.pav_value_en = Convert.ToString(dr["pav_value_en"].ToString());
                    }
                    else productAttributeValues.pav_value_en = null;
                    productAttributeValues.oldData.pav_value_en = productAttributeValues.pav_value_en;

                    // Handle pav_order
                    if (!Convert.IsDBNull(dr["pav_order"]))
                    {
                        productAttributeValues.pav_order = Convert.ToInt32(dr["pav_order"].ToString());
                    }
                    else productAttributeValues.pav_order = null;
                    productAttributeValues.oldData.pav_order = productAttributeValues.pav_order;

                    // Handle pav_uom_value
                    if (!Convert.IsDBNull(dr["pav_uom_value"]))
                    {
                        productAttributeValues.pav_uom_value = Convert.ToDecimal(dr["pav_uom_value"].ToString());
                    }
                    else productAttributeValues.pav_uom_value = null;
                    productAttributeValues.oldData.pav_uom_value = productAttributeValues.pav_uom_value;

                    // Handle pav_uom_luv_id_unit
                    if (!Convert.IsDBNull(dr["pav_uom_luv_id_unit"]))
                    {
                        productAttributeValues.pav_uom_luv_id_unit = Convert.ToInt64(dr["pav_uom_luv_id_unit"].ToString());
                    }
                    else productAttributeValues.pav_uom_luv_id_unit = null;
                    productAttributeValues.oldData.pav_uom_luv_id_unit = productAttributeValues.pav_uom_luv_id_unit;

                    // Handle pav_uom_luv_title_id
                    if (!Convert.IsDBNull(dr["pav_uom_luv_title_id"]))
                    {
                        productAttributeValues.pav_uom_luv_title_id = Convert.ToInt64(dr["pav_uom_luv_title_id"].ToString());
                    }
                    else productAttributeValues.pav_uom_luv_title_id = null;
                    productAttributeValues.oldData.pav_uom_luv_title_id = productAttributeValues.pav_uom_luv_title_id;

                    // Handle status
                    if (!Convert.IsDBNull(dr["status"]))
                    {
                        productAttributeValues.status = Convert.ToInt32(dr["status"].ToString());
                    }
                    else productAttributeValues.status = null;
                    productAttributeValues.oldData.status = productAttributeValues.status;

                    // Reset changes flags
                    productAttributeValues.ResetChangesFlags();
                }
                else productAttributeValues = null;
                // The reader is closed only on this path, which both the found and the not-found
                // cases reach before returning true.
                dr.Close();
                return true;
            }
            catch (Exception e)
            {
                if (debugMode)
                    MessageBox.Show(e.Message);
                if (debugExceptionsMode)
                    throw e;
            }
            productAttributeValues = null;
            return false;
        }

        /*******************************************************/
        /*		Get method for class instance                 */
        /*******************************************************/
        public bool GetRecord()
        {
            // Looks up the row matching this instance's four key values (pav_pl_id, pav_luv_id,
            // pav_title_id and pav_value) and loads every column into this same instance rather
            // than into a new object.
            string cond;
            try
            {
                // Each term is written with a trailing " AND " and the last one is cut off
                // afterwards. With keys 7, 3 and 9 and the value O'Neil, the result is " WHERE
                // pav_pl_id='7' AND pav_luv_id='3' AND pav_title_id='9' AND pav_value='O''Neil'".
                cond = " WHERE ";
                cond = cond + "pav_pl_id" + "='" + df_pav_pl_id.ToString() + "' AND ";
                cond = cond + "pav_luv_id" + "='" + df_pav_luv_id.ToString() + "' AND ";
                cond = cond + "pav_title_id" + "='" + df_pav_title_id.ToString() + "' AND ";
                // Single quotes are doubled so the value stays inside its SQL string literal, and
                // a null pav_value is sent as the empty literal ''.
                cond = cond + "pav_value" + "='" + (df_pav_value ?? "").Replace("'", "''") + "' AND ";
                // Removes exactly five characters, the length of the final " AND ", so every term
                // must end with that exact suffix for the condition to stay well formed.
                cond = cond.Substring(0,cond.Length - 5);
                
                // The condition already begins with " WHERE ", so it is appended straight after
                // the table name with no extra separator.
                string sqlString = "SELECT * FROM [productAttributeValues]" + cond;

                // The inner try handles query and load failures. The outer one catches errors
                // raised while the condition is built and anything rethrown from the inner
                // handler.
                try
                {
                    // Set SQL engine object :
                    GenericDBEngine.SqlEngine oSqlEngine = new GenericDBEngine.SqlEngine(connectionString);
                        
                    if (!oSqlEngine.ReadData(sqlString, out SqlDataReader dr))
                        throw new Exception("Error in Get function");

                    // Unlike the other single-row loaders, a missing row is an error here. The
                    // reader is closed and "Record not found" is thrown, so the caller sees false
                    // while this instance keeps its previous values, snapshot and flags.
                    if (dr.Read())
                    {
                        // Handle pav_pl_id
                        if (!Convert.IsDBNull(dr["pav_pl_id"]))
                        {
                            // Assignments go through this instance's own setters, overwriting its
                            // values and possibly raising its flags. ResetChangesFlags clears the
                            // flags again once all ten columns are read.
                            pav_pl_id = Convert.ToInt64(dr["pav_pl_id"].ToString());
                        }
                        else pav_pl_id = 0;
                        oldData.pav_pl_id = pav_pl_id;

                        // Handle pav_luv_id
                        if (!Convert.IsDBNull(dr["pav_luv_id"]))
                        {
                            pav_luv_id = Convert.ToInt64(dr["pav_luv_id"].ToString());
                        }
                        else pav_luv_id = 0;
                        oldData.pav_luv_id = pav_luv_id;

                        // Handle pav_title_id
                        if (!Convert.IsDBNull(dr["pav_title_id"]))
                        {
                            pav_title_id = Convert.ToInt64(dr["pav_title_id"].ToString());
                        }
                        else pav_title_id = 0;
                        oldData.pav_title_id = pav_title_id;

                        // Handle pav_value
                        if (!Convert.IsDBNull(dr["pav_value"]))
                        {
                            pav_value = Convert.ToString(dr["pav_value"].ToString());
                        }
                        else pav_value = null;
                        oldData.pav_value = pav_value;

                        // Handle pav_value_en
                        if (!Convert.IsDBNull(dr["pav_value_en"]))
                        {
                            pav_value_en = Convert.ToString(dr["pav_value_en"].ToString());
                        }
                        else pav_value_en = null;
                        oldData.pav_value_en = pav_value_en;

                        // Handle pav_order
                        if (!Convert.IsDBNull(dr["pav_order"]))
                        {
                            pav_order = Convert.ToInt32(dr["pav_order"].ToString());
                        }
                        else pav_order = null;
                        oldData.pav_order = pav_order;

                        // Handle pav_uom_value
                        if (!Convert.IsDBNull(dr["pav_uom_value"]))
                        {
                            pav_uom_value = Convert.ToDecimal(dr["pav_uom_value"].ToString());
                        }
                        else pav_uom_value = null;
                        oldData.pav_uom_value = pav_uom_value;

                        // Handle pav_uom_luv_id_unit
                        if (!Convert.IsDBNull(dr["pav_uom_luv_id_unit"]))
                        {
                            pav_uom_luv_id_unit = Convert.ToInt64(dr["pav_uom_luv_id_unit"].ToString());
                        }
                        else pav_uom_luv_id_unit = null;
                        oldData.pav_uom_luv_id_unit = pav_uom_luv_id_unit;

                        // Handle pav_uom_luv_title_id
                        if (!Convert.IsDBNull(dr["pav_uom_luv_title_id"]))
                        {
                            pav_uom_luv_title_id = Convert.ToInt64(dr["pav_uom_luv_title_id"].ToString());
                        }
                        else pav_uom_luv_title_id = null;
                        oldData.pav_uom_luv_title_id = pav_uom_luv_title_id;

                        // Handle status
                        if (!Convert.IsDBNull(dr["status"]))
                        {
                            status = Convert.ToInt32(dr["status"].ToString());
                        }
                        else status = null;
                        oldData.status = status;

                        // Reset changes flags
                        ResetChangesFlags();
                    }
                    else { dr.Close(); throw new Exception("Record not found"); }
                    dr.Close();
                    return true;
                }
                catch (Exception e)
                {
                    // With debugExceptionsMode set, the rethrow here is caught by the outer
                    // handler. In debugMode that handler shows the same message a second time
                    // before rethrowing again.
                    if (debugMode)
                        MessageBox.Show(e.Message);
                    if (debugExceptionsMode)
                        throw e;
                }
                // This is reached only when the inner handler did not rethrow, so a failed query
                // or a missing row ends as false.
                return false;
            }
            catch (Exception ex)
            {
                // Besides exceptions rethrown from the inner block, this handles errors raised
                // before the query runs, while the condition string is being built.
                if (debugMode)
                    MessageBox.Show(ex.Message);
                if (debugExceptionsMode)
                    throw ex;
            }
            return false;
        }

        /*******************************************************/
        /*		Get method for data instance                  */
        /*******************************************************/
        public bool GetRecord(out ClsProductAttributeValues productAttributeValues)
        {
            // Builds the same four-key condition as GetRecord() but loads the row into a new
            // object, leaving this instance's values, snapshot and flags untouched.
            string cond;
            cond = " WHERE ";
            cond = cond + "pav_pl_id" + "='" + df_pav_pl_id.ToString() + "' AND ";
            cond = cond + "pav_luv_id" + "='" + df_pav_luv_id.ToString() + "' AND ";
            cond = cond + "pav_title_id" + "='" + df_pav_title_id.ToString() + "' AND ";
            cond = cond + "pav_value" + "='" + (df_pav_value ?? "").Replace("'", "''") + "' AND ";
            cond = cond.Substring(0,cond.Length - 5);
            
            // The new object is created from the current key values before the query runs. If the
            // query fails or finds no row, it is dropped and the caller receives null.
            productAttributeValues = new ClsProductAttributeValues(df_pav_pl_id, df_pav_luv_id, df_pav_title_id, df_pav_value);
            string sqlString = "SELECT * FROM [productAttributeValues]" + cond;

            try
            {
                // Set SQL engine object :
                GenericDBEngine.SqlEngine oSqlEngine = new GenericDBEngine.SqlEngine(connectionString);
                    
                if (!oSqlEngine.ReadData(sqlString, out SqlDataReader dr))
                    throw new Exception("Error in Get function");
                
                // A missing row is not an error here: productAttributeValues becomes null and the
                // method still returns true, unlike GetRecord(), which returns false.
                if (dr.Read())
                {
                    // Handle pav_pl_id
                    if (!Convert.IsDBNull(dr["pav_pl_id"]))
                    {
                        productAttributeValues.pav_pl_id = Convert.ToInt64(dr["pav_pl_id"].ToString());
                    }
                    else productAttributeValues.pav_pl_id = 0;
                    productAttributeValues.oldData.pav_pl_id = productAttributeValues.pav_pl_id;

                    // Handle pav_luv_id
                    if (!Convert.IsDBNull(dr["pav_luv_id"]))
                    {
                        productAttributeValues.pav_luv_id = Convert.ToInt64(dr["pav_luv_id"].ToString());
                    }
                    else productAttributeValues.pav_luv_id = 0;
                    productAttributeValues.oldData.pav_luv_id = productAttributeValues.pav_luv_id;

                    // Handle pav_title_id
                    if (!Convert.IsDBNull(dr["pav_title_id"]))
                    {
                        productAttributeValues.pav_title_id = Convert.ToInt64(dr["pav_title_id"].ToString());
                    }
                    else productAttributeValues.pav_title_id = 0;
                    productAttributeValues.oldData.pav_title_id = productAttributeValues.pav_title_id;

                    // Handle pav_value
                    if (!Convert.IsDBNull(dr["pav_value"]))
                    {
                        productAttributeValues.pav_value = Convert.ToString(dr["pav_value"].ToString());
                    }
                    else productAttributeValues.pav_value = null;
                    productAttributeValues.oldData.pav_value = productAttributeValues.pav_value;

                    // Handle pav_value_en
                    if (!Convert.IsDBNull(dr["pav_value_en"]))
                    {
                        productAttributeValues.pav_value_en = Convert.ToString(dr["pav_value_en"].ToString());
                    }
                    else productAttributeValues.pav_value_en = null;
                    productAttributeValues.oldData.pav_value_en = productAttributeValues.pav_value_en;

                    // Handle pav_order
                    if (!Convert.IsDBNull(dr["pav_order"]))
                    {
                        productAttributeValues.pav_order = Convert.ToInt32(dr["pav_order"].ToString());
                    }
                    else productAttributeValues.pav_order = null;
                    productAttributeValues.oldData.pav_order = productAttributeValues.pav_order;

                    // Handle pav_uom_value
                    if (!Convert.IsDBNull(dr["pav_uom_value"]))
                    {
                        productAttributeValues.pav_uom_value = Convert.ToDecimal(dr["pav_uom_value"].ToString());
                    }
                    else productAttributeValues.pav_uom_value = null;
                    productAttributeValues.oldData.pav_uom_value = productAttributeValues.pav_uom_value;

                    // Handle pav_uom_luv_id_unit
                    if (!Convert.IsDBNull(dr["pav_uom_luv_id_unit"]))
                    {
                        productAttributeValues.pav_uom_luv_id_unit = Convert.ToInt64(dr["pav_uom_luv_id_unit"].ToString());
                    }
                    else productAttributeValues.pav_uom_luv_id_unit = null;
                    productAttributeValues.oldData.pav_uom_luv_id_unit = productAttributeValues.pav_uom_luv_id_unit;

                    // Handle pav_uom_luv_title_id
                    if (!Convert.IsDBNull(dr["pav_uom_luv_title_id"]))
                    {
                        productAttributeValues.pav_uom_luv_title_id = Convert.ToInt64(dr["pav_uom_luv_title_id"].ToString());
                    }
                    else productAttributeValues.pav_uom_luv_title_id = null;
                    productAttributeValues.oldData.pav_uom_luv_title_id = productAttributeValues.pav_uom_luv_title_id;

                    // Handle status
                    if (!Convert.IsDBNull(dr["status"]))
                    {
                        productAttributeValues.status = Convert.ToInt32(dr["status"].ToString());
                    }
                    else productAttributeValues.status = null;
                    productAttributeValues.oldData.status = productAttributeValues.status;

                    // Reset changes flags
                    productAttributeValues.ResetChangesFlags();
                }
                else productAttributeValues = null;
                // The reader is closed for both the found and the not-found cases before the true
                // return.
                dr.Close();
                return true;
            }
            catch (Exception e)
            {
                if (debugMode)
                    MessageBox.Show(e.Message);
                if (debugExceptionsMode)
                    throw e;
            }
            productAttributeValues = null;
            return false;
        }

        /*******************************************************/
        /*				Get multiple records                   */
        /*******************************************************/
        public bool GetRecords(string condition, out ArrayList productAttributeValuesRecords)
        {
            // The list is created before the query, so the caller always receives a non-null
            // ArrayList. No matching rows gives an empty list with true. On failure the method
            // returns false, and the list keeps any rows added before the error.
            productAttributeValuesRecords = new ArrayList();
            ClsProductAttributeValues productAttributeValues;
            // The condition is used verbatim, as in GetRecord(string). An ORDER BY at its end sets
            // the order of the returned list.
            string sqlString = "SELECT * FROM [productAttributeValues]";
            sqlString		+= " WHERE "+condition;

            try
            {
                // Uses the shared sqlEngine field rather than building an engine from
                // connectionString, so it depends on that field having been prepared beforehand.
                if (!sqlEngine.ReadData(sqlString, out SqlDataReader dr))
                    throw new Exception("Error in Get function");
                
                while (dr.Read())
                {
                    // A fresh object per row is required. Reusing one would make every list entry
                    // the same reference, holding only the last row's values.
                    productAttributeValues = new ClsProductAttributeValues();
                   
                    // Handle pav_pl_id
                    if (!Convert.IsDBNull(dr["pav_pl_id"]))
                    {
                        productAttributeValues.pav_pl_id = Convert.ToInt64(dr["pav_pl_id"].ToString());
                    }
                    else productAttributeValues.pav_pl_id = 0;
                    productAttributeValues.oldData.pav_pl_id = productAttributeValues.pav_pl_id;

                    // Handle pav_luv_id
                    if (!Convert.IsDBNull(dr["pav_luv_id"]))
                    {
                        productAttributeValues.pav_luv_id = Convert.ToInt64(dr["pav_luv_id"].ToString());
                    }
                    else productAttributeValues.pav_luv_id = 0;
                    productAttributeValues.oldData.pav_luv_id = productAttributeValues.pav_luv_id;

                    // Handle pav_title_id
                    if (!Convert.IsDBNull(dr["pav_title_id"]))
                    {
                        productAttributeValues.pav_title_id = Convert.ToInt64(dr["pav_title_id"].ToString());
                    }
                    else productAttributeValues.pav_title_id = 0;
                    productAttributeValues.oldData.pav_title_id = productAttributeValues.pav_title_id;

                    // Handle pav_value
                    if (!Convert.IsDBNull(dr["pav_value"]))
                    {
                        productAttributeValues.pav_value = Convert.ToString(dr["pav_value"].ToString());
                    }
                    else productAttributeValues.pav_value = null;
                    productAttributeValues.oldData.pav_value = productAttributeValues.pav_value;

                    // Handle pav_value_en
                    if (!Convert.IsDBNull(dr["pav_value_en"]))
                    {
                        productAttributeValues.pav_value_en = Convert.ToString(dr["pav_value_en"].ToString());
                    }
                    else productAttributeValues.pav_value_en = null;
                    productAttributeValues.oldData.pav_value_en = productAttributeValues.pav_value_en;

                    // Handle pav_order
                    if (!Convert.IsDBNull(dr["pav_order"]))
                    {
                        productAttributeValues.pav_order = Convert.ToInt32(dr["pav_order"].ToString());
                    }
                    else productAttributeValues.pav_order = null;
                    productAttributeValues.oldData.pav_order = productAttributeValues.pav_order;

                    // Handle pav_uom_value
                    if (!Convert.IsDBNull(dr["pav_uom_value"]))
                    {
                        productAttributeValues.pav_uom_value = Convert.ToDecimal(dr["pav_uom_value"].ToString());
                    }
                    else productAttributeValues.pav_uom_value = null;
                    productAttributeValues.oldData.pav_uom_value = productAttributeValues.pav_uom_value;

                    // Handle pav_uom_luv_id_unit
                    if (!Convert.IsDBNull(dr["pav_uom_luv_id_unit"]))
                    {
                        productAttributeValues.pav_uom_luv_id_unit = Convert.ToInt64(dr["pav_uom_luv_id_unit"].ToString());
                    }
                    else productAttributeValues.pav_uom_luv_id_unit = null;
                    productAttributeValues.oldData.pav_uom_luv_id_unit = productAttributeValues.pav_uom_luv_id_unit;

                    // Handle pav_uom_luv_title_id
                    if (!Convert.IsDBNull(dr["pav_uom_luv_title_id"]))
                    {
                        productAttributeValues.pav_uom_luv_title_id = Convert.ToInt64(dr["pav_uom_luv_title_id"].ToString());
                    }
                    else productAttributeValues.pav_uom_luv_title_id = null;
                    productAttributeValues.oldData.pav_uom_luv_title_id = productAttributeValues.pav_uom_luv_title_id;

                    // Handle status
                    if (!Convert.IsDBNull(dr["status"]))
                    {
                        productAttributeValues.status = Convert.ToInt32(dr["status"].ToString());
                    }
                    else productAttributeValues.status = null;
                    productAttributeValues.oldData.status = productAttributeValues.status;

                    // Reset changes flags
                    productAttributeValues.ResetChangesFlags();

                    // Rows are added in the order the reader returns them. The ArrayList stores
                    // them as object, so callers cast each entry back to
                    // ClsProductAttributeValues.
                    productAttributeValuesRecords.Add(productAttributeValues);
                }
                // This is reached only after every row converted without error, so an exception
                // partway leaves the reader to the catch path.
                dr.Close();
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

        /*******************************************************/
        /* 		Get all records - get entire table            */
        /*******************************************************/
        public bool GetAll(out ArrayList productAttributeValuesRecords)
        {
            // Loads the whole table with no WHERE or ORDER BY, so the list order is whatever the
            // database returns and the list grows with the table.
            productAttributeValuesRecords = new ArrayList();
            ClsProductAttributeValues productAttributeValues;
            string sqlString = "SELECT * FROM [productAttributeValues]";
            
            try
            {
                // Uses the same shared sqlEngine field as GetRecords, and a false from ReadData
                // becomes an exception reported through the catch below.
                if (!sqlEngine.ReadData(sqlString, out SqlDataReader dr))
                    throw new Exception("Error in Get function");
                // Each row gets its own object and the same column mapping as the single-row
                // loaders, ending with ResetChangesFlags so every entry starts unmodified.
                while (dr.Read())
                {
                    productAttributeValues = new ClsProductAttributeValues();
                   
                    // Handle pav_pl_id
                    if (!Convert.IsDBNull(dr["pav_pl_id"]))
                    {
                        productAttributeValues.pav_pl_id = Convert.ToInt64(dr["pav_pl_id"].ToString());
                    }
                    else productAttributeValues.pav_pl_id = 0;
                    productAttributeValues.oldData.pav_pl_id = productAttributeValues.pav_pl_id;

                    // Handle pav_luv_id
                    if (!Convert.IsDBNull(dr["pav_luv_id"]))
                    {
                        productAttributeValues.pav_luv_id = Convert.ToInt64(dr["pav_luv_id"].ToString());
                    }
                    else productAttributeValues.pav_luv_id = 0;
                    productAttributeValues.oldData.pav_luv_id = productAttributeValues.pav_luv_id;

                    // Handle pav_title_id
                    if (!Convert.IsDBNull(dr["pav_title_id"]))
                    {
                        productAttributeValues.pav_title_id = Convert.ToInt64(dr["pav_title_id"].ToString());
                    }
                    else productAttributeValues.pav_title_id = 0;
                    productAttributeValues.oldData.pav_title_id = productAttributeValues.pav_title_id;

                    // Handle pav_value
                    if (!Convert.IsDBNull(dr["pav_value"]))
                    {
                        productAttributeValues.pav_value = Convert.ToString(dr["pav_value"].ToString());
                    }
                    else productAttributeValues.pav_value = null;
                    productAttributeValues.oldData.pav_value = productAttributeValues.pav_value;

                    // Handle pav_value_en
                    if (!Convert.IsDBNull(dr["pav_value_en"]))
                    {
                        productAttributeValues.pav_value_en = Convert.ToString(dr["pav_value_en"].ToString());
                    }
                    else productAttributeValues.pav_value_en = null;
                    productAttributeValues.oldData.pav_value_en = productAttributeValues.pav_value_en;

                    // Handle pav_order
                    if (!Convert.IsDBNull(dr["pav_order"]))
                    {
                        productAttributeValues.pav_order = Convert.ToInt32(dr["pav_order"].ToString());
                    }
                    else productAttributeValues.pav_order = null;
                    productAttributeValues.oldData.pav_order = productAttributeValues.pav_order;

                    // Handle pav_uom_value
                    if (!Convert.IsDBNull(dr["pav_uom_value"]))
                    {
                        productAttributeValues.pav_uom_value = Convert.ToDecimal(dr["pav_uom_value"].ToString());
                    }
                    else productAttributeValues.pav_uom_value = null;
                    productAttributeValues.oldData.pav_uom_value = productAttributeValues.pav_uom_value;

                    // Handle pav_uom_luv_id_unit
                    if (!Convert.IsDBNull(dr["pav_uom_luv_id_unit"]))
                    {
                        productAttributeValues.pav_uom_luv_id_unit = Convert.ToInt64(dr["pav_uom_luv_id_unit"].ToString());
                    }
                    else productAttributeValues.pav_uom_luv_id_unit = null;
                    productAttributeValues.oldData.pav_uom_luv_id_unit = productAttributeValues.pav_uom_luv_id_unit;

                    // Handle pav_uom_luv_title_id
                    if (!Convert.IsDBNull(dr["pav_uom_luv_title_id"]))
                    {
                        productAttributeValues.pav_uom_luv_title_id = Convert.ToInt64(dr["pav_uom_luv_title_id"].ToString());
                    }
                    else productAttributeValues.pav_uom_luv_title_id = null;
                    productAttributeValues.oldData.pav_uom_luv_title_id = productAttributeValues.pav_uom_luv_title_id;

                    // Handle status
                    if (!Convert.IsDBNull(dr["status"]))
                    {
                        productAttributeValues.status = Convert.ToInt32(dr["status"].ToString());
                    }
                    else productAttributeValues.status = null;
                    productAttributeValues.oldData.status = productAttributeValues.status;

                    // Reset changes flags
                    productAttributeValues.ResetChangesFlags();

                    productAttributeValuesRecords.Add(productAttributeValues);
                }
                dr.Close();
                return true;
            }
            catch (Exception e)
            {
                if (debugMode)
                    MessageBox.Show(e.Message);
                if (debugExceptionsMode)
                    throw e;
            }
            // As in GetRecords, the false return leaves the caller with whatever entries were
            // added before the failure.
            return false;
        }

        /*******************************************************/
        /*	Get next productAttributeValuesRecord based on cmpValue       */
        /*******************************************************/
        public bool GetNext(string colName, string cmpValue, out ClsProductAttributeValues nextRecord)
        {
            // Returns the row with the smallest colName above cmpValue: the condition keeps larger
            // values, sorts ascending, and GetRecord(string) takes the first row. With colName
            // "pav_order" and cmpValue "5", the condition is pav_order>'5' ORDER BY pav_order.
            // cmpValue has its single quotes doubled and null becomes '', while colName is
            // inserted as written. Past the last row the result is null with true.
            return GetRecord(colName + ">'" + (cmpValue ?? "").Replace("'", "''") + "' ORDER BY " + colName, out nextRecord);
        }

        /*******************************************************/
        /*	Get next productAttributeValuesRecord based on cmpValue       */
        /*	and sqlCondition                                   */
        /*******************************************************/
        public bool GetNext(string colName, string cmpValue, string sqlCondition, 
            out ClsProductAttributeValues nextRecord)
        {
            // The extra condition is joined with AND without parentheses, and AND binds tighter
            // than OR. With sqlCondition "status=1 OR status=2", rows with status 2 pass
            // regardless of the comparison. ORDER BY follows the condition, so sqlCondition must
            // not carry its own.
            return GetRecord(colName + ">'" + (cmpValue ?? "").Replace("'", "''") + "' AND " 
                + sqlCondition + " ORDER BY " + colName, out nextRecord);
        }

        /*******************************************************/
        /*	Get previous productAttributeValuesRecord based on cmpValue   */
        /*******************************************************/
        public bool GetPrevious(string colName, string cmpValue, out ClsProductAttributeValues prevRecord)
        {
            // This mirrors GetNext: it keeps values below cmpValue and sorts descending, so the
            // first row read holds the largest value under it. For example, cmpValue "5" on
            // pav_order gives the row with the highest order below 5.
            return GetRecord(colName + "<'" + (cmpValue ?? "").Replace("'", "''") + "' ORDER BY " 
                + colName + " DESC", out prevRecord);
        }

        /*******************************************************/
        /*   Get previous productAttributeValuesRecord based on cmpValue */
        /*   and sqlCondition                                  */
        /*******************************************************/
        public bool GetPrevious(string colName, string cmpValue, string sqlCondition, 
            out ClsProductAttributeValues prevRecord)
        {
            // The same joining rules apply as in the GetNext overload with sqlCondition: the
            // caller's condition sits between the comparison and ORDER BY colName DESC, with no
            // parentheses added.
            return GetRecord(colName + "<'" + (cmpValue ?? "").Replace("'", "''") + "' AND " 
                + sqlCondition + " ORDER BY " + colName + " DESC", out prevRecord);
        }

        /*******************************************************/
        /*	      Get first productAttributeValuesRecord		         */
        /*******************************************************/
        public bool GetFirst(string colName, out ClsProductAttributeValues firstRecord)
        {
            // Set first so that an early false from ReadData still leaves the out parameter
            // defined as null.
            firstRecord = null;
            // Sorts the entire table by colName ascending with no filter, and colName is placed
            // into the SQL exactly as given.
            if (!sqlEngine.ReadData("SELECT * FROM [productAttributeValues] ORDER BY " + colName, 
                out SqlDataReader dr))
                return false;

            // The reader-based GetRecord reads only the first row, which holds the smallest
            // colName, and leaves the reader open. A false from it becomes an exception thrown to
            // the caller instead of a false return.
            if (!GetRecord(dr, out firstRecord))
                throw new System.Exception("Error in Get function");
            // Closing is needed here because the reader overload never closes the reader it is
            // given.
            dr.Close();
            // An empty table still returns true, with firstRecord set to null by the reader
            // overload.
            return true;
        }
    }
}
