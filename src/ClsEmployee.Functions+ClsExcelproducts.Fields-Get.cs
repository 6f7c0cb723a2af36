/*
 * Loads employee rows and excel product rows from SQL Server into in-memory objects, and tracks
 * which product fields have been assigned since the last reset. GetAll runs a fixed SELECT through
 * sqlEngine.ReadData and builds one ClsEmployee per row. For each row it copies every value into
 * that object's oldData and then clears its change flags. In ClsExcelproducts each backing field
 * is paired with an oldData copy and a _changed flag, and setters update all three together.
 * GetRecord fills a new ClsExcelproducts from one reader row in the same way and clears the flags,
 * so a freshly loaded object reports no changes. Failures become a false return unless the debug
 * switches show or rethrow them.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using System.Collections;
public static partial class ClsFenmevik
{
    public partial class ClsEmployee

    {
        public static partial class Functions
        {
            /// <summary>
            /// Returns true with the list filled, possibly empty, when the query runs. Returns
            /// false when ReadData reports failure or a row fails to convert, unless
            /// debugExceptionsMode rethrows. Callers should check the result before trusting the
            /// list, because rows added before an error stay in it.
            /// </summary>
            public static bool GetAll(out ArrayList employeeRecords)
            {
                // The out list is created before the try so the caller always receives a non-null
                // list, even when the method returns false.
                employeeRecords = new ArrayList();
                ClsEmployee ClsEmployeeObj;
                // Every column is selected and the loop reads columns by name. If any named column
                // is missing, the reader indexer throws and the catch below handles it.
                string strQuery = "SELECT * FROM [employee]";
                SqlDataReader drEmployee;
                try
                {
                    // A false result from ReadData is turned into an exception inside the try, so
                    // it ends on the same return-false path as a conversion error.
                    if (sqlEngine.ReadData(strQuery, out drEmployee))
                    {
                        while (drEmployee.Read())
                        {
                            // Each row gets a new instance. Reusing one object would make every
                            // list entry refer to the same employee.
                            ClsEmployeeObj = new ClsEmployee();

                            // A non-null value is converted through its string form, so a stored
                            // 42 becomes "42" and then 42L. A NULL id becomes 0 rather than null.
                            if (!Convert.IsDBNull(drEmployee["emp_id"]))
                                ClsEmployeeObj.emp_id = Convert.ToInt64(drEmployee["emp_id"].ToString());
                            else
                                ClsEmployeeObj.emp_id = 0;
                            // After each field is set, the loaded value is also stored in oldData,
                            // so both copies start equal.
                            ClsEmployeeObj.oldData.emp_id = ClsEmployeeObj.emp_id;

                            if (!Convert.IsDBNull(drEmployee["emp_name"]))
                                ClsEmployeeObj.emp_name = Convert.ToString(drEmployee["emp_name"].ToString());
                            else
                                ClsEmployeeObj.emp_name = null;
                            ClsEmployeeObj.oldData.emp_name = ClsEmployeeObj.emp_name;

                            // As with emp_id, a NULL title becomes 0, while the string columns
                            // below become null.
                            if (!Convert.IsDBNull(drEmployee["emp_title"]))
                                ClsEmployeeObj.emp_title = Convert.ToInt32(drEmployee["emp_title"].ToString());
                            else
                                ClsEmployeeObj.emp_title = 0;
                            ClsEmployeeObj.oldData.emp_title = ClsEmployeeObj.emp_title;

                            if (!Convert.IsDBNull(drEmployee["emp_login"]))
                                ClsEmployeeObj.emp_login = Convert.ToString(drEmployee["emp_login"].ToString());
                            else
                                ClsEmployeeObj.emp_login = null;
                            ClsEmployeeObj.oldData.emp_login = ClsEmployeeObj.emp_login;

                            if (!Convert.IsDBNull(drEmployee["emp_pwd"]))
                                ClsEmployeeObj.emp_pwd = Convert.ToString(drEmployee["emp_pwd"].ToString());
                            else
                                ClsEmployeeObj.emp_pwd = null;
                            ClsEmployeeObj.oldData.emp_pwd = ClsEmployeeObj.emp_pwd;

                            if (!Convert.IsDBNull(drEmployee["emp_homePhone"]))
                                ClsEmployeeObj.emp_homePhone = Convert.ToString(drEmployee["emp_homePhone"].ToString());
                            else
                                ClsEmployeeObj.emp_homePhone = null;
                            ClsEmployeeObj.oldData.emp_homePhone = ClsEmployeeObj.emp_homePhone;

                            if (!Convert.IsDBNull(drEmployee["emp_mobile"]))
                                ClsEmployeeObj.emp_mobile = Convert.ToString(drEmployee["emp_mobile"].ToString());
                            else
                                ClsEmployeeObj.emp_mobile = null;
                            ClsEmployeeObj.oldData.emp_mobile = ClsEmployeeObj.emp_mobile;

                            if (!Convert.IsDBNull(drEmployee["emp_address"]))
                                ClsEmployeeObj.emp_address = Convert.ToString(drEmployee["emp_address"].ToString());
                            else
                                ClsEmployeeObj.emp_address = null;
                            ClsEmployeeObj.oldData.emp_address = ClsEmployeeObj.emp_address;

                            if (!Convert.IsDBNull(drEmployee["emp_email"]))
                                ClsEmployeeObj.emp_email = Convert.ToString(drEmployee["emp_email"].ToString());
                            else
                                ClsEmployeeObj.emp_email = null;
                            ClsEmployeeObj.oldData.emp_email = ClsEmployeeObj.emp_email;

                            // NULL in this column is kept as null, unlike emp_id and emp_title,
                            // which fall back to 0.
                            if (!Convert.IsDBNull(drEmployee["emp_worksin"]))
                                ClsEmployeeObj.emp_worksin = Convert.ToInt64(drEmployee["emp_worksin"].ToString());
                            else
                                ClsEmployeeObj.emp_worksin = null;
                            ClsEmployeeObj.oldData.emp_worksin = ClsEmployeeObj.emp_worksin;

                            // The date goes through ToString and then Convert.ToDateTime(string).
                            // Both steps use the current culture's formats.
                            if (!Convert.IsDBNull(drEmployee["emp_birthdate"]))
                                ClsEmployeeObj.emp_birthdate = Convert.ToDateTime(drEmployee["emp_birthdate"].ToString());
                            else
                                ClsEmployeeObj.emp_birthdate = null;
                            ClsEmployeeObj.oldData.emp_birthdate = ClsEmployeeObj.emp_birthdate;

                            if (!Convert.IsDBNull(drEmployee["emp_image"]))
                                ClsEmployeeObj.emp_image = Convert.ToInt64(drEmployee["emp_image"].ToString());
                            else
                                ClsEmployeeObj.emp_image = null;
                            ClsEmployeeObj.oldData.emp_image = ClsEmployeeObj.emp_image;

                            // This runs only after every field on the row has been assigned. Any
                            // flags raised while the fields were being filled are therefore
                            // cleared before the object is handed out.
                            ClsEmployeeObj.ResetChangesFlags();

                            employeeRecords.Add(ClsEmployeeObj);
                        }
                        // The reader is closed here, once every row has been read.
                        drEmployee.Close();
                        if (employeeRecords.Count == 0)
                            ClsEmployeeObj = null;
                        // True means the query ran. It is returned even when the table had no rows
                        // and the list is empty.
                        return true;
                    }
                    else
                        throw new Exception("Error in Get function");
                }
                catch (Exception e)
                {
                    // With debugMode on, the error text is shown in a message box. With
                    // debugExceptionsMode on, the exception is rethrown. With both off, control
                    // falls through to return false.
                    if (debugMode) { MessageBox.Show(e.Message); }
                    if (debugExceptionsMode) { throw e; }
                }
                return false;
            }
        }
    }
    [Serializable()]
    public partial class ClsExcelproducts
    {
        #region Constants
        /// <summary>
        /// This is the default query for the table. It can be read or replaced through
        /// BasicQueryString, and nothing in this class runs it.
        /// </summary>
        string basicQueryString = "SELECT * FROM [excelproducts]";
        #endregion
        #region Fields
        /// <summary>
        /// ep_id is a plain long, so it cannot hold null. Every other column uses a Nullable or a
        /// string, so a NULL from the database can be stored as null.
        /// </summary>
        long df_ep_id;
        string df_ep_Barcode;
        string df_ep_englishName;
        System.Nullable<double> df_ep_price;
        string df_ep_arabicName;
        System.Nullable<long> df_ep_supp_id;
        System.Nullable<long> df_ep_Item_Type;
        System.Nullable<long> df_ep_product;
        System.Nullable<int> df_ep_size;
        System.Nullable<byte> df_ep_status;
        System.Nullable<long> df_ep_Item_id;
        System.Nullable<int> df_ep_market;
        System.Nullable<int> df_ep_category;
        string df_ep_brand_en;
        System.Nullable<byte> df_ep_has_similerproducts;
        System.Nullable<long> df_ep_productLine;
        string df_ep_description;
        System.Nullable<short> df_ep_numberOfUnites;
        System.Nullable<byte> df_ep_isOffer;
        System.Nullable<byte> df_ep_isBundle;
        System.Nullable<long> df_ep_parentID;
        System.Nullable<int> df_ep_offer_quantity;
        System.Nullable<byte> df_ep_disable_pr_inapp;
        #endregion
        #region "Relationships Defenition"
        /// <summary>
        /// DependanciesExist runs these query strings in list order. Elements are cast to string
        /// inside the foreach, so a non-string entry throws InvalidCastException, which that
        /// method's catch handles.
        /// </summary>
        public ArrayList relationshipChecks = new ArrayList();
        #endregion
        #region OLD_DATA_NEW
        /// <summary>
        /// There is one flag per property, set by its setter and cleared by ResetChangesFlags. They
        /// are public, so callers can see which fields were assigned after loading.
        /// </summary>
        public bool ep_id_changed = false;
        public bool ep_Barcode_changed = false;
        public bool ep_englishName_changed = false;
        public bool ep_price_changed = false;
        public bool ep_arabicName_changed = false;
        public bool ep_supp_id_changed = false;
        public bool ep_Item_Type_changed = false;
        public bool ep_product_changed = false;
        public bool ep_size_changed = false;
        public bool ep_status_changed = false;
        public bool ep_Item_id_changed = false;
        public bool ep_market_changed = false;
        public bool ep_category_changed = false;
        public bool ep_brand_en_changed = false;
        public bool ep_has_similerproducts_changed = false;
        public bool ep_productLine_changed = false;
        public bool ep_description_changed = false;
        public bool ep_numberOfUnites_changed = false;
        public bool ep_isOffer_changed = false;
        public bool ep_isBundle_changed = false;
        public bool ep_parentID_changed = false;
        public bool ep_offer_quantity_changed = false;
        public bool ep_disable_pr_inapp_changed = false;
        #endregion
        #region OLD_DATA
        /// <summary>
        /// For each field, oldData holds the last value that was loaded or assigned. Every setter
        /// except ep_id's compares the new value against this copy.
        /// </summary>
        OldData oldData = new OldData();
        #endregion
        #region Constructors
        /// <summary>
        /// Leaves every field at its default: ep_id is 0, the other fields are null and all flags
        /// are false.
        /// </summary>
        public ClsExcelproducts()
        {
        }
        /// <summary>
        /// This goes through the ep_id property rather than the field, so ep_id_changed is true and
        /// oldData.ep_id matches right after construction.
        /// </summary>
        public ClsExcelproducts(long ep_id)
        {
            this.ep_id = ep_id;
        }
        #endregion
        #region Functions
        /// <summary>
        /// The return value reports whether every check ran; the out parameter carries the answer.
        /// Example: checks [q1, q2], where q1 finds nothing and q2 finds data, return true with
        /// dependancyExists true. If no check finds data, the result is true with the last check's
        /// false. An empty list returns true with dependancyExists still true from its initial
        /// value. A failed DataExists call or an exception returns false.
        /// </summary>
        public bool DependanciesExist(out bool dependancyExists)
        {
            // Starts as true, so it keeps that value when there are no queries to run.
            dependancyExists = true;
            try
            {
                foreach (string strQuery in relationshipChecks)
                {
                    // DataExists returns true when the query ran, and reports through
                    // dependancyExists whether any data matched.
                    if (sqlEngine.DataExists(strQuery, out dependancyExists))
                    {
                        if (dependancyExists == true)
                        {
                            // Stops at the first query that finds data; later queries are not run.
                            return true;
                        }
                    }
                    else
                    {
                        return false;
                    }
                }
                return true;
            }
            catch (Exception error)
            {
                if (debugMode) { MessageBox.Show(error.Message); }
                if (debugExceptionsMode) { throw error; }
            }
            return false;
        }
        /// <summary>
        /// Always returns the table name, whatever the field values are.
        /// </summary>
        public override string ToString()
        {
            return "excelproducts";
        }
        #endregion
        #region Properties
        public string BasicQueryString
        {
            get { return basicQueryString; }
            set { basicQueryString = value; }
        }
        /// <summary>
        /// Unlike the other setters, this one does no comparison. Any assignment, even of the same
        /// id, updates oldData and sets ep_id_changed.
        /// </summary>
        public long ep_id
        {
            get { return df_ep_id; }
            set
            {
                df_ep_id = value;
                oldData.ep_id = value;
                ep_id_changed = true;
            }
        }
        public string ep_Barcode
        {
            get { return df_ep_Barcode; }
            set
            {
                // The write happens only when the value differs from oldData, so assigning the
                // current value leaves the flag alone. oldData moves with every write, so later
                // assignments compare against the latest value. Example: loaded "A", set "B"
                // raises the flag, then set "A" writes again and the flag stays true even though
                // the value is back to the original.
                if ((oldData.ep_Barcode != value))
                {
                    df_ep_Barcode = value;
                    oldData.ep_Barcode = value;
                    ep_Barcode_changed = true;
                }
            }
        }
        public string ep_englishName
        {
            get { return df_ep_englishName; }
            set
            {
                if ((oldData.ep_englishName != value))
                {
                    df_ep_englishName = value;
                    oldData.ep_englishName = value;
                    ep_englishName_changed = true;
                }
            }
        }
        public System.Nullable<double> ep_price
        {
            get { return df_ep_price; }
            set
            {
                // The lifted != treats two nulls as equal and null versus a number as different,
                // so assigning null to a null price does nothing. Because NaN != NaN is true,
                // assigning NaN always writes and raises the flag.
                if ((oldData.ep_price != value))
                {
                    df_ep_price = value;
                    oldData.ep_price = value;
                    ep_price_changed = true;
                }
            }
        }
        public string ep_arabicName
        {
            get { return df_ep_arabicName; }
            set
            {
                if ((oldData.ep_arabicName != value))
                {
                    df_ep_arabicName = value;
                    oldData.ep_arabicName = value;
                    ep_arabicName_changed = true;
                }
            }
        }
        public System.Nullable<long> ep_supp_id
        {
            get { return df_ep_supp_id; }
            set
            {
                if ((oldData.ep_supp_id != value))
                {
                    df_ep_supp_id = value;
                    oldData.ep_supp_id = value;
                    ep_supp_id_changed = true;
                }
            }
        }
        public System.Nullable<long> ep_Item_Type
        {
            get { return df_ep_Item_Type; }
            set
            {
                if ((oldData.ep_Item_Type != value))
                {
                    df_ep_Item_Type = value;
                    oldData.ep_Item_Type = value;
                    ep_Item_Type_changed = true;
                }
            }
        }
        public System.Nullable<long> ep_product
        {
            get { return df_ep_product; }
            set
            {
                if ((oldData.ep_product != value))
                {
                    df_ep_product = value;
                    oldData.ep_product = value;
                    ep_product_changed = true;
                }
            }
        }
        public System.Nullable<int> ep_size
        {
            get { return df_ep_size; }
            set
            {
                // The same compare-then-write rule applies to every nullable numeric property
                // below. The flag stays raised until ResetChangesFlags clears it.
                if ((oldData.ep_size != value))
                {
                    df_ep_size = value;
                    oldData.ep_size = value;
                    ep_size_changed = true;
                }
            }
        }
        public System.Nullable<byte> ep_status
        {
            get { return df_ep_status; }
            set
            {
                if ((oldData.ep_status != value))
                {
                    df_ep_status = value;
                    oldData.ep_status = value;
                    ep_status_changed = true;
                }
            }
        }
        public System.Nullable<long> ep_Item_id
        {
            get { return df_ep_Item_id; }
            set
            {
                if ((oldData.ep_Item_id != value))
                {
                    df_ep_Item_id = value;
                    oldData.ep_Item_id = value;
                    ep_Item_id_changed = true;
                }
            }
        }
        public System.Nullable<int> ep_market
        {
            get { return df_ep_market; }
            set
            {
                if ((oldData.ep_market != value))
                {
                    df_ep_market = value;
                    oldData.ep_market = value;
                    ep_market_changed = true;
                }
            }
        }
        public System.Nullable<int> ep_category
        {
            get { return df_ep_category; }
            set
            {
                if ((oldData.ep_category != value))
                {
                    df_ep_category = value;
                    oldData.ep_category = value;
                    ep_category_changed = true;
                }
            }
        }
        public string ep_brand_en
        {
            get { return df_ep_brand_en; }
            set
            {
                if ((oldData.ep_brand_en != value))
                {
                    df_ep_brand_en = value;
                    oldData.ep_brand_en = value;
                    ep_brand_en_changed = true;
                }
            }
        }
        public System.Nullable<byte> ep_has_similerproducts
        {
            get { return df_ep_has_similerproducts; }
            set
            {
                if ((oldData.ep_has_similerproducts != value))
                {
                    df_ep_has_similerproducts = value;
                    oldData.ep_has_similerproducts = value;
                    ep_has_similerproducts_changed = true;
                }
            }
        }
        public System.Nullable<long> ep_productLine
        {
            get { return df_ep_productLine; }
            set
            {
                if ((oldData.ep_productLine != value))
                {
                    df_ep_productLine = value;
                    oldData.ep_productLine = value;
                    ep_productLine_changed = true;
                }
            }
        }
        public string ep_description
        {
            get { return df_ep_description; }
            set
            {
                if ((oldData.ep_description != value))
                {
                    df_ep_description = value;
                    oldData.ep_description = value;
                    ep_description_changed = true;
                }
            }
        }
        public System.Nullable<short> ep_numberOfUnites
        {
            get { return df_ep_numberOfUnites; }
            set
            {
                if ((oldData.ep_numberOfUnites != value))
                {
                    df_ep_numberOfUnites = value;
                    oldData.ep_numberOfUnites = value;
                    ep_numberOfUnites_changed = true;
                }
            }
        }
        public System.Nullable<byte> ep_isOffer
        {
            get { return df_ep_isOffer; }
            set
            {
                if ((oldData.ep_isOffer != value))
                {
                    df_ep_isOffer = value;
                    oldData.ep_isOffer = value;
                    ep_isOffer_changed = true;
                }
            }
        }
        public System.Nullable<byte> ep_isBundle
        {
            get { return df_ep_isBundle; }
            set
            {
                if ((oldData.ep_isBundle != value))
                {
                    df_ep_isBundle = value;
                    oldData.ep_isBundle = value;
                    ep_isBundle_changed = true;
                }
            }
        }
        public System.Nullable<long> ep_parentID
        {
            get { return df_ep_parentID; }
            set
            {
                if ((oldData.ep_parentID != value))
                {
                    df_ep_parentID = value;
                    oldData.ep_parentID = value;
                    ep_parentID_changed = true;
                }
            }
        }
        public System.Nullable<int> ep_offer_quantity
        {
            get { return df_ep_offer_quantity; }
            set
            {
                if ((oldData.ep_offer_quantity != value))
                {
                    df_ep_offer_quantity = value;
                    oldData.ep_offer_quantity = value;
                    ep_offer_quantity_changed = true;
                }
            }
        }
        public System.Nullable<byte> ep_disable_pr_inapp
        {
            get { return df_ep_disable_pr_inapp; }
            set
            {
                // This last property follows the same pattern. A new column would need its own
                // field, flag, setter, reset line and GetRecord block kept in step.
                if ((oldData.ep_disable_pr_inapp != value))
                {
                    df_ep_disable_pr_inapp = value;
                    oldData.ep_disable_pr_inapp = value;
                    ep_disable_pr_inapp_changed = true;
                }
            }
        }
        #endregion 
        /// <summary>
        /// Clears all 23 flags and leaves field values and oldData untouched. It is called after
        /// loading so the setter calls made while filling fields do not count as changes.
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
            ep_brand_en_changed = false;
            ep_has_similerproducts_changed = false;
            ep_productLine_changed = false;
            ep_description_changed = false;
            ep_numberOfUnites_changed = false;
            ep_isOffer_changed = false;
            ep_isBundle_changed = false;
            ep_parentID_changed = false;
            ep_offer_quantity_changed = false;
            ep_disable_pr_inapp_changed = false;
        }


        #region GetRecord
        /// <summary>
        /// Fills a new object rather than this one, reading at most one row and advancing the
        /// caller's reader. Returns true with the object when a row was read, true with null when
        /// no rows remain, and false with null on an exception. It can be called in a loop to walk
        /// the rows; it never closes the reader.
        /// </summary>
        public bool GetRecord(SqlDataReader dr, out ClsExcelproducts excelproducts)
        {
            // On a new object oldData starts as all nulls. A setter given a DB NULL therefore does
            // nothing, and the field stays null.
            excelproducts = new ClsExcelproducts();
            try
            {
                if (dr.Read())
                {
                    // ep_id cannot hold null, so a NULL id becomes 0. That assignment goes through
                    // the unconditional ep_id setter.
                    if (!Convert.IsDBNull(dr["ep_id"]))
                        excelproducts.ep_id = Convert.ToInt64(dr["ep_id"].ToString());
                    else
                        excelproducts.ep_id = 0;
                    // Makes oldData hold the loaded value as the baseline that later setter calls
                    // compare against.
                    excelproducts.oldData.ep_id = excelproducts.ep_id;

                    if (!Convert.IsDBNull(dr["ep_Barcode"]))
                        excelproducts.ep_Barcode = Convert.ToString(dr["ep_Barcode"].ToString());
                    else
                        excelproducts.ep_Barcode = null;
                    excelproducts.oldData.ep_Barcode = excelproducts.ep_Barcode;

                    if (!Convert.IsDBNull(dr["ep_englishName"]))
                        excelproducts.ep_englishName = Convert.ToString(dr["ep_englishName"].ToString());
                    else
                        excelproducts.ep_englishName = null;
                    excelproducts.oldData.ep_englishName = excelproducts.ep_englishName;

                    if (!Convert.IsDBNull(dr["ep_price"]))
                        excelproducts.ep_price = Convert.ToDouble(dr["ep_price"].ToString());
                    else
                        excelproducts.ep_price = null;
                    excelproducts.oldData.ep_price = excelproducts.ep_price;

                    if (!Convert.IsDBNull(dr["ep_arabicName"]))
                        excelproducts.ep_arabicName = Convert.ToString(dr["ep_arabicName"].ToString());
                    else
                        excelproducts.ep_arabicName = null;
                    excelproducts.oldData.ep_arabicName = excelproducts.ep_arabicName;

                    if (!Convert.IsDBNull(dr["ep_supp_id"]))
                        excelproducts.ep_supp_id = Convert.ToInt64(dr["ep_supp_id"].ToString());
                    else
                        excelproducts.ep_supp_id = null;
                    excelproducts.oldData.ep_supp_id = excelproducts.ep_supp_id;

                    if (!Convert.IsDBNull(dr["ep_Item_Type"]))
                        excelproducts.ep_Item_Type = Convert.ToInt64(dr["ep_Item_Type"].ToString());
                    else
                        excelproducts.ep_Item_Type = null;
                    excelproducts.oldData.ep_Item_Type = excelproducts.ep_Item_Type;

                    if (!Convert.IsDBNull(dr["ep_product"]))
                        excelproducts.ep_product = Convert.ToInt64(dr["ep_product"].ToString());
                    else
                        excelproducts.ep_product = null;
                    excelproducts.oldData.ep_product = excelproducts.ep_product;

                    if (!Convert.IsDBNull(dr["ep_size"]))
                        excelproducts.ep_size = Convert.ToInt32(dr["ep_size"].ToString());
                    else
                        excelproducts.ep_size = null;
                    excelproducts.oldData.ep_size = excelproducts.ep_size;

                    // Convert.ToByte accepts only 0 to 255. Text outside that range throws
                    // OverflowException, which ends in the catch and a false return.
                    if (!Convert.IsDBNull(dr["ep_status"]))
                        excelproducts.ep_status = Convert.ToByte(dr["ep_status"].ToString());
                    else
                        excelproducts.ep_status = null;
                    excelproducts.oldData.ep_status = excelproducts.ep_status;

                    if (!Convert.IsDBNull(dr["ep_Item_id"]))
                        excelproducts.ep_Item_id = Convert.ToInt64(dr["ep_Item_id"].ToString());
                    else
                        excelproducts.ep_Item_id = null;
                    excelproducts.oldData.ep_Item_id = excelproducts.ep_Item_id;

                    if (!Convert.IsDBNull(dr["ep_market"]))
                        excelproducts.ep_market = Convert.ToInt32(dr["ep_market"].ToString());
                    else
                        excelproducts.ep_market = null;
                    excelproducts.oldData.ep_market = excelproducts.ep_market;

                    if (!Convert.IsDBNull(dr["ep_category"]))
                        excelproducts.ep_category = Convert.ToInt32(dr["ep_category"].ToString());
                    else
                        excelproducts.ep_category = null;
                    excelproducts.oldData.ep_category = excelproducts.ep_category;

                    if (!Convert.IsDBNull(dr["ep_brand_en"]))
                        excelproducts.ep_brand_en = Convert.ToString(dr["ep_brand_en"].ToString());
                    else
                        excelproducts.ep_brand_en = null;
                    excelproducts.oldData.ep_brand_en = excelproducts.ep_brand_en;

                    if (!Convert.IsDBNull(dr["ep_has_similerproducts"]))
                        excelproducts.ep_has_similerproducts = Convert.ToByte(dr["ep_has_similerproducts"].ToString());
                    else
                        excelproducts.ep_has_similerproducts = null;
                    excelproducts.oldData.ep_has_similerproducts = excelproducts.ep_has_similerproducts;

                    if (!Convert.IsDBNull(dr["ep_productLine"]))
                        excelproducts.ep_productLine = Convert.ToInt64(dr["ep_productLine"].ToString());
                    else
                        excelproducts.ep_productLine = null;
                    excelproducts.oldData.ep_productLine = excelproducts.ep_productLine;

                    if (!Convert.IsDBNull(dr["ep_description"]))
                        excelproducts.ep_description = Convert.ToString(dr["ep_description"].ToString());
                    else
                        excelproducts.ep_description = null;
                    excelproducts.oldData.ep_description = excelproducts.ep_description;

                    // Convert.ToInt16 accepts -32768 to 32767. A larger stored value throws and
                    // makes the whole record fail.
                    if (!Convert.IsDBNull(dr["ep_numberOfUnites"]))
                        excelproducts.ep_numberOfUnites = Convert.ToInt16(dr["ep_numberOfUnites"].ToString());
                    else
                        excelproducts.ep_numberOfUnites = null;
                    excelproducts.oldData.ep_numberOfUnites = excelproducts.ep_numberOfUnites;

                    if (!Convert.IsDBNull(dr["ep_isOffer"]))
                        excelproducts.ep_isOffer = Convert.ToByte(dr["ep_isOffer"].ToString());
                    else
                        excelproducts.ep_isOffer = null;
                    excelproducts.oldData.ep_isOffer = excelproducts.ep_isOffer;

                    if (!Convert.IsDBNull(dr["ep_isBundle"]))
                        excelproducts.ep_isBundle = Convert.ToByte(dr["ep_isBundle"].ToString());
                    else
                        excelproducts.ep_isBundle = null;
                    excelproducts.oldData.ep_isBundle = excelproducts.ep_isBundle;

                    if (!Convert.IsDBNull(dr["ep_parentID"]))
                        excelproducts.ep_parentID = Convert.ToInt64(dr["ep_parentID"].ToString());
                    else
                        excelproducts.ep_parentID = null;
                    excelproducts.oldData.ep_parentID = excelproducts.ep_parentID;

                    if (!Convert.IsDBNull(dr["ep_offer_quantity"]))
                        excelproducts.ep_offer_quantity = Convert.ToInt32(dr["ep_offer_quantity"].ToString());
                    else
                        excelproducts.ep_offer_quantity = null;
                    excelproducts.oldData.ep_offer_quantity = excelproducts.ep_offer_quantity;

                    if (!Convert.IsDBNull(dr["ep_disable_pr_inapp"]))
                        excelproducts.ep_disable_pr_inapp = Convert.ToByte(dr["ep_disable_pr_inapp"].ToString());
                    else
                        excelproducts.ep_disable_pr_inapp = null;
                    excelproducts.oldData.ep_disable_pr_inapp = excelproducts.ep_disable_pr_inapp;
                    // This must come after every assignment, because each setter above raised its
                    // flag whenever the loaded value was non-null.
                    excelproducts.ResetChangesFlags();
                }
                else
                {
                    // Running out of rows is not an error. The caller tells end of data apart from
                    // success by the null object with a true result.
                    excelproducts = null;
                }
                return true;
            }
            catch (Exception error)
            {
                // Same debug handling as GetAll: optionally show the message, optionally rethrow,
                // otherwise continue to the failure return.
                if (debugMode) { MessageBox.Show(error.Message); }
                if (debugExceptionsMode) { throw error; }
            }
            // A partly filled object from a failed row is discarded, so callers never receive
            // half-loaded data.
            excelproducts = null;
            return false;
        }
        #endregion
    }
}
