/*
 * Represents one row of the idregistery table, keyed in its lookups by id, table_name and
 * branch_id, and loads it through several GetRecord overloads. Each property setter writes the
 * backing field and the matching field of the nested oldData record. Most setters also raise a
 * per-column changed flag, which ResetChangesFlags clears once a load completes. The overloads
 * differ in where the row comes from (an already open reader, a caller's condition, or this
 * object's key fields) and in whether they fill this object or a new one. DependanciesExist runs
 * the SQL checks held in relationshipChecks against the enclosing ClsFenmevik sqlEngine, and
 * failures go through the debugMode and debugExceptionsMode switches or end in a false return.
 */
using System;
using System.Data.SqlClient;
using System.Collections;
using System.Windows.Forms;
using GenericDBEngine;

public static partial class ClsFenmevik
{
    [Serializable]
    public partial class ClsIdregistery
    {
        #region Attributes
        /// <summary>
        /// Backing fields for the seven columns, read and written by the public properties of the
        /// same names without the df_ prefix.
        /// </summary>
        private long df_id;
        private long df_start_id;
        private long df_end_id;
        private long df_spare_start;
        private long df_spare_end;
        private string df_table_name;
        private short df_branch_id;
        /// <summary>
        /// Holds SQL strings, each of which DependanciesExist passes unchanged to DataExists; the
        /// list starts empty in every instance.
        /// </summary>
        public ArrayList relationshipChecks = new ArrayList();
        /// <summary>
        /// Default text returned by BasicQueryString; the readers in this file build their own
        /// SELECT text and do not read it.
        /// </summary>
        private string basicQueryString = "SELECT * FROM [idregistery]";

        /// <summary>
        /// Per-column change flags that the setters raise and ResetChangesFlags clears together, so
        /// after a successful load every flag is false.
        /// </summary>
        public bool id_changed = false;
        public bool start_id_changed = false;
        public bool end_id_changed = false;
        public bool spare_start_changed = false;
        public bool spare_end_changed = false;
        public bool table_name_changed = false;
        public bool branch_id_changed = false;

        /// <summary>
        /// Receives every value the setters store, so it tracks the current values; the table_name
        /// setter compares against it to detect a real change.
        /// </summary>
        private OldData oldData = new OldData();

        #endregion Attributes

        #region Constructors
        public ClsIdregistery()
        {
        }
        /// <summary>
        /// Sets the three key columns through their setters, so branch_id_changed comes out true
        /// and id_changed stays false. table_name_changed becomes true only for a non-null name,
        /// because for null the setter sees the same null already in oldData and skips the
        /// assignment.
        /// </summary>
        public ClsIdregistery(long id,
            string table_name,
            short branch_id)
        {
            this.id = id;
            this.table_name = table_name;
            this.branch_id = branch_id;
        }
        #endregion Constructors

        #region CheckDependanacisExist
        /// <summary>
        /// Returns true with dependancyExists true as soon as one check finds data. Returns false
        /// when a DataExists call reports failure, or when an exception is caught and not rethrown.
        /// If every check finds nothing, the flag is left as the last DataExists call set it.
        /// </summary>
        public bool DependanciesExist(out bool dependancyExists)
        {
            // The flag starts true, so an empty relationshipChecks list yields true with
            // dependancyExists true even though nothing was checked.
            dependancyExists = true;
            try
            {
                foreach (string relationshipCheck in this.relationshipChecks)
                {
                    if (!sqlEngine.DataExists(relationshipCheck, out dependancyExists)) return false;
                    if (dependancyExists) return true;
                }
                return true;
            }
            catch (Exception ex)
            {
                if (debugMode) MessageBox.Show(ex.Message);
                if (debugExceptionsMode) throw ex;
            }
            return false;
        }
        #endregion CheckDependanacisExist

        #region Miscelaneous Functions
        /// <summary>
        /// Returns desired ToString value of class
        /// </summary>
        public override string ToString()
        {
            // Returns fixed text that does not depend on the record's values.
            return "idregistery";
        }
        /// <summary>
        /// BasicQueryString is a property that forces the class GenericClassController select a basic query string 
        /// For the Get functions in the GenericClassController.
        /// </summary>
        public string BasicQueryString
        {
            get { return basicQueryString; }
            set { basicQueryString = value; }
        }

        #endregion Miscelaneous Functions

        #region Properties
        public long id
        {
            get { return df_id; }
            // Writes the field and oldData but not id_changed, so assigning an id never marks the
            // record as changed.
            set { df_id = value; oldData.id = value; }
        }
        public long start_id
        {
            get { return df_start_id; }
            // Like the other numeric setters, this one marks the column changed on every
            // assignment, even when the value is the same.
            set { df_start_id = value; oldData.start_id = value; start_id_changed = true; }
        }
        public long end_id
        {
            get { return df_end_id; }
            set { df_end_id = value; oldData.end_id = value; end_id_changed = true; }
        }
        public long spare_start
        {
            get { return df_spare_start; }
            set { df_spare_start = value; oldData.spare_start = value; spare_start_changed = true; }
        }
        /// <summary>
        /// the Spare_end range 
        /// </summary>
        public long spare_end
        {
            get { return df_spare_end; }
            set { df_spare_end = value; oldData.spare_end = value; spare_end_changed = true; }
        }
        public string table_name
        {
            get { return df_table_name; }
            set
            {
                // Only this setter compares with the stored value. Assigning the value it already
                // holds, including null over null, changes nothing and leaves table_name_changed
                // as it was.
                if (oldData.table_name != value)
                {
                    df_table_name = value;
                    oldData.table_name = value;
                    table_name_changed = true;
                }
            }
        }
        public short branch_id
        {
            get { return df_branch_id; }
            set { df_branch_id = value; oldData.branch_id = value; branch_id_changed = true; }
        }
        #endregion Properties

        #region ResetChange Functions
        /// <summary>
        /// Clears all seven flags but leaves the values and oldData untouched; every reader calls
        /// it last, after the setters have raised their flags.
        /// </summary>
        public void ResetChangesFlags()
        {
            id_changed = false;
            start_id_changed = false;
            end_id_changed = false;
            spare_start_changed = false;
            spare_end_changed = false;
            table_name_changed = false;
            branch_id_changed = false;
        }
        #endregion ResetChange Functions

        #region Data Access Functions
        /// <summary>
        /// Reads the next row from a reader the caller has already opened and fills a new instance
        /// with it. The reader is not closed here, so the caller keeps ownership of it. Returns
        /// true with a null record when the reader has no more rows.
        /// </summary>
        public bool GetRecord(SqlDataReader dr, out ClsIdregistery idregistery)
        {
            idregistery = new ClsIdregistery();
            try
            {
                if (dr.Read())
                {
                    if (!Convert.IsDBNull(dr["id"]))
                    {
                        // Numeric columns go through their text form into Convert.ToInt64, and
                        // DBNull becomes 0, so afterwards a NULL id and an id of 0 look the same.
                        idregistery.id = Convert.ToInt64(dr["id"].ToString());
                    }
                    else idregistery.id = 0;
                    idregistery.oldData.id = idregistery.id;

                    if (!Convert.IsDBNull(dr["start_id"]))
                    {
                        idregistery.start_id = Convert.ToInt64(dr["start_id"].ToString());
                    }
                    else idregistery.start_id = 0;
                    idregistery.oldData.start_id = idregistery.start_id;

                    if (!Convert.IsDBNull(dr["end_id"]))
                    {
                        idregistery.end_id = Convert.ToInt64(dr["end_id"].ToString());
                    }
                    else idregistery.end_id = 0;
                    idregistery.oldData.end_id = idregistery.end_id;

                    if (!Convert.IsDBNull(dr["spare_start"]))
                    {
                        idregistery.spare_start = Convert.ToInt64(dr["spare_start"].ToString());
                    }
                    else idregistery.spare_start = 0;
                    idregistery.oldData.spare_start = idregistery.spare_start;

                    if (!Convert.IsDBNull(dr["spare_end"]))
                    {
                        idregistery.spare_end = Convert.ToInt64(dr["spare_end"].ToString());
                    }
                    else idregistery.spare_end = 0;
                    idregistery.oldData.spare_end = idregistery.spare_end;

                    if (!Convert.IsDBNull(dr["table_name"]))
                    {
                        // table_name is the one column where DBNull becomes null rather than 0.
                        idregistery.table_name = Convert.ToString(dr["table_name"].ToString());
                    }
                    else idregistery.table_name = null;
                    idregistery.oldData.table_name = idregistery.table_name;

                    if (!Convert.IsDBNull(dr["branch_id"]))
                    {
                        // branch_id is parsed with Convert.ToInt16, so a stored value outside the
                        // short range throws and the method returns false through the catch.
                        idregistery.branch_id = Convert.ToInt16(dr["branch_id"].ToString());
                    }
                    else idregistery.branch_id = 0;
                    idregistery.oldData.branch_id = idregistery.branch_id;

                    idregistery.ResetChangesFlags();
                }
                else idregistery = null;
                return true;
            }
            catch (Exception ex)
            {
                if (debugMode) MessageBox.Show(ex.Message);
                if (debugExceptionsMode) throw ex;
            }
            idregistery = null;
            return false;
        }
        /// <summary>
        /// Runs SELECT * with the caller's condition appended after WHERE, on its own engine built
        /// from connectionString; this local sqlEngine hides the shared one used by
        /// DependanciesExist. Returns true with null when no row matches.
        /// </summary>
        public bool GetRecord(string condition, out ClsIdregistery idregistery)
        {
            string tsql = "SELECT * FROM [idregistery]";

            tsql = tsql + " WHERE " + condition;
            idregistery = new ClsIdregistery();
            SqlEngine sqlEngine;
            SqlDataReader dr;
            try
            {
                sqlEngine = new SqlEngine(connectionString);
                if (!sqlEngine.ReadData(tsql, out dr)) throw new Exception("Error in Get function");

                if (dr.Read())
                {
                    if (!Convert.IsDBNull(dr["id"]))
                    {
                        idregistery.id = Convert.ToInt64(dr["id"].ToString());
                    }
                    else idregistery.id = 0;
                    idregistery.oldData.id = idregistery.id;

                    if (!Convert.IsDBNull(dr["start_id"]))
                    {
                        idregistery.start_id = Convert.ToInt64(dr["start_id"].ToString());
                    }
                    else idregistery.start_id = 0;
                    idregistery.oldData.start_id = idregistery.start_id;

                    if (!Convert.IsDBNull(dr["end_id"]))
                    {
                        idregistery.end_id = Convert.ToInt64(dr["end_id"].ToString());
                    }
                    else idregistery.end_id = 0;
                    idregistery.oldData.end_id = idregistery.end_id;

                    if (!Convert.IsDBNull(dr["spare_start"]))
                    {
                        idregistery.spare_start = Convert.ToInt64(dr["spare_start"].ToString());
                    }
                    else idregistery.spare_start = 0;
                    idregistery.oldData.spare_start = idregistery.spare_start;

                    if (!Convert.IsDBNull(dr["spare_end"]))
                    {
                        idregistery.spare_end = Convert.ToInt64(dr["spare_end"].ToString());
                    }
                    else idregistery.spare_end = 0;
                    idregistery.oldData.spare_end = idregistery.spare_end;

                    if (!Convert.IsDBNull(dr["table_name"]))
                    {
                        idregistery.table_name = Convert.ToString(dr["table_name"].ToString());
                    }
                    else idregistery.table_name = null;
                    idregistery.oldData.table_name = idregistery.table_name;

                    if (!Convert.IsDBNull(dr["branch_id"]))
                    {
                        idregistery.branch_id = Convert.ToInt16(dr["branch_id"].ToString());
                    }
                    else idregistery.branch_id = 0;
                    idregistery.oldData.branch_id = idregistery.branch_id;

                    idregistery.ResetChangesFlags();
                }
                else idregistery = null;
                dr.Close();
                return true;
            }
            catch (Exception ex)
            {
                if (debugMode) MessageBox.Show(ex.Message);
                if (debugExceptionsMode) throw ex;
            }
            idregistery = null;
            return false;
        }

        /// <summary>
        /// Reloads this object in place from the row whose id, table_name and branch_id equal its
        /// current values. Unlike the other overloads, a missing row counts as a failure and
        /// returns false.
        /// </summary>
        public bool GetRecord()
        {
            try
            {
                string condition = " WHERE ";

                // Builds the key condition, with each value quoted and followed by ' AND '.
                // Example: id 7, table_name items and branch_id 2 give WHERE id='7' AND
                // table_name='items' AND branch_id='2' after the trim below.
                condition = condition + "id='" + df_id.ToString() + "' AND ";
                // Single quotes in table_name are doubled so that the value stays one SQL literal,
                // and a null name is sent as the empty string.
                condition = condition + "table_name='" + (df_table_name ?? "").Replace("'", "''") + "' AND ";
                condition = condition + "branch_id='" + df_branch_id.ToString() + "' AND ";
                // Removes the final ' AND ', which is exactly five characters long.
                condition = condition.Substring(0, condition.Length - 5);
                string tsql = "SELECT * FROM [idregistery]" + condition;

                SqlEngine sqlEngine;
                SqlDataReader dr;
                // The inner try handles the query. When debugExceptionsMode rethrows from it, the
                // outer catch receives the exception and applies the same debug handling again.
                try
                {
                    sqlEngine = new SqlEngine(connectionString);
                    if (!sqlEngine.ReadData(tsql, out dr)) throw new Exception("Error in Get function");

                    if (dr.Read())
                    {

                        if (!Convert.IsDBNull(dr["id"]))
                        {
                            // Writing through the setters raises the changed flags;
                            // ResetChangesFlags below clears them once all the columns are loaded.
                            this.id = Convert.ToInt64(dr["id"].ToString());
                        }
                        else this.id = 0;
                        oldData.id = this.id;

                        if (!Convert.IsDBNull(dr["start_id"]))
                        {
                            this.start_id = Convert.ToInt64(dr["start_id"].ToString());
                        }
                        else this.start_id = 0;
                        oldData.start_id = this.start_id;

                        if (!Convert.IsDBNull(dr["end_id"]))
                        {
                            this.end_id = Convert.ToInt64(dr["end_id"].ToString());
                        }
                        else this.end_id = 0;
                        oldData.end_id = this.end_id;

                        if (!Convert.IsDBNull(dr["spare_start"]))
                        {
                            this.spare_start = Convert.ToInt64(dr["spare_start"].ToString());
                        }
                        else this.spare_start = 0;
                        oldData.spare_start = this.spare_start;

                        if (!Convert.IsDBNull(dr["spare_end"]))
                        {
                            this.spare_end = Convert.ToInt64(dr["spare_end"].ToString());
                        }
                        else this.spare_end = 0;
                        oldData.spare_end = this.spare_end;

                        if (!Convert.IsDBNull(dr["table_name"]))
                        {
                            this.table_name = Convert.ToString(dr["table_name"].ToString());
                        }
                        else this.table_name = null;
                        oldData.table_name = this.table_name;

                        if (!Convert.IsDBNull(dr["branch_id"]))
                        {
                            this.branch_id = Convert.ToInt16(dr["branch_id"].ToString());
                        }
                        else this.branch_id = 0;
                        oldData.branch_id = this.branch_id;

                        ResetChangesFlags();
                    }
                    else { dr.Close(); throw new Exception("Record not found"); }
                    dr.Close();
                    return true;
                }
                catch (Exception ex)
                {
                    if (debugMode) MessageBox.Show(ex.Message);
                    if (debugExceptionsMode) throw ex;
                }
                return false;
            }
            catch (Exception ex)
            {
                if (debugMode) MessageBox.Show(ex.Message);
                if (debugExceptionsMode) throw ex;
            }
            return false;
        }
        /// <summary>
        /// Looks up the row matching this object's key, as GetRecord() does, but fills a separate
        /// instance returned through the out parameter and leaves this object unchanged. Returns
        /// true with null when no row matches.
        /// </summary>
        public bool GetRecord(out ClsIdregistery idregistery)
        {
            string condition = " WHERE ";

            condition = condition + "id='" + df_id.ToString() + "' AND ";
            condition = condition + "table_name='" + (df_table_name ?? "").Replace("'", "''") + "' AND ";
            condition = condition + "branch_id='" + df_branch_id.ToString() + "' AND ";
            condition = condition.Substring(0, condition.Length - 5);
            // The preset key values in the new instance are overwritten by the row when one is
            // found, and discarded with the instance when none is.
            idregistery = new ClsIdregistery(df_id, df_table_name, df_branch_id);

            string tsql = "SELECT * FROM [idregistery]" + condition;

            SqlEngine sqlEngine;
            SqlDataReader dr;

            try
            {
                sqlEngine = new SqlEngine(connectionString);
                if (!sqlEngine.ReadData(tsql, out dr)) throw new Exception("Error in Get function");

                if (dr.Read())
                {
                    if (!Convert.IsDBNull(dr["id"]))
                    {
                        idregistery.id = Convert.ToInt64(dr["id"].ToString());
                    }
                    else idregistery.id = 0;
                    idregistery.oldData.id = idregistery.id;

                    if (!Convert.IsDBNull(dr["start_id"]))
                    {
                        idregistery.start_id = Convert.ToInt64(dr["start_id"].ToString());
                    }
                    else idregistery.start_id = 0;
                    idregistery.oldData.start_id = idregistery.start_id;

                    if (!Convert.IsDBNull(dr["end_id"]))
                    {
                        idregistery.end_id = Convert.ToInt64(dr["end_id"].ToString());
                    }
                    else idregistery.end_id = 0;
                    idregistery.oldData.end_id = idregistery.end_id;

                    if (!Convert.IsDBNull(dr["spare_start"]))
                    {
                        idregistery.spare_start = Convert.ToInt64(dr["spare_start"].ToString());
                    }
                    else idregistery.spare_start = 0;
                    idregistery.oldData.spare_start = idregistery.spare_start;

                    if (!Convert.IsDBNull(dr["spare_end"]))
                    {
                        idregistery.spare_end = Convert.ToInt64(dr["spare_end"].ToString());
                    }
                    else idregistery.spare_end = 0;
                    idregistery.oldData.spare_end = idregistery.spare_end;

                    if (!Convert.IsDBNull(dr["table_name"]))
                    {
                        idregistery.table_name = Convert.ToString(dr["table_name"].ToString());
                    }
                    else idregistery.table_name = null;
                    idregistery.oldData.table_name = idregistery.table_name;

                    if (!Convert.IsDBNull(dr["branch_id"]))
                    {
                        idregistery.branch_id = Convert.ToInt16(dr["branch_id"].ToString());
                    }
                    else idregistery.branch_id = 0;
                    idregistery.oldData.branch_id = idregistery.branch_id;

                    idregistery.ResetChangesFlags();
                }
                else idregistery = null;
                dr.Close();
                return true;
            }
            catch (Exception ex)
            {
                if (debugMode) MessageBox.Show(ex.Message);
                if (debugExceptionsMode) throw ex;
            }
            // On error the out record is null and false is returned, matching the other overloads.
            idregistery = null;
            return false;
        }

        #endregion Data Access Functions

        #region Change Propagation
        #endregion Change Propagation
    }
}
