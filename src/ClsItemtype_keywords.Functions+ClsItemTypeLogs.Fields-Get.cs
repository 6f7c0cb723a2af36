/*
 * Maps rows of the itemtype_keywords and ItemTypeLogs SQL Server tables into ClsItemtype_keywords
 * and ClsItemTypeLogs objects. Each loader builds SELECT text, gets a SqlDataReader from a
 * GenericDBEngine.SqlEngine, converts each column through its string form, stores the value in the
 * property and in oldData, then clears the change flags so a freshly loaded object reads as
 * unchanged. Caught failures give a false return; debugMode also shows the message in a
 * MessageBox, and debugExceptionsMode rethrows instead. The ClsItemTypeLogs setters raise
 * per-column change flags, and GetNext, GetPrevious and GetFirst build ordered queries on the
 * condition-based and reader-based GetRecord.
 */
using System;
using System.Collections;
using System.Data.SqlClient;
using System.Windows.Forms;

public static partial class ClsFenmevik
{

#region ClsItemtype_keywords[SqlSERVER]

public partial class ClsItemtype_keywords{
    /// <summary>
    /// Static loaders for itemtype_keywords; each returns true when the query ran, even if it
    /// matched nothing, and false when an exception was caught.
    /// </summary>
    public static class Functions
    {
        /// <summary>
        /// Loads the first row matching condition, which is appended verbatim after WHERE, so the
        /// caller must supply valid SQL with its own quoting. Outcomes: true and a filled object
        /// when a row is found, true and null when none matches, false and null on any caught
        /// error.
        /// </summary>
        public static bool GetRecord(string condition, out ClsItemtype_keywords itemtype_keywords)
        {
            // Created up front so the out parameter is assigned on every path; it is replaced by
            // null if no row is read.
            itemtype_keywords = new ClsItemtype_keywords();
            string queryString = "SELECT * FROM [itemtype_keywords]";
            queryString += " WHERE " + condition;

            try
            {
                // A fresh engine is built from ClsFenmevik.connectionString here, whereas
                // GetRecords and GetAll use sqlEngine.
                GenericDBEngine.SqlEngine sqlEngine = new GenericDBEngine.SqlEngine(ClsFenmevik.connectionString);
                SqlDataReader dr;
                // A failed read is turned into an exception so it takes the same catch path as
                // driver errors.
                if (!sqlEngine.ReadData(queryString, out dr))
                    throw new Exception("Error in Get function");
                // Only one Read call is made, so when condition matches several rows the first one
                // the server returns is used; an ORDER BY inside condition chooses which.
                if (dr.Read())
                {
                    // A NULL item id becomes 0, while NULL words and status become null; the value
                    // goes through ToString and is parsed again, so a stored 17 becomes "17" and
                    // then 17L.
                    if (!Convert.IsDBNull(dr["itkw_sug_itemid"]))
                        itemtype_keywords.itkw_sug_itemid = Convert.ToInt64(dr["itkw_sug_itemid"].ToString());
                    else
                        itemtype_keywords.itkw_sug_itemid = 0;
                    // oldData is given the loaded value so later comparisons against it see no
                    // difference for untouched columns.
                    itemtype_keywords.oldData.itkw_sug_itemid = itemtype_keywords.itkw_sug_itemid;
                    if (!Convert.IsDBNull(dr["itkw_sug_word_ar"]))
                        itemtype_keywords.itkw_sug_word_ar = Convert.ToString(dr["itkw_sug_word_ar"].ToString());
                    else
                        itemtype_keywords.itkw_sug_word_ar = null;
                    itemtype_keywords.oldData.itkw_sug_word_ar = itemtype_keywords.itkw_sug_word_ar;
                    if (!Convert.IsDBNull(dr["itkw_sug_word_en"]))
                        itemtype_keywords.itkw_sug_word_en = Convert.ToString(dr["itkw_sug_word_en"].ToString());
                    else
                        itemtype_keywords.itkw_sug_word_en = null;
                    itemtype_keywords.oldData.itkw_sug_word_en = itemtype_keywords.itkw_sug_word_en;
                    // Convert.ToByte accepts only 0 to 255; a stored value outside that range
                    // throws OverflowException, which is caught and makes the method return false.
                    if (!Convert.IsDBNull(dr["itkw_sug_status"]))
                        itemtype_keywords.itkw_sug_status = Convert.ToByte(dr["itkw_sug_status"].ToString());
                    else
                        itemtype_keywords.itkw_sug_status = null;
                    itemtype_keywords.oldData.itkw_sug_status = itemtype_keywords.itkw_sug_status;
                    // Must run after all assignments, since the property setters may have raised
                    // change flags while the row was copied in.
                    itemtype_keywords.ResetChangesFlags();
                }
                else
                    itemtype_keywords = null;
                // Closed on the success path; this true means the query ran, not that a row was
                // found.
                dr.Close();
                return true;
            }
            catch (Exception e)
            {
                // debugMode shows the error text in a message box; debugExceptionsMode then
                // decides whether the error propagates instead of the method returning false.
                if (debugMode)
                    MessageBox.Show(e.Message);
                if (debugExceptionsMode)
                    throw e;
            }
            // Reached only when the exception was not rethrown, so a partly filled object is never
            // handed back.
            itemtype_keywords = null;
            return false;
        }

        /// <summary>
        /// Loads every row matching condition into an ArrayList of ClsItemtype_keywords, using the
        /// same column mapping as GetRecord. An empty match gives true and an empty list; on a
        /// caught error it returns false and the list keeps whatever rows were added before the
        /// failure.
        /// </summary>
        public static bool GetRecords(string condition, out ArrayList itemtype_keywordsRecords)
        {
            itemtype_keywordsRecords = new ArrayList();
            ClsItemtype_keywords itemtype_keywords;
            string queryString = "SELECT * FROM [itemtype_keywords]";
            queryString += " WHERE " + condition;
            SqlDataReader dr;
            try
            {
                // Uses sqlEngine instead of creating an engine, so it depends on that object
                // having been set up.
                if (!sqlEngine.ReadData(queryString, out dr))
                    throw new Exception("Error in Get function");
                while (dr.Read())
                {
                    // A new object per row is needed; reusing one instance would make every list
                    // entry refer to the same record.
                    itemtype_keywords = new ClsItemtype_keywords();
                    if (!Convert.IsDBNull(dr["itkw_sug_itemid"]))
                        itemtype_keywords.itkw_sug_itemid = Convert.ToInt64(dr["itkw_sug_itemid"].ToString());
                    else
                        itemtype_keywords.itkw_sug_itemid = 0;
                    itemtype_keywords.oldData.itkw_sug_itemid = itemtype_keywords.itkw_sug_itemid;
                    if (!Convert.IsDBNull(dr["itkw_sug_word_ar"]))
                        itemtype_keywords.itkw_sug_word_ar = Convert.ToString(dr["itkw_sug_word_ar"].ToString());
                    else
                        itemtype_keywords.itkw_sug_word_ar = null;
                    itemtype_keywords.oldData.itkw_sug_word_ar = itemtype_keywords.itkw_sug_word_ar;
                    if (!Convert.IsDBNull(dr["itkw_sug_word_en"]))
                        itemtype_keywords.itkw_sug_word_en = Convert.ToString(dr["itkw_sug_word_en"].ToString());
                    else
                        itemtype_keywords.itkw_sug_word_en = null;
                    itemtype_keywords.oldData.itkw_sug_word_en = itemtype_keywords.itkw_sug_word_en;
                    if (!Convert.IsDBNull(dr["itkw_sug_status"]))
                        itemtype_keywords.itkw_sug_status = Convert.ToByte(dr["itkw_sug_status"].ToString());
                    else
                        itemtype_keywords.itkw_sug_status = null;
                    itemtype_keywords.oldData.itkw_sug_status = itemtype_keywords.itkw_sug_status;
                    // Flags are cleared before the object is added, so every list element starts
                    // with no pending changes.
                    itemtype_keywords.ResetChangesFlags();
                    itemtype_keywordsRecords.Add(itemtype_keywords);
                }
                dr.Close();
                return true;
            }
            catch (Exception e)
            {
                if (debugMode)
                    MessageBox.Show(e.Message);
                if (debugExceptionsMode)
                    throw e;
            }
            return false;
        }

        /// <summary>
        /// Same as GetRecords with no WHERE clause, so it returns the whole table in reader order;
        /// an empty table yields true and an empty list.
        /// </summary>
        public static bool GetAll(out ArrayList itemtype_keywordsRecords)
        {
            itemtype_keywordsRecords = new ArrayList();
            ClsItemtype_keywords itemtype_keywords;
            string queryString = "SELECT * FROM [itemtype_keywords]";
            SqlDataReader dr;
            try
            {
                if (!sqlEngine.ReadData(queryString, out dr))
                    throw new Exception("Error in Get function");
                while (dr.Read())
                {
                    itemtype_keywords = new ClsItemtype_keywords();
                    if (!Convert.IsDBNull(dr["itkw_sug_itemid"]))
                        itemtype_keywords.itkw_sug_itemid = Convert.ToInt64(dr["itkw_sug_itemid"].ToString());
                    else
                        itemtype_keywords.itkw_sug_itemid = 0;
                    itemtype_keywords.oldData.itkw_sug_itemid = itemtype_keywords.itkw_sug_itemid;
                    if (!Convert.IsDBNull(dr["itkw_sug_word_ar"]))
                        itemtype_keywords.itkw_sug_word_ar = Convert.ToString(dr["itkw_sug_word_ar"].ToString());
                    else
                        itemtype_keywords.itkw_sug_word_ar = null;
                    itemtype_keywords.oldData.itkw_sug_word_ar = itemtype_keywords.itkw_sug_word_ar;
                    if (!Convert.IsDBNull(dr["itkw_sug_word_en"]))
                        itemtype_keywords.itkw_sug_word_en = Convert.ToString(dr["itkw_sug_word_en"].ToString());
                    else
                        itemtype_keywords.itkw_sug_word_en = null;
                    itemtype_keywords.oldData.itkw_sug_word_en = itemtype_keywords.itkw_sug_word_en;
                    if (!Convert.IsDBNull(dr["itkw_sug_status"]))
                        itemtype_keywords.itkw_sug_status = Convert.ToByte(dr["itkw_sug_status"].ToString());
                    else
                        itemtype_keywords.itkw_sug_status = null;
                    itemtype_keywords.oldData.itkw_sug_status = itemtype_keywords.itkw_sug_status;
                    itemtype_keywords.ResetChangesFlags();
                    itemtype_keywordsRecords.Add(itemtype_keywords);
                }
                dr.Close();
                // Only the local variable is set to null here; the out list stays an empty,
                // non-null ArrayList.
                if (itemtype_keywordsRecords.Count == 0)
                    itemtype_keywords = null;
                return true;
            }
            catch (Exception e)
            {
                if (debugMode)
                    MessageBox.Show(e.Message);
                if (debugExceptionsMode)
                    throw e;
            }
            return false;
        }
    }
}
#endregion ClsItemtype_keywords

#region ClsItemTypeLogs[SqlSERVER]

[Serializable]
public partial class ClsItemTypeLogs
{
    /// <summary>
    /// Backing fields hold the current values; the public properties named without the df_ prefix
    /// write them and maintain oldData and the change flags.
    /// </summary>
    private long df_itlog_id;
    private long df_itlog_itid;
    private long df_itlog_emp_id;
    private DateTime df_itlog_logdate;
    private string df_itlog_desc;
    private byte? df_itlog_status;

    /// <summary>
    /// Holds the base SELECT for the table and is exposed through BasicQueryString; the loaders
    /// below build their own query text.
    /// </summary>
    private string basicQueryString = "SELECT * FROM [ItemTypeLogs]";
    /// <summary>
    /// Each entry is a complete SQL statement passed to sqlEngine.DataExists by DependanciesExist;
    /// the list starts empty.
    /// </summary>
    public ArrayList relationshipChecks = new ArrayList();

    /// <summary>
    /// One flag per column, set by the property setters and cleared by ResetChangesFlags; a freshly
    /// loaded record has all six false.
    /// </summary>
    public bool itlog_id_changed = false;
    public bool itlog_itid_changed = false;
    public bool itlog_emp_id_changed = false;
    public bool itlog_logdate_changed = false;
    public bool itlog_desc_changed = false;
    public bool itlog_status_changed = false;

    /// <summary>
    /// Shadow copy of the column values; the setters update it together with the backing field, and
    /// the last three setters compare against it to decide whether anything changed.
    /// </summary>
    private OldData oldData = new OldData();
    public ClsItemTypeLogs()
    {
    }
    /// <summary>
    /// Assigns through the property, so itlog_id_changed is true on the new object.
    /// </summary>
    public ClsItemTypeLogs(long itlog_id)
    {
        this.itlog_id = itlog_id;
    }
    /// <summary>
    /// Runs each relationship check in order and stops at the first one reporting existing data,
    /// returning true with dependancyExists true. With no checks in the list the loop is skipped
    /// and dependancyExists keeps its initial true, so callers see a dependency. A false return
    /// means DataExists failed or an exception was caught.
    /// </summary>
    public bool DependanciesExist(out bool dependancyExists)
    {
        dependancyExists = true;
        try
        {
            foreach (string relCheck in relationshipChecks)
            {
                // DataExists reports through its return value whether the check ran, and through
                // the out argument whether data was found.
                if (!sqlEngine.DataExists(relCheck, out dependancyExists))
                    return false;
                if (dependancyExists)
                    return true;
            }
            // Reached when every check ran and found nothing, leaving dependancyExists false from
            // the last check.
            return true;
        }
        catch (Exception e)
        {
            if (debugMode)
                MessageBox.Show(e.Message);
            if (debugExceptionsMode)
                throw e;
        }
        return false;
    }
    /// <summary>
    /// Returns the table name as a fixed string, whatever the field values.
    /// </summary>
    public override string ToString()
    {
        return "ItemTypeLogs";
    }
    public string BasicQueryString { get => basicQueryString; set => basicQueryString = value; }

    /// <summary>
    /// The three id setters store the value, copy it into oldData and raise the flag
    /// unconditionally, even when the same value is assigned again.
    /// </summary>
    public long itlog_id
    {
        get { return df_itlog_id; }
        set
        {
            df_itlog_id = value;
            oldData.itlog_id = value;
            itlog_id_changed = true;
        }
    }
    public long itlog_itid
    {
        get { return df_itlog_itid; }
        set
        {
            df_itlog_itid = value;
            oldData.itlog_itid = value;
            itlog_itid_changed = true;
        }
    }
    public long itlog_emp_id
    {
        get { return df_itlog_emp_id; }
        set
        {
            df_itlog_emp_id = value;
            oldData.itlog_emp_id = value;
            itlog_emp_id_changed = true;
        }
    }
    /// <summary>
    /// Unlike the id setters, this one changes nothing when value equals oldData; a loaded date set
    /// again to the same instant leaves itlog_logdate_changed false.
    /// </summary>
    public DateTime itlog_logdate
    {
        get { return df_itlog_logdate; }
        set
        {
            if (oldData.itlog_logdate != value)
            {
                df_itlog_logdate = value;
                oldData.itlog_logdate = value;
                itlog_logdate_changed = true;
            }
        }
    }
    public string itlog_desc
    {
        get { return df_itlog_desc; }
        set
        {
            // String comparison is by value, so assigning equal text leaves the flag false, while
            // switching between null and text counts as a change.
            if (oldData.itlog_desc != value)
            {
                df_itlog_desc = value;
                oldData.itlog_desc = value;
                itlog_desc_changed = true;
            }
        }
    }
    public byte? itlog_status
    {
        get { return df_itlog_status; }
        set
        {
            // Lifted comparison on byte?: a loaded status 2 set to 2 keeps the flag false, while
            // setting it to 5 or to null raises the flag and makes 5 or null the new oldData
            // value.
            if (oldData.itlog_status != value)
            {
                df_itlog_status = value;
                oldData.itlog_status = value;
                itlog_status_changed = true;
            }
        }
    }

    /// <summary>
    /// Called by every loader after copying a row, so that only later edits through the setters
    /// mark columns as changed.
    /// </summary>
    public void ResetChangesFlags()
    {
        itlog_id_changed = false;
        itlog_itid_changed = false;
        itlog_emp_id_changed = false;
        itlog_logdate_changed = false;
        itlog_desc_changed = false;
        itlog_status_changed = false;
    }

    /// <summary>
    /// Reads one row from a reader the caller already opened and positioned before the row; it
    /// neither opens nor closes the reader, which GetFirst relies on. Returns true with null when
    /// the reader has no more rows, and false with null on a caught error. It fills a new object
    /// and leaves this instance untouched.
    /// </summary>
    public bool GetRecord(SqlDataReader dr, out ClsItemTypeLogs ItemTypeLogs)
    {
        ItemTypeLogs = new ClsItemTypeLogs();
        try
        {
            if (dr.Read())
            {
                // NULL ids become 0, a NULL date becomes default(DateTime), and NULL text or
                // status become null.
                if (!Convert.IsDBNull(dr["itlog_id"]))
                    ItemTypeLogs.itlog_id = Convert.ToInt64(dr["itlog_id"].ToString());
                else
                    ItemTypeLogs.itlog_id = 0;
                ItemTypeLogs.oldData.itlog_id = ItemTypeLogs.itlog_id;
                if (!Convert.IsDBNull(dr["itlog_itid"]))
                    ItemTypeLogs.itlog_itid = Convert.ToInt64(dr["itlog_itid"].ToString());
                else
                    ItemTypeLogs.itlog_itid = 0;
                ItemTypeLogs.oldData.itlog_itid = ItemTypeLogs.itlog_itid;
                if (!Convert.IsDBNull(dr["itlog_emp_id"]))
                    ItemTypeLogs.itlog_emp_id = Convert.ToInt64(dr["itlog_emp_id"].ToString());
                else
                    ItemTypeLogs.itlog_emp_id = 0;
                ItemTypeLogs.oldData.itlog_emp_id = ItemTypeLogs.itlog_emp_id;
                // The date is turned into text and parsed back by Convert.ToDateTime, which uses
                // the current culture, so the round trip depends on the culture in effect at
                // runtime.
                if (!Convert.IsDBNull(dr["itlog_logdate"]))
                    ItemTypeLogs.itlog_logdate = Convert.ToDateTime(dr["itlog_logdate"].ToString());
                else
                    ItemTypeLogs.itlog_logdate = default(DateTime);
                ItemTypeLogs.oldData.itlog_logdate = ItemTypeLogs.itlog_logdate;
                if (!Convert.IsDBNull(dr["itlog_desc"]))
                    ItemTypeLogs.itlog_desc = Convert.ToString(dr["itlog_desc"].ToString());
                else
                    ItemTypeLogs.itlog_desc = null;
                ItemTypeLogs.oldData.itlog_desc = ItemTypeLogs.itlog_desc;
                if (!Convert.IsDBNull(dr["itlog_status"]))
                    ItemTypeLogs.itlog_status = Convert.ToByte(dr["itlog_status"].ToString());
                else
                    ItemTypeLogs.itlog_status = null;
                ItemTypeLogs.oldData.itlog_status = ItemTypeLogs.itlog_status;
                ItemTypeLogs.ResetChangesFlags();
            }
            else
                ItemTypeLogs = null;
            return true;
        }
        catch (Exception e)
        {
            if (debugMode)
                MessageBox.Show(e.Message);
            if (debugExceptionsMode)
                throw e;
        }
        ItemTypeLogs = null;
        return false;
    }

    /// <summary>
    /// Loads the first row matching condition, appended verbatim after WHERE, into a new object;
    /// true with null means no match, false with null means an error was caught.
    /// </summary>
    public bool GetRecord(string condition, out ClsItemTypeLogs ItemTypeLogs)
    {
        string queryString = "SELECT * FROM [ItemTypeLogs]";
        queryString += " WHERE " + condition;
        ItemTypeLogs = new ClsItemTypeLogs();

        try
        {
            GenericDBEngine.SqlEngine sqlEngine = new GenericDBEngine.SqlEngine(ClsFenmevik.connectionString);
            SqlDataReader dr;
            if (!sqlEngine.ReadData(queryString, out dr))
                throw new Exception("Error in Get function");
            if (dr.Read())
            {
                if (!Convert.IsDBNull(dr["itlog_id"]))
                    ItemTypeLogs.itlog_id = Convert.ToInt64(dr["itlog_id"].ToString());
                else
                    ItemTypeLogs.itlog_id = 0;
                ItemTypeLogs.oldData.itlog_id = ItemTypeLogs.itlog_id;
                if (!Convert.IsDBNull(dr["itlog_itid"]))
                    ItemTypeLogs.itlog_itid = Convert.ToInt64(dr["itlog_itid"].ToString());
                else
                    ItemTypeLogs.itlog_itid = 0;
                ItemTypeLogs.oldData.itlog_itid = ItemTypeLogs.itlog_itid;
                if (!Convert.IsDBNull(dr["itlog_emp_id"]))
                    ItemTypeLogs.itlog_emp_id = Convert.ToInt64(dr["itlog_emp_id"].ToString());
                else
                    ItemTypeLogs.itlog_emp_id = 0;
                ItemTypeLogs.oldData.itlog_emp_id = ItemTypeLogs.itlog_emp_id;
                if (!Convert.IsDBNull(dr["itlog_logdate"]))
                    ItemTypeLogs.itlog_logdate = Convert.ToDateTime(dr["itlog_logdate"].ToString());
                else
                    ItemTypeLogs.itlog_logdate = default(DateTime);
                ItemTypeLogs.oldData.itlog_logdate = ItemTypeLogs.itlog_logdate;
                if (!Convert.IsDBNull(dr["itlog_desc"]))
                    ItemTypeLogs.itlog_desc = Convert.ToString(dr["itlog_desc"].ToString());
                else
                    ItemTypeLogs.itlog_desc = null;
                ItemTypeLogs.oldData.itlog_desc = ItemTypeLogs.itlog_desc;
                if (!Convert.IsDBNull(dr["itlog_status"]))
                    ItemTypeLogs.itlog_status = Convert.ToByte(dr["itlog_status"].ToString());
                else
                    ItemTypeLogs.itlog_status = null;
                ItemTypeLogs.oldData.itlog_status = ItemTypeLogs.itlog_status;
                ItemTypeLogs.ResetChangesFlags();
            }
            else
                ItemTypeLogs = null;
            // Closed on the success path whether or not a row was read.
            dr.Close();
            return true;
        }
        catch (Exception e)
        {
            if (debugMode)
                MessageBox.Show(e.Message);
            if (debugExceptionsMode)
                throw e;
        }
        ItemTypeLogs = null;
        return false;
    }

    /// <summary>
    /// Reloads this instance from the row whose itlog_id equals df_itlog_id. Unlike the other
    /// loaders, a missing row is an error, which the inner handler turns into a false return.
    /// </summary>
    public bool GetRecord()
    {
        try
        {
            // Builds the clause with a trailing " AND " and then strips those five characters;
            // with df_itlog_id 42 the text becomes " WHERE itlog_id='42'", comparing the id as a
            // quoted literal.
            string condition = " WHERE ";
            condition += "itlog_id='" + df_itlog_id.ToString() + "' AND ";
            condition = condition.Substring(0, condition.Length - 5);

            string queryString = "SELECT * FROM [ItemTypeLogs]" + condition;
            try
            {
                GenericDBEngine.SqlEngine sqlEngine = new GenericDBEngine.SqlEngine(ClsFenmevik.connectionString);
                SqlDataReader dr;
                if (!sqlEngine.ReadData(queryString, out dr))
                    throw new Exception("Error in Get function");
                if (dr.Read())
                {
                    // Assigns through this instance's own setters, so the flags they raise are
                    // cleared by ResetChangesFlags below.
                    if (!Convert.IsDBNull(dr["itlog_id"]))
                        itlog_id = Convert.ToInt64(dr["itlog_id"].ToString());
                    else
                        itlog_id = 0;
                    oldData.itlog_id = itlog_id;
                    if (!Convert.IsDBNull(dr["itlog_itid"]))
                        itlog_itid = Convert.ToInt64(dr["itlog_itid"].ToString());
                    else
                        itlog_itid = 0;
                    oldData.itlog_itid = itlog_itid;
                    if (!Convert.IsDBNull(dr["itlog_emp_id"]))
                        itlog_emp_id = Convert.ToInt64(dr["itlog_emp_id"].ToString());
                    else
                        itlog_emp_id = 0;
                    oldData.itlog_emp_id = itlog_emp_id;
                    if (!Convert.IsDBNull(dr["itlog_logdate"]))
                        itlog_logdate = Convert.ToDateTime(dr["itlog_logdate"].ToString());
                    else
                        itlog_logdate = default(DateTime);
                    oldData.itlog_logdate = itlog_logdate;
                    if (!Convert.IsDBNull(dr["itlog_desc"]))
                        itlog_desc = Convert.ToString(dr["itlog_desc"].ToString());
                    else
                        itlog_desc = null;
                    oldData.itlog_desc = itlog_desc;
                    if (!Convert.IsDBNull(dr["itlog_status"]))
                        itlog_status = Convert.ToByte(dr["itlog_status"].ToString());
                    else
                        itlog_status = null;
                    oldData.itlog_status = itlog_status;
                    ResetChangesFlags();
                }
                else
                {
                    // Closed before throwing because the throw skips the close after the if block.
                    dr.Close();
                    throw new Exception("Record not found");
                }
                dr.Close();
                return true;
            }
            catch (Exception e)
            {
                // If debugExceptionsMode rethrows here, the outer handler catches it and applies
                // the same debugMode and debugExceptionsMode checks again.
                if (debugMode)
                    MessageBox.Show(e.Message);
                if (debugExceptionsMode)
                    throw e;
            }
            return false;
        }
        catch (Exception e)
        {
            if (debugMode)
                MessageBox.Show(e.Message);
            if (debugExceptionsMode)
                throw e;
        }
        return false;
    }

    /// <summary>
    /// Looks up the row for df_itlog_id like the parameterless GetRecord, but fills a separate
    /// object and leaves this instance untouched; a missing row gives true and null rather than
    /// false.
    /// </summary>
    public bool GetRecord(out ClsItemTypeLogs ItemTypeLogs)
    {
        string condition = " WHERE ";
        condition += "itlog_id='" + df_itlog_id.ToString() + "' AND ";
        condition = condition.Substring(0, condition.Length - 5);
        // Constructed with the id, which raises itlog_id_changed until ResetChangesFlags runs
        // after a row is copied; when no row matches, this object is discarded.
        ItemTypeLogs = new ClsItemTypeLogs(df_itlog_id);
        string queryString = "SELECT * FROM [ItemTypeLogs]" + condition;

        try
        {
            GenericDBEngine.SqlEngine sqlEngine = new GenericDBEngine.SqlEngine(ClsFenmevik.connectionString);
            SqlDataReader dr;
            if (!sqlEngine.ReadData(queryString, out dr))
                throw new Exception("Error in Get function");
            if (dr.Read())
            {
                if (!Convert.IsDBNull(dr["itlog_id"]))
                    ItemTypeLogs.itlog_id = Convert.ToInt64(dr["itlog_id"].ToString());
                else
                    ItemTypeLogs.itlog_id = 0;
                ItemTypeLogs.oldData.itlog_id = ItemTypeLogs.itlog_id;
                if (!Convert.IsDBNull(dr["itlog_itid"]))
                    ItemTypeLogs.itlog_itid = Convert.ToInt64(dr["itlog_itid"].ToString());
                else
                    ItemTypeLogs.itlog_itid = 0;
                ItemTypeLogs.oldData.itlog_itid = ItemTypeLogs.itlog_itid;
                if (!Convert.IsDBNull(dr["itlog_emp_id"]))
                    ItemTypeLogs.itlog_emp_id = Convert.ToInt64(dr["itlog_emp_id"].ToString());
                else
                    ItemTypeLogs.itlog_emp_id = 0;
                ItemTypeLogs.oldData.itlog_emp_id = ItemTypeLogs.itlog_emp_id;
                if (!Convert.IsDBNull(dr["itlog_logdate"]))
                    ItemTypeLogs.itlog_logdate = Convert.ToDateTime(dr["itlog_logdate"].ToString());
                else
                    ItemTypeLogs.itlog_logdate = default(DateTime);
                ItemTypeLogs.oldData.itlog_logdate = ItemTypeLogs.itlog_logdate;
                if (!Convert.IsDBNull(dr["itlog_desc"]))
                    ItemTypeLogs.itlog_desc = Convert.ToString(dr["itlog_desc"].ToString());
                else
                    ItemTypeLogs.itlog_desc = null;
                ItemTypeLogs.oldData.itlog_desc = ItemTypeLogs.itlog_desc;
                if (!Convert.IsDBNull(dr["itlog_status"]))
                    ItemTypeLogs.itlog_status = Convert.ToByte(dr["itlog_status"].ToString());
                else
                    ItemTypeLogs.itlog_status = null;
                ItemTypeLogs.oldData.itlog_status = ItemTypeLogs.itlog_status;
                ItemTypeLogs.ResetChangesFlags();
            }
            else
                ItemTypeLogs = null;
            dr.Close();
            return true;
        }
        catch (Exception e)
        {
            if (debugMode)
                MessageBox.Show(e.Message);
            if (debugExceptionsMode)
                throw e;
        }
        ItemTypeLogs = null;
        return false;
    }

    /// <summary>
    /// Collects every matching row into a list of new objects; an empty result is true with an
    /// empty list, and on a caught error it returns false with the rows added so far.
    /// </summary>
    public bool GetRecords(string condition, out ArrayList ItemTypeLogsRecords)
    {
        ItemTypeLogsRecords = new ArrayList();
        ClsItemTypeLogs ItemTypeLogs;
        string queryString = "SELECT * FROM [ItemTypeLogs]";
        queryString += " WHERE " + condition;
        SqlDataReader dr;
        try
        {
            // Uses sqlEngine rather than a new engine built from the connection string.
            if (!sqlEngine.ReadData(queryString, out dr))
                throw new Exception("Error in Get function");
            while (dr.Read())
            {
                ItemTypeLogs = new ClsItemTypeLogs();
                if (!Convert.IsDBNull(dr["itlog_id"]))
                    ItemTypeLogs.itlog_id = Convert.ToInt64(dr["itlog_id"].ToString());
                else
                    ItemTypeLogs.itlog_id = 0;
                ItemTypeLogs.oldData.itlog_id = ItemTypeLogs.itlog_id;
                if (!Convert.IsDBNull(dr["itlog_itid"]))
                    ItemTypeLogs.itlog_itid = Convert.ToInt64(dr["itlog_itid"].ToString());
                else
                    ItemTypeLogs.itlog_itid = 0;
                ItemTypeLogs.oldData.itlog_itid = ItemTypeLogs.itlog_itid;
                if (!Convert.IsDBNull(dr["itlog_emp_id"]))
                    ItemTypeLogs.itlog_emp_id = Convert.ToInt64(dr["itlog_emp_id"].ToString());
                else
                    ItemTypeLogs.itlog_emp_id = 0;
                ItemTypeLogs.oldData.itlog_emp_id = ItemTypeLogs.itlog_emp_id;
                if (!Convert.IsDBNull(dr["itlog_logdate"]))
                    ItemTypeLogs.itlog_logdate = Convert.ToDateTime(dr["itlog_logdate"].ToString());
                else
                    ItemTypeLogs.itlog_logdate = default(DateTime);
                ItemTypeLogs.oldData.itlog_logdate = ItemTypeLogs.itlog_logdate;
                if (!Convert.IsDBNull(dr["itlog_desc"]))
                    ItemTypeLogs.itlog_desc = Convert.ToString(dr["itlog_desc"].ToString());
                else
                    ItemTypeLogs.itlog_desc = null;
                ItemTypeLogs.oldData.itlog_desc = ItemTypeLogs.itlog_desc;
                if (!Convert.IsDBNull(dr["itlog_status"]))
                    ItemTypeLogs.itlog_status = Convert.ToByte(dr["itlog_status"].ToString());
                else
                    ItemTypeLogs.itlog_status = null;
                ItemTypeLogs.oldData.itlog_status = ItemTypeLogs.itlog_status;
                ItemTypeLogs.ResetChangesFlags();
                // Added after ResetChangesFlags, so each element starts with all six flags false.
                ItemTypeLogsRecords.Add(ItemTypeLogs);
            }
            dr.Close();
            return true;
        }
        catch (Exception e)
        {
            if (debugMode)
                MessageBox.Show(e.Message);
            if (debugExceptionsMode)
                throw e;
        }
        return false;
    }

    /// <summary>
    /// Returns the whole table in reader order with the same column mapping; an empty table gives
    /// true and an empty list.
    /// </summary>
    public bool GetAll(out ArrayList ItemTypeLogsRecords)
    {
        ItemTypeLogsRecords = new ArrayList();
        ClsItemTypeLogs ItemTypeLogs;
        string queryString = "SELECT * FROM [ItemTypeLogs]";
        SqlDataReader dr;
        try
        {
            if (!sqlEngine.ReadData(queryString, out dr))
                throw new Exception("Error in Get function");
            while (dr.Read())
            {
                ItemTypeLogs = new ClsItemTypeLogs();
                if (!Convert.IsDBNull(dr["itlog_id"]))
                    ItemTypeLogs.itlog_id = Convert.ToInt64(dr["itlog_id"].ToString());
                else
                    ItemTypeLogs.itlog_id = 0;
                ItemTypeLogs.oldData.itlog_id = ItemTypeLogs.itlog_id;
                if (!Convert.IsDBNull(dr["itlog_itid"]))
                    ItemTypeLogs.itlog_itid = Convert.ToInt64(dr["itlog_itid"].ToString());
                else
                    ItemTypeLogs.itlog_itid = 0;
                ItemTypeLogs.oldData.itlog_itid = ItemTypeLogs.itlog_itid;
                if (!Convert.IsDBNull(dr["itlog_emp_id"]))
                    ItemTypeLogs.itlog_emp_id = Convert.ToInt64(dr["itlog_emp_id"].ToString());
                else
                    ItemTypeLogs.itlog_emp_id = 0;
                ItemTypeLogs.oldData.itlog_emp_id = ItemTypeLogs.itlog_emp_id;
                if (!Convert.IsDBNull(dr["itlog_logdate"]))
                    ItemTypeLogs.itlog_logdate = Convert.ToDateTime(dr["itlog_logdate"].ToString());
                else
                    ItemTypeLogs.itlog_logdate = default(DateTime);
                ItemTypeLogs.oldData.itlog_logdate = ItemTypeLogs.itlog_logdate;
                if (!Convert.IsDBNull(dr["itlog_desc"]))
                    ItemTypeLogs.itlog_desc = Convert.ToString(dr["itlog_desc"].ToString());
                else
                    ItemTypeLogs.itlog_desc = null;
                ItemTypeLogs.oldData.itlog_desc = ItemTypeLogs.itlog_desc;
                if (!Convert.IsDBNull(dr["itlog_status"]))
                    ItemTypeLogs.itlog_status = Convert.ToByte(dr["itlog_status"].ToString());
                else
                    ItemTypeLogs.itlog_status = null;
                ItemTypeLogs.oldData.itlog_status = ItemTypeLogs.itlog_status;
                ItemTypeLogs.ResetChangesFlags();
                ItemTypeLogsRecords.Add(ItemTypeLogs);
            }
            dr.Close();
            if (ItemTypeLogsRecords.Count == 0)
                ItemTypeLogs = null;
            return true;
        }
        catch (Exception e)
        {
            if (debugMode)
                MessageBox.Show(e.Message);
            if (debugExceptionsMode)
                throw e;
        }
        return false;
    }

    /// <summary>
    /// Finds the row whose colName value is the smallest one above cmpValue: the WHERE text with
    /// ORDER BY is handed to GetRecord, which keeps the first row. Single quotes in cmpValue are
    /// doubled, so O'Neil becomes 'O''Neil'; a null cmpValue adds nothing and gives the literal ''.
    /// colName is inserted as written.
    /// </summary>
    public bool GetNext(string colName, string cmpValue, out ClsItemTypeLogs nextRecord)
    {
        return GetRecord(colName + ">'" + cmpValue?.Replace("'", "''") + "' ORDER BY " + colName, out nextRecord);
    }

    /// <summary>
    /// Same as the three-argument GetNext with sqlCondition joined by AND; sqlCondition is inserted
    /// without parentheses, so a condition containing OR combines with the comparison by SQL
    /// operator precedence.
    /// </summary>
    public bool GetNext(string colName, string cmpValue, string sqlCondition, out ClsItemTypeLogs nextRecord)
    {
        return GetRecord(colName + ">'" + cmpValue?.Replace("'", "''") + "' AND " + sqlCondition + " ORDER BY " + colName, out nextRecord);
    }

    /// <summary>
    /// Mirror of GetNext: less-than with descending order, so the first row read holds the largest
    /// value below cmpValue.
    /// </summary>
    public bool GetPrevious(string colName, string cmpValue, out ClsItemTypeLogs prevRecord)
    {
        return GetRecord(colName + "<'" + cmpValue?.Replace("'", "''") + "' ORDER BY " + colName + " DESC", out prevRecord);
    }

    public bool GetPrevious(string colName, string cmpValue, string sqlCondition, out ClsItemTypeLogs prevRecord)
    {
        return GetRecord(colName + "<'" + cmpValue?.Replace("'", "''") + "' AND " + sqlCondition + " ORDER BY " + colName + " DESC", out prevRecord);
    }

    /// <summary>
    /// Reads the row with the lowest colName value through the reader-based GetRecord. An empty
    /// table gives true with null; a failed ReadData gives false. It has no catch, so an exception
    /// from the query, or a failure reported by GetRecord, reaches the caller.
    /// </summary>
    public bool GetFirst(string colName, out ClsItemTypeLogs firstRecord)
    {
        firstRecord = null;
        SqlDataReader dr;
        if (!sqlEngine.ReadData("SELECT * FROM [ItemTypeLogs] ORDER BY " + colName, out dr))
            return false;
        // The reader is still positioned before the first row, so GetRecord's single Read lands on
        // the lowest value.
        if (!GetRecord(dr, out firstRecord))
            throw new Exception("Error in Get function");
        // Closed here because the reader-based GetRecord leaves the reader open.
        dr.Close();
        return true;
    }

    /// <summary>
    /// Like the two-argument GetFirst with sqlCondition in the WHERE clause, so it returns the row
    /// with the lowest colName value among matching rows.
    /// </summary>
    public bool GetFirst(string colName, string sqlCondition, out ClsItemTypeLogs firstRecord)
    {
        firstRecord = null;
        SqlDataReader dr;
        if (!sqlEngine.ReadData("SELECT * FROM [ItemTypeLogs] WHERE " + sqlCondition + " ORDER BY " + colName, out dr))
            return false;
        if (!GetRecord(dr, out firstRecord))
            throw new Exception("Error in Get function");
        dr.Close();
        return true;
    }
}
#endregion ClsItemTypeLogs
}
