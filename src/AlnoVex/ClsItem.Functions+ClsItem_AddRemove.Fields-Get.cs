/*
 * Loads rows from the [item] and [item_AddRemove] tables into in-memory objects, one object per
 * row. Every reader follows the same path: it runs a SELECT through an SqlEngine, copies each
 * column into a property with a fixed default for DBNull, mirrors the value into the object's
 * oldData snapshot, and finally calls ResetChangesFlags so a freshly loaded object reports no
 * pending changes. ClsItem_AddRemove keeps a per-field changed flag that its property setters
 * raise. Its GetNext, GetPrevious and GetFirst helpers build WHERE and ORDER BY text and return
 * the first row the query yields. Failures are caught, optionally shown in a MessageBox or
 * rethrown depending on debugMode and debugExceptionsMode, and otherwise reported as a false
 * return value.
 */
using System;
using System.Linq;
using System.Collections;
using System.Windows.Forms;
using GenericDBEngine;
using System.Data.SqlClient;
using System.Globalization;
namespace AlnoVex
{
    public static partial class ClsValdaren_db1
    {
        public partial class ClsItem
        {
            public static partial class Functions
            {
                //==============================================
                //   get all records from the DB table                    
                public static bool GetAll(out ArrayList itemRecords)
                {
                    // The out list is created before the try, so a caller still gets a list when
                    // false is returned; rows read before a failure stay in it.
                    itemRecords = new ArrayList();
                    // Reused for each row; a fresh ClsItem is created per row, so no list entry
                    // shares an instance.
                    ClsItem item;
                    // Form the sql condition
                    string query = "SELECT * FROM [item]";

                    // Filled by sqlEngine.ReadData; this method closes it only after all rows have
                    // been read.
                    SqlDataReader dr;

                    // Anything thrown by the query or a conversion lands in the catch below, which
                    // turns it into a false return unless debugExceptionsMode rethrows it.
                    try
                    {
                        // Get from the database
                        if (!sqlEngine.ReadData(query, out dr))
                            throw new Exception("Error in Get function");

                        // One ClsItem per row; an empty table skips the loop and leaves the list
                        // empty.
                        while (dr.Read())
                        {
                            item = new ClsItem();
                            // Each column is tested for DBNull and, when present, converted from
                            // its string form. Missing numeric columns become 0 or 0.0, while
                            // item_name, item_dealer_price, item_image, item_isGroup, item_BarCode
                            // and item_Description become null, so those six properties must
                            // accept null.
                            if (!Convert.IsDBNull(dr["item_id"]))
                                item.item_id = Convert.ToInt64(dr["item_id"].ToString());
                            else
                                item.item_id = 0;
                            // Copying into oldData right after each assignment makes the snapshot
                            // equal the loaded row, the baseline later change checks compare
                            // against.
                            item.oldData.item_id = item.item_id;
                            if (!Convert.IsDBNull(dr["item_type"]))
                                item.item_type = Convert.ToInt64(dr["item_type"].ToString());
                            else
                                item.item_type = 0;
                            item.oldData.item_type = item.item_type;
                            if (!Convert.IsDBNull(dr["item_name"]))
                                item.item_name = Convert.ToString(dr["item_name"].ToString());
                            else
                                item.item_name = null;
                            item.oldData.item_name = item.item_name;
                            if (!Convert.IsDBNull(dr["item_cost"]))
                                item.item_cost = Convert.ToDouble(dr["item_cost"].ToString());
                            else
                                item.item_cost = 0.0;
                            item.oldData.item_cost = item.item_cost;
                            if (!Convert.IsDBNull(dr["item_price"]))
                                item.item_price = Convert.ToDouble(dr["item_price"].ToString());
                            else
                                item.item_price = 0.0;
                            item.oldData.item_price = item.item_price;
                            if (!Convert.IsDBNull(dr["item_dealer_price"]))
                                item.item_dealer_price = Convert.ToDouble(dr["item_dealer_price"].ToString());
                            else
                                item.item_dealer_price = null;
                            // Unlike item_price and item_cost, a missing dealer price stays null
                            // instead of 0.0, so "no dealer price" and "dealer price of zero"
                            // remain distinguishable.
                            item.oldData.item_dealer_price = item.item_dealer_price;
                            if (!Convert.IsDBNull(dr["item_count"]))
                                item.item_count = Convert.ToInt32(dr["item_count"].ToString());
                            else
                                item.item_count = 0;
                            item.oldData.item_count = item.item_count;
                            if (!Convert.IsDBNull(dr["item_supplier"]))
                                item.item_supplier = Convert.ToInt64(dr["item_supplier"].ToString());
                            else
                                item.item_supplier = 0;
                            item.oldData.item_supplier = item.item_supplier;
                            if (!Convert.IsDBNull(dr["item_active"]))
                                item.item_active = Convert.ToByte(dr["item_active"].ToString());
                            else
                                item.item_active = 0;
                            item.oldData.item_active = item.item_active;
                            if (!Convert.IsDBNull(dr["item_image"]))
                                item.item_image = Convert.ToInt64(dr["item_image"].ToString());
                            else
                                item.item_image = null;
                            // A missing image reference stays null rather than 0.
                            item.oldData.item_image = item.item_image;
                            if (!Convert.IsDBNull(dr["item_isGroup"]))
                                item.item_isGroup = Convert.ToByte(dr["item_isGroup"].ToString());
                            else
                                item.item_isGroup = null;
                            item.oldData.item_isGroup = item.item_isGroup;
                            // The barcode column is parsed as a 64-bit integer from its text, so a
                            // non-numeric stored value makes Convert.ToInt64 throw and the whole
                            // call return false.
                            if (!Convert.IsDBNull(dr["item_BarCode"]))
                                item.item_BarCode = Convert.ToInt64(dr["item_BarCode"].ToString());
                            else
                                item.item_BarCode = null;
                            item.oldData.item_BarCode = item.item_BarCode;
                            if (!Convert.IsDBNull(dr["item_Description"]))
                                item.item_Description = Convert.ToString(dr["item_Description"].ToString());
                            else
                                item.item_Description = null;
                            item.oldData.item_Description = item.item_Description;
                            if (!Convert.IsDBNull(dr["item_ReorderPoint"]))
                                item.item_ReorderPoint = Convert.ToInt32(dr["item_ReorderPoint"].ToString());
                            else
                                item.item_ReorderPoint = 0;
                            item.oldData.item_ReorderPoint = item.item_ReorderPoint;
                            if (!Convert.IsDBNull(dr["item_Discount"]))
                                item.item_Discount = Convert.ToDouble(dr["item_Discount"].ToString());
                            else
                                item.item_Discount = 0.0;
                            item.oldData.item_Discount = item.item_Discount;

                            // The setters above may have raised change flags while loading;
                            // clearing them here makes a row read from the database look
                            // unmodified.
                            item.ResetChangesFlags();
                            // Add the value to ArrayList
                            itemRecords.Add(item);
                        }
                        // Close the DataReader
                        dr.Close();
                        if (itemRecords.Count == 0)
                            item = null;
                        // True means the query ran, not that rows were found; an empty table
                        // returns true with an empty list.
                        return true;
                    }
                    catch (Exception ex)
                    {
                        // With debugMode the message is shown; with debugExceptionsMode the
                        // exception propagates to the caller; with neither, execution falls
                        // through to return false.
                        if (debugMode) MessageBox.Show("" + ex.Message);
                        if (debugExceptionsMode) throw ex;
                    }
                    // Reached only after a caught exception that was not rethrown.
                    return false;
                }
                //===================================================
            }
        }
        public partial class ClsItem_AddRemove
        {
            //==============================================                
            private long df_iar_id;
            // Constructor
            public ClsItem_AddRemove() { }
            // Full Constructor
            public ClsItem_AddRemove(long iar_id, DateTime iar_date)
            {
                // Both keys are set through their properties, so iar_id_changed becomes true, and
                // iar_date_changed becomes true unless iar_date equals default(DateTime), the
                // backing field's starting value.
                this.iar_id = iar_id;
                this.iar_date = iar_date;
            }
            //==============================================
            public bool DependanciesExist(out bool dependancyExists)
            {
                // Starts true, so if relationshipChecks is empty the loop is skipped and the
                // method returns true with dependancyExists still true.
                dependancyExists = true;

                try
                {
                    //for each sql needed
                    foreach (string sql in relationshipChecks)
                    {
                        // Each entry is passed to DataExists, which overwrites dependancyExists; a
                        // false return from DataExists means the check itself failed, and that
                        // failure is passed on as false.
                        if (!sqlEngine.DataExists(sql, out dependancyExists))
                            return (false);
                        // Stops at the first check that finds rows, leaving the remaining queries
                        // unrun.
                        if (dependancyExists)
                            return (true);
                    }
                    // Reached only when every check ran and the last one reported no data, so
                    // dependancyExists is false here.
                    return true;
                }
                catch (Exception ex)
                {
                    // Same debug handling as elsewhere; without a rethrow the method returns
                    // false.
                    if (debugMode) MessageBox.Show("" + ex.Message);
                    if (debugExceptionsMode) throw ex;
                }
                return false;
            }
            // ToString
            public override string ToString()
            {
                // Returns the table name as a fixed string regardless of the object's field
                // values.
                return "item_AddRemove";
            }
            //==============================================
            private string basicQueryString = "SELECT * FROM [item_AddRemove]";
            /// <summary>
            /// Read/write text holding a plain SELECT over the whole table; callers may replace it.
            /// </summary>
            public string BasicQueryString
            {
                set { basicQueryString = value; }
                get { return basicQueryString; }
            }
            //==============================================
            #region properties

            private DateTime df_iar_date;
            /// <summary>
            /// Backing fields for the properties below; the readers assign through the properties,
            /// not directly to these fields.
            /// </summary>
            private int df_iar_amount;
            private double df_iar_cost;
            private long df_iar_emp;
            private long df_iar_branch;
            private int df_iar_adjustOnly;
            private string df_iar_note;
            //==============================================
            // Properties
            // iar_id
            public long iar_id
            {
                // Reads the backing field; the key is also read directly as df_iar_id when
                // GetRecord builds its WHERE clause.
                get { return df_iar_id; }
                set
                {
                    // Unlike iar_date, the id setter raises its flag on every assignment, even
                    // when the value is unchanged.
                    df_iar_id = value;
                    iar_id_changed = true;
                }
            }
            // iar_date
            public DateTime iar_date
            {
                get { return df_iar_date; }
                set
                {
                    // Compared against the current backing value, so assigning the same date
                    // leaves iar_date_changed untouched.
                    if (df_iar_date != value)
                    {
                        df_iar_date = value;
                        iar_date_changed = true;
                    }
                }
            }
            // iar_amount
            public int iar_amount
            {
                get { return df_iar_amount; }
                set
                {
                    // Stored without a comparison, so every assignment raises the flag.
                    df_iar_amount = value;
                    // oldData.iar_amount follows every assignment, so after a set the snapshot
                    // equals the new value rather than the loaded one.
                    oldData.iar_amount = value;
                    iar_amount_changed = true;
                }
            }
            // iar_cost
            public double iar_cost
            {
                get { return df_iar_cost; }
                set
                {
                    // The comparison is against oldData.iar_cost, not df_iar_cost: with oldData
                    // holding 3.5, assigning 3.5 changes nothing and the flag stays false;
                    // assigning 4.0 updates both copies and raises the flag.
                    if (oldData.iar_cost != value)
                    {
                        df_iar_cost = value;
                        oldData.iar_cost = value;
                        iar_cost_changed = true;
                    }
                }
            }
            // iar_emp
            public long iar_emp
            {
                get { return df_iar_emp; }
                set
                {
                    // Same unconditional pattern as iar_amount: backing field, snapshot and flag
                    // are all updated on every set.
                    df_iar_emp = value;
                    oldData.iar_emp = value;
                    iar_emp_changed = true;
                }
            }
            // iar_branch
            public long iar_branch
            {
                get { return df_iar_branch; }
                set
                {
                    // Unconditional like iar_emp; the snapshot always tracks the latest value.
                    df_iar_branch = value;
                    oldData.iar_branch = value;
                    iar_branch_changed = true;
                }
            }
            // iar_adjustOnly
            public int iar_adjustOnly
            {
                get { return df_iar_adjustOnly; }
                set
                {
                    // Unconditional; the flag is raised even when the same value is assigned
                    // again.
                    df_iar_adjustOnly = value;
                    oldData.iar_adjustOnly = value;
                    iar_adjustOnly_changed = true;
                }
            }
            // iar_note
            public string iar_note
            {
                get { return df_iar_note; }
                set
                {
                    // String != compares contents, so assigning equal text, or null when the
                    // snapshot is null, is ignored.
                    if (oldData.iar_note != value)
                    {
                        df_iar_note = value;
                        oldData.iar_note = value;
                        iar_note_changed = true;
                    }
                }
            }
            #endregion
            //==============================================
            //==============================================
            //revert all change flags to false
            public void ResetChangesFlags()
            {
                // Clears only the *_changed flags; the audit_* flags and the oldData snapshot are
                // left as they are.
                iar_id_changed = false;
                iar_date_changed = false;
                iar_amount_changed = false;
                iar_cost_changed = false;
                iar_emp_changed = false;
                iar_branch_changed = false;
                iar_adjustOnly_changed = false;
                iar_note_changed = false;
            }
            //==============================================
            public ArrayList relationshipChecks = new ArrayList();

            /// <summary>
            /// All flags start false, and the property setters raise them.
            /// </summary>
            bool iar_id_changed = false;
            bool iar_date_changed = false;
            bool iar_amount_changed = false;
            bool iar_cost_changed = false;
            bool iar_emp_changed = false;
            bool iar_branch_changed = false;
            bool iar_adjustOnly_changed = false;
            bool iar_note_changed = false;
            bool audit_iar_id = false;
            bool audit_iar_date = false;
            bool audit_iar_amount = false;
            bool audit_iar_cost = false;
            bool audit_iar_emp = false;
            bool audit_iar_branch = false;
            bool audit_iar_adjustOnly = false;
            bool audit_iar_note = false;

            /// <summary>
            /// One snapshot per instance; the readers write loaded values here, and several setters
            /// also update it on assignment.
            /// </summary>
            OldData oldData = new OldData();

            // get a record from the data reader
            public bool GetRecord(SqlDataReader dr, out ClsItem_AddRemove item_AddRemove)
            {
                // The out value is created before the try so it is never unassigned; it ends up
                // null when no row is read or an error occurs.
                item_AddRemove = new ClsItem_AddRemove();
                try
                {
                    // Reads only the next row of a reader owned by the caller; this overload never
                    // closes it, so the caller must.
                    if (dr.Read())
                    {
                        if (!Convert.IsDBNull(dr["iar_id"]))
                            item_AddRemove.iar_id = Convert.ToInt64(dr["iar_id"].ToString());
                        else
                            item_AddRemove.iar_id = 0;
                        item_AddRemove.oldData.iar_id = item_AddRemove.iar_id;
                        // A NULL date becomes new DateTime(), i.e. DateTime.MinValue, and a
                        // non-null date goes through its string form before Convert.ToDateTime
                        // parses it back.
                        if (!Convert.IsDBNull(dr["iar_date"]))
                            item_AddRemove.iar_date = Convert.ToDateTime(dr["iar_date"].ToString());
                        else
                            item_AddRemove.iar_date = new DateTime();
                        item_AddRemove.oldData.iar_date = item_AddRemove.iar_date;
                        // The iar_amount setter already copies into oldData, so the explicit copy
                        // on the following line only repeats it.
                        if (!Convert.IsDBNull(dr["iar_amount"]))
                            item_AddRemove.iar_amount = Convert.ToInt32(dr["iar_amount"].ToString());
                        else
                            item_AddRemove.iar_amount = 0;
                        item_AddRemove.oldData.iar_amount = item_AddRemove.iar_amount;
                        if (!Convert.IsDBNull(dr["iar_cost"]))
                            item_AddRemove.iar_cost = Convert.ToDouble(dr["iar_cost"].ToString());
                        else
                            item_AddRemove.iar_cost = 0.0;
                        item_AddRemove.oldData.iar_cost = item_AddRemove.iar_cost;
                        if (!Convert.IsDBNull(dr["iar_emp"]))
                            item_AddRemove.iar_emp = Convert.ToInt64(dr["iar_emp"].ToString());
                        else
                            item_AddRemove.iar_emp = 0;
                        item_AddRemove.oldData.iar_emp = item_AddRemove.iar_emp;
                        if (!Convert.IsDBNull(dr["iar_branch"]))
                            item_AddRemove.iar_branch = Convert.ToInt64(dr["iar_branch"].ToString());
                        else
                            item_AddRemove.iar_branch = 0;
                        item_AddRemove.oldData.iar_branch = item_AddRemove.iar_branch;
                        if (!Convert.IsDBNull(dr["iar_adjustOnly"]))
                            item_AddRemove.iar_adjustOnly = Convert.ToInt32(dr["iar_adjustOnly"].ToString());
                        else
                            item_AddRemove.iar_adjustOnly = 0;
                        item_AddRemove.oldData.iar_adjustOnly = item_AddRemove.iar_adjustOnly;
                        if (!Convert.IsDBNull(dr["iar_note"]))
                            item_AddRemove.iar_note = Convert.ToString(dr["iar_note"].ToString());
                        else
                            item_AddRemove.iar_note = null;
                        item_AddRemove.oldData.iar_note = item_AddRemove.iar_note;

                        // Loading went through the setters, which raised the flags; resetting
                        // makes the object report no changes.
                        item_AddRemove.ResetChangesFlags();
                    }
                    else
                        item_AddRemove = null;
                    // True with a null record means the reader had no further row; false is kept
                    // for errors.
                    return true;
                }
                catch (Exception ex)
                {
                    if (debugMode) MessageBox.Show("" + ex.Message);
                    if (debugExceptionsMode) throw ex;
                }
                // Reached only after a swallowed exception, so the caller never sees a half-filled
                // object.
                item_AddRemove = null;
                return false;
            }
            //==============================================
            // GetRecord 
            public bool GetRecord(string condition, out ClsItem_AddRemove item_AddRemove)
            {
                // Form the sql query string
                string sql = "SELECT * FROM [item_AddRemove]";
                // Add any conditions needed
                sql += " WHERE " + condition;

                // The condition above is inserted as-is after WHERE, so it can also carry an ORDER
                // BY tail, which GetNext and GetPrevious rely on.
                item_AddRemove = new ClsItem_AddRemove();
                // A new SqlEngine built from connectionString is used here; this local hides the
                // sqlEngine member used by GetRecords and GetAll.
                SqlEngine sqlEngine;
                SqlDataReader dr;

                try
                {
                    // Get a row from the database to fill the class
                    sqlEngine = new SqlEngine(connectionString);

                    // A false from ReadData is turned into an exception so it takes the same catch
                    // path as a conversion error.
                    if (!sqlEngine.ReadData(sql, out dr))
                        throw new Exception("Error in Get function");

                    // Only the first row is read; with an ORDER BY in the condition this is the
                    // first row in that order, and any further rows are ignored.
                    if (dr.Read())
                    {
                        if (!Convert.IsDBNull(dr["iar_id"]))
                            item_AddRemove.iar_id = Convert.ToInt64(dr["iar_id"].ToString());
                        else
                            item_AddRemove.iar_id = 0;
                        item_AddRemove.oldData.iar_id = item_AddRemove.iar_id;
                        if (!Convert.IsDBNull(dr["iar_date"]))
                            item_AddRemove.iar_date = Convert.ToDateTime(dr["iar_date"].ToString());
                        else
                            item_AddRemove.iar_date = new DateTime();
                        item_AddRemove.oldData.iar_date = item_AddRemove.iar_date;
                        if (!Convert.IsDBNull(dr["iar_amount"]))
                            item_AddRemove.iar_amount = Convert.ToInt32(dr["iar_amount"].ToString());
                        else
                            item_AddRemove.iar_amount = 0;
                        item_AddRemove.oldData.iar_amount = item_AddRemove.iar_amount;
                        if (!Convert.IsDBNull(dr["iar_cost"]))
                            item_AddRemove.iar_cost = Convert.ToDouble(dr["iar_cost"].ToString());
                        else
                            item_AddRemove.iar_cost = 0.0;
                        item_AddRemove.oldData.iar_cost = item_AddRemove.iar_cost;
                        if (!Convert.IsDBNull(dr["iar_emp"]))
                            item_AddRemove.iar_emp = Convert.ToInt64(dr["iar_emp"].ToString());
                        else
                            item_AddRemove.iar_emp = 0;
                        item_AddRemove.oldData.iar_emp = item_AddRemove.iar_emp;
                        if (!Convert.IsDBNull(dr["iar_branch"]))
                            item_AddRemove.iar_branch = Convert.ToInt64(dr["iar_branch"].ToString());
                        else
                            item_AddRemove.iar_branch = 0;
                        item_AddRemove.oldData.iar_branch = item_AddRemove.iar_branch;
                        if (!Convert.IsDBNull(dr["iar_adjustOnly"]))
                            item_AddRemove.iar_adjustOnly = Convert.ToInt32(dr["iar_adjustOnly"].ToString());
                        else
                            item_AddRemove.iar_adjustOnly = 0;
                        item_AddRemove.oldData.iar_adjustOnly = item_AddRemove.iar_adjustOnly;
                        if (!Convert.IsDBNull(dr["iar_note"]))
                            item_AddRemove.iar_note = Convert.ToString(dr["iar_note"].ToString());
                        else
                            item_AddRemove.iar_note = null;
                        item_AddRemove.oldData.iar_note = item_AddRemove.iar_note;

                        item_AddRemove.ResetChangesFlags();
                    }
                    else
                        item_AddRemove = null;
                    // The reader is closed whether or not a row was found.
                    dr.Close();
                    // True covers both outcomes; a null item_AddRemove tells the caller no row
                    // matched.
                    return true;
                }
                catch (Exception ex)
                {
                    if (debugMode) MessageBox.Show("" + ex.Message);
                    if (debugExceptionsMode) throw ex;
                }
                item_AddRemove = null;
                return false;
            }
            //==============================================
            // GetRecord ( by table's (all) primary keys)
            public bool GetRecord()
            {
                // SQL Condition
                string cond;

                try
                {
                    // Form the sql string
                    cond = " WHERE ";
                    // The key values come from the backing fields and are quoted as text, leaving
                    // conversion to the database; with iar_id 42 the clause starts " WHERE
                    // iar_id='42' AND ".
                    cond += "iar_id='" + df_iar_id.ToString() + "' AND ";
                    // The invariant culture and fixed pattern keep the date text independent of
                    // local settings; the pattern carries whole seconds only.
                    cond += "iar_date='" + df_iar_date.ToString("yyyy-MM-ddTHH:mm:ss", CultureInfo.InvariantCulture) + "' AND ";
                    // Trim the end of the string
                    cond = cond.Substring(0, cond.Length - 5);
                    // Form the sql input string
                    string cmdText = "SELECT * FROM [item_AddRemove]" + cond;
                    // The inner try covers the database work; the outer one covers building the
                    // condition text.
                    try
                    {
                        // Get a row from the database to fill the class
                        SqlEngine sqlEngine = new SqlEngine(connectionString);
                        SqlDataReader dr;

                        // The SELECT text is the table query plus the key condition, so at most
                        // the matching key row is expected.
                        if (!sqlEngine.ReadData(cmdText, out dr))
                            throw new Exception("Error in Get function");

                        // On a hit the values are written into this instance through its
                        // properties, replacing whatever it held.
                        if (dr.Read())
                        {
                            if (!Convert.IsDBNull(dr["iar_id"]))
                                iar_id = Convert.ToInt64(dr["iar_id"].ToString());
                            else
                                iar_id = 0;
                            // Each loaded value is copied into this object's own snapshot.
                            oldData.iar_id = iar_id;
                            if (!Convert.IsDBNull(dr["iar_date"]))
                                iar_date = Convert.ToDateTime(dr["iar_date"].ToString());
                            else
                                iar_date = new DateTime();
                            oldData.iar_date = iar_date;
                            if (!Convert.IsDBNull(dr["iar_amount"]))
                                iar_amount = Convert.ToInt32(dr["iar_amount"].ToString());
                            else
                                iar_amount = 0;
                            oldData.iar_amount = iar_amount;
                            if (!Convert.IsDBNull(dr["iar_cost"]))
                                iar_cost = Convert.ToDouble(dr["iar_cost"].ToString());
                            else
                                iar_cost = 0.0;
                            oldData.iar_cost = iar_cost;
                            if (!Convert.IsDBNull(dr["iar_emp"]))
                                iar_emp = Convert.ToInt64(dr["iar_emp"].ToString());
                            else
                                iar_emp = 0;
                            oldData.iar_emp = iar_emp;
                            if (!Convert.IsDBNull(dr["iar_branch"]))
                                iar_branch = Convert.ToInt64(dr["iar_branch"].ToString());
                            else
                                iar_branch = 0;
                            oldData.iar_branch = iar_branch;
                            if (!Convert.IsDBNull(dr["iar_adjustOnly"]))
                                iar_adjustOnly = Convert.ToInt32(dr["iar_adjustOnly"].ToString());
                            else
                                iar_adjustOnly = 0;
                            oldData.iar_adjustOnly = iar_adjustOnly;
                            if (!Convert.IsDBNull(dr["iar_note"]))
                                iar_note = Convert.ToString(dr["iar_note"].ToString());
                            else
                                iar_note = null;
                            oldData.iar_note = iar_note;

                            // Clears the flags the setters raised while loading, so only later
                            // edits register as changes.
                            ResetChangesFlags();
                        }
                        else
                        {
                            // Unlike the other GetRecord overloads, a missing row is an error
                            // here: the reader is closed first and the throw leads to a false
                            // return.
                            dr.Close();
                            throw new Exception("Record not found");
                        }
                        // Close the reader
                        dr.Close();

                        // True only when the key row was found and loaded into this instance.
                        return true;
                    }
                    catch (Exception ex)
                    {
                        // When debugExceptionsMode rethrows here, the exception also passes
                        // through the outer catch, which applies the same debug handling again.
                        if (debugMode) MessageBox.Show("" + ex.Message);
                        if (debugExceptionsMode) throw ex;
                    }
                    // Reached after a swallowed error from the read or a missing row.
                    return false;
                }
                catch (Exception ex)
                {
                    if (debugMode) MessageBox.Show("" + ex.Message);
                    if (debugExceptionsMode) throw ex;
                }
                // Reached only when building the condition text fails and the exception is not
                // rethrown.
                return false;
            }
            //==============================================

            //==============================================
            // GetRecord ( by table's (all) primary keys)

            public bool GetRecord(out ClsItem_AddRemove item_AddRemove)
            {
                // SQL Condition
                string cond;

                // Form the sql string
                cond = " WHERE ";
                // Builds the same key condition as the parameterless GetRecord from this object's
                // iar_id and iar_date.
                cond += "iar_id='" + df_iar_id.ToString() + "' AND ";
                // Trimming the last five characters removes the trailing " AND " left by the
                // loop-style concatenation.
                cond += "iar_date='" + df_iar_date.ToString("yyyy-MM-ddTHH:mm:ss", CultureInfo.InvariantCulture) + "' AND ";
                // Trim the end of the string
                cond = cond.Substring(0, cond.Length - 5);

                // The result starts with this object's keys, which also raises its key flags; the
                // row values then overwrite them and the final reset clears the flags.
                item_AddRemove = new ClsItem_AddRemove(df_iar_id, df_iar_date);
                // Form the sql input string
                string cmdText = "SELECT * FROM [item_AddRemove]" + cond;
                try
                {
                    // Get a row from the database to fill the class
                    SqlEngine sqlEngine = new SqlEngine(connectionString);
                    SqlDataReader dr;

                    if (!sqlEngine.ReadData(cmdText, out dr))
                        throw new Exception("Error in Get function");

                    // This instance is left untouched; only the new object receives the row.
                    if (dr.Read())
                    {

                        if (!Convert.IsDBNull(dr["iar_id"]))
                            item_AddRemove.iar_id = Convert.ToInt64(dr["iar_id"].ToString());
                        else
                            item_AddRemove.iar_id = 0;
                        item_AddRemove.oldData.iar_id = item_AddRemove.iar_id;
                        if (!Convert.IsDBNull(dr["iar_date"]))
                            item_AddRemove.iar_date = Convert.ToDateTime(dr["iar_date"].ToString());
                        else
                            item_AddRemove.iar_date = new DateTime();
                        item_AddRemove.oldData.iar_date = item_AddRemove.iar_date;
                        if (!Convert.IsDBNull(dr["iar_amount"]))
                            item_AddRemove.iar_amount = Convert.ToInt32(dr["iar_amount"].ToString());
                        else
                            item_AddRemove.iar_amount = 0;
                        item_AddRemove.oldData.iar_amount = item_AddRemove.iar_amount;
                        if (!Convert.IsDBNull(dr["iar_cost"]))
                            item_AddRemove.iar_cost = Convert.ToDouble(dr["iar_cost"].ToString());
                        else
                            item_AddRemove.iar_cost = 0.0;
                        item_AddRemove.oldData.iar_cost = item_AddRemove.iar_cost;
                        if (!Convert.IsDBNull(dr["iar_emp"]))
                            item_AddRemove.iar_emp = Convert.ToInt64(dr["iar_emp"].ToString());
                        else
                            item_AddRemove.iar_emp = 0;
                        item_AddRemove.oldData.iar_emp = item_AddRemove.iar_emp;
                        if (!Convert.IsDBNull(dr["iar_branch"]))
                            item_AddRemove.iar_branch = Convert.ToInt64(dr["iar_branch"].ToString());
                        else
                            item_AddRemove.iar_branch = 0;
                        item_AddRemove.oldData.iar_branch = item_AddRemove.iar_branch;
                        if (!Convert.IsDBNull(dr["iar_adjustOnly"]))
                            item_AddRemove.iar_adjustOnly = Convert.ToInt32(dr["iar_adjustOnly"].ToString());
                        else
                            item_AddRemove.iar_adjustOnly = 0;
                        item_AddRemove.oldData.iar_adjustOnly = item_AddRemove.iar_adjustOnly;
                        if (!Convert.IsDBNull(dr["iar_note"]))
                            item_AddRemove.iar_note = Convert.ToString(dr["iar_note"].ToString());
                        else
                            item_AddRemove.iar_note = null;
                        item_AddRemove.oldData.iar_note = item_AddRemove.iar_note;

                        // Clears the flags raised during loading, including those raised by the
                        // constructor.
                        item_AddRemove.ResetChangesFlags();
                    }
                    else
                        item_AddRemove = null;
                    // Close the reader
                    dr.Close();
                    // As with the condition overload, a missing row yields true and a null out
                    // value.
                    return true;
                }
                catch (Exception ex)
                {
                    if (debugMode) MessageBox.Show("" + ex.Message);
                    if (debugExceptionsMode) throw ex;
                }
                // Discards any partly filled object after a swallowed exception.
                item_AddRemove = null;
                return false;
            }
            //==============================================

            //==============================================
            //==============================================
            // Get records from the database

            public bool GetRecords(string condition, out ArrayList item_AddRemoveRecords)
            {
                // Created before the try so the out list exists even when false is returned.
                item_AddRemoveRecords = new ArrayList();
                ClsItem_AddRemove item_AddRemove;
                // Form the sql condition
                string query = "SELECT * FROM [item_AddRemove]";

                // Add any conditions needed
                query += " WHERE " + condition;

                // This overload uses the sqlEngine member in scope rather than creating a new
                // SqlEngine.
                SqlDataReader dr;

                try
                {
                    // Get from the database

                    if (!sqlEngine.ReadData(query, out dr))
                        throw new Exception("Error in Get function");

                    // Each row becomes a new object, loaded and reset the same way as in
                    // GetRecord.
                    while (dr.Read())
                    {

                        item_AddRemove = new ClsItem_AddRemove();
                        if (!Convert.IsDBNull(dr["iar_id"]))
                            item_AddRemove.iar_id = Convert.ToInt64(dr["iar_id"].ToString());
                        else
                            item_AddRemove.iar_id = 0;
                        item_AddRemove.oldData.iar_id = item_AddRemove.iar_id;
                        if (!Convert.IsDBNull(dr["iar_date"]))
                            item_AddRemove.iar_date = Convert.ToDateTime(dr["iar_date"].ToString());
                        else
                            item_AddRemove.iar_date = new DateTime();
                        item_AddRemove.oldData.iar_date = item_AddRemove.iar_date;
                        if (!Convert.IsDBNull(dr["iar_amount"]))
                            item_AddRemove.iar_amount = Convert.ToInt32(dr["iar_amount"].ToString());
                        else
                            item_AddRemove.iar_amount = 0;
                        item_AddRemove.oldData.iar_amount = item_AddRemove.iar_amount;
                        if (!Convert.IsDBNull(dr["iar_cost"]))
                            item_AddRemove.iar_cost = Convert.ToDouble(dr["iar_cost"].ToString());
                        else
                            item_AddRemove.iar_cost = 0.0;
                        item_AddRemove.oldData.iar_cost = item_AddRemove.iar_cost;
                        if (!Convert.IsDBNull(dr["iar_emp"]))
                            item_AddRemove.iar_emp = Convert.ToInt64(dr["iar_emp"].ToString());
                        else
                            item_AddRemove.iar_emp = 0;
                        item_AddRemove.oldData.iar_emp = item_AddRemove.iar_emp;
                        if (!Convert.IsDBNull(dr["iar_branch"]))
                            item_AddRemove.iar_branch = Convert.ToInt64(dr["iar_branch"].ToString());
                        else
                            item_AddRemove.iar_branch = 0;
                        item_AddRemove.oldData.iar_branch = item_AddRemove.iar_branch;
                        if (!Convert.IsDBNull(dr["iar_adjustOnly"]))
                            item_AddRemove.iar_adjustOnly = Convert.ToInt32(dr["iar_adjustOnly"].ToString());
                        else
                            item_AddRemove.iar_adjustOnly = 0;
                        item_AddRemove.oldData.iar_adjustOnly = item_AddRemove.iar_adjustOnly;
                        if (!Convert.IsDBNull(dr["iar_note"]))
                            item_AddRemove.iar_note = Convert.ToString(dr["iar_note"].ToString());
                        else
                            item_AddRemove.iar_note = null;
                        item_AddRemove.oldData.iar_note = item_AddRemove.iar_note;

                        // Each object enters the list with all change flags cleared.
                        item_AddRemove.ResetChangesFlags();
                        // Add the value to ArrayList
                        item_AddRemoveRecords.Add(item_AddRemove);
                    }
                    // Close the DataReader
                    dr.Close();
                    // True with an empty list when no row satisfies the condition.
                    return true;
                }
                catch (Exception ex)
                {
                    if (debugMode) MessageBox.Show("" + ex.Message);
                    if (debugExceptionsMode) throw ex;
                }
                return false;
            }
            //==============================================
            //==============================================
            // Get all records 

            public bool GetAll(out ArrayList item_AddRemoveRecords)
            {
                // Same as GetRecords but with no WHERE clause, so every row of the table is
                // loaded.
                item_AddRemoveRecords = new ArrayList();
                ClsItem_AddRemove item_AddRemove;
                // Form the sql condition
                string query = "SELECT * FROM [item_AddRemove]";

                SqlDataReader dr;

                try
                {
                    // Get from the database

                    if (!sqlEngine.ReadData(query, out dr))
                        throw new Exception("Error in Get function");

                    // Rows are added in the order the reader returns them; the query sets no ORDER
                    // BY.
                    while (dr.Read())
                    {
                        item_AddRemove = new ClsItem_AddRemove();
                        if (!Convert.IsDBNull(dr["iar_id"]))
                            item_AddRemove.iar_id = Convert.ToInt64(dr["iar_id"].ToString());
                        else
                            item_AddRemove.iar_id = 0;
                        item_AddRemove.oldData.iar_id = item_AddRemove.iar_id;
                        if (!Convert.IsDBNull(dr["iar_date"]))
                            item_AddRemove.iar_date = Convert.ToDateTime(dr["iar_date"].ToString());
                        else
                            item_AddRemove.iar_date = new DateTime();
                        item_AddRemove.oldData.iar_date = item_AddRemove.iar_date;
                        if (!Convert.IsDBNull(dr["iar_amount"]))
                            item_AddRemove.iar_amount = Convert.ToInt32(dr["iar_amount"].ToString());
                        else
                            item_AddRemove.iar_amount = 0;
                        item_AddRemove.oldData.iar_amount = item_AddRemove.iar_amount;
                        if (!Convert.IsDBNull(dr["iar_cost"]))
                            item_AddRemove.iar_cost = Convert.ToDouble(dr["iar_cost"].ToString());
                        else
                            item_AddRemove.iar_cost = 0.0;
                        item_AddRemove.oldData.iar_cost = item_AddRemove.iar_cost;
                        if (!Convert.IsDBNull(dr["iar_emp"]))
                            item_AddRemove.iar_emp = Convert.ToInt64(dr["iar_emp"].ToString());
                        else
                            item_AddRemove.iar_emp = 0;
                        item_AddRemove.oldData.iar_emp = item_AddRemove.iar_emp;
                        if (!Convert.IsDBNull(dr["iar_branch"]))
                            item_AddRemove.iar_branch = Convert.ToInt64(dr["iar_branch"].ToString());
                        else
                            item_AddRemove.iar_branch = 0;
                        item_AddRemove.oldData.iar_branch = item_AddRemove.iar_branch;
                        if (!Convert.IsDBNull(dr["iar_adjustOnly"]))
                            item_AddRemove.iar_adjustOnly = Convert.ToInt32(dr["iar_adjustOnly"].ToString());
                        else
                            item_AddRemove.iar_adjustOnly = 0;
                        item_AddRemove.oldData.iar_adjustOnly = item_AddRemove.iar_adjustOnly;
                        if (!Convert.IsDBNull(dr["iar_note"]))
                            item_AddRemove.iar_note = Convert.ToString(dr["iar_note"].ToString());
                        else
                            item_AddRemove.iar_note = null;
                        item_AddRemove.oldData.iar_note = item_AddRemove.iar_note;
                        // Reset last, so the flags raised by the setters do not survive loading.
                        item_AddRemove.ResetChangesFlags();
                        // Add the value to ArrayList
                        item_AddRemoveRecords.Add(item_AddRemove);
                    }
                    // Close the DataReader
                    dr.Close();
                    if (item_AddRemoveRecords.Count == 0)
                        item_AddRemove = null;
                    // True even when the table is empty; the list's Count tells the caller.
                    return true;
                }
                catch (Exception ex)
                {
                    if (debugMode) MessageBox.Show("" + ex.Message);
                    if (debugExceptionsMode) throw ex;
                }
                return false;
            }
            //==============================================
            //==============================================
            // Get Next Item

            public bool GetNext(string colName, string cmpValue, out ClsItem_AddRemove nextRecord)
            {

                // Asks for rows whose column is greater than the quoted value, sorted ascending,
                // and GetRecord keeps the first one: with colName iar_id and cmpValue "7" the
                // condition is "iar_id>'7' ORDER BY iar_id", giving the row with the next id after
                // 7.
                return GetRecord(colName + ">'" + QuoteLiteral(cmpValue) + "' ORDER BY " + colName, out nextRecord);
            }
            //==============================================
            // Double single quotes so a value stays inside its string literal
            private static string QuoteLiteral(string value)
            {
                // Doubles each single quote so the value stays inside its literal: a'b becomes
                // a''b. A null input returns null, which string concatenation turns into empty
                // text, giving ''.
                return value == null ? null : value.Replace("'", "''");
            }
            //==============================================
            public bool GetNext(string colName, string cmpValue, string sqlCondition, out ClsItem_AddRemove nextRecord)
            {

                // sqlCondition is placed between the comparison and ORDER BY without brackets, so
                // it must be a complete boolean expression that joins correctly with the preceding
                // AND.
                return GetRecord(colName + ">'" + QuoteLiteral(cmpValue) + "' AND " + sqlCondition + " ORDER BY " + colName, out nextRecord);
            }
            //==============================================
            // Get Previous Item

            public bool GetPrevious(string colName, string cmpValue, out ClsItem_AddRemove prevRecord)
            {
                // DESC makes the first row the largest value below cmpValue, so GetRecord returns
                // the previous record.
                return GetRecord(colName + "<'" + QuoteLiteral(cmpValue) + "' ORDER BY " + colName + " DESC", out prevRecord);
            }
            //==============================================
            public bool GetPrevious(string colName, string cmpValue, string sqlCondition, out ClsItem_AddRemove prevRecord)
            {
                // Same as the three-argument GetPrevious with the extra condition ANDed in before
                // the descending sort.
                return GetRecord(colName + "<'" + QuoteLiteral(cmpValue) + "' AND " + sqlCondition + " ORDER BY " + colName + " DESC", out prevRecord);
            }
            //==============================================
            // Get First Item

            public bool GetFirst(string colName, out ClsItem_AddRemove firstRecord)
            {
                // Set before the query so the out value is null if ReadData fails and false is
                // returned.
                firstRecord = null;
                SqlDataReader dr;
                // colName is placed into the ORDER BY text as given; a failed read returns false
                // without throwing, because this method has no try.
                if (!sqlEngine.ReadData("SELECT * FROM [item_AddRemove] ORDER BY " + colName, out dr))
                    return false;

                // Reads the first row of the sorted result; on an empty table GetRecord returns
                // true with a null record, so this method also returns true with null.
                if (!GetRecord(dr, out firstRecord))
                    throw new Exception("Error in Get function");

                // Closed here because GetRecord(dr, out) leaves the reader open.
                dr.Close();

                // True when the query ran, whether or not a row existed.
                return true;
            }
            //==============================================
            public bool GetFirst(string colName, string sqlCondition, out ClsItem_AddRemove firstRecord)
            {
                // Null until a row is read, matching the other GetFirst overload.
                firstRecord = null;
                SqlDataReader dr;
                // The condition goes after WHERE and the column after ORDER BY, both inserted as
                // given.
                if (!sqlEngine.ReadData("SELECT * FROM [item_AddRemove] WHERE " + sqlCondition + " ORDER BY " + colName, out dr))
                    return false;

                // A false from GetRecord becomes an exception that is not caught here, so it
                // reaches the caller.
                if (!GetRecord(dr, out firstRecord))
                    throw new Exception("Error in Get function");

                // Closes the reader that GetRecord left open.
                dr.Close();

                // True even when nothing matched; firstRecord is null in that case.
                return true;
            }
            //==============================================
        }

    }
}
