/*
 * Holds the fields of one AllUserSearchLogs row with per-column change tracking, and loads such
 * rows either from a SqlDataReader or from a WHERE condition. Property setters write the df_
 * backing field and the oldData snapshot together, and most of them raise a _changed flag. The
 * loaders assign through those setters, copy each value into oldData again and finish with
 * ResetChangesFlags, so a freshly loaded object reports no pending changes. DependanciesExist
 * reports whether any SQL string in relationshipChecks finds data.
 */
using System;
using System.Windows.Forms;
using GenericDBEngine;
using System.Data.SqlClient;
using System.Collections;
using System.Data;
using Microsoft.SqlServer.Server;

public static partial class ClsFenmevik
{
    [System.SerializableAttribute()]
    public partial class ClsAllUserSearchLogs
    {

        #region Basic Methods

        /// <summary>
        /// Runs each query in relationshipChecks in list order and stops at the first one that
        /// finds data, returning true with dependancyExists set to true. A failed DataExists call
        /// returns false at once. With an empty list the loop never runs, and dependancyExists
        /// keeps its starting value of true.
        /// </summary>
        public bool DependanciesExist(out bool dependancyExists)
        {
            dependancyExists = true;

            try
            {
                foreach (string strSql in relationshipChecks)
                {
                    if (!ClsFenmevik.sqlEngine.DataExists(strSql, out dependancyExists))
                        return false;

                    if (dependancyExists)
                        return true;
                }


                return true;
            }
            catch (Exception e)
            {
                if (ClsFenmevik.debugMode)
                    MessageBox.Show(e.Message);
                if (ClsFenmevik.debugExceptionsMode) throw e;
            }

            return false;
        }


        /// <summary>
        /// Returns the table name, not any field values.
        /// </summary>
        public override string ToString()
        {
            return "AllUserSearchLogs";            
        }

        #endregion

        #region Class Fields

        #region Working fields

        /// <summary>
        /// The default SELECT covers the whole table, and the property lets callers replace it.
        /// </summary>
        private string basicQueryString = "SELECT * FROM [" + "AllUserSearchLogs" + "]";

        public string BasicQueryString
        {
            get { return basicQueryString; }
            set
            {
                basicQueryString = value;
            }
        }

        /// <summary>
        /// SQL strings that DependanciesExist passes one by one to DataExists. The list starts
        /// empty.
        /// </summary>
        public ArrayList relationshipChecks = new ArrayList();

        #endregion

        #region Data Fields

		/// <summary>
		/// Backing values returned by the properties. The setters update oldData in the same step.
		/// </summary>
		private long df_search_log_identity;
		private long df_search_log_user_id;
		private string df_search_log_word;
		private DateTime df_search_log_date;
		private long? df_search_log_category_id;
		private long? df_search_log_brand_id;
		private byte? df_search_log_status;

        #endregion

        #region Fields

        /// <summary>
        /// The key setter stores the value in both the backing field and oldData but raises no
        /// change flag, unlike the other setters.
        /// </summary>
        public long search_log_identity
		{
			get { return df_search_log_identity; }
			set
			{
				df_search_log_identity = value;
                oldData.search_log_identity = value;
			}
		}

		/// <summary>
		/// Raises search_log_user_id_changed on every assignment, even when the new value equals
		/// the old one.
		/// </summary>
		public long search_log_user_id
		{
			get { return df_search_log_user_id; }
			set
			{
				df_search_log_user_id = value;
                oldData.search_log_user_id = value;
				search_log_user_id_changed = true;
			}
		}

		/// <summary>
		/// Compares with oldData, which each setter overwrites, so the test is against the last
		/// assigned value. For example, loaded "shoe" then set to "boot" raises the flag, while
		/// setting "boot" again changes nothing.
		/// </summary>
		public string search_log_word
		{
			get { return df_search_log_word; }
			set
			{
				if (oldData.search_log_word != value)
				{
					df_search_log_word = value;
					oldData.search_log_word = value;
					search_log_word_changed = true;
				}
			}
		}

		public DateTime search_log_date
		{
			get { return df_search_log_date; }
			set
			{
				if (oldData.search_log_date != value)
				{
					df_search_log_date = value;
					oldData.search_log_date = value;
					search_log_date_changed = true;
				}
			}
		}

		/// <summary>
		/// This is a lifted comparison on long?: null equals null, and null differs from any
		/// number, so switching between null and a value raises the flag.
		/// </summary>
		public long? search_log_category_id
		{
			get { return df_search_log_category_id; }
			set
			{
				if (oldData.search_log_category_id != value)
				{
					df_search_log_category_id = value;
					oldData.search_log_category_id = value;
					search_log_category_id_changed = true;
				}
			}
		}

		public long? search_log_brand_id
		{
			get { return df_search_log_brand_id; }
			set
			{
				if (oldData.search_log_brand_id != value)
				{
					df_search_log_brand_id = value;
					oldData.search_log_brand_id = value;
					search_log_brand_id_changed = true;
				}
			}
		}

		public byte? search_log_status
		{
			get { return df_search_log_status; }
			set
			{
				if (oldData.search_log_status != value)
				{
					df_search_log_status = value;
					oldData.search_log_status = value;
					search_log_status_changed = true;
				}
			}
		}

		#endregion

		#region Old Data
		
		/// <summary>
		/// Snapshot that the setters read for their equality test. The loaders copy each value into
		/// it again after assigning.
		/// </summary>
		private OldData oldData = new OldData();

		#endregion

		#region Changes Flags

		/// <summary>
		/// Public flags, one per column, set by the setters and cleared together by
		/// ResetChangesFlags.
		/// </summary>
		public bool search_log_identity_changed = false;
		public bool search_log_user_id_changed = false;
		public bool search_log_word_changed = false;
		public bool search_log_date_changed = false;
		public bool search_log_category_id_changed = false;
		public bool search_log_brand_id_changed = false;
		public bool search_log_status_changed = false;


		/// <summary>
		/// Clears all seven flags. The loaders call it last, so the setter calls they made while
		/// filling the object leave no pending change.
		/// </summary>
		public void ResetChangesFlags()
		{
            search_log_identity_changed = false;
			search_log_user_id_changed = false;
			search_log_word_changed = false;
			search_log_date_changed = false;
			search_log_category_id_changed = false;
			search_log_brand_id_changed = false;
			search_log_status_changed = false;
		}

		#endregion

        #endregion

        #region Class Construction/Population/Destruction

        public ClsAllUserSearchLogs()
        {
        }


        /// <summary>
        /// Sets the key through its property, so oldData gets the same value and no change flag is
        /// raised.
        /// </summary>
        public ClsAllUserSearchLogs(long search_log_identity)
        {
            this.search_log_identity = search_log_identity;
        }




		/// <summary>
		/// Reads the next row from a reader the caller supplies and never closes it, so the caller
		/// can call again for the following row and must close the reader itself. It fills a new
		/// object, not this instance. When no row is left it returns true with a null result; an
		/// exception gives false and null.
		/// </summary>
		public bool GetRecord(SqlDataReader dr, out ClsAllUserSearchLogs AllUserSearchLogs)
		{
            AllUserSearchLogs = new ClsAllUserSearchLogs();


            try
            {             
                if (dr.Read())
                {
                    // DBNull maps to 0 for the two long columns, to null for the word and the
                    // nullable columns, and to default(DateTime) for the date.
                    if (!Convert.IsDBNull(dr["search_log_identity"]))
                    {
                        AllUserSearchLogs.search_log_identity = Convert.ToInt64(dr["search_log_identity"].ToString());
                    }
                    else
                        AllUserSearchLogs.search_log_identity = 0;

                    AllUserSearchLogs.oldData.search_log_identity = AllUserSearchLogs.search_log_identity;


                    if (!Convert.IsDBNull(dr["search_log_user_id"]))
                    {
                        AllUserSearchLogs.search_log_user_id = Convert.ToInt64(dr["search_log_user_id"].ToString());
                    }
                    else
                        AllUserSearchLogs.search_log_user_id = 0;

                    AllUserSearchLogs.oldData.search_log_user_id = AllUserSearchLogs.search_log_user_id;


                    if (!Convert.IsDBNull(dr["search_log_word"]))
                    {
                        AllUserSearchLogs.search_log_word = Convert.ToString(dr["search_log_word"].ToString());
                    }
                    else
                        AllUserSearchLogs.search_log_word = null;

                    AllUserSearchLogs.oldData.search_log_word = AllUserSearchLogs.search_log_word;


                    if (!Convert.IsDBNull(dr["search_log_date"]))
                    {
                        AllUserSearchLogs.search_log_date = Convert.ToDateTime(dr["search_log_date"].ToString());
                    }
                    else
                        AllUserSearchLogs.search_log_date = default(DateTime);

                    AllUserSearchLogs.oldData.search_log_date = AllUserSearchLogs.search_log_date;


                    if (!Convert.IsDBNull(dr["search_log_category_id"]))
                    {
                        AllUserSearchLogs.search_log_category_id = Convert.ToInt64(dr["search_log_category_id"].ToString());
                    }
                    else
                        AllUserSearchLogs.search_log_category_id = null;

                    AllUserSearchLogs.oldData.search_log_category_id = AllUserSearchLogs.search_log_category_id;


                    if (!Convert.IsDBNull(dr["search_log_brand_id"]))
                    {
                        AllUserSearchLogs.search_log_brand_id = Convert.ToInt64(dr["search_log_brand_id"].ToString());
                    }
                    else
                        AllUserSearchLogs.search_log_brand_id = null;

                    AllUserSearchLogs.oldData.search_log_brand_id = AllUserSearchLogs.search_log_brand_id;


                    if (!Convert.IsDBNull(dr["search_log_status"]))
                    {
                        // A status outside 0-255 makes Convert.ToByte throw, which lands in the
                        // catch block and gives false.
                        AllUserSearchLogs.search_log_status = Convert.ToByte(dr["search_log_status"].ToString());
                    }
                    else
                        AllUserSearchLogs.search_log_status = null;

                    AllUserSearchLogs.oldData.search_log_status = AllUserSearchLogs.search_log_status;


                    AllUserSearchLogs.ResetChangesFlags();
                }
                else
                    AllUserSearchLogs = null;


                return true;
            }
            catch (Exception e)
            {
                if (ClsFenmevik.debugMode)
                    MessageBox.Show(e.Message);
                if (ClsFenmevik.debugExceptionsMode) throw e;
            }

            AllUserSearchLogs = null;

            return false;
		}


		/// <summary>
		/// Runs SELECT * with condition appended verbatim after WHERE, on a new SqlEngine made from
		/// connectionString. It maps only the first row and then closes the reader. It returns true
		/// with null when no row matches.
		/// </summary>
		public bool GetRecord(string condition, out ClsAllUserSearchLogs AllUserSearchLogs)
		{
            string sSql;


            sSql = "SELECT * FROM [" + "AllUserSearchLogs" + "]";            
            sSql += " WHERE " + condition;


            AllUserSearchLogs = new ClsAllUserSearchLogs();


            SqlEngine tmp_oSqlEngine;
            SqlDataReader dr;


            try
            {
                tmp_oSqlEngine = new SqlEngine(ClsFenmevik.connectionString);

                if (!(tmp_oSqlEngine.ReadData(sSql, out dr)))
                    throw new Exception("Error in Get function");

                if (dr.Read())
                {
                    if (!Convert.IsDBNull(dr["search_log_identity"]))
                    {
                        AllUserSearchLogs.search_log_identity = Convert.ToInt64(dr["search_log_identity"].ToString());
                    }
                    else
                        AllUserSearchLogs.search_log_identity = 0;

                    AllUserSearchLogs.oldData.search_log_identity = AllUserSearchLogs.search_log_identity;


                    if (!Convert.IsDBNull(dr["search_log_user_id"]))
                    {
                        AllUserSearchLogs.search_log_user_id = Convert.ToInt64(dr["search_log_user_id"].ToString());
                    }
                    else
                        AllUserSearchLogs.search_log_user_id = 0;

                    AllUserSearchLogs.oldData.search_log_user_id = AllUserSearchLogs.search_log_user_id;


                    if (!Convert.IsDBNull(dr["search_log_word"]))
                    {
                        AllUserSearchLogs.search_log_word = Convert.ToString(dr["search_log_word"].ToString());
                    }
                    else
                        AllUserSearchLogs.search_log_word = null;

                    AllUserSearchLogs.oldData.search_log_word = AllUserSearchLogs.search_log_word;


                    if (!Convert.IsDBNull(dr["search_log_date"]))
                    {
                        AllUserSearchLogs.search_log_date = Convert.ToDateTime(dr["search_log_date"].ToString());
                    }
                    else
                        AllUserSearchLogs.search_log_date = default(DateTime);

                    AllUserSearchLogs.oldData.search_log_date = AllUserSearchLogs.search_log_date;


                    if (!Convert.IsDBNull(dr["search_log_category_id"]))
                    {
                        AllUserSearchLogs.search_log_category_id = Convert.ToInt64(dr["search_log_category_id"].ToString());
                    }
                    else
                        AllUserSearchLogs.search_log_category_id = null;

                    AllUserSearchLogs.oldData.search_log_category_id = AllUserSearchLogs.search_log_category_id;


                    if (!Convert.IsDBNull(dr["search_log_brand_id"]))
                    {
                        AllUserSearchLogs.search_log_brand_id = Convert.ToInt64(dr["search_log_brand_id"].ToString());
                    }
                    else
                        AllUserSearchLogs.search_log_brand_id = null;

                    AllUserSearchLogs.oldData.search_log_brand_id = AllUserSearchLogs.search_log_brand_id;


                    if (!Convert.IsDBNull(dr["search_log_status"]))
                    {
                        AllUserSearchLogs.search_log_status = Convert.ToByte(dr["search_log_status"].ToString());
                    }
                    else
                        AllUserSearchLogs.search_log_status = null;

                    AllUserSearchLogs.oldData.search_log_status = AllUserSearchLogs.search_log_status;


                    AllUserSearchLogs.ResetChangesFlags();
                }
                else
                    AllUserSearchLogs = null;


                dr.Close();


                return true;
            }
            catch (Exception e)
            {
                if (ClsFenmevik.debugMode)
                    MessageBox.Show(e.Message);
                if (ClsFenmevik.debugExceptionsMode) throw e;
            }

            AllUserSearchLogs = null;

            return false; 
		}

        #endregion
    }
}
