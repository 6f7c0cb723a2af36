/*
 * Maps one RateUs row to a ClsRateUs object that keeps its last known values in oldData and marks
 * edited columns with per-column changed flags. The ru_id setter updates only the value and the
 * snapshot, while the other setters also raise their flag, and ru_comment and ru_date do so only
 * when the new value differs from oldData. The GetRecord overloads read a row from a caller's open
 * reader, from a condition text, or by this object's ru_id, then copy values into oldData and call
 * ResetChangesFlags. DependanciesExist runs the SQL texts in relationshipChecks and reports
 * whether any of them finds data.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using System.Collections;

public static partial class ClsFenmevik
{
    [Serializable]
    public partial class ClsRateUs
    {
        #region Constructors

        public ClsRateUs()
        {
        }

        /// <summary>
        /// Field initializers run before this body, so oldData already exists when the ru_id setter
        /// writes the key into it as well.
        /// </summary>
        public ClsRateUs(long ru_id)
        {
            this.ru_id = ru_id;
        }

        #endregion

        #region Properties

        /// <summary>
        /// SQL query texts that DependanciesExist hands to DataExists one by one; with an empty
        /// list the method reports dependancyExists as true.
        /// </summary>
        public ArrayList relationshipChecks = new ArrayList();

        /// <summary>
        /// Sql Command for the basic query for reading data
        /// This property can be changed to change the fields retrieved from the database
        /// </summary>
        private string basicQueryString = "SELECT * FROM [RateUs]";

        /// <summary>
        /// Sql Command for the basic query for reading data
        /// This property can be changed to change the fields retrieved from the database
        /// </summary>
        public string BasicQueryString
        {
            get { return basicQueryString; }
            set { basicQueryString = value; }
        }

        /// <summary>
        /// Backing fields; GetRecord() and GetRecord(out) build their WHERE clause from df_ru_id
        /// directly rather than through the property.
        /// </summary>
        private long df_ru_id;

        private long df_ru_w_user_id;

        private short df_ru_rate;

        private string df_ru_comment;

        private DateTime df_ru_date;

        /// <summary>
        /// Setting the key writes both the value and the snapshot and raises no changed flag.
        /// </summary>
        public long ru_id
        {
            get { return df_ru_id; }
            set
            {
                df_ru_id = value;
                oldData.ru_id = value;
            }
        }

        /// <summary>
        /// Writes the value and the snapshot and raises the flag on every assignment, including one
        /// that repeats the current value.
        /// </summary>
        public long ru_w_user_id
        {
            get { return df_ru_w_user_id; }
            set
            {
                df_ru_w_user_id = value;
                oldData.ru_w_user_id = value;
                ru_w_user_id_changed = true;
            }
        }

        /// <summary>
        /// Behaves like ru_w_user_id: the flag is raised even when the same rating is assigned
        /// again.
        /// </summary>
        public short ru_rate
        {
            get { return df_ru_rate; }
            set
            {
                df_ru_rate = value;
                oldData.ru_rate = value;
                ru_rate_changed = true;
            }
        }

        /// <summary>
        /// Compares against oldData before writing, so assigning the value already held leaves the
        /// flag untouched; because oldData is updated together with the value, the comparison is
        /// against the latest assignment rather than the loaded one.
        /// </summary>
        public string ru_comment
        {
            get { return df_ru_comment; }
            set
            {
                if (oldData.ru_comment != value)
                {
                    df_ru_comment = value;
                    oldData.ru_comment = value;
                    ru_comment_changed = true;
                }
            }
        }

        /// <summary>
        /// Same guard as ru_comment, using DateTime equality, so an identical date down to the tick
        /// does not raise the flag.
        /// </summary>
        public DateTime ru_date
        {
            get { return df_ru_date; }
            set
            {
                if (oldData.ru_date != value)
                {
                    df_ru_date = value;
                    oldData.ru_date = value;
                    ru_date_changed = true;
                }
            }
        }

        #endregion

        #region Update

        /// <summary>
        /// Public flags raised by the property setters and cleared by ResetChangesFlags, which
        /// every reader calls after loading.
        /// </summary>
        public bool ru_id_changed = false;

        public bool ru_w_user_id_changed = false;

        public bool ru_rate_changed = false;

        public bool ru_comment_changed = false;

        public bool ru_date_changed = false;

        /// <summary>
        /// Snapshot that the setters write to and that ru_comment and ru_date read to decide
        /// whether a value changed.
        /// </summary>
        private OldData oldData = new OldData();


        #endregion

        #region Methods

        /// <summary>
        /// Check for relationships for this record
        /// </summary>
        /// <param name="dependancyExists">True if a dependancy was found</param>
        /// <returns>True if checks were made</returns>
        public bool DependanciesExist(out bool dependancyExists)
        {
            // Starts as true, so an empty relationshipChecks list yields true.
            dependancyExists = true;

            try
            {
                foreach (string strSQLCheck in relationshipChecks)
                {
                    // Stops at the first check that cannot be run and returns false, so the caller
                    // knows the answer is incomplete.
                    if (!ClsFenmevik.sqlEngine.DataExists(strSQLCheck, out dependancyExists)) return false;

                    // Stops at the first check that finds data; later checks are not run.
                    if (dependancyExists) return true;
                }

                return true;
            }
            catch (Exception ex)
            {
                if (ClsFenmevik.debugMode) MessageBox.Show(ex.Message);

                if (ClsFenmevik.debugExceptionsMode) throw ex;

                return false;
            }
        }

        public override string ToString()
        {
            return "RateUs";
        }

        /// <summary>
        /// Clears every changed flag without touching the values or oldData.
        /// </summary>
        public void ResetChangesFlags()
        {
            ru_id_changed = false;

            ru_w_user_id_changed = false;

            ru_rate_changed = false;

            ru_comment_changed = false;

            ru_date_changed = false;
        }

        /// <summary>
        /// Advances the caller's reader by one row and maps it into a new object, leaving this one
        /// unchanged. The reader is neither opened nor closed here, so the caller owns its lifetime
        /// and can call this repeatedly to walk rows; true with a null result means the reader had
        /// no more rows.
        /// </summary>
        public bool GetRecord(SqlDataReader dr, out ClsRateUs RateUs)
        {
            RateUs = new ClsRateUs();

            try
            {
                if (dr.Read())
                {
                    // Assigning through the properties updates oldData and may raise flags; the
                    // copy into oldData and the ResetChangesFlags call that follow make the loaded
                    // state the baseline.
                    if (!Convert.IsDBNull(dr["ru_id"]))
                    {
                        RateUs.ru_id = Convert.ToInt64(dr["ru_id"].ToString());
                    }
                    else RateUs.ru_id = 0;

                    RateUs.oldData.ru_id = RateUs.ru_id;

                    if (!Convert.IsDBNull(dr["ru_w_user_id"]))
                    {
                        RateUs.ru_w_user_id = Convert.ToInt64(dr["ru_w_user_id"].ToString());
                    }
                    else RateUs.ru_w_user_id = 0;

                    RateUs.oldData.ru_w_user_id = RateUs.ru_w_user_id;

                    if (!Convert.IsDBNull(dr["ru_rate"]))
                    {
                        RateUs.ru_rate = Convert.ToInt16(dr["ru_rate"].ToString());
                    }
                    else RateUs.ru_rate = 0;

                    RateUs.oldData.ru_rate = RateUs.ru_rate;

                    // Because the ru_comment setter acts only when the value differs from oldData,
                    // a comment equal to what the fresh object's snapshot already holds is skipped
                    // by the setter, and the assignment below keeps the snapshot in line.
                    if (!Convert.IsDBNull(dr["ru_comment"]))
                    {
                        RateUs.ru_comment = Convert.ToString(dr["ru_comment"].ToString());
                    }
                    else RateUs.ru_comment = null;

                    RateUs.oldData.ru_comment = RateUs.ru_comment;

                    if (!Convert.IsDBNull(dr["ru_date"]))
                    {
                        RateUs.ru_date = Convert.ToDateTime(dr["ru_date"].ToString());
                    }
                    else RateUs.ru_date = default(DateTime);

                    RateUs.oldData.ru_date = RateUs.ru_date;

                    RateUs.ResetChangesFlags();
                }
                else RateUs = null;

                return true;

            }
            catch (Exception ex)
            {
                if (ClsFenmevik.debugMode) MessageBox.Show(ex.Message);

                if (ClsFenmevik.debugExceptionsMode) throw ex;

                RateUs = null;

                return false;
            }
        }

        /// <summary>
        /// Instance method that ignores this object's fields and fills a separate out object;
        /// condition is appended after WHERE as given, and the query runs on a new SqlEngine built
        /// from connectionString.
        /// </summary>
        public bool GetRecord(string condition, out ClsRateUs RateUs)
        {
            string sqlCommand = "SELECT * FROM [RateUs]";

            sqlCommand += " WHERE " + condition;

            RateUs = new ClsRateUs();

            try
            {
                GenericDBEngine.SqlEngine engine = new GenericDBEngine.SqlEngine(ClsFenmevik.connectionString);

                SqlDataReader dr;

                if (!engine.ReadData(sqlCommand, out dr)) throw new Exception("Error in Get function");

                if (dr.Read())
                {
                    if (!Convert.IsDBNull(dr["ru_id"]))
                    {
                        RateUs.ru_id = Convert.ToInt64(dr["ru_id"].ToString());
                    }
                    else RateUs.ru_id = 0;

                    RateUs.oldData.ru_id = RateUs.ru_id;

                    if (!Convert.IsDBNull(dr["ru_w_user_id"]))
                    {
                        RateUs.ru_w_user_id = Convert.ToInt64(dr["ru_w_user_id"].ToString());
                    }
                    else RateUs.ru_w_user_id = 0;

                    RateUs.oldData.ru_w_user_id = RateUs.ru_w_user_id;

                    if (!Convert.IsDBNull(dr["ru_rate"]))
                    {
                        RateUs.ru_rate = Convert.ToInt16(dr["ru_rate"].ToString());
                    }
                    else RateUs.ru_rate = 0;

                    RateUs.oldData.ru_rate = RateUs.ru_rate;

                    if (!Convert.IsDBNull(dr["ru_comment"]))
                    {
                        RateUs.ru_comment = Convert.ToString(dr["ru_comment"].ToString());
                    }
                    else RateUs.ru_comment = null;

                    RateUs.oldData.ru_comment = RateUs.ru_comment;

                    if (!Convert.IsDBNull(dr["ru_date"]))
                    {
                        RateUs.ru_date = Convert.ToDateTime(dr["ru_date"].ToString());
                    }
                    else RateUs.ru_date = default(DateTime);

                    RateUs.oldData.ru_date = RateUs.ru_date;

                    RateUs.ResetChangesFlags();
                }
                else RateUs = null;

                dr.Close();

                return true;
            }
            catch (Exception ex)
            {
                if (ClsFenmevik.debugMode) MessageBox.Show(ex.Message);

                if (ClsFenmevik.debugExceptionsMode) throw ex;

                RateUs = null;

                return false;
            }
        }


        /// <summary>
        /// Return a record based on data members
        /// </summary>
        /// <returns></returns>
        public bool GetRecord()
        {
            // Reloads this object in place from the row whose ru_id equals df_ru_id; unlike the
            // other overloads, a missing row counts as an error and yields false or a rethrow.
            try
            {
                // The text is built as ' WHERE ru_id='<id>' AND ' and the last five characters are
                // cut; for id 42 the result is ' WHERE ru_id='42''.
                string condition = " WHERE ";

                condition += "ru_id='" + df_ru_id.ToString() + "' AND ";

                condition = condition.Substring(0, condition.Length - 5);

                string sqlCommand = "SELECT * FROM [RateUs]" + condition;

                // The inner try covers reading; an exception rethrown by its catch in
                // debugExceptionsMode reaches the outer catch, which shows it again in debugMode
                // before rethrowing.
                try
                {
                    GenericDBEngine.SqlEngine engine = new GenericDBEngine.SqlEngine(ClsFenmevik.connectionString);

                    SqlDataReader dr;

                    if (!engine.ReadData(sqlCommand, out dr)) throw new Exception("Error in Get function");

                    if (dr.Read())
                    {

                        if (!Convert.IsDBNull(dr["ru_id"]))
                        {
                            // Assignments go through this object's own setters, so ru_comment and
                            // ru_date compare with the current oldData; the flags are cleared at
                            // the end either way.
                            ru_id = Convert.ToInt64(dr["ru_id"].ToString());
                        }
                        else ru_id = 0;
                        oldData.ru_id = ru_id;

                        if (!Convert.IsDBNull(dr["ru_w_user_id"]))
                        {
                            ru_w_user_id = Convert.ToInt64(dr["ru_w_user_id"].ToString());
                        }
                        else ru_w_user_id = 0;
                        oldData.ru_w_user_id = ru_w_user_id;

                        if (!Convert.IsDBNull(dr["ru_rate"]))
                        {
                            ru_rate = Convert.ToInt16(dr["ru_rate"].ToString());
                        }
                        else ru_rate = 0;
                        oldData.ru_rate = ru_rate;

                        if (!Convert.IsDBNull(dr["ru_comment"]))
                        {
                            ru_comment = Convert.ToString(dr["ru_comment"].ToString());
                        }
                        else ru_comment = null;
                        oldData.ru_comment = ru_comment;

                        if (!Convert.IsDBNull(dr["ru_date"]))
                        {
                            ru_date = Convert.ToDateTime(dr["ru_date"].ToString());
                        }
                        else ru_date = default(DateTime);
                        oldData.ru_date = ru_date;

                        this.ResetChangesFlags();
                    }
                    else
                    {
                        // Closes the reader before throwing so the not-found path does not leave
                        // it open.
                        dr.Close();

                        throw new Exception("Record not found");
                    }

                    dr.Close();

                    return true;
                }
                catch (Exception ex)
                {
                    if (ClsFenmevik.debugMode) MessageBox.Show(ex.Message);

                    if (ClsFenmevik.debugExceptionsMode) throw ex;

                    return false;
                }
            }
            catch (Exception ex)
            {
                if (ClsFenmevik.debugMode) MessageBox.Show(ex.Message);

                if (ClsFenmevik.debugExceptionsMode) throw ex;

                return false;
            }
        }

        /// <summary>
        /// Looks up the row keyed by this object's df_ru_id and returns it as a new object, leaving
        /// this one unchanged; the out value is null when no row matches or when reading fails.
        /// </summary>
        public bool GetRecord(out ClsRateUs RateUs)
        {
            string condition = " WHERE ";

            condition += "ru_id='" + df_ru_id.ToString() + "' AND ";

            condition = condition.Substring(0, condition.Length - 5);

            // Seeds the new object with the key, so its ru_id and oldData already match before the
            // row is read.
            RateUs = new ClsRateUs(df_ru_id);

            string sqlCommand = "SELECT * FROM [RateUs]" + condition;


            try
            {
                GenericDBEngine.SqlEngine engine = new GenericDBEngine.SqlEngine(ClsFenmevik.connectionString);

                SqlDataReader dr;

                if (!engine.ReadData(sqlCommand, out dr)) throw new Exception("Error in Get function");

                if (dr.Read())
                {

                    if (!Convert.IsDBNull(dr["ru_id"]))
                    {
                        RateUs.ru_id = Convert.ToInt64(dr["ru_id"].ToString());
                    }
                    else RateUs.ru_id = 0;

                    RateUs.oldData.ru_id = RateUs.ru_id;

                    if (!Convert.IsDBNull(dr["ru_w_user_id"]))
                    {
                        RateUs.ru_w_user_id = Convert.ToInt64(dr["ru_w_user_id"].ToString());
                    }
                    else RateUs.ru_w_user_id = 0;

                    RateUs.oldData.ru_w_user_id = RateUs.ru_w_user_id;

                    if (!Convert.IsDBNull(dr["ru_rate"]))
                    {
                        RateUs.ru_rate = Convert.ToInt16(dr["ru_rate"].ToString());
                    }
                    else RateUs.ru_rate = 0;

                    RateUs.oldData.ru_rate = RateUs.ru_rate;

                    if (!Convert.IsDBNull(dr["ru_comment"]))
                    {
                        RateUs.ru_comment = Convert.ToString(dr["ru_comment"].ToString());
                    }
                    else RateUs.ru_comment = null;

                    RateUs.oldData.ru_comment = RateUs.ru_comment;

                    if (!Convert.IsDBNull(dr["ru_date"]))
                    {
                        RateUs.ru_date = Convert.ToDateTime(dr["ru_date"].ToString());
                    }
                    else RateUs.ru_date = default(DateTime);

                    RateUs.oldData.ru_date = RateUs.ru_date;



                    RateUs.ResetChangesFlags();
                }
                else RateUs = null;

                dr.Close();

                return true;
            }
            catch (Exception ex)
            {
                if (ClsFenmevik.debugMode) MessageBox.Show(ex.Message);

                if (ClsFenmevik.debugExceptionsMode) throw ex;

                RateUs = null;
                return false;
            }
        }


        #endregion
    }
}
