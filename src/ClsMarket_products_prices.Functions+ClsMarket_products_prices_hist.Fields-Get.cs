/*
 * Loads rows of the market_products_prices and market_products_prices_hist tables into typed
 * objects and tracks which history fields have changed since loading. The static Functions methods
 * run a SELECT through the shared sqlEngine and map each row one column at a time. Each column
 * becomes either a converted value or a null/zero fallback, and the loaded value is mirrored into
 * oldData. Each object then has its change flags cleared with ResetChangesFlags. The history class
 * keeps a backing field, an oldData copy and a public _changed flag per column. Errors are
 * reported through a bool result, and the debugMode and debugExceptionsMode flags decide whether
 * to show or rethrow them.
 */
#pragma warning disable CS0108 // thiết lập thành viên ẩn giá trị

using System;
using System.Collections;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using GenericDBEngine;

public static partial class ClsFenmevik
{
    #region Class ClsMarket_products_prices
    /// <summary>
    /// Represents the market_products_prices
    /// </summary>
    public partial class ClsMarket_products_prices
    {
        #region Functions

        public static partial class Functions
        {
            /// <summary>
            /// gets the market_products_pricesRecords
            /// </summary>
            /// <param name="condition">filter of the DB</param>
            /// <param name="market_products_pricesRecords">records of market_products_prices</param>
            /// <returns>true if operation successful</returns>
            public static bool GetRecords(string condition, out ArrayList market_products_pricesRecords)
            {
                // The list is created before the try block, so the out parameter is never null. If
                // a row fails to convert partway through the loop, the caller gets false together
                // with the rows already added.
                market_products_pricesRecords = new ArrayList();
                ClsMarket_products_prices market_products_prices;

                string Query = "SELECT * FROM [market_products_prices]";
                // The condition text is placed verbatim after WHERE, so it must be a complete SQL
                // predicate. For example, "markpr_market_id = 3" gives SELECT * FROM
                // [market_products_prices] WHERE markpr_market_id = 3. An empty condition leaves a
                // bare WHERE, and the read then fails and the method returns false.
                Query += " WHERE " + condition;

                try
                {
                    SqlDataReader dr;
                    // A false result from ReadData is turned into an exception so that it goes
                    // through the same catch handling as a conversion error.
                    if (!sqlEngine.ReadData(Query, out dr))
                    {
                        throw new Exception("Error in Get function");
                    }
                    // Each pass of the loop builds one object from the current row. The loop ends
                    // when Read reports no more rows, so a query that matches nothing leaves the
                    // list empty and still returns true.
                    while (dr.Read())
                    {
                        // A fresh instance is made per row so that the objects in the list share
                        // no field values or oldData state.
                        market_products_prices = new ClsMarket_products_prices();
                    
                        // The two key columns fall back to 0 when the database holds NULL. The
                        // other columns fall back to null because their properties are nullable.
                        if (!Convert.IsDBNull(dr["markpr_pr_id"]))
                        {
                            // The value is formatted to a string and then parsed back. For
                            // example, a bigint 42 becomes "42" and then 42L. A number outside the
                            // Int64 range throws inside the try and ends the whole call with
                            // false.
                            market_products_prices.markpr_pr_id = Convert.ToInt64(dr["markpr_pr_id"].ToString());
                        
                        }
                         else
                         {
                            market_products_prices.markpr_pr_id = 0;
                         }
                        // Copying the loaded value into oldData makes it the baseline that later
                        // assignments are compared against.
                        market_products_prices.oldData.markpr_pr_id = market_products_prices.markpr_pr_id;

                        if (!Convert.IsDBNull(dr["markpr_market_id"]))
                        {
                            // This column is parsed as Int32, so a stored value above int.MaxValue
                            // raises an OverflowException and the method returns false instead of
                            // a partial object.
                            market_products_prices.markpr_market_id = Convert.ToInt32(dr["markpr_market_id"].ToString());
                        
                        }
                         else
                         {
                            market_products_prices.markpr_market_id = 0;
                         }
                        market_products_prices.oldData.markpr_market_id = market_products_prices.markpr_market_id;

                        if (!Convert.IsDBNull(dr["markpr_updated_date"]))
                        {
                            // The date goes through its string form. Convert.ToDateTime parses it
                            // with the current culture, which is the same culture ToString used to
                            // format it.
                            market_products_prices.markpr_updated_date = Convert.ToDateTime(dr["markpr_updated_date"].ToString());
                        
                        }
                        else
                        {
                            // A NULL date stays null instead of becoming a default DateTime, so
                            // callers can tell that no date was stored.
                            market_products_prices.markpr_updated_date = null;
                        }
                        market_products_prices.oldData.markpr_updated_date = market_products_prices.markpr_updated_date;

                        if (!Convert.IsDBNull(dr["markpr_current_price"]))
                        {
                            // Decimal parsing also goes through the string form. For example, a
                            // stored 12.50 becomes "12.50" and then 12.50m, as long as the current
                            // culture's decimal separator is used consistently in both steps.
                            market_products_prices.markpr_current_price = Convert.ToDecimal(dr["markpr_current_price"].ToString());
                        
                        }
                        else
                        {
                            market_products_prices.markpr_current_price = null;
                        }
                        market_products_prices.oldData.markpr_current_price = market_products_prices.markpr_current_price;

                        if (!Convert.IsDBNull(dr["markpr_is_disc"]))
                        {
                            // The value is read as a byte, so only 0 to 255 converts. A stored 300
                            // would throw and make the call return false.
                            market_products_prices.markpr_is_disc = Convert.ToByte(dr["markpr_is_disc"].ToString());
                        
                        }
                        else
                        {
                            market_products_prices.markpr_is_disc = null;
                        }
                        market_products_prices.oldData.markpr_is_disc = market_products_prices.markpr_is_disc;

                        if (!Convert.IsDBNull(dr["markpr_price_before_disc"]))
                        {
                            // This is handled like the current price: a decimal when present, null
                            // when the column is NULL.
                            market_products_prices.markpr_price_before_disc = Convert.ToDecimal(dr["markpr_price_before_disc"].ToString());
                        
                        }
                        else
                        {
                            market_products_prices.markpr_price_before_disc = null;
                        }
                        market_products_prices.oldData.markpr_price_before_disc = market_products_prices.markpr_price_before_disc;

                        if (!Convert.IsDBNull(dr["markpr_expiry_date"]))
                        {
                            market_products_prices.markpr_expiry_date = Convert.ToDateTime(dr["markpr_expiry_date"].ToString());
                        
                        }
                        else
                        {
                            market_products_prices.markpr_expiry_date = null;
                        }
                        market_products_prices.oldData.markpr_expiry_date = market_products_prices.markpr_expiry_date;

                        if (!Convert.IsDBNull(dr["markpr_status"]))
                        {
                            // The status is stored as a nullable byte and has the same 0 to 255
                            // range limit as the discount flag.
                            market_products_prices.markpr_status = Convert.ToByte(dr["markpr_status"].ToString());
                        
                        }
                        else
                        {
                            market_products_prices.markpr_status = null;
                        }
                        market_products_prices.oldData.markpr_status = market_products_prices.markpr_status;

                        if (!Convert.IsDBNull(dr["markpr_p_id"]))
                        {
                            // This and the next two id columns are nullable ints. NULL maps to
                            // null rather than 0, unlike the two key columns above.
                            market_products_prices.markpr_p_id = Convert.ToInt32(dr["markpr_p_id"].ToString());
                        
                        }
                        else
                        {
                            market_products_prices.markpr_p_id = null;
                        }
                        market_products_prices.oldData.markpr_p_id = market_products_prices.markpr_p_id;

                        if (!Convert.IsDBNull(dr["markpr_prf_id"]))
                        {
                            market_products_prices.markpr_prf_id = Convert.ToInt32(dr["markpr_prf_id"].ToString());
                        
                        }
                        else
                        {
                            market_products_prices.markpr_prf_id = null;
                        }
                        market_products_prices.oldData.markpr_prf_id = market_products_prices.markpr_prf_id;

                        if (!Convert.IsDBNull(dr["markpr_location_id"]))
                        {
                            market_products_prices.markpr_location_id = Convert.ToInt32(dr["markpr_location_id"].ToString());
                        
                        }
                        else
                        {
                            market_products_prices.markpr_location_id = null;
                        }
                        market_products_prices.oldData.markpr_location_id = market_products_prices.markpr_location_id;

                        // Loading has just assigned every property, so the flags are cleared here.
                        // A freshly read object therefore reports no pending changes.
                        market_products_prices.ResetChangesFlags();

                        // The ArrayList is untyped, so callers must cast each element back to
                        // ClsMarket_products_prices.
                        market_products_pricesRecords.Add(market_products_prices);
                    }
                    // The reader is closed only after all rows are read. The method returns true
                    // even when no rows matched.
                    dr.Close();
                    return true;
                }
                catch (Exception ex)
                {
                    // In debug mode the message is shown to the user in a dialog box before the
                    // failure is returned or rethrown.
                    if (debugMode)
                        MessageBox.Show(ex.Message);
                    // With debugExceptionsMode set, the caller receives the exception instead of a
                    // false result, and the return below is not reached.
                    if (debugExceptionsMode)
                        throw ex;
                }
                // Reached only after a handled exception. The out list may still hold the rows
                // read before the failure.
                return false;

            }
            /// <summary>
            /// gets all the records from the market_products_prices
            /// </summary>
            /// <param name="market_products_pricesRecords">records of market_products_prices</param>
            /// <returns>true if operation successful</returns>
            public static bool GetAll(out ArrayList market_products_pricesRecords)
            {
                // GetAll runs the same row-mapping logic as GetRecords, but on the unfiltered
                // table. The list is created up front for the same reason: the out value is never
                // null.
                market_products_pricesRecords = new ArrayList();
                ClsMarket_products_prices market_products_prices;

                // There is no WHERE clause, so every row of the table is loaded into memory in one
                // pass.
                string Query = "SELECT * FROM [market_products_prices]";

                try
                {
                    SqlDataReader dr;
                    if (!sqlEngine.ReadData(Query, out dr))
                    {
                        throw new Exception("Error in Get function");
                    }
                    // The per-row mapping below matches GetRecords column for column, including
                    // the 0 fallback for the two key columns and null for the rest.
                    while (dr.Read())
                    {
                        market_products_prices = new ClsMarket_products_prices();
                    
                        if (!Convert.IsDBNull(dr["markpr_pr_id"]))
                        {
                            // For a NULL key the object gets 0, which cannot be told apart from a
                            // stored key of 0.
                            market_products_prices.markpr_pr_id = Convert.ToInt64(dr["markpr_pr_id"].ToString());
                        
                        }
                         else
                         {
                            market_products_prices.markpr_pr_id = 0;
                         }
                        market_products_prices.oldData.markpr_pr_id = market_products_prices.markpr_pr_id;

                        if (!Convert.IsDBNull(dr["markpr_market_id"]))
                        {
                            market_products_prices.markpr_market_id = Convert.ToInt32(dr["markpr_market_id"].ToString());
                        
                        }
                         else
                         {
                            market_products_prices.markpr_market_id = 0;
                         }
                        market_products_prices.oldData.markpr_market_id = market_products_prices.markpr_market_id;

                        if (!Convert.IsDBNull(dr["markpr_updated_date"]))
                        {
                            // The date is parsed from its string form with the current culture, as
                            // in GetRecords.
                            market_products_prices.markpr_updated_date = Convert.ToDateTime(dr["markpr_updated_date"].ToString());
                        
                        }
                        else
                        {
                            market_products_prices.markpr_updated_date = null;
                        }
                        market_products_prices.oldData.markpr_updated_date = market_products_prices.markpr_updated_date;

                        if (!Convert.IsDBNull(dr["markpr_current_price"]))
                        {
                            market_products_prices.markpr_current_price = Convert.ToDecimal(dr["markpr_current_price"].ToString());
                        
                        }
                        else
                        {
                            market_products_prices.markpr_current_price = null;
                        }
                        market_products_prices.oldData.markpr_current_price = market_products_prices.markpr_current_price;

                        if (!Convert.IsDBNull(dr["markpr_is_disc"]))
                        {
                            market_products_prices.markpr_is_disc = Convert.ToByte(dr["markpr_is_disc"].ToString());
                        
                        }
                        else
                        {
                            market_products_prices.markpr_is_disc = null;
                        }
                        market_products_prices.oldData.markpr_is_disc = market_products_prices.markpr_is_disc;

                        if (!Convert.IsDBNull(dr["markpr_price_before_disc"]))
                        {
                            market_products_prices.markpr_price_before_disc = Convert.ToDecimal(dr["markpr_price_before_disc"].ToString());
                        
                        }
                        else
                        {
                            market_products_prices.markpr_price_before_disc = null;
                        }
                        market_products_prices.oldData.markpr_price_before_disc = market_products_prices.markpr_price_before_disc;

                        if (!Convert.IsDBNull(dr["markpr_expiry_date"]))
                        {
                            market_products_prices.markpr_expiry_date = Convert.ToDateTime(dr["markpr_expiry_date"].ToString());
                        
                        }
                        else
                        {
                            market_products_prices.markpr_expiry_date = null;
                        }
                        market_products_prices.oldData.markpr_expiry_date = market_products_prices.markpr_expiry_date;

                        if (!Convert.IsDBNull(dr["markpr_status"]))
                        {
                            market_products_prices.markpr_status = Convert.ToByte(dr["markpr_status"].ToString());
                        
                        }
                        else
                        {
                            market_products_prices.markpr_status = null;
                        }
                        market_products_prices.oldData.markpr_status = market_products_prices.markpr_status;

                        if (!Convert.IsDBNull(dr["markpr_p_id"]))
                        {
                            market_products_prices.markpr_p_id = Convert.ToInt32(dr["markpr_p_id"].ToString());
                        
                        }
                        else
                        {
                            market_products_prices.markpr_p_id = null;
                        }
                        market_products_prices.oldData.markpr_p_id = market_products_prices.markpr_p_id;

                        if (!Convert.IsDBNull(dr["markpr_prf_id"]))
                        {
                            market_products_prices.markpr_prf_id = Convert.ToInt32(dr["markpr_prf_id"].ToString());
                        
                        }
                        else
                        {
                            market_products_prices.markpr_prf_id = null;
                        }
                        market_products_prices.oldData.markpr_prf_id = market_products_prices.markpr_prf_id;

                        if (!Convert.IsDBNull(dr["markpr_location_id"]))
                        {
                            market_products_prices.markpr_location_id = Convert.ToInt32(dr["markpr_location_id"].ToString());
                        
                        }
                        else
                        {
                            market_products_prices.markpr_location_id = null;
                        }
                        market_products_prices.oldData.markpr_location_id = market_products_prices.markpr_location_id;

                        // The change flags are cleared after loading so that each object in the
                        // result starts with no recorded changes.
                        market_products_prices.ResetChangesFlags();

                        market_products_pricesRecords.Add(market_products_prices);
                    }
                    dr.Close();

                    // Only the local working variable is cleared here. The out list is returned as
                    // it is, empty when the table has no rows.
                    if (market_products_pricesRecords.Count == 0)
                        market_products_prices = null;
                    // True means the read completed, even when the table was empty.
                    return true;
                }
                catch (Exception ex)
                {
                    // The same debug dialog and rethrow rules as GetRecords apply here.
                    if (debugMode)
                        MessageBox.Show(ex.Message);
                    if (debugExceptionsMode)
                        throw ex;
                }
                // On a handled failure the list keeps whatever rows were mapped before the
                // exception.
                return false;

            }
        }
        #endregion
    }
    #endregion
    #region Class ClsMarket_products_prices_hist
    /// <summary>
    /// Represents the market_products_prices_hist
    /// </summary>
    [Serializable]
    public partial class ClsMarket_products_prices_hist
    {
        #region Attributes

        /// <summary>
        /// These are the backing fields for the public properties. The first three are non-nullable
        /// and make up the values the three-argument constructor takes, while the rest allow null.
        /// </summary>
        private long df_markprh_pr_id;
        private int df_markprh_market_id;
        /// <summary>
        /// A plain DateTime has no null state, so a NULL changed date from the database is stored
        /// as the default DateTime value instead.
        /// </summary>
        private DateTime df_markprh_changed_date;
        private decimal? df_markprh_old;
        private decimal? df_markprh_new;
        private byte? df_markprh_is_disc;
        private decimal? df_markprh_price_before_disk;
        private DateTime? df_markprh_expiry_date;
        private byte? df_markpr_status;
        private long? df_markprh_emp_id;
        private int? df_markprh_p_id;
        private int? df_markprh_prf_id;
        private int? df_markprh_location_id;
        #endregion
        #region Construction
        /// <summary>
        /// This is the default SELECT text for the history table, exposed through the
        /// BasicQueryString property.
        /// </summary>
        private string basicQueryString = "SELECT * FROM [market_products_prices_hist]";

        /// <summary>
        /// This holds query strings that DependanciesExist runs one by one. Elements must be
        /// strings, because the foreach loop casts each one.
        /// </summary>
        public ArrayList relationshipChecks = new ArrayList();

        /// <summary>
        /// The parameterless constructor leaves every field at its type default, with no change
        /// flags set.
        /// </summary>
        public ClsMarket_products_prices_hist()
        {}

        /// <summary>
        /// The three constructor values go through the property setters, so the change flags and
        /// oldData are updated. The oldData field initializer runs before this body, so it is
        /// already available.
        /// </summary>
        public ClsMarket_products_prices_hist(
long markprh_pr_id,
int markprh_market_id,
DateTime markprh_changed_date)
        {
            // The setters for the id and market id always raise their change flags, even when the
            // value equals the current one.
            this.markprh_pr_id = markprh_pr_id;
            this.markprh_market_id = markprh_market_id;
            // The date setter raises its flag only when the value differs from oldData. Passing a
            // value equal to oldData's current date leaves markprh_changed_date_changed false.
            this.markprh_changed_date = markprh_changed_date;
        }
        #endregion

        #region Methods
        /// <summary>
        /// this function checks if the current object has relarionships
        /// </summary>
        /// <param name="dependancyExists">true if there are dependancy</param>
        /// <returns>true operation successfull</returns>
        public bool DependanciesExist(out bool dependancyExists)
        {
            // The out value starts as true. With an empty relationshipChecks list, the method
            // returns true and still reports that dependencies exist.
            dependancyExists = true;
            try
            {
                // The checks run in list order, and the first one that finds data stops the loop.
                // Any remaining queries are not executed.
                foreach (string relChk in relationshipChecks)
                {
                    // If the engine fails on a check, the method returns false and
                    // dependancyExists holds whatever that call produced. Callers should read
                    // dependancyExists only when the result is true.
                    if (!sqlEngine.DataExists(relChk, out dependancyExists))
                        return false;
                    // Finding data in any single check is enough to report a dependency.
                    if (dependancyExists)
                        return true;
                }
                // Reached only when every check ran and none found data, so dependancyExists is
                // false at this point unless the list was empty.
                return true;
            }
            catch (Exception ex)
            {
                if (debugMode)
                    MessageBox.Show(ex.Message);
                if (debugExceptionsMode)
                    throw ex;
            }
            // Reached after a handled exception, such as a non-string element in
            // relationshipChecks causing an InvalidCastException in the foreach.
            return false;
        }
        /// <summary>
        /// returns the name of the object
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            // ToString returns the table name rather than any field values, so two different
            // records print the same text.
            return "market_products_prices_hist";
        }
        /// <summary>
        /// query to extract data from DB 
        /// </summary>
        public string BasicQueryString
        {
            // The getter and setter read and replace the stored SELECT text directly, with no
            // validation.
            get { return basicQueryString; }
            set { basicQueryString = value; }
        }
        #endregion

        #region Properties

        /// <summary>
        /// The setter for the id column has no equality check. Every assignment updates the backing
        /// field and oldData and marks the column as changed.
        /// </summary>
        public long markprh_pr_id
        {
            get { return df_markprh_pr_id; }
            set
            {
                df_markprh_pr_id = value;
                // oldData is overwritten with the new value at the same moment, so after a set it
                // matches the current value, not the value loaded from the database.
                oldData.markprh_pr_id = value;
                markprh_pr_id_changed = true;
            }
        }
        public bool markprh_pr_id_changed = false;
        /// <summary>
        /// The market id follows the same unconditional pattern as the id: every set raises the
        /// flag.
        /// </summary>
        public int markprh_market_id
        {
            get { return df_markprh_market_id; }
            set
            {
                df_markprh_market_id = value;
                oldData.markprh_market_id = value;
                markprh_market_id_changed = true;
            }
        }
        public bool markprh_market_id_changed = false;
        /// <summary>
        /// From this property on, each setter compares the new value with oldData first. Assigning
        /// the value already held changes nothing and leaves the flag as it was.
        /// </summary>
        public DateTime markprh_changed_date
        {
            get { return df_markprh_changed_date; }
            set
            {
                // Nullable values are compared with lifted operators, so null to null counts as
                // unchanged and null to 5 counts as changed.
                if (oldData.markprh_changed_date != value)
                {
                    df_markprh_changed_date = value;
                    oldData.markprh_changed_date = value;
                    markprh_changed_date_changed = true;
                }
            }

        }
        public bool markprh_changed_date_changed = false;
        public decimal? markprh_old
        {
            get { return df_markprh_old; }
            set
            {
                // For example, with oldData.markprh_old at 10m, assigning 10m is ignored while
                // assigning 12m stores it, updates oldData and sets markprh_old_changed.
                if (oldData.markprh_old != value)
                {
                    df_markprh_old = value;
                    oldData.markprh_old = value;
                    markprh_old_changed = true;
                }
            }

        }
        public bool markprh_old_changed = false;
        public decimal? markprh_new
        {
            get { return df_markprh_new; }
            set
            {
                if (oldData.markprh_new != value)
                {
                    df_markprh_new = value;
                    oldData.markprh_new = value;
                    markprh_new_changed = true;
                }
            }

        }
        public bool markprh_new_changed = false;
        public byte? markprh_is_disc
        {
            get { return df_markprh_is_disc; }
            set
            {
                // The discount flag byte uses the same compare-then-store rule as the other
                // nullable properties.
                if (oldData.markprh_is_disc != value)
                {
                    df_markprh_is_disc = value;
                    oldData.markprh_is_disc = value;
                    markprh_is_disc_changed = true;
                }
            }

        }
        public bool markprh_is_disc_changed = false;
        public decimal? markprh_price_before_disk
        {
            get { return df_markprh_price_before_disk; }
            set
            {
                // This column keeps the spelling price_before_disk in its property, backing field,
                // oldData member and database column, and all four must match.
                if (oldData.markprh_price_before_disk != value)
                {
                    df_markprh_price_before_disk = value;
                    oldData.markprh_price_before_disk = value;
                    markprh_price_before_disk_changed = true;
                }
            }

        }
        public bool markprh_price_before_disk_changed = false;
        public DateTime? markprh_expiry_date
        {
            get { return df_markprh_expiry_date; }
            set
            {
                if (oldData.markprh_expiry_date != value)
                {
                    df_markprh_expiry_date = value;
                    oldData.markprh_expiry_date = value;
                    markprh_expiry_date_changed = true;
                }
            }

        }
        public bool markprh_expiry_date_changed = false;
        /// <summary>
        /// This property and its flag use the markpr_ prefix rather than markprh_, and the database
        /// column read in GetRecord uses the same name.
        /// </summary>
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
        public bool markpr_status_changed = false;
        /// <summary>
        /// The employee id is a nullable long, unlike the other nullable ids in this class, which
        /// are ints.
        /// </summary>
        public long? markprh_emp_id
        {
            get { return df_markprh_emp_id; }
            set
            {
                if (oldData.markprh_emp_id != value)
                {
                    df_markprh_emp_id = value;
                    oldData.markprh_emp_id = value;
                    markprh_emp_id_changed = true;
                }
            }

        }
        public bool markprh_emp_id_changed = false;
        public int? markprh_p_id
        {
            get { return df_markprh_p_id; }
            set
            {
                if (oldData.markprh_p_id != value)
                {
                    df_markprh_p_id = value;
                    oldData.markprh_p_id = value;
                    markprh_p_id_changed = true;
                }
            }

        }
        public bool markprh_p_id_changed = false;
        public int? markprh_prf_id
        {
            get { return df_markprh_prf_id; }
            set
            {
                if (oldData.markprh_prf_id != value)
                {
                    df_markprh_prf_id = value;
                    oldData.markprh_prf_id = value;
                    markprh_prf_id_changed = true;
                }
            }

        }
        public bool markprh_prf_id_changed = false;
        public int? markprh_location_id
        {
            get { return df_markprh_location_id; }
            set
            {
                // This is the last tracked column. ResetChangesFlags must list every _changed
                // flag, so a new column needs a new line there as well.
                if (oldData.markprh_location_id != value)
                {
                    df_markprh_location_id = value;
                    oldData.markprh_location_id = value;
                    markprh_location_id_changed = true;
                }
            }

        }
        public bool markprh_location_id_changed = false;
        #endregion

        /// <summary>
        /// oldData is created by a field initializer, so it exists before any constructor body runs
        /// and before any setter compares against it.
        /// </summary>
        private OldData oldData = new OldData();

        /// <summary>
        /// reset data change flags
        /// </summary>
        public void ResetChangesFlags()
        {
            // Only the flags are cleared here. The field values and oldData are left as they are,
            // so the current values become the new baseline.
            markprh_pr_id_changed = false;
            markprh_market_id_changed = false;
            markprh_changed_date_changed = false;
            markprh_old_changed = false;
            markprh_new_changed = false;
            markprh_is_disc_changed = false;
            markprh_price_before_disk_changed = false;
            markprh_expiry_date_changed = false;
            markpr_status_changed = false;
            markprh_emp_id_changed = false;
            markprh_p_id_changed = false;
            markprh_prf_id_changed = false;
            markprh_location_id_changed = false;
        }


        /// <summary>
        /// reads Market_products_prices_hist record from DB
        /// </summary>
        /// <param name="dr">the datarecord</param>
        /// <param name="market_products_prices_hist">the Market_products_prices_hist object</param>
        /// <returns>true if operation successful</returns>
    public bool GetRecord(SqlDataReader dr, out ClsMarket_products_prices_hist market_products_prices_hist)
    {
        // A new object is built instead of filling this instance, and the result is handed back
        // through the out parameter.
        market_products_prices_hist = new ClsMarket_products_prices_hist();
        try
        {
            // Only one row is read. Calling again with the same reader reads the next row, and the
            // reader is never closed here, so closing it is left to the caller.
            if (dr.Read())
            {

            if (!Convert.IsDBNull(dr["markprh_pr_id"]))
            {
                market_products_prices_hist.markprh_pr_id = Convert.ToInt64(dr["markprh_pr_id"].ToString());
            }
            else
            {
                 // A NULL id becomes 0, the same fallback the price table uses for its key
                 // columns.
                 market_products_prices_hist.markprh_pr_id = 0;
            }
            market_products_prices_hist.oldData.markprh_pr_id = market_products_prices_hist.markprh_pr_id;

            if (!Convert.IsDBNull(dr["markprh_market_id"]))
            {
                market_products_prices_hist.markprh_market_id = Convert.ToInt32(dr["markprh_market_id"].ToString());
            }
            else
            {
                 market_products_prices_hist.markprh_market_id = 0;
            }
            market_products_prices_hist.oldData.markprh_market_id = market_products_prices_hist.markprh_market_id;

            if (!Convert.IsDBNull(dr["markprh_changed_date"]))
            {
                market_products_prices_hist.markprh_changed_date = Convert.ToDateTime(dr["markprh_changed_date"].ToString());
            }
            else
            {
                 // A NULL changed date becomes the default DateTime value, because this property
                 // cannot hold null.
                 market_products_prices_hist.markprh_changed_date = new DateTime();
            }
            market_products_prices_hist.oldData.markprh_changed_date = market_products_prices_hist.markprh_changed_date;

            if (!Convert.IsDBNull(dr["markprh_old"]))
            {
                // The value is parsed through its string form. For example, a stored 7.25 becomes
                // "7.25" and then 7.25m.
                market_products_prices_hist.markprh_old = Convert.ToDecimal(dr["markprh_old"].ToString());
            }
            else
            {
                 market_products_prices_hist.markprh_old = null;
            }
            market_products_prices_hist.oldData.markprh_old = market_products_prices_hist.markprh_old;

            if (!Convert.IsDBNull(dr["markprh_new"]))
            {
                market_products_prices_hist.markprh_new = Convert.ToDecimal(dr["markprh_new"].ToString());
            }
            else
            {
                 market_products_prices_hist.markprh_new = null;
            }
            market_products_prices_hist.oldData.markprh_new = market_products_prices_hist.markprh_new;

            if (!Convert.IsDBNull(dr["markprh_is_disc"]))
            {
                market_products_prices_hist.markprh_is_disc = Convert.ToByte(dr["markprh_is_disc"].ToString());
            }
            else
            {
                 market_products_prices_hist.markprh_is_disc = null;
            }
            market_products_prices_hist.oldData.markprh_is_disc = market_products_prices_hist.markprh_is_disc;

            if (!Convert.IsDBNull(dr["markprh_price_before_disk"]))
            {
                market_products_prices_hist.markprh_price_before_disk = Convert.ToDecimal(dr["markprh_price_before_disk"].ToString());
            }
            else
            {
                 market_products_prices_hist.markprh_price_before_disk = null;
            }
            market_products_prices_hist.oldData.markprh_price_before_disk = market_products_prices_hist.markprh_price_before_disk;

            if (!Convert.IsDBNull(dr["markprh_expiry_date"]))
            {
                market_products_prices_hist.markprh_expiry_date = Convert.ToDateTime(dr["markprh_expiry_date"].ToString());
            }
            else
            {
                market_products_prices_hist.markprh_expiry_date = null;
            }
            market_products_prices_hist.oldData.markprh_expiry_date = market_products_prices_hist.markprh_expiry_date;

            // The column name read here is markpr_status, matching the property name exactly
            // rather than the markprh_ prefix.
            if (!Convert.IsDBNull(dr["markpr_status"]))
            {
                market_products_prices_hist.markpr_status = Convert.ToByte(dr["markpr_status"].ToString());
            }
            else
            {
                 market_products_prices_hist.markpr_status = null;
            }
            market_products_prices_hist.oldData.markpr_status = market_products_prices_hist.markpr_status;

            if (!Convert.IsDBNull(dr["markprh_emp_id"]))
            {
                // The employee id is parsed as Int64, so values up to long.MaxValue load without
                // overflow.
                market_products_prices_hist.markprh_emp_id = Convert.ToInt64(dr["markprh_emp_id"].ToString());
            }
            else
            {
                 market_products_prices_hist.markprh_emp_id = null;
            }
            market_products_prices_hist.oldData.markprh_emp_id = market_products_prices_hist.markprh_emp_id;

            if (!Convert.IsDBNull(dr["markprh_p_id"]))
            {
                market_products_prices_hist.markprh_p_id = Convert.ToInt32(dr["markprh_p_id"].ToString());
            }
            else
            {
                 market_products_prices_hist.markprh_p_id = null;
            }
            market_products_prices_hist.oldData.markprh_p_id = market_products_prices_hist.markprh_p_id;

            if (!Convert.IsDBNull(dr["markprh_prf_id"]))
            {
                market_products_prices_hist.markprh_prf_id = Convert.ToInt32(dr["markprh_prf_id"].ToString());
            }
            else
            {
                 market_products_prices_hist.markprh_prf_id = null;
            }
            market_products_prices_hist.oldData.markprh_prf_id = market_products_prices_hist.markprh_prf_id;

            if (!Convert.IsDBNull(dr["markprh_location_id"]))
            {
                market_products_prices_hist.markprh_location_id = Convert.ToInt32(dr["markprh_location_id"].ToString());
            }
            else
            {
                 market_products_prices_hist.markprh_location_id = null;
            }
            market_products_prices_hist.oldData.markprh_location_id = market_products_prices_hist.markprh_location_id;

                // The change flags are cleared only after every column has been assigned, so
                // loading itself does not count as a change.
                market_products_prices_hist.ResetChangesFlags();
            }
            else
                market_products_prices_hist = null;
            // True with a null object means the reader had no row left. This is different from a
            // failure, which returns false.
            return true;
        }
        catch (Exception ex)
        {
            if (debugMode)
                MessageBox.Show(ex.Message);
            if (debugExceptionsMode)
                throw ex;
        }
        // After a handled exception, any partly filled object is discarded so the caller receives
        // null.
        market_products_prices_hist = null;
        return false;
     
    }
        
        /// <summary>
        ///  reads selected Market_products_prices_hist record from DB according to condition
        /// </summary>
        /// <param name="condition">filter for the data</param>
        ///  <param name="market_products_prices_hist">the Market_products_prices_hist object</param>
        /// <returns>true if operation successful</returns>
        public bool GetRecord(string condition, out ClsMarket_products_prices_hist market_products_prices_hist)
        {
            string Query = "SELECT * FROM [market_products_prices_hist]";
            // As in GetRecords, the condition is placed directly after WHERE and must be a
            // complete, non-empty predicate.
            Query += " WHERE " + condition;

            // The object is created before the query runs. It is replaced with null when no row
            // matches or when an error occurs.
            market_products_prices_hist = new ClsMarket_products_prices_hist();
            try
            {
                // This overload opens its own SqlEngine on connectionString instead of using the
                // shared sqlEngine that the other methods use.
                SqlEngine se = new SqlEngine(connectionString);
                SqlDataReader dr;
                if (!se.ReadData(Query, out dr))
                {
                    throw new Exception("Error in Get function");
                }
                // Only the first returned row is mapped. Any further rows that match the condition
                // are ignored.
                if (dr.Read())
                {

            if (!Convert.IsDBNull(dr["markprh_pr_id"]))
            {
                market_products_prices_hist.markprh_pr_id = Convert.ToInt64(dr["markprh_pr_id"].ToString());
            }
            else
            {
                 market_products_prices_hist.markprh_pr_id = 0;
            }
            market_products_prices_hist.oldData.markprh_pr_id = market_products_prices_hist.markprh_pr_id;

            if (!Convert.IsDBNull(dr["markprh_market_id"]))
            {
                market_products_prices_hist.markprh_market_id = Convert.ToInt32(dr["markprh_market_id"].ToString());
            }
            else
            {
                 market_products_prices_hist.markprh_market_id = 0;
            }
            market_products_prices_hist.oldData.markprh_market_id = market_products_prices_hist.markprh_market_id;

            if (!Convert.IsDBNull(dr["markprh_changed_date"]))
            {
                // The date is parsed from its string form. The default DateTime is the fallback
                // when the column is NULL.
                market_products_prices_hist.markprh_changed_date = Convert.ToDateTime(dr["markprh_changed_date"].ToString());
            }
            else
            {
                 market_products_prices_hist.markprh_changed_date = new DateTime();
            }
            market_products_prices_hist.oldData.markprh_changed_date = market_products_prices_hist.markprh_changed_date;

            if (!Convert.IsDBNull(dr["markprh_old"]))
            {
                market_products_prices_hist.markprh_old = Convert.ToDecimal(dr["markprh_old"].ToString());
            }
            else
            {
                 market_products_prices_hist.markprh_old = null;
            }
            market_products_prices_hist.oldData.markprh_old = market_products_prices_hist.markprh_old;

            if (!Convert.IsDBNull(dr["markprh_new"]))
            {
                market_products_prices_hist.markprh_new = Convert.ToDecimal(dr["markprh_new"].ToString());
            }
            else
            {
                 market_products_prices_hist.markprh_new = null;
            }
            market_products_prices_hist.oldData.markprh_new = market_products_prices_hist.markprh_new;

            if (!Convert.IsDBNull(dr["markprh_is_disc"]))
            {
                market_products_prices_hist.markprh_is_disc = Convert.ToByte(dr["markprh_is_disc"].ToString());
            }
            else
            {
                 market_products_prices_hist.markprh_is_disc = null;
            }
            market_products_prices_hist.oldData.markprh_is_disc = market_products_prices_hist.markprh_is_disc;

            if (!Convert.IsDBNull(dr["markprh_price_before_disk"]))
            {
                market_products_prices_hist.markprh_price_before_disk = Convert.ToDecimal(dr["markprh_price_before_disk"].ToString());
            }
            else
            {
                 market_products_prices_hist.markprh_price_before_disk = null;
            }
            market_products_prices_hist.oldData.markprh_price_before_disk = market_products_prices_hist.markprh_price_before_disk;

            if (!Convert.IsDBNull(dr["markprh_expiry_date"]))
            {
                market_products_prices_hist.markprh_expiry_date = Convert.ToDateTime(dr["markprh_expiry_date"].ToString());
            }
            else
            {
                 market_products_prices_hist.markprh_expiry_date = null;
            }
            market_products_prices_hist.oldData.markprh_expiry_date = market_products_prices_hist.markprh_expiry_date;

            // The status column is read as markpr_status, the same name as in the reader-based
            // overload.
            if (!Convert.IsDBNull(dr["markpr_status"]))
            {
                market_products_prices_hist.markpr_status = Convert.ToByte(dr["markpr_status"].ToString());
            }
            else
            {
                 market_products_prices_hist.markpr_status = null;
            }
            market_products_prices_hist.oldData.markpr_status = market_products_prices_hist.markpr_status;

            if (!Convert.IsDBNull(dr["markprh_emp_id"]))
            {
                market_products_prices_hist.markprh_emp_id = Convert.ToInt64(dr["markprh_emp_id"].ToString());
            }
            else
            {
                 market_products_prices_hist.markprh_emp_id = null;
            }
            market_products_prices_hist.oldData.markprh_emp_id = market_products_prices_hist.markprh_emp_id;

            if (!Convert.IsDBNull(dr["markprh_p_id"]))
            {
                market_products_prices_hist.markprh_p_id = Convert.ToInt32(dr["markprh_p_id"].ToString());
            }
            else
            {
                 market_products_prices_hist.markprh_p_id = null;
            }
            market_products_prices_hist.oldData.markprh_p_id = market_products_prices_hist.markprh_p_id;

            if (!Convert.IsDBNull(dr["markprh_prf_id"]))
            {
                market_products_prices_hist.markprh_prf_id = Convert.ToInt32(dr["markprh_prf_id"].ToString());
            }
            else
            {
                 market_products_prices_hist.markprh_prf_id = null;
            }
            market_products_prices_hist.oldData.markprh_prf_id = market_products_prices_hist.markprh_prf_id;

            if (!Convert.IsDBNull(dr["markprh_location_id"]))
            {
                market_products_prices_hist.markprh_location_id = Convert.ToInt32(dr["markprh_location_id"].ToString());
            }
            else
            {
                 market_products_prices_hist.markprh_location_id = null;
            }
            market_products_prices_hist.oldData.markprh_location_id = market_products_prices_hist.markprh_location_id;

                    // The flags are cleared after mapping, so the returned object starts with
                    // nothing marked as changed.
                    market_products_prices_hist.ResetChangesFlags();
                }
                else
                    market_products_prices_hist = null;
                // The reader is closed on both the found and the not-found paths before the method
                // returns.
                dr.Close();

                // True with a null object means the condition matched no rows.
                return true;
            }
            catch (Exception ex)
            {
                // The same debug dialog and optional rethrow as the other methods apply here.
                if (debugMode)
                    MessageBox.Show(ex.Message);
                if (debugExceptionsMode)
                    throw ex;
            }

            // On a handled failure the out object is null and the result is false.
            market_products_prices_hist = null;
            return false;
        }
    }
    #endregion
}
