/*
 * Loads rows of the excelproducts table into ClsExcelproducts objects and defines the
 * excelproducts_images entity, whose setters record which columns changed. The three loaders share
 * one pattern: build a SELECT, get a SqlDataReader from a SqlEngine, copy each column into a
 * property and its oldData mirror with DBNull mapped to null (or 0 for ep_id), then call
 * ResetChangesFlags once per record. Failures all reach a catch block that shows a message box or
 * rethrows depending on debugMode and debugExceptionsMode, and otherwise returns false. The images
 * entity keeps a current value, an oldData copy and a changed flag per column, and
 * DependanciesExist runs the SQL statements queued in relationshipChecks.
 */
using System;
using System.Data;
using System.Collections;
using System.Windows.Forms;
using System.Data.SqlClient;
using GenericDBEngine;

/// <summary>
/// Data Access Layer wrapper class
/// </summary>

public static partial class ClsFenmevik
{
    #region Entity classes

    public partial class ClsExcelproducts
    {
        /// <summary>
        /// Groups the static loaders for ClsExcelproducts; each returns a bool for success and
        /// hands its data back through an out parameter, so callers must check the return value
        /// before trusting the output.
        /// </summary>
        public static class Functions
        {
             
            /// <summary>
            /// Gets a Excelproducts record from the database according to the condition provided
            /// </summary>
            /// <returns>True = Retrieve successful, False = Retrieve failed</returns>
            public static bool GetRecord(string condition, out ClsExcelproducts excelproducts)
            {
                // The record is created before the query runs so the out parameter is assigned on
                // every path; it is replaced with null later if no row matches or the query fails.
                excelproducts = new ClsExcelproducts();
                string sqlStatement = "SELECT * FROM [excelproducts]";

                // The condition is appended as-is after WHERE, so the caller supplies a complete
                // SQL predicate; for example "ep_id = 5" gives SELECT * FROM [excelproducts] WHERE
                // ep_id = 5.
                sqlStatement += " WHERE " + condition;

                try
                {
                    // Unlike GetRecords and GetAll, which use the shared ClsFenmevik.sqlEngine,
                    // this method builds its own SqlEngine from ClsFenmevik.connectionString on
                    // each call.
                    SqlEngine sqlEngine = new SqlEngine(ClsFenmevik.connectionString);
                    SqlDataReader reader;
                    // A false return from ReadData is turned into an exception so that it reaches
                    // the same catch block as any other failure and ends in the false return at
                    // the bottom.
                    if (!sqlEngine.ReadData(sqlStatement, out reader))
                        throw new Exception("Error in Get function");

                    // Only the first row is read even when the condition matches several; with no
                    // ORDER BY, which row comes first is up to the database, so use GetRecords
                    // when more than one row may match.
                    if (reader.Read())
                    {
                        // Each column follows the same steps: test for DBNull, otherwise convert
                        // through the value's string form, then copy the result into oldData;
                        // ep_id is the only column that falls back to 0 instead of null.
                        if (!Convert.IsDBNull(reader["ep_id"]))
                        {
                            // The value is rendered with ToString and parsed back with
                            // Convert.ToInt64, so a stored 42 becomes "42" and then 42; both steps
                            // use the current culture, so the round trip keeps the value.
                            excelproducts.ep_id = Convert.ToInt64(reader["ep_id"].ToString());
                        }
                        else
                            excelproducts.ep_id = 0;
                        // Copying into oldData right after each assignment makes the mirror hold
                        // the value exactly as loaded from the database.
                        excelproducts.oldData.ep_id = excelproducts.ep_id;
                        if (!Convert.IsDBNull(reader["ep_Barcode"]))
                        {
                            // Convert.ToString on a string returns the same text, so text columns
                            // are copied as stored; only DBNull becomes null.
                            excelproducts.ep_Barcode = Convert.ToString(reader["ep_Barcode"].ToString());
                        }
                        else
                            excelproducts.ep_Barcode = null;
                        excelproducts.oldData.ep_Barcode = excelproducts.ep_Barcode;
                        if (!Convert.IsDBNull(reader["ep_englishName"]))
                        {
                            excelproducts.ep_englishName = Convert.ToString(reader["ep_englishName"].ToString());
                        }
                        else
                            excelproducts.ep_englishName = null;
                        excelproducts.oldData.ep_englishName = excelproducts.ep_englishName;
                        if (!Convert.IsDBNull(reader["ep_price"]))
                        {
                            excelproducts.ep_price = Convert.ToDouble(reader["ep_price"].ToString());
                        }
                        else
                            excelproducts.ep_price = null;
                        excelproducts.oldData.ep_price = excelproducts.ep_price;
                        if (!Convert.IsDBNull(reader["ep_arabicName"]))
                        {
                            excelproducts.ep_arabicName = Convert.ToString(reader["ep_arabicName"].ToString());
                        }
                        else
                            excelproducts.ep_arabicName = null;
                        excelproducts.oldData.ep_arabicName = excelproducts.ep_arabicName;
                        if (!Convert.IsDBNull(reader["ep_supp_id"]))
                        {
                            excelproducts.ep_supp_id = Convert.ToInt64(reader["ep_supp_id"].ToString());
                        }
                        else
                            excelproducts.ep_supp_id = null;
                        excelproducts.oldData.ep_supp_id = excelproducts.ep_supp_id;
                        if (!Convert.IsDBNull(reader["ep_Item_Type"]))
                        {
                            excelproducts.ep_Item_Type = Convert.ToInt64(reader["ep_Item_Type"].ToString());
                        }
                        else
                            excelproducts.ep_Item_Type = null;
                        excelproducts.oldData.ep_Item_Type = excelproducts.ep_Item_Type;
                        if (!Convert.IsDBNull(reader["ep_product"]))
                        {
                            excelproducts.ep_product = Convert.ToInt64(reader["ep_product"].ToString());
                        }
                        else
                            excelproducts.ep_product = null;
                        excelproducts.oldData.ep_product = excelproducts.ep_product;
                        if (!Convert.IsDBNull(reader["ep_size"]))
                        {
                            // Convert.ToInt32 throws OverflowException for text outside the Int32
                            // range, which the catch block turns into a false return for the whole
                            // record.
                            excelproducts.ep_size = Convert.ToInt32(reader["ep_size"].ToString());
                        }
                        else
                            excelproducts.ep_size = null;
                        excelproducts.oldData.ep_size = excelproducts.ep_size;
                        if (!Convert.IsDBNull(reader["ep_status"]))
                        {
                            // Convert.ToByte accepts only 0 to 255; a stored 1 becomes 1, and any
                            // value outside that range raises an exception that ends the call in
                            // the catch block.
                            excelproducts.ep_status = Convert.ToByte(reader["ep_status"].ToString());
                        }
                        else
                            excelproducts.ep_status = null;
                        excelproducts.oldData.ep_status = excelproducts.ep_status;
                        if (!Convert.IsDBNull(reader["ep_Item_id"]))
                        {
                            excelproducts.ep_Item_id = Convert.ToInt64(reader["ep_Item_id"].ToString());
                        }
                        else
                            excelproducts.ep_Item_id = null;
                        excelproducts.oldData.ep_Item_id = excelproducts.ep_Item_id;
                        if (!Convert.IsDBNull(reader["ep_market"]))
                        {
                            excelproducts.ep_market = Convert.ToInt32(reader["ep_market"].ToString());
                        }
                        else
                            excelproducts.ep_market = null;
                        excelproducts.oldData.ep_market = excelproducts.ep_market;
                        if (!Convert.IsDBNull(reader["ep_category"]))
                        {
                            excelproducts.ep_category = Convert.ToInt32(reader["ep_category"].ToString());
                        }
                        else
                            excelproducts.ep_category = null;
                        excelproducts.oldData.ep_category = excelproducts.ep_category;
                        if (!Convert.IsDBNull(reader["ep_brand_en"]))
                        {
                            excelproducts.ep_brand_en = Convert.ToString(reader["ep_brand_en"].ToString());
                        }
                        else
                            excelproducts.ep_brand_en = null;
                        excelproducts.oldData.ep_brand_en = excelproducts.ep_brand_en;
                        if (!Convert.IsDBNull(reader["ep_has_similerproducts"]))
                        {
                            excelproducts.ep_has_similerproducts = Convert.ToByte(reader["ep_has_similerproducts"].ToString());
                        }
                        else
                            excelproducts.ep_has_similerproducts = null;
                        excelproducts.oldData.ep_has_similerproducts = excelproducts.ep_has_similerproducts;
                        if (!Convert.IsDBNull(reader["ep_productLine"]))
                        {
                            excelproducts.ep_productLine = Convert.ToInt64(reader["ep_productLine"].ToString());
                        }
                        else
                            excelproducts.ep_productLine = null;
                        excelproducts.oldData.ep_productLine = excelproducts.ep_productLine;
                        if (!Convert.IsDBNull(reader["ep_description"]))
                        {
                            excelproducts.ep_description = Convert.ToString(reader["ep_description"].ToString());
                        }
                        else
                            excelproducts.ep_description = null;
                        excelproducts.oldData.ep_description = excelproducts.ep_description;
                        if (!Convert.IsDBNull(reader["ep_numberOfUnites"]))
                        {
                            // ep_numberOfUnites is narrowed to Int16, so text outside -32768 to
                            // 32767 fails the conversion and the whole call returns false.
                            excelproducts.ep_numberOfUnites = Convert.ToInt16(reader["ep_numberOfUnites"].ToString());
                        }
                        else
                            excelproducts.ep_numberOfUnites = null;
                        excelproducts.oldData.ep_numberOfUnites = excelproducts.ep_numberOfUnites;
                        if (!Convert.IsDBNull(reader["ep_isOffer"]))
                        {
                            excelproducts.ep_isOffer = Convert.ToByte(reader["ep_isOffer"].ToString());
                        }
                        else
                            excelproducts.ep_isOffer = null;
                        excelproducts.oldData.ep_isOffer = excelproducts.ep_isOffer;
                        if (!Convert.IsDBNull(reader["ep_isBundle"]))
                        {
                            excelproducts.ep_isBundle = Convert.ToByte(reader["ep_isBundle"].ToString());
                        }
                        else
                            excelproducts.ep_isBundle = null;
                        excelproducts.oldData.ep_isBundle = excelproducts.ep_isBundle;
                        if (!Convert.IsDBNull(reader["ep_parentID"]))
                        {
                            excelproducts.ep_parentID = Convert.ToInt64(reader["ep_parentID"].ToString());
                        }
                        else
                            excelproducts.ep_parentID = null;
                        excelproducts.oldData.ep_parentID = excelproducts.ep_parentID;
                        if (!Convert.IsDBNull(reader["ep_offer_quantity"]))
                        {
                            excelproducts.ep_offer_quantity = Convert.ToInt32(reader["ep_offer_quantity"].ToString());
                        }
                        else
                            excelproducts.ep_offer_quantity = null;
                        excelproducts.oldData.ep_offer_quantity = excelproducts.ep_offer_quantity;
                        if (!Convert.IsDBNull(reader["ep_disable_pr_inapp"]))
                        {
                            excelproducts.ep_disable_pr_inapp = Convert.ToByte(reader["ep_disable_pr_inapp"].ToString());
                        }
                        else
                            excelproducts.ep_disable_pr_inapp = null;
                        excelproducts.oldData.ep_disable_pr_inapp = excelproducts.ep_disable_pr_inapp;
                        // ResetChangesFlags runs once, after every field and its oldData copy are
                        // assigned; moving it earlier would let the assignments above come after
                        // it.
                        excelproducts.ResetChangesFlags();
                    }
                    else
                        excelproducts = null;
                    // The reader is closed on both the found and not-found paths; a miss still
                    // returns true with a null record, so true with null means the query ran but
                    // nothing matched.
                    reader.Close();

                    return true;
                }
                catch (Exception ex)
                {
                    // Any exception, including the one thrown for a failed ReadData, lands here:
                    // debugMode shows the message in a message box, debugExceptionsMode rethrows
                    // it to the caller, and with neither set the error goes no further than this
                    // block.
                    if (debugMode)
                        System.Windows.Forms.MessageBox.Show(ex.Message);
                    if (debugExceptionsMode)
                        throw ex;
                }

                // Reached only when the try block threw and the exception was not rethrown; the
                // record is cleared so a false return never carries a partly filled object.
                excelproducts = null;
                return false;
            }

            /// <summary>
            /// Gets instances of the Excelproducts class from the database according to the condition provided
            /// </summary>
            /// <returns>True = Retrieve successful, False = Retrieve failed</returns>
            public static bool GetRecords(string condition, out ArrayList excelproductsRecords)
            {
                // The list is created up front so the out parameter is non-null on every path,
                // including failure.
                excelproductsRecords = new ArrayList();
                ClsExcelproducts excelproducts;

                string sqlStatement = "SELECT * FROM [excelproducts]";

                // Same as-is WHERE as GetRecord; the caller's predicate decides which rows come
                // back, and a query that matches nothing gives an empty list with a true return.
                sqlStatement += " WHERE " + condition;

                try
                {
                    SqlDataReader reader;
                    // Uses the shared ClsFenmevik.sqlEngine rather than a new engine, so that
                    // static field must be set up before this method is called.
                    if (!ClsFenmevik.sqlEngine.ReadData(sqlStatement, out reader))
                        throw new Exception("Error in Get function");

                    while (reader.Read())
                    {
                        // Each row gets a fresh ClsExcelproducts so the list entries are
                        // independent objects; reusing one instance would leave every entry
                        // pointing at the last row's values.
                        excelproducts = new ClsExcelproducts();
                        if (!Convert.IsDBNull(reader["ep_id"]))
                        {
                            excelproducts.ep_id = Convert.ToInt64(reader["ep_id"].ToString());
                        }
                        else
                            excelproducts.ep_id = 0;
                        excelproducts.oldData.ep_id = excelproducts.ep_id;
                        if (!Convert.IsDBNull(reader["ep_Barcode"]))
                        {
                            excelproducts.ep_Barcode = Convert.ToString(reader["ep_Barcode"].ToString());
                        }
                        else
                            excelproducts.ep_Barcode = null;
                        excelproducts.oldData.ep_Barcode = excelproducts.ep_Barcode;
                        if (!Convert.IsDBNull(reader["ep_englishName"]))
                        {
                            excelproducts.ep_englishName = Convert.ToString(reader["ep_englishName"].ToString());
                        }
                        else
                            excelproducts.ep_englishName = null;
                        excelproducts.oldData.ep_englishName = excelproducts.ep_englishName;
                        if (!Convert.IsDBNull(reader["ep_price"]))
                        {
                            excelproducts.ep_price = Convert.ToDouble(reader["ep_price"].ToString());
                        }
                        else
                            excelproducts.ep_price = null;
                        excelproducts.oldData.ep_price = excelproducts.ep_price;
                        if (!Convert.IsDBNull(reader["ep_arabicName"]))
                        {
                            excelproducts.ep_arabicName = Convert.ToString(reader["ep_arabicName"].ToString());
                        }
                        else
                            excelproducts.ep_arabicName = null;
                        excelproducts.oldData.ep_arabicName = excelproducts.ep_arabicName;
                        if (!Convert.IsDBNull(reader["ep_supp_id"]))
                        {
                            excelproducts.ep_supp_id = Convert.ToInt64(reader["ep_supp_id"].ToString());
                        }
                        else
                            excelproducts.ep_supp_id = null;
                        excelproducts.oldData.ep_supp_id = excelproducts.ep_supp_id;
                        if (!Convert.IsDBNull(reader["ep_Item_Type"]))
                        {
                            excelproducts.ep_Item_Type = Convert.ToInt64(reader["ep_Item_Type"].ToString());
                        }
                        else
                            excelproducts.ep_Item_Type = null;
                        excelproducts.oldData.ep_Item_Type = excelproducts.ep_Item_Type;
                        if (!Convert.IsDBNull(reader["ep_product"]))
                        {
                            excelproducts.ep_product = Convert.ToInt64(reader["ep_product"].ToString());
                        }
                        else
                            excelproducts.ep_product = null;
                        excelproducts.oldData.ep_product = excelproducts.ep_product;
                        if (!Convert.IsDBNull(reader["ep_size"]))
                        {
                            excelproducts.ep_size = Convert.ToInt32(reader["ep_size"].ToString());
                        }
                        else
                            excelproducts.ep_size = null;
                        excelproducts.oldData.ep_size = excelproducts.ep_size;
                        if (!Convert.IsDBNull(reader["ep_status"]))
                        {
                            excelproducts.ep_status = Convert.ToByte(reader["ep_status"].ToString());
                        }
                        else
                            excelproducts.ep_status = null;
                        excelproducts.oldData.ep_status = excelproducts.ep_status;
                        if (!Convert.IsDBNull(reader["ep_Item_id"]))
                        {
                            excelproducts.ep_Item_id = Convert.ToInt64(reader["ep_Item_id"].ToString());
                        }
                        else
                            excelproducts.ep_Item_id = null;
                        excelproducts.oldData.ep_Item_id = excelproducts.ep_Item_id;
                        if (!Convert.IsDBNull(reader["ep_market"]))
                        {
                            excelproducts.ep_market = Convert.ToInt32(reader["ep_market"].ToString());
                        }
                        else
                            excelproducts.ep_market = null;
                        excelproducts.oldData.ep_market = excelproducts.ep_market;
                        if (!Convert.IsDBNull(reader["ep_category"]))
                        {
                            excelproducts.ep_category = Convert.ToInt32(reader["ep_category"].ToString());
                        }
                        else
                            excelproducts.ep_category = null;
                        excelproducts.oldData.ep_category = excelproducts.ep_category;
                        if (!Convert.IsDBNull(reader["ep_brand_en"]))
                        {
                            excelproducts.ep_brand_en = Convert.ToString(reader["ep_brand_en"].ToString());
                        }
                        else
                            excelproducts.ep_brand_en = null;
                        excelproducts.oldData.ep_brand_en = excelproducts.ep_brand_en;
                        if (!Convert.IsDBNull(reader["ep_has_similerproducts"]))
                        {
                            excelproducts.ep_has_similerproducts = Convert.ToByte(reader["ep_has_similerproducts"].ToString());
                        }
                        else
                            excelproducts.ep_has_similerproducts = null;
                        excelproducts.oldData.ep_has_similerproducts = excelproducts.ep_has_similerproducts;
                        if (!Convert.IsDBNull(reader["ep_productLine"]))
                        {
                            excelproducts.ep_productLine = Convert.ToInt64(reader["ep_productLine"].ToString());
                        }
                        else
                            excelproducts.ep_productLine = null;
                        excelproducts.oldData.ep_productLine = excelproducts.ep_productLine;
                        if (!Convert.IsDBNull(reader["ep_description"]))
                        {
                            excelproducts.ep_description = Convert.ToString(reader["ep_description"].ToString());
                        }
                        else
                            excelproducts.ep_description = null;
                        excelproducts.oldData.ep_description = excelproducts.ep_description;
                        if (!Convert.IsDBNull(reader["ep_numberOfUnites"]))
                        {
                            excelproducts.ep_numberOfUnites = Convert.ToInt16(reader["ep_numberOfUnites"].ToString());
                        }
                        else
                            excelproducts.ep_numberOfUnites = null;
                        excelproducts.oldData.ep_numberOfUnites = excelproducts.ep_numberOfUnites;
                        if (!Convert.IsDBNull(reader["ep_isOffer"]))
                        {
                            excelproducts.ep_isOffer = Convert.ToByte(reader["ep_isOffer"].ToString());
                        }
                        else
                            excelproducts.ep_isOffer = null;
                        excelproducts.oldData.ep_isOffer = excelproducts.ep_isOffer;
                        if (!Convert.IsDBNull(reader["ep_isBundle"]))
                        {
                            excelproducts.ep_isBundle = Convert.ToByte(reader["ep_isBundle"].ToString());
                        }
                        else
                            excelproducts.ep_isBundle = null;
                        excelproducts.oldData.ep_isBundle = excelproducts.ep_isBundle;
                        if (!Convert.IsDBNull(reader["ep_parentID"]))
                        {
                            excelproducts.ep_parentID = Convert.ToInt64(reader["ep_parentID"].ToString());
                        }
                        else
                            excelproducts.ep_parentID = null;
                        excelproducts.oldData.ep_parentID = excelproducts.ep_parentID;
                        if (!Convert.IsDBNull(reader["ep_offer_quantity"]))
                        {
                            excelproducts.ep_offer_quantity = Convert.ToInt32(reader["ep_offer_quantity"].ToString());
                        }
                        else
                            excelproducts.ep_offer_quantity = null;
                        excelproducts.oldData.ep_offer_quantity = excelproducts.ep_offer_quantity;
                        if (!Convert.IsDBNull(reader["ep_disable_pr_inapp"]))
                        {
                            excelproducts.ep_disable_pr_inapp = Convert.ToByte(reader["ep_disable_pr_inapp"].ToString());
                        }
                        else
                            excelproducts.ep_disable_pr_inapp = null;
                        excelproducts.oldData.ep_disable_pr_inapp = excelproducts.ep_disable_pr_inapp;
                        // The reset happens per record before it is added, so each object in the
                        // list starts in the same state as one returned by GetRecord.
                        excelproducts.ResetChangesFlags();

                        // ArrayList stores entries as object; callers must cast each element back
                        // to ClsExcelproducts.
                        excelproductsRecords.Add(excelproducts);
                    }
                    reader.Close();

                    return true;
                }
                catch (Exception ex)
                {
                    // On failure the list is not cleared, so it keeps whatever rows were added
                    // before the exception while the method returns false; check the return value
                    // before using the list.
                    if (debugMode)
                        System.Windows.Forms.MessageBox.Show(ex.Message);
                    if (debugExceptionsMode)
                        throw ex;
                }

                // Reached only after an exception that was not rethrown.
                return false;
            }

            /// <summary>
            /// Gets all Excelproducts instances from the database
            /// </summary>
            /// <returns>True = Retrieve successful, False = Retrieve failed</returns>
            public static bool GetAll(out ArrayList excelproductsRecords)
            {
                // No condition is taken, so the statement is the bare SELECT over the whole table
                // and the list grows with the table's row count.
                excelproductsRecords = new ArrayList();
                ClsExcelproducts excelproducts;

                string sqlStatement = "SELECT * FROM [excelproducts]";

                try
                {
                    SqlDataReader reader;
                    // Like GetRecords, this depends on the shared ClsFenmevik.sqlEngine rather
                    // than creating its own.
                    if (!ClsFenmevik.sqlEngine.ReadData(sqlStatement, out reader))
                        throw new Exception("Error in Get function");

                    while (reader.Read())
                    {
                        // The column conversions below repeat those in GetRecord and GetRecords; a
                        // change to any column's type or null handling has to be made in all three
                        // loaders to keep the objects they build alike.
                        excelproducts = new ClsExcelproducts();
                        if (!Convert.IsDBNull(reader["ep_id"]))
                        {
                            excelproducts.ep_id = Convert.ToInt64(reader["ep_id"].ToString());
                        }
                        else
                            excelproducts.ep_id = 0;
                        excelproducts.oldData.ep_id = excelproducts.ep_id;
                        if (!Convert.IsDBNull(reader["ep_Barcode"]))
                        {
                            excelproducts.ep_Barcode = Convert.ToString(reader["ep_Barcode"].ToString());
                        }
                        else
                            excelproducts.ep_Barcode = null;
                        excelproducts.oldData.ep_Barcode = excelproducts.ep_Barcode;
                        if (!Convert.IsDBNull(reader["ep_englishName"]))
                        {
                            excelproducts.ep_englishName = Convert.ToString(reader["ep_englishName"].ToString());
                        }
                        else
                            excelproducts.ep_englishName = null;
                        excelproducts.oldData.ep_englishName = excelproducts.ep_englishName;
                        if (!Convert.IsDBNull(reader["ep_price"]))
                        {
                            excelproducts.ep_price = Convert.ToDouble(reader["ep_price"].ToString());
                        }
                        else
                            excelproducts.ep_price = null;
                        excelproducts.oldData.ep_price = excelproducts.ep_price;
                        if (!Convert.IsDBNull(reader["ep_arabicName"]))
                        {
                            excelproducts.ep_arabicName = Convert.ToString(reader["ep_arabicName"].ToString());
                        }
                        else
                            excelproducts.ep_arabicName = null;
                        excelproducts.oldData.ep_arabicName = excelproducts.ep_arabicName;
                        if (!Convert.IsDBNull(reader["ep_supp_id"]))
                        {
                            excelproducts.ep_supp_id = Convert.ToInt64(reader["ep_supp_id"].ToString());
                        }
                        else
                            excelproducts.ep_supp_id = null;
                        excelproducts.oldData.ep_supp_id = excelproducts.ep_supp_id;
                        if (!Convert.IsDBNull(reader["ep_Item_Type"]))
                        {
                            excelproducts.ep_Item_Type = Convert.ToInt64(reader["ep_Item_Type"].ToString());
                        }
                        else
                            excelproducts.ep_Item_Type = null;
                        excelproducts.oldData.ep_Item_Type = excelproducts.ep_Item_Type;
                        if (!Convert.IsDBNull(reader["ep_product"]))
                        {
                            excelproducts.ep_product = Convert.ToInt64(reader["ep_product"].ToString());
                        }
                        else
                            excelproducts.ep_product = null;
                        excelproducts.oldData.ep_product = excelproducts.ep_product;
                        if (!Convert.IsDBNull(reader["ep_size"]))
                        {
                            excelproducts.ep_size = Convert.ToInt32(reader["ep_size"].ToString());
                        }
                        else
                            excelproducts.ep_size = null;
                        excelproducts.oldData.ep_size = excelproducts.ep_size;
                        if (!Convert.IsDBNull(reader["ep_status"]))
                        {
                            excelproducts.ep_status = Convert.ToByte(reader["ep_status"].ToString());
                        }
                        else
                            excelproducts.ep_status = null;
                        excelproducts.oldData.ep_status = excelproducts.ep_status;
                        if (!Convert.IsDBNull(reader["ep_Item_id"]))
                        {
                            excelproducts.ep_Item_id = Convert.ToInt64(reader["ep_Item_id"].ToString());
                        }
                        else
                            excelproducts.ep_Item_id = null;
                        excelproducts.oldData.ep_Item_id = excelproducts.ep_Item_id;
                        if (!Convert.IsDBNull(reader["ep_market"]))
                        {
                            excelproducts.ep_market = Convert.ToInt32(reader["ep_market"].ToString());
                        }
                        else
                            excelproducts.ep_market = null;
                        excelproducts.oldData.ep_market = excelproducts.ep_market;
                        if (!Convert.IsDBNull(reader["ep_category"]))
                        {
                            excelproducts.ep_category = Convert.ToInt32(reader["ep_category"].ToString());
                        }
                        else
                            excelproducts.ep_category = null;
                        excelproducts.oldData.ep_category = excelproducts.ep_category;
                        if (!Convert.IsDBNull(reader["ep_brand_en"]))
                        {
                            excelproducts.ep_brand_en = Convert.ToString(reader["ep_brand_en"].ToString());
                        }
                        else
                            excelproducts.ep_brand_en = null;
                        excelproducts.oldData.ep_brand_en = excelproducts.ep_brand_en;
                        if (!Convert.IsDBNull(reader["ep_has_similerproducts"]))
                        {
                            excelproducts.ep_has_similerproducts = Convert.ToByte(reader["ep_has_similerproducts"].ToString());
                        }
                        else
                            excelproducts.ep_has_similerproducts = null;
                        excelproducts.oldData.ep_has_similerproducts = excelproducts.ep_has_similerproducts;
                        if (!Convert.IsDBNull(reader["ep_productLine"]))
                        {
                            excelproducts.ep_productLine = Convert.ToInt64(reader["ep_productLine"].ToString());
                        }
                        else
                            excelproducts.ep_productLine = null;
                        excelproducts.oldData.ep_productLine = excelproducts.ep_productLine;
                        if (!Convert.IsDBNull(reader["ep_description"]))
                        {
                            excelproducts.ep_description = Convert.ToString(reader["ep_description"].ToString());
                        }
                        else
                            excelproducts.ep_description = null;
                        excelproducts.oldData.ep_description = excelproducts.ep_description;
                        if (!Convert.IsDBNull(reader["ep_numberOfUnites"]))
                        {
                            excelproducts.ep_numberOfUnites = Convert.ToInt16(reader["ep_numberOfUnites"].ToString());
                        }
                        else
                            excelproducts.ep_numberOfUnites = null;
                        excelproducts.oldData.ep_numberOfUnites = excelproducts.ep_numberOfUnites;
                        if (!Convert.IsDBNull(reader["ep_isOffer"]))
                        {
                            excelproducts.ep_isOffer = Convert.ToByte(reader["ep_isOffer"].ToString());
                        }
                        else
                            excelproducts.ep_isOffer = null;
                        excelproducts.oldData.ep_isOffer = excelproducts.ep_isOffer;
                        if (!Convert.IsDBNull(reader["ep_isBundle"]))
                        {
                            excelproducts.ep_isBundle = Convert.ToByte(reader["ep_isBundle"].ToString());
                        }
                        else
                            excelproducts.ep_isBundle = null;
                        excelproducts.oldData.ep_isBundle = excelproducts.ep_isBundle;
                        if (!Convert.IsDBNull(reader["ep_parentID"]))
                        {
                            excelproducts.ep_parentID = Convert.ToInt64(reader["ep_parentID"].ToString());
                        }
                        else
                            excelproducts.ep_parentID = null;
                        excelproducts.oldData.ep_parentID = excelproducts.ep_parentID;
                        if (!Convert.IsDBNull(reader["ep_offer_quantity"]))
                        {
                            excelproducts.ep_offer_quantity = Convert.ToInt32(reader["ep_offer_quantity"].ToString());
                        }
                        else
                            excelproducts.ep_offer_quantity = null;
                        excelproducts.oldData.ep_offer_quantity = excelproducts.ep_offer_quantity;
                        if (!Convert.IsDBNull(reader["ep_disable_pr_inapp"]))
                        {
                            excelproducts.ep_disable_pr_inapp = Convert.ToByte(reader["ep_disable_pr_inapp"].ToString());
                        }
                        else
                            excelproducts.ep_disable_pr_inapp = null;
                        excelproducts.oldData.ep_disable_pr_inapp = excelproducts.ep_disable_pr_inapp;
                        excelproducts.ResetChangesFlags();

                        excelproductsRecords.Add(excelproducts);
                    }
                    // An empty table is a success: the loop never runs and the method returns true
                    // with an empty list.
                    reader.Close();

                    if (excelproductsRecords.Count == 0)
                        excelproducts = null;

                    return true;

                }
                catch (Exception ex)
                {
                    // Same handling as the other loaders: a message box in debugMode, a rethrow in
                    // debugExceptionsMode, otherwise a false return with the list as far as it was
                    // filled.
                    if (debugMode)
                        System.Windows.Forms.MessageBox.Show(ex.Message);
                    if (debugExceptionsMode)
                        throw ex;
                }

                return false;
            }
        }

    }

    [Serializable]
    public partial class ClsExcelproducts_images
    {
        #region excelproducts_images

        #region Fields

        /// <summary>
        /// Default SELECT over excelproducts_images; each instance holds its own copy, readable and
        /// replaceable through BasicQueryString.
        /// </summary>
        private string basicQueryString = "SELECT * FROM [excelproducts_images]";

        /// <summary>
        /// SQL statements that DependanciesExist passes one by one to sqlEngine.DataExists; it
        /// starts empty, and callers add the statements to check.
        /// </summary>
        public System.Collections.ArrayList relationshipChecks = new ArrayList();

        /// <summary>
        /// One flag per column, raised by that column's setter and cleared together by
        /// ResetChangesFlags; they are public, so callers can also read or set them directly.
        /// </summary>
        public bool ep_img_id_changed = false;
        public bool ep_img_epid_changed = false;
        public bool ep_img_path_changed = false;
        public bool ep_img_groupid_changed = false;
        public bool ep_img_size_changed = false;
        public bool ep_img_primary_changed = false;
        public bool ep_img_uploaded_changed = false;
        public bool ep_img_updatedate_changed = false;

        /// <summary>
        /// Backing stores for the properties: the two id columns are non-nullable, the path is a
        /// string, and the remaining columns are nullable so a missing value can be held as null.
        /// </summary>
        private System.Int64 df_ep_img_id;
        private System.Int64 df_ep_img_epid;
        private string df_ep_img_path;
        private System.Int64? df_ep_img_groupid;
        private System.Int64? df_ep_img_size;
        private System.Byte? df_ep_img_primary;
        private System.Byte? df_ep_img_uploaded;
        private System.DateTime? df_ep_img_updatedate;

        /// <summary>
        /// Mirror of the last value accepted by each property; the comparing setters check an
        /// incoming value against it to decide whether an assignment counts as a change.
        /// </summary>
        OldData oldData = new OldData();

        #endregion Fields

        #region Constructors

        /// <summary>
        /// With this constructor all flags stay false and the backing fields hold their type
        /// defaults: 0 for the two ids and null for the rest.
        /// </summary>
        public ClsExcelproducts_images()
        {
            // Blank constructor
        }

        /// <summary>
        /// Contructor that builds this instance with the specified ep_img_id
        /// </summary>
        /// <param name="ep_img_id"></param>
        public ClsExcelproducts_images(System.Int64 ep_img_id)
        {
            // Assigning through the property rather than the backing field raises
            // ep_img_id_changed and copies the id into oldData, so a record built this way starts
            // with that flag set.
            this.ep_img_id = ep_img_id;
        }

        #endregion Constructors

        #region Checks

        /// <summary>
        /// Gives two results: the return value says whether the checks ran without failing, and
        /// dependancyExists says whether any check found data.
        /// </summary>
        public bool DependanciesExist(out bool dependancyExists)
        {
            // Starts as true, so with an empty relationshipChecks the loop never runs and the
            // method reports that a dependency exists.
            dependancyExists = true;
            try
            {
                foreach (string sqlStatement in relationshipChecks)
                {
                    // A failed check stops the loop and returns false, leaving dependancyExists as
                    // DataExists set it.
                    if (!ClsFenmevik.sqlEngine.DataExists(sqlStatement, out dependancyExists))
                        return false;

                    // The first check that finds data ends the loop and later statements are not
                    // run; with checks A and B, if A finds data, B is skipped and the result is
                    // true with dependancyExists true.
                    if (dependancyExists)
                        return true;
                }

                // Reached only when every check ran and none found data, so dependancyExists holds
                // the value set by the last DataExists call.
                return true;
            }
            catch (Exception ex)
            {
                // Same debug handling as the loaders; without a rethrow the method returns false
                // and dependancyExists keeps its last value.
                if (debugMode)
                    System.Windows.Forms.MessageBox.Show(ex.Message);
                if (debugExceptionsMode)
                    throw ex;
            }
            return false;
        }
        #endregion Checks

        #region ToString

        public override string ToString()
        {
            // Returns the table name rather than any field values, so every instance prints the
            // same text.
            return "excelproducts_images";
        }
        #endregion ToString

        #region Properties

        public string BasicQueryString
        {
            get { return basicQueryString; }
            // Writable, so a caller can swap in a different base query for one instance without
            // affecting others.
            set { basicQueryString = value; }
        }

        public System.Int64 ep_img_id
        {
            get { return df_ep_img_id; }
            // Unlike the nullable properties below, this setter does not compare with oldData, so
            // every assignment, even of the value already held, raises ep_img_id_changed.
            set
            {
                df_ep_img_id = value;
                oldData.ep_img_id = value;
                ep_img_id_changed = true;
            }
        }

        public System.Int64 ep_img_epid
        {
            get { return df_ep_img_epid; }
            // Also unconditional: setting ep_img_epid to the value it already holds still marks it
            // changed.
            set
            {
                df_ep_img_epid = value;
                oldData.ep_img_epid = value;
                ep_img_epid_changed = true;
            }
        }

        public string ep_img_path
        {
            get { return df_ep_img_path; }
            set
            {
                // Because each accepted assignment also updates oldData, this test compares
                // against the current value; with path "a.jpg", assigning "a.jpg" again does
                // nothing, while "b.jpg" stores the new path and sets ep_img_path_changed. String
                // != compares contents, not references.
                if (oldData.ep_img_path != value)
                {
                    df_ep_img_path = value;
                    oldData.ep_img_path = value;
                    ep_img_path_changed = true;
                }
            }
        }

        public System.Int64? ep_img_groupid
        {
            get { return df_ep_img_groupid; }
            set
            {
                // Nullable comparison: null against null counts as equal and is ignored, while
                // null against 7 or 7 against 8 counts as a change.
                if (oldData.ep_img_groupid != value)
                {
                    df_ep_img_groupid = value;
                    oldData.ep_img_groupid = value;
                    ep_img_groupid_changed = true;
                }
            }

        }

        public System.Int64? ep_img_size
        {
            get { return df_ep_img_size; }
            set
            {
                // Same change test as ep_img_groupid; assigning the size already held leaves the
                // flag as it was, whether true or false.
                if (oldData.ep_img_size != value)
                {
                    df_ep_img_size = value;
                    oldData.ep_img_size = value;
                    ep_img_size_changed = true;
                }
            }

        }

        public System.Byte? ep_img_primary
        {
            get { return df_ep_img_primary; }
            set
            {
                // A flag once raised stays raised until ResetChangesFlags, even if the value is
                // later set back to what it was before.
                if (oldData.ep_img_primary != value)
                {
                    df_ep_img_primary = value;
                    oldData.ep_img_primary = value;
                    ep_img_primary_changed = true;
                }
            }

        }

        public System.Byte? ep_img_uploaded
        {
            get { return df_ep_img_uploaded; }
            set
            {
                // The test only compares values, so any Byte in 0 to 255, or null, that differs
                // from oldData is stored and flagged.
                if (oldData.ep_img_uploaded != value)
                {
                    df_ep_img_uploaded = value;
                    oldData.ep_img_uploaded = value;
                    ep_img_uploaded_changed = true;
                }
            }
        }

        public System.DateTime? ep_img_updatedate
        {
            get { return df_ep_img_updatedate; }
            set
            {
                // DateTime equality compares ticks and ignores Kind, so a value that differs from
                // the held one only in Kind counts as equal and is not stored.
                if (oldData.ep_img_updatedate != value)
                {
                    df_ep_img_updatedate = value;
                    oldData.ep_img_updatedate = value;
                    ep_img_updatedate_changed = true;
                }
            }
        }
        #endregion Properties

        #region Reset methods
        /// <summary>
        /// Clears only the eight flags and keeps values and oldData; after a reset, assigning the
        /// current value again leaves the comparing properties unflagged but still flags ep_img_id
        /// and ep_img_epid.
        /// </summary>
        public void ResetChangesFlags()
        {
            ep_img_id_changed = false;
            ep_img_epid_changed = false;
            ep_img_path_changed = false;
            ep_img_groupid_changed = false;
            ep_img_size_changed = false;
            ep_img_primary_changed = false;
            ep_img_uploaded_changed = false;
            ep_img_updatedate_changed = false;
        }
        #endregion Reset methods
        #endregion excelproducts_images
    }
    #endregion Entity classes
}
