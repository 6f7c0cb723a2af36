/*
 * Loads rows of the producteline_keywords and ProductlineLogs tables into objects that track their
 * own edits. Each read method builds a SELECT over one table, optionally adding caller-supplied
 * WHERE text. It runs the query through a GenericDBEngine.SqlEngine and copies every column into a
 * new object, turning database NULLs into 0, default(DateTime) or null. Each loaded field is
 * mirrored into oldData, and ResetChangesFlags runs last, so a freshly loaded object reports no
 * pending changes. Single-row lookups, including the ordered GetNext, GetPrevious, GetFirst and
 * GetLast helpers, keep only the first row the query returns. Failures come back as false, with a
 * message box or a rethrow only when debugMode or debugExceptionsMode is set.
 */
using System;
using System.Collections;
using System.Data.SqlClient;
using System.Windows.Forms;

/// <summary>
/// this class is Static type (Shared) all items here are global
/// </summary>
public static partial class ClsFenmevik
{
    #region Classes
    public partial class ClsProducteline_keywords
    {
        #region Functions
        /// <summary>
        /// Static query helpers for producteline_keywords rows. They are reached without an
        /// instance and use the connectionString, sqlEngine and debug switches visible from this
        /// nested scope.
        /// </summary>
        public static class Functions
        {
            #region GetRecord
            /// <summary>
            /// Returns true with the first matching row, true with null when nothing matched, or
            /// false with null when the query or a conversion failed. Callers must check both the
            /// return value and the out value.
            /// </summary>
            public static bool GetRecord(string condition, out ClsProducteline_keywords producteline_keywords)
            {
                // The out value is assigned before the try block, so every exit path leaves it
                // defined, as C# requires for out parameters.
                producteline_keywords = new ClsProducteline_keywords();
                // The condition is pasted in as raw SQL text after WHERE. For example,
                // "plkw_sug_plid=7" produces SELECT * FROM [producteline_keywords] WHERE
                // plkw_sug_plid=7. The caller must pass a complete, valid predicate, with any
                // literal values already quoted.
                string str = "SELECT * FROM [producteline_keywords]";
                str = str + " WHERE " + condition;
                try
                {
                    // A fresh engine is built from connectionString for this single call, unlike
                    // GetRecords and GetAll, which reuse the sqlEngine member.
                    GenericDBEngine.SqlEngine sqlEngine = new GenericDBEngine.SqlEngine(connectionString);
                    // A false result from ReadData is turned into an exception, so query errors
                    // and conversion errors both end in the same catch block.
                    if (!sqlEngine.ReadData(str, out SqlDataReader dr)) throw new Exception("Error in Get function");
                    // Only the first row is read. Any further rows the condition matches are
                    // ignored, so an unordered condition that matches several rows gives no fixed
                    // choice.
                    if (dr.Read())
                    {
                        // A NULL plid becomes 0, so a loaded 0 cannot be told apart from a missing
                        // value.
                        if (!Convert.IsDBNull(dr["plkw_sug_plid"]))
                            producteline_keywords.plkw_sug_plid = Convert.ToInt64(dr["plkw_sug_plid"].ToString());
                        else
                            producteline_keywords.plkw_sug_plid = 0;
                        // Copying each field into oldData right after setting it makes the stored
                        // snapshot equal the loaded row.
                        producteline_keywords.oldData.plkw_sug_plid = producteline_keywords.plkw_sug_plid;
                        if (!Convert.IsDBNull(dr["plkw_sug_word_ar"]))
                            producteline_keywords.plkw_sug_word_ar = Convert.ToString(dr["plkw_sug_word_ar"].ToString());
                        else
                            producteline_keywords.plkw_sug_word_ar = null;
                        producteline_keywords.oldData.plkw_sug_word_ar = producteline_keywords.plkw_sug_word_ar;
                        if (!Convert.IsDBNull(dr["plkw_sug_word_en"]))
                            producteline_keywords.plkw_sug_word_en = Convert.ToString(dr["plkw_sug_word_en"].ToString());
                        else
                            producteline_keywords.plkw_sug_word_en = null;
                        producteline_keywords.oldData.plkw_sug_word_en = producteline_keywords.plkw_sug_word_en;
                        // The status goes through its string form into a byte. A stored value
                        // outside 0 to 255 makes Convert.ToByte throw OverflowException, which
                        // lands in the catch block and returns false.
                        if (!Convert.IsDBNull(dr["plkw_sug_status"]))
                            producteline_keywords.plkw_sug_status = Convert.ToByte(dr["plkw_sug_status"].ToString());
                        else
                            producteline_keywords.plkw_sug_status = null;
                        producteline_keywords.oldData.plkw_sug_status = producteline_keywords.plkw_sug_status;
                        // This must come after all the setters above, because those setters may
                        // raise change flags. Resetting last leaves the loaded object with no
                        // pending changes.
                        producteline_keywords.ResetChangesFlags();
                    }
                    else
                        producteline_keywords = null;
                    // The reader is closed only on the success path. An exception thrown between
                    // ReadData and here skips this line.
                    dr.Close();
                    return true;
                }
                catch (Exception ex)
                {
                    // When debugExceptionsMode is set, the exception propagates and nothing below
                    // runs. Otherwise control falls through to the false return.
                    if (debugMode)
                        MessageBox.Show(ex.Message);
                    if (debugExceptionsMode)
                        throw ex;
                }
                // Reached only after a caught failure, so a false return always comes with a null
                // record.
                producteline_keywords = null;
                return false;
            }
            #endregion GetRecord
            #region GetRecords
            /// <summary>
            /// Collects every row matching the raw SQL condition, in the order the database returns
            /// them. Each row becomes its own ClsProducteline_keywords object.
            /// </summary>
            public static bool GetRecords(string condition, out ArrayList producteline_keywordsRecords)
            {
                // The list is created up front, so "no rows matched" gives true with an empty
                // list, not null.
                producteline_keywordsRecords = new ArrayList();
                ClsProducteline_keywords producteline_keywords;
                string str = "SELECT * FROM [producteline_keywords]";
                str = str + " WHERE " + condition;
                try
                {

                    // This uses the sqlEngine member instead of building an engine from
                    // connectionString, as GetRecord does.
                    if (!sqlEngine.ReadData(str, out SqlDataReader dr)) throw new Exception("Error in Get function");
                    while (dr.Read())
                    {
                        // A new object per row keeps list entries independent. Reusing one object
                        // would make every entry point to the last row.
                        producteline_keywords = new ClsProducteline_keywords();
                        if (!Convert.IsDBNull(dr["plkw_sug_plid"]))
                            producteline_keywords.plkw_sug_plid = Convert.ToInt64(dr["plkw_sug_plid"].ToString());
                        else
                            producteline_keywords.plkw_sug_plid = 0;
                        producteline_keywords.oldData.plkw_sug_plid = producteline_keywords.plkw_sug_plid;
                        if (!Convert.IsDBNull(dr["plkw_sug_word_ar"]))
                            producteline_keywords.plkw_sug_word_ar = Convert.ToString(dr["plkw_sug_word_ar"].ToString());
                        else
                            producteline_keywords.plkw_sug_word_ar = null;
                        producteline_keywords.oldData.plkw_sug_word_ar = producteline_keywords.plkw_sug_word_ar;
                        if (!Convert.IsDBNull(dr["plkw_sug_word_en"]))
                            producteline_keywords.plkw_sug_word_en = Convert.ToString(dr["plkw_sug_word_en"].ToString());
                        else
                            producteline_keywords.plkw_sug_word_en = null;
                        producteline_keywords.oldData.plkw_sug_word_en = producteline_keywords.plkw_sug_word_en;
                        if (!Convert.IsDBNull(dr["plkw_sug_status"]))
                            producteline_keywords.plkw_sug_status = Convert.ToByte(dr["plkw_sug_status"].ToString());
                        else
                            producteline_keywords.plkw_sug_status = null;
                        producteline_keywords.oldData.plkw_sug_status = producteline_keywords.plkw_sug_status;
                        producteline_keywords.ResetChangesFlags();
                        // Each entry is added only after its flags are reset, so every element
                        // starts with no pending changes.
                        producteline_keywordsRecords.Add(producteline_keywords);
                    }
                    dr.Close();
                    return true;
                }
                catch (Exception ex)
                {
                    if (debugMode)
                        MessageBox.Show(ex.Message);
                    if (debugExceptionsMode)
                        throw ex;
                }
                // On failure the out list is still the same list object. It keeps whatever rows
                // were added before the error, so callers should trust its contents only when true
                // is returned.
                return false;
            }
            #endregion GetRecords
            #region GetAll
            /// <summary>
            /// Same row mapping as GetRecords, but with no WHERE clause, so it loads the whole
            /// table into memory.
            /// </summary>
            public static bool GetAll(out ArrayList producteline_keywordsRecords)
            {
                producteline_keywordsRecords = new ArrayList();
                ClsProducteline_keywords producteline_keywords;
                string str = "SELECT * FROM [producteline_keywords]";
                try
                {
                    if (!sqlEngine.ReadData(str, out SqlDataReader dr)) throw new Exception("Error in Get function");
                    while (dr.Read())
                    {
                        producteline_keywords = new ClsProducteline_keywords();
                        if (!Convert.IsDBNull(dr["plkw_sug_plid"]))
                            producteline_keywords.plkw_sug_plid = Convert.ToInt64(dr["plkw_sug_plid"].ToString());
                        else
                            producteline_keywords.plkw_sug_plid = 0;
                        producteline_keywords.oldData.plkw_sug_plid = producteline_keywords.plkw_sug_plid;
                        if (!Convert.IsDBNull(dr["plkw_sug_word_ar"]))
                            producteline_keywords.plkw_sug_word_ar = Convert.ToString(dr["plkw_sug_word_ar"].ToString());
                        else
                            producteline_keywords.plkw_sug_word_ar = null;
                        producteline_keywords.oldData.plkw_sug_word_ar = producteline_keywords.plkw_sug_word_ar;
                        if (!Convert.IsDBNull(dr["plkw_sug_word_en"]))
                            producteline_keywords.plkw_sug_word_en = Convert.ToString(dr["plkw_sug_word_en"].ToString());
                        else
                            producteline_keywords.plkw_sug_word_en = null;
                        producteline_keywords.oldData.plkw_sug_word_en = producteline_keywords.plkw_sug_word_en;
                        if (!Convert.IsDBNull(dr["plkw_sug_status"]))
                            producteline_keywords.plkw_sug_status = Convert.ToByte(dr["plkw_sug_status"].ToString());
                        else
                            producteline_keywords.plkw_sug_status = null;
                        producteline_keywords.oldData.plkw_sug_status = producteline_keywords.plkw_sug_status;
                        producteline_keywords.ResetChangesFlags();
                        producteline_keywordsRecords.Add(producteline_keywords);
                    }
                    dr.Close();
                    if (producteline_keywordsRecords.Count == 0)
                        producteline_keywords = null;
                    return true;
                }
                catch (Exception ex)
                {
                    if (debugMode)
                        MessageBox.Show(ex.Message);
                    if (debugExceptionsMode)
                        throw ex;
                }
                return false;
            }
            #endregion GetAll
        }
        #endregion Functions
    }

    [Serializable]
    public partial class ClsProductlineLogs
    {
        #region Field Definition
        /// <summary>
        /// Backing fields for the public properties. The constructors and loaders fill them only
        /// through those properties, so each write also updates oldData and possibly a change flag.
        /// </summary>
        private long df_pllog_id;
        private long df_pllog_plid;
        private long df_pllog_emp_id;
        private DateTime df_pllog_logdate;
        private string df_pllog_desc;
        private byte? df_pllog_status;
        #endregion Field Definition

        #region Attributes
        /// <summary>
        /// Default query text for this table, readable and replaceable through BasicQueryString.
        /// The read methods below build their own SELECT strings rather than reading this field.
        /// </summary>
        private string basicQueryString = "SELECT * FROM [ProductlineLogs]";
        /// <summary>
        /// SQL statements that DependanciesExist runs one by one. Each element must be a string,
        /// because the foreach there casts every item to string and throws InvalidCastException
        /// otherwise.
        /// </summary>
        public ArrayList relationshipChecks = new ArrayList();
        /// <summary>
        /// One flag per column, raised by the matching property setter and cleared together by
        /// ResetChangesFlags.
        /// </summary>
        public bool pllog_id_changed = false;
        public bool pllog_plid_changed = false;
        public bool pllog_emp_id_changed = false;
        public bool pllog_logdate_changed = false;
        public bool pllog_desc_changed = false;
        public bool pllog_status_changed = false;

        /// <summary>
        /// Per-instance snapshot of the last value written through each property. The logdate, desc
        /// and status setters compare against it to skip writes that would not change anything.
        /// </summary>
        private OldData oldData = new OldData();

        /// <summary>
        /// Initializes a new instance of the <see cref="ClsProductlineLogs"/> class.
        /// </summary>
        public ClsProductlineLogs()
        {
        }

        /// <summary>
        /// Setting the key through the property, not the field, also raises pllog_id_changed and
        /// records the id in oldData.
        /// </summary>
        public ClsProductlineLogs(long pllog_id)
        {
            this.pllog_id = pllog_id;
        }
        #endregion Attributes

        /// <summary>
        /// Checks whether any of the relationship checks finds dependent data.
        /// </summary>
        /// <param name="dependancyExists">if set to <c>true</c> dependent data exists.</param>
        /// <returns></returns>
        public bool DependanciesExist(out bool dependancyExists)
        {
            // The out value starts true, so an early false return from DataExists leaves it
            // reporting a dependency.
            dependancyExists = true;
            try
            {
                // The checks run in list order and stop at the first one that finds data.
                foreach (string relationShip in relationshipChecks)
                {
                    // If the engine call itself fails, the method returns false at once and skips
                    // the remaining checks.
                    if (!sqlEngine.DataExists(relationShip, out dependancyExists)) return false;
                    if (dependancyExists)
                        return true;
                }
                // When every check runs and finds nothing, the method returns true with
                // dependancyExists left at the last check's false.
                return true;
            }
            catch (Exception ex)
            {
                if (debugMode)
                    MessageBox.Show(ex.Message);
                if (debugExceptionsMode)
                    throw ex;
            }
            return false;
        }

        /// <summary>
        /// Strings this instance.
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            // Returns the fixed table name rather than any field values, so every instance prints
            // the same text.
            return "ProductlineLogs";
        }

        /// <summary>
        /// Only replaces the stored query text. The GetRecord, GetRecords and navigation methods
        /// here do not read it.
        /// </summary>
        public string BasicQueryString { get => basicQueryString; set => basicQueryString = value; }
        /// <summary>
        /// The id, plid and emp_id setters write and flag unconditionally, so assigning the current
        /// value again still marks the column as changed.
        /// </summary>
        public long pllog_id
        {
            get { return df_pllog_id; }
            set { df_pllog_id = value; oldData.pllog_id = value; pllog_id_changed = true; }
        }
        public long pllog_plid
        {
            get { return df_pllog_plid; }
            set { df_pllog_plid = value; oldData.pllog_plid = value; pllog_plid_changed = true; }
        }
        public long pllog_emp_id
        {
            get { return df_pllog_emp_id; }
            set { df_pllog_emp_id = value; oldData.pllog_emp_id = value; pllog_emp_id_changed = true; }
        }
        /// <summary>
        /// Unlike the id setters, the remaining setters act only when the value differs from
        /// oldData. Assigning default(DateTime) to a fresh instance, whose snapshot is already
        /// default, changes nothing and raises no flag.
        /// </summary>
        public DateTime pllog_logdate
        {
            get { return df_pllog_logdate; }
            set { if (oldData.pllog_logdate != value) { df_pllog_logdate = value; oldData.pllog_logdate = value; pllog_logdate_changed = true; } }
        }
        /// <summary>
        /// String != compares contents, so assigning an equal but separate string leaves the flag
        /// unchanged. Going from null to "" does count as a change.
        /// </summary>
        public string pllog_desc
        {
            get { return df_pllog_desc; }
            set { if (oldData.pllog_desc != value) { df_pllog_desc = value; oldData.pllog_desc = value; pllog_desc_changed = true; } }
        }
        /// <summary>
        /// Nullable comparison treats null and 0 as different, so moving from null to 0 raises
        /// pllog_status_changed.
        /// </summary>
        public byte? pllog_status
        {
            get { return df_pllog_status; }
            set { if (oldData.pllog_status != value) { df_pllog_status = value; oldData.pllog_status = value; pllog_status_changed = true; } }
        }

        /// <summary>
        /// Resets all changes flag member variables to false.
        /// </summary>
        public void ResetChangesFlags()
        {
            pllog_id_changed = false;
            pllog_plid_changed = false;
            pllog_emp_id_changed = false;
            pllog_logdate_changed = false;
            pllog_desc_changed = false;
            pllog_status_changed = false;
        }

        /// <summary>
        /// Gets the record from the reader.
        /// </summary>
        /// <param name="dr">The record sql data reader.</param>
        /// <param name="ProductlineLogs">The record.</param>
        /// <returns></returns>
        public bool GetRecord(SqlDataReader dr, out ClsProductlineLogs ProductlineLogs)
        {
            // The out value is created before the try block so every path assigns it. It is then
            // replaced by null when there is no row or an error occurs.
            ProductlineLogs = new ClsProductlineLogs();
            try
            {
                // Read moves to the next unread row. After an ORDER BY query, the first call
                // therefore returns the first row in that order.
                if (dr.Read())
                {
                    if (!Convert.IsDBNull(dr["pllog_id"]))
                        ProductlineLogs.pllog_id = Convert.ToInt64(dr["pllog_id"].ToString());
                    else
                        ProductlineLogs.pllog_id = 0;
                    // This repeats the snapshot the setter already took. That keeps oldData equal
                    // to the loaded value even where a conditional setter skipped its write.
                    ProductlineLogs.oldData.pllog_id = ProductlineLogs.pllog_id;
                    if (!Convert.IsDBNull(dr["pllog_plid"]))
                        ProductlineLogs.pllog_plid = Convert.ToInt64(dr["pllog_plid"].ToString());
                    else
                        ProductlineLogs.pllog_plid = 0;
                    ProductlineLogs.oldData.pllog_plid = ProductlineLogs.pllog_plid;
                    if (!Convert.IsDBNull(dr["pllog_emp_id"]))
                        ProductlineLogs.pllog_emp_id = Convert.ToInt64(dr["pllog_emp_id"].ToString());
                    else
                        ProductlineLogs.pllog_emp_id = 0;
                    ProductlineLogs.oldData.pllog_emp_id = ProductlineLogs.pllog_emp_id;
                    // The date is parsed back from its ToString text, so the conversion relies on
                    // the current culture's date format matching on both sides.
                    if (!Convert.IsDBNull(dr["pllog_logdate"]))
                        ProductlineLogs.pllog_logdate = Convert.ToDateTime(dr["pllog_logdate"].ToString());
                    else
                        ProductlineLogs.pllog_logdate = default(DateTime);
                    ProductlineLogs.oldData.pllog_logdate = ProductlineLogs.pllog_logdate;
                    if (!Convert.IsDBNull(dr["pllog_desc"]))
                        ProductlineLogs.pllog_desc = Convert.ToString(dr["pllog_desc"].ToString());
                    else
                        ProductlineLogs.pllog_desc = null;
                    ProductlineLogs.oldData.pllog_desc = ProductlineLogs.pllog_desc;
                    if (!Convert.IsDBNull(dr["pllog_status"]))
                        ProductlineLogs.pllog_status = Convert.ToByte(dr["pllog_status"].ToString());
                    else
                        ProductlineLogs.pllog_status = null;
                    ProductlineLogs.oldData.pllog_status = ProductlineLogs.pllog_status;
                    ProductlineLogs.ResetChangesFlags();
                }
                else
                    ProductlineLogs = null;
                return true;
            }
            catch (Exception ex)
            {
                if (debugMode)
                    MessageBox.Show(ex.Message);
                if (debugExceptionsMode)
                    throw ex;
            }
            // Reached only after a caught exception, so a false return always comes with a null
            // record.
            ProductlineLogs = null;
            return false;
        }

        /// <summary>
        /// Gets the record based on a certain condition.
        /// </summary>
        /// <param name="condition">The sql condition.</param>
        /// <param name="ProductlineLogs">The ProductlineLogs record.</param>
        public bool GetRecord(string condition, out ClsProductlineLogs ProductlineLogs)
        {
            string currMethodQuery = "SELECT * FROM [ProductlineLogs]";
            currMethodQuery += " WHERE " + condition;
            ProductlineLogs = new ClsProductlineLogs();
            try
            {
                // A new engine from connectionString is built for each call, rather than reusing
                // the sqlEngine member.
                GenericDBEngine.SqlEngine sqlEngine = new GenericDBEngine.SqlEngine(connectionString);
                if (!sqlEngine.ReadData(currMethodQuery, out SqlDataReader dr)) throw new Exception("Error in Get function");
                // Only the first matching row is read. GetNext and GetPrevious rely on this,
                // together with their ORDER BY, to pick the neighbouring row.
                if (dr.Read())
                {
                    if (!Convert.IsDBNull(dr["pllog_id"]))
                        ProductlineLogs.pllog_id = Convert.ToInt64(dr["pllog_id"].ToString());
                    else
                        ProductlineLogs.pllog_id = 0;
                    ProductlineLogs.oldData.pllog_id = ProductlineLogs.pllog_id;
                    if (!Convert.IsDBNull(dr["pllog_plid"]))
                        ProductlineLogs.pllog_plid = Convert.ToInt64(dr["pllog_plid"].ToString());
                    else
                        ProductlineLogs.pllog_plid = 0;
                    ProductlineLogs.oldData.pllog_plid = ProductlineLogs.pllog_plid;
                    if (!Convert.IsDBNull(dr["pllog_emp_id"]))
                        ProductlineLogs.pllog_emp_id = Convert.ToInt64(dr["pllog_emp_id"].ToString());
                    else
                        ProductlineLogs.pllog_emp_id = 0;
                    ProductlineLogs.oldData.pllog_emp_id = ProductlineLogs.pllog_emp_id;
                    if (!Convert.IsDBNull(dr["pllog_logdate"]))
                        ProductlineLogs.pllog_logdate = Convert.ToDateTime(dr["pllog_logdate"].ToString());
                    else
                        ProductlineLogs.pllog_logdate = default(DateTime);
                    ProductlineLogs.oldData.pllog_logdate = ProductlineLogs.pllog_logdate;
                    if (!Convert.IsDBNull(dr["pllog_desc"]))
                        ProductlineLogs.pllog_desc = Convert.ToString(dr["pllog_desc"].ToString());
                    else
                        ProductlineLogs.pllog_desc = null;
                    ProductlineLogs.oldData.pllog_desc = ProductlineLogs.pllog_desc;
                    if (!Convert.IsDBNull(dr["pllog_status"]))
                        ProductlineLogs.pllog_status = Convert.ToByte(dr["pllog_status"].ToString());
                    else
                        ProductlineLogs.pllog_status = null;
                    ProductlineLogs.oldData.pllog_status = ProductlineLogs.pllog_status;
                    ProductlineLogs.ResetChangesFlags();
                }
                else
                    ProductlineLogs = null;
                dr.Close();
                return true;
            }
            catch (Exception ex)
            {
                if (debugMode)
                    MessageBox.Show(ex.Message);
                if (debugExceptionsMode)
                    throw ex;
            }
            ProductlineLogs = null;
            return false;
        }

        /// <summary>
        /// Gets the record for the instance of the class.
        /// </summary>
        public bool GetRecord()
        {
            // The clause is assembled in the general multi-key shape and then trimmed. For id 5, "
            // WHERE pllog_id='5' AND " loses its last 5 characters (" AND ") and becomes " WHERE
            // pllog_id='5'".
            string oneKey = " WHERE ";
            oneKey += "pllog_id='" + df_pllog_id.ToString() + "' AND ";
            oneKey = oneKey.Substring(0, oneKey.Length - 5);
            // The key is quoted as text, so SQL Server converts '5' to the column's numeric type
            // during comparison.
            string currMethodQuery = "SELECT * FROM [ProductlineLogs]" + oneKey;
            try
            {
                GenericDBEngine.SqlEngine sqlEngine = new GenericDBEngine.SqlEngine(connectionString);
                if (!sqlEngine.ReadData(currMethodQuery, out SqlDataReader dr)) throw new Exception("Error in Get function");
                if (dr.Read())
                {
                    if (!Convert.IsDBNull(dr["pllog_id"]))
                        pllog_id = Convert.ToInt64(dr["pllog_id"].ToString());
                    else
                        pllog_id = 0;
                    oldData.pllog_id = pllog_id;
                    if (!Convert.IsDBNull(dr["pllog_plid"]))
                        pllog_plid = Convert.ToInt64(dr["pllog_plid"].ToString());
                    else
                        pllog_plid = 0;
                    oldData.pllog_plid = pllog_plid;
                    if (!Convert.IsDBNull(dr["pllog_emp_id"]))
                        pllog_emp_id = Convert.ToInt64(dr["pllog_emp_id"].ToString());
                    else
                        pllog_emp_id = 0;
                    oldData.pllog_emp_id = pllog_emp_id;
                    if (!Convert.IsDBNull(dr["pllog_logdate"]))
                        pllog_logdate = Convert.ToDateTime(dr["pllog_logdate"].ToString());
                    else
                        pllog_logdate = default(DateTime);
                    oldData.pllog_logdate = pllog_logdate;
                    if (!Convert.IsDBNull(dr["pllog_desc"]))
                        pllog_desc = Convert.ToString(dr["pllog_desc"].ToString());
                    else
                        pllog_desc = null;
                    oldData.pllog_desc = pllog_desc;
                    if (!Convert.IsDBNull(dr["pllog_status"]))
                        pllog_status = Convert.ToByte(dr["pllog_status"].ToString());
                    else
                        pllog_status = null;
                    oldData.pllog_status = pllog_status;
                    // After this call, every change flag reads false, including pllog_id_changed,
                    // which the id setter always raises.
                    ResetChangesFlags();
                }
                else
                {
                    // The reader is closed before throwing, because the throw skips the Close call
                    // on the success path.
                    dr.Close();
                    // This exception is caught just below. Unless debugExceptionsMode rethrows it,
                    // a missing row ends as a false return with this instance unchanged.
                    throw new Exception("Record not found");
                }
                dr.Close();
                return true;
            }
            catch (Exception ex)
            {
                if (debugMode)
                    MessageBox.Show(ex.Message);
                if (debugExceptionsMode)
                    throw ex;
            }
            return false;
        }

        /// <summary>
        /// Gets the record item/s based on the primary keys values.
        /// </summary>
        /// <param name="ProductlineLogs">The ProductlineLogs item.</param>
        /// <returns></returns>
        public bool GetRecord(out ClsProductlineLogs ProductlineLogs)
        {
            string oneKey = " WHERE ";
            oneKey += "pllog_id='" + df_pllog_id.ToString() + "' AND ";
            oneKey = oneKey.Substring(0, oneKey.Length - 5);
            // Seeding the new object with the key sets its id flag, but the load below overwrites
            // the id and ResetChangesFlags clears the flag.
            ProductlineLogs = new ClsProductlineLogs(df_pllog_id);
            string currMethodQuery = "SELECT * FROM [ProductlineLogs]" + oneKey;
            try
            {
                GenericDBEngine.SqlEngine sqlEngine = new GenericDBEngine.SqlEngine(connectionString);
                if (!sqlEngine.ReadData(currMethodQuery, out SqlDataReader dr)) throw new Exception("Error in Get function");
                if (dr.Read())
                {
                    if (!Convert.IsDBNull(dr["pllog_id"]))
                        ProductlineLogs.pllog_id = Convert.ToInt64(dr["pllog_id"].ToString());
                    else
                        ProductlineLogs.pllog_id = 0;
                    ProductlineLogs.oldData.pllog_id = ProductlineLogs.pllog_id;
                    if (!Convert.IsDBNull(dr["pllog_plid"]))
                        ProductlineLogs.pllog_plid = Convert.ToInt64(dr["pllog_plid"].ToString());
                    else
                        ProductlineLogs.pllog_plid = 0;
                    ProductlineLogs.oldData.pllog_plid = ProductlineLogs.pllog_plid;
                    if (!Convert.IsDBNull(dr["pllog_emp_id"]))
                        ProductlineLogs.pllog_emp_id = Convert.ToInt64(dr["pllog_emp_id"].ToString());
                    else
                        ProductlineLogs.pllog_emp_id = 0;
                    ProductlineLogs.oldData.pllog_emp_id = ProductlineLogs.pllog_emp_id;
                    if (!Convert.IsDBNull(dr["pllog_logdate"]))
                        ProductlineLogs.pllog_logdate = Convert.ToDateTime(dr["pllog_logdate"].ToString());
                    else
                        ProductlineLogs.pllog_logdate = default(DateTime);
                    ProductlineLogs.oldData.pllog_logdate = ProductlineLogs.pllog_logdate;
                    if (!Convert.IsDBNull(dr["pllog_desc"]))
                        ProductlineLogs.pllog_desc = Convert.ToString(dr["pllog_desc"].ToString());
                    else
                        ProductlineLogs.pllog_desc = null;
                    ProductlineLogs.oldData.pllog_desc = ProductlineLogs.pllog_desc;
                    if (!Convert.IsDBNull(dr["pllog_status"]))
                        ProductlineLogs.pllog_status = Convert.ToByte(dr["pllog_status"].ToString());
                    else
                        ProductlineLogs.pllog_status = null;
                    ProductlineLogs.oldData.pllog_status = ProductlineLogs.pllog_status;
                    ProductlineLogs.ResetChangesFlags();
                }
                else
                    ProductlineLogs = null;
                dr.Close();
                return true;
            }
            catch (Exception ex)
            {
                if (debugMode)
                    MessageBox.Show(ex.Message);
                if (debugExceptionsMode)
                    throw ex;
            }
            ProductlineLogs = null;
            return false;
        }

        /// <summary>
        /// Gets the records.
        /// </summary>
        /// <param name="condition">The condition.</param>
        /// <param name="ProductlineLogsRecords">The ProductlineLogs records.</param>
        /// <returns></returns>
        public bool GetRecords(string condition, out ArrayList ProductlineLogsRecords)
        {
            ProductlineLogsRecords = new ArrayList();
            ClsProductlineLogs ProductlineLogs;
            string currMethodQuery = "SELECT * FROM [ProductlineLogs]";
            currMethodQuery += " WHERE " + condition;
            try
            {

                // The condition is appended unmodified, so text such as "pllog_plid=3 ORDER BY
                // pllog_logdate" can also set the row order.
                if (!sqlEngine.ReadData(currMethodQuery, out SqlDataReader dr)) throw new Exception("Error in Get function");
                while (dr.Read())
                {
                    ProductlineLogs = new ClsProductlineLogs();
                    if (!Convert.IsDBNull(dr["pllog_id"]))
                        ProductlineLogs.pllog_id = Convert.ToInt64(dr["pllog_id"].ToString());
                    else
                        ProductlineLogs.pllog_id = 0;
                    ProductlineLogs.oldData.pllog_id = ProductlineLogs.pllog_id;
                    if (!Convert.IsDBNull(dr["pllog_plid"]))
                        ProductlineLogs.pllog_plid = Convert.ToInt64(dr["pllog_plid"].ToString());
                    else
                        ProductlineLogs.pllog_plid = 0;
                    ProductlineLogs.oldData.pllog_plid = ProductlineLogs.pllog_plid;
                    if (!Convert.IsDBNull(dr["pllog_emp_id"]))
                        ProductlineLogs.pllog_emp_id = Convert.ToInt64(dr["pllog_emp_id"].ToString());
                    else
                        ProductlineLogs.pllog_emp_id = 0;
                    ProductlineLogs.oldData.pllog_emp_id = ProductlineLogs.pllog_emp_id;
                    if (!Convert.IsDBNull(dr["pllog_logdate"]))
                        ProductlineLogs.pllog_logdate = Convert.ToDateTime(dr["pllog_logdate"].ToString());
                    else
                        ProductlineLogs.pllog_logdate = default(DateTime);
                    ProductlineLogs.oldData.pllog_logdate = ProductlineLogs.pllog_logdate;
                    if (!Convert.IsDBNull(dr["pllog_desc"]))
                        ProductlineLogs.pllog_desc = Convert.ToString(dr["pllog_desc"].ToString());
                    else
                        ProductlineLogs.pllog_desc = null;
                    ProductlineLogs.oldData.pllog_desc = ProductlineLogs.pllog_desc;
                    if (!Convert.IsDBNull(dr["pllog_status"]))
                        ProductlineLogs.pllog_status = Convert.ToByte(dr["pllog_status"].ToString());
                    else
                        ProductlineLogs.pllog_status = null;
                    ProductlineLogs.oldData.pllog_status = ProductlineLogs.pllog_status;
                    ProductlineLogs.ResetChangesFlags();
                    // Each row object is complete and has its flags reset before it joins the
                    // list.
                    ProductlineLogsRecords.Add(ProductlineLogs);
                }
                dr.Close();
                return true;
            }
            catch (Exception ex)
            {
                if (debugMode)
                    MessageBox.Show(ex.Message);
                if (debugExceptionsMode)
                    throw ex;
            }
            // On failure the out list keeps any rows added before the error, even though false is
            // returned.
            return false;
        }

        /// <summary>
        /// Gets all records.
        /// </summary>
        /// <param name="ProductlineLogsRecords">The ProductlineLogs records.</param>
        public bool GetAll(out ArrayList ProductlineLogsRecords)
        {
            ProductlineLogsRecords = new ArrayList();
            ClsProductlineLogs ProductlineLogs;
            string currMethodQuery = "SELECT * FROM [ProductlineLogs]";
            try
            {
                if (!sqlEngine.ReadData(currMethodQuery, out SqlDataReader dr)) throw new Exception("Error in Get function");
                while (dr.Read())
                {
                    ProductlineLogs = new ClsProductlineLogs();
                    if (!Convert.IsDBNull(dr["pllog_id"]))
                        ProductlineLogs.pllog_id = Convert.ToInt64(dr["pllog_id"].ToString());
                    else
                        ProductlineLogs.pllog_id = 0;
                    ProductlineLogs.oldData.pllog_id = ProductlineLogs.pllog_id;
                    if (!Convert.IsDBNull(dr["pllog_plid"]))
                        ProductlineLogs.pllog_plid = Convert.ToInt64(dr["pllog_plid"].ToString());
                    else
                        ProductlineLogs.pllog_plid = 0;
                    ProductlineLogs.oldData.pllog_plid = ProductlineLogs.pllog_plid;
                    if (!Convert.IsDBNull(dr["pllog_emp_id"]))
                        ProductlineLogs.pllog_emp_id = Convert.ToInt64(dr["pllog_emp_id"].ToString());
                    else
                        ProductlineLogs.pllog_emp_id = 0;
                    ProductlineLogs.oldData.pllog_emp_id = ProductlineLogs.pllog_emp_id;
                    if (!Convert.IsDBNull(dr["pllog_logdate"]))
                        ProductlineLogs.pllog_logdate = Convert.ToDateTime(dr["pllog_logdate"].ToString());
                    else
                        ProductlineLogs.pllog_logdate = default(DateTime);
                    ProductlineLogs.oldData.pllog_logdate = ProductlineLogs.pllog_logdate;
                    if (!Convert.IsDBNull(dr["pllog_desc"]))
                        ProductlineLogs.pllog_desc = Convert.ToString(dr["pllog_desc"].ToString());
                    else
                        ProductlineLogs.pllog_desc = null;
                    ProductlineLogs.oldData.pllog_desc = ProductlineLogs.pllog_desc;
                    if (!Convert.IsDBNull(dr["pllog_status"]))
                        ProductlineLogs.pllog_status = Convert.ToByte(dr["pllog_status"].ToString());
                    else
                        ProductlineLogs.pllog_status = null;
                    ProductlineLogs.oldData.pllog_status = ProductlineLogs.pllog_status;
                    ProductlineLogs.ResetChangesFlags();
                    ProductlineLogsRecords.Add(ProductlineLogs);
                }
                dr.Close();
                if (ProductlineLogsRecords.Count == 0)
                    ProductlineLogs = null;
                return true;
            }
            catch (Exception ex)
            {
                if (debugMode)
                    MessageBox.Show(ex.Message);
                if (debugExceptionsMode)
                    throw ex;
            }
            return false;
        }

        /// <summary>
        /// Gets the next record.
        /// </summary>
        /// <param name="colName">Name of the col.</param>
        /// <param name="cmpValue">The Comparason value.</param>
        /// <param name="nextRecord">The next record.</param>
        /// <returns></returns>
        public bool GetNext(string colName, string cmpValue, out ClsProductlineLogs nextRecord)
        {
            // Single quotes in cmpValue are doubled before quoting: O'Neil becomes 'O''Neil'. A
            // null cmpValue concatenates as empty text, giving colName>''. The comparison is
            // against a quoted string, so numeric columns rely on the database converting it.
            return GetRecord(colName + ">'" + cmpValue?.Replace("'", "''") + "' ORDER BY " + colName, out nextRecord);
        }

        /// <summary>
        /// Gets the next record.
        /// </summary>
        /// <param name="colName">Name of the col.</param>
        /// <param name="cmpValue">The Comparason value.</param>
        /// <param name="sqlCondition">The sql condition.</param>
        /// <param name="nextRecord">The next record.</param>
        /// <returns></returns>
        public bool GetNext(string colName, string cmpValue, string sqlCondition, out ClsProductlineLogs nextRecord)
        {
            // The extra condition is joined with AND, which binds tighter than OR in SQL. A
            // sqlCondition containing OR therefore needs its own parentheses to limit only this
            // search.
            return GetRecord(colName + ">'" + cmpValue?.Replace("'", "''") + "' AND " + sqlCondition + " ORDER BY " + colName, out nextRecord);
        }

        /// <summary>
        /// Gets the Previous record.
        /// </summary>
        /// <param name="colName">Name of the col.</param>
        /// <param name="cmpValue">The Comparason value.</param>
        /// <param name="prevRecord">The Previous record.</param>
        /// <returns></returns>
        public bool GetPrevious(string colName, string cmpValue, out ClsProductlineLogs prevRecord)
        {
            // Finds the row with the largest colName value below cmpValue: descending order puts
            // that row first for GetRecord to take.
            return GetRecord(colName + "<'" + cmpValue?.Replace("'", "''") + "' ORDER BY " + colName + " DESC", out prevRecord);
        }

        /// <summary>
        /// Gets the Previous record.
        /// </summary>
        /// <param name="colName">Name of the col.</param>
        /// <param name="cmpValue">The Comparason value.</param>
        /// <param name="sqlCondition">The sql condition.</param>
        /// <param name="prevRecord">The Previous record.</param>
        /// <returns></returns>
        public bool GetPrevious(string colName, string cmpValue, string sqlCondition, out ClsProductlineLogs prevRecord)
        {
            // Combines the less-than comparison with the caller's condition. The same AND
            // precedence applies, so an OR condition needs parentheses.
            return GetRecord(colName + "<'" + cmpValue?.Replace("'", "''") + "' AND " + sqlCondition + " ORDER BY " + colName + " DESC", out prevRecord);
        }

        /// <summary>
        /// Gets the first record.
        /// </summary>
        /// <param name="colName">Name of the col.</param>
        /// <param name="firstRecord">The first record.</param>
        /// <returns></returns>
        public bool GetFirst(string colName, out ClsProductlineLogs firstRecord)
        {
            // The out value is null until a row is read, so a false return from ReadData leaves it
            // null.
            firstRecord = null;
            // No try block surrounds this call, so exceptions from the engine or the reader reach
            // the caller directly.
            if (!sqlEngine.ReadData("SELECT * FROM [ProductlineLogs]" + " ORDER BY " + colName, out SqlDataReader dr)) return false;
            // The reader overload takes the first row in colName order. An empty table gives true
            // with a null record. If that overload reports failure, the exception thrown here
            // reaches the caller.
            if (!GetRecord(dr, out firstRecord)) throw new Exception("Error in Get function");
            // This method opened the reader, so it closes it. The reader overload of GetRecord
            // never closes it.
            dr.Close();
            return true;
        }

        /// <summary>
        /// Gets the first record.
        /// </summary>
        /// <param name="colName">Name of the col.</param>
        /// <param name="sqlCondition">The sql condition.</param>
        /// <param name="firstRecord">The first record.</param>
        /// <returns></returns>
        public bool GetFirst(string colName, string sqlCondition, out ClsProductlineLogs firstRecord)
        {
            firstRecord = null;
            // The sqlCondition text goes between WHERE and ORDER BY unchanged, so it must be a
            // bare predicate without its own ORDER BY clause.
            if (!sqlEngine.ReadData("SELECT * FROM [ProductlineLogs]" + " WHERE " + sqlCondition + " ORDER BY " + colName, out SqlDataReader dr)) return false;
            if (!GetRecord(dr, out firstRecord)) throw new Exception("Error in Get function");
            dr.Close();
            return true;
        }

        /// <summary>
        /// Gets the last record.
        /// </summary>
        /// <param name="colName">Name of the col.</param>
        /// <param name="lastRecord">The last record.</param>
        /// <returns></returns>
        public bool GetLast(string colName, out ClsProductlineLogs lastRecord)
        {
            lastRecord = null;
            // Sorting descending and taking the first row gives the largest colName value. Rows
            // with equal values in that column come back in an order the database chooses.
            if (!sqlEngine.ReadData("SELECT * FROM [ProductlineLogs]" + " ORDER BY " + colName + " DESC", out SqlDataReader dr)) return false;
            if (!GetRecord(dr, out lastRecord)) throw new Exception("Error in Get function");
            dr.Close();
            return true;
        }
    }
    #endregion Classes
}
