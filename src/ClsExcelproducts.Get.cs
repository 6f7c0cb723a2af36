/*
 * Loads a single row of the excelproducts table into a ClsExcelproducts object through three
 * GetRecord overloads. One takes a caller-written SQL predicate, and the other two build a
 * predicate on ep_id from df_ep_id. Of those two, one fills the current instance and the other
 * fills a new instance returned through an out parameter. Each overload opens a reader with
 * SqlEngine, copies every column into its property, and mirrors the value into oldData. It then
 * calls ResetChangesFlags, so the loaded state becomes the baseline for later change tracking.
 * Errors go through the shared debugMode and debugExceptionsMode switches, and otherwise end in a
 * false return.
 */
using GenericDBEngine;
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;

public static partial class ClsFenmevik
{
    public partial class ClsExcelproducts
    {
        #region Get

        // ##############################Begin Get Function##############################
        // ------------------------------------------------------------------------------
        public bool GetRecord(string condition, out ClsExcelproducts excelproducts)
        {
            // The query selects every column, and the reads below fetch them by name, so the
            // column order in the table doesn't matter. Every name used below must exist in the
            // result set. A missing column makes the reader's indexer throw
            // IndexOutOfRangeException, which lands in the catch block and turns the call into a
            // false return.
            var Str = "SELECT * FROM [excelproducts]";
            // The condition is appended verbatim after WHERE, so the caller supplies only the
            // predicate text. For example, "ep_Barcode='123'" gives "SELECT * FROM [excelproducts]
            // WHERE ep_Barcode='123'". The caller must pass a non-empty, valid predicate, because
            // the WHERE keyword is always added.
            Str = Str + " WHERE " + condition;
            // An out parameter must be assigned on every path, so an empty object is created up
            // front. It is replaced with null if no row matches or the call fails.
            excelproducts = new ClsExcelproducts();
            try
            {
                // A new engine is built on every call from the class's connectionString, so no
                // connection or reader is shared between calls or overloads.
                var SQ = new SqlEngine(connectionString);
                // A false result from ReadData is turned into an exception. That way a read
                // failure and a conversion failure both end up on the same catch path, with the
                // same debug handling and a false return.
                if (!SQ.ReadData(Str, out SqlDataReader Data)) throw new Exception("Error in Get function");
                // Only the first row is consumed. If the predicate matches several rows, the rest
                // are ignored. With no ORDER BY, which row comes first is up to the database.
                if (Data.Read())
                {
                    // Every column is checked for DBNull before conversion, because passing
                    // DBNull.Value to ToString and then to a numeric parser would fail. ep_id is
                    // the one column that falls back to 0 instead of null.
                    if (!Convert.IsDBNull(Data["ep_id"]))
                    {
                        // The value is turned into text and parsed back, rather than cast. This
                        // means any numeric column type the database returns is accepted, as long
                        // as its text form fits a long. A value outside the long range throws
                        // OverflowException and ends in the catch block.
                        excelproducts.ep_id = Convert.ToInt64(Data["ep_id"].ToString());
                    }
                    else
                        excelproducts.ep_id = 0;
                    // Each property assignment is followed by a copy into oldData. As a result,
                    // oldData holds exactly the values read from the row. Any new column added
                    // here needs both lines, or change tracking for that column will compare
                    // against a stale value.
                    excelproducts.oldData.ep_id = excelproducts.ep_id;
                    if (!Convert.IsDBNull(Data["ep_Barcode"]))
                    {
                        // For text columns, converting the string form back to a string leaves the
                        // value unchanged. An empty string in the database stays empty and does
                        // not become null; only DBNull gives null.
                        excelproducts.ep_Barcode = Convert.ToString(Data["ep_Barcode"].ToString());
                    }
                    else
                        excelproducts.ep_Barcode = null;
                    excelproducts.oldData.ep_Barcode = excelproducts.ep_Barcode;
                    if (!Convert.IsDBNull(Data["ep_englishName"]))
                    {
                        excelproducts.ep_englishName = Convert.ToString(Data["ep_englishName"].ToString());
                    }
                    else
                        excelproducts.ep_englishName = null;
                    excelproducts.oldData.ep_englishName = excelproducts.ep_englishName;
                    if (!Convert.IsDBNull(Data["ep_price"]))
                    {
                        excelproducts.ep_price = Convert.ToDouble(Data["ep_price"].ToString());
                    }
                    else
                        excelproducts.ep_price = null;
                    excelproducts.oldData.ep_price = excelproducts.ep_price;
                    if (!Convert.IsDBNull(Data["ep_arabicName"]))
                    {
                        excelproducts.ep_arabicName = Convert.ToString(Data["ep_arabicName"].ToString());
                    }
                    else
                        excelproducts.ep_arabicName = null;
                    excelproducts.oldData.ep_arabicName = excelproducts.ep_arabicName;
                    if (!Convert.IsDBNull(Data["ep_supp_id"]))
                    {
                        excelproducts.ep_supp_id = Convert.ToInt64(Data["ep_supp_id"].ToString());
                    }
                    else
                        excelproducts.ep_supp_id = null;
                    excelproducts.oldData.ep_supp_id = excelproducts.ep_supp_id;
                    if (!Convert.IsDBNull(Data["ep_Item_Type"]))
                    {
                        excelproducts.ep_Item_Type = Convert.ToInt64(Data["ep_Item_Type"].ToString());
                    }
                    else
                        excelproducts.ep_Item_Type = null;
                    excelproducts.oldData.ep_Item_Type = excelproducts.ep_Item_Type;
                    if (!Convert.IsDBNull(Data["ep_product"]))
                    {
                        excelproducts.ep_product = Convert.ToInt64(Data["ep_product"].ToString());
                    }
                    else
                        excelproducts.ep_product = null;
                    excelproducts.oldData.ep_product = excelproducts.ep_product;
                    if (!Convert.IsDBNull(Data["ep_size"]))
                    {
                        // Int32 accepts -2147483648 to 2147483647. A stored size beyond that
                        // throws OverflowException during parsing, and the whole load fails
                        // instead of storing a truncated value.
                        excelproducts.ep_size = Convert.ToInt32(Data["ep_size"].ToString());
                    }
                    else
                        excelproducts.ep_size = null;
                    excelproducts.oldData.ep_size = excelproducts.ep_size;
                    if (!Convert.IsDBNull(Data["ep_status"]))
                    {
                        // Byte columns accept only 0 to 255. A stored 300 makes Convert.ToByte
                        // throw OverflowException, and a negative value does the same, so the
                        // record is not returned.
                        excelproducts.ep_status = Convert.ToByte(Data["ep_status"].ToString());
                    }
                    else
                        excelproducts.ep_status = null;
                    excelproducts.oldData.ep_status = excelproducts.ep_status;
                    if (!Convert.IsDBNull(Data["ep_Item_id"]))
                    {
                        excelproducts.ep_Item_id = Convert.ToInt64(Data["ep_Item_id"].ToString());
                    }
                    else
                        excelproducts.ep_Item_id = null;
                    excelproducts.oldData.ep_Item_id = excelproducts.ep_Item_id;
                    if (!Convert.IsDBNull(Data["ep_market"]))
                    {
                        excelproducts.ep_market = Convert.ToInt32(Data["ep_market"].ToString());
                    }
                    else
                        excelproducts.ep_market = null;
                    excelproducts.oldData.ep_market = excelproducts.ep_market;
                    if (!Convert.IsDBNull(Data["ep_category"]))
                    {
                        excelproducts.ep_category = Convert.ToInt32(Data["ep_category"].ToString());
                    }
                    else
                        excelproducts.ep_category = null;
                    excelproducts.oldData.ep_category = excelproducts.ep_category;
                    if (!Convert.IsDBNull(Data["ep_brand_en"]))
                    {
                        excelproducts.ep_brand_en = Convert.ToString(Data["ep_brand_en"].ToString());
                    }
                    else
                        excelproducts.ep_brand_en = null;
                    excelproducts.oldData.ep_brand_en = excelproducts.ep_brand_en;
                    if (!Convert.IsDBNull(Data["ep_has_similerproducts"]))
                    {
                        excelproducts.ep_has_similerproducts = Convert.ToByte(Data["ep_has_similerproducts"].ToString());
                    }
                    else
                        excelproducts.ep_has_similerproducts = null;
                    excelproducts.oldData.ep_has_similerproducts = excelproducts.ep_has_similerproducts;
                    if (!Convert.IsDBNull(Data["ep_productLine"]))
                    {
                        excelproducts.ep_productLine = Convert.ToInt64(Data["ep_productLine"].ToString());
                    }
                    else
                        excelproducts.ep_productLine = null;
                    excelproducts.oldData.ep_productLine = excelproducts.ep_productLine;
                    if (!Convert.IsDBNull(Data["ep_description"]))
                    {
                        excelproducts.ep_description = Convert.ToString(Data["ep_description"].ToString());
                    }
                    else
                        excelproducts.ep_description = null;
                    excelproducts.oldData.ep_description = excelproducts.ep_description;
                    if (!Convert.IsDBNull(Data["ep_numberOfUnites"]))
                    {
                        // Int16 accepts -32768 to 32767. A larger unit count fails the conversion
                        // and ends the load in the catch block.
                        excelproducts.ep_numberOfUnites = Convert.ToInt16(Data["ep_numberOfUnites"].ToString());
                    }
                    else
                        excelproducts.ep_numberOfUnites = null;
                    excelproducts.oldData.ep_numberOfUnites = excelproducts.ep_numberOfUnites;
                    if (!Convert.IsDBNull(Data["ep_isOffer"]))
                    {
                        excelproducts.ep_isOffer = Convert.ToByte(Data["ep_isOffer"].ToString());
                    }
                    else
                        excelproducts.ep_isOffer = null;
                    excelproducts.oldData.ep_isOffer = excelproducts.ep_isOffer;
                    if (!Convert.IsDBNull(Data["ep_isBundle"]))
                    {
                        excelproducts.ep_isBundle = Convert.ToByte(Data["ep_isBundle"].ToString());
                    }
                    else
                        excelproducts.ep_isBundle = null;
                    excelproducts.oldData.ep_isBundle = excelproducts.ep_isBundle;
                    if (!Convert.IsDBNull(Data["ep_parentID"]))
                    {
                        excelproducts.ep_parentID = Convert.ToInt64(Data["ep_parentID"].ToString());
                    }
                    else
                        excelproducts.ep_parentID = null;
                    excelproducts.oldData.ep_parentID = excelproducts.ep_parentID;
                    if (!Convert.IsDBNull(Data["ep_offer_quantity"]))
                    {
                        excelproducts.ep_offer_quantity = Convert.ToInt32(Data["ep_offer_quantity"].ToString());
                    }
                    else
                        excelproducts.ep_offer_quantity = null;
                    excelproducts.oldData.ep_offer_quantity = excelproducts.ep_offer_quantity;
                    if (!Convert.IsDBNull(Data["ep_disable_pr_inapp"]))
                    {
                        excelproducts.ep_disable_pr_inapp = Convert.ToByte(Data["ep_disable_pr_inapp"].ToString());
                    }
                    else
                        excelproducts.ep_disable_pr_inapp = null;
                    excelproducts.oldData.ep_disable_pr_inapp = excelproducts.ep_disable_pr_inapp;
                    // This runs only after every property and its oldData copy hold the loaded
                    // values. Calling it earlier would leave the later assignments recorded after
                    // the reset.
                    excelproducts.ResetChangesFlags();
                }
                else
                    excelproducts = null;
                // The reader is closed before returning on both the found and the not-found paths.
                // An exception raised after ReadData skips this line and goes straight to the
                // catch block.
                Data.Close();
                // True means the query ran, not that a row was found. Callers must also test the
                // out value for null to tell a miss from a hit.
                return true;
            }
            catch (Exception Ex)
            {
                // With debugMode on, the exception text is shown in a message box before the other
                // handling continues.
                if (debugMode) MessageBox.Show(Ex.Message);
                // With debugExceptionsMode on, the exception propagates to the caller instead of
                // becoming a false return. If both flags are on, the message box appears first and
                // then the exception is rethrown.
                if (debugExceptionsMode) throw Ex;
            }
            // This is reached only when the exception was swallowed. Setting the out value to null
            // here discards the partly filled object, so the caller never sees half-loaded fields.
            excelproducts = null;
            return false;
        }

        // ##############################Begin Get Function##############################
        // ------------------------------------------------------------------------------
        public bool GetRecord()
        {
            // This outer try covers building the query text. It also receives anything the inner
            // catch rethrows when debugExceptionsMode is on.
            try
            {
                // Condition Query Init.
                var condition = " WHERE ";
                // start Primary Keys Condition Query
                condition = condition + "ep_id='" + df_ep_id + "' AND ";
                // The key clause is built with a trailing " AND " and then trimmed by exactly its
                // five characters. For example, with df_ep_id = 42 the text " WHERE ep_id='42' AND
                // " becomes " WHERE ep_id='42'". The key value is quoted, so the database converts
                // the text to the column's type.
                condition = condition.Substring(0, condition.Length - 5); // ^_^ Remove Last 'AND' Word
                // End Primary Keys Condition Query
                // Get Query Statment
                var Str = "SELECT * FROM [excelproducts]" + condition;
                // This inner try handles the read itself. Its catch decides between a false return
                // and a rethrow for reader and conversion errors.
                try
                {
                    // A new SqlEngine is created from the same connectionString as the other
                    // overloads.
                    var SQ = new SqlEngine(connectionString);
                    // As in the other overloads, a false result from ReadData is turned into an
                    // exception so it follows the catch path.
                    if (!SQ.ReadData(Str, out SqlDataReader Data)) throw new Exception("Error in Get function");
                    // Only the first matching row is used. Because ep_id is the only key in the
                    // predicate, at most one row is expected.
                    if (Data.Read())
                    {
                        if (!Convert.IsDBNull(Data["ep_id"]))
                        {
                            // This overload writes straight into the current instance, so a failed
                            // conversion partway through leaves the earlier properties already
                            // overwritten.
                            this.ep_id = Convert.ToInt64(Data["ep_id"].ToString());
                        }
                        else
                            this.ep_id = 0;
                        // Here oldData belongs to this instance. Each copy records the value just
                        // loaded, so later comparisons start from the database state.
                        oldData.ep_id = ep_id;
                        if (!Convert.IsDBNull(Data["ep_Barcode"]))
                        {
                            this.ep_Barcode = Convert.ToString(Data["ep_Barcode"].ToString());
                        }
                        else
                            this.ep_Barcode = null;
                        oldData.ep_Barcode = ep_Barcode;
                        if (!Convert.IsDBNull(Data["ep_englishName"]))
                        {
                            this.ep_englishName = Convert.ToString(Data["ep_englishName"].ToString());
                        }
                        else
                            this.ep_englishName = null;
                        oldData.ep_englishName = ep_englishName;
                        if (!Convert.IsDBNull(Data["ep_price"]))
                        {
                            this.ep_price = Convert.ToDouble(Data["ep_price"].ToString());
                        }
                        else
                            this.ep_price = null;
                        oldData.ep_price = ep_price;
                        if (!Convert.IsDBNull(Data["ep_arabicName"]))
                        {
                            this.ep_arabicName = Convert.ToString(Data["ep_arabicName"].ToString());
                        }
                        else
                            this.ep_arabicName = null;
                        oldData.ep_arabicName = ep_arabicName;
                        if (!Convert.IsDBNull(Data["ep_supp_id"]))
                        {
                            this.ep_supp_id = Convert.ToInt64(Data["ep_supp_id"].ToString());
                        }
                        else
                            this.ep_supp_id = null;
                        oldData.ep_supp_id = ep_supp_id;
                        if (!Convert.IsDBNull(Data["ep_Item_Type"]))
                        {
                            this.ep_Item_Type = Convert.ToInt64(Data["ep_Item_Type"].ToString());
                        }
                        else
                            this.ep_Item_Type = null;
                        oldData.ep_Item_Type = ep_Item_Type;
                        if (!Convert.IsDBNull(Data["ep_product"]))
                        {
                            this.ep_product = Convert.ToInt64(Data["ep_product"].ToString());
                        }
                        else
                            this.ep_product = null;
                        oldData.ep_product = ep_product;
                        if (!Convert.IsDBNull(Data["ep_size"]))
                        {
                            this.ep_size = Convert.ToInt32(Data["ep_size"].ToString());
                        }
                        else
                            this.ep_size = null;
                        oldData.ep_size = ep_size;
                        if (!Convert.IsDBNull(Data["ep_status"]))
                        {
                            // A status value outside 0 to 255 throws OverflowException. Any
                            // properties already assigned keep their new values, because this
                            // overload has no rollback.
                            this.ep_status = Convert.ToByte(Data["ep_status"].ToString());
                        }
                        else
                            this.ep_status = null;
                        oldData.ep_status = ep_status;
                        if (!Convert.IsDBNull(Data["ep_Item_id"]))
                        {
                            this.ep_Item_id = Convert.ToInt64(Data["ep_Item_id"].ToString());
                        }
                        else
                            this.ep_Item_id = null;
                        oldData.ep_Item_id = ep_Item_id;
                        if (!Convert.IsDBNull(Data["ep_market"]))
                        {
                            this.ep_market = Convert.ToInt32(Data["ep_market"].ToString());
                        }
                        else
                            this.ep_market = null;
                        oldData.ep_market = ep_market;
                        if (!Convert.IsDBNull(Data["ep_category"]))
                        {
                            this.ep_category = Convert.ToInt32(Data["ep_category"].ToString());
                        }
                        else
                            this.ep_category = null;
                        oldData.ep_category = ep_category;
                        if (!Convert.IsDBNull(Data["ep_brand_en"]))
                        {
                            this.ep_brand_en = Convert.ToString(Data["ep_brand_en"].ToString());
                        }
                        else
                            this.ep_brand_en = null;
                        oldData.ep_brand_en = ep_brand_en;
                        if (!Convert.IsDBNull(Data["ep_has_similerproducts"]))
                        {
                            this.ep_has_similerproducts = Convert.ToByte(Data["ep_has_similerproducts"].ToString());
                        }
                        else
                            this.ep_has_similerproducts = null;
                        oldData.ep_has_similerproducts = ep_has_similerproducts;
                        if (!Convert.IsDBNull(Data["ep_productLine"]))
                        {
                            this.ep_productLine = Convert.ToInt64(Data["ep_productLine"].ToString());
                        }
                        else
                            this.ep_productLine = null;
                        oldData.ep_productLine = ep_productLine;
                        if (!Convert.IsDBNull(Data["ep_description"]))
                        {
                            this.ep_description = Convert.ToString(Data["ep_description"].ToString());
                        }
                        else
                            this.ep_description = null;
                        oldData.ep_description = ep_description;
                        if (!Convert.IsDBNull(Data["ep_numberOfUnites"]))
                        {
                            this.ep_numberOfUnites = Convert.ToInt16(Data["ep_numberOfUnites"].ToString());
                        }
                        else
                            this.ep_numberOfUnites = null;
                        oldData.ep_numberOfUnites = ep_numberOfUnites;
                        if (!Convert.IsDBNull(Data["ep_isOffer"]))
                        {
                            this.ep_isOffer = Convert.ToByte(Data["ep_isOffer"].ToString());
                        }
                        else
                            this.ep_isOffer = null;
                        oldData.ep_isOffer = ep_isOffer;
                        if (!Convert.IsDBNull(Data["ep_isBundle"]))
                        {
                            this.ep_isBundle = Convert.ToByte(Data["ep_isBundle"].ToString());
                        }
                        else
                            this.ep_isBundle = null;
                        oldData.ep_isBundle = ep_isBundle;
                        if (!Convert.IsDBNull(Data["ep_parentID"]))
                        {
                            this.ep_parentID = Convert.ToInt64(Data["ep_parentID"].ToString());
                        }
                        else
                            this.ep_parentID = null;
                        oldData.ep_parentID = ep_parentID;
                        if (!Convert.IsDBNull(Data["ep_offer_quantity"]))
                        {
                            this.ep_offer_quantity = Convert.ToInt32(Data["ep_offer_quantity"].ToString());
                        }
                        else
                            this.ep_offer_quantity = null;
                        oldData.ep_offer_quantity = ep_offer_quantity;
                        if (!Convert.IsDBNull(Data["ep_disable_pr_inapp"]))
                        {
                            this.ep_disable_pr_inapp = Convert.ToByte(Data["ep_disable_pr_inapp"].ToString());
                        }
                        else
                            this.ep_disable_pr_inapp = null;
                        oldData.ep_disable_pr_inapp = ep_disable_pr_inapp;
                        // This call is placed after the last oldData copy, so every loaded value
                        // counts as unchanged once the method returns true.
                        this.ResetChangesFlags();
                    }
                    else
                    {
                        // The reader is closed before throwing, because the throw skips the Close
                        // call that follows the if/else.
                        Data.Close();
                        // In this overload, a missing row is a failure and not a null result. The
                        // exception is caught just below, so without debugExceptionsMode the
                        // method returns false.
                        throw new Exception("Record not found");
                    }
                    // This is reached only after a row was found and loaded. The reader is closed
                    // before true is returned.
                    Data.Close();
                    // True here guarantees that the instance now holds the row whose ep_id equals
                    // df_ep_id.
                    return true;
                }
                catch (Exception Ex)
                {

                    // This message also covers the "Record not found" case, so with debugMode on a
                    // missing row produces a message box.
                    if (debugMode) MessageBox.Show(Ex.Message);
                    // This rethrow is caught by the outer catch below, not by the caller directly.
                    if (debugExceptionsMode) throw Ex;
                }
                // This false return covers a failed read, a failed conversion, and a missing row,
                // with debugExceptionsMode off.
                return false;
            }
            catch (Exception Ex)
            {
                // An exception rethrown by the inner catch arrives here. With debugMode and
                // debugExceptionsMode both on, one failure shows its message twice before reaching
                // the caller.
                if (debugMode) MessageBox.Show(Ex.Message);
                // With debugExceptionsMode on, the exception leaves the method here, whether it
                // came from building the query or from the inner block.
                if (debugExceptionsMode) throw Ex;
            }
            // This is reached only when the outer catch swallowed an exception. The instance may
            // already hold some newly loaded values.
            return false;
        }

        // ##############################Begin Get Function##############################
        // ------------------------------------------------------------------------------
        public bool GetRecord(out ClsExcelproducts excelproducts)
        {
            // Condition Query Init.
            var condition = " WHERE ";
            // start Primary Keys Condition Query
            condition = condition + "ep_id='" + df_ep_id + "' AND ";
            // This trims the trailing " AND " exactly as the parameterless overload does. For
            // df_ep_id = 7, the result is " WHERE ep_id='7'".
            condition = condition.Substring(0, condition.Length - 5); // ^_^ Remove Last 'AND' Word
                                                    // End Primary Keys Condition Query
            excelproducts = new ClsExcelproducts(df_ep_id);
            // Get Query Statment
            var Str = "SELECT * FROM [excelproducts]" + condition;
            // The out object is created from df_ep_id before the query runs. The current instance
            // is never modified by this overload, and the out value becomes null on both the
            // not-found and failure paths.
            try
            {
                // A new SqlEngine is created for this call from connectionString.
                var SQ = new SqlEngine(connectionString);
                // As in the other overloads, a false result from ReadData is turned into an
                // exception so it follows the catch path.
                if (!SQ.ReadData(Str, out SqlDataReader Data)) throw new Exception("Error in Get function");
                // If the key matches no row, this overload sets the out value to null and still
                // returns true. This matches the predicate overload and differs from the
                // parameterless one.
                if (Data.Read())
                {
                    if (!Convert.IsDBNull(Data["ep_id"]))
                    {
                        // The value read from the table replaces whatever the constructor assigned
                        // from df_ep_id. A DBNull here gives 0.
                        excelproducts.ep_id = Convert.ToInt64(Data["ep_id"].ToString());
                    }
                    else
                        excelproducts.ep_id = 0;
                    // The oldData copies are written on the returned object, not on the instance
                    // this method was called on.
                    excelproducts.oldData.ep_id = excelproducts.ep_id;
                    if (!Convert.IsDBNull(Data["ep_Barcode"]))
                    {
                        excelproducts.ep_Barcode = Convert.ToString(Data["ep_Barcode"].ToString());
                    }
                    else
                        excelproducts.ep_Barcode = null;
                    excelproducts.oldData.ep_Barcode = excelproducts.ep_Barcode;
                    if (!Convert.IsDBNull(Data["ep_englishName"]))
                    {
                        excelproducts.ep_englishName = Convert.ToString(Data["ep_englishName"].ToString());
                    }
                    else
                        excelproducts.ep_englishName = null;
                    excelproducts.oldData.ep_englishName = excelproducts.ep_englishName;
                    if (!Convert.IsDBNull(Data["ep_price"]))
                    {
                        excelproducts.ep_price = Convert.ToDouble(Data["ep_price"].ToString());
                    }
                    else
                        excelproducts.ep_price = null;
                    excelproducts.oldData.ep_price = excelproducts.ep_price;
                    if (!Convert.IsDBNull(Data["ep_arabicName"]))
                    {
                        excelproducts.ep_arabicName = Convert.ToString(Data["ep_arabicName"].ToString());
                    }
                    else
                        excelproducts.ep_arabicName = null;
                    excelproducts.oldData.ep_arabicName = excelproducts.ep_arabicName;
                    if (!Convert.IsDBNull(Data["ep_supp_id"]))
                    {
                        excelproducts.ep_supp_id = Convert.ToInt64(Data["ep_supp_id"].ToString());
                    }
                    else
                        excelproducts.ep_supp_id = null;
                    excelproducts.oldData.ep_supp_id = excelproducts.ep_supp_id;
                    if (!Convert.IsDBNull(Data["ep_Item_Type"]))
                    {
                        excelproducts.ep_Item_Type = Convert.ToInt64(Data["ep_Item_Type"].ToString());
                    }
                    else
                        excelproducts.ep_Item_Type = null;
                    excelproducts.oldData.ep_Item_Type = excelproducts.ep_Item_Type;
                    if (!Convert.IsDBNull(Data["ep_product"]))
                    {
                        excelproducts.ep_product = Convert.ToInt64(Data["ep_product"].ToString());
                    }
                    else
                        excelproducts.ep_product = null;
                    excelproducts.oldData.ep_product = excelproducts.ep_product;
                    if (!Convert.IsDBNull(Data["ep_size"]))
                    {
                        excelproducts.ep_size = Convert.ToInt32(Data["ep_size"].ToString());
                    }
                    else
                        excelproducts.ep_size = null;
                    excelproducts.oldData.ep_size = excelproducts.ep_size;
                    if (!Convert.IsDBNull(Data["ep_status"]))
                    {
                        excelproducts.ep_status = Convert.ToByte(Data["ep_status"].ToString());
                    }
                    else
                        excelproducts.ep_status = null;
                    excelproducts.oldData.ep_status = excelproducts.ep_status;
                    if (!Convert.IsDBNull(Data["ep_Item_id"]))
                    {
                        excelproducts.ep_Item_id = Convert.ToInt64(Data["ep_Item_id"].ToString());
                    }
                    else
                        excelproducts.ep_Item_id = null;
                    excelproducts.oldData.ep_Item_id = excelproducts.ep_Item_id;
                    if (!Convert.IsDBNull(Data["ep_market"]))
                    {
                        excelproducts.ep_market = Convert.ToInt32(Data["ep_market"].ToString());
                    }
                    else
                        excelproducts.ep_market = null;
                    excelproducts.oldData.ep_market = excelproducts.ep_market;
                    if (!Convert.IsDBNull(Data["ep_category"]))
                    {
                        excelproducts.ep_category = Convert.ToInt32(Data["ep_category"].ToString());
                    }
                    else
                        excelproducts.ep_category = null;
                    excelproducts.oldData.ep_category = excelproducts.ep_category;
                    if (!Convert.IsDBNull(Data["ep_brand_en"]))
                    {
                        excelproducts.ep_brand_en = Convert.ToString(Data["ep_brand_en"].ToString());
                    }
                    else
                        excelproducts.ep_brand_en = null;
                    excelproducts.oldData.ep_brand_en = excelproducts.ep_brand_en;
                    if (!Convert.IsDBNull(Data["ep_has_similerproducts"]))
                    {
                        excelproducts.ep_has_similerproducts = Convert.ToByte(Data["ep_has_similerproducts"].ToString());
                    }
                    else
                        excelproducts.ep_has_similerproducts = null;
                    excelproducts.oldData.ep_has_similerproducts = excelproducts.ep_has_similerproducts;
                    if (!Convert.IsDBNull(Data["ep_productLine"]))
                    {
                        excelproducts.ep_productLine = Convert.ToInt64(Data["ep_productLine"].ToString());
                    }
                    else
                        excelproducts.ep_productLine = null;
                    excelproducts.oldData.ep_productLine = excelproducts.ep_productLine;
                    if (!Convert.IsDBNull(Data["ep_description"]))
                    {
                        excelproducts.ep_description = Convert.ToString(Data["ep_description"].ToString());
                    }
                    else
                        excelproducts.ep_description = null;
                    excelproducts.oldData.ep_description = excelproducts.ep_description;
                    if (!Convert.IsDBNull(Data["ep_numberOfUnites"]))
                    {
                        excelproducts.ep_numberOfUnites = Convert.ToInt16(Data["ep_numberOfUnites"].ToString());
                    }
                    else
                        excelproducts.ep_numberOfUnites = null;
                    excelproducts.oldData.ep_numberOfUnites = excelproducts.ep_numberOfUnites;
                    if (!Convert.IsDBNull(Data["ep_isOffer"]))
                    {
                        excelproducts.ep_isOffer = Convert.ToByte(Data["ep_isOffer"].ToString());
                    }
                    else
                        excelproducts.ep_isOffer = null;
                    excelproducts.oldData.ep_isOffer = excelproducts.ep_isOffer;
                    if (!Convert.IsDBNull(Data["ep_isBundle"]))
                    {
                        excelproducts.ep_isBundle = Convert.ToByte(Data["ep_isBundle"].ToString());
                    }
                    else
                        excelproducts.ep_isBundle = null;
                    excelproducts.oldData.ep_isBundle = excelproducts.ep_isBundle;
                    if (!Convert.IsDBNull(Data["ep_parentID"]))
                    {
                        excelproducts.ep_parentID = Convert.ToInt64(Data["ep_parentID"].ToString());
                    }
                    else
                        excelproducts.ep_parentID = null;
                    excelproducts.oldData.ep_parentID = excelproducts.ep_parentID;
                    if (!Convert.IsDBNull(Data["ep_offer_quantity"]))
                    {
                        excelproducts.ep_offer_quantity = Convert.ToInt32(Data["ep_offer_quantity"].ToString());
                    }
                    else
                        excelproducts.ep_offer_quantity = null;
                    excelproducts.oldData.ep_offer_quantity = excelproducts.ep_offer_quantity;
                    if (!Convert.IsDBNull(Data["ep_disable_pr_inapp"]))
                    {
                        excelproducts.ep_disable_pr_inapp = Convert.ToByte(Data["ep_disable_pr_inapp"].ToString());
                    }
                    else
                        excelproducts.ep_disable_pr_inapp = null;
                    excelproducts.oldData.ep_disable_pr_inapp = excelproducts.ep_disable_pr_inapp;
                    // Resetting is done on the returned object after all of its fields and oldData
                    // copies are set, so it starts with no pending changes.
                    excelproducts.ResetChangesFlags();
                }
                else
                    excelproducts = null;
                // The reader is closed on both the found and not-found paths before true is
                // returned.
                Data.Close();
                // True means the query succeeded. The out value is null when no row had this
                // ep_id.
                return true;
            }
            catch (Exception Ex)
            {
                // With debugMode on, the failure message is shown before the rethrow check.
                if (debugMode) MessageBox.Show(Ex.Message);
                // With debugExceptionsMode on, the caller receives the exception, and the out
                // value stays as the partly filled object or null.
                if (debugExceptionsMode) throw Ex;
            }
            // On a swallowed failure, the partly filled object is discarded, so callers get null
            // together with false.
            excelproducts = null;
            return false;
        }
        #endregion
    }
}
