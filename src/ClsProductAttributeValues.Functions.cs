/*
 * Loads every row of the productAttributeValues table into a list of ClsProductAttributeValues
 * objects through the static Functions.GetAll. Each row comes from a reader returned by the shared
 * sqlEngine, and each column is converted into the matching property and copied into the object's
 * oldData snapshot. ResetChangesFlags is then called so the record starts with no pending changes.
 * Failures follow the debug flags: a message box under debugMode, a rethrow under
 * debugExceptionsMode, and otherwise a false return.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Collections;
using System.Windows.Forms;
using System.Runtime.Serialization.Json;
using System.Runtime.Serialization.Formatters.Binary;

using GenericDBEngine;

/*
 --------------------------------------------------------------------------------
 Class Name : ClsProductAttributeValues
 Table Name : productAttributeValues
 
 Primary Key : pav_pl_id
  Foreign Key : ProductLanguage
 
 The data access functions are implemented in a seperate class called
 'Functions'. This functions class contains functions for getting records
 from the database and are static.
 
  Note :
  1. Copy all new functions that are not auto generated inside class
  'Functions' And the not supported function 'Save' inside class
  'ClsProductAttributeValues 
  
  2. All exceptions will be rethrown by the class 
  'ClsProductAttributeValues'


 --------------------------------------------------------------------------------
*/

public static partial class ClsFenmevik
{
    /// <summary>
    /// class for productAttributeValues table
    /// Note :
    /// All Database calls are only read data nothing more
    /// It is recomended to over the Fenmevik program to change values there
    /// </summary> 
    
    public partial class ClsProductAttributeValues
    {
        #region Static area

        #region Static Fields

        #endregion Static Fields

        #endregion Static area

        #region class Properties

        public static partial class Functions  
        {
            #region User Function


            /***********************************************************/
            /*                                                         */
            /*                  Do not change this code                */
            /*   put your functions into the class and not in there    */
            /*                                                         */
            /***********************************************************/

            public static bool GetAll(out ArrayList productAttributeValuesRecords)
            {
                // The out list is created before the try block, so callers get a non-null list
                // even when the read fails. On an empty table it stays empty and the method still
                // returns true.
                productAttributeValuesRecords = new ArrayList();
                ClsProductAttributeValues productAttributeValues;
                String sqlQuery;
                SqlDataReader dr;

                // Selecting every column lets the loop look values up by column name, so the names
                // used below must match the table's columns.
                sqlQuery = "SELECT * FROM [productAttributeValues]";

                try
                {
                    // A false return from ReadData is turned into an exception so it goes through
                    // the same debug-flag handling as a conversion error.
                    if (sqlEngine.ReadData(sqlQuery, out dr) == false)
                        throw new Exception("Error in Get function");

                    while (dr.Read())
                    {
                        // A new object per row keeps each list entry independent of the others.
                        productAttributeValues = new ClsProductAttributeValues();

                        // set the class properties ClsProductAttributeValues
                        if (!Convert.IsDBNull(dr["pav_pl_id"]))
                        {
                            productAttributeValues.pav_pl_id
                                             = Convert.ToInt64(
                                               dr["pav_pl_id"].ToString());
                        }
                        else
                            productAttributeValues.pav_pl_id = 0;

                        // The three id columns fall back to 0 when the database holds NULL, while
                        // the remaining columns fall back to null. A 0 in pav_pl_id, pav_luv_id or
                        // pav_title_id can therefore mean either a stored 0 or a missing value.
                        productAttributeValues.oldData.pav_pl_id = productAttributeValues.pav_pl_id;

                        if (!Convert.IsDBNull(dr["pav_luv_id"]))
                        {
                            productAttributeValues.pav_luv_id
                                             = Convert.ToInt64(
                                               dr["pav_luv_id"].ToString());
                        }
                        else
                            productAttributeValues.pav_luv_id = 0;

                        productAttributeValues.oldData.pav_luv_id = productAttributeValues.pav_luv_id;

                        if (!Convert.IsDBNull(dr["pav_title_id"]))
                        {
                            productAttributeValues.pav_title_id
                                             = Convert.ToInt64(
                                               dr["pav_title_id"].ToString());
                        }
                        else
                            productAttributeValues.pav_title_id = 0;

                        productAttributeValues.oldData.pav_title_id = productAttributeValues.pav_title_id;

                        if (!Convert.IsDBNull(dr["pav_value"]))
                        {
                            productAttributeValues.pav_value
                                             = Convert.ToString(
                                               dr["pav_value"].ToString());
                        }
                        else
                            productAttributeValues.pav_value = null;

                        productAttributeValues.oldData.pav_value = productAttributeValues.pav_value;

                        if (!Convert.IsDBNull(dr["pav_value_en"]))
                        {
                            productAttributeValues.pav_value_en
                                             = Convert.ToString(
                                               dr["pav_value_en"].ToString());
                        }
                        else
                            productAttributeValues.pav_value_en = null;

                        productAttributeValues.oldData.pav_value_en = productAttributeValues.pav_value_en;

                        if (!Convert.IsDBNull(dr["pav_order"]))
                        {
                            // Each value is formatted to a string and then parsed. A stored number
                            // outside the Int32 range makes Convert.ToInt32 throw, which ends the
                            // whole load through the catch below.
                            productAttributeValues.pav_order
                                             = Convert.ToInt32(
                                               dr["pav_order"].ToString());
                        }
                        else
                            productAttributeValues.pav_order = null;

                        productAttributeValues.oldData.pav_order = productAttributeValues.pav_order;

                        if (!Convert.IsDBNull(dr["pav_uom_value"]))
                        {
                            // Both the ToString formatting and the Convert.ToDecimal parsing use
                            // the current culture, so the decimal round-trips through its string
                            // form.
                            productAttributeValues.pav_uom_value
                                             = Convert.ToDecimal(
                                               dr["pav_uom_value"].ToString());
                        }
                        else
                            productAttributeValues.pav_uom_value = null;

                        productAttributeValues.oldData.pav_uom_value = productAttributeValues.pav_uom_value;

                        if (!Convert.IsDBNull(dr["pav_uom_luv_id_unit"]))
                        {
                            productAttributeValues.pav_uom_luv_id_unit
                                             = Convert.ToInt64(
                                               dr["pav_uom_luv_id_unit"].ToString());
                        }
                        else
                            productAttributeValues.pav_uom_luv_id_unit = null;

                        productAttributeValues.oldData.pav_uom_luv_id_unit = productAttributeValues.pav_uom_luv_id_unit;

                        if (!Convert.IsDBNull(dr["pav_uom_luv_title_id"]))
                        {
                            productAttributeValues.pav_uom_luv_title_id
                                             = Convert.ToInt64(
                                               dr["pav_uom_luv_title_id"].ToString());
                        }
                        else
                            productAttributeValues.pav_uom_luv_title_id = null;

                        productAttributeValues.oldData.pav_uom_luv_title_id = productAttributeValues.pav_uom_luv_title_id;

                        if (!Convert.IsDBNull(dr["status"]))
                        {
                            productAttributeValues.status
                                             = Convert.ToInt32(
                                               dr["status"].ToString());
                        }
                        else
                            productAttributeValues.status = null;

                        productAttributeValues.oldData.status = productAttributeValues.status;


                        // Called only after every column and its oldData copy are set, so any
                        // flags raised while the properties were filled are cleared.
                        productAttributeValues.ResetChangesFlags();

                        productAttributeValuesRecords.Add(productAttributeValues);
                    }
                    // The reader is closed only after the loop has read the last row.
                    dr.Close();

                    if (productAttributeValuesRecords.Count == 0)
                       productAttributeValues = null;
                    
                    return true;
                }
                catch (Exception ex)
                {
                    // With debugMode set, the error text is shown in a message box before
                    // debugExceptionsMode decides between rethrowing and returning false.
                    if (debugMode == true)
                    MessageBox.Show(ex.Message);

                    // With debugExceptionsMode set the exception reaches the caller. Otherwise the
                    // caller sees only false, and the out list holds the rows read before the
                    // failure.
                    if (debugExceptionsMode == true)
                        throw ex;
                    else
                        return false;
                }
            }
            #endregion User Function
        }

        #endregion class Properties
    }
}
