/*
 * Loads rows of the crawler_processes_markets and CrawlerprocessUI tables into in-memory records
 * that track changes per field. Most loaders build a SELECT, either from a caller's WHERE text or
 * from the instance's uip_id, and read rows through GenericDBEngine's SqlEngine. Each column is
 * converted through its string form, with DBNull mapped to 0 or null, and copied into oldData;
 * ResetChangesFlags then clears the flags that the setters raised. A caught exception gives false,
 * unless debugExceptionsMode rethrows it, and debugMode first shows the message in a MessageBox.
 */
using System;
using System.Data.SqlClient;
using System.Windows.Forms;
using System.Collections;
using System.Management;
using GenericDBEngine;
using System.Data;
using System.Drawing.Imaging;

public static partial class ClsFenmevik
{
    #region Classes Definitions
    public partial class ClsCrawler_processes_markets
    {
        /// <summary>
        /// Static loaders for crawler_processes_markets rows. Each returns
        /// ClsCrawler_processes_markets objects whose current values match their oldData, with
        /// change flags cleared.
        /// </summary>
        public static class Functions
        {
            /// <summary>
            /// Reads at most the first row matching condition, which is appended as-is after WHERE.
            /// Returns true with the record, true with null when no row matches, or false with null
            /// after a caught exception. A new SqlEngine is created from connectionString for this
            /// call only.
            /// </summary>
            public static bool GetRecord(string condition, out ClsFenmevik.ClsCrawler_processes_markets crawler_processes_markets)
            {
                crawler_processes_markets = new ClsFenmevik.ClsCrawler_processes_markets();
                string query = "SELECT * FROM [crawler_processes_markets]";
                // For example, condition "cpm_crpr_id=7" gives "SELECT * FROM
                // [crawler_processes_markets] WHERE cpm_crpr_id=7". The condition must be
                // non-empty SQL, since the text would otherwise end at WHERE.
                query = query + " WHERE " + condition;
                try {
                    GenericDBEngine.SqlEngine sqlEngine = new GenericDBEngine.SqlEngine(ClsFenmevik.connectionString);     
                    SqlDataReader sqlDataReader;
                    // ReadData reports failure by returning false. Turning that into an exception
                    // sends it through the same catch, so both failure paths end at return false.
                    if (!sqlEngine.ReadData(query, out sqlDataReader))
                        throw new Exception("Error in Get function");
                    // Read is called once, so any further matching rows are ignored.
                    if (sqlDataReader.Read())
                    {
                        // Both id columns fall back to 0 on DBNull, while the remaining columns
                        // become null.
                        if (!(Convert.IsDBNull(sqlDataReader["cpm_crpr_id"]))) crawler_processes_markets.cpm_crpr_id = Convert.ToInt64(sqlDataReader["cpm_crpr_id"].ToString());
                        else crawler_processes_markets.cpm_crpr_id = 0;
                        // Copying each value into oldData right after it is set makes the loaded
                        // row the baseline for later comparisons.
                        crawler_processes_markets.oldData.cpm_crpr_id = crawler_processes_markets.cpm_crpr_id;
                        if (!(Convert.IsDBNull(sqlDataReader["cpm_crpr_market_id"]))) crawler_processes_markets.cpm_crpr_market_id = Convert.ToInt32(sqlDataReader["cpm_crpr_market_id"].ToString());
                        else crawler_processes_markets.cpm_crpr_market_id = 0;
                        crawler_processes_markets.oldData.cpm_crpr_market_id = crawler_processes_markets.cpm_crpr_market_id;
                        // The product counts stay nullable, so a missing count is kept distinct
                        // from a count of 0.
                        if (!(Convert.IsDBNull(sqlDataReader["cpm_update_products"]))) crawler_processes_markets.cpm_update_products = Convert.ToInt32(sqlDataReader["cpm_update_products"].ToString());
                        else crawler_processes_markets.cpm_update_products = null;
                        crawler_processes_markets.oldData.cpm_update_products = crawler_processes_markets.cpm_update_products;
                        if (!(Convert.IsDBNull(sqlDataReader["cpm_added_products"]))) crawler_processes_markets.cpm_added_products = Convert.ToInt32(sqlDataReader["cpm_added_products"].ToString());
                        else crawler_processes_markets.cpm_added_products = null;
                        crawler_processes_markets.oldData.cpm_added_products = crawler_processes_markets.cpm_added_products;
                        // The date is parsed from the reader's string form, so both the ToString
                        // and the ToDateTime step follow the current culture's date format.
                        if (!(Convert.IsDBNull(sqlDataReader["cpm_start_date"]))) crawler_processes_markets.cpm_start_date = Convert.ToDateTime(sqlDataReader["cpm_start_date"].ToString());
                        else crawler_processes_markets.cpm_start_date = null;
                        crawler_processes_markets.oldData.cpm_start_date = crawler_processes_markets.cpm_start_date;
                        if (!(Convert.IsDBNull(sqlDataReader["cpm_end_date"]))) crawler_processes_markets.cpm_end_date = Convert.ToDateTime(sqlDataReader["cpm_end_date"].ToString());
                        else crawler_processes_markets.cpm_end_date = null;
                        crawler_processes_markets.oldData.cpm_end_date = crawler_processes_markets.cpm_end_date;
                        if (!(Convert.IsDBNull(sqlDataReader["cpm_status"]))) crawler_processes_markets.cpm_status = Convert.ToString(sqlDataReader["cpm_status"].ToString());
                        else crawler_processes_markets.cpm_status = null;
                        crawler_processes_markets.oldData.cpm_status = crawler_processes_markets.cpm_status;
                        // Clears the flags so a freshly loaded record reports no pending changes.
                        crawler_processes_markets.ResetChangesFlags();
                    }   
                    else
                        crawler_processes_markets = null; 
                    sqlDataReader.Close();
                    return true;
                }
                catch (System.Exception ex) {
                    // debugMode surfaces the message to the user. debugExceptionsMode then
                    // rethrows, so with it on the caller receives the exception instead of false.
                    if (ClsFenmevik.debugMode) MessageBox.Show(ex.Message);
                    if (ClsFenmevik.debugExceptionsMode) throw ex;
                }
                // Drops any partly filled record, so the false result from the catch path comes
                // with null.
                crawler_processes_markets = null;
                return false;
            }

            /// <summary>
            /// Collects every row matching condition into an ArrayList of
            /// ClsCrawler_processes_markets, each with its own oldData baseline and cleared flags.
            /// Uses the sqlEngine from the enclosing scope instead of creating a new one. Returns
            /// true with a possibly empty list. After a caught exception it returns false, and the
            /// list keeps the rows added before the failure, so check the result before using the
            /// list.
            /// </summary>
            public static bool GetRecords(string condition, out System.Collections.ArrayList crawler_processes_marketsRecords)
            {
                // Assigned before the try, so the out list is non-null on every return path.
                crawler_processes_marketsRecords = new System.Collections.ArrayList();
                ClsFenmevik.ClsCrawler_processes_markets crawler_processes_markets;
                string query = "SELECT * FROM [crawler_processes_markets]";
                query = query + " WHERE " + condition;
                try {
                    SqlDataReader sqlDataReader;
                    if (!sqlEngine.ReadData(query, out sqlDataReader))
                        throw new Exception("Error in Get function");
                    // Each row gets a fresh instance; reusing a single instance would make every
                    // list entry the same object.
                    while (sqlDataReader.Read())
                    {
                        crawler_processes_markets = new ClsFenmevik.ClsCrawler_processes_markets();
                        if (!(Convert.IsDBNull(sqlDataReader["cpm_crpr_id"]))) crawler_processes_markets.cpm_crpr_id = Convert.ToInt64(sqlDataReader["cpm_crpr_id"].ToString());
                        else crawler_processes_markets.cpm_crpr_id = 0;
                        crawler_processes_markets.oldData.cpm_crpr_id = crawler_processes_markets.cpm_crpr_id;
                        if (!(Convert.IsDBNull(sqlDataReader["cpm_crpr_market_id"]))) crawler_processes_markets.cpm_crpr_market_id = Convert.ToInt32(sqlDataReader["cpm_crpr_market_id"].ToString());
                        else crawler_processes_markets.cpm_crpr_market_id = 0;
                        crawler_processes_markets.oldData.cpm_crpr_market_id = crawler_processes_markets.cpm_crpr_market_id;
                        if (!(Convert.IsDBNull(sqlDataReader["cpm_update_products"]))) crawler_processes_markets.cpm_update_products = Convert.ToInt32(sqlDataReader["cpm_update_products"].ToString());
                        else crawler_processes_markets.cpm_update_products = null;
                        crawler_processes_markets.oldData.cpm_update_products = crawler_processes_markets.cpm_update_products;
                        if (!(Convert.IsDBNull(sqlDataReader["cpm_added_products"]))) crawler_processes_markets.cpm_added_products = Convert.ToInt32(sqlDataReader["cpm_added_products"].ToString());
                        else crawler_processes_markets.cpm_added_products = null;
                        crawler_processes_markets.oldData.cpm_added_products = crawler_processes_markets.cpm_added_products;
                        if (!(Convert.IsDBNull(sqlDataReader["cpm_start_date"]))) crawler_processes_markets.cpm_start_date = Convert.ToDateTime(sqlDataReader["cpm_start_date"].ToString());
                        else crawler_processes_markets.cpm_start_date = null;
                        crawler_processes_markets.oldData.cpm_start_date = crawler_processes_markets.cpm_start_date;
                        if (!(Convert.IsDBNull(sqlDataReader["cpm_end_date"]))) crawler_processes_markets.cpm_end_date = Convert.ToDateTime(sqlDataReader["cpm_end_date"].ToString());
                        else crawler_processes_markets.cpm_end_date = null;
                        crawler_processes_markets.oldData.cpm_end_date = crawler_processes_markets.cpm_end_date;
                        if (!(Convert.IsDBNull(sqlDataReader["cpm_status"]))) crawler_processes_markets.cpm_status = Convert.ToString(sqlDataReader["cpm_status"].ToString());
                        else crawler_processes_markets.cpm_status = null;
                        crawler_processes_markets.oldData.cpm_status = crawler_processes_markets.cpm_status;
                        crawler_processes_markets.ResetChangesFlags();
                        crawler_processes_marketsRecords.Add(crawler_processes_markets);
                    }  
                    sqlDataReader.Close();
                    // True also when no row matched; the caller then gets an empty list rather
                    // than null.
                    return true;
                } catch (System.Exception ex) {
                    if (ClsFenmevik.debugMode) MessageBox.Show(ex.Message);
                    if (ClsFenmevik.debugExceptionsMode) throw ex;
                }
                return false;
            }

            /// <summary>
            /// Uses the same row mapping as GetRecords but with no WHERE, so it loads the whole
            /// table. An empty table yields true with an empty list.
            /// </summary>
            public static bool GetAll(out System.Collections.ArrayList crawler_processes_marketsRecords)
            {
                crawler_processes_marketsRecords = new System.Collections.ArrayList();
                ClsFenmevik.ClsCrawler_processes_markets crawler_processes_markets;
                string query = "SELECT * FROM [crawler_processes_markets]"; 
                try {
                    SqlDataReader sqlDataReader;
                    if (!sqlEngine.ReadData(query, out sqlDataReader))
                        throw new Exception("Error in Get function");
                    while (sqlDataReader.Read()) {
                        crawler_processes_markets = new ClsFenmevik.ClsCrawler_processes_markets();
                        if (!(Convert.IsDBNull(sqlDataReader["cpm_crpr_id"]))) crawler_processes_markets.cpm_crpr_id = Convert.ToInt64(sqlDataReader["cpm_crpr_id"].ToString());
                        else crawler_processes_markets.cpm_crpr_id = 0;
                        crawler_processes_markets.oldData.cpm_crpr_id = crawler_processes_markets.cpm_crpr_id;
                        if (!(Convert.IsDBNull(sqlDataReader["cpm_crpr_market_id"]))) crawler_processes_markets.cpm_crpr_market_id = Convert.ToInt32(sqlDataReader["cpm_crpr_market_id"].ToString());
                        else crawler_processes_markets.cpm_crpr_market_id = 0;
                        crawler_processes_markets.oldData.cpm_crpr_market_id = crawler_processes_markets.cpm_crpr_market_id;
                        if (!(Convert.IsDBNull(sqlDataReader["cpm_update_products"]))) crawler_processes_markets.cpm_update_products = Convert.ToInt32(sqlDataReader["cpm_update_products"].ToString());
                        else crawler_processes_markets.cpm_update_products = null;
                        crawler_processes_markets.oldData.cpm_update_products = crawler_processes_markets.cpm_update_products;
                        if (!(Convert.IsDBNull(sqlDataReader["cpm_added_products"]))) crawler_processes_markets.cpm_added_products = Convert.ToInt32(sqlDataReader["cpm_added_products"].ToString());
                        else crawler_processes_markets.cpm_added_products = null;
                        crawler_processes_markets.oldData.cpm_added_products = crawler_processes_markets.cpm_added_products;
                        if (!(Convert.IsDBNull(sqlDataReader["cpm_start_date"]))) crawler_processes_markets.cpm_start_date = Convert.ToDateTime(sqlDataReader["cpm_start_date"].ToString());
                        else crawler_processes_markets.cpm_start_date = null;
                        crawler_processes_markets.oldData.cpm_start_date = crawler_processes_markets.cpm_start_date;
                        if (!(Convert.IsDBNull(sqlDataReader["cpm_end_date"]))) crawler_processes_markets.cpm_end_date = Convert.ToDateTime(sqlDataReader["cpm_end_date"].ToString());
                        else crawler_processes_markets.cpm_end_date = null;
                        crawler_processes_markets.oldData.cpm_end_date = crawler_processes_markets.cpm_end_date;
                        if (!(Convert.IsDBNull(sqlDataReader["cpm_status"]))) crawler_processes_markets.cpm_status = Convert.ToString(sqlDataReader["cpm_status"].ToString());
                        else crawler_processes_markets.cpm_status = null;
                        crawler_processes_markets.oldData.cpm_status = crawler_processes_markets.cpm_status;
                        crawler_processes_markets.ResetChangesFlags();   
                        crawler_processes_marketsRecords.Add(crawler_processes_markets); 
                    } 
                    sqlDataReader.Close();
                    if (crawler_processes_marketsRecords.Count == 0)
                        crawler_processes_markets = null;  
                    return true;
                } catch (System.Exception ex) {
                    if (ClsFenmevik.debugMode) MessageBox.Show(ex.Message);
                    if (ClsFenmevik.debugExceptionsMode) throw ex;  
                }
                return false;
            }
        }
    }

    [System.Serializable]
    public partial class ClsCrawlerprocessUI
    {
        #region Defs
        /// <summary>
        /// Backing value for uip_id. GetRecord() and GetRecord(out) put it into their WHERE clause.
        /// </summary>
        private int df_uip_id;
        private string df_uip_controlname;
        private byte? df_uip_controlenable;
        private byte? df_uip_controlvalue;
        private long? df_uip_processid;
        /// <summary>
        /// Default query text, readable and writable through BasicQueryString.
        /// </summary>
        private string basicQueryString = "SELECT * FROM [CrawlerprocessUI]";
        #endregion
        #region Fields Changed
        /// <summary>
        /// SQL texts run by DependanciesExist. The foreach casts every entry to string, so a
        /// non-string entry throws and the method returns false.
        /// </summary>
        public System.Collections.ArrayList relationshipChecks = new System.Collections.ArrayList();
        /// <summary>
        /// The setters set these flags when an assigned value differs from oldData, and
        /// ResetChangesFlags clears them. The uip_id setter does not set uip_id_changed.
        /// </summary>
        public bool uip_id_changed = false;
        public bool uip_controlname_changed = false;
        public bool uip_controlenable_changed = false;
        public bool uip_controlvalue_changed = false;
        public bool uip_processid_changed = false;
        #endregion
        #region OldData
        /// <summary>
        /// Holds the last loaded or assigned value of each column. The setters compare against it
        /// and then update it, so a flag goes up only when a value actually changes.
        /// </summary>
        private OldData oldData = new OldData();
        #endregion
        #region PublicFunctions
        public ClsCrawlerprocessUI()
        {
        }
        /// <summary>
        /// Sets the key through the uip_id property, which also records it in oldData, so
        /// GetRecord() can be called next.
        /// </summary>
        public ClsCrawlerprocessUI(int uip_id)
        {
            this.uip_id = uip_id;
        }
        /// <summary>
        /// Runs each relationshipChecks query through ClsFenmevik.sqlEngine.DataExists and stops at
        /// the first one that finds data. Returns true when the checks ran, with dependancyExists
        /// telling whether any found data. Returns false when DataExists fails or an exception is
        /// caught. Example: check A finds nothing and check B finds rows, so two calls are made and
        /// the result is true with dependancyExists true.
        /// </summary>
        public bool DependanciesExist(out bool dependancyExists)
        {
            // Starting at true means an empty check list reports a dependency without running any
            // query.
            dependancyExists = true;

            try {
                foreach (string relationshipCheck in relationshipChecks) {
                    // On a DataExists failure, the out value is whatever that call left in it.
                    if (!ClsFenmevik.sqlEngine.DataExists(relationshipCheck, out dependancyExists))
                        return false;
                    if (dependancyExists)
                        return true;
                }
                // Reached only when no check found data, so dependancyExists holds the last
                // DataExists result, which is false.
                return true;
            } catch (System.Exception ex) {
                if (ClsFenmevik.debugMode) MessageBox.Show(ex.Message);
                if (ClsFenmevik.debugExceptionsMode) throw ex;
            }
            return false;
        }
        /// <summary>
        /// Returns the table name, whatever the field values are.
        /// </summary>
        public override string ToString()
        {
            return "CrawlerprocessUI";
        }
        #endregion
        #region Properties
        public string BasicQueryString
        {
            get {
                return this.basicQueryString;
            }
            set {
                this.basicQueryString = value;
            }
        }
        /// <summary>
        /// Writes both the field and oldData unconditionally and raises no flag, so a change of key
        /// is not tracked.
        /// </summary>
        public int uip_id
        {
            get { return df_uip_id; }
            set {
                df_uip_id = value;
                oldData.uip_id = value;
            }
        }
        /// <summary>
        /// Assigns only when the value differs from oldData, so setting the same value again has no
        /// effect. Because oldData is updated as well, the flag stays true through later
        /// assignments until ResetChangesFlags runs.
        /// </summary>
        public string uip_controlname
        {
            get { return df_uip_controlname; }
            set {
                if (oldData.uip_controlname != value) {
                    df_uip_controlname = value;
                    oldData.uip_controlname = value;
                    uip_controlname_changed = true;
                }
            }
        }
        /// <summary>
        /// Comparing nullables with != treats null and 0 as different, so assigning 0 to a null
        /// field sets the flag.
        /// </summary>
        public byte? uip_controlenable
        {
            get { return df_uip_controlenable; }
            set {
                if (oldData.uip_controlenable != value) {
                    df_uip_controlenable = value;
                    oldData.uip_controlenable = value;
                    uip_controlenable_changed = true;
                }
            }
        }
        public byte? uip_controlvalue
        {
            get { return df_uip_controlvalue; }
            set {
                if (oldData.uip_controlvalue != value) {
                    df_uip_controlvalue = value;
                    oldData.uip_controlvalue = value;
                    uip_controlvalue_changed = true;
                }
            }
        }
        public long? uip_processid
        {
            get { return df_uip_processid; }
            set {
                if (oldData.uip_processid != value) {
                    df_uip_processid = value;
                    oldData.uip_processid = value;
                    uip_processid_changed = true;
                }
            }
        }
        #endregion
        #region GetRecords
        /// <summary>
        /// Every load calls this at its end, so the setters used during mapping do not leave fields
        /// marked as changed.
        /// </summary>
        public void ResetChangesFlags()
        {
            uip_id_changed = false;
            uip_controlname_changed = false;
            uip_controlenable_changed = false;
            uip_controlvalue_changed = false;
            uip_processid_changed = false;
        }
        /// <summary>
        /// Maps the next row of a reader the caller has already opened into a new object, leaving
        /// this instance untouched. It advances dr by one row and does not close it, so repeated
        /// calls walk the result set. Once the reader is exhausted it returns true with null, which
        /// can serve as a loop end.
        /// </summary>
        public bool GetRecord(SqlDataReader dr, out ClsFenmevik.ClsCrawlerprocessUI CrawlerprocessUI)
        {
            CrawlerprocessUI = new ClsFenmevik.ClsCrawlerprocessUI();
            try
            {
                if (dr.Read())
                {
                    // The setters raise flags while the row is mapped; the oldData copies and the
                    // final ResetChangesFlags turn the row into a clean baseline.
                    if (!(Convert.IsDBNull(dr["uip_id"]))) CrawlerprocessUI.uip_id = Convert.ToInt32(dr["uip_id"].ToString());
                    else CrawlerprocessUI.uip_id = 0;
                    CrawlerprocessUI.oldData.uip_id = CrawlerprocessUI.uip_id;
                    if (!(Convert.IsDBNull(dr["uip_controlname"]))) CrawlerprocessUI.uip_controlname = Convert.ToString(dr["uip_controlname"].ToString());
                    else CrawlerprocessUI.uip_controlname = null;
                    CrawlerprocessUI.oldData.uip_controlname = CrawlerprocessUI.uip_controlname;
                    // Convert.ToByte throws OverflowException for values outside 0–255, and the
                    // catch turns that into a false result.
                    if (!(Convert.IsDBNull(dr["uip_controlenable"]))) CrawlerprocessUI.uip_controlenable = Convert.ToByte(dr["uip_controlenable"].ToString());
                    else CrawlerprocessUI.uip_controlenable = null;
                    CrawlerprocessUI.oldData.uip_controlenable = CrawlerprocessUI.uip_controlenable;
                    if (!(Convert.IsDBNull(dr["uip_controlvalue"]))) CrawlerprocessUI.uip_controlvalue = Convert.ToByte(dr["uip_controlvalue"].ToString());
                    else CrawlerprocessUI.uip_controlvalue = null;
                    CrawlerprocessUI.oldData.uip_controlvalue = CrawlerprocessUI.uip_controlvalue;
                    if (!(Convert.IsDBNull(dr["uip_processid"]))) CrawlerprocessUI.uip_processid = Convert.ToInt64(dr["uip_processid"].ToString());
                    else CrawlerprocessUI.uip_processid = null;
                    CrawlerprocessUI.oldData.uip_processid = CrawlerprocessUI.uip_processid;
                    CrawlerprocessUI.ResetChangesFlags();
                }
                else
                    CrawlerprocessUI = null;
                return true;
            }
            catch (System.Exception ex)
            {
                if (ClsFenmevik.debugMode) MessageBox.Show(ex.Message);
                if (ClsFenmevik.debugExceptionsMode) throw ex;
            }
            CrawlerprocessUI = null;
            return false;
        }
        /// <summary>
        /// Performs the same first-row lookup as Functions.GetRecord, but for CrawlerprocessUI. The
        /// condition goes after WHERE, a private SqlEngine is used, and the result is a new object,
        /// leaving this one unchanged.
        /// </summary>
        public bool GetRecord(string condition, out ClsFenmevik.ClsCrawlerprocessUI CrawlerprocessUI)
        {
            string query = "SELECT * FROM [CrawlerprocessUI]";
            query = query + " WHERE " + condition;
            CrawlerprocessUI = new ClsFenmevik.ClsCrawlerprocessUI();
            try
            {
                GenericDBEngine.SqlEngine sqlEngine = new GenericDBEngine.SqlEngine(ClsFenmevik.connectionString);
                SqlDataReader sqlDataReader;
                if (!sqlEngine.ReadData(query, out sqlDataReader))
                    throw new Exception("Error in Get function");
                if (sqlDataReader.Read())
                {
                    if (!(Convert.IsDBNull(sqlDataReader["uip_id"]))) CrawlerprocessUI.uip_id = Convert.ToInt32(sqlDataReader["uip_id"].ToString());
                    else CrawlerprocessUI.uip_id = 0;
                    CrawlerprocessUI.oldData.uip_id = CrawlerprocessUI.uip_id;
                    if (!(Convert.IsDBNull(sqlDataReader["uip_controlname"]))) CrawlerprocessUI.uip_controlname = Convert.ToString(sqlDataReader["uip_controlname"].ToString());
                    else CrawlerprocessUI.uip_controlname = null;
                    CrawlerprocessUI.oldData.uip_controlname = CrawlerprocessUI.uip_controlname;
                    if (!(Convert.IsDBNull(sqlDataReader["uip_controlenable"]))) CrawlerprocessUI.uip_controlenable = Convert.ToByte(sqlDataReader["uip_controlenable"].ToString());
                    else CrawlerprocessUI.uip_controlenable = null;
                    CrawlerprocessUI.oldData.uip_controlenable = CrawlerprocessUI.uip_controlenable;
                    if (!(Convert.IsDBNull(sqlDataReader["uip_controlvalue"]))) CrawlerprocessUI.uip_controlvalue = Convert.ToByte(sqlDataReader["uip_controlvalue"].ToString());
                    else CrawlerprocessUI.uip_controlvalue = null;
                    CrawlerprocessUI.oldData.uip_controlvalue = CrawlerprocessUI.uip_controlvalue;
                    if (!(Convert.IsDBNull(sqlDataReader["uip_processid"]))) CrawlerprocessUI.uip_processid = Convert.ToInt64(sqlDataReader["uip_processid"].ToString());
                    else CrawlerprocessUI.uip_processid = null;
                    CrawlerprocessUI.oldData.uip_processid = CrawlerprocessUI.uip_processid;
                    CrawlerprocessUI.ResetChangesFlags();
                }
                else
                    CrawlerprocessUI = null;
                sqlDataReader.Close();
                return true;
            }
            catch (System.Exception ex)
            {
                if (ClsFenmevik.debugMode) MessageBox.Show(ex.Message);
                if (ClsFenmevik.debugExceptionsMode) throw ex;
            }
            CrawlerprocessUI = null;
            return false;
        }
        /// <summary>
        /// Reloads this instance from the row whose uip_id equals df_uip_id, overwriting every
        /// field. Unlike the out overloads, a missing row counts as a failure: it throws "Record
        /// not found" internally and returns false.
        /// </summary>
        public bool GetRecord()
        {
            try
            {
                // For id 42 this builds " WHERE uip_id='42' AND ", then cuts the trailing five
                // characters " AND " to leave " WHERE uip_id='42'".
                string condition = " WHERE ";
                condition += "uip_id='" + this.df_uip_id + "' AND ";
                condition = condition.Substring(0, condition.Length - 5);
                string query = "SELECT * FROM [CrawlerprocessUI]" + condition;
                // With debugExceptionsMode on, the inner catch rethrows into the outer catch. The
                // outer catch shows the message again under debugMode and rethrows to the caller.
                try {
                    GenericDBEngine.SqlEngine sqlEngine = new GenericDBEngine.SqlEngine(ClsFenmevik.connectionString);     
                    SqlDataReader sqlDataReader;
                    if (!sqlEngine.ReadData(query, out sqlDataReader))
                        throw new Exception("Error in Get function");
                    if (sqlDataReader.Read())
                    {
                        if (!(Convert.IsDBNull(sqlDataReader["uip_id"]))) uip_id = Convert.ToInt32(sqlDataReader["uip_id"].ToString());
                        else uip_id = 0;
                        oldData.uip_id = uip_id;
                        if (!(Convert.IsDBNull(sqlDataReader["uip_controlname"]))) uip_controlname = Convert.ToString(sqlDataReader["uip_controlname"].ToString());
                        else uip_controlname = null;
                        oldData.uip_controlname = uip_controlname;
                        if (!(Convert.IsDBNull(sqlDataReader["uip_controlenable"]))) uip_controlenable = Convert.ToByte(sqlDataReader["uip_controlenable"].ToString());
                        else uip_controlenable = null;
                        oldData.uip_controlenable = uip_controlenable;
                        if (!(Convert.IsDBNull(sqlDataReader["uip_controlvalue"]))) uip_controlvalue = Convert.ToByte(sqlDataReader["uip_controlvalue"].ToString());
                        else uip_controlvalue = null;
                        oldData.uip_controlvalue = uip_controlvalue;
                        if (!(Convert.IsDBNull(sqlDataReader["uip_processid"]))) uip_processid = Convert.ToInt64(sqlDataReader["uip_processid"].ToString());
                        else uip_processid = null;
                        oldData.uip_processid = uip_processid;
                        ResetChangesFlags();
                    }  
                    else
                    {
                        // Closes the reader before throwing, so it does not stay open on the
                        // not-found path.
                        sqlDataReader.Close();
                        throw new Exception("Record not found");
                    }
                    sqlDataReader.Close();
                    return true;
                }
                catch (System.Exception ex) {
                    if (ClsFenmevik.debugMode) MessageBox.Show(ex.Message);
                    if (ClsFenmevik.debugExceptionsMode) throw ex;
                }
                return false;
            }
            catch (System.Exception ex)
            {
                if (ClsFenmevik.debugMode) MessageBox.Show(ex.Message);
                if (ClsFenmevik.debugExceptionsMode) throw ex;
            }
            return false;
        }
        /// <summary>
        /// Looks up the row for this instance's df_uip_id but fills a new object, leaving this one
        /// unchanged. Returns true with null when no row matches.
        /// </summary>
        public bool GetRecord(out ClsFenmevik.ClsCrawlerprocessUI CrawlerprocessUI)
        {
            string condition = " WHERE ";
            condition += "uip_id='" + this.df_uip_id + "' AND ";
            condition = condition.Substring(0, condition.Length - 5);
            // Seeded with the same key; when a row is found, the mapped uip_id overwrites it.
            CrawlerprocessUI = new ClsFenmevik.ClsCrawlerprocessUI(this.df_uip_id);
            string query = "SELECT * FROM [CrawlerprocessUI]" + condition;
            try {
                GenericDBEngine.SqlEngine sqlEngine = new GenericDBEngine.SqlEngine(ClsFenmevik.connectionString);     
                SqlDataReader sqlDataReader;
                if (!sqlEngine.ReadData(query, out sqlDataReader))
                    throw new Exception("Error in Get function");
                if (sqlDataReader.Read())
                {
                    if (!(Convert.IsDBNull(sqlDataReader["uip_id"]))) CrawlerprocessUI.uip_id = Convert.ToInt32(sqlDataReader["uip_id"].ToString());
                    else CrawlerprocessUI.uip_id = 0;
                    CrawlerprocessUI.oldData.uip_id = CrawlerprocessUI.uip_id;
                    if (!(Convert.IsDBNull(sqlDataReader["uip_controlname"]))) CrawlerprocessUI.uip_controlname = Convert.ToString(sqlDataReader["uip_controlname"].ToString());
                    else CrawlerprocessUI.uip_controlname = null;
                    CrawlerprocessUI.oldData.uip_controlname = CrawlerprocessUI.uip_controlname;
                    if (!(Convert.IsDBNull(sqlDataReader["uip_controlenable"]))) CrawlerprocessUI.uip_controlenable = Convert.ToByte(sqlDataReader["uip_controlenable"].ToString());
                    else CrawlerprocessUI.uip_controlenable = null;
                    CrawlerprocessUI.oldData.uip_controlenable = CrawlerprocessUI.uip_controlenable;
                    if (!(Convert.IsDBNull(sqlDataReader["uip_controlvalue"]))) CrawlerprocessUI.uip_controlvalue = Convert.ToByte(sqlDataReader["uip_controlvalue"].ToString());
                    else CrawlerprocessUI.uip_controlvalue = null;
                    CrawlerprocessUI.oldData.uip_controlvalue = CrawlerprocessUI.uip_controlvalue;
                    if (!(Convert.IsDBNull(sqlDataReader["uip_processid"]))) CrawlerprocessUI.uip_processid = Convert.ToInt64(sqlDataReader["uip_processid"].ToString());
                    else CrawlerprocessUI.uip_processid = null;
                    CrawlerprocessUI.oldData.uip_processid = CrawlerprocessUI.uip_processid;
                    CrawlerprocessUI.ResetChangesFlags();
                }
                else
                    CrawlerprocessUI = null;
                sqlDataReader.Close();
                return true;
            }  catch (System.Exception ex) {
                if (ClsFenmevik.debugMode) MessageBox.Show(ex.Message);
                if (ClsFenmevik.debugExceptionsMode) throw ex;
            }
            CrawlerprocessUI = null;
            return false;
        }

        /// <summary>
        /// Ignores this object's state and returns every matching CrawlerprocessUI row as a new
        /// object, using the sqlEngine from the enclosing scope. On a caught exception it returns
        /// false, keeping any rows already added to the list.
        /// </summary>
        public bool GetRecords(string condition, out System.Collections.ArrayList CrawlerprocessUIRecords)
        {
            CrawlerprocessUIRecords = new System.Collections.ArrayList();
            ClsFenmevik.ClsCrawlerprocessUI CrawlerprocessUI;
            string query = "SELECT * FROM [CrawlerprocessUI]";
            query = query + " WHERE " + condition;
            try {
                SqlDataReader sqlDataReader;
                if (!sqlEngine.ReadData(query, out sqlDataReader))
                    throw new Exception("Error in Get function");
                while (sqlDataReader.Read())
                {
                    // Each row gets a fresh instance so the list entries stay distinct.
                    CrawlerprocessUI = new ClsFenmevik.ClsCrawlerprocessUI();
                    if (!(Convert.IsDBNull(sqlDataReader["uip_id"]))) CrawlerprocessUI.uip_id = Convert.ToInt32(sqlDataReader["uip_id"].ToString());
                    else CrawlerprocessUI.uip_id = 0;
                    CrawlerprocessUI.oldData.uip_id = CrawlerprocessUI.uip_id;
                    if (!(Convert.IsDBNull(sqlDataReader["uip_controlname"]))) CrawlerprocessUI.uip_controlname = Convert.ToString(sqlDataReader["uip_controlname"].ToString());
                    else CrawlerprocessUI.uip_controlname = null;
                    CrawlerprocessUI.oldData.uip_controlname = CrawlerprocessUI.uip_controlname;
                    if (!(Convert.IsDBNull(sqlDataReader["uip_controlenable"]))) CrawlerprocessUI.uip_controlenable = Convert.ToByte(sqlDataReader["uip_controlenable"].ToString());
                    else CrawlerprocessUI.uip_controlenable = null;
                    CrawlerprocessUI.oldData.uip_controlenable = CrawlerprocessUI.uip_controlenable;
                    if (!(Convert.IsDBNull(sqlDataReader["uip_controlvalue"]))) CrawlerprocessUI.uip_controlvalue = Convert.ToByte(sqlDataReader["uip_controlvalue"].ToString());
                    else CrawlerprocessUI.uip_controlvalue = null;
                    CrawlerprocessUI.oldData.uip_controlvalue = CrawlerprocessUI.uip_controlvalue;
                    if (!(Convert.IsDBNull(sqlDataReader["uip_processid"]))) CrawlerprocessUI.uip_processid = Convert.ToInt64(sqlDataReader["uip_processid"].ToString());
                    else CrawlerprocessUI.uip_processid = null;
                    CrawlerprocessUI.oldData.uip_processid = CrawlerprocessUI.uip_processid;
                    CrawlerprocessUI.ResetChangesFlags();
                    CrawlerprocessUIRecords.Add(CrawlerprocessUI);
                }
                sqlDataReader.Close();
                return true;
            }  catch (System.Exception ex) {
                if (ClsFenmevik.debugMode) MessageBox.Show(ex.Message);
                if (ClsFenmevik.debugExceptionsMode) throw ex;
            }
            return false;
        }
        #endregion
    }
    #endregion
}
