/*
 * Holds one ProductBundle row, keyed by the pair pb_parentid and pb_childid, and reads such rows
 * from the database. Each column has a df_ backing field, a changed flag and a copy in the oldData
 * snapshot, and the property setters keep these in step. Every loader sets the properties, copies
 * the values into oldData and calls ResetChangesFlags last, so a freshly read record reports no
 * changes. The GetRecord overloads return one row. GetRecords and GetAll return lists. GetNext,
 * GetPrevious, GetFirst and GetLast step through the table by a sort column, built on GetRecord.
 */
using GenericDBEngine;
using System;
using System.Collections;
using System.Data;
using System.Data.SqlClient;
using System.Runtime.Serialization.Formatters.Binary;
using System.Runtime.Serialization.Json;
using System.Windows.Forms;
public static partial class ClsFenmevik
{
    /// <summary>
    /// class for ProductBundle table
    /// Note :
    /// Not supporting save of records
    /// All Database calls are only read data nothing more
    /// It is recomended to over the Fenmevik program to change values there
    /// </summary>
    
    [Serializable()]
    public partial class ClsProductBundle
    {
        #region class Fields

        /// <summary>
        /// Backing fields are named df_ plus the column name, and the public properties with the
        /// plain column name read and write them.
        /// </summary>
        private long df_pb_parentid;
        private long df_pb_childid;
        private Nullable<int> df_pb_quntity;
        private Nullable<long> df_pb_childlevel_luv_id;
        private Nullable<long> df_pb_childlevel_title_id;
        private String df_pb_status;
        private Nullable<int> df_pb_dominant;

        private String basicQueryString = "SELECT * FROM [ProductBundle]";

        /// <summary>
        /// Query strings that DependanciesExist runs in list order through sqlEngine.DataExists,
        /// where the first one reported as having data counts as a dependency.
        /// </summary>
        public ArrayList relationshipChecks = new ArrayList();

        // Flag to indicate if this column has changed
        public Boolean pb_parentid_changed = false;
        /// <summary>
        /// Like pb_parentid_changed above, each column has one flag, which its property setter
        /// raises and ResetChangesFlags clears together with the others.
        /// </summary>
        public Boolean pb_childid_changed = false;
        public Boolean pb_quntity_changed = false;
        public Boolean pb_childlevel_luv_id_changed = false;
        public Boolean pb_childlevel_title_id_changed = false;
        public Boolean pb_status_changed = false;
        public Boolean pb_dominant_changed = false;

        /// <summary>
        /// Snapshot of the last loaded or assigned value of each column, which the nullable and
        /// string setters compare new values against instead of the df_ fields.
        /// </summary>
        OldData oldData = new OldData();

        #endregion class Fields

        #region Constructors

        /// <summary>
        /// Leaves every field at its default, and the loaders use this form before filling each
        /// property from a row.
        /// </summary>
        public ClsProductBundle()
        {
        }

        // constructor with pk
        public
        ClsProductBundle
        (
        long pb_parentid,
        long pb_childid
        )
        {

            // Assigning through the properties rather than the fields copies both keys into
            // oldData and sets pb_parentid_changed and pb_childid_changed to true, so a record
            // built this way starts with both key flags raised.
            this.pb_parentid = pb_parentid;

            this.pb_childid = pb_childid;

        }

        #endregion Constructors

        #region Functions

        /// <summary>
        /// This function checks if any dependancies exist by executing
        /// the queries in the array 'relationshipChecks'
        /// </summary>

        public bool DependanciesExist(out Boolean dependancyExists)
        {
            // Starts as true, so with an empty relationshipChecks list the method returns true and
            // reports that dependencies exist.
            dependancyExists = true;

            try
            {
                foreach (String queryString in relationshipChecks)
                {
                    // A false return from DataExists means the check itself could not run, so the
                    // method returns false before looking at the out value.
                    if (sqlEngine.DataExists(queryString, out dependancyExists) == false)
                        return false;

                    // Stops at the first query that finds data, and later queries in the list are
                    // not run.
                    if (dependancyExists == true)
                        return true;
                }
                // Reached only when no query found data, and dependancyExists then holds the
                // result of the last DataExists call.
                return true;
            }
            catch (Exception ex)
            {
                if (debugMode == true)
                    MessageBox.Show(ex.Message);

                if (debugExceptionsMode == true)
                    throw ex;
                else
                    return false;
            }
        }

        /// <summary>
        /// returns  a clsProductBundle object as string. This is needed
        /// for the data catalog functionality in the Advanced Query designer.
        /// </summary>

        public override String ToString()
        {
            // Returns the same table name for every instance, whatever its column values are.
            return "ProductBundle";
        }

        #endregion Functions

        #region class Properties
        public String BasicQueryString
        {
            // Plain get and set over basicQueryString, with no change flag or oldData copy.
            set { this.basicQueryString = value; }
            get { return (this.basicQueryString); }
        }

        /// <summary>
        /// The key setters always store the value, copy it into oldData and raise the flag, even
        /// when the new value equals the current one.
        /// </summary>
        public long pb_parentid
        {
            set
            {
                this.df_pb_parentid = value;
                this.oldData.pb_parentid = value;
                pb_parentid_changed = true;
            }
            get
            {
                return this.df_pb_parentid;
            }
        }

        /// <summary>
        /// Behaves like pb_parentid: an unconditional store, snapshot copy and flag.
        /// </summary>
        public long pb_childid
        {
            set
            {
                this.df_pb_childid = value;
                this.oldData.pb_childid = value;
                pb_childid_changed = true;
            }
            get
            {
                return this.df_pb_childid;
            }
        }

        public Nullable<int> pb_quntity
        {
            set
            {
                // The nullable and string setters act only when the value differs from the oldData
                // copy. For example, setting pb_quntity to 3 while oldData already holds 3 leaves
                // both the field and pb_quntity_changed untouched. The lifted != operator treats
                // two nulls as equal and treats null against a value as different.
                if (oldData.pb_quntity != value)
                {
                    this.df_pb_quntity = value;
                    this.oldData.pb_quntity = value;
                    pb_quntity_changed = true;
                }
            }
            get
            {
                return this.df_pb_quntity;
            }
        }

        public Nullable<long> pb_childlevel_luv_id
        {
            set
            {
                if (oldData.pb_childlevel_luv_id != value)
                {
                    this.df_pb_childlevel_luv_id = value;
                    this.oldData.pb_childlevel_luv_id = value;
                    pb_childlevel_luv_id_changed = true;
                }
            }
            get
            {
                return this.df_pb_childlevel_luv_id;
            }
        }

        public Nullable<long> pb_childlevel_title_id
        {
            set
            {
                if (oldData.pb_childlevel_title_id != value)
                {
                    this.df_pb_childlevel_title_id = value;
                    this.oldData.pb_childlevel_title_id = value;
                    pb_childlevel_title_id_changed = true;
                }
            }
            get
            {
                return this.df_pb_childlevel_title_id;
            }
        }

        public String pb_status
        {
            set
            {
                // String != compares by value, so assigning an equal string with a different
                // reference does not raise pb_status_changed.
                if (oldData.pb_status != value)
                {
                    this.df_pb_status = value;
                    this.oldData.pb_status = value;
                    pb_status_changed = true;
                }
            }
            get
            {
                return this.df_pb_status;
            }
        }

        public Nullable<int> pb_dominant
        {
            set
            {
                if (oldData.pb_dominant != value)
                {
                    this.df_pb_dominant = value;
                    this.oldData.pb_dominant = value;
                    pb_dominant_changed = true;
                }
            }
            get
            {
                return this.df_pb_dominant;
            }
        }
        #endregion class Properties

        #region Data Base interface

        /// <summary>
        /// Reset the flags for changes in columns
        /// </summary>

        public void ResetChangesFlags()
        {
            // Clears all seven flags but leaves oldData and the field values as they are. The
            // loaders call it after every property and snapshot copy is set.
            pb_parentid_changed = false;

            pb_childid_changed = false;

            pb_quntity_changed = false;

            pb_childlevel_luv_id_changed = false;

            pb_childlevel_title_id_changed = false;

            pb_status_changed = false;

            pb_dominant_changed = false;

        }

        /// <summary>
        /// Assign next record in a SqlDataReader to this object
        /// </summary>

        public bool GetRecord(SqlDataReader dr, out ClsProductBundle ProductBundle)
        {
            // Fills a new object, so this instance is not modified.
            ProductBundle = new ClsProductBundle();
            try
            {
                // Advances the caller's reader by exactly one row and never closes it, so the
                // caller owns the reader. When no row is left, the out value is null and the
                // method still returns true.
                if (dr.Read())
                {
                    // set the class properties ClsProductBundle
                    if (!Convert.IsDBNull(dr["pb_parentid"]))
                    {
                        ProductBundle.pb_parentid
                             = Convert.ToInt64(
                               dr["pb_parentid"].ToString());
                    }
                    else
                        ProductBundle.pb_parentid = 0;

                    // Key columns read as 0 when NULL, while the other columns read as null below.
                    // Each value is then copied into oldData so the snapshot matches the row.
                    ProductBundle.oldData.pb_parentid = ProductBundle.pb_parentid;

                    if (!Convert.IsDBNull(dr["pb_childid"]))
                    {
                        ProductBundle.pb_childid
                             = Convert.ToInt64(
                               dr["pb_childid"].ToString());
                    }
                    else
                        ProductBundle.pb_childid = 0;

                    ProductBundle.oldData.pb_childid = ProductBundle.pb_childid;

                    if (!Convert.IsDBNull(dr["pb_quntity"]))
                    {
                        // Each value is formatted to a string and then converted. A stored value
                        // outside the Int32 range makes Convert.ToInt32 throw, and that lands in
                        // the catch below.
                        ProductBundle.pb_quntity
                             = Convert.ToInt32(
                               dr["pb_quntity"].ToString());
                    }
                    else
                        ProductBundle.pb_quntity = null;

                    ProductBundle.oldData.pb_quntity = ProductBundle.pb_quntity;

                    if (!Convert.IsDBNull(dr["pb_childlevel_luv_id"]))
                    {
                        ProductBundle.pb_childlevel_luv_id
                             = Convert.ToInt64(
                               dr["pb_childlevel_luv_id"].ToString());
                    }
                    else
                        ProductBundle.pb_childlevel_luv_id = null;

                    ProductBundle.oldData.pb_childlevel_luv_id = ProductBundle.pb_childlevel_luv_id;

                    if (!Convert.IsDBNull(dr["pb_childlevel_title_id"]))
                    {
                        ProductBundle.pb_childlevel_title_id
                             = Convert.ToInt64(
                               dr["pb_childlevel_title_id"].ToString());
                    }
                    else
                        ProductBundle.pb_childlevel_title_id = null;

                    ProductBundle.oldData.pb_childlevel_title_id = ProductBundle.pb_childlevel_title_id;

                    if (!Convert.IsDBNull(dr["pb_status"]))
                    {
                        ProductBundle.pb_status
                             = Convert.ToString(
                               dr["pb_status"].ToString());
                    }
                    else
                        ProductBundle.pb_status = null;

                    ProductBundle.oldData.pb_status = ProductBundle.pb_status;

                    if (!Convert.IsDBNull(dr["pb_dominant"]))
                    {
                        ProductBundle.pb_dominant
                             = Convert.ToInt32(
                               dr["pb_dominant"].ToString());
                    }
                    else
                        ProductBundle.pb_dominant = null;

                    ProductBundle.oldData.pb_dominant = ProductBundle.pb_dominant;

                    // Flags are cleared only after all columns are set, so the setters' flag
                    // changes during loading do not survive.
                    ProductBundle.ResetChangesFlags();
                }
                else
                    ProductBundle = null;
                // True covers both a row being read and the reader already being at its end, so
                // callers tell the two apart by the null out value.
                return true;
            }
            catch (Exception ex)
            {
                // On error: a message box under debugMode, a rethrow under debugExceptionsMode,
                // and otherwise a null out value and false.
                if (debugMode == true)
                    MessageBox.Show(ex.Message);

                if (debugExceptionsMode == true)
                    throw ex;
                else
                {
                    ProductBundle = null;
                    return false;
                }
            }
        }

        /// <summary>
        /// Find a record that matches the condition
        /// </summary>

        public bool GetRecord(String condition, out ClsProductBundle ProductBundle)
        {
            // The condition is appended after WHERE as raw SQL text, so it may also carry an ORDER
            // BY, which GetNext and GetPrevious rely on. For example, the condition
            // pb_parentid='5' gives SELECT * FROM [ProductBundle] WHERE pb_parentid='5'.
            String queryString = "SELECT * FROM [ProductBundle]";

            queryString = queryString + " WHERE " + condition;

            // Pre-created so there is an object to fill, and it is replaced by null when no row
            // matches or when an error is handled.
            ProductBundle = new ClsProductBundle();

            try
            {
                // Opens its own SqlEngine from connectionString instead of using the shared
                // sqlEngine that the list methods use.
                SqlEngine sqlEngine = new SqlEngine(connectionString);
                SqlDataReader dr;
                if (sqlEngine.ReadData(queryString, out dr) == false)
                    throw new Exception("Error in Get function");

                // Only the first returned row is read. When the condition matches several rows the
                // rest are ignored, so an ORDER BY inside the condition decides which row is
                // returned.
                if (dr.Read())
                {
                    // set the class properties ClsProductBundle
                    if (!Convert.IsDBNull(dr["pb_parentid"]))
                    {
                        ProductBundle.pb_parentid
                             = Convert.ToInt64(
                               dr["pb_parentid"].ToString());
                    }
                    else
                        ProductBundle.pb_parentid = 0;

                    ProductBundle.oldData.pb_parentid = ProductBundle.pb_parentid;

                    if (!Convert.IsDBNull(dr["pb_childid"]))
                    {
                        ProductBundle.pb_childid
                             = Convert.ToInt64(
                               dr["pb_childid"].ToString());
                    }
                    else
                        ProductBundle.pb_childid = 0;

                    ProductBundle.oldData.pb_childid = ProductBundle.pb_childid;

                    if (!Convert.IsDBNull(dr["pb_quntity"]))
                    {
                        ProductBundle.pb_quntity
                             = Convert.ToInt32(
                               dr["pb_quntity"].ToString());
                    }
                    else
                        ProductBundle.pb_quntity = null;

                    ProductBundle.oldData.pb_quntity = ProductBundle.pb_quntity;

                    if (!Convert.IsDBNull(dr["pb_childlevel_luv_id"]))
                    {
                        ProductBundle.pb_childlevel_luv_id
                             = Convert.ToInt64(
                               dr["pb_childlevel_luv_id"].ToString());
                    }
                    else
                        ProductBundle.pb_childlevel_luv_id = null;

                    ProductBundle.oldData.pb_childlevel_luv_id = ProductBundle.pb_childlevel_luv_id;

                    if (!Convert.IsDBNull(dr["pb_childlevel_title_id"]))
                    {
                        ProductBundle.pb_childlevel_title_id
                             = Convert.ToInt64(
                               dr["pb_childlevel_title_id"].ToString());
                    }
                    else
                        ProductBundle.pb_childlevel_title_id = null;

                    ProductBundle.oldData.pb_childlevel_title_id = ProductBundle.pb_childlevel_title_id;

                    if (!Convert.IsDBNull(dr["pb_status"]))
                    {
                        ProductBundle.pb_status
                             = Convert.ToString(
                               dr["pb_status"].ToString());
                    }
                    else
                        ProductBundle.pb_status = null;

                    ProductBundle.oldData.pb_status = ProductBundle.pb_status;

                    if (!Convert.IsDBNull(dr["pb_dominant"]))
                    {
                        ProductBundle.pb_dominant
                             = Convert.ToInt32(
                               dr["pb_dominant"].ToString());
                    }
                    else
                        ProductBundle.pb_dominant = null;

                    ProductBundle.oldData.pb_dominant = ProductBundle.pb_dominant;

                    ProductBundle.ResetChangesFlags();
                }
                else
                    ProductBundle = null;
                dr.Close();

                // A true return with a null out value means no row matched, while false means the
                // read or a conversion failed.
                return true;
            }
            catch (Exception ex)
            {
                if (debugMode == true)
                    MessageBox.Show(ex.Message);

                if (debugExceptionsMode == true)
                    throw ex;
                else
                {
                    ProductBundle = null;
                    return false;
                }
            }
        }

        /// <summary>
        /// Find the unique record and assign to this object
        /// </summary>

        public bool GetRecord()
        {

            try
            {
                String condition;
                // Get only current fields
                condition = " WHERE ";

                // Add primary key columns to query condition

                condition = condition + "pb_parentid='" + this.df_pb_parentid.ToString() + "' AND ";

                // For example, keys 5 and 7 give " WHERE pb_parentid='5' AND pb_childid='7' AND ",
                // and cutting the last 5 characters drops the trailing " AND ".
                condition = condition + "pb_childid='" + this.df_pb_childid.ToString() + "' AND ";

                // Remove " AND " from the end
                condition = condition.Substring(0, condition.Length - 5);

                // Queries by the key values currently held in the df_ fields, so pb_parentid and
                // pb_childid must be set before the call.
                String queryString = "SELECT * FROM [ProductBundle]" + condition;

                try
                {
                    SqlEngine sqlEngine = new SqlEngine(connectionString);
                    SqlDataReader dr;
                    if (sqlEngine.ReadData(queryString, out dr) == false)
                        throw new Exception("Error in Get function");

                    // Writes the row into this object's own properties. The key setters raise both
                    // key flags again, and ResetChangesFlags at the end clears them.
                    if (dr.Read())
                    {
                        // set the class properties

                        if (!Convert.IsDBNull(dr["pb_parentid"]))
                        {
                            pb_parentid
                                 = Convert.ToInt64(
                                   dr["pb_parentid"].ToString());
                        }
                        else
                            pb_parentid = 0;

                        oldData.pb_parentid = pb_parentid;

                        if (!Convert.IsDBNull(dr["pb_childid"]))
                        {
                            pb_childid
                                 = Convert.ToInt64(
                                   dr["pb_childid"].ToString());
                        }
                        else
                            pb_childid = 0;

                        oldData.pb_childid = pb_childid;

                        if (!Convert.IsDBNull(dr["pb_quntity"]))
                        {
                            pb_quntity
                                 = Convert.ToInt32(
                                   dr["pb_quntity"].ToString());
                        }
                        else
                            pb_quntity = null;

                        oldData.pb_quntity = pb_quntity;

                        if (!Convert.IsDBNull(dr["pb_childlevel_luv_id"]))
                        {
                            pb_childlevel_luv_id
                                 = Convert.ToInt64(
                                   dr["pb_childlevel_luv_id"].ToString());
                        }
                        else
                            pb_childlevel_luv_id = null;

                        oldData.pb_childlevel_luv_id = pb_childlevel_luv_id;

                        if (!Convert.IsDBNull(dr["pb_childlevel_title_id"]))
                        {
                            pb_childlevel_title_id
                                 = Convert.ToInt64(
                                   dr["pb_childlevel_title_id"].ToString());
                        }
                        else
                            pb_childlevel_title_id = null;

                        oldData.pb_childlevel_title_id = pb_childlevel_title_id;

                        if (!Convert.IsDBNull(dr["pb_status"]))
                        {
                            pb_status
                                 = Convert.ToString(
                                   dr["pb_status"].ToString());
                        }
                        else
                            pb_status = null;

                        oldData.pb_status = pb_status;

                        if (!Convert.IsDBNull(dr["pb_dominant"]))
                        {
                            pb_dominant
                                 = Convert.ToInt32(
                                   dr["pb_dominant"].ToString());
                        }
                        else
                            pb_dominant = null;

                        oldData.pb_dominant = pb_dominant;

                        ResetChangesFlags();
                    }
                    else
                    {
                        // A missing row is closed and turned into an exception so it goes through
                        // the inner catch, which gives false or a rethrow like any other failure.
                        dr.Close();
                        throw new Exception("Record not found");
                    }
                    dr.Close();

                    return true;
                }
                catch (Exception ex)
                {
                    // When debugExceptionsMode is off, this catch falls through to return false.
                    // When it rethrows, the outer catch receives the same exception, so with
                    // debugMode set the message box appears twice.
                    if (debugMode == true)
                        MessageBox.Show(ex.Message);

                    if (debugExceptionsMode == true)
                        throw ex;
                }
                return false;
            }
            catch (Exception ex)
            {
                if (debugMode == true)
                    MessageBox.Show(ex.Message);

                if (debugExceptionsMode == true)
                    throw ex;
                else
                    return false;
            }
        }

        /// <summary>
        /// Find the unique record and assign to the out ProductBundle
        /// </summary>

        public bool GetRecord(out ClsProductBundle ProductBundle)
        {
            String condition;
            // Get only current fields
            condition = " WHERE ";

            // Add primary key columns to query condition

            condition = condition + "pb_parentid='" + this.df_pb_parentid.ToString() + "' AND ";

            condition = condition + "pb_childid='" + this.df_pb_childid.ToString() + "' AND ";

            // Remove " AND " from the end
            condition = condition.Substring(0, condition.Length - 5);

            // The new object starts with this record's keys, which raises both key flags. On a
            // found row those are overwritten from the database and the flags cleared, and
            // otherwise the object is dropped for null.
            ProductBundle = new ClsProductBundle(this.df_pb_parentid, this.df_pb_childid);

            // Leaves this instance unchanged, and only the out object receives the row.
            String queryString = "SELECT * FROM [ProductBundle]" + condition;

            try
            {
                SqlEngine sqlEngine = new SqlEngine(connectionString);
                SqlDataReader dr;
                if (sqlEngine.ReadData(queryString, out dr) == false)
                    throw new Exception("Error in Get function");

                if (dr.Read())
                {
                    // set the class properties ClsProductBundle
                    if (!Convert.IsDBNull(dr["pb_parentid"]))
                    {
                        ProductBundle.pb_parentid
                             = Convert.ToInt64(
                               dr["pb_parentid"].ToString());
                    }
                    else
                        ProductBundle.pb_parentid = 0;

                    ProductBundle.oldData.pb_parentid = ProductBundle.pb_parentid;

                    if (!Convert.IsDBNull(dr["pb_childid"]))
                    {
                        ProductBundle.pb_childid
                             = Convert.ToInt64(
                               dr["pb_childid"].ToString());
                    }
                    else
                        ProductBundle.pb_childid = 0;

                    ProductBundle.oldData.pb_childid = ProductBundle.pb_childid;

                    if (!Convert.IsDBNull(dr["pb_quntity"]))
                    {
                        ProductBundle.pb_quntity
                             = Convert.ToInt32(
                               dr["pb_quntity"].ToString());
                    }
                    else
                        ProductBundle.pb_quntity = null;

                    ProductBundle.oldData.pb_quntity = ProductBundle.pb_quntity;

                    if (!Convert.IsDBNull(dr["pb_childlevel_luv_id"]))
                    {
                        ProductBundle.pb_childlevel_luv_id
                             = Convert.ToInt64(
                               dr["pb_childlevel_luv_id"].ToString());
                    }
                    else
                        ProductBundle.pb_childlevel_luv_id = null;

                    ProductBundle.oldData.pb_childlevel_luv_id = ProductBundle.pb_childlevel_luv_id;

                    if (!Convert.IsDBNull(dr["pb_childlevel_title_id"]))
                    {
                        ProductBundle.pb_childlevel_title_id
                             = Convert.ToInt64(
                               dr["pb_childlevel_title_id"].ToString());
                    }
                    else
                        ProductBundle.pb_childlevel_title_id = null;

                    ProductBundle.oldData.pb_childlevel_title_id = ProductBundle.pb_childlevel_title_id;

                    if (!Convert.IsDBNull(dr["pb_status"]))
                    {
                        ProductBundle.pb_status
                             = Convert.ToString(
                               dr["pb_status"].ToString());
                    }
                    else
                        ProductBundle.pb_status = null;

                    ProductBundle.oldData.pb_status = ProductBundle.pb_status;

                    if (!Convert.IsDBNull(dr["pb_dominant"]))
                    {
                        ProductBundle.pb_dominant
                             = Convert.ToInt32(
                               dr["pb_dominant"].ToString());
                    }
                    else
                        ProductBundle.pb_dominant = null;

                    ProductBundle.oldData.pb_dominant = ProductBundle.pb_dominant;

                    ProductBundle.ResetChangesFlags();
                }
                else
                    ProductBundle = null;
                dr.Close();

                return true;
            }
            catch (Exception ex)
            {
                if (debugMode == true)
                    MessageBox.Show(ex.Message);

                if (debugExceptionsMode == true)
                    throw ex;
                else
                {
                    ProductBundle = null;
                    return false;
                }
            }
        }

        /// <summary>
        /// Find all ProductBundles that match the condition
        /// </summary>

        public bool GetRecords(string condition,
                               out ArrayList ProductBundleRecords)
        {
            // The list is created before the try, so it is non-null on every return path, though
            // after a failure it may hold the rows added before the error.
            ProductBundleRecords = new ArrayList();
            ClsProductBundle ProductBundle;
            String queryString = "SELECT * FROM [ProductBundle]";

            queryString = queryString + " WHERE " + condition;

            SqlDataReader dr;

            try
            {
                // Uses the shared sqlEngine, unlike GetRecord(String), which opens its own engine.
                if (sqlEngine.ReadData(queryString, out dr) == false)
                    throw new Exception("Error in Get function");
                while (dr.Read())
                {
                    // One new object per row, filled the same way as in GetRecord, so each list
                    // entry is independent and starts with every flag cleared.
                    ProductBundle = new ClsProductBundle();

                    // set the class properties ClsProductBundle

                    if (!Convert.IsDBNull(dr["pb_parentid"]))
                    {
                        ProductBundle.pb_parentid
                             = Convert.ToInt64(
                               dr["pb_parentid"].ToString());
                    }
                    else
                        ProductBundle.pb_parentid = 0;

                    ProductBundle.oldData.pb_parentid = ProductBundle.pb_parentid;

                    if (!Convert.IsDBNull(dr["pb_childid"]))
                    {
                        ProductBundle.pb_childid
                             = Convert.ToInt64(
                               dr["pb_childid"].ToString());
                    }
                    else
                        ProductBundle.pb_childid = 0;

                    ProductBundle.oldData.pb_childid = ProductBundle.pb_childid;

                    if (!Convert.IsDBNull(dr["pb_quntity"]))
                    {
                        ProductBundle.pb_quntity
                             = Convert.ToInt32(
                               dr["pb_quntity"].ToString());
                    }
                    else
                        ProductBundle.pb_quntity = null;

                    ProductBundle.oldData.pb_quntity = ProductBundle.pb_quntity;

                    if (!Convert.IsDBNull(dr["pb_childlevel_luv_id"]))
                    {
                        ProductBundle.pb_childlevel_luv_id
                             = Convert.ToInt64(
                               dr["pb_childlevel_luv_id"].ToString());
                    }
                    else
                        ProductBundle.pb_childlevel_luv_id = null;

                    ProductBundle.oldData.pb_childlevel_luv_id = ProductBundle.pb_childlevel_luv_id;

                    if (!Convert.IsDBNull(dr["pb_childlevel_title_id"]))
                    {
                        ProductBundle.pb_childlevel_title_id
                             = Convert.ToInt64(
                               dr["pb_childlevel_title_id"].ToString());
                    }
                    else
                        ProductBundle.pb_childlevel_title_id = null;

                    ProductBundle.oldData.pb_childlevel_title_id = ProductBundle.pb_childlevel_title_id;

                    if (!Convert.IsDBNull(dr["pb_status"]))
                    {
                        ProductBundle.pb_status
                             = Convert.ToString(
                               dr["pb_status"].ToString());
                    }
                    else
                        ProductBundle.pb_status = null;

                    ProductBundle.oldData.pb_status = ProductBundle.pb_status;

                    if (!Convert.IsDBNull(dr["pb_dominant"]))
                    {
                        ProductBundle.pb_dominant
                             = Convert.ToInt32(
                               dr["pb_dominant"].ToString());
                    }
                    else
                        ProductBundle.pb_dominant = null;

                    ProductBundle.oldData.pb_dominant = ProductBundle.pb_dominant;

                    ProductBundle.ResetChangesFlags();

                    ProductBundleRecords.Add(ProductBundle);
                }
                dr.Close();

                // A condition that matches nothing yields an empty list and true.
                return true;
            }
            catch (Exception ex)
            {
                if (debugMode == true)
                    MessageBox.Show(ex.Message);

                if (debugExceptionsMode == true)
                    throw ex;
                else
                    return false;
            }
        }

        /// <summary>
        /// Find all ProductBundle records
        /// </summary>

        public bool GetAll(out ArrayList ProductBundleRecords)
        {
            // Works like GetRecords without a WHERE clause, so every row of the table is returned
            // in whatever order the database supplies.
            ProductBundleRecords = new ArrayList();
            ClsProductBundle ProductBundle;
            String queryString = "SELECT * FROM [ProductBundle]";

            SqlDataReader dr;

            try
            {
                if (sqlEngine.ReadData(queryString, out dr) == false)
                    throw new Exception("Error in Get function");

                while (dr.Read())
                {
                    ProductBundle = new ClsProductBundle();

                    // set the class properties ClsProductBundle

                    if (!Convert.IsDBNull(dr["pb_parentid"]))
                    {
                        ProductBundle.pb_parentid
                             = Convert.ToInt64(
                               dr["pb_parentid"].ToString());
                    }
                    else
                        ProductBundle.pb_parentid = 0;

                    ProductBundle.oldData.pb_parentid = ProductBundle.pb_parentid;

                    if (!Convert.IsDBNull(dr["pb_childid"]))
                    {
                        ProductBundle.pb_childid
                             = Convert.ToInt64(
                               dr["pb_childid"].ToString());
                    }
                    else
                        ProductBundle.pb_childid = 0;

                    ProductBundle.oldData.pb_childid = ProductBundle.pb_childid;

                    if (!Convert.IsDBNull(dr["pb_quntity"]))
                    {
                        ProductBundle.pb_quntity
                             = Convert.ToInt32(
                               dr["pb_quntity"].ToString());
                    }
                    else
                        ProductBundle.pb_quntity = null;

                    ProductBundle.oldData.pb_quntity = ProductBundle.pb_quntity;

                    if (!Convert.IsDBNull(dr["pb_childlevel_luv_id"]))
                    {
                        ProductBundle.pb_childlevel_luv_id
                             = Convert.ToInt64(
                               dr["pb_childlevel_luv_id"].ToString());
                    }
                    else
                        ProductBundle.pb_childlevel_luv_id = null;

                    ProductBundle.oldData.pb_childlevel_luv_id = ProductBundle.pb_childlevel_luv_id;

                    if (!Convert.IsDBNull(dr["pb_childlevel_title_id"]))
                    {
                        ProductBundle.pb_childlevel_title_id
                             = Convert.ToInt64(
                               dr["pb_childlevel_title_id"].ToString());
                    }
                    else
                        ProductBundle.pb_childlevel_title_id = null;

                    ProductBundle.oldData.pb_childlevel_title_id = ProductBundle.pb_childlevel_title_id;

                    if (!Convert.IsDBNull(dr["pb_status"]))
                    {
                        ProductBundle.pb_status
                             = Convert.ToString(
                               dr["pb_status"].ToString());
                    }
                    else
                        ProductBundle.pb_status = null;

                    ProductBundle.oldData.pb_status = ProductBundle.pb_status;

                    if (!Convert.IsDBNull(dr["pb_dominant"]))
                    {
                        ProductBundle.pb_dominant
                             = Convert.ToInt32(
                               dr["pb_dominant"].ToString());
                    }
                    else
                        ProductBundle.pb_dominant = null;

                    ProductBundle.oldData.pb_dominant = ProductBundle.pb_dominant;

                    ProductBundle.ResetChangesFlags();
                    ProductBundleRecords.Add(ProductBundle);
                }
                dr.Close();

                if (ProductBundleRecords.Count == 0)
                    ProductBundle = null;

                return true;
            }
            catch (Exception ex)
            {
                if (debugMode == true)
                    MessageBox.Show(ex.Message);

                if (debugExceptionsMode == true)
                    throw ex;
                else
                    return false;
            }
        }

        /// <summary>
        /// Find the next record from the sort column list
        /// </summary>

        public bool GetNext(String colName, String cmpValue,
                            out ClsProductBundle nextRecord)
        {
            // Builds a condition for GetRecord(String) in which colName must be greater than the
            // quoted cmpValue, sorted ascending so that the first row is the next one. For
            // example, pb_parentid with "12" gives pb_parentid>'12' ORDER BY pb_parentid. Single
            // quotes in cmpValue are doubled, null becomes an empty string, and colName is
            // inserted as given.
            return GetRecord(colName + ">'" + (cmpValue ?? "").Replace("'", "''") + "' ORDER BY " + colName,
                             out nextRecord);
        }

        /// <summary>
        /// Find the next record from the sort column list that matches condition
        /// </summary>

        public bool GetNext(String colName, String cmpValue, string sqlCondition,
                            out ClsProductBundle nextRecord)
        {
            // Same as above with sqlCondition joined by AND after the comparison. It is inserted
            // as given, and an OR inside it binds looser than that AND, so wrapping it in
            // parentheses keeps it scoped.
            return GetRecord(colName + ">'" + (cmpValue ?? "").Replace("'", "''") + "' AND " + sqlCondition + " ORDER BY " + colName,
                             out nextRecord);
        }

        /// <summary>
        /// Find the previous record from the sort column list (may be null)
        /// </summary>

        public bool GetPrevious(String colName, String cmpValue,
                                out ClsProductBundle prevRecord)
        {
            // Mirror of GetNext, using a less-than comparison with DESC ordering, so the first row
            // returned holds the nearest smaller value.
            return GetRecord(colName + "<'" + (cmpValue ?? "").Replace("'", "''") + "' ORDER BY " + colName + " DESC",
                             out prevRecord);
        }

        /// <summary>
        /// Find the previous record from the sort column list that matches condition
        /// </summary>

        public bool GetPrevious(String colName, String cmpValue, string sqlCondition,
                                out ClsProductBundle prevRecord)
        {
            return GetRecord(colName + "<'" + (cmpValue ?? "").Replace("'", "''") + "' AND " + sqlCondition + " ORDER BY " + colName + " DESC",
                             out prevRecord);
        }

        /// <summary>
        /// Find the first record from the sort column list(may be null)
        /// </summary>

        public bool GetFirst(String colName, out ClsProductBundle firstRecord)
        {
            // firstRecord stays null until a row is read, so an empty table gives null and true.
            firstRecord = null;
            SqlDataReader dr;
            // A failed ReadData is returned as false here. A failure inside
            // GetRecord(SqlDataReader) is thrown instead, and this method does not catch it.
            if (sqlEngine.ReadData("SELECT * FROM [ProductBundle] ORDER BY " + colName, out dr) == false)
                return false;
            else
            {
                // Reads only the first row of the ordered result, and the reader is closed right
                // afterwards.
                if (GetRecord(dr, out firstRecord) == false)
                    throw new Exception("Error in Get function");
                
                dr.Close();

                return true;
            }
        }

        /// <summary>
        /// Find the first record from the sort column list that matches condition
        /// </summary>

        public bool GetFirst(String colName, string sqlCondition, out ClsProductBundle firstRecord)
        {
            firstRecord = null;
            SqlDataReader dr;
            // sqlCondition goes between WHERE and ORDER BY as raw SQL text.
            if (sqlEngine.ReadData("SELECT * FROM [ProductBundle] WHERE " + sqlCondition + " ORDER BY " + colName,
                                    out dr) == false)
                return false;
            else
            {
                if (GetRecord(dr, out firstRecord) == false)
                    throw new Exception("Error in Get function");

                dr.Close();

                return true;
            }

        }

        /// <summary>
        /// Find the last record from the sort column list(may be null)
        /// </summary>

        public bool GetLast(String colName, out ClsProductBundle lastRecord)
        {
            lastRecord = null;
            SqlDataReader dr;
            // Sorting DESC and taking the first row through GetRecord(SqlDataReader) yields the
            // last record by colName.
            if (sqlEngine.ReadData("SELECT * FROM [ProductBundle] ORDER BY " + colName + " DESC", out dr) == false)
                return false;
            else
            {
                if (GetRecord(dr, out lastRecord) == false)
                    throw new Exception("Error in Get function");

                dr.Close();

                return true;
            }
        }
        #endregion Data Base interface
    }

}
