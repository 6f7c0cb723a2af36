/*
 * Represents one PagesCategory row, keyed by page_id, with change tracking and loaders that fill
 * objects from SQL Server. Property setters compare a new value with the oldData snapshot, store
 * it in both the df_ field and oldData, and raise that column's changed flag; the loaders assign
 * every column, copy it into oldData and then call ResetChangesFlags so a freshly read object has
 * no flags set. The GetRecord overloads read a single row into a new object or into this one, and
 * GetRecords collects every matching row. DependanciesExist runs the query strings in
 * relationshipChecks to learn whether related rows exist.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using System.Data.SqlClient;
using GenericDBEngine;
using System.Data;

public static partial class ClsFenmevik
{
    [Serializable]
    public partial class ClsPagesCategory
    {
        /// <summary>
        /// Backing fields; the nullable types let a database NULL be held as null rather than as a
        /// default value.
        /// </summary>
        int df_page_id;
        string df_page_url;
        int? df_page_subcateg_id;
        int? df_page_categ_id;
        DateTime? df_page_update_date;
        /// <summary>
        /// Each entry is a query string that DependanciesExist runs through sqlEngine.DataExists in
        /// list order; the list starts empty.
        /// </summary>
        public ArrayList relationshipChecks = new ArrayList();
        /// <summary>
        /// Raised by the setters below and cleared only by ResetChangesFlags; the page_id setter
        /// never raises page_id_changed.
        /// </summary>
        public bool page_id_changed = false;
        public bool page_url_changed = false;
        public bool page_subcateg_id_changed = false;
        public bool page_categ_id_changed = false;
        public bool page_update_date_changed = false;
        /// <summary>
        /// Snapshot the setters compare against; since each setter also writes the new value here,
        /// after a set the snapshot and the df_ field hold the same value.
        /// </summary>
        private ClsPagesCategory.OldData oldData = new ClsPagesCategory.OldData();
        /// <summary>
        /// Default SELECT text exposed through BasicQueryString; the GetRecord overloads here build
        /// their own query text and do not read it.
        /// </summary>
        string basicQueryString = "SELECT * FROM [PagesCategory]";

        public ClsPagesCategory()
        {

        }



        /// <summary>
        /// Goes through the page_id setter, so oldData.page_id is seeded as well and no change flag
        /// is raised.
        /// </summary>
        public ClsPagesCategory(int page_id)
        {
            this.page_id = page_id;
        }

        /// <summary>
        /// Returns false only when a DataExists call fails or throws, leaving dependancyExists as
        /// set at that point. Otherwise it returns true and dependancyExists tells whether any
        /// check found data: the loop stops at the first check that does, and an empty
        /// relationshipChecks leaves the initial true in place.
        /// </summary>
        public bool DependanciesExist(out bool dependancyExists)
		{
			dependancyExists = true;
			try
			{
				foreach (string currentSQL in relationshipChecks)
				{
                    // On a failed check the out value from DataExists is what the caller receives
                    // along with false.
                    if (!sqlEngine.DataExists(currentSQL, out dependancyExists)) return false;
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

        /// <summary>
        /// Returns the table name rather than any field values.
        /// </summary>
        public override string ToString()
        {
            return "PagesCategory";
        }

        public string BasicQueryString
        {
            get
            {
                return basicQueryString;
            }

            set
            {
                basicQueryString = value;
            }
        }

        /// <summary>
        /// The key setter stores without comparing and raises no flag, so page_id is never part of
        /// the tracked changes.
        /// </summary>
        public int page_id
        {
            set
            {
                    df_page_id = value;
                                    oldData.page_id = value;
            }
            get
            {
                return df_page_id;
            }
        }

        public string page_url
        {
            set
            {
                // Only a value different from the snapshot is stored and flagged; setting "a"
                // twice flags once and the second set does nothing, since string != compares by
                // value.
                if (oldData.page_url != value)
                {
                    df_page_url = value;
                                        oldData.page_url = value;
                    this.page_url_changed = true;
                }
            }
            get
            {
                return df_page_url;
            }
        }

        public int? page_subcateg_id
        {
            set
            {
                // Lifted != on int?: null against 5 counts as a change, null against null does
                // not.
                if (oldData.page_subcateg_id != value)
                {
                    df_page_subcateg_id = value;
                                        oldData.page_subcateg_id = value;
                    this.page_subcateg_id_changed = true;
                }
            }
            get
            {
                return df_page_subcateg_id;
            }
        }

        public int? page_categ_id
        {
            set
            {
                if (oldData.page_categ_id != value)
                {
                    df_page_categ_id = value;
                                        oldData.page_categ_id = value;
                    this.page_categ_id_changed = true;
                }
            }
            get
            {
                return df_page_categ_id;
            }
        }

        public DateTime? page_update_date
        {
            set
            {
                // DateTime? comparison is exact to the tick, so any difference in the time,
                // however small, raises the flag.
                if (oldData.page_update_date != value)
                {
                    df_page_update_date = value;
                                        oldData.page_update_date = value;
                    this.page_update_date_changed = true;
                }
            }
            get
            {
                return df_page_update_date;
            }
        }

        /// <summary>
        /// Clears every flag without touching values or oldData; the loaders call it last so
        /// loading is not reported as editing.
        /// </summary>
        public void ResetChangesFlags()
        {
            this.page_id_changed = false;
            this.page_url_changed = false;
            this.page_subcateg_id_changed = false;
            this.page_categ_id_changed = false;
            this.page_update_date_changed = false;
        }

        /// <summary>
        /// Reads the next row from a reader the caller owns and does not close it, so repeated
        /// calls can walk a result set. The out value is a new object, or null with true once the
        /// reader is exhausted; this instance is not changed.
        /// </summary>
        public bool GetRecord(SqlDataReader dr, out ClsPagesCategory PagesCategory )
        {
            PagesCategory = new ClsPagesCategory();
            try
            {
                if (dr.Read())
                {
                    if(!Convert.IsDBNull(dr["page_id"]))
                    {
                        // A NULL page_id becomes 0 while the other NULL columns become null,
                        // because only page_id is non-nullable.
                        PagesCategory.page_id = Convert.ToInt32(dr["page_id"].ToString());
                    }
                    else PagesCategory.page_id = 0;
                    PagesCategory.oldData.page_id = PagesCategory.page_id;

                    if(!Convert.IsDBNull(dr["page_url"]))
                    {
                        // ToString already yields a string, so Convert.ToString passes it through
                        // unchanged.
                        PagesCategory.page_url = Convert.ToString(dr["page_url"].ToString());
                    }
                    else PagesCategory.page_url = null;
                    PagesCategory.oldData.page_url = PagesCategory.page_url;

                    if(!Convert.IsDBNull(dr["page_subcateg_id"]))
                    {
                        PagesCategory.page_subcateg_id = Convert.ToInt32(dr["page_subcateg_id"].ToString());
                    }
                    else PagesCategory.page_subcateg_id = null;
                    PagesCategory.oldData.page_subcateg_id = PagesCategory.page_subcateg_id;

                    if(!Convert.IsDBNull(dr["page_categ_id"]))
                    {
                        PagesCategory.page_categ_id = Convert.ToInt32(dr["page_categ_id"].ToString());
                    }
                    else PagesCategory.page_categ_id = null;
                    PagesCategory.oldData.page_categ_id = PagesCategory.page_categ_id;

                    if(!Convert.IsDBNull(dr["page_update_date"]))
                    {
                        // The date is converted from its string form, so both sides of the
                        // conversion follow the current culture's date format.
                        PagesCategory.page_update_date = Convert.ToDateTime(dr["page_update_date"].ToString());
                    }
                    else PagesCategory.page_update_date = null;
                    PagesCategory.oldData.page_update_date = PagesCategory.page_update_date;

                    PagesCategory.ResetChangesFlags();
                }
                else PagesCategory = null;
                return true;
            }
            catch (Exception ex)
            {
                if (debugMode) MessageBox.Show(ex.Message);
                if (debugExceptionsMode) throw ex;
            }
            PagesCategory = null;
            return false;
        }

        /// <summary>
        /// Same mapping as the reader overload, but it runs the SELECT on a new SqlEngine built
        /// from the connection string, uses only the first row and closes the reader before
        /// returning.
        /// </summary>
        public bool GetRecord(string condition, out ClsPagesCategory PagesCategory )
        {
            string queryString = "SELECT * FROM [PagesCategory]";
            // condition is inserted verbatim after WHERE and must be a full predicate.
            queryString += " WHERE " + condition;
            PagesCategory = new ClsPagesCategory();
            try
            {
                SqlEngine engine = new SqlEngine(ClsFenmevik.connectionString);
                if (!engine.ReadData(queryString, out SqlDataReader dr)) throw new Exception("Error in Get function");
                if (dr.Read())
                {
                    if(!Convert.IsDBNull(dr["page_id"]))
                    {
                        PagesCategory.page_id = Convert.ToInt32(dr["page_id"].ToString());
                    }
                    else PagesCategory.page_id = 0;
                    PagesCategory.oldData.page_id = PagesCategory.page_id;

                    if(!Convert.IsDBNull(dr["page_url"]))
                    {
                        PagesCategory.page_url = Convert.ToString(dr["page_url"].ToString());
                    }
                    else PagesCategory.page_url = null;
                    PagesCategory.oldData.page_url = PagesCategory.page_url;

                    if(!Convert.IsDBNull(dr["page_subcateg_id"]))
                    {
                        PagesCategory.page_subcateg_id = Convert.ToInt32(dr["page_subcateg_id"].ToString());
                    }
                    else PagesCategory.page_subcateg_id = null;
                    PagesCategory.oldData.page_subcateg_id = PagesCategory.page_subcateg_id;

                    if(!Convert.IsDBNull(dr["page_categ_id"]))
                    {
                        PagesCategory.page_categ_id = Convert.ToInt32(dr["page_categ_id"].ToString());
                    }
                    else PagesCategory.page_categ_id = null;
                    PagesCategory.oldData.page_categ_id = PagesCategory.page_categ_id;

                    if(!Convert.IsDBNull(dr["page_update_date"]))
                    {
                        PagesCategory.page_update_date = Convert.ToDateTime(dr["page_update_date"].ToString());
                    }
                    else PagesCategory.page_update_date = null;
                    PagesCategory.oldData.page_update_date = PagesCategory.page_update_date;

                    PagesCategory.ResetChangesFlags();
                }
                else PagesCategory = null;
                dr.Close();
                return true;
            }
            catch (Exception ex)
            {
                if (debugMode) MessageBox.Show(ex.Message);
                if (debugExceptionsMode) throw ex;
            }
            PagesCategory = null;
            return false;
        }
				
		/// <summary>
		/// Reloads this object from the row whose page_id equals df_page_id, overwriting every
		/// column. A missing row is turned into an exception, so unlike the other overloads it
		/// returns false rather than true when nothing matches.
		/// </summary>
		public bool GetRecord()
        {
            try
            {
                string temp = " WHERE ";
                temp += "page_id='" + df_page_id.ToString() + "' AND ";
                // With page_id 7 the trimmed clause is " WHERE page_id='7'".
                temp = temp.Substring(0, temp.Length - 5);
                string queryString = "SELECT * FROM [PagesCategory]" + temp;
                try
                {
                    SqlEngine engine = new SqlEngine(ClsFenmevik.connectionString);
                    if (!engine.ReadData(queryString, out SqlDataReader dr)) throw new Exception("Error in Get function");
                    if (dr.Read())
                    {
                    if(!Convert.IsDBNull(dr["page_id"]))
                    {
                        // Assigning through the properties compares each value with this object's
                        // own snapshot, so unchanged columns are skipped by the setters; the
                        // oldData lines and ResetChangesFlags below leave snapshot and flags
                        // consistent either way.
                        page_id = Convert.ToInt32(dr["page_id"].ToString());
                    }
                    else page_id = 0;
                    oldData.page_id = page_id;

                    if(!Convert.IsDBNull(dr["page_url"]))
                    {
                        page_url = Convert.ToString(dr["page_url"].ToString());
                    }
                    else page_url = null;
                    oldData.page_url = page_url;

                    if(!Convert.IsDBNull(dr["page_subcateg_id"]))
                    {
                        page_subcateg_id = Convert.ToInt32(dr["page_subcateg_id"].ToString());
                    }
                    else page_subcateg_id = null;
                    oldData.page_subcateg_id = page_subcateg_id;

                    if(!Convert.IsDBNull(dr["page_categ_id"]))
                    {
                        page_categ_id = Convert.ToInt32(dr["page_categ_id"].ToString());
                    }
                    else page_categ_id = null;
                    oldData.page_categ_id = page_categ_id;

                    if(!Convert.IsDBNull(dr["page_update_date"]))
                    {
                        page_update_date = Convert.ToDateTime(dr["page_update_date"].ToString());
                    }
                    else page_update_date = null;
                    oldData.page_update_date = page_update_date;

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
            catch(Exception ex)
            {
                // This handler sees exceptions rethrown by the inner catch in debugExceptionsMode,
                // so with debugMode also on the message is shown a second time before the rethrow.
                if (debugMode) MessageBox.Show(ex.Message);
                if (debugExceptionsMode) throw ex;
            }
            return false;
        }

        /// <summary>
        /// Looks up the row keyed by this object's df_page_id but fills a new object seeded with
        /// that key, leaving this instance untouched; no row gives true with a null out value.
        /// </summary>
        public bool GetRecord( out ClsPagesCategory PagesCategory )
        {
            string temp = " WHERE ";
            temp += "page_id='" + df_page_id.ToString() + "' AND ";
            temp = temp.Substring(0, temp.Length - 5);
            PagesCategory = new ClsPagesCategory(df_page_id);
            string queryString = "SELECT * FROM [PagesCategory]" + temp;
            try
            {
                SqlEngine engine = new SqlEngine(ClsFenmevik.connectionString);
                if (!engine.ReadData(queryString, out SqlDataReader dr)) throw new Exception("Error in Get function");
                if (dr.Read())
                {
                if(!Convert.IsDBNull(dr["page_id"]))
                {
                    PagesCategory.page_id = Convert.ToInt32(dr["page_id"].ToString());
                }
                else PagesCategory.page_id = 0;
                PagesCategory.oldData.page_id = PagesCategory.page_id;

                if(!Convert.IsDBNull(dr["page_url"]))
                {
                    PagesCategory.page_url = Convert.ToString(dr["page_url"].ToString());
                }
                else PagesCategory.page_url = null;
                PagesCategory.oldData.page_url = PagesCategory.page_url;

                if(!Convert.IsDBNull(dr["page_subcateg_id"]))
                {
                    PagesCategory.page_subcateg_id = Convert.ToInt32(dr["page_subcateg_id"].ToString());
                }
                else PagesCategory.page_subcateg_id = null;
                PagesCategory.oldData.page_subcateg_id = PagesCategory.page_subcateg_id;

                if(!Convert.IsDBNull(dr["page_categ_id"]))
                {
                    PagesCategory.page_categ_id = Convert.ToInt32(dr["page_categ_id"].ToString());
                }
                else PagesCategory.page_categ_id = null;
                PagesCategory.oldData.page_categ_id = PagesCategory.page_categ_id;

                if(!Convert.IsDBNull(dr["page_update_date"]))
                {
                    PagesCategory.page_update_date = Convert.ToDateTime(dr["page_update_date"].ToString());
                }
                else PagesCategory.page_update_date = null;
                PagesCategory.oldData.page_update_date = PagesCategory.page_update_date;

                    PagesCategory.ResetChangesFlags();
                }
                else PagesCategory = null;
                dr.Close();
                return true;
            }
            catch (Exception ex)
            {
                if (debugMode) MessageBox.Show(ex.Message);
                if (debugExceptionsMode) throw ex;
            }
            PagesCategory = null;
            return false;
        }
				
		/// <summary>
		/// Collects every row matching condition through the shared sqlEngine into an ArrayList of
		/// new objects in reader order; no match gives true with an empty list, and a caught
		/// exception gives false with the rows read so far.
		/// </summary>
		public bool GetRecords(string condition, out ArrayList PagesCategoryRecords )
        {
            PagesCategoryRecords = new ArrayList();
            ClsPagesCategory PagesCategory;
            string queryString = "SELECT * FROM [PagesCategory]";
            queryString += " WHERE " + condition;
            try
            {
                if (!sqlEngine.ReadData(queryString, out SqlDataReader dr)) throw new Exception("Error in Get function");
                while (dr.Read())
                {
                    PagesCategory = new ClsPagesCategory();
                    if(!Convert.IsDBNull(dr["page_id"]))
                    {
                        PagesCategory.page_id = Convert.ToInt32(dr["page_id"].ToString());
                    }
                    else PagesCategory.page_id = 0;
                    PagesCategory.oldData.page_id = PagesCategory.page_id;

                    if(!Convert.IsDBNull(dr["page_url"]))
                    {
                        PagesCategory.page_url = Convert.ToString(dr["page_url"].ToString());
                    }
                    else PagesCategory.page_url = null;
                    PagesCategory.oldData.page_url = PagesCategory.page_url;

                    if(!Convert.IsDBNull(dr["page_subcateg_id"]))
                    {
                        PagesCategory.page_subcateg_id = Convert.ToInt32(dr["page_subcateg_id"].ToString());
                    }
                    else PagesCategory.page_subcateg_id = null;
                    PagesCategory.oldData.page_subcateg_id = PagesCategory.page_subcateg_id;

                    if(!Convert.IsDBNull(dr["page_categ_id"]))
                    {
                        PagesCategory.page_categ_id = Convert.ToInt32(dr["page_categ_id"].ToString());
                    }
                    else PagesCategory.page_categ_id = null;
                    PagesCategory.oldData.page_categ_id = PagesCategory.page_categ_id;

                    if(!Convert.IsDBNull(dr["page_update_date"]))
                    {
                        PagesCategory.page_update_date = Convert.ToDateTime(dr["page_update_date"].ToString());
                    }
                    else PagesCategory.page_update_date = null;
                    PagesCategory.oldData.page_update_date = PagesCategory.page_update_date;

                    PagesCategory.ResetChangesFlags();
                    // Flags are cleared before the object is added, so each entry starts with no
                    // pending edits.
                    PagesCategoryRecords.Add(PagesCategory);
                }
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
    }
}
