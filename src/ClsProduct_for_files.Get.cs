/*
 * Loads rows of the product_for_files table into ClsProduct_for_files objects through four read
 * methods. Two return a new object for a single row, one refills the current object by its
 * df_prf_id, and one collects every matching row into an ArrayList. Each method builds a SELECT *
 * statement and gets a SqlDataReader from SqlEngine.ReadData. It then copies the same set of
 * columns field by field, mirroring each value into oldData, and calls ResetChangesFlags once the
 * object is filled. Failures are handled inside each method: debugMode shows the message,
 * debugExceptionsMode rethrows it, and otherwise the method returns false.
 */
using System;
using System.Collections;
using System.Data.SqlClient;
using System.Windows.Forms;
using GenericDBEngine;

public static partial class ClsFenmevik
{
    public partial class ClsProduct_for_files
    {
        /// <summary>
        /// Runs a query whose WHERE clause is the caller's text and returns the first matching row
        /// as a new object. A true result means the query ran, not that a row was found: with no
        /// row, product_for_files comes back null and the method still returns true. A false result
        /// means the read or a conversion failed, and product_for_files is then null as well.
        /// </summary>
        public bool GetRecord(string condition, out ClsProduct_for_files product_for_files)
        {
            string gstrSQL;

            // The condition is appended verbatim after WHERE, so it must be a complete SQL
            // predicate such as prf_market_id=3. An empty condition leaves a bare WHERE, which is
            // not valid SQL.
            gstrSQL = "SELECT * FROM [product_for_files]";
            gstrSQL = gstrSQL + " WHERE " + condition;
            // The object is created before the try so the out parameter has a value on every path.
            // It is replaced with null on both the no-row path and the failure path.
            product_for_files = new ClsProduct_for_files();
            try
            {
                // A new SqlEngine is built from connectionString for this call only, unlike
                // GetRecords, which reads through the shared sqlEngine field.
                SqlEngine objSQLEngine = new SqlEngine(connectionString);
                SqlDataReader reader;

                // A false return from ReadData is turned into an exception so that it goes through
                // the same catch handling as any other failure.
                if (!objSQLEngine.ReadData(gstrSQL, out reader))
                    throw new Exception("Error in Get function");
                // Only the first row is read. If the condition matches several rows, the rest are
                // ignored, and which row comes first depends on the server's order, since the
                // statement has no ORDER BY.
                if (reader.Read())
                {
                    // Each column follows the same pattern. A DBNull value becomes a default;
                    // otherwise the value is turned into text with ToString and parsed back with
                    // Convert, so it round-trips through the current culture's formatting. prf_id
                    // and prf_market_id default to 0 on NULL, while every other field defaults to
                    // null.
                    if (!Convert.IsDBNull(reader["prf_id"]))
                        product_for_files.prf_id = Convert.ToInt32(reader["prf_id"].ToString());
                    else
                        product_for_files.prf_id = 0;
                    // Each loaded value is copied into oldData right after it is set, so oldData
                    // ends up holding the row exactly as read. When a column is added or a default
                    // changes, the matching oldData line has to change with it.
                    product_for_files.oldData.prf_id = product_for_files.prf_id;
                    if (!Convert.IsDBNull(reader["prf_market_id"]))
                        product_for_files.prf_market_id = Convert.ToInt32(reader["prf_market_id"].ToString());
                    else
                        product_for_files.prf_market_id = 0;
                    product_for_files.oldData.prf_market_id = product_for_files.prf_market_id;
                    if (!Convert.IsDBNull(reader["prf_barcode"]))
                        product_for_files.prf_barcode = Convert.ToString(reader["prf_barcode"].ToString());
                    else
                        product_for_files.prf_barcode = null;
                    product_for_files.oldData.prf_barcode = product_for_files.prf_barcode;
                    if (!Convert.IsDBNull(reader["prf_name_ar"]))
                        product_for_files.prf_name_ar = Convert.ToString(reader["prf_name_ar"].ToString());
                    else
                        product_for_files.prf_name_ar = null;
                    product_for_files.oldData.prf_name_ar = product_for_files.prf_name_ar;
                    if (!Convert.IsDBNull(reader["prf_name_en"]))
                        product_for_files.prf_name_en = Convert.ToString(reader["prf_name_en"].ToString());
                    else
                        product_for_files.prf_name_en = null;
                    product_for_files.oldData.prf_name_en = product_for_files.prf_name_en;
                    if (!Convert.IsDBNull(reader["prf_item_size"]))
                        product_for_files.prf_item_size = Convert.ToString(reader["prf_item_size"].ToString());
                    else
                        product_for_files.prf_item_size = null;
                    product_for_files.oldData.prf_item_size = product_for_files.prf_item_size;
                    // prf_price is rebuilt from its own text with Convert.ToDecimal. ToString and
                    // the parse both use the current culture, so a value such as 12.50 is written
                    // and read with the same decimal separator.
                    if (!Convert.IsDBNull(reader["prf_price"]))
                        product_for_files.prf_price = Convert.ToDecimal(reader["prf_price"].ToString());
                    else
                        product_for_files.prf_price = null;
                    product_for_files.oldData.prf_price = product_for_files.prf_price;
                    if (!Convert.IsDBNull(reader["prf_internalMarketProductID"]))
                        product_for_files.prf_internalMarketProductID = Convert.ToString(reader["prf_internalMarketProductID"].ToString());
                    else
                        product_for_files.prf_internalMarketProductID = null;
                    product_for_files.oldData.prf_internalMarketProductID = product_for_files.prf_internalMarketProductID;
                    if (!Convert.IsDBNull(reader["prf_per_pakage"]))
                        product_for_files.prf_per_pakage = Convert.ToString(reader["prf_per_pakage"].ToString());
                    else
                        product_for_files.prf_per_pakage = null;
                    product_for_files.oldData.prf_per_pakage = product_for_files.prf_per_pakage;
                    if (!Convert.IsDBNull(reader["prf_notes"]))
                        product_for_files.prf_notes = Convert.ToString(reader["prf_notes"].ToString());
                    else
                        product_for_files.prf_notes = null;
                    product_for_files.oldData.prf_notes = product_for_files.prf_notes;
                    // If the column holds a DateTime, its default ToString format has no
                    // fractional seconds. A stored time such as 10:15:30.250 therefore comes back
                    // as 10:15:30 in both the field and oldData.
                    if (!Convert.IsDBNull(reader["prf_creation_date"]))
                        product_for_files.prf_creation_date = Convert.ToDateTime(reader["prf_creation_date"].ToString());
                    else
                        product_for_files.prf_creation_date = null;
                    product_for_files.oldData.prf_creation_date = product_for_files.prf_creation_date;
                    if (!Convert.IsDBNull(reader["prf_last_update_date"]))
                        product_for_files.prf_last_update_date = Convert.ToDateTime(reader["prf_last_update_date"].ToString());
                    else
                        product_for_files.prf_last_update_date = null;
                    product_for_files.oldData.prf_last_update_date = product_for_files.prf_last_update_date;
                    // prf_product_sys_id keeps NULL as null rather than 0, unlike prf_id and
                    // prf_market_id, so a NULL here stays distinguishable from a stored 0.
                    if (!Convert.IsDBNull(reader["prf_product_sys_id"]))
                        product_for_files.prf_product_sys_id = Convert.ToInt32(reader["prf_product_sys_id"].ToString());
                    else
                        product_for_files.prf_product_sys_id = null;
                    product_for_files.oldData.prf_product_sys_id = product_for_files.prf_product_sys_id;
                    // Convert.ToByte throws for any text that is not a whole number from 0 to 255.
                    // A value outside that range in this column or prf_status makes the whole read
                    // fail and land in the catch block.
                    if (!Convert.IsDBNull(reader["prf_checkDifrentitem"]))
                        product_for_files.prf_checkDifrentitem = Convert.ToByte(reader["prf_checkDifrentitem"].ToString());
                    else
                        product_for_files.prf_checkDifrentitem = null;
                    product_for_files.oldData.prf_checkDifrentitem = product_for_files.prf_checkDifrentitem;
                    if (!Convert.IsDBNull(reader["prf_status"]))
                        product_for_files.prf_status = Convert.ToByte(reader["prf_status"].ToString());
                    else
                        product_for_files.prf_status = null;
                    product_for_files.oldData.prf_status = product_for_files.prf_status;
                    if (!Convert.IsDBNull(reader["prf_orignal_price"]))
                        product_for_files.prf_orignal_price = Convert.ToDecimal(reader["prf_orignal_price"].ToString());
                    else
                        product_for_files.prf_orignal_price = null;
                    product_for_files.oldData.prf_orignal_price = product_for_files.prf_orignal_price;
                    if (!Convert.IsDBNull(reader["prf_discount_startdate"]))
                        product_for_files.prf_discount_startdate = Convert.ToDateTime(reader["prf_discount_startdate"].ToString());
                    else
                        product_for_files.prf_discount_startdate = null;
                    product_for_files.oldData.prf_discount_startdate = product_for_files.prf_discount_startdate;
                    if (!Convert.IsDBNull(reader["prf_discountenddate"]))
                        product_for_files.prf_discountenddate = Convert.ToDateTime(reader["prf_discountenddate"].ToString());
                    else
                        product_for_files.prf_discountenddate = null;
                    product_for_files.oldData.prf_discountenddate = product_for_files.prf_discountenddate;

                    // ResetChangesFlags runs only after every field and its oldData copy are set,
                    // so it acts on the fully loaded object rather than a half-filled one.
                    product_for_files.ResetChangesFlags();
                }
                else
                    product_for_files = null;

                // The reader is closed on both the row and the no-row path before true is
                // returned.
                reader.Close();
                return true;
            }
            catch (Exception ex)
            {
                // MessageBox.Show is modal, so in debugMode the calling thread waits here until
                // the message is dismissed.
                if (debugMode)
                    MessageBox.Show(ex.Message);
                // With debugExceptionsMode on, the exception leaves the method; otherwise it is
                // swallowed and execution falls through to the false return.
                if (debugExceptionsMode)
                    throw ex;
            }

            // Reached only after a caught failure, so the caller never receives a partly filled
            // object together with false.
            product_for_files = null;
            return false;
        }

        /// <summary>
        /// Refills this object from the row whose prf_id equals df_prf_id, overwriting every loaded
        /// field and its oldData copy. Unlike the out overloads, a missing row makes this method
        /// return false, because it throws "Record not found" into its own handler.
        /// </summary>
        public bool GetRecord()
        {
            try
            {
                string condition;

                condition = " WHERE ";
                // For a df_prf_id of 42 this builds " WHERE prf_id='42' AND ". The value is
                // written as a quoted literal, not a bare number.
                condition = condition + "prf_id='" + this.df_prf_id.ToString() + "' AND ";
                // Removing the last five characters strips exactly " AND ", turning the example
                // into " WHERE prf_id='42'". A different separator would need a different count
                // here.
                condition = condition.Substring(0, condition.Length - 5);
                string gstrSQL;

                // No space is added before condition because it already begins with " WHERE ".
                gstrSQL = "SELECT * FROM [product_for_files]" + condition;

                try
                {
                    // Like the other single-record readers, this opens its own SqlEngine from
                    // connectionString instead of using the sqlEngine field.
                    SqlEngine objSQLEngine = new SqlEngine(connectionString);
                    SqlDataReader reader;

                    if (!objSQLEngine.ReadData(gstrSQL, out reader))
                        throw new Exception("Error in Get function");
                    // The first row, if any, is copied into this object's own fields rather than a
                    // new instance, so every existing reference to this object sees the reloaded
                    // values.
                    if (reader.Read())
                    {
                        // The column mapping matches the other methods. NULL gives 0 for prf_id
                        // and prf_market_id and null for the rest, and each value is mirrored into
                        // oldData.
                        if (!Convert.IsDBNull(reader["prf_id"]))
                            this.prf_id = Convert.ToInt32(reader["prf_id"].ToString());
                        else
                            this.prf_id = 0;
                        oldData.prf_id = this.prf_id;
                        if (!Convert.IsDBNull(reader["prf_market_id"]))
                            this.prf_market_id = Convert.ToInt32(reader["prf_market_id"].ToString());
                        else
                            this.prf_market_id = 0;
                        oldData.prf_market_id = this.prf_market_id;
                        if (!Convert.IsDBNull(reader["prf_barcode"]))
                            this.prf_barcode = Convert.ToString(reader["prf_barcode"].ToString());
                        else
                            this.prf_barcode = null;
                        oldData.prf_barcode = this.prf_barcode;
                        if (!Convert.IsDBNull(reader["prf_name_ar"]))
                            this.prf_name_ar = Convert.ToString(reader["prf_name_ar"].ToString());
                        else
                            this.prf_name_ar = null;
                        oldData.prf_name_ar = this.prf_name_ar;
                        if (!Convert.IsDBNull(reader["prf_name_en"]))
                            this.prf_name_en = Convert.ToString(reader["prf_name_en"].ToString());
                        else
                            this.prf_name_en = null;
                        oldData.prf_name_en = this.prf_name_en;
                        if (!Convert.IsDBNull(reader["prf_item_size"]))
                            this.prf_item_size = Convert.ToString(reader["prf_item_size"].ToString());
                        else
                            this.prf_item_size = null;
                        oldData.prf_item_size = this.prf_item_size;
                        if (!Convert.IsDBNull(reader["prf_price"]))
                            this.prf_price = Convert.ToDecimal(reader["prf_price"].ToString());
                        else
                            this.prf_price = null;
                        oldData.prf_price = this.prf_price;
                        if (!Convert.IsDBNull(reader["prf_internalMarketProductID"]))
                            this.prf_internalMarketProductID = Convert.ToString(reader["prf_internalMarketProductID"].ToString());
                        else
                            this.prf_internalMarketProductID = null;
                        oldData.prf_internalMarketProductID = this.prf_internalMarketProductID;
                        if (!Convert.IsDBNull(reader["prf_per_pakage"]))
                            this.prf_per_pakage = Convert.ToString(reader["prf_per_pakage"].ToString());
                        else
                            this.prf_per_pakage = null;
                        oldData.prf_per_pakage = this.prf_per_pakage;
                        if (!Convert.IsDBNull(reader["prf_notes"]))
                            this.prf_notes = Convert.ToString(reader["prf_notes"].ToString());
                        else
                            this.prf_notes = null;
                        oldData.prf_notes = this.prf_notes;
                        if (!Convert.IsDBNull(reader["prf_creation_date"]))
                            this.prf_creation_date = Convert.ToDateTime(reader["prf_creation_date"].ToString());
                        else
                            this.prf_creation_date = null;
                        oldData.prf_creation_date = this.prf_creation_date;
                        if (!Convert.IsDBNull(reader["prf_last_update_date"]))
                            this.prf_last_update_date = Convert.ToDateTime(reader["prf_last_update_date"].ToString());
                        else
                            this.prf_last_update_date = null;
                        oldData.prf_last_update_date = this.prf_last_update_date;
                        if (!Convert.IsDBNull(reader["prf_product_sys_id"]))
                            this.prf_product_sys_id = Convert.ToInt32(reader["prf_product_sys_id"].ToString());
                        else
                            this.prf_product_sys_id = null;
                        oldData.prf_product_sys_id = this.prf_product_sys_id;
                        if (!Convert.IsDBNull(reader["prf_checkDifrentitem"]))
                            this.prf_checkDifrentitem = Convert.ToByte(reader["prf_checkDifrentitem"].ToString());
                        else
                            this.prf_checkDifrentitem = null;
                        oldData.prf_checkDifrentitem = this.prf_checkDifrentitem;
                        if (!Convert.IsDBNull(reader["prf_status"]))
                            this.prf_status = Convert.ToByte(reader["prf_status"].ToString());
                        else
                            this.prf_status = null;
                        oldData.prf_status = this.prf_status;
                        if (!Convert.IsDBNull(reader["prf_orignal_price"]))
                            this.prf_orignal_price = Convert.ToDecimal(reader["prf_orignal_price"].ToString());
                        else
                            this.prf_orignal_price = null;
                        oldData.prf_orignal_price = this.prf_orignal_price;
                        if (!Convert.IsDBNull(reader["prf_discount_startdate"]))
                            this.prf_discount_startdate = Convert.ToDateTime(reader["prf_discount_startdate"].ToString());
                        else
                            this.prf_discount_startdate = null;
                        oldData.prf_discount_startdate = this.prf_discount_startdate;
                        if (!Convert.IsDBNull(reader["prf_discountenddate"]))
                            this.prf_discountenddate = Convert.ToDateTime(reader["prf_discountenddate"].ToString());
                        else
                            this.prf_discountenddate = null;
                        oldData.prf_discountenddate = this.prf_discountenddate;

                        // Called only after all fields and oldData copies are loaded, as in the
                        // other readers.
                        this.ResetChangesFlags();
                    }
                    else
                    {
                        // The reader is closed before the throw because control then goes straight
                        // to the handler, which skips the close below.
                        reader.Close();
                        // The inner handler catches this exception, so with both debug switches
                        // off the method returns false. A caller must check the result to tell a
                        // missing row from a loaded one.
                        throw new Exception("Record not found");
                    }

                    reader.Close();
                    return true;
                }
                catch (Exception ex)
                {
                    // If debugExceptionsMode rethrows from here, the outer handler catches the
                    // same exception again. With debugMode also on, the same message box therefore
                    // appears twice before the exception leaves the method.
                    if (debugMode)
                        MessageBox.Show(ex.Message);
                    if (debugExceptionsMode)
                        throw ex;
                }

                // Reached when the inner handler swallows a failure, including the not-found case.
                return false;
            }
            catch (Exception ex)
            {
                // The outer handler covers building the query text and anything rethrown from the
                // inner handler.
                if (debugMode)
                    MessageBox.Show(ex.Message);
                if (debugExceptionsMode)
                    throw ex;
            }

            return false;
        }

        /// <summary>
        /// Looks up the row whose prf_id equals this object's df_prf_id but loads it into a new
        /// object returned through product_for_files, leaving this object's fields untouched. As
        /// with the condition overload, no matching row yields null with true, and a failure yields
        /// null with false.
        /// </summary>
        public bool GetRecord(out ClsProduct_for_files product_for_files)
        {
            string condition;

            condition = " WHERE ";
            // The same build-and-trim step as the parameterless GetRecord produces " WHERE
            // prf_id='<df_prf_id>'" once the trailing " AND " is cut off.
            condition = condition + "prf_id='" + this.df_prf_id.ToString() + "' AND ";
            condition = condition.Substring(0, condition.Length - 5);
            // The new instance is constructed with df_prf_id before the query runs. Its fields are
            // then overwritten from the row, and it is dropped in favour of null if no row comes
            // back.
            product_for_files = new ClsProduct_for_files(this.df_prf_id);
            string gstrSQL;

            gstrSQL = "SELECT * FROM [product_for_files]" + condition;

            try
            {
                SqlEngine objSQLEngine = new SqlEngine(connectionString);
                SqlDataReader reader;

                if (!objSQLEngine.ReadData(gstrSQL, out reader))
                    throw new Exception("Error in Get function");
                // Only the first row is read; any further rows with the same prf_id are ignored.
                if (reader.Read())
                {
                    // Fields are set on the new object, each followed by its oldData copy. NULL
                    // maps to 0 for prf_id and prf_market_id and to null elsewhere.
                    if (!Convert.IsDBNull(reader["prf_id"]))
                        product_for_files.prf_id = Convert.ToInt32(reader["prf_id"].ToString());
                    else
                        product_for_files.prf_id = 0;
                    product_for_files.oldData.prf_id = product_for_files.prf_id;
                    if (!Convert.IsDBNull(reader["prf_market_id"]))
                        product_for_files.prf_market_id = Convert.ToInt32(reader["prf_market_id"].ToString());
                    else
                        product_for_files.prf_market_id = 0;
                    product_for_files.oldData.prf_market_id = product_for_files.prf_market_id;
                    if (!Convert.IsDBNull(reader["prf_barcode"]))
                        product_for_files.prf_barcode = Convert.ToString(reader["prf_barcode"].ToString());
                    else
                        product_for_files.prf_barcode = null;
                    product_for_files.oldData.prf_barcode = product_for_files.prf_barcode;
                    if (!Convert.IsDBNull(reader["prf_name_ar"]))
                        product_for_files.prf_name_ar = Convert.ToString(reader["prf_name_ar"].ToString());
                    else
                        product_for_files.prf_name_ar = null;
                    product_for_files.oldData.prf_name_ar = product_for_files.prf_name_ar;
                    if (!Convert.IsDBNull(reader["prf_name_en"]))
                        product_for_files.prf_name_en = Convert.ToString(reader["prf_name_en"].ToString());
                    else
                        product_for_files.prf_name_en = null;
                    product_for_files.oldData.prf_name_en = product_for_files.prf_name_en;
                    if (!Convert.IsDBNull(reader["prf_item_size"]))
                        product_for_files.prf_item_size = Convert.ToString(reader["prf_item_size"].ToString());
                    else
                        product_for_files.prf_item_size = null;
                    product_for_files.oldData.prf_item_size = product_for_files.prf_item_size;
                    if (!Convert.IsDBNull(reader["prf_price"]))
                        product_for_files.prf_price = Convert.ToDecimal(reader["prf_price"].ToString());
                    else
                        product_for_files.prf_price = null;
                    product_for_files.oldData.prf_price = product_for_files.prf_price;
                    if (!Convert.IsDBNull(reader["prf_internalMarketProductID"]))
                        product_for_files.prf_internalMarketProductID = Convert.ToString(reader["prf_internalMarketProductID"].ToString());
                    else
                        product_for_files.prf_internalMarketProductID = null;
                    product_for_files.oldData.prf_internalMarketProductID = product_for_files.prf_internalMarketProductID;
                    if (!Convert.IsDBNull(reader["prf_per_pakage"]))
                        product_for_files.prf_per_pakage = Convert.ToString(reader["prf_per_pakage"].ToString());
                    else
                        product_for_files.prf_per_pakage = null;
                    product_for_files.oldData.prf_per_pakage = product_for_files.prf_per_pakage;
                    if (!Convert.IsDBNull(reader["prf_notes"]))
                        product_for_files.prf_notes = Convert.ToString(reader["prf_notes"].ToString());
                    else
                        product_for_files.prf_notes = null;
                    product_for_files.oldData.prf_notes = product_for_files.prf_notes;
                    if (!Convert.IsDBNull(reader["prf_creation_date"]))
                        product_for_files.prf_creation_date = Convert.ToDateTime(reader["prf_creation_date"].ToString());
                    else
                        product_for_files.prf_creation_date = null;
                    product_for_files.oldData.prf_creation_date = product_for_files.prf_creation_date;
                    if (!Convert.IsDBNull(reader["prf_last_update_date"]))
                        product_for_files.prf_last_update_date = Convert.ToDateTime(reader["prf_last_update_date"].ToString());
                    else
                        product_for_files.prf_last_update_date = null;
                    product_for_files.oldData.prf_last_update_date = product_for_files.prf_last_update_date;
                    if (!Convert.IsDBNull(reader["prf_product_sys_id"]))
                        product_for_files.prf_product_sys_id = Convert.ToInt32(reader["prf_product_sys_id"].ToString());
                    else
                        product_for_files.prf_product_sys_id = null;
                    product_for_files.oldData.prf_product_sys_id = product_for_files.prf_product_sys_id;
                    if (!Convert.IsDBNull(reader["prf_checkDifrentitem"]))
                        product_for_files.prf_checkDifrentitem = Convert.ToByte(reader["prf_checkDifrentitem"].ToString());
                    else
                        product_for_files.prf_checkDifrentitem = null;
                    product_for_files.oldData.prf_checkDifrentitem = product_for_files.prf_checkDifrentitem;
                    if (!Convert.IsDBNull(reader["prf_status"]))
                        product_for_files.prf_status = Convert.ToByte(reader["prf_status"].ToString());
                    else
                        product_for_files.prf_status = null;
                    product_for_files.oldData.prf_status = product_for_files.prf_status;
                    if (!Convert.IsDBNull(reader["prf_orignal_price"]))
                        product_for_files.prf_orignal_price = Convert.ToDecimal(reader["prf_orignal_price"].ToString());
                    else
                        product_for_files.prf_orignal_price = null;
                    product_for_files.oldData.prf_orignal_price = product_for_files.prf_orignal_price;
                    if (!Convert.IsDBNull(reader["prf_discount_startdate"]))
                        product_for_files.prf_discount_startdate = Convert.ToDateTime(reader["prf_discount_startdate"].ToString());
                    else
                        product_for_files.prf_discount_startdate = null;
                    product_for_files.oldData.prf_discount_startdate = product_for_files.prf_discount_startdate;
                    if (!Convert.IsDBNull(reader["prf_discountenddate"]))
                        product_for_files.prf_discountenddate = Convert.ToDateTime(reader["prf_discountenddate"].ToString());
                    else
                        product_for_files.prf_discountenddate = null;
                    product_for_files.oldData.prf_discountenddate = product_for_files.prf_discountenddate;

                    // Called once the new object is fully loaded, so it sees every field and
                    // oldData value from the row.
                    product_for_files.ResetChangesFlags();
                }
                else
                    product_for_files = null;

                // The reader is closed on both paths. On the no-row path the method returns true
                // with a null object.
                reader.Close();
                return true;
            }
            catch (Exception ex)
            {
                // Same handling as the other readers: a message box in debugMode, then a rethrow
                // only when debugExceptionsMode is on.
                if (debugMode)
                    MessageBox.Show(ex.Message);
                if (debugExceptionsMode)
                    throw ex;
            }

            // Only failures reach here, so false always comes with a null object.
            product_for_files = null;
            return false;
        }

        /// <summary>
        /// Collects every row matching the caller's condition into product_for_filesRecords as
        /// separate ClsProduct_for_files objects. An empty result gives an empty list and true. On
        /// failure the method returns false, but the list keeps any objects added before the error.
        /// </summary>
        public bool GetRecords(string condition, out ArrayList product_for_filesRecords)
        {
            // The list is created first so the out parameter is never null, even when the query
            // fails.
            product_for_filesRecords = new ArrayList();

            ClsProduct_for_files product_for_files;
            string gstrSQL;

            gstrSQL = "SELECT * FROM [product_for_files]";
            // As in GetRecord(condition, ...), the condition text goes in verbatim after WHERE and
            // must be a complete predicate.
            gstrSQL = gstrSQL + " WHERE " + condition;
            try
            {
                SqlDataReader reader;

                // This reads through the sqlEngine field rather than creating a new SqlEngine.
                // That field must therefore be set up before the method is called.
                if (!sqlEngine.ReadData(gstrSQL, out reader))
                    throw new Exception("Error in Get function");
                // Rows are added in the order the server returns them; with no ORDER BY in the
                // statement, that order is not fixed.
                while (reader.Read())
                {
                    // A fresh instance per row is required. Reusing one object would make every
                    // list entry refer to the same object holding the last row's values.
                    product_for_files = new ClsProduct_for_files();
                    // The column mapping matches the single-record methods: NULL becomes 0 for
                    // prf_id and prf_market_id and null for the rest, with each value copied into
                    // oldData.
                    if (!Convert.IsDBNull(reader["prf_id"]))
                        product_for_files.prf_id = Convert.ToInt32(reader["prf_id"].ToString());
                    else
                        product_for_files.prf_id = 0;
                    product_for_files.oldData.prf_id = product_for_files.prf_id;
                    if (!Convert.IsDBNull(reader["prf_market_id"]))
                        product_for_files.prf_market_id = Convert.ToInt32(reader["prf_market_id"].ToString());
                    else
                        product_for_files.prf_market_id = 0;
                    product_for_files.oldData.prf_market_id = product_for_files.prf_market_id;
                    if (!Convert.IsDBNull(reader["prf_barcode"]))
                        product_for_files.prf_barcode = Convert.ToString(reader["prf_barcode"].ToString());
                    else
                        product_for_files.prf_barcode = null;
                    product_for_files.oldData.prf_barcode = product_for_files.prf_barcode;
                    if (!Convert.IsDBNull(reader["prf_name_ar"]))
                        product_for_files.prf_name_ar = Convert.ToString(reader["prf_name_ar"].ToString());
                    else
                        product_for_files.prf_name_ar = null;
                    product_for_files.oldData.prf_name_ar = product_for_files.prf_name_ar;
                    if (!Convert.IsDBNull(reader["prf_name_en"]))
                        product_for_files.prf_name_en = Convert.ToString(reader["prf_name_en"].ToString());
                    else
                        product_for_files.prf_name_en = null;
                    product_for_files.oldData.prf_name_en = product_for_files.prf_name_en;
                    if (!Convert.IsDBNull(reader["prf_item_size"]))
                        product_for_files.prf_item_size = Convert.ToString(reader["prf_item_size"].ToString());
                    else
                        product_for_files.prf_item_size = null;
                    product_for_files.oldData.prf_item_size = product_for_files.prf_item_size;
                    if (!Convert.IsDBNull(reader["prf_price"]))
                        product_for_files.prf_price = Convert.ToDecimal(reader["prf_price"].ToString());
                    else
                        product_for_files.prf_price = null;
                    product_for_files.oldData.prf_price = product_for_files.prf_price;
                    if (!Convert.IsDBNull(reader["prf_internalMarketProductID"]))
                        product_for_files.prf_internalMarketProductID = Convert.ToString(reader["prf_internalMarketProductID"].ToString());
                    else
                        product_for_files.prf_internalMarketProductID = null;
                    product_for_files.oldData.prf_internalMarketProductID = product_for_files.prf_internalMarketProductID;
                    if (!Convert.IsDBNull(reader["prf_per_pakage"]))
                        product_for_files.prf_per_pakage = Convert.ToString(reader["prf_per_pakage"].ToString());
                    else
                        product_for_files.prf_per_pakage = null;
                    product_for_files.oldData.prf_per_pakage = product_for_files.prf_per_pakage;
                    if (!Convert.IsDBNull(reader["prf_notes"]))
                        product_for_files.prf_notes = Convert.ToString(reader["prf_notes"].ToString());
                    else
                        product_for_files.prf_notes = null;
                    product_for_files.oldData.prf_notes = product_for_files.prf_notes;
                    if (!Convert.IsDBNull(reader["prf_creation_date"]))
                        product_for_files.prf_creation_date = Convert.ToDateTime(reader["prf_creation_date"].ToString());
                    else
                        product_for_files.prf_creation_date = null;
                    product_for_files.oldData.prf_creation_date = product_for_files.prf_creation_date;
                    if (!Convert.IsDBNull(reader["prf_last_update_date"]))
                        product_for_files.prf_last_update_date = Convert.ToDateTime(reader["prf_last_update_date"].ToString());
                    else
                        product_for_files.prf_last_update_date = null;
                    product_for_files.oldData.prf_last_update_date = product_for_files.prf_last_update_date;
                    if (!Convert.IsDBNull(reader["prf_product_sys_id"]))
                        product_for_files.prf_product_sys_id = Convert.ToInt32(reader["prf_product_sys_id"].ToString());
                    else
                        product_for_files.prf_product_sys_id = null;
                    product_for_files.oldData.prf_product_sys_id = product_for_files.prf_product_sys_id;
                    if (!Convert.IsDBNull(reader["prf_checkDifrentitem"]))
                        product_for_files.prf_checkDifrentitem = Convert.ToByte(reader["prf_checkDifrentitem"].ToString());
                    else
                        product_for_files.prf_checkDifrentitem = null;
                    product_for_files.oldData.prf_checkDifrentitem = product_for_files.prf_checkDifrentitem;
                    if (!Convert.IsDBNull(reader["prf_status"]))
                        product_for_files.prf_status = Convert.ToByte(reader["prf_status"].ToString());
                    else
                        product_for_files.prf_status = null;
                    product_for_files.oldData.prf_status = product_for_files.prf_status;
                    if (!Convert.IsDBNull(reader["prf_orignal_price"]))
                        product_for_files.prf_orignal_price = Convert.ToDecimal(reader["prf_orignal_price"].ToString());
                    else
                        product_for_files.prf_orignal_price = null;
                    product_for_files.oldData.prf_orignal_price = product_for_files.prf_orignal_price;
                    if (!Convert.IsDBNull(reader["prf_discount_startdate"]))
                        product_for_files.prf_discount_startdate = Convert.ToDateTime(reader["prf_discount_startdate"].ToString());
                    else
                        product_for_files.prf_discount_startdate = null;
                    product_for_files.oldData.prf_discount_startdate = product_for_files.prf_discount_startdate;
                    if (!Convert.IsDBNull(reader["prf_discountenddate"]))
                        product_for_files.prf_discountenddate = Convert.ToDateTime(reader["prf_discountenddate"].ToString());
                    else
                        product_for_files.prf_discountenddate = null;
                    product_for_files.oldData.prf_discountenddate = product_for_files.prf_discountenddate;

                    // Flags are reset before the object is added, so each listed record is already
                    // in its loaded state.
                    product_for_files.ResetChangesFlags();
                    // ArrayList stores items as object, so callers must cast entries back to
                    // ClsProduct_for_files when reading the list.
                    product_for_filesRecords.Add(product_for_files);
                }
                // The reader is closed once the last row has been consumed, before true is
                // returned.
                reader.Close();
                return true;
            }
            catch (Exception ex)
            {
                // Same handling as the other readers: a message box in debugMode, then a rethrow
                // only when debugExceptionsMode is on.
                if (debugMode)
                    MessageBox.Show(ex.Message);
                if (debugExceptionsMode)
                    throw ex;
            }

            // Returned after a swallowed failure. Records added before the failure remain in
            // product_for_filesRecords, so a caller should not treat the list as complete when the
            // result is false.
            return false;
        }
    }
}
