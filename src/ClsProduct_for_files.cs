/*
 * Maps rows of the product_for_files table to ClsProduct_for_files objects and turns edits to
 * those objects into SQL UPDATE text. The Functions loaders run a SELECT and copy each column into
 * two places: the live property and the oldData snapshot. They then clear the change flags, so a
 * freshly loaded object has nothing pending. UpdateSqlCommands later reads those flags and appends
 * one UPDATE statement, plus a parameter list, to lists the caller owns; it does not run the
 * statement. It then refreshes the snapshot and clears the flags again. Every method handles
 * errors the same way: debugMode shows the message in a message box, and debugExceptionsMode
 * decides between rethrowing and returning false.
 */
using System;

public static partial class ClsFenmevik
{
    public partial class ClsProduct_for_files
    {
        /// <summary>
        /// Queues, but does not execute, an UPDATE for this row. The statement goes into
        /// transactions and a parameter list goes into parameters, and the caller decides when to
        /// run them. Returns true when a statement was queued and also when no column was flagged
        /// as changed. Returns false, or rethrows, only when an exception occurs. The snapshot and
        /// flags are refreshed as soon as the text is queued, so a second call with no new edits
        /// finds nothing flagged and returns at the empty-clause check.
        /// </summary>
        public bool UpdateSqlCommands(ref System.Collections.ArrayList transactions, ref System.Collections.ArrayList parameters)
        {
            // Only the SET prefix is fixed here; the column list and WHERE clause are appended
            // once the changed columns are known.
            string str = "UPDATE [product_for_files] SET ";
            // Nothing is ever added to this list in this method, yet it is still added to
            // parameters, so transactions and parameters each grow by exactly one entry per queued
            // statement.
            System.Collections.ArrayList arr = new System.Collections.ArrayList();
            try
            {
                // Collects "column=value," pairs only for columns whose _changed flag is set, so
                // untouched columns do not appear in the SET list at all. Every pair ends with a
                // comma, which is trimmed once after the last column.
                string updateClause = "";
                // When the key is flagged it is written into the SET list like any other column;
                // the WHERE clause further down is built from df_prf_id as well.
                if (prf_id_changed)
                {
                    // A null field is written as the bare keyword NULL with no quotes. Any other
                    // value is wrapped as an N'...' Unicode literal.
                    if (df_prf_id == null)
                        updateClause += "prf_id=null,";
                    else
                        updateClause += "prf_id=N'" + df_prf_id.ToString() + "',";
                }
                if (prf_market_id_changed)
                {
                    // Integer fields are written through ToString inside N'...' quotes, leaving
                    // SQL Server to convert the quoted text to the column's numeric type.
                    if (df_prf_market_id == null)
                        updateClause += "prf_market_id=null,";
                    else
                        updateClause += "prf_market_id=N'" + df_prf_market_id.ToString() + "',";
                }
                if (prf_barcode_changed)
                {
                    // Text fields double every single quote before being wrapped. For example,
                    // O'Neil becomes N'O''Neil', so the embedded quote stays part of the value
                    // instead of ending the literal.
                    if (df_prf_barcode == null)
                        updateClause += "prf_barcode=null,";
                    else
                        updateClause += "prf_barcode=N'" + df_prf_barcode.Replace("'", "''") + "',";
                }
                if (prf_name_ar_changed)
                {
                    if (df_prf_name_ar == null)
                        updateClause += "prf_name_ar=null,";
                    else
                        updateClause += "prf_name_ar=N'" + df_prf_name_ar.Replace("'", "''") + "',";
                }
                if (prf_name_en_changed)
                {
                    if (df_prf_name_en == null)
                        updateClause += "prf_name_en=null,";
                    else
                        updateClause += "prf_name_en=N'" + df_prf_name_en.Replace("'", "''") + "',";
                }
                if (prf_item_size_changed)
                {
                    if (df_prf_item_size == null)
                        updateClause += "prf_item_size=null,";
                    else
                        updateClause += "prf_item_size=N'" + df_prf_item_size.Replace("'", "''") + "',";
                }
                // prf_price is a nullable decimal, so .Value is read only after the null check has
                // ruled out the empty case.
                if (prf_price_changed)
                {
                    // The invariant culture always prints a dot as the decimal separator. For
                    // example, 12.5 gives N'12.5' whatever the machine's regional settings are.
                    if (df_prf_price == null)
                        updateClause += "prf_price=null,";
                    else
                        updateClause += "prf_price=N'" + df_prf_price.Value.ToString(System.Globalization.CultureInfo.InvariantCulture) + "',";
                }
                if (prf_internalMarketProductID_changed)
                {
                    if (df_prf_internalMarketProductID == null)
                        updateClause += "prf_internalMarketProductID=null,";
                    else
                        updateClause += "prf_internalMarketProductID=N'" + df_prf_internalMarketProductID.Replace("'", "''") + "',";
                }
                if (prf_per_pakage_changed)
                {
                    if (df_prf_per_pakage == null)
                        updateClause += "prf_per_pakage=null,";
                    else
                        updateClause += "prf_per_pakage=N'" + df_prf_per_pakage.Replace("'", "''") + "',";
                }
                if (prf_notes_changed)
                {
                    if (df_prf_notes == null)
                        updateClause += "prf_notes=null,";
                    else
                        updateClause += "prf_notes=N'" + df_prf_notes.Replace("'", "''") + "',";
                }
                if (prf_creation_date_changed)
                {
                    // Dates use the fixed pattern yyyy-MM-ddTHH:mm:ss with a literal T, a form SQL
                    // Server reads the same way under any language or date-format setting. The
                    // pattern has no fractional part, so milliseconds are dropped.
                    if (df_prf_creation_date == null)
                        updateClause += "prf_creation_date=null,";
                    else
                        updateClause += "prf_creation_date=N'" + df_prf_creation_date.Value.ToString("yyyy-MM-dd'T'HH:mm:ss", System.Globalization.CultureInfo.InvariantCulture) + "',";
                }
                if (prf_last_update_date_changed)
                {
                    if (df_prf_last_update_date == null)
                        updateClause += "prf_last_update_date=null,";
                    else
                        updateClause += "prf_last_update_date=N'" + df_prf_last_update_date.Value.ToString("yyyy-MM-dd'T'HH:mm:ss", System.Globalization.CultureInfo.InvariantCulture) + "',";
                }
                // The nullable Int32 and Byte columns are written through ToString, which yields
                // plain digits for these integer types.
                if (prf_product_sys_id_changed)
                {
                    if (df_prf_product_sys_id == null)
                        updateClause += "prf_product_sys_id=null,";
                    else
                        updateClause += "prf_product_sys_id=N'" + df_prf_product_sys_id.ToString() + "',";
                }
                if (prf_checkDifrentitem_changed)
                {
                    if (df_prf_checkDifrentitem == null)
                        updateClause += "prf_checkDifrentitem=null,";
                    else
                        updateClause += "prf_checkDifrentitem=N'" + df_prf_checkDifrentitem.ToString() + "',";
                }
                if (prf_status_changed)
                {
                    if (df_prf_status == null)
                        updateClause += "prf_status=null,";
                    else
                        updateClause += "prf_status=N'" + df_prf_status.ToString() + "',";
                }
                // prf_orignal_price is formatted exactly like prf_price, with the invariant
                // culture and after the null check.
                if (prf_orignal_price_changed)
                {
                    if (df_prf_orignal_price == null)
                        updateClause += "prf_orignal_price=null,";
                    else
                        updateClause += "prf_orignal_price=N'" + df_prf_orignal_price.Value.ToString(System.Globalization.CultureInfo.InvariantCulture) + "',";
                }
                // The two discount dates have separate flags and are written independently, so
                // changing one leaves the other column out of the statement.
                if (prf_discount_startdate_changed)
                {
                    if (df_prf_discount_startdate == null)
                        updateClause += "prf_discount_startdate=null,";
                    else
                        updateClause += "prf_discount_startdate=N'" + df_prf_discount_startdate.Value.ToString("yyyy-MM-dd'T'HH:mm:ss", System.Globalization.CultureInfo.InvariantCulture) + "',";
                }
                if (prf_discountenddate_changed)
                {
                    if (df_prf_discountenddate == null)
                        updateClause += "prf_discountenddate=null,";
                    else
                        updateClause += "prf_discountenddate=N'" + df_prf_discountenddate.Value.ToString("yyyy-MM-dd'T'HH:mm:ss", System.Globalization.CultureInfo.InvariantCulture) + "',";
                }

                // With no flagged column nothing is queued. The flags and snapshot are left as
                // they are, and the call still reports success.
                if (updateClause == "") return true;

                // At this point str ends with a comma, because every collected pair ends with one.
                str += updateClause;
                // Removes the single trailing comma. The check always holds here, since
                // updateClause is known to be non-empty.
                if (str[str.Length - 1] == ',') str = str.Substring(0, str.Length - 1);
                // The WHERE is built by appending "col=value AND " and then cutting the last five
                // characters, the length of " AND ". Worked example: df_prf_id is 7 and only
                // prf_price changed to 12.5. The statement becomes UPDATE [product_for_files] SET
                // prf_price=N'12.5' WHERE prf_id='7'.
                string where = " WHERE ";
                where += "prf_id='" + df_prf_id.ToString() + "' AND ";
                where = where.Substring(0, where.Length - 5);
                // The key value is quoted as text without an N prefix; SQL Server converts it to
                // the key column's type for the comparison.
                str += where;

                // The statement and its empty parameter list are added at matching positions of
                // the two caller-owned lists.
                transactions.Add(str);
                // Callers that walk both lists together rely on this entry existing even though it
                // is empty.
                parameters.Add(arr);
                // Every current value is copied into the snapshot, treating the queued statement
                // as already applied. If the caller never runs it, oldData still shows the new
                // values.
                oldData.prf_id = prf_id;
                oldData.prf_market_id = prf_market_id;
                oldData.prf_barcode = prf_barcode;
                oldData.prf_name_ar = prf_name_ar;
                oldData.prf_name_en = prf_name_en;
                oldData.prf_item_size = prf_item_size;
                oldData.prf_price = prf_price;
                oldData.prf_internalMarketProductID = prf_internalMarketProductID;
                oldData.prf_per_pakage = prf_per_pakage;
                oldData.prf_notes = prf_notes;
                oldData.prf_creation_date = prf_creation_date;
                oldData.prf_last_update_date = prf_last_update_date;
                oldData.prf_product_sys_id = prf_product_sys_id;
                oldData.prf_checkDifrentitem = prf_checkDifrentitem;
                oldData.prf_status = prf_status;
                oldData.prf_orignal_price = prf_orignal_price;
                oldData.prf_discount_startdate = prf_discount_startdate;
                // All eighteen columns are copied, including those that were not flagged, so the
                // snapshot matches the whole object afterwards.
                oldData.prf_discountenddate = prf_discountenddate;

                // Clear changes flags
                ResetChangesFlags();
                // Replication runs only when both the global ClsFenmevik switch and this class's
                // static switch are on. The same SQL text is handed on with the transactions and
                // parameters lists. The overload without parameters is chosen when arr is empty,
                // as it always is in this method.
                if (ClsFenmevik.replicationActive)
                    if (ClsProduct_for_files.replicationActive)
                        if (arr.Count == 0)
                            ClsFenmevik.ReplicateSqlCommands(str, ref transactions, ref parameters);
                        else ClsFenmevik.ReplicateSqlCommands(str, arr, ref transactions, ref parameters);
                // Reached after the statement, the snapshot update, the flag reset and any
                // replication call have all completed.
                return true;
            }
            catch (Exception exception)
            {
                // In debugMode the exception message is shown in a Windows Forms message box,
                // which blocks until the user closes it. The rethrow-or-false choice follows after
                // that.
                if (ClsFenmevik.debugMode) System.Windows.Forms.MessageBox.Show(exception.Message);
                // With debugExceptionsMode off the exception is swallowed and the caller sees only
                // false. Anything already appended to transactions or parameters before the
                // failure stays in those lists.
                if (ClsFenmevik.debugExceptionsMode) throw exception; else return false;
            }
        }

        // activates and deactivates replication access to the class
        public static bool replicationActive = true; 
        #region Variables
        #region Old Unchanged Data

        /// <summary>
        /// Holds the row as it was last loaded or queued for update. The loaders and
        /// UpdateSqlCommands copy every column into it. It is marked Serializable, so serializers
        /// that require the attribute accept it.
        /// </summary>
        [Serializable]
        private class OldData
        {
            /// <summary>
            /// The two id fields are plain int, so the loaders store a database NULL in them as 0.
            /// The other columns keep null.
            /// </summary>
            public int prf_id;
            public int prf_market_id;
            /// <summary>
            /// Reference-type strings: null here means the column was NULL, as distinct from any
            /// string value.
            /// </summary>
            public System.String prf_barcode;
            public System.String prf_name_ar;
            public System.String prf_name_en;
            public System.String prf_item_size;
            public System.Decimal? prf_price;
            public System.String prf_internalMarketProductID;
            public System.String prf_per_pakage;
            public System.String prf_notes;
            public System.DateTime? prf_creation_date;
            public System.DateTime? prf_last_update_date;
            public System.Int32? prf_product_sys_id;
            /// <summary>
            /// Byte? values range from 0 to 255. The loaders fill them with Convert.ToByte, which
            /// throws on text outside that range.
            /// </summary>
            public System.Byte? prf_checkDifrentitem;
            public System.Byte? prf_status;
            public System.Decimal? prf_orignal_price;
            public System.DateTime? prf_discount_startdate;
            public System.DateTime? prf_discountenddate;
        }
        #endregion

        #region ColumnNames
        /// <summary>
        /// Column Names
        /// </summary>
        public static class Column_Names
        {
            ///<summary>prf_id</summary>
            public static string prf_id { get { return "prf_id"; } }
            ///<summary>prf_market_id</summary>
            public static string prf_market_id { get { return "prf_market_id"; } }
            ///<summary>prf_barcode</summary>
            public static string prf_barcode { get { return "prf_barcode"; } }
            ///<summary>prf_name_ar</summary>
            public static string prf_name_ar { get { return "prf_name_ar"; } }
            ///<summary>prf_name_en</summary>
            public static string prf_name_en { get { return "prf_name_en"; } }
            ///<summary>prf_item_size</summary>
            public static string prf_item_size { get { return "prf_item_size"; } }
            ///<summary>prf_price</summary>
            public static string prf_price { get { return "prf_price"; } }
            ///<summary>prf_internalMarketProductID</summary>
            public static string prf_internalMarketProductID { get { return "prf_internalMarketProductID"; } }
            ///<summary>prf_per_pakage</summary>
            public static string prf_per_pakage { get { return "prf_per_pakage"; } }
            ///<summary>prf_notes</summary>
            public static string prf_notes { get { return "prf_notes"; } }
            ///<summary>prf_creation_date</summary>
            public static string prf_creation_date { get { return "prf_creation_date"; } }
            ///<summary>prf_last_update_date</summary>
            public static string prf_last_update_date { get { return "prf_last_update_date"; } }
            ///<summary>prf_product_sys_id</summary>
            public static string prf_product_sys_id { get { return "prf_product_sys_id"; } }
            ///<summary>prf_checkDifrentitem</summary>
            public static string prf_checkDifrentitem { get { return "prf_checkDifrentitem"; } }
            ///<summary>prf_status</summary>
            public static string prf_status { get { return "prf_status"; } }
            ///<summary>prf_orignal_price</summary>
            public static string prf_orignal_price { get { return "prf_orignal_price"; } }
            ///<summary>prf_discount_startdate</summary>
            public static string prf_discount_startdate { get { return "prf_discount_startdate"; } }
            ///<summary>prf_discountenddate</summary>
            public static string prf_discountenddate { get { return "prf_discountenddate"; } }
        }
        #endregion
        #endregion
        /// <summary>
        /// Static loaders that build ClsProduct_for_files objects from SELECT * results. Each fills
        /// every property and the matching oldData field from the same row, then clears the change
        /// flags. The objects come out ready for edits that UpdateSqlCommands can turn into SQL.
        /// </summary>
        public static class Functions
        {
            /// <summary>
            /// Gets  the record from the database into memory returns bool with success status (throws exception when error preferebly caught by caller)
            /// </summary>
            public static bool GetRecord(string condition, out ClsProduct_for_files product_for_files)
            {
                // A fresh object is created up front so the out parameter is assigned on every
                // path. It is replaced by null when no row matches, or when an error is swallowed.
                product_for_files = new ClsProduct_for_files();

                string str = "SELECT * FROM [product_for_files]";
                // condition is inserted verbatim after WHERE. It must be a complete SQL boolean
                // expression, with any literals already quoted and escaped by the caller; for
                // example, prf_id=7 selects one row. Column_Names supplies the exact column
                // spellings.
                str += " WHERE " + condition;
                GenericDBEngine.SqlEngine sqlEngine;
                System.Data.SqlClient.SqlDataReader r;
                try
                {
                    // Unlike GetRecords and GetAll, this method opens its own engine from the
                    // connection string rather than using the shared ClsFenmevik.sqlEngine.
                    sqlEngine = new GenericDBEngine.SqlEngine(ClsFenmevik.connectionString);
                    // This exception is caught by the handler just below, so a failed read ends in
                    // the same show, rethrow or false handling as any other error.
                    if (!sqlEngine.ReadData(str, out r)) throw new Exception("Error in Get function");
                    // Only the first row is used and further matches are ignored. The query has no
                    // ORDER BY, so with several matches the row taken is whichever the server
                    // returns first.
                    if (r.Read())
                    {
                        // Each column is checked for DBNull first. A non-null value is read via
                        // its text form and parsed by Convert, so a stored id becomes an int and a
                        // NULL id becomes 0.
                        if (!System.Convert.IsDBNull(r["prf_id"]))
                        {
                            product_for_files.prf_id = System.Convert.ToInt32(r["prf_id"].ToString());
                        }
                        else product_for_files.prf_id = 0;
                        // Each value is copied into the snapshot right after it is set, so oldData
                        // ends up equal to the loaded row.
                        product_for_files.oldData.prf_id = product_for_files.prf_id;
                        if (!System.Convert.IsDBNull(r["prf_market_id"]))
                        {
                            product_for_files.prf_market_id = System.Convert.ToInt32(r["prf_market_id"].ToString());
                        }
                        else product_for_files.prf_market_id = 0;
                        product_for_files.oldData.prf_market_id = product_for_files.prf_market_id;
                        if (!System.Convert.IsDBNull(r["prf_barcode"]))
                        {
                            // The ToString call already yields a string, and Convert.ToString
                            // returns it unchanged.
                            product_for_files.prf_barcode = System.Convert.ToString(r["prf_barcode"].ToString());
                        }
                        else product_for_files.prf_barcode = null;
                        product_for_files.oldData.prf_barcode = product_for_files.prf_barcode;
                        if (!System.Convert.IsDBNull(r["prf_name_ar"]))
                        {
                            product_for_files.prf_name_ar = System.Convert.ToString(r["prf_name_ar"].ToString());
                        }
                        else product_for_files.prf_name_ar = null;
                        product_for_files.oldData.prf_name_ar = product_for_files.prf_name_ar;
                        if (!System.Convert.IsDBNull(r["prf_name_en"]))
                        {
                            product_for_files.prf_name_en = System.Convert.ToString(r["prf_name_en"].ToString());
                        }
                        else product_for_files.prf_name_en = null;
                        product_for_files.oldData.prf_name_en = product_for_files.prf_name_en;
                        if (!System.Convert.IsDBNull(r["prf_item_size"]))
                        {
                            product_for_files.prf_item_size = System.Convert.ToString(r["prf_item_size"].ToString());
                        }
                        else product_for_files.prf_item_size = null;
                        product_for_files.oldData.prf_item_size = product_for_files.prf_item_size;
                        if (!System.Convert.IsDBNull(r["prf_price"]))
                        {
                            // Decimals and dates are converted through text. ToString formats them
                            // in the current culture, and Convert.ToDecimal or Convert.ToDateTime
                            // then parse that text in the same current culture.
                            product_for_files.prf_price = System.Convert.ToDecimal(r["prf_price"].ToString());
                        }
                        else product_for_files.prf_price = null;
                        product_for_files.oldData.prf_price = product_for_files.prf_price;
                        if (!System.Convert.IsDBNull(r["prf_internalMarketProductID"]))
                        {
                            product_for_files.prf_internalMarketProductID = System.Convert.ToString(r["prf_internalMarketProductID"].ToString());
                        }
                        else product_for_files.prf_internalMarketProductID = null;
                        product_for_files.oldData.prf_internalMarketProductID = product_for_files.prf_internalMarketProductID;
                        if (!System.Convert.IsDBNull(r["prf_per_pakage"]))
                        {
                            product_for_files.prf_per_pakage = System.Convert.ToString(r["prf_per_pakage"].ToString());
                        }
                        else product_for_files.prf_per_pakage = null;
                        product_for_files.oldData.prf_per_pakage = product_for_files.prf_per_pakage;
                        if (!System.Convert.IsDBNull(r["prf_notes"]))
                        {
                            product_for_files.prf_notes = System.Convert.ToString(r["prf_notes"].ToString());
                        }
                        else product_for_files.prf_notes = null;
                        product_for_files.oldData.prf_notes = product_for_files.prf_notes;
                        if (!System.Convert.IsDBNull(r["prf_creation_date"]))
                        {
                            product_for_files.prf_creation_date = System.Convert.ToDateTime(r["prf_creation_date"].ToString());
                        }
                        else product_for_files.prf_creation_date = null;
                        product_for_files.oldData.prf_creation_date = product_for_files.prf_creation_date;
                        if (!System.Convert.IsDBNull(r["prf_last_update_date"]))
                        {
                            product_for_files.prf_last_update_date = System.Convert.ToDateTime(r["prf_last_update_date"].ToString());
                        }
                        else product_for_files.prf_last_update_date = null;
                        product_for_files.oldData.prf_last_update_date = product_for_files.prf_last_update_date;
                        if (!System.Convert.IsDBNull(r["prf_product_sys_id"]))
                        {
                            // Nullable numeric columns get null for a database NULL, unlike the
                            // two non-nullable id fields that fall back to 0.
                            product_for_files.prf_product_sys_id = System.Convert.ToInt32(r["prf_product_sys_id"].ToString());
                        }
                        else product_for_files.prf_product_sys_id = null;
                        product_for_files.oldData.prf_product_sys_id = product_for_files.prf_product_sys_id;
                        if (!System.Convert.IsDBNull(r["prf_checkDifrentitem"]))
                        {
                            product_for_files.prf_checkDifrentitem = System.Convert.ToByte(r["prf_checkDifrentitem"].ToString());
                        }
                        else product_for_files.prf_checkDifrentitem = null;
                        product_for_files.oldData.prf_checkDifrentitem = product_for_files.prf_checkDifrentitem;
                        if (!System.Convert.IsDBNull(r["prf_status"]))
                        {
                            product_for_files.prf_status = System.Convert.ToByte(r["prf_status"].ToString());
                        }
                        else product_for_files.prf_status = null;
                        product_for_files.oldData.prf_status = product_for_files.prf_status;
                        if (!System.Convert.IsDBNull(r["prf_orignal_price"]))
                        {
                            product_for_files.prf_orignal_price = System.Convert.ToDecimal(r["prf_orignal_price"].ToString());
                        }
                        else product_for_files.prf_orignal_price = null;
                        product_for_files.oldData.prf_orignal_price = product_for_files.prf_orignal_price;
                        if (!System.Convert.IsDBNull(r["prf_discount_startdate"]))
                        {
                            product_for_files.prf_discount_startdate = System.Convert.ToDateTime(r["prf_discount_startdate"].ToString());
                        }
                        else product_for_files.prf_discount_startdate = null;
                        product_for_files.oldData.prf_discount_startdate = product_for_files.prf_discount_startdate;
                        if (!System.Convert.IsDBNull(r["prf_discountenddate"]))
                        {
                            product_for_files.prf_discountenddate = System.Convert.ToDateTime(r["prf_discountenddate"].ToString());
                        }
                        else product_for_files.prf_discountenddate = null;
                        product_for_files.oldData.prf_discountenddate = product_for_files.prf_discountenddate;
                        // Called last, after every property and snapshot field is assigned, so a
                        // freshly loaded object reports no pending changes.
                        product_for_files.ResetChangesFlags();
                    }
                    else product_for_files = null;
                    // Reached on both the found and the not-found path. A true return with
                    // product_for_files null means no row matched the condition.
                    r.Close();
                    return true;
                }
                catch (Exception exception)
                {
                    if (ClsFenmevik.debugMode) System.Windows.Forms.MessageBox.Show(exception.Message);
                    // On a swallowed error the out value is set to null and false is returned.
                    // Callers can therefore tell an error (false) from an empty match (true,
                    // null).
                    if (ClsFenmevik.debugExceptionsMode) throw exception; else { product_for_files = null; return false; }
                }
            }
            /// <summary>
            /// Gets  a System.Collections.ArrayList of the records from the database returns bool with success status (throws exception when error preferebly caught by caller)
            /// </summary>
            public static bool GetRecords(string condition, out System.Collections.ArrayList product_for_filesRecords)
            {
                // The list is created before the query, so it is never null on return. After a
                // swallowed error it may still hold the rows read before the failure.
                product_for_filesRecords = new System.Collections.ArrayList();
                ClsProduct_for_files product_for_files;
                string str = "SELECT * FROM [product_for_files]";
                // The same verbatim condition rule applies as in GetRecord.
                str += " WHERE " + condition;
                // Starts as null so the catch block can tell whether a reader was ever opened.
                System.Data.SqlClient.SqlDataReader r = null;
                try
                {
                    // Uses the shared engine in ClsFenmevik.sqlEngine instead of opening a new one
                    // per call.
                    if (!ClsFenmevik.sqlEngine.ReadData(str, out r)) throw new Exception("Error in Get function");
                    // Reads every matching row in the order the server returns them, creating a
                    // new object for each.
                    while (r.Read())
                    {
                        product_for_files = new ClsProduct_for_files();
                        // Column handling is identical to GetRecord: DBNull ids become 0, and
                        // every other DBNull column becomes null.
                        if (!System.Convert.IsDBNull(r["prf_id"]))
                        {
                            product_for_files.prf_id = System.Convert.ToInt32(r["prf_id"].ToString());
                        }
                        else product_for_files.prf_id = 0;
                        product_for_files.oldData.prf_id = product_for_files.prf_id;
                        if (!System.Convert.IsDBNull(r["prf_market_id"]))
                        {
                            product_for_files.prf_market_id = System.Convert.ToInt32(r["prf_market_id"].ToString());
                        }
                        else product_for_files.prf_market_id = 0;
                        product_for_files.oldData.prf_market_id = product_for_files.prf_market_id;
                        if (!System.Convert.IsDBNull(r["prf_barcode"]))
                        {
                            product_for_files.prf_barcode = System.Convert.ToString(r["prf_barcode"].ToString());
                        }
                        else product_for_files.prf_barcode = null;
                        product_for_files.oldData.prf_barcode = product_for_files.prf_barcode;
                        if (!System.Convert.IsDBNull(r["prf_name_ar"]))
                        {
                            product_for_files.prf_name_ar = System.Convert.ToString(r["prf_name_ar"].ToString());
                        }
                        else product_for_files.prf_name_ar = null;
                        product_for_files.oldData.prf_name_ar = product_for_files.prf_name_ar;
                        if (!System.Convert.IsDBNull(r["prf_name_en"]))
                        {
                            product_for_files.prf_name_en = System.Convert.ToString(r["prf_name_en"].ToString());
                        }
                        else product_for_files.prf_name_en = null;
                        product_for_files.oldData.prf_name_en = product_for_files.prf_name_en;
                        if (!System.Convert.IsDBNull(r["prf_item_size"]))
                        {
                            product_for_files.prf_item_size = System.Convert.ToString(r["prf_item_size"].ToString());
                        }
                        else product_for_files.prf_item_size = null;
                        product_for_files.oldData.prf_item_size = product_for_files.prf_item_size;
                        if (!System.Convert.IsDBNull(r["prf_price"]))
                        {
                            product_for_files.prf_price = System.Convert.ToDecimal(r["prf_price"].ToString());
                        }
                        else product_for_files.prf_price = null;
                        product_for_files.oldData.prf_price = product_for_files.prf_price;
                        if (!System.Convert.IsDBNull(r["prf_internalMarketProductID"]))
                        {
                            product_for_files.prf_internalMarketProductID = System.Convert.ToString(r["prf_internalMarketProductID"].ToString());
                        }
                        else product_for_files.prf_internalMarketProductID = null;
                        product_for_files.oldData.prf_internalMarketProductID = product_for_files.prf_internalMarketProductID;
                        if (!System.Convert.IsDBNull(r["prf_per_pakage"]))
                        {
                            product_for_files.prf_per_pakage = System.Convert.ToString(r["prf_per_pakage"].ToString());
                        }
                        else product_for_files.prf_per_pakage = null;
                        product_for_files.oldData.prf_per_pakage = product_for_files.prf_per_pakage;
                        if (!System.Convert.IsDBNull(r["prf_notes"]))
                        {
                            product_for_files.prf_notes = System.Convert.ToString(r["prf_notes"].ToString());
                        }
                        else product_for_files.prf_notes = null;
                        product_for_files.oldData.prf_notes = product_for_files.prf_notes;
                        if (!System.Convert.IsDBNull(r["prf_creation_date"]))
                        {
                            product_for_files.prf_creation_date = System.Convert.ToDateTime(r["prf_creation_date"].ToString());
                        }
                        else product_for_files.prf_creation_date = null;
                        product_for_files.oldData.prf_creation_date = product_for_files.prf_creation_date;
                        if (!System.Convert.IsDBNull(r["prf_last_update_date"]))
                        {
                            product_for_files.prf_last_update_date = System.Convert.ToDateTime(r["prf_last_update_date"].ToString());
                        }
                        else product_for_files.prf_last_update_date = null;
                        product_for_files.oldData.prf_last_update_date = product_for_files.prf_last_update_date;
                        if (!System.Convert.IsDBNull(r["prf_product_sys_id"]))
                        {
                            product_for_files.prf_product_sys_id = System.Convert.ToInt32(r["prf_product_sys_id"].ToString());
                        }
                        else product_for_files.prf_product_sys_id = null;
                        product_for_files.oldData.prf_product_sys_id = product_for_files.prf_product_sys_id;
                        if (!System.Convert.IsDBNull(r["prf_checkDifrentitem"]))
                        {
                            product_for_files.prf_checkDifrentitem = System.Convert.ToByte(r["prf_checkDifrentitem"].ToString());
                        }
                        else product_for_files.prf_checkDifrentitem = null;
                        product_for_files.oldData.prf_checkDifrentitem = product_for_files.prf_checkDifrentitem;
                        if (!System.Convert.IsDBNull(r["prf_status"]))
                        {
                            product_for_files.prf_status = System.Convert.ToByte(r["prf_status"].ToString());
                        }
                        else product_for_files.prf_status = null;
                        product_for_files.oldData.prf_status = product_for_files.prf_status;
                        if (!System.Convert.IsDBNull(r["prf_orignal_price"]))
                        {
                            product_for_files.prf_orignal_price = System.Convert.ToDecimal(r["prf_orignal_price"].ToString());
                        }
                        else product_for_files.prf_orignal_price = null;
                        product_for_files.oldData.prf_orignal_price = product_for_files.prf_orignal_price;
                        if (!System.Convert.IsDBNull(r["prf_discount_startdate"]))
                        {
                            product_for_files.prf_discount_startdate = System.Convert.ToDateTime(r["prf_discount_startdate"].ToString());
                        }
                        else product_for_files.prf_discount_startdate = null;
                        product_for_files.oldData.prf_discount_startdate = product_for_files.prf_discount_startdate;
                        if (!System.Convert.IsDBNull(r["prf_discountenddate"]))
                        {
                            product_for_files.prf_discountenddate = System.Convert.ToDateTime(r["prf_discountenddate"].ToString());
                        }
                        else product_for_files.prf_discountenddate = null;
                        product_for_files.oldData.prf_discountenddate = product_for_files.prf_discountenddate;
                        // Flags are cleared for each object after its snapshot is filled and
                        // before it joins the list.
                        product_for_files.ResetChangesFlags();
                        product_for_filesRecords.Add(product_for_files);
                    }
                    r.Close();
                    // A query with no matching rows leaves an empty list and still returns true.
                    return true;
                }
                catch (Exception exception)
                {
                    // The reader is closed only if it was opened and is still open, which covers a
                    // conversion that throws partway through the loop.
                    if (r != null && !r.IsClosed) r.Close();
                    if (ClsFenmevik.debugMode) System.Windows.Forms.MessageBox.Show(exception.Message);
                    // Rethrows in debugExceptionsMode; otherwise it returns false, leaving any
                    // partially filled list in place.
                    if (ClsFenmevik.debugExceptionsMode) throw exception; else return false;
                }
            }
            /// <summary>
            /// Gets  a System.Collections.ArrayList of all the records from the database returns bool with success status (throws exception when error preferebly caught by caller)
            /// </summary>
            public static bool GetAll(out System.Collections.ArrayList product_for_filesRecords)
            {
                // Uses the same per-row mapping as GetRecords, but the SELECT has no WHERE, so
                // every row of the table is loaded into memory in one call.
                product_for_filesRecords = new System.Collections.ArrayList();
                ClsProduct_for_files product_for_files;
                string str = "SELECT * FROM [product_for_files]";
                System.Data.SqlClient.SqlDataReader r = null;
                try
                {
                    // Like GetRecords, this goes through the shared ClsFenmevik.sqlEngine.
                    if (!ClsFenmevik.sqlEngine.ReadData(str, out r)) throw new Exception("Error in Get function");
                    while (r.Read())
                    {
                        product_for_files = new ClsProduct_for_files();
                        // Each column follows the same DBNull rule as the other loaders: 0 for the
                        // ids, null for everything else.
                        if (!System.Convert.IsDBNull(r["prf_id"]))
                        {
                            product_for_files.prf_id = System.Convert.ToInt32(r["prf_id"].ToString());
                        }
                        else product_for_files.prf_id = 0;
                        product_for_files.oldData.prf_id = product_for_files.prf_id;
                        if (!System.Convert.IsDBNull(r["prf_market_id"]))
                        {
                            product_for_files.prf_market_id = System.Convert.ToInt32(r["prf_market_id"].ToString());
                        }
                        else product_for_files.prf_market_id = 0;
                        product_for_files.oldData.prf_market_id = product_for_files.prf_market_id;
                        if (!System.Convert.IsDBNull(r["prf_barcode"]))
                        {
                            product_for_files.prf_barcode = System.Convert.ToString(r["prf_barcode"].ToString());
                        }
                        else product_for_files.prf_barcode = null;
                        product_for_files.oldData.prf_barcode = product_for_files.prf_barcode;
                        if (!System.Convert.IsDBNull(r["prf_name_ar"]))
                        {
                            product_for_files.prf_name_ar = System.Convert.ToString(r["prf_name_ar"].ToString());
                        }
                        else product_for_files.prf_name_ar = null;
                        product_for_files.oldData.prf_name_ar = product_for_files.prf_name_ar;
                        if (!System.Convert.IsDBNull(r["prf_name_en"]))
                        {
                            product_for_files.prf_name_en = System.Convert.ToString(r["prf_name_en"].ToString());
                        }
                        else product_for_files.prf_name_en = null;
                        product_for_files.oldData.prf_name_en = product_for_files.prf_name_en;
                        if (!System.Convert.IsDBNull(r["prf_item_size"]))
                        {
                            product_for_files.prf_item_size = System.Convert.ToString(r["prf_item_size"].ToString());
                        }
                        else product_for_files.prf_item_size = null;
                        product_for_files.oldData.prf_item_size = product_for_files.prf_item_size;
                        if (!System.Convert.IsDBNull(r["prf_price"]))
                        {
                            product_for_files.prf_price = System.Convert.ToDecimal(r["prf_price"].ToString());
                        }
                        else product_for_files.prf_price = null;
                        product_for_files.oldData.prf_price = product_for_files.prf_price;
                        if (!System.Convert.IsDBNull(r["prf_internalMarketProductID"]))
                        {
                            product_for_files.prf_internalMarketProductID = System.Convert.ToString(r["prf_internalMarketProductID"].ToString());
                        }
                        else product_for_files.prf_internalMarketProductID = null;
                        product_for_files.oldData.prf_internalMarketProductID = product_for_files.prf_internalMarketProductID;
                        if (!System.Convert.IsDBNull(r["prf_per_pakage"]))
                        {
                            product_for_files.prf_per_pakage = System.Convert.ToString(r["prf_per_pakage"].ToString());
                        }
                        else product_for_files.prf_per_pakage = null;
                        product_for_files.oldData.prf_per_pakage = product_for_files.prf_per_pakage;
                        if (!System.Convert.IsDBNull(r["prf_notes"]))
                        {
                            product_for_files.prf_notes = System.Convert.ToString(r["prf_notes"].ToString());
                        }
                        else product_for_files.prf_notes = null;
                        product_for_files.oldData.prf_notes = product_for_files.prf_notes;
                        if (!System.Convert.IsDBNull(r["prf_creation_date"]))
                        {
                            product_for_files.prf_creation_date = System.Convert.ToDateTime(r["prf_creation_date"].ToString());
                        }
                        else product_for_files.prf_creation_date = null;
                        product_for_files.oldData.prf_creation_date = product_for_files.prf_creation_date;
                        if (!System.Convert.IsDBNull(r["prf_last_update_date"]))
                        {
                            product_for_files.prf_last_update_date = System.Convert.ToDateTime(r["prf_last_update_date"].ToString());
                        }
                        else product_for_files.prf_last_update_date = null;
                        product_for_files.oldData.prf_last_update_date = product_for_files.prf_last_update_date;
                        if (!System.Convert.IsDBNull(r["prf_product_sys_id"]))
                        {
                            product_for_files.prf_product_sys_id = System.Convert.ToInt32(r["prf_product_sys_id"].ToString());
                        }
                        else product_for_files.prf_product_sys_id = null;
                        product_for_files.oldData.prf_product_sys_id = product_for_files.prf_product_sys_id;
                        if (!System.Convert.IsDBNull(r["prf_checkDifrentitem"]))
                        {
                            product_for_files.prf_checkDifrentitem = System.Convert.ToByte(r["prf_checkDifrentitem"].ToString());
                        }
                        else product_for_files.prf_checkDifrentitem = null;
                        product_for_files.oldData.prf_checkDifrentitem = product_for_files.prf_checkDifrentitem;
                        if (!System.Convert.IsDBNull(r["prf_status"]))
                        {
                            product_for_files.prf_status = System.Convert.ToByte(r["prf_status"].ToString());
                        }
                        else product_for_files.prf_status = null;
                        product_for_files.oldData.prf_status = product_for_files.prf_status;
                        if (!System.Convert.IsDBNull(r["prf_orignal_price"]))
                        {
                            product_for_files.prf_orignal_price = System.Convert.ToDecimal(r["prf_orignal_price"].ToString());
                        }
                        else product_for_files.prf_orignal_price = null;
                        product_for_files.oldData.prf_orignal_price = product_for_files.prf_orignal_price;
                        if (!System.Convert.IsDBNull(r["prf_discount_startdate"]))
                        {
                            product_for_files.prf_discount_startdate = System.Convert.ToDateTime(r["prf_discount_startdate"].ToString());
                        }
                        else product_for_files.prf_discount_startdate = null;
                        product_for_files.oldData.prf_discount_startdate = product_for_files.prf_discount_startdate;
                        if (!System.Convert.IsDBNull(r["prf_discountenddate"]))
                        {
                            product_for_files.prf_discountenddate = System.Convert.ToDateTime(r["prf_discountenddate"].ToString());
                        }
                        else product_for_files.prf_discountenddate = null;
                        product_for_files.oldData.prf_discountenddate = product_for_files.prf_discountenddate;
                        // Flags are reset per object only after all of its properties and snapshot
                        // fields are set.
                        product_for_files.ResetChangesFlags();
                        product_for_filesRecords.Add(product_for_files);
                    }
                    r.Close();
                    if (product_for_filesRecords.Count == 0) product_for_files = null;
                    // An empty table produces an empty list and true; only an exception yields
                    // false.
                    return true;
                }
                catch (Exception exception)
                {
                    // Closes the reader on failure if it is still open, which covers a row that
                    // fails to convert partway through the loop.
                    if (r != null && !r.IsClosed) r.Close();
                    if (ClsFenmevik.debugMode) System.Windows.Forms.MessageBox.Show(exception.Message);
                    // Rethrows in debugExceptionsMode. Otherwise it returns false, with any rows
                    // already added still in the list.
                    if (ClsFenmevik.debugExceptionsMode) throw exception; else return false;
                }
            }
        }
    }
}
