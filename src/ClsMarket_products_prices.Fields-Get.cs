/*
 * Holds one market_products_prices row in memory with a changed flag and an oldData copy per
 * column, and maps one row of a caller-supplied SqlDataReader into a new instance. The nullable
 * property setters raise a field's flag only when the new value differs from its oldData copy,
 * then update that copy, so oldData tracks the last assigned value. GetRecord sets every property
 * from the row, syncs oldData, and clears all flags, so a freshly read object reports no edits.
 * DependanciesExist runs the SQL texts in relationshipChecks through the shared sqlEngine to
 * report whether any related data exists.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using System.Data;
using System.Data.SqlClient;

public static partial class ClsFenmevik
{
    #region Market_products_prices
    [Serializable]
    public partial class ClsMarket_products_prices
    {
        #region Members Variables
        //fields
        private long df_markpr_pr_id;
        /// <summary>
        /// With markpr_pr_id these two non-nullable fields form the key pair that the two-argument
        /// constructor requires.
        /// </summary>
        private int df_markpr_market_id;
        private DateTime? df_markpr_updated_date;
        private decimal? df_markpr_current_price;
        private byte? df_markpr_is_disc;
        private decimal? df_markpr_price_before_disc;
        private DateTime? df_markpr_expiry_date;
        private byte? df_markpr_status;
        private int? df_markpr_p_id;
        private int? df_markpr_prf_id;
        private int? df_markpr_location_id;


        //changed flags of fields
        public bool markpr_pr_id_changed = false;
        /// <summary>
        /// Public flags set by the property setters and cleared only by ResetChangesFlags; code
        /// that writes SQL for changed columns reads them.
        /// </summary>
        public bool markpr_market_id_changed = false;
        public bool markpr_updated_date_changed = false;
        public bool markpr_current_price_changed = false;
        public bool markpr_is_disc_changed = false;
        public bool markpr_price_before_disc_changed = false;
        public bool markpr_expiry_date_changed = false;
        public bool markpr_status_changed = false;
        public bool markpr_p_id_changed = false;
        public bool markpr_prf_id_changed = false;
        public bool markpr_location_id_changed = false;

        //keep old fields
        private ClsMarket_products_prices.OldData oldData = new ClsMarket_products_prices.OldData();
        #endregion

        #region Constructors
        /// <summary>
        /// Leaves every field at its default: 0 for the key fields, null for the rest, and all
        /// flags false.
        /// </summary>
        public ClsMarket_products_prices() { }

        public ClsMarket_products_prices(
            long markpr_pr_id, 
            int markpr_market_id
            )
        {
            // Assigning through the properties raises both key flags, so an object built this way
            // starts with markpr_pr_id_changed and markpr_market_id_changed true.
            this.markpr_pr_id = markpr_pr_id;
            this.markpr_market_id = markpr_market_id;
        }
        #endregion

        #region dependances
        private string basicQueryString = "SELECT * FROM [market_products_prices]";
        //used to contain relation checks for deletion handeling.
        public ArrayList relationshipChecks = new ArrayList();

        //to cheak the dependencies and relations
        public bool DependanciesExist(out bool dependancyExists)
        {
            // Returns false only when a DataExists call fails or an exception is caught; otherwise
            // true, with the out value telling whether any check found data.
            dependancyExists = false;
            try
            {
                // Starting at true means an empty relationshipChecks list reports that a
                // dependency exists without running any query.
                dependancyExists = true;
                foreach (string cmdToExcute in relationshipChecks)
                {
                    if (!ClsFenmevik.sqlEngine.DataExists(cmdToExcute, out dependancyExists))
                    {
                        return false;
                    }
                    // Stops at the first check that finds data; if every check finds none, the out
                    // value is false from the last DataExists call.
                    if (dependancyExists) return true;
                }
                return true;
            }
            catch (Exception ex)
            {
                if (debugMode) MessageBox.Show(ex.Message);
                if (debugExceptionsMode) throw ex;
                return false;
            }
        }
        #endregion

        #region ToString Function
        public override string ToString()
        {
            // Returns the fixed table name rather than any field values.
            return "market_products_prices";
        }
        #endregion

        #region Member Properties
        /// <summary>
        /// Exposes the SELECT text, initially "SELECT * FROM [market_products_prices]", which
        /// callers may replace.
        /// </summary>
        public string BasicQueryString
        {
            get { return basicQueryString; }
            set { basicQueryString = value; }
        }

        public long markpr_pr_id
        {
            get { return df_markpr_pr_id; }
            // Key setters have no equality check, so every assignment, even of the same value,
            // sets the changed flag.
            set 
            { 
                    df_markpr_pr_id = value; 
                    oldData.markpr_pr_id = value; 
                    markpr_pr_id_changed = true;
            }
        }

        public int markpr_market_id
        {
            get { return df_markpr_market_id; }
            set 
            { 
                    df_markpr_market_id = value; 
                    oldData.markpr_market_id = value; 
                    markpr_market_id_changed = true;
            }
        }

        public DateTime? markpr_updated_date 
        { 
            get { return df_markpr_updated_date; }
            set { 
                // Compares with oldData rather than the current field; after GetRecord both hold
                // the loaded value, so assigning that same value again raises no flag.
                if (oldData.markpr_updated_date != value)
                { 
                    df_markpr_updated_date = value; 
                    oldData.markpr_updated_date = value; 
                    markpr_updated_date_changed = true; 
                } 
            }
        }

        public decimal? markpr_current_price
        {
            get { return df_markpr_current_price; }
            set
            {
                // For example, a loaded price of 10.5 set to 10.5 leaves the flag false, while 12
                // sets it and moves oldData to 12; null against null counts as equal.
                if (oldData.markpr_current_price != value)
                {
                    df_markpr_current_price = value;
                    oldData.markpr_current_price = value;
                    markpr_current_price_changed = true;
                }
            }
        }

        public byte? markpr_is_disc
        {
            get { return df_markpr_is_disc; }
            set
            {
                if (oldData.markpr_is_disc != value)
                {
                    df_markpr_is_disc = value;
                    oldData.markpr_is_disc = value;
                    markpr_is_disc_changed = true;
                }
            }
        }

        public decimal? markpr_price_before_disc
        {
            get { return df_markpr_price_before_disc; }
            set
            {
                if (oldData.markpr_price_before_disc != value)
                {
                    df_markpr_price_before_disc = value;
                    oldData.markpr_price_before_disc = value;
                    markpr_price_before_disc_changed = true;
                }
            }
        }

        public DateTime? markpr_expiry_date 
        { 
            get { return df_markpr_expiry_date; }
            set { 
                if (oldData.markpr_expiry_date != value)
                { 
                    df_markpr_expiry_date = value; 
                    oldData.markpr_expiry_date = value; 
                    markpr_expiry_date_changed = true; 
                } 
            }
        }

        public byte? markpr_status
        {
            get { return df_markpr_status; }
            set
            {
                if (oldData.markpr_status != value)
                {
                    df_markpr_status = value;
                    oldData.markpr_status = value;
                    markpr_status_changed = true;
                }
            }
        }

        public int? markpr_p_id
        {
            get { return df_markpr_p_id; }
            set
            {
                if (oldData.markpr_p_id != value)
                {
                    df_markpr_p_id = value;
                    oldData.markpr_p_id = value;
                    markpr_p_id_changed = true;
                }
            }
        }

        public int? markpr_prf_id
        {
            get { return df_markpr_prf_id; }
            set
            {
                if (oldData.markpr_prf_id != value)
                {
                    df_markpr_prf_id = value;
                    oldData.markpr_prf_id = value;
                    markpr_prf_id_changed = true;
                }
            }
        }

        public int? markpr_location_id
        {
            get { return df_markpr_location_id; }
            set
            {
                if (oldData.markpr_location_id != value)
                {
                    df_markpr_location_id = value;
                    oldData.markpr_location_id = value;
                    markpr_location_id_changed = true;
                }
            }
        }


        #endregion

        #region Member Function

        /// <summary>
        /// Clears every changed flag but leaves the field values and oldData as they are.
        /// </summary>
        public void ResetChangesFlags()
        {
            markpr_pr_id_changed = false;
            markpr_market_id_changed = false;
            markpr_updated_date_changed = false;
            markpr_current_price_changed = false;
            markpr_is_disc_changed = false;
            markpr_price_before_disc_changed = false;
            markpr_expiry_date_changed = false;
            markpr_status_changed = false;
            markpr_p_id_changed = false;
            markpr_prf_id_changed = false;
            markpr_location_id_changed = false;

        }
        #endregion

        #region Functions
        /// <summary>
        /// Reads the next row from the caller's reader and advances it by one row, so repeated
        /// calls walk the result set; the reader is never closed here. Returns true with null when
        /// no row is left, and false with null if a column is missing or a value fails to convert.
        /// </summary>
        public bool GetRecord(SqlDataReader dr, out ClsMarket_products_prices market_products_prices)
        {
            market_products_prices = new ClsMarket_products_prices();
            try
            {
                if (dr.Read())
                {
                    if (!Convert.IsDBNull(dr["markpr_pr_id"]))
                    {
                        market_products_prices.markpr_pr_id = Convert.ToInt64(dr["markpr_pr_id"].ToString());
                    }
                    else market_products_prices.markpr_pr_id = 0;
                    market_products_prices.oldData.markpr_pr_id = market_products_prices.markpr_pr_id;
                    
                    if (!Convert.IsDBNull(dr["markpr_market_id"]))
                    {
                        market_products_prices.markpr_market_id = Convert.ToInt32(dr["markpr_market_id"].ToString());
                    }
                    else market_products_prices.markpr_market_id = 0;
                    market_products_prices.oldData.markpr_market_id = market_products_prices.markpr_market_id;

                    if (!Convert.IsDBNull(dr["markpr_updated_date"]))
                    {
                        // Dates are parsed back from their ToString text, so this depends on the
                        // current culture reading the text it just produced.
                        market_products_prices.markpr_updated_date = Convert.ToDateTime(dr["markpr_updated_date"].ToString());
                    }
                    else market_products_prices.markpr_updated_date = null;
                    market_products_prices.oldData.markpr_updated_date = market_products_prices.markpr_updated_date;

                    if (!Convert.IsDBNull(dr["markpr_current_price"]))
                    {
                        market_products_prices.markpr_current_price = Convert.ToDecimal(dr["markpr_current_price"].ToString());
                    }
                    else market_products_prices.markpr_current_price = null;
                    market_products_prices.oldData.markpr_current_price = market_products_prices.markpr_current_price;

                    if (!Convert.IsDBNull(dr["markpr_is_disc"]))
                    {
                        market_products_prices.markpr_is_disc = Convert.ToByte(dr["markpr_is_disc"].ToString());
                    }
                    else market_products_prices.markpr_is_disc = null;
                    market_products_prices.oldData.markpr_is_disc = market_products_prices.markpr_is_disc;

                    if (!Convert.IsDBNull(dr["markpr_price_before_disc"]))
                    {
                        market_products_prices.markpr_price_before_disc = Convert.ToDecimal(dr["markpr_price_before_disc"].ToString());
                    }
                    else market_products_prices.markpr_price_before_disc = null;
                    market_products_prices.oldData.markpr_price_before_disc = market_products_prices.markpr_price_before_disc;

                    if (!Convert.IsDBNull(dr["markpr_expiry_date"]))
                    {
                        market_products_prices.markpr_expiry_date = Convert.ToDateTime(dr["markpr_expiry_date"].ToString());
                    }
                    else market_products_prices.markpr_expiry_date = null;
                    market_products_prices.oldData.markpr_expiry_date = market_products_prices.markpr_expiry_date;

                    if (!Convert.IsDBNull(dr["markpr_status"]))
                    {
                        market_products_prices.markpr_status = Convert.ToByte(dr["markpr_status"].ToString());
                    }
                    else market_products_prices.markpr_status = null;
                    market_products_prices.oldData.markpr_status = market_products_prices.markpr_status;

                    if (!Convert.IsDBNull(dr["markpr_p_id"]))
                    {
                        market_products_prices.markpr_p_id = Convert.ToInt32(dr["markpr_p_id"].ToString());
                    }
                    else market_products_prices.markpr_p_id = null;
                    market_products_prices.oldData.markpr_p_id = market_products_prices.markpr_p_id;

                    if (!Convert.IsDBNull(dr["markpr_prf_id"]))
                    {
                        market_products_prices.markpr_prf_id = Convert.ToInt32(dr["markpr_prf_id"].ToString());
                    }
                    else market_products_prices.markpr_prf_id = null;
                    market_products_prices.oldData.markpr_prf_id = market_products_prices.markpr_prf_id;

                    if (!Convert.IsDBNull(dr["markpr_location_id"]))
                    {
                        market_products_prices.markpr_location_id = Convert.ToInt32(dr["markpr_location_id"].ToString());
                    }
                    else market_products_prices.markpr_location_id = null;
                    market_products_prices.oldData.markpr_location_id = market_products_prices.markpr_location_id;


                    // The property assignments above raised some flags, so clearing them here
                    // leaves the object marked as unchanged.
                    market_products_prices.ResetChangesFlags();
                }
                else market_products_prices = null;
                return true;
            }
            catch (Exception ex)
            {
                if (debugMode) MessageBox.Show(ex.Message);
                // With debugExceptionsMode set the exception reaches the caller instead of the
                // false result.
                if (debugExceptionsMode) throw ex;
                market_products_prices = null;
                return false;
            }
        }

        #endregion
    }
    #endregion
}
