/*
 * Holds one row of the product_for_files table as an object that tracks which fields were assigned
 * since the last reset. Each field has a private backing value, a public changed flag and a copy
 * in oldData; the property setters update all three, and ResetChangesFlags clears the flags.
 * GetRecord advances a caller's reader by one row and fills a new object through the same setters.
 * It then rewrites oldData and clears the flags, so the result starts unmodified.
 * DependanciesExist runs the queries in relationshipChecks through sqlEngine.DataExists to learn
 * whether any related data exists.
 */
using System;
using System.Collections;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;

public static partial class ClsFenmevik
{
    [Serializable]
    public partial class ClsProduct_for_files
    {
        /// <summary>
        /// These are the backing values for the public properties. The two ids are plain ints and
        /// cannot hold null, while every other numeric or date field is nullable.
        /// </summary>
        private int df_prf_id;
        private int df_prf_market_id;
        private string df_prf_barcode;
        private string df_prf_name_ar;
        private string df_prf_name_en;
        private string df_prf_item_size;
        private decimal? df_prf_price;
        private string df_prf_internalMarketProductID;
        private string df_prf_per_pakage;
        private string df_prf_notes;
        private DateTime? df_prf_creation_date;
        private DateTime? df_prf_last_update_date;
        private int? df_prf_product_sys_id;
        private byte? df_prf_checkDifrentitem;
        private byte? df_prf_status;
        private decimal? df_prf_orignal_price;
        private DateTime? df_prf_discount_startdate;
        private DateTime? df_prf_discountenddate;

        /// <summary>
        /// Default query text that selects all columns of the table. BasicQueryString exposes it
        /// for reading and replacing.
        /// </summary>
        private string basicQueryString = "SELECT * FROM [product_for_files]";
        /// <summary>
        /// DependanciesExist runs these query strings in order. Each entry is cast to string during
        /// iteration, so adding any other kind of object makes that call fail.
        /// </summary>
        public ArrayList relationshipChecks = new ArrayList();

        /// <summary>
        /// There is one flag per column. The property setters set it to true, and ResetChangesFlags
        /// clears all of them together.
        /// </summary>
        public bool prf_id_changed = false;
        public bool prf_market_id_changed = false;
        public bool prf_barcode_changed = false;
        public bool prf_name_ar_changed = false;
        public bool prf_name_en_changed = false;
        public bool prf_item_size_changed = false;
        public bool prf_price_changed = false;
        public bool prf_internalMarketProductID_changed = false;
        public bool prf_per_pakage_changed = false;
        public bool prf_notes_changed = false;
        public bool prf_creation_date_changed = false;
        public bool prf_last_update_date_changed = false;
        public bool prf_product_sys_id_changed = false;
        public bool prf_checkDifrentitem_changed = false;
        public bool prf_status_changed = false;
        public bool prf_orignal_price_changed = false;
        public bool prf_discount_startdate_changed = false;
        public bool prf_discountenddate_changed = false;

        /// <summary>
        /// Holds the last value assigned through each setter. The string, nullable and date setters
        /// compare against it and ignore assignments that repeat the current value.
        /// </summary>
        private OldData oldData = new OldData();
        public ClsProduct_for_files()
        {
        }

        /// <summary>
        /// The id is set through the property, which raises prf_id_changed, so an object built this
        /// way starts with that flag set.
        /// </summary>
        public ClsProduct_for_files(int prf_id)
        {
            this.prf_id = prf_id;
        }


        /// <summary>
        /// Returns false only when a check query cannot be run or throws. Otherwise it returns
        /// true, with dependancyExists telling whether any check found data. Checks run in list
        /// order and stop at the first one that finds data, so later queries are skipped. With an
        /// empty list the loop never runs, and dependancyExists keeps its initial true.
        /// </summary>
        public bool DependanciesExist(out bool dependancyExists)
        {
            dependancyExists = true;
            try
            {
                foreach (string queryString in relationshipChecks)
                {
                    // dependancyExists is passed as an out argument, so DataExists assigns it on
                    // every normal return. After a loop where no check finds anything, it holds
                    // the false from the last check.
                    if (!sqlEngine.DataExists(queryString, out dependancyExists))
                        return false;
                    if (dependancyExists)
                        return true;
                }
                return true;
            }
            catch (Exception e)
            {
                if (debugMode)
                    MessageBox.Show(e.Message);
                if (debugExceptionsMode)
                    throw e;
                return false;
            }
        }

        /// <summary>
        /// Returns the table name rather than any field value, so every instance prints the same
        /// text regardless of its data.
        /// </summary>
        public override string ToString()
        {
            return "product_for_files";
        }

        public string BasicQueryString
        {
            get { return basicQueryString; }
            set { basicQueryString = value; }
        }
        
        /// <summary>
        /// The two id setters store and flag every assignment without comparing to oldData.
        /// Assigning the current value again still raises the changed flag.
        /// </summary>
        public int prf_id
        {
            get { return df_prf_id; }
            set
            {
                df_prf_id = value;
                oldData.prf_id = value;
                prf_id_changed = true;
            }
        }
        
        public int prf_market_id
        {
            get { return df_prf_market_id; }
            set
            {
                df_prf_market_id = value;
                oldData.prf_market_id = value;
                prf_market_id_changed = true;
            }
        }
        
        /// <summary>
        /// An assignment equal to the value in oldData is ignored entirely: neither the field nor
        /// the flag changes. Strings compare by content, so setting the same text from a different
        /// string instance does not raise the flag.
        /// </summary>
        public string prf_barcode
        {
            get { return df_prf_barcode; }
            set
            {
                if (oldData.prf_barcode != value)
                {
                    df_prf_barcode = value;
                    oldData.prf_barcode = value;
                    prf_barcode_changed = true;
                }
            }
        }
        
        public string prf_name_ar
        {
            get { return df_prf_name_ar; }
            set
            {
                if (oldData.prf_name_ar != value)
                {
                    df_prf_name_ar = value;
                    oldData.prf_name_ar = value;
                    prf_name_ar_changed = true;
                }
            }
        }
        
        public string prf_name_en
        {
            get { return df_prf_name_en; }
            set
            {
                if (oldData.prf_name_en != value)
                {
                    df_prf_name_en = value;
                    oldData.prf_name_en = value;
                    prf_name_en_changed = true;
                }
            }
        }
        
        public string prf_item_size
        {
            get { return df_prf_item_size; }
            set
            {
                if (oldData.prf_item_size != value)
                {
                    df_prf_item_size = value;
                    oldData.prf_item_size = value;
                    prf_item_size_changed = true;
                }
            }
        }
        
        /// <summary>
        /// Nullable comparison treats two nulls as equal, and null against any number as different.
        /// Decimal equality ignores scale, so assigning 5.00m while 5.0m is held counts as no
        /// change and the field keeps 5.0m.
        /// </summary>
        public decimal? prf_price
        {
            get { return df_prf_price; }
            set
            {
                if (oldData.prf_price != value)
                {
                    df_prf_price = value;
                    oldData.prf_price = value;
                    prf_price_changed = true;
                }
            }
        }
        
        public string prf_internalMarketProductID
        {
            get { return df_prf_internalMarketProductID; }
            set
            {
                if (oldData.prf_internalMarketProductID != value)
                {
                    df_prf_internalMarketProductID = value;
                    oldData.prf_internalMarketProductID = value;
                    prf_internalMarketProductID_changed = true;
                }
            }
        }
        
        public string prf_per_pakage
        {
            get { return df_prf_per_pakage; }
            set
            {
                if (oldData.prf_per_pakage != value)
                {
                    df_prf_per_pakage = value;
                    oldData.prf_per_pakage = value;
                    prf_per_pakage_changed = true;
                }
            }
        }
        
        public string prf_notes
        {
            get { return df_prf_notes; }
            set
            {
                if (oldData.prf_notes != value)
                {
                    df_prf_notes = value;
                    oldData.prf_notes = value;
                    prf_notes_changed = true;
                }
            }
        }
        
        /// <summary>
        /// DateTime values compare down to the tick, so a date that differs only by a fraction of a
        /// second still counts as a change.
        /// </summary>
        public DateTime? prf_creation_date
        {
            get { return df_prf_creation_date; }
            set
            {
                if (oldData.prf_creation_date != value)
                {
                    df_prf_creation_date = value;
                    oldData.prf_creation_date = value;
                    prf_creation_date_changed = true;
                }
            }
        }
        
        public DateTime? prf_last_update_date
        {
            get { return df_prf_last_update_date; }
            set
            {
                if (oldData.prf_last_update_date != value)
                {
                    df_prf_last_update_date = value;
                    oldData.prf_last_update_date = value;
                    prf_last_update_date_changed = true;
                }
            }
        }
        
        public int? prf_product_sys_id
        {
            get { return df_prf_product_sys_id; }
            set
            {
                if (oldData.prf_product_sys_id != value)
                {
                    df_prf_product_sys_id = value;
                    oldData.prf_product_sys_id = value;
                    prf_product_sys_id_changed = true;
                }
            }
        }
        
        public byte? prf_checkDifrentitem
        {
            get { return df_prf_checkDifrentitem; }
            set
            {
                if (oldData.prf_checkDifrentitem != value)
                {
                    df_prf_checkDifrentitem = value;
                    oldData.prf_checkDifrentitem = value;
                    prf_checkDifrentitem_changed = true;
                }
            }
        }
        
        public byte? prf_status
        {
            get { return df_prf_status; }
            set
            {
                if (oldData.prf_status != value)
                {
                    df_prf_status = value;
                    oldData.prf_status = value;
                    prf_status_changed = true;
                }
            }
        }
        
        public decimal? prf_orignal_price
        {
            get { return df_prf_orignal_price; }
            set
            {
                if (oldData.prf_orignal_price != value)
                {
                    df_prf_orignal_price = value;
                    oldData.prf_orignal_price = value;
                    prf_orignal_price_changed = true;
                }
            }
        }
        
        public DateTime? prf_discount_startdate
        {
            get { return df_prf_discount_startdate; }
            set
            {
                if (oldData.prf_discount_startdate != value)
                {
                    df_prf_discount_startdate = value;
                    oldData.prf_discount_startdate = value;
                    prf_discount_startdate_changed = true;
                }
            }
        }
        
        public DateTime? prf_discountenddate
        {
            get { return df_prf_discountenddate; }
            set
            {
                if (oldData.prf_discountenddate != value)
                {
                    df_prf_discountenddate = value;
                    oldData.prf_discountenddate = value;
                    prf_discountenddate_changed = true;
                }
            }
        }

        /// <summary>
        /// Clears every change flag but leaves the field values and oldData as they are, so the
        /// current values become the new unmodified state.
        /// </summary>
        public void ResetChangesFlags()
        {
            this.prf_id_changed = false;
            this.prf_market_id_changed = false;
            this.prf_barcode_changed = false;
            this.prf_name_ar_changed = false;
            this.prf_name_en_changed = false;
            this.prf_item_size_changed = false;
            this.prf_price_changed = false;
            this.prf_internalMarketProductID_changed = false;
            this.prf_per_pakage_changed = false;
            this.prf_notes_changed = false;
            this.prf_creation_date_changed = false;
            this.prf_last_update_date_changed = false;
            this.prf_product_sys_id_changed = false;
            this.prf_checkDifrentitem_changed = false;
            this.prf_status_changed = false;
            this.prf_orignal_price_changed = false;
            this.prf_discount_startdate_changed = false;
            this.prf_discountenddate_changed = false;
        }

        /// <summary>
        /// Reads at most one row, and each call advances the reader, so repeated calls walk a
        /// result set one record at a time. Returns true with a new object when a row was read, and
        /// true with null when the reader had no more rows. Returns false with null after an
        /// exception when debugExceptionsMode is off. The reader stays open for the caller. The
        /// instance this is called on is not touched; the record always goes into a fresh object.
        /// </summary>
        public bool GetRecord(SqlDataReader dr, out ClsProduct_for_files product_for_files)
        {
            product_for_files = new ClsProduct_for_files();
            try
            {
                if (dr.Read())
                {
                    // A DBNull id or market id becomes 0 because those properties are not
                    // nullable. The other columns map DBNull to null.
                    if (!Convert.IsDBNull(dr["prf_id"]))
                    {
                        product_for_files.prf_id = Convert.ToInt32(dr["prf_id"].ToString());
                    }
                    else
                        product_for_files.prf_id = 0;
                    // oldData is set directly to the loaded value, whether or not the setter's
                    // comparison accepted the assignment.
                    product_for_files.oldData.prf_id = product_for_files.prf_id;
                    if (!Convert.IsDBNull(dr["prf_market_id"]))
                    {
                        product_for_files.prf_market_id = Convert.ToInt32(dr["prf_market_id"].ToString());
                    }
                    else
                        product_for_files.prf_market_id = 0;
                    product_for_files.oldData.prf_market_id = product_for_files.prf_market_id;
                    if (!Convert.IsDBNull(dr["prf_barcode"]))
                    {
                        product_for_files.prf_barcode = Convert.ToString(dr["prf_barcode"].ToString());
                    }
                    else
                        product_for_files.prf_barcode = null;
                    product_for_files.oldData.prf_barcode = product_for_files.prf_barcode;
                    if (!Convert.IsDBNull(dr["prf_name_ar"]))
                    {
                        product_for_files.prf_name_ar = Convert.ToString(dr["prf_name_ar"].ToString());
                    }
                    else
                        product_for_files.prf_name_ar = null;
                    product_for_files.oldData.prf_name_ar = product_for_files.prf_name_ar;
                    if (!Convert.IsDBNull(dr["prf_name_en"]))
                    {
                        product_for_files.prf_name_en = Convert.ToString(dr["prf_name_en"].ToString());
                    }
                    else
                        product_for_files.prf_name_en = null;
                    product_for_files.oldData.prf_name_en = product_for_files.prf_name_en;
                    if (!Convert.IsDBNull(dr["prf_item_size"]))
                    {
                        product_for_files.prf_item_size = Convert.ToString(dr["prf_item_size"].ToString());
                    }
                    else
                        product_for_files.prf_item_size = null;
                    product_for_files.oldData.prf_item_size = product_for_files.prf_item_size;
                    // Decimal columns are formatted and parsed with the current culture in both
                    // directions, so a stored 19.99 reads back as 19.99m.
                    if (!Convert.IsDBNull(dr["prf_price"]))
                    {
                        product_for_files.prf_price = Convert.ToDecimal(dr["prf_price"].ToString());
                    }
                    else
                        product_for_files.prf_price = null;
                    product_for_files.oldData.prf_price = product_for_files.prf_price;
                    if (!Convert.IsDBNull(dr["prf_internalMarketProductID"]))
                    {
                        product_for_files.prf_internalMarketProductID = Convert.ToString(dr["prf_internalMarketProductID"].ToString());
                    }
                    else
                        product_for_files.prf_internalMarketProductID = null;
                    product_for_files.oldData.prf_internalMarketProductID = product_for_files.prf_internalMarketProductID;
                    if (!Convert.IsDBNull(dr["prf_per_pakage"]))
                    {
                        product_for_files.prf_per_pakage = Convert.ToString(dr["prf_per_pakage"].ToString());
                    }
                    else
                        product_for_files.prf_per_pakage = null;
                    product_for_files.oldData.prf_per_pakage = product_for_files.prf_per_pakage;
                    if (!Convert.IsDBNull(dr["prf_notes"]))
                    {
                        product_for_files.prf_notes = Convert.ToString(dr["prf_notes"].ToString());
                    }
                    else
                        product_for_files.prf_notes = null;
                    product_for_files.oldData.prf_notes = product_for_files.prf_notes;
                    // Dates go through their default text form, which carries whole seconds only.
                    // A stored 10:15:30.250 therefore loads as 10:15:30, and the same holds for
                    // every date column in this method.
                    if (!Convert.IsDBNull(dr["prf_creation_date"]))
                    {
                        product_for_files.prf_creation_date = Convert.ToDateTime(dr["prf_creation_date"].ToString());
                    }
                    else
                        product_for_files.prf_creation_date = null;
                    product_for_files.oldData.prf_creation_date = product_for_files.prf_creation_date;
                    if (!Convert.IsDBNull(dr["prf_last_update_date"]))
                    {
                        product_for_files.prf_last_update_date = Convert.ToDateTime(dr["prf_last_update_date"].ToString());
                    }
                    else
                        product_for_files.prf_last_update_date = null;
                    product_for_files.oldData.prf_last_update_date = product_for_files.prf_last_update_date;
                    if (!Convert.IsDBNull(dr["prf_product_sys_id"]))
                    {
                        product_for_files.prf_product_sys_id = Convert.ToInt32(dr["prf_product_sys_id"].ToString());
                    }
                    else
                        product_for_files.prf_product_sys_id = null;
                    product_for_files.oldData.prf_product_sys_id = product_for_files.prf_product_sys_id;
                    if (!Convert.IsDBNull(dr["prf_checkDifrentitem"]))
                    {
                        // Byte columns accept 0 to 255. Anything outside that range throws
                        // OverflowException, which the catch turns into a false result and a null
                        // record.
                        product_for_files.prf_checkDifrentitem = Convert.ToByte(dr["prf_checkDifrentitem"].ToString());
                    }
                    else
                        product_for_files.prf_checkDifrentitem = null;
                    product_for_files.oldData.prf_checkDifrentitem = product_for_files.prf_checkDifrentitem;
                    if (!Convert.IsDBNull(dr["prf_status"]))
                    {
                        product_for_files.prf_status = Convert.ToByte(dr["prf_status"].ToString());
                    }
                    else
                        product_for_files.prf_status = null;
                    product_for_files.oldData.prf_status = product_for_files.prf_status;
                    if (!Convert.IsDBNull(dr["prf_orignal_price"]))
                    {
                        product_for_files.prf_orignal_price = Convert.ToDecimal(dr["prf_orignal_price"].ToString());
                    }
                    else
                        product_for_files.prf_orignal_price = null;
                    product_for_files.oldData.prf_orignal_price = product_for_files.prf_orignal_price;
                    if (!Convert.IsDBNull(dr["prf_discount_startdate"]))
                    {
                        product_for_files.prf_discount_startdate = Convert.ToDateTime(dr["prf_discount_startdate"].ToString());
                    }
                    else
                        product_for_files.prf_discount_startdate = null;
                    product_for_files.oldData.prf_discount_startdate = product_for_files.prf_discount_startdate;
                    if (!Convert.IsDBNull(dr["prf_discountenddate"]))
                    {
                        product_for_files.prf_discountenddate = Convert.ToDateTime(dr["prf_discountenddate"].ToString());
                    }
                    else
                        product_for_files.prf_discountenddate = null;
                    product_for_files.oldData.prf_discountenddate = product_for_files.prf_discountenddate;
                    // Clearing the flags last undoes every flag the setters raised while loading,
                    // so a freshly read record reports no changes.
                    product_for_files.ResetChangesFlags();
                }
                else
                    product_for_files = null;
                return true;
            }
            catch (Exception e)
            {
                // The same debug switches decide the failure path here: a message box, a rethrow,
                // or a quiet false.
                if (debugMode)
                    MessageBox.Show(e.Message);
                if (debugExceptionsMode)
                    throw e;
                // The partly filled object is discarded, so the caller never receives a record
                // with only some columns read.
                product_for_files = null;
                return false;
            }
        }
    }
}
