/*
 * Maps rows of the excelproductsTemp table to ClsExcelproductsTemp objects and inserts new rows
 * from changed fields. The setters shown store a value in its df_ backing field, mirror it into
 * oldData and raise a per-column _changed flag when it differs. Every reader copies each column
 * (DBNull becomes null, or 0 for ep_id), copies it into oldData and then calls ResetChangesFlags,
 * so a freshly loaded object reports no changes. Add builds its INSERT from the raised flags only,
 * so values must be assigned through the properties between construction and Add. Errors are
 * caught, handled according to debugMode and debugExceptionsMode, and reported as a false return.
 */
#region info

using System;
using System.Collections;
using System.Data;
using System.Data.SqlClient;
using System.IO;
using System.Net.Cache;
using System.Runtime.Remoting;
using System.Security.Cryptography;
using GenericDBEngine;
using System.Windows.Forms;

#endregion

    public static partial class ClsFenmevik
    {
        #region temp
        public partial class ClsExcelproductsTemp
        {
            //Properties
            public byte? ep_status
            {
                get => df_ep_status;
                set
                {
                    // The comparison is against oldData, which this setter keeps equal to the
                    // backing field, so the flag tracks "assigned a different value since the last
                    // reset". For example, loaded 3, set to 5 (flag raised), then set back to 3:
                    // the flag stays raised, because only ResetChangesFlags clears it.
                    if (oldData.ep_status != value)
                    {
                        df_ep_status = value;
                        oldData.ep_status = value;
                        // Add checks this flag to decide whether ep_status goes into the INSERT
                        // column list. A value that is never assigned is left to the table's own
                        // default.
                        ep_status_changed = true;
                    }
                }
            }

            /// <summary>
            /// Same change-tracking pattern as ep_status, for a nullable long column. Setting null
            /// over a stored value counts as a change, because the lifted != treats null and 7 as
            /// different.
            /// </summary>
            public long? ep_Item_id
            {
                get => df_ep_Item_id;
                set
                {
                    if (oldData.ep_Item_id != value)
                    {
                        df_ep_Item_id = value;
                        oldData.ep_Item_id = value;
                        ep_Item_id_changed = true;
                    }
                }
            }

            /// <summary>
            /// Nullable int column tracked the same way. Add writes it as a quoted literal, or as
            /// NULL when unset.
            /// </summary>
            public int? ep_market
            {
                get => df_ep_market;
                set
                {
                    if (oldData.ep_market != value)
                    {
                        df_ep_market = value;
                        oldData.ep_market = value;
                        ep_market_changed = true;
                    }
                }
            }

            /// <summary>
            /// Nullable int column tracked the same way. It is the last column Add considers.
            /// </summary>
            public int? ep_category
            {
                get => df_ep_category;
                set
                {
                    if (oldData.ep_category != value)
                    {
                        df_ep_category = value;
                        oldData.ep_category = value;
                        ep_category_changed = true;
                    }
                }
            }

            /// <summary>
            /// Clears all thirteen flags, including ep_id_changed, which Add never checks because
            /// ep_id is not part of the INSERT. Loaders call this after copying columns, and Add
            /// calls it after a successful insert.
            /// </summary>
            public void ResetChangesFlags()
            {
                ep_id_changed = false;
                ep_Barcode_changed = false;
                ep_englishName_changed = false;
                ep_price_changed = false;
                ep_arabicName_changed = false;
                ep_supp_id_changed = false;
                ep_Item_Type_changed = false;
                ep_product_changed = false;
                ep_size_changed = false;
                ep_status_changed = false;
                ep_Item_id_changed = false;
                ep_market_changed = false;
                ep_category_changed = false;
            }

            /// <summary>
            /// Maps at most one row from a reader the caller already opened, and leaves the reader
            /// open for the caller to close. It returns true both when a row was mapped and when
            /// the reader had no row, in which case the out value is null. It returns false only
            /// when an exception was swallowed.
            /// </summary>
            public bool GetRecord(SqlDataReader dr, out ClsExcelproductsTemp excelproductsTemp)
            {
                excelproductsTemp = new ClsExcelproductsTemp();

                try
                {
                    if (dr.Read())
                    {
                        // Each value is converted through its text form. A NULL ep_id becomes 0
                        // rather than null, so an object loaded this way always has a numeric id.
                        if (!Convert.IsDBNull(dr["ep_id"])) excelproductsTemp.ep_id = Convert.ToInt64(dr["ep_id"].ToString());
                        else excelproductsTemp.ep_id = 0;
                        // oldData gets the loaded value so that later property assignments compare
                        // against what came from the database.
                        excelproductsTemp.oldData.ep_id = excelproductsTemp.ep_id;

                        if (!Convert.IsDBNull(dr["ep_Barcode"])) excelproductsTemp.ep_Barcode = Convert.ToString(dr["ep_Barcode"].ToString());
                        else excelproductsTemp.ep_Barcode = null;
                        excelproductsTemp.oldData.ep_Barcode = excelproductsTemp.ep_Barcode;

                        if (!Convert.IsDBNull(dr["ep_englishName"])) excelproductsTemp.ep_englishName = Convert.ToString(dr["ep_englishName"].ToString());
                        else excelproductsTemp.ep_englishName = null;
                        excelproductsTemp.oldData.ep_englishName = excelproductsTemp.ep_englishName;

                        if (!Convert.IsDBNull(dr["ep_price"])) excelproductsTemp.ep_price = Convert.ToDouble(dr["ep_price"].ToString());
                        else excelproductsTemp.ep_price = null;
                        excelproductsTemp.oldData.ep_price = excelproductsTemp.ep_price;

                        if (!Convert.IsDBNull(dr["ep_arabicName"])) excelproductsTemp.ep_arabicName = Convert.ToString(dr["ep_arabicName"].ToString());
                        else excelproductsTemp.ep_arabicName = null;
                        excelproductsTemp.oldData.ep_arabicName = excelproductsTemp.ep_arabicName;

                        if (!Convert.IsDBNull(dr["ep_supp_id"])) excelproductsTemp.ep_supp_id = Convert.ToInt64(dr["ep_supp_id"].ToString());
                        else excelproductsTemp.ep_supp_id = null;
                        excelproductsTemp.oldData.ep_supp_id = excelproductsTemp.ep_supp_id;

                        if (!Convert.IsDBNull(dr["ep_Item_Type"])) excelproductsTemp.ep_Item_Type = Convert.ToInt64(dr["ep_Item_Type"].ToString());
                        else excelproductsTemp.ep_Item_Type = null;
                        excelproductsTemp.oldData.ep_Item_Type = excelproductsTemp.ep_Item_Type;

                        if (!Convert.IsDBNull(dr["ep_product"])) excelproductsTemp.ep_product = Convert.ToInt64(dr["ep_product"].ToString());
                        else excelproductsTemp.ep_product = null;
                        excelproductsTemp.oldData.ep_product = excelproductsTemp.ep_product;

                        if (!Convert.IsDBNull(dr["ep_size"])) excelproductsTemp.ep_size = Convert.ToInt32(dr["ep_size"].ToString());
                        else excelproductsTemp.ep_size = null;
                        excelproductsTemp.oldData.ep_size = excelproductsTemp.ep_size;

                        // Convert.ToByte throws OverflowException for text outside 0..255, such as
                        // "300". That exception lands in the catch, and the whole row is discarded
                        // with a false return.
                        if (!Convert.IsDBNull(dr["ep_status"])) excelproductsTemp.ep_status = Convert.ToByte(dr["ep_status"].ToString());
                        else excelproductsTemp.ep_status = null;
                        excelproductsTemp.oldData.ep_status = excelproductsTemp.ep_status;

                        if (!Convert.IsDBNull(dr["ep_Item_id"])) excelproductsTemp.ep_Item_id = Convert.ToInt64(dr["ep_Item_id"].ToString());
                        else excelproductsTemp.ep_Item_id = null;
                        excelproductsTemp.oldData.ep_Item_id = excelproductsTemp.ep_Item_id;

                        if (!Convert.IsDBNull(dr["ep_market"])) excelproductsTemp.ep_market = Convert.ToInt32(dr["ep_market"].ToString());
                        else excelproductsTemp.ep_market = null;
                        excelproductsTemp.oldData.ep_market = excelproductsTemp.ep_market;

                        if (!Convert.IsDBNull(dr["ep_category"])) excelproductsTemp.ep_category = Convert.ToInt32(dr["ep_category"].ToString());
                        else excelproductsTemp.ep_category = null;
                        excelproductsTemp.oldData.ep_category = excelproductsTemp.ep_category;

                        // Assignments through the setters above raised change flags. Without this
                        // reset, calling Add on a loaded object would re-insert every column.
                        excelproductsTemp.ResetChangesFlags();
                    }
                    else excelproductsTemp = null;
                    // True also covers the no-row case, so callers must test the out value for
                    // null as well as the return value.
                    return true;
                }
                catch (Exception ex)
                {
                    // With debugMode set, the message is shown to the user. With
                    // debugExceptionsMode set, the exception is rethrown instead of being
                    // converted to false.
                    if (debugMode) MessageBox.Show(ex.Message);
                    if (debugExceptionsMode) throw (ex);
                }
                // The out value is nulled so that a partly filled object is never handed back
                // after a failure.
                excelproductsTemp = null;
                return false;
            }
            /// <summary>
            /// The condition is raw SQL appended after WHERE and may carry its own ORDER BY, as
            /// GetNext and GetPrevious rely on. Only the first returned row is mapped. This
            /// overload opens its own SqlEngine on connectionString instead of using the shared
            /// sqlEngine field.
            /// </summary>
            public bool GetRecord(string condition, out ClsExcelproductsTemp excelproductsTemp)
            {
                string sqlStat = "SELECT * FROM \x5BexcelproductsTemp\x5D";
                // For example, the condition "ep_id=5" yields SELECT * FROM the table WHERE
                // ep_id=5. An empty condition leaves a dangling WHERE, which makes ReadData fail.
                sqlStat += " WHERE " + condition;

                excelproductsTemp = new ClsExcelproductsTemp();
                SqlEngine sqlEngine;
                SqlDataReader dr;
                try
                {
                    sqlEngine = new SqlEngine(connectionString);
                    // A read failure is turned into an exception so that it takes the same catch
                    // path as a conversion error.
                    if (!sqlEngine.ReadData(sqlStat, out dr)) throw (new Exception("Error in Get function"));

                    // Only one Read is done, so with several matching rows the first in result
                    // order wins. The condition should therefore be unique or ordered.
                    if (dr.Read())
                    {
                        if (!Convert.IsDBNull(dr["ep_id"])) excelproductsTemp.ep_id = Convert.ToInt64(dr["ep_id"].ToString());
                        else excelproductsTemp.ep_id = 0;
                        excelproductsTemp.oldData.ep_id = excelproductsTemp.ep_id;

                        if (!Convert.IsDBNull(dr["ep_Barcode"])) excelproductsTemp.ep_Barcode = Convert.ToString(dr["ep_Barcode"].ToString());
                        else excelproductsTemp.ep_Barcode = null;
                        excelproductsTemp.oldData.ep_Barcode = excelproductsTemp.ep_Barcode;

                        if (!Convert.IsDBNull(dr["ep_englishName"])) excelproductsTemp.ep_englishName = Convert.ToString(dr["ep_englishName"].ToString());
                        else excelproductsTemp.ep_englishName = null;
                        excelproductsTemp.oldData.ep_englishName = excelproductsTemp.ep_englishName;

                        if (!Convert.IsDBNull(dr["ep_price"])) excelproductsTemp.ep_price = Convert.ToDouble(dr["ep_price"].ToString());
                        else excelproductsTemp.ep_price = null;
                        excelproductsTemp.oldData.ep_price = excelproductsTemp.ep_price;

                        if (!Convert.IsDBNull(dr["ep_arabicName"])) excelproductsTemp.ep_arabicName = Convert.ToString(dr["ep_arabicName"].ToString());
                        else excelproductsTemp.ep_arabicName = null;
                        excelproductsTemp.oldData.ep_arabicName = excelproductsTemp.ep_arabicName;

                        if (!Convert.IsDBNull(dr["ep_supp_id"])) excelproductsTemp.ep_supp_id = Convert.ToInt64(dr["ep_supp_id"].ToString());
                        else excelproductsTemp.ep_supp_id = null;
                        excelproductsTemp.oldData.ep_supp_id = excelproductsTemp.ep_supp_id;

                        if (!Convert.IsDBNull(dr["ep_Item_Type"])) excelproductsTemp.ep_Item_Type = Convert.ToInt64(dr["ep_Item_Type"].ToString());
                        else excelproductsTemp.ep_Item_Type = null;
                        excelproductsTemp.oldData.ep_Item_Type = excelproductsTemp.ep_Item_Type;

                        if (!Convert.IsDBNull(dr["ep_product"])) excelproductsTemp.ep_product = Convert.ToInt64(dr["ep_product"].ToString());
                        else excelproductsTemp.ep_product = null;
                        excelproductsTemp.oldData.ep_product = excelproductsTemp.ep_product;

                        if (!Convert.IsDBNull(dr["ep_size"])) excelproductsTemp.ep_size = Convert.ToInt32(dr["ep_size"].ToString());
                        else excelproductsTemp.ep_size = null;
                        excelproductsTemp.oldData.ep_size = excelproductsTemp.ep_size;

                        if (!Convert.IsDBNull(dr["ep_status"])) excelproductsTemp.ep_status = Convert.ToByte(dr["ep_status"].ToString());
                        else excelproductsTemp.ep_status = null;
                        excelproductsTemp.oldData.ep_status = excelproductsTemp.ep_status;

                        if (!Convert.IsDBNull(dr["ep_Item_id"])) excelproductsTemp.ep_Item_id = Convert.ToInt64(dr["ep_Item_id"].ToString());
                        else excelproductsTemp.ep_Item_id = null;
                        excelproductsTemp.oldData.ep_Item_id = excelproductsTemp.ep_Item_id;

                        if (!Convert.IsDBNull(dr["ep_market"])) excelproductsTemp.ep_market = Convert.ToInt32(dr["ep_market"].ToString());
                        else excelproductsTemp.ep_market = null;
                        excelproductsTemp.oldData.ep_market = excelproductsTemp.ep_market;

                        if (!Convert.IsDBNull(dr["ep_category"])) excelproductsTemp.ep_category = Convert.ToInt32(dr["ep_category"].ToString());
                        else excelproductsTemp.ep_category = null;
                        excelproductsTemp.oldData.ep_category = excelproductsTemp.ep_category;

                        excelproductsTemp.ResetChangesFlags();
                    }
                    else excelproductsTemp = null;
                    // The reader is closed on the success path, after the mapping is complete.
                    dr.Close();
                    return true;
                }
                catch (Exception ex)
                {
                    if (debugMode) MessageBox.Show(ex.Message);
                    if (debugExceptionsMode) throw (ex);
                }
                excelproductsTemp = null;
                return false;
            }
            /// <summary>
            /// Collects every matching row as a separate ClsExcelproductsTemp in an ArrayList. No
            /// match gives an empty list and true. If a conversion fails midway, the method returns
            /// false, but the out list still holds the rows mapped before the failure. This method
            /// reads through the shared sqlEngine field.
            /// </summary>
            public bool GetRecords(string condition, out ArrayList excelproductsTempRecords)
            {
                excelproductsTempRecords = new ArrayList();
                ClsExcelproductsTemp excelproductsTemp;

                string sqlStat = "SELECT * FROM \x5BexcelproductsTemp\x5D";
                sqlStat += " WHERE " + condition;

                SqlDataReader dr;
                try
                {
                    if (!sqlEngine.ReadData(sqlStat, out dr)) throw (new Exception("Error in Get function"));
                    while (dr.Read())
                    {
                        // A fresh object per row keeps the list entries independent. Reusing one
                        // instance would make every entry reference the last row.
                        excelproductsTemp = new ClsExcelproductsTemp();
                        if (!Convert.IsDBNull(dr["ep_id"])) excelproductsTemp.ep_id = Convert.ToInt64(dr["ep_id"].ToString());
                        else excelproductsTemp.ep_id = 0;
                        excelproductsTemp.oldData.ep_id = excelproductsTemp.ep_id;

                        if (!Convert.IsDBNull(dr["ep_Barcode"])) excelproductsTemp.ep_Barcode = Convert.ToString(dr["ep_Barcode"].ToString());
                        else excelproductsTemp.ep_Barcode = null;
                        excelproductsTemp.oldData.ep_Barcode = excelproductsTemp.ep_Barcode;

                        if (!Convert.IsDBNull(dr["ep_englishName"])) excelproductsTemp.ep_englishName = Convert.ToString(dr["ep_englishName"].ToString());
                        else excelproductsTemp.ep_englishName = null;
                        excelproductsTemp.oldData.ep_englishName = excelproductsTemp.ep_englishName;

                        if (!Convert.IsDBNull(dr["ep_price"])) excelproductsTemp.ep_price = Convert.ToDouble(dr["ep_price"].ToString());
                        else excelproductsTemp.ep_price = null;
                        excelproductsTemp.oldData.ep_price = excelproductsTemp.ep_price;

                        if (!Convert.IsDBNull(dr["ep_arabicName"])) excelproductsTemp.ep_arabicName = Convert.ToString(dr["ep_arabicName"].ToString());
                        else excelproductsTemp.ep_arabicName = null;
                        excelproductsTemp.oldData.ep_arabicName = excelproductsTemp.ep_arabicName;

                        if (!Convert.IsDBNull(dr["ep_supp_id"])) excelproductsTemp.ep_supp_id = Convert.ToInt64(dr["ep_supp_id"].ToString());
                        else excelproductsTemp.ep_supp_id = null;
                        excelproductsTemp.oldData.ep_supp_id = excelproductsTemp.ep_supp_id;

                        if (!Convert.IsDBNull(dr["ep_Item_Type"])) excelproductsTemp.ep_Item_Type = Convert.ToInt64(dr["ep_Item_Type"].ToString());
                        else excelproductsTemp.ep_Item_Type = null;
                        excelproductsTemp.oldData.ep_Item_Type = excelproductsTemp.ep_Item_Type;

                        if (!Convert.IsDBNull(dr["ep_product"])) excelproductsTemp.ep_product = Convert.ToInt64(dr["ep_product"].ToString());
                        else excelproductsTemp.ep_product = null;
                        excelproductsTemp.oldData.ep_product = excelproductsTemp.ep_product;

                        if (!Convert.IsDBNull(dr["ep_size"])) excelproductsTemp.ep_size = Convert.ToInt32(dr["ep_size"].ToString());
                        else excelproductsTemp.ep_size = null;
                        excelproductsTemp.oldData.ep_size = excelproductsTemp.ep_size;

                        if (!Convert.IsDBNull(dr["ep_status"])) excelproductsTemp.ep_status = Convert.ToByte(dr["ep_status"].ToString());
                        else excelproductsTemp.ep_status = null;
                        excelproductsTemp.oldData.ep_status = excelproductsTemp.ep_status;

                        if (!Convert.IsDBNull(dr["ep_Item_id"])) excelproductsTemp.ep_Item_id = Convert.ToInt64(dr["ep_Item_id"].ToString());
                        else excelproductsTemp.ep_Item_id = null;
                        excelproductsTemp.oldData.ep_Item_id = excelproductsTemp.ep_Item_id;

                        if (!Convert.IsDBNull(dr["ep_market"])) excelproductsTemp.ep_market = Convert.ToInt32(dr["ep_market"].ToString());
                        else excelproductsTemp.ep_market = null;
                        excelproductsTemp.oldData.ep_market = excelproductsTemp.ep_market;

                        if (!Convert.IsDBNull(dr["ep_category"])) excelproductsTemp.ep_category = Convert.ToInt32(dr["ep_category"].ToString());
                        else excelproductsTemp.ep_category = null;
                        excelproductsTemp.oldData.ep_category = excelproductsTemp.ep_category;

                        // Flags are cleared before the object is stored, so each listed record
                        // starts with no pending changes.
                        excelproductsTemp.ResetChangesFlags();
                        excelproductsTempRecords.Add(excelproductsTemp);
                    }
                    // The reader is closed only after the loop has consumed every row.
                    dr.Close();
                    return true;
                }
                catch (Exception ex)
                {
                    if (debugMode) MessageBox.Show(ex.Message);
                    if (debugExceptionsMode) throw (ex);
                }
                return false;
            }
            /// <summary>
            /// Same mapping as GetRecords, but with no WHERE clause, so the whole table is loaded
            /// into memory. An empty table gives an empty list and true.
            /// </summary>
            public bool GetAll(out ArrayList excelproductsTempRecords)
            {
                excelproductsTempRecords = new ArrayList();
                ClsExcelproductsTemp excelproductsTemp;

                string sqlStat = "SELECT * FROM \x5BexcelproductsTemp\x5D";

                SqlDataReader dr;
                try
                {
                    if (!sqlEngine.ReadData(sqlStat, out dr)) throw (new Exception("Error in Get function"));
                    // Each row gets its own object, mapped and reset exactly as in GetRecords.
                    while (dr.Read())
                    {
                        excelproductsTemp = new ClsExcelproductsTemp();
                        if (!Convert.IsDBNull(dr["ep_id"])) excelproductsTemp.ep_id = Convert.ToInt64(dr["ep_id"].ToString());
                        else excelproductsTemp.ep_id = 0;
                        excelproductsTemp.oldData.ep_id = excelproductsTemp.ep_id;

                        if (!Convert.IsDBNull(dr["ep_Barcode"])) excelproductsTemp.ep_Barcode = Convert.ToString(dr["ep_Barcode"].ToString());
                        else excelproductsTemp.ep_Barcode = null;
                        excelproductsTemp.oldData.ep_Barcode = excelproductsTemp.ep_Barcode;

                        if (!Convert.IsDBNull(dr["ep_englishName"])) excelproductsTemp.ep_englishName = Convert.ToString(dr["ep_englishName"].ToString());
                        else excelproductsTemp.ep_englishName = null;
                        excelproductsTemp.oldData.ep_englishName = excelproductsTemp.ep_englishName;

                        if (!Convert.IsDBNull(dr["ep_price"])) excelproductsTemp.ep_price = Convert.ToDouble(dr["ep_price"].ToString());
                        else excelproductsTemp.ep_price = null;
                        excelproductsTemp.oldData.ep_price = excelproductsTemp.ep_price;

                        if (!Convert.IsDBNull(dr["ep_arabicName"])) excelproductsTemp.ep_arabicName = Convert.ToString(dr["ep_arabicName"].ToString());
                        else excelproductsTemp.ep_arabicName = null;
                        excelproductsTemp.oldData.ep_arabicName = excelproductsTemp.ep_arabicName;

                        if (!Convert.IsDBNull(dr["ep_supp_id"])) excelproductsTemp.ep_supp_id = Convert.ToInt64(dr["ep_supp_id"].ToString());
                        else excelproductsTemp.ep_supp_id = null;
                        excelproductsTemp.oldData.ep_supp_id = excelproductsTemp.ep_supp_id;

                        if (!Convert.IsDBNull(dr["ep_Item_Type"])) excelproductsTemp.ep_Item_Type = Convert.ToInt64(dr["ep_Item_Type"].ToString());
                        else excelproductsTemp.ep_Item_Type = null;
                        excelproductsTemp.oldData.ep_Item_Type = excelproductsTemp.ep_Item_Type;

                        if (!Convert.IsDBNull(dr["ep_product"])) excelproductsTemp.ep_product = Convert.ToInt64(dr["ep_product"].ToString());
                        else excelproductsTemp.ep_product = null;
                        excelproductsTemp.oldData.ep_product = excelproductsTemp.ep_product;

                        if (!Convert.IsDBNull(dr["ep_size"])) excelproductsTemp.ep_size = Convert.ToInt32(dr["ep_size"].ToString());
                        else excelproductsTemp.ep_size = null;
                        excelproductsTemp.oldData.ep_size = excelproductsTemp.ep_size;

                        if (!Convert.IsDBNull(dr["ep_status"])) excelproductsTemp.ep_status = Convert.ToByte(dr["ep_status"].ToString());
                        else excelproductsTemp.ep_status = null;
                        excelproductsTemp.oldData.ep_status = excelproductsTemp.ep_status;

                        if (!Convert.IsDBNull(dr["ep_Item_id"])) excelproductsTemp.ep_Item_id = Convert.ToInt64(dr["ep_Item_id"].ToString());
                        else excelproductsTemp.ep_Item_id = null;
                        excelproductsTemp.oldData.ep_Item_id = excelproductsTemp.ep_Item_id;

                        if (!Convert.IsDBNull(dr["ep_market"])) excelproductsTemp.ep_market = Convert.ToInt32(dr["ep_market"].ToString());
                        else excelproductsTemp.ep_market = null;
                        excelproductsTemp.oldData.ep_market = excelproductsTemp.ep_market;

                        if (!Convert.IsDBNull(dr["ep_category"])) excelproductsTemp.ep_category = Convert.ToInt32(dr["ep_category"].ToString());
                        else excelproductsTemp.ep_category = null;
                        excelproductsTemp.oldData.ep_category = excelproductsTemp.ep_category;

                        excelproductsTemp.ResetChangesFlags();
                        excelproductsTempRecords.Add(excelproductsTemp);
                    }
                    // The reader is closed after all rows are read, before the method reports
                    // success.
                    dr.Close();
                    if (excelproductsTempRecords.Count == 0) excelproductsTemp = null;
                    return true;
                }
                catch (Exception ex)
                {
                    if (debugMode) MessageBox.Show(ex.Message);
                    if (debugExceptionsMode) throw (ex);
                }
                return false;
            }
            /// <summary>
            /// Builds "colName&gt;'cmpValue' ORDER BY colName", and GetRecord takes the first row
            /// of that result, which is the row with the smallest colName value above cmpValue. For
            /// example, colName "ep_id" and cmpValue "7" give ep_id&gt;'7' ORDER BY ep_id. A null
            /// cmpValue is treated as an empty string, and embedded quotes are doubled. colName is
            /// inserted unquoted, so it must be a valid column expression.
            /// </summary>
            public bool GetNext(string colName, string cmpValue, out ClsExcelproductsTemp nextRecord)
            {
                return GetRecord(colName + ">'" + (cmpValue ?? "").Replace("'", "''") + "' ORDER BY " + colName, out nextRecord);
            }
            /// <summary>
            /// sqlCondition is joined with AND and without parentheses. A condition containing OR
            /// therefore needs its own parentheses to keep the "greater than" test applied to every
            /// alternative.
            /// </summary>
            public bool GetNext(string colName, string cmpValue, string sqlCondition, out ClsExcelproductsTemp nextRecord)
            {
                return GetRecord(colName + ">'" + (cmpValue ?? "").Replace("'", "''") + "' AND " + sqlCondition + " ORDER BY " + colName, out nextRecord);
            }
            /// <summary>
            /// Uses "&lt;" with a descending order, so the first row is the largest colName value
            /// below cmpValue. For example, cmpValue "7" on ep_id yields the highest id under 7.
            /// </summary>
            public bool GetPrevious(string colName, string cmpValue, out ClsExcelproductsTemp prevRecord)
            {
                return GetRecord(colName + "<'" + (cmpValue ?? "").Replace("'", "''") + "' ORDER BY " + colName + " DESC", out prevRecord);
            }
            /// <summary>
            /// Adds the extra condition with AND. As in GetNext, an OR inside sqlCondition needs
            /// its own parentheses.
            /// </summary>
            public bool GetPrevious(string colName, string cmpValue, string sqlCondition, out ClsExcelproductsTemp prevRecord)
            {
                return GetRecord(colName + "<'" + (cmpValue ?? "").Replace("'", "''") + "' AND " + sqlCondition + " ORDER BY " + colName + " DESC", out prevRecord);
            }
            /// <summary>
            /// Orders the table by colName and maps the first row through the reader overload of
            /// GetRecord. An empty table gives true with a null record. A ReadData failure returns
            /// false. A mapping failure is rethrown as an exception rather than returned, and in
            /// that case the reader is not closed here.
            /// </summary>
            public bool GetFirst(string colName, out ClsExcelproductsTemp firstRecord)
            {
                firstRecord = null;
                string sqlStat = "SELECT * FROM \x5BexcelproductsTemp\x5D ORDER BY " + colName;

                SqlDataReader dr;
                // ReadData failure is reported by the return value here, not by an exception,
                // unlike the mapping step below.
                if (!sqlEngine.ReadData(sqlStat, out dr)) return false;
                else
                {
                    if (!GetRecord(dr, out firstRecord)) throw (new Exception("Error in Get function"));
                    dr.Close();
                    return true;
                }
            }
            /// <summary>
            /// Filters with sqlCondition before ordering ascending. No matching row gives true with
            /// a null record.
            /// </summary>
            public bool GetFirst(string colName, string sqlCondition, out ClsExcelproductsTemp firstRecord)
            {
                firstRecord = null;
                string sqlStat = "SELECT * FROM \x5BexcelproductsTemp\x5D WHERE " + sqlCondition + " ORDER BY " + colName;

                SqlDataReader dr;
                if (!sqlEngine.ReadData(sqlStat, out dr)) return false;
                else
                {
                    if (!GetRecord(dr, out firstRecord)) throw (new Exception("Error in Get function"));
                    dr.Close();
                    return true;
                }
            }
            /// <summary>
            /// Descending order makes the first mapped row the one with the largest colName value.
            /// </summary>
            public bool GetLast(string colName, out ClsExcelproductsTemp lastRecord)
            {
                lastRecord = null;
                string sqlStat = "SELECT * FROM \x5BexcelproductsTemp\x5D ORDER BY " + colName + " DESC";

                SqlDataReader dr;
                if (!sqlEngine.ReadData(sqlStat, out dr)) return false;
                else
                {
                    if (!GetRecord(dr, out lastRecord)) throw (new Exception("Error in Get function"));
                    dr.Close();
                    return true;
                }
            }
            /// <summary>
            /// Filtered variant of GetLast. It combines the WHERE condition with a descending order
            /// and maps the top row.
            /// </summary>
            public bool GetLast(string colName, string sqlCondition, out ClsExcelproductsTemp lastRecord)
            {
                lastRecord = null;
                string sqlStat = "SELECT * FROM \x5BexcelproductsTemp\x5D WHERE " + sqlCondition + " ORDER BY " + colName + " DESC";

                SqlDataReader dr;
                if (!sqlEngine.ReadData(sqlStat, out dr)) return false;
                else
                {
                    if (!GetRecord(dr, out lastRecord)) throw (new Exception("Error in Get function"));
                    dr.Close();
                    return true;
                }
            }
            /// <summary>
            /// Inserts one row containing only the flagged columns. If no flag is raised, it
            /// returns true without touching the database and ep_id is left unchanged. On success,
            /// oldData is synced, flags are cleared, the statement is optionally replicated and
            /// ep_id is read back. Example: with only ep_Barcode "A'1" and ep_status 2 set, the
            /// method produces (ep_Barcode,ep_status) VALUES (N'A''1',N'2').
            /// </summary>
            public bool Add()
            {
                string sqlStat;
                string values = "";
                string names = "";
                ArrayList sqlPars = new ArrayList();

                try
                {
                    if (ep_Barcode_changed)
                    {
                        names += "ep_Barcode,";
                        // Text columns are written as N'…' literals with single quotes doubled. A
                        // null string is written as N'' (an empty string), not NULL.
                        values += "N'" + (ep_Barcode ?? "").Replace("'", "''") + "',";
                    }
                    if (ep_englishName_changed)
                    {
                        names += "ep_englishName,";
                        values += "N'" + (ep_englishName ?? "").Replace("'", "''") + "',";
                    }
                    if (ep_price_changed)
                    {
                        names += "ep_price,";
                        // The invariant culture guarantees a "." decimal separator, so 12.5 is
                        // written as N'12.5' in any locale. A null price becomes NULL.
                        values += ep_price == null ? "NULL," : "N'" + Convert.ToString(ep_price, System.Globalization.CultureInfo.InvariantCulture) + "',";
                    }
                    if (ep_arabicName_changed)
                    {
                        names += "ep_arabicName,";
                        values += "N'" + (ep_arabicName ?? "").Replace("'", "''") + "',";
                    }
                    if (ep_supp_id_changed)
                    {
                        names += "ep_supp_id,";
                        // Numeric columns are written as quoted literals such as N'42', which
                        // leaves SQL Server to convert the text to the column type. A null value
                        // becomes NULL.
                        values += ep_supp_id == null ? "NULL," : "N'" + ep_supp_id + "',";
                    }
                    if (ep_Item_Type_changed)
                    {
                        names += "ep_Item_Type,";
                        values += ep_Item_Type == null ? "NULL," : "N'" + ep_Item_Type + "',";
                    }
                    if (ep_product_changed)
                    {
                        names += "ep_product,";
                        values += ep_product == null ? "NULL," : "N'" + ep_product + "',";
                    }
                    if (ep_size_changed)
                    {
                        names += "ep_size,";
                        values += ep_size == null ? "NULL," : "N'" + ep_size + "',";
                    }
                    if (ep_status_changed)
                    {
                        names += "ep_status,";
                        values += ep_status == null ? "NULL," : "N'" + ep_status + "',";
                    }
                    if (ep_Item_id_changed)
                    {
                        names += "ep_Item_id,";
                        values += ep_Item_id == null ? "NULL," : "N'" + ep_Item_id + "',";
                    }
                    if (ep_market_changed)
                    {
                        names += "ep_market,";
                        values += ep_market == null ? "NULL," : "N'" + ep_market + "',";
                    }
                    if (ep_category_changed)
                    {
                        names += "ep_category,";
                        values += ep_category == null ? "NULL," : "N'" + ep_category + "',";
                    }

                    // Returning here means "nothing to insert", not an error, so repeating Add
                    // without further edits is harmless.
                    if (names == "") return true;

                    // Every fragment ends in a comma, so one trailing character is cut from each
                    // list. That is only valid because at least one column was appended.
                    names = names.Substring(0, names.Length - 1);
                    values = values.Substring(0, values.Length - 1);

                    sqlStat = "INSERT INTO \x5BexcelproductsTemp\x5D (" + names + ") VALUES (" + values + ")";

                    if (sqlPars.Count == 0)
                    {
                        if (!sqlEngine.NonQueryCommand(sqlStat)) throw (new Exception("Error in Add function, can not execute sql statement"));
                    }
                    else
                        if (!sqlEngine.NonQueryCommand(sqlStat, sqlPars)) throw (new Exception("Error in Add function, can not execute sql statement"));

                    // oldData is brought in line with the current values, so later setter
                    // comparisons are against what was just inserted. ep_id is copied before the
                    // id read-back below, so oldData.ep_id keeps the value ep_id had before the
                    // insert.
                    oldData.ep_id = ep_id;
                    oldData.ep_Barcode = ep_Barcode;
                    oldData.ep_englishName = ep_englishName;
                    oldData.ep_price = ep_price;
                    oldData.ep_arabicName = ep_arabicName;
                    oldData.ep_supp_id = ep_supp_id;
                    oldData.ep_Item_Type = ep_Item_Type;
                    oldData.ep_product = ep_product;
                    oldData.ep_size = ep_size;
                    oldData.ep_status = ep_status;
                    oldData.ep_Item_id = ep_Item_id;
                    oldData.ep_market = ep_market;
                    oldData.ep_category = ep_category;

                    // Clearing the flags here means a second Add with no edits stops at the
                    // empty-names check instead of inserting a duplicate row.
                    ResetChangesFlags();

                    // Replication needs both the class-wide switch on ClsFenmevik and this
                    // instance's own switch.
                    if (ClsFenmevik.replicationActive && replicationActive)
                        if (sqlPars.Count == 0) Replicate(sqlStat);
                        else Replicate(sqlStat, sqlPars);

                    // ep_id is not in the INSERT. It is filled afterwards through GetTopRecordID
                    // writing into the df_ep_id backing field by reference, so no setter runs and
                    // no flag is raised. If this step fails, the row has already been inserted
                    // even though the method returns false.
                    if (!sqlEngine.GetTopRecordID("\x5BexcelproductsTemp\x5D", "ep_id", ref df_ep_id)) throw (new Exception("Error in Add function, can't read id"));
                    return true;
                }
                catch (Exception ex)
                {
                    // Any exception, including a failed insert or id read, is handled per
                    // debugMode and debugExceptionsMode, and then reported as false.
                    if (debugMode) MessageBox.Show(ex.Message);
                    if (debugExceptionsMode) throw (ex);
                }
                return false;
            }
        }
        #endregion
    }
