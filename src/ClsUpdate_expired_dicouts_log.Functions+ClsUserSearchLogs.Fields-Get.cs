/*
 * Loads rows from the update_expired_dicouts_log and UserSearchLogs tables into objects of the
 * matching nested classes, and tracks per-field changes on ClsUserSearchLogs. Each loader builds
 * SELECT text and gets a SqlDataReader, either from a new SqlEngine built from connectionString or
 * from the shared sqlEngine. It then copies each column with a DBNull default, mirrors the value
 * into oldData, and calls ResetChangesFlags so that a freshly read object shows no pending
 * changes. Most methods handle failures through the shared debugMode and debugExceptionsMode
 * switches, which give a message box, a rethrow or a false return. A true return with a null
 * record means the query ran but matched no row, except in the parameterless GetRecord, which
 * treats a missing row as a failure.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Collections;
using System.Windows.Forms;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Net.NetworkInformation;
using GenericDBEngine;
using System.Security.Cryptography;


public static partial class ClsFenmevik
{
     
        public partial class ClsUpdate_expired_dicouts_log
        {
         /// <summary>
         /// Static loaders for the update_expired_dicouts_log table. Each returns true when the
         /// query ran and hands back its objects through an out parameter.
         /// </summary>
         public static class Functions
         {
          /// <summary>
          /// condition is raw SQL placed after WHERE, so the caller supplies any quoting and
          /// escaping, for example uedl_br_id=5. Only the first row the reader yields is loaded.
          /// With no row, the out value is null but the result is still true. False comes back only
          /// after an exception that debugExceptionsMode did not rethrow.
          /// </summary>
          public static bool GetRecord(string condition, out ClsFenmevik.ClsUpdate_expired_dicouts_log update_expired_dicouts_log)
          {
            // Created before the query so the out parameter is assigned on every path. It is
            // replaced by null when no row matches or when the load fails.
            update_expired_dicouts_log = new ClsFenmevik.ClsUpdate_expired_dicouts_log();
            string queryString = "SELECT * FROM [update_expired_dicouts_log]";
            queryString += " WHERE " + condition;
            SqlEngine sqlEng;
            SqlDataReader dr;
            try
            {
                // A separate SqlEngine is built from connectionString for this call, while
                // GetRecords and GetAll use the shared sqlEngine.
                sqlEng = new SqlEngine(connectionString);
                // A false from ReadData is turned into an exception so that it reaches the same
                // catch handling as errors raised by the reader.
                if (!sqlEng.ReadData(queryString, out dr))
                    throw new Exception("Error in Get function");

                if (dr.Read())
                {
                    // DBNull in this column maps to 0, while the two nullable columns below map to
                    // null, so a loaded 0 id cannot be told apart from a missing one.
                    if (!Convert.IsDBNull(dr["uedl_br_id"]))
                    {
                        update_expired_dicouts_log.uedl_br_id = Convert.ToInt64(dr["uedl_br_id"].ToString());
                    }
                    else
                        update_expired_dicouts_log.uedl_br_id =0;
                    // oldData receives the value just loaded, recording the row as it was read.
                    update_expired_dicouts_log.oldData.uedl_br_id = update_expired_dicouts_log.uedl_br_id;
        
                    if (!Convert.IsDBNull(dr["uedl_last_update_date"]))
                    {
                        update_expired_dicouts_log.uedl_last_update_date = Convert.ToDateTime(dr["uedl_last_update_date"].ToString());
                    }
                    else
                        update_expired_dicouts_log.uedl_last_update_date =null;
                    update_expired_dicouts_log.oldData.uedl_last_update_date = update_expired_dicouts_log.uedl_last_update_date;
        
                    if (!Convert.IsDBNull(dr["uedl_status"]))
                    {
                        // uedl_status is read as a byte. A stored value outside 0 to 255 makes
                        // Convert.ToByte throw, which ends the load in the catch below.
                        update_expired_dicouts_log.uedl_status = Convert.ToByte(dr["uedl_status"].ToString());
                    }
                    else
                        update_expired_dicouts_log.uedl_status =null;
                    update_expired_dicouts_log.oldData.uedl_status = update_expired_dicouts_log.uedl_status;
        
            // Runs after every field is assigned, so any flags those assignments set are cleared
            // last.
            update_expired_dicouts_log.ResetChangesFlags();

                }
                else
                {
                    // No matching row gives a null out value with a true result, which callers
                    // must tell apart from the false failure return.
                    update_expired_dicouts_log = null;
                }
                dr.Close();
                
                return true;
            }
            catch (Exception ex)
            {
                // debugMode only shows the message. debugExceptionsMode decides whether the
                // exception escapes to the caller instead of reaching the false return below.
                if (debugMode) MessageBox.Show(ex.Message);
                if (debugExceptionsMode) throw ex;
            }
            // Reached only when the exception was swallowed. The half-filled object is dropped, so
            // a false result always comes with null.
            update_expired_dicouts_log = null;
            return false;
        }

        /// <summary>
        /// Loads every row matching condition into an ArrayList of ClsUpdate_expired_dicouts_log
        /// objects. An empty list with true means no match. On a swallowed exception the result is
        /// false, and the list keeps the records added before the failure.
        /// </summary>
        public static bool GetRecords(string condition, out ArrayList update_expired_dicouts_logRecords)
        {
            // The list is created up front, so the out parameter is never null, even on failure.
            update_expired_dicouts_logRecords = new ArrayList();

            ClsFenmevik.ClsUpdate_expired_dicouts_log update_expired_dicouts_log;
            string queryString = "SELECT * FROM [update_expired_dicouts_log]";
            queryString += " WHERE " + condition;
            SqlDataReader dr;
            try
            {
                // Uses the shared sqlEngine rather than a per-call SqlEngine.
                if (!sqlEngine.ReadData(queryString, out dr))
                    throw new Exception("Error in Get function");

                // Each row read becomes one list entry, in the order the query returns them.
                while (dr.Read())
                {
                    // A fresh object is made for each row. Reusing one object would make every
                    // list entry refer to the same instance.
                    update_expired_dicouts_log = new ClsFenmevik.ClsUpdate_expired_dicouts_log();
                    if (!Convert.IsDBNull(dr["uedl_br_id"]))
                    {
                        update_expired_dicouts_log.uedl_br_id = Convert.ToInt64(dr["uedl_br_id"].ToString());
                    }
                    else
                        update_expired_dicouts_log.uedl_br_id =0;
                    update_expired_dicouts_log.oldData.uedl_br_id = update_expired_dicouts_log.uedl_br_id;
        
                    if (!Convert.IsDBNull(dr["uedl_last_update_date"]))
                    {
                        update_expired_dicouts_log.uedl_last_update_date = Convert.ToDateTime(dr["uedl_last_update_date"].ToString());
                    }
                    else
                        update_expired_dicouts_log.uedl_last_update_date =null;
                    update_expired_dicouts_log.oldData.uedl_last_update_date = update_expired_dicouts_log.uedl_last_update_date;
        
                    if (!Convert.IsDBNull(dr["uedl_status"]))
                    {
                        update_expired_dicouts_log.uedl_status = Convert.ToByte(dr["uedl_status"].ToString());
                    }
                    else
                        update_expired_dicouts_log.uedl_status =null;
                    update_expired_dicouts_log.oldData.uedl_status = update_expired_dicouts_log.uedl_status;
        
            // Clears flags for this row before it is added, so each stored record starts out
            // unchanged.
            update_expired_dicouts_log.ResetChangesFlags();
         
                    update_expired_dicouts_logRecords.Add(update_expired_dicouts_log);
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

        /// <summary>
        /// Runs the same row loop as GetRecords but with no WHERE clause, so it loads the whole
        /// table. An empty table gives an empty list and true.
        /// </summary>
        public static bool GetAll(out ArrayList update_expired_dicouts_logRecords)
        {
            update_expired_dicouts_logRecords = new ArrayList();

            ClsFenmevik.ClsUpdate_expired_dicouts_log update_expired_dicouts_log;
            string queryString = "SELECT * FROM [update_expired_dicouts_log]";
            
            SqlDataReader dr;

            try
            {

                if (!sqlEngine.ReadData(queryString, out dr))
                    throw new Exception("Error in Get function");

                while (dr.Read())
                {
                    update_expired_dicouts_log = new ClsFenmevik.ClsUpdate_expired_dicouts_log();
                    if (!Convert.IsDBNull(dr["uedl_br_id"]))
                    {
                        update_expired_dicouts_log.uedl_br_id = Convert.ToInt64(dr["uedl_br_id"].ToString());
                    }
                    else
                        update_expired_dicouts_log.uedl_br_id =0;
                    update_expired_dicouts_log.oldData.uedl_br_id = update_expired_dicouts_log.uedl_br_id;
        
                    if (!Convert.IsDBNull(dr["uedl_last_update_date"]))
                    {
                        update_expired_dicouts_log.uedl_last_update_date = Convert.ToDateTime(dr["uedl_last_update_date"].ToString());
                    }
                    else
                        update_expired_dicouts_log.uedl_last_update_date =null;
                    update_expired_dicouts_log.oldData.uedl_last_update_date = update_expired_dicouts_log.uedl_last_update_date;
        
                    if (!Convert.IsDBNull(dr["uedl_status"]))
                    {
                        update_expired_dicouts_log.uedl_status = Convert.ToByte(dr["uedl_status"].ToString());
                    }
                    else
                        update_expired_dicouts_log.uedl_status =null;
                    update_expired_dicouts_log.oldData.uedl_status = update_expired_dicouts_log.uedl_status;
        
            update_expired_dicouts_log.ResetChangesFlags();
         
                    update_expired_dicouts_logRecords.Add(update_expired_dicouts_log);
                }
                dr.Close();
                if (update_expired_dicouts_logRecords.Count==0)
                    update_expired_dicouts_log = null;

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


       [Serializable]
        public partial class ClsUserSearchLogs
        {
     
           /// <summary>
           /// Default SELECT text for the table, readable and replaceable through BasicQueryString.
           /// </summary>
           private string basicQueryString = "SELECT * FROM [UserSearchLogs]";

           /// <summary>
           /// Holds SQL condition strings that DependanciesExist checks one by one through
           /// sqlEngine.DataExists. The list starts empty.
           /// </summary>
           public ArrayList relationshipChecks = new ArrayList();

           /// <summary>
           /// Backing fields for the public properties below. The loaders write through the
           /// properties, while the key-based GetRecord overloads read df_search_log_user_id and
           /// df_search_log_keyword directly.
           /// </summary>
           private long df_search_log_user_id;
           private string df_search_log_keyword;
           private long? df_search_log_categoryId;
           private byte? df_search_log_status;
           private DateTime df_search_log_date;

           /// <summary>
           /// Set by the property setters and cleared only by ResetChangesFlags. For
           /// search_log_user_id any assignment raises the flag, and for the other four fields only
           /// an assignment that differs from oldData does.
           /// </summary>
           public bool search_log_user_id_changed = false;
           public bool search_log_keyword_changed = false;
           public bool search_log_categoryId_changed = false;
           public bool search_log_status_changed = false;
           public bool search_log_date_changed = false;

           /// <summary>
           /// Mirrors the last value given to each property. Four setters compare incoming values
           /// against it rather than against the backing fields, and the loaders also write it
           /// directly after each column. Loaders reach the oldData of other instances because
           /// private access applies per type.
           /// </summary>
           private OldData oldData = new OldData();

        
         public ClsUserSearchLogs()
         {
         }
         /// <summary>
         /// Sets the two key fields through their setters, so the id flag starts true. The keyword
         /// flag starts true only when the keyword differs from oldData, so a null keyword leaves
         /// that flag false.
         /// </summary>
         public ClsUserSearchLogs(long search_log_user_id, string search_log_keyword)
         {
            this.search_log_user_id = search_log_user_id;
            this.search_log_keyword = search_log_keyword;

         }

      /// <summary>
      /// Doubles each single quote so the text can sit inside a quoted SQL literal, for example
      /// O'Neil becomes O''Neil. A null value is returned unchanged.
      /// </summary>
      private static string SqlValue(string value)
      {
         return value == null ? null : value.Replace("'", "''");
      }

      /// <summary>
      /// Runs each condition in relationshipChecks through sqlEngine.DataExists and stops at the
      /// first one that finds data, returning true with dependancyExists true. A DataExists failure
      /// returns false at once. When no check finds data, the flag holds the last check's answer,
      /// which is false.
      /// </summary>
      public bool DependanciesExist(out bool dependancyExists)
      { 
         // Stays true when the list is empty, and also when an exception occurs before the first
         // check.
         dependancyExists = true;
         try
         {
            // foreach casts each element to string, so a non-string entry throws
            // InvalidCastException and ends in the catch.
            foreach(string condition in relationshipChecks)
            {
                if(!sqlEngine.DataExists(condition, out dependancyExists))
                    return false;
                if(dependancyExists)
                    return true;
            }
            return true;
         }
         catch(Exception ex)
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
             return "UserSearchLogs";

        }
               public string BasicQueryString
               {
                   get { return basicQueryString; }
                   set { basicQueryString = value; }
               }
    /// <summary>
    /// Unlike the other setters, this one always stores the value and sets the flag, even when the
    /// value equals the current one.
    /// </summary>
    public long search_log_user_id
    {
        get { return df_search_log_user_id; }
        set
        {
            df_search_log_user_id= value;
            oldData.search_log_user_id = value;
            search_log_user_id_changed = true;
        }
    }
    /// <summary>
    /// An assignment equal to oldData is ignored, so setting the same keyword twice leaves the flag
    /// as it was. The string != operator compares contents, not references.
    /// </summary>
    public string search_log_keyword
    {
        get { return df_search_log_keyword; }
        set
        {
            if (oldData.search_log_keyword != value)
            {
                df_search_log_keyword= value;
                oldData.search_log_keyword = value;
                search_log_keyword_changed = true;
            }
        }
    }
    public long? search_log_categoryId
    {
        get { return df_search_log_categoryId; }
        set
        {
            // Nullable.Compare treats two nulls as equal and orders null before any value. So only
            // a real change, such as null to 5 or 5 to 6, stores the value and raises the flag.
            if (Nullable.Compare<long>(oldData.search_log_categoryId, value) != 0)
            {
                df_search_log_categoryId= value;
                oldData.search_log_categoryId = value;
                search_log_categoryId_changed = true;
            }
        }
    }
    public byte? search_log_status
    {
        get { return df_search_log_status; }
        set
        {
            // Uses the same null-aware comparison as search_log_categoryId, so assigning null over
            // null does nothing.
            if (Nullable.Compare<byte>(oldData.search_log_status, value) != 0)
            {
                df_search_log_status= value;
                oldData.search_log_status = value;
                search_log_status_changed = true;
            }
        }
    }
    public DateTime search_log_date
    {
        get { return df_search_log_date; }
        set
        {
            // DateTime values are compared by value, so assigning an equal date is ignored like in
            // the other compared setters.
            if (oldData.search_log_date != value)
            {
                df_search_log_date= value;
                oldData.search_log_date = value;
                search_log_date_changed = true;
            }
        }
    }
         /// <summary>
         /// Clears all five flags but leaves the values and oldData alone. Loaders call it last, so
         /// a loaded object reports no changes.
         /// </summary>
         public void ResetChangesFlags()
         {
            search_log_user_id_changed = false;
            search_log_keyword_changed = false;
            search_log_categoryId_changed = false;
            search_log_status_changed = false;
            search_log_date_changed = false;
         }




      /// <summary>
      /// Reads the next row from a reader the caller has already opened, and does not close that
      /// reader; GetFirst and GetLast close it after the call. No row gives true with null, and a
      /// swallowed exception gives false with null.
      /// </summary>
      public bool GetRecord(SqlDataReader dr, out ClsFenmevik.ClsUserSearchLogs UserSearchLogs)
      { 
         // A new object is filled, so the instance this method is called on is left unchanged.
         UserSearchLogs = new ClsFenmevik.ClsUserSearchLogs();
         try
         {
            if (dr.Read())
            {
                       if (!Convert.IsDBNull(dr["search_log_user_id"]))
                      {
                         // Assigning through the property raises search_log_user_id_changed, and
                         // ResetChangesFlags at the end clears it again.
                         UserSearchLogs.search_log_user_id = Convert.ToInt64(dr["search_log_user_id"].ToString());
                      }
                      else
                      {
                         UserSearchLogs.search_log_user_id = 0;
                      }
                      UserSearchLogs.oldData.search_log_user_id = UserSearchLogs.search_log_user_id;
        
                       if (!Convert.IsDBNull(dr["search_log_keyword"]))
                      {
                         UserSearchLogs.search_log_keyword = Convert.ToString(dr["search_log_keyword"].ToString());
                      }
                      else
                      {
                         // A null keyword, category or status stays null in the object.
                         UserSearchLogs.search_log_keyword = null;
                      }
                      UserSearchLogs.oldData.search_log_keyword = UserSearchLogs.search_log_keyword;
        
                       if (!Convert.IsDBNull(dr["search_log_categoryId"]))
                      {
                         UserSearchLogs.search_log_categoryId = Convert.ToInt64(dr["search_log_categoryId"].ToString());
                      }
                      else
                      {
                         UserSearchLogs.search_log_categoryId = null;
                      }
                      UserSearchLogs.oldData.search_log_categoryId = UserSearchLogs.search_log_categoryId;
        
                       if (!Convert.IsDBNull(dr["search_log_status"]))
                      {
                         UserSearchLogs.search_log_status = Convert.ToByte(dr["search_log_status"].ToString());
                      }
                      else
                      {
                         UserSearchLogs.search_log_status = null;
                      }
                      UserSearchLogs.oldData.search_log_status = UserSearchLogs.search_log_status;
        
                       if (!Convert.IsDBNull(dr["search_log_date"]))
                      {
                         UserSearchLogs.search_log_date = Convert.ToDateTime(dr["search_log_date"].ToString());
                      }
                      else
                      {
                         // search_log_date is a plain DateTime, so DBNull becomes
                         // DateTime.MinValue instead of null.
                         UserSearchLogs.search_log_date = default(DateTime);
                      }
                      UserSearchLogs.oldData.search_log_date = UserSearchLogs.search_log_date;
        
            // Called last, after every setter has had its chance to raise a flag.
            UserSearchLogs.ResetChangesFlags();

         
            }
            else
            {
                UserSearchLogs = null;
            }
            
            return true;
         }
         catch(Exception ex)
         {
            if (debugMode) MessageBox.Show(ex.Message);
            if (debugExceptionsMode) throw ex;
         }
         UserSearchLogs = null;
         return false;
      }

      
        /// <summary>
        /// Loads the first row matching a raw WHERE condition, which may also carry ORDER BY, as
        /// GetNext and GetPrevious pass it. Uses its own SqlEngine built from connectionString.
        /// True with null means no row, and false with null means an exception was swallowed.
        /// </summary>
        public bool GetRecord(string condition, out ClsFenmevik.ClsUserSearchLogs UserSearchLogs)
        {
            string queryString = "SELECT * FROM [UserSearchLogs]";
            queryString += " WHERE " + condition;
            // Created up front so the out parameter is set on every path. It becomes null when no
            // row matches or on failure.
            UserSearchLogs = new ClsFenmevik.ClsUserSearchLogs();
            SqlEngine sqlEng;
            SqlDataReader dr;
            try
            {
                sqlEng = new SqlEngine(connectionString);
                if (!sqlEng.ReadData(queryString, out dr))
                    throw new Exception("Error in Get function");

                if (dr.Read())
                {
                    if (!Convert.IsDBNull(dr["search_log_user_id"]))
                    {
                        UserSearchLogs.search_log_user_id = Convert.ToInt64(dr["search_log_user_id"].ToString());
                    }
                    else
                        UserSearchLogs.search_log_user_id =0;
                    UserSearchLogs.oldData.search_log_user_id = UserSearchLogs.search_log_user_id;
        
                    if (!Convert.IsDBNull(dr["search_log_keyword"]))
                    {
                        UserSearchLogs.search_log_keyword = Convert.ToString(dr["search_log_keyword"].ToString());
                    }
                    else
                        UserSearchLogs.search_log_keyword =null;
                    UserSearchLogs.oldData.search_log_keyword = UserSearchLogs.search_log_keyword;
        
                    if (!Convert.IsDBNull(dr["search_log_categoryId"]))
                    {
                        UserSearchLogs.search_log_categoryId = Convert.ToInt64(dr["search_log_categoryId"].ToString());
                    }
                    else
                        UserSearchLogs.search_log_categoryId =null;
                    UserSearchLogs.oldData.search_log_categoryId = UserSearchLogs.search_log_categoryId;
        
                    if (!Convert.IsDBNull(dr["search_log_status"]))
                    {
                        UserSearchLogs.search_log_status = Convert.ToByte(dr["search_log_status"].ToString());
                    }
                    else
                        UserSearchLogs.search_log_status =null;
                    UserSearchLogs.oldData.search_log_status = UserSearchLogs.search_log_status;
        
                    if (!Convert.IsDBNull(dr["search_log_date"]))
                    {
                        UserSearchLogs.search_log_date = Convert.ToDateTime(dr["search_log_date"].ToString());
                    }
                    else
                        UserSearchLogs.search_log_date =default(DateTime);
                    UserSearchLogs.oldData.search_log_date = UserSearchLogs.search_log_date;
        
            UserSearchLogs.ResetChangesFlags();

                }
                else
                {
                    UserSearchLogs = null;
                }
                dr.Close();
                
                return true;
            }
            catch (Exception ex)
            {
                if (debugMode) MessageBox.Show(ex.Message);
                if (debugExceptionsMode) throw ex;
            }
            UserSearchLogs = null;
            return false;
        }
        
             /// <summary>
             /// Reloads this instance from the row whose key matches df_search_log_user_id and
             /// df_search_log_keyword. Unlike the other overloads, a missing row counts as a
             /// failure. The method throws "Record not found", which the inner catch turns into
             /// false, or into a rethrow under debugExceptionsMode.
             /// </summary>
             public bool GetRecord()
             {
                 try
                 {
                     string condition;
                     // Each key part ends with " AND " so parts can be appended the same way, and
                     // the Substring below cuts off the last one.
                     condition = " WHERE ";
                     // The id is written as a quoted literal, for example search_log_user_id='7'.
                     condition += "search_log_user_id='" + df_search_log_user_id + "' AND ";
                     condition += "search_log_keyword='" + SqlValue(df_search_log_keyword) + "' AND ";
                     // Drops the 5 characters of the trailing " AND ". For example, " WHERE
                     // search_log_user_id='7' AND search_log_keyword='abc' AND " becomes " WHERE
                     // search_log_user_id='7' AND search_log_keyword='abc'".
                     condition = condition.Substring(0,condition.Length-5);

                     // condition already starts with " WHERE ", so it is appended with no
                     // separator.
                     string queryString = "SELECT * FROM [UserSearchLogs]" + condition;
                     SqlEngine sqlEng;
                     SqlDataReader dr;
                     try
                     {
                         sqlEng = new SqlEngine(connectionString);
                         if (!sqlEng.ReadData(queryString, out dr))
                             throw new Exception("Error in Get function");

                         if (dr.Read())
                         {
                             if (!Convert.IsDBNull(dr["search_log_user_id"]))
                             {
                                 // Writes into this instance's own properties, so the key fields
                                 // are overwritten with the stored values.
                                 search_log_user_id = Convert.ToInt64(dr["search_log_user_id"].ToString());
                             }
                             else
                                 search_log_user_id = 0;
                             oldData.search_log_user_id = search_log_user_id;

                             if (!Convert.IsDBNull(dr["search_log_keyword"]))
                             {
                                 search_log_keyword = Convert.ToString(dr["search_log_keyword"].ToString());
                             }
                             else
                                 search_log_keyword = null;
                             oldData.search_log_keyword = search_log_keyword;

                             if (!Convert.IsDBNull(dr["search_log_categoryId"]))
                             {
                                 search_log_categoryId = Convert.ToInt64(dr["search_log_categoryId"].ToString());
                             }
                             else
                                 search_log_categoryId = null;
                             oldData.search_log_categoryId = search_log_categoryId;

                             if (!Convert.IsDBNull(dr["search_log_status"]))
                             {
                                 search_log_status = Convert.ToByte(dr["search_log_status"].ToString());
                             }
                             else
                                 search_log_status = null;
                             oldData.search_log_status = search_log_status;

                             if (!Convert.IsDBNull(dr["search_log_date"]))
                             {
                                 search_log_date = Convert.ToDateTime(dr["search_log_date"].ToString());
                             }
                             else
                                 search_log_date = default(DateTime);
                             oldData.search_log_date = search_log_date;

                             // Clears the flags raised by the assignments above. Any changes made
                             // before the reload lose both their values and their flags.
                             ResetChangesFlags();


                         }
                         else
                         {
                             // The reader is closed before throwing, because the throw skips the
                             // Close call below.
                             dr.Close();
                             throw new Exception("Record not found");
                         }
                         dr.Close();

                         return true;
                     }
                     catch (Exception ex)
                     {
                         if (debugMode) MessageBox.Show(ex.Message);
                         if (debugExceptionsMode) throw ex;
                     }
                     // Reached when the inner catch swallowed the exception.
                     return false;
                 }

                 catch(Exception ex)
                 {
                    // The outer catch covers building the condition. It also receives an exception
                    // rethrown by the inner catch under debugExceptionsMode.
                    if (debugMode) MessageBox.Show(ex.Message);
                    if (debugExceptionsMode) throw ex;
                 }
                 return false;
             }
             /// <summary>
             /// Looks up the row for this instance's key and returns it as a new object, leaving
             /// this instance unchanged. No row gives true with null.
             /// </summary>
             public bool GetRecord(out ClsFenmevik.ClsUserSearchLogs UserSearchLogs)
             {
                 string condition;
                 condition = " WHERE ";
                 condition += "search_log_user_id='" + df_search_log_user_id + "' AND ";
                 condition += "search_log_keyword='" + SqlValue(df_search_log_keyword) + "' AND ";
                 condition = condition.Substring(0,condition.Length-5);

                 // Pre-filling through the two-argument constructor raises the key flags. The load
                 // below overwrites the key fields and clears those flags when a row is found, and
                 // the object is dropped when none is.
                 UserSearchLogs = new ClsFenmevik.ClsUserSearchLogs(df_search_log_user_id,df_search_log_keyword);

                 string queryString = "SELECT * FROM [UserSearchLogs]" + condition;
                 SqlEngine sqlEng;
                 SqlDataReader dr;
                 try
                 {
                     sqlEng = new SqlEngine(connectionString);
                     if (!sqlEng.ReadData(queryString, out dr))
                         throw new Exception("Error in Get function");

                     // Only the first row is read, even if the key matches several rows.
                     if (dr.Read())
                     {
                         if (!Convert.IsDBNull(dr["search_log_user_id"]))
                         {
                             UserSearchLogs.search_log_user_id = Convert.ToInt64(dr["search_log_user_id"].ToString());
                         }
                         else
                             UserSearchLogs.search_log_user_id = 0;
                         UserSearchLogs.oldData.search_log_user_id = UserSearchLogs.search_log_user_id;

                         if (!Convert.IsDBNull(dr["search_log_keyword"]))
                         {
                             UserSearchLogs.search_log_keyword = Convert.ToString(dr["search_log_keyword"].ToString());
                         }
                         else
                             UserSearchLogs.search_log_keyword = null;
                         UserSearchLogs.oldData.search_log_keyword = UserSearchLogs.search_log_keyword;

                         if (!Convert.IsDBNull(dr["search_log_categoryId"]))
                         {
                             UserSearchLogs.search_log_categoryId = Convert.ToInt64(dr["search_log_categoryId"].ToString());
                         }
                         else
                             UserSearchLogs.search_log_categoryId = null;
                         UserSearchLogs.oldData.search_log_categoryId = UserSearchLogs.search_log_categoryId;

                         if (!Convert.IsDBNull(dr["search_log_status"]))
                         {
                             UserSearchLogs.search_log_status = Convert.ToByte(dr["search_log_status"].ToString());
                         }
                         else
                             UserSearchLogs.search_log_status = null;
                         UserSearchLogs.oldData.search_log_status = UserSearchLogs.search_log_status;

                         if (!Convert.IsDBNull(dr["search_log_date"]))
                         {
                             UserSearchLogs.search_log_date = Convert.ToDateTime(dr["search_log_date"].ToString());
                         }
                         else
                             UserSearchLogs.search_log_date = default(DateTime);
                         UserSearchLogs.oldData.search_log_date = UserSearchLogs.search_log_date;

                         UserSearchLogs.ResetChangesFlags();

                     }
                     else
                     {
                         UserSearchLogs = null;
                     }
                     dr.Close();

                     return true;
                 }
                 catch (Exception ex)
                 {
                     if (debugMode) MessageBox.Show(ex.Message);
                     if (debugExceptionsMode) throw ex;
                 }
                 UserSearchLogs = null;
                 return false;
        }


      /// <summary>
      /// Loads all rows matching a raw WHERE condition through the shared sqlEngine into an
      /// ArrayList of new ClsUserSearchLogs objects. An empty list with true means no match. A
      /// swallowed exception returns false, with the rows added so far still in the list.
      /// </summary>
      public bool GetRecords(string condition, out ArrayList UserSearchLogsRecords)
      { 
         UserSearchLogsRecords = new ArrayList();

         ClsFenmevik.ClsUserSearchLogs UserSearchLogs;
         string queryString = "SELECT * FROM [UserSearchLogs]";
         queryString += " WHERE " + condition;
         SqlDataReader dr;
         try
         {
            if (!sqlEngine.ReadData(queryString, out dr))
               throw new Exception("Error in Get function");

            while (dr.Read())
            {
               // A new object is made for each row, so the list entries are distinct instances.
               UserSearchLogs = new ClsFenmevik.ClsUserSearchLogs();
                       if (!Convert.IsDBNull(dr["search_log_user_id"]))
                      {
                         UserSearchLogs.search_log_user_id = Convert.ToInt64(dr["search_log_user_id"].ToString());
                      }
                      else
                      {
                         UserSearchLogs.search_log_user_id = 0;
                      }
                      UserSearchLogs.oldData.search_log_user_id = UserSearchLogs.search_log_user_id;
        
                       if (!Convert.IsDBNull(dr["search_log_keyword"]))
                      {
                         UserSearchLogs.search_log_keyword = Convert.ToString(dr["search_log_keyword"].ToString());
                      }
                      else
                      {
                         UserSearchLogs.search_log_keyword = null;
                      }
                      UserSearchLogs.oldData.search_log_keyword = UserSearchLogs.search_log_keyword;
        
                       if (!Convert.IsDBNull(dr["search_log_categoryId"]))
                      {
                         UserSearchLogs.search_log_categoryId = Convert.ToInt64(dr["search_log_categoryId"].ToString());
                      }
                      else
                      {
                         UserSearchLogs.search_log_categoryId = null;
                      }
                      UserSearchLogs.oldData.search_log_categoryId = UserSearchLogs.search_log_categoryId;
        
                       if (!Convert.IsDBNull(dr["search_log_status"]))
                      {
                         UserSearchLogs.search_log_status = Convert.ToByte(dr["search_log_status"].ToString());
                      }
                      else
                      {
                         UserSearchLogs.search_log_status = null;
                      }
                      UserSearchLogs.oldData.search_log_status = UserSearchLogs.search_log_status;
        
                       if (!Convert.IsDBNull(dr["search_log_date"]))
                      {
                         UserSearchLogs.search_log_date = Convert.ToDateTime(dr["search_log_date"].ToString());
                      }
                      else
                      {
                         UserSearchLogs.search_log_date = default(DateTime);
                      }
                      UserSearchLogs.oldData.search_log_date = UserSearchLogs.search_log_date;
        
                  UserSearchLogs.ResetChangesFlags();

         
               UserSearchLogsRecords.Add(UserSearchLogs);
            }
            dr.Close();
            
            return true;
         }
         catch(Exception ex)
         {
            if (debugMode) MessageBox.Show(ex.Message);
            if (debugExceptionsMode) throw ex;
         }

         return false;
      }

      /// <summary>
      /// Runs the same loop as GetRecords over the whole table with no WHERE clause. An empty table
      /// gives an empty list and true.
      /// </summary>
      public bool GetAll(out ArrayList UserSearchLogsRecords)
      { 
         UserSearchLogsRecords = new ArrayList();

         ClsFenmevik.ClsUserSearchLogs UserSearchLogs;
         string queryString = "SELECT * FROM [UserSearchLogs]";
         
         SqlDataReader dr;
         try
         {

            if (!sqlEngine.ReadData(queryString, out dr))
               throw new Exception("Error in Get function");

            while (dr.Read())
            {
               UserSearchLogs = new ClsFenmevik.ClsUserSearchLogs();
                       if (!Convert.IsDBNull(dr["search_log_user_id"]))
                      {
                         UserSearchLogs.search_log_user_id = Convert.ToInt64(dr["search_log_user_id"].ToString());
                      }
                      else
                      {
                         UserSearchLogs.search_log_user_id = 0;
                      }
                      UserSearchLogs.oldData.search_log_user_id = UserSearchLogs.search_log_user_id;
        
                       if (!Convert.IsDBNull(dr["search_log_keyword"]))
                      {
                         UserSearchLogs.search_log_keyword = Convert.ToString(dr["search_log_keyword"].ToString());
                      }
                      else
                      {
                         UserSearchLogs.search_log_keyword = null;
                      }
                      UserSearchLogs.oldData.search_log_keyword = UserSearchLogs.search_log_keyword;
        
                       if (!Convert.IsDBNull(dr["search_log_categoryId"]))
                      {
                         UserSearchLogs.search_log_categoryId = Convert.ToInt64(dr["search_log_categoryId"].ToString());
                      }
                      else
                      {
                         UserSearchLogs.search_log_categoryId = null;
                      }
                      UserSearchLogs.oldData.search_log_categoryId = UserSearchLogs.search_log_categoryId;
        
                       if (!Convert.IsDBNull(dr["search_log_status"]))
                      {
                         UserSearchLogs.search_log_status = Convert.ToByte(dr["search_log_status"].ToString());
                      }
                      else
                      {
                         UserSearchLogs.search_log_status = null;
                      }
                      UserSearchLogs.oldData.search_log_status = UserSearchLogs.search_log_status;
        
                       if (!Convert.IsDBNull(dr["search_log_date"]))
                      {
                         UserSearchLogs.search_log_date = Convert.ToDateTime(dr["search_log_date"].ToString());
                      }
                      else
                      {
                         UserSearchLogs.search_log_date = default(DateTime);
                      }
                      UserSearchLogs.oldData.search_log_date = UserSearchLogs.search_log_date;
        
                  UserSearchLogs.ResetChangesFlags();

         
               UserSearchLogsRecords.Add(UserSearchLogs);
            }
            dr.Close();
            if (UserSearchLogsRecords.Count==0)
                UserSearchLogs = null;

            return true;
         }
         catch(Exception ex)
         {
            if (debugMode) MessageBox.Show(ex.Message);
            if (debugExceptionsMode) throw ex;
         }

         return false;
      }


      
      /// <summary>
      /// Builds "colName&gt;'value' ORDER BY colName" and lets GetRecord(condition) take the first
      /// row, which is the smallest value above cmpValue. For example, colName search_log_keyword
      /// with cmpValue "abc" selects the first keyword that sorts after "abc". cmpValue is escaped
      /// by SqlValue, and colName is inserted as given.
      /// </summary>
      public bool GetNext(string colName, string cmpValue, out ClsFenmevik.ClsUserSearchLogs nextRecord)
      {
         return GetRecord(colName + ">'" + SqlValue(cmpValue) + "' ORDER BY " + colName,out nextRecord);
      }
      /// <summary>
      /// The extra sqlCondition is joined with AND after the comparison and before ORDER BY, so it
      /// narrows the rows being searched.
      /// </summary>
      public bool GetNext(string colName, string cmpValue, string sqlCondition, out ClsFenmevik.ClsUserSearchLogs nextRecord)
      {
         return GetRecord(colName + ">'" + SqlValue(cmpValue) + "' AND " + sqlCondition + " ORDER BY " + colName,out nextRecord);
      }
      /// <summary>
      /// Mirrors GetNext: the &lt; comparison with DESC ordering makes the first row the largest
      /// value below cmpValue.
      /// </summary>
      public bool GetPrevious(string colName, string cmpValue, out ClsFenmevik.ClsUserSearchLogs prevRecord)
      {
         return GetRecord(colName + "<'" + SqlValue(cmpValue) + "' ORDER BY " + colName + " DESC",out prevRecord);
      }
      public bool GetPrevious(string colName, string cmpValue, string sqlCondition, out ClsFenmevik.ClsUserSearchLogs prevRecord)
      {
         // sqlCondition narrows the rows the same way as in the four-argument GetNext.
         return GetRecord(colName + "<'" + SqlValue(cmpValue) + "' AND " + sqlCondition + " ORDER BY " + colName + " DESC",out prevRecord);
      }
      /// <summary>
      /// Orders the whole table by colName and reads one row through GetRecord(SqlDataReader). A
      /// ReadData failure returns false with null rather than throwing, and an empty table gives
      /// true with null.
      /// </summary>
      public bool GetFirst(string colName, out ClsFenmevik.ClsUserSearchLogs firstRecord)
      {
         firstRecord = null;
         SqlDataReader dr;
         if (!sqlEngine.ReadData("SELECT * FROM [UserSearchLogs] ORDER BY " + colName, out dr))
            return false;

         // GetRecord(SqlDataReader) returns false only after swallowing an exception, and that
         // result is turned back into a thrown exception here.
         if (!GetRecord(dr, out firstRecord))
            throw new Exception("Error in Get function");
         // The reader is closed here because GetRecord(SqlDataReader) leaves it open.
         dr.Close();
         return true;
      }
      /// <summary>
      /// sqlCondition is placed after WHERE, so only matching rows compete for first place.
      /// </summary>
      public bool GetFirst(string colName, string sqlCondition, out ClsFenmevik.ClsUserSearchLogs firstRecord)
      {
         firstRecord = null;
         SqlDataReader dr;
         if (!sqlEngine.ReadData("SELECT * FROM [UserSearchLogs] WHERE " + sqlCondition + " ORDER BY " + colName, out dr))
            return false;

         if (!GetRecord(dr, out firstRecord))
            throw new Exception("Error in Get function");
         dr.Close();
         return true;
      }
      /// <summary>
      /// DESC ordering makes the first row read the one with the largest colName value.
      /// </summary>
      public bool GetLast(string colName, out ClsFenmevik.ClsUserSearchLogs lastRecord)
      {
         lastRecord = null;
         SqlDataReader dr;
         if (!sqlEngine.ReadData("SELECT * FROM [UserSearchLogs] ORDER BY " + colName + " DESC", out dr))
            return false;

         if (!GetRecord(dr, out lastRecord))
            throw new Exception("Error in Get function");
         dr.Close();
         return true;
      }
      /// <summary>
      /// Combines the WHERE filter of the conditional GetFirst with the DESC ordering of GetLast,
      /// so it returns the largest colName value among the matching rows.
      /// </summary>
      public bool GetLast(string colName, string sqlCondition, out ClsFenmevik.ClsUserSearchLogs lastRecord)
      {
         lastRecord = null;
         SqlDataReader dr;
         if (!sqlEngine.ReadData("SELECT * FROM [UserSearchLogs] WHERE " + sqlCondition + " ORDER BY " + colName + " DESC", out dr))
            return false;

         if (!GetRecord(dr, out lastRecord))
            throw new Exception("Error in Get function");
         dr.Close();
         return true;
      }
     }
    }
